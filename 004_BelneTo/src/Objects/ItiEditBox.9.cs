using System;
using System.Windows.Forms;
using System.Drawing;

using BelneTo.Dialogs;

namespace BelneTo.Objects
{
    /// <summary>
    /// <<텍스트개체>>의 편집상자 클라스
    /// </summary>
    internal partial class ItiEditBox : System.Windows.Forms.Control, ICloneable
    {
        #region 이벤트처리 - 키,마우스,표시,글자

        /// <summary>
        /// 컨트롤의 키값을 처리
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            // When not editing, keys are routed to the main frame's command handling with the
            // workspace focused, and then focus returns here. Returning false reports the key as
            // not handled by this box.
            if (this.State != EDITOR_STATE.EDITING)
            {
                BelneTo.ItiApp.MainFrame.Workspace.Focus();
                BelneTo.ItiApp.MainFrame.force_ProcessCmdKey(ref msg, keyData);
                this.Focus();
                return false;
            }

            try
            {
                // Shift is masked off only for matching, so Shift+Tab and Shift+Back take the same
                // branches as Tab and Back. The full keyData, Shift included, is still passed to
                // ProcessTabKey.
                switch (keyData & ~(Keys.Shift))
                {
                    case Keys.Tab:
                    case Keys.HanjaMode:
                        State = EDITOR_STATE.HIDE;
                        BelneTo.ItiApp.MainFrame.Workspace.Focus();
                        BelneTo.ItiApp.MainFrame.ProcessTabKey(keyData);
                        return true;
                    case Keys.Back:
                        Delete(false);
                        UpdatePropertyPanel();
                        return true;
                    case Keys.Delete:
                        Delete(true);
                        UpdatePropertyPanel();
                        return true;
                    case Keys.Escape:
                    case Keys.Control | Keys.Enter:
                        // Escape and Ctrl+Enter both end editing by reparsing the object's
                        // original text. For table fields that are not numbers, the prefix and
                        // suffix are wrapped around that text before formatting.
                        string strText = m_itiRect.OriginalText();
                        if (m_itiRect.TableFieldIndex > 0)
                            if (!m_bIsNumber && m_nTableFieldIndex != -1)
                                if (UsePreSuffix)
                                    strText = m_itiRect.UnifiedTextFormat(PrefixText + strText + SuffixText);
                                else
                                    strText = m_itiRect.UnifiedTextFormat(strText);

                        // The text is reparsed while the state is still EDITING. Only then is the
                        // box hidden, the property panel refreshed and the canvas repainted.
                        ParsingFormatString(strText);
                        State = EDITOR_STATE.HIDE;
                        BelneTo.ItiApp.MainFrame.ShowProperty();
                        BelneTo.ItiApp.MainFrame.Workspace.Invalidate();
                        BelneTo.ItiApp.MainFrame.Workspace.Focus();
                        return true;
                    default:
                        // Any other Ctrl combination is swallowed here so it never reaches the
                        // base control. Plain keys return false and continue through the normal
                        // message path.
                        if ((keyData & Keys.Control) == Keys.Control) return true;
                        else
                            return false;
                }
            }
            catch (Exception ex)
            {
                // An exception is logged and the key is reported as not handled.
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
            return false;
        }

        /// <summary>
        /// 컨트롤의 사이즈 조정
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (this.State != EDITOR_STATE.EDITING) return;
            if (_bautofontsize)
            {
                // Auto sizing needs a character to measure, so an empty box is sized and laid out
                // with the placeholder "あ". ParsingFormatString("") must come last so the computed
                // size is based on the placeholder.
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
            // The prompt font is refreshed after layout so the caret takes the new size, and
            // UpdateCaret(1) repaints everything.
            UpdatePromptFont();
            UpdateCaret(1);
        }

        /// <summary>
        /// 창이 장악되거나 포기될때
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Showing the box reloads its content from the text object's rect.
            if (Visible)
            {
                LoadItiRect();
            }
            else
            {
                // Each ImmGetContext is paired with ImmReleaseContext, and the IME is notified
                // about its composition string before the rect is saved.
                IntPtr hIMC = ImmGetContext(Handle);
                int dwResult = ImmNotifyIME(hIMC, NI_COMPOSITIONSTR, 1, 0);
                ImmReleaseContext(Handle, hIMC);
                // The caret state that IME input suspended is restored before saving.
                if (bIsIMEInput)
                {
                    bIsIMEInput = false;
                    this.timerCaret.Start();
                    m_bShowCaret = true;
                    this.Invalidate();
                }
                // The rect is saved last, after the IME state has been reset.
                SaveItiRect();
            }
        }

        /// <summary>
        /// 키포커스 상실 통보
        /// </summary>
        protected override void OnLeave(System.EventArgs e)
        {
            // The caret is stopped and hidden on any loss of focus, whatever the state.
            timerCaret.Stop();
            HideCaret(Handle);
            m_bShowCaret = false;
            Invalidate();
        }

