/*
 * Measures how much room an object's per-character text needs, steps its per-character font sizes
 * up, and turns it into a number. ConfirmRegion lays the characters out in lines, or in columns
 * when vertical, from the sizes in m_listFontBound. It stores the total size in m_rtTxtBound and
 * the counts in m_nRows and m_nColumns. IncreaseFontSize changes m_listFontSize, builds temporary
 * GDI fonts, then calls MeasureFontSize, ConfirmRegion and ArrangeText in that order before
 * freeing the fonts. EvaluateFormula reads the text as a number or hands _formula to an overload.
 */
using System;
using System.Collections.Generic;
using Win32;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;

using QRCoder;
using System.Linq;
using FarPoint.Excel;
using FarPoint.Win.Spread;
using ItiProLib.Types;

namespace BelneTo.Objects
{
	unsafe partial class ItiRect
	{
		private void ConfirmRegion()
		{
			CalcHideTextArray();

			// The bound is cleared before the early returns, so empty text or a bounds list that
			// still doesn't match the text length leaves a zero size.
			m_rtTxtBound = new RectangleF(0, 0, 0, 0);
			if (_text.Length < 1)
				return;

			// Layout needs exactly one measured bound per character, so it measures once more and
			// gives up if the counts still differ.
			if (_text.Length != m_listFontBound.Count)
			{
				MeasureFontSize();
				if (_text.Length != m_listFontBound.Count)
					return;
			}

			try
			{
				PointF ptTemp = new PointF();
				SizeF sfTemp = new System.Drawing.Size();

				m_nColumns = 0;
				m_nRows = 0;

				int nAnchor = 0;
				int i = 0;
				int nCount = 0;

				// Starting at -1 lets the skip step at the top of each line move to 0 the first
				// time. Later it steps over the newline that ended the previous line.
				i = -1;

				float maxHeight, maxWidth;

				if (!_bvertical)
				{
					maxHeight = 0;
					while (i < _text.Length)
					{
						if (m_hideTextArray.Length == 0 || i < 0 || (m_hideTextArray.Length > i && m_hideTextArray[i] == true))
						{
							i = i + (i < 0 || _text.Substring(i, 1) == "\n" ? 1 : 0);
							ptTemp.X = 0;
							maxHeight = m_listFontBound[nAnchor].Height;
							nCount = 0;

							// A line takes characters until a newline or until the next width
							// would reach the box width minus Margin7.Left and Margin7.Width. The
							// first character of a line is always taken, and auto font size or
							// no-wrap turn off wrapping. Example: 90 usable, 30-wide characters,
							// _chardis 2. A gives X=32, B gives X=64, then C fails because
							// 64+30=94, so the line holds two characters.
							while ((i < _text.Length)
								&& ((_bautofontsize == true
								|| _bnowrap == true
								|| i == nAnchor
								|| ptTemp.X + m_listFontBound[i].Width < (_szfsize.Width - this.Margin7.Left - this.Margin7.Width))
								&& _text.Substring(i, 1) != "\n"))
							{
								// Only characters whose m_hideTextArray entry is true add width
								// and count toward m_nColumns. Zero-width characters are skipped
								// so they get no spacing.
								if (m_hideTextArray[i] == true)
								{
									if (m_listFontBound[i].Width > 0)
									{
										ptTemp.X += m_listFontBound[i].Width + _chardis;
										++nCount;
									}
									if (maxHeight < m_listFontBound[i].Height)
										maxHeight = m_listFontBound[i].Height;
								}
								++i;
							}

							// Steps back to the last character the line consumed. This drops the
							// trailing _chardis, and line spacing is added to every line except
							// the first.
							--i;

							ptTemp.X -= _chardis;
							ptTemp.X = Math.Max(0, ptTemp.X);
							if (ptTemp.Y != 0)
								maxHeight += _linespace;

							// An italic character just before the line's last index widens the
							// line by a quarter of its font size.
							sfTemp.Width = Math.Max(sfTemp.Width,
								ptTemp.X + (i > 0 && (m_listFontStyle[i - 1] & FontStyle.Italic) == FontStyle.Italic ? (m_listFontSize[i - 1]) / 4 : 0)
								);

							// Clamping to nAnchor keeps i from falling behind the line start. The
							// i++ that follows then always moves forward.
							i = Math.Max(i, nAnchor);
							i = Math.Min(i, _text.Length - 1);

							m_nColumns = Math.Max(m_nColumns, nCount);

							ptTemp.Y += maxHeight;
							i++;
							m_nRows++;

							// Each newline that is directly followed by another newline, or that
							// ends the text, adds an empty row of its own height plus spacing.
							// Example: "AB\n\nC" gives rows AB, an empty row, then C, so m_nRows
							// is 3.
							while (i < _text.Length && _text.Substring(i, 1) == "\n") // 연속하여 개행문자가 존재할 때
							{
								if (i != _text.Length - 1 && _text.Substring(i + 1, 1) != "\n")
									break;
								ptTemp.Y += m_listFontBound[i].Height + _linespace;
								sfTemp.Height = ptTemp.Y + m_listFontBound[i].Height + _linespace;
								i++;
								m_nRows++;
							}

							// This overwrites the height set in the loop above, so the total is
							// just the running Y.
							sfTemp.Height = ptTemp.Y;
							nAnchor = i;
						}
						else
						{
							i++;
						}
					}
				}
				else
				{
					// The vertical branch mirrors the horizontal one with the axes swapped.
					// Columns grow down in Y and stack across in X, and the italic allowance adds
					// to column height.
					maxWidth = 0;
					ptTemp.X = 0;
					nCount = 0;
					while (i < _text.Length)
					{
						if (m_hideTextArray.Length == 0 || i < 0 || (m_hideTextArray.Length > i && m_hideTextArray[i] == true))
						{
							i = i + (i < 0 || _text.Substring(i, 1) == "\n" ? 1 : 0);
							ptTemp.Y = 0;
							maxWidth = m_listFontBound[nAnchor].Width;
							nCount = 0;

							while ((i < _text.Length)
								&& ((_bautofontsize == true
								|| _bnowrap == true
								|| i == nAnchor
								|| ptTemp.Y + m_listFontBound[i].Height < (_szfsize.Height - this.Margin7.Top - this.Margin7.Height))
								&& _text.Substring(i, 1) != "\n"))
							{
								if (m_hideTextArray[i] == true)
								{
									if (m_listFontBound[i].Height > 0)
									{
										ptTemp.Y += m_listFontBound[i].Height + _chardis;
										++nCount;
									}

									if (maxWidth < m_listFontBound[i].Width)
										maxWidth = m_listFontBound[i].Width;
								}
								++i;

							}

							--i;

							ptTemp.Y -= _chardis;
							if (ptTemp.X != 0)
								maxWidth += _linespace;

							ptTemp.Y += i > 0 && (m_listFontStyle[i - 1] & FontStyle.Italic) == FontStyle.Italic ? m_listFontSize[i - 1] / 4 : 0;

							sfTemp.Height = Math.Max(sfTemp.Height, ptTemp.Y);

							i = Math.Max(i, 0);
							i = Math.Min(i, _text.Length - 1);

							m_nColumns = Math.Max(m_nColumns, nCount);

							ptTemp.X += maxWidth;

							i++;
							m_nRows++;

							while (i < _text.Length && _text.Substring(i, 1) == "\n")
							{
								if (i != _text.Length - 1 && _text.Substring(i + 1, 1) != "\n")
									break;
								ptTemp.X += m_listFontBound[i].Width + _linespace;
								sfTemp.Width = ptTemp.X + m_listFontBound[i].Width + _linespace;
								i++;
								m_nRows++;
							}

							sfTemp.Width = ptTemp.X;

							nAnchor = i;
						}
						else
						{
							i++;
						}
					}
				}

				m_rtTxtBound.Size = sfTemp;
			}
			catch (Exception ex)
			{
				// Any failure during layout is logged before ThrowOutException is called.
				ItiApp.WriteBJYLogFile(ex.ToString());
				ThrowOutException();
			}
		}






