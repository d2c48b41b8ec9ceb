/*
 * Asks the user to confirm going online before an update and passes the answer back through a
 * hidden text box. OK sets textBox1 to "OK" and closes the form. Cancel, or closing the window,
 * leaves the box empty, and the caller reads it once the dialog has returned.
 */
using System;
using System.Windows.Forms;

namespace TELNOVIA
{
    /// <summary>
    /// Avant la mise à jour par Internet (toolStripButton4). Form1 ne va sur la page sécurisée que
    /// si textBox1 vaut "OK" au retour.
    /// </summary>
    public class Form15 : Form
    {
        /// <summary>
        /// Never shown; it only carries the answer back to the caller after Close.
        /// </summary>
        public TextBox textBox1 = new TextBox();
        public Label label1 = new Label();
        public Button button1 = new Button();
        public Button button2 = new Button();

        public Form15(string langue)
        {
            if (langue == "FR")
            {
                Text = "Mise à jour Lorvinia";
                label1.Text = "Le site des mises à jour nécessite une connexion Internet. Continuer ?";
                button2.Text = "Annuler";
            }
            else
            {
                Text = "Lorvinia update";
                label1.Text = "The update site requires an Internet connection. Continue?";
                button2.Text = "Cancel";
            }
            // The confirm button reads OK in both languages.
            button1.Text = "OK";
            textBox1.Visible = false;
            label1.Bounds = new System.Drawing.Rectangle(10, 10, 380, 40);
            button1.Bounds = new System.Drawing.Rectangle(150, 60, 110, 28);
            button2.Bounds = new System.Drawing.Rectangle(270, 60, 110, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Click += new EventHandler(button2_Click);
            Controls.AddRange(new Control[] { textBox1, label1, button1, button2 });
            ClientSize = new System.Drawing.Size(400, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // This is the only place where the answer becomes "OK".
            textBox1.Text = "OK";
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Closes without touching textBox1, so the caller sees an empty answer.
            Close();
        }
    }
}
