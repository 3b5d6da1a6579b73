/*
 * Holds the settings for one barcode and computes its layout sizes from them. _strCodeType selects
 * the per-type narrow widths, quiet zones and height rules. strBarCodes is the encoded bar string
 * that GetBarAreaWidth walks. The width, height and min/max size methods combine these with the
 * narrow width and font height. Values are turned into device units through convertHResolution and
 * convertVResolution, which use the resolution fields. Those fields, m_enumUnit, the type and
 * strBarCodes are all public and must be set before the size methods give meaningful results.
 */
using System.Drawing;
using System;
using System.Linq;

namespace BarCoder
{
    /// <summary>
    /// Barcode layout state. Widths and heights are in the unit chosen by m_enumUnit, converted to
    /// pixels with the Horizontal/VerticalResolution fields.
    /// </summary>
    public class Barcode
    {

        // バーコードから、テキストを検索
        public string _strCodeText = "";
        // バーコード（文字列）
        public string strBarCodes = "";
        // 描画テキスト
        public string _strDrawCodeText;
        // 黒余白付き
        public bool _addQuietZone;
        // HRI出力指示
        public string _hri;
        // バーコードイメージ
        public Bitmap _bitmapData = null;
        // CRC追加指示
        public bool crc = true;
        // 区切り線追加指示
        public bool rect = false;
        // 2Ｄ追加指示
        public bool b2d = false;
        // バーコード色
        public uint barcodeColor = 0;
        // バーコードタイプ
        public string _strCodeType = "JAN13";
        // バーコードテキスト表示指示
        public bool _bShowText = true;
        // バーコードフォントサイズ
        public float _fFontSize = 12F;
        // バーコード高さ
        public float _fBarHeight = 22.86F; //0.9inch
        // バーコード基準─幅
        public float _fNB_Width = 0.33F;
        // 文字スペース
        public float _fCharacterSpace = 0.33F;

        public float _barSpace = 0;

        /// <summary>
        /// Device resolution used by the conversion methods. Both start at 0, so in every unit
        /// except Pixel any forward conversion returns 0 until they are assigned.
        /// </summary>
        public float HorizontalResolution = 0;
        public float VerticalResolution = 0;
        // 単位属性
        public ItiUnit m_enumUnit;

        // バーコード－縮小余白
        public float _fSpaceHeight = 0;

        /// <summary>
        /// Declared as an untyped Array, so callers must know the element type they store.
        /// </summary>
        public Array digit2d;
        public float _barRotate = 0.0F;

        public Font BarCodeFont = new Font("Arial", 10);
        // 前使用回転角度保留
        public float _oldBarRotate = 0;

        /// <summary>
        /// Defaults to BARCODE_POS_SP. With _bShowText also true, that position widens the JAN13
        /// left quiet zone to 11 modules.
        /// </summary>
        public int codePosition = Barcode.BARCODE_POS_SP;

        public int align = Barcode.BARCODE_ALIGN_CT_TEXTSPACE;

        public bool enableBarRate = false;
        /// <summary>
        /// barRateBig / barRateSmall is the wide-to-narrow factor applied wherever a wide module is
        /// measured. With the defaults, 2.5 / 1 makes a wide module 2.5 narrow widths.
        /// </summary>
        public float barRateSmall = 1;
        public float barRateBig = 2.5F;
        public bool enableSEChar = false;
        public string startCharacter = "";
        public string endCharacter = "";

        public bool enableCheckDigit = false;
        public string checkDigit = "なし";
        public bool bShowCheckDigit = true;

        /// <summary>
        /// Set by callers and not read by the shown members.
        /// </summary>
        public bool _bValueChaged = false;

        public bool _bAutoFontSize = true;
        public int _nAutoFontSize = 0;

        public string _strFontName = "ＭＳ ゴシック";
        public float _fWidth = 0;
        public float _fHeight = 0;
        public float _bar_area_width = 0;
        public float _fViewPercent = 0; //最低ビュアート比率

