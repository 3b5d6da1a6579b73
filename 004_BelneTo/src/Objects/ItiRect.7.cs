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
using BelneTo.QrBar;
using BelneTo.QrBar.ReaderSpace;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Drawing.Text;
using BelneTo.Dialog;

namespace BelneTo.Objects
{
	internal partial class ItiRect : ItiDrawObject
	{

		#region 文字列の変換"""

		/// <summary>
		/// 文字列から基本情報を取得する
		/// </summary>
		public string MakingFormatText(string strSource, float fFontSize, FontStyle fontstyle, string szFontName, Color color)
		{
			if (strSource.Length < 1)
				return "";

			Color fcolor = new Color();
			PointF p = new PointF(0, 50);
			StringFormat sf = new StringFormat();
			sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
			string strFontName = "";
			float fSize = -1;
			FontStyle fs = new FontStyle();
			string szHand = "";

			try
			{
				for (int i = 0; i < strSource.Length; i++)
				{
					if ( szFontName != strFontName || i == 0)
					{
						strFontName = szFontName;
						szHand += "\\font{" + strFontName + "}";
					}
					if (fFontSize != fSize || i == 0)
					{
						fSize = fFontSize;
						szHand += "\\fs{" + Convert.ToString(fSize) + "}";
					}
					if (color != fcolor || i == 0)
					{
						fcolor = color;
						szHand += "\\cf{" + string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", fcolor.A, fcolor.R, fcolor.G, fcolor.B) + "}";
					}
					if ((fontstyle != fs) || (i == 0))
					{
						if (((fontstyle & FontStyle.Bold) == FontStyle.Bold) && !((fs & FontStyle.Bold) == FontStyle.Bold))
						{
							fs = fs | FontStyle.Bold;
							szHand += @"\b";
						}
						if (!((fontstyle & FontStyle.Bold) == FontStyle.Bold) && (fs & FontStyle.Bold) == FontStyle.Bold)
						{
							fs = fs & ~FontStyle.Bold;
							szHand += @"\bnone";
						}

						if (((fontstyle & FontStyle.Italic) == FontStyle.Italic) && !((fs & FontStyle.Italic) == FontStyle.Italic))
						{
							fs = fs | FontStyle.Italic;
							szHand += @"\i";
						}
						if (!((fontstyle & FontStyle.Italic) == FontStyle.Italic) && (fs & FontStyle.Italic) == FontStyle.Italic)
						{
							fs = fs & ~FontStyle.Italic;
							szHand += @"\inone";
						}

						if (((fontstyle & FontStyle.Strikeout) == FontStyle.Strikeout) && !((fs & FontStyle.Strikeout) == FontStyle.Strikeout))
						{
							fs = fs | FontStyle.Strikeout;
							szHand += @"\strike";
						}
						if (!((fontstyle & FontStyle.Strikeout) == FontStyle.Strikeout) && (fs & FontStyle.Strikeout) == FontStyle.Strikeout)
						{
							fs = fs & ~FontStyle.Strikeout;
							szHand += @"\strikenone";
						}

						if (((fontstyle & FontStyle.Underline) == FontStyle.Underline) && !((fs & FontStyle.Underline) == FontStyle.Underline))
						{
							fs = fs | FontStyle.Underline;
							szHand += @"\ul";
						}
						if (!((fontstyle & FontStyle.Underline) == FontStyle.Underline) && (fs & FontStyle.Underline) == FontStyle.Underline)
						{
							fs = fs & ~FontStyle.Underline;
							szHand += @"\ulnone";
						}
					}

					szHand += strSource.Substring(i, 1);
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				ThrowOutException();
			}


			return szHand;
		}

		#endregion

