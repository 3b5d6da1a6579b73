// Stands in for FarPoint.Excel: opening and saving workbooks, here as Office Open XML (xlsx) files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace FarPoint.Excel
{
    public enum ExcelOpenFlags { NoFlagsSet, DataOnly }
    public enum ExcelSaveFlags { NoFlagsSet, UseOOXMLFormat }

    /// <summary>Reads and writes the values, formulas, number formats and column widths of xlsx workbooks.</summary>
    internal static class Xlsx
    {
        private static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
        private static readonly XNamespace Rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        private static readonly XNamespace PackageRel = "http://schemas.openxmlformats.org/package/2006/relationships";
        private static readonly Dictionary<int, string> BuiltInFormats = new Dictionary<int, string>
        {
            { 1, "0" }, { 2, "0.00" }, { 3, "#,##0" }, { 4, "#,##0.00" }, { 9, "0%" }, { 10, "0.00%" },
            { 14, "yyyy/m/d" }, { 15, "d-mmm-yy" }, { 16, "d-mmm" }, { 17, "mmm-yy" }, { 18, "h:mm AM/PM" },
            { 19, "h:mm:ss AM/PM" }, { 20, "h:mm" }, { 21, "h:mm:ss" }, { 22, "yyyy/m/d h:mm" }
        };

        /// <summary>The sheets of a workbook; with dataOnly, values without formulas or formats.</summary>
        public static List<SheetView> Read(string fileName, bool dataOnly)
        {
            List<SheetView> sheets = new List<SheetView>();
            // Only zip-packaged xlsx workbooks open in this stub, and a binary xls file makes the
            // ZipArchive constructor throw, whereas FarPoint Spread also reads the older xls
            // format.
            using (ZipArchive zip = new ZipArchive(File.OpenRead(fileName), ZipArchiveMode.Read))
            {
                List<string> strings = new List<string>();
                XDocument shared = Load(zip, "xl/sharedStrings.xml");
                if (shared != null)
                    foreach (XElement si in shared.Root.Elements(Main + "si"))
                        strings.Add(string.Concat(si.Descendants(Main + "t").Select(t => t.Value)));
                List<string> styles = ReadStyles(Load(zip, "xl/styles.xml"));
                Dictionary<string, string> targets = Load(zip, "xl/_rels/workbook.xml.rels").Root.Elements(PackageRel + "Relationship")
                    .ToDictionary(r => (string)r.Attribute("Id"), r => (string)r.Attribute("Target"));
                foreach (XElement s in Load(zip, "xl/workbook.xml").Root.Element(Main + "sheets").Elements(Main + "sheet"))
                {
                    string target = targets[(string)s.Attribute(Rel + "id")].TrimStart('/');
                    SheetView sheet = new SheetView((string)s.Attribute("name"));
                    ReadSheet(Load(zip, target.StartsWith("xl/") ? target : "xl/" + target), sheet, strings, styles, dataOnly);
                    sheets.Add(sheet);
                }
            }
            return sheets;
        }

        private static XDocument Load(ZipArchive zip, string name)
        {
            ZipArchiveEntry entry = zip.GetEntry(name);
            if (entry == null)
                return null;
            using (Stream s = entry.Open())
                return XDocument.Load(s);
        }

        /// <summary>The number format code of each cell style.</summary>
        private static List<string> ReadStyles(XDocument doc)
        {
            List<string> styles = new List<string>();
            if (doc == null)
                return styles;
            Dictionary<int, string> formats = new Dictionary<int, string>(BuiltInFormats);
            XElement numFmts = doc.Root.Element(Main + "numFmts");
            if (numFmts != null)
                foreach (XElement f in numFmts.Elements(Main + "numFmt"))
                    formats[(int)f.Attribute("numFmtId")] = (string)f.Attribute("formatCode");
            XElement xfs = doc.Root.Element(Main + "cellXfs");
            if (xfs != null)
                foreach (XElement xf in xfs.Elements(Main + "xf"))
                {
                    string code;
                    formats.TryGetValue((int?)xf.Attribute("numFmtId") ?? 0, out code);
                    styles.Add(code);
                }
            return styles;
        }

        /// <summary>
        /// Only values, formulas, number formats and column widths are read from the sheet; row
        /// heights, fonts, fills, borders and merged cells are skipped here, though FarPoint Spread
        /// imports them.
        /// </summary>
        private static void ReadSheet(XDocument doc, SheetView sheet, List<string> strings, List<string> styles, bool dataOnly)
        {
            XElement cols = doc.Root.Element(Main + "cols");
            List<KeyValuePair<int, int>> widths = new List<KeyValuePair<int, int>>();
            if (cols != null)
                foreach (XElement col in cols.Elements(Main + "col"))
                    for (int c = (int)col.Attribute("min"); c <= Math.Min((int)col.Attribute("max"), 1000); c++)
                        widths.Add(new KeyValuePair<int, int>(c - 1, (int)((double?)col.Attribute("width") * 7 + 5 ?? Column.DefaultWidth)));
            int rowCount = 0, columnCount = 0;
            List<XElement> cells = doc.Root.Element(Main + "sheetData").Elements(Main + "row").Elements(Main + "c").ToList();
            List<int[]> places = new List<int[]>();
            foreach (XElement c in cells)
            {
                int r, col;
                FarPoint.Win.Spread.Model.FormulaEngine.ParseA1((string)c.Attribute("r"), out r, out col);
                places.Add(new[] { r, col });
                rowCount = Math.Max(rowCount, r + 1);
                columnCount = Math.Max(columnCount, col + 1);
            }
            foreach (KeyValuePair<int, int> w in widths)
                columnCount = Math.Max(columnCount, w.Key + 1);
            sheet.RowCount = Math.Max(rowCount, 1);
            sheet.ColumnCount = Math.Max(columnCount, 1);
            foreach (KeyValuePair<int, int> w in widths)
                sheet.Columns[w.Key].Width = w.Value;
            for (int i = 0; i < cells.Count; i++)
            {
                XElement c = cells[i];
                string type = (string)c.Attribute("t"), v = (string)c.Element(Main + "v"), f = (string)c.Element(Main + "f");
                int style = (int?)c.Attribute("s") ?? 0;
                string code = style < styles.Count ? styles[style] : null;
                bool isDate = code != null && Regex.IsMatch(Regex.Replace(code, "\"[^\"]*\"|\\[[^\\]]*\\]", ""), "[dyhs]", RegexOptions.IgnoreCase);
                object value;
                if (type == "s")
                    value = strings[int.Parse(v)];
                else if (type == "inlineStr")
                    value = string.Concat(c.Descendants(Main + "t").Select(t => t.Value));
                else if (type == "b")
                    value = v == "1";
                else if (type == "str" || type == "e")
                    value = v;
                else if (v == null)
                    value = null;
                else
                {
                    double d = double.Parse(v, CultureInfo.InvariantCulture);
                    value = isDate ? (object)DateTime.FromOADate(d) : d;
                }
                int row = places[i][0], column = places[i][1];
                CellData data = sheet.Data(sheet.data, row, column, true);
                data.Value = value;
                if (dataOnly)
                    continue;
                if (!string.IsNullOrEmpty(f))
                    data.Formula = f;
                sheet.hasFormulas |= data.Formula != null;
                if (code != null && code != "General")
                    data.CellType = new GeneralCellType { FormatString = NetFormat(code, isDate), IsDateFormat = isDate };
            }
            sheet.Recalculate();
        }

        /// <summary>An Excel number format as a .NET format string.</summary>
        private static string NetFormat(string code, bool isDate)
        {
            code = Regex.Replace(code.Split(';')[0], "\\[[^\\]]*\\]|_.|\\*.|\\\\", "");
            if (!isDate)
                return code;
            code = Regex.Replace(code, "AM/PM", "tt", RegexOptions.IgnoreCase);
            // m after h or before s is minutes; any other m is the month
            return Regex.Replace(code, "(?<![hH][^a-zA-Z]{0,2})m+(?![^a-zA-Z]{0,2}[sS])", m => m.Value.ToUpperInvariant());
        }

        /// <summary>
        /// The saved workbook carries only values, formulas, column widths and one date style;
        /// FarPoint Spread's export also writes fonts, colors, borders and other cell formatting.
        /// </summary>
        public static void Write(string fileName, IList<SheetView> sheets)
        {
            using (FileStream file = File.Create(fileName))
            using (ZipArchive zip = new ZipArchive(file, ZipArchiveMode.Create))
            {
                XNamespace ct = "http://schemas.openxmlformats.org/package/2006/content-types";
                XElement types = new XElement(ct + "Types",
                    new XElement(ct + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                    new XElement(ct + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                    new XElement(ct + "Override", new XAttribute("PartName", "/xl/workbook.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml")),
                    new XElement(ct + "Override", new XAttribute("PartName", "/xl/styles.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.styles+xml")));
                XElement rels = new XElement(PackageRel + "Relationships",
                    Relation("rId0", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/styles", "styles.xml"));
                XElement list = new XElement(Main + "sheets");
                for (int i = 0; i < sheets.Count; i++)
                {
                    string part = "worksheets/sheet" + (i + 1) + ".xml";
                    types.Add(new XElement(ct + "Override", new XAttribute("PartName", "/xl/" + part), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml")));
                    rels.Add(Relation("rId" + (i + 1), "http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet", part));
                    list.Add(new XElement(Main + "sheet", new XAttribute("name", sheets[i].SheetName ?? "Sheet" + (i + 1)), new XAttribute("sheetId", i + 1), new XAttribute(Rel + "id", "rId" + (i + 1))));
                    Save(zip, "xl/" + part, SheetXml(sheets[i]));
                }
                Save(zip, "[Content_Types].xml", types);
                Save(zip, "_rels/.rels", new XElement(PackageRel + "Relationships",
                    Relation("rId1", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument", "xl/workbook.xml")));
                Save(zip, "xl/_rels/workbook.xml.rels", rels);
                Save(zip, "xl/workbook.xml", new XElement(Main + "workbook", new XAttribute(XNamespace.Xmlns + "r", Rel), list));
                // style 1 shows a date
                Save(zip, "xl/styles.xml", new XElement(Main + "styleSheet",
                    new XElement(Main + "fonts", new XElement(Main + "font")),
                    new XElement(Main + "fills", new XElement(Main + "fill")),
                    new XElement(Main + "borders", new XElement(Main + "border")),
                    new XElement(Main + "cellXfs", new XElement(Main + "xf"), new XElement(Main + "xf", new XAttribute("numFmtId", 14), new XAttribute("applyNumberFormat", 1)))));
            }
        }

        private static XElement Relation(string id, string type, string target)
        {
            return new XElement(PackageRel + "Relationship", new XAttribute("Id", id), new XAttribute("Type", type), new XAttribute("Target", target));
        }

        private static void Save(ZipArchive zip, string name, XElement root)
        {
            using (Stream s = zip.CreateEntry(name).Open())
                new XDocument(root).Save(s);
        }

        private static XElement SheetXml(SheetView sheet)
        {
            XElement cols = new XElement(Main + "cols");
            for (int c = 0; c < sheet.ColumnCount; c++)
                cols.Add(new XElement(Main + "col", new XAttribute("min", c + 1), new XAttribute("max", c + 1),
                    new XAttribute("width", ((sheet.Columns[c].Width - 5) / 7.0).ToString(CultureInfo.InvariantCulture)), new XAttribute("customWidth", 1)));
            XElement data = new XElement(Main + "sheetData");
            foreach (IGrouping<int, KeyValuePair<long, CellData>> row in sheet.data.Where(kv => kv.Value.Value != null || kv.Value.Formula != null)
                .OrderBy(kv => kv.Key).GroupBy(kv => (int)(kv.Key >> 32)))
            {
                XElement r = new XElement(Main + "row", new XAttribute("r", row.Key + 1));
                foreach (KeyValuePair<long, CellData> kv in row)
                {
                    object v = kv.Value.Value;
                    string name = Column.Letters((int)(uint)kv.Key + 1) + (row.Key + 1);
                    XElement c = new XElement(Main + "c", new XAttribute("r", name));
                    if (kv.Value.Formula != null)
                        c.Add(new XElement(Main + "f", kv.Value.Formula));
                    if (v is bool)
                        c.Add(new XAttribute("t", "b"), new XElement(Main + "v", (bool)v ? 1 : 0));
                    else if (v is DateTime)
                        c.Add(new XAttribute("s", 1), new XElement(Main + "v", ((DateTime)v).ToOADate().ToString("R", CultureInfo.InvariantCulture)));
                    else if (v is double || v is int || v is float || v is decimal || v is long)
                        c.Add(new XElement(Main + "v", Convert.ToDouble(v).ToString("R", CultureInfo.InvariantCulture)));
                    else if (v != null && kv.Value.Formula != null)
                        c.Add(new XAttribute("t", "str"), new XElement(Main + "v", v));
                    else if (v != null)
                        c.Add(new XAttribute("t", "inlineStr"), new XElement(Main + "is", new XElement(Main + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), Convert.ToString(v, CultureInfo.InvariantCulture))));
                    r.Add(c);
                }
                data.Add(r);
            }
            return new XElement(Main + "worksheet", cols.HasElements ? cols : null, data);
        }
    }
}
