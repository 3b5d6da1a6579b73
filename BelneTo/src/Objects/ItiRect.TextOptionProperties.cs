/*
 * Text-option properties of ItiRect: each setter stores its value, often copies it to the main
 * window's text editor, and then redoes the layout. With automatic font sizing on, layout is
 * AutoSizingFont then ArrangeText; otherwise it is MeasureFontSize, ConfirmRegion and ArrangeText.
 * Prefix and suffix changes rebuild the shown text by assigning TableFieldIndex to itself.
 * IsTableCellNum tests whether a bound table cell holds a number. The date properties pick a
 * Japanese era label for a shifted date and swap the text between the user's own string and a
 * formatted date.
 */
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
using ItiProLib.Types;

namespace BelneTo.Objects
{
    partial class ItiRect : ItiDrawObject
    {
        #region メンバ変数、プロパティ、メソッド

        // 定数
        [NonSerialized]
        public const string CurrencySign = "¥$£€";		// 金額修飾文字を追加するにはこの文字列に加える
		public bool m_bIsNumber;	// 構成定義の文字種の'9'の場合は数字

// ラベルテンプレートに入っているか否か）※ファイルからラベルテンプレートを読み込むときのエラー防止
// 項目を1クリックで作成したので、バックスペースキーから赤枠をクリアしない。
        
        [NonSerialized]
        private bool _isForUserText; // _isForUserTextが有効な間だけ_usertextの値を使い、TextFormatプロパティの処理を行う
        private bool m_bIsOverflow;
        /// <summary>
        /// Streams written before these versions lack these fields, so deserialization leaves them
        /// at their default of false.
        /// </summary>
        [OptionalField(VersionAdded = 7)]
        private bool _usePreSuffix;
        [OptionalField(VersionAdded = 6)]
        private bool _defaultdateformatstate;
        [OptionalField(VersionAdded = 9)]
        private bool _bSPDateFormat;

        #region auto shrink font

