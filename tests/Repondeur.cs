using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Lorvinia.Tests
{
    /// <summary>
    /// Answers the message boxes and dialogs that a call opens: a WinForms timer ticks inside
    /// their modal loop, records each message box text and closes it with Reponse, and hands
    /// every other new form to the test's own dialogue action; what that action throws
    /// closes the form and is thrown again once the call returns.
    /// </summary>
    public class Repondeur
    {
        public List<string> Messages = new List<string>();
        public DialogResult Reponse = DialogResult.OK;
        public Action<Form> Dialogue = f => f.Close();

        public List<string> Pendant(Action action)
        {
            HashSet<Form> avant = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) avant.Add(f);
            HashSet<Form> vus = new HashSet<Form>();
            Exception erreur = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (avant.Contains(f) || !f.Visible) continue;
                    FieldInfo texte = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (texte != null)
                    {
                        Messages.Add((string)texte.GetValue(f));
                        f.DialogResult = Reponse;
                    }
                    else
                    {
                        // Run outside the tick: Mono's timer does not tick again until its handler
                        // returns, and the dialogue may open message boxes of its own.
                        avant.Add(f);
                        vus.Add(f);
                        f.BeginInvoke((MethodInvoker)(() =>
                        {
                            try { Dialogue(f); }
                            catch (Exception ex) { erreur = erreur ?? ex; f.Close(); }
                        }));
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // Disposed here, not by the finalizer: Mono's finalizer of an owned form lays out
                // its owner after GDI+ objects are gone and ends the process.
                foreach (Form f in Application.OpenForms.Cast()) if (!avant.Contains(f)) vus.Add(f);
                foreach (Form f in vus) if (!f.IsDisposed) f.Dispose();
            }
            if (erreur != null) throw new Exception("dialogue", erreur);
            return Messages;
        }
    }

    static class Formes
    {
        public static IEnumerable<Form> Cast(this FormCollection formes)
        {
            foreach (Form f in formes) yield return f;
        }
    }
}
