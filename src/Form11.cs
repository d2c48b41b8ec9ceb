/*
 * Builds a text report of one profile's planning and prints it page by page. The button sends
 * printDocument1 to the default printer. BeginPrint then reads planning.xml from the folder named
 * by textBox1 under the executable's directory, keeps the rows in the chosen date range, and turns
 * them into a flat list of lines. PrintPage draws those lines from a shared index, so each page
 * continues where the previous one stopped. When exercices is set, only exercise rows are kept.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace TELNOVIA
{
    /// <summary>
    /// Impression des menus du profil (textBox1) entre deux dates (pictureBox49) : pour chaque
    /// date planifiée, les repas avec leurs lignes et les totaux du jour comptés comme
    /// lire_planning_profil les compte. Form12 imprime de même les seuls exercices.
    /// </summary>
    public class Form11 : Form
    {
        public TextBox textBox1 = new TextBox();
        public DateTimePicker dateTimePicker1 = new DateTimePicker();
        public DateTimePicker dateTimePicker2 = new DateTimePicker();
        public Button button1 = new Button();
        public PrintDocument printDocument1 = new PrintDocument();
        public string CHEMIN = Path.GetDirectoryName(Application.ExecutablePath);
        // Vrai pour Form12 : seules les lignes d'exercices (periodeday "6") sont imprimées.
        public bool exercices = false;
        /// <summary>
        /// The flat report, built once per print job by BeginPrint and only read by PrintPage.
        /// </summary>
        private List<string> lignes = new List<string>();
        /// <summary>
        /// Index of the next line to print; it is kept across PrintPage calls so each page resumes
        /// after the last line drawn.
        /// </summary>
        private int position = 0;
        public Talralin.Utility.syskshellsystem.syskshell mylib = new Talralin.Utility.syskshellsystem.syskshell();

        public Form11()
        {
            textBox1.ReadOnly = true;
            textBox1.Bounds = new Rectangle(10, 10, 200, 20);
            Controls.Add(new Label { Text = "Du", Bounds = new Rectangle(10, 42, 30, 20) });
            dateTimePicker1.Bounds = new Rectangle(40, 40, 200, 20);
            Controls.Add(new Label { Text = "au", Bounds = new Rectangle(250, 42, 30, 20) });
            dateTimePicker2.Bounds = new Rectangle(280, 40, 200, 20);
            // With the start picker left at today, the range covers today through six days later.
            dateTimePicker2.Value = DateTime.Today.AddDays(6);
            button1.Text = "Imprimer";
            button1.Bounds = new Rectangle(490, 38, 110, 26);
            button1.Click += new EventHandler(button1_Click);
            printDocument1.BeginPrint += new PrintEventHandler(printDocument1_BeginPrint);
            printDocument1.PrintPage += new PrintPageEventHandler(printDocument1_PrintPage);
            Controls.AddRange(new Control[] { textBox1, dateTimePicker1, dateTimePicker2, button1 });
            ClientSize = new Size(610, 76);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }

        // Imprime sur l'imprimante par défaut.
        private void button1_Click(object sender, EventArgs e)
        {
            printDocument1.Print();
        }

        // Relit le planning à chaque impression, qui repart du début.
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // Values in the XML are parsed with French number rules, so a comma is the decimal
            // separator and "120,5" reads as 120.5.
            CultureInfo virgule = new CultureInfo("fr-FR", false);
            // Clearing the lines and the index here lets the same form be printed again from the
            // first line.
            lignes.Clear();
            position = 0;
            try
            {
                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\" + textBox1.Text + "\\planning.xml");
                ds.Dispose();
                // Dates are compared as yyyyMMdd strings, whose text order matches calendar order,
                // so this string range selects the right days with both ends inclusive. Rows whose
                // aliment starts with Version_file are left out.
                string filtre = "datetri >= '" + dateTimePicker1.Value.ToString("yyyyMMdd") + "' AND datetri <= '" + dateTimePicker2.Value.ToString("yyyyMMdd") + "' AND aliment NOT LIKE 'Version_file%'";
                if (exercices)
                {
                    filtre += " AND periodeday = '6'";
                }
                string date = "";
                string periode = "";
                // Per-day sums of calories, proteins, carbohydrates and lipids, in that order.
                decimal[] total = new decimal[4];
                // Sorting by datetri and then periodeday keeps each day's rows together and groups
                // rows of the same period, and the change checks below rely on that.
                foreach (DataRow dr in ds.Tables[0].Select(filtre, "datetri, periodeday ASC"))
                {
                    // A new date closes the previous day by appending its totals line, then starts
                    // a new heading with zeroed sums. The empty starting date keeps a totals line
                    // from appearing before the first day.
                    if (dr["date"].ToString() != date)
                    {
                        if (date != "") lignes.Add(totaux(total, virgule));
                        date = dr["date"].ToString();
                        periode = "";
                        total = new decimal[4];
                        lignes.Add(date);
                    }
                    // A period heading is written only when periodeday changes within a day.
                    // Resetting periode above forces one heading at the start of every day.
                    if (dr["periodeday"].ToString() != periode)
                    {
                        periode = dr["periodeday"].ToString();
                        lignes.Add("  " + mylib.recuplibperiode(Convert.ToInt32(periode)));
                    }
                    string aliment = dr["aliment"].ToString();
                    // Names that start with three dashes get "Rec. " in place of the dashes, so
                    // "---Soup" becomes "Rec. Soup".
                    if (aliment.StartsWith("---")) aliment = "Rec. " + aliment.Substring(3);
                    if (periode != "6")
                    {
                        lignes.Add("    " + dr["qte"] + " " + dr["unite"] + " " + aliment + " : " + dr["calorie"] + " Cal. " + dr["proteine"] + " Prot. " + dr["glucide"] + " Gluc. " + dr["lipide"] + " Lip.");
                        // Meal rows add to all four sums. A value that is not a French-formatted
                        // number throws and ends the loop through the catch below, and the lines
                        // built so far remain.
                        total[0] += Convert.ToDecimal(dr["calorie"].ToString(), virgule);
                        total[1] += Convert.ToDecimal(dr["proteine"].ToString(), virgule);
                        total[2] += Convert.ToDecimal(dr["glucide"].ToString(), virgule);
                        total[3] += Convert.ToDecimal(dr["lipide"].ToString(), virgule);
                    }
                    else
                    {
                        // Comme la vue du jour : poids et unité du profil, puis les calories dépensées.
                        lignes.Add("    " + dr["qte"] + " " + dr["unite"] + " " + aliment + " : " + dr["proteine"] + " " + dr["glucide"] + " = " + dr["calorie"] + " Cal.");
                        // Exercise rows only lower the calorie sum: a day with a 120,5 Cal. meal
                        // and a 300 Cal. exercise totals -179,5 Calories.
                        total[0] -= Convert.ToDecimal(dr["calorie"].ToString(), virgule);
                    }
                }
                // Closes the last day, which no later change of date would flush.
                if (date != "") lignes.Add(totaux(total, virgule));
            }
            catch (Exception ex)
            {
                // After a read or parse error the message is shown, and printing goes on with
                // whatever lines were built.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Formats the four sums in the French culture, so 1850.5 prints as 1850,5.
        /// </summary>
        private string totaux(decimal[] total, CultureInfo virgule)
        {
            return "  Total : " + total[0].ToString(virgule) + " Calories " + total[1].ToString(virgule) + " Prot. " + total[2].ToString(virgule) + " Gluc. " + total[3].ToString(virgule) + " Lip.";
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // A monospaced font keeps the indented lines of the report aligned.
            Font police = new Font(FontFamily.GenericMonospace, 8F);
            float y = e.MarginBounds.Top;
            // Each page opens with the form's caption, followed by the height of one blank line.
            e.Graphics.DrawString(Text, police, Brushes.Black, e.MarginBounds.Left, y);
            y += 2 * police.GetHeight(e.Graphics);
            // A line is drawn only if it fits entirely above the bottom margin; the remaining
            // lines wait for the next page.
            while (position < lignes.Count && y + police.GetHeight(e.Graphics) <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(lignes[position], police, Brushes.Black, e.MarginBounds.Left, y);
                y += police.GetHeight(e.Graphics);
                position++;
            }
            // While lines remain, requesting another page makes PrintPage run again from the saved
            // index. An empty report prints one page that holds only the caption.
            e.HasMorePages = position < lignes.Count;
        }
    }
}