        public float _TEXTFIELD_WIDTH_OFFSET = 2;
        public float _TEXTFIELD_HEIGHT_OFFSET = 4;
        public int _BARCODE_BEARD_HEIGHT = 5;

        /// <summary>
        /// Selects the conversion formula in convertHResolution and convertVResolution. Pixel is
        /// the identity case and ignores the resolution fields.
        /// </summary>
        public enum ItiUnit
        {
            Milimeter = 0,
            Inch = 1,
            Point = 2,
            Centimeter = 3,
            Pixel = 4
        }

        /// <summary>
        /// The values 0 to 2 are compared against codePosition. Only BARCODE_POS_SP changes a
        /// computed size here.
        /// </summary>
        public const int BARCODE_POS_TP = 0;
        public const int BARCODE_POS_BT = 1;
        public const int BARCODE_POS_SP = 2;
        /// <summary>
        /// Values compared against align, which defaults to BARCODE_ALIGN_CT_TEXTSPACE.
        /// </summary>
        public const int BARCODE_ALIGN_LT = 0;
        public const int BARCODE_ALIGN_CT = 1;
        public const int BARCODE_ALIGN_RT = 2;
        public const int BARCODE_ALIGN_JT = 3;
        public const int BARCODE_ALIGN_CT_TEXTSPACE = 4;

        private static string[] TEXT_ALIGN_VALUES = { "null", "left", "right",
		                                        "center", "justify" };

        public Barcode()
        {
            //全角
            _strFontName = "ＭＳ ゴシック";

            // Both start and stop characters default to "A" whenever a Barcode is constructed.
            startCharacter = "A";
            endCharacter = "A";
        }

        public float GetFontSize()
        {
            return _fFontSize;
        }

        public void SetFontSize(float val)
        {
            _fFontSize = val;
        }

        public float GetBarHeigth()
        {
            return _fBarHeight;
        }

        public void SetBarHeight(float val)
        {
            this._fBarHeight = val;
        }

        public float GetNarrowBarWidth()
        {
            return _fNB_Width;
        }

        /// <summary>
        /// JAN13 keeps the narrow width between 0.8 and 2.0 times its default, which matches the
        /// JAN magnification range. The other types enforce only a 0.191-unit minimum. Unknown
        /// types leave the width unchanged.
        /// </summary>
        public void SetNarrowBarWidth(float val)
        {
            switch (_strCodeType)
            {
                case "JAN13":
                    // Example in Pixel units: the default is 0.33, so the allowed range is 0.264
                    // to 0.66. Passing 1 stores 0.66 and passing 0.1 stores 0.264. The lower bound
                    // equals the JAN13 value used by GetNarrowMinWidth.
                    this._fNB_Width = System.Math.Max(this.GetDefaultNarrowWidth() * 0.8f, System.Math.Min(this.GetDefaultNarrowWidth() * 2.0f, val));
                    break;
                case "NW-7":
                case "CODE39":
                case "CODE128":
                    // The 0.191 floor goes through convertHResolution, so it is compared in device
                    // units. It becomes 0 while HorizontalResolution is 0 and the unit is not
                    // Pixel.
                    this._fNB_Width = System.Math.Max(convertHResolution(0.191f), val);
                    break;
            }
        }

        /// <summary>
        /// Quiet zones in narrow-module units. JAN13 uses 11 on the left in split layout, to make
        /// room for the lead digit, and 7 otherwise. The other types use 10 on each side.
        /// </summary>
        public float GetLeftNarrowSpaceCount()
        {

            float _left_space = 10f;

            if (_strCodeType == "JAN13")
            {
                // Both conditions must hold. With the text hidden, or the position set to top or
                // bottom, the left zone drops to 7.
                if (codePosition == BARCODE_POS_SP && _bShowText)
                    _left_space = 11;
                else
                    _left_space = 7;
            }

            return _left_space;
        }

        public float GetRightNarrowSpaceCount()
        {
            float _right_space = 10f;

            if (_strCodeType == "JAN13")
            {
                _right_space = 7;
            }

            return _right_space;

        }

