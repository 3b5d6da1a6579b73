/*
 * Renders a text cell rectangle and supplies helpers for it. Draw either masks the cell area for
 * printing or, on screen, fills and outlines the cell in a state color inside a graphics container
 * and rotates it about its center. It then hands off to DrawWrite for the characters and overlays
 * corner labels and a cross for unprinted cells. IsVisibleIndex tests whether a character index
 * falls inside the visible line and column window. GetOneClickRect grows a rectangle outward on a
 * background bitmap until each side meets a line of non-white pixels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using FarPoint.Win.Spread;
using System.Drawing.Printing;
using System.Linq;
using BelneTo.MainClasses;
namespace BelneTo.Objects
{
    partial class ItiRect : ItiDrawObject
    {
        /// <summary>
        /// Background palette chosen by state: 0 when text overflows, 1 normal, 2 selected, 3
        /// normal inside a label table, 5 when NoLinkData is set.
        /// </summary>
        [NonSerialized]
        public static Color[] ItiTxtColor = {
							  Color.FromArgb( 255, 192, 192 ),
							  Color.FromArgb( 255, 192, 255, 192 ),
							  Color.FromArgb( 255, 192, 192, 255 ),
							  Color.FromArgb( 255, 254, 228, 190 ),
							  Color.FromArgb( 255, 192, 255, 255 ),
                              Color.FromArgb( 255, 240, 240, 240 )/*NoLinkDataの時*/   
                                            };



        /// <summary>
        /// Each early return below skips all drawing, including the text from DrawWrite: no
        /// document, the rect is open in the text editor, a copy is in progress, or an unlinked
        /// rect is being printed.
        /// </summary>
        public override void Draw(object sender, Graphics graphics, bool bprint,
                                  bool bPDF, bool bSelfPrint)
        {
            if (this.m_pDocument == null)
                return;
            if (ItiApp.MainFrame != null && ItiApp.MainFrame.TextEditor.m_itiRect == this)
                return;
            if (this.SetCopying)
                return;
            if ((this.NoLinkData) && (bprint))
                return;

            if (ItiApp.IsProcessCommandLine == false)
            {
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                {
                    ItiRect itiTextEditorRect = ItiApp.MainFrame.TextEditor.m_itiRect;
                    if (itiTextEditorRect == this) return;
                }
            }

            // Alpha drops from 255 to 200 when a saved old region exists on a selected rect or
            // through a selected group parent, or while the cell is moving or being created.
            int nTransparent = 255;
            if (((!this.rtOldRegion.Location.IsEmpty) || (!this.rtOldRegion.Size.IsEmpty)) && this.SetSelection)
            {
                nTransparent = 200;
            }
            else if ((this.m_itiGroupParent?.OldRegion.Location.IsEmpty == false
                  || !this.rtOldRegion.Size.IsEmpty) && this.m_itiGroupParent?.SetSelection == true)
            {
                nTransparent = 200;
            }
            else
            {
                if (this.m_bIsCellAndMoving == true)
                    nTransparent = 200;
                if (this.m_bIsCreating == true)
                    nTransparent = 200;
            }

            bool shouldDrawCornerTextFormula = true;

            Color cBackColor = new Color();

            if ((ItiDocument.DisplaySystemPixelUnit == false))
                graphics.PageUnit = GraphicsUnit.Point;
            else
                graphics.PageUnit = GraphicsUnit.Pixel;

            // In point mode fZoom converts to screen pixels as resolution/72 times zoom, e.g. 96
            // DPI at zoom 1.5 gives 96/72*1.5 = 2.0; pixel mode uses the zoom alone. Without a
            // main frame or document the factor stays 1.
            SizeF fZoom = new SizeF(1, 1);
            if (ItiDocument.DisplaySystemPixelUnit == false)
            {
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                    fZoom = new SizeF((ItiApp.ScreenResolution.X / 72.0f) * ItiApp.MainFrame.Document.m_fZoom,
                             (ItiApp.ScreenResolution.Y / 72.0f) * ItiApp.MainFrame.Document.m_fZoom);
            }
            else
            {
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                    fZoom = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
            }
            // rc is the unrotated cell in zoomed units, taken as the center minus half the size;
            // e.g. center (100,50), size 40x20 and fZoom 2 give (160,80,80,40).
            Rectangle rc = new Rectangle(Convert.ToInt32((_ptfcenter.X - (_szfsize.Width / 2.0f)) * fZoom.Width),
                          Convert.ToInt32((_ptfcenter.Y - (_szfsize.Height / 2.0f)) * fZoom.Height),
                          Convert.ToInt32(_szfsize.Width * fZoom.Width),
                          Convert.ToInt32(_szfsize.Height * fZoom.Height));



            // gContainer stays null on the print path; the container is begun and ended only on
            // screen, where EndContainer also restores the transforms and smoothing set there.
            GraphicsContainer gContainer = null;
            if (bprint)//印刷のとき
            {
                // Cells marked as not printed produce nothing on paper.
                if (!_is_printed)
                    return;
                if (ItiApp.IsProcessCommandLine == false)
                {
                    // When the background image is printed and this cell asks for no background,
                    // its unzoomed area is painted white first so the image does not show behind
                    // the text. Command line runs read the flag from the tab document instead of
                    // the main frame.
                    if ((this.m_bNoBackInPrint) && (ItiApp.MainFrame.Document.m_bPrintBackImage))
                        graphics.FillRectangle
                            (Brushes.White, new RectangleF(_ptfcenter.X - _szfsize.Width / 2,
                            _ptfcenter.Y - _szfsize.Height / 2, _szfsize.Width, _szfsize.Height));
                }
                else
                {
                    if ((this.m_bNoBackInPrint) && (ItiApp.itiDoc.TabDocument.m_bPrintBackImage))
                        graphics.FillRectangle
                            (Brushes.White, new RectangleF(_ptfcenter.X - _szfsize.Width / 2,
                            _ptfcenter.Y - _szfsize.Height / 2, _szfsize.Width, _szfsize.Height));
                }



            }
            else//印刷以外のとき
            {
                // Selection outranks overflow, which outranks the plain color. Overflow means the
                // measured text bounds exceed the cell when the character count is not fixed, or
                // the stored overflow flag when it is, and it counts only for non-empty text.
                if (!this.IsInLabelTable)
                {
                    //Select color
                    if (SetSelection)
                        cBackColor = ItiTxtColor[2];
                    else if ((!this.IsFixCharNum && ((this.m_rtTxtBound.Width > this._szfsize.Width) || (this.m_rtTxtBound.Height > this._szfsize.Height))
                       || this.IsFixCharNum && this.m_bIsOverflow) && this._text.Length != 0)
                        cBackColor = ItiTxtColor[0];
                    else
                        cBackColor = NoLinkData ? ItiRect.ItiTxtColor[5] : ItiTxtColor[1];
                }

                else
                {
                    //Select color
                    if (SetSelection)
                        cBackColor = ItiTxtColor[2];
                    else if ((!IsFixCharNum && (m_rtTxtBound.Width > _szfsize.Width || m_rtTxtBound.Height > _szfsize.Height)
                             || IsFixCharNum && this.m_bIsOverflow) && _text.Length != 0)
                        cBackColor = ItiTxtColor[0];
                    else
                        cBackColor = NoLinkData ? ItiRect.ItiTxtColor[5] : ItiTxtColor[3];

                }
                // m_nTransparent works as a percentage, so 0 gives alpha 255 and 20 gives 204; the
                // fill takes the smaller of this and nTransparent, e.g. 204 while moving becomes
                // 200.
                byte a = (byte)(((double)(100 - m_nTransparent) / 100.0) * (double)255 /*透明度が255だったら背景が真っ白になってしまう。*/);
                SolidBrush cb = new SolidBrush(Color.FromArgb(Math.Min(nTransparent, a),
                                                              cBackColor.R, cBackColor.G, cBackColor.B));//これ以上h透明にしてはいけない。

                Pen cp = new Pen(Color.FromArgb(Math.Min(nTransparent, a), 147, 147, 147));//147, 147, 147 is Gray Color
                // The edge pen uses only nTransparent for its alpha: red for a locked region,
                // otherwise EdgeColor.
                if (SetLockRegion)
                    cp = new Pen(Color.FromArgb(nTransparent, 255, 0, 0));
                else
                    cp = new Pen(Color.FromArgb(nTransparent, EdgeColor.R, EdgeColor.G, EdgeColor.B));

                gContainer = graphics.BeginContainer();

                // Higher-quality smoothing is set only for angles that are not a multiple of 90
                // degrees.
                if (_fcurl % 90.0f != 0)
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                // ResetTransform drops whatever transform the caller set, so the steps below build
                // the whole mapping from scratch.
                graphics.ResetTransform();

                //回転のために座標変換。
                if (!(ItiApp.IsProcessCommandLine == false && ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                    || this != ItiApp.MainFrame.TextEditor.m_itiRect)
                {
                    // Translate, rotate, then translate back turns the drawing by _fcurl degrees
                    // about the cell center rather than about the origin.
                    graphics.TranslateTransform(_ptfcenter.X, _ptfcenter.Y);
                    graphics.RotateTransform(_fcurl);
                    graphics.TranslateTransform(-_ptfcenter.X, -_ptfcenter.Y);
                }

                //一度スクロール分オブジェクトを移動させ、中心軸を原点に移動させる。
                if (ItiDocument.DisplaySystemPixelUnit == false)
                    graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
                else
                    graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom,
                                            1 / ItiApp.MainFrame.Document.m_fZoom);
                // ScaleTransform prepends by default, so coordinates are divided by the zoom
                // before the rotation applies. The offset given to AppendTranslate is half the
                // background image width and height.
                graphics.AppendTranslate(ItiApp.MainFrame.Document.BackgroundImage.Width / 2,
                                            ItiApp.MainFrame.Document.BackgroundImage.Height / 2);
                // During one-click creation only a red outline is drawn, and the container is
                // closed here because this return skips the EndContainer at the end.
                if (m_bIsCreating && Is1ClickCreating)
                {
                    graphics.DrawRectangle(new Pen(Color.FromArgb(nTransparent, 255, 0, 0)), rc);
                    graphics.EndContainer(gContainer);
                    return;
                }

                //Draw Cell
                if (!this.IsNoBackColor)
                    graphics.FillRectangle(cb, rc);
                // The border is drawn even when IsNoBackColor suppresses the fill.
                graphics.DrawRectangle(cp, rc);
                // Scaling by the zoom cancels the earlier 1/zoom scale, so DrawWrite draws at the
                // zoomed scale.
                if (ItiDocument.DisplaySystemPixelUnit == false)
                    graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                else
                    graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
            }

            // In continuous mode on screen, a row whose first sheet column holds boolean true
            // becomes this rect's TableRowIndex and the rect refreshes. true.Equals is false for
            // null or non-boolean values, so those rows are passed over.
            if ((this.m_pDocument.m_bIsContinueModeOn) && (!bprint))//連続印刷ON
            {
                if (ItiApp.MainFrame.Document.m_itiTable.m_sheet != null)
                {
                    if (true.Equals(ItiApp.MainFrame.Document.m_itiTable.m_sheet.GetValue(this.m_nCurrent_row_sheet, 0)))
                    {
                        this.TableRowIndex = this.m_nCurrent_row_sheet;
                        Refresh();
                    }
                }
            }

            // DrawWrite runs on both the print and screen paths, after the cell background.
            DrawWrite(sender, graphics, bprint, bPDF, bSelfPrint);//Draw Characters in Cell

            if ((!bprint) && (shouldDrawCornerTextFormula))
            {
                // The 1/zoom scale is applied again so the labels and the cross line up with rc,
                // as the cell box did.
                if (ItiDocument.DisplaySystemPixelUnit == false)
                    graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
                else
                    graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);

                if (m_pDocument.m_bShowField == true)
                {
                    // Without a table cell label, the column label goes in the top-left corner and
                    // the object Name in the top-right.
                    if (m_TableCellLabel == null || m_TableCellLabel == "")
                    {
                        string strFieldName = null;//DB Name
                        string strColumnLabel = null;//Left Top
                        strFieldName = Name;

                        // A column label is looked up only for a field index above 0.
                        if ((GetTableSheet() != null) && (_tablefieldindex > 0))
                        {
                            try
                            {
                                // The column's own Label is preferred, then the header cell text.
                                // If either lookup throws, a letter is built from the index, e.g.
                                // index 3 gives "C".
                                strColumnLabel = GetTableSheet().Columns.Get(_tablefieldindex).Label;
                                if (strColumnLabel.Length < 1)
                                {
                                    strColumnLabel = (string)GetTableSheet().ColumnHeader.Cells.Get(0, _tablefieldindex).Value;
                                }
                            }
                            catch (Exception)
                            {
                                strColumnLabel = new string((char)('A' + (_tablefieldindex - 1)), 1);
                            }
                            // The spaces pad the label inside its box.
                            strColumnLabel = " " + strColumnLabel + " ";
                        }
                        else
                        {
                            strColumnLabel = "";
                        }
                        Font font1 = new Font("Meiryo UI", 9);
                        SolidBrush sbrush = new SolidBrush(Color.FromArgb(nTransparent, 0, 0, 255));
                        StringFormat strformat = new StringFormat();
                        strformat.FormatFlags = StringFormatFlags.NoClip;
                        // sz is a large layout bound, so MeasureString is not limited by the cell
                        // size.
                        Size sz = new Size(32767, 32767);
                        Pen p = new Pen(Color.FromArgb(nTransparent, 147, 147, 147));//147, 147, 147 is Gray Color
                        if (!SetLockRegion)
                            p = new Pen(Color.FromArgb(nTransparent, 147, 147, 147));//147, 147, 147 is Gray Color
                        else
                            p = new Pen(Color.FromArgb(nTransparent, 255, 0, 0));

                        //Column
                        PointF point1 = new PointF(rc.X, rc.Y);
                        SizeF size1 = graphics.MeasureString(strColumnLabel, font1, sz);
                        RectangleF rect1 = new RectangleF(point1.X, point1.Y, size1.Width + 6, size1.Height + 2);
                        // A label is drawn only if it measures less than half the zoomed cell
                        // width and height, e.g. a 30-unit-wide label needs a cell wider than 60
                        // at the current zoom.
                        if (2 * size1.Width < this._szfsize.Width * fZoom.Width && 2 * size1.Height < this._szfsize.Height * fZoom.Height)
                        {
                            graphics.DrawString(strColumnLabel, font1, sbrush, new PointF(point1.X + 3, point1.Y + 2), strformat);
                            // The box around the column label is skipped when the label is empty.
                            if ((strColumnLabel != null) && (strColumnLabel != ""))
                                graphics.DrawRectangle(p, rect1.Left, rect1.Top, rect1.Width, rect1.Height);
                        }
                        //DB FIELD
                        size1 = graphics.MeasureString(strFieldName, font1, sz);
                        // The field name is right-aligned to rc's right edge, and its box extends
                        // 3 units further left.
                        point1 = new PointF(rc.Right - size1.Width, rc.Top);
                        rect1 = new RectangleF(point1.X - 3, point1.Y, size1.Width + 3, size1.Height + 2);
                        if (2 * size1.Width < this._szfsize.Width * fZoom.Width && 2 * size1.Height < this._szfsize.Height * fZoom.Height)
                        {
                            graphics.DrawString(strFieldName, font1, sbrush, new PointF(point1.X, point1.Y + 2), strformat);
                            graphics.DrawRectangle(p, rect1.Left, rect1.Top, rect1.Width, rect1.Height);
                        }
                    }
                    else
                    {
                        Font font1 = new Font("Meiryo UI", 9);
                        SolidBrush tb = new SolidBrush(Color.FromArgb(nTransparent, 0, 0, 255));
                        StringFormat strformat = new StringFormat();
                        strformat.FormatFlags = StringFormatFlags.NoClip;
                        Size sz = new Size(32767, 32767);
                        Pen p = new Pen(Color.FromArgb(nTransparent, 147, 147, 147));//147, 147, 147 is Gray Color
                        if (!SetLockRegion)
                            p = new Pen(Color.FromArgb(nTransparent, 147, 147, 147));//147, 147, 147 is Gray Color
                        else
                            p = new Pen(Color.FromArgb(nTransparent, 255, 0, 0));

                        //Column
                        SizeF size1 = graphics.MeasureString(m_TableCellLabel, font1, sz);
                        // A table cell label replaces both corner labels and is placed top-right
                        // like the field name, under the same half-size rule.
                        PointF point1 = new PointF(rc.Right - size1.Width, rc.Top);
                        RectangleF rect1 = new RectangleF(point1.X - 3, point1.Y, size1.Width + 3, size1.Height + 2);
                        if (2 * size1.Width < this._szfsize.Width * fZoom.Width && 2 * size1.Height < this._szfsize.Height * fZoom.Height)
                        {
                            graphics.DrawString(m_TableCellLabel, font1, tb, new PointF(point1.X, point1.Y + 2), strformat);
                            graphics.DrawRectangle(p, rect1.Left, rect1.Top, rect1.Width, rect1.Height);
                        }
                    }
                }

                // On screen, a cell that is not printed is crossed with two red diagonals.
                if (!(_is_printed == true))
                {
                    graphics.SmoothingMode = SmoothingMode.HighQuality;
                    graphics.DrawLine(new Pen(Color.FromArgb(nTransparent, 255, 0, 0)), rc.Left, rc.Top, rc.Right, rc.Bottom);
                    graphics.DrawLine(new Pen(Color.FromArgb(nTransparent, 255, 0, 0)), rc.Right, rc.Top, rc.Left, rc.Bottom);
                }
                // Ends the container begun on the screen path, returning the graphics state to
                // what it was before BeginContainer.
                graphics.EndContainer(gContainer);
            }
        }


        /// <summary>
        /// Clears the text, affixes, formula, numeric string and format to empty strings, not null.
        /// </summary>
        internal void ResetText()
        {
            this.PrefixText = "";
            this.SuffixText = "";
            this._text = "";
            this._formula = "";
            this.m_strNumerical = "";
            this.TextFormat = "";
        }


        /// <summary>
        /// Returns whether the character at nIndex falls inside the visible window of NumOfRows
        /// lines by NumPerRows characters, laying out the text as wrapping does.
        /// </summary>
        private bool IsVisibleIndex(int nIndex)
        {
            int nLineCount = GetLineCount();
            int nMinLine = 0;
            int nMaxLine = NumOfRows - 1;
            switch (this._enumVertical)
            {
                case ItiTextAlignment.left:
                    nMinLine = 0;
                    nMaxLine = NumOfRows - 1;
                    break;
                case ItiTextAlignment.right:
                    nMaxLine = nLineCount - 1;
                    nMinLine = nLineCount - NumOfRows;
                    break;
            }

            int nWantedIndexLine = 0;
            int nWantedIndexRow = 0;
            int nCnt = 0;
            int nRowIndex = 0;
            int nCharNum = 0;
            // Lines break at each newline and, unless _bnowrap is set, when a line already holds
            // NumPerRows characters. The wrapping character starts the next line at position 1,
            // while a newline leaves it at 0; positions are 1-based.
            for (int i = 0; i < _text.Length; i++)
            {
                if ((this._bnowrap == false && nCharNum >= NumPerRows) || _text[i] == '\n')
                {
                    nRowIndex++;
                    // Once the wanted index has been seen, the loop stops at the next break,
                    // leaving nCharNum as the length of the line that holds it.
                    if (nCnt == 1)
                    {
                        break;
                    }
                    nCharNum = 0;
                    if (_text[i] != '\n')
                        nCharNum = 1;
                }
                else
                    nCharNum++;
                if (i == nIndex)
                {
                    nWantedIndexLine = nRowIndex;
                    nWantedIndexRow = nCharNum;
                    nCnt = 1;
                }
            }

            int nMinRow = 0;
            int nMaxRow = NumPerRows;
            // In the right case the allowed positions are the last NumPerRows of that line, e.g. a
            // 6-character line with NumPerRows 4 allows positions 3 to 6.
            switch (this._enumHorzontal)
            {
                case ItiTextAlignment.right:
                    nMinRow = nCharNum - NumPerRows + 1;
                    nMaxRow = nCharNum;
                    break;
            }
            if ((nWantedIndexLine < nMinLine) || (nWantedIndexLine > nMaxLine) || (nWantedIndexRow > nMaxRow) || (nWantedIndexRow < nMinRow))
            {
                return false;
            }

            return true;
        }

        /**
         * Make sure the text format conforms to the rectangle size
         */






        public override bool SetSelection
        {
            get
            {
                return base.SetSelection;
            }

            set
            {
                base.SetSelection = value;
                // Deselecting also clears m_bInputTextStatus, so the input status ends with the
                // selection.
                if (!value)
                    m_bInputTextStatus = false;
            }
        }

        /// <summary>
        /// creates a valid rectangle from the given start position to the end position, searching the dense pixel border
        /// </summary>
        /// <param name="startPos">A point to start searching in the background image</param>
        /// <param name="endPos">A point to choose the end position of the final rectangle</param>
        /// <param name="background">The image to be drawn</param>
        /// <param name="szPaper"></param>
        /// <param name="scaleRatio"></param>
        /// <returns>a rectangle that surrounds the dense pixel border</returns>
        public static RectangleF GetOneClickRect(PointF startPos, PointF endPos, Bitmap background, SizeF szPaper,
                                                 float scaleRatio)
        {
            // Positions are brought into bitmap pixels first, because the search works on pixel
            // indices. The three scaled returns multiply the result back by scaleRatio.
            startPos.X /= scaleRatio;
            startPos.Y /= scaleRatio;
            endPos.X /= scaleRatio;
            endPos.Y /= scaleRatio;
            Point pt1 = new Point();
            Point pt2 = new Point();
            int bmpWidth = background.Width;
            int bmpHeight = background.Height;
            // The searchable area is limited to the paper size in bitmap pixels, even when the
            // bitmap is larger.
            if (bmpWidth > szPaper.Width / scaleRatio) bmpWidth = (int)(szPaper.Width / scaleRatio);
            if (bmpHeight > szPaper.Height / scaleRatio) bmpHeight = (int)(szPaper.Height / scaleRatio);
            // A click seeds a zero-size rectangle at the click point, and a drag seeds it at the
            // drag's midpoint, e.g. (10,10) to (110,60) seeds at (60,35).
            if (startPos == endPos)
            {
                pt1.X = (int)startPos.X;
                pt1.Y = (int)startPos.Y;
                pt2.X = (int)endPos.X;
                pt2.Y = (int)endPos.Y;
            }
            else
            {
                pt1.X = (int)(startPos.X + endPos.X) / 2;
                pt1.Y = (int)(startPos.Y + endPos.Y) / 2;
                pt2.X = (int)(startPos.X + endPos.X) / 2;
                pt2.Y = (int)(startPos.Y + endPos.Y) / 2;
            }
            // A start left of or above the bitmap, or an end past the searchable area, returns the
            // seed rectangle without searching.
            if (startPos.X < 0 || startPos.Y < 0 || endPos.X > bmpWidth || endPos.Y > bmpHeight)
                return new RectangleF(pt1.X / scaleRatio, pt1.Y / scaleRatio, (pt2.X - pt1.X) / scaleRatio,
                                      (pt2.Y - pt1.Y) / scaleRatio);
            int nCount;
            int nMoveSwitch1 = 0;
            int nMoveSwitch2 = 0;
            int nMoveSwitch3 = 0;
            int nMoveSwitch4 = 0;
            // An exception, such as GetPixel reaching outside the bitmap, ends the search with the
            // sides found so far.
            try
            {
                // Each pass moves every unsettled side one pixel outward: left, right, top,
                // bottom. A side settles when the next column or row has at least 3 pixels that
                // are not near-white (any channel 240 or below), after stepping one pixel onto
                // that line. It also settles at the bitmap edge or past a size limit, and the loop
                // ends once all four sides have settled.
                while (true)
                {
                    Color color;
                    //If the move switch has not yet been activated and the counting pixel difference between pt1.X and pt2.X is smaller than screen resolution multiplied by a value, not over the screen size limit
                    if ((pt1.X <= 0) || Math.Abs(pt2.X - pt1.X) > (background.HorizontalResolution * 7.88))
                        nMoveSwitch1 = 1;
                    else
                    {
                        nCount = 0;
                        if (nMoveSwitch1 == 0)
                        {
                            // The switches are only 0 or 1, and they shift and shorten the sampled
                            // span by one pixel for sides that have already settled.
                            int points = pt2.Y - nMoveSwitch4 - pt1.Y + nMoveSwitch2;
                            for (int i = nMoveSwitch2; i < points; i++)
                            {
                                color = background.GetPixel(pt1.X - 1, pt1.Y + i);
                                if (!(color.R > 240 && color.G > 240 && color.B > 240))
                                    nCount++;
                            }
                        }
                        if (nCount >= 3)
                        {
                            nMoveSwitch1++;
                            pt1.X -= 1;
                        }
                        else
                        {
                            // With no line found, an unsettled side keeps moving. A settled side
                            // skips sampling and stays where it is.
                            if (nMoveSwitch1 == 0)
                                pt1.X -= 1;
                        }
                    }
                    if ((pt2.X >= bmpWidth - 1) || Math.Abs(pt2.X - pt1.X) > (background.HorizontalResolution * 7.88))
                        nMoveSwitch3 = 1;
                    else
                    {

                        nCount = 0;
                        if (nMoveSwitch3 == 0)
                        {
                            int points = pt2.Y - nMoveSwitch4 - pt1.Y + nMoveSwitch2;
                            for (int i = nMoveSwitch2; i < points; i++)
                            {
                                color = background.GetPixel(pt2.X + 1, pt1.Y + i);
                                if (!(color.R > 240 && color.G > 240 && color.B > 240))
                                    nCount++;
                            }
                        }
                        if (nCount >= 3)
                        {
                            nMoveSwitch3++;
                            pt2.X += 1;
                        }
                        else
                        {
                            if (nMoveSwitch3 == 0)
                                pt2.X += 1;
                        }
                    }
                    if (pt1.Y <= 0 || Math.Abs(pt2.Y - pt1.Y) > (background.HorizontalResolution * 1.97))
                        nMoveSwitch2 = 1;
                    else
                    {

                        nCount = 0;
                        if (nMoveSwitch2 == 0)
                        {
                            int points = pt2.X - nMoveSwitch3 - pt1.X + nMoveSwitch1;
                            for (int i = nMoveSwitch1; i < points; i++)
                            {
                                color = background.GetPixel(pt1.X + i, pt1.Y - 1);
                                if (!(color.R > 240 && color.G > 240 && color.B > 240))
                                    nCount++;
                            }
                        }
                        if (nCount >= 3)
                        {
                            nMoveSwitch2++;
                            pt1.Y -= 1;
                        }
                        else
                        {
                            if (nMoveSwitch2 == 0)
                                pt1.Y -= 1;
                        }
                    }
                    if (pt2.Y >= bmpHeight - 1 || Math.Abs(pt2.Y - pt1.Y) > (background.HorizontalResolution * 1.97))
                        nMoveSwitch4 = 1;
                    else
                    {

                        nCount = 0;
                        if (nMoveSwitch4 == 0)
                        {
                            int points = pt2.X - nMoveSwitch3 - pt1.X + nMoveSwitch1;
                            for (int i = nMoveSwitch1; i < points; i++)
                            {
                                color = background.GetPixel(pt1.X + i, pt2.Y + 1);
                                if (!(color.R > 240 && color.G > 240 && color.B > 240))
                                    nCount++;
                            }
                        }
                        if (nCount >= 3)
                        {
                            nMoveSwitch4++;
                            pt2.Y += 1;
                        }
                        else
                        {
                            if (nMoveSwitch4 == 0)
                                pt2.Y += 1;
                        }
                    }
                    if (nMoveSwitch1 >= 1 && nMoveSwitch2 >= 1 && nMoveSwitch3 >= 1 && nMoveSwitch4 >= 1)
                    {
                        break;
                    }
                }
            }
            catch (Exception) { }
            // rc is in bitmap pixels, and each return below multiplies it by scaleRatio.
            RectangleF rc = new RectangleF(pt1.X, pt1.Y, pt2.X - pt1.X, pt2.Y - pt1.Y);
            if (startPos == endPos)
            {
                rc.X *= scaleRatio;
                rc.Y *= scaleRatio;
                rc.Width *= scaleRatio;
                rc.Height *= scaleRatio;
                return rc;
            }
            float leftX = (startPos.X > endPos.X) ? endPos.X : startPos.X;
            float topY = (startPos.Y > endPos.Y) ? endPos.Y : startPos.Y;
            float w = Math.Abs(endPos.X - startPos.X);
            float h = Math.Abs(endPos.Y - startPos.Y);
            // A drag no larger than 5 bitmap pixels in either direction is treated like a click.
            float threshold = 5;
            if (w <= threshold && h <= threshold)
            {
                rc.X *= scaleRatio;
                rc.Y *= scaleRatio;
                rc.Width *= scaleRatio;
                rc.Height *= scaleRatio;
                return rc;
            }
            // Otherwise the found rectangle is clipped to the dragged area, e.g. a found
            // (0,20,80,30) with drag (10,10,100,50) becomes (10,20,70,30).
            rc.Intersect(new RectangleF(leftX, topY, w, h));
            rc.X *= scaleRatio;
            rc.Y *= scaleRatio;
            rc.Width *= scaleRatio;
            rc.Height *= scaleRatio;
            return rc;
        }
    }
}
