/*
 * Checks adding, moving and deleting the rows of one learning area through their buttons. The
 * order is read back through GetLernbereich, along with the arrows each row shows. Every Changed
 * event must carry the area's No.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Wochenplan.Tests
{
    public class ZeilenTests : Umgebung
    {
        private static string[] Aufgaben(CtrlLernbereich Bereich)
        {
            Bereich.GetLernbereich(out var lernbereich);
            return lernbereich.Inhalt.Select(i => i.Aufgabe.Text).ToArray();
        }

        /// <summary>
        /// Which arrows each row shows, up then down.
        /// </summary>
        private static bool[] Pfeile(CtrlLernbereich Bereich)
        {
            return Bereich.flpBereichsLerninhalt.Controls.Cast<Control>()
                .SelectMany(z => new[] { z.Controls.Find("pbInhaltUp", true)[0].Visible, z.Controls.Find("pbInhaltDown", true)[0].Visible }).ToArray();
        }

        [Fact]
        public void HinzufuegenVerschiebenLoeschen()
        {
            var bereich = (CtrlLernbereich)Starten().flpLernbereiche.Controls[0];
            var zeilen = bereich.flpBereichsLerninhalt.Controls;
            var gemeldet = new System.Collections.Generic.List<int>();
            // Collects the No of every Changed event for the final check.
            bereich.Changed += (sender, No) => gemeldet.Add(No);
            zeilen[0].Controls.Find("tbAufgabeText", true)[0].Text = "alt";

            // pbAdd inserts an empty row at the clicked row's place, so the old row moves down to
            // index 1.
            Klicken(zeilen[0], "pbAdd");
            zeilen[0].Controls.Find("tbAufgabeText", true)[0].Text = "neu";
            Assert.Equal(new[] { "neu", "alt" }, Aufgaben(bereich));
            // Arrows are hidden where no move is possible: there is no up arrow on the first row
            // and no down arrow on the last.
            Assert.Equal(new[] { false, true, true, false }, Pfeile(bereich));

            Klicken(zeilen[1], "pbInhaltUp");
            Assert.Equal(new[] { "alt", "neu" }, Aufgaben(bereich));
            Assert.Equal(new[] { false, true, true, false }, Pfeile(bereich));
            Klicken(zeilen[0], "pbInhaltDown");
            Assert.Equal(new[] { "neu", "alt" }, Aufgaben(bereich));

            // Deleting asks once: No keeps the row, Yes removes it, and the single row left shows
            // neither arrow.
            Assert.Equal(new[] { "Lerninhalt löschen?" }, Antworten(DialogResult.No, () => Klicken(zeilen[0], "pbRecycle")));
            Assert.Equal(new[] { "neu", "alt" }, Aufgaben(bereich));
            Antworten(DialogResult.Yes, () => Klicken(zeilen[0], "pbRecycle"));
            Assert.Equal(new[] { "alt" }, Aufgaben(bereich));
            Assert.Equal(new[] { false, false }, Pfeile(bereich));
            Assert.All(gemeldet, No => Assert.Equal(bereich.No, No));
        }
    }
}
