/*
 * Checks how the configuration and a profile are read. Settings found in the settings file must
 * win over the defaults, and the user folders must be made even when the working folder is
 * blocked. A profile template must be written, read back from disk, found without its file ending,
 * and refused when it has too few groups.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Wochenplan.Tests
{
    public class KonfigurationTests : Umgebung
    {
        [Fact]
        public void VorhandeneEinstellungenGewinnen()
        {
            Configuration.Read();
            // The whole dictionary is compared, so the test expects Imgfile to hold only the
            // file's entry, with no default entries beside it.
            File.WriteAllText(Configuration.IniFile, "{ \"WochenplanSuffix\": \"wpx\", \"Imgfile\": { \"Mathe\": \"eigen.png\" } }");
            var gelesen = new Configuration();
            gelesen.Read();
            Assert.Equal("wpx", gelesen.WochenplanSuffix);
            Assert.Equal(new Dictionary<KnownImage, string>() { { KnownImage.Mathe, "eigen.png" } }, gelesen.Imgfile);
        }

        /// <summary>
        /// Under mono the program folder lies in the working folder; a file of that name blocks it.
        /// </summary>
        [Fact]
        public void OhneProgrammordnerWerdenDieBenutzerordnerAngelegt()
        {
            var arbeit = Directory.CreateDirectory(Path.Combine(Benutzer, "arbeit")).FullName;
            File.WriteAllText(Path.Combine(arbeit, "Wochenplan"), string.Empty);
            var vorher = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(arbeit);
            // The working folder is put back in finally, so a failing Read still leaves later
            // tests in their own folder.
            try
            {
                Configuration.Read();
            }
            finally
            {
                Directory.SetCurrentDirectory(vorher);
            }
            Assert.True(Directory.Exists(Configuration.ProfilPfad));
            Assert.Equal("questionmark.png", Configuration.Imgfile[KnownImage.Unknown]);
        }

        [Fact]
        public void ProfilVorlageWirdGeschriebenUndGeladen()
        {
            Configuration.Read();
            new JSONProfil().Read(Configuration.ProfilPfad, "Klasse3.wplp");
            var datei = Path.Combine(Configuration.ProfilPfad, "Klasse3.wplp");
            // Changing the file on disk and reading it again shows that Read takes the file's
            // contents instead of writing the template over them.
            File.WriteAllText(datei, File.ReadAllText(datei).Replace("\"Turnen\"", "\"Kunst\""));

            var profil = new JSONProfil();
            profil.Read(Configuration.ProfilPfad, "Klasse3.wplp");
            Assert.Equal(("Klasse3", 12f, 63, "Kunst"), (profil.Name, profil.FontSize, profil.Show, profil.Niveau[2].Text));

            var ohneEndung = new JSONProfil();
            ohneEndung.Read(Configuration.ProfilPfad, "Klasse4");
            Assert.Equal("Klasse4", ohneEndung.Name);

            // A file with only two groups makes Read fail with ArgumentOutOfRangeException.
            File.WriteAllText(datei, "{ \"Niveau\": [ {}, {} ] }");
            Assert.Throws<ArgumentOutOfRangeException>(() => new JSONProfil().Read(Configuration.ProfilPfad, "Klasse3.wplp"));
        }
    }
}
