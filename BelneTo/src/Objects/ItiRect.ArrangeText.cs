/*
 * Lays out each character of the rectangle's text by filling m_rtlistClips with one glyph
 * rectangle per character. In fixed-cell mode it also fills m_rtlistFixClips with the grid cell
 * each glyph sits in, and it sets m_bIsOverflow when text does not fit. The per-character lists
 * m_listFontBound, m_listFontName, m_listFontSize, m_listFontStyle and m_hideTextArray are indexed
 * in step with _text and are refreshed by CalcHideTextArray and ConfirmRegion before use.
 * Horizontal text is broken into rows stacked downward, and vertical text (_bvertical) into
 * columns placed right to left with '@'-prefixed GDI fonts. For each line the code finds where it
 * ends, measures it, then places each glyph, swapping the GDI font selected into a borrowed device
 * context whenever the character's font changes.
 */
using System;
using System.Drawing;
using ItiProLib.Types;

namespace BelneTo.Objects
{
	internal partial class ItiRect : ItiDrawObject
	{
		private void ArrangeText()
		{
			// Cleared first so that only this pass decides overflow; the checks below only ever
			// set it to true.
			this.m_bIsOverflow = false;
			// Refreshes m_hideTextArray. Only characters whose entry is true are measured and
			// placed below; the others keep empty rectangles.
			this.CalcHideTextArray();
			// Declared outside the try so that finally can release the device context if an
			// exception interrupts a pass that acquired it.
			IntPtr intPtr = IntPtr.Zero;
			Graphics graphics = null;
			try
			{
				// Size of one grid cell, used only in fixed character-count layout.
				SizeF massSize = this.MassSize;
				// Both lists are rebuilt from scratch each pass; with empty text they stay empty
				// and nothing else runs.
				this.m_rtlistClips.Clear();
				this.m_rtlistFixClips.Clear();
				if (this._text.Length >= 1)
				{
					// Recomputes the text bounds and per-character metrics when the bounds are
					// missing or the metric count no longer matches the text length, because every
					// loop below indexes m_listFontBound by character position.
					if (this.m_rtTxtBound.IsEmpty || this._text.Length != this.m_listFontBound.Count)
					{
						this.ConfirmRegion();
					}
					// p is the line origin. Its starting Y (horizontal text) or X (vertical text)
					// comes from the block alignment below, and num receives the extra gap between
					// lines when justify is chosen.
					PointF p = default(PointF);
					graphics = this.GetGraphics();
					float num = 0f;
					if (!this._bvertical)
					{
						if (!this.IsFixCharNum)
						{
							// For horizontal text, _enumVertical positions the whole text block:
							// left means top and right means bottom, with Margin7.Height acting as
							// the bottom margin. Centre example: top 5, bottom 5, height 110 and
							// bound height 40 give 5 + 100/2 - 20 = 35.
							switch (this._enumVertical)
							{
							case ItiTextAlignment.left:
								p.Y = this.Margin7.Top;
								break;
							case ItiTextAlignment.centre:
								p.Y = this.Margin7.Top + (this._szfsize.Height - (this.Margin7.Top + this.Margin7.Height)) / 2f - this.m_rtTxtBound.Height / 2f;
								break;
							case ItiTextAlignment.right:
								p.Y = this._szfsize.Height - (this.m_rtTxtBound.Height + this.Margin7.Height);
								break;
							// Justify spreads the leftover height over the gaps between rows. With
							// 100 available, a bound of 70 and 4 rows, the gap is (100 - 70)/3 =
							// 10. A single row is centred instead, and a negative gap is clamped
							// to zero.
							case ItiTextAlignment.justify:
								p.Y = this.Margin7.Top;
								if (this.m_nRows == 1)
								{
									p.Y = this.Margin7.Top + (this._szfsize.Height - (this.Margin7.Top + this.Margin7.Height)) / 2f - this.m_rtTxtBound.Height / 2f;
								}
								if (this.m_nRows != 1)
								{
									num = ((float)(this._szfsize.Height - (this.Margin7.Top + this.Margin7.Height)) - this.m_rtTxtBound.Height) / (float)(this.m_nRows - 1);
								}
								if (num < 0f)
								{
									num = 0f;
								}
								break;
							}
						}
						else
						{
							// Fixed-cell layout starts at the top margin; rows are positioned
							// later by cell index.
							p.Y = this.Margin7.Top;
						}
					}
					else if (!this.IsFixCharNum)
					{
						// Vertical text mirrors the logic above on the X axis using
						// _enumHorzontal, with Margin7.Width acting as the right margin.
						switch (this._enumHorzontal)
						{
						case ItiTextAlignment.left:
							p.X = this.Margin7.Left;
							break;
						case ItiTextAlignment.centre:
							p.X = this.Margin7.Left + (this._szfsize.Width - (this.Margin7.Left + this.Margin7.Width)) / 2f - this.m_rtTxtBound.Width / 2f;
							break;
						case ItiTextAlignment.right:
							p.X = this.Margin7.Left + (this._szfsize.Width - (this.Margin7.Left + this.Margin7.Width)) - this.m_rtTxtBound.Width;
							break;
						case ItiTextAlignment.justify:
							p.X = this.Margin7.Left;
							if (this.m_nRows == 1)
							{
								p.X = this.Margin7.Left + (this._szfsize.Width - (this.Margin7.Left + this.Margin7.Width)) / 2f - this.m_rtTxtBound.Width / 2f;
							}
							if (this.m_nRows != 1)
							{
								num = ((float)(this._szfsize.Width - (this.Margin7.Left + this.Margin7.Width)) - this.m_rtTxtBound.Width) / (float)(this.m_nRows - 1);
							}
							if (num < 0f)
							{
								num = 0f;
							}
							break;
						}
					}
					else
					{
						p.X = this.Margin7.Left;
					}
					// Pre-sizes both lists to one empty rectangle per character so later code can
					// assign by index. Characters that are never placed keep an empty rectangle.
					for (int i = 0; i < this._text.Length; i++)
					{
						this.m_rtlistClips.Add(new RectangleF());
					}
					for (int j = 0; j < this._text.Length; j++)
					{
						this.m_rtlistFixClips.Add(new RectangleF());
					}
					// num2 is the index of the current line's first character and num3 is the scan
					// cursor. pointF holds the current line's length along one axis and the
					// running offset across lines along the other.
					int num2 = 0;
					int num3 = 0;
					PointF pointF = default(PointF);
					if (!this._bvertical)
					{
						float num4 = 0f;
						// GDI font metrics need the raw device context. It must be released before
						// graphics is used again, and both the end of this branch and finally do
						// that.
						intPtr = graphics.GetHdc();
						ItiFont itiFont = null;
						float num5 = 0f;
						float num6 = 0f;
						float num7 = 0f;
						IntPtr intPtr2 = IntPtr.Zero;
						// The first character's font is selected up front. intPtr2 keeps the
						// previously selected object so it can be restored before a font is
						// deleted. num5 is the line spacing, num7 the ascent, and num6 the part of
						// the spacing below the ascent.
						if (num3 < this._text.Length)
						{
							itiFont = ItiFont.CreateItiFont(this.m_listFontName[num3], Convert.ToInt32(this.m_listFontSize[num3]), this.m_listFontStyle[num3]);
							intPtr2 = Win32.GDI.SelectObject(intPtr, itiFont.hFont);
							num5 = (float)itiFont.GetLineSpacing(intPtr, this.m_listFontStyle[num3]);
							num7 = (float)itiFont.GetCellAscent();
							num6 = num5 - (float)itiFont.GetCellAscent();
						}
						int lineCount = this.GetLineCount();
						int num8 = 0;
						// With bottom alignment in fixed-cell mode, the row index num8 starts past
						// the unused rows so the last line lands on the last row. For example, 8
						// rows and 3 lines start at row 5.
						if (this._enumVertical == ItiTextAlignment.right)
						{
							num8 = this.NumOfRows - lineCount;
						}
						int num9 = 0;
						// -1 is a sentinel meaning "before the first character"; the end-of-line
						// scan and the measuring loop both treat a negative cursor as the start.
						num3 = -1;
						while (num3 < ItiRect.GetValidLength(this._text))
						{
							// num10 collects the largest below-baseline part of any glyph in this
							// row, so that all glyphs can share one baseline.
							float num10 = 0f;
							pointF.X = 0f;
							if (!this.IsFixCharNum)
							{
								// The scan starts after a newline that ended the previous line, so
								// that newline is not counted in this line's length.
								int num11 = (num3 >= 0 && !(this._text.Substring(num3, 1) == "\n")) ? num3 : (num3 + 1);
								while (num11 < ItiRect.GetValidLength(this._text))
								{
									// Wrapping applies only when neither auto font size nor
									// no-wrap is set. The character at num2 is always accepted, so
									// every line holds at least one character even if it is wider
									// than the box.
									if (!this._bautofontsize && !this._bnowrap && num11 != num2 && !(pointF.X + this.m_listFontBound[num11].Width < this._szfsize.Width - this.Margin7.Left - this.Margin7.Width))
									{
										break;
									}
									if (this._text.Substring(num11, 1) == "\n")
									{
										break;
									}
									if (this.m_hideTextArray[num11])
									{
										if (this.m_listFontBound[num11].Width > 0f)
										{
											pointF.X += this.m_listFontBound[num11].Width + (float)this._chardis;
										}
									}
									num11++;
								}
								// When typography rules are enabled both on this object and
								// globally, the break moves back while the line's last character
								// may not end a line or the following character may not start one.
								// Example: if '(' may not end a line, "ab(" followed by 'c' breaks
								// after 'b' and carries '(' forward. If stepping back passes the
								// line start, the original break is kept.
								if (num11 > num2 && !this._bautofontsize && !this._bnowrap && this.TypographyUseState && ItiRegistry.AutoValue.TypographyUseState)
								{
									int i2 = num11 - 1;
									bool flag;
									do
									{
										flag = false;
										char c = this._text[i2];
										if (i2 < this._text.Length - 1 && this._text.Substring(i2 + 1, 1) != "\n" && ItiRegistry.AutoValue.TypographyCantEndLine.IndexOf(c) != -1)
										{
											i2--;
											flag = true;
										}
										else if (i2 < this._text.Length - 1 && this._text.Substring(i2 + 1, 1) != "\n")
										{
											c = this._text[i2 + 1];
											if (ItiRegistry.AutoValue.TypographyCantStartLine.IndexOf(c) != -1)
											{
												i2--;
												flag = true;
											}
										}
									}
									while (flag && i2 >= num2);
									if (i2 >= num2)
									{
										num11 = i2 + 1;
									}
								}
								// This second pass over the chosen line accumulates its length,
								// its tallest glyph num4 (seeded from the first character) and
								// num10, swapping fonts as the style changes.
								pointF.X = 0f;
								num4 = this.m_listFontBound[num2].Height;
								while (num3 < num11)
								{
									if (num3 < 0)
									{
										num3++;
									}
									else
									{
										if (this.m_hideTextArray[num3])
										{
											if (this.m_listFontBound[num3].Width > 0f)
											{
												pointF.X += this.m_listFontBound[num3].Width + (float)this._chardis;
											}
											// To swap fonts, the old selection is restored before
											// the current handle is deleted, because a GDI font
											// must not be deleted while it is selected into a DC.
											// A new font is then created and selected, and its
											// metrics are re-read.
											if (this.m_listFontName[num3] != itiFont.lfFaceName || Convert.ToInt32(this.m_listFontSize[num3]) != itiFont.lfHeight || this.m_listFontStyle[num3] != itiFont.GetStyle())
											{
												if (intPtr2 != IntPtr.Zero)
												{
													Win32.GDI.SelectObject(intPtr, intPtr2);
												}
												Win32.GDI.DeleteObject(itiFont.hFont);
												itiFont.hFont = IntPtr.Zero;
												itiFont = ItiFont.CreateItiFont(this.m_listFontName[num3], Convert.ToInt32(this.m_listFontSize[num3]), this.m_listFontStyle[num3]);
												intPtr2 = Win32.GDI.SelectObject(intPtr, itiFont.hFont);
												num5 = (float)itiFont.GetLineSpacing(intPtr, this.m_listFontStyle[num3]);
												num6 = num5 - (float)itiFont.GetCellAscent();
												num7 = (float)itiFont.GetCellAscent();
											}
											if (num4 < this.m_listFontBound[num3].Height)
											{
												num4 = this.m_listFontBound[num3].Height;
											}
											// Scaling the glyph height by the below-ascent share
											// of the line spacing gives its part under the
											// baseline, and the row keeps the largest. For
											// example, height 20 and a share of 4/20 give 4.
											if (num10 < this.m_listFontBound[num3].Height * num6 / num5)
											{
												num10 = this.m_listFontBound[num3].Height * num6 / num5;
											}
										}
										num3++;
									}
								}
								// Removes the character spacing added after the last glyph. The
								// clamp keeps a line whose characters are all skipped at zero
								// length.
								pointF.X -= (float)this._chardis;
								pointF.X = Math.Max(0f, pointF.X);
								// Rows after the first add the inter-line gap to their height: num
								// under justify, otherwise _linespace.
								if (pointF.Y != 0f)
								{
									num4 += ((this._enumVertical == ItiTextAlignment.justify) ? num : ((float)this._linespace));
								}
								// An italic last character adds a quarter of its font size so that
								// its slant counts in the line length. num3 then steps back to the
								// line's last index.
								pointF.X += (num3 > 0 && (this.m_listFontStyle[num3 - 1] & FontStyle.Italic) == FontStyle.Italic) ? this.m_listFontSize[num3 - 1] / 4f : 0f;
								num3--;
							}
							else
							{
								// Fixed-cell mode counts only visible characters against
								// NumPerRows and stops at a newline. With wrapping, the count
								// stops at NumPerRows, so overflow here is reported only for
								// no-wrap lines longer than a row.
								int num12 = (num3 >= 0 && !(this._text.Substring(num3, 1) == "\n")) ? num3 : (num3 + 1);
								int num13 = 0;
								while (num12 < ItiRect.GetValidLength(this._text))
								{
									if (this._bnowrap || (!this._bnowrap && num13 < this.NumPerRows))
									{
										if (!(this._text.Substring(num12, 1) != "\n"))
										{
											break;
										}
										if (this.m_hideTextArray[num12])
										{
											num13++;
										}
										num12++;
									}
									else
									{
										break;
									}
								}
								if (num13 > this.NumPerRows)
								{
									this.m_bIsOverflow = true;
								}
								num3 = num12;
								num3--;
							}
							// Clamps num3 so it is the last index of a non-empty line inside the
							// valid text, even when the scan ended before num2.
							num3 = Math.Max(num3, num2);
							num3 = Math.Min(num3, ItiRect.GetValidLength(this._text) - 1);
							p.X = this.Margin7.Left;
							float num14 = 0f;
							// Per-line alignment uses this line's measured length pointF.X rather
							// than the block bound. Under right alignment, an italic last glyph
							// shifts by its bound's Left offset.
							if (!this.IsFixCharNum)
							{
								switch (this._enumHorzontal)
								{
								case ItiTextAlignment.left:
									p.X = this.Margin7.Left;
									break;
								case ItiTextAlignment.centre:
									p.X = this.Margin7.Left + (this._szfsize.Width - (this.Margin7.Left + this.Margin7.Width)) / 2f - pointF.X / 2f;
									break;
								case ItiTextAlignment.right:
								{
									float num15 = this.Margin7.Left + (this._szfsize.Width - (this.Margin7.Left + this.Margin7.Width)) - pointF.X;
									float x;
									if ((this.m_listFontStyle[num3] & FontStyle.Italic) != FontStyle.Italic)
									{
										x = 0f;
									}
									else
									{
										x = this.m_listFontBound[num3].Left;
									}
									p.X = num15 - x;
									break;
								}
								case ItiTextAlignment.justify:
								{
									p.X = this.Margin7.Left;
									// Justify spreads the leftover width over the gaps between
									// characters; a leading newline is not counted, and a
									// one-character line is centred. Example: 200 available, a
									// line length of 170 and 4 characters give 30/3 = 10 extra
									// after each glyph, before subtracting the last glyph's Left
									// offset.
									if (num3 == num2 || (num3 - num2 == 1 && this._text.Substring(num2, 1) == "\n"))
									{
										p.X = this.Margin7.Left + (this._szfsize.Width - (this.Margin7.Left + this.Margin7.Width)) / 2f - pointF.X / 2f;
									}
									float num16 = (float)(this._szfsize.Width - (this.Margin7.Left + this.Margin7.Width)) - pointF.X;
									num14 = (num16 - this.m_listFontBound[num3].Left) / (float)(num3 - num2 - ((this._text.Substring(num2, 1) == "\n") ? 1 : 0));
									if (num14 < 0f)
									{
										num14 = 0f;
									}
									break;
								}
								}
							}
							// pointF.X restarts at zero and now tracks each glyph's offset from
							// p.X while the glyphs are placed.
							pointF.X = 0f;
							if (!this.IsFixCharNum)
							{
								for (int k = num2; k <= num3; k++)
								{
									if (this.m_hideTextArray[k])
									{
										if (k == 0 || !(this._text.Substring(k, 1) == "\n"))
										{
											if (this.m_listFontName[k] != itiFont.lfFaceName || Convert.ToInt32(this.m_listFontSize[k]) != itiFont.lfHeight || this.m_listFontStyle[k] != itiFont.GetStyle())
											{
												if (intPtr2 != IntPtr.Zero)
												{
													Win32.GDI.SelectObject(intPtr, intPtr2);
												}
												Win32.GDI.DeleteObject(itiFont.hFont);
												itiFont.hFont = IntPtr.Zero;
												itiFont = ItiFont.CreateItiFont(this.m_listFontName[k], Convert.ToInt32(this.m_listFontSize[k]), this.m_listFontStyle[k]);
												intPtr2 = Win32.GDI.SelectObject(intPtr, itiFont.hFont);
												num5 = (float)itiFont.GetLineSpacing(intPtr, this.m_listFontStyle[k]);
												num7 = (float)itiFont.GetCellAscent();
												num6 = (float)itiFont.GetCellDescent();
											}
											// Y puts every glyph on one baseline: line top plus
											// row height minus the largest descent, minus the
											// glyph's own ascent share. Example: origin 10, row
											// height 20, descent 4, glyph height 20 and
											// ascent/spacing 0.8 give 10 + 20 - 4 - 16 = 10. A
											// newline uses its full height, and X and Y are
											// rounded to whole units.
											this.m_rtlistClips[k] = new RectangleF((float)Convert.ToInt32(p.X + pointF.X), (float)Convert.ToInt32(p.Y + pointF.Y + num4 - num10 - this.m_listFontBound[k].Height * ((this._text[k] == '\n') ? 1f : num7 / num5)), this.m_listFontBound[k].Width, this.m_listFontBound[k].Height);
											if (this.m_listFontBound[k].Width > 0f)
											{
												pointF.X += this.m_listFontBound[k].Width + (float)this._chardis + num14;
											}
											// A newline that opens this line becomes a zero-width
											// rectangle at the next character's position, so it
											// sits at this line's start rather than at the
											// previous line's end.
											if (k > 0 && this._text.Substring(k - 1, 1) == "\n")
											{
												this.m_rtlistClips[k - 1] = new RectangleF(this.m_rtlistClips[k].Location, new SizeF(0f, this.m_rtlistClips[k].Size.Height));
											}
										}
									}
								}
							}
							else
							{
								// num17 is the cell column. Under right alignment it starts at
								// NumPerRows minus the number of visible characters. Example: 10
								// cells and 3 visible characters at indices 5 to 7 give 10 - 2 - 1
								// = 7, which fills columns 7, 8 and 9.
								int num17 = 0;
								if (this._enumHorzontal == ItiTextAlignment.right)
								{
									int num18 = 0;
									for (int l = num2; l <= num3; l++)
									{
										if (!this.m_hideTextArray[l])
										{
											num18++;
										}
									}
									num17 = this.NumPerRows - (num3 - num2 - num18) - ((this._text.Substring(num2, 1) == "\n") ? 0 : 1);
								}
								for (int m = num2; m <= num3; m++)
								{
									if (this.m_hideTextArray[m] && !(this._text.Substring(m, 1) == "\n"))
									{
										if (this.m_listFontName[m] != itiFont.lfFaceName || Convert.ToInt32(this.m_listFontSize[m]) != itiFont.lfHeight || this.m_listFontStyle[m] != itiFont.GetStyle())
										{
											if (intPtr2 != IntPtr.Zero)
											{
												Win32.GDI.SelectObject(intPtr, intPtr2);
											}
											Win32.GDI.DeleteObject(itiFont.hFont);
											itiFont.hFont = IntPtr.Zero;
											itiFont = ItiFont.CreateItiFont(this.m_listFontName[m], Convert.ToInt32(this.m_listFontSize[m]), this.m_listFontStyle[m]);
											intPtr2 = Win32.GDI.SelectObject(intPtr, itiFont.hFont);
											num5 = (float)itiFont.GetLineSpacing(intPtr, this.m_listFontStyle[m]);
											num7 = (float)itiFont.GetCellAscent();
											num6 = (float)itiFont.GetCellDescent();
										}
										PointF p2 = new PointF(0f, 0f);
										// Each glyph is centred in its cell. The clip rectangle is
										// the glyph itself, while the fix-clip rectangle is the
										// whole cell measured from the margins.
										p2.Y = ((float)massSize.Height - this.m_listFontBound[m].Height) / 2f;
										p2.X = ((float)massSize.Width - this.m_listFontBound[m].Width) / 2f;
										this.m_rtlistClips[m] = new RectangleF((float)Convert.ToInt32((float)p.X + (float)num17 * massSize.Width + p2.X), (float)Convert.ToInt32((float)p.Y + (float)num8 * massSize.Height + p2.Y), this.m_listFontBound[m].Width, this.m_listFontBound[m].Height);
										this.m_rtlistFixClips[m] = new RectangleF((float)Convert.ToInt32(this.Margin7.Left + (float)num17 * massSize.Width), (float)Convert.ToInt32(this.Margin7.Top + (float)num8 * massSize.Height), massSize.Width, massSize.Height);
										// A glyph larger than its cell by more than one unit in
										// either direction marks the text as overflowing.
										if (this.MassSize.Width + 1f < this.m_rtlistClips[m].Width || this.MassSize.Height + 1f < this.m_rtlistClips[m].Height)
										{
											this.m_bIsOverflow = true;
										}
										if (m > 0 && this._text.Substring(m - 1, 1) == "\n")
										{
											this.m_rtlistClips[m - 1] = new RectangleF(this.m_rtlistClips[m].Location, new SizeF(0f, this.m_rtlistClips[m].Size.Height));
											this.m_rtlistFixClips[m - 1] = new RectangleF(this.m_rtlistFixClips[m].Location, new SizeF(0f, this.m_rtlistFixClips[m].Size.Height));
										}
										num17++;
									}
								}
								// On the first line, pointF.Y becomes the lowest top among the
								// placed glyphs; each row after that adds one cell height.
								if (num2 == 0)
								{
									pointF.Y = this.m_rtlistClips[0].Top;
									for (int n = 1; n <= num3; n++)
									{
										if (pointF.Y < this.m_rtlistClips[n].Top)
										{
											pointF.Y = this.m_rtlistClips[n].Top;
										}
									}
								}
							}
							if (!this.IsFixCharNum)
							{
								pointF.Y += num4;
							}
							else
							{
								pointF.Y += (float)this.MassSize.Height;
							}
							// num3 moves to the first character after the line. p.X is reset by
							// alignment, and empty lines below are anchored there.
							num3++;
							switch (this._enumHorzontal)
							{
							case ItiTextAlignment.left:
								p.X = this.Margin7.Left;
								break;
							case ItiTextAlignment.centre:
							case ItiTextAlignment.justify:
								p.X = this.Margin7.Left + (this._szfsize.Width - (this.Margin7.Left + this.Margin7.Width)) / 2f;
								break;
							case ItiTextAlignment.right:
								p.X = this.Margin7.Left + (this._szfsize.Width - (this.Margin7.Left + this.Margin7.Width));
								break;
							}
							num9++;
							// num8 advances the fixed-cell row index for the next line.
							num8++;
							// A newline followed by another newline, or at the end of the text, is
							// an empty line. It gets a zero-width rectangle, and the offset
							// advances by its height plus the line gap, here scaled by the
							// document zoom unless running from the command line. A newline
							// followed by text is left to start the next line.
							while (num3 < this._text.Length && this._text.Substring(num3, 1) == "\n")
							{
								if (num3 != this._text.Length - 1 && !(this._text.Substring(num3 + 1, 1) == "\n"))
								{
									break;
								}
								this.m_rtlistClips[num3] = new RectangleF((float)Convert.ToInt32(p.X), (float)Convert.ToInt32(p.Y + pointF.Y + ((this._enumVertical == ItiTextAlignment.justify) ? num : ((float)this._linespace * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)))), 0f, this.m_listFontBound[num3].Height);
								if (!this.IsFixCharNum)
								{
									pointF.Y += this.m_listFontBound[num3].Height + ((this._enumVertical == ItiTextAlignment.justify) ? num : ((float)this._linespace * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)));
								}
								else
								{
									pointF.Y += (float)this.MassSize.Height;
								}
								num3++;
								num9++;
								num8++;
							}
							// The next line begins at the first character not yet consumed.
							num2 = num3;
						}
						// Restores the original selection and deletes the last font created, then
						// releases the device context. intPtr is zeroed so that finally does not
						// release it twice.
						if (intPtr2 != IntPtr.Zero)
						{
							Win32.GDI.SelectObject(intPtr, intPtr2);
						}
						if (itiFont != null)
						{
							Win32.GDI.DeleteObject(itiFont.hFont);
							itiFont.hFont = IntPtr.Zero;
						}
						graphics.ReleaseHdc(intPtr);
						intPtr = IntPtr.Zero;
					}
					else
					{
						// Columns run right to left, so pointF.X starts at the right edge of the
						// text area and shrinks by each column's width. num19 is the current
						// column's width.
						float num19 = 0f;
						if (!this.IsFixCharNum)
						{
							pointF.X = (float)this.m_rtTxtBound.Width;
						}
						else
						{
							pointF.X = (float)this.Size.Width;
						}
						if (!this.IsFixCharNum && this.m_nRows > 1)
						{
							// With several columns under justify, the start is the full available
							// width, so the gaps from num fill the box.
							pointF.X = ((this._enumHorzontal == ItiTextAlignment.justify) ? ((float)(this._szfsize.Width - this.Margin7.Left - this.Margin7.Width)) : ((float)this.m_rtTxtBound.Width));
						}
						intPtr = graphics.GetHdc();
						ItiFont itiFont2 = null;
						float num20 = 0f;
						float num21 = 0f;
						IntPtr intPtr3 = IntPtr.Zero;
						// The '@' face-name prefix selects the vertical-writing form of the font
						// in GDI. num20 is the line spacing and num21 the descent.
						if (num3 < this._text.Length)
						{
							itiFont2 = ItiFont.CreateItiFont("@" + this.m_listFontName[num3], Convert.ToInt32(this.m_listFontSize[num3]), this.m_listFontStyle[num3]);
							intPtr3 = Win32.GDI.SelectObject(intPtr, itiFont2.hFont);
							num20 = (float)itiFont2.GetLineSpacing(intPtr, this.m_listFontStyle[num3]);
							itiFont2.GetCellAscent();
							num21 = (float)itiFont2.GetCellDescent();
						}
						int lineCount2 = this.GetLineCount();
						int num22 = 0;
						// Fixed-cell column index num22 counts from the right edge, so left
						// alignment starts it at the unused column count to push the text to the
						// left edge.
						if (this._enumHorzontal == ItiTextAlignment.left)
						{
							num22 = this.NumOfRows - lineCount2;
						}
						int num23 = 0;
						num3 = -1;
						while (num3 < ItiRect.GetValidLength(this._text))
						{
							float num24 = 0f;
							pointF.Y = 0f;
							if (!this.IsFixCharNum)
							{
								int num25 = (num3 >= 0 && !(this._text.Substring(num3, 1) == "\n")) ? num3 : (num3 + 1);
								while (num25 < this._text.Length)
								{
									// The end-of-column search mirrors the row search but sums
									// heights against the available height.
									if (!this._bautofontsize && !this._bnowrap && num25 != num2 && !(pointF.Y + this.m_listFontBound[num25].Height < this._szfsize.Height - this.Margin7.Top - this.Margin7.Height))
									{
										break;
									}
									if (this._text.Substring(num25, 1) == "\n")
									{
										break;
									}
									if (this.m_hideTextArray[num25])
									{
										if (this.m_listFontBound[num25].Height > 0f)
										{
											pointF.Y += this.m_listFontBound[num25].Height + (float)this._chardis;
										}
									}
									num25++;
								}
								// The same break-moving rules as for rows apply to the end of the
								// column.
								if (num25 > num2 && !this._bautofontsize && !this._bnowrap && this.TypographyUseState && ItiRegistry.AutoValue.TypographyUseState)
								{
									int i3 = num25 - 1;
									bool flag;
									do
									{
										flag = false;
										char c = this._text[i3];
										if (i3 < this._text.Length - 1 && this._text.Substring(i3 + 1, 1) != "\n" && ItiRegistry.AutoValue.TypographyCantEndLine.IndexOf(c) != -1)
										{
											i3--;
											flag = true;
										}
										else if (i3 < this._text.Length - 1 && this._text.Substring(i3 + 1, 1) != "\n")
										{
											c = this._text[i3 + 1];
											if (ItiRegistry.AutoValue.TypographyCantStartLine.IndexOf(c) != -1)
											{
												i3--;
												flag = true;
											}
										}
									}
									while (flag && i3 >= num2);
									if (i3 >= num2)
									{
										num25 = i3 + 1;
									}
								}
								pointF.Y = 0f;
								// num19 is seeded from the first character's width and widened to
								// the widest glyph. num24 is the largest width share scaled by
								// descent over spacing.
								num19 = (float)this.m_listFontBound[num2].Width;
								while (num3 < num25)
								{
									if (num3 < 0)
									{
										num3++;
									}
									else
									{
										if (this.m_hideTextArray[num3])
										{
											if (this.m_listFontBound[num3].Height > 0f)
											{
												pointF.Y += this.m_listFontBound[num3].Height + (float)this._chardis;
											}
											if (itiFont2.lfFaceName != this.m_listFontName[num3] || Convert.ToInt32(this.m_listFontSize[num3]) != itiFont2.lfHeight || this.m_listFontStyle[num3] != itiFont2.GetStyle())
											{
												if (intPtr3 != IntPtr.Zero)
												{
													Win32.GDI.SelectObject(intPtr, intPtr3);
												}
												Win32.GDI.DeleteObject(itiFont2.hFont);
												itiFont2.hFont = IntPtr.Zero;
												itiFont2 = ItiFont.CreateItiFont("@" + this.m_listFontName[num3], Convert.ToInt32(this.m_listFontSize[num3]), this.m_listFontStyle[num3]);
												intPtr3 = Win32.GDI.SelectObject(intPtr, itiFont2.hFont);
												num20 = (float)itiFont2.GetLineSpacing(intPtr, this.m_listFontStyle[num3]);
												num21 = (float)itiFont2.GetCellDescent();
												itiFont2.GetCellAscent();
											}
											if (num19 < this.m_listFontBound[num3].Width)
											{
												num19 = this.m_listFontBound[num3].Width;
											}
											if (num24 < this.m_listFontBound[num3].Width * num21 / num20)
											{
												num24 = this.m_listFontBound[num3].Width * num21 / num20;
											}
										}
										num3++;
									}
								}
								pointF.Y -= (float)this._chardis;
								pointF.Y = Math.Max(0f, pointF.Y);
								// pointF.X still equals its start value only for the first column,
								// so every later column adds the gap num or _linespace to its
								// width.
								if (pointF.X != ((this._enumHorzontal == ItiTextAlignment.justify) ? ((float)(this._szfsize.Width - this.Margin7.Left - this.Margin7.Width)) : ((float)this.m_rtTxtBound.Width)))
								{
									num19 += ((this._enumHorzontal == ItiTextAlignment.justify) ? num : ((float)this._linespace));
								}
								// An italic last character lengthens the column by a quarter of
								// its font size. num3 then steps back to the column's last index.
								pointF.Y += (num3 > 0 && (this.m_listFontStyle[num3 - 1] & FontStyle.Italic) == FontStyle.Italic) ? this.m_listFontSize[num3 - 1] / 4f : 0f;
								num3--;
							}
							else
							{
								// Fixed-cell columns count visible characters against NumPerRows
								// exactly as rows do, with overflow possible only under no-wrap.
								int num26 = (num3 >= 0 && !(this._text.Substring(num3, 1) == "\n")) ? num3 : (num3 + 1);
								int num27 = 0;
								while (num26 < ItiRect.GetValidLength(this._text))
								{
									if (this._bnowrap || (!this._bnowrap && num27 < this.NumPerRows))
									{
										if (!(this._text.Substring(num26, 1) != "\n"))
										{
											break;
										}
										if (this.m_hideTextArray[num26])
										{
											num27++;
										}
										num26++;
									}
									else
									{
										break;
									}
								}
								if (num27 > this.NumPerRows)
								{
									this.m_bIsOverflow = true;
								}
								num3 = num26;
								num3--;
							}
							num3 = Math.Max(num3, num2);
							num3 = Math.Min(num3, ItiRect.GetValidLength(this._text) - 1);
							p.Y = this.Margin7.Top;
							float num28 = 0f;
							if (!this.IsFixCharNum)
							{
								// Per-column placement along Y uses _enumVertical: left is top and
								// right is bottom, and an italic last glyph adjusts by its bound's
								// Top offset.
								switch (this._enumVertical)
								{
								case ItiTextAlignment.left:
									p.Y = this.Margin7.Top;
									break;
								case ItiTextAlignment.centre:
									p.Y = this.Margin7.Top + (this._szfsize.Height - (this.Margin7.Top + this.Margin7.Height)) / 2f - pointF.Y / 2f;
									break;
								case ItiTextAlignment.right:
								{
									float num29 = this.Margin7.Top + (this._szfsize.Height - (this.Margin7.Top + this.Margin7.Height)) - pointF.Y;
									float num30;
									if ((this.m_listFontStyle[num3] & FontStyle.Italic) != FontStyle.Italic)
									{
										num30 = 0f;
									}
									else
									{
										num30 = this.m_listFontBound[num3].Top;
									}
									p.Y = num29 - num30;
									break;
								}
								case ItiTextAlignment.justify:
								{
									p.Y = this.Margin7.Top;
									// Justify spreads the leftover height over the gaps between
									// characters, and a one-character column is centred. The
									// divisor excludes a leading newline.
									if (num3 == num2 || (num3 - num2 == 1 && this._text.Substring(num2, 1) == "\n"))
									{
										p.Y = this.Margin7.Top + (this._szfsize.Height - (this.Margin7.Top + this.Margin7.Height)) / 2f - pointF.Y / 2f;
									}
									float num31 = (float)(this._szfsize.Height - this.Margin7.Top - this.Margin7.Height) - pointF.Y;
									num28 = (num31 - this.m_listFontBound[num3].Top) / (float)(num3 - num2 - ((this._text.Substring(num2, 1) == "\n") ? 1 : 0));
									if (num28 < 0f)
									{
										num28 = 0f;
									}
									break;
								}
								}
							}
							pointF.Y = 0f;
							if (!this.IsFixCharNum)
							{
								for (int j2 = num2; j2 <= num3; j2++)
								{
									if (this.m_hideTextArray[j2])
									{
										if (j2 == 0 || !(this._text.Substring(j2, 1) == "\n"))
										{
											if (itiFont2.lfFaceName != this.m_listFontName[j2] || this.m_listFontSize[j2] != itiFont2.lfHeight || this.m_listFontStyle[j2] != itiFont2.GetStyle())
											{
												if (intPtr3 != IntPtr.Zero)
												{
													Win32.GDI.SelectObject(intPtr, intPtr3);
												}
												Win32.GDI.DeleteObject(itiFont2.hFont);
												itiFont2.hFont = IntPtr.Zero;
												itiFont2 = ItiFont.CreateItiFont("@" + this.m_listFontName[j2], Convert.ToInt32(this.m_listFontSize[j2]), this.m_listFontStyle[j2]);
												intPtr3 = Win32.GDI.SelectObject(intPtr, itiFont2.hFont);
												num20 = (float)itiFont2.GetLineSpacing(intPtr, this.m_listFontStyle[j2]);
												num21 = (float)itiFont2.GetCellDescent();
												itiFont2.GetCellAscent();
											}
											// X aligns glyphs on a shared vertical baseline: the
											// column's right edge pointF.X minus the column width
											// num19, plus the largest descent share, minus this
											// glyph's own share. Newlines get no shift.
											this.m_rtlistClips[j2] = new RectangleF((float)Convert.ToInt32(p.X + pointF.X - num19 + num24 - this.m_listFontBound[j2].Width * ((this._text[j2] == '\n') ? 0f : num21 / num20)), (float)Convert.ToInt32(p.Y + pointF.Y), this.m_listFontBound[j2].Width, this.m_listFontBound[j2].Height);
											if (this.m_listFontBound[j2].Height > 0f)
											{
												pointF.Y += this.m_listFontBound[j2].Height + (float)this._chardis + num28;
											}
											if (j2 > 0 && this._text.Substring(j2 - 1, 1) == "\n")
											{
												// A newline opening this column becomes a
												// zero-height rectangle at the next character's
												// position.
												this.m_rtlistClips[j2 - 1] = new RectangleF(this.m_rtlistClips[j2].Location, new SizeF(this.m_rtlistClips[j2].Size.Width, 0f));
											}
										}
									}
								}
							}
							else
							{
								int num32 = 0;
								// num32 is the cell index down the column. Under bottom alignment
								// it starts at NumPerRows minus the visible character count.
								if (this._enumVertical == ItiTextAlignment.right)
								{
									int num33 = 0;
									for (int k2 = num2; k2 <= num3; k2++)
									{
										if (!this.m_hideTextArray[k2])
										{
											num33++;
										}
									}
									num32 = this.NumPerRows - (num3 - num2 - num33) - ((this._text.Substring(num2, 1) == "\n") ? 0 : 1);
								}
								for (int l2 = num2; l2 <= num3; l2++)
								{
									if (this.m_hideTextArray[l2] && !(this._text.Substring(l2, 1) == "\n"))
									{
										if (itiFont2.lfFaceName != this.m_listFontName[l2] || this.m_listFontSize[l2] != itiFont2.lfHeight || this.m_listFontStyle[l2] != itiFont2.GetStyle())
										{
											if (intPtr3 != IntPtr.Zero)
											{
												Win32.GDI.SelectObject(intPtr, intPtr3);
											}
											Win32.GDI.DeleteObject(itiFont2.hFont);
											itiFont2.hFont = IntPtr.Zero;
											itiFont2 = ItiFont.CreateItiFont("@" + this.m_listFontName[l2], Convert.ToInt32(this.m_listFontSize[l2]), this.m_listFontStyle[l2]);
											intPtr3 = Win32.GDI.SelectObject(intPtr, itiFont2.hFont);
											num20 = (float)itiFont2.GetLineSpacing(intPtr, this.m_listFontStyle[l2]);
											num21 = (float)itiFont2.GetCellDescent();
											itiFont2.GetCellAscent();
										}
										PointF p3 = new PointF(0f, 0f);
										p3.Y = ((float)massSize.Height - this.m_listFontBound[l2].Height) / 2f;
										p3.X = ((float)massSize.Width - this.m_listFontBound[l2].Width) / 2f;
										// Cells are counted from the right edge. Example: width
										// 300, right margin 10 and cell width 30 put column 0 at
										// 300 - 10 - 30 = 260. The clip position uses _szfsize,
										// while the fix-clip position uses Size.
										this.m_rtlistClips[l2] = new RectangleF((float)Convert.ToInt32((float)this._szfsize.Width - this.Margin7.Width - (float)(num22 + 1) * massSize.Width + p3.X), (float)Convert.ToInt32(this.Margin7.Top + (float)num32 * massSize.Height + p3.Y), this.m_listFontBound[l2].Width, this.m_listFontBound[l2].Height);
										this.m_rtlistFixClips[l2] = new RectangleF((float)Convert.ToInt32((float)this.Size.Width - this.Margin7.Width - (float)(num22 + 1) * massSize.Width), (float)Convert.ToInt32(this.Margin7.Top + (float)num32 * massSize.Height), massSize.Width, massSize.Height);
										if (this.MassSize.Width + 1f < this.m_rtlistClips[l2].Width || this.MassSize.Height + 1f < this.m_rtlistClips[l2].Height)
										{
											this.m_bIsOverflow = true;
										}
										if (l2 > 0 && this._text.Substring(l2 - 1, 1) == "\n")
										{
											this.m_rtlistClips[l2 - 1] = new RectangleF(this.m_rtlistClips[l2].Location, new SizeF(this.m_rtlistClips[l2].Size.Width, 0f));
											this.m_rtlistFixClips[l2 - 1] = new RectangleF(this.m_rtlistFixClips[l2].Location, new SizeF(this.m_rtlistFixClips[l2].Size.Width, 0f));
										}
										num32++;
									}
								}
								// On the first column, pointF.X becomes the smallest right edge
								// among its glyphs; each later column subtracts one cell width.
								if (num2 == 0)
								{
									pointF.X = this.m_rtlistClips[0].Right;
									for (int m2 = 1; m2 <= num3; m2++)
									{
										if (pointF.X > this.m_rtlistClips[m2].Right)
										{
											pointF.X = this.m_rtlistClips[m2].Right;
										}
									}
								}
							}
							// Moves pointF.X left by one column: the measured width with its gap,
							// or one cell.
							if (!this.IsFixCharNum)
							{
								pointF.X -= num19;
							}
							else
							{
								pointF.X -= (float)this.MassSize.Width;
							}
							num3++;
							switch (this._enumVertical)
							{
							case ItiTextAlignment.left:
								p.Y = this.Margin7.Top;
								break;
							case ItiTextAlignment.centre:
							case ItiTextAlignment.justify:
								p.Y = this.Margin7.Top + (this._szfsize.Height - (this.Margin7.Top + this.Margin7.Height)) / 2f;
								break;
							case ItiTextAlignment.right:
								p.Y = this.Margin7.Top + (this._szfsize.Height - (this.Margin7.Top + this.Margin7.Height));
								break;
							}
							// num22 advances the fixed-cell column index for the next column.
							num23++;
							num22++;
							// Empty columns from repeated newlines get zero-height rectangles
							// placed one gap-plus-width further left. The gap is scaled by the
							// document zoom unless running from the command line.
							while (num3 < this._text.Length && this._text.Substring(num3, 1) == "\n")
							{
								if (num3 != this._text.Length - 1 && !(this._text.Substring(num3 + 1, 1) == "\n"))
								{
									break;
								}
								this.m_rtlistClips[num3] = new RectangleF((float)Convert.ToInt32((float)p.X + pointF.X - this.m_listFontBound[num3].Width - ((this._enumHorzontal == ItiTextAlignment.justify) ? num : ((float)this._linespace * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)))), (float)Convert.ToInt32(p.Y), this.m_listFontBound[num3].Width, 0f);
								if (!this.IsFixCharNum)
								{
									pointF.X -= this.m_listFontBound[num3].Width + ((this._enumHorzontal == ItiTextAlignment.justify) ? num : ((float)this._linespace * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)));
								}
								else
								{
									pointF.X -= (float)this.MassSize.Width;
								}
								num3++;
								num23++;
								num22++;
							}
							num2 = num3;
						}
						// Restores the selection, deletes the last vertical font and releases the
						// device context. intPtr is zeroed so that finally skips it.
						if (intPtr3 != IntPtr.Zero)
						{
							Win32.GDI.SelectObject(intPtr, intPtr3);
						}
						if (itiFont2 != null)
						{
							Win32.GDI.DeleteObject(itiFont2.hFont);
							itiFont2.hFont = IntPtr.Zero;
						}
						graphics.ReleaseHdc(intPtr);
						intPtr = IntPtr.Zero;
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure is logged and then passed to ThrowOutException.
				ItiApp.WriteBJYLogFile(ex.ToString());
				this.ThrowOutException();
			}
			finally
			{
				// The device context is still held only when an exception stopped a branch before
				// its own release, because the normal paths zero intPtr after releasing.
				if (graphics != null && intPtr != IntPtr.Zero)
				{
					graphics.ReleaseHdc(intPtr);
					intPtr = IntPtr.Zero;
				}
			}
		}
	}
}
