/*
 * Holds part of a drawing object whose text can come from a table cell, be laid out in fixed
 * character cells, and use Japanese-era date formats. Setters for the text and table options store
 * the new value and then rerun a layout chain: font sizing (AutoSizingFont or MeasureFontSize),
 * then ArrangeText and ConfirmRegion, so the arranged text and region follow each change.
 * ParseWebStyle fills font, colour, alignment, padding and writing direction from a CSS-like
 * declaration string, converting points to screen pixels. parseDateFormatString reads a date back
 * out of text using a pattern of runs such as yyyy, mm, dd, g and e, and falls back to 1 January
 * 1970 when it cannot.
 */
using FarPoint.Win.Spread;
using BelneTo.Extension;
using System;
using System.Drawing;
using System.Globalization;
using static BelneTo.Objects.ItiDrawObject;
namespace BelneTo.Objects
{
    [Serializable]
    internal partial class ItiRect : ItiDrawObject
    {


        public bool IsInLabelTable
        {
            get
            {
                return _bIsLabelRect;
            }
            set
            {
                _bIsLabelRect = value;
            }
        }
        public bool DefaultFontSizeAutoLimit
        {
            get { return _defaultfontsizeautolimit; }
            // Besides storing the flag, the setter pushes it to the main frame's TextEditor, so
            // the editor carries the same setting; the getter reads only the local field.
            set
            {
                _defaultfontsizeautolimit = value;
                ItiApp.MainFrame.TextEditor.DefaultFontSizeAutoLimit = value;

            }
        }



        /// <summary>
        /// Size of one character cell when IsFixCharNum is set: the area inside the margins divided
        /// by the row count and the per-row count. Margin7 holds left, top, right and bottom in X,
        /// Y, Width and Height, so Top+Height is the vertical margin sum. Example: size 200x100,
        /// margins 10/5/10/5, NumOfRows 3, NumPerRows 18 gives height 90/3 = 30 and width 180/18 =
        /// 10. When IsFixCharNum is false the result stays 0x0.
        /// </summary>
        public SizeF MassSize
        {
            get
            {
                SizeF szMassSize = new SizeF();
                if (IsFixCharNum)
                {
                    // Horizontal text stacks rows down the height and runs characters across the
                    // width. The division is in float, so a zero count gives an infinite or NaN
                    // size instead of an exception.
                    if (!Vertical)
                    {
                        szMassSize.Height = (_szfsize.Height - (Margin7.Top + Margin7.Height)) / (float)NumOfRows;
                        szMassSize.Width = (_szfsize.Width - (Margin7.Left + Margin7.Width)) / (float)NumPerRows;

                    }
                    else
                    {
                        // Vertical text swaps the roles: characters per row run down the height
                        // and rows run across the width.
                        szMassSize.Height = (_szfsize.Height - (Margin7.Top + Margin7.Height)) / (float)NumPerRows;
                        szMassSize.Width = (_szfsize.Width - (Margin7.Left + Margin7.Width)) / (float)NumOfRows;
                    }
                }
                return szMassSize;
            }

        }


        public string HideText
        {
            get
            {
                // A null field becomes an empty string on first read, so the getter never returns
                // null.
                if (_hideText is null) _hideText = "";
                return _hideText;
            }
            set
            {
                _hideText = value;
                // Every '\n' is removed by splitting and re-joining the pieces, so "ab\ncd" is
                // stored as "abcd"; '\r' characters are kept. A null value throws at the Split.
                string[] arrText = _hideText.Split(new char[] { '\n' });
                _hideText = "";
                foreach (string s in arrText)
                    _hideText += s.ToString();

                // ConfirmRegion runs before the font step and again after ArrangeText, so the
                // final region follows the rearranged text. With auto font size the font is
                // refitted; otherwise the current size is measured.
                ConfirmRegion();
                if (_bautofontsize)
                {
                    AutoSizingFont();
                    ArrangeText();
                    ConfirmRegion();
                }
                else
                {
                    MeasureFontSize();
                    ArrangeText();
                    ConfirmRegion();
                }
            }
        }


