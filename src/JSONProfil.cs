/*
 * Holds one print profile (page format, font, which columns to show and their labels, three Niveau
 * entries, last Wochenplan file and logo) and loads it from JSON with Newtonsoft.Json. Read either
 * writes a template profile to disk when the file is missing, or copies the stored values into the
 * current instance, so callers keep the same object. The six Show* flags all go through the single
 * Show integer, each at its own bit index.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Wochenplan
{
	public class JSONProfil
	{
		public string Name { get; set; }
		public string Format { get; set; }
		public string FontName { get; set; }
		public bool FontIsBold { get; set; }
		public bool FontIsItalic { get; set; }
		public string FontFile { get; set; }
		public float FontSize { get; set; }
		/// <summary>
		/// Backing value for ShowLernbereich through ShowKontrolle, which pass bit indexes 0 to 5
		/// to IsBitSet and SetBit; the JSON holds both this number and the bool properties.
		/// </summary>
		public int Show { get; set; }
		public bool ShowLernbereich
		{
			get => Show.IsBitSet(0);
			set => Show = Show.SetBit(0, value);
		}
		public bool ShowMedium
		{
			get => Show.IsBitSet(1);
			set => Show = Show.SetBit(1, value);
		}
		public bool ShowAufgaben
		{
			get => Show.IsBitSet(2);
			set => Show = Show.SetBit(2, value);
		}
		public bool ShowSozform
		{
			get => Show.IsBitSet(3);
			set => Show = Show.SetBit(3, value);
		}
		public bool ShowExtra
		{
			get => Show.IsBitSet(4);
			set => Show = Show.SetBit(4, value);
		}
		public bool ShowKontrolle
		{
			get => Show.IsBitSet(5);
			set => Show = Show.SetBit(5, value);
		}

		public string LabelLernbereich { get; set; }
		public string LabelMedium { get; set; }
		public string LabelAufgaben { get; set; }
		public string LabelSozform { get; set; }
		public string LabelExtra { get; set; }
		public string LabelKontrolle { get; set; }
		public bool AufgabenDurchnummerieren { get; set; }
		public List<JSONItem> Niveau { get; set; } = new List<JSONItem>();
		public string LastWochenplanFile { get; set; }
		public JSONBild Logo { get; set; } = new JSONBild();

		public void Read(string Pfad, string LastUsedProfilFile)
		{
			string fileName = Path.Combine(Pfad, LastUsedProfilFile);
			if (!File.Exists(fileName))
			{
				Tools.Journalize($"Profil {fileName} nicht gefunden, neues Profil als Vorlage wird generiert");
				Niveau = new List<JSONItem>()
				{
					new JSONItem() {Print = true, Symbol1 = KnownImage.Stern1x, Text = "Technik" },
					new JSONItem() {Print = true, Symbol1 = KnownImage.Stern2x, Text = "Sprache" },
					new JSONItem() {Print = true, Symbol1 = KnownImage.Stern3x, Text = "Turnen" }
				};
				// The name comes from the file name, so "Klasse3.json" gives "Klasse3".
				Name = Path.GetFileNameWithoutExtension(fileName);
				Format = "A4hoch";
				FontName = "Times";
				FontSize = 12;
				ShowLernbereich = true;
				ShowMedium = true;
				ShowAufgaben = true;
				ShowSozform = true;
				ShowExtra = true;
				ShowKontrolle = true;
				LabelLernbereich = "Lernbereich";
				LabelMedium = "Medium";
				LabelAufgaben = "Aufgaben";
				LabelSozform = "Sozform";
				LabelExtra = "Extra";
				LabelKontrolle = "Kontrolle";
				// No LastWochenplanFile or logo is set in the template.
				AufgabenDurchnummerieren = true;
				// The template is written as indented JSON; a write failure is logged and
				// rethrown, and the defaults stay set on this instance.
				try
				{
					File.WriteAllText(fileName, JsonConvert.SerializeObject(this, Formatting.Indented));
				}
				catch (Exception)
				{
					Tools.Journalize($"Vorlage-Profil {fileName} konnte nicht angelegt werden, Vorlage muß manuell angelegt werden.");
					throw;
				}
			}
			else
			{
				// Values are copied field by field into this instance rather than replacing it;
				// FontFile, FontIsBold and FontIsItalic are set only on this path.
				var p = JsonConvert.DeserializeObject<JSONProfil>(File.ReadAllText(fileName));
				Name = p.Name;
				Format = p.Format;
				FontName = p.FontName;
				FontFile = p.FontFile;
				FontSize = p.FontSize;
				FontIsBold = p.FontIsBold;
				FontIsItalic = p.FontIsItalic;
				Niveau = new List<JSONItem>()
				{
					new JSONItem() {Print = true },
					new JSONItem() {Print = true },
					new JSONItem() {Print = true }
				};
				// The stored profile needs at least three Niveau entries or the indexing throws;
				// entries past the third are dropped.
				Niveau[0] = p.Niveau[0];
				Niveau[1] = p.Niveau[1];
				Niveau[2] = p.Niveau[2];
				ShowLernbereich = p.ShowLernbereich;
				ShowMedium = p.ShowMedium;
				ShowAufgaben = p.ShowAufgaben;
				ShowSozform = p.ShowSozform;
				ShowExtra = p.ShowExtra;
				ShowKontrolle = p.ShowKontrolle;
				LabelLernbereich = p.LabelLernbereich;
				LabelMedium = p.LabelMedium;
				LabelAufgaben = p.LabelAufgaben;
				LabelSozform = p.LabelSozform;
				LabelExtra = p.LabelExtra;
				LabelKontrolle = p.LabelKontrolle;
				AufgabenDurchnummerieren = p.AufgabenDurchnummerieren;
				LastWochenplanFile = p.LastWochenplanFile;
				// The existing Logo object is updated in place; a stored profile without a Logo
				// gives a null file name and Size.Empty.
				Logo.Dateiname = p.Logo?.Dateiname;
				Logo.Groesse = p.Logo?.Groesse ?? Size.Empty;
			}
		}
	}
}
