using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using System.Globalization;
// Calendarタグ
// 正規表現
// 加計コード変換
using BelneTo;

namespace BelneTo.Objects
{
    [Serializable]
    partial class ItiRect : ItiDrawObject
    {
        #region メンバ変数、プロパティ、メソッド

        // 定数
        [NonSerialized]
        public const string CurrencySign = "¥$£€";		// 金額修飾文字を追加するにはこの文字列に加える
		public bool m_bIsNumber;	// 構成定義の文字種の'9'の場合は数字

        [OptionalField(VersionAdded = 5)]
        private bool _bIsLabelRect;				// ラベルテンプレートに入っているか否か）※ファイルからラベルテンプレートを読み込むときのエラー防止
        [NonSerialized]
        public bool Is1ClickCreating;           // 項目を1クリックで作成したので、バックスペースキーから赤枠をクリアしない。
        public bool IsInLabelTable
        {
        	get { return _bIsLabelRect; }
        	set { _bIsLabelRect = value; }
        }
        
        [NonSerialized]
        private bool _isForUserText; // _isForUserTextが有効な間だけ_usertextの値を使い、TextFormatプロパティの処理を行う
        private bool m_bIsOverflow;
        [OptionalField(VersionAdded = 8)]
        private bool _useHideChar;
        private bool IsCloning;
        [OptionalField(VersionAdded = 7)]
        private bool _usePreSuffix;
        [OptionalField(VersionAdded = 6)]
        private bool _defaultdateformatstate;
        [OptionalField(VersionAdded = 9)]
        private bool _bSPDateFormat;

        #region auto shrink font
        public bool DefaultFontSizeAutoLimit
        {
            get { return _defaultfontsizeautolimit; }
            set
            {
                _defaultfontsizeautolimit = value;
                ItiApp.MainFrame.TextEditor.DefaultFontSizeAutoLimit = value;
            }
        }

        public int DefaultFontSizeMin
        {
            get { return _defaultfontsizeautomin; }
            set
            {
                // The stored value is clamped to 1 to 999, but the editor receives the value
                // before clamping.
                _defaultfontsizeautomin = Math.Min(999, Math.Max(1, value));
                ItiApp.MainFrame.TextEditor.DefaultFontSizeMin = value;
            }
        }

        public int DefaultFontSizeMax
        {
            get { return _defaultfontsizeautomax; }
            set
            {
                _defaultfontsizeautomax = Math.Min(999, Math.Max(1, value));
                ItiApp.MainFrame.TextEditor.DefaultFontSizeMax = value;
            }
        }
        #endregion


        // 文字マス属性