        /// <summary>
        /// 키포커스 받음 통보
        /// </summary>
        protected override void OnEnter(System.EventArgs e)
        {
            // Caret blinking resumes only while editing.
            if (this.State != EDITOR_STATE.EDITING) return;
            timerCaret.Start();
            int rec = ShowCaret(this.Handle);
            m_bShowCaret = true;
            Invalidate();
        }

        /// <summary>
        /// 마우스 왼쪽단추 누름
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    RectangleF rt = new RectangleF();
                    // m_nCaretIdx is the index of the character before the caret, and -1 means
                    // before the first character. A selection starts at m_nCaretIdx + 1, clamped
                    // to _text.Length - 1.
                    int nPrevIdx = m_nCaretIdx;
                    m_nCaretIdx = GetIndexOfString(e.Location, ref rt);

                    bool bIsUpdateProperty = false;
                    if (Control.ModifierKeys == Keys.Shift)
                    {
                        // Shift+click selects between the previous caret and the new one. A
                        // previous index of 1 and a new index of 4 give begin 2 and length 3,
                        // covering characters 2 to 4.
                        int nMinTmp = 0;
                        nMinTmp = Math.Min(nPrevIdx, m_nCaretIdx);
                        int nMaxTmp = Math.Max(nPrevIdx, m_nCaretIdx);
                        m_nSelectBegin = Math.Min(nMinTmp + 1, _text.Length - 1);
                        m_nSelectLength = Math.Abs(nMaxTmp - nMinTmp);
                        bIsUpdateProperty = true;
                    }
                    else
                    {
                        m_nSelectBegin = Math.Min(m_nCaretIdx + 1, _text.Length - 1);
                        // Clearing an existing selection needs a full repaint to erase the
                        // highlight. A bare caret move repaints only the old and new caret areas.
                        bIsUpdateProperty = m_nSelectLength == 0 ? false : true;
                        m_nSelectLength = 0;
                    }
                    UpdatePromptFont();
                    if (bIsUpdateProperty == false)
                        UpdateCaret(0);
                    else
                        UpdateCaret(1);

