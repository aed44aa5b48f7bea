using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Wochenplan.Tests
{
    /// <summary>
    /// Each test starts with a user folder of its own (mono takes ApplicationData from XDG_CONFIG_HOME).
    /// </summary>
    public abstract class Umgebung : IDisposable
    {
        protected readonly string Benutzer = Path.Combine(Path.GetTempPath(), "wochenplan-test-" + Guid.NewGuid().ToString("N"));
        protected readonly Configuration Configuration = new Configuration();

        protected Umgebung()
        {
            Directory.CreateDirectory(Benutzer);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Benutzer);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(Benutzer, true);
        }

        /// <summary>
        /// Starts the main window as the program does.
        /// </summary>
        protected static FrmWochenplan Starten()
        {
            var form = new FrmWochenplan();
            form.Show();
            return form;
        }

        /// <summary>
        /// Answers every message box shown while the action runs, and returns their captions.
        /// </summary>
        protected static string[] Antworten(DialogResult Antwort, Action Aktion)
        {
            var titel = new System.Collections.Generic.List<string>();
            using (var timer = new Timer() { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        titel.Add(form.Text);
                        form.DialogResult = Antwort;
                    }
                };
                timer.Start();
                Aktion();
            }
            return titel.ToArray();
        }

        /// <summary>
        /// A click on the named control, as the user makes it.
        /// </summary>
        protected static void Klicken(Control Eltern, string Name)
        {
            var ctrl = Eltern.Controls.Find(Name, true).Single();
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ctrl, new object[] { EventArgs.Empty });
        }

        protected static JSONLerninhalt Inhalt(string Aufgabe, int Niveau, string Extra = "")
        {
            var inhalt = new JSONLerninhalt() { Niveau = Niveau };
            inhalt.Aufgabe.Text = Aufgabe;
            inhalt.Extra.Text = Extra;
            return inhalt;
        }
    }
}
