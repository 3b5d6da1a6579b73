using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace BelneTo.Objects
{
    [Serializable]
    public enum EDITOR_STATE
    {
        NONE,
        EDITING,
        EDITED,
    };

    partial class ItiEditBox : System.Windows.Forms.Control, ICloneable
    {
        /// <summary>
        /// Recomputes m_rtTxtBound, m_nRows and m_nColumns from the per-character bounds. Only runs
        /// while editing, and an empty text leaves a zero-sized bound.
        /// </summary>
        void ConfirmRegion()
        {
            if (State != EDITOR_STATE.EDITING) return;

            m_rtTxtBound = new RectangleF(0, 0, 0, 0);
            if (_text.Length < 1) return;
            // The bound list must hold one entry per character of _text, because every loop below
            // indexes it by character position.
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
                try
                {
                    // The zoom scales the margins, character spacing and line spacing so they
                    // match bounds that MeasureFontSize has already multiplied by the zoom. If the
                    // document cannot be reached, the layout falls back to a zoom of 1.
                    zoom = ItiApp.MainFrame.Document.m_fZoom;
                }
                catch (Exception ex)
                {
                    ItiApp.WriteEVNETECLogFile(ex.ToString());
                    zoom = 1;
                }

                // Starting at -1 lets the first pass step onto index 0. Later passes step over the
                // newline that ended the previous line.
                i = -1; 
                if (_bvertical == false)
                {
                    // Horizontal layout: characters run along X, and each pass of this loop
                    // produces one line.
                    while (i < _text.Length)
                    {
                        // Steps past the newline that ended the previous line.
                        i = i + (i < 0 ? 1 : _text.Substring(i,1) == "\n" ? 1 : 0);
                        
                        pt.X = 0;
                        // The line height starts from the first character of the line and grows to
                        // the tallest character on it.
                        fsum = m_listFontBound[n].Height;
                        j = 0;
                        // The i == n term always admits the first character of a line, so a
                        // character wider than the box still gets its own line and the loop always
                        // advances. Auto font size and no-wrap turn width wrapping off, so only
                        // newlines end a line.
                        while (i < _text.Length &&
                            (
                                (_bautofontsize || _bnowrap || i == n ||
                                pt.X + m_listFontBound[i].Width < szClient.Width - (Margin7.Left + Margin7.Width) * zoom)
                            && _text.Substring(i, 1) != "\n"))
                        {
                            // Zero-width characters count toward neither the width nor the column
                            // count.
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
                        
                        // Steps back to the last character actually placed, so the increment below
                        // lands on the newline or on the first character of the next line.
                        i--;
                        // Spacing is added after every character, so the trailing gap is removed
                        // here. The clamp keeps an empty line from going negative.
                        pt.X -= _chardis * zoom;
                        pt.X = Math.Max(0, pt.X);
                        // Line spacing goes between lines only, so the first line (Y still 0) gets
                        // none.
                        if (pt.Y != 0)
                        {
                            fsum += _linespace * zoom;
                        }
                        
                        // An italic character leans past its box, so a quarter of its scaled size
                        // is added as overhang. With size 20 at zoom 1.5, that adds 7.5.
                        szRegion.Width = Math.Max(szRegion.Width, pt.X + (i > 0 && (m_listFontStyle[i - 1] & FontStyle.Italic) == FontStyle.Italic ? m_listFontSize[i - 1]*zoom / 4 : 0));
                        // Clamping keeps i from falling behind the line start or past the last
                        // index, so the increment below always makes progress.
                        i = Math.Max(i, n);
                        i = Math.Min(i, _text.Length - 1);
                        m_nColumns = Math.Max(m_nColumns, j);

                        pt.Y = pt.Y + fsum;
                        i++; m_nRows++;

                        // Runs of consecutive newlines each add a blank row. Its height is the
                        // newline's bound, which is half a character high in horizontal mode, plus
                        // line spacing. The last newline before real text is left for the outer
                        // loop to step over.
                        while (i < _text.Length && _text.Substring(i, 1) == "\n")
                        {
                            if (i != _text.Length - 1 && _text.Substring(i + 1, 1) != "\n") break;
                            pt.Y = pt.Y + m_listFontBound[i].Height + _linespace*zoom; szRegion.Height = pt.Y + m_listFontBound[i].Height + _linespace*zoom; i++; m_nRows++;
                        }
                        
                        // The final height is the Y reached, which overrides any value set inside
                        // the blank-line loop.
                        szRegion.Height = pt.Y;
                        n = i;
                    }
                }
                else
                {
                    // Vertical layout mirrors the branch above with the axes swapped: characters
                    // run along Y, and each pass adds one column moving along X.
                    float fTempM = 0;
                    pt.X = 0;
                    while (i < _text.Length)
                    {
                        i = i + (i < 0 ? 1 : _text.Substring(i, 1) == "\n" ? 1 : 0);

                        pt.Y = 0;
                        // The column width starts from the first character of the column and grows
                        // to the widest character in it.
                        fTempM = m_listFontBound[n].Width;
                        j = 0;
                        // Same rule as horizontal mode, but wrapping against the client height
                        // less the top and bottom margins.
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
                        
                        if (pt.X != 0)
                        {
                            fTempM += _linespace * zoom;
                        }

                        // Italic overhang is added to the column length here, not to the region
                        // width as in horizontal mode.
                        pt.Y = pt.Y + (i > 0 && (m_listFontStyle[i - 1] & FontStyle.Italic) == FontStyle.Italic ? m_listFontSize[i - 1]*zoom / 4 : 0);

                        szRegion.Height = Math.Max(szRegion.Height, pt.Y);
                        // Clamps to 0 rather than to the line start used in horizontal mode.
                        i = Math.Max(i, 0); i = Math.Min(i, _text.Length - 1);
                        m_nColumns = Math.Max(m_nColumns, j);

                        pt.X += fTempM;
                        i++; m_nRows++;

                        // Blank columns from consecutive newlines, each as wide as the newline's
                        // bound plus line spacing.
                        while (i < _text.Length && _text.Substring(i, 1) == "\n")
                        {
                            if (i != _text.Length - 1 && _text.Substring(i + 1, 1) != "\n") break;
                            pt.X = pt.X + m_listFontBound[i].Width + _linespace*zoom; szRegion.Width = pt.X + m_listFontBound[i].Width + _linespace*zoom; i++; m_nRows++;
                        }
                        szRegion.Width = pt.X;
                        
                        n = i;
                    }
                }

                m_rtTxtBound.Size = szRegion;
            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
        }

        /// <summary>
        /// Rebuilds _text and the four per-character style lists from a tagged string such as
        /// \font{Arial}\fs{12}\cf{FF000000}\bHello. Each tag sets the state for all literal text
        /// that follows it, until the next backslash.
        /// </summary>
        public void ParsingFormatString(string strFormatText)
        {
            if (State != EDITOR_STATE.EDITING) return;

            // Converts CRLF to a single "\n", so each line break is one character with one style
            // entry.
            strFormatText = strFormatText.Replace(System.Environment.NewLine, "\n");

            try
            {
                Graphics g = CreateGraphics();

                PointF ptTemp = new PointF(0, 50);

                // Text before the first tag takes the control's own font, size, style and colour.
                string lastName = fontName;
                float lastSize = fontSize;
                FontStyle lastStyle = fontStyle;
                Color lastColor = this.ForeColor;

                m_listFontSize.Clear();
                m_listFontStyle.Clear();
                m_listFontName.Clear();
                m_listFontColor.Clear();
                m_listFontBound.Clear();
                // Any exception below leaves the lists filled only up to that point, because they
                // are cleared here first.
                _text = "";

                while (strFormatText.Length > 0)
                {
                    // A segment runs from one backslash to the next, so literal text cannot
                    // contain a backslash. When the string does not start with a tag, k is 0 and
                    // the leading plain text becomes a segment with no tag match.
                    int k = Math.Max(0, strFormatText.IndexOf("\\"));
                    int l = strFormatText.IndexOf("\\", k + 1);
                    if (l == -1) l = strFormatText.Length;

                    string strTemp = strFormatText.Substring(k, l - k);

                    if (strTemp.Length >= 6 && strTemp.Substring(0, 6) == @"\font{")
                    {
                        lastName = strTemp.Substring(6, strTemp.IndexOf("}") - 6);
                        strTemp = strTemp.Substring(strTemp.IndexOf("}") + 1);
                    }
                    else if (strTemp.Length >= 4 && strTemp.Substring(0, 4) == @"\fs{")
                    {
                        // The size is converted with Convert.ToSingle, so it follows the current
                        // culture's number format, the same format MakingFormatString writes with.
                        lastSize = Convert.ToSingle(strTemp.Substring(4, strTemp.IndexOf("}") - 4));
                        strTemp = strTemp.Substring(strTemp.IndexOf("}") + 1);
                    }
                    else if (strTemp.Length >= 4 && strTemp.Substring(0, 4) == @"\cf{")
                    {
                        // Expects exactly eight hex digits in the order A, R, G, B. The 13
                        // characters cut afterwards are "\cf{" (4), the digits (8) and "}" (1).
                        lastColor = Color.FromArgb
                            (
                                Int32.Parse(strTemp.Substring(4, 2), System.Globalization.NumberStyles.HexNumber),
                                Int32.Parse(strTemp.Substring(6, 2), System.Globalization.NumberStyles.HexNumber),
                                Int32.Parse(strTemp.Substring(8, 2), System.Globalization.NumberStyles.HexNumber),
                                Int32.Parse(strTemp.Substring(10, 2), System.Globalization.NumberStyles.HexNumber)
                            );

                        strTemp = strTemp.Substring(13);
                    }
                    else if (strTemp.Length >= 7 && strTemp.Substring(0, 7) == @"\ulnone")
                    {
                        lastStyle &= ~FontStyle.Underline;
                        strTemp = strTemp.Substring(7);
                    }
                    else if (strTemp.Length >= 3 && strTemp.Substring(0, 3) == @"\ul")
                    {
                        lastStyle |= FontStyle.Underline;
                        strTemp = strTemp.Substring(3);
                    }
                    else if (strTemp.Length >= 11 && strTemp.Substring(0, 11) == @"\strikenone")
                    {
                        lastStyle &= ~FontStyle.Strikeout;
                        strTemp = strTemp.Substring(11);
                    }
                    else if (strTemp.Length >= 7 && strTemp.Substring(0, 7) == @"\strike")
                    {
                        lastStyle |= FontStyle.Strikeout;
                        strTemp = strTemp.Substring(7);
                    }
                    else if (strTemp.Length >= 6 && strTemp.Substring(0, 6) == @"\bnone")
                    {
                        lastStyle &= ~FontStyle.Bold;
                        strTemp = strTemp.Substring(6);
                    }
                    else if (strTemp.Length >= 2 && strTemp.Substring(0, 2) == @"\b")
                    {
                        lastStyle |= FontStyle.Bold;
                        strTemp = strTemp.Substring(2);
                    }
                    else if (strTemp.Length >= 6 && strTemp.Substring(0, 6) == @"\inone")
                    {
                        lastStyle &= ~FontStyle.Italic;
                        strTemp = strTemp.Substring(6);
                    }
                    else if (strTemp.Length >= 2 && strTemp.Substring(0, 2) == @"\i")
                    {
                        lastStyle |= FontStyle.Italic;
                        strTemp = strTemp.Substring(2);
                    }

                    strFormatText = strFormatText.Substring(l);

                    if (strTemp.Length > 0)
                    {
                        _text += strTemp;
                        for (int i = 0; i < strTemp.Length; i++)
                        {
                            // Stored sizes stay strictly below fMaxFontSize, the upper bound that
                            // MeasureFontSize accepts for the first character.
                            m_listFontSize.Add(Math.Min(fMaxFontSize - 1, lastSize));
                            m_listFontStyle.Add(lastStyle);
                            m_listFontName.Add(lastName);
                            m_listFontColor.Add(lastColor);
                        }
                    }
                }

                // A newline followed by real text takes that text's size, so a line break is
                // measured at the height of the line it starts. Runs of blank newlines keep their
                // own size.
                for (int i = 0; i < _text.Length-1; i++)
                {
                    if (_text.Substring(i, 1) == "\n" && _text.Substring(i + 1, 1) != "\n")
                        m_listFontSize[i] = m_listFontSize[i + 1];
                }
            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
        }

        /// <summary>
        /// Inverse of ParsingFormatString. A tag is written only where a property changes from the
        /// previous character, and i == 0 forces the font, size and colour tags onto the first
        /// character so the string does not depend on the control's defaults. Empty text gives an
        /// empty string.
        /// </summary>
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
                        strTempText += "\\fs{" + Convert.ToString(lastSize) + "}";
                    }

                    if (m_listFontColor[i] != oldColor || i == 0)
                    {
                        oldColor = m_listFontColor[i];
                        strTempText += @"\cf{" + (String.Format("{0:X2}{1:X2}{2:X2}{3:X2}", new object[] { oldColor.A, oldColor.R, oldColor.G, oldColor.B })) + "}";
                    }


                    // Each style bit is written as an on or off transition against lastStyle. The
                    // parser applies them the same way, so the order of the four groups does not
                    // matter.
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
        /// Raises each selected character to the next size in ItiObjectView.m_nlistFontSize. Sizes
        /// at or above the largest preset grow by 10 instead.
        /// </summary>
        void IncreaseFontSize()
        {
            if (m_nSelectLength < 1) return;
            if (_bautofontsize)
            {
                // With auto font size on and the whole text selected, the refit would scale
                // everything back to the box, so the change is refused.
                if (m_nSelectLength == _text.Length) return;
            }

            try
            {
                // Snapshot of the sizes, used to undo the step if the refit pushes any character
                // below the smallest preset.
                List<float> _temp = new List<float>();
                _temp.AddRange(m_listFontSize);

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
                        // The refit went under the smallest preset, so the sizes before the step
                        // are restored and fitted again.
                        m_listFontSize.Clear();
                        m_listFontSize.AddRange(_temp);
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

                Focus();
            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
        }

        /// <summary>
        /// Lowers each selected character to the next smaller preset. Sizes above the largest
        /// preset drop by 10. A size at or below the smallest preset finds no smaller entry and is
        /// left unchanged.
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
        /// Adds a free amount to each selected character, with no preset list or upper clamp. The
        /// layout is refreshed even when the loop threw.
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

        /// <summary>
        /// Subtracts a free amount, but never lets a size go below 1.
        /// </summary>
        public void DecreaseFontSize(float fDecrease)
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
                    m_listFontSize[i] -= fDecrease;
                    m_listFontSize[i] = Math.Max(1, m_listFontSize[i]);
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

            if (m_nSelectLength > 0)
            {
                UpdatePromptFont();
            }

            UpdateCaret(1);
        }

        /// <summary>
        /// Scales every character's size by one common ratio so the text fills the box. Returns
        /// false when nothing can be computed or the ratio is 1 or less than or equal to 0.
        /// </summary>
        bool AutoSizingFont()
        {
            if (State != EDITOR_STATE.EDITING) return false;

            try
            {
                if (_text.Length < 1) return true;
                RectangleF _RectEditor = new RectangleF(new PointF(0, 0), Size);
                _RectEditor.Width -= 1.0f; _RectEditor.Height -= 1.0f;

                if (_RectEditor.Width <= 1 || _RectEditor.Height <= 1) return false;

                float fRatio = 1.0f;

                // Layout is measured with wrapping off, so the ratio compares the text's natural
                // shape with the box. Wrapping would change as sizes change.
                bool bNowrap = _bnowrap;
                _bnowrap = true;
                MeasureFontSize();
                ConfirmRegion();
                _bnowrap = bNowrap;

                // Text that starts with a newline can report zero columns; counting one keeps it
                // from being rejected below.
                if (_text.Length > 0 && _text[0] == '\n' && m_nColumns == 0) m_nColumns = 1;

                if (m_nColumns < 1 || m_nRows < 1) return false;

                float zoom = 0;
                try
                {
                    zoom = ItiApp.MainFrame.Document.m_fZoom;
                }
                catch (Exception ex)
                {
                    ItiApp.WriteEVNETECLogFile(ex.ToString());
                    zoom = 1;
                }

                if (_bvertical == false)
                {
                    float fRatioM;

                    float fRatioB;

                    if (IsFixCharNum == false)
                    {
                        // The shape of the text is compared with the shape of the box to choose
                        // the limiting axis. Spacing does not scale with font size, so it is
                        // removed from both sides of the ratio. For example, a box 100 high with
                        // no margins, 2 rows, line spacing 10 and text 50 high gives (100 - 10) /
                        // (50 - 10) = 2.25.
                        fRatioM = m_rtTxtBound.Height / m_rtTxtBound.Width;
                        fRatioB = (_RectEditor.Height - (Margin7.Top + Margin7.Height)*zoom) / (_RectEditor.Width - (Margin7.Left + Margin7.Width)*zoom);

                        if (fRatioB < fRatioM)
                        {
                            fRatio = (_RectEditor.Height - (Margin7.Top + Margin7.Height)*zoom - ((m_nRows - 1) * _linespace*zoom)) / (m_rtTxtBound.Height - ((m_nRows - 1) * _linespace*zoom));
                        }
                        else
                        {
                            fRatio = (_RectEditor.Width - (Margin7.Left + Margin7.Width)*zoom - ((m_nColumns - 1) * _chardis*zoom)) / (m_rtTxtBound.Width - ((m_nColumns - 1) * _chardis*zoom));
                        }
                    }
                    else
                    {
                        // Fix Width
                        fRatioM = this.m_listFontBound[0].Height / this.m_listFontBound[0].Width;
                        int nMaxIndex = 0;
                        for (int i = 1; i < this.m_listFontBound.Count; i++)
                        {
                            if (IsVisibleIndex(i))
                            {
                                if (fRatioM > (this.m_listFontBound[i].Height / this.m_listFontBound[i].Width))
                                {
                                    // Characters whose ratio is 0 are skipped as reference
                                    // characters.
                                    if (m_listFontBound[i].Height / m_listFontBound[i].Width != 0)
                                    {
                                        fRatioM = this.m_listFontBound[i].Height / this.m_listFontBound[i].Width;
                                        nMaxIndex = i;
                                    }
                                }
                            }
                        }

                        fRatioB = this.MassSize.Height / this.MassSize.Width;

                        if (fRatioB < fRatioM)
                        {
                            fRatio = this.MassSize.Height / this.m_listFontBound[nMaxIndex].Height;
                        }
                        else
                        {
                            fRatio = this.MassSize.Width / this.m_listFontBound[nMaxIndex].Width;
                        }
                    }
                }
                else
                {
                    float fRatioM;

                    float fRatioB;

                    if (IsFixCharNum == false)
                    {
                        fRatioM = m_rtTxtBound.Width / m_rtTxtBound.Height;

                        fRatioB = (_RectEditor.Width - (Margin7.Left + Margin7.Width)*zoom) / (_RectEditor.Height - (Margin7.Top + Margin7.Height)*zoom);

                        if (fRatioB < fRatioM)
                        {
                            fRatio = (_RectEditor.Width - (Margin7.Left + Margin7.Width)*zoom - ((m_nRows - 1) * _linespace*zoom)) / (m_rtTxtBound.Width - ((m_nRows - 1) * _linespace*zoom));
                        }
                        else
                        {
                            fRatio = (_RectEditor.Height - (Margin7.Top + Margin7.Height)*zoom - ((m_nColumns - 1) * _chardis*zoom)) / (m_rtTxtBound.Height - ((m_nColumns - 1) * _chardis*zoom));

                        }
                    }
                    else
                    {
                        // Fix Width
                        fRatioM = this.m_listFontBound[0].Width / this.m_listFontBound[0].Height;
                        int nMaxIndex = 0;
                        for (int i = 1; i < this.m_listFontBound.Count; i++)
                        {
                            if (IsVisibleIndex(i))
                            {
                                if (this.m_listFontBound[i].Height != 0)
                                {
                                    if (fRatioM > (this.m_listFontBound[i].Width / this.m_listFontBound[i].Height))
                                    {
                                        fRatioM = this.m_listFontBound[i].Width / this.m_listFontBound[i].Height;
                                        nMaxIndex = i;
                                    }
                                }
                            }
                        }

                        fRatioB = MassSize.Width / MassSize.Height;

                        if (fRatioB < fRatioM)
                        {
                            fRatio = MassSize.Width / this.m_listFontBound[nMaxIndex].Width;
                        }
                        else
                        {
                            fRatio = MassSize.Height / this.m_listFontBound[nMaxIndex].Height;
                        }
                    }
                }

                if (fRatio == 1 || fRatio <= 0) return false;

                bool bSizing = true;
                
                float fMaxSize = 0;
                for (int i = 0; i < _text.Length; i++)
                    fMaxSize = Math.Max(fMaxSize, m_listFontSize[i]);
                // Caps the ratio so the largest size reaches fMaxFontSize at most. With a maximum
                // size of 40 and fMaxFontSize 100, a ratio of 3 becomes 2.5.
                if (fMaxSize*fRatio > fMaxFontSize)
                    fRatio = fMaxFontSize / fMaxSize;

                float fOldSize = 1.0f;
                bool isFirst = true;

                do
                {
                    for (int i = 0; i < _text.Length; i++)
                    {
                        // Stops scaling when a size would leave the auto limits, drop below 1, or
                        // grow by less than one point. Growth under one point would be undone by
                        // the floor below.
                        if ((_defaultfontsizeautolimit && (m_listFontSize[i] * fRatio <= _defaultfontsizeautomin || m_listFontSize[i] * fRatio >= _defaultfontsizeautomax))
                                || (m_listFontSize[i] * fRatio < 1 || (fRatio > 1.0f && m_listFontSize[i] * Math.Abs(1.0f - fRatio) < 1.0f)))
                        {
                            if (_defaultfontsizeautolimit)
                            {
                                if (m_listFontSize[i] * fRatio <= _defaultfontsizeautomin)
                                {
                                    // Hitting a limit sets every character to that limit, so the
                                    // text ends up one uniform size.
                                    for (int j = 0; j < _text.Length; j++) m_listFontSize[j] = _defaultfontsizeautomin;
                                }
                                if (m_listFontSize[i] * fRatio >= _defaultfontsizeautomax)
                                {
                                    for (int j = 0; j < _text.Length; j++) m_listFontSize[j] = _defaultfontsizeautomax;
                                }
                                MeasureFontSize();
                                ConfirmRegion();
                                return true;
                            }
                            else
                            {
                                // On the first pass nothing has changed yet, so false is returned.
                                // On later passes the earlier shrink stands.
                                return (!isFirst);
                            }
                        }
                    }

                    for (int i = 0; i < m_listFontSize.Count; i++)
                        m_listFontSize[i] = Math.Min(fMaxFontSize - 1, Convert.ToSingle(Math.Floor(m_listFontSize[i] * fRatio)));

                    fMaxSize *= fRatio;

                    bNowrap = _bnowrap;
                    _bnowrap = true;
                    MeasureFontSize();
                    ConfirmRegion();
                    _bnowrap = bNowrap;

                    if (_bvertical == false)
                    {
                        if (IsFixCharNum == false)
                        {
                            // The loop repeats until the text, without its spacing, fits inside
                            // the box less margins and spacing. Fixed character count always
                            // counts as fitting.
                            bSizing = (_RectEditor.Height - (Margin7.Top + Margin7.Height)*zoom - ((m_nRows - 1) * _linespace*zoom) >= m_rtTxtBound.Height - ((m_nRows - 1) * _linespace*zoom) &&
                            _RectEditor.Width - (Margin7.Left + Margin7.Width)*zoom - ((m_nColumns - 1) * _chardis*zoom) >= m_rtTxtBound.Width - ((m_nColumns - 1) * _chardis*zoom));
                        }
                        else if (IsFixCharNum == true)
                        {
                            bSizing = true;
                        }
                    }
                    else
                    {
                        if (IsFixCharNum == false)
                        {
                            bSizing = (_RectEditor.Height - (Margin7.Top + Margin7.Height)*zoom - ((m_nColumns - 1) * _chardis*zoom) >= m_rtTxtBound.Height - ((m_nColumns - 1) * _chardis*zoom) &&
                            _RectEditor.Width - (Margin7.Left + Margin7.Width)*zoom - ((m_nRows - 1) * _linespace*zoom) >= m_rtTxtBound.Width - ((m_nRows - 1) * _linespace*zoom));
                        }
                        else if (IsFixCharNum == true)
                        {
                            bSizing = true;
                        }
                    }

                    // Each retry shrinks the largest size by about one point: with fMaxSize 40,
                    // the next ratio is 39 / 40 = 0.975.
                    fRatio = (fMaxSize - fOldSize) / fMaxSize;
                    isFirst = false;
                }
                while (!bSizing);

                return true;
            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }

            return true;
        }

        /// <summary>
        /// Fills m_listFontBound with one zoomed bound per character of _text, measured with GDI in
        /// each character's own font.
        /// </summary>
        void MeasureFontSize()
        {
            if (State != EDITOR_STATE.EDITING) return;

            try
            {
                if ("" == _text) return;
                RectangleF _rect = new RectangleF();

                if (m_listFontSize.Count > 0)
                {
                    // Measuring is skipped when the first size is outside 1 to fMaxFontSize, and
                    // the previous bounds are kept.
                    if (m_listFontSize[0] < 1 || m_listFontSize[0] > fMaxFontSize) return;
                }

                m_listFontBound.Clear();

                IntPtr pHdc = GetHdc();
                Win32.RECT rect;
                Win32.XFORM _XFORM;

                _XFORM.eM11 = ItiApp.MainFrame.Document.m_fZoom;
                _XFORM.eM22 = ItiApp.MainFrame.Document.m_fZoom;
                _XFORM.eDx = 0;
                _XFORM.eDy = 0;
                _XFORM.eM12 = 0;
                _XFORM.eM21 = 0;

                rect.left = 0; rect.right = 0; rect.bottom = 0; rect.top = 0;

                ItiFont pOldFont = null;
                IntPtr pOldObject = IntPtr.Zero;
                if (_text.Length > 0)
                {
                    // The "@" prefix asks GDI for the vertical form of the face, for vertical
                    // layout.
                    pOldFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[0], Convert.ToInt32(m_listFontSize[0]), m_listFontStyle[0]);
                    pOldObject = (IntPtr)Win32.GDI.SelectObject(pHdc, pOldFont.hFont);
                }

                // Same newline size rule as in ParsingFormatString, applied again because sizes
                // may have been edited since.
                for (int i = 0; i < _text.Length-1; i++)
                {
                    if (_text.Substring(i, 1) == "\n" && _text.Substring(i + 1, 1) != "\n")
                        m_listFontSize[i] = m_listFontSize[i + 1];
                }

                for (int i = 0; i < _text.Length; i++)
                {
                    rect.left = 0; rect.right = 0; rect.bottom = 0; rect.top = 0;

                    // A new GDI font is created only when name, size or style changes from the
                    // previous character. The old one is deselected before deletion, because a
                    // font still selected into the DC should not be deleted.
                    if (m_listFontName[i] != pOldFont.lfFaceName || m_listFontSize[i] != pOldFont.lfHeight || m_listFontStyle[i] != pOldFont.GetStyle())
                    {
                        Win32.GDI.SelectObject(pHdc, pOldObject);
                        Win32.GDI.DeleteObject(pOldFont.hFont);
                        pOldFont.hFont = IntPtr.Zero;
                        pOldFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]);
                        pOldObject = (IntPtr)Win32.GDI.SelectObject(pHdc, pOldFont.hFont);
                    }

                    // DT_CALCRECT | DT_NOPREFIX
                    Win32.User.DrawTextW(pHdc, _text.Substring(i, 1), 1, ref rect, 3072u);

                    // DrawTextW returns unzoomed extents, so they are scaled here to match the
                    // zoomed margins and spacing used in layout.
                    _rect.Width = rect.right * ItiApp.MainFrame.Document.m_fZoom;
                    _rect.Height = rect.bottom * ItiApp.MainFrame.Document.m_fZoom;

                    // Width is capped at the height, so no character is treated as wider than it
                    // is tall.
                    if (_rect.Width > _rect.Height) _rect.Width = _rect.Height;

                    // In vertical layout the advance runs along Y, so width and height swap.
                    if (_bvertical == true)
                    {
                        float fTemp = _rect.Width;
                        _rect.Width = _rect.Height;
                        _rect.Height = fTemp;
                    }

                    // A newline takes no space along the line and half a character across it,
                    // which is the height of a blank row in ConfirmRegion.
                    if (_text.Substring(i, 1) == "\n")
                        m_listFontBound.Add(new RectangleF(_rect.Left, _rect.Top, _bvertical == true ? _rect.Width / 2 : 0, _bvertical == true ? 0 : _rect.Height / 2));
                    else
                        m_listFontBound.Add(_rect);
                }

                // The last font is released the same way, deselected first and then deleted.
                if (pOldFont != null)
                {
                    Win32.GDI.SelectObject(pHdc, pOldObject);
                    Win32.GDI.DeleteObject(pOldFont.hFont);
                    pOldFont.hFont = IntPtr.Zero;
                }

                _XFORM.eDx = 0;
                _XFORM.eDy = 0;
                _XFORM.eM11 = 1;
                _XFORM.eM22 = 1;
                Win32.GDI.SetWorldTransform(pHdc, ref _XFORM);
                Win32.GDI.SetGraphicsMode(pHdc, Convert.ToInt32(ItiGraphicsMode.GM_COMPATIBLE));
            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
        }
    }
}
