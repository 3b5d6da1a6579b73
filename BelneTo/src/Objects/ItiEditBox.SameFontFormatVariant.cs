/*
 * Reports, for the current selection, whether bold, italic, underline and strikeout are uniformly
 * on, uniformly off or mixed, as one code per flag in a fixed-size array. It reads the
 * per-character style list m_listFontStyle together with _text, m_nSelectBegin and
 * m_nSelectLength, and falls back to PromptFontStyle when that list is empty.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BelneTo.Objects
{
    partial class ItiEditBox:Control,ICloneable
    {
        /// <summary>
        /// Slots 3 to 6 hold bold, italic, underline and strikeout as 1 (set), 0 (clear) or -1
        /// (differs within the range); slots 0 to 2 and 7 are never written and stay 0.
        /// </summary>
        public int[] IsSameFontFormat()
        {
            int[] arrRet = new int[8];
            FontStyle fontstyle = this.PromptFontStyle;
            // With no per-character styles, the prompt style alone decides each flag, so no slot
            // can become -1 on this path.
            if (m_listFontStyle.Count <= 0)
            {
                arrRet[3] = ((fontstyle & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold) ? 1 : 0;
                arrRet[4] = ((fontstyle & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic) ? 1 : 0;
                arrRet[5] = ((fontstyle & System.Drawing.FontStyle.Underline) == System.Drawing.FontStyle.Underline) ? 1 : 0;
                arrRet[6] = ((fontstyle & System.Drawing.FontStyle.Strikeout) == System.Drawing.FontStyle.Strikeout) ? 1 : 0;
                return arrRet;
            }

            // The range starts one character before the selection start (or at 0), and both ends
            // are clamped to the last character; e.g. begin 5, length 3 and text length 20 give
            // selStart 4 and selEnd 7, so indices 4 to 6 are compared.
            int selStart = Math.Min(_text.Length - 1, m_nSelectBegin == 0 ? 0 : m_nSelectBegin - 1),
                selEnd = Math.Min(selStart + m_nSelectLength, _text.Length - 1);

            // Each flag starts from the first character's value and becomes -1 at the first
            // character whose bit differs.
            arrRet[3] = ((m_listFontStyle[selStart] & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold) ? 1 : 0;
            for (int i = selStart; i < _text.Length && i < selEnd; i++)
                if (((int)m_listFontStyle[selStart] & (int)System.Drawing.FontStyle.Bold) != ((int)m_listFontStyle[i] & (int)System.Drawing.FontStyle.Bold))
                {
                    arrRet[3] = -1;
                    break;
                }

            arrRet[4] = ((m_listFontStyle[selStart] & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic) ? 1 : 0;
            for (int i = selStart; i < _text.Length && i < selEnd; i++)
                if (((int)m_listFontStyle[selStart] & (int)System.Drawing.FontStyle.Italic) != ((int)m_listFontStyle[i] & (int)System.Drawing.FontStyle.Italic))
                {
                    arrRet[4] = -1;
                    break;
                }

            arrRet[5] = ((m_listFontStyle[selStart] & System.Drawing.FontStyle.Underline) == System.Drawing.FontStyle.Underline) ? 1 : 0;
            for (int i = selStart; i < _text.Length && i < selEnd; i++)
                if (((int)m_listFontStyle[selStart] & (int)System.Drawing.FontStyle.Underline) != ((int)m_listFontStyle[i] & (int)System.Drawing.FontStyle.Underline))
                {
                    arrRet[5] = -1;
                    break;
                }

            arrRet[6] = ((m_listFontStyle[selStart] & System.Drawing.FontStyle.Strikeout) == System.Drawing.FontStyle.Strikeout) ? 1 : 0;
            for (int i = selStart; i < _text.Length && i < selEnd; i++)
                if (((int)m_listFontStyle[selStart] & (int)System.Drawing.FontStyle.Strikeout) != ((int)m_listFontStyle[i] & (int)System.Drawing.FontStyle.Strikeout))
                {
                    arrRet[6] = -1;
                    break;
                }

            return arrRet;
        }

    }
}
