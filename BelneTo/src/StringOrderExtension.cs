using System.Text;

namespace BelneTo
{
    internal static class StringOrderExtension
    {
        /// <summary>
        /// A key that sorts names with numbers in number order: each run of digits is padded with
        /// leading zeros to 10 places, so "文字9" comes before "文字10".
        /// </summary>
        public static string GetAlphaNumericOrderToken(this string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                if (char.IsDigit(text[i]))
                {
                    int start = i;
                    while (i < text.Length && char.IsDigit(text[i]))
                        i++;
                    // Full-width digits count as their numbers.
                    string digits = text.Substring(start, i - start);
                    StringBuilder num = new StringBuilder();
                    foreach (char c in digits)
                        num.Append((char)('0' + (int)char.GetNumericValue(c)));
                    sb.Append(num.ToString().PadLeft(10, '0'));
                }
                else
                {
                    sb.Append(text[i]);
                    i++;
                }
            }
            return sb.ToString();
        }
    }
}
