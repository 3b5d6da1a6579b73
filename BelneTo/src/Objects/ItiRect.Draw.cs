/*
 * Renders an ItiRect text box onto a Graphics for screen or print, and adds text-length helpers
 * and a one-click region finder. Draw picks an alpha and a fill color from the selection, overflow
 * and link state. It draws the rotated box inside a graphics container, passes the text to
 * DrawWrite, then on screen adds field labels and a red cross for unprinted boxes. ValidateText
 * and GetLineCount walk _text against NumPerRows and NumOfRows, and GetLineCount records overflow
 * in m_bIsOverflow, which Draw reads to color the box. GetOneClickRect grows a rectangle outward
 * from a click across light pixels of the background bitmap until each side meets a dark line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BelneTo.Objects;
using Jalrelin;
using BelneTo.MainClasses;

namespace BelneTo.Objects
{
    partial class ItiRect : ItiDrawObject
    {
        #region ItiDrawObject メンバ


        /// <summary>
        /// Draws the box; bprint selects the print path, which skips selection colors, screen
        /// decoration and the transform container. On screen the order matters: the box is filled
        /// and outlined under a 1/zoom scale, the zoom is restored before DrawWrite, the scale is
        /// lowered again for the labels, and EndContainer then restores the caller's graphics
        /// state.
        /// </summary>
        public override void Draw(Object sender, Graphics graphics, bool bprint, bool bPDF)
        {
            if (m_pDocument == null) { return; }
            if (ItiApp.MainFrame != null)
            {
                if (ItiApp.MainFrame.TextEditor.m_itiRect == this)
                {
                    return;
                }
            }

            // Boxes being copied draw nothing, and when printing, neither do boxes without linked
            // data.
            if (SetCopying) return;
            if (NoLinkData)
            {
                if (bprint)
                { return; }
            }
            // Outside command-line processing, a box held by the text editor in EDITING state is
            // also skipped.
            if (!ItiApp.IsProcessCommandLine)
            {
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                {
                    ItiRect rect = ItiApp.MainFrame.TextEditor.m_itiRect;
                    if (rect == this) { return; }
                }
            }

            // Full opacity by default; 200 is used for a selected box with a stored old region, a
            // box whose selected group parent has one, a moving cell, or a box being created.
            int nTransAlpha = 255;
            if (!(rtOldRegion.Location.IsEmpty && rtOldRegion.Size.IsEmpty) && SetSelection)
            {
                nTransAlpha = 200;
            }
            else if (m_itiGroupParent != null &&
                (!m_itiGroupParent.OldRegion.Location.IsEmpty || !rtOldRegion.Size.IsEmpty) &&
                m_itiGroupParent.SetSelection)
            {
                nTransAlpha = 200;
            }
            else if (m_bIsCellAndMoving)
            {
                nTransAlpha = 200;
            }
            else if (m_bIsCreating)
            {
                nTransAlpha = 200;
            }

            bool bno_background = true;
            Color color = new Color();
            // Factor from document units to device units: in point mode it is screen DPI over 72
            // times the zoom, e.g. 144 DPI at zoom 1 gives 2; in pixel mode it is the zoom alone.
            SizeF screenResolution = new SizeF(1, 1);
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                graphics.PageUnit = GraphicsUnit.Point;
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                {
                    screenResolution = new SizeF(ItiApp.ScreenResolution.X / 72 * ItiApp.MainFrame.Document.m_fZoom, ItiApp.ScreenResolution.Y / 72 * ItiApp.MainFrame.Document.m_fZoom);
                }
            }
            else
            {
                graphics.PageUnit = GraphicsUnit.Pixel;
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                {
                    screenResolution = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                }
            }
            // The box is stored by center and size; e.g. center (100,50), size (40,20) and factor
            // 2 give the rectangle (160,80,80,40).
            Rectangle rectangle = new Rectangle(Convert.ToInt32((_ptfcenter.X - _szfsize.Width / 2) * screenResolution.Width),
                Convert.ToInt32((_ptfcenter.Y - _szfsize.Height / 2) * screenResolution.Height),
                Convert.ToInt32(_szfsize.Width * screenResolution.Width),
                Convert.ToInt32(_szfsize.Height * screenResolution.Height));
            System.Drawing.Drawing2D.GraphicsContainer gContainer = null;
            if (bprint)
            {
                // A box whose _is_printed is false is left out of printed output entirely.
                if (!_is_printed)
                {
                    return;
                }
                if (!ItiApp.IsProcessCommandLine)
                {
                    // When the background image is printed but this box wants no background in
                    // print, a white rectangle in unscaled document units blanks the image under
                    // the box before the text is drawn.
                    if (m_bNoBackInPrint && ItiApp.MainFrame.Document.m_bPrintBackImage)
                    {
                        graphics.FillRectangle(Brushes.White, new RectangleF(
                        _ptfcenter.X - _szfsize.Width / 2, _ptfcenter.Y - _szfsize.Height / 2,
                        _szfsize.Width, _szfsize.Height));
                    }
                }
                else
                {
                    // Same blanking, with the setting read from ItiApp.itiDoc.TabDocument instead
                    // of the main frame document.
                    if (m_bNoBackInPrint && ItiApp.itiDoc.TabDocument.m_bPrintBackImage) { graphics.FillRectangle(Brushes.White, new RectangleF(
                    _ptfcenter.X - _szfsize.Width / 2, _ptfcenter.Y - _szfsize.Height / 2,
                    _szfsize.Width, _szfsize.Height)); }
                }
            }
            else
            {
                // Fill color comes from ItiTxtColor: index 2 when selected, 0 when the text
                // overflows and is not empty, 5 for a box without linked data, else 1 outside a
                // label table or 3 inside one.
                if (!IsInLabelTable)
                {
                    if (SetSelection)
                    {
                        color = ItiTxtColor[2];
                    }
                    else
                    {
                        // Overflow means the measured text bound exceeds the box in free mode, or,
                        // in fixed-character mode, the m_bIsOverflow flag set by GetLineCount.
                        if ((!IsFixCharNum && (m_rtTxtBound.Width > _szfsize.Width || m_rtTxtBound.Height > _szfsize.Height)) ||
                            (IsFixCharNum && m_bIsOverflow))
                        {
                            if (_text.Length != 0)
                            {
                                color = ItiTxtColor[0];
                            }
                            else
                            {
                                if (NoLinkData) { color = ItiTxtColor[5]; }
                                else { color = ItiTxtColor[1]; }
                            }
                        }
                        else
                        {
                            if (NoLinkData) { color = ItiTxtColor[5]; }
                            else { color = ItiTxtColor[1]; }
                        }
                    }
                }
                else
                {
                    if (SetSelection)
                    {
                        color = ItiTxtColor[2];
                    }
                    else
                    {
                        if ((!IsFixCharNum && (m_rtTxtBound.Width > _szfsize.Width || m_rtTxtBound.Height > _szfsize.Height)) ||
                            (IsFixCharNum && m_bIsOverflow))
                        {
                            if (_text.Length != 0)
                            {
                                color = ItiTxtColor[0];
                            }
                            else
                            {
                                if (NoLinkData) { color = ItiTxtColor[5]; }
                                else { color = ItiTxtColor[3]; }
                            }
                        }
                        else
                        {
                            if (NoLinkData) { color = ItiTxtColor[5]; }
                            else { color = ItiTxtColor[3]; }
                        }
                    }
                }
                // Fill alpha is the smaller of nTransAlpha and the opacity left by m_nTransparent
                // as a percent; e.g. 20 gives 0.8 × 255 = 204, so a selected box uses min(200,
                // 204) = 200.
                Brush brushTran = new SolidBrush(Color.FromArgb((byte)Math.Min(nTransAlpha, ((byte)((((double)(100 - m_nTransparent)) / 100) * 255))), color.R, color.G, color.B));
                Pen penForeg = new Pen(Color.FromArgb((byte)Math.Min(nTransAlpha, ((byte)((((double)(100 - m_nTransparent)) / 100) * 255))), 147, 147, 147));
                // The outline ignores m_nTransparent: red for a locked region, otherwise
                // EdgeColor, both at nTransAlpha.
                if (SetLockRegion)
                {
                    penForeg = new Pen(Color.FromArgb(nTransAlpha, 255, 0, 0));
                }
                else
                {
                    penForeg = new Pen(Color.FromArgb(nTransAlpha, EdgeColor.R, EdgeColor.G, EdgeColor.B));
                }

                // The container keeps the rotation and scaling below local, so EndContainer can
                // undo them.
                gContainer = graphics.BeginContainer();
                // High-quality smoothing only for angles that are not multiples of 90 degrees,
                // where edges are not axis-aligned.
                if ((_fcurl % 90) != 0) { graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality; }
                graphics.ResetTransform();
                // Rotates by _fcurl degrees about the box center, unless this box is the one being
                // edited, which is drawn unrotated.
                if (ItiApp.IsProcessCommandLine ||
                    (ItiApp.MainFrame.TextEditor.State != EDITOR_STATE.EDITING || this != ItiApp.MainFrame.TextEditor.m_itiRect))
                {
                    graphics.TranslateTransform(_ptfcenter.X, _ptfcenter.Y);
                    graphics.RotateTransform(_fcurl);
                    graphics.TranslateTransform(-_ptfcenter.X, -_ptfcenter.Y);
                }
                // Scale by 1/zoom, then shift by half the background image width and height; both
                // branches apply the same scale.
                if (!ItiDocument.DisplaySystemPixelUnit)
                    graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
                else
                    graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
                graphics.AppendTranslate(
                    ItiApp.MainFrame.Document.BackgroundImage.Width / 2,
                    ItiApp.MainFrame.Document.BackgroundImage.Height / 2);

                // A box being created with a single click shows only a red outline, and the method
                // returns after closing the container, so DrawWrite and the labels are skipped.
                if (m_bIsCreating && Is1ClickCreating)
                {
                    graphics.DrawRectangle(new Pen(Color.FromArgb(nTransAlpha, 255, 0, 0)), rectangle);
                    graphics.EndContainer(gContainer);

                    return;
                }
                else
                {
                    // IsNoBackColor leaves the inside unfilled; the outline is drawn either way.
                    if (!IsNoBackColor) { graphics.FillRectangle(brushTran, rectangle); }

                    graphics.DrawRectangle(penForeg, rectangle);
                }

                // Undo the 1/zoom scale so DrawWrite runs under the zoom that was in effect when
                // the container began.
                if (!ItiDocument.DisplaySystemPixelUnit)
                {
                    graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                }
                else
                {
                    graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                }
            }

            // In print mode this is reached with no container and no transform change.
            DrawWrite(sender, graphics, bprint, bPDF);
            if (!bprint)
            {
                // Screen-only decoration, drawn again under the 1/zoom scale used for the box
                // outline.
                if (bno_background)
                {
                    if (!ItiDocument.DisplaySystemPixelUnit)
                    {
                        graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
                    }
                    else
                    {
                        graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
                    }
                    // With fields shown, a box without m_TableCellLabel gets its column label at
                    // the top left and its Name at the top right; otherwise only m_TableCellLabel
                    // appears, at the top right.
                    if (m_pDocument.m_bShowField)
                    {
                        if (m_TableCellLabel == null || m_TableCellLabel == "")
                        {
                            string strName = null, strLabel = null;
                            strName = Name;
                            // The column label comes from the sheet column's Label, falling back
                            // to the column header cell text; on any exception a letter is built
                            // instead, e.g. index 3 gives 'C'. With no sheet or index 0 the label
                            // is empty.
                            if (GetTableSheet() != null && _tablefieldindex > 0)
                            {
                                try
                                {
                                    strLabel = GetTableSheet().Columns.Get(_tablefieldindex).Label;
                                    if (strLabel.Length < 1)
                                    {
                                        strLabel = (string)GetTableSheet().ColumnHeader.Cells.Get(0, _tablefieldindex).Value;
                                    }
                                }
                                catch (Exception e)
                                {
                                    strLabel = e.Message;
                                    strLabel = new string((char)((int)'A' + _tablefieldindex - 1), 1);
                                }
                                // Spaces pad the label inside its frame.
                                strLabel = " " + strLabel + " ";
                            }
                            else
                            {
                                strLabel = "";
                            }
                            Font fontLabel = new Font("Meiryo UI", 9);
                            Brush brushLabel = new SolidBrush(Color.FromArgb(nTransAlpha, 0, 0, 255));
                            StringFormat StringFormLabel = new StringFormat();
                            StringFormLabel.FormatFlags = StringFormatFlags.NoClip;
                            // A near-unlimited layout size, so MeasureString does not wrap.
                            Size size = new Size(32767, 32767);
                            Pen penLabel = new Pen(Color.FromArgb(nTransAlpha, 147, 147, 147));
                            if (!SetLockRegion)
                            {
                                penLabel = new Pen(Color.FromArgb(nTransAlpha, 147, 147, 147));
                            }
                            else
                            {
                                penLabel = new Pen(Color.FromArgb(nTransAlpha, 255, 0, 0));
                            }

                            PointF position = new PointF(rectangle.X, rectangle.Y);
                            SizeF sizeText = graphics.MeasureString(strLabel, fontLabel, size);
                            // The frame is 6 wider and 2 taller than the text, which is drawn
                            // offset by 3 and 2 inside it.
                            RectangleF rtLabelDraw = new RectangleF(position.X, position.Y, sizeText.Width+6, sizeText.Height+2);
                            // A label is drawn only if its text is under half the box's device
                            // width and height, e.g. an 80-wide box shows only labels narrower
                            // than 40.
                            if (2 * sizeText.Width < _szfsize.Width * screenResolution.Width && 2 * sizeText.Height < _szfsize.Height * screenResolution.Height)
                            {
                                graphics.DrawString(strLabel, fontLabel, brushLabel, new PointF(position.X + 3, position.Y + 2), StringFormLabel);
                                // An empty label gets no frame.
                                if (strLabel != null && strLabel != "") { graphics.DrawRectangle(penLabel, rtLabelDraw.Left, rtLabelDraw.Top, rtLabelDraw.Width, rtLabelDraw.Height); }
                            }

                            sizeText = graphics.MeasureString(strName, fontLabel, size);
                            // Name is right-aligned to the box's top-right corner, with its frame
                            // reaching 3 units left of the text.
                            position = new PointF(rectangle.Right - sizeText.Width , rectangle.Top);
                            rtLabelDraw = new RectangleF(position.X - 3, position.Y, sizeText.Width + 3, sizeText.Height + 2);
                            if (2 * sizeText.Width < _szfsize.Width * screenResolution.Width && 2 * sizeText.Height < _szfsize.Height * screenResolution.Height)
                            {
                                graphics.DrawString(strName, fontLabel, brushLabel, new PointF(position.X, position.Y + 2), StringFormLabel);
                                graphics.DrawRectangle(penLabel, rtLabelDraw.Left, rtLabelDraw.Top, rtLabelDraw.Width, rtLabelDraw.Height);
                            }
                        }
                        else
                        {
                            Font fontLabel = new Font("Meiryo UI", 9);
                            Brush brushLabel = new SolidBrush(Color.FromArgb(nTransAlpha, 0, 0, 255));
                            StringFormat StringFormLabel = new StringFormat();
                            StringFormLabel.FormatFlags = StringFormatFlags.NoClip;
                            Size size = new Size(32767, 32767);
                            Pen penLabel = new Pen(Color.FromArgb(nTransAlpha, 147, 147, 147));
                            if (!SetLockRegion)
                            {
                                penLabel = new Pen(Color.FromArgb(nTransAlpha, 147, 147, 147));
                            }
                            else
                            {
                                penLabel = new Pen(Color.FromArgb(nTransAlpha, 255, 0, 0));
                            }

                            SizeF sizeText = graphics.MeasureString(m_TableCellLabel, fontLabel, size);
                            PointF position = new PointF(rectangle.Right - sizeText.Width, rectangle.Top);
                            RectangleF rtLabelDraw = new RectangleF(position.X - 3, position.Y, sizeText.Width + 3, sizeText.Height + 2);
                            if (2 * sizeText.Width < _szfsize.Width * screenResolution.Width && 2 * sizeText.Height < _szfsize.Height * screenResolution.Height)
                            {
                                graphics.DrawString(m_TableCellLabel, fontLabel, brushLabel, new PointF(position.X, position.Y + 2), StringFormLabel);
                                graphics.DrawRectangle(penLabel, rtLabelDraw.Left, rtLabelDraw.Top, rtLabelDraw.Width, rtLabelDraw.Height);
                            }
                        }
                    }

                    // A red cross over the box marks it as excluded from printing.
                    if (!_is_printed)
                    {
                        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        graphics.DrawLine(new Pen(Color.FromArgb(nTransAlpha, 255, 0, 0)), rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Bottom);
                        graphics.DrawLine(new Pen(Color.FromArgb(nTransAlpha, 255, 0, 0)), rectangle.Right, rectangle.Top, rectangle.Left, rectangle.Bottom);
                    }

                    // Closes the container opened before the fill, undoing rotation and scale for
                    // the caller.
                    graphics.EndContainer(gContainer);
                }
            }
        }

        /// <summary>
        /// Two objects are equal when they share the runtime type and their Region, TextFormat and
        /// TextMode match; _text and other fields are not compared.
        /// </summary>
        public override bool IsEquals(ItiDrawObject itiObj)
        {
            if (itiObj.GetType() != this.GetType())
            {
                return false;
            }
            ItiRect itiMeter = (ItiRect)itiObj;
            if (itiMeter.Region != this.Region)
            {
                return false;
            }
            if (itiMeter.TextFormat != this.TextFormat)
            {
                return false;
            }
            if (itiMeter.TextMode != this.TextMode)
            {
                return false;
            }
            return true;
        }


        [NonSerialized]
        public static List<string> ListDateTimeFormat = new List<string>();

        [NonSerialized]
        public static string SpecialYear = "";
        public static string SpecialYearShort = "";

        #endregion

        #region プロパティ
        #endregion

        #region メンバ関数

        /// <summary>
        /// In fixed-character mode, cuts _text where it would need more than NumOfRows rows of
        /// NumPerRows characters, then clears the formula and numeric value and rebuilds
        /// TextFormat.
        /// </summary>
        internal void ValidateText()
        {
            if (!IsFixCharNum)
            {
                return;
            }
            if (IsValidText(_text))
            {
                return;
            }
            // k counts characters in the current row and nCountRow counts finished rows. E.g.
            // NumPerRows 3, NumOfRows 2, "abcdefgh": rows fill after 'c' and 'f', the loop stops
            // with i = 6, and _text becomes "abcdef".
            int i = 0, nCountRow = 0, k = 0;
            while (i < _text.Length)
            {
                if (_text[i] == '\n')
                {
                    // A newline ends the row, unless it is the final character, where it only
                    // counts toward the row.
                    if (i != _text.Length - 1)
                    {
                        k = 0;
                        nCountRow++;
                    }
                    else
                    {
                        k++;
                    }
                }
                else
                {
                    k++;
                }
                if (k >= NumPerRows)
                {
                    // A full row wraps only when the next character is not a newline, which would
                    // end the row anyway.
                    if (i != _text.Length - 1 && _text[i + 1] != '\n')
                    {
                        nCountRow++; k = 0;
                    }
                }
                ++i;
                // Checked after ++i, so on break i is the length of text that fits.
                if (nCountRow >= NumOfRows)
                {
                    break;
                }
            }
            // When all the text fits, i equals the length and nothing changes.
            if (i != _text.Length)
            {
                _text = _text.Substring(0, i);
                _formula = "";
                m_strNumerical = "";
                TextFormat = MakingFormatString();
            }
        }
        /// <summary>
        /// Counts display lines of _text. A line ends at each newline and, in fixed-character mode
        /// with wrapping, after NumPerRows counted characters; false entries of m_hideTextArray
        /// don't count, and an empty array counts all. It only ever sets m_bIsOverflow to true,
        /// when a line counts more than NumPerRows characters (possible without wrapping) or when
        /// lines exceed NumOfRows. E.g. NumPerRows 4 with wrapping, "abcdefghij" gives lines of 4,
        /// 4 and 2, so 3.
        /// </summary>
        int GetLineCount()
        {
            int nLines = 0;
            if (_text.Length > 0) { nLines = 0; }
            int nBegin = 0, i = 0, j = 0;
            while (nBegin < GetValidLength(_text))
            {
                for (i = nBegin; i < GetValidLength(_text) && (IsFixCharNum ? (_bnowrap ? true : (!_bnowrap && j < NumPerRows)) : true) && _text.Substring(i, 1) != "\n"; ++i)
                {
                    if (m_hideTextArray.Length == 0 || m_hideTextArray[i])
                        ++j;
                }
                ++nLines;
                // The newline is consumed so the next line starts after it.
                if (i < _text.Length && _text.Substring(i, 1) == "\n")
                {
                    ++i;
                }
                if (j > NumPerRows)
                {
                    m_bIsOverflow = true;
                }
                j = 0;
                nBegin = i;
            }
            // A trailing newline opens one more empty line, unless the text also starts with a
            // newline.
            if (_text.Length > 1)
            {
                if (_text.Substring(_text.Length - 1, 1) == "\n" && _text[0] != '\n')
                {
                    ++nLines;
                }
            }
            if (nLines > NumOfRows)
            {
                m_bIsOverflow = true;
            }
            return nLines;
        }

        private bool IsValidText(string text)
        {
            return true;
        }
        private static int GetValidLength(string text)
        {
            return text.Length;
        }
        #endregion

        #region CaptureRect

        /// <summary>
        /// Finds the region a click selects on the background bitmap. From a zero-size rectangle at
        /// the click, or at a drag's midpoint, each side moves out one pixel per pass. A side stops
        /// when the column or row just outside holds at least 3 dark pixels, or when a size or
        /// bitmap limit is reached. A drag larger than 5 in either direction then clips the result
        /// to the dragged rectangle.
        /// </summary>
        public static RectangleF GetOneClickRect(PointF startPos, PointF endPos, Bitmap background, SizeF szPaper)
        {
            var nLeft = new Point();
            var nRight = new Point();
            int nBitmapWidth = background.Width;
            int nBitmapHeight = background.Height;

            //横，縦の大きさが用紙の大きさを超えない様にする
            if (nBitmapWidth > szPaper.Width) { nBitmapWidth = (int)szPaper.Width; }
            if (nBitmapHeight > szPaper.Height) { nBitmapHeight = (int)szPaper.Height; }

            //開始位置と終了位置
            if (startPos == endPos)
            {
                nLeft.X = (int)startPos.X;
                nLeft.Y = (int)startPos.Y;
                nRight.X = (int)endPos.X;
                nRight.Y = (int)endPos.Y;
            }
            else
            {
                // For a drag the search starts from the midpoint of the two points, as a zero-size
                // rectangle.
                nLeft.X = (int)(startPos.X + endPos.X) / 2;
                nLeft.Y = (int)(startPos.Y + endPos.Y) / 2;
                nRight.X = (int)(startPos.X + endPos.X) / 2;
                nRight.Y = (int)(startPos.Y + endPos.Y) / 2;
            }

            //クリックされた座標が図面の範囲外の場合（左上が下限値）
            if (startPos.X < 0 || startPos.Y < 0 || endPos.X > nBitmapWidth || endPos.Y > nBitmapHeight)
            {
                // A click outside the usable bitmap area returns the zero-size start rectangle.
                return new System.Drawing.RectangleF(nLeft.X, nLeft.Y, nRight.X - nLeft.X, nRight.Y - nLeft.Y);
            }

            int nCount = 0;
            int nIndex;

            // Each flag is 0 while its side still moves and at least 1 once it stops; set flags
            // also shift the scan ranges by one pixel. The loop ends when all four are at least 1.
            int flagLeft = 0;
            int flagRight = 0;
            int flagTop = 0;
            int flagButtom = 0;

            Color nCopiedColorTemp;
            Color nCopiedColorTemp2;
            Color nCopiedColorTemp3;
            Color nCopiedColorTemp4;

            // GetPixel throws for coordinates outside the bitmap; any exception ends the search
            // and keeps the rectangle grown so far.
            try
            {
                do
                {
                    //出力エリア左端座標が原点に達したか、1ドットID表面積を超えたら左側は探索済
                    if (nLeft.X <= 0 || Math.Abs(nRight.X - nLeft.X) > background.HorizontalResolution * 7.88)
                    {
                        flagLeft = 1;
                    }
                    else
                    {
                        nCount = 0;
                        if (flagLeft == 0)
                        {
                            // On the first pass the height is 0, so the left and right scans check
                            // nothing and move out. The top and bottom scans then see only 2
                            // pixels, fewer than the 3 needed, so all four sides move and the box
                            // becomes 2×2.
                            nIndex = nRight.Y - flagButtom - nLeft.Y + flagTop;

                            //縦の長さ
                            for (int i = flagTop; i < nIndex; i++)
                            {
                                nCopiedColorTemp = background.GetPixel(nLeft.X - 1, nLeft.Y + i);
                                // A pixel counts as dark when any channel is 240 or less.
                                if (nCopiedColorTemp.R <= 240 || nCopiedColorTemp.G <= 240 || nCopiedColorTemp.B <= 240)
                                {
                                    nCount++;
                                }
                            }
                        }

                        // Three dark pixels stop this side, which still steps out once more so the
                        // edge lands on the dark line.
                        if (nCount >= 3)
                        {
                            flagLeft++;
                            nLeft.X -= 1;
                        }
                        else
                        {
                            if (flagLeft == 0)
                            {
                                nLeft.X -= 1;
                            }
                        }
                    }

                    //出力エリア右端座標が用紙Xサイズに達したか、1ドットID表面積を超えたら右側は探索済
                    if (nRight.X >= nBitmapWidth - 1 || Math.Abs(nRight.X - nLeft.X) > background.HorizontalResolution * 7.88)
                    {
                        flagRight = 1;
                    }
                    else
                    {
                        nCount = 0;
                        if (flagRight == 0)
                        {
                            nIndex = nRight.Y - flagButtom - nLeft.Y + flagTop;
                            //縦の長さ
                            for (int i = flagTop; i < nIndex; i++)
                            {
                                nCopiedColorTemp2 = background.GetPixel(nRight.X + 1, nLeft.Y + i);
                                if (nCopiedColorTemp2.R <= 240 || nCopiedColorTemp2.G <= 240 || nCopiedColorTemp2.B <= 240)
                                {
                                    nCount++;
                                }
                            }
                        }

                        if (nCount >= 3)
                        {
                            flagRight++;
                            nRight.X += 1;
                        }
                        else
                        {
                            if (flagRight == 0)
                            {
                                nRight.X += 1;
                            }
                        }
                    }

                    //出力エリア上端座標が原点に達したか、1ドットZ表面積を超えたら上側は探索済
                    if (nLeft.Y <= 0 || Math.Abs(nRight.Y - nLeft.Y) > background.HorizontalResolution * 1.97)
                    {
                        flagTop = 1;
                    }
                    else
                    {
                        nCount = 0;
                        if (flagTop == 0)
                        {
                            nIndex = nRight.X - flagRight - nLeft.X + flagLeft;
                            //横の長さ
                            for (int i = flagLeft; i < nIndex; i++)
                            {
                                nCopiedColorTemp3 = background.GetPixel(nLeft.X + i, nLeft.Y - 1);
                                if (nCopiedColorTemp3.R <= 240 || nCopiedColorTemp3.G <= 240 || nCopiedColorTemp3.B <= 240)
                                {
                                    nCount++;
                                }
                            }
                        }

                        if (nCount >= 3)
                        {
                            flagTop++;
                            nLeft.Y -= 1;
                        }
                        else
                        {
                            if (flagTop == 0)
                            {
                                nLeft.Y -= 1;
                            }
                        }
                    }

                    //出力エリア下端座標が用紙Yサイズに達したか、1ドットZ表面積を超えたら下側は探索済
                    if (nRight.Y >= nBitmapHeight - 1 || Math.Abs(nRight.Y - nLeft.Y) > background.HorizontalResolution * 1.97)
                    {
                        flagButtom = 1;
                    }
                    else
                    {
                        nCount = 0;
                        if (flagButtom == 0)
                        {
                            nIndex = nRight.X - flagRight - nLeft.X + flagLeft;
                            //横の長さ
                            for (int i = flagLeft; i < nIndex; i++)
                            {
                                nCopiedColorTemp4 = background.GetPixel(nLeft.X + i, nRight.Y + 1);
                                if (nCopiedColorTemp4.R <= 240 || nCopiedColorTemp4.G <= 240 || nCopiedColorTemp4.B <= 240)
                                {
                                    nCount++;
                                }
                            }
                        }

                        if (nCount >= 3)
                        {
                            flagButtom++;
                            nRight.Y += 1;
                        }
                        else
                        {
                            if (flagButtom == 0)
                            {
                                nRight.Y += 1;
                            }
                        }
                    }

                } while (flagLeft < 1 || flagTop < 1 || flagRight < 1 || flagButtom < 1);
            }
            catch (Exception)
            {
            }
            // The result spans the two corner points found.
            var r = new System.Drawing.RectangleF(nLeft.X, nLeft.Y, nRight.X - nLeft.X, nRight.Y - nLeft.Y);
            if (startPos == endPos) { return r; }
            float px = startPos.X > endPos.X ? endPos.X : startPos.X;
            float py = startPos.Y > endPos.Y ? endPos.Y : startPos.Y;
            float width = Math.Abs(endPos.X - startPos.X);
            float height = Math.Abs(endPos.Y - startPos.Y);
            float nLmt = 5f;
            // A drag of 5 or less in both directions counts as a click and is not clipped.
            if (width <= nLmt && height <= nLmt) { return r; }
            // The found region is clipped to the dragged rectangle, which can leave it empty.
            r.Intersect(new RectangleF(px, py, width, height));

            return r;
        }
        #endregion
    }
}
