/*
 * Helper used by the planning, profile and language tests to put entries on a profile's day
 * without going through the screens.
 */
using System;
using System.Globalization;
using TELNOVIA;

namespace Lorvinia.Tests
{
    /// <summary>Plans entries with Form1's own writer, on today or a given day.</summary>
    static class Planning
    {
        /// <summary>
        /// The profile name is the last segment of dossierProfil, so the folder must be named after
        /// the profile. Every value is passed as text.
        /// </summary>
        public static void Ajouter(string dossierProfil, Form1 f, string periode, string aliment, string qte, string unite, string prot, string gluc, string lip, string calo, DateTime? jour = null)
        {
            // The date is written as day/month/four-digit year whatever the machine culture, and
            // defaults to today.
            string date = (jour ?? DateTime.Today).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            string profil = System.IO.Path.GetFileName(dossierProfil);
            f.ecrire_planning_profil("", profil, date, periode, aliment, qte, unite, prot, gluc, lip, calo);
        }
    }
}
