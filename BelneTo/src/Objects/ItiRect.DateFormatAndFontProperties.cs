/*
 * Turns custom date patterns into display text for this rectangle object, and keeps its font
 * style, color and size in step with its per-character lists. getDateFormatString runs the pattern
 * through a fixed series of passes: escape marks, era name, era year, Western year, month, month
 * name, day name, day number and weekday. Each match is spliced in by insertPattern, which finds
 * tokens through getPatternPos so that a token right after a ‡ mark stays literal.
 * SetDateFormatString instead builds TextFormat from the current date with .NET custom formats
 * under ja-JP. The font setters update every per-character entry and the default, rebuild _format,
 * then redo layout between building and releasing a temporary per-character font list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ItiProLib.Types;

namespace BelneTo.Objects
{
    partial class ItiRect : ItiDrawObject
    {
        #region 半角フルサイズ変換の変数と関数
        /// <summary>
        /// 和暦日付フォーマット（独自定義）
        /// 特殊和暦文字の設定
        /// </summary>
        /// <param name="strDateTimeFormat">今日の日付のフォーマットを渡す。</param>
        public void SetDateFormatString(string strDateTimeFormat)
        {
            // The current date is read once, so every part of the result comes from the same
            // instant even if the clock ticks during formatting.
            DateTime dtNow = System.DateTime.Now;
            // Every branch below formats with ja-JP rules. The calendar is not switched, so year
            // specifiers still give Western years.
            System.Globalization.DateTimeFormatInfo jpDate =
                System.Globalization.CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat;
            // Year-only patterns are matched case-insensitively. A single letter is lowercased and
            // prefixed with "%", because .NET reads a one-character format string as a standard
            // specifier. With the prefix, "Y" becomes "%y", which gives the year within the
            // century without padding, for example 5 in 2005.
            if (strDateTimeFormat.ToLower() == "yyyy"
                || strDateTimeFormat.ToLower() == "yy"
                || strDateTimeFormat.ToLower() == "y")
            {
                //西暦文字
                this.TextFormat = dtNow.ToString(strDateTimeFormat.Length == 1 ? "%" + strDateTimeFormat.ToLower() : strDateTimeFormat, jpDate);
            }
            else if (strDateTimeFormat.ToLower() == "ee")
            {
                //特殊和暦追加対応する。
                if (SpecialYear.Length == 3)
                {
                    // SpecialYear must hold at least two characters, or Substring throws. When it
                    // has exactly three, the character at index 2 is used as literal text and is
                    // not formatted.
                    this.TextFormat = SpecialYear.Substring(2, SpecialYear.Length - 2);
                }
                else
                {
                    // For any other length, everything from index 2 on is treated as a .NET format
                    // string and applied to the current date. For example, a four-character value
                    // yields the formatted result of its last two characters.
                    this.TextFormat = dtNow.ToString(SpecialYear.Substring(2, SpecialYear.Length - 2), jpDate);
                }
            }
            else if (strDateTimeFormat == "mm")
            {   //月数値
                // This test is case-sensitive, unlike the others, so "MM" falls through to the
                // general branch. In .NET custom formats "mm" is minutes, so "MM" is used here.
                this.TextFormat = dtNow.ToString("MM", jpDate);
            }
            else if (strDateTimeFormat.ToLower() == "dd")
            {
                //日数値
                this.TextFormat = dtNow.ToString(strDateTimeFormat, jpDate);
            }
            else if (strDateTimeFormat.ToLower() == "ddd")
            {
                //曜日
                this.TextFormat = dtNow.ToString(strDateTimeFormat, jpDate);
            }
            else
            {
                // This is the general case. "gg" is removed first, then "eeee", "eee" and "ee" are
                // replaced from longest to shortest, so a shorter token never consumes part of a
                // longer one.
                string strFormat = strDateTimeFormat.Replace("gg", "");//平成切替日など和暦について文字揃え
                // The replacement text is inserted before the final ToString call, so any format
                // characters inside SpecialYear or SpecialYearShort are also interpreted as date
                // specifiers.
                strFormat = strFormat.Replace("eeee", SpecialYear);//特別年号は「平成もうすぐ」のように４文字
                // This must run after the "eeee" pass. If it ran first, "eeee" would become
                // SpecialYearShort followed by a stray "e".
                strFormat = strFormat.Replace("eee", SpecialYearShort);//特別年号の簡略表示は「平もう」のように２文字

                //和暦数値年号
                if (SpecialYear.Length == 3)
                    strFormat = strFormat.Replace("ee", SpecialYear.Substring(2,SpecialYear.Length - 2));
                else
                    strFormat = strFormat.Replace("ee", dtNow.ToString(SpecialYear.Substring(2, SpecialYear.Length - 2), jpDate));
                // The whole assembled string is formatted once against the current date, so
                // specifiers such as MM or dd that are left in the pattern become date parts.
                this.TextFormat = dtNow.ToString(strFormat, jpDate);
            }
        }

        /// <summary>
        /// 和暦日付フォーマット（独自定義）
        /// 日付設定値と日付フォーマットから、半角フルサイズ変換を行った文字列を取得する。
        /// </summary>
        /// <param name="dtInput">設定日付</param>
        /// <param name="strDateTimeFormat">設定文字列フォーマット</param>
        /// <returns>フォーマットに合わせた変換文字列</returns>
        public string getDateFormatString(DateTime dtInput, string strDateTimeFormat)
        {
            // English names are used for the mmm/mmmm month tokens and the ddd/dddd weekday
            // tokens. Japanese names are used only for the aaa/aaaa weekday tokens.
            System.Globalization.DateTimeFormatInfo enDate =
                System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat;
            System.Globalization.DateTimeFormatInfo jpDate =
                System.Globalization.CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat;


            // Each backslash becomes the ‡ mark, which getPatternPos treats as an escape for the
            // token that follows. Marks still left at the end are stripped by the return
            // statement.
            string strRet = strDateTimeFormat.Replace("\\", "‡");

            // A doubled mark, from two backslashes in the input, becomes one literal backslash
            // before any token pass. This stops it from escaping the following token.
            if (getPatternPos(strRet, "‡‡") > -1)
                strRet = insertPattern(strRet, "‡‡", "\\");

            // Dates before 1868 get the Meiji era name, but no era year is computed, so any e/ee
            // tokens stay in the text. In every era branch, the longer g-token is tried first and
            // only one of ggg, gg or g is replaced, with all of its occurrences.
            if (dtInput.Year < 1868)
            {
                if (getPatternPos(strRet, "ggg") > -1)
                    strRet = insertPattern(strRet, "ggg", "明治");
                else if (getPatternPos(strRet, "gg") > -1)
                    strRet = insertPattern(strRet, "gg", "明");
                else if (getPatternPos(strRet, "g") > -1)
                    strRet = insertPattern(strRet, "g", "M");
            }
            else if (dtInput.Year < 1912 || (dtInput.Year == 1912 && dtInput.Month < 7)
                    || (dtInput.Year == 1912 && dtInput.Month == 7 && dtInput.Day < 30))
            {
                //明治の年の処理
                if (getPatternPos(strRet, "ggg") > -1)
                    strRet = insertPattern(strRet, "ggg", "明治");
                else if (getPatternPos(strRet, "gg") > -1)
                    strRet = insertPattern(strRet, "gg", "明");
                else if (getPatternPos(strRet, "g") > -1)
                    strRet = insertPattern(strRet, "g", "M");

                // The era year counts from 1 in the era's first Western year. For example, 1900
                // gives 1900 - 1868 + 1 = 33. The "{0:D}" format used for ee pads nothing, so ee
                // and e produce the same digits.
                if (getPatternPos(strRet, "ee") > -1)
                    strRet = insertPattern(strRet, "ee", string.Format("{0:D}", dtInput.Year - 1868 + 1));
                else if (getPatternPos(strRet, "e") > -1)
                    strRet = insertPattern(strRet, "e", string.Format("{0}", dtInput.Year - 1868 + 1));
            }
            else if (dtInput.Year < 1926 || (dtInput.Year == 1926 && dtInput.Month < 12)
                    || (dtInput.Year == 1926 && dtInput.Month == 12 && dtInput.Day < 25))
            {
                //大正切替日対応
                if (getPatternPos(strRet, "ggg") > -1)
                    strRet = insertPattern(strRet, "ggg", "大正");
                else if (getPatternPos(strRet, "gg") > -1)
                    strRet = insertPattern(strRet, "gg", "大");
                else if (getPatternPos(strRet, "g") > -1)
                    strRet = insertPattern(strRet, "g", "T");

                // Taisho covers dates from 1912-07-30 to 1926-12-24. For example, 1920 gives 1920
                // - 1912 + 1 = 9.
                if (getPatternPos(strRet, "ee") > -1)
                    strRet = insertPattern(strRet, "ee", string.Format("{0:D}", dtInput.Year - 1912 + 1));
                else if (getPatternPos(strRet, "e") > -1)
                    strRet = insertPattern(strRet, "e", string.Format("{0}", dtInput.Year - 1912 + 1));
            }
            else if (dtInput.Year < 1989 || (dtInput.Year == 1989 && dtInput.Month == 1 && dtInput.Day < 8))
            {
                //昭和切替日対応
                if (getPatternPos(strRet, "ggg") > -1)
                    strRet = insertPattern(strRet, "ggg", "昭和");
                else if (getPatternPos(strRet, "gg") > -1)
                    strRet = insertPattern(strRet, "gg", "昭");
                else if (getPatternPos(strRet, "g") > -1)
                    strRet = insertPattern(strRet, "g", "S");

                // Showa runs until 1989-01-07, so that day gives 1989 - 1926 + 1 = 64, and
                // 1989-01-08 falls into the next branch.
                if (getPatternPos(strRet, "ee") > -1)
                    strRet = insertPattern(strRet, "ee", string.Format("{0:D}", dtInput.Year - 1926 + 1));
                else if (getPatternPos(strRet, "e") > -1)
                    strRet = insertPattern(strRet, "e", string.Format("{0}", dtInput.Year - 1926 + 1));
            }
            else if (dtInput.Year < 2019 || (dtInput.Year == 2019 && dtInput.Month < 5))
            {
                //平成切替日対応
                if (getPatternPos(strRet, "ggg") > -1)
                    strRet = insertPattern(strRet, "ggg", "平成");
                else if (getPatternPos(strRet, "gg") > -1)
                    strRet = insertPattern(strRet, "gg", "平");
                else if (getPatternPos(strRet, "g") > -1)
                    strRet = insertPattern(strRet, "g", "H");

                // Heisei runs until 2019-04-30. For example, 2019-04-30 gives 2019 - 1989 + 1 =
                // 31, and 2019-05-01 starts Reiwa.
                if (getPatternPos(strRet, "ee") > -1)
                    strRet = insertPattern(strRet, "ee", string.Format("{0:D}", dtInput.Year - 1989 + 1));
                else if (getPatternPos(strRet, "e") > -1)
                    strRet = insertPattern(strRet, "e", string.Format("{0}", dtInput.Year - 1989 + 1));
            }
            else
            {
                //令和
                if (getPatternPos(strRet, "ggg") > -1)
                    strRet = insertPattern(strRet, "ggg", "令和");
                else if (getPatternPos(strRet, "gg") > -1)
                    strRet = insertPattern(strRet, "gg", "令");

                else if (getPatternPos(strRet, "g") > -1)
                    strRet = insertPattern(strRet, "g", "R");

                // Reiwa is the open-ended last case. For example, 2024 gives 2024 - 2019 + 1 = 6.
                // The single-letter era marks (M, T, S, H, R) are uppercase, so the later
                // lowercase passes never rematch them.
                if (getPatternPos(strRet, "ee") > -1)
                    strRet = insertPattern(strRet, "ee", string.Format("{0:D}", dtInput.Year - 2019 + 1));
                else if (getPatternPos(strRet, "e") > -1)
                    strRet = insertPattern(strRet, "e", string.Format("{0}", dtInput.Year - 2019 + 1));
            }

            // yyyy must be replaced before yy, or each half of it would become a two-digit year.
            // For example, 2024 with "yyyy/yy" gives "2024/24".
            if (getPatternPos(strRet, "yyyy") > -1)
                strRet = insertPattern(strRet, "yyyy", string.Format("{0:D4}", dtInput.Year));

            // Year % 100 is zero-padded to two digits, so 2005 gives "05".
            if (getPatternPos(strRet, "yy") > -1)
                strRet = insertPattern(strRet, "yy", string.Format("{0:D2}", dtInput.Year % 100));


            // Month tokens are handled by expansion then recognition. Here "mm" becomes the
            // two-digit month and any remaining "m" becomes the unpadded month. For March, "mmmm"
            // becomes "0303" and "mmm" becomes "03" + "3" = "033".
            if (getPatternPos(strRet, "mm") > -1)
                strRet = insertPattern(strRet, "mm", string.Format("{0:D2}", dtInput.Month));
            // This pass runs after "mm", so it only catches single m characters left over. Those
            // include the odd one at the end of "mmm".
            if (getPatternPos(strRet, "m") > -1)
                strRet = insertPattern(strRet, "m", string.Format("{0}", dtInput.Month));

            // These strings rebuild the digit runs that mmm and mmmm turn into for this month. For
            // example, March gives mm = "033" and mmmm = "0303".
            string mm = string.Format("{0:D2}", dtInput.Month) + string.Format("{0}", dtInput.Month);
            // The digit run is swapped for an English name only if the original pattern contained
            // the matching letters. That way a literal "0303" typed in a March pattern is left
            // alone. mmmm gives "March" and mmm gives "Mar".
            string mmmm = string.Format("{0:D2}", dtInput.Month) + string.Format("{0:D2}", dtInput.Month);

            //月の文字変換月
            if (getPatternPos(strRet, mmmm) > -1 && strDateTimeFormat.IndexOf("mmmm") > -1)
                strRet = insertPattern(strRet, mmmm, dtInput.ToString("MMMM", enDate));
            else if (getPatternPos(strRet, mm) > -1 && strDateTimeFormat.IndexOf("mmm") > -1)
                strRet = insertPattern(strRet, mm, dtInput.ToString("MMM", enDate));
            
            // oooo becomes the unpadded month followed by 月. For example, March gives "3月".
            if (getPatternPos(strRet, "oooo") > -1)
                strRet = insertPattern(strRet, "oooo", string.Format("{0}月", dtInput.Month));

            // Day-name tokens are held as marks through the numeric day passes.
            if (getPatternPos(strRet, "dddd") > -1)
                strRet = insertPattern(strRet, "dddd", "\u0001");
            else if (getPatternPos(strRet, "ddd") > -1)
                strRet = insertPattern(strRet, "ddd", "\u0002");
                
            // dd is replaced before d so that a two-letter token is zero-padded. For example, day
            // 5 gives "05" from dd and "5" from d.
            if (getPatternPos(strRet, "dd") > -1)
                strRet = insertPattern(strRet, "dd", string.Format("{0:D2}", dtInput.Day));

            // Single d characters left over are replaced here. The day-name marks are control
            // characters, so they are not affected.
            if (getPatternPos(strRet, "d") > -1)
                strRet = insertPattern(strRet, "d", string.Format("{0}", dtInput.Day));

           
            // The marks become English day names only now. The names are inserted after the d
            // passes, so the "d" inside a name such as "Wednesday" is never rescanned.
            if (strRet.IndexOf('\u0001') > -1)
                strRet = strRet.Replace("\u0001", dtInput.ToString("dddd", enDate));
            else if (strRet.IndexOf('\u0002') > -1)
                strRet = strRet.Replace("\u0002", dtInput.ToString("ddd", enDate));

            // aaaa and aaa give the long and short Japanese weekday names from ja-JP. Because this
            // runs last, no later pass touches their text.
            if (getPatternPos(strRet, "aaaa") > -1)
                strRet = insertPattern(strRet, "aaaa", dtInput.ToString("dddd", jpDate));
            else if (getPatternPos(strRet, "aaa") > -1)
                strRet = insertPattern(strRet, "aaa", dtInput.ToString("ddd", jpDate));
            

            // Any ‡ still present was escaping a token that was kept as literal text, so only the
            // mark is removed. For example, "‡d" leaves "d".
            return strRet.Replace("‡", "");
        }

        /// <summary>
        /// srcのなかでstrPatternの文字位置を返す。
        /// 
        /// 当該処理の中で、"‡‡"+strPatternであった場合、"‡"はエスケープ文字で、"‡" + strPatternに解釈されるため、
        /// src.IndexOf(d)で正しく取得できないため、当該古数を作成した。
        /// </summary>
        /// <param name="strSrc">入出力文字値</param>
        /// <param name="strPattern">入力文字パターン。mm, dd, eeeなど全部対応</param>
        /// <returns></returns>
        public int getPatternPos(string strSrc, string strPattern)
        {
            // A match at index 0 has no character before it, so only matches after the start need
            // the escape check.
            if (strSrc.IndexOf(strPattern) > 0)
            {
                // Only the first occurrence decides the result. A ‡ right before it marks that
                // occurrence as escaped.
                if (strSrc.Substring(strSrc.IndexOf(strPattern) - 1,1) == "‡")
                {
                    // When escaped, the same pattern is checked one character further on. The
                    // escape then covers just one character of a run, and the shifted position is
                    // returned. For example, "‡dd" searching "d" returns 2, so the result keeps
                    // "‡d" and appends the day.
                    if (strSrc.Length > strSrc.IndexOf(strPattern) + strPattern.Length &&
                        strSrc.Substring(strSrc.IndexOf(strPattern) + 1, strPattern.Length) == strPattern)
                        return strSrc.IndexOf(strPattern) + 1;
                    else
                        return -1;
                }
                else
                    return strSrc.IndexOf(strPattern);
            }
            // When the pattern is not found at all, IndexOf gives -1 here.
            return strSrc.IndexOf(strPattern);
        }


        /// <summary>
        /// srcの中から、patternの部分にvalueを入れて戻す
        /// 
        /// </summary>
        /// <param name="strSrc">入出力の文字値</param>
        /// <param name="strPattern">入力文字情報。mm, dd, eeeの数値パターンはすべて対応</param>
        /// <param name="strValue">入力値。strPatternに挿入する。</param>
        /// <returns></returns>
        public string insertPattern(string strSrc, string strPattern, string strValue)
        {
            // An empty string is returned as it is, without searching.
            if (strSrc.Length == 0)
                return strSrc;

            // Callers check getPatternPos first, because the splice below needs a position of 0 or
            // more. A -1 would make Substring throw.
            string strWork = strSrc;
            // The text before the match, the value and the text after the match are joined, so
            // only one occurrence is replaced per call.
            strWork = strSrc.Substring(0, getPatternPos(strSrc, strPattern)) + strValue +
                           strSrc.Substring(getPatternPos(strSrc, strPattern) + strPattern.Length);

            // The method recurses until no unescaped occurrence remains. All matches are replaced,
            // and each search starts again on the updated string.
            if (getPatternPos(strWork, strPattern) > -1)
                return insertPattern(strWork, strPattern, strValue);
            else
                return strWork;
        }

        #endregion

        #region オブジェクトプロパティ
        /// <summary>
        /// When this flag is set, the fontSize setter skips auto-sizing and always measures,
        /// confirms the region and rearranges the text.
        /// </summary>
        public bool IsGeneralizedFontSize
        {
            get { return this._bIsGeneralize; }
            set
            {
                this._bIsGeneralize = value;
            }
        }




        /// <summary>フォントスタイル</summary>
        public FontStyle fontStyle
        {
            get
            {
                // With no per-character styles, the default style is reported. Otherwise the first
                // character's style is reported.
                if (this.m_listFontStyle.Count < 1)
                    return _defaultfontstyle;
                else
                    return this.m_listFontStyle[0];
            }
            set
            {
                // Every per-character style is overwritten, so per-character styles are replaced
                // by one uniform style.
                if (this.m_listFontStyle.Count > 0)
                {
                    for (int i = 0; i < this.m_listFontStyle.Count; i++)
                        this.m_listFontStyle[i] = value;
                }
                this._defaultfontstyle = value;
                if (_defaultfont != null)
                {
                    // The native GDI handle is deleted before the object is dropped, so it is not
                    // left allocated. Setting it to zero also prevents a second delete through any
                    // other reference.
                    if (_defaultfont.hFont != System.IntPtr.Zero)
                    {
                        Win32.GDI.DeleteObject(_defaultfont.hFont);
                        _defaultfont.hFont = System.IntPtr.Zero;
                    }
                    this._defaultfont = null;
                }
                // The "@" prefix selects a vertical font face when _bvertical is set.
                // Convert.ToInt32 rounds the float size to the nearest integer, with ties going to
                // the even number: 10.5 becomes 10 and 11.5 becomes 12.
                this._defaultfont = ItiFont.CreateItiFont((this._bvertical ? "@" : "") + this._defaultfontname, Convert.ToInt32(this._defaultfontsize), value);
                // The format string is rebuilt after the default style and font change, so it
                // reflects the new value.
                this._format = this.MakingFormatString();
                if(this._bautofontsize)
                {
                    // Auto-sizing runs before the temporary fonts are built, so the list uses the
                    // per-character sizes as they stand afterwards.
                    this.AutoSizingFont();
                    this.m_listTempFont = null;
                    if (this.m_listFontSize.Count > 0)
                    {
                        this.m_listTempFont = new List<ItiFont>();
                        // The loop indexes the per-character size, name and style lists up to
                        // _text.Length. Those lists must hold at least that many entries, or
                        // indexing throws.
                        for (int i = 0; i < this._text.Length; i++)
                        {                            
                            // When a character's size, name and style match the previous
                            // character, the same font object is reused. A run of identical
                            // characters then shares one native handle instead of creating one per
                            // character.
                            if (i >= 1 && this.m_listFontSize[i] == m_listFontSize[i - 1]
                                && this.m_listFontName[i] == this.m_listFontName[i - 1]
                                && this.m_listFontStyle[i] == this.m_listFontStyle[i - 1])
                                this.m_listTempFont.Add(this.m_listTempFont[i - 1]);
                            else
                                this.m_listTempFont.Add(ItiFont.CreateItiFont((this._bvertical ? "@" : "") + this.m_listFontName[i], Convert.ToInt32(this.m_listFontSize[i]), this.m_listFontStyle[i]));
                        }
                    }
                    // The temporary fonts exist only for this call. They are built just before it
                    // and released just after.
                    this.ArrangeText();
                    if (this.m_listTempFont != null)
                    {
                        // Shared entries refer to the same object, so the first delete zeroes
                        // hFont and later entries skip it. Each handle is deleted once.
                        foreach (ItiFont ift in this.m_listTempFont)
                        {
                            if (ift.hFont != System.IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(ift.hFont);
                                ift.hFont = System.IntPtr.Zero;
                            }
                        }
                        this.m_listTempFont.Clear();
                    }
                    // The field is cleared so no stale list, with its zeroed handles, survives
                    // past the setter.
                    m_listTempFont = null;
                }
                else
                {
                    // Without auto-sizing, the same temporary font list is built, with runs of
                    // matching characters sharing an object.
                    this.m_listTempFont = null;
                    if (this.m_listFontSize.Count > 0)
                    {
                        this.m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < this._text.Length; i++)
                        {                            
                            if (i >= 1 && this.m_listFontSize[i] == m_listFontSize[i - 1]
                                && this.m_listFontName[i] == this.m_listFontName[i - 1]
                                && this.m_listFontStyle[i] == this.m_listFontStyle[i - 1])
                                this.m_listTempFont.Add(this.m_listTempFont[i - 1]);
                            else
                                this.m_listTempFont.Add(ItiFont.CreateItiFont((this._bvertical ? "@" : "") + this.m_listFontName[i], Convert.ToInt32(this.m_listFontSize[i]), this.m_listFontStyle[i]));
                        }
                    }
                    if(!this._bautofontsize)
                    {
                        // Measuring, region confirmation and arrangement run in this order while
                        // the temporary fonts are still alive.
                        this.MeasureFontSize();
                        this.ConfirmRegion();
                        this.ArrangeText();
                    }
                    // The handles are released after layout, in the same way as in the auto-size
                    // branch.
                    if (this.m_listTempFont != null)
                    {
                        foreach (ItiFont ift in this.m_listTempFont)
                        {
                            if (ift.hFont != System.IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(ift.hFont);
                                ift.hFont = System.IntPtr.Zero;
                            }
                        }
                        this.m_listTempFont.Clear();
                    }
                    m_listTempFont = null;                    
                }
            }
        }

        /// <summary>フォントカラー</summary>
        public Color fontColor
        {
            get
            {
                // With no per-character colors, the default color is reported. Otherwise the first
                // character's color is reported.
                if (this.m_listFontColor.Count < 1)
                    return this.colorDefault;
                else
                    return this.m_listFontColor[0];
            }
            set
            {
                if (this.m_listFontColor.Count > 0)
                {
                    // Every per-character color is overwritten with the new value.
                    for (int i = 0; i < this.m_listFontColor.Count; i++)
                        this.m_listFontColor[i] = value;
                }
                this.colorDefault = value;
                // No font objects depend on color, so only the format string is rebuilt and no
                // layout is redone.
                this._format = this.MakingFormatString();
            }
        }

        /// <summary>
        /// editor用
        /// </summary>
        public float fontSize
        {
            get
            {
                // With no per-character sizes, the default size is reported. Otherwise the first
                // character's size is reported.
                if (this.m_listFontSize.Count < 1)
                    return this._defaultfontsize;
                else
                    return this.m_listFontSize[0];
            }
            set
            {
                try
                {
                    // When the limit is on, any size below 10 is replaced by DefaultFontSizeMax.
                    // For example, 8 becomes DefaultFontSizeMax and 12 stays 12.
                    if (DefaultFontSizeAutoLimit)
                    {
                        if (value < 10)
                            this._defaultfontsize = DefaultFontSizeMax;
                        else
                            this._defaultfontsize = value;
                    }
                    else
                    {
                        this._defaultfontsize = value;
                    }
                    // The old default font's native handle is released before the font is
                    // replaced, in the same way as in the fontStyle setter.
                    if (_defaultfont != null)
                    {
                        if (_defaultfont.hFont != System.IntPtr.Zero)
                        {
                            Win32.GDI.DeleteObject(_defaultfont.hFont);
                            _defaultfont.hFont = System.IntPtr.Zero;
                        }
                        this._defaultfont = null;
                    }
                    // The default font is rebuilt from the stored name, rounded size and style,
                    // with "@" added for vertical text.
                    this._defaultfont = ItiFont.CreateItiFont((this._bvertical ? "@" : "") + this._defaultfontname, Convert.ToInt32(this._defaultfontsize), this._defaultfontstyle);
                }
                catch (Exception e)
                {
                    // On failure, the error is logged and the setter stops. _defaultfontsize may
                    // already hold the new value, but the per-character sizes, _format and layout
                    // are not updated.
                    ItiApp.WriteBJYLogFile(e.ToString());
                    return;
                }
                // Every per-character size is set to the new default, so sizing becomes uniform
                // across the text.
                if (this.m_listFontSize.Count > 0)
                {
                    for (int i = 0; i < this.m_listFontSize.Count; i++)
                        this.m_listFontSize[i] = this._defaultfontsize;
                }
                this._format = this.MakingFormatString();
                // Auto-sizing runs only when it is enabled and the size is not marked as
                // generalized. Otherwise the measuring path below is used.
                if (this._bautofontsize && !this._bIsGeneralize)
                {
                    this.AutoSizingFont();
                    this.m_listTempFont = null;
                    if (this.m_listFontSize.Count > 0)
                    {
                        this.m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < this._text.Length; i++)
                        {                            
                            if (i >= 1 && this.m_listFontSize[i] == m_listFontSize[i - 1]
                                && this.m_listFontName[i] == this.m_listFontName[i - 1]
                                && this.m_listFontStyle[i] == this.m_listFontStyle[i - 1])
                                this.m_listTempFont.Add(this.m_listTempFont[i - 1]);
                            else
                                this.m_listTempFont.Add(ItiFont.CreateItiFont((this._bvertical ? "@" : "") + this.m_listFontName[i], Convert.ToInt32(this.m_listFontSize[i]), this.m_listFontStyle[i]));
                        }
                    }
                    // Layout runs while the temporary fonts built from the auto-sized lists are
                    // alive.
                    this.ArrangeText();
                    if (this.m_listTempFont != null)
                    {
                        foreach (ItiFont ift in this.m_listTempFont)
                        {
                            if (ift.hFont != System.IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(ift.hFont);
                                ift.hFont = System.IntPtr.Zero;
                            }
                        }
                        this.m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
                else
                {
                    // This path covers auto-sizing turned off or a generalized size. It builds the
                    // same shared-per-run font list.
                    this.m_listTempFont = null;
                    if (this.m_listFontSize.Count > 0)
                    {
                        this.m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < this._text.Length; i++)
                        {                            
                            if (i >= 1 && this.m_listFontSize[i] == m_listFontSize[i - 1]
                                && this.m_listFontName[i] == this.m_listFontName[i - 1]
                                && this.m_listFontStyle[i] == this.m_listFontStyle[i - 1])
                                this.m_listTempFont.Add(this.m_listTempFont[i - 1]);
                            else
                                this.m_listTempFont.Add(ItiFont.CreateItiFont((this._bvertical ? "@" : "") + this.m_listFontName[i], Convert.ToInt32(this.m_listFontSize[i]), this.m_listFontStyle[i]));
                        }
                    }
                    // This test matches the branch condition, so measurement, region confirmation
                    // and arrangement run here in that order.
                    if (!this._bautofontsize || this._bIsGeneralize)
                    {
                        this.MeasureFontSize();
                        this.ConfirmRegion();
                        this.ArrangeText();
                    }
                    // Each shared handle is deleted once and zeroed, then the list is emptied.
                    if (this.m_listTempFont != null)
                    {
                        foreach (ItiFont ift in this.m_listTempFont)
                        {
                            if (ift.hFont != System.IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(ift.hFont);
                                ift.hFont = System.IntPtr.Zero;
                            }
                        }
                        this.m_listTempFont.Clear();
                    }
                    // The field is cleared so no later code sees this setter's released fonts.
                    m_listTempFont = null;
                }
            }
        }
        #endregion
    }
}
