using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Win32;
using BelneTo.Objects;
using BelneTo;
using BelneTo.Extension;
using System.Text.RegularExpressions;
using BelneTo.PropSheet;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Drawing.Text;

namespace BelneTo.Objects
{
	internal partial class ItiRect : ItiDrawObject
	{

		#region 文字列の変換"""


		#endregion

		#region 数式の変換 ""

		#endregion

		#region 浮動少数点を丸める,文字列の，が抜ける, FormatされたNumeralを返す
		
		#endregion

		#region 書式から文字列を抜き出す
		#endregion

		#region 文字列の大きさが自動設定される
		#endregion




		#region 数式につき、文字列中の#ADDRESSを変換
		#endregion

		#region Svgテキスト取得
		public string GetWebString(ref int id)
		{
			int nCurID = id++;

			string strResult = "<foreignObject overflow=\"hidden\" id=\"svg_" + nCurID.ToString();
			strResult += "\" width=\"" + ((Region.Width * 72f / Twain.ScreenResolution) + 2).ToString() + @"pt"" name=""" + System.Net.WebUtility.HtmlEncode(Name) + "\"" + " x=\"" + ((Region.Left * 72f / Twain.ScreenResolution) - 1).ToString() + "pt\" y=\"" + ((Region.Top * 72f / Twain.ScreenResolution) - 1).ToString() + "pt\" height=\"" + ((Region.Height * 72f / Twain.ScreenResolution) + 2).ToString() + "pt\">";
			strResult += " <body xmlns=\"http://www.w3.org/1999/xhtml\">";
			strResult += "<div contenteditable=\"false\" class=\"ititxtdiv\"  id=\"itiedt4_svg_" + nCurID.ToString();
			if (FontAutoSize)
				strResult += "\" autosize=\"true";
			strResult += "\" style=\"width:" + (((Region.Width - Margin7.Left - Margin7.Right) * 72f / Twain.ScreenResolution)).ToString() + @"pt;height:" + (((Region.Height - Margin7.Top - Margin7.Bottom) * 72f / Twain.ScreenResolution)).ToString() + "pt;";
			strResult += "color:#" + fontColor.R.ToString("X2") + fontColor.G.ToString("X2") + fontColor.B.ToString("X2");
			strResult += ";padding:" + (Margin7.Top * 72f / Twain.ScreenResolution).ToString() + "pt " + (Margin7.Width * 72f / Twain.ScreenResolution).ToString() + "pt " + (Margin7.Height * 72f / Twain.ScreenResolution).ToString() + "pt " + (Margin7.Left * 72f / Twain.ScreenResolution).ToString() + "pt ";
			strResult += ";font-family:";
			strResult += System.Net.WebUtility.HtmlEncode(fontName);
			strResult += ";display:grid;text-align:";
			string sztemp = "center";
			switch (Vertical ? AlignTextVertical : AlignTextHorizon)
			{
			case ItiTextAlignment.left:
				sztemp = "left";
				break;
			case ItiTextAlignment.centre:
				sztemp = "center";
				break;
			case ItiTextAlignment.right:
				sztemp = "right";
				break;
			case ItiTextAlignment.justify:
				sztemp = "justify";
				break;
			}
			strResult += sztemp;
			strResult += ";text-align-last:";
			strResult += sztemp;
			sztemp = "center";
			switch (Vertical ? AlignTextHorizon : AlignTextVertical)
			{
			case ItiTextAlignment.left:
				sztemp = "baseline";
				break;
			case ItiTextAlignment.centre:
				sztemp = "center";
				break;
			case ItiTextAlignment.right:
				sztemp = "end";
				break;
			case ItiTextAlignment.justify:
				sztemp = "space-between";
				break;
			}
			strResult += ";align-content:";
			strResult += sztemp;
			strResult += ";font-size:";
			strResult += (fontSize * 72f / Twain.ScreenResolution).ToString();
			strResult += "pt;";
			if (Vertical)
				strResult += "writing-mode:tb;";
			if (NoWrap)
				strResult += "white-space:nowrap;";
			strResult += "font-weight:";
			strResult += (fontStyle & FontStyle.Bold) == FontStyle.Bold ? "bold" : "normal";
			strResult += ";font-style:";
			strResult += (fontStyle & FontStyle.Italic) == FontStyle.Italic ? "italic" : "normal";
			if ((fontStyle & FontStyle.Strikeout) == FontStyle.Strikeout || (fontStyle & FontStyle.Underline) == FontStyle.Underline)
			{
				strResult += ";text-decoration:";
				strResult += (fontStyle & FontStyle.Underline) == FontStyle.Underline ? "underline " : "";
				strResult += (fontStyle & FontStyle.Strikeout) == FontStyle.Strikeout ? "line-through " : "";
			}
			strResult += ";\">";

			string[] astr = Text.Split(new Char[] { '\n' });

			foreach (string strLine in astr)
			{
				strResult += "<p style=\"margin:0px;word-break:break-all;\">";
				strResult += System.Net.WebUtility.HtmlEncode(strLine);
				strResult += "</p>";
			}

			strResult += @"</div></body>";
			strResult += @"</foreignObject>";

			return strResult;
		}
		#endregion

		#region 再計算　*
		#endregion
	}
}
