/*
 * Records weight, blood pressure and pulse readings for one profile and keeps them in
 * constantes.xml inside that profile's folder. Loading reads the file into a DataTable. Every add
 * or delete then writes the whole table back to the file and refreshes the list. The list box and
 * the lignes array are filled together in the same sorted order, so a selected list index points
 * at the matching row.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TELNOVIA
{
    /// <summary>
    /// Suivi du poids, de la tension et du pouls au réveil (button8) dans
    /// profil\constantes.xml, que Form1.create_fileconstante crée avec son enregistrement d'amorce.
    /// </summary>
    public class Form14 : Form
    {
        public DateTimePicker dateTimePicker1 = new DateTimePicker();
        public TextBox textBox1 = new TextBox();
        public ComboBox comboBox1 = new ComboBox();
        public TextBox textBox2 = new TextBox();
        public TextBox textBox3 = new TextBox();
        public TextBox textBox4 = new TextBox();
        public ListBox listBox1 = new ListBox();
        public Button button1 = new Button();
        public Button button2 = new Button();
        public string profil = "";
        public string LANGUE = "FR";
        public string CHEMIN = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// The table loaded from constantes.xml; it also holds a seed record that stays in the file
        /// but is never listed.
        /// </summary>
        private DataTable constantes;
        /// <summary>
        /// The rows currently shown, in list order; button2 relies on entry i here matching item i
        /// of listBox1.
        /// </summary>
        private DataRow[] lignes = new DataRow[0];

        public Form14(string profil, string langue)
        {
            this.profil = profil;
            LANGUE = langue;
            string[] lib = LANGUE == "FR"
                ? new string[] { "Date", "Poids", "Unité", "Tension systolique", "Tension diastolique", "Pouls", "Ajouter", "Supprimer" }
                : new string[] { "Date", "Weight", "Unit", "Systolic pressure", "Diastolic pressure", "Pulse", "Add", "Delete" };
            // The unit comes from a fixed list and defaults to kg.
            comboBox1.Items.AddRange(new object[] { "kg", "lbs" });
            comboBox1.SelectedIndex = 0;
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            Control[] champs = { dateTimePicker1, textBox1, comboBox1, textBox2, textBox3, textBox4 };
            for (int i = 0; i < champs.Length; i++)
            {
                Controls.Add(new Label { Text = lib[i], Bounds = new System.Drawing.Rectangle(10, 12 + 26 * i, 130, 20) });
                champs[i].Bounds = new System.Drawing.Rectangle(140, 10 + 26 * i, 200, 20);
                Controls.Add(champs[i]);
            }
            foreach (TextBox nombre in new TextBox[] { textBox1, textBox2, textBox3, textBox4 })
            {
                // Each numeric box gets the handler that Form3.Nombre returns for the current
                // language.
                nombre.TextChanged += Form3.Nombre(LANGUE);
            }
            button1.Text = lib[6];
            button2.Text = lib[7];
            button1.Bounds = new System.Drawing.Rectangle(140, 168, 95, 28);
            button2.Bounds = new System.Drawing.Rectangle(245, 168, 95, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Click += new EventHandler(button2_Click);
            listBox1.Bounds = new System.Drawing.Rectangle(350, 10, 330, 190);
            Controls.AddRange(new Control[] { button1, button2, listBox1 });
            ClientSize = new System.Drawing.Size(690, 210);
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(Form14_Load);
        }

        private void Form14_Load(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = new DataSet("RECORD");
                ds.ReadXml(CHEMIN + "\\" + profil + "\\constantes.xml");
                ds.Dispose();
                constantes = ds.Tables[0];
                afficher();
            }
            catch (Exception ex)
            {
                // If the file is missing or unreadable, the error is shown and the form closes,
                // because every other action needs constantes.
                MessageBox.Show(ex.Message);
                Close();
            }
        }

        // Liste les enregistrements par datetri, sans l'amorce dont le poids commence par
        // "Version_file".
        private void afficher()
        {
            // Sorting on datetri, stored as yyyyMMdd, lists readings in date order even though
            // date is shown as dd/MM/yyyy.
            lignes = constantes.Select("poids NOT LIKE 'Version_file*'", "datetri ASC");
            listBox1.Items.Clear();
            foreach (DataRow dr in lignes)
            {
                listBox1.Items.Add(dr["date"] + "   " + dr["poids"] + " " + dr["unite"] + "   " + dr["tensions"] + " / " + dr["tensiond"] + "   " + dr["pouls"]);
            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // Weight is the only required field; the pressures and the pulse may be saved empty.
            if (textBox1.Text.Trim() == "")
            {
                MessageBox.Show(LANGUE == "FR" ? "Saisir le poids" : "Input the weight", "LORVINIA 2006");
                return;
            }
            DataRow dr = constantes.NewRow();
            // The date is stored twice: as dd/MM/yyyy for display and as yyyyMMdd, the sort key
            // that afficher uses.
            dr["date"] = dateTimePicker1.Value.ToString("dd/MM/yyyy");
            dr["poids"] = textBox1.Text.Trim();
            dr["unite"] = comboBox1.Text;
            dr["tensions"] = textBox2.Text.Trim();
            dr["tensiond"] = textBox3.Text.Trim();
            dr["pouls"] = textBox4.Text.Trim();
            dr["datetri"] = dateTimePicker1.Value.ToString("yyyyMMdd");
            constantes.Rows.Add(dr);
            enregistrer();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedIndex != -1)
            {
                // Delete only marks the row; the AcceptChanges call in enregistrer then removes it
                // from the table before the file is written.
                lignes[listBox1.SelectedIndex].Delete();
                enregistrer();
            }
        }

        private void enregistrer()
        {
            // Accepting changes first drops deleted rows and marks added ones unchanged, so the
            // written file holds exactly the current rows, seed record included.
            constantes.AcceptChanges();
            constantes.WriteXml(CHEMIN + "\\" + profil + "\\constantes.xml");
            // Rebuilding the list also refreshes lignes, which keeps list indexes aligned with
            // rows after every change.
            afficher();
        }
    }
}
