/*
 * Turns a 13-digit JAN code into a pattern string and computes its check digit. getDigit takes all
 * 13 digits, check digit included, and does not verify that digit. The first digit is not encoded
 * itself. Through first, it picks which of the two left-hand pattern columns each of the next six
 * digits uses.
 */
namespace BarCoder
{
    /// <summary>
    /// JANコード変換、
    /// チェックデジット取得を行うクラスです。
    /// </summary>
    public class JAN
    {
        /// <summary>
        /// JANコードをビットコードへ変換します。
        /// </summary>
        /// <param name="code">バーコード情報</param>
        /// <param name="type">バーコードタイプ（JAN13/JAN8）</param>
        /// <returns>ビットコード</returns>
        public static string getDigit(string code, string type)
        {
            int code_length = 13;

            // Only a length of exactly 13 is accepted, so eight-digit input returns "".
            if (code.Length != code_length)
            {
                return "";
            }

            code = code.Substring(0, code_length);

            int i;
            // The "303" prefix, the "03030" between the halves and the closing "303" are fixed
            // strings, not taken from encoding.
            string str = "303";

            int n;
            // A non-digit returns "", as the other encoders do for a character they cannot encode.
            if (!int.TryParse(code.ToCharArray(0, 1)[0].ToString(), out n)) return "";
            // Example: a first digit 4 selects "010011". Digits 1, 3 and 4 (counting from 0) then
            // use column 0, and digits 2, 5 and 6 use column 1.
            string fset = first[n];

            for (i = 1; i < 7; ++i)
            {
                int a1;
                if (!int.TryParse(code.ToCharArray(i, 1)[0].ToString(), out a1)) return "";

                int a2;
                // first holds only '0' and '1', so this parse always succeeds and a2 picks column
                // 0 or 1.
                int.TryParse(fset.ToCharArray(i - 1, 1)[0].ToString(), out a2);
                str += encoding[a1, a2];

            }
            str += "03030";
            for (i = 7; i < 13; ++i)
            {
                if (!int.TryParse(code.ToCharArray(i, 1)[0].ToString(), out n)) return "";
                // All six right-hand digits use column 2, whatever the first digit is.
                str += encoding[n, 2];

            }
            str += "303";

            return str;

        }

        /// <summary>
        /// JANコードからチェックデジットを求める。
        /// </summary>
        /// <param name="code">バーコード情報</param>
        /// <param name="type">バーコードタイプ（JAN13/JAN8）</param>
        /// <returns>チェックデジット</returns>
        public static int getCheckDigit(string code, string type)
        {
            int i = type == "JAN13" ? 12 : 7;//13桁だったら、12 ,そうじゃなかたら、7
            int checksum = 0;
            bool wf = true;

            // Counting down from index i − 1 sums only the first 12 or 7 characters, so a check
            // digit already at the end is left out.
            for (i = i - 1; i >= 0; i--)
            {
                int n;
                // A non-digit fails the parse and counts as 0. A code shorter than the summed
                // length makes ToCharArray throw.
                int.TryParse(code.ToCharArray(i, 1)[0].ToString(), out n);

                checksum += ((wf == true) ? 3 : 1) * n;

                wf = !wf;

            }

            // Example "000000000001" with JAN13: 1 × 3 = 3, and 10 − 3 = 7. A sum ending in 0
            // gives 10, which the final % 10 turns into 0.
            checksum = 10 - (checksum % 10);
            return checksum % 10;
        }

        /// <summary>
        /// JANコード変換テーブル
        /// </summary>
        private static string[,] encoding = new string[,]{
            {"0001101", "0100111", "1110010"},
            {"0011001", "0110011", "1100110"},
            {"0010011", "0011011", "1101100"},
            {"0111101", "0100001", "1000010"},
            {"0100011", "0011101", "1011100"},
            {"0110001", "0111001", "1001110"},
            {"0101111", "0000101", "1010000"},
            {"0111011", "0010001", "1000100"},
            {"0110111", "0001001", "1001000"},
            {"0001011", "0010111", "1110100"}
        };
        /// <summary>
        /// 先頭桁ごとのパリティパターン
        /// </summary>
        private static string[] first = new string[]{
            "000000", "001011", "001101", "001110", "010011",
            "011001", "011100", "010101", "010110", "011010"
        };
    }
}
