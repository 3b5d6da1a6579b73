using System;
using System.Drawing;

namespace BelneTo.Win32
{
    /// <summary>
    /// The user32 calls the code makes, done in managed code on the device contexts of GDI.
    /// </summary>
    public static class User
    {
        private static readonly Graphics measure = Graphics.FromImage(new Bitmap(1, 1));

        /// <summary>
        /// Draws the first count characters with the selected font and text colour at the
        /// rectangle's top left, or against its right edge with DT_RIGHT, clipped to it unless
        /// DT_NOCLIP is given. With DT_CALCRECT it only sets right and bottom to the text's
        /// extent in logical units. Returns the text height.
        /// </summary>
        public static int DrawTextW(IntPtr hdc, string text, int count, ref RECT rect, uint format)
        {
            if (count >= 0 && count < text.Length)
                text = text.Substring(0, count);
            Font font = GDI.GetFont(hdc) ?? SystemFonts.DefaultFont;
            FontFamily family = font.FontFamily;
            float em = font.Size / family.GetEmHeight(font.Style);
            int height = (int)Math.Ceiling(em * (family.GetCellAscent(font.Style) + family.GetCellDescent(font.Style)));
            using (StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone())
            {
                sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
                if ((format & (uint)DT.CALCRECT) != 0)
                {
                    SizeF size = measure.MeasureString(text, font, PointF.Empty, sf);
                    rect.right = rect.left + (int)Math.Ceiling(size.Width);
                    rect.bottom = rect.top + height;
                    return height;
                }
                if ((format & (uint)DT.NOCLIP) != 0)
                    sf.FormatFlags |= StringFormatFlags.NoClip;
                if ((format & (uint)DT.RIGHT) != 0)
                    sf.Alignment = StringAlignment.Far;
                Graphics g = GDI.GetGraphics(hdc);
                if (g != null)
                {
                    // On a printer, which GetGraphics sets to points, Mono sizes a pixel font as if
                    // in 1/100 inch; a point font of the same size comes out in device pixels.
                    using (SolidBrush brush = new SolidBrush(GDI.GetTextColor(hdc)))
                    using (Font printed = GDI.IsPrinter(hdc) ? new Font(font.FontFamily, font.Size, font.Style, GraphicsUnit.Point) : null)
                        g.DrawString(text, printed ?? font, brush, RectangleF.FromLTRB(rect.left, rect.top, rect.right, rect.bottom), sf);
                    GDI.ReleaseGraphics(hdc, g);
                }
            }
            return height;
        }

        public static int FillRect(IntPtr hdc, ref RECT rect, IntPtr hBrush)
        {
            System.Drawing.Brush brush = GDI.GetBrush(hBrush);
            Graphics g = brush == null ? null : GDI.GetGraphics(hdc);
            if (g == null)
                return 0;
            g.FillRectangle(brush, Rectangle.FromLTRB(rect.left, rect.top, rect.right, rect.bottom));
            GDI.ReleaseGraphics(hdc, g);
            brush.Dispose();
            return 1;
        }

        /// <summary>
        /// Gesture details live in the system that sent WM_GESTURE; none can be read here, so
        /// the message is left to the default handling.
        /// </summary>
        public static bool GetGestureInfo(IntPtr hGestureInfo, ref GESTUREINFO info)
        {
            return false;
        }
    }

    public enum DT : uint
    {
        RIGHT = 0x2,
        NOCLIP = 0x100,
        CALCRECT = 0x400,
        NOPREFIX = 0x800
    }

    public enum DrawTextFormatFlags : uint
    {
        DT_RIGHT = 0x2,
        DT_NOPREFIX = 0x800
    }

    public struct GESTUREINFO
    {
        public int cbSize;
        public int dwFlags;
        public int dwID;
        public IntPtr hwndTarget;
        public POINT ptsLocation;
        public int dwInstanceID;
        public int dwSequenceID;
        public ulong ullArguments;
        public int cbExtraArgs;
    }
}
