/*
 * Draws an ItiRect's text through Win32 GDI on the device context of a GDI+ Graphics, one
 * character at a time, using the per-character clip rectangles, font bounds, fonts and colours
 * that ArrangeText prepares. For printing, DrawWrite scales the object's size, centre, spacing and
 * margins by the printer's DPI and stretch factors, draws, then puts the saved values back. For
 * the screen, it applies the document zoom and workspace offset instead. In both cases one matrix
 * serves as the GDI world transform and also turns the text-area corners into device coordinates
 * for the clip region. BackgroundResized recomputes fonts, region and layout after the background
 * changes size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BelneTo.Win32;
using ItiProLib.Types;
namespace BelneTo.Objects
{
    partial class ItiRect : ItiDrawObject
    {
        //绘制
        private void DrawWrite(object sender, Graphics grp, bool bprint, bool bPDF)
        {
            // The expression reduces to: format non-empty and text non-empty and NoLinkData false.
            // If NoLinkData is true, the trailing && !NoLinkData makes it false whatever the rest
            // is.
            bool bHasContent = ((((_format != null) && (_format.Length >= 1)) && ((_text != null) && (_text.Length != 0))) || NoLinkData) && !NoLinkData;
            if (SetCopying)
            {
                return;
            }
            int iTempFontIndex = 0;
            // Objects smaller than one unit on either side draw nothing.
            if ((_szfsize.Width < 1.0f) || (_szfsize.Height < 1.0f))
            {
                return;
            }
            // Margin7 holds left/top insets in Left/Top and right/bottom insets in Width/Height.
            // For example, width 50 with left 20 and right 30 leaves 0, so nothing is drawn.
            if ((_szfsize.Width - (Margin7.Left + Margin7.Width) <= 0) || (_szfsize.Height - (Margin7.Top + Margin7.Height) <= 0))
            {
                return;
            }
            // The container isolates the PageUnit change below; EndContainer in the finally block
            // restores the caller's Graphics state.
            GraphicsContainer container = grp.BeginContainer();
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                grp.PageUnit = GraphicsUnit.Point;
            }
            else
            {
                grp.PageUnit = GraphicsUnit.Pixel;
            }
            IntPtr hdc = IntPtr.Zero;
            try
            {
                RectangleF backbound;
                float fCharDis, fLineSpace;
                float fCurFontScale;
                float fBurOrgZoom;
                RectangleF burOrgMargin;

                RectangleF emptyRect;
                emptyRect = new RectangleF();
                PointF centerpt;
                centerpt = new PointF();
                fCharDis = 0.0f;
                fLineSpace = 0.0f;
                fCurFontScale = 1.0f;
                burOrgMargin = new RectangleF(0, 0, 0, 0);
                bool bChanged = false;

                Matrix mx = new Matrix();

                backbound = new RectangleF((float)_ptfcenter.X - (float)_szfsize.Width / 2,
                    (float)_ptfcenter.Y - (float)_szfsize.Height / 2, (float)_szfsize.Width, (float)_szfsize.Height);

                // Printing rescales the live fields in place. Their originals are saved here and
                // bChanged marks that they must be restored after drawing.
                if (bprint)
                {
                    emptyRect = backbound;
                    centerpt = _ptfcenter;
                    burOrgMargin = Margin7;
                    fCharDis = _chardis;
                    fLineSpace = _linespace;
                    bChanged = true;
                    // The factor is stretch × device DPI / fSolution. For example, fStrechX 1,
                    // DpiX 600 and fSolutionX 300 give 2, so a width of 100 becomes 200.
                    _szfsize.Width = _szfsize.Width * ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX;
                    _szfsize.Height = _szfsize.Height * ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY;
                    _ptfcenter.X = (_ptfcenter.X + ItiApp.fCrdX) * ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX;
                    _ptfcenter.Y = (_ptfcenter.Y + ItiApp.fCrdY) * ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY;
                    // Fonts use the smaller of the X and Y factors, so glyphs keep their
                    // proportions. On screen this stays 1.0.
                    fCurFontScale = ((ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX) > (ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY)) ?
                        (ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY) : (ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX);
                    _chardis = _chardis * ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX;
                    _linespace = _linespace * ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY;
                    Margin7.X = Margin7.Left * ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX;
                    Margin7.Y = Margin7.Top * ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY;
                    Margin7.Width = Margin7.Width * ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX;
                    Margin7.Height = Margin7.Height * ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY;

                }
                else
                {
                    fBurOrgZoom = ItiApp.MainFrame.Document.m_fZoom;

                    XFORM xform;
                    xform.eDx = (backbound.X) * (fBurOrgZoom);
                    xform.eDy = (backbound.Y) * (fBurOrgZoom);
                    xform.eM11 = fBurOrgZoom;
                    xform.eM22 = fBurOrgZoom;
                    xform.eM12 = 0.0f;
                    xform.eM21 = 0.0f;

                }

                // The layout is rebuilt when the clip list no longer has one entry per character.
                if (_text.Length != m_rtlistClips.Count)
                {

                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        // Consecutive characters with equal size, name and style share one ItiFont
                        // object instead of each getting a new GDI font. A leading "@" selects the
                        // vertical form of a font.
                        for (int i = 0; i < _text.Length; ++i)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }
                    }
                    ArrangeText();
                    if (m_listTempFont != null)
                    {
                        // Because shared entries point to the same object, zeroing hFont after the
                        // first DeleteObject makes later entries skip it. Each handle is therefore
                        // deleted once.
                        foreach (ItiFont iFont in m_listTempFont)
                        {
                            if (iFont.hFont != IntPtr.Zero)
                            {
                                GDI.DeleteObject(iFont.hFont);
                                iFont.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }

                // From here until ReleaseHdc in the finally block, drawing goes through raw GDI on
                // this handle.
                hdc = grp.GetHdc();


                GDI.SetBkMode(hdc, Convert.ToInt32(ItiBackGroundMode.TRANSPARENT));
                // GM_ADVANCED is required for SetWorldTransform to accept the rotation below.
                GDI.SetGraphicsMode(hdc, Convert.ToInt32(ItiGraphicsMode.GM_ADVANCED));

                // Rotate uses prepend order, so a local point is rotated first, then moved to the
                // centre, then shifted back by half the size.
                mx.Translate(_ptfcenter.X, _ptfcenter.Y, MatrixOrder.Append);
                mx.Rotate(_fcurl);
                mx.Translate(-_szfsize.Width / (float)2, -_szfsize.Height / (float)2, MatrixOrder.Append);
                float tX;
                // tX and tY are built from the half-diagonal and the rotation angle. At 0° they
                // are both 0, because half-diagonal × cos(atan(h/w)) = w/2 and × sin = h/2. For
                // example, size 200×100 at centre (300,200) maps local (0,0) to (200,150), the
                // box's top-left corner.
                tX = (float)(_szfsize.Width / 2.0 -
                             Math.Sqrt(_szfsize.Width * (double)_szfsize.Width / 4.0 +
                                       _szfsize.Height * (double)_szfsize.Height / 4.0) *
                             Math.Cos(Math.Atan(_szfsize.Height / (double)_szfsize.Width) + (double)_fcurl * Math.PI / 180));
                float tY = (float)(Math.Sqrt(_szfsize.Width * (double)_szfsize.Width / 4.0 + _szfsize.Height * (double)_szfsize.Height / 4.0) *
                                   Math.Sin(Math.Atan(_szfsize.Height / (double)_szfsize.Width) + (double)_fcurl * Math.PI / 180) - _szfsize.Height / 2.0);
                mx.Translate((float)tX, -(float)tY, MatrixOrder.Append);

                // These are the inner text area's corners in local coordinates, with the first
                // corner repeated to close the polygon.
                PointF[] pts = new PointF[5];
                pts[0] = new PointF(Margin7.Left, Margin7.Top);
                pts[1] = new PointF(Margin7.Left, _szfsize.Height - Margin7.Height);
                pts[2] = new PointF(_szfsize.Width - Margin7.Width, _szfsize.Height - Margin7.Height);
                pts[3] = new PointF(_szfsize.Width - Margin7.Width, Margin7.Top);
                pts[4] = new PointF(Margin7.Left, Margin7.Top);
                //复制当前的transform matrix
                if (!bprint)
                {
                    mx.Scale(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom, MatrixOrder.Append);
                    mx.Translate(ItiApp.MainFrame.Document.BackgroundImage.Width / 2 * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.X,
                        ItiApp.MainFrame.Document.BackgroundImage.Height / 2 * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.Y, MatrixOrder.Append);
                }
                // Matrix.Elements are ordered m11, m12, m21, m22, dx, dy, matching the XFORM
                // fields.
                XFORM lpxf;
                lpxf.eM11 = mx.Elements[0];
                lpxf.eM12 = mx.Elements[1];
                lpxf.eM21 = mx.Elements[2];
                lpxf.eM22 = mx.Elements[3];
                lpxf.eDx = mx.Elements[4];
                lpxf.eDy = mx.Elements[5];
                // Clip regions are in device coordinates and are not affected by the world
                // transform. The corners are therefore transformed here before the region is
                // built.
                mx.TransformPoints(pts);

                POINT[] points = new POINT[5];
                points[0] = new POINT(pts[0].X, pts[0].Y);
                points[1] = new POINT(pts[1].X, pts[1].Y);
                points[2] = new POINT(pts[2].X, pts[2].Y);
                points[3] = new POINT(pts[3].X, pts[3].Y);
                points[4] = new POINT(pts[4].X, pts[4].Y);
                IntPtr pRgn = (IntPtr)GDI.CreatePolygonRgn(ref points[0], 5, 1);

                // After this, line and text calls take local coordinates with (0,0) at the
                // object's top-left.
                GDI.SetWorldTransform(hdc, ref lpxf);

                // Draw the text onto the image.
                int iTempLatestFontIndex = 0;
                iTempFontIndex = 0;

                ItiFont curFont = null;
                IntPtr oldFont = IntPtr.Zero;

                // The first character's font is selected up front. The loop below only swaps it
                // when the font attributes change.
                if (bHasContent)
                {
                    curFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[iTempFontIndex], Convert.ToInt32(m_listFontSize[iTempFontIndex] * fCurFontScale), m_listFontStyle[iTempFontIndex]);
                    oldFont = GDI.SelectObject(hdc, curFont.hFont);

                }

                IntPtr oldObj, oldPen;
                IntPtr objBrush, objPenRed, objBrush2;
                PointF gridMaru = new PointF(), gridMarutemp = new PointF();

                // A null brush, a 1-pixel dotted pen and a solid half-select brush are used for
                // the grid and the prefix/suffix fill.
                objBrush = GDI.GetStockObject((int)GDIStockObjects.NULL_BRUSH);
                objPenRed = GDI.CreatePen(ItiColor.LINESTYLE_DOT, 1, 0);

                objBrush2 = GDI.CreateSolidBrush(ItiColor.ITICOLOR_HALFSELECT);

                oldObj = GDI.SelectObject(hdc, objBrush);

                oldPen = GDI.SelectObject(hdc, objPenRed);
                if (!bprint)
                {
                    POINT oldPosition = new POINT();
                    // The cell grid is drawn only on screen, never when printing.
                    if (IsFixCharNum)
                    {
                        GDI.SelectObject(hdc, objPenRed);
                        // Lines are drawn at j = 0..count. For example, 3 rows give 4 horizontal
                        // lines at Top + MassSize.Height × j. In vertical mode the row and column
                        // counts swap roles.
                        for (int j = 0; j <= (_bvertical ? NumPerRows : NumOfRows); j++)
                        {
                            gridMaru.Y = (float)(Margin7.Top + MassSize.Height * j);
                            gridMaru.X = Margin7.Left;
                            gridMarutemp.Y = gridMaru.Y;
                            gridMarutemp.X = _szfsize.Width - Margin7.Width;
                            GDI.MoveToEx(hdc, Convert.ToInt32(gridMaru.X), Convert.ToInt32(gridMaru.Y), ref oldPosition);
                            GDI.LineTo(hdc, Convert.ToInt32(gridMarutemp.X), Convert.ToInt32(gridMarutemp.Y));
                        }
                        for (int j = 0; j <= (_bvertical ? NumOfRows : NumPerRows); j++)
                        {
                            gridMaru.X = (float)(Margin7.Left + MassSize.Width * j);
                            gridMaru.Y = (float)(Margin7.Top);
                            gridMarutemp.X = gridMaru.X;
                            gridMarutemp.Y = _szfsize.Height - Margin7.Height;
                            GDI.MoveToEx(hdc, Convert.ToInt32(gridMaru.X), Convert.ToInt32(gridMaru.Y), ref oldPosition);
                            GDI.LineTo(hdc, Convert.ToInt32(gridMarutemp.X), Convert.ToInt32(gridMarutemp.Y));

                        }
                        GDI.SelectObject(hdc, oldPen);
                    }

                }

                bool bRichText = true;
                {
                    // Without font bounds there is no per-character layout, so no text is drawn
                    // and only the GDI cleanup runs.
                    if ((m_listFontBound == null) || (m_listFontBound.Count < 1))
                    {
                        bRichText = false;
                    }

                    if (bRichText)
                    {
                        if (bHasContent)
                        {
                            // All characters are clipped to the inner text-area polygon.
                            GDI.SelectClipRgn(hdc, pRgn);
                            RECT textRect;
                            int nLineNum = 0, nTotalNum = 0;
                            IntPtr pSubRgn = IntPtr.Zero;

                            // An empty m_hideTextArray draws every character. Otherwise only the
                            // indices whose flag is true are drawn, but the font tracking below
                            // still advances on every index.
                            while (iTempFontIndex < GetValidLength(_text))
                            {
                                if (m_hideTextArray.Length == 0 || m_hideTextArray[iTempFontIndex])
                                { 
                                    GDI.SetTextColor(hdc, ItiFont.RGB(m_listFontColor[iTempFontIndex].R, m_listFontColor[iTempFontIndex].G, m_listFontColor[iTempFontIndex].B));

                                    // The drawing origin is the character's clip rectangle minus
                                    // its font-bound offset, multiplied by the print font scale.
                                    textRect.left = Convert.ToInt32((m_rtlistClips[iTempFontIndex].Left - m_listFontBound[iTempFontIndex].Left) * fCurFontScale);
                                    textRect.top = Convert.ToInt32((m_rtlistClips[iTempFontIndex].Top - m_listFontBound[iTempFontIndex].Top) * fCurFontScale);

                                    //将前后缀背景填充的灰色
                                    if (!bprint && !NoLinkData && UsePreSuffix && !IsTableCellNumber && TableFieldIndex != -1)
                                    {
                                        // For example, prefix length 2, suffix length 3 and text
                                        // length 10 fill indices 0, 1, 7, 8 and 9.
                                        if ((PrefixText != null && iTempFontIndex < PrefixText.Length)
                                            || (SuffixText != null && iTempFontIndex >= _text.Length - SuffixText.Length))

                                        {
                                            RECT rect;
                                            rect = new RECT();
                                            rect.left = Convert.ToInt32(m_rtlistClips[iTempFontIndex].Left);
                                            rect.top = Convert.ToInt32(m_rtlistClips[iTempFontIndex].Top);
                                            rect.right = Convert.ToInt32(m_rtlistClips[iTempFontIndex].Right);
                                            rect.bottom = Convert.ToInt32(m_rtlistClips[iTempFontIndex].Bottom);
                                            User.FillRect(hdc, ref rect, objBrush2);
                                        }
                                    }

                                    // In fixed-cell mode each character is clipped to its own
                                    // cell, intersected with the text-area region. The cell is
                                    // turned into device coordinates by the same matrix.
                                    if (IsFixCharNum)
                                    {
                                        RectangleF rectf = m_rtlistFixClips[iTempFontIndex];
                                        pts = new PointF[4];
                                        pts[0] = new PointF(rectf.Left * fCurFontScale, rectf.Top * fCurFontScale);
                                        pts[1] = new PointF(rectf.Left * fCurFontScale, rectf.Bottom * fCurFontScale);
                                        pts[2] = new PointF(rectf.Right * fCurFontScale, rectf.Bottom * fCurFontScale);
                                        pts[3] = new PointF(rectf.Right * fCurFontScale, rectf.Top * fCurFontScale);

                                        mx.TransformPoints(pts);

                                        points = new POINT[5];
                                        points[0] = new POINT(pts[0].X, pts[0].Y);
                                        points[1] = new POINT(pts[1].X, pts[1].Y);
                                        points[2] = new POINT(pts[2].X, pts[2].Y);
                                        points[3] = new POINT(pts[3].X, pts[3].Y);
                                        points[4] = new POINT(pts[0].X, pts[0].Y);
                                        pSubRgn = (IntPtr)GDI.CreatePolygonRgn(ref points[0], 5, 1);
                                        GDI.CombineRgn(pSubRgn, pSubRgn, pRgn, Convert.ToInt32(RegionType.RGN_AND));
                                        GDI.SelectClipRgn(hdc, pSubRgn);
                                    }
                                    // Horizontal text gets a rectangle reaching to the object's
                                    // right and bottom edges. DT_NOPREFIX makes '&' draw literally
                                    // instead of as an underline marker.
                                    if (!_bvertical)
                                    {
                                        textRect.right = Convert.ToInt32(_szfsize.Width);
                                        textRect.bottom = Convert.ToInt32(_szfsize.Height);
                                        User.DrawTextW(hdc, _text.Substring(iTempFontIndex, 1), 1, ref textRect, (uint)DrawTextFormatFlags.DT_NOPREFIX);
                                    }
                                    else
                                    {
                                        // In vertical text the rectangle's width is the bound's
                                        // width plus height, and DT_RIGHT aligns the glyph to its
                                        // right edge.
                                        textRect.right = Convert.ToInt32(textRect.left + (m_listFontBound[iTempFontIndex].Width + m_listFontBound[iTempFontIndex].Height) * fCurFontScale);
                                        textRect.bottom = Convert.ToInt32(_szfsize.Height);
                                        User.DrawTextW(hdc, _text.Substring(iTempFontIndex, 1), 1, ref textRect, (uint)(DrawTextFormatFlags.DT_NOPREFIX | DrawTextFormatFlags.DT_RIGHT));
                                    }

                                }

                                // The per-character sub-region is deleted on every pass, so no
                                // region handle carries over to the next character.
                                if (pSubRgn != IntPtr.Zero)
                                {
                                    GDI.DeleteObject(pSubRgn);
                                    pSubRgn = IntPtr.Zero;
                                }

                                if (_text[iTempFontIndex] == '\n')
                                {
                                    ++nLineNum;
                                    nTotalNum = 0;
                                }
                                else
                                {
                                    ++nTotalNum;
                                    if (iTempFontIndex < _text.Length - 1 && _text[iTempFontIndex + 1] != '\n')
                                    {
                                        if (!_bvertical && nTotalNum >= NumPerRows || _bvertical && nTotalNum >= NumPerRows)
                                        {
                                            ++nLineNum;
                                            nTotalNum = 0;
                                        }
                                    }
                                }

                                // The next character's font is compared with the one currently
                                // selected. A new GDI font is created only when size, name or
                                // style differ.
                                ++iTempFontIndex;
                                if (iTempFontIndex < m_listFontSize.Count && iTempLatestFontIndex < m_listFontSize.Count)
                                {
                                    if ((m_listFontSize[iTempLatestFontIndex] != m_listFontSize[iTempFontIndex]) || (m_listFontName[iTempLatestFontIndex] != m_listFontName[iTempFontIndex]) || (m_listFontStyle[iTempLatestFontIndex] != m_listFontStyle[iTempFontIndex]))
                                    {
                                        // The previous font is put back into the DC before the
                                        // current one is deleted, so the deleted handle is never
                                        // the selected object.
                                        GDI.SelectObject(hdc, oldFont);
                                        GDI.DeleteObject(curFont.hFont);
                                        curFont.hFont = IntPtr.Zero;
                                        iTempLatestFontIndex = iTempFontIndex;
                                        curFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[iTempLatestFontIndex], Convert.ToInt32(m_listFontSize[iTempLatestFontIndex] * fCurFontScale), m_listFontStyle[iTempLatestFontIndex]);
                                        oldFont = GDI.SelectObject(hdc, curFont.hFont);
                                    }
                                }


                            }

                            // After per-character clipping, the clip returns to the whole text
                            // area.
                            GDI.SelectClipRgn(hdc, pRgn);

                        }

                    }

                    // The original brush and pen are restored into the DC before the created
                    // objects are deleted.
                    GDI.SelectObject(hdc, oldObj);
                    GDI.SelectObject(hdc, oldPen);
                    GDI.DeleteObject(objPenRed);
                    GDI.DeleteObject(objBrush);
                    GDI.DeleteObject(objBrush2);

                    if (bHasContent)
                    {
                        // The last font created in the loop, or the initial one, is deselected and
                        // freed here.
                        GDI.SelectObject(hdc, oldFont);
                        GDI.DeleteObject(curFont.hFont);
                        curFont.hFont = IntPtr.Zero;
                    }
                }
                // The clip is cleared before the region handle is freed.
                GDI.SelectClipRgn(hdc, IntPtr.Zero);
                GDI.DeleteObject(pRgn);

                // The world transform is reset to identity first, because Windows refuses to
                // switch back to GM_COMPATIBLE while a non-identity world transform is set.
                lpxf.eDx = 0.0f;
                lpxf.eDy = 0.0f;
                lpxf.eM11 = 1.0f;
                lpxf.eM22 = 1.0f;
                lpxf.eM12 = 0.0f;
                lpxf.eM21 = 0.0f;
                GDI.SetWorldTransform(hdc, ref lpxf);

                GDI.SetGraphicsMode(hdc, Convert.ToInt32(ItiGraphicsMode.GM_COMPATIBLE));
                // The values saved at the start of a print are written back, so the object keeps
                // its document-space geometry for later draws.
                if (bChanged)
                {
                    _szfsize = emptyRect.Size;
                    _ptfcenter = centerpt;
                    _linespace = fLineSpace;
                    _chardis = fCharDis;
                    Margin7 = burOrgMargin;
                }
            }
            catch (System.Exception e)
            {
                // The exception text is logged, then handled by ThrowOutException.
                ItiApp.WriteEVNETECLogFile(e.ToString());
                ThrowOutException();
            }
            finally
            {
                // The HDC must be released before EndContainer, because the Graphics cannot be
                // used while its HDC is held.
                if (hdc != IntPtr.Zero)
                {
                    grp.ReleaseHdc(hdc);
                }
                grp.EndContainer(container);
            }
        }

        /// <summary>
        /// With automatic font size, the font is resized to fit before laying out. Otherwise font
        /// metrics and the text region are recomputed before ArrangeText positions the characters.
        /// </summary>
        public void BackgroundResized()
        {
            if (_bautofontsize)
            {
                AutoSizingFont();
                ArrangeText();
                return;
            }
            //调整文字区域
            MeasureFontSize();
            ConfirmRegion();
            //调整文字位置大小
            ArrangeText();
        }

    }
}
