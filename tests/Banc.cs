/*
 * Test helpers give every test a throw-away copy of the shipped XML files in a temporary folder,
 * so tests can write files without touching each other. Ouvrir points a new Form1 at that copy and
 * runs its loaders, profiles first and the planning last. The extension methods reach controls and
 * handlers by field or method name through reflection, private ones included. Fichier and Aliments
 * write the catalogue files a test needs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using TELNOVIA;

namespace Lorvinia.Tests
{
    /// <summary>
    /// Builds a Form1 behind the licence check, as its Load leaves it once the licence passed:
    /// the Z_* limits set on the instance, CHEMIN on a copy of the shipped data, the lists and
    /// the current day loaded. Reaches private controls and handlers by name.
    /// </summary>
    static class Banc
    {
        /// <summary>
        /// Instance members of any visibility, so private designer fields and handlers are
        /// reachable.
        /// </summary>
        const BindingFlags Tout = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static string Dossier()
        {
            // A new GUID per call keeps repeated or parallel tests from sharing files.
            string dossier = Path.Combine(Path.GetTempPath(), "lorvinia-" + Guid.NewGuid().ToString("N"));
            string source = Path.GetDirectoryName(typeof(Banc).Assembly.Location);
            Directory.CreateDirectory(Path.Combine(dossier, "Profil"));
            // Copies every XML file found beside the test assembly, then the planning of the
            // profile folder named Profil.
            foreach (string f in Directory.GetFiles(source, "*.xml")) File.Copy(f, Path.Combine(dossier, Path.GetFileName(f)));
            File.Copy(Path.Combine(source, "Profil", "planning.xml"), Path.Combine(dossier, "Profil", "planning.xml"));
            return dossier;
        }

        public static Form1 Ouvrir(string dossier, int limite = 9)
        {
            Form1 f = new Form1();
            // All six caps get the same limit, nine unless a test asks otherwise; a test can lower
            // one later with Poser and reload.
            foreach (string z in new[] { "Z_MAXALIM", "Z_MAXALIMPERSO", "Z_REC", "Z_RECPERSO", "Z_EXERC", "Z_NBPROFIL" }) Poser(f, z, limite);
            f.CHEMIN = dossier;
            f.init_profil_all();
            f.init_exercices("");
            f.init_aliments("");
            f.init_myaliments("");
            f.init_recettes("");
            f.init_myrecettes("");
            // The planning is read for the current profile and the day in dateTimePicker1, passed
            // as its ToString text.
            f.lire_planning_profil(f.curprofil, f.Controle<DateTimePicker>("dateTimePicker1").Value.ToString());
            return f;
        }

        public static void Poser(object o, string champ, object valeur)
        {
            // GetField returns null for an unknown name, so a mistyped field ends in a
            // NullReferenceException here.
            o.GetType().GetField(champ, Tout).SetValue(o, valeur);
        }

        public static T Controle<T>(this Form f, string nom)
        {
            // Walks up the base types with DeclaredOnly, since GetField on the derived type does
            // not return private fields declared on a base class; an unknown name throws
            // ArgumentException carrying it.
            for (Type t = f.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo champ = t.GetField(nom, Tout | BindingFlags.DeclaredOnly);
                if (champ != null) return (T)champ.GetValue(f);
            }
            throw new ArgumentException(nom);
        }

        public static void Appeler(this Form f, string gestionnaire, EventArgs e = null)
        {
            // Handlers get a null sender; without e they get EventArgs.Empty, while KeyDown
            // handlers need the KeyEventArgs the caller passes.
            f.GetType().GetMethod(gestionnaire, Tout).Invoke(f, new object[] { null, e ?? EventArgs.Empty });
        }

        /// <summary>Selects a node as a click does: the tree gets its window, so AfterSelect runs.</summary>
        public static void Choisir(this Form f, string arbre, TreeNode noeud)
        {
            TreeView t = f.Controle<TreeView>(arbre);
            IntPtr poignee = t.Handle;
            // Clearing first makes a repeated selection of the same node still raise AfterSelect.
            t.SelectedNode = null;
            t.SelectedNode = noeud;
        }

        public static string Texte(this Form f, string nom)
        {
            return f.Controle<Control>(nom).Text;
        }

        /// <summary>Writes a catalogue file of RECORD rows; the first row names every column.</summary>
        public static void Fichier(string chemin, string[] colonnes, params string[][] lignes)
        {
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" standalone=\"yes\"?>\n<DocumentElement>\n");
            foreach (string[] ligne in lignes)
            {
                xml.Append("<RECORD>");
                // Each value is placed as written between its column's tags, one element per
                // column, in the order of colonnes.
                for (int i = 0; i < colonnes.Length; i++) xml.Append("<" + colonnes[i] + ">" + ligne[i] + "</" + colonnes[i] + ">");
                xml.Append("</RECORD>\n");
            }
            File.WriteAllText(chemin, xml.Append("</DocumentElement>\n").ToString());
        }

        /// <summary>
        /// Column order of the rows passed to Aliments, for example Pomme, 0,3, 14, 0,2, g, 100,
        /// 52, Fruits.
        /// </summary>
        public static readonly string[] Aliment = { "aliment", "proteine", "glucide", "lipide", "unite", "pour", "calorie", "categorie" };

        public static void Aliments(string dossier, string fichier, params string[][] lignes)
        {
            // Puts a version row ahead of the given foods, so they start at row 1 of the file.
            List<string[]> tout = new List<string[]> { new[] { "version_fichier_lorvinia", "30/03/2007", "0", "0", "0", "0", "0", "0" } };
            tout.AddRange(lignes);
            Fichier(Path.Combine(dossier, fichier), Aliment, tout.ToArray());
        }

        public static List<string> Lignes(this ListBox liste)
        {
            List<string> l = new List<string>();
            foreach (object o in liste.Items) l.Add(o.ToString());
            return l;
        }
    }
}