        /// <summary>
        /// Total module count used to derive the narrow width from a target width. It includes the
        /// quiet zones and the inter-character gaps expressed as modules.
        /// </summary>
        public float GetAllBarCount()
        {
            float fBarCount = 0f;
            int _code_text_len = 0;

            switch (_strCodeType)
            {
                case "JAN13":
                    // For JAN13 and CODE128, each character of the encoded string counts as one
                    // module.
                    fBarCount += strBarCodes.Length;
                    break;
                case "NW-7":
                    // The start/stop characters are excluded. Max(0, …) keeps Substring valid for
                    // text of one character.
                    _code_text_len = this._strDrawCodeText.Substring(1, Math.Max(0, this._strDrawCodeText.Length - 2)).Length;

                    //区切り線,見開き線前、後存在する 
                    fBarCount += (_code_text_len * 8 + 18 + (_code_text_len + 2) * (barRateBig / barRateSmall));

                    // Each extra '2' digit beyond one wide bar per character adds one more module.
                    int iSep = strBarCodes.Split(new char[] { '2' }).Length;
                    fBarCount += (iSep - 1 - (_code_text_len + 2));
                    break;
                case "CODE39":
                    _code_text_len = this._strDrawCodeText.Substring(1, Math.Max(0, this._strDrawCodeText.Length - 2)).Length;

                    // Example with an inner length of 3 and the default rates: 4 * 7 + 6 + 5 * 3 *
                    // 2.5 = 71.5 modules.
                    fBarCount += ((_code_text_len + 1) * 7 + 6 + (_code_text_len + 2) * 3 * (barRateBig / barRateSmall));
                    break;
                case "CODE128":
                    fBarCount += this.strBarCodes.Length;
                    break;
            }

            // The quiet zones are added before the gap conversion, so they count in the
            // approximate narrow width below.
            fBarCount += (GetLeftNarrowSpaceCount() + GetRightNarrowSpaceCount());

            if (_strCodeType == "NW-7" || _strCodeType == "CODE39")
            {
                // The character gaps are fixed widths, so they are converted into module
                // equivalents using an approximate narrow width. That width is taken from _fWidth
                // with the gaps removed.
                float _reset_bar_width = (this._fWidth - (_code_text_len + 2) * _fCharacterSpace) / fBarCount;
                // Example for NW-7 with inner length 3, _fWidth 100, gap 0.33 and 74.5 modules:
                // the approximate width is (100 - 1.65) / 74.5 ≈ 1.320, and the gaps add 1.65 /
                // 1.320 ≈ 1.25, for about 75.75 modules.
                fBarCount += (_code_text_len + 2) * (_fCharacterSpace / _reset_bar_width);
            }

            return fBarCount;
        }

