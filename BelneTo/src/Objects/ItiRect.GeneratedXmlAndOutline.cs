/*
 * Reads a rectangle object's saved properties from text records separated by "\r\r\n", each
 * holding a <tag>value</tag> pair, and stores them in the object's position, alignment, font,
 * number, date and formula fields. ParsingItiXML keeps some values in locals so a later tag
 * depends on an earlier one (line mode, currency attach, auto date view), then calls Refresh,
 * assigns an index and rebuilds FormulaText from Formula. DrawOutline paints the selection state
 * in screen pixels: an editing hatch, a selection border, eight resize handles, a rotation knob
 * and optional alignment and equal-size hints. It rotates about the object's centre and offsets by
 * half the background image size plus the workspace location.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelneTo.Objects
{
    /// <summary>
    /// Iti Rect는 그리기 객체중 Rect 객체만을 위해 설계된 클래스이다.
    /// </summary>
    internal partial class ItiRect : ItiDrawObject
    {
        #region S/L Coder generated code
        /// <summary>
        /// Returns false if any conversion throws, after logging and calling ThrowOutException. It
        /// also returns false when parsing ends with an empty size or with Index still -1. Tag
        /// order matters: m_nLine, m_bCurrencyAttach and m_bAutoDateView are only seen by tags that
        /// come after them.
        /// </summary>
        public override bool ParsingItiXML(string strItiRect)
        {
            // Working copy that is consumed one record at a time from the front; the caller's
            // string is never changed.
            String strItiTemp = strItiRect;
            string strPost;
            String strPre = null;
            Int32 nPosO = 0;
            Int32 nPosC = 0;
            // Holds m_nLine for the m_strDisp and strEdit cases. Left at 0 when that tag comes
            // later or is missing, which means line breaks are stripped.
            Int32 nLineOption = 0;

            // Set by m_bCurrencyAttach. If that tag has not been read before m_nCurrencyIndex, the
            // currency index is stored as -1.
            bool java_default = false;
            // Gates m_strDateFormat. Only a value of exactly "1" read earlier lets the date format
            // through.
            bool bAutoDateView = false;
            //Initializing
            SetFontStyle(FontStyle.Strikeout, false);
            // Every Convert call below throws on malformed numbers, and missing commas make
            // Substring throw. Both land in the catch block.
            try
            {

                // Stops once 7 or fewer characters remain, so a very short trailing fragment is
                // never parsed.
                while (strItiTemp.Length > 7)
                {
                    // Records end in the three-character separator "\r\r\n". Without one, the rest
                    // of the text is taken as the last record.
                    nPosC = strItiTemp.IndexOf("\r\r\n");
                    if (nPosC < 0) nPosC = strItiTemp.Length;
                    strPost = strItiTemp.Substring(0, nPosC);

                    // Drops the record plus its separator. Math.Min keeps the last record, which
                    // has no separator, from removing past the end.
                    strItiTemp = strItiTemp.Remove(0, Math.Min(strItiTemp.Length, nPosC + 3));

                    nPosO = strPost.IndexOf("<");    // 여는 태그 시작
                    // A record with no '<' ends the whole parse, not just this record.
                    if (nPosO < 0) break;    // 더 이상 없으면 멈춤.
                    nPosC = strPost.IndexOf(">", nPosO);   // 여는 태그 끝
                    if (nPosC < 0) break;    // 더 이상 없으면 멈춤..
                    // The tag name lies between the first '<' and the next '>'. For
                    // "<m_nHor>2</m_nHor>" it is "m_nHor".
                    string strTag = strPost.Substring(nPosO + 1, nPosC - nPosO - 1); // strTag <테그명>(여는태그명)
                    // Value start is the position of "<tag>" plus the name length plus 2 for the
                    // brackets. In the example that is 0 + 6 + 2 = 8.
                    nPosO = strPost.IndexOf("<" + strTag + ">") + strTag.Length + 2;    // nPosO는 값 시작 인덱스..
                    nPosC = strPost.IndexOf("/" + strTag);              // nPosC는 '닫는태그' 시작 인덱스..
                    // A display string with no closing tag on its own record takes the rest of
                    // that record. Following records are not joined to it.
                    if (nPosC < 0 && strTag == "m_strDisp")
                    {
                        nPosC = strPost.Length;
                        strPre = strPost.Substring(nPosO, nPosC - nPosO);
                    }
                    else if (nPosC < 0)                                 // << 구간
                    {
                        // Any other open tag whose closing tag never appears in the remaining text
                        // is skipped.
                        if (!(strItiTemp.IndexOf("</" + strTag) > -1)) continue;
                        else if (strTag == "strEdit")
                        {
                            // The closing tag's index in the remaining text becomes the length of
                            // the continuation text.
                            nPosC = strItiTemp.Substring(0, strItiTemp.IndexOf("</" + strTag)).Length;
                            // Edit text spanning records is rebuilt with its "\r\r\n" separators
                            // kept. It is the first record's tail plus everything up to
                            // "</strEdit".
                            strPre = strPost.Substring(nPosO, strPost.Length - nPosO) + "\r\r\n" +
                                     strItiTemp.Substring(0, strItiTemp.IndexOf("</" + strTag));
                            strItiTemp = strItiTemp.Remove(0, Math.Min(strItiTemp.Length, nPosC));
                            nPosC = strItiTemp.IndexOf("\r\r\n");                            
                            strItiTemp = strItiTemp.Remove(0, Math.Min(strItiTemp.Length, nPosC + 3));
                        }
                        else
                        {
                            // Other multi-record values are joined without a separator. The
                            // remaining text is not advanced, so those continuation records are
                            // read again by later iterations.
                            strPre = strPost.Substring(nPosO, strPost.Length - nPosO) + strItiTemp.Substring(0, strItiTemp.IndexOf("</" + strTag));
                        }
                    }
                    else strPre = strPost.Substring(nPosO, nPosC - nPosO - 1);
                    // An empty value leaves the matching field unchanged.
                    if (strPre == "") continue;
                    switch (strTag)
                    {
                        // Value is "x,y,width,height". For "10,20,-31,40" the position is (10,20)
                        // and the size is (31,40), because signs are dropped. The centre uses
                        // integer halves: (10+15, 20+20) = (25,40).
                        case "m_curPos":      // It is already m_ptmouse translated by document.. rectangular point.
                            {
                                // Needs three commas. Fewer makes a Substring length negative, so
                                // it throws and the method returns false.
                                int nPos = strPre.IndexOf(",");
                                int nPosT = strPre.IndexOf(",", nPos + 1);
                                int nPosH = strPre.IndexOf(",", nPosT + 1);

                                int posx = Convert.ToInt32(strPre.Substring(0, nPos));
                                int posy = Convert.ToInt32(strPre.Substring(nPos + 1, nPosT - nPos - 1));
                                int width = Convert.ToInt32(strPre.Substring(nPosT + 1, nPosH - nPosT - 1));
                                int height = Convert.ToInt32(strPre.Substring(nPosH + 1, strPre.Length - nPosH - 1));
                                _Position = new Rectangle(new Point(posx, posy),
                                                                new Size(Math.Abs(width), Math.Abs(height)));
                                _szfsize = new SizeF((float)(_Position.Width), (float)(_Position.Height));
                                _ptfcenter = new PointF((float)(_Position.X + _Position.Width / 2), (float)(_Position.Y + _Position.Height / 2));
                                break;
                            }
                        case "m_nHor":
                            _enumHorzontal = (ItiTextAlignment)Convert.ToInt32(strPre);
                            break;
                        case "m_nVer":
                            _enumVertical = (ItiTextAlignment)Convert.ToInt32(strPre);
                            break;
                        case "m_nField":
                            _tablefieldindex = Convert.ToInt32(strPre);
                            // Zero and negative field numbers are both stored as -1.
                            _tablefieldindex = (_tablefieldindex > 0 ? _tablefieldindex : -1);
                            break;
                        case "m_nColor":
                            // Value is "r,g,b" and the colour is always opaque. A component
                            // outside 0..255 makes Color.FromArgb throw.
                            int nPos_Red = strPre.IndexOf(",");
                            int nPos_Green = strPre.IndexOf(",", nPos_Red + 1);
                            int colorR = Convert.ToInt32(strPre.Substring(0, nPos_Red));
                            int colorG = Convert.ToInt32(strPre.Substring(nPos_Red + 1, nPos_Green - nPos_Red - 1));
                            int colorB = Convert.ToInt32(strPre.Substring(nPos_Green + 1, strPre.Length - nPos_Green - 1));
                            colorDefault = Color.FromArgb(255, colorR, colorG, colorB);
                            break;
                       
                        case "m_bIsFix":
                            SetLockRegion = (Convert.ToInt32(strPre) == 0 ? false : true);
                            break;
                       
                        case "m_bVert":
                            _bvertical = (Convert.ToInt32(strPre)==0?false:true);
                            break;
                        case "m_bTrans":
                            IsNoBackColor = (Convert.ToInt32(strPre) == 0 ? false : true);
                            break;
                        case "m_bAuto":
                            _bautofontsize = (Convert.ToInt32(strPre) == 0 ? false : true);
                            break;
                        // 0 turns on NoWrap. Values of 0 or 1 also make the display and edit text
                        // cases below strip "\n" and "\r".
                        case "m_nLine":
                            nLineOption = Convert.ToInt32(strPre);
                            NoWrap = nLineOption == 0 ? true : false;
                            break;
                        case "m_nCharDis":
                            _chardis = Convert.ToInt32(strPre);
                            break;
                        case "m_nLineDis":
                            _linespace = Convert.ToInt32(strPre);
                            break;
                        case "m_nNumber":
                            Index = Convert.ToInt32(strPre);
                            break;
                        // Sets Formula. A later non-empty, non-"0" m_strCalc overwrites it.
                        case "m_strDisp":
                            if (nLineOption <= 1)
                            {
                                strPre = strPre.Replace("\n", "");
                                strPre = strPre.Replace("\r", "");
                            }
                            Formula = strPre;
                            break;
                        case "m_strCalc":				// This is Value from calculating formula.
                            // "0" is treated as no calculated value, so it does not replace
                            // Formula.
                            if (strPre == "" || strPre == "0") break;
                            Formula = strPre;
                            break;
                        case "m_nCutFormat":
                            m_enumRound = (ItiRoundMethod)Convert.ToInt32(strPre);
                            break;
                        case "m_cDigit":
                            m_enumNumPoint = (ItiNumPoint)Convert.ToInt32(strPre);
                            break;
                        case "m_bReplace":
                            m_bNoBackInPrint = (Convert.ToInt32(strPre) == 0 ? false : true);
                            break;
                        case "lfFaceName":
                            // Every '@' is removed from the face name, so "@Name" becomes "Name".
                            fontName = strPre.Replace("@", "");
                            break;
                        case "lfHeight":
                            // The stored height goes straight into fontSize as a float.
                            fontSize = Convert.ToSingle(strPre);
                            break;
                        case "lfItalic":
                            // The font tags below each set or clear a single FontStyle bit,
                            // leaving the others, including the Strikeout cleared at the start, as
                            // they are.
                            if (Convert.ToInt32(strPre) != 0) fontStyle |= FontStyle.Italic;
                            else fontStyle &= (~FontStyle.Italic);
                            break;
                        case "lfUnderline":
                            if (Convert.ToInt32(strPre) != 0) fontStyle |= FontStyle.Underline;
                            else fontStyle &= (~FontStyle.Underline);
                            break;
                        case "lfWeight":
                            // Weights above 400 turn on bold. For example 700 is bold and 400 is
                            // not.
                            if (Convert.ToInt32(strPre) > 400) fontStyle |= FontStyle.Bold;
                            else fontStyle &= (~FontStyle.Bold);
                            break;
                        case "strEdit":
                            if (nLineOption <= 1)
                            {
                                strPre = strPre.Replace("\n", "");
                                strPre = strPre.Replace("\r", "");
                            }
                            TextFormat = strPre;
                            break;
                        case "m_bCurrencyAttach":
                            java_default = (Convert.ToInt32(strPre) == 1);
                            break;
                        case "m_bUseComma":
                            m_bUseComma = (Convert.ToInt32(strPre) == 1);
                            break;
                        case "m_nCurrencyIndex":
                            // The stored index is used only when m_bCurrencyAttach was exactly 1
                            // earlier. Otherwise -1 is cast to the enum.
                            m_enumCurrencyIdx = (ItiCurrencySign)(java_default ? (Convert.ToInt32(strPre)) : -1);
                            break;
                        case "m_bAutoDateView":
                            bAutoDateView = (strPre == "1" ? true : false);
                            break;
                        case "m_strDateFormat":
                            if (!bAutoDateView) break;
                            // Both era names of the same pattern map to the same
                            // ListDateTimeFormat entry (1, 6 or 7). Any other pattern string is
                            // stored unchanged.
                            switch (strPre)
                            {
                                case "平成%d":
                                case "令和%d":
                                    DateTimeFormat = ListDateTimeFormat[1];
                                    break;
                                case "平成%d年%d月%d日":
                                case "令和%d年%d月%d日":
                                    DateTimeFormat = ListDateTimeFormat[6];
                                    break;
                                case "H%d.%d.%d.":
                                case "R%d.%d.%d.":
                                    DateTimeFormat = ListDateTimeFormat[7];
                                    break;
                                default:
                                    DateTimeFormat = strPre;
                                    break;
                            }
                            break;
                        case "m_nTransparency":
                            m_nTransparent = Convert.ToInt16(strPre);
                            // A transparency of exactly 100 also turns off the background fill.
                            if (m_nTransparent == 100) this.IsNoBackColor = true;
                            break;
                        case "m_bIsPrinted": is_printed = (Convert.ToInt32(strPre) == 0 ? false : true); break;
                    }
                }
            }
            catch(Exception ex)
            {
                // On failure nothing after the loop runs: no Refresh, no index assignment and no
                // formula rewrite. Fields already parsed keep their values.
                ItiApp.WriteBJYLogFile(ex.ToString());
                this.ThrowOutException();
                return false;
            }

            // Runs only after every tag is applied, so derived state sees the final position, font
            // and text settings.
            Refresh();

            // -1 means no m_nNumber tag set an index, so the document hands out the next free
            // index for this type.
            if (Index == -1) Index = (int)m_pDocument.GetAvailableObjectIndex(typeof(ItiRect));

                // Without comma grouping, commas already in the numeric string are removed.
                if ((m_bUseComma == false) && m_strNumerical != null && m_strNumerical != "")
                    m_strNumerical = m_strNumerical.Replace(",", "");

            // FormulaText is only rebuilt from Formula when it is still empty or null.
            if (Formula != "")
            {
                if (FormulaText == "" || FormulaText == null)
                {
                    FormulaText = Formula;
                    // 이름+번호 형식의 문자열 정의
                    System.Text.RegularExpressions.Regex pattern
                        = new System.Text.RegularExpressions.Regex(@"(?<name>[a-zA-Z]+)(?<index>\d+)");

                    // 입력한 문자열에서 패턴과 일치하는 문자열을 검색
                    System.Text.RegularExpressions.MatchCollection matches = pattern.Matches(Formula);
                    // Match indexes refer to the unchanged Formula, so shift adds up how much
                    // longer or shorter FormulaText has become from earlier replacements.
                    int shift = 0;

                    // Each run of letters followed by digits is replaced by the quoted default
                    // rectangle name plus the same digits. If the default name is "N", then
                    // "A1+B12" becomes "\"N1\"+\"N12\"".
                    foreach (System.Text.RegularExpressions.Match match in matches)
                    {
                        string name = match.Groups["name"].Value;
                        string index = match.Groups["index"].Value;
                        string repl = "\"" + ItiDrawObject.ObjectDefaultNameArrray[(int)ItiObjectType.iotRect] + index + "\"";
                        FormulaText = FormulaText.Remove(match.Index + shift, match.Length).Insert(match.Index + shift, repl);
                        // Each replacement changes the length by the quoted name's length minus
                        // the token's. For "B12" replaced with "\"N12\"", shift grows by 5 - 3 =
                        // 2.
                        shift += repl.Length - match.Length;
                    }
                }
            }
            //FormulaText에 입력된 특수기호 변환하여 입력하기
            FormulaText = FormulaText.Replace("×", "*");
            // Together with the line above, this maps full-width operators and brackets to ASCII,
            // so "（1＋2）×3" becomes "(1+2)*3". It runs even when Formula was empty.
            FormulaText = FormulaText.Replace("÷", "/");
            FormulaText = FormulaText.Replace("＋", "+");
            FormulaText = FormulaText.Replace("－", "-");
            FormulaText = FormulaText.Replace("（", "(");
            FormulaText = FormulaText.Replace("）", ")");
            // Parsing can finish without an error yet still fail. This happens when m_curPos was
            // missing or gave a zero size, or when no index could be assigned.
            if (_szfsize.IsEmpty || Index == -1)
                return false;

            return true;
        }
        #endregion

        #region Drawing methods
        /// <summary>
        /// 단일 객체의 그림 함수(선택시 그림-handle & grid)
        /// </summary>
        public override void DrawOutline(object sender, Graphics graphics)
        {
            // Nothing is drawn while the object is still being created by a single click.
            if (m_bIsCreating && Is1ClickCreating) return;

            GraphicsContainer state = graphics.BeginContainer();
            // Anti-aliasing is switched on only for angles that are not multiples of 90 degrees.
            if (_fcurl % 90 != 0.0f) graphics.SmoothingMode = SmoothingMode.HighQuality;
            // Clears any caller transform, so the transforms below are built from scratch in pixel
            // units.
            graphics.ResetTransform();
            graphics.PageUnit = GraphicsUnit.Pixel;

            // Alpha for pens: 255 normally, 200 while a selected object is being moved or while
            // m_bIsCellAndMoving is set.
            int e = 255;
            // Half the side of a handle square; handles are 2 × 3 = 6 pixels wide.
            int RECT_LENGTH = Convert.ToInt32(3);

            if (rtOldRegion.Location.IsEmpty == false || rtOldRegion.Size.IsEmpty == false)
                if (SetSelection == true) e = 200;
            if (m_bIsCellAndMoving == true) e = 200;

            SizeF fDrawingSize;

            // Converts document points to pixels. At 96 DPI and zoom 1 the factor is 96 / 72 × 1 ≈
            // 1.333; in system pixel mode it is the zoom alone.
            if (ItiDocument.DisplaySystemPixelUnit == false)
                fDrawingSize = new SizeF(ItiApp.ScreenResolution.X / 72.0f * ItiApp.MainFrame.Document.m_fZoom,
                    ItiApp.ScreenResolution.Y / 72.0f * ItiApp.MainFrame.Document.m_fZoom);
            else
                fDrawingSize = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);//dpixel / inch

            // Axis-aligned box in pixels, built from the centre and size. With centre (25,40),
            // size (30,40) and factor 1 it is (10,20,30,40).
            Rectangle rect = new Rectangle
            (
                Convert.ToInt32((_ptfcenter.X - _szfsize.Width / 2.0f) * fDrawingSize.Width),
                Convert.ToInt32((_ptfcenter.Y - _szfsize.Height / 2.0f) * fDrawingSize.Height),
                Convert.ToInt32(_szfsize.Width * fDrawingSize.Width),
                Convert.ToInt32(_szfsize.Height * fDrawingSize.Height)
            );

            //if text editor is editing ItiRect in a specific position, Drawing can kill caret.
            if (ItiApp.MainFrame.TextEditor.m_itiRect != this)
            {
                //1.movetransform으로 x,y 이동 
                graphics.TranslateTransform((_Position.X + _Position.Width / 2.0f) * fDrawingSize.Width,   // x축 이동
                    (_Position.Y + _Position.Height / 2.0f) * fDrawingSize.Height);        // y축 이동

                //2.transform 적용
    
                graphics.RotateTransform(_fcurl);

                //3.적용중인 transform을 0으로
                graphics.TranslateTransform((-1) * (_Position.X + _Position.Width / 2.0f) * fDrawingSize.Width,  // x축 이동
                    (-1) * (_Position.Y + _Position.Height / 2.0f) * fDrawingSize.Height);       // y축 이동
            }

            // Appended after the rotation, so document coordinates are measured from the
            // background image's centre plus the workspace location. Image sizes are halved with
            // integer division first.
            Point ppp = ItiApp.MainFrame.WorkspaceLocation;
            graphics.TranslateTransform((ItiApp.MainFrame.Document.BackgroundImage.Width) / 2 * fDrawingSize.Width + ppp.X,
                (ItiApp.MainFrame.Document.BackgroundImage.Height) / 2 * fDrawingSize.Height + ppp.Y, MatrixOrder.Append);

            // While this rectangle is being edited, the rotation above was skipped, so the
            // diagonal hatch frame is drawn upright and reaches 6 pixels beyond the box on every
            // side.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.m_itiRect == this)
            {
                HatchBrush myBrush =new HatchBrush(System.Drawing.Drawing2D.HatchStyle.LightUpwardDiagonal,
                                                   Color.FromArgb(255,147,147,147),Color.FromArgb(0,255,255,255));
                graphics.FillRectangle(myBrush,rect.Left-2*RECT_LENGTH,rect.Top-2*RECT_LENGTH,
                                               rect.Width+4*RECT_LENGTH+1,rect.Height+4*RECT_LENGTH+1);

            }
            else if (e == 255 && SetSelection == true)
                {
                // Four 6-pixel strips (top, left, bottom, right) form a hatched border around a
                // selected object that is not moving.
                RectangleF[] region = { new RectangleF(rect.Left-2*RECT_LENGTH, rect.Top -2*RECT_LENGTH, rect.Width+4*RECT_LENGTH,	2*RECT_LENGTH),
                                           new RectangleF(rect.Left-2*RECT_LENGTH, rect.Top, 					    2*RECT_LENGTH,	rect.Height),
                                           new RectangleF(rect.Left-2*RECT_LENGTH, rect.Top +rect.Height, 	    rect.Width+4*RECT_LENGTH,	2*RECT_LENGTH),
                                           new RectangleF(rect.Left+rect.Width,    rect.Top,	  					    2*RECT_LENGTH,   rect.Height)};

                HatchBrush hatchBrush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Percent25,
                                        Color.FromArgb(255,147,147,147), Color.FromArgb(0,255,255,255));
                // While copying, neither the hatched border nor the edge line is drawn.
                if (SetCopying == false)
                {
                    graphics.FillRectangles(hatchBrush,region);
                    // The edge line is drawn only at right angles. At other angles the rotated box
                    // would not line up with the hatched border.
                    if(_fcurl % 90 == 0.0f)
                    {
                        byte bter=(byte)((100-m_nTransparent)/ 100.0*255);
                        Pen pen = new Pen(Color.FromArgb(Math.Min(e, bter), 147, 147, 147));
                        // A locked object gets a red edge; any other gets EdgeColor at alpha e.
                        if( SetLockRegion == true) pen = new Pen(Color.FromArgb(e,255,0,0));
                        else
                            pen = new Pen(Color.FromArgb(e, EdgeColor.R, EdgeColor.G, EdgeColor.B));

                        graphics.DrawRectangle(pen,rect); 
                    }
                }
            }

            // Gray pen at alpha e, shared by the copy outline, handles and knob below.
            Pen pen3 = new Pen(Color.FromArgb(e,147,147,147));
            // While copying, only a gray outline of the box is drawn and no handles.
            if( SetCopying == true)
            {
                graphics.DrawRectangle(pen3,rect);
            }
            else
            {
                // During a move of a selected object, drawing stops after the border, before any
                // handles.
                if (rtOldRegion.Location.IsEmpty == false || rtOldRegion.Size.IsEmpty == false)
                {
                    if (SetSelection == true)
                    {
                        graphics.EndContainer(state);

                        return;
                    };
                }

                SolidBrush sbrush = new SolidBrush(Color.White);
                if(m_bIsGroupMember) sbrush = new SolidBrush(Color.LightGray);

                // Eight 6×6 handle squares just outside the box, clockwise from top-left: corner,
                // top middle, corner, right middle, corner, bottom middle, corner, left middle.
                RectangleF [] region = { 	new RectangleF(rect.Left -2*RECT_LENGTH,  rect.Top -2*RECT_LENGTH,  2*RECT_LENGTH, 2*RECT_LENGTH),
                                            new RectangleF(rect.Left +rect.Width/2 -RECT_LENGTH,rect.Top -2*RECT_LENGTH,2*RECT_LENGTH, 2*RECT_LENGTH),
                                            new RectangleF(rect.Right,				  rect.Top -2*RECT_LENGTH,  2*RECT_LENGTH, 2*RECT_LENGTH),
                                            new RectangleF(rect.Right,				  rect.Top +rect.Height/2 -RECT_LENGTH, 2*RECT_LENGTH, 2*RECT_LENGTH),
                                            new RectangleF(rect.Right,				  rect.Bottom,			   2*RECT_LENGTH,  2*RECT_LENGTH),
                                            new RectangleF(rect.Left +rect.Width/2 -RECT_LENGTH,rect.Bottom,		   2*RECT_LENGTH,  2*RECT_LENGTH),
                                            new RectangleF(rect.Left -2*RECT_LENGTH,  rect.Bottom,			   2*RECT_LENGTH,  2*RECT_LENGTH),
                                            new RectangleF(rect.Left -2*RECT_LENGTH,  rect.Top +rect.Height/2 -RECT_LENGTH,   2*RECT_LENGTH, 2*RECT_LENGTH)};

                // The rotation knob is a 9×9 circle centred 17 pixels above the middle of the top
                // edge.
                RectangleF [] region2 = {    new RectangleF(rect.X + rect.Width/2-4.5f, rect.Y-17.0f-4.5f, 9, 9) };

                // The knob and its stem appear only when exactly one object is selected and no
                // text is being edited.
                if (ItiApp.MainFrame.View.SelctedObjectAll.Count == 1 && ItiApp.MainFrame.TextEditor.State != EDITOR_STATE.EDITING)
                {
                    graphics.DrawLine(pen3, new PointF(rect.X + rect.Width / 2, rect.Y - Convert.ToInt32( 17.0f )), new PointF(rect.X + rect.Width / 2, rect.Y));
                    graphics.FillEllipse( ( m_bIsGroupMember == true ) ? Brushes.LightGray : Brushes.Yellow, region2[0]);
                    graphics.DrawEllipse(pen3, region2[0]);

                    if (m_bIsGroupMember == true)
                    {
                        graphics.DrawLine(pen3, new PointF(region2[0].Left + 1.5f, region2[0].Top+1.5f), new PointF(region2[0].Right-1.5f, region2[0].Bottom-1.5f));
                        graphics.DrawLine(pen3, new PointF(region2[0].Right - 1.5f, region2[0].Top + 1.5f), new PointF(region2[0].Left + 1.5f, region2[0].Bottom - 1.5f));
                    }
                }

                foreach (RectangleF rs in region)
                {
                    graphics.FillRectangle(sbrush, rs);
                    graphics.DrawRectangle(pen3, rs.Left, rs.Top, rs.Width, rs.Height);
                    if (m_bIsGroupMember)
                    {
                        graphics.DrawLine(pen3, new PointF(rs.Left, rs.Top), new PointF(rs.Right, rs.Bottom));
                        graphics.DrawLine(pen3, new PointF(rs.Right, rs.Top), new PointF(rs.Left, rs.Bottom));
                    }
                }		

                // 2개의 필드인 경우 정렬 핸들의 그림.
                PointF pfcenter = new PointF(_ptfcenter.X*fDrawingSize.Width,_ptfcenter.Y*fDrawingSize.Height);
                // Object size in pixels, used with pfcenter to place the rotated handle points.
                SizeF szfsize	= new SizeF(_szfsize.Width*fDrawingSize.Width,_szfsize.Height*fDrawingSize.Height);

                float f_len   = 3.0f;
                SizeF szfsize1 = new SizeF(2*f_len, 2*f_len);

                RectangleF rectangle = new RectangleF(_Position.Left*fDrawingSize.Width, _Position.Top*fDrawingSize.Height,  
                                                         _Position.Width*fDrawingSize.Width,  _Position.Height*fDrawingSize.Height);
                RectangleF [] righ = null;

                // Half the diagonal in pixels; a 60×80 box gives 50.
                float	fRadius	= Convert.ToSingle(Math.Sqrt(szfsize.Width*szfsize.Width/4.0f+szfsize.Height*szfsize.Height/4.0f));
                // Angle of the diagonal from the unscaled size. Together with the rotation it
                // places the corner handles on the rotated box.
                float	fRotationArctan	= Convert.ToSingle(Math.Atan2(_szfsize.Height,_szfsize.Width));
                // _fcurl is in degrees and Math.Sin/Cos need radians, so it is converted here.
                float	fRotation = Convert.ToSingle(_fcurl * Math.PI / 180.0);
                
                //핸들 표시좌표...    
                righ = new RectangleF [] {	new RectangleF(new PointF(pfcenter.X - Convert.ToSingle(fRadius * Math.Cos(fRotationArctan+fRotation))  -f_len, 
                                                              pfcenter.Y - Convert.ToSingle(fRadius * Math.Sin(fRotationArctan+fRotation))-f_len),szfsize1), //h1
                                                 new RectangleF(new PointF(pfcenter.X + Convert.ToSingle(szfsize.Height*Math.Sin(fRotation)/2.0)-f_len,
                                                                pfcenter.Y-Convert.ToSingle(szfsize.Height*Math.Cos(fRotation)/2.0)-f_len),szfsize1),//h2
                                
                                                 new RectangleF(new PointF(pfcenter.X + Convert.ToSingle(fRadius * Math.Cos(fRotationArctan-fRotation))  -f_len,
                                                                pfcenter.Y - Convert.ToSingle(fRadius * Math.Sin(fRotationArctan-fRotation))-f_len),szfsize1),//h3
                                
                                                 new RectangleF(new PointF(pfcenter.X +Convert.ToSingle(szfsize.Width*Math.Cos(fRotation)/2.0)-f_len,
                                                                pfcenter.Y+Convert.ToSingle(szfsize.Width*Math.Sin(fRotation)/2.0)-f_len),szfsize1),//h4
                                
                                                 new RectangleF(new PointF(pfcenter.X + Convert.ToSingle(fRadius * Math.Cos(fRotationArctan+fRotation))  -f_len,
                                                                pfcenter.Y + Convert.ToSingle(fRadius * Math.Sin(fRotationArctan+fRotation))-f_len),szfsize1),//h5
                                
                                                 new RectangleF(new PointF(pfcenter.X - Convert.ToSingle(szfsize.Height*Math.Sin(fRotation)/2.0) - f_len,
                                                                pfcenter.Y + Convert.ToSingle(szfsize.Height*Math.Cos(fRotation)/2.0)-f_len),szfsize1), //h6
                                
                                                 new RectangleF(new PointF(pfcenter.X - Convert.ToSingle(fRadius * Math.Cos(fRotationArctan-fRotation))  -f_len,
                                                                pfcenter.Y + Convert.ToSingle(fRadius * Math.Sin(fRotationArctan-fRotation))-f_len),szfsize1), //h7
                                            
                                                 new RectangleF(new PointF(pfcenter.X - Convert.ToSingle(szfsize.Width*Math.Cos(fRotation)/2.0) - f_len,
                                                                pfcenter.Y - Convert.ToSingle(szfsize.Width*Math.Sin(fRotation)/2.0)-f_len),szfsize1), //h8
                                                                new RectangleF(new PointF(pfcenter.X + Convert.ToSingle((szfsize.Height/2.0+17.0*fDrawingSize.Width/ItiApp.MainFrame.Document.m_fZoom)*Math.Sin(fRotation)) - 1.5f*f_len,
                                                                pfcenter.Y - Convert.ToSingle((szfsize.Height/2.0+17.0*fDrawingSize.Height/ItiApp.MainFrame.Document.m_fZoom)*Math.Cos(fRotation)) - 1.5f*f_len), new SizeF(3.0f*f_len, 3.0f*f_len))
                                                                };
                // 문제는 정렬에 정상적인 핸들이 표시되어 각도에 준하며 그림을 그리게 아래와 같이 구현해야한다.

                if(_fcurl == 0.0f)
                {
                    // Unrotated objects test only odd indices, the four edge-middle handles.
                    // Length - 1 leaves out the ninth point, the rotation knob.
                    for(int i=0;i<righ.Length-1;i++)
                    {

                        // Highlights use the upright region squares, which the graphics rotation
                        // places. The rotated righ points only decide whether each handle is
                        // highlighted.
                        if(  i%2 != 0 && can_reference_handle_of_arrange(righ[i]) == true && ItiRegistry.AutoValue.ItiShowAlignHandle == true)
                        {
                            graphics.FillRectangle(Brushes.Yellow, region[i]);
                            graphics.DrawRectangle(pen3,new Rectangle(Convert.ToInt32(region[i].X),Convert.ToInt32(region[i].Y),Convert.ToInt32(region[i].Width),Convert.ToInt32(region[i].Height)));
                        }
                    }
                }
                else
                {
                    // At any other angle all eight handle positions are tested, corners included.
                    for (int i = 0; i < righ.Length - 1; i++)
                    {
                        if( can_reference_handle_of_arrange(righ[i])  == true && ItiRegistry.AutoValue.ItiShowAlignHandle == true)
                        {
                            graphics.FillRectangle(Brushes.Yellow, region[i]);
                            graphics.DrawRectangle(pen3,new Rectangle(Convert.ToInt32(region[i].X),Convert.ToInt32(region[i].Y),Convert.ToInt32(region[i].Width),Convert.ToInt32(region[i].Height)));
                        }
                    }
                }

            // Outlines the top-left handle in red when the equal-size check passes and the
            // size-handle setting is on.
            if( can_reference_object_of_equal_size() == true && ItiRegistry.AutoValue.ItiShowSizeHandle == true)
                {
                    graphics.DrawRectangle(Pens.Red,new Rectangle(Convert.ToInt32(region[0].X),Convert.ToInt32(region[0].Y),Convert.ToInt32(region[0].Width),Convert.ToInt32(region[0].Height)));
                }
            }
            // Restores the state saved at the start, undoing the rotation, offsets and smoothing.
            graphics.EndContainer(state);
        }
        #endregion
    }
}
