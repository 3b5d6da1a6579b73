/*
 * Encodes a string as a Code 39 pattern string and computes two kinds of check character for it.
 * Each character is looked up by its position in table, and that same index selects its pattern in
 * encoding, so the two arrays must keep the same order (44 entries each). An unknown character
 * makes getDigit and both check methods return "" instead of throwing.
 */
using System;

namespace BarCoder
{
    /// <summary>
    /// CODE39のコード変換クラスです。
    /// </summary>
    public class Code39
    {
        /// <summary>
        /// Public and not readonly, so other code can reassign this value.
        /// </summary>
        public static string DEFAULT_CODE39 = "ABC123";

        /// <summary>
        /// 変換対象文字列を0、1、のバイナリ列へ変換します。
        /// </summary>
        /// <param name="code">エンコードしたい文字列</param>
        /// <returns>エンコードされた文字列</returns>
        public static string getDigit(string code)
        {
            int n, m;
            string str = "";
            string NormalBit = "0";

            // 先頭と末尾以外に＊があれば、変換失敗
            code = code.ToUpper();
            // The slice drops the first and last characters, so '*' is accepted only at the two
            // ends. A code shorter than two characters makes Substring throw rather than return
            // "". Uppercasing first lets lowercase letters find their entries in table.
            if (code.Substring(1, code.Length - 2).IndexOf('*') >= 0) return "";

            for (n = 0; n < code.Length; ++n)
            {
                // 文字の変換表上の位置を求める
                m = table.IndexOf(code.ToCharArray(n, 1)[0]);

                // One unknown character aborts the whole encoding with "" rather than being
                // skipped.
                if (m < 0) { return ""; }

                // The single "0" goes before every character except the first, so it separates
                // neighbouring patterns without leading the result.
                if (n > 0)
                {
                    str = str + NormalBit;
                }
                str = str + encoding[m];

                // The comma closes each character's segment, so the replacements below never merge
                // a run across two characters; the next character's "0" comes after the comma.
                str = str + ",";

            }

            // Longer runs are replaced first, because "111" would otherwise become "21". Then "00"
            // becomes "4". Example: "110100101011" gives "2010010102" after the "11" pass and
            // "201410102" after the "00" pass.
            str = str.Replace("111", "3");
            str = str.Replace("11", "2");
            str = str.Replace("00", "4");

            return str;

        }

        /// <summary>
        /// バーコードナンバリング項目からチェックデジットを計算します。
        /// </summary>
        /// <param name="code">バーコードナンバリング項目の文字列</param>
        /// <returns>チェックデジットの文字列。変換できない文字があれば空文字列。</returns>
        public static string getCheckDigit1(string code)
        {
            int n, str_num;
            // Weights alternate 3, 1, 3 … starting from the rightmost character. Letters count as
            // their table index (A = 10). There is no uppercasing here, so lowercase input returns
            // "".
            int weight = 3;
            int checksum = 0;

            // 変換ルール(最後の文字から左に、順に重み(3 1 3 1 ...))
            for (n = code.Length - 1; n >= 0; n--)
            {
                str_num = table.IndexOf(code.ToCharArray(n, 1)[0]);

                if (str_num < 0) return "";

                // 文字列チェックの計算
                checksum += str_num * weight;

                // 重みづけを左に一つずらす
                // もし重みが1だったら 3に戻す
                // 重さが3だったら 1に下げる
                weight = weight == 3 ? 1 : 3;
            }

            // Mod10 で割る
            checksum = (10 - (checksum % 10)) % 10;

            // (10 − sum % 10) % 10 is always 0–9, and the first ten entries of table are the
            // digits, so the result is always a digit. Example "12": 2×3 + 1×1 = 7, (10 − 7) % 10
            // = 3, giving "3".
            return table.Substring(checksum, 1);
        }

        /// <summary>
        /// バーコードナンバリング項目からチェックデジットを計算します。
        /// </summary>
        /// <param name="code">バーコードナンバリング項目の文字列</param>
        /// <returns>チェックデジットの文字列。変換できない文字があれば空文字列。</returns>
        public static string getCheckDigit2(string code)
        {
            int i, m;
            int checksum = 0;

            for (i = 0; i < code.Length; ++i)
            {
                m = table.IndexOf(code.ToCharArray(i, 1)[0]);

                if (m < 0) return "";

                checksum += m;

            }
            // The sum modulo 43 is 0–42, so any table character except '*' (index 43) can be
            // returned. Example "AB": 10 + 11 = 21, which is "L".
            checksum %= 43;

            return table.Substring(checksum, 1);
        }

        /// <summary>
        /// バーコードの配置情報を取得する
        /// </summary>
        private static string[] encoding = new string[]{
            "101001101101", "110100101011", "101100101011", "110110010101",
            "101001101011", "110100110101", "101100110101", "101001011011",
            "110100101101", "101100101101", "110101001011", "101101001011",
            "110110100101", "101011001011", "110101100101", "101101100101",
            "101010011011", "110101001101", "101101001101", "101011001101",
            "110101010011", "101101010011", "110110101001", "101011010011",
            "110101101001", "101101101001", "101010110011", "110101011001",
            "101101011001", "101011011001", "110010101011", "100110101011",
            "110011010101", "100101101011", "110010110101", "100110110101",
            "100101011011", "110010101101", "100110101101", "100100100101",
            "100100101001", "100101001001", "101001001001", "100101101101"};
        /// <summary>
        /// 39変換表
        /// </summary>
        private static string
            table = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";
    }
}
