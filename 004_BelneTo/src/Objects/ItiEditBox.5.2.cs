using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.ExtTools;
using BelneTo.Dialogs;

namespace BelneTo.Objects
{
	internal partial class ItiEditBox : System.Windows.Forms.Control, System.ICloneable
	{
		#region ///_rectクリップボード

		////////////////////////////////////////////////////////

		/// <summary>
		/// With respect to arbitrary coordinates OBJ character index for obtaining BOUN
		/// </summary>
		private int GetIndexOfString(
			Point ptMouse, ref System.Drawing.RectangleF rtBound
		)
		{
			try
			{
				rtBound = new RectangleF();

				if (_text.Length < 1)
				{
					rtBound = GetInitialCaretPosition();
					return -1;
				}

				float fRight = 0.0F;
				float fBottom = 0.0F;
				// Seeds the minimums from the first rectangle rather than zero, so Math.Min cannot
				// be pulled to the origin.
				float fLeft = m_rtlistClips[0].Left;
				float fTop = m_rtlistClips[0].Top;

				int i;
				for (i = 0; i < _text.Length; i++)
				{
					fRight = Math.Max(fRight, m_rtlistClips[i].Right);
					fBottom = Math.Max(fBottom, m_rtlistClips[i].Bottom);
					fLeft = Math.Min(fLeft, m_rtlistClips[i].Left);
					fTop = Math.Min(fTop, m_rtlistClips[i].Top);
				}

				// Clamps the point into the box around all character rectangles, so a click
				// outside the text still maps to the nearest edge character.
				if (ptMouse.X < fLeft)
					ptMouse.X = Convert.ToInt32(Math.Ceiling(fLeft));
				if (ptMouse.Y < fTop)
					ptMouse.Y = Convert.ToInt32(Math.Ceiling(fTop));
				if (ptMouse.X > fRight)
					ptMouse.X = Convert.ToInt32(Math.Floor(fRight));
				if (ptMouse.Y > fBottom)
					ptMouse.Y = Convert.ToInt32(Math.Floor(fBottom));

				int nIdx;
				if (!this._bvertical)
				{
					nIdx = -1;
					// Scans from the last character back. A point in the right half of character i
					// returns i, so the caret goes after it. A point in the left half keeps i in
					// nIdx and keeps scanning, so the character before it can still claim the
					// point. -1 means before the first character.
					for (i = _text.Length - 1; i >= -1; --i)
					{
						// The pass at i = -1 covers a point in the left half of the first
						// character on its row, where the caret goes before the whole text.
						if (i < 0)
						{
							if (ptMouse.X < m_rtlistClips[0].Left + m_rtlistClips[0].Width / 2.0F)
							{
								if (ptMouse.Y < m_rtlistClips[0].Bottom)
								{
									return -1;
								}
							}

							continue;
						}

						if (ptMouse.Y > m_rtlistClips[i].Top)
						{
							if (m_rtlistClips[i].Bottom > ptMouse.Y)
							{
								if (ptMouse.X > m_rtlistClips[i].Left + m_rtlistClips[i].Width / 2.0F)
									return i;
								else
									nIdx = i;
							}
						}
					}
				}
				else
				{
					nIdx = -1;
					// Vertical text uses the same scan with the axes swapped: columns are matched
					// on X and split at their vertical midpoint.
					for (i = _text.Length - 1; i >= -1; --i)
					{
						if (i < 0)
						{
							if (ptMouse.X > m_rtlistClips[0].Left)
							{
								if (ptMouse.Y < m_rtlistClips[0].Top + m_rtlistClips[0].Height / 2.0F)
								{
									return -1;
								}
							}

							continue;
						}

						if (ptMouse.X > m_rtlistClips[i].Left)
						{
							if (m_rtlistClips[i].Right > ptMouse.X)
							{
								if (ptMouse.Y > m_rtlistClips[i].Top + m_rtlistClips[i].Height / 2.0F)
									return i;
								else
									nIdx = i;
							}
						}
					}
				}

				return nIdx;
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				return -1;
			}
		}

