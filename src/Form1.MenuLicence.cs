/*
 * Fills the meal-plan list box with meal headings and inserts formatted food or exercise lines
 * under a chosen heading. It also adds rows to the food XML files under CHEMIN or removes them,
 * and runs the startup licence check, which ends by filling the licence report list. Food lines
 * find their place by matching the exact heading texts that init_listbox added for the current
 * LANGUE, so the two must agree. Each XML helper reads the whole file into a DataSet, changes the
 * first table and writes that table back over the same file. The licence check reads shared Z_
 * fields and sets myversion, which remplirlicence, called at its end, then prints.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TELNOVIA
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds listBox1 as seven headings in the order of the day, with exercises last, each
        /// followed by one empty line. insere_element_menu counts these headings from the top to
        /// find its slot, so their order fixes each rang value: 0 is breakfast and 6 is exercises.
        /// The texts must match exactly the ones compared there, in both languages.
        /// </summary>
        public void init_listbox()
        {
            // Clearing first drops any food lines inserted earlier, so a rebuild starts from an
            // empty plan.
            listBox1.Items.Clear();
            // Only the exact text FR picks French; any other value, including lowercase fr, gives
            // the English headings.
            if (LANGUE == "FR")
            {
                // The empty line after each heading keeps a gap before the next meal; inserted
                // lines go between the heading and this gap.
                listBox1.Items.Add("PETIT DEJEUNER");
                listBox1.Items.Add("");
                listBox1.Items.Add("COLLATION DU MATIN");
                listBox1.Items.Add("");
                listBox1.Items.Add("DEJEUNER MIDI");
                listBox1.Items.Add("");
                listBox1.Items.Add("COLLATION APRES MIDI");
                listBox1.Items.Add("");
                listBox1.Items.Add("DINER SOIR");
                listBox1.Items.Add("");
                listBox1.Items.Add("COLLATION DU SOIR");
                listBox1.Items.Add("");
                listBox1.Items.Add("EXERCICES");
                listBox1.Items.Add("");
            }
            else
            {
                listBox1.Items.Clear();
                listBox1.Items.Add("BREAKFAST");
                listBox1.Items.Add("");
                listBox1.Items.Add("COLLATION OF THE MORNING");
                listBox1.Items.Add("");
                listBox1.Items.Add("LUNCH");
                listBox1.Items.Add("");
                listBox1.Items.Add("COLLATION AFTER MIDDAY");
                listBox1.Items.Add("");
                listBox1.Items.Add("DINER EVENING");
                listBox1.Items.Add("");
                listBox1.Items.Add("COLLATION AFTER DINER");
                listBox1.Items.Add("");
                listBox1.Items.Add("EXERCISES");
                listBox1.Items.Add("");
            }
        }

        /// <summary>
        /// Inserts one formatted line directly under the heading at position rang, counting
        /// headings from 0 in list order. The new line goes at l + 1, right under the heading, so
        /// later insertions into the same meal appear above earlier ones. Example on a fresh French
        /// list: rang 2 matches DEJEUNER MIDI at index 4, so the line goes to index 5. On a list
        /// built by init_listbox, a rang below 0 or above 6 matches no heading and nothing is
        /// inserted.
        /// </summary>
        public void insere_element_menu(int rang, string aliment, string calorie, string qte, string unite, string pro, string glu, string lip)
        {
            // l, trouve, ajout and m are class fields, reset here so nothing carries over from an
            // earlier call.
            l = -1;
            trouve = 0;
            ajout = "";
            // A name starting with three dashes after trimming is shown with the Rec. prefix and
            // without the dashes; ---Soupe becomes Soupe with ajout set to Rec. and a trailing
            // space. Names shorter than three characters skip the test, so Substring cannot run
            // past the end. Spaces that follow the dashes are not trimmed again.
            if (aliment.Trim().Length >= 3)
            {
                if (aliment.Trim().Substring(0, 3) == "---")
                {
                    ajout = "Rec. ";
                    aliment = aliment.Trim().Substring(3);
                }
            }
            // m counts the headings seen so far, starting at -1 so that the first heading gives 0
            // and lines up with rang.
            m = -1;
            // The scan stops at the end of the list or once trouve is set, so each call inserts at
            // most one line.
            while (l < listBox1.Items.Count - 1 && trouve == 0)
            {
                l++;
                // Headings are recognised by their text in the current LANGUE. No French heading
                // text equals an English one, so if LANGUE differs from the language used to build
                // the list, nothing matches and nothing is inserted.
                if (LANGUE == "FR")
                {
                    if (listBox1.Items[l].ToString() == "PETIT DEJEUNER" || listBox1.Items[l].ToString() == "COLLATION DU MATIN" ||
                        listBox1.Items[l].ToString() == "DEJEUNER MIDI" || listBox1.Items[l].ToString() == "COLLATION APRES MIDI" || listBox1.Items[l].ToString() == "DINER SOIR" ||
                        listBox1.Items[l].ToString() == "COLLATION DU SOIR" || listBox1.Items[l].ToString() == "EXERCICES")
                    {
                        m++;
                    }
                }
                else
                {
                    if (listBox1.Items[l].ToString() == "BREAKFAST" || listBox1.Items[l].ToString() == "COLLATION OF THE MORNING" ||
                        listBox1.Items[l].ToString() == "LUNCH" || listBox1.Items[l].ToString() == "COLLATION AFTER MIDDAY" || listBox1.Items[l].ToString() == "DINER EVENING" ||
                        listBox1.Items[l].ToString() == "COLLATION AFTER DINER" || listBox1.Items[l].ToString() == "EXERCISES")
                    {
                        m++;
                    }
                }
                // m only changes on a heading line, so the first time it equals rang, l points at
                // that heading. Food lines under earlier headings are passed over because they are
                // not counted.
                if (m == rang)
                {
                    // Both exercise spellings are tested, because the heading may be in either
                    // language. Meal lines label the three nutrient values, while exercise lines
                    // use the shorter format below.
                    if (listBox1.Items[l].ToString() != "EXERCICES" && listBox1.Items[l].ToString() != "EXERCISES")
                    {
                        // Example: qte 100, unite g, aliment Riz, pro 7, glu 28, lip 1 and calorie
                        // 130 give three spaces followed by (100g) Riz ==> 7Prot. 28Gluc. 1Lip. =
                        // 130 Calories.
                        listBox1.Items.Insert(l + 1, "   " + ajout + "(" + qte + unite + ") " + aliment + " ==> " + pro + "Prot. " + glu + "Gluc. " + lip + "Lip. = " + calorie + " Calories");
                    }
                    else
                    {
                        // Under the exercise heading lip is not shown, and pro and glu are joined
                        // by one space without labels. The caller's two values appear exactly as
                        // passed.
                        listBox1.Items.Insert(l + 1, "   " + ajout + "(" + qte + unite + ") " + aliment + " ==> " + pro + " " + glu + " = " + calorie + " Calories");
                    }
                    trouve = 1;
                }
            }

        }

        /// <summary>
        /// Appends one food to mesaliments.xml by loading the whole file, adding a row to its first
        /// table and writing that table back over the file. The trimmed name goes into the aliment
        /// column, qte goes into pour, and the other values are stored as given. Each named column
        /// must exist in the table read from the file; otherwise the assignment throws and the
        /// catch path runs.
        /// </summary>
        public void ecrire_myaliment(string aliment, string qte, string unite, string proteine, string glucide, string lipide, string calorie, string categorie)
        {
            {
                try
                {
                    var dataset = new DataSet("RECORD");
                    // The file must already exist and yield at least one table; otherwise ReadXml
                    // or Tables[0] throws and the form closes.
                    dataset.ReadXml(CHEMIN + "\\mesaliments.xml");
                    dataset.Dispose();
                    DataTable mytable = dataset.Tables[0];
                    var myrow = mytable.NewRow();
                    myrow["aliment"] = aliment.Trim();
                    myrow["pour"] = qte;
                    myrow["unite"] = unite;
                    myrow["proteine"] = proteine;
                    myrow["glucide"] = glucide;
                    myrow["lipide"] = lipide;
                    myrow["calorie"] = calorie;
                    myrow["categorie"] = categorie;
                    // No check for an existing name is made, so saving the same food twice leaves
                    // two rows. supprimer_myaliment later removes both, because it keeps only rows
                    // whose name differs.
                    mytable.Rows.Add(myrow);
                    // DataTable.WriteXml writes only this table, so the file is rewritten from the
                    // first table alone.
                    mytable.WriteXml(CHEMIN + "\\mesaliments.xml");
                }
                catch (Exception ex)
                {
                    // A read or write failure shows the localised message, then the exception
                    // text, and then closes the form. In that case the food is not saved.
                    if (LANGUE == "FR")
                    {
                        MessageBox.Show("Impossible de lire/écrire le fichier \\\\mesaliments.xml Veuillez réinstaller le fichier", "Erreur Lorvinia");
                    }
                    else
                    {
                        MessageBox.Show("Failed to read/write the file \\\\mesaliments.xml Do Reinstall the file", "Error Lorvinia");
                    }
                    MessageBox.Show(ex.Message);
                    Close();
                }
            }
        }

        /// <summary>
        /// Removes every row of mesaliments.xml whose aliment equals the given name. It selects all
        /// other rows into an empty copy of the table and writes that copy over the file. The kept
        /// rows are written sorted by name, so the file is also reordered. A name with no match
        /// still rewrites the file, now in sorted order.
        /// </summary>
        public void supprimer_myaliment(string aliment)
        {
            {
                try
                {
                    var dataset = new DataSet("RECORD");
                    dataset.ReadXml(CHEMIN + "\\mesaliments.xml");
                    dataset.Dispose();
                    DataTable mytable = dataset.Tables[0];
                    // Single quotes are doubled so the name fits inside the quoted filter
                    // expression; L'orange becomes aliment <> 'L''orange'. search and sort are
                    // class fields, overwritten on each call.
                    search = "aliment <> '" + aliment.Replace("'", "''") + "'";
                    sort = "aliment ASC";
                    // Case-sensitive, so a food whose name differs only in case is kept.
                    dataset.Tables[0].CaseSensitive = true;
                    DataRow[] foundrows;
                    foundrows = dataset.Tables[0].Select(search, sort);
                    DataTable importDataTable;
                    // Clone copies the columns but no rows. This gives an empty table of the same
                    // shape, which ImportRow fills with the kept rows in sorted order.
                    importDataTable = dataset.Tables[0].Clone();
                    foreach (DataRow currentRow in foundrows)
                    {
                        importDataTable.ImportRow(currentRow);
                    }
                    // The filtered copy replaces the whole file, so anything in the file beyond
                    // the first table is not written back.
                    importDataTable.WriteXml(CHEMIN + "\\mesaliments.xml");
                }
                catch (Exception ex)
                {
                    // Unlike the two writer methods, a failure here only shows messages and leaves
                    // the form open.
                    if (LANGUE == "FR")
                    {
                        MessageBox.Show("Impossible de lire/écrire le fichier mesaliments.xml", "Erreur Lorvinia");
                    }
                    else
                    {
                        MessageBox.Show("Failed to read/write the file mesaliments.xml", "Error Lorvinia");
                    }
                    MessageBox.Show(ex.Message);
                }
            }
        }


        /// <summary>
        /// Appends one food to aliments.xml in the same way ecrire_myaliment does for
        /// mesaliments.xml. The difference is that the name is stored untrimmed, so leading or
        /// trailing spaces are kept in the aliment column.
        /// </summary>
        public void ecrire_aliment(string aliment, string qte, string unite, string proteine, string glucide, string lipide, string calorie, string categorie)
        {
            try
            {
                var dataset = new DataSet("RECORD");
                dataset.ReadXml(CHEMIN + "\\aliments.xml");
                dataset.Dispose();
                DataTable mytable = dataset.Tables[0];
                var myrow = mytable.NewRow();
                myrow["aliment"] = aliment;
                myrow["pour"] = qte;
                myrow["unite"] = unite;
                myrow["proteine"] = proteine;
                myrow["glucide"] = glucide;
                myrow["lipide"] = lipide;
                myrow["calorie"] = calorie;
                myrow["categorie"] = categorie;
                mytable.Rows.Add(myrow);
                mytable.WriteXml(CHEMIN + "\\aliments.xml");
            }
            catch (Exception ex)
            {
                // As in ecrire_myaliment, a failure shows the localised message, then the
                // exception text, then closes the form.
                if (LANGUE == "FR")
                {
                    MessageBox.Show("Impossible de lire/écrire le fichier \\\\aliments.xml Veuillez réinstaller le fichier", "Erreur Lorvinia");
                }
                else
                {
                    MessageBox.Show("Failed to read/write the file \\\\aliments.xml Do Reinstall the file", "Error Lorvinia");
                }
                MessageBox.Show(ex.Message);
                Close();
            }

        }



        /// <summary>
        /// Sets numpage to 1 and selects the tab at that index, the second tab of tabControl2. This
        /// keeps the shared page number and the visible tab at the same value.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            numpage = 1;
            tabControl2.SelectedIndex = numpage;
        }





        /// <summary>
        /// Overwrites lorvinia.lic with the given file, replacing any existing one. Errors are
        /// shown but not rethrown, so the caller carries on.
        /// </summary>
        private void copiefilelic(string fromfile)
        {
            try
            {
                System.IO.File.Copy(fromfile, CHEMIN + "\\lorvinia.lic", true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }




        /// <summary>
        /// Startup licence check, run in a set order. The demo licence is checked first because it
        /// is the source used to rebuild lorvinia.lic. Then lorvinia.lic must exist. Then both
        /// files must pass veriflic. Last, the licence version is turned into a display name for
        /// the status bar and the licence list.
        /// </summary>
        private void datetimepickerlc()
        {
            // Without the demo file, neither repair path below has a source to copy from.
            if (!System.IO.File.Exists(CHEMIN + "\\demolorvinia.lic"))
            {
                // Each failure shows two messages, one for the problem and one for what to do, and
                // then calls Close.
                if (LANGUE == "FR")
                {
                    MessageBox.Show("Le fichier " + CHEMIN + "\\demolorvinia.lic n'existe pas", "Vérification LORVINIA");
                    MessageBox.Show("Obtenir de nouveau le fichier 'demolorvinia.lic' sur le site web www.dietsoftware.example, rubrique 'téléchargement' et le copier dans le répertoire " + CHEMIN + "\\", "Vérification LORVINIA");
                }
                else
                {
                    MessageBox.Show("File " + CHEMIN + "\\demolorvinia.lic does not exist", "Checking LORVINIA");
                    MessageBox.Show("Get a new version file of 'demolorvinia.lic' on web site www.dietsoftware.example, section 'download' and copy it in directory " + CHEMIN + "\\", "Checking LORVINIA");
                }
                Close();
            }
            // A missing lorvinia.lic is rebuilt from the demo copy, and the user is asked to
            // restart.
            if (!System.IO.File.Exists(CHEMIN + "\\lorvinia.lic"))
            {
                if (LANGUE == "FR")
                {
                    MessageBox.Show("Le fichier " + CHEMIN + "\\lorvinia.lic n'existe pas", "Vérification LORVINIA");
                    MessageBox.Show("Le fichier 'lorvinia.lic' va être recréé à partir de 'demolorvinia.lic'. Pour activer de nouveau un fichier licence valide, allez dans le logiciel, fonction activation", "Vérification LORVINIA");
                    copiefilelic(CHEMIN + "\\demolorvinia.lic");
                    MessageBox.Show("Le fichier 'lorvinia.lic' vient d'être recréé. Relancer Lorvinia", "Informations");
                }
                else
                {
                    MessageBox.Show("File " + CHEMIN + "\\lorvinia.lic does not exist", "Checking LORVINIA");
                    MessageBox.Show("File 'lorvinia.lic' is going to recreate from file 'demolorvinia.lic'. To activate a valid file license, go to the software, function 'Activation'", "Checking LORVINIA");
                    copiefilelic(CHEMIN + "\\demolorvinia.lic");
                    MessageBox.Show("File 'lorvinia.lic' is created. Reexecute Lorvinia", "Informations");
                }
                Close();
            }

            // A result whose first five characters are error counts as a failed check. The demo
            // file is tested before lorvinia.lic, whose repair below copies the demo file.
            if (veriflic(CHEMIN + "\\demolorvinia.lic").Substring(0, 5) == "error")
            {
                if (LANGUE == "FR")
                {
                    MessageBox.Show("Le fichier " + CHEMIN + "\\demolorvinia.lic n'est pas une licence de démonstration valide", "Vérification LORVINIA");
                    MessageBox.Show("Obtenir de nouveau le fichier 'demolorvinia.lic' sur le site web www.dietsoftware.example, rubrique 'téléchargement' et le copier dans le répertoire " + CHEMIN + "\\", "Vérification LORVINIA");
                }
                else
                {
                    MessageBox.Show("File " + CHEMIN + "\\demolorvinia.lic is not a valid demo license", "Checking LORVINIA");
                    MessageBox.Show("Get file 'demolorvinia.lic' from web site www.dietsoftware.example, section 'download' and copy it in directory " + CHEMIN + "\\", "Checking LORVINIA");
                }
                Close();
            }
            // An invalid lorvinia.lic is replaced by the demo copy, as when it is missing.
            if (veriflic(CHEMIN + "\\lorvinia.lic").Substring(0, 5) == "error")
            {
                if (LANGUE == "FR")
                {
                    MessageBox.Show("Le fichier " + CHEMIN + "\\lorvinia.lic n'est pas une licence valide", "Vérification LORVINIA");
                    MessageBox.Show("Le fichier 'lorvinia.lic' va être recréé à partir de 'demolorvinia.lic'. Pour activer de nouveau un fichier licence valide, allez dans le logiciel, fonction activation", "Vérification LORVINIA");
                    copiefilelic(CHEMIN + "\\demolorvinia.lic");
                    MessageBox.Show("Le fichier 'lorvinia.lic' vient d'être recréé. Relancer Lorvinia", "Informations");
                }
                else
                {
                    MessageBox.Show("File " + CHEMIN + "\\lorvinia.lic is not a valid license", "Checking LORVINIA");
                    MessageBox.Show("File 'lorvinia.lic' is going to recreate from 'demolorvinia.lic'. To activate a new valid license, go to the software, function Activation", "Checking LORVINIA");
                    copiefilelic(CHEMIN + "\\demolorvinia.lic");
                    MessageBox.Show("File 'lorvinia.lic' has been recreated. Launch Lorvinia.exe after", "Informations");
                }
                Close();
            }

            // Z_VERSION is trimmed and upper-cased, so prof with a trailing space still matches
            // PROF. The five codes are distinct, so at most one test below sets myversion. An
            // unknown code leaves myversion as it was before this method ran.
            if (Z_VERSION.Trim().ToUpper() == "STANDARDDM")
            {
                if (LANGUE == "FR")
                {
                    myversion = "Standard démonstration";
                }
                else
                {
                    myversion = "Standard Demonstration";
                }
            }
            // STANDARD gets the same label in both languages.
            if (Z_VERSION.Trim().ToUpper() == "STANDARD")
            {
                if (LANGUE == "FR")
                {
                    myversion = "Standard";
                }
                else
                {
                    myversion = "Standard";
                }
            }
            if (Z_VERSION.Trim().ToUpper() == "PROF")
            {
                if (LANGUE == "FR")
                {
                    myversion = "Professionnel";
                }
                else
                {
                    myversion = "Professional";
                }
            }
            if (Z_VERSION.Trim().ToUpper() == "PROFDM")
            {
                if (LANGUE == "FR")
                {
                    myversion = "Professionnel Démonstration";
                }
                else
                {
                    myversion = "Professional Demonstration";
                }
            }
            // OR shows the same English label as PROF, with the feminine form in French.
            if (Z_VERSION.Trim().ToUpper() == "OR")
            {
                if (LANGUE == "FR")
                {
                    myversion = "Professionnelle";
                }
                else
                {
                    myversion = "Professional";
                }
            }
            // The status bar joins the label with the trimmed Z_MAILUSR; in English it reads
            // Version Standard to, followed by the user text.
            if (LANGUE == "FR")
            {
                toolStripStatusLabel3.Text = "Version " + myversion + " accordée à " + Z_MAILUSR.Trim();
            }
            else
            {
                toolStripStatusLabel3.Text = "Version " + myversion + " to " + Z_MAILUSR.Trim();
            }
            // The licence list is filled last, because it prints the myversion value set just
            // above.
            remplirlicence();
        }

        /// <summary>
        /// Rebuilds listBox4 as a text report made of a banner, machine details, the current
        /// licence and user, then a table. The table compares the current licence with fixed
        /// Standard and Professional columns. Both language branches add the same rows in the same
        /// order, so a row added to one branch must also be added to the other to keep them
        /// matching.
        /// </summary>
        private void remplirlicence()
        {
            if (LANGUE == "FR")
            {
                // Clearing first means each call replaces the report rather than adding to it.
                listBox4.Items.Clear();
                listBox4.Items.Add("   .:. I N F O R M A T I O N S   L I C E N C E .:.");
                listBox4.Items.Add("                          ▄■");
                listBox4.Items.Add(" ▒▒▒▒▒█ ▒▒▒▒▒▒█ ▒█     █████▒ ▒▒▒▒█   ▒█ ▒▒▒▒▒█ ▒▒▒▒▒█");
                listBox4.Items.Add(" ▒█     ▒█   ▒█ ▒█     █▒  █▒ ▒█  ▒█  ▒█ ▒█       ▒█");
                listBox4.Items.Add(" ▒█     ▒▒▒▒▒▒█ ▒█     █▒  █▒ ▒█   ▒█ ▒█ ▒▒▒▒█    ▒█");
                listBox4.Items.Add(" ▒█     ▒█   ▒█ ▒█     █▒  █▒ ▒█  ▒█  ▒█ ▒█       ▒█");
                listBox4.Items.Add(" ▒▒▒▒▒█ ▒█   ▒█ ▒▒▒▒▒█ █████▒ ▒▒▒▒█   ▒█ ▒▒▒▒▒█   ▒█");
                listBox4.Items.Add("      ©2000-2007 Talralin - www.dietsoftware.example");
                listBox4.Items.Add("");
                listBox4.Items.Add(" ■ INFORMATIONS MACHINE");
                // mylib supplies the volume serial for drive C. Environment.Version gives the
                // running runtime version, OSVersion the operating system and UserName the
                // signed-in account.
                listBox4.Items.Add(" N° série disque dur......................" + mylib.GetVolumeSerial("C"));
                listBox4.Items.Add(" Exécution sur Framework .Net............." + Environment.Version);
                listBox4.Items.Add(" Système d'exploitation..................." + Environment.OSVersion);
                listBox4.Items.Add(" Utilisateur Windows actuel..............." + Environment.UserName);
                listBox4.Items.Add("");
                listBox4.Items.Add(" ■ GENERAL");
                // myversion is the label set by datetimepickerlc, shown upper-case here.
                listBox4.Items.Add(" Version Licence actuelle Lorvinia........" + myversion.ToUpper());
                listBox4.Items.Add(" Utilisateur enregistré..................." + Z_MAILUSR.Trim());
                listBox4.Items.Add("");
                listBox4.Items.Add(" ■ FONCTIONNALITES COUVERTES");
                // The header spacing gives 12 characters each to ACTUELLE and STANDARD, the same
                // widths passed to completechaine for the first two value columns below.
                listBox4.Items.Add(" LICENCE VERSION..........................ACTUELLE    STANDARD    PROFESSIONNELLE");
                // A limit of 9 prints as Illimité; any other value prints as its own number in the
                // current-licence column. Example: Z_MAXALIM 150 prints 150, while 9 prints
                // Illimité. The Standard and Professional columns are fixed texts that do not
                // depend on any field.
                if (Z_MAXALIM == 9)
                {
                    listBox4.Items.Add(" Nb d'aliments Lorvinia maximum..........." + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb d'aliments Lorvinia maximum..........." + mylib.completechaine(Z_MAXALIM.ToString().Trim(), 12) + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 16));
                }
                if (Z_MAXALIMPERSO == 9)
                {
                    listBox4.Items.Add(" Nb d'aliments personnels maximum........." + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb d'aliments personnels maximum........." + mylib.completechaine(Z_MAXALIMPERSO.ToString().Trim(), 12) + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 16));
                }
                if (Z_REC == 9)
                {
                    listBox4.Items.Add(" Nb de recettes Lorvinia maximum ........." + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb de recettes Lorvinia maximum ........." + mylib.completechaine(Z_REC.ToString().Trim(), 12) + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 16));
                }
                if (Z_RECPERSO == 9)
                {
                    listBox4.Items.Add(" Nb de recettes personnelles.............." + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb de recettes personnelles.............." + mylib.completechaine(Z_RECPERSO.ToString().Trim(), 12) + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 16));
                }
                if (Z_EXERC == 9)
                {
                    listBox4.Items.Add(" Nb d'exercices maximum..................." + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb d'exercices maximum..................." + mylib.completechaine(Z_EXERC.ToString().Trim(), 12) + mylib.completechaine("Illimité", 12) + mylib.completechaine("Illimité", 16));
                }
                // Profiles are the one limit where the fixed Standard column shows 5 instead of
                // unlimited.
                if (Z_NBPROFIL == 9)
                {
                    listBox4.Items.Add(" Nb de profils maximum...................." + mylib.completechaine("Illimité", 12) + mylib.completechaine("5", 12) + mylib.completechaine("Illimité", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb de profils maximum...................." + mylib.completechaine(Z_NBPROFIL.ToString().Trim(), 12) + mylib.completechaine("5", 12) + mylib.completechaine("Illimité", 16));
                }
                // Advice sheets are shown as included for every licence; no field is checked.
                listBox4.Items.Add(" Accès aux fiches conseils................" + mylib.completechaine("Oui", 12) + mylib.completechaine("Oui", 12) + mylib.completechaine("Oui", 16));
                // Only Z_OBTUPDATE equal to the text 54 after trimming marks the subscription as
                // held and shows Z_DATEEND as the end date; otherwise a zero date is printed. The
                // last column is appended without padding because nothing follows it.
                if (Z_OBTUPDATE.Trim().ToString() == "54")
                {
                    listBox4.Items.Add(" Abonnement annuel pour mises à jour......" + mylib.completechaine("Oui", 12) + mylib.completechaine("Oui", 12) + "Oui");
                    listBox4.Items.Add(" Date de fin d'abonnement................." + mylib.completechaine(Z_DATEEND.ToString().Trim(), 12) + mylib.completechaine("Oui", 12) + "Oui");
                }
                else
                {
                    listBox4.Items.Add(" Abonnement annuel pour mises à jour......" + mylib.completechaine("Non", 12) + mylib.completechaine("Oui", 12) + "Oui");
                    listBox4.Items.Add(" Date de fin d'abonnement................." + mylib.completechaine("00/00/0000", 12) + mylib.completechaine("Oui", 12) + "Oui");
                }
                // Only Z_IMPEXPORT equal to the text 23 after trimming shows the professional
                // features as included in the current licence. The Standard column says no in both
                // cases.
                if (Z_IMPEXPORT.Trim().ToString() == "23")
                {
                    listBox4.Items.Add(" Fonctionnalités version Professionnelle.." + mylib.completechaine("Oui", 12) + mylib.completechaine("Non", 12) + mylib.completechaine("Oui", 16));
                }
                else
                {
                    listBox4.Items.Add(" Fonctionnalités version Professionnelle.." + mylib.completechaine("Non", 12) + mylib.completechaine("Non", 12) + mylib.completechaine("Oui", 16));
                }
            }
            else
            {
                // English branch: the same rows, order and column widths as the French branch,
                // with English labels and Yes, No and Unlimited.
                listBox4.Items.Clear();
                listBox4.Items.Add("   .:. L I C E N C E   I N F O R M A T I O N S .:.");
                listBox4.Items.Add("                          ▄■");
                listBox4.Items.Add(" ▒▒▒▒▒█ ▒▒▒▒▒▒█ ▒█     █████▒ ▒▒▒▒█   ▒█ ▒▒▒▒▒█ ▒▒▒▒▒█");
                listBox4.Items.Add(" ▒█     ▒█   ▒█ ▒█     █▒  █▒ ▒█  ▒█  ▒█ ▒█       ▒█");
                listBox4.Items.Add(" ▒█     ▒▒▒▒▒▒█ ▒█     █▒  █▒ ▒█   ▒█ ▒█ ▒▒▒▒█    ▒█");
                listBox4.Items.Add(" ▒█     ▒█   ▒█ ▒█     █▒  █▒ ▒█  ▒█  ▒█ ▒█       ▒█");
                listBox4.Items.Add(" ▒▒▒▒▒█ ▒█   ▒█ ▒▒▒▒▒█ █████▒ ▒▒▒▒█   ▒█ ▒▒▒▒▒█   ▒█");
                listBox4.Items.Add("      ©2000-2007 Talralin - www.dietsoftware.example");
                listBox4.Items.Add("");
                listBox4.Items.Add(" ■ HARDWARE INFORMATION");
                listBox4.Items.Add(" Hard Disk Serial Number.................." + mylib.GetVolumeSerial("C"));
                listBox4.Items.Add(" Execution on Framework .Net.............." + Environment.Version);
                listBox4.Items.Add(" Operating System........................." + Environment.OSVersion);
                listBox4.Items.Add(" Actual Windows User......................" + Environment.UserName);
                listBox4.Items.Add("");
                listBox4.Items.Add(" ■ GENERAL");
                listBox4.Items.Add(" Actual license version..................." + myversion.ToUpper());
                listBox4.Items.Add(" Registered User.........................." + Z_MAILUSR.Trim());
                listBox4.Items.Add("");
                listBox4.Items.Add(" ■ FUNCTIONALITIES");
                listBox4.Items.Add(" LICENSE VERSION..........................ACTUAL      STANDARD    PROFESSIONNAL");
                // As in French, a limit of 9 prints as Unlimited and any other value prints as its
                // number.
                if (Z_MAXALIM == 9)
                {
                    listBox4.Items.Add(" Nb foods Lorvinia max...................." + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb foods Lorvinia max...................." + mylib.completechaine(Z_MAXALIM.ToString().Trim(), 12) + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 16));
                }
                if (Z_MAXALIMPERSO == 9)
                {
                    listBox4.Items.Add(" Nb personnal foods max..................." + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb personnal foods max..................." + mylib.completechaine(Z_MAXALIMPERSO.ToString().Trim(), 12) + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 16));
                }
                if (Z_REC == 9)
                {
                    listBox4.Items.Add(" Nb recipes Lorvinia max.................." + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb recipes Lorvinia max.................." + mylib.completechaine(Z_REC.ToString().Trim(), 12) + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 16));
                }
                if (Z_RECPERSO == 9)
                {
                    listBox4.Items.Add(" Nb personal recipes......................" + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb personal recipes......................" + mylib.completechaine(Z_RECPERSO.ToString().Trim(), 12) + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 16));
                }
                if (Z_EXERC == 9)
                {
                    listBox4.Items.Add(" Nb exercices maximum....................." + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb exercices maximum....................." + mylib.completechaine(Z_EXERC.ToString().Trim(), 12) + mylib.completechaine("Unlimited", 12) + mylib.completechaine("Unlimited", 16));
                }
                // As in French, the fixed Standard column shows 5 for profiles.
                if (Z_NBPROFIL == 9)
                {
                    listBox4.Items.Add(" Nb profiles max.........................." + mylib.completechaine("Unlimited", 12) + mylib.completechaine("5", 12) + mylib.completechaine("Unlimited", 16));
                }
                else
                {
                    listBox4.Items.Add(" Nb profiles max.........................." + mylib.completechaine(Z_NBPROFIL.ToString().Trim(), 12) + mylib.completechaine("5", 12) + mylib.completechaine("Unlimited", 16));
                }
                listBox4.Items.Add(" Access to health card...................." + mylib.completechaine("Yes", 12) + mylib.completechaine("Yes", 12) + mylib.completechaine("Yes", 16));
                // Same subscription test as the French branch, on the exact text 54 after
                // trimming.
                if (Z_OBTUPDATE.Trim().ToString() == "54")
                {
                    listBox4.Items.Add(" Annual subscription for updates.........." + mylib.completechaine("Yes", 12) + mylib.completechaine("Yes", 12) + "Yes");
                    listBox4.Items.Add(" End Date subscription...................." + mylib.completechaine(Z_DATEEND.ToString().Trim(), 12) + mylib.completechaine("Yes", 12) + "Yes");
                }
                else
                {
                    listBox4.Items.Add(" Annual subscription for updates.........." + mylib.completechaine("No", 12) + mylib.completechaine("Yes", 12) + "Yes");
                    listBox4.Items.Add(" End Date subscription...................." + mylib.completechaine("00/00/0000", 12) + mylib.completechaine("Yes", 12) + "Yes");
                }
                // Same professional-features test as the French branch, on the exact text 23 after
                // trimming.
                if (Z_IMPEXPORT.Trim().ToString() == "23")
                {
                    listBox4.Items.Add(" Functionnality Professionnal version....." + mylib.completechaine("Yes", 12) + mylib.completechaine("No", 12) + mylib.completechaine("Yes", 16));
                }
                else
                {
                    listBox4.Items.Add(" Functionnality Professionnal version....." + mylib.completechaine("No", 12) + mylib.completechaine("No", 12) + mylib.completechaine("Yes", 16));
                }
            }
        }
    }
}
