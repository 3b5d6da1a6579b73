// Stands in for FarPoint.Win.Spread.FpSpread: a grid control that draws, scrolls, selects, edits, sorts, filters and prints its active sheet.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace FarPoint.Win.Spread
{
    public enum TabStripPolicy { AsNeeded, Always, Never }
    public enum SplitBoxPolicy { AsNeeded, Always, Never }
    public enum ScrollBarPolicy { AsNeeded, Always, Never }
    public enum ScrollBarTrackPolicy { Off, Vertical, Horizontal, Both }
    public enum VerticalPosition { Nearest, Top, Center, Bottom }
    public enum HorizontalPosition { Nearest, Left, Center, Right }
    public enum CursorType { Normal, ColumnHeader, RowHeader, ColumnResize, RowResize }

    public class Appearance
    {
    }

    /// <summary>Draws the active cell's frame with the given thickness.</summary>
    public class EnhancedFocusIndicatorRenderer
    {
        internal readonly int Thickness;

        public EnhancedFocusIndicatorRenderer(int thickness)
        {
            Thickness = thickness;
        }
    }

    /// <summary>
    /// This is a plain TextBox in this stub, unlike Spread's FormulaTextBox, which can be attached
    /// to a spread to show and edit the active cell's formula.
    /// </summary>
    public class FormulaTextBox : TextBox
    {
    }

    public class SheetViewCollection : Collection<SheetView>
    {
        private readonly FpSpread spread;

        internal SheetViewCollection(FpSpread spread)
        {
            this.spread = spread;
        }

        public void AddRange(ICollection sheets)
        {
            foreach (SheetView s in new ArrayList(sheets))
                Add(s);
        }

        protected override void InsertItem(int index, SheetView item)
        {
            // A page without a table has no sheet: adding it adds nothing.
            if (item == null)
                return;
            item.owner = spread;
            base.InsertItem(index, item);
            spread.Invalidate();
        }

        protected override void SetItem(int index, SheetView item)
        {
            item.owner = spread;
            base.SetItem(index, item);
            spread.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            spread.StopCellEditing();
            this[index].owner = null;
            base.RemoveItem(index);
            spread.ActiveSheetIndex = spread.ActiveSheetIndex;
        }

        protected override void ClearItems()
        {
            spread.StopCellEditing();
            foreach (SheetView s in this)
                s.owner = null;
            base.ClearItems();
            spread.ActiveSheetIndex = 0;
        }
    }

    public class FpSpread : Control, ISupportInitialize
    {
        private const int Edge = 3, Glyph = 14;
        private readonly VScrollBar vScroll = new VScrollBar { Dock = DockStyle.Right };
        private readonly HScrollBar hScroll = new HScrollBar { Dock = DockStyle.Bottom };
        private readonly Dictionary<CursorType, Cursor> cursors = new Dictionary<CursorType, Cursor>();
        private readonly ActionMap actionMap = new ActionMap();
        private InputMap inputMap;
        private int activeSheetIndex;
        private Control editor;
        private int editRow, editColumn;
        // what a left drag does: 0 nothing, 1 select cells, 2 select columns, 3 select rows, 4 size a column, 5 size a row
        private int drag, dragIndex, dragStart, anchorRow, anchorColumn;

        public event SelectionChangedEventHandler SelectionChanged;
        public event ChangeEventHandler Change;
        public event CellClickEventHandler CellDoubleClick;
        public event EditorNotifyEventHandler EditChange;
        public event EditModeStartingEventHandler EditModeStarting;
        public event EventHandler EditModeOn;
        public event EventHandler EditModeOff;
        public event RowHeightChangingEventHandler RowHeightChanging;
        public event RowHeightChangedEventHandler RowHeightChanged;
        public event ColumnWidthChangingEventHandler ColumnWidthChanging;
        public event ColumnWidthChangedEventHandler ColumnWidthChanged;
        public event AutoFilteredColumnEventHandler AutoFilteredColumn;
        public event UserZoomingEventHandler UserZooming;
        public event PrintPreviewShowingEventHandler PrintPreviewShowing;

        public FpSpread()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Sheets = new SheetViewCollection(this);
            vScroll.Scroll += OnScroll;
            hScroll.Scroll += OnScroll;
            Controls.Add(vScroll);
            Controls.Add(hScroll);
            Reset();
        }

        public SheetViewCollection Sheets { get; private set; }
        /// <summary>
        /// AllowUndo is only stored here and nothing is ever undone, unlike Spread, which keeps an
        /// undo history so edits can be taken back when the flag is set.
        /// </summary>
        public bool AllowUndo { get; set; }
        public bool AllowUserZoom { get; set; }
        /// <summary>
        /// AutoClipboard is only stored here and no copy or paste keys are handled, unlike Spread,
        /// which copies and pastes cells on the clipboard shortcuts when the flag is true.
        /// </summary>
        public bool AutoClipboard { get; set; }
        public BorderStyle BorderStyle { get; set; }
        /// <summary>
        /// The tab strip policy is only stored: this stub draws no sheet tabs, unlike Spread, which
        /// shows a tab strip for switching sheets as the policy says.
        /// </summary>
        public TabStripPolicy TabStripPolicy { get; set; }
        /// <summary>
        /// Both split box policies are only stored: this stub has a single view and no split boxes,
        /// unlike Spread, where split boxes divide the view into several viewports.
        /// </summary>
        public SplitBoxPolicy ColumnSplitBoxPolicy { get; set; }
        public SplitBoxPolicy RowSplitBoxPolicy { get; set; }
        public ScrollBarPolicy HorizontalScrollBarPolicy { get; set; }
        public ScrollBarPolicy VerticalScrollBarPolicy { get; set; }
        /// <summary>
        /// ScrollBarTrackPolicy is only stored here, unlike Spread, where it decides whether the
        /// view follows the scroll thumb while it is being dragged.
        /// </summary>
        public ScrollBarTrackPolicy ScrollBarTrackPolicy { get; set; }
        public EnhancedFocusIndicatorRenderer FocusRenderer { get; set; }

        internal int ActiveSheetIndex
        {
            get { return activeSheetIndex; }
            set
            {
                activeSheetIndex = Math.Max(0, Math.Min(value, Sheets.Count - 1));
                Invalidate();
            }
        }

        public SheetView ActiveSheet
        {
            get { return Sheets.Count == 0 ? null : Sheets[activeSheetIndex]; }
            set { ActiveSheetIndex = Sheets.IndexOf(value); }
        }

        /// <summary>The active sheet's zoom; setting it zooms every sheet.</summary>
        public float ZoomFactor
        {
            get { return Zoom; }
            set
            {
                foreach (SheetView s in Sheets)
                    s.ZoomFactor = value;
            }
        }

        public bool EditMode
        {
            get { return editor != null; }
            set
            {
                if (value)
                    StartCellEditing(EventArgs.Empty, false);
                else
                    StopCellEditing();
            }
        }

        /// <summary>Back to no sheets and the default settings.</summary>
        public void Reset()
        {
            Sheets.Clear();
            AllowUndo = AllowUserZoom = true;
            BorderStyle = BorderStyle.Fixed3D;
            HorizontalScrollBarPolicy = VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            cursors[CursorType.Normal] = Cursors.Default;
            cursors[CursorType.ColumnHeader] = cursors[CursorType.RowHeader] = Cursors.Arrow;
            cursors[CursorType.ColumnResize] = Cursors.VSplit;
            cursors[CursorType.RowResize] = Cursors.HSplit;
            inputMap = new InputMap();
            // Only MoveToPreviousRow is put into the action map here, unlike Spread, whose default
            // action map holds the full set of navigation and editing actions.
            actionMap.Put(SpreadActions.MoveToPreviousRow, new MoveToPreviousRowAction());
        }

        /// <summary>
        /// The mode is ignored and every mode shares one map in this stub, unlike Spread, which
        /// keeps separate input maps for each InputMapMode, such as WhenFocused and
        /// WhenAncestorOfFocused.
        /// </summary>
        public InputMap GetInputMap(InputMapMode mode)
        {
            return inputMap;
        }

        /// <summary>
        /// The mode is ignored here too: the given map replaces the single shared map for every
        /// mode.
        /// </summary>
        public void SetInputMap(InputMapMode mode, InputMap map)
        {
            inputMap = map;
        }

        public ActionMap GetActionMap()
        {
            return actionMap;
        }

        public Cursor GetCursor(CursorType type)
        {
            return cursors[type];
        }

        public void SetCursor(CursorType type, Cursor cursor)
        {
            cursors[type] = Cursor = cursor;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #region layout
        private float Zoom
        {
            get { return ActiveSheet != null ? ActiveSheet.ZoomFactor : 1f; }
        }

        private int HeaderWidth
        {
            get { return ActiveSheet == null || !ActiveSheet.RowHeader.Visible ? 0 : Scale(ActiveSheet.RowHeader.Columns[0].Width); }
        }

        private int HeaderHeight
        {
            get { return ActiveSheet == null || !ActiveSheet.ColumnHeader.Visible ? 0 : ActiveSheet.ColumnHeader.RowCount * Scale(Row.DefaultHeight); }
        }

        private int Scale(float size)
        {
            return (int)(size * Zoom);
        }

        private Rectangle CellArea
        {
            get { return Rectangle.FromLTRB(HeaderWidth, HeaderHeight, vScroll.Visible ? vScroll.Left : ClientSize.Width, hScroll.Visible ? hScroll.Top : ClientSize.Height); }
        }

        private static int Count(SheetView s, bool rows)
        {
            return rows ? s.rows.Count : s.columns.Count;
        }

        /// <summary>The height of a row (or width of a column) on screen; 0 when hidden.</summary>
        private int Size(SheetView s, bool rows, int i)
        {
            return rows ? (s.rows[i].Visible ? Scale(s.rows[i].Height) : 0) : Scale(s.columns[i].Width);
        }

        /// <summary>Where a row (or column) starts on screen, counted from the first one scrolled to.</summary>
        private int Pos(SheetView s, bool rows, int index)
        {
            int first = rows ? s.topRow : s.leftColumn, p = rows ? HeaderHeight : HeaderWidth;
            for (int i = Math.Min(first, index); i < Math.Max(first, index); i++)
                p += Math.Sign(index - first) * Size(s, rows, i);
            return p;
        }

        /// <summary>The row (or column) at a screen position: -1 over the header, -2 past the last one.</summary>
        private int Hit(SheetView s, bool rows, int at)
        {
            int p = rows ? HeaderHeight : HeaderWidth;
            if (at < p)
                return -1;
            for (int i = rows ? s.topRow : s.leftColumn; i < Count(s, rows); i++)
                if (at < (p += Size(s, rows, i)))
                    return i;
            return -2;
        }

        /// <summary>The row (or column) whose far edge is within a few pixels of a position, else -1.</summary>
        private int ResizeEdge(SheetView s, bool rows, int at)
        {
            int p = rows ? HeaderHeight : HeaderWidth;
            for (int i = rows ? s.topRow : s.leftColumn; i < Count(s, rows) && p < at + Edge; i++)
                if (Size(s, rows, i) > 0 && Math.Abs(at - (p += Size(s, rows, i))) <= Edge)
                    return i;
            return -1;
        }

        /// <summary>The first row (or column) to scroll to so that index ends room pixels into the cells.</summary>
        private int FirstToShow(SheetView s, bool rows, int index, int room)
        {
            room -= Size(s, rows, index);
            while (index > 0 && room - Size(s, rows, index - 1) >= 0)
                room -= Size(s, rows, --index);
            return index;
        }

        /// <summary>The cell under a point; -1 for a header's row or column, null past the last cell.</summary>
        public CellRange GetCellFromPixel(int rowViewportIndex, int columnViewportIndex, int x, int y)
        {
            SheetView s = ActiveSheet;
            if (s == null)
                return new CellRange(-1, -1, 0, 0);
            int row = Hit(s, true, y), column = Hit(s, false, x);
            return row == -2 || column == -2 ? null : new CellRange(row, column, 1, 1);
        }

        public Rectangle GetCellRectangle(int rowViewportIndex, int columnViewportIndex, int row, int column)
        {
            SheetView s = ActiveSheet;
            return s == null ? Rectangle.Empty : new Rectangle(Pos(s, false, column), Pos(s, true, row), Scale(s.columns[column].Width), Scale(s.rows[row].Height));
        }

        /// <summary>The strip of column headers above the cells.</summary>
        public Rectangle GetColumnHeaderRectangle(int columnViewportIndex)
        {
            return new Rectangle(HeaderWidth, 0, CellArea.Width, HeaderHeight);
        }

        /// <summary>The strip of row headers left of the cells.</summary>
        public Rectangle GetRowHeaderRectangle(int rowViewportIndex)
        {
            return new Rectangle(0, HeaderHeight, HeaderWidth, CellArea.Height);
        }

        /// <summary>Scrolls the active cell to the given place.</summary>
        public void ShowActiveCell(VerticalPosition vertical, HorizontalPosition horizontal)
        {
            SheetView s = ActiveSheet;
            if (s == null || s.rows.Count == 0 || s.columns.Count == 0)
                return;
            Rectangle a = CellArea;
            s.topRow = FirstToShow(s, true, s.ActiveRowIndex, vertical == VerticalPosition.Top ? 0 : vertical == VerticalPosition.Bottom ? a.Height : a.Height / 2);
            s.leftColumn = FirstToShow(s, false, s.ActiveColumnIndex, horizontal == HorizontalPosition.Left ? 0 : horizontal == HorizontalPosition.Right ? a.Width : a.Width / 2);
            Invalidate();
        }

        /// <summary>Scrolls just enough to bring the active cell into view.</summary>
        private void ScrollToActive(SheetView s)
        {
            Rectangle a = CellArea;
            if (s.ActiveRowIndex < s.topRow || Pos(s, true, s.ActiveRowIndex + 1) > a.Bottom)
                s.topRow = s.ActiveRowIndex < s.topRow ? s.ActiveRowIndex : FirstToShow(s, true, s.ActiveRowIndex, a.Height);
            if (s.ActiveColumnIndex < s.leftColumn || Pos(s, false, s.ActiveColumnIndex + 1) > a.Right)
                s.leftColumn = s.ActiveColumnIndex < s.leftColumn ? s.ActiveColumnIndex : FirstToShow(s, false, s.ActiveColumnIndex, a.Width);
        }

        private void OnScroll(object sender, ScrollEventArgs e)
        {
            if (ActiveSheet == null)
                return;
            if (sender == vScroll)
                ActiveSheet.topRow = e.NewValue;
            else
                ActiveSheet.leftColumn = e.NewValue;
            Invalidate();
        }

        private void UpdateScrollBars(SheetView s)
        {
            // Always is treated like AsNeeded here, so a bar shows only when the sheet has more
            // than one row or column, unlike Spread, where Always keeps the bar shown.
            vScroll.Visible = s != null && VerticalScrollBarPolicy != ScrollBarPolicy.Never && s.rows.Count > 1;
            hScroll.Visible = s != null && HorizontalScrollBarPolicy != ScrollBarPolicy.Never && s.columns.Count > 1;
            if (vScroll.Visible)
            {
                vScroll.Maximum = s.rows.Count + 8;
                vScroll.LargeChange = 10;
                vScroll.Value = Math.Min(s.topRow, vScroll.Maximum);
            }
            if (hScroll.Visible)
            {
                hScroll.Maximum = s.columns.Count + 3;
                hScroll.LargeChange = 5;
                hScroll.Value = Math.Min(s.leftColumn, hScroll.Maximum);
            }
        }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            SheetView s = ActiveSheet;
            e.Graphics.Clear(BackColor);
            UpdateScrollBars(s);
            if (s != null)
            {
                Rectangle a = CellArea;
                List<int> rowList = new List<int>(), columnList = new List<int>();
                for (int r = s.topRow, y = a.Top; r < s.rows.Count && y < a.Bottom; y += Size(s, true, r++))
                    if (s.rows[r].Visible)
                        rowList.Add(r);
                for (int c = s.leftColumn, x = a.Left; c < s.columns.Count && x < a.Right; x += Size(s, false, c++))
                    columnList.Add(c);
                e.Graphics.SetClip(new Rectangle(0, 0, a.Right, a.Bottom));
                Draw(e.Graphics, s, rowList, columnList, Point.Empty, Zoom, true);
                e.Graphics.ResetClip();
            }
            if (BorderStyle != BorderStyle.None)
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, BorderStyle == BorderStyle.Fixed3D ? Border3DStyle.Sunken : Border3DStyle.Flat);
            base.OnPaint(e);
        }

        /// <summary>Draws the headers and cells of the given rows and columns from origin on.</summary>
        private void Draw(Graphics g, SheetView s, List<int> rowList, List<int> columnList, Point origin, float z, bool screen)
        {
            int headerWidth = s.RowHeader.Visible ? (int)(s.RowHeader.Columns[0].Width * z) : 0;
            int rowHeight = (int)(Row.DefaultHeight * z), headerHeight = s.ColumnHeader.Visible ? s.ColumnHeader.RowCount * rowHeight : 0;
            Dictionary<int, Rectangle> xs = new Dictionary<int, Rectangle>(), ys = new Dictionary<int, Rectangle>();
            int x = origin.X + headerWidth, y = origin.Y + headerHeight;
            foreach (int c in columnList)
                x += (xs[c] = new Rectangle(x, 0, (int)(s.columns[c].Width * z), 0)).Width;
            foreach (int r in rowList)
                y += (ys[r] = new Rectangle(0, y, 0, (int)(s.rows[r].Height * z))).Height;
            g.FillRectangle(Brushes.White, origin.X + headerWidth, origin.Y + headerHeight, x - origin.X - headerWidth, y - origin.Y - headerHeight);
            using (Font font = new Font(Font.FontFamily, Math.Max(1f, Font.Size * z), Font.Style, Font.Unit))
            using (Brush selected = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight)))
            {
                foreach (int r in rowList)
                    foreach (int c in columnList)
                        DrawCell(g, s, r, c, new Rectangle(xs[c].Left, ys[r].Top, xs[c].Width, ys[r].Height), font, screen && s.IsSelected(r, c) ? selected : null, screen || s.PrintInfo.ShowGrid);
                for (int hr = 0; hr < s.ColumnHeader.RowCount && headerHeight > 0; hr++)
                    foreach (int c in columnList)
                    {
                        Rectangle rc = new Rectangle(xs[c].Left, origin.Y + hr * rowHeight, xs[c].Width, rowHeight);
                        DrawHeader(g, s.ColumnHeader.GetText(hr, c), rc, font);
                        if (screen && hr == s.ColumnHeader.RowCount - 1)
                            DrawGlyphs(g, s.columns[c], rc);
                    }
                foreach (int r in rowList)
                    if (headerWidth > 0)
                        DrawHeader(g, s.RowHeader.GetText(r, 0), new Rectangle(origin.X, ys[r].Top, headerWidth, ys[r].Height), font);
                if (headerWidth > 0 && headerHeight > 0)
                    DrawHeader(g, "", new Rectangle(origin.X, origin.Y, headerWidth, headerHeight), font);
            }
            if (screen && editor == null && xs.ContainsKey(s.ActiveColumnIndex) && ys.ContainsKey(s.ActiveRowIndex))
                using (Pen pen = new Pen(Color.Black, FocusRenderer != null ? FocusRenderer.Thickness : 2))
                    g.DrawRectangle(pen, xs[s.ActiveColumnIndex].Left, ys[s.ActiveRowIndex].Top, xs[s.ActiveColumnIndex].Width - 1, ys[s.ActiveRowIndex].Height - 1);
        }

        private static void DrawCell(Graphics g, SheetView s, int r, int c, Rectangle rc, Font font, Brush selected, bool grid)
        {
            CellData d = s.Data(r, c, false) ?? new CellData();
            CellHorizontalAlignment h = d.HorizontalAlignment != 0 ? d.HorizontalAlignment : s.columns[c].HorizontalAlignment;
            CellVerticalAlignment v = d.VerticalAlignment != 0 ? d.VerticalAlignment : s.columns[c].VerticalAlignment;
            BaseCellType type = s.GetCellType(r, c) as BaseCellType ?? BaseCellType.General;
            bool number = d.Value is double || d.Value is int || d.Value is DateTime;
            if (d.Value != null || type is CheckBoxCellType)
                type.Paint(g, Rectangle.Inflate(rc, -2, -1), d.Value, type.ToText(d.Value), font,
                    h == CellHorizontalAlignment.Center ? StringAlignment.Center : h == CellHorizontalAlignment.Right || h == 0 && number ? StringAlignment.Far : StringAlignment.Near,
                    v == CellVerticalAlignment.Top ? StringAlignment.Near : v == CellVerticalAlignment.Center ? StringAlignment.Center : StringAlignment.Far);
            if (selected != null)
                g.FillRectangle(selected, rc);
            if (grid)
                g.DrawRectangle(Pens.LightGray, rc.X - 1, rc.Y - 1, rc.Width, rc.Height);
        }

        private static void DrawHeader(Graphics g, string text, Rectangle rc, Font font)
        {
            g.FillRectangle(SystemBrushes.Control, rc);
            g.DrawRectangle(SystemPens.ControlDark, rc.X, rc.Y, rc.Width - 1, rc.Height - 1);
            BaseCellType.General.Paint(g, rc, null, text, font, StringAlignment.Center, StringAlignment.Center);
        }

        /// <summary>The filter button and the sort arrow at the right of a column header.</summary>
        private static void DrawGlyphs(Graphics g, Column column, Rectangle rc)
        {
            int x = rc.Right - 2 - Glyph, y = rc.Y + rc.Height / 2;
            if (column.AllowAutoFilter)
                ControlPaint.DrawComboButton(g, x, rc.Y + 2, Glyph, rc.Height - 4, ButtonState.Flat);
            x -= column.AllowAutoFilter ? Glyph / 2 : -Glyph / 2;
            int up = column.SortIndicator == SortIndicator.Ascending ? 1 : -1;
            if (column.AllowAutoSort && column.SortIndicator != SortIndicator.None)
                g.FillPolygon(Brushes.DimGray, new[] { new Point(x - 4, y + 2 * up), new Point(x + 4, y + 2 * up), new Point(x, y - 3 * up) });
        }
        #endregion

        #region mouse
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            StopCellEditing();
            if (ActiveSheet != null && e.Button == MouseButtons.Left)
                StartDrag(ActiveSheet, e);
            base.OnMouseDown(e);
        }

        /// <summary>Starts sizing at a header edge, works a header's glyphs, or selects cells, columns or rows.</summary>
        private void StartDrag(SheetView s, MouseEventArgs e)
        {
            CellRange cell = GetCellFromPixel(0, 0, e.X, e.Y);
            bool inColumnHeader = e.Y < HeaderHeight;
            dragIndex = inColumnHeader ? ResizeEdge(s, false, e.X) : e.X < HeaderWidth ? ResizeEdge(s, true, e.Y) : -1;
            if (dragIndex >= 0)
            {
                dragStart = inColumnHeader ? e.X - Size(s, false, dragIndex) : e.Y - Size(s, true, dragIndex);
                ColumnWidthChangingEventArgs columnArgs = new ColumnWidthChangingEventArgs(new[] { new ColumnWidthChangeExtents(dragIndex, dragIndex) });
                RowHeightChangingEventArgs rowArgs = new RowHeightChangingEventArgs(new[] { new RowHeightChangeExtents(dragIndex, dragIndex) });
                if (inColumnHeader && ColumnWidthChanging != null)
                    ColumnWidthChanging(this, columnArgs);
                else if (!inColumnHeader && RowHeightChanging != null)
                    RowHeightChanging(this, rowArgs);
                drag = columnArgs.Cancel || rowArgs.Cancel ? 0 : inColumnHeader ? 4 : 5;
            }
            else if (cell != null && cell.Row == -1 && cell.Column >= 0)
            {
                Column column = s.columns[cell.Column];
                int right = Pos(s, false, cell.Column + 1) - 2;
                if (column.AllowAutoFilter && e.X >= right - Glyph)
                    ShowFilterMenu(s, cell.Column, new Point(right - Glyph, HeaderHeight));
                else if (column.AllowAutoSort && e.X >= right - Glyph * (column.AllowAutoFilter ? 2 : 1))
                    Sort(s, cell.Column, column.SortIndicator != SortIndicator.Ascending);
                else
                {
                    drag = 2;
                    anchorColumn = cell.Column;
                    Select(s, new CellRange(-1, cell.Column, -1, 1), s.topRow, cell.Column);
                }
            }
            else if (cell != null && cell.Column == -1 && cell.Row >= 0)
            {
                drag = 3;
                anchorRow = cell.Row;
                Select(s, new CellRange(cell.Row, -1, 1, -1), cell.Row, s.leftColumn);
            }
            else if (cell != null && cell.Row >= 0 && cell.Column >= 0)
            {
                BaseCellType type = s.GetCellType(cell.Row, cell.Column) as BaseCellType;
                object value = s.GetValue(cell.Row, cell.Column);
                if (type != null && type.IsReservedLocation(null, e.X, e.Y, GetCellRectangle(0, 0, cell.Row, cell.Column), null, value, Zoom) != null)
                {
                    s.SetValue(cell.Row, cell.Column, !(value is bool && (bool)value));
                    OnChange(cell.Row, cell.Column);
                }
                if ((ModifierKeys & Keys.Shift) != 0)
                {
                    s.SetActiveCell(cell.Row, cell.Column);
                    ExtendTo(s, cell.Row, cell.Column);
                    return;
                }
                drag = 1;
                anchorRow = cell.Row;
                anchorColumn = cell.Column;
                Select(s, cell, cell.Row, cell.Column);
            }
        }

        private void Select(SheetView s, CellRange range, int activeRow, int activeColumn)
        {
            s.selections.Clear();
            s.selections.Add(range);
            s.SetActiveCell(activeRow, activeColumn);
            if (SelectionChanged != null)
                SelectionChanged(this, new SelectionChangedEventArgs(range));
        }

        /// <summary>Selects from the anchor to the given cell, as cells, whole columns or whole rows.</summary>
        private void ExtendTo(SheetView s, int row, int column)
        {
            int r = Math.Min(anchorRow, row), c = Math.Min(anchorColumn, column), rc = Math.Abs(row - anchorRow) + 1, cc = Math.Abs(column - anchorColumn) + 1;
            CellRange range = drag == 2 ? new CellRange(-1, c, -1, cc) : drag == 3 ? new CellRange(r, -1, rc, -1) : new CellRange(r, c, rc, cc);
            s.selections.Clear();
            s.selections.Add(range);
            Invalidate();
            if (SelectionChanged != null)
                SelectionChanged(this, new SelectionChangedEventArgs(range));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            SheetView s = ActiveSheet;
            if (s != null && drag == 4)
                s.columns[dragIndex].Width = Math.Max(1, (int)((e.X - dragStart) / Zoom));
            else if (s != null && drag == 5)
                s.rows[dragIndex].Height = Math.Max(1, (int)((e.Y - dragStart) / Zoom));
            else if (s != null && drag > 0)
            {
                int row = Hit(s, true, Math.Max(e.Y, HeaderHeight)), column = Hit(s, false, Math.Max(e.X, HeaderWidth));
                ExtendTo(s, row < 0 ? s.rows.Count - 1 : row, column < 0 ? s.columns.Count - 1 : column);
            }
            else if (s != null)
            {
                bool inColumnHeader = e.Y < HeaderHeight, inRowHeader = e.X < HeaderWidth;
                Cursor = cursors[inColumnHeader && ResizeEdge(s, false, e.X) >= 0 ? CursorType.ColumnResize
                    : inRowHeader && ResizeEdge(s, true, e.Y) >= 0 ? CursorType.RowResize
                    : inColumnHeader ? CursorType.ColumnHeader : inRowHeader ? CursorType.RowHeader : CursorType.Normal];
            }
            if (drag >= 4)
                Invalidate();
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (drag == 4 && ColumnWidthChanged != null)
                ColumnWidthChanged(this, new ColumnWidthChangedEventArgs(new[] { new ColumnWidthChangeExtents(dragIndex, dragIndex) }));
            else if (drag == 5 && RowHeightChanged != null)
                RowHeightChanged(this, new RowHeightChangedEventArgs(new[] { new RowHeightChangeExtents(dragIndex, dragIndex) }));
            drag = 0;
            base.OnMouseUp(e);
        }

        /// <summary>Losing the mouse, as to a drag and drop started from a header, ends a drag without its button release.</summary>
        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            drag = 0;
            base.OnMouseCaptureChanged(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            CellRange cell = GetCellFromPixel(0, 0, e.X, e.Y);
            base.OnMouseDoubleClick(e);
            if (cell == null || cell.Row < 0 || cell.Column < 0 || e.Button != MouseButtons.Left)
                return;
            CellClickEventArgs args = new CellClickEventArgs(cell.Row, cell.Column);
            if (CellDoubleClick != null)
                CellDoubleClick(this, args);
            if (!args.Cancel)
                StartCellEditing(EventArgs.Empty, false);
        }

        /// <summary>Scrolls three rows a notch; with Ctrl and AllowUserZoom, zooms.</summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            SheetView s = ActiveSheet;
            if (s != null && editor == null && ModifierKeys == Keys.Control && AllowUserZoom)
            {
                s.ZoomFactor += Math.Sign(e.Delta) * 0.1f;
                if (UserZooming != null)
                    UserZooming(this, new ZoomEventArgs(s.ZoomFactor));
            }
            else if (s != null && editor == null && ModifierKeys == Keys.None)
            {
                s.topRow = Math.Max(0, Math.Min(s.rows.Count - 1, s.topRow - Math.Sign(e.Delta) * 3));
                Invalidate();
            }
            base.OnMouseWheel(e);
        }
        #endregion

        #region sort and filter
        /// <summary>Puts the rows in the order of a column's values and marks the column's sort direction.</summary>
        private void Sort(SheetView s, int column, bool ascending)
        {
            List<int> order = new List<int>();
            for (int r = 0; r < s.rows.Count; r++)
                order.Add(r);
            order.Sort((a, b) =>
            {
                object x = s.GetValue(a, column), y = s.GetValue(b, column);
                int c = x == null || y == null ? (x == null ? 1 : 0) - (y == null ? 1 : 0)
                    : x is double && y is double ? ((double)x).CompareTo((double)y) : string.Compare(Convert.ToString(x), Convert.ToString(y), StringComparison.CurrentCulture);
                return c != 0 ? (ascending ? c : -c) : a.CompareTo(b);
            });
            int[] place = new int[order.Count];
            List<Row> oldRows = new List<Row>(s.rows);
            for (int r = 0; r < order.Count; r++)
            {
                place[order[r]] = r;
                s.rows[r] = oldRows[order[r]];
            }
            Dictionary<long, CellData> old = new Dictionary<long, CellData>(s.data);
            s.data.Clear();
            foreach (KeyValuePair<long, CellData> kv in old)
                s.data[SheetView.Key(place[(int)(kv.Key >> 32)], (int)(uint)kv.Key)] = kv.Value;
            foreach (Column c in s.columns)
                c.SortIndicator = SortIndicator.None;
            s.columns[column].SortIndicator = ascending ? SortIndicator.Ascending : SortIndicator.Descending;
            s.OnChanged(0, 0, s.rows.Count, s.columns.Count);
        }

        /// <summary>Offers "(All)" and each text of the column; picking one filters the rows.</summary>
        private void ShowFilterMenu(SheetView s, int column, Point at)
        {
            SortedSet<string> texts = new SortedSet<string>();
            for (int r = 0; r < s.rows.Count; r++)
                texts.Add(s.GetText(r, column));
            ContextMenuStrip menu = new ContextMenuStrip();
            List<string> items = new List<string> { null };
            items.AddRange(texts);
            foreach (string t in items)
            {
                string text = t;
                menu.Items.Add(t == null ? "(All)" : t == "" ? "(Blanks)" : t, null, (o, e) =>
                {
                    s.AutoFilterColumn(column, text, 0);
                    if (AutoFilteredColumn != null)
                        AutoFilteredColumn(this, new AutoFilteredColumnEventArgs(column));
                });
            }
            menu.Show(this, at);
        }
        #endregion

        #region keyboard and editing
        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || key == Keys.Enter || key == Keys.Tab || base.IsInputKey(keyData);
        }

        /// <summary>Runs the action mapped to the key; while editing, Enter commits (the KeyDown and EditModeOff handlers move on), Tab commits and moves right, Escape cancels.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Action action = actionMap.Get(inputMap.Get(new Keystroke(keyData, Keys.None)));
            if (action != null && ActiveSheet != null)
                action.PerformAction(new SpreadView(this));
            else if (editor != null && (keyData == Keys.Enter || keyData == Keys.Tab))
                MoveActiveCell(0, keyData == Keys.Tab ? 1 : 0, false);
            else if (editor != null && keyData == Keys.Escape)
                EndEditing(false);
            else
                return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || ActiveSheet == null || editor != null)
                return;
            int page = Math.Max(1, CellArea.Height / Scale(Row.DefaultHeight));
            switch (e.KeyCode)
            {
                case Keys.Up: MoveActiveCell(-1, 0, e.Shift); break;
                case Keys.Down: MoveActiveCell(1, 0, e.Shift); break;
                case Keys.Left: MoveActiveCell(0, -1, e.Shift); break;
                case Keys.Right: MoveActiveCell(0, 1, e.Shift); break;
                case Keys.PageUp: MoveActiveCell(-page, 0, e.Shift); break;
                case Keys.PageDown: MoveActiveCell(page, 0, e.Shift); break;
                case Keys.Enter: MoveActiveCell(e.Shift ? -1 : 1, 0, false); break;
                case Keys.Tab: MoveActiveCell(0, e.Shift ? -1 : 1, false); break;
                case Keys.F2: StartCellEditing(EventArgs.Empty, false); break;
                default: return;
            }
            e.Handled = true;
        }

        /// <summary>A typed character starts editing with that character.</summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || editor != null || ActiveSheet == null || char.IsControl(e.KeyChar))
                return;
            StartCellEditing(EventArgs.Empty, false);
            TextBoxBase box = editor as TextBoxBase;
            if (box != null)
            {
                box.Text = e.KeyChar.ToString();
                box.SelectionStart = 1;
            }
            e.Handled = true;
        }

        /// <summary>Moves the active cell over hidden rows and columns, extending the selection or starting a new one.</summary>
        internal void MoveActiveCell(int rows, int columns, bool extend)
        {
            SheetView s = ActiveSheet;
            StopCellEditing();
            if (s.rows.Count == 0 || s.columns.Count == 0)
                return;
            if (extend && s.selections.Count == 0)
            {
                anchorRow = s.ActiveRowIndex;
                anchorColumn = s.ActiveColumnIndex;
            }
            s.SetActiveCell(Step(s, true, s.ActiveRowIndex, rows), Step(s, false, s.ActiveColumnIndex, columns));
            if (extend)
                ExtendTo(s, s.ActiveRowIndex, s.ActiveColumnIndex);
            else
            {
                anchorRow = s.ActiveRowIndex;
                anchorColumn = s.ActiveColumnIndex;
                Select(s, new CellRange(anchorRow, anchorColumn, 1, 1), anchorRow, anchorColumn);
            }
            ScrollToActive(s);
            Invalidate();
        }

        private int Step(SheetView s, bool rows, int index, int steps)
        {
            for (int i = index + Math.Sign(steps); steps != 0 && i >= 0 && i < Count(s, rows); i += Math.Sign(steps))
                if (Size(s, rows, i) > 0)
                {
                    index = i;
                    steps -= Math.Sign(steps);
                }
            return index;
        }

        /// <summary>Puts the cell type's editor over the active cell, showing its formula or text.</summary>
        public void StartCellEditing(EventArgs e, bool selectAll)
        {
            SheetView s = ActiveSheet;
            if (editor != null || s == null || s.rows.Count == 0 || s.columns.Count == 0)
                return;
            EditModeStartingEventArgs args = new EditModeStartingEventArgs();
            if (EditModeStarting != null)
                EditModeStarting(this, args);
            Control control = args.Cancel ? null : (s.GetCellType(s.ActiveRowIndex, s.ActiveColumnIndex) as BaseCellType ?? BaseCellType.General).GetEditorControl(null, Zoom);
            if (control == null)
                return;
            editRow = s.ActiveRowIndex;
            editColumn = s.ActiveColumnIndex;
            ScrollToActive(s);
            string formula = s.GetFormula(editRow, editColumn);
            control.Text = formula.Length > 0 ? "=" + formula : s.GetText(editRow, editColumn);
            control.Font = new Font(Font.FontFamily, Math.Max(1f, Font.Size * Zoom), Font.Style);
            control.Bounds = Rectangle.Intersect(GetCellRectangle(0, 0, editRow, editColumn), CellArea);
            editor = control;
            Controls.Add(control);
            control.BringToFront();
            control.Focus();
            TextBoxBase box = control as TextBoxBase;
            if (box != null)
                box.Select(selectAll ? 0 : box.TextLength, selectAll ? box.TextLength : 0);
            control.TextChanged += EditorTextChanged;
            if (EditModeOn != null)
                EditModeOn(this, EventArgs.Empty);
            Invalidate();
        }

        private void EditorTextChanged(object sender, EventArgs e)
        {
            if (EditChange != null)
                EditChange(this, new EditorNotifyEventArgs(editRow, editColumn, editor));
        }

        /// <summary>Writes the editor's text to the cell (as a formula when it starts with "=") and closes the editor.</summary>
        public bool StopCellEditing()
        {
            return EndEditing(true);
        }

        private bool EndEditing(bool commit)
        {
            Control control = editor;
            SheetView s = ActiveSheet;
            if (control == null)
                return false;
            editor = null;
            control.TextChanged -= EditorTextChanged;
            commit &= s != null && editRow < s.rows.Count && editColumn < s.columns.Count;
            if (commit)
            {
                string text = control.Text;
                bool formula = text.Length > 1 && text[0] == '=';
                try
                {
                    s.SetFormula(editRow, editColumn, formula ? text.Substring(1) : null);
                }
                catch (ArgumentException)
                {
                    formula = false;
                    s.SetFormula(editRow, editColumn, null);
                }
                if (!formula)
                    s.SetText(editRow, editColumn, text);
            }
            bool focused = control.ContainsFocus;
            Controls.Remove(control);
            if (focused)
                Focus();
            if (EditModeOff != null)
                EditModeOff(this, EventArgs.Empty);
            if (commit)
                OnChange(editRow, editColumn);
            Invalidate();
            return true;
        }

        private void OnChange(int row, int column)
        {
            if (Change != null)
                Change(this, new ChangeEventArgs(row, column));
        }
        #endregion

        #region files and printing
        public bool OpenExcel(string fileName)
        {
            return OpenExcel(fileName, ExcelOpenFlags.NoFlagsSet);
        }

        /// <summary>Replaces the sheets with those of an xlsx workbook; false when the file can't be read.</summary>
        public bool OpenExcel(string fileName, ExcelOpenFlags flags)
        {
            List<SheetView> read;
            try
            {
                read = Xlsx.Read(fileName, flags == ExcelOpenFlags.DataOnly);
            }
            catch (Exception)
            {
                return false;
            }
            Sheets.Clear();
            foreach (SheetView s in read)
                Sheets.Add(s);
            return true;
        }

        public bool SaveExcel(string fileName)
        {
            return SaveExcel(fileName, ExcelSaveFlags.NoFlagsSet);
        }

        /// <summary>Writes the sheets as an xlsx workbook, whatever the flags.</summary>
        public bool SaveExcel(string fileName, ExcelSaveFlags flags)
        {
            Xlsx.Write(fileName, Sheets);
            return true;
        }

        /// <summary>Prints the sheet page by page, or shows it in a preview when PrintInfo.Preview is set.</summary>
        public void PrintSheet(SheetView sheet)
        {
            PrintInfo info = sheet.PrintInfo;
            PrintDocument doc = new PrintDocument { DocumentName = info.JobName ?? sheet.SheetName };
            if (!string.IsNullOrEmpty(info.Printer))
                doc.PrinterSettings.PrinterName = info.Printer;
            if (info.PaperSize != null)
                doc.DefaultPageSettings.PaperSize = info.PaperSize;
            if (info.Orientation != PrintOrientation.Auto)
                doc.DefaultPageSettings.Landscape = info.Orientation == PrintOrientation.Landscape;
            doc.DefaultPageSettings.Margins = new Margins(info.Margin.Left, info.Margin.Right, info.Margin.Top, info.Margin.Bottom);
            List<List<int>> rowPages = null, columnPages = null;
            int page = 0;
            doc.BeginPrint += (o, e) => page = 0;
            doc.PrintPage += (o, e) =>
            {
                // The page less the sheet's margins: Mono's MarginBounds of a landscape page takes the left
                // and right margins off its height, and its PageBounds stay upright.
                Rectangle bounds = e.PageBounds;
                if (info.Orientation == PrintOrientation.Landscape && bounds.Width < bounds.Height)
                    bounds.Size = new Size(bounds.Height, bounds.Width);
                bounds = Rectangle.FromLTRB(bounds.Left + info.Margin.Left, bounds.Top + info.Margin.Top, bounds.Right - info.Margin.Right, bounds.Bottom - info.Margin.Bottom);
                if (page == 0)
                {
                    int headerWidth = sheet.RowHeader.Visible ? (int)sheet.RowHeader.Columns[0].Width : 0;
                    int headerHeight = sheet.ColumnHeader.Visible ? sheet.ColumnHeader.RowCount * Row.DefaultHeight : 0;
                    rowPages = Pages(sheet.rows.Count, bounds.Height - headerHeight, i => sheet.rows[i].Visible ? (int)sheet.rows[i].Height : -1, i => sheet.rows[i].PageBreak);
                    columnPages = Pages(sheet.columns.Count, bounds.Width - headerWidth, i => (int)sheet.columns[i].Width, i => sheet.columns[i].PageBreak);
                }
                bool overFirst = info.PageOrder == PrintPageOrder.OverThenDown;
                // A printer page is drawn in 1/100 inch through points: Mono's printer page places and sizes
                // text rightly only in points. A preview page (a bitmap in pixels of 1/100 inch) keeps its
                // own unit, as there text drawn into a box through points is lost. Mono hands every printed
                // page the same Graphics, so each page gives back the state it found.
                GraphicsState state = e.Graphics.Save();
                if (!doc.PrintController.IsPreview)
                {
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    e.Graphics.ScaleTransform(0.72f, 0.72f);
                }
                e.Graphics.SetClip(bounds);
                Draw(e.Graphics, sheet, rowPages[overFirst ? page / columnPages.Count : page % rowPages.Count],
                    columnPages[overFirst ? page % columnPages.Count : page / rowPages.Count], bounds.Location, 1f, false);
                e.Graphics.Restore(state);
                e.HasMorePages = ++page < rowPages.Count * columnPages.Count;
            };
            if (!info.Preview)
            {
                doc.Print();
                return;
            }
            PrintPreviewShowingEventArgs args = new PrintPreviewShowingEventArgs(new PrintPreviewDialog { Document = doc });
            if (PrintPreviewShowing != null)
                PrintPreviewShowing(this, args);
            if (!args.Cancel)
                args.PreviewDialog.ShowDialog(FindForm());
        }

        /// <summary>Splits the shown rows or columns into pages that fit the room, also breaking where asked.</summary>
        private static List<List<int>> Pages(int count, int room, Func<int, int> size, Func<int, bool> breakBefore)
        {
            List<List<int>> pages = new List<List<int>> { new List<int>() };
            int used = 0;
            for (int i = 0; i < count; i++)
            {
                if (size(i) < 0)
                    continue;
                if (pages[pages.Count - 1].Count > 0 && (used + size(i) > room || breakBefore(i)))
                {
                    pages.Add(new List<int>());
                    used = 0;
                }
                pages[pages.Count - 1].Add(i);
                used += size(i);
            }
            return pages;
        }
        #endregion
    }
}
