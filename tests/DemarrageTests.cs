/*
 * Covers startup and a first use. Running the real entry point without a licence must show its
 * messages and then return. A loaded Form1 must also search the food catalogue and add a food to a
 * meal, writing it to the profile's planning and showing it in the day list.
 */
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TELNOVIA;
using Xunit;

namespace Lorvinia.Tests
{
    public class DemarrageTests
    {
        [Fact]
        public void LeDemarrageSansLicenceAfficheLesMessagesEtSeTermine()
        {
            // Program.Main takes the folder of the running exe, here the test runner's, which has no licence.
            // Only the message boxes are answered: Form1 must close itself and Main return.
            string dossier = Path.GetDirectoryName(Application.ExecutablePath);
            Repondeur r = new Repondeur { Dialogue = f => { } };
            // The entry point runs on its own STA thread, as Windows Forms needs, marked as
            // background so a hang cannot keep the test process alive; Join waits up to a minute.
            Thread demarrage = new Thread(() => r.Pendant(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null))) { IsBackground = true };
            demarrage.SetApartmentState(ApartmentState.STA);
            demarrage.Start();
            Assert.True(demarrage.Join(60000), "Program.Main ne rend pas la main");
            Assert.Equal("Le fichier " + dossier + "\\demolorvinia.lic n'existe pas", r.Messages[0]);
            // Starting without a licence must not create lorvinia.lic in that folder.
            Assert.False(File.Exists(Path.Combine(dossier, "lorvinia.lic")));
        }

        [Fact]
        public void RechercheAlimentEtAjoutAuRepas()
        {
            string d = Banc.Dossier();
            Banc.Aliments(d, "aliments.xml",
                new[] { "Pomme", "0,3", "14", "0,2", "g", "100", "52", "Fruits" },
                new[] { "Pomme de terre", "2", "17", "0,1", "g", "100", "77", "Légumes" },
                new[] { "Riz", "7", "80", "1", "g", "100", "360", "Céréales" });
            Form1 f = Banc.Ouvrir(d);
            TreeView arbre = f.Controle<TreeView>("treeView1");
            Assert.Equal("3 aliments trouvés", f.Texte("label2"));

            f.Controle<TextBox>("textBox1").Text = "pomme";
            f.Appeler("textBox1_KeyDown", new KeyEventArgs(Keys.Enter));
            // pomme matches both Pomme and Pomme de terre, which lie in two categories.
            Assert.Equal("2 aliments trouvés", f.Texte("label2"));
            Assert.Equal(2, arbre.Nodes.Count);
            Assert.Equal("Pomme", arbre.Nodes[0].Nodes[0].Text);
            Assert.Equal("Pomme de terre", arbre.Nodes[1].Nodes[0].Text);

            f.Choisir("treeView1", arbre.Nodes[0].Nodes[0]);
            Assert.Equal("Pomme", f.Texte("label3"));
            f.Controle<TextBox>("textBox2").Text = "150";
            // Index 2 puts the food in the lunch period: the row gets periodeday 2 and the day
            // list shows it under DEJEUNER MIDI.
            f.Controle<ComboBox>("comboBox1").SelectedIndex = 2;
            f.Appeler("pictureBox5_Click");

            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(d, "Profil", "planning.xml"));
            // Row 1 holds the added food, after the row already present in the copied planning.
            DataRow ligne = ds.Tables[0].Rows[1];
            Assert.Equal("Pomme", ligne["aliment"]);
            Assert.Equal("2", ligne["periodeday"]);
            // Values scale from 100 g to 150 g by 1,5: 52 calories give 78, 14 carbs give 21, 0,3
            // protein gives 0,45 and 0,2 fat gives 0,3.
            Assert.Equal("78", ligne["calorie"]);
            Assert.Equal("21", ligne["glucide"]);
            ListBox jour = f.Controle<ListBox>("listBox1");
            Assert.Equal("DEJEUNER MIDI", jour.Items[4]);
            Assert.Equal("   (150g) Pomme ==> 0,45Prot. 21Gluc. 0,3Lip. = 78 Calories", jour.Items[5]);

            f.Controle<TextBox>("textBox1").Text = " ";
            Repondeur r = new Repondeur();
            // A blank search shows a message and keeps the previous result of two categories.
            r.Pendant(() => f.Appeler("textBox1_KeyDown", new KeyEventArgs(Keys.Enter)));
            Assert.Equal(new[] { "Saisir un ou plusieurs mots clés de recherche" }, r.Messages);
            Assert.Equal(2, arbre.Nodes.Count);
        }
    }
}
