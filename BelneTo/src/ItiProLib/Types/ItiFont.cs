using System;
using System.Drawing;
using BelneTo.Win32;

namespace ItiProLib.Types
{
    /// <summary>
    /// A font for drawing text on a device context: face, size and style, and the GDI font
    /// handle to select. The owner deletes hFont with GDI.DeleteObject and zeroes it.
    /// </summary>
    public class ItiFont
    {
        public IntPtr hFont;
        /// <summary>
        /// The face as asked for; a leading "@" asks for the vertical form.
        /// </summary>
        public string lfFaceName;
        /// <summary>
        /// The character height in logical units.
        /// </summary>
        public int lfHeight;
        private FontStyle style;
        private FontFamily family;

        /// <summary>
        /// Makes a font of the face and height and its handle. A face that is not installed gives
        /// the default face; the vertical form draws as the face itself.
        /// </summary>
        public static ItiFont CreateItiFont(string faceName, int height, FontStyle style)
        {
            ItiFont itiFont = new ItiFont();
            itiFont.lfFaceName = faceName;
            itiFont.lfHeight = height;
            itiFont.style = style;
            Font font = new Font(faceName.TrimStart('@'), Math.Max(height, 1), style, GraphicsUnit.Pixel);
            itiFont.family = font.FontFamily;
            itiFont.hFont = GDI.AddObject(font);
            return itiFont;
        }

        /// <summary>
        /// A colour as 0x00BBGGRR.
        /// </summary>
        public static int RGB(int r, int g, int b)
        {
            return r | (g << 8) | (b << 16);
        }

        public FontStyle GetStyle()
        {
            return style;
        }

        /// <summary>
        /// The ascent in design units of the face, like GetCellDescent and GetLineSpacing, so
        /// their ratios give the parts of a line.
        /// </summary>
        public int GetCellAscent()
        {
            return family.GetCellAscent(style);
        }

        public int GetCellDescent()
        {
            return family.GetCellDescent(style);
        }

        public int GetLineSpacing(IntPtr hdc, FontStyle fontStyle)
        {
            return family.GetLineSpacing(fontStyle);
        }
    }
}
