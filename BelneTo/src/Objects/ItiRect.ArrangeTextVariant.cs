/*
 * Lays out the text of this drawing object, either in horizontal lines or in vertical columns
 * running right to left. It fills m_rtlistClips with one rectangle per character and, in grid mode
 * (IsFixCharNum), also fills m_rtlistFixClips with one cell rectangle per character. ArrangeText
 * first lets CalcHideTextArray mark which characters take part. When the cached bounds no longer
 * match the text, it lets ConfirmRegion rebuild the per-character sizes in m_listFontBound. It
 * then walks the text one line or column at a time, choosing the break, the alignment offset and
 * the spacing for each. A GDI device context borrowed from GetGraphics holds the current font, so
 * line spacing, ascent and descent can be read, and the font is recreated whenever a character's
 * face, size or style differs. m_bIsOverflow reports characters that do not fit the grid.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.DrawingSpace;
using QRCoder;
using BarCoder;

using BelneTo.Dialog;
using BelneTo.Objects.Legend;
using BelneTo.Objects.Specific;
using BelneTo.ObjectsSet;
using BelneTo.oem;

namespace BelneTo.Objects
{
    //矩形文本
    internal partial class ItiRect : ItiDrawObject
    {
        ///////////////////////////////////////////////////////////

        #region 矩形交互函数
        public void ArrangeText()
        {
            // Cleared before every pass. Only the grid-mode paths set it again: when a line holds
            // more than NumPerRows counted characters, or when a glyph is bigger than its cell by
            // more than one unit.
            m_bIsOverflow = false; // reset
            // Must run before any layout. Every loop below tests m_hideTextArray[v], and only
            // characters whose entry is true receive a rectangle or add to a line's length. The
            // others keep the empty placeholder rectangle.
            CalcHideTextArray();

            // Declared outside the try so the finally block can release a device context that is
            // still held when an exception cuts layout short. Each branch sets it back to zero
            // after its own ReleaseHdc, so it is never released twice on a normal exit.
            IntPtr intPtr_HDC = IntPtr.Zero;
            Graphics g = null;
            try
            {
                // Size of one grid cell, read once here. The grid-mode paths centre each glyph in
                // a cell of this size and step one cell per character and one cell per line or
                // column.
                SizeF sizeMass = MassSize;//注意这里的MassSize
                // Both lists are rebuilt from scratch on every call, so for empty text they stay
                // empty and no character has a rectangle.
                m_rtlistClips.Clear();//清除原来的文字点阵
                m_rtlistFixClips.Clear();

                // Returns before any Graphics is obtained, so the finally block has nothing to
                // release on this path.
                if (_text.Length < 1)// 文字内容为空
                    return;
                                                    // 重新设置各字符的矩形区域m_rtlistFontBound
                if (m_rtTxtBound.IsEmpty || _text.Length != m_listFontBound.Count)
                {
                    // 整个文字矩形区域m_rtTxt
                    ConfirmRegion();
                }

                // pt is the origin of the current line or column. For horizontal text pt.Y is
                // fixed here from the block alignment and pt.X is recomputed per line; vertical
                // text swaps the two roles.
                PointF pt = new PointF();
                g = this.GetGraphics();

                // Extra gap between lines or columns, used only under block justify alignment.
                // Wherever it applies, it replaces _linespace, both in the line advance and in the
                // rectangles of empty lines.
                float fMarginSpace = 0.0F;

                // Horizontal text is placed down the area by _enumVertical, whose left, centre and
                // right values act as top, middle and bottom. Margin7.Top and Margin7.Height are
                // used as the top and bottom margins.
                if (!_bvertical)
                {
                    // In grid mode the block is anchored at the top margin. Alignment is applied
                    // instead through the starting row and column indexes computed further down.
                    if (!IsFixCharNum)
                        switch (_enumVertical)
                        {
                            case ItiTextAlignment.left:
                                pt.Y = Margin7.Top;
                                break;

                            case ItiTextAlignment.centre:
                                // Centres the text bound between the margins. Example: height 100,
                                // margins 10 and 10, bound height 40 gives 10 + 80 / 2 - 20 = 30.
                                pt.Y = Margin7.Top + (_szfsize.Height - (Margin7.Top + Margin7.Height)) / 2f - m_rtTxtBound.Height / 2f;
                                break;

                            case ItiTextAlignment.right:
                                // Puts the bottom of the text bound on the bottom margin. Example:
                                // height 100, bound 40 and bottom margin 10 give 50.
                                pt.Y = (_szfsize.Height - (m_rtTxtBound.Height + Margin7.Height));
                                break;

                            // Justify spreads the lines over the whole usable height. With a
                            // single row there are no gaps to spread, so that row is centred
                            // exactly as under centre alignment.
                            case ItiTextAlignment.justify:
                                pt.Y = Margin7.Top;
                                if (m_nRows == 1)
                                    pt.Y = Margin7.Top + (_szfsize.Height - (Margin7.Top + Margin7.Height)) / 2F - m_rtTxtBound.Height / 2F;

                                // The spare height is shared among the m_nRows - 1 gaps between
                                // lines. Example: usable height 100, bound height 70 and four rows
                                // give (100 - 70) / 3 = 10 per gap.
                                if(m_nRows != 1)
                                    fMarginSpace = (Convert.ToSingle(_szfsize.Height - (Margin7.Top + Margin7.Height)) - m_rtTxtBound.Height) / (m_nRows - 1);

                                // When the text is taller than the usable area the shared gap
                                // comes out negative. It is held at zero, so no gap is added
                                // between lines.
                                if(fMarginSpace < 0)
                                {
                                    fMarginSpace = 0;
                                }
                                break;

                        }
                    else
                            pt.Y = Margin7.Top;
                }
                else
                {
                    // Vertical text mirrors the horizontal case: the block of columns is placed
                    // across the width by _enumHorzontal. Margin7.Left and Margin7.Width act as
                    // the left and right margins.
                    if (!IsFixCharNum)
                        switch (_enumHorzontal)
                        {
                            case ItiTextAlignment.left:
                                pt.X = Margin7.Left;
                                break;

                            case ItiTextAlignment.centre:
                                // Centres the bound across the usable width. Example: width 200,
                                // margins 10 and 10, bound width 60 gives 10 + 180 / 2 - 30 = 70.
                                pt.X = Margin7.Left + (_szfsize.Width - (Margin7.Left + Margin7.Width)) / 2f - m_rtTxtBound.Width / 2f;
                                break;

                            case ItiTextAlignment.right:
                                // The left margin plus the usable width is the right edge of the
                                // usable area. Subtracting the bound width makes the block end at
                                // the right margin.
                                pt.X = (Margin7.Left + (_szfsize.Width - (Margin7.Left + Margin7.Width))) - m_rtTxtBound.Width;
                                break;

                            // Same rule as horizontal justify: a single column is centred, and
                            // several columns share the spare width as gaps.
                            case ItiTextAlignment.justify:
                                pt.X = Margin7.Left;
                                if (m_nRows == 1)
                                    pt.X = Margin7.Left + (_szfsize.Width - (Margin7.Left + Margin7.Width)) / 2F - m_rtTxtBound.Width / 2F;

                                // Example: usable width 180, bound width 120 and four columns give
                                // (180 - 120) / 3 = 20 between columns.
                                if (m_nRows != 1)
                                    fMarginSpace = (Convert.ToSingle(_szfsize.Width - (Margin7.Left + Margin7.Width)) - m_rtTxtBound.Width) / (m_nRows - 1);

                                if (fMarginSpace < 0)
                                {
                                    fMarginSpace = 0;
                                }
                                break;

                        }
                    else
                            pt.X = Margin7.Left;

                }

                // One placeholder per character, hidden characters and newlines included, so the
                // code below can assign by index. Any character that is never placed keeps an
                // empty rectangle.
                for (int y = 0; y < _text.Length; y++)
                    m_rtlistClips.Add(new RectangleF());

                // m_rtlistFixClips gets the same length so both lists index alike, although only
                // the grid-mode paths write real cells into it.
                for (int y = 0; y < _text.Length; y++)
                    m_rtlistFixClips.Add(new RectangleF());

                // While a line is being placed, nLineHead is its first character and nLineTail its
                // last, inclusive. Between lines, nLineTail points at the next character not yet
                // placed.
                int nLineHead = 0;
                int nLineTail = 0;
                // ptMass carries running offsets. For horizontal text X runs along the current
                // line and Y runs down the block; vertical text swaps these roles.
                PointF ptMass = new PointF();
                #region 横排文字
                if (!_bvertical)
                {
                    // Height of the tallest visible glyph in the current line. From the second
                    // line on it also includes the gap above the line, and the whole value is the
                    // line's advance.
                    float fMaxH = 0;//最大的高度
                    // The device context is borrowed so that GDI fonts can be selected into it and
                    // measured. It is held until the line loop ends.
                    intPtr_HDC = g.GetHdc();
                    ItiFont itiFontMax = null;

                    float lfLineSpace = 0.0f;
                    float lfDescent = 0.0f;
                    float lfAscent = 0.0f;

                    IntPtr IntPtr_Ret = IntPtr.Zero;

                    // Primes the font from the first character, so the comparisons in the loops
                    // always have a font to compare with. nLineTail is still zero here and the
                    // text is not empty, so this block runs on every non-empty layout.
                    if (nLineTail < _text.Length)
                    {
                        //漏洞，itiFontMax没值导致，调用GetLineSpacing 报错
                        itiFontMax = ItiFont.CreateItiFont(m_listFontName[nLineTail], Convert.ToInt32(m_listFontSize[nLineTail]), m_listFontStyle[nLineTail]);

                        // SelectObject returns the object it replaced. That handle is kept so it
                        // can be selected back before a font created here is deleted.
                        IntPtr_Ret = Win32.GDI.SelectObject(intPtr_HDC, itiFontMax.hFont);

                        lfLineSpace = itiFontMax.GetLineSpacing(intPtr_HDC, m_listFontStyle[nLineTail]);
                        lfAscent = itiFontMax.GetCellAscent();
                        // In this block descent is whatever is left of the line spacing after the
                        // ascent. The placement loops below read descent from GetCellDescent
                        // instead.
                        lfDescent = lfLineSpace - itiFontMax.GetCellAscent();
                    }

                    // Number of lines. It is used only to find the starting row for bottom
                    // alignment.
                    int nLineCount = GetLineCount();
                    int nMaxRows = 0;

                    // Under bottom alignment the first line starts NumOfRows - nLineCount rows
                    // down, so the last line lands on the last grid row. Example: 5 rows and 3
                    // lines start at row 2. nMaxRows affects only the grid-mode Y position.
                    if (_enumVertical == ItiTextAlignment.right)
                        nMaxRows = NumOfRows - nLineCount;

                    int nRow = 0;

                    // -1 marks the first pass. The start-index expression below treats it as
                    // position 0, and Math.Max with the scan end later turns it into a real index.
                    nLineTail = -1;
                    // Each pass lays out one line from nLineHead to nLineTail. It finishes with
                    // nLineTail on the first character of the next line, after any empty lines
                    // have been consumed.
                    while (nLineTail < GetValidLength(_text))
                    {
                        #region 遍历文本
                        // Largest descent in the line. Each glyph's descent is its box height
                        // scaled by descent over line spacing. Subtracting the largest one from
                        // the line advance gives a baseline shared by the whole line.
                        float fLineSpaceOfSumUp = 0.0F;
                        ptMass.X = 0;
                        // Proportional layout, in two scans: the first finds where the line must
                        // break, the second measures the line up to that break. The start index
                        // skips a newline that ended the previous line.
                        if (!IsFixCharNum)
                        {
                            //计算每行的横排长度ptMass.X
                            int v = (nLineTail < 0 ? 0 : _text.Substring(nLineTail, 1) == "\n" ? nLineTail + 1 : nLineTail);
                            // Wrapping applies only when auto font size and no-wrap are both off,
                            // and never before the line's first character. So every line holds at
                            // least one character, even one wider than the area.
                            for (; v < GetValidLength(_text); v++)
                            {
                                //处于同一行的文本相同的字符间距保持一致和保证行高符合要求
                                if (!_bautofontsize && !_bnowrap && v != nLineHead && ptMass.X + m_listFontBound[v].Width >= (_szfsize.Width - Margin7.Left - Margin7.Width))
                                    break;
                                if (_text.Substring(v, 1) == "\n")
                                    break;
                                // Only visible characters with a non-zero width add their width
                                // and one _chardis to the running length.
                                if (m_hideTextArray[v] && m_listFontBound[v].Width > 0)
                                    ptMass.X += (m_listFontBound[v].Width + _chardis);
                            }

                            // Line-breaking rules, used only when wrapping is active. The break is
                            // moved back while the line's last character is in
                            // TypographyCantEndLine, or the character after it is in
                            // TypographyCantStartLine. Either way, the offending pair moves to the
                            // next line together.
                            if (!_bautofontsize && !_bnowrap && TypographyUseState && v > nLineHead)
                            {
                                int nTypographyCheck = v - 1;
                                bool bTypographyCheck = true;
                                do
                                {
                                    bTypographyCheck = false;
                                    char c = _text[nTypographyCheck];
                                    // Neither rule applies when the following character is a
                                    // newline or the text ends, because the line ends there
                                    // anyway.
                                    if (nTypographyCheck < _text.Length - 1 && _text.Substring((nTypographyCheck + 1), 1) != "\n" && ItiRegistry.AutoValue.TypographyCantEndLine.IndexOf(c) != -1)
                                    {
                                        nTypographyCheck--;
                                        bTypographyCheck = true;
                                    }
                                    else if (nTypographyCheck < _text.Length - 1 && _text.Substring((nTypographyCheck + 1), 1) != "\n")
                                    {
                                        c = _text[nTypographyCheck + 1];
                                        if (ItiRegistry.AutoValue.TypographyCantStartLine.IndexOf(c) != -1)
                                        {
                                            nTypographyCheck--;
                                            bTypographyCheck = true;
                                        }
                                    }
                                } while (bTypographyCheck && nTypographyCheck >= nLineHead);
                                // If the walk went below nLineHead, the line has no acceptable
                                // break point and the first-scan break v is kept. Example: with
                                // nLineHead 3 and a break before a no-start character at index 7,
                                // v moves from 7 to 6, so index 6 goes with index 7.
                                if (nTypographyCheck >= nLineHead)
                                    v = nTypographyCheck + 1;
                            }

                            // The width is measured again up to the final break, because the first
                            // scan may have counted characters past it.
                            ptMass.X = 0;
                            // Starts from the first character's height, so a line whose characters
                            // are all hidden still advances by that height.
                            fMaxH = m_listFontBound[nLineHead].Height;

                            for (int l = nLineHead; l < v; l++)
                            {
                                if (m_hideTextArray[l])
                                {
                                    if (m_listFontBound[l].Width > 0)//需要影响垂直步进,不是不能显示的元素
                                        ptMass.X += (m_listFontBound[l].Width + _chardis);


                                    //如果该位置字体名和大小和上一个位置不一致，那么重新生成字体，必须重新生成字体
                                    //否则在下面的MeasureString计算是会算错，因为长度改变之后，m_listFontBound[v].Width
                                    //这个参数有问题
                                    if (!(m_listFontName[l] == itiFontMax.lfFaceName
                                        && Convert.ToInt32(m_listFontSize[l]) == itiFontMax.lfHeight
                                        && m_listFontStyle[l] == itiFontMax.GetStyle())
                                        )
                                    {
                                         // The replaced object is selected back before the current
                                         // font is deleted, because GDI objects should not be
                                         // deleted while selected into a device context. The
                                         // handle is then zeroed.
                                         if (IntPtr_Ret != IntPtr.Zero) Win32.GDI.SelectObject(intPtr_HDC, IntPtr_Ret);
                                        Win32.GDI.DeleteObject(itiFontMax.hFont);
                                        itiFontMax.hFont = IntPtr.Zero;

                                        itiFontMax = ItiFont.CreateItiFont(m_listFontName[l], Convert.ToInt32(m_listFontSize[l]), m_listFontStyle[l]);
                                        IntPtr_Ret = Win32.GDI.SelectObject(intPtr_HDC, itiFontMax.hFont);

                                        lfLineSpace = itiFontMax.GetLineSpacing(intPtr_HDC, m_listFontStyle[l]);
                                        lfDescent = lfLineSpace - itiFontMax.GetCellAscent();
                                        lfAscent = itiFontMax.GetCellAscent();
                                    }



                                    // Keeps the tallest glyph, so that the line's advance covers
                                    // it.
                                    if (fMaxH < m_listFontBound[l].Height)
                                        fMaxH = m_listFontBound[l].Height;

                                    //fLineSpaceOfSumUp 记录行内最大的下行高度
                                    if (fLineSpaceOfSumUp < m_listFontBound[l].Height * lfDescent / lfLineSpace)
                                        fLineSpaceOfSumUp = m_listFontBound[l].Height * lfDescent / lfLineSpace;
                                }
                            }
                            // v is an exclusive end. Math.Max also turns the -1 of the first pass
                            // into the real index.
                            nLineTail = Math.Max(nLineTail, v);

                            ptMass.X -= _chardis;//多减掉了一个_chardis

                            ptMass.X = Math.Max(0, ptMass.X);//不为负值
                            // ptMass.Y is still zero for the first line, so the gap is added above
                            // every line except the first. The gap is fMarginSpace under justify
                            // and _linespace otherwise.
                            if (ptMass.Y != 0)
                            {
                                fMaxH += _enumVertical == ItiTextAlignment.justify ? fMarginSpace : _linespace;  //行高返回 size.Height 真高 - lfDesent 
                            }
                            // When the line's last character is italic, a quarter of its font size
                            // is added to the line width. Example: size 16 adds 4.
                            ptMass.X += (nLineTail > 0 && (m_listFontStyle[nLineTail - 1] & FontStyle.Italic) == FontStyle.Italic ? (m_listFontSize[nLineTail - 1] / 4.0f) : 0);

                            // Turns the exclusive end v into the inclusive index of the line's
                            // last character.
                            nLineTail--;
                        }
                        else if (IsFixCharNum)
                        {
                            // Grid mode: a line takes up to NumPerRows visible characters. Under
                            // no-wrap it takes everything up to the next newline, and it always
                            // stops at a newline.
                            int nCount = 0;
                            int v = (nLineTail < 0 ? 0 : _text.Substring(nLineTail, 1) == "\n" ? nLineTail + 1 : nLineTail);
                            for (; v < GetValidLength(_text) && (_bnowrap || (!_bnowrap && nCount < NumPerRows)) && _text.Substring(v, 1) != "\n"; v++)
                            {
                                if (m_hideTextArray[v])
                                    nCount++;
                            }
                            // The count can exceed NumPerRows only when no-wrap lets the scan run
                            // on. In that case the line is longer than the grid.
                            if (nCount > NumPerRows)
                            {
                                m_bIsOverflow = true;
                            }
                            nLineTail = v;
                            nLineTail--;
                        }

                        // Clamps the tail to lie between the line head and the last valid index.
                        // This keeps the indexing below in range when a scan stops at once, for
                        // example on a newline.
                        nLineTail = Math.Max(nLineTail, nLineHead);//不可能小于  nLineHead
                        nLineTail = Math.Min(nLineTail, GetValidLength(_text) - 1);

                        // pt.X is recomputed for each line, from the horizontal alignment and the
                        // line's own width held in ptMass.X.
                        pt.X = Margin7.Left;
                        // Extra space added after each character under justify. It stays zero for
                        // the other alignments and in grid mode.
                        float fMarginRight = 0.0f;

                        if (!IsFixCharNum)
                        {
                            #region
                            switch (_enumHorzontal)
                            {
                                case ItiTextAlignment.left:
                                    pt.X = Margin7.Left;
                                    break;

                                case ItiTextAlignment.centre:
                                    // Example: width 200, margins 10 and 10, line width 120 gives
                                    // 10 + 90 - 60 = 40.
                                    pt.X = Margin7.Left + (_szfsize.Width - (Margin7.Left + Margin7.Width)) / 2f - ptMass.X / 2f;
                                    break;

                                case ItiTextAlignment.right:
                                    // Ends the line at the right margin. When the last character
                                    // is italic, the Left of its bound is also subtracted.
                                    pt.X = (Margin7.Left + (_szfsize.Width - (Margin7.Left + Margin7.Width))) - ptMass.X -
                                                     ((m_listFontStyle[(nLineTail)] & FontStyle.Italic) != FontStyle.Italic ? 0 : m_listFontBound[(nLineTail)].Left);
                                    break;

                                case ItiTextAlignment.justify:
                                    pt.X = Margin7.Left;
                                    // A line made of one character, or of a newline plus one
                                    // character, has no gaps to widen and is centred instead.
                                    if (nLineTail == nLineHead ||
                                        nLineTail - nLineHead == 1 && _text.Substring(nLineHead, 1) == "\n")
                                    {
                                        pt.X = Margin7.Left + (_szfsize.Width - (Margin7.Left + Margin7.Width)) / 2F - ptMass.X / 2F;
                                    }

                                    // The width left over is shared among the gaps, and a leading
                                    // newline does not count as a character. Example: usable width
                                    // 200, line width 170, last Left 0, characters at indexes 4 to
                                    // 7 give 30 / 3 = 10 per gap.
                                    fMarginRight = Convert.ToSingle(_szfsize.Width - (Margin7.Left + Margin7.Width)) - ptMass.X;
                                    fMarginRight -= m_listFontBound[(nLineTail)].Left;
                                    fMarginRight = fMarginRight / (nLineTail - nLineHead - (_text.Substring(nLineHead, 1) == "\n" ? 1 : 0));
                                    // When the line is wider than the area the share would be
                                    // negative. It is clamped to zero, so characters only take
                                    // their normal spacing.
                                    if (fMarginRight < 0)
                                        fMarginRight = 0;
                                    break;

                            }
                            #endregion
                        }

                        // Reset so that it now tracks the pen position along the line, starting at
                        // pt.X.
                        ptMass.X = 0;
                        if (!IsFixCharNum)
                        {
                            #region

                            for (int v = nLineHead; v <= nLineTail; v++)
                            {
                                if (m_hideTextArray[v])
                                {
                                    //换行符不计算矩形，跳过
                                    if (v != 0 && _text.Substring(v, 1) == "\n")
                                    {
                                        // Newlines after the first position get no rectangle in
                                        // this loop. One is given to them when the next visible
                                        // character is placed.
                                        continue;
                                    }


                                    // Same font switch as in the measuring scan. From here on,
                                    // descent is read from GetCellDescent.
                                    if (!(m_listFontName[v] == itiFontMax.lfFaceName
                                             && Convert.ToInt32(m_listFontSize[v]) == itiFontMax.lfHeight
                                             && m_listFontStyle[v] == itiFontMax.GetStyle())
                                           )
                                    {
                                        if (IntPtr_Ret != IntPtr.Zero) Win32.GDI.SelectObject(intPtr_HDC, IntPtr_Ret);
                                        Win32.GDI.DeleteObject(itiFontMax.hFont);
                                        itiFontMax.hFont = IntPtr.Zero;

                                        itiFontMax = ItiFont.CreateItiFont(m_listFontName[v], Convert.ToInt32(m_listFontSize[v]), m_listFontStyle[v]);
                                        IntPtr_Ret = Win32.GDI.SelectObject(intPtr_HDC, itiFontMax.hFont);

                                        lfLineSpace = itiFontMax.GetLineSpacing(intPtr_HDC, m_listFontStyle[v]);
                                        lfAscent = itiFontMax.GetCellAscent();
                                        lfDescent = itiFontMax.GetCellDescent();
                                    }



                                    //计算步进，x方向是fMargin，y方向是fMaxH，x方向增加的是line空间
                                    //计算文本的矩形坐标位置ItiRect()
                                    // 方向  这里是+m.X 增加，向右文字
                                    m_rtlistClips[v] = new RectangleF(Convert.ToInt32((pt.X + ptMass.X)),
                                            // 屏幕矫正 这里是垂直移动 把位置调整到和fMaxH相同
                                            Convert.ToInt32(pt.Y + ptMass.Y + fMaxH - fLineSpaceOfSumUp - m_listFontBound[v].Height * (_text[v] == '\n' ? 1.0F : lfAscent / lfLineSpace)),
                                                    m_listFontBound[v].Width, m_listFontBound[v].Height);

                                    // The rectangle just built puts every glyph on the line's
                                    // shared baseline, pt.Y + ptMass.Y + fMaxH -
                                    // fLineSpaceOfSumUp, raised by its ascent share of its height.
                                    // Example: fMaxH 30, fLineSpaceOfSumUp 6, height 20, ascent
                                    // over spacing 0.8 puts the top 8 below the line start.
                                    // Zero-width characters get a rectangle but do not move the
                                    // pen.
                                    if (m_listFontBound[v].Width > 0)
                                    {
                                        ptMass.X += (m_listFontBound[v].Width + _chardis + fMarginRight);//保证是有效的文字
                                    }

                                    // A newline just before this character gets a zero-width
                                    // rectangle at this character's position, with this
                                    // character's height.
                                    if (v > 0 && _text.Substring((v - 1), 1) == "\n")
                                    {
                                        m_rtlistClips[v - 1] = new RectangleF(m_rtlistClips[v].Location, new SizeF(0, m_rtlistClips[v].Size.Height));
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region
                            // Grid mode: nMassX is the column within the row for the next visible
                            // character.
                            int nMassX = 0;
                            if (_enumHorzontal == ItiTextAlignment.right)
                            {
                                int nN = 0;
                                for (int n = nLineHead; n <= nLineTail; n++)
                                    if (!m_hideTextArray[n])
                                        nN++;
                                // Right alignment starts at the column that puts the last
                                // character in the last column. nN counts hidden characters, and a
                                // leading newline is left out. Example: NumPerRows 10 and three
                                // visible characters at indexes 0 to 2 give 10 - 2 - 1 = 7,
                                // filling columns 7 to 9.
                                nMassX = NumPerRows - (nLineTail - nLineHead - nN) - (_text.Substring(nLineHead, 1) == "\n" ? 0 : 1);
                            }

                            for (int v = nLineHead; v <= nLineTail; v++)
                            {
                                if (m_hideTextArray[v])
                                {
                                    // Newlines take no cell, so they do not advance nMassX.
                                    if (_text.Substring(v, 1) == "\n")
                                    {
                                        continue;
                                    }


                                    if (!(m_listFontName[v] == itiFontMax.lfFaceName
                              && Convert.ToInt32(m_listFontSize[v]) == itiFontMax.lfHeight
                              && m_listFontStyle[v] == itiFontMax.GetStyle())
                             )
                                    {
                                        if (IntPtr_Ret != IntPtr.Zero) Win32.GDI.SelectObject(intPtr_HDC, IntPtr_Ret);
                                        Win32.GDI.DeleteObject(itiFontMax.hFont);
                                        itiFontMax.hFont = IntPtr.Zero;

                                        itiFontMax = ItiFont.CreateItiFont(m_listFontName[v], Convert.ToInt32(m_listFontSize[v]), m_listFontStyle[v]);
                                        IntPtr_Ret = Win32.GDI.SelectObject(intPtr_HDC, itiFontMax.hFont);

                                        lfLineSpace = itiFontMax.GetLineSpacing(intPtr_HDC, m_listFontStyle[v]);
                                        lfAscent = itiFontMax.GetCellAscent();
                                        lfDescent = itiFontMax.GetCellDescent();
                                    }

                                    // Centres the glyph in its cell. Example: a 20 by 20 cell and
                                    // a 14 by 16 glyph give offsets of 3 across and 2 down.
                                    PointF ptMarginFixMass = new PointF(0, 0);
                                    ptMarginFixMass.Y = (sizeMass.Height - m_listFontBound[v].Height) / 2F;
                                    ptMarginFixMass.X = (sizeMass.Width - m_listFontBound[v].Width) / 2F;

                                    // nMassX picks the column and nMaxRows the row. The clip
                                    // rectangle is the centred glyph, while m_rtlistFixClips holds
                                    // the whole cell anchored at the margins.
                                    m_rtlistClips[v] = new RectangleF(Convert.ToInt32(pt.X + nMassX * sizeMass.Width + ptMarginFixMass.X),
                                            Convert.ToInt32(pt.Y + nMaxRows * sizeMass.Height + ptMarginFixMass.Y),
                                                            m_listFontBound[v].Width, m_listFontBound[v].Height);

                                    m_rtlistFixClips[v] = new RectangleF((float)Convert.ToInt32(Margin7.Left + nMassX * sizeMass.Width),
                                            (float)Convert.ToInt32(Margin7.Top + nMaxRows * sizeMass.Height),
                                      sizeMass.Width, sizeMass.Height);

                                    // A glyph more than one unit wider or taller than the cell
                                    // marks overflow; one unit of difference is allowed.
                                    if (MassSize.Width + 1 < m_rtlistClips[v].Width || MassSize.Height + 1 < m_rtlistClips[v].Height)
                                        m_bIsOverflow = true;

                                    // A preceding newline gets a zero-width rectangle and a
                                    // zero-width cell at this character's position, in both lists.
                                    if (v > 0 && _text.Substring((v - 1), 1) == "\n")
                                    {
                                        m_rtlistClips[v - 1] = new RectangleF(m_rtlistClips[v].Location, new SizeF(0, m_rtlistClips[v].Size.Height));
                                        m_rtlistFixClips[v - 1] = new RectangleF(m_rtlistFixClips[v].Location, new SizeF(0, m_rtlistFixClips[v].Size.Height));
                                    }

                                    nMassX++;
                                }
                            }

                            // For the first line, ptMass.Y becomes the greatest glyph top in that
                            // line. Grid placement itself uses nMaxRows, so ptMass.Y here only
                            // feeds the rectangles of empty lines.
                            if (nLineHead == 0)
                            {
                                ptMass.Y = m_rtlistClips[0].Top;
                                for (int v = 1; v <= nLineTail; v++)
                                    if (ptMass.Y < m_rtlistClips[v].Top)
                                        ptMass.Y = m_rtlistClips[v].Top;
                            }
                            #endregion
                        }
                        // Moves down one line: by fMaxH in proportional layout, by one cell height
                        // in grid mode.
                        if (!IsFixCharNum)
                            ptMass.Y += fMaxH;
                        else
                            ptMass.Y += MassSize.Height;
                        // 显示区域不变y
                        nLineTail++;
                        // pt.X is reset by alignment for the empty-line rectangles below: the left
                        // margin, the middle of the usable width, or its right edge.
                        switch (_enumHorzontal)
                        {
                            case ItiTextAlignment.left:
                                pt.X = Margin7.Left;
                                break;

                            case ItiTextAlignment.centre:
                            case ItiTextAlignment.justify:
                                pt.X = Margin7.Left + (_szfsize.Width - (Margin7.Left + Margin7.Width)) / 2F;
                                break;

                            case ItiTextAlignment.right:
                                pt.X = Margin7.Left + (_szfsize.Width - (Margin7.Left + Margin7.Width));
                                break;

                        }

                        // nMaxRows is the grid row of the next line. It goes up once per line,
                        // including each empty line.
                        nRow++;
                        nMaxRows++;

                        // Consumes empty lines. A newline followed by another character ends this
                        // loop, because it starts the next line and the next scan skips it. A
                        // newline that is last, or followed by another newline, is an empty line
                        // of its own.
                        while (nLineTail < _text.Length && _text.Substring(nLineTail, 1) == "\n")
                        {
                            if (nLineTail != _text.Length - 1 && _text.Substring((nLineTail + 1), 1) != "\n")
                                break;
                            // An empty line gets a zero-width rectangle one gap below the running
                            // offset. Outside command-line processing, _linespace is scaled by the
                            // document zoom. Example: in "A", newline, newline, "B", index 1 gets
                            // such a rectangle, and index 2 starts the line of B.
                            m_rtlistClips[nLineTail] = new RectangleF(Convert.ToInt32(pt.X), Convert.ToInt32(pt.Y + ptMass.Y + (_enumVertical == ItiTextAlignment.justify ? fMarginSpace : _linespace * (ItiApp.IsProcessCommandLine ? 1.0F : ItiApp.MainFrame.Document.m_fZoom))),
                                                0, m_listFontBound[(nLineTail)].Height);//当字符串是换行符的时候
                            // Advances by the newline's own height plus the gap in proportional
                            // layout, and by one cell in grid mode.
                            if (!IsFixCharNum)
                                ptMass.Y += (m_listFontBound[(nLineTail)].Height + (_enumVertical == ItiTextAlignment.justify ? fMarginSpace : _linespace * (ItiApp.IsProcessCommandLine ? 1.0F : ItiApp.MainFrame.Document.m_fZoom)));        //加上行距
                            else
                                ptMass.Y += MassSize.Height;
                            nLineTail++;
                            nRow++;
                            nMaxRows++;
                        }


                        // The next line starts at the first character not yet placed.
                        nLineHead = nLineTail;
                        #endregion
                    }

                    // Puts back the object that the first font replaced, deletes the last font
                    // created, and then releases the device context.
                    if (IntPtr_Ret != IntPtr.Zero)
                    Win32.GDI.SelectObject(intPtr_HDC, IntPtr_Ret);
                    if (itiFontMax != null)
                    {
                        Win32.GDI.DeleteObject(itiFontMax.hFont);
                        itiFontMax.hFont = IntPtr.Zero;
                    }

                    g.ReleaseHdc(intPtr_HDC);
                    // Zeroed so that the finally block does not release it a second time.
                    intPtr_HDC = IntPtr.Zero;

                }
                #endregion
                else
                {
                    #region 竖排文字

                    #region 竖排文字的矩形换行步进计算

                    // Vertical text: fMass is the width of the current column, playing the role
                    // that fMaxH plays for lines.
                    float fMass = 0;

                    // Columns run from right to left. ptMass.X starts at the right edge of the
                    // block and shrinks by each column's width; in grid mode it starts from
                    // Size.Width.
                    if (!IsFixCharNum)
                        ptMass.X = m_rtTxtBound.Width;
                    else
                        ptMass.X = Size.Width;
                    // With several proportional columns, the start is the full usable width under
                    // justify and the text bound width otherwise.
                    if (!IsFixCharNum && m_nRows > 1)
                        ptMass.X = _enumHorzontal == ItiTextAlignment.justify ? (_szfsize.Width - (Margin7.Left + Margin7.Width)) : m_rtTxtBound.Width;
                    intPtr_HDC = g.GetHdc();
                    ItiFont itiFontMax = null;
                    float lfLineSpace = 0.0f;
                    float lfAscent = 0.0f;
                    float fDescent = 0.0f;
                    IntPtr IntPtr_Ret = IntPtr.Zero;
                    if (nLineTail < _text.Length)
                    {
                        // The "@" prefix on the face name asks GDI for the vertical-writing form
                        // of the font. Every font in this branch is created the same way.
                        itiFontMax = ItiFont.CreateItiFont(("@") + m_listFontName[(nLineTail)], Convert.ToInt32(m_listFontSize[(nLineTail)]), m_listFontStyle[(nLineTail)]);
                        IntPtr_Ret = Win32.GDI.SelectObject(intPtr_HDC, itiFontMax.hFont);

                        lfLineSpace = itiFontMax.GetLineSpacing(intPtr_HDC, m_listFontStyle[(nLineTail)]);
                        fDescent = itiFontMax.GetCellDescent();
                        lfAscent = itiFontMax.GetCellAscent();

                    }

                    //计算每列的水平坐标
                    int nLineCount = GetLineCount();
                    int nMaxRows = 0;
                    // Grid columns are counted from the right edge. Under left alignment, starting
                    // at NumOfRows - nLineCount puts the columns in the leftmost slots. Example: 5
                    // slots and 2 columns use slots 3 and 4 from the right.
                    if (_enumHorzontal == ItiTextAlignment.left)
                        nMaxRows = NumOfRows - nLineCount;

                    int nRow = 0;

                    nLineTail = -1;
                    // Each pass lays out one column from nLineHead to nLineTail, mirroring the
                    // line loop.
                    while (nLineTail < GetValidLength(_text))
                    {
                        float fLineSpaceOfSumUp = 0;
                        ptMass.Y = 0;

                        if (!IsFixCharNum)
                        {
                            //计算每行的竖排长度ptMass.Y
                            int v = (nLineTail < 0 ? 0 : _text.Substring(nLineTail, 1) == "\n" ? nLineTail + 1 : nLineTail);
                            // Measures the column length from character heights and wraps against
                            // the usable height, with the same conditions as for lines.
                            for (; v < _text.Length; v++)
                            {
                                if (!_bautofontsize && !_bnowrap && v != nLineHead && ptMass.Y + m_listFontBound[v].Height >= (_szfsize.Height - Margin7.Top - Margin7.Height))
                                     break;
                                if (_text.Substring(v, 1) == "\n")
                                    break;
                                if (m_hideTextArray[v] && m_listFontBound[v].Height > 0)
                                    ptMass.Y += (m_listFontBound[v].Height + _chardis);
                            }
                            // The same line-breaking rules as for horizontal text, applied to the
                            // column's break point.
                            if (!_bautofontsize && !_bnowrap && TypographyUseState && v > nLineHead)
                            {
                                int nTypographyCheck = v - 1;
                                bool bTypographyCheck = true;
                                do
                                {
                                    bTypographyCheck = false;
                                    char c = _text[nTypographyCheck];
                                    if (nTypographyCheck < _text.Length - 1 && _text.Substring((nTypographyCheck + 1), 1) != "\n" && ItiRegistry.AutoValue.TypographyCantEndLine.IndexOf(c) != -1)
                                    {
                                        nTypographyCheck--;
                                        bTypographyCheck = true;
                                    }
                                    else if (nTypographyCheck < _text.Length - 1 && _text.Substring((nTypographyCheck + 1), 1) != "\n")
                                    {
                                        c = _text[nTypographyCheck + 1];
                                        if (ItiRegistry.AutoValue.TypographyCantStartLine.IndexOf(c) != -1)
                                        {
                                            nTypographyCheck--;
                                            bTypographyCheck = true;
                                        }
                                    }
                                } while (bTypographyCheck && nTypographyCheck >= nLineHead);
                                if (nTypographyCheck >= nLineHead)
                                    v = nTypographyCheck + 1;
                            }

                            ptMass.Y = 0;//计算竖排文字一列的长度赋值
                            // Column width starts at the first character's width and grows to the
                            // widest visible glyph.
                            fMass = m_listFontBound[(nLineHead)].Width;

                            for (int l = nLineHead; l < v; l++)
                            {
                                if (m_hideTextArray[l])
                                {
                                    if (m_listFontBound[l].Height > 0)//需要影响垂直步进,不是不能显示的元素
                                        ptMass.Y += (m_listFontBound[l].Height + _chardis);

                                    //如果该位置字体名和大小和上一个位置不一致，那么重新生成字体，必须重新生成字体
                                    //否则在下面的MeasureString计算是会算错，因为长度改变之后，m_listFontBound[v].Width
                                    //这个参数有问题
                                    if (!(itiFontMax.lfFaceName == m_listFontName[l]
                                        && Convert.ToInt32(m_listFontSize[l]) == itiFontMax.lfHeight
                                        && m_listFontStyle[l] == itiFontMax.GetStyle())
                                        )
                                    {
                                        if (IntPtr_Ret != IntPtr.Zero)
                                             Win32.GDI.SelectObject(intPtr_HDC, IntPtr_Ret);
                                        Win32.GDI.DeleteObject(itiFontMax.hFont);
                                        itiFontMax.hFont = IntPtr.Zero;

                                        itiFontMax = ItiFont.CreateItiFont(("@") + m_listFontName[l], Convert.ToInt32(m_listFontSize[l]), m_listFontStyle[l]);
                                        IntPtr_Ret = Win32.GDI.SelectObject(intPtr_HDC, itiFontMax.hFont);

                                        lfLineSpace = itiFontMax.GetLineSpacing(intPtr_HDC, m_listFontStyle[l]);
                                        fDescent = itiFontMax.GetCellDescent();
                                        lfAscent = itiFontMax.GetCellAscent();
                                    }

                                    // fMass becomes the column's advance, and fLineSpaceOfSumUp
                                    // collects the largest descent share measured across the glyph
                                    // widths.
                                    if (fMass < m_listFontBound[l].Width)
                                        fMass = m_listFontBound[l].Width;

                                    //计算水平方向的步进速度
                                    if (fLineSpaceOfSumUp < (m_listFontBound[l].Width) * fDescent / (lfLineSpace))
                                        fLineSpaceOfSumUp = (m_listFontBound[l].Width) * fDescent / (lfLineSpace);
                                }
                            }
                            nLineTail = Math.Max(nLineTail, v);

                            ptMass.Y -= _chardis;//多减掉了一个_chardis

                            ptMass.Y = Math.Max(0, ptMass.Y);
                            // No gap is added while ptMass.X still holds the starting value set
                            // before the loop, which is normally the case for the first column.
                            if (ptMass.X != (_enumHorzontal == ItiTextAlignment.justify ? (_szfsize.Width - (Margin7.Left + Margin7.Width)) : m_rtTxtBound.Width))
                                fMass += _enumHorzontal == ItiTextAlignment.justify ? fMarginSpace : _linespace;
                            // An italic last character lengthens the column by a quarter of its
                            // font size.
                            ptMass.Y += (nLineTail > 0 && (m_listFontStyle[nLineTail - 1] & FontStyle.Italic) == FontStyle.Italic ? (m_listFontSize[nLineTail - 1] / 4.0f) : 0);

                            //用完后--
                            nLineTail--;
                        }
                        else
                        {
                            // Grid-mode column: the same counting and overflow test as for
                            // grid-mode lines.
                            int nCount = 0;
                            int v = (nLineTail < 0 ? 0 : _text.Substring(nLineTail, 1) == "\n" ? nLineTail + 1 : nLineTail);
                            for (; v < GetValidLength(_text) && (_bnowrap || (!_bnowrap && nCount < NumPerRows)) && _text.Substring(v, 1) != "\n"; v++)
                            {
                                if (m_hideTextArray[v])
                                    nCount++;
                            }
                            if (nCount > NumPerRows)
                            {
                                m_bIsOverflow = true;
                            }
                            nLineTail = v;

                            nLineTail--;
                        }
                        // Clamps the tail into the column and within the valid length, so the
                        // indexing below stays in range.
                        nLineTail = Math.Max(nLineTail, nLineHead);//不可能小于  nLineHead
                        nLineTail = Math.Min(nLineTail, GetValidLength(_text) - 1);

                        //竖排列
                        pt.Y = Margin7.Top;
                        float fMarginBottom = 0.0f;

                        if (!IsFixCharNum)
                        {
                            #region
                            // Each column is placed along the height by _enumVertical: top,
                            // middle, bottom or spread.
                            switch (_enumVertical)
                            {

                                case ItiTextAlignment.left:
                                    pt.Y = Margin7.Top;
                                    break;

                                case ItiTextAlignment.centre:
                                    pt.Y = Margin7.Top + (_szfsize.Height - (Margin7.Top + Margin7.Height)) / 2f - ptMass.Y / 2f;
                                    break;

                                case ItiTextAlignment.right:
                                    // Ends the column at the bottom margin. An italic last
                                    // character also subtracts the Top of its bound.
                                    pt.Y = Margin7.Top + (_szfsize.Height - (Margin7.Top + Margin7.Height)) - ptMass.Y - ((m_listFontStyle[nLineTail] & FontStyle.Italic) != FontStyle.Italic ? 0.0f : m_listFontBound[nLineTail].Top);
                                    break;

                                case ItiTextAlignment.justify:
                                    pt.Y = Margin7.Top;
                                    if (nLineTail == nLineHead ||
                                        nLineTail - nLineHead == 1 && _text.Substring(nLineHead, 1) == "\n")
                                    {
                                        pt.Y = Margin7.Top + (_szfsize.Height - (Margin7.Top + Margin7.Height)) / 2F - ptMass.Y / 2F;
                                    }

                                    // The height left over is shared among the gaps. Example:
                                    // usable height 150, column length 120, last Top 0 and four
                                    // characters give 30 / 3 = 10 per gap.
                                    fMarginBottom = Convert.ToSingle(_szfsize.Height - Margin7.Top - Margin7.Height) - ptMass.Y;
                                    fMarginBottom -= m_listFontBound[(nLineTail)].Top;
                                    fMarginBottom = fMarginBottom / (nLineTail - nLineHead - (_text.Substring(nLineHead, 1) == "\n" ? 1 : 0));
                                    if (fMarginBottom < 0)
                                        fMarginBottom = 0;
                                    break;

                            }
                            #endregion
                        }

                        // Reset so that it now tracks the pen position down the column.
                        ptMass.Y = 0;
                        if (!IsFixCharNum)
                        {
                            #region 竖排文字字符的矩形

                            for (int v = nLineHead; v <= nLineTail; v++)
                            {
                                if (m_hideTextArray[v])
                                {
                                    //换行符不计算矩形，跳过，从而确保m_rtlistClips[v]后面反色赋值不会出错
                                    if (v != 0 && _text.Substring(v, 1) == "\n")
                                    {
                                        continue;
                                    }


                                    if (!(itiFontMax.lfFaceName == m_listFontName[v]
                        && m_listFontSize[v] == itiFontMax.lfHeight
                        && m_listFontStyle[v] == itiFontMax.GetStyle())
                       )
                                    {
                                        if (IntPtr_Ret != IntPtr.Zero)
                                             Win32.GDI.SelectObject(intPtr_HDC, IntPtr_Ret);
                                        Win32.GDI.DeleteObject(itiFontMax.hFont);
                                        itiFontMax.hFont = IntPtr.Zero;

                                        itiFontMax = ItiFont.CreateItiFont(("@") + m_listFontName[v], Convert.ToInt32(m_listFontSize[v]), m_listFontStyle[v]);
                                        IntPtr_Ret = Win32.GDI.SelectObject(intPtr_HDC, itiFontMax.hFont);

                                        lfLineSpace = itiFontMax.GetLineSpacing(intPtr_HDC, m_listFontStyle[v]);
                                        fDescent = itiFontMax.GetCellDescent();
                                        lfAscent = itiFontMax.GetCellAscent();
                                    }



                                    //计算步进，y方向是0，x方向是fMass，x方向增加的是line空间
                                    //计算文本的矩形坐标位置ItiRect()
                                    //屏幕矫正
                                    m_rtlistClips[v] = new RectangleF(Convert.ToInt32(pt.X + ptMass.X - fMass + fLineSpaceOfSumUp - m_listFontBound[v].Width * (_text[v] == '\n' ? 0f : fDescent / lfLineSpace)),
                                             Convert.ToInt32(pt.Y + ptMass.Y),
                                         m_listFontBound[v].Width,
                                         m_listFontBound[v].Height
                                         );

                                    // The rectangle just built sits in the column between ptMass.X
                                    // - fMass and ptMass.X, moved right by the shared descent and
                                    // left by the glyph's own descent share. Example: ptMass.X
                                    // 100, fMass 20, shared 4, width 18, share 0.2 gives 80.4,
                                    // rounded to 80, plus pt.X.
                                    if (m_listFontBound[v].Height > 0)
                                    {
                                        ptMass.Y += (m_listFontBound[v].Height + _chardis + fMarginBottom);//保证是有效的文字
                                    }

                                    // A newline just before this character gets a zero-height
                                    // rectangle at this character's position, with this
                                    // character's width.
                                    if (v > 0 && _text.Substring((v - 1), 1) == "\n")
                                    {
                                        m_rtlistClips[v - 1] = new RectangleF(m_rtlistClips[v].Location, new SizeF(m_rtlistClips[v].Size.Width, 0));
                                    }

                                }
                            }
                            #endregion
                        }
                        else
                        {
                            #region
                            // Grid-mode column: nMassX is the row within the column for the next
                            // visible character.
                            int nMassX = 0;
                            if (_enumVertical == ItiTextAlignment.right)
                            {
                                int nN = 0;
                                for (int n = nLineHead; n <= nLineTail; n++)
                                    if (!m_hideTextArray[n]) nN++;
                                // Under bottom alignment the column starts low enough that its
                                // last character fills the last row. The counting matches the
                                // horizontal grid case.
                                nMassX = NumPerRows - (nLineTail - nLineHead - nN) - (_text.Substring(nLineHead, 1) == "\n" ? 0 : 1);
                            }

                            for (int v = nLineHead; v <= nLineTail; v++)
                            {
                                if (m_hideTextArray[v])
                                {
                                    if (_text.Substring(v, 1) == "\n")
                                    {
                                        continue;
                                    }

                                    if (!(itiFontMax.lfFaceName == m_listFontName[v]
                        && m_listFontSize[v] == itiFontMax.lfHeight
                        && m_listFontStyle[v] == itiFontMax.GetStyle())
                       )
                                    {
                                        if (IntPtr_Ret != IntPtr.Zero)
                                             Win32.GDI.SelectObject(intPtr_HDC, IntPtr_Ret);
                                        Win32.GDI.DeleteObject(itiFontMax.hFont);
                                        itiFontMax.hFont = IntPtr.Zero;

                                        itiFontMax = ItiFont.CreateItiFont(("@") + m_listFontName[v], Convert.ToInt32(m_listFontSize[v]), m_listFontStyle[v]);
                                        IntPtr_Ret = Win32.GDI.SelectObject(intPtr_HDC, itiFontMax.hFont);

                                        lfLineSpace = itiFontMax.GetLineSpacing(intPtr_HDC, m_listFontStyle[v]);
                                        fDescent = itiFontMax.GetCellDescent();
                                        lfAscent = itiFontMax.GetCellAscent();
                                    }

                                    PointF ptMarginFixMass = new PointF(0, 0);
                                    ptMarginFixMass.Y = (sizeMass.Height - m_listFontBound[v].Height) / 2F;
                                    ptMarginFixMass.X = (sizeMass.Width - m_listFontBound[v].Width) / 2F;

                                    // Column nMaxRows ends nMaxRows cells in from the right
                                    // margin. Example: width 200, right margin 10, cell width 20
                                    // and column 0 give a cell from 170, with the glyph centred
                                    // inside it.
                                    m_rtlistClips[v] = new RectangleF(Convert.ToInt32(_szfsize.Width - Margin7.Width - (nMaxRows + 1) * sizeMass.Width + ptMarginFixMass.X),
                                            Convert.ToInt32(Margin7.Top + nMassX * sizeMass.Height + ptMarginFixMass.Y),
                                                        m_listFontBound[v].Width, m_listFontBound[v].Height);

                                    // The cell rectangle uses Size.Width for the right edge, while
                                    // the glyph rectangle uses _szfsize.Width.
                                    m_rtlistFixClips[v] = new RectangleF((float)Convert.ToInt32(Size.Width - Margin7.Width - (nMaxRows + 1) * sizeMass.Width),
                                            (float)Convert.ToInt32((Margin7.Top + nMassX * sizeMass.Height)),
                                      sizeMass.Width, sizeMass.Height);

                                    if (MassSize.Width + 1 < m_rtlistClips[v].Width || MassSize.Height + 1 < m_rtlistClips[v].Height)
                                        m_bIsOverflow = true;

                                    if (v > 0 && _text.Substring((v - 1), 1) == "\n")
                                    {
                                        m_rtlistClips[v - 1] = new RectangleF(m_rtlistClips[v].Location, new SizeF(m_rtlistClips[v].Size.Width, 0));
                                        m_rtlistFixClips[v - 1] = new RectangleF(m_rtlistFixClips[v].Location, new SizeF(m_rtlistFixClips[v].Size.Width, 0));
                                    }

                                    nMassX++;
                                }
                            }

                            // For the first column, ptMass.X becomes the smallest right edge among
                            // its glyphs. Grid placement itself uses nMaxRows.
                            if (nLineHead == 0)
                            {
                                ptMass.X = m_rtlistClips[0].Right;
                                for (int v = 1; v <= nLineTail; v++)
                                    if (ptMass.X > m_rtlistClips[v].Right)
                                        ptMass.X = m_rtlistClips[v].Right;
                            }
                            #endregion

                        }

                        // Steps left by the column width: by fMass in proportional layout, by one
                        // cell width in grid mode.
                        if (!IsFixCharNum)
                            ptMass.X -= fMass;
                        else
                            ptMass.X -= MassSize.Width;

                        nLineTail++;
                        // pt.Y is reset by alignment for the empty-column rectangles below.
                        switch (_enumVertical)
                        {
                            case ItiTextAlignment.left:
                                pt.Y = Margin7.Top;
                                break;

                            case ItiTextAlignment.centre:
                            case ItiTextAlignment.justify:
                                pt.Y = Margin7.Top + (_szfsize.Height - (Margin7.Top + Margin7.Height)) / 2F;
                                break;

                            case ItiTextAlignment.right:
                                pt.Y = Margin7.Top + (_szfsize.Height - (Margin7.Top + Margin7.Height));
                                break;

                        }

                        nRow++;
                        // nMaxRows is the grid column of the next column. It goes up once per
                        // column, including each empty column.
                        nMaxRows++;

                        // 考虑竖排时的换行处理
                        while (nLineTail < _text.Length && _text.Substring(nLineTail, 1) == "\n")
                        {
                            // Consumes empty columns, with the same newline rules as for empty
                            // lines.
                            if (nLineTail != _text.Length - 1 && _text.Substring((nLineTail + 1), 1) != "\n")
                                break;
                            // An empty column gets a zero-height rectangle one column width plus
                            // gap to the left of the running offset, with the gap scaled by zoom
                            // as for lines.
                            m_rtlistClips[nLineTail] = new RectangleF(Convert.ToInt32(pt.X + ptMass.X - m_listFontBound[nLineTail].Width - (_enumHorzontal == ItiTextAlignment.justify ? fMarginSpace : _linespace * (ItiApp.IsProcessCommandLine ? 1.0F : ItiApp.MainFrame.Document.m_fZoom))),
                                Convert.ToInt32(pt.Y),
                                  m_listFontBound[nLineTail].Width, 0);
                            if (!IsFixCharNum)
                                ptMass.X -= (m_listFontBound[(nLineTail)].Width + (_enumHorzontal == ItiTextAlignment.justify ? fMarginSpace : _linespace * (ItiApp.IsProcessCommandLine ? 1.0F : ItiApp.MainFrame.Document.m_fZoom)));
                            else
                                ptMass.X -= MassSize.Width;
                            nLineTail++;
                            nRow++;
                            nMaxRows++;
                        }
                        // The next column starts at the first character not yet placed.
                        nLineHead = nLineTail;
                    }

                    // Same cleanup as for horizontal text: restore the replaced object, delete the
                    // last font, then release the device context.
                    if (IntPtr_Ret != IntPtr.Zero)
                             Win32.GDI.SelectObject(intPtr_HDC, IntPtr_Ret);
                    if (itiFontMax != null)
                    {
                        Win32.GDI.DeleteObject(itiFontMax.hFont);
                        itiFontMax.hFont = IntPtr.Zero;
                    }

                    g.ReleaseHdc(intPtr_HDC);
                    intPtr_HDC = IntPtr.Zero;
                    #endregion
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with their full text and then passed to ThrowOutException.
                // The finally block still runs afterwards.
                ItiApp.WriteEVNETECLogFile(ex.ToString());
                ThrowOutException();
            }
            finally
            {
                // Releases the device context only if an exception left it held; both normal exits
                // have already zeroed it.
                if (g != null)
                {
                    if (intPtr_HDC != IntPtr.Zero)
                    {
                        g.ReleaseHdc(intPtr_HDC);

                    }
                    intPtr_HDC = IntPtr.Zero;
                }
            }
        }

        #endregion

        ///////////////////////////////////////////////////////////
    }
}
