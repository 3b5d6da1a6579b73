using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using BelneTo.Properties;

namespace BelneTo.Objects
{
    internal partial class ItiRect : ItiDrawObject
    {
        public string fontName
        {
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
                    // The "@" prefix is stripped from the stored name and added back only when the
                    // box is vertical. This keeps the stored name independent of orientation, so
                    // switching _bvertical never ends up with "@@".
                    _defaultfontname = value.Replace("@", "");
                    if (_defaultfont != null)
                    {
                        // The old default font's GDI handle is released before a new one is
                        // created. Overwriting _defaultfont without this would leak the handle.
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
                    // If the new font cannot be created, the setter logs and returns before the
                    // per-character names, format string or layout are touched. The default name
                    // field has already changed by then.
                    BelneTo.ItiApp.WriteEVNETECLogFile(ex.ToString());
                    return;
                }
                // Every per-character name is overwritten, so setting fontName collapses any
                // mixed-font text to a single face. The raw value, which may still contain "@", is
                // what gets stored.
                if (m_listFontName.Count > 0)
                {
                    for (int i = 0; i < m_listFontName.Count; i++)
                    {
                        m_listFontName[i] = value;
                    }
                }

                // The format string is rebuilt after the name change, because MakingFormatString
                // includes the font data.
                _format = MakingFormatString();
                // With auto-sizing on, AutoSizingFont picks the sizes and only a rearrange
                // follows. Without it, the measured size and the region are recomputed before
                // arranging, in that order.
                if (_bautofontsize)
                {  //若为自动调整字体大小
                    AutoSizingFont();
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
                    ArrangeText();
                    if (m_listTempFont != null)
                    {
                        // Temporary fonts are freed only after ArrangeText has used them. A shared
                        // font appears several times in the list, so zeroing hFont after
                        // DeleteObject is what keeps the later duplicates from being deleted
                        // twice.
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
                    // Always true in this branch, because the else is only reached when
                    // _bautofontsize is false.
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
        public bool NoLinkData
        {
            get { return _nolinkdata; }
            set
            {
                _nolinkdata = value;
                // Clearing NoLinkData drops all per-character formatting. The box then falls back
                // to the single default font on its next layout.
                if (!value)
                {
                    m_listFontSize.Clear();
                    m_listFontName.Clear();
                    m_listFontColor.Clear();
                    m_listFontStyle.Clear();
                }
            }
        }
        public string TextFormat
        {
            get { return MakingFormatString(); }
            set
            {
                _format = value;
                // A value that is not already in the internal format is normalised first, so
                // ParsingFormatString always receives the unified form.
                if (!IsFormatedType(value))
                {
                    _format = UnifiedTextFormat(value);
                }

                ParsingFormatString();

                // Empty text still needs a bound so that the box keeps a measurable size.
                if (_text == "")
                {
                    InitTxtBound();
                }

                // Column 499 holds boxes inside a label table and column 500 holds all others. Row
                // Index - 1 is this object's row in the formula sheet. So the object with Index 3
                // outside a table uses cell (2, 500).
                int i = IsInLabelTable ? 499 : 500;
                string textString = _text;
                m_bIsNumber = ItiApp.IsNumeric(textString, true);
                bool bIsMatch = RemoveFormatNumber(ref textString, m_bIsNumber);
                // Date text is never written to the sheet. Only the layout below runs for it.
                if (TextMode != ItiRectTextMode.Date)
                {
                    try
                    {
                        //判断串在表记录中是否为数值，是则做格式化
                        SheetView sheet = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;
                        // Without a formula sheet, the setter returns before any layout, so the
                        // text is parsed but not rearranged.
                        if (sheet == null)
                        {
                            return;
                        }
                        //如果检测到是数值，则使其更改电子表单相应单元公式及值

                        if (bIsMatch && (TableFieldIndex == -1 || IsTableCellNumber))
                        {
                            m_strNumerical = textString;
                            MakeFormatNumber();
                            if (Index > 0)
                            {
                                if (!ItiApp.IsDeserializing)
                                {
                                    // Writes are suppressed while deserializing, so loading a file
                                    // does not disturb sheet contents restored with it.
                                    sheet.SetFormula(Index - 1, i, "");
                                    sheet.SetValue(Index - 1, i, textString);
                                }
                                // This return also skips the layout pass below.
                                return;
                            }
                        }
                        else
                        {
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
                                    // For table-bound text shown with a prefix and suffix, only
                                    // the core field value goes into the cell. For example, with
                                    // prefix "No." and suffix "pcs", the text "No.12pcs" writes
                                    // "12".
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
                        // If any sheet update fails, the cell is forced to "0" so that formulas
                        // referencing it still evaluate.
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

                // Generalized boxes take the auto-size path too, and the size chosen is saved as
                // the default for later auto-sized boxes.
                if (_bautofontsize || _bIsGeneralize)
                {  //若为自动调整字体大小
                    AutoSizingFont();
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
                    ArrangeText();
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
                    // Here _bautofontsize is false, so this condition always holds.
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
        public double Value {
            get {
                try
                {
                    // Text that does not parse yields 0.0 rather than throwing.
                    double val=0.0;
                    double.TryParse(_text,out val);
                    return val;
                }
                catch
                {
                    return 0.0;
                }
            }
        }
        public string FormulaText
        {
            get { return _formulaText; }
            set
            {
                _formulaText = value;
            }
        }

        /// <summary>
        /// This is a regex evaluator that replaces each "t&lt;cell&gt;" token with its bare cell
        /// name.
        /// </summary>
        private string getCellName(Match m)
        {
             return m.Groups["cell"].Value;
        }
        
        public string Formula
        {
            get { return _formula; }
            set
            {
                SheetView sheet = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;
                if (sheet == null)
                {
                    return;
                }
                try
                {
                    List<int> idxlist = new List<int>();
                    idxlist.Add(Index);
                    // Cross-reference checking only runs when a document with a background image
                    // is open. A formula that refers back to this object is rejected.
                    if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null && ItiApp.MainFrame.Document.BackgroundImage != null)
                    {
                        bool bchk = CheckIdxCross(value, idxlist);
                        if (bchk)
                        {
                            throw (new Exception("", new Exception(Resources.DuplicateReferenceObject)));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // On a rejected formula, the displayed text is reset to empty before the error
                    // is rethrown. The real message travels in InnerException with an empty outer
                    // message, and callers read it from there.
                    m_strNumerical = "";
                    TextFormat = m_strNumerical;
                    if (ex.InnerException != null)
                    {
                        throw (new Exception("", new Exception(ex.InnerException.Message)));
                    }
                    throw (new Exception("", new Exception(Resources.NullReferenceObject)));
                }

                // A non-empty formula detaches the box from its table field and date format. In
                // normal mode, the current format is kept as _usertext so that it can be restored
                // if the formula fails or is cleared.
                if (value != "")
                {
                    _tablefieldindex = -1;
                    _datetimeformat = "";
                    if (TextMode == ItiRectTextMode.Normal)
                    {
                        _usertext = _format;
                    }
                }

                int i = IsInLabelTable ? 499 : 500;
                try {
                    _formula = value;
                    if ((ItiApp.IsProcessCommandLine && ItiApp.itiDoc.TabDocument != null) ||
                        (!ItiApp.IsProcessCommandLine && ItiApp.MainFrame.Document != null))
                    {
                        string IncFormula = RegulateFormula(_formula);

                        //将<n@@@>等修正为<SG2@@@>等
                        var m = new Regex("n[0-9]+[-+*/&,]+");
                        if (m.IsMatch(IncFormula))
                        {
                            IncFormula = IncFormula.Replace("n", IsInLabelTable ? "SF" : "SG");
                        }

                        // Each '&'-separated piece is rebuilt. A quoted literal such as 'abc' is
                        // taken back from the raw value, so RegulateFormula's changes inside
                        // literals are undone. This relies on both splits yielding pieces in the
                        // same positions.
                        if (IncFormula.IndexOf("&") > -1)
                        {
                            char[] ch = { '&' };
                            string[] _oldmystr = IncFormula.Split(ch);
                            string[] _newmystr = value.Split(ch);
                            string _tt = "";
                            int i1 = 0;
                            foreach (string myitem in _oldmystr)
                            {
                                i1++;
                                if (myitem == "")
                                {
                                    _tt += "&";
                                }
                                else if (myitem.Length > 2 && myitem.Substring(0, 1) == "'"
                                    && myitem.Substring(myitem.Length - 1, 1) == "'")
                                {
                                    _tt += _newmystr[i1 - 1];
                                    _tt += "&";
                                }
                                else
                                {
                                    _tt += myitem;
                                    _tt += "&";
                                }
                            }
                            IncFormula = _tt.Substring(0, _tt.Length - 1);
                        }
                        // The same restoration is done for the full-width ampersand. This loop
                        // does not guard against pieces shorter than two characters.
                        if (IncFormula.IndexOf("＆") > -1)
                        {
                            char[] ch = { '＆' };
                            string[] _oldmystr = IncFormula.Split(ch);
                            string[] _newmystr = value.Split(ch);
                            string _tt = "";
                            int i1 = 0;
                            foreach (string myitem in _oldmystr)
                            {
                                i1++;
                                if (myitem == "")
                                {
                                    _tt += "＆";
                                }
                                else if (myitem.Substring(0, 1) == "'"
                                         && myitem.Substring(myitem.Length - 1, 1) == "'")
                                {
                                    _tt += _newmystr[i1 - 1];
                                    _tt += "＆";
                                }
                                else
                                {
                                    _tt += myitem;
                                    _tt += "＆";
                                }
                            }
                            IncFormula = _tt.Substring(0, _tt.Length - 1);
                        }
                        var reg = new Regex("t(?<cell>[A-Z]+[0-9]+?)+");
                        var toSetFormula = reg.Replace(IncFormula,getCellName);
                        if(toSetFormula=="" && IncFormula != "")
                            toSetFormula=IncFormula;
                        if (_formula == "") {
                            sheet.SetFormula(Index - 1, i, "");
                            sheet.SetText(Index - 1, i, "");
                            sheet.SetValue(Index - 1, i, null);
                        }
                        else
                        {
                            // Single quotes become spreadsheet double quotes. The ^…^ escape
                            // sequences are then restored to a newline, a backslash and an
                            // apostrophe, after the quote swap so that escaped apostrophes survive
                            // it.
                            string enQuote = IncFormula.Replace("'", "\"");
                            enQuote = reg.Replace(enQuote, getCellName);
                            enQuote = enQuote.Replace("^þ^", "\n");
                            enQuote = enQuote.Replace("^ý^", "\\");
                            enQuote = enQuote.Replace("^ü^", "'");
                            sheet.SetFormula(Index - 1, i, enQuote);
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    // Any failure clears the formula and restores the previous user text. An
                    // overflow is reported as out of range, and everything else as an invalid
                    // formula.
                    _formula = "";
                    m_strNumerical = "";
                    TextFormat = _usertext;

                    if (ex is OverflowException)
                    {
                        throw (new Exception("", new Exception(Resources.InvalidNumRange)));
                    }
                    throw (new Exception("", new Exception(Resources.InvalidFormula)));
                }
                
                if (_formula != "")
                {
                    //字符串型的表单数值判断和显示
                    if ((ItiApp.IsProcessCommandLine && ItiApp.itiDoc.TabDocument != null) ||
                        (!ItiApp.IsProcessCommandLine && ItiApp.MainFrame.Document != null))
                    {
                        try
                        {
                            string IncTextFormat = Convert.ToString(sheet.GetValue(Index - 1, i));
                            string IncFormula = Convert.ToString(sheet.GetFormula(Index - 1, i));

                            IncTextFormat = IncTextFormat.Replace("^ú^", "\"");

                            //将科学计数法改成十进制
                            if (IncFormula.IndexOf("&") < 0)
                            {
                                double result = 0;
                                double.TryParse(sheet.GetValue(Index - 1, i) as string, out result);
                                if (result != 0 && Math.Abs(result) <= Math.Pow(10, -4))
                                {
                                    result += (1 * Math.Abs(result) / result);
                                    IncTextFormat = result.ToString("r");
                                    IncTextFormat = result > 0
                                                        ? "0" + IncTextFormat.Substring(1)
                                                        : IncTextFormat[0] + "0" + IncTextFormat.Substring(2);
                                }
                            }

                            // Spreadsheet errors begin with '#' and end with '!' or '?'. They
                            // restore the text and raise an invalid formula error. "#DIV/0!" is
                            // let through further below.
                            if (IncTextFormat.Length > 0 && IncTextFormat[0] == '#')
                            {
                                if (IncTextFormat[IncTextFormat.Length - 1] == '!' ||
                                    IncTextFormat[IncTextFormat.Length - 1] == '?')
                                {
                                    TextFormat = UnifiedTextFormat(m_strNumerical);
                                    throw (new Exception("", new Exception(Resources.InvalidFormula)));
                                }
                            }
                            m_strNumerical = IncTextFormat;
                            if (m_strNumerical != "#DIV/0!")
                            {
                                if (RemoveFormatNumber(ref m_strNumerical, true))
                                {
                                    if (MakeFormatNumber() == "")
                                    {
                                        throw(new Exception());
                                    }
                                }
                                else
                                {
                                    if (m_strNumerical.Length > 0)
                                    {
                                        if (m_strNumerical[0] == '#')
                                        {
                                            if (m_strNumerical[m_strNumerical.Length - 1] == '!' ||
                                                m_strNumerical[m_strNumerical.Length - 1] == '?')
                                            {
                                                m_strNumerical = "";
                                                throw(new Exception());
                                            }
                                        }
                                    }

                                    // An empty result is shown as 0. The format is not reapplied
                                    // while a file is refreshing.
                                    if (m_strNumerical == "")
                                    {
                                        m_strNumerical = "0";
                                        if (!ItiApp.IsRefresingFile)
                                        {
                                            TextFormat = UnifiedTextFormat(m_strNumerical);
                                        }
                                    }
                                    else
                                    {
                                        //如果是一个以上的单元相加、相乘等，则相应的表单中单元的值只能作为文本来看待
                                        if (IncFormula.IndexOf("&") > 0)
                                        {
                                            m_strNumerical = IncTextFormat + "@@@";
                                        }
                                        if (MakeFormatNumber() == "")
                                        {
                                            throw(new Exception());
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            throw;

                        }
                    }
                    else
                    {
                        TextFormat = _usertext;
                    }
                }
                else
                {
                    TextFormat = _usertext;
                }
            }
        }
        /// <summary>
        /// The Graphics object is cached until DisposeGraphics is called. With no open document,
        /// such as command-line processing, it comes from a hidden Form.
        /// </summary>
        private Graphics GetGraphics()
        {
            if (m_grpOneself == null) {
                if (!ItiApp.IsProcessCommandLine && ItiApp.MainFrame.Document != null) {
                    m_grpOneself = ItiApp.MainFrame.Workspace.CreateGraphics();
                }
                else {
                    Form frm = new Form();
                    m_grpOneself = frm.CreateGraphics();
                }
            }
            return m_grpOneself;
        }
        private void DisposeGraphics()
        {
            if (m_grpOneself != null) {
                m_grpOneself.Dispose();
                m_grpOneself = null;
            }
        }

        public ItiTextAlignment AlignTextHorizon
        {
            get { return _enumHorzontal; }
            set
            {
                _enumHorzontal = value;
                m_listTempFont = null;
                if (m_listFontSize.Count > 0) {
                    m_listTempFont = new List<ItiFont>();
                    for (int i = 0; i < _text.Length; i++) {
                        if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1]
                            && m_listFontName[i] == m_listFontName[i - 1]
                            && m_listFontStyle[i] == m_listFontStyle[i - 1]) {
                            m_listTempFont.Add(m_listTempFont[i - 1]);
                        }
                        else {
                            m_listTempFont.Add(ItiFont.CreateItiFont(
                                (_bvertical ? "@" : "") + m_listFontName[i],
                                Convert.ToInt32(m_listFontSize[i]),
                                m_listFontStyle[i]));
                        }
                    }
                }
                ArrangeText();
                if (m_listTempFont != null) {
                    foreach (ItiFont font in m_listTempFont) {
                        if (font.hFont != IntPtr.Zero) {
                            Win32.GDI.DeleteObject(font.hFont);
                            font.hFont = System.IntPtr.Zero;
                        }
                    }
                    m_listTempFont.Clear();
                }
                m_listTempFont = null;
                // In fixed character count mode with auto size, every character is given the first
                // character's size before a second auto-size and arrange pass.
                if (IsFixCharNum)
                {
                    if (FontAutoSize)
                    {
                        for (int j = 1; j < m_listFontSize.Count; j++)
                        {
                            m_listFontSize[j] = m_listFontSize[0];
                        }

                        AutoSizingFont();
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
                        ArrangeText();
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
        }
        public ItiTextAlignment AlignTextVertical
        {
            get { return _enumVertical; }
            set
            {
                _enumVertical = value;
                m_listTempFont = null;
                if (m_listFontSize.Count > 0) {
                    m_listTempFont = new List<ItiFont>();
                    for (int i = 0; i < _text.Length; i++) {
                        if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1]
                            && m_listFontName[i] == m_listFontName[i - 1]
                            && m_listFontStyle[i] == m_listFontStyle[i - 1]) {
                            m_listTempFont.Add(m_listTempFont[i - 1]);
                        }
                        else {
                            m_listTempFont.Add(ItiFont.CreateItiFont(
                                (_bvertical ? "@" : "") + m_listFontName[i],
                                Convert.ToInt32(m_listFontSize[i]),
                                m_listFontStyle[i]));
                        }
                    }
                }
                ArrangeText();
                if (m_listTempFont != null) {
                    foreach (ItiFont font in m_listTempFont) {
                        if (font.hFont != IntPtr.Zero) {
                            Win32.GDI.DeleteObject(font.hFont);
                            font.hFont = System.IntPtr.Zero;
                        }
                    }
                    m_listTempFont.Clear();
                }
                m_listTempFont = null;
                if (IsFixCharNum)
                {
                    if (FontAutoSize)
                    {
                        for (int j = 1; j < m_listFontSize.Count; j++)
                        {
                            m_listFontSize[j] = m_listFontSize[0];
                        }

                        AutoSizingFont();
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
                        ArrangeText();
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
        }
        public float LineSpace
        {
            get { return _linespace; }
            set
            {
                float oldd = _linespace;
                _linespace = value;
                if (_bautofontsize)
                {
                    AutoSizingFont();
                    // If auto-size has already shrunk the font to 4pt or less, a wider spacing is
                    // refused. The old spacing is restored and sizes are recomputed, and no
                    // rearrange is done.
                    if (oldd < value && m_listFontSize.Count > 0 && m_listFontSize[0] <= 4f)
                    {
                        _linespace = oldd;
                        AutoSizingFont();
                        return;
                    }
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
                    ArrangeText();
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
                else
                {
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0) {
                        m_listTempFont = new List<ItiFont>();
                        for (int j = 0; j < _text.Length; j++) {
                            if (j >= 1 && m_listFontSize[j] == m_listFontSize[j - 1]
                                && m_listFontName[j] == m_listFontName[j - 1]
                                && m_listFontStyle[j] == m_listFontStyle[j - 1]) {
                                m_listTempFont.Add(m_listTempFont[j - 1]);
                            }
                            else {
                                m_listTempFont.Add(ItiFont.CreateItiFont(
                                    (_bvertical ? "@" : "") + m_listFontName[j],
                                    Convert.ToInt32(m_listFontSize[j]),
                                    m_listFontStyle[j]));
                            }
                        }
                    }
                    if (!_bautofontsize) {
                        MeasureFontSize();
                        ConfirmRegion();
                        ArrangeText();
                    }
                    if (m_listTempFont != null) {
                        foreach (ItiFont font in m_listTempFont) {
                            if (font.hFont != IntPtr.Zero) {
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
        public float CharDistance
        {
            get { return _chardis; }
            set
            {
                float oldd = _chardis;
                _chardis = value;
                if (_bautofontsize)
                {
                    AutoSizingFont();
                    // Under auto-size, a wider character spacing that still overflows the region
                    // is rejected outright. In that case AutoSizingFont has already run with the
                    // rejected spacing.
                    if (m_bIsOverRegion && _chardis > oldd)
                    {
                        _chardis = oldd;
                        return;
                    }
                    if (oldd < value && m_listFontSize.Count > 0 && m_listFontSize[0] <= 4f)
                    {
                        _chardis = oldd;
                        AutoSizingFont();
                        return;
                    }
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
                    ArrangeText();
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
                else
                {
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0) {
                        m_listTempFont = new List<ItiFont>();
                        for (int j = 0; j < _text.Length; j++) {
                            if (j >= 1 && m_listFontSize[j] == m_listFontSize[j - 1]
                                && m_listFontName[j] == m_listFontName[j - 1]
                                && m_listFontStyle[j] == m_listFontStyle[j - 1]) {
                                m_listTempFont.Add(m_listTempFont[j - 1]);
                            }
                            else {
                                m_listTempFont.Add(ItiFont.CreateItiFont(
                                    (_bvertical ? "@" : "") + m_listFontName[j],
                                    Convert.ToInt32(m_listFontSize[j]),
                                    m_listFontStyle[j]));
                            }
                        }
                    }
                    if (!_bautofontsize) {
                        MeasureFontSize();
                        ConfirmRegion();
                        ArrangeText();
                    }
                    if (m_listTempFont != null) {
                        foreach (ItiFont font in m_listTempFont) {
                            if (font.hFont != IntPtr.Zero) {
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

        public int TableRowIndex
        {
            get
            {
                return _tablerowindex;
            }
            set
            {
                _tablerowindex = value;
            }
        }
    }
}
