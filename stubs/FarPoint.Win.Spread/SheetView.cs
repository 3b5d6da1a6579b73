// Stands in for FarPoint.Win.Spread.SheetView: the cell data, layout, selection, clipboard, filter and formulas of one sheet.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    [Serializable]
    internal class CellData
    {
        public object Value;
        public string Formula;
        public ICellType CellType;
        public CellHorizontalAlignment HorizontalAlignment;
        public CellVerticalAlignment VerticalAlignment;

        public CellData Copy()
        {
            return (CellData)MemberwiseClone();
        }
    }

    /// <summary>
    /// A sheet: cells kept by (row, column), row and column settings, headers, selection,
    /// the active cell and the formulas, which are recalculated after every change.
    /// </summary>
    [Serializable]
    public class SheetView : ISupportInitialize, IDisposable
    {
        internal Dictionary<long, CellData> data = new Dictionary<long, CellData>();
        internal List<Row> rows = new List<Row>();
        internal List<Column> columns = new List<Column>();
        internal List<CellRange> selections = new List<CellRange>();
        internal Row defaultRow;
        internal Column defaultColumn;
        internal int topRow, leftColumn;
        [NonSerialized]
        internal FpSpread owner;
        private int activeRow, activeColumn;
        private float zoom = 1f;
        internal bool hasFormulas;
        private RowFilter rowFilter;

        [field: NonSerialized]
        public event SheetViewEventHandler CellChanged;

        public SheetView()
        {
            Reset();
        }

        public SheetView(string name) : this()
        {
            SheetName = name;
        }

        internal static long Key(int row, int column)
        {
            return ((long)row << 32) | (uint)column;
        }

        internal CellData Data(int row, int column, bool create)
        {
            return Data(data, row, column, create);
        }

        internal CellData Data(Dictionary<long, CellData> cells, int row, int column, bool create)
        {
            CellData d;
            long key = Key(row, column);
            if (!cells.TryGetValue(key, out d) && create)
                cells[key] = d = new CellData();
            return d;
        }

        public string SheetName { get; set; }
        public bool Visible { get; set; }
        public bool Protect { get; set; }
        public bool DataAutoSizeColumns { get; set; }
        public bool ShowRowSelector { get; set; }
        public int StartingColumnNumber { get; set; }
        public ReferenceStyle ReferenceStyle { get; set; }
        public PrintInfo PrintInfo { get; set; }

        /// <summary>The auto filter; setting it shows only the rows that pass.</summary>
        public RowFilter RowFilter
        {
            get { return rowFilter; }
            set
            {
                rowFilter = value;
                if (value != null)
                    value.sheet = this;
                ApplyFilter();
            }
        }

        public Cells Cells { get; private set; }
        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }
        public SheetHeader ColumnHeader { get; private set; }
        public SheetHeader RowHeader { get; private set; }

        public FpSpread FpSpread
        {
            get { return owner; }
        }

        public float ZoomFactor
        {
            get { return zoom; }
            set
            {
                zoom = Math.Max(0.1f, Math.Min(4f, value));
                Repaint();
            }
        }

        /// <summary>Clears everything back to an empty sheet of 500 rows and 26 columns.</summary>
        public void Reset()
        {
            data.Clear();
            rows.Clear();
            columns.Clear();
            selections.Clear();
            hasFormulas = false;
            topRow = leftColumn = activeRow = activeColumn = 0;
            defaultRow = null;
            defaultColumn = null;
            defaultRow = new Row(this);
            defaultColumn = new Column(this);
            Cells = new Cells(this, data, false);
            Rows = new Rows(this);
            Columns = new Columns(this);
            ColumnHeader = new SheetHeader(this, true);
            RowHeader = new SheetHeader(this, false);
            PrintInfo = new PrintInfo();
            RowFilter = null;
            SheetName = "Sheet1";
            Visible = true;
            zoom = 1f;
            StartingColumnNumber = 1;
            ReferenceStyle = ReferenceStyle.A1;
            RowCount = 500;
            ColumnCount = 26;
            Repaint();
        }

        public int RowCount
        {
            get { return rows.Count; }
            set
            {
                if (value < rows.Count)
                    RemoveRows(value, rows.Count - value);
                else
                    AddRows(rows.Count, value - rows.Count);
            }
        }

        public int ColumnCount
        {
            get { return columns.Count; }
            set
            {
                if (value < columns.Count)
                    RemoveColumns(value, columns.Count - value);
                else
                    AddColumns(columns.Count, value - columns.Count);
            }
        }

        public int ColumnHeaderRowCount
        {
            get { return ColumnHeader.RowCount; }
            set { ColumnHeader.RowCount = value; }
        }

        #region rows and columns
        public void AddRows(int row, int count)
        {
            List<Row> added = new List<Row>();
            for (int i = 0; i < count; i++)
                added.Add(new Row(this));
            rows.InsertRange(row, added);
            Shift(true, row, count);
        }

        public void RemoveRows(int row, int count)
        {
            count = Math.Min(count, rows.Count - row);
            if (count <= 0)
                return;
            rows.RemoveRange(row, count);
            Shift(true, row, -count);
        }

        public void AddColumns(int column, int count)
        {
            List<Column> added = new List<Column>();
            for (int i = 0; i < count; i++)
                added.Add(new Column(this));
            columns.InsertRange(column, added);
            Shift(false, column, count);
        }

        public void RemoveColumns(int column, int count)
        {
            count = Math.Min(count, columns.Count - column);
            if (count <= 0)
                return;
            columns.RemoveRange(column, count);
            Shift(false, column, -count);
        }

        /// <summary>Moves the cells, header cells and formula references at or after index by delta rows or columns.</summary>
        private void Shift(bool isRow, int index, int delta)
        {
            ShiftCells(data, isRow, index, delta);
            foreach (CellData d in data.Values)
                if (d.Formula != null)
                    d.Formula = FormulaEngine.ShiftReferences(d.Formula, isRow, index, delta);
            if (ColumnHeader != null)
                ShiftCells(isRow ? RowHeader.data : ColumnHeader.data, isRow, index, delta);
            selections.Clear();
            activeRow = Math.Max(0, Math.Min(activeRow, rows.Count - 1));
            activeColumn = Math.Max(0, Math.Min(activeColumn, columns.Count - 1));
            Recalculate();
        }

        internal static void ShiftCells(Dictionary<long, CellData> cells, bool isRow, int index, int delta)
        {
            List<KeyValuePair<long, CellData>> all = new List<KeyValuePair<long, CellData>>(cells);
            cells.Clear();
            foreach (KeyValuePair<long, CellData> kv in all)
            {
                int r = (int)(kv.Key >> 32), c = (int)(uint)kv.Key;
                int at = isRow ? r : c;
                if (at >= index)
                {
                    if (delta < 0 && at < index - delta)
                        continue;
                    if (isRow)
                        r += delta;
                    else
                        c += delta;
                }
                cells[Key(r, c)] = kv.Value;
            }
        }

        public int GetRowHeight(int row)
        {
            return (int)rows[row].Height;
        }

        public void SetRowHeight(int row, int height)
        {
            rows[row].Height = height;
        }

        public int GetColumnWidth(int column)
        {
            return (int)columns[column].Width;
        }

        public void SetColumnWidth(int column, int width)
        {
            columns[column].Width = width;
        }

        public bool GetRowVisible(int row)
        {
            return rows[row].Visible;
        }

        /// <summary>Width that shows the widest text of the column (and, if asked, its header).</summary>
        public float GetPreferredColumnWidth(int column, bool ignoreHeaders = false, bool ignoreSpans = false)
        {
            int width = 0;
            for (int r = 0; r < rows.Count; r++)
                width = Math.Max(width, MeasureText(GetText(r, column)).Width);
            if (!ignoreHeaders)
                for (int r = 0; r < ColumnHeader.RowCount; r++)
                    width = Math.Max(width, MeasureText(Convert.ToString(ColumnHeader.Cells[r, column].Value)).Width);
            return width + 6;
        }

        public float GetPreferredRowHeight(int row, bool ignoreSpans = false)
        {
            int height = 0;
            for (int c = 0; c < columns.Count; c++)
                height = Math.Max(height, MeasureText(GetText(row, c)).Height);
            return Math.Max(height + 4, Row.DefaultHeight);
        }

        internal Size MeasureText(string text)
        {
            if (string.IsNullOrEmpty(text))
                return Size.Empty;
            return TextRenderer.MeasureText(text, owner != null ? owner.Font : Control.DefaultFont);
        }
        #endregion

        #region values
        public object GetValue(int row, int column)
        {
            CellData d = Data(row, column, false);
            return d == null ? null : d.Value;
        }

        public void SetValue(int row, int column, object value)
        {
            Data(row, column, true).Value = value;
            OnChanged(row, column, 1, 1);
        }

        public string GetFormula(int row, int column)
        {
            CellData d = Data(row, column, false);
            return d == null || d.Formula == null ? "" : d.Formula;
        }

        /// <summary>Sets the formula (without "="); throws an ArgumentException when it can't be read.</summary>
        public void SetFormula(int row, int column, string formula)
        {
            if (!string.IsNullOrEmpty(formula))
                FormulaEngine.Check(formula);
            hasFormulas |= !string.IsNullOrEmpty(formula);
            CellData d = Data(row, column, true);
            d.Formula = string.IsNullOrEmpty(formula) ? null : formula.TrimStart('=');
            if (d.Formula == null)
                d.Value = null;
            OnChanged(row, column, 1, 1);
        }

        /// <summary>The value as the cell's type shows it.</summary>
        public string GetText(int row, int column)
        {
            return BaseCellType.Format(GetCellType(row, column), GetValue(row, column));
        }

        /// <summary>Sets the value that the cell's type reads from the text.</summary>
        public void SetText(int row, int column, string text)
        {
            Data(row, column, true).Value = BaseCellType.Parse(GetCellType(row, column), text);
            OnChanged(row, column, 1, 1);
        }

        /// <summary>The cell's own type, else its column's, else null.</summary>
        public ICellType GetCellType(int row, int column)
        {
            CellData d = Data(row, column, false);
            if (d != null && d.CellType != null)
                return d.CellType;
            return column >= 0 && column < columns.Count ? columns[column].CellType : null;
        }

        /// <summary>Empties the cells of the block: their values and formulas, or everything when not dataOnly.</summary>
        public void ClearRange(int row, int column, int rowCount, int columnCount, bool dataOnly)
        {
            CellRange range = Fit(new CellRange(row, column, rowCount, columnCount));
            for (int r = range.Row; r < range.Row + range.RowCount; r++)
                for (int c = range.Column; c < range.Column + range.ColumnCount; c++)
                {
                    CellData d = Data(r, c, false);
                    if (d != null && dataOnly)
                        d.Value = d.Formula = null;
                    else if (d != null)
                        data.Remove(Key(r, c));
                }
            OnChanged(range.Row, range.Column, range.RowCount, range.ColumnCount);
        }

        /// <summary>
        /// The flag is ignored in this stub, and a row counts as non-empty only when one of its
        /// cells holds a value or a formula. In Spread, the flag chooses which kinds of cell
        /// content make a row count as non-empty.
        /// </summary>
        public int GetLastNonEmptyRow(NonEmptyItemFlag flag)
        {
            return LastNonEmpty(32);
        }

        /// <summary>
        /// The flag is ignored here as well, and only cells with a value or a formula count. In
        /// Spread, the flag chooses what counts as content.
        /// </summary>
        public int GetLastNonEmptyColumn(NonEmptyItemFlag flag)
        {
            return LastNonEmpty(0);
        }

        private int LastNonEmpty(int shift)
        {
            int last = -1;
            foreach (KeyValuePair<long, CellData> kv in data)
                if (kv.Value.Value != null || kv.Value.Formula != null)
                    last = Math.Max(last, (int)(uint)(kv.Key >> shift));
            return last;
        }

        /// <summary>Recalculates the formulas and tells listeners about the changed block.</summary>
        internal void OnChanged(int row, int column, int rowCount, int columnCount)
        {
            Recalculate(row, column);
            RaiseCellChanged(row, column, rowCount, columnCount);
            Repaint();
        }

        internal void Recalculate()
        {
            Recalculate(-1, -1);
        }

        /// <summary>Gives every formula cell its new value and reports those whose value changed.</summary>
        private void Recalculate(int changedRow, int changedColumn)
        {
            if (!hasFormulas)
                return;
            FormulaEngine engine = null;
            List<long> changed = new List<long>();
            foreach (KeyValuePair<long, CellData> kv in data)
            {
                if (kv.Value.Formula == null)
                    continue;
                if (engine == null)
                    engine = new FormulaEngine(this);
                int r = (int)(kv.Key >> 32), c = (int)(uint)kv.Key;
                object value = engine.Evaluate(r, c, kv.Value.Formula);
                if (!Equals(value, kv.Value.Value) && (r != changedRow || c != changedColumn))
                    changed.Add(kv.Key);
                kv.Value.Value = value;
            }
            foreach (long key in changed)
                RaiseCellChanged((int)(key >> 32), (int)(uint)key, 1, 1);
        }

        public void RaiseCellChanged(int row, int column, int rowCount, int columnCount)
        {
            if (CellChanged != null)
                CellChanged(this, new SheetViewEventArgs(row, column, rowCount, columnCount));
        }

        public void RaisePropertyChanged(string name)
        {
            // The name is ignored in this stub, which only repaints and raises no event. Spread's
            // SheetView raises a property-change notification for the named property.
            Repaint();
        }

        internal void Repaint()
        {
            if (owner != null)
                owner.Invalidate();
        }
        #endregion

        #region active cell and selection
        public int ActiveRowIndex
        {
            get { return activeRow; }
            set { SetActiveCell(value, activeColumn); }
        }

        public int ActiveColumnIndex
        {
            get { return activeColumn; }
            set { SetActiveCell(activeRow, value); }
        }

        public Cell ActiveCell
        {
            get { return rows.Count == 0 || columns.Count == 0 ? null : Cells[activeRow, activeColumn]; }
        }

        public Row ActiveRow
        {
            get { return rows.Count == 0 ? null : rows[activeRow]; }
        }

        public void SetActiveCell(int row, int column)
        {
            activeRow = Math.Max(0, Math.Min(row, rows.Count - 1));
            activeColumn = Math.Max(0, Math.Min(column, columns.Count - 1));
            Repaint();
        }

        public void SetActiveCell(int row, int column, bool clearSelection)
        {
            if (clearSelection)
                selections.Clear();
            SetActiveCell(row, column);
        }

        public void AddSelection(int row, int column, int rowCount, int columnCount)
        {
            selections.Add(new CellRange(row, column, rowCount, columnCount));
            Repaint();
        }

        public void ClearSelection()
        {
            selections.Clear();
            Repaint();
        }

        /// <summary>The selection at index; with nothing selected, the active cell.</summary>
        public CellRange GetSelection(int index)
        {
            if (selections.Count == 0)
                return index == 0 ? new CellRange(activeRow, activeColumn, 1, 1) : null;
            return index < selections.Count ? selections[index] : null;
        }

        public CellRange[] GetSelections()
        {
            return selections.ToArray();
        }

        public bool IsSelected(int row, int column)
        {
            foreach (CellRange s in selections)
                if (s.Contains(row, column))
                    return true;
            return false;
        }

        /// <summary>The range with -1 counts turned into the rows or columns they stand for.</summary>
        internal CellRange Fit(CellRange range)
        {
            int r = range.Row < 0 ? 0 : range.Row, c = range.Column < 0 ? 0 : range.Column;
            int rc = range.Row < 0 || range.RowCount < 0 ? rows.Count - r : range.RowCount;
            int cc = range.Column < 0 || range.ColumnCount < 0 ? columns.Count - c : range.ColumnCount;
            return new CellRange(r, c, Math.Max(0, Math.Min(rc, rows.Count - r)), Math.Max(0, Math.Min(cc, columns.Count - c)));
        }
        #endregion

        #region clipboard
        /// <summary>Copies the cells of the range into a data object, also as tab-separated text.</summary>
        public DataObject GetClipDataObject(bool noHeaders, CellRange range, ClipboardCopyOptions options)
        {
            CellRange fit = Fit(range);
            CellInfoRange info = range.Column < 0 ? new RowClipInfoRange(fit.RowCount, fit.ColumnCount) : new CellInfoRange(fit.RowCount, fit.ColumnCount);
            if (range.Column < 0)
                info.RowHeader = new object[0];
            if (range.Row < 0)
                info.ColumnHeader = new object[0];
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int r = 0; r < fit.RowCount; r++)
            {
                for (int c = 0; c < fit.ColumnCount; c++)
                {
                    CellData d = Data(fit.Row + r, fit.Column + c, false);
                    if (d != null)
                        info.Cells[r, c] = d.Copy();
                    text.Append(c > 0 ? "\t" : "").Append(GetText(fit.Row + r, fit.Column + c));
                }
                text.Append("\r\n");
            }
            DataObject obj = new DataObject();
            obj.SetData(typeof(CellInfoRange), info);
            if (info is RowClipInfoRange)
                obj.SetData(typeof(RowClipInfoRange), info);
            obj.SetText(text.ToString());
            return obj;
        }

        public void ClipboardCopy()
        {
            ClipboardCopy(GetSelection(0));
        }

        public void ClipboardCopy(CellRange range)
        {
            Clipboard.SetDataObject(GetClipDataObject(false, range, ClipboardCopyOptions.All), true);
        }

        public void ClipboardPaste(ClipboardPasteOptions options, IDataObject obj)
        {
            CellRange sel = GetSelection(0);
            ClipboardPaste(options, obj, new CellRange(Math.Max(0, sel.Row), Math.Max(0, sel.Column), -1, -1));
        }

        /// <summary>Pastes copied cells (or tab-separated text) at the range, repeating them to fill it.</summary>
        public void ClipboardPaste(ClipboardPasteOptions options, IDataObject obj, CellRange range)
        {
            if (obj == null)
                return;
            CellInfoRange info = obj.GetData(typeof(CellInfoRange)) as CellInfoRange;
            if (info == null && obj.GetDataPresent(DataFormats.UnicodeText))
                info = CellInfoRange.FromText((string)obj.GetData(DataFormats.UnicodeText));
            if (info == null || info.RowCount == 0 || info.ColumnCount == 0)
                return;
            int rowCount = range.RowCount < 0 ? info.RowCount : range.RowCount;
            int columnCount = range.ColumnCount < 0 ? info.ColumnCount : range.ColumnCount;
            rowCount = Math.Min(rowCount, rows.Count - range.Row);
            columnCount = Math.Min(columnCount, columns.Count - range.Column);
            for (int r = 0; r < rowCount; r++)
                for (int c = 0; c < columnCount; c++)
                {
                    CellData d = info.Cells[r % info.RowCount, c % info.ColumnCount];
                    long key = Key(range.Row + r, range.Column + c);
                    if (d == null)
                        data.Remove(key);
                    else
                        data[key] = d.Copy();
                    hasFormulas |= d != null && d.Formula != null;
                }
            OnChanged(range.Row, range.Column, rowCount, columnCount);
        }
        #endregion

        #region filter
        /// <summary>Shows only the rows whose text in the column equals the filter text.</summary>
        public void AutoFilterColumn(int column, string filter, int filterIndex)
        {
            if (rowFilter == null)
                RowFilter = new RowFilter();
            rowFilter.Set(column, filter);
            ApplyFilter();
        }

        internal void ApplyFilter()
        {
            for (int r = 0; r < rows.Count; r++)
            {
                bool visible = true;
                if (rowFilter != null)
                    foreach (FilterColumnDefinition def in rowFilter.ColumnDefinitions)
                        if (def.ColumnIndex < columns.Count && GetText(r, def.ColumnIndex) != def.Text)
                            visible = false;
                rows[r].filtered = !visible;
            }
            Repaint();
        }
        #endregion

        /// <summary>A copy with its own cells, rows, columns, headers and settings; cell types are shared.</summary>
        public SheetView Clone()
        {
            SheetView s = (SheetView)MemberwiseClone();
            s.owner = null;
            s.CellChanged = null;
            s.data = CopyCells(data);
            s.rows = new List<Row>();
            foreach (Row r in rows)
                s.rows.Add(r.CopyFor(s));
            s.columns = new List<Column>();
            foreach (Column c in columns)
                s.columns.Add(c.CopyFor(s));
            s.selections = new List<CellRange>();
            s.Cells = new Cells(s, s.data, false);
            s.Rows = new Rows(s);
            s.Columns = new Columns(s);
            s.ColumnHeader = ColumnHeader.CopyFor(s);
            s.RowHeader = RowHeader.CopyFor(s);
            s.defaultRow = defaultRow.CopyFor(s);
            s.defaultColumn = defaultColumn.CopyFor(s);
            s.PrintInfo = PrintInfo.Copy();
            s.rowFilter = rowFilter == null ? null : rowFilter.Copy(s);
            return s;
        }

        internal static Dictionary<long, CellData> CopyCells(Dictionary<long, CellData> cells)
        {
            Dictionary<long, CellData> copy = new Dictionary<long, CellData>();
            foreach (KeyValuePair<long, CellData> kv in cells)
                copy[kv.Key] = kv.Value.Copy();
            return copy;
        }

        public void Dispose()
        {
            CellChanged = null;
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
