// Stands in for the parts of a FarPoint Spread sheet: cells, rows, columns, headers, print settings, filter and clipboard data.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public enum CellHorizontalAlignment { General, Left, Center, Right }
    public enum CellVerticalAlignment { General, Top, Center, Bottom }
    public enum NonEmptyItemFlag { Data, Style, Tag }
    public enum ClipboardCopyOptions { All, AsString }
    public enum ClipboardPasteOptions { All, Values, Formatting, Formulas, AsString }
    public enum SortIndicator { None, Ascending, Descending }
    public enum PrintOrientation { Auto, Portrait, Landscape }
    public enum PrintPageOrder { Auto, DownThenOver, OverThenDown }

    /// <summary>One cell of a sheet or header.</summary>
    public class Cell
    {
        private readonly Cells cells;
        private readonly int row, column;

        internal Cell(Cells cells, int row, int column)
        {
            this.cells = cells;
            this.row = row;
            this.column = column;
        }

        private CellData Get()
        {
            return cells.sheet.Data(cells.data, row, column, false) ?? new CellData();
        }

        private void Set(System.Action<CellData> change, bool value = false)
        {
            change(cells.sheet.Data(cells.data, row, column, true));
            if (value && !cells.header)
                cells.sheet.OnChanged(row, column, 1, 1);
            else
                cells.sheet.Repaint();
        }

        public Row Row
        {
            get { return cells.header ? null : cells.sheet.rows[row]; }
        }

        public object Value
        {
            get { return Get().Value; }
            set { Set(d => d.Value = value, true); }
        }

        public string Formula
        {
            get { return Get().Formula ?? ""; }
            set { cells.sheet.SetFormula(row, column, value); }
        }

        public string Text
        {
            get { return BaseCellType.Format(CellType, Value); }
            set { Set(d => d.Value = BaseCellType.Parse(CellType, value), true); }
        }

        /// <summary>The cell's own type, else its column's.</summary>
        public ICellType CellType
        {
            get { return cells.header ? Get().CellType : cells.sheet.GetCellType(row, column); }
            set { Set(d => d.CellType = value); }
        }

        public object Formatter
        {
            get { return CellType; }
        }

        public CellHorizontalAlignment HorizontalAlignment
        {
            get { return Get().HorizontalAlignment; }
            set { Set(d => d.HorizontalAlignment = value); }
        }

        public CellVerticalAlignment VerticalAlignment
        {
            get { return Get().VerticalAlignment; }
            set { Set(d => d.VerticalAlignment = value); }
        }
    }

    /// <summary>The cells of a sheet or of one of its headers.</summary>
    [Serializable]
    public class Cells
    {
        internal readonly SheetView sheet;
        internal readonly Dictionary<long, CellData> data;
        internal readonly bool header;

        internal Cells(SheetView sheet, Dictionary<long, CellData> data, bool header)
        {
            this.sheet = sheet;
            this.data = data;
            this.header = header;
        }

        public Cell this[int row, int column]
        {
            get { return new Cell(this, row, column); }
        }

        /// <summary>The cell at an A1 reference such as "B3", or null.</summary>
        public Cell this[string reference]
        {
            get
            {
                int r, c;
                return FormulaEngine.ParseA1(reference.ToUpperInvariant(), out r, out c) ? this[r, c] : null;
            }
        }

        public Cell Get(int row, int column)
        {
            return this[row, column];
        }
    }

    [Serializable]
    public class Row
    {
        internal const int DefaultHeight = 20;
        private SheetView sheet;
        private float height;
        private bool visible = true;
        private string label;
        internal bool filtered;

        internal Row(SheetView sheet)
        {
            this.sheet = sheet;
            Height = sheet.defaultRow != null ? sheet.defaultRow.Height : DefaultHeight;
        }

        internal Row CopyFor(SheetView s)
        {
            Row r = (Row)MemberwiseClone();
            r.sheet = s;
            return r;
        }

        public int Index
        {
            get { return sheet.rows.IndexOf(this); }
        }

        /// <summary>The row's height; a new height redraws the grid.</summary>
        public float Height
        {
            get { return height; }
            set
            {
                height = value;
                sheet.Repaint();
            }
        }

        /// <summary>The header text: the one set, else the row's number.</summary>
        public string Label
        {
            get { return label ?? (Index + 1).ToString(); }
            set { label = value; }
        }

        public bool PageBreak { get; set; }

        public bool Visible
        {
            get { return visible && !filtered; }
            set { visible = value; }
        }
    }

    [Serializable]
    public class Column
    {
        internal const int DefaultWidth = 60;
        private SheetView sheet;
        private readonly bool header;
        private float width;
        private string label;

        internal Column(SheetView sheet, bool header = false)
        {
            this.sheet = sheet;
            this.header = header;
            Width = header ? 40 : sheet.defaultColumn != null ? sheet.defaultColumn.Width : DefaultWidth;
        }

        internal Column CopyFor(SheetView s)
        {
            Column c = (Column)MemberwiseClone();
            c.sheet = s;
            return c;
        }

        public int Index
        {
            get { return sheet.columns.IndexOf(this); }
        }

        /// <summary>The column's width; a new width redraws the grid.</summary>
        public float Width
        {
            get { return width; }
            set
            {
                width = value;
                sheet.Repaint();
            }
        }

        public object Tag { get; set; }
        public bool PageBreak { get; set; }
        public bool AllowAutoSort { get; set; }
        public bool AllowAutoFilter { get; set; }
        public SortIndicator SortIndicator { get; set; }
        public ICellType CellType { get; set; }
        public CellHorizontalAlignment HorizontalAlignment { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }

        /// <summary>The header text: the one set, else the column's letter (number in R1C1 style).</summary>
        public string Label
        {
            get
            {
                if (label != null)
                    return label;
                int n = Index + sheet.StartingColumnNumber;
                return sheet.ReferenceStyle == ReferenceStyle.R1C1 ? n.ToString() : Letters(n);
            }
            set { label = value; }
        }

        /// <summary>The letters of the 1-based column number, as in A1 references.</summary>
        internal static string Letters(int number)
        {
            string s = "";
            for (; number > 0; number = (number - 1) / 26)
                s = (char)('A' + (number - 1) % 26) + s;
            return s;
        }

        /// <summary>Width that fits the column's widest text.</summary>
        public float GetPreferredWidth()
        {
            if (!header)
                return sheet.GetPreferredColumnWidth(Index, false, false);
            int width = 0;
            for (int r = 0; r < sheet.rows.Count; r++)
                width = Math.Max(width, sheet.MeasureText(sheet.rows[r].Label ?? (r + 1).ToString()).Width);
            return width + 6;
        }
    }

    [Serializable]
    public class Rows
    {
        private readonly SheetView sheet;

        internal Rows(SheetView sheet)
        {
            this.sheet = sheet;
        }

        public int Count
        {
            get { return sheet.rows.Count; }
            set { sheet.RowCount = value; }
        }

        public Row this[int index]
        {
            get { return sheet.rows[index]; }
        }

        /// <summary>The settings new rows start with.</summary>
        public Row Default
        {
            get { return sheet.defaultRow; }
        }

        public void Add(int row, int count)
        {
            sheet.AddRows(row, count);
        }

        public void Remove(int row, int count)
        {
            sheet.RemoveRows(row, count);
        }

        public IEnumerator<Row> GetEnumerator()
        {
            return sheet.rows.GetEnumerator();
        }
    }

    [Serializable]
    public class Columns
    {
        private readonly SheetView sheet;
        private readonly List<Column> list;

        internal Columns(SheetView sheet, List<Column> list = null)
        {
            this.sheet = sheet;
            this.list = list;
        }

        private List<Column> All
        {
            get { return list ?? sheet.columns; }
        }

        public int Count
        {
            get { return All.Count; }
            set { sheet.ColumnCount = value; }
        }

        public Column this[int index]
        {
            get { return All[index]; }
        }

        public Column Get(int index)
        {
            return All[index];
        }

        /// <summary>The settings new columns start with.</summary>
        public Column Default
        {
            get { return sheet.defaultColumn; }
        }

        public void Add(int column, int count)
        {
            sheet.AddColumns(column, count);
        }

        public void Remove(int column, int count)
        {
            sheet.RemoveColumns(column, count);
        }
    }

    /// <summary>
    /// The column header (rows above the columns) or row header (a column left of the rows) with
    /// its own cells.
    /// </summary>
    [Serializable]
    public class SheetHeader
    {
        private readonly SheetView sheet;
        internal Dictionary<long, CellData> data = new Dictionary<long, CellData>();
        internal List<Column> headerColumns = new List<Column>();
        private readonly bool isColumnHeader;
        private int rowCount = 1;

        internal SheetHeader(SheetView sheet, bool isColumnHeader)
        {
            this.sheet = sheet;
            this.isColumnHeader = isColumnHeader;
            headerColumns.Add(new Column(sheet, true));
            Visible = true;
            Cells = new Cells(sheet, data, true);
            Columns = new Columns(sheet, headerColumns);
        }

        internal SheetHeader CopyFor(SheetView s)
        {
            SheetHeader h = new SheetHeader(s, isColumnHeader);
            h.rowCount = rowCount;
            h.Visible = Visible;
            h.data = SheetView.CopyCells(data);
            h.Cells = new Cells(s, h.data, true);
            h.headerColumns[0].Width = headerColumns[0].Width;
            return h;
        }

        public bool Visible { get; set; }
        public Cells Cells { get; private set; }
        public Columns Columns { get; private set; }

        public int RowCount
        {
            get { return rowCount; }
            set
            {
                rowCount = Math.Max(1, value);
                sheet.Repaint();
            }
        }

        /// <summary>The text a header cell shows: its value, else the column label or the row number.</summary>
        internal string GetText(int row, int column)
        {
            CellData d = sheet.Data(data, row, column, false);
            if (d != null && d.Value != null)
                return BaseCellType.Format(d.CellType ?? BaseCellType.General, d.Value);
            if (isColumnHeader)
                return row == rowCount - 1 || rowCount == 1 ? sheet.columns[column].Label : "";
            return sheet.rows[row].Label ?? (row + 1).ToString();
        }
    }

    /// <summary>Margins in hundredths of an inch.</summary>
    [Serializable]
    public class PrintMargin
    {
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }

        internal PrintMargin Copy()
        {
            return (PrintMargin)MemberwiseClone();
        }
    }

    [Serializable]
    public class PrintInfo
    {
        public PrintInfo()
        {
            Margin = new PrintMargin { Left = 50, Right = 50, Top = 50, Bottom = 50 };
            ShowGrid = true;
            ShowBorder = true;
        }

        public PrintMargin Margin { get; set; }
        public PrintOrientation Orientation { get; set; }
        public PrintPageOrder PageOrder { get; set; }
        [field: NonSerialized]
        public PaperSize PaperSize { get; set; }
        public string Printer { get; set; }
        public string JobName { get; set; }
        public bool Preview { get; set; }
        public bool ShowBorder { get; set; }
        public bool ShowColor { get; set; }
        public bool ShowGrid { get; set; }
        public bool ShowShadows { get; set; }
        public bool UseMax { get; set; }

        internal PrintInfo Copy()
        {
            PrintInfo p = (PrintInfo)MemberwiseClone();
            p.Margin = Margin.Copy();
            return p;
        }
    }

    [Serializable]
    public class FilterColumnDefinition
    {
        public int ColumnIndex { get; set; }
        public List<string> Filters { get; private set; }

        internal string Text
        {
            get { return Filters[0]; }
        }

        internal FilterColumnDefinition(int column, string text)
        {
            ColumnIndex = column;
            Filters = new List<string> { text };
        }
    }

    /// <summary>The auto filter of a sheet: per column, the text that a shown row must have.</summary>
    [Serializable]
    public class RowFilter
    {
        internal SheetView sheet;

        public List<FilterColumnDefinition> ColumnDefinitions { get; private set; }

        public RowFilter()
        {
            ColumnDefinitions = new List<FilterColumnDefinition>();
        }

        internal void Set(int column, string text)
        {
            ColumnDefinitions.RemoveAll(d => d.ColumnIndex == column);
            if (text != null)
                ColumnDefinitions.Add(new FilterColumnDefinition(column, text));
        }

        public string GetColumnFilterBy(int column)
        {
            foreach (FilterColumnDefinition d in ColumnDefinitions)
                if (d.ColumnIndex == column)
                    return d.Text;
            return null;
        }

        /// <summary>Drops every column's filter and shows the rows again.</summary>
        public void ResetFilter()
        {
            ColumnDefinitions.Clear();
            if (sheet != null)
                sheet.ApplyFilter();
        }

        internal RowFilter Copy(SheetView s)
        {
            RowFilter f = new RowFilter { sheet = s };
            foreach (FilterColumnDefinition d in ColumnDefinitions)
                f.Set(d.ColumnIndex, d.Text);
            return f;
        }
    }

    /// <summary>Copied whole rows.</summary>
    [Serializable]
    public class RowClipInfoRange : CellInfoRange
    {
        internal RowClipInfoRange(int rowCount, int columnCount) : base(rowCount, columnCount)
        {
        }
    }

    /// <summary>A copied block of cells as the clipboard carries it.</summary>
    [Serializable]
    public class CellInfoRange
    {
        internal CellData[,] Cells;

        internal CellInfoRange(int rowCount, int columnCount)
        {
            Cells = new CellData[rowCount, columnCount];
        }

        public int RowCount
        {
            get { return Cells.GetLength(0); }
        }

        public int ColumnCount
        {
            get { return Cells.GetLength(1); }
        }

        /// <summary>Not null when whole rows were copied.</summary>
        public object RowHeader { get; internal set; }

        /// <summary>Not null when whole columns were copied.</summary>
        public object ColumnHeader { get; internal set; }

        internal static CellInfoRange FromText(string text)
        {
            string[] lines = text.TrimEnd('\r', '\n').Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            int columns = 0;
            foreach (string line in lines)
                columns = Math.Max(columns, line.Split('\t').Length);
            CellInfoRange info = new CellInfoRange(lines.Length, columns);
            for (int r = 0; r < lines.Length; r++)
            {
                string[] parts = lines[r].Split('\t');
                for (int c = 0; c < parts.Length; c++)
                    info.Cells[r, c] = new CellData { Value = BaseCellType.Parse(BaseCellType.General, parts[c]) };
            }
            return info;
        }
    }
}
