// Stand-in for iText 7, written for this project: the layout elements that src/ builds (paragraphs,
// text, images, cells, tables, page breaks) and their conversion to MigraDocCore objects.
using System;
using System.Collections.Generic;
using System.Linq;
using iText.IO.Image;
using iText.Kernel.Colors;
using iText.Kernel.Font;
using iText.Layout.Borders;
using iText.Layout.Properties;
using MigraDocCore.DocumentObjectModel;
using Border = iText.Layout.Borders.Border;
using Color = iText.Kernel.Colors.Color;
using MD = MigraDocCore.DocumentObjectModel;

namespace iText.Layout.Element
{
    /// <summary>
    /// The properties an element keeps; its children inherit what it leaves unset.
    /// </summary>
    public abstract class LayoutElement
    {
        internal PdfFont Font;
        internal float? FontSize;
        internal Color FontColor;
        internal Color Background;
        internal Border Border;
        internal UnitValue Width;
        internal float? Height;
        internal HorizontalAlignment? Horizontal;
        internal VerticalAlignment? Vertical;
        internal TextAlignment? TextAlign;

        /// <summary>
        /// Adds this element as a block of its own, in the given width (points).
        /// </summary>
        internal virtual void Render(DocumentElements target, double width)
        {
            var paragraph = target.AddParagraph();
            Format(paragraph.Format);
            RenderInline(paragraph);
        }

        internal virtual void RenderInline(MD.Paragraph paragraph)
        {
        }

        internal void Format(ParagraphFormat format)
        {
            Format(format.Font);
            if (TextAlign.HasValue)
                format.Alignment = (ParagraphAlignment)TextAlign.Value;
            else if (Horizontal.HasValue)
                format.Alignment = (ParagraphAlignment)Horizontal.Value;
        }

        internal void Format(MD.Font font)
        {
            if (Font != null) font.Name = Font.Family;
            if (FontSize.HasValue) font.Size = Unit.FromPoint(FontSize.Value);
            if (FontColor != null) font.Color = FontColor.ToMigraDoc();
        }
    }

    public abstract class LayoutElement<T> : LayoutElement where T : LayoutElement<T>
    {
        public T SetFont(PdfFont font) { Font = font; return (T)this; }
        public T SetFontSize(float fontSize) { FontSize = fontSize; return (T)this; }
        public T SetFontColor(Color fontColor) { FontColor = fontColor; return (T)this; }
        public T SetBackgroundColor(Color backgroundColor) { Background = backgroundColor; return (T)this; }
        public T SetBorder(Border border) { Border = border; return (T)this; }
        public T SetWidth(UnitValue width) { Width = width; return (T)this; }
        public T SetHeight(float height) { Height = height; return (T)this; }
        public T SetHorizontalAlignment(HorizontalAlignment horizontalAlignment) { Horizontal = horizontalAlignment; return (T)this; }
        public T SetVerticalAlignment(VerticalAlignment verticalAlignment) { Vertical = verticalAlignment; return (T)this; }
        public T SetTextAlignment(TextAlignment textAlignment) { TextAlign = textAlignment; return (T)this; }
    }

    public class Text : LayoutElement<Text>
    {
        private readonly string m_Text;

        public Text(string text)
        {
            m_Text = text;
        }

        /// <summary>
        /// Control characters have no glyph and are not drawn; line breaks break the line.
        /// </summary>
        internal override void RenderInline(MD.Paragraph paragraph)
        {
            var text = new string((m_Text ?? string.Empty).Where(c => c == '\r' || c == '\n' || !char.IsControl(c)).ToArray());
            Format(paragraph.AddFormattedText(text).Font);
        }
    }

    public class Paragraph : LayoutElement<Paragraph>
    {
        private readonly List<LayoutElement> m_Children = new List<LayoutElement>();

        public Paragraph()
        {
        }

        public Paragraph(string text)
        {
            m_Children.Add(new Text(text));
        }

        public Paragraph Add(Text text)
        {
            m_Children.Add(text);
            return this;
        }

        public Paragraph Add(Image image)
        {
            m_Children.Add(image);
            return this;
        }

        // A paragraph's width, height and vertical alignment have no counterpart in MigraDoc: they
        // are kept but not drawn.
        internal override void RenderInline(MD.Paragraph paragraph)
        {
            foreach (var child in m_Children)
                child.RenderInline(paragraph);
        }
    }

    public class Image : LayoutElement<Image>
    {
        private readonly ImageData m_Data;
        private double m_Width;
        private double m_Height;

        /// <summary>
        /// One point per pixel until it is scaled.
        /// </summary>
        public Image(ImageData data)
        {
            m_Data = data;
            m_Width = data.Source.Width;
            m_Height = data.Source.Height;
        }

        /// <summary>
        /// The largest size within the box that keeps the aspect ratio.
        /// </summary>
        public Image ScaleToFit(float fitWidth, float fitHeight)
        {
            var factor = Math.Min(fitWidth / m_Data.Source.Width, fitHeight / (double)m_Data.Source.Height);
            return ScaleAbsolute((float)(m_Data.Source.Width * factor), (float)(m_Data.Source.Height * factor));
        }

        public Image ScaleAbsolute(float fitWidth, float fitHeight)
        {
            m_Width = fitWidth;
            m_Height = fitHeight;
            return this;
        }

        // MigraDoc cannot shift an image within its line: the relative position is kept but not drawn.
        public Image SetRelativePosition(float left, float top, float right, float bottom)
        {
            return this;
        }

        internal override void RenderInline(MD.Paragraph paragraph)
        {
            var image = paragraph.AddImage(m_Data.Source);
            image.Width = Unit.FromPoint(m_Width);
            image.Height = Unit.FromPoint(m_Height);
        }
    }

