/*
 * Exercises the two recipe trees, the user's own (mesrecettes, treeView5) and the base (recettes,
 * treeView4). Each is stored as a recipe file plus a details file of ingredients. Parcours drives
 * one add, modify, view and delete cycle through a tab's buttons, entering the recipe with Saisir
 * and reading both XML files after each step. The last test plans a recipe into the day, checks
 * the cap on personal recipes and runs a search with odd characters.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using TELNOVIA;
using Xunit;

namespace Lorvinia.Tests
{
    public class RecettesTests
    {
        /// <summary>
        /// A line of Form4's listBox1 as the asserts expect it: quantity, unit, name, calories,
        /// proteins, glucides and lipids in fixed-width columns.
        /// </summary>
        const string Laitue = "100     g        Laitue                                             15      1       2      0      ";

        static DataTable Lire(string dossier, string fichier)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(dossier, fichier));
            return ds.Tables[0];
        }

        /// <summary>
        /// Fills the seven ingredient fields in that same order and clicks button3 to add the
        /// ingredient to the list. valeurs must hold at least seven items.
        /// </summary>
        static void Ingredient(Form4 d, params string[] valeurs)
        {
            for (int i = 0; i < 7; i++) d.ingredient[i].Text = valeurs[i];
            d.button3.PerformClick();
        }

        static void Saisir(Form dialogue)
        {
            Form4 d = (Form4)dialogue;
            d.textBox3.Text = "Salade";
            d.comboBox1.Text = "Entrées";
            d.textBox1.Text = "100";
            d.textBox2.Text = "g";
            d.textBox4.Text = "2";
            d.textBox5.Text = "5";
            d.textBox6.Text = "8";
            d.textBox7.Text = "100";
            d.textBox8.Text = "10";
            d.textBox11.Text = "Moi";
            // Index 0 of comboBox2 is stored as Bon marché, and radioButton5 is stored as
            // difficulte 1.
            d.comboBox2.SelectedIndex = 0;
            d.radioButton5.Checked = true;
            d.textBox10.Text = "Mélanger.";
            Ingredient(d, "100", "g", "Laitue", "15", "1", "2", "0");
            Ingredient(d, "20", "g", "Huile", "180", "0", "0", "20");
            // OK saves both files.
            d.button1.PerformClick();
        }

        // Add, modify, view and delete one recipe through the four buttons of a recipe tab.
        static void Parcours(string d, Form1 f, string fichier, string arbre, string ajout, string modif, string vue, string suppression)
        {
            // Closed by its close box, not by OK, the dialog saves nothing.
            new Repondeur { Dialogue = dlg => dlg.Close() }.Pendant(() => f.Appeler(ajout));
            // Only the file's first row is present, so nothing was written.
            Assert.Equal(1, Lire(d, fichier + ".xml").Rows.Count);
            new Repondeur { Dialogue = Saisir }.Pendant(() => f.Appeler(ajout));
            // The new recipe is row 1. Its image stays empty because none was chosen.
            DataRow r = Lire(d, fichier + ".xml").Rows[1];
            Assert.Equal(new object[] { "Salade", "Entrées", "100", "1", "Bon marché", "Mélanger.", "" }, new[] { r["aliment"], r["categorie"], r["calorie"], r["difficulte"], r["cout"], r["details"], r["image"] });
            DataTable details = Lire(d, fichier + "details.xml");
            // Both ingredients are written, each row naming its recipe in aliment and the
            // ingredient in aliment2. With the first row that makes 3.
            Assert.Equal(3, details.Rows.Count);
            DataRow huile = details.Rows[2];
            Assert.Equal(new object[] { "Salade", "Huile", "20", "g", "180", "0", "0", "20" },
                new[] { huile["aliment"], huile["aliment2"], huile["pour"], huile["unite"], huile["calorie"], huile["proteine"], huile["glucide"], huile["lipide"] });
            TreeView t = f.Controle<TreeView>(arbre);
            // The tree groups recipes by category, so the recipe is the first child of the first
            // node.
            Assert.Equal("Salade", t.Nodes[0].Nodes[0].Text);

            // Each handler below is called with the recipe node selected in the tree.
            f.Choisir(arbre, t.Nodes[0].Nodes[0]);
            new Repondeur
            {
                Dialogue = dlg =>
                {
                    Form4 m = (Form4)dlg;
                    Assert.Equal(new[] { "Salade", "Entrées", "Moi", "Bon marché", "Mélanger." }, new[] { m.textBox3.Text, m.comboBox1.Text, m.textBox11.Text, m.comboBox2.Text, m.textBox10.Text });
                    Assert.True(m.radioButton5.Checked);
                    Assert.Equal(3, m.listBox1.Items.Count);
                    // Item 0 is not an ingredient, so Laitue sits at 1.
                    Assert.Equal(Laitue, m.listBox1.Items[1]);
                    // Removing at 2 drops Huile. The removal at 0 leaves Laitue in place, as the
                    // details file shows after saving.
                    m.listBox1.SelectedIndex = 2;
                    m.button4.PerformClick();
                    m.listBox1.SelectedIndex = 0;
                    m.button4.PerformClick();
                    m.textBox7.Text = "120";
                    m.button1.PerformClick();
                }
            }.Pendant(() => f.Appeler(modif));
            // Still two rows: the recipe is updated, not added again.
            Assert.Equal(2, Lire(d, fichier + ".xml").Rows.Count);
            Assert.Equal("120", Lire(d, fichier + ".xml").Rows[1]["calorie"]);
            // The details file now holds only its first row and Laitue.
            Assert.Equal(2, Lire(d, fichier + "details.xml").Rows.Count);
            Assert.Equal("Laitue", Lire(d, fichier + "details.xml").Rows[1]["aliment2"]);

            // The base tab has no view button, so its run passes null and skips this part.
            if (vue != null)
            {
                f.Choisir(arbre, f.Controle<TreeView>(arbre).Nodes[0].Nodes[0]);
                string mode = "";
                new Repondeur
                {
                    Dialogue = dlg =>
                    {
                        Form4 v = (Form4)dlg;
                        // In view mode OK is hidden and the fields are read-only. button2 closes
                        // the dialog and leaves mode at V.
                        Assert.False(v.button1.Visible);
                        Assert.True(v.textBox3.ReadOnly);
                        Assert.Equal(new[] { "120", Laitue }, new[] { v.textBox7.Text, v.listBox1.Items[1] });
                        v.button2.PerformClick();
                        mode = v.mode;
                    }
                }.Pendant(() => f.Appeler(vue));
                Assert.Equal("V", mode);
            }

            f.Choisir(arbre, f.Controle<TreeView>(arbre).Nodes[0].Nodes[0]);
            // After a Yes, both files shrink back to their first row. The category node goes too,
            // leaving the tree empty.
            new Repondeur { Reponse = DialogResult.Yes }.Pendant(() => f.Appeler(suppression));
            Assert.Equal(1, Lire(d, fichier + ".xml").Rows.Count);
            Assert.Equal(1, Lire(d, fichier + "details.xml").Rows.Count);
            Assert.Equal(0, f.Controle<TreeView>(arbre).Nodes.Count);
        }

        [Fact]
        public void RecettePersonnelleAjoutModificationVueSuppression()
        {
            string d = Banc.Dossier();
            Parcours(d, Banc.Ouvrir(d), "mesrecettes", "treeView5", "pictureBox32_Click", "pictureBox34_Click", "pictureBox38_Click", "pictureBox37_Click");
        }

        [Fact]
        public void RecetteDeLaBaseAjoutModificationSuppression()
        {
            string d = Banc.Dossier();
            Parcours(d, Banc.Ouvrir(d), "recettes", "treeView4", "pictureBox27_Click", "pictureBox39_Click", null, "pictureBox40_Click");
        }

        [Fact]
        public void RecetteAuRepasEtPlafondDesRecettesPersonnelles()
        {
            string d = Banc.Dossier();
            string[] colonnes = { "aliment", "proteine", "glucide", "lipide", "unite", "pour", "calorie", "categorie" };
            // The personal recipe file is written by hand with a first row of zeros named
            // version_fichier_lorvinia and one soup of 250 g for 80 kcal.
            Banc.Fichier(Path.Combine(d, "mesrecettes.xml"), colonnes,
                new[] { "version_fichier_lorvinia", "0", "0", "0", "0", "0", "0", "0" },
                new[] { "Soupe", "4", "10", "2", "g", "250", "80", "Soupes" });
            Form1 f = Banc.Ouvrir(d);
            TreeView t = f.Controle<TreeView>("treeView5");
            f.Choisir("treeView5", t.Nodes[0].Nodes[0]);
            f.Controle<TextBox>("textBox19").Text = "500";
            // The planned line lands at 9, the same place as the period-4 entry in the planning
            // tests.
            f.Controle<ComboBox>("comboBox5").SelectedIndex = 4;
            f.Appeler("pictureBox33_Click");
            // Values scale with the quantity. 500 g is twice the 250 g reference, so 4, 10, 2 and
            // 80 become 8, 20, 4 and 160.
            Assert.Equal("   Rec. (500g) Soupe ==> 8Prot. 20Gluc. 4Lip. = 160 Calories", f.Controle<ListBox>("listBox1").Items[9]);
            // In the planning file the recipe is stored with a --- prefix, which the day list
            // shows as Rec.
            Assert.Equal("---Soupe", Lire(d, Path.Combine("Profil", "planning.xml")).Rows[1]["aliment"]);

            // One personal recipe already exists, so a cap of 1 refuses Add.
            Banc.Poser(f, "Z_RECPERSO", 1);
            Repondeur r = new Repondeur();
            r.Pendant(() => f.Appeler("pictureBox32_Click"));
            Assert.Equal(new[] { "Votre licence permet d'obtenir un maximum de 1 recipes" }, r.Messages);

            // The search text holds a wildcard and an unclosed bracket. The search must report
            // zero results and show no message.
            f.Controle<TextBox>("textBox20").Text = "S*e [";
            r = new Repondeur();
            r.Pendant(() => f.Appeler("pictureBox36_Click"));
            Assert.Empty(r.Messages);
            Assert.Equal("0 recettes trouvées", f.Texte("label72"));
        }
    }
}
