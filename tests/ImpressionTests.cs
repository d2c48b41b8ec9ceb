/*
 * Checks the printed menus and exercise lists end to end. Each test fills a new profile's planning
 * over today and tomorrow, then presses a Form1 print button and confirms the print dialog. It
 * waits for the PDF the printer writes and compares the PDF's text with the expected lines.
 * Imprimer does this shared work and returns the text flattened to single spaces, so the
 * comparison ignores page layout.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using TELNOVIA;
using Xunit;

namespace Lorvinia.Tests
{
    /// <summary>
    /// Prints through Form1's print buttons and the dialog's own button on the default printer,
    /// the cups-pdf printer that .ci/run sets up, and reads back the PDF it writes.
    /// </summary>
    public class ImpressionTests
    {
        static string Imprimer(string bouton)
        {
            string d = Banc.Dossier();
            Form1 f = Banc.Ouvrir(d);
            string p = Path.Combine(d, "Profil");
            DateTime jour = DateTime.Today;
            // After period and name come quantity, unit, protein, carbs, fat and calories; periods
            // 0, 2, 4 and 6 print as breakfast, lunch, dinner and exercises, and the exercise row
            // puts the weight and its unit in the protein and carbs places.
            Planning.Ajouter(p, f, "0", "Pomme", "150", "g", "30", "300", "10", "1000", jour);
            Planning.Ajouter(p, f, "2", "---Soupe", "300", "g", "10", "20", "5", "400", jour);
            Planning.Ajouter(p, f, "6", "Marche", "1", "heure", "70", "kg", "0", "200", jour);
            Planning.Ajouter(p, f, "4", "Pomme", "100", "g", "0,3", "14", "0,2", "52", jour.AddDays(1));
            string dossierPdf = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
            // Only PDFs written from this moment on count, so files left by earlier runs are
            // ignored; the second of margin covers write times rounded down.
            DateTime debut = DateTime.Now.AddSeconds(-1);
            new Repondeur
            {
                Dialogue = dlg =>
                {
                    Form11 impression = (Form11)dlg;
                    impression.button1.PerformClick();
                    impression.Close();
                }
            }.Pendant(() => f.Appeler(bouton));
            // Polls sixty times at half-second steps, about thirty seconds, before giving up with
            // a TimeoutException.
            for (int attente = 0; attente < 60; attente++)
            {
                FileInfo pdf = Directory.Exists(dossierPdf) ? new DirectoryInfo(dossierPdf).GetFiles("*.pdf").Where(x => x.LastWriteTime >= debut).FirstOrDefault() : null;
                if (pdf != null && pdf.Length > 0)
                {
                    // The extra pause lets the file reach its final size before pdftotext reads
                    // it.
                    Thread.Sleep(500);
                    Process texte = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf.FullName + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 });
                    string resultat = texte.StandardOutput.ReadToEnd();
                    texte.WaitForExit();
                    pdf.Delete();
                    // Ligature characters in the extracted text are turned back into plain letters
                    // so it compares with ordinary strings.
                    resultat = resultat.Replace("\uFB00", "ff").Replace("\uFB01", "fi").Replace("\uFB02", "fl");
                    // Splitting on spaces, newlines and form feeds, then joining with single
                    // spaces, removes the layout and page breaks.
                    return string.Join(" ", resultat.Split(new[] { ' ', '\n', '\f' }, StringSplitOptions.RemoveEmptyEntries));
                }
                Thread.Sleep(500);
            }
            throw new TimeoutException("no PDF in " + dossierPdf);
        }

        [Fact]
        public void MenusImprimes()
        {
            string texte = Imprimer("pictureBox49_Click");
            string[] attendu = { "Impression des menus pour le calendrier courant de Profil", DateTime.Today.ToString("dd/MM/yyyy"), "Petit déjeuner",
                "150 g Pomme : 1000 Cal. 30 Prot. 300 Gluc. 10 Lip.", "Déjeuner Midi", "300 g Rec. Soupe : 400 Cal. 10 Prot. 20 Gluc. 5 Lip.", "Exercices",
                "1 heure Marche : 70 kg = 200 Cal.", "Total : 1200 Calories 40 Prot. 320 Gluc. 15 Lip.", DateTime.Today.AddDays(1).ToString("dd/MM/yyyy"),
                "Diner soir", "100 g Pomme : 52 Cal. 0,3 Prot. 14 Gluc. 0,2 Lip.", "Total : 52 Calories 0,3 Prot. 14 Gluc. 0,2 Lip." };
            Assert.Equal(string.Join(" ", attendu), texte);
        }

        [Fact]
        public void ExercicesImprimes()
        {
            string texte = Imprimer("pictureBox50_Click");
            // Only the exercise row is printed, so the total is -200 calories with zero nutrients.
            Assert.Equal("Impression des exercices effectués ou planifiés pour le calendrier courant de Profil " + DateTime.Today.ToString("dd/MM/yyyy")
                + " Exercices 1 heure Marche : 70 kg = 200 Cal. Total : -200 Calories 0 Prot. 0 Gluc. 0 Lip.", texte);
        }
    }
}
