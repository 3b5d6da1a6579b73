/*
 * Draws a picture object on the document canvas. The bitmap comes either directly or from a
 * spreadsheet cell whose text, joined to a folder path, names an image file. Setting
 * TableFieldIndex (directly, through IsLink, or through Refresh) reads the cell at the stored row,
 * decodes that file and swaps it into Image. _oldImage keeps the picture to fall back on when the
 * link is cleared or the file is not found. Draw clips the bitmap to a chosen shape, can key out
 * one colour, and applies rotation and the fixed aspect ratio. When there is no picture, Draw
 * paints a red crossed box instead. ParsingItiXML loads settings from tagged text, and Clone
 * copies the state into a new object for the same or a target document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using BelneTo.PropSheet;
using System.Windows.Forms;
using BelneTo.Extension;


namespace BelneTo.Objects
{
    /// <summary>
    /// Deserialization does not run field initializers, so a field marked OptionalField that is
    /// absent from an older stream arrives as its type default (0, false or null), not the value
    /// written after its declaration.
    /// </summary>
    [Serializable]
    class ItiImage : ItiDrawObject
    {
        /// <summary>
        /// Set only by ParsingItiXML here; because it is not serialized, it is null rather than ""
        /// after the object is loaded from a stream.
        /// </summary>
        [NonSerialized]
        public string m_szFileName="";  				//图片路径名
        /// <summary>
        /// Holds the last column passed to TableFieldIndex; after loading it is 0, and IsLink =
        /// true turns 0 and -1 alike into column 0.
        /// </summary>
        [NonSerialized]
        protected int _nold_table_field = -1;			//数据地址
        /// <summary>
        /// Picture shown whenever the object is not linked or the linked file does not exist;
        /// TableFieldIndex never disposes this bitmap when it swaps pictures.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        Bitmap _oldImage;
        /// <summary>
        /// Sheet row the link reads from; -1 makes the next TableFieldIndex assignment take the
        /// sheet's active row.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        private int _tablerowindex = -1;
        /// <summary>
        /// Linked sheet column; any value of 0 or more makes IsLink report true.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        private int _tablefieldindex = -1;
        /// <summary>
        /// Folder prefix joined with the cell text to form the image path; an empty value yields an
        /// empty path, which never exists, so the fallback picture is shown.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        private string m_folderPath="";
        /// <summary>
        /// Bitmap that Draw paints; released by Dispose and by the finalizer, and deep-copied by
        /// Clone so each object owns its own.
        /// </summary>
        Bitmap _bmpImage;								//图片数据
        public Color m_colorTrans=Color.White;			//需要透明的颜色
        public bool m_bFixRate = false;					//设置原长宽比例
        /// <summary>
        /// Passed with m_nNumStar to ItiShape.GetItiShapeGraphicsPath to build the clip path used
        /// in Draw.
        /// </summary>
        public ItiKindShape m_shapClip=ItiKindShape.rectangle;				//剪切形状
        public int m_nNumStar=5;								//星形的角
        [OptionalField(VersionAdded = 6)]
        bool _bIsLabelImage;							//是否是标签类型。。使用
        /// <summary>
        /// Backing field of IsNoBackColor; when true, Draw makes pixels of exactly m_colorTrans
        /// transparent.
        /// </summary>
        public bool m_bTransparent = false;						//是透明
        [OptionalField(VersionAdded = 8)]
        bool m_bNoImage = false;

        /// <summary>
        /// Only binds the object to its document; every other field keeps its initializer.
        /// </summary>
        public ItiImage(ItiDocument itiDoc)
            : base(itiDoc)
        {
        }

        /// <summary>
        /// Releases the GDI+ bitmap when the garbage collector finalizes the object.
        /// </summary>
        ~ItiImage()
        {
            if (_bmpImage != null)
            {
                _bmpImage.Dispose();
            }

        }

        /// <summary>
        /// Reapplies the stored column through the TableFieldIndex setter so the picture is
        /// reloaded from the cell at the stored row; a stored column of 0 falls into the setter's
        /// value &lt;= 0 branch, which clears the link and shows _oldImage.
        /// </summary>
        public override void Refresh()
        {
            if (_tablefieldindex > -1)
            {
                this.TableFieldIndex = _tablefieldindex;
            }
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing after the first; only _bmpImage is
        /// released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (_bmpImage != null)
                {
                    _bmpImage.Dispose();
                }
                disposed = true;
            }
        }

        /// <summary>
        /// Runs after the formatter has filled the fields: it rebinds the object to the live
        /// document, assigns an index and a name when they are missing, and clears link data that
        /// older application versions should not use.
        /// </summary>
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            try
            {
                if (m_pDocument == null)
                {
                    // In command-line processing there is no main window, so the table document
                    // held by ItiApp is used instead.
                    if (ItiApp.IsProcessCommandLine)
                    {
                        m_pDocument = ItiApp.itiDoc.TabDocument;
                    }
                    else
                    {
                        m_pDocument = ItiApp.MainFrame.Document;
                    }
                }
                if (this.Index == -1)
                {
                    // An index of -1 means none was stored, so the document supplies the next free
                    // index for ItiImage objects.
                    this.Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiImage));
                }
                if (this.Name == "")
                {
                    // The default name is entry 3 of the base class's name table followed by the
                    // index; with Index 4, the suffix is "4".
                    this.Name = ObjectDefaultNameArrray[3] + Index.ToString();
                }

                // For application versions below TP2014, the object loads unlinked and without a
                // fallback picture, whatever the stream held.
                if (ItiApp.TPVersion < ItiVersion.TP2014)
                {
                    _tablefieldindex = -1;
                    _oldImage = null;
                }

                if (ItiApp.TPVersion == ItiVersion.TP4)
                {
                    // With _is_printed set, Draw does not add the red cross that marks a
                    // non-printing object on screen.
                    _is_printed = true;
                }
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the object may be left with some of the steps
                // above not done.
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }

        }



        #region 类方法
        //得到图片
        public Bitmap Image
        {
            get
            {
                return _bmpImage;
            }
            // Keeps m_bNoImage in step with whether a bitmap is present; the previous bitmap is
            // not disposed here, so callers that replace it must release it first, as
            // TableFieldIndex does.
            set
            {
                try
                {
                    m_bNoImage = value == null;
                    _bmpImage = value;
                }
                catch (Exception exp)
                {
                    ItiApp.WriteEVNETECLogFile(exp.ToString());
                }
            }
        }

        public bool IsInLabelTable
        {
            get
            {
                return _bIsLabelImage;
            }
            set
            {
                _bIsLabelImage = value;
            }
        }

        public bool NoImage
        {
            get
            {
                return m_bNoImage;
            }
            set
            {
                m_bNoImage = value;
            }
        }

        /// <summary>
        /// Reports linked when a column of 0 or more is stored; setting it to true only chooses the
        /// column and loads no picture, which happens on the next TableFieldIndex assignment or
        /// Refresh.
        /// </summary>
        public bool IsLink
        {
            get
            {
                return _tablefieldindex >= 0;
            }
            set
            {
                if (value)
                {
                    // Saves the current picture as the fallback unless it already is the fallback
                    // object.
                    if (_bmpImage != _oldImage)
                    {
                        // A separate copy is taken because TableFieldIndex disposes the current
                        // bitmap before loading a linked file, and the fallback must survive that.
                        _oldImage = _bmpImage == null ? null : new Bitmap(_bmpImage);
                    }
                    if (_nold_table_field >= 0)
                    {
                        _tablefieldindex = _nold_table_field;
                    }
                    else
                    {
                        // With no remembered column, the link starts at column 0.
                        _tablefieldindex = 0;
                    }
                }
                else
                {
                    // Unlinking goes through the setter so the row is cleared and the fallback
                    // picture is restored as well.
                    this.TableFieldIndex = -1;
                }
            }
        }

        public int TableRowIndex
        {
            get
            {
                return _tablerowindex;
            }
            set
            {
                _tablerowindex = value;
            }
        }

        public int TableFieldIndex
        {
            get
            {
                return _tablefieldindex;
            }
            // Links the object to a column and loads the picture named by the cell at the stored
            // row, or clears the link; problems are logged and shown in a message box instead of
            // being thrown.
            set
            {
                try
                {
                    // Both -1 and column 0 end the link here: the row is reset as well, so the
                    // next link picks the active row again.
                    if (value <= 0)
                    {
                        _tablefieldindex = -1;
                        _tablerowindex = -1;
                        this.Image = _oldImage;
                        return;
                    }
                    // Cleared before the checks, so any early return below leaves the object
                    // unlinked.
                    _tablefieldindex = -1;
                    FarPoint.Win.Spread.FpSpread spread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
                    // The column must exist in the first sheet; with 5 columns, only values 1 to 4
                    // get past this check.
                    if (spread.Sheets.Count < 1 || spread.Sheets[0].ColumnCount <= value)
                    {
                        return;
                    }
                    // Depending on the mode and document, this may return a different sheet than
                    // the one whose column count was just checked.
                    FarPoint.Win.Spread.SheetView sheet = GetTableSheet();
                    if (sheet == null)
                    {
                        return;
                    }
                    // A row not yet chosen takes the active row of the sheet.
                    if (_tablerowindex < 0)
                    {
                        _tablerowindex = sheet.ActiveRowIndex;
                    }
                    // A stored row past the last row that holds data is replaced by the active
                    // row; for example, stored row 10 with last data row 7 moves to the active
                    // row.
                    if (_tablerowindex > sheet.GetLastNonEmptyRow(FarPoint.Win.Spread.NonEmptyItemFlag.Data))
                    {
                        _tablerowindex = sheet.ActiveRowIndex;
                    }
                    // The chosen row is published to shared application state.
                    ItiApp.m_nBeginRow = _tablerowindex;
                    string szfile;
                    if (this.m_folderPath == "")
                    {
                        szfile = "";
                    }
                    else
                    {
                        // The separator is added only when missing: folder "D:\img" or "D:\img\"
                        // with cell text "a.png" both give "D:\img\a.png".
                        if (this.m_folderPath.LastIndexOf("\\") == this.m_folderPath.Length - 1)
                        {
                            szfile = m_folderPath + Convert.ToString(sheet.GetValue(_tablerowindex, value));
                        }
                        else
                        {
                            szfile = m_folderPath + "\\" + Convert.ToString(sheet.GetValue(_tablerowindex, value));
                        }
                    }
                    // The linked column is kept so that a later IsLink = true can restore
                    // this column. At this point the field has already been set to -1.
                    _nold_table_field = value;
                    // The column is stored only after the sheet, column and path checks have
                    // passed.
                    _tablefieldindex = value;
                    // A missing file keeps the link in place but shows the fallback picture.
                    if (!System.IO.File.Exists(szfile))
                    {
                        this.Image = _oldImage;
                    }
                    else
                    {
                        // The current bitmap is released only when it is not the fallback, so
                        // _oldImage stays usable.
                        if (this.Image != _oldImage)
                        {
                            if (this.Image != null)
                            {
                                this.Image.Dispose();
                            }
                            this.Image = null;
                        }
                        this.Image = ImageCodec.Decode(szfile);
                    }
                }
                catch (Exception exp)
                {
                    ItiApp.WriteEVNETECLogFile(exp.ToString());
                    // Besides the log entry, the user sees the message; if the failure came before
                    // the column was stored, the object stays unlinked.
                    MessageBox.Show(exp.Message);
                }
            }
        }

        public string FolderPath
        {
            get
            {
                return m_folderPath;
            }
            set
            {
                m_folderPath = value;
            }
        }

        /// <summary>
        /// Shares its state with m_bTransparent, which ParsingItiXML and Clone set through this
        /// property.
        /// </summary>
        public override bool IsNoBackColor
        {
            get
            {
                return m_bTransparent;
            }
            set
            {
                m_bTransparent = value;
            }
        }
        /// <summary>
        /// Paints the object in a saved graphics container: either the red crossed placeholder, or
        /// the bitmap clipped to the shape path, scaled for printing when needed and centred on the
        /// origin.
        /// </summary>
        public override void Draw(Object sender, Graphics graphics, bool bprint, bool bPDF)
        {

            if (m_pDocument == null)//这种情况出现在克隆
            {
                return;
            }

            // When printing an object without a picture, nothing is drawn; on screen the
            // placeholder below is shown instead.
            if (NoImage)
            {
                if (bprint)//打印时判断,图片是空就不绘制
                {

                    return;
                }
            }
            // Transform, page unit and clip changes are undone by EndContainer, which both exits
            // after this point call.
            GraphicsContainer containerOut = graphics.BeginContainer();
            graphics.ResetTransform(); // 使用默认世界坐标	
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // Used only for the placeholder; in point units it is dpi / 72 * zoom, so 96 dpi at
            // zoom 1 gives 1.333, and in pixel units it is the zoom.
            SizeF currentPixelUnit = new SizeF(1.0f, 1.0f);

            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                {
                    PointF realresolution = ItiApp.ScreenResolution;
                    currentPixelUnit = new SizeF(realresolution.X / 72 * ItiApp.MainFrame.Document.m_fZoom,
                               ItiApp.ScreenResolution.Y / 72 *
                               ItiApp.MainFrame.Document.m_fZoom);
                }
                graphics.PageUnit = GraphicsUnit.Point;
            }
            else
            {
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                {
                    currentPixelUnit = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                }
                graphics.PageUnit = GraphicsUnit.Pixel;
            }

            //在没有图片显示的时候用叉电的方式表示
            if (this.m_bIsCreating || this.m_bNoImage)
            {
                // The box is centred on _ptfcenter and then scaled by the pixel unit; centre
                // (50,40) and size (20,10) give (40,35,20,10), which at 1.333 rounds to
                // (53,47,27,13).
                RectangleF irect = new RectangleF(_ptfcenter.X - _szfsize.Width / 2, _ptfcenter.Y - _szfsize.Height / 2, _szfsize.Width, _szfsize.Height);
                Rectangle rect = new Rectangle(Convert.ToInt32(irect.Left * currentPixelUnit.Width), Convert.ToInt32(irect.Top * currentPixelUnit.Height), Convert.ToInt32(irect.Width * currentPixelUnit.Width), Convert.ToInt32(irect.Height * currentPixelUnit.Height));
                if (this._fcurl != 0)
                {
                    // Rotates by _fcurl degrees around the centre of _Position.
                    graphics.TranslateTransform(_Position.X + _Position.Width / 2, _Position.Y + _Position.Height / 2);
                    graphics.RotateTransform(_fcurl);
                    graphics.TranslateTransform(-(_Position.X + _Position.Width / 2), -(_Position.Y + _Position.Height / 2));
                }
                if (!ItiDocument.DisplaySystemPixelUnit)
                {
                    graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_fZoom, 1.0f / ItiApp.MainFrame.Document.m_fZoom);
                }
                else
                {
                    graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_fZoom, 1.0f / ItiApp.MainFrame.Document.m_fZoom);
                }
                // Appended after the other transforms, this moves origin (0,0) to the centre of
                // the document's background image.
                graphics.TranslateTransform(ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.BackgroundImage.Height / 2, MatrixOrder.Append);

                // The placeholder is a white box with a red border and both red diagonals.
                Pen regionPen = new Pen(Color.FromArgb(255, 255, 0, 0));
                Brush regionBrush = new SolidBrush(Color.FromArgb(255, 255, 255, 255));
                graphics.FillRectangle(regionBrush, rect);
                graphics.DrawRectangle(regionPen, rect);
                graphics.DrawLine(regionPen, rect.Left, rect.Top, rect.Right, rect.Bottom);
                graphics.DrawLine(regionPen, rect.Right, rect.Top, rect.Left, rect.Bottom);
                if (!ItiDocument.DisplaySystemPixelUnit)
                {
                    graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                }
                else
                {
                    graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                }
                regionPen.Dispose();
                regionPen = null;
                graphics.EndContainer(containerOut);
                return;
            }

            #region 绘图

            RectangleF region = Region;
            Bitmap Img = _bmpImage;
            // Fits the picture inside the object's box while keeping the image's ratio. For a
            // 100x50 box (ratio 0.5) and a 200x200 image (ratio 1), height limits the fit, so the
            // region becomes 50x50 centred on _ptfcenter.
            if (m_bFixRate)
            {
                region.Width = _szfsize.Width;
                region.Height = _szfsize.Height;
                region.Location = new PointF(_ptfcenter.X - region.Width / 2, _ptfcenter.Y - region.Height / 2);
                float f1 = region.Height / region.Width;
                float f2 = (float)Img.Height / (float)Img.Width;
                if (f1 < f2)
                {
                    SizeF fsize = new SizeF(Img.Width * _szfsize.Height / Img.Height, _szfsize.Height);
                    region = new RectangleF(new PointF(_ptfcenter.X - fsize.Width / 2, _ptfcenter.Y - _szfsize.Height / 2), fsize);
                }
                else
                {
                    // Here width limits the fit: the full box width is kept and the height follows
                    // the image ratio.
                    SizeF fsize = new SizeF(_szfsize.Width, Img.Height * _szfsize.Width / Img.Width);
                    region = new RectangleF(new PointF(_ptfcenter.X - _szfsize.Width / 2, _ptfcenter.Y - fsize.Height / 2), fsize);
                }
            }

            GraphicsPath path = null;
            SizeF szfnowsizef = new SizeF();
            szfnowsizef = _szfsize;
            // Only a printer job, not PDF output, gets the print scale applied to the graphics and
            // to the region and size.
            if (bprint && !bPDF)
            {
                //打印时绘图要先根据打印时方法进行转换.打印时按毫米进行绘图
                graphics.ScaleTransform(ItiApp.MainFrame.Document.m_szfPrintScale.Width,
                    ItiApp.MainFrame.Document.m_szfPrintScale.Height, MatrixOrder.Append);

                if (!ItiApp.MainFrame.Document.m_bPrintBackImage)
                {
                    // Without the background image, the region and size are multiplied by the
                    // print scale; with it, they are divided by that scale.
                    region.X = region.X * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    region.Y = region.Y * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    region.Width = region.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    region.Height = region.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    szfnowsizef.Width = _szfsize.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    szfnowsizef.Height = _szfsize.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    // The third argument is a quarter of the smaller side; for an 80x40 region it
                    // is 10.
                    path = ItiShape.GetItiShapeGraphicsPath(m_shapClip, region.Size, Math.Min(region.Width, region.Height) / 4, m_nNumStar);
                }
                else
                {
                    region.X = region.X / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    region.Y = region.Y / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    region.Width = region.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    region.Height = region.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    szfnowsizef.Width = _szfsize.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    szfnowsizef.Height = _szfsize.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    path = ItiShape.GetItiShapeGraphicsPath(m_shapClip, region.Size, Math.Min(region.Width, region.Height) / 4, m_nNumStar);
                }
            }
            else
            {
                // On screen and in PDF output, the clip follows the object's size, or the fitted
                // region when the ratio is fixed.
                if (!m_bFixRate)
                {
                    path = ItiShape.GetItiShapeGraphicsPath(m_shapClip, this._szfsize, Math.Min(_szfsize.Width, _szfsize.Height) / 4, m_nNumStar);
                }
                else
                {
                    path = ItiShape.GetItiShapeGraphicsPath(m_shapClip, region.Size, Math.Min(region.Width, region.Height) / 4, m_nNumStar);
                }
            }

            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                graphics.PageUnit = GraphicsUnit.Point;
            }
            else
            {
                graphics.PageUnit = GraphicsUnit.Pixel;
            }


            // Rotates around the region centre, and the translation after it moves that centre to
            // the origin, so the region is relocated to (-w/2, -h/2).
            if (_fcurl != 0)
            {
                graphics.TranslateTransform(region.X + region.Width / 2, region.Y + region.Height / 2);
                graphics.RotateTransform(_fcurl);
                graphics.TranslateTransform(-(region.X + region.Width / 2), -(region.Y + region.Height / 2));
            }
            graphics.TranslateTransform(region.X + region.Width / 2, region.Y + region.Height / 2);
            // On screen only, the same background-centre shift as the placeholder is applied.
            if (!bprint)
            {
                graphics.TranslateTransform(ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.BackgroundImage.Height / 2, MatrixOrder.Append);
            }
            region.Location = new PointF(-region.Width / 2, -region.Height / 2);

            graphics.SetClip(path);
            ImageAttributes ia = new ImageAttributes();
            if (IsNoBackColor) //当图片设为透明时
            {
                // The low and high keys are equal, so only pixels of exactly this colour become
                // transparent.
                Color colorlow = m_colorTrans;
                Color colorhigh = m_colorTrans;
                ia.SetColorKey(colorlow, colorhigh, ColorAdjustType.Default);
            }
            else
            {
                ia.ClearColorKey();
            }

            // The destination is centred on the origin. When printing, a width of 101.6 gives x =
            // ceil(-50.8) = -50 and width 101. On screen, the box is also grown by the zoom: zoom
            // 2 and width 100 give x = -52 and width 102.
            Rectangle rect2 = new Rectangle(0, 0, 0, 0);
            if (bprint)
            {
                if (!m_bFixRate)
                {
                    rect2 = new Rectangle(Convert.ToInt32(
                             Math.Ceiling(-szfnowsizef.Width / 2)),
                             Convert.ToInt32(
                             Math.Ceiling(-szfnowsizef.Height / 2)),
                             Convert.ToInt32(Math.Floor(szfnowsizef.Width)),
                             Convert.ToInt32(Math.Floor(szfnowsizef.Height)));
                }
                else
                {
                    rect2 = new Rectangle(Convert.ToInt32(
                        Math.Ceiling(-region.Width / 2)),
                        Convert.ToInt32(
                        Math.Ceiling(-region.Height / 2)),
                        Convert.ToInt32(Math.Floor(region.Width)),
                        Convert.ToInt32(Math.Floor(region.Height)));
                }
            }
            else
            {
                if (!m_bFixRate)
                {
                    rect2 = new Rectangle(Convert.ToInt32(
                            Math.Ceiling(-(szfnowsizef.Width / 2)) -
                            ItiApp.MainFrame.Document.m_fZoom),
                            Convert.ToInt32(
                            Math.Ceiling(-(szfnowsizef.Height / 2)) -
                            ItiApp.MainFrame.Document.m_fZoom),
                            Convert.ToInt32(Math.Floor(szfnowsizef.Width) +
                            ItiApp.MainFrame.Document.m_fZoom),
                            Convert.ToInt32(Math.Floor(szfnowsizef.Height) +
                            ItiApp.MainFrame.Document.m_fZoom));
                }
                else
                {
                    rect2 = new Rectangle(Convert.ToInt32(
                            Math.Ceiling(-(region.Width / 2)) -
                            ItiApp.MainFrame.Document.m_fZoom),
                            Convert.ToInt32(
                            Math.Ceiling(-(region.Height / 2)) -
                            ItiApp.MainFrame.Document.m_fZoom),
                            Convert.ToInt32(Math.Floor(region.Width) +
                            ItiApp.MainFrame.Document.m_fZoom),
                            Convert.ToInt32(Math.Floor(region.Height) +
                            ItiApp.MainFrame.Document.m_fZoom));
                }

            }

            // When printing, the picture is drawn only for objects marked as printed.
            if (!bprint || this.IsPrinted)
            {
                if (bprint)
                {
                    graphics.DrawImage(Img, rect2,
                       0, 0, Img.Width, Img.Height, GraphicsUnit.Pixel, ia);
                }
                else
                {
                    // On screen, the source rectangle starts at -zoom and is enlarged by the zoom,
                    // matching the enlarged destination.
                    graphics.DrawImage(Img, rect2,
                        -ItiApp.MainFrame.Document.m_fZoom, -ItiApp.MainFrame.Document.m_fZoom, Img.Width + ItiApp.MainFrame.Document.m_fZoom, Img.Height + ItiApp.MainFrame.Document.m_fZoom, GraphicsUnit.Pixel, ia);
                }
            }

            // On screen, an object not marked as printed gets red diagonals across its picture.
            if (!this._is_printed && !bprint)
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                Pen pen;

                pen = new Pen(Color.FromArgb(255, 255, 0, 0));
                graphics.DrawLine(pen, rect2.Left, rect2.Top, rect2.Right, rect2.Bottom);
                graphics.DrawLine(pen, rect2.Right, rect2.Top, rect2.Left, rect2.Bottom);

            }

            graphics.EndContainer(containerOut);

            #endregion
        }


        /// <summary>
        /// Reads settings from text made of records separated by "\r\r\n", each holding
        /// &lt;tag&gt;value&lt;/tag&gt;, and returns true only when a picture was decoded. For
        /// "&lt;m_nStarNum&gt;6&lt;/m_nStarNum&gt;", the value starts after the 12-character
        /// opening tag and ends one character before "/m_nStarNum", giving "6".
        /// </summary>
        public override bool ParsingItiXML(string strItiRect)
        {
            string strvalue = strItiRect;
            string strkind, strtemp, str;
            int index;
            int now, left, top, width, height, right;
            int color1, color2, color3;

            try
            {
                while (strvalue.Length > 0)
                {
                    index = strvalue.IndexOf("\r\r\n");
                    if (index < 0)
                    {
                        index = strvalue.Length;
                    }
                    strtemp = strvalue.Substring(0, index);
                    // Drops the record and its 3-character separator; Math.Min keeps the last
                    // record, which has no separator, in range.
                    strvalue = strvalue.Remove(0, Math.Min(strvalue.Length, index + 3));
                    index = strtemp.IndexOf("<");
                    // A record with no complete tag ends the whole parse, not just this record.
                    if (index < 0)
                    {
                        break;
                    }
                    now = strtemp.IndexOf(">", index);
                    if (now < 0)
                    {
                        break;
                    }
                    strkind = strtemp.Substring(index + 1, now - index - 1);
                    // The value starts right after "<tag>", which is the tag length plus 2
                    // characters.
                    index = strtemp.IndexOf("<" + strkind + ">") + strkind.Length + 2;
                    now = strtemp.IndexOf("/" + strkind);
                    if (now < 0)
                    {
                        // When the closing tag is not in this record, the value runs on into the
                        // remaining text up to the closing tag; if there is no closing tag, the
                        // record is skipped.
                        if (strvalue.IndexOf("</" + strkind) > -1)
                        {
                            str = strtemp.Substring(index, strtemp.Length - index) + strvalue.Substring(0, strvalue.IndexOf("</" + strkind));
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // The minus 1 leaves out the "<" in front of "/tag".
                        str = strtemp.Substring(index, now - index - 1);
                    }
                    if (str == "")
                    {
                        continue;
                    }
                    //在这边进行取值
                    switch (strkind)
                    {
                        // Four comma-separated integers give x, y, width and height.
                        // "10,20,-30,40" yields position (10,20) and size (30,40), since negative
                        // sizes are made positive. An unrotated object also takes that size and
                        // gets centre (25,40).
                        case "m_curPos":
                            now = str.IndexOf(",");
                            left = str.IndexOf(",", now + 1);
                            top = str.IndexOf(",", left + 1);
                            width = Convert.ToInt32(str.Substring(0, now));
                            height = Convert.ToInt32(str.Substring(now + 1, left - now - 1));
                            right = Convert.ToInt32(str.Substring(left + 1, top - left - 1));
                            index = Convert.ToInt32(str.Substring(top + 1, str.Length - top - 1));
                            _Position = new Rectangle(new Point(width, height), new Size(Math.Abs(right), Math.Abs(index)));
                            if (_fcurl == 0)
                                _szfsize = new SizeF(_Position.Width, _Position.Height);
                            _ptfcenter = new PointF(width + _szfsize.Width / 2, height + _szfsize.Height / 2);
                            break;
                        case "m_bTrans":
                            // Only "1" turns transparency on.
                            this.IsNoBackColor = str == "1" ? true : false;
                            break;
                        case "m_nShape":
                            // Codes 1 to 4 select a shape; every other number gives a rectangle.
                            switch (Convert.ToInt32(str))
                            {
                                case 1:
                                    m_shapClip = ItiKindShape.diamond;
                                    break;
                                case 2:
                                    m_shapClip = ItiKindShape.heart;
                                    break;
                                case 3:
                                    m_shapClip = ItiKindShape.ellipse;
                                    break;
                                case 4:
                                    m_shapClip = ItiKindShape.star;
                                    break;
                                default:
                                    m_shapClip = ItiKindShape.rectangle;
                                    break;
                            }
                            break;
                        case "m_nStarNum":
                            m_nNumStar = Convert.ToInt32(str);
                            break;
                        case "m_TransColor":
                            now = str.IndexOf(",");
                            left = str.IndexOf(",", now + 1);
                            // Red, green and blue as integers, made fully opaque; "255,0,0" is
                            // red.
                            color1 = Convert.ToInt32(str.Substring(0, now));
                            color2 = Convert.ToInt32(str.Substring(now + 1, left - now - 1));
                            color3 = Convert.ToInt32(str.Substring(left + 1, str.Length - left - 1));
                            m_colorTrans = Color.FromArgb(255, color1, color2, color3);
                            break;
                        case "m_bXYRatio":
                            // Any nonzero number fixes the aspect ratio.
                            m_bFixRate = Convert.ToInt32(str) == 0 ? false : true;
                            break;
                        case "ImageFileName":
                            // The file is decoded from the path as written in the text.
                            this.Image = ImageCodec.Decode(str);
                            m_szFileName = str;
                            break;
                    }
                }
            }
            catch (Exception EXP)
            {
                // A conversion or substring error stops parsing and returns false; fields set
                // before the error keep their new values.
                ItiApp.WriteEVNETECLogFile(EXP.ToString());
                return false;
            }

            // Even when parsing finished, no picture means failure.
            if (this.Image == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a copy bound to m_pCloneDocument when one is set, otherwise to the same document.
        /// It consumes that document and m_bPreserveID, so both affect a single clone only.
        /// </summary>
        public override System.Object Clone()
        {
            ItiImage itiImage = null;
            try
            {
                if (m_pCloneDocument == null)
                {
                    itiImage = new ItiImage(m_pDocument);
                }
                else
                {
                    itiImage = new ItiImage(m_pCloneDocument);
                }
                // The index is copied only when ItiApp.bNoIncreaseIndex is set; otherwise the copy
                // keeps the index it was created with.
                if (ItiApp.bNoIncreaseIndex)
                {
                    itiImage.Index = this.Index;
                }
                itiImage.Name = Name;
                m_pCloneDocument = null;
                if (m_bPreserveID)
                {
                    itiImage.ID = ID;
                }
                itiImage.SetPreview = SetPreview;
                itiImage.m_bCopying = m_bCopying;
                itiImage.SetLockRate = SetLockRate;

                itiImage.m_bFixRate = m_bFixRate;
                itiImage.SetLockRegion = SetLockRegion;
                itiImage.fObjectHW = fObjectHW;
                itiImage.m_nNumStar = m_nNumStar;
                itiImage.m_shapClip = m_shapClip;
                itiImage.m_colorTrans = m_colorTrans;
                itiImage._Position = _Position;

                itiImage._fcurl = _fcurl;
                itiImage._ptfcenter = _ptfcenter;
                itiImage._szfsize = _szfsize;
                // Creating or picture-less objects have no bitmap to copy; the copy gets the same
                // m_bNoImage and so draws the placeholder.
                if (!m_bIsCreating && !m_bNoImage)
                {
                    itiImage._bmpImage = (Bitmap)_bmpImage.Clone();
                    if (_oldImage != null)
                    {
                        itiImage._oldImage = (Bitmap)_oldImage.Clone();
                    }

                }
                itiImage._bIsLabelImage = _bIsLabelImage;
                itiImage._tablefieldindex = _tablefieldindex;
                itiImage._tablerowindex = _tablerowindex;
                itiImage.m_nTransparent = m_nTransparent;
                itiImage.IsNoBackColor = this.IsNoBackColor;
                itiImage._is_printed = this._is_printed;
                itiImage.SetSelection = SetSelection;
                itiImage.m_bNoImage = m_bNoImage;
                itiImage.m_folderPath = m_folderPath;
                itiImage.EndResize();
                m_bPreserveID = false;
            }
            catch (Exception)
            {
                if (itiImage._bmpImage != null)
                {
                    itiImage._bmpImage.Dispose();
                    itiImage._bmpImage = null;
                }
                itiImage._bIsLabelImage = _bIsLabelImage;
                itiImage.m_nTransparent = m_nTransparent;
                itiImage.IsNoBackColor = this.IsNoBackColor;
                itiImage._is_printed = this._is_printed;
                itiImage.SetSelection = SetSelection;
                itiImage._tablefieldindex = _tablefieldindex;
                itiImage._tablerowindex = _tablerowindex;
                itiImage.EndResize();
                m_bPreserveID = false;
            }
            return itiImage;

        }

        #endregion


        #region 私有方法

        /// <summary>
        /// With the main window, this returns the first sheet only when the spread has exactly one
        /// sheet, otherwise null. In command-line mode it prefers the document's table sheet, then
        /// the first sheet of the shared spread, and returns null when neither exists.
        /// </summary>
        FarPoint.Win.Spread.SheetView GetTableSheet()
        {
            if (!ItiApp.IsProcessCommandLine)
            {
                if (ItiApp.MainFrame.GetSpread().Sheets.Count != 1)
                {
                    return null;
                }
                return ItiApp.MainFrame.GetSpread().Sheets[0];
            }
            else
            {

                if (m_pDocument != null && m_pDocument.m_itiTable != null && m_pDocument.m_itiTable.m_sheet != null)
                    return m_pDocument.m_itiTable.m_sheet;


                if (ItiApp.fpSpread.Sheets.Count > 0)
                {
                    return ItiApp.fpSpread.Sheets[0];
                }

                return null;
            }
        }



        #endregion

        #region 必须实现的方法
        public override Type GetPropertyType()
        {
            // Names the property sheet type used to edit this object.
            return typeof(ItiPrpImage);
        }

        /// <summary>
        /// Rotation is enabled; Draw applies the _fcurl angle around the picture's centre.
        /// </summary>
        public override bool CanRotate
        {
            get
            {
                return true;
            }
        }

        #endregion

    }
}
