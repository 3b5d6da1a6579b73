/*
 * Holds the serialized state of a text box drawing object and restores it on load. Most fields
 * start from the application's registry defaults when an object is created. OnDeserialized runs
 * after a binary load and does several things: it moves the carried index, fills a missing name,
 * center and size, replaces null collections and text, rebuilds the native default font,
 * normalizes formula operators, applies version-specific settings and then calls Refresh.
 * OnSerializing stores the current format string just before saving. TableFieldIndex binds the box
 * to a spreadsheet column and copies that cell's processed text into TextFormat, and TextMode
 * reports which content source is active.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using FarPoint.Win.Spread;
using Win32;
using ItiProLib.Types;

namespace BelneTo.Objects
{
    /// <summary>
    ///     文字框 管理类
    /// </summary>
    internal partial class ItiRect : ItiDrawObject
    {
//货币类型
        public ItiNumPoint m_enumNumPoint = (ItiNumPoint) ItiRegistry.Default.DecimalPoint; //小数点位数
        public ItiRoundMethod m_enumRound = (ItiRoundMethod) ItiRegistry.Default.DecimalRound; //round方式
        /// <summary>
        /// Used in two places. When true, OnDeserialized strips commas and any leading currency
        /// sign from the text to recover m_strNumerical. When false, the TableFieldIndex setter
        /// removes commas from numeric cell text.
        /// </summary>
        public bool m_bUseComma = ItiRegistry.Default.Use1000; //是否用千位分组符 如:"5,000"
//文字粗斜体集合

        // 文字格式：每个文字的字体大小
        [NonSerialized] private ItiFont _defaultfont =
            ItiFont.CreateItiFont(ItiRegistry.Default.FontName, Convert.ToInt32(ItiRegistry.Default.FontSize),
                ItiRegistry.Default.FontStyle);

        /// <summary>
        /// These three serialized values describe the default font, while _defaultfont itself is
        /// NonSerialized. OnDeserialized uses them to rebuild _defaultfont, or first overwrites
        /// them from the first character's style.
        /// </summary>
        private float _defaultfontsize = ItiRegistry.Default.FontSize;
        private string _defaultfontname = ItiRegistry.Default.FontName;
        private FontStyle _defaultfontstyle = ItiRegistry.Default.FontStyle;
//每个文字大小
//每个文字字体名
//每个文字颜色
//印刷带字（截止标记）
//印刷带字（截止标记）
//如2天等的自动调整字体大小
//如2天等的自动调整字体大小
//如2天等的自动调整字体大小
//文字固定列数
        private int _numPerRows = ItiRegistry.Default.DefaultNumPerRows; //文字固定列数
        /// <summary>
        /// A zero loaded from a file is raised to 1 in OnDeserialized, for both the row count and
        /// the per-row count. Below TP7 the per-row count is forced back to 1.
        /// </summary>
        private int _numOfRows = ItiRegistry.Default.DefaultNumOfRows; //文字固定行数

//隐藏文字记录数组
        private string _hideText = ""; //文字隐藏

//如2天等的自动调整字体大小
//如2天等的自动调整字体大小
//使用印版版式（默认为否）



        public bool m_bHideZero = ItiRegistry.Default.HideZero; //隐藏零

//是否默认删除空格
//纯文字状态下（非字段、非表达式状态）自动缩小字体大小使文字能在一行显示（文字框大小不变） 
        private bool _bautofontsize = ItiRegistry.Default.FontAutoSize; //自动缩小字体大小使文字能在文字框内显示（文字框大小不变）
        /// <summary>
        /// When true, the font name gets an "@" prefix each time _defaultfont is recreated after
        /// loading.
        /// </summary>
        private bool _bvertical = ItiRegistry.Default.StringVertical; //是否纵向印刷

//不印背景色
        public bool m_bNoBackInPrint = ItiRegistry.Default.NoBackInPrint; //不打印背景色
        public bool m_bNotPrinted = ItiRegistry.Default.IsPrinted; //是否显示不印刷标记
//边边线颜色
        private string _datetimeformat = ""; //日付格式
//文字框内的文字指定
//文字框内的文字指定
//表格框格式 A-1

        private string _format = "";
//格式化的计算式，以显示计算式内容
        private string _formula = ""; //计算式 如 n1+n2

//文字实际显示区域（考虑到空行宽度，单列宽度，startpos和endpos等所有参数后的实际占地面积）只读

//初始化代码 文字框内部边界数等

        private System.Windows.Forms.Padding _pdMargin = new System.Windows.Forms.Padding(0);

        // 폰트 배치에 관한 변수들
        private ItiTextAlignment _enumHorzontal =
            (ItiTextAlignment) ItiRegistry.Default.AlignTextHorizon; //转为此属性 文字对齐 水平 0左端 1中央 2右端 3两端
        private ItiTextAlignment _enumVertical =
            (ItiTextAlignment) ItiRegistry.Default.AlignTextVertical; //转为此属性 垂直  0 上 1 中 2 下 3 两端
//转为此属性 段间距 （不包括段落首位文字最上 最下的距离）
//字符间距
//表格中的行索引
//表格中的行字段名索引

        public int m_nIndex = -1; //序号




        // 역직렬화 이후
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // m_nIndex only carries a saved value into _nIndex. It is reset to -1 right away so
            // the copy never repeats on a later load; for example, m_nIndex 5 gives _nIndex 5 and
            // m_nIndex -1.
            if (m_nIndex != -1)
            {
                _nIndex = m_nIndex;
                m_nIndex = -1;
            }
            if (Name == "")
            {
                // The name is the second default-name prefix followed by Index, so an object with
                // Index 3 gets that prefix plus "3".
                Name = ItiDrawObject.ObjectDefaultNameArrray[1] + Index;
            }
            if (_ptfcenter.IsEmpty)
            {
                // With no stored center, the center and size are derived from the object's region.
                // For example, Left 10 and Width 40 give a center x of 10 + 40/2 = 30. The printed
                // flag is then set to true.
                var testRg = Region; //测试的
                if (!testRg.IsEmpty) //对象实际区域不为空
                {
                    //自动添加区域信息
                    _ptfcenter = new PointF(Region.Left + Region.Width / 2f, Region.Top + Region.Height / 2f);
                    _szfsize = new SizeF(Region.Width, Region.Height);
                    _is_printed = true;
                }
            }

            //数据初始化
            if (m_hideTextArray == null)
            {
                // An empty array, rather than null, lets later code read its length without
                // checks.
                m_hideTextArray = new bool[] {}; //为兼容老文件
            }
            if (_prefixText == null)
            {
                _prefixText = "";
            }
            if (_suffixText == null)
            {
                _suffixText = "";
            }
            if (m_pDocument == null)
            {
                // The owning document comes from the command-line tab document when processing a
                // command line, otherwise from the main window's document.
                m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document; //为兼容老文件
            }
            if (_numOfRows == 0)
            {
                _numOfRows = 1;
            }
            if (_numPerRows == 0)
            {
                _numPerRows = 1;
            }


            // The edge color is always reset to this fixed translucent gray, whatever value was
            // saved.
            EdgeColor = Color.FromArgb(100, 147, 147, 147);
            //检测文字属性的各部分集合是否存在
            if (m_listFontStyle == null
                || m_listFontSize == null
                || m_listFontBound == null
                || m_listFontName == null
                || m_listFontColor == null
                || _text == null
                || m_strNumerical == ""
                || _defaultfont == null
                )
            {
                // This branch is taken if any single style list, the text or the default font is
                // null, or m_strNumerical is empty. Each list is created only when it is null, so
                // lists that were loaded keep their contents.
                if (m_listFontStyle == null)
                {
                    m_listFontStyle = new System.Collections.Generic.List<FontStyle>();
                }
                if (m_listFontSize == null)
                {
                    m_listFontSize = new System.Collections.Generic.List<float>();
                }
                if (m_listFontBound == null)
                {
                    m_listFontBound = new System.Collections.Generic.List<RectangleF>();
                }
                if (m_listFontName == null)
                {
                    m_listFontName = new System.Collections.Generic.List<string>();
                }
                if (m_listFontColor == null)
                {
                    m_listFontColor = new System.Collections.Generic.List<Color>();
                }
                // The two clip lists are not part of the branch condition, so they are only
                // created when some other part triggered this branch.
                if (m_rtlistClips == null)
                {
                    m_rtlistClips = new System.Collections.Generic.List<RectangleF>();
                }
                if (m_rtlistFixClips == null)
                {
                    m_rtlistFixClips = new System.Collections.Generic.List<RectangleF>();
                }
                //默认字体大小、字体名、字体颜色、字体间距、自动调整字体大小、不可缩小范围尺寸
                if (_defaultfontsize == 0)
                {
                    // A zero size or null name from an older file falls back to the registry
                    // default before the font is built.
                    _defaultfontsize = ItiRegistry.Default.FontSize; //为兼容老文件
                }
                if (_defaultfontname == null)
                {
                    _defaultfontname = ItiRegistry.Default.FontName; //为兼容老文件
                }

                if (_defaultfont != null)
                {
                    // The native GDI handle is deleted before the wrapper is dropped, so the font
                    // handle is not left allocated.
                    if (_defaultfont.hFont != IntPtr.Zero) //清除原有字体
                    {
                        GDI.DeleteObject(_defaultfont.hFont);
                        _defaultfont.hFont = IntPtr.Zero;
                    }
                    _defaultfont = null;
                }
                // Convert.ToInt32 rounds the float size to the nearest integer, with ties going to
                // the even value: 10.5 becomes 10 and 11.5 becomes 12.
                _defaultfont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + _defaultfontname,
                    Convert.ToInt32(_defaultfontsize), _defaultfontstyle);

                if (_text == null || _text == "")
                {
                    _text = ""; //将要显示的文字内容
                }
                if (_usertext == null || _usertext == "")
                {
                    _usertext = ""; //文字框内文字
                }
                if (m_strNumerical == null || m_strNumerical == "")
                {
                    m_strNumerical = ""; //计算和显示格式
                }

                // This runs only on the rebuild path and depends on the defaults and text set just
                // above. OnSerializing stores MakingFormatString's result in _format before every
                // save.
                ParsingFormatString(); //把日付格式的格式字符串转换为文字列表

                SetEmptyedDefaultFont();

                if (m_bUseComma)
                {
                    //采用千分支间符
                    var strTempText = "";
                    // Example, assuming "$" is one of the CurrencySign entries: "$1,200" loses its
                    // commas to become "$1200". The loop then strips each matching leading sign,
                    // leaving "1200". Because that is numeric and m_strNumerical is empty, it
                    // becomes m_strNumerical.
                    strTempText = _text.Replace(",", "");
                    if (m_enumCurrencyIdx != ItiCurrencySign.None)
                    {
                        for (var i = 0; i < CurrencySign.Length; i++)
                        {
                            if (strTempText.StartsWith(Convert.ToString(CurrencySign[i])))
                            {
                                //如果是采用了货币符号
                                strTempText = strTempText.Substring(Convert.ToString(CurrencySign[i]).Length);
                            }
                        }
                    }
                    if (ItiApp.IsNumeric(strTempText, true) && m_strNumerical == "")
                    {
                        m_strNumerical = strTempText;
                    }
                }

                var fpSpread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
                // A box bound to a column (index above 0) with no spreadsheet, table or sheet
                // available returns here. That skips the formula normalization, the version
                // handling and Refresh.
                if (_tablefieldindex > 0 && (fpSpread == null || m_pDocument.m_itiTable == null || m_pDocument.m_itiTable.m_sheet == null))
                {
                    return;
                }
            }
            else //部分已存在
            {
                // When every part was loaded, the default font settings are taken from the first
                // character's style, name and size, so the default font follows the text. The
                // default color is taken the same way.
                _defaultfontstyle = GetFirstFontStyle();
                _defaultfontname = GetFirstFontName();
                _defaultfontsize = GetFirstFontSize();
                if (_defaultfont != null)
                {
                    if (_defaultfont.hFont != IntPtr.Zero) //清除原有字体
                    {
                        GDI.DeleteObject(_defaultfont.hFont);
                        _defaultfont.hFont = IntPtr.Zero;
                    }
                    _defaultfont = null;
                }
                _defaultfont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + _defaultfontname,
                    Convert.ToInt32(_defaultfontsize), _defaultfontstyle);
                //标准文字颜色
                colorDefault = GetFirstFontColor();
            }

            // Only TP4 copies the legacy background flag. It can only turn IsNoBackColor on and
            // never clears it.
            if (ItiApp.TPVersion == ItiVersion.TP4)
            {
                //检测是否不印背景色
                if (m_bNoBackColor == true)
                {
                    IsNoBackColor = true;
                }
            }

            //计算式的替换
            if (Formula != "")
            {
                if (FormulaText == "" || FormulaText == null)
                {
                    // FormulaText is built only when it is missing, so a value that was already
                    // saved is kept as it is.
                    FormulaText = Formula;
                    // Each run of letters followed by digits is quoted. For example, "n1+n2"
                    // becomes two quoted names made of the default-name prefix plus 1 and 2, and
                    // "a3" becomes "\"a3\"".
                    var r = new Regex(@"(?<name>[a-zA-Z]+)(?<index>\d+)");
                    var matches = r.Matches(Formula);

                    // Replacements go from the last match back to the first, so the earlier
                    // matches' Index values still point at the right characters after the string
                    // changes length.
                    for (var i = matches.Count - 1; i >= 0; i--)
                    {
                        var match = matches[i];
                        var name = match.Groups["name"].Value;
                        var index = match.Groups["index"].Value;
                        FormulaText = FormulaText.Remove(match.Index, match.Length).Insert(match.Index,
                            name == "n" ? "\"" + ObjectDefaultNameArrray[1] + index + "\"" : "\"" + match.Value + "\"");
                    }
                }
            }

            if (_formula != "")
            {
                // Full-width operator and parenthesis characters are changed to their ASCII forms,
                // and the same is done for FormulaText below.
                _formula = _formula.Replace("×", "*");
                _formula = _formula.Replace("÷", "/");
                _formula = _formula.Replace("＋", "+");
                _formula = _formula.Replace("－", "-");
                _formula = _formula.Replace("（", "(");
                _formula = _formula.Replace("）", ")");
            }
            if (FormulaText != null && FormulaText != "")
            {
                FormulaText = FormulaText.Replace("×", "*");
                FormulaText = FormulaText.Replace("÷", "/");
                FormulaText = FormulaText.Replace("＋", "+");
                FormulaText = FormulaText.Replace("－", "-");
                FormulaText = FormulaText.Replace("（", "(");
                FormulaText = FormulaText.Replace("）", ")");
            }

            // Before TP7 the per-row count is fixed at 1. Margin7 is filled from the Windows Forms
            // padding, with Right and Bottom placed in the rectangle's width and height slots.
            if (ItiApp.TPVersion < ItiVersion.TP7)
            {
                _numPerRows = 1;
                Margin7 = new RectangleF(_pdMargin.Left, _pdMargin.Top, _pdMargin.Right, _pdMargin.Bottom);
            }

            // Refresh comes last so that the box's size and display use every repaired field.
            Refresh(); //刷新文字框大小及显示
        }

        // 직렬화 이전
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
            // Taking the format string at save time makes the stored _format match the text's
            // current formatting.
            _format = MakingFormatString();
        }


        /// <summary>
        /// 개체의 속성 중 지정하고자 하는 셀의 칼럼을 가져오거나 설정하는 역활을 한다.
        /// </summary>
        public int TableFieldIndex
        {
            get { return _tablefieldindex; }
            // Any value of 0 or below, or beyond the sheet's last column, unbinds the box, so
            // column 0 can never be bound. On any failure the error is logged and
            // ThrowOutException is called.
            set
            {
                //最大表格列索引
                try
                {
                    FpSpread mSpd;
                    if (ItiApp.IsProcessCommandLine)
                    {
                        mSpd = ItiApp.fpSpread;
                    }
                    else
                    {
                        mSpd = ItiApp.MainFrame.GetSpread();
                    }
                    var shTemp = GetTableSheet();
                    // A missing sheet also forces -1, so the path returns before shTemp is used.
                    // For example, with 5 columns (last index 4), a value of 7 becomes -1.
                    if (shTemp == null || value > shTemp.ColumnCount - 1)
                    {
                        value = -1; //如果表格列最大索引大于列索引，则不设置表格索引
                    }
                    if (value <= 0)
                    {
                        // When unbinding a box that was bound, the text saved in _usertext is
                        // restored if there is one. Otherwise TextFormat is rebuilt as empty text
                        // using the first character's style.
                        if (_tablefieldindex >= 0)
                        {
                            _tablefieldindex = -1;
                            //原文本信息是否有问题
                            if (_usertext != null && _usertext != "") //如果原文具有文本
                            {
                                TextFormat = _usertext;
                            }
                            else
                            {
                                //从之前取回格式信息转换后
                                TextFormat = MakingFormatText("", GetFirstFontSize(),
                                    GetFirstFontStyle(), GetFirstFontName(), GetFirstFontColor());
                            }
                        }
                        _tablefieldindex = -1;
                        _tablerowindex = -1;
                        return;
                    }
                    // Before the first binding, non-date text is saved in _usertext so that
                    // unbinding can restore it later.
                    if (_text != "" && _tablefieldindex == -1 && TextMode != ItiRectTextMode.Date) //为了保留查字典生成的原文本 而设置
                    {
                        _usertext = OriginalText();
                    }

                    // Clearing the formula and date format here means that, once bound, TextMode
                    // can only report Field.
                    _tablefieldindex = -1;
                    _formula = "";
                    _datetimeformat = "";

                    // If no row is set, or the row is past the last row with data, the sheet's
                    // active row is used. The shared m_nBeginRow is then updated to match.
                    if (_tablerowindex < 0)
                    {
                        _tablerowindex = shTemp.ActiveRowIndex;
                    }
                    if (_tablerowindex > shTemp.GetLastNonEmptyRow(NonEmptyItemFlag.Data))
                    {
                        _tablerowindex = shTemp.ActiveRowIndex;
                    }
                    ItiApp.m_nBeginRow = _tablerowindex; //更改

                    // The index is assigned before the cell is read, so the TableFieldIndex check
                    // on 440 already sees the new value.
                    _tablefieldindex = value;
                    //核实此单元格的索引值 给 TextFormat
                    var strCell = "";
                    try
                    {
                        strCell = Convert.ToString(shTemp.GetValue(_tablerowindex, value)); //行 列
                        if (SPDateFormat)
                        {
                            if (strCell.Trim().CompareTo("") != 0)
                            {
                                // The cell is parsed with the "before" pattern and rewritten with
                                // the "after" pattern. A parsed date of 1970-01-01 leaves the cell
                                // text unchanged, as does an empty "after" pattern.
                                var dateValue = parseDateFormatString(strCell, SPDateFormatBefore);
                                var defaultDateTime = new DateTime(dateValue.Year, dateValue.Month, dateValue.Day);
                                if (SPDateFormatAfter.Trim().CompareTo("") != 0)
                                {
                                    if (defaultDateTime.Year != 1970 || defaultDateTime.Month != 1 ||
                                        defaultDateTime.Day != 1)
                                    {
                                        strCell = getDateFormatString(defaultDateTime, SPDateFormatAfter);
                                    }
                                }
                            }
                        }
                        if (_is_trimmed)
                        {
                            strCell = strCell.Trim();
                        }
                    }
                    catch (Exception ex)
                    {
                        // If the cell cannot be read, the exception message is overwritten. The
                        // current _text becomes both the cell text and _usertext.
                        strCell = ex.Message; //获取单元格文字出错返回错误原因
                        _usertext = _text; //因为不能修改文本，所以获取用户文本来修复 2014-11-24
                        strCell = _text;
                        if (_is_trimmed)
                        {
                            strCell = strCell.Trim();
                        }
                    }
                    //添加前后缀
                    if (UsePreSuffix && !IsTableCellNumber && TableFieldIndex != -1)
                    {
                        // The prefix and suffix are added only for cells that are not numbers.
                        // TextFormat set here is replaced again on 461, after the number
                        // conversion.
                        strCell = PrefixText + strCell + SuffixText;
                        TextFormat = UnifiedTextFormat(strCell);
                    }
                    //数字转换
                    if (NumericConvertState != CONVERT_HALF2FULL.NONE)
                    {
                        strCell = ConvertNumberToHalfOrFull(strCell, (NumericConvertState == CONVERT_HALF2FULL.FULL));
                    }

                    var dValue = 0d;
                    // double.TryParse uses the current culture and accepts group separators, so
                    // under a culture that uses a comma for grouping, "1,200" parses and becomes
                    // "1200" when grouping is off.
                    if (double.TryParse(strCell, out dValue))
                    {
                        //取消无逗号文本的逗号的原因为与cvs文件读取文本框中的文字打包信息中的逗号分隔符相冲突
                        if (!m_bUseComma)
                        {
                            strCell = strCell.Replace(",", "");
                        }
                    }
                    //替换相同的字段信息为字段索引信息
                    TextFormat = UnifiedTextFormat(strCell);
                }
                catch (Exception ex_out)
                {
                    ItiApp.WriteBJYLogFile(ex_out.ToString());
                    ThrowOutException();
                }
            }
        }

        /// <summary>
        /// 文字框类型
        /// </summary>
        public ItiRectTextMode TextMode
        {
            get
            {
                // The checks have a fixed priority: field, then formula, then date, then plain
                // text. A box with both a formula and a date format reports Formula, and a field
                // index of 0 does not count as Field.
                if (_tablefieldindex > 0)
                {
                    return ItiRectTextMode.Field;
                }
                if (_formula != "") //计算式
                {
                    return ItiRectTextMode.Formula;
                }
                if (_datetimeformat != "")
                {
                    return ItiRectTextMode.Date;
                }
                return ItiRectTextMode.Text;
            }
        }
    }
}
