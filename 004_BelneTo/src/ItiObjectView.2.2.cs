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
        /// Converts a pixel size on screen to print points: 72 points are one inch, divided by the
        /// screen dpi and by the zoom. For example, 96 px at 96 dpi and zoom 1 gives 72 pt; at zoom
        /// 2 it gives 36 pt.
        /// </summary>
        public static SizeF ConvertToUnitPoint(Size ptPhysical)
        {
            SizeF ptUnit = new SizeF();
            // 72 point = 1 inch, screen resolution = 96 dpi
            ptUnit.Width = 72 * Convert.ToSingle(ptPhysical.Width) / ItiApp.ScreenResolution.X / ItiApp.MainFrame.Document.m_fZoom;
            ptUnit.Height = 72 * Convert.ToSingle(ptPhysical.Height) / ItiApp.ScreenResolution.Y / ItiApp.MainFrame.Document.m_fZoom;
            return ptUnit;
        }

        /// <summary>
        /// This is the inverse of ConvertToUnitPoint. For example, 72 pt at 96 dpi and zoom 1.5
        /// gives 144 px. Math.Round rounds midpoints to the even value, so 2.5 becomes 2.
        /// </summary>
        public static Point ConvertToPhysicPixel(PointF ptPointUnit)
        {
            Point ptPhysic = new Point();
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
        /// Applies the same points-per-inch, dpi and zoom factor as the SizeF overload to both the
        /// location and the size.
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
        /// Each field is rounded on its own, so Right or Bottom can differ by one pixel from the
        /// rounded sum of the point values.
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
        /// Removes the workspace offset first and then divides by the zoom. For example, X = 250
        /// with offset 50 at zoom 2 gives 100.
        /// </summary>
        public static PointF ConvertToLogicPixel(Point ptPhysical)
        {
            PointF ptLogic = new PointF();
            ptLogic.X = Convert.ToSingle(ptPhysical.X - ItiApp.MainFrame.WorkspaceLocation.X) / ItiApp.MainFrame.Document.m_fZoom;
            ptLogic.Y = Convert.ToSingle(ptPhysical.Y - ItiApp.MainFrame.WorkspaceLocation.Y) / ItiApp.MainFrame.Document.m_fZoom;

            return ptLogic;
        }

        /// <summary>
        /// This is the inverse of ConvertToLogicPixel(Point): it multiplies by the zoom, then adds
        /// the offset back. Convert.ToInt32 on a float rounds midpoints to even.
        /// </summary>
        public static Point DeConvertFromLogicPixel(PointF ptPhysical)
        {
            Point ptLogic = new Point();
            ptLogic.X = Convert.ToInt32(ptPhysical.X * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.X);
            ptLogic.Y = Convert.ToInt32(ptPhysical.Y * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.Y);

            return ptLogic;
        }

        /// <summary>
        /// Unlike the Point overload, this divides by the zoom only and does not subtract the
        /// workspace offset.
        /// </summary>
        public static Rectangle ConvertToLogicPixel(Rectangle ptPhysical)
        {
            Point location = ptPhysical.Location;
            Rectangle ptUnit = new Rectangle(
                Convert.ToInt32(Convert.ToSingle((location.X)) / ItiApp.MainFrame.Document.m_fZoom),
                Convert.ToInt32(Convert.ToSingle(ptPhysical.Location.Y) / ItiApp.MainFrame.Document.m_fZoom),
                Convert.ToInt32(Convert.ToSingle(ptPhysical.Width) / ItiApp.MainFrame.Document.m_fZoom),
                Convert.ToInt32(Convert.ToSingle(ptPhysical.Height) / ItiApp.MainFrame.Document.m_fZoom));
            return ptUnit;
        }


        /// <summary>
        /// Draws in layers: the background, the page area, the paper notice, the grid under
        /// objects, then the objects and virtual guides inside the outer container. After that come
        /// the outlines, guide lines, the table highlight and the grid on top, drawn with the
        /// caller's transform. When printing, it stops before the outlines.
        /// </summary>
        public void Paint(object sender, System.Drawing.Graphics graphics, bool bprint, bool bPDF, PointF ptMargin, PointF ptCoordinate)
        {

            // Every later step sizes or centres against the background image, so nothing is drawn
            // without one.
            if (Document.BackgroundImage == null)
                return;

            float fStretchRatio = 1;       // scale percent, used in printing

            // EndContainer(gh) further down restores the caller's transform and page unit.
            // Everything set before it applies only to the document content.
            GraphicsContainer gh = graphics.BeginContainer();
            graphics.ResetTransform();

            if (ItiDocument.DisplaySystemPixelUnit == false)
                graphics.PageUnit = GraphicsUnit.Point;
            else
                graphics.PageUnit = GraphicsUnit.Pixel;
            // In pixel mode the image is drawn in its own pixels, so this scales by the ratio of
            // printer dpi to image dpi to keep its physical size on paper.
            if (bprint == true && ItiDocument.DisplaySystemPixelUnit == true)
            {
                graphics.ScaleTransform(graphics.DpiX / Document.BackgroundImage.HorizontalResolution, graphics.DpiY / Document.BackgroundImage.VerticalResolution, MatrixOrder.Append);
            }

            if (bprint == false)
            {
                // The offset is divided by the zoom because the scale is appended after it. A
                // point p ends up at p * zoom + offset, so the workspace offset stays in plain
                // screen pixels.
                graphics.TranslateTransform((float)(ItiApp.MainFrame.WorkspaceLocation.X) / ItiApp.MainFrame.Document.m_fZoom,
                    (float)(ItiApp.MainFrame.WorkspaceLocation.Y) / ItiApp.MainFrame.Document.m_fZoom);
                graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom, MatrixOrder.Append);
            }
            else
            {
                if (ItiDocument.DisplaySystemPixelUnit == false)
                {
                    // Margins are in hundredths of an inch, so 72 * m / 100 turns them into
                    // points; a margin of 50 moves the page by 36 pt. ptCoordinate is already in
                    // points.
                    graphics.TranslateTransform(-72 * ptMargin.X / 100, -72 * ptMargin.Y / 100, MatrixOrder.Append);
                    graphics.TranslateTransform(ptCoordinate.X, ptCoordinate.Y, MatrixOrder.Append);
                }
                else
                {
                    // In pixel mode the margin (hundredths of an inch) and the coordinate (points)
                    // are both turned into device pixels using the printer dpi.
                    graphics.TranslateTransform(-graphics.DpiX * ptMargin.X / 100, -graphics.DpiY * ptMargin.Y / 100, MatrixOrder.Append);
                    graphics.TranslateTransform(graphics.DpiX * ptCoordinate.X / 72, graphics.DpiY * ptCoordinate.Y / 72, MatrixOrder.Append);

                }

                if (!Document.m_bStretchToPage)
                {
                    // Without stretching, the page is shrunk by the document print scale; a scale
                    // of 2 prints at half size.
                    graphics.ScaleTransform(1 / Document.m_szfPrintScale.Width, 1 / Document.m_szfPrintScale.Height, MatrixOrder.Append);
                }
                else // strectch to page is on
                {
                    // Paper sizes are in hundredths of an inch. For example, 850 x 1100 becomes
                    // 612 x 792 pt. In pixel mode they are multiplied by the image dpi instead.
                    SizeF szPaper;
                    if (Document.m_bPrintPortrait)
                    {
                        if (ItiDocument.DisplaySystemPixelUnit == false)
                            szPaper = new SizeF(Document.m_PaperSize.Width * 72f / 100, Document.m_PaperSize.Height * 72f / 100);
                        else
                            szPaper = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100f, Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100f);

                    }
                    else
                    {
                        // In landscape the paper's width and height are swapped before fitting.
                        if (ItiDocument.DisplaySystemPixelUnit == false)
                            szPaper = new SizeF(Document.m_PaperSize.Height * 72f / 100, Document.m_PaperSize.Width * 72f / 100f);
                        else
                            szPaper = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100f, Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100f);
                    }

                    Bitmap bmpBackImage = Document.BackgroundImage;
                    SizeF szPic;
                    // The image size is expressed in the same unit as szPaper, so the ratios below
                    // have no unit.
                    if (ItiDocument.DisplaySystemPixelUnit == false)
                        szPic = new SizeF(72f * bmpBackImage.Width / bmpBackImage.HorizontalResolution, 72f * bmpBackImage.Height / bmpBackImage.VerticalResolution);
                    else
                        szPic = bmpBackImage.Size;

                    if (Document.SetLockRate == false)
                    {
                        // Without a locked ratio, each axis is stretched on its own to fill the
                        // paper exactly, which can distort the image.
                        graphics.ScaleTransform(szPaper.Width / szPic.Width, szPaper.Height / szPic.Height, MatrixOrder.Append);
                    }
                    else
                    {
                        // With a locked ratio, the axis that fills first limits the scale. For
                        // example, paper 612 x 792 (ratio 1.29) against an image 600 x 400 (ratio
                        // 0.67) uses the width: 612 / 600 = 1.02.
                        if (szPaper.Height / szPaper.Width > szPic.Height / szPic.Width)
                        {
                            fStretchRatio = szPaper.Width / szPic.Width;
                            graphics.ScaleTransform(fStretchRatio, fStretchRatio, MatrixOrder.Append);
                        }
                        else
                        {
                            fStretchRatio = szPaper.Height / szPic.Height;
                            graphics.ScaleTransform(fStretchRatio, fStretchRatio, MatrixOrder.Append);
                        }
                    }
                }
            }

            // On screen the background is always drawn. On paper it is drawn only when printing
            // the background image or a mark sheet.
            if (bprint == false || Document.m_bPrintBackImage || Document.m_bPrintMarkSheet)
                DrawBackImage(sender, graphics, bprint, bPDF);

            if (bprint == false && ItiApp.MainFrame.bTempFlag == false)
                DrawPageArea(graphics);

            // The paper notice is drawn with the zoom undone, so the 9 pt text keeps its size at
            // any zoom. It sits 18 units above the image centre.
            if (bprint == false && Document != null && Document.m_PaperSize != null && ItiRegistry.Default.ShowPaperScale)
            {
                GraphicsContainer props2 = graphics.BeginContainer();
                graphics.ResetTransform();

                graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
                graphics.TranslateTransform(Document.BackgroundImage.Width * ItiApp.MainFrame.Document.m_fZoom / 2, Document.BackgroundImage.Height * ItiApp.MainFrame.Document.m_fZoom / 2);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;

                graphics.DrawString("用紙サイズ：" + Document.m_PaperSize.PaperName + "（破線の外側はプリンターの仕様により印刷が行なえません）", new Font("Meiryo UI", 9), Brushes.Red,
                         new PointF(0, -18), sf);
                graphics.EndContainer(props2);
            }

            // draw the grid
            Size ptImage = new Size();
            SizeF ptGrid = new System.Drawing.SizeF();

            if (ItiDocument.DisplaySystemPixelUnit == false)
            {
                if (ItiApp.IsProcessCommandLine == false)
                {
                    if (ItiApp.MainFrame != null && Document != null)
                    {
                        if (Document.BackgroundImage != null)
                        {
                            // In point mode the grid spacing and extent are converted from image
                            // pixels to screen pixels through the image dpi and the zoom. Note the
                            // added 1 on each value.
                            ptImage = new Size(
                                Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * ItiApp.ScreenResolution.X * (Document.BackgroundImage.Width + 1) / Document.BackgroundImage.HorizontalResolution),
                                Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * ItiApp.ScreenResolution.Y * (Document.BackgroundImage.Height + 1) / Document.BackgroundImage.VerticalResolution));
                            ptGrid = new Size(
                                Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * ItiApp.ScreenResolution.X * (ItiApp.MainFrame._iti6document.m_ptGridSize.Width + 1) / Document.BackgroundImage.HorizontalResolution),
                                Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * ItiApp.ScreenResolution.Y * (ItiApp.MainFrame._iti6document.m_ptGridSize.Height + 1) / Document.BackgroundImage.VerticalResolution));
                        }
                    }
                }
                else
                {
                    ptImage = new Size(
                               Convert.ToInt32(ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.ScreenResolution.X * (Document.BackgroundImage.Width + 1) / Document.BackgroundImage.HorizontalResolution),
                               Convert.ToInt32(ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.ScreenResolution.Y * (Document.BackgroundImage.Height + 1) / Document.BackgroundImage.VerticalResolution));
                    ptGrid = new Size(
                            Convert.ToInt32(ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.ScreenResolution.X * (ItiApp.itiDoc.m_ptGridSize.Width + 1) / Document.BackgroundImage.HorizontalResolution),
                            Convert.ToInt32(ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.ScreenResolution.Y * (ItiApp.itiDoc.m_ptGridSize.Height + 1) / Document.BackgroundImage.VerticalResolution));
                }
            }
            else
            {
                if (ItiApp.IsProcessCommandLine == false)
                {
                    if (ItiApp.MainFrame != null && Document != null)
                    {
                        if (Document.BackgroundImage != null)
                        {
                            ptImage = new Size(
                                 Convert.ToInt32(Document.BackgroundImage.Width * ItiApp.MainFrame.Document.m_fZoom),
                                 Convert.ToInt32(Document.BackgroundImage.Height * ItiApp.MainFrame.Document.m_fZoom));
                            ptGrid = new System.Drawing.SizeF(ItiApp.MainFrame.Document.m_fZoom * ItiApp.MainFrame._iti6document.m_ptGridSize.Width, ItiApp.MainFrame.Document.m_fZoom * ItiApp.MainFrame._iti6document.m_ptGridSize.Height);
                        }
                    }
                }
                else
                {
                    ptImage = new Size(
                               Convert.ToInt32(Document.BackgroundImage.Width * ItiApp.itiDoc.TabDocument.m_fZoom),
                               Convert.ToInt32(Document.BackgroundImage.Height * ItiApp.itiDoc.TabDocument.m_fZoom));
                    ptGrid = new System.Drawing.SizeF(ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.itiDoc.m_ptGridSize.Width, ItiApp.itiDoc.TabDocument.m_fZoom * ItiApp.itiDoc.m_ptGridSize.Height);
                }
            }

            // A zero step would keep the grid loops from ever advancing, so a zero spacing becomes
            // one pixel.
            ptGrid = new SizeF(ptGrid.Width == 0 ? 1 : ptGrid.Width, ptGrid.Height == 0 ? 1 : ptGrid.Height);

            // This grid is drawn before the objects, so objects cover it. The block near the end
            // draws it on top instead; only one of the two runs, depending on
            // m_bIsGridOnTopOfObject.
            if (bprint == false && Document.m_bIsGridOn == true && ItiApp.MainFrame._iti6document.m_bIsGridOnTopOfObject == false)
            {
                SizeF szGridArea;
                if (Document.m_bPrintPortrait)
                {
                    if (ItiDocument.DisplaySystemPixelUnit == false)
                        szGridArea = new System.Drawing.SizeF(Document.m_fZoom * Document.m_PaperSize.Width * 72f / 100, Document.m_fZoom * Document.m_PaperSize.Height * 72f / 100);
                    else
                        szGridArea = new SizeF(Document.m_fZoom * Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100f, Document.m_fZoom * Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100f);
                }
                else
                {
                    if (ItiDocument.DisplaySystemPixelUnit == false)
                        szGridArea = new System.Drawing.SizeF(Document.m_fZoom * Document.m_PaperSize.Height * 72f / 100, Document.m_fZoom * Document.m_PaperSize.Width * 72f / 100);
                    else
                        szGridArea = new SizeF(Document.m_fZoom * Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100f, Document.m_fZoom * Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100f);

                }

                // The dot extent is replaced by the zoomed paper size, so dots cover the page
                // rather than the image.
                ptImage.Width = (int)szGridArea.Width;
                ptImage.Height = (int)szGridArea.Height;
                GraphicsContainer mc = graphics.BeginContainer();
                graphics.ResetTransform();
                graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
                graphics.TranslateTransform(Document.BackgroundImage.Width / 2 + ItiApp.MainFrame.WorkspaceLocation.X, Document.BackgroundImage.Height / 2);
                // SetPixel works in raw device pixels and ignores the GDI+ transform, so each dot
                // position is computed in full below. No GDI+ drawing may happen on graphics until
                // ReleaseHdc.
                IntPtr intPtr = graphics.GetHdc();

                // GDI expects a COLORREF laid out as 0x00BBGGRR. For example, pure red (R 255, G
                // 0, B 0) gives 255, and pure blue gives 16711680.
                int lColor = 65536 * ItiApp.MainFrame._iti6document.m_colorGrid.B + 256 * ItiApp.MainFrame._iti6document.m_colorGrid.G + ItiApp.MainFrame._iti6document.m_colorGrid.R;

                for (float i = 0; i < ptImage.Width; i = i + ptGrid.Width)
                {
                    for (float j = 0; j < ptImage.Height; j = j + ptGrid.Height)
                    {
                        Win32.GDI.SetPixel(intPtr, Convert.ToInt32(Document.BackgroundImage.Width * Document.m_fZoom / 2 + i + ItiApp.MainFrame.WorkspaceLocation.X), Convert.ToInt32(Document.BackgroundImage.Height * Document.m_fZoom / 2 + j + ItiApp.MainFrame.WorkspaceLocation.Y), lColor);
                    }
                }

                graphics.ReleaseHdc(intPtr);

                graphics.EndContainer(mc);

            }


            // These stretch, resolution and offset values are published in ItiApp for other code
            // to read. They are set on every paint, both screen and print.
            ItiApp.fSolutionX = Document.BackgroundImage.HorizontalResolution;
            ItiApp.fSolutionY = Document.BackgroundImage.VerticalResolution;

            // This repeats the stretch computation from the print branch above so that it is
            // available outside printing. The two must be changed together.
            if (Document.m_bStretchToPage == true)
            {
                SizeF sizef;
                SizeF szPic;

                Bitmap bm = Document.BackgroundImage;

                if (Document.m_bPrintPortrait)
                {
                    if (ItiDocument.DisplaySystemPixelUnit == false)
                    {
                        sizef = new System.Drawing.SizeF(Document.m_PaperSize.Width * 72f / 100,
                                                     Document.m_PaperSize.Height * 72f / 100);
                    }
                    else
                    {
                        sizef = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100f, Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100f);
                    }
                }
                else
                {
                    if (ItiDocument.DisplaySystemPixelUnit == false)
                    {
                        sizef = new System.Drawing.SizeF(Document.m_PaperSize.Height * 72f / 100,
                                                     Document.m_PaperSize.Width * 72f / 100);
                    }
                    else
                    {
                        sizef = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100f, Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100f);
                    }
                }
                if (ItiDocument.DisplaySystemPixelUnit == false)
                    szPic = new SizeF(72f * bm.Width / bm.HorizontalResolution,
                                                     72f * bm.Height / bm.VerticalResolution);
                else
                    szPic = bm.Size;

                if (Document.SetLockRate == false)
                {
                    ItiApp.fStrechX = sizef.Width / szPic.Width;
                    ItiApp.fStrechY = sizef.Height / szPic.Height;
                }
                else
                {
                    if (sizef.Height / sizef.Width > szPic.Height / szPic.Width)
                    {
                        ItiApp.fStrechX = sizef.Width / szPic.Width;
                        ItiApp.fStrechY = ItiApp.fStrechX;
                    }
                    else
                    {
                        ItiApp.fStrechY = sizef.Height / szPic.Height; ;
                        ItiApp.fStrechX = ItiApp.fStrechY;
                    }
                }
            }
            else if (Document.m_bPrintBackImage == true || bPDF == true)
            {
                // When printing the background image or a PDF, the factor is the inverse of the
                // print scale, matching the ScaleTransform used for printing.
                ItiApp.fStrechX = 1 / Document.m_szfPrintScale.Width;
                ItiApp.fStrechY = 1 / Document.m_szfPrintScale.Height;
            }
            else
            {
                ItiApp.fStrechX = Document.m_szfPrintScale.Width;
                ItiApp.fStrechY = Document.m_szfPrintScale.Height;
            }
            // Gives the page offset in image pixels: the coordinate in inches minus the margin in
            // inches, times the image dpi. For example, 72 pt with a margin of 50 at 300 dpi gives
            // 300 * (1 - 0.5) = 150.
            ItiApp.fCrdX = ItiApp.fSolutionX * (ptCoordinate.X / 72 - ptMargin.X / 100);
            ItiApp.fCrdY = ItiApp.fSolutionY * (ptCoordinate.Y / 72 - ptMargin.Y / 100);


            // Printing a mark sheet outputs only the background. This returns before the outer
            // container is closed.
            if (bprint == true && Document.m_bPrintMarkSheet == true)
            {
                return;
            }
            // Objects with SetPreview set are skipped in every layer, both drawing and outlines.
            foreach (var o in Document.m_listObjects)
            {
                if (o.SetPreview == false)
                    o.Draw(sender, graphics, bprint, bPDF);
            }
            // While objects are being moved or resized, the selected objects are drawn again on
            // top of the document list.
            if (m_listCopiedObj.Count > 0) // moving or resizing
            {
                foreach (var o in _selected_objects)
                {
                    if (o.SetPreview == false)
                        o.Draw(sender, graphics, bprint, bPDF);
                }
            }
            if (bprint == false) // in preview mode
            {
                // The one-click text preview object is drawn only on screen, and only while the
                // text tool's one-click mode or a file drag is active.
                if ((m_itiCreateOption == ItiEnumCreateOption.createText && ItiApp.MainFrame.textOneClickMode == true) || (ItiApp.MainFrame.fileDrag == true)) // mouse down on picture box with text tool
                {
                    _preview1ClickObject.Draw(sender, graphics, bprint, bPDF);
                }

            }

            if (ItiRegistry.AutoValue.UseVirtualGuide && !bprint)
            {
                Pen VirtualGuidePen = new Pen(Color.Black);
                VirtualGuidePen.DashStyle = DashStyle.Dot;
                VirtualGuidePen.DashPattern = new float[] { 5, 5, 5, 5 };

                // An empty rectangle means there is no guide on that axis. Guide rectangles hold
                // document coordinates, which are zoomed here against an origin at the zoomed
                // image centre.
                if (rtVirtualGuideVertial != RectangleF.Empty || rtVirtualGuideHorizontal != RectangleF.Empty)     // 項目Φ・バーチャルガイド
                {
                    GraphicsContainer gb = graphics.BeginContainer();
                    graphics.ResetTransform();
                    graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
                    graphics.TranslateTransform(Document.BackgroundImage.Width * ItiApp.MainFrame.Document.m_fZoom / 2, Document.BackgroundImage.Height * ItiApp.MainFrame.Document.m_fZoom / 2);
                    if (rtVirtualGuideVertial != RectangleF.Empty) graphics.DrawLine(VirtualGuidePen, rtVirtualGuideVertial.X * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideVertial.Y * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideVertial.X * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideVertial.Height * ItiApp.MainFrame.Document.m_fZoom);
                    if (rtVirtualGuideHorizontal != RectangleF.Empty) graphics.DrawLine(VirtualGuidePen, rtVirtualGuideHorizontal.X * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideHorizontal.Y * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideHorizontal.Width * ItiApp.MainFrame.Document.m_fZoom, rtVirtualGuideHorizontal.Y * ItiApp.MainFrame.Document.m_fZoom);
                    graphics.EndContainer(gb);
                }
            }

            // The outlines, guides, table highlight and top grid below are drawn with the caller's
            // own transform, so they keep a fixed line width at any zoom.
            graphics.EndContainer(gh);
            if (bprint == true)
                return;


            // selection outline
            if (m_listCopiedObj.Count > 0) // moving or resizing
            {

                foreach (var o in m_listCopiedObj)
                {
                    if (o.SetPreview == false)
                        o.DrawOutline(sender, graphics);
                }
                foreach (var o in _selected_objects)
                {
                    if (o.SetPreview == false)
                        o.DrawOutline(sender, graphics);
                }
            }
            else
            {

                foreach (var o in _selected_objects)
                {
                    if (o.SetPreview == false)
                    {
                        // A table being edited gets no outline; it is marked by the highlight
                        // further down instead.
                        if (!(o is BelneTo.Objects.ItiLabelTable && (o as BelneTo.Objects.ItiLabelTable).State == ItiLabelTable.ItiLabelTableState.EDITING))
                        {

                            o.DrawOutline(sender, graphics);


                            // data band resizing
                            if (o.m_bIsGroupMember && o.m_itiGroupParent != null)
                                o.m_itiGroupParent.DrawOutline(sender, graphics);
                        }
                    }
                }
            }
            // Guide lines are drawn after the selection outlines, so they appear over them.
            if (Document.m_bIsGuideOn)
            {
                DrawGuideLine(sender, graphics);
            }


            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
            {

                ItiLabelTable labeltable = ItiApp.MainFrame.ForcedEdit_LabelTable;

                // A table in the editing state without a row or column index is put back to the
                // normal state instead of being highlighted.
                if (labeltable.ForcedRowIdx == -1 || labeltable.ForcedColIdx == -1)
                {
                    labeltable.State = BelneTo.Objects.ItiLabelTable.ItiLabelTableState.NORMAL;
                }
                else
                {


                    // With no PictureBox to size against, the method returns here, which also
                    // skips the grid on top.
                    if (!(sender is PictureBox))
                        return;
                    PictureBox pictureBox = sender as PictureBox;
                    // The table region is relative to the image centre. It is shifted by half the
                    // image size, zoomed, and then offset by the workspace location to give screen
                    // pixels.
                    RectangleF rt = new RectangleF(
                      (labeltable.Region.Left + Document.BackgroundImage.Width / 2) * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.X,
                     (labeltable.Region.Top + Document.BackgroundImage.Height / 2) * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.Y,
                     (labeltable.Region.Width) * ItiApp.MainFrame.Document.m_fZoom,
                     (labeltable.Region.Height) * ItiApp.MainFrame.Document.m_fZoom);


                    // Four translucent bands cover the area above, below, left and right of the
                    // table, which dims everything except the table.
                    SolidBrush br1 = new SolidBrush(Color.FromArgb(100, Color.DarkGray.R, Color.DarkGray.G, Color.DarkGray.B));
                    graphics.FillRectangle(br1, new RectangleF(0, 0, pictureBox.ClientRectangle.Width, rt.Top));
                    graphics.FillRectangle(br1, new RectangleF(0, rt.Bottom, pictureBox.ClientRectangle.Width, pictureBox.ClientRectangle.Bottom - rt.Bottom));
                    graphics.FillRectangle(br1, new RectangleF(0, rt.Top, rt.Left, rt.Height));
                    graphics.FillRectangle(br1, new RectangleF(rt.Right, rt.Top, pictureBox.ClientRectangle.Width - rt.Width, rt.Height));


                    // Gives the table a faint yellow tint and a 2-pixel red border.
                    SolidBrush br = new SolidBrush(Color.FromArgb(20, Color.Yellow.R, Color.Yellow.G, Color.Yellow.B));
                    Pen pen = new Pen(Color.Red, 2);
                    graphics.FillRectangle(br, rt);
                    graphics.DrawRectangle(pen, rt.Left, rt.Top, rt.Width, rt.Height);

                }
            }


            // draw the grid
            if (bprint == false && Document.m_bIsGridOn == true && ItiApp.MainFrame._iti6document.m_bIsGridOnTopOfObject == true)
            {
                GraphicsContainer mc = graphics.BeginContainer();
                graphics.ResetTransform();
                graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
                graphics.TranslateTransform(Document.BackgroundImage.Width / 2 + ItiApp.MainFrame.WorkspaceLocation.X, Document.BackgroundImage.Height / 2);
                IntPtr intPtr = graphics.GetHdc();

                int lColor = 65536 * ItiApp.MainFrame._iti6document.m_colorGrid.B + 256 * ItiApp.MainFrame._iti6document.m_colorGrid.G + ItiApp.MainFrame._iti6document.m_colorGrid.R;

                for (float i = 0; i < ptImage.Width; i = i + ptGrid.Width)
                {
                    for (float j = 0; j < ptImage.Height; j = j + ptGrid.Height)
                    {
                        Win32.GDI.SetPixel(intPtr, Convert.ToInt32(Document.BackgroundImage.Width * Document.m_fZoom / 2 + i + ItiApp.MainFrame.WorkspaceLocation.X), Convert.ToInt32(Document.BackgroundImage.Height * Document.m_fZoom / 2 + j + ItiApp.MainFrame.WorkspaceLocation.Y), lColor);
                    }
                }

                graphics.ReleaseHdc(intPtr);

                graphics.EndContainer(mc);

            }
        }
    }
}