        /// <summary>
        /// Measures the bar area using the same run logic as drawing, in layout units, rounded to 2
        /// decimals. Any change here must be mirrored in GetGraphic.
        /// </summary>
        public float GetBarAreaWidth(float fNarrow)
        {

            //基本幅		
            float fBarSpace = 0;
            //高さ補正用スペース		
            float fHoseiSpace = 0;

            // Each character of strBarCodes is either a digit or a ',' separator. Convert.ToInt32
            // throws FormatException on any other character.
            int iLen = strBarCodes.Length;

            //ASCIIコード配列のカーソルがx位置	
            int color_state = 0, color_next = 0;

            //個別バーの幅	
            int i;

            for (i = 0; i < iLen; i++)
            {
                if (strBarCodes.Substring(i, 1) == ",")
                {
                    fBarSpace = fBarSpace + (_fCharacterSpace);
                    fHoseiSpace = 0;
                }
                else
                {
                    color_state = Convert.ToInt32(strBarCodes.Substring(i, 1));

                    // -1 marks a following separator and 0 marks the end of the string. Either
                    // makes the current run differ from the next character, so the run is flushed.
                    if (i != iLen - 1 && strBarCodes.Substring(i + 1, 1) == ",") color_next = -1;
                    else color_next = (i == iLen - 1) ? 0 : Convert.ToInt32(strBarCodes.Substring(i + 1, 1));

                    // Digits 1, 2 and 3 are accumulated as runs in fHoseiSpace and added when the
                    // run ends. Digits 0 and 4 are added one at a time. In effect 0, 1 and 3 count
                    // as narrow and 2 and 4 as wide.
                    if (color_state != 0 && color_state != 4 && color_state != color_next)
                    {
                        switch (color_state)
                        {
                            case 1:
                            case 3:
                                fHoseiSpace = fHoseiSpace + (fNarrow);
                                break;

                            case 2:
                                fHoseiSpace = fHoseiSpace + (fNarrow * barRateBig / barRateSmall);
                                break;
                        }
                        fBarSpace = fBarSpace + (fHoseiSpace);
                        fHoseiSpace = 0;
                    }
                    else if (color_state != 0 && color_state != 4 && color_state == color_next)
                    {
                        // color_next equals color_state here, so this adds the current digit's own
                        // width to the open run.
                        if (color_next == 1 || color_next == 3)
                            fHoseiSpace = fHoseiSpace + (fNarrow);
                        else if (color_next == 2 || color_next == 4)
                            fHoseiSpace = fHoseiSpace + (fNarrow * barRateBig / barRateSmall);
                    }
                    else
                    {
                        if (color_state == 4)
                            fBarSpace = fBarSpace + (fNarrow * barRateBig / barRateSmall);
                        else
                        {
                            fBarSpace = fBarSpace + (fNarrow);
                        }
                    }
                }
            }

            // Example with narrow 1 and rate 2.5 for "1102": the run "11" flushes 2, then "0" adds
            // 1, then the final "2" adds 2.5, giving 5.5.
            return (float)Math.Round(fBarSpace, 2);
        }

        // バーコード全体の横幅
        public float GetBarCodeWidth(bool bDefault)
        {
            float fNarrow = 0;
            // true measures with the type's default narrow width and false with the current
            // _fNB_Width. For JAN13 with text in split layout, the quiet zones alone are 18 narrow
            // widths.
            if (bDefault)
            {
                fNarrow = GetDefaultNarrowWidth();
            }
            else
            {
                fNarrow = GetNarrowBarWidth();
            }
            float nStartMargin = GetLeftNarrowSpaceCount() * fNarrow;
            float nEndMargin = GetRightNarrowSpaceCount() * fNarrow;


            float _bar_width = GetBarAreaWidth(fNarrow);

            return nStartMargin + nEndMargin + _bar_width;
        }

        public float GetBarCodeMinWidth()
        {
            float fNarrow = 0;
            // Same sum as GetBarCodeWidth, but measured with the per-type minimum narrow width.
            // GetMinSize uses it for the smallest allowed width.
            fNarrow = GetNarrowMinWidth();
            float nStartMargin = GetLeftNarrowSpaceCount() * fNarrow;
            float nEndMargin = GetRightNarrowSpaceCount() * fNarrow;

            float _bar_width = GetBarAreaWidth(fNarrow);

            return nStartMargin + nEndMargin + _bar_width;

        }

        // バーコード全体の縦幅
        public float GetBarCodeHeight()
        {

            // The font size is truncated to an int, so the measured text height can be lower than
            // the drawn font's height.
            Font _text_font = (new Font(_strFontName, (int)_fFontSize));

            float _bar_height = GetBarHeigth();
            float space_height = GetSpaceHeight();
            // The total is bar height plus the text gap plus the font's line height. Both the gap
            // and the text term become 0 when _bShowText is false.
            float text_height = _bShowText ? _text_font.Height : 0;

            return _bar_height + space_height + text_height;
        }

        public float GetSpaceHeight()
        {
            // Callers get 0 while the text is hidden, even when a distance was stored through
            // SetDistance.
            return _bShowText ? _fSpaceHeight : 0;
        }

        public void SetDistance(float val)
        {
            this._fSpaceHeight = val;
        }

