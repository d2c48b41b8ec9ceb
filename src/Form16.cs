/*
 * Copies every planning entry of one day to another day in a profile's planning.xml. The profile
 * folder name comes from the read-only textBox1, which the caller fills before showing the dialog.
 * Clicking Copy formats both pickers as dd/MM/yyyy and loads the file into a DataSet. It then
 * selects the rows of the source day, appends a copy of each carrying the target date, and writes
 * the table back over the same file. Close only closes.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TELNOVIA
{
    /// <summary>
    /// Copie de tous les éléments d'une date vers une autre date dans le planning du profil
    /// (textBox1), par pictureBox51.
    /// </summary>
    public class Form16 : Form
    {
        public TextBox textBox1 = new TextBox();
        public DateTimePicker dateTimePicker1 = new DateTimePicker();
        public DateTimePicker dateTimePicker2 = new DateTimePicker();
        public Button button1 = new Button();
        public Button button2 = new Button();
        public string LANGUE = "FR";
        public string CHEMIN = Path.GetDirectoryName(Application.ExecutablePath);

        public Form16(string langue)
        {
            LANGUE = langue;
            textBox1.ReadOnly = true;
            textBox1.Bounds = new System.Drawing.Rectangle(10, 10, 200, 20);
            Controls.Add(new Label { Text = LANGUE == "FR" ? "Date source" : "Source date", Bounds = new System.Drawing.Rectangle(10, 42, 110, 20) });
            dateTimePicker1.Bounds = new System.Drawing.Rectangle(120, 40, 220, 20);
            Controls.Add(new Label { Text = LANGUE == "FR" ? "Date cible" : "Target date", Bounds = new System.Drawing.Rectangle(10, 72, 110, 20) });
            dateTimePicker2.Bounds = new System.Drawing.Rectangle(120, 70, 220, 20);
            button1.Text = LANGUE == "FR" ? "Copier" : "Copy";
            button2.Text = LANGUE == "FR" ? "Fermer" : "Close";
            button1.Bounds = new System.Drawing.Rectangle(110, 104, 110, 28);
            button2.Bounds = new System.Drawing.Rectangle(230, 104, 110, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Click += new EventHandler(button2_Click);
            Controls.AddRange(new Control[] { textBox1, dateTimePicker1, dateTimePicker2, button1, button2 });
            ClientSize = new System.Drawing.Size(350, 142);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Both dates are turned into the dd/MM/yyyy text stored in the date column. The time
            // of day is dropped, so two picks on the same day count as identical.
            string source = dateTimePicker1.Value.ToString("dd/MM/yyyy");
            string cible = dateTimePicker2.Value.ToString("dd/MM/yyyy");
            if (source == cible)
            {
                MessageBox.Show(LANGUE == "FR" ? "Les deux dates sont identiques" : "Both dates are the same", "LORVINIA 2006");
                return;
            }
            try
            {
                DataSet ds = new DataSet("RECORD");
                // The file sits in a subfolder of the executable's folder named after textBox1. A
                // missing folder or file raises an exception that the catch below shows as a
                // message, and nothing is written.
                ds.ReadXml(CHEMIN + "\\" + textBox1.Text + "\\planning.xml");
                ds.Dispose();
                DataTable dt = ds.Tables[0];
                // Select returns an array snapshot, so the rows added in the loop below are never
                // visited again.
                DataRow[] rows = dt.Select("date = '" + source + "'");
                if (rows.Length == 0)
                {
                    MessageBox.Show(LANGUE == "FR" ? "Rien n'est planifié le " + source : "Nothing is planned on " + source, "LORVINIA 2006");
                    return;
                }
                foreach (DataRow dr in rows)
                {
                    DataRow copie = dt.NewRow();
                    // ItemArray copies every column value of the source row, and then the two date
                    // columns are overwritten. Rows already on the target day are kept, so copying
                    // the same day twice gives duplicates.
                    copie.ItemArray = dr.ItemArray;
                    copie["date"] = cible;
                    // datetri holds the target day as yyyyMMdd, whose text order matches calendar
                    // order.
                    copie["datetri"] = dateTimePicker2.Value.ToString("yyyyMMdd");
                    dt.Rows.Add(copie);
                }
                // The whole table is written back only after every copy has been added.
                dt.WriteXml(CHEMIN + "\\" + textBox1.Text + "\\planning.xml");
                MessageBox.Show(LANGUE == "FR" ? rows.Length + " éléments copiés vers le " + cible : rows.Length + " items copied to " + cible, "LORVINIA 2006");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