		#region 数式の変換 ""
		/// <summary>
		/// 数式に従った計算結果を返す
		/// </summary>
		public double EvaluateFormula(string strFormula)
		{
			CultureInfo ja = new CultureInfo("ja-JP", true);
			NumberFormatInfo nf = ja.NumberFormat;
			nf.PercentDecimalDigits = 99;

			string strValue = "";
			int find;

			while (strFormula.IndexOf(IsInLabelTable ? "SF" : "SG") >= 0)
			{
				int start = strFormula.IndexOf(IsInLabelTable ? "SF" : "SG");
				int end = strFormula.IndexOfAny((ItiPrpRect.strOperator + ItiPrpRect.strBracketOpen + ItiPrpRect.strBracketClose).ToCharArray(), start);
				if (end < 0)
				{
					end = strFormula.Length;
				}
				int index = -1;
				index = Convert.ToInt32(strFormula.Substring(start + 2, end - start - 2));
				string toReplace = strFormula.Substring(start, end - start);
				ItiRect ob = m_pDocument.GetItiRectFromFormulaIndex(index);
				if (ob == null)
				{
					MessageBox.Show("There is no Object.\nIt will clear formula.");
					_formula = "";
					return 0;
				}
				var dValue = ob.EvaluateFormula();

				strValue = dValue.ToString("N", nf);
				RemoveFormatNumber(ref strValue, m_bIsNumber);
				strFormula = strFormula.Substring(0, start) + strValue + strFormula.Substring(end, strFormula.Length - end);
			}


			// 足して
			find = strFormula.LastIndexOf(@"+");
			if (find > 0)
			{
				return EvaluateFormula(strFormula.Substring(0, find)) + EvaluateFormula(strFormula.Substring(find + 1, strFormula.Length - find - 1));
			}
			// 引いて
			find = strFormula.LastIndexOf(@"-");
			if (find > 0)
			{
				return EvaluateFormula(strFormula.Substring(0, find)) - EvaluateFormula(strFormula.Substring(find + 1, strFormula.Length - find - 1));
			}
			// かけて
			find = strFormula.LastIndexOf(@"*");
			if (find > 0)
			{
				return EvaluateFormula(strFormula.Substring(0, find)) * EvaluateFormula(strFormula.Substring(find + 1, strFormula.Length - find - 1));
			}
			// わって
			find = strFormula.LastIndexOf(@"/");
			if (find > 0)
			{
				return EvaluateFormula(strFormula.Substring(0, find)) / EvaluateFormula(strFormula.Substring(find + 1, strFormula.Length - find - 1));
			}
			// ％
			find = strFormula.LastIndexOf(@"%");
			if (find > 0)
			{
				return EvaluateFormula(strFormula.Substring(0, find) + strFormula.Substring(find + 1, strFormula.Length - find - 1));
			}


			try
			{
				double dRet = 0;
				Double.TryParse(strFormula, out dRet);
				return dRet;
			}
			catch
			{

				return 0;
			}
		}

		private bool CheckIdxCross(string strFormula, List<int> nlstTree)
		{
			if (strFormula.Length < 1)
				return false;

			if (nlstTree.Count < 1)
			{
				Exception ex = (new Exception("There is no a finding object."));
				throw ex;
			}

			string strRetult = strFormula;

			while (strRetult.Length > 0)
			{
				int nStart = strRetult.IndexOf(@"n");
				if (nStart < 0)
					return false;
				int nEnd = strRetult.IndexOfAny(@"+-*/()&".ToCharArray(), nStart);

				if (nEnd < 0)
				{
					nEnd = strRetult.Length;
					int nFind = strRetult.IndexOf("n", nStart + 1);
					if (nFind != -1 && nFind < nEnd)
						return false;
				}

				int nIndex = -1;
				try
				{
					string strIndex = strRetult.Substring(nStart + 1, nEnd - nStart - 1);
					if (ItiApp.IsNumeric(strIndex, true) == true)
						nIndex = Convert.ToInt32(strIndex);

					if (nEnd >= strRetult.Length)
						strRetult = "";
					else
						strRetult = strRetult.Remove(0, nEnd + 1);
				}
				catch
				{
					return true;
				}


				if (nIndex == nlstTree[0])
					return true;

				if (nlstTree.IndexOf(nIndex) >= 0)
				{
					Exception ex = (new Exception("There is another cross reference link object."));
					throw ex;
				}

				List<int> nlstNew = new List<int>();
				nlstNew.AddRange(nlstTree);
				nlstNew.Add(nIndex);
				ItiRect ob = m_pDocument.GetItiRectFromFormulaIndex(nIndex);
				if (ob == null)
					return false;
				if (CheckIdxCross(ob.Formula, nlstNew) == true)
					return true; ;
			}

			return false;
		}
		#endregion

