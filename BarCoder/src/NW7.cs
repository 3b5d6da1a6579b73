/*
 * Encodes NW-7 strings as pattern strings and computes two kinds of check character. For encoding,
 * a character's index in table selects its pattern in encoding. The check methods use table_cd
 * instead: it lists the same characters in another order, so digits score their own value and A–D
 * score 16–19. getDigit validates start and stop characters and compresses runs; getDigit_No does
 * neither. Any character not found yields "".
 */
using System;
namespace BarCoder
{
    /// <summary>
    /// タイプによる、変換メソッド
    /// </summary>
    public class NW7
    {
        /// <summary>
        /// スペースビットを追加、変換処理
        /// </summary>
        /// <param name="codeStr">変換元</param>
        /// <returns>変換された01列</returns>
        public static string getDigit(string codeStr)
        {
            int n = 0;
            int m = 0;

            string str = "";
            string SpaceBit = "0";

            for (n = 0; n < codeStr.Length; ++n)
            {
                // The first and last characters must be exactly "A", "B", "C" or "D". A
                // one-character input is both first and last, and an empty input returns ""
                // because the loop never runs.
                if (n == 0 || n == codeStr.Length - 1)
                {
                    if (!isStartStopBit(codeStr.Substring(n, 1)))
                    {
                        return "";
                    }
                }

                string str_substr = codeStr.Substring(n, 1);

                if (n != 0 && n != codeStr.Length - 1)
                {
                    // Middle characters are uppercased and compared with 65–90, the A–Z range. Any
                    // letter between start and stop, lowercase included, is therefore rejected.
                    int strNo = str_substr.ToUpper().ToCharArray(0, 1)[0];
                    if (strNo >= 65 && strNo <= 90)
                        return "";
                }

                m = table.IndexOf(str_substr);

                if (m < 0) return "";

                // Unlike Code39, the "0" space bit follows every character, the last one included,
                // and comes before that character's comma.
                str = str + encoding[m] + SpaceBit;

                str += ",";
            }


            // Only runs of 1 are compressed; zeros stay as they are. Example: "1011001001" plus
            // its space bit becomes "1020010010".
            str = str.Replace("111", "3");
            str = str.Replace("11", "2");

            return str;
        }


        /// <summary>
        /// スタートストップビットかの判定処理
        /// </summary>
        /// <param name="param1">判定する文字</param>
        /// <returns>A、B、C、Dのいずれかならtrue</returns>
        private static bool isStartStopBit(string param1)
        {
            // This is an exact, case-sensitive comparison, so lowercase letters and longer strings
            // never match.
            if ((param1 == "A") || (param1 == "B") || (param1 == "C") || (param1 == "D"))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// ビット列を圧縮せずに、変換処理
        /// </summary>
        /// <param name="code">変換元</param>
        /// <returns>変換された01列</returns>
        public static string getDigit_No(string code)
        {
            int n, m;
            string str = "";
            char SpaceBit = '0';

            for (n = 0; n < code.Length; ++n)
            {


                // The lookup checks no start, stop or letter rules, so any table character is
                // accepted in any position.
                m = table.IndexOf(code.ToCharArray(n, 1)[0]);

                if (m < 0) return "";

                str = str + encoding[m] + SpaceBit + ",";
            }

            // This appends encoding[16], the same pattern getDigit uses for ':', with no space bit
            // or comma after it. The result is never compressed.
            str += encoding[16];

            return str;
        }

        /// <summary>
        /// チェックディジットを計算する処理(Check Digit1)
        /// </summary>
        /// <param name="code">計算対象の文字列</param>
        /// <returns>チェックディジット。変換できない文字があれば空文字列。</returns>
        public static string getCheckDigit1(string code)
        {

            //CheckDigit処理
            bool weight_F = true;
            int n, m;
            int checksum = 0;

            for (n = code.Length - 1; n > -1; --n)
            {
                char digit = code.ToCharArray(n, 1)[0];
                // Values come from table_cd, so '0'–'9' count as 0–9 and A–D as 16–19. Weights
                // alternate 3, 1 … from the rightmost character.
                m = table_cd.IndexOf(digit);
                if (m == -1) return "";

                checksum += weight_F ? 3 * m : m;
                weight_F = !weight_F;
            }

            // The "{0, 1}" format only sets a minimum width of one, so the digit 0–9 is returned
            // unchanged. Example "12": 2×3 + 1 = 7, giving "3".
            return string.Format("{0, 1}", (10 - (checksum % 10)) % 10);
        }

        /// <summary>
        /// チェックディジットを計算する処理(Check Digit2)
        /// </summary>
        /// <param name="code">計算対象の文字列</param>
        /// <returns>チェックディジット。変換できない文字があれば空文字列。</returns>
        public static string getCheckDigit2(string code)
        {

            //CheckDigit処理
            int i, m;
            int checksum = 0;

            for (i = 0; i < code.Length; ++i)
            {
                m = table_cd.IndexOf(code.ToCharArray(i, 1)[0]);

                if (m < 0) return "";

                checksum += m;

            }
            // checksum % 16 is 0–15, so the result is 1–16; 16 maps to "0", and the rest pick
            // table_cd[1..15]. Example "1": 16 − 1 = 15 gives "+". "A0A": 16 + 0 + 16 = 32,
            // remainder 0, gives "0".
            checksum = 16 - checksum % 16;
            return checksum == 16 ? "0" : table_cd.Substring(checksum, 1);
        }

        /// <summary>
        /// encoding
        /// </summary>
        private static string[] encoding = new string[]{
		    "1011001001","1001001011","1010010011","1010011001",
		    "101010011","101011001","101001011","110010101",
		    "101101001","110101001","100101011","100101101",
		    "100110101","110100101","101001101","101100101",
		    "1101011011","1101101011","1101101101","1011011011","1011001001","1010010011","1001001011","1010011001"

       };
        /// <summary>
        /// 表
        /// </summary>
        private static string
            table = "ABCD0123456789-$:/.+";
        /// <summary>
        /// 表
        /// </summary>
        private static string table_cd =
            "0123456789-$:/.+ABCD";
    }
}
