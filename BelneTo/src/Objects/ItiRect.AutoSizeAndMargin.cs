/*
 * Fits a text box's characters to its area and keeps its margins, hidden characters and bound
 * values up to date. AutoSizingFont measures the text, scales every per-character font size by the
 * ratio of the free area to the measured text block, then re-measures and shrinks by half a point
 * at a time until the block fits or a size limit ends the search. Margin7 holds the margins, with
 * Left/Top as leading margins and Width/Height as trailing ones. SetMargin stores new margins,
 * refits or re-measures, lays the text out with temporary GDI fonts and then frees them.
 * CalcHideTextArray builds the per-character visibility flags used by the fit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using BelneTo;
using BelneTo.PropSheet;
using Win32;
using ItiProLib.Types;

// 文本框对象
namespace BelneTo.Objects
{
    internal partial class ItiRect : ItiDrawObject
    {
        #region 函数定义部
        /// <summary>
        /// 自动调整文字大小到控件适应
        /// </summary>
        public bool AutoSizingFont()
        {
            float fRatio;        // 边形框比率
            float fNowRatio;     // 现在比率
            bool bIsOver;        // 是否超大
            float fMaxSise;      // 文字大小的最大值
            float fDecSize;      // 每次循环缩小文字的最小值
            int i;               // 循环


            // Rebuilt first so that the visibility checks used by the fixed-character branches see
            // flags for the current text.
            CalcHideTextArray();

            try
            {
                // 无内容 退出
                if (_text.Length < 1)
                    return true;
                // A box of one unit or less in either direction cannot hold text, so the method
                // reports failure and changes nothing.
                if (_szfsize.Width <= 1 || _szfsize.Height <= 1)
                    return false;



                #region "计算最佳的文字大小 放置"

                m_bIsOverRegion = false;
                bIsOver = false;
                fNowRatio = 1f;
                // 使之能够自动换行（仅此时?）
                bool bTmpNowrap = _bnowrap;
                // Wrapping is forced on only while measuring, so that m_nRows, m_nColumns and
                // m_rtTxtBound describe wrapped text. The caller's setting is restored right
                // after.
                _bnowrap = true;
                MeasureFontSize();
                ConfirmRegion();
                _bnowrap = bTmpNowrap;

                // Without at least one row and one column there is no text block to scale against.
                if (m_nColumns < 1 || m_nRows < 1)
                    return false;

                if (_bvertical == false)
                {
                    // Compares the text block's height/width ratio with the free area's ratio to
                    // find the limiting axis. Example: a 100x50 box with 10 units of margin on
                    // each axis leaves 90x40, so fRatio2 is about 0.444. A 45x30 block gives
                    // fRatio of about 0.667, so height limits. With one row, fNowRatio is 40/30,
                    // about 1.333.
                    fRatio = m_rtTxtBound.Height / m_rtTxtBound.Width;
                    // 比较 字符长宽比
                    float fRatio2 = (_szfsize.Height - (Margin7.Top + Margin7.Height)) /
                                    (_szfsize.Width - (Margin7.Left + Margin7.Width));
                    if (!IsFixCharNum)
                    {
                        // Line and character spacing are removed from both the free area and the
                        // block before dividing, so only the glyph sizes are scaled.
                        if (fRatio2 < fRatio)
                            // 用y轴计算
                            fNowRatio = (_szfsize.Height - (Margin7.Top + Margin7.Height) - (m_nRows - 1) * _linespace) /
                                        (m_rtTxtBound.Height - (m_nRows - 1) * _linespace);
                        else
                            fNowRatio = (_szfsize.Width - (Margin7.Left + Margin7.Width) - (m_nColumns - 1) * _chardis) /
                                        (m_rtTxtBound.Width - (m_nColumns - 1) * _chardis);
                    }
                    else
                    {
                        if (IsFixCharNum)
                        {
                            // In fixed-character mode the scale comes from one glyph. Starting
                            // from glyph 0, it keeps the visible glyph with the smallest nonzero
                            // height/width ratio and fits that glyph's bound into MassSize.
                            fRatio = m_listFontBound[0].Height / m_listFontBound[0].Width;
                            int m = 0;
                            for (int j = 1; j < m_listFontBound.Count; j++)
                            {
                                if (IsVisibleIndex(j))
                                {
                                    if (fRatio > (m_listFontBound[j].Height / m_listFontBound[j].Width))
                                        if ((m_listFontBound[j].Height / m_listFontBound[j].Width) != 0)
                                        {
                                            fRatio = m_listFontBound[j].Height / m_listFontBound[j].Width;
                                            m = j;
                                        }
                                }
                            }
                            fRatio2 = MassSize.Height / MassSize.Width;
                            if (fRatio2 < fRatio)
                                fNowRatio = MassSize.Height / m_listFontBound[m].Height;
                            else
                                fNowRatio = MassSize.Width / m_listFontBound[m].Width;

                        }
                    }

                }
                else
                {
                    // In vertical text the axes swap. Rows stack across the width using
                    // _linespace, and columns run down the height using _chardis.
                    fRatio = m_rtTxtBound.Width / m_rtTxtBound.Height;
                    // 比较 字符长宽比
                    float fRatio2 = (_szfsize.Width - (Margin7.Left + Margin7.Width)) /
                                    (_szfsize.Height - (Margin7.Top + Margin7.Height));
                    if (!IsFixCharNum)
                    {
                        if (fRatio2 < fRatio)
                            // 用y轴计算
                            fNowRatio = (_szfsize.Width - (Margin7.Left + Margin7.Width) - (m_nRows - 1) * _linespace) /
                                        (m_rtTxtBound.Width - (m_nRows - 1) * _linespace);
                        else
                            fNowRatio = (_szfsize.Height - (Margin7.Top + Margin7.Height) - (m_nColumns - 1) * _chardis) /
                                        (m_rtTxtBound.Height - (m_nColumns - 1) * _chardis);
                    }
                    else
                    {
                        // Same single-glyph choice as the horizontal case, using width/height and
                        // skipping glyphs with zero height.
                        fRatio = m_listFontBound[0].Width / m_listFontBound[0].Height;
                        int k = 0;
                        for (int j = 1; j < m_listFontBound.Count; j++)
                        {
                            if (IsVisibleIndex(j))
                            {
                                if (m_listFontBound[j].Height != 0)
                                {
                                    if (fRatio > (m_listFontBound[j].Width / m_listFontBound[j].Height))
                                    {
                                        fRatio = m_listFontBound[j].Width / m_listFontBound[j].Height;
                                        k = j;
                                    }
                                }
                            }
                        }

                        fRatio2 = MassSize.Width / MassSize.Height;
                        if (fRatio2 < fRatio)
                            fNowRatio = MassSize.Width / m_listFontBound[k].Width;
                        else
                            fNowRatio = MassSize.Height / m_listFontBound[k].Height;
                    }
                }
                // A ratio of exactly 1 means the text already fills the area, so nothing changes
                // and false is returned.
                if (fNowRatio == 1)
                    return false;
                else if (fNowRatio <= 0)
                {
                    // A ratio of zero or less means the margins and spacing leave no room; the
                    // flag records that the text overflows its region.
                    m_bIsOverRegion = true;
                    return false;
                }
                bIsOver = true;

                // 最小尺寸为1，最大尺寸为999
                fMaxSise = 0;
                // fMaxSise is the largest current character size. It is the base for the
                // half-point shrink steps below.
                for (i = 0; i < _text.Length; i++)
                    fMaxSise = Math.Max(fMaxSise, m_listFontSize[i]);
                fDecSize = 0.5f;
                bool FirstLoop = true;

                #endregion

                #region "逐渐重复直到文本框的大小超过控件的高层次"

                do
                {
                    // Stops before applying a ratio that would push any character outside the
                    // configured auto min/max, below 1, above ItiEditBox.fMaxFontSize, or grow it
                    // by less than one point. Example: size 10 with ratio 1.05 grows by only 0.5,
                    // so the search ends.
                    for (i = 0; i < _text.Length; i++)
                        if (
                            (_defaultfontsizeautolimit &&
                             ((m_listFontSize[i] * fNowRatio) <= _defaultfontsizeautomin ||
                              (m_listFontSize[i] * fNowRatio) >= _defaultfontsizeautomax)) ||
                            ((m_listFontSize[i] * fNowRatio) < 1 || (m_listFontSize[i] * fNowRatio) > ItiEditBox.fMaxFontSize ||
                             ((fNowRatio > 1) &&
                              (m_listFontSize[i]*Math.Abs(1 - fNowRatio) < 1))))
                        {
                            // With the auto limit on, every character is set to the bound that was
                            // crossed, then remeasured. If both bounds are crossed, the max
                            // assignment runs last and wins.
                            if (_defaultfontsizeautolimit)
                            {
                                if ((m_listFontSize[i] * fNowRatio) <= _defaultfontsizeautomin)
                                {
                                    for (int h = 0; h < _text.Length; h++)
                                        m_listFontSize[h] = _defaultfontsizeautomin;
                                }
                                if ((m_listFontSize[i] * fNowRatio) >= _defaultfontsizeautomax)
                                {
                                    for (int j = 0; j < _text.Length; j++)
                                        m_listFontSize[j] = _defaultfontsizeautomax;
                                }
                                MeasureFontSize();
                                ConfirmRegion();

                                return true;
                            }
                            else
                            {
                                // Hitting a limit before any scaling is a failure. Later, the
                                // sizes from the previous pass are kept as the result.
                                if (FirstLoop)
                                    return false;

                                return true;
                            }
                        }

                    // 文字大小 （单位:dot转换成多少个整型的point值加上误差 转成单位是ponit的值）
                    for (i = 0; i < _text.Length; i++)
                        m_listFontSize[i] = Math.Min(999, Convert.ToSingle(Math.Floor(m_listFontSize[i] == (float)1.0 ? 2 * fNowRatio : m_listFontSize[i] * fNowRatio)));
                    // The loop above floors each scaled size and caps it at 999. A size of exactly
                    // 1 is scaled as 2×ratio, so it can still grow. fMaxSise is scaled without
                    // flooring so that the next step is relative to it.
                    fMaxSise = fMaxSise * fNowRatio;

                    // Re-measures the new sizes the same way as the first measurement, so the fit
                    // test compares like with like.
                    bTmpNowrap = _bnowrap;
                    _bnowrap = true;
                    MeasureFontSize();
                    ConfirmRegion();
                    _bnowrap = bTmpNowrap;

                    if (_bvertical == false)
                    {
                        if (!IsFixCharNum)
                        {
                            // Fits only if the block fits on both axes after spacing is removed.
                            // Otherwise the loop shrinks again.
                            bIsOver =
                                (_szfsize.Height - (Margin7.Top + Margin7.Height) - (m_nRows - 1) * _linespace >=
                                 m_rtTxtBound.Height - (m_nRows - 1) * _linespace) &&
                                (_szfsize.Width - (Margin7.Left + Margin7.Width) - (m_nColumns - 1) * _chardis >=
                                 m_rtTxtBound.Width - (m_nColumns - 1) * _chardis);
                        }
                        else
                        {
                            // Fixed-character mode accepts the first scaled result without
                            // rechecking the fit.
                            if (IsFixCharNum)
                                bIsOver = true;
                        }
                    }
                    else
                    {
                        if (!IsFixCharNum)
                        {
                            bIsOver = (_szfsize.Height - (Margin7.Top + Margin7.Height) - (m_nColumns - 1) * _chardis >=
                                       m_rtTxtBound.Height - (m_nColumns - 1) * _chardis) &&
                                      (_szfsize.Width - (Margin7.Left + Margin7.Width) - (m_nRows - 1) * _linespace >=
                                       m_rtTxtBound.Width - (m_nRows - 1) * _linespace);
                        }
                        else
                        {
                            if (IsFixCharNum)
                                bIsOver = true;
                        }
                    }
                    // 文字逐渐变小一些
                    fNowRatio = (fMaxSise - fDecSize) / fMaxSise;
                    // The next ratio takes half a point off the current largest size. Example:
                    // fMaxSise 20 gives 19.5/20 = 0.975, and floor(20×0.975) = 19.
                    FirstLoop = false;
                } while (!bIsOver);

                #endregion

                return true;
            }
            catch (Exception objEx)
            {
                // Errors are logged, and the method still reports success.
                ItiApp.WriteBJYLogFile(objEx.ToString());
            }
            return true;
        }

        /// <summary>
        /// 初始化文本大小
        /// </summary>
        public void InitTxtBound()
        {
            // Clears the measured text bound to an empty rectangle.
            m_rtTxtBound = new RectangleF();
        }


        /// <summary>
        /// 文字列から数式に変換する
        /// </summary>
        public void RefreshFormula()
        {
            try
            {
                // The user-facing formula text is kept, so it can be written back unchanged once
                // the real formula passes the checks.
                string oldFormula = FormulaText;
                string s = "";

                //转换为实际公式
                s = ItiPrpRect.MakeRealFormulaString(oldFormula);

                //判断公式是否符合要求，这个函数列计算
                //1.连续出现乘除加减四个运算的情况
                //2.getexpression函数调用出错
                if (s == null)
                    return;

                //格式化表达式,替换了空格，并对其中的字符串加上了双引号
                s = ItiPrpRect.NomalizeFormula(s, true);
                // A null or empty result from conversion or normalization leaves Formula
                // untouched.
                if (s == "")
                    return;
                string t = s;
                // ASCII minus is turned into the full-width minus only in this copy, so the
                // pattern below catches adjacent operators in either form.
                t = t.Replace('-', '－');
                Regex r = new Regex(@"[+*/&×÷＋－][+*/&×÷＋－]");
                // Two operators in a row, such as "+*" or "－－", make the formula invalid, and it
                // is not applied.
                if (r.Matches(t).Count > 0)
                    return;
                //把公式保存回Formula和Process属性
                FormulaText = oldFormula;
                // A formula without a concatenation operator gets "&''" appended, so that it
                // always contains one.
                if (s.IndexOf("&") < 0) //如果公式正文部分如"Sales.CompanyName"没有连接符，加1个“&””
                    s += "&''";
                // The flag is raised around the Formula assignment and is reset after the
                // try/catch whether or not the assignment throws.
                ItiApp.IsFormulaSetting = true;
                Formula = s;
            }
            catch (Exception)
            {
                // If the assignment failed and no formula is stored, the display text is cleared
                // so it does not show a formula that was never applied.
                if (Formula == "")
                    FormulaText = "";
            }
            ItiApp.IsFormulaSetting = false;

        }

        /// <summary>
        /// Reassigns the stored value for the current text mode through its property setter, so
        /// that the setter's processing runs again with that value.
        /// </summary>
        public override void Refresh()
        {
            switch (TextMode)
            {
                // Errors from the formula setter are swallowed so that a refresh never throws for
                // this mode.
                case ItiRectTextMode.Formula:
                {
                    //这样做是因为当读取文件，公式仍然保存了，但是这个表格可操作状态属性Table没有读成功，所以Formula赋值失败，导致程序运行不正常
                    try
                    {
                        Formula = _formula;
                    }
                    catch (Exception ex)
                    {
                        ex.ToString();
                    }
                    break;
                }
                case ItiRectTextMode.Field:
                {
                    TableFieldIndex = _tablefieldindex;
                    break;
                }
                case ItiRectTextMode.Date:
                {
                    if (DefaultDateFormatState)
                        DateTimeFormatStyle = _datetimeformatstyle;
                    else
                        DateTimeFormat = _datetimeformat;
                    break;
                }
                case ItiRectTextMode.Text:
                {
                    // A stored numeric format takes precedence over _format and is passed through
                    // UnifiedTextFormat first.
                    if(m_strNumerical != null && m_strNumerical != "")
                    {
                        TextFormat = UnifiedTextFormat(m_strNumerical);
                    }
                    else
                    {
                        TextFormat = _format;
                    }
                    break;
                }
            }
            // When font auto-size is on, the current size is stored as the registry default.
            if(FontAutoSize) ItiRegistry.Default.FontSize = this.fontSize;
        }
        #endregion

        #region "Private Method"

        /// <summary>
        /// 获取表单
        /// </summary>
        /// <returns></returns>
        private FarPoint.Win.Spread.SheetView GetTableSheet()
        {
            //在应用程序通过命令行启动功能下的时候，是直接通过action控制结果的，打开了命令行，就不能使用界面的元素
            if (ItiApp.IsProcessCommandLine == false)
            {
                #region 如果点击功能按钮，工作区只有一个页签

                // In interactive mode a sheet is returned only when the spread has exactly one
                // sheet. Otherwise null is returned.
                if (ItiApp.MainFrame.GetSpread().Sheets.Count != 1)
                    return null;
                else
                    return ItiApp.MainFrame.GetSpread().Sheets[0];

                #endregion
            }
            else
            {
                // In command-line mode the document's own table sheet is preferred, then the first
                // sheet of ItiApp.fpSpread, and null if neither exists.
                if (m_pDocument != null && m_pDocument.m_itiTable != null && m_pDocument.m_itiTable.m_sheet != null)
                    return m_pDocument.m_itiTable.m_sheet;

                if (ItiApp.fpSpread.Sheets.Count > 0)
                    return ItiApp.fpSpread.Sheets[0];
            }

            return null;
        }

        #endregion

        #region Margin操作

        /// <summary>
        /// 获取边距
        /// </summary>
        /// <returns></returns>
        public RectangleF GetMargin()
        {
            return Margin7;
        }

        public void SetMargin(RectangleF pdMargin)
        {
            // Margins whose leading plus trailing sum reaches the box width or height are ignored,
            // so some text area always remains.
            if (pdMargin.Left + pdMargin.Width >= _szfsize.Width)
                return;
            if (pdMargin.Top + pdMargin.Height >= _szfsize.Height)
                return;


            Margin7 = pdMargin;
            #region "属性指定操作"
            // Auto-size already re-measures the text, which is why the explicit measurement below
            // runs only when auto-size is off.
            if (_bautofontsize)
            {
                AutoSizingFont();
            }
            // One temporary font per character for layout. Vertical text uses the "@"-prefixed
            // face name, the Windows convention for vertical fonts.
            m_listTempFont = null;
            {
                if (m_listFontSize.Count > 0)
                {
                    m_listTempFont = new List<ItiFont>();
                    for (int i = 0; i < _text.Length; i++)
                    {
                        // A character with the same size, name and style as the one before it
                        // reuses that character's font object. List indexes match character
                        // indexes because exactly one entry is added per character.
                        if (i >= 1 && m_listFontSize[i] == m_listFontSize[i - 1] &&
                            m_listFontName[i] == m_listFontName[i - 1] && m_listFontStyle[i] == m_listFontStyle[i - 1])
                            m_listTempFont.Add(m_listTempFont[i - 1]);
                        else
                            m_listTempFont.Add(
                                ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i],
                                                      Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]));
                    }
                }
                if (_bautofontsize == false)
                {
                    MeasureFontSize();
                    ConfirmRegion();
                }
                // Layout runs with the temporary fonts in place. Their handles are released only
                // afterwards.
                ArrangeText();
                if (m_listTempFont != null)
                {
                    foreach (ItiFont tmpFont in m_listTempFont)
                    {
                        // Shared font objects show up more than once in the list. Zeroing the
                        // handle after deletion means each GDI handle is deleted only once.
                        if (tmpFont.hFont != IntPtr.Zero)
                        {
                            GDI.DeleteObject(tmpFont.hFont);
                            tmpFont.hFont = IntPtr.Zero;
                        }
                    }
                    m_listTempFont.Clear();
                }
                m_listTempFont = null;
            }

            #endregion
        }
        #endregion

        private void CalcHideTextArray()
        {
            // Every character starts visible. For empty text the previous array is left as it is.
            if (_text.Length > 0)
            {
                m_hideTextArray = new bool[_text.Length];
                for (int i = 0; i < _text.Length; i++) m_hideTextArray[i] = true;
            }

            // Table cell numbers, and boxes with field index -1, keep all characters visible.
            if (IsTableCellNumber || TableFieldIndex == -1) return; //数式は処理しない。 

            if (UseHideChar && HideText != null)
            {
                char[] delimiter = ";".ToCharArray();
                string[] arrHideChar2 = HideText.Split(delimiter);
                int currentpos = 0;
                int endpos = _text.Length;
                // When a prefix and suffix are used, only the text between them is scanned, so the
                // affixes themselves are never hidden.
                if (UsePreSuffix && !IsTableCellNumber && TableFieldIndex != -1)
                {
                    if (PrefixText != null)
                        currentpos = PrefixText.Length;
                    else
                        currentpos = 0;
                    if (SuffixText != null)
                        endpos = endpos - SuffixText.Length;
                }
                // Scans left to right. Each ';'-separated token that matches at the current
                // position is marked hidden and skipped past, and the next token is tested at the
                // new position. Example: text "A-B" with HideText "-" hides index 1 only.
                while (currentpos < endpos)
                {
                    m_hideTextArray[currentpos] = true;
                    bool hide = false;
                    foreach (string hideChar in arrHideChar2)
                    {
                        if (hideChar != "" && currentpos + hideChar.Length <= _text.Length)
                        {
                            if (_text.Substring(currentpos, hideChar.Length) == hideChar)
                            {
                                for (int i = 0; i < hideChar.Length; i++) m_hideTextArray[i + currentpos] = false;
                                currentpos += hideChar.Length;
                                hide = true;
                            }
                        }
                    }
                    // Moves one character on when no token matched, so the scan always advances.
                    if (!hide) currentpos++;
                }
            }
        }
    }
}
