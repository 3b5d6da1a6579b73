/*
 * Runs the table toolbar commands, drag and drop onto the workspace, and mouse-down handling on
 * the SpreadMain grid for MainFrame. Open, link and refresh change the link fields of
 * Document.m_itiTable (linked flag, path, sheet), keep the old values, and put them back when
 * loading fails. The zoom combo box, tracker bar and zoom buttons clamp to the first and last
 * entries of ItiTableView.m_nlistZoomTable and write the result to the active sheet's ZoomFactor
 * and Document.m_fTableZoom. Dragging a column header starts a drag whose text is "row_col";
 * WorkspaceMain_DragDrop handles a drop at once or stores it in pendingDrop for timerDrop_Tick.
 * The flags bDragDropFromTable, bDragDrop1clickEffect and fileDrag pass state between the drag
 * events.
 */
using BelneTo.Dialogs;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Itipro.extension;
using Microsoft.Win32;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using QRCoder;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region Menu Command Handlers

        /// <summary>
        /// Loads a table file into the current table without linking it. It asks for a file,
        /// compares that file's column count with the sheet's, opens the file, and then adds back
        /// any columns the file lacks.
        /// </summary>
        private void toolStripTableOpen_Click(object sender, EventArgs e)
        {
            // Until the tab objects are loaded, toolStripTableOpen_Click1 does the work and
            // nothing below runs.
            if (!ItiApp.g_bLoadedTabObjects)
            {
                toolStripTableOpen_Click1(sender, e);
            }
            else
            {
                // These hold how many columns the current sheet has beyond the chosen file. They
                // stay false and 0 unless the column probe below finds fewer columns in the file.
                bool bExtraCols = false;
                int nExtraCols = 0;

                if (!CanDoOperation(sender))
                {
                    return;
                }
                ItiApp.IsTableRefresh = false;

                if (Document != null && Document.m_itiTable != null)
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    // The initial directory is the previous path up to and including its last
                    // backslash. For "C:\data\t.csv" this gives "C:\data\". With no backslash,
                    // LastIndexOf returns -1, so Substring(0, 0) yields an empty directory.
                    string pathBefore = ItiRegistry.AutoValue.PreviousTablePath;
                    dlg.InitialDirectory = pathBefore.Substring(0, pathBefore.LastIndexOf("\\") + 1);

                    dlg.Title = "表データの読み込み";
                    dlg.Filter = Properties.Resources.FilterTableFile;
                    // FilterIndex is 1-based, so this preselects the fifth description/pattern
                    // pair in the resource filter string.
                    dlg.FilterIndex = 5;
                    if (dlg.ShowDialog(ItiApp.MainFrame) != DialogResult.OK)
                    {
                        return;
                    }

                    // Keeps the current link state and then clears it, so the opened file becomes
                    // plain data. Each failure path below writes these three values back.
                    bool bOldLink = Document.m_itiTable.m_bTableDataLinked;
                    string bOldFile = Document.m_itiTable.m_szTableDataLinkPath;
                    int bOldSheet = Document.m_itiTable.m_nTableDataLinkSheet;
                    Document.m_itiTable.m_bTableDataLinked = false;
                    Document.m_itiTable.m_szTableDataLinkPath = "";
                    Document.m_itiTable.m_nTableDataLinkSheet = -1;
                    FormulaEditor.Enabled = false;
                    FormulaEditor.Text = "";

                    ItiDrawObject foundObject = null;

                    // Every pass ends in break or return, so this loop runs at most once. In
                    // effect it is an if on isTableOrLabelObjectExist(false) returning an object.
                    while ((foundObject = isTableOrLabelObjectExist(false)) != null)
                    {
                        int nColCount = Document.m_itiTable.m_sheet.ColumnCount;
                        int nNewColCount = -1;

                        // IsTempSpread is raised only around the GetTempColumnCount call on the
                        // chosen file and is lowered right after it.
                        ItiApp.IsTempSpread = true;
                        nNewColCount = Document.m_itiTable.GetTempColumnCount(dlg.FileName);
                        ItiApp.IsTempSpread = false;

                        // -1 and -2 both cancel the open. Only -2 shows the invalid-file message.
                        // In both cases the old link state comes back and the method returns
                        // before the print sheet or the toolbar is touched.
                        if (nNewColCount == -1 || nNewColCount == -2)
                        {
                            if (nNewColCount == -2)
                                MessageBox.Show(Properties.Resources.InvalidTableFile, Application.ProductName);

                            ItiApp.IsTempSheetIndex = -1;
                            Document.m_itiTable.m_bTableDataLinked = bOldLink;
                            Document.m_itiTable.m_szTableDataLinkPath = bOldFile;
                            Document.m_itiTable.m_nTableDataLinkSheet = bOldSheet;

                            return;
                        }
                        else if (nNewColCount != -1 && nNewColCount < nColCount)
                        {
                            bExtraCols = true;
                            // Example: the sheet has 8 columns and the file has 5, so nExtraCols
                            // is 3 and those 3 columns are appended after the file is opened.
                            nExtraCols = nColCount - nNewColCount;
                        }

                        break;
                    }

                    if (bExtraCols)
                        MessageBox.Show(Properties.Resources.ConfirmAddColumn, Application.ProductName, MessageBoxButtons.OK);

                    // SpreadForPrint gets a clone of the active sheet before the open. If
                    // OpenTable fails, it is emptied again.
                    SpreadForPrint.Sheets.Clear();
                    if (SpreadMain.Sheets.Count > 0)
                        SpreadForPrint.Sheets.Add(SpreadMain.ActiveSheet.Clone());

                    string strFileName = dlg.FileName;
                    if (!Document.m_itiTable.OpenTable(strFileName, false))
                    {
                        SpreadForPrint.Sheets.Clear();

                        Document.m_itiTable.m_bTableDataLinked = bOldLink;
                        Document.m_itiTable.m_szTableDataLinkPath = bOldFile;
                        Document.m_itiTable.m_nTableDataLinkSheet = bOldSheet;
                    }
                    else
                    {
                        // Appends the nExtraCols missing columns after the last column the file
                        // produced. Every cell in them gets its own CustomCellType with
                        // FormatString "N". For example, with 5 columns after opening and
                        // nExtraCols 3, columns 5, 6 and 7 are added and formatted for every row.
                        if (bExtraCols)
                        {
                            // With more than one column-header row, the header is switched off
                            // around the column insert and switched on again afterwards. The
                            // single-header branch below does the same insert with no SetHeader
                            // calls.
                            if (Document.m_itiTable.SheetView.ColumnHeaderRowCount > 1)
                            {
                                Document.m_itiTable.SetHeader(false);

                                int nColumns7 = Document.m_itiTable.SheetView.Columns.Count;
                                Document.m_itiTable.SheetView.AddColumns(nColumns7, nExtraCols);

                                CustomCellType cctType = null;

                                for (int i = nColumns7; i < nColumns7 + nExtraCols; i++)
                                {
                                    for (int j = 0; j < Document.m_itiTable.SheetView.Rows.Count; j++)
                                    {
                                        cctType = new CustomCellType();
                                        cctType.FormatString = "N";
                                        Document.m_itiTable.SheetView.Cells[j, i].CellType = cctType;
                                    }
                                }

                                Document.m_itiTable.SetHeader(true);
                            }
                            else
                            {
                                int nColumns8 = Document.m_itiTable.SheetView.Columns.Count;
                                Document.m_itiTable.SheetView.AddColumns(nColumns8, nExtraCols);

                                CustomCellType cctType = null;

                                for (int i = nColumns8; i < nColumns8 + nExtraCols; i++)
                                {
                                    for (int j = 0; j < Document.m_itiTable.SheetView.Rows.Count; j++)
                                    {
                                        cctType = new CustomCellType();
                                        cctType.FormatString = "N";
                                        Document.m_itiTable.SheetView.Cells[j, i].CellType = cctType;
                                    }
                                }
                            }
                        }

                        RefreshObjects(false);
                    }

                    // If no sheet is active after the open, this returns before the zoom controls,
                    // the saved path, the toolbar update and the op log.
                    if (SpreadMain.ActiveSheet == null)
                    {
                        return;
                    }

                    // Syncs the zoom text and tracker with the sheet's factor. For example, a
                    // ZoomFactor of 1.25 shows "125%" and sets the tracker to 125.
                    ToolTableZoom.Text = Convert.ToString(Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100)) + "%";
                    ToolTableTrackerBar.Value = Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100);
                    SpreadForPrint.TabStop = false;
                    SpreadMain.TabStop = false;
                    // Stored whenever an active sheet exists at this point, so the next open
                    // dialog starts in this file's folder.
                    ItiRegistry.AutoValue.PreviousTablePath = strFileName;
                }
                // The document is marked modified only when a background image is present.
                if (Document.BackgroundImage != null)
                    ItiApp.MainFrame._iti6document.IsModified = true;

                UpdateToolStrip();
                ShowStartUpDlg(false, false);
                ShowTablePane();
                ItiApp.MainFrame.ResizeBackScreen(ItiApp.MainFrame, new EventArgs());
                ItiApp.SetOpLogs(ItiEnumOpLog.M_reading_table_data);
            }
        }

        /// <summary>
        /// Writes the table through SaveTable. If it fails, a message is shown and the method
        /// returns before the toolbar update and the op log.
        /// </summary>
        private void toolStripTableSave_Click(object sender, EventArgs e)
        {
            if (!CanDoOperation(sender))
            {
                return;
            }
            if (Document != null && Document.m_itiTable != null)
            {
                if (!Document.m_itiTable.SaveTable())
                {
                    MessageBox.Show(Properties.Resources.FailureSaveTable, Application.ProductName);
                    return;
                }
            }

            UpdateToolStrip();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_saving_table_data);
        }

        /// <summary>
        /// save CSV or XLS
        /// </summary>
        public void saveCSV_XLS_Data()
        {
            // Same save as toolStripTableSave_Click, but with no CanDoOperation check, no failure
            // message, no toolbar update and no op log. The result of SaveTable does not reach the
            // caller.
            if (Document != null && Document.m_itiTable != null)
            {
                if (!Document.m_itiTable.SaveTable())
                {
                    return;
                }
            }
        }


        /// <summary>
        /// Links the table to an external file. The path comes from InputTablePath, then
        /// doTableRefresh(false) loads it, and the previous link state comes back if that refresh
        /// returns false.
        /// </summary>
        private void toolStripTableLink_Click(object sender, EventArgs e)
        {
            if (!CanDoOperation(sender))
            {
                return;
            }
            ItiApp.IsTableRefresh = false;

            InputTablePath inputPathDlg = new InputTablePath();
            inputPathDlg.SetFilePath(_iti6document.m_strFileName);
            // The dialog starts with the document's file name and the current link path. The path
            // is empty while the tab objects are not loaded, because m_itiTable is not read then.
            inputPathDlg.SetTableLinkPath((!ItiApp.g_bLoadedTabObjects ? "" : Document.m_itiTable.m_szTableDataLinkPath));
            inputPathDlg.ShowDialog();
            if (inputPathDlg.DialogResult == DialogResult.Cancel)
                return;

            // Tab objects are loaded only after the dialog is confirmed, so cancelling leaves them
            // unloaded.
            if (!ItiApp.g_bLoadedTabObjects)
                LoadTabObjects();

            bool bOldLink = Document.m_itiTable.m_bTableDataLinked;
            string bOldFile = Document.m_itiTable.m_szTableDataLinkPath;
            int bOldSheet = Document.m_itiTable.m_nTableDataLinkSheet;
            Document.m_itiTable.m_bTableDataLinked = true;
            // Sheet index -1 is set together with the new path before the refresh. If the refresh
            // returns false, all three fields go back to their old values.
            Document.m_itiTable.m_nTableDataLinkSheet = -1;
            Document.m_itiTable.m_szTableDataLinkPath = inputPathDlg.GetTableLinkPath();

            if (!doTableRefresh(false))
            {
                Document.m_itiTable.m_bTableDataLinked = bOldLink;
                Document.m_itiTable.m_nTableDataLinkSheet = bOldSheet;
                Document.m_itiTable.m_szTableDataLinkPath = bOldFile;
            }

            // Checked after a possible restore, so the formula editor is disabled only if the
            // table is still linked.
            if (Document.m_itiTable.m_bTableDataLinked)
            {
                FormulaEditor.Enabled = false;
                FormulaEditor.Text = "";
            }
            ItiApp.SetOpLogs(ItiEnumOpLog.M_linking_tabular_data);
        }

        private void toolStripTableRefresh_Click(object sender, EventArgs e)
        {
            // The op-log code is assigned before the CanDoOperation check, so it changes even when
            // the refresh is refused.
            ItiApp.g_nOpLog = 33;
            if (!CanDoOperation(sender))
            {
                return;
            }

            doTableRefresh(true);
        }

        private void toolStripTableSize_Click(object sender, EventArgs e)
        {
            if (Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null)
            {
                Document.m_itiTable.ReSizeColumns();
                ItiApp.SetOpLogs(ItiEnumOpLog.M_manual_adjustment_of_cell_size);
            }
        }

        /// <summary>
        /// Auto-sizes rows and columns after recording an undo step. The step is added before
        /// AutoSize runs so it holds the sizes from before the change.
        /// </summary>
        private void toolStripTableAutoSize_Click(object sender, EventArgs e)
        {
            if (SpreadMain.Sheets.Count < 1) return;

            if (Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null)
            {
                ItiUnRedoInstance act = new ItiUnRedoInstance();
                act.ActionName = Properties.Resources.ContextMenuChangeCellSizes;
                act.Action = ItiUnRedoAction.ChangeCellSizes;
                // The undo range covers the whole active sheet. Changes holds all row heights
                // first, then all column widths. With 3 rows and 2 columns, entries 0–2 are
                // heights and entries 3–4 are widths.
                act.Range = new CellRange(0, 0, SpreadMain.ActiveSheet.RowCount, SpreadMain.ActiveSheet.ColumnCount);
                act.Changes = new System.Collections.Generic.List<int>();
                for (int i = 0; i < SpreadMain.ActiveSheet.RowCount; i++)
                    act.Changes.Add(SpreadMain.ActiveSheet.GetRowHeight(i));
                for (int i = 0; i < SpreadMain.ActiveSheet.ColumnCount; i++)
                    act.Changes.Add(SpreadMain.ActiveSheet.GetColumnWidth(i));
                Document.m_itiTable.AddAction(act);
                Document.m_itiTable.AutoSize(false);
                ItiApp.SetOpLogs(ItiEnumOpLog.M_automatic_cell_size_adjustment);
            }
        }

        private void toolStripComboBoxTableZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only when the combo text is not just "%" or empty and SpreadMain has exactly
            // one sheet.
            if (Document != null && Document.m_itiTable != null && ToolTableZoom.Text.Replace("%", "") != "" && SpreadMain.Sheets.Count == 1)
            {
                ItiTableView.m_nIdxZoomTable = ToolTableZoom.SelectedIndex;
                // Clamps the selected index into the zoom list. A SelectedIndex of -1 (no
                // selection) becomes 0, which is the first entry.
                ItiTableView.m_nIdxZoomTable = Math.Max(0, Math.Min(ItiTableView.m_nlistZoomTable.Length - 1, ItiTableView.m_nIdxZoomTable));
                float fZoom = Convert.ToSingle(ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable]);
                // List entries are percentages, so the sheet gets entry/100. For example, 150
                // becomes 1.5.
                SpreadMain.ActiveSheet.ZoomFactor = fZoom / 100.0f;
                Document.m_fTableZoom = SpreadMain.ActiveSheet.ZoomFactor;

                ToolTableZoom.Text = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable].ToString() + "%";
                ToolTableTrackerBar.Value = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable];

                if (Document.BackgroundImage != null)
                    ItiApp.MainFrame._iti6document.IsModified = true;

                UpdateToolStrip();
            }
        }

        private void toolStripComboBoxTableZoom_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter, the typed percentage is parsed after the "%" signs are removed. Text that
            // cannot be parsed is replaced by the current zoom, and the zoom stays as it was.
            if (e.KeyData == Keys.Return)
            {
                ToolTableZoom.Text = ToolTableZoom.Text.Replace("%", "");
                float fZoom;

                bool bSuccess = float.TryParse(ToolTableZoom.Text, out fZoom);
                if (!bSuccess)
                {
                    ToolTableZoom.Text = Convert.ToString(Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100)) + "%";
                    ToolTableTrackerBar.Value = Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100);
                }
                else
                {
                    // The first and last list entries act as the minimum and maximum. If the last
                    // entry were 400, typing 1000 would give "400%" and a ZoomFactor of 4.0.
                    float fMinZoom = ItiTableView.m_nlistZoomTable[0];
                    float fMaxZoom = ItiTableView.m_nlistZoomTable[ItiTableView.m_nlistZoomTable.Length - 1];
                    fZoom = Math.Min(fMaxZoom, Math.Max(fMinZoom, fZoom));
                    // The text and tracker use the truncated integer, but ZoomFactor keeps the
                    // fraction. Typing 123.7 shows "123%" and sets ZoomFactor to 1.237.
                    ToolTableZoom.Text = Convert.ToString((int)fZoom) + "%";
                    ToolTableTrackerBar.Value = (int)fZoom;
                    SpreadMain.ActiveSheet.ZoomFactor = fZoom / 100.0f;
                    Document.m_fTableZoom = SpreadMain.ActiveSheet.ZoomFactor;
                    if (Document.BackgroundImage != null)
                        ItiApp.MainFrame._iti6document.IsModified = true;
                    UpdateToolStrip();
                }
            }
        }

        private void toolStripComboBoxTableZoom_GotFocus(object sender, EventArgs e)
        {
            // Both focus flags are set while the zoom combo has focus and are cleared together
            // when it loses focus.
            bIsPropertyPanelFocused = true;
            bIsTablePanelFocused = true;
        }

        private void toolStripComboBoxTableZoom_LostFocus(object sender, EventArgs e)
        {
            bIsPropertyPanelFocused = false;
            bIsTablePanelFocused = false;
        }

        private void ToolTableTrackerBar_ValueChanged()
        {
            // While IsLoading is set, a Return key event is passed to the table once and the flag
            // is cleared. This happens before the null-sheet check, so it runs even without an
            // active sheet.
            if (IsLoading)
            {
                Document.m_itiTable.KeyDown(new KeyEventArgs(Keys.Return));
                IsLoading = false;
            }

            if (SpreadMain.ActiveSheet == null) return;
            float fMinZoom = ItiTableView.m_nlistZoomTable[0];
            float fMaxZoom = ItiTableView.m_nlistZoomTable[ItiTableView.m_nlistZoomTable.Length - 1];
            // The tracker value is clamped to the first and last zoom list entries before it is
            // applied. Below the first entry, the first entry is used.
            float fZoom = Math.Min(fMaxZoom, Math.Max(fMinZoom, ToolTableTrackerBar.Value));
            ToolTableZoom.Text = Convert.ToString((int)fZoom) + "%";
            SpreadMain.ActiveSheet.ZoomFactor = fZoom / 100.0f;
            Document.m_fTableZoom = SpreadMain.ActiveSheet.ZoomFactor;
            if (Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
        }

        private void ToolTableZoomOut_Click(object sender, EventArgs e)
        {
            ToolTableZoomInOut(-10);
        }

        private void ToolTableZoomIn_Click(object sender, EventArgs e)
        {
            ToolTableZoomInOut(10);
        }

        /// <summary>
        /// The zoom buttons pass -10 or +10, and the new InValue is the current Value plus that
        /// step, for example 100 to 110. No range check happens here.
        /// </summary>
        private void ToolTableZoomInOut(int zoomPercent)
        {
            ToolTableTrackerBar.InValue = ToolTableTrackerBar.Value + zoomPercent;
        }
        #endregion

        #region Drag Drop Events
        /// <summary>
        /// Handles a drop stored in pendingDrop. The timer is stopped first, so each drop is
        /// handled at most once. MainFrame_DragDrop gets the first try; if it does not set
        /// bDragDropProcessed, the drop is treated as a table column link.
        /// </summary>
        private void timerDrop_Tick(object sender, EventArgs ef)
        {
            timerDrop.Enabled = false;
            bDragDropProcessed = false;
            bDragDrop1clickEffect = false;
            MainFrame_DragDrop(sender, pendingDrop);

            if (bDragDropProcessed)
            {
                pendingDrop = null;
            }
            else
            {
                Point p = Workspace.PointToClient(new Point(pendingDrop.X, pendingDrop.Y));

                // Query if no dragDrop-event was called
                if (pendingDrop != null)
                {
                    string text = "";
                    try
                    {

                        // If the data has no text, GetData returns null and ToString throws
                        // NullReferenceException, which ends the handler. Any other exception
                        // leaves text empty, and the underscore check below returns.
                        text = pendingDrop.Data.GetData(DataFormats.Text).ToString();
                    }
                    catch (Exception e)
                    {
                        if (e is System.NullReferenceException)
                            return;
                    }
                    // The text is split at its first underscore. "4_2" gives "4" and "2", and "_2"
                    // gives "" and "2". A parse failure leaves nTextIdx at 0.
                    int nIdx = text.IndexOf("_");
                    if (nIdx < 0)
                        return;
                    string strObjectIdx = text.Substring(0, nIdx);
                    string strTextIdx = text.Substring(nIdx + 1);

                    // The link is made only when a background image exists. The target row comes
                    // from the nActiveRowIdx field, not from the row part of the text.
                    if (Document.BackgroundImage != null)
                    {
                        int nTargetRowIdx = nActiveRowIdx;
                        int nTextIdx = 0;
                        try
                        {
                            nTextIdx = int.Parse(strTextIdx);
                        }
                        catch (Exception) { }


                        // Selects the background tool, simulates a left button press at the drop
                        // point in workspace coordinates, and then links column nTextIdx to the
                        // target row. bClicked is raised only for these calls.
                        fileDrag = false;
                        bClicked = true;
                        deltaX = 0;
                        deltaY = 0;
                        toolStripBackgroundItemClickedMethod(sender, 0);
                        View.On_LButtonDown(Workspace, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                        View.On_LinkDragDrop(nTextIdx, nTargetRowIdx);
                        bClicked = false;
                        bDragDropFromTable = false;
                        pendingDrop = null;
                    }
                }
            }
        }

        private void WorkspaceMain_DragDrop(object sender, DragEventArgs e)
        {
            // Drops are ignored while a popup is open.
            if (bPopupOpen) return;

            bool bIsTableData = false;
            try
            {
                // Text or Bitmap formats mark the drop as table data. An Int32 payload from the
                // illustration panel creates an illustration at the drop's screen position and
                // returns at once. Any exception while reading formats is swallowed, and the drop
                // then counts as non-table data.
                string[] formats = e.Data.GetFormats();
                foreach (string str in formats)
                {
                    String text = "";
                    if (str == "Text" || str == "System.Drawing.Bitmap") // table or normal label drag drop
                    {
                        bIsTableData = true;
                    }
                    else if (str == "System.Int32" && bDragDropFromIllust) // illust
                    {
                        timerDrop.Enabled = false;
                        bDragDropProcessed = false;
                        bDragDrop1clickEffect = false;
                        ItiApp.MainFrame.View.CreateIllustImageObjectDrop(e.X, e.Y);
                        bDragDropFromIllust = false;

                        ItiApp.SetOpLogs(ItiEnumOpLog.TB_inserting_illustration_materials);
                        return;
                    }
                }
            }
            catch (Exception)
            {
                //do nothing
            }

            // Text and bitmap drops are handled at once. Any other format is stored in pendingDrop
            // and handled when timerDrop fires.
            if (bIsTableData)
            {
                pendingDrop = e;
                // The tick handler is called directly with null event args. The timer is not
                // involved on this path.
                timerDrop_Tick(this, null);
            }
            else // Other Table Format Data
            {
                pendingDrop = e;
                timerDrop.Enabled = true;
            }
        }

        private void WorkspaceMain_DragEnter(object sender, DragEventArgs e)
        {
            if (bPopupOpen) return;

            // Copy is set before any other check, so a document without a background image still
            // shows the copy effect.
            e.Effect = DragDropEffects.Copy;

            if (Document == null || Document.BackgroundImage == null)
                return;

            // The paper size is divided by 100 and then multiplied by 72 or by the background
            // image's resolution. A width of 827 gives 827*72/100 = 595.44. In landscape, width
            // and height are swapped.
            if (Document.m_bPrintPortrait)
            {
                if (!ItiDocument.DisplaySystemPixelUnit)
                    szPaperSize = new SizeF(Document.m_PaperSize.Width * 72.0f / 100.0f, Document.m_PaperSize.Height * 72.0f / 100.0f);
                else
                    szPaperSize = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100.0f);
            }
            else
            {
                if (!ItiDocument.DisplaySystemPixelUnit)
                    szPaperSize = new SizeF(Document.m_PaperSize.Height * 72.0f / 100.0f, Document.m_PaperSize.Width * 72.0f / 100.0f);
                else
                    szPaperSize = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100.0f);
            }

            // A column drag from the table always enables the one-click preview used in
            // WorkspaceMain_DragOver.
            if (bDragDropFromTable)
            {
                bDragDrop1clickEffect = true;
            }
            else
            {
                string[] formats = e.Data.GetFormats();
                foreach (string s in formats)
                {
                    if (s == "FileDrop") // enable file drag
                    {
                        string extFromDoc;
                        string[] fileDropped = (string[])e.Data.GetData(s);
                        foreach (String str in fileDropped)
                        {
                            // The extension is the text after the last dot, lowercased, so
                            // "Scan.PNG" gives "png". Since && binds tighter than ||, a pdf is
                            // accepted on its own, and any other extension must be found in
                            // FileExtentionImage and must not be gif.
                            extFromDoc = str.Substring(str.LastIndexOf(".") + 1);
                            extFromDoc = extFromDoc.ToLower();
                            if (extFromDoc == "pdf" || Document.FileExtentionImage.IndexOf(extFromDoc) != -1 && extFromDoc.ToLower() != "gif")
                            {
                                bDragDrop1clickEffect = true;
                                return;
                            }
                        }
                        bDragDrop1clickEffect = false;
                    }
                    else if (s == "System.Drawing.Bitmap" || s == "Text") // enable or drag
                    {
                        bDragDrop1clickEffect = true;
                        return;
                    }
                    else if (s == "System.Int32") // illust prime number drag
                    {
                        bDragDrop1clickEffect = true;
                        return;
                    }
                }
                // Reached only when no format enabled the preview and returned early.
                ItiApp.MainFrame.Workspace.Invalidate();
            }
        }

        private void WorkspaceMain_DragOver(object sender, DragEventArgs e)
        {
            if (bDragDropFromIllust)
                return;

            // Without the one-click effect, fileDrag is cleared and no preview region is computed.
            if (!bDragDrop1clickEffect)
            {
                fileDrag = false;
            }
            else
            {

                fileDrag = true;
                PointF mousePoint;
                if (!ItiDocument.DisplaySystemPixelUnit)
                    mousePoint = ItiObjectView.ConvertToUnitPoint(Workspace.PointToClient(new Point(e.X, e.Y)));
                else
                    mousePoint = ItiObjectView.ConvertToLogicPixel(Workspace.PointToClient(new Point(e.X, e.Y)));
                // The background image sits offset by half its size in logical space, so drops are
                // accepted between W/2 and 3W/2. With a width of 1000, X from 500 to 1500 shows
                // Copy; outside that range it shows None. The halves use integer division.
                if ((mousePoint.X < Document.BackgroundImage.Width / 2 || mousePoint.X > Document.BackgroundImage.Width / 2 * 3)
                    || (mousePoint.Y < Document.BackgroundImage.Height / 2 || mousePoint.Y > Document.BackgroundImage.Height / 2 * 3))
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                    e.Effect = DragDropEffects.Copy;

                // Shifts the point into background-image coordinates by removing the half-size
                // offset.
                mousePoint.X = mousePoint.X - Document.BackgroundImage.Width / 2;
                mousePoint.Y = mousePoint.Y - Document.BackgroundImage.Height / 2;

                // Over an existing object, no preview rectangle is shown. Otherwise the one-click
                // rectangle for the point becomes the preview region, clipped to the label table
                // being edited when one is in EDITING state.
                if (View.GetObjectOnPoint(mousePoint, Workspace, true, false, false) != null)
                {
                    fileDrag = false;
                    ItiApp.MainFrame.Workspace.Invalidate();
                }
                else
                {
                    RectangleF recText = ItiRect.GetOneClickRect(mousePoint, mousePoint, Document.Background4EdgeDetect, szPaperSize, Document.BackImageScaleRatio);
                    if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                        recText.Intersect(ItiApp.MainFrame.ForcedEdit_LabelTable.Region);
                    View._preview1ClickObject.Region = recText;
                    ItiApp.MainFrame.Workspace.Invalidate();
                }
            }
        }

        private void workspaceMain_DragLeave(object sender, EventArgs e)
        {
            // Clearing fileDrag and repainting removes the drop preview when the drag leaves the
            // workspace.
            fileDrag = false;
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        private void WorkspaceMain_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Turns off the default drag cursors and loads TabbedValid.cur from the Resources
            // folder under the startup path onto SpreadMain on each feedback event.
            e.UseDefaultCursors = false;
            SpreadMain.Cursor = new Cursor(Application.StartupPath + "\\Resources\\TabbedValid.cur");
        }

        private void WorkspaceMain_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
        }
        #endregion

        #region SpreadMain Events
        /// <summary>
        /// Handles a press on the grid. It closes the text editor, clears the workspace object
        /// selection, and then either starts a column drag, records the right-clicked header
        /// column, or toggles a column-0 value on Shift+click.
        /// </summary>
        private void fpSpread_MouseDown(object sender, MouseEventArgs e)
        {
            bIsDownColumnHeader = false;
            if (SpreadMain.Sheets.Count < 1) return;

            bIsColumnWidthChanged = false;
            if (TextEditor.State == EDITOR_STATE.EDITING)
            {
                TextEditor.State = EDITOR_STATE.HIDE;
                SpreadMain.Focus();
            }


            CellRange cr = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y);
            CellRange currentSelection = null;
            if ((SpreadMain.ActiveSheet != null)) currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
            // A right click on a cell moves the active cell there only when the current selection
            // is a single cell or there is none, so a multi-cell selection survives the context
            // menu.
            if (e.Button == MouseButtons.Right &&
              !(cr.Row == -1 || cr.Column == -1) &&
              (currentSelection == null || (currentSelection != null && currentSelection.RowCount == 1 && currentSelection.ColumnCount == 1)))
                SpreadMain.ActiveSheet.SetActiveCell(cr.Row, cr.Column);

            // Header rectangle of the first column-header viewport, used below to test whether the
            // press landed in the header.
            Rectangle rch = SpreadMain.GetColumnHeaderRectangle(0);

            ItiApp.MainFrame.View.ClearSelectObjectList(null, true);
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.UpdateToolStrip();


            // Drag & Drop; Click; 2, 3 Line, if not, Error is occurred
            if (e.Button == MouseButtons.Left && rch.Contains(e.Location) && SpreadMain.Cursor == SpreadMain.GetCursor(CursorType.ColumnHeader))
            {
                WorkspacePanelObject.AllowDrop = true;
                bIsDownColumnHeader = true;

                // Looks one header height below the mouse to get the column from the first data
                // row under the pressed header.
                CellRange curRow = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y + rch.Height);
                Rectangle rt = SpreadMain.GetCellRectangle(0, 0, curRow.Row, curRow.Column);
                // Reserves 13 pixels at the cell's right edge for the sort glyph and 16 for the
                // filter glyph. With a right edge of 200, both enabled and a press at X 175,
                // 175+29 = 204 > 200, so no drag starts.
                int boundary = 0;
                if (curRow.Column > 0 && SpreadMain.ActiveSheet.Columns[curRow.Column].AllowAutoSort)
                    boundary += 13;
                if (curRow.Column > 0 && SpreadMain.ActiveSheet.Columns[curRow.Column].AllowAutoFilter)
                    boundary += 16;
                if (rt.X + rt.Width < e.Location.X + boundary) return;

                int nActiveColumnIdx = -1;
                int nActiveRowIdx1 = 0;

                // Column 0 never starts a drag, because nActiveColumnIdx stays -1 for it.
                if (curRow != null)
                {
                    if (curRow.Column != 0)
                        nActiveColumnIdx = curRow.Column;
                }

                if (currentSelection != null)
                {
                    if (currentSelection.Row > 0)
                        nActiveRowIdx1 = currentSelection.Row;
                }

                dragcolText = "";
                // The active cell's row overrides the selection row. Row 0 adds no prefix, so the
                // drag text becomes "_2" instead of "0_2"; row 4, column 2 gives "4_2".
                // timerDrop_Tick later splits this text at the underscore.
                if (SpreadMain.ActiveSheet.ActiveCell.Row != null)
                    nActiveRowIdx1 = SpreadMain.ActiveSheet.ActiveCell.Row.Index;
                if (nActiveRowIdx1 != 0)
                    dragcolText = nActiveRowIdx1.ToString();

                SpreadMain.ActiveSheet.ActiveColumnIndex = nActiveColumnIdx;
                if (nActiveColumnIdx > 0)
                {
                    DataObject aa = new DataObject();
                    dragcolText = dragcolText + "_" + nActiveColumnIdx.ToString();
                    // The flag is set before DoDragDrop, which blocks until the drop ends, so
                    // WorkspaceMain_DragEnter sees a table drag.
                    bDragDropFromTable = true;
                    WorkspacePanelObject.DoDragDrop(dragcolText, DragDropEffects.Copy);
                }

            }

            // Right Click;
            else if (e.Button == MouseButtons.Right && rch.Contains(e.Location))
            {
                // Remembers the right-clicked header column in m_nRDownCol and shows a hand cursor
                // for it. A press on column 0 returns without changing m_nRDownCol, and a missing
                // cell sets it to -1.
                if (SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y + rch.Height) != null)
                {
                    CellRange curRow = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y + rch.Height);
                    if (curRow.Column == 0)
                    {
                        return;
                    }
                    m_nRDownCol = curRow.Column;
                }


                else
                    m_nRDownCol = -1;
                //HighLight mouse
                if (m_nRDownCol > 0)
                {
                    SpreadMain.SetCursor(CursorType.Normal, Cursors.Hand);
                }
            }

            //record LeftButtom click when shift
            if (e.Button == MouseButtons.Left && !(System.Windows.Forms.Control.ModifierKeys == Keys.Control) && System.Windows.Forms.Control.ModifierKeys == Keys.Shift && !m_bBatchMove)
            {
                CellRange cell = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y);
                if (cell.Column == 0 && cell.Row >= 0)
                {
                    m_bBatchValue = !(bool)SpreadMain.Sheets[0].GetValue(cell.Row, 0);
                    Document.m_itiTable.AddAction(cell.Row, cell.Column);
                    SpreadMain.Sheets[0].SetValue(cell.Row, 0, m_bBatchValue);
                    m_bBatchMove = true;
                }
            }
        }
        #endregion
    }
}
