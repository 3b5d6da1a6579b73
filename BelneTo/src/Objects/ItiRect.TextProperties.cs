/*
 * Holds the text-layout and text-content properties of a rectangle drawing object that keeps one
 * font name, size, style and color entry per character. The wrap, auto-size and vertical setters
 * share one pattern: build a temporary per-character font list in m_listTempFont, run the
 * measuring and layout methods, then delete the GDI font handles and clear the list.
 * IsSameFontFormat reduces the per-character lists to one uniform, absent or mixed flag per
 * attribute. DateTimeFormat renders today's date, optionally shifted by some days, with Japanese
 * era tokens and writes it through TextFormat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Globalization;


using Jalrelin.dialogs;
using Jalrelin.resources;
using ItiProLib.Types;

namespace BelneTo.Objects
{
    internal partial class ItiRect : ItiDrawObject
    {

        #region 内部プロパティ

        /// <summary>Trim文字数指定
        /// 「スペースを無視する」を参照するようにする Trim = ItiRegistry.Default.TrimWhitespace
        /// </summary>
        public Boolean Trim
        {
            get { return _is_trimmed; }
            set
            {
                // Refresh runs on every assignment, even when the value does not change.
                _is_trimmed = value;
                Refresh();
            }
        }


        //----------------------------------
        public Boolean NoWrap
        {
            get { return _bnowrap; }
            set
            {
                // Turning wrapping off only stores the flag and redoes layout below; turning it on
                // also switches the typography state off.
                _bnowrap = value;
                if (value == true)
                    this._typographyUseState = false; // テキストフォーマック状態「yes」時に文字$TABLE参照で改行されない障害対応

                // 2015.06.05 UPD S
                if (_bautofontsize == false)
                {
                    // Reset first so the list from an earlier layout pass is never reused with
                    // stale handles.
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        // The loop walks _text.Length, not the list count, so the size, name and
                        // style lists must each have at least as many entries as the text has
                        // characters.
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            // Runs of characters with equal size, name and style share the
                            // previous ItiFont instance. For example, sizes 10,10,12 create two
                            // fonts, and the list holds three references to them.
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                // The face name gets an "@" prefix when the text is vertical, so
                                // this list must be rebuilt whenever _bvertical changes.
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }
                    }

                    // ConfirmRegion runs before ArrangeText here, so layout works on the confirmed
                    // region with the fonts just built.
                    ConfirmRegion();
                    ArrangeText();

                    // Because runs share one ItiFont, the same object can appear many times in the
                    // list. Zeroing hFont after DeleteObject makes the later duplicates skip the
                    // delete, so each handle is released once.
                    if (m_listTempFont != null)
                    {
                        foreach (var item in m_listTempFont)
                        {
                            if (item.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(item.hFont);
                                item.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
                else
                {
                    // Auto-size mode first makes every character take the first character's size,
                    // so AutoSizingFont works from one uniform size.
                    for (int i = 1; i < m_listFontSize.Count; i++)
                    {
                        m_listFontSize[i] = m_listFontSize[0];//１文字目のフォントサイズでとりあえず統一する　５２８差戻
                    }

                    // AutoSizingFont must run before the font list is built, because the list
                    // reads the sizes it adjusts. This branch calls no ConfirmRegion before
                    // ArrangeText.
                    AutoSizingFont();

                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }
                    }

                    ArrangeText();

                    if (m_listTempFont != null)
                    {
                        foreach (var item in m_listTempFont)
                        {
                            if (item.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(item.hFont);
                                item.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
                // 2015.06.05 UPD E
            }
        }

        /// <summary>最大フォントサイズに自動調整フラグ:このフラグがTRUEの場合それぞれの文字の指定サイズは無視され従来の指定フォントサイズが一律に適用される </summary>
        /// <value>TRUE = 充足するフォントサイズに全ての文字を調整</value>
        public Boolean FontAutoSize
        {
            get { return _bautofontsize; }
            set
            {
                // An unchanged value returns at once, so no layout or font work is done. This
                // differs from NoWrap and Vertical, which always relayout.
                if (_bautofontsize == value) return;
                _bautofontsize = value;

                // 2015.06.05 UPD S
                if (_bautofontsize == true)
                {
                    // Same steps as the auto-size branch of NoWrap: make all sizes uniform, let
                    // AutoSizingFont pick the size, build fonts, lay out, free the handles.
                    for (int i = 1; i < m_listFontSize.Count; i++)
                    {
                        m_listFontSize[i] = m_listFontSize[0];//１文字目のフォントサイズでとりあえず統一する
                    }
                    AutoSizingFont();
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }
                    }

                    ArrangeText();

                    if (m_listTempFont != null)
                    {
                        foreach (var item in m_listTempFont)
                        {
                            if (item.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(item.hFont);
                                item.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
                else
                {
                    // When auto-size is switched off, sizes stay as AutoSizingFont last left them.
                    // MeasureFontSize then recomputes them before the region and layout are
                    // redone.
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }
                    }

                    if (_bautofontsize == false)
                    {
                        MeasureFontSize();
                        ConfirmRegion();
                        ArrangeText();
                    }

                    if (m_listTempFont != null)
                    {
                        foreach (var item in m_listTempFont)
                        {
                            if (item.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(item.hFont);
                                item.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
                // 2015.06.05 UPD E
            }
        }

        /// <summary>テキスト方向が縦か </summary>
        public Boolean Vertical
        {
            get { return _bvertical; }
            set
            {
                // The flag is stored before the fonts are rebuilt, so the "@" prefix below
                // reflects the new direction.
                _bvertical = value;

                // 2015.06.05 UPD S
                if (_bautofontsize == true)
                {
                    // In auto-size mode the fitting size is recomputed for the new direction, but
                    // the sizes are not first made uniform as they are in the other setters.
                    AutoSizingFont();
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }
                    }

                    ArrangeText();

                    if (m_listTempFont != null)
                    {
                        foreach (var item in m_listTempFont)
                        {
                            if (item.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(item.hFont);
                                item.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
                else
                {
                    // Outside auto-size mode the full sequence runs: build fonts, measure, confirm
                    // the region, arrange.
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }
                    }

                    // MeasureFontSize, ConfirmRegion and ArrangeText run while m_listTempFont is
                    // still populated. The handles are released only after ArrangeText returns.
                    MeasureFontSize();
                    ConfirmRegion();
                    ArrangeText();

                    if (m_listTempFont != null)
                    {
                        foreach (var item in m_listTempFont)
                        {
                            if (item.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(item.hFont);
                                item.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
                // 2015.06.05 UPD E
            }
        }

        public CONVERT_HALF2FULL NumericConvertState
        {
            // The mode is stored as an int field and cast on each read. Setting it triggers
            // Refresh.
            get { return (CONVERT_HALF2FULL)_convert_half_full; }
            set { _convert_half_full = (int)value; Refresh(); }
        }




        /// <summary>
        /// Returns eight ints. Indexes 0 to 2 (name, size, color) are 1 when every character
        /// matches and -1 when any differ. Indexes 3 to 6 (bold, italic, underline, strikeout) are
        /// 1 when all characters have the style, 0 when none do and -1 when mixed. Index 7 is never
        /// set and stays 0.
        /// </summary>
        public int[] IsSameFontFormat()
        {
            // Name, size and color start as uniform. With zero or one character they stay 1,
            // because the loop below compares neighbours.
            int[] pAttrs = new int[8];
            pAttrs[0] = 1; // 名称同一フラグ
            pAttrs[1] = 1; // サイズ同一フラグ
            pAttrs[2] = 1; // カラー同一フラグ

            // The style flags are seeded from the first character. With no characters they come
            // from the registry default font style, so an empty object reports the style new text
            // would get.
            if (m_listFontStyle.Count > 0)
            {
                // 太字
                if ((m_listFontStyle[0] & FontStyle.Bold) == FontStyle.Bold)
                {
                    pAttrs[3] = 1;
                }
                else
                {
                    pAttrs[3] = 0;
                }
                // 斜体
                if ((m_listFontStyle[0] & FontStyle.Italic) == FontStyle.Italic)
                {
                    pAttrs[4] = 1;
                }
                else
                {
                    pAttrs[4] = 0;
                }
                // 下線
                if ((m_listFontStyle[0] & FontStyle.Underline) == FontStyle.Underline)
                {
                    pAttrs[5] = 1;
                }
                else
                {
                    pAttrs[5] = 0;
                }
                // 取消し線
                if ((m_listFontStyle[0] & FontStyle.Strikeout) == FontStyle.Strikeout)
                {
                    pAttrs[6] = 1;
                }
                else
                {
                    pAttrs[6] = 0;
                }
            }
            else
            {
                // 太字
                if ((BelneTo.ItiRegistry.Default.FontStyle & FontStyle.Bold) == FontStyle.Bold)
                {
                    pAttrs[3] = 1;
                }
                else
                {
                    pAttrs[3] = 0;
                }
                // 斜体
                if ((BelneTo.ItiRegistry.Default.FontStyle & FontStyle.Italic) == FontStyle.Italic)
                {
                    pAttrs[4] = 1;
                }
                else
                {
                    pAttrs[4] = 0;
                }
                // 下線
                if ((BelneTo.ItiRegistry.Default.FontStyle & FontStyle.Underline) == FontStyle.Underline)
                {
                    pAttrs[5] = 1;
                }
                else
                {
                    pAttrs[5] = 0;
                }
                // 取消し線
                if ((BelneTo.ItiRegistry.Default.FontStyle & FontStyle.Strikeout) == FontStyle.Strikeout)
                {
                    pAttrs[6] = 1;
                }
                else
                {
                    pAttrs[6] = 0;
                }
            }

            // The loop bound is the name list count, so the size, color and style lists must be at
            // least that long.
            for (int i = 1; i < m_listFontName.Count; i++)
            {
                // Once a flag is -1 it stays -1. For indexes 0 to 2 only a value of 1 is ever
                // changed.
                if (pAttrs[0] == 1 && m_listFontName[i - 1] != m_listFontName[i])
                {
                    pAttrs[0] = -1;
                }

                if (pAttrs[1] == 1 && m_listFontSize[i - 1] != m_listFontSize[i])
                {
                    pAttrs[1] = -1;
                }

                if (pAttrs[2] == 1 && m_listFontColor[i - 1] != m_listFontColor[i])
                {
                    pAttrs[2] = -1;
                }

                // 太字
                if ((m_listFontStyle[i] & FontStyle.Bold) == FontStyle.Bold)
                {
                    // A style flag stays 1 only while every character has the style. Any 0 or -1
                    // turns it to -1. For example, styles Bold and Bold|Italic give bold 1 and
                    // italic -1: italic is seeded 0, then the second character has italic.
                    if (pAttrs[3] == 1)
                    {
                        pAttrs[3] = 1;
                    }
                    else
                    {
                        pAttrs[3] = -1;
                    }
                }
                else
                {
                    // Likewise a 0 survives only while no character has the style. A -1 is neither
                    // 1 nor 0, so it stays -1 in both branches.
                    if (pAttrs[3] == 0)
                    {
                        pAttrs[3] = 0;
                    }
                    else
                    {
                        pAttrs[3] = -1;
                    }
                }
                // 斜体
                if ((m_listFontStyle[i] & FontStyle.Italic) == FontStyle.Italic)
                {
                    if (pAttrs[4] == 1)
                    {
                        pAttrs[4] = 1;
                    }
                    else
                    {
                        pAttrs[4] = -1;
                    }
                }
                else
                {
                    if (pAttrs[4] == 0)
                    {
                        pAttrs[4] = 0;
                    }
                    else
                    {
                        pAttrs[4] = -1;
                    }
                }

                // 下線
                if ((m_listFontStyle[i] & FontStyle.Underline) == FontStyle.Underline)
                {
                    if (pAttrs[5] == 1)
                    {
                        pAttrs[5] = 1;
                    }
                    else
                    {
                        pAttrs[5] = -1;
                    }
                }
                else
                {
                    if (pAttrs[5] == 0)
                    {
                        pAttrs[5] = 0;
                    }
                    else
                    {
                        pAttrs[5] = -1;
                    }
                }
                // 取消し線
                if ((m_listFontStyle[i] & FontStyle.Strikeout) == FontStyle.Strikeout)
                {
                    if (pAttrs[6] == 1)
                    {
                        pAttrs[6] = 1;
                    }
                    else
                    {
                        pAttrs[6] = -1;
                    }
                }
                else
                {
                    if (pAttrs[6] == 0)
                    {
                        pAttrs[6] = 0;
                    }
                    else
                    {
                        pAttrs[6] = -1;
                    }
                }
            }
            // The caller gets a new array on each call, so changing it does not affect the object.
            return pAttrs;
        }

        #endregion
        #region プロパティ

        /// <summary>
        /// 日付書式
        /// </summary>
        public String DateTimeFormat
        {
            get { return _datetimeformat; }
            set
            {
                // With CopyFormat set, the value is stored as given. It is not checked against the
                // list, and nothing is rendered or written to the text.
                if (this.CopyFormat)
                {
                    _datetimeformat = value;
                    return;
                }

                // An empty value clears the format and restores the saved user text, handled in
                // the else branch.
                if (value != "")
                {
                    // A non-empty format that is not in ListDateTimeFormat is ignored without
                    // error, and the old format is kept.
                    if (ListDateTimeFormat.IndexOf(value) < 0) return;
                    if (this.TextMode != ItiRectTextMode.Date)
                    {
                        // The flag is raised only while TextFormat is read, carrying whether a
                        // table field is bound, and is cleared right after. The text typed before
                        // switching to date mode is saved in _usertext.
                        this._isForUserText = !(_tablefieldindex == -1);
                        _usertext = this.TextFormat;
                        this._isForUserText = false;
                    }
                    // A date format replaces any table-field binding and formula, so these are
                    // cleared before formatting.
                    this._tablefieldindex = -1;
                    this._formula = "";

                    _datetimeformat = value;
                    // The ja-JP culture gives Japanese month and day names. Its default calendar
                    // is Gregorian, which is why era names are added by hand below.
                    DateTimeFormatInfo info = CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat;
                    DateTime loc = System.DateTime.Now;

                    // 年取得バグ:元号が取得できない「gg」を排除する
                    string dateformat = _datetimeformat.Replace("gg", "");

                    // 日付(日本語)を取得
                    if (_defaultshiftdatetimestate) loc = loc.AddDays(_defaultshiftdatetime);
                    // Characters that are not .NET format specifiers, such as the e tokens, are
                    // copied through as literal text. This lets them be replaced after formatting.
                    string strDateTime = loc.ToString(dateformat, info);

                    #region 元号
                    // The era is chosen from the already shifted date. Each branch compares year,
                    // month and day against the known era start dates.
                    int nYearNow = loc.Year;
                    int nMonth = loc.Month;
                    int nDay = loc.Day;

                    string tmpSpecialYear = string.Empty;
                    string tmpSpecialYearShort = string.Empty;

                    // Years before 1868 get the era name with no number. That makes tmpSpecialYear
                    // two characters long, so the "ee" token later becomes empty.
                    if (nYearNow < 1868)                // 明治
                    {
                        tmpSpecialYear = "明治";
                        // 元号(短縮)
                        tmpSpecialYearShort = "Ｍ";
                    }
                    else if (nYearNow < 1912 || (nYearNow == 1912 && nMonth < 7 || nYearNow == 1912 && nMonth == 7 && nDay < 30))    // 明治
                    {
                        // Era years count from 1. For example, 1900 gives 1900 - 1868 + 1 = 33, so
                        // the text is 明治33.
                        tmpSpecialYear = "明治" + (nYearNow - 1868 + 1);
                        // 元号(短縮)
                        tmpSpecialYearShort = "Ｍ";
                    }
                    else if (nYearNow < 1926 || (nYearNow == 1926 && nMonth < 12 || nYearNow == 1926 && nMonth == 12 && nDay < 25))    // 大正
                    {
                        tmpSpecialYear = "大正" + (nYearNow - 1912 + 1);
                        // 元号(短縮)
                        tmpSpecialYearShort = "Ｔ";
                    }
                    else if (nYearNow < 1989 || (nYearNow == 1989 && nMonth == 1 && nDay < 8))   // 昭和
                    {
                        // For example, 1989-01-07 is still before the 8th, so it gives 1989 - 1926
                        // + 1 = 64, that is 昭和64.
                        tmpSpecialYear = "昭和" + (nYearNow - 1926 + 1);
                        // 元号(短縮)
                        tmpSpecialYearShort = "Ｓ";
                    }
                    else if (nYearNow < 2019 || (nYearNow == 2019 && nMonth < 5))   // 平成
                    {
                        tmpSpecialYear = "平成" + (nYearNow - 1989 + 1);
                        // 元号(短縮)
                        tmpSpecialYearShort = "Ｈ";
                    }
                    else                   // 令和
                    {
                        // For example, a date in 2024 gives 2024 - 2019 + 1 = 6, so the long form
                        // is 令和6 and the short form is Ｒ.
                        tmpSpecialYear = "令和" + (nYearNow - 2019 + 1);
                        // 元号(短縮)
                        tmpSpecialYearShort = "Ｒ";
                    }
                    // 元号対応
                    strDateTime = strDateTime.Replace("eeee", tmpSpecialYear);
                    // The replacements go from longest to shortest. If "ee" ran first, it would
                    // consume part of "eeee" or "eeee" would split into two "ee" matches, and the
                    // long tokens would never match.
                    strDateTime = strDateTime.Replace("eee", tmpSpecialYearShort);
                    // Substring(2) drops the two-character era name and leaves only the year
                    // number. For example, 令和6 becomes 6.
                    strDateTime = strDateTime.Replace("ee", tmpSpecialYear.Substring(2, tmpSpecialYear.Length - 2));
                    #endregion

                    // When not yet in date mode and the rendered date differs from the current
                    // text, the format is discarded and only the user text is saved. The displayed
                    // text is left untouched.
                    if (this.TextMode != ItiRectTextMode.Date && strDateTime != this._text)
                    {
                        _datetimeformat = "";
                        this._isForUserText = !(_tablefieldindex == -1);
                        _usertext = this.TextFormat;
                        this._isForUserText = false;

                        return;
                    }
                    else
                    {
                        // The rendered date goes through TextFormat, so whatever that setter does
                        // also applies to date text.
                        this.TextFormat = strDateTime;
                    }
                }
                else
                {
                    // Clearing the format writes the saved user text back, undoing the switch to
                    // date mode.
                    _datetimeformat = value;
                    this.TextFormat = this._usertext;
                }
            }
        }

        /// <summary>
        /// テキスト表示に使われるテキストを取得します。　表示テキストそのものです。
        /// </summary>
        public String Text
        {
            get { return _text; }
            // Unlike Trim or NumericConvertState, assigning the text does not call Refresh or redo
            // the layout.
            set { _text = value; }
        }

        #endregion
    }
}
