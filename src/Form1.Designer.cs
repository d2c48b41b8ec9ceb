namespace TELNOVIA
{
    partial class Form1
    {
        /// <summary>
        /// The window and every control the Form1 code uses. There is no art: the picture boxes used
        /// as buttons are blank, framed and carry a tooltip; pictureBox15 and pictureBox14 hold the
        /// two solid colours the day bars copy (within target, over target).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.commanderActiverLeFichierLicenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentationFormatPDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.documentationFormatWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.langageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.françaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anglaisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.listAliments = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBox52 = new System.Windows.Forms.PictureBox();
            this.pictureBox26 = new System.Windows.Forms.PictureBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.treeView3 = new System.Windows.Forms.TreeView();
            this.listmyAliments = new System.Windows.Forms.ListBox();
            this.label49 = new System.Windows.Forms.Label();
            this.pictureBox25 = new System.Windows.Forms.PictureBox();
            this.pictureBox24 = new System.Windows.Forms.PictureBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.pictureBox21 = new System.Windows.Forms.PictureBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.treeView4 = new System.Windows.Forms.TreeView();
            this.listrecette = new System.Windows.Forms.ListBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.pictureBox28 = new System.Windows.Forms.PictureBox();
            this.pictureBox27 = new System.Windows.Forms.PictureBox();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.pictureBox29 = new System.Windows.Forms.PictureBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.treeView5 = new System.Windows.Forms.TreeView();
            this.listmyrecette = new System.Windows.Forms.ListBox();
            this.label72 = new System.Windows.Forms.Label();
            this.pictureBox32 = new System.Windows.Forms.PictureBox();
            this.pictureBox34 = new System.Windows.Forms.PictureBox();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.pictureBox33 = new System.Windows.Forms.PictureBox();
            this.label58 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.pictureBox42 = new System.Windows.Forms.PictureBox();
            this.treeView6 = new System.Windows.Forms.TreeView();
            this.listexercices = new System.Windows.Forms.ListBox();
            this.label73 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.label74 = new System.Windows.Forms.Label();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.pictureBox48 = new System.Windows.Forms.PictureBox();
            this.pictureBox49 = new System.Windows.Forms.PictureBox();
            this.pictureBox50 = new System.Windows.Forms.PictureBox();
            this.pictureBox51 = new System.Windows.Forms.PictureBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.label84 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.pictureBox13 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.pictureBox18 = new System.Windows.Forms.PictureBox();
            this.pictureBox19 = new System.Windows.Forms.PictureBox();
            this.pictureBox20 = new System.Windows.Forms.PictureBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.button8 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // toolStrip1
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripButton9, this.toolStripButton1, this.toolStripButton5, this.toolStripButton8, this.toolStripButton2, this.toolStripButton4, this.toolStripButton3, this.toolStripButton7, this.toolStripSplitButton1, this.toolStripButton6});
            this.toolStripButton9.Text = "Calendrier";
            this.toolStripButton1.Text = "Profils";
            this.toolStripButton5.Text = "Fiches";
            this.toolStripButton8.Text = "Web";
            this.toolStripButton2.Text = "Fonctions";
            this.toolStripButton4.Text = "M.A.J.";
            this.toolStripButton3.Text = "Licence";
            this.toolStripButton7.Text = "Aide";
            this.toolStripSplitButton1.Text = "Outils";
            this.toolStripButton6.Text = "Quitter";
            this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.commanderActiverLeFichierLicenceToolStripMenuItem, this.documentationFormatPDFToolStripMenuItem, this.documentationFormatWordToolStripMenuItem, this.langageToolStripMenuItem});
            this.langageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.françaisToolStripMenuItem, this.anglaisToolStripMenuItem});
            // statusStrip1
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.toolStripStatusLabel1, this.toolStripStatusLabel2, this.toolStripStatusLabel3, this.toolStripStatusLabel4});
            // splitContainer1
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Size = new System.Drawing.Size(1200, 690);
            this.splitContainer1.SplitterDistance = 510;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Visible = false;
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.tabControl2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click_1);
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            this.commanderActiverLeFichierLicenceToolStripMenuItem.Click += new System.EventHandler(this.commanderActiverLeFichierLicenceToolStripMenuItem_Click);
            this.documentationFormatPDFToolStripMenuItem.Click += new System.EventHandler(this.documentationFormatPDFToolStripMenuItem_Click);
            this.documentationFormatWordToolStripMenuItem.Click += new System.EventHandler(this.documentationFormatWordToolStripMenuItem_Click);
            this.françaisToolStripMenuItem.Click += new System.EventHandler(this.françaisToolStripMenuItem_Click);
            this.anglaisToolStripMenuItem.Click += new System.EventHandler(this.anglaisToolStripMenuItem_Click);
            // tabPage1
            // textBox1
            this.textBox1.Bounds = new System.Drawing.Rectangle(8, 8, 300, 20);
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.MouseEnter += new System.EventHandler(this.textBox1_MouseEnter);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.Validated += new System.EventHandler(this.textBox1_Validated);
            // pictureBox3
            this.pictureBox3.Bounds = new System.Drawing.Rectangle(314, 6, 24, 24);
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseMove);
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // pictureBox4
            this.pictureBox4.Bounds = new System.Drawing.Rectangle(342, 6, 24, 24);
            this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox4_MouseMove);
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox4_Click);
            // treeView1
            this.treeView1.Bounds = new System.Drawing.Rectangle(8, 60, 480, 276);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // listAliments
            this.listAliments.Bounds = new System.Drawing.Rectangle(8, 60, 10, 10);
            this.listAliments.Visible = false;
            // label2
            this.label2.Bounds = new System.Drawing.Rectangle(8, 342, 230, 18);
            // label6
            this.label6.Bounds = new System.Drawing.Rectangle(250, 342, 238, 18);
            // radioButton1
            this.radioButton1.Bounds = new System.Drawing.Rectangle(8, 34, 96, 20);
            this.radioButton1.Text = "Tous";
            this.radioButton1.Checked = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // radioButton2
            this.radioButton2.Bounds = new System.Drawing.Rectangle(108, 34, 96, 20);
            this.radioButton2.Text = "Début";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // radioButton3
            this.radioButton3.Bounds = new System.Drawing.Rectangle(208, 34, 96, 20);
            this.radioButton3.Text = "Contenu";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // radioButton4
            this.radioButton4.Bounds = new System.Drawing.Rectangle(308, 34, 96, 20);
            this.radioButton4.Text = "Marque";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // groupBox1
            this.groupBox1.Bounds = new System.Drawing.Rectangle(8, 364, 480, 196);
            // label3
            this.label3.Bounds = new System.Drawing.Rectangle(10, 18, 460, 18);
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            // label4
            this.label4.Bounds = new System.Drawing.Rectangle(10, 38, 460, 18);
            // label11
            this.label11.Bounds = new System.Drawing.Rectangle(10, 60, 70, 18);
            // label5
            this.label5.Bounds = new System.Drawing.Rectangle(80, 60, 70, 18);
            // label12
            this.label12.Bounds = new System.Drawing.Rectangle(160, 60, 70, 18);
            // label7
            this.label7.Bounds = new System.Drawing.Rectangle(230, 60, 70, 18);
            // label13
            this.label13.Bounds = new System.Drawing.Rectangle(310, 60, 70, 18);
            // label8
            this.label8.Bounds = new System.Drawing.Rectangle(380, 60, 70, 18);
            // textBox3
            this.textBox3.Bounds = new System.Drawing.Rectangle(10, 86, 70, 20);
            this.textBox3.ReadOnly = true;
            // label10
            this.label10.Bounds = new System.Drawing.Rectangle(86, 88, 70, 18);
            // textBox4
            this.textBox4.Bounds = new System.Drawing.Rectangle(160, 86, 70, 20);
            this.textBox4.ReadOnly = true;
            // label14
            this.label14.Bounds = new System.Drawing.Rectangle(236, 88, 70, 18);
            // label9
            this.label9.Bounds = new System.Drawing.Rectangle(10, 124, 40, 18);
            // textBox2
            this.textBox2.Bounds = new System.Drawing.Rectangle(52, 122, 70, 20);
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.textBox2.Validated += new System.EventHandler(this.textBox2_Validated);
            // comboBox1
            this.comboBox1.Bounds = new System.Drawing.Rectangle(130, 122, 200, 21);
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {"Petit déjeuner", "Collation du matin", "Déjeuner Midi", "Collation Après midi", "Dîner Soir", "Collation du soir"});
            // pictureBox5
            this.pictureBox5.Bounds = new System.Drawing.Rectangle(338, 120, 24, 24);
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox5_MouseMove);
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            // pictureBox52
            this.pictureBox52.Bounds = new System.Drawing.Rectangle(366, 120, 24, 24);
            this.pictureBox52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox52.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox52.Click += new System.EventHandler(this.pictureBox52_Click);
            // pictureBox26
            this.pictureBox26.Bounds = new System.Drawing.Rectangle(394, 120, 24, 24);
            this.pictureBox26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox26.Visible = false;
            this.pictureBox26.Click += new System.EventHandler(this.pictureBox26_Click);
            // tabPage2
            // textBox12
            this.textBox12.Bounds = new System.Drawing.Rectangle(8, 8, 300, 20);
            this.textBox12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox12_KeyDown);
            this.textBox12.MouseEnter += new System.EventHandler(this.textBox12_MouseEnter);
            // pictureBox23
            this.pictureBox23.Bounds = new System.Drawing.Rectangle(314, 6, 24, 24);
            this.pictureBox23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox23.Click += new System.EventHandler(this.pictureBox23_Click);
            // pictureBox22
            this.pictureBox22.Bounds = new System.Drawing.Rectangle(342, 6, 24, 24);
            this.pictureBox22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox22.Click += new System.EventHandler(this.pictureBox22_Click);
            // treeView3
            this.treeView3.Bounds = new System.Drawing.Rectangle(8, 36, 480, 300);
            this.treeView3.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView3_AfterSelect);
            // listmyAliments
            this.listmyAliments.Bounds = new System.Drawing.Rectangle(8, 36, 10, 10);
            this.listmyAliments.Visible = false;
            // label49
            this.label49.Bounds = new System.Drawing.Rectangle(8, 342, 230, 18);
            // pictureBox25
            this.pictureBox25.Bounds = new System.Drawing.Rectangle(380, 6, 24, 24);
            this.pictureBox25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox25.Click += new System.EventHandler(this.pictureBox25_Click);
            // pictureBox24
            this.pictureBox24.Bounds = new System.Drawing.Rectangle(408, 6, 24, 24);
            this.pictureBox24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox24.Click += new System.EventHandler(this.pictureBox24_Click);
            // groupBox3
            this.groupBox3.Bounds = new System.Drawing.Rectangle(8, 364, 480, 196);
            // label42
            this.label42.Bounds = new System.Drawing.Rectangle(10, 18, 460, 18);
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            // label44
            this.label44.Bounds = new System.Drawing.Rectangle(10, 38, 460, 18);
            // label41
            this.label41.Bounds = new System.Drawing.Rectangle(10, 60, 70, 18);
            // label46
            this.label46.Bounds = new System.Drawing.Rectangle(80, 60, 70, 18);
            // label40
            this.label40.Bounds = new System.Drawing.Rectangle(160, 60, 70, 18);
            // label45
            this.label45.Bounds = new System.Drawing.Rectangle(230, 60, 70, 18);
            // label39
            this.label39.Bounds = new System.Drawing.Rectangle(310, 60, 70, 18);
            // label43
            this.label43.Bounds = new System.Drawing.Rectangle(380, 60, 70, 18);
            // textBox10
            this.textBox10.Bounds = new System.Drawing.Rectangle(10, 86, 70, 20);
            this.textBox10.ReadOnly = true;
            // label38
            this.label38.Bounds = new System.Drawing.Rectangle(86, 88, 70, 18);
            // textBox9
            this.textBox9.Bounds = new System.Drawing.Rectangle(160, 86, 70, 20);
            this.textBox9.ReadOnly = true;
            // label37
            this.label37.Bounds = new System.Drawing.Rectangle(10, 124, 40, 18);
            // textBox11
            this.textBox11.Bounds = new System.Drawing.Rectangle(52, 122, 70, 20);
            this.textBox11.TextChanged += new System.EventHandler(this.textBox11_TextChanged);
            // comboBox3
            this.comboBox3.Bounds = new System.Drawing.Rectangle(130, 122, 200, 21);
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Items.AddRange(new object[] {"Petit déjeuner", "Collation du matin", "Déjeuner Midi", "Collation Après midi", "Dîner Soir", "Collation du soir"});
            // pictureBox21
            this.pictureBox21.Bounds = new System.Drawing.Rectangle(338, 120, 24, 24);
            this.pictureBox21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox21.Click += new System.EventHandler(this.pictureBox21_Click);
            // groupBox4
            this.groupBox4.Bounds = new System.Drawing.Rectangle(8, 566, 480, 50);
            this.groupBox4.Visible = false;
            // label15
            this.label15.Bounds = new System.Drawing.Rectangle(8, 20, 70, 18);
            // label16
            this.label16.Bounds = new System.Drawing.Rectangle(83, 20, 70, 18);
            // label17
            this.label17.Bounds = new System.Drawing.Rectangle(158, 20, 70, 18);
            // label31
            this.label31.Bounds = new System.Drawing.Rectangle(233, 20, 70, 18);
            // label30
            this.label30.Bounds = new System.Drawing.Rectangle(308, 20, 70, 18);
            // label29
            this.label29.Bounds = new System.Drawing.Rectangle(383, 20, 70, 18);
            // tabPage3
            // textBox16
            this.textBox16.Bounds = new System.Drawing.Rectangle(8, 8, 300, 20);
            this.textBox16.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox16_KeyDown);
            this.textBox16.MouseEnter += new System.EventHandler(this.textBox16_MouseEnter);
            // pictureBox31
            this.pictureBox31.Bounds = new System.Drawing.Rectangle(314, 6, 24, 24);
            this.pictureBox31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox31.Click += new System.EventHandler(this.pictureBox31_Click);
            // pictureBox30
            this.pictureBox30.Bounds = new System.Drawing.Rectangle(342, 6, 24, 24);
            this.pictureBox30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox30.Click += new System.EventHandler(this.pictureBox30_Click);
            // treeView4
            this.treeView4.Bounds = new System.Drawing.Rectangle(8, 36, 480, 300);
            this.treeView4.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView4_AfterSelect);
            // listrecette
            this.listrecette.Bounds = new System.Drawing.Rectangle(8, 36, 10, 10);
            this.listrecette.Visible = false;
            // label60
            this.label60.Bounds = new System.Drawing.Rectangle(8, 342, 230, 18);
            // label59
            this.label59.Bounds = new System.Drawing.Rectangle(250, 342, 238, 18);
            // pictureBox28
            this.pictureBox28.Bounds = new System.Drawing.Rectangle(380, 6, 24, 24);
            this.pictureBox28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox28.Click += new System.EventHandler(this.pictureBox28_Click);
            // pictureBox27
            this.pictureBox27.Bounds = new System.Drawing.Rectangle(408, 6, 24, 24);
            this.pictureBox27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox27.Visible = false;
            this.pictureBox27.Click += new System.EventHandler(this.pictureBox27_Click);
            // pictureBox39
            this.pictureBox39.Bounds = new System.Drawing.Rectangle(436, 6, 24, 24);
            this.pictureBox39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox39.Visible = false;
            this.pictureBox39.Click += new System.EventHandler(this.pictureBox39_Click);
            // pictureBox40
            this.pictureBox40.Bounds = new System.Drawing.Rectangle(464, 6, 24, 24);
            this.pictureBox40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox40.Visible = false;
            this.pictureBox40.Click += new System.EventHandler(this.pictureBox40_Click);
            // groupBox5
            this.groupBox5.Bounds = new System.Drawing.Rectangle(8, 364, 480, 196);
            // label53
            this.label53.Bounds = new System.Drawing.Rectangle(10, 18, 460, 18);
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            // label55
            this.label55.Bounds = new System.Drawing.Rectangle(10, 38, 460, 18);
            // label52
            this.label52.Bounds = new System.Drawing.Rectangle(10, 60, 70, 18);
            // label57
            this.label57.Bounds = new System.Drawing.Rectangle(80, 60, 70, 18);
            // label51
            this.label51.Bounds = new System.Drawing.Rectangle(160, 60, 70, 18);
            // label56
            this.label56.Bounds = new System.Drawing.Rectangle(230, 60, 70, 18);
            // label50
            this.label50.Bounds = new System.Drawing.Rectangle(310, 60, 70, 18);
            // label54
            this.label54.Bounds = new System.Drawing.Rectangle(380, 60, 70, 18);
            // textBox13
            this.textBox13.Bounds = new System.Drawing.Rectangle(10, 86, 70, 20);
            this.textBox13.ReadOnly = true;
            // label48
            this.label48.Bounds = new System.Drawing.Rectangle(86, 88, 70, 18);
            // textBox14
            this.textBox14.Bounds = new System.Drawing.Rectangle(160, 86, 70, 20);
            this.textBox14.ReadOnly = true;
            // label47
            this.label47.Bounds = new System.Drawing.Rectangle(10, 124, 40, 18);
            // textBox15
            this.textBox15.Bounds = new System.Drawing.Rectangle(52, 122, 70, 20);
            this.textBox15.TextChanged += new System.EventHandler(this.textBox15_TextChanged);
            // comboBox4
            this.comboBox4.Bounds = new System.Drawing.Rectangle(130, 122, 200, 21);
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Items.AddRange(new object[] {"Petit déjeuner", "Collation du matin", "Déjeuner Midi", "Collation Après midi", "Dîner Soir", "Collation du soir"});
            // pictureBox29
            this.pictureBox29.Bounds = new System.Drawing.Rectangle(338, 120, 24, 24);
            this.pictureBox29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox29.Click += new System.EventHandler(this.pictureBox29_Click);
            // tabPage4
            // textBox20
            this.textBox20.Bounds = new System.Drawing.Rectangle(8, 8, 300, 20);
            this.textBox20.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox20_KeyDown);
            this.textBox20.MouseEnter += new System.EventHandler(this.textBox20_MouseEnter);
            // pictureBox36
            this.pictureBox36.Bounds = new System.Drawing.Rectangle(314, 6, 24, 24);
            this.pictureBox36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox36.Click += new System.EventHandler(this.pictureBox36_Click);
            // pictureBox35
            this.pictureBox35.Bounds = new System.Drawing.Rectangle(342, 6, 24, 24);
            this.pictureBox35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox35.Click += new System.EventHandler(this.pictureBox35_Click);
            // treeView5
            this.treeView5.Bounds = new System.Drawing.Rectangle(8, 36, 480, 300);
            this.treeView5.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView5_AfterSelect);
            // listmyrecette
            this.listmyrecette.Bounds = new System.Drawing.Rectangle(8, 36, 10, 10);
            this.listmyrecette.Visible = false;
            // label72
            this.label72.Bounds = new System.Drawing.Rectangle(8, 342, 230, 18);
            // pictureBox32
            this.pictureBox32.Bounds = new System.Drawing.Rectangle(380, 6, 24, 24);
            this.pictureBox32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox32.Click += new System.EventHandler(this.pictureBox32_Click);
            // pictureBox34
            this.pictureBox34.Bounds = new System.Drawing.Rectangle(408, 6, 24, 24);
            this.pictureBox34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox34.Click += new System.EventHandler(this.pictureBox34_Click);
            // pictureBox37
            this.pictureBox37.Bounds = new System.Drawing.Rectangle(436, 6, 24, 24);
            this.pictureBox37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox37.Click += new System.EventHandler(this.pictureBox37_Click);
            // pictureBox38
            this.pictureBox38.Bounds = new System.Drawing.Rectangle(464, 6, 24, 24);
            this.pictureBox38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox38.Click += new System.EventHandler(this.pictureBox38_Click);
            // groupBox6
            this.groupBox6.Bounds = new System.Drawing.Rectangle(8, 364, 480, 196);
            // label65
            this.label65.Bounds = new System.Drawing.Rectangle(10, 18, 460, 18);
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            // label67
            this.label67.Bounds = new System.Drawing.Rectangle(10, 38, 460, 18);
            // label64
            this.label64.Bounds = new System.Drawing.Rectangle(10, 60, 70, 18);
            // label69
            this.label69.Bounds = new System.Drawing.Rectangle(80, 60, 70, 18);
            // label63
            this.label63.Bounds = new System.Drawing.Rectangle(160, 60, 70, 18);
            // label68
            this.label68.Bounds = new System.Drawing.Rectangle(230, 60, 70, 18);
            // label62
            this.label62.Bounds = new System.Drawing.Rectangle(310, 60, 70, 18);
            // label66
            this.label66.Bounds = new System.Drawing.Rectangle(380, 60, 70, 18);
            // textBox17
            this.textBox17.Bounds = new System.Drawing.Rectangle(10, 86, 70, 20);
            this.textBox17.ReadOnly = true;
            // label61
            this.label61.Bounds = new System.Drawing.Rectangle(86, 88, 70, 18);
            // textBox18
            this.textBox18.Bounds = new System.Drawing.Rectangle(160, 86, 70, 20);
            this.textBox18.ReadOnly = true;
            // label70
            this.label70.Bounds = new System.Drawing.Rectangle(10, 124, 40, 18);
            // textBox19
            this.textBox19.Bounds = new System.Drawing.Rectangle(52, 122, 70, 20);
            this.textBox19.TextChanged += new System.EventHandler(this.textBox19_TextChanged);
            // comboBox5
            this.comboBox5.Bounds = new System.Drawing.Rectangle(130, 122, 200, 21);
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.Items.AddRange(new object[] {"Petit déjeuner", "Collation du matin", "Déjeuner Midi", "Collation Après midi", "Dîner Soir", "Collation du soir"});
            // pictureBox33
            this.pictureBox33.Bounds = new System.Drawing.Rectangle(338, 120, 24, 24);
            this.pictureBox33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox33.Click += new System.EventHandler(this.pictureBox33_Click);
            // label58
            this.label58.Bounds = new System.Drawing.Rectangle(300, 88, 60, 18);
            this.label58.Visible = false;
            // tabPage5
            // textBox21
            this.textBox21.Bounds = new System.Drawing.Rectangle(8, 8, 300, 20);
            this.textBox21.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox21_KeyDown);
            this.textBox21.MouseEnter += new System.EventHandler(this.textBox21_MouseEnter);
            // pictureBox43
            this.pictureBox43.Bounds = new System.Drawing.Rectangle(314, 6, 24, 24);
            this.pictureBox43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox43.Click += new System.EventHandler(this.pictureBox43_Click);
            // pictureBox42
            this.pictureBox42.Bounds = new System.Drawing.Rectangle(342, 6, 24, 24);
            this.pictureBox42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox42.Click += new System.EventHandler(this.pictureBox42_Click);
            // treeView6
            this.treeView6.Bounds = new System.Drawing.Rectangle(8, 36, 480, 300);
            this.treeView6.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView6_AfterSelect);
            // listexercices
            this.listexercices.Bounds = new System.Drawing.Rectangle(8, 36, 10, 10);
            this.listexercices.Visible = false;
            // label73
            this.label73.Bounds = new System.Drawing.Rectangle(8, 342, 230, 18);
            // label71
            this.label71.Bounds = new System.Drawing.Rectangle(250, 342, 238, 18);
            // groupBox7
            this.groupBox7.Bounds = new System.Drawing.Rectangle(8, 364, 480, 196);
            // label78
            this.label78.Bounds = new System.Drawing.Rectangle(10, 18, 460, 18);
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            // label75
            this.label75.Bounds = new System.Drawing.Rectangle(10, 38, 460, 18);
            // label80
            this.label80.Bounds = new System.Drawing.Rectangle(10, 58, 460, 18);
            // textBox23
            this.textBox23.Bounds = new System.Drawing.Rectangle(10, 86, 70, 20);
            this.textBox23.ReadOnly = true;
            // label74
            this.label74.Bounds = new System.Drawing.Rectangle(86, 88, 70, 18);
            // textBox22
            this.textBox22.Bounds = new System.Drawing.Rectangle(160, 86, 70, 20);
            this.textBox22.ReadOnly = true;
            // textBox25
            this.textBox25.Bounds = new System.Drawing.Rectangle(236, 86, 60, 20);
            // textBox26
            this.textBox26.Bounds = new System.Drawing.Rectangle(300, 86, 50, 20);
            // label83
            this.label83.Bounds = new System.Drawing.Rectangle(10, 124, 40, 18);
            // textBox24
            this.textBox24.Bounds = new System.Drawing.Rectangle(52, 122, 70, 20);
            this.textBox24.TextChanged += new System.EventHandler(this.textBox24_TextChanged);
            // pictureBox44
            this.pictureBox44.Bounds = new System.Drawing.Rectangle(130, 120, 24, 24);
            this.pictureBox44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox44.Click += new System.EventHandler(this.pictureBox44_Click);
            // tabPage6
            // label1
            this.label1.Bounds = new System.Drawing.Rectangle(8, 12, 40, 18);
            // dateTimePicker1
            this.dateTimePicker1.Bounds = new System.Drawing.Rectangle(50, 8, 230, 20);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // pictureBox2
            this.pictureBox2.Bounds = new System.Drawing.Rectangle(290, 6, 24, 24);
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // pictureBox1
            this.pictureBox1.Bounds = new System.Drawing.Rectangle(318, 6, 24, 24);
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // pictureBox16
            this.pictureBox16.Bounds = new System.Drawing.Rectangle(370, 6, 24, 24);
            this.pictureBox16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox16.Click += new System.EventHandler(this.pictureBox16_Click);
            // pictureBox17
            this.pictureBox17.Bounds = new System.Drawing.Rectangle(398, 6, 24, 24);
            this.pictureBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox17.Click += new System.EventHandler(this.pictureBox17_Click);
            // pictureBox48
            this.pictureBox48.Bounds = new System.Drawing.Rectangle(426, 6, 24, 24);
            this.pictureBox48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox48.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox48.Click += new System.EventHandler(this.pictureBox48_Click);
            // pictureBox49
            this.pictureBox49.Bounds = new System.Drawing.Rectangle(454, 6, 24, 24);
            this.pictureBox49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox49.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox49.Click += new System.EventHandler(this.pictureBox49_Click);
            // pictureBox50
            this.pictureBox50.Bounds = new System.Drawing.Rectangle(482, 6, 24, 24);
            this.pictureBox50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox50.Click += new System.EventHandler(this.pictureBox50_Click);
            // pictureBox51
            this.pictureBox51.Bounds = new System.Drawing.Rectangle(510, 6, 24, 24);
            this.pictureBox51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox51.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox51.Click += new System.EventHandler(this.pictureBox51_Click_2);
            // listBox1
            this.listBox1.Bounds = new System.Drawing.Rectangle(8, 38, 660, 420);
            this.listBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBox1.ItemHeight = 18;
            this.listBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox1_DrawItem);
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // label84
            this.label84.Bounds = new System.Drawing.Rectangle(8, 472, 70, 18);
            this.label84.Text = "Calories";
            // pictureBox7
            this.pictureBox7.Bounds = new System.Drawing.Rectangle(80, 470, 254, 22);
            this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox7.MouseEnter += new System.EventHandler(this.pictureBox7_MouseEnter);
            // pictureBox6
            this.pictureBox6.Bounds = new System.Drawing.Rectangle(1, 1, 0, 18);
            this.pictureBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox6.MouseEnter += new System.EventHandler(this.pictureBox6_MouseEnter);
            // label18
            this.label18.Bounds = new System.Drawing.Rectangle(344, 472, 160, 18);
            // label22
            this.label22.Bounds = new System.Drawing.Rectangle(510, 472, 60, 18);
            // label85
            this.label85.Bounds = new System.Drawing.Rectangle(8, 500, 70, 18);
            this.label85.Text = "Prot.";
            // pictureBox10
            this.pictureBox10.Bounds = new System.Drawing.Rectangle(80, 498, 254, 22);
            this.pictureBox10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox10.MouseEnter += new System.EventHandler(this.pictureBox10_MouseEnter);
            // pictureBox8
            this.pictureBox8.Bounds = new System.Drawing.Rectangle(1, 1, 0, 18);
            this.pictureBox8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox8.MouseEnter += new System.EventHandler(this.pictureBox8_MouseEnter);
            // label19
            this.label19.Bounds = new System.Drawing.Rectangle(344, 500, 160, 18);
            // label23
            this.label23.Bounds = new System.Drawing.Rectangle(510, 500, 60, 18);
            // label86
            this.label86.Bounds = new System.Drawing.Rectangle(8, 528, 70, 18);
            this.label86.Text = "Gluc.";
            // pictureBox12
            this.pictureBox12.Bounds = new System.Drawing.Rectangle(80, 526, 254, 22);
            this.pictureBox12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox12.MouseEnter += new System.EventHandler(this.pictureBox12_MouseEnter);
            // pictureBox11
            this.pictureBox11.Bounds = new System.Drawing.Rectangle(1, 1, 0, 18);
            this.pictureBox11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox11.MouseEnter += new System.EventHandler(this.pictureBox11_MouseEnter);
            // label20
            this.label20.Bounds = new System.Drawing.Rectangle(344, 528, 160, 18);
            // label24
            this.label24.Bounds = new System.Drawing.Rectangle(510, 528, 60, 18);
            // label87
            this.label87.Bounds = new System.Drawing.Rectangle(8, 556, 70, 18);
            this.label87.Text = "Lip.";
            // pictureBox13
            this.pictureBox13.Bounds = new System.Drawing.Rectangle(80, 554, 254, 22);
            this.pictureBox13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox13.MouseEnter += new System.EventHandler(this.pictureBox13_MouseEnter);
            // pictureBox9
            this.pictureBox9.Bounds = new System.Drawing.Rectangle(1, 1, 0, 18);
            this.pictureBox9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox9.MouseEnter += new System.EventHandler(this.pictureBox9_MouseEnter);
            // label21
            this.label21.Bounds = new System.Drawing.Rectangle(344, 556, 160, 18);
            // label25
            this.label25.Bounds = new System.Drawing.Rectangle(510, 556, 60, 18);
            // pictureBox15
            this.pictureBox15.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.pictureBox15.BackgroundImage = barre(System.Drawing.Color.MediumSeaGreen);
            this.pictureBox15.Visible = false;
            // pictureBox14
            this.pictureBox14.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.pictureBox14.BackgroundImage = barre(System.Drawing.Color.IndianRed);
            this.pictureBox14.Visible = false;
            // pictureBox18
            this.pictureBox18.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.pictureBox18.Visible = false;
            // pictureBox19
            this.pictureBox19.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.pictureBox19.Visible = false;
            // pictureBox20
            this.pictureBox20.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
            this.pictureBox20.Visible = false;
            // tabPage7
            // listBox3
            this.listBox3.Bounds = new System.Drawing.Rectangle(8, 8, 400, 400);
            // button3
            this.button3.Bounds = new System.Drawing.Rectangle(420, 8, 220, 28);
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // button4
            this.button4.Bounds = new System.Drawing.Rectangle(420, 42, 220, 28);
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // button5
            this.button5.Bounds = new System.Drawing.Rectangle(420, 76, 220, 28);
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // button6
            this.button6.Bounds = new System.Drawing.Rectangle(420, 110, 220, 28);
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // tabPage8
            // webBrowser2
            this.webBrowser2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser2.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser2_Navigating);
            // tabPage10
            // textBox27
            this.textBox27.Bounds = new System.Drawing.Rectangle(8, 8, 500, 20);
            this.textBox27.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox27_KeyDown);
            // pictureBox41
            this.pictureBox41.Bounds = new System.Drawing.Rectangle(516, 6, 24, 24);
            this.pictureBox41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox41.Click += new System.EventHandler(this.pictureBox41_Click);
            // pictureBox45
            this.pictureBox45.Bounds = new System.Drawing.Rectangle(544, 6, 24, 24);
            this.pictureBox45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox45.Click += new System.EventHandler(this.pictureBox45_Click);
            // pictureBox46
            this.pictureBox46.Bounds = new System.Drawing.Rectangle(572, 6, 24, 24);
            this.pictureBox46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox46.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox46.Click += new System.EventHandler(this.pictureBox46_Click);
            // pictureBox47
            this.pictureBox47.Bounds = new System.Drawing.Rectangle(600, 6, 24, 24);
            this.pictureBox47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox47.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox47.Click += new System.EventHandler(this.pictureBox47_Click);
            // webBrowser1
            this.webBrowser1.Bounds = new System.Drawing.Rectangle(8, 38, 660, 560);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.FileDownload += new System.EventHandler(this.webBrowser1_FileDownload);
            // tabPage11
            // listBox4
            this.listBox4.Bounds = new System.Drawing.Rectangle(8, 8, 660, 480);
            this.listBox4.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            // button1
            this.button1.Bounds = new System.Drawing.Rectangle(8, 498, 420, 28);
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // button2
            this.button2.Bounds = new System.Drawing.Rectangle(8, 532, 420, 28);
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // button7
            this.button7.Bounds = new System.Drawing.Rectangle(8, 566, 420, 28);
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // button9
            this.button9.Bounds = new System.Drawing.Rectangle(440, 498, 120, 28);
            this.button9.Text = "English";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // tabPage9
            // button8
            this.button8.Bounds = new System.Drawing.Rectangle(8, 8, 260, 28);
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.tabControl1.TabPages.AddRange(new System.Windows.Forms.TabPage[] {this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4, this.tabPage5});
            this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {this.textBox1, this.pictureBox3, this.pictureBox4, this.treeView1, this.listAliments, this.label2, this.label6, this.radioButton1, this.radioButton2, this.radioButton3, this.radioButton4, this.groupBox1});
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {this.label3, this.label4, this.label11, this.label5, this.label12, this.label7, this.label13, this.label8, this.textBox3, this.label10, this.textBox4, this.label14, this.label9, this.textBox2, this.comboBox1, this.pictureBox5, this.pictureBox52, this.pictureBox26});
            this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {this.textBox12, this.pictureBox23, this.pictureBox22, this.treeView3, this.listmyAliments, this.label49, this.pictureBox25, this.pictureBox24, this.groupBox3, this.groupBox4});
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {this.label42, this.label44, this.label41, this.label46, this.label40, this.label45, this.label39, this.label43, this.textBox10, this.label38, this.textBox9, this.label37, this.textBox11, this.comboBox3, this.pictureBox21});
            this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {this.label15, this.label16, this.label17, this.label31, this.label30, this.label29});
            this.tabPage3.Controls.AddRange(new System.Windows.Forms.Control[] {this.textBox16, this.pictureBox31, this.pictureBox30, this.treeView4, this.listrecette, this.label60, this.label59, this.pictureBox28, this.pictureBox27, this.pictureBox39, this.pictureBox40, this.groupBox5});
            this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {this.label53, this.label55, this.label52, this.label57, this.label51, this.label56, this.label50, this.label54, this.textBox13, this.label48, this.textBox14, this.label47, this.textBox15, this.comboBox4, this.pictureBox29});
            this.tabPage4.Controls.AddRange(new System.Windows.Forms.Control[] {this.textBox20, this.pictureBox36, this.pictureBox35, this.treeView5, this.listmyrecette, this.label72, this.pictureBox32, this.pictureBox34, this.pictureBox37, this.pictureBox38, this.groupBox6});
            this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {this.label65, this.label67, this.label64, this.label69, this.label63, this.label68, this.label62, this.label66, this.textBox17, this.label61, this.textBox18, this.label70, this.textBox19, this.comboBox5, this.pictureBox33, this.label58});
            this.tabPage5.Controls.AddRange(new System.Windows.Forms.Control[] {this.textBox21, this.pictureBox43, this.pictureBox42, this.treeView6, this.listexercices, this.label73, this.label71, this.groupBox7});
            this.groupBox7.Controls.AddRange(new System.Windows.Forms.Control[] {this.label78, this.label75, this.label80, this.textBox23, this.label74, this.textBox22, this.textBox25, this.textBox26, this.label83, this.textBox24, this.pictureBox44});
            this.tabControl2.TabPages.AddRange(new System.Windows.Forms.TabPage[] {this.tabPage6, this.tabPage7, this.tabPage8, this.tabPage10, this.tabPage11, this.tabPage9});
            this.tabPage6.Controls.AddRange(new System.Windows.Forms.Control[] {this.label1, this.dateTimePicker1, this.pictureBox2, this.pictureBox1, this.pictureBox16, this.pictureBox17, this.pictureBox48, this.pictureBox49, this.pictureBox50, this.pictureBox51, this.listBox1, this.label84, this.pictureBox7, this.label18, this.label22, this.label85, this.pictureBox10, this.label19, this.label23, this.label86, this.pictureBox12, this.label20, this.label24, this.label87, this.pictureBox13, this.label21, this.label25, this.pictureBox15, this.pictureBox14, this.pictureBox18, this.pictureBox19, this.pictureBox20});
            this.pictureBox7.Controls.AddRange(new System.Windows.Forms.Control[] {this.pictureBox6});
            this.pictureBox10.Controls.AddRange(new System.Windows.Forms.Control[] {this.pictureBox8});
            this.pictureBox12.Controls.AddRange(new System.Windows.Forms.Control[] {this.pictureBox11});
            this.pictureBox13.Controls.AddRange(new System.Windows.Forms.Control[] {this.pictureBox9});
            this.tabPage7.Controls.AddRange(new System.Windows.Forms.Control[] {this.listBox3, this.button3, this.button4, this.button5, this.button6});
            this.tabPage8.Controls.AddRange(new System.Windows.Forms.Control[] {this.webBrowser2});
            this.tabPage10.Controls.AddRange(new System.Windows.Forms.Control[] {this.textBox27, this.pictureBox41, this.pictureBox45, this.pictureBox46, this.pictureBox47, this.webBrowser1});
            this.tabPage11.Controls.AddRange(new System.Windows.Forms.Control[] {this.listBox4, this.button1, this.button2, this.button7, this.button9});
            this.tabPage9.Controls.AddRange(new System.Windows.Forms.Control[] {this.button8});
            // Form1
            this.ClientSize = new System.Drawing.Size(1200, 740);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private static System.Drawing.Bitmap barre(System.Drawing.Color couleur)
        {
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(1, 1);
            image.SetPixel(0, 0, couleur);
            return image;
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripMenuItem commanderActiverLeFichierLicenceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem documentationFormatPDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem documentationFormatWordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem langageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem françaisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem anglaisToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ListBox listAliments;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox52;
        private System.Windows.Forms.PictureBox pictureBox26;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.TreeView treeView3;
        private System.Windows.Forms.ListBox listmyAliments;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.PictureBox pictureBox25;
        private System.Windows.Forms.PictureBox pictureBox24;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.PictureBox pictureBox21;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.TreeView treeView4;
        private System.Windows.Forms.ListBox listrecette;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.PictureBox pictureBox28;
        private System.Windows.Forms.PictureBox pictureBox27;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.PictureBox pictureBox29;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.PictureBox pictureBox36;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.TreeView treeView5;
        private System.Windows.Forms.ListBox listmyrecette;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.PictureBox pictureBox32;
        private System.Windows.Forms.PictureBox pictureBox34;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.PictureBox pictureBox33;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.PictureBox pictureBox42;
        private System.Windows.Forms.TreeView treeView6;
        private System.Windows.Forms.ListBox listexercices;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.PictureBox pictureBox48;
        private System.Windows.Forms.PictureBox pictureBox49;
        private System.Windows.Forms.PictureBox pictureBox50;
        private System.Windows.Forms.PictureBox pictureBox51;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.PictureBox pictureBox18;
        private System.Windows.Forms.PictureBox pictureBox19;
        private System.Windows.Forms.PictureBox pictureBox20;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.ListBox listBox3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.WebBrowser webBrowser2;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.PictureBox pictureBox45;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
