/*
 * Drives the main window through a first start and through opening, editing, saving and closing a
 * plan. A fresh user folder shows what the first start creates. A plan saved in one window must
 * come back when the next window starts, with its row order, niveau, extra text and symbols
 * intact. Closing with unsaved changes asks once and leaves the window open on Cancel.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Wochenplan.Tests
{
    public class StartTests : Umgebung
    {
        [Fact]
        public void ErsterStartLegtAllesAnUndZeigtNeuenPlan()
        {
            var form = Starten();

            // The first start must create five folders under Wochenplan in the user folder, write
            // the settings file, copy every icon the settings name plus four button icons, and
            // write the default profile.
            foreach (var ordner in new[] { "log", "dat", "pdf", "cnf", "img" })
                Assert.True(Directory.Exists(Path.Combine(Benutzer, "Wochenplan", ordner)), ordner);
            var konfiguration = JsonConvert.DeserializeObject<Configuration>(File.ReadAllText(Configuration.IniFile));
            Assert.Equal("questionmark.png", konfiguration.Imgfile[KnownImage.Unknown]);
            foreach (var icon in konfiguration.Imgfile.Values.Concat(new[] { "up_48x48.png", "down_48x48.png", "trash_48x48.png", "add_48x48.png" }))
                Assert.True(File.Exists(Path.Combine(Configuration.IconPath, icon)), icon);
            Assert.True(File.Exists(Path.Combine(Configuration.ProfilPfad, "Profil.wplp")));

            // A new plan is empty: it has no title, From is DateTime.MinValue, there is one area
            // with one row, and it is not marked unsaved.
            var plan = form.Plan();
            Assert.Equal(string.Empty, plan.Titel);
            Assert.Equal(DateTime.MinValue, plan.From);
            Assert.Single(Assert.Single(plan.Lernbereich).Inhalt);
            Assert.False(form.Ungespeichert);
        }

        [Fact]
        public void GespeicherterPlanKommtBeimNaechstenStartWieder()
        {
            var form = Starten();
            var mathe = new JSONLernbereich() { Text = "Mathe", Symbol1 = KnownImage.Mathe };
            var erste = Inhalt("Rechnen", 1, "Blatt 3");
            erste.Medium.Symbol1 = KnownImage.BlauesBuch;
            erste.Aufgabe.Symbol1 = KnownImage.Hausarbeit;
            erste.Sozialform.Symbol1 = KnownImage.Duo;
            erste.Kontrolle.Symbol1 = KnownImage.Kreis;
            erste.Kontrolle.Symbol2 = KnownImage.Kaestchen;
            mathe.Inhalt.Add(erste);
            mathe.Inhalt.Add(Inhalt("Zaehlen", 6));
            var datei = Path.Combine(Configuration.WochenplanPfad, "alt.wpld");
            File.WriteAllText(datei, JsonConvert.SerializeObject(new JSONWochenplan()
            {
                Titel = "Woche 12", NameOrFreetext = "Name: ____", Text = "Viel Erfolg",
                From = new DateTime(2026, 6, 1), Till = new DateTime(2026, 6, 5),
                Lernbereich = new List<JSONLernbereich>() { mathe }
            }));

            form.Oeffnen(datei);
            Assert.False(form.Ungespeichert);
            // zeilen is the live control collection, so its indexes follow each move and insert.
            var zeilen = ((CtrlLernbereich)form.flpLernbereiche.Controls[0]).flpBereichsLerninhalt.Controls;
            zeilen[0].Controls.Find("tbExtraText", true)[0].Text = "Blatt 4";
            Assert.True(form.Ungespeichert);
            // Up on row 1 gives Zaehlen, Rechnen. pbAdd on the new row 1 inserts an empty row
            // there and pushes Rechnen to index 2, so the order becomes Zaehlen, Neu, Rechnen.
            Klicken(zeilen[1], "pbInhaltUp");
            Klicken(zeilen[1], "pbAdd");
            zeilen[1].Controls.Find("tbAufgabeText", true)[0].Text = "Neu";
            form.Speichern(Path.Combine(Configuration.WochenplanPfad, "neu.wpld"));
            form.Dispose();

            // The next start must reopen the last saved file, neu.wpld, not alt.wpld.
            var plan = Starten().Plan();
            Assert.Equal(new object[] { "Woche 12", "Name: ____", "Viel Erfolg", new DateTime(2026, 6, 1), new DateTime(2026, 6, 5) },
                new object[] { plan.Titel, plan.NameOrFreetext, plan.Text, plan.From, plan.Till });
            var bereich = Assert.Single(plan.Lernbereich);
            Assert.Equal(("Mathe", KnownImage.Mathe), (bereich.Text, bereich.Symbol1));
            Assert.Equal(new[] { "Zaehlen", "Neu", "Rechnen" }, bereich.Inhalt.Select(i => i.Aufgabe.Text));
            // The inserted row carries Niveau 0.
            Assert.Equal(new[] { 6, 0, 1 }, bereich.Inhalt.Select(i => i.Niveau));
            var gespeichert = bereich.Inhalt[2];
            Assert.Equal("Blatt 4", gespeichert.Extra.Text);
            // Rechnen keeps its edited extra text and all five symbols after the move.
            Assert.Equal(new[] { KnownImage.BlauesBuch, KnownImage.Hausarbeit, KnownImage.Duo, KnownImage.Kreis, KnownImage.Kaestchen },
                new[] { gespeichert.Medium.Symbol1, gespeichert.Aufgabe.Symbol1, gespeichert.Sozialform.Symbol1, gespeichert.Kontrolle.Symbol1, gespeichert.Kontrolle.Symbol2 });
        }

        [Fact]
        public void NeuerLernbereichWirdGespeichert()
        {
            var form = Starten();
            form.LernbereichHinzufuegen();
            Assert.True(form.Ungespeichert);
            form.Speichern(Path.Combine(Configuration.WochenplanPfad, "plan.wpld"));

            // Read back as JSON, the added area is the second one and already holds one row.
            var plan = JsonConvert.DeserializeObject<JSONWochenplan>(File.ReadAllText(Path.Combine(Configuration.WochenplanPfad, "plan.wpld")));
            Assert.Equal(2, plan.Lernbereich.Count);
            Assert.Single(plan.Lernbereich[1].Inhalt);
        }

        [Fact]
        public void SchliessenMitAenderungenFragtNach()
        {
            var form = Starten();
            form.LernbereichHinzufuegen();

            // Cancel keeps the window; No closes it without saving and leaves it disposed.
            Assert.Equal(new[] { "Wochenplan schließen" }, Antworten(DialogResult.Cancel, form.Close));
            Assert.False(form.IsDisposed);
            Antworten(DialogResult.No, form.Close);
            Assert.True(form.IsDisposed);
        }
    }
}
