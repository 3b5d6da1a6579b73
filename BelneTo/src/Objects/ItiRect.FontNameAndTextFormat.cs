/*
 * Changes the font face or the text format of an ItiRect's text, then lays the text out again.
 * Both setters first update the stored state and then either auto-size the font or measure it.
 * Next they build a temporary per-character ItiFont list in m_listTempFont, run ArrangeText,
 * delete every GDI handle in that list and drop it. The TextFormat setter also parses the format,
 * checks whether the text is numeric and writes a value or clears a formula in a spreadsheet cell
 * at row Index - 1. Small helpers read a regex group, dispose a cached Graphics and hold the table
 * row index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using BelneTo.Properties;
using ItiProLib.Types;

namespace BelneTo.Objects
{
    internal partial class ItiRect : ItiDrawObject
    {
        // 文字フォント
        public string fontName
        {
            // Returns the first per-character face name, or the default name when no per-character
            // names exist.
            get
            {
                if (m_listFontName.Count < 1)
                {
                    return _defaultfontname;
                }
                return m_listFontName[0];
            }
            set
            {
                try
                {
                    // A leading "@" marks a vertical face, so it is stripped here and added back
                    // below only when _bvertical is set: "@Face" is stored as "Face".
                    _defaultfontname = value.Replace("@", "");
                    // The old GDI handle is deleted before a new font replaces it, and hFont is
                    // zeroed so no later code deletes it again.
                    if (_defaultfont != null)
                    {
                        if (_defaultfont.hFont != System.IntPtr.Zero)
                        {
                            Win32.GDI.DeleteObject(_defaultfont.hFont);
                            _defaultfont.hFont = System.IntPtr.Zero;
                        }
                        _defaultfont = null;
                    }
                    _defaultfont = ItiFont.CreateItiFont(
                        (_bvertical ? "@" : "") + _defaultfontname,
                        Convert.ToInt32(_defaultfontsize), _defaultfontstyle);
                }
                catch (Exception ex)
                {
                    // If anything above throws, the setter returns after logging. _defaultfontname
                    // may already hold the new name, but the per-character names, format and
                    // layout are left unchanged.
                    BelneTo.ItiApp.WriteEVNETECLogFile(ex.ToString());
                    return;
                }
                // Every per-character name is overwritten, so setting fontName collapses any
                // mixed-font text to a single face. The stripped name, without "@", is what gets
                // stored.
                if (m_listFontName.Count > 0)
                {
                    for (int i = 0; i < m_listFontName.Count; i++)
                    {
                        m_listFontName[i] = _defaultfontname;
                    }
                }

                // _format is rebuilt from current state after the per-character names have been
                // overwritten.
                _format = MakingFormatString();
                if (_bautofontsize)
                {  //若为自动调整字体大小
                    // AutoSizingFont runs before the temporary fonts are built, so they use
                    // whatever per-character sizes it leaves.
                    AutoSizingFont();
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        // One entry is made per character of _text, so each of the three
                        // per-character lists needs at least _text.Length entries. A character
                        // whose size, name and style all equal the previous character's reuses
                        // that same ItiFont. For example, "ab" in one face and size creates one
                        // font, and index 1 refers to index 0.
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1]
                                && m_listFontName[i] == m_listFontName[i - 1]
                                && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont(
                                    (_bvertical ? "@" : "") + m_listFontName[i],
                                    Convert.ToInt32(m_listFontSize[i]),
                                    m_listFontStyle[i]));
                            }
                        }
                    }
                    // m_listTempFont is a field set just before ArrangeText and released right
                    // after, so these fonts exist only for this layout call.
                    ArrangeText();
                    if (m_listTempFont != null)
                    {
                        // Shared entries are the same object, so after the first DeleteObject
                        // zeroes hFont, later references to it skip deletion.
                        foreach (ItiFont font in m_listTempFont)
                        {
                            if (font.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(font.hFont);
                                font.hFont = System.IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
                else
                {
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1]
                                && m_listFontName[i] == m_listFontName[i - 1]
                                && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont(
                                    (_bvertical ? "@" : "") + m_listFontName[i],
                                    Convert.ToInt32(m_listFontSize[i]),
                                    m_listFontStyle[i]));
                            }
                        }
                    }
                    // Without auto-sizing, the font size is measured and the region confirmed
                    // before the text is arranged.
                    if (!_bautofontsize)
                    {
                        MeasureFontSize();
                        ConfirmRegion();
                        ArrangeText();
                    }
                    if (m_listTempFont != null)
                    {
                        foreach (ItiFont font in m_listTempFont)
                        {
                            if (font.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(font.hFont);
                                font.hFont = System.IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
            }
        }
        // 文字書式
        public string TextFormat
        {
            // The getter rebuilds the string from current state instead of returning the stored
            // _format.
            get { return MakingFormatString(); }
            set
            {
                // The value is kept as given when IsFormatedType accepts it and is otherwise
                // normalised by UnifiedTextFormat. ParsingFormatString then reads _format.
                _format = value;
                if (!IsFormatedType(value))
                {
                    _format = UnifiedTextFormat(value);
                }

                ParsingFormatString();

                // Empty text resets the text bounds before the sheet is updated.
                if (_text == "")
                {
                    InitTxtBound();
                }

                // Column 499 is used for rectangles in a label table and 500 otherwise. The row is
                // Index - 1, so Index 1 writes row 0.
                int i = IsInLabelTable ? 499 : 500;
                string textString = _text;
                m_bIsNumber = ItiApp.IsNumeric(textString, true);
                // RemoveFormatNumber may rewrite textString through ref, and its result decides
                // whether the numeric branch below is taken.
                bool bIsMatch = RemoveFormatNumber(ref textString, m_bIsNumber);
                // In Date mode the spreadsheet is not touched, but the relayout below still runs.
                if (TextMode != ItiRectTextMode.Date)
                {
                    try
                    {
                        //判断串在表记录中是否为数值，是则做格式化
                        SheetView sheet = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;
                        if (sheet == null)
                        {
                            return;
                        }
                        //如果检测到是数值，则使其更改电子表单相应单元公式及值

                        if (bIsMatch && (TableFieldIndex == -1 || IsTableCellNumber))
                        {
                            m_strNumerical = textString;
                            MakeFormatNumber();
                            // When Index > 0 this branch returns after the sheet write, so the
                            // relayout below is skipped. With Index 0 or less, execution falls
                            // through to relayout.
                            if (Index > 0)
                            {
                                // While deserializing, the formula and value are left untouched.
                                if (!ItiApp.IsDeserializing)
                                {
                                    sheet.SetFormula(Index - 1, i, "");
                                    sheet.SetValue(Index - 1, i, textString);
                                }
                                return;
                            }
                        }
                        else
                        {
                            // Non-numeric text clears m_strNumerical. The cell formula is cleared
                            // only when the application is not user-interactive.
                            m_strNumerical = "";
                            if (Index > 0)
                            {
                                if (!ItiApp.IsUserInteractive)
                                {
                                    sheet.SetFormula(Index - 1, i, "");
                                }
                                //如果该串是文本格式，则使表单相应单元的值为当前所设的文本串
                                if (_text == "")
                                {
                                    if (!ItiApp.IsDeserializing)
                                    {
                                        sheet.SetText(Index - 1, i, "");
                                        sheet.SetValue(Index - 1, i, null);
                                    }
                                }
                                else
                                {

                                    string mystr = _text;
                                    // For table-bound fields with a prefix and suffix, the prefix
                                    // length is cut from the front and everything from the last
                                    // occurrence of the suffix is cut from the end. For example,
                                    // prefix "No." and suffix "pcs" turn "No.12pcs" into "12". If
                                    // the suffix does not occur, LastIndexOf gives -1, Substring
                                    // throws, and the catch below runs.
                                    if (_tablefieldindex > -1 && _usePreSuffix)
                                    {
                                        if (_prefixText != null && _prefixText != "")
                                        {
                                            mystr = mystr.Substring(_prefixText.Length);
                                        }
                                        if (_suffixText != null && _suffixText != "")
                                        {
                                            mystr = mystr.Substring(0, mystr.LastIndexOf(_suffixText));
                                        }
                                    }
                                    if (!ItiApp.IsDeserializing)
                                    {
                                        sheet.SetValue(Index - 1, i, mystr);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception during the sheet sync clears m_strNumerical and writes "0"
                        // to the same cell in whichever sheet the current mode uses, unless
                        // deserializing. Execution then continues to relayout.
                        m_strNumerical = "";
                        if (!ItiApp.IsProcessCommandLine)
                        {
                            if (!ItiApp.IsDeserializing)
                            {
                                ItiApp.MainFrame.SheetForFormula.SetValue(Index - 1, i, "0");
                            }
                        }
                        else
                        {
                            if (!ItiApp.IsDeserializing)
                            {
                                ItiApp.fpSheetForFormula.SetValue(Index - 1, i, "0");
                            }
                        }
                    }
                }

                // The auto-size path is also taken when _bIsGeneralize is set, and the resulting
                // fontSize is stored into ItiRegistry.AutoValue.FontSize afterwards.
                if (_bautofontsize || _bIsGeneralize)
                {  //若为自动调整字体大小
                    AutoSizingFont();
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        // The same per-character build as in fontName: matching neighbours share
                        // one ItiFont, and each list must cover _text.Length characters.
                        for (int j = 0; j < _text.Length; j++)
                        {
                            if (j >= 1 && m_listFontSize[j] == m_listFontSize[j - 1]
                                && m_listFontName[j] == m_listFontName[j - 1]
                                && m_listFontStyle[j] == m_listFontStyle[j - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[j - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont(
                                    (_bvertical ? "@" : "") + m_listFontName[j],
                                    Convert.ToInt32(m_listFontSize[j]),
                                    m_listFontStyle[j]));
                            }
                        }
                    }
                    ArrangeText();
                    // Handles are deleted once per shared object because hFont is zeroed after the
                    // first delete.
                    if (m_listTempFont != null)
                    {
                        foreach (ItiFont font in m_listTempFont)
                        {
                            if (font.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(font.hFont);
                                font.hFont = System.IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;

                    ItiRegistry.AutoValue.FontSize = fontSize;
                }
                else
                {
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int j = 0; j < _text.Length; j++)
                        {
                            if (j >= 1 && m_listFontSize[j] == m_listFontSize[j - 1]
                                && m_listFontName[j] == m_listFontName[j - 1]
                                && m_listFontStyle[j] == m_listFontStyle[j - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[j - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont(
                                    (_bvertical ? "@" : "") + m_listFontName[j],
                                    Convert.ToInt32(m_listFontSize[j]),
                                    m_listFontStyle[j]));
                            }
                        }
                    }
                    // Here the size is measured and the region confirmed before arranging, in the
                    // same order as the fontName setter.
                    if (!_bautofontsize || _bIsGeneralize)
                    {
                        MeasureFontSize();
                        ConfirmRegion();
                        ArrangeText();
                    }
                    if (m_listTempFont != null)
                    {
                        foreach (ItiFont font in m_listTempFont)
                        {
                            if (font.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(font.hFont);
                                font.hFont = System.IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
            }
        }

        private string getCellName(Match m)
        {
             // Returns the "cell" named group of the match. Group.Value is an empty string when
             // that group did not match.
             return m.Groups["cell"].Value;
        }
        
        private void DisposeGraphics()
        {
            // The Graphics is disposed and the field nulled, so calling this again does nothing.
            if (m_grpOneself != null) {
                m_grpOneself.Dispose();
                m_grpOneself = null;
            }
        }


        /// <summary>
        /// 개체의 속성 중 지정하고자 하는 셀의 행을 가져오거나 설정하는 역활을 한다.
        /// </summary>
        public int TableRowIndex
        {
            get
            {
                return _tablerowindex;
            }
            // Stores the row index with no validation and no relayout, unlike fontName and
            // TextFormat.
            set
            {
                _tablerowindex = value;
            }
        }
    }
}
