/*
 * Draws a rectangle object's text one character at a time through GDI, and measures the
 * per-character extents that this drawing relies on. MeasureFontSize fills m_listFontBound with
 * one measured box per character. DrawWrite rebuilds the layout when the clip list no longer
 * matches the text, then places the object with a rotation matrix. That matrix becomes the device
 * context's world transform, and each visible character is drawn at its arranged clip position,
 * clipped to the margin-inset box. When printing, DrawWrite scales the object's size, centre,
 * margins and spacing fields in place and puts them back after drawing.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using Itipro.extension;
using Jalrelin.resources;
using ItiProLib.Types;
namespace BelneTo.Objects
{
    partial class ItiRect :	ItiDrawObject
    {
        /// <summary>
        /// Renders the text in screen mode when bprint is false and in print mode when it is true.
        /// The bPDF and bSelfPrint flags are not read here. GDI handles taken during the call (the
        /// HDC, fonts, pen, brushes and regions) are released before it returns.
        /// </summary>
        private void DrawWrite(Object sender, Graphics grp, Boolean bprint, Boolean bPDF, Boolean bSelfPrint)
        {
            // Reduces to: format and text are both non-empty and NoLinkData is false. When
            // NoLinkData is true the whole expression is false, whatever the format and text hold.
            bool bHaveText = ((_format != null && _format.Length >= 1 && _text != null && _text.Length != 0) || NoLinkData) && !NoLinkData;
            if (SetCopying) return;
            int count = 0;

            // A box smaller than one unit, or margins that leave no content area, draws nothing;
            // these checks run before any GDI state is touched.
            if (_szfsize.Width < 1) return;
            if (_szfsize.Height < 1) return;
            // Margin7 holds four margins: X/Left is the left margin, Y/Top the top margin, Width
            // the right margin and Height the bottom margin.
            if (_szfsize.Width - (this.Margin7.Left + this.Margin7.Width) <= 0) return;
            if (_szfsize.Height - (this.Margin7.Top + this.Margin7.Height) <= 0) return;
            
            // The container lets EndContainer in the finally block undo the PageUnit change below.
            System.Drawing.Drawing2D.GraphicsContainer gc = grp.BeginContainer();
            if (!ItiDocument.DisplaySystemPixelUnit)
                grp.PageUnit = GraphicsUnit.Point;
            else
                grp.PageUnit = GraphicsUnit.Pixel;
            IntPtr hdc = IntPtr.Zero;
            Win32.XFORM xform = new Win32.XFORM();
            try
            {
                RectangleF rt_obj = new RectangleF();
                PointF pt_center = new PointF();
                // witdhratio stays 1 on screen, so font sizes and glyph offsets are used unscaled
                // there.
                Single fprinttemp=0, fprinttemp1=0, witdhratio=1;
                RectangleF rt_margin = new RectangleF(0, 0, 0, 0);
                bool bRevert = false;
                // rt2 is the unrotated bounding box, derived from the centre and the size.
                RectangleF rt2 = new RectangleF(_ptfcenter.X - this._szfsize.Width / 2, _ptfcenter.Y - this._szfsize.Height / 2, _szfsize.Width, _szfsize.Height);
                IntPtr Clip = IntPtr.Zero;//클립핑구역. 
                // Print mode saves the original geometry and then rescales the object's own fields
                // in place. The drawing code below reads the same fields in both modes, so these
                // values must be restored later (see bRevert).
                if (bprint)
                {
                    rt_obj = rt2;
                    pt_center = this._ptfcenter;
                    rt_margin = this.Margin7;
                    fprinttemp = this._chardis;
                    fprinttemp1 = this._linespace;
                    bRevert = true;
                    // Each axis is scaled by stretch × printer DPI ÷ solution. For example, a
                    // stretch of 1, a DpiX of 600 and a solution of 300 double the width.
                    _szfsize.Width = _szfsize.Width * ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX;
                    _szfsize.Height = _szfsize.Height * ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY;
                    _ptfcenter.X = (_ptfcenter.X + ItiApp.fCrdX) * ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX;
                    _ptfcenter.Y = (_ptfcenter.Y + ItiApp.fCrdY) * ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY;
                    // witdhratio is the smaller of the two axis factors, so fonts and glyph
                    // offsets scale uniformly without overflowing the tighter axis.
                    witdhratio = (ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX > ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY) ? (ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY) : (ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX);
                    this._chardis = _chardis * ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX;
                    this._linespace = _linespace * ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY;
                    Margin7.X = Margin7.Left * ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX;
                    Margin7.Y = Margin7.Top * ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY;
                    Margin7.Width = Margin7.Width * ItiApp.fStrechX * grp.DpiX / ItiApp.fSolutionX;
                    Margin7.Height = Margin7.Height * ItiApp.fStrechY * grp.DpiY / ItiApp.fSolutionY;
                }
                else
                {
                    xform.eDx = rt2.X * ItiApp.MainFrame.Document.m_fZoom;
                    xform.eDy = rt2.Y * ItiApp.MainFrame.Document.m_fZoom;
                    xform.eM11 = ItiApp.MainFrame.Document.m_fZoom;
                    xform.eM22 = ItiApp.MainFrame.Document.m_fZoom;
                    xform.eM12 = 0.0f;
                    xform.eM21 = 0.0f;

                }

                // A clip list whose count differs from the text length means the layout is stale.
                // In that case per-character temporary fonts are built and ArrangeText is run
                // again before drawing.
                if (m_rtlistClips.Count != _text.Length)//한번에 파싱할수 업는 경우가 발생할수 잇음m_listFontBound이 그런듯
                {

                    m_listTempFont = null;
                    if (m_listFontSize.Count>0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int iFont = 0; iFont < _text.Length; iFont++)
                        {
                            // A character with the same size, name and style as the one before it
                            // reuses that character's ItiFont object. For "AAB" in one face,
                            // indexes 0 and 1 share one handle.
                            if (iFont >= 1 && m_listFontSize[iFont] == m_listFontSize[iFont - 1] && m_listFontName[iFont] == m_listFontName[iFont - 1]
                                && m_listFontStyle[iFont] == m_listFontStyle[iFont - 1])
                                m_listTempFont.Add(m_listTempFont[iFont - 1]);
                            else
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[iFont],
                                    Convert.ToInt32(m_listFontSize[iFont]), m_listFontStyle[iFont]));
                        }
                    }
                    ArrangeText();
                    if (m_listTempFont != null)
                    {
                        // Because consecutive entries can share an object, each handle is zeroed
                        // right after deletion, so a shared entry later in the list is skipped
                        // rather than deleted twice.
                        foreach (ItiFont fn in m_listTempFont)
                        {
                            if (fn.hFont != IntPtr.Zero)
                            {
                                BelneTo.Win32.GDI.DeleteObject(fn.hFont);
                                fn.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();                        
                    }
                    m_listTempFont = null;
                }
                // GetHdc locks the Graphics, so all GDI+ work must stay clear until the finally
                // block releases it.
                hdc = grp.GetHdc();

                Win32.GDI.SetBkMode(hdc, Convert.ToInt32(ItiBackGroundMode.TRANSPARENT));
                // Advanced mode is required for SetWorldTransform below to take effect.
                Win32.GDI.SetGraphicsMode(hdc, Convert.ToInt32(ItiGraphicsMode.GM_ADVANCED));

                // The matrix maps box-local coordinates (origin at the unrotated top-left, y down)
                // onto the page, rotated by _fcurl degrees about the centre.
                Matrix mt = new Matrix();
                mt.Translate( _ptfcenter.X, _ptfcenter.Y, MatrixOrder.Append);
                mt.Rotate(_fcurl);
                mt.Translate(-_szfsize.Width / 2, -_szfsize.Height / 2, MatrixOrder.Append);
                // dx and dy shift the origin to the rotated top-left corner. The net translation
                // is centre − halfDiagonal·(cos(atan(h/w)+θ), sin(atan(h/w)+θ)). With θ=0, w=100
                // and h=50, r≈55.9 gives dx=50−55.9·0.894≈0 and dy=55.9·0.447−25≈0, leaving the
                // top-left corner at centre−(50,25).
                float dx = (float)(_szfsize.Width / 2 - Math.Sqrt(_szfsize.Width * _szfsize.Width / 4 + _szfsize.Height * _szfsize.Height / 4) * Math.Cos(Math.Atan(_szfsize.Height / _szfsize.Width) + _fcurl * Math.PI / 180));
                float dy = (float)(Math.Sqrt(_szfsize.Width * _szfsize.Width / 4 + _szfsize.Height * _szfsize.Height / 4) * Math.Sin(Math.Atan(_szfsize.Height / (double)_szfsize.Width) + _fcurl * Math.PI / 180)-_szfsize.Height/2);
                mt.Translate(dx, -dy, MatrixOrder.Append);
                if (!bprint)
                {
                    // On screen the result is scaled by the zoom, then offset by half the zoomed
                    // background image size plus the workspace location.
                    mt.Scale(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom, MatrixOrder.Append);
                    mt.Translate(ItiApp.MainFrame.Document.BackgroundImage.Width / 2 * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.X, ItiApp.MainFrame.Document.BackgroundImage.Height / 2 * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.Y, MatrixOrder.Append);
                }


          
                // The GDI+ Matrix elements come in the same M11, M12, M21, M22, Dx, Dy order as
                // XFORM, so they copy across one to one. This replaces the values set in the else
                // branch above.
                xform.eM11 = mt.Elements[0];
                xform.eM12 = mt.Elements[1];
                xform.eM21 = mt.Elements[2];
                xform.eM22 = mt.Elements[3];
                xform.eDx = mt.Elements[4];
                xform.eDy = mt.Elements[5]; 
                // The clip polygon is the margin-inset content rectangle, closed by repeating its
                // first corner. It is transformed by mt here because GDI clip regions are in
                // device coordinates, which the world transform does not affect.
                PointF[] tem = new PointF[5];
                tem[0] = new PointF(Margin7.Left, Margin7.Top);
                tem[1] = new PointF(Margin7.Left, _szfsize.Height - Margin7.Height);
                tem[2] = new PointF(_szfsize.Width - Margin7.Width, _szfsize.Height - Margin7.Height);
                tem[3] = new PointF(_szfsize.Width - Margin7.Width, Margin7.Top);
                tem[4] = new PointF(Margin7.Left, Margin7.Top);
                mt.TransformPoints(tem);
                Win32.POINT[] rt = new Win32.POINT[5];
                rt[0] = new Win32.POINT(tem[0].X, tem[0].Y);
                rt[1] = new Win32.POINT(tem[1].X, tem[1].Y);
                rt[2] = new Win32.POINT(tem[2].X, tem[2].Y);
                rt[3] = new Win32.POINT(tem[3].X, tem[3].Y);
                rt[4] = new Win32.POINT(tem[4].X, tem[4].Y);
                // The region is created before SetWorldTransform; it is deleted after the clip is
                // deselected near the end.
                Clip = (IntPtr)Win32.GDI.CreatePolygonRgn(ref rt[0], 5, 1);
                Win32.GDI.SetWorldTransform(hdc, ref xform);

                int fontIndex = 0;
                count = 0;
                ItiFont ifNowFont = null;
                IntPtr setObj = IntPtr.Zero;
                // The first character's font is selected, at its size times witdhratio. setObj
                // keeps the previously selected font so it can be restored before each delete.
                if (bHaveText)
                {
                    ifNowFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[count], Convert.ToInt32(m_listFontSize[count] * witdhratio)
                        , m_listFontStyle[count]);
                    setObj = Win32.GDI.SelectObject(hdc, ifNowFont.hFont);
                }
                // The stock null brush stops shapes from being filled, and the dotted pen draws
                // the grid. hpenOld and holdpen hold the brush and pen that were selected before,
                // so they can be restored during cleanup.
                IntPtr nullBR = Win32.GDI.GetStockObject((int)Win32.Brush.NULL_BRUSH);
                IntPtr bluePen = Win32.GDI.CreatePen((int)Win32.PenStyle.PS_DOT, 1, 0);
                IntPtr hpenOld = Win32.GDI.SelectObject(hdc, nullBR);
                IntPtr holdpen = Win32.GDI.SelectObject(hdc, bluePen);                                
                IntPtr hPrevBrush = Win32.GDI.CreateSolidBrush(ItiColor.ITICOLOR_HALFSELECT);
                // In screen mode, fixed-character boxes show a grid of MassSize cells. For
                // example, 3 rows give 4 horizontal lines, since both loops run to the count
                // inclusive. These coordinates are box-local and pass through the world transform.
                if (!bprint && IsFixCharNum)
                {
                    Win32.POINT opt = new Win32.POINT();
                    Win32.GDI.SelectObject(hdc, bluePen);
                    for (int i1 = 0; i1 <= ((Vertical)? NumPerRows : NumOfRows); i1++)
                    {
                        PointF linePointFrom = new PointF();
                        PointF linePointEnd = new PointF();
                        linePointFrom.Y = Margin7.Top+ MassSize.Height * i1;
                        linePointFrom.X = Margin7.Left;
                        linePointEnd.Y = linePointFrom.Y;
                        linePointEnd.X = _szfsize.Width - Margin7.Width;
                        Win32.GDI.MoveToEx(hdc, Convert.ToInt32(linePointFrom.X), Convert.ToInt32(linePointFrom.Y), ref opt);
                        Win32.GDI.LineTo(hdc, Convert.ToInt32(linePointEnd.X), Convert.ToInt32(linePointEnd.Y));
                    }
                    for (int i2 = 0; i2 <= ((Vertical)? NumOfRows : NumPerRows); i2++)
                    {
                        PointF linePointFrom = new PointF();
                        PointF linePointEnd = new PointF();
                        linePointFrom.X =Margin7.Left+ MassSize.Width * i2;
                        linePointFrom.Y = Margin7.Top;
                        linePointEnd.X = linePointFrom.X;
                        linePointEnd.Y = _szfsize.Height - Margin7.Height;
                        Win32.GDI.MoveToEx(hdc, Convert.ToInt32(linePointFrom.X), Convert.ToInt32(linePointFrom.Y), ref opt);
                        Win32.GDI.LineTo(hdc, Convert.ToInt32(linePointEnd.X), Convert.ToInt32(linePointEnd.Y));
                    }
                    Win32.GDI.SelectObject(hdc,holdpen);
                }
               
                bool chingangstate = true;
                // Without measured bounds (for example when MeasureFontSize found no font sizes),
                // no text is drawn, because every offset below needs m_listFontBound.
                if (m_listFontBound == null || m_listFontBound.Count < 1)
                {                 
                    chingangstate = false;
                }
                if (chingangstate && bHaveText)
                {
                    Win32.GDI.SelectClipRgn(hdc, Clip);
                    int cnow_count=0, row_count=0;
                    IntPtr opRgn = IntPtr.Zero;
                    while (count < GetValidLength(_text)) 
                    {
                        // An empty hide array draws every character; otherwise only characters
                        // whose entry is true are drawn.
                        if (this.m_hideTextArray.Length == 0 || m_hideTextArray[count]) // Are the characters not hider
                        {
                            Win32.GDI.SetTextColor(hdc,ItiFont.RGB(m_listFontColor[count].R, m_listFontColor[count].G, m_listFontColor[count].B));
                            Win32.RECT rtt = new Win32.RECT();
                            // The glyph's origin is its arranged clip position minus its measured
                            // bound offset, scaled like the font.
                            rtt.left = Convert.ToInt32((m_rtlistClips[count].Left-m_listFontBound[count].Left) * witdhratio);
                            rtt.top = Convert.ToInt32((m_rtlistClips[count].Top-m_listFontBound[count].Top) * witdhratio);
                            // In screen mode, for a linked table field that uses a prefix or
                            // suffix, those characters are filled with the half-select colour. For
                            // example, text "AB123CD" with prefix "AB" and suffix "CD" highlights
                            // indexes 0, 1, 5 and 6.
                            if (!bprint && !NoLinkData&& UsePreSuffix && !IsTableCellNumber&&TableFieldIndex !=-1)
                            {
                                if ((PrefixText != null && count < PrefixText.Length) || (SuffixText != null && count >= (_text.Length - SuffixText.Length)))
                                {
                                    Win32.RECT re = new Win32.RECT();
                                    re.left = Convert.ToInt32(m_rtlistClips[count].Left);
                                    re.top = Convert.ToInt32(m_rtlistClips[count].Top);
                                    re.right = Convert.ToInt32(m_rtlistClips[count].Right);
                                    re.bottom = Convert.ToInt32(m_rtlistClips[count].Bottom);
                                    BelneTo.Win32.User.FillRect(hdc, ref re, hPrevBrush);
                                }
                            }
                            // In fixed-character mode each glyph is clipped to its own cell. The
                            // cell is scaled, then transformed to device coordinates like the
                            // overall clip.
                            if (IsFixCharNum)
                            {
                                RectangleF rt_draw = m_rtlistFixClips[count];
                                PointF[] fixPoints = new PointF[4];
                                fixPoints[0] = new PointF(rt_draw.Left * witdhratio, rt_draw.Top * witdhratio);
                                fixPoints[1] = new PointF(rt_draw.Left * witdhratio, rt_draw.Bottom * witdhratio);
                                fixPoints[2] = new PointF(rt_draw.Right * witdhratio, rt_draw.Bottom * witdhratio);
                                fixPoints[3] = new PointF(rt_draw.Right * witdhratio, rt_draw.Top * witdhratio);
                                mt.TransformPoints(fixPoints);
                                Win32.POINT[] fixRgnPoints = new Win32.POINT[5];
                                fixRgnPoints[0] = new Win32.POINT(fixPoints[0].X, fixPoints[0].Y);
                                fixRgnPoints[1] = new Win32.POINT(fixPoints[1].X, fixPoints[1].Y);
                                fixRgnPoints[2] = new Win32.POINT(fixPoints[2].X, fixPoints[2].Y);
                                fixRgnPoints[3] = new Win32.POINT(fixPoints[3].X, fixPoints[3].Y);
                                fixRgnPoints[4] = new Win32.POINT(fixPoints[0].X, fixPoints[0].Y);
                                opRgn = (IntPtr)Win32.GDI.CreatePolygonRgn(ref fixRgnPoints[0], 5, 1);
                                // The cell region is intersected with the content clip, so a glyph
                                // cannot leak outside its cell or the margins.
                                Win32.GDI.CombineRgn(opRgn, opRgn,Clip,1);
                                Win32.GDI.SelectClipRgn(hdc, opRgn);
                            }
                            if (!_bvertical)
                            {
                                // Horizontal text uses the box's far edges as the rectangle's
                                // right and bottom edges.
                                rtt.right = Convert.ToInt32(_szfsize.Width);
                                rtt.bottom = Convert.ToInt32(_szfsize.Height);
                                BelneTo.Win32.User.DrawTextW(hdc, _text.Substring(count, 1), 1, ref rtt, 2304u);
                            }
                            else
                            {
                                // Vertical text gets a right edge of left plus the bound's width
                                // and height, and a different DrawTextW flag set from the
                                // horizontal path.
                                rtt.right = Convert.ToInt32(rtt.left + (m_listFontBound[count].Width + m_listFontBound[count].Height)*witdhratio);
                                rtt.bottom = Convert.ToInt32(_szfsize.Height);
                                BelneTo.Win32.User.DrawTextW(hdc, _text.Substring(count, 1), 1, ref rtt, 2306u);
                            }
                        }                        
                        // The per-cell region can be deleted once the glyph is drawn, because
                        // SelectClipRgn keeps its own copy of the region.
                        if(!(opRgn == IntPtr.Zero))
                        {
                            BelneTo.Win32.GDI.DeleteObject(opRgn);
                            opRgn = IntPtr.Zero;
                        }
                        if(_text[count] == '\n')
                        {
                            row_count++;
                            cnow_count = 0;
                        }
                        else
                        {
                            cnow_count++;
                            if((count < _text.Length-1) && (_text[count+1] != '\n') && (( !_bvertical && cnow_count >= NumPerRows ) || (_bvertical && cnow_count >= NumPerRows)))
                            {
                                row_count++;
                                cnow_count = 0;
                            }
                        }
                        count++;
                        // After advancing, the current font is swapped only when the next
                        // character's size, name or style differs from the font started at
                        // fontIndex. The old object is restored first, so the handle being deleted
                        // is not selected at that moment.
                        if (count < m_listFontSize.Count && fontIndex < m_listFontSize.Count && (m_listFontSize[fontIndex] != m_listFontSize[count] || m_listFontName[fontIndex] != m_listFontName[count]
                            || m_listFontStyle[fontIndex] != m_listFontStyle[count]))
                        {
                            Win32.GDI.SelectObject(hdc, setObj);
                            BelneTo.Win32.GDI.DeleteObject(ifNowFont.hFont);
                            ifNowFont.hFont = IntPtr.Zero;
                            fontIndex = count;
                            ifNowFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[fontIndex], Convert.ToInt32(m_listFontSize[fontIndex] * witdhratio), m_listFontStyle[fontIndex]);
                            setObj = Win32.GDI.SelectObject(hdc, ifNowFont.hFont);
                        }
                    }
                    // Restoring the content clip ends any per-cell clipping left by the last
                    // fixed-character glyph.
                    Win32.GDI.SelectClipRgn(hdc, Clip);
                }
                
                // Cleanup restores the original brush and pen before deleting the objects created
                // above, plus the last text font.
                Win32.GDI.SelectObject(hdc, hpenOld);
                Win32.GDI.SelectObject(hdc, holdpen);
                Win32.GDI.DeleteObject(bluePen);
                Win32.GDI.DeleteObject(nullBR);
                Win32.GDI.DeleteObject(hPrevBrush);
                if (bHaveText)
                {
                    Win32.GDI.SelectObject(hdc, setObj);
                    BelneTo.Win32.GDI.DeleteObject(ifNowFont.hFont);
                    ifNowFont.hFont = IntPtr.Zero;
                }
            
                Win32.GDI.SelectClipRgn(hdc,IntPtr.Zero);
                Win32.GDI.DeleteObject(Clip);
                // The world transform is reset to identity before the switch back to compatible
                // mode, which GDI requires for that change to succeed.
                xform.eDx = 0.0f;
                xform.eDy = 0.0f;
                xform.eM11 = 1;
                xform.eM22 = 1;
                xform.eM12 = 0.0f;
                xform.eM21 = 0.0f;
                Win32.GDI.SetWorldTransform(hdc, ref xform);
                Win32.GDI.SetGraphicsMode(hdc, Convert.ToInt32(ItiGraphicsMode.GM_COMPATIBLE));
                // The print-scaled size, centre, spacing and margins are put back, so later screen
                // drawing and editing see the original values.
                if (bRevert)
                {
                    _szfsize = rt_obj.Size;
                    _ptfcenter = pt_center;
                    _linespace = fprinttemp1;
                    _chardis = fprinttemp;
                    Margin7 = rt_margin;
                }
               
            }
            catch (Exception e)
            {
                // Failures are logged and passed to ThrowOutException. Any geometry restore that
                // the try body had not yet reached is skipped.
                ItiApp.WriteEVNETECLogFile(e.ToString());
                ThrowOutException();
            }
            finally
            {
                // The HDC is released before EndContainer, because the Graphics cannot be used
                // while its HDC is held.
                if (hdc != IntPtr.Zero)
                    grp.ReleaseHdc(hdc);
                grp.EndContainer(gc);
            }
        }

        /// <summary>
        /// Fills m_listFontBound with one box per character of _text, each measured in that
        /// character's own font. DrawWrite subtracts these boxes from clip positions and skips all
        /// text while the list is empty.
        /// </summary>
        private void MeasureFontSize()
        {
            if (_text.Length < 1) return;
            Graphics grp = GetGraphics();
            if (grp == null) return;
            IntPtr gg = IntPtr.Zero;
            
            try
            {
                if (!ItiDocument.DisplaySystemPixelUnit)
                    grp.PageUnit = GraphicsUnit.Point;
                else
                    grp.PageUnit = GraphicsUnit.Pixel;
                grp.TextRenderingHint = TextRenderingHint.AntiAlias;
                //background는 고려치못함

                RectangleF rt = new RectangleF();
                m_listFontBound.Clear();
                // With no per-character font data the bound list is left empty. Returning here,
                // before GetHdc, leaves gg zero, so the finally block has nothing to release.
                if (!(m_listFontSize.Count > 0)) return;
                gg = grp.GetHdc();
                Win32.RECT rclt1 = new Win32.RECT();
                Win32.XFORM xformm = new Win32.XFORM();
                if (ItiApp.IsProcessCommandLine)
                {
                    xformm.eM11 = ItiApp.itiDoc.TabDocument.m_fZoom;
                    xformm.eM22 = ItiApp.itiDoc.TabDocument.m_fZoom;
                }
                else
                {
                    xformm.eM11 = m_pDocument.m_fZoom;
                    xformm.eM22 = m_pDocument.m_fZoom;
                }
                xformm.eDx = 0.0f;
                xformm.eDy = 0.0f;
                xformm.eM12 = 0.0f;
                xformm.eM21 = 0.0f;
                // A line break followed by a character takes that character's size. For example,
                // "A\nB" with sizes [10,10,20] becomes [10,20,20], while a break followed by
                // another break keeps its own size.
                for (int i = 0; i < _text.Length - 1; i++)
                {
                    if (_text.Substring(i, 1) == "\n" && _text.Substring(i+1, 1) != "\n")
                    {
                        m_listFontSize[i] = m_listFontSize[i+1];
                    }
                }
                int countf = 0;
                // A prepared temporary font is reused when DrawWrite has built one for this index;
                // otherwise a new one is created. pp keeps the previously selected object.
                ItiFont ffFont = (m_listTempFont != null && m_listTempFont.Count > countf) ? m_listTempFont[countf] : ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[countf], 
                    Convert.ToInt32(m_listFontSize[countf]), m_listFontStyle[countf]);
                IntPtr pp = Win32.GDI.SelectObject(gg, ffFont.hFont);
                for (int i = 0; i < _text.Length; i++)
                {
                    rclt1.left = 0;
                    rclt1.right = 0;
                    rclt1.top = 0;
                    rclt1.bottom = 0;
                    // The font is switched only when the name, size or style changes from the run
                    // that started at countf, so each run measures with a single handle.
                    if (m_listFontName[countf] != m_listFontName[i] || m_listFontSize[countf] != m_listFontSize[i] || m_listFontStyle[countf] != m_listFontStyle[i])
                    {
                        countf = i;
                        Win32.GDI.SelectObject(gg, pp);
                        Win32.GDI.DeleteObject(ffFont.hFont);
                        ffFont.hFont = IntPtr.Zero;
                        ffFont = (m_listTempFont != null && m_listTempFont.Count > i) ? m_listTempFont[i] : ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i],
                            Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]);
                        pp = Win32.GDI.SelectObject(gg, ffFont.hFont);
                    }
                    // The rectangle starts zeroed and DrawTextW fills in its right and bottom
                    // edges, which are read back as the glyph's width and height.
                    Win32.User.DrawTextW(gg, _text.Substring(i, 1), 1, ref rclt1, 3072u);
                    rt.Width = rclt1.right;
                    rt.Height = rclt1.bottom;

                    // The width is capped at the height. A 24×20 glyph becomes 20×20, and a 14×20
                    // glyph keeps 14×20.
                    if (rt.Width > rt.Height)
                        rt.Width = rt.Height;

                    // Vertical text swaps the two extents, so width runs along the line direction.
                    if (_bvertical)
                    {
                        float temp = rt.Width;
                        rt.Width = rt.Height;
                        rt.Height = temp;
                    }
                    // A line break gets a zero-length bound along the line and half the measured
                    // height across it. For example, a horizontal break measured at 20 high
                    // becomes 0×10, and a vertical break becomes half-width × 0.
                    if (_text.Substring(i, 1) == "\n")
                    {
                        m_listFontBound.Add(new RectangleF(rt.Left, rt.Top, _bvertical ? rt.Width / 2 : 0, _bvertical ? 0 : rt.Height / 2));
                    }
                    else
                    {
                        m_listFontBound.Add(rt);
                    }
                }
                // The original object is restored before the last font is deleted, and the handle
                // is zeroed so shared ItiFont objects do not hold a dead handle.
                Win32.GDI.SelectObject(gg, pp);
                Win32.GDI.DeleteObject(ffFont.hFont);
                ffFont.hFont = IntPtr.Zero;
                
                // This resets the world transform to identity and switches back to compatible
                // graphics mode before the HDC is released.
                xformm.eDx = 0.0f;
                xformm.eDy = 0.0f;
                xformm.eM11 = 1;
                xformm.eM22 = 1;
                Win32.GDI.SetWorldTransform(gg, ref xformm);
                Win32.GDI.SetGraphicsMode(gg, Convert.ToInt32(ItiGraphicsMode.GM_COMPATIBLE));
                grp.ReleaseHdc(gg);
                // Zeroing gg after the release keeps the finally block from releasing the same HDC
                // a second time.
                gg = IntPtr.Zero;
            }
            catch (Exception e)
            {                
                ItiApp.WriteEVNETECLogFile(e.ToString());
                ThrowOutException();
            }
            finally
            {
                // This release only runs when an exception occurred after GetHdc succeeded.
                if (gg != IntPtr.Zero)
                    grp.ReleaseHdc(gg);
            }
        }
    }
    
}
