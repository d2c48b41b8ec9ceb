/*
 * Shows a two-language notice and records the user's answer in modeoutput. Continue sets it to 0
 * and Quit sets it to 1, each then closing the dialog, and the caller reads the field once the
 * dialog returns.
 */
using System;
using System.Windows.Forms;

namespace TELNOVIA
{
    /// <summary>
    /// Avis de la version de démonstration, montré par Form1_Load. Form1 se ferme quand
    /// modeoutput vaut 1.
    /// </summary>
    public class Form17 : Form
    {
        /// <summary>
        /// Starts at 0, so closing with the title-bar button counts the same as Continue.
        /// </summary>
        public int modeoutput = 0;
        public Label label1 = new Label();
        public Button button1 = new Button();
        public Button button2 = new Button();

        /// <summary>
        /// Any langue other than "FR" gets the English texts.
        /// </summary>
        public Form17(string langue)
        {
            if (langue == "FR")
            {
                Text = "Lorvinia - Version de démonstration";
                label1.Text = "Vous utilisez la version de démonstration de Lorvinia : le nombre d'aliments, de recettes, d'exercices et de profils est limité. Commandez une licence pour lever ces limites.";
                button1.Text = "Continuer";
                button2.Text = "Quitter";
            }
            else
            {
                Text = "Lorvinia - Demonstration version";
                label1.Text = "You are using the demonstration version of Lorvinia: the number of foods, recipes, exercises and profiles is limited. Order a license to remove these limits.";
                button1.Text = "Continue";
                button2.Text = "Quit";
            }
            // The label is 60 pixels high and 380 wide, so the notice wraps over several lines
            // above the buttons.
            label1.Bounds = new System.Drawing.Rectangle(10, 10, 380, 60);
            button1.Bounds = new System.Drawing.Rectangle(150, 80, 110, 28);
            button2.Bounds = new System.Drawing.Rectangle(270, 80, 110, 28);
            button1.Click += new EventHandler(button1_Click);
            button2.Click += new EventHandler(button2_Click);
            Controls.AddRange(new Control[] { label1, button1, button2 });
            ClientSize = new System.Drawing.Size(400, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            modeoutput = 0;
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Quit only sets the flag before closing. Ending the program is left to whoever reads
            // modeoutput.
            modeoutput = 1;
            Close();
        }
    }
}
