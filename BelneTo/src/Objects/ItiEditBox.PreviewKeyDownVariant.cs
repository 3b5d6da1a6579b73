/*
 * Handles key presses for the in-place text editor before normal key processing, acting on the
 * editor's state. While candidating, F2, Enter or an unmodified printable key switches the editor
 * into editing, unless a mouse button is down, input is not settled, or the selection holds
 * several ItiRect objects or one bound to linked table data. While not editing, Escape and Tab are
 * forwarded to the main frame and arrow keys refresh the property display. While editing, a switch
 * on the key code inserts spaces, toggles styles, resizes fonts, uses the clipboard and moves the
 * caret and selection, sharing m_nCaretIdx, m_nSelectBegin, m_nSelectLength, m_lineEndNumber and
 * the font lists with the layout methods it calls after each change.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using BelneTo.PropSheet;

namespace BelneTo.Objects
{
    partial class ItiEditBox : Control, ICloneable
    {
        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Only the keys tested below move a candidating editor into editing; any other key
            // falls through to the not-editing handling further down.
            if (State == EDITOR_STATE.CANDIDATING)
            {
                // KeyData comparisons mean F2 and Enter count only without modifiers. The ranges
                // accept digits and letters, OEM punctuation from Oem1 up to but excluding
                // OemBackslash, and keypad keys below Divide when NumLock is on, each only without
                // Ctrl or Alt; Shift is allowed, so capitals also start editing.
                if (e.KeyData == (Keys.F2) ||
                    e.KeyData == (Keys.Enter) ||
                    (!e.Control && !e.Alt && 
                    ((e.KeyCode >= (Keys.D0) && e.KeyCode <= (Keys.Z)) ||
                     (e.KeyCode >= (Keys.Oem1) && e.KeyCode < (Keys.OemBackslash)) ||
                     (Control.IsKeyLocked(Keys.NumLock) && (e.KeyCode >= (Keys.NumPad0) && e.KeyCode < (Keys.Divide))))
                     ))
                {
                    // A key pressed while any mouse button is held is ignored, and IsInputKey
                    // stays unset.
                    if (Control.MouseButtons != MouseButtons.None)
                        return;
                    // When ItiPrpRect.m_bInputSettle is false the user sees the resource message
                    // titled with the product name, and the editor stays in candidating.
                    if (!ItiPrpRect.m_bInputSettle)
                    {
                        MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                        return;
                    }
                    //2014/06/02
                    //텍스트의 Unbind상태이거나, 또는 다중선택상태인가를 검토.
                    //다중선택상태라면 텍스트속성변경만 허용한다.
                    int nTextCount = 0;
                    Boolean bTextTable = false;
                    // Counts every selected ItiRect and notes whether any has TableFieldIndex
                    // above -1 while the document's table data is linked; selected objects of
                    // other types are not counted.
                    foreach(ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll)
                    {
                        if (obj is ItiRect)
                        {                            
                            if ((obj as ItiRect).TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked == true)
                            {
                                bTextTable = true;
                            }
                            nTextCount = nTextCount + 1;
                        }
                    }
                    // Either condition leaves the state as is but still claims the key as an input
                    // key, so it reaches the control's own key handling instead of being taken as
                    // a navigation or dialog key.
                    if (nTextCount > 1 || bTextTable == true)
                    {
                        e.IsInputKey = true;
                        return;
                    }
                    // State is read back afterwards rather than assumed, so the workspace is
                    // repainted and the key claimed only if the setter really left the editor in
                    // EDITING.
                    if (State != EDITOR_STATE.EDITING)
                        State = EDITOR_STATE.EDITING;

                    if (State == EDITOR_STATE.EDITING)
                    {
                        ItiApp.MainFrame.Workspace.Invalidate();
                        e.IsInputKey = true;                        
                    }
                    return;
                }
            }
            // Reached for any state other than EDITING, including candidating keys that did not
            // match above. These paths return before the try block, so base.OnPreviewKeyDown is
            // not called for them.
            if (State != EDITOR_STATE.EDITING)
            {
                // Applies only while ItiRegistry.AutoValue.InputTextStatus is false; the mask
                // drops Shift, so Tab and Shift+Tab match but Ctrl or Alt combinations do not.
                if (ItiRegistry.AutoValue.InputTextStatus == false)
                    if (e.KeyData == Keys.Escape || (e.KeyData & ~Keys.Shift) == Keys.Tab)
                    {
                        // Focus moves to the workspace so the main frame's command-key handling
                        // runs with an empty Message while the workspace is focused, then returns
                        // to this control; the key is claimed so it is not also processed as
                        // ordinary navigation.
                        ItiApp.MainFrame.Workspace.Focus();

                        Message msg = new Message();
                        ItiApp.MainFrame.force_ProcessCmdKey(ref msg, e.KeyData);
                        this.Focus();
                        e.IsInputKey = true;
                    }
                // Unmodified arrow keys only refresh the property display through ShowProperty;
                // the caret does not move while not editing.
                if (e.KeyData == Keys.Up || e.KeyData == Keys.Down || e.KeyData == Keys.Left || e.KeyData == Keys.Right)
                {
                    ItiApp.MainFrame.ShowProperty();
                }
                return;
            }
            // Any exception thrown while editing is logged and swallowed, and fields already
            // changed keep their new values. Every return inside the try still runs the finally,
            // so the base handler sees the key on all editing paths.
            try
            {
                int caretpos = -1;
                bool AllowInsert = true;
                // Cases switch on KeyCode, so modifiers are tested separately inside each case;
                // keys without a case, and Z, pass through with no change here.
                switch (e.KeyCode)
                {
                    // Space replaces any selection, then inserts one space after the caret. Each
                    // candidate text is checked with IsValidText before _text changes, and an
                    // invalid result leaves text, caret and font lists untouched.
                    case Keys.Space:
                        if (m_nSelectLength > 0)
                        {
                            this.Delete(true);
                        }

                        // Clamps the caret into -1 .. _text.Length - 1; for empty text this gives
                        // -1, so the next test sends both cases to the prepend branch.
                        m_nCaretIdx = Math.Min(_text.Length - 1, Math.Max(-1, m_nCaretIdx));

                        if (m_nCaretIdx < 0 || _text.Length < 1)
                        {
                            if (!this.IsValidText(" " + _text))
                                return;
                            // For a non-number table field that uses a prefix and suffix, the
                            // space goes right after the prefix instead of at index 0, and the
                            // caret is set so the increment below puts it after the new space.
                            // Example: "No12" with prefix "No" becomes "No 12" and the caret ends
                            // at 2.
                            if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
                            {
                                _text = _text.Substring(0, PrefixText.Length) + " " + _text.Substring(PrefixText.Length, _text.Length - PrefixText.Length);
                                m_nCaretIdx = PrefixText.Length - 1;
                            }
                            else
                                _text = " " + _text;
                        }
                        else
                        {
                            // Example for the plain case: "ab" with caret 0 becomes "a b", and the
                            // increment below moves the caret to 1, just after the space.
                            if (!this.IsValidText(_text.Substring(0, m_nCaretIdx + 1) + ' ' + _text.Substring(m_nCaretIdx + 1, _text.Length - m_nCaretIdx - 1)))
                                return;
                            // Keeps the insertion point out of the prefix and suffix: a caret
                            // inside the prefix moves to its last character, and a caret inside
                            // the suffix moves to the character before it, so the space lands in
                            // the editable middle.
                            if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
                            {
                                if (PrefixText != null)
                                {
                                    if (m_nCaretIdx < PrefixText.Length - 1)
                                    {
                                        m_nCaretIdx = PrefixText.Length - 1;
                                        AllowInsert = true;
                                    }
                                }
                                if (SuffixText != null)
                                {
                                    if (m_nCaretIdx > _text.Length - SuffixText.Length - 1)
                                    {
                                        AllowInsert = true;
                                        m_nCaretIdx = _text.Length - SuffixText.Length - 1;
                                    }
                                }
                            }
                            if (AllowInsert)
                                _text = _text.Substring(0, m_nCaretIdx + 1) + ' ' +
                                        _text.Substring(m_nCaretIdx + 1, _text.Length - m_nCaretIdx - 1);
                        }
                        if (!AllowInsert)
                            return;
                        m_nCaretIdx++;

                        // caretpos is the index of the inserted space, clamped into the text, and
                        // the font lists get their new entry at that index so they stay aligned
                        // with _text. Example: inserting into "ab" after index 0 gives caret 1 and
                        // entry index 1.
                        caretpos = Math.Min(Math.Max(0, m_nCaretIdx), _text.Length - 1);
                        // With no entries yet, one entry built from the control's base font style,
                        // size, name and ForeColor is appended; otherwise the current prompt font
                        // values are inserted.
                        if (m_listFontStyle.Count < 1)
                        {
                            m_listFontStyle.Add(fontStyle);
                            m_listFontSize.Add(fontSize);
                            m_listFontName.Add(fontName);
                            m_listFontColor.Add(ForeColor);
                        }
                        else
                        {
                            m_listFontStyle.Insert(caretpos, PromptFontStyle);
                            m_listFontSize.Insert(caretpos, PromptFont.lfHeight);
                            m_listFontName.Insert(caretpos, PromptFont.lfFaceName);
                            m_listFontColor.Insert(caretpos, PromptColor);
                        }

                        // With automatic font sizing the font is resized before the text is
                        // arranged; otherwise the size is measured and the region confirmed first.
                        // ArrangeText runs last on both paths so layout reflects the new text.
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
                        

                        // Collapses the selection at the new caret, following the begin = caret +
                        // 1 convention.
                        m_nSelectBegin = m_nCaretIdx + 1;
                        m_nSelectLength = 0;

                        UpdatePromptFont();
                        UpdateCaret(1);
                        break;
                    case Keys.Z:
                        break;
                    // Ctrl+B, Ctrl+I, Ctrl+U and Ctrl+K each toggle one style bit: if the
                    // selection style already has it, it is cleared, otherwise set. Without Ctrl
                    // the letter does nothing here.
                    case Keys.B:
                        if (e.Control)
                        {
                            if ((GetSelectionFontStyle() & FontStyle.Bold) == FontStyle.Bold)
                                SetSelectionFontStyle(FontStyle.Bold, false);
                            else
                                SetSelectionFontStyle(FontStyle.Bold, true);
                        }
                        break;
                    case Keys.I:
                        if (e.Control)
                        {
                            if ((GetSelectionFontStyle() & FontStyle.Italic) == FontStyle.Italic)
                                SetSelectionFontStyle(FontStyle.Italic, false);
                            else
                                SetSelectionFontStyle(FontStyle.Italic, true);
                        }
                        break;
                    case Keys.U:
                        if (e.Control)
                        {
                            if ((GetSelectionFontStyle() & FontStyle.Underline) == FontStyle.Underline)
                                SetSelectionFontStyle(FontStyle.Underline, false);
                            else
                                SetSelectionFontStyle(FontStyle.Underline, true);
                        }
                        break;
                    case Keys.K:
                        if (e.Control)
                        {
                            if ((GetSelectionFontStyle() & FontStyle.Strikeout) == FontStyle.Strikeout)
                                SetSelectionFontStyle(FontStyle.Strikeout, false);
                            else
                                SetSelectionFontStyle(FontStyle.Strikeout, true);
                        }
                        break;

                    // Ctrl+[ and Ctrl+] step the font size by 1, while Ctrl+Shift+comma and
                    // Ctrl+Shift+period call the overloads without an argument; each refreshes the
                    // property panel to show the new size. e.Control is also true with Shift held,
                    // so Ctrl+Shift+[ acts like Ctrl+[.
                    case Keys.OemOpenBrackets:	// [
                        if (e.Control)
                        {
                            DecreaseFontSize(1);
                            UpdatePropertyPanel();
                        }
                        break;
                    case Keys.Oemcomma:	// ,
                        if (e.Control && e.Shift)
                        {
                            DecreaseFontSize();
                            UpdatePropertyPanel();
                        }
                        break;
                    case Keys.OemCloseBrackets:	// ]
                        if (e.Control)
                        {
                            IncreaseFontSize(1);
                            UpdatePropertyPanel();
                        }
                        break;
                    case Keys.OemPeriod:	// .
                        if (e.Control && e.Shift)
                        {
                            IncreaseFontSize();
                            UpdatePropertyPanel();
                        }
                        break;

                    // Empty text returns before the Ctrl test, so nothing is copied or cut from
                    // it; Ctrl+V has no such check and can paste into empty text. A plain V
                    // returns early and still reaches the base handler through the finally.
                    case Keys.C:
                        if (_text.Length < 1)
                            return;
                        if (e.Control)
                        {
                            CopyToClipboard();
                        }
                        break;
                    case Keys.V:
                        {
                            if (!e.Control)
                                return;
                            PasteFromClipboard();
                        }
                        break;
                    // Cut copies first and then deletes, so the clipboard already holds the
                    // selection when Delete(true) removes it.
                    case Keys.X:
                        if (_text.Length < 1)
                            return;
                        if (e.Control)
                        {
                            CopyToClipboard();
                            Delete(true);
                        }
                        
                        break;
                    case Keys.A:
                        if (e.Control)
                        {
                            SelectAll();
                        }
                        break;
                    // Empty text returns early, so the index logic below can assume at least one
                    // character.
                    case Keys.Left:
                        if (_text.Length < 1)
                            return;
                        // bHelpVerticalCtrl forces this in-line branch for Up and Down keys
                        // re-sent from vertical layout, and is cleared on use so it affects a
                        // single key.
                        if (_bvertical == false || this.bHelpVerticalCtrl)// 수평편집
                        {
                            if (_text.Length < 1)
                                return;
                            bHelpVerticalCtrl = false;
                            // ModifierKeys is compared for equality, so only Shift alone extends
                            // and only Ctrl alone jumps; Ctrl+Shift+Left acts as a plain Left. The
                            // live keyboard state is read rather than e, which matters when this
                            // method is re-entered with synthetic arguments.
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                if (m_nCaretIdx > -1)
                                {
                                    // With the caret at the selection's end the selection shrinks
                                    // from that end; otherwise it grows leftward from its start.
                                    // Example: no selection, caret 4, begin 5 gives caret 3, begin
                                    // 4, length 1, selecting character 4; with begin 2, length 3,
                                    // caret 4 it gives length 2, caret 3.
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
                                    // Caps the selection at the end of the text.
                                    if (m_nSelectBegin + m_nSelectLength > _text.Length)
                                        m_nSelectLength = _text.Length - m_nSelectBegin;

                                    m_bShowCaret = true;
                                    Invalidate();
                                    UpdatePromptFont();
                                    UpdateCaret(0);
                                }
                            }
                            else if (Control.ModifierKeys == Keys.Control)
                            {
                                // Ctrl+Left starts from the caret, or from just before the
                                // selection, and walks back while the glyph top, compared as
                                // formatted strings, equals the caret glyph's top and the
                                // character is not a newline. Example: in "ab\ncd" with caret 4
                                // the walk passes indices 4 and 3 and stops on the newline at 2,
                                // leaving the caret before 'c'.
                                caretpos = m_nCaretIdx;
                                if (m_nSelectLength != 0)
                                    caretpos = m_nSelectBegin - 1;

                                while (caretpos >= 0 && GetBoundOfString(caretpos).Top.ToString() == GetBoundOfString(m_nCaretIdx).Top.ToString() && _text.Substring(caretpos, 1) != "\n")
                                {
                                    --caretpos;
                                }

                                m_nCaretIdx = Math.Max(-1, caretpos);
                                m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength != 0)
                                    Invalidate();
                                m_nSelectLength = 0;

                                UpdatePromptFont();
                                UpdateCaret(0);
                            }
                            else
                            {
                                // A plain Left with a selection puts the caret just before the
                                // selection start and drops the selection; without one it steps
                                // back one character, never below -1.
                                if (m_nSelectLength != 0)
                                    m_nCaretIdx = m_nSelectBegin - 1;
                                else
                                    m_nCaretIdx--;

                                m_nCaretIdx = Math.Max(-1, m_nCaretIdx);
                                m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                                m_nSelectBegin = m_nCaretIdx + 1;
                                // A repaint is needed only when a highlighted selection
                                // disappears.
                                if (m_nSelectLength != 0)
                                    Invalidate();
                                m_nSelectLength = 0;

                                UpdatePromptFont();
                                UpdateCaret(0);
                            }
                        }
                        else
                        {	// ***** 수직편집 *****
                            // Vertical layout, where Left moves to the next entry of
                            // m_lineEndNumber. begin_idx and end_idx keep the selection as it was
                            // before the caret moves, and bCaretPosLeft is true when the caret
                            // sits at the selection's end, which also holds with no selection.
                            int begin_idx = m_nSelectBegin;
                            int end_idx = m_nSelectBegin + m_nSelectLength;

                            bool bCaretPosLeft = (m_nSelectBegin - 1 + m_nSelectLength == m_nCaretIdx);

                            // Without line data the caret goes to the start.
                            if (m_lineEndNumber.Count == 0)
                            {
                                m_nCaretIdx = -1;
                            }
                            else
                            {
                                int line = 0;
                                float top;
                                for (int l = 0; l < m_lineEndNumber.Count; l++)
                                {
                                    if (m_nCaretIdx < m_lineEndNumber[l])
                                    {
                                        line = l;
                                        break;
                                    }
                                }
                                top = line == 0 ? this.GetBoundOfString(0).Top : this.GetBoundOfString(m_lineEndNumber[line - 1]).Top;
                                for (int i = Math.Max(0, line == 0 ? -1 :
                                    m_lineEndNumber[line - 1]); i <= m_nCaretIdx; ++i)
                                {
                                    top = this.GetBoundOfString(i).Bottom;
                                }

                                // On the last line the caret stays. Otherwise it starts at the
                                // next line's first caret value and advances past each glyph whose
                                // vertical midpoint is at or above that position. Example:
                                // position 40 with next-line midpoints 10, 30, 50 at indices 9,
                                // 10, 11 leaves the caret at 10.
                                if (line < m_lineEndNumber.Count - 1)
                                {
                                    m_nCaretIdx = m_lineEndNumber[line];
                                    for (int i = m_lineEndNumber[line];
                                        i < m_lineEndNumber[line + 1]; ++i)
                                    {
                                        RectangleF b = this.GetBoundOfString(i);
                                        if (top < b.Top + b.Height / 2.0)
                                        {
                                            break;
                                        }
                                        m_nCaretIdx = i;
                                    }
                                }
                            }

                            // Shift re-anchors the selection. If a selection existed and the caret
                            // was at its start, the old end is the anchor and the range runs
                            // between it and caret + 1, smaller bound first; otherwise the old
                            // begin is the anchor and the range runs from it to caret + 1.
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                if (begin_idx != end_idx && !bCaretPosLeft)
                                {
                                    if (end_idx < m_nCaretIdx + 1)
                                    {
                                        m_nSelectBegin = end_idx;
                                        m_nSelectLength = m_nCaretIdx + 1 - end_idx;
                                    }
                                    else
                                    {
                                        m_nSelectBegin = m_nCaretIdx + 1;
                                        m_nSelectLength = end_idx - m_nSelectBegin;
                                    }
                                }
                                else
                                {
                                    m_nSelectBegin = begin_idx;
                                    m_nSelectLength = m_nCaretIdx - m_nSelectBegin + 1;
                                }
                                m_bShowCaret = true;
                                Invalidate();
                            }
                            else
                            {
                                // Without Shift the selection collapses at the caret, repainting
                                // only if a highlighted selection was removed.
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength > 0)
                                {
                                    m_bShowCaret = true;
                                    Invalidate();
                                }
                                m_nSelectLength = 0;
                            }

                            // Caps the selection at the text end before the prompt font, caret and
                            // property panel follow the new position.
                            if (m_nSelectBegin + m_nSelectLength > _text.Length)
                                m_nSelectLength = _text.Length - m_nSelectBegin;

                            UpdatePromptFont();
                            UpdateCaret(0);
                        }
                        UpdatePropertyPanel();
                        break;
                    case Keys.Right:
                        if (_text.Length < 1)
                            return;
                        // Same in-line rules as Left, mirrored to the right.
                        if (_bvertical == false || this.bHelpVerticalCtrl)
                        {
                            bHelpVerticalCtrl = false;
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                // Shift+Right does nothing once the caret is after the last
                                // character. With the caret at the selection's end, or no
                                // selection, the selection grows by one; otherwise it shrinks from
                                // its start. Example: no selection, caret 1, begin 2 gives caret
                                // 2, length 1, selecting character 2.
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

                                    if (m_nSelectBegin + m_nSelectLength > _text.Length)
                                        m_nSelectLength = _text.Length - m_nSelectBegin;

                                    m_bShowCaret = true;
                                    Invalidate();
                                    UpdatePromptFont();
                                    UpdateCaret(0);
                                }
                            }
                            else if (Control.ModifierKeys == Keys.Control)
                            {
                                // Ctrl+Right starts after the selection end or one past the caret
                                // and advances while glyphs stay on the caret's row, stopping
                                // before the text end or a newline. Example: in "ab\ncd" with
                                // caret 0 it starts at 1 and stops because index 2 is a newline,
                                // leaving the caret after 'b'.
                                if (m_nSelectLength != 0)
                                    caretpos = m_nSelectBegin - 1 + m_nSelectLength;
                                else
                                    caretpos = m_nCaretIdx + 1;

                                while (caretpos < _text.Length && GetBoundOfString(caretpos).Top.ToString() == GetBoundOfString(m_nCaretIdx).Top.ToString())
                                {
                                    if (caretpos + 1 == _text.Length)
                                        break;
                                    if (_text.Substring(caretpos + 1, 1) == "\n")
                                        break;
                                    ++caretpos;
                                }

                                m_nCaretIdx = Math.Max(-1, caretpos);
                                m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength != 0)
                                    Invalidate();
                                m_nSelectLength = 0;

                                UpdatePromptFont();
                                UpdateCaret(0);
                            }
                            else
                            {
                                // A plain Right with a selection puts the caret on the selection's
                                // last character and collapses it; otherwise it steps forward one,
                                // clamped to the last index.
                                if (m_nSelectLength != 0)
                                    m_nCaretIdx = m_nSelectBegin - 1 + m_nSelectLength;
                                else
                                    m_nCaretIdx++;

                                m_nCaretIdx = Math.Max(-1, m_nCaretIdx);
                                m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                                m_nSelectBegin = m_nCaretIdx + 1;
                                if (m_nSelectLength != 0)
                                    Invalidate();
                                m_nSelectLength = 0;

                                UpdatePromptFont();
                                UpdateCaret(0);
                            }
                        }
                        else
                        {	// ***** 수직편집 *****
                            int begin_idx = m_nSelectBegin;
                            int end_idx = m_nSelectBegin + m_nSelectLength;

                            // Vertical layout, where Right moves to the previous entry of
                            // m_lineEndNumber, with the same pre-move selection snapshot as the
                            // vertical Left case.
                            bool bCaretPosLeft = (m_nSelectBegin - 1 + m_nSelectLength == m_nCaretIdx);

                            if (m_lineEndNumber.Count == 0)
                            {
                                m_nCaretIdx = -1;
                            }
                            else
                            {
                                // line starts at Count, so a caret at or past the last line end is
                                // treated as lying beyond the last line.
                                int line = m_lineEndNumber.Count;
                                float top;
                                for (int l = 0; l < m_lineEndNumber.Count; l++)
                                {
                                    if (m_nCaretIdx < m_lineEndNumber[l])
                                    {
                                        line = l;
                                        break;
                                    }
                                }
                                top = line == 0 ? this.GetBoundOfString(0).Top : this.GetBoundOfString(m_lineEndNumber[line - 1]).Top;
                                for (int i = Math.Max(0, line == 0 ? -1 :
                                    m_lineEndNumber[line - 1]); i <= m_nCaretIdx; ++i)
                                {
                                    top = this.GetBoundOfString(i).Bottom;
                                }

                                if (line > 0)
                                {
                                    m_nCaretIdx = line == 1 ? -1 : m_lineEndNumber[line - 2];
                                    for (int i = line == 1 ? 0 : m_lineEndNumber[line - 2];
                                        i < m_lineEndNumber[line - 1]; ++i)
                                    {
                                        RectangleF b = this.GetBoundOfString(i);
                                        if (top < b.Top + b.Height / 2.0)
                                        {
                                            break;
                                        }
                                        m_nCaretIdx = i;
                                    }
                                }
                            }

                            // Mirrors the vertical Left case: with a selection and the caret at
                            // its end, the old begin is the anchor; otherwise the old end is, and
                            // the new range runs from caret + 1 to it.
                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                if (begin_idx != end_idx && bCaretPosLeft)
                                {
                                    if (begin_idx > m_nCaretIdx + 1)
                                    {
                                        m_nSelectBegin = m_nCaretIdx + 1;
                                        m_nSelectLength = begin_idx - m_nSelectBegin;
                                    }
                                    else
                                    {
                                        m_nSelectBegin = begin_idx;
                                        m_nSelectLength = m_nCaretIdx - m_nSelectBegin + 1;
                                    }
                                }
                                else
                                {
                                    m_nSelectBegin = m_nCaretIdx + 1;
                                    m_nSelectLength = end_idx - m_nSelectBegin;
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
                            UpdateCaret(0);
                        }
                        UpdatePropertyPanel();
                        break;
                    case Keys.Up:
                        if (_text.Length < 1)
                            return;
                        // Up in horizontal layout moves to the previous line, matching the caret's
                        // horizontal position; in vertical layout it re-enters this method as Left
                        // with bHelpVerticalCtrl set, moving one character along the column.
                        if (_bvertical == false)
                        {
                            int begin_idx = m_nSelectBegin;
                            int end_idx = m_nSelectBegin + m_nSelectLength;

                            // Same pre-move selection snapshot as in the vertical cases.
                            bool bCaretPosLeft = (m_nSelectBegin - 1 + m_nSelectLength == m_nCaretIdx);

                            if (m_lineEndNumber.Count == 0)
                            {
                                m_nCaretIdx = -1;
                            }
                            else
                            {
                                int line = 0;
                                float left;
                                for (int l = 0; l < m_lineEndNumber.Count; l++)
                                {
                                    if (m_nCaretIdx < m_lineEndNumber[l])
                                    {
                                        line = l;
                                        break;
                                    }
                                }
                                left = line == 0 ? this.GetBoundOfString(0).Left : this.GetBoundOfString(m_lineEndNumber[line - 1]).Left;
                                for (int i = Math.Max(0, line == 0 ? -1 :
                                    m_lineEndNumber[line - 1]); i <= m_nCaretIdx; ++i)
                                {
                                    left = this.GetBoundOfString(i).Right;
                                }

                                // On the first line the caret stays. Otherwise it starts before
                                // the previous line and moves past each glyph whose horizontal
                                // midpoint is at or left of the caret position. Example: position
                                // 30 with midpoints 5, 15, 25, 35 puts the caret after the third
                                // glyph.
                                if (line > 0)
                                {
                                    m_nCaretIdx = line == 1 ? -1 : m_lineEndNumber[line - 2];
                                    for (int i = line == 1 ? 0 : m_lineEndNumber[line - 2];
                                        i < m_lineEndNumber[line - 1]; ++i)
                                    {
                                        RectangleF b = this.GetBoundOfString(i);
                                        if (left < b.Left + b.Width / 2.0)
                                        {
                                            break;
                                        }
                                        m_nCaretIdx = i;
                                    }
                                }
                            }

                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                // Shift uses the same anchor rules as the vertical Right case.
                                if (begin_idx != end_idx && bCaretPosLeft)
                                {
                                    if (begin_idx > m_nCaretIdx + 1)
                                    {
                                        m_nSelectBegin = m_nCaretIdx + 1;
                                        m_nSelectLength = begin_idx - m_nSelectBegin;
                                    }
                                    else
                                    {
                                        m_nSelectBegin = begin_idx;
                                        m_nSelectLength = m_nCaretIdx - m_nSelectBegin + 1;
                                    }
                                }
                                else
                                {
                                    m_nSelectBegin = m_nCaretIdx + 1;
                                    m_nSelectLength = end_idx - m_nSelectBegin;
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
                            UpdateCaret(0);
                        }
                        else
                        {	// ***** 수직편집 *****
                            // The synthetic arguments carry no modifiers, but the in-line branch
                            // reads Control.ModifierKeys, so Shift or Ctrl still apply. Returning
                            // here skips the panel refresh below, which the nested Left call
                            // performs, but not the outer finally, so the base handler sees both
                            // argument objects.
                            PreviewKeyDownEventArgs ee = new PreviewKeyDownEventArgs(Keys.Left);
                            bHelpVerticalCtrl = true;
                            OnPreviewKeyDown(ee);
                            return;
                        }
                        UpdatePropertyPanel();
                        break;
                    case Keys.Down:
                        if (_text.Length < 1)
                            return;
                        // Down mirrors Up, moving to the next line in horizontal layout.
                        if (Vertical == false)
                        {
                            int begin_idx = m_nSelectBegin;
                            int end_idx = m_nSelectBegin + m_nSelectLength;

                            bool bCaretPosLeft = (m_nSelectBegin - 1 + m_nSelectLength == m_nCaretIdx);

                            if (m_lineEndNumber.Count == 0)
                            {
                                m_nCaretIdx = -1;
                            }
                            else
                            {
                                int line = 0;
                                float right;
                                for (int l = 0; l < m_lineEndNumber.Count; l++)
                                {
                                    if (m_nCaretIdx < m_lineEndNumber[l])
                                    {
                                        line = l;
                                        break;
                                    }
                                }
                                right = 0;
                                for (int i = Math.Max(0, line == 0 ? -1 :
                                    m_lineEndNumber[line - 1]); i <= m_nCaretIdx; ++i)
                                {
                                    right = this.GetBoundOfString(i).Right;
                                }

                                // On the last line the caret stays; otherwise it scans the next
                                // line as in the vertical Left case, comparing horizontal
                                // midpoints.
                                if (line < m_lineEndNumber.Count - 1)
                                {
                                    m_nCaretIdx = m_lineEndNumber[line];
                                    for (int i = m_lineEndNumber[line];
                                        i < m_lineEndNumber[line + 1]; ++i)
                                    {
                                        RectangleF b = this.GetBoundOfString(i);
                                        if (right < b.Left + b.Width / 2.0)
                                        {
                                            break;
                                        }
                                        m_nCaretIdx = i;
                                    }
                                }
                            }

                            if (Control.ModifierKeys == Keys.Shift)
                            {
                                // Shift anchors as in the vertical Left case: the old end when the
                                // caret was at the selection's start, else the old begin.
                                if (begin_idx != end_idx && !bCaretPosLeft)
                                {
                                    if (end_idx < m_nCaretIdx + 1)
                                    {
                                        m_nSelectBegin = end_idx;
                                        m_nSelectLength = m_nCaretIdx + 1 - end_idx;
                                    }
                                    else
                                    {
                                        m_nSelectBegin = m_nCaretIdx + 1;
                                        m_nSelectLength = end_idx - m_nSelectBegin;
                                    }
                                }
                                else
                                {
                                    m_nSelectBegin = begin_idx;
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
                            UpdateCaret(0);
                        }
                        else
                        {	// ***** 수직편집 *****
                            // Re-enters as Right with bHelpVerticalCtrl set, as the Up case does
                            // with Left.
                            PreviewKeyDownEventArgs ee = new PreviewKeyDownEventArgs(Keys.Right);
                            bHelpVerticalCtrl = true;
                            OnPreviewKeyDown(ee);
                            return;
                        }
                        UpdatePropertyPanel();
                        break;
                    case Keys.Home:
                        if (_text.Length < 1)
                            return;
                        caretpos = m_nCaretIdx;
                        // Ctrl+Home goes to the start of the whole text and collapses the
                        // selection even with Shift, because the Shift handling sits only in the
                        // non-Ctrl path.
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {	// 전체시작
                            caretpos = -1;
                        }
                        else
                        {
                            int line = 0;
                            for (int l = 0; l < m_lineEndNumber.Count; l++)
                            {
                                if (m_nCaretIdx < m_lineEndNumber[l])
                                {
                                    line = l;
                                    break;
                                }
                            }
                            if (line < 1)
                                caretpos = -1;
                            else
                                caretpos = m_lineEndNumber[line - 1];

                            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                            {
                                if (line == 0 || m_lineEndNumber[line - 1] < m_nSelectBegin && m_nSelectBegin <= m_lineEndNumber[line])
                                {
                                    // The selection now runs from the line start to an anchor.
                                    // With the caret at the selection's end the old begin is the
                                    // anchor: begin 7, length 2, caret 8 on ends [5, 12] give
                                    // begin 6, length 1. With the caret at the start, or no
                                    // selection, the old end is the anchor; the last branch uses
                                    // the old caret.
                                    if (m_nSelectBegin < m_nCaretIdx + 1)
                                        m_nSelectLength = m_nSelectBegin - caretpos - 1;
                                    else if (m_nSelectBegin == m_nCaretIdx + 1)
                                        m_nSelectLength = m_nSelectBegin + m_nSelectLength - caretpos - 1;
                                    else
                                        m_nSelectLength = m_nCaretIdx - caretpos;
                                    m_nSelectBegin = caretpos + 1;
                                }
                                else
                                {
                                    // When the selection begins on another line, begin stays and
                                    // the length is recomputed from it to the line-start caret
                                    // value.
                                    m_nSelectLength = caretpos - m_nSelectBegin;
                                }
                                // Shift+Home returns here, having moved the caret without the
                                // collapse below.
                                m_nCaretIdx = caretpos;
                                m_bShowCaret = true;
                                Invalidate();
                                UpdatePromptFont();
                                UpdateCaret(0);
                                UpdatePropertyPanel();
                                return;
                            }
                        }

                        // Ctrl+Home and plain Home collapse the selection at the clamped target.
                        m_nCaretIdx = Math.Max(-1, caretpos);
                        m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                        m_nSelectBegin = m_nCaretIdx + 1;
                        if (m_nSelectLength != 0)
                            Invalidate();
                        m_nSelectLength = 0;

                        UpdatePromptFont();
                        UpdateCaret(0);
                        UpdatePropertyPanel();
                        break;
                    case Keys.End:
                        if (_text.Length < 1)
                            return;
                        caretpos = m_nCaretIdx;
                        // Ctrl+End goes after the last character and collapses the selection even
                        // with Shift.
                        if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                        {	// 전체끝
                            caretpos = _text.Length - 1;
                        }
                        else
                        {
                            int line = 0;
                            for (int l = 0; l < m_lineEndNumber.Count; l++)
                            {
                                if (m_nCaretIdx < m_lineEndNumber[l])
                                {
                                    line = l;
                                    break;
                                }
                            }
                            // Without Ctrl the target is the last caret value of the caret's line.
                            // Example: ends [5, 12] and caret 7 give 11.
                            caretpos = m_lineEndNumber[line] - 1;

                            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                            {
                                if (line == 0 || m_lineEndNumber[line - 1] < m_nSelectBegin && m_nSelectBegin <= m_lineEndNumber[line])
                                {
                                    // With the old begin as anchor the selection runs to the line
                                    // end: begin 8, length 1, caret 8 on ends [5, 12] gives length
                                    // 4, covering 8 to 11.
                                    if (m_nSelectBegin < m_nCaretIdx + 1)
                                        m_nSelectLength = caretpos - m_nSelectBegin + 1;
                                    else if (m_nSelectBegin == m_nCaretIdx + 1)
                                    {
                                        // With the caret at the selection start, or no selection,
                                        // the range is rebuilt from the old selection end.
                                        // Example: no selection, caret 7, begin 8 on ends [5, 12]
                                        // gives begin 8, length 4; begin 8, length 2 gives begin
                                        // 10, length 2.
                                        int begin = Math.Min(m_nSelectBegin + m_nSelectLength - 1, m_lineEndNumber[line] - 1);
                                        m_nSelectLength = Math.Max(caretpos, m_nSelectBegin + m_nSelectLength - 1) - begin;
                                        m_nSelectBegin = begin + 1;
                                    }
                                    else
                                    {
                                        // The remaining case measures from the old selection end
                                        // to the line's last caret value.
                                        int begin = Math.Min(m_nSelectBegin + m_nSelectLength, m_lineEndNumber[line]);
                                        m_nSelectLength = Math.Max(caretpos, m_nSelectBegin + m_nSelectLength) - begin + 1;
                                        m_nSelectBegin = begin;
                                    }
                                }
                                else
                                    m_nSelectLength = caretpos - m_nSelectBegin + 1;
                                // Shift+End returns here without the collapse below.
                                m_nCaretIdx = caretpos;
                                m_bShowCaret = true;
                                Invalidate();
                                UpdatePromptFont();
                                UpdateCaret(0);
                                UpdatePropertyPanel();
                                return;
                            }
                        }

                        // Ctrl+End and plain End collapse the selection at the clamped target.
                        m_nCaretIdx = Math.Max(-1, caretpos);
                        m_nCaretIdx = Math.Min(_text.Length - 1, m_nCaretIdx);
                        m_nSelectBegin = m_nCaretIdx + 1;
                        if (m_nSelectLength != 0)
                            Invalidate();
                        m_nSelectLength = 0;

                        UpdatePromptFont();
                        UpdateCaret(0);
                        UpdatePropertyPanel();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the exception type and stack trace are dropped.
                ItiApp.WriteBJYLogFile(ex.Message);
            }
            finally
            {
                // Runs for every key reaching the editing switch, including early returns, so the
                // base class still raises its PreviewKeyDown event.
                base.OnPreviewKeyDown(e);
            }
        }
    }
}
