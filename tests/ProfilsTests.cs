/*
 * Checks the profile editor Form5 and the profile list on Form1, reading profils.xml directly to
 * see what was stored. Saisir fills a Form5 shown inside Repondeur. The first test checks the
 * computed values for a metric case and an imperial case. The second walks through editing the
 * current profile, creating a new one past its refusals, the licence cap, switching the current
 * profile and deleting.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using TELNOVIA;
using Xunit;

namespace Lorvinia.Tests
{
    public class ProfilsTests
    {
        /// <summary>
        /// Reads profils.xml from the program folder. Each row is a profile, with columns such as
        /// profil, default, calmax, objectif and imc.
        /// </summary>
        static DataTable Profils(string d)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(d, "profils.xml"));
            return ds.Tables[0];
        }

        // Fills Form5 as a user does: identity, body, goal, then Calculate and OK.
        static Form5 Saisir(Form dialogue, string nom, string sexe, string age, string poids, string unitePoids, string taille, string uniteTaille, string pouces, int objectif)
        {
            Form5 d = (Form5)dialogue;
            d.textBox3.Text = nom;
            d.comboBox1.Text = sexe;
            d.textBox7.Text = age;
            d.textBox6.Text = poids;
            d.comboBox2.Text = unitePoids;
            d.textBox5.Text = taille;
            d.comboBox3.Text = uniteTaille;
            d.textBox16.Text = pouces;
            // objectif is an index in listBox1. As the calculation test's numbers show, 0 gives
            // 500 kcal below the energy need and 1 keeps it equal.
            d.listBox1.SelectedIndex = objectif;
            // button3 is Calculate; it has to run before OK for the calorie field to be filled.
            d.button3.PerformClick();
            return d;
        }

        [Fact]
        public void CalculMetriqueEtImperial()
        {
            Form5 d = new Form5("A", new ListBox(), "FR");
            d.checkBox2.Checked = true;
            new Repondeur { Dialogue = dlg => Saisir(dlg, "Marie", "Femme", "30", "60", "kg", "165", "cm", "", 0).Close() }.Pendant(() => d.ShowDialog());
            // Metric: 60 kg over 1.65 m squared is 22.04, shown as 22,0. Goal 0 gives 2161 − 500 =
            // 1661 kcal. The grams follow a 15/55/30 split at 4, 4 and 9 kcal per gram: 1661 ×
            // 0.15 / 4 ≈ 62, 1661 × 0.55 / 4 ≈ 228 and 1661 × 0.30 / 9 ≈ 55.
            Assert.Equal(new[] { "22,0", "1384", "2161", "1661", "62", "228", "55" },
                new[] { d.IMC.Text, d.MB.Text, d.BE.Text, d.textBox11.Text, d.textBox12.Text, d.textBox13.Text, d.textBox14.Text });
            d = new Form5("A", new ListBox(), "US");
            new Repondeur { Dialogue = dlg => Saisir(dlg, "Tom", "Man", "40", "176", "lbs", "5", "feet", "10", 1).Close() }.Pendant(() => d.ShowDialog());
            // Imperial: 176 lbs is 79.8 kg and 5 feet 10 inches is 177.8 cm, so the BMI is 25.3.
            // Goal 1 keeps 2141 kcal, and 2141 × 0.15 / 4 ≈ 80 g of protein.
            Assert.Equal(new[] { "25,3", "1784", "2141", "2141", "80", "294", "71" },
                new[] { d.IMC.Text, d.MB.Text, d.BE.Text, d.textBox11.Text, d.textBox12.Text, d.textBox13.Text, d.textBox14.Text });
        }

        [Fact]
        public void ModificationNouveauProfilPlafondDoublonActuelEtSuppression()
        {
            string d = Banc.Dossier();
            Form1 f = Banc.Ouvrir(d);
            ListBox liste = f.Controle<ListBox>("listBox3");
            // The shipped data has one profile, the current one: modifying it replaces its row.
            liste.SelectedIndex = 0;
            // Modify opens Form5 with the name read-only and the stored goal selected. Only the
            // calorie field is changed before OK.
            new Repondeur
            {
                Dialogue = dlg =>
                {
                    Form5 p = (Form5)dlg;
                    Assert.True(p.textBox3.ReadOnly);
                    Assert.Equal(1, p.listBox1.SelectedIndex);
                    p.textBox11.Text = "1800";
                    p.button1.PerformClick();
                }
            }.Pendant(() => f.Appeler("button4_Click"));
            DataRow profil = Profils(d).Rows[0];
            Assert.Equal(1, Profils(d).Rows.Count);
            // The row is replaced in place: there is still one row, still marked OUI as default,
            // now with the new calmax.
            Assert.Equal(new object[] { "Profil", "OUI", "1800" }, new[] { profil["profil"], profil["default"], profil["calmax"] });

            Repondeur r = new Repondeur
            {
                Dialogue = dlg =>
                {
                    // The dialog stays open after each refused OK, so one Form5 serves every
                    // attempt: the existing name first, then a new name with zero calories, then
                    // Calculate and a successful OK.
                    Form5 p = Saisir(dlg, "Profil", "Femme", "30", "60", "kg", "165", "cm", "", 0);
                    p.button1.PerformClick();
                    p.textBox3.Text = "Marie";
                    p.textBox11.Text = "0";
                    p.button1.PerformClick();
                    p.button3.PerformClick();
                    p.button1.PerformClick();
                }
            };
            r.Pendant(() => f.Appeler("button3_Click"));
            Assert.Equal(new[] { "Le profil Profil existe déjà", "Les calories et les grammes par jour doivent être supérieurs à zéro (bouton Calculer)" }, r.Messages);
            // Saving creates the profile's folder together with its planning file.
            Assert.True(File.Exists(Path.Combine(d, "Marie", "planning.xml")));
            // The new profile is listed first, and the current profile keeps its (Actuel) prefix.
            Assert.Equal(new[] { "Marie", "(Actuel) Profil" }, liste.Lignes());
            DataRow marie = Profils(d).Select("profil = 'Marie'")[0];
            Assert.Equal(new object[] { "Marie", "NON", "1161", "0", "22,0" }, new[] { marie["profil"], marie["default"], marie["calmax"], marie["objectif"], marie["imc"] });

            // Two profiles now exist, so a cap of 2 refuses Add.
            Banc.Poser(f, "Z_NBPROFIL", 2);
            r = new Repondeur();
            r.Pendant(() => f.Appeler("button3_Click"));
            Assert.Equal(new[] { "Votre licence permet de saisir jusqu'à un maximum de 2 profils" }, r.Messages);

            r = new Repondeur();
            liste.SelectedIndex = 1;
            // Index 1 is the current profile, which cannot be deleted.
            r.Pendant(() => f.Appeler("button5_Click"));
            Assert.Equal(new[] { "Vous ne pouvez pas supprimer le profil courant (Actuel)" }, r.Messages);

            // An entry is planned for Marie first so the switch has something to show: 130 kcal
            // against Marie's 1161.
            Planning.Ajouter(Path.Combine(d, "Marie"), f, "0", "Pain", "50", "g", "4", "25", "1", "130");
            liste.SelectedIndex = 0;
            // button6 makes the selected profile current: the (Actuel) prefix moves, curprofil
            // changes and the day view shows Marie's planning.
            f.Appeler("button6_Click");
            Assert.Equal(new[] { "(Actuel) Marie", "Profil" }, liste.Lignes());
            Assert.Equal("Marie", f.curprofil);
            Assert.Equal("130/1161", f.Texte("label18"));
            Assert.Equal("   (50g) Pain ==> 4Prot. 25Gluc. 1Lip. = 130 Calories", f.Controle<ListBox>("listBox1").Items[1]);

            liste.SelectedIndex = 1;
            // Deleting after a Yes removes both the profile's folder and its row in profils.xml.
            new Repondeur { Reponse = DialogResult.Yes }.Pendant(() => f.Appeler("button5_Click"));
            Assert.Equal(new[] { "(Actuel) Marie" }, liste.Lignes());
            Assert.False(Directory.Exists(Path.Combine(d, "Profil")));
            Assert.Equal(1, Profils(d).Rows.Count);
            r = new Repondeur();
            liste.SelectedIndex = 0;
            // With a single profile left, deletion is refused with the last-profile message.
            r.Pendant(() => f.Appeler("button5_Click"));
            Assert.Equal(new[] { "Vous ne pouvez pas supprimer le dernier profil restant. Au moins 1 profil doit exister" }, r.Messages);
        }
    }
}
