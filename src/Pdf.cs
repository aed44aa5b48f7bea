/*
 * Builds a weekly plan as a PDF in memory with iText and returns the bytes, or an empty array if a
 * page fails. C2PDF picks the page size from the profile and checks that some column and some
 * student group is enabled. It then calls AddPage once for each enabled group (Niveau 1 to 3),
 * with a page break between groups. AddPage sets the font and adds, in order, a header table, a
 * group line, the main task table with the columns the profile enables, and an optional free text.
 * GetPDFImage, GetImgText and AufgabenZelle build the icons and the task cells. C2PDF stores the
 * configuration and the plan in fields that these helpers read, so it has to run before them.
 */
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using HorizontalAlignment = iText.Layout.Properties.HorizontalAlignment;
using Path = System.IO.Path;

namespace Wochenplan
{
    /// <summary>
    /// One instance keeps the configuration and plan of its latest C2PDF call in fields. Every page
    /// of that call reads them.
    /// </summary>
    public class Pdf
    {
        /// <summary>
        /// Set at the start of each C2PDF call. Used for the system font path, the icon path and
        /// file table, and the picture folder.
        /// </summary>
        private Configuration m_Configuration;
        /// <summary>
        /// Set at the start of each C2PDF call. Supplies title, dates, learning areas, pictures and
        /// free text to every page.
        /// </summary>
        private JSONWochenplan m_Wochenplan;

        /// <summary>
        /// Returns the finished PDF bytes. When no column or no group is enabled, it returns a
        /// valid one-page PDF that holds only a hint text. When any AddPage call fails, it returns
        /// an empty array, and AddPage has already shown a message. Profile.Niveau is indexed from
        /// 0 to 2, so it needs at least three entries.
        /// </summary>
        public byte[] C2PDF(JSONProfil Profile, JSONWochenplan Wochenplan, Configuration Configuration)
        {
            m_Configuration = Configuration;
            m_Wochenplan = Wochenplan;

            // The document writes through the writer into target. target is read only after
            // document.Close, so the finished file is in the stream when ToArray copies it out.
            using (MemoryStream target = new MemoryStream())
            using (PdfWriter writer = new PdfWriter(target))
            using (PdfDocument pdfDocument = new PdfDocument(writer))
            {
                Document document;

                // Any format string other than the four listed falls back to A4 portrait. Rotate
                // swaps width and height to give landscape.
                switch (Profile.Format)
                {
                    case "A4hoch":
                        document = new Document(pdfDocument, PageSize.A4);
                        break;

                    case "A4quer":
                        document = new Document(pdfDocument, PageSize.A4.Rotate());
                        break;

                    case "A5hoch":
                        document = new Document(pdfDocument, PageSize.A5);
                        break;

                    case "A5quer":
                        document = new Document(pdfDocument, PageSize.A5.Rotate());
                        break;

                    default:
                        document = new Document(pdfDocument, PageSize.A4);
                        break;
                }

                // Margins are in PDF points (1/72 inch), so 20 points is about 7 mm on every side.
                document.SetMargins(20, 20, 20, 20);

                // A Show value below 1 produces a page with only a hint to the settings. The
                // single column flags are not checked here.
                if (Profile.Show < 1)
                {
                    document.Add(new Paragraph().Add(new Text("Keine Spalten zur Ausgabe vorgesehen!").SetFontSize(18)));
                    document.Add(new Paragraph().Add(new Text("(\"Einstellungen\" -> \"Spalte anzeigen\")").SetFontSize(18)));
                }
                else if (!Profile.Niveau[0].Print && !Profile.Niveau[1].Print && !Profile.Niveau[2].Print)
                {
                    document.Add(new Paragraph().Add(new Text("Keine Schülergruppe zur Ausgabe vorgesehen!").SetFontSize(18)));
                    document.Add(new Paragraph().Add(new Text("(\"Einstellungen\" -> \"Schülergruppe 1/2/3\") -> Haken bei \"drucken\"").SetFontSize(18)));
                }
                else
                {
                    // A page break is added only when a later group will also be printed, so the
                    // document never ends with a blank page. Example: with groups 1 and 3 enabled,
                    // group 1 is printed, the break is added because Niveau[2].Print is set, and
                    // then group 3 is printed.
                    if (Profile.Niveau[0].Print)
                    {
                        // A failed group abandons the whole document, even if earlier groups were
                        // already laid out.
                        if (!AddPage(Profile, document, 1)) return new byte[0];
                        if (Profile.Niveau[1].Print || Profile.Niveau[2].Print) { document.Add(new AreaBreak(AreaBreakType.NEXT_PAGE)); }
                    }

                    if (Profile.Niveau[1].Print)
                    {
                        if (!AddPage(Profile, document, 2)) return new byte[0];
                        if (Profile.Niveau[2].Print) { document.Add(new AreaBreak(AreaBreakType.NEXT_PAGE)); }
                    }

                    if (Profile.Niveau[2].Print)
                    {
                        if (!AddPage(Profile, document, 3)) return new byte[0];
                    }
                }

                document.Close();

                return target.ToArray();
            }
        }

