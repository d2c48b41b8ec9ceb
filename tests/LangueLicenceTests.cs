/*
 * Drives Form1 through its language switches, the licence activation dialog, the licence page and
 * the toolbar, checking what the user would see. Each test gets a fresh folder and form from Banc.
 * Jour also plans one 50 g Pain entry at period 2 for today through Planning, so the day list has
 * a known line to look for after a switch. Handlers are called by name with Appeler. Those that
 * raise message boxes or dialogs run inside Repondeur.Pendant, whose Messages list the tests
 * compare word for word.
 */
using System.IO;
using System.Windows.Forms;
using TELNOVIA;
using Xunit;

namespace Lorvinia.Tests
{
    public class LangueLicenceTests
    {
        /// <summary>
        /// Returns a form showing today with one entry. The folder comes back through d because the
        /// licence message names it. The profile folder is d\Profil, so the entry belongs to the
        /// profile named Profil.
        /// </summary>
        static Form1 Jour(out string d)
        {
            d = Banc.Dossier();
            Form1 f = Banc.Ouvrir(d);
            Planning.Ajouter(Path.Combine(d, "Profil"), f, "2", "Pain", "50", "g", "4", "25", "1", "130");
            return f;
        }

        // Each switch runs the licence check again: without a licence file it says so and closes.
        [Fact]
        public void LangueAnglaiseEtFrancaiseGardentLeJour()
        {
            string d;
            Form1 f = Jour(out d);
            Repondeur r = new Repondeur();
            r.Pendant(() => f.Appeler("anglaisToolStripMenuItem_Click"));
            // The expected text joins d and the file name with a backslash, so it matches only
            // with Windows path separators.
            Assert.Equal("File " + d + "\\demolorvinia.lic does not exist", r.Messages[0]);
            Assert.True(f.IsDisposed);
            // The form is already disposed, yet its texts were switched before closing: tab
            // titles, the first meal of comboBox1 and the status label are all read afterwards.
            Assert.Equal(new[] { "Foods", "Calendar & daily follow-up", "Breakfast", "Language : English" },
                new[] { f.Texte("tabPage1"), f.Texte("tabPage6"), f.Controle<ComboBox>("comboBox1").Items[0].ToString(), f.Controle<ToolStripStatusLabel>("toolStripStatusLabel4").Text });
            ListBox jour = f.Controle<ListBox>("listBox1");
            // The day list is rebuilt in English with upper-case meal headers. BREAKFAST is at 0,
            // LUNCH at 4 and the Pain line under it at 5, with its numbers unchanged.
            Assert.Equal(new object[] { "BREAKFAST", "LUNCH", "   (50g) Pain ==> 4Prot. 25Gluc. 1Lip. = 130 Calories" }, new[] { jour.Items[0], jour.Items[4], jour.Items[5] });

            // A fresh form is needed because the previous one is disposed. LANGUE is set to US
            // first so that the French switch has something to change.
            f = Jour(out d);
            f.LANGUE = "US";
            r.Pendant(() => f.Appeler("françaisToolStripMenuItem_Click"));
            jour = f.Controle<ListBox>("listBox1");
            // Switching back gives the French labels, with the lunch header still at index 4 and
            // the entry at 5.
            Assert.Equal(new object[] { "Aliments", "Petit déjeuner", "DEJEUNER MIDI", "   (50g) Pain ==> 4Prot. 25Gluc. 1Lip. = 130 Calories" },
                new object[] { f.Texte("tabPage1"), f.Controle<ComboBox>("comboBox3").Items[0], jour.Items[4], jour.Items[5] });

            f = Jour(out d);
            // button9_Click also leaves the form in English: LANGUE is US and the recipes tab is
            // titled Recipes. Its messages are not checked.
            r.Pendant(() => f.Appeler("button9_Click"));
            Assert.Equal(new[] { "US", "Recipes" }, new[] { f.LANGUE, f.Texte("tabPage3") });
        }

        /// <summary>
        /// Activation opens the file dialog in the program folder. Its FileOk handler then refuses
        /// two picks: the system file Lorvinia.lic, named here with an upper-case extension, and an
        /// ordinary file that holds no licence.
        /// </summary>
        [Fact]
        public void ActivationRefuseLorviniaLicEtUnFichierQuiNEstPasUneLicence()
        {
            string d = Banc.Dossier();
            Form1 f = Banc.Ouvrir(d);
            OpenFileDialog choix = f.Controle<OpenFileDialog>("openFileDialog1");
            string dossierDuChoix = null;
            // The dialog is closed at once; only the InitialDirectory it was shown with is kept.
            new Repondeur { Dialogue = dlg => { dossierDuChoix = choix.InitialDirectory; dlg.Close(); } }.Pendant(() => f.Appeler("button1_Click_1"));
            Assert.Equal(d, dossierDuChoix);

            string faux = Path.Combine(d, "achat.lic");
            File.WriteAllText(faux, "pas une licence");
            Repondeur r = new Repondeur();
            choix.FileName = Path.Combine(d, "Lorvinia.LIC");
            r.Pendant(() => f.Appeler("openFileDialog1_FileOk", new System.ComponentModel.CancelEventArgs()));
            choix.FileName = faux;
            r.Pendant(() => f.Appeler("openFileDialog1_FileOk", new System.ComponentModel.CancelEventArgs()));
            Assert.StartsWith("Le fichier Lorvinia.lic est un fichier système lorvinia.", r.Messages[0]);
            Assert.Equal("Le fichier " + faux + " n'est pas une licence valide", r.Messages[1]);
            // Neither refusal puts a lorvinia.lic into the folder.
            Assert.False(File.Exists(Path.Combine(d, "lorvinia.lic")));
        }

