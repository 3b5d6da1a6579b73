// Stands in for AForge.Imaging.Filters.BaseFilter: Apply returns a new 32bpp ARGB copy with each pixel changed.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging.Filters
{
    public abstract class BaseFilter
    {
        public Bitmap Apply(Bitmap image)
        {
            Bitmap result = new Bitmap(image.Width, image.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
            }
            BitmapData data = result.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            byte[] pixels = new byte[data.Stride * data.Height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            // Bytes run blue, green, red, alpha.
            for (int i = 0; i < pixels.Length; i += 4)
            {
                ProcessPixel(pixels, i);
            }
            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            result.UnlockBits(data);
            return result;
        }

        protected abstract void ProcessPixel(byte[] pixels, int i);

        /// <summary>
        /// BT.709 luma: 0.2125 R + 0.7154 G + 0.0721 B, exact for grey pixels.
        /// </summary>
        protected static byte Luma(byte[] pixels, int i)
        {
            return (byte)((721 * pixels[i] + 7154 * pixels[i + 1] + 2125 * pixels[i + 2]) / 10000);
        }
    }
}
