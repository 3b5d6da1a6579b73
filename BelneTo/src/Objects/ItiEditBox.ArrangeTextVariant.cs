/*
 * Lays out the characters of the edit box while it is being edited. For every character it
 * computes a clip rectangle in m_rtlistClips; in fixed-grid mode it also computes a cell rectangle
 * in m_rtlistFixClips. It records in m_lineEndNumber the index just past each line. It reads the
 * per-character lists m_listFontBound, m_listFontName, m_listFontSize and m_listFontStyle by
 * character index, and calls ConfirmRegion when the bound list's count differs from the text
 * length. Text flows either in horizontal lines stacked downward or in vertical columns stepped
 * right to left; each line is measured, aligned, then placed. One GDI device context is held for
 * the whole run, fonts are swapped into it as the character font changes, and ReleaseHdc runs in
 * the finally block.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.gdi;
using System.Drawing.Text;
using System.Drawing.Design;

namespace BelneTo.Objects
{
    internal partial class ItiEditBox : Control, ICloneable
    {
        /// <summary>
        /// Rebuilds the layout from scratch on each call. Callers that draw or hit-test characters
        /// depend on m_rtlistClips and m_lineEndNumber being current, so this must run after the
        /// text, fonts, margins, size or zoom change.
        /// </summary>
        private void ArrangeText()
        {
            // Outside the editing state nothing is touched, so the rectangles and line ends from
            // the last editing layout stay as they were.
            if (State != EDITOR_STATE.EDITING)
                return;

            // The finally block calls ReleaseHdc on every exit, including the early return for
            // empty text that happens before GetHdc is reached.
            IntPtr hdc = IntPtr.Zero;
            try
            {
                // The zoom factor scales every margin, character spacing and line gap below. If
                // the main frame or its document cannot be reached, the exception is logged and
                // layout continues at a zoom of 1.
                float fZoom = 1f;
                try
                {
                    fZoom = ItiApp.MainFrame.Document.m_fZoom;
                }
                catch (Exception ex) { ItiApp.WriteBJYLogFile(ex.ToString()); fZoom = 1f; }
                SizeF MSize = this.MassSize;

                // The line ends are cleared before the empty-text check, so an empty text finishes
                // with no recorded lines.
                this.m_lineEndNumber.Clear();
                if (_text.Length < 1)
                    return;

                PointF StartPT = new PointF();

                // Everything after this indexes m_listFontBound by character position and reads
                // m_rtTxtBound for alignment. ConfirmRegion is therefore called when the text
                // bound is empty or the bound list count differs from the text length.
                if (m_rtTxtBound.IsEmpty || _text.Length != m_listFontBound.Count)
                    ConfirmRegion();

                // The usable area is this size minus the scaled margins. Margin7.Left and
                // Margin7.Width act as left and right margins; Margin7.Top and Margin7.Height act
                // as top and bottom margins.
                SizeF size = new SizeF((float)(this.Size.Width - 1), (float)(this.Size.Height - 1));
                // flagHeight is the gap inserted between lines (or columns) under justify
                // alignment. In the other alignments _linespace * fZoom is used in its place.
                float flagHeight = 0f;

                // In horizontal layout the whole block's vertical alignment (_enumVertical, whose
                // left/centre/right values serve here as top/middle/bottom) fixes StartPT.Y once.
                // The per-line loop then only moves X.
                if (!_bvertical)
                {
                    if (!this.IsFixCharNum)
                    {
                        switch (_enumVertical)
                        {
                            case ItiTextAlignment.left:
                                StartPT.Y = Margin7.Top * fZoom;
                                break;
                            case ItiTextAlignment.centre:
                                // Centres the text bound in the usable height. Example: height
                                // 200, top and bottom margins 10, zoom 1, bound height 60 gives 10
                                // + 180 / 2 - 30 = 70.
                                StartPT.Y = Margin7.Top * fZoom + (size.Height - (Margin7.Top + Margin7.Height) * fZoom) / 2f - m_rtTxtBound.Height / 2f;
                                break;
                            case ItiTextAlignment.right:
                                // Places the bound so that its bottom sits on the bottom margin.
                                StartPT.Y = (size.Height - (m_rtTxtBound.Height + Margin7.Height * fZoom));
                                break;
                            case ItiTextAlignment.justify:
                                StartPT.Y = Margin7.Top * fZoom;
                                // With a single row, justify centres the row exactly like centre.
                                if (m_nRows == 1)
                                    StartPT.Y = Margin7.Top * fZoom + (size.Height - (Margin7.Top + Margin7.Height) * fZoom) / 2f - m_rtTxtBound.Height / 2f;
                                // Spreads the leftover height evenly over the gaps between rows.
                                // Example: usable height 180, bound height 60 and 3 rows give (180
                                // - 60) / 2 = 60 per gap.
                                if (m_nRows != 1)
                                    flagHeight = ((float)(Convert.ToSingle(size.Height - (Margin7.Top + Margin7.Height) * fZoom) - m_rtTxtBound.Height) / (m_nRows - 1));
                                // When the text is taller than the area the gap would be negative,
                                // so it is held at zero and lines just stack.
                                if (flagHeight < 0f)
                                    flagHeight = 0f;
                                break;
                        }
                    }
                    else
                    {
                        // In fixed-grid mode lines start at the top margin. Bottom alignment in
                        // that mode is done later by starting at a lower row through offsetrows.
                        StartPT.Y = Margin7.Top * fZoom;
                    }
                }
                else
                {
                    // In vertical layout the horizontal alignment (_enumHorzontal) fixes StartPT.X
                    // for the block of columns, mirroring the horizontal case above.
                    if (!this.IsFixCharNum)
                    {
                        switch (_enumHorzontal)
                        {
                            case ItiTextAlignment.left:
                                StartPT.X = Margin7.Left * fZoom;
                                break;
                            case ItiTextAlignment.centre:
                                StartPT.X = Margin7.Left * fZoom + (size.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2f - m_rtTxtBound.Width / 2f;
                                break;
                            case ItiTextAlignment.right:
                                // Puts the bound flush against the right margin: usable width
                                // minus bound width, offset by the left margin.
                                StartPT.X = Margin7.Left * fZoom + (size.Width - (Margin7.Left + Margin7.Width) * fZoom) - m_rtTxtBound.Width;
                                break;
                            case ItiTextAlignment.justify:
                                StartPT.X = Margin7.Left * fZoom;
                                if (m_nRows == 1)
                                    StartPT.X = Margin7.Left * fZoom + (size.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2f - m_rtTxtBound.Width / 2f;
                                if (m_nRows != 1)
                                    flagHeight = ((float)(Convert.ToSingle(size.Width - (Margin7.Left + Margin7.Width) * fZoom) - m_rtTxtBound.Width) / (m_nRows - 1));
                                if (flagHeight < 0f)
                                    flagHeight = 0f;
                                break;
                        }
                    }
                    else
                    {
                        if (IsFixCharNum)
                        {
                            StartPT.X = Margin7.Left * fZoom;
                        }
                    }
                }

                // Both lists get exactly one empty rectangle per character so later steps can
                // assign by index. A character the loop never places keeps an empty rectangle.
                m_rtlistClips.Clear();
                for (int i = 0; i < _text.Length; i++)
                    m_rtlistClips.Add(new RectangleF());
                m_rtlistFixClips.Clear();
                for (int i = 0; i < _text.Length; i++)
                    m_rtlistFixClips.Add(new RectangleF());

                //快速计算，供单字为基准；
                int start = 0, end = 0;
                // DrawPoint is the pen position relative to StartPT. In horizontal layout X runs
                // along the current line, and Y is the total height of the lines already placed.
                PointF DrawPoint = new PointF();

                if (!_bvertical)    //横排
                {
                    float MaxHeigth = 0f;
                    ItiFont itiFont = null;
                    float Spacing = 0f, flagL = 0f, flagAsc = 0f;
                    // The device context is needed so that fonts can be selected into it and their
                    // line spacing queried.
                    hdc = GetHdc();
                    IntPtr OldFont = IntPtr.Zero;

                    // end is still 0 here, so the first font comes from the first character. flagL
                    // is spacing minus ascent, the part of the line below the baseline. The code
                    // later divides it by Spacing to turn character heights into baseline offsets.
                    if (end < _text.Length)
                    {
                        itiFont = ItiFont.CreateItiFont(m_listFontName[end], Convert.ToInt32(m_listFontSize[end]), m_listFontStyle[end]);
                        OldFont = Win32.GDI.SelectObject(hdc, itiFont.hFont);
                        Spacing = itiFont.GetLineSpacing(hdc, m_listFontStyle[end]);
                        flagAsc = itiFont.GetCellAscent();
                        flagL = Spacing - itiFont.GetCellAscent();
                    }

                    // GetLineCount is used only to place fixed-grid lines when the text is bottom
                    // aligned.
                    int nlines = GetLineCount();
                    int offsetrows = 0;
                    // In fixed-grid bottom alignment the first line moves down by the unused rows.
                    // Example: NumOfRows 8 and 3 lines start at row 5.
                    if (_enumVertical == ItiTextAlignment.right)
                        offsetrows = NumOfRows - nlines;
                    int curnlines = 0;
                    // end = -1 means no line has been laid out yet. Each pass lays out start..end
                    // inclusive, then moves end to the first index of the next line.
                    end = -1;
                    while (end < GetValidLength(_text))
                    {
                        float Width = 0f;
                        DrawPoint.X = 0;
                        if (!IsFixCharNum)
                        {
                            int CalcIndex = end;
                            // A line that begins with the newline that ended the previous line
                            // skips it when measuring. Example: for "ab\ncd", the second pass has
                            // start = end = 2 at the newline, so measuring begins at 3.
                            if (end < 0 || _text.Substring(end, 1) == "\n") CalcIndex = end + 1;
                            else CalcIndex = end + 0;
                            int i = CalcIndex;
                            for (; i < _text.Length; i++)
                            {
                                // Wraps before the character that would reach the usable width;
                                // the first character of a line always fits. Example: usable width
                                // 100, characters 30 wide and no spacing: after three characters X
                                // is 90, and the fourth makes 120, so the line breaks with i = 3.
                                if (_bautofontsize == false && _bnowrap == false && i != start && DrawPoint.X + m_listFontBound[i].Width >= size.Width - (Margin7.Left + Margin7.Width) * fZoom)
                                    break;
                                if (_text.Substring(i, 1) == "\n")
                                    break;

                                // Characters with zero width add neither width nor character
                                // spacing.
                                if (m_listFontBound[i].Width > 0f)
                                    DrawPoint.X += m_listFontBound[i].Width + _chardis * fZoom;
                            }

                            // Line-break rules apply only when wrapping is active and both this
                            // box and the registry enable them. They can only shorten the line
                            // found above.
                            if (_bautofontsize == false && _bnowrap == false && TypographyUseState == true && ItiRegistry.AutoValue.TypographyUseState)
                            {
                                // indx starts at the last character that fits and walks back while
                                // the break point breaks a rule. No rule applies when the next
                                // character is a newline or the text ends.
                                int indx = i - 1;
                                if (indx >= 0)
                                {
                                    bool Mustdobreak = true;
                                    do
                                    {
                                        Mustdobreak = false;
                                        char c = _text[indx];
                                        // If the last character may not end a line, it is pushed
                                        // to the next line. Example: "ab(" followed by 'c', with
                                        // '(' listed, moves the break to after 'b'. Otherwise, if
                                        // the character after the break may not start a line, the
                                        // last character is pushed down to keep them together.
                                        if (indx < _text.Length - 1 && _text.Substring(indx + 1, 1) != "\n" && (ItiRegistry.AutoValue.TypographyCantEndLine.IndexOf(c) != -1))	//前面一个字进来的..强制分割..
                                        {
                                            indx--;	//前面一个字必须下来..
                                            Mustdobreak = true;
                                        }
                                        else if (indx < _text.Length - 1 && _text.Substring(indx + 1, 1) != "\n")
                                        {
                                            c = _text[indx + 1];
                                            if (ItiRegistry.AutoValue.TypographyCantStartLine.IndexOf(c) != -1)			//自己进来的.强制分割..
                                            {
                                                indx--;	//前面一个字必须下来..
                                                Mustdobreak = true;
                                            }
                                        }
                                    }
                                    while (Mustdobreak && indx >= start);
                                }
                                // If walking back would leave the line empty, the original break
                                // point is kept.
                                if (indx >= start)
                                    i = indx + 1;
                            }

                            DrawPoint.X = 0;
                            // Second pass over start..i-1 computes the final line width, the
                            // tallest character height and the below-baseline depth. It also keeps
                            // the selected font in step with each character.
                            MaxHeigth = m_listFontBound[start].Height;
                            for (end = start; end < i; end++)
                            {
                                // Entered only with start = -1, which the clamp below prevents, so
                                // this skip is effectively idle.
                                if (end < 0)
                                {
                                    end++;
                                    continue;
                                }

                                if (m_listFontBound[end].Width > 0f)
                                    DrawPoint.X += m_listFontBound[end].Width + _chardis * fZoom;
                                // The GDI font is recreated and reselected when a character's
                                // face, rounded size or style differs from the current one. The
                                // previous font object is deleted so each switch leaves only one
                                // live font.
                                if (!(m_listFontName[end] == itiFont.lfFaceName && Convert.ToInt32(m_listFontSize[end]) == itiFont.lfHeight)
                                    || (m_listFontStyle[end] != itiFont.GetStyle()))
                                {
                                    Win32.GDI.SelectObject(hdc, OldFont);
                                    Win32.GDI.DeleteObject(itiFont.hFont);
                                    itiFont.hFont = IntPtr.Zero;
                                    itiFont = ItiFont.CreateItiFont(m_listFontName[end], Convert.ToInt32(m_listFontSize[end]), m_listFontStyle[end]);
                                    OldFont = Win32.GDI.SelectObject(hdc, itiFont.hFont);

                                    Spacing = itiFont.GetLineSpacing(hdc, m_listFontStyle[end]);
                                    flagL = Spacing - itiFont.GetCellAscent();
                                    flagAsc = itiFont.GetCellAscent();
                                }
                                // MaxHeigth ends as the tallest character on the line, which sets
                                // the line's height.
                                if (MaxHeigth < m_listFontBound[end].Height) MaxHeigth = m_listFontBound[end].Height;
                                // Width here holds the largest height * flagL / Spacing on the
                                // line. It is the depth below the baseline that the tallest glyph
                                // needs, and it positions the baseline in the placement pass.
                                if (Width < m_listFontBound[end].Height * flagL / Spacing)
                                    Width = m_listFontBound[end].Height * flagL / Spacing;
                            }

                            // Removes the spacing added after the last character; the Max guards
                            // the case where no character added width.
                            DrawPoint.X -= _chardis * fZoom;
                            DrawPoint.X = Math.Max(0f, DrawPoint.X);

                            // Every line except the first gains the line gap on top of its own
                            // height, so the gap goes above the line's baseline rather than below
                            // it.
                            if (DrawPoint.Y != 0)
                                MaxHeigth += _enumVertical == ItiTextAlignment.justify ? flagHeight : _linespace * fZoom;

                            // An italic last character leans past its advance, so a quarter of its
                            // scaled size is added to the width used for alignment.
                            DrawPoint.X += (end > 0 && (m_listFontStyle[end - 1] & FontStyle.Italic) == FontStyle.Italic) ? ((float)(m_listFontSize[end - 1] * fZoom / 4)) : 0;
                            // After the loop end equals i; stepping back makes it the last index
                            // on the line.
                            end--;
                        }
                        else if (IsFixCharNum)
                        {
                            int CalcIndex = end;
                            if (end < 0 || _text.Substring(end, 1) == "\n") CalcIndex = end + 1;
                            else CalcIndex = end + 0;
                            int n = 0;
                            int i = CalcIndex;
                            // In fixed-grid mode a line holds up to NumPerRows characters, or all
                            // characters up to the next newline when wrapping is off. A newline
                            // ends it early.
                            for (; i < GetValidLength(_text) && (_bnowrap == true || (_bnowrap == false && n < NumPerRows)); i++)
                            {
                                if (_text.Substring(i, 1) == "\n")
                                    break;
                                n++;
                            }
                            end = i;
                            end--;
                        }
                        // Keeps end inside start..last valid index, so a line always contains at
                        // least its start character.
                        end = Math.Max(end, (int)start);
                        end = Math.Min(end, (int)(GetValidLength(_text) - 1));

                        //画截去..
                        StartPT.X = Margin7.Left * fZoom;

                        float flagshaft = 0;
                        if (!IsFixCharNum)
                        {
                            // Horizontal alignment is decided per line from the width just
                            // measured in DrawPoint.X.
                            switch (_enumHorzontal)
                            {
                                case ItiTextAlignment.left:
                                    StartPT.X = Margin7.Left * fZoom;
                                    break;
                                case ItiTextAlignment.centre:
                                    // Centres the line. Example: usable width 100 with a 70-wide
                                    // line starts 15 past the left margin.
                                    StartPT.X = Margin7.Left * fZoom + (size.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2f - DrawPoint.X / 2f;
                                    break;
                                case ItiTextAlignment.right:
                                    // Right alignment also subtracts the italic last character's
                                    // bound Left so its lean stays inside the margin.
                                    StartPT.X = Margin7.Left * fZoom + (size.Width - (Margin7.Left + Margin7.Width) * fZoom) - DrawPoint.X - ((m_listFontStyle[end] & FontStyle.Italic) != FontStyle.Italic ? 0 : m_listFontBound[end].Left);
                                    break;
                                case ItiTextAlignment.justify:
                                    StartPT.X = Margin7.Left * fZoom;
                                    // A line with one visible character (possibly after a leading
                                    // newline) cannot be spread, so it is centred.
                                    if ((end == start) ||
                                        (end - start == 1 && _text.Substring(start, 1) == "\n"))
                                    {
                                        StartPT.X = Margin7.Left * fZoom + (size.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2f - DrawPoint.X / 2f;
                                    }
                                    flagshaft = ((float)Convert.ToSingle(size.Width - (Margin7.Left + Margin7.Width) * fZoom) - DrawPoint.X - m_listFontBound[end].Left) / (end - start - (_text.Substring(start, 1) == "\n" ? 1 : 0));

                                    if (flagshaft < 0)
                                        flagshaft = 0;

                                    break;
                            }
                        }

                        DrawPoint.X = 0;

                        if (!IsFixCharNum)
                        {
                            for (int i = start; i <= end; i++)
                            {
                                // Newline characters are skipped here and get their rectangle from
                                // the following character; only one at index 0 is placed directly.
                                if (i != 0 && _text.Substring(i, 1) == "\n")
                                    continue;

                                if (!(m_listFontName[i] == itiFont.lfFaceName &&
                                    Convert.ToInt32(m_listFontSize[i]) == itiFont.lfHeight)
                                    || (m_listFontStyle[i] != itiFont.GetStyle()))
                                {
                                    Win32.GDI.SelectObject(hdc, OldFont);
                                    Win32.GDI.DeleteObject(itiFont.hFont);
                                    itiFont.hFont = IntPtr.Zero;
                                    itiFont = ItiFont.CreateItiFont(m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]);
                                    OldFont = Win32.GDI.SelectObject(hdc, itiFont.hFont);

                                    Spacing = itiFont.GetLineSpacing(hdc, m_listFontStyle[i]);
                                    flagL = itiFont.GetCellDescent();
                                    flagAsc = itiFont.GetCellAscent();
                                }
                                // Characters share a baseline at StartPT.Y + DrawPoint.Y +
                                // MaxHeigth - Width. Each character's top is that baseline minus
                                // its height scaled by ascent over spacing. A newline uses its
                                // full height since it has no glyph.
                                this.m_rtlistClips[i] = new RectangleF(StartPT.X + DrawPoint.X, StartPT.Y + DrawPoint.Y + MaxHeigth - Width
                                    - m_listFontBound[i].Height * (_text[i] == '\n' ? 1 : (flagAsc / Spacing)), m_listFontBound[i].Width,
                                    m_listFontBound[i].Height);

                                if (m_listFontBound[i].Width > 0f)
                                    DrawPoint.X += m_listFontBound[i].Width + _chardis * fZoom + flagshaft;

                                // A newline before this character gets a zero-width rectangle at
                                // this character's position, so a caret after the newline shows at
                                // the start of this line.
                                if (i > 1 && _text.Substring(i - 1, 1) == "\n")
                                    m_rtlistClips[i - 1] = new RectangleF(m_rtlistClips[i].Location, new SizeF(0, m_rtlistClips[i].Size.Height));

                            }
                        }
                        else if (IsFixCharNum)
                        {
                            int n = 0;
                            // Right alignment in fixed-grid mode starts at the column that puts
                            // the last character in the last cell. Example: NumPerRows 10, start 5
                            // and end 7 give n = 7, filling cells 7 to 9. With a leading newline,
                            // n = 8 and the two real characters fill 8 and 9.
                            if (_enumHorzontal == ItiTextAlignment.right)
                                n = (NumPerRows - (end - start) - (_text.Substring(start, 1) == "\n" ? 0 : 1));
                            for (int i = start; i <= end; i++)
                            {
                                if (_text.Substring(i, 1) == "\n")
                                    continue;

                                if (!(m_listFontName[i] == itiFont.lfFaceName &&
                                    Convert.ToInt32(m_listFontSize[i]) == itiFont.lfHeight)
                                    || (m_listFontStyle[i] != itiFont.GetStyle()))
                                {
                                    Win32.GDI.SelectObject(hdc, OldFont);
                                    Win32.GDI.DeleteObject(itiFont.hFont);
                                    itiFont.hFont = IntPtr.Zero;
                                    itiFont = ItiFont.CreateItiFont(m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]);
                                    OldFont = Win32.GDI.SelectObject(hdc, itiFont.hFont);

                                    Spacing = itiFont.GetLineSpacing(hdc, m_listFontStyle[i]);
                                    flagL = itiFont.GetCellDescent();
                                    flagAsc = itiFont.GetCellAscent();
                                }
                                PointF flagPT = new PointF(0f, 0f);
                                // Each character is centred inside its grid cell of size MassSize.
                                flagPT.Y = (MassSize.Height - m_listFontBound[i].Height) / 2f;
                                flagPT.X = (MassSize.Width - m_listFontBound[i].Width) / 2f;

                                // Cell positions are rounded to whole pixels with Convert.ToInt32,
                                // so glyphs land on integer coordinates. Rows come from offsetrows
                                // rather than DrawPoint.Y.
                                this.m_rtlistClips[i] = new RectangleF(Convert.ToInt32(Margin7.Left * fZoom + n * MassSize.Width + flagPT.X),
                                    Convert.ToInt32(Margin7.Top * fZoom + offsetrows * MassSize.Height + flagPT.Y),
                                    m_listFontBound[i].Width, m_listFontBound[i].Height);
                                
                                // The fixed clip list keeps the full cell for each character,
                                // alongside the glyph-sized rectangle above.
                                this.m_rtlistFixClips[i] = new RectangleF(Convert.ToInt32(Margin7.Left * fZoom + n * MassSize.Width),
                                    Convert.ToInt32(Margin7.Top * fZoom + offsetrows * MassSize.Height), MassSize.Width, MassSize.Height);
                                // Same newline caret rectangle as in the free layout, for both
                                // lists.
                                if (i > 0 && _text.Substring(i - 1, 1) == "\n")
                                {
                                    this.m_rtlistClips[i - 1] = new RectangleF(m_rtlistClips[i].Location, new SizeF(0, m_rtlistClips[i].Size.Height));
                                    this.m_rtlistFixClips[i - 1] = new RectangleF(m_rtlistFixClips[i].Location, new SizeF(0, m_rtlistFixClips[i].Size.Height));
                                }
                                n++;
                            }

                            // After the first grid line, DrawPoint.Y takes the largest Top among
                            // its rectangles. The blank-line rectangles below are then measured
                            // from there.
                            if (start == 0)
                            {
                                DrawPoint.Y = m_rtlistClips[0].Top;
                                for (int i = 1; i <= end; i++)
                                {
                                    if (DrawPoint.Y < m_rtlistClips[i].Top)
                                        DrawPoint.Y = m_rtlistClips[i].Top;
                                }
                            }
                        }


                        // Moves the pen down by the line's height (which already holds any gap) or
                        // by one grid row.
                        if (!IsFixCharNum) DrawPoint.Y += MaxHeigth;
                        else DrawPoint.Y += MassSize.Height;

                        // end now points just past the line: at the newline that ended it, or at
                        // the first character of the next wrapped line.
                        end++;

                        // StartPT.X is reset by alignment for the empty lines that may follow.
                        // Centre and justify both put them mid-width.
                        switch (_enumHorzontal)
                        {
                            case ItiTextAlignment.left:
                                StartPT.X = Margin7.Left * fZoom;
                                break;
                            case ItiTextAlignment.centre:
                            case ItiTextAlignment.justify:
                                StartPT.X = Margin7.Left * fZoom + (size.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2f;
                                break;
                            case ItiTextAlignment.right:
                                StartPT.X = Margin7.Left * fZoom + (size.Width - (Margin7.Left + Margin7.Width) * fZoom);
                                break;
                        }

                        // m_lineEndNumber receives the index just past each line. Empty lines made
                        // by newline runs are recorded below as lines of their own.
                        m_lineEndNumber.Add(end);
                        curnlines++;
                        offsetrows++;

                        // Each newline followed by another newline, or ending the text, becomes an
                        // empty line with a zero-width rectangle. Example "a\n\nb": line one ends
                        // with end = 1; the newline at 1 is followed by one at 2, so a blank line
                        // is recorded ending at 2. The newline at 2 is followed by 'b', so it
                        // stops and starts the next line.
                        while (end < _text.Length && _text.Substring(end, 1) == "\n")
                        {
                            if (!(end == _text.Length - 1 || _text.Substring(end + 1, 1) == "\n")) break;
                            // The empty line's rectangle sits one line gap below the pen.
                            m_rtlistClips[end] = new RectangleF(StartPT.X, StartPT.Y + DrawPoint.Y +
                                (_enumVertical == ItiTextAlignment.justify ? flagHeight : _linespace * fZoom), 0, m_listFontBound[end].Height);
                            // Empty lines still consume their newline's height plus the gap, or
                            // one grid row.
                            if (!IsFixCharNum) DrawPoint.Y += m_listFontBound[end].Height +
                                (_enumVertical == ItiTextAlignment.justify ? flagHeight : _linespace * fZoom);
                            else DrawPoint.Y += MassSize.Height;
                            end++;

                            m_lineEndNumber.Add(end);
                            curnlines++;
                            offsetrows++;
                        }
                        // The next line starts where this one stopped, typically at the newline
                        // that ended it.
                        start = end;
                    }
                    // Restores the context's original font and deletes the last font created,
                    // since each switch above only deleted its predecessor.
                    if (itiFont != null)
                    {
                        Win32.GDI.SelectObject(hdc, OldFont);
                        Win32.GDI.DeleteObject(itiFont.hFont);
                        itiFont.hFont = IntPtr.Zero;
                    }
                }
                else    //竖排..
                {
                    // Vertical layout stacks characters downward within a column and steps columns
                    // from right to left. X and Y swap roles compared with the horizontal branch.
                    float maxWidth = 0f;

                    // The first column starts at the right edge of the text bound, or of the
                    // control in fixed-grid mode.
                    if (!IsFixCharNum)
                        DrawPoint.X = m_rtTxtBound.Width;
                    else
                        DrawPoint.X = this.Size.Width;
                    // With several justified columns the first one starts at the full usable
                    // width, so the flagHeight gaps span the area.
                    if (!IsFixCharNum && m_nRows > 1)
                        DrawPoint.X = (_enumHorzontal == ItiTextAlignment.justify) ? size.Width - (Margin7.Left + Margin7.Width) * fZoom : m_rtTxtBound.Width;

                    hdc = GetHdc();
                    ItiFont itiFont = null;
                    float Spacing = 0f, flagL = 0, flagAsc = 0;
                    IntPtr OldFont = IntPtr.Zero;

                    if (end < _text.Length)
                    {
                        // The "@" prefix asks GDI for the vertical form of the face, used for text
                        // written top to bottom.
                        itiFont = ItiFont.CreateItiFont("@" + m_listFontName[end], Convert.ToInt32(m_listFontSize[end]), m_listFontStyle[end]);
                        OldFont = Win32.GDI.SelectObject(hdc, itiFont.hFont);
                        Spacing = itiFont.GetLineSpacing(hdc, m_listFontStyle[end]);
                        flagAsc = itiFont.GetCellAscent();
                        // Unlike the horizontal branch, flagL here is the cell descent rather than
                        // spacing minus ascent.
                        flagL = itiFont.GetCellDescent();
                    }

                    int nlines = GetLineCount();
                    int offsetrows = 0;
                    // In fixed-grid mode columns are counted from the right. Left alignment adds
                    // the unused columns to push the block toward the left edge.
                    if (_enumHorzontal == ItiTextAlignment.left)
                        offsetrows = NumOfRows - nlines;

                    int curnlines = 0;
                    end = -1;
                    while (end < GetValidLength(_text))
                    {
                        float Width = 0f;
                        maxWidth = 0f;
                        // Each column starts at the top of the column, and maxWidth is reset per
                        // column.
                        DrawPoint.Y = 0;
                        if (!IsFixCharNum)
                        {
                            int CalcIndex = end;
                            if (end < 0 || _text.Substring(end, 1) == "\n") CalcIndex = end + 1;
                            else CalcIndex = end + 0;
                            int i = CalcIndex;
                            for (; i < _text.Length; i++)
                            {
                                // Same wrapping rule as the horizontal branch, measured with
                                // heights against the usable height.
                                if ((!_bautofontsize) && (!_bnowrap) && i != start && DrawPoint.Y + m_listFontBound[i].Height >= (size.Height - (Margin7.Top + Margin7.Height) * fZoom))
                                    break;

                                if (_text.Substring(i, 1) == "\n")
                                    break;

                                if (m_listFontBound[i].Height > 0f)
                                    DrawPoint.Y += m_listFontBound[i].Height + _chardis * fZoom;
                            }

                            // Same line-break rules as the horizontal branch, applied to column
                            // breaks.
                            if ((!_bautofontsize) && (!_bnowrap) && TypographyUseState && ItiRegistry.AutoValue.TypographyUseState)
                            {
                                int indx = i - 1;
                                if (indx >= 0)
                                {
                                    bool Mustdobreak = true;
                                    do
                                    {
                                        Mustdobreak = false;
                                        char c = _text[indx];
                                        if (indx < _text.Length - 1 && _text.Substring(indx + 1, 1) != "\n" && (ItiRegistry.AutoValue.TypographyCantEndLine.IndexOf(c) != -1))	//前面一个字进来的..强制分割..
                                        {
                                            indx--;	//前面一个字必须下来..
                                            Mustdobreak = true;
                                        }
                                        else if (indx < _text.Length - 1 && _text.Substring(indx + 1, 1) != "\n")
                                        {
                                            c = _text[indx + 1];
                                            if (ItiRegistry.AutoValue.TypographyCantStartLine.IndexOf(c) != -1)			//自己进来的.强制分割..
                                            {
                                                indx--;	//前面一个字必须下来..
                                                Mustdobreak = true;
                                            }
                                        }
                                    }
                                    while (Mustdobreak && indx >= start);
                                }
                                if (indx >= start)
                                    i = indx + 1;
                            }

                            DrawPoint.Y = 0;
                            // Width becomes the widest character in the column and sets the
                            // column's width.
                            Width = m_listFontBound[start].Width;
                            for (end = start; end < i; end++)
                            {
                                if (end < 0)
                                {
                                    end++;
                                    continue;
                                }

                                if (m_listFontBound[end].Height > 0f)
                                    DrawPoint.Y += m_listFontBound[end].Height + _chardis * fZoom;
                                // Fonts are switched exactly as in the horizontal passes, using
                                // the "@" vertical face.
                                if (!(m_listFontName[end] == itiFont.lfFaceName &&
                                    Convert.ToInt32(m_listFontSize[end]) == itiFont.lfHeight)
                                    || (m_listFontStyle[end] != itiFont.GetStyle()))
                                {
                                    Win32.GDI.SelectObject(hdc, OldFont);
                                    Win32.GDI.DeleteObject(itiFont.hFont);
                                    itiFont.hFont = IntPtr.Zero;
                                    itiFont = ItiFont.CreateItiFont("@" + m_listFontName[end], Convert.ToInt32(m_listFontSize[end]), m_listFontStyle[end]);
                                    OldFont = Win32.GDI.SelectObject(hdc, itiFont.hFont);

                                    Spacing = itiFont.GetLineSpacing(hdc, m_listFontStyle[end]);
                                    flagL = itiFont.GetCellDescent();
                                    flagAsc = itiFont.GetCellAscent();
                                }
                                if (Width < m_listFontBound[end].Width)
                                    Width = m_listFontBound[end].Width;

                                // maxWidth is the largest width * descent / spacing in the column.
                                // It aligns glyphs on a shared vertical baseline in the placement
                                // pass.
                                if (maxWidth < m_listFontBound[end].Width * flagL / Spacing)
                                    maxWidth = m_listFontBound[end].Width * flagL / Spacing;
                            }
                            DrawPoint.Y -= _chardis * fZoom;
                            DrawPoint.Y = Math.Max(0f, DrawPoint.Y);
                            // Every column except the first (whose X is still the starting value)
                            // gains the column gap in its width.
                            if (DrawPoint.X != ((_enumHorzontal == ItiTextAlignment.justify) ?
                                size.Width - (Margin7.Left + Margin7.Width) * fZoom :
                                m_rtTxtBound.Width))
                                Width += _enumHorzontal == ItiTextAlignment.justify ? flagHeight : _linespace * fZoom;

                            // An italic last character adds a quarter of its scaled size to the
                            // column length, mirroring the horizontal case.
                            DrawPoint.Y += (end > 0 && (m_listFontStyle[end - 1] & FontStyle.Italic) == FontStyle.Italic) ? ((float)(m_listFontSize[end - 1] * fZoom / 4)) : 0;
                            end--;
                        }
                        else
                        {
                            int CalcIndex = end;
                            if (end < 0 || _text.Substring(end, 1) == "\n") CalcIndex = end + 1;
                            else CalcIndex = end + 0;
                            int n = 0;
                            int i = CalcIndex;
                            for (; i < GetValidLength(_text) && (_bnowrap == true || (_bnowrap == false && n < NumPerRows)); i++)
                            {
                                if (_text.Substring(i, 1) == "\n")
                                    break;
                                n++;
                            }
                            end = i;
                            end--;
                        }
                        // Keeps the column's range inside start..last valid index.
                        end = Math.Max(end, (int)start);
                        end = Math.Min(end, (int)(GetValidLength(_text) - 1));

                        //横画截去..
                        StartPT.Y = Margin7.Top * fZoom;

                        float flagshaft = 0;
                        if (!IsFixCharNum)
                        {
                            // Vertical alignment is decided per column from the column length just
                            // measured in DrawPoint.Y.
                            switch (_enumVertical)
                            {
                                case ItiTextAlignment.left:
                                    StartPT.Y = Margin7.Top * fZoom;
                                    break;
                                case ItiTextAlignment.centre:
                                    StartPT.Y = Margin7.Top * fZoom + (size.Height - (Margin7.Top + Margin7.Height) * fZoom) / 2f - DrawPoint.Y / 2f;
                                    break;
                                case ItiTextAlignment.right:
                                    // Bottom alignment subtracts the italic last character's bound
                                    // Top so its lean stays inside the bottom margin.
                                    StartPT.Y = Margin7.Top * fZoom + (size.Height - (Margin7.Top + Margin7.Height) * fZoom) - DrawPoint.Y - ((m_listFontStyle[end] & FontStyle.Italic) != FontStyle.Italic ? 0 : m_listFontBound[end].Top);
                                    break;
                                case ItiTextAlignment.justify:
                                    StartPT.Y = Margin7.Top * fZoom;

                                    if ((end == start) ||
                                        (end - start == 1 && _text.Substring(start, 1) == "\n"))
                                    {
                                        StartPT.Y = Margin7.Top * fZoom + (size.Height - (Margin7.Top + Margin7.Height) * fZoom) / 2f - DrawPoint.Y / 2f;
                                    }
                                    // Justify spreads the leftover height over the gaps in the
                                    // column, with the same counting rule as for lines: a leading
                                    // newline is not a gap.
                                    flagshaft = ((float)Convert.ToSingle(size.Height - Margin7.Top * fZoom - Margin7.Height * fZoom) - DrawPoint.Y - m_listFontBound[end].Top) / (end - start - (_text.Substring(start, 1) == "\n" ? 1 : 0));

                                    if (flagshaft < 0)
                                        flagshaft = 0;
                                    break;
                            }
                        }
                        DrawPoint.Y = 0;

                        if (!IsFixCharNum)
                        {
                            for (int i = start; i <= end; i++)
                            {
                                if (i != 0 && _text.Substring(i, 1) == "\n")
                                    continue;

                                if (!(m_listFontName[i] == itiFont.lfFaceName &&
                                    (Convert.ToInt32(m_listFontSize[i])) == itiFont.lfHeight)
                                    || (m_listFontStyle[i] != itiFont.GetStyle()))
                                {
                                    Win32.GDI.SelectObject(hdc, OldFont);
                                    Win32.GDI.DeleteObject(itiFont.hFont);
                                    itiFont.hFont = IntPtr.Zero;
                                    itiFont = ItiFont.CreateItiFont("@" + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]);
                                    OldFont = Win32.GDI.SelectObject(hdc, itiFont.hFont);

                                    Spacing = itiFont.GetLineSpacing(hdc, m_listFontStyle[i]);
                                    flagL = itiFont.GetCellDescent();
                                    flagAsc = itiFont.GetCellAscent();
                                }
                                // A glyph's left edge is the column's right edge (StartPT.X +
                                // DrawPoint.X) minus the column width. It is then shifted by
                                // maxWidth less its own scaled descent, so glyphs share a common
                                // axis.
                                this.m_rtlistClips[i] = new RectangleF(
                                    StartPT.X + DrawPoint.X - Width + maxWidth - m_listFontBound[i].Width * (_text[i] == '\n' ? 0 : (flagL / Spacing)),
                                    StartPT.Y + DrawPoint.Y,
                                    m_listFontBound[i].Width,
                                    m_listFontBound[i].Height);

                                if (m_listFontBound[i].Height > 0f)
                                    DrawPoint.Y += m_listFontBound[i].Height + _chardis * fZoom + flagshaft;

                                // A preceding newline gets a zero-height rectangle at this
                                // character's position, giving the caret a spot at the top of the
                                // column.
                                if (i > 1 && _text.Substring(i - 1, 1) == "\n")
                                    m_rtlistClips[i - 1] = new RectangleF(m_rtlistClips[i].Location, new SizeF(m_rtlistClips[i].Size.Width, 0));
                            }
                        }
                        else
                        {
                            int n = 0;
                            // Bottom alignment in fixed-grid mode starts at the row that puts the
                            // last character in the last cell, with the same arithmetic as
                            // horizontal right alignment.
                            if (_enumVertical == ItiTextAlignment.right)
                                n = (NumPerRows - (end - start) - (_text.Substring(start, 1) == "\n" ? 0 : 1));
                            for (int i = start; i <= end; i++)
                            {
                                if (_text.Substring(i, 1) == "\n")
                                    continue;

                                if (!(m_listFontName[i] == itiFont.lfFaceName &&
                                    (Convert.ToInt32(m_listFontSize[i])) == itiFont.lfHeight)
                                    || (m_listFontStyle[i] != itiFont.GetStyle()))
                                {
                                    Win32.GDI.SelectObject(hdc, OldFont);
                                    Win32.GDI.DeleteObject(itiFont.hFont);
                                    itiFont.hFont = IntPtr.Zero;
                                    itiFont = ItiFont.CreateItiFont("@" + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]);
                                    OldFont = Win32.GDI.SelectObject(hdc, itiFont.hFont);

                                    Spacing = itiFont.GetLineSpacing(hdc, m_listFontStyle[i]);
                                    flagL = itiFont.GetCellDescent();
                                    flagAsc = itiFont.GetCellAscent();
                                }
                                PointF flagPT = new PointF(0f, 0f);
                                flagPT.Y = (MassSize.Height - m_listFontBound[i].Height) / 2f;
                                flagPT.X = (MassSize.Width - m_listFontBound[i].Width) / 2f;

                                // Columns are placed from the right margin leftward, one
                                // MassSize.Width per offsetrows step, with rows down from the top
                                // margin.
                                this.m_rtlistClips[i] = new RectangleF(Convert.ToInt32(Size.Width - Margin7.Width * fZoom - (offsetrows + 1) * MassSize.Width + flagPT.X),
                                    Convert.ToInt32(Margin7.Top * fZoom + n * MassSize.Height + flagPT.Y),
                                    m_listFontBound[i].Width, m_listFontBound[i].Height);
                                this.m_rtlistFixClips[i] = new RectangleF(Convert.ToInt32(Size.Width - Margin7.Width * fZoom - (offsetrows + 1) * MassSize.Width),
                                    Convert.ToInt32(Margin7.Top * fZoom + n * MassSize.Height),
                                    MassSize.Width, MassSize.Height);
                                if (i > 0 && _text.Substring(i - 1, 1) == "\n")
                                {
                                    this.m_rtlistClips[i - 1] = new RectangleF(m_rtlistClips[i].Location, new SizeF(m_rtlistClips[i].Size.Width, 0));
                                    this.m_rtlistFixClips[i - 1] = new RectangleF(m_rtlistFixClips[i].Location, new SizeF(m_rtlistFixClips[i].Size.Width, 0));
                                }
                                n++;
                            }

                            // After the first grid column, DrawPoint.X takes the smallest Right
                            // among its rectangles; the blank columns below are placed from there.
                            if (start == 0)
                            {
                                DrawPoint.X = m_rtlistClips[0].Right;
                                for (int i = 1; i <= end; i++)
                                {
                                    if (DrawPoint.X > m_rtlistClips[i].Right)
                                        DrawPoint.X = m_rtlistClips[i].Right;
                                }
                            }
                        }

                        // Moves the pen left by the column width (which includes any gap) or by
                        // one grid column.
                        if (!IsFixCharNum) DrawPoint.X -= Width;
                        else DrawPoint.X -= MassSize.Width;
                        end++;

                        // StartPT.Y is reset by vertical alignment for the empty columns that may
                        // follow.
                        switch (_enumVertical)
                        {
                            case ItiTextAlignment.left:
                                StartPT.Y = Margin7.Top * fZoom;
                                break;
                            case ItiTextAlignment.centre:
                            case ItiTextAlignment.justify:
                                StartPT.Y = Margin7.Top * fZoom + (size.Height - (Margin7.Top + Margin7.Height) * fZoom) / 2f;
                                break;
                            case ItiTextAlignment.right:
                                StartPT.Y = Margin7.Top * fZoom + (size.Height - (Margin7.Top + Margin7.Height) * fZoom);
                                break;
                        }

                        m_lineEndNumber.Add(end);
                        curnlines++;
                        offsetrows++;

                        // Newline runs become empty columns, exactly as newline runs become empty
                        // lines in horizontal layout.
                        while (end < _text.Length && _text.Substring(end, 1) == "\n")
                        {
                            if (!(end == _text.Length - 1 || _text.Substring(end + 1, 1) == "\n")) break;

                            // The empty column's rectangle has zero height and sits one gap to the
                            // left of the pen.
                            this.m_rtlistClips[end] = new RectangleF(StartPT.X + DrawPoint.X - m_listFontBound[end].Width - (_enumHorzontal == ItiTextAlignment.justify ? flagHeight : _linespace * fZoom),
                                StartPT.Y, m_listFontBound[end].Width, 0);

                            if (!IsFixCharNum) DrawPoint.X -= (m_listFontBound[end].Width + (_enumHorzontal == ItiTextAlignment.justify ? flagHeight : _linespace * fZoom));
                            else DrawPoint.X -= MassSize.Width;
                            end++;

                            m_lineEndNumber.Add(end);
                            curnlines++;
                            offsetrows++;
                        }

                        // The next column starts at the index where this one stopped.
                        start = end;
                    }

                    // Releases the last vertical font and restores the original, as at the end of
                    // the horizontal branch.
                    if (itiFont != null)
                    {
                        Win32.GDI.SelectObject(hdc, OldFont);
                        Win32.GDI.DeleteObject(itiFont.hFont);
                        itiFont.hFont = IntPtr.Zero;
                    }
                }
            }

            catch (Exception ex) { ItiApp.WriteBJYLogFile(ex.ToString()); }
            finally
            { ReleaseHdc(); }
        }
    }
}
