// Stand-in for iText 7, written for this project: the document, its layout properties and borders.
// Each block is turned into MigraDocCore objects when it is added, and Close renders the PDF.
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Layout.Element;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;

namespace iText.Layout
{
    /// <summary>
    /// Blocks come out in the order added, on pages of the given size; the font, size, bold and
    /// italic set here are the default for all text.
    /// </summary>
    public class Document
    {
        private readonly PdfDocument m_PdfDocument;
        private readonly MigraDocCore.DocumentObjectModel.Document m_Document = new MigraDocCore.DocumentObjectModel.Document();
        private readonly Section m_Section;

        public Document(PdfDocument pdfDoc, PageSize pageSize)
        {
            m_PdfDocument = pdfDoc;
            m_Section = m_Document.AddSection();
            m_Section.PageSetup.PageWidth = Unit.FromPoint(pageSize.Width);
            m_Section.PageSetup.PageHeight = Unit.FromPoint(pageSize.Height);
        }

        private Font DefaultFont => m_Document.Styles[StyleNames.Normal].Font;

        public void SetMargins(float topMargin, float rightMargin, float bottomMargin, float leftMargin)
        {
            m_Section.PageSetup.TopMargin = Unit.FromPoint(topMargin);
            m_Section.PageSetup.RightMargin = Unit.FromPoint(rightMargin);
            m_Section.PageSetup.BottomMargin = Unit.FromPoint(bottomMargin);
            m_Section.PageSetup.LeftMargin = Unit.FromPoint(leftMargin);
        }

        public Document SetFont(PdfFont font)
        {
            DefaultFont.Name = font.Family;
            return this;
        }

        public Document SetFontSize(float fontSize)
        {
            DefaultFont.Size = Unit.FromPoint(fontSize);
            return this;
        }

        public Document SetBold()
        {
            DefaultFont.Bold = true;
            return this;
        }

        public Document SetItalic()
        {
            DefaultFont.Italic = true;
            return this;
        }

        public Document Add(LayoutElement element)
        {
            var setup = m_Section.PageSetup;
            element.Render(m_Section.Elements, setup.PageWidth.Point - setup.LeftMargin.Point - setup.RightMargin.Point);
            return this;
        }

        public Document Add(AreaBreak areaBreak)
        {
            m_Section.AddPageBreak();
            return this;
        }

        /// <summary>
        /// Lays out all pages and writes the finished PDF into the writer's stream.
        /// </summary>
        public void Close()
        {
            var renderer = new PdfDocumentRenderer(true) { Document = m_Document };
            renderer.RenderDocument();
            renderer.Save(m_PdfDocument.Writer.Stream, false);
        }
    }
}

namespace iText.Layout.Borders
{
    public class Border
    {
        public static readonly Border NO_BORDER = new Border();

        private Border()
        {
        }
    }
}

namespace iText.Layout.Properties
{
    // The values are those of MigraDoc's ParagraphAlignment and VerticalAlignment.
    public enum HorizontalAlignment { LEFT = 0, CENTER = 1, RIGHT = 2 }
    public enum TextAlignment { CENTER = 1 }
    public enum VerticalAlignment { TOP = 0, MIDDLE = 1 }
    public enum AreaBreakType { NEXT_PAGE }

    public class UnitValue
    {
        internal bool IsPercent { get; }
        internal float Value { get; }

        private UnitValue(bool isPercent, float value)
        {
            IsPercent = isPercent;
            Value = value;
        }

        public static UnitValue CreatePercentValue(float value)
        {
            return new UnitValue(true, value);
        }

        public static UnitValue CreatePointValue(float value)
        {
            return new UnitValue(false, value);
        }

        /// <summary>
        /// Points, for a percent value of the given width.
        /// </summary>
        internal double Of(double width)
        {
            return IsPercent ? width * Value / 100 : Value;
        }
    }
}
