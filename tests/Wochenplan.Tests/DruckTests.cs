/*
 * Prints the started window's profile, plan and configuration through the default printer, then
 * checks the PDF file the print queue writes. It waits for one new file in the user's PDF folder,
 * reads its words and looks for two lines of the configuration written as JSON. It deletes the
 * file at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using UglyToad.PdfPig;
using Xunit;

namespace Wochenplan.Tests
{
    /// <summary>
    /// Needs the cups-pdf queue as default printer (.ci/run sets it up); it writes each job as a PDF
    /// file into the user's PDF folder.
    /// </summary>
    public class DruckTests : Umgebung
    {
        [Fact]
        public void ProfilZeilenKommenAusDemDrucker()
        {
            var form = Starten();
            var ausgabe = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Files already there are left out, so only this job's file counts.
            var vorher = Directory.Exists(ausgabe) ? Directory.GetFiles(ausgabe) : new string[0];

            new Print().CreateDocument(form.Profil, form.Plan(), form.Configuration);

            string[] neu = new string[0];
            // Polls every half second, at most 60 times (30 seconds), until a new file shows;
            // Assert.Single then fails if none or more than one came.
            for (int i = 0; i < 60 && neu.Length == 0; i++)
            {
                Thread.Sleep(500);
                neu = Directory.Exists(ausgabe) ? Directory.GetFiles(ausgabe).Except(vorher).ToArray() : neu;
            }
            Thread.Sleep(500);
            using (var dokument = PdfDocument.Open(Assert.Single(neu)))
            {
                var text = string.Join(" ", dokument.GetPages().SelectMany(s => s.GetWords()).Select(w => w.Text));
                Assert.Contains("\"LabelLernbereich\": \"Lernbereich\",", text);
                Assert.Contains("\"AufgabenDurchnummerieren\": true,", text);
            }
            File.Delete(neu[0]);
        }
    }
}