        //水平解像度
        public float convertHResolution(float fHRes, bool bReal = false)
        {
            float fRes = 0;
            {
                switch (m_enumUnit)
                {
                    case ItiUnit.Centimeter:
                        // bReal selects the reverse direction, from device units back to the
                        // chosen unit. Example in Milimeter at 96 per inch: 0.33 forward gives
                        // 0.33 / 25.4 * 96 ≈ 1.247.
                        fRes = bReal ? fHRes * 2.54F / HorizontalResolution : fHRes / 2.54F * HorizontalResolution;
                        break;
                    case ItiUnit.Inch:
                        fRes = bReal ? fHRes / HorizontalResolution : fHRes * HorizontalResolution;
                        break;
                    case ItiUnit.Milimeter:
                        fRes = bReal ? fHRes * 25.4F / HorizontalResolution : fHRes / 25.4F * HorizontalResolution;
                        break;
                    case ItiUnit.Pixel:
                        fRes = fHRes;
                        break;
                    case ItiUnit.Point:
                        fRes = bReal ? fHRes * 72 / HorizontalResolution : fHRes / 72 * HorizontalResolution;
                        break;
                }
            }

            return fRes;
        }

        //垂直解像度
        public float convertVResolution(float fVRes, bool bReal = false)
        {
            float fRes = 0;
            {
                switch (m_enumUnit)
                {
                    case ItiUnit.Centimeter:
                        // Same formulas as the horizontal version, but based on
                        // VerticalResolution, so non-square resolutions scale heights separately.
                        fRes = bReal ? fVRes * 2.54F / VerticalResolution : fVRes / 2.54F * VerticalResolution;
                        break;
                    case ItiUnit.Inch:
                        fRes = bReal ? fVRes / VerticalResolution : fVRes * VerticalResolution;
                        break;
                    case ItiUnit.Milimeter:
                        fRes = bReal ? fVRes * 25.4F / VerticalResolution : fVRes / 25.4F * VerticalResolution;
                        break;
                    case ItiUnit.Pixel:
                        fRes = fVRes;
                        break;
                    case ItiUnit.Point:
                        fRes = bReal ? fVRes * 72 / VerticalResolution : fVRes / 72 * VerticalResolution;
                        break;
                }
            }

            return fRes;
        }

        public SizeF GetMaxSize()
        {

            SizeF pixelSize;

            pixelSize = default(SizeF);

            //テキストの高さ、スペースの高さ、データの実際高さを指定									
            float fbarHeight = GetDefalutBarHeight();

            float f45 = GetSpaceHeight();
            float f8 = _bShowText ? this.BarCodeFont.Height : 0;

            if (_strCodeType == "JAN13")
            {
                //整数倍s 2倍拡大
                pixelSize.Width = GetBarCodeWidth(true) * 2;
                // JAN13 maximum is double magnification of both the default width and the bar
                // height.
                pixelSize.Height = fbarHeight * 2 + f45 + f8;
            }
            else
            {
                float fMaxWidth = GetBarCodeWidth(false);

                // The maximum for other types is 25 times the current width. The height always
                // follows the 0.15 width ratio.
                pixelSize.Width = fMaxWidth * 25;
                // The maximum height comes from the maximum width. For example, a current width of
                // 40 gives a width of 1000 and a bar part of 150, before the gap and text are
                // added.
                pixelSize.Height = pixelSize.Width * 0.15F + f45 + f8;
            }

            return pixelSize;
        }

        public SizeF GetMinSize()
        {

            SizeF pixelSize;

            pixelSize = default(SizeF);

            //バーコードの高さ、スペースの高さ、数字の実際高さを指定									
            float fbarHeight = GetDefalutBarHeight();

            float f45 = GetSpaceHeight();
            float f8 = _bShowText ? this.BarCodeFont.Height : 0;

            if (_strCodeType == "JAN13")
            {
                pixelSize.Width = GetBarCodeMinWidth();
                // The JAN13 minimum height is 0.8 of the default bar height, matching the 0.8
                // lower bound on its narrow width in SetNarrowBarWidth.
                pixelSize.Height = fbarHeight * 0.8F + f45 + f8;
            }
            else
            {
                float fMaxWidth = GetBarCodeMinWidth();

                pixelSize.Width = fMaxWidth;
                // As with the maximum, the non-JAN13 bar height is 0.15 of the width, here the
                // minimum width.
                pixelSize.Height = fMaxWidth * 0.15F + f45 + f8;
            }

            return pixelSize;
        }

