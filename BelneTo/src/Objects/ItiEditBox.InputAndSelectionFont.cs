/*
 * Runs the editing side of a text box drawn over the main frame's workspace: key commands, focus
 * and visibility changes, mouse selection, caret placement, text insertion and the font and margin
 * setters called from the property panel. Nearly every path first checks that State is EDITING,
 * and in other states it does nothing or hands input to the main frame. The text lives in _text,
 * with four per-character format lists (style, size, name, colour) kept index-for-index in step
 * with it. m_nCaretIdx names the character just before the caret, with -1 meaning before the first
 * one, and a collapsed selection starts at caret + 1. After any change to the text, format or
 * margins, the layout is rebuilt by AutoSizingFont and ArrangeText when the font is sized
 * automatically, or else by MeasureFontSize, ConfirmRegion and ArrangeText; UpdatePromptFont and
 * UpdateCaret then refresh the caret.
 */
#pragma warning disable 105
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
#pragma warning restore 105

namespace BelneTo.Objects
{
    /// <summary>
    /// テキスト編集用コントロール。
    /// </summary>
    internal partial class ItiEditBox : Control, ICloneable
    {
        /// <summary>
        /// デフォルトキー入力に対応する
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //編集中でないなら、メインフォームへ処理を委譲する
            if (State != EDITOR_STATE.EDITING)
            {
                //HACK 本来のフォーカスと違うので、これからのキー入力はメインウインドウのシーケンス処理に回して、フォーカスは残りの処理が終わってから編集ボックスに戻す。
                ItiApp.MainFrame.Workspace.Focus();
                // The key is handed to the main frame's own key handler while the workspace holds
                // focus, and focus then comes back here; returning false reports the key as not
                // handled by this control.
                ItiApp.MainFrame.force_ProcessCmdKey(ref msg, keyData);
                Focus();
                return false;
            }

