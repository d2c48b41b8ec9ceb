/*
 * Builds and runs the recipe dialog: a grid of recipe fields, a difficulty choice, a directions
 * box, an image, and an ingredient list whose rows are fixed-width text built by ligne. In modes
 * "M" and "V", Load fills everything for the recipe named by recette, and "V" then locks every
 * editable control. Add turns the seven ingredient boxes into a new list row, and Remove deletes
 * the selected row but never the header. OK needs only a recipe name before it closes with
 * DialogResult.OK. The FormClosing handler empties mode on any other exit outside "V".
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace TELNOVIA
{
    /// <summary>
    /// Recette personnelle (mesrecettes.xml, mesrecettesdetails.xml) : mode "A" ajout, "M"
    /// modification, "V" visualisation. Seul Valider laisse mode à "A" ou "M" : Form1 relit alors les
    /// champs et les lignes de listBox1. Form7 est le même dialogue sur les recettes de la base.
    /// </summary>
    public class Form4 : Form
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
        public ComboBox comboBox1 = new ComboBox();
        public ComboBox comboBox2 = new ComboBox();
        public RadioButton radioButton4 = new RadioButton();
        public RadioButton radioButton5 = new RadioButton();
        public RadioButton radioButton6 = new RadioButton();
        public ListBox listBox1 = new ListBox();
        public PictureBox pictureBox1 = new PictureBox();
        // Ligne de saisie d'un ingrédient : quantité, unité, nom, calories, protéines, glucides,
        // lipides, dans l'ordre des colonnes de listBox1.
        public TextBox[] ingredient = new TextBox[7];
        public Button button1 = new Button();
        public Button button2 = new Button();
        public Button button3 = new Button();
        public Button button4 = new Button();
        public Button button5 = new Button();
        public string mode = "";
        /// <summary>
        /// Name of the recipe to load in modes "M" and "V". It is matched against the aliment
        /// column of both files.
        /// </summary>
        public string recette = "";
        /// <summary>
        /// Full path of the recipe image, either read from the image column or picked with the
        /// Image button. An empty value means no image.
        /// </summary>
        public string imgrecette = "";
        public string LANGUE = "FR";
        public string CHEMIN = Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// Base name of the two XML files, both read from the executable's folder: fichier + ".xml"
        /// for recipes and fichier + "details.xml" for their ingredients.
        /// </summary>
        public string fichier = "mesrecettes";
        public Talralin.Utility.syskshellsystem.syskshell mylib = new Talralin.Utility.syskshellsystem.syskshell();

        public Form4(string mode, string recette, string langue)
        {
            this.mode = mode;
            this.recette = recette;
            LANGUE = langue;
            string[] lib;
            if (LANGUE == "FR")
            {
                Text = "Recette";
                lib = new string[] { "Nom de la recette", "Catégorie", "Quantité de référence", "Unité", "Protéines", "Glucides", "Lipides", "Calories",
                    "Temps de préparation", "Temps de cuisson", "Auteur", "Coût", "Préparation", "Facile", "Moyen", "Difficile", "Ajouter", "Retirer", "Image...", "Valider", "Annuler", "Qté", "Aliment" };
                comboBox2.Items.AddRange(new object[] { "Bon marché", "Moyen", "Cher" });
            }
            else
            {
                Text = "Recipe";
                lib = new string[] { "Recipe name", "Category", "Reference quantity", "Unit", "Protein", "Carbohydrate", "Fat", "Calories",
                    "Preparation time", "Cooking time", "Author", "Cost", "Directions", "Easy", "Medium", "Difficult", "Add", "Remove", "Image...", "OK", "Cancel", "Qty", "Food" };
                comboBox2.Items.AddRange(new object[] { "Cheap", "Medium", "Expensive" });
            }
            // Fields pair with lib by position. i / 6 picks the column (x 10 or 390) and i % 6 the
            // row, so name through carbohydrate go left and fat through cost go right.
            Control[] champs = { textBox3, comboBox1, textBox1, textBox2, textBox4, textBox5, textBox6, textBox7, textBox8, textBox9, textBox11, comboBox2 };
            for (int i = 0; i < champs.Length; i++)
            {
                Controls.Add(new Label { Text = lib[i], Bounds = new System.Drawing.Rectangle(10 + 380 * (i / 6), 12 + 26 * (i % 6), 150, 20) });
                champs[i].Bounds = new System.Drawing.Rectangle(160 + 380 * (i / 6), 10 + 26 * (i % 6), 210, 20);
                Controls.Add(champs[i]);
            }
            // Difficulty codes are 0 for radioButton6, 1 for radioButton5 and 2 for radioButton4,
            // as Load reads them from the difficulte column.
            radioButton6.Text = lib[13];
            radioButton5.Text = lib[14];
            radioButton4.Text = lib[15];
            radioButton6.Bounds = new System.Drawing.Rectangle(160, 168, 100, 20);
            radioButton5.Bounds = new System.Drawing.Rectangle(270, 168, 100, 20);
            radioButton4.Bounds = new System.Drawing.Rectangle(380, 168, 100, 20);
            Controls.Add(new Label { Text = lib[12], Bounds = new System.Drawing.Rectangle(10, 196, 150, 20) });
            textBox10.Multiline = true;
            textBox10.ScrollBars = ScrollBars.Vertical;
            textBox10.Bounds = new System.Drawing.Rectangle(160, 194, 590, 70);
            pictureBox1.Bounds = new System.Drawing.Rectangle(770, 10, 150, 150);
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            button5.Text = lib[18];
            button5.Bounds = new System.Drawing.Rectangle(770, 166, 150, 26);
            // La police à chasse fixe aligne les colonnes que Form1 découpe dans chaque ligne.
            listBox1.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            listBox1.Bounds = new System.Drawing.Rectangle(10, 272, 910, 200);
            listBox1.HorizontalScrollbar = true;
            // This header row, laid out by ligne like the ingredient rows, is always item 0 of the
            // list.
            listBox1.Items.Add(ligne(new string[] { lib[21], lib[3], lib[22], "Cal.", "Prot.", "Gluc.", "Lip." }));
            // Widths of the seven ingredient boxes. With a 6-pixel gap after each, x ends at 10 +
            // 670 + 42 = 722, where Add is placed, and Remove 96 pixels further.
            int[] largeurs = { 60, 70, 300, 60, 60, 60, 60 };
            int x = 10;
            for (int i = 0; i < 7; i++)
            {
                ingredient[i] = new TextBox();
                ingredient[i].Bounds = new System.Drawing.Rectangle(x, 480, largeurs[i], 20);
                // Index 1 (unit) and index 2 (name) are free text; the other five boxes hold
                // numbers.
                if (i != 1 && i != 2)
                {
                    ingredient[i].TextChanged += Form3.Nombre(LANGUE);
                }
                Controls.Add(ingredient[i]);
                x += largeurs[i] + 6;
            }
            button3.Text = lib[16];
            button4.Text = lib[17];
            button3.Bounds = new System.Drawing.Rectangle(x, 478, 90, 24);
            button4.Bounds = new System.Drawing.Rectangle(x + 96, 478, 90, 24);
            button1.Text = lib[19];
            button2.Text = lib[20];
            button1.Bounds = new System.Drawing.Rectangle(680, 516, 115, 28);
            button2.Bounds = new System.Drawing.Rectangle(805, 516, 115, 28);
            foreach (TextBox nombre in new TextBox[] { textBox1, textBox4, textBox5, textBox6, textBox7 })
            {
                nombre.TextChanged += Form3.Nombre(LANGUE);
            }
            button1.Click += new EventHandler(button1_Click);
            button2.Click += new EventHandler(button2_Click);
            button3.Click += new EventHandler(button3_Click);
            button4.Click += new EventHandler(button4_Click);
            button5.Click += new EventHandler(button5_Click);
            Controls.AddRange(new Control[] { radioButton6, radioButton5, radioButton4, textBox10, pictureBox1, button5, listBox1, button3, button4, button1, button2 });
            ClientSize = new System.Drawing.Size(930, 556);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(Form4_Load);
            // this.mode names the field rather than the constructor parameter the delegate would
            // otherwise capture, so the emptied value is the one the caller sees. Any close
            // without OK, such as Cancel or the title bar, empties it, except in "V", which keeps
            // its mode.
            FormClosing += delegate { if (DialogResult != DialogResult.OK && this.mode != "V") this.mode = ""; };
        }

        /// <summary>
        /// Ligne de 98 caractères : qté [0,7) unité [8,16) nom [17,67) calories [68,75) protéines
        /// [76,83) glucides [84,91) lipides [91,98), les positions que Form1 découpe.
        /// </summary>
        public string ligne(string[] v)
        {
            // Each value goes through mylib.completechaine with its column width. The fields are
            // joined by single spaces except before the last, which is how every row keeps the
            // same column positions.
            return mylib.completechaine(v[0], 7) + " " + mylib.completechaine(v[1], 8) + " " + mylib.completechaine(v[2], 50) + " " + mylib.completechaine(v[3], 7) + " "
                + mylib.completechaine(v[4], 7) + " " + mylib.completechaine(v[5], 7) + mylib.completechaine(v[6], 7);
        }

        private void Form4_Load(object sender, EventArgs e)
        {
            // Mode "A" skips loading and starts with empty fields and only the header row.
            if (mode == "M" || mode == "V")
            {
                try
                {
                    DataSet ds = new DataSet("RECORD");
                    ds.ReadXml(CHEMIN + "\\" + fichier + ".xml");
                    ds.Dispose();
                    // Single quotes in the name are doubled so it stays one quoted literal in the
                    // Select filter. If several rows match, the last one's values remain in the
                    // fields; if none match, the fields stay empty.
                    foreach (DataRow dr in ds.Tables[0].Select("aliment = '" + recette.Replace("'", "''") + "'"))
                    {
                        textBox3.Text = dr["aliment"].ToString();
                        textBox1.Text = dr["pour"].ToString();
                        textBox2.Text = dr["unite"].ToString();
                        textBox4.Text = dr["proteine"].ToString();
                        textBox5.Text = dr["glucide"].ToString();
                        textBox6.Text = dr["lipide"].ToString();
                        textBox7.Text = dr["calorie"].ToString();
                        comboBox1.Text = dr["categorie"].ToString();
                        textBox8.Text = dr["tpsprepa"].ToString();
                        textBox9.Text = dr["tpscuisson"].ToString();
                        textBox11.Text = dr["auteur"].ToString();
                        comboBox2.Text = dr["cout"].ToString();
                        textBox10.Text = dr["details"].ToString();
                        // A difficulte value other than 0, 1 or 2 leaves all three buttons
                        // unchecked.
                        radioButton6.Checked = dr["difficulte"].ToString() == "0";
                        radioButton5.Checked = dr["difficulte"].ToString() == "1";
                        radioButton4.Checked = dr["difficulte"].ToString() == "2";
                        imgrecette = dr["image"].ToString();
                        if (imgrecette != "")
                        {
                            // ImageLocation loads the picture from the stored path when the
                            // control is shown.
                            pictureBox1.ImageLocation = imgrecette;
                        }
                    }
                    DataSet dsd = new DataSet("RECORD");
                    dsd.ReadXml(CHEMIN + "\\" + fichier + "details.xml");
                    dsd.Dispose();
                    // Ingredient rows are found by the recipe name in aliment, the ingredient's
                    // own name being in aliment2. They are appended below the header in file
                    // order.
                    foreach (DataRow dr in dsd.Tables[0].Select("aliment = '" + recette.Replace("'", "''") + "'"))
                    {
                        listBox1.Items.Add(ligne(new string[] { dr["pour"].ToString(), dr["unite"].ToString(), dr["aliment2"].ToString(), dr["calorie"].ToString(),
                            dr["proteine"].ToString(), dr["glucide"].ToString(), dr["lipide"].ToString() }));
                    }
                }
                catch (Exception ex)
                {
                    // A missing file or column lands here. Fields already filled stay, and the
                    // dialog still opens.
                    MessageBox.Show(ex.Message);
                }
            }
            if (mode == "V")
            {
                // Only direct children of the form are visited. That covers every control here,
                // including the seven ingredient boxes, because none is nested in a container.
                foreach (Control c in Controls)
                {
                    if (c is TextBox) ((TextBox)c).ReadOnly = true;
                    // listBox1 stays enabled so the ingredient rows can still be scrolled.
                    if (c is ComboBox || c is RadioButton || c == button3 || c == button4 || c == button5) c.Enabled = false;
                }
                button1.Visible = false;
                button2.Text = LANGUE == "FR" ? "Fermer" : "Close";
            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox3.Text.Trim() == "")
            {
                if (LANGUE == "FR")
                    MessageBox.Show("Saisir le nom de la recette", "LORVINIA 2006");
                else
                    MessageBox.Show("Input the recipe name", "LORVINIA 2006");
                return;
            }
            // Setting DialogResult closes a dialog shown with ShowDialog, and OK is the value that
            // lets FormClosing keep mode.
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Only the ingredient name is required. Empty quantity or nutrient boxes give blank
            // columns in the row.
            if (ingredient[2].Text.Trim() == "")
            {
                if (LANGUE == "FR")
                    MessageBox.Show("Saisir le nom de l'ingrédient", "LORVINIA 2006");
                else
                    MessageBox.Show("Input the ingredient name", "LORVINIA 2006");
                return;
            }
            string[] v = new string[7];
            for (int i = 0; i < 7; i++)
            {
                // Values are trimmed before layout, and the boxes are cleared so the next
                // ingredient can be typed at once.
                v[i] = ingredient[i].Text.Trim();
                ingredient[i].Text = "";
            }
            listBox1.Items.Add(ligne(v));
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // Index 0 is the header and -1 means no selection, so both are left alone.
            if (listBox1.SelectedIndex > 0)
            {
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
            }
        }

        private void button5_Click(object sender, EventArgs e)
        {
            OpenFileDialog choix = new OpenFileDialog();
            choix.Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (choix.ShowDialog() == DialogResult.OK)
            {
                // The full path of the chosen file is kept as it is, so the recipe refers to the
                // file where it lies. Cancel keeps the previous image.
                imgrecette = choix.FileName;
                pictureBox1.ImageLocation = imgrecette;
            }
        }
    }
}
