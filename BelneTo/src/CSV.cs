using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BelneTo
{
    /// <summary>
    /// Reads comma-separated records. A quoted field may hold commas, line breaks and doubled
    /// quotes; blank lines give no record.
    /// </summary>
    internal static class CSV
    {
        /// <summary>
        /// Records of the file, read as they are enumerated. bSkipHeader drops the first record;
        /// the text is UTF-8 when bUTF8, otherwise in the system code page.
        /// </summary>
        public static IEnumerable<IList<string>> FromFile(string strFileName, bool bSkipHeader, bool bUTF8)
        {
            using (StreamReader reader = new StreamReader(strFileName, bUTF8 ? Encoding.UTF8 : Encoding.Default, true))
            {
                bool bFirst = true;
                IList<string> record;
                while ((record = ReadRecord(reader)) != null)
                {
                    if (bFirst && bSkipHeader)
                    {
                        bFirst = false;
                        continue;
                    }
                    bFirst = false;
                    if (record.Count == 1 && record[0].Length == 0)
                        continue;
                    yield return record;
                }
            }
        }

        /// <summary>Reads one record, or null at the end of the text.</summary>
        private static IList<string> ReadRecord(TextReader reader)
        {
            if (reader.Peek() < 0)
                return null;
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool bQuoted = false;
            int c;
            while ((c = reader.Read()) >= 0)
            {
                char ch = (char)c;
                if (bQuoted)
                {
                    if (ch != '"')
                        field.Append(ch);
                    else if (reader.Peek() == '"')
                        field.Append((char)reader.Read());
                    else
                        bQuoted = false;
                }
                else if (ch == '"')
                    bQuoted = true;
                else if (ch == ',')
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && reader.Peek() == '\n')
                        reader.Read();
                    break;
                }
                else
                    field.Append(ch);
            }
            fields.Add(field.ToString());
            return fields;
        }
    }
}
