/*
 * Renders a barcode as a bitmap on top of the Barcode base class. GetGraphic has
 * CalcDigitUtil.getBarcodeDigit turn the text into a string of module codes and reads the final
 * encoded text back through CalcDigitUtil.getDrawText. It then sizes the bars and quiet zones from
 * the base class's narrow bar width and paints bars and readable text at BAR_SCALE times the
 * layout size. drawCodeText picks the grouped JAN-13 text layout or a per-character layout driven
 * by align. A rejected text gives the fixed message bitmap from nullThrows, and a zero or unit
 * size gives null.
 */
using System.Drawing;
using System;
using System.Linq;
using System.Drawing.Printing;

namespace BarCoder
{
    public class Barcode_Ext : Barcode
    {
        public const float BMP_DPI = 600;
        /// <summary>
        /// Every layout length, for bars and text alike, is multiplied by this factor when
        /// painting, so a layout width of 100 becomes a 500-pixel-wide bitmap.
        /// </summary>
        public const float BAR_SCALE = 5;
        private float _rate_by_default;

        public Barcode_Ext()
        {
        }

        /// <summary>
        /// Used by the text-drawing methods; GetGraphic paints bars with a local brush of the same
        /// name.
        /// </summary>
        SolidBrush blackBrush = new SolidBrush(Color.FromArgb(255, 0, 0, 0));
        private string _drawType = "";

        public void DrawType(string type_value)
        {
            this._drawType = type_value;
        }

        public string DrawType()
        {
            return this._drawType;
        }

        /// <summary>
        /// Builds a bitmap 15 by 3 font sizes, each times 1.5, which for Arial 25 truncates to 562
        /// by 112 pixels, and draws a two-line message at its top left. It also replaces
        /// BarCodeFont with that Arial font.
        /// </summary>
        public Bitmap nullThrows()
        {
            BarCodeFont = new Font("Arial", 25);
            Bitmap _bmp = new Bitmap(
                       (int)(BarCodeFont.Size * 15 * 1.5),
                       (int)(BarCodeFont.Size * 3 * 1.5)
                       );

            Graphics g = Graphics.FromImage(_bmp);
            g.DrawString(
                "バーコードを表示できません。\n文字列の内容をご確認ください。",
                BarCodeFont,
                new Pen(Color.FromArgb(255, 0, 0, 0)).Brush,
                0, 0
            );
            g.Save();

            return _bmp;
        }