    public class AreaBreak
    {
        public AreaBreak(AreaBreakType areaBreakType)
        {
        }
    }

    public class Cell : LayoutElement<Cell>
    {
        internal readonly int Rowspan;
        internal readonly int Colspan;
        private readonly List<LayoutElement> m_Children = new List<LayoutElement>();

        public Cell() : this(1, 1)
        {
        }

        public Cell(int rowspan, int colspan)
        {
            Rowspan = rowspan;
            Colspan = colspan;
        }

        public Cell Add(Paragraph paragraph) { m_Children.Add(paragraph); return this; }
        public Cell Add(Image image) { m_Children.Add(image); return this; }
        public Cell Add(Table table) { m_Children.Add(table); return this; }

        /// <summary>
        /// Fills the MigraDoc cell; its text width is given in points.
        /// </summary>
        internal void Fill(MD.Tables.Cell cell, double width)
        {
            Format(cell.Format);
            if (Background != null) cell.Shading.Color = Background.ToMigraDoc();
            if (Border == Border.NO_BORDER)
                cell.Borders.Visible = false;
            else
                cell.Borders.Width = Unit.FromPoint(0.5);
            if (Vertical.HasValue) cell.VerticalAlignment = (MD.Tables.VerticalAlignment)Vertical.Value;
            foreach (var child in m_Children)
                child.Render(cell.Elements, width);
        }
    }

    /// <summary>
    /// Header cells fill the heading rows, which repeat on every page the table runs onto; AddCell
    /// fills the body rows left to right, leaving out the places of earlier rowspans.
    /// </summary>
    public class Table : LayoutElement<Table>
    {
        private const double Padding = 2;
        private readonly float[] m_Columns;
        private readonly List<Cell> m_HeaderCells = new List<Cell>();
        private readonly List<Cell> m_Cells = new List<Cell>();

        public Table(float[] pointColumnWidths)
        {
            m_Columns = pointColumnWidths;
        }

        public Table(int numColumns) : this(Enumerable.Repeat(1f, numColumns).ToArray())
        {
        }

        public Table AddHeaderCell(Cell headerCell) { m_HeaderCells.Add(headerCell); return this; }
        public Table AddHeaderCell(Table table) { return AddHeaderCell(new Cell().Add(table)); }
        public Table AddCell(Cell cell) { m_Cells.Add(cell); return this; }

        // MigraDoc has only fixed column widths: both layouts share them out by the relative widths,
        // after the columns whose cell asks for a width in points.
        public Table SetFixedLayout() { return this; }
        public Table SetAutoLayout() { return this; }

        internal override void Render(DocumentElements target, double width)
        {
            var places = new List<(Cell Cell, int Row, int Column, int Colspan)>();
            var taken = new HashSet<(int, int)>();
            int headerRows = Place(m_HeaderCells, 0, places, taken);
            int rows = Math.Max(headerRows, Place(m_Cells, headerRows, places, taken));

            double tableWidth = Width?.Of(width) ?? width;
            var fixedWidths = new double?[m_Columns.Length];
            foreach (var place in places.Where(p => p.Colspan == 1 && p.Cell.Width != null && !p.Cell.Width.IsPercent))
                fixedWidths[place.Column] = Math.Max(fixedWidths[place.Column] ?? 0, place.Cell.Width.Value);
            double rest = tableWidth - fixedWidths.Sum(w => w ?? 0);
            double weights = m_Columns.Where((c, i) => fixedWidths[i] == null).Sum();

            var table = new MD.Tables.Table();
            table.LeftPadding = table.RightPadding = table.TopPadding = table.BottomPadding = Unit.FromPoint(Padding);
            var columnWidths = m_Columns.Select((c, i) => fixedWidths[i] ?? rest * c / weights).ToArray();
            foreach (var columnWidth in columnWidths)
                table.AddColumn(Unit.FromPoint(columnWidth));
            for (int row = 0; row < rows; row++)
                table.AddRow().HeadingFormat = row < headerRows;

            foreach (var place in places)
            {
                var cell = table.Rows[place.Row].Cells[place.Column];
                cell.MergeDown = place.Cell.Rowspan - 1;
                cell.MergeRight = place.Colspan - 1;
                if (place.Cell.Height.HasValue && table.Rows[place.Row].Height.Point < place.Cell.Height.Value)
                {
                    table.Rows[place.Row].Height = Unit.FromPoint(place.Cell.Height.Value);
                    table.Rows[place.Row].HeightRule = MD.Tables.RowHeightRule.AtLeast;
                }
                place.Cell.Fill(cell, columnWidths.Skip(place.Column).Take(place.Colspan).Sum() - 2 * Padding);
            }
            target.Add(table);
        }

        /// <summary>
        /// Gives each cell the next free place from the given row on; returns the number of rows
        /// then in use.
        /// </summary>
        private int Place(List<Cell> cells, int row, List<(Cell, int, int, int)> places, HashSet<(int, int)> taken)
        {
            int column = 0, rows = row;
            foreach (var cell in cells)
            {
                while (column >= m_Columns.Length || taken.Contains((row, column)))
                {
                    if (++column >= m_Columns.Length)
                    {
                        row++;
                        column = 0;
                    }
                }
                int colspan = Math.Min(cell.Colspan, m_Columns.Length - column);
                for (int r = row; r < row + cell.Rowspan; r++)
                    for (int c = column; c < column + colspan; c++)
                        taken.Add((r, c));
                places.Add((cell, row, column, colspan));
                rows = Math.Max(rows, row + cell.Rowspan);
                column += colspan;
            }
            return rows;
        }
    }
}
