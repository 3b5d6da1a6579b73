/*
 * Handles key presses for an in-place text editor control before normal key processing, depending
 * on the editor state. While candidating, F2, Return or a plain printable key switches the box
 * into EDITING, unless a mouse button is down, the value is unsettled, or several rects or a
 * linked table rect are selected. Outside editing, Escape and Tab go to the main frame's
 * command-key handling, and bare arrows refresh the properties. While editing, a switch on the key
 * inserts spaces, toggles styles, resizes fonts, uses the clipboard, and moves the caret and
 * selection over the lines in m_lineEndNumber. In vertical layout, Up and Down re-enter this
 * method as Left and Right through bHelpVerticalCtrl.
 */
#region using

using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using BelneTo;
using BelneTo.PropSheet;
using BelneTo.Properties;

#endregion

namespace BelneTo.Objects
{
    internal partial class ItiEditBox : Control, ICloneable
    {
        /// <summary>
        /// m_nCaretIdx is the index of the character just before the caret, with -1 meaning the
        /// start of the text. A collapsed selection has m_nSelectBegin = m_nCaretIdx + 1 and length
        /// 0, and the movement cases restore that pairing whenever they drop a selection. A return
        /// taken before the try block skips base.OnPreviewKeyDown, so only editing keys reach the
        /// base class. Setting e.IsInputKey marks a key as ordinary input, so it is not
        /// pre-processed as a dialog key.
        /// </summary>
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // A candidating box is not yet editing, and the keys tested below are the ones that
            // open it. Any other key falls through to the non-editing branch further down.
            if (State == EDITOR_STATE.CANDIDATING)
            {
                // Accepted keys are F2 or Return with no modifiers, because KeyData compares the
                // whole value. Also accepted, with neither Ctrl nor Alt, is any key from D0
                // through Z, from OemSemicolon up to but not including OemBackslash, or a keypad
                // key from NumPad0 up to but not including Divide while NumLock is on. Shift is
                // allowed in these ranges, so Shift+A qualifies but Ctrl+A does not.
                if (e.KeyData == Keys.F2 || e.KeyData == Keys.Return ||
                    (!e.Control && !e.Alt &&
                     ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.Z) ||
                      (e.KeyCode >= Keys.OemSemicolon && e.KeyCode < Keys.OemBackslash) ||
                      (Control.IsKeyLocked(Keys.NumLock) && e.KeyCode >= Keys.NumPad0 && e.KeyCode < Keys.Divide))))
                {
                    if (Control.MouseButtons != MouseButtons.None)
                        return; // WndProc()를 통한 Edit박스 생성을 방지한다. (마우스 좌측버튼이 눌러진 상태에서는 Edit박스 생성 못하도록...).
                    // Settle된 측정값이 아니면 수정 못하도록 함.
                    if (!ItiPrpRect.m_bInputSettle)
                    {
                        // The message box keeps the box out of editing, and the key is not marked
                        // as input.
                        MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
                        return;
                    }
                    // Counts every selected ItiRect and notes whether any of them has a table
                    // field index while the document's table data is linked. Other selected object
                    // types are not counted.
                    int nSelectRectCount = 0;
                    bool m_IsTableRect = false;
                    // The selection is read from the main frame's view, so the decision depends on
                    // everything selected in the workspace.
                    foreach (ItiDrawObject o in ItiApp.MainFrame.View.SelctedObjectAll)
                    {
                        if (o is ItiRect)
                        {
                            if (((ItiRect) o).TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
                            {
                                m_IsTableRect = true;
                            }
                            nSelectRectCount++;
                        }
                    }

                    // Several selected rects, or one tied to linked table data, block in-place
                    // editing. The key is still consumed as input, but State stays unchanged.
                    if (nSelectRectCount > 1 || m_IsTableRect)
                    {
                        e.IsInputKey = true;
                    }
                    else
                    {
                        // State is assigned and then read back. The second test returns without
                        // consuming the key if the State setter left the box outside EDITING.
                        if (State != EDITOR_STATE.EDITING)
                        {
                            State = EDITOR_STATE.EDITING;
                        }

                        if (State != EDITOR_STATE.EDITING)
                        {
                            return;
                        }
                        // Invalidates the whole workspace, so it is redrawn with the box in its
                        // new state.
                        ItiApp.MainFrame.Workspace.Invalidate();
                        e.IsInputKey = true;
                    }
                    // The triggering key is not inserted into the text here, and the base handler
                    // is not called for it.
                    return;
                }
            }
            // Reached while candidating with a key that does not trigger editing, or in any other
            // state that is not EDITING.
            if (State != EDITOR_STATE.EDITING)
            {
                // This applies only when InputTextStatus is off. Escape, Tab or Shift+Tab (Shift
                // is masked out before the comparison) is run through the main frame's command-key
                // processing with an empty Message while the workspace holds focus. Focus then
                // returns to this box and the key is consumed.
                if (!ItiRegistry.AutoValue.InputTextStatus)
                {
                    if (e.KeyData == Keys.Escape || (e.KeyData & ~Keys.Shift) == Keys.Tab)
                    {
                        ItiApp.MainFrame.Workspace.Focus();
                        Message m = new Message();
                        ItiApp.MainFrame.force_ProcessCmdKey(ref m, e.KeyData);
                        this.Focus();
                        e.IsInputKey = true;
                    }
                }

                // Only bare arrow keys match, since KeyData includes modifiers. They refresh the
                // property display and are not marked as input.
                if (e.KeyData == Keys.Up || e.KeyData == Keys.Down ||
                    e.KeyData == Keys.Left || e.KeyData == Keys.Right)
                {
                    ItiApp.MainFrame.ShowProperty();
                }
                // Non-editing keys end here without reaching the base handler.
                return;
            }