        public Bitmap GetGraphic()
        {
            // Callers must handle null: a width or height of exactly 0 or 1.0 yields no bitmap at
            // all.
            if (_fWidth == 0 ||
                _fHeight == 0 ||
                _fWidth == 1.0f ||
                _fHeight == 1.0f
            )
            {
                return null;
            }

            // CODE39 text is upper-cased before encoding, so "abc" is encoded and shown as "ABC".
            if (_strCodeType == BarcodeType.CODE39) _strCodeText = _strCodeText.ToUpper();

            strBarCodes = CalcDigitUtil.getBarcodeDigit(_strCodeText, _strCodeType, this.checkDigit, this.startCharacter, this.endCharacter);

            // getBarcodeDigit returns an empty string when it rejects the input, such as a JAN-13
            // check digit that does not match, or when the type is not one it handles.
            if (strBarCodes == "")
            {
                return nullThrows();
            }

            // Must come after getBarcodeDigit, because the draw text is the static value that call
            // leaves behind, including any added check digit and start and stop characters.
            _strDrawCodeText = CalcDigitUtil.getDrawText();

            int i;
            int iLen = strBarCodes.Length;
            float fBarSpace = 0;
            float fNx = 0;
            float fNy = 0;
            float fRes = 0;

            float stratMargin = GetDefaultNarrowWidth();
            // The narrow width is read again after it is recomputed, so the quiet-zone margins
            // below use the current narrow width.
            float tempStartMargin = GetNarrowBarWidth();

            // Two sizing modes: after a value change the width follows the current narrow bar
            // width; otherwise the narrow bar width is fitted to the requested width.
            if (_bValueChaged)
            {
                _fWidth = GetBarCodeWidth(false);

                if (_strCodeType != "JAN13")
                {
                    // Outside JAN-13 the bar height is tied to the width: a width of 200 gives
                    // bars 30 high.
                    SetBarHeight(_fWidth * 0.15f);
                }
            }
            else
            {
                // Example: a requested width of 95 over 95 narrow units gives a narrow width of 1;
                // the width is then recomputed from that narrow width.
                SetNarrowBarWidth(_fWidth / GetAllBarCount());
                _fWidth = GetBarCodeWidth(false);
            }

            tempStartMargin = GetNarrowBarWidth();
            // Quiet zones are counts of narrow modules times the narrow width, e.g. 10 modules at
            // 0.5 give a margin of 5.
            float nStartMargin = GetLeftNarrowSpaceCount() * tempStartMargin;
            float nEndMargin = GetRightNarrowSpaceCount() * tempStartMargin;

            _bar_area_width = _fWidth - nStartMargin - nEndMargin;

            // The automatic font size is the bar area per drawn character, truncated and held to
            // at least 1: an area of 100 over 12 characters gives 8.
            _nAutoFontSize = (int)(_bar_area_width / _strDrawCodeText.Length);

            if (_nAutoFontSize < 1) _nAutoFontSize = 1;
            if (_bAutoFontSize)
            {
                BarCodeFont = new Font(BarCodeFont.OriginalFontName, _nAutoFontSize);

                SetFontSize(BarCodeFont.Size);
            }

            Bitmap _bmp;
            Graphics gfx;
            SolidBrush blackBrush;
            float barWidth;
            int color_state = 0, color_next = 0;

            if (!_bValueChaged)
            {
                float space_height = GetSpaceHeight();
                float text_height = _bShowText ? BarCodeFont.Height : 0;

                // For JAN-13 the bar height is what remains of _fHeight after the gap and text,
                // capped at the default height times the width rate, but never below _fViewPercent
                // percent of convertVResolution(11, false).
                if (_strCodeType != "JAN13") SetBarHeight(_fWidth * 0.15f);
                else SetBarHeight(
                    Math.Max(
                        Math.Min(_fHeight - space_height - text_height, GetDefalutBarHeight() * GetBarWidthRate()),
                        _fViewPercent / 100.0f * convertVResolution(11, false)
                    )
                );
            }

            // Clearing the flag makes the next call fit the narrow width to _fWidth; the height is
            // then taken from the bar height just set.
            _bValueChaged = false;
            _fHeight = GetBarCodeHeight();

            if (!bShowCheckDigit && (_strCodeType == BarcodeType.NW7 || _strCodeType == BarcodeType.CODE39))
            {
                // For these two types the first and last characters are the start and stop
                // characters added by getBarcodeDigit, so "*ABC*" is drawn as "ABC".
                _strDrawCodeText = _strDrawCodeText.Substring(1, _strDrawCodeText.Length - 2);
            }

            // Only the top text position pushes the bars down, by the text height plus the gap;
            // bars start at y 0 in the other positions.
            switch (codePosition)
            {
                case BARCODE_POS_TP:
                    fRes = (_bShowText ? BarCodeFont.Height : 0) + GetSpaceHeight();
                    break;
                case BARCODE_POS_BT:
                    break;
                case BARCODE_POS_SP:
                    break;
                default:
                    break;
            }

            // From here tempStartMargin holds the narrow module width in bitmap pixels.
            tempStartMargin = GetNarrowBarWidth() * BAR_SCALE;
            _bmp = new Bitmap((int)(_fWidth * BAR_SCALE), (int)(_fHeight * BAR_SCALE), System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            gfx = Graphics.FromImage(_bmp);
            gfx.Clear(Color.White);
            blackBrush = new SolidBrush(Color.Black);

            gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            fBarSpace = nStartMargin * BAR_SCALE;
            barWidth = 0;
            color_state = 0;
            color_next = 0;

            fNx = GetBarHeigth() * BAR_SCALE;

            // Codes in strBarCodes: 1 and 3 are narrow bars, 2 a wide bar, 0 a narrow space, 4 a
            // wide space, and a comma a gap between characters.
            for (i = 0; i < iLen; i++)
            {
                if (strBarCodes.Substring(i, 1) == ",")
                {
                    // A comma adds the character gap and drops any width not yet drawn.
                    fBarSpace = fBarSpace + (_fCharacterSpace * BAR_SCALE);
                    barWidth = 0;
                }
                else
                {
                    color_state = Convert.ToInt32(strBarCodes.Substring(i, 1));

                    // The next code is -1 before a comma and 0 at the end of the string, so a run
                    // of bars always ends there.
                    if (i != iLen - 1 && strBarCodes.Substring(i + 1, 1) == ",") color_next = -1;
                    else color_next = (i == iLen - 1) ? 0 : Convert.ToInt32(strBarCodes.Substring(i + 1, 1));

                    // A bar whose next code differs closes its run: the run width is drawn as one
                    // rectangle and x moves past it. With a narrow pixel width of 5, "11" draws
                    // one bar 10 wide.
                    if (color_state != 0 && color_state != 4 && color_state != color_next)
                    {
                        switch (color_state)
                        {
                            case 1:
                            case 3:
                                barWidth = barWidth + (tempStartMargin);
                                // In the special JAN position with text, bars coded 3 reach down
                                // by half the font size into the text line.
                                if (color_state == 3 && codePosition == BARCODE_POS_SP && _bShowText)
                                    gfx.FillRectangle(
                                        blackBrush,
                                        fBarSpace,  //tate
                                        fRes * BAR_SCALE,   //yoko
                                        barWidth,
                                        fNx + BarCodeFont.Size / 2.0f * BAR_SCALE
                                    );
                                else
                                    gfx.FillRectangle(
                                        blackBrush,
                                        fBarSpace,  //tate
                                        fRes * BAR_SCALE,   //yoko
                                        barWidth,
                                        fNx
                                    );
                                break;

                            case 2:
                                // A wide bar is the narrow width times barRateBig / barRateSmall,
                                // e.g. 5 × 3 / 1 = 15 pixels.
                                barWidth = barWidth + (tempStartMargin * barRateBig / barRateSmall);
                                gfx.FillRectangle(
                                    blackBrush,
                                    fBarSpace,  //tate
                                    fRes * BAR_SCALE,   //yoko
                                    barWidth,
                                    fNx
                                );
                                break;
                        }
                        fBarSpace = fBarSpace + (barWidth);
                        barWidth = 0;
                    }
                    else if (color_state != 0 && color_state != 4 && color_state == color_next)
                    {
                        // Same code as the next one: only widen the run, and let the last element
                        // of the run draw it.
                        if (color_next == 1 || color_next == 3)
                            barWidth = barWidth + (tempStartMargin);
                        else if (color_next == 2 || color_next == 4)
                            barWidth = barWidth + (tempStartMargin * barRateBig / barRateSmall);
                    }
                    else
                    {
                        // Only codes 0 and 4 reach here; they move x on without drawing, by a wide
                        // or a narrow width.
                        if (color_state == 4)
                            fBarSpace = fBarSpace + (tempStartMargin * barRateBig / barRateSmall);
                        else
                        {
                            fBarSpace = fBarSpace + (tempStartMargin);
                        }
                    }
                }
            }

            if (_bShowText)
            {
                int _text_len = _strDrawCodeText.Length;
                if (!bShowCheckDigit && (_strCodeType == BarcodeType.NW7 || _strCodeType == BarcodeType.CODE39))
                {
                    _text_len += 2;
                }
                drawCodeText(gfx);
            }

            // The Graphics is released here; the bitmap itself goes to the caller.
            gfx.Dispose();

            return _bmp;
        }

        /// <summary>
        /// Routes the drawn text to the JAN-13 or the per-character layout; other type names draw
        /// no text.
        /// </summary>
        public void drawCodeText(Graphics gfx)
        {
            if (!_bShowText) return;
            int _text_len = _strDrawCodeText.Length;
            int _start_index = 0;
            if (_strCodeType == BarcodeType.NW7 || _strCodeType == BarcodeType.CODE39)
            {
                if (!bShowCheckDigit)
                {
                    _text_len += 2;
                    _start_index = 1;
                }
            }

            if (_strCodeType == BarcodeType.JAN13)
                drawCodeText_JAN13(gfx);
            else if (_strCodeType == BarcodeType.NW7)
                draw_common_text(gfx, _fWidth, (_strDrawCodeText.Length), _start_index);
            else if (_strCodeType == BarcodeType.CODE39)
                draw_common_text(gfx, _fWidth, (_strDrawCodeText.Length), _start_index);
            else if (_strCodeType == BarcodeType.CODE128)
                draw_common_text(gfx, _fWidth, (_strDrawCodeText.Length), 0);
        }

        public void drawCodeText_JAN13(Graphics gfx)
        {
            // The grouped layout is used only in the special position; otherwise all 13 characters
            // go through the per-character layout.
            if (codePosition == Barcode.BARCODE_POS_SP && _bShowText)
                draw_jan_sp_text(gfx);
            else
                draw_common_text(gfx, _fWidth, 13, 0);
        }

        /// <summary>
        /// Places JAN-13 digits by narrow module offsets: the first digit at x 0, then two groups
        /// of six, each digit centred in a slot 42 / 6 = 7 modules wide.
        /// </summary>
        public void draw_jan_sp_text(Graphics gfx)
        {
            int i;
            float common_space = 0.1f;
            float special_space = 0.1f;
            Font font = new Font(BarCodeFont.FontFamily, BarCodeFont.Size * BAR_SCALE);
            float local_height;

            // 下の方に表示される
            if (codePosition != Barcode.BARCODE_POS_TP) local_height = (GetBarHeigth() + GetSpaceHeight()) * BAR_SCALE;
            else local_height = 0;

            common_space = GetNarrowBarWidth() * 11.000f * BAR_SCALE;
            gfx.DrawString(
                _strDrawCodeText.Substring(0, 1),
                font,
                blackBrush,
                new PointF(0, local_height));

            special_space = GetNarrowBarWidth() * 42.000f / 6.000f * BAR_SCALE;
            // The first group starts 14 modules in; with a narrow width of 1 and scale 5, slots
            // are 35 pixels and a 25-pixel font sits 5 pixels into each slot.
            common_space = GetNarrowBarWidth() * 14.000f * BAR_SCALE + (special_space - font.Size) / 2;
            for (i = 0; i < 6; i++)
                gfx.DrawString(
                    _strDrawCodeText.Substring(i + 1, 1),
                    font,
                    blackBrush,
                    new PointF(common_space + special_space * i, local_height));

            // The second group starts 61 modules in, 47 modules after the first.
            common_space = GetNarrowBarWidth() * 61.000f * BAR_SCALE + (special_space - font.Size) / 2;
            for (i = 0; i < 6; i++)
                gfx.DrawString(
                    _strDrawCodeText.Substring(i + 7, 1),
                    font,
                    blackBrush,
                    new PointF(common_space + special_space * i, local_height));
        }

        /// <summary>
        /// Treats each character as exactly one scaled font size wide and positions characters one
        /// by one, below the bars unless the position is top.
        /// </summary>
        public void draw_common_text(
            Graphics gfx,
            float _bar_width,
            int _char_count,
            int _start_index = 0
            )
        {
            float item_width_sum = 0;
            float start_x_index, word_space;
            int cIndex;
            float local_height;
            float extend_content = 0f;
            bool is_codeType = false;
            Font t1d5 = new Font(
                BarCodeFont.FontFamily,
                BarCodeFont.Size * BAR_SCALE
                );

            // 判定的スキャンバータイプ
            if (_strCodeType == "CODE39" || _strCodeType == "NW-7") is_codeType = true;

            //下の方に表示される
            if (codePosition != BARCODE_POS_TP) local_height = (GetBarHeigth() + GetSpaceHeight()) * BAR_SCALE;
            else local_height = 0;

            for (cIndex = 0; cIndex < _char_count; cIndex++)
                item_width_sum += t1d5.Size;

            switch (align)
            {
                case BARCODE_ALIGN_CT:
                    // Centring example: a bar width of 100 scales to 500 pixels; 10 characters of
                    // 40 take 400, so the text starts at 50.
                    start_x_index = (_bar_width * BAR_SCALE - item_width_sum) / 2;

                    for (cIndex = 0; cIndex < _char_count; cIndex++)
                    {
                        gfx.DrawString(_strDrawCodeText.Substring(cIndex, 1), t1d5, blackBrush, new PointF(start_x_index, local_height));
                        start_x_index += t1d5.Size;
                    }
                    break;

                case BARCODE_ALIGN_CT_TEXTSPACE:
                    word_space = 0;
                    item_width_sum += (word_space) * (_char_count - 1);
                    start_x_index = (_bar_width * BAR_SCALE - item_width_sum) / 2;

                    for (cIndex = 0; cIndex < _char_count; cIndex++)
                    {
                        gfx.DrawString(_strDrawCodeText.Substring(cIndex, 1), t1d5, blackBrush, new PointF(start_x_index, local_height));
                        start_x_index += t1d5.Size + (cIndex == _char_count ? 0 : word_space);
                    }
                    break;

                case BARCODE_ALIGN_JT:
                    start_x_index = 0;
                    // Justified layout spreads characters so the first starts at 0 and the last
                    // starts one scaled font size before the right edge. One character divides
                    // by zero here.
                    word_space = ((_bar_width * BAR_SCALE) - t1d5.Size) / (_char_count - 1);

                    // When one character is wider than the bar, characters are stacked at x 0
                    // instead of using negative spacing.
                    if (word_space < 0) word_space = 0;

                    for (cIndex = 0; cIndex < _char_count; cIndex++)
                    {
                        gfx.DrawString(
                            _strDrawCodeText.Substring(cIndex, 1),
                            t1d5,
                            blackBrush,
                            new PointF(start_x_index + word_space * cIndex, local_height)
                        );
                    }
                    break;
            }
        }

        public void refreshCodeText()
        {

        }

        public void calcBarWidthRate(float width)
        {
            float default_width;

            if ("JAN13" == _strCodeType) default_width = 31.35f;

            if ("NW-7" == _strCodeType) default_width = 0.5f * ((_strDrawCodeText.Length - 2) * 8 + 18 + (_strDrawCodeText.Length) * (barRateBig / barRateSmall));

            if ("CODE39" == _strCodeType) default_width = 0.57f * ((_strDrawCodeText.Length - 1) * 9 + 8 + (_strDrawCodeText.Length) * 3 * (barRateBig / barRateSmall));

            if ("CODE128" == _strCodeType) default_width = 0.57f * strBarCodes.Length;

            default_width = 0.1f;
            // Because default_width is 0.1 on the line above, a width of 2 gives a rate of 20
            // whatever the code type.
            _rate_by_default = width / default_width;
        }

        public void calcHeightThick(float width, bool recalc_height = true)
        {

        }
    }
}
