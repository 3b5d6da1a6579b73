/*
 * Handles mouse release, text insertion and font queries or changes for the edit box, keeping four
 * per-character lists (style, size, face name, colour) index-aligned with _text. Mouse-up moves
 * the caret or opens the context menu, AppendText splices text into the string and inserts or
 * removes matching list entries, and the SetSelection methods rewrite list entries over the
 * selected range. After text or face changes the layout is redone, either by AutoSizingFont then
 * ArrangeText or by MeasureFontSize, ConfirmRegion and ArrangeText, before UpdateCaret runs. Many
 * members do nothing, or return registry defaults, unless State is EDITING.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using BelneTo.Dialogs;
using ItiProLib.Types;

namespace BelneTo.Objects
{
    /// <summary>
    /// <<텍스트개체>>의 편집상자 클라스
    /// </summary>
    internal partial class ItiEditBox : System.Windows.Forms.Control, ICloneable
    {
        #region 이벤트처리 - 키,마우스,표시,글자







        /// <summary>
        /// 마우스 왼쪽 단추 놓임 - 크기, 표시뇌부, 마우스왼쪽눌림
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.State != EDITOR_STATE.EDITING) return;
            if (e.Button == MouseButtons.Right)
            {
                // A right click with no selection first acts as a left press at the same point, so
                // the caret moves there before the menu opens; with a selection the range is kept
                // so menu commands act on it.
                if (m_nSelectLength == 0) OnMouseDown(new MouseEventArgs(MouseButtons.Left, e.Clicks, e.X, e.Y, e.Delta));
                UpdateContextMenu();
                contextMenu.Show(this, e.Location);
            }
            else if (e.Button == MouseButtons.Left)
            {
                RectangleF rt = new RectangleF();
                // GetIndexOfString maps the click point to a character index; the rectangle it
                // fills is not used here.
                m_nCaretIdx = GetIndexOfString(e.Location, ref rt);
                UpdateCaret(1);

                // After a drag selection the property panel is refreshed to show the selected
                // text's attributes.
                if (m_nSelectLength > 0)
                    UpdatePropertyPanel();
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
                // An empty string returns at once; a null string throws inside the try and is only
                // logged.
                if (strAppendText.Length < 1) return;

                string strAppendText2 = strAppendText;
                // At the start of the text, one leading newline is dropped, so pasting "\r\nAB" at
                // index 0 inserts just "AB".
                if (m_nCaretIdx <= 0 && strAppendText2.Substring(0, 1) == "\n") strAppendText2 = strAppendText2.Substring(1, strAppendText2.Length - 1);
                else if (m_nCaretIdx <= 0 && strAppendText2.Length > 1 && strAppendText2.Substring(0, 2) == "\r\n") strAppendText2 = strAppendText2.Substring(2, strAppendText2.Length - 2);

                // nIdx is the index of the last character before the insertion point; new style
                // entries go at nIdx + 1.
                int nIdx = _text.Length - 1;
                if (GetSelectionText() != "")
                {
                    if (!IsValidText((_text.Substring(0, m_nSelectBegin) + strAppendText2.Replace("\r\n", "")) + _text.Substring(m_nSelectBegin + m_nSelectLength))) return;

                    if (UsePreSuffix && !m_bIsNumber && m_nTableFieldIndex != -1)
                    {
                        // In a prefix/suffix field a replacement is refused when the selection
                        // starts inside the prefix or reaches into the suffix, e.g. prefix "No."
                        // with selection starting at 2.
                        if (PrefixText != null && m_nSelectBegin < PrefixText.Length) bCanChange = false;
                        if (SuffixText != null && m_nSelectBegin + m_nSelectLength - 1 >= _text.Length - SuffixText.Length) bCanChange = false;
                    }

                    if (!bCanChange) return;
                    strAppendText2 = strAppendText2.Replace("\r\n", "");
                    // Example: _text "abcdef", selection begin 2 and length 2, insert "X" gives
                    // "abXef"; nIdx becomes 1 and list entries 2 and 3 are removed before the new
                    // one is added.
                    _text = _text.Substring(0, m_nSelectBegin) + strAppendText2.Replace("\r\n", "") + _text.Substring(m_nSelectBegin + m_nSelectLength);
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
                        // stays at the end, and so are its style entries.
                        if (SuffixText != null)
                        {
                            // Example: "ab%" with suffix "%" gives nIdx 1 and text "abX%", so the
                            // new entry lands before the suffix's entry.
                            nIdx -= SuffixText.Length;
                            _text = _text.Substring(0, _text.Length - (SuffixText.Length)) + strAppendText2 + SuffixText;
                        }
                    }
                    else
                    {
                        _text = _text + strAppendText2;
                    }

                }   //파이널 else

                // When style lists already exist, each inserted character gets the current prompt
                // font, size and colour; otherwise the inserted string is handed to
                // ParsingFormatString.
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

                // Inserted text changes line breaks and extents, so layout is redone along the
                // same two paths used by the font setters.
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
                // The selection collapses to zero length, starting one past the new caret index.
                m_nCaretIdx = m_nSelectBegin > 0 ? nIdx : _text.Length;
                m_nSelectBegin = m_nCaretIdx + 1;
                m_nSelectLength = 0;
                Focus();
                UpdatePromptFont();
                UpdateCaret(1);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller gets no signal.
                BelneTo.ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        #endregion

        #region 자질


        /// <summary>
        /// 첫글자꼴형태 가지기
        /// </summary>
        public FontStyle GetFirstFontStyle()
        {
            // Outside editing, or with no characters, the registry default is reported; the three
            // getters below follow the same rule.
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
            // Returns the prompt style regardless of what is selected.
            return PromptFontStyle;
        }


        /// <summary>
        /// 선택된 글자에 대한 글자체 가지기, 만일 글자체가 서로 다르다면 빈문자렬이 반환된다.
        /// </summary>
        public string GetSelectionFontName()
        {
            if (m_listFontName.Count > 0)
            {
                // With a negative caret or a selection starting at 0, the first character's face
                // is reported.
                if (m_nCaretIdx < 0 || m_nSelectBegin == 0) return m_listFontName[0];

                // Each selected character is compared with the first selected one; any difference
                // yields the empty string, and the loop never passes the end of _text.
                for (int i = m_nSelectBegin + 1; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
                    if (m_listFontName[m_nSelectBegin] != m_listFontName[i])
                        return "";

                // Otherwise the face at the caret is returned, clamped to the last entry.
                if (m_nCaretIdx < m_listFontName.Count - 1) return m_listFontName[m_nCaretIdx];
                else return m_listFontName[m_listFontName.Count - 1];
            }
            else
            {
                // With no per-character entries, the prompt font's face is used, rebuilding it
                // from fontName (prefixed with "@" when _bvertical is set) if it has none.
                if (PromptFont.lfFaceName != null && PromptFont.lfFaceName != "") return PromptFont.lfFaceName;
                else
                {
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
            // Emptiness is tested on the name list but the colour list is read, which relies on
            // the parallel lists having equal length.
            if (m_listFontName.Count <= 0) return PromptColor;

            if (m_nCaretIdx < 0 || m_nSelectBegin == 0) return m_listFontColor[0];

            // A mixed-colour selection is signalled by SystemColors.InactiveBorder.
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
            if (this.State != EDITOR_STATE.EDITING) return "";

            // No text or no selection gives the empty string.
            if (_text.Length < 1) return "";
            if (m_nSelectLength < 1) return "";
            else return _text.Substring(m_nSelectBegin, m_nSelectLength);
        }


        /// <summary>
        /// 빗꼴체 설정값 설정하기 
        /// </summary>
        public void SetFontItalicStyle(bool bIsItalic)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            // Only the fontStyle field changes; per-character style entries are left as they are.
            if (bIsItalic == false) fontStyle &= ~FontStyle.Italic;
            else fontStyle |= FontStyle.Italic;
        }




        /// <summary>
        /// 글자체 이름 설정하기
        /// </summary>
        public void SetFontName(string strName)
        {
            if (this.State != EDITOR_STATE.EDITING) return;

            // Stores the face name only; no relayout happens here.
            fontName = strName;
        }
        #endregion

        #region 자질을 갱신하는 기능





        /// <summary>
        /// 선택된 글자들의 글자체 변경
        /// </summary>
        public void SetSelectionFontName(string strFont)
        {
            if (this.State != EDITOR_STATE.EDITING) return;
            try
            {
                // The prompt font is rebuilt so later typing uses the new face, while list entries
                // store the name without the "@" prefix.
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

            // A new face changes glyph widths, so layout is redone before the caret is placed.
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

            // Focus is taken only when nothing is selected.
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
                PromptColor = color;
                // Colour does not change layout, so only the list entries and prompt colour change
                // before a repaint.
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
            // Passing true also invalidates child controls.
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
                // Advances j over one line, stopping at a newline, at GetValidLength, or, in
                // fixed-count mode with wrapping, after NumPerRows characters; e.g. NumPerRows 4
                // splits "abcdefg" into "abcd" and "efg", two lines.
                while (j < GetValidLength(_text) && ((IsFixCharNum && (_bnowrap || !_bnowrap && nCurLen < NumPerRows)) || !IsFixCharNum) && _text.Substring(j, 1) != "\n")
                {
                    nCurLen++;
                    j++;
                }
                nRetLineCount++;
                // The newline ending a line is skipped so the next pass starts on the following
                // line.
                if (j < _text.Length && _text.Substring(j, 1) == "\n") j++;
                nCurLen = 0;
            }

            // A trailing newline adds an empty final line unless the text also begins with one;
            // "ab\n" counts 1 in the loop plus 1 here, giving 2.
            if (_text.Length > 1 && _text.Substring(_text.Length - 1, 1) == "\n" && _text[0] != '\n')
                nRetLineCount++;

            return nRetLineCount;
        }

        /// <summary>
        /// 끈이 유효한가 확인하기
        /// </summary>
        private bool IsValidText(string text)
        {
            // Accepts every string, so the validity checks in AppendText never stop an insertion.
            return true;
        }

        #endregion
    }
}