            // nLen is a scratch index reused by several cases: the slot for new font attributes,
            // the scan position for Ctrl+Left and Ctrl+Right, and the Home and End target.
            int nLen = 0;

            #region	Main Region

            // An exception raised while handling an editing key is logged and swallowed. The
            // finally block passes the event to the base class on every path out of the try,
            // including each case's own return.
            try
            {
                nLen = -1;
                bool bIsAdded = true;

                switch (e.KeyCode)
                {
                        #region Input of Text

                    // Inserts one space after the caret. Any selection is deleted first, the caret
                    // is clamped into -1..Length-1, and the candidate text is checked with
                    // IsValidText. The space is then placed, and the per-character font lists, the
                    // layout and the caret are updated.
                    case Keys.Space:
                        if (m_nSelectLength > 0)
                            Delete(true);

                        // Clamping keeps the Substring arguments below in range, whatever value
                        // the caret held.
                        m_nCaretIdx = Math.Min(_text.Length - 1, Math.Max(-1, m_nCaretIdx));
                        if (m_nCaretIdx < 0 || _text.Length < 1)
                        {
                            // At the start of the text the space is prepended. If IsValidText
                            // rejects the result, the key changes nothing.
                            if (!IsValidText(" " + _text))
                                return;
                            // For a non-numeric table field with prefix and suffix text, the space
                            // goes right after the prefix instead. Example: with prefix "ab", text
                            // "ab12" becomes "ab 12" and the caret is set to 1, so the increment
                            // below puts it on the space at index 2.
                            if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
                            {
                                _text = _text.Substring(0, PrefixText.Length) + " " + _text.Substring(PrefixText.Length);
                                m_nCaretIdx = PrefixText.Length - 1;
                            }
                            else
                                _text = " " + _text;
                        }
                        else
                        {
                            // Mid-text case: the space is tested at the caret position, and the
                            // key does nothing if IsValidText rejects it.
                            if (!IsValidText(_text.Substring(0, m_nCaretIdx + 1) + " " + _text.Substring(m_nCaretIdx + 1, _text.Length - m_nCaretIdx - 1)))
                                return;
                            // When prefix and suffix text are in force, the caret is pulled out of
                            // both fixed parts before inserting. Example: for text "ab12cd" with
                            // suffix "cd" and caret 5, the test 5 > 6 - 2 - 1 = 3 holds, so the
                            // caret becomes 3 and the space lands after "2".
                            if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
                            {
                                if (PrefixText != null && m_nCaretIdx < PrefixText.Length - 1)
                                {
                                    m_nCaretIdx = PrefixText.Length - 1;
                                    bIsAdded = true;
                                }
                                if (SuffixText != null && m_nCaretIdx > _text.Length - SuffixText.Length - 1)
                                {
                                    bIsAdded = true;
                                    m_nCaretIdx = _text.Length - SuffixText.Length - 1;
                                }
                            }
                            if (bIsAdded)
                                _text = _text.Substring(0, m_nCaretIdx + 1) + " " + _text.Substring(m_nCaretIdx + 1, _text.Length - m_nCaretIdx - 1);
                        }
                        if (!bIsAdded)
                            return;
                        
                        // The caret moves onto the new space. nLen is that index clamped into
                        // 0..Length-1, which is where the space's font attributes are inserted so
                        // the lists stay aligned with _text.
                        m_nCaretIdx++;
                        nLen = Math.Min(Math.Max(0, m_nCaretIdx), _text.Length - 1);

                        // m_listFontStyle, m_listFontSize, m_listFontName and m_listFontColor hold
                        // one entry per character, in parallel. With no entries yet, the box's own
                        // font settings and ForeColor are appended. Otherwise the prompt style,
                        // height, face name and colour are inserted at the space's index.
                        if (m_listFontStyle.Count < 1)
                        {
                            m_listFontStyle.Add(fontStyle);
                            m_listFontSize.Add(fontSize);
                            m_listFontName.Add(fontName);
                            m_listFontColor.Add(ForeColor);
                        }
                        else
                        {
                            m_listFontStyle.Insert(nLen, PromptFontStyle);
                            m_listFontSize.Insert(nLen, PromptFont.lfHeight);
                            m_listFontName.Insert(nLen, PromptFont.lfFaceName);
                            m_listFontColor.Insert(nLen, PromptColor);
                        }


                        // With automatic font sizing the font is fitted first. Otherwise the font
                        // is measured and the region confirmed before the text is rearranged, so
                        // the caret update below works on the new layout.
                        if (_bautofontsize)
                        {
                            AutoSizingFont();
                            ArrangeText();
                        }
                        else
                        {
                            MeasureFontSize();
                            ConfirmRegion();
                            ArrangeText();
                        }

                        // The selection collapses just after the new space. UpdateCaret gets 1
                        // here, while the movement keys call it with no argument.
                        m_nSelectBegin = m_nCaretIdx + 1;
                        m_nSelectLength = 0;

                        // Prompt font and caret are refreshed last, after layout, as in the
                        // movement cases.
                        UpdatePromptFont();
                        UpdateCaret(1);
                        return;

                        #endregion

                        #region	Font Style

                    // Ctrl+B, Ctrl+I, Ctrl+U and Ctrl+K each test whether the selection's style
                    // already has the flag, clear it if so and set it otherwise, so repeated
                    // presses toggle. Without Ctrl the letter is not handled here, but the return
                    // still runs the finally block.
                    case Keys.B:	// Bold(굵게)
                        if (e.Control)
                        {
                            if ((GetSelectionFontStyle() & FontStyle.Bold) == FontStyle.Bold)
                                this.SetSelectionFontStyle(FontStyle.Bold, false); // remove 'bold' style
                            else
                                this.SetSelectionFontStyle(FontStyle.Bold, true); // add 'bold' style
                        }
                        return;

                    case Keys.I:	// Italic(기울림)
                        if (e.Control)
                        {
                            if ((GetSelectionFontStyle() & FontStyle.Italic) == FontStyle.Italic)
                                this.SetSelectionFontStyle(FontStyle.Italic, false); // remove 'italic' style
                            else
                                this.SetSelectionFontStyle(FontStyle.Italic, true); // add 'italic' style
                        }
                        return;

                    case Keys.U:	// Underline(밑줄)
                        if (e.Control)
                        {
                            if ((GetSelectionFontStyle() & FontStyle.Underline) == FontStyle.Underline)
                                this.SetSelectionFontStyle(FontStyle.Underline, false); // remove 'underline' style
                            else
                                this.SetSelectionFontStyle(FontStyle.Underline, true); // add 'underline' style
                        }
                        return;

                    case Keys.K:	// Strikeout(가운데줄)
                        if (e.Control)
                        {
                            if ((GetSelectionFontStyle() & FontStyle.Strikeout) == FontStyle.Strikeout)
                                this.SetSelectionFontStyle(FontStyle.Strikeout, false); // remove 'strikeout' style
                            else
                                this.SetSelectionFontStyle(FontStyle.Strikeout, true); // add 'strikeout' style
                        }
                        return;

                    // Ctrl+[ and Ctrl+] pass a step of 1 to DecreaseFontSize and IncreaseFontSize.
                    // Ctrl+Shift+comma and Ctrl+Shift+period call the parameterless overloads.
                    // Each refreshes the property panel afterwards.
                    case Keys.OemOpenBrackets:	// decrease font size
                        if (e.Control)
                        {
                            DecreaseFontSize(1);
                            UpdatePropertyPanel();
                        }
                        return;

                    // Needs both Ctrl and Shift; a comma with fewer modifiers just returns.
                    case Keys.Oemcomma:	// decrease font size
                        if (e.Control && e.Shift)
                        {
                            DecreaseFontSize();
                            UpdatePropertyPanel();
                        }
                        return;

                    case Keys.OemCloseBrackets:	// increase font size
                        if (e.Control)
                        {
                            IncreaseFontSize(1);
                            UpdatePropertyPanel();
                        }
                        return;

                    case Keys.OemPeriod:	// increase font size
                        if (e.Control && e.Shift)
                        {
                            IncreaseFontSize();
                            UpdatePropertyPanel();
                        }
                        return;

                        #endregion

                        #region	Clipboard

                    // Paste needs Ctrl; a plain V only returns.
                    case Keys.V:	// Paste

                        if (!e.Control)
                            return;
                        this.PasteFromClipboard();
                        return;

                    // Cut is CopyToClipboard followed by Delete(true), in that order, so the copy
                    // is made before the content is removed. It needs Ctrl and non-empty text.
                    case Keys.X:	// Cut
                        if (!e.Control)
                            return;
                        if (_text.Length < 1)
                            return;
                        CopyToClipboard();
                        Delete(true);
                        return;

                        #endregion

                    // Copy checks for empty text before checking Ctrl, and both must hold for
                    // CopyToClipboard to run.
                    case Keys.C:	// Copy
                        if (_text.Length < 1)
                            return;
                        if (e.Control)
                        {
                            CopyToClipboard();
                        }
                        return;
                    case Keys.A:    // SelectAll
                        if (e.Control)
                        {
                            SelectAll();
                        }
                        return;
                    // Left has two paths. The horizontal path steps through characters. The
                    // vertical path jumps to the matching position in the next entry of
                    // m_lineEndNumber.
                    case Keys.Left:
                        if (_text.Length < 1)
                            return;
                        // In vertical layout, the horizontal path runs only for a re-entered Up,
                        // which sets bHelpVerticalCtrl.
                        if (!_bvertical || bHelpVerticalCtrl)
                        {
                            if (_text.Length < 1)
                                return;
                            // The flag is cleared at once, so only that single re-entered call
                            // takes the horizontal path.
                            bHelpVerticalCtrl = false;

                            // Control.ModifierKeys reads the live keyboard state rather than
                            // e.Modifiers, so Shift and Ctrl are still seen when Up or Down
                            // re-enter with a bare Keys.Left. Because the test is exact equality,
                            // Shift+Ctrl+Left matches neither modifier branch and does a plain
                            // move.
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                // Shift+Left: if the caret sits at the right end of a non-empty
                                // selection, the selection shrinks by one from the right;
                                // otherwise it grows by one to the left. Example: text "abc" with
                                // caret 2, begin 3 and length 0 gives caret 1, begin 2, length 1,
                                // selecting "c". A second press gives caret 0, begin 1, length 2.
                                // At caret -1 nothing happens.
                                if (m_nCaretIdx > -1)
                                {
                                    if (m_nSelectLength > 0 && m_nSelectBegin - 1 + m_nSelectLength == m_nCaretIdx)
                                    {
                                        m_nSelectLength--;
                                        m_nCaretIdx--;
                                    }
                                    else
                                    {
                                        m_nCaretIdx = Math.Max(-1, m_nCaretIdx - 1);
                                        m_nSelectLength++;
                                        m_nSelectBegin--;
                                    }
                                    // Keeps the selection end within the text.
                                    if (m_nSelectBegin + m_nSelectLength > _text.Length)
                                        m_nSelectLength = _text.Length - m_nSelectBegin;
                                    m_bShowCaret = true;
                                    Invalidate();
                                    UpdatePromptFont();
                                    UpdateCaret();
                                }
                            }
                            else if (Control.ModifierKeys == Keys.Control)
                            {
                                // Ctrl+Left walks back from the caret, or from just before the
                                // selection start. It continues while characters share the caret
                                // character's Top (compared as strings) and are not a newline. The
                                // caret lands on the first character that fails, which is the
                                // start of the visual line, or on -1 if the scan runs out.
                                // Example: "ab\ncd" with caret 4 stops at the newline, index 2, so
                                // the caret sits before "c".
                                nLen = m_nCaretIdx;
                                if (m_nSelectLength != 0)
                                {
                                    nLen = m_nSelectBegin - 1;
                                }
                                for (; nLen >= 0; nLen--)
                                {
                                    if (GetBoundOfString(nLen).Top.ToString() != GetBoundOfString(m_nCaretIdx).Top.ToString())
                                        break;
                                    if (_text.Substring(nLen, 1) == "\n")    // 개행문자는 한문자로 판단한다.
                                        break;
                                }

                                m_nCaretIdx = Math.Max(-1, nLen);
                                m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                                m_nSelectBegin = m_nCaretIdx + 1;
                                // Repaints only when a selection was shown, since a bare caret
                                // move changes no highlighting.
                                if (m_nSelectLength != 0)
                                    Invalidate();
                                m_nSelectLength = 0;

                                UpdatePromptFont();
                                UpdateCaret();
                            }
                            else
                            {
                                // A plain Left collapses a selection onto its left edge. Without a
                                // selection, the caret steps back one, never below -1.
                                if (m_nSelectLength != 0)
                                {
                                    m_nCaretIdx = m_nSelectBegin - 1;
                                }
                                else
                                {
                                    m_nCaretIdx--;
                                }
                                m_nCaretIdx = Math.Max(-1, m_nCaretIdx);
                                m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength != 0)
                                    Invalidate();
                                m_nSelectLength = 0;

                                UpdatePromptFont();
                                UpdateCaret();
                            }
                        }
                        else
                        {
                            // Vertical Left: nLeft and nRight are the selection start and its
                            // exclusive end before the move. bIsRight records whether the caret
                            // sat at the selection's end, which decides the anchor for Shift.
                            int nLeft = m_nSelectBegin;
                            int nRight = m_nSelectBegin + m_nSelectLength;
                            bool bIsRight = m_nSelectBegin - 1 + m_nSelectLength == m_nCaretIdx;

                            // Vertical일 때 좌측 이동 처리
                            if (m_lineEndNumber.Count == 0)
                            {
                                // With no layout lines, the caret goes to the start.
                                m_nCaretIdx = -1;
                            }
                            else
                            {
                                int nLineIndex = 0;
                                // m_nCaretIdx에 위치한 줄을 찾습니다.
                                for (int i = 0; i < m_lineEndNumber.Count; i++)
                                {
                                    if (m_nCaretIdx < m_lineEndNumber[i])
                                    {
                                        nLineIndex = i;
                                        break;
                                    }
                                }

                                //M x-coordinate
                                float nPosM = (nLineIndex == 0) ? GetBoundOfString(0).Top : GetBoundOfString(m_lineEndNumber[nLineIndex - 1]).Top;
                                // nPosM becomes the Bottom of the caret character, found by
                                // walking from the start of its line. If the caret lies before
                                // that line's characters, nPosM keeps the line's Top. It is the
                                // vertical coordinate matched on the next line.
                                for (int i = Math.Max(0, (nLineIndex == 0) ? -1 : m_lineEndNumber[nLineIndex - 1]); i <= m_nCaretIdx; i++)
                                {
                                    // Each step overwrites nPosM, so only the last character's
                                    // edge counts.
                                    nPosM = GetBoundOfString(i).Bottom;
                                }

                                // This runs only when a next line exists. The caret starts at this
                                // line's end number and advances over each next-line character
                                // whose vertical midpoint does not exceed nPosM. Example: nPosM 30
                                // against midpoints 6, 18, 30 and 42 stops before the fourth
                                // character. On the last line the caret keeps its place.
                                if (nLineIndex < m_lineEndNumber.Count - 1)
                                {
                                    m_nCaretIdx = m_lineEndNumber[nLineIndex];
                                    for (int i = m_lineEndNumber[nLineIndex]; i < m_lineEndNumber[nLineIndex + 1]; i++)
                                    {
                                        RectangleF char_rect = GetBoundOfString(i);
                                        if (nPosM < char_rect.Top + char_rect.Height / 2)
                                        {
                                            break;
                                        }
                                        m_nCaretIdx = i;
                                    }
                                }
                            }

                            // Shift: if the selection was non-empty and the caret was at its
                            // start, the old end nRight is the anchor, and the selection spans
                            // between nRight and the new caret in whichever order they fall.
                            // Otherwise the old start nLeft is the anchor and the selection runs
                            // from nLeft through the new caret. Example: nLeft 2 with the caret
                            // moving to 5 gives begin 2, length 4.
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                if (nLeft != nRight && !bIsRight)
                                {
                                    if (nRight < m_nCaretIdx + 1)
                                    {
                                        m_nSelectBegin = nRight;
                                        m_nSelectLength = m_nCaretIdx + 1 - nRight;
                                    }
                                    else
                                    {
                                        m_nSelectBegin = m_nCaretIdx + 1;
                                        m_nSelectLength = nRight - m_nSelectBegin;
                                    }
                                }
                                else
                                {
                                    m_nSelectBegin = nLeft;
                                    m_nSelectLength = m_nCaretIdx - m_nSelectBegin + 1;
                                }
                                m_bShowCaret = true;
                                Invalidate();
                            }
                            else
                            {
                                // Without Shift, the selection collapses at the new caret, with a
                                // repaint only if a selection was shown.
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength > 0)
                                {
                                    m_bShowCaret = true;
                                    Invalidate();
                                }
                                m_nSelectLength = 0;
                            }

                            #region 버그 수정 - 내용: "가나다라마라마l"에서 l왼쪽에 커서가 있는 상태에서 Shift+Ctrl+Left를 누르면 DB Error 발생하는 버그 수정
                            // Trims the length so that begin plus length never passes the end of
                            // the text, whatever the vertical move produced.
                            if (m_nSelectBegin + m_nSelectLength > _text.Length)
                                m_nSelectLength = _text.Length - m_nSelectBegin;
                            #endregion 버그 수정

                            UpdatePromptFont();
                            UpdateCaret();
                        }

                        // Refreshes the property panel after every Left that reached either path.
                        UpdatePropertyPanel();
                        return;

                    // Right mirrors Left: it steps forward horizontally, or in vertical layout
                    // jumps to the matching position in the previous entry of m_lineEndNumber.
                    case Keys.Right:
                        if (_text.Length < 1)
                            return;
                        if (!_bvertical || bHelpVerticalCtrl)
                        {
                            bHelpVerticalCtrl = false;
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                // Shift+Right: a collapsed selection counts as having the caret at
                                // its right end, so it grows. If the caret was at the left end of
                                // a selection, the selection loses its first character instead.
                                // Nothing happens when the caret is already on the last character.
                                if (m_nCaretIdx < _text.Length - 1)
                                {
                                    if (m_nSelectBegin - 1 + m_nSelectLength == m_nCaretIdx)
                                    {
                                        m_nSelectLength++;
                                        m_nCaretIdx++;
                                    }
                                    else
                                    {
                                        m_nCaretIdx = Math.Min(_text.Length, m_nCaretIdx + 1);
                                        m_nSelectLength--;
                                        m_nSelectBegin++;
                                    }
                                    // 버그 수정: "테스트" 다음에 스페이스 입력 후 Shift+Right 입력시 "테스트"의 다음 위치에서 선택영역이 생기는 버그 수정
                                    if (m_nSelectBegin + m_nSelectLength > _text.Length)
                                    {
                                        m_nSelectLength = _text.Length - m_nSelectBegin;
                                    }
                                    m_bShowCaret = true;
                                    Invalidate();
                                    UpdatePromptFont();
                                    UpdateCaret();
                                }
                            }
                            else if (Control.ModifierKeys == Keys.Control)
                            {
                                // Ctrl+Right scans forward from the last selected character, or
                                // from the character after the caret, while characters keep the
                                // caret character's Top. It stops on the last character or just
                                // before a newline, so the caret ends at the end of the visual
                                // line. Example: "ab\ncd" with caret 0 stops at index 1, before
                                // the newline.
                                if (m_nSelectLength != 0)
                                {
                                    nLen = m_nSelectBegin - 1 + m_nSelectLength;
                                }
                                else
                                {
                                    nLen = m_nCaretIdx + 1;
                                }
                                for (; nLen < _text.Length; nLen++)
                                {
                                    if (GetBoundOfString(nLen).Top.ToString() != GetBoundOfString(m_nCaretIdx).Top.ToString())
                                        break;

                                    if (nLen + 1 == _text.Length)
                                        break;
                                    if (_text.Substring(nLen + 1, 1) == "\n")
                                        break;

                                }

                                m_nCaretIdx = Math.Max(-1, nLen);
                                m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength != 0)
                                    Invalidate();
                                m_nSelectLength = 0;

                                UpdatePromptFont();
                                UpdateCaret();
                            }
                            else
                            {
                                // A plain Right collapses a selection onto its right edge, or
                                // steps one forward, capped at the last character.
                                if (m_nSelectLength != 0)
                                {
                                    m_nCaretIdx = m_nSelectBegin - 1 + m_nSelectLength;
                                }
                                else
                                {
                                    m_nCaretIdx++;
                                }
                                m_nCaretIdx = Math.Max(-1, m_nCaretIdx);
                                m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength != 0)
                                    Invalidate();
                                m_nSelectLength = 0;

                                UpdatePromptFont();
                                UpdateCaret();
                            }
                        }
                        else
                        {
                            // Vertical Right captures the same nLeft, nRight and bIsRight as
                            // vertical Left before moving.
                            int nLeft = m_nSelectBegin;
                            int nRight = m_nSelectBegin + m_nSelectLength;
                            bool bIsRight = m_nSelectBegin - 1 + m_nSelectLength == m_nCaretIdx;

                            // Vertical일 때 우측 이동 처리
                            if (m_lineEndNumber.Count == 0)
                            {
                                m_nCaretIdx = -1;
                            }
                            else
                            {
                                // A caret past every end number defaults to the line count here,
                                // so the jump below targets the last line.
                                int nLineCount = m_lineEndNumber.Count;
                                // m_nCaretIdx에 위치한 줄을 찾습니다.
                                for (int i = 0; i < m_lineEndNumber.Count; i++)
                                {
                                    if (m_nCaretIdx < m_lineEndNumber[i])
                                    {
                                        nLineCount = i;
                                        break;
                                    }
                                }

                                //M x-coordinate
                                float nPosM = (nLineCount == 0) ? GetBoundOfString(0).Top : GetBoundOfString(m_lineEndNumber[nLineCount - 1]).Top;
                                // nPosM ends as the Bottom of the caret character within its line,
                                // or that line's Top if the caret precedes it.
                                for (int i = Math.Max(0, (nLineCount == 0) ? -1 : m_lineEndNumber[nLineCount - 1]); i <= m_nCaretIdx; i++)
                                {
                                    nPosM = GetBoundOfString(i).Bottom;
                                }

                                if (nLineCount > 0)
                                {
                                    m_nCaretIdx = (nLineCount == 1) ? -1 : m_lineEndNumber[nLineCount - 2];
                                    for (int i = (nLineCount == 1) ? 0 : m_lineEndNumber[nLineCount - 2];
                                         i < m_lineEndNumber[nLineCount - 1]; i++)
                                    {
                                        RectangleF char_rect = GetBoundOfString(i);
                                        if (nPosM < char_rect.Top + char_rect.Height / 2)
                                        {
                                            break;
                                        }
                                        m_nCaretIdx = i;
                                    }
                                }
                            }

                            // Shift: if a non-empty selection had the caret at its end, the old
                            // start nLeft is the anchor, and the selection covers nLeft and the
                            // new caret in order. Otherwise the old end nRight is kept, and the
                            // selection runs from just after the new caret up to nRight.
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                if (nLeft != nRight && bIsRight != false)
                                {
                                    if (nLeft > m_nCaretIdx + 1)
                                    {
                                        m_nSelectBegin = m_nCaretIdx + 1;
                                        m_nSelectLength = nLeft - (m_nCaretIdx + 1);
                                    }
                                    else
                                    {
                                        m_nSelectBegin = nLeft;
                                        m_nSelectLength = m_nCaretIdx - m_nSelectBegin + 1;
                                    }
                                }
                                else
                                {
                                    m_nSelectBegin = m_nCaretIdx + 1;
                                    m_nSelectLength = nRight - m_nSelectBegin;
                                }
                                m_bShowCaret = true;
                                Invalidate();
                            }
                            else
                            {
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength > 0)
                                {
                                    m_bShowCaret = true;
                                    Invalidate();
                                }
                                m_nSelectLength = 0;
                            }

                            if (m_nSelectBegin + m_nSelectLength > _text.Length)
                                m_nSelectLength = _text.Length - m_nSelectBegin;

                            UpdatePromptFont();
                            UpdateCaret();
                        }

                        UpdatePropertyPanel();
                        return;

                    // Horizontal Up moves to the previous line at the same x position. In vertical
                    // layout it becomes a re-entered Left.
                    case Keys.Up:
                        if (_text.Length < 1)
                            return;

                        if (!_bvertical)
                        {
                            // Here nRight holds the selection start and nLeft its exclusive end,
                            // the reverse of the vertical branches.
                            int nRight = m_nSelectBegin;
                            int nLeft = m_nSelectBegin + m_nSelectLength;
                            bool bIsRight = m_nSelectBegin - 1 + m_nSelectLength == m_nCaretIdx;

                            // Vertical이 아닌 경우 처리
                            if (m_lineEndNumber.Count == 0)
                            {
                                m_nCaretIdx = -1;
                            }
                            else
                            {
                                int nLineCount = 0;
                                // m_nCaretIdx에 위치한 줄을 찾습니다.
                                for (int i = 0; i < m_lineEndNumber.Count; i++)
                                {
                                    if (m_nCaretIdx < m_lineEndNumber[i])
                                    {
                                        nLineCount = i;
                                        break;
                                    }
                                }

                                //M x-coordinate
                                float nPosM = (nLineCount == 0) ? GetBoundOfString(0).Left : GetBoundOfString(m_lineEndNumber[nLineCount - 1]).Left;
                                // nPosM ends as the Right edge of the caret character, or as the
                                // Left of the line's first character when the caret precedes it.
                                for (int i = Math.Max(0, (nLineCount == 0) ? -1 : m_lineEndNumber[nLineCount - 1]); i <= m_nCaretIdx; i++)
                                {
                                    nPosM = GetBoundOfString(i).Right;
                                }

                                if (nLineCount > 0)
                                {
                                    m_nCaretIdx = (nLineCount == 1) ? -1 : m_lineEndNumber[nLineCount - 2];
                                    for (int i = (nLineCount == 1) ? 0 : m_lineEndNumber[nLineCount - 2];
                                         i < m_lineEndNumber[nLineCount - 1]; i++)
                                    {
                                        RectangleF char_rect = GetBoundOfString(i);
                                        if (nPosM < char_rect.Left + char_rect.Width / 2)
                                        {
                                            break;
                                        }
                                        m_nCaretIdx = i;
                                    }
                                }
                            }

                            // Shift: if a selection had the caret at its end, the start nRight is
                            // the anchor, and the selection spans between it and the new caret.
                            // Otherwise the end nLeft stays, and the selection begins just after
                            // the new caret.
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                if (nRight != nLeft && bIsRight != false)
                                {
                                    if (nRight > m_nCaretIdx + 1)
                                    {
                                        m_nSelectBegin = m_nCaretIdx + 1;
                                        m_nSelectLength = nRight - (m_nCaretIdx + 1);
                                    }
                                    else
                                    {
                                        m_nSelectBegin = nRight;
                                        m_nSelectLength = m_nCaretIdx - m_nSelectBegin + 1;
                                    }
                                }
                                else
                                {
                                    m_nSelectBegin = m_nCaretIdx + 1;
                                    m_nSelectLength = nLeft - m_nSelectBegin;
                                }
                                m_bShowCaret = true;
                                Invalidate();
                            }
                            else
                            {
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength > 0)
                                {
                                    m_bShowCaret = true;
                                    Invalidate();
                                }
                                m_nSelectLength = 0;
                            }

                            if (m_nSelectBegin + m_nSelectLength > _text.Length)
                                m_nSelectLength = _text.Length - m_nSelectBegin;

                            UpdatePromptFont();
                            UpdateCaret();
                        }
                        else
                        {
                            // Sets the flag and re-enters with a synthesized Keys.Left, so the
                            // horizontal Left path steps along the column. The synthesized event
                            // carries no modifiers, which is why Left reads Control.ModifierKeys.
                            // The inner call refreshes the property panel itself, and both the
                            // inner and the outer finally blocks call the base handler.
                            bHelpVerticalCtrl = true;
                            this.OnPreviewKeyDown(new PreviewKeyDownEventArgs(Keys.Left));
                            return;
                        }
                        UpdatePropertyPanel();
                        return;

                    // Down mirrors Up toward the next line, testing the Vertical property. In
                    // vertical layout it re-enters as Right.
                    case Keys.Down:
                        if (_text.Length < 1)
                            return;

                        if (!Vertical)
                        {
                            int nRight = m_nSelectBegin;
                            int nLeft = m_nSelectBegin + m_nSelectLength;
                            bool bIsRight = m_nSelectBegin - 1 + m_nSelectLength == m_nCaretIdx;

                            // Vertical이 아닌 경우 처리
                            if (m_lineEndNumber.Count == 0)
                            {
                                m_nCaretIdx = -1;
                            }
                            else
                            {
                                int nLineCount = 0;
                                // m_nCaretIdx에 위치한 줄을 찾습니다.
                                for (int i = 0; i < m_lineEndNumber.Count; i++)
                                {
                                    if (m_nCaretIdx < m_lineEndNumber[i])
                                    {
                                        nLineCount = i;
                                        break;
                                    }
                                }

                                //M x-coordinate
                                float nPosM = 0;
                                // nPosM starts at 0 and ends as the Right edge of the caret
                                // character. When the caret precedes its line's characters it
                                // stays 0, so the first midpoint test breaks and the caret is left
                                // at this line's end number.
                                for (int i = Math.Max(0, (nLineCount == 0) ? -1 : m_lineEndNumber[nLineCount - 1]); i <= m_nCaretIdx; i++)
                                {
                                    nPosM = GetBoundOfString(i).Right;
                                }

                                // This runs only when a next line exists. The caret starts at this
                                // line's end number and walks the next line by horizontal
                                // midpoint, as Up does.
                                if (nLineCount < m_lineEndNumber.Count - 1)
                                {
                                    m_nCaretIdx = m_lineEndNumber[nLineCount];
                                    for (int i = m_lineEndNumber[nLineCount]; i < m_lineEndNumber[nLineCount + 1]; i++)
                                    {
                                        RectangleF nRect = GetBoundOfString(i);
                                        if (nPosM < nRect.Left + nRect.Width / 2)
                                        {
                                            break;
                                        }
                                        m_nCaretIdx = i;
                                    }
                                }
                            }

                            // Shift: if a selection had the caret at its start, the end nLeft is
                            // the anchor, and the selection spans between nLeft and the new caret
                            // in order. Otherwise the start nRight is the anchor, and the
                            // selection runs from nRight through the new caret.
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                if (nRight != nLeft && !bIsRight)
                                {
                                    if (nLeft < m_nCaretIdx + 1)
                                    {
                                        m_nSelectBegin = nLeft;
                                        m_nSelectLength = m_nCaretIdx + 1 - nLeft;
                                    }
                                    else
                                    {
                                        m_nSelectBegin = m_nCaretIdx + 1;
                                        m_nSelectLength = nLeft - m_nSelectBegin;
                                    }
                                }
                                else
                                {
                                    m_nSelectBegin = nRight;
                                    m_nSelectLength = m_nCaretIdx - m_nSelectBegin + 1;
                                }
                                m_bShowCaret = true;
                                Invalidate();
                            }
                            else
                            {
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength > 0)
                                {
                                    m_bShowCaret = true;
                                    Invalidate();
                                }
                                m_nSelectLength = 0;
                            }

                            if (m_nSelectBegin + m_nSelectLength > _text.Length)
                                m_nSelectLength = _text.Length - m_nSelectBegin;

                            UpdatePromptFont();
                            UpdateCaret();
                        }
                        else
                        {
                            // Same re-entry as Up, but with Keys.Right.
                            bHelpVerticalCtrl = true;
                            this.OnPreviewKeyDown(new PreviewKeyDownEventArgs(Keys.Right));
                            return;
                        }
                        UpdatePropertyPanel();
                        return;

                    // With Ctrl, Home sends the caret to -1, before the first character, and
                    // collapses the selection without looking at Shift. Otherwise the target is
                    // the previous line's end number, or -1 on the first line.
                    case Keys.Home:
                        if (_text.Length < 1)
                            return;
                        nLen = m_nCaretIdx;
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            nLen = -1;
                        }
                        else
                        {	// 해당 라인의 맨 앞으로 커서를 이동!
                            int nLineNo = 0;
                            for (int i = 0; i < m_lineEndNumber.Count; i++)
                            {
                                if (m_nCaretIdx < m_lineEndNumber[i])
                                {
                                    nLineNo = i;
                                    break;
                                }
                            }
                            if (nLineNo < 1)
                            {
                                nLen = -1;
                            }
                            else
                            {
                                nLen = m_lineEndNumber[nLineNo - 1];
                            }
                            // Shift + Home
                            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                            {
                                // On the first line, or when the selection starts inside the
                                // current line, the new selection runs from nLen + 1. Its far edge
                                // depends on where the caret was: just before the old start if the
                                // caret was past it, the old end if the caret sat at the start, or
                                // the caret itself otherwise. Example: collapsed caret 5, begin 6
                                // and nLen 2 give length 6 + 0 - 2 - 1 = 3 and begin 3, selecting
                                // indices 3 to 5.
                                if ((nLineNo == 0) || (m_lineEndNumber[nLineNo - 1] < m_nSelectBegin && m_nSelectBegin <= m_lineEndNumber[nLineNo]))
                                {
                                    if (m_nSelectBegin < m_nCaretIdx + 1)
                                    {
                                        m_nSelectLength = m_nSelectBegin - nLen - 1;
                                    }
                                    else if (m_nSelectBegin == m_nCaretIdx + 1)
                                    {
                                        m_nSelectLength = m_nSelectBegin + m_nSelectLength - nLen - 1;
                                    }
                                    else
                                    {
                                        m_nSelectLength = m_nCaretIdx - nLen;
                                    }
                                    m_nSelectBegin = nLen + 1;
                                }
                                else
                                {
                                    // A selection that starts outside the current line keeps its
                                    // start and is given length nLen - m_nSelectBegin.
                                    m_nSelectLength = nLen - m_nSelectBegin;
                                }
                                // Shift+Home returns early, so the collapse below is skipped.
                                m_nCaretIdx = nLen;
                                m_bShowCaret = true;
                                Invalidate();
                                UpdatePromptFont();
                                UpdateCaret();
                                UpdatePropertyPanel();
                                return;
                            }
                        }
                        // Without Shift, or with Ctrl, the caret is clamped into -1..Length-1 and
                        // the selection collapses after it.
                        m_nCaretIdx = Math.Max(-1, nLen);
                        m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                        m_nSelectBegin = m_nCaretIdx + 1;
                        if (m_nSelectLength != 0)
                            Invalidate();
                        m_nSelectLength = 0;

                        UpdatePromptFont();
                        UpdateCaret();
                        UpdatePropertyPanel();
                        return;

                    // With Ctrl, End targets the last character. Otherwise the target is the
                    // current line's end number minus one, which is the highest caret index the
                    // line lookup assigns to that line.
                    case Keys.End:
                        if (_text.Length < 1)
                            return;
                        nLen = m_nCaretIdx;
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {
                            nLen = _text.Length - 1;
                        }
                        else
                        {	// 해당 라인의 맨 뒤로 커서를 이동!
                            int nLineNo = 0;
                            for (int i = 0; i < m_lineEndNumber.Count; i++)
                            {
                                if (m_nCaretIdx < m_lineEndNumber[i])
                                {
                                    nLineNo = i;
                                    break;
                                }
                            }

                            nLen = m_lineEndNumber[nLineNo] - 1;
                            // Shift + End
                            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                            {
                                if ((nLineNo == 0) || (m_lineEndNumber[nLineNo - 1] < m_nSelectBegin && m_nSelectBegin <= m_lineEndNumber[nLineNo]))
                                {
                                    // nLen가 속한 줄 안에서만 선택영역을 늘림
                                    if (m_nSelectBegin < m_nCaretIdx + 1)
                                    {
                                        m_nSelectLength = nLen - m_nSelectBegin + 1;
                                    }
                                    else if (m_nSelectBegin == m_nCaretIdx + 1)
                                    {
                                        int nR = Math.Min(m_nSelectBegin + m_nSelectLength - 1,
                                                          m_lineEndNumber[nLineNo] - 1);
                                        m_nSelectLength = Math.Max(nLen, m_nSelectBegin + m_nSelectLength - 1) - nR;
                                        m_nSelectBegin = nR + 1;
                                    }
                                    else
                                    {
                                        int nL = Math.Min(m_nSelectBegin + m_nSelectLength, m_lineEndNumber[nLineNo]);
                                        m_nSelectLength = Math.Max(nLen, m_nSelectBegin + m_nSelectLength) - nL + 1;
                                        m_nSelectBegin = nL;
                                    }
                                }
                                else
                                {
                                    // A selection that starts outside this line keeps its start
                                    // and now reaches through nLen.
                                    m_nSelectLength = nLen - m_nSelectBegin + 1;
                                }
                                // As with Home, Shift+End returns early and skips the collapse.
                                m_nCaretIdx = nLen;
                                m_bShowCaret = true;
                                Invalidate();
                                UpdatePromptFont();
                                UpdateCaret();
                                UpdatePropertyPanel();
                                return;
                            }
                        }

                        // Plain End or Ctrl+End clamps the caret and collapses the selection after
                        // it.
                        m_nCaretIdx = Math.Max(-1, nLen);
                        m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                        m_nSelectBegin = m_nCaretIdx + 1;
                        if (m_nSelectLength != 0)
                            Invalidate();
                        m_nSelectLength = 0;

                        UpdatePromptFont();
                        UpdateCaret();
                        UpdatePropertyPanel();
                        return;

                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, and the exception is swallowed, so any fields
                // changed before the failure keep their new values.
                ItiApp.WriteBJYLogFile(ex.Message);
            }
            finally
            {
                // Runs on every exit from the try, including each case's return, so every editing
                // key, handled or not, also reaches the base class.
                base.OnPreviewKeyDown(e);
            }


            #endregion
        }

    }
}
