/*
 * Helpers for a text rectangle: rebuilding its default font from the first character, checking
 * whether another object lies on top of it at a point, spotting formatting tags in text, rewriting
 * cell-reference formulas so each referenced cell is wrapped in its rounding function, and
 * converting digits between half-width and full-width forms. The Region setter ties the font state
 * together. When the area changes it fills m_listTempFont with one font per character before the
 * sizing and layout calls, then frees every GDI handle in that list and drops it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using BelneTo.PropSheet;
using ItiProLib.Types;

namespace BelneTo.Objects
{
    partial class ItiRect : ItiDrawObject
    {




        /// <summary>
        /// 첫 글자의 폰트로 디폴트 폰트를 다시 만듭니다.
        /// </summary>
        public void SetEmptyedDefaultFont()
        {
            // The old font's GDI handle is deleted and zeroed before the field is replaced, so the
            // handle is not left behind when a new font is assigned.
            if (_defaultfont != null)
            {
                if (_defaultfont.hFont != IntPtr.Zero)
                {
                    Win32.GDI.DeleteObject(_defaultfont.hFont);
                    _defaultfont.hFont = IntPtr.Zero;
                }
                _defaultfont = null;
            }
            // A leading "@" on the face name selects the GDI vertical-writing form of the font
            // when the text is vertical.
            _defaultfont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + GetFirstFontName(), Convert.ToInt32(GetFirstFontSize()), GetFirstFontStyle());
        }

        /// <summary>
        /// Hit-tests the point and returns true only when the object found there sits later in
        /// m_listObjects, which is higher in the list, than this one. It returns false when nothing
        /// is hit, when the hit is this object, or when the hit sits earlier in the list.
        /// </summary>
        private bool bThereIsNoOverlappedObject(Point ptPoint)
        {
            int idThis = m_pDocument.m_listObjects.IndexOf(this);

            ItiDrawObject pObj = ItiApp.MainFrame.View.GetObjectOnPoint(ptPoint, ItiApp.MainFrame.Workspace, true, true, true);
            if (pObj == null)
                return false;

            int idTop = m_pDocument.m_listObjects.IndexOf(pObj);
            if (idTop == idThis) return false;
            if (idTop < idThis) return false;

            return true;
        }




        #region 문자관련 프로퍼티
        private bool IsFormatedType(string szFormat)
        {
            if (szFormat == null)
                szFormat = "";

            if (szFormat.IndexOf("\\font{") >= 0) return true;
            if (szFormat.IndexOf("\\fs{") >= 0) return true;
            if (szFormat.IndexOf("\\cf{") >= 0) return true;
            if (szFormat.IndexOf("\\ulnone") >= 0) return true;
            if (szFormat.IndexOf("\\ul") >= 0) return true;
            if (szFormat.IndexOf("\\strikenone") >= 0) return true;
            if (szFormat.IndexOf("\\strike") >= 0) return true;
            if (szFormat.IndexOf("\\bnone") >= 0) return true;
            if (szFormat.IndexOf("\\b") >= 0) return true;
            if (szFormat.IndexOf("\\inone") >= 0) return true;
            if (szFormat.IndexOf("\\i") >= 0) return true;

            return false;
        }


        /// <summary>
        /// Collects the distinct cells the formula references whose decimal setting is not
        /// automatic. Each occurrence of such a cell's variable name is then replaced with a FLOOR,
        /// CEILING or ROUND expression matching the cell's rounding method and digit count.
        /// </summary>
        private string RegulateFormula(string strFormula)
        {
            var doc = ItiApp.IsProcessCommandLine == false ? ItiApp.MainFrame.Document : ItiApp.itiDoc.TabDocument;

            // 사용된 셀변수 모음
            char[] cSplitter = { '-', '+', '*', '/', '(', ')', '&' };
            // Splitting on operators and parentheses leaves the operand tokens, including empty
            // ones where two delimiters are adjacent.
            string[] strSplits = strFormula.Split(cSplitter);

            List<ItiRect> listRects = new List<ItiRect>();
            foreach (string str in strSplits)
            {
                // Each token is rewritten, with 'n' becoming SF or SG depending on IsInLabelTable
                // and every 't' removed, before it is resolved as a cell tag.
                string strTemp = str.Replace("n", IsInLabelTable ? "SF" : "SG");
                strTemp = strTemp.Replace("t", "");

                int nRow = 0, nCol = 0;
                // Empty tokens and tokens containing an apostrophe are not resolved, so their row
                // and column stay at zero.
                if (strTemp.IndexOf("'") < 0 && (strTemp.IndexOf("'") != (strTemp.Length - 1)))
                {
                    ItiApp.GetCellFromTag(strTemp, ref nRow, ref nCol);
                }

                // The row from the tag is decreased by one before the lookup, while the column is
                // passed unchanged. A null result simply skips the token.
                ItiRect rect = doc.GetCellRect(nRow - 1, nCol);
                if (rect != null)
                {
                    // The IndexOf check keeps each cell only once even if it is referenced several
                    // times.
                    if (rect.m_enumNumPoint != ItiNumPoint.NumPointAuto && listRects.IndexOf(rect) < 0)
                    {
                        listRects.Add(rect);
                    }
                }
            }

            // 사용된 셀변수의 변경된 수식값
            foreach (ItiRect rect in listRects)
            {
                // The sign is taken from Value and decides whether the negative-step form with an
                // extra adjustment is built.
                bool bMinus = false;
                if (rect.Value < 0) bMinus = true;

                // The name searched for in the formula is the cell's label when Index is negative,
                // otherwise "n" followed by the index. For example, index 3 gives "n3".
                string strVar = rect.Index < 0 ? rect.m_TableCellLabel : ("n" + Convert.ToString(rect.Index)); ;
                string strChanged = "";

                double value = 0.0;
                // If m_strNumerical does not parse, value stays 0. Floor(0) equals 0, so no
                // adjustment term is added.
                double.TryParse(rect.m_strNumerical, out value);

                if (rect.m_enumRound == ItiRoundMethod.CutDown)
                {
                    if (bMinus == true)
                    {
                        // For a negative cell this builds "(FLOOR(var,-step)-adj)". The step is
                        // 0.1 raised to the digit count, and adj equals the step only when the
                        // parsed number has a fractional part, otherwise 0.
                        strChanged = "(FLOOR(" + strVar + "," +
                                                Convert.ToString(-1 * Math.Pow(0.1, (int)rect.m_enumNumPoint)) + ")-" +
                                                ((Math.Floor(value) != value) ? Math.Pow(0.1, (int)rect.m_enumNumPoint) : 0) + ")";
                    }
                    else
                    {
                        strChanged = "FLOOR(" + strVar + "," +
                                                Convert.ToString(Math.Pow(0.1, (int)rect.m_enumNumPoint)) + ")";
                    }
                }
                else if (rect.m_enumRound == ItiRoundMethod.CutUp)
                {
                    if (bMinus == true)
                    {
                        // Mirrors the negative FLOOR case but with CEILING and the adjustment
                        // added rather than subtracted.
                        strChanged = "(CEILING(" + strVar + "," +
                                                Convert.ToString(-1 * Math.Pow(0.1, (int)rect.m_enumNumPoint)) + ")+" +
                                                ((Math.Floor(value) != value) ? Math.Pow(0.1, (int)rect.m_enumNumPoint) : 0) + ")";
                    }
                    else
                    {
                        strChanged = "CEILING(" + strVar + "," +
                                                Convert.ToString(Math.Pow(0.1, (int)rect.m_enumNumPoint)) + ")";
                    }
                }
                else if (rect.m_enumRound == ItiRoundMethod.Round)
                {
                    // ROUND uses the integer value of the digit-count enum directly. An enum value
                    // of 2 with index 3 gives "ROUND(n3,2)".
                    strChanged = "" + "ROUND(" + strVar + "," +
                                            Convert.ToString((int)(ItiNumPoint)rect.m_enumNumPoint) + ")";
                }

                int nIndex = 0;

                while (nIndex >= 0)
                {
                    nIndex = strFormula.IndexOf(strVar, nIndex);
                    if (nIndex < 0)
                        break;

                    // A match followed by a digit is skipped, so replacing "n1" leaves "n12"
                    // untouched.
                    if (nIndex + strVar.Length < strFormula.Length &&
                        strFormula[nIndex + strVar.Length] >= '0' &&
                        strFormula[nIndex + strVar.Length] <= '9')
                    {
                        nIndex += strVar.Length;
                        continue;
                    }

                    strFormula = strFormula.Substring(0, nIndex) + strChanged + strFormula.Substring(nIndex + strVar.Length);
                    // Advancing past the inserted text matters because strChanged itself contains
                    // strVar. Without it the loop would find the same name again and keep wrapping
                    // it.
                    nIndex += strChanged.Length;
                }
            }

            return strFormula;
        }

        /// <summary>
        /// Converts ASCII digits and '.' to their full-width forms U+FF10–U+FF19 and U+FF0E when
        /// bIsFull is true, and converts them back when false. Every other character is copied
        /// unchanged. For example, '7' maps to 0xFF10 + 7, which is U+FF17.
        /// </summary>
        public static string ConvertNumberToHalfOrFull(string strText, bool bIsFull)
        {
            string strCurrent = strText;
            string strFull = "";

            for (int n = 0; n < strCurrent.Length; n++)
            {
                char ch = strCurrent[n];

                //반각 to 전각
                if (bIsFull == true && (ch >= '0' && ch <= '9'))
                {
                    strFull += Convert.ToChar((0xff10) + (ch - '0'));
                }
                //전각 to 반각
                else if (bIsFull == false && (ch >= 0xff10 && ch <= 0xff19))
                {
                    strFull += Convert.ToChar('0' + ch - 0xff10);
                }

                //반각 to 전각 .
                else if (bIsFull == true && ch == '.')
                {
                    strFull += '．';
                }
                //전각 to 반각 .
                else if (bIsFull == false && ch == 0xff0e)
                {
                    strFull += '.';
                }

                else
                {
                    strFull += ch;
                }
            }

            return strFull;
        }
        #endregion
        
        #region 속성 관련 메소드

        // get 타입의 타입
        public override Type GetPropertyType()
        {
            // Gives the property sheet the type it should use to edit this object.
            return typeof(ItiPrpRect);
        }

        #endregion 속성 관련 메소드

        #region 오버라이드 가능한 메소드


        public override RectangleF Region
        {
            get
            {
                return base.Region;
            }
            set
            {
                // Setting the same rectangle again returns without rebuilding fonts or layout.
                if (_Position == value) return;

                base.Region = value;
                if (_bautofontsize)
                {
                    // In auto-size mode the font sizes are recomputed first, so the per-character
                    // fonts built next reflect the new area.
                    AutoSizingFont();
                    m_listTempFont = null;
                    if (m_listFontSize.Count > 0)
                    {
                        m_listTempFont = new List<ItiFont>();
                        for (int i = 0; i < _text.Length; i++)
                        {
                            // A character with the same size, name and style as the one before it
                            // reuses that font object. In "aab", if both 'a' share a style, two
                            // fonts are created and the list holds three entries. The loop reads
                            // the font lists at every index of _text, so they must be at least
                            // that long.
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }
                    }
                    ArrangeText();
                    if (m_listTempFont != null)
                    {
                        foreach (ItiFont font in m_listTempFont)
                        {
                            // Zeroing hFont after deleting it means that shared font objects,
                            // which appear several times in the list, have their handle deleted
                            // only once.
                            if (font.hFont != IntPtr.Zero)
                            {
                                Win32.GDI.DeleteObject(font.hFont);
                                font.hFont = IntPtr.Zero;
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
                            if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] && m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            {
                                m_listTempFont.Add(m_listTempFont[i - 1]);
                            }
                            else
                            {
                                m_listTempFont.Add(ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                            }
                        }
                    }
                    if (_bautofontsize == false)
                    {
                        // Without auto-sizing, the text is measured, the region is confirmed, and
                        // only then is the text arranged, all while the temporary per-character
                        // fonts exist.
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
                                font.hFont = IntPtr.Zero;
                            }
                        }
                        // The temporary fonts live only for the duration of this setter. Their
                        // handles are freed and the list is cleared before the field is set back
                        // to null.
                        m_listTempFont.Clear();
                    }
                    m_listTempFont = null;
                }
            }
        }

        #endregion 오버라이드 가능한 메소드
    }
}
