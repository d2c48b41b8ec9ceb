/*
 * Checks the weight, blood pressure and pulse log of Form14, opened from Form1's button8. A letter
 * in the weight box is refused, two entries are added and listed by day, and one is deleted. A
 * fresh Form14 on the same folder then reads back what remains. The profile's constantes.xml does
 * not exist until these adds write it.
 */
using System;
using System.Data;
using System.IO;
using TELNOVIA;
using Xunit;

namespace Lorvinia.Tests
{
    public class ConstantesTests
    {
        [Fact]
        public void SuiviPoidsTensionPouls()
        {
            string d = Banc.Dossier();
            Form1 f = Banc.Ouvrir(d);
            string fichier = Path.Combine(d, "Profil", "constantes.xml");
            Assert.False(File.Exists(fichier));
            string[] liste = null;
            Repondeur r = new Repondeur
            {
                Dialogue = dlg =>
                {
                    Form14 c = (Form14)dlg;
                    Assert.Equal("Suivi du Poids, Tension et Pouls au réveil pour Profil", c.Text);
                    // The letter O in 7O triggers the only message of the test.
                    c.textBox1.Text = "7O";
                    c.dateTimePicker1.Value = new DateTime(2026, 12, 10);
                    c.textBox1.Text = "71,5";
                    c.textBox2.Text = "13";
                    c.textBox3.Text = "8";
                    c.textBox4.Text = "64";
                    c.button1.PerformClick();
                    // The second entry, on an earlier day, changes only the weight; pressure and
                    // pulse keep 13, 8 and 64.
                    c.dateTimePicker1.Value = new DateTime(2026, 11, 2);
                    c.textBox1.Text = "73";
                    c.button1.PerformClick();
                    liste = c.listBox1.Lignes().ToArray();
                    // Index 1 is the later day, since earlier days are listed first; button2
                    // removes it after the list was captured.
                    c.listBox1.SelectedIndex = 1;
                    c.button2.PerformClick();
                    c.Close();
                }
            };
            r.Pendant(() => f.Appeler("button8_Click"));
            Assert.Equal(new[] { "Caractère incorrect pour un nombre - Utiliser la virgule comme séparateur décimal" }, r.Messages);
            Assert.Equal(new[] { "02/11/2026   73 kg   13 / 8   64", "10/12/2026   71,5 kg   13 / 8   64" }, liste);
            DataSet ds = new DataSet();
            ds.ReadXml(fichier);
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            // Row 0 is the file's version row, stored in the poids column; row 1 keeps the day,
            // the weight and a yyyyMMdd datetri.
            Assert.Equal("Version_file_Constantes_06.11.12", ds.Tables[0].Rows[0]["poids"]);
            Assert.Equal(new object[] { "02/11/2026", "73", "20261102" }, new[] { ds.Tables[0].Rows[1]["date"], ds.Tables[0].Rows[1]["poids"], ds.Tables[0].Rows[1]["datetri"] });

            Form14 encore = new Form14("Profil", "FR") { CHEMIN = d };
            new Repondeur { Dialogue = dlg => { liste = ((Form14)dlg).listBox1.Lignes().ToArray(); dlg.Close(); } }.Pendant(() => encore.ShowDialog());
            Assert.Equal(new[] { "02/11/2026   73 kg   13 / 8   64" }, liste);
        }
    }
}
