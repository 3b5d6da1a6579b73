using System;

using System.Runtime;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using System.Drawing.Imaging;

using Win32;
using System.Resources;

using FarPoint.Win.Spread.Model;

using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Windows.Forms;

namespace BelneTo.Objects
{
	///////////////////////////////////////////////////////////////////////////////
	// テキスト配置用クラス

	internal partial class ItiRect : ItiDrawObject
	{
		// 日付表示フォーマットのリストをロードする
		public static void LoadDateTimeFormatList(int nShiftDates = 0, string strSpecialYear = "")
		{
			// The existing instance is cleared rather than replaced, so holders of the old
			// reference see the reloaded list.
			if (ListDateTimeFormat == null)
				ListDateTimeFormat = new List<string>();
			else
				ListDateTimeFormat.Clear();

			// 請求書日付リストを準備する。
			if (BelneTo.ItiApp.InvoiceDateList == null)
				BelneTo.ItiApp.InvoiceDateList = new List<string>();
			else
				BelneTo.ItiApp.InvoiceDateList.Clear();


			int nYear = DateTime.Now.Year;

			DateTime dtNow = DateTime.Now;
			dtNow = dtNow.AddDays(nShiftDates);

			nYear = dtNow.Year;

			int nMonth = dtNow.Month;
			int nDay = dtNow.Day;

			// SpecialYear is computed only while it is empty. Later calls with a different
			// nShiftDates keep the first result.
			if (SpecialYear == "")
			{
				if (nYear < 1868)
				{
					SpecialYear = "明治";
					SpecialYearShort = "Ｍ";
				}
				else
				if (nYear < 1912 || (nYear == 1912 && nMonth < 7) || (nYear == 1912 && nMonth == 7 && nDay < 30))
				{
					SpecialYear = string.Format("明治{0:D}", nYear - 1868 + 1);
					SpecialYearShort = "Ｍ";
				}
				else
				if (nYear < 1926 || (nYear == 1926 && nMonth < 12) || (nYear == 1926 && nMonth == 12 && nDay < 25))
				{
					SpecialYear = string.Format("大正{0:D}", nYear - 1912 + 1);
					SpecialYearShort = "Ｔ";
				}
				else
				if (nYear < 1989 || (nYear == 1989 && nMonth == 1 && nDay < 8))
				{
					SpecialYear = string.Format("昭和{0:D}", nYear - 1926 + 1);
					SpecialYearShort = "Ｓ";
				}
				else
				if (nYear < 2019 || (nYear == 2019 && nMonth < 5))
				{
					SpecialYear = string.Format("平成{0:D}", nYear - 1989 + 1);
					SpecialYearShort = "Ｈ";
				}
				else
				{
					SpecialYear = string.Format("令和{0:D}", nYear - 2019 + 1);
					SpecialYearShort = "Ｒ";
				}
			}

			string strSpecial = "";
			if (strSpecialYear == "")
				strSpecial = SpecialYear;
			else
				strSpecial = strSpecialYear;

			// The patterns come from ja-JP whatever the machine culture is.
			System.Globalization.DateTimeFormatInfo dfi = System.Globalization.CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat;

			ListDateTimeFormat.Add("yyyy");
			ListDateTimeFormat.Add("ee");
			ListDateTimeFormat.Add("yy");
			ListDateTimeFormat.Add("MM");
			ListDateTimeFormat.Add("dd");
			ListDateTimeFormat.Add("ddd");
			ListDateTimeFormat.Add("eeee年M月d日");
			ListDateTimeFormat.Add("eee{ee}.M.d."); // TransDate.R で 弥生変換の場合に専用のフォーマットとして使用。an = seireki to imperialjp-char han
			ListDateTimeFormat.Add("yyyy/MM/d");
			ListDateTimeFormat.Add("yy/MM/d");
			ListDateTimeFormat.Add("yy/M/d");
			ListDateTimeFormat.Add("yyyy/M/d");
			ListDateTimeFormat.Add("yy/MM/d(ddd)");
			ListDateTimeFormat.Add("yy/M/d(ddd)");
			ListDateTimeFormat.Add("yyyy/MM/dd' ('ddd')'");
			ListDateTimeFormat.Add("yyyy-MM-d");

			ListDateTimeFormat.Add("gg y/M/d");
			ListDateTimeFormat.Add("gg y/M/d' ('ddd')'");
			ListDateTimeFormat.Add("y/M/d");
			ListDateTimeFormat.Add("y/M/d' ('ddd')'");

			ListDateTimeFormat.Add("gg yy/MM/dd");
			ListDateTimeFormat.Add("gg yy/MM/dd' ('ddd')'");

			ListDateTimeFormat.Add("M/d/yyyy");
			ListDateTimeFormat.Add("M/d/yy");
			ListDateTimeFormat.Add("MM/dd/yy");
			ListDateTimeFormat.Add("MM/d/yyyy");

			ListDateTimeFormat.Add("yyyy年M月d日");
			ListDateTimeFormat.Add("yyyy年MM月d日");
			ListDateTimeFormat.Add("yyyy年M月d日 dddd");
			ListDateTimeFormat.Add("yyyy年MM月d日 dddd");
			ListDateTimeFormat.Add("gg y'年'M'月'd'日'");
			ListDateTimeFormat.Add("gg y'年'M'月'd'日' dddd");
			ListDateTimeFormat.Add("y'年'M'月'd'日'");

			ListDateTimeFormat.Add("yy年M月d日 dddd");

			ListDateTimeFormat.Add("gg yy'年'MM'月'dd'日'");
			ListDateTimeFormat.Add("gg yy'年'MM'月'dd'日' dddd");

			ListDateTimeFormat.Add("yy年MM月d日");
			ListDateTimeFormat.Add("yy年MM月d日 dddd");

			ListDateTimeFormat.Add("dddd, M月d,yyyy");
			ListDateTimeFormat.Add("M月d,yyyy");

			ListDateTimeFormat.Add(dfi.ShortDatePattern);
			ListDateTimeFormat.Add(dfi.LongDatePattern);
			ListDateTimeFormat.Add(dfi.FullDateTimePattern);
			ListDateTimeFormat.Add(dfi.MonthDayPattern);
			ListDateTimeFormat.Add(dfi.SortableDateTimePattern);
			ListDateTimeFormat.Add(dfi.YearMonthPattern);

			ListDateTimeFormat.Add("yyMMdd");			// コードで作る
			ListDateTimeFormat.Add("yyyyMMdd");			// コードで作る

			ListDateTimeFormat.Add("gg yy/MM/dd' ('ddd')'");
			ListDateTimeFormat.Add("yy/M/d' ('ddd')'");
			ListDateTimeFormat.Add("yy/MM/dd");
			ListDateTimeFormat.Add("yy/MM/dd' ('ddd')'");
			ListDateTimeFormat.Add("yyyy-MM-dd");
			ListDateTimeFormat.Add("MM/dd/yyyy");
			ListDateTimeFormat.Add("yy'年'MM'月'dd'日' dddd");
			ListDateTimeFormat.Add("dddd, MMMM dd, yyyy");
			ListDateTimeFormat.Add("MMMM dd, yyyy");
			ListDateTimeFormat.Add("yy'年'MM'月'dd'日'");
			ListDateTimeFormat.Add("yyyy'年'MM'月'dd'日' dddd");
			ListDateTimeFormat.Add("yy'年'MM'月'dd'日'");
			// Some formats appear more than once. IndexOf always finds the first copy.
			ListDateTimeFormat.Add("yy'年'MM'月'dd'日'");
			ListDateTimeFormat.Add("yyyy'年'MM'月'dd'日'");
			ListDateTimeFormat.Add("y'年'M'月'd'日' dddd");
			ListDateTimeFormat.Add("dddd, MMMM dd, yyyy");
			ListDateTimeFormat.Add("MMMM dd, yyyy");
			ListDateTimeFormat.Add("yyyy'年'M'月'd'日' dddd");
			ListDateTimeFormat.Add("eeMMdd");			// 弥生用元号日付

			// InvoiceDateList holds the same formats as ListDateTimeFormat, but with "eeee年M月d日"
			// first. Positions in the two lists therefore do not correspond.
			BelneTo.ItiApp.InvoiceDateList.Add("eeee年M月d日");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy");
			BelneTo.ItiApp.InvoiceDateList.Add("ee");
			BelneTo.ItiApp.InvoiceDateList.Add("yy");
			BelneTo.ItiApp.InvoiceDateList.Add("MM");
			BelneTo.ItiApp.InvoiceDateList.Add("dd");
			BelneTo.ItiApp.InvoiceDateList.Add("ddd");
			BelneTo.ItiApp.InvoiceDateList.Add("eee{ee}.M.d."); // TransDate.R で 弥生変換の場合に専用のフォーマットとして使用。an = seireki to imperialjp-char han
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy/MM/d");
			BelneTo.ItiApp.InvoiceDateList.Add("yy/MM/d");
			BelneTo.ItiApp.InvoiceDateList.Add("yy/M/d");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy/M/d");
			BelneTo.ItiApp.InvoiceDateList.Add("yy/MM/d(ddd)");
			BelneTo.ItiApp.InvoiceDateList.Add("yy/M/d(ddd)");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy/MM/dd' ('ddd')'");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy-MM-d");

