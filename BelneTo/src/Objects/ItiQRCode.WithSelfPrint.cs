/*
 * Draws a QR code whose text is either typed in or read from a cell of the spreadsheet table. The
 * TableFieldIndex setter links the object to a column: it reads the cell at TableRowIndex and
 * checks that the text fits the chosen error-correction level. If the text does not fit, it clears
 * the text and sets an overflow flag, and it keeps the typed text in m_QRCodeTextOld so it can be
 * restored on unlinking. Draw rebuilds the bitmap from the current text on every call and fits it
 * into the object's size, keeping the aspect ratio when m_bFixRate is set. It then clips the image
 * to a shape and applies rotation and print scaling. Clone copies the state, and OnDeserialized
 * restores the document, index and name after loading.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing.Imaging;
using System.Resources;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using QRCoder;

namespace BelneTo.Objects
{
    [Serializable()]
    class ItiQRCode : ItiDrawObject
    {
        #region Variable
        public enum ItiQRCodeECC
        {
            L,
            M,
            Q,
            H,
        }
        public int m_nEccLevel = 1;
        public int TableRowIndex = 0;
        /// <summary>
        /// True when the linked cell's text failed the capacity check; the encoded text is then
        /// empty.
        /// </summary>
        public bool m_bErrorOverflow = false;

        public string m_QRCodeText ="";
        /// <summary>
        /// Text typed before linking; unlinking through TableFieldIndex copies it back into
        /// m_QRCodeText.
        /// </summary>
        public string m_QRCodeTextOld = "";
        /// <summary>
        /// "L", "M" and "Q" select those levels; any other string, including "H", falls through to
        /// level H.
        /// </summary>
        public string m_QRCodeEccLevel = "M";

        /// <summary>
        /// Cached bitmap: Draw disposes and regenerates it on every call, and relinking disposes
        /// it.
        /// </summary>
        public Bitmap m_QRCodeImage = null;
        
        public Color m_colorTrans = Color.White;
        public ItiKindShape m_shapClip = ItiKindShape.rectangle;

        /// <summary>
        /// When true, Draw keeps the bitmap's aspect ratio inside _szfsize; when false, it
        /// stretches the bitmap to _szfsize.
        /// </summary>
        private bool m_bFixRate = true;
        public int m_nNumStar = 5;

        [NonSerialized]public int m_nSaveLimit = 0;
        
        // spread table
        [NonSerialized]protected int tableFieldIndexOld = -1;
        /// <summary>
        /// Linked column; -1 means not linked. tableFieldIndexOld keeps the previous column for
        /// IsLink to restore, and it is not serialized.
        /// </summary>
        protected int tableFieldIndex = -1;
        
        #endregion

        #region Property

        public bool IsLink
        {
            get { return tableFieldIndex >= 0; }
            // Setting true restores the previous column, or column 0, without rereading the cell;
            // setting false only clears the column and does not restore the typed text.
            set
            {
                if(value )
                {
					// After this, the saved text always equals the current text.
					if( m_QRCodeTextOld != m_QRCodeText )
					{
						m_QRCodeTextOld = m_QRCodeText;
					}
                    if( tableFieldIndexOld >= 0)
                        tableFieldIndex = tableFieldIndexOld;
                    else
                        tableFieldIndex = 0;
                }
                else
                {   // tablefieldIndex : -1
                    tableFieldIndex = -1; 
                }
            }
        }
        public int TableFieldIndex
        {
            get { return tableFieldIndex; }
            set        
            {
                // Zero counts as unlinking, so only columns 1 and up can be linked here; unlinking
                // also resets the row and restores the typed text.
                if( value <= 0 )
                {
                    tableFieldIndex = -1; 
                    TableRowIndex = -1;

                    m_QRCodeText = m_QRCodeTextOld;

                    if(m_QRCodeImage != null)
                    {
                        m_QRCodeImage.Dispose();
                        m_QRCodeImage = null;
                    }

                    return;
                }

                int oldIdx = tableFieldIndex;
                // Cleared first, so every early return below leaves the object unlinked.
                tableFieldIndex = -1;

				FpSpread spread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
                // The column must exist in the first sheet, e.g. with ColumnCount 5 a value of 5
                // returns unlinked.
                if (spread.Sheets.Count < 1 ||  spread.Sheets[0].ColumnCount <= value )
                    return;

                SheetView sheet = GetTableSheet();
                if (sheet == null) return;

                // A row of -1 or a row past the last non-empty data row falls back to the sheet's
                // active row.
                if( TableRowIndex < 0)
                    TableRowIndex = sheet.ActiveRowIndex;
                if( TableRowIndex > sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data) ) TableRowIndex = sheet.ActiveRowIndex;
                ItiApp.m_nBeginRow = TableRowIndex; 

                tableFieldIndexOld = oldIdx;
                tableFieldIndex = value;

                // The typed text is saved only when coming from the unlinked state, so switching
                // columns does not overwrite it with cell text.
                if (oldIdx < 0)
                    m_QRCodeTextOld = m_QRCodeText;
                // A null cell converts to an empty string.
                string newText = Convert.ToString(sheet.GetValue(TableRowIndex, value));
                m_QRCodeText = newText;

				QRCodeGenerator.ECCLevel eccLevel = 
					m_QRCodeEccLevel == "L" ? QRCodeGenerator.ECCLevel.L :
					m_QRCodeEccLevel == "M" ? QRCodeGenerator.ECCLevel.M : 
					m_QRCodeEccLevel == "Q" ? QRCodeGenerator.ECCLevel.Q : QRCodeGenerator.ECCLevel.H;

				QRCodeGenerator qrGenerator = new QRCodeGenerator();

				// Text that does not fit the QR capacity at this level is dropped and flagged
				// instead of being encoded in Draw.
				if (!qrGenerator.QRCodeTextCheck( newText.ToString() , eccLevel, false )) 
				{
					m_QRCodeText = "";
					m_bErrorOverflow = true;
				}
				else
				{                    
					m_QRCodeText = newText;
					m_bErrorOverflow = false;
				}

                if(m_QRCodeImage != null)
                {
                    m_QRCodeImage.Dispose();
                    m_QRCodeImage = null;
                }
            }
        }
        public override object Clone()
        {
            ItiQRCode cloneObject = null;
            if (m_pCloneDocument == null) cloneObject = new ItiQRCode(this.m_pDocument);
            else cloneObject = new ItiQRCode(this.m_pCloneDocument);

			if (m_bPreserveID)
				cloneObject.ID = ID;
            if (ItiApp.bNoIncreaseIndex)
                cloneObject.Index = Index;
            if (ItiApp.bDuplicateName)
                cloneObject.Name = Name;


            cloneObject.SetPreview = SetPreview;
            cloneObject.m_bCopying = m_bCopying;
            cloneObject.SetLockRate = SetLockRate;
            cloneObject.m_bFixRate = m_bFixRate;
            cloneObject.SetLockRegion = SetLockRegion;
            
            cloneObject._fcurl = _fcurl;
            cloneObject.fObjectHW = fObjectHW;

            cloneObject._ptfcenter = _ptfcenter;
            cloneObject._szfsize = _szfsize;
            cloneObject._Position = _Position;
            cloneObject.m_nTransparent = m_nTransparent;

            cloneObject.IsInLabelTable = IsInLabelTable;

            cloneObject._is_printed = _is_printed;

            cloneObject.SetSelection = SetSelection;

            // These assignments run the setters, which read the spreadsheet and set
            // ItiApp.m_nBeginRow; the row and the texts are then overwritten with this object's
            // values below.
            cloneObject.IsLink = IsLink;
            cloneObject.TableFieldIndex = TableFieldIndex;
            cloneObject.tableFieldIndexOld = tableFieldIndexOld;
            cloneObject.TableRowIndex = TableRowIndex;
            cloneObject.m_QRCodeImage = null;



            cloneObject.m_nEccLevel = m_nEccLevel;
            cloneObject.m_QRCodeEccLevel = m_QRCodeEccLevel;
            cloneObject.m_QRCodeText = m_QRCodeText;
            cloneObject.m_QRCodeTextOld = m_QRCodeTextOld;
            cloneObject.m_shapClip = m_shapClip;
            cloneObject.m_colorTrans = m_colorTrans;
            cloneObject.m_nNumStar = m_nNumStar;
            cloneObject.EndResize();

            // Clears the pending clone document so that the next clone targets the normal document
            // again.
            m_pCloneDocument = null;

			m_bPreserveID = false;

            return cloneObject;
        }
        #endregion

        /// <summary>
        /// Optional, so streams saved without this field still load, and the field then defaults to
        /// false.
        /// </summary>
        [OptionalField(VersionAdded = 9)]
        bool _bIsLabelQr = false;

        public bool IsInLabelTable
        {
            get { return _bIsLabelQr; }
            set { _bIsLabelQr = value; }
        }


        public ItiQRCode(BelneTo.ItiDocument itiDoc) : base(itiDoc)
        {
            
        }
        /// <summary>
        /// Finalizer safety net for the cached bitmap when Dispose was not called.
        /// </summary>
        ~ItiQRCode()
        {
            if (m_QRCodeImage != null)
                m_QRCodeImage.Dispose();
        }
        public override void Refresh()
        {
            // Re-applies the current column, which rereads the cell at TableRowIndex and clears
            // the cached image.
            if (tableFieldIndex > -1)
                TableFieldIndex = tableFieldIndex;
        }
        protected override void Dispose( bool disposing )
        {
            // The disposed flag keeps the bitmap from being disposed twice.
            if( !disposed )
            {
                if(m_QRCodeImage != null)
                    m_QRCodeImage.Dispose();
                disposed = true;
            }
        }
        public override void  Draw(object sender, Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
        {
            if (m_pDocument == null)
                return;

            // The container is closed at the end, so the transform, page unit, smoothing and clip
            // set here do not leak to later objects.
            System.Drawing.Drawing2D.GraphicsContainer state = graphics.BeginContainer();
            graphics.ResetTransform();
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            SizeF fScale = new SizeF(1f, 1f);

            // In point units the computed scale is DPI/72 times zoom, e.g. 96 DPI at zoom 1 gives
            // about 1.333.
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                    fScale = new SizeF(
                        ItiApp.ScreenResolution.X / 72f * ItiApp.MainFrame.Document.m_fZoom,
                        ItiApp.ScreenResolution.Y / 72f * ItiApp.MainFrame.Document.m_fZoom);

                graphics.PageUnit = GraphicsUnit.Point;
            }
            else
            {
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                    fScale = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);

                graphics.PageUnit = GraphicsUnit.Pixel;
            }


            //	연속모드일때 
            if( m_pDocument.m_bIsContinueModeOn && bprint == false)
            {
                //	입력된 데이타가있으면 Row를 바꾼다.

                if( ItiApp.MainFrame.Document.m_itiTable.m_sheet != null )
                {
                    // In continuous mode on screen, a boolean true in column 0 of the current row
                    // moves the link to that row and rereads its cell.
                    if( true.Equals(ItiApp.MainFrame.Document.m_itiTable.m_sheet.GetValue( m_nCurrent_row_sheet, 0)) )
                    {
                        TableRowIndex = m_nCurrent_row_sheet;
                        Refresh();
                    }
                }
            }

            RectangleF dispRect = Region;

            //============================
			if (m_QRCodeImage != null)
                m_QRCodeImage.Dispose();

			// The bitmap is rebuilt from the current text on every draw, so changes to the text or
			// the ECC level show up at once.
			string newText = m_QRCodeText;

			QRCodeGenerator.ECCLevel eccLevel =
				        m_QRCodeEccLevel == "L" ? QRCodeGenerator.ECCLevel.L :
				        m_QRCodeEccLevel == "M" ? QRCodeGenerator.ECCLevel.M :
				        m_QRCodeEccLevel == "Q" ? QRCodeGenerator.ECCLevel.Q : QRCodeGenerator.ECCLevel.H;
			QRCodeGenerator qrGenerator = new QRCodeGenerator();

			QRCodeData qrCodeData = qrGenerator.CreateQrCode(newText, eccLevel, false );

			QRCode qrCode = new QRCode(qrCodeData);
            
            // 20 pixels per module, black on white; m_colorTrans defaults to white, so keying it
            // removes the background.
            m_QRCodeImage = qrCode.GetGraphic(20, Color.Black, Color.White );
            //============================

            if (m_bFixRate == true)
            {
                // The bitmap is fitted into a box of _szfsize centred on _ptfcenter. For example,
                // with a size of 100x50 and a square image, 0.5 < 1, so the width becomes 50 and
                // the image is centred at 50x50.
                dispRect.Width = _szfsize.Width;
                dispRect.Height = _szfsize.Height;

                dispRect.Location = new PointF(_ptfcenter.X - dispRect.Width / 2, _ptfcenter.Y - dispRect.Height / 2);

                float fObjRate = (float)dispRect.Height / (float)dispRect.Width;
                float fSrcRate = (float)m_QRCodeImage.Height / (float)m_QRCodeImage.Width;

                if (fObjRate < fSrcRate)
                {
                    SizeF szfNew = new SizeF(((float)m_QRCodeImage.Width) * _szfsize.Height / ((float)m_QRCodeImage.Height), _szfsize.Height);
                    dispRect = new RectangleF(new PointF(_ptfcenter.X - szfNew.Width / 2,
                        _ptfcenter.Y - _szfsize.Height / 2), szfNew);
                }
                else
                {
                    SizeF szfNew = new SizeF(_szfsize.Width, ((float)m_QRCodeImage.Height) * _szfsize.Width / ((float)m_QRCodeImage.Width));
                    dispRect = new RectangleF(new PointF(_ptfcenter.X - _szfsize.Width / 2,
                        _ptfcenter.Y - szfNew.Height / 2), szfNew);
                }
            }

            System.Drawing.Drawing2D.GraphicsPath path = null;
            SizeF szfPath = new SizeF();

            szfPath = _szfsize;

            // Printer output (not PDF) appends the print scale. Without the background the
            // rectangle is multiplied by that scale, and with the background it is divided by it.
            if (bprint && bPDF == false)
            {
                graphics.ScaleTransform(ItiApp.MainFrame.Document.m_szfPrintScale.Width, ItiApp.MainFrame.Document.m_szfPrintScale.Height, MatrixOrder.Append);

                if (ItiApp.MainFrame.Document.m_bPrintBackImage == false)
                {
                    dispRect.X = dispRect.X * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    dispRect.Y = dispRect.Y * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    dispRect.Width = dispRect.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    dispRect.Height = dispRect.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;

                    szfPath.Width = _szfsize.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    szfPath.Height = _szfsize.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;

                    // The shape path is built from the fitted size, with a quarter of its shorter
                    // side and the star point count as parameters.
                    path = ItiShape.GetItiShapeGraphicsPath(m_shapClip, dispRect.Size, Math.Min(dispRect.Width, dispRect.Height) / 4, m_nNumStar);
                }
                else
                {
                    dispRect.X = dispRect.X / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    dispRect.Y = dispRect.Y / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
                    dispRect.Width = dispRect.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    dispRect.Height = dispRect.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;

                    szfPath.Width = _szfsize.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
                    szfPath.Height = _szfsize.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;

                    path =  ItiShape.GetItiShapeGraphicsPath(m_shapClip, dispRect.Size, Math.Min(dispRect.Width, dispRect.Height) / 4, m_nNumStar);
                }

                
            }
            else
            {
                // On screen or PDF, the path follows the fitted rectangle only when the ratio is
                // fixed, matching the image rectangle chosen below.
                if (m_bFixRate == false)
                    path = ItiShape.GetItiShapeGraphicsPath(m_shapClip, _szfsize, Math.Min(_szfsize.Width, _szfsize.Height) / 4, m_nNumStar);
                else
                    path = ItiShape.GetItiShapeGraphicsPath(m_shapClip, dispRect.Size, Math.Min(dispRect.Width, dispRect.Height) / 4, m_nNumStar);

            }


            // Resets the page unit, since the print branch can have changed the transform state it
            // depends on.
            if (!ItiDocument.DisplaySystemPixelUnit) 
				graphics.PageUnit = GraphicsUnit.Point;
            else 
				graphics.PageUnit = GraphicsUnit.Pixel;
            
            // Rotates by _fcurl degrees about the rectangle's centre.
            if (_fcurl != 0)
            {
                graphics.TranslateTransform(dispRect.X + dispRect.Width / 2, dispRect.Y + dispRect.Height / 2);
                graphics.RotateTransform(_fcurl);
                graphics.TranslateTransform(-(dispRect.X + dispRect.Width / 2), -(dispRect.Y + dispRect.Height / 2));
            }

            // Moves the origin to the rectangle's centre so that the image and path can be placed
            // around (0,0); on screen it also appends half the background size.
            graphics.TranslateTransform(dispRect.X + dispRect.Width / 2, dispRect.Y + dispRect.Height / 2);

            if (!bprint) graphics.TranslateTransform(ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.BackgroundImage.Height / 2, System.Drawing.Drawing2D.MatrixOrder.Append);

            dispRect.Location = new PointF(-dispRect.Width / 2, -dispRect.Height / 2);

            Rectangle imageRect = new Rectangle(0, 0, 0, 0);

            // Centred on the new origin. Convert.ToInt32 rounds to the nearest integer, and halves
            // round to even.
            if (m_bFixRate == false)
                imageRect = new Rectangle(Convert.ToInt32(-szfPath.Width / 2), Convert.ToInt32(-szfPath.Height / 2), Convert.ToInt32(szfPath.Width), Convert.ToInt32(szfPath.Height));
            else
                imageRect = new Rectangle(Convert.ToInt32(-dispRect.Width / 2), Convert.ToInt32(-dispRect.Height / 2), Convert.ToInt32(dispRect.Width), Convert.ToInt32(dispRect.Height));

            // Self-print output shifts by the object's top-left, so the object lands at its own
            // surface's origin.
            if (bSelfPrint)
                graphics.TranslateTransform(-Region.Left, -Region.Top, MatrixOrder.Append);

            graphics.SetClip(path);

            ImageAttributes imgAttributes = new ImageAttributes();

            // With no background colour, pixels of m_colorTrans are drawn transparent.
            if (IsNoBackColor == true)
                imgAttributes.SetColorKey(m_colorTrans, m_colorTrans, System.Drawing.Imaging.ColorAdjustType.Default);
            else
                imgAttributes.ClearColorKey(ColorAdjustType.Default);
           
            // Always drawn on screen; in print output only if the object is marked as printed.
            if (!bprint || IsPrinted)
            {
                graphics.DrawImage(m_QRCodeImage, imageRect, 0, 0, m_QRCodeImage.Width, m_QRCodeImage.Height, GraphicsUnit.Pixel, imgAttributes);
            }
            


            // On screen, a red cross over the image marks an object that will not be printed.
            if (_is_printed == false && bprint == false)
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

                graphics.DrawLine(new Pen(Color.FromArgb(255, 255, 0, 0)),
                    imageRect.Left, imageRect.Top, imageRect.Right, imageRect.Bottom);

                graphics.DrawLine(new Pen(Color.FromArgb(255, 255, 0, 0)),
                    imageRect.Right, imageRect.Top, imageRect.Left, imageRect.Bottom);
            }

            graphics.EndContainer(state);

        }

        /// <summary>
        /// In the interface only a single-sheet spread qualifies. In command-line mode the
        /// document's table sheet is preferred, then the first sheet of ItiApp.fpSpread.
        /// </summary>
        private SheetView GetTableSheet()
        {
            if (!ItiApp.IsProcessCommandLine)
            {
                if (ItiApp.MainFrame.GetSpread().Sheets.Count != 1) return null;

                return ItiApp.MainFrame.GetSpread().Sheets[0];
            }
            else
            {
                if (m_pDocument != null && m_pDocument.m_itiTable != null && m_pDocument.m_itiTable.m_sheet != null)
                    return m_pDocument.m_itiTable.m_sheet;
                else if (ItiApp.fpSpread.Sheets.Count > 0) return ItiApp.fpSpread.Sheets[0];
                else return null;
            }
        }

        public override Type GetPropertyType()
        {
            return typeof(BelneTo.PropSheet.ItiPrpQRCode);
        }

        public override bool CanRotate
        {
            get { return true; }
        }

        [OnDeserialized()]
        void OnDeserialized(StreamingContext context) {
            
            // The document reference is not serialized, so it is taken from the command-line
            // document or the main window's document.
            if (m_pDocument == null) m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;

            if (Index == -1)
            {
                // -1 means unassigned. The free index is requested for the ItiImage type, and the
                // default name is entry 13 of the name table followed by that index.
                Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiImage));
            }
            if (Name == "")
                Name = ObjectDefaultNameArrray[13] + Index.ToString();
                                                
        }


    }
}
