/*
 * Reports, for each font attribute, whether a range of characters shares it: index 3 is bold, 4
 * italic, 5 underline and 6 strikeout, each set to 1 (all set), 0 (all clear) or -1 (mixed). The
 * range starts one character before the selection and is built from m_nSelectBegin and
 * m_nSelectLength. Each character's style is read from m_listFontStyle by its position in _text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.Objects
{
    /// <summary>
    /// Trida obsahujici definici editovacího okna.
    /// </summary>
    partial class ItiEditBox : Control, ICloneable
    {
        /// <summary>
        /// Vraci priznaky indikujici zachovani stylu atributu pisma.
        /// Pokud se v rozsahu nevyskytuje jeden atribut, vraci se -1, 
        /// jinak se vraci 0 nebo 1 v zavislosti na PromptFontStylu (atribut neni, nebo je).
        /// </summary>
        /// <returns>Pole priznaku.</returns>
        public int[] IsSameFontFormat()
        {
            // Only indices 3 to 6 are written, so the other slots stay 0.
            int[] nSameFormat = new int[8];
            // With no per-character styles, the flags come from the prompt style as plain 0 or 1,
            // and -1 never occurs.
            if (m_listFontStyle.Count <= 0)
            {
                FontStyle fs = PromptFontStyle;
                nSameFormat[3] = (fs & FontStyle.Bold) == FontStyle.Bold ? 1 : 0;
                nSameFormat[4] = (fs & FontStyle.Italic) == FontStyle.Italic ? 1 : 0;
                nSameFormat[5] = (fs & FontStyle.Underline) == FontStyle.Underline ? 1 : 0;
                nSameFormat[6] = (fs & FontStyle.Strikeout) == FontStyle.Strikeout ? 1 : 0;
                return nSameFormat;
            }

            // Example: text length 10, begin 4 and length 3 give n 3 and nSelect 6, so characters
            // 3, 4 and 5 are compared. A begin of 0 stays at 0.
            int n = Math.Min(_text.Length - 1, m_nSelectBegin == 0 ? 0 : m_nSelectBegin - 1);
            int nSelect = Math.Min(n + m_nSelectLength, _text.Length - 1);

            nSameFormat[3] = (m_listFontStyle[n] & FontStyle.Bold) == FontStyle.Bold ? 1 : 0;
            // A zero-length selection makes nSelect equal to n, so the loop is skipped and the
            // flag comes from character n alone.
            for (int i = n; i < _text.Length && i < nSelect; i++)
                if (((int)m_listFontStyle[n] & (int)FontStyle.Bold) != ((int)m_listFontStyle[i] & (int)FontStyle.Bold))
                { nSameFormat[3] = -1; break; }
            nSameFormat[4] = (m_listFontStyle[n] & FontStyle.Italic) == FontStyle.Italic ? 1 : 0;
            for (int i = n; i < _text.Length && i < nSelect; i++)
                if (((int)m_listFontStyle[n] & (int)FontStyle.Italic) != ((int)m_listFontStyle[i] & (int)FontStyle.Italic))
                { nSameFormat[4] = -1; break; }
            nSameFormat[5] = (m_listFontStyle[n] & FontStyle.Underline) == FontStyle.Underline ? 1 : 0;
            for (int i = n; i < _text.Length && i < nSelect; i++)
                if (((int)m_listFontStyle[n] & (int)FontStyle.Underline) != ((int)m_listFontStyle[i] & (int)FontStyle.Underline))
                { nSameFormat[5] = -1; break; }
            nSameFormat[6] = (m_listFontStyle[n] & FontStyle.Strikeout) == FontStyle.Strikeout ? 1 : 0;
            for (int i = n; i < _text.Length && i < nSelect; i++)
                if (((int)m_listFontStyle[n] & (int)FontStyle.Strikeout) != ((int)m_listFontStyle[i] & (int)FontStyle.Strikeout))
                { nSameFormat[6] = -1; break; }

            return nSameFormat;
        }
    }
}
