/*
 * Edits the text and per-character formatting of a rectangle object: appending text, replacing
 * text, changing font sizes and styles, and reading the first character's format. Formatting is
 * held in four parallel lists (style, size, name, color), one entry per character of _text. Most
 * edits follow the same sequence: change the lists, fill m_listTempFont with a font for each
 * character, run the layout steps, then delete the GDI handles and drop the list. When a failure
 * leaves the lists out of step with _text, ThrowOutException resets them to the default format.
 * Appending text to a rect bound to a table field also writes the sheet cell and refreshes the
 * table-bound objects of the main document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ItiProLib.Types;

namespace BelneTo.Objects
{
	/// <summary>
	/// RECT. 데이터 및 함수를 나타냅니다.
	/// </summary>
	partial class ItiRect : ItiDrawObject
	{

		/// <summary>
		/// 글자별 형식 배열을 디폴트 형식으로 다시 만듭니다.
		/// </summary>
		private void ThrowOutException()
		{
			// 글자별 배열 갯수가 맞지 않으면 모두 디폴트 형식으로 만들어 준다
			if ((m_listFontStyle != null) && (m_listFontSize != null) && (m_listFontName != null) && (m_listFontColor != null))
			{
				// Runs only when all four lists exist and at least one count differs from the
				// character count. For example, a 5-character text with 4 size entries resets
				// every list, including the ones that already had the right length.
				if ((m_listFontStyle.Count != _text.Length) || (m_listFontSize.Count != _text.Length) || (m_listFontName.Count != _text.Length) || (m_listFontColor.Count != _text.Length))
				{
					m_listFontStyle.Clear();
					m_listFontSize.Clear();
					m_listFontName.Clear();
					m_listFontColor.Clear();
					for (int i = 0; i < _text.Length; i++)
					{
						// Each character gets the default format. Size and face name come from the
						// _defaultfont object's lfHeight and lfFaceName, and style and color come
						// from their own default fields.
						m_listFontStyle.Add(_defaultfontstyle);
						m_listFontSize.Add(_defaultfont.lfHeight);
						m_listFontName.Add(_defaultfont.lfFaceName);
						m_listFontColor.Add(colorDefault);
					}
					// m_listTempFont holds the per-character fonts only while the layout steps
					// below run, and is null before and after that window.
					m_listTempFont = null;
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						for (int i = 0; i < _text.Length; i++)
						{
							// A character whose size equals the previous character's size shares
							// that character's ItiFont instance instead of creating another GDI
							// font. The '@' prefix selects the vertical variant of the face in GDI
							// when the rect is vertical. Convert.ToInt32 rounds the float size to
							// the nearest integer, with halves going to the even number, so 10.5
							// gives 10.
							if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
								m_listTempFont.Add(m_listTempFont[i - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
						}
					}
					// Measuring, region confirmation and arrangement run in this order while the
					// temporary fonts exist, so the layout is redone for the reset format.
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
					if (m_listTempFont != null)
					{
						foreach (ItiFont pi in m_listTempFont)
						{
							// A shared ItiFont appears several times in the list. Zeroing hFont
							// after the first DeleteObject makes later visits to the same instance
							// skip it, so each handle is deleted once.
							if (pi.hFont != IntPtr.Zero)
							{
								Win32.GDI.DeleteObject(pi.hFont);
								pi.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
				}
			}
		}

		/// <summary>
		/// 본문에 글자(strClipText)를 추가합니다.
		/// </summary>
		/// <param name="strClipText">글자 잘라낸 본문 입니다.</param>
		internal void AddText(string strClipText)
		{
			// Only while the body is empty, one leading newline is dropped from the pasted text.
			// "\n" is tested first, and "\r\n" falls to the second test because its first
			// character is '\r'. Any exception from parsing, the table update or layout is logged
			// and passed to ThrowOutException, which realigns the per-character lists with _text.
			try
			{
                // RICH문서 가져가기 탭기능: 문장 첫줄 엔터 제거
                if ((_text == "") && (strClipText.Substring(0, 1) == "\n"))
                    strClipText = strClipText.Substring(1, strClipText.Length - 1);
                else if ((_text == "") && (strClipText.Length > 1) && (strClipText.Substring(0, 2) == "\r\n"))
                    strClipText = strClipText.Substring(2, strClipText.Length - 2);
				// 서식본문 추가
				TextFormat += strClipText;
				// 서식본문 파싱
				ParsingFormatString();				
				// Table binding applies only when the field index is above zero. The format string
				// has already been appended and parsed by this point, so the cell receives the
				// updated Text.
				if (_tablefieldindex > 0)
				{
					if ((m_pDocument != null) && (m_pDocument.m_itiTable != null) && (m_pDocument.m_itiTable.m_sheet != null))
					{
						// AddAction is given the row and field before the cell value is written.
						m_pDocument.m_itiTable.AddAction(_tablerowindex, _tablefieldindex);
						// The separator flag is read from ItiApp.MainFrame.Document. When it is
						// set, numeric text goes through SetText and other text through SetValue.
						// When it is not set, every value goes through SetValue.
						if (ItiApp.MainFrame.Document.m_itiTable.m_bSetSeperator) // 테이블 데이터 세팅
						{
							if (ItiApp.IsNumeric(Text, true))
								m_pDocument.m_itiTable.m_sheet.SetText(_tablerowindex, _tablefieldindex, Text);
							else
								m_pDocument.m_itiTable.m_sheet.SetValue(_tablerowindex, _tablefieldindex, Text);
						}
						else
							m_pDocument.m_itiTable.m_sheet.SetValue(_tablerowindex, _tablefieldindex, Text);
						// 본문과 테이블 행 인덱스가 같은 대상의 위치와 크기를 설정
						foreach (ItiDrawObject o in ItiApp.MainFrame.Document.m_listObjects)
						{
							// Every object of the main document is revisited so that table-bound
							// objects pick up the new cell value. The type tests run in order, and
							// the first matching branch is the only one applied.
							if (o is ItiTableLink)
							{
								ItiTableLink ol = o as ItiTableLink;
								// The range is inclusive. With BeginRow 3 and m_nNumRows 5, rows 3
								// through 8 count as covered, so an edit in row 8 still triggers
								// the update.
								if ((ol.BeginRow <= _tablerowindex)
									&& (_tablerowindex <= ol.BeginRow + ol.m_nNumRows))
								{
									// BeginRow is assigned its own value so that any work tied to
									// setting it runs again with the new sheet contents.
									ol.BeginRow = ol.BeginRow;
								}
							}
							else if (o is ItiLabelTable)
							{
								((ItiLabelTable)o).AssignCellLabel();
								((ItiLabelTable)o).BeginRow = ((ItiLabelTable)o).BeginRow;
							}
							else if (o is ItiRect)
							{
								ItiRect otr = o as ItiRect;
								// Other rects are refreshed only when they are bound to a table
								// field.
								if (otr.TableFieldIndex > 0)
									otr.Refresh();
							}
							else if (o is ItiCheck)
							{
								ItiCheck ct = o as ItiCheck;
								// Assigning TableFieldIndex its own value re-applies the binding
								// before Refresh redraws the object. The image, QR code and bar
								// code branches follow the same pattern.
								ct.TableFieldIndex = ct.TableFieldIndex;
								o.Refresh();
							}
							else if (o is ItiImage)
							{
								ItiImage it = o as ItiImage;
								it.TableFieldIndex = it.TableFieldIndex;
								o.Refresh();
							}
							else if (o is ItiQRCode)
							{
								ItiQRCode iq = o as ItiQRCode;
								iq.TableFieldIndex = iq.TableFieldIndex;
								o.Refresh();
							}
							else if (o is ItiBarCode)
							{
								ItiBarCode ib = o as ItiBarCode;
								ib.TableFieldIndex = ib.TableFieldIndex;
								o.Refresh();
                            }
                            else if (o is ItiGroup)
                            {
                                // Only the direct members of a group are visited. A group nested
                                // inside it matches none of these branches, so that group's
                                // members are not updated.
                                ItiGroup og = o as ItiGroup;
                                foreach (ItiDrawObject o2 in og.m_listGroupObject)
                                {
                                    if (o2 is ItiTableLink)
                                    {
                                        ItiTableLink ol = o2 as ItiTableLink;
                                        if ((ol.BeginRow <= _tablerowindex)
                                            && (_tablerowindex <= ol.BeginRow + ol.m_nNumRows))
                                        {
                                            ol.BeginRow = ol.BeginRow;
                                        }
                                    }
                                    else if (o2 is ItiLabelTable)
                                    {
										((ItiLabelTable)o2).AssignCellLabel();
                                        ((ItiLabelTable)o2).BeginRow = ((ItiLabelTable)o2).BeginRow;
                                    }
                                    else if (o2 is ItiRect)
                                    {
                                        ItiRect otr = o2 as ItiRect;
                                        if (otr.TableFieldIndex > 0)
                                            otr.Refresh();
                                    }
                                    else if (o2 is ItiCheck)
                                    {
                                        ItiCheck ct = o2 as ItiCheck;
                                        ct.TableFieldIndex = ct.TableFieldIndex;
                                        o2.Refresh();
                                    }
                                    else if (o2 is ItiImage)
                                    {
                                        ItiImage it = o2 as ItiImage;
                                        it.TableFieldIndex = it.TableFieldIndex;
                                        o2.Refresh();
                                    }
                                    else if (o2 is ItiQRCode)
                                    {
                                        ItiQRCode iq = o2 as ItiQRCode;
                                        iq.TableFieldIndex = iq.TableFieldIndex;
                                        o2.Refresh();
                                    }
                                    else if (o2 is ItiBarCode)
                                    {
                                        ItiBarCode ib = o2 as ItiBarCode;
                                        ib.TableFieldIndex = ib.TableFieldIndex;
                                        o2.Refresh();
                                    }
                                }
                            }
						}
					}
				}

				// With automatic font sizing, AutoSizingFont sets the sizes and only ArrangeText
				// runs, without MeasureFontSize or ConfirmRegion. The method then returns.
				if (_bautofontsize)
				{
					AutoSizingFont();
					m_listTempFont = null;
					// The count check covers an empty size list. The loop, however, indexes every
					// list up to _text.Length, so each list must be at least as long as the text.
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						for (int i = 0; i < _text.Length; i++)
						{
							if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
								m_listTempFont.Add(m_listTempFont[i - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
						}
					}
					ArrangeText();
					if (m_listTempFont != null)
					{
						foreach (ItiFont pi in m_listTempFont)
						{
							if (pi.hFont != IntPtr.Zero)
							{
								Win32.GDI.DeleteObject(pi.hFont);
								pi.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
					return;
				}
				// This point is reached only with automatic sizing off. Fonts are built, then
				// measure, region and arrangement run, then the handles are freed.
				m_listTempFont = null;
				if (m_listFontSize.Count > 0)
				{
					m_listTempFont = new List<ItiFont>();
					for (int i = 0; i < _text.Length; i++)
					{
						if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
							m_listTempFont.Add(m_listTempFont[i - 1]);
						else
							m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
					}
				}
				if (!_bautofontsize)
				{
					MeasureFontSize();
					ConfirmRegion();
					ArrangeText();
				}
				// The GDI handles created for this pass are deleted after the layout calls and the
				// list is then dropped, so none of these handles outlives the call.
				if (m_listTempFont != null)
				{
					foreach (ItiFont pi in m_listTempFont)
					{
						if (pi.hFont != IntPtr.Zero)
						{
							Win32.GDI.DeleteObject(pi.hFont);
							pi.hFont = IntPtr.Zero;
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
		/// 폰트 사이즈를 fIncrease만큼 증가합니다.
		/// </summary>
		/// <param name="fIncrease">증가할 폰트 사이즈 입니다.</param>
		internal void IncreaseFontSize(float fIncrease)
		{
			// Manual size changes are ignored while automatic sizing is on. Because of this early
			// return, only the manual layout branch below is ever reached.
			if (_bautofontsize) return;
			try
			{
				try
				{
					// Every character's size grows by the same amount. For example, sizes 100,
					// 100, 120 raised by 10 become 110, 110, 130; the temporary list then creates
					// fonts for the first and third characters, and the second shares the first's
					// font. An index failure is logged, and layout still proceeds with whatever
					// sizes were already changed.
					for (int i = 0; i < _text.Length; i++)
					{
						m_listFontSize[i] += fIncrease;
					}
				}
				catch (Exception e)
				{
                    ItiApp.WriteBJYLogFile(e.ToString());
				}
				finally { }
				if (_bautofontsize)
				{
					AutoSizingFont();
					m_listTempFont = null;
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						for (int i = 0; i < _text.Length; i++)
						{
							if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
								m_listTempFont.Add(m_listTempFont[i - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
						}
					}
					ArrangeText();
					if (m_listTempFont != null)
					{
						foreach (ItiFont pi in m_listTempFont)
						{
							if (pi.hFont != IntPtr.Zero)
							{
								Win32.GDI.DeleteObject(pi.hFont);
								pi.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
				}
				else
				{
					m_listTempFont = null;
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						for (int i = 0; i < _text.Length; i++)
						{
							if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
								m_listTempFont.Add(m_listTempFont[i - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
						}
					}
					if (!_bautofontsize)
					{
						// MeasureFontSize, ConfirmRegion and ArrangeText recompute the layout for
						// the new sizes before the temporary handles are deleted.
						MeasureFontSize();
						ConfirmRegion();
						ArrangeText();
					}
					if (m_listTempFont != null)
					{
						foreach (ItiFont pi in m_listTempFont)
						{
							if (pi.hFont != IntPtr.Zero)
							{
								Win32.GDI.DeleteObject(pi.hFont);
								pi.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
				}
			}
			finally { }
		}

		/// <summary>
		/// 폰트 사이즈를 fDecrease만큼 감소합니다.
		/// </summary>
		/// <param name="fDecrease">감소할 폰트 사이즈 입니다.</param>
		internal void DecreaseFontSize(float fDecrease)
		{
			// As in IncreaseFontSize, automatic sizing makes this call do nothing, so only the
			// manual branch below runs.
			if (_bautofontsize) return;
			try
			{
				try
				{
					for (int i = 0; i < _text.Length; i++)
					{
						m_listFontSize[i] -= fDecrease;
						// Sizes are floored at 1, so a size of 5 lowered by 10 becomes 1, not -5.
						// The font creation below therefore receives a positive size for every
						// character.
						m_listFontSize[i] = Math.Max(1, m_listFontSize[i]);
					}
				}
				catch (Exception e)
				{
                    ItiApp.WriteBJYLogFile(e.ToString());
				}
				finally { }
				if (_bautofontsize)
				{
					AutoSizingFont();
					m_listTempFont = null;
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						for (int i = 0; i < _text.Length; i++)
						{
							if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
								m_listTempFont.Add(m_listTempFont[i - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
						}
					}
					ArrangeText();
					if (m_listTempFont != null)
					{
						foreach (ItiFont pi in m_listTempFont)
						{
							if (pi.hFont != IntPtr.Zero)
							{
								Win32.GDI.DeleteObject(pi.hFont);
								pi.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
				}
				else
				{
					m_listTempFont = null;
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						for (int i = 0; i < _text.Length; i++)
						{
							if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
								m_listTempFont.Add(m_listTempFont[i - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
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
						foreach (ItiFont pi in m_listTempFont)
						{
							if (pi.hFont != IntPtr.Zero)
							{
								Win32.GDI.DeleteObject(pi.hFont);
								pi.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
				}
			}
			finally { }
		}

		/// <summary>
		/// 폰트 사이즈를 한 단계 감소합니다.
		/// </summary>
		internal void DecreaseFontSize()
		{
			// There is no try block here. A per-character list shorter than _text therefore lets
			// the index exception reach the caller.
			if (_bautofontsize) return;
			for (int i = 0; i < _text.Length; i++)
			{
				// Sizes up to the last entry of ItiObjectView.m_nlistFontSize step through that
				// table. The table is scanned from its end backwards, and the first entry strictly
				// smaller than the current size becomes the new size; if no entry is smaller, the
				// size stays as it is. Sizes above the last entry drop by 10 instead, so a size 10
				// above the last entry lands exactly on it.
				if (m_listFontSize[i] <= ItiObjectView.m_nlistFontSize[ItiObjectView.m_nlistFontSize.Length - 1])
				{
					for (int j = ItiObjectView.m_nlistFontSize.Length - 1; j >= 0; j--)
					{
						if (m_listFontSize[i] > ItiObjectView.m_nlistFontSize[j])
						{
							m_listFontSize[i] = ItiObjectView.m_nlistFontSize[j];
							break;
						}
					}
				}
				else
					m_listFontSize[i] -= 10;
			}
			if (_bautofontsize)
			{
				AutoSizingFont();
				m_listTempFont = null;
				if (m_listFontSize.Count > 0)
				{
					m_listTempFont = new List<ItiFont>();
					for (int i = 0; i < _text.Length; i++)
					{
						if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
							m_listTempFont.Add(m_listTempFont[i - 1]);
						else
							m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
					}
				}
				ArrangeText();
				if (m_listTempFont != null)
				{
					foreach (ItiFont pi in m_listTempFont)
					{
						if (pi.hFont != IntPtr.Zero)
						{
							Win32.GDI.DeleteObject(pi.hFont);
							pi.hFont = IntPtr.Zero;
						}
					}
					m_listTempFont.Clear();
				}
				m_listTempFont = null;
			}
			else
			{
				m_listTempFont = null;
				if (m_listFontSize.Count > 0)
				{
					m_listTempFont = new List<ItiFont>();
					for (int i = 0; i < _text.Length; i++)
					{
						if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
							m_listTempFont.Add(m_listTempFont[i - 1]);
						else
							m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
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
					foreach (ItiFont pi in m_listTempFont)
					{
						if (pi.hFont != IntPtr.Zero)
						{
							Win32.GDI.DeleteObject(pi.hFont);
							pi.hFont = IntPtr.Zero;
						}
					}
					m_listTempFont.Clear();
				}
				m_listTempFont = null;
			}
		}



		/// <summary>
		/// 폰트 스타일을 설정합니다. 
		/// </summary>
		/// <param name="fontStyle">폰트 스타일을 변경하는 매개변수입니다.</param>
		/// <param name="bIsSet">설정값 체크 여부를 설정하는 매개변수입니다.</param>
		internal void SetFontStyle(FontStyle fontStyle, bool bIsSet)
		{
			try
			{
				try
				{
					// The new default style is the old default with fontStyle's bits set or
					// cleared. For example, Bold with Italic set gives Bold | Italic, and Bold |
					// Italic with Bold cleared gives Italic.
					FontStyle newStyle = _defaultfontstyle;
					if (bIsSet)
						newStyle |= fontStyle;
					else
						newStyle &= ~fontStyle;
					// The old default font's GDI handle is deleted before the font is replaced, so
					// the replaced handle is not left allocated.
					if (_defaultfont != null)
					{
						if (_defaultfont.hFont != IntPtr.Zero)
						{
							Win32.GDI.DeleteObject(_defaultfont.hFont);
							_defaultfont.hFont = IntPtr.Zero;
						}
						_defaultfont = null;
					}
					// The replacement uses the stored default name and size with the '@' vertical
					// prefix. _defaultfontstyle is updated only after the new font is created.
					_defaultfont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + _defaultfontname, Convert.ToInt32(_defaultfontsize), newStyle);
					_defaultfontstyle = newStyle;
					// 글자별 폰트 스타일 설정
					for (int i = 0; i < _text.Length; i++)
					{
						// The same bit operation is applied to each character, so any other style
						// bits a character already has are kept.
						if (bIsSet)
							m_listFontStyle[i] |= fontStyle;
						else
							m_listFontStyle[i] &= ~fontStyle;
					}
					// The format string is rebuilt from the lists and written straight into
					// _format.
					_format = MakingFormatString();
					// Layout is recomputed only when the change includes Italic. Other style
					// changes update the lists and the format string but leave the arranged text
					// as it was.
					if ((fontStyle & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic)
					{
						if (_bautofontsize)
						{
							AutoSizingFont();
							m_listTempFont = null;
							if (m_listFontSize.Count > 0)
							{
								m_listTempFont = new List<ItiFont>();
								for (int i = 0; i < _text.Length; i++)
								{
									if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
										m_listTempFont.Add(m_listTempFont[i - 1]);
									else
										m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
								}
							}
							ArrangeText();
							if (m_listTempFont != null)
							{
								foreach (ItiFont pi in m_listTempFont)
								{
									if (pi.hFont != IntPtr.Zero)
									{
										Win32.GDI.DeleteObject(pi.hFont);
										pi.hFont = IntPtr.Zero;
									}
								}
								m_listTempFont.Clear();
							}
							m_listTempFont = null;
						}
						else
						{
							m_listTempFont = null;
							if (m_listFontSize.Count > 0)
							{
								m_listTempFont = new List<ItiFont>();
								for (int i = 0; i < _text.Length; i++)
								{
									if ((i >= 1) && (m_listFontSize[i] == m_listFontSize[i - 1]))
										m_listTempFont.Add(m_listTempFont[i - 1]);
									else
										m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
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
								foreach (ItiFont pi in m_listTempFont)
								{
									if (pi.hFont != IntPtr.Zero)
									{
										Win32.GDI.DeleteObject(pi.hFont);
										pi.hFont = IntPtr.Zero;
									}
								}
								m_listTempFont.Clear();
							}
							m_listTempFont = null;
						}
					}
				}
				catch (Exception e)
				{
                    // Failures here are only logged. Unlike AddText and ReplaceText, the lists are
                    // not reset.
                    ItiApp.WriteBJYLogFile(e.ToString());
				}
			}
			finally { }
        }

		/// <summary>
		/// 함수 텍스트 바꾸기는 반환값이 없습니다.
		/// </summary>
		/// <param name="strFind">찾을 대상 글자 입니다.</param>
		/// <param name="strReplace">변경 대상 글자 입니다.</param>
		/// <param name="bIdentCapital">대소문자 판별값입니다.</param>
		/// <param name="bWH">순서를 바꾸기 입니다.</param>
		internal void ReplaceText(string strFind, string strReplace, bool bIdentCapital, bool bWH)
		{
			// Walks _text from left to right, building the result in strSource while keeping the
			// four per-character lists in step with each replacement. No layout step runs here;
			// only _text and TextFormat change.
			try
			{
				try
				{
					string strSource = "";
					string strOld = _text;
					int nFirst = -1;
					int nColumn = 0;
					int nLen11 = -1;
					// When bIdentCapital is false, the search ignores case. The pattern and each
					// remaining text are lowered for matching, but the copied pieces come from the
					// unlowered text.
					strFind = bIdentCapital ? strFind : strFind.ToLower();
					while (strOld.Length > 0)
					{
						if (bWH)
						{
							// With bWH set, an IndexOf match is used and its length is
							// strFind.Length. Otherwise FindString.GetSourceLength returns the
							// matched length and sets nFirst through its ref argument.
							nFirst = (bIdentCapital ? strOld : strOld.ToLower()).IndexOf(strFind);
							nLen11 = strFind.Length;
						}
						else
							nLen11 = BelneTo.PropSheet.Commons.FindString.GetSourceLength(strFind, bIdentCapital ? strOld : strOld.ToLower(), ref nFirst);
						// When there is no match, or only a zero-length one such as an empty
						// strFind, the rest of the text is copied unchanged and the loop ends.
						if ((nLen11 < 1) || (nFirst < 0))
						{
							strSource += strOld;
							strOld = "";
						}
						else
						{
							// 시작위치를 기준 스팬 길이만큼 잘라내어 주면서
							strSource += strOld.Substring(0, nFirst) + strReplace;
							// 시작위치의 스팬길이만큼 원본에 빠진 길이가 다시 나와야 한다
							strOld = strOld.Substring(nFirst + nLen11, strOld.Length - (nFirst + nLen11));
							// nColumn becomes the list index of the match's last character in the
							// lists as already adjusted. For example, replacing "bc" (length 2) in
							// "abcd" gives nColumn = 0 + 1 + 2 - 1 = 2, the entry of 'c'.
							nColumn += nFirst + nLen11 - 1;
							nColumn = Math.Max(0, nColumn);
							if (strReplace.Length < nLen11)
							{
								try
								{
									for (int i = 0; i < (nLen11 - strReplace.Length); i++)
									{
										// A shorter replacement removes entries backwards from the
										// match's last character. For "bc" replaced by "X", the
										// one entry at index 2 is removed, leaving the formats of
										// a, b and d. Removal errors are swallowed and the loop
										// continues.
										m_listFontStyle.RemoveAt(nColumn - i);
										m_listFontSize.RemoveAt(nColumn - i);
										m_listFontName.RemoveAt(nColumn - i);
										m_listFontColor.RemoveAt(nColumn - i);
									}
								}
								catch { }
							}
							if (strReplace.Length > nLen11)
							{
								for (int i = 0; i < (strReplace.Length - nLen11); i++)
								{
									// A longer replacement copies the format of the last matched
									// character. For "bc" replaced by "XYZ", one copy of entry 2
									// is inserted, giving five entries for "aXYZd".
									m_listFontStyle.Insert(nColumn, m_listFontStyle[nColumn]);
									m_listFontSize.Insert(nColumn, m_listFontSize[nColumn]);
									m_listFontName.Insert(nColumn, m_listFontName[nColumn]);
									m_listFontColor.Insert(nColumn, m_listFontColor[nColumn]);
								}
							}
							// This moves nColumn just past the replacement. For "X" it is 2 + 1 -
							// 2 + 1 = 2, the 'd' in "aXd"; for "XYZ" it is 2 + 3 - 2 + 1 = 4, the
							// 'd' in "aXYZd".
							nColumn += strReplace.Length - nLen11 + 1;
						}
					} // while
					_text = strSource;
					// TextFormat is rebuilt from the new text and the adjusted lists.
					TextFormat = MakingFormatString();
					return;
				}
				catch (Exception ex) 
				{ 
                    ItiApp.WriteBJYLogFile(ex.ToString());
					// _text is replaced only after every match has been processed. On failure it
					// still holds the old text, and ThrowOutException checks the lists against
					// that text.
					ThrowOutException();
				}
			}
			finally { }            
		}

		/// <summary>
		/// 폰트 스타일을 반환합니다.
		/// </summary>
		/// <returns>폰트 스타일을 반환합니다.</returns>
		public FontStyle GetFirstFontStyle()
		{
			// Each getter returns the first character's value, or the matching default when the
			// list is empty, for example when the body has no text.
			if (m_listFontStyle.Count > 0)
				return m_listFontStyle[0];
			else
				return _defaultfontstyle;
		}

		/// <summary>
		/// 폰트 사이즈를 반환합니다.
		/// </summary>
		/// <returns>폰트 사이즈를 반환합니다.</returns>
		public float GetFirstFontSize()
		{
			// An empty size list falls back to _defaultfontsize, not to the default font's
			// lfHeight that ThrowOutException uses.
			if (m_listFontSize.Count > 0)
				return m_listFontSize[0];
			else
				return _defaultfontsize;
		}

		/// <summary>
		/// 폰트 이름을 반환합니다.
		/// </summary>
		/// <returns>폰트 이름을 반환합니다.</returns>
		public string GetFirstFontName()
		{
			if (m_listFontName.Count > 0)
				return m_listFontName[0];
			else
				return _defaultfontname;
		}

		/// <summary>
		/// 폰트 색상을 반환합니다.
		/// </summary>
		/// <returns>폰트 색상을 반환합니다.</returns>
		public Color GetFirstFontColor()
		{
			if (m_listFontColor.Count > 0)
				return m_listFontColor[0];
			else
				return colorDefault;
		}


	}  // class ItiRect

} // namespace BelneTo.Objects