		private System.Drawing.RectangleF GetBoundOfString(int nIdx)
		{
			try
			{
				if (_text.Length < 1)
				{
					return GetInitialCaretPosition();
				}

				// The rectangle list must hold one entry per character; rebuild it when an edit
				// has changed the length.
				if (_text.Length != m_rtlistClips.Count)
				{
					ArrangeText();
				}

				if (_text.Length > 0 && nIdx < 0)
				{
					return m_rtlistClips[0];
				}

				int i;
				// nIdx equal to _text.Length is out of range for the list; the exception is caught
				// and the initial caret position is returned.
				for (i = 0; i <= _text.Length; i++)
				{
					if (i == nIdx)
					{
						return m_rtlistClips[i];
					}
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				return GetInitialCaretPosition();
			}

			return GetInitialCaretPosition();
		}

		/// <summary>
		/// Delete or back
		/// </summary>
		/// <param name="bNotBack">False: To support the deletion, true: To support the return</param>
		private void Delete(bool bNotBack)
		{
			// Clamps the selection into the text, so the Remove calls below stay in range.
			this.m_nSelectLength = Math.Max(0, Math.Min(_text.Length, this.m_nSelectLength));
			this.m_nSelectBegin = Math.Max(0, Math.Min(_text.Length - 1, this.m_nSelectBegin));

			try
			{
				if (this.m_nSelectLength != 0)
				{
					// Prefix and suffix are protected only when UsePreSuffix is on, the cell is
					// not numeric and the box is bound to a table field. Otherwise the whole
					// selection is removed.
					if (this.UsePreSuffix == false || m_bIsNumber == true || this.m_nTableFieldIndex == -1)
					{
						_text = _text.Remove(this.m_nSelectBegin, this.m_nSelectLength);

						// The five style lists run parallel to _text, one entry per character.
						// Each removal must drop the same index from every list, or the formatting
						// shifts onto the wrong characters.
						for (int i = 0; i < this.m_nSelectLength; ++i)
						{
							this.m_listFontStyle.RemoveAt(this.m_nSelectBegin);
							this.m_listFontSize.RemoveAt(this.m_nSelectBegin);
							this.m_listFontBound.RemoveAt(this.m_nSelectBegin);
							this.m_listFontName.RemoveAt(this.m_nSelectBegin);
							this.m_listFontColor.RemoveAt(this.m_nSelectBegin);
						}

						// The caret index names the character the caret sits after, so the caret
						// lands just before the removed range.
						m_nCaretIdx = m_nSelectBegin - 1;
						m_nSelectLength = 0;
					}
					else if (this.UsePreSuffix && m_bIsNumber == false && this.m_nTableFieldIndex != -1)
					{
						int tmpfirst = m_nSelectBegin;
						int tmplast = tmpfirst + m_nSelectLength - 1;

						// Narrows the selection to the editable middle. With prefix "ab", suffix
						// "c" and text "abXYc", a selection of 0..4 becomes 2..3, which removes
						// only "XY".
						if (PrefixText != null && tmpfirst < PrefixText.Length)
						{
							tmpfirst = PrefixText.Length;
						}

						if (SuffixText != null && tmplast >= _text.Length - SuffixText.Length)
						{
							tmplast = _text.Length - SuffixText.Length - 1;
						}

						_text = _text.Remove(tmpfirst, tmplast - tmpfirst + 1);

						for (int i = 0; i < tmplast - tmpfirst + 1; ++i)
						{
							this.m_listFontStyle.RemoveAt(tmpfirst);
							this.m_listFontSize.RemoveAt(tmpfirst);
							this.m_listFontBound.RemoveAt(tmpfirst);
							this.m_listFontName.RemoveAt(tmpfirst);
							this.m_listFontColor.RemoveAt(tmpfirst);
						}

						m_nCaretIdx = tmpfirst - 1;
						// Only the removed count is subtracted; the rest still covers the
						// protected characters that were kept.
						m_nSelectLength -= tmplast - tmpfirst + 1;
					}
				}
				else
				{
					bool jobflag = true;
					if (this.UsePreSuffix && this.m_bIsNumber == false && this.m_nTableFieldIndex != -1)
					{
						if (bNotBack)
						{
							// Forward delete removes character m_nCaretIdx + 1, so that index must
							// lie within [PrefixText.Length, _text.Length - SuffixText.Length -
							// 1]. With a two-character prefix, a caret at 0 is blocked and a caret
							// at 1 may delete index 2.
							if (PrefixText != null && m_nCaretIdx < PrefixText.Length - 1)
							{
								jobflag = false;
							}

							if (SuffixText != null && m_nCaretIdx >= _text.Length - SuffixText.Length - 1)
							{
								jobflag = false;
							}
						}
						else
						{
							// Backspace removes character m_nCaretIdx itself, so the bounds are
							// one higher than for forward delete.
							if (PrefixText != null && m_nCaretIdx < PrefixText.Length)
							{
								jobflag = false;
							}

							if (SuffixText != null && m_nCaretIdx >= _text.Length - SuffixText.Length)
							{
								jobflag = false;
							}
						}
					}

					if (jobflag)
					{
						if (bNotBack)
						{
							// Nothing follows the caret, so forward delete does nothing.
							if (m_nCaretIdx + 1 > _text.Length - 1)
							{
								return;
							}

							_text = _text.Remove(m_nCaretIdx + 1, 1);
							m_listFontStyle.RemoveAt(m_nCaretIdx + 1);
							m_listFontSize.RemoveAt(m_nCaretIdx + 1);
							m_listFontBound.RemoveAt(m_nCaretIdx + 1);
							m_listFontName.RemoveAt(m_nCaretIdx + 1);
							m_listFontColor.RemoveAt(m_nCaretIdx + 1);
						}
						else
						{

							// The caret is before the first character, so backspace does nothing.
							if (m_nCaretIdx < 0)
							{
								return;
							}
							_text = _text.Remove(m_nCaretIdx, 1);
							m_listFontStyle.RemoveAt(m_nCaretIdx);
							m_listFontSize.RemoveAt(m_nCaretIdx);
							m_listFontBound.RemoveAt(m_nCaretIdx);
							m_listFontName.RemoveAt(m_nCaretIdx);
							m_listFontColor.RemoveAt(m_nCaretIdx);
							m_nCaretIdx--;
							m_nSelectBegin--;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}

			if (_bautofontsize)
			{
				// Auto sizing needs a glyph to measure. A placeholder character is parsed in for
				// sizing and layout, and the text is then reset to empty.
				if (_text.Length < 1)
				{
					ParsingFormatString("あ");
					AutoSizingFont();
					ArrangeText();
					ParsingFormatString("");
				}
				else
				{
					AutoSizingFont();
					ArrangeText();
				}
			}
			else
			{
				MeasureFontSize();

				ConfirmRegion();

				ArrangeText();
			}

			UpdatePromptFont();
			UpdateCaret(1);
		}

		/// <summary>
		/// Selects all text.
		/// </summary>
		private void SelectAll()
		{
			this.m_nSelectBegin = 0;
			this.m_nSelectLength = _text.Length;
			this.m_bShowCaret = true;
			this.Invalidate();
		}

		public void PasteFromClipboard()
		{
			try
			{
				if (Clipboard.ContainsText(TextDataFormat.UnicodeText) ||
					Clipboard.ContainsText(TextDataFormat.Text))
				{
					string strClip = Clipboard.GetText();
					// The editor keeps line breaks as a single "\n"; CopyToClipboard turns them
					// back into Environment.NewLine.
					strClip = strClip.Replace(Environment.NewLine, "\n");

					// Removes the selection first, so pasted text replaces it.
					if (this.m_nSelectLength > 0)
					{
						Delete(true);
					}

					AddText(strClip);
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
		}

		/// <summary>
		/// Copies the selection to the clipboard.
		/// </summary>
		public void CopyToClipboard()
		{
			try
			{
				if (this.m_nSelectLength < 1)
				{
					return;
				}

				string strClip = _text.Substring(this.m_nSelectBegin, this.m_nSelectLength);
				Clipboard.SetText(strClip.Replace("\n", Environment.NewLine));
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
		}

		#endregion // Clipboard

		#region // Private Function

		private void timerCaret_Tick(object sender, System.EventArgs e)
		{
			if (this.State != EDITOR_STATE.EDITING)
				return;

			try
			{
				m_bShowCaret = !m_bShowCaret;
				// Repaints only the old caret rectangle, grown by 2 pixels, instead of the whole
				// control.
				Invalidate(new Rectangle(Convert.ToInt32(this.m_rtOldCaret.Left - 2), Convert.ToInt32(this.m_rtOldCaret.Top - 2), Convert.ToInt32(this.m_rtOldCaret.Width + 2), Convert.ToInt32(this.m_rtOldCaret.Height + 2)));
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
		}

		#endregion // Private

		#region // Public

		public void MouseProcess(object sender, MouseEventArgs e, int nPosX, int nPosY)
		{
			if (this.State != EDITOR_STATE.EDITING)
				return;

			Point point = e.Location;
			// Converts the click from the sender's coordinates into this control's coordinates.
			Point pt_tmp = new Point(point.X - nPosX, e.Location.Y - nPosY);
			// With no selection, a click first moves the caret to the click point. An existing
			// selection is kept, so Cut and Copy act on it.
			if (this.m_nSelectLength == 0)
				this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, e.Clicks, e.X - nPosX, e.Y - nPosY, e.Delta));

			UpdateContextMenu();
			this.contextMenu.Show(sender as Control, new Point(e.Location.X, e.Location.Y));
		}

		private void contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			if (this.State != EDITOR_STATE.EDITING)
				return;

			int index = this.contextMenu.Items.IndexOf(e.ClickedItem);
			// Actions are chosen by menu position; index 4 has no action. Reordering the menu
			// items changes which action runs.
			switch (index)
			{
				case 0: // Cut
					{
						CopyToClipboard();
						Delete(true);
						break;
					}
				case 1: // Copy
					{
						CopyToClipboard();
						break;
					}
				case 2: // Paste
					{
						PasteFromClipboard();
						break;
					}
				case 3: // Delete
					{
						Delete(true);
						break;
					}
				case 5: // SelectAll
					{
						SelectAll();
						break;
					}
			}

			UpdatePropertyPanel();
		}

		public void SaveItiRect()
		{
			EDITOR_STATE nState = this.State;

			if (m_itiRect == null)
				return;

			// The device context is released before the Graphics reference is dropped.
			if (m_hDCOneself != IntPtr.Zero && m_grpOneself != null)
			{
				m_grpOneself.ReleaseHdc(m_hDCOneself);
				m_hDCOneself = IntPtr.Zero;
			}

			if (m_grpOneself != null)
			{
				m_grpOneself = null;
			}

			bool bModified = false;

			bModified |= (m_itiRect.fontName != this.fontName);
			bModified |= (! (m_itiRect.fontSize == this.fontSize));
			bModified |= (! (m_itiRect.fontStyle == this.fontStyle));
			bModified |= (m_itiRect.fontColor != this.ForeColor);
			// A box bound to a table field always counts as modified, so its cell is rewritten on
			// every save.
			bModified |= (! (m_itiRect.TableFieldIndex == -1));

			// Leading line breaks are stripped before the format string is built and compared.
			int leadcrcnt = 0;
			for (; leadcrcnt < _text.Length; leadcrcnt++)
			{
				if (_text[leadcrcnt] == '\n') continue;
				break;
			}

			_text = leadcrcnt > 0 ? _text.Substring(leadcrcnt) : _text;

			string strForSave = this.MakingFormatString();
			bModified |= (m_itiRect.TextFormat != strForSave);
			bModified |= (m_itiRect.GetMargin() != this.GetMargin());
			bModified |= (!(m_itiRect.Vertical == this.Vertical));
			bModified |= (!(m_itiRect.AlignTextHorizon == this.AlignTextHorizon));
			bModified |= (!(m_itiRect.AlignTextVertical == this.AlignTextVertical));
			bModified |= (!(m_itiRect.LineSpace == this.LineSpace));
			bModified |= (!(m_itiRect.CharDistance == this.CharDistance));
			bModified |= (!(m_itiRect.NoWrap == this.NoWrap));
			bModified |= (!(m_itiRect.FontAutoSize == this.FontAutoSize));

			// In formula mode the computed value is the baseline for detecting text changes.
			string strMyText = m_itiRect.Text;
			if (m_itiRect.TextMode == ItiRectTextMode.Formula) {
				strMyText = m_itiRect.m_strNumerical;
			}

			if (bModified)
			{
				// An undo snapshot is taken before any property of the box is changed.
				BelneTo.MainClasses.ItiUndoRedoAction.Add(m_itiRect.m_pDocument, 0, int.MaxValue);

				// save text
				m_itiRect.TextFormat = "";

				m_itiRect.fontName = this.fontName;
				m_itiRect.fontSize = this.fontSize;
				m_itiRect.fontStyle = this.fontStyle;
				m_itiRect.fontColor = this.ForeColor;

				if (m_itiRect.m_pDocument.m_itiTable.m_sheet == null)
				{
					m_itiRect.TableFieldIndex = -1;
				}
				else if (m_itiRect.TableFieldIndex > 0 && 
					m_itiRect.TableFieldIndex <= m_itiRect.m_pDocument.m_itiTable.m_sheet.ColumnCount - 1)
				{
					// The cell receives only the value. With prefix "¥" and suffix "円", "¥100円" is
					// stored as "100".
					if (UsePreSuffix && m_bIsNumber == false && this.m_nTableFieldIndex != -1)
					{
						_text = _text.Substring(PrefixText.Length);
						_text = _text.Substring(0, _text.Length - SuffixText.Length);
					}

					if (m_itiRect.m_pDocument.m_itiTable.m_sheet != null &&
						m_itiRect.m_pDocument.m_itiTable.m_sheet.RowCount > 0)
					{
						m_itiRect.m_pDocument.m_itiTable.AddAction(m_itiRect.TableRowIndex, m_itiRect.TableFieldIndex);

						// With separators on, numeric text is stored through SetText and anything
						// else through SetValue.
						if (ItiApp.MainFrame.Document.m_itiTable.m_bSetSeperator)
						{
							if (ItiApp.IsNumeric(Text, true))
							{
								m_itiRect.m_pDocument.m_itiTable.m_sheet.SetText(this.m_itiRect.TableRowIndex, this.m_itiRect.TableFieldIndex, _text);
							}
							else
							{
								m_itiRect.m_pDocument.m_itiTable.m_sheet.SetValue(this.m_itiRect.TableRowIndex, this.m_itiRect.TableFieldIndex, _text);
							}
						}
						else
						{
							m_itiRect.m_pDocument.m_itiTable.m_sheet.SetValue(this.m_itiRect.TableRowIndex, this.m_itiRect.TableFieldIndex, _text);
						}

						// update des others
						Region rgnUpdate = new Region();
						ArrayList listObjects = ItiApp.MainFrame.Document.m_listObjects;
						foreach (ItiDrawObject obj in listObjects)
						{
							if (obj is ItiTableLink)
							{
								ItiTableLink pTableLink = obj as ItiTableLink;
								// The row range includes BeginRow + m_nNumRows.
								if (pTableLink.BeginRow <= m_itiRect.TableRowIndex && m_itiRect.TableRowIndex <= pTableLink.BeginRow + pTableLink.m_nNumRows)
								{
									// Assigning a property to itself runs its setter again, which
									// reloads the object from the sheet.
									pTableLink.BeginRow = pTableLink.BeginRow;

									rgnUpdate.Union(pTableLink.ClipRegion());
								}
							}
							else if (obj is ItiLabelTable)
							{
								((ItiLabelTable)obj).AssignCellLabel();
								((ItiLabelTable)obj).BeginRow = ((ItiLabelTable)obj).BeginRow;
							}
							else if (obj is ItiRect)
							{
								ItiRect pRect = obj as ItiRect;
								// The edited box is skipped; it is refreshed after all its
								// properties are written.
								if (pRect.TableFieldIndex > 0 && (pRect != m_itiRect))
								{
									pRect.Refresh();

									rgnUpdate.Union(pRect.ClipRegion());
								}
							}
							else if (obj is ItiQRCode)
							{
								obj.Refresh();
							}
							else if (obj is ItiCheck)
							{
								ItiCheck pCheck = obj as ItiCheck;
								pCheck.TableFieldIndex = pCheck.TableFieldIndex;
							}
							else if (obj is ItiGroup)
							{
								// Objects inside groups get the same updates as top-level objects.
								ItiGroup pGroup = obj as ItiGroup;
								foreach (ItiDrawObject subobj in pGroup.m_listGroupObject)
								{
									if (subobj is ItiTableLink)
									{
										ItiTableLink pTableLink = subobj as ItiTableLink;
										if (pTableLink.BeginRow <= m_itiRect.TableRowIndex && m_itiRect.TableRowIndex <= pTableLink.BeginRow + pTableLink.m_nNumRows)
										{
											pTableLink.BeginRow = pTableLink.BeginRow;

											rgnUpdate.Union(pTableLink.ClipRegion());
										}
									}
									else if (subobj is ItiLabelTable)
									{
										((ItiLabelTable)subobj).AssignCellLabel();
										((ItiLabelTable)subobj).BeginRow = ((ItiLabelTable)subobj).BeginRow;
									}
									else if (subobj is ItiRect)
									{
										ItiRect pRect = subobj as ItiRect;
										if (pRect.TableFieldIndex > 0 && (pRect != m_itiRect))
										{
											pRect.Refresh();

											rgnUpdate.Union(pRect.ClipRegion());
										}
									}
									else if (subobj is ItiCheck)
									{
										ItiCheck pCheck = subobj as ItiCheck;
										pCheck.TableFieldIndex = pCheck.TableFieldIndex;
									}
									else if (subobj is ItiQRCode)
									{
										subobj.Refresh();
									}
								}
							}
						}

						ItiApp.MainFrame.Workspace.Invalidate(rgnUpdate);
					}
				}

				m_itiRect.fontName = this.fontName;
				m_itiRect.SetMargin(this.GetMargin());
				m_itiRect.Vertical = this.Vertical;
				m_itiRect.AlignTextHorizon = this.AlignTextHorizon;
				m_itiRect.AlignTextVertical = this.AlignTextVertical;
				m_itiRect.LineSpace = this.LineSpace;
				m_itiRect.CharDistance = this.CharDistance;
				m_itiRect.NoWrap = this.NoWrap;
				m_itiRect.FontAutoSize = this.FontAutoSize;

				// Typing new text drops the box's formula. Boxes inside a label table keep it.
				if (strMyText != _text && m_itiRect.IsInLabelTable == false)
				{
					m_itiRect.FormulaText = "";
					m_itiRect.Formula = "";
				}

				m_itiRect.TextFormat = strForSave;

				if (_text.Length > 0)
				{
					string strAdd = _text;
					// Only the last line is offered as a recent word. "abc\ndef" adds "def".
					int nLastReturn = strAdd.LastIndexOf("\n");
					strAdd = strAdd.Substring(nLastReturn + 1, strAdd.Length - nLastReturn - 1);
					if (strAdd.Length > 0)
					{
						strAdd = strAdd.Replace("\n", "");
						strAdd = strAdd.Replace("\r", "");

						// A word already in the list is not added again; new words go to the
						// front.
						if (ItiRegistry.AutoValue.WordListRecent.IndexOf(strAdd) == -1)
						{
							ItiRegistry.AutoValue.WordListRecent.Insert(0, strAdd);

							if (ItiApp.MainFrame.wnd_favourite != null)
							{
								ItiApp.MainFrame.wnd_favourite.LoadWordList();
							}
						}
					}
				}

				// The buffer is cleared so the next box starts empty.
				_text = "";

				// Manually edited date text loses its date format and shift settings. The format
				// string is then written again.
				if (m_itiRect.TextMode == BelneTo.ItiRectTextMode.Date &&
					m_itiRect.Text != strMyText)
				{
					m_itiRect.DateTimeFormat = "";
					m_itiRect.DateTimeFormatStyle = "";
					m_itiRect.DefaultDateFormatState = false;
					m_itiRect.DefaultShiftDateTime = 0;
					m_itiRect.DefaultShiftDateTimeState = false;

					m_itiRect.TextFormat = strForSave;
				}

				ItiApp.MainFrame.FormulaRefresh();
				ItiApp.MainFrame.RefreshObjectRectList();

				m_itiRect.Refresh();
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiApp.MainFrame.UpdateToolStrip();
			}

			// Resets the editor's own text and style lists whether or not anything was saved.
			ParsingFormatString("");

			timerCaret.Stop();
			m_bShowCaret = false;

			if (m_itiRect != null)
			{
				m_itiRect.Invalidate();
			}
			// Detaches the editor; later calls return early at the null check.
			m_itiRect = null;
		}

		public void LoadItiRect()
		{
			if (m_itiRect == null)
				return;

			DefaultFontSizeAutoLimit = m_itiRect.DefaultFontSizeAutoLimit;
			DefaultFontSizeMax = m_itiRect.DefaultFontSizeMax;
			DefaultFontSizeMin = m_itiRect.DefaultFontSizeMin;

			this._fixCharNum = m_itiRect.IsFixCharNum;
			this._numPerRows = m_itiRect.NumPerRows;
			this._numOfRows = m_itiRect.NumOfRows;

			this._typographyUseState = m_itiRect.TypographyUseState;

			this._usePreSuffix = m_itiRect.UsePreSuffix;
			this._prefixText = m_itiRect.PrefixText;
			this._suffixText = m_itiRect.SuffixText;

			m_bIsNumber = m_itiRect.IsTableCellNumber;
			this.m_nTableFieldIndex = m_itiRect.TableFieldIndex;

			this._bvertical = m_itiRect.Vertical;
			this._enumHorzontal = m_itiRect.AlignTextHorizon;
			this._enumVertical = m_itiRect.AlignTextVertical;
			this._linespace = m_itiRect.LineSpace;
			this._chardis = m_itiRect.CharDistance;
			this._bnowrap = m_itiRect.NoWrap;
			this._bautofontsize = m_itiRect.FontAutoSize;

			fontName = m_itiRect.fontName;
			fontSize = m_itiRect.fontSize;
			fontStyle = m_itiRect.fontStyle;
			this.ForeColor = m_itiRect.fontColor;
			// Prefixing "@" selects the font's vertical-writing face.
			this.PromptFont = ItiFont.CreateItiFont((this._bvertical ? "@" : "") + fontName, Convert.ToInt32(this.fontSize), this.fontStyle);

			PromptFontStyle = fontStyle;
			PromptColor = this.ForeColor;

			string strOStr = m_itiRect.OriginalText();
			// For a bound, non-numeric cell the prefix and suffix are put around the stored value,
			// so the editor shows them. SaveItiRect strips them again.
			if (m_itiRect.TableFieldIndex > 0 && m_bIsNumber == false && this.m_nTableFieldIndex != -1)
			{
				if (this.UsePreSuffix)
				{
					strOStr = m_itiRect.UnifiedTextFormat(this.PrefixText + strOStr + this.SuffixText);
				}
				else
				{
					strOStr = m_itiRect.UnifiedTextFormat(strOStr);
				}
			}

			ParsingFormatString(strOStr);
			SetMargin(m_itiRect.GetMargin());

			// The caret starts before the first character and all text is selected, so typing
			// replaces the whole content.
			m_nCaretIdx = -1;
			SelectAll();

			this.timerCaret.Start();

			UpdatePromptFont();
			UpdateCaret(1);

			Focus();
			
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			if (ItiApp.MainFrame.GetObjectPropertyWnd(typeof(BelneTo.Objects.ItiRect)) != null)
				(ItiApp.MainFrame.GetObjectPropertyWnd(typeof(BelneTo.Objects.ItiRect)) as BelneTo.PropSheet.ItiPrpRect).EnableTransparencyCtrl(false); 

			// Empty text gets the plain face name without the vertical "@" marker.
			if (strOStr == null || strOStr == "")
			{
				this.fontName = this.fontName.Replace("@", "");
			}

			ItiApp.MainFrame.ShowProperty(); 
		}

		/// <summary>
		/// Writes the same changes as SaveItiRect, but keeps leading line breaks and writes Text to
		/// the cell without stripping the prefix or suffix. The editor is hidden and detached only
		/// when something changed.
		/// </summary>
		public void ExtractContent()
		{
			if (m_itiRect == null)
				return;

			bool bModified = false;

			bModified |= (m_itiRect.fontName != this.fontName);
			bModified |= (!(m_itiRect.fontSize == this.fontSize));
			bModified |= (!(m_itiRect.fontStyle == this.fontStyle));
			bModified |= (m_itiRect.fontColor != this.ForeColor);
			bModified |= (!(m_itiRect.TableFieldIndex == -1));

			// Uses the text exactly as it stands, so leading line breaks count in the comparison.
			string strForSave = this.MakingFormatString();
			bModified |= (m_itiRect.TextFormat != strForSave);
			bModified |= (m_itiRect.GetMargin() != this.GetMargin());
			bModified |= (!(m_itiRect.Vertical == this.Vertical));
			bModified |= (!(m_itiRect.AlignTextHorizon == this.AlignTextHorizon));
			bModified |= (!(m_itiRect.AlignTextVertical == this.AlignTextVertical));
			bModified |= (!(m_itiRect.LineSpace == this.LineSpace));
			bModified |= (!(m_itiRect.CharDistance == this.CharDistance));
			bModified |= (!(m_itiRect.NoWrap == this.NoWrap));
			bModified |= (!(m_itiRect.FontAutoSize == this.FontAutoSize));

			string strMyText = m_itiRect.Text;
			if (m_itiRect.TextMode == ItiRectTextMode.Formula)
				strMyText = m_itiRect.m_strNumerical;

			if (bModified == true)
			{
				BelneTo.MainClasses.ItiUndoRedoAction.Add(m_itiRect.m_pDocument, 0, int.MaxValue);

				// save text
				m_itiRect.TextFormat = "";

				m_itiRect.fontName = this.fontName;
				m_itiRect.fontSize = this.fontSize;
				m_itiRect.fontStyle = this.fontStyle;
				m_itiRect.fontColor = this.ForeColor;
				// Here only a missing sheet and a field index of 0 or less prevent the cell write;
				// the column count is not checked.
				if (m_itiRect.TableFieldIndex > 0 && m_itiRect.m_pDocument.m_itiTable.m_sheet != null)
				{
					m_itiRect.m_pDocument.m_itiTable.AddAction(m_itiRect.TableRowIndex, m_itiRect.TableFieldIndex);

					if (ItiApp.MainFrame.Document.m_itiTable.m_bSetSeperator)
					{
						if (ItiApp.IsNumeric(Text, true))
						{
							m_itiRect.m_pDocument.m_itiTable.m_sheet.SetText(this.m_itiRect.TableRowIndex, this.m_itiRect.TableFieldIndex, Text);
						}
						else
						{
							m_itiRect.m_pDocument.m_itiTable.m_sheet.SetValue(this.m_itiRect.TableRowIndex, this.m_itiRect.TableFieldIndex, Text);
						}
					}
					else
					{
						m_itiRect.m_pDocument.m_itiTable.m_sheet.SetValue(this.m_itiRect.TableRowIndex, this.m_itiRect.TableFieldIndex, Text);
					}
				}

				m_itiRect.fontName = this.fontName;
				m_itiRect.SetMargin(this.GetMargin());
				m_itiRect.Vertical = this.Vertical;
				m_itiRect.AlignTextHorizon = this.AlignTextHorizon;
				m_itiRect.AlignTextVertical = this.AlignTextVertical;
				m_itiRect.LineSpace = this.LineSpace;
				m_itiRect.CharDistance = this.CharDistance;
				m_itiRect.NoWrap = this.NoWrap;
				m_itiRect.FontAutoSize = this.FontAutoSize;

				m_itiRect.TextFormat = strForSave;

				if (_text.Length > 0)
				{
					string strAdd = _text;
					int nLastReturn = strAdd.LastIndexOf("\n");
					strAdd = strAdd.Substring(nLastReturn + 1, strAdd.Length - nLastReturn - 1);
					if (strAdd.Length > 0)
					{
						strAdd = strAdd.Replace("\n", "");
						strAdd = strAdd.Replace("\r", "");

						if (ItiRegistry.AutoValue.WordListRecent.IndexOf(strAdd) == -1)
						{
							ItiRegistry.AutoValue.WordListRecent.Insert(0, strAdd);

							if (ItiApp.MainFrame.wnd_favourite != null)
							{
								ItiApp.MainFrame.wnd_favourite.LoadWordList();
							}
						}
					}
				}

				_text = "";

				if (m_itiRect.TextMode == BelneTo.ItiRectTextMode.Date &&
					m_itiRect.Text != strMyText)
				{
					m_itiRect.DateTimeFormat = "";
					m_itiRect.DateTimeFormatStyle = "";
					m_itiRect.DefaultDateFormatState = false;
					m_itiRect.DefaultShiftDateTime = 0;
					m_itiRect.DefaultShiftDateTimeState = false;

					m_itiRect.TextFormat = strForSave;
				}

				m_itiRect.Refresh();

				// Detaching and hiding happen only inside the modified branch. An unchanged box
				// stays attached and visible.
				m_itiRect = null;
				this.Enabled = false;
				this.Visible = false;
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiApp.MainFrame.UpdateToolStrip();
			}

			ParsingFormatString("");

			this.timerCaret.Stop();
			m_bShowCaret = false;

			this.Invalidate();
		}

		#endregion // Public
	}
}