        public bool IsFixCharNum
        {
            get { return _fixCharNum; }
            set
            {
                _fixCharNum = value;
                // 一回も値が設定しないの場合（デフォルト）
                if (_numOfRows == 0) { _numOfRows = 1; }
                if (_numPerRows == 0) { _numPerRows = 1; }
                if (!ItiApp.IsProcessCommandLine)
                {
                    ItiApp.MainFrame.TextEditor.IsFixCharNum = value;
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

            }
        }
        public int NumPerRows
        {
            // 1列当たりの文字数
                get { return _numPerRows; }
                set 
                {
                    _numPerRows = value;
                    ItiApp.MainFrame.TextEditor.NumPerRows = value;
                    ValidateText();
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
        public int NumOfRows
        {
            // 列数
                get { return _numOfRows; }
                set 
                {
                    _numOfRows = value;
                    ItiApp.MainFrame.TextEditor.NumOfRows = value;
                    ValidateText();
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
        //------------------------------------
        // レイアウトビュー用の１文字サイズ計算メソッド
        public SizeF MassSize
        {
            // The usable size after margins is divided into cells. For horizontal text, rows split
            // the height and characters per row split the width. For vertical text the two are
            // swapped, so a 100-high box with 5 per row gives 20-high cells.
            get
            {
                SizeF sz = new SizeF();

                if (IsFixCharNum)
                {
                    // マス数設定のとき
                    if (!Vertical)
                    {
                        // 横書き
                        sz.Height = ((_szfsize.Height - (Margin7.Top + Margin7.Height)) / NumOfRows);
                        sz.Width  = ((_szfsize.Width  - (Margin7.Left + Margin7.Width)) / NumPerRows);
                    }
                    else
                    {
                        // 縦書き
                        sz.Height = ((_szfsize.Height - (Margin7.Top + Margin7.Height)) / NumPerRows);
                        sz.Width = ((_szfsize.Width - (Margin7.Left + Margin7.Width)) / NumOfRows);
                    }

                }

                return sz;
            }

        }
        
        /// <summary>
        /// 非表示文字列属性
        /// </summary>
        public bool UseHideChar
        {
            get { return _useHideChar; }
            set { 
                _useHideChar = value;
                if(_bautofontsize)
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

        public string HideText
        {
            get{ 
                if(_hideText == null)
                {
                    _hideText = "";
                }
                return _hideText; 
            }
            set{ 
                // Newlines are removed, so the hidden text is always a single line.
                _hideText = value;
                string[] vcaHideText = _hideText.Split('\n');
                _hideText = "";
                foreach (string strHideText in vcaHideText)
                {
                    _hideText += strHideText;
                }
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

        /// <summary>
        /// PrefixText・SuffixText共通
        /// </summary>
        /// <param name="nRow"></param>
        /// <returns></returns>
        public bool IsTableCellNum(int nRow)
        {
            SheetView curSheet = null;
            FpSpread curSpread;
            string strVal;
            bool IsTableCellCurrency;
            // Index 0 counts as unlinked here, whereas IsTableCellNumber accepts index 0. Any
            // exception while reading the cell counts as not numeric.
            if (_tablefieldindex > 0)
            {
                // 修飾文字用のCurrencySignプロパティ設定のためのSpread取得
                curSpread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
                // エラー時の処理（表示を行わない）
                curSheet = GetTableSheet();
                if (curSheet == null) return false;

                strVal = "";
                try
                {
                    strVal = System.Convert.ToString(curSheet.GetValue(nRow, _tablefieldindex));
                    if (_is_trimmed)
                    {
                        strVal = strVal.Trim();
                    }
                    IsTableCellCurrency = ItiApp.IsNumeric(strVal, true);
                }
                catch (System.Exception)
                {
                    IsTableCellCurrency = false;
                }
            }
            else
            {
                return false;
            }
            // 数字であることを明示的にフラグで返す
            return IsTableCellCurrency;
        }
        public bool IsTableCellNumber
        {
            get
            {
                SheetView curSheet = null;
                FpSpread curSpread;
                string strVal;
                bool IsTableCellCurrency;
                if (_tablefieldindex >= 0)
                {
                    // 修飾文字用のCurrencySignプロパティ設定のためのSpread取得
                    curSpread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
                    // エラー時の処理（表示を行わない）
                    curSheet = GetTableSheet();
                    if (curSheet == null) return false;

                    strVal = "";
                    try
                    {
                        strVal = System.Convert.ToString(curSheet.GetValue(_tablerowindex, _tablefieldindex));
                        if (_is_trimmed)
                        {
                            strVal = strVal.Trim();
                        }
                        IsTableCellCurrency = ItiApp.IsNumeric(strVal, true);
                    }
                    catch (System.Exception)
                    {
                        IsTableCellCurrency = false;
                    }
                }
                else
                {
                    return false;
                }
                // 数字であることを明示的にフラグで返す
                return IsTableCellCurrency;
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
                if (IsTableCellNumber || TableFieldIndex == -1)
                {
                    _usePreSuffix = value;
                    return;
                }
                _usePreSuffix = value;
                // 以下の２行は文字列を再計算させる目的で行っている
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
        public string PrefixText
        {
            get { return _prefixText; }
            set
            {
                if (IsTableCellNumber || TableFieldIndex == -1)
                {
                    _prefixText = value;
                    return;
                }

                _prefixText = value;
                // 以下の２行は文字列を再計算させる目的で行っている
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
        public string SuffixText
        {
            get
            {
                return _suffixText;
            }
            set
            {
                // During cloning the linked table can be unavailable, so IsTableCellNumber is not
                // evaluated.
                if (IsCloning || IsTableCellNumber || TableFieldIndex == -1)   // ローテンション挿入の時にコピーして使うので不明表示行以外NULLになりIsTableCellNumberでERRORになる。
                {
                    _suffixText = value;
                    return;
                }
                // Suffixをセットし、再演算させる
                _suffixText = value;
                // 以下の２行は文字列を再計算させる目的で行っている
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
        [NonSerialized]
        private bool m_bIsOverRegion;                        // 印刷時枠を超えるか、管理用
        [NonSerialized]
        public bool m_bIsCellAndMoving;
        [NonSerialized]
        public bool m_bInputTextStatus;
        [NonSerialized]
        [OptionalField(VersionAdded = 5)]
        private bool _bIsGeneralize;	// 文字タイプによる数字表示を行うか否か
        [OptionalField(VersionAdded = 5)]
        protected int _convert_half_full;
        [NonSerialized]
        public bool CopyFormat;
        [NonSerialized]
        private bool _nolinkdata;
        [NonSerialized]
        private Graphics m_grpOneself;
        [NonSerialized]
        private int m_nColumns;
        [NonSerialized]
        private int m_nRows;
        private List<ItiFont> m_listTempFont;

        
        public bool GetRangeState
        {
            // This is true when the laid-out text is wider or taller than the box. The setter does
            // nothing.
            get { return m_rtTxtBound.Width > _szfsize.Width || m_rtTxtBound.Height > _szfsize.Height; }
            set{}
        }
        public bool DefaultShiftDateTimeState
		{
			get { return _defaultshiftdatetimestate; }
			set
            {
                _defaultshiftdatetimestate = value;
                // 大枠からのコピー時は文言設定は無視
                if (CopyFormat) return;
                // 日付ボックスデフォルトシフト期間
                System.DateTime dt = System.DateTime.Now;
                dt = dt.AddDays(_defaultshiftdatetime);
                int nyear = dt.Year;
                int nmonth = dt.Month;
                int nday = dt.Day;

                //明治
                if (nyear < 1868)
                {
                    LoadDateTimeFormatList(_defaultshiftdatetime, "明治");
                }
                //--大正
                else if (nyear < 1912 || (nyear == 1912 && nmonth < 7) || (nyear == 1912 && nmonth == 7 && nday < 30))
                {
                    LoadDateTimeFormatList(_defaultshiftdatetime, "明治" + string.Format("{0:D}", nyear - 1868 + 1));
                }
                //--昭和
                else if (nyear < 1926 || (nyear == 1926 && nmonth < 12) || (nyear == 1926 && nmonth == 12 && nday < 25))
                {
                    LoadDateTimeFormatList(_defaultshiftdatetime, "大正" + string.Format("{0:D}", nyear - 1912 + 1));
                }
                //--平成
                else if (nyear < 1989 || (nyear == 1989 && nmonth == 1 && nday < 8))
                {
                    LoadDateTimeFormatList(_defaultshiftdatetime, "昭和" + string.Format("{0:D}", nyear - 1926 + 1));
                }
                //--令和
                else if (nyear < 2019 || (nyear == 2019 && nmonth < 5))
                {
                    LoadDateTimeFormatList(_defaultshiftdatetime, "平成" + string.Format("{0:D}", nyear - 1989 + 1));
                }
                else
                {
                    LoadDateTimeFormatList(_defaultshiftdatetime, "令和" + string.Format("{0:D}", nyear - 2019 + 1));
                }


            }
		}

		public int DefaultShiftDateTime
		{
			get { return _defaultshiftdatetime; }
			set
            {
                _defaultshiftdatetime = value;
                // 大枠からのコピー時は文言設定は無視
                if (CopyFormat) return;
                // 日付ボックスデフォルトシフト期間
                System.DateTime dt = System.DateTime.Now;
                // This applies the same era choice as DefaultShiftDateTimeState, but uses the new
                // value directly. CopyFormat returns before the label list is reloaded, so a copy
                // keeps only the stored number.
                dt = dt.AddDays(value);
                int nyear = dt.Year;
                int nmonth = dt.Month;
                int nday = dt.Day;

                //明治
                if (nyear < 1868)
                {
                    LoadDateTimeFormatList(value, "明治");
                }
                //--大正
                else if (nyear < 1912 || (nyear == 1912 && nmonth < 7) || (nyear == 1912 && nmonth == 7 && nday < 30))
                {
                    LoadDateTimeFormatList(value, "明治" + string.Format("{0:D}", nyear - 1868 + 1));
                }
                //--昭和
                else if (nyear < 1926 || (nyear == 1926 && nmonth < 12) || (nyear == 1926 && nmonth == 12 && nday < 25))
                {
                    LoadDateTimeFormatList(value, "大正" + string.Format("{0:D}", nyear - 1912 + 1));
                }
                //--平成
                else if (nyear < 1989 || (nyear == 1989 && nmonth == 1 && nday < 8))
                {
                    LoadDateTimeFormatList(value, "昭和" + string.Format("{0:D}", nyear - 1926 + 1));
                }
                //--令和
                else if (nyear < 2019 || (nyear == 2019 && nmonth < 5))
                {
                    LoadDateTimeFormatList(value, "平成" + string.Format("{0:D}", nyear - 1989 + 1));
                }
                else
                {
                    LoadDateTimeFormatList(value, "令和" + string.Format("{0:D}", nyear - 2019 + 1));
                }


            }
        }

        // 日付初期値プロパティ追加（DefaultShiftDateTimeを使用しない）
        public bool DefaultDateFormatState 
		{
			get { return _defaultdateformatstate; }
			set { _defaultdateformatstate = value;  }
		}
		public string DefaultDateFormat
		{
			get { return _defaultdateformat; }
			set { _defaultdateformat = value; }
		}	


		
		public string DateTimeFormatStyle
		{
			get
			{
				return _datetimeformatstyle;
			}

			set
			{
            // 大枠からのコピー時は文言処理するとマズイので
				if (CopyFormat)
				{
                    _datetimeformatstyle = value;
                    return;					
				}
					// An empty style restores _usertext into TextFormat. This is how leaving date
					// mode puts back the text that was saved when date mode was entered.
					if (value != "") // value値が空の場合は、処理を行わず、_datetimeformatstyleプロパティにセットのみ
					{
						if (TextMode != ItiRectTextMode.Date)
						{
							// ユーザー文字列をバックアップ
							this._isForUserText = !(_tablefieldindex == -1 );
							_usertext = this.TextFormat;
							this._isForUserText = false;
						}

						// tablefieldindexプロパティ初期化 0はtablenameに値がセットされていない場合に警告が出るため初期化
						_tablefieldindex = -1;
						// _formula初期化
						_formula = "";
						// 日付フォーマット文字列をセット
						_datetimeformatstyle = value;
                    
                        System.DateTime dt_local = System.DateTime.Now;
                        if (_defaultshiftdatetimestate)
                        {
                            dt_local = System.DateTime.Now.AddDays(_defaultshiftdatetime);
                        }

						string strTmp = getDateFormatString(dt_local, _datetimeformatstyle);

                        // Outside date mode, if the formatted date differs from the current text,
                        // the style is dropped and _usertext is captured again instead of being
                        // overwritten.
                        if (TextMode != ItiRectTextMode.Date && strTmp != _text)
                        {
						    // 失敗したらユーザー文字列を戻す
						    _datetimeformatstyle = "";
						    this._isForUserText = !(_tablefieldindex == -1);
						    _usertext = TextFormat;
						    this._isForUserText = false;
                        }
                        else
						    // 書式を変えたものを画面表示
						    TextFormat = strTmp;
					}
					else { //入力値が空の場合は、今までプロパティにセットされた値で初期化を行う
                        _datetimeformatstyle = value;
						TextFormat = _usertext;
					}
					
				
			}
		}

        // 「行、外」の項目追加
        public bool TypographyUseState // 特殊罫線のテンプレートを使用するかどうか
        {
            get { return _typographyUseState; }
            set
            {
                _typographyUseState = value;
                // 「行、外」テンプレートを使用するした、使用しないしたとき文字列の位置をUpdate
                ArrangeText();
            }
        }
        public bool SPDateFormat
		{
			get { return _bSPDateFormat; }
			set { _bSPDateFormat = value;}
		}
		public string SPDateFormatBefore
		{
			get { return _strSPDateFormatBefore;}
			set { _strSPDateFormatBefore = value;}
		}
		public string SPDateFormatAfter
		{
			get { return _strSPDateFormatAfter;}
			set {_strSPDateFormatAfter = value;}
		}

		private System.DateTime parseDateFormatString(string strInDateTime, string strInDateTimePattern) {
			int nyear = 0;
			int nmonth = 0;
			int nday = 0;
			// An empty pattern always gives 1970-01-01.
			if (strInDateTimePattern.CompareTo("")==0)
			{

				return new System.DateTime(nyear == 0 ? 1970 : nyear, nmonth == 0 ? 1 : nmonth,nday == 0 ? 1 : nday);
			}
			string strTmp = "";
			string strPattern = "";
			string strPatternWithoutLabel = "";
			string strInputType = "geymdao"; // 入力文字種
			string strTmp2 = "";
			int i;
			// Each run of identical pattern characters is split off with †, so "yyyy/mm/dd"
			// becomes "yyyy†/†mm†/†dd". Each token is then read from the input in order.
			for (i = 0; i < strInDateTimePattern.Length; i++) {
				if (strTmp2.CompareTo("") != 0 && strInDateTimePattern.Substring(i, 1).CompareTo(strTmp2) != 0) {
					strPattern += "†";
				}
				strTmp2 = strInDateTimePattern.Substring(i, 1);
				strPattern += strTmp2;
			}
			// ラベルなしの文字列を保存
			for (i = 0; i < strPattern.Length; i++) {
				if (!strInputType.Contains(strPattern.Substring(i, 1)) && !strPatternWithoutLabel.Contains(strPattern.Substring(i, 1))) {
					strPatternWithoutLabel += (strPatternWithoutLabel.CompareTo("") == 0 ? string.Format("{0}", strPattern.Substring(i, 1)) : string.Format("‡{0}", strPattern.Substring(i, 1)));
				}
			}
			//+ストリングに分解
			string[] vcaPattern = strPattern.Split('†');

			strTmp = strInDateTime;

			try {
				//ここからDateTimeフォーマット文字列を解析し、日付部の取り出し
				for (i = 0; i < vcaPattern.Length; i++) {
					if (vcaPattern[i].CompareTo("") != 0) {
						switch (vcaPattern[i]) {
							case "g":
								//元号（英字）
								strTmp2 = strTmp.Substring(0, 1);
								strTmp = strTmp.Substring(1, strTmp.Length - 1);
								// A single-letter era adds the year before its era's first year to
								// nyear. The era-year token ("e" or "ee") adds its own number, so
								// "H" and "31" give 1988 + 31 = 2019. Both orders work, because
								// the two parts are added together.
								if (strTmp2.CompareTo("M") == 0 || strTmp2.CompareTo("Ｍ") == 0) nyear += 1867;
								else if (strTmp2.CompareTo("T") == 0 || strTmp2.CompareTo("Ｔ") == 0) nyear += 1911;
								else if (strTmp2.CompareTo("S") == 0 || strTmp2.CompareTo("Ｓ") == 0) nyear += 1925;
								else if (strTmp2.CompareTo("H") == 0 || strTmp2.CompareTo("Ｈ") == 0) nyear += 1988;
								else if (strTmp2.CompareTo("R") == 0 || strTmp2.CompareTo("Ｒ") == 0) nyear += 2018;
								break;
							case "gg":
								//元号（漢字１文字）
								strTmp2 = strTmp.Substring(0, 1);
								strTmp = strTmp.Substring(1, strTmp.Length - 1);
								if (strTmp2.CompareTo("明") == 0) nyear += 1867;
								else if (strTmp2.CompareTo("大") == 0) nyear += 1911;
								else if (strTmp2.CompareTo("昭") == 0) nyear += 1925;
								else if (strTmp2.CompareTo("平") == 0) nyear += 1988;
								else if (strTmp2.CompareTo("令") == 0) nyear += 2018;
								break;
							case "ggg":
								//元号（漢字２文字）
								strTmp2 = strTmp.Substring(0, 2);
								strTmp = strTmp.Substring(2, strTmp.Length - 2);
								if (strTmp2.CompareTo("明治") == 0) nyear += 1867;
								else if (strTmp2.CompareTo("大正") == 0) nyear += 1911;
								else if (strTmp2.CompareTo("昭和") == 0) nyear += 1925;
								else if (strTmp2.CompareTo("平成") == 0) nyear += 1988;
								else if (strTmp2.CompareTo("令和") == 0) nyear += 2018;


								break;
							case "e":
								//eは0埋め可否が不明のため、１文字目が2以上なら算用数字のみで２文字と判定
								if (strTmp.Length > 1 && System.Convert.ToInt32(strTmp.Substring(0, 2)).ToString() == (strTmp.Substring(0, 2)))
								{ strTmp2 = strTmp.Substring(0, 2); strTmp = strTmp.Substring(2, strTmp.Length - 2); }
								else { strTmp2 = strTmp.Substring(0, 1); strTmp = strTmp.Substring(1, strTmp.Length - 1); }
								nyear += System.Convert.ToInt32(strTmp2);
								break;
							case "ee":
								strTmp2 = strTmp.Substring(0, 2);
								strTmp = strTmp.Substring(2, strTmp.Length - 2);
								nyear += System.Convert.ToInt32(strTmp2);
								break;
							case "yy":
								strTmp2 = strTmp.Substring(0, 2);
								strTmp = strTmp.Substring(2, strTmp.Length - 2);
								nyear = System.Convert.ToInt32(strTmp2);
								// Two-digit years above 70 count as 19xx, and everything else,
								// including 70, counts as 20xx. So "70" gives 2070 and "71" gives
								// 1971.
								nyear += (nyear > 70 ? 1900 : 2000);
								break;
							case "yyyy":
								strTmp2 = strTmp.Substring(0, 4);
								strTmp = strTmp.Substring(4, strTmp.Length - 4);
								nyear = System.Convert.ToInt32(strTmp2);
								break;
							case "m":
								//mは0埋め可否が不明のため、１文字目が2以上か２文字目が１０以上なら0埋めなしと判定

								if (System.Convert.ToInt32(strTmp.Substring(0, 1)) > 1 || strTmp.Length == 1 ||
									(strTmp.Length>1 && (strTmp[1] < '0' || strTmp[1] > '9')) || 
									(strTmp.Length > 1 && (strTmp[1] >= '\x0a' && strTmp[1] <= '\x09') &&
									System.Convert.ToInt32(strTmp.Substring(0, 2)) > 12))
									{ strTmp2 = strTmp.Substring(0, 1); strTmp = strTmp.Substring(1, strTmp.Length - 1); }
								else { strTmp2 = strTmp.Substring(0, 2); strTmp = strTmp.Substring(2, strTmp.Length - 2); }

								nmonth = System.Convert.ToInt32(strTmp2);
								break;
							case "mm":
								strTmp2 = strTmp.Substring(0, 2);
								strTmp = strTmp.Substring(2, strTmp.Length - 2);
								nmonth = System.Convert.ToInt32(strTmp2);
								break;
							case "d":
								//dは0埋め可否が不明のため、１文字目が4以上か２文字目が１０以上なら0埋めなしと判定
                               
								if (System.Convert.ToInt32(strTmp.Substring(0, 1)) > 3 || strTmp.Length == 1 ||
                                    (strTmp.Length > 1 && (strTmp[1] < '0' || strTmp[1] > '9')) ||
                                    (strTmp.Length > 1 && (strTmp[1] >= '\x0a' && strTmp[1] <= '\x09') &&
									System.Convert.ToInt32(strTmp.Substring(0, 2)) > 31))
									{ strTmp2 = strTmp.Substring(0, 1); strTmp = strTmp.Substring(1, strTmp.Length - 1); }
								else { strTmp2 = strTmp.Substring(0, 2); strTmp = strTmp.Substring(2, strTmp.Length - 2); }
 								nday = System.Convert.ToInt32(strTmp2);
								break;
							case "dd":
								strTmp2 = strTmp.Substring(0, 2);
								strTmp = strTmp.Substring(2, strTmp.Length - 2);
								nday = System.Convert.ToInt32(strTmp2);
								break;
							case "oooo":
								// For "oooo" the output is "{month}月". "3月" takes 2 characters and
								// "11月" takes 3. If the first two characters are above 12, only 2
								// are taken.
								if (System.Convert.ToInt32(strTmp.Substring(0, 1)) > 1 || (strTmp.Length > 1 && System.Convert.ToInt32(strTmp.Substring(0, 2)) > 12))
								{ strTmp2 = strTmp.Substring(0, 2); }
								else { strTmp2 = strTmp.Substring(0, 3); }
								strTmp = strTmp.Substring(strTmp2.Length, strTmp.Length - strTmp2.Length);
								break;

							// Weekday and month-name tokens do not set any date field. They only
							// skip characters of the input, and the length of strTmp2 is the skip
							// count.
							case "aaa":
								//曜日
								strTmp2 = "a";
								strTmp = strTmp.Substring(strTmp2.Length, strTmp.Length - strTmp2.Length);
								break;
							case "aaaa":
								//曜日
								strTmp2 = "aaa";
								strTmp = strTmp.Substring(strTmp2.Length, strTmp.Length - strTmp2.Length);
								break;
							case "mmm": //三月以下
							case "ddd":
								//曜日
								strTmp2 = "mmm";
								strTmp = strTmp.Substring(strTmp2.Length, strTmp.Length - strTmp2.Length);
								break;
							case "mmmm":
								// The full month name is skipped by its length, which is picked
								// from its first three letters. "may" skips 3 and "september"
								// skips 9. An unmatched prefix skips 3.
								strTmp2 = strTmp.Substring(0, 3);
								//"jun", MayはJanと>nuaryで重複するため処理が面倒
								if (strTmp2.ToLower().CompareTo("may") == 0) strTmp2 = "mmm";
								else if (strTmp2.ToLower().CompareTo("jun") == 0 || strTmp2.ToLower().CompareTo("jul") == 0) strTmp2 = "mmmm";
								else if (strTmp2.ToLower().CompareTo("mar") == 0 || strTmp2.ToLower().CompareTo("apr") == 0) strTmp2 = "mmmmm";
								else if (strTmp2.ToLower().CompareTo("aug") == 0) strTmp2 = "mmmmmm";
								else if (strTmp2.ToLower().CompareTo("jan") == 0 || strTmp2.ToLower().CompareTo("oct") == 0) strTmp2 = "mmmmmmm";
								else if (strTmp2.ToLower().CompareTo("feb") == 0 || strTmp2.ToLower().CompareTo("nov") == 0 || strTmp2.ToLower().CompareTo("dec") == 0) strTmp2 = "mmmmmmmm";
								else if (strTmp2.ToLower().CompareTo("sep") == 0) strTmp2 = "mmmmmmmmm";
								strTmp = strTmp.Substring(strTmp2.Length, strTmp.Length - strTmp2.Length);
								break;
							case "dddd":
								// The full English weekday name is skipped by its length, from 6
								// for "sunday" up to 9 for "wednesday". Some lengths in the
								// existing comment above do not match the code.
								strTmp2 = strTmp.Substring(0, 3);
								//"Thu",Satは長さ定義が同じ 
								//Sun Mon Fri  ddddd 7
								//Tue ddddddd 9
								//wed dddddddddd 13
								//Thu Sat  dddddddd 11

								if (strTmp2.ToLower().CompareTo("sun") == 0 || strTmp2.ToLower().CompareTo("mon") == 0 || strTmp2.ToLower().CompareTo("fri") == 0) strTmp2 = "dddddd";
								else if (strTmp2.ToLower().CompareTo("tue") == 0) strTmp2 = "ddddddd";
								else if (strTmp2.ToLower().CompareTo("thu") == 0 || strTmp2.ToLower().CompareTo("sat") == 0) strTmp2 = "dddddddd";
								else if (strTmp2.ToLower().CompareTo("wed") == 0) strTmp2 = "ddddddddd";

								strTmp = strTmp.Substring(strTmp2.Length, strTmp.Length - strTmp2.Length);
								break;
							// Literal separators must match the input in length only. Their
							// content is skipped without being checked.
							default:
								strTmp2 = vcaPattern[i];
								strTmp = strTmp.Substring(strTmp2.Length, strTmp.Length - strTmp2.Length);

								break;
						}
					}
				}
			}
			catch {
				//エラーが発生したら1970/1/1を返す
				return new System.DateTime(1970, 1, 1);
			}

			// 西暦２桁未満を入れたら1970/1/1を戻す
			if (nyear >0 ) if(nyear<100){return new System.DateTime(1970, 1, 1);}
			// 次にDateTimeに収まる整数かを判定しない
			return new System.DateTime(nyear == 0 ? System.DateTime.Now.Year : nyear, nmonth == 0 ? 1 : nmonth,nday == 0 ? 1 : nday);
		}



		private string getDateFormatString(System.DateTime dtInput, string strDateTimeFormat)
		{
			// 日付をstrDateTimeFormatにした文字列を返す。dtInput:Input Date、strDateTimeFormat:Output Date Format
			System.Globalization.DateTimeFormatInfo dtfi = System.Globalization.CultureInfo.GetCultureInfo("en-US").DateTimeFormat;
			System.Globalization.DateTimeFormatInfo ja_JPFormat = System.Globalization.CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat;
            // Backslash escapes are first turned into ‡, and "‡‡" (an escaped backslash) is turned
            // back into a literal backslash. Every remaining ‡ is stripped on return, so an
            // escaped format letter survives the replacements that follow as plain text.
            string strResult = strDateTimeFormat.Replace("\\", "‡");
			if (this.getPatternPos(strResult, "‡‡") > -1)  strResult = insertPattern(strResult, "‡‡", "\\");
			//明治
			if (dtInput.Year < 1868)
			{
				if (this.getPatternPos(strResult, "ggg") > -1)
					strResult = insertPattern(strResult, "ggg", "明治");
				else if (this.getPatternPos(strResult, "gg") > -1 )
					strResult = insertPattern(strResult, "gg", "明");
				else if (this.getPatternPos(strResult, "g") > -1 )
					strResult = insertPattern(strResult, "g", "M");
			}
				//--大正
			else if (dtInput.Year < 1912 || (dtInput.Year == 1912 && dtInput.Month < 7) || (dtInput.Year == 1912 && dtInput.Month == 7 && dtInput.Day < 30))
			{
				if (this.getPatternPos(strResult, "ggg") > -1)
					strResult = insertPattern(strResult, "ggg", "明治");
				else if (this.getPatternPos(strResult, "gg") > -1)
					strResult = insertPattern(strResult, "gg", "明");
				else if (this.getPatternPos(strResult, "g") > -1)
					strResult = insertPattern(strResult, "g", "M");
				// When both forms are present, "ee" wins over "e". "{0:D}" does not pad with
				// zeros, so "ee" gives one digit for era years 1 to 9.
				if (this.getPatternPos(strResult, "ee") > -1)
					strResult = insertPattern(strResult, "ee", string.Format("{0:D}", dtInput.Year - 1868 + 1));
				else if (this.getPatternPos(strResult, "e") > -1)
					strResult = insertPattern(strResult, "e", string.Format("{0}", dtInput.Year - 1868 + 1));
			}
				//--昭和
			else if (dtInput.Year < 1926 || (dtInput.Year == 1926 && dtInput.Month < 12) || (dtInput.Year == 1926 && dtInput.Month == 12 && dtInput.Day < 25))
			{
				if (this.getPatternPos(strResult, "ggg") > -1)
					strResult = insertPattern(strResult, "ggg", "大正");
				else if (this.getPatternPos(strResult, "gg") > -1)
					strResult = insertPattern(strResult, "gg", "大");
				else if (this.getPatternPos(strResult, "g") > -1)
					strResult = insertPattern(strResult, "g", "T");
				if (this.getPatternPos(strResult, "ee") > -1)
					strResult = insertPattern(strResult, "ee", string.Format("{0:D}", dtInput.Year - 1912 + 1));
				else if (this.getPatternPos(strResult, "e") > -1)
					strResult = insertPattern(strResult, "e", string.Format("{0}", dtInput.Year - 1912 + 1));
			}
				//--平成
			else if (dtInput.Year < 1989 || (dtInput.Year == 1989 && dtInput.Month == 1 && dtInput.Day < 8))
			{
				if (this.getPatternPos(strResult, "ggg") > -1)
					strResult = insertPattern(strResult, "ggg", "昭和");
				else if (this.getPatternPos(strResult, "gg") > -1)
					strResult = insertPattern(strResult, "gg", "昭");
				else if (this.getPatternPos(strResult, "g") > -1)
					strResult = insertPattern(strResult, "g", "S");
				if (this.getPatternPos(strResult, "ee") > -1)
					strResult = insertPattern(strResult, "ee", string.Format("{0:D}", dtInput.Year - 1926 + 1));
				else if (this.getPatternPos(strResult, "e") > -1)
					strResult = insertPattern(strResult, "e", string.Format("{0}", dtInput.Year - 1926 + 1));
			}
				//--令和
			else if (dtInput.Year < 2019 || (dtInput.Year == 2019 && dtInput.Month < 5))
			{
				if (this.getPatternPos(strResult, "ggg") > -1)
					strResult = insertPattern(strResult, "ggg", "平成");
				else if (this.getPatternPos(strResult, "gg") > -1)
					strResult = insertPattern(strResult, "gg", "平");
				else if (this.getPatternPos(strResult, "g") > -1)
					strResult = insertPattern(strResult, "g", "H");
                if (this.getPatternPos(strResult, "ee") > -1)
                    strResult = insertPattern(strResult, "ee", string.Format("{0:D}", dtInput.Year - 1989 + 1));
                else if (this.getPatternPos(strResult, "e") > -1)
                    strResult = insertPattern(strResult, "e", string.Format("{0}", dtInput.Year - 1989 + 1));
            }
			else
			{
				if (this.getPatternPos(strResult, "ggg") > -1)
					strResult = insertPattern(strResult, "ggg", "令和");
				else if (this.getPatternPos(strResult, "gg") > -1)
					strResult = insertPattern(strResult, "gg", "令");
				else if (this.getPatternPos(strResult, "g") > -1)
					strResult = insertPattern(strResult, "g", "R");
                if (this.getPatternPos(strResult, "ee") > -1)
                    strResult = insertPattern(strResult, "ee", string.Format("{0:D}", dtInput.Year - 2019 + 1));
                else if (this.getPatternPos(strResult, "e") > -1)
                    strResult = insertPattern(strResult, "e", string.Format("{0}", dtInput.Year - 2019 + 1));
            }
			// "yyyy" has to be replaced before "yy", or "yy" would eat half of it.
			if (this.getPatternPos(strResult, "yyyy") > -1)
				strResult = insertPattern(strResult, "yyyy", string.Format("{0:D4}", dtInput.Year));
			if (this.getPatternPos(strResult, "yy") > -1)
				strResult = insertPattern(strResult, "yy",  string.Format("{0:D2}",  dtInput.Year %100));
			// 月の処理
			if (this.getPatternPos(strResult, "mm") > -1)
				strResult = insertPattern(strResult, "mm", string.Format("{0:D2}",dtInput.Month));
			if (this.getPatternPos(strResult, "m") > -1)
				strResult = insertPattern(strResult, "m", string.Format("{0}",dtInput.Month));
			// 月の「oooo」より、monthの処理を前に（`oooo'で３文字も取ることがあるので）
			string strTmpMonFormatCheck = string.Format("{0:D2}",dtInput.Month) + string.Format("{0}",dtInput.Month);
			string strTmpMonFormatWithZeroCheck = string.Format("{0:D2}",dtInput.Month) + string.Format("{0:D2}",dtInput.Month);
			// strDateTimeFormat is the format as the caller gave it, so the check for "mmmm" or
			// "mmm" also matches an escaped occurrence.
			if(this.getPatternPos(strResult, strTmpMonFormatWithZeroCheck) > -1 && strDateTimeFormat.IndexOf("mmmm") > -1)
				strResult = insertPattern(strResult, strTmpMonFormatWithZeroCheck,dtInput.ToString("MMMM", dtfi));
			else if(this.getPatternPos(strResult, strTmpMonFormatCheck) > -1 && strDateTimeFormat.IndexOf("mmm")> -1)
				strResult = insertPattern(strResult, strTmpMonFormatCheck,dtInput.ToString("MMM", dtfi));
			if (this.getPatternPos(strResult, "oooo") > -1)
				strResult = insertPattern(strResult, "oooo", string.Format("{0}月",dtInput.Month));
			if (this.getPatternPos(strResult, "dd") > -1)
				strResult = insertPattern(strResult, "dd", string.Format("{0:D2}",dtInput.Day));
			if (this.getPatternPos(strResult, "d") > -1)
				strResult = insertPattern(strResult, "d", string.Format("{0}",dtInput.Day));
			// 日付の書式文字列が二文字以上以上なら１文字以上の「dddd」を先に処理しない
			string strTmpWeekFormatCheck = string.Format("{0:D2}",dtInput.Day) + string.Format("{0}",dtInput.Day);
			string strTmpWeekFormatWithZeroCheck = string.Format("{0:D2}",dtInput.Day) + string.Format("{0:D2}",dtInput.Day);
			if(this.getPatternPos(strResult, strTmpWeekFormatWithZeroCheck) > -1 && strDateTimeFormat.IndexOf("dddd") > -1)
				strResult = insertPattern(strResult, strTmpWeekFormatWithZeroCheck,dtInput.ToString("dddd", dtfi));
			else if(this.getPatternPos(strResult, strTmpWeekFormatCheck) > -1 && strDateTimeFormat.IndexOf("ddd") > -1)
				strResult = insertPattern(strResult, strTmpWeekFormatCheck,dtInput.ToString("ddd", dtfi));
			// 曜日のaも同じ理由で` d'式処理を入れない
			if (this.getPatternPos(strResult, "aaaa") > -1)
				strResult = insertPattern(strResult, "aaaa", dtInput.ToString("dddd", ja_JPFormat));
			else if (this.getPatternPos(strResult, "aaa") > -1)
				strResult = insertPattern(strResult, "aaa", dtInput.ToString("ddd", ja_JPFormat));
            return strResult.Replace("‡", "");
		}

		public  int getPatternPos(string strSrc, string strPattern) {
			//パターン文字列の書式文字を検出し、先頭に´`でエスケープされている場合は処理を分ける
			if (strSrc.IndexOf(strPattern) > 0 ) { //見つかり
				// When the match is preceded by the escape mark ‡, the pattern counts only if it
				// starts again one character later; otherwise -1 is returned so the escaped letter
				// is left as text. A match at index 0 skips this check, because there is no
				// character before it.
				if (strSrc.Substring(strSrc.IndexOf(strPattern)-1,1) == "‡") {//エスケープ
						if (strSrc.Length > strSrc.IndexOf(strPattern) + strPattern.Length 
							&&	strSrc.Substring(strSrc.IndexOf(strPattern)+1,strPattern.Length) == strPattern) {
							//次の文字がパターン文字列と一致する
							return strSrc.IndexOf(strPattern)+1;
						} else return -1;//エスケープされてる文字で一致しない => 検出しない
					} else return strSrc.IndexOf(strPattern);//見つかり、^でエスケープされていない
			} else return strSrc.IndexOf(strPattern); //先頭で見つかった場合はその位置、見つからない場合は-1を返す
		} 
        #endregion
    }
}
