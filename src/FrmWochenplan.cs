/*
 * Shows and edits one weekly plan: header fields for title, name or free text, two optional dates
 * and a text, and below them one CtrlLernbereich per area, stacked in flpLernbereiche. Zeigen
 * pushes a JSONWochenplan into these controls, and Plan reads them back, so saving, PDF output and
 * printing all start from Plan(). The constructor reads the configuration and the profile, hands
 * the configuration to the two control classes, and then opens the profile's last plan or shows a
 * new one. Ungespeichert is set by header edits, area changes and added areas, is cleared by
 * Zeigen and Speichern, and decides whether closing asks to save.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Wochenplan
{
    /// <summary>
    /// Hauptfenster: Kopfdaten des Wochenplans und ein CtrlLernbereich je Lernbereich.
    /// </summary>
    public partial class FrmWochenplan : Form
    {
        public Configuration Configuration { get; } = new Configuration();
        public JSONProfil Profil { get; } = new JSONProfil();
        /// <summary>
        /// The file of the plan shown; null until it is saved.
        /// </summary>
        public string Datei { get; private set; }
        /// <summary>
        /// True once anything shown differs from what was last opened or saved.
        /// </summary>
        public bool Ungespeichert { get; private set; }

        public FrmWochenplan()
        {
            InitializeComponent();

            // Must run first: the icon copy, the controls and the profile all use paths from the
            // configuration.
            Configuration.Read();
            // The placeholder icons beside the program are copied where they are missing, so a
            // user's own image is kept.
            foreach (var icon in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img")))
            {
                var ziel = Path.Combine(Configuration.IconPath, Path.GetFileName(icon));
                if (!File.Exists(ziel))
                    File.Copy(icon, ziel);
            }
            // Set before Zeigen below creates the first area controls.
            CtrlLernbereich.Configuration = Configuration;
            CtrlLerninhalt.Configuration = Configuration;
            Profil.Read(Configuration.ProfilPfad, Configuration.LastUsedProfilFile);

            // Without a remembered file, a new plan starts with one area holding one empty content
            // row.
            if (File.Exists(Profil.LastWochenplanFile))
                Oeffnen(Profil.LastWochenplanFile);
            else
                Zeigen(new JSONWochenplan() { Lernbereich = new List<JSONLernbereich>() { NeuerLernbereich() } }, null);
        }

        private static JSONLernbereich NeuerLernbereich()
        {
            var lernbereich = new JSONLernbereich();
            lernbereich.Inhalt.Add(new JSONLerninhalt());
            return lernbereich;
        }

        public void Oeffnen(string Datei)
        {
            Zeigen(JsonConvert.DeserializeObject<JSONWochenplan>(File.ReadAllText(Datei)), Datei);
        }

        private void Zeigen(JSONWochenplan Wochenplan, string Datei)
        {
            // Set before the area controls are built below, so they are built against the plan
            // being shown.
            CtrlLernbereich.Wochenplan = Wochenplan;
            CtrlLerninhalt.Wochenplan = Wochenplan;
            this.Datei = Datei;

            tbTitel.Text = Wochenplan.Titel;
            tbNameOrFreetext.Text = Wochenplan.NameOrFreetext;
            DatumZeigen(dtpFrom, Wochenplan.From);
            DatumZeigen(dtpTill, Wochenplan.Till);
            tbText.Text = Wochenplan.Text;

            // Disposing a control takes it out of its parent's Controls, so index 0 is removed
            // until the panel is empty.
            while (flpLernbereiche.Controls.Count > 0)
                flpLernbereiche.Controls[0].Dispose();
            foreach (var lernbereich in Wochenplan.Lernbereich)
                LernbereichZeigen(lernbereich);
            // Cleared last, because filling the header fields above fires Geaendert and sets the
            // flag.
            Ungespeichert = false;
        }

        /// <summary>
        /// A plan without a date keeps none: the box stays unticked.
        /// </summary>
        private static void DatumZeigen(DateTimePicker Picker, DateTime Datum)
        {
            // DateTime.MinValue means no date; the picker's value is only set for a real date,
            // since a DateTimePicker rejects values below its MinDate.
            if (Datum > DateTime.MinValue)
                Picker.Value = Datum;
            Picker.Checked = Datum > DateTime.MinValue;
        }

        private void LernbereichZeigen(JSONLernbereich Lernbereich)
        {
            // Areas are numbered from 1 in the order added: with two areas shown, the new one gets
            // No = 3.
            var ctrl = new CtrlLernbereich() { No = flpLernbereiche.Controls.Count + 1 };
            flpLernbereiche.Controls.Add(ctrl);
            ctrl.SetLernbereich(Lernbereich);
            ctrl.Changed += (sender, No) => Ungespeichert = true;
            // Gives the new control the panel's current width, as a resize would.
            flpLernbereiche_Resize(this, null);
        }

        public void LernbereichHinzufuegen()
        {
            LernbereichZeigen(NeuerLernbereich());
            Ungespeichert = true;
        }

        /// <summary>
        /// The plan as the header fields and the areas show it, rows in screen order.
        /// </summary>
        public JSONWochenplan Plan()
        {
            // An unticked picker gives DateTime.MinValue, the value DatumZeigen reads as no date;
            // the time of day is dropped.
            var wochenplan = new JSONWochenplan()
            {
                Titel = tbTitel.Text,
                NameOrFreetext = tbNameOrFreetext.Text,
                From = dtpFrom.Checked ? dtpFrom.Value.Date : DateTime.MinValue,
                Till = dtpTill.Checked ? dtpTill.Value.Date : DateTime.MinValue,
                Text = tbText.Text,
                Font = CtrlLernbereich.Wochenplan?.Font,
                Lernbereich = new List<JSONLernbereich>()
            };
            // Controls are read in panel order, which is top to bottom in this top-down flow.
            foreach (CtrlLernbereich ctrl in flpLernbereiche.Controls)
            {
                ctrl.GetLernbereich(out var lernbereich);
                wochenplan.Lernbereich.Add(lernbereich);
            }
            return wochenplan;
        }

        /// <summary>
        /// Writes the plan, and the profile that remembers it for the next start.
        /// </summary>
        public void Speichern(string Datei)
        {
            File.WriteAllText(Datei, JsonConvert.SerializeObject(Plan(), Formatting.Indented));
            this.Datei = Datei;
            Ungespeichert = false;

            Profil.LastWochenplanFile = Datei;
            // The profile goes back to the file the constructor read it from, so the next start
            // reopens this plan.
            File.WriteAllText(Path.Combine(Configuration.ProfilPfad, Configuration.LastUsedProfilFile), JsonConvert.SerializeObject(Profil, Formatting.Indented));
        }

        /// <summary>
        /// With a suffix of wpl this gives "Wochenplan (*.wpl)|*.wpl".
        /// </summary>
        private string Filter => $"Wochenplan (*.{Configuration.WochenplanSuffix})|*.{Configuration.WochenplanSuffix}";

        private bool SpeichernUnter()
        {
            using (var dialog = new SaveFileDialog() { InitialDirectory = Configuration.WochenplanPfad, Filter = Filter, DefaultExt = Configuration.WochenplanSuffix, FileName = Path.GetFileName(Datei) })
            {
                // Returns false when the dialog is cancelled, so a pending close can be stopped.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return false;
                Speichern(dialog.FileName);
                return true;
            }
        }

        private void miOeffnen_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog() { InitialDirectory = Configuration.WochenplanPfad, Filter = Filter })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Oeffnen(dialog.FileName);
            }
        }

        private void miSpeichern_Click(object sender, EventArgs e)
        {
            // Saving always asks for the file name, proposing the current one.
            SpeichernUnter();
        }

        private void miLernbereich_Click(object sender, EventArgs e)
        {
            LernbereichHinzufuegen();
        }

        private void miPdf_Click(object sender, EventArgs e)
        {
            var pdf = new Pdf().C2PDF(Profil, Plan(), Configuration);
            // An empty result has been explained to the user by C2PDF already.
            if (pdf.Length == 0)
                return;
            // The PDF takes the plan file's name: KW12.wpl gives KW12.pdf, and an unsaved plan
            // gives Wochenplan.pdf in the output folder.
            var datei = Path.Combine(Configuration.AusgabePfad, Path.GetFileNameWithoutExtension(Datei ?? "Wochenplan") + ".pdf");
            File.WriteAllBytes(datei, pdf);
            MessageBox.Show(this, "Das PDF wurde erstellt: " + datei, "PDF erstellen", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void miDrucken_Click(object sender, EventArgs e)
        {
            new Print().CreateDocument(Profil, Plan(), Configuration);
        }

        private void miBeenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Geaendert(object sender, EventArgs e)
        {
            Ungespeichert = true;
        }

        private void flpLernbereiche_Resize(object sender, EventArgs e)
        {
            foreach (Control ctrl in flpLernbereiche.Controls)
                ctrl.Width = flpLernbereiche.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
        }

        private void FrmWochenplan_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Ungespeichert)
                return;
            // No lets the form close without saving.
            switch (MessageBox.Show(this, "Der Wochenplan wurde geändert. Sollen die Änderungen gespeichert werden?", "Wochenplan schließen",
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    // Closing stops if the save dialog is cancelled.
                    e.Cancel = !SpeichernUnter();
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }
    }
}
