/*
 * Collects a new food's category, name, reference quantity, unit and four nutrient values,
 * checking each numeric box on every keystroke. The static Nombre factory builds that TextChanged
 * handler, and Form4 and Form5 wire their own number boxes to it as well. OK closes the dialog
 * only after the name, the category and the five numbers are filled in, and it sets mode to "A" so
 * the caller knows to read the fields. Cancel or the title bar leaves mode empty.
 */
using System;
using System.Windows.Forms;

namespace TELNOVIA
{
    /// <summary>
    /// Saisie d'un aliment (pictureBox25 pour "Mes aliments", pictureBox26 pour la base).
    /// Form1 remplit comboBox1 avec ses catégories et lit les champs quand mode vaut "A".
    /// </summary>
    public class Form3 : Form
    {
        public ComboBox comboBox1 = new ComboBox();
        public TextBox textBox1 = new TextBox();
        public TextBox textBox2 = new TextBox();
        public TextBox textBox3 = new TextBox();
        public TextBox textBox4 = new TextBox();
        public TextBox textBox5 = new TextBox();
        public TextBox textBox6 = new TextBox();
        public TextBox textBox7 = new TextBox();
        public Button button1 = new Button();
        public Button button2 = new Button();
        /// <summary>
        /// Stays empty unless OK passes both checks.
        /// </summary>
        public string mode = "";
        public string LANGUE = "FR";

        public Form3(string langue)
        {
            LANGUE = langue;
            string[] libelles;
            if (LANGUE == "FR")
            {
                Text = "Ajouter un aliment";
                libelles = new string[] { "Catégorie", "Nom de l'aliment", "Quantité de référence", "Unité", "Protéines", "Glucides", "Lipides", "Calories" };
                button1.Text = "Valider";
                button2.Text = "Annuler";
            }
            else
            {
                Text = "Add a food";
                libelles = new string[] { "Category", "Food name", "Reference quantity", "Unit", "Protein", "Carbohydrate", "Fat", "Calories" };
                button1.Text = "OK";
                button2.Text = "Cancel";
            }
            // Each field pairs with libelles by position, so this order decides which label sits
            // beside which box: category, name, reference quantity, unit, protein, carbohydrate,
            // fat, calories.
            Control[] champs = { comboBox1, textBox3, textBox1, textBox2, textBox4, textBox5, textBox6, textBox7 };
            for (int i = 0; i < champs.Length; i++)
            {
                // Rows are 28 pixels apart, and labels sit 2 pixels lower than their boxes so the
                // text lines up. The eighth row starts at y 206, which is above the buttons at
                // 240.
                Controls.Add(new Label { Text = libelles[i], Bounds = new System.Drawing.Rectangle(10, 12 + 28 * i, 150, 20) });
                champs[i].Bounds = new System.Drawing.Rectangle(165, 10 + 28 * i, 250, 20);
                Controls.Add(champs[i]);
            }
            // textBox2 (the unit) and textBox3 (the name) are free text and get no number check.
            foreach (TextBox nombre in new TextBox[] { textBox1, textBox4, textBox5, textBox6, textBox7 })
            {
                nombre.TextChanged += Nombre(LANGUE);
            }
            button1.Bounds = new System.Drawing.Rectangle(165, 240, 120, 28);
            button2.Bounds = new System.Drawing.Rectangle(295, 240, 120, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Click += new EventHandler(button2_Click);
            Controls.Add(button1);
            Controls.Add(button2);
            ClientSize = new System.Drawing.Size(430, 280);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Même contrôle que les quantités de Form1 : un caractère que mylib.isreal refuse vide la
        /// zone. Les autres dialogues branchent leurs zones de nombres sur ce gestionnaire.
        /// </summary>
        public static EventHandler Nombre(string langue)
        {
            // Each call returns a new delegate that captures langue, so the message language is
            // fixed when the handler is wired.
            return delegate (object sender, EventArgs e)
            {
                TextBox zone = (TextBox)sender;
                // The check runs on every text change with a comma as decimal separator, so a
                // wrong character is caught as soon as it is typed rather than at OK.
                if (!new Talralin.Utility.syskshellsystem.syskshell().isreal(zone.Text, ","))
                {
                    if (langue == "FR")
                        MessageBox.Show("Caractère incorrect pour un nombre - Utiliser la virgule comme séparateur décimal");
                    else
                        MessageBox.Show("Incorrect Caracter for digit - Use comma as decimal separator");
                    // Clearing the box drops everything typed so far, not only the wrong
                    // character, and focus returns to the box.
                    zone.Text = "";
                    zone.Focus();
                }
            };
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox3.Text.Trim() == "" || comboBox1.Text.Trim() == "")
            {
                if (LANGUE == "FR")
                    MessageBox.Show("Saisir le nom et la catégorie de l'aliment", "LORVINIA 2006");
                else
                    MessageBox.Show("Input the food name and category", "LORVINIA 2006");
                return;
            }
            // Only emptiness is checked here, since the TextChanged handler has already refused
            // bad characters.
            if (textBox1.Text.Trim() == "" || textBox4.Text.Trim() == "" || textBox5.Text.Trim() == "" || textBox6.Text.Trim() == "" || textBox7.Text.Trim() == "")
            {
                if (LANGUE == "FR")
                    MessageBox.Show("Saisir la quantité de référence, les protéines, les glucides, les lipides et les calories", "LORVINIA 2006");
                else
                    MessageBox.Show("Input the reference quantity, protein, carbohydrate, fat and calories", "LORVINIA 2006");
                return;
            }
            mode = "A";
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