        public int DefaultFontSizeMin
        {
            get { return _defaultfontsizeautomin; }
            set
            {
                // Clamps the stored size to the range 1–999, so 0 is kept as 1 and 1500 as 999.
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
                // Row and column counts still at 0 have never been set, so they are raised to 1 to
                // give a layout of at least one cell.
                _fixCharNum = value;
                // 一回も値が設定しないの場合（デフォルト）
                if (_numOfRows == 0) { _numOfRows = 1; }
                if (_numPerRows == 0) { _numPerRows = 1; }
                // In command-line processing the editor is not synced.
                if (!ItiApp.IsProcessCommandLine)
                {
                    ItiApp.MainFrame.TextEditor.IsFixCharNum = value;
                }
                // With automatic font sizing, the font is fitted to the frame first and the text
                // arranged in it; otherwise the current font is measured and the region confirmed
                // before arranging.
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
                    // Text is validated against the new per-row count before layout, so the layout
                    // works on the checked text.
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
                    // Same order as NumPerRows: store, sync the editor, validate the text, then
                    // redo the layout.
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
        
        /// <summary>
        /// 非表示文字列属性
        /// </summary>
        public bool UseHideChar
        {
            get { return _useHideChar; }
            set { 
                // Unlike the other setters, ConfirmRegion runs after ArrangeText here on both
                // paths.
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
            // A field index of 0 or less means no usable table column, so the result is false.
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
                    // Reads row nRow at column _tablefieldindex; the cell value is converted to a
                    // string and trimmed when _is_trimmed is set.
                    strVal = System.Convert.ToString(curSheet.GetValue(nRow, _tablefieldindex));
                    if (_is_trimmed)
                    {
                        strVal = strVal.Trim();
                    }
                    // The second argument true is passed to ItiApp.IsNumeric for this cell check.
                    // Any exception while reading or testing the cell counts as not numeric.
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

        public string PrefixText
        {
            get { return _prefixText; }
            set
            {
                // When the cell is numeric or no table field is bound, the prefix is only stored,
                // with no text rebuild or layout.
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
                // Besides the numeric and unbound cases, a clone under construction also stores
                // the suffix without any rebuild.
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
        /// <summary>
        /// The fields below are not written when the object is serialized and come back at their
        /// defaults after deserialization.
        /// </summary>
        [NonSerialized]
        private bool m_bIsOverRegion;                        // 印刷時枠を超えるか、管理用
        [NonSerialized]
        public bool m_bIsCellAndMoving;
// 文字タイプによる数字表示を行うか否か
        [NonSerialized]
        private Graphics m_grpOneself;
        [NonSerialized]
        private int m_nColumns;
        [NonSerialized]
        private int m_nRows;
        private List<ItiFont> m_listTempFont;

        
        public bool GetRangeState
        {
            // True when the arranged text bounds are wider or taller than _szfsize. The value is
            // worked out on each read and assigning it has no effect.
            get { return m_rtTxtBound.Width > _szfsize.Width || m_rtTxtBound.Height > _szfsize.Height; }
            set{}
        }

		public int DefaultShiftDateTime
		{
			get { return _defaultshiftdatetime; }
			set
            {
                // The value is stored before the CopyFormat check, so a copy keeps the shift but
                // skips building the label.
                _defaultshiftdatetime = value;
                // 大枠からのコピー時は文言設定は無視
                if (CopyFormat) return;
                // 日付ボックスデフォルトシフト期間
                System.DateTime dt = System.DateTime.Now;
                // The shift is a day count added to today; for example today plus 30 days gives
                // the date whose era is chosen below.
                dt = dt.AddDays(value);
                int nyear = dt.Year;
                int nmonth = dt.Month;
                int nday = dt.Day;

                //明治
                if (nyear < 1868)
                {
                    // Years before 1868 get the bare label 明治 with no year number.
                    LoadDateTimeFormatList(value, "明治");
                }
                //--大正
                else if (nyear < 1912 || (nyear == 1912 && nmonth < 7) || (nyear == 1912 && nmonth == 7 && nday < 30))
                {
                    // Each later label is the era name plus years since its start plus one; for
                    // example, a 1900 date gives 明治 1900−1868+1 = 33.
                    LoadDateTimeFormatList(value, "明治" + string.Format("{0:D}", nyear - 1868 + 1));
                }
                //--昭和
                else if (nyear < 1926 || (nyear == 1926 && nmonth < 12) || (nyear == 1926 && nmonth == 12 && nday < 25))
                {
                    // Dates up to 24 December 1926 are labelled 大正, so 1920 gives 大正9.
                    LoadDateTimeFormatList(value, "大正" + string.Format("{0:D}", nyear - 1912 + 1));
                }
                //--平成
                else if (nyear < 1989 || (nyear == 1989 && nmonth == 1 && nday < 8))
                {
                    // Dates up to 7 January 1989 are labelled 昭和, so 1970 gives 昭和45.
                    LoadDateTimeFormatList(value, "昭和" + string.Format("{0:D}", nyear - 1926 + 1));
                }
                //--令和
                else if (nyear < 2019 || (nyear == 2019 && nmonth < 5))
                {
                    // Dates up to April 2019 are labelled 平成, so 2000 gives 平成12.
                    LoadDateTimeFormatList(value, "平成" + string.Format("{0:D}", nyear - 1989 + 1));
                }
                else
                {
                    // From May 2019 on the label is 令和; a 2024 date gives 令和 2024−2019+1 = 6.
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
					if (value != "") // value値が空の場合は、処理を行わず、_datetimeformatstyleプロパティにセットのみ
					{
						// Outside Date mode, the current text is saved to _usertext first.
						// _isForUserText is set when a table field is bound, so TextFormat's
						// getter returns the user text, and it is cleared right after.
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
                        // When the default-shift flag is on, the date shown is today moved by
                        // _defaultshiftdatetime days.
                        if (_defaultshiftdatetimestate)
                        {
                            dt_local = System.DateTime.Now.AddDays(_defaultshiftdatetime);
                        }

						string strTmp = getDateFormatString(dt_local, _datetimeformatstyle);

                        // Outside Date mode, a formatted date that differs from _text drops the
                        // new style and backs up TextFormat again. Because _tablefieldindex is
                        // already -1 here, _isForUserText stays false. Otherwise the formatted
                        // date becomes the text.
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
                        // An empty style clears the date format and puts the saved user text back
                        // through TextFormat.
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
                // Only the text position changes here, so ArrangeText is called without measuring
                // the font again.
                _typographyUseState = value;
                // 「行、外」テンプレートを使用するした、使用しないしたとき文字列の位置をUpdate
                ArrangeText();
            }
        }
        public bool SPDateFormat
		{
			// The three SPDateFormat properties only store and return their values; nothing else
			// in this code reads them.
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





        #endregion
    }
}
