/*
 * Creates a per-user folder tree under the roaming application-data folder, then writes a default
 * JSON settings file if none exists and loads its settable values back through Json.NET. The other
 * classes are plain data shapes for week plans, their learning areas and their content items,
 * which Json.NET serializes. Each content item has symbol numbers, a font name and a bit field of
 * levels.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Wochenplan
{
    /// <summary>
    /// Call Read before using any settable value; until then the property initializers are in
    /// effect.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Every folder property is recomputed on each access from the current user's
        /// application-data folder, so nothing is cached and all other per-user folders hang below
        /// this one.
        /// </summary>
        public string RootPfad { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Wochenplan"); } }
        public string AnwendungsPfad { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Wochenplan"); } }
        public string ProtokollPfad { get { return Path.Combine(RootPfad, "log"); } }
        public string WochenplanPfad { get { return Path.Combine(RootPfad, "dat"); } }
        public string AusgabePfad { get { return Path.Combine(RootPfad, "pdf"); } }
        public string ProfilPfad { get { return Path.Combine(RootPfad, "cnf"); } }
        /// <summary>
        /// Suffixes are stored without a leading dot.
        /// </summary>
        public string WochenplanSuffix { get; set; } = "wpld";
        public string ProfilSuffix { get; set; } = "wplp";
        public string LastUsedProfilFile { get; set; } = "Profil.wplp";
        public string SystemFontPath { get { return Environment.GetFolderPath(Environment.SpecialFolder.Fonts); } }
        public string RegistrySubkeyFonts { get; set; } = @"Software\Microsoft\Windows NT\CurrentVersion\Fonts";
        /// <summary>
        /// Filled only from the settings file; Read never adds default entries here.
        /// </summary>
        public List<JSONMapping> Name2TTFMapping { get; set; } = new List<JSONMapping>();
        public string IconPath { get { return Path.Combine(RootPfad, "img"); } }
        /// <summary>
        /// Resolves to the same folder as IconPath, so the second existence check in Read finds it
        /// already created.
        /// </summary>
        public string GrafikPfad { get { return Path.Combine(RootPfad, "img"); } }
        /// <summary>
        /// The settings file sits in ProfilPfad, so Read must create that folder before the first
        /// write, or the write throws.
        /// </summary>
        public string IniFile { get { return Path.Combine(ProfilPfad, "Wochenplan.json"); } }
        public Dictionary<KnownImage, string> Imgfile { get; set; } = new Dictionary<KnownImage, string>();

        /// <summary>
        /// Kept empty because Json.NET calls it when Read deserializes; putting Read here would
        /// recurse through deserialization.
        /// </summary>
        public Configuration()
        {
        }
        public void Read()
        {
            // Any exception is passed to Journalize and not rethrown, so a caller cannot tell a
            // failed load. Values not yet copied keep their initializer defaults.
            try
            {
                if (!Directory.Exists(RootPfad))
                    Directory.CreateDirectory(RootPfad);
                // Without admin rights the program folder may not be creatable; that is logged and
                // the user's own folders and settings below are still set up.
                if (!Directory.Exists(AnwendungsPfad))
                    try { Directory.CreateDirectory(AnwendungsPfad); } catch (Exception ex) { ex.Journalize(); }
                if (!Directory.Exists(ProtokollPfad))
                    Directory.CreateDirectory(ProtokollPfad);
                if (!Directory.Exists(WochenplanPfad))
                    Directory.CreateDirectory(WochenplanPfad);
                if (!Directory.Exists(AusgabePfad))
                    Directory.CreateDirectory(AusgabePfad);
                if (!Directory.Exists(SystemFontPath))
                    Directory.CreateDirectory(SystemFontPath);
                if (!Directory.Exists(IconPath))
                    Directory.CreateDirectory(IconPath);
                if (!Directory.Exists(ProfilPfad))
                    Directory.CreateDirectory(ProfilPfad);
                if (!Directory.Exists(GrafikPfad))
                    Directory.CreateDirectory(GrafikPfad);
                if (!File.Exists(IniFile))
                {
                    // Defaults are built only when no settings file exists. The collection
                    // initializer uses Add, so listing a KnownImage twice throws here. Two keys
                    // may share one file name, as Leerraum and None do.
                    Imgfile = new Dictionary<KnownImage, string>()
                    {
                        { KnownImage.Unknown, "questionmark.png" },
                        { KnownImage.Leerraum, "leer.png" },
                        { KnownImage.None, "leer.png" },
                        { KnownImage.Kaestchen, "tickbox.png" },
                        { KnownImage.Kreis, "kreis.png" },

                        { KnownImage.Alleine,"soz1.png" },
                        { KnownImage.Duo,"soz2.png" },
                        { KnownImage.Gruppe,"soz3.png" },

                        { KnownImage.Stern1x,"star1x.png" },
                        { KnownImage.Stern2x,"star2x.png" },
                        { KnownImage.Stern3x,"star3x.png" },
                        { KnownImage.Stern4x,"star4x.png" },

                        { KnownImage.BlauesBuch,"book_blue.png" },
                        { KnownImage.RotesBuch,"book_red.png" },
                        { KnownImage.GruenesBuch,"book_green.png" },
                        { KnownImage.GelbesBuch,"book_yellow.png" },
                        { KnownImage.LilaBuch,"book_purple.png" },

                        { KnownImage.Arbeitsheft,"heft.png" },
                        { KnownImage.Heft,"heft.png" },
                        { KnownImage.Tafel,"tafel.png" },
                        { KnownImage.Zusatz,"star.png" },

                        { KnownImage.Hausarbeit,"haus.png" },
                        { KnownImage.Schularbeit,"schule.png" },
                        { KnownImage.Arbeitsblatt,"arbeitsblatt.png" },
                        { KnownImage.Erarbeiten,"magnifier.png" },
                        { KnownImage.Tablet,"tablet_100x100.png" },

                        { KnownImage.Film,"projektor_66x66.png" },
                        { KnownImage.Link,"link_78x78.png" },
                        { KnownImage.Wuerfel,"wuerfel.png" },

                        { KnownImage.Geographie,"geo.png" },
                        { KnownImage.Mathe,"mathe.png" },
                        { KnownImage.Deutsch,"deutsch.png" },
                        { KnownImage.Religion,"religion.png" },
                        { KnownImage.Englisch,"englisch.png" },

                        { KnownImage.Vogel1,"vogel1.png" },
                        { KnownImage.Vogel2,"vogel2.png" },
                        { KnownImage.Vogel3,"vogel3.png" },
                        { KnownImage.Vogel4,"vogel4.png" },   
                        { KnownImage.Vogel5,"vogel5.png" }
                    };

                    // Json.NET also writes the get-only path properties into the file, but they
                    // cannot be read back; only the values copied below return.
                    File.WriteAllText(IniFile, JsonConvert.SerializeObject(this, Formatting.Indented));
                }

                // The file is read back even right after being written, so first and later runs
                // take the same path.
                var Text = File.ReadAllText(IniFile);
                // A file holding just null yields a null Config, and the next line then throws
                // into the catch below.
                var Config = JsonConvert.DeserializeObject<Configuration>(Text);

                // Only these six settable values are taken over, each replacing the current one
                // wholesale.
                WochenplanSuffix = Config.WochenplanSuffix;
                ProfilSuffix = Config.ProfilSuffix;
                LastUsedProfilFile = Config.LastUsedProfilFile;
                Imgfile = Config.Imgfile;
                RegistrySubkeyFonts = Config.RegistrySubkeyFonts;
                Name2TTFMapping = Config.Name2TTFMapping;
            }
            catch (Exception ex)
            {
                ex.Journalize();
            }
        }
    }
    public class JSONMapping
    {
        /// <summary>
        /// Both parts default to empty rather than null.
        /// </summary>
        public string Key { get; set; } = string.Empty;
        public string Value { get; set; } = string.Empty;
    }
    public class JSONBild
    {
        public string Dateiname { get; set; } = string.Empty;
        public int Id { get; set; }
        /// <summary>
        /// A System.Drawing size, width and height.
        /// </summary>
        public Size Groesse { get; set; }
    }
    public class JSONItem
    {
        public int Id { get; set; }
        public string Text { get; set; } = string.Empty;
        /// <summary>
        /// The symbol is stored as its enum number, not its name. Changing KnownImage's numeric
        /// values changes what existing files show. Any integer is accepted, since the cast does
        /// not check it.
        /// </summary>
        public int Symbol_1 { get; set; } = 0;
        [JsonIgnore]
        public KnownImage Symbol1 { get { return (KnownImage)Symbol_1; } set { Symbol_1 = (int)value; } }
        public int Symbol_2 { get; set; } = 0;
        [JsonIgnore]
        public KnownImage Symbol2 { get { return (KnownImage)Symbol_2; } set { Symbol_2 = (int)value; } }
        public bool Print { get; set; }
        /// <summary>
        /// This is the name of the true true type face registered within the Windows registry
        /// </summary>
        public string Font { get; set; } = string.Empty;
        /// <summary>
        /// Copies only the members declared here. The lists and sub-items of derived classes are
        /// not copied, and a null Item throws.
        /// </summary>
        public void Copy(JSONItem Item)
        {
            Id = Item.Id;
            Text = Item.Text;
            Symbol1 = Item.Symbol1;
            Symbol2 = Item.Symbol2;
            Print = Item.Print;
            Font = Item.Font;
        }
    }
    /// <summary>
    /// The boundaries for this knowledge area
    /// </summary>
    /// <seealso cref="Wochenplan.JSONItem" />
    public class JSONLernbereich : JSONItem
    {
        /// <summary>
        /// List of knowledges for this knowledge area
        /// </summary>
        public List<JSONLerninhalt> Inhalt { get; set; } = new List<JSONLerninhalt>();
    }
    /// <summary>
    /// Die einzelnen Wissenseinheiten/ Inhalte
    /// </summary>
    /// <seealso cref="Wochenplan.JSONItem" />
    public class JSONLerninhalt : JSONItem
    {
        /// <summary>
        /// The medium for this knowledge item
        /// </summary>
        public JSONItem Medium { get; set; } = new JSONItem();
        /// <summary>
        /// The task that the pupil has to do in order to understand.
        /// </summary>
        public JSONItem Aufgabe { get; set; } = new JSONItem();
        /// <summary>
        /// Bit field of levels: bit 0 is level 1, bit 1 level 2 and bit 2 level 3. For example, 5
        /// (binary 101) means levels 1 and 3. Setting IsNiveau2 then gives 7.
        /// </summary>
        public int Niveau { get; set; }
        /// <summary>
        /// These flags are not marked JsonIgnore, so they are written next to Niveau, and their
        /// setters run again on reading.
        /// </summary>
        public bool IsNiveau1 { get { return Niveau.IsBitSet(0); } set { Niveau = Niveau.SetBit(0, value); } }
        public bool IsNiveau2 { get { return Niveau.IsBitSet(1); } set { Niveau = Niveau.SetBit(1, value); } }
        public bool IsNiveau3 { get { return Niveau.IsBitSet(2); } set { Niveau = Niveau.SetBit(2, value); } }
        /// <summary>
        /// Alone, Dual or Triple, which means alone or in partner- or small-group-work
        /// </summary>
        public JSONItem Sozialform { get; set; } = new JSONItem();
        /// <summary>
        /// Special notes for this item
        /// </summary>
        public JSONItem Extra { get; set; } = new JSONItem();
        /// <summary>
        /// Any control method for this item
        /// </summary>
        public JSONItem Kontrolle { get; set; } = new JSONItem();
        public override string ToString()
        {
            // Shows only the Id, so items with different texts look alike in lists or the
            // debugger.
            return $"Id {Id}";
        }
        /// <summary>
        /// Maps level numbers 1 to 3 onto the bit flags. Any other number, including 0, returns
        /// false.
        /// </summary>
        public bool IsNiveau(int Check)
        {
            switch (Check)
            {
                case 1: return IsNiveau1;
                case 2: return IsNiveau2;
                case 3: return IsNiveau3;
                default: return false;
            }
        }
    }
    public class JSONWochenplan
    {
        public string Titel { get; set; }
        public string NameOrFreetext { get; set; }
        public DateTime From { get; set; }
        public DateTime Till { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null unless it is set or found in the loaded JSON.
        /// </summary>
        public List<JSONLernbereich> Lernbereich { get; set; }
        public string Text { get; set; }
        public string Font { get; set; }
        /// <summary>
        /// Images are never written with the plan and come back as an empty list after loading.
        /// </summary>
        [JsonIgnore]
        public List<JSONBild> Bild { get; set; } = new List<JSONBild>();
    }
}
