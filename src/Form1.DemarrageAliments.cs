/*
 * Handles licence checking, startup and the main diet window's food and daily-menu screens.
 * veriflic reads one encrypted licence line, decrypts it and cuts it into fixed-width fields. It
 * can tie the licence to the C: volume serial, and it accepts the licence only when a character
 * sum rebuilt from those fields matches the stored check value. Form1_Load then reads Z_MODEAD and
 * Z_VERSION. Food browsing runs through init_aliments, driven by keyword search and the radio
 * options. Selecting a tree node fills the nutrient labels from the aliment table. The add and
 * delete buttons write or remove planning entries for curprofil on the picked date, then re-read
 * the day with lire_planning_profil. Handlers share form fields such as trouve, j, i and verif2 as
 * scratch space, so their values only mean something within one handler call.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TELNOVIA
{
    public partial class Form1 : Form
    {
     

        //Fonction verif fichier License
        private string veriflic(string filelic)
        {
            // Returns "ok123" only when the licence decrypts, its disk binding holds and its
            // checksum matches. It returns "errorhd" on a volume serial mismatch and "error"
            // otherwise. Any exception inside leads to "error", for example a missing file, a
            // decrypted string that is too short, or a numeric field that does not parse.
            try
            {
                // Le fichier existe on recupere son contenu
                StreamReader fichier3 = new StreamReader(filelic);
                // Only the first line of the file is used, so the whole encrypted licence must sit
                // on one line.
                this.ligne1 = fichier3.ReadLine();
                //Fermetur du fichier texte
                fichier3.Close();
                //Recuperation de la licence cryptee
                this.result = mylib.decryptelic(this.ligne1);
                //Licene contient quelque chose
                if (this.result != "error")
                {
                    // Lecture des champs 
                    this.Z_VERSION = this.result.Substring(1433, 10).ToString();
                    // The fields are contiguous fixed-width slices: each one starts where the
                    // previous one ends. For example, Z_VERSION covers 1433–1442 and Z_MODEAD
                    // starts at 1443. The last slice, Z_VERIF, ends at index 3521, so a decrypted
                    // string shorter than 3522 characters makes Substring throw, and veriflic
                    // returns "error".
                    this.Z_MODEAD = this.result.Substring(1443, 2).ToString();
                    this.Z_MAILUSR = this.result.Substring(1445, 250).ToString();
                    this.Z_PHONEUSR = this.result.Substring(1695, 30).ToString();
                    // Convert.ToInt32 accepts surrounding whitespace in the 10-character slice but
                    // throws on any other non-digit text. The catch block turns that into "error".
                    this.Z_MAXALIM = Convert.ToInt32(this.result.Substring(1725, 10).ToString());
                    this.Z_MAXALIMPERSO = Convert.ToInt32(this.result.Substring(1735, 10).ToString());
                    this.Z_REC = Convert.ToInt32(this.result.Substring(1745, 10).ToString());
                    this.Z_RECPERSO = Convert.ToInt32(this.result.Substring(1755, 10).ToString());
                    this.Z_EXERC = Convert.ToInt32(this.result.Substring(1765, 10).ToString());
                    // This is a single character, so the number of profiles can only be 0 to 9.
                    this.Z_NBPROFIL = Convert.ToInt32(this.result.Substring(1775, 1).ToString());
                    // Z_RND1 is read as a number. When the check string is rebuilt it goes back in
                    // unpadded, so leading zeros in this slice do not count in the sum.
                    this.Z_RND1 = Convert.ToInt32(this.result.Substring(1776, 4).ToString());
                    this.Z_SERHD = this.result.Substring(1780, 50).ToString();
                    this.Z_ACCCONSEIL = this.result.Substring(1830, 2).ToString();
                    this.Z_OBTUPDATE = this.result.Substring(1832, 2).ToString();
                    this.Z_DATEEND = this.result.Substring(1834, 20).ToString();
                    // Z_RND2 is used twice: its digits go into the rebuilt string, and its numeric
                    // value is also added to the final sum.
                    this.Z_RND2 = Convert.ToInt32(this.result.Substring(1854, 4).ToString());
                    this.Z_IMPEXPORT = this.result.Substring(3499, 2).ToString();
                    // This 21-character slice must parse into an Int32. A value beyond Int32 range
                    // throws OverflowException, which leads to "error".
                    this.Z_VERIF = Convert.ToInt32(this.result.Substring(3501, 21).ToString());

                     // Initialisation des champs random de controle d'integrité de la licence (DM 3 dll, DM4 dll, DM 5 exe)
                    this.Z_RND1433 = this.result.Substring(0,1433).ToString();
                    // The filler blocks before 1433 and between 1858 and 3499 are kept verbatim,
                    // so every one of their characters counts in the checksum.
                    this.Z_RND1641 = this.result.Substring(1858, 1641).ToString();
                
                    // When the serial field holds this literal, the volume-serial comparison is
                    // skipped entirely.
                    if (this.Z_SERHD.Trim().ToString() != "XP#DM_0702_Noserial")
                    {
                        // Compares the trimmed serial with the C: volume serial from
                        // mylib.GetVolumeSerial, ignoring case. A mismatch returns before the
                        // checksum is computed.
                        if (this.Z_SERHD.Trim().ToString().ToUpper() != mylib.GetVolumeSerial("C").ToUpper())
                        {

                            return ("errorhd");
                        }
                    }



                    // The check string is rebuilt in the same order as the layout. The numeric
                    // fields are re-rendered from their parsed values through completechaine, not
                    // taken from the raw slices, so the sum is taken over this rebuilt text.
                    this.mastring = "";
                    // Reconstitution et calcul du controle
                    this.mastring += this.Z_RND1433;

                    this.mastring += mylib.completechaine(this.Z_VERSION, 10);
                    this.mastring += mylib.completechaine(this.Z_MODEAD, 2);
                    this.mastring += mylib.completechaine(this.Z_MAILUSR, 250);
                    this.mastring += mylib.completechaine(this.Z_PHONEUSR, 30);
                    this.mastring += mylib.completechaine(this.Z_MAXALIM.ToString(), 10);
                    this.mastring += mylib.completechaine(this.Z_MAXALIMPERSO.ToString(), 10);
                    this.mastring += mylib.completechaine(this.Z_REC.ToString(), 10);
                    this.mastring += mylib.completechaine(this.Z_RECPERSO.ToString(), 10);
                    this.mastring += mylib.completechaine(this.Z_EXERC.ToString(), 10);
                    this.mastring += mylib.completechaine(this.Z_NBPROFIL.ToString(), 1);
                    // Z_RND1 and Z_RND2 are appended without padding. A value of 42, for instance,
                    // contributes only the two characters "42".
                    this.mastring += this.Z_RND1.ToString();
                    this.mastring += mylib.completechaine(this.Z_SERHD, 50);
                    this.mastring += mylib.completechaine(this.Z_ACCCONSEIL, 2);
                    this.mastring += mylib.completechaine(this.Z_OBTUPDATE, 2);
                    this.mastring += mylib.completechaine(this.Z_DATEEND, 20);
                    this.mastring += this.Z_RND2.ToString();
                    this.mastring += this.Z_RND1641;
                    this.mastring += mylib.completechaine(this.Z_IMPEXPORT, 2);
                    // verif2 adds up the character codes of the rebuilt string. For example, "AB"
                    // gives 65 + 66 = 131.
                    this.verif2 = 0;
                    this.i = -1;
                    // i starts at -1 and is incremented before use, so the loop visits indices 0
                    // to Length-1. An empty string would leave verif2 at 0.
                    while (this.i < this.mastring.Length - 1)
                    {
                        this.i++;
                        this.verif3 = this.mastring[this.i];
                        this.verif2 = this.verif2 + this.verif3;
                    }
                    // Z_RND2 is added on top of the codes of its own digits, so it weighs twice in
                    // the total.
                    this.verif2 = this.verif2 + this.Z_RND2;

                    // Only an exact match returns success. Any other sum falls through to the
                    // "error" return below.
                    if (this.Z_VERIF == this.verif2)
                    {
                        return ("ok123");
                    }

                }
                // Reached when decryptelic reported "error" or the checksum did not match.
                return ("error");
            }
            catch
            {
                // Every exception is swallowed here, so callers only ever see the three status
                // strings.
                return ("error");
            };
        }
       /// <summary>
        /// Initialisation du programme
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Plazage de la date a aujourd'hui
            dateTimePicker1.Value = System.DateTime.Now;
            //Appel procedure des listes deroulanre de date (annee mois jours)
            datetimepickerlc();
            //Initialisation des profils
            this.init_profil_all();
            //Initialisation de la listebox
            this.init_listbox();
            //Mode evaluation
            modese = "*0702_done";
            // Initialisation des labels a vide
            label2.Text = "";
            // The status labels are cleared so no text from the designer shows until the daily
            // menu is loaded.
            label49.Text = "";
            label60.Text = "";
            label72.Text = "";
           
            // Langue dans la barre d'etat
            this.Updatelanguage("FR");
            //Graphe inutile pour la version DM4 et DM4+
            if (this.Z_MODEAD.Trim().ToString() == "48")
            {
                // Z_MODEAD must already hold a string before the form loads; if it were null, Trim
                // would throw a NullReferenceException. Only the value "48" shows these four extra
                // pictures.
                pictureBox26.Visible = true;
                pictureBox27.Visible = true;

                pictureBox39.Visible = true;
                pictureBox40.Visible = true;
            }
            // Adresse du site dans la barre de navigation
            textBox27.Text = "http://www.diet-program.example";

            // On cache pendant 1 seconde l'ouverture de l'application
            System.Threading.Thread.Sleep(1000);
            // On affiche les menus
            splitContainer1.Visible = true;

            // When the version field is "STANDARDDM", Form17 opens modally in the current
            // language. If it reports modeoutput 1, the main form closes right away, still inside
            // Load.
            if (this.Z_VERSION.Trim().ToUpper() == "STANDARDDM")
            {
                Form17 f17 = new Form17(LANGUE);
                f17.ShowDialog();

                if (f17.modeoutput == 1)
                {
                    // Closing from Load ends the form before it is ever shown to the user.
                    this.Close();
                }


            }


        }

     
        /// <summary>
        /// Mise a jour du menu deroulant en fonction de la date calendrier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateTimePicker1_ValueChanged(object sender, System.EventArgs e)
        {
            // With no current profile there is no planning to read, so a date change only updates
            // the picker.
            if (curprofil != "")
            {
                // This passes the full DateTime.ToString() text, which follows the current
                // culture. The add and delete handlers pass only its first 10 characters.
                lire_planning_profil(curprofil, dateTimePicker1.Value.ToString());
            }


        }
        /// <summary>
        /// Quitter le programme
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton6_Click(object sender, System.EventArgs e)
        {
            // Closes the main form.
            Close();
        }
       

       

        //Ancienne version
        private void toolStripButton7_Click(object sender, System.EventArgs e)
        {
        }

        private void tabControl2_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }
        //Sous menu fiches conseil/aliment
        private void toolStripButton5_Click(object sender, System.EventArgs e)
        {

            // Selecting tab 2 also fires tabControl2_Selected when the index changes, and that
            // handler navigates to the same index page, so the page can load twice.
            this.numpage = 2;
            this.tabControl2.SelectedIndex = this.numpage;


            // CHEMIN is the base folder, and the index page is read from there.
            this.webBrowser2.Navigate(this.CHEMIN + "\\fichesindex.htm");
        }
        //Sous menu Foires aux questions
        private void toolStripButton4_Click(object sender, System.EventArgs e)
        {

            // The FAQ page is tab 3. Its web page is loaded by tabControl2_Selected, not here.
            this.numpage = 3;
            this.tabControl2.SelectedIndex = this.numpage;     
        }
        //Sous menu principal
        private void toolStripButton9_Click(object sender, System.EventArgs e)
        {

            // Returns to the main page, tab 0.
            this.numpage = 0;
            this.tabControl2.SelectedIndex = this.numpage;
        }
        /// <summary>
        /// Gestion des onglets de navigation HTML
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl2_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            // Only tabs 2 and 3 load web content. Tab 2 loads the local index page.
            if (this.tabControl2.SelectedIndex == 2)
            {
               this.webBrowser2.Navigate(this.CHEMIN + "\\fichesindex.htm");
            }
            if (this.tabControl2.SelectedIndex == 3)
            {
                // The address box is reset before navigating, so webBrowser1 always opens the
                // fixed site address, even if the user typed another one.
                this.textBox27.Text = "http://www.diet-program.example";
                webBrowser1.Navigate(this.textBox27.Text);
            }
        }
        //Sous menu profil dietetique
        private void toolStripButton3_Click(object sender, System.EventArgs e)
        {

            // The dietetic profile page is tab 4.
            this.numpage = 4;
            this.tabControl2.SelectedIndex = this.numpage;    
        }
        //Date suivante
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            // Setting Value raises ValueChanged, which already re-reads the day when curprofil is
            // not empty. This explicit call reads it again, and it also runs when curprofil is
            // empty.
            dateTimePicker1.Value = dateTimePicker1.Value.AddDays(+1);
            this.lire_planning_profil(curprofil, dateTimePicker1.Value.ToString());
        }
        //Date precedente
        private void pictureBox2_Click(object sender, System.EventArgs e)
        {
            // Same as the next-day button, but one day back. The planning may be read twice,
            // through ValueChanged and here.
            dateTimePicker1.Value = dateTimePicker1.Value.AddDays(-1);
            this.lire_planning_profil(curprofil, dateTimePicker1.Value.ToString()); 
        }
      
        /// <summary>
        /// Affichage des menus journaliers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBox1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // Draws each daily-menu line itself. The style depends on the first character of the
            // text: headers, "E" headers, indented entries or blank lines.
            Brush TextColor;
            Brush DefaultBackground;
            Font boldFont;

            // The index is -1 when there is nothing to draw, for example in an empty list, and
            // then nothing is painted.
            if (e.Index != -1)
            {

                e.DrawBackground();

                TextColor = Brushes.White;
                DefaultBackground = Brushes.SteelBlue;
                // A new bold font is created for every item drawn and disposed at the end of the
                // same call.
                boldFont = new Font("Trebuchet MS", 10, FontStyle.Bold);

                // trouve records which kind of line this is: 2 means empty text, 1 means a header
                // (no leading space) and 0 means an indented entry. The selection painting below
                // uses it.
                this.trouve = 2;
                if (this.listBox1.Items[e.Index].ToString().Length >= 1)
                {
                    // Headers starting with "E" get a bisque background with black text. All other
                    // headers get SteelBlue with white text.
                    if (this.listBox1.Items[e.Index].ToString().Substring(0, 1) != " ")
                    {
                        if (this.listBox1.Items[e.Index].ToString().Substring(0, 1) == "E")
                        {
                            e.Graphics.FillRectangle(Brushes.Bisque, e.Bounds);
                            e.Graphics.DrawString(this.listBox1.Items[e.Index].ToString(), boldFont, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
                        }
                        else
                        {
                            e.Graphics.FillRectangle(DefaultBackground, e.Bounds);
                            e.Graphics.DrawString(this.listBox1.Items[e.Index].ToString(), boldFont, TextColor, e.Bounds, StringFormat.GenericDefault);
                        }
                        this.trouve = 1;
                    }
                    else
                    {
                        // Lines starting with a space are food or recipe entries. They are drawn
                        // in the normal font on AliceBlue.
                        e.Graphics.FillRectangle(Brushes.AliceBlue, e.Bounds);
                        e.Graphics.DrawString(this.listBox1.Items[e.Index].ToString(), e.Font, Brushes.SteelBlue, e.Bounds, StringFormat.GenericDefault);
                        this.trouve = 0;
                    }
                }
                // The selection highlight is repainted only for entries (0) and empty lines (2). A
                // selected header keeps its header colors.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {

                    if (this.trouve == 0)
                    {
                        e.Graphics.FillRectangle(Brushes.SkyBlue, e.Bounds);
                        e.Graphics.DrawString(this.listBox1.Items[e.Index].ToString(), e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
                    }
                    if (this.trouve == 2)
                    {
                        e.Graphics.FillRectangle(Brushes.AliceBlue, e.Bounds);
                        e.Graphics.DrawString(this.listBox1.Items[e.Index].ToString(), e.Font, Brushes.Black, e.Bounds, StringFormat.GenericDefault);
                    }  
                }
                // Disposes the font created above for this item.
                boldFont.Dispose();
            }
        }
        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Mise a jour  des profil journaliers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton8_Click(object sender, System.EventArgs e)
        {
            // The address is set first so that webBrowser1 opens it. The box is then overwritten
            // with a loading message in the current language. Selecting tab 3 can also navigate
            // again through tabControl2_Selected.
            this.textBox27.Text = "http://www.diet-program.example";
            this.numpage = 3;
            this.tabControl2.SelectedIndex = this.numpage;
            webBrowser1.Navigate(this.textBox27.Text);
            if (LANGUE == "FR") this.textBox27.Text = "Chargement de la page en cours...";
            else this.textBox27.Text = "Loading page in progress...";
        }
        /// <summary>
        /// Apres la de selection dans une liste deroulante d'une categorie d'aliments
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {

            // Only child nodes, meaning foods, are handled. Clicking a category node at level 0
            // changes nothing.
            if (e.Node.Level > 0)
            {
                this.label3.Text = e.Node.Level.ToString();
                this.label4.Text = e.Node.Index.ToString();
                // Labels 3 to 5 first get the node's level and indexes. These values stay shown if
                // no matching category is found below.
                this.label5.Text = e.Node.Parent.Index.ToString();

                // j starts at 0 and is incremented before use, so poscategorie and aliment are
                // searched from index 1 up to nbcategorie. The tree's parent index is compared
                // with poscategorie[j] to find the table row.
                this.j = 0;
                this.trouve = 0;
                while ((this.j < this.nbcategorie) && this.trouve == 0)
                {
                    this.j = this.j + 1;
                    if (this.poscategorie[this.j] == e.Node.Parent.Index)
                    {
                        // Each aliment cell is a semicolon-separated record, and columns are
                        // offset by one from the node index (the first child, Index 0, reads
                        // column 1). Field 0 is the name. Fields 5, 4 and 6 make the caption; for
                        // example "100", "g" and "52" give "Pour 100 g (52 Calories)".
                        this.label3.Text = mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 0);
                        if (this.LANGUE == "FR")
                            this.label4.Text = "Pour " + mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 5) + " " + mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 4) + " (" + mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 6) + " Calories)";
                        else
                            this.label4.Text = "For " + mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 5) + " " + mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 4) + " (" + mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 6) + " Calories)";
                        // Fields 1 to 3 go into label5, label7 and label8. pictureBox5_Click later
                        // scales them as protein, carbohydrate and fat.
                        this.label5.Text = mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 1);
                        this.label7.Text = mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 2);
                        this.label8.Text = mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 3);
                        this.label10.Text = mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 4);
                        // Field 5 is the reference quantity and field 6 the calories for that
                        // quantity. Both feed the proportional calculation in pictureBox5_Click.
                        this.textBox3.Text = mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 5);
                        this.textBox4.Text = mylib.Get_chaineseparateur(this.aliment[this.j, e.Node.Index + 1], ";", 6);
                        // Setting trouve to 1 stops the loop at the first matching category.
                        this.trouve = 1;
                    }

                }
            }
        }
        /// <summary>
        /// Initialisation des categories d'aliments en fonction du mode d'affichage (tous, 
        /// mot clés des 3 premieres lettres, mot clés contenu n'importe ou dans le texte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox3_Click(object sender, System.EventArgs e)
        {
            // A non-blank keyword is added to the autocomplete list. The food tree is rebuilt with
            // that filter and fully expanded so all matches show.
            if (this.textBox1.Text.Trim() != "")
            {
                this.textBox1.AutoCompleteCustomSource.Add(textBox1.Text.Trim());
                this.init_aliments(this.textBox1.Text.Trim());
                this.treeView1.ExpandAll();
            }
            else
            {
                if (this.LANGUE == "FR")
                {
                    MessageBox.Show("Saisir un ou plusieurs mots clés de recherche","Message LORVINIA 2006");

                }
                else
                {
                    MessageBox.Show("Input one or every search keywords", "LORVINIA 2006");
                }
                // Focus goes back to the empty box so the user can type a keyword right away.
                this.textBox1.Focus();
            }

        }
        /// <summary>
        /// Affichage de tous les aliments sans sélection par mots clés
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox4_Click(object sender, System.EventArgs e)
        {
            // An empty filter makes init_aliments list every food. The tree is not expanded here,
            // unlike after a keyword search.
            this.textBox1.Text = "";
            this.init_aliments(this.textBox1.Text.Trim());  
        }
        /// <summary>
        /// Gestion des BULLES
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_MouseEnter(object sender, System.EventArgs e)
        {
            // The tooltip text is set each time the mouse enters, so it follows the current
            // LANGUE.
            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.textBox1, "Entrez un ou plusieurs mots clés pour rechercher un aliment, un produit ou une marque");
            else
                this.toolTip1.SetToolTip(this.textBox1, "Input one or every keywords to search foods, products or brand");
        }

        private void tabPage1_MouseEnter(object sender, System.EventArgs e)
        {


        }

        private void tabPage2_MouseEnter(object sender, System.EventArgs e)
        {

        }

        private void tabControl1_MouseEnter(object sender, System.EventArgs e)
        {

        }

        private void tabControl1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {

          

        }

        private void tabControl1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
     

            // The tooltip follows the tabControl1 index read at mouse down. Index -1 clears it,
            // and indexes 0 to 4 each have their own text per language.
            if (this.tabControl1.SelectedIndex == -1)
            {
                this.toolTip1.SetToolTip(this.tabControl1, "");
            }

            if (this.tabControl1.SelectedIndex == 0)
            {
                if (this.LANGUE == "FR")
                {
                    this.toolTip1.SetToolTip(this.tabControl1, "Les aliments de la base LORVINIA mis à jour régulièrement");
                }
                else
                {
                    this.toolTip1.SetToolTip(this.tabControl1, "Foods from database LORVINIA updated");
                }

            }
            if (this.tabControl1.SelectedIndex == 1)
            {
                if (this.LANGUE == "FR")
                {
                    this.toolTip1.SetToolTip(this.tabControl1, "Vos aliments personnels que vous pouvez ajouter ici");
                }
                else
                {
                    this.toolTip1.SetToolTip(this.tabControl1, "Personal Foods that you can add here");
                }

            }
            if (this.tabControl1.SelectedIndex == 2)
            {
                if (this.LANGUE == "FR")
                {
                    this.toolTip1.SetToolTip(this.tabControl1, "Les recettes de la base LORVINIA mis à jour régulièrement");
                }
                else
                {
                    this.toolTip1.SetToolTip(this.tabControl1, "Recipes from database LORVINIA updated");
                }

            }
            if (this.tabControl1.SelectedIndex == 3)
            {
                if (this.LANGUE == "FR")
                {
                    this.toolTip1.SetToolTip(this.tabControl1, "Vos recettes personnelles que vous pouvez ajouter ici");
                }
                else
                {
                    this.toolTip1.SetToolTip(this.tabControl1, "Personal recipes that you can add here");
                }


            }
            if (this.tabControl1.SelectedIndex == 4)
            {
                if (this.LANGUE == "FR")
                {
                    this.toolTip1.SetToolTip(this.tabControl1, "Les activités sportives et exercices que vous avez fait dans la journée");
                }
                else
                {
                    this.toolTip1.SetToolTip(this.tabControl1, "Sport activity and exercices that you have done inside day");
                }


            }


        }
       /// <summary>
       /// Changement d'option dans la liste des aliments
       /// </summary>
       /// <param name="sender"></param>
       /// <param name="e"></param>
        private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
        {

            // Each option change re-runs the search with the current keyword. When radio buttons
            // share a container, CheckedChanged fires both for the one turned off and the one
            // turned on, so one click can rebuild the tree twice.
            this.init_aliments(this.textBox1.Text.Trim());
            if (textBox1.Text.Trim() != "") this.treeView1.ExpandAll();

        }
        /// <summary>
        /// Changement d'option dans la liste des aliments
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {

            // Same rebuild as radioButton1. The tree is expanded only when a keyword is present.
            this.init_aliments(this.textBox1.Text.Trim());
            if (textBox1.Text.Trim() != "") this.treeView1.ExpandAll();
            
           

        }
        /// <summary>
        /// Changement d'option dans la liste des aliments
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton3_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same rebuild as radioButton1. The tree is expanded only when a keyword is present.
            this.init_aliments(this.textBox1.Text.Trim());
            if (textBox1.Text.Trim() != "") this.treeView1.ExpandAll();
        }
        /// <summary>
        /// Changement d'option dans la liste des aliments
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
        {
           // Same rebuild as radioButton1. The tree is expanded only when a keyword is present.
           this.init_aliments(this.textBox1.Text.Trim());
           if (textBox1.Text.Trim() != "") this.treeView1.ExpandAll();
        } 
       
        private void textBox1_Validated(object sender, System.EventArgs e)
        {
        }

      

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the search box behaves exactly like clicking the search picture
            // pictureBox3.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.textBox1.Text.Trim() != "")
                {
                    this.textBox1.AutoCompleteCustomSource.Add(textBox1.Text.Trim());
                    this.init_aliments(this.textBox1.Text.Trim());
                    this.treeView1.ExpandAll();
                }
                else
                {
                    if (this.LANGUE == "FR")
                    {
                        MessageBox.Show("Saisir un ou plusieurs mots clés de recherche", "Message LORVINIA 2006");

                    }
                    else
                    {
                        MessageBox.Show("Input one or every search keywords", "LORVINIA 2006");
                    }
                    this.textBox1.Focus();
                }
            }
        }

       
        //Gestion des BULLES
        private void pictureBox3_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // These tooltips describe the search, show-all and add pictures in the current
            // language.
            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox3, "Rechercher Aliments par Mot(s) Clé(s)");
            else
                this.toolTip1.SetToolTip(this.pictureBox3, "Search Foods by KeyWords");
        }

        private void pictureBox4_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox4, "Afficher tous les aliments");
            else
                this.toolTip1.SetToolTip(this.pictureBox4, "Show All Foods");
        }

        private void pictureBox5_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox5, "Ajouter l'aliment à la période et date courante sélectionnées");
            else
                this.toolTip1.SetToolTip(this.pictureBox5, "Add Foods to period and current daily");
        }
        // Bouton ajout d'aliment ou recette dans la periode selectionnée 
        // vers le profil dietetique
        private void pictureBox5_Click(object sender, System.EventArgs e)
        {
            // An empty label3 means no food has been picked in the tree yet, since
            // treeView1_AfterSelect is what fills it.
            if (this.label3.Text == "")
            {
                if (this.LANGUE == "FR")
                {
                    MessageBox.Show("Vous devez d'abord choisir un aliment","LORVINIA 2006");
                }
                else
                {
                    MessageBox.Show("You must select a food before", "LORVINIA 2006");
                }
            }
            else
            {
                // The quantity must be neither empty nor exactly "0". Text such as "0,0" still
                // passes this test.
                if ((this.textBox2.Text.Trim() != "0") && (this.textBox2.Text.Trim() != ""))
                {
                    this.calc_prot = 0;
                    this.calc_calo = 0;
                    this.calc_gluc = 0;
                    this.calc_lipi = 0;

                    // Nutrients are scaled by quantity over reference quantity. For example,
                    // label5 = 3, textBox2 = 150 and textBox3 = 100 give 3 × 150 / 100 = 4.5,
                    // rounded to 2 places. If the reference is 0, all four values stay 0 but the
                    // entry is still written. Convert.ToDecimal parses with the current culture.
                    if (Convert.ToDecimal(this.textBox3.Text) != 0)
                    {
                        this.calc_prot = Math.Round(Convert.ToDecimal(this.label5.Text) * Convert.ToDecimal(this.textBox2.Text) / Convert.ToDecimal(this.textBox3.Text), 2);
                        this.calc_gluc = Math.Round(Convert.ToDecimal(this.label7.Text) * Convert.ToDecimal(this.textBox2.Text) / Convert.ToDecimal(this.textBox3.Text), 2);
                        this.calc_lipi = Math.Round(Convert.ToDecimal(this.label8.Text) * Convert.ToDecimal(this.textBox2.Text) / Convert.ToDecimal(this.textBox3.Text), 2);
                        this.calc_calo = Math.Round(Convert.ToDecimal(this.textBox4.Text) * Convert.ToDecimal(this.textBox2.Text) / Convert.ToDecimal(this.textBox3.Text), 2);
                    }
                    // The date is cut to its first 10 characters of ToString(). The period is
                    // comboBox1's index, which is written as "-1" when nothing is selected. The
                    // first argument is "" for a plain food.
                    this.ecrire_planning_profil("", this.curprofil, dateTimePicker1.Value.ToString().Substring(0, 10), this.comboBox1.SelectedIndex.ToString(), this.label3.Text, this.textBox2.Text, this.label10.Text, this.calc_prot.ToString(), this.calc_gluc.ToString(), this.calc_lipi.ToString(), this.calc_calo.ToString());
                    // The day is re-read so that listBox1 shows the new entry.
                    this.lire_planning_profil(this.curprofil, dateTimePicker1.Value.ToString());
                }
                else
                {
                    if (this.LANGUE == "FR")
                    {
                        MessageBox.Show("Vous devez saisir une quantité", "LORVINIA 2006");
                    }
                    else
                    {
                        MessageBox.Show("You must input a quantity", "LORVINIA 2006");
                    }
                    this.textBox2.Focus();
                }
            }
        }
        //Test ancienne methode
        private void textBox2_TextChanged(object sender, System.EventArgs e)
        {
            // Checks the text after every keystroke, with a comma as the decimal separator.
            // Clearing the box on failure raises TextChanged again with empty text.
            if (mylib.isreal(this.textBox2.Text, ",") == false)
            {
                if (this.LANGUE == "FR")
                {
                    MessageBox.Show("Caractère incorrect pour un nombre - Utiliser la virgule comme séparateur décimal");
                }
                else
                {
                    MessageBox.Show("Incorrect Caracter for digit - Use comma as decimal separator");
                }
                this.textBox2.Text = "";
                this.textBox2.Focus();
            }
        }
        //Verification d'integrité des chiffre entrées dans les menus
        private void textBox2_Validated(object sender, System.EventArgs e)
        {
            // Unlike the TextChanged check, this one keeps the bad text and only puts the focus
            // back in the box.
            if (mylib.isreal(this.textBox2.Text, ",") == false)
            {
                if (this.LANGUE == "FR")
                {
                    MessageBox.Show("Caractère incorrect pour un nombre - Utiliser la virgule comme séparateur décimal");
                }
                else
                {
                    MessageBox.Show("Incorrect Caracter for digit - Use comma as decimal separator");
                }
                this.textBox2.Focus();
            }
        }

        private void toolStrip1_Enter(object sender, System.EventArgs e)
        {

        }

        private void toolStrip1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        private void Form1_BackgroundImageChanged(object sender, System.EventArgs e)
        {

        }

        //Gestion des BULLES
        private void pictureBox7_MouseEnter(object sender, System.EventArgs e)
        {
            // The calorie tooltip shows totcalo_profil. pictureBox6 and pictureBox7 carry the same
            // text.
            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox7, "Votre profil indique de ne pas dépasser " + this.totcalo_profil.ToString() + " calories par jour. Si vous souhaitez modifier cette valeur, allez dans votre profil diététique");
            else
                this.toolTip1.SetToolTip(this.pictureBox7, "Your profile says do not up " + this.totcalo_profil.ToString() + " calories by day. If you wish modify this value, go to your dietetic profile");
        }

        private void pictureBox6_MouseEnter(object sender, System.EventArgs e)
        {

            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox6, "Votre profil indique de ne pas dépasser " + this.totcalo_profil.ToString() + " calories par jour. Si vous souhaitez modifier cette valeur, allez dans votre profil diététique");
            else
                this.toolTip1.SetToolTip(this.pictureBox6, "Your profile says do not up " + this.totcalo_profil.ToString() + " calories by day. If you wish modify this value, go to your dietetic profile"); 
        }

        private void pictureBox10_MouseEnter(object sender, System.EventArgs e)
        {
            // The protein tooltip shows totprot_profil. pictureBox8 and pictureBox10 share this
            // text.
            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox10, "Votre profil indique de ne pas dépasser " + this.totprot_profil.ToString() + " G de protéines par jour. Si vous souhaitez modifier cette valeur, allez dans votre profil diététique");
            else
                this.toolTip1.SetToolTip(this.pictureBox10, "Your profile says do not up " + this.totprot_profil.ToString() + " G of protein by day. If you wish modify this value, go to your dietetic profile");
        }

        private void pictureBox8_MouseEnter(object sender, System.EventArgs e)
        {
            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox8, "Votre profil indique de ne pas dépasser " + this.totprot_profil.ToString() + " G de protéines par jour. Si vous souhaitez modifier cette valeur, allez dans votre profil diététique");
            else
                this.toolTip1.SetToolTip(this.pictureBox8, "Your profile says do not up " + this.totprot_profil.ToString() + " G of protein by day. If you wish modify this value, go to your dietetic profile");
        }

        private void pictureBox12_MouseEnter(object sender, System.EventArgs e)
        {

            // The carbohydrate tooltip shows totgluc_profil. pictureBox11 and pictureBox12 share
            // this text.
            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox12, "Votre profil indique de ne pas dépasser " + this.totgluc_profil.ToString() + " G de glucides par jour. Si vous souhaitez modifier cette valeur, allez dans votre profil diététique");
            else
                this.toolTip1.SetToolTip(this.pictureBox12, "Your profile says do not up " + this.totgluc_profil.ToString() + " G of glucid by day. If you wish modify this value, go to your dietetic profile");
        }

        private void pictureBox11_MouseEnter(object sender, System.EventArgs e)
        {

            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox11, "Votre profil indique de ne pas dépasser " + this.totgluc_profil.ToString() + " G de glucides par jour. Si vous souhaitez modifier cette valeur, allez dans votre profil diététique");
            else
                this.toolTip1.SetToolTip(this.pictureBox11, "Your profile says do not up " + this.totgluc_profil.ToString() + " G of glucid by day. If you wish modify this value, go to your dietetic profile");
        }

        private void pictureBox13_MouseEnter(object sender, System.EventArgs e)
        {
            // The fat tooltip shows totlipi_profil. pictureBox9 and pictureBox13 share this text.
            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox13, "Votre profil indique de ne pas dépasser " + this.totlipi_profil.ToString() + " G de lipides par jour. Si vous souhaitez modifier cette valeur, allez dans votre profil diététique");
            else
                this.toolTip1.SetToolTip(this.pictureBox13, "Your profile says do not up " + this.totlipi_profil.ToString() + " G of lipid by day. If you wish modify this value, go to your dietetic profile");
        }

        private void pictureBox9_MouseEnter(object sender, System.EventArgs e)
        {

            if (this.LANGUE == "FR")
                this.toolTip1.SetToolTip(this.pictureBox9, "Votre profil indique de ne pas dépasser " + this.totlipi_profil.ToString() + " G de lipides par jour. Si vous souhaitez modifier cette valeur, allez dans votre profil diététique");
            else
                this.toolTip1.SetToolTip(this.pictureBox9, "Your profile says do not up " + this.totlipi_profil.ToString() + " G of lipid by day. If you wish modify this value, go to your dietetic profile");
        }

        //Suppression des elements dans la journée
        private void pictureBox16_Click(object sender, System.EventArgs e)
        {
            // A blank line does nothing, and neither does a header (no leading space). Only
            // indented entries, which listBox1_DrawItem paints as food lines, are deleted.
            if (this.listBox1.SelectedIndex != -1)
            {
                if ((this.listBox1.Items[this.listBox1.SelectedIndex].ToString().Trim() == ""))
                {
                    // ok un choix non defini
                }
                else
                {
                    // Items of a single character are skipped, so only longer text reaches the
                    // header test.
                    if (this.listBox1.Items[this.listBox1.SelectedIndex].ToString().Length > 1)
                    {
                        if (this.listBox1.Items[this.listBox1.SelectedIndex].ToString().Substring(0, 1) != " ")
                        {
                            //ok catégorie repas
                        }
                        else
                        {
                            this.ajout = "";
                            // Entries whose trimmed text starts with "Rec" get "---" as the first
                            // argument to supprimer_planning_profil. Other entries get "", the
                            // same value pictureBox5_Click uses when adding.
                            if (this.listBox1.Items[this.listBox1.SelectedIndex].ToString().Trim().Length >= 3)
                                if (this.listBox1.Items[this.listBox1.SelectedIndex].ToString().Trim().Substring(0, 3) == "Rec")
                                {
                                    this.ajout = "---";
                                }
                            // The period, food name and calories are recovered from the list
                            // position and item text by the listbox_recup helpers. The date uses
                            // the same first-10-characters cut as when adding.
                            supprimer_planning_profil(this.ajout, this.curprofil, dateTimePicker1.Value.ToString().Substring(0, 10), this.listbox_recupperiode(this.listBox1.SelectedIndex).ToString(), this.listbox_recupaliment(this.listBox1.Items[this.listBox1.SelectedIndex].ToString()), this.listbox_recupcalorie(this.listBox1.Items[this.listBox1.SelectedIndex].ToString()));
                            // The day is re-read so the deleted entry disappears from listBox1.
                            this.lire_planning_profil(this.curprofil, dateTimePicker1.Value.ToString());
                        }
                    }
                }
            }
            else
            {
                if (this.LANGUE == "FR")
                {
                    // No item is selected, so the user is asked to select one first.
                    MessageBox.Show("Vous devez d'abord sélectionner un élement dans le menu pour le supprimer");
                }
                else
                {
                    MessageBox.Show("You must select an item in menu to delete before");
                }
            }
        }


    }
}
