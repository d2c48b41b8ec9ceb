/*
 * Checks the exercise tab. The calories shown for a chosen exercise follow the weight in the
 * profile, and the search copes with pattern characters. An exercise added to the day lowers the
 * day's total. Poids rewrites the first profile in profils.xml and reloads the profiles, so a test
 * can change the weight between steps.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using TELNOVIA;
using Xunit;

namespace Lorvinia.Tests
{
    public class ExercicesTests
    {
        static void Poids(Form1 f, string dossier, string poids, string unite)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(dossier, "profils.xml"));
            ds.Tables[0].Rows[0]["poidsreel"] = poids;
            ds.Tables[0].Rows[0]["unitemesurepoids"] = unite;
            // Writing the table back and calling init_profil_all is what makes Form1 see the new
            // weight.
            ds.Tables[0].WriteXml(Path.Combine(dossier, "profils.xml"));
            f.init_profil_all();
        }

        [Fact]
        public void RechercheDetailsSelonLePoidsEtAjoutAuJour()
        {
            string d = Banc.Dossier();
            // Each exercise gives a calorie rate for a quantity of pour in its unit; the first row
            // is the version row.
            Banc.Fichier(Path.Combine(d, "exercices.xml"), new[] { "exercice", "unite", "pour", "calorie", "categorie" },
                new[] { "version_fichier_lorvinia", "30/03/2007", "0", "0", "0" },
                new[] { "Marche", "heure", "1", "4", "Cardio" },
                new[] { "Natation", "heure", "1", "7", "Sports" });
            Form1 f = Banc.Ouvrir(d);
            TreeView arbre = f.Controle<TreeView>("treeView6");
            Assert.Equal("2 exercices trouvés", f.Texte("label73"));

            Repondeur r = new Repondeur();
            // Selecting an exercise before any weight is set raises a message naming the profile.
            r.Pendant(() => f.Choisir("treeView6", arbre.Nodes[0].Nodes[0]));
            Assert.Equal(new[] { "Vous devez renseigner un poids dans votre profil Profil" }, r.Messages);

            Poids(f, d, "154", "lbs");
            f.Choisir("treeView6", arbre.Nodes[0].Nodes[0]);
            // The figure fits the rate times the weight in kg: 154 lbs is about 69,85 kg, and
            // times 4 that gives 279,41.
            Assert.Equal("Poids de Profil : 154 lbs = 279,41 Calories dép.", f.Texte("label80"));

            Poids(f, d, "70", "kg");
            f.Controle<TextBox>("textBox21").Text = "M*e [";
            r = new Repondeur();
            r.Pendant(() => f.Appeler("textBox21_KeyDown", new KeyEventArgs(Keys.Enter)));
            Assert.Empty(r.Messages);
            Assert.Equal("0 exercices trouvés", f.Texte("label73"));
            f.Controle<TextBox>("textBox21").Text = "nat";
            f.Appeler("textBox21_KeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal("1 exercices trouvés", f.Texte("label73"));
            f.Choisir("treeView6", arbre.Nodes[0].Nodes[0]);
            // Natation at rate 7 for 70 kg shows 490 calories per hour.
            Assert.Equal(new[] { "Natation", "Pour 1 heure", "490", "70", "kg" }, new[] { f.Texte("label78"), f.Texte("label75"), f.Texte("textBox22"), f.Texte("textBox25"), f.Texte("textBox26") });
            f.Controle<TextBox>("textBox24").Text = "0,5";
            f.Appeler("pictureBox44_Click");
            ListBox jour = f.Controle<ListBox>("listBox1");
            Assert.Equal("EXERCICES", jour.Items[12]);
            // Half an hour gives 245,0, and the day total subtracts it, giving -245,0 out of 2000.
            Assert.Equal("   (0,5heure) Natation ==> 70 kg = 245,0 Calories", jour.Items[13]);
            Assert.Equal("-245,0/2000", f.Texte("label18"));
        }
    }
}
