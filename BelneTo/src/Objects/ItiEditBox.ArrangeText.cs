/*
 * Lays out the stamp text while it is being edited: it works out a rectangle for each character of
 * _text in m_rtlistClips, a grid cell for each character in m_rtlistFixClips when the fixed
 * character-count mode is on, and the index just past each line or column in m_lineEndNumber. It
 * reads per-character sizes and font attributes from the parallel lists m_listFontBound,
 * m_listFontName, m_listFontSize and m_listFontStyle, and calls ConfirmRegion first when those
 * sizes do not match the text. Horizontal text fills lines from top to bottom, and vertical text
 * fills columns from right to left using '@'-prefixed fonts. Each line is broken either by the
 * space left between the margins or by a count of NumPerRows characters, then placed using the
 * alignments, gaps and zoom factor. GDI fonts are created as character attributes change, selected
 * into the control's device context, and the context is released in a finally block.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Win32;
using ItiProLib.Types;

namespace BelneTo.Objects
{
    /// <summary>
    /// 图章实体类
    /// </summary>
    partial class ItiEditBox : Control, ICloneable
    {
        /// <summary>
        /// 按照指定的参数规则排列文字
        /// </summary>
        private void ArrangeText()
        {
            // Layout runs only in the editing state; in any other state the method returns before
            // touching the result lists, so the rectangles from the last arrangement stay as they
            // were.
            if (State != EDITOR_STATE.EDITING)
                return;

            // The handle is obtained later by GetHdc in whichever branch runs; the finally clause
            // pairs that with ReleaseHdc on every exit from the try block.
            IntPtr hdc = IntPtr.Zero;
            try
            {
                // Margins, character gaps (_chardis) and line gaps (_linespace) are multiplied by
                // fZoom throughout, while the per-character bounds in m_listFontBound are used as
                // stored.
                float fZoom = 1;
                try
                {
                    fZoom = ItiApp.MainFrame.Document.m_fZoom;
                }
                catch (Exception e)
                {
                    // A failure reaching the main frame's document is logged and swallowed; the
                    // factor goes back to 1 so layout continues at unzoomed scale.
                    ItiApp.WriteEVNETECLogFile(e.ToString ());
                    fZoom = 1;
                }
                // MassSize is the cell size of the fixed character-count grid; characters in that
                // mode are centred inside cells of this size, and whole lines or columns advance
                // by one cell.
                SizeF size = this.MassSize;

                // Line ends are cleared before the empty-text check, so an empty text always
                // leaves m_lineEndNumber empty.
                this.m_lineEndNumber.Clear();
                if (this._text.Length < 1) 
                    return;

                PointF lineBeginPoint = new PointF();
                // Everything below indexes m_listFontBound by character position, so ConfirmRegion
                // is called when the overall text bound is empty or the list no longer has one
                // entry per character of _text.
                if(m_rtTxtBound.IsEmpty||this._text.Length !=m_listFontBound.Count)
                    ConfirmRegion();

                // Available space below is always clientSize minus the zoomed margins, with
                // Margin7.Top and Margin7.Height used as the top and bottom margins and
                // Margin7.Left and Margin7.Width as the left and right ones.
                SizeF clientSize = new SizeF(this.Size.Width - 1, this.Size.Height - 1);//去掉边框的大小
                //两端对齐时行与行之间的修正量
                float offsetOfLine = 0;

                //根据对齐方式确定文字输出的起始位置
                if (false == this._bvertical)
                {
                    // For horizontal text the whole block is placed vertically by _enumVertical,
                    // whose left, centre, right and justify values act as top, middle, bottom and
                    // spread.
                    if (!IsFixCharNum)
                    {
                        switch (this._enumVertical)
                        {
                            case ItiTextAlignment.left:     //上对齐
                                {
                                    lineBeginPoint.Y = Margin7.Top * fZoom;
                                }
                                break;
                            case ItiTextAlignment.centre:  //居中对齐
                                {
                                    // Example at zoom 1: top margin 10, bottom margin 10, client
                                    // height 100 and text height 40 give Y = 10 + (100 - 20) / 2 -
                                    // 20 = 30, leaving 30 above and below the block.
                                    lineBeginPoint.Y = Margin7.Top * fZoom + (clientSize.Height - (Margin7.Top + Margin7.Height) * fZoom) / 2 - m_rtTxtBound.Height / 2;
                                }
                                break;
                            case ItiTextAlignment.right:   //下对齐
                                {
                                    // Bottom alignment puts the block's lower edge on the bottom
                                    // margin: client height 100, text height 40 and bottom margin
                                    // 10 give Y = 100 - (40 + 10) = 50.
                                    lineBeginPoint.Y = clientSize.Height - (m_rtTxtBound.Height + Margin7.Height * fZoom);
                                }
                                break;
                            case ItiTextAlignment.justify:  //两端对齐
                                {
                                    lineBeginPoint.Y = Margin7.Top * fZoom;
                                    // A single justified row cannot be spread, so it is centred
                                    // exactly as in the centre case.
                                    if (m_nRows == 1)
                                    {
                                        lineBeginPoint.Y = Margin7.Top * fZoom + (clientSize.Height - (Margin7.Top + Margin7.Height) * fZoom) / 2 - m_rtTxtBound.Height / 2;
                                    }
                                    // With several rows the spare height is shared between them as
                                    // offsetOfLine, which later replaces the normal line gap:
                                    // available height 80, text height 50 and 3 rows give (80 -
                                    // 50) / 2 = 15 per gap. The row check keeps the divisor
                                    // non-zero, and text taller than the space clamps the gap to
                                    // 0.
                                    if (m_nRows != 1)
                                    {
                                        offsetOfLine = (Convert.ToSingle(clientSize.Height - (Margin7.Top + Margin7.Height) * fZoom) - m_rtTxtBound.Height) / (m_nRows - 1);
                                    }
                                    if (offsetOfLine < 0)
                                        offsetOfLine = 0;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // In fixed character-count mode the block starts at the top margin;
                        // alignment there is applied later by choosing grid positions.
                        lineBeginPoint.Y = Margin7.Top * fZoom;
                    }
                }
                else
                {
                    // Vertical text repeats the logic above on the X axis using _enumHorzontal;
                    // offsetOfLine then becomes the extra gap between columns.
                    if (!IsFixCharNum)
                    {
                        switch (this._enumHorzontal)
                        {
                            case ItiTextAlignment.left:     //左对齐
                                {
                                    lineBeginPoint.X = Margin7.Left * fZoom;
                                }
                                break;
                            case ItiTextAlignment.centre:  //居中对齐
                                {
                                    // Example at zoom 1: left margin 10, right margin 10, client
                                    // width 100 and text width 40 give X = 10 + 40 - 20 = 30.
                                    lineBeginPoint.X = Margin7.Left * fZoom + (clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2 - m_rtTxtBound.Width / 2;
                                }
                                break;
                            case ItiTextAlignment.right:   //右对齐
                                {
                                    // Right alignment ends the block at the right margin: left
                                    // margin 10, available width 80 and text width 50 give X = 10
                                    // + 80 - 50 = 40.
                                    lineBeginPoint.X = Margin7.Left * fZoom + (clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom) - m_rtTxtBound.Width;
                                }
                                break;
                            case ItiTextAlignment.justify:  //两端对齐
                                {
                                    lineBeginPoint.X = Margin7.Left * fZoom;
                                    if (m_nRows == 1)
                                    {
                                        lineBeginPoint.X = Margin7.Left * fZoom + (clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2 - m_rtTxtBound.Width / 2;
                                    }
                                    // Spare width is divided between columns the same way rows are
                                    // divided above, with the same guard against a single column.
                                    if (m_nRows != 1)
                                    {
                                        offsetOfLine = (Convert.ToSingle(clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom) - m_rtTxtBound.Width) / (m_nRows - 1);
                                    }
                                    if (offsetOfLine < 0)
                                        offsetOfLine = 0;
                                }
                                break;
                        }
                    }
                    else if (IsFixCharNum)
                    {
                        // The fixed grid starts at the left margin here; the vertical placement of
                        // the grid later counts its columns from the control's right edge instead.
                        lineBeginPoint.X = Margin7.Left * fZoom;
                    }
                }

                //变量初始化
                m_rtlistClips.Clear();
                // Both lists are rebuilt with one empty rectangle per character so the loops below
                // can assign by index; m_rtlistFixClips keeps those empty entries unless the fixed
                // character-count mode fills it.
                for (int i = 0; i < this._text.Length; i++)
                {
                    m_rtlistClips.Add(new RectangleF());
                }
                m_rtlistFixClips.Clear();
                for (int i = 0; i < this._text.Length; i++)
                {
                    m_rtlistFixClips.Add(new RectangleF());
                }
                // beginLoc is the first index of the line being laid out and endLoc the scan
                // cursor; lineLocation carries the running offset inside a line and from line to
                // line.
                int beginLoc = 0;
                int endLoc = 0;
                PointF lineLocation = new PointF();

                //如果是印章文字是横向的
                if (false == this._bvertical)
                {
                    //获取一个新行开始的行高
                    float lineLineSpacing = 0;

                    //当前行是否进行了行高修正，如改行有“i”字，将行高修正为“i”的上边缘，记录下修正量
                    float modifyTop = 0;

                    //当前处理的字体名称
                    ItiFont currFont = null;
                    float fontLineSpacing = 0f; //字体的行间距
                    float descent = 0f;  //记录基线下降
                    float ascent = 0f;   //字体上升的高度
                    //获取设备环境
                    hdc = this.GetHdc();
                    // hFontDef keeps what SelectObject returns, the object the context held
                    // before; each font switch reselects it before deleting the current font, and
                    // the following select hands that same object back, so it can be restored when
                    // layout ends.
                    IntPtr hFontDef = IntPtr.Zero;
                    // The text is known to be non-empty here, so the first character's name, size
                    // and style always produce the starting font; descent is taken as line spacing
                    // minus cell ascent.
                    if (endLoc < this._text.Length)
                    {
                        //根据字体资料创建指定字体
                        currFont = ItiFont.CreateItiFont(m_listFontName[endLoc], Convert.ToInt32(m_listFontSize[endLoc]), m_listFontStyle[endLoc]);
                        //使字体资源生效
                        hFontDef = GDI.SelectObject(hdc, currFont.hFont);
                        //从字体中获取行间距
                        fontLineSpacing = currFont.GetLineSpacing(hdc, m_listFontStyle[endLoc]);
                        //获取下降高度
                        descent = fontLineSpacing - currFont.GetCellAscent();
                        ascent = currFont.GetCellAscent();
                    }

                    // lineIndex is read only by the fixed-grid placement. Bottom alignment starts
                    // it at NumOfRows minus the line count so the lines fill the last grid rows:
                    // with NumOfRows 5 and GetLineCount returning 3, rows 2, 3 and 4 are used.
                    int lineCount = GetLineCount();
                    int lineIndex = 0;
                    if (_enumVertical == ItiTextAlignment.right)
                    {
                        lineIndex = (NumOfRows - lineCount);
                    }
                    int nowLines = 0;
                    // endLoc starts at -1 to mean that nothing has been consumed; the line search
                    // then begins at index 0 and the measuring loop steps over -1 without
                    // measuring.
                    endLoc = -1;
                    //外循环：当前图章文字是否已经全部输出 
                    while (endLoc < this.GetValidLength(this._text))
                    {
                        modifyTop = 0;
                        lineLocation.X = 0f;
                        if (!IsFixCharNum)
                        {//固定字数是文本输出为规则输出，如每列文字固定为20个字
                            int temp = endLoc;
                            // The search starts at the cursor itself unless the cursor is -1 or
                            // sits on a newline, in which case it starts one past it. After the
                            // first line beginLoc can point at the newline that ended the previous
                            // line, which is why later checks test whether a line begins with a
                            // newline.
                            int lineEnd = (((endLoc >= 0) && !(this._text.Substring(endLoc, 1) == "\n")) ? 0 : 1) + temp; //印章文字结尾
                            
                            //内循环：找到当前要输出的最大行为多少

                            while ((lineEnd < this._text.Length) && ((this._bautofontsize || this._bnowrap ||  //不折行输出
                                lineEnd == beginLoc ||
                                !((lineLocation.X + m_listFontBound[lineEnd].Width) >= clientSize.Width - (this.Margin7.Left + this.Margin7.Width)*fZoom)) &&
                                (!(this._text.Substring(lineEnd,1)== "\n"))))
                            {
                                // The loop above accepts characters until a newline, the end of
                                // the text, or the running width plus the next width reaching the
                                // space between the margins; auto font size or no-wrap drops the
                                // width test, and the first character of a line is always accepted
                                // so each pass makes progress. Example: available width 80, widths
                                // 30 and gap 5 accept two characters (35 + 30 = 65 < 80) and stop
                                // at the third (70 + 30 >= 80).
                                if (m_listFontBound[lineEnd].Width > 0)
                                {
                                    lineLocation.X += (m_listFontBound[lineEnd].Width + this._chardis * fZoom);
                                }
                                lineEnd++;
                            }

                            // Line-break rules apply only when wrapping is allowed and both this
                            // control's and the registry's TypographyUseState are set. num9 starts
                            // at the last character of the proposed line and moves back while that
                            // character is in TypographyCantEndLine or the one after it is in
                            // TypographyCantStartLine, each test only when a following non-newline
                            // character exists.
                            if (((!this._bautofontsize) && (!this._bnowrap)) && (TypographyUseState && ItiRegistry.AutoValue.TypographyUseState ))//自动排版
                            {
                                int num9 = lineEnd-1;
                                if (num9 >= 0)
                                {
                                    bool flag = true;
                                    do
                                    {
                                        flag = false;
                                        char c1 = this._text[num9];
                                        // After stepping back, continue jumps to the loop
                                        // condition, so the new index is tested again from the top
                                        // as long as it is not before beginLoc.
                                        if (((num9 < (this._text.Length - 1)) && (this._text.Substring(num9 + 1,1) != "\n")) && (ItiRegistry.AutoValue.TypographyCantEndLine.IndexOf(c1) != -1))
                                        {
                                            num9--;
                                            flag = true;
                                            continue;
                                        }
                                        if ((num9 < (this._text.Length - 1)) && (this._text.Substring(num9 + 1, 1) != "\n"))
                                        {
                                            char c2 = this._text[num9 + 1];
                                            if (ItiRegistry.AutoValue.TypographyCantStartLine.IndexOf(c2) != -1)
                                            {
                                                num9--;
                                                flag = true;
                                            }
                                        }
                                    }
                                    while (flag && (num9 >= beginLoc));
                                }
                                // The break moves back only if at least one character stays on the
                                // line; otherwise the width-based break stands. Example: proposed
                                // end 6, index 6 listed in TypographyCantStartLine and index 4
                                // passing both tests give lineEnd 5, so index 5 moves to the next
                                // line together with index 6.
                                if (num9 >= beginLoc)
                                {
                                    lineEnd = num9 + 1;
                                }
                            }

                            //求出当前的长度
                            lineLocation.X = 0f;
                            //求出当前行的默认行高
                            lineLineSpacing = m_listFontBound[beginLoc].Height;
                            //内循环：合并这行所能包括的文字的最大高度
                            while (endLoc < lineEnd)
                            {
                                // Measuring pass over the chosen line: -1 is stepped to 0 without
                                // measuring; each character adds its width and gap, switches the
                                // font if its attributes differ, and may raise lineLineSpacing
                                // (seeded with beginLoc's height) and modifyTop.
                                if (endLoc < 0)
                                {
                                    endLoc++;
                                    continue;
                                }
                                if (m_listFontBound[endLoc].Width > 0)
                                {
                                    lineLocation.X += m_listFontBound[endLoc].Width + this._chardis * fZoom;
                                }
                                // A change is detected by comparing face name, size and style with
                                // the current font; hFontDef is reselected first so the font being
                                // deleted is no longer selected in the context.
                                if ((m_listFontName[endLoc] != currFont.lfFaceName) ||
                                    (Convert.ToInt32(m_listFontSize[endLoc]) != currFont.lfHeight) ||
                                    (m_listFontStyle[endLoc] != currFont.GetStyle()))
                                {
                                    //首先释放旧图表资源
                                    GDI.SelectObject(hdc, hFontDef);
                                    GDI.DeleteObject(currFont.hFont);
                                    currFont.hFont = IntPtr.Zero;

                                    //选择新的图表资源
                                    currFont = ItiFont.CreateItiFont(m_listFontName[endLoc], Convert.ToInt32(m_listFontSize[endLoc]), m_listFontStyle[endLoc]);
                                    hFontDef = GDI.SelectObject(hdc, currFont.hFont);
                                    fontLineSpacing = currFont.GetLineSpacing(hdc, m_listFontStyle[endLoc]);
                                    descent = fontLineSpacing - currFont.GetCellAscent();
                                    ascent = currFont.GetCellAscent();
                                }
                                if (lineLineSpacing< m_listFontBound[endLoc].Height)
                                {
                                    lineLineSpacing = m_listFontBound[endLoc].Height;
                                }
                                // modifyTop is the share of a character's height below the
                                // baseline, height × descent / line spacing, and the line keeps
                                // the largest: height 40, descent 8 and line spacing 40 give 8.
                                if (modifyTop < m_listFontBound[endLoc].Height * descent / fontLineSpacing)
                                {
                                    modifyTop = m_listFontBound[endLoc].Height * descent / fontLineSpacing;
                                }
                                endLoc++;
                            }
                            //由于多出了一个字符间距，合并数据的时候需要将其扣除
                            lineLocation.X -= this._chardis * fZoom;
                            // The clamp keeps a line with no positive-width characters, such as a
                            // lone newline, from getting a negative width once the trailing gap is
                            // removed.
                            lineLocation.X = Math.Max(0, lineLocation.X);

                            // lineLocation.Y is 0 until the first line has been advanced past, so
                            // later lines add the gap before them to their height: offsetOfLine
                            // when the block is justified vertically, otherwise the zoomed
                            // _linespace.
                            if (lineLocation.Y != 0)
                            {
                                lineLineSpacing += (_enumVertical == ItiTextAlignment.justify ? offsetOfLine : this._linespace * fZoom);
                            }

                            // For example an italic last character of size 20 at zoom 1.5 widens
                            // the measured line by 7.5, which the alignment below then allows for.
                            lineLocation.X += (endLoc > 0 &&  // 如果最后一个字符为斜体，按斜体字最后一个字的宽度的1/4增加偏移量
                                ((m_listFontStyle[endLoc - 1] & FontStyle.Italic) == FontStyle.Italic) ? 
                                    (m_listFontSize[endLoc - 1] * fZoom / 4) : 0f);

                            // Steps back so endLoc is the inclusive last index of the line, as the
                            // placement loop's <= bound expects.
                            endLoc--;
                        }//固定字数的处理：如每行固定20个字
                        else if (IsFixCharNum)
                        {
                            // Fixed mode breaks purely by count: starting by the same rule as the
                            // search above, it takes up to NumPerRows characters, or all with
                            // no-wrap, stopping early at a newline or at GetValidLength. With
                            // NumPerRows 4 and seven characters the first line ends at index 3 and
                            // the second runs from 4 to 6.
                            int temp = endLoc;

                            //结尾定位到回车或达到最大每行的字数
                            endLoc = (((endLoc >= 0) && !(this._text.Substring(endLoc, 1) == "\n")) ? 0 : 1) + temp;
                            int fixcharcount;
                            for (fixcharcount = 0; (endLoc < this.GetValidLength(this._text)) && ((this._bnowrap || (!this._bnowrap && (fixcharcount < this.NumPerRows))) && (!(this._text.Substring(endLoc,1) == "\n"))); fixcharcount++, endLoc++)
                            {
                            }
                            endLoc--;
                        }

                        //这是为了防止没有文本时endLoc出错，不能代替上面的代码
                        endLoc = Math.Max(endLoc, beginLoc);
                        //这是为了防止印文字太多戳时endLoc出错，不能代替上面的代码
                        endLoc = Math.Min(endLoc, GetValidLength(_text) - 1);
                        //对当前一列的位置作出修正，根据选择的对齐方式进行修正
                        lineBeginPoint.X = Margin7.Left * fZoom;
                        // The clamps above keep endLoc inside the current line and the valid text.
                        // offsetOfChar is the extra gap added after each character of a justified
                        // line and stays 0 for the other alignments.
                        float offsetOfChar = 0;
                        if (IsFixCharNum == false)
                        {
                            switch (this._enumHorzontal)
                            {
                                case ItiTextAlignment.left:     //行左对齐
                                    {
                                        lineBeginPoint.X = Margin7.Left * fZoom;
                                    }
                                    break;
                                case ItiTextAlignment.centre:  //行居中对齐
                                    {
                                        // Centring uses the measured line width: left margin 10,
                                        // available width 80 and line width 50 give 10 + (80 - 50)
                                        // / 2 = 25.
                                        lineBeginPoint.X = Margin7.Left * fZoom + ((clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom) - lineLocation.X) / 2;
                                    }
                                    break;
                                case ItiTextAlignment.right:   //行右对齐
                                    {
                                        // Right alignment ends the line at the right margin and,
                                        // when the last character is italic, also shifts left by
                                        // that character's bound Left.
                                        lineBeginPoint.X = (Margin7.Left * fZoom + (clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom) - lineLocation.X) - ((m_listFontStyle[endLoc] & FontStyle.Italic) != FontStyle.Italic ? 0 : m_listFontBound[endLoc].Left);
                                    }
                                    break;
                                case ItiTextAlignment.justify:  //两端对齐
                                    {
                                        lineBeginPoint.X = Margin7.Left * fZoom;
                                        // A line of one character, or a leading newline plus one
                                        // character, is centred instead of spread.
                                        if ((endLoc == beginLoc)||((endLoc - beginLoc == 1) && (this._text.Substring(beginLoc, 1) == "\n")))
                                        {
                                            lineBeginPoint.X = Margin7.Left * fZoom + (clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2 - lineLocation.X / 2;
                                        }
                                        // Spare width is divided over the gaps between characters,
                                        // not counting a leading newline: available width 80, line
                                        // width 50, bound Left 0 and four characters give 30 / 3 =
                                        // 10 per gap; a negative result becomes 0.
                                        offsetOfChar = Convert.ToSingle(clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom - (lineLocation.X)  - m_listFontBound[endLoc].Left) / (endLoc - beginLoc - ((this._text.Substring(beginLoc, 1) == "\n")?1:0));
                                        if (offsetOfChar < 0)
                                            offsetOfChar = 0;
                                    }
                                    break;
                            }
                        }

                        /**通过以上的逻辑，获取到当前开始位置，当前开始列的实际长度，后续可以放到方法里进行循环  */
                        #region 循环
                        lineLocation.X = 0;
                        //内循环：打印这一行
                        if (!IsFixCharNum)
                        {
                            // Each character of the line gets its rectangle here; a newline inside
                            // the line gets none of its own, except one at index 0, which is
                            // placed with its full height above the line's baseline.
                            for (int beginLocTemp = beginLoc; beginLocTemp <= endLoc; beginLocTemp++)
                            {
                                if ((beginLocTemp != 0) && (this._text.Substring(beginLocTemp, 1) == "\n")) //换行符直接跳过
                                {
                                    continue;
                                }

                                //以下是根据这个字体对应的变量使用当前的字的输出资源，这两个地方必须一致
                                if ((m_listFontName[beginLocTemp] != currFont.lfFaceName) ||
                                    (Convert.ToInt32(m_listFontSize[beginLocTemp]) != currFont.lfHeight) ||
                                    (m_listFontStyle[beginLocTemp] != currFont.GetStyle()))
                                {
                                    //首先释放旧图表资源
                                    GDI.SelectObject(hdc, hFontDef);
                                    // ascent and fontLineSpacing below must belong to this
                                    // character's own font, so the same switch as in the measuring
                                    // pass is repeated; descent in this pass comes from
                                    // GetCellDescent.
                                    GDI.DeleteObject(currFont.hFont);
                                    currFont.hFont = IntPtr.Zero;

                                    //选择新的图表资源
                                    currFont = ItiFont.CreateItiFont(m_listFontName[beginLocTemp], Convert.ToInt32(m_listFontSize[beginLocTemp]), m_listFontStyle[beginLocTemp]);
                                    hFontDef = GDI.SelectObject(hdc, currFont.hFont);
                                    fontLineSpacing = currFont.GetLineSpacing(hdc, m_listFontStyle[beginLocTemp]);
                                    descent = currFont.GetCellDescent();
                                    ascent = currFont.GetCellAscent();
                                }
                                // Tops are set so all characters share a baseline at
                                // lineLineSpacing - modifyTop below the line's start. Example:
                                // start Y 10, spacing 40, modifyTop 8, a character of height 20
                                // with ascent/line spacing 0.8 gets top 10 + 40 - 8 - 16 = 26, its
                                // baseline at 42 like every other character.
                                m_rtlistClips[beginLocTemp] = 
                                     new RectangleF(lineBeginPoint.X + lineLocation.X,
                                     lineBeginPoint.Y + lineLocation.Y + lineLineSpacing - modifyTop -
                                     m_listFontBound[beginLocTemp].Height *
                                     (this._text[beginLocTemp] == '\n'?1: ascent / fontLineSpacing),
                                     m_listFontBound[beginLocTemp].Width,
                                     m_listFontBound[beginLocTemp].Height);

                                // Zero-width characters get a rectangle but do not advance the
                                // pen; others advance by width, the zoomed gap and any justify
                                // gap.
                                if (m_listFontBound[beginLocTemp].Width > 0)
                                {
                                    lineLocation.X += m_listFontBound[beginLocTemp].Width + this._chardis * fZoom + offsetOfChar;
                                }

                                //若前一个字符是换行符，那么将其保存的结果宽度置为0
                                if (beginLocTemp - 1 >= 0 &&
                                    ((beginLocTemp - 1) != 0) &&
                                    this._text.Substring((beginLocTemp - 1),1) == "\n")
                                {
                                    // A newline that begins this line, other than at index 0, gets
                                    // a zero-width rectangle at the next character's position with
                                    // that character's height.
                                    m_rtlistClips[(beginLocTemp - 1)] = new RectangleF(m_rtlistClips[beginLocTemp].Location, new SizeF(0, m_rtlistClips[beginLocTemp].Size.Height));
                                }
                            }
                        }//固定字数的处理：如每行固定20个字
                        else if (IsFixCharNum)
                        {
                            // row is the grid column within this line. Right alignment starts it
                            // so the line ends in the last cell: NumPerRows 5 and three characters
                            // give 5 - 2 - 1 = 2, using cells 2 to 4; a leading newline is not
                            // counted.
                            int row = 0;
                            if (_enumHorzontal == ItiTextAlignment.right)
                            {
                                row = NumPerRows - (endLoc - beginLoc) - (((this._text.Substring(beginLoc, 1) == "\n")) ? 0 : 1);
                            }
                            for (int beginLocTemp = beginLoc; beginLocTemp <= endLoc; beginLocTemp++)
                            {
                                if ((this._text.Substring(beginLocTemp,1) == "\n"))     //换行符直接跳过
                                {
                                    continue;
                                }

                                //以下是根据这个字体对应的变量使用当前的字的输出资源，这两个地方必须一致
                                if ((m_listFontName[beginLocTemp] != currFont.lfFaceName) ||
                                    (Convert.ToInt32(m_listFontSize[beginLocTemp]) != currFont.lfHeight) ||
                                    (m_listFontStyle[beginLocTemp] != currFont.GetStyle()))
                                {
                                    //首先释放旧图表资源
                                    GDI.SelectObject(hdc, hFontDef);
                                    GDI.DeleteObject(currFont.hFont);
                                    currFont.hFont = IntPtr.Zero;

                                    //选择新的图表资源
                                    currFont = ItiFont.CreateItiFont(m_listFontName[beginLocTemp], Convert.ToInt32(m_listFontSize[beginLocTemp]), m_listFontStyle[beginLocTemp]);
                                    hFontDef = GDI.SelectObject(hdc, currFont.hFont);
                                    fontLineSpacing = currFont.GetLineSpacing(hdc, m_listFontStyle[beginLocTemp]);
                                    descent = currFont.GetCellDescent();
                                    ascent = currFont.GetCellAscent();
                                }

                                PointF relocate = new PointF(0, 0);

                                // relocate centres the glyph in its cell: a 50 × 50 cell and a 30
                                // × 40 glyph give offsets 10 and 5.
                                relocate.Y = (size.Height - m_listFontBound[beginLocTemp].Height) / 2;
                                relocate.X = (size.Width - m_listFontBound[beginLocTemp].Width) / 2;
                                // The cell sits at left margin plus row × cell width and top
                                // margin plus lineIndex × cell height; Convert.ToInt32 rounds each
                                // coordinate to the nearest whole number, with halves going to the
                                // even neighbour.
                                m_rtlistClips[beginLocTemp] =
                                    new RectangleF((float)(Convert.ToInt32(Margin7.Left * fZoom + row * size.Width + relocate.X)),
                                   (float)(Convert.ToInt32(Margin7.Top * fZoom + lineIndex * size.Height + relocate.Y)),
                                   m_listFontBound[beginLocTemp].Width,
                                   m_listFontBound[beginLocTemp].Height);
                                // m_rtlistFixClips takes the whole cell, without the centring
                                // offset.
                                m_rtlistFixClips[beginLocTemp] =
                                   new RectangleF((float)(Convert.ToInt32(Margin7.Left * fZoom + row * size.Width)),
                                   (float)(Convert.ToInt32(Margin7.Top * fZoom + lineIndex * size.Height)),
                                   size.Width,
                                   size.Height);
                                //若前一个字符是换行符，那么将其保存的结果宽度置为0
                                if (beginLocTemp > 0 &&
                                    this._text.Substring(beginLocTemp - 1, 1) == "\n")
                                {
                                    // The leading newline of this line gets zero-width copies of
                                    // this character's glyph and cell rectangles.
                                    m_rtlistClips[(beginLocTemp - 1)] = new RectangleF(m_rtlistClips[beginLocTemp].Location, new SizeF(0, m_rtlistClips[beginLocTemp].Size.Height));
                                    m_rtlistFixClips[(beginLocTemp - 1)] = new RectangleF(m_rtlistFixClips[beginLocTemp].Location, new SizeF(0, m_rtlistFixClips[beginLocTemp].Size.Height));
                                }
                                // row advances only for placed characters, since newlines leave
                                // the loop through continue.
                                row++;
                            }//end for

                            //获取当前一列的高度，列的高度为列的顶部到印章的顶部
                            if (beginLoc == 0)
                            {
                                // For the first line only, lineLocation.Y becomes the largest Top
                                // among its rectangles; later lines change it only by whole cell
                                // heights, and in this mode it places just the blank-line newline
                                // rectangles.
                                lineLocation.Y = m_rtlistClips[0].Top;
                                for (int i = 1; i <= endLoc; i++)
                                {
                                    if (lineLocation.Y < m_rtlistClips[i].Top)
                                    {
                                        lineLocation.Y = m_rtlistClips[i].Top;
                                    }
                                }
                                
                            }
                        }
                        if (!IsFixCharNum)
                        {
                            // Non-fixed lines advance by their height, which already includes the
                            // gap added before them; fixed lines advance by one cell.
                            lineLocation.Y += lineLineSpacing;
                        }
                        else if (IsFixCharNum)
                        {
                            lineLocation.Y = lineLocation.Y + MassSize.Height;
                        }
                        // endLoc now points just past the line, at either a newline or the first
                        // character of the next line.
                        endLoc++;

                        //对下一行的位置作出修正，根据选择的对齐方式进行修正
                        switch (this._enumHorzontal)
                        {
                            // lineBeginPoint.X is reset for the blank-line rectangles below: the
                            // left margin, the middle of the available width, or the right margin.
                            case ItiTextAlignment.left:     //行左对齐
                                {
                                    lineBeginPoint.X = Margin7.Left * fZoom;
                                }
                                break;
                            case ItiTextAlignment.centre:  //行居中对齐
                            case ItiTextAlignment.justify:  //两端对齐
                                {
                                    lineBeginPoint.X = Margin7.Left * fZoom + (clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom) / 2;
                                }
                                break;
                            case ItiTextAlignment.right:   //行右对齐
                                {
                                    lineBeginPoint.X = Margin7.Left * fZoom + (clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom);
                                }
                                break;
                        }
                        // m_lineEndNumber receives one entry for each laid-out line, plus one for
                        // each blank line handled below.
                        m_lineEndNumber.Add(endLoc);
                        nowLines++;
                        lineIndex++;

                        //处理换行符
                        while ((endLoc < this._text.Length) && (this._text.Substring(endLoc,1) == "\n"))
                        {
                            // A newline followed by text stays to begin the next line; only a
                            // newline followed by another newline, or the last character, becomes
                            // a blank line here. For A, B, newline, newline, C, index 2 becomes a
                            // blank line and index 3 starts the line that holds C.
                            if (!(endLoc == (this._text.Length - 1)) && (this._text.Substring(endLoc+1, 1) != "\n"))
                            {
                                break;
                            }
                            // A blank line's rectangle has zero width and the newline's height,
                            // one line gap below the running offset.
                            m_rtlistClips[endLoc] = new RectangleF(lineBeginPoint.X, lineBeginPoint.Y + lineLocation.Y + ((_enumVertical == ItiTextAlignment.justify ? offsetOfLine : _linespace * fZoom)), 0, m_listFontBound[endLoc].Height);

                            if (IsFixCharNum == false)
                            {
                                // Non-fixed layout moves down by the newline's height plus the
                                // gap; fixed layout moves by one cell.
                                lineLocation.Y += m_listFontBound[endLoc].Height + (_enumVertical == ItiTextAlignment.justify? offsetOfLine : _linespace * fZoom);
                            }
                            else if (IsFixCharNum)
                            {
                                lineLocation.Y = lineLocation.Y + MassSize.Height;
                            }
                            endLoc++;
                            m_lineEndNumber.Add(endLoc);
                            nowLines++;
                            lineIndex++;
                        }
                        #endregion
                        // The next line begins where this line and any blank lines after it ended.
                        beginLoc = endLoc;
                    }
                    // currFont is set whenever the text is non-empty; the original object is
                    // reselected before the last created font is deleted.
                    if (currFont != null)
                    {
                        GDI.SelectObject(hdc, hFontDef);
                        GDI.DeleteObject(currFont.hFont);
                        currFont.hFont = IntPtr.Zero;
                    }
                }
                else
                {
                    //字体的行间距
                    float lineLineSpacing = 0;

                    //用于判断是否是适应canvas长度的列
                    if (!IsFixCharNum)
                    {
                        // In vertical mode lineLocation.X is the right edge of the current column
                        // and decreases as columns are placed, so they run from right to left; it
                        // starts at the text bound width, or at the control width for the fixed
                        // grid.
                        lineLocation.X = m_rtTxtBound.Width;
                    }
                    else
                    {
                        lineLocation.X = Size.Width;
                    }//适应canvas长度的列，列的长度直接定义为canvas长度

                    //判断是否是原始文本如,textarea 中的文本是用多列的形式展示出来的
                    if (!IsFixCharNum && m_nRows > 1)
                    {
                        // For several non-fixed columns a justified layout starts from the full
                        // width between the margins, any other from the text bound width.
                        lineLocation.X = _enumHorzontal == ItiTextAlignment.justify ? 
                                                           clientSize.Width - (Margin7.Left + Margin7.Width) *fZoom
                                                             : m_rtTxtBound.Width;
                    }

                    //当前的输出资源环境
                    ItiFont currFont = null;
                    // lineLength becomes the widest character of a column and baseline the largest
                    // width × descent / line spacing; both restart for each column.
                    float lineLength = 0, baseline = 0; //记录输出行的长度、基线
                    float descent = 0f;  //记录基线下降
                    float ascent = 0f;   //字体上升的高度
                    //获取设备环境
                    hdc = this.GetHdc();

                    IntPtr hFontDef = IntPtr.Zero;
                    // The '@' prefix asks GDI for the vertical-writing form of the face, and it is
                    // added every time a font is created in this branch.
                    if (endLoc < this._text.Length)
                    {
                        //根据字体资料创建指定字体
                        currFont = ItiFont.CreateItiFont("@" + m_listFontName[endLoc], Convert.ToInt32(m_listFontSize[endLoc]), m_listFontStyle[endLoc]);
                        //使字体资源生效
                        hFontDef = GDI.SelectObject(hdc, currFont.hFont);
                        //从字体中获取行间距
                        lineLineSpacing = currFont.GetLineSpacing(hdc, m_listFontStyle[endLoc]);
                        //获取下降高度
                        ascent = currFont.GetCellAscent();
                        descent = currFont.GetCellDescent();
                    }

                    // index counts placed columns and is read only by the fixed-grid placement,
                    // which counts columns from the right edge. Left alignment starts it at
                    // NumOfRows minus the line count so the text takes the leftmost columns:
                    // NumOfRows 5 and two lines give indexes 3 and 4.
                    int nLine = GetLineCount();
                    int index = 0;//已经输出的列
                    if (_enumHorzontal == ItiTextAlignment.left)//左对齐时，文字从左侧的列开始排列
                    {
                        index = NumOfRows - nLine;
                    }
                    int nowLines = 0;
                    // As in the horizontal branch, -1 means nothing has been consumed yet.
                    endLoc = -1;

                    //外循环：当前图章文字是否已经全部输出 
                    while (endLoc < GetValidLength(this._text))
                    {
                        // baseline and the running height restart for each column; lineLocation.X
                        // keeps the column position between passes.
                        baseline = 0f;
                        lineLocation.Y = 0f;
                        if (!IsFixCharNum)
                        {//固定字数是文本输出为规则输出，如每列文字固定为20个字
                            int temp = endLoc;
                            // Same start rule as the horizontal search; the search then accepts
                            // characters while summed heights plus gaps stay below the height
                            // between the top and bottom margins, with the same no-wrap, auto-size
                            // and first-character exceptions.
                            int lineEnd = (((endLoc >= 0) && !(_text.Substring(endLoc,1) == "\n")) ? 0 : 1) + temp; //印章文字结尾
                            
                            //内循环：找到当前要输出的最大行为多少

                            while ((lineEnd < this._text.Length) && ((this._bautofontsize || this._bnowrap ||  //不折行输出
                                lineEnd == beginLoc ||
                                !((lineLocation.Y + m_listFontBound[lineEnd].Height) >= clientSize.Height - (this.Margin7.Top + this.Margin7.Height) * fZoom)) &&
                                (!(this._text.Substring(lineEnd, 1) == "\n"))))
                            {
                                if (m_listFontBound[lineEnd].Height > 0)
                                {
                                    lineLocation.Y += (m_listFontBound[lineEnd].Height + this._chardis * fZoom);
                                }
                                lineEnd++;
                            }

                            // The same line-break rules move the column's end back, with the same
                            // guard that at least one character stays.
                            if (((!this._bautofontsize) && (!this._bnowrap)) && (TypographyUseState && ItiRegistry.AutoValue.TypographyUseState))//自动排版
                            {
                                int num9 = lineEnd - 1;
                                if (num9 >= 0)
                                {
                                    bool flag = true;
                                    do
                                    {
                                        flag = false;
                                        char c1 = this._text [num9];
                                        if (((num9 < (this._text.Length - 1)) && (this._text.Substring(num9 + 1, 1) != "\n")) && (ItiRegistry.AutoValue.TypographyCantEndLine.IndexOf(c1) != -1))
                                        {
                                            num9--;
                                            flag = true;
                                            continue;
                                        }
                                        if ((num9 < (this._text.Length - 1)) && (this._text.Substring(num9 + 1, 1) != "\n"))
                                        {
                                            char c2 = this._text[num9 + 1];
                                            if (ItiRegistry.AutoValue.TypographyCantStartLine.IndexOf(c2) != -1)
                                            {
                                                num9--;
                                                flag = true;
                                            }
                                        }
                                    }
                                    while (flag && (num9 >= beginLoc));
                                }
                                if (num9 >= beginLoc)
                                {
                                    lineEnd = num9 + 1;
                                }
                            }

                            //求出当前的高度
                            lineLocation.Y = 0f;

                            //求出当前行的默认宽度
                            lineLength = m_listFontBound[beginLoc].Width;
                            //内循环：合并这行所能包括的文字的最大宽度
                            while (endLoc < lineEnd)
                            {
                                // Measuring pass for the column: heights are summed with gaps,
                                // fonts are switched as attributes change, lineLength takes the
                                // widest character and baseline the largest descent share of a
                                // width.
                                if (endLoc < 0)
                                {
                                    endLoc++;
                                    continue;
                                }
                                if (m_listFontBound[endLoc].Height > 0)
                                {
                                    lineLocation.Y += m_listFontBound[endLoc].Height + this._chardis * fZoom;
                                }
                                if ((currFont.lfFaceName != m_listFontName[endLoc]) ||
                                    (Convert.ToInt32(m_listFontSize[endLoc]) != currFont.lfHeight) ||
                                    (m_listFontStyle[endLoc] != currFont.GetStyle()))
                                {
                                    //首先释放旧图表资源
                                    GDI.SelectObject(hdc, hFontDef);
                                    GDI.DeleteObject(currFont.hFont);
                                    currFont.hFont = IntPtr.Zero;

                                    //选择新的图表资源
                                    currFont = ItiFont.CreateItiFont("@"+m_listFontName[endLoc], Convert.ToInt32(m_listFontSize[endLoc]), m_listFontStyle[endLoc]);
                                    hFontDef = GDI.SelectObject(hdc, currFont.hFont);
                                    lineLineSpacing = currFont.GetLineSpacing(hdc, m_listFontStyle[endLoc]);
                                    descent = currFont.GetCellDescent();
                                    ascent = currFont.GetCellAscent();
                                }

                                if (lineLength < m_listFontBound[endLoc].Width)
                                {
                                    lineLength = m_listFontBound[endLoc].Width;
                                }
                                // Example: width 30, descent 6 and line spacing 30 give a descent
                                // share of 30 × 6 / 30 = 6.
                                if (baseline < m_listFontBound[endLoc].Width * descent / lineLineSpacing)
                                {
                                    baseline = m_listFontBound[endLoc].Width * descent / lineLineSpacing;
                                }
                                endLoc++;
                            }
                            //由于多出了一个字符间距，合并数据的时候需要将其扣除
                            lineLocation.Y -= this._chardis * fZoom;
                            // Clamped so a column of zero-height characters keeps a non-negative
                            // length after the trailing gap is removed.
                            lineLocation.Y = Math.Max(0, lineLocation.Y);
                            // The gap before a column is added to its width unless lineLocation.X
                            // still equals this expression, which is its starting value for any
                            // non-justified layout and for a justified one with several columns;
                            // the gap is offsetOfLine when justified, otherwise the zoomed
                            // _linespace.
                            if (lineLocation.X != (_enumHorzontal == ItiTextAlignment.justify ? 
                                                                     clientSize.Width - (Margin7.Left + Margin7.Width) * fZoom
                                                                   : m_rtTxtBound.Width))
                            {
                                lineLength += (_enumHorzontal == ItiTextAlignment.justify ? offsetOfLine : _linespace * fZoom);
                            }
                            // Italic overhang is added along the column's length, a quarter of the
                            // last character's zoomed size as in the horizontal branch.
                            lineLocation.Y += (endLoc > 0 &&  // 如果最后一个字符为斜体，按斜体字最后一个字的宽度的1/4增加偏移量
                                ((m_listFontStyle[endLoc - 1] & FontStyle.Italic) == FontStyle.Italic) ? 
                                    (m_listFontSize[endLoc - 1] * fZoom / 4) : 0f);
                            // Steps back so endLoc is the inclusive last index of the column.
                            endLoc--;
                        }//固定字数的处理：如每行固定20个字
                        else
                        {
                            // Fixed mode takes up to NumPerRows characters per column, by the same
                            // rule as the horizontal branch.
                            int temp = endLoc;

                            //结尾定位到回车或达到最大每行的字数
                            endLoc = (((endLoc >= 0) && !(this._text.Substring(endLoc,1) == "\n")) ? 0 : 1) + temp;
                            int fixcharcount;
                            for (fixcharcount = 0; (endLoc < this.GetValidLength(this._text)) && 
                                ((this._bnowrap ||
                                (!this._bnowrap && (fixcharcount < this.NumPerRows))) && 
                                (!(this._text.Substring(endLoc, 1) == "\n"))); fixcharcount++, endLoc++)
                            {
                            }
                            endLoc--;
                        }

                        //这是为了防止没有文本时endLoc出错，不能代替上面的代码
                        endLoc = Math.Max(endLoc, beginLoc);
                        //这是为了防止印文字太多戳时endLoc出错，不能代替上面的代码
                        endLoc = Math.Min(endLoc, this.GetValidLength(this._text) - 1);
                        //对当前一列的位置作出修正，根据选择的对齐方式进行修正
                        lineBeginPoint.Y = Margin7.Top * fZoom;
                        // offsetOfChar here is the extra vertical gap after each character of a
                        // justified column.
                        float offsetOfChar = 0;
                        if (IsFixCharNum == false)
                        {
                            switch (_enumVertical)
                            {
                                case ItiTextAlignment.left:     //行左对齐
                                    {
                                        lineBeginPoint.Y = Margin7.Top * fZoom;
                                    }
                                    break;
                                case ItiTextAlignment.centre:  //行居中对齐
                                    {
                                        // Centring within the height: top margin 10, available
                                        // height 80 and column length 60 give 10 + (80 - 60) / 2 =
                                        // 20.
                                        lineBeginPoint.Y = Margin7.Top * fZoom + ((clientSize.Height - (Margin7.Top + Margin7.Height) * fZoom) - lineLocation.Y) / 2;
                                    }
                                    break;
                                case ItiTextAlignment.right:   //行右对齐
                                    {
                                        // Bottom alignment ends the column at the bottom margin,
                                        // shifted up by the bound Top of an italic last character.
                                        lineBeginPoint.Y = (Margin7.Top * fZoom + (clientSize.Height - (Margin7.Top + Margin7.Height) * fZoom) - lineLocation.Y) - ((m_listFontStyle[endLoc] & FontStyle.Italic) != FontStyle.Italic ? 0 : m_listFontBound[endLoc].Top);
                                    }
                                    break;
                                case ItiTextAlignment.justify:  //两端对齐
                                    {
                                        lineBeginPoint.Y = Margin7.Top * fZoom;
                                        if ((endLoc == beginLoc )|| ((endLoc - beginLoc == 1) && (this._text.Substring(beginLoc, 1) == "\n")))
                                        {
                                            lineBeginPoint.Y = Margin7.Top * fZoom + (clientSize.Height - (Margin7.Top + Margin7.Height) * fZoom) / 2 - lineLocation.Y / 2;
                                        }
                                        // Spare height is shared over the gaps between characters,
                                        // leaving out a leading newline, and clamped at 0; a
                                        // one-character column is centred instead.
                                        offsetOfChar = Convert.ToSingle(clientSize.Height - Margin7.Top * fZoom - Margin7.Height * fZoom - lineLocation.Y  - m_listFontBound[endLoc].Top) / (endLoc - beginLoc - ((this._text.Substring(beginLoc, 1) == "\n") ? 1 : 0));
                                        if (offsetOfChar < 0)
                                            offsetOfChar = 0;
                                    }
                                    break;
                            }
                        }

                        #region 需要循环的数据提炼
                        //针对文字的输出
                        lineLocation.Y = 0;
                        if (!IsFixCharNum)
                        {
                            //内循环：打印这一行
                            for (int temp = beginLoc; temp <= endLoc; temp++)//beginLoc，endLoc为初始与结束位置
                            {
                                // Newlines inside the column get no rectangle of their own, except
                                // one at index 0.
                                if ((temp != 0) && (this._text.Substring(temp,1) == "\n"))//换行符直接跳过
                                {
                                    continue;
                                }

                                //以下是根据这个字体对应的变量使用当前的字的输出资源，这两个地方必须一致
                                if ((currFont.lfFaceName != m_listFontName[temp]) ||
                                    (m_listFontSize[temp] != currFont.lfHeight) ||
                                    (m_listFontStyle[temp] != currFont.GetStyle()))
                                {
                                    //首先释放旧图表资源
                                    GDI.SelectObject(hdc, hFontDef);
                                    GDI.DeleteObject(currFont.hFont);
                                    currFont.hFont = IntPtr.Zero;

                                    //选择新的图表资源
                                    currFont = ItiFont.CreateItiFont("@" + m_listFontName[temp], Convert.ToInt32(m_listFontSize[temp]), m_listFontStyle[temp]);
                                    hFontDef = GDI.SelectObject(hdc, currFont.hFont);
                                    lineLineSpacing = currFont.GetLineSpacing(hdc, m_listFontStyle[temp]);
                                    descent = currFont.GetCellDescent();
                                    ascent = currFont.GetCellAscent();
                                }
                                // lineLocation.X - lineLength is the column's left edge; each
                                // glyph is shifted so its descent share lines up at that edge plus
                                // baseline. Example: begin X 10, right edge 60, column width 40,
                                // baseline 8: a width-20 glyph with descent/line spacing 0.2
                                // starts at 34 and a width-40 glyph at 30, both reaching 38.
                                m_rtlistClips[temp] =
                                     new RectangleF(lineBeginPoint.X + lineLocation.X - lineLength + baseline -
                                     m_listFontBound[temp].Width *
                                     (this._text[temp] == '\n' ? 0 : descent / lineLineSpacing),
                                     lineBeginPoint.Y + lineLocation.Y,
                                     m_listFontBound[temp].Width,
                                     m_listFontBound[temp].Height);

                                if (m_listFontBound[temp].Height > 0)
                                {
                                    // Zero-height characters get a rectangle but do not move down
                                    // the column.
                                    lineLocation.Y += m_listFontBound[temp].Height + this._chardis * fZoom + offsetOfChar;
                                }

                                //若前一个字符是换行符，那么将其保存的结果高度置为0
                                if (temp - 1 >= 0 &&
                                    (temp - 1) != 0 &&
                                    this._text.Substring(temp - 1,1) == "\n" )
                                {
                                    // A leading newline gets a zero-height rectangle at the next
                                    // character's position with that character's width.
                                    m_rtlistClips[temp - 1] =
                                     new RectangleF(m_rtlistClips[temp].Location,
                                     new SizeF(m_rtlistClips[temp].Size.Width, 0));
                                }
                            }
                        }//固定字数的输出，如每行固定20个字
                        else if (IsFixCharNum)
                        {
                            int row = 0;
                            if (_enumVertical == ItiTextAlignment.right)
                            {
                                // Bottom alignment offsets row so the column ends in the last grid
                                // row, counted as in the horizontal branch.
                                row = NumPerRows - (endLoc - beginLoc) - (((this._text.Substring(beginLoc,1) == "\n")) ? 0 : 1);
                            }
                            for (int temp = beginLoc; temp <= endLoc; temp++)
                            {
                                if ((this._text.Substring(temp,1) == "\n"))//换行符直接跳过
                                {
                                    continue;
                                }

                                //以下是根据这个字体对应的变量使用当前的字的输出资源，这两个地方必须一致
                                if ((currFont.lfFaceName != m_listFontName[temp]) ||
                                    (m_listFontSize[temp] != currFont.lfHeight) ||
                                    (m_listFontStyle[temp] != currFont.GetStyle()))
                                {
                                    //首先释放旧图表资源
                                    GDI.SelectObject(hdc, hFontDef);
                                    GDI.DeleteObject(currFont.hFont);
                                    currFont.hFont = IntPtr.Zero;

                                    //选择新的图表资源
                                    currFont = ItiFont.CreateItiFont("@" + m_listFontName[temp], Convert.ToInt32(m_listFontSize[temp]), m_listFontStyle[temp]);
                                    hFontDef = GDI.SelectObject(hdc, currFont.hFont);
                                    lineLineSpacing = currFont.GetLineSpacing(hdc, m_listFontStyle[temp]);
                                    descent = currFont.GetCellDescent();
                                    ascent = currFont.GetCellAscent();
                                }
                                PointF relocate = new PointF();
                                relocate.Y = (size.Height - m_listFontBound[temp].Height) / 2;
                                relocate.X = (size.Width - m_listFontBound[temp].Width) / 2;
                                // Grid columns are counted leftwards from the right margin using
                                // the control's full width: width 300, right margin 10 and cell
                                // width 50 put index 0 at 240 and index 1 at 190, while row × cell
                                // height sets Y.
                                m_rtlistClips[temp] =
                                    new RectangleF((float)(Convert.ToInt32(this.Size.Width - Margin7.Width * fZoom - (index + 1) * size.Width + relocate.X)),
                                   (float)(Convert.ToInt32(Margin7.Top * fZoom + row * size.Height + relocate.Y)),
                                   m_listFontBound[temp].Width,
                                   m_listFontBound[temp].Height);
                                // The whole cell, without the centring offset.
                                m_rtlistFixClips[temp] =
                                    new RectangleF((float)(Convert.ToInt32((this.Size.Width - Margin7.Width * fZoom - (index + 1) * size.Width))),
                                   (float)(Convert.ToInt32(Margin7.Top * fZoom + row * size.Height )),
                                   size.Width,
                                   size.Height);
                                //若前一个字符是换行符，那么将其保存的结果高度置为0
                                if (temp > 0 &&
                                    this._text.Substring(temp - 1,1) == "\n" )
                                {
                                    m_rtlistClips[temp - 1] =
                                     new RectangleF(m_rtlistClips[temp].Location,
                                     new SizeF(m_rtlistClips[temp].Size.Width, 0));
                                    m_rtlistFixClips[temp - 1] =
                                     new RectangleF(m_rtlistFixClips[temp].Location,
                                     new SizeF(m_rtlistFixClips[temp].Size.Width, 0));
                                }
                                row++;
                            }
                            //获取当前一列的位置，取各字最靠左的右边缘
                            if (beginLoc == 0)
                            {
                                // For the first column lineLocation.X becomes the smallest Right
                                // among its rectangles; later columns only subtract cell widths
                                // from it.
                                lineLocation.X = m_rtlistClips[0].Right;
                                for (int i = 1; i <= endLoc; i++)
                                {
                                    if (lineLocation.X > m_rtlistClips[i].Right)
                                    {
                                        lineLocation.X = m_rtlistClips[i].Right;
                                    }
                                }
                            }
                        }

                        // Moves to the right edge of the next column: by the column width, gap
                        // included, in the non-fixed layout, or by one cell width in the fixed
                        // grid.
                        if (!IsFixCharNum)
                        {
                            lineLocation.X -= lineLength;
                        }
                        else if (IsFixCharNum)
                        {
                            lineLocation.X = lineLocation.X -MassSize.Width;
                        }
                        // endLoc now points past the column, at a newline or the next column's
                        // first character.
                        endLoc++;

                        //对下一行的位置作出修正，根据选择的对齐方式进行修正
                        switch (_enumVertical)
                        {
                            // lineBeginPoint.Y is reset for the blank-column rectangles below: top
                            // margin, middle of the available height, or bottom margin.
                            case ItiTextAlignment.left:     //行左对齐
                                {
                                    lineBeginPoint.Y = Margin7.Top * fZoom;
                                }
                                break;
                            case ItiTextAlignment.centre:  //行居中对齐
                            case ItiTextAlignment.justify:  //两端对齐
                                {
                                    lineBeginPoint.Y = Margin7.Top * fZoom + (clientSize.Height - ( Margin7.Height + Margin7.Top) * fZoom) / 2;
                                }
                                break;
                            case ItiTextAlignment.right:   //行下对齐
                                {
                                    lineBeginPoint.Y = Margin7.Top * fZoom + (clientSize.Height - (Margin7.Height + Margin7.Top) * fZoom);
                                }
                                break;
                        }
                        m_lineEndNumber.Add(endLoc);
                        nowLines++;
                        index++;

                        //处理换行符
                        while ((endLoc < this._text.Length) && (this._text.Substring(endLoc,1) == "\n"))
                        {
                            // As in the horizontal branch, only a newline followed by another
                            // newline, or ending the text, becomes a blank column; the others
                            // begin the next column.
                            if (!(endLoc == (this._text.Length - 1)) && (this._text.Substring(endLoc + 1, 1) != "\n"))
                            {
                                break;
                            }
                            // A blank column's rectangle has zero height and the newline's width,
                            // placed one width plus one gap left of the running right edge.
                            m_rtlistClips[endLoc] = new RectangleF(lineBeginPoint.X + lineLocation.X - m_listFontBound[endLoc].Width - ((_enumHorzontal == ItiTextAlignment.justify ? offsetOfLine : _linespace * fZoom)),
                                                     lineBeginPoint.Y,
                                                      m_listFontBound[endLoc].Width, 0);
                            if (!IsFixCharNum)
                            {
                                // The running right edge moves left by the newline's width plus
                                // the gap, or by one cell in fixed mode.
                                lineLocation.X -= (m_listFontBound[endLoc].Width + (_enumHorzontal == ItiTextAlignment.justify ? offsetOfLine : _linespace * fZoom));
                            }
                            else if (IsFixCharNum)
                            {
                                lineLocation.X = lineLocation.X - MassSize.Width;
                            }
                            endLoc++;
                            m_lineEndNumber.Add(endLoc);
                            nowLines++;
                            index++;
                        }
                        #endregion
                        // The next column begins where this one and any blank columns after it
                        // ended.
                        beginLoc = endLoc;
                    }
                    // As in the horizontal branch, the original object is reselected before the
                    // last created font is deleted.
                    if (null != currFont)//将资源恢复
                    {
                        GDI.SelectObject(hdc, hFontDef);
                        GDI.DeleteObject(currFont.hFont);
                        currFont.hFont = IntPtr.Zero;
                    }
                }

            }
            catch (Exception e)
            {
                // Any failure during layout is logged and not rethrown, so the result lists can
                // hold a partly completed arrangement.
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
            finally
            {
                // Runs on every exit from the try block, including the empty-text return.
                this.ReleaseHdc();
            }

        }
    }
}