			BelneTo.ItiApp.InvoiceDateList.Add("gg y/M/d");
			BelneTo.ItiApp.InvoiceDateList.Add("gg y/M/d' ('ddd')'");
			BelneTo.ItiApp.InvoiceDateList.Add("y/M/d");
			BelneTo.ItiApp.InvoiceDateList.Add("y/M/d' ('ddd')'");

			BelneTo.ItiApp.InvoiceDateList.Add("gg yy/MM/dd");
			BelneTo.ItiApp.InvoiceDateList.Add("gg yy/MM/dd' ('ddd')'");

			BelneTo.ItiApp.InvoiceDateList.Add("M/d/yyyy");
			BelneTo.ItiApp.InvoiceDateList.Add("M/d/yy");
			BelneTo.ItiApp.InvoiceDateList.Add("MM/dd/yy");
			BelneTo.ItiApp.InvoiceDateList.Add("MM/d/yyyy");

			BelneTo.ItiApp.InvoiceDateList.Add("yyyy年M月d日");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy年MM月d日");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy年M月d日 dddd");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy年MM月d日 dddd");
			BelneTo.ItiApp.InvoiceDateList.Add("gg y'年'M'月'd'日'");
			BelneTo.ItiApp.InvoiceDateList.Add("gg y'年'M'月'd'日' dddd");
			BelneTo.ItiApp.InvoiceDateList.Add("y'年'M'月'd'日'");