        /// <summary>
        /// Converts millimetres to points at 72 points per inch and 0.0393701 inch per mm, cutting
        /// off the fraction. Example: 50 mm gives 50 * 72 * 0.0393701 = 141.73, returned as 141.
        /// </summary>
        private int mm2pt(int mm)
        {
            return (int)(mm * 72 * 0.0393701);
        }

        /// <summary>
        /// Lays out one group's page. It returns false after a message box when the profile or font
        /// is missing, or after logging any exception. The font, bold, italic and size are set on
        /// the Document itself, so they stay in force for the groups added after this one.
        /// </summary>
        private bool AddPage(JSONProfil Profile, Document Document, int Niveau)
        {
            Cell cell;
            // Icon size in points for the medium, social form, control and star images in the main
            // table.
            Point symbolSize = new Point(20, 20);
            iText.Layout.Element.Image image;
            PdfFont font;
            string date = string.Empty;
            int extraCount = 0;

            try
            {
                if (Profile == null)
                {
                    Tools.Journalize("AddPage() Profile=null");
                    MessageBox.Show("Es wurde kein Profil gewählt. Im Profil werden die Druckeinstellungen beschrieben. Daher kann ohne Profil nicht gedruckt werden", "Problem:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // The name is checked here, but the default case below loads the file named by
                // Profile.FontFile rather than FontName.
                if (string.IsNullOrEmpty(Profile.FontName))
                {
                    Tools.Journalize("AddPage() Font=null, Schriftart '" + Profile.FontName + "'");
                    MessageBox.Show("Im Profil wurde keine Schriftart angegeben. Bitte wählen Sie eine Schriftart.", "Problem:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // The three names map to iText's built-in standard fonts. Any other name loads
                // Profile.FontFile from the system font folder with Windows-1250 encoding and
                // embeds it in the PDF.
                switch (Profile.FontName)
                {
                    case "CourierNew":
                        font = PdfFontFactory.CreateRegisteredFont("COURIER");
                        break;

                    case "Times":
                        font = PdfFontFactory.CreateRegisteredFont("TIMES_ROMAN");
                        // If no font is returned under the first name, a second name is tried
                        // before giving up.
                        if (font == null) font = PdfFontFactory.CreateRegisteredFont("Times");
                        break;

                    case "Helvetica":
                        font = PdfFontFactory.CreateRegisteredFont("HELVETICA");
                        break;

                    default:
                        font = PdfFontFactory.CreateFont(Path.Combine(m_Configuration.SystemFontPath, Profile.FontFile), "Windows-1250", true);
                        break;
                }

                // Reached by any case that left font null. The page is not built, and C2PDF then
                // returns an empty array.
                if (font == null)
                {
                    Tools.Journalize("AddPage() Font=null, Schriftart '" + Profile.FontName + "'");
                    MessageBox.Show("Es gibt Probleme mit der gewählten Schriftart '" + Profile.FontName + "'. Die Windows Schriftart Datei konnte nicht gefunden werden oder ist beschädigt. Bitte wählen Sie eine andere Schriftart oder reparieren Sie die Installation.", "Problem:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // These document-level settings are the defaults for elements that set no font of
                // their own. Many elements below still call SetFont(font) directly.
                Document.SetFont(font);
                if (Profile.FontIsBold) Document.SetBold();
                if (Profile.FontIsItalic) Document.SetItalic();
                Document.SetFontSize(Profile.FontSize);

                // Counts the contents of this group, over all learning areas, that have a
                // non-empty extra text. Only whether the count is above zero is used.
                foreach (JSONLernbereich Lernbereich in m_Wochenplan.Lernbereich)
                {
                    foreach (JSONLerninhalt Lerninhalt in Lernbereich.Inhalt.Where(L => L.IsNiveau(Niveau)).ToList())
                    {
                        if (!string.IsNullOrEmpty(Lerninhalt.Extra.Text))
                        {
                            extraCount++;
                        }
                    }
                }
                // The extra column is decided for this page alone; the profile keeps its setting.
                bool showExtra = Profile.ShowExtra && extraCount > 0;

                // Relative column widths. Their order must match the order in which header cells
                // and row cells are added below. Example: with all six columns shown the widths
                // add up to 10.75, so the task column gets 5 / 10.75, about 46% of the table
                // width.
                List<float> columnWidths = new List<float>();
                if (Profile.ShowLernbereich) columnWidths.Add(1.5f);
                if (Profile.ShowMedium) columnWidths.Add(1f);
                if (Profile.ShowAufgaben) columnWidths.Add(5f);
                if (Profile.ShowSozform) columnWidths.Add(1f);
                if (showExtra) columnWidths.Add(1f);
                if (Profile.ShowKontrolle) columnWidths.Add(1.25f);

                // The date range is shown only when both dates are set. From shows day and month
                // only, and Till adds a two-digit year. Otherwise date stays empty and the middle
                // header cell is blank.
                if (m_Wochenplan.From > DateTime.MinValue && m_Wochenplan.Till > DateTime.MinValue)
                {
                    date = string.Format("vom {0} bis {1}", m_Wochenplan.From.Date.ToString("dd.MM."), m_Wochenplan.Till.Date.ToString("dd.MM.yy"));
                }

                // A borderless three-column header row: title at 18 points, date range at 12
                // points, and a picture on the right.
                Table table = new Table(3);
                table.SetBorder(Border.NO_BORDER);
                table.SetWidth(UnitValue.CreatePercentValue(100));

                table.AddHeaderCell(new Cell()
                                   .Add(new Paragraph()
                                   .Add(new Text(m_Wochenplan.Titel).SetFont(font).SetFontSize(18))).SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                   .SetBorder(Border.NO_BORDER));
                table.AddHeaderCell(new Cell()
                                   .Add(new Paragraph()
                                   .Add(new Text(date).SetFontSize(12))).SetVerticalAlignment(VerticalAlignment.MIDDLE).SetHorizontalAlignment(HorizontalAlignment.CENTER)
                                   .SetBorder(Border.NO_BORDER));

                // A profile logo whose file exists takes priority over the plan's first picture.
                // It is scaled to fit within 100 by 50 points.
                if (Profile.Logo != null && File.Exists(Profile.Logo.Dateiname))
                {
                    System.Drawing.Image img = System.Drawing.Image.FromFile(Profile.Logo.Dateiname);

                    table.AddHeaderCell(new Cell()
                                       .Add(new iText.Layout.Element.Image(ImageDataFactory.Create(img, System.Drawing.Color.White)).ScaleToFit(100, 50).SetHorizontalAlignment(HorizontalAlignment.RIGHT))
                                       .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                       .SetBorder(Border.NO_BORDER));
                    img.Dispose();
                }
                else if (m_Wochenplan.Bild.Count > 0)
                {
                    if (File.Exists(Path.Combine(m_Configuration.GrafikPfad, m_Wochenplan.Bild[0].Dateiname)))
                    {
                        System.Drawing.Image img = System.Drawing.Image.FromFile(Path.Combine(m_Configuration.GrafikPfad, m_Wochenplan.Bild[0].Dateiname));

                        table.AddHeaderCell(new Cell()
                                           .Add(new iText.Layout.Element.Image(ImageDataFactory.Create(img, System.Drawing.Color.White)).ScaleToFit(mm2pt(m_Wochenplan.Bild[0].Groesse.Width), mm2pt(m_Wochenplan.Bild[0].Groesse.Height)).SetHorizontalAlignment(HorizontalAlignment.RIGHT))
                                           .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                           .SetBorder(Border.NO_BORDER));
                        img.Dispose();
                    }
                    else
                    {
                        // A missing picture file is reported in red in the header instead of
                        // stopping the page. This cell keeps its default border.
                        table.AddHeaderCell(new Cell()
                                           .Add(new Paragraph()
                                           .Add(new Text("File not found (" + m_Wochenplan.Bild[0].Dateiname + ")").SetFont(font).SetFontSize(18).SetFontColor(ColorConstants.RED))));

                    }
                }
                else
                {
                    // An empty cell fills the third header column when there is neither a logo nor
                    // a picture.
                    table.AddHeaderCell(new Cell()
                                       .Add(new Paragraph())
                                       .SetBorder(Border.NO_BORDER));
                }
                Document.Add(table);

                // Group line: a 1:2 split between the group's symbol with its label and the plan's
                // name or free text.
                table = new Table(new float[] { 1, 2 });
                table.SetFixedLayout();
                table.SetWidth(UnitValue.CreatePercentValue(100));
                // Niveau counts from 1 but Profile.Niveau is indexed from 0, hence the minus one.
                // The symbol is scaled to fit 40 by 40 points, and the label is set at 14 points.
                table.AddHeaderCell(GetImgText(Profile.Niveau[Niveau - 1].Symbol1, 40, 40, Profile.Niveau[Niveau - 1].Text, font, 14));
                table.AddHeaderCell(new Cell()
                                   .Add(new Paragraph(m_Wochenplan.NameOrFreetext).SetFont(font))
                                   .SetVerticalAlignment(VerticalAlignment.MIDDLE));
                Document.Add(table);

                // Main task table. One column per enabled flag, with widths from columnWidths,
                // stretched to the full page width.
                table = new Table(columnWidths.ToArray());
                table.SetFixedLayout();
                table.SetWidth(UnitValue.CreatePercentValue(100));
                if (Profile.ShowLernbereich)
                {
                    // With LabelLernbereich null, the column gets an empty header cell, so the
                    // headings stay above their columns.
                    if (Profile.LabelLernbereich == null)
                    {
                        // This hint is added to the document flow, not to the table, so it prints
                        // above the main table.
                        Document.Add(new Paragraph().Add(new Text("Kein Lernbereich - Überschrift zur Ausgabe vorgesehen!").SetFontSize(18)));
                        table.AddHeaderCell(new Cell().SetBackgroundColor(DeviceGray.MakeLighter(DeviceGray.GRAY)));
                    }
                    else
                    {
                        table.AddHeaderCell(new Cell()
                                           .Add(new Paragraph(Profile.LabelLernbereich ?? "Lernbereich").SetFont(font))
                                           .SetVerticalAlignment(VerticalAlignment.MIDDLE).SetHorizontalAlignment(HorizontalAlignment.CENTER)
                                           .SetBackgroundColor(DeviceGray.MakeLighter(DeviceGray.GRAY)));
                    }
                }
                if (Profile.ShowMedium)
                {
                    // A null label falls back to the fixed German default heading. The same holds
                    // for the columns below.
                    table.AddHeaderCell(new Cell()
                                       .Add(new Paragraph(Profile.LabelMedium ?? "Medium").SetFont(font))
                                       .SetBackgroundColor(DeviceGray.MakeLighter(DeviceGray.GRAY)));
                }
                if (Profile.ShowAufgaben)
                {
                    table.AddHeaderCell(new Cell()
                                       .Add(new Paragraph(Profile.LabelAufgaben ?? "Aufgaben").SetFont(font))
                                       .SetBackgroundColor(DeviceGray.MakeLighter(DeviceGray.GRAY)));
                }
                if (Profile.ShowSozform)
                {
                    table.AddHeaderCell(new Cell()
                                       .Add(new Paragraph(Profile.LabelSozform ?? "Soz.Form").SetFont(font))
                                       .SetBackgroundColor(DeviceGray.MakeLighter(DeviceGray.GRAY)));
                }
                // Uses the per-page showExtra, so the extra heading and cells appear only when at
                // least one content of this group has an extra text.
                if (showExtra)
                {
                    table.AddHeaderCell(new Cell()
                                       .Add(new Paragraph(Profile.LabelExtra ?? "Xtra").SetFont(font))
                                       .SetBackgroundColor(DeviceGray.MakeLighter(DeviceGray.GRAY)));
                }
                if (Profile.ShowKontrolle)
                {
                    table.AddHeaderCell(new Cell()
                                       .Add(new Paragraph(Profile.LabelKontrolle ?? "Kontrolle").SetFont(font))
                                       .SetBackgroundColor(DeviceGray.MakeLighter(DeviceGray.GRAY)));
                }

                // Task number carried across all learning areas of this group. Example: an area
                // with 2 matching contents followed by one with 3 numbers the tasks 1 to 5.
                int i = 0;
                foreach (JSONLernbereich Lernbereich in m_Wochenplan.Lernbereich)
                {
                    // The area cell spans as many rows as the area has contents at this level. An
                    // area with no matching content still gets a cell, but the inner loop never
                    // adds it.
                    cell = new Cell(Lernbereich.Inhalt.Where(L => L.IsNiveau(Niveau)).Count(), 1)
                                       .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                       .SetHorizontalAlignment(HorizontalAlignment.CENTER);

                    // Symbol and text are both optional, and an area with neither gives an empty
                    // spanning cell.
                    if (Lernbereich.Symbol1 != KnownImage.None)
                    {
                        cell.Add(GetPDFImage(Lernbereich.Symbol1, symbolSize)
                                .SetHorizontalAlignment(HorizontalAlignment.CENTER))
                            .SetWidth(UnitValue.CreatePercentValue(100))
                            .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                            .SetHorizontalAlignment(HorizontalAlignment.CENTER);
                    }

                    if (!string.IsNullOrEmpty(Lernbereich.Text))
                    {
                        cell.Add(new Paragraph(Lernbereich.Text).SetFont(font).SetTextAlignment(TextAlignment.CENTER).SetWidth(UnitValue.CreatePercentValue(100))
                                .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                .SetHorizontalAlignment(HorizontalAlignment.CENTER));
                    }


                    // Goes over every content and skips those for other levels, so row order
                    // follows the order in the plan.
                    foreach (JSONLerninhalt Lerninhalt in Lernbereich.Inhalt)
                    {
                        if (!Lerninhalt.IsNiveau(Niveau)) continue;

                        // Only the first matching row of an area adds the area cell. The cell is
                        // set to null at the end of each row, and its row span then fills the
                        // first column of the following rows of that area.
                        if (Profile.ShowLernbereich && cell != null)
                        {
                            table.AddCell(cell);
                        }

                        // Incremented before the task cell is built, so numbering starts at 1.
                        i++;

                        if (Profile.ShowMedium)
                        {
                            // The medium cell reuses the cell variable. That does no harm, because
                            // the area cell has already been added and the variable is cleared at
                            // the end of the row.
                            cell = new Cell().SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                             .SetHorizontalAlignment(HorizontalAlignment.CENTER)
                                             .SetHeight((float)symbolSize.y).SetWidth(UnitValue.CreatePercentValue(100));
                            table.AddCell(cell);
                            image = GetPDFImage(Lerninhalt.Medium.Symbol1, symbolSize).SetHorizontalAlignment(HorizontalAlignment.CENTER);
                            cell.Add(image);
                        }
                        if (Profile.ShowAufgaben)
                        {
                            // Passes the running number i, which AufgabenZelle puts in front of
                            // the task when numbering is switched on.
                            table.AddCell(AufgabenZelle(i, Lerninhalt, Profile, font));
                        }
                        if (Profile.ShowSozform)
                        {
                            table.AddCell(new Cell().Add(GetPDFImage(Lerninhalt.Sozialform.Symbol1, symbolSize).SetHorizontalAlignment(HorizontalAlignment.CENTER))
                                                    .SetHeight((float)symbolSize.y)
                                                    .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                                    .SetHorizontalAlignment(HorizontalAlignment.CENTER));
                        }
                        if (showExtra)
                        {
                            // Once the extra column is shown, every row gets an extra cell. Rows
                            // without an extra text get an empty one, so the grid stays aligned.
                            table.AddCell(new Cell().Add(new Paragraph().Add(new Text(string.Format("{0}", Lerninhalt.Extra.Text))).SetFont(font))
                                                    .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                                    .SetHorizontalAlignment(HorizontalAlignment.CENTER));
                        }
                        if (Profile.ShowKontrolle)
                        {
                            // The control cell holds both control icons side by side in one
                            // paragraph. A symbol of None becomes the 1 by 1 point placeholder
                            // from GetPDFImage.
                            table.AddCell(new Cell().Add(new Paragraph().SetWidth(UnitValue.CreatePercentValue(100))
                                                        .SetHeight((float)symbolSize.y)
                                                        .Add(GetPDFImage(Lerninhalt.Kontrolle.Symbol1, symbolSize).SetHorizontalAlignment(HorizontalAlignment.CENTER))
                                                        .Add(GetPDFImage(Lerninhalt.Kontrolle.Symbol2, symbolSize).SetHorizontalAlignment(HorizontalAlignment.CENTER))).SetFont(font)
                                                    .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                                    .SetHorizontalAlignment(HorizontalAlignment.CENTER));
                        }

                        // Damit bei der Fachbereich-Zeile nicht unnötig was angelegt wird
                        cell = null;
                    }
                }

                Document.Add(table);

                // The plan's free text, if any, goes into a single full-width cell below the main
                // table.
                if (!string.IsNullOrEmpty(m_Wochenplan.Text))
                {
                    table = new Table(1);
                    table.SetFixedLayout();
                    table.SetWidth(UnitValue.CreatePercentValue(100));
                    table.AddCell(new Cell()
                                 .Add(new Paragraph()
                                 .Add(new Text(m_Wochenplan.Text).SetFont(font))
                                 .SetWidth(UnitValue.CreatePercentValue(100)))
                                 .SetVerticalAlignment(VerticalAlignment.TOP)
                                 .SetHorizontalAlignment(HorizontalAlignment.LEFT));

                    Document.Add(table);
                }
            }

            catch (Exception ex)
            {
                // Any exception while building the page is caught here: a general message is
                // shown, the exception is logged, and C2PDF then drops the whole document.
                MessageBox.Show("Aus dem Wochenplan konnte kein pdf erstellt werden.", "Problem:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Tools.Journalize(ex);
                return false;
            }

            return true;
        }


        /// <summary>
        /// Builds a borderless two-column row: the image scaled to fit Width by Height, in a cell 3
        /// points wider than Width, and then Text in Font at Size points.
        /// </summary>
        private Table GetImgText(KnownImage Img, int Width, int Height, string Text, PdfFont Font, int Size)
        {
            Table oTabelle = new Table(2);
            // Any exception is logged here, and the table is returned with whatever cells were
            // added before it.
            try
            {
                oTabelle.SetAutoLayout();
                oTabelle.SetWidth(UnitValue.CreatePercentValue(100));

                oTabelle.AddHeaderCell(new Cell()
                                         .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                         .Add(GetPDFImage(Img).ScaleToFit(Width, Height))
                                         .SetBorder(Border.NO_BORDER)
                                         .SetWidth(UnitValue.CreatePointValue(Width + 3)));

                oTabelle.AddHeaderCell(new Cell().Add(new Paragraph()
                                         .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                         .Add(new Text(Text)
                                         .SetFont(Font)
                                         .SetFontSize(Size)))
                                         .SetBorder(Border.NO_BORDER)
                                         .SetVerticalAlignment(VerticalAlignment.MIDDLE));
            }

            catch (Exception ex) { ex.Journalize(); }
            return oTabelle;
        }

        /// <summary>
        /// Maps a KnownImage to an icon file under IconPath through the Imgfile table. Imgfile must
        /// have entries for Leerraum and Unknown, because those are looked up without a check.
        /// </summary>
        private iText.Layout.Element.Image GetPDFImage(KnownImage Image, Point Size = null)
        {
            // When no size is given, icons default to 10 by 10 points.
            if (Size == null) Size = new Point(10, 10);

            iText.Layout.Element.Image img;

            // None becomes a 1 by 1 point Leerraum image, so a cell still gets an element but
            // shows almost nothing.
            if (Image == KnownImage.None)
            {
                img = new iText.Layout.Element.Image(ImageDataFactory.Create(Path.Combine(m_Configuration.IconPath, m_Configuration.Imgfile[KnownImage.Leerraum])));
                img.ScaleAbsolute(1, 1);
            }
            else if (m_Configuration.Imgfile.ContainsKey(Image))
            {
                img = new iText.Layout.Element.Image(ImageDataFactory.Create(Path.Combine(m_Configuration.IconPath, m_Configuration.Imgfile[Image])));
                // ScaleAbsolute sets width and height directly and does not keep the aspect ratio.
                img.ScaleAbsolute((float)Size.x, (float)Size.y);
            }
            else
            {
                // A value that has no entry in Imgfile shows the Unknown icon at the requested
                // size instead of failing.
                img = new iText.Layout.Element.Image(ImageDataFactory.Create(Path.Combine(m_Configuration.IconPath, m_Configuration.Imgfile[KnownImage.Unknown])));
                img.ScaleAbsolute((float)Size.x, (float)Size.y);
            }
            return img;
        }

        /// <summary>
        /// Builds the task cell for one content. The task text is cut into plain pieces and
        /// bracketed tokens, and each token becomes an inline icon or picture. Everything goes into
        /// one paragraph inside a nested table, which can have a symbol column in front of the
        /// text.
        /// </summary>
        private Cell AufgabenZelle(int Line, JSONLerninhalt InhaltNode, JSONProfil Profile, PdfFont Font)
        {
            Point symbolSize = new Point(20, 20);

            Cell Zelle;
            string[] Zeilen;

            if (Profile.AufgabenDurchnummerieren)
            {
                // Both CRLF and LF line ends are split into lines. With numbering on, the number
                // goes only in front of the first line.
                Zeilen = string.Format("{0}. {1}", Line, InhaltNode.Aufgabe.Text).Replace("\r\n", "\n").Split('\n');
            }
            else
            {
                Zeilen = InhaltNode.Aufgabe.Text.Replace("\r\n", "\n").Split('\n');
            }

            StringBuilder oMarkiert = new StringBuilder();

            foreach (string sZeile in Zeilen)
            {
                // Each line is wrapped between a \0 and a \r\n, so the line breaks stay in the
                // text pieces after the next split.
                oMarkiert.Append("\0");
                oMarkiert.Append(sZeile);
                oMarkiert.Append("\r\n");
            }
            // A \a is put before every [ and after every ], and the text is split there. Example:
            // "1. Lies [*] Seite" becomes "\01. Lies ", "[*]" and " Seite\r\n". A \a already in
            // the task text would also split the text at that point.
            Zeilen = oMarkiert.ToString().Replace("[", "\a[").Replace("]", "]\a").Split('\a');

            Zelle = new Cell().SetVerticalAlignment(VerticalAlignment.MIDDLE).SetHorizontalAlignment(HorizontalAlignment.CENTER);
            // Two columns when the task has its own symbol, otherwise only the text column.
            Table TableAufgabe = new Table(InhaltNode.Aufgabe.Symbol1 != KnownImage.None ? 2 : 1);
            Zelle.Add(TableAufgabe);
            TableAufgabe.SetAutoLayout();
            TableAufgabe.SetWidth(UnitValue.CreatePercentValue(100));


            if (InhaltNode.Aufgabe.Symbol1 != KnownImage.None)
            {
                // The task symbol is scaled to fit 20 by 20 points, in a cell 23 points wide.
                TableAufgabe.AddHeaderCell(new Cell()
                                        .SetVerticalAlignment(VerticalAlignment.MIDDLE)
                                        .Add(GetPDFImage(InhaltNode.Aufgabe.Symbol1).ScaleToFit((float)symbolSize.x, (float)symbolSize.y))
                                        .SetBorder(Border.NO_BORDER)
                                        .SetWidth(UnitValue.CreatePointValue((float)symbolSize.x + 3)));
            }
            // All pieces are added to this one paragraph. Add returns the same paragraph, so
            // assigning the result back changes nothing.
            Paragraph oAbsatz = new Paragraph().SetFont(Font);
            oAbsatz.SetVerticalAlignment(VerticalAlignment.MIDDLE);
            TableAufgabe.AddHeaderCell(new Cell()
                                    .Add(oAbsatz).SetBorder(Border.NO_BORDER).SetVerticalAlignment(VerticalAlignment.MIDDLE));

            foreach (string sZeile in Zeilen)
            {
                // A piece counts as a token only if it holds both [ and ]. A lone bracket, as in
                // "a [b c", stays plain text. TrimStart and TrimEnd remove every leading [ and
                // trailing ], so "[**]" gives "**".
                if (sZeile.Contains("[") && sZeile.Contains("]"))
                {
                    string sWort = sZeile.TrimStart('[').TrimEnd(']');
                    switch (sWort)
                    {
                        case "*":
                        case "Stern1x":
                            // Star markers use the 20-point icon size with a relative position
                            // offset. The other markers below use 10 points.
                            oAbsatz = oAbsatz.Add(GetPDFImage(KnownImage.Stern1x, symbolSize).SetRelativePosition(0, 5, 0, -5));
                            break;

                        case "**":
                        case "Stern2x":
                            oAbsatz = oAbsatz.Add(GetPDFImage(KnownImage.Stern2x, symbolSize).SetRelativePosition(0, 5, 0, -5));
                            break;

                        case "***":
                        case "Stern3x":
                            oAbsatz = oAbsatz.Add(GetPDFImage(KnownImage.Stern3x, symbolSize).SetRelativePosition(0, 5, 0, -5));
                            break;

                        case "+":
                        case "Zusatz":
                            oAbsatz = oAbsatz.Add(GetPDFImage(KnownImage.Zusatz, new Point(10, 10)));
                            break;

                        case "Kreis":
                            oAbsatz = oAbsatz.Add(GetPDFImage(KnownImage.Kreis, new Point(10, 10)));
                            break;

                        case " ":
                        case "Kaestchen":
                            oAbsatz = oAbsatz.Add(GetPDFImage(KnownImage.Kaestchen, new Point(10, 10)));
                            break;

                        case "?":
                            oAbsatz = oAbsatz.Add(GetPDFImage(KnownImage.Unknown, new Point(10, 10)));
                            break;

                        default:
                            int iID;
                            // The last character is read as a digit. If it is not a digit, or the
                            // token is empty, iID stays 0, and a token with several digits uses only
                            // the final one.
                            int.TryParse(sWort.Substring(Math.Max(0, sWort.Length - 1)), out iID);
                            // A picture token needs "bild" or "logo" in any case. "bild" also
                            // needs a digit of 1 or more, while "logo" may use 0, and the index
                            // must be below Bild.Count. Example: "[Bild2]" uses Bild[2] and needs
                            // at least three pictures, and "[Logo]" uses Bild[0]. A token that
                            // matches nothing adds nothing.
                            if ((sWort.ToLower().Contains("bild") || sWort.ToLower().Contains("logo")) && (iID > 0 || sWort.ToLower().Contains("logo")) && iID < m_Wochenplan.Bild.Count)
                            {
                                try
                                {
                                    // A missing file, a stored size under 1 mm, or a load failure
                                    // each print the file name in red at 18 points in place of the
                                    // picture, and add a log line.
                                    if (!File.Exists(Path.Combine(m_Configuration.GrafikPfad, m_Wochenplan.Bild[iID].Dateiname)))
                                    {
                                        oAbsatz = oAbsatz.Add(new Text(string.Format("{0} not found", m_Wochenplan.Bild[iID].Dateiname))
                                                                             .SetFont(Font).SetFontSize(18).SetFontColor(ColorConstants.RED));
                                        Tools.Journalize(sWort + "NOT FOUND, " + m_Configuration.GrafikPfad + "---" + m_Wochenplan.Bild[iID].Dateiname + "\r\n");
                                    }
                                    else if (m_Wochenplan.Bild[iID].Groesse.Width < 1 || m_Wochenplan.Bild[iID].Groesse.Height < 1)
                                    {
                                        oAbsatz = oAbsatz.Add(new Text(string.Format("{0} ungültige Bildgröße", m_Wochenplan.Bild[iID].Dateiname))
                                                                             .SetFont(Font).SetFontSize(18).SetFontColor(ColorConstants.RED));
                                        Tools.Journalize(sWort + "ungültige Größe, " + m_Configuration.GrafikPfad + "---" + m_Wochenplan.Bild[iID].Dateiname + "\r\n");
                                    }
                                    else
                                    {
                                        // Width and height are given in millimetres and converted
                                        // to points by mm2pt. The check above keeps both at 1 mm
                                        // or more.
                                        oAbsatz = oAbsatz.Add(new iText.Layout.Element.Image(ImageDataFactory.Create(Path.Combine(m_Configuration.GrafikPfad, m_Wochenplan.Bild[iID].Dateiname)))
                                                                             .ScaleToFit(mm2pt(m_Wochenplan.Bild[iID].Groesse.Width), mm2pt(m_Wochenplan.Bild[iID].Groesse.Height)));
                                    }
                                }
                                catch (Exception)
                                {
                                    // Catches a failure when reading or decoding the picture file,
                                    // so one bad picture does not cancel the page.
                                    Tools.Journalize(sWort + "FAILED, " + m_Configuration.GrafikPfad + "---" + m_Wochenplan.Bild[iID].Dateiname + "\r\n");
                                    oAbsatz = oAbsatz.Add(new Text(string.Format("{0} nicht lesbar", m_Wochenplan.Bild[iID].Dateiname))
                                                                         .SetFont(Font).SetFontSize(18).SetFontColor(ColorConstants.RED));
                                }
                            }
                            break;
                    }
                }
                else
                {
                    // Plain pieces are added as text with an extra \0 in front, and they keep
                    // their \r\n line endings.
                    oAbsatz = oAbsatz.Add(new Text(string.Format("\0{0}", sZeile)));
                }
            }
            // Returns the outer cell, which holds the nested table with the symbol and the text.
            return Zelle;
        }
    }
}