            // The new-text tool button changes image only in one-click text creation while neither
            // the table nor the property panel has focus and Alt is the sole modifier held, since
            // ModifierKeys is compared for equality.
            if (ItiApp.MainFrame.View.m_itiCreateOption == ItiEnumCreateOption.createText && ItiApp.MainFrame.textOneClickMode &&
                !ItiApp.MainFrame.bIsTablePanelFocused && //table フォーカス時には反映しない様に修正
                !ItiApp.MainFrame.bIsPropertyPanelFocused && //BugFix
                Control.ModifierKeys == Keys.Alt)
            {
                ItiApp.MainFrame.toolStripObjectNewText.Images.SelectedImage = Properties.Resources.TextObj_Down;
            }
            try
            {
                // The Shift bit is masked off before matching, so Tab, Delete and Back behave the
                // same with or without Shift, while keyData itself keeps the bit.
                switch (keyData & (~(Keys.Shift)))
                {
                    // SHIFTキーはフラグだけを有効にする場合と、シフトキーが何も関連しないときと２パターンあるので後処理に回す。
                    case Keys.Tab:
                    case Keys.Tab | Keys.ShiftKey:
                        // The editor is hidden and the workspace focused before the main frame
                        // handles Tab, and the unmasked keyData is passed on so it still carries
                        // any Shift bit.
                        State = EDITOR_STATE.HIDE;
                        ItiApp.MainFrame.Workspace.Focus();
                        ItiApp.MainFrame.ProcessTabKey(keyData);
                        return true;
                    // Delete and Back differ only in the flag passed to Delete; both refresh the
                    // property panel and report the key as handled.
                    case Keys.Delete:
                        Delete(true);
                        UpdatePropertyPanel();
                        return true;
                    case Keys.Back:
                        Delete(false);
                        UpdatePropertyPanel();
                        return true;
                    // Ctrl+Return and Escape share one path that reloads the rect's original text
                    // rather than the edited _text. For a text table field (TableFieldIndex above
                    // 0, not numeric, and m_nTableFieldIndex not -1) that text is first wrapped in
                    // PrefixText and SuffixText when UsePreSuffix is on, then passed through
                    // UnifiedTextFormat.
                    case Keys.Return | Keys.Control:
                    case Keys.Escape:
                        // ESCキーは入力を破棄して編集終了
                        string strOld = m_itiRect.OriginalText();
                        //InputModeBoxで入力中の文字を一時的に格納する(特に table 入力中は重要)
                        if (m_itiRect.TableFieldIndex > 0 && m_bIsNumber == false && m_nTableFieldIndex != -1)
                        {
                            if (UsePreSuffix)
                            {
                                strOld = m_itiRect.UnifiedTextFormat(this.PrefixText + strOld + this.SuffixText);
                            }
                            else
                            {
                                strOld = m_itiRect.UnifiedTextFormat(strOld);
                            }
                        }

                        //escape 後に書式文字列を反映させる
                        this.ParsingFormatString(strOld);
                        State = EDITOR_STATE.HIDE; //先に閉じなければならない?
                        // Once the editor is hidden, the property panel is refreshed and the
                        // workspace is repainted and given focus.
                        ItiApp.MainFrame.ShowProperty();
                        ItiApp.MainFrame.Workspace.Invalidate();
                        ItiApp.MainFrame.Workspace.Focus();
                        return true;
                    default:
                        // Any other key combined with Control is swallowed here by returning true.
                        if ((keyData & Keys.Control) == Keys.Control)
                        {
                            return true;
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // An exception in any key branch is logged and the method falls through to return
                // false.
                ItiApp.WriteBJYLogFile(e.ToString());
            }

            // Keys not matched above are returned as unhandled so normal processing goes on to
            // them.
            return false;
        }
        /// <summary>
        /// OnSizeChanged
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // Resizes outside editing are ignored, so the layout is rebuilt only while text is
            // being edited.
            if (State != EDITOR_STATE.EDITING) return;

            if (_bautofontsize)
            {
                // With no text, a one-character placeholder is parsed so that AutoSizingFont has a
                // letter to measure, and the empty string is parsed again once the text is
                // arranged, so the format matches the empty text.
                if (_text.Length < 1)
                {
                    this.ParsingFormatString("あ");
                    AutoSizingFont(); //仮想的に1文字分を解析して、サイズを計測する
                    ArrangeText();
                    this.ParsingFormatString("");
                }
                else
                {
                    AutoSizingFont();
                    ArrangeText();
                }
            }
            else
            {
                // With a fixed font size, the new box size changes only the region and the
                // arrangement, not the font size.
                MeasureFontSize();
                ConfirmRegion();  //領域を再構築
                ArrangeText();    //文字を再配置
            }
            // The prompt font is re-read for the caret position, and UpdateCaret(1) repaints the
            // whole control.
            UpdatePromptFont();
            UpdateCaret(1);
        }
        /// <summary>
        /// OnVisibleChanged
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // Becoming visible reloads the rect's data into the editor, and hiding saves it back
            // once any IME input is settled.
            if (Visible)
            {
                //非表示から表示した際に、テーブルコードの反映をする
                LoadItiRect();
            }
            else
            {
                //ESC等でテキストボックスのVisibleをfalseにした場合、
                //入力中文字を確定してから非表示に遷移する
                // Any pending IME composition is committed before hiding. Otherwise the half-typed
                // string would be lost or left drawn over a hidden box. A box with no window yet
                // (hidden by the designer before it is put in the panel) has none; reading Handle
                // then would make its window outside the panel, where Mono leaves it.
                if (IsHandleCreated)
                {
                    // The input context taken from the window must be released with
                    // ImmReleaseContext on the same handle after the composition is completed.
                    IntPtr hImc = ImmGetContext(Handle);
                    ImmNotifyIME(hImc, NI_COMPOSITIONSTR, CPS_COMPLETE, 0);
                    ImmReleaseContext(Handle, hImc);
                }

                //日本語入力中に非表示になった場合は、描画領域をリセットする
                //なっていないと、呼び出しの度に枠が拡大する未表示時に領域上を描画すると枠線も描画される
                if (bIsIMEInput)
                {
                    // The IME flag is cleared only when it was set, and the blink timer and caret
                    // flag are restored in the same step.
                    bIsIMEInput = false;

                    //Bugfix なぜだか特定の条件で点滅を忘れ、以降点滅しなくなる
                    //思うに、何度ESCをして未表示にしたから、BlinkCaret()で描画された回数分の
                    //ESCを処理する時、Ivisibleだけになるから点滅が停止するんじゃね？
                    timerCaret.Start();
                    m_bShowCaret = true;
                    Invalidate();
                }
                //非表示時にはデータを保存しておく m_itiRect内の管理は空にしてOK
                SaveItiRect();
            }
        }
        /// <summary>
        /// OnLeave
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            // Leaving stops blinking and hides the system caret whatever the state, and the
            // repaint runs with m_bShowCaret false; OnEnter restores them only while editing.
            timerCaret.Stop();
            HideCaret(Handle);
            m_bShowCaret = false;
            Invalidate();
        }

        /// <summary>
        /// OnEnter
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (State != EDITOR_STATE.EDITING) return;

            timerCaret.Start();
            ShowCaret(Handle);
            m_bShowCaret = true;
            Invalidate();
        }
        #region マウス処理

        /// <summary>
        /// OnMouseDown
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Clicks outside editing do nothing.
            if (State != EDITOR_STATE.EDITING) return;

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    RectangleF retRect = new RectangleF();
                    int nOldCaretIdx = m_nCaretIdx;
                    // GetIndexOfString maps the click point to a character index in the same caret
                    // convention, and the caret moves there at once.
                    m_nCaretIdx = GetIndexOfString(e.Location, ref retRect); //m_rtStringの中で具体的にどの領域に位置したかを計算する
                    //--------
                    bool bSelected = false;
                    // A click without Shift, compared by equality so Shift plus another modifier
                    // counts as no Shift, collapses the selection to caret + 1, clamped to the
                    // last index. Clicking after 'b' in "abc" gives caret 1 and begin 2; bSelected
                    // records whether a selection existed, so it can be erased.
                    if (ModifierKeys != Keys.Shift)
                    {	// シフトキーを押したままマウスをクリックすると選択状態になる
                        m_nSelectBegin = Math.Min(m_nCaretIdx + 1, _text.Length - 1);
                        bSelected = m_nSelectLength != 0 ? true : false;
                        m_nSelectLength = 0;
                    }
                    else
                    {
                        // Shift+click selects from the old caret to the new one. Old caret 0 and
                        // new caret 3 give begin 1 and length 3, covering indices 1 to 3.
                        int left = 0;
                        left = Math.Min(nOldCaretIdx, m_nCaretIdx);
                        int right = Math.Max(nOldCaretIdx, m_nCaretIdx);

                        m_nSelectBegin = Math.Min(left + 1, _text.Length - 1);
                        m_nSelectLength = Math.Abs(right - left);
                        bSelected = true;
                    }
                    UpdatePromptFont();
                    // Without a selection to draw or erase, UpdateCaret(0) repaints only the old
                    // and new caret areas; otherwise the whole control is repainted.
                    if (!bSelected)
                    {
                        UpdateCaret(0);
                    }
                    else
                    {
                        UpdateCaret(1);
                    }
                   
                    // The property panel is refreshed for the new caret and selection, and focus
                    // is taken so later keys reach this control.
                    UpdatePropertyPanel();
                    Focus();
                }
            }
            catch (Exception Ex)
            {
                // Any exception during the click is logged and the rest of the click handling is
                // skipped.
                ItiApp.WriteBJYLogFile(Ex.ToString());
            }
        }
        /// <summary>
        /// OnMouseMove
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (State != EDITOR_STATE.EDITING) return;

            // Dragging keeps the caret where the mouse went down and stretches the selection from
            // it to the point under the mouse, with the same +1 and clamp rules as a Shift+click.
            if (e.Button == MouseButtons.Left)
            {
                RectangleF retRect = new RectangleF();
                int nMouseIdx = GetIndexOfString(e.Location, ref retRect); //m_rtStringの中で具体的にどの領域に位置したかを計算する
                m_nSelectBegin = Math.Min(Math.Min(nMouseIdx, m_nCaretIdx) + 1, _text.Length - 1);
                m_nSelectLength = Math.Abs(m_nCaretIdx - nMouseIdx);
                // Repainting happens only when the index under the mouse changes, tracked across
                // moves in nOldIdx.
                if (nOldIdx != nMouseIdx)
                {
                    this.Invalidate();
                }
                nOldIdx = nMouseIdx;
            }
        }

        /// <summary>
        /// OnMouseWheel
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {

            // Ctrl+wheel while the conversion-candidate list is up goes to the main frame's view
            // wheel handler; all other wheel input takes the base path.
            if (Control.ModifierKeys == Keys.Control && State == EDITOR_STATE.CANDIDATING)
            {
                //Bugfix 変換候補一覧にある候補読み項目上でCtrl押下しながらマウスをホイールすると
                // 本来はテキストボックス上でズームするはずが、候補読み項目上でズームするので、
                // フレーム上でズームさせる。
                ItiApp.MainFrame.pictureBoxObjectView_MouseWheel(this, e);
            }
            else
            {
                base.OnMouseWheel(e);
            }
        }

        #endregion

        /// <summary>
        /// UpdateCaret
        /// </summary>
        private void UpdateCaret(int nAllUpdate = 0)
        {
            // The caret is left alone until the main frame exists, because the code below reads
            // the document zoom through it.
            if (ItiApp.MainFrame == null) return;

            // The caret is clamped to -1..Length-1, so on empty text it is always -1.
            m_nCaretIdx = Math.Max(-1, Math.Min(_text.Length - 1, m_nCaretIdx));
            Cursor = _bvertical ? m_cursorVertical : Cursors.IBeam;

            //-----------------キャレットを表示する領域を求める
            m_bShowCaret = true; //新しくデータを埋めたら表示状態にする
            // The previous caret rectangle is kept so case 0 below can repaint the spot the caret
            // leaves.
            RectangleF oldRect = m_rtOldCaret;
            RectangleF newRect = GetBoundOfString(m_nCaretIdx);

            //------1(文字選択に依存する)-------
            if (PromptFont.lfHeight < 1 || PromptFont.lfHeight > fMaxFontSize)
            {
                this.PromptFont = ItiProLib.Types.ItiFont.CreateItiFont(
                    ((_bvertical ? "@" : "")) + this.PromptFont.lfFaceName,
                    Convert.ToInt32(1), PromptFontStyle);
            }

            RectangleF size = new RectangleF();
            //ペインの列に無効があったときに挿入点にあわせるように修正 2009/08/17
            if (_text.Length < 1 || m_nCaretIdx < 0 || m_nCaretIdx > _text.Length)
            {
                size = CalcCaretSize(PromptFont.lfFaceName, ((int)PromptFont.lfHeight), PromptFontStyle, "あ");
            }
            else
            {
                size = CalcCaretSize(PromptFont.lfFaceName, ((int)PromptFont.lfHeight), PromptFontStyle, _text.Substring(m_nCaretIdx, 1));
            }

            // A zero measurement falls back to a square with side lfHeight times zoom; height 12
            // at zoom 2 gives 24 by 24.
            if (size.Width == 0 || size.Height == 0)
            {
                size = new RectangleF(new PointF(0, 0), new SizeF(PromptFont.lfHeight * (float)ItiApp.MainFrame.Document.m_fZoom, PromptFont.lfHeight * (float)ItiApp.MainFrame.Document.m_fZoom));
            }

            //------2-------
            float caretlen = 0;
            // In horizontal text the caret is a bar _caretsize wide and as tall as the character
            // box, set at the box's right edge, or its left edge when the caret is -1, and
            // caretlen takes the box height.
            if (!_bvertical)
            {
                if (m_nCaretIdx < 0)
                {
                    m_rtOldCaret = new RectangleF(newRect.X, newRect.Bottom - newRect.Height, _caretsize, newRect.Height);
                }
                else
                {
                    m_rtOldCaret = new RectangleF(newRect.Right, newRect.Bottom - newRect.Height, _caretsize, newRect.Height);
                }
                caretlen = newRect.Height;
            }
            else
            {
                // In vertical text the caret is a bar _caretsize tall and as wide as the box, set
                // under the character, or at its top when the caret is -1, and caretlen takes the
                // box width.
                if (m_nCaretIdx < 0)
                {
                    m_rtOldCaret = new RectangleF(newRect.X, newRect.Y, newRect.Width, _caretsize);
                }
                else
                {
                    m_rtOldCaret = new RectangleF(newRect.X, newRect.Bottom, newRect.Width, _caretsize);
                }
                caretlen = newRect.Width;
            }

            //-------------------キャレットを表示する領域を再描画
            switch (nAllUpdate)
            {
                // Case 0 repaints only the two caret areas while the caret length is unchanged.
                // Each area is moved 2 pixels up and left and made 2 wider and taller, so
                // (10,5,1,14) becomes (8,3,3,16). A changed length forces a full repaint.
                case 0:
                    //描絵クリップ範囲のボーダを広げる必要がある。先頭の「ｆｉ」とか見ると切れてしまう
                    //書体依存
                    if (_prevCaretSize == caretlen)
                    {
                        Invalidate(new Rectangle(Convert.ToInt32(oldRect.X - 2), Convert.ToInt32(oldRect.Y - 2), Convert.ToInt32(oldRect.Width + 2), Convert.ToInt32(oldRect.Height + 2)));
                        Invalidate(new Rectangle(Convert.ToInt32(m_rtOldCaret.X - 2), Convert.ToInt32(m_rtOldCaret.Y - 2), Convert.ToInt32(m_rtOldCaret.Width + 2), Convert.ToInt32(m_rtOldCaret.Height + 2)));
                    }
                    else
                    {
                        this.Invalidate();
                    }
                    break;
                // Case 1 always repaints the whole control, and any other value repaints nothing
                // here.
                case 1:
                    this.Invalidate();
                    break;
            }

            // The caret length is stored for the next call's comparison in case 0.
            _prevCaretSize = caretlen;
        }

        /// <summary>
        /// UpdatePropertyPanel
        /// </summary>
        private void UpdatePropertyPanel()
        {
            // The panel is refreshed only while editing and only after the main frame exists.
            if (State != EDITOR_STATE.EDITING) return;

            if (ItiApp.MainFrame == null) return;

            ItiApp.MainFrame.ShowProperty();
        }

        /// <summary>
        /// UpdateContextMenu
        /// </summary>
        private void UpdateContextMenu()
        {
            if (State != EDITOR_STATE.EDITING) return;

            // Cut, copy and delete need a non-empty selection, while paste needs Unicode or ANSI
            // text on the clipboard.
            contextCut.Enabled = m_nSelectLength > 0;
            contextCopy.Enabled = m_nSelectLength > 0;
            contextPaste.Enabled = Clipboard.ContainsText(TextDataFormat.UnicodeText) || Clipboard.ContainsText(TextDataFormat.Text);
            contextDel.Enabled = m_nSelectLength > 0;
            // Select-all is disabled when the selection length already equals the text length,
            // which includes empty text with no selection.
            contextAll.Enabled = !(m_nSelectLength == _text.Length);
        }
        /// <summary>
        /// UpdatePromptFont
        /// </summary>
        private void UpdatePromptFont()
        {
            if (State != EDITOR_STATE.EDITING) return;

            // With format entries present, the prompt font, style and colour come from the
            // character at the caret, clamped to 0..Length-1, so caret -1 reads the first
            // character; this relies on the lists matching the text length.
            if (m_listFontName.Count > 0)
            {
                int nPromptIdx = Math.Max(0, Math.Min(_text.Length - 1, m_nCaretIdx));
                this.PromptFont = ItiProLib.Types.ItiFont.CreateItiFont(
                    ((_bvertical ? "@" : "")) + m_listFontName[nPromptIdx],
                    Convert.ToInt32(m_listFontSize[nPromptIdx]), m_listFontStyle[nPromptIdx]);
                PromptFontStyle = m_listFontStyle[nPromptIdx];
                PromptColor = m_listFontColor[nPromptIdx];

            }
            else
            {
                //Bugfix 空の状態では、現在設定が書体、書式、文字サイズがフォームに反映されない
                if (_bautofontsize)
                {
                    // With no entries and auto sizing, a placeholder is parsed and auto-sized so
                    // that size entry 0 exists to build the prompt font from, and the empty parse
                    // afterwards matches the empty text again.
                    ParsingFormatString("あ");
                    AutoSizingFont();
                    this.PromptFont = ItiProLib.Types.ItiFont.CreateItiFont(
                        (_bvertical ? "@" : "") + this.fontName,
                        Convert.ToInt32(m_listFontSize[0]), this.fontStyle);
                    ParsingFormatString("");
                }
                else
                {
                    //書体が大文字化するのを何とかしたい
                    fontStyle = PromptFont.GetStyle();
                    // With no entries and a fixed size, the stored style and size are read back
                    // from the current prompt font, in the reverse direction from the branch
                    // above.
                    fontSize = PromptFont.lfHeight;
                }
            }
        }

        #region テキスト編集処理
        /// <summary>
        /// AddText
        /// </summary>
        internal void AddText(string strAppendText)
        {
            // Text is only inserted while editing.
            if (State != EDITOR_STATE.EDITING) return;

            try
            {
                // An empty string changes nothing.
                if (strAppendText.Length < 1) return;

                string strWork = strAppendText;
                // At the start of the text (caret at or before the first character), one leading
                // "\n" or "\r\n" is dropped. A string starting with "\r\n" fails the first test on
                // its "\r" and is caught by the second.
                if (m_nCaretIdx <= 0 && strWork.Substring(0, 1) == "\n")
                {
                    strWork = strWork.Substring(1, strWork.Length - 1);
                }
                else if (m_nCaretIdx <= 0 && strWork.Length > 1 && strWork.Substring(0, 2) == "\r\n")
                {
                    strWork = strWork.Substring(2, strWork.Length - 2);
                }
                int nOldCaretIdx;
                bool bValidation = true;
                if (m_nSelectLength > 0)
                {
                    // The whole candidate text is checked by IsValidText before anything changes,
                    // and a refusal returns silently.
                    if (!IsValidText(_text.Substring(0, m_nSelectBegin) +
                      strWork +
                      _text.Substring(m_nSelectBegin + m_nSelectLength)))
                    {
                        return;
                    }
                    // For table fields with a prefix and suffix, the edit is refused when the
                    // selection starts inside the prefix or reaches into the suffix.
                    if (UsePreSuffix == true && m_bIsNumber == false && m_nTableFieldIndex != -1)
                    {
                        // With prefix "¥" of length 1, a selection beginning at index 0 is
                        // refused.
                        if (PrefixText != null && m_nSelectBegin < PrefixText.Length)
                        {
                            bValidation = false;
                        }
                        // The last selected index is compared with where the suffix starts. In
                        // "¥100円" (length 5, suffix length 1), a selection reaching index 4 is
                        // refused.
                        if (SuffixText != null && m_nSelectBegin + m_nSelectLength - 1 >= _text.Length - SuffixText.Length)
                        {
                            bValidation = false;
                        }
                    }
                    if (bValidation == false)
                    {
                        return;
                    }
                    _text = _text.Substring(0, m_nSelectBegin) + strWork + _text.Substring(m_nSelectBegin + m_nSelectLength);
                    // The caret goes to the character before the replaced range, and the format
                    // entries of the removed characters are taken out from the selection start so
                    // the lists stay aligned with _text.
                    nOldCaretIdx = m_nSelectBegin - 1;
                    m_listFontStyle.RemoveRange(nOldCaretIdx + 1, m_nSelectLength);
                    m_listFontSize.RemoveRange(nOldCaretIdx + 1, m_nSelectLength);
                    m_listFontName.RemoveRange(nOldCaretIdx + 1, m_nSelectLength);
                    m_listFontColor.RemoveRange(nOldCaretIdx + 1, m_nSelectLength);
                }
                else
                {
                    // Without a selection the text goes in after the caret character, at index
                    // caret + 1; "X" typed with caret 0 in "abc" gives "aXbc".
                    if (!IsValidText(_text.Substring(0, m_nCaretIdx + 1) +
                      strWork + _text.Substring(m_nCaretIdx + 1, 
                      _text.Length - 1 - m_nCaretIdx)))
                    {
                        return;
                    }
                    if (UsePreSuffix == true && m_bIsNumber == false && m_nTableFieldIndex != -1)
                    {
                        // With a prefix of length 2, caret 0 would insert at index 1 inside the
                        // prefix and is refused, while caret 1 inserts at 2, just after it.
                        if (PrefixText != null && m_nCaretIdx < PrefixText.Length - 1)
                        {
                            bValidation = false;
                        }
                        // With length 5 and suffix length 1, caret 4 is refused, while caret 3
                        // inserts at index 4, pushing the suffix right.
                        if (SuffixText != null && m_nCaretIdx > _text.Length - SuffixText.Length - 1)
                        {
                            bValidation = false;
                        }
                    }
                    if (bValidation == false)
                    {
                        return;
                    }
                    _text = _text.Substring(0, m_nCaretIdx + 1) + strWork + 
                        _text.Substring(m_nCaretIdx + 1, _text.Length - 1 - m_nCaretIdx);
                    // The index is clamped so the format inserts below stay within the list range;
                    // a caret of -1, before the first letter, puts them at the start as the text.
                    nOldCaretIdx = Math.Max(-1, m_nCaretIdx);
                    nOldCaretIdx = Math.Min(nOldCaretIdx, _text.Length - 1);
                }
                // [書体--修正
                if (m_listFontColor.Count > 0)
                {
                    // Each inserted character gets the prompt style, size, face and colour at the
                    // matching index. When the lists are empty, ParsingFormatString builds them
                    // from the inserted text instead.
                    for (int i = 0; i < strWork.Length; i++)
                    {
                        m_listFontStyle.Insert(nOldCaretIdx + 1 + i, PromptFontStyle);
                        m_listFontSize.Insert(nOldCaretIdx + 1 + i, PromptFont.lfHeight);
                        m_listFontName.Insert(nOldCaretIdx + 1 + i, PromptFont.lfFaceName);
                        m_listFontColor.Insert(nOldCaretIdx + 1 + i, PromptColor);
                    }
                }
                else
                {
                    ParsingFormatString(strWork);
                }
                // --]
                if (_bautofontsize)
                {
                    // The layout is rebuilt only after the text and format lists agree again.
                    AutoSizingFont();									// 文字サイズ自動調節
                    ArrangeText();										// テキスト再配置
                }
                else
                {
                    MeasureFontSize();									// 文字サイズを再計算
                    ConfirmRegion();									// 領域再構築
                    ArrangeText();										// 文字再配置
                }
                m_bShowCaret = true;
                // m_nSelectLength still holds the old selection here. After a replacement the
                // caret stays before the replaced range; otherwise it moves on by the length of
                // the string passed in, so caret 0 plus "X" gives 1.
                m_nCaretIdx = (m_nSelectLength > 0 ? nOldCaretIdx : m_nCaretIdx += strAppendText.Length);
                // The selection is collapsed to caret + 1, matching the mouse-click convention.
                m_nSelectBegin = m_nCaretIdx + 1;
                m_nSelectLength = 0;
                Focus();
                // The prompt font is re-read for the new caret before the full repaint.
                UpdatePromptFont();
                UpdateCaret(1);
            }
            catch (Exception E)
            {
                // Any exception during the insert is logged and the caret and selection refresh
                // above is skipped.
                ItiApp.WriteBJYLogFile(E.ToString());
            }
		}

        #endregion

        #region プロパティパネルから参照する

        //プロパティパネルから参照する
        public RectangleF GetMargin()
        {
            // The margins are returned as a new rectangle at scale 1.0, so the panel gets them in
            // the units Margin7 holds.
            float mgn = 1.0f;
            return new RectangleF(
                Margin7.Left * mgn,
                Margin7.Top * mgn,
                Margin7.Width * mgn,
                Margin7.Height * mgn);
        }
        /// <summary>
        /// 선택된 글자들에 대한 글크기 가지기, 만일 글자크기들이 서로 다르다면 0을 반환한다.
        /// </summary>
        public float GetSelectionFontSize()
        {
            // With no format entries, or under auto sizing, the prompt font height is the answer.
            if (m_listFontName.Count <= 0 || m_listFontSize.Count <= 0 || this._bautofontsize == true)
            {
                return PromptFont.lfHeight;
            }
            // With the caret before the first character or the selection starting at 0, the first
            // character's size is returned.
            if (m_nCaretIdx < 0 || m_nSelectBegin == 0)
            {
                return m_listFontSize[0];
            }

            //1文字ずつ確認して同じ書体が連続しているようならOK
            for (int i = m_nSelectBegin + 1; 
                i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
            {
                if (m_listFontSize[m_nSelectBegin] != m_listFontSize[i])
                {
                    return 0;
                }
            }

            //BugFix セロハンテープが一文字だけ異なる文字サイズになったときのバグを取る
            // キャレットとマウスは1ppch（サイズ分位置がずれる）カーソルビットマップは文字中央で冗長。
            if (m_nCaretIdx >= m_listFontSize.Count - 1)
            {
                return m_listFontSize[m_listFontSize.Count - 1];
            }
            return m_listFontSize[m_nCaretIdx];
        }

        //プロパティパネルから設定する
        public void SetMargin(System.Drawing.RectangleF pdMargin)
        {
            // Margins are only changed while editing.
            if (State != EDITOR_STATE.EDITING) return;

            // Nothing changes when the new margins, scaled by zoom, would fill the box width or
            // height.
            if ((pdMargin.Left + pdMargin.Width) * ItiApp.MainFrame.Document.m_fZoom >= Size.Width) return;
            if ((pdMargin.Top + pdMargin.Height) * ItiApp.MainFrame.Document.m_fZoom >= Size.Height) return;
            float mgn = 1.0f; //プロパティパネルでどの単位で入力編集するかによって増減させる
            // The new margins are stored at scale 1.0 and the text is then laid out again inside
            // them.
            Margin7 = new RectangleF(pdMargin.Left * mgn,
                    pdMargin.Top * mgn,
                    pdMargin.Width * mgn,
                    pdMargin.Height * mgn);

            if (_bautofontsize)
            {            
                AutoSizingFont();									// 文字サイズ自動調節
                ArrangeText();										// テキスト再配置
            }
            else
            {
                MeasureFontSize();									// 文字サイズを再計算
                ConfirmRegion();									// 領域再構築
                ArrangeText();										// 文字再配置
            }
            UpdateCaret(1); //無入力状態で余白更新してもキャレットが元の位置に残ったままだったので再描画
        }
        /// <summary>
        /// 하선 꼴형태 설정값 설정하기
        /// </summary>
        public void SetFontUnderlineStyle(bool bIsUnderline)
        {
            // Only the stored style is changed by these three setters; the per-character lists,
            // the prompt font and the layout stay as they are.
            if (State != EDITOR_STATE.EDITING) return;

            // Clearing uses AND with the complemented flag and setting uses OR, so other style
            // bits are kept.
            if (!bIsUnderline)
            {
                fontStyle = fontStyle & (~FontStyle.Underline);
            }
            else
            {
                fontStyle = fontStyle | FontStyle.Underline;
            }
        }
        /// <summary>
        /// 단선 꼴형태 설정값 설정하기
        /// </summary>
        public void SetFontStrikeStyle(bool bIsStrike)
        {
            // Works the same way as the underline setter, here on the Strikeout bit.
            if (State != EDITOR_STATE.EDITING) return;

            if (!bIsStrike)
            {
                fontStyle = fontStyle & (~FontStyle.Strikeout);
            }
            else
            {
                fontStyle = fontStyle | FontStyle.Strikeout;
            }
        }
        /// <summary>
        /// 굵은체 꼴형태 설정값 설정하기
        /// </summary>
        public void SetFontBoldStyle(bool bIsBold)
        {
            // Works the same way as the underline setter, here on the Bold bit.
            if (State != EDITOR_STATE.EDITING) return;

            if (!bIsBold)
            {
                fontStyle = fontStyle & (~FontStyle.Bold);
            }
            else
            {
                fontStyle = fontStyle | FontStyle.Bold;
            }
        }
        /// <summary>
        /// 선택된 글자들의 꼴형태 변경
        /// </summary>
        public void SetSelectionFontStyle(FontStyle fontstyle, bool bIsSet)
        {
            // The style change applies to the prompt font for new input and to each selected
            // character.
            if (State != EDITOR_STATE.EDITING) return;

            try
            {
                //Bugfix 適用データに対して一部に解釈外のものが記述されている書体レコードは処理できない。
                FontStyle fs = this.PromptFontStyle;
                // The loop repeats the same OR or AND-NOT once per format entry, so fs ends with
                // the flag set or cleared when there is any entry and equals PromptFontStyle when
                // the list is empty.
                for (int i = 0; i < m_listFontStyle.Count; i++)
                {
                    if (bIsSet)
                    {
                        fs |= fontstyle;
                    }
                    else
                    {
                        fs &= ~fontstyle;
                    }
                }
                this.PromptFont = ItiProLib.Types.ItiFont.CreateItiFont(
                    ((_bvertical ? "@" : "")) + this.PromptFont.lfFaceName,
                    PromptFont.lfHeight, fs);
                PromptFontStyle = fs;
                // Only characters inside the selection change, bounded by the text length; an
                // empty selection leaves the lists untouched.
                for (int i = m_nSelectBegin; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
                {
                    if (bIsSet)
                    {
                        m_listFontStyle[i] |= fontstyle;
                    }
                    else
                    {
                        m_listFontStyle[i] &= ~fontstyle;
                    }
                }

                //HACK:式記述文書になっていた問題の対策として、押された後で、式を記述するべき文字が挿入された時点で、
                //     元々ズームされていないのに、チェックボックスだけその場しのぎで見栄えのためにズームしてた処理が再度呼び出されて矛盾している。
                //     たとえば、拡大縮小する処理を何回も無限に呼びだす、再度元のサイズの大きさに戻ってしまう。では本来の式の意味が違ってしまう。
                if ((fontstyle & FontStyle.Italic) == FontStyle.Italic)
                {
                    if (this._bautofontsize == true)
                    {
                        this.AutoSizingFont();
                        this.ArrangeText();				// テキスト再配置
                        //行頭まで空白にされた状態で未選択状態で斜体を設定すると、
                        //キャレット位置が行頭の一つ外側にいってしまうので修正
                        this.UpdateCaret(0);
                    }
                    else
                    {
                        MeasureFontSize(); // 文字サイズを再計算
                        ConfirmRegion();    // 領域再構築
                        ArrangeText();      // 文字再配置
                    }
                }
                //ここまで

            }
            catch (Exception E)
            {
                // An exception is logged, and focus and the repaint still follow.
                ItiApp.WriteBJYLogFile(E.ToString());
            }
            Focus();
            // The repaint includes child controls.
            this.Invalidate(true);
        }
        /// <summary>
        /// 선택된 글자들의 글크기변경
        /// </summary>
        public void SetSelectionFontSize(float fFontSize)
        {
            // Sizes are only changed while editing, and the auto-size check below refuses them
            // too.
            if (State != EDITOR_STATE.EDITING) return;

            //Bugfix 文字サイズ自動変更のキャレットも文字サイズも自動平衡するのに、表の時に
            // プロパティパネルからのサイズ調整フォーカスによって大きさを変更されて、そのまま
            // キャレットが残ったままだと形状が崩れるので抑止する
            if (_bautofontsize) return;
            try
            {
                // The prompt font takes the size rounded by Convert.ToInt32, which rounds halves
                // to even (10.5 gives 10), while the selected characters keep the exact float.
                this.fontSize = fFontSize;
                this.PromptFont = ItiProLib.Types.ItiFont.CreateItiFont(
                    ((_bvertical ? "@" : "")) + this.PromptFont.lfFaceName,
                    Convert.ToInt32(fFontSize),
                    PromptFontStyle);
                // Only selected characters change, bounded by the text length; with no selection
                // only the prompt font for new input changes.
                for (int i = m_nSelectBegin; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
                {
                    m_listFontSize[i] = fFontSize;
                }
            }
            catch (Exception E)
            {
                // An exception is logged and the layout is still rebuilt.
                ItiApp.WriteBJYLogFile(E.ToString());
            }
            if (_bautofontsize)
            {
                AutoSizingFont();									// 文字サイズ自動調節
                ArrangeText();										// テキスト再配置
                UpdatePromptFont();
            }
            else
            {
                // The layout is rebuilt with the new sizes before the caret is redrawn.
                MeasureFontSize(); // 文字サイズを再計算
                ConfirmRegion(); // 領域再構築
                ArrangeText(); // 文字再配置
            }
            if (m_nSelectLength == 0)
            {
                //選択なしのにフォームフォーカスを奪ったせいで入力中に突然詳細パネルから
                //CTRLZで作成中断とかになって確定矩形入力中の処理が不安定になっていた
                //行送りを避けると書式適用が跳ね返ってきてダメなので、CTRLZについては臨時処置で吸収。
                Focus(); //非常に嫌っぽいのだが、選択なしのとき、Ctrl+Zで書式をキャンセルした時に
                //↑のキャレットの再計算はテキストボックスにフォーカスがある時にしか行われない為。
            }
            // The caret is redrawn with a full repaint after the layout changes.
            UpdateCaret(1);
        }

        /// <summary>
        /// 他の繰り越し等文字サイズを参照して制限する必要のある書体への文字サイズ設定
        /// </summary>
        public void SetSelectionFontSizeForLimit(float fFontSize)
        {
            // Sizes are only changed while editing.
            if (State != EDITOR_STATE.EDITING) return;

            //Bugfix _defaultfontsizeautolimit がtureの時だけ自動調整を起動させるが入力時には反映されなかった。
            if (this._defaultfontsizeautolimit == false) return; //設定オブジェクト用。結果文字サイズが変更した時だけ

            try
            {
                // Unlike SetSelectionFontSize, this setter runs under auto sizing too and changes
                // every character, not just the selection.
                this.fontSize = fFontSize;

                //Bugfix famsレコードで一部のテキストに対して日本語プロポーショナルなどを強制設定されていると
                // この処理が入ったときに例外が出る。原因は不明だが、書体レコードの処理やめて、暫定的にマルチバイトのうちそのような
                // 書体だけを巻き戻して書体だけ日本語明朝にするというあまり適切でない状態にしたがうまくいかない
                // そもそも、 this.fontName  Microsoft Windows XP Professional と 読み込んでいる
                // * プロポーショナル,MS明朝,12,*10.0*,0.0*15.07+12.0+12+0.00*Microsoft Windows XP Professional*2* ,*明朝等幅*130*261* ,,,default
                // あるブロック編集を施すと薄明朝体＠MS明朝のまま推移している。レコードは正しさそう
                // 画面が薄明かはスプレットシートの罫線右部が死んでからしか確認できない。
                this.PromptFont = ItiProLib.Types.ItiFont.CreateItiFont(
                    ((_bvertical ? "@" : "")) + this.PromptFont.lfFaceName,
                    Convert.ToInt32(fFontSize),
                    PromptFontStyle);
                // Every index up to the text length is overwritten, so a size list shorter than
                // the text throws, and the catch logs it.
                for (int i = 0; i < _text.Length; i++)
                {
                    m_listFontSize[i] = fFontSize;
                }
            }
            catch (Exception E)
            {
                // An exception is logged and the layout below still runs.
                ItiApp.WriteBJYLogFile(E.ToString());
            }
            if (_bautofontsize)
            {
                // Under auto sizing the layout may replace the size just set, so the prompt font
                // is read back from the lists afterwards.
                AutoSizingFont();                                   // 文字サイズ自動調節
                ArrangeText();                                      // テキスト再配置
                UpdatePromptFont();
            }
            else
            {
                // With a fixed size, the region is rebuilt for the new sizes before the text is
                // placed in it.
                MeasureFontSize();									// 文字サイズを再計算
                ConfirmRegion();									// 領域再構築
                ArrangeText();										// 文字再配置
            }

            if (m_nSelectLength == 0)
            {
                //選択なしのにフォームフォーカスを奪ったせいで入力中に突然詳細パネルから
                //CTRLZで作成中断とかになって確定矩形入力中の処理が不安定になっていた
                //行送りを避けると書式適用が跳ね返ってきてダメなので、CTRLZについては臨時処置で吸収。
                Focus(); //非常に嫌っぽいのだが、選択なしのとき、Ctrl+Zで書式をキャンセルした時に
                //↑のキャレットの再計算はテキストボックスにフォーカスがある時にしか行われない為。
            }
            // The caret is always redrawn with a full repaint at the end.
            UpdateCaret(1);
        }

        #endregion

    }
}