		internal void IncreaseFontSize()
		{
			if (_bautofontsize) { return; }

			// Each size moves to the first entry in ItiObjectView.m_nlistFontSize that is larger
			// than it. Sizes at or above that list's last entry grow by 10 instead.
			for (int i = 0; i < _text.Length; ++i)
			{
				if (m_listFontSize[i] < ItiObjectView.m_nlistFontSize[ItiObjectView.m_nlistFontSize.Length - 1])
				{
					for (int j = 0; j < ItiObjectView.m_nlistFontSize.Length; ++j)
					{
						if (m_listFontSize[i] < ItiObjectView.m_nlistFontSize[j])
						{
							m_listFontSize[i] = ItiObjectView.m_nlistFontSize[j];
							break;
						}
					}
				}
				else
				{
					m_listFontSize[i] += 10;
				}

			}
			if (_bautofontsize)
			{
				AutoSizingFont();

				m_listTempFont = null;
				if (m_listFontSize.Count > 0)
				{
					m_listTempFont = new List<ItiFont>();
					for (int i = 0; i < _text.Length; ++i)
					{
						if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1])
						{
							m_listTempFont.Add(m_listTempFont[i - 1]);
						}
						else
						{
							m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical == true ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
						}
					}
				}

				ArrangeText();

				if (m_listTempFont != null)
				{
					foreach (ItiFont itifont in m_listTempFont)
					{
						if (itifont.hFont != IntPtr.Zero)
						{
							GDI.DeleteObject(itifont.hFont);
							itifont.hFont = IntPtr.Zero;
						}
					}
					m_listTempFont.Clear();
				}
				m_listTempFont = null;
				return;
			}

			m_listTempFont = null;
			if (m_listFontSize.Count > 0)
			{
				m_listTempFont = new List<ItiFont>();
				// A character whose size equals the previous character's size reuses the same
				// ItiFont object. A leading "@" is the GDI face-name form for vertical text.
				for (int i = 0; i < _text.Length; ++i)
				{
					if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1])
					{
						m_listTempFont.Add(m_listTempFont[i - 1]);
					}
					else
					{
						m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical == true ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
					}
				}
			}

			if (!_bautofontsize)
			{
				// The fonts are measured first because ConfirmRegion reads m_listFontBound, and
				// ArrangeText runs after the region is known.
				MeasureFontSize();
				ConfirmRegion();
				ArrangeText();
			}

			if (m_listTempFont != null)
			{
				foreach (ItiFont itifont in m_listTempFont)
				{
					// Setting hFont to zero after deleting it means a reused entry that appears
					// again in the list is not deleted twice.
					if (itifont.hFont != IntPtr.Zero)
					{
						GDI.DeleteObject(itifont.hFont);
						itifont.hFont = IntPtr.Zero;
					}
				}
				m_listTempFont.Clear();
			}
			m_listTempFont = null;
		}

		internal double EvaluateFormula()
		{
			double result;

			if (_formula.Length < 1)
			{
				try
				{
					double parseresult = 0;
					// If the text does not parse, TryParse leaves the value at 0, so non-numeric
					// text evaluates to 0.
					double.TryParse(_text, out parseresult);
					result = parseresult;
				}
				catch
				{
					result = 0;
				}
			}
			else
			{
				// A non-empty formula is passed to the overload that takes the formula string.
				return EvaluateFormula(this._formula);
			}

			return result;
		}


	}
}
