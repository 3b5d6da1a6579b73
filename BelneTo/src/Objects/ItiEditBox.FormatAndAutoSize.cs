/*
 * Turns a backslash-tagged format string into plain text plus per-character font name, size, style
 * and colour lists, measures a box for each character through GDI, and rescales sizes to fit the
 * control. ParsingFormatString fills _text and the m_listFont* lists. MeasureFontSize reads them
 * to rebuild m_listFontBound. AutoSizingFont and DecreaseFontSize change m_listFontSize, then
 * remeasure and call ConfirmRegion and ArrangeText. Each method returns at once unless State is
 * EDITING, and every list must stay index-aligned with _text. Exceptions inside the try blocks are
 * logged, not rethrown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Globalization;
using ItiProLib.Types;

namespace BelneTo.Objects
{
	/// <summary>
	/// 文本框
	/// </summary>
	/// <remarks></remarks>
	internal partial class ItiEditBox : System.Windows.Forms.Control, ICloneable
	{
		/// <summary>
		/// 解析格式化字符串
		/// </summary>
		/// <param name="strFormatText"></param>
		/// <remarks></remarks>
		public void ParsingFormatString(string strFormatText)
		{
			// Outside the editing state the existing text and per-character lists are left
			// untouched.
			if (!(State == EDITOR_STATE.EDITING))
				return;

            // Reducing CRLF to a single "\n" makes each line break one character, so it gets
            // exactly one entry in each per-character list.
            strFormatText = strFormatText.Replace(Environment.NewLine, "\n"); //换行符统一化

            try
			{
				Graphics gr = this.CreateGraphics();
				PointF ptBase = new PointF(0, 50); // 基点，如空字符串控件大小

				// The running format starts from the control's current font and fore colour. Each
				// tag changes one of these values, and the change carries to all later text until
				// another tag changes it.
				string strFontName = fontName;
				float fFontSize = fontSize;
				FontStyle fFontStyle = fontStyle;
                Color fontColor = this.ForeColor;

				// All per-character lists are emptied together with _text so they stay aligned.
				// m_listFontBound is refilled later by MeasureFontSize, not by this loop.
				m_listFontSize.Clear();
				m_listFontStyle.Clear();
				m_listFontName.Clear();
                m_listFontColor.Clear();
                m_listFontBound.Clear();

                _text = "";
				string s;
				// Each pass takes one segment, from a backslash up to just before the next
				// backslash or the end. Example: "\b\fs{12}AB" gives s="\b" first, then
				// "\fs{12}AB", which yields the text "AB" with size 12 and bold.
				while (strFormatText.Length > 0)
				{
					// With no backslash left, IndexOf returns -1 and Math.Max turns it into 0, so
					// the whole remainder becomes one plain-text segment.
					int p1 = Math.Max(0, strFormatText.IndexOf("\\"));
					int p2 = strFormatText.IndexOf("\\", p1 + 1);
					if (p2 == -1)
						p2 = strFormatText.Length;
					s = strFormatText.Substring(p1, p2 - p1);
					if (s.Length >= 6 && s.Substring(0, 6) == "\\font{")
					{
						// The font name runs from after "\font{" to the first "}". Any characters
						// after the brace in the same segment are text in the new font.
						strFontName = s.Substring(6, s.IndexOf("}") - 6); // 从指定位置开始截取指定长度的字符
						s = s.Substring(s.IndexOf("}") + 1);
					}
					else if (s.Length >= 4 && s.Substring(0, 4) == "\\fs{")
					{
						// The size between the braces is parsed as a float. A non-numeric value
						// throws to the catch below, which keeps whatever text and entries were
						// appended before it.
						fFontSize = Convert.ToSingle(s.Substring(4, s.IndexOf("}") - 4));
						s = s.Substring(s.IndexOf("}") + 1);
					}
					else if (s.Length >= 4 && s.Substring(0, 4) == "\\cf{")
					{
                        // The four two-digit hex pairs are passed to Color.FromArgb in alpha, red,
                        // green, blue order, so "\cf{FF0000FF}" gives opaque blue.
                        fontColor = System.Drawing.Color.FromArgb(int.Parse(s.Substring(4, 2), NumberStyles.HexNumber), int.Parse(s.Substring(6, 2), NumberStyles.HexNumber), int.Parse(s.Substring(8, 2), NumberStyles.HexNumber), int.Parse(s.Substring(10, 2), NumberStyles.HexNumber));
                        // Skipping 13 characters removes the four-character tag, the eight hex
                        // digits and the closing brace, assuming the brace sits at index 12.
                        s = s.Substring(13);
					}
					else if (s.Length >= 7 && s.Substring(0, 7) == "\\ulnone")
					{
						// Off tags clear one flag with & ~ and on tags set one with |, so flags
						// combine: "\b\i" gives Bold | Italic.
						fFontStyle = fFontStyle & ~FontStyle.Underline;
						s = s.Substring(7);
					}
					else if (s.Length >= 3 && s.Substring(0, 3) == "\\ul")
					{
						fFontStyle = fFontStyle | FontStyle.Underline;
						s = s.Substring(3);
					}
					else if (s.Length >= 11 && s.Substring(0, 11) == "\\strikenone")
					{
						fFontStyle = fFontStyle & ~FontStyle.Strikeout;
						s = s.Substring(11);
					}
					else if (s.Length >= 7 && s.Substring(0, 7) == "\\strike")
					{
						fFontStyle = fFontStyle | FontStyle.Strikeout;
						s = s.Substring(7);
					}
					else if (s.Length >= 6 && s.Substring(0, 6) == "\\bnone")
					{
						fFontStyle = fFontStyle & ~FontStyle.Bold;
						s = s.Substring(6);
					}
					else if (s.Length >= 2 && s.Substring(0, 2) == "\\b")
					{
						fFontStyle = fFontStyle | FontStyle.Bold;
						s = s.Substring(2);
					}
					else if (s.Length >= 6 && s.Substring(0, 6) == "\\inone")
					{
						fFontStyle = fFontStyle & ~FontStyle.Italic;
						s = s.Substring(6);
					}
					else if (s.Length >= 2 && s.Substring(0, 2) == "\\i")
					{
						fFontStyle = fFontStyle | FontStyle.Italic;
						s = s.Substring(2);
					}
					// The remainder starts at the next backslash, so the next pass begins with the
					// next tag.
					strFormatText = strFormatText.Substring(p2);
                    // A segment that was only a tag leaves s empty and adds nothing. A segment
                    // with text adds one entry per character to each of the four lists.
                    if (s.Length > 0)
                    {
                        _text += s;
                        for (int i = 0; i < s.Length; i++) // 为每个字符添加字体信息
                        {
                            // Stored sizes are capped at 999.
                            m_listFontSize.Add(Math.Min(999, fFontSize));
                            m_listFontStyle.Add(fFontStyle);
                            m_listFontName.Add(strFontName);
                            m_listFontColor.Add(fontColor);
                        }
                    }
				}
				// A line break followed by a non-break character takes that character's size, so
				// the break's height matches the line it starts. Example: sizes 10,10,20 for
				// "A\nB" become 10,20,20. The last character has no successor, so it is excluded.
				for (int p = 0; p < _text.Length - 1; p++) //对于最后一个回车符不做考虑
				{
					if (_text.Substring(p, 1) == "\n" && _text.Substring(p + 1, 1) != "\n") //如果当前字符是回车，下一个不是回车
					{
						m_listFontSize[p] = m_listFontSize[p + 1]; //修正回车的字体的大小与后一个字符一致
					}
				}
			}
			catch (Exception ex)
			{
                // A failure leaves _text and the lists as far as they were built.
                ItiApp.WriteEVNETECLogFile(ex.ToString());
			}
			finally
			{
			}
		}
		/// <summary>
		/// 缩小文字
		/// </summary>
		/// <param name="fDecrease"></param>
		/// <remarks></remarks>
		public void DecreaseFontSize(float fDecrease)
		{
			if (!(State == EDITOR_STATE.EDITING))
				return;
			// A selection of at least one character is required.
			if (m_nSelectLength < 1)
				return;
			// A partial selection is still resized while autosizing is on; the autosizing branch
			// below then refits the whole text.
			if (_bautofontsize && m_nSelectLength == _text.Length) //自动调节大小时是不允许调节字体大小的
				return;
			try
			{
				// The loop stops at the end of the selection or of _text, whichever comes first.
				// Each size is floored at 1, so size 3 decreased by 5 becomes 1, not -2.
				for (int i = m_nSelectBegin; i < _text.Length && i < m_nSelectBegin + m_nSelectLength; i++)
				{
					m_listFontSize[i] -= fDecrease;
                    m_listFontSize[i] = Math.Max(1, m_listFontSize[i]);
				}
			}
			catch (Exception ex)
			{
                ItiApp.WriteEVNETECLogFile(ex.ToString());
			}
			finally
			{
			}
			// With autosizing on, AutoSizingFont remeasures and recomputes the region itself.
			// Otherwise the same measure-then-region order is run directly before ArrangeText lays
			// the text out again.
			if (_bautofontsize)
			{
				AutoSizingFont(); //重新适应文本框边界大小
				ArrangeText();
			}
			else
			{
				MeasureFontSize();
				ConfirmRegion();
				ArrangeText();
			}
			// After the relayout, focus returns to the control and the prompt font and caret are
			// refreshed.
			Focus();
            if(m_nSelectLength > 0)
			    UpdatePromptFont();
			UpdateCaret(1);
		}
		/// <summary>
		/// 自动字体缩放
		/// </summary>
		/// <remarks></remarks>
        private bool AutoSizingFont()
        {
            // Returns false when it changes nothing: not editing, a degenerate area, no rows or
            // columns, an unusable rate, or a limit hit on the first pass. Otherwise it returns
            // true, including for empty text and after a logged exception.
            if (!(State == EDITOR_STATE.EDITING))
                return false;
            try
            {
                if (_text.Length < 1)
                    return true;
                // The available region is the control size less one pixel in each direction.
                RectangleF rtRegion = new RectangleF(new PointF(), Size); // 整体框
                rtRegion.Width -= 1;
                rtRegion.Height -= 1;
                if (rtRegion.Width <= 1 || rtRegion.Height <= 1) //如果防止出现0大小框，导致0/0为非数字
                    return false;
                //// 计算倍率
                float fRate = 1;
                // 按照没有自动换行模式计算文本边界，便于修改字体大小。
                bool bWordWrap = _bnowrap;
                // Wrapping is turned off only for this measurement, so the row and column counts
                // come from explicit line breaks alone. The caller's setting is restored right
                // after.
                _bnowrap = true;
                MeasureFontSize();
                ConfirmRegion();
                _bnowrap = bWordWrap;
                // Text that starts with a line break can report zero columns. Forcing one column
                // keeps the check below from rejecting it.
                if (_text.Length > 0 && _text[0] == '\n' && m_nColumns == 0) // 空行特判
                    m_nColumns = 1;
                if (m_nColumns < 1 || m_nRows < 1)
                    return false;


                #region 调整倍率
                // 获取当前文档的缩放系数
                float fZoom = 0;
                try
                {
                    // If the document zoom can't be read, a zoom of 1 is used.
                    fZoom = ItiApp.MainFrame.Document.m_fZoom;
                }
                catch (Exception ex)
                {
                    ItiApp.WriteEVNETECLogFile(ex.ToString());
                    fZoom = 1;
                }
                //计算过程
                float fTxtWidthProportion, fCtlWidthProportion; //用于保放宽高比
                // In horizontal mode, the height-to-width ratio of the text bound is compared with
                // that of the area inside Margin7, scaled by zoom. If the area is relatively
                // flatter, height limits the scale. Gaps between rows ((rows-1)*_linespace*zoom)
                // are removed from both sides so spacing isn't scaled. Example: area height 110,
                // text height 50, 2 rows, linespace 5, zoom 1 gives a rate of 105/45 ≈ 2.33.
                if (!_bvertical)
                {
                    fTxtWidthProportion = m_rtTxtBound.Height / m_rtTxtBound.Width;
                    fCtlWidthProportion = (rtRegion.Height - (Margin7.Top + Margin7.Height) * fZoom) / (rtRegion.Width - (Margin7.Left + Margin7.Width) * fZoom);
                    // 保持有行间距和字间偏移值在一行或一列上的宽度或高度比例不变
                    if (!IsFixCharNum)
                    {
                        if (fCtlWidthProportion < fTxtWidthProportion)
                        {
                            fRate = (rtRegion.Height - (Margin7.Top + Margin7.Height) * fZoom - (m_nRows - 1) * _linespace * fZoom) / (m_rtTxtBound.Height - (m_nRows - 1) * _linespace * fZoom);
                        }
                        else
                        {
                            // Otherwise width limits the scale, with gaps between columns
                            // (_chardis) removed the same way.
                            fRate = (rtRegion.Width - (Margin7.Left + Margin7.Width) * fZoom - (m_nColumns - 1) * _chardis * fZoom) / (m_rtTxtBound.Width - (m_nColumns - 1) * _chardis * fZoom);
                        }
                    }
                    else if(IsFixCharNum == true)//根据文本框框的宽高比来设置
                    {
                        // In fixed-character-count mode, the visible character with the smallest
                        // height-to-width ratio is found, starting from character 0. The rate then
                        // makes that one character box fill MassSize: by height if MassSize is
                        // flatter, otherwise by width.
                        fTxtWidthProportion = m_listFontBound[0].Height / m_listFontBound[0].Width;
                        //先找出当前字体框的宽高比
                        int rateindex = 0;
                        for (int i = 1; i < m_listFontBound.Count; i++) //从行首索引开始比较
                        {
                            if (this.IsVisibleIndex(i) && fTxtWidthProportion > m_listFontBound[i].Height / m_listFontBound[i].Width)
                            {
                                // A zero ratio is never chosen as the smallest.
                                if (m_listFontBound[i].Height / m_listFontBound[i].Width != 0)
                                {
                                    //找出最小的宽高比作为当前的宽高比
                                    fTxtWidthProportion = m_listFontBound[i].Height / m_listFontBound[i].Width;
                                    rateindex = i;
                                }
                            }
                        }
                        fCtlWidthProportion = MassSize.Height / MassSize.Width;
                        //保持整体宽高比不变
                        if (fCtlWidthProportion < fTxtWidthProportion)
                        {
                            //这里按照高度进行放大或者缩小，宽自动裁截
                            fRate = MassSize.Height / m_listFontBound[rateindex].Height;
                        }
                        else
                        {
                            //这里按照宽度进行放大或者缩小，高度自动裁截
                            fRate = MassSize.Width / m_listFontBound[rateindex].Width;
                        }
                    }
                }
                else
                {
                    // Vertical mode mirrors the horizontal one with width and height swapped. Rows
                    // stack across the width and columns run along the height.
                    fTxtWidthProportion = m_rtTxtBound.Width / m_rtTxtBound.Height;
                    fCtlWidthProportion = (rtRegion.Width - (Margin7.Left + Margin7.Width) * fZoom) / (rtRegion.Height - (Margin7.Top + Margin7.Height) * fZoom);
                    if (!IsFixCharNum)
                    {
                        if (fCtlWidthProportion < fTxtWidthProportion)
                        {
                            fRate = (rtRegion.Width - (Margin7.Left + Margin7.Width) * fZoom - (m_nRows - 1) * _linespace * fZoom) / (m_rtTxtBound.Width - (m_nRows - 1) * _linespace * fZoom);
                        }
                        else
                        {
                            fRate = (rtRegion.Height - (Margin7.Top + Margin7.Height) * fZoom - (m_nColumns - 1) * _chardis * fZoom) / (m_rtTxtBound.Height - (m_nColumns - 1) * _chardis * fZoom);
                        }
                    }
                    else
                    {
                        fTxtWidthProportion = m_listFontBound[0].Width / m_listFontBound[0].Height;
                        int rateindex = 0;
                        //先计算当前字体框的宽高比率
                        for (int i = 1; i < m_listFontBound.Count; i++)
                        {
                            // A zero height is skipped before dividing.
                            if (this.IsVisibleIndex(i) && m_listFontBound[i].Height != 0 && fTxtWidthProportion > m_listFontBound[i].Width / m_listFontBound[i].Height)
                            {
                                fTxtWidthProportion = m_listFontBound[i].Width / m_listFontBound[i].Height;
                                rateindex = i;
                            }
                        }
                        fCtlWidthProportion = MassSize.Width / MassSize.Height;
                        //保持整体宽高比不变
                        if (fCtlWidthProportion < fTxtWidthProportion)
                        {
                            //这里按照宽度进行放大或者缩小，高度自动裁截
                            fRate = MassSize.Width / m_listFontBound[rateindex].Width;
                        }
                        else
                        {
                            //这里按照高度进行放大或者缩小，宽自动裁截
                            fRate = MassSize.Height / m_listFontBound[rateindex].Height;
                        }
                    }
                }



                // A rate of exactly 1 needs no change, and a rate of zero or less leaves no room.
                // Both return before any size is touched.
                if (fRate == 1 || fRate <= 0)
                    return false;
                #endregion

                bool bCtlInTxt = true; //   可见区域是否包含至少一行或一列为满字符模式时包含n-1行和n-1列
                // If scaling the largest current size would pass fMaxFontSize, the rate is cut so
                // the largest size lands exactly on the cap. Example: largest 40, rate 3, cap 100
                // gives a rate of 2.5.
                float fLastMaxSize = 0;
                for (int i1 = 0; i1 < _text.Length; i1++)
                    fLastMaxSize = Math.Max(fLastMaxSize, m_listFontSize[i1]);
                if (fLastMaxSize * fRate > fMaxFontSize)
                    fRate = fMaxFontSize / fLastMaxSize;
                // After the first pass, each retry shrinks the tracked largest size by fDelta, one
                // point.
                float fDelta = 1;
                bool bFirst = true; //第一次失败时允许增大字体值
                do
                {
                    #region 根据倍率修改各字体信息
                    // Any character hitting a limit ends the process. The limits are: outside the
                    // auto min/max when that limit is on; a scaled size below 1; or, when growing,
                    // a gain under one point. Example: size 10 at rate 1.05 gains only 0.5, so it
                    // stops.
                    for (int i2 = 0; i2 < _text.Length; i2++)
                    {
                        //对于每个字符的字体也要给出相应的限制
                        if ( (_defaultfontsizeautolimit && (m_listFontSize[i2] * fRate <= _defaultfontsizeautomin || m_listFontSize[i2] * fRate >= _defaultfontsizeautomax))
                            || (m_listFontSize[i2] * fRate < 1 || (fRate > 1 && m_listFontSize[i2] * Math.Abs(1 - fRate) < 1)))
                        {
                            // 如果有字体受限制
                            if (_defaultfontsizeautolimit)
                            {
                                // 如果有字体过小，强制设为MIN，但还是要继续测量，确定字符串是否溢出
                                if (m_listFontSize[i2] * fRate <= _defaultfontsizeautomin)
                                {
                                    // With the limit on, every character is set to the same min or
                                    // max size, measured once and accepted without a fit check.
                                    for (int i = 0; i < _text.Length; i++)
                                        m_listFontSize[i] = _defaultfontsizeautomin;
                                }
                                // 如果有字体过大，强制设为MAX，但还是要继续测量，确定字符串是否溢出
                                if (m_listFontSize[i2] * fRate >= _defaultfontsizeautomax)
                                {
                                    for (int i = 0; i < _text.Length; i++)
                                        m_listFontSize[i] = _defaultfontsizeautomax;
                                }

                                MeasureFontSize();
                                ConfirmRegion();
                                return true;
                            }
                            // 如果是第一次设置的时候，字体太大不允许将其设置为1。
                            if (bFirst)
                            {
                                // On the first pass nothing has been applied yet, so false is
                                // returned. On a later pass the sizes from the previous pass are
                                // kept and true is returned.
                                return false;
                            }
                            return true;
                        }
                    }
                    for (int i = 0; i < m_listFontSize.Count; i++)
                        m_listFontSize[i] = (float)(Math.Min(999, Convert.ToSingle(Math.Floor((double)(m_listFontSize[i] * fRate)))));
                    // fLastMaxSize follows the unfloored product, not the floored list maximum.
                    fLastMaxSize *= fRate;
                    // 按照没有自动换行模式计算文本边界，便于修改字体大小。
                    bWordWrap = _bnowrap;
                    _bnowrap = true;
                    MeasureFontSize();
                    ConfirmRegion();
                    _bnowrap = bWordWrap;


                    if (!_bvertical)
                    {
                        if (!IsFixCharNum)
                        {
                            // The text fits only if both directions fit: height with row gaps and
                            // width with column gaps, margins excluded.
                            bCtlInTxt = (((rtRegion.Height - (Margin7.Top + Margin7.Height) * fZoom - (m_nRows - 1) * _linespace * fZoom) >= (m_rtTxtBound.Height - (m_nRows - 1) * _linespace * fZoom))
                                        && (rtRegion.Width - (Margin7.Left + Margin7.Width) * fZoom - (m_nColumns - 1) * _chardis * fZoom) >= (m_rtTxtBound.Width - (m_nColumns - 1) * _chardis * fZoom));
                        }
                        else if(IsFixCharNum)
                        {
                            //因为这里是根据文本框窗格宽高比进行缩放的，所以这里不需要在进行判断，都能呈现出来
                            bCtlInTxt = true;
                        }
                    }
                    else
                    {
                        // Vertical fit swaps the roles: column gaps are taken along the height and
                        // row gaps along the width.
                        if (!IsFixCharNum)
                        {
                            bCtlInTxt = (((rtRegion.Height - (Margin7.Top + Margin7.Height) * fZoom - (m_nColumns - 1) * _chardis * fZoom) >= (m_rtTxtBound.Height - (m_nColumns - 1) * _chardis * fZoom))
                                        && (rtRegion.Width - (Margin7.Left + Margin7.Width) * fZoom - (m_nRows - 1) * _linespace * fZoom) >= (m_rtTxtBound.Width - (m_nRows - 1) * _linespace * fZoom));
                        }
                        else if (IsFixCharNum)
                        {
                            //因为这里是根据文本框窗格宽高比进行缩放的，所以这里不需要在进行判断，都能呈现出来
                            bCtlInTxt = true;
                        }
                    }

                    // The next rate lowers the tracked largest size by one point, for example 20
                    // becomes 19/20 = 0.95. Applied to every size, the other sizes shrink in
                    // proportion before flooring.
                    fRate = (fLastMaxSize - fDelta) / fLastMaxSize;
                    bFirst = false;
                    #endregion
                }
                while (!bCtlInTxt);
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            // Also reached after a logged exception.
            return true;
        }

		/// <summary>
		/// 获取文本中所有字符的大小值
		/// </summary>
		/// <remarks></remarks>
        private void MeasureFontSize()
        {
            if (!(State == EDITOR_STATE.EDITING))
                return;
            try
            {
                // Nothing is measured for empty text.
                if (_text == "")
                    return;
                RectangleF fBoundSize = new RectangleF();
                // Only the first character's size is checked against 1..fMaxFontSize. If it is out
                // of range, m_listFontBound keeps its old contents.
                if (m_listFontSize.Count > 0 && (m_listFontSize[0] < 1 || m_listFontSize[0] > fMaxFontSize))
                    return;
                m_listFontBound.Clear();

                IntPtr hDC = GetHdc();


                Win32.RECT rtBound;
                Win32.XFORM pxForm;
                pxForm.eM11 = ItiApp.MainFrame.Document.m_fZoom;
                pxForm.eM22 = ItiApp.MainFrame.Document.m_fZoom;
                pxForm.eDx = 0;
                pxForm.eDy = 0;
                pxForm.eM12 = 0;
                pxForm.eM21 = 0;
                rtBound.left = 0;
                rtBound.right = 0;
                rtBound.bottom = 0;
                rtBound.top = 0;


                ItiFont itfFont = null;
                IntPtr hOldFont = IntPtr.Zero;

                //首先从属性中加入该文本框的默认字体，不然ItiFont.CreateItiFont中判断if (itfFont.lfFaceName != strName || itfFont.lfHeight != iSize || itfFont.fItalic != bItalic || itfFont.fWeight != iWeight || itfFont.fUnderline != bUnderLine || itfFont.fStrikeOut != bStrikeOut || itfFont.lfOrientation != m_iTextOrientation * 900)
                //如果属性框中信息和指定属性信息完全一致的情况就会发生很大的问题，因为句柄都没有加载进来，DeleteObject会报错。
                if (_text.Length > 0)
                {
                    // The "@" prefix selects the vertical variant of a Windows font. The first
                    // character's font is selected up front so that hOldFont holds the device
                    // context's previous font for restoring later.
                    itfFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[0], Convert.ToInt32(m_listFontSize[0]), m_listFontStyle[0]);
                    hOldFont = Win32.GDI.SelectObject(hDC, itfFont.hFont);
                }


                //先格式化回车后的字母大小
                for (int p = 0; p < _text.Length - 1; p++) //对于最后一个回车符不做考虑
                {
                    // The line-break sizing done during parsing is repeated here because
                    // autosizing or decreasing may have changed sizes since then.
                    if (_text.Substring(p, 1) == "\n" && _text.Substring(p + 1, 1) != "\n") //如果当前字符是回车，下一个不是回车
                    {
                        m_listFontSize[p] = m_listFontSize[p + 1]; //修正回车的字体的大小与后一个字符一致
                    }
                }
                for (int i = 0; i < _text.Length; i++)
                {
                    // The rectangle is reset for each character because DT_CALCRECT writes the
                    // measured size into it.
                    rtBound.left = 0;
                    rtBound.right = 0;
                    rtBound.bottom = 0;
                    rtBound.top = 0;
                    // A new GDI font is made only when name, size or style differ from the current
                    // one, so runs of equal formatting reuse the handle. The old font is
                    // deselected before it is deleted, since GDI objects shouldn't be deleted
                    // while selected.
                    if (m_listFontName[i] != itfFont.lfFaceName || m_listFontSize[i] != itfFont.lfHeight || m_listFontStyle[i] != itfFont.GetStyle())
                    {
                        Win32.GDI.SelectObject(hDC, hOldFont);
                        Win32.GDI.DeleteObject(itfFont.hFont);
                        itfFont.hFont = IntPtr.Zero;
                        itfFont = ItiFont.CreateItiFont((_bvertical ? "@" : "") + m_listFontName[i], Convert.ToInt32(m_listFontSize[i]), m_listFontStyle[i]);
                        hOldFont = Win32.GDI.SelectObject(hDC, itfFont.hFont);
                    }

                    Win32.User.DrawTextW(hDC, _text.Substring(i, 1), 1, ref rtBound, 0x0400u | 0x0800u); // DT_CALCRECT | DT_NOPREFIX

                    // The measured pixel size is multiplied by the document zoom.
                    fBoundSize.Width = rtBound.right * ItiApp.MainFrame.Document.m_fZoom; //测量到的字体大小
                    fBoundSize.Height = rtBound.bottom * ItiApp.MainFrame.Document.m_fZoom; //测量到的字体大小
                    // The width is capped at the height, so each box is at most square: 30×20
                    // becomes 20×20. In vertical mode the two are then swapped.
                    if (fBoundSize.Width > fBoundSize.Height)
                        fBoundSize.Width = fBoundSize.Height;
                    if (_bvertical)
                    {
                        float ftemp = fBoundSize.Width;
                        fBoundSize.Width = fBoundSize.Height;
                        fBoundSize.Height = ftemp;
                    }


                    // A line break is stored with zero advance and half the measured size across
                    // the line: a 20-high break becomes 0×10 in horizontal mode.
                    if (_text.Substring(i, 1) == "\n")
                        m_listFontBound.Add(new RectangleF(fBoundSize.Left, fBoundSize.Top, (_bvertical ? fBoundSize.Width / 2 : 0), (_bvertical ? 0 : fBoundSize.Height / 2))); // 绝对位置
                    else
                        m_listFontBound.Add(fBoundSize);
                }
                // The last font created is deselected and its handle deleted.
                if (itfFont != null)
                {
                    Win32.GDI.SelectObject(hDC, hOldFont);
                    Win32.GDI.DeleteObject(itfFont.hFont);
                    itfFont.hFont = IntPtr.Zero;
                }
                // The device context's world transform is set back to unit scale with no offset,
                // and its graphics mode to GM_COMPATIBLE.
                pxForm.eDx = 0;
                pxForm.eDy = 0;
                pxForm.eM11 = 1;
                pxForm.eM22 = 1;
                Win32.GDI.SetWorldTransform(hDC, ref pxForm);
                Win32.GDI.SetGraphicsMode(hDC, Convert.ToInt32(ItiGraphicsMode.GM_COMPATIBLE));
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
        }
	}
}