                    UpdatePropertyPanel();
                    Focus();
                }
            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// 마우스 왼쪽 단추 놓임 - 크기, 표시뇌부, 마우스왼쪽눌림
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.State != EDITOR_STATE.EDITING) return;
            if (e.Button == MouseButtons.Right)
            {
                // A right click without a selection first moves the caret to the click point
                // through a synthetic left press. An existing selection is kept so the menu acts
                // on it.
                if (m_nSelectLength == 0) OnMouseDown(new MouseEventArgs(MouseButtons.Left, e.Clicks, e.X, e.Y, e.Delta));
                // Menu items are enabled from the current selection and the clipboard before the
                // menu is shown.
                UpdateContextMenu();
                contextMenu.Show(this, e.Location);
            }
            else if (e.Button == MouseButtons.Left)
            {
                // On release only the caret moves, and the selection built while dragging is kept.
                RectangleF rt = new RectangleF();
                m_nCaretIdx = GetIndexOfString(e.Location, ref rt);
                UpdateCaret(1);

                if (m_nSelectLength > 0)
                    UpdatePropertyPanel();
            }
        }

        /// <summary>
        /// 마우스 움직이기
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.State != EDITOR_STATE.EDITING) return;
            if (e.Button == MouseButtons.Left)
            {
                RectangleF rt = new RectangleF();

                // While dragging, m_nCaretIdx stays as the anchor from the press, and the
                // selection spans from it to the character under the mouse. nOldIdx limits
                // repaints to moves that change that character.
                int nTmpIdx = GetIndexOfString(e.Location, ref rt);
                m_nSelectBegin = Math.Min(Math.Min(nTmpIdx, m_nCaretIdx) + 1, _text.Length - 1);
                m_nSelectLength = Math.Abs(m_nCaretIdx - nTmpIdx);
                if (nOldIdx != nTmpIdx) Invalidate();
                nOldIdx = nTmpIdx;
            }
        }

        /// <summary>
        /// 마우스 휠 회전
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Ctrl+wheel while candidating is forwarded to the main frame's object view handler,
            // and everything else goes to the base control.
            if (Control.ModifierKeys == Keys.Control && this.State == EDITOR_STATE.CANDIDATING)
            {
                BelneTo.ItiApp.MainFrame.pictureBoxObjectView_MouseWheel(this, e);
            }
            else
                base.OnMouseWheel(e);
        }

        /// <summary>
        /// 위치변화하기, 문자열변화하기
        /// </summary>
        private void UpdateCaret(int nAllUpdate)
        {
            if (BelneTo.ItiApp.MainFrame == null) return;

            // The caret index is kept in [-1, _text.Length - 1], so empty text gives -1.
            m_nCaretIdx = Math.Max(-1, Math.Min(_text.Length - 1, m_nCaretIdx));
            Cursor = _bvertical ? m_cursorVertical : Cursors.IBeam;
            m_bShowCaret = true;

            RectangleF rtOld = m_rtOldCaret;
            RectangleF rt = GetBoundOfString(m_nCaretIdx);

            // A prompt font height below 1 or above fMaxFontSize is replaced by height 1 with the
            // same face and style.
            if (PromptFont.lfHeight < 1.0f || PromptFont.lfHeight > fMaxFontSize) PromptFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + PromptFont.lfFaceName, Convert.ToInt32(1.0f), PromptFontStyle);

            RectangleF szCaret = new RectangleF();
            if (_text.Length >= 1 && (m_nCaretIdx >= 0) && m_nCaretIdx <= _text.Length) szCaret = CalcCaretSize(PromptFont.lfFaceName, PromptFont.lfHeight, PromptFontStyle, _text.Substring(m_nCaretIdx, 1));
            else szCaret = CalcCaretSize(PromptFont.lfFaceName, PromptFont.lfHeight, PromptFontStyle, "あ");
            if (szCaret.Width == 0.0f || szCaret.Height == 0.0f)
            {
                szCaret = new RectangleF(new PointF(),
                    new SizeF(PromptFont.lfHeight * BelneTo.ItiApp.MainFrame.Document.m_fZoom,
                              PromptFont.lfHeight * BelneTo.ItiApp.MainFrame.Document.m_fZoom));
            }

            float fNowCaretSize = 0.0f;
            // Horizontal text draws a bar _caretsize wide at the right edge of the character
            // before the caret, or at rt's left edge when the index is -1. Vertical text draws a
            // bar _caretsize high below that character, or at rt's top when the index is -1.
            if (!_bvertical)
            {
                if (m_nCaretIdx < 0) m_rtOldCaret = new RectangleF(rt.Left, rt.Bottom - rt.Height, _caretsize, rt.Height);
                else m_rtOldCaret = new RectangleF(rt.Right, rt.Bottom - rt.Height, _caretsize, rt.Height);
                fNowCaretSize = rt.Height;
            }
            else
            {
                if (m_nCaretIdx < 0) m_rtOldCaret = new RectangleF(rt.Left, rt.Top, rt.Width, _caretsize);
                else m_rtOldCaret = new RectangleF(rt.Left, rt.Bottom, rt.Width, _caretsize);
                fNowCaretSize = rt.Width;
            }

            float ptLftTop = PromptFont.lfHeight;
            switch (nAllUpdate)
            {
                case 0: // update position
                    // A position-only update repaints just the old and new caret rectangles,
                    // widened by 2 pixels. When the caret size has changed it repaints everything
                    // instead.
                    if (_prevCaretSize == fNowCaretSize)
                    {
                        Invalidate(new Rectangle(Convert.ToInt32(rtOld.Left - 2), Convert.ToInt32(rtOld.Top - 2), Convert.ToInt32(rtOld.Width + 2), Convert.ToInt32(rtOld.Height + 2)));
                        Invalidate(new Rectangle(Convert.ToInt32(m_rtOldCaret.Left - 2), Convert.ToInt32(m_rtOldCaret.Top - 2), Convert.ToInt32(m_rtOldCaret.Width + 2), Convert.ToInt32(m_rtOldCaret.Height + 2)));
                    }
                    else
                    {
                        Invalidate();
                    }
                    break;
                case 1: // update all
                    Invalidate();
                    break;
            }
            // This value is kept for the size comparison on the next call.
            _prevCaretSize = fNowCaretSize;
        }

        /// <summary>
        /// 속성판 갱신하기
        /// </summary>
        private void UpdatePropertyPanel()
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            if (BelneTo.ItiApp.MainFrame == null) return;
            BelneTo.ItiApp.MainFrame.ShowProperty();
        }

        /// <summary>
        /// 마우스 오른쪽 단추의 메시지 갱신
        /// </summary>
        private void UpdateContextMenu()
        {
            if (this.State != EDITOR_STATE.EDITING) return;
            contextCut.Enabled = m_nSelectLength > 0;
            contextCopy.Enabled = m_nSelectLength > 0;
            // Paste is offered for both Unicode and ANSI clipboard text.
            contextPaste.Enabled = Clipboard.ContainsText(TextDataFormat.UnicodeText) || Clipboard.ContainsText(TextDataFormat.Text);
            contextDel.Enabled = m_nSelectLength > 0;
            // Select All is disabled only when everything is already selected.
            contextAll.Enabled = m_nSelectLength != _text.Length;
        }

        /// <summary>
        /// 글자 갱신하기
        /// </summary>
        private void UpdatePromptFont()
        {
            if (this.State != EDITOR_STATE.EDITING) return;
            if (m_listFontName.Count > 0)
            {
                // The prompt font follows the character before the caret, clamped into the text so
                // that index -1 reads the first character.
                int nIdx = Math.Max(0, Math.Min(_text.Length - 1, m_nCaretIdx));
                // Vertical text uses the "@" face variant. Convert.ToInt32 rounds half to even, so
                // a size of 10.5 becomes 10 and 11.5 becomes 12.
                PromptFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[nIdx], Convert.ToInt32(m_listFontSize[nIdx]), m_listFontStyle[nIdx]);
                PromptFontStyle = m_listFontStyle[nIdx];
                PromptColor = m_listFontColor[nIdx];
            }
            else
            {
                // With no characters, auto sizing computes the size from the placeholder "あ",
                // which is cleared again once its size has been read.
                if (_bautofontsize)
                {
                    ParsingFormatString("あ");
                    AutoSizingFont();
                    PromptFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + fontName, Convert.ToInt32(m_listFontSize[0]), fontStyle);
                    ParsingFormatString("");
                }
                else
                {
                    // Without auto sizing, the defaults for the next typed text are taken from the
                    // prompt font.
                    fontStyle = PromptFont.GetStyle();
                    fontSize = PromptFont.lfHeight;
                }
            }
        }
        #endregion

        #region operation - 문자열을 추가하며 삭제하고 영역설정값들을 측정하고 글자를 재배치해야한다.

        /// <summary>
        /// 문자열 추가하기
        /// </summary>
        internal void AppendText(string strAppendText)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            try
            {
                bool bCanChange = true;
                if (strAppendText.Length < 1) return;

                // A leading "\n" or "\r\n" is dropped when m_nCaretIdx is 0 or -1. The "\n" test
                // runs first, and "\r\n" begins with "\r" so it reaches the second test. Empty
                // input has already returned, so Substring(0, 1) always has a character.
                string strAppendText2 = strAppendText;
                if (m_nCaretIdx <= 0 && strAppendText2.Substring(0, 1) == "\n") strAppendText2 = strAppendText2.Substring(1, strAppendText2.Length - 1);
                else if (m_nCaretIdx <= 0 && strAppendText2.Length > 1 && strAppendText2.Substring(0, 2) == "\r\n") strAppendText2 = strAppendText2.Substring(2, strAppendText2.Length - 2);

                // Without a selection the new characters are appended, so their style entries go
                // after the last one.
                int nIdx = _text.Length - 1;
                if (GetSelectionText() != "")
                {
                    // Line breaks are removed from the replacement before it is validated and
                    // inserted.
                    if (!IsValidText((_text.Substring(0, m_nSelectBegin) + strAppendText2.Replace("\r\n", "")) + _text.Substring(m_nSelectBegin + m_nSelectLength))) return;

                    if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
                    {
                        // In a prefix/suffix field, a replacement that starts inside the prefix is
                        // refused.
                        if (PrefixText != null && m_nSelectBegin < PrefixText.Length) bCanChange = false;
                        if (SuffixText != null && m_nSelectBegin + m_nSelectLength - 1 < _text.Length - SuffixText.Length) bCanChange = false;
                    }

                    if (!bCanChange) return;
                    strAppendText2 = strAppendText2.Replace("\r\n", "");
                    _text = _text.Substring(0, m_nSelectBegin) + strAppendText2.Replace("\r\n", "") + _text.Substring(m_nSelectBegin + m_nSelectLength);
                    // nIdx is one before the selection so the new entries fill the removed range.
                    // The four per-character lists must always be removed from and inserted into
                    // together so they keep one entry per character of _text.
                    nIdx = m_nSelectBegin - 1;
                    m_listFontStyle.RemoveRange(nIdx + 1, m_nSelectLength);
                    m_listFontSize.RemoveRange(nIdx + 1, m_nSelectLength);
                    m_listFontName.RemoveRange(nIdx + 1, m_nSelectLength);
                    m_listFontColor.RemoveRange(nIdx + 1, m_nSelectLength);
                }
                else
                {
                    if (!IsValidText(_text + strAppendText2)) return;

                    if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
                    {
                        // In a prefix/suffix field, text is inserted before the suffix, which
                        // stays at the end.
                        if (SuffixText != null)
                        {
                            _text = _text.Substring(0, _text.Length - (SuffixText.Length)) + strAppendText2 + SuffixText;
                        }
                    }
                    else
                    {
                        _text = _text + strAppendText2;
                    }

                }   //파이널 else

                // Empty lists mean the box had no styled characters, so the lists are built by
                // parsing the new text instead.
                if (m_listFontColor.Count > 0)
                {
                    for (int i = 0; i < strAppendText2.Length; i++)
                    {
                        m_listFontStyle.Insert(nIdx + 1 + i, PromptFontStyle);
                        m_listFontSize.Insert(nIdx + 1 + i, PromptFont.lfHeight);
                        m_listFontName.Insert(nIdx + 1 + i, PromptFont.lfFaceName);
                        m_listFontColor.Insert(nIdx + 1 + i, PromptColor);
                    }
                }
                else ParsingFormatString(strAppendText2);

                // Every text change re-lays out the box. Auto sizing fits the font; otherwise the
                // size is measured and the region confirmed before arranging.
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

                m_bShowCaret = true;
                m_nCaretIdx = m_nSelectBegin > 0 ? nIdx : _text.Length;
                m_nSelectBegin = m_nCaretIdx + 1;
                m_nSelectLength = 0;
                Focus();
                UpdatePromptFont();
                UpdateCaret(1);
            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// 문자열 추가
        /// </summary>
        internal void AddText(string strAppendText)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            try
            {
                if (strAppendText.Length < 1) return;

                string strAppendText2 = strAppendText;
                if (m_nCaretIdx <= 0 && strAppendText2.Substring(0, 1) == "\n") strAppendText2 = strAppendText2.Substring(1, strAppendText2.Length - 1);
                else if (m_nCaretIdx <= 0 && strAppendText2.Length > 1 && strAppendText2.Substring(0, 2) == "\r\n") strAppendText2 = strAppendText2.Substring(2, strAppendText2.Length - 2);

                int nIdx;
                bool bCanChange = true;
                if (m_nSelectLength > 0)
                {
                    if (!IsValidText(_text.Substring(0, m_nSelectBegin) + strAppendText2 + _text.Substring(m_nSelectBegin + m_nSelectLength)))
                        return;

                    if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
                    {
                        if (PrefixText != null && m_nSelectBegin < PrefixText.Length) bCanChange = false;
                        if (SuffixText != null && m_nSelectBegin + m_nSelectLength - 1 < _text.Length - SuffixText.Length) bCanChange = false;
                    }

                    if (bCanChange == false) return;
                    _text = _text.Substring(0, m_nSelectBegin) + strAppendText2 + _text.Substring(m_nSelectBegin + m_nSelectLength);
                    nIdx = m_nSelectBegin;

                    // The removed entries match the replaced characters one for one.
                    m_listFontStyle.RemoveRange(nIdx, m_nSelectLength);
                    m_listFontSize.RemoveRange(nIdx, m_nSelectLength);
                    m_listFontName.RemoveRange(nIdx, m_nSelectLength);
                    m_listFontColor.RemoveRange(nIdx, m_nSelectLength);
                }
                else
                {
                    // Text is split after the character at the caret. With "abc" and m_nCaretIdx
                    // 0, inserting "X" gives "aXbc".
                    if (!IsValidText(_text.Substring(0, m_nCaretIdx + 1) + strAppendText2 + _text.Substring(m_nCaretIdx + 1, _text.Length - 1 - m_nCaretIdx))) return;

                    if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
                    {
                        // In a prefix/suffix field, the caret index must be at least the prefix
                        // length minus 1 and at most the text length minus the suffix length minus
                        // 1. With a prefix of length 3 the index must be at least 2. With text of
                        // length 8 and a suffix of length 2 it must be at most 5.
                        if (PrefixText != null && m_nCaretIdx < PrefixText.Length - 1) bCanChange = false;
                        if (SuffixText != null && m_nCaretIdx > _text.Length - SuffixText.Length - 1) bCanChange = false;
                    }

                    if (bCanChange == false) return;
                    _text = _text.Substring(0, m_nCaretIdx + 1) + strAppendText2 + _text.Substring(m_nCaretIdx + 1, _text.Length - 1 - m_nCaretIdx);
                    // nIdx is clamped into [0, _text.Length - 1], and new style entries go at nIdx
                    // + 1 onward.
                    nIdx = Math.Max(0, m_nCaretIdx);
                    nIdx = Math.Min(nIdx, _text.Length - 1);
                }

                if (m_listFontColor.Count > 0)
                {
                    for (int i = 0; i < strAppendText2.Length; i++)
                    {
                        m_listFontStyle.Insert(nIdx + 1 + i, PromptFontStyle);
                        m_listFontSize.Insert(nIdx + 1 + i, PromptFont.lfHeight);
                        m_listFontName.Insert(nIdx + 1 + i, PromptFont.lfFaceName);
                        m_listFontColor.Insert(nIdx + 1 + i, PromptColor);
                    }
                }
                else ParsingFormatString(strAppendText2);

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

                m_bShowCaret = true;
                m_nCaretIdx = m_nSelectLength <= 0 ? m_nCaretIdx += strAppendText.Length : nIdx - 1;
                m_nSelectBegin = m_nCaretIdx + 1;
                m_nSelectLength = 0;
                Focus();
                UpdatePromptFont();
                UpdateCaret(1);
            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }
        #endregion

        #region 자질

        /// <summary>
        /// 텍스트조종틀의 여백 가지기
        /// </summary>
        public RectangleF GetMargin()
        {
            float ZoomScale = 1.0f;
            return new RectangleF(Margin7.Left * ZoomScale, Margin7.Top * ZoomScale, Margin7.Width * ZoomScale, Margin7.Height * ZoomScale);
        }

        /// <summary>
        /// 첫글자꼴형태 가지기
        /// </summary>
        public FontStyle GetFirstFontStyle()
        {
            // Outside editing, or with no characters, the registry defaults are returned.
            if (this.State != EDITOR_STATE.EDITING) return BelneTo.ItiRegistry.Default.FontStyle;

            if (m_listFontStyle.Count > 0) return m_listFontStyle[0];
            else return BelneTo.ItiRegistry.Default.FontStyle;
        }

        /// <summary>
        /// 첫글자크기 가지기
        /// </summary>
        public float GetFirstFontSize()
        {
            if (this.State != EDITOR_STATE.EDITING) return BelneTo.ItiRegistry.Default.FontSize;

            if (m_listFontSize.Count > 0) return m_listFontSize[0];
            else return BelneTo.ItiRegistry.Default.FontSize;
        }

        /// <summary>
        /// 첫글자글자체 가지기
        /// </summary>
        public string GetFirstFontName()
        {
            if (this.State != EDITOR_STATE.EDITING) return BelneTo.ItiRegistry.Default.FontName;

            if (m_listFontName.Count > 0) return m_listFontName[0];
            else return BelneTo.ItiRegistry.Default.FontName;
        }

        /// <summary>
        /// 첫글자 빛갈 가지기
        /// </summary>
        public Color GetFirstFontColor()
        {
            if (this.State != EDITOR_STATE.EDITING) return BelneTo.ItiRegistry.Default.FontColor;

            if (m_listFontColor.Count > 0) return m_listFontColor[0];
            else return BelneTo.ItiRegistry.Default.FontColor;
        }

        /// <summary>
        /// 선택된 글자들의 꼴형태들을 가지기
        /// </summary>
        public FontStyle GetSelectionFontStyle()
        {
            return PromptFontStyle;
        }

        /// <summary>
        /// 선택된 글자들에 대한 글크기 가지기, 만일 글자크기들이 서로 다르다면 0을 반환한다.
        /// </summary>
        public float GetSelectionFontSize()
        {
            // A return of 0 means the selection mixes sizes. Under auto sizing the prompt height
            // is returned instead.
            if (m_listFontName.Count > 0 && m_listFontSize.Count > 0 && !_bautofontsize)
            {
                // When the caret is before the first character or the selection starts at 0, the
                // first character's value is used.
                if (m_nCaretIdx < 0 || m_nSelectBegin == 0) return m_listFontSize[0];

                // Each selected character after the first is compared with the first.
                for (int i = m_nSelectBegin + 1; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
                    if (m_listFontSize[m_nSelectBegin] != m_listFontSize[i])
                        return 0.0f;

                if (m_nCaretIdx < m_listFontSize.Count - 1) return m_listFontSize[m_nCaretIdx];
                else return m_listFontSize[m_listFontSize.Count - 1];
            }
            else return PromptFont.lfHeight;
        }

        /// <summary>
        /// 선택된 글자에 대한 글자체 가지기, 만일 글자체가 서로 다르다면 빈문자렬이 반환된다.
        /// </summary>
        public string GetSelectionFontName()
        {
            // Returns "" when the selected characters use different faces.
            if (m_listFontName.Count > 0)
            {
                if (m_nCaretIdx < 0 || m_nSelectBegin == 0) return m_listFontName[0];

                for (int i = m_nSelectBegin + 1; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
                    if (m_listFontName[m_nSelectBegin] != m_listFontName[i])
                        return "";

                if (m_nCaretIdx < m_listFontName.Count - 1) return m_listFontName[m_nCaretIdx];
                else return m_listFontName[m_listFontName.Count - 1];
            }
            else
            {
                if (PromptFont.lfFaceName != null && PromptFont.lfFaceName != "") return PromptFont.lfFaceName;
                else
                {
                    // An empty prompt face is rebuilt from fontName before its name is returned.
                    PromptFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + fontName, (PromptFont.lfHeight), PromptFontStyle);
                    return PromptFont.lfFaceName;
                }
            }
        }

        /// <summary>
        /// 선택된 글자들의 색 가지기, 만일 색이 서로 다르다면 System.Drawing.SystemColors.InactiveBorder이 반환된다.
        /// </summary>
        public Color GetSelectionFontColor()
        {
            // This relies on the four lists having equal length, since the name list is checked
            // but the colour list is read. Callers must treat InactiveBorder as "mixed colours",
            // so a real InactiveBorder colour reads the same way.
            if (m_listFontName.Count <= 0) return PromptColor;

            if (m_nCaretIdx < 0 || m_nSelectBegin == 0) return m_listFontColor[0];

            for (int i = m_nSelectBegin + 1; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
                if (m_listFontColor[m_nSelectBegin] != m_listFontColor[i])
                    return System.Drawing.SystemColors.InactiveBorder;

            if (m_nCaretIdx < m_listFontColor.Count - 1) return m_listFontColor[m_nCaretIdx];
            else return m_listFontColor[m_listFontColor.Count - 1];
        }

        /// <summary>
        /// 선택된 끈 가지기
        /// </summary>
        internal string GetSelectionText()
        {
            // The result is valid only while m_nSelectBegin + m_nSelectLength stays within _text.
            if (this.State != EDITOR_STATE.EDITING) return "";

            if (_text.Length < 1) return "";
            if (m_nSelectLength < 1) return "";
            else return _text.Substring(m_nSelectBegin, m_nSelectLength);
        }

        /// <summary>
        /// 텍스트개체의 여백값 설정하기
        /// 설명 : 마지막두값은 반드시 편집상자의 크기보다 작아야하는바 만일 크더라도 편집상자의
        /// 크기를 넘어서는 안된다. 또한 텍스트의 자동크기조정속성이 참이라면 자동으로 글자꼴들을
        /// 조정하여 한개의 글자는 반드시 편집상자에 나타나는것을 보장해야하며 선택 글자모두 보이게 다시 
        /// 조정해야 한다. 사용전에 반드시 여백을 설정해주어야 한다.
        /// </summary>
        public void SetMargin(RectangleF pdMargin)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            // Margins are stored unscaled, and the zoom is applied only when comparing against the
            // box size.
            if ((Margin7.Left + Margin7.Width) * BelneTo.ItiApp.MainFrame.Document.m_fZoom >= this.Size.Width) return;
            if ((Margin7.Top + Margin7.Height) * BelneTo.ItiApp.MainFrame.Document.m_fZoom >= this.Size.Height) return;

            float ZoomScale = 1.0f;
            Margin7 = new RectangleF(pdMargin.Left * ZoomScale, pdMargin.Top * ZoomScale, pdMargin.Width * ZoomScale, pdMargin.Height * ZoomScale);
            // New margins change the layout area, so the text is re-laid out and fully repainted.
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
            UpdateCaret(1);
        }

        /// <summary>
        /// 빗꼴체 설정값 설정하기 
        /// </summary>
        public void SetFontItalicStyle(bool bIsItalic)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            // These setters only change the default style for new text. Selected characters are
            // changed through SetSelectionFontStyle.
            if (bIsItalic == false) fontStyle &= ~FontStyle.Italic;
            else fontStyle |= FontStyle.Italic;
        }

        /// <summary>
        /// 하선 꼴형태 설정값 설정하기 
        /// </summary>
        public void SetFontUnderlineStyle(bool bIsUnderline)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            if (bIsUnderline == false) fontStyle &= ~FontStyle.Underline;
            else fontStyle |= FontStyle.Underline;
        }

        /// <summary>
        /// 단선 꼴형태 설정값 설정하기
        /// </summary>
        public void SetFontStrikeStyle(bool bIsStrike)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            if (bIsStrike == false) fontStyle &= ~FontStyle.Strikeout;
            else fontStyle |= FontStyle.Strikeout;
        }

        /// <summary>
        /// 굵은체 꼴형태 설정값 설정하기
        /// </summary>
        public void SetFontBoldStyle(bool bIsBold)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            if (bIsBold == false) fontStyle &= ~FontStyle.Bold;
            else fontStyle |= FontStyle.Bold;
        }

        /// <summary>
        /// 글자체 이름 설정하기
        /// </summary>
        public void SetFontName(string strName)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            // Only the default face for new text is set here, and nothing is re-laid out.
            fontName = strName;
        }
        #endregion

        #region 자질을 갱신하는 기능

        /// <summary>
        /// 선택된 글자들의 꼴형태 변경
        /// </summary>
        public void SetSelectionFontStyle(FontStyle fontstyle, bool bIsSet)
        {
            if (this.State != EDITOR_STATE.EDITING) return;
            try
            {
                FontStyle fsTmp = PromptFontStyle;
                for (int i = 0; i < m_listFontStyle.Count; i++)
                {
                    if (bIsSet) fsTmp |= fontstyle;
                    else fsTmp = fsTmp & ~fontstyle;
                }
                // The prompt font is rebuilt so that text typed next takes the new style.
                PromptFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + PromptFont.lfFaceName, PromptFont.lfHeight, fsTmp);
                PromptFontStyle = fsTmp;

                for (int i = m_nSelectBegin; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
                {
                    if (bIsSet) m_listFontStyle[i] |= fontstyle;
                    else m_listFontStyle[i] &= ~fontstyle;
                }

                // Only an italic change re-lays out the text, while other style changes just
                // repaint.
                if ((fontstyle & FontStyle.Italic) == FontStyle.Italic)
                {
                    if (_bautofontsize)
                    {
                        AutoSizingFont();
                        ArrangeText();
                        UpdateCaret(0);
                    }
                    else
                    {
                        MeasureFontSize();
                        ConfirmRegion();
                        ArrangeText();
                    }
                }
            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }


            Focus();
            this.Invalidate(true);
        }

        /// <summary>
        /// 선택된 글자들의 글크기변경
        /// </summary>
        public void SetSelectionFontSize(float fFontSize)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            // This has no effect while auto sizing is on.
            if (_bautofontsize) return;
            try
            {
                // Only the selected characters change. The list keeps the float size, while the
                // prompt font gets it rounded by Convert.ToInt32.
                fontSize = fFontSize;
                PromptFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + PromptFont.lfFaceName, Convert.ToInt32(fFontSize), PromptFontStyle);
                for (int i = m_nSelectBegin; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++) m_listFontSize[i] = fFontSize;
            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }

            if (_bautofontsize)
            {
                AutoSizingFont();
                ArrangeText();
                UpdatePromptFont();
            }
            else
            {
                MeasureFontSize();
                ConfirmRegion();
                ArrangeText();
            }

            if (m_nSelectLength == 0) Focus();
            UpdateCaret(1);
        }

        /// <summary>
        /// 선택된 글자들의 글크기 변경2
        /// </summary>
        public void SetSelectionFontSizeForLimit(float fFontSize)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            // Unlike SetSelectionFontSize, this sets every character, and only when
            // _defaultfontsizeautolimit is on.
            if (!_defaultfontsizeautolimit) return;

            try
            {
                fontSize = fFontSize;
                PromptFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + PromptFont.lfFaceName, Convert.ToInt32(fFontSize), PromptFontStyle);
                for (int i = 0; i < _text.Length; i++) m_listFontSize[i] = fFontSize;
            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }

            if (_bautofontsize)
            {
                AutoSizingFont();
                ArrangeText();
                UpdatePromptFont();
            }
            else
            {
                MeasureFontSize();
                ConfirmRegion();
                ArrangeText();
            }

            if (m_nSelectLength == 0) Focus();
            UpdateCaret(1);
        }


        /// <summary>
        /// 선택된 글자들의 글자체 변경
        /// </summary>
        public void SetSelectionFontName(string strFont)
        {
            if (this.State != EDITOR_STATE.EDITING) return;
            try
            {
                // The list stores the plain face name, and the "@" variant goes only into the
                // prompt font for vertical text.
                PromptFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + strFont, PromptFont.lfHeight, PromptFontStyle);
                for (int i = m_nSelectBegin; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++) m_listFontName[i] = strFont;
            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }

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

            if (m_nSelectLength == 0) Focus();
            UpdateCaret(1);
        }

        /// <summary>
        /// 선택된 글자들의 빛갈 변경
        /// </summary>
        public void SetSelectionFontColor(Color color)
        {
            if (this.State != EDITOR_STATE.EDITING) return;
            try
            {
                // Colour does not affect layout, so a repaint is enough.
                PromptColor = color;
                for (int i = m_nSelectBegin; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++) m_listFontColor[i] = color;
            }
            catch (Exception ex)
            {
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }

            Focus();
            this.Invalidate(true);
        }
        #endregion

        #region util - 행렬 횟수 가지기, 끈 유효한가 확인하기

        /// <summary>
        /// 행렬횟수 가지기
        /// </summary>
        private int GetLineCount()
        {
            int nRetLineCount = 0;

            if (_text.Length > 0) nRetLineCount = 0;

            for (int i = 0, nCurLen = 0, j = 0; i < _text.Length; i = j)
            {
                // A line ends at each "\n" and, when IsFixCharNum is set and wrapping is on, also
                // after NumPerRows characters. The scan stops at GetValidLength(_text), not at the
                // text length. With NumPerRows 3 and wrapping on, "abcdefg" gives three lines,
                // "abc", "def" and "g", when GetValidLength returns the full length.
                while (j < GetValidLength(_text) && ((IsFixCharNum && (_bnowrap || !_bnowrap && nCurLen < NumPerRows)) || !IsFixCharNum) && _text.Substring(j, 1) != "\n")
                {
                    nCurLen++;
                    j++;
                }
                nRetLineCount++;
                if (j < _text.Length && _text.Substring(j, 1) == "\n") j++;
                nCurLen = 0;
            }

            // The loop does not count the empty last line that a trailing "\n" opens, so it is
            // added here, and "ab\n" gives 2. Text that starts with "\n" does not get this extra
            // line, and empty text gives 0.
            if (_text.Length > 1 && _text.Substring(_text.Length - 1, 1) == "\n" && _text[0] != '\n')
                nRetLineCount++;

            return nRetLineCount;
        }

        /// <summary>
        /// 끈이 유효한가 확인하기
        /// </summary>
        private bool IsValidText(string text)
        {
            return true;
        }

        #endregion
    }
}
