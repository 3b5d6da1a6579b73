/*
 * Lays out a grid of text cells (ItiRect) that shows rows of the first spreadsheet sheet. Selected
 * sheet columns become grid columns and m_nNumRows sets the grid rows. The cells sit in
 * m_listLinkRect in row-major order, and two lists of cumulative boundaries give their positions.
 * BeginRow and Refresh copy sheet values into the cells and mirror them into formula-sheet cells
 * found by each cell's label. Resizing follows one path: the Region setter, mouse boundary drags
 * (IsMouseOnCrossLine, then ResizeTexture) and the column-sizing helpers all change the boundary
 * lists and then call UpdateCellRegion to move every cell. Legacy tagged text is read by
 * ParsingItiXML and ParsingItiXMLColumnData, and GeneralizeFontSize can give all auto-sized cells
 * one common font size.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Drawing;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.Objects
{
    /// <summary>
    /// Formatter serialization covers the lists and settings below. Fields marked NonSerialized
    /// hold drag and sizing state for the current session and are reset in OnDeserialized. Fields
    /// marked OptionalField let streams written without them still load, but their initializers do
    /// not run on load, so they keep the type default.
    /// </summary>
    [Serializable]
    class ItiTableLink : ItiDrawObject
    {
        #region Constructure & Destructure
        /// <summary>
        /// Smallest gap, in document units, that ResizeTexture keeps between a dragged boundary and
        /// its neighbouring boundary or the table edge; a move that would break it is ignored.
        /// </summary>
        public const float MiniDistance = 10.0f;

        /// <summary>
        /// Cumulative bottom edge of each grid row, measured from Region.Top, with one entry per
        /// row. Three rows 20 units high are stored as 20, 40, 60, and the last entry is the table
        /// height after UpdateCellRegion.
        /// </summary>
        public List<float> m_listHeight = new List<float>();
        /// <summary>
        /// Cumulative right edge of each grid column, measured from Region.Left, with one entry per
        /// entry of m_listSelectOrder; columns 40 and 60 wide are stored as 40, 100.
        /// </summary>
        public List<float> m_listWidth = new List<float>();
        /// <summary>
        /// Row-major cells: the cell for grid row r and column c is at r * m_listSelectOrder.Count
        /// + c. UpdateCellRegion lays them out only when the count equals columns times m_nNumRows.
        /// </summary>
        public List<ItiRect> m_listLinkRect = new List<ItiRect>();
        /// <summary>
        /// Pen width for the edge lines that Draw paints when m_bShowEdge is set.
        /// </summary>
        public int m_nWeightTextureLine = 1;
        /// <summary>
        /// When false, Draw paints no grid lines of its own, and each cell gets a grey edge whose
        /// alpha follows the edit state.
        /// </summary>
        public bool m_bShowEdge = false;
        public Color m_colorEdge = Color.FromArgb(255, 147, 147, 147);
        /// <summary>
        /// Gap between neighbouring cells. UpdateCellRegion shrinks each cell by half of it
        /// (integer division) on each side, so a gap of 5 takes 2 off each side and 4 off the
        /// width. It is also lowered when a column is too narrow.
        /// </summary>
        public int m_nTextureHorizoDistance = 0;
        /// <summary>
        /// Vertical counterpart of the horizontal gap, applied to cell heights in the same way.
        /// </summary>
        public int m_nTextureVerticDistance = 0;
        /// <summary>
        /// Number of grid rows. The constructor lowers it to the sheet's row count when the sheet
        /// has fewer than five rows.
        /// </summary>
        public int m_nNumRows = 5;
        public int m_nNumCols = 1;
        /// <summary>
        /// Sheet column indices that are available as fields. The constructor fills it from 1
        /// upward because sheet column 0 holds the per-row flag that BeginRow and Refresh test.
        /// RemoveColumns renumbers it.
        /// </summary>
        public List<int> m_listFieldOrder = new List<int>();
        /// <summary>
        /// Sheet column index shown in each grid column, in display order. Its count is the grid
        /// column count used everywhere for indexing into m_listLinkRect.
        /// </summary>
        public List<int> m_listSelectOrder = new List<int>();
        /// <summary>
        /// Print mode for BeginRow. On a single page, filling starts at _nBeginRow; on a multi-page
        /// document, only rows on the same page as _nBeginRow are used. Outside print mode, filling
        /// starts at sheet row 0.
        /// </summary>
        public bool m_bIsPrint = false;

        /// <summary>
        /// Auto-size limit flag that the setter below copies to the cells. The initializer reads
        /// the registry default only when the object is constructed.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        private Boolean _defaultfontsizeautolimit = ItiRegistry.Default.DefaultFontSizeUseState;

        /// <summary>
        /// Also copied into each cell when the object is cloned, because cells created later by
        /// RegulateItiRectCount do not receive it from here.
        /// </summary>
        public Boolean DefaultFontSizeAutoLimit
        {
            get
            {
                return _defaultfontsizeautolimit;
            }
            set
            {
                _defaultfontsizeautolimit = value;
                // Sets the flag on the cells that exist now; the stored field keeps the value for
                // later reads and clones.
                foreach (ItiRect itirt in m_listLinkRect)
                    itirt.DefaultFontSizeAutoLimit = _defaultfontsizeautolimit;
            }
        }

        /// <summary>
        /// Lower bound for automatic font sizing; it starts from the registry default and is copied
        /// to the cells by the setter below.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        private int _defaultfontsizeautomin = ItiRegistry.Default.DefaultFontSizeMin;

        public int DefaultFontSizeMin
        {
            get
            {
                return _defaultfontsizeautomin;
            }
            set
            {
                _defaultfontsizeautomin = value;
                // Copies the minimum to every current cell.
                foreach (ItiRect itirt in m_listLinkRect)
                    itirt.DefaultFontSizeMin = _defaultfontsizeautomin;
            }
        }

        /// <summary>
        /// Upper bound for automatic font sizing; it starts from the registry default and is copied
        /// to the cells by the setter below.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        private int _defaultfontsizeautomax = ItiRegistry.Default.DefaultFontSizeMax;

        public int DefaultFontSizeMax
        {
            get
            {
                return _defaultfontsizeautomax;
            }
            set
            {
                _defaultfontsizeautomax = value;
                // Copies the maximum to every current cell.
                foreach (ItiRect itirt in m_listLinkRect)
                    itirt.DefaultFontSizeMax = _defaultfontsizeautomax;
            }
        }

        /// <summary>
        /// True while a boundary drag preview is active; Draw then paints the line held in
        /// m_rtMovingCrossLine.
        /// </summary>
        [NonSerialized]
        public bool m_bIsMovingCrossLine = false;
        /// <summary>
        /// Preview line in document units, with zero width for a column boundary or zero height for
        /// a row boundary. Draw goes from its location to its opposite corner.
        /// </summary>
        [NonSerialized]
        public RectangleF m_rtMovingCrossLine = new RectangleF();

        /// <summary>
        /// Index into m_listWidth of the column boundary under the mouse or being dragged, or -1.
        /// IsMouseOnCrossLine sets it and ResizeTexture clears it when the drag ends.
        /// </summary>
        [NonSerialized]
        private int nFocusIdxX = -1;
        /// <summary>
        /// Index into m_listHeight of the row boundary under the mouse or being dragged, or -1; at
        /// most one of the two focus indices is set at a time.
        /// </summary>
        [NonSerialized]
        private int nFocusIdxY = -1;
        /// <summary>
        /// Screen-pixel rectangle of the drag preview line, built by ResizeTexture and reset to
        /// empty when the drag is applied.
        /// </summary>
        [NonSerialized]
        private Rectangle rtResizingLine = new Rectangle();
        /// <summary>
        /// Last mouse position that satisfied the MiniDistance limits. ResizeTexture falls back to
        /// it, so the preview line stays at the last valid place.
        /// </summary>
        [NonSerialized]
        private PointF ptOldMouse = new PointF();
        /// <summary>
        /// When true, the Region setter scales all boundaries with a new size, and Initialize sizes
        /// columns by text length. After deserialization it is forced back to true.
        /// </summary>
        [NonSerialized]
        public bool m_bCellSizeAuto = true;
        /// <summary>
        /// When true, the Region setter ignores size changes. A boundary drag then shifts all later
        /// boundaries, so the table grows or shrinks instead of the neighbouring cell.
        /// </summary>
        [NonSerialized]
        public bool m_bCellSizeFit = false;

        /// <summary>
        /// Whether the auto-sized cells share the smallest font size; OnSerializing may clear it
        /// before the object is written.
        /// </summary>
        [OptionalField(VersionAdded = 5)]
        protected Boolean _is_generalize_fontsize = false;

        public Boolean IsGeneralizedFontSize
        {
            get
            {
                return _is_generalize_fontsize;
            }
            // Calls GeneralizeFontSize only when the value changes, passing the new value
            // directly, so it does not matter that the field is stored afterwards.
            set
            {
                if (!(_is_generalize_fontsize == value))
                    GeneralizeFontSize(value);
                _is_generalize_fontsize = value;
            }
        }

        /// <summary>
        /// Uses the document's table sheet, or else the first sheet of the main window's spread, or
        /// the command-line spread when running from the command line. With no sheet the lists stay
        /// empty.
        /// </summary>
        public ItiTableLink(ItiDocument itiDoc) : base(itiDoc)
        {
            SheetView sheet = itiDoc.m_itiTable.m_sheet;
            if (sheet == null)
            {
                if (!ItiApp.IsProcessCommandLine)
                    sheet = ItiApp.MainFrame.GetSpread().Sheets[0];
                else
                    sheet = ItiApp.fpSpread.Sheets[0];
            }
            if (null == sheet) return;

            // A sheet with 4 columns gives field and select orders 1, 2, 3, so column 0 is never
            // shown as a field.
            int nCount = sheet.ColumnCount;
            for (int i = 1; i < nCount; i++)
            {
                m_listFieldOrder.Add(i);
                m_listSelectOrder.Add(i);
            }
            // A sheet with 3 rows gives a 3-row grid instead of the default 5.
            if (sheet.RowCount < 5)
            {
            	m_nNumRows = sheet.RowCount;
            }
        }

        #region IDisposable
        /// <summary>
        /// Destructure
        /// </summary>
        ~ItiTableLink()
        {
            // The finalizer only clears the lists; unlike Dispose it does not dispose the
            // individual cells.
            if (null != m_listFieldOrder) m_listFieldOrder.Clear();
            m_listFieldOrder = null;
            if (null != m_listHeight) m_listHeight.Clear();
            m_listHeight = null;
            if (null != m_listLinkRect) m_listLinkRect.Clear();
            m_listLinkRect = null;
            if (null != m_listSelectOrder) m_listSelectOrder.Clear();
            m_listSelectOrder = null;
            if (null != m_listWidth) m_listWidth.Clear();
            m_listWidth = null;
        }

        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls do nothing. The disposing argument is not
            // checked, so every call that gets here disposes each cell and drops all five lists.
            if (!disposed)
            {
                if (null != m_listFieldOrder) m_listFieldOrder.Clear();
                m_listFieldOrder = null;
                if (null != m_listHeight) m_listHeight.Clear();
                m_listHeight = null;
                if (null != m_listLinkRect)
                {
                    // Each cell owns resources of its own, so each is disposed before the list is
                    // cleared.
                    for (int i = 0; i < m_listLinkRect.Count; i++)
                        m_listLinkRect[i].Dispose();
                    m_listLinkRect.Clear();
                    m_listLinkRect = null;
                }
                if (null != m_listSelectOrder) m_listSelectOrder.Clear();
                m_listSelectOrder = null;
                if (null != m_listWidth) m_listWidth.Clear();
                m_listWidth = null;

                disposed = true;
            }
        }
        #endregion

        #endregion

        #region Serializable - OptionalField handling
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
        }

        /// <summary>
        /// Restores state that formatter serialization does not carry: the document link, an object
        /// index, a default name, the cell links and the session-only flags.
        /// </summary>
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            // Reattaches to the current document: the tab document in command-line mode, otherwise
            // the main window's document.
            if (null == m_pDocument)
                m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;

            // An index of -1 means none was assigned, so a free index for this type is requested
            // from the document.
            if (-1 == Index)
                Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiTableLink));

            // An empty name is replaced by the entry at position 4 of the shared default-name
            // array.
            if ("" == Name)
                Name = ItiDrawObject.ObjectDefaultNameArrray[4];
            foreach (ItiRect itirt in m_listLinkRect)
            {
                // Each cell gets the same document. In GUI mode cell indices are reset to -1, and
                // each cell follows the table's font-generalizing flag.
                itirt.m_pDocument = m_pDocument;
                if (!ItiApp.IsProcessCommandLine)
                    itirt.Index = -1;
                itirt.IsGeneralizedFontSize = _is_generalize_fontsize;
            }

            // These NonSerialized fields come back as false, so the sizing modes are set
            // explicitly: proportional scaling on and fit mode off.
            m_bCellSizeAuto = true;
            m_bCellSizeFit = false;
            // The first cell stands for the whole list; when it has no label, every cell label is
            // rebuilt from the current sheet headers.
            if (null == m_listLinkRect[0].m_TableCellLabel || "" == m_listLinkRect[0].m_TableCellLabel)
                AssignCellLabel();
            nFocusIdxX = -1;
            nFocusIdxY = -1;
            // Size and center are rebuilt from Region with negative extents normalised, so a
            // region from (100, 50) with size (-40, 20) gets center (80, 60).
            _szfsize = new SizeF(Math.Abs(Region.Width), Math.Abs(Region.Height));
            _ptfcenter = new PointF(Math.Min(Region.Left, Region.Right) + _szfsize.Width * 0.5F, Math.Min(Region.Top, Region.Bottom) + _szfsize.Height * 0.5F);

            m_bIsMovingCrossLine = false;
        }

        /// <summary>
        /// Before writing, font generalizing is switched off if any cell is not auto-sized. The
        /// live object keeps that change after serialization.
        /// </summary>
        [OnSerializing]
        void OnSerializing(StreamingContext context)
        {
            bool isAutofsize = true;
            foreach (ItiRect itirt in m_listLinkRect)
            {
                if (!itirt.FontAutoSize)
                {
                    isAutofsize = false;
                    break;
                }
            }
            if (!isAutofsize && _is_generalize_fontsize)
                _is_generalize_fontsize = false;
        }

        [OnSerialized]
        void OnSerialized(StreamingContext context)
        {
        }
        #endregion

        #region Properties
        public override bool CanRotate
        {
            get { return false; }
        }

        public override bool MustGenerateRegionChange
        {
            get { return true; }
        }

        /// <summary>
        /// One unit per cell in each direction, so a grid of 10 cells cannot be smaller than 10 by
        /// 10.
        /// </summary>
        public override SizeF MinimumSize()
        {
            return new SizeF(m_listLinkRect.Count, m_listLinkRect.Count);
        }

        /// <summary>
        /// Every resize and move of the table goes through this setter. It clamps and normalises
        /// the new rectangle, scales the boundary lists if allowed, stores the rectangle, and lays
        /// out the cells again.
        /// </summary>
        public override RectangleF Region
        {
            get { return _Position; }
            set
            {
                // Each column and row needs at least one unit, so with 3 columns a requested width
                // of 2 becomes 3; a negative width is compared by its magnitude.
                SizeF szMin = new SizeF(0, 0);
                szMin.Width = m_listWidth.Count;
                szMin.Height = m_listHeight.Count;
                if (Math.Abs(value.Width) < szMin.Width) value.Width = szMin.Width;
                if (Math.Abs(value.Height) < szMin.Height) value.Height = szMin.Height;
                // Normalises a rectangle given with negative width or height into one with a
                // top-left corner and positive size.
                RectangleF rtNew = new RectangleF(Math.Min(value.Left, value.Right), Math.Min(value.Top, value.Bottom), Math.Abs(value.Width), Math.Abs(value.Height));
                try
                {
                    // Scaling only applies when there is an earlier non-empty position to compare
                    // with; the first assignment just stores the rectangle.
                    if (null != m_listWidth && null != m_listHeight && !_Position.IsEmpty)
                    {
                        // A locked table ignores the new rectangle completely, including its
                        // location.
                        if (SetLockRegion) return;
                        // In fit mode the table size comes from the boundaries, so a rectangle
                        // with a new size is refused; a pure move gets through.
                        if (m_bCellSizeFit && (_Position.Width != rtNew.Width || _Position.Height != rtNew.Height)) return;
                        float fRate = 1.0f;
                        if (m_bCellSizeAuto)
                        {
                            // Boundaries scale with the size ratio. Widening from 100 to 150 gives
                            // 1.5, so boundaries 40, 100 become 60, 150 and every column keeps its
                            // share.
                            fRate = rtNew.Width / _Position.Width;
                            for (int i = 0; i < m_listWidth.Count; i++) m_listWidth[i] = m_listWidth[i] * fRate;
                            fRate = rtNew.Height / _Position.Height;
                            for (int i = 0; i < m_listHeight.Count; i++) m_listHeight[i] = m_listHeight[i] * fRate;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ItiApp.WriteEVNETECLogFile(ex.ToString());
                }
                finally
                {
                }
                // Old size is kept so font generalizing below runs only on a real two-dimensional
                // resize.
                float fOldWidth = _Position.Width;
                float fOldHeight = _Position.Height;
                _Position = rtNew;
                _szfsize = new SizeF(Math.Abs(_Position.Width), Math.Abs(_Position.Height));
                _ptfcenter = new PointF(Math.Min(_Position.Left, _Position.Right) + Math.Abs(_szfsize.Width) / 2, Math.Min(_Position.Top, _Position.Bottom) + Math.Abs(_szfsize.Height) / 2);
                // UpdateCellRegion later sets the size back to the last boundaries. Without the
                // scaling above, a resize then keeps only the change of location.
                if (null != m_listWidth && null != m_listHeight && m_listWidth.Count > 0 && m_listHeight.Count > 0 && !_Position.IsEmpty)
                {
                    UpdateCellRegion(false);
                    // Fonts are generalized again only when width and height both changed by more
                    // than 0.1; a move or one-axis resize leaves them alone.
                    if (_is_generalize_fontsize && Math.Abs(fOldHeight - _Position.Height) > 0.1 && Math.Abs(fOldWidth - _Position.Width) > 0.1)
                        GeneralizeFontSize(_is_generalize_fontsize);
                }
            }
        }

        /// <summary>
        /// Row index kept for the property sheet; stored as is, copied by Clone, and -1 by default.
        /// </summary>
        public int PrpTableLinkRowIndex
        {
            get { return nPrpTableLinkRowIndex; }
            set { nPrpTableLinkRowIndex = value; }
        }

        private int nPrpTableLinkRowIndex = -1;

        private int _nBeginRow = 0;
        /// <summary>
        /// Setting this property refreshes the whole grid from the sheet: it takes rows whose
        /// column-0 flag is true, fills one grid row per sheet row, and blanks grid rows left over
        /// after the sheet ends.
        /// </summary>
        public int BeginRow
        {
            get { return _nBeginRow; }
            set
            {
                // Clamped to the last row of the active sheet, so 50 on a 10-row sheet stores 9;
                // the value is also published on ItiApp.
                if (!ItiApp.IsProcessCommandLine)
                    _nBeginRow = Math.Min(ItiApp.MainFrame.GetSpread().ActiveSheet.Rows.Count - 1, value);
                else
                    _nBeginRow = Math.Min(ItiApp.fpSpread.ActiveSheet.Rows.Count - 1, value);
                ItiApp.m_nBeginRow = _nBeginRow;
                int pageNum = 0;
                bool bFlowPage = m_pDocument.IsMultiPage();
                int idx;
                ItiRect itiRT = null;
                string strValue;
                int selCount = m_listSelectOrder.Count;

                // Without a document table nothing is filled, although the clamped value has
                // already been stored.
                if (null == m_pDocument || null == m_pDocument.m_itiTable) return;
                SheetView sheet = null;
                if (!ItiApp.IsProcessCommandLine)
                    sheet = ItiApp.MainFrame.GetSpread().Sheets[0];
                else
                    sheet = ItiApp.fpSpread.Sheets[0];
                int nCountColTable = sheet.ColumnCount;
                int nCountRowTable = sheet.RowCount;
                // Formula sheet whose cells mirror the grid values, found through each cell's
                // label.
                SheetView sh = null;
                if (!ItiApp.IsProcessCommandLine)
                    sh = ItiApp.MainFrame.SheetForFormula;
                else
                    sh = ItiApp.fpSheetForFormula;
                try
                {
                    // Cells need regulating when the grid asks for more rows than the sheet has or
                    // for more columns than the sheet offers.
                    bool is_valid = (m_nNumRows > nCountRowTable || selCount > nCountColTable) ? true : false;

                    if (bFlowPage && m_bIsPrint)
                    {
                        pageNum = m_pDocument.GetPageNum(_nBeginRow);
                    }

                    // When the selection covers all sheet columns, it is cut to ColumnCount - 1
                    // entries and the widths are spread evenly: width 300 with 3 columns left
                    // gives 100, 200, 300.
                    if (selCount >= nCountColTable)
                    {
                        m_listSelectOrder.RemoveRange(nCountColTable - 1, m_listSelectOrder.Count - nCountColTable + 1);
                        selCount = m_listSelectOrder.Count;
                        float fWidth = (selCount == 0) ? 0 : Region.Width / m_listSelectOrder.Count;
                        m_listWidth.Clear();
                        for (int i = 0; i < selCount; i++)
                        {
                            m_listWidth.Add((i + 1) * fWidth);
                        }
                    }
                    if (is_valid)
                    {
                        RegulateItiRectCount();
                        UpdateCellRegion(false);
                    }
                    int nCurrRowIndex;
                    // Only single-page printing starts at the chosen row; the screen and
                    // multi-page printing scan from row 0.
                    if (m_bIsPrint && !bFlowPage)
                        nCurrRowIndex = _nBeginRow;
                    else
                        nCurrRowIndex = 0;

                    // nCurrRowIndex walks sheet rows and nRowIndex counts grid rows filled. The
                    // loop ends once every grid row has been filled or blanked.
                    for (int nRowIndex = 0; nRowIndex < m_nNumRows; )
                    {
                        // A sheet row is used only if it exists, is visible, and has a non-null
                        // column-0 value that casts to true.
                        if ((nCurrRowIndex < nCountRowTable) && sheet.GetRowVisible(nCurrRowIndex) && (null != sheet.GetValue(nCurrRowIndex, 0)) && ((bool)sheet.GetValue(nCurrRowIndex, 0)))
                        {
                            // When printing a multi-page document, rows on other pages are passed
                            // over; otherwise every qualifying row fills the next grid row.
                            if (!((bFlowPage && m_bIsPrint)) || (m_bIsPrint && bFlowPage && m_pDocument.GetPageNum(nCurrRowIndex) == pageNum))
                            {
                                for (int i = 0; i < selCount; i++)
                                {
                                    idx = nRowIndex * selCount + i;
                                    itiRT = m_listLinkRect[idx];
                                    itiRT.NoLinkData = false;
                                    string label = itiRT.m_TableCellLabel;
                                    // The formula cell is addressed by the label without its "t".
                                    // Replace drops every lowercase t in the label, not only the
                                    // first character, and the lookup gives null when no such cell
                                    // exists.
                                    FarPoint.Win.Spread.Cell cell = sh.Cells[label.Replace("t", "")];

                                    // A select index past the sheet's columns gives an empty
                                    // value.
                                    if (m_listSelectOrder[i] >= nCountColTable)
                                        strValue = "";
                                    else
                                        strValue = Convert.ToString(sheet.GetValue(nCurrRowIndex, m_listSelectOrder[i]));

                                    if (itiRT.Trim)
                                        strValue = strValue.Trim();
                                    // A non-zero NumericConvertState converts the digits in the
                                    // value, and the number is passed to
                                    // ConvertNumberToHalfOrFull.
                                    if (0 != (int)itiRT.NumericConvertState)
                                        strValue = ItiRect.ConvertNumberToHalfOrFull(strValue, (int)itiRT.NumericConvertState);
                                    // The first grid row keeps its own cells and receives only the
                                    // row index and text.
                                    if (nRowIndex == 0)
                                    {
                                        itiRT.TableRowIndex = nCurrRowIndex;
                                        itiRT.TextFormat = itiRT.UnifiedTextFormat(strValue);
                                    }
                                    else
                                    {
                                        // Each later cell is replaced by a clone of the cell
                                        // above, keeping only its own region, label and index -1.
                                        // This copies the first row's formatting to every row.
                                        ItiRect preRect = m_listLinkRect[(nRowIndex - 1) * selCount + i];
                                        if (null == preRect)
                                        {
                                            itiRT.TableRowIndex = nCurrRowIndex;
                                            itiRT.TextFormat = itiRT.UnifiedTextFormat(strValue);
                                        }
                                        else
                                        {
                                            RectangleF rtTemp = itiRT.Region;
                                            itiRT = (ItiRect)preRect.Clone();
                                            itiRT.TableRowIndex = nCurrRowIndex;

                                            itiRT.Index = -1;
                                            itiRT.Center = new PointF(Math.Min(rtTemp.Left, rtTemp.Right) + Math.Abs(rtTemp.Width) * 0.5F, Math.Min(rtTemp.Top, rtTemp.Bottom) + Math.Abs(rtTemp.Height) * 0.5F);
                                            itiRT.Size = new SizeF(Math.Abs(rtTemp.Width), Math.Abs(rtTemp.Height));
                                            itiRT.TextFormat = itiRT.UnifiedTextFormat(strValue);
                                            itiRT.IsPrinted = true;
                                            itiRT.m_TableCellLabel = label;
                                            m_listLinkRect[idx] = itiRT;
                                        }
                                    }
                                    // RemoveFormatNumber decides what the formula cell gets: on
                                    // success the cleaned string as both text and value, otherwise
                                    // 0.
                                    if (cell != null)
                                    {
                                        if (ItiRect.RemoveFormatNumber(ref strValue, itiRT.m_bIsNumber))
                                        {
                                            cell.Text = strValue;
                                            cell.Value = strValue;
                                        }
                                        else
                                        {
                                            cell.Text = "0";
                                            cell.Value = 0;
                                        }
                                    }
                                }
                                nRowIndex++;
                            }
                        }
                        // After the last sheet row, each remaining grid row is marked NoLinkData,
                        // emptied, and its formula cell text set to "0". Each pass then adds one
                        // grid row until the loop ends.
                        if (nCurrRowIndex >= nCountRowTable)
                        {
                            for (int i = 0; i < selCount; i++)
                            {
                                idx = nRowIndex * selCount + i;
                                itiRT = m_listLinkRect[idx];
                                itiRT.TableRowIndex = nCurrRowIndex;
                                itiRT.NoLinkData = true;
                                var cell = sh.Cells[itiRT.m_TableCellLabel.Replace("t", "")];
                                itiRT.TextFormat = itiRT.UnifiedTextFormat("");
                                if (null != cell)
                                    cell.Text = "0";
                            }
                            nRowIndex++;
                        }
                        else
                            nCurrRowIndex++;
                    }
                    // Labels are rebuilt in case RegulateItiRectCount or the trimming above
                    // changed the layout.
                    AssignCellLabel();

                    if (_is_generalize_fontsize)
                        GeneralizeFontSize(_is_generalize_fontsize);
                }
                catch (Exception ex)
                {
                    ItiApp.WriteEVNETECLogFile(ex.ToString());
                }
                finally
                {
                }
            }
        }

        public override bool IsNoBackColor
        {
            get
            {
                // The first cell stands for all; with no cells the registry default is returned.
                if (m_listLinkRect.Count > 0)
                    return m_listLinkRect[0].IsNoBackColor;
                else
                    return ItiRegistry.Default.NoBackColor;
            }
            set
            {
                // With no cells the value is dropped rather than stored.
                if (m_listLinkRect.Count < 1) return;
                foreach (ItiRect itiRt in m_listLinkRect)
                {
                    itiRt.IsNoBackColor = value;
                }
            }
        }

        /// <summary>
		/// ブック枠の外の値を印刷するか否か
		/// </summary>
		public bool NoBackInPrint
		{
			// The first cell's flag stands for all cells, with the registry default when there are
			// no cells.
			get
			{
                if (m_listLinkRect.Count > 0)
                    return m_listLinkRect[0].m_bNoBackInPrint;
                else
                    return ItiRegistry.Default.NoBackInPrint;
			}
			set
			{
                // With no cells nothing is stored.
                if (m_listLinkRect.Count < 1) return;
                foreach (ItiRect itiRt in m_listLinkRect)
                {
                    itiRt.m_bNoBackInPrint = value;
                }
			}
		}

        /// <summary>
        /// Get or set moving state
        /// </summary>
        public override bool SetCopying
        {
            get { return m_bCopying; }
            // The copying state is pushed to every cell so they draw consistently while the table
            // is copied.
            set { m_bCopying = value; foreach (ItiRect itiRt in m_listLinkRect) itiRt.SetCopying = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds a new table through the constructor, which first fills the orders from the sheet;
        /// the lists are then cleared and overwritten with this table's values.
        /// </summary>
        public override object Clone()
        {
            ItiTableLink itiT = null;
            if (null == m_pCloneDocument)
                itiT = new ItiTableLink(m_pDocument);
            else
                itiT = new ItiTableLink(m_pCloneDocument);
            // Copy all members
            if (ItiApp.bNoIncreaseIndex)
                itiT.Index = Index;
            itiT.Name = Name;
            if (m_bPreserveID)
                itiT.ID = ID;
            itiT.SetPreview = SetPreview;
            itiT.m_bCopying = m_bCopying;
            itiT.SetLockRate = SetLockRate;
            itiT.SetLockRegion = SetLockRegion;
            itiT.fObjectHW = fObjectHW;
            itiT._ptfcenter = _ptfcenter;
            itiT._szfsize = _szfsize;
            itiT._fcurl = _fcurl;
            itiT.m_nTransparent = m_nTransparent;
            itiT.IsNoBackColor = IsNoBackColor;
            itiT._is_printed = _is_printed;
            itiT.SetSelection = SetSelection;

            //Clone all listvalue
            itiT.m_listHeight.Clear();
            itiT.m_listHeight.AddRange(m_listHeight);
            itiT.m_listWidth.Clear();
            itiT.m_listWidth.AddRange(m_listWidth);
            itiT.m_listFieldOrder.Clear();
            itiT.m_listFieldOrder.AddRange(m_listFieldOrder);
            itiT.m_listSelectOrder.Clear();
            itiT.m_listSelectOrder.AddRange(m_listSelectOrder);

            // Copy value type members
            itiT.m_nNumRows = m_nNumRows;
            itiT._nBeginRow = _nBeginRow;
            itiT.m_nWeightTextureLine = m_nWeightTextureLine;
            itiT.m_bShowEdge = m_bShowEdge;
            itiT.m_colorEdge = m_colorEdge;
            itiT.m_nTextureHorizoDistance = m_nTextureHorizoDistance;
            itiT.m_nTextureVerticDistance = m_nTextureVerticDistance;
            itiT.m_bCellSizeAuto = m_bCellSizeAuto;
            itiT.m_bCellSizeFit = m_bCellSizeFit;
            itiT.m_bIsMovingCrossLine = m_bIsMovingCrossLine;
            itiT.m_rtMovingCrossLine = m_rtMovingCrossLine;
            itiT.nFocusIdxX = nFocusIdxX;
            itiT.nFocusIdxY = nFocusIdxY;
            itiT.rtResizingLine = rtResizingLine;
            itiT.ptOldMouse = ptOldMouse;

            itiT._Position = _Position;
            itiT.PrpTableLinkRowIndex = nPrpTableLinkRowIndex;
            itiT._is_generalize_fontsize = _is_generalize_fontsize;

            // All reference type members support Clone or IClonable.
            foreach (ItiRect itirt in m_listLinkRect)
            {
                itirt.m_pCloneDocument = m_pCloneDocument;
                itirt.m_bPreserveID = m_bPreserveID;
                itiT.m_listLinkRect.Add((ItiRect)itirt.Clone());
            }
            itiT.m_bIsPrint = m_bIsPrint;
            // Font limits are not part of the cell clones made here, so they are applied to the
            // new cells from this table's fields.
            foreach (ItiRect itirt in itiT.m_listLinkRect)
            {
                itirt.DefaultFontSizeAutoLimit = _defaultfontsizeautolimit;
                itirt.DefaultFontSizeMin = _defaultfontsizeautomin;
                itirt.DefaultFontSizeMax = _defaultfontsizeautomax;
            }
            // Both settings apply to one clone only and are cleared on the source afterwards.
            m_pCloneDocument = null;
            itiT.EndResize();
            m_bPreserveID = false;

            return itiT;
        }

        /// <summary>
        /// Draw background rects.
        /// </summary>
        /// <param name="sender">Document to draw</param>
        /// <param name="graphics">Graphic handler</param>
        public override void Draw(object sender, System.Drawing.Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
        {
            // An empty region draws nothing and leaves the graphics state untouched.
            if (Region.IsEmpty)
                return;
            // A container keeps the unit and transform changes below from reaching the caller; it
            // is closed at the end.
            System.Drawing.Drawing2D.GraphicsContainer graphicsContainer = graphics.BeginContainer();

            if (!ItiDocument.DisplaySystemPixelUnit)
                graphics.PageUnit = GraphicsUnit.Point;
            else
                graphics.PageUnit = GraphicsUnit.Pixel;
            // On screen the zoom is undone, the origin moved by half the background image size,
            // and the zoom applied again. Cells are drawn with that move taken out, and the grid
            // lines with it in place.
            if (!bprint)
            {
                if (!ItiDocument.DisplaySystemPixelUnit)
                    graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_fZoom, 1.0f / ItiApp.MainFrame.Document.m_fZoom);
                else
                    graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_fZoom, 1.0f / ItiApp.MainFrame.Document.m_fZoom);
                graphics.AppendTranslate(ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.BackgroundImage.Height / 2);
                if (!ItiDocument.DisplaySystemPixelUnit)
                    graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                else
                    graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
            }

            // A table without cells is drawn as a green placeholder with a grey border:
            // translucent while being created, solid otherwise.
            if (m_listLinkRect.Count < 1)
            {
                Color color = m_bIsCreating ? Color.FromArgb(200, 0, 255, 0) : Color.Green;
                SolidBrush srb = new SolidBrush(color);

                graphics.FillRectangle(srb, Region);
                Pen aPen = new Pen(Color.FromArgb(255, 147, 147, 147));
                graphics.DrawRectangle(aPen, Region.X, Region.Y, Region.Width, Region.Height);
                srb.Dispose(); srb = null;
            }

            #region d rect
            // Alpha 200 marks the table as being moved or created (or selected in a group being
            // moved); 255 is normal drawing.
            int nEditState = 255;
            if ((!m_bIsCreating && !m_bIsMovingCrossLine) ?
                ((!rtOldRegion.Location.IsEmpty || !rtOldRegion.Size.IsEmpty) ? SetSelection : false) : true)       // move rect
            {
                nEditState = 200;
            }
            else if (null != m_itiGroupParent && (!m_itiGroupParent.OldRegion.Location.IsEmpty || !rtOldRegion.Size.IsEmpty) ?
                m_itiGroupParent.SetSelection : false)
            {
                nEditState = 200;
            }
            if (!bprint)
            {
                graphics.TranslateTransform(-ItiApp.MainFrame.Document.BackgroundImage.Width / 2,
                                   -ItiApp.MainFrame.Document.BackgroundImage.Height / 2,
                                   System.Drawing.Drawing2D.MatrixOrder.Append);
            }
            // Each cell takes on the table's lock, selection and copy state before drawing. With
            // edges hidden, each cell gets a grey edge with the edit-state alpha.
            for (int i = 0; i < m_listLinkRect.Count; i++)
            {
                m_listLinkRect[i].m_bIsCellAndMoving = nEditState < 255;
                m_listLinkRect[i].SetLockRegion = SetLockRegion;
                m_listLinkRect[i].SetSelection = SetSelection;
                m_listLinkRect[i].SetCopying = SetCopying;
                m_listLinkRect[i].EdgeColor = m_bShowEdge ?
                    m_colorEdge : Color.FromArgb(nEditState, 147, 147, 147);
                m_listLinkRect[i].Draw(sender, graphics, bprint, bPDF, bSelfPrint);
            }
            if (!bprint)
            {
                graphics.TranslateTransform(ItiApp.MainFrame.Document.BackgroundImage.Width / 2,
                                   ItiApp.MainFrame.Document.BackgroundImage.Height / 2,
                                   System.Drawing.Drawing2D.MatrixOrder.Append);
            }
            #endregion
            // When drawing itself for print, the origin moves to the region's top-left so the
            // table lands at the origin.
            if(bSelfPrint)
                graphics.AppendTranslate(-Region.Left, -Region.Top);
            #region draw background line and background rect.
            // Grid lines are drawn for every column boundary, including the last one at the right
            // edge, and for every row boundary except the last. The outer rectangle then closes
            // the bottom.
            if (m_bShowEdge)
            {
                Pen aPen;
                // A locked table shows red lines on screen; in print the edge colour is used.
                if (!SetLockRegion || bprint)
                    aPen = new Pen(Color.FromArgb(nEditState, m_colorEdge.R, m_colorEdge.G, m_colorEdge.B), m_nWeightTextureLine);
                else
                    aPen = new Pen(Color.FromArgb(nEditState, 255, 0, 0), m_nWeightTextureLine);
                // Non-PDF print scales the transform by the print scale. Coordinates are
                // multiplied by it, or divided when the background image is printed, and the scale
                // is removed after the lines.
                if (bprint && !bPDF)
                    graphics.ScaleTransform(ItiApp.MainFrame.Document.m_szfPrintScale.Width, ItiApp.MainFrame.Document.m_szfPrintScale.Height, System.Drawing.Drawing2D.MatrixOrder.Append);

                for (int i = 0; i < m_listWidth.Count; i++)
                {
                    if (bprint && !bPDF)
                    {
                        if (!ItiApp.MainFrame.Document.m_bPrintBackImage)
                            graphics.DrawLine(aPen, (Region.Left + m_listWidth[i]) * ItiApp.MainFrame.Document.m_szfPrintScale.Width, Region.Top * ItiApp.MainFrame.Document.m_szfPrintScale.Height, (Region.Left + m_listWidth[i]) * ItiApp.MainFrame.Document.m_szfPrintScale.Width, Region.Bottom * ItiApp.MainFrame.Document.m_szfPrintScale.Height);
                        else
                            graphics.DrawLine(aPen, (Region.Left + m_listWidth[i]) / ItiApp.MainFrame.Document.m_szfPrintScale.Width, Region.Top / ItiApp.MainFrame.Document.m_szfPrintScale.Height, (Region.Left + m_listWidth[i]) / ItiApp.MainFrame.Document.m_szfPrintScale.Width, Region.Bottom / ItiApp.MainFrame.Document.m_szfPrintScale.Height);
                    }
                    else
                        graphics.DrawLine(aPen,new PointF(Region.Left + m_listWidth[i], Region.Top), new PointF(Region.Left + m_listWidth[i], Region.Bottom));
                }
                for (int i = 0; i < m_listHeight.Count - 1; i++)
                {
                    if (bprint && !bPDF)
                    {
                        if (!ItiApp.MainFrame.Document.m_bPrintBackImage)
                            graphics.DrawLine(aPen, Region.Left * ItiApp.MainFrame.Document.m_szfPrintScale.Width, (Region.Top + m_listHeight[i]) * ItiApp.MainFrame.Document.m_szfPrintScale.Height, Region.Right * ItiApp.MainFrame.Document.m_szfPrintScale.Width, (Region.Top + m_listHeight[i]) * ItiApp.MainFrame.Document.m_szfPrintScale.Height);
                        else
                            graphics.DrawLine(aPen, Region.Left / ItiApp.MainFrame.Document.m_szfPrintScale.Width, (Region.Top + m_listHeight[i]) / ItiApp.MainFrame.Document.m_szfPrintScale.Height, Region.Right / ItiApp.MainFrame.Document.m_szfPrintScale.Width, (Region.Top + m_listHeight[i]) / ItiApp.MainFrame.Document.m_szfPrintScale.Height);
                    }
                    else
                        graphics.DrawLine(aPen, new PointF(Region.Left, Region.Top + m_listHeight[i]), new PointF(Region.Right, Region.Top + m_listHeight[i]));
                }
                if (bprint && !bPDF)
                {
                    if (!ItiApp.MainFrame.Document.m_bPrintBackImage)
                        graphics.DrawRectangle(aPen, Region.X * ItiApp.MainFrame.Document.m_szfPrintScale.Width, Region.Y * ItiApp.MainFrame.Document.m_szfPrintScale.Height, Region.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width, Region.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height);
                    else
                        graphics.DrawRectangle(aPen, Region.X / ItiApp.MainFrame.Document.m_szfPrintScale.Width, Region.Y / ItiApp.MainFrame.Document.m_szfPrintScale.Height, Region.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width, Region.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height);
                }
                else
                    graphics.DrawRectangle(aPen, Region.X, Region.Y, Region.Width, Region.Height);

                if (bprint && !bPDF)
                    graphics.ScaleTransform(1.0f / ItiApp.MainFrame.Document.m_szfPrintScale.Width, 1.0f / ItiApp.MainFrame.Document.m_szfPrintScale.Height, System.Drawing.Drawing2D.MatrixOrder.Append);

                aPen.Dispose(); aPen = null;
            }

            // Draws the drag preview line from the stored rectangle's location to its far corner;
            // on screen it is drawn in black.
            if (m_bIsMovingCrossLine)
            {
                Pen aPen;
                if (m_bShowEdge && (!SetLockRegion || bprint))
                    aPen = new Pen(Color.FromArgb(m_colorEdge.R, m_colorEdge.G, m_colorEdge.B));
                else if (m_bShowEdge && SetLockRegion && !bprint)
                    aPen = new Pen(Color.FromArgb(nEditState, 255, 0, 0));
                else
                    aPen = new Pen(Color.FromArgb(nEditState, 147, 147, 147));
                if (bprint && !bPDF)
                {
                    if (!ItiApp.MainFrame.Document.m_bPrintBackImage)
                        graphics.DrawLine(aPen, m_rtMovingCrossLine.Location.X * ItiApp.MainFrame.Document.m_szfPrintScale.Width, m_rtMovingCrossLine.Location.Y * ItiApp.MainFrame.Document.m_szfPrintScale.Height, (m_rtMovingCrossLine.Left + m_rtMovingCrossLine.Width) * ItiApp.MainFrame.Document.m_szfPrintScale.Width, (m_rtMovingCrossLine.Top + m_rtMovingCrossLine.Height) * ItiApp.MainFrame.Document.m_szfPrintScale.Height);
                    else
                        graphics.DrawLine(aPen, m_rtMovingCrossLine.Location.X / ItiApp.MainFrame.Document.m_szfPrintScale.Width, m_rtMovingCrossLine.Location.Y / ItiApp.MainFrame.Document.m_szfPrintScale.Height, (m_rtMovingCrossLine.Left + m_rtMovingCrossLine.Width) / ItiApp.MainFrame.Document.m_szfPrintScale.Width, (m_rtMovingCrossLine.Top + m_rtMovingCrossLine.Height) / ItiApp.MainFrame.Document.m_szfPrintScale.Height);
                }
                else
                    graphics.DrawLine(Pens.Black, m_rtMovingCrossLine.Location, new PointF(m_rtMovingCrossLine.Left + m_rtMovingCrossLine.Width, m_rtMovingCrossLine.Top + m_rtMovingCrossLine.Height));

                aPen.Dispose(); aPen = null;
            }
            #endregion

            graphics.EndContainer(graphicsContainer);
        }

        /// <summary>
        /// Test whether the mouse is on the resize line
        /// </summary>
        /// <param name="ptMouse">Specifies a position by the mouse point</param>
        /// <returns>Specifies true if the mouse is on a resize line.</returns>
        public bool IsMouseOnCrossLine(PointF ptMouse, ref Cursor cursor)
        {
            // While the left button is held on a focused boundary, the split cursor is kept and
            // true is returned, so a drag continues even when the mouse leaves the line.
            if (-1 != nFocusIdxX)
            {
                if (MouseButtons.Left == Control.MouseButtons)
                {
                    cursor = Cursors.VSplit;
                    return true;
                }
            }
            if (-1 != nFocusIdxY)
            {
                if (MouseButtons.Left == Control.MouseButtons)
                {
                    cursor = Cursors.HSplit;
                    return true;
                }
            }

            // With the button held and no boundary focused, any focus is cleared; hit testing
            // below only runs with the button up.
            if (MouseButtons.Left == Control.MouseButtons)
            {
                nFocusIdxX = -1;
                nFocusIdxY = -1;
                return false;
            }
            // The last column boundary is the right edge and is skipped. With boundaries 40, 100,
            // Region.Left 10 and mouse X 52, the gap to 40 is 2, so boundary 0 gets focus.
            for (int i = 0; i < m_listWidth.Count - 1; i++)
            {
                if (Math.Abs(m_listWidth[i] - (ptMouse.X - Region.Left)) < 5)
                {
                    cursor = Cursors.VSplit;
                    nFocusIdxX = i;
                    return true;
                }
            }
            nFocusIdxX = -1;
            // Row boundaries are checked the same way, again skipping the last one at the bottom
            // edge, within 5 units of the mouse.
            for (int i = 0; i < m_listHeight.Count - 1; i++)
            {
                if (Math.Abs(m_listHeight[i] - (ptMouse.Y - Region.Top)) < 5)
                {
                    cursor = Cursors.HSplit;
                    nFocusIdxY = i;
                    return true;
                }
            }
            nFocusIdxY = -1;
            return false;
        }

        /// <summary>
        /// Resize this object crors lines.
        /// </summary>
        /// <param name="sender">Parent window</param>
        /// <param name="ptMouse">The change mouse position</param>
        /// <param name="bChangeSize">Apply crors line to the object when this paramet is true</param>
        internal void ResizeTexture(object sender, PointF ptMouse, bool bChangeSize)
        {
            // The mouse position is first checked against the limits; a position that breaks them
            // falls back to the last accepted one.
            PointF ptTemp = ptMouse;
            if (-1 != nFocusIdxX)
            {
                // A column boundary may not come within MiniDistance of the left edge (first
                // boundary), the right edge (last boundary) or its neighbouring boundaries.
                if ((0 == nFocusIdxX && Region.X + MiniDistance > ptTemp.X) ||
                    (nFocusIdxX == m_listWidth.Count - 1 && Region.Right - MiniDistance < ptTemp.X) ||
                    (nFocusIdxX > 0 && m_listWidth[nFocusIdxX - 1] + MiniDistance > ptTemp.X - Region.X) ||
                    ((nFocusIdxX < m_listWidth.Count - 1) && m_listWidth[nFocusIdxX + 1] - MiniDistance < ptTemp.X - Region.X))
                {
                    ptTemp = ptOldMouse;
                }
                else
                    ptOldMouse = ptTemp;
            }
            else if (-1 != nFocusIdxY)
            {
                // The same limits apply to a row boundary against the top and bottom edges and its
                // neighbours.
                if ((0 == nFocusIdxY && Region.Y + MiniDistance > ptTemp.Y) ||
                    (nFocusIdxY == m_listHeight.Count - 1 && Region.Bottom - MiniDistance < ptTemp.Y) ||
                    (nFocusIdxY > 0 && m_listHeight[nFocusIdxY - 1] + MiniDistance > ptTemp.Y - Region.Y) ||
                    ((nFocusIdxY < m_listHeight.Count - 1) && m_listHeight[nFocusIdxY + 1] - MiniDistance < ptTemp.Y - Region.Y))
                {
                    ptTemp = ptOldMouse;
                }
                else
                    ptOldMouse = ptTemp;
            }
            else
                ptOldMouse = ptTemp;
            try
            {
                // Without bChangeSize only the preview moves: a screen-pixel rectangle for the
                // view and a document-space line for Draw. The boundary lists are not touched.
                if (!bChangeSize)
                {
                    if (-1 != nFocusIdxX)
                    {
                        if (!ItiDocument.DisplaySystemPixelUnit)
                        {
                            // In point units the document coordinate is converted to physical
                            // pixels; in pixel units it is scaled by the zoom. Either result is
                            // then turned into screen coordinates of the picture box.
                            rtResizingLine.Location = ((PictureBox)sender).PointToScreen(ItiObjectView.ConvertToPhysicPixel(
                            new PointF(ptTemp.X, _Position.Top)));
                            rtResizingLine.Size = ItiObjectView.ConvertToPhysicPixel(new SizeF(0, _Position.Height));
                        }
                        else
                        {
                            rtResizingLine.Location = ((PictureBox)sender).PointToScreen(new Point(Convert.ToInt32(ptTemp.X * ItiApp.MainFrame.Document.m_fZoom), Convert.ToInt32(_Position.Top * ItiApp.MainFrame.Document.m_fZoom)));
                            rtResizingLine.Size = new Size(0, Convert.ToInt32(_Position.Height * ItiApp.MainFrame.Document.m_fZoom));
                        }
                        m_rtMovingCrossLine.Location = new PointF(ptTemp.X, _Position.Top);
                        m_rtMovingCrossLine.Size = new SizeF(0, _Position.Height);
                    }
                    else if (-1 != nFocusIdxY)
                    {
                        if (!ItiDocument.DisplaySystemPixelUnit)
                        {
                            rtResizingLine.Location = ((PictureBox)sender).PointToScreen(ItiObjectView.ConvertToPhysicPixel(
                            new PointF(_Position.Left, ptTemp.Y)));
                            rtResizingLine.Size = ItiObjectView.ConvertToPhysicPixel(new SizeF(_Position.Width, 0));
                        }
                        else
                        {
                            rtResizingLine.Location = ((PictureBox)sender).PointToScreen(new Point(Convert.ToInt32(_Position.Left * ItiApp.MainFrame.Document.m_fZoom), Convert.ToInt32(ptTemp.Y * ItiApp.MainFrame.Document.m_fZoom)));
                            rtResizingLine.Size = new Size(Convert.ToInt32(_Position.Width * ItiApp.MainFrame.Document.m_fZoom), 0);
                        }
                        m_rtMovingCrossLine.Location = new PointF(_Position.Left, ptTemp.Y);
                        m_rtMovingCrossLine.Size = new SizeF(_Position.Width, 0);
                    }
                    Invalidate();
                }
                else
                {
                    // Applies the drag: the boundary becomes the mouse offset from the table's
                    // left or top edge, clamped to between zero and the table size.
                    float fOldBreadth = -1, fOldHeigth = -1;

                    if (-1 != nFocusIdxX)
                    {
                        fOldBreadth = m_listWidth[nFocusIdxX];
                        m_listWidth[nFocusIdxX] = Math.Min(_Position.Width, Math.Max(0, ptTemp.X - Region.Left));
                    }
                    else if (-1 != nFocusIdxY)
                    {
                        fOldHeigth = m_listHeight[nFocusIdxY];
                        m_listHeight[nFocusIdxY] = Math.Min(_Position.Height, Math.Max(0, ptTemp.Y - Region.Top));
                    }

                    rtResizingLine = new Rectangle();
                    // In fit mode later boundaries shift by the same amount. Boundaries 40, 100,
                    // 150 with the first dragged to 50 become 50, 110, 160, and the table becomes
                    // 160 wide.
                    if (m_bCellSizeFit)
                    {
                        if (fOldBreadth != -1 && -1 != nFocusIdxX)
                        {
                            fOldBreadth = m_listWidth[nFocusIdxX] - fOldBreadth;
                            for (int i = nFocusIdxX + 1; i < m_listWidth.Count; i++) m_listWidth[i] += fOldBreadth;
                        }
                        else if (fOldHeigth != -1 && -1 != nFocusIdxY)
                        {
                            fOldHeigth = m_listHeight[nFocusIdxY] - fOldHeigth;
                            for (int i = nFocusIdxY + 1; i < m_listHeight.Count; i++) m_listHeight[i] += fOldHeigth;
                        }
                        _Position = new RectangleF(Region.Location, new SizeF(m_listWidth[m_listWidth.Count - 1], m_listHeight[m_listHeight.Count - 1]));
                    }
                    // The drag is ended, and sorting keeps both lists ascending in case a boundary
                    // crossed a neighbour.
                    nFocusIdxY = -1;
                    nFocusIdxX = -1;
                    m_listWidth.Sort();
                    m_listHeight.Sort();
                    UpdateCellRegion(false);

                    ((PictureBox)sender).Invalidate();
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Adjust the number of the rect.
        /// </summary>
        internal void RegulateItiRectCount()
        {
            try
            {
                if (Region.IsEmpty)
                    return;
                // With 3 columns and 5 rows the target is 15 cells.
                int nTargetCount = m_listSelectOrder.Count * m_nNumRows;
                int nCurrCount = m_listLinkRect.Count;
                ItiRect itiRt = null;
                while (nCurrCount < nTargetCount)
                {
                    // New cells start with fixed character count, prefix and suffix, hidden
                    // characters and zero hiding all off, index -1, and printing on.
                    itiRt = new ItiRect(m_pDocument);
                    itiRt.IsFixCharNum = false;
                    itiRt.UsePreSuffix = false;
                    itiRt.UseHideChar = false;
                    itiRt.Index = -1;
                    itiRt.IsPrinted = true;
                    itiRt.m_bHideZero = false;
                    m_listLinkRect.Add(itiRt);
                    nCurrCount++;
                }
                // Extra cells are cut from the end of the row-major list, which drops the last
                // rows first.
                if (nCurrCount > nTargetCount)
                {
                    m_listLinkRect.RemoveRange(nTargetCount, nCurrCount - nTargetCount);
                }
                AssignCellLabel();
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            finally { }
        }

        /// <summary>
        /// When resize background image call this
        /// </summary>
        public void BackgroundResized()
        {
            ItiRect itiRt;
            int nSelNumber = m_listSelectOrder.Count;
            int nIndex;
            for (int j = 0; j < m_nNumRows; j++)
            {
                for (int i = 0; i < nSelNumber; i++)
                {
                    nIndex = j * nSelNumber + i;
                    itiRt = m_listLinkRect[nIndex];
                    itiRt.BackgroundResized();
                }
            }
        }

        /// <summary>
        /// Update Cell regions.
        /// </summary>
        internal void UpdateCellRegion(bool forceRecalc = false)
        {
            // Places every cell from the boundary lists and the gaps, then sets the table size to
            // the last boundaries. Nothing happens when the cell, column and row counts do not
            // match.
            if (Region.IsEmpty)
                return;
            try
            {
                int nIndex = 0;
                ItiRect itiRt;
                int nSelNumber = m_listSelectOrder.Count;
                // The count check guards every index below: cells must equal columns times rows,
                // with one width boundary per column and one height boundary per row.
                if (!(m_listLinkRect.Count == (nSelNumber * m_nNumRows) && m_listWidth.Count == nSelNumber && m_listHeight.Count == m_nNumRows))
                    return;

                //walk around wrong values
                for (int i = 0; i < nSelNumber; i++)
                {
                    // The gaps are lowered to fit the narrowest cell. A column 10 wide allows at
                    // most 10 / 2 - 3 = 2, and the result never goes below 1.
                    float currWidth = ((0 == i) ? (m_listWidth[0]) : m_listWidth[i] - m_listWidth[i - 1]);
                    if (currWidth / 2 - 3 < m_nTextureHorizoDistance)
                        m_nTextureHorizoDistance = Convert.ToInt32(Math.Max(1, currWidth / 2 - 3));
                }
                for (int i = 0; i < m_nNumRows; i++)
                {
                    float currHeight = ((0 == i) ? (m_listHeight[0]) : m_listHeight[i] - m_listHeight[i - 1]);
                    if (currHeight / 2 - 3 < m_nTextureVerticDistance)
                        m_nTextureVerticDistance = Convert.ToInt32(Math.Max(1, currHeight / 2 - 3));
                }
                //end walk around wrong value

                if (!m_bCellSizeFit)
                {
                    for (int i = 0; i < nSelNumber; i++)
                        m_listWidth[i] = Math.Max(0, m_listWidth[i]);
                    for (int i = 0; i < m_nNumRows; i++)
                        m_listHeight[i] = Math.Max(0, m_listHeight[i]);
                }

                float fWidth;
                float fHeight;
                for (int j = 0; j < m_nNumRows; j++)
                {
                    for (int i = 0; i < nSelNumber; i++)
                    {
                        nIndex = j * nSelNumber + i;
                        itiRt = m_listLinkRect[nIndex];
                        
                        fHeight = itiRt.Region.Height;
                        fWidth = itiRt.Region.Width;
                        
                        // decrease the space between cells.
                        RectangleF min_rect = new RectangleF(new PointF(((0 == i) ? 0 : m_listWidth[i - 1]) + this.Region.Left, ((0 == j) ? 0 : m_listHeight[j - 1]) + this.Region.Top), new SizeF(Math.Abs(m_listWidth[i] - ((0 == i) ? 0 : m_listWidth[i - 1])), Math.Abs(m_listHeight[j] - ((0 == j) ? 0 : m_listHeight[j - 1]))));
                        min_rect.Inflate(-m_nTextureHorizoDistance / 2, -m_nTextureVerticDistance / 2);
                        itiRt.Region = min_rect;

                        // Generalizing is switched off on each cell before refreshing, so each
                        // cell measures its own font first; the common size is applied after the
                        // loop.
                        if (_is_generalize_fontsize)
                            itiRt.IsGeneralizedFontSize = false;
						// Only cells whose size changed by more than 0.1, or all cells when
						// forceRecalc is set, are refreshed.
						if (forceRecalc || (Math.Abs(fWidth - itiRt.Region.Width) > 0.1) || (Math.Abs(fHeight - itiRt.Region.Height) > 0.1))
                        {
                            itiRt.Refresh();
                        }
                        itiRt.SetSelection = false;
                    }
                }
                if (_is_generalize_fontsize)
                    GeneralizeFontSize(true);

                // The table size follows the boundaries: columns ending at 200 and rows ending at
                // 100 give 200 by 100. This may override the size just assigned through Region.
                if (nSelNumber > 0 && m_nNumRows > 0)
                {
                    SizeF sz = new SizeF(m_listWidth[nSelNumber - 1], m_listHeight[m_nNumRows - 1]);
                    _Position = new RectangleF(_Position.Location, sz);
                    _szfsize = new SizeF(m_listWidth[nSelNumber - 1], m_listHeight[m_nNumRows - 1]);
                    _ptfcenter = new PointF(_Position.Left + _Position.Width / 2, _Position.Top + _Position.Height / 2);
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Resizes the columns by given prefereds.
        /// Call this after copy and paste with GAXL_1 compatibility.
        /// </summary>
        internal void ReSizeColumnsByPreferedSize()
        {
            if (Region.IsEmpty)
                return;

            try
            {
                // Uses the document table's own sheet, not the spread's first sheet as BeginRow
                // does.
                SheetView sheet = m_pDocument.m_itiTable.m_sheet;
                float fWidth = 0;
                m_listWidth.Clear();
                for (int i = 0; i < m_listSelectOrder.Count; i++)
                {
                    m_listWidth.Add(Convert.ToSingle(sheet.GetPreferredColumnWidth(m_listSelectOrder[i], false, false)));
                    fWidth += m_listWidth[i];
                    m_listWidth[i] = fWidth;
                }
                for (int i = 0; i < m_listSelectOrder.Count; i++)
                {
                    m_listWidth[i] = (float)m_listWidth[i] * (float)Region.Width / (float)fWidth;
                }

                UpdateCellRegion(false);
            }
            catch (Exception ex)
            {
                // On any failure proportional scaling is switched off, and the failure is logged.
                m_bCellSizeAuto = false;
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Resizes the columns by the length of their texts.
        /// </summary>
        internal void ReSizeColumnsByText()
        {
            if (Region.IsEmpty)
                return;

            try
            {
                SheetView sheet = m_pDocument.m_itiTable.m_sheet;
                // Assigning the current begin row fills the cells again, so the text lengths below
                // match the sheet.
                BeginRow = _nBeginRow;
                float fWidth = 0;
                m_listWidth.Clear();
                int nIndex = 0;
                ItiRect itiRt;
                for (int i = 0; i < m_listSelectOrder.Count; i++)
                {
                    m_listWidth.Add(0);
                    for (int j = 0; j < m_nNumRows; j++)
                    {
                        nIndex = j * m_listSelectOrder.Count + i;
                        itiRt = m_listLinkRect[nIndex];
                        m_listWidth[i] = Math.Max(m_listWidth[i], itiRt.Text.Length);
                    }
                    // A column without text still counts as 0.5. Lengths 4, 0, 6 give cumulative
                    // 4, 4.5, 10.5, and a width of 210 scales these to 80, 90, 210.
                    fWidth += Math.Max(0.5f, m_listWidth[i]);
                    m_listWidth[i] = fWidth;
                }
                for (int i = 0; i < m_listSelectOrder.Count; i++)
                {
                    m_listWidth[i] = m_listWidth[i] * _Position.Width / fWidth;
                }

                UpdateCellRegion(false);
            }
            catch (Exception ex)
            {
                m_bCellSizeAuto = false;
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Equals
        /// </summary>
        internal void EqualSecondsToFirstCell()
        {
            try
            {
                ItiRect itiRt = null;
                // Everything past the first row is removed. With fewer cells than selected columns
                // this throws, and the exception is logged with the list unchanged.
                m_listLinkRect.RemoveRange(m_listSelectOrder.Count, m_listLinkRect.Count - m_listSelectOrder.Count);
                for (int i = 1; i < m_nNumRows; i++)
                {
                    for (int j = 0; j < m_listSelectOrder.Count; j++)
                    {
                        itiRt = (ItiRect)m_listLinkRect[j].Clone();
                        itiRt.IsFixCharNum = false;
                        itiRt.UsePreSuffix = false;
                        itiRt.Index = -1;
                        itiRt.m_nTransparent = m_listLinkRect[j].m_nTransparent;
                        itiRt.IsPrinted = true;
                        // The text is cleared and the text bounds reset, so the copies show no
                        // data until BeginRow fills them.
                        itiRt.TextFormat = "";
                        itiRt.InitTxtBound();
                        m_listLinkRect.Add(itiRt);
                    }
                }
                AssignCellLabel();
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Initialize with given parametor
        /// </summary>
        /// <param name="strItiRect">point member value</param>
        public override bool ParsingItiXML(string strItiRect)
        {
            string strToRead = strItiRect;
            string strName, strLine, strValue;
            int idxTo, idx;
            bool isAllTransparent = false;
            bool isReplaceUp = false;
            int nColumCount = 0;
            // The select order is rebuilt from the column block, so earlier entries are dropped
            // first.
            m_listSelectOrder.Clear();
            try
            {
                // Lines are separated by the three-character sequence shown. The loop stops when
                // seven or fewer characters remain or a line has no tag.
                while (strToRead.Length > 7)
                {
                    idx = strToRead.IndexOf("\r\r\n");
                    if (0 > idx) idx = strToRead.Length;
                    strLine = strToRead.Substring(0, idx);
                    strToRead = strToRead.Remove(0, Math.Min(strToRead.Length, idx + 3));

                    idxTo = strLine.IndexOf("<");
                    if (idxTo < 0) break;
                    idx = strLine.IndexOf(">", idxTo);
                    if (idx < 0) break;
                    // The tag name lies between the first angle brackets of the line. The value
                    // runs from the end of the opening tag to one character before "/name",
                    // dropping the "<".
                    strName = strLine.Substring(idxTo + 1, idx - idxTo - 1);
                    idxTo = strLine.IndexOf("<" + strName + ">") + strName.Length + 2;
                    idx = strLine.IndexOf("/" + strName);
                    if (idx < 0)
                    {
                        // A value whose closing tag is on a later line is the rest of this line
                        // plus everything up to that tag. Those later lines stay in the text and
                        // are read again here, where names with no case do nothing.
                        if (strToRead.IndexOf("</" + strName) > -1)
                        {
                            strValue = strLine.Substring(idxTo, strLine.Length - idxTo) + strToRead.Substring(0, strToRead.IndexOf("</" + strName));
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        strValue = strLine.Substring(idxTo, idx - idxTo - 1);
                    }

                    if ("" == strValue)
                        continue;
                    switch (strName)
                    {
                        case "m_curPos":
                            // The position is four comma-separated integers, left, top, width and
                            // height, so "10,20,300,100" gives a 300 by 100 table at (10, 20);
                            // negative sizes become positive.
                            int hlen = strValue.IndexOf(",");
                            int tlen = strValue.IndexOf(",", hlen + 1);
                            int hlen_1 = strValue.IndexOf(",", tlen + 1);
                            int left = Convert.ToInt32(strValue.Substring(0, hlen));
                            int top = Convert.ToInt32(strValue.Substring(hlen + 1, tlen - hlen - 1));
                            int width = Convert.ToInt32(strValue.Substring(tlen + 1, hlen_1 - tlen - 1));
                            int height = Convert.ToInt32(strValue.Substring(hlen_1 + 1, strValue.Length - hlen_1 - 1));
                            _Position = new Rectangle(new Point(left, top), new Size(Math.Abs(width), Math.Abs(height)));
                            _szfsize = new SizeF(_Position.Width, _Position.Height);
                            _ptfcenter = new PointF(left + _szfsize.Width / 2, top + _szfsize.Height / 2);
                            break;
                        // Legacy table-level tags listed without an action are read and then
                        // ignored.
                        case "m_nHor":
                            break;
                        case "m_nVer":
                            break;
                        case "m_nField":
                            break;
                        case "m_nColor":
                            break;
                        case "m_bSame":
                            break;
                        case "m_bIsFix":
                            // Any non-zero value locks the region.
                            SetLockRegion = 0 != Convert.ToInt32(strValue);
                            break;
                        case "m_bVert":
                            break;
                        case "m_bTrans":
                            // Transparency and the print-replace flag are only collected here;
                            // they go to the cells after the loop.
                            isAllTransparent = 0 != Convert.ToInt32(strValue);
                            break;
                        case "m_bAuto":
                            break;
                        case "m_nLine":
                            break;
                        case "m_nCharDis":
                            break;
                        case "m_nLineDis":
                            break;
                        case "m_nNumber":
                            break;
                        case "m_strDisp":
                            break;
                        case "m_strCalc":
                            break;
                        case "m_nCutFormat":
                            break;
                        case "m_bReplace":
                            isReplaceUp = 0 != Convert.ToInt32(strValue);
                            break;
                        case "lfFaceName":
                            break;
                        case "lfHeight":
                            break;
                        case "lfItalic":
                            break;
                        case "lfUnderline":
                            break;
                        case "lfOrientation":
                            break;
                        case "lfWeight":
                            break;
                        case "strEdit":
                            break;
                        case "m_bCheckRatio":
                            break;
                        case "m_nRows":
                            // The row count must come before m_fCellHeight, which builds one
                            // boundary per row.
                            m_nNumRows = Convert.ToInt32(strValue);
                            break;
                        case "m_bShowFrame":
                            m_bShowEdge = Convert.ToInt32(strValue) != 0;
                            break;
                        case "m_nFrameWidth":
                            m_nWeightTextureLine = Convert.ToInt32(strValue);
                            break;
                        case "m_nFrameColor":
                            // The frame colour is "r,g,b" and is made fully opaque.
                            int hleng_0 = strValue.IndexOf(",");
                            int tleng_0 = strValue.IndexOf(",", hleng_0 + 1);
                            int r = Convert.ToInt32(strValue.Substring(0, hleng_0));
                            int g = Convert.ToInt32(strValue.Substring(hleng_0 + 1, tleng_0 - hleng_0 - 1));
                            int b = Convert.ToInt32(strValue.Substring(tleng_0 + 1, strValue.Length - tleng_0 - 1));
                            m_colorEdge = Color.FromArgb(255, r, g, b);
                            break;
                        case "m_bAutoDateView":
                            break;
                        case "m_fHorGap":
                            // Gaps are stored as decimals and rounded to integers, with halves
                            // going to the even number, so "2.5" gives 2.
                            m_nTextureHorizoDistance = Convert.ToInt32(Convert.ToSingle(strValue));
                            break;
                        case "m_fVerGap":
                            m_nTextureVerticDistance = Convert.ToInt32(Convert.ToSingle(strValue));
                            break;
                        case "m_bAutoWidth":
                            m_bCellSizeAuto = Convert.ToInt32(strValue) != 0;
                            break;
                        case "m_fCellHeight":
                            // Rows of equal height: height 20 with 3 rows gives boundaries 20, 40,
                            // 60.
                            int nHeightCell = Convert.ToInt32(Convert.ToSingle(strValue));
                            m_listHeight.Clear();
                            for (int i = 0; i < m_nNumRows; i++)
                                m_listHeight.Add(nHeightCell * (i + 1));
                            break;
                        case "m_bMatchCellSize":
                            m_bCellSizeFit = Convert.ToInt32(strValue) != 0;
                            break;
                        case "nColInfoCount":
                            nColumCount = Convert.ToInt32(strValue);
                            break;
                        case "DRAWBOOKCOLINFO":
                            ParsingItiXMLColumnData(strValue);
                            break;
                        default:
                            break;
                    }
                }
                // The collected transparency, print-replace and lock settings are applied to every
                // cell created from the column block.
                foreach (ItiRect itiRt in m_listLinkRect)
                {
                    itiRt.IsNoBackColor = isAllTransparent;
                    itiRt.m_bNoBackInPrint = isReplaceUp;
                    itiRt.SetLockRegion = SetLockRegion;
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
                return false;
            }
            finally
            {
            }

            // The table is usable only with a region, a column count tag of at least 1, and at
            // least one selected column, cell, width and height. The first-row cells are then
            // copied down, laid out, and filled from sheet row 0.
            if (!Region.IsEmpty && nColumCount >= 1 && m_listSelectOrder.Count >= 1 && m_listLinkRect.Count >= 1 && m_listWidth.Count >= 1 && m_listHeight.Count >= 1)
            {
                EqualSecondsToFirstCell();
                UpdateCellRegion(false);
                BeginRow = 0;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// For data restoring from the older version files.
        /// </summary>
        /// <param name="strColumInfo">Specified column info string  that readed from file</param>
        private void ParsingItiXMLColumnData(string strColumInfo)
        {
            string strToRead = strColumInfo;
            string strName, strLine, strValue;
            int idxTo, idx;
            ItiRect itiRt = null;
            bool nDecoration = false;
            try
            {
                // Uses the same line and tag splitting as ParsingItiXML.
                while (strToRead.Length > 7)
                {
                    idx = strToRead.IndexOf("\r\r\n");
                    if (0 > idx) idx = strToRead.Length;
                    strLine = strToRead.Substring(0, idx);
                    strToRead = strToRead.Remove(0, Math.Min(strToRead.Length, idx + 3));

                    idxTo = strLine.IndexOf("<");
                    if (idxTo < 0) break;
                    idx = strLine.IndexOf(">", idxTo);
                    if (idx < 0) break;
                    strName = strLine.Substring(idxTo + 1, idx - idxTo - 1);
                    idxTo = strLine.IndexOf("<" + strName + ">") + strName.Length + 2;
                    idx = strLine.IndexOf("/" + strName);
                    if (idx < 0)
                    {
                        if (strToRead.IndexOf("</" + strName) > -1)
                        {
                            strValue = strLine.Substring(idxTo, strLine.Length - idxTo) + strToRead.Substring(0, strToRead.IndexOf("</" + strName));
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        strValue = strLine.Substring(idxTo, idx - idxTo - 1);
                    }

                    if ("" == strValue)
                        continue;
                    if (-1 != strName.IndexOf("ColInfo"))
                    {
                        // A new column cell starts without fixed character count or prefix and
                        // suffix, with index -1, transparency 0, printing on and automatic font
                        // size off until a bAuto tag says otherwise.
                        itiRt = new ItiRect(m_pDocument);
                        itiRt.IsFixCharNum = false;
                        itiRt.UsePreSuffix = false;
                        itiRt.Index = -1;
                        itiRt.m_nTransparent = 0;
                        itiRt.IsPrinted = true;
                        itiRt.FontAutoSize = false;

                        strToRead.Replace("</" + strName + ">", "");
                        m_listLinkRect.Add(itiRt);
                        nDecoration = false;
                    }
                    else
                    {
                        // Tags that come before the first column tag have no cell to apply to and
                        // are skipped.
                        if (null == itiRt)
                        {
                            continue;
                        }

                        switch (strName)
                        {
                            case "nField":
                                int nCol = Convert.ToInt32(strValue);
                                m_listSelectOrder.Add(nCol);
                                break;
                            // Cell widths become cumulative boundaries: widths 50 and 70 give 50,
                            // 120. The width is also set on the cell itself.
                            case "fCellWidth":
                                int width = Convert.ToInt32(Convert.ToSingle(strValue));
                                if (m_listWidth.Count < 1) m_listWidth.Add(width);
                                else m_listWidth.Add(m_listWidth[(int)(m_listWidth.Count - 1)] + width);
                                itiRt.Region = new RectangleF(itiRt.Region.Location, new SizeF(width, itiRt.Region.Size.Height));
                                break;
                            case "nHor":
                                itiRt.AlignTextHorizon = (ItiTextAlignment)Convert.ToInt32(strValue);
                                break;
                            case "nVer":
                                itiRt.AlignTextVertical = (ItiTextAlignment)Convert.ToInt32(strValue);
                                break;
                            case "nLine":
                                // A value of 1 turns wrapping off.
                                itiRt.NoWrap = (Convert.ToInt32(strValue) == 1);
                                break;
                            case "nLineDis":
                                itiRt.LineSpace = Convert.ToInt32(strValue);
                                break;
                            case "nCharDis":
                                itiRt.CharDistance = Convert.ToInt32(strValue);
                                break;
                            case "lfFaceName":
                                itiRt.fontName = strValue;
                                break;
                            case "lfHeight":
                                itiRt.fontSize = Convert.ToInt32(Convert.ToSingle(strValue));
                                break;
                            case "lfItalic":
                                nDecoration = Convert.ToInt32(strValue) != 0;
                                if (nDecoration)
                                    itiRt.fontStyle |= System.Drawing.FontStyle.Italic;
                                else
                                    itiRt.fontStyle &= ~System.Drawing.FontStyle.Italic;
                                break;
                            case "lfUnderline":
                                nDecoration = Convert.ToInt32(strValue) != 0;
                                if (nDecoration)
                                    itiRt.fontStyle |= System.Drawing.FontStyle.Underline;
                                else
                                    itiRt.fontStyle &= ~System.Drawing.FontStyle.Underline;
                                break;
                            case "lfOrientation":
                                break;
                            case "lfWeight":
                                // Weights above 400 are drawn bold; 400 and below clear bold.
                                nDecoration = Convert.ToInt32(strValue) > 400;
                                if (nDecoration)
                                    itiRt.fontStyle |= System.Drawing.FontStyle.Bold;
                                else
                                    itiRt.fontStyle &= ~System.Drawing.FontStyle.Bold;
                                break;
                            case "bAuto":
                                itiRt.FontAutoSize = Convert.ToInt32(strValue) != 0;
                                break;
                            case "bVert":
                                itiRt.Vertical = Convert.ToInt32(strValue) != 0;
                                break;
                            case "bSame":
                                break;
                            case "cDigit":
                                itiRt.m_enumNumPoint = (ItiNumPoint)Convert.ToInt32(strValue);
                                break;
                            case "nCutFormat":
                                itiRt.m_enumRound = (ItiRoundMethod)Convert.ToInt32(strValue);
                                break;
                            case "bUseComma":
                                itiRt.m_bUseComma = Convert.ToInt32(strValue) != 0;
                                break;
                            case "bCurrencyAttach":
                                // The attach flag shares nDecoration with the font-style tags. A
                                // currency index keeps its sign only if the latest of these flags
                                // read before it is true; otherwise the sign is set to none.
                                nDecoration = Convert.ToInt32(strValue) != 0;
                                break;
                            case "nCurecyIndex":
                                itiRt.m_enumCurrencyIdx = (ItiCurrencySign)Convert.ToInt32(strValue);
                                if (!nDecoration)
                                    itiRt.m_enumCurrencyIdx = ItiCurrencySign.None;
                                break;
                            case "nColor":
                                int hleng = strValue.IndexOf(",");
                                int tleng = strValue.IndexOf(",", hleng + 1);
                                int r = Convert.ToInt32(strValue.Substring(0, hleng));
                                int g = Convert.ToInt32(strValue.Substring(hleng + 1, tleng - hleng - 1));
                                int b = Convert.ToInt32(strValue.Substring(tleng + 1, strValue.Length - tleng - 1));
                                itiRt.fontColor = Color.FromArgb(255, r, g, b);
                                break;
                            default:
                                break;
                        }
                    }
                }
                // Strikeout is never carried over from this format, so it is cleared on every
                // cell.
                foreach (ItiRect itirt in m_listLinkRect)
                {
                    itirt.fontStyle &= ~System.Drawing.FontStyle.Strikeout;
                }
                AssignCellLabel();
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
		/// Initialize.
		/// </summary>
        internal void Initialize()
        {
            RegulateItiRectCount();
            m_listHeight.Clear();
            // Equal row heights: height 100 with 5 rows gives boundaries 20, 40, 60, 80, 100.
            for (int i = 0; i < m_nNumRows; i++)
                m_listHeight.Add((i + 1) * _Position.Height / m_nNumRows);
            if (m_bCellSizeAuto)
                ReSizeColumnsByText();
            else
            {
                m_listWidth.Clear();
                for (int i = 0; i < m_listSelectOrder.Count; i++)
                {
                    // Equal column widths: width 300 with 3 columns gives 100, 200, 300.
                    m_listWidth.Add((i + 1) * _Position.Width / m_listSelectOrder.Count);
                }
                UpdateCellRegion(false);
            }
            // Uses the main window to refresh, so this path expects GUI mode.
            ItiApp.MainFrame.RefreshObjects(false);
        }

        /// <summary>
        /// when any colunm is deleted, then call this function
        /// </summary>
        /// <param name="nBegin">First column index will be deleted</param>
        /// <param name="nCount">Colunm number</param>
        internal void RemoveColumns(int nBegin, int nCount)
        {
            try
            {
                List<int> listRemoveIdx = new List<int>();
                float fTemp;
                for (int i = 0; i < m_listSelectOrder.Count; i++)
                {
                    // For a deleted grid column, every later boundary is pulled back by its width.
                    // Boundaries 40, 100, 150 with column 1 deleted become 40, 0, 90, and 40, 90
                    // once index 1 is removed.
                    if (nBegin <= m_listSelectOrder[i] && m_listSelectOrder[i] < nBegin + nCount)
                    {
                        listRemoveIdx.Add(i);
                        for (int j = i + 1; j < m_listSelectOrder.Count; j++)
                            m_listWidth[j] -= (i == 0 ? m_listWidth[i] : m_listWidth[i] - m_listWidth[i - 1]);
                        m_listWidth[i] = 0;
                    }
                    else if (m_listSelectOrder[i] >= nBegin + nCount)
                    {
                        m_listSelectOrder[i] = m_listSelectOrder[i] - nCount;
                    }
                }
                for (int i = 0; i < m_listFieldOrder.Count; i++)
                {
                    if (m_listFieldOrder[i] >= nBegin + nCount)
                    {
                        m_listFieldOrder[i] = m_listFieldOrder[i] - nCount;
                    }
                }
                // The deleted indices are removed from the field order after it has been
                // renumbered, taking the first match for each.
                for (int i = 0; i < nCount; i++)
                {
                    for (int j = 0; j < m_listFieldOrder.Count; j++)
                    {
                        if (m_listFieldOrder[j] == nBegin + i)
                        {
                            m_listFieldOrder.Remove(nBegin + i);
                            break;
                        }
                    }
                }
                // Removal goes from the highest index down so the stored indices stay valid. Only
                // first-row cells are removed here; the other rows are rebuilt below.
                for (int i = listRemoveIdx.Count - 1; i >= 0; i--)
                {
                    m_listSelectOrder.RemoveAt(listRemoveIdx[i]);
                    m_listWidth.RemoveAt(listRemoveIdx[i]);
                    m_listLinkRect.RemoveAt(listRemoveIdx[i]);
                }
                // A table left without columns removes itself from the document's object list.
                if (m_listSelectOrder.Count < 1)
                {
                    m_pDocument.m_listObjects.Remove(this);
                    return;
                }

                fTemp = m_listWidth[m_listWidth.Count - 1];
                // With proportional scaling the remaining boundaries are stretched back to the
                // table width: 40, 90 in a 150-wide table become about 66.7, 150. In fit mode the
                // table shrinks to the last boundary.
                if (m_bCellSizeAuto)
                {
                    float barQ = Region.Width / fTemp;
                    for (int i = 0; i < m_listWidth.Count; i++) m_listWidth[i] = m_listWidth[i] * barQ;
                }
                else if (m_bCellSizeFit)
                {
                    _Position = new RectangleF(_Position.Location, new SizeF(fTemp, _Position.Height));
                }
                // Other rows are rebuilt from the trimmed first row, the count is fitted, and the
                // cells are laid out again.
                EqualSecondsToFirstCell();
                RegulateItiRectCount();
                UpdateCellRegion(false);
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Assigns cell labels. Updates Property grid.
        /// </summary>
        /// <returns></returns>
        internal bool AssignCellLabel()
        {
            ItiRect itiRt = null;
            int nCountColumn = m_listSelectOrder.Count;
            // Returns false without changing anything when no columns are selected or no spread
            // with a sheet is available.
            if (0 == nCountColumn)
                return false;
            if (!ItiApp.IsProcessCommandLine && (null == ItiApp.MainFrame || null == ItiApp.MainFrame.GetSpread()))
                return false;
            else if (!ItiApp.IsProcessCommandLine && 1 > ItiApp.MainFrame.GetSpread().Sheets.Count)
                return false;
            else if (ItiApp.IsProcessCommandLine && 1 > ItiApp.fpSpread.Sheets.Count)
                return false;

            SheetView sheet = null;
            if (!ItiApp.IsProcessCommandLine)
                sheet = ItiApp.MainFrame.GetSpread().Sheets[0];
            else
                sheet = ItiApp.fpSpread.Sheets[0];
            int nCol = -1, nRow = -1;
            string strLabel = "";

            for (int i = 0; i < m_listLinkRect.Count; i++)
            {
                nCol = i % nCountColumn;
                nRow = i / nCountColumn + 1;

                itiRt = m_listLinkRect[i];
                try
                {
                    // The column header cell's value is used, or the column's label when that
                    // value is null. For a select index past the sheet's columns, strLabel keeps
                    // the text from the previous cell.
                    if (m_listSelectOrder[nCol] < sheet.ColumnCount)
                    {
                        strLabel = (string)sheet.ColumnHeader.Cells.Get(0, m_listSelectOrder[nCol]).Value;
                        if (null == strLabel)
                            strLabel = sheet.Columns[m_listSelectOrder[nCol]].Label;
                    }
                    itiRt.m_TableCellLabel = "t" + strLabel + nRow;
                }
                catch
                {
                    itiRt.m_TableCellLabel = "";
                }
            }
            return true;
        }

        /// <summary>
        /// Get property sheet object template. Use reflection.
        /// </summary>
        /// <returns>typeof(ItiPrpTableLink)</returns>
        public override Type GetPropertyType()
        {
            return typeof(BelneTo.PropSheet.ItiPrpTableLink);
        }

        /// <summary>
        /// Refresh all text with index and table information
        /// </summary>
        public override void Refresh()
        {
            ItiRect itiRt;
            string strValue;

            int nSelNumber = m_listSelectOrder.Count;

            if (null == m_pDocument || null == m_pDocument.m_itiTable) return;
            SheetView sheet = null;
            if (!ItiApp.IsProcessCommandLine)
                sheet = ItiApp.MainFrame.GetSpread().Sheets[0];
            else
                sheet = ItiApp.fpSpread.Sheets[0];
            int nCountColTable = sheet.ColumnCount;
            int nCountRowTable = sheet.RowCount;
            SheetView sh = null;
            if (!ItiApp.IsProcessCommandLine)
                sh = ItiApp.MainFrame.SheetForFormula;
            else
                sh = ItiApp.fpSheetForFormula;
            try
            {
                int nCurrRowIndex = 0;
                int nRowIndex = 0;
                int idx;
                while (nRowIndex < m_nNumRows)
                {
                    if ((nCurrRowIndex < nCountRowTable) && sheet.GetRowVisible(nCurrRowIndex) && (null != sheet.GetValue(nCurrRowIndex, 0)) && ((bool)sheet.GetValue(nCurrRowIndex, 0)))
                    {
                        // Once the grid row holding the active sheet row is found, its cells are
                        // filled and the loop ends.
                        if (sheet.ActiveRowIndex == nCurrRowIndex)
                        {
                            FarPoint.Win.Spread.Cell cell;
                            for (int i = 0; i < nSelNumber; i++)
                            {
                                idx = nRowIndex * nSelNumber + i;
                                itiRt = m_listLinkRect[idx];
                                cell = sh.Cells[itiRt.m_TableCellLabel.Replace("t", "")];

                                // A select index past the sheet's columns shows a single space
                                // here, where BeginRow uses an empty string.
                                if (m_listSelectOrder[i] >= nCountColTable)
                                    strValue = " ";
                                else
                                    strValue = Convert.ToString(sheet.GetValue(nCurrRowIndex, m_listSelectOrder[i]));
                                if (itiRt.Trim)
                                    strValue = strValue.Trim();
                                if (0 != (int)itiRt.NumericConvertState)
                                    strValue = ItiRect.ConvertNumberToHalfOrFull(strValue, (int)itiRt.NumericConvertState);
                                itiRt.TextFormat = itiRt.UnifiedTextFormat(strValue);
                                if (cell != null)
                                {
                                    // Only the formula cell's text is updated here, whatever
                                    // RemoveFormatNumber returns; BeginRow also writes the value.
                                    ItiRect.RemoveFormatNumber(ref strValue, itiRt.m_bIsNumber);
                                    cell.Text = strValue;
                                }
                                itiRt.Refresh();
                            }
                            break;
                        }
                        else
                        {
                            nRowIndex++;
                        }
                    }
                    // Past the sheet's last row, each pass adds one grid row until the loop ends.
                    if (nCurrRowIndex >= nCountRowTable)
                        nRowIndex++;
                    else
                        nCurrRowIndex++;
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            finally
            {
            }

            if (_is_generalize_fontsize)
                GeneralizeFontSize(_is_generalize_fontsize);
        }

        /// <summary>
        /// Marks auto-sized cells as generalized (others never are), then gives every auto-sized
        /// cell the smallest font among auto-sized cells with text. Sizes 12, 9 and 10.5 all become
        /// 9.
        /// </summary>
        public void GeneralizeFontSize(Boolean bIsGeneralize)
        {
            foreach (ItiRect itirt in m_listLinkRect)
            {
                if (itirt.FontAutoSize)
                    itirt.IsGeneralizedFontSize = bIsGeneralize;
                else
                    itirt.IsGeneralizedFontSize = false;
            }

            // float.MaxValue marks that no candidate was found yet.
            float SmallestFontsize = float.MaxValue;

            foreach (ItiRect itirt in m_listLinkRect)
            {
                if (itirt.Text != "" && itirt.FontAutoSize)
                    SmallestFontsize = Math.Min(SmallestFontsize, itirt.fontSize);
            }

            // When no auto-sized cell has text, the font sizes stay as they are, though the flags
            // above were already set.
            if (float.MaxValue == SmallestFontsize)
                return;

            // Even when called with false, every auto-sized cell still receives the smallest size.
            foreach (ItiRect itirt in m_listLinkRect)
            {
                if (itirt.FontAutoSize)
                    itirt.fontSize = SmallestFontsize;
            }
        }
        #endregion
    }
}
