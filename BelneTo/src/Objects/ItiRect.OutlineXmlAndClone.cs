/*
 * Draws the selection outline of a rectangular text object, loads the object's settings from a
 * tagged text record, and copies the object. DrawOutline scales the object's geometry to screen
 * pixels using the document zoom. It rotates the geometry around the object centre, shifts it by
 * the workspace origin, and then paints a hatched frame, an edge, eight resize handles, a rotation
 * knob and alignment highlights, depending on editor and selection state. ParsingItiXML walks
 * items separated by "\r\r\n" and assigns each <tag>value</tag> to a field; some tags read flags
 * set by earlier ones, and the index and formula text are derived afterwards. Clone creates a new
 * object on a pending clone document or on the same document and copies geometry, fonts, formats
 * and flags field by field.
 */
using Jalrelin.resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace BelneTo.Objects
{
    partial class ItiRect : ItiDrawObject
    {
        /// <summary>
        /// All drawing happens inside a graphics container, so the smoothing, page unit and
        /// transform changes stay local; both exit paths end that container. Coordinates go from
        /// document units to zoomed pixels (fscale), are rotated around the object centre, and are
        /// then shifted to the workspace origin.
        /// </summary>
        public override void DrawOutline(object sender, Graphics graphics)
        {
            // Nothing is drawn while a one-click creation is still in progress.
            if (m_bIsCreating && Is1ClickCreating) return;
            GraphicsContainer container = graphics.BeginContainer();
            // Smoothing is only turned on when the angle is not a multiple of 90 degrees, so
            // axis-aligned outlines are drawn without anti-aliasing.
            if (_fcurl % 90 != 0) graphics.SmoothingMode = SmoothingMode.HighQuality;
            // The transform is rebuilt from scratch, so the caller's transform does not stack with
            // the rotation and workspace shift applied below.
            graphics.ResetTransform();
            graphics.PageUnit = GraphicsUnit.Pixel;

            // nDotty is the alpha of the outline pens. It is fully opaque by default and 200 when
            // an old region is recorded while the object is selected, or when the object is moving
            // as a cell. nHandle is half the side of a handle square, so each handle is 6 pixels
            // wide.
            int nDotty = 255;
            int nHandle = Convert.ToInt32(3);
            if ((!rtOldRegion.Location.IsEmpty || !rtOldRegion.Size.IsEmpty) && SetSelection)
                nDotty = 200;
            else if (m_bIsCellAndMoving)
                nDotty = 200;
            // fscale converts document units to screen pixels. Unless system pixel units are
            // shown, units are points: at 96 dpi and zoom 1.5 the factor is 96/72*1.5 = 2, so a
            // 72-unit wide object becomes 144 pixels. In pixel mode the factor is the zoom alone.
            SizeF fscale;
            if (!ItiDocument.DisplaySystemPixelUnit)
                fscale = new SizeF(
                        ItiApp.ScreenResolution.X / 72f * ItiApp.MainFrame.Document.m_fZoom,
                         ItiApp.ScreenResolution.Y / 72f * ItiApp.MainFrame.Document.m_fZoom);
            else
                fscale = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
            // rt is the unrotated bounds in pixels, built from the centre and size. For example,
            // centre (100,50) with size 40x20 and fscale 2 gives (160,80) sized 80x40.
            Rectangle rt = new Rectangle(Convert.ToInt32((_ptfcenter.X - _szfsize.Width / 2) * fscale.Width),
              Convert.ToInt32((_ptfcenter.Y - _szfsize.Height / 2) * fscale.Height),
              Convert.ToInt32(_szfsize.Width * fscale.Width),
              Convert.ToInt32(_szfsize.Height * fscale.Height));
            // The object open in the text editor is drawn unrotated. Every other object is rotated
            // by _fcurl degrees about the pixel centre of _Position, using a translate, rotate,
            // translate-back sequence.
            if (ItiApp.MainFrame.TextEditor.m_itiRect != this)
            {
                graphics.TranslateTransform((_Position.X + _Position.Width / 2) * fscale.Width, (_Position.Y + _Position.Height / 2) * fscale.Height);
                graphics.RotateTransform(_fcurl);
                graphics.TranslateTransform(-(_Position.X + _Position.Width / 2) * fscale.Width, -(_Position.Y + _Position.Height / 2) * fscale.Height);
            }
            // The workspace shift is appended so it applies after the rotation. Document
            // coordinates are measured from the centre of the background image, and that centre is
            // placed at half the image's scaled size plus the workspace location.
            Point pPoint = ItiApp.MainFrame.WorkspaceLocation;
            graphics.TranslateTransform(
                (ItiApp.MainFrame.Document.BackgroundImage.Width / 2) * fscale.Width + pPoint.X,
                (ItiApp.MainFrame.Document.BackgroundImage.Height / 2) * fscale.Height + pPoint.Y,
                MatrixOrder.Append);
            Pen pn;
            // While this object is being edited, a diagonal hatch with a transparent background
            // covers the bounds grown by 2*nHandle on every side. With rt at (10,20) sized 100x50,
            // the fill is at (4,14) sized 113x63.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING &&
                ItiApp.MainFrame.TextEditor.m_itiRect == this)
            {
                HatchBrush hr = new HatchBrush(HatchStyle.LightUpwardDiagonal,
                    Color.FromArgb(255, 147, 147, 147), Color.FromArgb(0, 255, 255, 255));

                graphics.FillRectangle(hr, rt.Left - 2 * nHandle, rt.Top - 2 * nHandle, rt.Width + 4 * nHandle + 1, rt.Height + 4 * nHandle + 1);
            }
            else if (nDotty == 255 && SetSelection)
            {
                // A selected object at full opacity gets a 6-pixel hatched frame made of four
                // strips. The top and bottom strips span the full grown width; the left and right
                // strips only span rt's height, so the corners are not painted twice.
                RectangleF[] coverArea = new RectangleF[]{
                        new RectangleF(rt.Left-2*nHandle, rt.Top-2*nHandle, rt.Width+4*nHandle, 2*nHandle),
                        new RectangleF(rt.Left-2*nHandle, rt.Top, 2*nHandle, rt.Height),
                        new RectangleF(rt.Left-2*nHandle, rt.Top+rt.Height, rt.Width+4*nHandle, 2*nHandle),
                        new RectangleF(rt.Left+rt.Width, rt.Top, 2*nHandle, rt.Height),
                    };
                HatchBrush brush = new HatchBrush(HatchStyle.Percent25,
                                                         Color.FromArgb(255, 147, 147, 147),
                                                         Color.FromArgb(0, 255, 255, 255));
                // While copying, neither the frame nor the edge is painted here; the copy outline
                // is drawn further down.
                if (!this.SetCopying)
                {
                    graphics.FillRectangles(brush, coverArea);
                    // The solid edge is only drawn at right angles. It is red when the region is
                    // locked; otherwise it uses EdgeColor with the nDotty alpha.
                    if (_fcurl % 90 == 0)
                    {
                        byte transparency = (byte)((100 - m_nTransparent) / 100.0 * 255);
                        Pen pen = new Pen(Color.FromArgb(Math.Min(nDotty, transparency), 147, 147, 147));
                        if (SetLockRegion)
                            pen = new Pen(Color.FromArgb(nDotty, 255, 0, 0));
                        else
                            pen = new Pen(Color.FromArgb(nDotty, EdgeColor.R, EdgeColor.G, EdgeColor.B));
                        graphics.DrawRectangle(pen, rt);
                    }
                }
            }
            // pn is a gray pen with the nDotty alpha. It draws the copy outline, the handle
            // borders, the knob with its stem, and the alignment highlights.
            pn = new Pen(Color.FromArgb(nDotty, 147, 147, 147));
            if (SetCopying)
                graphics.DrawRectangle(pn, rt);
            else
            {
                // With a recorded old region and a selection, drawing stops after the frame and no
                // handles or knob are drawn. The container must still be ended before returning.
                if ((!rtOldRegion.Location.IsEmpty || !rtOldRegion.Size.IsEmpty) && SetSelection)
                {
                    graphics.EndContainer(container);
                    return;
                }

                // Handles are filled white, or light gray for group members, which also get an X
                // drawn across each handle.
                SolidBrush anchorBrush = new SolidBrush(Color.White);
                if (m_bIsGroupMember)
                    anchorBrush = new SolidBrush(Color.LightGray);
                // Eight 6-pixel handles are listed in clockwise order from top-left: top-left,
                // top-middle, top-right, right-middle, bottom-right, bottom-middle, bottom-left,
                // left-middle. Corner handles sit just outside rt, and middle handles are centred
                // on their edge. rotateRect uses the same order, and the alignment loops pair the
                // two arrays by index.
                RectangleF[] handles = new RectangleF[] {
                        new RectangleF (rt.Left-2*nHandle, rt.Top-2*nHandle, 2*nHandle, 2*nHandle),
                        new RectangleF (rt.Left+rt.Width/2-nHandle, rt.Top-2*nHandle, 2*nHandle, 2*nHandle),
                        new RectangleF (rt.Right, rt.Top-2*nHandle, 2*nHandle, 2*nHandle),

                        new RectangleF (rt.Right, rt.Top+rt.Height/2-nHandle, 2*nHandle, 2*nHandle),

                        new RectangleF (rt.Right, rt.Bottom, 2*nHandle, 2*nHandle),
                        new RectangleF (rt.Left+rt.Width/2-nHandle, rt.Bottom, 2*nHandle, 2*nHandle),
                        new RectangleF (rt.Left-2*nHandle, rt.Bottom, 2*nHandle, 2*nHandle),

                        new RectangleF (rt.Left-2*nHandle, rt.Top+rt.Height/2-nHandle, 2*nHandle, 2*nHandle),
                    };
                // The rotation knob is a 9-pixel circle centred 17 pixels above the middle of the
                // top edge, joined to that edge by a stem.
                RectangleF rtRotateCenter = new RectangleF(rt.X + rt.Width / 2 - 4.5f, rt.Y - 17 - 4.5f, 9, 9);
                // The knob is only shown when exactly one object is selected and the text editor
                // is not editing.
                if (ItiApp.MainFrame.View.SelctedObjectAll.Count == 1 &&
                    !(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING))
                {
                    graphics.DrawLine(pn, new PointF(rt.X + rt.Width / 2, rt.Y - Convert.ToInt32(17)),
                        new PointF(rt.X + rt.Width / 2, rt.Y));
                    // rtRotateCenter 회전표시
                    graphics.FillEllipse(m_bIsGroupMember ? Brushes.LightGray : Brushes.Yellow, rtRotateCenter);
                    graphics.DrawEllipse(pn, rtRotateCenter);
                    // Group members get a cross inside the knob, inset 1.5 pixels from its bounds.
                    if (m_bIsGroupMember)
                    {
                        graphics.DrawLine(pn, new PointF(rtRotateCenter.Left + 1.5f, rtRotateCenter.Top + 1.5f),
                           new PointF(rtRotateCenter.Right - 1.5f, rtRotateCenter.Bottom - 1.5f));
                        graphics.DrawLine(pn, new PointF(rtRotateCenter.Right - 1.5f, rtRotateCenter.Top + 1.5f),
                            new PointF(rtRotateCenter.Left + 1.5f, rtRotateCenter.Bottom - 1.5f));
                    }
                }

                foreach (RectangleF r in handles)
                {
                    graphics.FillRectangle(anchorBrush, r);
                    graphics.DrawRectangle(pn, r.Left, r.Top, r.Width, r.Height);
                    if (m_bIsGroupMember)
                    {
                        graphics.DrawLine(pn, new PointF(r.Left, r.Top),
                            new PointF(r.Right, r.Bottom));
                        graphics.DrawLine(pn, new PointF(r.Right, r.Top),
                            new PointF(r.Left, r.Bottom));
                    }
                }

                // The eight handle centres and the knob are recomputed here by hand, rotated
                // around the scaled centre and without the workspace shift. This gives the hit
                // tests below positions that follow the rotation.
                PointF pfCenter = new PointF(_ptfcenter.X * fscale.Width, _ptfcenter.Y * fscale.Height);
                SizeF szfSize = new SizeF(_szfsize.Width * fscale.Width, _szfsize.Height * fscale.Height);
                // fCenter is half the side of each 6-pixel test square; subtracting it centres the
                // square on the computed point.
                float fCenter = 3;
                SizeF fCentersz7 = new SizeF(2 * fCenter, 2 * fCenter);
                RectangleF frtPos = new RectangleF(_Position.Left * fscale.Width, _Position.Top * fscale.Height,
                                                    _Position.Width * fscale.Width, _Position.Height * fscale.Height);

                RectangleF[] rotateRect = null;
                // halfdiagonal is the distance from the centre to a corner in pixels; a 40x30 box
                // at scale 1 gives 25. halftangle is the angle of the diagonal, taken from the
                // unscaled size, and angle is _fcurl in radians.
                float halfdiagonal = Convert.ToSingle(Math.Sqrt(szfSize.Width * szfSize.Width / 4 + szfSize.Height * szfSize.Height / 4));
                float halftangle = Convert.ToSingle(Math.Atan2(_szfsize.Height, _szfsize.Width));
                float angle = Convert.ToSingle(_fcurl * Math.PI / 180);
                // Corners lie at the centre plus or minus halfdiagonal along halftangle±angle.
                // Edge middles lie at half the height or width along the rotated axes. At angle 0,
                // entry 0 is the centre minus (w/2, h/2) and entry 1 is the centre minus (0, h/2),
                // matching the top-left and top-middle handles. The ninth entry is the knob at h/2
                // + 17*fscale/zoom, sized 9 and centred by 1.5*fCenter.
                rotateRect = new RectangleF[]{
                        new RectangleF(
                            new PointF(pfCenter.X-Convert.ToSingle(halfdiagonal*Math.Cos(halftangle+angle))-fCenter,
                            pfCenter.Y-Convert.ToSingle(halfdiagonal*Math.Sin(halftangle+angle))-fCenter),
                            fCentersz7),
                         new RectangleF(
                            new PointF(pfCenter.X+Convert.ToSingle(szfSize.Height*Math.Sin(angle)/2)-fCenter,
                            pfCenter.Y-Convert.ToSingle(szfSize.Height*Math.Cos(angle)/2)-fCenter),
                            fCentersz7),
                        new RectangleF(
                            new PointF(pfCenter.X+Convert.ToSingle(halfdiagonal*Math.Cos(halftangle-angle))-fCenter,
                            pfCenter.Y-Convert.ToSingle(halfdiagonal*Math.Sin(halftangle-angle))-fCenter),
                            fCentersz7),
                        new RectangleF(
                             new PointF(pfCenter.X+Convert.ToSingle(szfSize.Width*Math.Cos(angle)/2)-fCenter,
                            pfCenter.Y+Convert.ToSingle(szfSize.Width*Math.Sin(angle)/2)-fCenter),
                            fCentersz7),
                        new RectangleF(
                            new PointF(pfCenter.X+Convert.ToSingle(halfdiagonal*Math.Cos(halftangle+angle))-fCenter,
                            pfCenter.Y+Convert.ToSingle(halfdiagonal*Math.Sin(halftangle+angle))-fCenter),
                            fCentersz7),
                        new RectangleF(
                            new PointF(pfCenter.X-Convert.ToSingle(szfSize.Height*Math.Sin(angle)/2)-fCenter,
                            pfCenter.Y+Convert.ToSingle(szfSize.Height*Math.Cos(angle)/2)-fCenter),
                            fCentersz7),
                        new RectangleF(
                            new PointF(pfCenter.X-Convert.ToSingle(halfdiagonal*Math.Cos(halftangle-angle))-fCenter,
                            pfCenter.Y+Convert.ToSingle(halfdiagonal*Math.Sin(halftangle-angle))-fCenter),
                            fCentersz7),
                        new RectangleF(
                            new PointF(pfCenter.X-Convert.ToSingle(szfSize.Width*Math.Cos(angle)/2)-fCenter,
                            pfCenter.Y-Convert.ToSingle(szfSize.Width*Math.Sin(angle)/2)-fCenter),
                            fCentersz7),
                        new RectangleF(new PointF(pfCenter.X+Convert.ToSingle((szfSize.Height/2+17f*fscale.Width/ItiApp.MainFrame.Document.m_fZoom)*Math.Sin(angle)) -1.5f*fCenter,
                            pfCenter.Y-Convert.ToSingle((szfSize.Height/2+17f*fscale.Height/ItiApp.MainFrame.Document.m_fZoom)*Math.Cos(angle))-1.5f*fCenter), new SizeF(3f*fCenter,3f*fCenter)),
                    };
                // Both loops stop before the last entry, so the knob is never tested. Unrotated,
                // only odd indices (the edge middles) are tested; rotated, all eight are. A handle
                // is filled yellow and re-outlined when can_reference_handle_of_arrange accepts
                // its rotated square and the registry option to show align handles is set.
                if (_fcurl == 0)
                {
                    for (int i = 0; i < rotateRect.Length - 1; i++)
                    {
                        if (i % 2 == 0) continue;//짝수번째 셀, 즉 꼭지점 셀은 그리지 않음
                        if (can_reference_handle_of_arrange(rotateRect[i]) && ItiRegistry.AutoValue.ItiShowAlignHandle)
                        {
                            graphics.FillRectangle(Brushes.Yellow, handles[i]);
                            graphics.DrawRectangle(pn, new Rectangle(Convert.ToInt32(handles[i].X), Convert.ToInt32(handles[i].Y),
                                       Convert.ToInt32(handles[i].Width), Convert.ToInt32(handles[i].Height)));
                        }
                    }

                }
                else
                {
                    for (int i = 0; i < rotateRect.Length - 1; i++)
                    {
                        if (can_reference_handle_of_arrange(rotateRect[i]) && ItiRegistry.AutoValue.ItiShowAlignHandle)
                        {
                            graphics.FillRectangle(Brushes.Yellow, handles[i]);
                            graphics.DrawRectangle(pn, new Rectangle(Convert.ToInt32(handles[i].X), Convert.ToInt32(handles[i].Y),
                                       Convert.ToInt32(handles[i].Width), Convert.ToInt32(handles[i].Height)));
                        }
                    }
                }
                // When an equal-size reference applies and the size-handle option is on, the
                // top-left handle gets a red border.
                if (can_reference_object_of_equal_size() && ItiRegistry.AutoValue.ItiShowSizeHandle)
                    graphics.DrawRectangle(Pens.Red, new Rectangle(Convert.ToInt32(handles[0].X), Convert.ToInt32(handles[0].Y),
                                       Convert.ToInt32(handles[0].Width), Convert.ToInt32(handles[0].Height)));

            }
            // Restores the caller's transform, unit and smoothing.
            graphics.EndContainer(container);
        }

        /// <summary>
        /// Reads a record whose items are separated by "\r\r\n", each expected to hold
        /// &lt;tag&gt;value&lt;/tag&gt;, and applies the known tags to this object. Returns false
        /// on any exception, or when the size ends up empty or no index could be assigned.
        /// </summary>
        public override bool ParsingItiXML(string strItiRect)
        {
            string strRemainItiRect = strItiRect;
            string strattribute, strItem, strTmp;
            int nEndPt, nCount;
            bool bIsVAT = false;
            bool bAutoDateView = false;

            // nLine starts at 0, so m_strDisp and strEdit values read before any m_nLine have
            // their line breaks removed.
            int nLine = 0;
            // Strikeout is cleared up front; the other style bits are set or cleared by the lf
            // tags.
            SetFontStyle(FontStyle.Strikeout, false);
            try
            {
                // A remainder of 7 characters or fewer is ignored.
                while (strRemainItiRect.Length > 7)
                {
                    // Each pass cuts one item off the front. The +3 also removes the separator,
                    // and Math.Min stops the last item, which has no separator, from overrunning.
                    nCount = strRemainItiRect.IndexOf("\r\r\n");
                    if (nCount < 0)
                        nCount = strRemainItiRect.Length;
                    strItem = strRemainItiRect.Substring(0, nCount);
                    strRemainItiRect = strRemainItiRect.Remove(0, Math.Min(strRemainItiRect.Length, nCount + 3));
                    // An item with no '<', or no '>' after it, ends parsing entirely rather than
                    // skipping just that item.
                    nEndPt = strItem.IndexOf("<");
                    if (nEndPt < 0)
                    {
                        break;
                    }
                    nCount = strItem.IndexOf(">", nEndPt);
                    if (nCount < 0)
                    {
                        break;
                    }
                    // For "<m_nHor>2</m_nHor>" the tag is "m_nHor" and nEndPt is 8, just past the
                    // opening tag. "/m_nHor" is found at 10, so the value is Substring(8, 10-8-1)
                    // = "2"; the -1 drops the '<' of the closing tag.
                    strattribute = strItem.Substring(nEndPt + 1, nCount - nEndPt - 1);
                    nEndPt = strItem.IndexOf("<" + strattribute + ">") + strattribute.Length + 2;
                    nCount = strItem.IndexOf("/" + strattribute);
                    // An m_strDisp without a closing tag in the same item takes the rest of the
                    // item as its value.
                    if (nCount < 0 && strattribute == "m_strDisp")
                    {
                        nCount = strItem.Length;
                        strTmp = strItem.Substring(nEndPt, nCount - nEndPt);
                    }
                    else
                    {
                        // Other values without a closing tag may continue over later items. If the
                        // remainder holds no "</tag" at all, the item is skipped.
                        if (nCount < 0)
                        {
                            if (strRemainItiRect.IndexOf("</" + strattribute) > -1)
                            {
                                // strEdit keeps its separators: the value is the rest of the item,
                                // then "\r\r\n", then the remainder up to "</strEdit". The
                                // remainder is then cut past that point and through the next
                                // separator. Other tags join the pieces without separators and do
                                // not advance the remainder, so those later items are visited
                                // again as items of their own.
                                if (strattribute == "strEdit")
                                {
                                    nCount = strRemainItiRect.Substring
                                            (0, strRemainItiRect.IndexOf("</" + strattribute)).Length;
                                    strTmp = strItem.Substring(nEndPt, strItem.Length - nEndPt)
                                        + "\r\r\n" + strRemainItiRect.Substring(0,
                                        strRemainItiRect.IndexOf("</" + strattribute));
                                    strRemainItiRect = strRemainItiRect.Remove(0, Math.Min(strRemainItiRect.Length, nCount));
                                    nCount = strRemainItiRect.IndexOf("\r\r\n");
                                    strRemainItiRect = strRemainItiRect.Remove(0, Math.Min(strRemainItiRect.Length, nCount + 3));
                                }
                                else
                                    strTmp = strItem.Substring(nEndPt, strItem.Length - nEndPt)
                                    + strRemainItiRect.Substring(0, strRemainItiRect.IndexOf("</" + strattribute));
                            }
                            else
                            {
                                continue;
                            }
                        }
                        else
                        {
                            strTmp = strItem.Substring(nEndPt, nCount - nEndPt - 1);
                        }
                    }
                    // Empty values are skipped, so a tag with no value leaves its field unchanged.
                    if (strTmp == "") continue;
                    switch (strattribute)
                    {
                        // m_curPos is "x,y,w,h"; negative width or height become positive, while x
                        // and y are kept. "10,20,-31,40" gives position (10,20), size 31x40 and
                        // centre (25,40), because the centre uses integer halves (31/2 = 15).
                        case "m_curPos":
                            int dex1 = strTmp.IndexOf(","), dex2 = strTmp.IndexOf(",", dex1 + 1),
                                dex3 = strTmp.IndexOf(",", dex2 + 1);
                            int x_pos = Convert.ToInt32(strTmp.Substring(0, dex1));
                            int y_pos = Convert.ToInt32(strTmp.Substring(dex1 + 1, dex2 - dex1 - 1));
                            int w_pos = Convert.ToInt32(strTmp.Substring(dex2 + 1, dex3 - dex2 - 1));
                            int h_pos = Convert.ToInt32(strTmp.Substring(dex3 + 1, strTmp.Length - dex3 - 1));
                            _Position = new Rectangle(new Point(x_pos, y_pos), new Size(Math.Abs(w_pos), Math.Abs(h_pos)));
                            _szfsize = new SizeF(_Position.Width, _Position.Height);
                            _ptfcenter = new PointF(_Position.X + _Position.Width / 2, _Position.Y + _Position.Height / 2);
                            break;
                            //m_strFaceName;m_nAlign;m_nMove,m_bRecheck;m_cntAsciiMax;비적용
                        case "m_nHor":
                            _enumHorzontal = (ItiTextAlignment)Convert.ToInt32(strTmp);
                            break;
                        case "m_nVer":
                            _enumVertical = (ItiTextAlignment)Convert.ToInt32(strTmp);
                            break;
                            // m_nCell,m_nCI;m_nCM;비적용
                        default:
                            // Less common tags are handled in this nested switch; a tag listed in
                            // neither switch is ignored.
                            switch (strattribute)
                            {
                                case "m_nField":
                                    _tablefieldindex = Convert.ToInt32(strTmp);
                                    // Field indexes of 0 or below are stored as -1.
                                    _tablefieldindex = (_tablefieldindex > 0) ? _tablefieldindex : -1;
                                    break;
                                //해당 글상자가 테이블 필드를 가리키고 있으면 테이블 필드 인덱스가 기록됨.
                                case "m_nColor":
                                    // m_nColor is "r,g,b" and always yields an opaque colour; a
                                    // missing comma throws and ends up in the catch.
                                    dex1 = strTmp.IndexOf(","); dex2 = strTmp.IndexOf(",", dex1 + 1);
                                    int red = Convert.ToInt32(strTmp.Substring(0, dex1));
                                    int green = Convert.ToInt32(strTmp.Substring(dex1 + 1, dex2 - dex1 - 1));
                                    int blue = Convert.ToInt32(strTmp.Substring(dex2 + 1, strTmp.Length - dex2 - 1));
                                    colorDefault = Color.FromArgb(255, red, green, blue);
                                    break;
                                case "m_bSame":
                                    break;
                                case "m_bIsFix":
                                    // For most flag tags below, any nonzero number means true;
                                    // m_bCurrencyAttach and m_bUseComma only accept 1.
                                    SetLockRegion = (Convert.ToInt32(strTmp) == 0) ? false : true;
                                    break;
                                case "m_bVert":
                                    _bvertical = ((Convert.ToInt32(strTmp) == 0) ? false : true);
                                    break;
                                case "m_bTrans":
                                    IsNoBackColor = ((Convert.ToInt32(strTmp) == 0) ? false : true);
                                    break;
                                case "m_bAuto":
                                    _bautofontsize = ((Convert.ToInt32(strTmp) == 0) ? false : true);
                                    break;
                                case "m_nLine":
                                    // nLine also decides whether later m_strDisp and strEdit
                                    // values keep their line breaks; they are stripped when it is
                                    // 0 or 1.
                                    nLine = Convert.ToInt32(strTmp);
                                    NoWrap = ((nLine == 0) ? false : true);
                                    break;
                                case "m_nCharDis":
                                    _chardis = Convert.ToInt32(strTmp);
                                    break;
                                case "m_nLineDis":
                                    _linespace = Convert.ToInt32(strTmp);
                                    break;
                                case "m_nNumber":
                                    Index = Convert.ToInt32(strTmp);
                                    break;
                                // m_strDisp and m_strCalc both write Formula, so whichever appears
                                // later wins, except that an m_strCalc of "0" is ignored.
                                case "m_strDisp":
                                    if (nLine <= 1)
                                    {
                                        strTmp = strTmp.Replace("\n", "");
                                        strTmp = strTmp.Replace("\r", "");
                                    }
                                    Formula = strTmp;
                                    break;
                                case "m_strCalc":
                                    if (strTmp != "" && strTmp != "0")
                                        Formula = strTmp;
                                    break;
                                case "m_nCutFormat":
                                    m_enumRound = (ItiRoundMethod)Convert.ToInt32(strTmp);
                                    break;
                                case "m_cDigit":
                                    m_enumNumPoint = (ItiNumPoint)Convert.ToInt32(strTmp);
                                    break;
                                // m_cChkCell,m_cCharWidth,m_cLineHeight; 비적용. 
                                case "m_bReplace":
                                    m_bNoBackInPrint = ((Convert.ToInt32(strTmp) == 0) ? false : true);
                                    break;
                                case "lfFaceName":
                                    // '@' characters are removed from the face name.
                                    fontName = strTmp.Replace("@", "");
                                    break;
                                case "lfHeight":
                                    fontSize = Convert.ToSingle(strTmp);
                                    break;
                                case "lfItalic":
                                    if (Convert.ToInt32(strTmp) != 0)
                                        fontStyle |= FontStyle.Italic;
                                    else
                                        fontStyle &= ~FontStyle.Italic;
                                    break;
                                case "lfUnderline":
                                    if (Convert.ToInt32(strTmp) != 0)
                                        fontStyle |= FontStyle.Underline;
                                    else
                                        fontStyle &= ~FontStyle.Underline;
                                    break;
                                case "lfOrientation":
                                case "lfCharSet":
                                    break;
                                // Weights above 400 set bold; 400 and below clear it.
                                case "lfWeight":
                                    if (Convert.ToInt32(strTmp) > 400)
                                        fontStyle |= FontStyle.Bold;
                                    else
                                        fontStyle &= ~FontStyle.Bold;
                                    break;
                                case "strEdit":
                                    if (nLine <= 1)
                                    {
                                        strTmp = strTmp.Replace("\n", "");
                                        strTmp = strTmp.Replace("\r", "");
                                    }
                                    TextFormat = strTmp;
                                    break;
                                //m_nNum;비적용
                                case "m_bCheckRatio":
                                    break;
                                case "m_nShape":
                                    break;
                                case "m_bCurrencyAttach":
                                    // bIsVAT only affects an m_nCurrencyIndex that comes after it;
                                    // otherwise the currency sign is set to None.
                                    bIsVAT = ((Convert.ToInt32(strTmp) == 1) ? true : false);
                                    break;
                                case "m_bUseComma":
                                    m_bUseComma = ((Convert.ToInt32(strTmp) == 1) ? true : false);
                                    break;
                                case "m_nCurrencyIndex":
                                    m_enumCurrencyIdx = (bIsVAT ? (ItiCurrencySign)Convert.ToInt32(strTmp) : ItiCurrencySign.None);
                                    break;
                                case "m_bAutoDateView":
                                    // Likewise, bAutoDateView must be read before m_strDateFormat,
                                    // or the date format is not applied at all.
                                    bAutoDateView = strTmp == "1";
                                    break;
                                case "m_strDateFormat":
                                    if (bAutoDateView)
                                    {
                                        // A few fixed source formats are mapped to entries 1, 6
                                        // and 7 of ListDateTimeFormat; any other format string is
                                        // stored unchanged.
                                        switch (strTmp)
                                        {
                                            case "平成%d":
                                            case "令和%d":
                                                DateTimeFormat = ListDateTimeFormat[1];
                                                break;
                                            case "平成%d年%d月%d日":
                                            case "令和%d年%d月%d日":
                                                DateTimeFormat = ListDateTimeFormat[6];
                                                break;
                                            case "H%d.%d.%d.":
                                            case "R%d.%d.%d.":
                                                DateTimeFormat = ListDateTimeFormat[7];
                                                break;
                                            default:
                                                DateTimeFormat = strTmp;
                                                break;
                                        }
                                    }
                                    break;
                                case "m_nTransparency":
                                    // A transparency of 100 also turns the background colour off.
                                    m_nTransparent = Convert.ToInt16(strTmp);
                                    if (m_nTransparent == 100) IsNoBackColor = true;
                                    break;
                                case "m_bIsPrinted":
                                    _is_printed = ((Convert.ToInt32(strTmp) == 0) ? false : true);
                                    break;
                            }
                            break;
                        case "":
                            break;
                    }
                }
            }

            catch (Exception e)
            {
                // Any parse error, such as a non-numeric value or a missing comma, is logged and
                // reported through ThrowOutException. The method then returns false and skips the
                // post-processing below.
                ItiApp.WriteEVNETECLogFile(e.ToString());
                ThrowOutException();
                return false;
            }
            Refresh();
            // An object whose record carries no number gets the next free ItiRect index from the
            // document.
            if (Index == -1) Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiRect));
            // Without comma grouping, commas are stripped from the stored numeric text.
            if (!m_bUseComma)
            {
                if (m_strNumerical != null && m_strNumerical != "")
                {
                    m_strNumerical = m_strNumerical.Replace(",", "");
                }
            }
            // FormulaText is only derived when it is empty. Each letters-plus-digits token becomes
            // a quoted name built from ObjectDefaultNameArrray[1] and the digits, with the letters
            // dropped. Matches are replaced from last to first, so the Index of earlier matches
            // stays valid while the string changes length.
            if (Formula != "" && (FormulaText == "" || FormulaText == null))
            {
                FormulaText = Formula;
                Regex regex = new Regex(@"(?<name>[a-zA-Z]+)(?<index>\d+)");
                MatchCollection matches = regex.Matches(Formula);
                foreach (Match match in matches.Cast<Match>().Reverse())
                {
                    string pre = match.Groups["name"].Value;
                    string post = match.Groups["index"].Value;
                    FormulaText = FormulaText.Remove(match.Index, match.Length).Insert(match.Index, "\"" + ObjectDefaultNameArrray[1] + post + "\"");
                }
            }

            // Full-width operators and parentheses are turned into their ASCII forms, whether or
            // not FormulaText was just derived.
            FormulaText = FormulaText.Replace("×", "*");
            FormulaText = FormulaText.Replace("÷", "/");
            FormulaText = FormulaText.Replace("＋", "+");
            FormulaText = FormulaText.Replace("－", "-");
            FormulaText = FormulaText.Replace("（", "(");
            FormulaText = FormulaText.Replace("）", ")");

            // A record without a usable size or index is reported as failed, even though its
            // fields have already been applied.
            if (_szfsize.IsEmpty || Index == -1) return false;
            else return true;
        }
        /// <summary>
        /// Returns a new ItiRect with this object's settings copied field by field; list contents
        /// are copied into the clone's own lists.
        /// </summary>
        public override object Clone()
        {
            ItiRect rect = null;
            // A pending m_pCloneDocument makes the copy belong to that document. It is cleared
            // after one use, so the next clone goes to this object's own document again.
            if (m_pCloneDocument == null)
                rect = new ItiRect(this.m_pDocument);
            else
                rect = new ItiRect(this.m_pCloneDocument);
            // Index and name are only carried over when the application flags ask for it;
            // otherwise the clone keeps what its constructor gave it.
            if (ItiApp.bNoIncreaseIndex)
                rect.Index = this.Index;
            if (ItiApp.bDuplicateName)
                rect.Name = this.Name;
            m_pCloneDocument = null;

            // ID is only kept when m_bPreserveID is set, and that flag is reset near the end, so
            // it applies to a single clone.
            if (m_bPreserveID) rect.ID = ID;
            rect.SetPreview = SetPreview;
            rect.m_bCopying = this.m_bCopying;
            rect.SetLockRate = SetLockRate;
            rect.SetLockRegion = SetLockRegion;
            rect._fcurl = _fcurl;
            rect._ptfcenter = _ptfcenter;
            rect._szfsize = _szfsize;
            rect._Position = _Position;
            // The OCR region is shared rather than copied, and its back-reference is moved to the
            // clone, so afterwards the region points at the copy instead of this object.
            rect.m_relatedItiOcrRegion = m_relatedItiOcrRegion;
            if(rect.m_relatedItiOcrRegion != null) rect.m_relatedItiOcrRegion.m_relatedItiRect = rect;
            rect.fObjectHW = this.fObjectHW;
            // Selection is copied unless this object is in a label table.
            if (!this.IsInLabelTable) rect.SetSelection = SetSelection;
            //반드시 위치가 글상자 복사보다 선행되고 피의뢰자 필터 실행을 피하기위해서 curpos 복사를 선행.
            //원본 피기준자 즉 이것

            rect.m_enumCurrencyIdx = this.m_enumCurrencyIdx;
            rect.m_enumNumPoint = this.m_enumNumPoint;
            rect.m_enumRound=this.m_enumRound;
            rect.m_bUseComma = this.m_bUseComma;
            // Several values are read through this object's properties, such as FontAutoSize,
            // TextFormat, AlignTextHorizon and LineSpace, and written straight into the clone's
            // backing fields.
            rect._bautofontsize = FontAutoSize;
            rect._defaultfontsizeautolimit = this._defaultfontsizeautolimit;
            rect._defaultfontsizeautomin = this._defaultfontsizeautomin;
            rect._defaultfontsizeautomax = this._defaultfontsizeautomax;
            // Clearing before AddRange drops whatever the constructor put in the clone's lists, so
            // each list ends up holding exactly this object's entries in the same order.
            rect.m_listFontStyle.Clear();
            rect.m_listFontStyle.AddRange(m_listFontStyle);
            rect._defaultfont = this._defaultfont;
            rect._defaultfontstyle = this._defaultfontstyle;
            rect._defaultfontname = this._defaultfontname;
            rect._defaultfontsize = this._defaultfontsize;
            rect.m_listFontSize.Clear();
            rect.m_listFontSize.AddRange(this.m_listFontSize);
            rect.m_listFontBound.Clear();
            rect.m_listFontBound.AddRange(this.m_listFontBound);
            rect.m_listFontName.Clear();
            rect.m_listFontName.AddRange(this.m_listFontName);
            rect.m_listFontColor.Clear();
            rect.m_listFontColor.AddRange(this.m_listFontColor);
            rect.colorDefault = this.colorDefault;
            rect.m_rtlistClips.Clear();
            rect.m_rtlistClips.AddRange(this.m_rtlistClips);
            rect.m_rtlistFixClips.Clear();
            rect.m_rtlistFixClips.AddRange(this.m_rtlistFixClips);
            rect.m_TableCellLabel = this.m_TableCellLabel;
            rect.m_bHideZero = this.m_bHideZero;
            rect._datetimeformat = this._datetimeformat;
            rect._datetimeformatstyle = this._datetimeformatstyle;

            rect._defaultdateformat = this._defaultdateformat;
            rect._defaultdateformatstate = this._defaultdateformatstate;

            rect._defaultshiftdatetime = this._defaultshiftdatetime;
            rect._defaultshiftdatetimestate = this._defaultshiftdatetimestate;

            rect._bSPDateFormat = this._bSPDateFormat;
            rect._strSPDateFormatBefore = this._strSPDateFormatBefore;
            rect._strSPDateFormatAfter = this._strSPDateFormatAfter;
            rect.m_strNumerical = this.m_strNumerical;
            rect._format = TextFormat;
            rect.Margin7 = new RectangleF(Margin7.Left, Margin7.Top, Margin7.Width, Margin7.Height);
            rect._usertext = this._usertext;
            rect._text = this._text;
            rect.m_rtTxtBound = this.m_rtTxtBound;
            rect.m_nColumns = this.m_nColumns; rect.m_nRows = this.m_nRows;
            rect._enumHorzontal = AlignTextHorizon;
            rect._enumVertical = AlignTextVertical;
            rect._linespace = LineSpace;
            rect._chardis = CharDistance;
            rect._bnowrap = NoWrap;
            rect._tablefieldindex = this._tablefieldindex;//계산 속도를 향상시키기 위해 인덱스는 복사해줌
            rect._tablerowindex = this._tablerowindex;
            rect._is_printed = this._is_printed;

            rect.m_bNoBackInPrint = m_bNoBackInPrint;
            rect.IsNoBackColor = IsNoBackColor;

            rect._formula = this._formula;
            rect._formulaText = this._formulaText;

            rect.m_nTransparent = m_nTransparent;
            rect._bvertical = Vertical;
            rect._is_trimmed = _is_trimmed;
            rect._convert_half_full = _convert_half_full;
            rect._bIsLabelRect = _bIsLabelRect;
            rect._fixCharNum = _fixCharNum;

            rect._numOfRows = _numOfRows;
            rect._numPerRows = _numPerRows;
            rect._typographyUseState = _typographyUseState;

            rect._hideText = _hideText;
            rect._useHideChar = _useHideChar;

            // IsCloning is raised only around the prefix and suffix assignments and lowered right
            // after them.
            rect.IsCloning = true;
            rect._usePreSuffix = _usePreSuffix;
            rect._prefixText = _prefixText;
            rect._suffixText = _suffixText;
            rect.IsCloning = false;

            rect._bIsGeneralize = IsGeneralizedFontSize;

            rect._useInsertion = _useInsertion;
            rect._spininsertionpre = _spininsertionpre;
            rect._spininsertionsuf = _spininsertionsuf;

            rect._useFixCell = _useFixCell;
            rect._tablefixcolindex = _tablefixcolindex;
            rect._tablefixrowindex = _tablefixrowindex;
            // The hide flags are not copied. When this object has any, the clone gets an array of
            // the same length with every entry true; with an empty array the clone keeps its own.
            if (m_hideTextArray.Length != 0)
            {
                rect.m_hideTextArray = new bool[m_hideTextArray.Length];
                for (int i = 0; i < m_hideTextArray.Length; i++)
                    rect.m_hideTextArray[i] = true;
            }
            m_bPreserveID = false;
            // NoLinkData is only passed on when it is true.
            if (NoLinkData) rect.NoLinkData = NoLinkData;
            // The clone is refreshed unless it is a preview rect or refreshing is suppressed
            // application-wide; EndResize is called in every case before the clone is returned.
            if (!rect.m_bIsPreviewRect && !ItiApp.DontRefresh) rect.Refresh();
            rect.EndResize();
            return rect;
        }
    }
}
