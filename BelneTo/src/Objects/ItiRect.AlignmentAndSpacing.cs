/*
 * Recomputes a drawn rectangle's text when its formula, text alignment, line or character spacing,
 * or fixed table cell changes. The Formula setter checks for duplicate references, rewrites the
 * expression, stores it in a hidden formula sheet at row Index-1, then reads the computed result
 * back into m_strNumerical and formats it. The alignment and spacing setters share one sequence:
 * build a temporary per-character font list from m_listFontSize, m_listFontName and
 * m_listFontStyle, call ArrangeText, then delete the GDI handles and drop the list. Failures in
 * the Formula setter surface as an Exception whose InnerException message carries a resource
 * string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using FarPoint.Win.Spread;
using BelneTo.Properties;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

using Win32;
using Itipro;
using ItiProLib.Types;


namespace BelneTo.Objects
{
	#region ---- Class ItiRect ----

	/// <summary>
	/// Class ItiRect. 
	/// </summary>
	internal partial class ItiRect : ItiDrawObject
	{
		#region ---- Implementation ----

		#region --- 속성(Frame) ---
		/// <summary>
		/// 개체의 변하지 않는 원 문자열을 가져오거나 설정하는 변수이다.
		/// </summary>
		public string Formula
		{
			get { return _formula; }
			set
			{
        // Command-line runs use ItiApp.fpSheetForFormula and interactive runs use the main frame's
        // sheet; when neither exists the setter returns before anything is stored, so _formula
        // keeps its old value.
        FarPoint.Win.Spread.SheetView sheetForFormula =
          !ItiApp.IsProcessCommandLine
            ? ItiApp.MainFrame.SheetForFormula
            : ItiApp.fpSheetForFormula;
        if (sheetForFormula == null) return;

        // check duplicate reference.
        try
        {
          // The list is seeded with this object's own Index and handed to CheckIdxCross together
          // with the new formula text.
          List<int> l = new List<int>();
          l.Add(Index);

          // The duplicate-reference check runs only when the main frame has a document with a
          // background image; otherwise this block does nothing.
          if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null &&
              ItiApp.MainFrame.Document.BackgroundImage != null)
          {
            bool bDup = CheckIdxCross(value, l);
            if (bDup)
            {
              // The outer message is empty; callers read InnerException.Message to get the
              // resource text.
              throw (new System.Exception("", new System.Exception(Resources.DuplicateReferenceObject)));
            }
          }

        }
        catch (Exception e)
        {
          // Any failure here clears the numeric text and TextFormat before rethrowing, and an
          // inner message such as the duplicate-reference text is carried through to the caller.
          m_strNumerical = TextFormat = "";
          if (e.InnerException != null)
            throw (new System.Exception("", new System.Exception(e.InnerException.Message)));
          else
            throw (new System.Exception("", new System.Exception(Resources.NullReferenceObject)));   // e.g. e.InnerException == null
        }

        // An empty assignment leaves the table field index, the date format and the user text
        // untouched.
        if (value != "")
        {
          _tablefieldindex = -1;  // When a non-empty value was assigned, the table field was not used.
          _datetimeformat = "";   // don't use ('#/D8' ~ ) or ('@yyyy' ~ ), when a non-empty value is assigned. 
          if (TextMode == ItiRectTextMode.Text) _usertext = _format;
        }

        // Each object owns row Index-1 of the formula sheet, in column 499 for label-table objects
        // and column 500 otherwise, so the two kinds write different cells for the same Index.
        int nFormulaColumn = IsInLabelTable ? 499 : 500;

        try
        {

          // _formula is stored before the sheet is touched, which is why the catch below resets it
          // to "" when a later step fails.
          _formula = value;
          // && binds tighter than ||, so this reads as (command line with a tab document) or
          // (interactive with a document).
          if (ItiApp.IsProcessCommandLine && ItiApp.itiDoc.TabDocument != null ||
              !ItiApp.IsProcessCommandLine && ItiApp.MainFrame.Document != null)   // ignore calculation while no tabDoc
          {
            string sOrg_value = RegulateFormula(_formula);

            // The pattern finds a lowercase n, then digits, then an operator or comma, e.g. "n3+";
            // on any match, Replace swaps every lowercase n in the whole string for SF (label
            // table) or SG.
            Regex rexCheck = new Regex(@"n[0-9]+[-+*/&,]+");

            if (rexCheck.IsMatch(sOrg_value))
              sOrg_value = sOrg_value.Replace(@"n", IsInLabelTable ? "SF" : "SG");

            string sConvert_value;
            // Splits on the ASCII &; a segment longer than two characters wrapped in single quotes
            // is replaced by the segment at the same position in the raw value, so quoted text
            // stays exactly as typed rather than as RegulateFormula returned it. The positional
            // lookup assumes value splits into at least as many pieces.
            if (sOrg_value.IndexOf(@"&") > -1)
            {
              char[] splitChar = { '&' };
              string[] orgFormula = sOrg_value.Split(splitChar);
              string[] origvalue = value.Split(splitChar);

              string tmpValue = "";
              int nIdx = 0;
              foreach (string v in orgFormula)
              {
                nIdx++;
                // An empty segment, from "&&" or a leading or trailing &, adds only the separator
                // back.
                if (v == "")
                  tmpValue += @"&";
                else if (v.Length > 2 && v.Substring(0, 1) == @"'" && v.Substring(v.Length - 1, 1) == @"'")
                {
                  tmpValue += origvalue[nIdx - 1];
                  tmpValue += @"&";
                }
                else
                {
                  tmpValue += v;
                  tmpValue += @"&";
                }
              }
              // Every segment appended a trailing separator, so the last character is dropped;
              // segments "a" and "b" give "a&b&", then "a&b".
              sOrg_value = tmpValue.Substring(0, tmpValue.Length - 1);
            }

            // The same restoration is repeated for the full-width ampersand ＆; this loop has no
            // length check, so a one-character segment "'" also counts as quoted.
            if (sOrg_value.IndexOf(@"＆") > -1)
            {
              char[] splitChar = { '＆' };
              string[] orgFormula = sOrg_value.Split(splitChar);
              string[] origvalue = value.Split(splitChar);

              string tmpValue = "";
              int nIdx = 0;
              foreach (string v in orgFormula)
              {
                nIdx++;
                if (v == "")
                  tmpValue += @"＆";
                else if (v.Substring(0, 1) == @"'" && v.Substring(v.Length - 1, 1) == @"'")
                {
                  tmpValue += origvalue[nIdx - 1];
                  tmpValue += @"＆";
                }
                else
                {
                  tmpValue += v;
                  tmpValue += @"＆";
                }
              }
              sOrg_value = tmpValue.Substring(0, tmpValue.Length - 1);
            }

            // The pattern matches a lowercase t followed by column letters and row digits, e.g.
            // "tA1"; each match is replaced by whatever getCellName returns for it.
            Regex rex = new Regex(@"t(?<cell>[A-Z]+[0-9]+?)+");
            sConvert_value = rex.Replace(
              sOrg_value,
              new MatchEvaluator(this.getCellName));

            // When the conversion yields empty text from non-empty input, the unconverted text is
            // used instead.
            if (sConvert_value == "" && sOrg_value != "") sConvert_value = sOrg_value;


            // An empty formula clears the formula, the text and the value of this object's cell.
            if (_formula == "")
            {
              sheetForFormula.SetFormula(Index - 1, nFormulaColumn, "");
              sheetForFormula.SetText(Index - 1, nFormulaColumn, "");
              sheetForFormula.SetValue(Index - 1, nFormulaColumn, (string)null);

            }
            else
            {
              // formula 가 바뀌면 새로운 공식을 지정했기 때문에 dependancy를 바굴 필요가 있다
              // Formula->SetValue하면 dependancy가 변경된다.
              string sSetFormula = sOrg_value;	// keep the original
              // Single quotes become double quotes, so string literals typed with ' reach the
              // sheet in its "..." form; cell references are then converted again with
              // getCellName.
              sConvert_value = sSetFormula.Replace("'", @"""");
              sConvert_value = rex.Replace(
                sConvert_value,
                new MatchEvaluator(this.getCellName));
              // The ^?^ marker becomes a line break before the formula is handed to the sheet.
              sConvert_value = sConvert_value.Replace("^?^", "\n");
              sConvert_value = sConvert_value.Replace("^?^", @"\");
              sConvert_value = sConvert_value.Replace("^?^", "'");

              // Outer sheet에 쓰지 않고 Geometric sheet로만 표시하였다.
              sheetForFormula.SetFormula(Index - 1, nFormulaColumn, sConvert_value);
            }
          }
        }
        catch (Exception ex)
        {
          // On failure the formula and numeric text are cleared and TextFormat falls back to the
          // user text; an OverflowException is reported as InvalidNumRange and any other exception
          // as InvalidFormula.
          _formula = m_strNumerical = "";
          TextFormat = _usertext;
          if (ex is System.OverflowException) // 정상적인 Overflow 예외임 
            throw (new System.Exception("", new System.Exception(Resources.InvalidNumRange)));
          else
            throw (new System.Exception("", new System.Exception(Resources.InvalidFormula)));
        }


        // Outer sheet 사용금지 
        if (_formula != "" &&
            (ItiApp.IsProcessCommandLine && ItiApp.itiDoc.TabDocument != null ||
             !ItiApp.IsProcessCommandLine && ItiApp.MainFrame.Document != null))
        {    // 수식에 의한 값이 있는 경우에만
          // Reading back the result only happens when a non-empty formula was stored under the
          // same document condition as above.
          try
          {
            // GetValue returns the sheet's evaluated result and GetFormula returns the stored
            // formula text, which is used below to test for &.
            string value1 = Convert.ToString(sheetForFormula.GetValue(Index - 1, nFormulaColumn));
            string origvalue = Convert.ToString(sheetForFormula.GetFormula(Index - 1, nFormulaColumn));

            // A ^?^ marker in the computed result is turned back into a double quote.
            value1 = value1.Replace("^?^", "\"");

            // Small-number reformatting is skipped when the stored formula contains an ASCII &,
            // since the result is then text.
            if (origvalue.IndexOf(@"&") < 0) // 확장 문자 사용 유무,& 수식이 있으면 정상 전환
            {
              double value_temp = 0;
              // Only a value the sheet returns as a string is parsed; anything else leaves
              // value_temp at 0, which skips the block below.
              double.TryParse(sheetForFormula.GetValue(Index - 1, nFormulaColumn) as string, out value_temp);

              if (value_temp != 0 && Math.Abs(value_temp) <= Math.Pow(10, -4)) // reformating for small number.
              {
                // Shifting by ±1 keeps ToString("r") out of exponent form. For 0.00005: 1.00005
                // becomes "1.00005", then "0.00005". For -0.00005: "-1.00005" becomes "-" + "0" +
                // ".00005". A value too small to change 1.0, such as 1e-20, ends up as "0".
                value_temp = value_temp + 1.0 * Math.Abs(value_temp) / value_temp;
                value1 = value_temp.ToString("r");
                value1 = (value_temp > 0) ? "0" + value1.Substring(1) : value1[0] + "0" + value1.Substring(2);
              }
            }


            // Sheet errors look like "#DIV/0!" or "#NAME?", starting with # and ending in ! or ?.
            // TextFormat is rebuilt from the previous m_strNumerical, because the new result is
            // only assigned after this check. The new formula stays in _formula and in the sheet
            // cell.
            if (value1.Length > 0 && value1[0] == '#' && (value1[value1.Length - 1] == '!' || value1[value1.Length - 1] == '?'))
            {
              TextFormat = UnifiedTextFormat(m_strNumerical);
              throw (new System.Exception("", new System.Exception(Resources.InvalidFormula)));
            }

            m_strNumerical = value1;

            if (m_strNumerical != "#DIV/0!")
            {
              // When the formula starts with a format number, MakeFormatNumber must return
              // non-empty text or a plain Exception is thrown.
              if (RemoveFormatNumber(ref m_strNumerical, true))		// formula가 포맷 번호로 시작한다. 포맷번호만 남는다.
              {
                if ("" == MakeFormatNumber()) throw (new System.Exception());
              }
              else
              {
                // checking for valid Formula is not spread default errors.
                if (m_strNumerical.Length > 0 && m_strNumerical[0] == '#' && (m_strNumerical[m_strNumerical.Length - 1] == '!' || m_strNumerical[m_strNumerical.Length - 1] == '?'))
                {
                  // The error text is cleared so it is never kept as the numeric value.
                  m_strNumerical = "";
                  throw (new System.Exception());
                }

                // 공식이 일반숫자면 포맷않고 그냥 사용한다.
                if (m_strNumerical == "")
                {
                  // An empty result is shown as "0"; TextFormat is refreshed only while a file is
                  // not being reloaded.
                  m_strNumerical = "0";
                  if (!ItiApp.IsRefresingFile) TextFormat = UnifiedTextFormat(m_strNumerical);
                }
                else
                {
                  // IndexOf > 0 means an & appears after the first character; the computed text
                  // then gets the "@@@" suffix before formatting.
                  if (origvalue.IndexOf(@"&") > 0)
                    m_strNumerical = value1 + @"@@@";

                  if ("" == MakeFormatNumber()) throw (new System.Exception());
                }
              }
            }
          }
          catch
          {
            // Rethrowing with a bare throw keeps the original exception and stack unchanged.
            throw;
          }
        }
        else
          TextFormat = _usertext;

			}
        }
        #endregion

        #region --- Graphics ---
		/// <summary>
		/// Creates the Graphics once and caches it in m_grpOneself. In interactive mode with a
		/// document it comes from the workspace control; otherwise it comes from a new Form that is
		/// never shown here. Later calls return the cached object whichever source made it.
		/// </summary>
		private Graphics GetGraphics()
		{
			if(m_grpOneself == null) {
				if(!ItiApp.IsProcessCommandLine && ItiApp.MainFrame.Document != null)
					m_grpOneself = ItiApp.MainFrame.Workspace.CreateGraphics();
				else
				{
					Form f = new Form();
					m_grpOneself = f.CreateGraphics();
				}
			}
			return m_grpOneself;
		}
        #endregion


        #region ---- Text Property ----
        /// <summary>
        /// 개체의 가로 정렬에 대한 정렬 값을 List로 가져오거나 설정하는 변수이다.
        /// </summary>
        public ItiTextAlignment AlignTextHorizon
        {
            set
            {
                // The new value is stored first, so ArrangeText below sees it.
                _enumHorzontal = value;

                m_listTempFont = null;
                // One ItiFont is built per character of _text, so the font lists must be at least
                // _text.Length long. A character whose size, name and style match the previous one
                // reuses that instance. The "@" prefix selects the GDI vertical-writing face when
                // the text is vertical.
                if (m_listFontSize.Count > 0)
                {
                    m_listTempFont = new List<ItiFont>();
                    for (int i = 0; i < _text.Length; i++)
                    {
                        if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] &&
                            m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            m_listTempFont.Add(m_listTempFont[i - 1]);
                        else
                            m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                    }
                }

                // ArrangeText runs while the temporary fonts exist; they are released right after.
                ArrangeText();
                if (m_listTempFont != null)
                {
                    // Shared entries are the same object, so after the first DeleteObject their
                    // hFont is already zero and no handle is deleted twice.
                    foreach (ItiFont ii in m_listTempFont)
                    {
                        if (ii.hFont != IntPtr.Zero)
                        {
                            GDI.DeleteObject(ii.hFont);
                            ii.hFont = IntPtr.Zero;
                        }
                    }

                    m_listTempFont.Clear();
                }
                // Setting the list to null keeps later code from seeing freed handles.
                m_listTempFont = null;

                // With a fixed character count and auto font size, every size is set to the first
                // one, AutoSizingFont recomputes the sizes, and the fonts are rebuilt and arranged
                // again.
                if (IsFixCharNum && FontAutoSize)
                {
                    // For example, sizes [12, 10, 8] become [12, 12, 12] before auto sizing runs.
                    for (int i = 1; i < m_listFontSize.Count; i++)
                        m_listFontSize[i] = m_listFontSize[0];
                    AutoSizingFont();

                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] &&
                                m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            else
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                        }
                    }

                    ArrangeText();
                    if (m_listTempFont != null)
                    {
                        foreach (ItiFont ii in m_listTempFont)
                        {
                            if (ii.hFont != IntPtr.Zero)
                            {
                                GDI.DeleteObject(ii.hFont);
                                ii.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;

                }
            }
            get { return _enumHorzontal; }
        }

        /// <summary>
        /// 개체의 수직 정렬에 대한 정렬 값을 List로 가져오거나 설정하는 변수이다.
        /// </summary>
        public ItiTextAlignment AlignTextVertical
        {
            set
            {
                // The same build, arrange and release sequence as the horizontal setter, storing
                // the vertical alignment instead.
                _enumVertical = value;

                m_listTempFont = null;
                if (m_listFontSize.Count > 0)
                {
                    m_listTempFont = new List<ItiFont>();
                    for (int i = 0; i < _text.Length; i++)
                    {
                        if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] &&
                            m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            m_listTempFont.Add(m_listTempFont[i - 1]);
                        else
                            m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                    }
                }

                ArrangeText();
                if (m_listTempFont != null)
                {
                    foreach (ItiFont ii in m_listTempFont)
                    {
                        if (ii.hFont != IntPtr.Zero)
                        {
                            GDI.DeleteObject(ii.hFont);
                            ii.hFont = IntPtr.Zero;
                        }
                    }

                    m_listTempFont.Clear();
                }
                m_listTempFont = null;

                // Equalizes and auto-sizes the fonts and arranges again, exactly as the horizontal
                // setter does.
                if (IsFixCharNum && FontAutoSize)
                {
                    for (int i = 1; i < m_listFontSize.Count; i++)
                        m_listFontSize[i] = m_listFontSize[0];
                    AutoSizingFont();

                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] &&
                                m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            else
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                        }
                    }

                    ArrangeText();
                    if (m_listTempFont != null)
                    {
                        foreach (ItiFont ii in m_listTempFont)
                        {
                            if (ii.hFont != IntPtr.Zero)
                            {
                                GDI.DeleteObject(ii.hFont);
                                ii.hFont = IntPtr.Zero;
                            }
                        }
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
            }
            get { return _enumVertical; }
        }

        #endregion

        #region ---- Indent Property ----

        /// <summary>
        /// 개체의 실체 값에 들여쓰기 값을(행간) 가져오거나 설정하는 변수이다.
        /// </summary>
        public float LineSpace
        {
            set
            {
                // The old spacing is kept so that an increase can be rolled back.
                float ovalue = _linespace;
                _linespace = value;
                if (_bautofontsize)
                {
                    AutoSizingFont();
                    // If the spacing grew and auto-sizing pushed the first font size down to 4 or
                    // below, the old spacing is restored and the sizes are recomputed. For
                    // example, 2.0 to 3.0 giving size 4.0 reverts to 2.0.
                    if (ovalue < value && m_listFontSize.Count > 0 && m_listFontSize[0] <= 4.0f)
                    {		// system minimum font size
                        _linespace = ovalue;
                        AutoSizingFont();
                    }
                    else
                    {
                        // Otherwise the text is rearranged with the auto-sized fonts.
                        m_listTempFont = null;
                        if (m_listFontSize.Count > 0)
                        {
                            m_listTempFont = new List<ItiFont>();
                            for (int i = 0; i < _text.Length; i++)
                            {
                                if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] &&
                                    m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                                    m_listTempFont.Add(m_listTempFont[i - 1]);
                                else
                                    m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }

                        ArrangeText();
                        if (m_listTempFont != null)
                        {
                            foreach (ItiFont ii in m_listTempFont)
                            {
                                if (ii.hFont != IntPtr.Zero)
                                {
                                    GDI.DeleteObject(ii.hFont);
                                    ii.hFont = IntPtr.Zero;
                                }
                            }

                            m_listTempFont.Clear();
                        }
                        m_listTempFont = null;
                    }
                }
                else
                {
                    // Without auto size, the fonts are rebuilt at their current sizes.
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] &&
                                m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            else
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                        }
                    }

                    // Measuring comes first, then ConfirmRegion, then ArrangeText; CharDistance
                    // uses the same order.
                    if (!_bautofontsize)
                    {
                        /////////// making ArrangeField -> measure font size
                        MeasureFontSize();

                        ConfirmRegion();
                        /////////// calc and arrange field
                        ArrangeText();
                    }
                    // The handles are released the same way in every branch.
                    if (m_listTempFont != null)
                    {
                        foreach (ItiFont ii in m_listTempFont)
                        {
                            if (ii.hFont != IntPtr.Zero)
                            {
                                GDI.DeleteObject(ii.hFont);
                                ii.hFont = IntPtr.Zero;
                            }
                        }

                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
            }
            get { return _linespace; }
        }


        /// <summary>
        /// 개체의 실체 값에 간격(열간) 값을 가져오거나 설정하는 변수이다.  
        /// </summary>
        public float CharDistance
        {
            set
            {
                // The old distance is kept for the rollbacks below.
                float ovalue = _chardis;
                _chardis = value;
                if (_bautofontsize)
                {
                    AutoSizingFont();
                    // The overflow flag is read after AutoSizingFont; when the region overflows
                    // and the distance grew, only the old value is restored and nothing is
                    // rearranged.
                    if (m_bIsOverRegion && _chardis > ovalue)
                    {
                        _chardis = ovalue; // Font가 변하지 않고, Over Region true이면 사이즈는 바꾸지 않는다.
                    }
                    else if (ovalue < value && m_listFontSize.Count > 0 && m_listFontSize[0] <= 4.0f)
                    {		// system minimum font size
                        // As in LineSpace, an increase that drove the first font size to 4 or
                        // below is undone and the fonts are sized again.
                        _chardis = ovalue;
                        AutoSizingFont();
                    }
                    else
                    {
                        // With an accepted value, the auto-sized fonts are used to rearrange the
                        // text.
                        m_listTempFont = null;
                        if (m_listFontSize.Count > 0)
                        {
                            m_listTempFont = new List<ItiFont>();
                            for (int i = 0; i < _text.Length; i++)
                            {
                                if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] &&
                                    m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                                    m_listTempFont.Add(m_listTempFont[i - 1]);
                                else
                                    m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }

                        ArrangeText();
                        if (m_listTempFont != null)
                        {
                            foreach (ItiFont ii in m_listTempFont)
                            {
                                if (ii.hFont != IntPtr.Zero)
                                {
                                    GDI.DeleteObject(ii.hFont);
                                    ii.hFont = IntPtr.Zero;
                                }
                            }

                            m_listTempFont.Clear();
                        }
                        m_listTempFont = null;
                    }
                }
                else
                {
                    // Without auto size, the fonts are rebuilt and then measured, confirmed and
                    // arranged in that order.
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] &&
                                m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            else
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                        }
                    }

                    if (!_bautofontsize)
                    {
                        /////////// making ArrangeField -> measure font size
                        MeasureFontSize();

                        ConfirmRegion();
                        /////////// calc and arrange field
                        ArrangeText();
                    }
                    if (m_listTempFont != null)
                    {
                        foreach (ItiFont ii in m_listTempFont)
                        {
                            if (ii.hFont != IntPtr.Zero)
                            {
                                GDI.DeleteObject(ii.hFont);
                                ii.hFont = IntPtr.Zero;
                            }
                        }

                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }

            }
            get { return _chardis; }
        }
        #endregion

        #region ---- Table ----

        /// <summary>
        /// 개체의 속성 중 지정하고자 하는 셀의 행을 가져오거나 설정하는 역활을 한다.
        /// </summary>
        public int TableFixRowIndex
        {
            // The row is stored without any check; it is validated only when TableFixColIndex is
            // set, so the row must be set before the column.
            set { _tablefixrowindex = value; }
            get { return _tablefixrowindex; }
        }

        /// <summary>
        /// 개체의 속성 중 지정하고자 하는 셀의 열을 가져오거나 설정하는 역활을 한다.
        /// </summary>
        public int TableFixColIndex
        {
            set
            {
                // The column is stored before the spread check, so an early return leaves it set
                // without refreshing TextFormat.
                _tablefixcolindex = value;

                FarPoint.Win.Spread.FpSpread fpSpread =
                    !ItiApp.IsProcessCommandLine
                        ? ItiApp.MainFrame.GetSpread()
                        : ItiApp.fpSpread;
                if (fpSpread == null) return;

                // GetTableSheet supplies the sheet whose bounds are checked below.
                FarPoint.Win.Spread.SheetView spSheet = GetTableSheet();
                // A missing sheet, a column past the last column, or a row past the last row turns
                // the fixed cell off and resets both indexes to -1. With ColumnCount 5, the value
                // 4 is accepted and 5 is rejected; -1 passes this check.
                if (!(spSheet != null && value <= spSheet.ColumnCount - 1) || _tablefixrowindex > spSheet.RowCount - 1)
                {
                    _useFixCell = false;
                    _tablefixcolindex = -1;
                    _tablefixrowindex = -1;
                }

                string sFix = "";
                // When UseFixCell holds, the cell's value is converted to a string; otherwise an
                // empty string is formatted.
                if (UseFixCell)
                {
                    sFix = Convert.ToString(spSheet.GetValue(_tablefixrowindex, _tablefixcolindex));
                }
                // TextFormat is refreshed in every path that reaches this point, including after a
                // reset.
                TextFormat = UnifiedTextFormat(sFix);
            }
            get { return _tablefixcolindex; }
        }





		#endregion

		#endregion
	}

	#endregion

}
