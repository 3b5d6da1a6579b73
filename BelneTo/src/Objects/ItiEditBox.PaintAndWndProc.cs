/*
 * Commits in-place edits back to a rectangle object, paints the edit box and places IME
 * composition at the caret. ExtractContent compares the editor's font, layout and text settings
 * with the attached m_itiRect, records an undo step, copies them back, writes bound table cells
 * and updates the recent word list, then detaches and hides the editor. OnPaint draws only in the
 * editing state and relies on per-character lists (_text, the m_listFont lists, m_rtlistClips)
 * having equal lengths, with ArrangeText rebuilding the layout when they drift. It mixes GDI+ and
 * raw GDI drawing through one HDC. WndProc handles two window messages: the first hides the caret
 * and sets the IME composition font and window from the text at the caret, and the second restarts
 * the caret.
 */
using System;

namespace BelneTo.Objects
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Windows.Forms;

    using FontStyle = System.Drawing.FontStyle;
    using Win32;
    using BelneTo.MainClasses;
    using System.Linq;
    using ItiProLib.Types;

    internal partial class ItiEditBox : Control, ICloneable
    {
        /// <summary>
        /// Pushes the editor's state into m_itiRect only when something differs; after a write-back
        /// m_itiRect is null, so a second call returns at once. When nothing differs the rect stays
        /// attached and the editor stays visible, and only the format parsing and caret steps at
        /// the end run.
        /// </summary>
        public void ExtractContent()
        {
            if (m_itiRect == null) return;
            // b collects every difference; a bound table field (any index other than -1) forces a
            // write-back even when all formatting matches.
            bool b = false;
            b |= m_itiRect.fontName != fontName;
            b |= (m_itiRect.fontSize != fontSize);
            b |= (m_itiRect.fontStyle != fontStyle);
            b |= m_itiRect.fontColor != this.ForeColor;
            b |= m_itiRect.TableFieldIndex != -1;
            // strTmp is the editor's current format string; it is used both for the comparison and
            // as the value written back further down.
            string strTmp = MakingFormatString();
            if (m_itiRect.TextFormat != strTmp)
                b = true;
            b |= m_itiRect.GetMargin() != GetMargin();
            b |= m_itiRect.Vertical != Vertical;

            b |= m_itiRect.AlignTextHorizon != AlignTextHorizon;
            b |= m_itiRect.AlignTextVertical != AlignTextVertical;
            b |= m_itiRect.LineSpace != LineSpace;

            b |= m_itiRect.CharDistance != CharDistance;
            b |= m_itiRect.NoWrap != NoWrap;
            b |= m_itiRect.FontAutoSize != FontAutoSize;
            // Captured before any write-back so the Date branch below can tell whether the rect's
            // text changed; in Formula mode the numeric value is kept instead of the displayed
            // text.
            string strPsedateTemp = m_itiRect.Text;
            if (m_itiRect.TextMode == ItiRectTextMode.Formula)
                strPsedateTemp = m_itiRect.m_strNumerical;
            if (b)
            {
                // Undo is recorded before any field of m_itiRect is touched, so the step holds the
                // old state.
                BelneTo.MainClasses.ItiUndoRedoAction.Add(m_itiRect.m_pDocument, 0, int.MaxValue);
                m_itiRect.TextFormat = "";
                m_itiRect.fontName = fontName;
                m_itiRect.fontSize = fontSize;
                m_itiRect.fontStyle = fontStyle;
                m_itiRect.fontColor = this.ForeColor;
                // Only indexes above zero reach the sheet, while index 0 still forces the
                // write-back above. The table's AddAction runs before the cell is changed.
                if (m_itiRect.TableFieldIndex > 0)
                    if (m_itiRect.m_pDocument.m_itiTable.m_sheet != null)
                    {
                        m_itiRect.m_pDocument.m_itiTable.AddAction(this.m_itiRect.TableRowIndex, this.m_itiRect.TableFieldIndex);
                        // With the separator option on, text that IsNumeric accepts goes through
                        // SetText and anything else through SetValue; with it off every value uses
                        // SetValue.
                        if (ItiApp.MainFrame.Document.m_itiTable.m_bSetSeperator)
                        {
                            if (ItiApp.IsNumeric(this.Text,true))
                                m_itiRect.m_pDocument.m_itiTable.m_sheet.SetText(this.m_itiRect.TableRowIndex, this.m_itiRect.TableFieldIndex, this.Text);
                            else
                                m_itiRect.m_pDocument.m_itiTable.m_sheet.SetValue(this.m_itiRect.TableRowIndex, this.m_itiRect.TableFieldIndex, this.Text);
                        }
                        else
                            m_itiRect.m_pDocument.m_itiTable.m_sheet.SetValue(this.m_itiRect.TableRowIndex, this.m_itiRect.TableFieldIndex, this.Text);
                    }
                m_itiRect.fontName = fontName;
                m_itiRect.SetMargin(GetMargin());
                m_itiRect.Vertical = Vertical;
                m_itiRect.AlignTextHorizon = this.AlignTextHorizon;
                m_itiRect.AlignTextVertical = this.AlignTextVertical;
                m_itiRect.LineSpace = this.LineSpace;
                m_itiRect.CharDistance = this.CharDistance;
                m_itiRect.NoWrap = this.NoWrap;
                m_itiRect.FontAutoSize = this.FontAutoSize;
                m_itiRect.TextFormat = strTmp;
                // Adds the last line of the edited text to the recent word list. LastIndexOf
                // returns -1 when there is no newline, so the whole text is kept; for "ab\r\ncd"
                // it returns 3 and Substring(4, 2) gives "cd". Text ending in a newline yields an
                // empty last line and is skipped.
                if (_text.Length > 0)
                {
                    string strTemp = _text;
                    int nTemp = strTemp.LastIndexOf("\n");
                    strTemp = strTemp.Substring(nTemp + 1, strTemp.Length - nTemp - 1);
                    if (strTemp.Length > 0)
                    {
                        strTemp = strTemp.Replace("\n", "");
                        strTemp = strTemp.Replace("\r", "");
                        // A word already in the list is not inserted again; a new one goes to the
                        // front, and the favourites window, when open, reloads its list to show
                        // it.
                        if (ItiRegistry.AutoValue.WordListRecent.IndexOf(strTemp) == -1)
                        {
                            ItiRegistry.AutoValue.WordListRecent.Insert(0, strTemp);
                            //단어목록갱신
                            if (ItiApp.MainFrame.wnd_favourite != null)
                            {
                                ItiApp.MainFrame.wnd_favourite.LoadWordList();
                            }
                        }
                    }
                }
                // The editor's buffer is emptied once its content has been handed over.
                _text = "";
                // In Date mode, a text that differs from the captured value drops the stored date
                // format and shift settings and keeps strTmp as the plain text format.
                if (m_itiRect.TextMode == ItiRectTextMode.Date)
                {
                    if(m_itiRect.Text != strPsedateTemp)
                    {
                        m_itiRect.DateTimeFormat = "";
                        m_itiRect.DateTimeFormatStyle = "";
                        m_itiRect.DefaultDateFormatState = false;
                        m_itiRect.DefaultShiftDateTime = 0;
                        m_itiRect.DefaultShiftDateTimeState = false;
                        m_itiRect.TextFormat = strTmp;
                    }
                }
                // The rect repaints with the new values before the editor lets go of it; clearing
                // m_itiRect also makes later calls stop at the null check.
                m_itiRect.Refresh();
                this.m_itiRect = null;

                this.Enabled = false;
                this.Visible = false;
                // Flags the document as modified and refreshes the toolbar so its state follows
                // the committed edit.
                ItiApp.MainFrame._iti6document.IsModified = true;

                ItiApp.MainFrame.UpdateToolStrip();
            }

            // Runs whether or not anything was written back: the format state is reset from an
            // empty string, the caret blink stops and the box repaints.
            ParsingFormatString("");
            timerCaret.Stop();
            m_bShowCaret = false;
            Invalidate();
        }


        /// <summary>
        /// Draws nothing beyond the base paint unless editing. Order: border, selection fill
        /// through GDI+, then an HDC for the grid, guide lines and one DrawTextW call per
        /// character, and finally the caret through GDI+ again after the HDC is released.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (State != EDITOR_STATE.EDITING)
                return;
            Pen controlDarkPen = new Pen(Color.FromArgb(255, 147, 147, 147));
            Graphics g = pe.Graphics;

            g.DrawRectangle(controlDarkPen, 0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);

            // The container lets EndContainer in the finally block undo the text hint, clip and
            // transform changes made here.
            GraphicsContainer containerState = g.BeginContainer();
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            // Selection values are clamped into 0.._text.Length so the loops below cannot index
            // past the character lists; a length of 10 on a 4-character text becomes 4.
            m_nSelectLength = Math.Max(0, Math.Min(_text.Length, m_nSelectLength));
            m_nSelectBegin = Math.Max(0, Math.Min(_text.Length, m_nSelectBegin));

            // When MainFrame or its Document is null, fzoom stays 0 and every margin offset below
            // collapses to zero; only an exception sets it to 1.
            float fzoom = 0;
            try
            {
                if (BelneTo.ItiApp.MainFrame != null && BelneTo.ItiApp.MainFrame.Document != null)
                {
                    fzoom = BelneTo.ItiApp.MainFrame.Document.m_fZoom;
                }

            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteEVNETECLogFile(ex.ToString());
                fzoom = 1;
            }
            try
            {
                // Every per-character list must hold one entry per character; otherwise no
                // selection, guide lines or glyphs are drawn, though the border, the fixed grid
                // and the caret still are.
                bool IsValid = _text.Length > 0 &&
									m_listFontBound.Count == _text.Length &&
									m_listFontColor.Count == _text.Length &&
									m_listFontName.Count == _text.Length &&
									m_listFontSize.Count == _text.Length &&
									m_listFontStyle.Count == _text.Length;
				g.ResetTransform();
				if (IsValid)
				{
					// m_rtlistClips holds one layout rectangle per character; a count mismatch
					// means the layout is stale and ArrangeText rebuilds it.
					if (_text.Length != m_rtlistClips.Count)
						ArrangeText();
					if (m_nSelectBegin >= 0)
					{
						// Margin7 is used as four margins: Left and Top, with Width and Height
						// standing for the right and bottom margins, all scaled by zoom.
						g.SetClip(new Rectangle(
							Convert.ToInt32(Margin7.Left * fzoom),
							Convert.ToInt32(Margin7.Top * fzoom),
							Size.Width - Convert.ToInt32((Margin7.Left + Margin7.Width) * fzoom),
							Size.Height - Convert.ToInt32((Margin7.Top + Margin7.Height) * fzoom)));
						// Fills the box of each selected character in black, e.g. begin 2 and
						// length 3 fill characters 2, 3 and 4; their glyphs are later drawn in
						// white over it.
						for (int sel = m_nSelectBegin; sel < _text.Length && sel < m_nSelectBegin + m_nSelectLength;
							 sel++)
						{
							g.FillRectangle(Brushes.Black, m_rtlistClips[sel].Left,
                                            m_rtlistClips[sel].Top,
                                            m_rtlistClips[sel].Width, 
                                            m_rtlistClips[sel].Height);
						}
					}
				}

				// From here on drawing goes through raw GDI on the same surface; the Graphics
				// object is not used again until ReleaseHdc.
				IntPtr hTextDC = g.GetHdc();
				IntPtr hClip = IntPtr.Zero;
                
				// CreateRectRgn takes right and bottom coordinates, so the right and bottom
				// margins are subtracted from the control size. The region is selected while
				// glyphs are drawn and deleted at the end.
				hClip = (IntPtr)GDI.CreateRectRgn(
					Convert.ToInt32(Margin7.Left * fzoom),
                    Convert.ToInt32(Margin7.Top * fzoom),
					Convert.ToInt32(Size.Width - Margin7.Width * fzoom),
					Convert.ToInt32(Size.Height - Margin7.Height * fzoom));
				
				// Transparent mode keeps each glyph from painting a background over the selection
				// fill.
				GDI.SetBkMode(hTextDC, Convert.ToInt32(ItiBackGroundMode.TRANSPARENT));
				
                int font_strt = 0;

                int i = 0;
                int row = 0;

				ItiFont itiFont = null;
				IntPtr hOldTextFont = IntPtr.Zero;
				
                // The first character's font is selected up front and i marks where the current
                // font run starts. The "@" prefix asks for the vertical form of the face in
                // vertical mode, and the size is scaled by the document zoom.
                if (i < _text.Length)
                {
				itiFont = ItiFont.CreateItiFont(
					(_bvertical ? "@" : "") + m_listFontName[i],
					Convert.ToInt32(m_listFontSize[i] * ItiApp.MainFrame.Document.m_fZoom),
					m_listFontStyle[i]);

				hOldTextFont = GDI.SelectObject(hTextDC, itiFont.hFont);
                }
				// The null brush makes GDI shapes draw outlines only; the created pens and the
				// shadow brush are deleted in the cleanup below.
				IntPtr hNullBrush = GDI.GetStockObject((int)
					GDI.GetStockObjectEnum.NULL_BRUSH);
				
                IntPtr hOldPen;
				IntPtr hRectPen = GDI.CreatePen(GDI.PenStyle.PS_DOT, 1, 0x00AA0000);
				IntPtr hFixCharPen = GDI.CreatePen(GDI.PenStyle.PS_DOT, 1, 0x00000000);
				IntPtr hSelPen = GDI.CreatePen(GDI.PenStyle.PS_SOLID, 3, 0x000000FF);
                
                IntPtr hOldBrush = GDI.SelectObject(hTextDC, hNullBrush);
				hOldPen = GDI.SelectObject(hTextDC, hFixCharPen);
                IntPtr hShadowBrush = GDI.CreateSolidBrush(0x002DB1DC);
				
                // Fixed character count mode draws a cell grid: NumOfRows+1 horizontal lines and
                // NumPerRows+1 vertical ones (swapped when Vertical), spaced by MassSize and
                // spanning the margins. With 3 rows ch runs 0..3, so four lines bound the three
                // rows.
                if (IsFixCharNum)
				{
					POINT ptOld = new POINT();
					GDI.SelectObject(hTextDC, hFixCharPen);
					for (int ch = 0;
						 ch <= (Vertical ? NumPerRows : NumOfRows); // 글 간격 표시
						 ch++)
					{
						PointF pt1 = new PointF(),
							   pt2 = new PointF();
						pt1.Y = Margin7.Top * ItiApp.MainFrame.Document.m_fZoom + MassSize.Height * ch;
						pt1.X = Margin7.Left * ItiApp.MainFrame.Document.m_fZoom;
						pt2.Y = pt1.Y;
						pt2.X = Size.Width - Margin7.Width * ItiApp.MainFrame.Document.m_fZoom;
						GDI.MoveToEx(hTextDC, Convert.ToInt32(pt1.X),
							Convert.ToInt32(pt1.Y), ref ptOld);
						GDI.LineTo(hTextDC, Convert.ToInt32(pt2.X),
							Convert.ToInt32(pt2.Y));
					}
					for (int ch = 0;
						 ch <= (Vertical ? NumOfRows : NumPerRows); // 줄 간격 표시
						 ch++)
					{
						PointF pt1 = new PointF(),
							   pt2 = new PointF();
						pt1.X = Margin7.Left * ItiApp.MainFrame.Document.m_fZoom + MassSize.Width * ch;
						pt1.Y = Margin7.Top * ItiApp.MainFrame.Document.m_fZoom;
						pt2.X = pt1.X;
						pt2.Y = Size.Height - Margin7.Height * ItiApp.MainFrame.Document.m_fZoom;
						GDI.MoveToEx(hTextDC, Convert.ToInt32(pt1.X),
							Convert.ToInt32(pt1.Y), ref ptOld);
						GDI.LineTo(hTextDC, Convert.ToInt32(pt2.X),
							Convert.ToInt32(pt2.Y));
					}
					// The original pen goes back after the grid, before the guide pen is selected
					// below.
					GDI.SelectObject(hTextDC, hOldPen);
				}

				// Guide lines and glyphs are drawn inside the margin region.
				if (IsValid)
				{
                    GDI.SelectClipRgn(hTextDC, hClip);
					GDI.SelectObject(hTextDC, hRectPen);
					float linePos = 0;
					float lineStep = 0;
					int curIdxInLine = 0;
					IntPtr hCharClip = IntPtr.Zero;
					POINT pt = new POINT();
					SizeF edgeSize = new SizeF(Size.Width - 1, Size.Height - 1);
					float lineoffsetTemp = 0;
					// For justified alignment across lines, the gap is the space left after the
					// text bound, shared among the m_nRows-1 gaps and never below zero. Example:
					// height 99, margins 10 at zoom 1 and text height 69 over 3 rows give
					// (89-69)/2 = 10. With one row the gap stays 0 and no division happens.
					if (!_bvertical)
					{
						if (!IsFixCharNum)
						{
							switch (_enumVertical)
							{
								case ItiTextAlignment.justify:
									if (m_nRows != 1)
										lineoffsetTemp = (Convert.ToSingle(edgeSize.Height
																		 - (Margin7.Top + Margin7.Height) * fzoom)
														 - m_rtTxtBound.Height) / (m_nRows - 1);

									if (lineoffsetTemp < 0)
										lineoffsetTemp = 0;
									break;
							}
						}
					}
					else
					{
						if (!IsFixCharNum)
						{
							switch (_enumHorzontal)
							{
								case ItiTextAlignment.justify:
									if (m_nRows != 1)
										lineoffsetTemp = (Convert.ToSingle(edgeSize.Width
																		 - (Margin7.Left + Margin7.Width) * fzoom)
														 - m_rtTxtBound.Width) / (m_nRows - 1);

									if (lineoffsetTemp < 0)
										lineoffsetTemp = 0;
									break;
							}
						}
					}

					// Without fixed cells, dotted guide lines repeat outward from the text at a
					// pitch of one caret size plus the line gap, hinting at empty lines beyond the
					// text.
					if (!IsFixCharNum)
					{
						if (!_bvertical)
						{
							// Horizontal text: the first guide sits one gap above the highest top
							// among the first line's characters (m_lineEndNumber[0] ends that
							// line), or above the first character when no line ends are stored;
							// lines then repeat upward until y reaches 0.
							float lineGap = _enumVertical == ItiTextAlignment.justify ? lineoffsetTemp : _linespace * fzoom;
							if (m_rtlistClips.Count > 0)
							{
								lineStep = m_rtOldCaret.Height + lineGap;
								// A large start value so the minimum search takes the first real
								// top.
								linePos = 16777215f;
								if (m_lineEndNumber.Count == 0)
									linePos = m_rtlistClips[0].Top;
								else
								{
									for (int k = 0; k < m_lineEndNumber[0]; k++)
									{
										if (linePos > m_rtlistClips[k].Top)
											linePos = m_rtlistClips[k].Top;
									}
								}
								linePos -= lineGap;
								while (linePos > 0)
								{
									GDI.MoveToEx(hTextDC, 0, Convert.ToInt32(linePos), ref pt);
									GDI.LineTo(hTextDC, ClientSize.Width, Convert.ToInt32(linePos));
									linePos -= lineStep;
								}
							}
							// Below the text, guides start at the bottom of the last character and
							// repeat downward to the client height; with exactly one stored line
							// end, the lowest bottom in that line is used instead.
							if (m_rtlistClips.Count > 0)
							{
								lineStep = m_rtOldCaret.Height + lineGap;
								linePos = m_rtlistClips[m_rtlistClips.Count - 1].Bottom;
								if (m_lineEndNumber.Count == 1)
								{
									for (int k = 0; k < m_lineEndNumber[0]; k++)
									{
										if (linePos < m_rtlistClips[k].Bottom)
											linePos = m_rtlistClips[k].Bottom;
									}
								}
								while (linePos < ClientRectangle.Height)
								{
									GDI.MoveToEx(hTextDC, 0, Convert.ToInt32(linePos), ref pt);
									GDI.LineTo(hTextDC, ClientSize.Width, Convert.ToInt32(linePos));
									linePos += lineStep;
								}
							}
						}
						else
						{
							// Vertical text mirrors this on the x axis: guides run from the first
							// column's right edge plus the gap toward the right border, and from
							// the last character's left edge toward 0.
							float lineGap = _enumHorzontal == ItiTextAlignment.justify ? lineoffsetTemp : _linespace * fzoom;
							if (m_rtlistClips.Count > 0)
							{
								lineStep = m_rtOldCaret.Width + lineGap;
								linePos = m_rtlistClips[0].Right;
								if (m_lineEndNumber.Count != 0)
								{
									for (int k = 0; k < m_lineEndNumber[0]; k++)
									{
										if (linePos < m_rtlistClips[k].Right)
											linePos = m_rtlistClips[k].Right;
									}
								}
								linePos += lineGap;
								while (linePos < ClientSize.Width)
								{
									GDI.MoveToEx(hTextDC, Convert.ToInt32(linePos), 0, ref pt);
									GDI.LineTo(hTextDC, Convert.ToInt32(linePos), ClientSize.Height);
									linePos += lineStep;
								}
							}
							if (m_rtlistClips.Count > 0)
							{
								lineStep = m_rtOldCaret.Width + lineGap;
								linePos = m_rtlistClips[m_rtlistClips.Count - 1].Left;
								if (m_lineEndNumber.Count == 1)
								{
									for (int k = 0; k < m_lineEndNumber[0]; k++)
									{
										if (linePos > m_rtlistClips[k].Left)
											linePos = m_rtlistClips[k].Left;
									}
								}
								while (linePos > 0)
								{
									GDI.MoveToEx(hTextDC, Convert.ToInt32(linePos), 0, ref pt);
									GDI.LineTo(hTextDC, Convert.ToInt32(linePos), ClientSize.Height);
									linePos -= lineStep;
								}
							}
						}
					}

					string strFirstBottom = "";
					if (_text.Length > 0)
						strFirstBottom = GetBoundOfString(0).Bottom.ToString();

					// Draws one separator per boundary between stored lines: for line n it takes
					// the characters from m_lineEndNumber[n-1] up to m_lineEndNumber[n], finds
					// their top (or, vertically, their right edge) and places the line one gap
					// before it.
					if (!IsFixCharNum)
					{
						float lineGap = !_bvertical
							? (_enumVertical == ItiTextAlignment.justify ? lineoffsetTemp : _linespace * fzoom)
							: (_enumHorzontal == ItiTextAlignment.justify ? lineoffsetTemp : _linespace * fzoom);
						for (int line = 1; line < m_lineEndNumber.Count; line++)
						{
							float edge = !_bvertical ? 16777215 : 0;
							for (int k = m_lineEndNumber[line - 1]; k < m_lineEndNumber[line]; k++)
							{
								if (!_bvertical)
								{
									if (edge > m_rtlistClips[k].Top)
										edge = m_rtlistClips[k].Top;
								}
								else
								{
									if (edge < m_rtlistClips[k].Right)
										edge = m_rtlistClips[k].Right;
								}
							}
							if (!_bvertical)
								edge -= lineGap;
							else
								edge += lineGap;
							if (!_bvertical)
							{
								GDI.MoveToEx(hTextDC, 0, Convert.ToInt32(edge), ref pt);
								GDI.LineTo(hTextDC, ClientSize.Width, Convert.ToInt32(edge));
							}
							else
							{
								GDI.MoveToEx(hTextDC, Convert.ToInt32(edge), 0, ref pt);
								GDI.LineTo(hTextDC, Convert.ToInt32(edge), ClientSize.Height);
							}
						}
					}

						// Draws glyphs one at a time up to GetValidLength, keeping one font
						// selected while consecutive characters share size, name and style.
						while (font_strt < GetValidLength(_text))
						{
							// Selected characters are drawn white to stand out on the black fill;
							// the rest use their own color.
							if (font_strt >= m_nSelectBegin
								&& font_strt < m_nSelectBegin + m_nSelectLength)
								GDI.SetTextColor(hTextDC,
									ItiFont.RGB(0xff, 0xff, 0xff));
							else
								GDI.SetTextColor(hTextDC,
									ItiFont.RGB(
										m_listFontColor[font_strt].R,
										m_listFontColor[font_strt].G,
										m_listFontColor[font_strt].B));
							// The target rect is the layout position minus the font bound's
							// offset, so the glyph's drawn extent lands on its clip rectangle.
							RECT rect = new RECT();
							rect.left = Convert.ToInt32(m_rtlistClips[font_strt].Left
										- m_listFontBound[font_strt].Left);
							rect.top = Convert.ToInt32(m_rtlistClips[font_strt].Top
									   - m_listFontBound[font_strt].Top);
                            // In a table field with pre/suffix on and non-numeric content,
                            // characters covered by the prefix at the start or the suffix at the
                            // end get a shaded background. Example: prefix "$", suffix "kg" and 6
                            // characters shade indexes 0, 4 and 5.
                            if(UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
                                
                            {
                                if ((PrefixText != null && font_strt < PrefixText.Length)||
                                    (SuffixText != null && font_strt >= _text.Length - SuffixText.Length))
                                {

                                    RECT r = new RECT();
                                    r.left = Convert.ToInt32(m_rtlistClips[font_strt].Left);
                                    r.top = Convert.ToInt32(m_rtlistClips[font_strt].Top);
                                    r.right = Convert.ToInt32(m_rtlistClips[font_strt].Right);
                                    r.bottom = Convert.ToInt32(m_rtlistClips[font_strt].Bottom);
                                    User.FillRect(hTextDC, ref r, hShadowBrush);
                                }
                            }

							// In fixed-count mode each glyph is clipped to its own cell from
							// m_rtlistFixClips as a closed five-point polygon; the region is
							// deleted right after the draw, since SelectClipRgn keeps its own
							// copy.
							if (IsFixCharNum)/// 글자수 고정
							{
								RectangleF rect2 = m_rtlistFixClips[font_strt];
								PointF[] pts = new PointF[] {
									new PointF(rect2.Left, rect2.Top),
									new PointF(rect2.Left, rect2.Bottom),
									new PointF(rect2.Right, rect2.Bottom),
									new PointF(rect2.Right, rect2.Top) };
								POINT[] _Points = new POINT[] {
									new POINT(pts[0].X,pts[0].Y),
									new POINT(pts[1].X,pts[1].Y),
									new POINT(pts[2].X,pts[2].Y),
									new POINT(pts[3].X,pts[3].Y),
									new POINT(pts[0].X,pts[0].Y)
								};

								hCharClip = (IntPtr)GDI.CreatePolygonRgn(
									ref _Points[0], 5, (int)GDI.PolyFillMode.ALTERNATE);
								GDI.SelectClipRgn(hTextDC, hCharClip);
							}
							// Horizontal glyphs get a rect reaching the client corner and
							// DT_NOCLIP, so the rect does not cut them; vertical glyphs get a rect
							// as wide as the bound's width plus height and are right-aligned in
							// it.
							if (!_bvertical)
							{
								rect.right = Convert.ToInt32(ClientSize.Width);
								rect.bottom = Convert.ToInt32(ClientSize.Height);
								User.DrawTextW(hTextDC,
									_text.Substring(font_strt, 1), 1,
									ref rect,
									(uint)(GDI.DrawTextAlignFlags.DT_NOPREFIX | GDI.DrawTextAlignFlags.DT_NOCLIP));
							}
							else
							{
								rect.right = Convert.ToInt32(rect.left
									+ m_listFontBound[font_strt].Width + m_listFontBound[font_strt].Height);
								rect.bottom = Convert.ToInt32(ClientSize.Height);

								User.DrawTextW(hTextDC,
									_text.Substring(font_strt, 1), 1,
									ref rect,
									(uint)((uint)GDI.DrawTextAlignFlags.DT_NOPREFIX |
									(uint)GDI.DrawTextAlignFlags.DT_NOCLIP
									| (uint)GDI.DrawTextAlignFlags.DT_RIGHT));
							}
							if (hCharClip != IntPtr.Zero)
							{
								GDI.DeleteObject(hCharClip);
								hCharClip = IntPtr.Zero;
							}
							// row and curIdxInLine follow line breaks as characters are passed.
							if (_text[font_strt] == '\n')
							{
								row++;
								curIdxInLine = 0;
							}
							else
								curIdxInLine++;
							// After advancing, a change in size, name or style against the run
							// start i swaps the font: the old one is deselected and deleted before
							// the new one is created and selected, and i moves to the new run.
							// Color is not checked because it is set per character.
							font_strt++;
							if (font_strt < _text.Length
								&& (m_listFontSize[i] != m_listFontSize[font_strt]
								|| m_listFontName[i] != m_listFontName[font_strt]
								|| m_listFontStyle[i] != m_listFontStyle[font_strt]))
							{
								GDI.SelectObject(hTextDC, hOldTextFont);
								GDI.DeleteObject(itiFont.hFont);
								itiFont.hFont = IntPtr.Zero;

								i = font_strt;
								itiFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i],
									Convert.ToInt32(m_listFontSize[i] *
									ItiApp.MainFrame.Document.m_fZoom), m_listFontStyle[i]);
								hOldTextFont = GDI.SelectObject(hTextDC, itiFont.hFont);
							}
						}
					// Restores the margin clip after any per-character clip.
					GDI.SelectClipRgn(hTextDC, hClip);
				}

				// Cleanup restores the original brush and pen before deleting the GDI objects
				// created above, deselects and deletes the last font, clears the clip and releases
				// the HDC; only then does DrawCaret use GDI+ again.
				GDI.SelectObject(hTextDC, hOldBrush);
				GDI.SelectObject(hTextDC, hOldPen);
				GDI.DeleteObject(hFixCharPen);
				GDI.DeleteObject(hSelPen);
				GDI.DeleteObject(hNullBrush);
				GDI.DeleteObject(hRectPen);
				GDI.DeleteObject(hShadowBrush);
				if (itiFont != null)
				{
					GDI.SelectObject(hTextDC, hOldTextFont);
					GDI.DeleteObject(itiFont.hFont);
					itiFont.hFont = IntPtr.Zero;
				}
				GDI.SelectClipRgn(hTextDC, IntPtr.Zero);
				GDI.DeleteObject(hClip);
				g.ReleaseHdc(hTextDC);
				DrawCaret(g);
			}
			catch (Exception ex)
			{
				BelneTo.ItiApp.WriteEVNETECLogFile(ex.ToString());
			}
			finally
			{
				g.EndContainer(containerState);
				
			}
		}



		/// <summary>
		/// Intercepts two messages and passes every message on to base.WndProc afterwards, except
		/// when message 269 arrives while the editor cannot enter the editing state, where the
		/// method returns before the base call.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			try
			{
			switch (m.Msg)
			{
				// Message 269: enters editing unless the main frame holds the view, hides the
				// caret and repaints, then sets the IME composition font and window to match the
				// text at the caret.
				case 269:

					if (State != EDITOR_STATE.EDITING && !BelneTo.ItiApp.MainFrame._bIsHoldView)
						this.State = EDITOR_STATE.EDITING;
					if (State != EDITOR_STATE.EDITING)
						return;
					bIsIMEInput = true;
					timerCaret.Stop();
					m_bShowCaret = false;
					Invalidate();
					ItiApp.MainFrame.Workspace.Invalidate();

					// The input context is released at the end of this branch with
					// ImmReleaseContext.
					IntPtr hIMC = ImmGetContext(this.Handle);

					float fzoom = 0;
					try
					{
						fzoom = BelneTo.ItiApp.MainFrame.Document.m_fZoom;
					}
					catch (Exception ex)
					{
						BelneTo.ItiApp.WriteEVNETECLogFile(ex.ToString());
						fzoom = 1;
					}
					LOGFONT log = new LOGFONT();
					// For vertical text the IME sentence property of the current keyboard layout
					// is read; if any of its three lowest bits is set the composition font gets an
					// escapement of 2700, otherwise 0.
					if (Vertical)
					{
						uint rslt = ImmGetProperty(GetKeyboardLayout(0), (uint)
							ImmPropertyEnum.IGP_SENTENCE);
						uint obj = 1u & rslt;
						uint ime_model = 2u & rslt;
						uint setpos = 4u & rslt;
						if (setpos != 0 || ime_model != 0 || obj != 0)
						{
							//레이아웃 위치조정
							log.lfEscapement = 2700;
						}
						else
                            log.lfEscapement = 0;

					}
					// The font height starts as the caret's larger side; when the OS major version
					// is above 5 it is replaced by PromptFont's height times zoom, capped at one
					// pixel below the control height.
					log.lfHeight = Convert.ToInt32(Math.Max(m_rtOldCaret.Height,
						m_rtOldCaret.Width));
					if (Environment.OSVersion.Version.Major > 5)
					{
						log.lfHeight = Convert.ToInt32(
							PromptFont.lfHeight * BelneTo.ItiApp.MainFrame.Document.m_fZoom);
						if (log.lfHeight > Height)
						{
							log.lfHeight = Height - 1;
						}
					}
					log.lfCharSet = (byte)GDI.FontCharSet.DEFAULT_CHARSET;
					// Face and style come from the character at the caret index clamped to the
					// last character, e.g. caret 7 in a 5-character text reads index 4; at caret 0
					// or with empty lists the editor's fontName and a plain style are used.
					log.lfFaceName = (m_listFontName.Count > 0 && m_nCaretIdx > 0)
						? m_listFontName[Math.Max(0, Math.Min(_text.Length - 1, m_nCaretIdx))]
						: fontName;
					if (Vertical)
					{
						log.lfFaceName = "@" + log.lfFaceName;
					}
					log.lfWeight = (m_listFontName.Count > 0 && m_nCaretIdx > 0
						&& (m_listFontStyle[Math.Max(0, Math.Min(_text.Length - 1, m_nCaretIdx))]
						& FontStyle.Bold) == FontStyle.Bold) ? 700 : 400;
					log.lfItalic = (m_listFontName.Count > 0 && m_nCaretIdx > 0
						&& (m_listFontStyle[Math.Max(0, Math.Min(_text.Length - 1, m_nCaretIdx))]
						& FontStyle.Italic) == FontStyle.Italic) ? Convert.ToByte(1) : Convert.ToByte(0);
					log.lfUnderline = (m_listFontName.Count > 0 && m_nCaretIdx > 0
						&& (m_listFontStyle[Math.Max(0, Math.Min(_text.Length - 1, m_nCaretIdx))]
						& FontStyle.Underline) == FontStyle.Underline) ? Convert.ToByte(1) : Convert.ToByte(0);
					log.lfStrikeOut = (m_listFontName.Count > 0 && m_nCaretIdx > 0
						&& (m_listFontStyle[Math.Max(0, Math.Min(_text.Length - 1, m_nCaretIdx))]
						& FontStyle.Strikeout) == FontStyle.Strikeout) ? Convert.ToByte(1) : Convert.ToByte(0);
					Font font = Font.FromLogFont(log);
					// Each structure is copied to unmanaged memory just for its call and freed
					// right after.
					IntPtr ptrLF = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(LOGFONT)));
					Marshal.StructureToPtr(log, ptrLF, true);
					uint res = ImmSetCompositionFont(hIMC, (IntPtr)ptrLF);
					Marshal.FreeCoTaskMem(ptrLF);
					// The current composition form is read first so only its style, area and
					// position are replaced.
					IntPtr ptrCF = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(COMPOSITIONFORM)));
					ImmGetCompositionWindow(hIMC, (IntPtr)ptrCF);
					COMPOSITIONFORM cf = new COMPOSITIONFORM();
					cf = (COMPOSITIONFORM)Marshal.PtrToStructure(ptrCF, typeof(COMPOSITIONFORM));
					Marshal.FreeCoTaskMem(ptrCF);
					cf.dwStyle = 32u;
					cf.rcArea = new RECT();
					// Left, Top, Right and Bottom are the control's bounds in its parent, so the
					// area is those bounds shrunk by the zoomed margins.
					cf.rcArea.left =Convert.ToInt32(Left + Margin7.Left * fzoom);
					cf.rcArea.top = Convert.ToInt32(Top + Margin7.Top * fzoom);
					cf.rcArea.right = Convert.ToInt32(Right - Margin7.Width * fzoom);
					cf.rcArea.bottom = Convert.ToInt32(Bottom - Margin7.Height * fzoom);
					// The caret position is clamped into the control: a left beyond Width becomes
					// 1, and a top at or below 0 or at or beyond Height becomes 1.
					cf.ptCurrentPos = new POINT(
						Convert.ToInt32(m_rtOldCaret.Left > Width ? 1 : m_rtOldCaret.Left),
						Convert.ToInt32(m_rtOldCaret.Top > 0 ?
							(m_rtOldCaret.Top >= Height ? 1 :
								m_rtOldCaret.Top) : 1));
					// In vertical mode the position shifts right by the font height.
					if (_bvertical) cf.ptCurrentPos.x += Convert.ToInt32(log.lfHeight);
					ptrCF = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(COMPOSITIONFORM)));

					Marshal.StructureToPtr(cf, ptrCF, true);
					int Imm32 = ImmSetCompositionWindow(hIMC, (IntPtr)ptrCF);
					Marshal.FreeCoTaskMem(ptrCF);
					ImmReleaseContext(this.Handle, hIMC);

					break;

				// Message 270: composition is over, so the caret blink restarts and the caret is
				// shown again.
				case 270:
					bIsIMEInput = false;
					timerCaret.Start();
					m_bShowCaret = true;
					Invalidate();
					break;
			}
			}
			catch (Exception ex)
			{
				BelneTo.ItiApp.WriteEVNETECLogFile(ex.ToString());
			}
			base.WndProc(ref m);
		}
	}
}
