/*
 * Loads and saves the recipe list, the profile records and each profile's daily meal plan, each
 * kept as an XML file under CHEMIN and read through a DataSet. Most methods follow one pattern:
 * read the whole file, filter and sort rows with DataTable.Select, copy the matches into a cloned
 * table, then either fill form controls or write that table back over the file. Recipes feed a
 * category list and a tree view. The profile methods set shared current-profile fields such as
 * curprofil, weight and nutrient targets, and lire_planning_profil later divides by those targets
 * to size four progress bars. The planning methods all address a planning.xml inside a folder
 * named after the profile.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Media;
using System.IO;
using Microsoft.Win32;

namespace TELNOVIA
{
    public partial class Form1 : Form
    {
        
        /// <summary>
        /// Rebuilds the recipe category list and tree from mesrecettes.xml, keeping only rows whose
        /// aliment contains searchst, or all rows when it is empty. Results go into shared 1-based
        /// arrays: myreccategorie[c] is a category name, myrecnbalimentcat[c] its recipe count, and
        /// myrecette[c, k] the k-th recipe of that category as a semicolon-separated string.
        /// </summary>
        public void init_myrecettes(string searchst)
        {
            // Resets the per-category counters for slots 1 to 500; the loop increments before
            // writing, so slot 0 is never touched, matching the 1-based category numbering used
            // below.
            i = 0;
            while (i < 500)
            {
                i++;
                myrecnbalimentcat[i] = 0;
            }

            nbmyreccategorie = 0;
            nbmyrecette = 0;
            try           
            {
                // The whole file is loaded and its first table is used; columns are read by name
                // below, so a missing column throws and ends in the catch.
                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\mesrecettes.xml");
                ds.Dispose();
                DataTable dtable = ds.Tables[0];
                search = "";

                // The regex wraps each [, ], * and % in brackets so LIKE treats it literally, and
                // single quotes are doubled for the filter syntax; a search of 50% becomes aliment
                // Like '%50[%]%'.
                if (searchst != "")
                    search = "aliment Like '%" + System.Text.RegularExpressions.Regex.Replace(searchst, @"[\[\]*%]", "[$0]").Replace("'", "''") + "%'";

                sort = "aliment ASC";
                // Select returns the matches sorted by aliment, and copying them into a clone
                // gives dt that same order, which decides the order in which categories are first
                // met.
                DataRow[] rows = ds.Tables[0].Select(search, sort);
                DataTable dt = ds.Tables[0].Clone();

                foreach (DataRow row in rows)
                    dt.ImportRow(row);

                listmyrecette.Items.Clear();

                
                foreach (DataRow dr in dt.Rows)
                {
                    // A row whose aliment is this marker string is skipped and not counted as a
                    // recipe.
                    if (dr["aliment"].ToString().ToLower() == "version_fichier_lorvinia")
                        continue;

                    // Counts every matching recipe, including those past the cap, so the label at
                    // the end can tell whether the cap was reached.
                    nbmyrecette++;
                     
                    // When Z_RECPERSO is not 9 it caps how many recipes are stored: rows after the
                    // first Z_RECPERSO are counted but dropped. With 9 the else branch stores
                    // every row.
                    if (Z_RECPERSO != 9)
                    {
                        if (nbmyrecette <= Z_RECPERSO)
                        {
                            // Linear search over the categories found so far; on a hit i stays at
                            // that category's index, on a miss a new category is appended and i
                            // points to it. Example: sorted rows Apple/Fruit, Bread/Bakery,
                            // Cherry/Fruit give Fruit=1, Bakery=2, myrecnbalimentcat[1]=2, and
                            // myrecette[1,2] holds the Cherry string.
                            trouve = 0;
                            i = 0;
                            while (i < nbmyreccategorie && trouve == 0)
                            {
                                i++;
                                if (dr["categorie"].ToString() == myreccategorie[i])
                                    trouve = 1;
                            }
                            if (trouve == 0)
                            {
                                nbmyreccategorie++;
                                myreccategorie[nbmyreccategorie] = dr["categorie"].ToString();
                                listmyrecette.Items.Add(myreccategorie[nbmyreccategorie]);
                                i = nbmyreccategorie;
                            }
                            myrecnbalimentcat[i] = myrecnbalimentcat[i] + 1;
                            // The stored fields are, in order, aliment, proteine, glucide, lipide,
                            // unite, pour and calorie; field 0 later becomes the tree node text.
                            myrecette[i, myrecnbalimentcat[i]] = dr["aliment"].ToString() + ";" + dr["proteine"].ToString() + ";" + dr["glucide"].ToString() + ";" + dr["lipide"].ToString() + ";" + dr["unite"].ToString() + ";" + dr["pour"].ToString() + ";" + dr["calorie"].ToString();
                        }
                    }
                    else
                    {   // TOUTES LES RECETTES
                        trouve = 0;
                        i = 0;
                        while (i < nbmyreccategorie && trouve == 0)
                        {
                            i++;
                            if (dr["categorie"].ToString() == myreccategorie[i])
                                trouve = 1;
                        }
                        if (trouve == 0)
                        {
                            nbmyreccategorie++;
                            myreccategorie[nbmyreccategorie] = dr["categorie"].ToString();
                            listmyrecette.Items.Add(myreccategorie[nbmyreccategorie]);
                            i = nbmyreccategorie;
                        }
                        myrecnbalimentcat[i] = myrecnbalimentcat[i] + 1;
                        myrecette[i, myrecnbalimentcat[i]] = dr["aliment"].ToString() + ";" + dr["proteine"].ToString() + ";" + dr["glucide"].ToString() + ";" + dr["lipide"].ToString() + ";" + dr["unite"].ToString() + ";" + dr["pour"].ToString() + ";" + dr["calorie"].ToString();
                    }
                }

                // Maps each category index j to the position of its name in listmyrecette, so
                // myrecposcategorie[j] can serve as the tree node index; the tree is filled from
                // the list in the same order, so the two positions agree.
                i = -1;
                while (i < listmyrecette.Items.Count - 1)
                {
                    i++;
                    j = 0;
                    trouve = 0;
                    while (j < nbmyreccategorie && trouve == 0)
                    {
                        j++;
                        if (myreccategorie[j] == listmyrecette.Items[i].ToString())
                            trouve = 1;
                    }
                    myrecposcategorie[j] = i;
                }

                // One top-level node is made per list entry and colored navy, then each category's
                // recipes are added as child nodes under it.
                treeView5.Nodes.Clear();
                i = -1;
                while (i < listmyrecette.Items.Count - 1)
                {
                    i++;
                    treeView5.Nodes.Add(listmyrecette.Items[i].ToString());
                }
                i = -1;
                while (i < treeView5.Nodes.Count - 1)
                {
                    i++;
                    treeView5.Nodes[i].ForeColor = Color.Navy;
                }

                i = 0;
                while (i < nbmyreccategorie)
                {
                    i++;
                    j = 0;
                    while (j < myrecnbalimentcat[i])
                    {
                        j++;
                        // Indexes the node through myrecposcategorie rather than i, because node
                        // order follows the list's item order, not the category number.
                        treeView5.Nodes[myrecposcategorie[i]].Nodes.Add(mylib.Get_chaineseparateur(myrecette[i, j], ";", 0));
                    }
                }
                
               
            }
            catch (Exception ex)
            {
                // On any read or parse error a language-specific message and the raw exception
                // text are shown and the form is closed; execution still continues to the label
                // update after the catch.
                if (LANGUE == "FR")
                    MessageBox.Show("Impossible de lire le fichier mesrecettes.xml. Veuillez réinstaller le fichier", "Erreur Lorvinia");
                else
                    MessageBox.Show("Failed to read File mesrecettes.xml. Do Reinstall the File", "Error Lorvinia");
                MessageBox.Show(ex.Message);
                Close();
            }

            // The label shows the full match count, except when a cap is active and exceeded,
            // where it shows the cap; a cap of 5 with 12 matches shows 5.
            if (Z_RECPERSO != 9)
            {
                if (nbmyrecette <= Z_RECPERSO)
                {
                    if (LANGUE == "FR")
                        label72.Text = nbmyrecette.ToString() + " recettes trouvées";
                    else
                        label72.Text = nbmyrecette.ToString() + " recipes found";
                }
                else
                {
                    if (LANGUE == "FR")
                        label72.Text = Z_RECPERSO.ToString() + " recettes trouvées";
                    else
                        label72.Text = Z_RECPERSO.ToString() + " recipes found";

                }
            }
            else
            {
                if (LANGUE == "FR")
                    label72.Text = nbmyrecette.ToString() + " recettes trouvées";
                else
                    label72.Text = nbmyrecette.ToString() + " recipes found";
            }
        
        }

        /// <summary>
        /// Copies name, weight, height, units, age and sex of the rows flagged default = 'OUI' into
        /// the current-profile fields; if several rows are flagged, the last in profil order wins.
        /// The nutrient targets are not set here; init_profil_all sets them.
        /// </summary>
        public void init_profil()
        {

            try
            {
                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\profils.xml");
                ds.Dispose();
                DataTable dtable = ds.Tables[0];
                search = "default = 'OUI'";
                sort = "profil ASC";
                DataRow[] rows = ds.Tables[0].Select(search, sort);
                DataTable dt = ds.Tables[0].Clone();
                foreach (DataRow row in rows)
                    dt.ImportRow(row);

                // Cleared first so the weight label stays empty when no default profile exists or
                // its poids value is empty.
                label80.Text = "";
                foreach (DataRow dr in dt.Rows)
                {
                    curprofil = dr["profil"].ToString();
                    poids_profil = dr["poids"].ToString();
                    taille_profil = dr["taille"].ToString();
                    unite_poids_profil = dr["unitemesurepoids"].ToString();
                    unite_taille_profil = dr["unitemesuretaille"].ToString();
                    age_profil = dr["age"].ToString();
                    sexe_profil = dr["sexe"].ToString();
                    if (poids_profil != "")
                    {
                        if (LANGUE=="FR")
                            label80.Text = "Poids de "+curprofil+" : " + poids_profil + " " + unite_poids_profil;
                        else
                            label80.Text = "Weight of "+curprofil+" : " + poids_profil + " " + unite_poids_profil;
                    }
                   
                }
            }
            catch (Exception ex)
            {
                if (LANGUE == "FR")
                    MessageBox.Show("Impossible de lire le fichier profils.xml. Veuillez réinstaller le fichier", "Erreur Lorvinia");
                else
                    MessageBox.Show("Failed to read File profils.xml. Do Reinstall the file", "Error Lorvinia");
                MessageBox.Show(ex.Message);
                Close();
            }
        }

        /// <summary>
        /// Lists all profiles by name in listBox3 and loads the default one, shown with a "(Actuel)
        /// " prefix, into the current-profile fields, including the four daily targets that
        /// lire_planning_profil divides by.
        /// </summary>
        public void init_profil_all()
        {
            
            try
            {
                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\profils.xml");
                ds.Dispose();
                DataTable dtable = ds.Tables[0];
                search = "";
                sort = "profil ASC";
                DataRow[] rows = ds.Tables[0].Select(search, sort);
                DataTable dt = ds.Tables[0].Clone();
                foreach (DataRow row in rows)
                    dt.ImportRow(row);

                listBox3.Items.Clear();
                nbprofil = 0;
               
                foreach (DataRow dr in dt.Rows)
                {
                    nbprofil++;
                    // Same cap as for recipes: when Z_NBPROFIL is not 9, only the first Z_NBPROFIL
                    // profiles in name order are listed or can become current; with 9 all are.
                    if (Z_NBPROFIL != 9)
                    {
                        if (nbprofil <= Z_NBPROFIL)
                        {
                            // The flag is upper-cased before comparing, so "oui" also marks the
                            // current profile here.
                            if (dr["default"].ToString().ToUpper() == "OUI")
                            {
                                listBox3.Items.Add("(Actuel) " + dr["profil"].ToString());
                                curprofil = dr["profil"].ToString();
                                // The weight comes from the poidsreel column here, while
                                // init_profil reads poids.
                                poids_profil = dr["poidsreel"].ToString();
                                taille_profil = dr["taille"].ToString();
                                unite_poids_profil = dr["unitemesurepoids"].ToString();
                                unite_taille_profil = dr["unitemesuretaille"].ToString();
                                age_profil = dr["age"].ToString();
                                sexe_profil = dr["sexe"].ToString();
                                // Convert.ToDecimal uses the current culture's number format and
                                // throws on an empty or non-numeric value, which lands in the
                                // catch and closes the form.
                                totcalo_profil = Convert.ToDecimal(dr["calmax"].ToString());
                                totgluc_profil = Convert.ToDecimal(dr["glucide"].ToString());
                                totprot_profil = Convert.ToDecimal(dr["proteine"].ToString());
                                totlipi_profil = Convert.ToDecimal(dr["lipide"].ToString());

                                toolStripStatusLabel2.Text = "Profil actuel : " + curprofil;
                                
                                if (poids_profil != "")
                                {
                                    if (LANGUE=="FR")
                                        label80.Text = "Poids de " + curprofil + " : " + poids_profil + " " + unite_poids_profil;
                                    else
                                        label80.Text = "Weight of " + curprofil + " : " + poids_profil + " " + unite_poids_profil;
                                }
                            }
                            else
                            {
                                listBox3.Items.Add(dr["profil"].ToString());
                            }
                           
                        }
                    }
                    else
                    {
                        if (dr["default"].ToString().ToUpper() == "OUI")
                        {
                            listBox3.Items.Add("(Actuel) " + dr["profil"].ToString());
                            curprofil = dr["profil"].ToString();
                            poids_profil = dr["poidsreel"].ToString();
                            taille_profil = dr["taille"].ToString();
                            unite_poids_profil = dr["unitemesurepoids"].ToString();
                            unite_taille_profil = dr["unitemesuretaille"].ToString();
                            age_profil = dr["age"].ToString();
                            sexe_profil = dr["sexe"].ToString();
                            totcalo_profil = Convert.ToDecimal(dr["calmax"].ToString());
                            totgluc_profil = Convert.ToDecimal(dr["glucide"].ToString());
                            totprot_profil = Convert.ToDecimal(dr["proteine"].ToString());
                            totlipi_profil = Convert.ToDecimal(dr["lipide"].ToString());

                            toolStripStatusLabel2.Text = "Profil actuel : " + curprofil;
                            
                            if (poids_profil != "")
                            {
                                if (LANGUE=="FR")
                                    label80.Text = "Poids de " + curprofil + " : " + poids_profil + " " + unite_poids_profil;
                                else
                                    label80.Text = "Weight of " + curprofil + " : " + poids_profil + " " + unite_poids_profil;
                            }
                        }
                        else
                        {
                            listBox3.Items.Add(dr["profil"].ToString());
                        }
                        
                    }
                   
                }
            }
            catch (Exception ex)
            {
                if (LANGUE == "FR")
                    MessageBox.Show("Impossible de lire le fichier profils.xml. Veuillez réinstaller le fichier", "Erreur Lorvinia");
                else
                    MessageBox.Show("Failed to read the file profils.xml. Do Reinstall the file", "Error Lorvinia");
                MessageBox.Show(ex.Message);
                Close();
            }
            

        }
        /// <summary>
        /// Makes myprofil the only default profile: every row flagged OUI is set to NON, then the
        /// row whose name matches exactly is set to OUI. If no name matches, the file ends up with
        /// no default profile.
        /// </summary>
        public void set_profilactuel(string myprofil)
        {


            try
            {
                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\profils.xml");
                ds.Dispose();
                search = "";
                sort = "profil ASC";
                DataRow[] rows = ds.Tables[0].Select(search, sort);
                DataTable dt = ds.Tables[0].Clone();
                foreach (DataRow row in rows)
                    dt.ImportRow(row);


                foreach (DataRow dr in dt.Rows)
                {
                    // Clearing before setting within the same row means a profile that was already
                    // current stays OUI.
                    if (dr["default"].ToString() == "OUI")
                    {
                        dr["default"] = ("NON");
                    }
                    if (dr["profil"].ToString() == myprofil)
                    {
                        dr["default"] = "OUI";
                    }

                }
                // Written without the schema, replacing the file with the rows in profil order.
                dt.WriteXml(CHEMIN + "\\profils.xml");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rewrites profils.xml without the named profile's rows; a name such as O'Neil becomes
        /// 'O''Neil' in the filter so the quote cannot end the string early.
        /// </summary>
        public void supprime_profil(string myprofil)
        {


            try
            {
                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\profils.xml");
                ds.Dispose();
                // Removes every row with that name and rewrites the file with the rest.
                // The schema goes with them, so the file keeps its columns when no row is left.
                search = "profil <> '"+myprofil.Replace("'", "''")+"'";
                sort = "profil ASC";
                DataRow[] rows = ds.Tables[0].Select(search, sort);
                DataTable dt = ds.Tables[0].Clone();
                foreach (DataRow row in rows)
                    dt.ImportRow(row);
                dt.WriteXml(CHEMIN + "\\profils.xml", XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Loads one day of a profile's plan: resets totals, calls init_listbox, passes each row
        /// for that date to insere_element_menu in periodeday order, and sums calories and macros.
        /// It then sizes four bars against the current profile's targets, so those targets must
        /// already be set by init_profil_all.
        /// </summary>
        public void lire_planning_profil(string profil, string madate)
        {

            string periodeday;
            string aliment;
            string calorie;
            string qte;
            string unite;
            string proteine;
            string glucide;
            string lipide;
            

            try
            {
                
                totcalo = 0;
                totprot = 0;
                totgluc = 0;
                totlipi = 0;

                init_listbox();

                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\" + profil + "\\planning.xml");
                ds.Dispose();
                DataTable dtable = ds.Tables[0];
                // Keeps only the first 10 characters, so a dd/MM/yyyy value followed by a time
                // becomes dd/MM/yyyy and can match the stored date string exactly; a shorter
                // madate throws.
                madate = madate.Substring(0, 10);
                search = "date = '" + madate + "'";
                sort = "date, periodeday ASC";
                DataRow[] rows = ds.Tables[0].Select(search, sort);
                DataTable dt = ds.Tables[0].Clone();
                foreach (DataRow row in rows)
                    dt.ImportRow(row);


                foreach (DataRow dr in dt.Rows)
                {

                    periodeday = dr["periodeday"].ToString();
                    aliment = dr["aliment"].ToString();
                    qte = dr["qte"].ToString();
                    unite = dr["unite"].ToString();
                    calorie = dr["calorie"].ToString();
                    proteine = dr["proteine"].ToString();
                    glucide = dr["glucide"].ToString();
                    lipide = dr["lipide"].ToString();


                    // periodeday must parse as an integer; a non-numeric value throws and closes
                    // the form.
                    insere_element_menu(Convert.ToInt32(periodeday), aliment, calorie, qte, unite, proteine, glucide, lipide);

                    // Rows in period 6 subtract their calories and add nothing to the macro
                    // totals; other periods add all four values. Example: 1800 from meals and 300
                    // in period 6 give totcalo 1500.
                    if (dr["periodeday"].ToString() != "6")
                    {
                        totcalo = totcalo + Convert.ToDecimal(dr["calorie"].ToString());
                        totprot = totprot + Convert.ToDecimal(dr["proteine"].ToString());
                        totgluc = totgluc + Convert.ToDecimal(dr["glucide"].ToString());
                        totlipi = totlipi + Convert.ToDecimal(dr["lipide"].ToString());
                    }
                    else
                    {
                        totcalo = totcalo - Convert.ToDecimal(dr["calorie"].ToString());
                    }

                }


                // Rounded to 2 decimals for display; Math.Round on decimal rounds halves to even.
                totcalo = Math.Round(totcalo, 2);
                totprot = Math.Round(totprot, 2);
                totgluc = Math.Round(totgluc, 2);
                totlipi = Math.Round(totlipi, 2);


                // Each bar starts with pictureBox15's image and switches to pictureBox14's once
                // its percentage passes 100.
                pictureBox6.BackgroundImage = pictureBox15.BackgroundImage;
                label18.Text = totcalo + "/" + totcalo_profil;
                label18.Refresh();


                // The percentage is rounded to a whole number and the bar width is that percentage
                // times 2.5, so 100% fills 250 pixels. Example: 1500 of 2000 gives 75% and 187.5,
                // rounded to 188 pixels. A zero target throws, and the catch closes the form.
                prcalo = Math.Round(totcalo * 100 / totcalo_profil, 0);
                taillecalo = (int)Math.Round(prcalo * 250 / 100, 0);

                // Between 100% and 200% only the excess is drawn: 130% gives 30 × 2.5 = 75 pixels
                // in the other image, and prcalo is restored so the label still reads 130%. At
                // 200% or more the width computes to at least 500 and is clamped to 250.
                if (prcalo > 100)
                {
                    pictureBox6.BackgroundImage = pictureBox14.BackgroundImage;
                    if (prcalo >= 200)
                    {
                        taillecalo = (int)Math.Round(prcalo * 250 / 100, 0);
                    }
                    else
                    {
                        prcalo = prcalo - 100;
                        taillecalo = (int)Math.Round(prcalo * 250 / 100, 0);
                        prcalo = prcalo + 100;
                    }
                }

                if (taillecalo > 250)
                {
                    taillecalo = 250;
                }
                label22.Text = prcalo + "%";
                label22.Refresh();
                pictureBox6.Width = taillecalo;



                // Same percentage, image and width rules as the calorie bar, applied to totprot
                // against totprot_profil.
                pictureBox8.BackgroundImage =pictureBox15.BackgroundImage;
                label19.Text = totprot + "/" + totprot_profil;
                label19.Refresh();
                prprot = Math.Round(totprot * 100 / totprot_profil, 0);
                tailleprot = (int)Math.Round(prprot * 250 / 100, 0);

                if (prprot > 100)
                {
                    pictureBox8.BackgroundImage = pictureBox14.BackgroundImage;
                    if (prprot >= 200)
                    {
                        tailleprot = (int)Math.Round(prprot * 250 / 100, 0);
                    }
                    else
                    {
                        prprot = prprot - 100;
                        tailleprot = (int)Math.Round(prprot * 250 / 100, 0);
                        prprot = prprot + 100;
                    }
                }

                if (tailleprot > 250)
                {
                    tailleprot = 250;
                }
                label23.Text = prprot + "%";
                label23.Refresh();
                pictureBox8.Width = tailleprot;


                // Same rules again for totgluc against totgluc_profil.
                pictureBox11.BackgroundImage = pictureBox15.BackgroundImage;
                label20.Text = totgluc + "/" + totgluc_profil;
                label20.Refresh();
                prgluc = Math.Round(totgluc * 100 / totgluc_profil, 0);
                taillegluc = (int)Math.Round(prgluc * 250 / 100, 0);

                if (prgluc > 100)
                {
                    pictureBox11.BackgroundImage = pictureBox14.BackgroundImage;
                    if (prgluc >= 200)
                    {
                        taillegluc = (int)Math.Round(prgluc * 250 / 100, 0);
                    }
                    else
                    {
                        prgluc = prgluc - 100;
                        taillegluc = (int)Math.Round(prgluc * 250 / 100, 0);
                        prgluc = prgluc + 100;
                    }
                }

                if (taillegluc > 250)
                {
                    taillegluc = 250;
                }
                label24.Text = prgluc + "%";
                label24.Refresh();
                pictureBox11.Width = taillegluc;


                // Same rules again for totlipi against totlipi_profil.
                pictureBox9.BackgroundImage = pictureBox15.BackgroundImage;
                label21.Text = totlipi + "/" + totlipi_profil;
                label21.Refresh();
                prlipi = Math.Round(totlipi * 100 / totlipi_profil, 0);
                taillelipi = (int)Math.Round(prlipi * 250 / 100, 0);

                if (prlipi > 100)
                {
                    pictureBox9.BackgroundImage = pictureBox14.BackgroundImage;
                    if (prlipi >= 200)
                    {
                        taillelipi = (int)Math.Round(prlipi * 250 / 100, 0);
                    }
                    else
                    {
                        prlipi = prlipi - 100;
                        taillelipi = (int)Math.Round(prlipi * 250 / 100, 0);
                        prlipi = prlipi + 100;
                    }
                }

                if (taillelipi > 250)
                {
                    taillelipi = 250;
                }
                label25.Text = prlipi + "%";
                label25.Refresh();
                pictureBox9.Width = taillelipi;


            }
            catch (Exception e)
            {
                // Any failure, including a parse error or a zero target, shows only the exception
                // text and closes the form.
                MessageBox.Show(e.Message);
                Close();
            }
        }
        /// <summary>
        /// Only empties listBox4.
        /// </summary>
        public void init_prog()
        {
            listBox4.Items.Clear();
        }

        /// <summary>
        /// Appends one planning row to the profile's planning.xml and rewrites the whole file. The
        /// isrecette prefix is stored in front of aliment, so supprimer_planning_profil must be
        /// given the same prefix to find the row again.
        /// </summary>
        public void ecrire_planning_profil(string isrecette, string profil, string madate, string periode, string aliment, string qte, string unite, string proteine, string glucide, string lipide, string calorie)
        {
            
            try
            {

                init_listbox();

                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\" + profil + "\\planning.xml");
                ds.Dispose();
                DataTable dtable = ds.Tables[0];

                DataRow myrow = dtable.NewRow();

                myrow["date"] = madate;
                myrow["periodeday"] = periode;
                myrow["aliment"] = isrecette + aliment;
                myrow["qte"] = qte;
                myrow["unite"] = unite;
                myrow["proteine"] = proteine;
                myrow["glucide"] = glucide;
                myrow["lipide"] = lipide;
                myrow["calorie"] = calorie;
                // datetri turns a dd/MM/yyyy date into yyyyMMdd so it sorts chronologically as
                // text; madate must have that layout and at least 10 characters or Substring
                // throws.
                myrow["datetri"] = (madate.Substring(6, 4) + madate.Substring(3, 2) + madate.Substring(0, 2));
                dtable.Rows.Add(myrow);
                // Written without the schema, keeping every column as read.
                dtable.WriteXml(CHEMIN + "\\" + profil + "\\planning.xml");
            }
            catch (Exception ex)
            {
                if (LANGUE == "FR")
                    MessageBox.Show("Impossible de lire/écrire le fichier \\" + profil + "\\planning.xml Veuillez réinstaller le fichier", "Erreur Lorvinia");
                else
                    MessageBox.Show("Failed to read/Write the file \\" + profil + "\\planning.xml Do Reinstall the file", "Error Lorvinia");
                MessageBox.Show(ex.Message);
                Close();
            }
        }

        /// <summary>
        /// Removes the first planning row whose aliment with prefix, period, date and calorie
        /// strings all equal the arguments; with duplicates only one is removed per call. If
        /// nothing matches, the file is still rewritten, now in date-descending order.
        /// </summary>
        public void supprimer_planning_profil(string isrecette, string profil, string madate, string periode, string aliment, string calorie)
        {
            
            try
            {
                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\" + profil + "\\planning.xml");
                ds.Dispose();
                DataTable dtable = ds.Tables[0];
                sort = "date DESC, periodeday ASC";
                DataRow[] rows = ds.Tables[0].Select("",sort);
                DataTable dt = ds.Tables[0].Clone();
                foreach (DataRow row in rows)
                    dt.ImportRow(row);


                // i follows each row's position in dt so the matching row can be deleted through
                // dt.Rows[i].
                i = -1;
                foreach (DataRow dr in dt.Rows)
                {
                    i++;
                    if (dr["aliment"].ToString() == isrecette + aliment && dr["periodeday"].ToString() == periode && dr["date"].ToString() == madate &&   dr["calorie"].ToString() == calorie)
                    {
                        // Delete followed by AcceptChanges drops the row from the collection; the
                        // break is needed because continuing a foreach over a changed collection
                        // throws.
                        dt.Rows[i].Delete();
                        dt.Rows[i].AcceptChanges();

                        break;
                    }
                }


                // Rows are written in the date DESC, periodeday ASC order produced by Select, not
                // in the file's earlier order.
                dt.WriteXml(CHEMIN + "\\" + profil + "\\planning.xml");

            }
            catch (Exception ex)
            {
                if (LANGUE == "FR")
                    MessageBox.Show("Impossible de lire/écrire le fichier \\" + profil + "\\planning.xml Veuillez réinstaller le fichier", "Erreur Lorvinia");
                else
                    MessageBox.Show("Failed to read/write the file \\" + profil + "\\planning.xml Do Reinstall the file", "Error Lorvinia");
                MessageBox.Show(ex.Message);
                Close();
            }
        }

        /// <summary>
        /// Drops every row whose date string equals madate exactly and rewrites the rest; madate is
        /// not truncated here, so it must already be in the stored form. Unlike the other planning
        /// methods, an error here shows its message but leaves the form open.
        /// </summary>
        public void supprimer_planning_profil_date(string profil, string madate)
        {
            
            try
            {
                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\" + profil + "\\planning.xml");
                ds.Dispose();
                DataTable dtable = ds.Tables[0];
                search = "date <> '"+madate+"'";
                sort = "date DESC, periodeday ASC";
                DataRow[] rows = ds.Tables[0].Select(search, sort);
                DataTable dt = ds.Tables[0].Clone();
                foreach (DataRow row in rows)
                    dt.ImportRow(row);

                dt.WriteXml(CHEMIN + "\\" + profil + "\\planning.xml");

            }
            catch (Exception ex)
            {
               if (LANGUE == "FR")
                    MessageBox.Show("Impossible de lire/écrire le fichier \\" + profil + "\\planning.xml Veuillez réinstaller le fichier", "Erreur Lorvinia");
                else
                    MessageBox.Show("Failed to read/write the file \\" + profil + "\\planning.xml Do Reinstall the file", "Error Lorvinia");
                MessageBox.Show(ex.Message);
            }
        }


    }


}
