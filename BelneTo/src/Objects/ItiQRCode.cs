/*
 * Holds a QR code drawing object whose text is either typed or read from a spreadsheet cell, and
 * draws it as a bitmap clipped to a chosen shape. Assigning a positive TableFieldIndex reads the
 * cell at TableRowIndex in that column, checks that the text can be encoded at the selected level,
 * and discards the cached bitmap. Draw regenerates that bitmap with QRCoder only when it is null,
 * so changes to text, level or link must clear m_QRCodeImage first. While linked, the typed text
 * is held in m_QRCodeTextOld and is restored on unlink. Clone, Refresh and the deserialization
 * hook keep link state, index and name consistent for copies, reloads and loaded objects.
 */
using System;
using System.Runtime.Serialization;

using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using BelneTo;
using DialogResult=System.Windows.Forms.DialogResult;


using QRCoder;
using BelneTo.MainClasses;



namespace BelneTo.Objects
{
    /// <summary>
    /// Stored through .NET serialization, so the fields are part of the saved format; fields marked
    /// NonSerialized are skipped.
    /// </summary>
    [Serializable]
    internal class ItiQRCode : ItiDrawObject
    {

        /// <summary>
        /// Lists the four levels, but bitmap generation below selects the QRCoder level from the
        /// string m_QRCodeEccLevel instead.
        /// </summary>
        public enum ItiQRCodeECC
        {
            L = 0, 	//Low, Recovers 7% of data.
            M = 1, 	//Medium, Recovers 15% of data.
            Q = 2, 	//Quality, Recovers 25% of data.
            H = 3	//High, Recovers 30% of data.
        }

        /// <summary>
        /// Raised by the TableFieldIndex setter when the cell text cannot be encoded at the current
        /// level; the text is then blanked, so Draw encodes an empty string.
        /// </summary>
        public bool m_bErrorOverflow = false;        
        /// <summary>
        /// Integer level copied by Clone alongside m_QRCodeEccLevel; generation in this class reads
        /// only the string.
        /// </summary>
        public int m_nEccLevel = 1;
        /// <summary>
        /// Text that Draw encodes; when linked it holds the cell value, or an empty string after an
        /// overflow.
        /// </summary>
        public string m_QRCodeText = "";
        /// <summary>
        /// Keeps the typed text while a column is linked, so that unlinking can put it back.
        /// </summary>
        public string m_QRCodeTextOld = "";
        /// <summary>
        /// Cached bitmap of m_QRCodeText; Draw builds it only when it is null, so every text change
        /// disposes it and sets it to null.
        /// </summary>
        public Bitmap m_QRCodeImage = null;

