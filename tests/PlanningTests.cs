/*
 * Checks the day view of the planning tab: its list lines, the totals against the profile's goals,
 * the progress bars, day navigation, deletions, the shopping list and copying a day. Planifier
 * builds the common fixture. It puts three entries on today (a food, a recipe marked by the ---
 * prefix and an exercise at period 6), one on tomorrow and one three days back. It then reloads
 * the day so listBox1 and the labels reflect them. Totaux reads the total and percent label pairs
 * in calorie, protein, glucide and lipid order.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using TELNOVIA;
using Xunit;

namespace Lorvinia.Tests
{
    public class PlanningTests
    {
        /// <summary>
        /// Read once, so every date in a test is relative to the same day.
        /// </summary>
        static readonly DateTime Jour = DateTime.Today;

        static Form1 Planifier(out string d)
        {
            d = Banc.Dossier();
            Form1 f = Banc.Ouvrir(d);
            string p = Path.Combine(d, "Profil");
            Planning.Ajouter(p, f, "0", "Pomme", "150", "g", "30", "300", "10", "1000");
            Planning.Ajouter(p, f, "2", "---Soupe", "300", "g", "10", "20", "5", "400");
            Planning.Ajouter(p, f, "6", "Marche", "1", "heure", "70", "kg", "0", "200");
            Planning.Ajouter(p, f, "4", "Pomme", "100", "g", "0,3", "14", "0,2", "52", Jour.AddDays(1));
            Planning.Ajouter(p, f, "1", "Riz", "80", "g", "6", "64", "1", "288", Jour.AddDays(-3));
            // The day reloaded is whatever dateTimePicker1 holds, which the tests assume is today.
            f.lire_planning_profil("Profil", f.Controle<DateTimePicker>("dateTimePicker1").Value.ToString());
            return f;
        }

        static string[] Totaux(Form1 f)
        {
            return new[] { f.Texte("label18"), f.Texte("label22"), f.Texte("label19"), f.Texte("label23"), f.Texte("label20"), f.Texte("label24"), f.Texte("label21"), f.Texte("label25") };
        }

        [Fact]
        public void JourneeTotauxBarresNavigationEtSuppressions()
        {
            string d;
            Form1 f = Planifier(out d);
            ListBox jour = f.Controle<ListBox>("listBox1");
            // Recipes show with Rec. in place of the --- prefix, and the exercise shows its kg
            // value instead of nutrients.
            Assert.Equal("   (150g) Pomme ==> 30Prot. 300Gluc. 10Lip. = 1000 Calories", jour.Items[1]);
            Assert.Equal("   Rec. (300g) Soupe ==> 10Prot. 20Gluc. 5Lip. = 400 Calories", jour.Items[6]);
            Assert.Equal("   (1heure) Marche ==> 70 kg = 200 Calories", jour.Items[15]);
            // Calories are 1000 + 400 − 200 = 1200, the exercise being subtracted, and 1200 of
            // 2000 is 60%. Proteins 30 + 10 = 40 of 75 give 53%, glucides 320 of 275 give 116%,
            // and lipids 15 of 67 give 22%.
            Assert.Equal(new[] { "1200/2000", "60%", "40/75", "53%", "320/275", "116%", "15/67", "22%" }, Totaux(f));
            Assert.Equal(new[] { 150, 132, 40, 55 }, new[] { f.Controle<PictureBox>("pictureBox6").Width, f.Controle<PictureBox>("pictureBox8").Width, f.Controle<PictureBox>("pictureBox11").Width, f.Controle<PictureBox>("pictureBox9").Width });
            // The glucide bar, over its goal, takes pictureBox14's image, while the calorie bar
            // takes pictureBox15's.
            Assert.Same(f.Controle<PictureBox>("pictureBox14").BackgroundImage, f.Controle<PictureBox>("pictureBox11").BackgroundImage);
            Assert.Same(f.Controle<PictureBox>("pictureBox15").BackgroundImage, f.Controle<PictureBox>("pictureBox6").BackgroundImage);

            // An empty day has 14 lines and each entry adds one. Tomorrow has one entry, so it
            // shows 15 lines, with the 100 g Pomme at 9 under period 4.
            f.Appeler("pictureBox1_Click");
            Assert.Equal("   (100g) Pomme ==> 0,3Prot. 14Gluc. 0,2Lip. = 52 Calories", jour.Items[9]);
            Assert.Equal(15, jour.Items.Count);
            // Two steps back reach yesterday, which is empty (the Riz entry is three days back),
            // hence 14. One step forward returns to today.
            f.Appeler("pictureBox2_Click");
            f.Appeler("pictureBox2_Click");
            Assert.Equal(14, jour.Items.Count);
            f.Appeler("pictureBox1_Click");

            // Removing the Pomme at index 1 shifts the recipe from 6 to 5, which is why the second
            // delete selects 5.
            jour.SelectedIndex = 1;
            f.Appeler("pictureBox16_Click");
            jour.SelectedIndex = 5;
            Assert.StartsWith("   Rec. ", jour.Items[5].ToString());
            f.Appeler("pictureBox16_Click");
            // Only the exercise is left today, so calories become −200 against 2000.
            Assert.Equal(15, jour.Items.Count);
            Assert.Equal("-200/2000", f.Texte("label18"));
            DataSet ds = new DataSet();
            ds.ReadXml(Path.Combine(d, "Profil", "planning.xml"));
            // Three entries remain across all days. As in the recipe test, the file holds one row
            // ahead of its entries, so the count is 4.
            Assert.Equal(4, ds.Tables[0].Rows.Count);

            // After a Yes, pictureBox17 clears the whole day and drops the exercise line (14). On
            // an empty day it only reports that nothing is there. Tomorrow still has its entry
            // (15).
            new Repondeur { Reponse = DialogResult.Yes }.Pendant(() => f.Appeler("pictureBox17_Click"));
            Assert.Equal(14, jour.Items.Count);
            Repondeur r = new Repondeur();
            r.Pendant(() => f.Appeler("pictureBox17_Click"));
            Assert.Equal(new[] { "Il n'y a rien à supprimer" }, r.Messages);
            f.Appeler("pictureBox1_Click");
            Assert.Equal(15, jour.Items.Count);
        }

        /// <summary>
        /// The shopping list sums quantities by item: 150 g today plus 100 g tomorrow give 250 g
        /// Pomme. The Riz three days back and the exercise are not in it, and the recipe keeps its
        /// Rec. label.
        /// </summary>
        [Fact]
        public void ListeDesCourses()
        {
            string d;
            Form1 f = Planifier(out d);
            string[] liste = null;
            new Repondeur
            {
                Dialogue = dlg =>
                {
                    // Form9 opens on the current profile. button1 fills its list, which is read
                    // before closing.
                    Form9 courses = (Form9)dlg;
                    Assert.Equal("Profil", courses.textBox1.Text);
                    courses.button1.PerformClick();
                    liste = courses.listBox1.Lignes().ToArray();
                    courses.Close();
                }
            }.Pendant(() => f.Appeler("pictureBox48_Click"));
            Assert.Equal(new[] { "250 g Pomme", "300 g Rec. Soupe" }, liste);
        }

        /// <summary>
        /// Form16 is driven through three attempts in one dialog: the same source and target, an
        /// empty source day five days ahead, and then today to two days ahead. All three entries
        /// are copied, the exercise included, and the target day then reads exactly like the
        /// source.
        /// </summary>
        [Fact]
        public void CopieDUneDateEtSesRefus()
        {
            string d;
            Form1 f = Planifier(out d);
            string[] source = f.Controle<ListBox>("listBox1").Lignes().ToArray();
            string[] totaux = Totaux(f);
            Repondeur r = new Repondeur
            {
                Dialogue = dlg =>
                {
                    Form16 copie = (Form16)dlg;
                    copie.dateTimePicker2.Value = Jour;
                    // dateTimePicker1 is the source and dateTimePicker2 the target, as the
                    // expected messages show.
                    copie.button1.PerformClick();
                    copie.dateTimePicker1.Value = Jour.AddDays(5);
                    copie.button1.PerformClick();
                    copie.dateTimePicker1.Value = Jour;
                    copie.dateTimePicker2.Value = Jour.AddDays(2);
                    copie.button1.PerformClick();
                    copie.Close();
                }
            };
            r.Pendant(() => f.Appeler("pictureBox51_Click_2"));
            Assert.Equal(new[] { "Les deux dates sont identiques", "Rien n'est planifié le " + Jour.AddDays(5).ToString("dd/MM/yyyy"),
                "3 éléments copiés vers le " + Jour.AddDays(2).ToString("dd/MM/yyyy") }, r.Messages);
            // The main picker is moved to the target day and the day is reloaded. Both the lines
            // and the totals must then match what was captured before the dialog.
            f.Controle<DateTimePicker>("dateTimePicker1").Value = Jour.AddDays(2);
            f.lire_planning_profil("Profil", f.Controle<DateTimePicker>("dateTimePicker1").Value.ToString());
            Assert.Equal(source, f.Controle<ListBox>("listBox1").Lignes().ToArray());
            Assert.Equal(totaux, Totaux(f));
        }
    }
}
