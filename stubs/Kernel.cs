// Stand-in for iText 7, written for this project: the kernel types (writer, document, page sizes,
// points, fonts, colours) that src/ calls. MigraDocCore lays the pages out and writes the PDF.
using System;
using System.Collections.Generic;
using System.IO;
using PdfSharpCore.Fonts;

namespace iText.Kernel.Pdf
{
    public class PdfWriter : IDisposable
    {
        internal Stream Stream { get; }

        public PdfWriter(Stream stream)
        {
            Stream = stream;
        }

        public void Dispose()
        {
            Stream.Flush();
        }
    }

    public class PdfDocument : IDisposable
    {
        internal PdfWriter Writer { get; }

        public PdfDocument(PdfWriter writer)
        {
            Writer = writer;
        }

        /// <summary>
        /// Nothing is held open here: Document.Close writes the whole PDF into the writer's stream.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace iText.Kernel.Geom
{
    /// <summary>
    /// Page size in points (1/72 inch).
    /// </summary>
    public class PageSize
    {
        public static readonly PageSize A4 = new PageSize(595, 842);
        public static readonly PageSize A5 = new PageSize(420, 595);

        internal float Width { get; }
        internal float Height { get; }

        private PageSize(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public PageSize Rotate()
        {
            return new PageSize(Height, Width);
        }
    }

    public class Point
    {
        public double x;
        public double y;

        public Point(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }
}

namespace iText.Kernel.Font
{
    /// <summary>
    /// A font family as the PDF renderer knows it: a family name of the system's fonts, or the path
    /// of a font file.
    /// </summary>
    public class PdfFont
    {
        internal string Family { get; }

        internal PdfFont(string family)
        {
            Family = family;
        }
    }

    public static class PdfFontFactory
    {
        static PdfFontFactory()
        {
            GlobalFontSettings.FontResolver = new FontFiles();
        }

        /// <summary>
        /// The standard PDF fonts by their names; Liberation's metric-compatible families stand in for
        /// them. Any other name gives null.
        /// </summary>
        public static PdfFont CreateRegisteredFont(string name)
        {
            switch (name)
            {
                case "TIMES_ROMAN":
                case "Times":
                    return new PdfFont("Liberation Serif");
                case "HELVETICA":
                    return new PdfFont("Liberation Sans");
                case "COURIER":
                    return new PdfFont("Liberation Mono");
                default:
                    return null;
            }
        }

        /// <summary>
        /// A TrueType file; the PDF is written with Unicode and embeds its fonts, so encoding and
        /// embedded change nothing.
        /// </summary>
        public static PdfFont CreateFont(string path, string encoding, bool embedded)
        {
            if (!File.Exists(path))
                throw new FileNotFoundException("Schriftdatei nicht gefunden", path);
            FontFiles.Paths.Add(path);
            return new PdfFont(path);
        }

        /// <summary>
        /// Serves the font files given to CreateFont by their path, and every other family from the
        /// system's fonts.
        /// </summary>
        private class FontFiles : IFontResolver
        {
            internal static readonly HashSet<string> Paths = new HashSet<string>();
            private readonly IFontResolver m_System = new PdfSharpCore.Utils.FontResolver();

            public string DefaultFontName => m_System.DefaultFontName;

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return Paths.Contains(familyName) ? new FontResolverInfo(familyName, isBold, isItalic) : m_System.ResolveTypeface(familyName, isBold, isItalic);
            }

            public byte[] GetFont(string faceName)
            {
                return Paths.Contains(faceName) ? File.ReadAllBytes(faceName) : m_System.GetFont(faceName);
            }
        }
    }
}

namespace iText.Kernel.Colors
{
    public class Color
    {
        internal float Red { get; }
        internal float Green { get; }
        internal float Blue { get; }

        internal Color(float red, float green, float blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        internal MigraDocCore.DocumentObjectModel.Color ToMigraDoc()
        {
            return new MigraDocCore.DocumentObjectModel.Color((byte)(Red * 255), (byte)(Green * 255), (byte)(Blue * 255));
        }
    }

    public class DeviceGray : Color
    {
        public static readonly DeviceGray GRAY = new DeviceGray(0.5f);

        private DeviceGray(float gray) : base(gray, gray, gray)
        {
        }

        /// <summary>
        /// Halfway from the given gray to white.
        /// </summary>
        public static DeviceGray MakeLighter(DeviceGray color)
        {
            return new DeviceGray(color.Red + (1 - color.Red) / 2);
        }
    }

    public static class ColorConstants
    {
        public static readonly Color RED = new Color(1, 0, 0);
    }
}
