using System.Collections.Generic;

namespace BarCoder
{
    /// <summary>
    /// CODE128のコード変換クラスです。
    /// The result holds one digit per module, 1 for bar and 0 for space, without quiet zones,
    /// like JAN.getDigit. The modulo-103 check symbol and the stop pattern are always added.
    /// </summary>
    public class Code128
    {
        /// <summary>
        /// Encodes the text, choosing the code sets A, B and C by the usual Code 128 rules.
        /// </summary>
        /// <param name="code">エンコードしたい文字列</param>
        /// <returns>0、1の列。変換できない文字があれば空文字列。</returns>
        public static string getDigit_Auto(string code)
        {
            List<int> values = new List<int>();
            int i = 0, n, set;
            char c;

            if (code.Length == 0) return "";
            for (i = 0; i < code.Length; i++)
            {
                if (code[i] > 127) return "";
            }

            // Start C for two digits alone or for four or more leading digits, else A when a
            // control character comes before any lowercase letter, else B.
            n = digitCount(code, 0);
            set = (n >= 4 || (n == 2 && code.Length == 2)) ? 2 : (nextSet(code, 0) == 0 ? 0 : 1);
            values.Add(START_A + set);

            i = 0;
            while (i < code.Length)
            {
                c = code[i];
                n = digitCount(code, i);
                if (set == 2 && n >= 2)
                {
                    values.Add((c - '0') * 10 + code[i + 1] - '0');
                    i += 2;
                    continue;
                }
                // An even run of four or more digits goes to C. An odd run first encodes one digit
                // here, and the even rest goes to C on the next pass.
                if (set != 2 && n >= 4 && n % 2 == 0)
                {
                    values.Add(CODE_C);
                    set = 2;
                    continue;
                }
                if (set == 2)
                {
                    set = nextSet(code, i) == 0 ? 0 : 1;
                    values.Add(set == 0 ? CODE_A : CODE_B);
                }
                if (getValue(c, set) < 0)
                {
                    // A single character of the other set is shifted when the text goes on in
                    // the current set; otherwise the set changes.
                    if (nextSet(code, i + 1) == set)
                    {
                        values.Add(SHIFT);
                        values.Add(getValue(c, 1 - set));
                        i++;
                        continue;
                    }
                    set = 1 - set;
                    values.Add(set == 0 ? CODE_A : CODE_B);
                }
                values.Add(getValue(c, set));
                i++;
            }

            return toDigit(values);
        }

        /// <summary>
        /// Encodes the whole text in one code set.
        /// </summary>
        /// <param name="code">エンコードしたい文字列</param>
        /// <param name="startCharacter">"A"、"B" または "C"</param>
        /// <returns>0、1の列。その符号セットにない文字があれば空文字列。</returns>
        public static string getDigit_NO(string code, string startCharacter)
        {
            List<int> values = new List<int>();
            int i, v;
            int set = System.Array.IndexOf(SETS, startCharacter);

            // Code set C needs an even number of digits.
            if (set < 0 || code.Length == 0 || (set == 2 && code.Length % 2 != 0)) return "";

            values.Add(START_A + set);
            for (i = 0; i < code.Length; i += (set == 2 ? 2 : 1))
            {
                if (set == 2)
                    v = digitCount(code, i) >= 2 ? (code[i] - '0') * 10 + code[i + 1] - '0' : -1;
                else
                    v = getValue(code[i], set);

                if (v < 0) return "";
                values.Add(v);
            }

            return toDigit(values);
        }

        /// <summary>
        /// Symbol value of a character in code set A (0) or B (1), -1 when the set lacks it.
        /// </summary>
        private static int getValue(char c, int set)
        {
            if (set == 0)
            {
                if (c < 32) return c + 64;
                return c < 96 ? c - 32 : -1;
            }
            return (c >= 32 && c < 128) ? c - 32 : -1;
        }

        /// <summary>
        /// 0 when a control character comes first from index i on, 1 when a lowercase letter
        /// (or another character only set B has) comes first, -1 when neither comes.
        /// </summary>
        private static int nextSet(string code, int i)
        {
            for (; i < code.Length; i++)
            {
                if (code[i] < 32) return 0;
                if (code[i] >= 96) return 1;
            }
            return -1;
        }

        private static int digitCount(string code, int i)
        {
            int n = 0;
            while (i + n < code.Length && code[i + n] >= '0' && code[i + n] <= '9') n++;
            return n;
        }

        /// <summary>
        /// Adds the check symbol (start value plus each value times its position, modulo 103)
        /// and the stop pattern, then spells the widths out as modules.
        /// </summary>
        private static string toDigit(List<int> values)
        {
            int n, k;
            int checksum = values[0];
            string str = "";

            for (n = 1; n < values.Count; n++) checksum += n * values[n];
            values.Add(checksum % 103);
            values.Add(STOP);

            foreach (int v in values)
            {
                // Widths alternate bar, space, bar ... starting with a bar.
                for (n = 0; n < encoding[v].Length; n++)
                {
                    for (k = encoding[v][n] - '0'; k > 0; k--) str += (n % 2 == 0) ? "1" : "0";
                }
            }

            return str;
        }

        private const int SHIFT = 98;
        private const int CODE_C = 99;
        private const int CODE_B = 100;
        private const int CODE_A = 101;
        private const int START_A = 103;
        private const int STOP = 106;

        private static string[] SETS = new string[] { "A", "B", "C" };

        /// <summary>
        /// Bar and space widths in modules of the symbol values 0 to 105, then the stop pattern.
        /// </summary>
        private static string[] encoding = new string[]{
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"};
    }
}