			BelneTo.ItiApp.InvoiceDateList.Add("yy年M月d日 dddd");

			BelneTo.ItiApp.InvoiceDateList.Add("gg yy'年'MM'月'dd'日'");
			BelneTo.ItiApp.InvoiceDateList.Add("gg yy'年'MM'月'dd'日' dddd");

			BelneTo.ItiApp.InvoiceDateList.Add("yy年MM月d日");
			BelneTo.ItiApp.InvoiceDateList.Add("yy年MM月d日 dddd");

			BelneTo.ItiApp.InvoiceDateList.Add("dddd, M月d,yyyy");
			BelneTo.ItiApp.InvoiceDateList.Add("M月d,yyyy");
				
			BelneTo.ItiApp.InvoiceDateList.Add(dfi.ShortDatePattern);
			BelneTo.ItiApp.InvoiceDateList.Add(dfi.LongDatePattern);
			BelneTo.ItiApp.InvoiceDateList.Add(dfi.FullDateTimePattern);
			BelneTo.ItiApp.InvoiceDateList.Add(dfi.MonthDayPattern);
			BelneTo.ItiApp.InvoiceDateList.Add(dfi.SortableDateTimePattern);
			BelneTo.ItiApp.InvoiceDateList.Add(dfi.YearMonthPattern);


			BelneTo.ItiApp.InvoiceDateList.Add("yyMMdd");			// コードで作る
			BelneTo.ItiApp.InvoiceDateList.Add("yyyyMMdd");			// コードで作る

