/*
 * Builds week plans in memory, turns them into PDF bytes with the started window's profile and
 * configuration, and reads the pages' words back. The tests cover one page per printed group, the
 * page format and font file taken from the profile, hint pages when nothing is to be shown, no PDF
 * without a font, and pictures named in task texts. Each test gets its own window from the
 * constructor. Erstellen fails if any message box appears.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using UglyToad.PdfPig;
using Xunit;

namespace Wochenplan.Tests
{
    public class PdfTests : Umgebung
    {
        private readonly FrmWochenplan m_Form;
        private JSONProfil Profil => m_Form.Profil;

        public PdfTests()
        {
            m_Form = Starten();
        }

        private static JSONWochenplan Plan(params JSONLernbereich[] Lernbereiche)
        {
            return new JSONWochenplan() { Titel = "Woche 12", NameOrFreetext = "Name: ____", Text = "Viel Erfolg", Lernbereich = Lernbereiche.ToList() };
        }

        private static JSONLernbereich Bereich(string Text, params JSONLerninhalt[] Inhalte)
        {
            var bereich = new JSONLernbereich() { Text = Text, Symbol1 = KnownImage.Mathe };
            bereich.Inhalt.AddRange(Inhalte);
            return bereich;
        }

        /// <summary>
        /// The PDF, made without any message to the user.
        /// </summary>
        private byte[] Erstellen(JSONWochenplan Wochenplan)
        {
            byte[] pdf = null;
            // The answer is only a fallback: any caption returned makes Assert.Empty fail.
            Assert.Empty(Antworten(DialogResult.OK, () => pdf = new Pdf().C2PDF(Profil, Wochenplan, m_Form.Configuration)));
            return pdf;
        }

        /// <summary>
        /// The words of each page, joined by blanks.
        /// </summary>
        private static string[] Seiten(byte[] Pdf)
        {
            using (var dokument = PdfDocument.Open(Pdf))
                return dokument.GetPages().Select(s => string.Join(" ", s.GetWords().Select(w => w.Text))).ToArray();
        }

        [Fact]
        public void EineSeiteJeGruppeMitIhrenZeilen()
        {
            // With the third group switched off, two pages are expected. Each row's Niveau decides
            // its pages: Lesen (3) appears on both, Rechnen (1) only on the first and Zaehlen (2)
            // only on the second. Numbering starts again at 1. on each page.
            Profil.Niveau[2].Print = false;
            var plan = Plan(Bereich("Mathe", Inhalt("Rechnen", 1), Inhalt("Zaehlen", 2, "Zusatzblatt")), Bereich("Deutsch", Inhalt("Lesen", 3)));
            plan.From = new DateTime(2026, 6, 1);
            plan.Till = new DateTime(2026, 6, 5);

            var seiten = Seiten(Erstellen(plan));

            Assert.Equal(2, seiten.Length);
            // Header, dates written as dd.MM. to dd.MM.yy, column titles, area names and the
            // closing text must repeat on every page.
            foreach (var text in new[] { "Woche 12", "vom 01.06. bis 05.06.26", "Name: ____", "Lernbereich", "Medium", "Aufgaben", "Sozform", "Kontrolle", "Mathe", "Deutsch", "Viel Erfolg" })
                Assert.All(seiten, s => Assert.Contains(text, s));
            Assert.Contains("Technik", seiten[0]);
            Assert.Contains("1. Rechnen", seiten[0]);
            Assert.Contains("2. Lesen", seiten[0]);
            Assert.DoesNotContain("Zaehlen", seiten[0]);
            // The Extra column shows only on the page whose rows carry an extra text.
            Assert.DoesNotContain("Extra", seiten[0]);
            Assert.Contains("Sprache", seiten[1]);
            Assert.Contains("1. Zaehlen", seiten[1]);
            Assert.Contains("2. Lesen", seiten[1]);
            Assert.Contains("Extra", seiten[1]);
            Assert.Contains("Zusatzblatt", seiten[1]);
            Assert.True(Profil.ShowExtra);
        }

        [Fact]
        public void A5QuerMitSchriftdatei()
        {
            var konfiguration = m_Form.Configuration;
            // The profile file on disk is edited and read again, so the settings reach the PDF the
            // same way a saved profile would.
            var datei = Path.Combine(konfiguration.ProfilPfad, konfiguration.LastUsedProfilFile);
            var werte = JObject.Parse(File.ReadAllText(datei));
            werte["Format"] = "A5quer";
            werte["FontName"] = "Liberation Mono";
            werte["FontFile"] = "/usr/share/fonts/truetype/liberation/LiberationMono-Italic.ttf";
            File.WriteAllText(datei, werte.ToString());
            Profil.Read(konfiguration.ProfilPfad, konfiguration.LastUsedProfilFile);

            using (var dokument = PdfDocument.Open(Erstellen(Plan(Bereich("Mathe", Inhalt("Rechnen", 1))))))
            {
                var seite = dokument.GetPage(1);
                // A5 turned to landscape gives 595 by 420 points, and the letters must use the
                // given font file's italic face.
                Assert.Equal((595.0, 420.0), (seite.Width, seite.Height));
                Assert.EndsWith("Liberation Mono,Italic", seite.Letters.First(l => l.Value == "R").FontName);
            }
        }

        [Fact]
        public void HinweisStattSpaltenOderGruppen()
        {
            var plan = Plan(Bereich("Mathe", Inhalt("Rechnen", 1)));
            Profil.Show = 0;
            // With no column to show, the PDF is one page holding only the hint.
            Assert.Equal(new[] { "Keine Spalten zur Ausgabe vorgesehen! (\"Einstellungen\" -> \"Spalte anzeigen\")" }, Seiten(Erstellen(plan)));

            Profil.ShowAufgaben = true;
            Profil.Niveau.ForEach(n => n.Print = false);
            Assert.StartsWith("Keine Schülergruppe zur Ausgabe vorgesehen!", Assert.Single(Seiten(Erstellen(plan))));
        }

        [Fact]
        public void OhneSchriftKeinPdf()
        {
            Profil.FontName = string.Empty;
            byte[] pdf = null;

            // An empty font name gives one message box titled Problem:, an empty but not null byte
            // array, and a line in today's log.
            Assert.Equal(new[] { "Problem:" }, Antworten(DialogResult.OK, () => pdf = new Pdf().C2PDF(Profil, Plan(Bereich("Mathe", Inhalt("Rechnen", 1))), m_Form.Configuration)));
            Assert.Empty(pdf);
            Assert.Contains("AddPage() Font=null", File.ReadAllText(Path.Combine(m_Form.Configuration.ProtokollPfad, DateTime.Now.ToString("yyyy-MM-dd") + ".log")));
        }

        [Fact]
        public void BildAusDemPlanImAufgabentext()
        {
            // Only tafelbild.png is put on disk; leer.png stays missing.
            using (var bild = new Bitmap(60, 30))
                bild.Save(Path.Combine(m_Form.Configuration.GrafikPfad, "tafelbild.png"));
            var plan = Plan(Bereich("Mathe", Inhalt("Siehe [Bild1] und [*] []", 1)));
            plan.Bild = new List<JSONBild>()
            {
                new JSONBild() { Dateiname = "leer.png", Groesse = new Size(10, 10) },
                new JSONBild() { Dateiname = "tafelbild.png", Groesse = new Size(30, 30) }
            };

            using (var dokument = PdfDocument.Open(Erstellen(plan)))
            {
                var seite = dokument.GetPage(1);
                // The picture's box keeps the bitmap's 2:1 ratio (85 by 42.5) rather than the 30
                // by 30 Groesse, and no bracket tag is left in the text.
                Assert.Contains(seite.GetImages(), b => Math.Abs(b.BoundingBox.Width - 85) < 1 && Math.Abs(b.BoundingBox.Height - 42.5) < 1);
                Assert.DoesNotContain("[", seite.Text);
            }
        }
    }
}