        /// <summary>
        /// Compared exactly: "L", "M" and "Q" pick those levels, and any other string, including
        /// lowercase, picks H.
        /// </summary>
        public string m_QRCodeEccLevel = "M";
        /// <summary>
        /// Made transparent by Draw when IsNoBackColor is set; white matches the light modules of
        /// the generated bitmap, so the background drops out by default.
        /// </summary>
        public Color m_colorTrans = Color.White;
        /// <summary>
        /// Shape of the clip path in Draw; m_nNumStar is passed with it as the point count.
        /// </summary>
        public ItiKindShape m_shapClip = ItiKindShape.rectangle;
        /// <summary>
        /// True makes Draw fit the bitmap inside _szfsize with its aspect ratio kept; false
        /// stretches it to _szfsize.
        /// </summary>
        bool m_bFixRate = true;
        public int m_nNumStar = 5;    //5星形状
        [NonSerialized]
        public int m_nSaveLimit = -1;  //data cell cannot save format
        /// <summary>
        /// Row of the linked cell; a negative value means no row is chosen and the setter falls
        /// back to the active row.
        /// </summary>
        public int TableRowIndex = -1;
        /// <summary>
        /// Linked means tableFieldIndex is zero or more. Setting true saves the current text and
        /// restores the previous column, or column 0 if there is none, without reading a cell or
        /// clearing the bitmap. Setting false clears the index but leaves the text as it is, unlike
        /// assigning zero or less to TableFieldIndex.
        /// </summary>
        public bool IsLink  
        {
            get
            {
                return (tableFieldIndex >= 0) ? true : false;
            }
            set
            {
                if (value == true)
                {
                    if (m_QRCodeTextOld != m_QRCodeText)
                        m_QRCodeTextOld = m_QRCodeText;

                    if (tableFieldIndexOld >= 0)
                        tableFieldIndex = tableFieldIndexOld;
                    else
                        tableFieldIndex = 0;
                }
                else
                    tableFieldIndex = -1;
            }
        }
        /// <summary>
        /// Column restored by IsLink = true; it is not saved with the document.
        /// </summary>
        [NonSerialized]
        protected int tableFieldIndexOld = -1;
        protected int tableFieldIndex = -1;
        /// <summary>
        /// A positive column links the object and takes its text from that cell, while zero or less
        /// unlinks, restores the typed text and drops the bitmap. With typed "ABC", setting 2 reads
        /// cell (TableRowIndex, 2), and setting 0 later gives back "ABC".
        /// </summary>
        public int TableFieldIndex  //column
        {
            get
            {
                return tableFieldIndex;
            }
            set
            {
                // Recorded before anything changes. Only an unlinked object saves its current text
                // as the typed text, so moving a link from column 2 to column 3 keeps "ABC" and
                // not the value read from column 2.
                bool wasLinked = tableFieldIndex >= 0;
                if (value <= 0)
                {
                    tableFieldIndex = -1;
                    TableRowIndex = -1;
                    m_QRCodeText = m_QRCodeTextOld;

                    if (m_QRCodeImage != null)
                    {
                        m_QRCodeImage.Dispose(); 
                        m_QRCodeImage = null;
                    }
                    return;
                }

                int oldtableFieldIndex = tableFieldIndex;
                // Cleared first, so each early return below leaves the object unlinked with its
                // text and bitmap unchanged.
                tableFieldIndex = -1;  
                // Command-line runs read the application-wide spread instead of the main window's.
                FpSpread spread = (!ItiApp.IsProcessCommandLine) ? ItiApp.MainFrame.GetSpread() : ItiApp.fpSpread;
                // The column must exist on the first sheet: with 5 columns, 1 to 4 pass and 5
                // returns.
                if (spread.Sheets.Count < 1 || spread.Sheets[0].ColumnCount <= value)
                    return;

                FarPoint.Win.Spread.SheetView sheet = GetTableSheet();
                if (sheet == null)
                    return;

                // An unset row, or one past the last row holding data, falls back to the active
                // row; formatted rows below the data are not counted.
                if (TableRowIndex < 0)
                    TableRowIndex = sheet.ActiveRowIndex;
                if (TableRowIndex > sheet.GetLastNonEmptyRow(FarPoint.Win.Spread.NonEmptyItemFlag.Data))  //不考慮資料行之下有格式
                    TableRowIndex = sheet.ActiveRowIndex;
                // Publishes the chosen row application-wide.
                ItiApp.m_nBeginRow = TableRowIndex;
                
                // The link is committed only after the sheet and row checks have passed.
                tableFieldIndexOld = oldtableFieldIndex; 
                tableFieldIndex = value; 

                if (!wasLinked)
                    m_QRCodeTextOld = m_QRCodeText;
                // Convert.ToString gives an empty string for a null cell value, so an empty cell
                // encodes as empty text.
                string qrcodetext = System.Convert.ToString(sheet.GetValue(TableRowIndex, value));
                m_QRCodeText = qrcodetext;

                QRCodeGenerator.ECCLevel eccLevel = (m_QRCodeEccLevel == "L") ? QRCodeGenerator.ECCLevel.L : 
                    (m_QRCodeEccLevel == "M") ? QRCodeGenerator.ECCLevel.M :
                    (m_QRCodeEccLevel == "Q") ? QRCodeGenerator.ECCLevel.Q :
                    QRCodeGenerator.ECCLevel.H;
                //檢查qrcode是否能建立
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                // A false result means the text cannot be encoded at this level; the text is
                // blanked and the overflow flag set, so Draw encodes an empty string.
                if (!qrGenerator.QRCodeTextCheck(qrcodetext, eccLevel, false))
                {
                    //-------error handing
                    m_QRCodeText = "";
                    m_bErrorOverflow = true;
                }
                else   //ok                  
                {
                    m_QRCodeText = qrcodetext;                   
                    m_bErrorOverflow = false;
                }

                //----
                if (m_QRCodeImage != null)
                {
                    // Without the cache, the next Draw renders the new text.
                    m_QRCodeImage.Dispose();
                    m_QRCodeImage = null;
                }
            }      
        }

