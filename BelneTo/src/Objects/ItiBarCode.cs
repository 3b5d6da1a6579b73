/*
 * Implements a drawable barcode element on a label document. It keeps the barcode settings in
 * public fields and copies them into a new Barcode_Ext, which renders a bitmap cached in
 * m_BarCodeImage. Draw fits that bitmap into the frame, rotates it and clips it to a shape. The
 * text can be linked to a column of the first spreadsheet sheet: setting TableFieldIndex copies
 * the cell at TableRowIndex into m_BarCodeText and drops the cached bitmap, so the next Draw
 * renders it again, while m_BarCodeTextOld keeps the typed text so unlinking can restore it. In
 * continue mode, Draw points TableRowIndex at the current sheet row and calls Refresh, which
 * reapplies the column index to reload the cell.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using BarCoder;
using FarPoint.Win.Spread;
using FarPoint.Win;
using BelneTo.PropSheet;
using BelneTo.MainClasses;

namespace BelneTo.Objects
{
    /// <summary>
    /// The element is saved with the document by a formatter; fields marked NonSerialized come back
    /// with default values, and OnDeserialized reattaches the loaded object to the current
    /// document.
    /// </summary>
    [Serializable]
    class ItiBarCode : ItiDrawObject
    {
        public int m_curnType = 0;
        #region Table link
        /// <summary>
        /// Linked means tableFieldIndex is zero or more. Setting true saves the current text and
        /// brings back the last column, or 0 if there was none. It writes the field directly, so no
        /// cell is read and the bitmap is kept. Setting false only sets -1 and does not restore the
        /// saved text the way the TableFieldIndex setter does.
        /// </summary>
        public bool IsLink
        {
            get
            {
                return tableFieldIndex >= 0;
            }
            set
            {
                if (value)
                {
                    if (m_BarCodeTextOld != m_BarCodeText)
                    {
                        m_BarCodeTextOld = m_BarCodeText;
                    }
                    if (tableFieldIndexOld >= 0)
                        tableFieldIndex = tableFieldIndexOld;
                    else
                        tableFieldIndex = 0;
                }
                else
                    tableFieldIndex = -1;
            }
        }
        public int TableFieldIndex
        {
            get
            {
                return tableFieldIndex;
            }
            set
            {
                // Any value of zero or less unlinks. The row is reset, the text typed before
                // linking comes back, and the cached bitmap is dropped so Draw renders the old
                // text again.
                if (value <= 0)
                {
                    tableFieldIndex = -1;
                    TableRowIndex = -1;
                    m_BarCodeText = m_BarCodeTextOld;
                    if (m_BarCodeImage != null)
                    {
                        m_BarCodeImage.Dispose();
                        m_BarCodeImage = null;
                    }
                }
                else // 第0欄的序號欄, 不能當作可設定欄位
                {
                    int oldtableFieldIndex = tableFieldIndex;
                    // The index is cleared first so that if either return below fires, the element
                    // ends up unlinked with its text unchanged. In that case tableFieldIndexOld is
                    // also left as it was.
                    tableFieldIndex = -1;
                    // Command-line mode has no main window, so the global spread is used there.
                    FpSpread fs = (ItiApp.IsProcessCommandLine) ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
                    // The column must exist on the first sheet, e.g. with 5 columns a value of 5
                    // returns here while 4 goes on.
                    if (fs.Sheets.Count < 1 || fs.Sheets[0].ColumnCount <= value)
                        return;
                    FarPoint.Win.Spread.SheetView sheetPurge = GetTableSheet();
                    if (sheetPurge == null)
                        return;
                    // A row of -1 falls back to the sheet's active row. So does a row past the
                    // last row with data, e.g. row 12 when the data ends at row 9.
                    if (TableRowIndex < 0)
                        TableRowIndex = sheetPurge.ActiveRowIndex;
                    if (TableRowIndex > sheetPurge.GetLastNonEmptyRow(NonEmptyItemFlag.Data))                    
                        TableRowIndex = sheetPurge.ActiveRowIndex;
                    ItiApp.m_nBeginRow = this.TableRowIndex;
                    tableFieldIndexOld = oldtableFieldIndex;
                    tableFieldIndex = value;
                    // The typed text is saved only when going from unlinked to linked. Moving
                    // between two columns therefore keeps the original typed text instead of a
                    // cell value.
                    if (oldtableFieldIndex < 0)
                        m_BarCodeTextOld = m_BarCodeText;
                    // Convert.ToString turns an empty (null) cell into an empty string, so the
                    // barcode text becomes empty rather than null.
                    string sValue = Convert.ToString(sheetPurge.GetValue(TableRowIndex, value));
                    m_BarCodeText = sValue;
                    // Dropping the bitmap makes the next Draw render the new cell value.
                    if (m_BarCodeImage != null)
                    {
                        m_BarCodeImage.Dispose();
                        m_BarCodeImage = null;
                    }
                }
            }
        }
        // key==-1代表無此欄位,由0開始計數,對應表格的欄位
        public int TableRowIndex;
        #endregion

        /// <summary>
        /// Builds the copy on m_pCloneDocument when one is set, otherwise on this element's own
        /// document. ID, Index and Name are copied only when their flags ask for it; in every other
        /// case the new object keeps what its constructor gave it.
        /// </summary>
        public override object Clone()
        {
            ItiBarCode obj = null;
            if (m_pCloneDocument == null)
                obj = new ItiBarCode(this.m_pDocument);
            else
                obj = new ItiBarCode(this.m_pCloneDocument);

            if (m_bPreserveID == true)
                obj.ID = ID;

            if (BelneTo.ItiApp.bNoIncreaseIndex == true)
                obj.Index = Index;

            if (BelneTo.ItiApp.bDuplicateName == true)
                obj.Name = Name;

            obj.SetPreview = SetPreview;
            obj.m_bCopying = this.m_bCopying;
            obj.SetLockRate = SetLockRate;
            obj.m_bFixRate = m_bFixRate;
            obj.SetLockRegion = SetLockRegion;
            obj._fcurl = _fcurl;
            obj.fObjectHW = this.fObjectHW;
            obj._ptfcenter = this._ptfcenter;
            obj._szfsize = this._szfsize;
            obj._Position = this._Position;
            obj.m_nTransparent = this.m_nTransparent;
            obj.IsInLabelTable = this.IsInLabelTable;
            obj._is_printed = this._is_printed;
            obj.SetSelection = this.SetSelection;
            //
            obj.IsLink = IsLink;
            // The setter runs against the clone's default row 0 and may read a cell. The
            // assignments below then overwrite the saved index, the row and the text with the
            // source's values, so the clone ends up with the source's link state.
            obj.TableFieldIndex = TableFieldIndex;
            //
            obj.tableFieldIndexOld = tableFieldIndexOld;
            obj.TableRowIndex = TableRowIndex;
            //
            obj.m_BarCodeImage = null;
            obj.m_nType = m_nType;
            obj.m_BarCodeType = this.m_BarCodeType;
            obj.m_BarCodeText = this.m_BarCodeText;
            obj.m_BarCodeTextOld = this.m_BarCodeTextOld;
            obj.m_shapClip = this.m_shapClip;
            obj.m_nNumStar = this.m_nNumStar;
            obj.m_colorTrans = this.m_colorTrans;
            //
            obj.m_showText = this.m_showText;
            obj.m_codePosition = this.m_codePosition;
            obj.m_distance = this.m_distance;
            obj.m_checkDigit = this.m_checkDigit;
            obj.m_nCheckDigit = this.m_nCheckDigit;
            obj.m_showCheckDigit = this.m_showCheckDigit;
            obj.m_startCharacter = this.m_startCharacter;
            obj.m_nStartCharacter = this.m_nStartCharacter;
            obj.m_endCharacter = this.m_endCharacter;
            obj.m_nEndCharacter = this.m_nEndCharacter;

            obj.m_strFontName = this.m_strFontName;
            obj.m_fontSize = this.m_fontSize;
            obj.m_bFontSizeAuto = this.m_bFontSizeAuto;
            obj.m_nAutoFontSize = this.m_nAutoFontSize;
            obj.m_fBarHeight = this.m_fBarHeight;
            obj.m_fNarrowWidth = this.m_fNarrowWidth;
            obj.m_fCharacterSpace = this.m_fCharacterSpace;
            obj.m_fRatio = this.m_fRatio;
            obj.m_fViewPercent = this.m_fViewPercent;
            obj.EndResize();

            // Both flags are one-shot: they are reset after every clone, so the next Clone uses
            // the element's own document and a new ID unless they are set again.
            m_pCloneDocument = null;
            m_bPreserveID = false;
            return obj;
        }

        public bool IsInLabelTable
        {
            get
            {
                return _bIsLabelBar;
            }
            set
            {
                _bIsLabelBar = value;
            }
        }
        /// <summary>
        /// Streams written before this field existed load it as false.
        /// </summary>
        [OptionalField(VersionAdded = 9)]
        private bool _bIsLabelBar = false;
        public string m_BarCodeType = "JAN13";
        /// <summary>
        /// The text and its saved copy start out equal, so unlinking before any link was made
        /// leaves the text unchanged.
        /// </summary>
        public string m_BarCodeText = "1234567890128";
        public string m_BarCodeTextOld = "1234567890128";

        public bool m_showText = true;
        public int m_codePosition = 2;
        public float m_distance = 0f;
        public string m_checkDigit = "モジュラス 10 ウェイト 3";
        public int m_nCheckDigit = 0;
        public bool m_showCheckDigit = true;
        public string m_startCharacter = "A";
        public int m_nStartCharacter = 0;
        public string m_endCharacter = "A";
        public int m_nEndCharacter = 0;
        public string m_strFontName = "ＭＳ ゴシック";
        public float m_fontSize = 48f;
        public bool m_bFontSizeAuto = true;
        public int m_nAutoFontSize = 0;
        public float m_fBarHeight = 15f;
        public float m_fNarrowWidth = 0.254f;
        public float m_fCharacterSpace = 0.254f;
        public float m_fRatio = 2.5f;
        public float m_fViewPercent = 100f;
        /// <summary>
        /// While false, Draw copies the generator's computed view percent, narrow width and font
        /// size back into these fields after each render. Draw resets it to false every time it
        /// renders.
        /// </summary>
        public bool m_ValueChanged = false;
        /// <summary>
        /// Cached rendering of the current settings; null means it must be rendered again. This
        /// object owns the bitmap and disposes it on replacement, in Dispose and in the finalizer.
        /// </summary>
        public Bitmap m_BarCodeImage = null;
        //
        public System.Drawing.Color m_colorTrans = Color.White;
        //
        public ItiKindShape m_shapClip = ItiKindShape.rectangle;
        //
        private bool m_bFixRate = true;
        //
        public bool m_bErrorOverflow = false;
        //
        public int m_nType = 0;
        public int m_nNumStar = 5;

        /// <summary>
        /// 搬出節約資料量
        /// </summary>
        [NonSerialized]
        public int m_nSaveLimit = 0;
        /// <summary>
        /// Not serialized. A formatter that creates objects without running field initializers
        /// leaves this at 0, not -1, after loading.
        /// </summary>
        [NonSerialized]
        protected int tableFieldIndexOld = -1;
        /// <summary>
        /// -1 when unlinked. This field is serialized, so a link survives saving.
        /// </summary>
        protected int tableFieldIndex = -1;

        public ItiBarCode(BelneTo.ItiDocument itiDoc)
            : base(itiDoc)
        {

        }

        /// <summary>
        /// Frees the bitmap if it is still held when the object is collected.
        /// </summary>
        ~ItiBarCode()
        {
            if (m_BarCodeImage != null)
                m_BarCodeImage.Dispose();
        }

        #region Override Refresh
        /// <summary>
        /// Runs the setter again with the same column, which re-reads the cell at TableRowIndex and
        /// drops the bitmap. It does nothing when unlinked.
        /// </summary>
        public override void Refresh()
        {
            // 更新表格內的Barcode欄位
            if (tableFieldIndex > -1)
                TableFieldIndex = tableFieldIndex;
        }
        #endregion

        #region Override Dispose
        /// <summary>
        /// Releases the cached bitmap once; the disposed flag makes later calls do nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (m_BarCodeImage != null)
                    m_BarCodeImage.Dispose();

                disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Fills a new generator from this element's settings, with the unit and resolution taken
        /// from the document's background image (main window or command-line document). It renders
        /// right away, replacing m_BarCodeImage as a side effect, and returns the generator so
        /// callers can read the sizes it computed.
        /// </summary>
        public BarCoder.Barcode_Ext GetBarcodeImageObject()
        {
            BarCoder.Barcode_Ext objBcode = new BarCoder.Barcode_Ext();

            if (!ItiApp.IsProcessCommandLine)
            {
                objBcode.m_enumUnit = (BarCoder.Barcode.ItiUnit)ItiApp.MainFrame._iti6document.m_enumUnit;
                objBcode.HorizontalResolution = ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution;
                objBcode.VerticalResolution = ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution;
            }
            else // 命令列模式下沒有主視窗
            {
                objBcode.m_enumUnit = (BarCoder.Barcode.ItiUnit)ItiApp.itiDoc.TabDocument.m_enumUnit;
                objBcode.HorizontalResolution = ItiApp.itiDoc.TabDocument.BackgroundImage.HorizontalResolution;
                objBcode.VerticalResolution = ItiApp.itiDoc.TabDocument.BackgroundImage.VerticalResolution;
            }
            objBcode._bShowText = m_showText;
            objBcode._strCodeText = m_BarCodeText;
            objBcode._strCodeType = m_BarCodeType;
            objBcode.codePosition = m_codePosition;
            objBcode.SetDistance(m_distance);
            objBcode.checkDigit = m_checkDigit;
            objBcode.bShowCheckDigit = m_showCheckDigit;
            objBcode.startCharacter = m_startCharacter;
            objBcode.endCharacter = m_endCharacter;
            objBcode._strFontName = m_strFontName;
            objBcode.SetFontSize(m_fontSize);
            objBcode._bAutoFontSize = m_bFontSizeAuto;
            objBcode.BarCodeFont = new Font(m_strFontName, m_fontSize);
            // Bar height is at least 15% of the frame width, e.g. width 100 with a stored height
            // of 10 gives 15.
            objBcode.SetBarHeight(Math.Max(m_fBarHeight, _szfsize.Width * (0.15f))); // 條碼高度至少為寬度的0.15
            objBcode.SetNarrowBarWidth(m_fNarrowWidth);
            objBcode._fCharacterSpace = m_fCharacterSpace;
            objBcode.barRateBig = m_fRatio;
            objBcode._bValueChaged = m_ValueChanged;
            objBcode._fHeight = _szfsize.Height;
            objBcode._fWidth = _szfsize.Width;
            objBcode._fViewPercent = m_fViewPercent;
            if (m_BarCodeImage != null)
                m_BarCodeImage.Dispose();
            // The previous bitmap was disposed just above, so only the new one stays alive.
            m_BarCodeImage = objBcode.GetGraphic();
            return objBcode;
        }

        /// <summary>
        /// While the view is in a resize drag, renders the barcode again from the current settings.
        /// Edge handles then pin one coordinate of the mouse point to where the drag started, and
        /// that changed point is passed to base.Resize, which does the actual resizing.
        /// </summary>
        public override void Resize( BelneTo.ItiEnumResize m_itiResizeState,
                                                PointF ptMouseDown, PointF ptMousePoint, int nIsMovingMode)
        {
            // This tests the view's resize state, while the switch below uses the parameter.
            if (ItiApp.MainFrame.View.m_itiResizeState!= BelneTo.ItiEnumResize.None)
            {
                BarCoder.Barcode_Ext objBcode = this.GetBarcodeImageObject();
                SizeF szMaxSize = objBcode.GetMaxSize();
                SizeF szMinSize = objBcode.GetMinSize();
                SizeF szvlidSize = new SizeF();
                SizeF szSpace = SizeF.Subtract(szMaxSize,Size);
                SizeF szdiff = new SizeF();
                switch (m_itiResizeState)
                {
                    #region case 'Top':
                    case BelneTo.ItiEnumResize.Top:
                        // Half of the vertical drag, e.g. from Y 100 to 140 gives 20. X is pinned
                        // so base.Resize sees vertical movement only.
                        szdiff = new SizeF(0,
                            (ptMousePoint.Y - ptMouseDown.Y)/2);                        
                        ptMousePoint.X = ptMouseDown.X;
                        break;
                    #endregion
                    #region case 'Bottom':
                    case BelneTo.ItiEnumResize.Bottom:
                        szdiff = new SizeF(0,
                            (ptMousePoint.Y - ptMouseDown.Y) / 2);
                        ptMousePoint.X = ptMouseDown.X;
                        break;
                    #endregion
                    #region case 'Left':
                    case BelneTo.ItiEnumResize.Left:
                        // Half of the horizontal drag; Y is pinned so base.Resize sees horizontal
                        // movement only.
                        szdiff = new SizeF((ptMousePoint.X - ptMouseDown.X) / 2, 0) ;
                            
                        ptMousePoint.Y = ptMouseDown.Y;
                        break;
                    #endregion
                    #region case 'Right':
                    case BelneTo.ItiEnumResize.Right:
                        szdiff = new SizeF((ptMousePoint.X - ptMouseDown.X) / 2, 0);
                        ptMousePoint.Y = ptMouseDown.Y;
                        break;
                    #endregion
                    #region case 'LeftTop':
                    case BelneTo.ItiEnumResize.LeftTop:
                        szdiff = new SizeF((ptMousePoint.X - ptMouseDown.X) / 2,
                             (ptMousePoint.Y - ptMouseDown.Y) / 2);
                        break;
                    #endregion
                    #region case 'LeftBottom':
                    case BelneTo.ItiEnumResize.LeftBottom:
                        szdiff = new SizeF((ptMousePoint.X - ptMouseDown.X) / 2,
                            (ptMousePoint.Y - ptMouseDown.Y) / 2);
                        break;
                    #endregion
                    #region case 'RightTop':
                    case BelneTo.ItiEnumResize.RightTop:
                        // Y is taken as start minus current here, so an upward drag gives a
                        // positive value, e.g. from 100 to 80 gives +10.
                        szdiff = new SizeF((ptMousePoint.X - ptMouseDown.X) / 2,
                            (ptMouseDown.Y - ptMousePoint.Y) / 2);
                        break;
                    #endregion
                    #region case 'RightBottom':
                    case BelneTo.ItiEnumResize.RightBottom:
                        szdiff = new SizeF((ptMousePoint.X - ptMouseDown.X) / 2,
                            (ptMousePoint.Y - ptMouseDown.Y) / 2);
                        break;
                        #endregion
                }

                szvlidSize = SizeF.Add(Size , szdiff);
            }            
            base.Resize(m_itiResizeState, ptMouseDown, ptMousePoint, nIsMovingMode);
        }


        /// <summary>
        /// Draws inside a graphics container, so the transforms, clip and page unit set here stop
        /// at EndContainer. The steps are: optionally load the current table row, render the bitmap
        /// if none is cached, fit the frame, scale for printing, build the clip shape, rotate about
        /// the center, then draw with an optional color key.
        /// </summary>
        public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
        {
            if (m_pDocument == null)
                return;

            GraphicsContainer con = graphics.BeginContainer();
            graphics.ResetTransform();
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            SizeF fa = new SizeF(1.0f, 1.0f);
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                    fa = new SizeF((float)ItiApp.ScreenResolution.X / 72.0f * ItiApp.MainFrame.Document.m_fZoom,
                        (float)ItiApp.ScreenResolution.Y / 72.0f * ItiApp.MainFrame.Document.m_fZoom);
                graphics.PageUnit = GraphicsUnit.Point;
            }
            else
            {
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                    fa = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                graphics.PageUnit = GraphicsUnit.Pixel;
            }
            // Only on screen in continue mode, where each row of the sheet is shown in turn.
            if ( m_pDocument.m_bIsContinueModeOn && (!bprint) )
            {
                if (ItiApp.MainFrame.Document.m_itiTable.m_sheet != null)
                {
                    // Column 0 of the current row must hold a boolean true; a null or non-bool cell
                    // counts as false. When it is true, the element takes its text from that row.
                    if (true.Equals(ItiApp.MainFrame.Document.m_itiTable.m_sheet.GetValue(m_nCurrent_row_sheet, 0)))
                    {
                        // Pointing at this row and calling Refresh reloads the cell and clears the
                        // bitmap, so the block below renders it for this row.
                        TableRowIndex = m_nCurrent_row_sheet;
                        Refresh();
                    }
                }
            }

            RectangleF RegionF = Region;
            // The bitmap is null on the first draw and after any setting or link change.
            if ( m_BarCodeImage == null)
            {
                string codeContent = m_BarCodeText;
                string codeType = m_BarCodeType;
                BarCoder.Barcode_Ext objBarcode5 = this.GetBarcodeImageObject();
                // GetBarcodeImageObject has just set m_BarCodeImage, so this check follows the
                // render.
                if (m_BarCodeImage != null)
                {
                    // Unless the user edited values, the generator's computed view percent, narrow
                    // width and font size are taken back. Size and bar height are always taken
                    // back.
                    if (!m_ValueChanged)
                    {
                        m_fViewPercent = objBarcode5.GetBarWidthRate() * 100;
                        m_fNarrowWidth = objBarcode5.GetNarrowBarWidth();
                        m_fontSize = objBarcode5.GetFontSize();
                    }
                    Size = new System.Drawing.SizeF(objBarcode5._fWidth, objBarcode5._fHeight);
                    m_fBarHeight = objBarcode5.GetBarHeigth();
                    m_ValueChanged = false;
                    m_nAutoFontSize = objBarcode5._nAutoFontSize;
                }
            }
            RegionF = Region;
            // Fitting compares aspect ratios. For a 100x20 frame (ratio 0.2) and a 300x100 bitmap
            // (ratio 0.333), the frame ratio is smaller, so height limits the fit: width
            // 300*20/100 = 60, which gives 60x20 centered on the frame center.
            if ( m_bFixRate)
            {
                RegionF.Width = _szfsize.Width;
                RegionF.Height = _szfsize.Height;
                RegionF.Location = new PointF(_ptfcenter.X - RegionF.Width / 2.0f, 
                                                _ptfcenter.Y - RegionF.Height / 2.0f);
                float frame_ratio    = (float)RegionF.Height / (float)RegionF.Width;
                float barcode_ratio  = (float)m_BarCodeImage.Height / (float)m_BarCodeImage.Width;

                if (frame_ratio < barcode_ratio)
                {   // 相對框的高度,探討縮放高度
                    System.Drawing.SizeF szGap = new SizeF(m_BarCodeImage.Width * _szfsize.Height / m_BarCodeImage.Height,
                                                                _szfsize.Height);
                    RegionF = new System.Drawing.RectangleF(
                        new System.Drawing.PointF(_ptfcenter.X - szGap.Width / 2.0f, _ptfcenter.Y - _szfsize.Height / 2.0f) , 
                        szGap);
                }
                else
                {   // 相對框的寬度,探討縮放寬度
                    System.Drawing.SizeF szGap = new SizeF(_szfsize.Width,
                                                                m_BarCodeImage.Height * _szfsize.Width / m_BarCodeImage.Width);
                    RegionF = new System.Drawing.RectangleF(
                        new System.Drawing.PointF(_ptfcenter.X - _szfsize.Width / 2.0f , _ptfcenter.Y - szGap.Height / 2.0f), 
                         szGap);
                }                                                
            }
            // szGapg keeps the full frame size, which is used for the image when the ratio is not
            // fixed.
            GraphicsPath clipPath = null;
            SizeF szGapg = new Size();
            szGapg = _szfsize;
            // For printer output (not PDF), the print scale is appended to the transform. Without
            // the background image the region is multiplied by the scale; with it the region is
            // divided, e.g. scale 2 turns X 10 into 20 or 5 respectively.
            if (bprint == true && bPDF == false)
            {
                #region Bitmap for print
                graphics.ScaleTransform(ItiApp.MainFrame.Document.m_szfPrintScale.Width,
                                 ItiApp.MainFrame.Document.m_szfPrintScale.Height,
                                    MatrixOrder.Append);
                if (ItiApp.MainFrame.Document.m_bPrintBackImage == false)
                {
                    RegionF.X = RegionF.X * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    RegionF.Y = RegionF.Y * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    RegionF.Width = RegionF.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    RegionF.Height = RegionF.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    szGapg.Width = _szfsize.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    szGapg.Height = _szfsize.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    // The shape's corner value is a quarter of the smaller side, e.g. 60x20 gives
                    // 5.
                    clipPath = ItiShape.GetItiShapeGraphicsPath(m_shapClip, RegionF.Size, Math.Min(RegionF.Width, RegionF.Height) / 4.0f, m_nNumStar);
                }
                else
                {
                    RegionF.X = RegionF.X / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    RegionF.Y = RegionF.Y / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    RegionF.Width = RegionF.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    RegionF.Height = RegionF.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    szGapg.Width = _szfsize.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    szGapg.Height = _szfsize.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;

                    clipPath = ItiShape.GetItiShapeGraphicsPath(m_shapClip, RegionF.Size, Math.Min(RegionF.Width, RegionF.Height) / 4.0f, m_nNumStar);
                }
                #endregion
            }
            else
            {
                // On screen or PDF, the clip covers the whole frame when stretching and only the
                // fitted region otherwise.
                if (m_bFixRate == false)
                    clipPath = ItiShape.GetItiShapeGraphicsPath(m_shapClip, _szfsize, Math.Min(_szfsize.Width, _szfsize.Height) / 4.0f, m_nNumStar);
                else
                                
                 clipPath = ItiShape.GetItiShapeGraphicsPath(m_shapClip, RegionF.Size, Math.Min(RegionF.Width, RegionF.Height) / 4.0f, m_nNumStar);

       
            }

            if ( !ItiDocument.DisplaySystemPixelUnit)
                graphics.PageUnit = GraphicsUnit.Point;
            else
                graphics.PageUnit = GraphicsUnit.Pixel;
            // Rotates by _fcurl degrees about the region center: translate to the center, rotate,
            // translate back.
            if (_fcurl != 0)
            {
                graphics.TranslateTransform(RegionF.X + RegionF.Width / 2.0f, RegionF.Y + RegionF.Height / 2.0f);
                graphics.RotateTransform(_fcurl);
                graphics.TranslateTransform(-(RegionF.X + RegionF.Width / 2.0f), -(RegionF.Y + RegionF.Height / 2.0f));
            }
            #region 旋轉圖形
            // Moves the origin to the region center, so the rectangles below are laid out around
            // (0,0).
            graphics.TranslateTransform(RegionF.X + RegionF.Width / 2.0f, RegionF.Y + RegionF.Height / 2.0f);

            if ( !bprint)     // 此方式移動座標至畫面中,以便爾後作正確運算
                graphics.AppendTranslate(ItiApp.MainFrame.Document.BackgroundImage.Width / 2,
                     ItiApp.MainFrame.Document.BackgroundImage.Height / 2);


            // The region is now centered on the origin, e.g. 60x20 starts at (-30,-10).
            RegionF.Location = new PointF( -RegionF.Width / 2.0f, -RegionF.Height / 2.0f);
            Rectangle imageRectangle = new Rectangle(0, 0, 0, 0);

            // The full frame when stretching, the fitted region otherwise. Convert.ToInt32 rounds
            // halves to even, so a half-size of 2.5 becomes 2.
            if (m_bFixRate == false)
                imageRectangle = new Rectangle(Convert.ToInt32(-szGapg.Width / 2.0f),
                                               Convert.ToInt32(-szGapg.Height / 2.0f),
                                               Convert.ToInt32(szGapg.Width),
                                               Convert.ToInt32(szGapg.Height));
            else
                imageRectangle = new Rectangle(Convert.ToInt32(-RegionF.Width / 2.0f),
                                               Convert.ToInt32(-RegionF.Height / 2.0f),
                                               Convert.ToInt32(RegionF.Width),
                                               Convert.ToInt32(RegionF.Height));

            // 判斷列印
            if (bSelfPrint == true )
                graphics.AppendTranslate(-Region.Left, -Region.Top);


            #region 圖形裁切
            graphics.SetClip(clipPath);
            
            ImageAttributes objImgAttrs = new ImageAttributes();
            // With no back color, pixels exactly equal to m_colorTrans (white by default) are
            // drawn transparent.
            if (IsNoBackColor == true)
            {
                objImgAttrs.SetColorKey(m_colorTrans, m_colorTrans,
                                        ColorAdjustType.Default);
            }
            else
            {
                objImgAttrs.ClearColorKey(ColorAdjustType.Default);
            }
            // 若未要求不列印,則列印物件
            if (!bprint || IsPrinted)
            {
                // Maps the whole bitmap, in pixels, onto imageRectangle.
                graphics.DrawImage(m_BarCodeImage, imageRectangle, 0, 0,
               m_BarCodeImage.Width, m_BarCodeImage.Height, GraphicsUnit.Pixel, objImgAttrs);
            }
            #region 不列印的物件,於畫面顯示紅色叉線
            if ( !_is_printed && !bprint)
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.DrawLine(new Pen(Color.FromArgb(255, 255, 0, 0)), imageRectangle.Left, imageRectangle.Top,
                    imageRectangle.Right, imageRectangle.Bottom);
                graphics.DrawLine(new Pen(Color.FromArgb(255, 255, 0, 0)), imageRectangle.Right, imageRectangle.Top,
                    imageRectangle.Left, imageRectangle.Bottom);
            }           
            #endregion
            #endregion

            #endregion
            // Restores the transform, clip and page unit that were in effect before this call.
            graphics.EndContainer(con);
        }
        /// <summary>
        /// With a main window, returns the first sheet only when the spread has exactly one sheet,
        /// otherwise null. In command-line mode, it prefers the document's own table sheet, then
        /// the global spread's first sheet, and returns null if there is none.
        /// </summary>
        private FarPoint.Win.Spread.SheetView GetTableSheet()
        {
            if ( !ItiApp.IsProcessCommandLine )
            {
                if (ItiApp.MainFrame.GetSpread().Sheets.Count != 1)
                    return null;
                else
                    return ItiApp.MainFrame.GetSpread().Sheets[0];
            }
            else
            {
                if ( m_pDocument != null )
                    if ( m_pDocument.m_itiTable != null )
                        if ( m_pDocument.m_itiTable.m_sheet != null )
                            return m_pDocument.m_itiTable.m_sheet;
                if (ItiApp.fpSpread.Sheets.Count > 0)
                    return ItiApp.fpSpread.Sheets[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns the property-page type used to edit this element.
        /// </summary>
        public override Type GetPropertyType()
        {
            return typeof(ItiPrpBarCode);
        }

        public override bool CanRotate
        {
            get { return true; }
        }
		
        /// <summary>
        /// Reattaches the loaded element to the current document, taken from the command-line
        /// document or the main window. If Index is -1, it asks the document for a free index under
        /// the ItiImage type. If Name is empty, it builds one from default-name entry 15 followed
        /// by the index.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {            
            if (m_pDocument == null)
                m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;            
            if (Index == -1)
                Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiImage));
            if (Name == "")
                Name = ItiDrawObject.ObjectDefaultNameArrray[15] + Index.ToString();
        }
    }
}
