/*
 * Loads four catalogues (exercises, foods, personal foods and recipes), each from its own XML file
 * in the CHEMIN folder, into parallel 1-based arrays, a list box and a two-level tree view. Each
 * init method resets its counters and filters rows with a DataTable Like expression built from the
 * search term. It then sorts the rows by name, groups them by the categorie column in order of
 * first appearance, and stores each row as one semicolon-joined string. Category names go into a
 * list box whose item order fixes the order of the tree's root nodes, and each stored row's name
 * becomes a child node. The methods share the form fields i, j, trouve, search and sort as scratch
 * variables, so their values do not survive from one call to the next.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using Talralin.Utility.syskshellsystem;

namespace TELNOVIA
{
	public partial class Form1 : System.Windows.Forms.Form
	{
        /// <summary>
        /// Rebuilds the exercise catalogue from exercices.xml, keeping only rows whose exercice
        /// column contains searchst; an empty string keeps all rows. Results go to categorieex,
        /// nbalimentcatex, alimentex, poscategorieex, listexercices and treeView6, with the count
        /// in label73 and the version text in label71.
        /// </summary>
        public void init_exercices(string searchst)
        {
            // Only FR and US set the status text here. Any other LANGUE value leaves the earlier
            // text in place.
            if (LANGUE == "FR") { toolStripStatusLabel1.Text = "Chargement des données..."; }
            if (LANGUE == "US") { toolStripStatusLabel1.Text = "Loading Data..."; }
            toolStripStatusLabel1.Invalidate();
            // Clears the per-category counts at indices 1 to 500. Because i is raised before it is
            // used, index 0 is never touched; the category arrays are 1-based and do not use it.
            i = 0;
            while (i < 500)
            {
                i++;
                nbalimentcatex[i] = 0;
            }
            // Both totals restart at zero because each new category and entry is appended right
            // after the last one stored.
            nbcategorieex = 0;
            nbalimentex = 0;
            try
            {
                // From here on, any exception goes to the catch block. This covers a missing or
                // unreadable file, XML with no table, and a table that lacks one of the columns
                // read below.
                DataSet drs = new DataSet("RECORD");
                drs.ReadXml(CHEMIN + "\\exercices.xml");
                drs.Dispose();
                search = "";
                if (searchst != "")
                {
                    // Doubling single quotes keeps the term inside the quoted Like literal of the
                    // DataTable.Select expression, and brackets make *, %, [ and ] plain
                    // characters of the pattern. The % on both sides makes it a "contains"
                    // match. An empty term leaves search empty, which selects every row.
                    search = "exercice Like '%" + System.Text.RegularExpressions.Regex.Replace(searchst, @"[\[\]*%]", "[$0]").Replace("'", "''") + "%'";
                }
                // Sorting by name in ascending order decides both which rows survive the cap and
                // the order of entries within each category.
                sort = "exercice ASC";
                DataRow[] cn = drs.Tables[0].Select(search, sort);
                // Clone copies only the columns. Importing the selected rows one by one gives a
                // table whose Rows follow the sorted order, which the grouping loop relies on.
                DataTable dtT = drs.Tables[0].Clone();
                foreach (DataRow dr1 in cn)
                {
                    dtT.ImportRow(dr1);
                }
                listexercices.Items.Clear();
                foreach (DataRow dr in dtT.Rows)
                {
                    // A row named version_fichier_lorvinia, in any letter case, is not an
                    // exercise. Its unite column holds the data version, and it is neither counted
                    // nor shown. The row also goes through the search filter, so a search that
                    // does not match it leaves version_xml_exercice at its earlier value.
                    if (dr["exercice"].ToString().ToLower() == "version_fichier_lorvinia")
                    {
                        version_xml_exercice = dr["unite"].ToString();
                    }
                    else
                    {
                        // The total counts every matching exercise, including those past the cap
                        // that are not stored.
                        nbalimentex++;
                        // A Z_EXERC of 9 lifts the cap. Any other value stores only the first
                        // Z_EXERC exercises in name order. Example: with Z_EXERC at 50 and 80
                        // matches, rows 51 to 80 are counted but not stored.
                        if (Z_EXERC != 9)
                        {
                            if (nbalimentex <= Z_EXERC)
                            {
                                trouve = 0;
                                i = 0;
                                // Linear scan of the categories found so far. On a match, the loop
                                // stops with i at that category's 1-based index.
                                while (i < nbcategorieex && trouve == 0)
                                {
                                    i++;
                                    if (dr["categorie"].ToString() == categorieex[i])
                                    {
                                        trouve = 1;
                                    }
                                }
                                // A category not seen before is appended, and i points to its new
                                // slot. Categories are therefore numbered in the order their first
                                // exercise appears in the sorted rows.
                                if (trouve == 0)
                                {
                                    nbcategorieex++;
                                    categorieex[nbcategorieex] = dr["categorie"].ToString();
                                    listexercices.Items.Add(categorieex[nbcategorieex]);
                                    i = nbcategorieex;
                                }
                                // Entries are numbered from 1 within their category. Example: the
                                // sorted rows Aerobic in Cardio, Boxe in Combat and Course in
                                // Cardio give Cardio as category 1 with two entries and Combat as
                                // category 2 with one. alimentex[1,2] then holds the Course row.
                                nbalimentcatex[i]++;
                                // Four fields in fixed order (exercice, unite, pour, calorie)
                                // joined by semicolons. The name is field 0, the position the tree
                                // build below asks for.
                                alimentex[i, nbalimentcatex[i]] = dr["exercice"].ToString() + ";" + dr["unite"].ToString() + ";" + dr["pour"].ToString() + ";" + dr["calorie"].ToString();
                            }
                        }
                        else
                        {
                            // Uncapped branch: the same category lookup and append as above,
                            // applied to every matching row.
                            trouve = 0;
                            i = 0;
                            while (i < nbcategorieex && trouve == 0)
                            {
                                i++;
                                if (dr["categorie"].ToString() == categorieex[i])
                                {
                                    trouve = 1;
                                }
                            }
                            if (trouve == 0)
                            {
                                nbcategorieex++;
                                categorieex[nbcategorieex] = dr["categorie"].ToString();
                                listexercices.Items.Add(categorieex[nbcategorieex]);
                                i = nbcategorieex;
                            }
                            nbalimentcatex[i]++;
                            alimentex[i, nbalimentcatex[i]] = dr["exercice"].ToString() + ";" + dr["unite"].ToString() + ";" + dr["pour"].ToString() + ";" + dr["calorie"].ToString();
                        }
                    }
                }
                // For each list position i, finds the category index j whose name is at that
                // position and stores i in poscategorieex[j]. Because categories enter the list in
                // creation order, category j normally lands at position j - 1.
                i = -1;
                while (i < listexercices.Items.Count - 1)
                {
                    i++;
                    j = 0;
                    trouve = 0;
                    while (j < nbcategorieex && trouve == 0)
                    {
                        j = j + 1;
                        if (categorieex[j] == listexercices.Items[i].ToString()) { trouve = 1; }
                    }
                    poscategorieex[j] = i;
                }
                // Root nodes are added in list order, so a list position is also the index of the
                // matching root node.
                treeView6.Nodes.Clear();
                i = -1;
                while (i < listexercices.Items.Count - 1)
                {
                    i++;
                    treeView6.Nodes.Add(listexercices.Items[i].ToString());
                }
                // Colours every category root node navy.
                i = -1;
                while (i < treeView6.Nodes.Count - 1)
                {
                    i++;
                    treeView6.Nodes[i].ForeColor = Color.Navy;
                }

                // Adds each stored entry under its category's root node. The node text is what
                // Get_chaineseparateur returns for the entry with the separator ";" and position
                // 0, where the name was stored.
                i = 0;
                while (i < nbcategorieex)
                {
                    i++;
                    j = 0;
                    while (j < nbalimentcatex[i])
                    {
                        j++;
                        treeView6.Nodes[poscategorieex[i]].Nodes.Add(mylib.Get_chaineseparateur(alimentex[i, j], ";", 0));
                    }
                }
            }
            catch (Exception ex_alm)
            {
                // A failed read shows a localized message, then the exception text, then closes
                // the form. Close does not end this method, so the label updates below still run
                // with whatever counts were reached.
                if (LANGUE == "FR")
                {
                    MessageBox.Show("Impossible de lire le fichier exercices.xml. Veuillez réinstaller le fichier", "Erreur Lorvinia");
                }
                if (LANGUE == "US")
                {
                    MessageBox.Show("Failed to read file exercices.xml. Reinstall this file", "Error Lorvinia");
                }
                MessageBox.Show(ex_alm.Message);
                this.Close();
            }
            // The count label shows the smaller of the match total and the cap. Example: with a
            // cap of 50, 80 matches show 50 and 30 matches show 30. Any LANGUE other than FR gets
            // the English text.
            if (Z_EXERC != 9)
            {
                if (nbalimentex <= Z_EXERC)
                {
                    if (LANGUE == "FR") { label73.Text = nbalimentex.ToString() + " exercices trouvés"; }
                    else { label73.Text = nbalimentex.ToString() + " exercices found"; }
                }
                else
                {
                    if (LANGUE == "FR") { label73.Text = Z_EXERC.ToString() + " exercices trouvés"; }
                    else { label73.Text = Z_EXERC.ToString() + " exercices found"; }
                }
            }
            else
            {
                if (LANGUE == "FR") { label73.Text = nbalimentex.ToString() + " exercices trouvés"; }
                else { label73.Text = nbalimentex.ToString() + " exercices found"; }
            }
            // Shows the version read from the version row. If this search skipped that row, it
            // shows the earlier value. The status text is then reset to the welcome message.
            if (LANGUE == "FR") { label71.Text = "Mise à jour du " + version_xml_exercice; toolStripStatusLabel1.Text = " Bienvenue dans l'environnement LORVINIA 2007"; }
            else { label71.Text = "Update from " + version_xml_exercice; toolStripStatusLabel1.Text = " Welcome to LORVINIA 2007 Environment"; }
        }     

        /// <summary>
        /// Builds the food catalogue from aliments.xml the same way as the exercises. The results
        /// go to categorie, nbalimentcat, aliment, poscategorie, listAliments and treeView1, with
        /// Z_MAXALIM as the cap and label2 and label6 for count and version.
        /// </summary>
        public void init_aliments(string searchst)
        {
            // Unlike init_exercices, any LANGUE other than FR gets the English text.
            if (LANGUE == "FR") { toolStripStatusLabel1.Text = "Chargement des données..."; }
            else { toolStripStatusLabel1.Text = "Loading Data..."; }
            toolStripStatusLabel1.Invalidate();   
            // Clears the per-food-category counts at indices 1 to 500; index 0 is not used.
            i = 0;
            while (i < 500)
            {
                i++;
                nbalimentcat[i] = 0;
            }
            nbcategorie = 0;
            nbaliment = 0;
            try
            {
                DataSet drs = new DataSet("RECORD");
                drs.ReadXml(CHEMIN + "\\aliments.xml");
                drs.Dispose();
                DataTable profondeur = drs.Tables[0];
                search = "";
                // Same bracket and quote escaping and the same contains match as the exercise
                // search, applied to the aliment column.
                if (searchst != "")
                {
                    search = "aliment Like '%" + System.Text.RegularExpressions.Regex.Replace(searchst, @"[\[\]*%]", "[$0]").Replace("'", "''") + "%'";
                }
                // Ascending name order decides which foods fall within the cap and their order
                // inside each category.
                sort = "aliment ASC";
                DataRow[] ca = drs.Tables[0].Select(search, sort);
                // Copies the selected rows into an empty table with the same columns, keeping the
                // sorted order.
                DataTable dt = drs.Tables[0].Clone();
                foreach (DataRow dr1 in ca)
                {
                    dt.ImportRow(dr1);
                }
                listAliments.Items.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    // In this file the version row carries the version in its proteine column, not
                    // in unite.
                    if (dr["aliment"].ToString().ToLower() == "version_fichier_lorvinia")
                    {
                        version_xml_aliment = dr["proteine"].ToString();
                    }
                    else
                    {
                        // Counts every matching food, even beyond the cap.
                        nbaliment++;
                        // A Z_MAXALIM of 9 lifts the cap. Otherwise only the first Z_MAXALIM foods
                        // in name order are stored, while nbaliment still counts them all.
                        if (Z_MAXALIM != 9)
                        {
                            if (nbaliment <= Z_MAXALIM)
                            {
                                trouve = 0;
                                i = 0;
                                // Looks for the row's category among those found so far, stopping
                                // with i at its index on a match.
                                while (i < nbcategorie && trouve == 0)
                                {
                                    i++;
                                    if (dr["categorie"].ToString() == categorie[i])
                                    {
                                        trouve = 1;
                                    }
                                }
                                // A new category is appended to categorie and to listAliments, and
                                // i points to it.
                                if (trouve == 0)
                                {
                                    nbcategorie++;
                                    categorie[nbcategorie] = dr["categorie"].ToString();
                                    listAliments.Items.Add(categorie[nbcategorie]);
                                    i = nbcategorie;
                                }
                                nbalimentcat[i]++;
                                // Seven fields in fixed order: aliment, proteine, glucide, lipide,
                                // unite, pour, calorie. Code that reads these entries by position
                                // depends on that order.
                                aliment[i, nbalimentcat[i]] = dr["aliment"].ToString() + ";" + dr["proteine"].ToString() + ";" + dr["glucide"].ToString() + ";" + dr["lipide"].ToString() + ";" + dr["unite"].ToString() + ";" + dr["pour"].ToString() + ";" + dr["calorie"].ToString();
                            }
                        }
                        else
                        {
                            // Uncapped branch with the same lookup, append and entry layout.
                            trouve = 0;
                            i = 0;
                            while (i < nbcategorie && trouve == 0)
                            {
                                i++;
                                if (dr["categorie"].ToString() == categorie[i])
                                {
                                    trouve = 1;
                                }
                            }
                            if (trouve == 0)
                            {
                                nbcategorie++;
                                categorie[nbcategorie] = dr["categorie"].ToString();
                                listAliments.Items.Add(categorie[nbcategorie]);
                                i = nbcategorie;
                            }
                            nbalimentcat[i]++;
                            aliment[i, nbalimentcat[i]] = dr["aliment"].ToString() + ";" + dr["proteine"].ToString() + ";" + dr["glucide"].ToString() + ";" + dr["lipide"].ToString() + ";" + dr["unite"].ToString() + ";" + dr["pour"].ToString() + ";" + dr["calorie"].ToString();
                        }
                    }
                }
                // Maps each category index to its 0-based position in listAliments, which is also
                // its root node index in treeView1.
                i = -1;
                while (i < listAliments.Items.Count - 1)
                {
                    i++;
                    j = 0;
                    trouve = 0;
                    while (j < nbcategorie && trouve == 0)
                    {
                        j = j + 1;
                        if (categorie[j] == listAliments.Items[i].ToString()) { trouve = 1; }
                    }
                    poscategorie[j] = i;
                }
                // One root node per list item, in list order, so poscategorie can index the roots
                // directly.
                treeView1.Nodes.Clear();
                i = -1;
                while (i < listAliments.Items.Count - 1)
                {
                    i++;
                    treeView1.Nodes.Add(listAliments.Items[i].ToString());
                }
                i = -1;
                while (i < treeView1.Nodes.Count - 1)
                {
                    i++;
                    treeView1.Nodes[i].ForeColor = Color.Navy;
                }

                // Adds every stored food as a child of its category root, named from field 0 of
                // its entry.
                i = 0;
                while (i < nbcategorie)
                {
                    i++;
                    j = 0;
                    while (j < nbalimentcat[i])
                    {
                        j++;
                        treeView1.Nodes[poscategorie[i]].Nodes.Add(mylib.Get_chaineseparateur(aliment[i, j],";", 0));
                    }
                }
            }
            catch (Exception ex_alm)
            {
                // Any LANGUE other than FR gets the English error text; the form then closes.
                if (LANGUE == "FR")
                {
                    MessageBox.Show("Impossible de lire le fichier aliments.xml. Veuillez réinstaller le fichier", "Erreur Lorvinia");
                }
                else
                {
                    MessageBox.Show("Failed to read File aliments.xml. Do Reinstall the file", "Error Lorvinia");
                }
                MessageBox.Show(ex_alm.Message);
                this.Close();
            }
            // Shows the smaller of nbaliment and Z_MAXALIM, or nbaliment alone when the cap is
            // lifted.
            if (Z_MAXALIM != 9)
            {
                if (nbaliment <= Z_MAXALIM)
                {
                    if (LANGUE == "FR") { label2.Text = nbaliment.ToString() + " aliments trouvés"; }
                    else { label2.Text = nbaliment.ToString() + " Foods found"; }
                }
                else
                {
                    if (LANGUE == "FR") { label2.Text = Z_MAXALIM.ToString() + " aliments trouvés"; }
                    else { label2.Text = Z_MAXALIM.ToString() + " Foods found"; }
                }
            }
            else
            {
                if (LANGUE == "FR") { label2.Text = nbaliment.ToString() + " aliments trouvés"; }
                else { label2.Text = nbaliment.ToString() + " Foods found"; }
            }
            // Shows the food data version, or the earlier value if the search skipped the version
            // row, and resets the status text.
            if (LANGUE == "FR") { label6.Text = "Mise à jour du " + version_xml_aliment; toolStripStatusLabel1.Text = " Bienvenue dans l'environnement LORVINIA 2007"; }
            else { label6.Text = "Update from " + version_xml_aliment; toolStripStatusLabel1.Text = " Welcome to the LORVINIA 2007 Environment"; }
        }

        /// <summary>
        /// Builds the personal food catalogue from mesaliments.xml into mycategorie,
        /// mynbalimentcat, myaliment, myposcategorie, listmyAliments and treeView3, capped by
        /// Z_MAXALIMPERSO. It neither touches the status bar nor records a version.
        /// </summary>
        public void init_myaliments(string searchst)
        {
            // Clears the per-category counts at indices 1 to 500.
            i = 0;
            while (i < 500)
            {
                i++;
                mynbalimentcat[i] = 0;
            }
            nbmycategorie = 0;
            nbmyaliment = 0;
            try
            {
                DataSet drs = new DataSet("RECORD");
                drs.ReadXml(CHEMIN + "\\mesaliments.xml");
                drs.Dispose();
                DataTable profondeur = drs.Tables[0];
                search = "";
                // Same escaped contains match on the aliment column as the other food searches.
                if (searchst != "")
                {
                    search = "aliment Like '%" + System.Text.RegularExpressions.Regex.Replace(searchst, @"[\[\]*%]", "[$0]").Replace("'", "''") + "%'";
                }
                sort = "aliment ASC";
                DataRow[] ca = drs.Tables[0].Select(search, sort);
                DataTable dt = drs.Tables[0].Clone();
                foreach (DataRow dr1 in ca)
                {
                    dt.ImportRow(dr1);
                }
                listmyAliments.Items.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    // A version row is skipped without being counted or stored. No version value
                    // is kept for this file.
                    if (dr["aliment"].ToString().ToLower() == "version_fichier_lorvinia")
                    {
                    }
                    else
                    {
                        nbmyaliment++;
                        // A Z_MAXALIMPERSO of 9 lifts the cap. Otherwise only the first
                        // Z_MAXALIMPERSO personal foods in name order are stored, while all of
                        // them are counted.
                        if (Z_MAXALIMPERSO != 9)
                        {
                            if (nbmyaliment <= Z_MAXALIMPERSO)
                            {
                                trouve = 0;
                                i = 0;
                                // Linear search of the personal categories found so far; i ends at
                                // the match.
                                while (i < nbmycategorie && trouve == 0)
                                {
                                    i++;
                                    if (dr["categorie"].ToString() == mycategorie[i])
                                    {
                                        trouve = 1;
                                    }
                                }
                                // Appends an unseen category to mycategorie and listmyAliments.
                                if (trouve == 0)
                                {
                                    nbmycategorie++;
                                    mycategorie[nbmycategorie] = dr["categorie"].ToString();
                                    listmyAliments.Items.Add(mycategorie[nbmycategorie]);
                                    i = nbmycategorie;
                                }
                                mynbalimentcat[i]++;
                                // Same seven-field layout as the main food entries, so both kinds
                                // of entry can be read with the same field positions.
                                myaliment[i, mynbalimentcat[i]] = dr["aliment"].ToString() + ";" + dr["proteine"].ToString() + ";" + dr["glucide"].ToString() + ";" + dr["lipide"].ToString() + ";" + dr["unite"].ToString() + ";" + dr["pour"].ToString() + ";" + dr["calorie"].ToString();
                            }
                        }
                        else
                        {
                            // Uncapped branch with the same grouping as above.
                            trouve = 0;
                            i = 0;
                            while (i < nbmycategorie && trouve == 0)
                            {
                                i++;
                                if (dr["categorie"].ToString() == mycategorie[i])
                                {
                                    trouve = 1;
                                }
                            }
                            if (trouve == 0)
                            {
                                nbmycategorie++;
                                mycategorie[nbmycategorie] = dr["categorie"].ToString();
                                listmyAliments.Items.Add(mycategorie[nbmycategorie]);
                                i = nbmycategorie;
                            }
                            mynbalimentcat[i]++;
                            myaliment[i, mynbalimentcat[i]] = dr["aliment"].ToString() + ";" + dr["proteine"].ToString() + ";" + dr["glucide"].ToString() + ";" + dr["lipide"].ToString() + ";" + dr["unite"].ToString() + ";" + dr["pour"].ToString() + ";" + dr["calorie"].ToString();
                        }
                    }
                }
                // Maps each personal category index to its list position, which is also its root
                // node index in treeView3.
                i = -1;
                while (i < listmyAliments.Items.Count - 1)
                {
                    i++;
                    j = 0;
                    trouve = 0;
                    while (j < nbmycategorie && trouve == 0)
                    {
                        j = j + 1;
                        if (mycategorie[j] == listmyAliments.Items[i].ToString()) { trouve = 1; }
                    }
                    myposcategorie[j] = i;
                }
                treeView3.Nodes.Clear();
                i = -1;
                while (i < listmyAliments.Items.Count - 1)
                {
                    i++;
                    treeView3.Nodes.Add(listmyAliments.Items[i].ToString());
                }
                i = -1;
                while (i < treeView3.Nodes.Count - 1)
                {
                    i++;
                    treeView3.Nodes[i].ForeColor = Color.Navy;
                }

                // Adds each stored personal food as a child node under its category root.
                i = 0;
                while (i < nbmycategorie)
                {
                    i++;
                    j = 0;
                    while (j < mynbalimentcat[i])
                    {
                        j++;
                        treeView3.Nodes[myposcategorie[i]].Nodes.Add(mylib.Get_chaineseparateur(myaliment[i, j], ";", 0));
                    }
                }
            }
            catch (Exception ex_alm)
            {
                // A failed read shows the localized message and the exception text, then closes
                // the form.
                if (LANGUE == "FR")
                {
                    MessageBox.Show("Impossible de lire le fichier mesaliments.xml. Veuillez réinstaller le fichier", "Erreur Lorvinia");
                }
                else
                {
                    MessageBox.Show("Failed to read File mesaliments.xml. Do Reinstall the file", "Error Lorvinia");
                }
                MessageBox.Show(ex_alm.Message);
                this.Close();
            }
            // Label49 shows the smaller of the match total and the cap, or the total when the cap
            // is lifted.
            if (Z_MAXALIMPERSO != 9)
            {
                if (nbmyaliment <= Z_MAXALIMPERSO)
                {
                    if (LANGUE == "FR") { label49.Text = nbmyaliment.ToString() + " aliments trouvés"; }
                    else { label49.Text = nbmyaliment.ToString() + " Foods found"; }
                }
                else
                {
                    if (LANGUE == "FR") { label49.Text = Z_MAXALIMPERSO.ToString() + " aliments trouvés"; }
                    else { label49.Text = Z_MAXALIMPERSO.ToString() + " Foods found"; }
                }
            }
            else
            {
                if (LANGUE == "FR") { label49.Text = nbmyaliment.ToString() + " aliments trouvés"; }
                else { label49.Text = nbmyaliment.ToString() + " Foods found"; }
            }
        }

        /// <summary>
        /// Builds the recipe catalogue from recettes.xml into reccategorie, recnbalimentcat,
        /// recette, recposcategorie, listrecette and treeView4, capped by Z_REC. Recipes use the
        /// same columns as foods, including aliment for the name, and both the search and the sort
        /// work on that column.
        /// </summary>
        public void init_recettes(string searchst)
        {
            // Clears the per-category recipe counts at indices 1 to 500.
            i = 0;
            while (i < 500)
            {
                i++;
                recnbalimentcat[i] = 0;
            }
            nbreccategorie = 0;
            nbrecette = 0;
            try
            {
                DataSet drs = new DataSet("RECORD");
                drs.ReadXml(CHEMIN + "\\recettes.xml");
                drs.Dispose();
                DataTable profondeur = drs.Tables[0];
                search = "";
                // Same escaping and contains match as the food searches, applied to the recipe
                // name held in the aliment column.
                if (searchst != "")
                {
                    search = "aliment Like '%" + System.Text.RegularExpressions.Regex.Replace(searchst, @"[\[\]*%]", "[$0]").Replace("'", "''") + "%'";
                }
                sort = "aliment ASC";
                DataRow[] ca = drs.Tables[0].Select(search, sort);
                DataTable dt = drs.Tables[0].Clone();
                foreach (DataRow dr1 in ca)
                {
                    dt.ImportRow(dr1);
                }
                listrecette.Items.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    // As for foods, the version row keeps its version in the proteine column and
                    // is neither counted nor shown.
                    if (dr["aliment"].ToString().ToLower() == "version_fichier_lorvinia")
                    {
                        version_xml_recette = dr["proteine"].ToString();
                    }
                    else
                    {
                        nbrecette++;
                        // A Z_REC of 9 lifts the cap. Otherwise only the first Z_REC recipes in
                        // name order are stored, while nbrecette counts every match.
                        if (Z_REC != 9)
                        {
                            if (nbrecette <= Z_REC)
                            {
                                trouve = 0;
                                i = 0;
                                // Finds the recipe's category among those seen so far, leaving i
                                // at its index.
                                while (i < nbreccategorie && trouve == 0)
                                {
                                    i++;
                                    if (dr["categorie"].ToString() == reccategorie[i])
                                    {
                                        trouve = 1;
                                    }
                                }
                                // Appends an unseen category to reccategorie and listrecette, in
                                // order of first appearance.
                                if (trouve == 0)
                                {
                                    nbreccategorie++;
                                    reccategorie[nbreccategorie] = dr["categorie"].ToString();
                                    listrecette.Items.Add(reccategorie[nbreccategorie]);
                                    i = nbreccategorie;
                                }
                                recnbalimentcat[i]++;
                                // Same seven semicolon-joined fields as a food entry, with the
                                // recipe name at position 0.
                                recette[i, recnbalimentcat[i]] = dr["aliment"].ToString() + ";" + dr["proteine"].ToString() + ";" + dr["glucide"].ToString() + ";" + dr["lipide"].ToString() + ";" + dr["unite"].ToString() + ";" + dr["pour"].ToString() + ";" + dr["calorie"].ToString();
                            }
                        }
                        else
                        {
                            // Uncapped branch with the same grouping.
                            trouve = 0;
                            i = 0;
                            while (i < nbreccategorie && trouve == 0)
                            {
                                i++;
                                if (dr["categorie"].ToString() == reccategorie[i])
                                {
                                    trouve = 1;
                                }
                            }
                            if (trouve == 0)
                            {
                                nbreccategorie++;
                                reccategorie[nbreccategorie] = dr["categorie"].ToString();
                                listrecette.Items.Add(reccategorie[nbreccategorie]);
                                i = nbreccategorie;
                            }
                            recnbalimentcat[i]++;
                            recette[i, recnbalimentcat[i]] = dr["aliment"].ToString() + ";" + dr["proteine"].ToString() + ";" + dr["glucide"].ToString() + ";" + dr["lipide"].ToString() + ";" + dr["unite"].ToString() + ";" + dr["pour"].ToString() + ";" + dr["calorie"].ToString();
                        }
                    }
                }
                // Maps each recipe category index to its position in listrecette, which is also
                // its root node index in treeView4.
                i = -1;
                while (i < listrecette.Items.Count - 1)
                {
                    i++;
                    j = 0;
                    trouve = 0;
                    while (j < nbreccategorie && trouve == 0)
                    {
                        j = j + 1;
                        if (reccategorie[j] == listrecette.Items[i].ToString()) { trouve = 1; }
                    }
                    recposcategorie[j] = i;
                }
                treeView4.Nodes.Clear();
                i = -1;
                while (i < listrecette.Items.Count - 1)
                {
                    i++;
                    treeView4.Nodes.Add(listrecette.Items[i].ToString());
                }
                i = -1;
                while (i < treeView4.Nodes.Count - 1)
                {
                    i++;
                    treeView4.Nodes[i].ForeColor = Color.Navy;
                }

                // Adds each stored recipe under its category root, named from field 0.
                i = 0;
                while (i < nbreccategorie)
                {
                    i++;
                    j = 0;
                    while (j < recnbalimentcat[i])
                    {
                        j++;
                        treeView4.Nodes[recposcategorie[i]].Nodes.Add(mylib.Get_chaineseparateur(recette[i, j], ";", 0));
                    }
                }
            }
            catch (Exception ex_alm)
            {
                // A failed read shows the localized message and the exception text, then closes
                // the form.
                if (LANGUE == "FR")
                {
                    MessageBox.Show("Impossible de lire le fichier recettes.xml. Veuillez réinstaller le fichier", "Erreur Lorvinia");
                }
                else
                {
                    MessageBox.Show("Failed to read file recettes.xml. Do Reinstall the file", "Error Lorvinia");
                }
                MessageBox.Show(ex_alm.Message);
                this.Close();
            }
            // Label60 shows the smaller of nbrecette and Z_REC, or nbrecette when the cap is
            // lifted.
            if (Z_REC != 9)
            {
                if (nbrecette <= Z_REC)
                {
                    if (LANGUE == "FR") { label60.Text = nbrecette.ToString() + " recettes trouvées"; }
                    else { label60.Text = nbrecette.ToString() + " Recipes found"; }
                }
                else
                {
                    if (LANGUE == "FR") { label60.Text = Z_REC.ToString() + " recettes trouvées"; }
                    else { label60.Text = Z_REC.ToString() + " recipes found"; }
                }
            }
            else
            {
                if (LANGUE == "FR") { label60.Text = nbrecette.ToString() + " recettes trouvées"; }
                else { label60.Text = nbrecette.ToString() + " recipes found"; }
            }
            // Only the version label changes here; the status bar keeps its current text.
            if (LANGUE == "FR") { label59.Text = "Mise à jour du " + version_xml_recette; }
            else { label59.Text = "Update from " + version_xml_recette; }
        }
		}
}
