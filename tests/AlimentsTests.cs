/*
 * Drives the food tabs of Form1 through Banc and Repondeur against a fresh copy of the data. The
 * tests cover the catalogue tree, its details and search, the licence caps, favourites, and adding
 * a food through Form3. They also walk the personal foods tab from adding a food, through a meal,
 * to deleting it. Each test writes its own aliments.xml with three foods in two categories. It
 * then checks labels, tree nodes, and the XML files the handlers write back, while Repondeur
 * records message boxes and answers dialogs with the given callback.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using TELNOVIA;
using Xunit;

namespace Lorvinia.Tests
{
    public class AlimentsTests
    {
        /// <summary>
        /// Pomme and Poire go under Fruits and Riz under Céréales, so the tree gets two categories.
        /// </summary>
        static string Catalogue()
        {
            string d = Banc.Dossier();
            Banc.Aliments(d, "aliments.xml",
                new[] { "Pomme", "0,3", "14", "0,2", "g", "100", "52", "Fruits" },
                new[] { "Poire", "0,4", "15", "0,1", "g", "100", "57", "Fruits" },
                new[] { "Riz", "7", "80", "1", "g", "100", "360", "Céréales" });
            return d;
        }

        /// <summary>
        /// Returns the first table, which holds the RECORD rows.
        /// </summary>
        static DataTable Lire(string fichier)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(fichier);
            return ds.Tables[0];
        }

        /// <summary>
        /// Fills Form3 and presses its button1: the category goes in comboBox1 and the values fill
        /// the boxes in the listed order, used by the tests as name, reference quantity, unit,
        /// protein, carbs, fat and calories; boxes past the last value keep their text.
        /// </summary>
        static void Remplir(Form dialogue, string categorie, params string[] valeurs)
        {
            Form3 d = (Form3)dialogue;
            d.comboBox1.Text = categorie;
            TextBox[] champs = { d.textBox3, d.textBox1, d.textBox2, d.textBox4, d.textBox5, d.textBox6, d.textBox7 };
            for (int i = 0; i < valeurs.Length; i++) champs[i].Text = valeurs[i];
            d.button1.PerformClick();
        }

        [Fact]
        public void ListeDetailsRechercheEtPlafond()
        {
            Form1 f = Banc.Ouvrir(Catalogue());
            TreeView arbre = f.Controle<TreeView>("treeView1");
            // Categories keep file order while foods are sorted by name inside them, which is why
            // Poire is the first child of Fruits.
            Assert.Equal(new[] { "Fruits", "Céréales" }, new[] { arbre.Nodes[0].Text, arbre.Nodes[1].Text });
            f.Choisir("treeView1", arbre.Nodes[0].Nodes[0]);
            Assert.Equal(new[] { "Poire", "Pour 100 g (57 Calories)", "0,4", "15", "0,1", "g", "100", "57" },
                new[] { f.Texte("label3"), f.Texte("label4"), f.Texte("label5"), f.Texte("label7"), f.Texte("label8"), f.Texte("label10"), f.Texte("textBox3"), f.Texte("textBox4") });
            // The reference quantity and calorie boxes of the five catalogue tabs only show the catalogue's values.
            foreach (string boite in new[] { "textBox3", "textBox4", "textBox9", "textBox10", "textBox13", "textBox14", "textBox17", "textBox18", "textBox22", "textBox23" })
                Assert.True(f.Controle<TextBox>(boite).ReadOnly, boite);

            // Search ignores case: riz finds Riz.
            f.Controle<TextBox>("textBox1").Text = "riz";
            f.Appeler("pictureBox3_Click");
            Assert.Equal("1 aliments trouvés", f.Texte("label2"));
            Assert.Equal("Riz", arbre.Nodes[0].Nodes[0].Text);
            // pictureBox4 drops the filter and brings back all three foods.
            f.Appeler("pictureBox4_Click");
            Assert.Equal("3 aliments trouvés", f.Texte("label2"));
            Repondeur r = new Repondeur();
            r.Pendant(() => f.Appeler("pictureBox3_Click"));
            Assert.Equal(new[] { "Saisir un ou plusieurs mots clés de recherche" }, r.Messages);
            // Wildcard and bracket characters raise no error message; they simply match nothing.
            f.Controle<TextBox>("textBox1").Text = "P*e [";
            r = new Repondeur();
            r.Pendant(() => f.Appeler("pictureBox3_Click"));
            Assert.Empty(r.Messages);
            Assert.Equal("0 aliments trouvés", f.Texte("label2"));

            // With the cap at 2 only the first two foods load, Pomme and Poire, so a single
            // category remains.
            Banc.Poser(f, "Z_MAXALIM", 2);
            f.init_aliments("");
            Assert.Equal("2 aliments trouvés", f.Texte("label2"));
            Assert.Equal(1, arbre.Nodes.Count);
            Assert.Equal(2, arbre.Nodes[0].Nodes.Count);
        }

        [Fact]
        public void FavoriEtAjoutALaBaseParForm3()
        {
            string d = Catalogue();
            Form1 f = Banc.Ouvrir(d);
            TreeView arbre = f.Controle<TreeView>("treeView1");
            // Child 1 of Fruits is Pomme, since Poire sorts first.
            f.Choisir("treeView1", arbre.Nodes[0].Nodes[1]);
            Repondeur r = new Repondeur();
            r.Pendant(() => f.Appeler("pictureBox52_Click"));
            Assert.Equal(new[] { "Pomme a bien été ajouté à la catégorie Favoris de l'onglet 'Mes Aliments'" }, r.Messages);
            Assert.Equal("Favoris", f.Controle<TreeView>("treeView3").Nodes[0].Text);
            // Row 0 of mesaliments.xml precedes the new favourite, which carries the catalogue
            // values with Favoris as its category.
            DataRow favori = Lire(Path.Combine(d, "mesaliments.xml")).Rows[1];
            Assert.Equal(new object[] { "Pomme", "100", "g", "0,3", "14", "0,2", "52", "Favoris" },
                new[] { favori["aliment"], favori["pour"], favori["unite"], favori["proteine"], favori["glucide"], favori["lipide"], favori["calorie"], favori["categorie"] });

            // Form3 refuses a letter in a number box, an empty category and an empty calorie box, then adds.
            r = new Repondeur();
            int essai = 0;
            r.Dialogue = dlg =>
            {
                Form3 d3 = (Form3)dlg;
                Assert.Equal(new[] { "Fruits", "Céréales" }, new[] { d3.comboBox1.Items[0], d3.comboBox1.Items[1] });
                // A letter in a number box is refused at once: the box empties and the
                // decimal-comma message is raised.
                d3.textBox7.Text = "5x";
                Assert.Equal("", d3.textBox7.Text);
                Remplir(dlg, "", "Kiwi");
                Remplir(dlg, "Fruits", "Kiwi", "100", "g", "1", "10", "0,5", "");
                // Records whether the dialog opened with an empty mode; the assert after the
                // dialog expects that.
                essai = d3.mode == "" ? 1 : 2;
                Remplir(dlg, "Fruits", "Kiwi", "100", "g", "1", "10", "0,5", "61");
            };
            r.Pendant(() => f.Appeler("pictureBox26_Click"));
            Assert.Equal(1, essai);
            Assert.Equal(new[] { "Caractère incorrect pour un nombre - Utiliser la virgule comme séparateur décimal", "Saisir le nom et la catégorie de l'aliment",
                "Saisir la quantité de référence, les protéines, les glucides, les lipides et les calories" }, r.Messages);
            // Only the third attempt adds: Kiwi becomes row 4, after the version row and the three
            // foods.
            Assert.Equal("4 aliments trouvés", f.Texte("label2"));
            Assert.Equal("Kiwi", Lire(Path.Combine(d, "aliments.xml")).Rows[4]["aliment"]);

            // Pressing button2 instead adds no row, so the count stays at five.
            r = new Repondeur { Dialogue = dlg => ((Form3)dlg).button2.PerformClick() };
            r.Pendant(() => f.Appeler("pictureBox26_Click"));
            Assert.Equal(5, Lire(Path.Combine(d, "aliments.xml")).Rows.Count);
        }

        [Fact]
        public void MesAlimentsAjoutPlafondRechercheRepasEtSuppression()
        {
            string d = Catalogue();
            Form1 f = Banc.Ouvrir(d);
            // A cap of one personal food lets the first add through and refuses the second.
            Banc.Poser(f, "Z_MAXALIMPERSO", 1);
            Repondeur r = new Repondeur { Dialogue = dlg => Remplir(dlg, "Fruits", "Kiwi", "100", "g", "1", "10", "0,5", "60") };
            r.Pendant(() => f.Appeler("pictureBox25_Click"));
            TreeView arbre = f.Controle<TreeView>("treeView3");
            Assert.Equal("Kiwi", arbre.Nodes[0].Nodes[0].Text);
            Assert.Equal("1 aliments trouvés", f.Texte("label49"));
            r.Pendant(() => f.Appeler("pictureBox25_Click"));
            Assert.Equal(new[] { "Votre licence permet de saisir jusqu'à un maximum de 1 aliments" }, r.Messages);

            f.Controle<TextBox>("textBox12").Text = "ananas";
            // Enter in textBox12 searches; ananas matches nothing, so the tree empties.
            f.Appeler("textBox12_KeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(0, arbre.Nodes.Count);
            f.Controle<TextBox>("textBox12").Text = "kiw";
            f.Appeler("pictureBox23_Click");
            Assert.Equal(1, arbre.Nodes.Count);

            f.Choisir("treeView3", arbre.Nodes[0].Nodes[0]);
            f.Controle<TextBox>("textBox11").Text = "200";
            f.Controle<ComboBox>("comboBox3").SelectedIndex = 0;
            f.Appeler("pictureBox21_Click");
            // 200 g of a food given per 100 g doubles each value: protein 1 becomes 2, carbs 10
            // become 20, fat 0,5 becomes 1,0 and calories 60 become 120.
            Assert.Equal("   (200g) Kiwi ==> 2Prot. 20Gluc. 1,0Lip. = 120 Calories", f.Controle<ListBox>("listBox1").Items[1]);

            r = new Repondeur();
            // With a category node selected, delete refuses and shows a message.
            f.Choisir("treeView3", arbre.Nodes[0]);
            r.Pendant(() => f.Appeler("pictureBox24_Click"));
            Assert.Equal(new[] { "Il s'agit d'une catégorie. Choisir un aliment" }, r.Messages);
            f.Choisir("treeView3", arbre.Nodes[0].Nodes[0]);
            f.Appeler("pictureBox24_Click");
            Assert.Equal(0, arbre.Nodes.Count);
            // Only the row ahead of Kiwi remains in mesaliments.xml.
            Assert.Equal(1, Lire(Path.Combine(d, "mesaliments.xml")).Rows.Count);
        }
    }
}