			BelneTo.ItiApp.InvoiceDateList.Add("gg yy/MM/dd' ('ddd')'");
			BelneTo.ItiApp.InvoiceDateList.Add("yy/M/d' ('ddd')'");
			BelneTo.ItiApp.InvoiceDateList.Add("yy/MM/dd");
			BelneTo.ItiApp.InvoiceDateList.Add("yy/MM/dd' ('ddd')'");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy-MM-dd");
			BelneTo.ItiApp.InvoiceDateList.Add("MM/dd/yyyy");
			BelneTo.ItiApp.InvoiceDateList.Add("yy'年'MM'月'dd'日' dddd");
			BelneTo.ItiApp.InvoiceDateList.Add("dddd, MMMM dd, yyyy");
			BelneTo.ItiApp.InvoiceDateList.Add("MMMM dd, yyyy");
			BelneTo.ItiApp.InvoiceDateList.Add("yy'年'MM'月'dd'日'");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy'年'MM'月'dd'日' dddd");
			BelneTo.ItiApp.InvoiceDateList.Add("yy'年'MM'月'dd'日'");
			BelneTo.ItiApp.InvoiceDateList.Add("yy'年'MM'月'dd'日'");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy'年'MM'月'dd'日'");
			BelneTo.ItiApp.InvoiceDateList.Add("y'年'M'月'd'日' dddd");
			BelneTo.ItiApp.InvoiceDateList.Add("dddd, MMMM dd, yyyy");
			BelneTo.ItiApp.InvoiceDateList.Add("MMMM dd, yyyy");
			BelneTo.ItiApp.InvoiceDateList.Add("yyyy'年'M'月'd'日' dddd");
			BelneTo.ItiApp.InvoiceDateList.Add("eeMMdd");			// 弥生用元号日付

		}

        // 日付表示フォーマット
        public string DateTimeFormat
		{
			get
			{
				return _datetimeformat;
			}

			set
			{
				// With CopyFormat set, the value is stored as is: no validation, no rendering, and
				// TextFormat is untouched.
				if (CopyFormat)
				{
					_datetimeformat = value;
				}
				else
				if (value != "")
				{
					// A format missing from ListDateTimeFormat is ignored without any error, so
					// LoadDateTimeFormatList must have run before this setter is used.
					if (ListDateTimeFormat.IndexOf(value) < 0)		// 無効のフォーマット
						return ;			// 変更しない

					if (TextMode != ItiRectTextMode.Date)
					{
						// The flag is raised only around this TextFormat read, so only that read
						// sees it. The saved _usertext is what an empty format restores later.
						_isForUserText = _tablefieldindex != -1;

						_usertext = TextFormat;

						_isForUserText = false;
					}

					_tablefieldindex = -1;
					_formula = "";

					System.Globalization.DateTimeFormatInfo dfi = System.Globalization.CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat;

					_datetimeformat = value;

					DateTime dtNow = DateTime.Now;

					// "e" is not a .NET date specifier, so "e" runs pass through ToString as
					// literal text and are substituted below. "gg" is removed so no era is printed
					// from the ja-JP Gregorian calendar. "gg y/M/d" therefore renders with a
					// leading space.
					string strNowFormat = _datetimeformat.Replace("gg", "");

					if (_defaultshiftdatetimestate)
					{
						dtNow = System.DateTime.Now.AddDays(_defaultshiftdatetime);
					}

					string str = dtNow.ToString(strNowFormat, dfi);

					int nYear = dtNow.Year;
					int nMonth = dtNow.Month;
					int nDay = dtNow.Day;

					string strKana3 = "";
					string strKanaFirst = "";
					if (nYear < 1868)
					{
						strKana3 = "明治";
						strKanaFirst = "Ｍ";
					}
					else
					if (nYear < 1912 || (nYear == 1912 && nMonth < 7) || (nYear == 1912 && nMonth == 7 && nDay < 30))
					{
						strKana3 = string.Format("明治{0:D}", nYear - 1868 + 1);
						strKanaFirst = "Ｍ";
					}
					else
					if (nYear < 1926 || (nYear == 1926 && nMonth < 12) || (nYear == 1926 && nMonth == 12 && nDay < 25))
					{
						strKana3 = string.Format("大正{0:D}", nYear - 1912 + 1);
						strKanaFirst = "Ｔ";
					}
					else
					if (nYear < 1989 || (nYear == 1989 && nMonth == 1 && nDay < 8))
					{
						strKana3 = string.Format("昭和{0:D}", nYear - 1926 + 1);
						strKanaFirst = "Ｓ";
					}
					else
					if (nYear < 2019 || (nYear == 2019 && nMonth < 5))
					{
						strKana3 = string.Format("平成{0:D}", nYear - 1989 + 1);
						strKanaFirst = "Ｈ";
					}
					else
					{
						strKana3 = string.Format("令和{0:D}", nYear - 2019 + 1);
						strKanaFirst = "Ｒ";
					}

					str = str.Replace("eeee", strKana3);
					str = str.Replace("eee", strKanaFirst);
					// ee は、年ではなく、gyy をあらわす
					str = str.Replace("ee", strKana3.Substring(2, strKana3.Length - 2));

					// Outside Date mode a format is kept only when its rendering equals the
					// current Text. Otherwise the format is dropped and the current text format is
					// saved again as user text.
					if (TextMode != ItiRectTextMode.Date)
					{
						if (str != Text)
						{
							_datetimeformat = "";

							_isForUserText = _tablefieldindex != -1 ;

							_usertext = TextFormat;

							_isForUserText = false;
						}
						else
						{
							TextFormat = str;
						}
					}
					else
						TextFormat = str;

				}
				else
				{
					_datetimeformat = value;
					TextFormat = _usertext;
				}
			}
		}

        // テキスト
        public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
			}
		}


		// 文字フォント
		public string fontName
		{
			get
			{
				if (m_listFontName.Count < 1)
					return _defaultfontname;
				else
					return m_listFontName[0];
			}

			set
			{
				try
				{
					// The name is stored without "@". The vertical prefix is added from _bvertical
					// when a font is created, which avoids a doubled "@".
					_defaultfontname = value.Replace("@", "");

					// The previous GDI handle is deleted before the font is replaced. Dropping the
					// reference alone would leave the handle allocated.
					if (_defaultfont != null)
					{
						if (_defaultfont.hFont != IntPtr.Zero)
						{
							GDI.DeleteObject(_defaultfont.hFont);
							_defaultfont.hFont = IntPtr.Zero;
						}
						_defaultfont = null;
					}

					_defaultfont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + _defaultfontname, Convert.ToInt32(_defaultfontsize), _defaultfontstyle);

				}
				catch (Exception e)
				{
					// On failure the per-character names and the layout are left unchanged.
					BelneTo.ItiApp.WriteBJYLogFile(e.ToString());
					return;
				}

				if (m_listFontName.Count > 0)
				{
					for (int i = 0; i < m_listFontName.Count; i++)
						m_listFontName[i] = value;
				}

				_format = MakingFormatString();

				if (_bautofontsize)
				{
					// フォントサイズの自動調整
					AutoSizingFont();

					// 書式フォント
					m_listTempFont = null;
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						// A character whose size, name and style match the previous character
						// reuses that font object, giving one handle per run. Each per-character
						// list must have at least _text.Length entries.
						for (int n = 0; n < _text.Length; n++)
						{
							if (n >= 1 &&
								m_listFontSize[n] == m_listFontSize[n - 1] &&
								m_listFontName[n] == m_listFontName[n - 1] &&
								m_listFontStyle[n] == m_listFontStyle[n - 1])
								m_listTempFont.Add(m_listTempFont[n - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[n], Convert.ToInt32(m_listFontSize[n]), m_listFontStyle[n]));
						}
					}

					// 描画位置の微調整
					ArrangeText();

					// 書式フォント解放
					if (m_listTempFont != null)
					{
						// Reused entries share one object. After the first DeleteObject its hFont
						// is zero, so later references to it skip the delete.
						foreach (var font in m_listTempFont)
						{
							if (font.hFont != IntPtr.Zero)
							{
								GDI.DeleteObject(font.hFont);
								font.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;

				}
				else
				{
					// 書式フォント
					m_listTempFont = null;
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						for (int n = 0; n < _text.Length; n++)
						{
							if (n >= 1 &&
								m_listFontSize[n] == m_listFontSize[n - 1] &&
								m_listFontName[n] == m_listFontName[n - 1] &&
								m_listFontStyle[n] == m_listFontStyle[n - 1])
								m_listTempFont.Add(m_listTempFont[n - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "")
								                                         + m_listFontName[n],
								                                         Convert.ToInt32(m_listFontSize[n]), m_listFontStyle[n]));
						}
					}

					if (!_bautofontsize)
					{
						// フォントサイズ調整
						MeasureFontSize();

						// 描画枠の調整
						ConfirmRegion();

						// 描画位置慮微調整
						ArrangeText();

					}
					// 書式フォント解放
					if (m_listTempFont != null)
					{
						foreach (var font in m_listTempFont)
						{
							if (font.hFont != IntPtr.Zero)
							{
								GDI.DeleteObject(font.hFont);
								font.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
				}
			}
		}


		// 数値テキストボックスをリンクする
		public bool NoLinkData
		{
			get
			{
				return _nolinkdata;
			}
			set
			{
				_nolinkdata = value;
				if (!value)
				{
					// Once these lists are empty, no per-character fonts are built and fontName
					// falls back to the default name.
					m_listFontSize.Clear();
					m_listFontName.Clear();
					m_listFontColor.Clear();
					m_listFontStyle.Clear();
				}
			}
		}

		// 文字書式
		public string TextFormat
		{
			get
			{
				return MakingFormatString();
			}
			set
			{
				_format = value;
				if (!(IsFormatedType(value)))
					_format = UnifiedTextFormat(value);

				// 書式列の分解
				ParsingFormatString();

				if (_text == "")
					InitTxtBound();

				// The spreadsheet column depends on IsInLabelTable. The row is Index - 1, so Index
				// is 1-based and 0 writes nothing.
				var x = IsInLabelTable ? 499 : 500;

				String strTempText = Text;

				m_bIsNumber = BelneTo.ItiApp.IsNumeric(strTempText, true);

				var isInteger =RemoveFormatNumber(ref strTempText, m_bIsNumber);

				if (TextMode != ItiRectTextMode.Date)
				{
					try
					{
						var sheetView = BelneTo.ItiApp.IsProcessCommandLine ? BelneTo.ItiApp.fpSheetForFormula : BelneTo.ItiApp.MainFrame.SheetForFormula;

						// Without a sheet the setter returns here and skips the font and layout
						// steps below.
						if (sheetView == null)
							return;

						if (isInteger && (TableFieldIndex == -1 || IsTableCellNumber))
						{
							// データリンク時も再計算しないように
							m_strNumerical = strTempText;
							// Integer text is stored as the raw number and sent to the cell in its
							// formatted form. The return below also skips the font and layout
							// steps.
							strTempText = MakeFormatNumber();
							if (Index > 0)
							{
								// Nothing is written to the sheet while deserializing.
								if (!BelneTo.ItiApp.IsDeserializing)
								{
									sheetView.SetFormula(Index - 1, x, "");
									sheetView.SetValue(Index - 1, x, strTempText);
								}
								return;
							}
						}
						else
						{
							m_strNumerical = "";
							if (!m_bIsNumber)
								m_enumNumPoint = ItiNumPoint.NumPointAuto;

							if (Index > 0)
							{
								// The cell formula is cleared only when not running interactively.
								if (!BelneTo.ItiApp.IsUserInteractive)
									sheetView.SetFormula(Index - 1, x, "");

								if (Text == "")
								{
									if (!BelneTo.ItiApp.IsDeserializing)
									{
										sheetView.SetText(Index - 1, x, "");
										sheetView.SetValue(Index - 1, x, null);
									}
								}
								else
								{
									string tempText = Text;
									// Prefix and suffix are stripped before the value is sent.
									// "¥100円" with prefix "¥" and suffix "円" sends "100".
									if (_tablefieldindex > -1 && _usePreSuffix)
									{
										if (_prefixText != null && _prefixText != "")
											tempText = tempText.Substring(_prefixText.Length);
										if (_suffixText != null && _suffixText != "")
											tempText = tempText.Substring(0, tempText.LastIndexOf(_suffixText));
									}
									if (!BelneTo.ItiApp.IsDeserializing)
										sheetView.SetValue(Index - 1, x, tempText);
								}
							}
						}
					}
					catch (Exception)
					{
						// Any failure leaves "0" in the cell and clears the stored number.
						m_strNumerical = "";
						if (!BelneTo.ItiApp.IsProcessCommandLine)
						{
							if (!BelneTo.ItiApp.IsDeserializing)
								BelneTo.ItiApp.MainFrame.SheetForFormula.SetValue(Index - 1, x, "0");
						}
						else
						{
							if (!BelneTo.ItiApp.IsDeserializing)
								BelneTo.ItiApp.fpSheetForFormula.SetValue(Index - 1, x, "0");
						}
					}
				}

				if (_bautofontsize || _bIsGeneralize)
				{
					// フォントサイズの自動調整
					AutoSizingFont();

					// 書式フォント
					m_listTempFont = null;

					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						for (int n = 0; n < _text.Length; n++)
						{
							if (n >= 1 &&
								m_listFontSize[n] == m_listFontSize[n - 1] &&
								m_listFontName[n] == m_listFontName[n - 1] &&
								m_listFontStyle[n] == m_listFontStyle[n - 1])
								m_listTempFont.Add(m_listTempFont[n - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[n], Convert.ToInt32(m_listFontSize[n]), m_listFontStyle[n]));
						}

					}

					// 描画位置の微調整
					ArrangeText();

					// 書式フォント解放
					if (m_listTempFont != null)
					{
						foreach (var font in m_listTempFont)
						{
							if (font.hFont != IntPtr.Zero)
							{
								GDI.DeleteObject(font.hFont);
								font.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
					// The size chosen by auto-sizing is stored in ItiRegistry.AutoValue.
					ItiRegistry.AutoValue.FontSize = fontSize;
				}
				else
				{
					// 書式フォント
					m_listTempFont = null;
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						for (int n = 0; n < _text.Length; n++)
						{
							if (n >= 1 &&
								m_listFontSize[n] == m_listFontSize[n - 1] &&
								m_listFontName[n] == m_listFontName[n - 1] &&
								m_listFontStyle[n] == m_listFontStyle[n - 1])
								m_listTempFont.Add(m_listTempFont[n - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "")
								                                         + m_listFontName[n],
								                                         Convert.ToInt32(m_listFontSize[n]), m_listFontStyle[n]));
						}
					}

					if (!_bautofontsize || _bIsGeneralize)
					{
						// フォントサイズ調整
						MeasureFontSize();

						// 描画枠の調整
						ConfirmRegion();

						// 描画位置慮微調整
						ArrangeText();

					}
					// 書式フォント解放
					if (m_listTempFont != null)
					{
						foreach (var font in m_listTempFont)
						{
							if (font.hFont != IntPtr.Zero)
							{
								GDI.DeleteObject(font.hFont);
								font.hFont = IntPtr.Zero;
							}
						}
						m_listTempFont.Clear();
					}
					m_listTempFont = null;
				}
			}
		}

		// 数値
		public double Value
		{
			get
			{
				try
				{
					// Empty or non-numeric text yields 0.0. Parsing uses the current culture.
					double db = 0.0;
					double.TryParse(_text, out db);
					return db;
				}
				catch
				{
					return 0.0;
				}
			}
		}

		public string FormulaText
		{
			get
			{
				return _formulaText;
			}
			set
			{
				_formulaText = value;
			}
		}

        private string getCellName(Match m)
        {
            // An unmatched "cell" group returns an empty string.
            return m.Groups["cell"].Value;
        }
    }

}
