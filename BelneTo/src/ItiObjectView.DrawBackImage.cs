/*
 * Draws the document's background image beneath the view, either straight onto the supplied
 * Graphics or, for on-screen painting at low zoom, into a GDI memory DC and bitmap kept on
 * ItiApp.MainFrame and then copied to the window with BitBlt. It first works out ptCoor, half the
 * image size in points or pixels, and a paper size scaled by the print scale. In continuous mode
 * it tiles the image vertically once per visible page and draws separator lines between pages. It
 * shares state with the rest of the view and the main frame: ptCoor, Height_Seek, the page-index
 * and click fields, the cached DC and bitmap, RefreshDrawCount and IsRefreshWorkspaceBack. The
 * Graphics state is saved after the null-image check and restored at the end, so page unit, clip
 * and transform changes made here do not leak to later drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using AForge.Imaging.Filters;


namespace BelneTo
{
    partial class ItiObjectView : IDisposable
    {
        #region Member Functions







        /// <summary>
        /// 背景图像
        /// </summary> 
        /// 
        public void DrawBackImage(object sender, Graphics graphics, bool bprint, bool bPDF, bool bStretchToPage = false)
        {
            if (Document.BackgroundImage == null) return;

            // A saved state, not a container: Mono's BeginContainer under the view's transform clips
            // what is drawn inside it to the workspace rectangle mapped through that transform.
            GraphicsState graphicsContainer = graphics.Save();
            // Device resolution of the target. On screen it converts offsets from points (1/72
            // inch) to device units; printing uses a fixed 100 instead.
            float fDpiX = graphics.DpiX;
            float fDpiY = graphics.DpiY;
            SizeF szPaper;

            


            Bitmap bitmap = Document.BackgroundImage;
            // Mark-sheet printing draws a grayscale copy that uses the BT.709 luminance weights.
            // Apply returns a new bitmap, so the copy belongs to this method and is released at
            // the end.
            if (Document.m_bPrintMarkSheet)
            {
                Grayscale filter = new Grayscale(0.2125, 0.7154, 0.0721);
                bitmap = filter.Apply(Document.BackgroundImage);
            }
            
                                
            PointF pt = new PointF();
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                // Point units: inches = pixels / resolution, times 72 points per inch, then
                // halved. Example: 2480 px at 300 dpi is 8.267 in, which is 595.2 pt, so
                // ptCoor.Width is 297.6.
                graphics.PageUnit = GraphicsUnit.Point;
                ptCoor = new SizeF((float)bitmap.Width / bitmap.HorizontalResolution,
                              (float)bitmap.Height / bitmap.VerticalResolution);
                ptCoor = new SizeF(ptCoor.Width * 72.0f / 2, ptCoor.Height * 72.0f / 2);
            }
            else
            {
                // Pixel units: ptCoor is simply half the bitmap size, so 2480 px gives 1240.
                graphics.PageUnit = GraphicsUnit.Pixel;
                ptCoor = new SizeF((float)bitmap.Width / 2.0f, (float)bitmap.Height / 2.0f);
            }


            pt = ItiDocument.GetValueInCurrentUnit(Document.m_ptfOffset, true);

            // The non-short-circuit | tests both flags. Printing, or continuous mode being off,
            // forces a single page, page index 0 and no pending click.
            if (!Document.m_bIsContinueModeOn | bprint)
            {
                Document.m_nContinue_PageCount = 1;
                m_nContinue_PageIndex = 0;
                m_bMouseLeftBtClick = false;
            }
            else
            {
                // With a table link, the page count is the number of checked rows, but never below
                // 1; for example, 0 checked rows still gives 1 page. The page navigation is then
                // refreshed to match.
                if (ItiApp.MainFrame.HasTableLink())
                {
                    int nValue = Math.Max(1, Document.m_itiTable.GetCheckedRowCount());
                    if (Document.m_nContinue_PageCount != nValue)
                        Document.m_nContinue_PageCount = nValue;
                }
                else
                {
                    Document.m_nContinue_PageCount = 1;
                }
                ItiApp.MainFrame.UpdatePageNav();
            }

            // Canvas rectangle: four half-widths across, and four half-heights per page down, plus
            // the offset converted from points. Example: ptCoor 297.6 x 421, zero offset and 3
            // pages give 1190.4 x 5052.
            RectangleF rectf = new RectangleF(0, 0,
                                              ptCoor.Width * (bprint ? 4 : 4) + (bprint ? 100.0f : fDpiX) * Document.m_ptfOffset.X / 72.0f,
                                              ptCoor.Height * Document.m_nContinue_PageCount * (bprint ? 4 : 4) + (bprint ? 100.0f : fDpiX) * Document.m_ptfOffset.Y / 72.0f);



            // Zoom threshold at or below which screen painting goes through the cached memory DC.
            // It is 100 MiB divided by the zoomed canvas area, padded by 5% per side, then by 3.
            // Example: a 1190.4 x 5052 canvas at zoom 1 gives 104857600 / (1249.9 * 5304.6) / 3 ≈
            // 5.27. During command-line processing it stays at 1.
            float min_display_size = 1.0f;
            if (!ItiApp.IsProcessCommandLine)
                min_display_size = 100.0f * 1024 * 1024 / (rectf.Height * ItiApp.MainFrame.Document.m_fZoom * 1.05f)
                                                  / (rectf.Width * ItiApp.MainFrame.Document.m_fZoom * 1.05f) / 3.0f;
          
            Pen pen1 = new Pen(Color.Black, 1);
            IntPtr hdc = IntPtr.Zero;
            // The window HDC is taken only for screen painting at low zoom. While it is held, the
            // Graphics is not used for GDI+ drawing; each branch that finishes with it releases
            // it, and the check after the try releases it if it is still held.
            if (!bprint && ItiApp.MainFrame.Document.m_fZoom <= min_display_size)
                hdc = graphics.GetHdc();

            Graphics g = null;
            Size szWorkspace = new Size();
            PointF ptfLocation = new PointF(), ptfSize = new PointF();
            // The workspace parent's client rectangle in logical units. Its top and height decide
            // which continuous-mode pages are drawn.
            if (ItiApp.MainFrame != null)
            {
                Rectangle rcRange = ItiApp.MainFrame.Workspace.Parent.ClientRectangle;
                ptfLocation = ConvertToLogicPixel(rcRange.Location);
                ptfSize = ConvertToLogicPixel(new Point(rcRange.Width, rcRange.Height));
            }

           

            // Default page range: page 0 only.
            int nStart = 0;
            int nEnd = 1;

            if (!bprint) szWorkspace = ItiApp.MainFrame.Workspace.Size;

            try
            {
                // Rebuilds the cache. The old DC and bitmap are deleted before new ones are made,
                // so the main frame holds at most one pair. The bitmap is sized to canvas x zoom x
                // 1.05; the example canvas at zoom 1 gives 1250 x 5305.
                if (!bprint && ItiApp.MainFrame.IsRefreshWorkspaceBack &&
                   ItiApp.MainFrame.Document.m_fZoom <= min_display_size)
                {
                    if (ItiApp.MainFrame.WorkspaceCompatibleDC != IntPtr.Zero)
                    {
                        Win32.GDI.DeleteDC(ItiApp.MainFrame.WorkspaceCompatibleDC);
                        ItiApp.MainFrame.WorkspaceCompatibleDC = IntPtr.Zero;
                    }
                    ItiApp.MainFrame.WorkspaceCompatibleDC = Win32.GDI.CreateCompatibleDC(hdc);

                    if (ItiApp.MainFrame.WorkspaceCompatibleBmp != IntPtr.Zero)
                    {
                        Win32.GDI.DeleteObject(ItiApp.MainFrame.WorkspaceCompatibleBmp);
                        ItiApp.MainFrame.WorkspaceCompatibleBmp = IntPtr.Zero;
                    }
                    ItiApp.MainFrame.WorkspaceCompatibleBmp = Win32.GDI.CreateCompatibleBitmap(hdc,
                                                                                               Convert.ToInt32(rectf.Width * ItiApp.MainFrame.Document.m_fZoom * 1.05f),
                                                                                               Convert.ToInt32(rectf.Height * ItiApp.MainFrame.Document.m_fZoom * 1.05f));
                    // If the bitmap cannot be created, the HDC is released and the zero handle
                    // sends the drawing below down the direct GDI+ path.
                    if (ItiApp.MainFrame.WorkspaceCompatibleBmp == IntPtr.Zero)
                    {
                        graphics.ReleaseHdc();
                        hdc = IntPtr.Zero;
                    }
                    else
                        Win32.GDI.SelectObject(ItiApp.MainFrame.WorkspaceCompatibleDC, ItiApp.MainFrame.WorkspaceCompatibleBmp);
                }



                // Paper sizes are divided by 100 and then scaled to points (x72) or to image
                // pixels (x resolution). Landscape swaps width and height. Printing with
                // stretch-to-page uses the print paper size; every other case uses the document
                // paper size. Example: 827 x 1169 in portrait gives 595.44 x 841.68 pt.
                if (Document.m_bPrintPortrait)
                {
                    if (!bStretchToPage || !bprint)
                    {
                        szPaper = ItiDocument.DisplaySystemPixelUnit ?
                            new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100.0f,
                                      Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100.0f)
                            :
                            new SizeF(Document.m_PaperSize.Width * 72f / 100f,
                                      Document.m_PaperSize.Height * 72f / 100f);
                    }
                    else
                    {
                        szPaper = ItiDocument.DisplaySystemPixelUnit ?
                            new SizeF(Document.m_printPaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100.0f,
                                      Document.m_printPaperSize.Height * Document.BackgroundImage.VerticalResolution / 100.0f)
                            :
                            new SizeF(Document.m_printPaperSize.Width * 72f / 100f,
                                      Document.m_printPaperSize.Height * 72f / 100f);

                    }
                }
                else
                {
                    if (!bStretchToPage || !bprint)
                    {
                        szPaper = ItiDocument.DisplaySystemPixelUnit ?
                            new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100.0f,
                                    Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100.0f)
                            :
                            new SizeF(Document.m_PaperSize.Height * 72f / 100f,
                                    Document.m_PaperSize.Width * 72f / 100f);
                    }
                    else
                    {
                        szPaper = ItiDocument.DisplaySystemPixelUnit ?
                            new SizeF(Document.m_printPaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100.0f,
                                    Document.m_printPaperSize.Width * Document.BackgroundImage.VerticalResolution / 100.0f)
                            :
                            new SizeF(Document.m_printPaperSize.Height * 72f / 100f,
                                    Document.m_printPaperSize.Width * 72f / 100f);
                    }

                }

                // The print scale is applied to each axis independently.
                szPaper = new SizeF(szPaper.Width * Document.m_szfPrintScale.Width, szPaper.Height * Document.m_szfPrintScale.Height);
                // The cache is valid and no refresh is requested, so the cached bitmap is copied
                // into the window offset by the negated workspace location, and no GDI+ drawing
                // happens.
                if (!bprint && !ItiApp.MainFrame.IsRefreshWorkspaceBack &&
                   ItiApp.MainFrame.Document.m_fZoom <= min_display_size)
                {
                    Win32.GDI.BitBlt(hdc, 0, 0, szWorkspace.Width, szWorkspace.Height,
                                     ItiApp.MainFrame.WorkspaceCompatibleDC,
                                     -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.X),
                                     -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.Y),
                                     Win32.GDI.TernaryRasterOperations.SRCCOPY);


                    graphics.ReleaseHdc();
                    hdc = IntPtr.Zero;
                }
                else
                {
                    // On screen, when BackImageScaleRatio exceeds 1, the optimized background is
                    // drawn instead; the source rectangle in the paper-area call divides by the
                    // same ratio.
                    if (Document.BackImageScaleRatio > 1.0f && !bprint)
                        bitmap = Document.BackgroundImageOptimize;

                    if (bprint || ItiApp.MainFrame.Document.m_fZoom > min_display_size ||
                       ItiApp.MainFrame.WorkspaceCompatibleBmp == IntPtr.Zero)
                    {
                        // The canvas is clipped and filled: white when printing, light gray on
                        // screen.
                        graphics.SetClip(rectf);
                        graphics.FillRectangle(bprint ? Brushes.White : Brushes.LightGray, rectf);

                        //Angle
                        // The rotation, then the translation, go before the view's transform
                        // (prepended, as in a container of their own), so the image turns about
                        // its own centre. The centre is then moved to 2 x ptCoor on screen,
                        // leaving a half-image margin on a canvas four half-sizes wide. When
                        // printing it goes to ptCoor, which puts the image's top-left corner at
                        // the page origin.
                        if (!ItiDocument.DisplaySystemPixelUnit)
                            graphics.TranslateTransform(ptCoor.Width * (bprint ? 1 : 2) + Document.m_ptfOffset.X,
                                                     ptCoor.Height * (bprint ? 1 : 2) + Document.m_ptfOffset.Y, MatrixOrder.Prepend);
                        else
                            graphics.TranslateTransform(ptCoor.Width * (bprint ? 1 : 2) + (bprint ? 100.0f : fDpiX) * Document.m_ptfOffset.X / 72,
                                                    ptCoor.Height * (bprint ? 1 : 2) + (bprint ? 100.0f : fDpiY) * Document.m_ptfOffset.Y / 72, MatrixOrder.Prepend);
                        graphics.RotateTransform(Document.m_fAngle, MatrixOrder.Prepend);

                        if (Document.m_bIsContinueModeOn)
                        {
                            // The page pitch is the taller of the image (2 x ptCoor.Height) and
                            // the paper. Visible pages run from floor(top/pitch - 0.5) to
                            // ceil(height/pitch - 0.5), clamped to the page count. Example: pitch
                            // 842, top 1000 and height 2000 give pages 0 and 1.
                            if (ptCoor.Height * 2 > szPaper.Height)
                            {
                                nStart = (int)Math.Floor(ptfLocation.Y / (ptCoor.Height * 2) - 0.5f);
                                nEnd = (int)Math.Ceiling(ptfSize.Y / (ptCoor.Height * 2) - 0.5f);
                            }
                            else
                            {
                                nStart = (int)Math.Floor(ptfLocation.Y / (szPaper.Height) - 0.5f);
                                nEnd = (int)Math.Ceiling(ptfSize.Y / (szPaper.Height) - 0.5f);
                            }

                            nStart = nStart < 0 ? 0 : nStart;
                            nEnd = nEnd >= Document.m_nContinue_PageCount ? Document.m_nContinue_PageCount : nEnd;
                        }
                        else
                        {
                            nStart = 0;
                            nEnd = 1;
                        }

                        // At least one page is always drawn, even if the clamps leave an empty
                        // range.
                        nStart = Math.Max(nStart, 0);
                        nEnd = Math.Max(1, nEnd);

                        // The image is centred on the origin, so page i is the full image moved
                        // down by i pitches.
                        for (int i = nStart; i < nEnd; i++)
                        {

                            if (ptCoor.Height * 2 > szPaper.Height)
                            {
                                graphics.DrawImage(bitmap, new RectangleF(-ptCoor.Width, -ptCoor.Height + 2 * ptCoor.Height * i, 2 * ptCoor.Width, 2 * ptCoor.Height));
                            }
                            else
                            {
                                graphics.DrawImage(bitmap, new RectangleF(-ptCoor.Width, -ptCoor.Height + szPaper.Height * i, 2 * ptCoor.Width, 2 * ptCoor.Height));
                            }
                        }



                        // Height_Seek is the top of the current page: the clicked page when a left
                        // click is pending, otherwise the page index, times the pitch. Example:
                        // pitch 842 on page 2 gives 1684.
                        Height_Seek = 0;


                        if (ptCoor.Height * 2 > szPaper.Height)
                        {
                            Height_Seek = 2 * ptCoor.Height * (m_bMouseLeftBtClick ? m_nContinue_ClickPageIndex : m_nContinue_PageIndex);
                        }
                        else
                        {
                            Height_Seek = (szPaper.Height) * (m_bMouseLeftBtClick ? m_nContinue_ClickPageIndex : m_nContinue_PageIndex);
                        }


                        // Printed, the image is drawn whole and the page bounds it: on a printer page Mono
                        // takes a DrawImage from a source rectangle in points, whatever the page unit.
                        if (ItiApp.DisablePaperArea || bprint)
                            graphics.DrawImage(bitmap, new RectangleF(-ptCoor.Width, -ptCoor.Height + 2 * ptCoor.Height * m_nContinue_PageIndex, 2 * ptCoor.Width, 2 * ptCoor.Height));
                        else
                            graphics.DrawImage(bitmap,
                                         new RectangleF(-ptCoor.Width, -ptCoor.Height + Height_Seek, szPaper.Width > 2 * ptCoor.Width ? 2 * ptCoor.Width : szPaper.Width, szPaper.Height > 2 * ptCoor.Height ? 2 * ptCoor.Height : szPaper.Height),
                                         new RectangleF(0, 0, (bprint ? 1.0f : 1.0f / Document.BackImageScaleRatio) * (szPaper.Width > 2 * ptCoor.Width ? 2 * ptCoor.Width : szPaper.Width), (bprint ? 1.0f : 1.0f / Document.BackImageScaleRatio) * (szPaper.Height > 2 * ptCoor.Height ? 2 * ptCoor.Height : szPaper.Height)),
                                         ItiDocument.DisplaySystemPixelUnit? GraphicsUnit.Pixel: GraphicsUnit.Point);

                        // On screen only, a black line marks each page boundary from page
                        // max(nStart, 1) on, across the image width.
                        for (int i = Math.Max(nStart, 1); i < nEnd && !bprint; i++)
                        {
                            if (ptCoor.Height * 2 > szPaper.Height)
                            {
                                graphics.DrawLine(pen1,
                                    -ptCoor.Width, -ptCoor.Height + 2 * ptCoor.Height * i, ptCoor.Width, -ptCoor.Height + 2 * ptCoor.Height * i
                                    );
                            }
                            else
                            {
                                graphics.DrawLine(pen1,
                                    -ptCoor.Width, -ptCoor.Height + szPaper.Height * i, ptCoor.Width, -ptCoor.Height + szPaper.Height * i
                                    );
                            }
                        }

                    }
                    else
                    {

                        // The cache Graphics has no view transform, so its transform is built from
                        // zoom alone: scale, then rotation, then translation, all appended.
                        // Uniform scaling commutes with rotation, which is why the translation is
                        // multiplied by the zoom. The result matches the direct path.
                        g = Graphics.FromHdc(ItiApp.MainFrame.WorkspaceCompatibleDC);

                        g.ResetTransform();
                        g.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                        // This fill runs with only the zoom scale set, so rectf is covered in
                        // zoomed canvas units.
                        g.FillRectangle(bprint ? Brushes.White : Brushes.LightGray, rectf);

                        //Angle
                        g.RotateTransform(Document.m_fAngle, MatrixOrder.Append);
                        if (!ItiDocument.DisplaySystemPixelUnit)
                        {
                            g.TranslateTransform(
                                (ptCoor.Width * (bprint ? 1 : 2) + Document.m_ptfOffset.X) * ItiApp.MainFrame.Document.m_fZoom,
                                (ptCoor.Height * (bprint ? 1 : 2) + Document.m_ptfOffset.Y) * ItiApp.MainFrame.Document.m_fZoom,
                                MatrixOrder.Append);
                        }
                        else
                        {
                            g.TranslateTransform(
                                (ptCoor.Width * (bprint ? 1 : 2) + (bprint ? 100.0f : fDpiX) * Document.m_ptfOffset.X / 72) * ItiApp.MainFrame.Document.m_fZoom,
                                (ptCoor.Height * (bprint ? 1 : 2) + (bprint ? 100.0f : fDpiY) * Document.m_ptfOffset.Y / 72) * ItiApp.MainFrame.Document.m_fZoom,

                                MatrixOrder.Append);
                        }

                        // The same visible-page range as in the direct path.
                        if (Document.m_bIsContinueModeOn)
                        {
                            if (ptCoor.Height * 2.0f > szPaper.Height)
                            {
                                nStart = (int)Math.Floor(ptfLocation.Y / (ptCoor.Height * 2.0f) - 0.5f);
                                nEnd = (int)Math.Ceiling(ptfSize.Y / (ptCoor.Height * 2.0f) - 0.5f);
                            }
                            else
                            {
                                nStart = (int)Math.Floor((ptfLocation.Y / (szPaper.Height)) - 0.5f);
                                nEnd = (int)Math.Ceiling((ptfSize.Y / (szPaper.Height)) - 0.5f);
                            }
                            nStart = nStart < 0 ? 0 : nStart;
                            nEnd = nEnd >= Document.m_nContinue_PageCount ? Document.m_nContinue_PageCount : nEnd;
                        }
                        else
                        {
                            nStart = 0;
                            nEnd = 1;
                        }

                        nStart = Math.Max(nStart, 0);
                        nEnd = Math.Max(1, nEnd);

                        for (int i = nStart; i < nEnd; i++)
                        {
                            if (ptCoor.Height * 2.0f > szPaper.Height)
                            {
                                g.DrawImage(bitmap, new RectangleF(-ptCoor.Width, -ptCoor.Height + 2 * ptCoor.Height * i, 2 * ptCoor.Width, 2 * ptCoor.Height));
                            }
                            else
                            {
                                g.DrawImage(bitmap, new RectangleF(-ptCoor.Width, -ptCoor.Height + szPaper.Height * i, 2 * ptCoor.Width, 2 * ptCoor.Height));

                            }
                        }

                        Height_Seek = 0;


                        if (ptCoor.Height * 2.0f > szPaper.Height)
                        {
                            Height_Seek = 2 * ptCoor.Height * (m_bMouseLeftBtClick ? m_nContinue_ClickPageIndex : m_nContinue_PageIndex);
                        }
                        else
                        {
                            Height_Seek = (szPaper.Height) * (m_bMouseLeftBtClick ? m_nContinue_ClickPageIndex : m_nContinue_PageIndex);
                        }


                        // In the cache the paper area is not cropped. A red outline of the paper
                        // size is drawn from the image's top-left corner instead.
                        if (ItiApp.DisablePaperArea)
                            g.DrawImage(bitmap, new RectangleF(-ptCoor.Width, -ptCoor.Height + 2 * ptCoor.Height * m_nContinue_PageIndex, 2 * ptCoor.Width, 2 * ptCoor.Height));
                        else
                        {
                            g.DrawRectangle(Pens.Red, -ptCoor.Width, -ptCoor.Height, szPaper.Width, szPaper.Height);
                        }

                        // Unlike the direct path, separators start at nStart, so page 0's top edge
                        // is also lined when it is visible.
                        for (int i = nStart; i < nEnd; i++)
                        {
                            if (ptCoor.Height * 2.0f > szPaper.Height)
                            {
                                g.DrawLine(pen1,
                                    -ptCoor.Width, -ptCoor.Height + 2 * ptCoor.Height * i, ptCoor.Width, -ptCoor.Height + 2 * ptCoor.Height * i
                                    );
                            }
                            else
                            {
                                g.DrawLine(pen1,
                                    -ptCoor.Width, -ptCoor.Height + szPaper.Height * i, ptCoor.Width, -ptCoor.Height + szPaper.Height * i
                                    );
                            }
                        }

                        // After a refresh the new cache is copied to the window. With bTempFlag
                        // set, the copy size is the full image (half-size truncated to an integer,
                        // then doubled); otherwise it is the workspace size. The HDC is released
                        // afterwards.
                        if (!bprint && ItiApp.MainFrame.IsRefreshWorkspaceBack)
                        {
                            if (ItiApp.MainFrame.bTempFlag)
                                Win32.GDI.BitBlt(hdc, 0, 0, (int)ptCoor.Width * 2, (int)ptCoor.Height * 2, ItiApp.MainFrame.WorkspaceCompatibleDC,
                                                 -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.X),
                                                 -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.Y),
                                                 Win32.GDI.TernaryRasterOperations.SRCCOPY);
                            else
                                Win32.GDI.BitBlt(hdc, 0, 0, szWorkspace.Width, szWorkspace.Height,
                                                 ItiApp.MainFrame.WorkspaceCompatibleDC,
                                                 -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.X),
                                                 -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.Y),
                                                 Win32.GDI.TernaryRasterOperations.SRCCOPY);

                            graphics.ReleaseHdc();
                            hdc = IntPtr.Zero;


                        }



                        // Each cached redraw counts RefreshDrawCount down, never below zero. Once
                        // it reaches zero the refresh flag is cleared, so later paints take the
                        // plain blit path.
                        g.Dispose();
                        if (ItiApp.MainFrame.RefreshDrawCount > 0)
                            ItiApp.MainFrame.RefreshDrawCount--;
                        if (ItiApp.MainFrame.RefreshDrawCount == 0)
                            ItiApp.MainFrame.IsRefreshWorkspaceBack = false;
                    }

                }
            }
            catch (Exception)
            {
            }

            // Any exception inside the try is swallowed, and this release still runs for an HDC
            // left held.
            if (hdc != IntPtr.Zero)
            {
                graphics.ReleaseHdc();
                hdc = IntPtr.Zero;
            }

            // In mark-sheet mode, bitmap started as the filtered copy from Apply, and the local
            // reference is disposed here.
            if (Document.m_bPrintMarkSheet)
                bitmap.Dispose();
            // Restoring the saved state undoes the page unit, clip and transforms set above.
            graphics.Restore(graphicsContainer);
        }
        #endregion

        #region Adjust Offset Functions
        #endregion

    }

}
