/*
 * Lays out and restyles the text of an editing box in which each character has its own font name,
 * size, color, style and measured bound, kept in lists indexed like _text. ConfirmRegion walks
 * those bounds to find the text's overall size, the most characters in one line and the line
 * count. It lays text left to right with lines stacked downward, or top to bottom with columns
 * stepping right. MakingFormatString turns the same lists into one markup string. The font-size
 * steps resize the selection, rerun autosizing or measurement and layout, then refresh the prompt
 * font, caret and focus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace BelneTo.Objects
{

    partial class ItiEditBox : System.Windows.Forms.Control, ICloneable
    {
        /// <summary>
        /// Recomputes the size of m_rtTxtBound, m_nColumns and m_nRows (blank lines included) from
        /// the per-character bounds, scaled by the document zoom. It runs only while editing. The
        /// bound is cleared first, so empty text or a caught exception leaves a zero-size region.
        /// </summary>
        void ConfirmRegion()
        {
            if (State != EDITOR_STATE.EDITING) return;

            m_rtTxtBound = new RectangleF(0, 0, 0, 0);
            if (_text.Length < 1) return;
            // The loops index m_listFontBound by text position, so it needs one entry per
            // character; a count mismatch forces a re-measure first.
            if (_text.Length != m_listFontBound.Count) MeasureFontSize();

            try
            {
                PointF pt = new PointF(0, 0);
                SizeF szRegion = new Size(0, 0);
                SizeF szClient = new Size(Size.Width - 1, Size.Height - 1);
                m_nColumns = 0;
                m_nRows = 0;

                int n = 0;
                int i = 0;
                int j = 0;
                float fsum = 0; ;

                float zoom = 0;
                // If the document zoom can't be read, the failure is logged and a zoom of 1 is
                // used, so layout still proceeds unscaled.
                try
                {
                    zoom = ItiApp.MainFrame.Document.m_fZoom;
                }
                catch (Exception ex)
                {
                    ItiApp.WriteEVNETECLogFile(ex.ToString());
                    zoom = 1;
                }

                // i is the scan position and n the index where the current line starts. Starting
                // at -1 lets the first pass reach 0 through the same advance expression that skips
                // a line's closing newline.
                i = -1; 
                if (_bvertical == false)
                {
                    while (i < _text.Length)
                    {
                        // Steps past the newline that ended the previous line. After a wrap no
                        // step is taken, so the wrapped character starts the new line.
                        i = i + (i < 0 ? 1 : _text.Substring(i,1) == "\n" ? 1 : 0);
                        
                        pt.X = 0;
                        // Line height starts from the bound at the line's start index, which after
                        // a newline is the newline itself.
                        fsum = m_listFontBound[n].Height;
                        j = 0;
                        // A character joins the line until a newline, or until its width would
                        // push pt.X past the client width less the zoomed margins. Autosize and
                        // no-wrap modes never wrap, and i == n admits the line's first character
                        // so an over-wide glyph still gets a line instead of stalling the scan.
                        while (i < _text.Length &&
                            (
                                (_bautofontsize || _bnowrap || i == n ||
                                pt.X + m_listFontBound[i].Width < szClient.Width - (Margin7.Left + Margin7.Width) * zoom)
                            && _text.Substring(i, 1) != "\n"))
                        {
                            // Zero-width characters add no width or spacing and aren't counted in
                            // j.
                            if (m_listFontBound[i].Width > 0)
                            {
                                pt.X += m_listFontBound[i].Width + _chardis * zoom; j++;
                            }
                            if (fsum < m_listFontBound[i].Height)
                            {
                                fsum = m_listFontBound[i].Height;
                            }
                            i++;
                        }
                        
                        // The inner loop stops one past the last character taken. Stepping back,
                        // removing the spacing added after that character and clamping at zero
                        // gives the line width. Example at zoom 1 with two 10-wide characters and
                        // _chardis 2: pt.X reaches 24, then becomes 22.
                        i--;
                        pt.X -= _chardis * zoom;
                        pt.X = Math.Max(0, pt.X);
                        // Line spacing is added above every line but the first, as part of that
                        // line's height.
                        if (pt.Y != 0)
                        {
                            fsum += _linespace * zoom;
                        }
                        
                        // An italic character adds a quarter of its zoomed font size as slant
                        // overhang; the check reads the character before i.
                        szRegion.Width = Math.Max(szRegion.Width, pt.X + (i > 0 && (m_listFontStyle[i - 1] & FontStyle.Italic) == FontStyle.Italic ? m_listFontSize[i - 1]*zoom / 4 : 0));
                        // Clamping keeps i within the line and the text, so the increment below
                        // can't step backward or past the end.
                        i = Math.Max(i, n);
                        i = Math.Min(i, _text.Length - 1);
                        m_nColumns = Math.Max(m_nColumns, j);

                        pt.Y = pt.Y + fsum;
                        i++; m_nRows++;

                        // A newline followed by another newline, or ending the text, becomes a
                        // blank line: it adds its own height plus spacing and a row. A single
                        // newline before more text is left for the outer loop's advance. Example:
                        // "a\n\nb" counts row 1 for a, row 2 for the blank line and row 3 for b.
                        while (i < _text.Length && _text.Substring(i, 1) == "\n")
                        {
                            if (i != _text.Length - 1 && _text.Substring(i + 1, 1) != "\n") break;
                            pt.Y = pt.Y + m_listFontBound[i].Height + _linespace*zoom; szRegion.Height = pt.Y + m_listFontBound[i].Height + _linespace*zoom; i++; m_nRows++;
                        }
                        
                        // The height is the bottom edge of the last line placed.
                        szRegion.Height = pt.Y;
                        n = i;
                    }
                }
                else
                {
                    // Vertical layout mirrors the horizontal pass with the axes swapped:
                    // characters stack down pt.Y, each column is as wide as its widest character,
                    // and columns step right along pt.X.
                    float fTempM = 0;
                    pt.X = 0;
                    while (i < _text.Length)
                    {
                        i = i + (i < 0 ? 1 : _text.Substring(i, 1) == "\n" ? 1 : 0);

                        pt.Y = 0;
                        fTempM = m_listFontBound[n].Width;
                        j = 0;
                        while (i < _text.Length &&
                            (
                                (_bautofontsize || _bnowrap || i == n ||
                                pt.Y + m_listFontBound[i].Height < szClient.Height - (Margin7.Top + Margin7.Height) * zoom)
                                && _text.Substring(i, 1) != "\n")
                            )
                        {
                            if (m_listFontBound[i].Height > 0)
                            {
                                pt.Y += m_listFontBound[i].Height + _chardis * zoom; j++;
                            }
                            if (fTempM < m_listFontBound[i].Width)
                            {
                                fTempM = m_listFontBound[i].Width;
                            }
                            i++;
                        }
                        
                        i--;
                        pt.Y -= _chardis * zoom;
                        
                        // Column spacing is added to every column but the first.
                        if (pt.X != 0)
                        {
                            fTempM += _linespace * zoom;
                        }

                        // Here the italic overhang lengthens the column rather than widening the
                        // region.
                        pt.Y = pt.Y + (i > 0 && (m_listFontStyle[i - 1] & FontStyle.Italic) == FontStyle.Italic ? m_listFontSize[i - 1]*zoom / 4 : 0);

                        szRegion.Height = Math.Max(szRegion.Height, pt.Y);
                        // Unlike the horizontal pass, the lower clamp is 0 rather than the line
                        // start.
                        i = Math.Max(i, 0); i = Math.Min(i, _text.Length - 1);
                        m_nColumns = Math.Max(m_nColumns, j);

                        pt.X += fTempM;
                        i++; m_nRows++;

                        // Consecutive newlines become blank columns as in the horizontal pass,
                        // each adding its newline's width plus spacing.
                        while (i < _text.Length && _text.Substring(i, 1) == "\n")
                        {
                            if (i != _text.Length - 1 && _text.Substring(i + 1, 1) != "\n") break;
                            pt.X = pt.X + m_listFontBound[i].Width + _linespace*zoom; szRegion.Width = pt.X + m_listFontBound[i].Width + _linespace*zoom; i++; m_nRows++;
                        }
                        szRegion.Width = pt.X;
                        
                        n = i;
                    }
                }

                // Only the size is set; the location stays at the origin from the reset above.
                m_rtTxtBound.Size = szRegion;
            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
        }


        string MakingFormatString()
        {
            if (_text.Length < 1) return "";

            Color oldColor = new Color();
            PointF ptTemp = new PointF(0, 50);
            StringFormat strFormat = new StringFormat();
            strFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

            String lastName = "";
            float lastSize = -1;
            FontStyle lastStyle = FontStyle.Regular;
            String strTempText = "";

            try
            {
                for (int i = 0; i < _text.Length; i++)
                {
                    if (m_listFontName[i] != lastName || i == 0)
                    {
                        lastName = m_listFontName[i];
                        strTempText += "\\font{" + lastName + "}";
                    }
                    if (m_listFontSize[i] != lastSize || i == 0)
                    {
                        lastSize = m_listFontSize[i];
                        // Convert.ToString formats the float with the current culture, so a
                        // fractional size may use a comma separator.
                        strTempText += "\\fs{" + Convert.ToString(lastSize) + "}";
                    }

                    if (m_listFontColor[i] != oldColor || i == 0)
                    {
                        oldColor = m_listFontColor[i];
                        // The color is written as eight hex digits, alpha first.
                        strTempText += @"\cf{" + (String.Format("{0:X2}{1:X2}{2:X2}{3:X2}", new object[] { oldColor.A, oldColor.R, oldColor.G, oldColor.B })) + "}";
                    }


                    // lastStyle is tracked flag by flag, so only flags that switch on or off
                    // produce tokens. At index 0 lastStyle is Regular, so only the flags that are
                    // set are written.
                    if (m_listFontStyle[i] != lastStyle || i == 0)
                    {
                        /// 1. Bold.
                        if ((m_listFontStyle[i] & FontStyle.Bold) == FontStyle.Bold
                            && (lastStyle & FontStyle.Bold) != FontStyle.Bold)
                        {
                            lastStyle |= FontStyle.Bold;
                            strTempText += @"\b";
                        }

                        if ((m_listFontStyle[i] & FontStyle.Bold) != FontStyle.Bold
                            && (lastStyle & FontStyle.Bold) == FontStyle.Bold)
                        {
                            lastStyle &= ~FontStyle.Bold;
                            strTempText += @"\bnone";
                        }

                        /// 2. Italic.
                        if ((m_listFontStyle[i] & FontStyle.Italic) == FontStyle.Italic
                            && (lastStyle & FontStyle.Italic) != FontStyle.Italic)
                        {
                            lastStyle |= FontStyle.Italic;
                            strTempText += @"\i";
                        }

                        if ((m_listFontStyle[i] & FontStyle.Italic) != FontStyle.Italic
                            && (lastStyle & FontStyle.Italic) == FontStyle.Italic)
                        {
                            lastStyle &= ~FontStyle.Italic;
                            strTempText += @"\inone";
                        }

                        /// 3. Strikeout.
                        if ((m_listFontStyle[i] & FontStyle.Strikeout) == FontStyle.Strikeout
                            && (lastStyle & FontStyle.Strikeout) != FontStyle.Strikeout)
                        {
                            lastStyle |= FontStyle.Strikeout;
                            strTempText += @"\strike";
                        }

                        if ((m_listFontStyle[i] & FontStyle.Strikeout) != FontStyle.Strikeout
                            && (lastStyle & FontStyle.Strikeout) == FontStyle.Strikeout)
                        {
                            lastStyle &= ~FontStyle.Strikeout;
                            strTempText += @"\strikenone";
                        }

                        /// 4. Underline.
                        if ((m_listFontStyle[i] & FontStyle.Underline) == FontStyle.Underline
                            && (lastStyle & FontStyle.Underline) != FontStyle.Underline)
                        {
                            lastStyle |= FontStyle.Underline;
                            strTempText += @"\ul";
                        }

                        if ((m_listFontStyle[i] & FontStyle.Underline) != FontStyle.Underline
                            && (lastStyle & FontStyle.Underline) == FontStyle.Underline)
                        {
                            lastStyle &= ~FontStyle.Underline;
                            strTempText += @"\ulnone";
                        }
                    }

                    // Text characters, newlines included, follow their tokens unescaped.
                    strTempText += _text.Substring(i, 1);
                }
            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }

            return strTempText;
        }

        /// <summary>
        /// Moves each selected size up to the first entry of ItiObjectView.m_nlistFontSize that is
        /// larger than it, or adds 10 once the size is at or above the last entry. Example with a
        /// list of 10, 12, 14: 11 becomes 12 and 14 becomes 24. Nothing happens without a
        /// selection, or in autosize mode when the whole text is selected.
        /// </summary>
        void IncreaseFontSize()
        {
            if (m_nSelectLength < 1) return;
            if (_bautofontsize)
            {
                if (m_nSelectLength == _text.Length) return;
            }

            try
            {
                // Sizes are copied here so the step can be undone if autosizing pushes any text
                // too small.
                List<float> _temp = new List<float>();
                _temp.AddRange(m_listFontSize);

                // The loop stops at the text end, so a selection running past it only changes
                // existing characters.
                for (int i = m_nSelectBegin; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
                {
                    if (m_listFontSize[i] < ItiObjectView.m_nlistFontSize[ItiObjectView.m_nlistFontSize.Length - 1])
                    {
                        for (int j = 0; j < ItiObjectView.m_nlistFontSize.Length; j++)
                        {
                            if (m_listFontSize[i] < ItiObjectView.m_nlistFontSize[j])
                            {
                                m_listFontSize[i] = (float)ItiObjectView.m_nlistFontSize[j];
                                break;
                            }
                        }
                    }
                    else m_listFontSize[i] += 10;
                }

                // After AutoSizingFont rescales, any size below the first preset causes the copied
                // sizes to be restored and autosizing to run again, which drops the increase.
                if (_bautofontsize)
                {
                    AutoSizingFont();
                    bool bQ = true;
                    for (int j = 0; j < m_listFontSize.Count; j++)
                    {
                        if (m_listFontSize[j] < ItiObjectView.m_nlistFontSize[0])
                        {
                            bQ = false;
                            break;
                        }
                    }
                    if (bQ == true)
                    {
                        ArrangeText();
                    }
                    else
                    {
                        m_listFontSize.Clear();
                        m_listFontSize.AddRange(_temp);
                        AutoSizingFont();

                        ArrangeText();
                    }
                }
                else
                {
                    // MeasureFontSize must come first: with the character count unchanged,
                    // ConfirmRegion would otherwise reuse the old bounds.
                    MeasureFontSize();
                    ConfirmRegion();
                    ArrangeText();
                }

                UpdatePromptFont();
                UpdateCaret(1);

                Focus();
            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
        }

        /// <summary>
        /// Mirror of the increase step: a size at or below the last preset drops to the last entry,
        /// scanning from the end, that is smaller than it, and a larger size drops by 10. With a
        /// list of 10, 12, 14: 13 becomes 12, 24 becomes 14, and 10 stays 10 since no entry is
        /// smaller. No sizes are copied, so autosize mode just rescales and rearranges.
        /// </summary>
        void DecreaseFontSize()
        {
            if (m_nSelectLength < 1) return;
            if (_bautofontsize)
            {
                if (m_nSelectLength == _text.Length) return;
            }

            try
            {
                for (int i = m_nSelectBegin; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
                {
                    if (m_listFontSize[i] <= ItiObjectView.m_nlistFontSize[ItiObjectView.m_nlistFontSize.Length - 1])
                    {
                        for (int j = ItiObjectView.m_nlistFontSize.Length - 1; j >= 0; j--)
                        {
                            if (m_listFontSize[i] > ItiObjectView.m_nlistFontSize[j])
                            {
                                m_listFontSize[i] = (float)ItiObjectView.m_nlistFontSize[j];
                                break;
                            }
                        }
                    }
                    else m_listFontSize[i] -= 10;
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

                UpdatePromptFont();
                UpdateCaret(1);

                Focus();
            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
        }

        /// <summary>
        /// Public variant that runs only while editing and adds fIncrease, which may be negative,
        /// to each selected size with no snapping or limits. An exception in the loop is logged but
        /// relayout still runs. Focus is set before the prompt font and caret update.
        /// </summary>
        public void IncreaseFontSize(float fIncrease)
        {
            if (State != EDITOR_STATE.EDITING) return;

            if (m_nSelectLength < 1) return;
            if (_bautofontsize)
            {
                if (m_nSelectLength == _text.Length) return;
            }

            try
            {
                for (int i = m_nSelectBegin; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
                {
                    m_listFontSize[i] += fIncrease;
                }
            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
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

            Focus();
            UpdatePromptFont();
            UpdateCaret(1);
        }



    }
}
