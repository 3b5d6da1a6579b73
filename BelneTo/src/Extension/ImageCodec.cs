using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace BelneTo.Extension
{
    /// <summary>
    /// Reads and writes background images by file extension, with the file dialog filters.
    /// </summary>
    public static class ImageCodec
    {
        public const string DecodeFilterString =
            "すべての画像ﾌｧｲﾙ(*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf;)|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf|" +
            "BMP Files(*.bmp)|*.bmp|GIF Files(*.gif)|*.gif|JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|PNG Files(*.png)|*.png|" +
            "TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|PDF Files(*.pdf)|*.pdf|すべてのﾌｧｲﾙ (*.*)|*.*";

        public const string EncodeFilterString =
            "BMP Files(*.bmp)|*.bmp|GIF Files(*.gif)|*.gif|JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|PNG Files(*.png)|*.png|" +
            "TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|すべてのﾌｧｲﾙ (*.*)|*.*";

        /// <summary>
        /// Loads an image file, keeping its DPI and leaving the file unlocked. An indexed image keeps
        /// its pixel format; other colour comes as a 32-bit ARGB copy, as libgdiplus frees a bitmap
        /// of another colour format twice when it turns it in place after drawing it. A PDF gives
        /// the first JPEG page image it holds, as scanners write.
        /// </summary>
        public static Bitmap Decode(string path)
        {
            byte[] data = File.ReadAllBytes(path);
            if (path.ToLower().EndsWith(".pdf")) data = FirstJpegInPdf(data);
            // GDI+ reads from the stream for the bitmap's lifetime, so it stays open. Mono decodes
            // only on first use, so reading the resolution makes a file that is no image fail
            // here; a BMP read by Mono has none, where Windows gives 96 dpi.
            Bitmap bmp = new Bitmap(new MemoryStream(data));
            if (bmp.HorizontalResolution == 0)
                bmp.SetResolution(96, 96);
            if (bmp.PixelFormat != PixelFormat.Format32bppArgb && (bmp.PixelFormat & PixelFormat.Indexed) == 0)
            {
                Bitmap copy = new Bitmap(bmp);
                copy.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
                bmp.Dispose();
                bmp = copy;
            }
            return bmp;
        }

        private static byte[] FirstJpegInPdf(byte[] pdf)
        {
            string s = Encoding.GetEncoding(28591).GetString(pdf);
            int f = s.IndexOf("/DCTDecode");
            if (f < 0) throw new NotSupportedException("PDF without a JPEG page image");
            int start = s.IndexOf("stream", f) + 6;
            while (s[start] == '\r' || s[start] == '\n') start++;
            int end = s.IndexOf("endstream", start);
            byte[] jpg = new byte[end - start];
            Array.Copy(pdf, start, jpg, 0, jpg.Length);
            return jpg;
        }

        /// <summary>Saves bmp in the format its extension names; PNG when unknown. The file is opened here, as
        /// Decode reads it, so a path with backslashes maps as other file access does under Mono.</summary>
        public static void Encode(Bitmap bmp, string path)
        {
            ImageFormat fmt = ImageFormat.Png;
            switch (Path.GetExtension(path).ToLower())
            {
                case ".bmp": fmt = ImageFormat.Bmp; break;
                case ".gif": fmt = ImageFormat.Gif; break;
                case ".jpg":
                case ".jpeg": fmt = ImageFormat.Jpeg; break;
                case ".tif":
                case ".tiff": fmt = ImageFormat.Tiff; break;
            }
            using (FileStream file = File.Create(path))
                bmp.Save(file, fmt);
        }
    }
}