        #region override

        /// <summary>
        /// Creates the copy on m_pCloneDocument when set, or on this document otherwise, and copies
        /// geometry, flags and QR settings; the bitmap is left null and is regenerated on the first
        /// Draw. The clone target and m_bPreserveID last for this call only and are reset before
        /// returning.
        /// </summary>
        public override object Clone()
        {
            ItiQRCode irc = null;
            if (m_pCloneDocument == null)
                irc = new ItiQRCode(m_pDocument);
            else
                irc = new ItiQRCode(m_pCloneDocument);

            // ID, Index and Name are copied only when the matching flags ask for it; otherwise the
            // copy keeps its own values.
            if (m_bPreserveID)
                irc.ID = ID;

            if (ItiApp.bNoIncreaseIndex)
                irc.Index = Index;

            if (ItiApp.bDuplicateName)
                irc.Name = Name;            

            //-------  
            irc.SetPreview = SetPreview;
            irc.m_bCopying = m_bCopying;
            irc.SetLockRate = SetLockRate;

            irc.m_bFixRate = m_bFixRate;
            irc.SetLockRegion = SetLockRegion;

            irc._fcurl = _fcurl;
            irc.fObjectHW = fObjectHW;
            irc._ptfcenter = _ptfcenter;
            irc._szfsize = _szfsize;
            irc._Position = _Position;

            irc.m_nTransparent = m_nTransparent;

            irc.IsInLabelTable = IsInLabelTable;
            irc._is_printed = _is_printed;
            irc.SetSelection = SetSelection;

            // IsLink followed by the TableFieldIndex setter links the copy again and, for a
            // positive column, rereads the cell from the current sheet; the text fields copied
            // below then replace whatever that read set.
            irc.IsLink = IsLink;
            irc.TableFieldIndex = TableFieldIndex;
            // Assigned after the setter, because the setter stores the copy's own previous column
            // here.
            irc.tableFieldIndexOld = tableFieldIndexOld;

            irc.TableRowIndex = TableRowIndex;

            //QRCode
            irc.m_QRCodeImage = null;
            irc.m_nEccLevel = this.m_nEccLevel;
            irc.m_QRCodeEccLevel = this.m_QRCodeEccLevel;
            irc.m_QRCodeText = this.m_QRCodeText;
            irc.m_QRCodeTextOld = this.m_QRCodeTextOld;
            irc.m_shapClip = this.m_shapClip;
            irc.m_nNumStar = this.m_nNumStar;
            irc.m_colorTrans = this.m_colorTrans;

            irc.EndResize();

            // Reset so that a later Clone without a target falls back to m_pDocument.
            m_pCloneDocument = null;
            m_bPreserveID = false;
            return irc;
        }

        /// <summary>
        /// Streams saved before this field existed still load, with the field set to false.
        /// </summary>
        [OptionalField(VersionAdded = 9)]
        bool _bIsLabelQr = false;
        public bool IsInLabelTable
        {
            get
            {
                return _bIsLabelQr;
            }
            set
            {
                _bIsLabelQr = value;
            }
        }

        /// <summary>
        /// Releases the cached bitmap when Dispose was not called.
        /// </summary>
        ~ItiQRCode()
        {
            if (m_QRCodeImage != null)
                m_QRCodeImage.Dispose();
        }

        /// <summary>
        /// Assigning the current column again rereads the cell, so changed cell data or a new
        /// TableRowIndex shows on the next Draw.
        /// </summary>
        public override void Refresh()
        {
            if (tableFieldIndex > -1)
                TableFieldIndex = tableFieldIndex;
        }
 
