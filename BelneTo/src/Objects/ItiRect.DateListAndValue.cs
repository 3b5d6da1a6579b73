/*
 * Builds the date-format pattern lists that ItiRect and the application share, and adds three
 * simple instance properties. LoadDateTimeFormatList refills the static ListDateTimeFormat and
 * ItiApp.InvoiceDateList on each call. On the first call, while SpecialYear is still empty, it
 * also sets the Japanese era label from today's date moved by a day offset. NoLinkData ties a flag
 * to four font lists, Value reads the stored text as a number, and FormulaText keeps a formula
 * string as given.
 */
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
			// An existing list is cleared and reused rather than replaced, so code that already
			// holds a reference sees the new contents. A second call gives the same entries, not
			// doubled ones.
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
			// nShiftDates moves the reference date, for example -1 for yesterday. DateTime
			// arithmetic carries the shift across month and year borders, so 1 January shifted by
			// -1 lands in December of the year before.
			dtNow = dtNow.AddDays(nShiftDates);

			nYear = dtNow.Year;

			int nMonth = dtNow.Month;
			int nDay = dtNow.Day;

			// The era is worked out only while SpecialYear is empty. The first call's shifted date
			// therefore decides it, and later calls with another offset keep that label until
			// SpecialYear is set back to "".
			if (SpecialYear == "")
			{
				// Years before 1868 get the bare era name with no number.
				if (nYear < 1868)
				{
					SpecialYear = "明治";
					SpecialYearShort = "Ｍ";
				}
				else
				if (nYear < 1912 || (nYear == 1912 && nMonth < 7) || (nYear == 1912 && nMonth == 7 && nDay < 30))
				{
					// Each test checks the year, then the month, then the day, so an era's first
					// day already belongs to the new era. The era year is the Gregorian year minus
					// the era's first year plus one: 1900 gives 明治33, 29 July 1912 gives 明治45 and
					// 30 July 1912 falls through to 大正1.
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
					// 7 January 1989 still lands here as 昭和64 (1989-1926+1), and 8 January 1989
					// moves on to 平成1.
					SpecialYear = string.Format("昭和{0:D}", nYear - 1926 + 1);
					SpecialYearShort = "Ｓ";
				}
				else
				if (nYear < 2019 || (nYear == 2019 && nMonth < 5))
				{
					// Dates from May 2019 go to the last branch: April 2019 gives 平成31, while 2024
					// gives 令和6 (2024-2019+1).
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

			// These ja-JP patterns come from the runtime's culture data, so the six entries added
			// from dfi below can differ between systems.
			System.Globalization.DateTimeFormatInfo dfi = System.Globalization.CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat;

			// The first seven entries are ordered differently from InvoiceDateList: here
			// "eeee年M月d日" is at index 6, there at index 0. From "eee{ee}.M.d." at index 7 onward
			// both lists hold the same patterns in the same order, so an index shared between them
			// points to the same pattern only from 7 up.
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

			// "dddd, MMMM dd, yyyy" and "MMMM dd, yyyy" each appear twice in this list, and
			// "yy'年'MM'月'dd'日'" appears three times. Looking a pattern up by value, as
			// List.IndexOf does, finds the first copy, so the later copies are reachable only by
			// index.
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
			ListDateTimeFormat.Add("yy'年'MM'月'dd'日'");
			ListDateTimeFormat.Add("yyyy'年'MM'月'dd'日'");
			ListDateTimeFormat.Add("y'年'M'月'd'日' dddd");
			ListDateTimeFormat.Add("dddd, MMMM dd, yyyy");
			ListDateTimeFormat.Add("MMMM dd, yyyy");
			ListDateTimeFormat.Add("yyyy'年'M'月'd'日' dddd");
			ListDateTimeFormat.Add("eeMMdd");			// 弥生用元号日付

			// The same patterns as ListDateTimeFormat, except that "eeee年M月d日" is moved to the
			// front and so becomes this list's default first entry.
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
				
			// These six entries repeat the ja-JP culture patterns read above, keeping the two
			// lists aligned by index.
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
				// Setting the flag to false empties all four font lists on every such assignment,
				// even when it was already false. Setting it to true leaves them as they are.
				if (!value)
				{
					m_listFontSize.Clear();
					m_listFontName.Clear();
					m_listFontColor.Clear();
					m_listFontStyle.Clear();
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
					double db = 0.0;
					// TryParse sets db to 0 when it fails, so null, empty or non-numeric text such
					// as "abc" gives 0.0, while "12.5" gives 12.5. It parses with the current
					// culture, so the accepted decimal and group separators follow the system
					// settings.
					double.TryParse(_text, out db);
					return db;
				}
				catch
				{
					return 0.0;
				}
			}
		}

		/// <summary>
		/// The formula string is stored and returned unchanged, with no parsing or check. A null
		/// value passes straight through to the getter.
		/// </summary>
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

    }

}