		#region 浮動少数点を丸める,文字列の，が抜ける, FormatされたNumeralを返す
		/// <summary>
		/// 浮動小数点を丸める
		/// </summary>
		public string MakeFormatNumber()
		{
			try
			{
				double dDummy = 0;
				if (m_strNumerical == "#DIV/0!")
					return "";
				string strSrc = m_strNumerical;

				if (TableFieldIndex != -1 && !IsTableCellNumber)
				{
					RemoveFormatNumber(ref strSrc, m_bIsNumber);
					return "";
				}

				if (TextMode != ItiRectTextMode.Formula)
					if (!RemoveFormatNumber(ref strSrc, m_bIsNumber))		// 数字列でない場合
					{
						if (_bautofontsize)
							AutoSizingFont();

						if (!m_bIsNumber)
							m_enumNumPoint = ItiNumPoint.NumPointAuto;

						return "";
					}

				string strTemp = "";
				NumberFormatInfo nf;

				if (strSrc.IndexOf("@@@") < 0)
				{
					Double.TryParse(strSrc, out dDummy);

					// まるめ
					if (m_enumNumPoint != ItiNumPoint.NumPointAuto)
					{
						if (m_enumRound == ItiRoundMethod.Round)
							dDummy = Math.Round(dDummy, (int)m_enumNumPoint, MidpointRounding.AwayFromZero);
						else
						{
							double dKeta = Math.Pow(10.0, (double)(int)m_enumNumPoint);
							dDummy = dDummy * dKeta;
							switch (m_enumRound)
							{
								case ItiRoundMethod.CutDown:
									dDummy = Math.Floor(dDummy);
									break;
								case ItiRoundMethod.CutUp:
									dDummy = Math.Ceiling(dDummy);
									break;
							}
							dDummy = dDummy / dKeta;
						}
					}

					// 0を隠す
					if (dDummy == 0 && m_bHideZero && strSrc == "0")
					{
						_format = "";
						ParsingFormatString();
						return "0";
					}
				}
				else
				{
					m_strNumerical = m_strNumerical.Replace("@@@","");
				}

				// 変換

				nf = new CultureInfo("ja-JP", true).NumberFormat;

				if (!m_bUseComma)
					nf.NumberGroupSeparator = "";
				if (m_enumNumPoint != ItiNumPoint.NumPointAuto)
					nf.NumberDecimalDigits = (int)m_enumNumPoint;
				else
					nf.NumberDecimalDigits = 99;

				strTemp = dDummy.ToString("N", nf);

				if (strSrc.IndexOf("@@@") > 0)
				{
					strSrc = strSrc.Replace("@@@", "");
					strTemp = strSrc;
				}

				if (m_enumNumPoint == ItiNumPoint.NumPointAuto)
					for (; strTemp.Length > 1 && strTemp.IndexOf(nf.NumberDecimalSeparator) > 0 && (strTemp.EndsWith(nf.NativeDigits[0]) || strTemp.EndsWith(nf.NumberDecimalSeparator)); strTemp = strTemp.Substring(0, strTemp.Length - 1)) ;

				// 通貨
				if (m_enumCurrencyIdx != ItiCurrencySign.None)
				{
					float f = 0;
					if (m_bUseComma)
						Single.TryParse(strTemp.Replace(",", ""), out f);
					else
						Single.TryParse(strTemp, out f);

					if (f >= 0)     // -0.000001 -> -¥0
					{
						strTemp = Convert.ToString(CurrencySign[(int)m_enumCurrencyIdx]) + strTemp;
					}
					if (_formula.Length > 0 || dDummy < Math.Pow(10.0, 15.0))
						_format = UnifiedTextFormat(strTemp);
				}
				else
				{
					// Commaは抜く
					if (m_bUseComma || m_enumNumPoint != ItiNumPoint.NumPointAuto)
						_format = UnifiedTextFormat(strTemp);
					else
					{
						// 数式か小数が十五桁以下
						if (_formula.Length > 0 || dDummy < Math.Pow(10.0, 15.0))
							_format = UnifiedTextFormat(m_strNumerical);
					}
				}

				ParsingFormatString();

				if( _bautofontsize == true )
				{
					AutoSizingFont();

					m_listTempFont = null;
					if (m_listFontSize.Count > 0)
					{
						m_listTempFont = new List<ItiFont>();
						for (int i = 0; i < _text.Length; i++)
						{
							if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1])
								m_listTempFont.Add(m_listTempFont[i - 1]);
							else
								m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical == true ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
						}
					}

					// 表示を整える
					ArrangeText();
					if (m_listTempFont != null)
					{
						foreach (ItiFont font in m_listTempFont)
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

					return strTemp;
				}

				// 文字数が小さくでき、かつ、文字のサイズが大きいのを防ぐ
				m_listTempFont = null;
				if (m_listFontSize.Count > 0)
				{
					m_listTempFont = new List<ItiFont>();
					for (int i = 0; i < _text.Length; i++)
					{
						if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1])
							m_listTempFont.Add(m_listTempFont[i - 1]);
						else
							m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical == true ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
					}
				}

