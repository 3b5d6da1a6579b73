/*
 * Turns barcode text into the module-code string that Barcode_Ext.GetGraphic draws, adding check
 * digits and start and stop characters per type. Check-digit modes come in as Japanese labels and
 * are normalized first. The finished text is kept in the static _strCodeText, so getDrawText
 * returns whatever the most recent getBarcodeDigit call produced, shared by all callers. An empty
 * result means the input was rejected or the type was not handled.
 */
using System.Resources;

namespace BarCoder
{
    public class CalcDigitUtil
    {
        public static string _strCodeText = "";

        /// <summary>
        /// Rows follow the BARCODE_TYPES order (NW-7, CODE39, CODE128, JAN13), listing the modes
        /// each type offers.
        /// </summary>
        private static string[,] _cd_modes = new string[,]
        {
            {"なし","モジュラス 10 ウェイト 3","モジュラス 16"}
            ,{"なし","モジュラス 10 ウェイト 3","モジュラス 43"}
            ,{"モジュラス 103","",""}
            ,{"なし","モジュラス 10 ウェイト 3",""}
        };
        //NW-7,Code39 利用
        public static string getCdModebyIndex(string _type, string _cdmode)
        {
            // Any of the five known labels passes through whatever the type; anything else becomes
            // the no-check-digit label.
            if (_cdmode == "なし" || _cdmode == "モジュラス 10 ウェイト 3" || _cdmode == "モジュラス 16" || _cdmode == "モジュラス 43" || _cdmode == "モジュラス 103")
                return _cdmode;
            return "なし";
        }

        public static int getCdModeIndex(string _type, string _cdmode)
        {
            return -1;
        }

        //数値を返します
        public static string getBarcodeDigit(string _codetext, string _type, string _cdmode, string _sc = "A", string _ec = "B")
        {

            string digit = "";
            int cd1 = 0;
            int cd2 = 0;
            string c;

            _cdmode = CalcDigitUtil.getCdModebyIndex(_type, _cdmode);

            switch (_type)
            {
                case "JAN13":
                    int _size = 8;
                    if (_type == "JAN13") _size = 13;

                    if (_cdmode == "モジュラス 10 ウェイト 3")
                    {
                        _size--;
                        // With the modulus 10 weight 3 mode, 12 or 13 characters are cut to 12 and
                        // a newly computed check digit is appended.
                        if (_codetext.Length == _size || _codetext.Length == _size + 1)
                        {
                            _codetext = _codetext.Substring(0, _size);
                            _codetext = _codetext + JAN.getCheckDigit(_codetext, _type);
                        }
                    }
                    else
                    {
                        // Otherwise a 13-character text must already end in its correct check
                        // digit, or the empty result rejects it.
                        if (_codetext.Length == _size)
                        {//チェック数字が含まれて入っています...


                            int.TryParse(_codetext.Substring(_codetext.Length - 1, 1), out cd1);
                            cd2 = JAN.getCheckDigit(_codetext, _type);
                            if (cd1 != cd2)
                            {
                                return "";
                            }
                        }
                    }
                    digit = JAN.getDigit(_codetext, _type);

                    break;

                case "NW-7":
                    if (_cdmode == "モジュラス 10 ウェイト 3")
                    {
                        _codetext += NW7.getCheckDigit1(_codetext);
                    }
                    else if (_cdmode == "モジュラス 16")
                    {
                        c = NW7.getCheckDigit2(_sc + _codetext + _ec);
                        // A computed modulus 16 check character of A to D is replaced by "0".
                        if (c == "A" || c == "B" || c == "C" || c == "D") c = "0";
                        _codetext += c;
                    }
                    // Example: "123" with the default start and stop characters becomes "A123B".
                    _codetext = _sc + _codetext + _ec;
                    digit = NW7.getDigit(_codetext);
                    break;
                case "CODE39":
                    if (_cdmode == "モジュラス 10 ウェイト 3")
                    {
                        _codetext += Code39.getCheckDigit1(_codetext);
                    }
                    else if (_cdmode == "モジュラス 43")
                    {
                        // The modulus 43 digit is computed over the text wrapped in asterisks,
                        // before the wrapping is applied to the stored text.
                        _codetext += Code39.getCheckDigit2("*" + _codetext + "*");
                    }
                    _codetext = "*" + _codetext + "*";
                    digit = Code39.getDigit(_codetext);
                    break;

                case "CODE128":
                    // "Auto" lets Code128 choose the code set; any other start value is passed on
                    // as the code set.
                    if (_sc == "Auto")
                    {
                        digit = Code128.getDigit_Auto(_codetext);
                    }
                    else
                    {
                        //1文字ずつ計算できるので、検査しやすい
                        digit = Code128.getDigit_NO(_codetext, _sc);
                    }
                    break;
            }
            _strCodeText = _codetext;
            return digit;
        }

        public static string getDrawText()
        {
            return _strCodeText;
        }

    }
}
