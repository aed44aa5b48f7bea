// Stand-in for iText 7, written for this project: image data from a file or a System.Drawing image,
// handed to MigraDocCore as an image source.
using System;
using System.Drawing.Imaging;
using System.IO;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;

namespace iText.IO.Image
{
    public class ImageData
    {
        internal ImageSource.IImageSource Source { get; }

        internal ImageData(ImageSource.IImageSource source)
        {
            Source = source;
        }
    }

    public static class ImageDataFactory
    {
        static ImageDataFactory()
        {
            ImageSource.ImageSourceImpl = new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>();
        }

        /// <summary>
        /// Reads the file at once, so a missing file throws here.
        /// </summary>
        public static ImageData Create(string path)
        {
            var bytes = File.ReadAllBytes(path);
            return new ImageData(ImageSource.FromBinary(path, () => bytes, 75));
        }

        /// <summary>
        /// The image drawn on the given background colour, so that its transparent parts take it.
        /// </summary>
        public static ImageData Create(System.Drawing.Image image, System.Drawing.Color? color)
        {
            using (var bitmap = new System.Drawing.Bitmap(image.Width, image.Height))
            using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(color ?? System.Drawing.Color.Transparent);
                graphics.DrawImage(image, 0, 0, image.Width, image.Height);
                bitmap.Save(stream, ImageFormat.Png);
                var bytes = stream.ToArray();
                return new ImageData(ImageSource.FromBinary(Guid.NewGuid().ToString(), () => bytes, 75));
            }
        }
    }
}
