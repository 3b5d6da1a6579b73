using System;
using System.Collections.Generic;
using Win32;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Xml.Linq;

using BelneTo.BelnetoTypeInfo;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;

using QRCoder;
using System.Linq;
using FarPoint.Excel;
using FarPoint.Win.Spread;

namespace BelneTo.Objects
{
	unsafe partial class ItiRect
	{
		/// <summary>
		/// Recomputes the text bound size plus m_nRows and m_nColumns from the per-character
		/// bounds. Characters whose m_hideTextArray entry is false take no space; an empty
		/// m_hideTextArray counts every character.
		/// </summary>
		private void ConfirmRegion()
		{
			// The hide array is rebuilt first because both layout loops read it.
			CalcHideTextArray();

			m_rtTxtBound = new RectangleF(0, 0, 0, 0);
			// Empty text leaves the bound at zero size.
			if (_text.Length < 1)
				return;

			// The layout indexes m_listFontBound by character position, so it needs one bound per
			// character. If measuring again still does not match, the bound stays empty.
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

				// Starting at -1 makes the first pass enter the line-start branch, which moves i
				// to 0 before any character is read.
				i = -1;

				float maxHeight, maxWidth;

				if (!_bvertical)
				{
					maxHeight = 0;
					while (i < _text.Length)
					{
						// A new line starts after the previous line ends, or at a visible
						// character. Hidden characters are stepped over one at a time in the else
						// branch.
						if (m_hideTextArray.Length == 0 || i < 0 || (m_hideTextArray.Length > i && m_hideTextArray[i] == true))
						{
							// This skips the newline that ended the previous line. On the very
							// first pass it moves from -1 to 0.
							i = i + (i < 0 || _text.Substring(i, 1) == "\n" ? 1 : 0);
							ptTemp.X = 0;
							maxHeight = m_listFontBound[nAnchor].Height;
							nCount = 0;

							// Wrapping is off when auto font size or no-wrap is set. The i ==
							// nAnchor test puts at least one character on each line even if that
							// character is wider than the box, so the loop always moves forward.
							while ((i < _text.Length)
								&& ((_bautofontsize == true
								|| _bnowrap == true
								|| i == nAnchor
								|| ptTemp.X + m_listFontBound[i].Width < (_szfsize.Width - this.Margin7.Left - this.Margin7.Width))
								&& _text.Substring(i, 1) != "\n"))
							{
								if (m_hideTextArray[i] == true)
								{
									// Zero-width characters add no spacing and are not counted as
									// columns.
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

							// The inner loop stops one past the last character of the line, so i
							// steps back to that character.
							--i;

							// Spacing is added after every character, so one trailing _chardis is
							// removed. For example, widths 10 and 12 with spacing 2 give
							// 10+2+12+2-2 = 24.
							ptTemp.X -= _chardis;
							ptTemp.X = Math.Max(0, ptTemp.X);
							// Line spacing goes only between lines, never above the first one.
							if (ptTemp.Y != 0)
								maxHeight += _linespace;

							// An italic last character leans past its box, so a quarter of its
							// font size is added. Size 40 adds 10.
							sfTemp.Width = Math.Max(sfTemp.Width,
								ptTemp.X + (i > 0 && (m_listFontStyle[i - 1] & FontStyle.Italic) == FontStyle.Italic ? (m_listFontSize[i - 1]) / 4 : 0)
								);

							// i is kept at or after the line's start and inside the text, so the
							// i++ below lands on the next unread character.
							i = Math.Max(i, nAnchor);
							i = Math.Min(i, _text.Length - 1);

							m_nColumns = Math.Max(m_nColumns, nCount);

							ptTemp.Y += maxHeight;
							i++;
							m_nRows++;

							// Each newline that directly follows another newline makes an empty
							// line. The empty line is as tall as the newline character plus line
							// spacing. A single newline before text is left for the line-start
							// skip.
							while (i < _text.Length && _text.Substring(i, 1) == "\n") // 연속하여 개행문자가 존재할 때
							{
								if (i != _text.Length - 1 && _text.Substring(i + 1, 1) != "\n")
									break;
								ptTemp.Y += m_listFontBound[i].Height + _linespace;
								sfTemp.Height = ptTemp.Y + m_listFontBound[i].Height + _linespace;
								i++;
								m_nRows++;
							}

							// This overwrites the height set inside the loop, so the total height
							// is the running Y.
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
					// Vertical mode mirrors the horizontal pass with the axes swapped. Columns
					// grow to the right by the widest character plus line spacing, and characters
					// stack downward.
					maxWidth = 0;
					ptTemp.X = 0;
					nCount = 0;
					while (i < _text.Length)
					{
						// Same line-start rule as the horizontal pass.
						if (m_hideTextArray.Length == 0 || i < 0 || (m_hideTextArray.Length > i && m_hideTextArray[i] == true))
						{
							i = i + (i < 0 || _text.Substring(i, 1) == "\n" ? 1 : 0);
							ptTemp.Y = 0;
							maxWidth = m_listFontBound[nAnchor].Width;
							nCount = 0;

							// Same wrap rule as the horizontal pass, tested against the usable
							// height.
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

							// Italic overhang here extends the column height by a quarter of the
							// last character's size.
							ptTemp.Y += i > 0 && (m_listFontStyle[i - 1] & FontStyle.Italic) == FontStyle.Italic ? m_listFontSize[i - 1] / 4 : 0;

							sfTemp.Height = Math.Max(sfTemp.Height, ptTemp.Y);

							i = Math.Max(i, 0);
							i = Math.Min(i, _text.Length - 1);

							m_nColumns = Math.Max(m_nColumns, nCount);

							ptTemp.X += maxWidth;

							i++;
							m_nRows++;

							// Each run of consecutive newlines adds empty columns, the same way
							// the horizontal pass adds empty lines.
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
				ItiApp.WriteBJYLogFile(ex.ToString());
				// A failed layout falls back to rebuilding the attribute lists.
				ThrowOutException();
			}
		}

		/// <summary>
		/// Recovery used after layout errors. It applies only when all four attribute lists exist
		/// but one of their lengths differs from the text length. Every character then gets the
		/// default style, size, face and color, and the text is measured and laid out again.
		/// </summary>
		void ThrowOutException()
		{
			if (m_listFontStyle != null && m_listFontSize != null && m_listFontName != null && m_listFontColor != null)
			{
				if (m_listFontStyle.Count != _text.Length || m_listFontSize.Count != _text.Length || m_listFontName.Count != _text.Length || m_listFontColor.Count != _text.Length)
				{
					m_listFontStyle.Clear();
					m_listFontSize.Clear();
					m_listFontName.Clear();
					m_listFontColor.Clear();

					for (int i = 0; i < _text.Length; ++i)
					{
						m_listFontStyle.Add(this._defaultfontstyle);
						m_listFontSize.Add(this._defaultfont.lfHeight);
						m_listFontName.Add(this._defaultfont.lfFaceName);
						m_listFontColor.Add(this.colorDefault);
					}


					m_listTempFont = null;
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						// Characters whose size matches the previous character share one ItiFont
						// instance, so each size run creates only one GDI font.
						for (int j = 0; j < _text.Length; ++j)
						{
							if (j >= 1 && m_listFontSize[j] == m_listFontSize[j - 1])
							{
								m_listTempFont.Add(m_listTempFont[j - 1]);
							}
							else
							{
								// The "@" face prefix selects the vertical form of a font under
								// GDI.
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical == true ? "@" : "") + m_listFontName[j], Convert.ToInt32(m_listFontSize[j]), m_listFontStyle[j]));
							}
						}
					}

					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();

					if (m_listTempFont != null)
					{
						// Shared instances are visited more than once. hFont is zeroed after the
						// first DeleteObject, so later visits skip it.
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
				}
			}
		}

		/// <summary>
		/// Appends pasted text to the format string and reparses it. When the object is bound to a
		/// sheet field, it writes the new text to the sheet and refreshes every object in the
		/// document that shows sheet data.
		/// </summary>
		internal void AddText(string strClipText)
		{
			try
			{
				// Into empty text, a single leading line break is dropped so the text does not
				// open with a blank line.
				if (_text == "" && strClipText.Substring(0, 1) == "\n")
				{
					strClipText = strClipText.Substring(1, strClipText.Length - 1);
				}
				else if (_text == "" && strClipText.Length > 1 && strClipText.Substring(0, 2) == "\r\n")
				{
					strClipText = strClipText.Substring(2, strClipText.Length - 2);
				}
				this.TextFormat += strClipText;
				ParsingFormatString();

				// A field index above zero means the object is bound to a sheet column.
				if (this._tablefieldindex > 0)
				{
					if (this.m_pDocument != null && this.m_pDocument.m_itiTable != null && this.m_pDocument.m_itiTable.m_sheet != null)
					{
						this.m_pDocument.m_itiTable.AddAction(this._tablerowindex, this._tablefieldindex);
						String strdata = Text;

						// 세퍼레이터 설정 되어 있는 경우 숫자 형식으로 변환해서 데이타 입력
						if (ItiApp.MainFrame.Document.m_itiTable.m_bSetSeperator)
						{
							// With a separator set, numeric text goes in through SetText and
							// anything else through SetValue.
							if (ItiApp.IsNumeric(strdata, true))
								this.m_pDocument.m_itiTable.m_sheet.SetText(this._tablerowindex, this._tablefieldindex, strdata);
							else
								this.m_pDocument.m_itiTable.m_sheet.SetValue(this._tablerowindex, this._tablefieldindex, strdata);
						}
						else
							this.m_pDocument.m_itiTable.m_sheet.SetValue(this._tablerowindex, this._tablefieldindex, strdata);

						foreach (ItiDrawObject obj in ItiApp.MainFrame.Document.m_listObjects)
						{
							if (obj is ItiTableLink)
							{
								var pTable = obj as ItiTableLink;
								// A linked table is refreshed only when the edited row falls in
								// its row range. Assigning BeginRow to itself reruns its setter.
								if (pTable.BeginRow <= this._tablerowindex && this._tablerowindex <= pTable.BeginRow + pTable.m_nNumRows)
								{
									pTable.BeginRow = pTable.BeginRow;
								}
							}
							else if (obj is ItiLabelTable)
							{
								(obj as ItiLabelTable).AssignCellLabel();
								(obj as ItiLabelTable).BeginRow = (obj as ItiLabelTable).BeginRow;
							}
							else if (obj is ItiRect)
							{
								var pObj = obj as ItiRect;
								// Only text objects that are bound to a field are refreshed.
								if (pObj.TableFieldIndex > 0)
								{
									pObj.Refresh();
								}
							}
							else if (obj is ItiCheck)
							{
								var pObj = obj as ItiCheck;

								// Reassigning the field index reruns its setter so the object
								// picks up the new cell value.
								pObj.TableFieldIndex = pObj.TableFieldIndex;
								obj.Refresh();
							}
							else if (obj is ItiImage)
							{
								var pObj = obj as ItiImage;

								pObj.TableFieldIndex = pObj.TableFieldIndex;
								obj.Refresh();
							}
							else if (obj is ItiQRCode)
							{
								var pObj = obj as ItiQRCode;

								pObj.TableFieldIndex = pObj.TableFieldIndex;
								obj.Refresh();
							}
							else if (obj is ItiGroup)
							{
								// Grouped objects get the same per-type refresh as top-level
								// objects. Only one level of grouping is walked.
								var pGroup = obj as ItiGroup;

								foreach (ItiDrawObject obj1 in pGroup.m_listGroupObject)
								{
									if (obj1 is ItiTableLink)
									{
										var pTable = obj1 as ItiTableLink;
										if (pTable.BeginRow <= this._tablerowindex && this._tablerowindex <= pTable.BeginRow + pTable.m_nNumRows)
										{
											pTable.BeginRow = pTable.BeginRow;
										}
									}
									else if (obj1 is ItiLabelTable)
									{
										(obj1 as ItiLabelTable).AssignCellLabel();
										(obj1 as ItiLabelTable).BeginRow = (obj1 as ItiLabelTable).BeginRow;
									}
									else if (obj1 is ItiRect)
									{
										var pObj = obj1 as ItiRect;
										if (pObj.TableFieldIndex > 0)
										{
											pObj.Refresh();
										}
									}
									else if (obj1 is ItiCheck)
									{
										var pObj = obj1 as ItiCheck;
										pObj.TableFieldIndex = pObj.TableFieldIndex;
										obj1.Refresh();
									}
									else if (obj1 is ItiImage)
									{
										var pObj = obj1 as ItiImage;
										pObj.TableFieldIndex = pObj.TableFieldIndex;
										obj1.Refresh();
									}
									else if (obj1 is ItiQRCode)
									{
										var pObj = obj1 as ItiQRCode;
										pObj.TableFieldIndex = pObj.TableFieldIndex;
										obj1.Refresh();
									}
								}
							}

						}

					}
				}

				// With auto font size, the sizes are recalculated and the text is arranged without
				// being measured again. The temporary fonts exist only for the arrange step and
				// are released right after it.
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
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}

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
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				ThrowOutException();
			}
		}

		/// <summary>
		/// Adds fIncrease to every character's size. It does nothing while auto font size is on.
		/// </summary>
		internal void IncreaseFontSize(float fIncrease)
		{
			if (_bautofontsize) { return; }

			try
			{
				for (int i = 0; i < _text.Length; ++i)
				{
					m_listFontSize[i] += fIncrease;
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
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
				MeasureFontSize();
				ConfirmRegion();
				ArrangeText();
			}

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
		}

		/// <summary>
		/// Subtracts fDecrease from every size. The result is never lower than 1, so 3 minus 5
		/// gives 1.
		/// </summary>
		internal void DecreaseFontSize(float fDecrease)
		{
			if (_bautofontsize) { return; }
			try
			{
				for (int i = 0; i < _text.Length; ++i)
				{
					m_listFontSize[i] -= fDecrease;
					m_listFontSize[i] = Math.Max(1, m_listFontSize[i]);
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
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
				MeasureFontSize();
				ConfirmRegion();
				ArrangeText();
			}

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
		}

		/// <summary>
		/// Moves each size down to the next smaller preset in m_nlistFontSize, which is scanned
		/// from the end. A size above the largest preset drops by 10 instead. A size at or below
		/// the smallest preset is left unchanged.
		/// </summary>
		internal void DecreaseFontSize()
		{
			if (_bautofontsize) { return; }

			for (int i = 0; i < _text.Length; ++i)
			{
				if (m_listFontSize[i] <= ItiObjectView.m_nlistFontSize[ItiObjectView.m_nlistFontSize.Length - 1])
				{
					for (int j = ItiObjectView.m_nlistFontSize.Length - 1; j >= 0; --j)
					{
						if (m_listFontSize[i] > ItiObjectView.m_nlistFontSize[j])
						{
							m_listFontSize[i] = ItiObjectView.m_nlistFontSize[j];
							break;
						}
					}
				}
				else
				{
					m_listFontSize[i] -= 10;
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
				MeasureFontSize();
				ConfirmRegion();
				ArrangeText();
			}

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
		}

		/// <summary>
		/// Moves each size up to the next larger preset in m_nlistFontSize. A size at or above the
		/// largest preset grows by 10.
		/// </summary>
		internal void IncreaseFontSize()
		{
			if (_bautofontsize) { return; }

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
				MeasureFontSize();
				ConfirmRegion();
				ArrangeText();
			}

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
		}

		/// <summary>
		/// With no formula, the text itself is read as a number. Text that does not parse gives 0.
		/// </summary>
		internal double EvaluateFormula()
		{
			double result;

			if (_formula.Length < 1)
			{
				try
				{
					double parseresult = 0;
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
				return EvaluateFormula(this._formula);
			}

			return result;
		}

		/// <summary>
		/// Sets or clears a style bit on the default font and on every character, then rebuilds the
		/// format string.
		/// </summary>
		internal void SetFontStyle(FontStyle fontStyle, bool bIsSet)
		{
			try
			{
				FontStyle fs = _defaultfontstyle;
				if (bIsSet)
					fs |= fontStyle;
				else
					fs &= ~fontStyle;

				if (_defaultfont != null)
				{
					// The old default font's GDI handle is deleted before a replacement is
					// created.
					if (_defaultfont.hFont != IntPtr.Zero)
					{
						GDI.DeleteObject(_defaultfont.hFont);
						_defaultfont.hFont = IntPtr.Zero;
					}
					_defaultfont = null;
				}

				_defaultfont = ItiFont.CreateItiFont((this._bvertical == true ? "@" : "") + this._defaultfontname, Convert.ToInt32(this._defaultfontsize), fs);
				_defaultfontstyle = fs;

				for (int i = 0; i < _text.Length; ++i)
				{
					if (bIsSet)
						m_listFontStyle[i] |= fontStyle;
					else
						m_listFontStyle[i] &= ~fontStyle;
				}

				_format = MakingFormatString();


				// Only italic changes the measured extent, through the overhang added in
				// ConfirmRegion, so only italic triggers a new layout.
				if ((fontStyle & FontStyle.Italic) == FontStyle.Italic)
				{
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
						MeasureFontSize();
						ConfirmRegion();
						ArrangeText();
					}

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
				}

			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
		}

		/// <summary>
		/// Replaces every match in the text and keeps the attribute lists the same length as the
		/// text. bIdentCapital makes matching case sensitive. bWH uses a plain substring search;
		/// otherwise ReplaceString.GetSourceLength finds the match and its length.
		/// </summary>
		internal void ReplaceText(string strFind, string strReplace, bool bIdentCapital, bool bWH)
		{
			try
			{
				string strModi = "";
				string strText = _text;
				int SourceStart = -1;
				int hidefrom = 0;
				int SourceLength = -1;

				strFind = bIdentCapital ? strFind : strFind.ToLower();

				while (strText.Length > 0)
				{
					if (bWH)
					{
						SourceStart = (bIdentCapital ? strText : strText.ToLower()).IndexOf(strFind);
						SourceLength = strFind.Length;
					}
					else
						SourceLength = ReplaceString.GetSourceLength(strFind, (bIdentCapital ? strText : strText.ToLower()), ref SourceStart);

					// When no further match is found, the rest of the text is copied through and
					// the loop ends.
					if (SourceLength < 1 || SourceStart < 0)
					{
						strModi += strText;
						strText = "";
					}
					else
					{
						strModi += strText.Substring(0, SourceStart) + strReplace;
						strText = strText.Substring(SourceStart + SourceLength, strText.Length - (SourceStart + SourceLength));
						// hidefrom points at the last attribute slot of the match. Example: in
						// "abcde", "bc" starts at 1 with length 2, so the slot is 2.
						hidefrom += SourceStart + SourceLength - 1;
						hidefrom = Math.Max(0, hidefrom);

						// 바뀌는 글자수가 작을 때 기존 문자 속성들 지움
						if (strReplace.Length < SourceLength)
						{
							try
							{
								// Attribute entries are removed backwards from hidefrom, one for
								// each character lost. In the example, replacing "bc" with "x"
								// removes slot 2 and leaves 4 entries.
								for (int i = 0; i < SourceLength - strReplace.Length; ++i)
								{
									m_listFontStyle.RemoveAt(hidefrom - i);
									m_listFontSize.RemoveAt(hidefrom - i);
									m_listFontName.RemoveAt(hidefrom - i);
									m_listFontColor.RemoveAt(hidefrom - i);
								}
							}
							catch { }
						}
						//  바뀌는 글자수가 클 때, 바뀐 문자 인덱스의 문자 속성을 복제해서 삽입
						if (strReplace.Length > SourceLength)
						{
							// Each extra character takes a copy of the attributes at hidefrom, so
							// the inserted text keeps the look of the matched text.
							for (int j = 0; j < strReplace.Length - SourceLength; ++j)
							{
								m_listFontStyle.Insert(hidefrom, m_listFontStyle[hidefrom]);
								m_listFontSize.Insert(hidefrom, m_listFontSize[hidefrom]);
								m_listFontName.Insert(hidefrom, m_listFontName[hidefrom]);
								m_listFontColor.Insert(hidefrom, m_listFontColor[hidefrom]);
							}
						}
					}
				}
				_text = strModi;

				// The format string is rebuilt from the new text and its adjusted attributes.
				this.TextFormat = MakingFormatString();
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				ThrowOutException();
			}
		}
	}
}
