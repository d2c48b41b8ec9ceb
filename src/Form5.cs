/*
 * Gathers a dietetic profile and works out daily needs from it. Calculate reads weight, height and
 * age in French number format and converts pounds, feet and inches through mylib. It then fills
 * BMI, basal metabolism, energy need, daily calories and gram targets derived from the percentage
 * boxes. OK checks the profile name and, when adding, refuses a name already in the caller's
 * profils list. It also requires positive calories and grams before setting vmode. Load locks the
 * name in mode "M" and restores the saved goal.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace TELNOVIA
{
    /// <summary>
    /// Profil diététique : "A" nouveau profil (button3), "M" modification (button4, Form1 remplit
    /// les champs avant ShowDialog). Form1 n'enregistre que si vmode vaut "AA" à la fermeture.
    /// </summary>
    public class Form5 : Form
    {
        public TextBox textBox1 = new TextBox();
        public TextBox textBox2 = new TextBox();
        public TextBox textBox3 = new TextBox();
        public TextBox textBox4 = new TextBox();
        public TextBox textBox5 = new TextBox();
        public TextBox textBox6 = new TextBox();
        public TextBox textBox7 = new TextBox();
        public TextBox textBox8 = new TextBox();
        public TextBox textBox9 = new TextBox();
        public TextBox textBox10 = new TextBox();
        public TextBox textBox11 = new TextBox();
        public TextBox textBox12 = new TextBox();
        public TextBox textBox13 = new TextBox();
        public TextBox textBox14 = new TextBox();
        public TextBox textBox15 = new TextBox();
        public TextBox textBox16 = new TextBox();
        public TextBox IMC = new TextBox();
        public TextBox MB = new TextBox();
        public TextBox BE = new TextBox();
        public ComboBox comboBox1 = new ComboBox();
        public ComboBox comboBox2 = new ComboBox();
        public ComboBox comboBox3 = new ComboBox();
        public CheckBox checkBox1 = new CheckBox();
        public CheckBox checkBox2 = new CheckBox();
        public ListBox listBox1 = new ListBox();
        // Index de l'objectif enregistré, que Form1 pose en mode "M" ; Load le sélectionne.
        public Label indicelistbox = new Label();
        public Button button1 = new Button();
        public Button button2 = new Button();
        public Button button3 = new Button();
        public string vmode = "";
        public string mode = "";
        public string LANGUE = "FR";
        /// <summary>
        /// The caller's profile list, read only by OK to find duplicate names. Its entries may
        /// carry a "(Actuel) " prefix.
        /// </summary>
        public ListBox profils;
        public Talralin.Utility.syskshellsystem.syskshell mylib = new Talralin.Utility.syskshellsystem.syskshell();
        /// <summary>
        /// The fr-FR culture both parses the boxes and formats the results, so numbers are read and
        /// written with a comma, matching the check wired by Form3.Nombre.
        /// </summary>
        private CultureInfo virgule = new CultureInfo("fr-FR", false);

        public Form5(string mode, ListBox profils, string langue)
        {
            this.mode = mode;
            this.profils = profils;
            LANGUE = langue;
            string[] lib;
            if (LANGUE == "FR")
            {
                Text = "Profil diététique";
                lib = new string[] { "Nom du profil", "Nom", "Prénom", "Coordonnées", "Age", "Sexe", "Unité de poids", "Poids actuel", "Poids souhaité", "Unité de taille",
                    "Taille", "Pouces", "IMC", "Métabolisme de base", "Besoin énergétique", "Calories par jour", "Protéines (g / %)", "Glucides (g / %)", "Lipides (g / %)",
                    "Enceinte", "Allaitement", "Calculer", "Valider", "Annuler" };
                comboBox1.Items.AddRange(new object[] { "Homme", "Femme" });
                comboBox3.Items.AddRange(new object[] { "cm", "pieds" });
                listBox1.Items.AddRange(new object[] { "Perdre du poids", "Garder son poids", "Prendre du poids" });
            }
            else
            {
                Text = "Dietetic profile";
                lib = new string[] { "Profile name", "Surname", "First name", "Contact", "Age", "Sex", "Weight unit", "Actual weight", "Target weight", "Height unit",
                    "Height", "Inches", "BMI", "Basal metabolism", "Energy need", "Calories by day", "Protein (g / %)", "Carbohydrate (g / %)", "Fat (g / %)",
                    "Pregnant", "Breastfeeding", "Calculate", "OK", "Cancel" };
                comboBox1.Items.AddRange(new object[] { "Man", "Woman" });
                comboBox3.Items.AddRange(new object[] { "cm", "feet" });
                listBox1.Items.AddRange(new object[] { "Lose weight", "Keep weight", "Gain weight" });
            }
            comboBox2.Items.AddRange(new object[] { "kg", "lbs" });
            // Fields pair with lib by position. The first twelve fill the left column. From index
            // 12 on, rang = i - 8 puts them at rows 4 to 10 of the right column, leaving its top
            // rows to the checkboxes and the goal list.
            Control[] champs = { textBox3, textBox1, textBox2, textBox4, textBox7, comboBox1, comboBox2, textBox6, textBox15, comboBox3, textBox5, textBox16,
                IMC, MB, BE, textBox11, textBox12, textBox13, textBox14 };
            for (int i = 0; i < champs.Length; i++)
            {
                int rang = i < 12 ? i : i - 8;
                Controls.Add(new Label { Text = lib[i], Bounds = new System.Drawing.Rectangle(10 + 330 * (i / 12), 12 + 26 * rang, 140, 20) });
                // Width 80 for the last three fields leaves room for the percentage boxes placed
                // to their right.
                champs[i].Bounds = new System.Drawing.Rectangle(150 + 330 * (i / 12), 10 + 26 * rang, i < 16 ? 170 : 80, 20);
                Controls.Add(champs[i]);
            }
            // y 218, 244 and 270 are rows 8, 9 and 10, so textBox9, textBox8 and textBox10 sit
            // beside the protein, carbohydrate and fat gram boxes and hold their percentages of
            // daily calories.
            textBox9.Bounds = new System.Drawing.Rectangle(570, 218, 50, 20);
            textBox8.Bounds = new System.Drawing.Rectangle(570, 244, 50, 20);
            textBox10.Bounds = new System.Drawing.Rectangle(570, 270, 50, 20);
            checkBox1.Text = lib[19];
            checkBox2.Text = lib[20];
            checkBox1.Bounds = new System.Drawing.Rectangle(340, 10, 140, 20);
            checkBox2.Bounds = new System.Drawing.Rectangle(490, 10, 140, 20);
            listBox1.Bounds = new System.Drawing.Rectangle(340, 36, 280, 50);
            IMC.ReadOnly = true;
            MB.ReadOnly = true;
            BE.ReadOnly = true;
            indicelistbox.Visible = false;
            button3.Text = lib[21];
            button1.Text = lib[22];
            button2.Text = lib[23];
            button3.Bounds = new System.Drawing.Rectangle(10, 330, 140, 28);
            button1.Bounds = new System.Drawing.Rectangle(380, 330, 115, 28);
            button2.Bounds = new System.Drawing.Rectangle(505, 330, 115, 28);
            foreach (TextBox nombre in new TextBox[] { textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15, textBox16 })
            {
                nombre.TextChanged += Form3.Nombre(LANGUE);
            }
            button1.Click += new EventHandler(button1_Click);
            button2.Click += new EventHandler(button2_Click);
            button3.Click += new EventHandler(button3_Click);
            Controls.AddRange(new Control[] { textBox9, textBox8, textBox10, checkBox1, checkBox2, listBox1, indicelistbox, button3, button1, button2 });
            // Only a new profile gets kg, cm and a 15 / 55 / 30 split, which sums to 100. In mode
            // "M" these keep whatever the caller set.
            if (mode == "A")
            {
                comboBox2.SelectedIndex = 0;
                comboBox3.SelectedIndex = 0;
                textBox9.Text = "15";
                textBox8.Text = "55";
                textBox10.Text = "30";
            }
            ClientSize = new System.Drawing.Size(670, 370);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(Form5_Load);
        }

        private void Form5_Load(object sender, EventArgs e)
        {
            if (mode == "M")
            {
                // Form1 remplace la ligne de ce nom et le dossier porte ce nom : il ne change pas.
                textBox3.ReadOnly = true;
                int objectif;
                // The index must parse and be below the number of goals; otherwise no goal is
                // selected.
                if (int.TryParse(indicelistbox.Text, out objectif) && objectif < listBox1.Items.Count)
                {
                    listBox1.SelectedIndex = objectif;
                }
            }
        }


        private double nombre(TextBox zone)
        {
            double valeur;
            // Empty or unparsable text gives 0, which Calculate treats as missing and OK treats as
            // not above zero.
            return double.TryParse(zone.Text, NumberStyles.Float, virgule, out valeur) ? valeur : 0;
        }

        /// <summary>
        /// IMC = kg / m², MB de Harris-Benedict révisé, BE = MB x 1,2 (+300 enceinte, +500
        /// allaitement), calories selon l'objectif, grammes selon les pourcentages.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            double poids = nombre(textBox6);
            if (comboBox2.Text == "lbs")
            {
                poids = mylib.convert_LbstoKg(poids);
            }
            double taille = nombre(textBox5);
            // Any unit other than "cm" means textBox5 holds feet and textBox16 holds inches,
            // summed into centimetres.
            if (comboBox3.Text != "cm")
            {
                taille = mylib.convert_PiedtoCm(taille) + mylib.convert_PoucetoCm(nombre(textBox16));
            }
            double age = nombre(textBox7);
            // Zero or negative values, empty boxes included, stop the calculation before any
            // result box changes.
            if (poids <= 0 || taille <= 0 || age <= 0 || comboBox1.Text == "")
            {
                if (LANGUE == "FR")
                    MessageBox.Show("Saisir le poids, la taille, l'âge et le sexe", "LORVINIA 2006");
                else
                    MessageBox.Show("Input weight, height, age and sex", "LORVINIA 2006");
                return;
            }
            double mb;
            // Any sex text other than "Femme" or "Woman" uses the second formula. For 70 kg, 175
            // cm and 30 years it gives 88.362 + 937.79 + 839.825 - 170.31 = 1695.667, rounded to
            // 1696.
            if (comboBox1.Text == "Femme" || comboBox1.Text == "Woman")
                mb = 447.593 + 9.247 * poids + 3.098 * taille - 4.330 * age;
            else
                mb = 88.362 + 13.397 * poids + 4.799 * taille - 5.677 * age;
            mb = Math.Round(mb, 0);
            // Continuing the example, 1696 x 1.2 = 2035.2, rounded to 2035. Both boxes can be
            // checked, adding 800.
            double be = mb * 1.2;
            if (checkBox1.Checked) be += 300;
            if (checkBox2.Checked) be += 500;
            be = Math.Round(be, 0);
            double calories = be;
            // Goal index 0 subtracts 500 and index 2 adds 500, so losing weight gives 1535 in the
            // example. No selection or index 1 keeps the energy need.
            if (listBox1.SelectedIndex == 0) calories = be - 500;
            if (listBox1.SelectedIndex == 2) calories = be + 500;
            // Height is divided by 100 twice to get square metres: 70 / (1.75 x 1.75) = 22.86,
            // shown as 22,9.
            IMC.Text = (poids / (taille / 100 * taille / 100)).ToString("0.0", virgule);
            MB.Text = mb.ToString(virgule);
            BE.Text = be.ToString(virgule);
            textBox11.Text = calories.ToString(virgule);
            // Grams are calories times the percentage, divided by 4 for protein and carbohydrate
            // and by 9 for fat. For example, 2000 at 15 / 55 / 30 gives 75, 275 and 67.
            textBox12.Text = Math.Round(calories * nombre(textBox9) / 100 / 4, 0).ToString(virgule);
            textBox13.Text = Math.Round(calories * nombre(textBox8) / 100 / 4, 0).ToString(virgule);
            textBox14.Text = Math.Round(calories * nombre(textBox10) / 100 / 9, 0).ToString(virgule);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string message = "";
            if (textBox3.Text.Trim() == "")
            {
                message = LANGUE == "FR" ? "Saisir le nom du profil" : "Input the profile name";
            }
            else if (mode == "A")
            {
                // Duplicates are checked only when adding, since in mode "M" the name is locked
                // and would match its own entry.
                foreach (object item in profils.Items)
                {
                    string nom = item.ToString();
                    // The 9-character "(Actuel) " prefix is stripped before comparing, so the
                    // current profile is matched by its bare name.
                    if (nom.StartsWith("(Actuel) ")) nom = nom.Substring(9);
                    if (nom.Trim() == textBox3.Text.Trim())
                        message = LANGUE == "FR" ? "Le profil " + nom + " existe déjà" : "Profile " + nom + " already exists";
                }
            }
            if (message == "")
            {
                foreach (TextBox cible in new TextBox[] { textBox11, textBox12, textBox13, textBox14 })
                {
                    // These boxes can also be typed by hand, so Calculate need not have run; each
                    // must simply hold a value above zero.
                    if (cible.Text.Trim() == "" || nombre(cible) <= 0)
                        message = LANGUE == "FR" ? "Les calories et les grammes par jour doivent être supérieurs à zéro (bouton Calculer)" : "Calories and grams by day must be above zero (Calculate button)";
                }
            }
            if (message != "")
            {
                MessageBox.Show(message, "LORVINIA 2006");
                return;
            }
            // vmode is set only on this successful path, so Cancel and the title bar leave it
            // empty.
            vmode = "AA";
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
