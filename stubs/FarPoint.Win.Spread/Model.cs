// Stands in for FarPoint.Win.Spread.Model: cell ranges, reference style and the formula calculation of a sheet.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace FarPoint.Win.Spread.Model
{
    public enum ReferenceStyle { A1, R1C1 }

    /// <summary>A block of cells; a row or column of -1 (count -1) means whole columns or rows.</summary>
    [Serializable]
    public class CellRange
    {
        public int Row;
        public int Column;
        public int RowCount;
        public int ColumnCount;

        public CellRange(int row, int column, int rowCount, int columnCount)
        {
            Row = row;
            Column = column;
            RowCount = rowCount;
            ColumnCount = columnCount;
        }

        public bool Contains(int row, int column)
        {
            return (Row < 0 || (row >= Row && row < Row + RowCount)) && (Column < 0 || (column >= Column && column < Column + ColumnCount));
        }
    }

    /// <summary>
    /// Works out formulas: numbers, "text", A1 references and ranges, + - * / ^ &amp;, parentheses and
    /// the functions SUM, ROUND, FLOOR and CEILING. Errors come back as #VALUE!, #DIV/0!, #NAME?, #REF!, #NUM!.
    /// </summary>
    internal class FormulaEngine
    {
        private class FormulaError : Exception
        {
            public FormulaError(string code) : base(code)
            {
            }
        }

        private class SyntaxError : ArgumentException
        {
        }

        private readonly SheetView sheet;
        private readonly Dictionary<long, object> done = new Dictionary<long, object>();
        private readonly HashSet<long> busy = new HashSet<long>();
        private string text;
        private int pos;

        public FormulaEngine(SheetView sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>Throws an ArgumentException when the formula can't be read.</summary>
        public static void Check(string formula)
        {
            FormulaEngine engine = new FormulaEngine(null);
            engine.text = formula.TrimStart('=');
            try
            {
                engine.Expression();
                if (engine.Take(""))
                    throw new SyntaxError();
            }
            catch (FormulaError)
            {
            }
        }

        /// <summary>The result of a cell's formula, following references into other formulas.</summary>
        public object Evaluate(int row, int column, string formula)
        {
            long key = SheetView.Key(row, column);
            object result;
            if (done.TryGetValue(key, out result))
                return result;
            if (!busy.Add(key))
                throw new FormulaError("#REF!");
            string oldText = text;
            int oldPos = pos;
            text = formula.TrimStart('=');
            pos = 0;
            try
            {
                result = Expression();
                if (Take(""))
                    throw new SyntaxError();
                if (result is List<object>)
                    throw new FormulaError("#VALUE!");
            }
            catch (FormulaError e)
            {
                result = e.Message;
            }
            catch (SyntaxError)
            {
                result = "#NAME?";
            }
            busy.Remove(key);
            text = oldText;
            pos = oldPos;
            return done[key] = result;
        }

        /// <summary>Skips blanks and takes op if it comes next; Take("") tells whether text is left.</summary>
        private bool Take(string op)
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                pos++;
            if (op.Length == 0)
                return pos < text.Length;
            if (string.CompareOrdinal(text, pos, op, 0, op.Length) != 0)
                return false;
            pos += op.Length;
            return true;
        }

        /// <summary>
        /// Only &amp;, + and -, * and /, ^ and the leading signs are read here. Spread formulas,
        /// like Excel's, also accept the comparison operators (=, &lt;&gt;, &lt;, &gt;, &lt;=,
        /// &gt;=) and the percent sign, but this stub does not. A formula that uses one of them
        /// makes Check throw ArgumentException, and Evaluate gives #NAME? for it.
        /// </summary>
        private object Expression()
        {
            object left = Sum();
            while (Take("&"))
                left = Text(left) + Text(Sum());
            return left;
        }

        private object Sum()
        {
            object left = Product();
            while (true)
            {
                if (Take("+"))
                    left = Number(left) + Number(Product());
                else if (Take("-"))
                    left = Number(left) - Number(Product());
                else
                    return left;
            }
        }

        private object Product()
        {
            object left = Power();
            while (true)
            {
                if (Take("*"))
                    left = Number(left) * Number(Power());
                else if (Take("/"))
                {
                    double d = Number(Power());
                    if (d == 0)
                        throw new FormulaError("#DIV/0!");
                    left = Number(left) / d;
                }
                else
                    return left;
            }
        }

        private object Power()
        {
            object left = Unary();
            while (Take("^"))
                left = Math.Pow(Number(left), Number(Unary()));
            return left;
        }

        private object Unary()
        {
            if (Take("-"))
                return -Number(Unary());
            if (Take("+"))
                return Number(Unary());
            if (Take("("))
            {
                object inner = Expression();
                if (!Take(")"))
                    throw new SyntaxError();
                return inner;
            }
            if (Take("\""))
            {
                int end = text.IndexOf('"', pos);
                if (end < 0)
                    throw new SyntaxError();
                string s = text.Substring(pos, end - pos);
                pos = end + 1;
                return s;
            }
            Match m = Regex.Match(text.Substring(pos), "^([0-9]*\\.?[0-9]+(E[-+]?[0-9]+)?|[A-Za-z_$][A-Za-z0-9_$]*)", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new SyntaxError();
            pos += m.Length;
            string name = m.Value.Replace("$", "").ToUpperInvariant();
            if (char.IsDigit(name[0]) || name[0] == '.')
                return double.Parse(name, CultureInfo.InvariantCulture);
            if (Take("("))
                return Call(name);
            int row, column, row2, column2;
            if (!ParseA1(name, out row, out column))
                throw new FormulaError("#NAME?");
            if (!Take(":"))
                return CellValue(row, column);
            m = Regex.Match(text.Substring(pos), "^\\$?[A-Za-z]+\\$?[0-9]+");
            if (!m.Success || !ParseA1(m.Value.Replace("$", "").ToUpperInvariant(), out row2, out column2))
                throw new SyntaxError();
            pos += m.Length;
            List<object> range = new List<object>();
            for (int r = Math.Min(row, row2); r <= Math.Max(row, row2); r++)
                for (int c = Math.Min(column, column2); c <= Math.Max(column, column2); c++)
                    range.Add(CellValue(r, c));
            return range;
        }

        private object Call(string name)
        {
            List<object> args = new List<object>();
            if (!Take(")"))
            {
                do
                    args.Add(Expression());
                while (Take(","));
                if (!Take(")"))
                    throw new SyntaxError();
            }
            // This stub knows only these four functions, so any other name, such as AVERAGE or
            // MAX, ends in #NAME?. Spread's own engine supplies a large set of Excel-style
            // functions.
            switch (name)
            {
                case "SUM":
                    double sum = 0;
                    foreach (object a in args)
                    {
                        List<object> range = a as List<object>;
                        double d;
                        foreach (object o in range ?? new List<object> { a })
                            if (range == null || TryNumber(o, out d) || o is string && ((string)o).StartsWith("#"))
                                sum += Number(o);
                    }
                    return sum;
                case "ROUND":
                    double p = Math.Pow(10, Arg(args, 1));
                    return Math.Round(Arg(args, 0) * p, MidpointRounding.AwayFromZero) / p;
                case "FLOOR":
                case "CEILING":
                    double step = Arg(args, 1), value = Arg(args, 0);
                    if (step == 0)
                        return 0.0;
                    if (value > 0 && step < 0)
                        throw new FormulaError("#NUM!");
                    double q = Math.Round(value / step, 10);
                    return (name == "FLOOR" ? Math.Floor(q) : Math.Ceiling(q)) * step;
            }
            throw new FormulaError("#NAME?");
        }

        private static double Arg(List<object> args, int i)
        {
            if (i >= args.Count)
                throw new FormulaError("#VALUE!");
            return Number(args[i]);
        }

        private object CellValue(int row, int column)
        {
            if (sheet == null)
                return 0.0;
            if (row >= sheet.RowCount || column >= sheet.ColumnCount)
                throw new FormulaError("#REF!");
            string formula = sheet.GetFormula(row, column);
            if (formula.Length == 0)
                return sheet.GetValue(row, column);
            object v = Evaluate(row, column, formula);
            if (v is string && ((string)v).StartsWith("#"))
                throw new FormulaError((string)v);
            return v;
        }

        private static bool TryNumber(object v, out double d)
        {
            d = 0;
            string s = v as string;
            if (v == null || s != null && s.Trim().Length == 0)
                return true;
            if (s != null)
                return double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
            if (v is DateTime)
                d = ((DateTime)v).ToOADate();
            else if (v is IConvertible)
                d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
            return v is DateTime || v is IConvertible;
        }

        private static double Number(object v)
        {
            double d;
            string s = v as string;
            if (s != null && s.StartsWith("#"))
                throw new FormulaError(s);
            if (v is List<object> || !TryNumber(v, out d))
                throw new FormulaError("#VALUE!");
            return d;
        }

        private static string Text(object v)
        {
            if (v is List<object>)
                throw new FormulaError("#VALUE!");
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }

        /// <summary>Moves the A1 references at or after index by delta rows or columns; references into removed ones become #REF!.</summary>
        public static string ShiftReferences(string formula, bool isRow, int index, int delta)
        {
            return Regex.Replace(formula, "\"[^\"]*\"|(?<![A-Za-z0-9_$])(\\$?)([A-Za-z]{1,3})(\\$?)([0-9]+)(?![A-Za-z0-9_(])", m =>
            {
                int row, column;
                if (m.Value[0] == '"' || !ParseA1((m.Groups[2].Value + m.Groups[4].Value).ToUpperInvariant(), out row, out column))
                    return m.Value;
                int at = isRow ? row : column;
                if (at < index)
                    return m.Value;
                if (delta < 0 && at < index - delta)
                    return "#REF!";
                if (isRow)
                    row += delta;
                else
                    column += delta;
                return m.Groups[1].Value + Column.Letters(column + 1) + m.Groups[3].Value + (row + 1);
            });
        }

        /// <summary>Reads a reference such as "SG12" as a 0-based row and column.</summary>
        public static bool ParseA1(string name, out int row, out int column)
        {
            Match m = Regex.Match(name, "^([A-Z]{1,3})([0-9]+)$");
            row = column = 0;
            if (!m.Success || !int.TryParse(m.Groups[2].Value, out row) || row < 1)
                return false;
            foreach (char c in m.Groups[1].Value)
                column = column * 26 + c - 'A' + 1;
            row--;
            column--;
            return true;
        }
    }
}
