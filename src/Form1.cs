/*
 * Sets up the main window's state and shared data, switches its visible text between French and
 * English, and seeds a per-profile measurements file. Updatelanguage rewrites captions, tooltips
 * and meal-period lists for one language code, then calls the list-loading and planning methods so
 * the displayed data is rebuilt after the texts change. The form keeps its data in public fields,
 * large preallocated string tables and running totals, so every method in the class reads and
 * writes the same state. The constructor fixes the thread's culture before anything else formats
 * dates or numbers. create_fileconstante writes a one-record XML file for a profile only when none
 * exists yet.
 */
namespace TELNOVIA
{
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Form1 : Form
    {
        /// <summary>
        /// Takes the language code as an argument and does not read LANGUE. Only the exact,
        /// case-sensitive codes "FR" and "US" change any text. Any other value, including null or
        /// an empty string, leaves every caption as it was, but the reload calls at the end still
        /// run.
        /// </summary>
        public void Updatelanguage(string malangue)
        {
           // The French and English branches are two separate ifs rather than an if/else. Since
           // one string cannot equal both codes, at most one branch runs on any call.
           if (malangue == "FR"){
                   // Assigning Text here sets the form's own title bar, because the call has no
                   // receiver.
                   Text = "LORVINIA 2007 V.07.03.30 DEMO  - Suivi et planification diététique, calorique et d'exercices pour particulier, restauration scolaire, restaurant, diététicien - (C) Talralin";
                   // SetToolTip ties each hint to a control on the shared toolTip1. A later call
                   // for the same control replaces the earlier text, which is how switching
                   // language overwrites the hints.
                   toolTip1.SetToolTip(button1, "Activer un fichier licence reçu par courriel");
                   toolTip1.SetToolTip(button2, "Commander une licence sur notre site web (Nécessite une connexion internet)");
                   toolTip1.SetToolTip(button7, "Demander au support technique, un fichier licence après avoir effectué votre paiement (Nécessite une connexion internet)");
                   button1.Text = "ACTIVER UNE LICENCE";
                   button2.Text = "COMMANDER UNE LICENCE";
                   button3.Text = "Nouveau profil...";
                   button4.Text = "Modifier un profil...";
                   button5.Text = "Supprimer un profil";
                   button6.Text = "Définir profil actuel";
                   button7.Text = "DEMANDER UN FICHIER LICENCE APRES COMMANDE";
                   button8.Text = "Suivi poids, tension, pouls";
                   commanderActiverLeFichierLicenceToolStripMenuItem.Text = "Commander / Activer le fichier licence";
                   documentationFormatPDFToolStripMenuItem.Text = "Documentation format PDF";
                   documentationFormatWordToolStripMenuItem.Text = "Documentation format Word";
                   groupBox1.Text = "Détails de l'aliment";
                   groupBox3.Text = "Détails de l'aliment";
                   groupBox4.Text = "Détails de l'aliment";
                   groupBox5.Text = "Détails de la recette";
                   groupBox6.Text = "Détails de la recette";
                   groupBox7.Text = "Détails de l'exercice";
                   label1.Text = "Date";
                   label11.Text = "Protéines";
                   label12.Text = "Glucides";
                   label13.Text = "Lipides";
                   label14.Text = "Calories";
                   label15.Text = "Protéines";
                   label16.Text = "Glucides";
                   label17.Text = "Lipides";
                   label29.Text = "Lipides";
                   label30.Text = "Glucides";
                   label31.Text = "Protéines";
                   label37.Text = "qté";
                   label39.Text = "Lipides";
                   label40.Text = "Glucides";
                   label41.Text = "Protéines";
                   label47.Text = "qté";
                   label50.Text = "Lipides";
                   label51.Text = "Glucides";
                   label52.Text = "Protéines";
                   label58.Text = "qté";
                   label62.Text = "Lipides";
                   label63.Text = "Glucides";
                   label64.Text = "Protéines";
                   label70.Text = "qté";
                   label83.Text = "qté";
                   label9.Text = "qté";
                   // An OpenFileDialog filter is written as description|pattern, so the dialog
                   // offers only files with the .lic extension.
                   openFileDialog1.Filter = "Fichier licence Lorvinia|*.lic";
                   openFileDialog1.Title = "Activation d'un fichier licence Lorvinia";
                   toolTip1.SetToolTip(this.pictureBox1, "Jour Suivant");
                   toolTip1.SetToolTip(this.pictureBox16, "Supprimer un élement sélectionné du menu");
                   toolTip1.SetToolTip(this.pictureBox17, "Supprimer tous les éléments du menu pour la date courante");
                   toolTip1.SetToolTip(this.pictureBox18, "Afficher tous les aliments");
                   toolTip1.SetToolTip(this.pictureBox19, "Rechercher Aliments par Mot(s) Clé(s)");
                   toolTip1.SetToolTip(this.pictureBox2, "Jour précédent");
                   toolTip1.SetToolTip(this.pictureBox20, "Ajouter l'aliment à la période et date courante sélectionnées");
                   toolTip1.SetToolTip(this.pictureBox21, "Ajouter l'aliment à la période et date courante sélectionnées");
                   toolTip1.SetToolTip(this.pictureBox22, "Afficher tous les aliments");
                   toolTip1.SetToolTip(this.pictureBox23, "Rechercher Aliments par Mot(s) Clé(s)");
                   toolTip1.SetToolTip(this.pictureBox24, "Supprimer un aliment sélectionné");
                   toolTip1.SetToolTip(this.pictureBox25, "Ajouter un aliment personnel");
                   toolTip1.SetToolTip(this.pictureBox26, "Ajouter un aliment à la base LORVINIA");
                   toolTip1.SetToolTip(this.pictureBox27, "Ajouter une recette à la base LORVINIA");
                   toolTip1.SetToolTip(this.pictureBox28, "Visualiser la recette sélectionnée");
                   toolTip1.SetToolTip(this.pictureBox29, "Ajouter la recette à la période et date courante sélectionnées");
                   toolTip1.SetToolTip(this.pictureBox3, "Rechercher Aliments par Mot(s) Clé(s)");
                   toolTip1.SetToolTip(this.pictureBox30, "Afficher toutes les recettes");
                   toolTip1.SetToolTip(this.pictureBox31, "Rechercher Recettes par Mot(s) Clé(s)");
                   toolTip1.SetToolTip(this.pictureBox32, "Ajouter une recette personnelle");
                   toolTip1.SetToolTip(this.pictureBox33, "Ajouter la recette à la période et date courante sélectionnées");
                   toolTip1.SetToolTip(this.pictureBox34, "Modifier la recette sélectionnée");
                   toolTip1.SetToolTip(this.pictureBox35, "Afficher toutes les recettes");
                   toolTip1.SetToolTip(this.pictureBox36, "Rechercher Recettes par Mot(s) Clé(s)");
                   toolTip1.SetToolTip(this.pictureBox37, "Supprimer la recette personnelle sélectionnée");
                   toolTip1.SetToolTip(this.pictureBox38, "Visualiser la recette sélectionnée");
                   toolTip1.SetToolTip(this.pictureBox39, "Modifier la recette sélectionnée");
                   toolTip1.SetToolTip(this.pictureBox4, "Afficher tous les aliments");
                   toolTip1.SetToolTip(this.pictureBox40, "Supprimer la recette personnelle sélectionnée");
                   toolTip1.SetToolTip(this.pictureBox41, "Aller sur le site indiqué");
                   toolTip1.SetToolTip(this.pictureBox42, "Afficher tous les exercices");
                   toolTip1.SetToolTip(this.pictureBox43, "Rechercher Exercices par Mot(s) Clé(s)");
                   toolTip1.SetToolTip(this.pictureBox44, "Ajouter l'exercice à la période et date courante sélectionnées");
                   toolTip1.SetToolTip(this.pictureBox45, "Page d'accueil Lorvinia");
                   toolTip1.SetToolTip(this.pictureBox46, "Page précédente");
                   toolTip1.SetToolTip(this.pictureBox47, "Page suivante");
                   toolTip1.SetToolTip(this.pictureBox48, "Liste des courses pour le calendrier courant");
                   toolTip1.SetToolTip(this.pictureBox49, "Imprimer les menus du profil courant");
                   toolTip1.SetToolTip(this.pictureBox5, "Ajouter l'aliment à la période et date courante sélectionnées");
                   toolTip1.SetToolTip(this.pictureBox50, "Imprimer les activités sportives et exercices effectués ou planifiés");
                   toolTip1.SetToolTip(this.pictureBox51, "Copier tous les éléments d'une date du calendrier vers une autre date pour le profil courant");
                   toolTip1.SetToolTip(this.pictureBox52, "Ajouter cet aliment comme Favoris dans \"Mes aliments\" personnels");
                   // Tool strip items are not Controls, so their hints go into ToolTipText instead
                   // of through toolTip1.
                   this.toolStripSplitButton1.ToolTipText = "Paramètres et outils de l'application";
                   this.tabPage1.Text = "Aliments";
                   this.tabPage10.Text = "Navigation Web";
                   this.tabPage11.Text = "Licence du produit";
                   this.tabPage2.Text = "Mes Aliments";
                   this.tabPage3.Text = "Recettes";
                   this.tabPage4.Text = "Mes recettes";
                   this.tabPage5.Text = "Exercices";
                   this.tabPage6.Text = "Calendrier & Suivi quotidien";
                   this.tabPage7.Text = "Profils diététiques";
                   this.tabPage8.Text = "Fiches conseils santé";
                   this.tabPage9.Text = "Constantes quotidiennes";
                   this.toolStripButton1.ToolTipText = "Profils diététiques";
                   this.toolStripButton2.ToolTipText = "Fonctionnalités du logiciel par version (Nécessite une connexion Internet)";
                   this.toolStripButton3.ToolTipText = "Commande, Activation du fichier licence";
                   this.toolStripButton4.Text = "Vérifier M.A.J. sur Internet";
                   this.toolStripButton4.ToolTipText = "Vérifier les MAJ des nouvelles versions, des nouveaux aliments, recettes, exercices, fiches conseils, etc... (Nécessite une connexion Internet)";
                   this.toolStripButton5.ToolTipText = "Fiches conseils santé";
                   this.toolStripButton6.ToolTipText = "Quitter Lorvinia 2006";
                   this.toolStripButton7.ToolTipText = "Aide du logiciel Lorvinia 2006";
                   this.toolStripButton8.ToolTipText = "Accès sécurisé Web pour le téléchargement des mises à jour d'aliments, recettes et fiches conseils, Support technique web, mise à jour du produit LORVINIA, etc... (Nécessite une connexion Internet)";
                   this.toolStripButton9.ToolTipText = "Calendrier & Suivi quotidien";
                   this.toolStripStatusLabel1.Text = "Bienvenue dans l'environnement Lorvinia";
                   // curprofil is read when this line runs. The label therefore shows whichever
                   // profile is current at the moment the language is applied.
                   this.toolStripStatusLabel2.Text = "Profil actuel : " + this.curprofil;
                   this.toolStripStatusLabel4.Text = "Langue : Français";
                   // Clear runs before the Adds, so repeated calls or a language switch never
                   // leave two sets of periods in the box. Clear also drops the current selection.
                   this.comboBox1.Items.Clear();
                   // Both languages list the same six periods in the same order. A given index
                   // from 0 to 5 therefore means the same period in French or English, even though
                   // the text differs.
                   this.comboBox1.Items.Add("Petit déjeuner");
                   this.comboBox1.Items.Add("Collation du matin");
                   this.comboBox1.Items.Add("Déjeuner Midi");
                   this.comboBox1.Items.Add("Collation Après midi");
                   this.comboBox1.Items.Add("Dîner Soir");
                   this.comboBox1.Items.Add("Collation du soir");
                   this.comboBox3.Items.Clear();
                   this.comboBox3.Items.Add("Petit déjeuner");
                   this.comboBox3.Items.Add("Collation du matin");
                   this.comboBox3.Items.Add("Déjeuner Midi");
                   this.comboBox3.Items.Add("Collation Après midi");
                   this.comboBox3.Items.Add("Dîner Soir");
                   this.comboBox3.Items.Add("Collation du soir");
                   this.comboBox4.Items.Clear();
                   this.comboBox4.Items.Add("Petit déjeuner");
                   this.comboBox4.Items.Add("Collation du matin");
                   this.comboBox4.Items.Add("Déjeuner Midi");
                   this.comboBox4.Items.Add("Collation Après midi");
                   this.comboBox4.Items.Add("Dîner Soir");
                   this.comboBox4.Items.Add("Collation du soir");
                   this.comboBox5.Items.Clear();
                   this.comboBox5.Items.Add("Petit déjeuner");
                   this.comboBox5.Items.Add("Collation du matin");
                   this.comboBox5.Items.Add("Déjeuner Midi");
                   this.comboBox5.Items.Add("Collation Après midi");
                   this.comboBox5.Items.Add("Dîner Soir");
                   this.comboBox5.Items.Add("Collation du soir");
                   // The boxes were just cleared and hold no selection. Setting index 0 selects
                   // the first period in each of the four boxes. This must come after the Adds,
                   // because index 0 is out of range on an empty box.
                   this.comboBox1.SelectedIndex = 0;
                   this.comboBox3.SelectedIndex = 0;
                   this.comboBox4.SelectedIndex = 0;
                   this.comboBox5.SelectedIndex = 0;
                   // listBox1 gets seven headings, each followed by an empty string, for fourteen
                   // items in total. Heading k sits at index 2k and its blank line at 2k+1. For
                   // example, the exercise heading is the seventh, so it lands at index 12 with
                   // its blank at 13.
                   this.listBox1.Items.Clear();
                   this.listBox1.Items.Add("PETIT DEJEUNER");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("COLLATION DU MATIN");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("DEJEUNER MIDI");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("COLLATION APRES MIDI");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("DINER SOIR");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("COLLATION DU SOIR");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("EXERCICES");
                   this.listBox1.Items.Add("");
                   // The menu items are relabelled in the current language. In English the two
                   // choices read French and English, while the French branch names them in
                   // French.
                   this.langageToolStripMenuItem.Text = "Langage";
                   this.françaisToolStripMenuItem.Text = "Français";
                   this.anglaisToolStripMenuItem.Text = "Anglais";
           }  // fim if FR

           // The English branch sets the same controls as the French one, so a switch in either
           // direction replaces every caption listed here.
           if (malangue == "US")
           {
                   Text = "LORVINIA 2007 V.07.03.30 DEMO  - Dietetic software, Calories, Recipes and Exercises Management (C) Talralin";
                   button1.Text = "ACTIVATE LICENSE";
                   toolTip1.SetToolTip(button1, "Activate license file received by mail");
                   button2.Text = "ORDER LICENSE";
                   toolTip1.SetToolTip(button2, "Order license on our web site (Required an Internet connection)");
                   button3.Text = "New Profile...";
                   button4.Text = "Modify profile...";
                   button5.Text = "Delete profile";
                   button6.Text = "Set Profile as Actual";
                   button7.Text = "GET A LICENSE FILE AFTER ORDER";
                   toolTip1.SetToolTip(button7, "Send a request to technical support to get a license file after done your payment (Required an internet connection)");
                   button8.Text = "Manage Weight, pulse...";
                   commanderActiverLeFichierLicenceToolStripMenuItem.Text = "Order / Activate license file";
                   documentationFormatPDFToolStripMenuItem.Text = "Documentation format PDF";
                   documentationFormatWordToolStripMenuItem.Text = "Documentation format Word";
                   groupBox1.Text = "Foods details";
                   groupBox3.Text = "Foods details";
                   groupBox4.Text = "Foods details";
                   groupBox5.Text = "Recipe details";
                   groupBox6.Text = "Recipe details";
                   groupBox7.Text = "Exercice details";
                   label1.Text = "Date";
                   label11.Text = "Protein";
                   label12.Text = "Glucid";
                   label13.Text = "Lipid";
                   label14.Text = "Calories";
                   label15.Text = "Protein";
                   label16.Text = "Glucid";
                   label17.Text = "Lipid";
                   label29.Text = "Lipid";
                   label30.Text = "Glucid";
                   label31.Text = "Protein";
                   label37.Text = "qty";
                   label39.Text = "Lipid";
                   label40.Text = "Glucid";
                   label41.Text = "Protein";
                   label47.Text = "qty";
                   label50.Text = "Lipid";
                   label51.Text = "Glucid";
                   label52.Text = "Protein";
                   label58.Text = "qty";
                   label62.Text = "Lipid";
                   label63.Text = "Glucid";
                   label64.Text = "Protein";
                   label70.Text = "qty";
                   label83.Text = "qty";
                   label9.Text = "qty";
                   // Only the dialog's wording changes here. The pattern still accepts only .lic
                   // files, as in the French branch.
                   openFileDialog1.Filter = "License File .lic|*.lic";
                   openFileDialog1.Title = "Activate a Lorvinia license file";
                   toolTip1.SetToolTip(this.pictureBox1, "Next Day");
                   toolTip1.SetToolTip(this.pictureBox16, "Delete selected item from menu");
                   toolTip1.SetToolTip(this.pictureBox17, "Delete all menu items for current date");
                   toolTip1.SetToolTip(this.pictureBox18, "Show all foods");
                   toolTip1.SetToolTip(this.pictureBox19, "Search Foods by Keyword(s)");
                   toolTip1.SetToolTip(this.pictureBox2, "Previous Day");
                   toolTip1.SetToolTip(this.pictureBox20, "Add foods to period and selected current date");
                   toolTip1.SetToolTip(this.pictureBox21, "Add foods to period and selected current date");
                   toolTip1.SetToolTip(this.pictureBox22, "Show all foods");
                   toolTip1.SetToolTip(this.pictureBox23, "Search Foods by Keyword(s)");
                   toolTip1.SetToolTip(this.pictureBox24, "Delete selected food");
                   toolTip1.SetToolTip(this.pictureBox25, "Add personal food");
                   toolTip1.SetToolTip(this.pictureBox26, "Add food to lorvinia database");
                   toolTip1.SetToolTip(this.pictureBox27, "Add recipe to lorvinia database");
                   toolTip1.SetToolTip(this.pictureBox28, "Details view from selected recipe");
                   toolTip1.SetToolTip(this.pictureBox29, "Add recipe to period and selected current date");
                   toolTip1.SetToolTip(this.pictureBox3, "Search Foods by Keyword(s)");
                   toolTip1.SetToolTip(this.pictureBox30, "Show all recipes");
                   toolTip1.SetToolTip(this.pictureBox31, "Search Recipes by Keyword(s)");
                   toolTip1.SetToolTip(this.pictureBox32, "Add personal recipe");
                   toolTip1.SetToolTip(this.pictureBox33, "Add recipe to period and selected current date");
                   toolTip1.SetToolTip(this.pictureBox34, "Modify selected recipe");
                   toolTip1.SetToolTip(this.pictureBox35, "Show all recipes");
                   toolTip1.SetToolTip(this.pictureBox36, "Search Recipe by Keyword(s)");
                   toolTip1.SetToolTip(this.pictureBox37, "Delete selected personal recipe");
                   toolTip1.SetToolTip(this.pictureBox38, "Details view from selected recipe");
                   toolTip1.SetToolTip(this.pictureBox39, "Modify selected recipe");
                   toolTip1.SetToolTip(this.pictureBox4, "Show all foods");
                   toolTip1.SetToolTip(this.pictureBox40, "Delete selected personal recipe");
                   toolTip1.SetToolTip(this.pictureBox41, "Go to the selected web site");
                   toolTip1.SetToolTip(this.pictureBox42, "Show all exercises");
                   toolTip1.SetToolTip(this.pictureBox43, "Search Exercises by Keyword(s)");
                   toolTip1.SetToolTip(this.pictureBox44, "Add exercise to period and selected current date");
                   toolTip1.SetToolTip(this.pictureBox45, "Lorvinia Home Page");
                   toolTip1.SetToolTip(this.pictureBox46, "Previous Page");
                   toolTip1.SetToolTip(this.pictureBox47, "Next Page");
                   toolTip1.SetToolTip(this.pictureBox48, "Grocery list for current calendar");
                   toolTip1.SetToolTip(this.pictureBox49, "Print menus from current profile");
                   toolTip1.SetToolTip(this.pictureBox5, "Add food to period and selected current date");
                   toolTip1.SetToolTip(this.pictureBox50, "Print exercises and sport activities");
                   toolTip1.SetToolTip(this.pictureBox51, "Copy all items from calendar date to another date for current profile");
                   toolTip1.SetToolTip(this.pictureBox52, "Add food as 'Favoris' in \"My Foods\" personnal");
                   this.toolStripSplitButton1.ToolTipText = "Application Parameters and Tools";
                   this.tabPage1.Text = "Foods";
                   this.tabPage10.Text = "Web Navigation";
                   this.tabPage11.Text = "Product License";
                   this.tabPage2.Text = "My Foods";
                   this.tabPage3.Text = "Recipes";
                   this.tabPage4.Text = "My Recipes";
                   this.tabPage5.Text = "Exercises";
                   this.tabPage6.Text = "Calendar & daily follow-up";
                   this.tabPage7.Text = "Dietetics Profiles";
                   this.tabPage8.Text = "Health Cards";
                   this.tabPage9.Text = "Daily Constants";
                   this.toolStripButton1.ToolTipText = "Dietetics Profiles";
                   this.toolStripButton2.ToolTipText = "Software functions by version (Required Internet connection)";
                   this.toolStripButton3.ToolTipText = "Order, Activation license file";
                   this.toolStripButton4.Text = "Check Update from Internet";
                   this.toolStripButton4.ToolTipText = "Check Update for new versions, new foods, new recipes, new exercices, health cards, etc... (Required Internet connection)";
                   this.toolStripButton5.ToolTipText = "Health Cards";
                   this.toolStripButton6.ToolTipText = "Quit software Lorvinia 2006";
                   this.toolStripButton7.ToolTipText = "Help Lorvinia 2006";
                   this.toolStripButton8.ToolTipText = "Web Protected Access to download Update (Required Internet connection)";
                   this.toolStripButton9.ToolTipText = "Calendar & daily follow-up";
                   this.toolStripStatusLabel1.Text = "Welcome to the sofware Lorvinia";
                   // This status label takes the same curprofil value, read at call time, with an
                   // English prefix.
                   this.toolStripStatusLabel2.Text = "Actual Profile : " + this.curprofil;
                   this.toolStripStatusLabel4.Text = "Language : English";
                   // The English combo items follow the French order slot for slot, so index 0 to
                   // 5 keeps its meaning across the two languages.
                   this.comboBox1.Items.Clear();
                   this.comboBox1.Items.Add("Breakfast");
                   this.comboBox1.Items.Add("Collation of the morning");
                   this.comboBox1.Items.Add("Lunch");
                   this.comboBox1.Items.Add("Collation after midday");
                   this.comboBox1.Items.Add("Diner evening");
                   this.comboBox1.Items.Add("Collation after diner");
                   this.comboBox3.Items.Clear();
                   this.comboBox3.Items.Add("Breakfast");
                   this.comboBox3.Items.Add("Collation of the morning");
                   this.comboBox3.Items.Add("Lunch");
                   this.comboBox3.Items.Add("Collation after midday");
                   this.comboBox3.Items.Add("Diner evening");
                   this.comboBox3.Items.Add("Collation after diner");
                   this.comboBox4.Items.Clear();
                   this.comboBox4.Items.Add("Breakfast");
                   this.comboBox4.Items.Add("Collation of the morning");
                   this.comboBox4.Items.Add("Lunch");
                   this.comboBox4.Items.Add("Collation after midday");
                   this.comboBox4.Items.Add("Diner evening");
                   this.comboBox4.Items.Add("Collation after diner");
                   this.comboBox5.Items.Clear();
                   this.comboBox5.Items.Add("Breakfast");
                   this.comboBox5.Items.Add("Collation of the morning");
                   this.comboBox5.Items.Add("Lunch");
                   this.comboBox5.Items.Add("Collation after midday");
                   this.comboBox5.Items.Add("Diner evening");
                   this.comboBox5.Items.Add("Collation after diner");
                   // This resets the four boxes to the first period after a switch, so any
                   // selection made before the language change is lost.
                   this.comboBox1.SelectedIndex = 0;
                   this.comboBox3.SelectedIndex = 0;
                   this.comboBox4.SelectedIndex = 0;
                   this.comboBox5.SelectedIndex = 0;
                   // This keeps the French layout: seven headings with a blank after each. The
                   // exercise heading stays at index 12 in either language.
                   this.listBox1.Items.Clear();
                   this.listBox1.Items.Add("BREAKFAST");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("COLLATION OF THE MORNING");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("LUNCH");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("COLLATION AFTER MIDDAY");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("DINER EVENING");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("COLLATION AFTER DINER");
                   this.listBox1.Items.Add("");
                   this.listBox1.Items.Add("EXERCISES");
                   this.listBox1.Items.Add("");
                   this.langageToolStripMenuItem.Text = "Language";
                   this.françaisToolStripMenuItem.Text = "French";
                   this.anglaisToolStripMenuItem.Text = "English";
               }  // fim if US
           // These reload calls sit outside both language blocks, so they run on every call
           // whatever the code. They run after the captions and lists are rebuilt, and each init_
           // method receives an empty string.
           init_exercices("");
           init_aliments("");
           init_myaliments("");
           init_recettes("");
           init_myrecettes("");
           // datetimepickerlc is called with no arguments. It comes before lire_planning_profil,
           // which reads the picker's value on the next line.
           datetimepickerlc();
           // dateTimePicker1.Value.ToString() uses the default format, under the fr-FR culture the
           // constructor installs. It therefore passes the day as dd/MM/yyyy followed by a space
           // and the time of day, not the date alone.
           lire_planning_profil(this.curprofil,this.dateTimePicker1.Value.ToString());
        }

        /// <summary>
        /// components is the designer's container field and starts as null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public string VERSION = "070330";
        /// <summary>
        /// actuel, numpage and trouve are form-wide ints starting at zero. The constructor reads
        /// numpage to pick the first tab shown.
        /// </summary>
        public int actuel = 0;
        public int numpage = 0;
        public int trouve = 0;
        private Point Position = new Point(0, 0);
        /// <summary>
        /// This starts as "FR", the same code Updatelanguage tests for, though that method takes
        /// its code as a parameter.
        /// </summary>
        public string LANGUE = "FR";
        /// <summary>
        /// This is the folder that holds the running executable, without a trailing separator.
        /// Paths built from it, such as the one in create_fileconstante, add the backslash
        /// themselves.
        /// </summary>
        public string CHEMIN = Path.GetDirectoryName(Application.ExecutablePath);
        public string curprofil = "";
        /// <summary>
        /// The four nutrient fields calo, prot, gluc and lipi each have a tot, tot_profil, taille
        /// and pr field, declared in two groups. decimal keeps sums such as 0.1 + 0.2 exact, where
        /// a double would drift.
        /// </summary>
        public decimal totlipi = 0m;
        public decimal totlipi_profil = 0m;
        public int taillelipi = 0;
        public decimal prlipi = 0m;
        /// <summary>
        /// Field initializers run before the constructor body, so this table is allocated when the
        /// form is created. It has 501 × 20000 = 10,020,000 slots. All of them start as null, not
        /// as empty strings, and the references alone take about 80 MB in a 64-bit process or 40 MB
        /// in a 32-bit one.
        /// </summary>
        public string[,] aliment = new string[501, 20000];
        /// <summary>
        /// categorie, poscategorie and nbalimentcat each have 501 slots, matching the first
        /// dimension of aliment, so they are indexed by the same first subscript.
        /// </summary>
        public string[] categorie = new string[501];
        public int[] poscategorie = new int[501];
        public int[] nbalimentcat = new int[501];
        /// <summary>
        /// This is the my- variant of the same layout. It has 501 × 1000 = 501,000 slots and shares
        /// its 501-slot first dimension with mycategorie, myposcategorie and mynbalimentcat.
        /// </summary>
        public string[,] myaliment = new string[501, 1000];
        public string[] mycategorie = new string[501];
        public int[] myposcategorie = new int[501];
        public int[] mynbalimentcat = new int[501];
        /// <summary>
        /// The recette table has 501 × 5000 = 2,505,000 slots. Its 501 rows line up with
        /// reccategorie, recposcategorie and recnbalimentcat.
        /// </summary>
        public string[,] recette = new string[501, 5000];
        public string[] reccategorie = new string[501];
        public int[] recposcategorie = new int[501];
        public int[] recnbalimentcat = new int[501];
        /// <summary>
        /// The myrecette table has 501 × 1000 slots, paired with the 501-slot myreccategorie,
        /// myrecposcategorie and myrecnbalimentcat arrays.
        /// </summary>
        public string[,] myrecette = new string[501, 1000];
        public string[] myreccategorie = new string[501];
        public int[] myrecposcategorie = new int[501];
        public int[] myrecnbalimentcat = new int[501];
        /// <summary>
        /// The ex tables have 501 × 500 = 250,500 slots. They pair with categorieex, poscategorieex
        /// and nbalimentcatex, which are also 501 long.
        /// </summary>
        public string[,] alimentex = new string[501, 500];
        public string[] categorieex = new string[501];
        public int[] poscategorieex = new int[501];
        public int[] nbalimentcatex = new int[501];
        /// <summary>
        /// nbmyrecette is a count held apart from the tables. Like the other nb counters, it starts
        /// at zero and is not derived from the array sizes.
        /// </summary>
        public int nbmyrecette = 0;
        /// <summary>
        /// The Z_ fields are private and start empty or zero, so only code inside Form1 can set
        /// them.
        /// </summary>
        private string Z_RND1433 = "";
        private string Z_RND1641 = "";
        private string Z_VERSION = "";
        private string Z_MODEAD = "";
        private string Z_MAILUSR = "";
        private string Z_PHONEUSR = "";
        private int Z_MAXALIM = 0;
        private int Z_MAXALIMPERSO = 0;
        private int Z_REC = 0;
        private int Z_RECPERSO = 0;
        private int Z_EXERC = 0;
        private int Z_NBPROFIL = 0;
        private int Z_RND1 = 0;
        private string Z_SERHD = "";
        private string Z_ACCCONSEIL = "";
        private string Z_OBTUPDATE = "";
        private string Z_DATEEND = "";
        private int Z_RND2 = 0;
        private string Z_IMPEXPORT = "";
        private int Z_VERIF = 0;
        /// <summary>
        /// mastring, myversion and errorlic are public strings that start empty.
        /// </summary>
        public string mastring = "";
        public string myversion = "";
        public string errorlic = "";
        public int m = 0;
        /// <summary>
        /// deleteday gives 10,000 int slots, all zero at creation.
        /// </summary>
        public int[] deleteday = new int[10000];
        public string version_xml_aliment = "";
        public string version_xml_recette = "";
        public string version_xml_exercice = "";
        public string mode = "";
        public string modese = "";
        public int trouv = 0;
        public string ajout = "";
        public string recettesel = "";
        /// <summary>
        /// mylib is constructed together with the form, before the constructor body runs, so it
        /// exists before InitializeComponent is called.
        /// </summary>
        public Talralin.Utility.syskshellsystem.syskshell mylib = new Talralin.Utility.syskshellsystem.syskshell();
        /// <summary>
        /// The profile fields hold weight, height, their units, age and sex as text, so any
        /// arithmetic on them needs a parse under the thread culture. For example, "72,5" parses as
        /// 72.5 under the comma separator the constructor sets.
        /// </summary>
        public string poids_profil = "";
        public string taille_profil = "";
        public string unite_poids_profil = "";
        public string unite_taille_profil = "";
        public string age_profil = "";
        public string sexe_profil = "";
        /// <summary>
        /// ratio_profil is the one profile value kept as a number, a double starting at zero.
        /// </summary>
        public double ratio_profil = 0d;
        public string compareprofil = "";
        public int profilerror = 0;
        public int nbprofil = 0;
        /// <summary>
        /// i, j and l are form fields, not locals. Their values persist between calls and are
        /// shared by every method in the class that uses them.
        /// </summary>
        public int i = 0;
        public int j = 0;
        public int l = 0;
        /// <summary>
        /// The nb counters start at zero and are separate from the fixed array sizes above. Each
        /// one stays at zero until a method assigns it.
        /// </summary>
        public int nbcategorie = 0;
        public int nbaliment = 0;
        public int nbmycategorie = 0;
        public int nbmyaliment = 0;
        public int nbreccategorie = 0;
        public int nbrecette = 0;
        public int nbmyreccategorie = 0;
        public int nbcategorieex = 0;
        public int nbalimentex = 0;
        /// <summary>
        /// taillecalo, tailleprot and taillegluc are ints, unlike the decimal totals. taillelipi,
        /// declared earlier, completes the set.
        /// </summary>
        public int taillecalo = 0;
        public int tailleprot = 0;
        public int taillegluc = 0;
        public int verif2 = 0;
        /// <summary>
        /// The tot fields start at zero. The _profil copies are separate fields, so changing one
        /// total leaves its profile counterpart as it was.
        /// </summary>
        public decimal totcalo = 0m;
        public decimal totprot = 0m;
        public decimal totgluc = 0m;
        public decimal totcalo_profil = 0m;
        public decimal totprot_profil = 0m;
        public decimal totgluc_profil = 0m;
        /// <summary>
        /// The pr fields are decimals at zero, one for each of the four nutrients.
        /// </summary>
        public decimal prcalo = 0m;
        public decimal prprot = 0m;
        public decimal prgluc = 0m;
        /// <summary>
        /// calc_prot, calc_gluc, calc_lipi and calc_calo are a further set of decimal fields for
        /// the same four nutrients, also starting at zero.
        /// </summary>
        public decimal calc_prot = 0m;
        public decimal calc_gluc = 0m;
        public decimal calc_lipi = 0m;
        public decimal calc_calo = 0m;
        /// <summary>
        /// search, sort, ligne1 and result are public strings that start empty.
        /// </summary>
        public string search = "";
        public string sort = "";
        public string ligne1 = "";
        public string result = "";
        /// <summary>
        /// A char field with no initializer starts as the null character.
        /// </summary>
        public char verif3;

        /// <summary>
        /// The order of steps matters here: controls first, then culture, then the tab selection.
        /// </summary>
        public Form1()
        {
            // Controls reached through fields such as tabControl2 are created by
            // InitializeComponent, so the tab selection below must come after this call.
            InitializeComponent();
            // The false argument leaves out the user's own regional overrides, so dates keep the
            // ten-character dd/MM/yyyy that the day keys are cut from and the thousands separator
            // stays a space.
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("fr-FR", false);
            // The comma is set again, so under this culture "12,5" parses as 12.5, and a point is
            // not taken as the decimal separator.
            culture.NumberFormat.NumberDecimalSeparator = ",";
            // Only the current thread's culture is set. Formatting and parsing on this thread,
            // such as the picker date in Updatelanguage, follow it, while other threads keep their
            // own culture.
            Thread.CurrentThread.CurrentCulture = culture;
            // numpage is still zero here, so the first tab page of tabControl2 is selected at
            // startup.
            tabControl2.SelectedIndex = numpage;
        }

        /// <summary>
        /// Seeds a profile's constantes.xml with a single placeholder record. If the file is
        /// already there, the method does nothing and leaves it untouched.
        /// </summary>
        public void create_fileconstante(string myprofil)
        {
            // The existence check keeps any file already recorded for the profile from being
            // overwritten. An empty myprofil leaves a doubled backslash, making the path point at
            // a file directly in CHEMIN.
            if (!File.Exists(CHEMIN + "\\" + myprofil + "\\constantes.xml"))
            {
                try
                {
                    // The writer does not create folders, so the profile folder under CHEMIN must
                    // already exist. If it does not, the constructor throws and control jumps to
                    // the catch.
                    StreamWriter writer = new StreamWriter(CHEMIN + "\\" + myprofil + "\\constantes.xml");
                    // standalone="yes" and a DocumentElement root wrapping RECORD elements make
                    // the file a plain list of records, each holding date, poids, unite, tensions,
                    // tensiond, pouls and datetri.
                    writer.WriteLine("<?xml version=\"1.0\" standalone=\"yes\"?>");
                    writer.WriteLine("<DocumentElement>");
                    writer.WriteLine("<RECORD>");
                    writer.WriteLine("<date>01/01/1900</date>");
                    // The poids element of this seed record holds a text marker rather than a
                    // weight. Anything reading weights from this file meets a non-numeric value in
                    // the first record.
                    writer.WriteLine("<poids>Version_file_Constantes_06.11.12</poids>");
                    writer.WriteLine("<unite>0</unite>");
                    writer.WriteLine("<tensions>0</tensions>");
                    writer.WriteLine("<tensiond>0</tensiond>");
                    writer.WriteLine("<pouls>0</pouls>");
                    // datetri holds the same day as the date element, written year-month-day with
                    // no separators. Compared as text, it orders records by date, which the
                    // dd/MM/yyyy form in date does not.
                    writer.WriteLine("<datetri>19000101</datetri>");
                    // The closing tag carries a leading space, which XML ignores as whitespace
                    // between elements.
                    writer.WriteLine(" </RECORD>");
                    writer.WriteLine("</DocumentElement>");
                    // Close flushes the buffered lines to disk. Until it runs, the file may be
                    // empty or incomplete.
                    writer.Close();
                }
                catch
                {
                    // The catch takes any exception, and the message is always in French, whatever
                    // LANGUE holds. The method then returns without creating the file.
                    MessageBox.Show("Erreur de création fichier constantes.xml");
                }
            }
        }
    }
}