				if(!_bautofontsize)
				{
					MeasureFontSize();
					ConfirmRegion();

					// 表示を整える
					ArrangeText();
				}

				if (m_listTempFont != null)
				{
					foreach (ItiFont font in m_listTempFont)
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

				return strTemp;
			}
			catch(Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				return "";
			}
		}
		
		#endregion

		#region 書式から文字列を抜き出す
		private string MakingFormatString()
		{
			if (_text.Length < 1)
				return "";

			Color fcolor = new Color();
			PointF p = new PointF(0, 50);
			StringFormat sf = new StringFormat();
			sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
			string strFontName = "";
			float fSize = -1;
			FontStyle fs = new FontStyle();
			string szHand = "";

			try
			{
				int start = 0;
				int end = _text.Length;
				if (_isForUserText && _tablefieldindex != -1 && _usePreSuffix)
				{
					start = _prefixText.Length;
					end = _text.Length - _suffixText.Length;
				}
				for (int i = start; i < end; i++)
				{
					if (m_listFontName[i] != strFontName || i == 0)
					{
						strFontName = m_listFontName[i];
						szHand += "\\font{" + strFontName + "}";
					}
					if (m_listFontSize[i] != fSize || i == 0)
					{
						fSize = m_listFontSize[i];
						szHand += "\\fs{" + Convert.ToString(fSize) + "}";
					}
					if (m_listFontColor[i] != fcolor || i == 0)
					{
						fcolor = m_listFontColor[i];
						szHand += "\\cf{" + string.Format("{0:X2}{1:X2}{2:X2}{3:X2}", fcolor.A, fcolor.R, fcolor.G, fcolor.B) + "}";
					}
					if ((m_listFontStyle[i] != fs) || (i == 0))
					{
						if (((m_listFontStyle[i] & FontStyle.Bold) == FontStyle.Bold) && !((fs & FontStyle.Bold) == FontStyle.Bold))
						{
							fs = fs | FontStyle.Bold;
							szHand += "\\b";
						}
						if (!((m_listFontStyle[i] & FontStyle.Bold) == FontStyle.Bold) && (fs & FontStyle.Bold) == FontStyle.Bold)
						{
							fs = fs & ~FontStyle.Bold;
							szHand += "\\bnone";
						}

						if (((m_listFontStyle[i] & FontStyle.Italic) == FontStyle.Italic) && !((fs & FontStyle.Italic) == FontStyle.Italic))
						{
							fs = fs | FontStyle.Italic;
							szHand += "\\i";
						}
						if (!((m_listFontStyle[i] & FontStyle.Italic) == FontStyle.Italic) && (fs & FontStyle.Italic) == FontStyle.Italic)
						{
							fs = fs & ~FontStyle.Italic;
							szHand += "\\inone";
						}

						if (((m_listFontStyle[i] & FontStyle.Strikeout) == FontStyle.Strikeout) && !((fs & FontStyle.Strikeout) == FontStyle.Strikeout))
						{
							fs = fs | FontStyle.Strikeout;
							szHand += "\\strike";
						}
						if (!((m_listFontStyle[i] & FontStyle.Strikeout) == FontStyle.Strikeout) && (fs & FontStyle.Strikeout) == FontStyle.Strikeout)
						{
							fs = fs & ~FontStyle.Strikeout;
							szHand += "\\strikenone";
						}

						if (((m_listFontStyle[i] & FontStyle.Underline) == FontStyle.Underline) && !((fs & FontStyle.Underline) == FontStyle.Underline))
						{
							fs = fs | FontStyle.Underline;
							szHand += "\\ul";
						}
						if (!((m_listFontStyle[i] & FontStyle.Underline) == FontStyle.Underline) && (fs & FontStyle.Underline) == FontStyle.Underline)
						{
							fs = fs & ~FontStyle.Underline;
							szHand += "\\ulnone";
						}
					}

					szHand += _text.Substring(i, 1);
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				ThrowOutException();
			}
			finally
			{
			}
			return szHand;
		}
		#endregion

		#region 文字列の大きさが自動設定される
		/// <summary>
		/// 文字列の枠に合わせるように文字列を拡大縮小する
		/// </summary>
		public bool AutoSizingFont()
		{
			CalcHideTextArray();

			try
			{
				if (_text.Length < 1)
					return true;

				if (_szfsize.Width <= 1 || _szfsize.Height <= 1)
					return false;
				m_bIsOverRegion = false;

				float fratio = 1;
				bool bStatus = _bnowrap;
				_bnowrap = true;
				MeasureFontSize();
				ConfirmRegion();
				_bnowrap = bStatus;

				if (m_nColumns < 1 || m_nRows < 1)
					return false;

				if (!_bvertical)
				{
					float rect = m_rtTxtBound.Height / m_rtTxtBound.Width;
					float drect = (_szfsize.Height - (Margin7.Top + Margin7.Height)) / (_szfsize.Width - (Margin7.Left + Margin7.Width));
					if (!IsFixCharNum)
					{
						if (drect < rect)
						{
							fratio = (_szfsize.Height - (Margin7.Top + Margin7.Height) - (m_nRows - 1) * _linespace)/(m_rtTxtBound.Height - (m_nRows - 1) * _linespace);
						}
						else
						{
							fratio = (_szfsize.Width - (Margin7.Left + Margin7.Width) - (m_nColumns - 1) * _chardis) / (m_rtTxtBound.Width - (m_nColumns - 1) * _chardis);
						}
					}
					else if (IsFixCharNum)
					{
						rect = m_listFontBound[0].Height / m_listFontBound[0].Width;
						int index = 0;
						for (int i = 1; i < m_listFontBound.Count; i++)
						{
							if (IsVisibleIndex(i) == true && rect > m_listFontBound[i].Height / m_listFontBound[i].Width)
							{
								if (m_listFontBound[i].Height / m_listFontBound[i].Width != 0)
								{
									rect = m_listFontBound[i].Height / m_listFontBound[i].Width;
									index = i;
								}
							}
						}

						drect = MassSize.Height / MassSize.Width;
						if (drect < rect)
						{
							fratio = MassSize.Height / m_listFontBound[index].Height;
						}
						else
						{
							fratio = MassSize.Width / m_listFontBound[index].Width;
						}
					}
				}
				else
				{
					float rect = m_rtTxtBound.Width / m_rtTxtBound.Height;
					float drect = (_szfsize.Width - (Margin7.Left + Margin7.Width)) / (_szfsize.Height - (Margin7.Top + Margin7.Height));
					if (!IsFixCharNum)
					{
						if (drect < rect)
						{
							fratio = (_szfsize.Width - (Margin7.Left + Margin7.Width) - (m_nRows - 1) * _linespace) / (m_rtTxtBound.Width - (m_nRows - 1) *  _linespace);
						}
						else
						{
							fratio = (_szfsize.Height - (Margin7.Top + Margin7.Height) - (m_nColumns - 1) * _chardis) / (m_rtTxtBound.Height - (m_nColumns - 1) * _chardis);
						}
					}
					else
					{
						// 最小比率を作る
						rect = m_listFontBound[0].Width / m_listFontBound[0].Height;
						int index = 0;
						for (int i = 1; i < m_listFontBound.Count; i++)
						{
							if (IsVisibleIndex(i) == true && rect > m_listFontBound[i].Width / m_listFontBound[i].Height)
							{
								if (m_listFontBound[i].Height != 0)
								{
									rect = m_listFontBound[i].Width / m_listFontBound[i].Height;
									index = i;
								}
							}
								
						}

						drect = MassSize.Width / MassSize.Height;
						if (drect < rect)
						{
							fratio = MassSize.Width / m_listFontBound[index].Width;
						}
						else
						{
							fratio = MassSize.Height / m_listFontBound[index].Height;
						}
					}
				}

				// 倍率を定める
				if (fratio == 1)
					return false;
				else if (fratio <= 0)	// 1文字分の文字とならない
				{
					m_bIsOverRegion = true;
					return false;
				}

				// 倍率を定める
				// 範囲に収まるまで繰り返す
				bool bEnough = true;
				float fmax = 0;
				for (int i = 0; i < _text.Length; i++)
				{
					fmax  = Math.Max(fmax, m_listFontSize[i]);
				}
				float faccurate = 0.5f;		// 誤差
				bool bfirst = true;
				do
				{
					// 駄目だった場合の予防
					for (int i = 0; i < _text.Length; i++)
					{
						if ((_defaultfontsizeautolimit && (m_listFontSize[i] * fratio <= _defaultfontsizeautomin || m_listFontSize[i] * fratio >= _defaultfontsizeautomax)) || m_listFontSize[i] * fratio < 1 || m_listFontSize[i] * fratio > 1000 || (fratio > 1 && m_listFontSize[i] * Math.Abs(1 - fratio) < 1.0f))
						{
							if (_defaultfontsizeautolimit)
							{
								if (m_listFontSize[i] * fratio <= _defaultfontsizeautomin)
								{
									for (int j = 0; j < _text.Length; j++)
										m_listFontSize[j] = (float)_defaultfontsizeautomin;
								}

								if (m_listFontSize[i] * fratio >= _defaultfontsizeautomax)
								{
									for (int j = 0; j < _text.Length; j++)
										m_listFontSize[j] = (float)_defaultfontsizeautomax;
								}

								MeasureFontSize();
								ConfirmRegion();
								return true;
							}
							else
							{
								if (bfirst)
									return false;
								return true;
							}
						}
					}

					for (int i = 0; i < _text.Length; i++)
					{
						m_listFontSize[i] = Math.Min(999, Convert.ToSingle(Math.Floor(m_listFontSize[i] == 1 ? 2 * fratio : m_listFontSize[i] * fratio)));
					}
					fmax *= fratio;

					bool bTemp = _bnowrap;
					_bnowrap = true;
					MeasureFontSize();
					ConfirmRegion();
					_bnowrap = bTemp;

					if (!_bvertical)
					{
						if (!IsFixCharNum)
						{
							bEnough = 
								(_szfsize.Height - (Margin7.Top + Margin7.Height) - (m_nRows - 1) * _linespace) >= m_rtTxtBound.Height - (m_nRows - 1) * _linespace &&
								(_szfsize.Width - (Margin7.Left + Margin7.Width) - (m_nColumns - 1) * _chardis) >= m_rtTxtBound.Width - (m_nColumns - 1) * _chardis;
						}
						else if (IsFixCharNum)
						{
							bEnough = true;
						}
					}
					else
					{
						if (!IsFixCharNum)
						{
							bEnough =
									(_szfsize.Height - (Margin7.Top + Margin7.Height) - (m_nColumns - 1) * _chardis) >= m_rtTxtBound.Height - (m_nColumns - 1) * _chardis &&
									(_szfsize.Width - (Margin7.Left + Margin7.Width) - (m_nRows - 1) * _linespace) >= m_rtTxtBound.Width - (m_nRows - 1) * _linespace;	// 枠が文字より小さくなる（１行目）
						}
						else if (IsFixCharNum)
						{
							bEnough = true;
						}

					}

					 fratio = (fmax - faccurate) / fmax;

					 bfirst = false;
				}
				while (!bEnough);
			
				return true;
			}
			catch (Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
			}
			return true;
		}
		#endregion

		public void InitTxtBound()
		{
			m_rtTxtBound = new RectangleF();
		}



		#region 数式につき、文字列中の#ADDRESSを変換
		/// <summary>
		/// 文字列から数式に変換する
		/// </summary>
		public void RefreshFormula()
		{
			try
			{
				string strSource = FormulaText;

				string strFormula = "";

				// 文字列を01-03:1等の完全な数式に変換
				strFormula = ItiPrpRect.MakeRealFormulaString(strSource);
				if ((object)strFormula == null)
					return;

				strFormula = ItiPrpRect.NomalizeFormula(strFormula, true);
				if (strFormula == "")
					return;

				string strtemp = strFormula;
				strtemp = strtemp.Replace('-', '－');

				Regex rexp = new Regex("[+*/&×÷＋－][+*/&×÷＋－]");

				if (rexp.Matches(strtemp).Count > 0)
					return;

				FormulaText = strSource;

				if (strFormula.IndexOf(@"&") < 0)
					strFormula += "&''";

				ItiApp.IsFormulaSetting = true;
				Formula = strFormula;
			}
			catch (Exception)
			{
				if (Formula == "")
					FormulaText = "";
			}

			ItiApp.IsFormulaSetting = false;
		}
		#endregion

		#region Svgテキスト取得
		public override string GetWebString(ref int id)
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
		public override void Refresh()
		{
			switch (TextMode)
			{
			case ItiRectTextMode.Formula:
				try
				{
					Formula = _formula;
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
				break;
			case ItiRectTextMode.Field:
				TableFieldIndex = _tablefieldindex;
				break;
			case ItiRectTextMode.FixedCell:
				TableFixColIndex = _tablefixcolindex;
				break;
			case ItiRectTextMode.Date:
				if (DefaultDateFormatState)
					DateTimeFormatStyle = _datetimeformatstyle;
				else
					DateTimeFormat = _datetimeformat;
				break;
			case ItiRectTextMode.Text:
				if (m_strNumerical != null && m_strNumerical != "")
					TextFormat = UnifiedTextFormat(m_strNumerical);
				else
					TextFormat = _format;
				break;
			}

			if (FontAutoSize)
				ItiRegistry.Default.FontSize = fontSize;
		}
		#endregion
	}
}
