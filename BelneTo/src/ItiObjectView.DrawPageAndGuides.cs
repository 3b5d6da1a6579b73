/*
 * Draws the editing canvas for a label document: the background image, the paper and
 * printable-area frames, and the vertical and horizontal guides. It also prints an
 * offset-calibration mark and inserts a rectangle object after a drag-drop. Every drawing routine
 * uses the same layout: in screen mode the image's top-left corner sits half an image width and
 * half an image height from the canvas origin. DrawPageArea caches the printer's printable area in
 * rtfRealPrintArea and marks it loaded with bIsGot_print_area_info. DrawBackImage shares an
 * off-screen compatible DC and bitmap with the main frame. It uses IsRefreshWorkspaceBack and
 * RefreshDrawCount to choose between rebuilding that cached picture and blitting it again.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using BelneTo;
using BelneTo.MainClasses;
using BelneTo.Objects;

namespace BelneTo
{
    partial class ItiObjectView
    {
        #region 绘图函数
        /// <summary>
        /// 绘制页面区
        /// </summary>
        private void DrawPageArea(Graphics graphics)
        {
            // Nothing is drawn without a background image, and the pixel-unit branches below need
            // its resolution.
            if (Document.BackgroundImage == null)
                return;
            // m_PaperSize is in hundredths of an inch. Multiplying by 72/100 gives points, and
            // multiplying by the image DPI/100 gives pixels. Landscape swaps the two sides, so a
            // portrait size of 850×1100 becomes 612×792 points, or 792×612 points in landscape.
            SizeF szfInch;
            if (Document.m_bPrintPortrait)
            {
                if (!ItiDocument.DisplaySystemPixelUnit)
                    szfInch = new SizeF(Document.m_PaperSize.Width * 72.0f / 100f, Document.m_PaperSize.Height * 72.0f / 100f);
                else
                    szfInch = new SizeF((float)Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100f, (float)Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100f);
            }
            else
            {
                if (!ItiDocument.DisplaySystemPixelUnit)
                    szfInch = new SizeF(Document.m_PaperSize.Height * 72.0f / 100f, Document.m_PaperSize.Width * 72.0f / 100f);
                else
                    szfInch = new SizeF((float)Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100f, (float)Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100f);
            }

            SizeF szfInch2;
            // The printer lookup below runs only until the printable area has been cached once.
            if (!this.bIsGot_print_area_info)
            {
                // With no printers installed, the area is emptied and the method returns before
                // setting the flag. The lookup is therefore retried on each call, and no frame is
                // drawn.
                if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count < 1)
                {
                    rtfRealPrintArea = new RectangleF(0, 0, 0, 0);
                    return;
                }
                // The document's printer counts only if its name exactly matches one of the
                // installed printer names.
                bool bIsExist = false;
                foreach (string s in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    if (ItiApp.MainFrame.Document.m_strPrinterName == s)
                    {
                        bIsExist = true;
                        break;
                    }

                System.Drawing.Printing.PrintDocument pdoc = ItiApp.MainFrame.printDocument;
                // For an unknown printer, a new PrintDocument is used, which targets the system
                // default printer. Its paper size overwrites the document's paper size, so szfInch
                // is computed again from the new size.
                if (!bIsExist)
                {
                    pdoc = new System.Drawing.Printing.PrintDocument();
                    try
                    {
                        // If reading the default paper size fails, the error is logged and the
                        // document keeps its previous paper size.
                        Document.m_PaperSize = pdoc.DefaultPageSettings.PaperSize;
                    }
                    catch (Exception e)
                    {
                        ItiApp.WriteEVNETECLogFile(e.ToString());
                    }
                    pdoc.DefaultPageSettings.Landscape = !Document.m_bPrintPortrait;
                    if (Document.m_bPrintPortrait)
                    {
                        if (!ItiDocument.DisplaySystemPixelUnit)
                            szfInch = new SizeF(Document.m_PaperSize.Width * 72.0f / 100f, Document.m_PaperSize.Height * 72.0f / 100f);
                        else
                            szfInch = new SizeF((float)Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100f, (float)Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100f);
                    }
                    else
                    {
                        if (!ItiDocument.DisplaySystemPixelUnit)
                            szfInch = new SizeF(Document.m_PaperSize.Height * 72.0f / 100f, Document.m_PaperSize.Width * 72.0f / 100f);
                        else
                            szfInch = new SizeF((float)Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100f, (float)Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100f);
                    }
                }
                else
                    pdoc.PrinterSettings.PrinterName = ItiApp.MainFrame.Document.m_strPrinterName;
                {
                    // This block runs for both a known and an unknown printer. It reads the
                    // printable area, which PrintableArea gives in hundredths of an inch.
                    RectangleF tempRect = new RectangleF();
                    try
                    {
                        // For landscape, width and height are swapped while the left and top
                        // margins are kept as read.
                        if (!Document.m_bPrintPortrait)
                        {
                            //横向打印时
                            tempRect = pdoc.DefaultPageSettings.PrintableArea;
                            tempRect = new RectangleF(tempRect.Left, tempRect.Top, tempRect.Height, tempRect.Width);
                        }
                        else
                            tempRect = pdoc.DefaultPageSettings.PrintableArea;
                    }
                    catch (Exception e)
                    {
                        // If reading the area fails, tempRect stays empty, so the dashed frame
                        // later collapses to a point at the page origin.
                        ItiApp.WriteEVNETECLogFile(e.ToString());
                    }
                    // 0.72 converts hundredths of an inch to points. In pixel mode the horizontal
                    // resolution is used for both axes.
                    float fp = 0;
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        fp = 0.72f;
                    else
                        fp = Document.BackgroundImage.HorizontalResolution / 100.0f;
                    // Example in point mode: a printable area of 25, 25, 800, 1050 becomes 18, 18,
                    // 576, 756.
                    rtfRealPrintArea = new RectangleF(tempRect.Left * fp, tempRect.Top * fp, tempRect.Width * fp, tempRect.Height * fp);
                    // From here on the cached rectangle is reused for as long as the flag stays
                    // true, even if the printer or paper changes.
                    bIsGot_print_area_info = true;
                }
            }
            szfInch2 = new SizeF(szfInch);
            // The container keeps the reset and scale below from leaking into the caller's
            // transform once EndContainer runs.
            GraphicsContainer gContainer = graphics.BeginContainer();
            graphics.ResetTransform();
            // Every coordinate below is multiplied by m_fZoom, and this 1/zoom scale cancels it.
            // For example, at zoom 2 a tempFrame width of 300 gives 600, which is drawn at 300.
            graphics.ScaleTransform(1 / Document.m_fZoom, 1 / Document.m_fZoom, MatrixOrder.Append);
            SizeF tempFrame;
            Bitmap bmp = Document.BackgroundImage;
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                // tempFrame is half the image size in points (pixels / DPI × 72) or in pixels. The
                // page frame starts there, at the image's top-left corner.
                tempFrame = new SizeF(bmp.Width / bmp.HorizontalResolution, bmp.Height / bmp.VerticalResolution);
                tempFrame = new SizeF(tempFrame.Width * 72.0f / 2, tempFrame.Height * 72.0f / 2);
            }
            else
                tempFrame = new SizeF((float)bmp.Width / 2, (float)bmp.Height / 2);
            // The paper size is stretched by the document's print scale, per axis.
            szfInch2 = new SizeF(szfInch2.Width * Document.m_szfPrintScale.Width, szfInch2.Height * Document.m_szfPrintScale.Height);
            float fScaleX, fScaleY;
            if (ItiRegistry.Default.ShowPaperScale)
            {
                // Because szfInch2 is szfInch times the print scale, fScaleX is m_fZoom ×
                // m_szfPrintScale.Width. The printable-area margins are scaled with the paper.
                fScaleX = Document.m_fZoom * szfInch2.Width / szfInch.Width;
                fScaleY = Document.m_fZoom * szfInch2.Height / szfInch.Height;
                // The dashed pen outlines the printable area, and the solid red rectangle outlines
                // the whole scaled paper.
                Pen pen1 = new Pen(Color.Red);
                pen1.DashStyle = DashStyle.Dash;
                szfInch2 = new SizeF(Document.m_fZoom * szfInch2.Width, Document.m_fZoom * szfInch2.Height);
                // If szfInch has a zero side, fScaleX or fScaleY is not finite and the dashed
                // frame is not meaningful.
                graphics.DrawRectangle(Pens.Red, tempFrame.Width * Document.m_fZoom, tempFrame.Height * Document.m_fZoom, szfInch2.Width, szfInch2.Height);
                //绘制可打印区域边界
                graphics.DrawRectangle(pen1,
                                       tempFrame.Width * Document.m_fZoom + rtfRealPrintArea.Left * fScaleX,
                                       tempFrame.Height * Document.m_fZoom + rtfRealPrintArea.Top * fScaleY,
                                       rtfRealPrintArea.Width * fScaleX,
                                       rtfRealPrintArea.Height * fScaleY);
            }
            // Restores the caller's transform saved at BeginContainer.
            graphics.EndContainer(gContainer);
        }
        private void DrawGuideLine(object sender, Graphics graphics)
        {
            Size size;
            if(!ItiDocument.DisplaySystemPixelUnit)
                size = new Size(Convert.ToInt32(72 * Document.BackgroundImage.Width / Document.BackgroundImage.HorizontalResolution), Convert.ToInt32(72 * Document.BackgroundImage.Height / Document.BackgroundImage.VerticalResolution));
            else
                size = Document.BackgroundImage.Size;
            Pen pen_red = Pens.Red;
            Pen pen_blue = Pens.Blue;
            SizeF new_zoom;
            // The factor turns guide positions, given in document units, into screen pixels. Point
            // mode also applies screen resolution / 72, and pixel mode applies only the zoom.
            if(!ItiDocument.DisplaySystemPixelUnit)
                new_zoom = new SizeF(ItiApp.ScreenResolution.X / 72 * ItiApp.MainFrame.Document.m_fZoom,
                    ItiApp.ScreenResolution.Y / 72 * ItiApp.MainFrame.Document.m_fZoom);
            else
                new_zoom = new SizeF(ItiApp.MainFrame.Document.m_fZoom,
                    ItiApp.MainFrame.Document.m_fZoom);

            // Each entry must be a boxed float; unboxing any other type throws.
            foreach (object current2 in Document.m_listVGuide)
            {
                float guide = (float)current2;
                bool bSelected = false;
                foreach (object currentSelected in m_listSelectedVGuide)
                {
                    float gSelected = (float)currentSelected;
                    // A guide shows as selected only when its value exactly equals a stored
                    // selected value, with no tolerance.
                    if (guide == gSelected)
                    {
                        bSelected = true;
                        break;
                    }
                }
                // Bitmap.Width is an int, so Width / 2 truncates. A guide of 0 falls on the
                // image's left edge. Example: guide 100, width 800, factor 1.5, workspace X −50
                // gives x = 500 × 1.5 − 50 = 700. The line runs down to twice the image height,
                // which covers the canvas.
                if (bSelected)
                    graphics.DrawLine(pen_red, (guide + Document.BackgroundImage.Width / 2) * new_zoom.Width + (float)ItiApp.MainFrame.WorkspaceLocation.X, (float)ItiApp.MainFrame.WorkspaceLocation.Y, (guide + Document.BackgroundImage.Width / 2) * new_zoom.Width + (float)ItiApp.MainFrame.WorkspaceLocation.X, (float)Document.BackgroundImage.Height * 2 * new_zoom.Height + (float)ItiApp.MainFrame.WorkspaceLocation.Y);
                else
                    graphics.DrawLine(pen_blue, (guide + Document.BackgroundImage.Width / 2) * new_zoom.Width + (float)ItiApp.MainFrame.WorkspaceLocation.X, (float)ItiApp.MainFrame.WorkspaceLocation.Y, (guide + Document.BackgroundImage.Width / 2) * new_zoom.Width + (float)ItiApp.MainFrame.WorkspaceLocation.X, (float)Document.BackgroundImage.Height * 2 * new_zoom.Height + (float)ItiApp.MainFrame.WorkspaceLocation.Y);
            }
            // Horizontal guides mirror the vertical ones: they are measured from the image's top
            // edge and span twice the image width.
            foreach (object current3 in Document.m_listHGuide)
            {
                float guide2 = (float)current3;
                bool bSelected2 = false;
                foreach (object currentSelected2 in m_listSelectedHGuide)
                {
                    float gSelected2 = (float)currentSelected2;
                    if (guide2 == gSelected2)
                    {
                        bSelected2 = true;
                        break;
                    }
                }
                if (bSelected2)
                {
                    graphics.DrawLine(pen_red, (float)ItiApp.MainFrame.WorkspaceLocation.X, (guide2 + Document.BackgroundImage.Height / 2) * new_zoom.Height + (float)ItiApp.MainFrame.WorkspaceLocation.Y, (float)Document.BackgroundImage.Width * 2 * new_zoom.Width + (float)ItiApp.MainFrame.WorkspaceLocation.X, (guide2 + Document.BackgroundImage.Height / 2) * new_zoom.Height + (float)ItiApp.MainFrame.WorkspaceLocation.Y);
                }
                else
                    graphics.DrawLine(pen_blue, (float)ItiApp.MainFrame.WorkspaceLocation.X, (guide2 + Document.BackgroundImage.Height / 2) * new_zoom.Height + (float)ItiApp.MainFrame.WorkspaceLocation.Y, (float)Document.BackgroundImage.Width * 2 * new_zoom.Width + (float)ItiApp.MainFrame.WorkspaceLocation.X, (guide2 + Document.BackgroundImage.Height / 2) * new_zoom.Height + (float)ItiApp.MainFrame.WorkspaceLocation.Y);
            }
        }
        public void DrawBackImage(object sender, Graphics graphics,bool bprint, bool bPDF)
        {
            // There is nothing to draw without a background image.
            if (Document.BackgroundImage == null)
                return;
            // The container restores PageUnit, transform and clip, all of which are changed below,
            // when EndContainer runs at the end.
            GraphicsContainer gContainer = graphics.BeginContainer();
            float dpix = graphics.DpiX;
            float dpiy = graphics.DpiY;
            // The cached off-screen path is only taken at zoom 1 or below. Larger zooms always
            // draw directly onto graphics.
            float enable_paper_area_amend_zoom = 1.0f;
            SizeF tempFrame;
            Bitmap bmp = Document.BackgroundImage;
            // For a mark-sheet print the image is converted to a grayscale copy using BT.709
            // weights. The document image itself is left unchanged, and the copy is disposed near
            // the end of the method.
            if (this.Document.m_bPrintMarkSheet)
            {
                var filter = new AForge.Imaging.Filters.Grayscale(0.2125, 0.7154, 0.0721);
                bmp = filter.Apply(this.Document.BackgroundImage);
            }
            // tempFrame is half the image size, in points or in pixels to match PageUnit.
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                graphics.PageUnit = GraphicsUnit.Point;
                tempFrame = new SizeF(bmp.Width / bmp.HorizontalResolution, bmp.Height / bmp.VerticalResolution);
                tempFrame = new SizeF(tempFrame.Width * 72.0f / 2, tempFrame.Height * 72.0f / 2);
            }
            else
            {
                graphics.PageUnit = GraphicsUnit.Pixel;
                tempFrame = new SizeF((float)bmp.Width / 2, (float)bmp.Height / 2);
            }

            PointF offsetInCurrentUnit = ItiDocument.GetValueInCurrentUnit(Document.m_ptfOffset, true);
            // The canvas is four half-frames (twice the image) plus the offset, which is converted
            // from points using 100 per inch when printing or the screen DPI otherwise. Example: a
            // half width of 400 at 96 DPI with an offset of 36 gives 1600 + 48 = 1648.
            RectangleF rect = new RectangleF(0, 0, tempFrame.Width * (bprint ? 4 : 4) + (bprint ? 100 : dpix) * Document.m_ptfOffset.X / 72,
                                                 tempFrame.Height * (bprint ? 4 : 4) + (bprint ? 100 : dpix) * Document.m_ptfOffset.Y / 72);
            IntPtr screenDC = IntPtr.Zero;
            // An HDC is taken only on screen at low zoom. While it is held, GDI+ drawing on
            // graphics is blocked, so every path releases it before or instead of using graphics.
            if (!bprint && ItiApp.MainFrame.Document.m_fZoom <= enable_paper_area_amend_zoom)
                screenDC = graphics.GetHdc();
            Graphics hgraphics = null;
            Size sizeWorkspace = new Size();
            if (!bprint)
                sizeWorkspace = ItiApp.MainFrame.Workspace.Size;
            try
            {
                // A refresh request rebuilds the off-screen DC and bitmap for the current canvas
                // size and zoom.
                if (!bprint && ItiApp.MainFrame.IsRefreshWorkspaceBack && ItiApp.MainFrame.Document.m_fZoom <= enable_paper_area_amend_zoom)
                {
                    if (ItiApp.MainFrame.WorkspaceCompatibleDC != IntPtr.Zero)
                    {
                        // The old DC is deleted before its bitmap, so the bitmap is no longer
                        // selected when DeleteObject runs.
                        Win32.GDI.DeleteDC(ItiApp.MainFrame.WorkspaceCompatibleDC);
                        ItiApp.MainFrame.WorkspaceCompatibleDC = IntPtr.Zero;
                    }
                    ItiApp.MainFrame.WorkspaceCompatibleDC = Win32.GDI.CreateCompatibleDC(screenDC);

                    if (ItiApp.MainFrame.WorkspaceCompatibleBmp != IntPtr.Zero)
                    {
                        Win32.GDI.DeleteObject(ItiApp.MainFrame.WorkspaceCompatibleBmp);
                        ItiApp.MainFrame.WorkspaceCompatibleBmp = IntPtr.Zero;
                    }
                    // The bitmap is made 5% larger than the zoomed canvas. Example: 1648×1200 at
                    // zoom 0.5 gives 865×630.
                    ItiApp.MainFrame.WorkspaceCompatibleBmp = Win32.GDI.CreateCompatibleBitmap(
                        screenDC,
                        Convert.ToInt32(rect.Width * ItiApp.MainFrame.Document.m_fZoom * 1.05f),
                        Convert.ToInt32(rect.Height * ItiApp.MainFrame.Document.m_fZoom * 1.05f)
                        );
                    // If the bitmap cannot be created, the HDC is released at once. The
                    // WorkspaceCompatibleBmp == Zero test below then sends drawing to the direct
                    // path on graphics.
                    if (ItiApp.MainFrame.WorkspaceCompatibleBmp == IntPtr.Zero)
                    {
                        graphics.ReleaseHdc();
                        screenDC = IntPtr.Zero;
                    }
                    else
                        Win32.GDI.SelectObject(ItiApp.MainFrame.WorkspaceCompatibleDC, ItiApp.MainFrame.WorkspaceCompatibleBmp);
                }

                SizeF sizeofpaper;
                // This is the same paper-size conversion as in DrawPageArea, and it is stretched
                // by the print scale next.
                if (Document.m_bPrintPortrait)
                {
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        sizeofpaper = new SizeF((float)Document.m_PaperSize.Width * 72.0f / 100f, (float)Document.m_PaperSize.Height * 72.0f / 100f);
                    else
                        sizeofpaper = new SizeF((float)Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100f, (float)Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100f);
                }
                else
                {
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        sizeofpaper = new SizeF((float)Document.m_PaperSize.Height * 72.0f / 100f, (float)Document.m_PaperSize.Width * 72.0f / 100f);
                    else
                        sizeofpaper = new SizeF((float)Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100f, (float)Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100f);
                }
                sizeofpaper = new SizeF(sizeofpaper.Width * Document.m_szfPrintScale.Width, sizeofpaper.Height * Document.m_szfPrintScale.Height);

                // This alpha, out of 255, darkens the whole image. The paper area is then drawn
                // again on top at full strength, so only the part outside the paper looks dimmed.
                int _opacity = 90;// 设置透明度
                // On screen with no refresh pending, the cached picture is copied to the screen,
                // shifted by the workspace scroll position, and nothing is redrawn.
                if (!bprint && !ItiApp.MainFrame.IsRefreshWorkspaceBack && ItiApp.MainFrame.Document.m_fZoom <= enable_paper_area_amend_zoom)
                {
                    Win32.GDI.BitBlt(screenDC, 0, 0, sizeWorkspace.Width, sizeWorkspace.Height,
                                                  ItiApp.MainFrame.WorkspaceCompatibleDC,
                                                  -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.X), -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.Y),
                                                  Win32.GDI.TernaryRasterOperations.SRCCOPY);
                    graphics.ReleaseHdc();
                    screenDC = IntPtr.Zero;
                }
                else if (bprint || ItiApp.MainFrame.Document.m_fZoom > enable_paper_area_amend_zoom || ItiApp.MainFrame.WorkspaceCompatibleBmp == IntPtr.Zero)
                {
                    graphics.SetClip(rect);
                    graphics.FillRectangle(bprint ? Brushes.White : Brushes.LightGray, rect);
                    // The image is drawn centred on the origin. It is rotated about its centre,
                    // then moved by one half-frame when printing or two on screen, plus the
                    // offset. On screen it therefore spans half-frames 1 to 3 of the
                    // four-half-frame canvas.
                    graphics.RotateTransform(Document.m_fAngle, MatrixOrder.Append);
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        graphics.TranslateTransform(tempFrame.Width * (bprint ? 1 : 2) + Document.m_ptfOffset.X,
                                                    tempFrame.Height * (bprint ? 1 : 2) + Document.m_ptfOffset.Y, MatrixOrder.Append);
                    else
                        graphics.TranslateTransform(tempFrame.Width * (bprint ? 1 : 2) + (bprint ? 100 : dpix) * Document.m_ptfOffset.X / 72,
                                                    tempFrame.Height * (bprint ? 1 : 2) + (bprint ? 100 : dpiy) * Document.m_ptfOffset.Y / 72, MatrixOrder.Append);
                    graphics.DrawImage(bmp, new RectangleF(-tempFrame.Width, -tempFrame.Height, 2 * tempFrame.Width, 2 * tempFrame.Height));
                    graphics.FillRectangle(new SolidBrush(Color.FromArgb(_opacity, 0, 0, 0)), new RectangleF(-tempFrame.Width, -tempFrame.Height, 2 * tempFrame.Width, 2 * tempFrame.Height));
                    // With the paper area disabled, the full image is drawn again, which cancels
                    // the dimming.
                    if (ItiApp.DisablePaperArea)
                        graphics.DrawImage(bmp, new RectangleF(-tempFrame.Width, -tempFrame.Height, 2 * tempFrame.Width, 2 * tempFrame.Height));
                    else
                        graphics.DrawImage(bmp, new RectangleF(-tempFrame.Width, -tempFrame.Height,
                                                           sizeofpaper.Width > 2 * tempFrame.Width ? 2 * tempFrame.Width : sizeofpaper.Width,
                                                           sizeofpaper.Height > 2 * tempFrame.Height ? 2 * tempFrame.Height : sizeofpaper.Height),
                                                  new RectangleF(0.0f, 0.0f,
                                                                 sizeofpaper.Width > 2 * tempFrame.Width ? 2 * tempFrame.Width : sizeofpaper.Width,
                                                                 sizeofpaper.Height > 2 * tempFrame.Height ? 2 * tempFrame.Height : sizeofpaper.Height),
                                                  ItiDocument.DisplaySystemPixelUnit ? GraphicsUnit.Pixel : GraphicsUnit.Point);
                }
                else
                {
                    // This path renders into the cached DC; it is reached on screen when a refresh
                    // is requested at zoom 1 or below and the bitmap exists.
                    hgraphics = Graphics.FromHdc(ItiApp.MainFrame.WorkspaceCompatibleDC);
                    hgraphics.ResetTransform();
                    // The clip is set while the transform is still the identity, so it applies in
                    // unzoomed device units.
                    hgraphics.SetClip(rect);
                    hgraphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom,
                                             ItiApp.MainFrame.Document.m_fZoom);
                    hgraphics.FillRectangle(bprint ? Brushes.White : Brushes.LightGray, rect);
                    hgraphics.RotateTransform(Document.m_fAngle, MatrixOrder.Append);
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        hgraphics.TranslateTransform(tempFrame.Width * (bprint ? 1 : 2) + Document.m_ptfOffset.X,
                            tempFrame.Height * (bprint ? 1 : 2) + Document.m_ptfOffset.Y, MatrixOrder.Append);
                    else
                    {
                        // In pixel mode the translation is appended after the zoom scale, so it is
                        // multiplied by m_fZoom to stay in step with the scaled image.
                        hgraphics.TranslateTransform((tempFrame.Width * (bprint ? 1 : 2) + (bprint ? 100 : dpix) * Document.m_ptfOffset.X / 72) * ItiApp.MainFrame.Document.m_fZoom,
                                                     (tempFrame.Height * (bprint ? 1 : 2) + (bprint ? 100 : dpiy) * Document.m_ptfOffset.Y / 72) * ItiApp.MainFrame.Document.m_fZoom,
                                                     MatrixOrder.Append);
                    }
                    hgraphics.DrawImage(bmp, new RectangleF(-tempFrame.Width, -tempFrame.Height, 2 * tempFrame.Width, 2 * tempFrame.Height));
                    hgraphics.FillRectangle(new SolidBrush(Color.FromArgb(_opacity, 0, 0, 0)), new RectangleF(-tempFrame.Width, -tempFrame.Height, 2 * tempFrame.Width, 2 * tempFrame.Height));
                    if (ItiApp.DisablePaperArea)
                        hgraphics.DrawImage(bmp, new RectangleF(-tempFrame.Width, -tempFrame.Height, 2 * tempFrame.Width, 2 * tempFrame.Height));
                    else
                        hgraphics.DrawImage(bmp, new RectangleF(-tempFrame.Width, -tempFrame.Height,
                                                            sizeofpaper.Width > 2 * tempFrame.Width ? 2 * tempFrame.Width : sizeofpaper.Width,
                                                            sizeofpaper.Height > 2 * tempFrame.Height ? 2 * tempFrame.Height : sizeofpaper.Height),
                                                   new RectangleF(0.0f, 0.0f,
                                                                sizeofpaper.Width > 2 * tempFrame.Width ? 2 * tempFrame.Width : sizeofpaper.Width,
                                                                sizeofpaper.Height > 2 * tempFrame.Height ? 2 * tempFrame.Height : sizeofpaper.Height),
                                                                ItiDocument.DisplaySystemPixelUnit ? GraphicsUnit.Pixel : GraphicsUnit.Point);

                    // The freshly rendered cache is copied to the screen. bTempFlag limits the
                    // copy to the image size rather than the workspace size.
                    if (!bprint && ItiApp.MainFrame.IsRefreshWorkspaceBack)
                    {
                        if (ItiApp.MainFrame.bTempFlag)
                            Win32.GDI.BitBlt(screenDC, 0, 0, (int)tempFrame.Width * 2, (int)tempFrame.Height * 2,
                                                      ItiApp.MainFrame.WorkspaceCompatibleDC,
                                                      -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.X), -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.Y),
                                                      Win32.GDI.TernaryRasterOperations.SRCCOPY);
                        else
                            Win32.GDI.BitBlt(screenDC, 0, 0, sizeWorkspace.Width, sizeWorkspace.Height,
                                                  ItiApp.MainFrame.WorkspaceCompatibleDC,
                                                  -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.X), -Convert.ToInt32(ItiApp.MainFrame.WorkspaceLocation.Y),
                                                  Win32.GDI.TernaryRasterOperations.SRCCOPY);
                        graphics.ReleaseHdc();
                        screenDC = IntPtr.Zero;
                    }

                    hgraphics.Dispose();
                    // Each rebuild consumes one pending refresh. When the count reaches zero, or
                    // was already zero, later paints go back to blitting the cache.
                    if (ItiApp.MainFrame.RefreshDrawCount > 0)
                        ItiApp.MainFrame.RefreshDrawCount -= 1;
                    if (ItiApp.MainFrame.RefreshDrawCount == 0)
                        ItiApp.MainFrame.IsRefreshWorkspaceBack = false;
                }
            }
            catch
            {
            }

            // This releases the HDC if it is still held, including after an exception was
            // swallowed above.
            if (screenDC != IntPtr.Zero)
            {
                graphics.ReleaseHdc();
                screenDC = IntPtr.Zero;
            }
            if (this.Document.m_bPrintMarkSheet)
            {
                // Only the grayscale copy is disposed; the document's own image is never disposed
                // here.
                bmp.Dispose();
            }
            graphics.EndContainer(gContainer);
        }
        /// <summary>
        /// 打印用于调整偏移的标记
        /// </summary>
        internal static void PrintForAdjustOffset(Graphics graphics, PointF ptHardMargin)
        {
            // Works in points from the physical page corner. The hard margin, in hundredths of an
            // inch, is subtracted; for example a margin of 25 shifts by −18 points.
            graphics.PageUnit = GraphicsUnit.Point;
            graphics.TranslateTransform(-72f * ptHardMargin.X / 100f, -72f * ptHardMargin.Y / 100f, MatrixOrder.Append);
            float penWidth = 6f;
            Pen pen = new Pen(Color.Black, penWidth);
            // An inset 6-point pen keeps the border inside AdjustOffsetRect instead of straddling
            // its edge.
            pen.Alignment = PenAlignment.Inset;
            graphics.DrawRectangle(pen, ItiDocument.AdjustOffsetRect);
            // The cap outline is in pen-width units, with the tip at (0,0), the wings at y = −3
            // and a notch at (0,−2).
            Point[] arrowPoints = new Point[]{
                    new Point(-1, -3),
                    new Point(0, 0),
                    new Point(1, -3),
                    new Point(0, -2),
                    new Point(-1, -3)
                };
            GraphicsPath capPath = new GraphicsPath();
            capPath.AddPolygon(arrowPoints);
            capPath.AddPolygon(arrowPoints);
            // The path is given as the stroke path with an inset of 1, and WidthScale enlarges the
            // head to 1.7 times the pen width.
            CustomLineCap arrowCap = new CustomLineCap(capPath, null, LineCap.Custom, 1f);
            arrowCap.WidthScale = 1.7f;
            pen.CustomEndCap = arrowCap;
            // The arrow head is at the end point, so it points up and left toward (100,100).
            graphics.DrawLine(pen, 170, 170, 100, 100);
        }
        #endregion
        #region 按键事件

        private void DragDropInsertObject(int col = 1, int row = 0)
        {
            // The new rectangle copies the region of _preview1ClickObject, which must be set
            // before this call. col and row default to field 1, row 0.
            ItiRect _object = new ItiRect(Document);
            _object.Region = _preview1ClickObject.Region;
            _object.TableRowIndex = row;
            _object.TableFieldIndex = col;
            // The object is added to the document and to the selection before any cell-editing
            // check, so a failed check does not remove it here.
            Document.m_listObjects.Add(_object);
            _selected_objects.Add(_object);
            _object.SetSelection = true;

            //This action must be placed in the last, not to be re-sorted;
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null
                && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
            {
                // This runs only while a forced-edit label table is in the EDITING state.
                bool processResult = ProcessRectObjInCellEditing();
                if (!processResult)
                {
                    // On failure the mouse-down point is reset to the (−1, −1) marker and the
                    // workspace is not invalidated.
                    this.m_ptLBtnDown = new PointF(-1, -1);
                    return;
                }
            }

            //draw
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        #endregion
    }
}
