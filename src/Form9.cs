/*
 * Builds a shopping list for one profile. A click reads that profile's planning.xml and keeps the
 * rows whose day lies between the two pickers. It adds up their quantities per name and unit in a
 * sorted dictionary, then lists the totals. textBox1 must hold the profile folder name before the
 * click, because the file path joins CHEMIN, that name and planning.xml with backslashes. Any
 * exception while reading or summing ends in a message box with its text, and the list stays
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace TELNOVIA
{
    /// <summary>
    /// Liste des courses (pictureBox48) : les aliments et recettes du planning du profil
    /// (textBox1) entre deux dates, sommés par nom et unité. Les exercices n'y figurent pas.
    /// </summary>
    public class Form9 : Form
    {
        public TextBox textBox1 = new TextBox();
        public DateTimePicker dateTimePicker1 = new DateTimePicker();
        public DateTimePicker dateTimePicker2 = new DateTimePicker();
        public Button button1 = new Button();
        public ListBox listBox1 = new ListBox();
        /// <summary>
        /// Folder of the running executable; profile folders are looked up beneath it.
        /// </summary>
        public string CHEMIN = Path.GetDirectoryName(Application.ExecutablePath);

        public Form9()
        {
            textBox1.ReadOnly = true;
            textBox1.Bounds = new System.Drawing.Rectangle(10, 10, 200, 20);
            Controls.Add(new Label { Text = "Du", Bounds = new System.Drawing.Rectangle(10, 42, 30, 20) });
            dateTimePicker1.Bounds = new System.Drawing.Rectangle(40, 40, 200, 20);
            Controls.Add(new Label { Text = "au", Bounds = new System.Drawing.Rectangle(250, 42, 30, 20) });
            dateTimePicker2.Bounds = new System.Drawing.Rectangle(280, 40, 200, 20);
            // The end picker starts six days after today, so with the start picker on today the
            // default range covers seven days, both ends included.
            dateTimePicker2.Value = DateTime.Today.AddDays(6);
            button1.Text = "Afficher la liste";
            button1.Bounds = new System.Drawing.Rectangle(490, 38, 130, 26);
            button1.Click += new EventHandler(button1_Click);
            listBox1.Bounds = new System.Drawing.Rectangle(10, 72, 610, 360);
            Controls.AddRange(new Control[] { textBox1, dateTimePicker1, dateTimePicker2, button1, listBox1 });
            ClientSize = new System.Drawing.Size(630, 442);
            StartPosition = FormStartPosition.CenterParent;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // fr-FR parses and prints quantities with a comma as decimal separator, matching
            // values such as 0,5 in the planning file.
            CultureInfo virgule = new CultureInfo("fr-FR", false);
            listBox1.Items.Clear();
            try
            {
                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\" + textBox1.Text + "\\planning.xml");
                ds.Dispose();
                // The bounds and each row's datetri are all yyyyMMdd strings, so string order
                // follows day order and the pickers' time of day is dropped.
                string debut = dateTimePicker1.Value.ToString("yyyyMMdd");
                string fin = dateTimePicker2.Value.ToString("yyyyMMdd");
                SortedDictionary<string, decimal> courses = new SortedDictionary<string, decimal>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    string aliment = dr["aliment"].ToString();
                    // Skips rows with periodeday 6, the Version_file header row and rows outside
                    // the range; both bounds are inclusive, so a row dated exactly on the end day
                    // is kept.
                    if (dr["periodeday"].ToString() == "6" || aliment.StartsWith("Version_file") || string.Compare(dr["datetri"].ToString(), debut) < 0 || string.Compare(dr["datetri"].ToString(), fin) > 0)
                    {
                        continue;
                    }
                    // A leading --- marks a recipe: ---Soupe is listed as Rec. Soupe.
                    if (aliment.StartsWith("---"))
                    {
                        aliment = "Rec. " + aliment.Substring(3);
                    }
                    // The tab keeps one entry per name and unit pair, so the same food in grams
                    // and in another unit stays on two lines; the key order also sorts the list by
                    // name, then unit.
                    string cle = aliment + "\t" + dr["unite"].ToString();
                    decimal qte;
                    // A quantity that does not parse leaves qte at zero, so that row adds nothing.
                    decimal.TryParse(dr["qte"].ToString(), NumberStyles.Number, virgule, out qte);
                    // Accumulates per key: two Pomme rows in g with 150 and 100 give 250.
                    courses[cle] = (courses.ContainsKey(cle) ? courses[cle] : 0) + qte;
                }
                foreach (KeyValuePair<string, decimal> article in courses)
                {
                    string[] cle = article.Key.Split('\t');
                    // Shown as quantity, unit, then name, for example 250 g Pomme.
                    listBox1.Items.Add(article.Value.ToString(virgule) + " " + cle[1] + " " + cle[0]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