        public bool IsTableCellNumber
        {
            get
            {
                // Only a bound field (index 0 or more) can be numeric; an unbound object reports
                // false.
                if (_tablefieldindex >= 0)
                {
                    FpSpread spread = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.GetSpread() : ItiApp.fpSpread;
                    // The value is read at the stored row and field index from the sheet given by
                    // GetTableSheet; with no sheet the answer is false.
                    SheetView sheet = GetTableSheet();
                    if (sheet is null) return false;

                    string strVal = "";
                    // Any exception while reading or converting the cell is swallowed and reported
                    // as false. Whitespace is trimmed only when _is_trimmed is set, before the
                    // text goes to ItiApp.IsNumeric.
                    try
                    {
                        strVal = Convert.ToString(sheet.GetValue(_tablerowindex, _tablefieldindex));
                        if (_is_trimmed)
                            strVal = strVal.Trim();
                        return ItiApp.IsNumeric(strVal, true);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 修飾文字列（前・後）
        /// </summary>
        public bool UsePreSuffix
        {
            get { return _usePreSuffix; }
            set
            {
                // A numeric cell or an unbound object (TableFieldIndex -1) only records the flag
                // and skips the rebuild below.
                if (IsTableCellNumber || TableFieldIndex == -1)
                {
                    _usePreSuffix = value;
                    return;
                }


                _usePreSuffix = value;

                // The flag must be stored before this line: assigning TableFieldIndex its own
                // value runs its setter again with the new flag already in place, which is the
                // only purpose of the self-assignment.
                TableFieldIndex = TableFieldIndex;
                // Auto sizing refits the font and then arranges; the fixed-size path measures,
                // confirms the region and then arranges. UseFixCell and UseInsertion repeat this
                // same order.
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
            }
        }

        public bool UseFixCell
        {
            get { return _useFixCell; }
            set
            {
                // If either the fixed row or the fixed column index is -1, only the flag is stored
                // and the rebuild is skipped. Unlike UsePreSuffix, this guard checks the
                // fixed-cell indexes, not whether the cell is numeric.
                if (_tablefixrowindex == -1 || _tablefixcolindex == -1)
                {
                    _useFixCell = value;
                    return;
                }


                _useFixCell = value;

                // Same self-assignment as in UsePreSuffix, run only after the new flag is stored.
                TableFieldIndex = TableFieldIndex;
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
            }
        }



        public bool UseInsertion
        {
            get { return _useInsertion; }
            set
            {
                // Same guard as UsePreSuffix: a numeric or unbound cell stores the flag without a
                // rebuild.
                if (IsTableCellNumber || TableFieldIndex == -1)
                {
                    _useInsertion = value;
                    return;
                }



                _useInsertion = value;

                // Reruns the TableFieldIndex setter with the new flag, then redoes font sizing and
                // layout.
                TableFieldIndex = TableFieldIndex;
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
            }
        }

        /// <summary>
        /// Plain storage; unlike UseInsertion, setting these counts triggers no rebuild.
        /// </summary>
        public int SpinInsertionPre { get { return _spininsertionpre; } set { _spininsertionpre = value; } }
        public int SpinInsertionSuf { get { return _spininsertionsuf; } set { _spininsertionsuf = value; } }
        /// <summary>
        /// The setter stores the flag and then reloads the date format list for a shifted date,
        /// passing the shift and a label made of the Japanese era name plus the era year.
        /// </summary>
        public bool DefaultShiftDateTimeState
        {
            get { return _defaultshiftdatetimestate; }
            set
            {
                _defaultshiftdatetimestate = value;
                // With CopyFormat set the flag is stored but the format list is not reloaded.
                if (CopyFormat) return;
                // The target date is today moved by _defaultshiftdatetime days; a negative value
                // moves it back.
                DateTime dt = DateTime.Now;
                dt = dt.AddDays(_defaultshiftdatetime);
                int nYear = dt.Year;
                int nMonth = dt.Month;
                int nDay = dt.Day;
                // Years before 1868 get the bare Meiji era name with no year number.
                if (nYear < 1868)//明治(1868年10月23日 - 1912年7月30日)
                {
                    LoadDateTimeFormatList(_defaultshiftdatetime, "明治");
                }
                else if (nYear < 1912 || nYear == 1912 && nMonth < 7 || nYear == 1912 && nMonth == 7 && nDay < 30)
                {
                    // Meiji runs here until 29 July 1912, and the era year is nYear - 1868 + 1, so
                    // 1900 gives 明治33.
                    LoadDateTimeFormatList(_defaultshiftdatetime, "明治" + String.Format("{0:D}", nYear - 1868 + 1));
                }
                else if (nYear < 1926 || nYear == 1926 && nMonth < 12 || nYear == 1926 && nMonth == 12 && nDay < 25)
                {
                    // Taisho ends on 24 December 1926; for example 1920 gives 1920 - 1912 + 1 =
                    // 大正9.
                    LoadDateTimeFormatList(_defaultshiftdatetime, "大正" + String.Format("{0:D}", nYear - 1912 + 1));
                }
                else if (nYear < 1989 || nYear == 1989 && nMonth == 1 && nDay < 8)
                {
                    // Showa ends on 7 January 1989, so 1989-01-07 gives 昭和64 while 1989-01-08
                    // falls through to 平成1.
                    LoadDateTimeFormatList(_defaultshiftdatetime, "昭和" + String.Format("{0:D}", nYear - 1926 + 1));
                }
                else if (nYear < 2019 || nYear == 2019 && nMonth < 5)
                {
                    // Heisei covers dates up to the end of April 2019; 2019-04-30 gives 平成31.
                    LoadDateTimeFormatList(_defaultshiftdatetime, "平成" + String.Format("{0:D}", nYear - 1989 + 1));
                }
                else
                {
                    // Everything from May 2019 on is Reiwa: 2019-05-01 gives 令和1 and 2024 gives
                    // 令和6.
                    LoadDateTimeFormatList(_defaultshiftdatetime, "令和" + String.Format("{0:D}", nYear - 2019 + 1));
                }
            }
        }



        /// <summary>
        /// Each property is found at the first occurrence of its "name:" text, and its value runs
        /// up to the next ';', so every property read needs a trailing ';' or Substring gets a
        /// negative length and throws. Absent properties leave their fields unchanged, except
        /// text-align and align-content, which reset to none. Bold, italic, underline and strikeout
        /// are OR-ed into fontStyle, so style bits already set are never cleared here.
        /// </summary>
        public void ParseWebStyle(string strTemp)
        {
            bool bDummy = false;
            bDummy = strTemp.IndexOf("color:") >= 0;
            string sValue;
            if (bDummy)
            {
                // color accepts rgb(r, g, b) with decimal parts, or #rrggbb read as three hex
                // pairs, so #ff8000 gives 255, 128, 0. Any other form, such as a colour name,
                // leaves fontColor unchanged.
                sValue = strTemp.Substring(strTemp.IndexOf("color:") + 6, strTemp.IndexOf(";", strTemp.IndexOf("color:") + 6) - strTemp.IndexOf("color:") - 6);
                if (sValue.IndexOf("rgb") >= 0)
                {
                    sValue = sValue.Replace("rgb", "");
                    sValue = sValue.Replace("(", "");
                    sValue = sValue.Replace(")", "");
                    sValue = sValue.Trim();
                    string[] values = sValue.Split(new char[] { ',' });
                    fontColor = Color.FromArgb(int.Parse(values[0]), int.Parse(values[1]), int.Parse(values[2]));
                }
                else if (sValue.IndexOf('#') >= 0)
                {
                    sValue = sValue.Replace("#", "");
                    sValue = sValue.Trim();
                    fontColor = Color.FromArgb(int.Parse(sValue.Substring(0, 2), NumberStyles.HexNumber), int.Parse(sValue.Substring(2, 2), NumberStyles.HexNumber), int.Parse(sValue.Substring(4, 2), NumberStyles.HexNumber));
                }
            }
            bDummy = strTemp.IndexOf("font-size:") >= 0;
            if (bDummy)
            {
                sValue = strTemp.Substring(strTemp.IndexOf("font-size:") + 10, strTemp.IndexOf(";", strTemp.IndexOf("font-size:") + 10) - strTemp.IndexOf("font-size:") - 10);
                sValue = sValue.Replace("pt", "");
                sValue = sValue.Trim();
                // Points become pixels by multiplying by ScreenResolution / 72: 12pt at a
                // resolution of 96 gives 16.
                fontSize = float.Parse(sValue) * (float)Twain.ScreenResolution / 72;
            }
            bDummy = strTemp.IndexOf("font-weight:") >= 0;
            if (bDummy)
            {
                sValue = strTemp.Substring(strTemp.IndexOf("font-weight:") + 12, strTemp.IndexOf(";", strTemp.IndexOf("font-weight:") + 12) - strTemp.IndexOf("font-weight:") - 12);
                sValue = sValue.Trim();
                // Only the keyword bold or the number 700 sets Bold; other weights add nothing.
                if (sValue == "bold" || sValue == "700") fontStyle |= FontStyle.Bold;
            }
            bDummy = strTemp.IndexOf("font-style:") >= 0;
            if (bDummy)
            {
                sValue = strTemp.Substring(strTemp.IndexOf("font-style:") + 11, strTemp.IndexOf(";", strTemp.IndexOf("font-style:") + 11) - strTemp.IndexOf("font-style:") - 11);
                sValue = sValue.Trim();
                if (sValue == "italic") fontStyle |= FontStyle.Italic;
            }
            bDummy = strTemp.IndexOf("font-family:") >= 0;
            if (bDummy)
            {
                sValue = strTemp.Substring(strTemp.IndexOf("font-family:") + 12, strTemp.IndexOf(";", strTemp.IndexOf("font-family:") + 12) - strTemp.IndexOf("font-family:") - 12);
                sValue = sValue.Replace("\"", "");
                sValue = sValue.Trim();
                fontName = sValue;
            }
            bDummy = strTemp.IndexOf("text-decoration:") >= 0;
            if (bDummy)
            {
                sValue = strTemp.Substring(strTemp.IndexOf("text-decoration:") + 16, strTemp.IndexOf(";", strTemp.IndexOf("text-decoration:") + 16) - strTemp.IndexOf("text-decoration:") - 16);
                sValue = sValue.Trim();
                // Both decorations may appear in one value, and each adds its own style bit.
                if (sValue.IndexOf("underline") >= 0) fontStyle |= FontStyle.Underline;
                if (sValue.IndexOf("line-through") >= 0) fontStyle |= FontStyle.Strikeout;
            }
            bDummy = strTemp.IndexOf("text-align:") >= 0;
            if (bDummy)
            {
                sValue = strTemp.Substring(strTemp.IndexOf("text-align:") + 11, strTemp.IndexOf(";", strTemp.IndexOf("text-align:") + 11) - strTemp.IndexOf("text-align:") - 11);
                sValue = sValue.Trim();
                // Keywords map onto ItiTextAlignment; an unknown keyword leaves AlignTextHorizon
                // as it was, while a missing property resets it to none.
                if (sValue == "left") AlignTextHorizon = ItiTextAlignment.left;
                else if (sValue == "center") AlignTextHorizon = ItiTextAlignment.centre;
                else if (sValue == "right") AlignTextHorizon = ItiTextAlignment.right;
                else if (sValue == "justify") AlignTextHorizon = ItiTextAlignment.justify;
            }
            else AlignTextHorizon = ItiTextAlignment.none;

            bDummy = strTemp.IndexOf("padding:") >= 0;
            if (bDummy)
            {
                sValue = strTemp.Substring(strTemp.IndexOf("padding:") + 8, strTemp.IndexOf(";", strTemp.IndexOf("padding:") + 8) - strTemp.IndexOf("padding:") - 8);
                sValue = sValue.Trim().Replace("pt", "");
                // The shorthand needs four space-separated values in CSS order (top, right,
                // bottom, left), stored after conversion as X = left, Y = top, Width = right,
                // Height = bottom. '1pt 2pt 3pt 4pt' at resolution 72 gives X = 4, Y = 1, Width =
                // 2, Height = 3. Fewer than four values throws.
                Margin7 = new RectangleF(float.Parse(sValue.Split(new char[] { ' ' })[3]) * (float)Twain.ScreenResolution / 72, float.Parse(sValue.Split(new char[] { ' ' })[0]) * (float)Twain.ScreenResolution / 72, float.Parse(sValue.Split(new char[] { ' ' })[1]) * (float)Twain.ScreenResolution / 72, float.Parse(sValue.Split(new char[] { ' ' })[2]) * (float)Twain.ScreenResolution / 72);
            }
            else
            {
                // The separate padding-* properties are read only when no shorthand is present;
                // each overwrites one side and leaves the others as they were.
                bDummy = strTemp.IndexOf("padding-left:") >= 0;
                if (bDummy)
                {
                    sValue = strTemp.Substring(strTemp.IndexOf("padding-left:") + 13, strTemp.IndexOf(";", strTemp.IndexOf("padding-left:") + 13) - strTemp.IndexOf("padding-left:") - 13);
                    sValue = sValue.Trim().Replace("pt", "");
                    Margin7.X = float.Parse(sValue) * (float)Twain.ScreenResolution / 72;
                }
                bDummy = strTemp.IndexOf("padding-right:") >= 0;
                if (bDummy)
                {
                    sValue = strTemp.Substring(strTemp.IndexOf("padding-right:") + 14, strTemp.IndexOf(";", strTemp.IndexOf("padding-right:") + 14) - strTemp.IndexOf("padding-right:") - 14);
                    sValue = sValue.Trim().Replace("pt", "");
                    Margin7.Width = float.Parse(sValue) * (float)Twain.ScreenResolution / 72;
                }
                bDummy = strTemp.IndexOf("padding-top:") >= 0;
                if (bDummy)
                {
                    sValue = strTemp.Substring(strTemp.IndexOf("padding-top:") + 12, strTemp.IndexOf(";", strTemp.IndexOf("padding-top:") + 12) - strTemp.IndexOf("padding-top:") - 12);
                    sValue = sValue.Trim().Replace("pt", "");
                    Margin7.Y = float.Parse(sValue) * (float)Twain.ScreenResolution / 72;
                }
                bDummy = strTemp.IndexOf("padding-bottom:") >= 0;
                if (bDummy)
                {
                    sValue = strTemp.Substring(strTemp.IndexOf("padding-bottom:") + 15, strTemp.IndexOf(";", strTemp.IndexOf("padding-bottom:") + 15) - strTemp.IndexOf("padding-bottom:") - 15);
                    sValue = sValue.Trim().Replace("pt", "");
                    Margin7.Height = float.Parse(sValue) * (float)Twain.ScreenResolution / 72;
                }
            }

            bDummy = strTemp.IndexOf("align-content:") >= 0;
            if (bDummy)
            {
                sValue = strTemp.Substring(strTemp.IndexOf("align-content:") + 14, strTemp.IndexOf(";", strTemp.IndexOf("align-content:") + 14) - strTemp.IndexOf("align-content:") - 14);
                sValue = sValue.Trim();
                // align-content supplies the vertical alignment using the same enum values:
                // baseline to left, center to centre, end to right, space-between to justify; a
                // missing property resets it to none.
                if (sValue == "baseline") AlignTextVertical = ItiTextAlignment.left;
                else if (sValue == "center") AlignTextVertical = ItiTextAlignment.centre;
                else if (sValue == "end") AlignTextVertical = ItiTextAlignment.right;
                else if (sValue == "space-between") AlignTextVertical = ItiTextAlignment.justify;
            }
            else AlignTextVertical = ItiTextAlignment.none;

            bDummy = strTemp.IndexOf("writing-mode:") >= 0;
            if (bDummy)
            {
                sValue = strTemp.Substring(strTemp.IndexOf("writing-mode:") + 13, strTemp.IndexOf(";", strTemp.IndexOf("writing-mode:") + 13) - strTemp.IndexOf("writing-mode:") - 13);
                sValue = sValue.Trim();
                // Vertical writing swaps the two alignments, so AlignTextHorizon ends up with the
                // align-content value and AlignTextVertical with the text-align value. The swap
                // depends on both being set above, so this block has to stay last.
                if (sValue == "vertical-rl" || sValue == "tb")
                {
                    Vertical = true;
                    ItiTextAlignment it = AlignTextHorizon;
                    AlignTextHorizon = AlignTextVertical;
                    AlignTextVertical = it;
                }
                else Vertical = false;
            }
        }
        /// <summary>
        /// Each run of the pattern consumes a matching number of characters from the front of the
        /// input. Year parts accumulate in intYear, so an era letter and an era year combine in
        /// either order. A missing month or day defaults to 1 and a missing year to the current
        /// year.
        /// </summary>
        public DateTime parseDateFormatString(string strInDateTime, string strInDateTimePattern)
        {
            int intYear = 0;
            int intMonth = 0;
            int intDay = 0;

            // With an empty pattern every part is still zero, so this returns 1970-01-01.
            if (strInDateTimePattern.CompareTo("") == 0)
                return new DateTime((intYear == 0) ? 1970 : intYear, (intMonth == 0) ? 1 : intMonth, (intDay == 0) ? 1 : intDay);//年は必ず指定する。

            String strTemp = "";
            String strExchangeDateTimePattern = "";
            String strMatchStringPattern = "";
            String strYearMonthDay = "geymdao";
            String strSlash = "";
            String cPattern = "";
            char[] delimiter = new char[] { };

            // Splits the pattern into runs of identical characters by inserting † wherever the
            // character changes: 'yyyy/mm/dd' becomes 'yyyy†/†mm†/†dd'.
            for (int i = 0; i < strInDateTimePattern.Length; i++)
            {
                if (cPattern.CompareTo("") != 0 && strInDateTimePattern.Substring(i, 1).CompareTo(cPattern) != 0)
                    strExchangeDateTimePattern += "†";
                cPattern = strInDateTimePattern.Substring(i, 1);
                strExchangeDateTimePattern += cPattern;
            }


            // Collects each distinct character outside 'geymdao' into strSlash, joined by ‡. For
            // 'yyyy†/†mm†/†dd' it becomes '†‡/', because the run marker is collected too.
            for (int i = 0; i < strExchangeDateTimePattern.Length; i++)
            {
                if (!strYearMonthDay.Contains(strExchangeDateTimePattern.Substring(i, 1)) && !strSlash.Contains(strExchangeDateTimePattern.Substring(i, 1)))
                {
                    strSlash += (strSlash.CompareTo("") == 0) ? string.Format("{0}", strExchangeDateTimePattern.Substring(i, 1)) : string.Format("‡{0}", strExchangeDateTimePattern.Substring(i, 1));
                }
            }
            String[] strArgy;

            // The runs are matched in order against strTemp, which shrinks as each run consumes
            // its characters.
            strArgy = strExchangeDateTimePattern.Split(new char[] { '†' });
            strTemp = strInDateTime;
            try
            {
                for (int i = 0; i < strArgy.Length; i++)
                {
                    if (strArgy[i].CompareTo("") != 0)
                    {
                        switch (strArgy[i])
                        {
                            //明大昭平令　Ｍ大昭平Ｒ
                            case "g":
                                // One era letter in half- or full-width form (M, T, S, H, R) adds
                                // the year just before that era's first year, and an e run adds
                                // the era year to it, so 'R6' with pattern 'ge' gives 2018 + 6 =
                                // 2024. Any other character is consumed and adds nothing.
                                cPattern = strTemp.Substring(0, 1);
                                strTemp = strTemp.Substring(1, strTemp.Length - 1);
                                if (cPattern.CompareTo("M") == 0 || cPattern.CompareTo("Ｍ") == 0)
                                {
                                    intYear += 1867;
                                }
                                else if (cPattern.CompareTo("T") == 0 || cPattern.CompareTo("Ｔ") == 0)
                                {
                                    intYear += 1911;
                                }
                                else if (cPattern.CompareTo("S") == 0 || cPattern.CompareTo("Ｓ") == 0)
                                {
                                    intYear += 1925;
                                }
                                else if (cPattern.CompareTo("H") == 0 || cPattern.CompareTo("Ｈ") == 0)
                                {
                                    intYear += 1988;
                                }
                                else if (cPattern.CompareTo("R") == 0 || cPattern.CompareTo("Ｒ") == 0)
                                {
                                    intYear += 2018;
                                }
                                break;
                            case "gg"://明大昭平令
                                // gg reads one era kanji (明, 大, 昭, 平, 令) and adds the same base
                                // years as g.
                                cPattern = strTemp.Substring(0, 1);
                                strTemp = strTemp.Substring(1, strTemp.Length - 1);
                                if (cPattern.CompareTo("明") == 0)
                                {
                                    intYear += 1867;
                                }
                                else if (cPattern.CompareTo("大") == 0)
                                {
                                    intYear += 1911;
                                }
                                else if (cPattern.CompareTo("昭") == 0)
                                {
                                    intYear += 1925;
                                }
                                else if (cPattern.CompareTo("平") == 0)
                                {
                                    intYear += 1988;
                                }
                                else if (cPattern.CompareTo("令") == 0)
                                {
                                    intYear += 2018;
                                }
                                break;
                            case "ggg"://明治大正昭和平成令和
                                // ggg reads a two-kanji era name such as 平成 and consumes two
                                // characters.
                                cPattern = strTemp.Substring(0, 2);
                                strTemp = strTemp.Substring(2, strTemp.Length - 2);
                                if (cPattern.CompareTo("明治") == 0)
                                {
                                    intYear += 1867;
                                }
                                else if (cPattern.CompareTo("大正") == 0)
                                {
                                    intYear += 1911;
                                }
                                else if (cPattern.CompareTo("昭和") == 0)
                                {
                                    intYear += 1925;
                                }
                                else if (cPattern.CompareTo("平成") == 0)
                                {
                                    intYear += 1988;
                                }
                                else if (cPattern.CompareTo("令和") == 0)
                                {
                                    intYear += 2018;
                                }
                                break;
                            case "e":
                                // e takes two digits when the next two characters parse as a
                                // positive number, otherwise one; for '6年' the two-character parse
                                // throws and one digit is used. The value is added, not assigned,
                                // so it combines with the era base.
                                try
                                {
                                    if (strTemp.Length > 1 && Convert.ToInt32(strTemp.Substring(0, 2)) > 0)
                                    {
                                        cPattern = strTemp.Substring(0, 2);
                                        strTemp = strTemp.Substring(2, strTemp.Length - 2);
                                    }
                                    else
                                    {
                                        cPattern = strTemp.Substring(0, 1);
                                        strTemp = strTemp.Substring(1, strTemp.Length - 1);
                                    }
                                }
                                catch (Exception)
                                {
                                    cPattern = strTemp.Substring(0, 1);
                                    strTemp = strTemp.Substring(1, strTemp.Length - 1);
                                }
                                intYear += Convert.ToInt32(cPattern);
                                break;
                            case "ee":
                                // ee always consumes exactly two digits and adds them to the year.
                                cPattern = strTemp.Substring(0, 2);
                                strTemp = strTemp.Substring(2, strTemp.Length - 2);
                                intYear += Convert.ToInt32(cPattern);
                                break;
                            case "yy":
                                cPattern = strTemp.Substring(0, 2);
                                strTemp = strTemp.Substring(2, strTemp.Length - 2);
                                // Two-digit years above 70 go to the 1900s and the rest to the
                                // 2000s: '71' gives 1971, '70' gives 2070. The assignment replaces
                                // any era base collected earlier.
                                intYear = Convert.ToInt32(cPattern);
                                intYear += (intYear > 70) ? 1900 : 2000;
                                break;
                            case "yyyy":
                                // yyyy replaces intYear with exactly four digits.
                                cPattern = strTemp.Substring(0, 4);
                                strTemp = strTemp.Substring(4, strTemp.Length - 4);
                                intYear = Convert.ToInt32(cPattern);
                                break;
                            case "m":
                                try
                                {
                                    // m takes two characters when they form a number up to 12,
                                    // otherwise one: in '12/5' it takes 12, and in '1/5' the parse
                                    // of '1/' throws, so it takes 1.
                                    if (strTemp.Length > 1 && Convert.ToInt32(strTemp.Substring(0, 2)) <= 12)
                                    {
                                        cPattern = strTemp.Substring(0, 2);
                                        strTemp = strTemp.Substring(2, strTemp.Length - 2);
                                    }
                                    else
                                    {
                                        cPattern = strTemp.Substring(0, 1);
                                        strTemp = strTemp.Substring(1, strTemp.Length - 1);
                                    }
                                }
                                catch
                                {
                                    cPattern = strTemp.Substring(0, 1);
                                    strTemp = strTemp.Substring(1, strTemp.Length - 1);
                                }

                                intMonth = Convert.ToInt32(cPattern);
                                break;
                            case "mm":
                                cPattern = strTemp.Substring(0, 2);
                                strTemp = strTemp.Substring(2, strTemp.Length - 2);
                                intMonth = Convert.ToInt32(cPattern);
                                break;
                            case "d":
                                try
                                {
                                    // d follows the same rule with a limit of 31, so '31' is one
                                    // day value while '45' yields 4 and leaves 5.
                                    if (strTemp.Length > 1 && Convert.ToInt32(strTemp.Substring(0, 2)) <= 31)
                                    {
                                        cPattern = strTemp.Substring(0, 2);
                                        strTemp = strTemp.Substring(2, strTemp.Length - 2);
                                    }
                                    else
                                    {
                                        cPattern = strTemp.Substring(0, 1);
                                        strTemp = strTemp.Substring(1, strTemp.Length - 1);
                                    }
                                }
                                catch
                                {
                                    cPattern = strTemp.Substring(0, 1);
                                    strTemp = strTemp.Substring(1, strTemp.Length - 1);
                                }
                                intDay = Convert.ToInt32(cPattern);
                                break;
                            case "dd":
                                cPattern = strTemp.Substring(0, 2);
                                strTemp = strTemp.Substring(2, strTemp.Length - 2);
                                intDay = Convert.ToInt32(cPattern);
                                break;
                            case "oooo":
                                // oooo consumes two characters when the first digit is above 1 or
                                // the first two exceed 12, otherwise three, and stores nothing. A
                                // non-digit first character throws, which ends in the 1970-01-01
                                // fallback.
                                if (Convert.ToInt32(strTemp.Substring(0, 1)) > 1 || (strTemp.Length > 1 && Convert.ToInt32(strTemp.Substring(0, 2)) > 12))
                                {
                                    cPattern = strTemp.Substring(0, 2);
                                }
                                else
                                {
                                    cPattern = strTemp.Substring(0, 3);
                                }
                                strTemp = strTemp.Substring(cPattern.Length, strTemp.Length - cPattern.Length);
                                break;
                            case "aaa":
                                // aaa skips one character, aaaa and mmm/ddd skip three; none of
                                // them affect the date.
                                cPattern = strTemp.Substring(0, 1);
                                strTemp = strTemp.Substring(cPattern.Length, strTemp.Length - cPattern.Length);
                                break;
                            case "aaaa":
                                cPattern = strTemp.Substring(0, 3);
                                strTemp = strTemp.Substring(cPattern.Length, strTemp.Length - cPattern.Length);
                                break;
                            case "mmm":
                            case "ddd":
                                cPattern = strTemp.Substring(0, 3);
                                strTemp = strTemp.Substring(cPattern.Length, strTemp.Length - cPattern.Length);
                                break;
                            case "mmmm":
                                // mmmm picks the length of the full English month name from its
                                // first three letters, so 'August' consumes 6. An unrecognised
                                // prefix consumes just those three letters, and no month number is
                                // stored.
                                cPattern = strTemp.Substring(0, 3);//長い順に
                                if (cPattern.ToLower().CompareTo("may") == 0)//3
                                {
                                    cPattern = strTemp.Substring(0, 3);
                                }
                                else if (cPattern.ToLower().CompareTo("jun") == 0 || cPattern.ToLower().CompareTo("jul") == 0)//4
                                {
                                    cPattern = strTemp.Substring(0, 4);
                                }
                                else if (cPattern.ToLower().CompareTo("mar") == 0 || cPattern.ToLower().CompareTo("apr") == 0)//5
                                {
                                    cPattern = strTemp.Substring(0, 5);
                                }
                                else if (cPattern.ToLower().CompareTo("aug") == 0)//6
                                {
                                    cPattern = strTemp.Substring(0, 6);
                                }
                                else if (cPattern.ToLower().CompareTo("jan") == 0 || cPattern.ToLower().CompareTo("oct") == 0)//7
                                {
                                    cPattern = strTemp.Substring(0, 7);
                                }
                                else if (cPattern.ToLower().CompareTo("feb") == 0 || cPattern.ToLower().CompareTo("nov") == 0 || cPattern.ToLower().CompareTo("dec") == 0)//8
                                {
                                    cPattern = strTemp.Substring(0, 8);
                                }
                                else if (cPattern.ToLower().CompareTo("sep") == 0)//9
                                {
                                    cPattern = strTemp.Substring(0, 9);
                                }
                                strTemp = strTemp.Substring(cPattern.Length, strTemp.Length - cPattern.Length);
                                break;
                            case "dddd":
                                // dddd does the same for weekday names, so 'Wednesday' consumes 9
                                // and 'Monday' 6.
                                cPattern = strTemp.Substring(0, 3);//長い順に
                                if (cPattern.ToLower().CompareTo("sun") == 0 || cPattern.ToLower().CompareTo("mon") == 0 || cPattern.ToLower().CompareTo("fri") == 0)//6
                                {
                                    cPattern = strTemp.Substring(0, 6);
                                }
                                else if (cPattern.ToLower().CompareTo("tue") == 0)//7
                                {
                                    cPattern = strTemp.Substring(0, 7);
                                }
                                else if (cPattern.ToLower().CompareTo("thu") == 0 || cPattern.ToLower().CompareTo("sat") == 0)//8
                                {
                                    cPattern = strTemp.Substring(0, 8);
                                }
                                else if (cPattern.ToLower().CompareTo("wed") == 0)//9
                                {
                                    cPattern = strTemp.Substring(0, 9);
                                }
                                strTemp = strTemp.Substring(cPattern.Length, strTemp.Length - cPattern.Length);
                                break;
                            default:
                                // Any other run is literal text, skipped by its length without
                                // checking that the characters match, so a '/' run consumes one
                                // character whatever it is.
                                cPattern = strArgy[i];
                                strTemp = strTemp.Substring(cPattern.Length, strTemp.Length - cPattern.Length);
                                break;
                        }
                    }
                }
            }
            catch
            {
                // Any failure while reading, such as input shorter than the pattern or a
                // non-numeric digit field, returns 1970-01-01.
                return new DateTime(1970, 1, 1);
            }
            // A year from 1 to 99, as left by an e or ee run with no era before it, is rejected
            // with the fallback date. The final constructor sits outside the try, so an
            // out-of-range month or day such as 13 or 32 throws to the caller instead.
            if (intYear > 0 && intYear < 100)
            {
                return new DateTime(1970, 1, 1);
            }
            else
                return new DateTime((intYear == 0) ? DateTime.Now.Year : intYear, (intMonth == 0) ? 1 : intMonth, (intDay == 0) ? 1 : intDay);
        }
    }
}
