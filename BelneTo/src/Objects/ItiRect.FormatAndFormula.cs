using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Jalrelin;
using Win32;
using BelneTo.PropSheet;
using ItiProLib.Types;

namespace BelneTo.Objects
{
	partial class ItiRect : ItiDrawObject
	{	////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Leading text with no tags of its own inherits the first character's previous font, size
		/// and color, because those values are captured before the lists are cleared.
		/// </summary>
		private void ParsingFormatString()
		{
			_format = _format.Replace(Environment.NewLine, "\n");
			try
			{
				Color color = m_listFontColor.Count > 0 ? m_listFontColor[0] : colorDefault;
				string strName = m_listFontName.Count > 0 ? m_listFontName[0] : _defaultfont.lfFaceName;
				float fSize = m_listFontSize.Count > 0 ? m_listFontSize[0] : _defaultfont.lfHeight;
				FontStyle fontstyle = FontStyle.Regular;

                if (_format == "")
                {
                    // An empty format stores the current fontSize as the registry default.
                    ItiRegistry.Default.FontSize = fontSize;
                }

				m_listFontSize.Clear();
				m_listFontStyle.Clear();
				m_listFontName.Clear();
				m_listFontColor.Clear();
				m_listFontBound.Clear();

				_text = "";

				string strRTFText = _format;
                // With NoLinkData set, nothing is parsed, so _text and the lists stay empty.
                if (NoLinkData) strRTFText = "";
		
				if (strRTFText == "")
                {
                    _defaultfontsize = ItiApp.IsProcessCommandLine ? fontSize : ItiRegistry.Default.FontSize;
                }
		
				// Each pass cuts one chunk that runs from a backslash up to the next backslash or
				// the end. After the first pass the remainder starts with a backslash, so a chunk
				// is one tag followed by its literal text. For example, "\b\fs{12}AB" gives the
				// chunk "\b", which turns bold on and adds no text, then "\fs{12}AB", which sets
				// the size to 12 and adds "A" and "B" with bold and size 12.
				while(strRTFText.Length > 0)
				{
			
					int nBackSlash = Math.Max(0, strRTFText.IndexOf("\\"));
					int nNextBackSlash = strRTFText.IndexOf("\\", nBackSlash + 1);
					if(nNextBackSlash == -1)nNextBackSlash = strRTFText.Length;

					string strTag = strRTFText.Substring(nBackSlash, nNextBackSlash - nBackSlash);
			
					//////////////////////////////////////
					if(strTag.Length >= 6 && strTag.Substring(0, 6) == @"\font{")
					{
						strName = strTag.Substring(6, strTag.IndexOf("}") - 6);
						strTag	= strTag.Substring(strTag.IndexOf("}") + 1);
					}
					else
					if(strTag.Length >= 4 && strTag.Substring(0, 4) == @"\fs{")
					{
						fSize = System.Convert.ToSingle(strTag.Substring(4, strTag.IndexOf("}") - 4));
						strTag	= strTag.Substring(strTag.IndexOf("}") + 1);
					}
					else
					if(strTag.Length >= 4 && strTag.Substring(0, 4) == @"\cf{")
					{
						color = Color.FromArgb(
							Int32.Parse(strTag.Substring(4, 2), NumberStyles.HexNumber)
							,Int32.Parse(strTag.Substring(6, 2), NumberStyles.HexNumber)
							,Int32.Parse(strTag.Substring(8, 2), NumberStyles.HexNumber)
							,Int32.Parse(strTag.Substring(10, 2), NumberStyles.HexNumber));
						strTag = strTag.Substring(13);
					}
					else
					if(strTag.Length >= 7 && strTag.Substring(0, 7) == @"\ulnone" && (fontstyle & FontStyle.Underline) == FontStyle.Underline)
					{
						fontstyle &= ~FontStyle.Underline;
						strTag = strTag.Substring(7);
					}
					else
					if(strTag.Length >= 3 && strTag.Substring(0, 3) == @"\ul")
					{
						fontstyle |= FontStyle.Underline;
						strTag = strTag.Substring(3);
					}
					else
					if(strTag.Length >= 11 && strTag.Substring(0, 11) == @"\strikenone" && (fontstyle & FontStyle.Strikeout) == FontStyle.Strikeout)
					{
						fontstyle &= ~FontStyle.Strikeout;
						strTag = strTag.Substring(11);
					}
					else
					if(strTag.Length >= 7 && strTag.Substring(0, 7) == @"\strike")
					{
						fontstyle |= FontStyle.Strikeout;
						strTag = strTag.Substring(7);
					}
					else
					if(strTag.Length >= 6 && strTag.Substring(0, 6) == @"\bnone" && (fontstyle & FontStyle.Bold) == FontStyle.Bold)
					{
						fontstyle &= ~FontStyle.Bold;
						strTag = strTag.Substring(6);
					}
					else
					if(strTag.Length >= 2 && strTag.Substring(0, 2) == @"\b")
					{
						fontstyle |= FontStyle.Bold;
						strTag = strTag.Substring(2);
					}
					else
					if(strTag.Length >= 6 && strTag.Substring(0, 6) == @"\inone" && (fontstyle & FontStyle.Italic) == FontStyle.Italic)
					{
						fontstyle &= ~FontStyle.Italic;
						strTag = strTag.Substring(6);
					}
					else
					if(strTag.Length >= 2 && strTag.Substring(0, 2) == @"\i")
					{
						fontstyle |= FontStyle.Italic;
						strTag = strTag.Substring(2);
					}


					// The remainder restarts at the next backslash, so the loop ends once the last
					// chunk has been consumed.
					strRTFText = strRTFText.Substring(nNextBackSlash);
					if(strTag.Length > 0)
					{
						_text += strTag;
						// One entry is added per character, keeping the four lists the same length
						// as _text. Sizes are capped at 999.
						for(int i=0; i<strTag.Length; i++)
						{
							m_listFontSize.Add(Math.Min(999, fSize));
							m_listFontStyle.Add(fontstyle);
							m_listFontName.Add(strName);
							m_listFontColor.Add(color);
						}
					}
				}

				// A newline takes the size of the character that follows it, so the line break is
				// measured at the size of the line it starts. For sizes [10, 10(\n), 14] the
				// newline becomes 14. Consecutive newlines keep their own size.
				for(int i=0; i<_text.Length-1; i++)
				{
					if(_text.Substring(i, 1) == "\n" && _text.Substring(i+1, 1) != "\n")
						m_listFontSize[i] = m_listFontSize[i+1];
				}

			}
			catch(Exception ex)
			{
				// Any parse failure, such as a bad number or hex value, is logged and then passed
				// to ThrowOutException.
				ItiApp.WriteBJYLogFile(ex.ToString());
				this.ThrowOutException();
			}
		}
		/// <summary>
		/// Uses the same chunking as ParsingFormatString but tracks no state. Each recognised tag
		/// is dropped and the literal text is concatenated, so "\b\fs{9}12" returns "12".
		/// </summary>
		private string ParsingFormatText(string strSource)
		{
			strSource = strSource.Replace(Environment.NewLine, "\n");
			string strTemp = "";
			try
			{
				string strRTFText = strSource;
				string strTag = "";
				while(strRTFText.Length > 0)
				{
					int nBackSlash = Math.Max(0, strRTFText.IndexOf("\\"));
					int nNextBackSlash = strRTFText.IndexOf("\\", nBackSlash + 1);
					if(nNextBackSlash == -1)nNextBackSlash = strRTFText.Length;

					strTag = strRTFText.Substring(nBackSlash, nNextBackSlash - nBackSlash);
			
					//////////////////////////////////////
					if(strTag.Length >= 6 && strTag.Substring(0, 6) == @"\font{")
					{
						strTag	= strTag.Substring(strTag.IndexOf("}") + 1);
					}
					else
					if(strTag.Length >= 4 && strTag.Substring(0, 4) == @"\fs{")
					{
						strTag	= strTag.Substring(strTag.IndexOf("}") + 1);
					}
					else
					if(strTag.Length >= 4 && strTag.Substring(0, 4) == @"\cf{")
					{
						// Skips the fixed 13-character color tag, the same as in
						// ParsingFormatString.
						strTag = strTag.Substring(13);
					}
					else
					if(strTag.Length >= 7 && strTag.Substring(0, 7) == @"\ulnone")
					{
						strTag = strTag.Substring(7);
					}
					else
					if(strTag.Length >= 3 && strTag.Substring(0, 3) == @"\ul")
					{
						strTag = strTag.Substring(3);
					}
					else
					if(strTag.Length >= 11 && strTag.Substring(0, 11) == @"\strikenone")
					{
						strTag = strTag.Substring(11);
					}
					else
					if(strTag.Length >= 7 && strTag.Substring(0, 7) == @"\strike")
					{
						strTag = strTag.Substring(7);
					}
					else
					if(strTag.Length >= 6 && strTag.Substring(0, 6) == @"\bnone")
					{
						strTag = strTag.Substring(6);
					}
					else
					if(strTag.Length >= 2 && strTag.Substring(0, 2) == @"\b")
					{
						strTag = strTag.Substring(2);
					}
					else
					if(strTag.Length >= 6 && strTag.Substring(0, 6) == @"\inone")
					{
						strTag = strTag.Substring(6);
					}
					else
					if(strTag.Length >= 2 && strTag.Substring(0, 2) == @"\i")
					{
						strTag = strTag.Substring(2);
					}
					strRTFText = strRTFText.Substring(nNextBackSlash);
					if(strTag.Length > 0)
					{
						if(strSource.Length < 1 && strTag.Substring(0, 1) == "\n") strTag = strTag.Substring(1, strTag.Length - 1);
						strTemp += strTag;
					}
				}
				return strTemp;
			}
			catch(Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				this.ThrowOutException();				
			}
			return strTemp;
		}
		/// <summary>
		/// Only in Date text mode, the user text is stripped of its tags and rewrapped with the
		/// given font, size, style and color.
		/// </summary>
		public void UpdateUserText(float fFontSize, FontStyle fontstyle, string szFontName, Color color)
		{
			if(this.TextMode == ItiRectTextMode.Date)
				_usertext = MakingFormatText(ParsingFormatText(_usertext), fFontSize, fontstyle, szFontName, color);
		}
		/// <summary>
		/// All formatting arguments are constant for the whole string, so tags are only emitted at
		/// i == 0 and every later character is appended bare. The style comparison starts from
		/// Regular, so only the "on" forms of the requested styles appear. For example, "AB" at
		/// size 9 with Bold gives the font, size and color tags, then \b, then "AB". An empty
		/// source returns "" with no tags.
		/// </summary>
		public string MakingFormatText(string strSource, float fFontSize, FontStyle fontstyle, string szFontName, Color color)
		{
			if(strSource.Length < 1) return "";
			Color colorPrev = Color.FromArgb(0);
			//////////////////////////////////
			string strFontPrev = "";
			float fSizePrev = -1;
			FontStyle fontstylePrev = FontStyle.Regular;
			//////////////////////////////////
			string strTemp = "";
			try
			{
				for(int i=0; i<strSource.Length; i++)
				{
					if(szFontName != strFontPrev || i == 0)
					{
						strFontPrev = szFontName;
						strTemp = strTemp + "\\font{" + strFontPrev + "}";
					}
					if(fFontSize != fSizePrev || i == 0)
					{
						fSizePrev = fFontSize;
						strTemp = strTemp + "\\fs{" + System.Convert.ToString(fSizePrev) + "}";
					}
					if(color != colorPrev || i == 0)
					{
						colorPrev = color;
						// Writes alpha first, as eight hex digits, matching the order
						// ParsingFormatString reads back.
						strTemp = strTemp + "\\cf{" + String.Format("{0:X2}{1:X2}{2:X2}{3:X2}", colorPrev.A, colorPrev.R, colorPrev.G, colorPrev.B) + "}";
					}
					/////////////
					if(fontstyle != fontstylePrev || i == 0)
					{
						if((fontstyle & FontStyle.Bold) == FontStyle.Bold && (fontstylePrev & FontStyle.Bold) != FontStyle.Bold)
						{
							fontstylePrev |= FontStyle.Bold;
							strTemp += @"\b";
						}
						if((fontstyle & FontStyle.Bold) != FontStyle.Bold && (fontstylePrev & FontStyle.Bold) == FontStyle.Bold)
						{
							fontstylePrev &= ~FontStyle.Bold;
							strTemp += @"\bnone";
						}
						if((fontstyle & FontStyle.Italic) == FontStyle.Italic && (fontstylePrev & FontStyle.Italic) != FontStyle.Italic)
						{
							fontstylePrev |= FontStyle.Italic;
							strTemp += @"\i";
						}
						if((fontstyle & FontStyle.Italic) != FontStyle.Italic && (fontstylePrev & FontStyle.Italic) == FontStyle.Italic)
						{
							fontstylePrev &= ~FontStyle.Italic;
							strTemp += @"\inone";
						}
						if((fontstyle & FontStyle.Strikeout) == FontStyle.Strikeout && (fontstylePrev & FontStyle.Strikeout) != FontStyle.Strikeout)
						{
							fontstylePrev |= FontStyle.Strikeout;
							strTemp += @"\strike";
						}
						if((fontstyle & FontStyle.Strikeout) != FontStyle.Strikeout && (fontstylePrev & FontStyle.Strikeout) == FontStyle.Strikeout)
						{
							fontstylePrev &= ~FontStyle.Strikeout;
							strTemp += @"\strikenone";
						}
						if((fontstyle & FontStyle.Underline) == FontStyle.Underline && (fontstylePrev & FontStyle.Underline) != FontStyle.Underline)
						{
							fontstylePrev |= FontStyle.Underline;
							strTemp += @"\ul";
						}
						if((fontstyle & FontStyle.Underline) != FontStyle.Underline && (fontstylePrev & FontStyle.Underline) == FontStyle.Underline)
						{
							fontstylePrev &= ~FontStyle.Underline;
							strTemp += @"\ulnone";
						}
					}
					strTemp += strSource.Substring(i, 1);
				}
			}
			catch(Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				this.ThrowOutException();
			}
			return strTemp;
		}
		////////////////////////////////////////////////
		public double EvaluateFormula(string strFormula)
		{
			// NumberDecimalDigits is raised so the "N" format keeps the decimals of referenced
			// values.
			NumberFormatInfo nfi = (new CultureInfo("ja-JP", true)).NumberFormat;
			// Referenced values are substituted as text, so they must keep every decimal before
			// being parsed again.
			nfi.NumberDecimalDigits = 99;
			//////////////////////////////
			string strTemp = "";
			// References are "SF" in a label table and "SG" otherwise, followed by an index. Each
			// one ends at the next operator or bracket character, or at the end of the string.
			// Each reference is replaced by the referenced rect's value, and the loop repeats
			// until no prefix remains.
			while(strFormula.IndexOf(this.IsInLabelTable ? "SF" : "SG") >= 0)
			{
				int nIdxStart = strFormula.IndexOf(this.IsInLabelTable ? "SF" : "SG");
				int nIdxEnd = strFormula.IndexOfAny((ItiPrpRect.strOperator + ItiPrpRect.strBracketOpen + ItiPrpRect.strBracketClose).ToCharArray(), nIdxStart);
				if(nIdxEnd < 0) nIdxEnd = strFormula.Length;

				int nIndex = -1;
				// The index is read from after the two-letter prefix of the reference.
				nIndex = Convert.ToInt32(strFormula.Substring(nIdxStart + 2, nIdxEnd - nIdxStart - 2));
				/////////////////////////////////////////////////
				ItiRect rect = this.m_pDocument.GetItiRectFromFormulaIndex(nIndex);
				// A missing referenced object shows a message, clears this rect's formula and
				// makes this sub-expression evaluate to 0.
				if(rect == null)
				{
					MessageBox.Show("There is no Object.\nIt will clear formula.");
					this._formula = "";
					return 0;
				}
				double dRstFind = rect.EvaluateFormula();

				strTemp = dRstFind.ToString("N", nfi);
				// The "N" output can contain group separators, and it passes through
				// RemoveFormatNumber before being spliced into the formula text.
				RemoveFormatNumber(ref strTemp, this.m_bIsNumber);
				strFormula = strFormula.Substring(0, nIdxStart) + strTemp + strFormula.Substring(nIdxEnd, strFormula.Length - nIdxEnd);
			}

			// Splits at the lowest-precedence operator first, then '-', then '*', then '/'. The
			// last occurrence is used, so operators group to the left. For example, "8-3-2" splits
			// into "8-3" and "2", giving 5 - 2 = 3. The test nOpIdx > 0 leaves a sign at position
			// 0 to the final parse, so "-5" yields -5.
			int nOpIdx = strFormula.LastIndexOf("+");
			if(nOpIdx > 0)
				return EvaluateFormula(strFormula.Substring(0, nOpIdx)) + EvaluateFormula(strFormula.Substring(nOpIdx + 1, strFormula.Length - nOpIdx - 1));
			nOpIdx = strFormula.LastIndexOf("-");
			if(nOpIdx > 0)
				return EvaluateFormula(strFormula.Substring(0, nOpIdx)) - EvaluateFormula(strFormula.Substring(nOpIdx + 1, strFormula.Length - nOpIdx - 1));
			nOpIdx = strFormula.LastIndexOf("*");
			if(nOpIdx > 0)
				return EvaluateFormula(strFormula.Substring(0, nOpIdx)) * EvaluateFormula(strFormula.Substring(nOpIdx + 1, strFormula.Length - nOpIdx - 1));
			nOpIdx = strFormula.LastIndexOf("/");
			if(nOpIdx > 0)
				return EvaluateFormula(strFormula.Substring(0, nOpIdx)) / EvaluateFormula(strFormula.Substring(nOpIdx + 1, strFormula.Length - nOpIdx - 1));
			// A percent sign is simply removed and the rest is evaluated, so "50%" yields 50.
			nOpIdx = strFormula.LastIndexOf("%");
			if(nOpIdx > 0)
				return EvaluateFormula(strFormula.Substring(0, nOpIdx) + strFormula.Substring(nOpIdx + 1, strFormula.Length - nOpIdx - 1));
			try
			{
				double dRst = 0;
				// TryParse sets the result to 0 when the text does not parse, so unparsable
				// leftovers count as 0.
				double.TryParse(strFormula, out dRst);
				return dRst;
			}
			catch
			{
				return 0;
			}
		}
		private bool CheckIdxCross(string strFormula, List<int> nlstTree)
		{
			if(strFormula.Length < 1)return false;
			if(nlstTree.Count < 1) { Exception ex = new Exception("There is no a finding object."); throw ex; }
			string strTemp = strFormula;
			while(strTemp.Length > 0)
			{
				int nIdxStart = strTemp.IndexOf("n");
				if(nIdxStart < 0) return false;
				int nIdxEnd = strTemp.IndexOfAny("+-*/()&".ToCharArray(), nIdxStart);
				// The last reference runs to the end of the text. If another "n" follows it
				// without a terminator, the check stops with false.
				if(nIdxEnd < 0)
				{
					nIdxEnd = strTemp.Length;
					int nFindNext = strTemp.IndexOf("n", nIdxStart+1);
					if(nFindNext != -1 && nFindNext < nIdxEnd) return false;
				}
				int nIndex = -1;
				string strIndexTemp = null;
				try
				{
					// The index text and its terminator are removed before recursing, so the next
					// pass finds the following reference. A non-numeric index leaves nIndex at -1.
					// An exception while slicing is treated as a cross reference.
					strIndexTemp = strTemp.Substring(nIdxStart+1, nIdxEnd - nIdxStart-1);
					if(ItiApp.IsNumeric(strIndexTemp, true)) nIndex = Convert.ToInt32(strIndexTemp);
					//////////////////////
					if(nIdxEnd >= strTemp.Length) strTemp = "";
					else strTemp = strTemp.Remove(0, nIdxEnd + 1);
				}
				catch
				{
					return true;
				}

				if(nIndex == nlstTree[0]) return true;
				if(nlstTree.IndexOf(nIndex) >= 0) { Exception ex = new Exception("There is another cross reference link object."); throw ex; }
				////////////////////////////
				List<int> nlstNext = new List<int>();
				nlstNext.AddRange(nlstTree);
				nlstNext.Add(nIndex);
				ItiRect pItiRect = m_pDocument.GetItiRectFromFormulaIndex(nIndex);
				if(pItiRect == null) return false;
				if(CheckIdxCross(pItiRect.Formula, nlstNext)) return true;
			}
			return false;
		}
		////////////////////////////////////////////////
		public string MakeFormatNumber()
		{
			try
			{
				double dValue = 0;
				
				// A division-error marker produces no text and leaves _format untouched.
				if(this.m_strNumerical == "#DIV/0!") return "";

				string strTemp = m_strNumerical;
                if (TableFieldIndex != -1 && !IsTableCellNumber)
                {
                    RemoveFormatNumber(ref strTemp, m_bIsNumber);
                    return "";
                }
				// Outside Formula mode, text that RemoveFormatNumber rejects only triggers an
				// auto-size, if that is enabled, and returns "".
				if(this.TextMode != ItiRectTextMode.Formula && RemoveFormatNumber(ref strTemp, m_bIsNumber) == false)
				{
					if(_bautofontsize)
						this.AutoSizingFont();
					return "";
				}

				string strSource = "";
				////////////////////////////////////
				if(strTemp.IndexOf("@@@") < 0)
				{
					double.TryParse(strTemp, out dValue);
					// The enum value is the number of decimal places. Round rounds half away from
					// zero. CutDown and CutUp scale by 10^n, floor or ceil, then scale back. For
					// example, 1.234 with 2 places and CutUp gives 123.4, then 124, then 1.24. Any
					// other method leaves the value unchanged.
					if(m_enumNumPoint != ItiNumPoint.NumPointAuto)
					{
						if(m_enumRound == ItiRoundMethod.Round)
							dValue = Math.Round(dValue, (int)m_enumNumPoint, MidpointRounding.AwayFromZero);
						else
						{
							double dMul = Math.Pow(10, (int)m_enumNumPoint);
							dValue *= dMul;
							switch(m_enumRound)
							{
								case ItiRoundMethod.CutDown: dValue = Math.Floor(dValue); break;
								case ItiRoundMethod.CutUp: dValue = Math.Ceiling(dValue); break;
							}
							dValue /= dMul;
						}
					}
					// With hide-zero on, a literal "0" clears the displayed format and returns "0"
					// without the layout steps below.
					if(dValue == 0 && m_bHideZero && strTemp == "0")
					{
						this._format = "";
						this.ParsingFormatString();
						return "0";
					}
				}
				else
				{
					m_strNumerical = m_strNumerical.Replace("@@@", "");
				}

				NumberFormatInfo nfi = (new CultureInfo("ja-JP", true)).NumberFormat;
				if(m_bUseComma == false) nfi.NumberGroupSeparator = "";
				if(m_enumNumPoint != ItiNumPoint.NumPointAuto)
					nfi.NumberDecimalDigits = (int)m_enumNumPoint;
				else
					nfi.NumberDecimalDigits = 99;

				strSource = dValue.ToString("N", nfi);
				
				if(strTemp.IndexOf("@@@") > 0)
				{
					strTemp = strTemp.Replace("@@@", "");
					strSource = strTemp;
				}
				// Auto precision formats with 99 decimals and then trims trailing zeros and the
				// separator from the fraction only. For example, "1.5000" becomes "1.5" and
				// "2.000" becomes "2". The IndexOf(...) > 0 test keeps integer zeros such as
				// "100".
				if(m_enumNumPoint == ItiNumPoint.NumPointAuto)
				{
					while(strSource.Length > 1 && strSource.IndexOf(nfi.NumberDecimalSeparator) > 0 && (strSource.EndsWith(nfi.NativeDigits[0]) || strSource.EndsWith(nfi.NumberDecimalSeparator)))
						strSource = strSource.Substring(0, strSource.Length - 1);
				}

				// The currency symbol is only prefixed to non-negative values. The display format
				// is only rewritten when there is a formula or the value is below 10^15.
				if(m_enumCurrencyIdx != ItiCurrencySign.None)
				{
					float fNum = 0;
					if(m_bUseComma)
						float.TryParse(strSource.Replace(",", ""), out fNum);
					else
						float.TryParse(strSource, out fNum);

					if(fNum >= 0)
						strSource = System.Convert.ToString(CurrencySign[(int)m_enumCurrencyIdx]) + strSource;
				
					if(this._formula.Length > 0 || dValue < Math.Pow(10, 15))
					{
						this._format = UnifiedTextFormat(strSource);
					}
				}
				else if(m_enumNumPoint != ItiNumPoint.NumPointAuto || m_bUseComma)
				{
					this._format = UnifiedTextFormat(strSource);
				}
				else if(this._formula.Length > 0 || dValue < Math.Pow(10, 15))
				{
					this._format = this.UnifiedTextFormat(this.m_strNumerical);
				}

				/////////////////////////////									
				this.ParsingFormatString();
				/////////////////////////////

                if (_bautofontsize)
                {
                    this.AutoSizingFont();
                    m_listTempFont = null;
                    if (this.m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();

                        // One font entry is made per character. Consecutive characters with equal
                        // sizes share the previous entry, since only size is compared. Vertical
                        // text uses the "@"-prefixed face name, and the size is converted to an
                        // int.
                        for (int i = 0; i < this._text.Length; i++)
                        {
                            if (i >= 1 && this.m_listFontSize[i] == this.m_listFontSize[i - 1]) m_listTempFont.Add(m_listTempFont[i - 1]);
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont((this._bvertical ? "@" : "") + this.m_listFontName[i], System.Convert.ToInt32(this.m_listFontSize[i]), this.m_listFontStyle[i]));
                            }
                        }
                        ///////////////////////////////////////////////////////
                    }
                    // Auto-size runs before the fonts are built, so they reflect the adjusted
                    // sizes used by ArrangeText.
                    this.ArrangeText();
                    if (m_listTempFont != null)
                    {
                        // Shared entries refer to the same ItiFont, and zeroing the handle after
                        // the first DeleteObject stops later entries from deleting it again.
                        foreach (ItiFont hFont in m_listTempFont)
                        {
                            if (hFont.hFont != IntPtr.Zero)
                            {
                                GDI.DeleteObject(hFont.hFont);
                                hFont.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                    return strSource;
                }
                //==========================================================
                m_listTempFont = null;
                if (this.m_listFontSize.Count > 0)
                {
                    m_listTempFont = new List<ItiFont>();

                    for (int i = 0; i < this._text.Length; i++)
                    {
                        if (i >= 1 && this.m_listFontSize[i] == this.m_listFontSize[i - 1]) m_listTempFont.Add(m_listTempFont[i - 1]);
                        else
                        {
                            m_listTempFont.Add(ItiFont.CreateItiFont((this._bvertical ? "@" : "") + this.m_listFontName[i], System.Convert.ToInt32(this.m_listFontSize[i]), this.m_listFontStyle[i]));
                        }
                    }
                    ///////////////////////////////////////////////////////
                }
                // Without auto-size, the order is: measure sizes, confirm the region, then arrange
                // the text using the temporary fonts.
                if (this._bautofontsize == false)
                {
                    this.MeasureFontSize();
                    this.ConfirmRegion();
                    this.ArrangeText();
                }
                if (m_listTempFont != null)
                {
                    foreach (ItiFont hFont in m_listTempFont)
                    {
                        if (hFont.hFont != IntPtr.Zero)
                        {
                            GDI.DeleteObject(hFont.hFont);
                            hFont.hFont = IntPtr.Zero;
                        }
                    }
                    m_listTempFont.Clear();
                }
                m_listTempFont = null;
                return strSource;

			}
			catch(Exception ex)
			{
				// Unlike the parsers, a failure here is only logged and yields "".
				ItiApp.WriteBJYLogFile(ex.ToString());
				return "";
			}
		}
		/// <summary>
		/// Reverses ParsingFormatString. A tag is emitted only where a character's name, size,
		/// color or style differs from the previous one, and every tag is forced at i == 0. For
		/// example, "AB" at sizes 10 and 12 gives font, \fs{10}, color, "A", then \fs{12} and "B".
		/// </summary>
		private string MakingFormatString()
		{
			if(_text.Length < 1) return "";
			Color colorPrev = Color.Empty;
			//////////////////////////////////
			string strFontPrev = "";
			float fSizePrev = -1;
			FontStyle fontstylePrev = FontStyle.Regular;
			//////////////////////////////////
			string strTemp = "";
			try
			{
                int nFrom = 0;
                int nTo = _text.Length;
                // A user-text table field with a prefix and suffix writes only the characters
                // between them. When nFrom > 0 the i == 0 test never fires, so the first character
                // gets tags only by differing from the start values above.
                if (_isForUserText && this._tablefieldindex != -1 && _usePreSuffix)
                {
                    nFrom = _prefixText.Length;
                    nTo = _text.Length - _suffixText.Length;
                }
                for (int i = nFrom; i < nTo; i++)
				{
					if(m_listFontName[i] != strFontPrev || i == 0)
					{
						strFontPrev = m_listFontName[i];
						strTemp = strTemp + @"\font{" + strFontPrev + "}";
					}
					if(m_listFontSize[i] != fSizePrev || i == 0)
					{
						fSizePrev = m_listFontSize[i];
						strTemp = strTemp + @"\fs{" + System.Convert.ToString(fSizePrev) + "}";
					}
					if(m_listFontColor[i] != colorPrev || i == 0)
					{
						colorPrev = m_listFontColor[i];
						strTemp = strTemp + @"\cf{" + String.Format("{0:X2}{1:X2}{2:X2}{3:X2}", colorPrev.A, colorPrev.R, colorPrev.G, colorPrev.B) + "}";
					}
					if(m_listFontStyle[i] != fontstylePrev || i == 0)
					{
						// The style is reconciled flag by flag against the last emitted state. An
						// "on" tag is written when a style turns on and a "none" tag when it turns
						// off, matching what ParsingFormatString accepts.
						if((m_listFontStyle[i] & FontStyle.Bold) == FontStyle.Bold && (fontstylePrev & FontStyle.Bold) != FontStyle.Bold)
						{
							fontstylePrev |= FontStyle.Bold;
							strTemp += @"\b";
						}
						if((m_listFontStyle[i] & FontStyle.Bold) != FontStyle.Bold && (fontstylePrev & FontStyle.Bold) == FontStyle.Bold)
						{
							fontstylePrev &= ~FontStyle.Bold;
							strTemp += @"\bnone";
						}
						if((m_listFontStyle[i] & FontStyle.Italic) == FontStyle.Italic && (fontstylePrev & FontStyle.Italic) != FontStyle.Italic)
						{
							fontstylePrev |= FontStyle.Italic;
							strTemp += @"\i";
						}
						if((m_listFontStyle[i] & FontStyle.Italic) != FontStyle.Italic && (fontstylePrev & FontStyle.Italic) == FontStyle.Italic)
						{
							fontstylePrev &= ~FontStyle.Italic;
							strTemp += @"\inone";
						}
						if((m_listFontStyle[i] & FontStyle.Strikeout) == FontStyle.Strikeout && (fontstylePrev & FontStyle.Strikeout) != FontStyle.Strikeout)
						{
							fontstylePrev |= FontStyle.Strikeout;
							strTemp += @"\strike";
						}
						if((m_listFontStyle[i] & FontStyle.Strikeout) != FontStyle.Strikeout && (fontstylePrev & FontStyle.Strikeout) == FontStyle.Strikeout)
						{
							fontstylePrev &= ~FontStyle.Strikeout;
							strTemp += @"\strikenone";
						}
						if((m_listFontStyle[i] & FontStyle.Underline) == FontStyle.Underline && (fontstylePrev & FontStyle.Underline) != FontStyle.Underline)
						{
							fontstylePrev |= FontStyle.Underline;
							strTemp += @"\ul";
						}
						if((m_listFontStyle[i] & FontStyle.Underline) != FontStyle.Underline && (fontstylePrev & FontStyle.Underline) == FontStyle.Underline)
						{
							fontstylePrev &= ~FontStyle.Underline;
							strTemp += @"\ulnone";
						}
					}
					strTemp += _text.Substring(i, 1);
				}
			}
			catch(Exception ex)
			{
				ItiApp.WriteBJYLogFile(ex.ToString());
				this.ThrowOutException();
			}
			return strTemp;
		}
	}
}