        // バーコードビューの比率：申告値と新幅の比率
        public float GetBarWidthRate()
        {
            float fRes = 1;
            // For example, a narrow width of 0.66 mm against the JAN default of 0.33 mm gives a
            // rate of 2.
            fRes = GetNarrowBarWidth() / GetDefaultNarrowWidth();

            return fRes;
        }

        //デフォールド幅取得
        public float GetDefaultNarrowWidth()
        {
            {
                // Also the value for any type not listed below. The result is returned in device
                // units after horizontal conversion.
                float fnb = 0.4f;
                switch (this._strCodeType)
                {
                    case "JAN13":
                        fnb = 0.33f;
                        break;
                    case "NW-7":
                    case "CODE39":
                    case "CODE128":
                        fnb = 0.4f;
                        break;
                }

                return convertHResolution(fnb);
            }
        }

        //最小幅取得
        public float GetNarrowMinWidth()
        {
            {
                // Any type not listed keeps the 0.191 minimum.
                float fnb = 0.191f;
                switch (this._strCodeType)
                {
                    case "JAN13":
                        fnb = 0.26400003f;
                        break;
                    case "NW-7":
                    case "CODE39":
                    case "CODE128":
                        fnb = 0.191f;
                        break;
                }

                return convertHResolution(fnb);
            }
        }

        //デフォールド高さ取得
        public float GetDefalutHeight()
        {
            // The starting estimate is text length × default narrow width × 0.15. JAN13 replaces
            // it with fixed values: 22.86 without text and 25.93 with text.
            float t_val = _strCodeText.Length * this.GetDefaultNarrowWidth() * 0.15f;
            switch (this._strCodeType)
            {
                case "JAN13":
                    if (!_bShowText)
                        t_val = 22.86f;
                    else
                        t_val = 25.93f;
                    break;
                case "NW-7":
                case "CODE128":
                    // The other types take the estimate but never go below their floor. For
                    // example, 20 characters at a default width of 0.4 give 1.2, so the result is
                    // 5. Unlisted types keep the raw estimate.
                    t_val = Math.Max(5f, t_val);
                    break;

                case "CODE39":
                    t_val = Math.Max(6.5f, t_val);
                    break;
            }
            return convertVResolution(t_val);
        }

        //デフォールド高さ取得 バーコード部分
        public float GetDefalutBarHeight()
        {
            // Same estimate and floors as GetDefalutHeight, except that JAN13 always uses 22.86
            // whether or not text is shown.
            float t_val = _strCodeText.Length * this.GetDefaultNarrowWidth() * 0.15f;
            switch (this._strCodeType)
            {
                case "JAN13":
                    t_val = 22.86f;
                    break;
                case "NW-7":
                case "CODE128":
                    t_val = Math.Max(5f, t_val);
                    break;

                case "CODE39":
                    t_val = Math.Max(6.5f, t_val);
                    break;
            }
            return convertVResolution(t_val);
        }

        public float barRotate()
        {
            return this._barRotate;
        }

        public void barRotate(float value)
        {
            // Records the previous angle before replacing it. Setting twice in a row therefore
            // leaves only the angle from the first call in _oldBarRotate.
            this._oldBarRotate = _barRotate;
            this._barRotate = value;
        }

        /// <summary>
        /// These accessors expose the offset fields under method names. The fields stay public and
        /// writable.
        /// </summary>
        public float TEXTFIELD_WIDTH_OFFSET()
        {
            return this._TEXTFIELD_WIDTH_OFFSET;
        }

        public float TEXTFIELD_HEIGHT_OFFSET()
        {
            return this._TEXTFIELD_HEIGHT_OFFSET;
        }

        public float BARCODE_BEARD_HEIGHT()
        {
            return this._BARCODE_BEARD_HEIGHT;
        }

    }
}
