/*
 * Draws one page of the document, either to the screen or to a printer or PDF target, by layering
 * the background image, paper area, paper-name label, dot grid, drawing objects, a one-click
 * preview, virtual guides and an ink-saving overlay. The transforms are built in a saved graphics
 * state from the unit mode, zoom, workspace scroll, margins and print scale, and that state is
 * restored before the screen-only outlines, guides and edit highlight are drawn. Along the way it
 * writes resolution, stretch and coordinate factors into ItiApp static fields. In continuous mode
 * the objects are redrawn once per visible page, each shifted down by a page height and then moved
 * back. The dot grid goes straight onto the device context with SetPixel, either under or over the
 * objects depending on a document flag.
 */
using System;
using System.Drawing;
using BelneTo.Objects;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BelneTo
{
    partial class ItiObjectView : IDisposable
    {
        /// <summary>
        /// Paints the document onto graphics; bprint selects the print path, bPDF is passed on to
        /// every Draw call, ptMargin is read as hundredths of an inch (divided by 100) and
        /// ptCoordinate as points (divided by 72). Without a background image nothing is drawn and
        /// no ItiApp field is updated.
        /// </summary>
        public void Paint(object sender, Graphics graphics, bool bprint,bool bPDF, PointF ptMargin, PointF ptCoordinate)
        {
            DateTime dt = DateTime.Now;
            if (Document.BackgroundImage == null)
                return;

            float magnification = 1.0f;
            // All transforms below are set inside this saved state. Restore further down brings
            // back the caller's state, so outlines and guides drawn after it use the caller's
            // transform. (Mono's BeginContainer shifts and clips what is drawn in a partial repaint.)
            GraphicsState bkContainer = graphics.Save();

            // Starts from an identity matrix so that every translation and scale below is built
            // from scratch and not stacked on the caller's transform.
            graphics.ResetTransform();

            // The static DisplaySystemPixelUnit flag picks the unit that every size below is
            // computed in: points (1/72 inch) when false, pixels at the background image's
            // resolution when true.
            if (ItiDocument.DisplaySystemPixelUnit == false)
                graphics.PageUnit = GraphicsUnit.Point;
            else
                graphics.PageUnit = GraphicsUnit.Pixel;

            // Paper sizes are read as hundredths of an inch, and landscape swaps width and height.
            // For example, 850 x 1100 in portrait point mode gives 612 x 792 points, and in
            // landscape 792 x 612.
            SizeF szfPaper;   // 用紙のサイズ(ポイント単位)
            if (Document.m_bPrintPortrait == true)
                if (ItiDocument.DisplaySystemPixelUnit == false)
                    szfPaper = new SizeF(Document.m_PaperSize.Width * 72.0f / 100.0f, Document.m_PaperSize.Height * 72.0f / 100.0f);
                else
                    szfPaper = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100.0f);
            else
                if (ItiDocument.DisplaySystemPixelUnit == false)
                    szfPaper = new SizeF(Document.m_PaperSize.Height * 72.0f / 100.0f, Document.m_PaperSize.Width * 72.0f / 100.0f);
                else
                    szfPaper = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100.0f);

            // 印刷の場合、表示する用紙の大きさを実際の大きさに拡大する
            if (bprint == true && ItiDocument.DisplaySystemPixelUnit == true)
                graphics.ScaleTransform(graphics.DpiX / Document.BackgroundImage.HorizontalResolution, graphics.DpiY / Document.BackgroundImage.VerticalResolution, MatrixOrder.Append);

            // The screen path maps document coordinates through the workspace scroll and the zoom,
            // while the print path maps them through margins, the print origin and either a
            // fit-to-page or a print scale.
            if (bprint == false)
            {
                // The offset is divided by zoom because the zoom scale is appended after it. At
                // zoom 2 and a workspace location of (100, 50), a translation of (50, 25) ends up
                // as (100, 50) on screen. In point units the screen pixels are turned into points first.
                PointF ptfWorkspace = ItiDocument.DisplaySystemPixelUnit ? new PointF(ItiApp.MainFrame.WorkspaceLocation.X / ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.WorkspaceLocation.Y / ItiApp.MainFrame.Document.m_fZoom) : ConvertToUnitPoint(ItiApp.MainFrame.WorkspaceLocation);
                // With no MatrixOrder given, this translation is prepended to the identity matrix,
                // so the zoom appended next is applied after it.
                graphics.TranslateTransform(ptfWorkspace.X, ptfWorkspace.Y);

                // 文書の表示倍率に変更
                graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom, MatrixOrder.Append);
            }
            else
            {
                // In point mode the margin is turned from hundredths of an inch into points and
                // taken away, and ptCoordinate, already in points, is added. A margin of 25 moves
                // the drawing by -18 points.
                if (ItiDocument.DisplaySystemPixelUnit == false)
                {
                    graphics.TranslateTransform(-72.0f * ptMargin.X / 100.0f, -72.0f * ptMargin.Y / 100.0f, MatrixOrder.Append);
                    graphics.TranslateTransform(ptCoordinate.X, ptCoordinate.Y, MatrixOrder.Append);
                }
                else
                {
                    // In pixel mode both offsets become device pixels. At 600 dpi a margin of 25
                    // gives -150 pixels, and a ptCoordinate of 36 points gives +300 pixels.
                    graphics.TranslateTransform(-graphics.DpiX * ptMargin.X / 100.0f, -graphics.DpiY * ptMargin.Y / 100.0f, MatrixOrder.Append);
                    graphics.TranslateTransform(graphics.DpiX * ptCoordinate.X / 72.0f, graphics.DpiY * ptCoordinate.Y / 72.0f, MatrixOrder.Append);
                }

                // Stretching applies only when the background image is printed. The paper is then
                // measured from m_printPaperSize, not from the on-screen m_PaperSize.
                if (Document.m_bStretchToPage == true && Document.m_bPrintBackImage == true)
                {
                    if (Document.m_bPrintPortrait == true)
                        if (ItiDocument.DisplaySystemPixelUnit == false)
                            szfPaper = new SizeF(Document.m_printPaperSize.Width * 72.0f / 100.0f, Document.m_printPaperSize.Height * 72.0f / 100.0f);
                        else
                            szfPaper = new SizeF(Document.m_printPaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_printPaperSize.Height * Document.BackgroundImage.VerticalResolution / 100.0f);
                    else
                        if (ItiDocument.DisplaySystemPixelUnit == false)
                            szfPaper = new SizeF(Document.m_printPaperSize.Height * 72.0f / 100.0f, Document.m_printPaperSize.Width * 72.0f / 100.0f);
                        else
                            szfPaper = new SizeF(Document.m_printPaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_printPaperSize.Width * Document.BackgroundImage.VerticalResolution / 100.0f);

                    // The image size is taken in the same unit as the paper so the two aspect
                    // ratios can be compared. In point mode a 2480-pixel-wide image at 300 dpi is
                    // 595.2 points wide.
                    Bitmap bm = Document.BackgroundImage;
                    SizeF szImage;
                    if (ItiDocument.DisplaySystemPixelUnit == false)
                        szImage = new SizeF(72.0f * bm.Width / bm.HorizontalResolution, 72.0f * bm.Height / bm.VerticalResolution);
                    else
                        szImage = (SizeF)bm.Size;

                    // 縦横比を維持して用紙に合わせて拡大縮小する
                    if (szfPaper.Height / szfPaper.Width > szImage.Height / szImage.Width)
                    {
                        // Here the paper is relatively taller than the image, so width is the
                        // limiting side. For a 612 x 792 point paper and a 720 x 720 point image,
                        // 792/612 is about 1.29, which is more than 1, so the scale is 612/720 =
                        // 0.85 and the image fills the paper's width.
                        magnification = szfPaper.Width / szImage.Width;
                        graphics.ScaleTransform(magnification, magnification, MatrixOrder.Append);
                    }
                    else
                    {
                        // Here height is the limiting side, so the image is scaled to the paper
                        // height and keeps its aspect ratio, with the width leaving a margin.
                        magnification = szfPaper.Height / szImage.Height;
                        graphics.ScaleTransform(magnification, magnification, MatrixOrder.Append);
                    }
                }
                else
                {
                    // Without stretching, the print scale is undone by its inverse. A print scale
                    // of 2 x 2 draws at half size.
                    graphics.ScaleTransform (1.0f / Document.m_szfPrintScale.Width, 1.0f / Document.m_szfPrintScale.Height, MatrixOrder.Append);
                }
            }

            // 画像を印刷
            if (!(bprint == true && Document.m_bPrintBackImage == false)
                || Document.m_bPrintMarkSheet == true)            // マーカーシートの互換性のため
            {
                // The background is drawn on screen, or when printing with m_bPrintBackImage set,
                // and it is always drawn when m_bPrintMarkSheet is set.
                DrawBackImage (sender, graphics, bprint, bPDF, Document.m_bStretchToPage);
            }

            // 用紙の大きさ
            if (bprint == false && ItiApp.MainFrame.bTempFlag == false)
                DrawPageArea(graphics);

            // ユーザが選択した用紙の名前を表示する
            if (bprint == false && Document != null && Document.m_PaperSize != null)
            {
                // The label's transform works in reverse order. After the reset, the appended
                // 1/zoom scale is applied after the prepended translation of half the zoomed image
                // size, so the string origin (0, -18) lands at half the image width and height,
                // and the -18 offset is shrunk by the zoom.
                if (ItiRegistry.Default.ShowPaperScale == true)
                {
                    GraphicsContainer bk1 = graphics.BeginContainer();
                    graphics.ResetTransform();
                    graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_fZoom, 1.0f / ItiApp.MainFrame.Document.m_fZoom);
                    graphics.TranslateTransform(Document.BackgroundImage.Width * ItiApp.MainFrame.Document.m_fZoom / 2.0f, Document.BackgroundImage.Height * ItiApp.MainFrame.Document.m_fZoom / 2.0f);

                    // Near alignment starts the text at the computed origin instead of centring it
                    // there.
                    StringFormat sfrmAlign = new StringFormat();
                    sfrmAlign.Alignment = StringAlignment.Near;
                    graphics.DrawString("用紙サイズ：" + Document.m_PaperSize.PaperName + "（破線の内側がプリンターで印刷可能な範囲です。）", new Font("Meiryo UI", 9), Brushes.Red, 0f, -18f, sfrmAlign);
                    graphics.EndContainer(bk1);
                }
            }

            // 格子点の範囲と間隔
            Size sizeGrid = new Size();
            // sizeGrid is the extent the grid dots cover and szGridCoordinates is the pitch
            // between dots, both in device pixels of the zoomed view.
            SizeF szGridCoordinates = new SizeF();
            // In point mode, image and grid sizes are converted from image pixels to screen
            // pixels. At zoom 1, a 96 dpi screen and a 300 dpi image 2999 pixels wide, the extent
            // is 3000 * 96 / 300 = 960 pixels.
            if (ItiDocument.DisplaySystemPixelUnit == false)
            {
                // The interactive path reads the zoom and grid pitch from MainFrame, while the
                // command-line path reads them from ItiApp.itiDoc.
                if (ItiApp.IsProcessCommandLine == false)
                {
                    if (ItiApp.MainFrame != null && Document != null && ItiApp.MainFrame._iti6document.m_ptGridSize != null && Document.BackgroundImage != null)
                    {
                        // The size is computed only when MainFrame, the document, its grid size
                        // and the background image are all present, and it stays zero otherwise.
                        sizeGrid = new Size(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * ItiApp.ScreenResolution.X * (Document.BackgroundImage.Width + 1) / Document.BackgroundImage.HorizontalResolution), Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * ItiApp.ScreenResolution.Y * (Document.BackgroundImage.Height + 1) / Document.BackgroundImage.VerticalResolution));
                        szGridCoordinates = (SizeF)new Size(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * ItiApp.ScreenResolution.X * (ItiApp.MainFrame._iti6document.m_ptGridSize.Width + 1.0f) / Document.BackgroundImage.HorizontalResolution), Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * ItiApp.ScreenResolution.Y * (ItiApp.MainFrame._iti6document.m_ptGridSize.Height + 1.0f) / Document.BackgroundImage.VerticalResolution));
                    }
                }
                else
                {
                    sizeGrid = new Size(Convert.ToInt32(ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.ScreenResolution.X * (Document.BackgroundImage.Width + 1) / Document.BackgroundImage.HorizontalResolution), Convert.ToInt32(ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.ScreenResolution.Y * (Document.BackgroundImage.Height + 1) / Document.BackgroundImage.VerticalResolution));
                    szGridCoordinates = (SizeF)new Size(Convert.ToInt32(ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.ScreenResolution.X * (ItiApp.itiDoc.m_ptGridSize.Width + 1.0f) / Document.BackgroundImage.HorizontalResolution), Convert.ToInt32(ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.ScreenResolution.Y * (ItiApp.itiDoc.m_ptGridSize.Height + 1.0f) / Document.BackgroundImage.VerticalResolution));
                }
            }
            else
            {
                // In pixel mode the extent is simply the image size times the zoom, and the pitch
                // is the grid size times the zoom.
                if (ItiApp.IsProcessCommandLine == false)
                {
                    if (ItiApp.MainFrame != null && Document != null && ItiApp.MainFrame._iti6document.m_ptGridSize != null && Document.BackgroundImage != null)
                    {
                        // Convert.ToInt32 rounds to the nearest integer, so a 1001-pixel image at
                        // zoom 0.5 gives 500 (banker's rounding of 500.5).
                        sizeGrid = new Size(Convert.ToInt32(Document.BackgroundImage.Width * ItiApp.MainFrame.Document.m_fZoom), Convert.ToInt32(Document.BackgroundImage.Height * ItiApp.MainFrame.Document.m_fZoom));
                        szGridCoordinates = new SizeF(ItiApp.MainFrame.Document.m_fZoom * ItiApp.MainFrame._iti6document.m_ptGridSize.Width, ItiApp.MainFrame.Document.m_fZoom * ItiApp.MainFrame._iti6document.m_ptGridSize.Height);
                    }
                }
                else
                {
                    // The command-line path uses the tab document's zoom and the itiDoc grid
                    // pitch.
                    sizeGrid = new Size(Convert.ToInt32(Document.BackgroundImage.Width * ItiApp.itiDoc.TabDocument.m_fZoom), Convert.ToInt32(Document.BackgroundImage.Height * ItiApp.itiDoc.TabDocument.m_fZoom));
                    szGridCoordinates = new SizeF(ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.itiDoc.m_ptGridSize.Width, ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.itiDoc.m_ptGridSize.Height);
                }
            }

            // Any zero pitch becomes 1 pixel, so a 960-pixel extent then yields 960 dot columns
            // and the loops still finish.
            szGridCoordinates = new SizeF(szGridCoordinates.Width == 0 ? 1 : szGridCoordinates.Width, szGridCoordinates.Height == 0 ? 1 : szGridCoordinates.Height);    // 目盛りピッチが0だと固まるので、=0なら1とする

	        // 画面の場合はマージン0で罫線を表示する 
            if (bprint == false && Document.m_bIsGridOn == true
                && ItiApp.MainFrame._iti6document.m_bIsGridOnTopOfObject == false)     // オブジェクトより下の場合はこちらで表示
            {
                // For the under-object grid, the extent is recomputed from the zoomed paper size
                // and replaces the image-based sizeGrid. The on-top grid further down does not get
                // this replacement.
                SizeF szGrid;
                if (Document.m_bPrintPortrait == true)
                    if (ItiDocument.DisplaySystemPixelUnit == false)
                        szGrid = new SizeF(Document.m_fZoom * Document.m_PaperSize.Width * 72.0f / 100.0f, Document.m_fZoom * Document.m_PaperSize.Height * 72.0f / 100.0f);
                    else
                        szGrid = new SizeF(Document.m_fZoom * Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_fZoom * Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100.0f);
                else
                    if (ItiDocument.DisplaySystemPixelUnit == false)
                        szGrid = new SizeF(Document.m_fZoom * Document.m_PaperSize.Height * 72.0f / 100.0f, Document.m_fZoom * Document.m_PaperSize.Width * 72.0f / 100.0f);
                    else
                        szGrid = new SizeF(Document.m_fZoom * Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_fZoom * Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100.0f);

                // The cast truncates toward zero, so 611.9 becomes 611.
                sizeGrid.Width = (int)szGrid.Width;
                sizeGrid.Height = (int)szGrid.Height;

                // The container keeps this reset and scale from leaking into the object drawing
                // that follows.
                GraphicsContainer bk1 = graphics.BeginContainer();
                graphics.ResetTransform();

                graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_fZoom, 1.0f / ItiApp.MainFrame.Document.m_fZoom);
                graphics.TranslateTransform(Document.BackgroundImage.Width / 2.0f + ItiApp.MainFrame.WorkspaceLocation.X, Document.BackgroundImage.Height / 2.0f);

                // While the HDC is held the Graphics must not be used, so GetHdc and ReleaseHdc
                // bracket only the SetPixel loop.
                IntPtr hdc = graphics.GetHdc();
                Color col = Color.Red;
                // The colour is packed as a Win32 COLORREF, with blue in the high byte and red in
                // the low byte, which is the form SetPixel takes.
                int clrGrid = 256 * 256 * ItiApp.MainFrame._iti6document.m_colorGrid.B + 256 * ItiApp.MainFrame._iti6document.m_colorGrid.G + ItiApp.MainFrame._iti6document.m_colorGrid.R;
                // SetPixel takes explicit device coordinates, so each dot is placed at half the
                // zoomed image size plus the grid offset plus the workspace location. With an
                // extent of 960 and a pitch of 48, this draws 20 columns of dots.
                for (float fx = 0; fx < sizeGrid.Width; fx += szGridCoordinates.Width)
                    for (float fy = 0; fy < sizeGrid.Height; fy += szGridCoordinates.Height)
                    {
                        // 線分ではなく、点を描く
                        Win32.GDI.SetPixel(hdc, Convert.ToInt32(Document.BackgroundImage.Width * Document.m_fZoom / 2.0f + fx + ItiApp.MainFrame.WorkspaceLocation.X), Convert.ToInt32(Document.BackgroundImage.Height * Document.m_fZoom / 2.0f + fy + ItiApp.MainFrame.WorkspaceLocation.Y), clrGrid);
                    }

                // Releases the device context before EndContainer and any further GDI+ drawing.
                graphics.ReleaseHdc(hdc);
                // Ends the container so the transform saved in it is brought back.
                graphics.EndContainer(bk1);
            }

            // The background image resolution is written into ItiApp static fields on every paint
            // that reaches this point.
            ItiApp.fSolutionX = Document.BackgroundImage.HorizontalResolution;
            ItiApp.fSolutionY = Document.BackgroundImage.VerticalResolution;

            // 用紙にストレッチする場合の倍率計算
            if (Document.m_bStretchToPage == true && Document.m_bPrintBackImage == true)
            {
                // The stretch factor is recomputed here, outside the transform code, so that
                // ItiApp.fStrechX and fStrechY hold the same uniform fit factor on screen as well
                // as in print.
                Bitmap bm = Document.BackgroundImage;
                if (Document.m_bPrintPortrait == true)
                    if (ItiDocument.DisplaySystemPixelUnit == false)
                        szfPaper = new SizeF(Document.m_printPaperSize.Width * 72.0f / 100.0f, Document.m_printPaperSize.Height * 72.0f / 100.0f);
                    else
                        szfPaper = new SizeF(Document.m_printPaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_printPaperSize.Height * Document.BackgroundImage.VerticalResolution / 100.0f);
                else
                    if (ItiDocument.DisplaySystemPixelUnit == false)
                        szfPaper = new SizeF(Document.m_printPaperSize.Height * 72.0f / 100.0f, Document.m_printPaperSize.Width * 72.0f / 100.0f);
                    else
                        szfPaper = new SizeF(Document.m_printPaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_printPaperSize.Width * Document.BackgroundImage.VerticalResolution / 100.0f);

                // The image is measured in the paper's unit, as in the print transform above.
                SizeF szImage;
                if (ItiDocument.DisplaySystemPixelUnit == false)
                    szImage = new SizeF(72.0f * bm.Width / bm.HorizontalResolution, 72.0f * bm.Height / bm.VerticalResolution);
                else
                    szImage = (SizeF)bm.Size;

                // 縦横比を維持して用紙に合わせる
                if (szfPaper.Height / szfPaper.Width > szImage.Height / szImage.Width)
                {
                    // When width limits the fit, X and Y share the width factor so the aspect
                    // ratio is kept.
                    ItiApp.fStrechX = szfPaper.Width / szImage.Width;
                    ItiApp.fStrechY = ItiApp.fStrechX;
                }
                else
                {
                    // When height limits the fit, both factors take the height ratio.
                    ItiApp.fStrechY = szfPaper.Height / szImage.Height;
                    ItiApp.fStrechX = ItiApp.fStrechY;
                }
            }
            else
            {
                // Without stretching, the factors depend on the mode. Printing with no background
                // image and no PDF uses the print scale itself. A real print uses its inverse, and
                // a print preview uses 1. A screen paint that prints the background image or
                // targets PDF assigns nothing and keeps the values from an earlier paint.
                if (Document.m_bPrintBackImage == false && bPDF == false)
                {
                    ItiApp.fStrechX = Document.m_szfPrintScale.Width;
                    ItiApp.fStrechY = Document.m_szfPrintScale.Height;
                }
                else
                {
                    if (Document.bIsPreview == false && bprint == true)
                    {
                        ItiApp.fStrechX = 1.0f / Document.m_szfPrintScale.Width;
                        ItiApp.fStrechY = 1.0f / Document.m_szfPrintScale.Height;
                    }
                    else if (Document.bIsPreview == true && bprint == true)
                    {
                        ItiApp.fStrechX = 1.0f;
                        ItiApp.fStrechY = 1.0f;
                    }
                }
                // In these paths szfPaper takes szPaper, which is the size the ink-saving overlay
                // below fills.
                szfPaper = szPaper;
            }

            // The print origin is expressed in image pixels: ptCoordinate in points minus the
            // margin in hundredths of an inch, times the resolution. At 300 dpi, 36 points and a
            // margin of 25 give 300 * (0.5 - 0.25) = 75.
            ItiApp.fCrdX = Document.BackgroundImage.HorizontalResolution * (ptCoordinate.X / 72.0f - ptMargin.X / 100.0f);
            ItiApp.fCrdY = Document.BackgroundImage.VerticalResolution * (ptCoordinate.Y / 72.0f - ptMargin.Y / 100.0f);

            // 印刷の場合でマーカーシートの場合は以降の処理をパス
            if (bprint == true && Document.m_bPrintMarkSheet == true)
                return;

            // 全オブジェクトを再描画
            if (Document.m_bIsContinueModeOn == false || bprint == true)
            {
                // 描画処理
                foreach (ItiDrawObject obj in Document.m_listObjects)
                {
                    // Objects flagged SetPreview are skipped in every pass of this method.
                    if (obj.SetPreview == true)
                    {
                        continue;
                    }
                    // With a table sheet loaded, each object is told which sheet row to show
                    // before it draws: the active row.
                    if (Document.m_itiTable.m_sheet != null)
                    {
                        // A rectangle that is not in a label table takes the active row, and every
                        // rectangle is refreshed before drawing. Other objects only get
                        // m_nCurrent_row_sheet set.
                        if (obj is ItiRect)
                        {
                            if (((ItiRect)obj).IsInLabelTable == false)
                            {
                                ((ItiRect)obj).TableRowIndex = Document.m_itiTable.m_sheet.ActiveRowIndex;
                            }
                            obj.Refresh();
                        }
                        else
                        {
                            obj.m_nCurrent_row_sheet = Document.m_itiTable.m_sheet.ActiveRowIndex;
                        }
                    }
                    // Objects draw in list order, so later entries paint over earlier ones.
                    obj.Draw(sender, graphics, bprint, bPDF, false);
                }
            }
            else
            {
                // In continuous mode the same objects are drawn once for each page that falls in
                // the visible client area, each time shifted down to that page.
                int fx = 0;

                // クライアント領域を取得
                Rectangle rcClient = ItiApp.MainFrame.Workspace.Parent.ClientRectangle;
                // The client area's corners are turned into logical coordinates to find which
                // pages are visible. The bottom corner is passed as the width and height, measured
                // from the origin.
                PointF ptLeftTopOfWork = ConvertToLogicPixel(rcClient.Location);
                PointF ptRightBottomOfWork = ConvertToLogicPixel(new Point(rcClient.Width, rcClient.Height));

                // Page numbers are zero-based; lstEndNo is exclusive.
                int fstStartNo;     // 1ページ目
                int lstEndNo;	    // 最終ページ

                // The page height is the larger of twice ptCoor.Height and szPaper.Height. With a
                // height of 800, a top of 0 and a bottom of 1000, this gives floor(-0.5) = -1 and
                // ceil(0.75) = 1, so after clamping only page 0 is drawn.
                if (ptCoor.Height * 2 > szPaper.Height)	// copy倍率が標準倍率より大きい
                {
                    fstStartNo = (int)Math.Floor((double)((ptLeftTopOfWork.Y / (ptCoor.Height * 2) - 0.5f)));  // 1ページ目
                    lstEndNo = (int)Math.Ceiling((double)((ptRightBottomOfWork.Y / (ptCoor.Height * 2) - 0.5f))); // 最終ページ
                }
                else
                {
                    fstStartNo = (int)Math.Floor((double)((ptLeftTopOfWork.Y / szPaper.Height - 0.5f)));    // 1ページ目
                    lstEndNo = (int)Math.Ceiling((double)((ptRightBottomOfWork.Y / szPaper.Height - 0.5f)));   // 最終ページ
                }

                // The range is clamped to at least page 0 and at most m_nContinue_PageCount pages.
                // An empty range is widened to one page so that page 0 is still drawn.
                fstStartNo = fstStartNo < 0 ? 0 : fstStartNo;
                lstEndNo = lstEndNo >= Document.m_nContinue_PageCount ? Document.m_nContinue_PageCount : lstEndNo;
                if (lstEndNo == 0)
                    lstEndNo = 1;

                // （ページ単位の処理を必要な枚数だけ）
                for (fx = fstStartNo; fx < lstEndNo; fx++)
                {
                    // dbStart_y is where the page starts and dbCopyWidth_y is the page height used
                    // to fold positions.
                    float dbStart_y = 0.0f; // copy位置
                    float dbCopyWidth_y = 1.0f; // copy 倍率

                    // The same page-height choice as above decides the shift per page.
                    if (ptCoor.Height * 2 > szPaper.Height) // copy倍率
                    {
                        dbStart_y = 2 * ptCoor.Height * fx;
                        dbCopyWidth_y = 2 * ptCoor.Height;
                    }
                    else
                    {
                        // For page 2 with a height of 800, objects are shifted by 1600.
                        dbStart_y = szPaper.Height * fx;
                        dbCopyWidth_y = szPaper.Height;
                    }

                    // ページに対応する表の行のIndex
                    int nNextRow_Sheet_Idx = Convert_PageToRowIndex(fx);

                    // Rectangles in formula mode are left out of this pass and drawn in the second
                    // pass, so they appear above everything drawn on this page.
                    foreach (ItiDrawObject obj in Document.m_listObjects)       // オブジェクト
                    {
                        if (obj.SetPreview == true)
                        {
                            continue;
                        }
                        if (obj is ItiRect)
                        {
                            ItiRect itiRect = (ItiRect)obj;
                            if (itiRect.TextMode == ItiRectTextMode.Formula)
                            {
                                // 数式処理を後でする
                                continue;
                            }
                        }

                        // オブジェクトをページの位置に移動
                        obj._ptfcenter.Y = obj._ptfcenter.Y % dbCopyWidth_y + dbStart_y;

                        // A row index of -1 leaves the object's current sheet row unchanged.
                        if (nNextRow_Sheet_Idx != -1)
                            obj.m_nCurrent_row_sheet = nNextRow_Sheet_Idx;

                        // オブジェクトを表示
                        obj.Draw(sender, graphics, bprint, bPDF, false);

                        // オブジェクトの位置を戻す
                        obj._ptfcenter.Y = obj._ptfcenter.Y % dbCopyWidth_y;
                    }

                    // ItiRect内に挿入された数式を表示
                    foreach (ItiDrawObject obj in Document.m_listObjects)       // オブジェクト
                    {
                        // The second pass goes through the same list but draws only formula
                        // rectangles. They are shifted and restored in the same way, and other
                        // objects are skipped before any shift.
                        if (obj.SetPreview == true)
                        {
                            continue;
                        }
                        // Only rectangles reach the shift. Every other object type is skipped
                        // before its position is touched.
                        ItiRect objRect;
                        if (obj is ItiRect)
                            objRect = (ItiRect)obj;
                        else
                        {
                            continue;
                        }

                        // オブジェクトをページの位置に移動
                        obj._ptfcenter.Y = obj._ptfcenter.Y % dbCopyWidth_y + dbStart_y;

                        // Formula rectangles get the page's sheet row as well, so their values
                        // follow the row for that page.
                        if (nNextRow_Sheet_Idx != -1)
                            obj.m_nCurrent_row_sheet = nNextRow_Sheet_Idx;

                        // 数式モードの場合のみ表示
                        if (objRect.TextMode == ItiRectTextMode.Formula)
                            objRect.Draw(sender, graphics, bprint, bPDF, false);

                        // オブジェクトの位置を戻す
                        obj._ptfcenter.Y = obj._ptfcenter.Y % dbCopyWidth_y;
                    }
                }
            }

	        // コピー中は選択オブジェクトを表示する
	        if (m_listCopiedObj.Count > 0)
	        {
	            // While objects are being copied, the selected objects are drawn again so they
	            // appear at their positions over the rest.
	            if (Document.m_bIsContinueModeOn == false)
	            {
	                // Outside continuous mode, each selected object takes the active sheet row
	                // when a table sheet exists, then draws once.
	                foreach (ItiDrawObject obj in _selected_objects)
	                {
	                    if (obj.SetPreview == true)
	                    {
	                        continue;
	                    }
	                    if (Document.m_itiTable.m_sheet != null)
	                        obj.m_nCurrent_row_sheet = Document.m_itiTable.m_sheet.ActiveRowIndex;
	                    obj.Draw(sender, graphics, bprint, bPDF, false);
	                }
	            }
	            else	// 表示連続印刷の場合
	            {
	                // In continuous mode the selection is drawn on every visible page, using the
	                // same page-range and shift calculation as the full redraw.
	                int fx = 0;

	                // クライアント領域を取得
	                Rectangle rcClient = ItiApp.MainFrame.Workspace.Parent.ClientRectangle;
	                PointF ptLeftTopOfWork = ConvertToLogicPixel(rcClient.Location);
	                PointF ptRightBottomOfWork = ConvertToLogicPixel(new Point(rcClient.Width, rcClient.Height));

	                int fstStartNo;     // 1ページ目
	                int lstEndNo;	    // 最終ページ

	                // This uses the same page-height choice and range as above, from 2 x
	                // ptCoor.Height or szPaper.Height.
	                if (ptCoor.Height * 2 > szPaper.Height)	// copy倍率が標準倍率より大きい
	                {
	                    fstStartNo = (int)Math.Floor((double)((ptLeftTopOfWork.Y / (ptCoor.Height * 2) - 0.5f)));  // 1ページ目
	                    lstEndNo = (int)Math.Ceiling((double)((ptRightBottomOfWork.Y / (ptCoor.Height * 2) - 0.5f))); // 最終ページ
	                }
	                else
	                {
	                    fstStartNo = (int)Math.Floor((double)((ptLeftTopOfWork.Y / szPaper.Height - 0.5f)));    // 1ページ目
	                    lstEndNo = (int)Math.Ceiling((double)((ptRightBottomOfWork.Y / szPaper.Height - 0.5f)));   // 最終ページ
	                }

	                // The same clamping applies: from page 0 to m_nContinue_PageCount, and at
	                // least one page.
	                fstStartNo = fstStartNo < 0 ? 0 : fstStartNo;
	                lstEndNo = lstEndNo >= Document.m_nContinue_PageCount ? Document.m_nContinue_PageCount : lstEndNo;
	                if (lstEndNo == 0)
	                    lstEndNo = 1;

	                // （ページ単位の処理を必要な枚数だけ）
	                for (fx = fstStartNo; fx < lstEndNo; fx++)
	                {
	                    // Page start and page height for this copy of the selection.
	                    float dbStart_y = 0.0f; // copy位置
	                    float dbCopyWidth_y = 1.0f; // copy 倍率

	                    // The larger of twice ptCoor.Height and szPaper.Height sets the shift per
	                    // page.
	                    if (ptCoor.Height * 2 > szPaper.Height) // copy倍率
	                    {
	                        dbStart_y = 2 * ptCoor.Height * fx;
	                        dbCopyWidth_y = 2 * ptCoor.Height;
	                    }
	                    else
	                    {
	                        dbStart_y = szPaper.Height * fx;
	                        dbCopyWidth_y = szPaper.Height;
	                    }

	                    // ページに対応する表の行のIndex
	                    int nNextRow_Sheet_Idx = Convert_PageToRowIndex(fx);

	                    // オブジェクトをページの位置に移動
	                    foreach (ItiDrawObject objInlist in _selected_objects)
	                    {
	                        if (objInlist.SetPreview == true)
	                        {
	                            continue;
	                        }
	                        // The shifted position is set through the Center property, while the
	                        // restore afterwards writes _ptfcenter directly. A centre y of 150 on
	                        // page 2 with a height of 800 becomes 1750, and 1750 % 800 brings back
	                        // 150.
	                        objInlist.Center = new PointF(objInlist._ptfcenter.X, objInlist._ptfcenter.Y % dbCopyWidth_y + dbStart_y);

	                        // A row of -1 keeps the selected object's sheet row as it was.
	                        if (nNextRow_Sheet_Idx != -1)
	                            objInlist.m_nCurrent_row_sheet = nNextRow_Sheet_Idx;

	                        // オブジェクトを表示
	                        objInlist.Draw(sender, graphics, bprint, bPDF, false);

	                        // オブジェクトの位置を戻す
	                        objInlist._ptfcenter.Y = objInlist._ptfcenter.Y % dbCopyWidth_y;
	                    }
	                }
	            }
	        }

            // 1クリック作成モードの確認
            if (bprint == false && ((m_itiCreateOption == ItiEnumCreateOption.createText && ItiApp.MainFrame.textOneClickMode == true) || ItiApp.MainFrame.fileDrag == true))
            {
                // The one-click placement preview is drawn on screen only, in text one-click mode
                // or while a file is being dragged.
                _preview1ClickObject.Draw(sender, graphics, bprint, bPDF, false);
            }

            // 仮想ガイドの描画
            if (ItiRegistry.AutoValue.UseVirtualGuide == true && bprint == false)
            {
                // The guide pen draws dotted black lines with 5-unit dashes and 5-unit gaps.
                Pen p = new Pen(Color.Black);
                p.DashStyle = DashStyle.Dot;
                p.DashPattern = new float[] { 5, 5, 5, 5 };

                // RectangleF.Empty means no guide, so the container is opened only when at least
                // one guide is set.
                if (rtVirtualGuideVertial != RectangleF.Empty || rtVirtualGuideHorizontal != RectangleF.Empty)
                {
                    // The guides use the same reverse zoom and half-image translation as the paper
                    // label, so positions scaled by the zoom land in image-centred coordinates.
                    GraphicsContainer bk2 = graphics.BeginContainer();
                    graphics.ResetTransform();

                    graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_fZoom, 1.0f / ItiApp.MainFrame.Document.m_fZoom);
                    graphics.TranslateTransform(Document.BackgroundImage.Width * ItiApp.MainFrame.Document.m_fZoom / 2.0f, Document.BackgroundImage.Height * ItiApp.MainFrame.Document.m_fZoom / 2.0f);

                    // The vertical guide runs at a fixed X, from its Y down to a y equal to its
                    // Height. Height is used as an end coordinate here, not as a length.
                    if (rtVirtualGuideVertial != RectangleF.Empty)
                        graphics.DrawLine(p, rtVirtualGuideVertial.X * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideVertial.Y * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideVertial.X * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideVertial.Height * ItiApp.MainFrame.Document.m_fZoom);
                    // The horizontal guide runs at a fixed Y, from its X to an x equal to its
                    // Width.
                    if (rtVirtualGuideHorizontal != RectangleF.Empty)
                        graphics.DrawLine(p, rtVirtualGuideHorizontal.X * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideHorizontal.Y * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideHorizontal.Width * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideHorizontal.Y * ItiApp.MainFrame.Document.m_fZoom);
                    graphics.EndContainer(bk2);
                }
            }

            // プレビューのインク節約
            if (Document.bIsPreview == true && Document.m_bCheckInkSave == true)
            {
                // A semi-transparent white layer over the page lightens everything already drawn.
                // An ink-save value of 40 gives alpha 255 * 0.4 = 102.
                Color cl = Color.FromArgb((int)(255 * Document.m_nInkSaveValue / 100.0f), 255, 255, 255);
                graphics.FillRectangle(new SolidBrush(cl), 0, 0, szfPaper.Width * 2, szfPaper.Height * 2);
            }
            else if (bprint == true && Document.m_bCheckInkSave == true && Document.bIsSavePdf == false)
            {
                // The same overlay is used for real printing, but not when saving to PDF.
                Color cl = Color.FromArgb((int)(255 * Document.m_nInkSaveValue / 100.0f), 255, 255, 255);
                graphics.FillRectangle(new SolidBrush(cl), 0, 0, szfPaper.Width * 2.0f, szfPaper.Height * 2.0f);
            }

            // Restores the caller's transform and page unit. From here on, only screen-only
            // drawing follows.
            graphics.Restore(bkContainer);

            if (bprint == true)     // 以下は画面表示のみ
                return;

            // While copying, outlines are drawn for the copies and for the selection. The
            // label-table and group checks below apply only when not copying.
            if (m_listCopiedObj.Count > 0)
            {
                // コピーしたオブジェクトの輪郭線を表示
                foreach (ItiDrawObject itiObj in m_listCopiedObj)
                {
                    if (itiObj.SetPreview == true)
                    {
                        continue;
                    }
                    itiObj.DrawOutline(sender, graphics);
                }

                // 選択オブジェクトの輪郭線を表示
                foreach (ItiDrawObject itiObj in _selected_objects)
                {
                    if (itiObj.SetPreview == true)
                    {
                        continue;
                    }
                    itiObj.DrawOutline(sender, graphics);
                }
            }
            else
            {
                //選択オブジェクトの輪郭線を表示
                foreach (ItiDrawObject obj in _selected_objects)
                {
                    if (obj.SetPreview == true)
                    {
                        continue;
                    }
                    // A label table being edited gets no outline, so its frame does not cover the
                    // cell editor.
                    if (obj is ItiLabelTable && (obj as ItiLabelTable).State == ItiLabelTable.ItiLabelTableState.EDITING)
                    {
                        // 編集中の表題の枠は輪郭線を表示しない
                        continue;
                    }
                    // Each selected object's outline is drawn, and when it belongs to a group its
                    // group parent's outline is drawn too.
                    obj.DrawOutline(sender, graphics);
                    if (obj.m_bIsGroupMember && obj.m_itiGroupParent != null)
                        obj.m_itiGroupParent.DrawOutline(sender, graphics);
                }
            }

            // ガイドの表示
            if (Document.m_bIsGuideOn == true)
                DrawGuideLine(sender, graphics);

            // 表題の枠をを強制的にEdit状態にした場合に前面に描画
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
            {
                // A forced-edit label table is drawn as a highlighted cell editor on top of the
                // view.
                ItiLabelTable table = ItiApp.MainFrame.ForcedEdit_LabelTable;
                // With no forced cell chosen, the table is put back to NORMAL and no highlight is
                // drawn.
                if (table.ForcedRowIdx == -1 || table.ForcedColIdx == -1)
                {
                    table.State = ItiLabelTable.ItiLabelTableState.NORMAL;  // 本来ここに来てはいけない
                }
                else
                {
                    // The highlight needs the PictureBox client size. When sender is not a
                    // PictureBox the method returns here, so the on-top grid below is also not
                    // drawn in that case.
                    if (!(sender is PictureBox))
                        return;
                    PictureBox picBox = (sender as PictureBox);

                    // 最終的な表示位置をスクリーン位置として求める
                    var exRect = new RectangleF((table.Region.Left + Document.BackgroundImage.Width / 2) * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.X
                                                , (table.Region.Top + Document.BackgroundImage.Height / 2) * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.Y
                                                , table.Region.Width * ItiApp.MainFrame.Document.m_fZoom
                                                , table.Region.Height * ItiApp.MainFrame.Document.m_fZoom);

                    // セルの大きさを求める
                    var cellSize = new SizeF(exRect.Width - table.m_hMargin * (table.m_nNumColumns - 1) / table.m_nNumColumns
                                          , exRect.Height - table.m_vMargin * (table.m_nNumRows - 1) / table.m_nNumRows);

                    // 編集中のセルの大きさを求める
                    var editRect = new RectangleF(exRect.Left + (cellSize.Width + table.m_hMargin) * table.ForcedColIdx
                                                , exRect.Top + (cellSize.Height + table.m_vMargin) * table.ForcedRowIdx
                                                , cellSize.Width - table.m_hMargin
                                                , cellSize.Height - table.m_vMargin);

                    // 編集用の凹み背景を描画する
                    SolidBrush brush = new SolidBrush(Color.FromArgb(100, (int)Color.DarkGray.R, (int)Color.DarkGray.G, (int)Color.DarkGray.B));
                    // Four translucent grey fills cover the bands above, below, left and right of
                    // exRect, leaving the table area itself uncovered.
                    graphics.FillRectangle(brush, new RectangleF(0, 0, picBox.ClientRectangle.Width, exRect.Top));
                    graphics.FillRectangle(brush, new RectangleF(0, exRect.Bottom, picBox.ClientRectangle.Width, picBox.ClientRectangle.Bottom - exRect.Bottom));
                    graphics.FillRectangle(brush, new RectangleF(0, exRect.Top, exRect.Left, exRect.Height));
                    graphics.FillRectangle(brush, new RectangleF(exRect.Right, exRect.Top, picBox.ClientRectangle.Width - exRect.Width, exRect.Height));

                    // 編集している場所を強調する
                    SolidBrush brush2 = new SolidBrush(Color.FromArgb(20, (int)Color.Yellow.R, (int)Color.Yellow.G, (int)Color.Yellow.B));
                    // The table area gets a faint yellow fill and a 2-pixel red border.
                    Pen pen = new Pen(Color.Red, 2f);
                    graphics.FillRectangle(brush2, exRect);
                    graphics.DrawRectangle(pen, exRect.Left, exRect.Top, exRect.Width, exRect.Height);
                }
            }

            //格子点の表示を枠体よりも前面に表示する処理
            if (bprint == false && Document.m_bIsGridOn == true
                && ItiApp.MainFrame._iti6document.m_bIsGridOnTopOfObject == true)     // オブジェクトより上の場合はこちらで表示
            {
                // This is the on-top dot grid. It uses the image-based sizeGrid and the pitch
                // computed earlier, and is drawn after the objects and outlines so the dots stay
                // visible over them.
                GraphicsContainer bk1 = graphics.BeginContainer();
                graphics.ResetTransform();

                graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_fZoom, 1.0f / ItiApp.MainFrame.Document.m_fZoom);
                graphics.TranslateTransform(Document.BackgroundImage.Width / 2.0f + ItiApp.MainFrame.WorkspaceLocation.X, Document.BackgroundImage.Height / 2.0f);

                // The HDC is held only for the SetPixel loop and released before EndContainer.
                IntPtr hdc = graphics.GetHdc();
                // The colour is packed as a COLORREF the same way as for the under-object grid.
                int clrGrid = 256 * 256 * ItiApp.MainFrame._iti6document.m_colorGrid.B + 256 * ItiApp.MainFrame._iti6document.m_colorGrid.G + ItiApp.MainFrame._iti6document.m_colorGrid.R;
                for (float fx = 0; fx < sizeGrid.Width; fx += szGridCoordinates.Width)
                    for (float fy = 0; fy < sizeGrid.Height; fy += szGridCoordinates.Height)
                    {
                        // Dots are placed in device pixels from half the zoomed image size, the
                        // grid offset and the workspace location, the same way as in the
                        // under-object grid.
                        Win32.GDI.SetPixel(hdc, Convert.ToInt32(Document.BackgroundImage.Width * Document.m_fZoom / 2.0f + fx + ItiApp.MainFrame.WorkspaceLocation.X), Convert.ToInt32(Document.BackgroundImage.Height * Document.m_fZoom / 2.0f + fy + ItiApp.MainFrame.WorkspaceLocation.Y), clrGrid);
                    }

                // Released before the container ends, so the Graphics can be used again.
                graphics.ReleaseHdc(hdc);
                graphics.EndContainer(bk1);
            }
        }
    }
}
