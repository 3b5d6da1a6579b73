// Stands in for AForge.Imaging.Filters.Grayscale: a grey copy whose pixels are a weighted sum of red, green and blue.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// Makes a grey copy of an image, each pixel's grey being the weighted sum of its red, green
    /// and blue.
    /// </summary>
    public class Grayscale
    {
        private readonly double m_dRed;
        private readonly double m_dGreen;
        private readonly double m_dBlue;

        public Grayscale(double cr, double cg, double cb)
        {
            m_dRed = cr;
            m_dGreen = cg;
            m_dBlue = cb;
        }

        /// <summary>
        /// Returns a new 32bpp grey bitmap of the image's size and resolution; the caller disposes it.
        /// </summary>
        public Bitmap Apply(Bitmap image)
        {
            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
            }
            Rectangle rc = new Rectangle(0, 0, result.Width, result.Height);
            BitmapData data = result.LockBits(rc, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte[] pixels = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            // Bytes run blue, green, red, alpha.
            for (int i = 0; i < pixels.Length; i += 4)
            {
                double dGrey = m_dRed * pixels[i + 2] + m_dGreen * pixels[i + 1] + m_dBlue * pixels[i];
                byte y = (byte)System.Math.Min(255.0, dGrey + 0.5);
                pixels[i] = y;
                pixels[i + 1] = y;
                pixels[i + 2] = y;
            }
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            result.UnlockBits(data);
            return result;
        }
    }
}
