/*
 * Converts between screen pixels and typographic points (72 per inch) using the per-axis screen
 * resolution and the document zoom. Pixel-to-point divides by resolution and zoom, and
 * point-to-pixel multiplies and rounds back to whole pixels. Every method reads
 * ItiApp.ScreenResolution and ItiApp.MainFrame.Document.m_fZoom at call time, so results follow
 * the current zoom and need a document to be present.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using BelneTo.Objects;


namespace BelneTo
{
    partial class ItiObjectView : IDisposable
    {
        /// <summary>
        /// At 96 dpi and zoom 1, 96 px gives 72*96/96/1 = 72 pt; at zoom 2 the same 96 px gives 36
        /// pt.
        /// </summary>
        public static SizeF ConvertToUnitPoint(Size ptPhysical)
        {
            SizeF ptUnit = new SizeF();
            // 72 point = 1 inch, screen resolution = 96 dpi
            ptUnit.Width = 72 * Convert.ToSingle(ptPhysical.Width) / ItiApp.ScreenResolution.X / ItiApp.MainFrame.Document.m_fZoom;
            // A zoom of zero makes this float division yield infinity rather than throw.
            ptUnit.Height = 72 * Convert.ToSingle(ptPhysical.Height) / ItiApp.ScreenResolution.Y / ItiApp.MainFrame.Document.m_fZoom;
            return ptUnit;
        }

        /// <summary>
        /// This is the inverse of ConvertToUnitPoint: at 96 dpi and zoom 2, 72 pt gives 96*72/72*2
        /// = 192 px.
        /// </summary>
        public static Point ConvertToPhysicPixel(PointF ptPointUnit)
        {
            Point ptPhysic = new Point();
            // Math.Round defaults to round-half-to-even, so 2.5 px becomes 2 and 3.5 px becomes 4.
            ptPhysic.X = Convert.ToInt32(Math.Round(ItiApp.ScreenResolution.X * ptPointUnit.X / 72 * ItiApp.MainFrame.Document.m_fZoom));
            ptPhysic.Y = Convert.ToInt32(Math.Round(ItiApp.ScreenResolution.Y * ptPointUnit.Y / 72 * ItiApp.MainFrame.Document.m_fZoom));

            return ptPhysic;
        }

        public static Size ConvertToPhysicPixel(SizeF ptPointUnit)
        {
            Size szPhysic = new Size();
            szPhysic.Width = Convert.ToInt32(Math.Round(ItiApp.ScreenResolution.X * ptPointUnit.Width / 72 * ItiApp.MainFrame.Document.m_fZoom));
            szPhysic.Height = Convert.ToInt32(Math.Round(ItiApp.ScreenResolution.Y * ptPointUnit.Height / 72 * ItiApp.MainFrame.Document.m_fZoom));

            return szPhysic;
        }
        /// <summary>
        /// X and Width scale by the X resolution, and Y and Height by the Y resolution, so
        /// non-square pixels convert correctly.
        /// </summary>
        public static RectangleF ConvertToUnitPoint(Rectangle ptPhysical)
        {
            RectangleF ptUnit = new RectangleF();
            // 72 point = 1 inch, screen resolution = 96 dpi
            ptUnit = new RectangleF(
                72 * Convert.ToSingle(ptPhysical.Location.X) / ItiApp.ScreenResolution.X / ItiApp.MainFrame.Document.m_fZoom,
                72 * Convert.ToSingle(ptPhysical.Location.Y) / ItiApp.ScreenResolution.Y / ItiApp.MainFrame.Document.m_fZoom,
                72 * Convert.ToSingle(ptPhysical.Width) / ItiApp.ScreenResolution.X / ItiApp.MainFrame.Document.m_fZoom,
                72 * Convert.ToSingle(ptPhysical.Height) / ItiApp.ScreenResolution.Y / ItiApp.MainFrame.Document.m_fZoom);
            return ptUnit;
        }

        /// <summary>
        /// Each field is rounded on its own, so a pixel edge may not equal the rounded sum of
        /// location and size.
        /// </summary>
        public static Rectangle ConvertToPhysicPixel(RectangleF rtPointUnit)
        {
            Rectangle rtPhysic = new Rectangle();

            rtPhysic = new Rectangle(
                Convert.ToInt32(Math.Round(ItiApp.ScreenResolution.X * rtPointUnit.Location.X / 72 * ItiApp.MainFrame.Document.m_fZoom)),
                (int)Math.Round(ItiApp.ScreenResolution.Y * rtPointUnit.Location.Y / 72 * ItiApp.MainFrame.Document.m_fZoom),
                (int)Math.Round(ItiApp.ScreenResolution.X * rtPointUnit.Width / 72 * ItiApp.MainFrame.Document.m_fZoom),
                (int)Math.Round(ItiApp.ScreenResolution.Y * rtPointUnit.Height / 72 * ItiApp.MainFrame.Document.m_fZoom)
                );
            return rtPhysic;
        }



        /// <summary>
        /// Only the zoom is removed, and the result stays in pixels.
        /// </summary>
        public static Rectangle ConvertToLogicPixel(Rectangle ptPhysical)
        {
            Point location = ptPhysical.Location;
            // Convert.ToInt32 on a float rounds half-to-even, so 15 px at zoom 2 gives 7.5, which
            // rounds to 8.
            Rectangle ptUnit = new Rectangle(
                Convert.ToInt32(Convert.ToSingle((location.X)) / ItiApp.MainFrame.Document.m_fZoom),
                Convert.ToInt32(Convert.ToSingle(ptPhysical.Location.Y) / ItiApp.MainFrame.Document.m_fZoom),
                Convert.ToInt32(Convert.ToSingle(ptPhysical.Width) / ItiApp.MainFrame.Document.m_fZoom),
                Convert.ToInt32(Convert.ToSingle(ptPhysical.Height) / ItiApp.MainFrame.Document.m_fZoom));
            return ptUnit;
        }


    }
}