        /// <summary>
        /// The licence page lists the limits set in Z_MAXALIM and Z_NBPROFIL in its first column,
        /// next to fixed columns. Form15 either keeps the page or moves to tab 3. The demo edition
        /// shows Form17 when the form loads.
        /// </summary>
        [Fact]
        public void PageLicenceAvisDemoEtMiseAJour()
        {
            string d = Banc.Dossier();
            Form1 f = Banc.Ouvrir(d);
            Banc.Poser(f, "Z_MAXALIM", 50);
            Banc.Poser(f, "Z_NBPROFIL", 3);
            f.Appeler("toolStripButton3_Click");
            Assert.Equal(4, f.Controle<TabControl>("tabControl2").SelectedIndex);
            // remplirlicence is private, so it is found by reflection and invoked after the limits
            // are set. It refills listBox4 from them.
            f.GetType().GetMethod("remplirlicence", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, null);
            ListBox licence = f.Controle<ListBox>("listBox4");
            // Lines are fixed-width: a label padded with dots, then three columns. 50 and 3 come
            // from the values set above, while personal recipes read Illimité in every column.
            Assert.Contains(" Nb d'aliments Lorvinia maximum...........50          Illimité    Illimité        ", licence.Lignes());
            Assert.Contains(" Nb de recettes personnelles..............Illimité    Illimité    Illimité        ", licence.Lignes());
            Assert.Contains(" Nb de profils maximum....................3           5           Illimité        ", licence.Lignes());

            // button2 of Form15 leaves tabControl2 on the licence tab (4). button1 moves to tab 3
            // and writes a loading text into textBox27.
            new Repondeur { Dialogue = dlg => ((Form15)dlg).button2.PerformClick() }.Pendant(() => f.Appeler("toolStripButton4_Click_1"));
            Assert.Equal(4, f.Controle<TabControl>("tabControl2").SelectedIndex);
            new Repondeur { Dialogue = dlg => ((Form15)dlg).button1.PerformClick() }.Pendant(() => f.Appeler("toolStripButton4_Click_1"));
            Assert.Equal(3, f.Controle<TabControl>("tabControl2").SelectedIndex);
            Assert.Equal("Chargement de la page en cours...", f.Texte("textBox27"));

            // The demo licence shows Form17 at the end of Load; Quit asks Form1 to close.
            Form1 demo = new Form1 { CHEMIN = d };
            // The version is set before ShowDialog so that Load sees the demo value.
            Banc.Poser(demo, "Z_VERSION", "STANDARDDM");
            int sortie = -1;
            // Only Form17 is answered; any other dialog reaches the handler with avis null and is
            // left alone. modeoutput is read after button2 is clicked, and 1 is the value expected
            // for Quit.
            new Repondeur { Dialogue = dlg => { Form17 avis = dlg as Form17; if (avis != null) { avis.button2.PerformClick(); sortie = avis.modeoutput; } } }.Pendant(() => demo.ShowDialog());
            Assert.Equal(1, sortie);
            // After Quit the demo form is no longer visible.
            Assert.False(demo.Visible);
        }

        /// <summary>
        /// Each handler is paired with the tab index it must select. In this order every step
        /// changes the page, so a handler that did nothing would fail. toolStripButton6_Click then
        /// disposes the form.
        /// </summary>
        [Fact]
        public void BarreDOutilsMontreSesPagesEtQuitteFerme()
        {
            Form1 f = Banc.Ouvrir(Banc.Dossier());
            TabControl pages = f.Controle<TabControl>("tabControl2");
            foreach (var bouton in new[] { new { Nom = "toolStripButton1_Click", Page = 1 }, new { Nom = "toolStripButton9_Click", Page = 0 }, new { Nom = "toolStripButton5_Click", Page = 2 },
                new { Nom = "toolStripButton8_Click", Page = 3 }, new { Nom = "toolStripButton3_Click", Page = 4 }, new { Nom = "toolStripButton2_Click", Page = 3 },
                new { Nom = "commanderActiverLeFichierLicenceToolStripMenuItem_Click", Page = 4 } })
            {
                f.Appeler(bouton.Nom);
                Assert.Equal(bouton.Page, pages.SelectedIndex);
            }
            f.Appeler("toolStripButton6_Click");
            Assert.True(f.IsDisposed);
        }
    }
}
