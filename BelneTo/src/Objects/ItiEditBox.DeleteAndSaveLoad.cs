/*
 * Handles deleting characters in the edit box, blinking the caret, the right-click menu, and
 * moving a rectangle's text and settings into and out of the editor. The text is kept in parallel
 * lists: `_text` plus five per-character lists (style, size, bound, name, colour) that must stay
 * the same length. Every deletion removes the same index from all five. `LoadItiRect` copies an
 * attached `m_itiRect` into the editor, selects everything and starts the caret timer.
 * `SaveItiRect` compares the editor with that rectangle, records an undo step and writes any
 * changes back, including a linked spreadsheet cell and the objects that show table data, then
 * stops editing and detaches. When `UsePreSuffix` is on for a non-number field whose table index
 * is not -1, `Delete` keeps the prefix and suffix characters from being deleted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelneTo.MainClasses;
using ItiProLib.Types;

namespace BelneTo.Objects
{
    internal partial class ItiEditBox : System.Windows.Forms.Control, System.ICloneable
    {

        /// <summary>
        /// Returns the layout rectangle of character `nIdx` from `m_rtlistClips`. Empty text gives
        /// the initial caret position, and a negative index gives the first character's rectangle.
        /// An index past the end gives the initial caret position. Any exception is logged and also
        /// gives the initial caret position.
        /// </summary>
        private RectangleF GetBoundOfString(int nIdx)
        {
            try
            {
                if (_text.Length < 1)
                {
                    return GetInitialCaretPosition();
                }
        
                // The clip list must hold one rectangle per character so that list indices match
                // text indices. When the counts differ, `ArrangeText` rebuilds the list before any
                // lookup.
                if (_text.Length != m_rtlistClips.Count)
                    ArrangeText();
                 
                if (_text.Length > 0 && nIdx < 0)
                    return m_rtlistClips[0];

                // The scan returns `m_rtlistClips[nIdx]` when `nIdx` is between 0 and the text
                // length. Larger indices fall through to the initial caret position.
                for (int i = 0; i <= _text.Length; i++)
                {
                    if (i == nIdx)
                        return m_rtlistClips[i];
                }
                return GetInitialCaretPosition();
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
                return GetInitialCaretPosition();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Deletes the selection if there is one. Otherwise it deletes one character next to the
        /// caret: `bNotBack` true removes the character after the caret (index `m_nCaretIdx`+1),
        /// false removes the one before it (index `m_nCaretIdx`) and moves back. `m_nCaretIdx` is
        /// the index of the character left of the caret, so -1 means the caret is before the first
        /// character. After any change the text is re-measured and re-laid out.
        /// </summary>
        void Delete(bool bNotBack)
        {
            // Clamps the selection to the text. For "abc", a begin of 5 becomes 2 and a length of
            // 9 becomes 3. On empty text, `Length`-1 is -1, which `Math.Max` raises to 0.
            m_nSelectLength = Math.Max(0, Math.Min(_text.Length, m_nSelectLength));
            m_nSelectBegin = Math.Max(0, Math.Min(_text.Length - 1, m_nSelectBegin));

            try
            {
                if (m_nSelectLength != 0)
                {
                    // Deletes the selection as-is when prefix and suffix protection does not
                    // apply.
                    if(UsePreSuffix == false
                        || m_bIsNumber
                        || m_nTableFieldIndex == -1)
                    {
                        // If begin plus length runs past the end, `Remove` throws before any list
                        // changes. The catch logs it and the text stays as it was.
                        _text = _text.Remove(m_nSelectBegin, m_nSelectLength);
                        // Removes at the same index each time because every `RemoveAt` shifts the
                        // later entries down by one.
                        for (int i = 0; i < m_nSelectLength; i++)
                        {
                            m_listFontStyle.RemoveAt(m_nSelectBegin);
                            m_listFontSize.RemoveAt(m_nSelectBegin);
                            m_listFontBound.RemoveAt(m_nSelectBegin);
                            m_listFontName.RemoveAt(m_nSelectBegin);
                            m_listFontColor.RemoveAt(m_nSelectBegin);
                        }

                        // The caret ends up just before the removed range, since
                        // `m_nSelectBegin`-1 is the character left of it.
                        m_nCaretIdx = m_nSelectBegin - 1;
                        m_nSelectLength = 0;
                    }
                    else if (UsePreSuffix && m_bIsNumber == false &&
                            m_nTableFieldIndex != -1)
                    {
                        // 전치문자 후치문자의 삭제이면
                        int nBeginIndex = m_nSelectBegin;
                        // Inclusive end index of the selection. For `_text` "[abc]" with prefix
                        // "[" and suffix "]", selecting all gives begin 0 and end 4. The prefix
                        // check moves begin to 1. The suffix check sees 4 >= 5-1 and sets end to
                        // 3, so only "abc" is removed and "[]" remains.
                        int nEndIndex = m_nSelectBegin + m_nSelectLength - 1;
                        if (PrefixText != null)
                        {
                            if (nBeginIndex < PrefixText.Length)
                                nBeginIndex = PrefixText.Length;
                        }
                        if (SuffixText != null)
                        {
                            if (nEndIndex >= (_text.Length - SuffixText.Length))
                                nEndIndex = (_text.Length - SuffixText.Length) - 1;
                        }
                        // If the selection lies entirely inside the prefix or suffix, the clamped
                        // count goes negative. `Remove` then throws and the catch logs it.
                        _text = _text.Remove(nBeginIndex, nEndIndex - nBeginIndex + 1);
                        for (int i = 0; i < (nEndIndex - nBeginIndex + 1); i++)
                        {
                            m_listFontStyle.RemoveAt(nBeginIndex);
                            m_listFontSize.RemoveAt(nBeginIndex);
                            m_listFontBound.RemoveAt(nBeginIndex);
                            m_listFontName.RemoveAt(nBeginIndex);
                            m_listFontColor.RemoveAt(nBeginIndex);
                        }
                        m_nCaretIdx = nBeginIndex - 1;
                        // Only the removed count is taken off the selection length. In the "[abc]"
                        // example, 5-3 leaves a length of 2.
                        m_nSelectLength -= (nEndIndex - nBeginIndex + 1);
                    }
                }
                else
                {
                    // 전치문자 후치문자 설정시 앞쪽 뒤쪽 문자는 지우지 않도록 검사
                    bool bCheckReject = true;
                    // With no selection, `bCheckReject` is cleared when the single character to
                    // delete belongs to the prefix or suffix.
                    if (UsePreSuffix && m_bIsNumber == false &&
                            m_nTableFieldIndex != -1)
                    {
                        if (bNotBack)
                        {
                            if (PrefixText != null)
                            {
                                // A forward delete targets `m_nCaretIdx`+1, which lies in the
                                // prefix when `m_nCaretIdx` < `PrefixText.Length`-1. With prefix
                                // "[", a caret of -1 would delete "[" and is refused.
                                if (m_nCaretIdx < (PrefixText.Length - 1))
                                    bCheckReject = false;
                            }
                            if (SuffixText != null)
                            {
                                // The target `m_nCaretIdx`+1 lies in the suffix when it is at or
                                // past `Length`-`SuffixText.Length`. For "[abc]" with suffix "]",
                                // a caret of 3 gives 3 >= 5-1-1, so the "]" is kept.
                                if (m_nCaretIdx >= (_text.Length - SuffixText.Length - 1))
                                    bCheckReject = false;
                            }
                        }
                        else
                        {
                            if (PrefixText != null)
                            {
                                // A backspace targets `m_nCaretIdx` itself. With prefix "[", a
                                // caret of 0 points at "[" and is refused.
                                if (m_nCaretIdx < (PrefixText.Length))
                                    bCheckReject = false;
                            }
                            if (SuffixText != null)
                            {
                                // For "[abc]", a caret of 4 gives 4 >= 5-1, so a backspace would
                                // hit "]" and is refused.
                                if (m_nCaretIdx >= (_text.Length - SuffixText.Length))
                                    bCheckReject = false;
                            }
                        }
                    }

                    if (bCheckReject)
                    {
                        if (bNotBack)
                        {
                            // Nothing is right of the caret. Returning here also skips the
                            // re-layout below.
                            if (m_nCaretIdx + 1 > _text.Length - 1)
                                return;
                            _text = _text.Remove(m_nCaretIdx + 1, 1);
                            m_listFontStyle.RemoveAt(m_nCaretIdx + 1);
                            m_listFontSize.RemoveAt(m_nCaretIdx + 1);
                            m_listFontBound.RemoveAt(m_nCaretIdx + 1);
                            m_listFontName.RemoveAt(m_nCaretIdx + 1);
                            m_listFontColor.RemoveAt(m_nCaretIdx + 1);
                        }
                        else
                        {
                            // The caret is before the first character, so there is nothing to
                            // erase.
                            if (m_nCaretIdx < 0)
                                return;

                            _text = _text.Remove(m_nCaretIdx, 1);
                            m_listFontStyle.RemoveAt(m_nCaretIdx);
                            m_listFontSize.RemoveAt(m_nCaretIdx);
                            m_listFontBound.RemoveAt(m_nCaretIdx);
                            m_listFontName.RemoveAt(m_nCaretIdx);
                            m_listFontColor.RemoveAt(m_nCaretIdx);

                            // Caret and selection start move back together so a later selection
                            // begins at the new caret.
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
            finally
            {
            }

            // In auto-size mode with empty text, sizing and layout run on a one-character
            // formatted string. The content is then reset to empty, so the computed size and
            // layout come from that character rather than from no text at all.
            if (_bautofontsize)
            {
                if(_text.Length < 1)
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
                // With a fixed font size, the text is measured and the region confirmed before the
                // characters are arranged.
                MeasureFontSize();
                ConfirmRegion();
                ArrangeText();
            }

            UpdatePromptFont();

            UpdateCaret(1);
        }




        /// <summary>
        /// 텍스트 캐럿을 보여준다.
        /// </summary>
        /// <param name="sender">타이머</param>
        /// <param name="e"></param>
        private void timerCaret_Tick(object sender, EventArgs e)
        {
            // The caret blinks only while the editor is in `EDITING` state, even if the timer
            // keeps running.
            if (State != EDITOR_STATE.EDITING)
                return;

            try
            {
                // Flipping the flag and invalidating only the caret area repaints just that spot
                // on each tick.
                m_bShowCaret = !m_bShowCaret;

                // The repaint rectangle starts 2 px left of and above the last caret rectangle,
                // with width and height grown by 2. A caret at (10, 20, 1, 15) invalidates (8, 18,
                // 3, 17).
                Invalidate(new Rectangle(Convert.ToInt32(m_rtOldCaret.Left - 2), Convert.ToInt32(m_rtOldCaret.Top - 2),
                    Convert.ToInt32(m_rtOldCaret.Width + 2), Convert.ToInt32(m_rtOldCaret.Height + 2)));
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
                return;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Handles a right-click passed in from a parent control. `nPosX` and `nPosY` are the
        /// editor's offset within that control and are subtracted to get editor coordinates.
        /// </summary>
        public void MouseProcess(object sender, System.Windows.Forms.MouseEventArgs e, int nPosX, int nPosY)
        {
            if (State != EDITOR_STATE.EDITING)
                return;

            System.Drawing.Point ptMouse = new System.Drawing.Point(e.Location.X - nPosX, e.Location.Y - nPosY);

            // Without a selection, a simulated left mouse-down first moves the caret under the
            // pointer. With a selection, nothing moves, so Cut, Copy and Delete still act on the
            // selected text.
            if (m_nSelectLength == 0)
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, e.Clicks, e.X - nPosX, e.Y - nPosY, e.Delta));
            UpdateContextMenu();
            // The menu is placed at the untranslated point because it is shown relative to
            // `sender`, not to the editor.
            contextMenu.Show(sender as System.Windows.Forms.Control, new Point(e.Location.X, e.Location.Y));
        }

        void contextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (State != EDITOR_STATE.EDITING)
                return;

            // Items are matched by position in the menu, so reordering the menu changes what each
            // click does. Position 4, and any position not listed, does nothing here.
            switch (contextMenu.Items.IndexOf(e.ClickedItem))
            {
                case 0://cut
                    CopyToClipboard();
                    // Cut is a copy followed by `Delete(true)`. With a selection, `Delete` removes
                    // the selected range whatever its argument is.
                    Delete(true);
                    break;

                case 1://copy
                    CopyToClipboard();
                    break;

                case 2://paste
                    PasteFromClipboard();
                    break;

                case 3://delete
                    Delete(true);
                    break;

                case 5://select all
                    SelectAll();
                    break;
            }
            // The property panel is refreshed after every click, including clicks that match no
            // case.
            UpdatePropertyPanel();
        }

        /// <summary>
        /// Commits the edit to `m_itiRect` and ends editing. `bModified` gathers every difference
        /// between the editor and the rectangle. Only then are an undo step, the write-back, the
        /// cell update and the refreshes done. Editing always stops and the rectangle is detached,
        /// so a second call returns at the null check.
        /// </summary>
        public void  SaveItiRect() 
        {
            if(State == EDITOR_STATE.EDITING)
            {
            }
            if (m_itiRect == null) 
                return;

            // The device context is handed back to its `Graphics` before that object reference is
            // dropped.
            if (m_hDCOneself != IntPtr.Zero && m_grpOneself != null)
            {
                m_grpOneself.ReleaseHdc(m_hDCOneself);
                m_hDCOneself = IntPtr.Zero;
            }

            if (m_grpOneself != null)
                m_grpOneself = null;

            bool bModified = false;
            bModified |= (m_itiRect.fontName != fontName);
            bModified |= (m_itiRect.fontSize != fontSize);
            bModified |= (m_itiRect.fontStyle != fontStyle);
            bModified |= (m_itiRect.fontColor != ForeColor);
            // Any rectangle bound to a table field counts as modified, so its cell is rewritten
            // even when nothing visible changed.
            bModified |= m_itiRect.TableFieldIndex != -1;

            // 라벨 텍스트 앞의 리턴 문자 제거
            int nCountReturn = 0;
            // Counts the leading newline characters so they can be dropped. "\n\nab" gives 2 and
            // leaves "ab".
            while(nCountReturn < _text.Length && _text[nCountReturn] == '\n')
            {
                nCountReturn++;
            }

            _text = (nCountReturn > 0)? _text.Substring(nCountReturn) : _text;

            // The format string is built after the trim, so it describes only the kept characters.
            String strTextFormat = MakingFormatString();

            bModified |= (m_itiRect.TextFormat != strTextFormat);
            bModified |= (m_itiRect.GetMargin() != GetMargin());
            bModified |= (m_itiRect.Vertical != Vertical);
            bModified |= (m_itiRect.AlignTextHorizon != AlignTextHorizon);
            bModified |= (m_itiRect.AlignTextVertical != AlignTextVertical);
            bModified |= (m_itiRect.LineSpace != LineSpace);
            bModified |= (m_itiRect.CharDistance != CharDistance);
            bModified |= (m_itiRect.NoWrap != NoWrap);
            bModified |= (m_itiRect.FontAutoSize != FontAutoSize);

            string strOriginalText = m_itiRect.Text;
            // For a formula rectangle, the value to compare against is `m_strNumerical` rather
            // than `Text`.
            if (m_itiRect.TextMode == ItiRectTextMode.Formula)
                strOriginalText = m_itiRect.m_strNumerical;

            if (bModified)
            {
                // The undo step is recorded before any field of the rectangle is written.
                ItiUndoRedoAction.Add(m_itiRect.m_pDocument, 0, int.MaxValue);

                // `TextFormat` is blanked here and set to the new format string further down, once
                // the other properties are in place.
                m_itiRect.TextFormat = "";
                m_itiRect.fontName = fontName;
                m_itiRect.fontSize = fontSize;
                m_itiRect.fontStyle = fontStyle;
                m_itiRect.fontColor = ForeColor;
                // Without a sheet, any table binding is dropped.
                if (m_itiRect.m_pDocument.m_itiTable.m_sheet == null)
                {
                    m_itiRect.TableFieldIndex = -1;
                }
                else
                {
                    // A cell is written only if the field column is from 1 to `ColumnCount`-1, or
                    // a fixed cell has a column above 0. With 5 columns, field columns 1 to 4
                    // qualify.
                    if ((m_itiRect.TableFieldIndex > 0 && m_itiRect.TableFieldIndex <= (m_itiRect.m_pDocument.m_itiTable.m_sheet.ColumnCount - 1))
                        || (m_itiRect.UseFixCell && m_itiRect.TableFixColIndex > 0))
                    {
                        int nRowPos = -1;
                        int nColPos = -1;
                        // A fixed cell uses its own row and column. Otherwise the rectangle's
                        // current row and its field column are used.
                        if (m_itiRect.UseFixCell)
                        {
                            nRowPos = m_itiRect.TableFixRowIndex;
                            nColPos = m_itiRect.TableFixColIndex;
                        }
                        else
                        {
                            nRowPos = m_itiRect.TableRowIndex;
                            nColPos = m_itiRect.TableFieldIndex;
                        }

                        if (UsePreSuffix
                            && m_bIsNumber == false &&
                            m_nTableFieldIndex != -1)
                        {
                            // The prefix and suffix are cut off so the cell holds only the bare
                            // value: "[abc]" with "[" and "]" stores "abc".
                            _text = _text.Substring(PrefixText.Length);
                            _text = _text.Substring(0, _text.Length - SuffixText.Length);
                        }
                        if (m_itiRect.m_pDocument.m_itiTable.m_sheet != null)
                        {
                            if (m_itiRect.m_pDocument.m_itiTable.m_sheet.RowCount > 0)
                            {
                                m_itiRect.m_pDocument.m_itiTable.AddAction(nRowPos, nColPos);

                                CustomCellType cct = m_itiRect.m_pDocument.m_itiTable.m_sheet.GetCellType(nRowPos, nColPos)
                                                        as CustomCellType;
                                // The cell's existing `CustomCellType` is reused when present, so
                                // only its format string changes. Otherwise a new one is created.
                                if (cct == null)
                                    cct = new CustomCellType();

                                int nIntValue;
                                if (ItiApp.MainFrame.Document.m_itiTable.m_bSetSeperator == false)
                                {
                                    // A decimal point stores a double shown with one decimal
                                    // ("0.0", or "#,##0.0" when separators are on). A leading zero
                                    // keeps the value as left-aligned text, so "007" is not stored
                                    // as 7. Other whole numbers become Int32 ("0" or "#,##0"), or a
                                    // double when outside the Int32 range.
                                    if (ItiApp.IsNumeric(Text, true))
                                    {
                                        if (Text.IndexOf(".") >= 0)
                                        {
                                            m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].Value = Convert.ChangeType(_text, TypeCode.Double);
                                            m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            cct.FormatString = "0.0";
                                            m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].CellType = cct;
                                        }
                                        else
                                        {
                                            if (Text[0] == '0')
                                            {
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].Value = _text;
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                                                cct.FormatString = "N";
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].CellType = cct;
                                            }
                                            else
                                            {
                                                // Whole numbers that fit `Int32` are stored as
                                                // `int`. Larger ones, such as "12345678901", fail
                                                // `TryParse` and are stored as `double`.
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].Value = int.TryParse(_text, out nIntValue) ? (object)nIntValue : Convert.ChangeType(_text, TypeCode.Double);
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                                cct.FormatString = "0";
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].CellType = cct;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Non-numeric text is stored unchanged, left-aligned, with
                                        // format "N".
                                        m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].Value = _text;
                                        m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                                        cct.FormatString = "N";
                                        m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].CellType = cct;
                                    }
                                }
                                else
                                {
                                    //
                                    // 세퍼에 대한 문자열 처리
                                    //
                                    if (ItiApp.IsNumeric(Text, true))
                                    {
                                        if (Text.IndexOf(".") >= 0)
                                        {
                                            m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].Value = Convert.ChangeType(_text, TypeCode.Double);
                                            m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                            cct.FormatString = "#,##0.0";
                                            m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].CellType = cct;
                                        }
                                        else
                                        {
                                            if (Text[0] == '0')
                                            {
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].Value = _text;
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                                                cct.FormatString = "N";
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].CellType = cct;
                                            }
                                            else
                                            {
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].Value = int.TryParse(_text, out nIntValue) ? (object)nIntValue : Convert.ChangeType(_text, TypeCode.Double);
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                                cct.FormatString = "#,##0";
                                                m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].CellType = cct;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].Value = _text;
                                        m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                                        cct.FormatString = "N";
                                        m_itiRect.m_pDocument.m_itiTable.m_sheet.Cells[nRowPos, nColPos].CellType = cct;
                                    }
                                }


                                // After the cell changes, the document's objects that show table
                                // data are refreshed. Their areas are collected into one region
                                // and repainted in a single invalidate.
                                Region rgn = new Region();
                                List<ItiDrawObject> listArea = ItiApp.MainFrame.Document.m_listObjects;
                                foreach (ItiDrawObject it in ItiApp.MainFrame.Document.m_listObjects)
                                {
                                    if (it is ItiTableLink)
                                    {
                                        ItiTableLink tlink = it as ItiTableLink;
                                        // A table link is included when the edited row is within
                                        // `BeginRow` to `BeginRow`+`m_nNumRows`, both ends
                                        // inclusive. With `BeginRow` 3 and `m_nNumRows` 2, rows 3
                                        // to 5 match.
                                        if (tlink.BeginRow <= nRowPos && nRowPos <= tlink.BeginRow + tlink.m_nNumRows)
                                        {
                                            tlink.BeginRow = tlink.BeginRow;
                                            rgn.Union(tlink.ClipRegion());
                                        }
                                    }
                                    else if (it is ItiLabelTable)
                                    {
                                        (it as ItiLabelTable).AssignCellLabel();
                                        (it as ItiLabelTable).BeginRow = (it as ItiLabelTable).BeginRow;
                                    }
                                    else if (it is ItiRect)
                                    {
                                        ItiRect rct = it as ItiRect;
                                        // Other rectangles bound to a field or fixed cell are
                                        // refreshed. The edited rectangle is skipped here and
                                        // refreshed after its own properties are written.
                                        if ((rct.TableFieldIndex > 0 || rct.UseFixCell) && rct != m_itiRect)
                                        {
                                            rct.Refresh();
                                            rgn.Union(rct.ClipRegion());
                                        }
                                    }
                                    else if (it is ItiQRCode)
                                    {
                                        it.Refresh();
                                    }
                                    else if (it is ItiBarCode)
                                    {
                                        it.Refresh();
                                    }
                                    else if (it is ItiCheck)
                                    {
                                        ItiCheck itckBox = it as ItiCheck;
                                        itckBox.TableFieldIndex = itckBox.TableFieldIndex;
                                    }
                                    else if (it is ItiGroup)
                                    {
                                        ItiGroup itGrp = it as ItiGroup;
                                        // Group members get the same handling one level down. A
                                        // group nested inside a group falls to the empty branch
                                        // and is not searched.
                                        foreach (ItiDrawObject grpObj in itGrp.m_listGroupObject)
                                        {
                                            if (grpObj is ItiTableLink)
                                            {
                                                ItiTableLink tlink = grpObj as ItiTableLink;
                                                if (tlink.BeginRow <= nRowPos && nRowPos <= tlink.BeginRow + tlink.m_nNumRows)
                                                {
                                                    tlink.BeginRow = tlink.BeginRow;
                                                    rgn.Union(tlink.ClipRegion());
                                                }
                                            }
                                            else if (grpObj is ItiLabelTable)
                                            {
                                                (grpObj as ItiLabelTable).AssignCellLabel();
                                                (grpObj as ItiLabelTable).BeginRow = (grpObj as ItiLabelTable).BeginRow;
                                            }
                                            else if (grpObj is ItiRect)
                                            {
                                                ItiRect rct = grpObj as ItiRect;
                                                if ((rct.TableFieldIndex > 0 || rct.UseFixCell) && rct != m_itiRect )
                                                {
                                                    rct.Refresh();
                                                    rgn.Union(rct.ClipRegion());
                                                }
                                            }
                                            else if (grpObj is ItiCheck)
                                            {
                                                ItiCheck itckBox = grpObj as ItiCheck;
                                                itckBox.TableFieldIndex = itckBox.TableFieldIndex;
                                            }
                                            else if (grpObj is ItiQRCode)
                                            {
                                                grpObj.Refresh();
                                            }
                                            else
                                            {
                                            }
                                        }
                                    }
                                    else
                                    {
                                    }
                                }
                                // One invalidate repaints everything collected from the matched
                                // links and rectangles.
                                ItiApp.MainFrame.Workspace.Invalidate(rgn);
                            }
                        }
                    }
                }
                // These layout properties are written whenever anything changed, including
                // rectangles with no table binding.
                m_itiRect.fontName = fontName;
                m_itiRect.SetMargin(GetMargin());
                m_itiRect.Vertical = Vertical;
                m_itiRect.AlignTextHorizon = AlignTextHorizon;
                m_itiRect.AlignTextVertical = AlignTextVertical;
                m_itiRect.LineSpace = LineSpace;
                m_itiRect.CharDistance = CharDistance;
                m_itiRect.NoWrap = NoWrap;
                m_itiRect.FontAutoSize = FontAutoSize;
                // Text that differs from the original drops the formula, except for rectangles
                // inside a label table.
                if(strOriginalText != _text && !m_itiRect.IsInLabelTable)
                {
                    m_itiRect.FormulaText = "";
                    m_itiRect.Formula = "";
                }
                m_itiRect.TextFormat = strTextFormat;
                // The last line of the text (after the final "\n", or the whole text if there is
                // none) goes to the front of the recent-word list if it is not already there.
                // "ab\ncd" adds "cd".
                if (_text.Length > 0)
                {
                    string strFullString = _text;
                    int nFindIndex = strFullString.LastIndexOf("\n");
                    strFullString = strFullString.Substring(nFindIndex + 1, strFullString.Length - nFindIndex - 1);
                    if (strFullString.Length > 0)
                    {
                        strFullString = strFullString.Replace("\n", "");
                        strFullString = strFullString.Replace("\r", "");
                        if (ItiRegistry.AutoValue.WordListRecent.IndexOf(strFullString) == -1)
                        {
                            ItiRegistry.AutoValue.WordListRecent.Insert(0, strFullString);
                            if (ItiApp.MainFrame.wnd_favourite != null)
                            {
                                // The favourites window, when open, reloads so the new word shows
                                // up.
                                ItiApp.MainFrame.wnd_favourite.LoadWordList();
                            }
                        }
                    }
                }

                // The editor's text is cleared once its content has been written to the rectangle.
                _text = "";

                // When a date rectangle's text has changed, the date format settings are reset and
                // the new format string is applied again.
                if (m_itiRect.TextMode == ItiRectTextMode.Date && m_itiRect.Text != strOriginalText)
                {
                    m_itiRect.DateTimeFormat = "";
                    m_itiRect.DateTimeFormatStyle = "";
                    m_itiRect.DefaultDateFormatState = false;
                    m_itiRect.DefaultShiftDateTime = 0;
                    m_itiRect.DefaultShiftDateTimeState = false;
                    m_itiRect.TextFormat = strTextFormat;
                }
                ItiApp.MainFrame.FormulaRefresh();
                ItiApp.MainFrame.RefreshObjectRectList();
                m_itiRect.Refresh();

                // The document is marked modified and the toolbar is updated only when something
                // changed.
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            // Whether or not anything was saved, the editor's formatted content is emptied, the
            // caret stops and the rectangle is detached.
            ParsingFormatString("");

            timerCaret.Stop();
            m_bShowCaret = false;
            if (m_itiRect != null)
                m_itiRect.Invalidate();
            m_itiRect = null;
        }

        /// <summary>
        /// Starts editing the attached `m_itiRect`, which must be set before the call. It copies
        /// the rectangle's sizing, prefix/suffix, layout and font settings, loads its text, selects
        /// all of it and starts the caret timer.
        /// </summary>
        public void LoadItiRect() 
        {
            if(m_itiRect == null)
                return;

            DefaultFontSizeAutoLimit = m_itiRect.DefaultFontSizeAutoLimit;
            DefaultFontSizeMax = m_itiRect.DefaultFontSizeMax;
            DefaultFontSizeMin = m_itiRect.DefaultFontSizeMin;

            _fixCharNum = m_itiRect.IsFixCharNum;
            _numPerRows = m_itiRect.NumPerRows;
            _numOfRows = m_itiRect.NumOfRows;
            _typographyUseState = m_itiRect.TypographyUseState;
            _usePreSuffix = m_itiRect.UsePreSuffix;
            _prefixText = m_itiRect.PrefixText;
            _suffixText = m_itiRect.SuffixText;
            
            m_bIsNumber = m_itiRect.IsTableCellNumber;
            m_nTableFieldIndex = m_itiRect.TableFieldIndex;

            _bvertical = m_itiRect.Vertical;

            _enumHorzontal = m_itiRect.AlignTextHorizon;
            _enumVertical = m_itiRect.AlignTextVertical;
            _linespace = m_itiRect.LineSpace;
            _chardis = m_itiRect.CharDistance;

            _bnowrap = m_itiRect.NoWrap;
            _bautofontsize = m_itiRect.FontAutoSize;

            fontName = m_itiRect.fontName;
            fontSize = m_itiRect.fontSize;
            fontStyle = m_itiRect.fontStyle;
            ForeColor = m_itiRect.fontColor;

            // In vertical mode, "@" is put before the face name, the Windows convention for
            // vertical-writing fonts.
            PromptFont = ItiFont.CreateItiFont((_bvertical? "@" : "") + fontName, 
                Convert.ToInt32(fontSize),
                fontStyle);
            PromptFontStyle = fontStyle;
            PromptColor = ForeColor;

            string rtText = m_itiRect.OriginalText();

            // For table-bound text fields, the prefix and suffix are wrapped around the loaded
            // text, so the guards in `Delete` find them at the ends. `SaveItiRect` strips them off
            // again.
            if (m_itiRect.TableFieldIndex > 0)
            {
                if (m_bIsNumber == false && m_nTableFieldIndex != -1 )
                {
                    if (UsePreSuffix)
                        rtText = m_itiRect.UnifiedTextFormat(PrefixText + rtText + SuffixText);
                    else
                        rtText = m_itiRect.UnifiedTextFormat(rtText);
                }
            }
            ParsingFormatString(rtText);

            SetMargin(m_itiRect.GetMargin());
            // The caret is set before the first character and then everything is selected, so the
            // first keystroke acts on the whole text.
            m_nCaretIdx = -1;
            SelectAll();

            // The timer only blinks the caret while the state is `EDITING`.
            timerCaret.Start();

            UpdatePromptFont();
            UpdateCaret(1);
            Focus();

            // Double buffering with all painting done in `WM_PAINT` reduces flicker while the
            // caret blinks.
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer,true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);      // reduces flickering
            // The transparency control in the rectangle property window is turned off while
            // editing.
            if (ItiApp.MainFrame.GetObjectPropertyWnd(typeof(ItiRect)) != null)
                (ItiApp.MainFrame.GetObjectPropertyWnd(typeof(ItiRect)) as BelneTo.PropSheet.ItiPrpRect).EnableTransparencyCtrl(false);
            if (string.IsNullOrEmpty(rtText))
            {
                fontName = fontName.Replace("@", "");
            }
            // The property window is shown after all loaded settings are in place, so it reflects
            // the values being edited.
            ItiApp.MainFrame.ShowProperty();
        }
    }
}
