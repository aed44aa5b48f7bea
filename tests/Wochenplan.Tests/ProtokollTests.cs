/*
 * Writes a text and an exception to today's log, named yyyy-MM-dd.log, and expects one line for
 * each. Fields are split by ';' and a line break is written as <LF>.
 */
using System;
using System.IO;
using Xunit;

namespace Wochenplan.Tests
{
    public class ProtokollTests : Umgebung
    {
        [Fact]
        public void ZeileImTagesprotokoll()
        {
            Configuration.Read();
            Assert.True(Tools.Journalize("Zeile\neins"));
            Assert.True(new InvalidOperationException("kaputt").Journalize());

            var zeilen = File.ReadAllLines(Path.Combine(Configuration.ProtokollPfad, DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
            Assert.EndsWith(";Zeile<LF>eins", zeilen[0]);
            Assert.Contains(";kaputt;", zeilen[1]);
        }
    }
}
