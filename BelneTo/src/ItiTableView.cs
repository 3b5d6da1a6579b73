/*
 * Holds a table document shown in a FarPoint Spread sheet and moves it to and from files. It loads
 * CSV, xls/xlsx and sid files into one sheet whose column 0 is a print-flag checkbox column, with
 * data starting at column 1, and writes the table back out as CSV, a workbook or tagged sid text.
 * A load runs OpenTable, then a format-specific Make* method, then FormatToItiTable to insert the
 * print column, then cell typing, SetSeperator and SetHeader. A shared progress dialog is fed
 * along the way and closed by UpdateSizingProgress(101). Most methods work on the SheetView
 * property, which switches sheets on ItiApp.IsTempSpread, and pick the window spread or
 * ItiApp.fpSpread on ItiApp.IsProcessCommandLine. Page grouping for printing and an undo/redo
 * stack of clipboard snapshots and size lists complete the class, and each recorded action moves
 * the main window's undo counter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using Microsoft.Win32;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using FarPoint.Excel;

using BelneTo.Properties;
using BelneTo.PropSheet.Commons;
using BelneTo.PropSheet.TableView;
using ColumnWidthChangingEventArgs = FarPoint.Win.Spread.ColumnWidthChangingEventArgs;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;

namespace BelneTo
{
    /// <summary>
    /// Serialized with the document. The formatter runs neither the constructor nor the field
    /// initializers, so every NonSerialized instance field comes back null or zero and is rebuilt
    /// in OnDeserialized.
    /// </summary>
    [Serializable]
    class ItiTableView
    {
        /// <summary>
        /// Millimetres in one hundredth of an inch. Dividing a millimetre value by it gives
        /// hundredths of an inch: the 24 mm default margin becomes 24 / 0.254 = 94.49, which
        /// Convert.ToInt32 rounds to 94.
        /// </summary>
        [NonSerialized]
        const float fMmPerHundredthInch = 0.254f;
        const string CommaForSIDSerialize = "，";
        /// <summary>
        /// Spreadsheet error literals. CopyFormattedData and ConvertOldFPSpreadSheet test a source
        /// cell's formula and text against them and, on a match, leave the target cell's own value
        /// in place. The list is filled both in the constructor and in OnDeserialized because it is
        /// not serialized.
        /// </summary>
        [NonSerialized]
        private List<string> lstExcelError = new List<string>();
        /// <summary>
        /// Progress dialog shared by the reading and sizing updates. It is created on first use and
        /// is closed and set to null when UpdateSizingProgress gets a value outside 0..100.
        /// </summary>
        [NonSerialized]
        private ItiProgReadData m_ProgReadData = null;
        /// <summary>
        /// Default page margin in millimetres, applied to all four sides of every sheet built by
        /// CreateTable and ConvertOldFPSpreadSheet.
        /// </summary>
        [NonSerialized]
        private float fDefaultMarginValue = 24;
        /// <summary>
        /// Print flag of row 0, saved by SetHeader when that row moves into the header and written
        /// back when the header is removed. After deserialization it starts at true again.
        /// </summary>
        [NonSerialized]
        private bool bPreHeaderValue = true;

        /// <summary>
        /// Every read and write goes to m_TempSheet while ItiApp.IsTempSpread is set and to m_sheet
        /// otherwise, so two calls made on either side of a flag change see different sheets. Code
        /// that uses m_sheet directly (ExportWCSFile, ExportCSVFile, GetCheckedRowCount) ignores
        /// the flag.
        /// </summary>
        public FarPoint.Win.Spread.SheetView SheetView
        {
            get { if (ItiApp.IsTempSpread)return m_TempSheet; else return m_sheet; }
            set { if (ItiApp.IsTempSpread)m_TempSheet = value; else m_sheet = value; }
        }
        public SheetView m_sheet = null;
        private SheetView m_TempSheet = null;
        /// <summary>
        /// Page number for each sheet row, filled by MakePageGroup. 0 marks a row that is hidden or
        /// flagged not to print.
        /// </summary>
        public List<int> m_listPageGroup = new List<int>();
        public SheetView m_sheetformula = null;
        /// <summary>
        /// Direction in which KeyDown moves the active cell when Enter is pressed.
        /// </summary>
        public ItiTableEnterAction m_enterAction = ItiTableEnterAction.down;
        /// <summary>
        /// True while the data's first row sits in the second column header row. SetHeader returns
        /// early when asked for the state it already holds.
        /// </summary>
        public bool m_bSetHeader = false;
        /// <summary>
        /// Chooses thousands-separator number formats ("#,##0", "#,##0.0") over plain ones ("0",
        /// "0.0") wherever cells are typed.
        /// </summary>
        public bool m_bSetSeperator = false;
        /// <summary>
        /// Streams written before version 8 lack these three fields and still load. Because
        /// initializers do not run during deserialization, such streams leave them at type defaults
        /// (false, null and 0), not at the values shown here.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        public bool m_bTableDataLinked = false;
        [OptionalField(VersionAdded = 8)]
        public string m_szTableDataLinkPath = "";
        /// <summary>
        /// Workbook sheet index kept for a linked table. MakeExcelTable reuses it instead of asking
        /// the user; -1 means no sheet has been chosen.
        /// </summary>
        [OptionalField(VersionAdded = 8)]
        public int m_nTableDataLinkSheet = -1;
        /// <summary>
        /// Written by ExportWCSFile as the PortName and PrinterName tags.
        /// </summary>
        public string m_strPortName = "";
        public string m_strPrinterName = "";

        /// <summary>
        /// Runs only for new instances. Deserialized ones get the same error list from
        /// OnDeserialized, so the two lists must be kept in step.
        /// </summary>
        public ItiTableView()
        {
            lstExcelError.Add("#VALUE!");
            lstExcelError.Add("#DIV/0!");
            lstExcelError.Add("#REF!");
            lstExcelError.Add("#N/A");
            lstExcelError.Add("#NAME?");
            lstExcelError.Add("#NUM!");
            lstExcelError.Add("#NULL!");
            lstExcelError.Add("#####");

            m_listPageGroup.Clear();
        }
        ~ItiTableView()
        {
            if (m_listPageGroup != null)
                m_listPageGroup.Clear();
            m_listPageGroup = null;
        }
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            int i = 30;
        }
        /// <summary>
        /// Rebuilds every NonSerialized instance field: empty undo and redo stacks, the 24 mm
        /// margin, the remembered row 0 print flag and the error literal list. It also zeroes the
        /// main window's undo counter, because the new stacks hold nothing. m_ProgReadData stays
        /// null until a progress call creates it.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            listUndo = new List<ItiUnRedoInstance>();
            listRedo = new List<ItiUnRedoInstance>();
            fDefaultMarginValue = 24;
            bPreHeaderValue = true;

            lstExcelError = new List<string>();
            lstExcelError.Add("#VALUE!");
            lstExcelError.Add("#DIV/0!");
            lstExcelError.Add("#REF!");
            lstExcelError.Add("#N/A");
            lstExcelError.Add("#NAME?");
            lstExcelError.Add("#NUM!");
            lstExcelError.Add("#NULL!");
            lstExcelError.Add("#####");

            if (ItiApp.MainFrame != null)
                ItiApp.MainFrame.m_nUndoRedoCounter = 0;
        }
        [OnSerializing]
        private void OnSerializing(StreamingContext context)
        {
        }
        [OnSerialized()]
        private void OnSerialized(StreamingContext context)
        {
        }

        /// <summary>
        /// Adds Enter-key bindings that apply while a cell editor inside the spread has focus.
        /// Shift+Enter moves to the previous row; Alt+Enter and Ctrl+Enter run the actions
        /// registered under "AltEnter" and "CtrlEnter", and those names must match between the
        /// action map and the input map or the keys do nothing. NewTable, OpenTable and
        /// ParsingItiXML call this after building the sheet.
        /// </summary>
        public void HookEditor()
        {
            // Command-line runs bind ItiApp.fpSpread instead of the window's spread.
            FpSpread spread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
            InputMap inputMapAncestor = spread.GetInputMap(InputMapMode.WhenAncestorOfFocused);
            ActionMap map = spread.GetActionMap();

            map.Put("AltEnter", new ItiSpreadCellAction());
            map.Put("CtrlEnter", new ItiSpreadCellEditingStopAction());
            inputMapAncestor.Put(new Keystroke(Keys.Return, Keys.Shift), SpreadActions.MoveToPreviousRow);
            inputMapAncestor.Put(new Keystroke(Keys.Return, Keys.Alt), "AltEnter");
            inputMapAncestor.Put(new Keystroke(Keys.Return, Keys.Control), "CtrlEnter");
            spread.SetInputMap(InputMapMode.WhenAncestorOfFocused, inputMapAncestor);
        }

        /// <summary>
        /// Builds an empty table of nNumColumns data columns and nNumRows rows, every row flagged
        /// for printing. CreateTable adds the print column, so NewTable(3, 10) gives sheet columns
        /// 0..3. Each data cell gets its own CustomCellType because SetSeperator later edits the
        /// FormatString of each cell's instance in place; the checkbox type is shared because
        /// nothing edits it. It returns false only when InitTable does.
        /// </summary>
        public bool NewTable(int nNumColumns, int nNumRows)
        {
            if (!InitTable())
                return false;

            // Header mode is cleared directly rather than through SetHeader, because the new sheet
            // has no header row to take apart.
            m_bSetHeader = false;
            CreateTable(nNumColumns, nNumRows);
            CustomCheckCellType checkCellType = new CustomCheckCellType();

            HookEditor();
            CustomCellType customCellType = null;
            for (int i = 0; i < SheetView.Rows.Count; i++)
            {
                if (!(SheetView.GetCellType(i, 0) is CustomCheckCellType))
                    SheetView.Cells[i, 0].CellType = checkCellType;

                for (int j = 1; j < SheetView.Columns.Count; j++)
                {
                    // A fresh instance per cell keeps a later in-place format change on one cell
                    // from showing up on others.
                    customCellType = new CustomCellType();
                    customCellType.FormatString = "N";
                    SheetView.Cells[i, j].CellType = customCellType;
                }
                SheetView.SetValue(i, 0, true);
            }

            return true;
        }

        /// <summary>
        /// Replaces whatever the spread shows with one new sheet of the given size, with default
        /// margins and protection off. FormatToItiTable then inserts the print column before the
        /// sheet is added to the spread. The old SheetView is disposed, so callers must not keep
        /// references to it. Undo and redo history is cleared because its snapshots and ranges
        /// belong to the old sheet.
        /// </summary>
        private void CreateTable(int nNumColumns, int nNumRows)
        {
            FpSpread spread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
            spread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            spread.ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both;
            spread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            spread.Font = new Font("Meiryo UI", 11, FontStyle.Regular);
            // Removing all sheets first leaves the spread holding only the sheet added below.
            spread.Sheets.Clear();

            if (SheetView != null)
                SheetView.Dispose();
            SheetView = new SheetView();
            SheetView.Reset();
            // R1C1 is in effect only while sizing; FormatToItiTable switches the sheet to A1 when
            // it inserts the print column.
            SheetView.ReferenceStyle = ReferenceStyle.R1C1;
            SheetView.ColumnCount = nNumColumns;
            SheetView.RowCount = nNumRows;
            // 24 mm / 0.254 = 94.49, so each margin is stored as 94.
            SheetView.PrintInfo.Margin.Left = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);
            SheetView.PrintInfo.Margin.Right = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);
            SheetView.PrintInfo.Margin.Top = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);
            SheetView.PrintInfo.Margin.Bottom = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);

            SheetView.Protect = false;

            // Must run before Sheets.Add. It inserts column 0, so the sheet ends with nNumColumns
            // + 1 columns; CreateTable(1, 1) gives two.
            FormatToItiTable();
            spread.Sheets.Add(SheetView);
            spread.FocusRenderer = new EnhancedFocusIndicatorRenderer(2);
            // A temporary sheet stays hidden; only a regular sheet is made visible.
            if (!SheetView.Visible && !ItiApp.IsTempSpread)
                SheetView.Visible = true;

            listUndo.Clear();
            listRedo.Clear();
        }

        /// <summary>
        /// Detaches the document's table from its sheet and data link, empties the first sheet's
        /// rows, and resets scroll bars, font and undo history. In the window path it returns early
        /// when the spread has no sheets, after the link and sheet are cleared but before the rest
        /// of the reset. Every path returns true.
        /// </summary>
        internal bool InitTable()
        {
            FpSpread spread = ItiApp.IsProcessCommandLine ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();

            if (!ItiApp.IsProcessCommandLine)
            {
                // Works on the document's own table object, which the window and command-line
                // paths reach through different owners.
                ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked = false;
                ItiApp.MainFrame.Document.m_itiTable.m_szTableDataLinkPath = "";

                // Goes through the SheetView setter, so this clears m_TempSheet or m_sheet
                // depending on IsTempSpread.
                ItiApp.MainFrame.Document.m_itiTable.SheetView = null;
                if (ItiApp.MainFrame.GetSpread().Sheets.Count < 1) return true;
                
                ItiApp.MainFrame.Workspace.Invalidate();
            }
            else
            {
                ItiApp.itiDoc.TabDocument.m_itiTable.m_bTableDataLinked = false;
                ItiApp.itiDoc.TabDocument.m_itiTable.m_szTableDataLinkPath = "";

                ItiApp.itiDoc.TabDocument.m_itiTable.SheetView = null;
            }

            // A failure while removing rows is only logged, so the scroll bar, font and history
            // reset below still runs.
            try
            {
                if (spread.Sheets.Count > 0)
                    spread.Sheets[0].RemoveRows(0, spread.Sheets[0].Rows.Count);
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }

            if (!ItiApp.IsProcessCommandLine)
                ItiApp.MainFrame.GetSpread().ResetControl();
            spread.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            spread.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            spread.ScrollBarTrackPolicy = ScrollBarTrackPolicy.Both;
            spread.Font = new Font("Meiryo UI", 11, FontStyle.Regular);
            listUndo.Clear();
            listRedo.Clear();

            System.GC.Collect();
            return true;
        }

        /// <summary>
        /// Loads a table file chosen by the text after its last '.', compared case-insensitively:
        /// csv, xls/xlsx or sid. It then types all cells, applies separators, sets column 0 to
        /// width 60 and restores the earlier header setting. With bInitTable the old table is torn
        /// down first through InitTable. It returns false for a name without '.', an unknown
        /// extension, a failed loader or a loader that leaves no sheet. Every false path after the
        /// loaders closes the progress dialog with UpdateSizingProgress(101).
        /// </summary>
        internal bool OpenTable(string strFileName, bool bInitTable = false)
        {
            // The path is stored before loading, so SaveTable's dialog opens in this folder even
            // if the load fails.
            ItiRegistry.AutoValue.PreviousTablePath = strFileName;
            bool bResult = false;
            int n = strFileName.LastIndexOf(".");
            if (n < 0) return false;
            // "C:\work\list.CSV" yields "csv". A folder name with a dot and a file without an
            // extension yields text such as "b\file", which matches no format.
            String str = strFileName.Substring(n + 1, strFileName.Length - n - 1);
            str = str.ToLower();

            // The header state is saved and cleared so the loaders fill row 0 with ordinary data.
            // SetHeader(bTableHeader) at the end promotes that row again, and it can act only
            // because m_bSetHeader is false by then.
            bool bTableHeader = m_bSetHeader;
            m_bSetHeader = false;
            // Opens the progress dialog at 1 %.
            UpdateReadingProgress(1);
            if (str == "csv")
            {
                if (bInitTable)
                {
                    if (!InitTable())
                        return false;
                }
                // CSV goes through MakeDataTable2, the loader built on the CSV.FromFile parser,
                // with progress counted from 0.
                bResult = MakeDataTable2(strFileName, 0, ItiApp.IsProcessCommandLine);
            }
            if (str == "xls" || str == "xlsx")
            {
                if (bInitTable)
                {
                    if (!InitTable())
                        return false;
                }
                bResult = MakeExcelTable(strFileName, ItiApp.IsProcessCommandLine);
            }
            if (str == "sid")
            {
                if (bInitTable)
                {
                    if (!InitTable())
                        return false;
                }
                bResult = MakeWCSTable(strFileName);
            }
            // Clears the workbook sheet choice that MakeExcelTable keeps in IsTempSheetIndex, so
            // the next workbook load asks for a sheet again.
            ItiApp.IsTempSheetIndex = -1;
            // A loader that cleared SheetView, for example after a cancelled sheet dialog, ends
            // the load here.
            if (SheetView == null)
            {
                UpdateSizingProgress(101);
                return false;
            }

            if (!bResult)
            {
                UpdateSizingProgress(101);
                return false;
            }

            if (str == "xls" || str == "xlsx")
            {
                UpdateReadingProgress(30);
                // Workbooks are read a second time. MetaExcelRead rebuilds the sheet from a copy
                // of what MakeExcelTable produced, reporting progress from 60.
                bResult = MetaExcelRead();
                UpdateReadingProgress(100);
                if (!bResult)
                {
                    UpdateSizingProgress(101);
                    return false;
                }
            }
            else
                UpdateReadingProgress(100);
            // Takes the sheet from the main window's spread, because MetaExcelRead and the loaders
            // replace the sheet object shown there.
            if (ItiApp.MainFrame.GetSpread().Sheets.Count > 0)
                SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];

            m_sheetformula = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;

            HookEditor();
            CustomCheckCellType customCheckCellType = new CustomCheckCellType();
            CustomCellType customCellType = null;
            if (bResult)
            {
                int lessCount = SheetView.Rows.Count / 100;
                int nCounter = 0;

                UpdateSizingProgress(nCounter);

                // Converts every cell to this class's cell types. Column 0 becomes a checkbox
                // unless it already is one, and each data cell gets a new CustomCellType whose
                // format follows its value.
                for (int i = 0; i < SheetView.Rows.Count; i++)
                {
                    if (!(SheetView.GetCellType(i, 0) is CustomCheckCellType))
                        SheetView.Cells[i, 0].CellType = customCheckCellType;

                    for (int j = 1; j < SheetView.ColumnCount; j++)
                    {
                        customCellType = new CustomCellType();
                        // A GeneralCellType from the workbook is replaced, but its Multiline
                        // setting carries over so wrapped text stays wrapped.
                        if (SheetView.Cells[i, j].CellType != null &&
                            SheetView.Cells[i, j].CellType is GeneralCellType)
                        {
                            customCellType.Multiline = ((GeneralCellType)SheetView.Cells[i, j].CellType).Multiline;
                            SheetView.Cells[i, j].CellType = null;
                        }

                        // A double gets a one-decimal or integer format depending on whether its
                        // text shows a '.'. With separators on, 1234.5 gets "#,##0.0" and shows
                        // 1,234.5, while 42.0, whose text is "42", gets "#,##0". Every other
                        // value, ints and strings included, gets "N".
                        if (SheetView.Cells[i, j].Value is double)
                        {
                            if (SheetView.Cells[i, j].Value.ToString().IndexOf('.') >= 0)
                            {
                                if (m_bSetSeperator)
                                    customCellType.FormatString = "#,##0.0";
                                else
                                    customCellType.FormatString = "0.0";
                            }
                            else
                            {
                                if (m_bSetSeperator)
                                    customCellType.FormatString = "#,##0";
                                else
                                    customCellType.FormatString = "0";
                            }

                            SheetView.Cells[i, j].CellType = customCellType;
                        }
                        else
                            customCellType.FormatString = "N";

                        // IndexOf > 0 means a line feed at position 0 alone does not turn
                        // Multiline on.
                        if (SheetView.Cells[i, j].Value is string && SheetView.Cells[i, j].Value.ToString().IndexOf("\n") > 0)
                        {
                            // the line is multiline by a line feed code
                            customCellType.Multiline = true;
                        }

                        SheetView.Cells[i, j].CellType = customCellType;
                    }

                    // Moves the sizing bar at most one step per row, once the share of rows done
                    // passes the current step. With 500 rows it steps every 5 rows, reaching 100
                    // on the last row.
                    if (((float)i / (float)SheetView.Rows.Count) * 100 > nCounter)
                    {
                        nCounter++;
                        UpdateSizingProgress(nCounter);
                    }

                    // Rows with no print flag yet become printed; a flag already false is kept.
                    if (SheetView.GetValue(i, 0) == null)
                        SheetView.SetValue(i, 0, true);
                }
            }

            UpdateSizingProgress(101);

            // Separator formatting runs last, re-deriving each CustomCellType's format from the
            // text the cell now shows.
            SetSeperator(m_bSetSeperator);
            SheetView.SetColumnWidth(0, 60);
            listUndo.Clear();
            listRedo.Clear();
            // With false this does nothing, because m_bSetHeader is already false.
            SetHeader(bTableHeader);

            return true;
        }

        /// <summary>
        /// Asks for a target file and exports the table as xls, xlsx or csv according to the chosen
        /// extension. A sheet with a single column holds only the print column and counts as empty.
        /// Cancelling the dialog returns true, so callers see no failure. A missing extension or
        /// one outside these formats returns false without writing anything.
        /// </summary>
        internal bool SaveTable()
        {
            if (SheetView == null || SheetView.ColumnCount == 1)
            {
                MessageBox.Show(Resources.NofityNoTableData, Application.ProductName);
                return false;
            }

            string strOldPath = ItiRegistry.AutoValue.PreviousTablePath;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Opens in the folder of the last table path, taken up to and including its last
            // backslash. A path with no backslash gives "", which leaves the dialog's own default
            // folder.
            saveFileDialog.InitialDirectory = strOldPath.Substring(0, strOldPath.LastIndexOf("\\") + 1);
            saveFileDialog.Title = "表データの保存";
            saveFileDialog.Filter = Resources.FilterTableFileSave;
            saveFileDialog.FilterIndex = ItiRegistry.AutoValue.PreviousTableFilterIndex;

            if (saveFileDialog.ShowDialog(ItiApp.MainFrame) != DialogResult.OK)
                return true;

            // The chosen path and filter index are stored before exporting, so they are kept even
            // if the export fails.
            string strFileName = ItiRegistry.AutoValue.PreviousTablePath = saveFileDialog.FileName;
            ItiRegistry.AutoValue.PreviousTableFilterIndex = saveFileDialog.FilterIndex;
            string str = Path.GetExtension(strFileName);
            str = str.ToLower();
            if (str.Length < 1)
                return false;

            // ".XLSX" becomes "xlsx" after ToLower and removing the leading dot.
            str = str.Substring(1, str.Length - 1);
            bool bResult = false;

            if (str == "xls" || str == "xlsx")
                bResult = ExportExcelFile(strFileName, str);
            if (str == "csv")
                bResult = ExportCSVFile(strFileName, 0, false);

            return bResult;
        }

        /// <summary>
        /// Saves a copy of the command-line spread's first sheet, not the sheet itself. In the copy
        /// the print column is removed, header item names become a real first row, and every string
        /// cell becomes multiline text. The work spread is cleared and disposed on both the success
        /// and the failure path, and any save exception returns false.
        /// </summary>
        private bool ExportExcelFileForCommandLine(string strFileName)
        {
            if (ItiApp.fpSpread.Sheets.Count < 1) return false;

            FpSpread spreadWork = new FpSpread();
            spreadWork.Sheets.Add((SheetView)ItiApp.fpSpread.Sheets[0].Clone());

            SheetView sv = spreadWork.Sheets[0];
            // Removes the print column, so column j of sv is column j + 1 of the table.
            sv.Columns.Remove(0, 1);
            sv.StartingColumnNumber = 1;
            // In header mode the item names live in header row 1 rather than in cells, so a new
            // row 0 is inserted and filled from them.
            if (SheetView.ColumnHeaderRowCount == 2)
            {
                sv.Rows.Add(0, 1);
                CustomCellType customCellType = new CustomCellType();
                customCellType.FormatString = "N";
                for (int j = 0; j < sv.Columns.Count; j++)
                {
                    sv.Cells[0, j].CellType = customCellType;
                    sv.SetValue(0, j, Convert.ToString(sv.ColumnHeader.Cells.Get(1, j).Value));
                }
            }

            try
            {
                for (int i = 0; i < sv.Rows.Count; i++)
                {
                    for (int j = 0; j < sv.Columns.Count; j++)
                    {
                        // Each string is rewritten under a multiline TextCellType, so the copy
                        // treats it as text and keeps its line breaks.
                        if ((sv.GetValue(i, j) is string))
                        {
                            string str = (string)sv.GetValue(i, j);
                            TextCellType type = new TextCellType();
                            type.Multiline = true;
                            sv.Cells[i, j].CellType = type;
                            sv.Cells[i, j].Value = str;
                        }
                    }
                }
                //add tentative edit for prohibiting a cell new formula.
                sv.Protect = false;
                spreadWork.SaveExcel(strFileName);
            }
            catch
            {
                spreadWork.Sheets.Clear();
                spreadWork.Dispose();
                spreadWork = null;
                return false;
            }
            spreadWork.Sheets.Clear();
            spreadWork.Dispose();
            spreadWork = null;
            return true;
        }

        /// <summary>
        /// Command-line version of SaveTable: the path comes from the caller, xls/xlsx go through
        /// ExportExcelFileForCommandLine and csv through ExportCSVFile. An empty name, a table with
        /// only the print column, or any other extension returns false.
        /// </summary>
        internal bool SaveTableForCommandLine(string strFileName)
        {
            if (strFileName == "")
                return false;

            if (SheetView == null || SheetView.ColumnCount == 1)
            {
                MessageBox.Show(Resources.NofityNoTableData, Application.ProductName);
                return false;
            }

            string str = Path.GetExtension(strFileName);
            str = str.ToLower();
            if (str.Length < 1)
                return false;

            str = str.Substring(1, str.Length - 1);
            bool bResult = false;

            if (str == "xls" || str == "xlsx")
                bResult = ExportExcelFileForCommandLine(strFileName);
            else if (str == "csv")
                bResult = ExportCSVFile(strFileName, 0, false);

            return bResult;
        }

        /// <summary>
        /// Rebuilds the loaded workbook table from a clone. Each cell's formula (or its value when
        /// it has none) and its cell type are copied onto the clone, the document's sheet is
        /// dropped and the spread reset, and MakeDataTable1 builds a new sheet from the clone with
        /// progress from 60. The clone still has the print column at 0, which MakeDataTable1's
        /// one-column offset expects. Temporary.csv in the work folder is deleted at the end;
        /// File.Delete does not throw when that file is absent.
        /// </summary>
        internal bool MetaExcelRead()
        {
            String strExcelFullPath = "";
            bool bResult = false;

            strExcelFullPath = ItiApp.WorkPath + "Temporary.csv";

            SheetView spread = SheetView.Clone();
            for (int i = 0; i < spread.RowCount; i++)
            {
                for (int j = 0; j < spread.ColumnCount; j++)
                {
                    // Formulas are copied as formulas so the rebuilt table keeps them; other cells
                    // copy their value.
                    if (SheetView.Cells[i, j].Formula != "")
                        spread.Cells[i, j].Formula = SheetView.Cells[i, j].Formula;
                    else
                        spread.Cells[i, j].Value = SheetView.Cells[i, j].Value;
                    spread.Cells[i, j].CellType = SheetView.Cells[i, j].CellType;
                }
            }
            // Drops the document table's sheet and resets the spread, so MakeDataTable1's
            // CreateTable starts from nothing while the clone remains as the data source.
            ItiApp.MainFrame.Document.m_itiTable.SheetView = null;
            ItiApp.MainFrame.GetSpread().ResetControl();

            //get data
            bResult = MakeDataTable1(60, false, spread);
            spread.Dispose();
            spread = null;

            File.Delete(strExcelFullPath);

            return bResult;
        }

        /// <summary>
        /// Loads a sid file through the document's OpenItipro3File and then sizes columns and rows.
        /// On failure it shows the refresh or the invalid-file message, depending on
        /// ItiApp.IsTableRefresh, and returns false without sizing. AutoSize(false) closes the
        /// progress dialog when it finishes.
        /// </summary>
        public bool MakeWCSTable(string strFileName)
        {
            //ファイルをメモリに読み込む
            bool bResult = ItiApp.MainFrame.Document.OpenItipro3File(strFileName);
            UpdateReadingProgress(100);
            UpdateSizingProgress(1);

            if (!bResult)
            {
                if (ItiApp.IsTableRefresh)
                    MessageBox.Show(Resources.TableUpdateFailed, Application.ProductName);
                else
                    MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);

                return bResult;
            }

            AutoSize(false);
            return bResult;
        }

        /// <summary>
        /// Line-splitting CSV loader. It reads the whole file, splits it into lines, and splits
        /// each line on commas after RemoveQuotationString has hidden quoted commas as vertical
        /// tabs; fields are written from column 1 on. A second pass copies formulas or values from
        /// formulaSheetView when one is given, otherwise turns numeric text into numbers, then
        /// aligns numbers right and text left. At most 9999 rows are loaded. Any exception shows
        /// the refresh or invalid-file message, is logged, and returns false.
        /// </summary>
        public bool MakeDataTable(string strFileName, int nCurPercent, bool bIsCommandLine,SheetView formulaSheetView =null)
        {
            try
            {
                FileStream fs = File.OpenRead(strFileName);
                // UTF-8 detection uses its own stream, which is closed before the reader opens the
                // file.
                bool bUTF8 = ItiApp.IsUTF8(fs);
                fs.Close();

                StreamReader Reader = null;
                String strText = "";

                if (bUTF8)
                {
                    Reader = new StreamReader(strFileName, System.Text.Encoding.UTF8);
                    strText = Reader.ReadToEnd();
                    Reader.Close();
                }
                else
                {
                    // Files that are not UTF-8 are read in the system code page, with byte order
                    // mark detection still on.
                    Reader = new StreamReader(strFileName, Encoding.Default, true);
                    strText = Reader.ReadToEnd();
                    Reader.Close();
                }

                var lengthOfStrText = strText.Length;
                bool bIsCalculatePercent = nCurPercent > 0;
                bool bIsNumerical = false;

                // An empty file gets a message and false before any sheet is created.
                if (lengthOfStrText < 1)
                {
                    MessageBox.Show("表データがありませんでした。", Application.ProductName);
                    return false;
                }

                string[] listDelimeter = { "\r\n", "\n", "\r" };
                char[] delimeter = { ',' };
                int nCurrentPercent = nCurPercent;
                // RemoveEmptyEntries drops blank lines, so they never become empty rows; "\r\n" is
                // listed first so a CRLF counts as one break.
                string[] arrLine = strText.Split(listDelimeter, StringSplitOptions.RemoveEmptyEntries);

                // CheckAndAlertTableRowCount decides from the full line count whether to stop; any
                // other result continues with the first 9999 lines.
                if(ItiApp.CheckAndAlertTableRowCount(arrLine.Length, bIsCommandLine) == RowCountCheckResult.OverflowAndClose)
                    return false;

                int nRowMaxCount = Math.Min(arrLine.Length, 9999);
                // Starts from a 1×1 table that SetText grows as fields arrive.
                CreateTable(1, 1);

                for (int i = 0; i < nRowMaxCount; i++)
                {
                    string Buffer = arrLine[i];
                    // Hides commas inside quotes: a,"b,c",d becomes a,b\vc,d, which splits into
                    // three fields, and the Replace below turns \v back into ','.
                    arrLine[i] = RemoveQuotationString(Buffer);

                    string[] arrContents = arrLine[i].Split(delimeter);

                    for (int j = 0; j < arrContents.Length; j++)
                        SetText(i, j, arrContents[j].Replace("\v", ","));

                    // The reading bar moves at most one step per line, while the fraction of lines
                    // done times 40 exceeds the steps already taken, so loading covers about 40
                    // points above nCurPercent.
                    if (((float)i / (float)arrLine.Length) * 40 > nCurrentPercent - nCurPercent)
                    {
                        UpdateReadingProgress(nCurrentPercent);
                        nCurrentPercent++;
                    }
                }

                // The typing pass covers the overlap with formulaSheetView when one is given,
                // otherwise the whole sheet.
                int t = 0;
                int c = 0;
                if (formulaSheetView != null)
                {
                    t = Math.Min(formulaSheetView.RowCount, SheetView.RowCount);
                    c = Math.Min(formulaSheetView.ColumnCount, SheetView.ColumnCount);
                }
                else
                {
                    t = SheetView.RowCount;
                    c = SheetView.ColumnCount;
                }
                // Skips the print column once FormatToItiTable has labelled it, which CreateTable
                // has already done.
                bool bFirst = (SheetView.Columns.Get(0).Label == "印刷");

                for (int i = 0; i < t; i++)
                {
                    for (int j = bFirst ? 1 : 0; j < c; j++)
                    {
                        if (formulaSheetView != null)
                        {
                            // Formula cells from formulaSheetView are copied as formulas, other
                            // cells as values, replacing the text SetText wrote.
                            if (formulaSheetView.Cells[i, j].Formula != "")
                                SheetView.Cells[i, j].Formula =
                                    formulaSheetView.Cells[i, j].Formula;
                            else
                                SheetView.Cells[i, j].Value =
                                    formulaSheetView.Cells[i, j].Value;
                        }
                        else
                        {
                            // The shown text is trimmed, so surrounding spaces do not block
                            // numeric detection.
                            string strCell = SheetView.Cells[i, j].Text.Trim();
                            bIsNumerical = ItiApp.IsNumeric(strCell, true);

                            if (bIsNumerical)
                            {
                                // Numeric text with a '.' becomes a double. Other numeric text
                                // becomes Int32 unless it starts with '0'; such text, including 0
                                // itself, stays a string so leading zeros survive. A value outside
                                // the Int32 range becomes a double.
                                if (strCell.IndexOf('.') >= 0)
                                    SheetView.Cells[i, j].Value =
                                        Convert.ChangeType(strCell, TypeCode.Double);
                                else
                                {
                                    int nIntValue;
                                    if (strCell[0] != '0')
                                        SheetView.Cells[i, j].Value = int.TryParse(strCell, out nIntValue) ? (object)nIntValue :
                                            Convert.ChangeType(strCell, TypeCode.Double);
                                    else
                                        SheetView.Cells[i, j].Value = strCell;
                                }
                            }
                        }

                        // Numbers align right and everything else left; every cell aligns to the
                        // top.
                        SheetView.Cells[i, j].VerticalAlignment = CellVerticalAlignment.Top;
                        if (SheetView.Cells[i, j].Value is double || SheetView.Cells[i, j].Value is int)
                            SheetView.Cells[i, j].HorizontalAlignment = CellHorizontalAlignment.Right;
                        else
                            SheetView.Cells[i, j].HorizontalAlignment = CellHorizontalAlignment.Left;
                    }
                }

                SheetView.DataAutoSizeColumns = true;
                // The print column already exists, so this only sets the spread's policies and
                // visibility.
                FormatToItiTable();
                UpdateReadingProgress(100);
                UpdateSizingProgress(1);
                // AutoSize(true) leaves the progress dialog open. The command-line path closes it
                // here; the window path closes it later in OpenTable.
                AutoSize(true);
                if (bIsCommandLine)
                    UpdateSizingProgress(101);
            }
            catch (Exception ex)
            {
                if (ItiApp.IsTableRefresh)
                    MessageBox.Show(Resources.TableUpdateFailed, Application.ProductName);
                else
                    MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);
                ItiApp.WriteBJYLogFile(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// CSV loader built on CSV.FromFile, used by OpenTable and GetTempColumnCount. Records are
        /// buffered as string lists, written from column 1 on, then typed and aligned exactly as in
        /// MakeDataTable; a \v inside a field still becomes ','. At most 9999 rows are loaded. No
        /// records gives a message and false; any exception shows the refresh or invalid-file
        /// message, is logged, and returns false.
        /// </summary>
        public bool MakeDataTable2(string strFileName, int nCurPercent, bool bIsCommandLine, SheetView formulaSheetView = null)
        {
            try
            {
                FileStream fs = File.OpenRead(strFileName);
                bool bUTF8 = ItiApp.IsUTF8(fs);
                fs.Close();

                int nCurrentPercent = nCurPercent;

                IEnumerable<IList<string>> rows =
                        CSV.FromFile(strFileName, false, bUTF8);
                // Reads one record ahead: the loop handles Current and stops when Current is null
                // or MoveNext returns false.
                IEnumerator<IList<string>> enumerator = rows.GetEnumerator();
                bool bRet = enumerator.MoveNext();
                IList<string> row = enumerator.Current;
                // Widest record seen, used only to reject a file that has no fields.
                int nMaxColumns = 0;
                int nRowCount = 0;

                List<List<string>> listCSV = new List<List<string>>();
                while (row != null)
                {
                    nRowCount++;
                    if (row.Count > nMaxColumns)
                        nMaxColumns = row.Count;

                    List<string> listRow = new List<string>();
                    listRow.AddRange(row);
                    listCSV.Add(listRow);

                    if (!enumerator.MoveNext())
                        break;
                    row = enumerator.Current;
                }
                enumerator = null;
                rows = null;

                // No records, or records that are all empty lists, count as no table data.
                if (nRowCount == 0 || nMaxColumns == 0)
                {
                    MessageBox.Show("表データがありませんでした。", Application.ProductName);
                    return false;
                }

                if (ItiApp.CheckAndAlertTableRowCount(listCSV.Count, bIsCommandLine) == RowCountCheckResult.OverflowAndClose)
                    return false;

                int nRowMaxCount = Math.Min(listCSV.Count, 9999);
                CreateTable(1, 1);

                for (int i = 0; i < nRowMaxCount; i++)
                {
                    for (int j = 0; j < listCSV[i].Count; j++)
                    {
                        // Null fields are skipped and leave the cell empty; a short record simply
                        // leaves the rest of its row empty.
                        if (listCSV[i][j] != null)
                            SetText(i, j, listCSV[i][j].Replace("\v", ","));
                    }

                    // Progress is scaled by the rows actually loaded, so a file cut at 9999 rows
                    // still makes about 40 steps.
                    if (((float)i / (float)nRowMaxCount) * 40 > nCurrentPercent - nCurPercent)
                    {
                        UpdateReadingProgress(nCurrentPercent);
                        nCurrentPercent++;
                    }

                }

                listCSV = null;

                bool bIsNumerical = false;
                int t = 0;
                int c = 0;
                if (formulaSheetView != null)
                {
                    t = Math.Min(formulaSheetView.RowCount, SheetView.RowCount);
                    c = Math.Min(formulaSheetView.ColumnCount, SheetView.ColumnCount);
                }
                else
                {
                    t = SheetView.RowCount;
                    c = SheetView.ColumnCount;
                }
                bool bFirst = (SheetView.Columns.Get(0).Label == "印刷");

                for (int i = 0; i < t; i++)
                {
                    for (int j = bFirst ? 1 : 0; j < c; j++)
                    {
                        if (formulaSheetView != null)
                        {
                            if (formulaSheetView.Cells[i, j].Formula != "")
                                SheetView.Cells[i, j].Formula =
                                    formulaSheetView.Cells[i, j].Formula;
                            else
                                SheetView.Cells[i, j].Value =
                                    formulaSheetView.Cells[i, j].Value;
                        }
                        else
                        {
                            string strCell = SheetView.Cells[i, j].Text.Trim();
                            bIsNumerical = ItiApp.IsNumeric(strCell, true);

                            if (bIsNumerical)
                            {
                                if (strCell.IndexOf('.') >= 0)
                                    SheetView.Cells[i, j].Value =
                                        Convert.ChangeType(strCell, TypeCode.Double);
                                else
                                {
                                    int nIntValue;
                                    // Same rule as in MakeDataTable: text starting with '0', such
                                    // as "007", stays text, and "2147483648" fails int.TryParse
                                    // and becomes a double.
                                    if (strCell[0] != '0')
                                        SheetView.Cells[i, j].Value = int.TryParse(strCell, out nIntValue) ? (object)nIntValue :
                                            Convert.ChangeType(strCell, TypeCode.Double);
                                    else
                                        SheetView.Cells[i, j].Value = strCell;
                                }
                            }
                        }

                        SheetView.Cells[i, j].VerticalAlignment = CellVerticalAlignment.Top;
                        if (SheetView.Cells[i, j].Value is double || SheetView.Cells[i, j].Value is int)
                            SheetView.Cells[i, j].HorizontalAlignment = CellHorizontalAlignment.Right;
                        else
                            SheetView.Cells[i, j].HorizontalAlignment = CellHorizontalAlignment.Left;
                    }
                }

                SheetView.DataAutoSizeColumns = true;
                FormatToItiTable();
                UpdateReadingProgress(100);
                UpdateSizingProgress(1);
                AutoSize(true);
                if (bIsCommandLine)
                    UpdateSizingProgress(101);
            }
            catch (Exception ex)
            {
                if (ItiApp.IsTableRefresh)
                    MessageBox.Show(Resources.TableUpdateFailed, Application.ProductName);
                else
                    MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);
                ItiApp.WriteBJYLogFile(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the table from a sheet that already has the print column at 0, as MetaExcelRead
        /// passes it. The text of source column j + 1 goes through SetText into column j + 1; then
        /// formulas or values and cell types are copied back from the same positions. It returns
        /// false for a null source or when the row-count check says to close, and loads at most
        /// 9999 rows.
        /// </summary>
        public bool MakeDataTable1(int nCurPercent, bool bIsCommandLine, SheetView formulaSheetView = null)
        {
            try
            {
                if (formulaSheetView == null)
                    return false;

                if (ItiApp.CheckAndAlertTableRowCount(formulaSheetView.RowCount, bIsCommandLine) == RowCountCheckResult.OverflowAndClose)
                    return false;

                int nRowMaxCount = Math.Min(formulaSheetView.RowCount, 9999);
                int nCurrentPercent = nCurPercent;

                CreateTable(1, 1);

                for (int i = 0; i < nRowMaxCount; i++)
                {
                    // Stops at ColumnCount - 1 because of the one-column offset, so a 4-column
                    // source fills target columns 1..3; empty source cells are written as "".
                    for (int j = 0; j < formulaSheetView.ColumnCount - 1; j++)
                    {
                        if (formulaSheetView.Cells[i, j + 1].Value != null)
                            SetText(i, j, formulaSheetView.Cells[i, j + 1].Value.ToString());
                        else
                            SetText(i, j, "");
                    }

                    if (((float)i / (float)nRowMaxCount) * 40 > nCurrentPercent - nCurPercent)
                    {
                        UpdateReadingProgress(nCurrentPercent);
                        nCurrentPercent++;
                    }

                }

                int t = 0;
                int c = 0;
                if (formulaSheetView != null)
                {
                    t = Math.Min(formulaSheetView.RowCount, SheetView.RowCount);
                    c = Math.Min(formulaSheetView.ColumnCount, SheetView.ColumnCount);
                }
                else
                {
                    t = SheetView.RowCount;
                    c = SheetView.ColumnCount;
                }
                bool bIsNumerical = false;
                bool bFirst = (SheetView.Columns.Get(0).Label == "印刷");

                for (int i = 0; i < t; i++)
                {
                    for (int j = bFirst ? 1 : 0; j < c; j++)
                    {
                        if (formulaSheetView != null)
                        {
                            // Formulas are copied back as formulas so workbook formulas survive
                            // the rebuild; other cells take the source value in place of the text
                            // written above.
                            if (formulaSheetView.Cells[i, j].Formula != "")
                                SheetView.Cells[i, j].Formula =
                                    formulaSheetView.Cells[i, j].Formula;
                            else
                                SheetView.Cells[i, j].Value =
                                    formulaSheetView.Cells[i, j].Value;
                        }
                        else
                        {
                            string strCell = SheetView.Cells[i, j].Text.Trim();
                            bIsNumerical = ItiApp.IsNumeric(strCell, true);

                            if (bIsNumerical)
                            {
                                if (strCell.IndexOf('.') >= 0)
                                    SheetView.Cells[i, j].Value =
                                        Convert.ChangeType(strCell, TypeCode.Double);
                                else
                                {
                                    if (strCell[0] != '0')
                                        SheetView.Cells[i, j].Value =
                                            Convert.ChangeType(strCell, TypeCode.Int32);
                                    else
                                        SheetView.Cells[i, j].Value = strCell;
                                }
                            }
                        }

                        SheetView.Cells[i, j].VerticalAlignment = CellVerticalAlignment.Top;
                        if (SheetView.Cells[i, j].Value is double || SheetView.Cells[i, j].Value is int)
                            SheetView.Cells[i, j].HorizontalAlignment = CellHorizontalAlignment.Right;
                        else
                            SheetView.Cells[i, j].HorizontalAlignment = CellHorizontalAlignment.Left;
                        // Keeps the source cell type. OpenTable's typing loop later swaps any
                        // GeneralCellType for a CustomCellType.
                        SheetView.Cells[i, j].CellType = formulaSheetView.Cells[i, j].CellType;
                    }
                }

                SheetView.DataAutoSizeColumns = true;
                FormatToItiTable();
                UpdateReadingProgress(100);
                UpdateSizingProgress(1);
                AutoSize(true);
                if (bIsCommandLine)
                    UpdateSizingProgress(101);
            }
            catch (Exception ex)
            {
                if (ItiApp.IsTableRefresh)
                    MessageBox.Show(Resources.TableUpdateFailed, Application.ProductName);
                else
                    MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);
                ItiApp.WriteBJYLogFile(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads one worksheet of a workbook into the display spread. While ItiApp.IsTempSheetIndex
        /// is -1, a separate read picks the sheet: the linked sheet for a linked table, otherwise
        /// the one chosen in the SelectSheet dialog, with sheet 0 for a one-sheet book. The file is
        /// then opened data-only into the display spread and with formulas into spreadForFormula.
        /// The sheet is trimmed to its used range, CopyFormattedData merges the two copies, and the
        /// print column is added. A cancelled dialog, a linked index beyond the book, or no data
        /// clears SheetView and returns false.
        /// </summary>
        public bool MakeExcelTable(string strFileName, bool bIsCommandLine)
        {
            try
            {
                int nSheetIndex = 0;

                if (ItiApp.IsTempSheetIndex == -1)
                {
                    ItiFpSpread readSpread = new ItiFpSpread(null);
                    if (!readSpread.OpenExcel(strFileName, ExcelOpenFlags.DataOnly))
                    {
                        if (ItiApp.IsTableRefresh)
                            MessageBox.Show(Resources.TableUpdateFailed, Application.ProductName);
                        else
                            MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);
                        return false;
                    }

                    if (readSpread.Sheets.Count > 1)
                    {
                        // A linked index past the last sheet cannot be read, so the load stops
                        // with SheetView cleared.
                        if (m_bTableDataLinked && m_nTableDataLinkSheet > -1
                            && m_nTableDataLinkSheet > readSpread.Sheets.Count - 1)
                        {
                            readSpread.Dispose();
                            ItiApp.MainFrame.Workspace.Invalidate();
                            SheetView = null;
                            return false;
                        }

                        if (m_bTableDataLinked && m_nTableDataLinkSheet > -1)
                        {
                            nSheetIndex = m_nTableDataLinkSheet;
                        }
                        else
                        {
                            // Lists every sheet name with the first one preselected; the chosen
                            // list index is used as the sheet index.
                            SelectSheet selDlg = new SelectSheet();

                            for (int i = 0; i < readSpread.Sheets.Count; i++)
                                selDlg.listBoxSheetNames.Items.Add(readSpread.Sheets[i].SheetName);
                            selDlg.listBoxSheetNames.SelectedIndex = 0;

                            if (selDlg.ShowDialog(ItiApp.MainFrame) != DialogResult.OK)
                            {
                                readSpread.Dispose();
                                ItiApp.MainFrame.Workspace.Invalidate();
                                SheetView = null;
                                return false;
                            }

                            nSheetIndex = selDlg.listBoxSheetNames.SelectedIndex;
                            // Stores the choice in m_nTableDataLinkSheet, which the linked branch
                            // above reads on later loads.
                            m_nTableDataLinkSheet = nSheetIndex;
                            // Last used data column and row, plus one. Both are 0 when the sheet
                            // holds no data; data through E120 gives n = 5 and m = 120.
                            int n = readSpread.Sheets[nSheetIndex].GetLastNonEmptyColumn(NonEmptyItemFlag.Data) + 1;
                            int m = readSpread.Sheets[nSheetIndex].GetLastNonEmptyRow(NonEmptyItemFlag.Data) + 1;

                            if (n < 1 && m < 1)
                            {
                                readSpread.Dispose();
                                MessageBox.Show(Resources.FileNoTableData, Application.ProductName);
                                SheetView = null;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        // A one-sheet book links sheet 0.
                        if (m_bTableDataLinked)
                            m_nTableDataLinkSheet = 0;
                        nSheetIndex = 0;
                    }

                    // Row-count check made before the book is opened into the display spread.
                    if (ItiApp.CheckAndAlertTableRowCount(readSpread.Sheets[0].GetLastNonEmptyRow(NonEmptyItemFlag.Data) + 1, bIsCommandLine) == RowCountCheckResult.OverflowAndClose)
                        return false;
                }
                else
                    nSheetIndex = ItiApp.IsTempSheetIndex;

                FpSpread spreadForParse = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.GetSpread() : ItiApp.fpSpread;
                // The display spread is emptied and refilled straight from the file, and its
                // chosen sheet becomes SheetView.
                spreadForParse.Sheets.Clear();

                if (!spreadForParse.OpenExcel(strFileName, ExcelOpenFlags.DataOnly))
                {
                    if (ItiApp.IsTableRefresh)
                        MessageBox.Show(Resources.TableUpdateFailed, Application.ProductName);
                    else
                        MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);
                    return false;
                }

                // This second copy is opened without DataOnly so it keeps formulas and formats;
                // CopyFormattedData reads from it.
                FpSpread spreadForFormula = new FpSpread();
                spreadForFormula.OpenExcel(strFileName, ExcelOpenFlags.NoFlagsSet);

                // The spread stays hidden while loading; FormatToItiTable shows it again outside
                // temp and command-line mode.
                spreadForParse.Visible = false;
                int nSelIndex = 0;

                int nCurrentSheet = 0;
                if (spreadForParse.Sheets.Count > 1)
                {
                    if (ItiApp.IsTempSheetIndex == -1)
                    {
                        // Remembers the sheet for later calls until OpenTable resets
                        // IsTempSheetIndex to -1.
                        ItiApp.IsTempSheetIndex = nSheetIndex;
                    }
                    nCurrentSheet = ItiApp.IsTempSheetIndex;
                    if (nCurrentSheet >= 0)
                    {
                        SheetView = spreadForParse.Sheets[nCurrentSheet];
                        nSelIndex = nCurrentSheet;
                    }
                    else
                        SheetView = spreadForParse.Sheets[0];
                }
                else
                {
                    SheetView = spreadForParse.Sheets[0];
                }
                // convert the references to A1 Style
                if (SheetView.ReferenceStyle != ReferenceStyle.A1)
                {
                    SheetView.ReferenceStyle = ReferenceStyle.A1;
                    // The A1 switch takes effect by saving to a temporary .xls in the work folder
                    // and reopening it, after which the same sheet index is taken again.
                    string path = ItiApp.WorkPath + Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + ".xls";
                    spreadForParse.SaveExcel(path);
                    spreadForParse.OpenExcel(path);
                    SheetView = spreadForParse.Sheets[nSelIndex];
                }

                int nNewColumnCount = SheetView.GetLastNonEmptyColumn(NonEmptyItemFlag.Data) + 1;
                int nNewRowCount = SheetView.GetLastNonEmptyRow(NonEmptyItemFlag.Data) + 1;

                // Both counts are 0 only when the sheet holds no data at all.
                if (nNewColumnCount < 1 && nNewRowCount < 1)
                {
                    MessageBox.Show(Resources.FileNoTableData, Application.ProductName);
                    SheetView = null;
                    return false;
                }

                // Trims the sheet to its used range, so data through E120 leaves 5 columns and 120
                // rows; rows are capped at 9999.
                SheetView.Columns.Count = nNewColumnCount;
                SheetView.Rows.Count = Math.Min(nNewRowCount, 9999);
                // The data-only spread is the target and the formula spread the source, both at
                // the chosen sheet index. This runs before the print column is inserted, so the
                // two copies' column indexes still line up.
                CopyFormattedData(spreadForParse, spreadForFormula, nNewColumnCount, SheetView.Rows.Count, nSelIndex);
                FormatToItiTable();
            }
            catch (Exception ex)
            {
                if (ItiApp.IsTableRefresh)
                    MessageBox.Show(Resources.TableUpdateFailed, Application.ProductName);
                else
                    MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);

                string strTest = ex.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes chSel into data column nCol, which is sheet column nCol + 1 because the print
        /// column comes first, growing the sheet as needed. The column count grows to nCol + 2 so
        /// that column exists: SetText(0, 3, "x") on a 2-column sheet sets 5 columns and writes
        /// column 4. A missing sheet is created first.
        /// </summary>
        private void SetText(int nRow, int nCol, string chSel)
        {
            if (SheetView == null)
            {
                CreateTable(1, 1);
            }

            if (SheetView.Columns.Count <= nCol + 1)
                SheetView.Columns.Count = nCol + 2;
            if (SheetView.Rows.Count <= nRow)
                SheetView.Rows.Count = nRow + 1;
            SheetView.SetValue(nRow, nCol + 1, chSel);
        }
        /// <summary>
        /// Sets row nRow's print flag in column 0, creating the sheet or adding rows when needed.
        /// </summary>
        private void SetPrintCheck(int nRow, bool bPrint)
        {
            if (SheetView == null)
            {
                CreateTable(1, 1);
            }
            if (SheetView.Rows.Count <= nRow)
                SheetView.Rows.Count = nRow + 1;

            SheetView.SetValue(nRow, 0, bPrint);
        }
        /// <summary>
        /// Replaces the sheet's whole PrintInfo, not single settings.
        /// </summary>
        private void SetPrintInfo(PrintInfo printInfo)
        {
            SheetView.PrintInfo = printInfo;
        }

        /// <summary>
        /// Gives the current sheet this class's layout. It inserts the print column at 0 unless
        /// column 0 is already labelled "印刷", so repeated calls add it only once; on insert it also
        /// switches to A1 references. It always turns off the spread's tab strip and split boxes. A
        /// null SheetView falls back to the main window's first sheet.
        /// </summary>
        private void FormatToItiTable()
        {
            FpSpread spread = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.GetSpread() : ItiApp.fpSpread;
            if (SheetView == null) SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
            if (SheetView == null) return;

            if (SheetView.Columns.Get(0).Label != "印刷")
            {
                // Inserting shifts every data column one place right, so data column k ends up at
                // sheet column k + 1.
                SheetView.Columns.Add(0, 1);
                CustomCheckCellType checkCellType = new CustomCheckCellType();
                SheetView.ColumnHeader.Cells.Get(0, 0).Value = "印刷";
                SheetView.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Center;
                SheetView.Columns.Get(0).VerticalAlignment = CellVerticalAlignment.Center;
                SheetView.Columns.Get(0).CellType = checkCellType;
                // This label is the marker that this method and the loaders' bFirst checks look
                // for.
                SheetView.Columns.Get(0).Label = "印刷";
                SheetView.ReferenceStyle = ReferenceStyle.A1;
            }

            // Column numbering starts at 0 here; the workbook exports set it to 1 on their copies
            // after removing the print column.
            SheetView.StartingColumnNumber = 0;
            spread.TabStripPolicy = TabStripPolicy.Never;
            spread.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
            spread.RowSplitBoxPolicy = SplitBoxPolicy.Never;

            // Temporary and command-line spreads keep their visibility; only the window spread is
            // shown.
            if (!ItiApp.IsTempSpread && !ItiApp.IsProcessCommandLine)
                spread.Visible = true;
        }

        // WCSファイルで保存
        private bool ExportWCSFile(string strFileName)
        {
            // Writes the table as tagged lines to a temp file in the work folder. That file is
            // converted into the first installed encoding whose display name contains "Japan" (or
            // the system default when none does), and the converted file goes to
            // ItiDocument.SaveAsOldTableFile, where a return of 1 means success. Any exception is
            // logged with its message and returns false.
            if (SheetView == null) SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
            if (SheetView == null) return false;

            string strOutTmpFileName = ItiApp.WorkPath + Path.GetFileName(Path.GetTempFileName());
            ItiDocument doc = ItiApp.MainFrame.Document;
            try
            {
                byte[] bom = Encoding.UTF8.GetPreamble();

                // An existing target file is deleted before writing.
                if (File.Exists(strFileName))
                    File.Delete(strFileName);

                Encoding unicode = Encoding.Unicode;
                Encoding sjis = null;

                EncodingInfo[] encodings = System.Text.Encoding.GetEncodings();
                foreach (EncodingInfo enc in encodings)
                {
                    if (enc.DisplayName.Contains("Japan"))
                    {
                        sjis = enc.GetEncoding();
                        break;
                    }
                }

                if (sjis == null)
                    sjis = Encoding.Default;

                string NewLine = Environment.NewLine;
                using (StreamWriter sw = new StreamWriter(strOutTmpFileName, true))
                {
                    // Each setting is one line in the form <Tag>value</Tag>; header mode gives
                    // <SetItemName>1</SetItemName>.
                    string strTag = "SetItemName";
                    string strData = SheetView.ColumnHeaderRowCount == 2 ? "1" : "0";
                    string str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "SelectRow";
                    strData = SheetView.ActiveRowIndex.ToString();
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "Size";
                    // The row count includes one extra row for the item names in header mode, and
                    // the column count leaves out the print column: 10 rows and 4 columns with a
                    // header give "11,3".
                    strData = (SheetView.RowCount + (SheetView.ColumnHeaderRowCount == 2 ? 1 : 0)).ToString() + "," +
                        (SheetView.ColumnCount - 1).ToString();
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    string sVal = "";
                    // The header line starts with flag 1 and lists the item names from header row
                    // 1, joined by "&^&".
                    if (m_sheet.ColumnHeaderRowCount == 2)
                    {
                        str = "1&^&";
                        for (int j = 1; j < m_sheet.Columns.Count - 1; j++)
                        {
                            sVal = Convert.ToString(m_sheet.ColumnHeader.Cells.Get(1, j).Value);
                            sVal = sVal.Replace(Environment.NewLine, "");
                            str += sVal + "&^&";
                        }

                        str += Convert.ToString(m_sheet.ColumnHeader.Cells.Get(1, m_sheet.Columns.Count - 1).Value) + NewLine;
                        sw.Write(str);
                    }

                    // Each data row starts with its print flag as 1 or 0 (null counts as 0),
                    // followed by the cells joined by "&^&" with line breaks removed: a printed
                    // row holding A and B gives "1&^&A&^&B".
                    for (int i = 0; i < m_sheet.Rows.Count; i++)
                    {
                        if (m_sheet.GetValue(i, 0) != null && (bool)m_sheet.GetValue(i, 0))
                            str = "1&^&";
                        else
                            str = "0&^&";

                        for (int j = 1; j < m_sheet.Columns.Count - 1; j++)
                        {
                            sVal = Convert.ToString(m_sheet.GetValue(i, j));
                            sVal = sVal.Replace(Environment.NewLine, "");
                            sVal = sVal.Replace("\n", "");
                            str += sVal + "&^&";
                        }

                        sVal = Convert.ToString(m_sheet.GetValue(i, m_sheet.ColumnCount - 1));
                        sVal = sVal.Replace(Environment.NewLine, "");
                        sVal = sVal.Replace("\n", "");
                        str += sVal + NewLine;

                        sw.Write(str);
                    }

                    // These print option tags are always written as 1.
                    strTag = "m_bPrintBorder";
                    strData = "1";
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "m_bPrintColor";
                    strData = "1";
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "m_bPrintGrid";
                    strData = "1";
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "m_bPrintShadow";
                    strData = "1";
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "m_bPrintUseData";
                    strData = "1";
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "m_nPrintOrient";
                    strData = "1";
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "m_nPrintPageBreakMode";
                    strData = "1";
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "m_nPrintPaperSize";
                    // Paper size is the RawKind of the sheet's paper, or 9 when none is set.
                    strData = SheetView.PrintInfo.PaperSize == null ? "9" : SheetView.PrintInfo.PaperSize.RawKind.ToString();
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "Margin";
                    // Margins are written in the order bottom, left, right, top.
                    strData = SheetView.PrintInfo.Margin.Bottom.ToString() + "," +
                        SheetView.PrintInfo.Margin.Left.ToString() + "," +
                        SheetView.PrintInfo.Margin.Right.ToString() + "," +
                        SheetView.PrintInfo.Margin.Top.ToString();
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    List<int> listBreakCol = new List<int>();
                    strTag = "BreakColNum";
                    // Lists data columns that carry a page break: breaks at columns 2 and 5 give
                    // BreakColNum 2 and BreakCols "2,5". With no breaks, BreakCols is written
                    // empty.
                    for (int j = 1; j < SheetView.Columns.Count; j++)
                    {
                        if (SheetView.Columns[j].PageBreak == true)
                            listBreakCol.Add(j);
                    }

                    strData = listBreakCol.Count.ToString();
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "BreakCols";
                    strData = "";
                    if (listBreakCol.Count > 0)
                    {
                        strData = listBreakCol[0].ToString();
                        for (int j = 1; j < listBreakCol.Count; j++)
                            strData += "," + listBreakCol[j];
                    }

                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    List<int> listBreakRow = new List<int>();
                    strTag = "BreakRowNum";
                    // The row scan starts at 1, so a break on row 0 is never listed.
                    for (int j = 1; j < SheetView.Rows.Count; j++)
                    {
                        if (SheetView.Rows[j].PageBreak == true)
                            listBreakRow.Add(j);
                    }

                    strData = listBreakRow.Count.ToString();
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "BreakRows";
                    strData = "";
                    if (listBreakRow.Count > 0)
                    {
                        strData = listBreakRow[0].ToString();
                        for (int j = 1; j < listBreakRow.Count; j++)
                            strData += "," + listBreakRow[j];
                    }

                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "PortName";
                    strData = m_strPortName;
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    strTag = "PrinterName";
                    strData = m_strPrinterName;
                    str = "<" + strTag + ">" + strData + "</" + strTag + ">";
                    sw.Write(str + NewLine);

                    sw.Close();
                }

                string strOutTmpFileName2 = ItiApp.WorkPath + Path.GetFileName(Path.GetTempFileName());
                ItiDocument.EncoderConvert(strOutTmpFileName, strOutTmpFileName2, sjis);

                return ItiDocument.SaveAsOldTableFile(strFileName, strOutTmpFileName2) == 1;
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns the string's UTF-8 bytes, matching the UTF-8 byte order mark that ExportCSVFile
        /// writes first.
        /// </summary>
        private byte[] ToShiftJis(string unicodeStrings)
        {
            Encoding enc = Encoding.UTF8;
            byte[] bytes = enc.GetBytes(unicodeStrings);
            return bytes;
        }

        /// <summary>
        /// Merges the formula copy of a workbook (source) into its data-only copy (target), cell by
        /// cell over nrow rows and ncol columns of sheet sheetnum. Error literals keep the target's
        /// value, and formula cells get a shown value plus the formula. Percent and date formats,
        /// date-time cell types and DateTime values are stored as their shown text; other cells get
        /// the raw value. The source cell type is copied last. Nothing happens when either spread
        /// is null or has no sheets.
        /// </summary>
        private void CopyFormattedData(FpSpread target, FpSpread source, int ncol, int nrow, int sheetnum)
        {
            if ((source == null) ||
                (target == null) ||
                (source.Sheets.Count == 0) ||
                (target.Sheets.Count == 0))
                return;

            SheetView svTarget = target.Sheets[sheetnum];
            SheetView svSource = source.Sheets[sheetnum];

            for (int r = 0; r < nrow; r++)
                for (int c = 0; c < ncol; c++)
                {
                    if (lstExcelError.Contains(svSource.Cells[r, c].Formula)
                        || lstExcelError.Contains(svSource.Cells[r, c].Text))
                    {
                        // Assigns the target its own current value, leaving that cell as the
                        // data-only load produced it.
                        svTarget.Cells[r, c].Value = svTarget.GetValue(r, c);
                    }
                    else if (svSource.Cells[r, c].Formula != "")
                    {
                        // A General format with no NumberFormat keeps the raw result; any other
                        // format stores the shown text.
                        if (svSource.Cells[r, c].Formatter != null && svSource.Cells[r, c].Formatter is GeneralCellType &&
                            ((GeneralCellType)svSource.Cells[r, c].Formatter).NumberFormat == null)
                            svTarget.Cells[r, c].Value = svSource.GetValue(r, c);
                        else
                            svTarget.Cells[r, c].Value = svSource.GetText(r, c);

                        // The formula is set after the value, so the cell ends up with both.
                        svTarget.Cells[r, c].Formula = svSource.Cells[r, c].Formula;
                    }
                    else if (svSource.Cells[r, c].Formatter != null && svSource.Cells[r, c].Formatter is GeneralCellType)
                    {
                        if (((GeneralCellType)svSource.Cells[r, c].Formatter).FormatString == null)
                            svTarget.Cells[r, c].Value = svSource.GetValue(r, c);
                        else if (((GeneralCellType)svSource.Cells[r, c].Formatter).FormatString.IndexOf("%") > 0 ||
                            ((GeneralCellType)svSource.Cells[r, c].Formatter).IsDateFormat)
                            svTarget.Cells[r, c].Value = svSource.GetText(r, c);
                        else
                        {
                            svTarget.Cells[r, c].Value = svSource.GetValue(r, c);
                        }
                    }
                    else if (svSource.Cells[r, c].Formatter != null && svSource.Cells[r, c].Formatter is DateTimeCellType)
                        svTarget.Cells[r, c].Value = svSource.GetText(r, c);
                    else if (svSource.GetValue(r, c) is DateTime)
                        svTarget.Cells[r, c].Value = svSource.GetText(r, c);
                    else
                        svTarget.Cells[r, c].Value = svSource.GetValue(r, c);
                    svTarget.Cells[r, c].CellType = svSource.Cells[r, c].CellType;
                }
        }

        /// <summary>
        /// Builds a new sheet from vsource in this class's layout. It copies the size, print flags,
        /// row heights, column widths, auto-filter settings, page-group tags, filters and two-row
        /// header, and applies the default margins. Data cells are copied with CopyFormattedData's
        /// value rules and then retyped: numeric text becomes a double or an int with a one-decimal
        /// or integer format, using separators when bSeperator is set. A null source returns null.
        /// </summary>
        public SheetView ConvertOldFPSpreadSheet(SheetView vsource, bool bSeperator = false)
        {
            if (vsource == null)
                return null;

            int nRowCounts = vsource.RowCount;
            int nColCounts = vsource.ColumnCount;
            SheetView vDest = new SheetView();

            vDest.Reset();
            vDest.RowCount = nRowCounts;
            vDest.ColumnCount = nColCounts;
            CustomCheckCellType checkType = new CustomCheckCellType();
            CustomCellType customType = null;
            vDest.ReferenceStyle = ReferenceStyle.R1C1;
            vDest.PrintInfo.Margin.Left = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);
            vDest.PrintInfo.Margin.Right = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);
            vDest.PrintInfo.Margin.Top = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);
            vDest.PrintInfo.Margin.Bottom = Convert.ToInt32(fDefaultMarginValue / fMmPerHundredthInch);

            vDest.ColumnHeader.Cells.Get(0, 0).Value = "印刷";
            vDest.Columns.Get(0).HorizontalAlignment = CellHorizontalAlignment.Center;
            vDest.Columns.Get(0).VerticalAlignment = CellVerticalAlignment.Center;
            vDest.Columns.Get(0).CellType = checkType;
            vDest.Columns.Get(0).Label = "印刷";

            vDest.RowFilter = vsource.RowFilter;

            for (int r = 0; r < nRowCounts; r++)
            {
                vDest.Rows[r].Height = vsource.Rows[r].Height;
                vDest.Cells[r, 0].CellType = checkType;
                // Print flags come from the source's column 0 as they are.
                vDest.SetValue(r, 0, vsource.GetValue(r, 0));
                for (int c = 1; c < nColCounts; c++)
                {

                    if (lstExcelError.Contains(vsource.Cells[r, c].Formula)
                        || lstExcelError.Contains(vsource.Cells[r, c].Text))
                    {
                        vDest.Cells[r, c].Value = vDest.GetValue(r, c);
                    }
                    else if (vsource.Cells[r, c].Formula != "")
                    {
                        if (vsource.Cells[r, c].Formatter != null && vsource.Cells[r, c].Formatter is GeneralCellType &&
                            ((GeneralCellType)vsource.Cells[r, c].Formatter).NumberFormat == null)
                            vDest.Cells[r, c].Value = vsource.GetValue(r, c);
                        else
                            vDest.Cells[r, c].Value = vsource.GetText(r, c);

                        vDest.Cells[r, c].Formula = vsource.Cells[r, c].Formula;
                    }
                    else if (vsource.Cells[r, c].Formatter != null && vsource.Cells[r, c].Formatter is GeneralCellType)
                    {
                        if (((GeneralCellType)vsource.Cells[r, c].Formatter).FormatString == null)
                            vDest.Cells[r, c].Value = vsource.GetValue(r, c);
                        else if (((GeneralCellType)vsource.Cells[r, c].Formatter).FormatString.IndexOf("%") > 0 ||
                            ((GeneralCellType)vsource.Cells[r, c].Formatter).IsDateFormat)
                            vDest.Cells[r, c].Value = vsource.GetText(r, c);
                        else
                            vDest.Cells[r, c].Value = vsource.GetValue(r, c);
                    }
                    else if (vsource.Cells[r, c].Formatter != null && vsource.Cells[r, c].Formatter is DateTimeCellType)
                        vDest.Cells[r, c].Value = vsource.GetText(r, c);
                    else if (vsource.GetValue(r, c) is DateTime)
                        vDest.Cells[r, c].Value = vsource.GetText(r, c);
                    else
                        vDest.Cells[r, c].Value = vsource.GetValue(r, c);
                    vDest.Cells[r, c].CellType = vsource.Cells[r, c].CellType;

                    // SET Type
                    customType = new CustomCellType();
                    // Numeric source text whose copied value has a '.' becomes a double. It gets
                    // "0.0" or "#,##0.0" if the double's text still has a '.', otherwise an
                    // integer format, so "12.0" becomes 12 with "0". Without a '.', the text
                    // becomes an Int32 unless it starts with '0'; in that case the text is kept
                    // and the format stays at the type's default.
                    if (ItiApp.IsNumeric(vsource.GetText(r, c), true))
                    {
                        if (vDest.Cells[r, c].Value.ToString().IndexOf('.') >= 0)
                        {
                            vDest.Cells[r, c].Value = Convert.ChangeType(vsource.GetText(r, c), TypeCode.Double);
                            if (vDest.Cells[r, c].Value.ToString().IndexOf('.') >= 0)
                            {
                                if (!bSeperator)
                                    customType.FormatString = "0.0";
                                else
                                    customType.FormatString = "#,##0.0";
                            }
                            else
                            {
                                if (!bSeperator)
                                    customType.FormatString = "0";
                                else
                                    customType.FormatString = "#,##0";
                            }
                        }
                        else
                        {
                            if (vsource.GetText(r, c)[0] != '0')
                            {
                                vDest.Cells[r, c].Value = Convert.ChangeType(vsource.GetText(r, c), TypeCode.Int32);

                                if (!bSeperator)
                                    customType.FormatString = "0";
                                else
                                    customType.FormatString = "#,##0";
                            }
                            else
                                vDest.Cells[r, c].Value = vsource.GetText(r, c);
                        }
                    }
                    else
                        customType.FormatString = "N";

                    // Centers header row 0 above each data column; repeating this for every row
                    // gives the same result.
                    vDest.ColumnHeader.Cells.Get(0, c).HorizontalAlignment = CellHorizontalAlignment.Center;
                    vDest.ColumnHeader.Cells.Get(0, c).VerticalAlignment = CellVerticalAlignment.Center;
                    vDest.Cells[r, c].CellType = customType;
                    vDest.Cells[r, c].VerticalAlignment = CellVerticalAlignment.Top;
                    if (vDest.Cells[r, c].Value is double || vDest.Cells[r, c].Value is int)
                        vDest.Cells[r, c].HorizontalAlignment = CellHorizontalAlignment.Right;
                    else
                        vDest.Cells[r, c].HorizontalAlignment = CellHorizontalAlignment.Left;
                }
            }
            vDest.StartingColumnNumber = 0;
            vDest.ReferenceStyle = ReferenceStyle.A1;
            vDest.RowFilter = vsource.RowFilter;
            // Width, auto-filter permission and Tag (the page-group marker that MakePageGroup
            // reads) are copied for every column, the print column included.
            for (int i = 0; i < nColCounts; i++)
            {
                vDest.Columns[i].Width = vsource.Columns[i].Width;
                vDest.Columns[i].AllowAutoFilter = vsource.Columns[i].AllowAutoFilter;
                vDest.Columns[i].Tag = vsource.Columns[i].Tag;
            }

            int iFilter = 0;

            // Reapplies each column's filter text to the new sheet, once per filter entry in that
            // column's definition.
            if (vsource.RowFilter != null)
            {
                for (int i = 0; i < vsource.RowFilter.ColumnDefinitions.Count; i++)
                {
                    iFilter = vsource.RowFilter.ColumnDefinitions[i].ColumnIndex;

                    for (int j = 0; j < vsource.RowFilter.ColumnDefinitions[i].Filters.Count; j++)
                    {
                        if (vsource.RowFilter.GetColumnFilterBy(iFilter) != null)
                        {
                            string strFilterText = vsource.RowFilter.GetColumnFilterBy(iFilter);
                            vDest.AutoFilterColumn(iFilter, strFilterText, j);
                        }

                    }
                }
            }

            // Two header rows mean item-name mode: header row 0 shows the column label and row 1
            // the source's item name, or " " when that name is null or empty.
            vDest.ColumnHeaderRowCount = vsource.ColumnHeaderRowCount;
            if (vDest.ColumnHeaderRowCount == 2)
            {
                for (int i = 1; i < vsource.Columns.Count; i++)
                {
                    vDest.ColumnHeader.Cells.Get(0, i).Value = vDest.Columns.Get(i).Label;
                    if (vsource.ColumnHeader.Cells.Get(1, i).Value == null || vsource.ColumnHeader.Cells.Get(1, i).Value as string == "")
                        vDest.ColumnHeader.Cells.Get(1, i).Value = " ";
                    else
                        vDest.ColumnHeader.Cells.Get(1, i).Value = vsource.ColumnHeader.Cells.Get(1, i).Value;
                    vDest.ColumnHeader.Cells.Get(1, i).HorizontalAlignment = CellHorizontalAlignment.Center;
                    vDest.ColumnHeader.Cells.Get(1, i).VerticalAlignment = CellVerticalAlignment.Center;
                }
            }
            return vDest;
        }

        /// <summary>
        /// Copies only formulas, or values where a cell has no formula, into a new sheet of the
        /// same size in A1 style. Cell types, sizes and the print column are not handled.
        /// </summary>
        public SheetView ConvertOldFPSpreadSheetFormula(SheetView vsource)
        {
            if (vsource == null)
                return null;

            int nRowCounts = vsource.RowCount;
            int nColCounts = vsource.ColumnCount;
            SheetView vDest = new SheetView();

            vDest.Reset();
            vDest.RowCount = nRowCounts;
            vDest.ColumnCount = nColCounts;
            for (int r = 0; r < nRowCounts; r++)
            {

                for (int c = 0; c < nColCounts; c++)
                {
                    if (vsource.Cells[r, c].Formula != "")
                        vDest.Cells[r, c].Formula = vsource.Cells[r, c].Formula;
                    else
                        vDest.Cells[r, c].Value = vsource.GetValue(r, c);
                }
            }

            vDest.ReferenceStyle = ReferenceStyle.A1;
            return vDest;
        }

        /// <summary>
        /// Writes the table as UTF-8 CSV with a byte order mark: the item-name row first in header
        /// mode, then each row's data columns from 1 on, skipping the print column. Each cell's raw
        /// value or shown text is chosen by CopyFormattedData's rules, and each field is quoted by
        /// ConvertToQuotationStringForCSV together with its trailing ',' or line break. Progress is
        /// reported only when bIsExcel is set. An existing file is replaced; any exception is
        /// logged and returns false.
        /// </summary>
        private bool ExportCSVFile(string strFileName, int nCurPercent, bool bIsExcel)
        {
            int bMax = 1;
            if (SheetView == null)
            {
                if (!ItiApp.IsProcessCommandLine)
                    SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
                else
                    SheetView = ItiApp.fpSpread.Sheets[0];
            }
            if (SheetView == null)
                return false;

            try
            {
                if (File.Exists(strFileName))
                    File.Delete(strFileName);

                // FileMode.CreateNew fails if the file exists, which is why it is deleted above.
                FileStream aFile = new FileStream(strFileName, FileMode.CreateNew);
                Encoding enc = Encoding.GetEncoding("shift_jis");

                // BinaryWriter.Write(byte[]) writes the bytes without a length prefix, so the file
                // holds plain text after the mark.
                using (BinaryWriter sw = new BinaryWriter(aFile,Encoding.UTF8))
                {
                    byte[] bom = new byte[] { 0xEF, 0xBB, 0xBF };  // UTF-8 byte order mark
                    sw.Write(bom);

                    if (SheetView.ColumnHeaderRowCount == 2)
                    {
                        for (int i = 1; i < SheetView.Columns.Count - 1; i++)
                        {
                            string str = Convert.ToString(SheetView.ColumnHeader.Cells.Get(1, i).Value) + ",";
                            sw.Write(ToShiftJis(ConvertToQuotationStringForCSV(str, false)));
                        }
                        string lastStr = Convert.ToString(SheetView.ColumnHeader.Cells.Get(1, SheetView.Columns.Count - 1).Value) + Environment.NewLine;
                        sw.Write(ToShiftJis(ConvertToQuotationStringForCSV(lastStr, true)));
                    }
                    int nTotalCounter = 0;
                    int nCurrentValue = nCurPercent;
                    // One progress step after every rows/30 + 1 rows: 300 rows give bMax 10 and a
                    // step every 11 rows.
                    bMax = Convert.ToInt32(SheetView.Rows.Count / 30);
                    for (int i = 0; i < m_sheet.Rows.Count; i++)
                    {
                        for (int j = 1; j < m_sheet.Columns.Count - 1; j++)
                        {
                            string str;

                            if (m_sheet.Cells[i, j].Formula != "")
                            {
                                if (m_sheet.Cells[i, j].Formatter != null && m_sheet.Cells[i, j].Formatter is GeneralCellType &&
                                    ((GeneralCellType)m_sheet.Cells[i, j].Formatter).NumberFormat == null)
                                    str = m_sheet.GetValue(i, j) + ",";
                                else
                                    str = m_sheet.GetText(i, j) + ",";
                            }
                            else if (m_sheet.Cells[i, j].Formatter != null && m_sheet.Cells[i, j].Formatter is GeneralCellType)
                            {
                                if (((GeneralCellType)m_sheet.Cells[i, j].Formatter).FormatString == null)
                                    str = m_sheet.GetValue(i, j) + ",";
                                else if (((GeneralCellType)m_sheet.Cells[i, j].Formatter).FormatString.IndexOf("%") > 0 ||
                                    ((GeneralCellType)m_sheet.Cells[i, j].Formatter).IsDateFormat)
                                    str = m_sheet.GetText(i, j) + ",";
                                else
                                    str = m_sheet.GetValue(i, j) + ",";
                            }
                            else if (m_sheet.Cells[i, j].Formatter != null && m_sheet.Cells[i, j].Formatter is DateTimeCellType)
                                str = m_sheet.GetText(i, j) + ",";
                            else if (m_sheet.GetValue(i, j) is DateTime)
                                str = m_sheet.GetText(i, j) + ",";
                            else
                                str = m_sheet.GetValue(i, j) + ",";

                            sw.Write(ToShiftJis(ConvertToQuotationStringForCSV(str, false)));
                        }

                        string lastStr;
                        // The last column gets the same value rules but ends with a line break
                        // instead of ','.
                        if (m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formula != "")
                        {
                            if (m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formatter != null &&
                                m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formatter is GeneralCellType &&
                                ((GeneralCellType)m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formatter).NumberFormat == null)
                                lastStr = m_sheet.GetValue(i, m_sheet.Columns.Count - 1) + Environment.NewLine;
                            else
                                lastStr = m_sheet.GetText(i, m_sheet.Columns.Count - 1) + Environment.NewLine;
                        }
                        else if (m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formatter != null &&
                            m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formatter is GeneralCellType)
                        {
                            if (((GeneralCellType)m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formatter).FormatString == null)
                                lastStr = m_sheet.GetValue(i, m_sheet.Columns.Count - 1) + Environment.NewLine;
                            else if (((GeneralCellType)m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formatter).FormatString.IndexOf("%") > 0 ||
                                ((GeneralCellType)m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formatter).IsDateFormat)
                                lastStr = m_sheet.GetText(i, m_sheet.Columns.Count - 1) + Environment.NewLine;
                            else
                                lastStr = m_sheet.GetValue(i, m_sheet.Columns.Count - 1) + Environment.NewLine;
                        }
                        else if (m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formatter != null &&
                            m_sheet.Cells[i, m_sheet.Columns.Count - 1].Formatter is DateTimeCellType)
                            lastStr = m_sheet.GetText(i, m_sheet.Columns.Count - 1) + Environment.NewLine;
                        else if (m_sheet.GetValue(i, m_sheet.Columns.Count - 1) is DateTime)
                            lastStr = m_sheet.GetText(i, m_sheet.Columns.Count - 1) + Environment.NewLine;
                        else
                            lastStr = m_sheet.GetValue(i, m_sheet.Columns.Count - 1) + Environment.NewLine;

                        sw.Write(ToShiftJis(ConvertToQuotationStringForCSV(lastStr, true)));
                        nTotalCounter++;
                        if (bIsExcel && nTotalCounter > bMax)
                        {
                            nCurrentValue++;
                            nTotalCounter = 0;
                            UpdateReadingProgress(nCurrentValue);
                        }
                    }
                    sw.Close();
                }
                aFile.Close();
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.Message.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Window version of ExportExcelFileForCommandLine. It works on a copy of the window
        /// spread's first sheet inside MainFrame.SpreadForPrint, saves xls in the default format
        /// and xlsx with UseOOXMLFormat, then empties SpreadForPrint. Any exception during
        /// conversion or saving returns false.
        /// </summary>
        private bool ExportExcelFile(string strFileName, string strExt)
        {
            if (ItiApp.MainFrame.GetSpread().Sheets.Count < 1) return false;

            ItiApp.MainFrame.SpreadForPrint.Sheets.Clear();
            ItiApp.MainFrame.SpreadForPrint.Sheets.Add((SheetView)ItiApp.MainFrame.GetSpread().Sheets[0].Clone());

            SheetView sv = ItiApp.MainFrame.SpreadForPrint.Sheets[0];
            // Removes the print column; column j of the copy is table column j + 1.
            sv.Columns.Remove(0, 1);
            sv.StartingColumnNumber = 1;
            if (SheetView.ColumnHeaderRowCount == 2)
            {
                // In header mode the item names become a real first row of the copy.
                sv.Rows.Add(0, 1);
                CustomCellType customCellType = new CustomCellType();
                customCellType.FormatString = "N";
                for (int j = 0; j < sv.Columns.Count; j++)
                {
                    sv.Cells[0, j].CellType = customCellType;
                    sv.SetValue(0, j, Convert.ToString(sv.ColumnHeader.Cells.Get(1, j).Value));
                }
            }

            try
            {
                for (int i = 0; i < sv.Rows.Count; i++)
                {
                    for (int j = 0; j < sv.Columns.Count; j++)
                    {
                        if ((sv.GetValue(i, j) is string))
                        {
                            string str = (string)sv.GetValue(i, j);
                            TextCellType type = new TextCellType();
                            type.Multiline = true;
                            sv.Cells[i, j].CellType = type;
                            sv.Cells[i, j].Value = str;
                        }
                    }
                }
                //add tentative edit for prohibiting a cell new formula.
                sv.Protect = false;

                if (strExt == "xls")
                    ItiApp.MainFrame.SpreadForPrint.SaveExcel(strFileName);
                else if (strExt == "xlsx")
                    ItiApp.MainFrame.SpreadForPrint.SaveExcel(strFileName, ExcelSaveFlags.UseOOXMLFormat);
            }
            catch
            {
                return false;
            }
            ItiApp.MainFrame.SpreadForPrint.Sheets.Clear();

            return true;
        }
        /// <summary>
        /// Removes double quotes from one CSV line and hides commas inside quoted parts as \v, so a
        /// plain split on ',' keeps each quoted field whole; MakeDataTable turns \v back into ','.
        /// Quoted text that ItiApp.IsNumeric accepts loses its commas instead, so "1,234" would
        /// become 1234. Empty lines and lines without quotes are returned unchanged.
        /// </summary>
        private string RemoveQuotationString(string str)
        {
            if (str.Length == 0)
                return str;
            if (!str.Contains("\""))
                return str;

            int nIndexOf1 = 0;
            int nIndexOf2 = -1;

            string newstr;
            string strStore = "";

            // Trace for a,"b,c",d: the first pass keeps "a,", turns b,c into b\vc and leaves ",d".
            // The second pass finds no quote and appends ",d", giving a,b\vc,d and ending the
            // loop.
            while (nIndexOf1 != -1)
            {
                nIndexOf1 = str.IndexOf('\"');
                strStore += str.Substring(0, nIndexOf1 + 1).Replace("\"", "");
                str = str.Substring(nIndexOf1 + 1);
                nIndexOf2 = str.IndexOf('\"');
                if (nIndexOf2 != -1)
                {
                    newstr = str.Substring(0, nIndexOf2);
                    if (ItiApp.IsNumeric(newstr, true))
                        strStore += newstr.Replace(",", "");
                    else
                        strStore += newstr.Replace(",", "\v");
                    str = str.Substring(nIndexOf2 + 1);
                }
                else
                {
                    strStore += str.Substring(nIndexOf1 + 1);
                }
            }
            return strStore;
        }

        /// <summary>
        /// Undoes CSV quoting on one field. A value starting with '"' loses its first and last
        /// characters, and each doubled quote inside becomes one, so "a""b" becomes a"b. A field
        /// that does not start with a quote is returned as it is.
        /// </summary>
        private string ConvertToUnQuotationString(string str)
        {
            string strConvert;
            char ch;

            if (str.Length == 0)
                return str;
            if (str[0].CompareTo('"') != 0)
                return str;

            strConvert = "";
            str = str.Substring(1, str.Length - 2);
            for (int i = 0; i < str.Length; i++)
                if (str[i].CompareTo('"') == 0)
                {
                    strConvert += "\"";
                    // Skips the second quote of a doubled pair.
                    i++;
                }
                else
                    strConvert += str[i].ToString();

            return strConvert;
        }

        /// <summary>
        /// Quotes one CSV field that arrives with its separator attached. The trailing ',' or
        /// Environment.NewLine is removed, the rest goes through ConvertToQuotationString, and the
        /// separator is put back: a,b, becomes "a,b",. A field that is only a separator, meaning an
        /// empty cell, is returned as it is; null or empty gives "".
        /// </summary>
        private string ConvertToQuotationStringForCSV(string str, bool bLastColumn)
        {
            if (str == null || str.Length == 0)
                return "";
            if (str == "," || str == "\r\n" || str == "\r")
                return str;

            if (bLastColumn)
                str = str.Substring(0, str.Length - Environment.NewLine.Length);
            else str = str.Substring(0, str.Length - 1);

            string strConvert = "";
            strConvert = ConvertToQuotationString(str);

            if (bLastColumn)
                strConvert += Environment.NewLine;
            else
                strConvert += ",";

            return strConvert;
        }

        /// <summary>
        /// Applies CSV quoting. Every '"' is doubled, CRLF inside the value becomes LF, and the
        /// value is wrapped in quotes when it contains a comma, a quote or a line feed, so 5" disk
        /// becomes "5"" disk". Values without those characters are returned unchanged.
        /// </summary>
        private string ConvertToQuotationString(string str)
        {
            // V4.6.2.3 CSVへ書き込んだ値をExcelで編集した際に、編集箇所以外に書き込む値が変わる事の対応
            string strConvert = "";

            bool bQuotation = false;

            if (str == null || str == "")
                return "";

            for (int i = 0; i < str.Length; i++)
            {

                if (str[i].CompareTo(',') == 0 || str[i].CompareTo('"') == 0)
                    bQuotation = true;

                if (str[i].CompareTo('"') == 0)
                    strConvert += "\"\"";
                else
                    strConvert += str[i].ToString();
            }

            // The CRLF change runs after quote doubling, and the line-feed check that follows
            // forces quotes around any multi-line value.
            strConvert = strConvert.Replace("\r\n", "\n");
            if (strConvert.Contains("\n"))
                bQuotation = true;
            if (bQuotation)
                strConvert = "\"" + strConvert + "\"";

            return strConvert;
        }

        /// <summary>
        /// Loads a file into the main window's spread only to learn its column count, which
        /// includes the print column. It returns -1 when the name has no '.' or the loader fails,
        /// and -2 when no sheet results, such as for an extension no loader handles. It does not
        /// reset IsTempSheetIndex, so a workbook sheet chosen here is reused by the next
        /// MakeExcelTable call. Existing sheets and the current SheetView are discarded first.
        /// </summary>
        public int GetTempColumnCount(string strFileName)
        {
            bool bResult = true;
            FpSpread spread = ItiApp.MainFrame.GetSpread();
            spread.Sheets.Clear();

            if (SheetView != null)
            {
                SheetView.Dispose();
                SheetView = null;
            }

            int n = strFileName.LastIndexOf(".");
            if (n < 0) return -1;
            string str = strFileName.Substring(n + 1, strFileName.Length - n - 1);
            str = str.ToLower();

            if (str == "csv")
                bResult = MakeDataTable2(strFileName, 0, false);
            if (str == "xls" || str == "xlsx")
                bResult = MakeExcelTable(strFileName, ItiApp.IsProcessCommandLine);
            if (str == "sid")
                bResult = MakeWCSTable(strFileName);

            if (!bResult) return -1;

            if (SheetView != null)
                return SheetView.ColumnCount;

            return -2;
        }

        /// <summary>
        /// Sets the row header wide enough for the largest row number, each data column to its
        /// preferred width, column 0 to 60 and the default row height to 21. In the window the
        /// header width is the measured width of the row count text in the spread font plus 10,
        /// such as "1500" for 1500 rows. On the command line it is the preferred width, enlarged by
        /// 4/3 from 1000 rows on. It closes the progress dialog only when bIsReadExcel is false;
        /// the MakeDataTable loaders pass true.
        /// </summary>
        internal void AutoSize(bool bIsReadExcel)
        {
            if (SheetView == null && ItiApp.MainFrame.GetSpread().Sheets.Count > 0)
                SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];

            if (SheetView == null) return;

            int maxNumWidth = Convert.ToInt32(SheetView.RowHeader.Columns[0].GetPreferredWidth());
            float f = 0f;
            int step = 0;

            if (!ItiApp.IsProcessCommandLine)
            {
                Graphics gr = ItiApp.MainFrame.GetSpread().CreateGraphics();
                SizeF size = gr.MeasureString(SheetView.RowCount.ToString(), ItiApp.MainFrame.GetSpread().Font);
                f = size.Width;
                gr.Dispose();
            }
            else
            {
                f = Convert.ToInt32(SheetView.Rows.Count < 1000 ? SheetView.RowHeader.Columns[0].GetPreferredWidth() :
                    SheetView.RowHeader.Columns[0].GetPreferredWidth() * 4f / 3f);
            }

            SheetView.RowHeader.Columns[0].Width = f + 10f;

            step = (SheetView.Columns.Count + SheetView.Rows.Count) / 100;
            if (bIsReadExcel)
                step = Convert.ToInt32((SheetView.Columns.Count + SheetView.Rows.Count) / 10);
            else
                step = Convert.ToInt32((SheetView.Columns.Count + SheetView.Rows.Count) / 20);

            // Walks the columns from last to first; column 0 gets the fixed width and the others
            // their preferred width.
            for (int i = SheetView.Columns.Count - 1; i >= 0; i--)
            {
                if (i == 0)
                    SheetView.Columns[i].Width = 60f;
                else
                    SheetView.Columns[i].Width = Convert.ToInt32(SheetView.GetPreferredColumnWidth(i));
            }

            // Columns added later start at column 1's preferred width.
            SheetView.Columns.Default.Width = SheetView.GetPreferredColumnWidth(1);
            SheetView.Columns[0].Width = 60;
            SheetView.Rows.Default.Height = 21;

            if (!bIsReadExcel)
                UpdateSizingProgress(101);
        }

        internal void Zoom(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Opens the cell size dialog preset with column 1's width and row 1's height and, on OK,
        /// sets every column and row to the entered sizes. Before changing anything it records an
        /// undo entry whose Changes list holds all row heights followed by all column widths, the
        /// layout that Undo's ChangeCellSizes case reads. Errors are logged and swallowed.
        /// </summary>
        internal void ReSizeColumns()
        {
            try
            {
                if (SheetView == null && ItiApp.MainFrame.GetSpread().Sheets.Count > 0)
                    SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];

                if (SheetView == null) return;

                SetCellSize dlg = new SetCellSize();
                dlg.numericUpDownWidth.Value = Convert.ToDecimal(SheetView.GetColumnWidth(1));
                dlg.numericUpDownHeight.Value = Convert.ToDecimal(SheetView.GetRowHeight(1));

                if (dlg.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
                {
                    // The entry captures the sizes before the change, so Undo restores them.
                    ItiUnRedoInstance undoIns = new ItiUnRedoInstance();
                    undoIns.ActionName = Resources.ContextMenuChangeCellSizes;
                    undoIns.Action = ItiUnRedoAction.ChangeCellSizes;
                    undoIns.Range = new CellRange(0, 0, SheetView.RowCount, SheetView.ColumnCount);
                    undoIns.Changes = new List<int>();
                    for (int i = 0; i < SheetView.RowCount; i++)
                        undoIns.Changes.Add(SheetView.GetRowHeight(i));
                    for (int i = 0; i < SheetView.ColumnCount; i++)
                        undoIns.Changes.Add(SheetView.GetColumnWidth(i));
                    AddAction(undoIns);

                    int nWidth = Convert.ToInt32(dlg.numericUpDownWidth.Value);
                    int nHeight = Convert.ToInt32(dlg.numericUpDownHeight.Value);

                    // Sizes below 1 are not applied.
                    if (nHeight < 1 || nWidth < 1) return;

                    for (int i = 0; i < SheetView.Columns.Count; i++)
                        SheetView.SetColumnWidth(i, nWidth);
                    for (int i = 0; i < SheetView.Rows.Count; i++)
                        SheetView.SetRowHeight(i, nHeight);
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Handles two keys for the window spread: Delete clears formulas and text in every
        /// selected range, and Enter moves the active cell one step in m_enterAction's direction.
        /// Other keys return without setting Handled, leaving them to the spread.
        /// </summary>
        internal void KeyDown(KeyEventArgs e)
        {
            FpSpread fp = ItiApp.MainFrame.GetSpread();
            if (fp.Sheets.Count < 1) return;

            switch (e.KeyCode)
            {
                case Keys.Delete:
                    CellRange[] area = fp.Sheets[0].GetSelections();
                    if (SheetView == null)
                    {
                        SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
                        if (SheetView == null) return;
                    }

                    foreach (CellRange cr in area)
                    {
                        int nRow = 0; int nRowCount = 0;
                        int nCol = 0; int nColCount = 0;
                        nRow = cr.Row; nRowCount = cr.RowCount;
                        nCol = cr.Column; nColCount = cr.ColumnCount;
                        // A whole-column selection reports Row or RowCount as -1 and is widened to
                        // every row. A whole-row selection reports -1 for the columns and is
                        // widened to columns 1 through the last, sparing the print column, so
                        // selecting row 4 clears row 4 from column 1 to the end.
                        if (cr.Row == -1 || cr.RowCount == -1)
                        {
                            nRow = 0; nRowCount = SheetView.RowCount;
                        }
                        if (cr.Column == -1 || cr.ColumnCount == -1)
                        {
                            nCol = 1; nColCount = SheetView.ColumnCount - 1;
                        }

                        for (int nC = nCol; nC < nCol + nColCount; nC++)
                        {
                            for (int nR = nRow; nR < nRow + nRowCount; nR++)
                            {
                                // Both the formula and the text are cleared, so formula cells end
                                // up empty too.
                                SheetView.SetFormula(nR, nC, "");
                                SheetView.SetText(nR, nC, "");
                            }
                        }
                    }
                    return;

                case Keys.Return:
                    break;

                default:
                    return;
            }

            int column = fp.Sheets[0].ActiveColumnIndex;
            int row = fp.Sheets[0].ActiveRowIndex;
            switch (m_enterAction)
            {
                case ItiTableEnterAction.left:
                    column--;
                    break;
                case ItiTableEnterAction.up:
                    row--;
                    break;
                case ItiTableEnterAction.down:
                    row++;
                    break;
                case ItiTableEnterAction.right:
                    column++;
                    break;
                default:
                    return;
            }

            // Clamps the move to the table: columns 1 to the last, which keeps Enter out of the
            // print column, and rows 0 to the last. Moving down from the last row stays on it.
            column = Math.Min(fp.Sheets[0].Columns.Count - 1, Math.Max(1, column));
            row = Math.Min(fp.Sheets[0].Rows.Count - 1, Math.Max(0, row));

            fp.Sheets[0].ActiveRowIndex = row;
            fp.Sheets[0].ActiveColumnIndex = column;
            fp.Sheets[0].AddSelection(row, column, 1, 1);
            // Handled and SuppressKeyPress stop the spread's own Enter handling.
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Reads a table stored as tag text. Each tag and its value are cut out in turn: Row tags
        /// fill one table row each, and other tags set print options, the selected row, the size
        /// and header mode. After the loop it applies the print settings, forces the column count
        /// to nCols + 1, promotes row 0 to the header in item-name mode, and gives all data cells
        /// the "N" format. Exceptions are logged, not rethrown, and separator formatting runs in
        /// every case.
        /// </summary>
        internal void ParsingItiXML(string strItiRect)
        {
            string str = strItiRect;
            string fName, st, fText;
            int nIndexOfBeginDesc;
            int i;

            int e = 0;
            int r = 0;
            int nRows = 0;
            int nCols = 0;
            int s = 0;
            bool bSetIemName = false;
            m_bSetHeader = false;  // first initialization.
            try
            {
                // Print settings go into a fresh PrintInfo that replaces the sheet's after the
                // loop; settings without a tag keep PrintInfo's defaults.
                PrintInfo printInfo = new PrintInfo();

                int nPaperSize = 9;
                while (str.Length > 0)
                {
                    // Cuts up to the next "</" and drops it plus one more character. The rest of
                    // that closing tag stays in str and is skipped next time, because parsing
                    // begins at the next '<'. "<nRows>5</nRows><nCols>3</nCols>" gives fText
                    // "<nRows>5", then str "ows><nCols>3</nCols>", which yields nCols and 3.
                    i = str.IndexOf("</");
                    if (i < 0) i = str.Length;
                    fText = str.Substring(0, i);
                    str = str.Remove(0, Math.Min(str.Length, i + 3));

                    // When no '<' or no '>' is left, the loop ends.
                    nIndexOfBeginDesc = fText.IndexOf("<");
                    if (nIndexOfBeginDesc < 0)
                    {
                        break;
                    }
                    i = fText.IndexOf(">", nIndexOfBeginDesc);
                    if (i < 0)
                    {
                        break;
                    }
                    fName = fText.Substring(nIndexOfBeginDesc + 1, i - nIndexOfBeginDesc - 1);
                    // The value starts right after "<fName>".
                    nIndexOfBeginDesc = fText.IndexOf("<" + fName + ">") + fName.Length + 2;

                    i = fText.Length;
                    if (i < 0)
                    {
                        if (str.IndexOf("</" + fName) > -1)
                        {
                            st = fText.Substring(nIndexOfBeginDesc, fText.Length - nIndexOfBeginDesc) + str.Substring(0, str.IndexOf("</" + fName));
                        }
                        else {
                            continue;
                        }
                    }
                    else {
                        st = fText.Substring(nIndexOfBeginDesc, i - nIndexOfBeginDesc);
                    }

                    // Empty values are ignored, as are tag names the switch does not list.
                    if (st == "") continue;

                    switch (fName)
                    {
                        // A Row value holds the print flag, then fields separated by commas; a
                        // quoted field may contain commas and doubled quotes.
                        case "Row":
                            st = st.Replace("<Row>", "");
                            st = st.Replace("</Row>", "");

                            e = 0;
                            int ees = st.IndexOf(",");
                            // The first field is the print flag: 0 clears it and any other number
                            // sets it.
                            string strLd = st.Substring(0, ees);

                            SetPrintCheck(r, Convert.ToInt32(strLd) == 0 ? false : true);
                            st = st.Remove(0, ees + 1);

                            int nPos = 0;
                            int i1 = -1;
                            int i2 = -1;
                            int ii;
                            while (nPos < st.Length)
                            {
                                i1 = st.IndexOf(",", nPos);
                                i2 = st.IndexOf("\"", nPos);

                                if (i1 == -1)
                                {
                                    fName = st.Substring(nPos);
                                    nPos = st.Length;
                                }
                                else
                                {
                                    // A field with no quote before its comma ends at that comma.
                                    if ((i2 == -1) || (i1 < i2))
                                    {
                                        fName = st.Substring(nPos, i1 - nPos);
                                        nPos = i1 + 1;
                                    }
                                    else
                                    {
                                        // Find next quotation
                                        int nQuoteCounter = 0;
                                        // Scans past the opening quote, counting consecutive
                                        // quotes. The field ends at the first non-quote character
                                        // after an odd count, or at the end of the line when the
                                        // line ends in quotes. "a,b",c ends at the comma after the
                                        // closing quote, while "x""y" runs to the end.
                                        int nQuateFound = -1;
                                        for (ii = i2 + 1; ii < st.Length; ii++)
                                        {
                                            char cTmp = st[ii];
                                            if (cTmp.CompareTo('"') == 0)
                                            {
                                                nQuoteCounter++;
                                                if (ii == st.Length - 1)
                                                    nQuateFound = ii + 1;
                                            }
                                            else if (nQuoteCounter % 2 == 1)
                                            {
                                                nQuateFound = ii;
                                                break;
                                            }
                                        }

                                        fName = st.Substring(nPos, nQuateFound - nPos);
                                        nPos = nQuateFound + 1;
                                    }
                                }

                                // SetText adds the print-column offset, so field e lands in sheet
                                // column e + 1.
                                SetText(r, e, ConvertToUnQuotationString(fName));
                                e++;
                            }

                            // A trailing comma means a final empty field, which is written as ""
                            // so the row keeps its width.
                            if (st.Length == 0 || st[st.Length - 1] == ',')
                            {
                                SetText(r, e, "");
                                e++;
                            }
                            r++;
                            break;
                        case "m_bSetItemName":
                            bSetIemName = (st == "1");
                            break;
                        case "m_nSelectRow":
                            // Selected row index, applied to the sheet after the loop.
                            s = Convert.ToInt32(st);
                            break;
                        case "nRows":
                            nRows = Convert.ToInt32(st);
                            break;
                        case "nCols":
                            nCols = Convert.ToInt32(st);
                            break;
                        case "m_bPrintBorder":
                            if (Convert.ToInt32(st) == 0) printInfo.ShowBorder = false; else printInfo.ShowBorder = true;
                            break;
                        case "m_bPrintColor":
                            if (Convert.ToInt32(st) == 0) printInfo.ShowColor = false; else printInfo.ShowColor = true;
                            break;
                        case "m_bPrintGrid":
                            if (Convert.ToInt32(st) == 0) printInfo.ShowGrid = false; else printInfo.ShowGrid = true;
                            break;
                        case "m_bPrintShadow":
                            if (Convert.ToInt32(st) == 0) printInfo.ShowShadows = false; else printInfo.ShowShadows = true;
                            break;
                        case "m_bPrintUseData":
                            if (Convert.ToInt32(st) == 0) printInfo.UseMax = false; else printInfo.UseMax = true;
                            break;
                        case "m_nPrintOrient":
                            int nOrient = Convert.ToInt32(st);

                            // Orientation 2 means landscape and any other value portrait; likewise
                            // page break mode 2 below means over then down.
                            if (nOrient == 2) printInfo.Orientation = PrintOrientation.Landscape; else printInfo.Orientation = PrintOrientation.Portrait;
                            break;
                        case "m_nPrintPageBreakMode":
                            int nPageBreakMode = Convert.ToInt32(st);

                            if (nPageBreakMode == 2) printInfo.PageOrder = PrintPageOrder.OverThenDown; else printInfo.PageOrder = PrintPageOrder.DownThenOver;
                            break;
                        case "m_nPrintPaperSize":
                            // Paper is looked up by RawKind in the current printer's paper list;
                            // with no match, PrintInfo keeps its own default paper.
                            nPaperSize = Convert.ToInt32(st);

                            if (!ItiApp.IsProcessCommandLine)
                            {
                                foreach (PaperSize item in ItiApp.MainFrame.printDocument.PrinterSettings.PaperSizes)
                                {
                                    if (item.RawKind == nPaperSize)
                                    {
                                        printInfo.PaperSize = item;
                                        ItiApp.WriteBJYLogFile("PRINT LOG : ItiTableView.cs File  01 PaperSize.RawKind = " + printInfo.PaperSize.RawKind);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (ItiApp.printDocument != null)
                                {
                                    foreach (PaperSize item in ItiApp.printDocument.PrinterSettings.PaperSizes)
                                    {
                                        if (item.RawKind == nPaperSize)
                                        {
                                            printInfo.PaperSize = item;
                                            ItiApp.WriteBJYLogFile("PRINT LOG : ItiTableView.cs File  02 PaperSize.RawKind = " + printInfo.PaperSize.RawKind);
                                            break;
                                        }
                                    }
                                }
                            }
                            break;
                        case "m_fPrintBottomMargin":
                            // Margins are stored in millimetres: "10" becomes 10 / 0.254 = 39.37,
                            // rounded to 39.
                            printInfo.Margin.Bottom = Convert.ToInt32(Convert.ToSingle(st) / fMmPerHundredthInch);
                            break;
                        case "m_fPrintLeftMargin":
                            printInfo.Margin.Left = Convert.ToInt32(Convert.ToSingle(st) / fMmPerHundredthInch);
                            break;
                        case "m_fPrintRightMargin":
                            printInfo.Margin.Right = Convert.ToInt32(Convert.ToSingle(st) / fMmPerHundredthInch);
                            break;
                        case "m_fPrintTopMargin":
                            printInfo.Margin.Top = Convert.ToInt32(Convert.ToSingle(st) / fMmPerHundredthInch);
                            break;
                    }
                }
                if (SheetView != null)
                    SetPrintInfo(printInfo);
                SheetView.ActiveRowIndex = s;
                // Sets the column count to nCols data columns plus the print column, dropping or
                // adding columns to match.
                if (SheetView.ColumnCount != nCols + 1)
                    SheetView.ColumnCount = nCols + 1;
                // In item-name mode row 0 moves into the header, so the selected row index moves
                // up by one to stay on the same data.
                if (bSetIemName)
                {
                    SetHeader(bSetIemName);

                    SheetView.ActiveRowIndex = SheetView.ActiveRowIndex - 1;
                }

                HookEditor();
                // One instance is assigned to every data cell here.
                CustomCellType customCellType = new CustomCellType();
                customCellType.FormatString = "N";
                for (int i1 = 0; i1 < SheetView.Rows.Count; i1++)
                {
                    for (int j = 1; j < SheetView.Columns.Count; j++)
                        SheetView.Cells[i1, j].CellType = customCellType;
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
                // Runs even after an exception, so the table always gets the current separator
                // setting.
                SetSeperator(m_bSetSeperator);
            }
        }

        /// <summary>
        /// Reformats every data cell that has a CustomCellType for the separator setting,
        /// re-reading each cell's shown text. With separators, numeric text is stored as a double
        /// and gets "#,##0.0" or "#,##0". Without them, commas are first stripped from the text of
        /// non-string values, so 1234.5 shown as "1,234.5" becomes 1234.5 with "0.0". Non-numeric
        /// text is stored back as a string with "N"; formula cells keep their value and only get
        /// the matching format. Change events for the whole sheet are raised at the end.
        /// </summary>
        internal void SetSeperator(bool bUseSeperator)
        {
            string s = "";
            string strNumGroup = NumberFormatInfo.CurrentInfo.NumberGroupSeparator;

            if (SheetView == null)
                return;

            for (int i = 0; i < SheetView.RowCount; i++)
            {
                for (int j = 1; j < SheetView.ColumnCount; j++)
                {
                    s = SheetView.GetText(i, j);
                    // Only cells already carrying a CustomCellType are touched; that instance is
                    // edited in place and then assigned again.
                    if (SheetView.GetCellType(i, j) is CustomCellType)
                    {
                        CustomCellType type = SheetView.GetCellType(i, j) as CustomCellType;
                        if (bUseSeperator)
                        {
                            if (SheetView.Cells[i, j].Formula == "")
                            {
                                if (ItiApp.IsNumeric(s, false))
                                {
                                    SheetView.Cells[i, j].Text = s;
                                }
                                if (ItiApp.IsNumeric(s, true))
                                {
                                    SheetView.Cells[i, j].Value = Convert.ChangeType(s, TypeCode.Double);
                                    // The format follows the double's own text: 12.0 prints as
                                    // "12" and gets "#,##0".
                                    if (SheetView.Cells[i, j].Value.ToString().IndexOf('.') >= 0)
                                        type.FormatString = "#,##0.0";
                                    else
                                        type.FormatString = "#,##0";
                                }
                                else
                                {
                                    SheetView.Cells[i, j].Value = s;
                                    type.FormatString = "N";
                                }
                            }
                            else
                            {
                                if (SheetView.Cells[i, j].Value.ToString().IndexOf('.') >= 0)
                                    type.FormatString = "#,##0.0";
                                else
                                    type.FormatString = "#,##0";
                            }
                        }
                        else
                        {

                            if (SheetView.Cells[i, j].Formula == "")
                            {
                                object vv = SheetView.GetValue(i, j);
                                // Only non-string values lose their commas, since for them the
                                // commas come from the separator format.
                                if (!(vv is string)) s = s.Replace(",", "");
                                if (ItiApp.IsNumeric(s, true))
                                {
                                    SheetView.Cells[i, j].Value = Convert.ChangeType(s, TypeCode.Double);
                                    if (SheetView.Cells[i, j].Value.ToString().IndexOf('.') >= 0)
                                        type.FormatString = "0.0";
                                    else
                                        type.FormatString = "0";
                                }
                                else
                                {
                                    SheetView.Cells[i, j].Value = s;
                                    type.FormatString = "N";
                                }
                            }
                            else
                            {
                                if (SheetView.Cells[i, j].Value.ToString().IndexOf('.') >= 0)
                                    type.FormatString = "0.0";
                                else
                                    type.FormatString = "0";
                            }
                        }
                        SheetView.Cells[i, j].CellType = type;
                    }

                }
            }
            // Raises change events for the whole sheet; the command-line spread is also refreshed
            // below.
            SheetView.RaiseCellChanged(-1, -1, -1, -1);
            SheetView.RaisePropertyChanged("CellType");
            if (ItiApp.IsProcessCommandLine)
                ItiApp.fpSpread.Refresh();
        }

        /// <summary>
        /// Switches item-name mode. Turning it on makes two header rows, copies row 0's values into
        /// header row 1 (" " for empty ones), saves row 0's print flag and removes the row. Turning
        /// it off inserts a new row 0 from header row 1 with number or "N" formats and the saved
        /// print flag, and returns to one header row. Nothing happens when the state already
        /// matches, when the window spread does not hold exactly one sheet, or when turning on with
        /// fewer than two data rows.
        /// </summary>
        internal void SetHeader(bool bSetHeader)
        {
            if (m_bSetHeader == bSetHeader) return;
            if (!ItiApp.IsProcessCommandLine && ItiApp.MainFrame.GetSpread().Sheets.Count != 1) return;
            if (SheetView == null)
            {
                if (!ItiApp.IsProcessCommandLine)
                    SheetView = ItiApp.MainFrame.GetSpread().Sheets[0];
                else
                    SheetView = ItiApp.fpSpread.Sheets[0];
            }

            // Header mode is recorded as on but there is no second header row, so the method stops
            // with a message.
            if (m_bSetHeader && SheetView.ColumnHeaderRowCount < 2)
            {
                MessageBox.Show("Already set up a column header, but there is no the header which users set.");
                return;
            }
            // A GetLastNonEmptyRow result below 1 means data in row 0 at most.
            if (bSetHeader && SheetView.GetLastNonEmptyRow(NonEmptyItemFlag.Data) < 1)
            {
                MessageBox.Show("項目名の設定を行うには２行以上の表データを作成してください。");
                return;
            }

            m_bSetHeader = bSetHeader;


            if (m_bSetHeader)
            {

                SheetView.ColumnHeaderRowCount = 2;
                // Remembers row 0's print flag, with null counting as false, before the row is
                // removed.
                bPreHeaderValue = SheetView.GetValue(0, 0) != null && (bool)SheetView.GetValue(0, 0);
                for (int i = 1; i < SheetView.Columns.Count; i++)
                {
                    // Header row 0 keeps the column label, and row 1 takes the item name from row
                    // 0's value.
                    SheetView.ColumnHeader.Cells.Get(0, i).Value = SheetView.Columns.Get(i).Label;
                    if (SheetView.Cells[0, i].Value == null || SheetView.Cells[0, i].Value as string == "")
                        SheetView.ColumnHeader.Cells.Get(1, i).Value = " ";
                    else
                        SheetView.ColumnHeader.Cells.Get(1, i).Value = SheetView.Cells[0, i].Value;
                    SheetView.ColumnHeader.Cells.Get(1, i).CellType = SheetView.Cells[0, i].CellType;
                    SheetView.ColumnHeader.Cells.Get(1, i).HorizontalAlignment = CellHorizontalAlignment.Center;
                    SheetView.ColumnHeader.Cells.Get(1, i).VerticalAlignment = CellVerticalAlignment.Center;
                }
                SheetView.Rows.Remove(0, 1);
            }
            else
            {
                // Turning the header off inserts a row, so the item names come back as ordinary
                // data in row 0.
                SheetView.Rows.Add(0, 1);

                CustomCellType sheettype = null;
                for (int i = 1; i < SheetView.Columns.Count; i++)
                {
                    string s = SheetView.ColumnHeader.Cells.Get(1, i).Text;
                    object v = SheetView.ColumnHeader.Cells.Get(1, i).Value;
                    SheetView.SetText(0, i, s);

                    sheettype = new CustomCellType();
                    // A double item name gets a one-decimal or integer format, with separators
                    // when they are on; anything else gets "N".
                    if (v is double)
                    {
                        if (v.ToString().IndexOf('.') >= 0)
                        {
                            if (m_bSetSeperator)
                                sheettype.FormatString = "#,##0.0";
                            else
                                sheettype.FormatString = "0.0";
                        }
                        else
                        {
                            if (m_bSetSeperator)
                                sheettype.FormatString = "#,##0";
                            else
                                sheettype.FormatString = "0";
                        }
                    }
                    else
                        sheettype.FormatString = "N";
                    SheetView.Cells[0, i].CellType = sheettype;
                    SheetView.Cells[0, i].VerticalAlignment = CellVerticalAlignment.Top;
                    if (SheetView.Cells[0, i].Value is double || SheetView.Cells[0, i].Value is int)
                        SheetView.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Right;
                    else
                        SheetView.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;

                }

                SheetView.ColumnHeaderRowCount = 1;
                CustomCheckCellType checkCellType = new CustomCheckCellType();
                SheetView.Cells[0, 0].CellType = checkCellType;
                // Restores the print flag saved when the header was turned on, which is true after
                // deserialization.
                SheetView.SetValue(0, 0, bPreHeaderValue);
            }

            // Turning the header off adds a row, so a 9999-row table would reach 10000; the cap
            // drops the last row.
            if (SheetView.RowCount > 9999) SheetView.RowCount = 9999;
        }

        /// <summary>
        /// Shows nPercent on the shared progress dialog, creating it on first use. Values outside
        /// 0..100 are ignored, and nothing is shown for a temporary spread. Invalidate and Update
        /// repaint the dialog at once, because the loaders call this from long loops on the same
        /// thread.
        /// </summary>
        internal void UpdateReadingProgress(int nPercent)
        {
            if (ItiApp.IsTempSpread) return;
            if (nPercent < 0 || nPercent > 100) return;

            if (m_ProgReadData == null)
            {
                m_ProgReadData = new ItiProgReadData();
                m_ProgReadData.Show();
                m_ProgReadData.SetProgressRange(0, 100);
            }

            m_ProgReadData.SetProgressPos(nPercent);
            m_ProgReadData.BringToFront();
            m_ProgReadData.Invalidate(true);
            m_ProgReadData.Update();
        }

        /// <summary>
        /// Works like UpdateReadingProgress but also sets the sizing caption. A value outside
        /// 0..100 closes and releases the dialog instead, which is why callers pass 101 to end a
        /// load.
        /// </summary>
        internal void UpdateSizingProgress(int nPercent)
        {
            if (ItiApp.IsTempSpread) return;

            if (nPercent < 0 || nPercent > 100)
            {
                if (m_ProgReadData != null)
                {
                    m_ProgReadData.Close();
                    m_ProgReadData = null;
                }
                return;
            }

            if (m_ProgReadData == null)
            {
                m_ProgReadData = new ItiProgReadData();
                m_ProgReadData.Show();
                m_ProgReadData.SetProgressRange(0, 100);
            }

            m_ProgReadData.Text = "セルのサイズを自動調整しています。";
            m_ProgReadData.SetProgressPos(nPercent);
            m_ProgReadData.BringToFront();
            m_ProgReadData.Invalidate(true);
            m_ProgReadData.Update();
        }

        /// <summary>
        /// Counts rows in m_sheet flagged for printing, with a null flag counting as not printed.
        /// It returns 1 at once when the document holds any ItiTableLink object.
        /// </summary>
        public int GetCheckedRowCount()
        {
            int nResult = 0;


            if (ItiApp.MainFrame.Document != null)
            {
                foreach (Objects.ItiDrawObject itidrawobject in ItiApp.MainFrame.Document.m_listObjects)
                {
                    if (itidrawobject is Objects.ItiTableLink)
                    {
                        nResult = 1;
                        return nResult;
                    }
                }
            }

            if (m_sheet != null)
            {
                foreach (Row rowItem in m_sheet.Rows)
                {
                    if (m_sheet.GetValue(rowItem.Index, 0) != null && (bool)m_sheet.GetValue(rowItem.Index, 0))
                        nResult++;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Counts the rows of page nPageNum, as numbered by MakePageGroup, that are visible and
        /// flagged for printing.
        /// </summary>
        public int GetPageRows(int nPageNum)
        {
            int n = 0;
            for (int i = 0; i < m_listPageGroup.Count; i++)
            {
                if (m_listPageGroup[i] == nPageNum
                    && SheetView.GetRowVisible(i)
                    && SheetView.GetValue(i, 0) != null && (bool)SheetView.GetValue(i, 0))
                    n++;
            }
            return n;
        }

        /// <summary>
        /// Index of the first visible, printed row on page nPageNum, or 0 when the page has none.
        /// </summary>
        public int GetFirstRowForPage(int nPageNum)
        {
            for (int i = 0; i < m_listPageGroup.Count; i++)
            {
                if (m_listPageGroup[i] == nPageNum
                    && SheetView.GetRowVisible(i)
                    && SheetView.GetValue(i, 0) != null && (bool)SheetView.GetValue(i, 0))
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// Page number of nRow from the last MakePageGroup call. It is 0 for a negative row, a row
        /// past the list or an empty list.
        /// </summary>
        public int GetPageNum(int nRow)
        {
            if (m_listPageGroup.Count == 0 || nRow < 0)
                return 0;
            if (nRow < m_listPageGroup.Count)
                return m_listPageGroup[nRow];

            return 0;

        }

        /// <summary>
        /// Numbers the printed rows into pages and returns the page count. Rows that are hidden or
        /// whose print flag is false are skipped; a null flag counts as printed. Each unassigned
        /// row opens a new page, and later rows equal to it in every column with a Tag join that
        /// page, up to nDiplayRows rows before the next number starts. Without tagged columns every
        /// printed row is its own page. Tagged values A, A, A, B with nDiplayRows 2 give pages 1,
        /// 1, 2, 3 and return 3.
        /// </summary>
        public int MakePageGroup(int nDiplayRows)
        {
            int nCounter = 0;

            if (SheetView.RowCount < 1)
                return 0;

            // Every row starts at 0, so skipped rows keep page 0.
            m_listPageGroup.Clear();

            for (int i = 0; i < SheetView.RowCount; i++)
                m_listPageGroup.Add(0);

            int nDisplayCurrent = 0;
            // Becomes true once any tagged column is seen and is never reset.
            bool bRowGroup = false;
            for (int i = 0; i < SheetView.RowCount; i++)
            {
                if (!SheetView.GetRowVisible(i)
                    || (SheetView.GetValue(i, 0) != null && !(bool)SheetView.GetValue(i, 0)))
                    continue;

                // Rows already placed by an earlier group are not started again.
                if (m_listPageGroup[i] > 0)
                    continue;
                nCounter++;
                m_listPageGroup[i] = nCounter;
                nDisplayCurrent = 1;

                for (int j = i + 1; j < SheetView.RowCount; j++)
                {
                    if (!SheetView.GetRowVisible(j)
                        || (SheetView.GetValue(j, 0) != null && !(bool)SheetView.GetValue(j, 0)))
                        continue;
                    int k = 1;
                    for (; k < SheetView.ColumnCount; k++)
                    {
                        if (SheetView.Columns[k].Tag != null)
                        {
                            bRowGroup = true;
                            if (SheetView.Cells[i, k].Text != SheetView.Cells[j, k].Text)
                                break;
                        }
                    }
                    // k reaches ColumnCount only when no tagged column differed from row i.
                    if (bRowGroup && k == SheetView.ColumnCount)
                    {
                        // A full page opens the next number, and the row becomes its first line.
                        if (nDisplayCurrent >= nDiplayRows)
                        {
                            nCounter++;
                            nDisplayCurrent = 1;
                        }
                        else nDisplayCurrent++;
                        m_listPageGroup[j] = nCounter;
                    }
                }
            }

            return nCounter;
        }

        /// <summary>
        /// True when any column is tagged as a page-group column.
        /// </summary>
        public bool IsMultiPage()
        {
            for (int i = 0; i < SheetView.ColumnCount; i++)
            {
                if (SheetView.Columns[i].Tag != null) return true;
            }
            return false;
        }

        public bool IsSelectPageGroupColumn(int nCol)
        {
            if (SheetView.Columns[nCol].Tag == null)
                return false;
            else
                return true;
        }

        /// <summary>
        /// A non-null Tag marks a grouping column for MakePageGroup; the value itself is never
        /// read.
        /// </summary>
        public void SelectPageGroupColumn(int nCol)
        {
            SheetView.Columns[nCol].Tag = 1;
        }

        public void UnSelectPageGroupColumn(int nCol)
        {
            SheetView.Columns[nCol].Tag = null;
        }
        #region UnRedo
        /// <summary>
        /// Zoom percentages in order, indexed by m_nIdxZoomTable, where 3 means 100. Both are
        /// static, so they are shared by all instances and not serialized.
        /// </summary>
        [NonSerialized]
        public static int[] m_nlistZoomTable = { 25, 50, 75, 100, 150, 200, 300 };
        [NonSerialized]
        public static int m_nIdxZoomTable = 3;
        /// <summary>
        /// Undo and redo stacks, with the last element on top. They are not serialized, so
        /// OnDeserialized recreates them empty.
        /// </summary>
        [NonSerialized]
        private List<ItiUnRedoInstance> listUndo = new List<ItiUnRedoInstance>();
        [NonSerialized]
        private List<ItiUnRedoInstance> listRedo = new List<ItiUnRedoInstance>();

        /// <summary>
        /// Pushes a prepared entry. Every AddAction overload clears the redo stack, because a new
        /// change makes the redo snapshots stale, and lowers the main window's m_nUndoRedoCounter
        /// by one; Undo raises it and Redo lowers it again.
        /// </summary>
        internal void AddAction(ItiUnRedoInstance undoIns)
        {
            ItiApp.MainFrame.m_nUndoRedoCounter--;
            listUndo.Add(undoIns);
            listRedo.Clear();
        }

        /// <summary>
        /// Records a row or column insert, add or delete. For deletes it snapshots the range as
        /// clipboard data, so it must be called before the cells are removed; Undo pastes the
        /// snapshot back.
        /// </summary>
        internal void AddAction(CellRange cells, ItiUnRedoAction action)
        {
            ItiUnRedoInstance undoIns = new ItiUnRedoInstance();
            switch (action)
            {
                case ItiUnRedoAction.InsertRows:
                    undoIns.ActionName = Resources.ContextMenuInsertRows;
                    break;
                case ItiUnRedoAction.DeleteRows:
                    undoIns.ActionName = Resources.ContextMenuDeleteRows;
                    break;
                case ItiUnRedoAction.InsertColumns:
                    undoIns.ActionName = Resources.ContextMenuInsertColumns;
                    break;
                case ItiUnRedoAction.DeleteColumns:
                    undoIns.ActionName = Resources.ContextMenuDeleteColumns;
                    break;
                case ItiUnRedoAction.AddColumns:
                    undoIns.ActionName = Resources.ContextMenuAddColumns;
                    break;
                case ItiUnRedoAction.AddRows:
                    undoIns.ActionName = Resources.ContextMenuAddRows;
                    break;
            }
            undoIns.Action = action;

            // A range starting at column 0 is recorded from column 1 with the same count, so the
            // print column is never the recorded start.
            if (cells.Column == 0)
                cells.Column = 1;

            undoIns.Range = cells;
            if (action == ItiUnRedoAction.DeleteColumns ||
                action == ItiUnRedoAction.DeleteRows)
                undoIns.ClipBoardData = SheetView.GetClipDataObject(true, cells, ClipboardCopyOptions.All);

            listUndo.Add(undoIns);
            listRedo.Clear();
            ItiApp.MainFrame.m_nUndoRedoCounter--;
        }

        /// <summary>
        /// Records a block of cell edits with a clipboard snapshot of the range. The range is first
        /// clamped to the sheet: start indexes to at most the last row or column, counts to what
        /// fits from there, and -1 (a whole row or column) is kept. On a 6-column sheet, Column 8
        /// with ColumnCount 3 becomes Column 5 with count 1.
        /// </summary>
        internal void AddAction(CellRange cells)
        {
            ItiUnRedoInstance undoIns = new ItiUnRedoInstance();
            undoIns.ActionName = Resources.ContextMenuChangesCells;
            undoIns.Action = ItiUnRedoAction.ChangeCells;
            cells.Column = Math.Max(-1, Math.Min(cells.Column, SheetView.ColumnCount - 1));
            cells.Row = Math.Max(-1, Math.Min(cells.Row, SheetView.RowCount - 1));
            cells.ColumnCount = Math.Max(-1, Math.Min(cells.ColumnCount, SheetView.ColumnCount - cells.Column));
            cells.RowCount = Math.Max(-1, Math.Min(cells.RowCount, SheetView.RowCount - cells.Row));

            undoIns.Range = cells;
            undoIns.ClipBoardData = SheetView.GetClipDataObject(true, cells, ClipboardCopyOptions.All);
            listUndo.Add(undoIns);
            listRedo.Clear();
            ItiApp.MainFrame.m_nUndoRedoCounter--;
        }

        /// <summary>
        /// Records one cell before it changes. If the snapshot fails, the error is logged and
        /// nothing is pushed or counted.
        /// </summary>
        internal void AddAction(int row, int col)
        {
            ItiUnRedoInstance undoIns = new ItiUnRedoInstance();
            undoIns.ActionName = Resources.ContextMenuChagesCell;
            undoIns.Action = ItiUnRedoAction.ChangeCells;
            undoIns.Range = new CellRange(row, col, 1, 1);
            try
            {
                undoIns.ClipBoardData = SheetView.GetClipDataObject(true, undoIns.Range, ClipboardCopyOptions.All);
                listUndo.Add(undoIns);
                listRedo.Clear();

                ItiApp.MainFrame.m_nUndoRedoCounter--;
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.Message);
            }
        }

        /// <summary>
        /// Records the heights of the rows being resized, read before the change, so it must be
        /// called from the changing event. Only the first extent in RowList is kept, and the
        /// range's column is -1 so Undo restores row heights only.
        /// </summary>
        internal void AddAction(RowHeightChangingEventArgs e)
        {
            ItiUnRedoInstance undoIns = new ItiUnRedoInstance();
            undoIns.ActionName = Resources.ContextMenuChangeCellSizes;
            undoIns.Action = ItiUnRedoAction.ChangeCellSizes;
            undoIns.Range = new CellRange(((RowHeightChangeExtents)e.RowList[0]).FirstRow, -1,
                ((RowHeightChangeExtents)e.RowList[0]).LastRow - ((RowHeightChangeExtents)e.RowList[0]).FirstRow + 1, -1);
            undoIns.Changes = new List<int>();
            for (int i = ((RowHeightChangeExtents)e.RowList[0]).FirstRow;
                i <= ((RowHeightChangeExtents)e.RowList[0]).LastRow; i++)
                undoIns.Changes.Add(SheetView.GetRowHeight(i));

            listUndo.Add(undoIns);
            listRedo.Clear();
            ItiApp.MainFrame.m_nUndoRedoCounter--;
        }

        /// <summary>
        /// Records the widths of the columns being resized, read before the change. Only the first
        /// extent in ColumnList is kept, and the range's row is -1 so Undo restores widths only.
        /// </summary>
        internal void AddAction(ColumnWidthChangingEventArgs e)
        {
            ItiUnRedoInstance undoIns = new ItiUnRedoInstance();
            undoIns.ActionName = Resources.ContextMenuChangeCellSizes;
            undoIns.Action = ItiUnRedoAction.ChangeCellSizes;
            undoIns.Range = new CellRange(-1, ((ColumnWidthChangeExtents)e.ColumnList[0]).FirstColumn, -1,
                ((ColumnWidthChangeExtents)e.ColumnList[0]).LastColumn - ((ColumnWidthChangeExtents)e.ColumnList[0]).FirstColumn + 1);
            undoIns.Changes = new List<int>();
            for (int i = ((ColumnWidthChangeExtents)e.ColumnList[0]).FirstColumn;
                i <= ((ColumnWidthChangeExtents)e.ColumnList[0]).LastColumn; i++)
                undoIns.Changes.Add(SheetView.GetColumnWidth(i));

            listUndo.Add(undoIns);
            listRedo.Clear();
            ItiApp.MainFrame.m_nUndoRedoCounter--;
        }

        /// <summary>
        /// Records a header mode change. Range.Row holds the state that Undo restores: 1 for on, 0
        /// for off.
        /// </summary>
        internal void AddAction(bool bSetHeaderName)
        {
            ItiUnRedoInstance undoIns = new ItiUnRedoInstance();
            undoIns.ActionName = Resources.ContextUndoRedoChangeHeaderSetting;
            undoIns.Action = ItiUnRedoAction.ChangeHeaderName;
            undoIns.Range = new CellRange(bSetHeaderName ? 1 : 0, -1, -1, -1);

            listUndo.Add(undoIns);
            listRedo.Clear();
            ItiApp.MainFrame.m_nUndoRedoCounter--;
        }

        /// <summary>
        /// Reverses the top undo entry and pushes an entry that redoes it. Inserted or added rows
        /// and columns are removed. Deleted ones are re-created with fresh types and the saved
        /// snapshot pasted back. Cell edits paste the stored snapshot, sizes restore stored heights
        /// then widths, and header changes go through SetHeader. Column changes are also passed to
        /// the main window's table-link handlers.
        /// </summary>
        internal void Undo()
        {
            // Selections are cleared first because AddSelection below adds to them;
            // GetSelection(0) then returns the range just added.
            SheetView.ClearSelection();
            if (listUndo.Count < 1)
                return;

            ItiUnRedoInstance undoIns = listUndo[listUndo.Count - 1];
            ItiUnRedoInstance redoIns = new ItiUnRedoInstance();
            CustomCheckCellType checkCellType = new CustomCheckCellType();
            CustomCellType customType = null;

            switch (undoIns.Action)
            {
                case ItiUnRedoAction.ChangeHeaderName:
                    SetHeader(undoIns.Range.Row == 1);
                    redoIns.Action = ItiUnRedoAction.ChangeHeaderName;
                    redoIns.ActionName = undoIns.ActionName;
                    // The redo entry stores the opposite state, so Redo switches back.
                    redoIns.Range = new CellRange(undoIns.Range.Row == 0 ? 1 : 0, -1, -1, -1);

                    ItiApp.MainFrame.UpdateToolStrip();
                    break;

                case ItiUnRedoAction.InsertColumns:
                    redoIns.Action = ItiUnRedoAction.InsertColumns;
                    redoIns.ActionName = undoIns.ActionName;
                    redoIns.Range = undoIns.Range;
                    redoIns.ClipBoardData = SheetView.GetClipDataObject(true, redoIns.Range, ClipboardCopyOptions.All);
                    SheetView.Columns.Remove(undoIns.Range.Column, undoIns.Range.ColumnCount);

                    // Tells the main window's table links that these columns are gone.
                    ItiApp.MainFrame.ColumnDelete_TableLink(undoIns.Range.Column, undoIns.Range.ColumnCount);
                    break;

                case ItiUnRedoAction.AddColumns:
                    redoIns.Action = ItiUnRedoAction.AddColumns;
                    redoIns.ActionName = undoIns.ActionName;
                    redoIns.Range = undoIns.Range;
                    redoIns.ClipBoardData = SheetView.GetClipDataObject(true, redoIns.Range, ClipboardCopyOptions.All);
                    SheetView.Columns.Remove(undoIns.Range.Column, undoIns.Range.ColumnCount);

                    ItiApp.MainFrame.ColumnDelete_TableLink(undoIns.Range.Column, undoIns.Range.ColumnCount);
                    break;

                case ItiUnRedoAction.DeleteColumns:
                    // Re-creates the deleted columns, types them "N", and pastes the snapshot
                    // taken by AddAction over the whole-column selection.
                    SheetView.Columns.Add(undoIns.Range.Column, undoIns.Range.ColumnCount);
                    for (int i = undoIns.Range.Column; i < undoIns.Range.Column + undoIns.Range.ColumnCount; i++)
                    {
                        for (int j = 0; j < SheetView.Rows.Count; j++)
                        {
                            customType = new CustomCellType();
                            customType.FormatString = "N";
                            SheetView.Cells[j, i].CellType = customType;
                        }
                    }
                    SheetView.AddSelection(-1, undoIns.Range.Column, -1, undoIns.Range.ColumnCount);
                    SheetView.ClipboardPaste(ClipboardPasteOptions.All, undoIns.ClipBoardData);
                    redoIns.Action = ItiUnRedoAction.DeleteColumns;
                    redoIns.Range = undoIns.Range;
                    redoIns.ActionName = undoIns.ActionName;

                    ItiApp.MainFrame.ColumnAdd_TableLink(undoIns.Range.Column, undoIns.Range.ColumnCount);
                    break;

                case ItiUnRedoAction.InsertRows:
                    redoIns.Action = ItiUnRedoAction.InsertRows;
                    redoIns.Range = undoIns.Range;
                    redoIns.ClipBoardData = SheetView.GetClipDataObject(true, redoIns.Range, ClipboardCopyOptions.All);
                    redoIns.ActionName = undoIns.ActionName;
                    SheetView.Rows.Remove(undoIns.Range.Row, undoIns.Range.RowCount);
                    break;

                case ItiUnRedoAction.AddRows:
                    redoIns.Action = ItiUnRedoAction.AddRows;
                    redoIns.Range = undoIns.Range;
                    redoIns.ClipBoardData = SheetView.GetClipDataObject(true, redoIns.Range, ClipboardCopyOptions.All);
                    redoIns.ActionName = undoIns.ActionName;
                    SheetView.Rows.Remove(undoIns.Range.Row, undoIns.Range.RowCount);
                    break;

                case ItiUnRedoAction.DeleteRows:
                    // Re-created rows get "N" data cells and a checkbox in column 0 before the
                    // snapshot is pasted over the whole-row selection.
                    SheetView.Rows.Add(undoIns.Range.Row, undoIns.Range.RowCount);
                    for (int i = undoIns.Range.Row; i < undoIns.Range.Row + undoIns.Range.RowCount; i++)
                    {
                        for (int j = 1; j < SheetView.Columns.Count; j++)
                        {
                            customType = new CustomCellType();
                            customType.FormatString = "N";
                            SheetView.Cells[i, j].CellType = customType;
                        }
                        SheetView.Cells[i, 0].CellType = checkCellType;
                    }
                    SheetView.AddSelection(undoIns.Range.Row, -1, undoIns.Range.RowCount, -1);
                    SheetView.ClipboardPaste(ClipboardPasteOptions.All, undoIns.ClipBoardData);
                    redoIns.Action = ItiUnRedoAction.DeleteRows;
                    redoIns.Range = undoIns.Range;
                    redoIns.ActionName = undoIns.ActionName;
                    break;

                case ItiUnRedoAction.ChangeCells:
                    // Selects the recorded range to snapshot its current contents for redo, then
                    // selects only its top-left cell and pastes the saved contents from there, so
                    // the paste covers the snapshot's own size.
                    SheetView.AddSelection(undoIns.Range.Row, undoIns.Range.Column, undoIns.Range.RowCount, undoIns.Range.ColumnCount);
                    redoIns.Action = ItiUnRedoAction.ChangeCells;
                    redoIns.Range = SheetView.GetSelection(0);
                    redoIns.ClipBoardData = SheetView.GetClipDataObject(true, SheetView.GetSelection(0), ClipboardCopyOptions.All);
                    redoIns.ActionName = undoIns.ActionName;
                    SheetView.AddSelection(undoIns.Range.Row, undoIns.Range.Column, 1, 1);
                    SheetView.ClipboardPaste(ClipboardPasteOptions.All, undoIns.ClipBoardData);
                    break;

                case ItiUnRedoAction.ChangeCellSizes:
                    redoIns.Action = ItiUnRedoAction.ChangeCellSizes;
                    redoIns.Range = undoIns.Range;
                    redoIns.Changes = new List<int>();
                    redoIns.ActionName = undoIns.ActionName;
                    int n = 0;

                    // Changes holds row heights first, then column widths, and column i reads
                    // index i + n - Column, where n is the row count. With 3 rows and 2 columns
                    // starting at 0, rows use 0..2 and column 1 uses 1 + 3 - 0 = 4. The redo entry
                    // collects the current sizes in the same layout.
                    if (undoIns.Range.Row > -1 && undoIns.Range.RowCount > 0)
                    {
                        for (int i = undoIns.Range.Row; i < undoIns.Range.Row + undoIns.Range.RowCount; i++)
                        {
                            redoIns.Changes.Add(SheetView.GetRowHeight(i));
                            SheetView.SetRowHeight(i, undoIns.Changes[i - undoIns.Range.Row]);
                        }
                        n = undoIns.Range.RowCount;
                    }

                    if (undoIns.Range.Column > -1 && undoIns.Range.ColumnCount > 0)
                    {
                        for (int i = undoIns.Range.Column; i < undoIns.Range.Column + undoIns.Range.ColumnCount; i++)
                        {
                            redoIns.Changes.Add(SheetView.GetColumnWidth(i));
                            SheetView.SetColumnWidth(i, undoIns.Changes[i + n - undoIns.Range.Column]);
                        }
                    }

                    break;
            }

            // The redo entry is pushed before the undo entry is popped.
            listRedo.Add(redoIns);
            listUndo.RemoveAt(listUndo.Count - 1);

            ItiApp.MainFrame.m_nUndoRedoCounter++;
        }

        /// <summary>
        /// Mirrors Undo for the top redo entry. Inserted and added rows or columns are re-created
        /// empty with "N" types and new rows flagged for printing; deletes are snapshotted and
        /// removed again; cell edits and sizes swap in the stored values. The matching undo entry
        /// is then pushed, and m_nUndoRedoCounter drops by one as for a new action.
        /// </summary>
        internal void Redo()
        {
            SheetView.ClearSelection();
            if (listRedo.Count < 1)
                return;
            ItiUnRedoInstance redoIns = listRedo[listRedo.Count - 1];
            ItiUnRedoInstance undoIns = new ItiUnRedoInstance();
            CustomCheckCellType checkCellType = new CustomCheckCellType();
            CustomCellType customType = null;

            switch (redoIns.Action)
            {
                case ItiUnRedoAction.ChangeHeaderName:
                    // Applies the state stored in the redo entry, and the undo entry gets the
                    // opposite one.
                    SetHeader(redoIns.Range.Row == 1);
                    undoIns.Action = ItiUnRedoAction.ChangeHeaderName;
                    undoIns.ActionName = redoIns.ActionName;
                    undoIns.Range = new CellRange(redoIns.Range.Row == 0 ? 1 : 0, -1, -1, -1);

                    ItiApp.MainFrame.UpdateToolStrip();
                    break;

                case ItiUnRedoAction.InsertColumns:
                    SheetView.Columns.Add(redoIns.Range.Column, redoIns.Range.ColumnCount);
                    for (int i = redoIns.Range.Column; i < redoIns.Range.Column + redoIns.Range.ColumnCount; i++)
                    {
                        for (int j = 0; j < SheetView.Rows.Count; j++)
                        {
                            // フォーマットが元に戻らないので設定
                            customType = new CustomCellType();
                            customType.FormatString = "N";
                            SheetView.Cells[j, i].CellType = customType;
                        }
                    }
                    undoIns.Action = ItiUnRedoAction.InsertColumns;
                    undoIns.Range = redoIns.Range;
                    undoIns.ActionName = redoIns.ActionName;

                    // Tells the main window's table links about the re-inserted columns.
                    ItiApp.MainFrame.ColumnInsert_TableLink(redoIns.Range.Column, redoIns.Range.ColumnCount);
                    break;

                case ItiUnRedoAction.AddColumns:
                    SheetView.Columns.Add(redoIns.Range.Column, redoIns.Range.ColumnCount);
                    for (int i = redoIns.Range.Column; i < redoIns.Range.Column + redoIns.Range.ColumnCount; i++)
                    {
                        for (int j = 0; j < SheetView.Rows.Count; j++)
                        {
                            customType = new CustomCellType();
                            customType.FormatString = "N";
                            SheetView.Cells[j, i].CellType = customType;
                        }
                    }
                    undoIns.Action = ItiUnRedoAction.AddColumns;
                    undoIns.Range = redoIns.Range;
                    undoIns.ActionName = redoIns.ActionName;

                    ItiApp.MainFrame.ColumnAdd_TableLink(redoIns.Range.Column, redoIns.Range.ColumnCount);
                    break;

                case ItiUnRedoAction.DeleteColumns:
                    undoIns.Range = redoIns.Range;
                    // Snapshots the columns before removing them, so a later Undo can paste them
                    // back.
                    undoIns.ClipBoardData = SheetView.GetClipDataObject(true, undoIns.Range, ClipboardCopyOptions.All);
                    undoIns.Action = ItiUnRedoAction.DeleteColumns;
                    undoIns.ActionName = redoIns.ActionName;
                    SheetView.Columns.Remove(redoIns.Range.Column, redoIns.Range.ColumnCount);

                    ItiApp.MainFrame.ColumnDelete_TableLink(redoIns.Range.Column, redoIns.Range.ColumnCount);
                    break;

                case ItiUnRedoAction.InsertRows:
                    SheetView.Rows.Add(redoIns.Range.Row, redoIns.Range.RowCount);
                    for (int i = redoIns.Range.Row; i < redoIns.Range.Row + redoIns.Range.RowCount; i++)
                    {
                        for (int j = 1; j < SheetView.Columns.Count; j++)
                        {
                            customType = new CustomCellType();
                            customType.FormatString = "N";
                            SheetView.Cells[i, j].CellType = customType;
                        }
                    }
                    // Re-created rows get a checkbox and are flagged for printing.
                    for (int i = redoIns.Range.Row + redoIns.Range.RowCount - 1; i >= redoIns.Range.Row; i--)
                    {
                        SheetView.Cells[i, 0].CellType = checkCellType;
                        SheetView.SetValue(i, 0, true);
                    }
                    undoIns.Action = ItiUnRedoAction.InsertRows;
                    undoIns.Range = redoIns.Range;
                    undoIns.ActionName = redoIns.ActionName;
                    break;

                case ItiUnRedoAction.AddRows:
                    SheetView.Rows.Add(redoIns.Range.Row, redoIns.Range.RowCount);
                    for (int i = redoIns.Range.Row; i < redoIns.Range.Row + redoIns.Range.RowCount; i++)
                    {
                        for (int j = 1; j < SheetView.Columns.Count; j++)
                        {
                            customType = new CustomCellType();
                            customType.FormatString = "N";
                            SheetView.Cells[i, j].CellType = customType;
                        }
                    }
                    for (int i = redoIns.Range.Row + redoIns.Range.RowCount - 1; i >= redoIns.Range.Row; i--)
                    {
                        SheetView.Cells[i, 0].CellType = checkCellType;
                        SheetView.SetValue(i, 0, true);
                    }
                    undoIns.Action = ItiUnRedoAction.AddRows;
                    undoIns.Range = redoIns.Range;
                    undoIns.ActionName = redoIns.ActionName;
                    break;

                case ItiUnRedoAction.DeleteRows:
                    undoIns.Action = ItiUnRedoAction.DeleteRows;
                    undoIns.Range = redoIns.Range;
                    // Snapshots the rows before removing them, so a later Undo can paste them
                    // back.
                    undoIns.ClipBoardData = SheetView.GetClipDataObject(true, undoIns.Range, ClipboardCopyOptions.All);
                    undoIns.ActionName = redoIns.ActionName;
                    SheetView.Rows.Remove(redoIns.Range.Row, redoIns.Range.RowCount);
                    break;

                case ItiUnRedoAction.ChangeCells:
                    // Same select, snapshot and paste steps as Undo's ChangeCells case, with the
                    // roles of the two entries swapped.
                    SheetView.AddSelection(redoIns.Range.Row, redoIns.Range.Column, redoIns.Range.RowCount, redoIns.Range.ColumnCount);
                    undoIns.Action = ItiUnRedoAction.ChangeCells;
                    undoIns.Range = SheetView.GetSelection(0);
                    undoIns.ClipBoardData = SheetView.GetClipDataObject(true, SheetView.GetSelection(0), ClipboardCopyOptions.All);
                    undoIns.ActionName = redoIns.ActionName;
                    SheetView.AddSelection(redoIns.Range.Row, redoIns.Range.Column, 1, 1);
                    SheetView.ClipboardPaste(ClipboardPasteOptions.All, redoIns.ClipBoardData);
                    break;

                case ItiUnRedoAction.ChangeCellSizes:
                    undoIns.Action = ItiUnRedoAction.ChangeCellSizes;
                    undoIns.Range = redoIns.Range;
                    undoIns.Changes = new List<int>();
                    undoIns.ActionName = redoIns.ActionName;
                    int n = 0;

                    if (redoIns.Range.Row > -1 && redoIns.Range.RowCount > 0)
                    {
                        for (int i = redoIns.Range.Row; i < redoIns.Range.Row + redoIns.Range.RowCount; i++)
                        {
                            undoIns.Changes.Add(SheetView.GetRowHeight(i));
                            SheetView.SetRowHeight(i, redoIns.Changes[i - redoIns.Range.Row]);
                        }
                        n = redoIns.Range.RowCount;
                    }

                    // For a rows-only range, Column and ColumnCount are -1, so this loop starts at
                    // -1, stops below -2 and does nothing.
                    for (int i = redoIns.Range.Column; i < redoIns.Range.Column + redoIns.Range.ColumnCount; i++)
                    {
                        undoIns.Changes.Add(SheetView.GetColumnWidth(i));
                        SheetView.SetColumnWidth(i, redoIns.Changes[i + n - redoIns.Range.Column]);
                    }
                    break;
            }

            listUndo.Add(undoIns);
            listRedo.RemoveAt(listRedo.Count - 1);

            ItiApp.MainFrame.m_nUndoRedoCounter = ItiApp.MainFrame.m_nUndoRedoCounter - 1;
        }

        internal bool CanUndo()
        {
            return listUndo.Count > 0;
        }

        internal bool CanRedo()
        {
            return listRedo.Count > 0;
        }

        /// <summary>
        /// Returns the top undo entry's name, or "" when the stack is empty.
        /// </summary>
        internal string GetUndoActionName()
        {
            if (listUndo.Count > 0)
                return listUndo[listUndo.Count - 1].ActionName;
            else
                return "";
        }

        /// <summary>
        /// Returns the top redo entry's name, or "" when the stack is empty.
        /// </summary>
        internal string GetRedoActionName()
        {
            if (listRedo.Count > 0)
                return listRedo[listRedo.Count - 1].ActionName;
            else
                return "";
        }
        #endregion
    }
}
