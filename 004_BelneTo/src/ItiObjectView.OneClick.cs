using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using BelneTo.Objects;

namespace BelneTo
{
    internal partial class ItiObjectView
    {
        /// <summary>
        /// The one-click text box for a click (or a drag) given in object coordinates, which are
        /// the page point less half the image size, as the mouse handlers make them. The points
        /// and the paper size go to background pixels for ItiRect.GetOneClickRect as the page
        /// shows the image: in point units ConvertToUnitPoint leaves the workspace scroll in the
        /// point, so it is taken out as Paint puts it in; then come the offset, turn and half
        /// size (ptCoor) of DrawBackImage. The box found comes back the same way.
        /// </summary>
        public RectangleF OneClickRect(PointF ptStart, PointF ptEnd, SizeF szPaper)
        {
            Bitmap bmp = Document.BackgroundImage;
            PointF ptScroll = ItiDocument.DisplaySystemPixelUnit ? PointF.Empty : ConvertToUnitPoint(ItiApp.MainFrame.WorkspaceLocation);
            PointF ptOffset = ItiDocument.DisplaySystemPixelUnit
                ? new PointF(ItiApp.ScreenResolution.X * Document.m_ptfOffset.X / 72, ItiApp.ScreenResolution.Y * Document.m_ptfOffset.Y / 72)
                : Document.m_ptfOffset;
            SizeF szScale = ItiDocument.DisplaySystemPixelUnit ? new SizeF(1, 1) : new SizeF(bmp.HorizontalResolution / 72, bmp.VerticalResolution / 72);
            SizeF szHalf = new SizeF(bmp.Width / 2.0f / szScale.Width, bmp.Height / 2.0f / szScale.Height);
            using (Matrix m = new Matrix())
            {
                m.Scale(szScale.Width, szScale.Height);
                m.Translate(szHalf.Width, szHalf.Height);
                m.Rotate(-Document.m_fAngle);
                m.Translate(bmp.Width / 2 - ptScroll.X - 2 * szHalf.Width - ptOffset.X, bmp.Height / 2 - ptScroll.Y - 2 * szHalf.Height - ptOffset.Y);
                PointF[] pts = { ptStart, ptEnd };
                m.TransformPoints(pts);
                RectangleF rc = ItiRect.GetOneClickRect(pts[0], pts[1], Document.Background4EdgeDetect,
                    new SizeF(szPaper.Width * szScale.Width, szPaper.Height * szScale.Height), Document.BackImageScaleRatio);
                pts = new PointF[] { rc.Location, new PointF(rc.Right, rc.Bottom) };
                m.Invert();
                m.TransformPoints(pts);
                return RectangleF.FromLTRB(Math.Min(pts[0].X, pts[1].X), Math.Min(pts[0].Y, pts[1].Y), Math.Max(pts[0].X, pts[1].X), Math.Max(pts[0].Y, pts[1].Y));
            }
        }
    }
}