        /// <summary>
        /// The disposed flag turns a second call into a no-op.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (m_QRCodeImage != null)
                    m_QRCodeImage.Dispose();
                disposed = true;
            }
        }
        
        #endregion

        public ItiQRCode(BelneTo.ItiDocument itiDoc)
            : 
            base(itiDoc)
        {
        }      
        
        /// <summary>
        /// Draws the code inside the object's rectangle: it builds the bitmap if needed, fits it,
        /// applies print scaling, clips it to the shape, rotates it about the center and draws it
        /// centered on the origin. Every graphics change is made inside a container, so the
        /// caller's state returns at the end.
        /// </summary>
        public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF)
        {
            if (m_pDocument == null)
                return;

            GraphicsContainer containerState = graphics.BeginContainer();
            graphics.ResetTransform();

                graphics.SmoothingMode = SmoothingMode.HighQuality;

            SizeF dpiScale = new SizeF(1f, 1f);

            //pixel & point, 1pixel = 1point
            if (!ItiDocument.DisplaySystemPixelUnit)  //point
            {
                // Screen pixels per point times the zoom; 96 dpi at zoom 1 gives 96/72, about
                // 1.33.
                dpiScale.Width = (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null) ? (ItiApp.ScreenResolution.X / 72f) * ItiApp.MainFrame.Document.m_fZoom : (ItiApp.ScreenResolution.X / 72f);
                dpiScale.Height = (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null) ? (ItiApp.ScreenResolution.Y / 72f) * ItiApp.MainFrame.Document.m_fZoom : (ItiApp.ScreenResolution.Y / 72f);

                graphics.PageUnit = GraphicsUnit.Point;
            }
            else    //pixel
            {
                dpiScale.Width =  (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null) ? ItiApp.MainFrame.Document.m_fZoom : 1f;
                dpiScale.Height = (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null) ? ItiApp.MainFrame.Document.m_fZoom : 1f;

                graphics.PageUnit = GraphicsUnit.Pixel;
            }

            //-------------  
            RectangleF rf = Region;           
            if (m_QRCodeImage == null)
            {
                string qrcodetext = m_QRCodeText;
                string qecclevel = m_QRCodeEccLevel;
                QRCodeGenerator.ECCLevel eccLevel = (qecclevel == "L") ? QRCodeGenerator.ECCLevel.L :
                    (qecclevel == "M") ? QRCodeGenerator.ECCLevel.M :
                    (qecclevel == "Q") ? QRCodeGenerator.ECCLevel.Q :
                    QRCodeGenerator.ECCLevel.H;
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                QRCodeData qrCodeData1 = qrGenerator.CreateQrCode(qrcodetext, eccLevel, false);
                QRCode qrCode1 = new QRCode(qrCodeData1);
                // Encodes at 20 pixels per module, black on white; the last argument asks for the
                // quiet-zone border around the code.
                m_QRCodeImage = qrCode1.GetGraphic(20, Color.Black, Color.White, true);
            }

            
                // Fits the bitmap inside _szfsize around _ptfcenter with its aspect ratio kept. A
                // 200x100 region and a square bitmap give region ratio 0.5 below image ratio 1, so
                // the height stays 100 and the width becomes 100, making a square centered in the
                // region.
                if (m_bFixRate)
                {
                    rf.Width = _szfsize.Width;
                    rf.Height = _szfsize.Height;
                    rf.Location = new PointF(_ptfcenter.X - rf.Width / 2f, _ptfcenter.Y - rf.Height / 2f);

                    float region_rate = (float)rf.Height / (float)rf.Width;
                    float image_rate = (float)m_QRCodeImage.Height / (float)m_QRCodeImage.Width;
                    if (region_rate < image_rate)
                    {
                        SizeF szf_image = new SizeF(m_QRCodeImage.Width * _szfsize.Height / m_QRCodeImage.Height, _szfsize.Height);
                        rf = new RectangleF(new PointF(_ptfcenter.X - szf_image.Width / 2f, _ptfcenter.Y - _szfsize.Height / 2f), szf_image);
                    }
                    else
                    {
                        SizeF szf_image = new SizeF(_szfsize.Width, m_QRCodeImage.Height * _szfsize.Width / m_QRCodeImage.Width);
                        rf = new RectangleF(new PointF(_ptfcenter.X - _szfsize.Width / 2f, _ptfcenter.Y - szf_image.Height / 2f), szf_image);
                    }
                }

           
            //----
            GraphicsPath drawPath = null;
            // Size without the aspect fit; it becomes the drawn rectangle when m_bFixRate is
            // false.
            SizeF ssfragionsize = _szfsize;
            // Printing applies the document's print scale; PDF export does not.
            if (bprint && !bPDF)
            {
                //scaletransform
                graphics.ScaleTransform(ItiApp.MainFrame.Document.m_szfPrintScale.Width, ItiApp.MainFrame.Document.m_szfPrintScale.Height, MatrixOrder.Append);

                //print may be scale
                if (!ItiApp.MainFrame.Document.m_bPrintBackImage)
                {
                    // Multiplied by the print scale, so X 10 becomes 20 at scale 2.
                    rf.X = rf.X * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    rf.Y = rf.Y * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    rf.Width = rf.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    rf.Height = rf.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    
                    ssfragionsize.Width = _szfsize.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    ssfragionsize.Height = _szfsize.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;

                    // The corner radius is a quarter of the shorter side; 100x60 gives 15.
                    drawPath = ItiShape.GetItiShapeGraphicsPath(m_shapClip, rf.Size, Math.Min(rf.Width, rf.Height) / 4f, m_nNumStar);
                }
                else  //background image该放大图片尺寸, 不放大spread
                {
                    // With a background image the values are divided by the scale instead, so X 10
                    // becomes 5 at scale 2, while the scale transform above still applies.
                    rf.X = rf.X / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    rf.Y = rf.Y / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    rf.Width = rf.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    rf.Height = rf.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;                   

                    ssfragionsize.Width = _szfsize.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    ssfragionsize.Height = _szfsize.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    drawPath = ItiShape.GetItiShapeGraphicsPath(m_shapClip, rf.Size, Math.Min(rf.Width, rf.Height) / 4f, m_nNumStar);
                }
            }
            else if (!m_bFixRate)
            {
                // Without the aspect fit, the clip uses the full object size.
                drawPath = ItiShape.GetItiShapeGraphicsPath(m_shapClip, _szfsize, Math.Min(_szfsize.Width, _szfsize.Height) / 4f, m_nNumStar);
            }
            else  //link need fix rate
            {
                drawPath = ItiShape.GetItiShapeGraphicsPath(m_shapClip, rf.Size, Math.Min(rf.Width, rf.Height) / 4f, m_nNumStar);
            }

            // The page unit is set again after print scaling has been applied.
            if (!ItiDocument.DisplaySystemPixelUnit)  //print=>point
                graphics.PageUnit = GraphicsUnit.Point;
            else
                graphics.PageUnit = GraphicsUnit.Pixel;

            //rotate的 shape region无法即时显示到画面
            if (_fcurl != 0f)
            {
                // Translate, rotate and translate back turn the drawing by _fcurl degrees about
                // the rectangle's center.
                graphics.TranslateTransform(rf.X + rf.Width / 2f, rf.Y + rf.Height / 2f);
                graphics.RotateTransform(_fcurl);

                //remore it
                graphics.TranslateTransform(-(rf.X + rf.Width / 2f), -(rf.Y + rf.Height / 2f));
            }

            //--move to center      
            graphics.TranslateTransform(rf.X + rf.Width / 2f, rf.Y + rf.Height / 2f);
            // On screen the drawing is also shifted by half the background image size, computed
            // with integer division, so a width of 501 gives 250.
            if (!bprint)
                graphics.AppendTranslate(ItiApp.MainFrame.Document.BackgroundImage.Width / 2,
                    ItiApp.MainFrame.Document.BackgroundImage.Height / 2);          

            //---
            rf.Location = new PointF(-rf.Width / 2f, -rf.Height / 2f);
            // The drawing rectangle is centered on the origin, which now sits at the object's
            // center; a 100x60 fit gives (-50, -30, 100, 60).
            Rectangle rctDraw = new Rectangle(0, 0, 0, 0);
            if (!m_bFixRate)  
            {
                rctDraw = new Rectangle(Convert.ToInt32(-ssfragionsize.Width / 2), Convert.ToInt32(-ssfragionsize.Height / 2), Convert.ToInt32(ssfragionsize.Width), Convert.ToInt32(ssfragionsize.Height));
            }
            else  
            {
                rctDraw = new Rectangle(Convert.ToInt32(-rf.Width / 2f), Convert.ToInt32(-rf.Height / 2f), Convert.ToInt32(rf.Width), Convert.ToInt32(rf.Height));
            }

            //-------------------

            {
                // Restricts drawing to the chosen shape.
                graphics.SetClip(drawPath);
            }

            ImageAttributes imageAttributes = new ImageAttributes();
            if (IsNoBackColor)
            {
                Color color1 = m_colorTrans;
                Color color2 = m_colorTrans;
                // Equal low and high keys make only that exact color transparent.
                imageAttributes.SetColorKey(color1, color2, ColorAdjustType.Default);                 
            }
            else
            {
                imageAttributes.ClearColorKey(ColorAdjustType.Default);                
            }          

            // On screen the image is always drawn; when printing, only if IsPrinted is set.
            if (!bprint || IsPrinted)  //print control IsPrinted
            {
                graphics.DrawImage(m_QRCodeImage, rctDraw,
                    0, 0, m_QRCodeImage.Width, m_QRCodeImage.Height,
                    GraphicsUnit.Pixel, imageAttributes);
            }

           
            // Objects marked as not printed show a red cross from corner to corner, on screen
            // only.
            if (!_is_printed && !bprint)
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.DrawLine(new Pen(Color.FromArgb(255, 255, 0, 0)), rctDraw.Left, rctDraw.Top, rctDraw.Right, rctDraw.Bottom);
                graphics.DrawLine(new Pen(Color.FromArgb(255, 255, 0, 0)), rctDraw.Right, rctDraw.Top, rctDraw.Left, rctDraw.Bottom);
            }
             
            // Brings back the transform, clip, page unit and smoothing from before BeginContainer.
            graphics.EndContainer(containerState);             
        }  

        /// <summary>
        /// Interactive mode accepts the main spread only when it has exactly one sheet, returning
        /// null otherwise. Command-line mode tries the document's table sheet first, then the first
        /// sheet of the application spread, and returns null if neither exists.
        /// </summary>
        FarPoint.Win.Spread.SheetView GetTableSheet()
        {
            if (!ItiApp.IsProcessCommandLine)
            {
                if (ItiApp.MainFrame.GetSpread().Sheets.Count != 1)
                    return null;

                return ItiApp.MainFrame.GetSpread().Sheets[0];
            }

            if (m_pDocument != null && m_pDocument.m_itiTable != null && m_pDocument.m_itiTable.m_sheet != null)
                return m_pDocument.m_itiTable.m_sheet;

            if (ItiApp.fpSpread.Sheets.Count > 0)
            {
                return ItiApp.fpSpread.Sheets[0];
            }

            return null;
        }

        #region override
        /// <summary>
        /// Returns the property page type used to edit this object.
        /// </summary>
        public override Type GetPropertyType()
        {
            return typeof(BelneTo.PropSheet.ItiPrpQRCode);
        }

        /// <summary>
        /// Allows rotation; Draw applies _fcurl.
        /// </summary>
        public override bool CanRotate  
        {
            get
            {
                return true;
            }
        }

        #endregion

        //2014/8/24
        #region OnDeserialized
        [OnDeserialized()]
        private void OnDeserialized(StreamingContext context)
        {
            // A loaded object without a document takes the command-line document or the main
            // window's document.
            if (m_pDocument == null)
            {
                m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;
            }            
            // Index -1 means unassigned; a free one is requested from the document by passing the
            // ItiImage type.
            if (Index == -1)
            {
                Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiImage));
            }
            // An empty name becomes default name entry 13 followed by the index, so Index 4
            // appends "4".
            if (Name == "")
            {
                Name = ItiDrawObject.ObjectDefaultNameArrray[13] + Index;   
            }
        }
        #endregion
        
    }
}
