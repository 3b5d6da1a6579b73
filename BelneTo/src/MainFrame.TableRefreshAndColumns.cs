/*
 * Reloads a linked table's data from its file and keeps the current sheet's layout, filters and
 * first-column values across the reload. It also handles the column context-menu actions: toggling
 * sort and filter, a descending sort by value, page grouping and adding columns. doTableRefresh
 * compares the file's column count with the sheet's before OpenTable and appends the missing
 * columns afterwards. It uses SpreadForPrint as a scratch copy of the active sheet's row heights,
 * column widths and zoom, and a clone of the table's SheetView for filters and column flags. Added
 * columns are passed to ColumnAdd_TableLink, which appends their indices to the field order of
 * every top-level ItiTableLink.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using Itipro.dialogs;
using Itipro.extension;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.IO;
using BelneTo.PropSheet.Commons;
using BelneTo.Objects;
using System.Xml.Linq;

namespace BelneTo
{
    partial class MainFrame
    {
        /// <summary>
        /// Refresh table data from a database file.
        /// </summary>
        public bool doTableRefresh(bool isRefresh = true)
        {
            // Nothing is reloaded unless the document's table is linked to a data file; the caller
            // gets false and the sheet is untouched.
            if (!this.Document.m_itiTable.m_bTableDataLinked) return false;
            string szTablePath = this.Document.m_itiTable.m_szTableDataLinkPath;
            // A link path with no backslash that is not rooted is relative. It resolves against
            // the document's folder, e.g. document "C:\forms\a.iti" and link "data.csv" give
            // "C:\forms\data.csv". When the document name has no folder either, the current
            // directory is used.
            if (szTablePath.IndexOf("\\") < 0 && !Path.IsPathRooted(szTablePath))
            {
                if (_iti6document.m_strFileName.IndexOf("\\") < 0)
                    szTablePath = Environment.CurrentDirectory + "\\" + szTablePath;
                else
                    szTablePath = _iti6document.m_strFileName.Substring(
                        0, _iti6document.m_strFileName.LastIndexOf("\\")) + "\\" + szTablePath;
            }
            // A missing file shows a message naming the resolved path and stops before any sheet
            // state is changed.
            if (!File.Exists(szTablePath))
            {
                MessageBox.Show("リンク表データファイル " + szTablePath + "が存在しません。", Application.ProductName);
                return false;
            }
            // svBak holds a clone of the sheet as it was before reload, so per-column filter
            // flags, tags, first-column values and the row filter can be put back after OpenTable
            // replaces the data.
            SheetView svBak = null;
            if (this.Document.m_itiTable.m_bTableDataLinked
                && this.Document.m_itiTable.SheetView != null)
            {
                svBak = this.Document.m_itiTable.SheetView.Clone() as SheetView;
                // The live filter is reset after cloning, so the clone keeps the filter while the
                // sheet being reloaded shows all rows.
                if (this.Document.m_itiTable.SheetView.RowFilter != null)
                    this.Document.m_itiTable.SheetView.RowFilter.ResetFilter();
            }
            // IsTableRefresh also gates the layout restore below, so a call with isRefresh false
            // keeps the fresh layout unless the flag was already set.
            if (isRefresh)
                ItiApp.IsTableRefresh = true;
            ItiDrawObject tableRef;
            // The link path is resolved a second time with the same rule; this copy is the one
            // opened, stored in the history and used for the column count.
            string szTablePath2 = this.Document.m_itiTable.m_szTableDataLinkPath;
            if (szTablePath2.IndexOf("\\") < 0 && !Path.IsPathRooted(szTablePath2))
            {
                if (_iti6document.m_strFileName.IndexOf("\\") < 0)
                    szTablePath2 = Environment.CurrentDirectory + "\\" + szTablePath2;
                else
                    szTablePath2 = _iti6document.m_strFileName.Substring(
                        0, _iti6document.m_strFileName.LastIndexOf("\\")) + "\\" + szTablePath2;
            }

            // Set when the sheet has more columns than the file, so those extra columns can be
            // appended again after reload; nTableAddedNumber is that difference.
            bool IsTableAdded = false;
            int nTableAddedNumber = 0;

            // The loop runs at most once because of the break at its end; it only runs when a
            // table link object, or a label table bound to a field, exists on the form.
            while ((tableRef = isTableOrLabelObjectExist(false)) != null)
            {
            	// Column count of the sheet before reload, compared with the file's count to
            	// detect columns added by the user.
            	int nTableNumber = this.Document.m_itiTable.m_sheet.ColumnCount;
                int nSource_TableNumber = -1;
                
                // get the column number of source table
                ItiApp.IsTempSpread = true;

                // The file is read into a temporary spread only to count its columns; IsTempSpread
                // marks that state during the call.
                nSource_TableNumber = this.Document.m_itiTable.GetTempColumnCount(szTablePath2);

                ItiApp.IsTempSpread = false;

                // -1 and -2 both abort the refresh; only -2 shows the update-failed message, and
                // the temporary sheet index is cleared in both cases.
                if (nSource_TableNumber == -1 || nSource_TableNumber == -2)
                {
                    if (nSource_TableNumber == -2)
                        MessageBox.Show(BelneTo.Properties.Resources.TableUpdateFailed, Application.ProductName);
                    ItiApp.IsTempSheetIndex = -1;
                    return false;
                }
                
                // Example: a sheet with 8 columns and a file with 6 gives IsTableAdded true and 2
                // columns to append after OpenTable.
                if (nSource_TableNumber != -1
                    && nSource_TableNumber < nTableNumber)  // table link in column is added
                {
                    IsTableAdded = true;
                    nTableAddedNumber = nTableNumber - nSource_TableNumber;
                }

                break;
            }
            // SpreadForPrint now holds a clone of the active sheet, so row heights, column widths
            // and zoom can be copied back after reload.
            this.SpreadForPrint.Sheets.Clear();
            if (SpreadMain.Sheets.Count > 0)
                this.SpreadForPrint.Sheets.Add(this.SpreadMain.ActiveSheet.Clone() as SheetView);

            bool bRet = true;
            // OpenTable replaces the table data; on failure m_sheet is pointed back at the first
            // sheet of SpreadMain and the snapshot is dropped.
            if (!this.Document.m_itiTable.OpenTable(szTablePath2, false))
            {
                if (SpreadMain.Sheets.Count > 0)
                    this.Document.m_itiTable.m_sheet = SpreadMain.Sheets[0];
                this.SpreadForPrint.Sheets.Clear();
            	bRet = false;
            } else {
            	// OpenTable yields only the file's columns, so the user-added ones are appended at
            	// the end after a confirmation message.
            	if (IsTableAdded)
            	{
                    MessageBox.Show(BelneTo.Properties.Resources.ConfirmAddColumn, Application.ProductName, MessageBoxButtons.OK);
	                // With a multi-row column header, SetHeader is turned off before adding
	                // columns and back on afterwards so the header is rebuilt over the new width.
	                if( this.Document.m_itiTable.SheetView.ColumnHeaderRowCount > 1 ) 
	                {
                        this.Document.m_itiTable.SetHeader(false);
	                    
	                    int nColumnInitialIndex = this.Document.m_itiTable.SheetView.Columns.Count;
	                    // New columns go after the last existing one; e.g. 6 file columns and 2
	                    // added give new columns 6 and 7.
	                    this.Document.m_itiTable.SheetView.AddColumns(nColumnInitialIndex, nTableAddedNumber);
                        CustomCellType oTextCellType = null;
                        for (int i = nColumnInitialIndex; i < nColumnInitialIndex + nTableAddedNumber; i++)
                        {
                            for (int j = 0; j < this.Document.m_itiTable.SheetView.Rows.Count; j++)
                            {
                                // Each cell in a new column gets its own CustomCellType with
                                // format "N", the same setup used when columns are added from the
                                // context menu.
                                oTextCellType = new CustomCellType();
                                oTextCellType.FormatString = "N";
                                this.Document.m_itiTable.SheetView.Cells[j, i].CellType = oTextCellType;
                            }
                        }
	                    
                        this.Document.m_itiTable.SetHeader(true);
	                } else {
                        int nColumnInitialIndex = this.Document.m_itiTable.SheetView.Columns.Count;
                        this.Document.m_itiTable.SheetView.AddColumns(nColumnInitialIndex, nTableAddedNumber);
                        CustomCellType oTextCellType = null;
                        for (int i = nColumnInitialIndex; i < nColumnInitialIndex + nTableAddedNumber; i++)
                        {
                            for (int j = 0; j < this.Document.m_itiTable.SheetView.Rows.Count; j++)
                            {
                                oTextCellType = new CustomCellType();
                                oTextCellType.FormatString = "N";
                                this.Document.m_itiTable.SheetView.Cells[j, i].CellType = oTextCellType;
                            }
                        }
	                }
	            }

                // Only on a refresh with a snapshot: first-column values and row heights are
                // copied from the snapshot row by row.
                if (ItiApp.IsTableRefresh && this.SpreadForPrint.Sheets.Count > 0)
                {
                    int i = 0;
                    // Rows beyond the snapshot's row count take the height of snapshot row 1
                    // instead of keeping the default.
                    for (; i < this.SpreadMain.ActiveSheet.Rows.Count; i++)
                    {
                        if (i < this.SpreadForPrint.Sheets[0].Rows.Count)
                        {
                            this.SpreadMain.ActiveSheet.SetValue(i, 0, this.SpreadForPrint.Sheets[0].GetValue(i, 0));
                            this.SpreadMain.ActiveSheet.SetRowHeight(i, this.SpreadForPrint.Sheets[0].GetRowHeight(i));
                        }
                        else
                            this.SpreadMain.ActiveSheet.SetRowHeight(i, this.SpreadForPrint.Sheets[0].GetRowHeight(1));
                    }


                    // Column widths follow the same rule: matching columns copy their old width,
                    // extra columns take the width of snapshot column 1.
                    i = 0;
                    for (; i < this.SpreadMain.ActiveSheet.Columns.Count; i++)
                    {
                        if (i < this.SpreadForPrint.Sheets[0].Columns.Count)
                            this.SpreadMain.ActiveSheet.SetColumnWidth(i, this.SpreadForPrint.Sheets[0].GetColumnWidth(i));
                        else
                            this.SpreadMain.ActiveSheet.SetColumnWidth(i, this.SpreadForPrint.Sheets[0].GetColumnWidth(1));
                    }
                    // The zoom restored here is the value shown below in the zoom box and tracker
                    // bar.
                    this.SpreadMain.ActiveSheet.ZoomFactor = this.SpreadForPrint.Sheets[0].ZoomFactor;
                }
                
                // Restores per-column settings and filters from the pre-reload clone; only the
                // overlapping range is touched, since column and row counts can differ.
                if (this.Document.m_itiTable.m_bTableDataLinked && svBak != null)
                {
                    int inx = Math.Min(this.Document.m_itiTable.SheetView.ColumnCount, svBak.ColumnCount);
                    for (int i = 0; i < inx; i++)
                    {
                        this.Document.m_itiTable.SheetView.Columns[i].AllowAutoFilter = svBak.Columns[i].AllowAutoFilter;
                        this.Document.m_itiTable.SheetView.Columns[i].Tag = svBak.Columns[i].Tag;
                    }
                    int iny = Math.Min(this.Document.m_itiTable.SheetView.RowCount, svBak.RowCount);
                    // A first-column value is put back only where both the new and the old cell
                    // are non-null, so rows without an old value keep the new data.
                    for (int i = 0; i < iny; i++)
                    {
                        if (this.Document.m_itiTable.SheetView.GetValue(i, 0) != null
                            && svBak.GetValue(i, 0) != null)
                            this.Document.m_itiTable.SheetView.SetValue(i, 0, svBak.GetValue(i, 0));
                    }
                    // The old row filter object is reattached, then each column filter it held is
                    // reapplied with AutoFilterColumn.
                    this.Document.m_itiTable.SheetView.RowFilter = svBak.RowFilter;
                    int column = 0;
                    if (svBak.RowFilter != null)
                    {
                        for (int i = 0; i < svBak.RowFilter.ColumnDefinitions.Count; i++)
                        {
                            column = svBak.RowFilter.ColumnDefinitions[i].ColumnIndex;
                            for (int j = 0; j < svBak.RowFilter.ColumnDefinitions[i].Filters.Count; j++)
                            {
                                // The filter text is read by column index and applied once for
                                // each filter entry j of that column definition.
                                string szFilter = svBak.RowFilter.GetColumnFilterBy(column);
                                if (szFilter != null)
                                    this.Document.m_itiTable.SheetView.AutoFilterColumn(column, szFilter, j);
                            }
                        }
                    }
                    // The clone is disposed and nulled here so the shared disposal below does not
                    // dispose it twice.
                    svBak.Dispose();
                    svBak = null;
                }

                // Drawing objects on the form are refreshed against the reloaded data.
                this.RefreshObjects(false);
            }
            // On the OpenTable failure path the clone was never disposed; this releases it.
            if (svBak != null)
                svBak.Dispose();
            svBak = null;

            //update zoom factor
            if (this.SpreadMain.ActiveSheet == null) return false;
            // Zoom factor 1.25 shows as "125%" and sets the tracker bar to 125.
            this.ToolTableZoom.Text = Convert.ToString(Convert.ToInt32(this.SpreadMain.ActiveSheet.ZoomFactor * 100)) + "%";
            this.ToolTableTrackerBar.Value = Convert.ToInt32(this.SpreadMain.ActiveSheet.ZoomFactor * 100);

            // Both spreads are removed from tab order and automatic clipboard handling is turned
            // off on the main spread after each reload.
            this.SpreadForPrint.TabStop = false;
            this.SpreadMain.TabStop = false;
            this.SpreadMain.AutoClipboard = false;

            // itiedit opened table history
            ItiRegistry.AutoValue.PreviousTablePath = szTablePath2;
            // The document is flagged as modified only when a background image is loaded; the same
            // check is repeated after the other column edits.
            if (this.Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
            // The return value reflects only OpenTable; these UI updates run whether or not the
            // reload succeeded.
            this.UpdateToolStrip();
            this.ShowStartUpDlg(false, false);
            this.ShowTablePane();
            ItiApp.MainFrame.ResizeBackScreen(ItiApp.MainFrame, new EventArgs());
            ItiApp.SetOpLogs((ItiEnumOpLog)ItiApp.g_nOpLog);
            return bRet;
        }

        /// <summary>
        /// LabelTable or TableLink Object is exist.
        /// </summary>
        public ItiDrawObject isTableOrLabelObjectExist(bool bInit)
        {
            // At most one of these is set, because the scan stops at the first table link or label
            // table it meets.
            ItiTableLink tableobj = null;
            ItiLabelTable labelobj = null;
            // Without a background image or with no objects, both stay null and the method returns
            // null.
            if (ItiApp.MainFrame.Document.BackgroundImage != null
                && ItiApp.MainFrame.Document.m_listObjects.Count > 0)
            {
                // Objects are scanned in list order, so an earlier label table wins over a later
                // table link and the other way round.
                foreach (ItiDrawObject o in ItiApp.MainFrame.Document.m_listObjects)
                {
                    if (o is ItiTableLink)
                    {
                        tableobj = o as ItiTableLink;
                        break;
                    }
                    if (o is ItiLabelTable)
                    {
                        labelobj = o as ItiLabelTable;
                        break;
                    }
                    // Groups are searched one level deep only; a group nested inside a group is
                    // not inspected.
                    if (o is ItiGroup)
                    {
                        foreach (ItiDrawObject po in (o as ItiGroup).m_listGroupObject)
                        {
                            if (po is ItiTableLink)
                            {
                                tableobj = po as ItiTableLink;
                                break;
                            }
                            if (po is ItiLabelTable)
                            {
                                labelobj = po as ItiLabelTable;
                                break;
                            }
                        }
                        // Ends the outer scan once a group member matched.
                        if (tableobj != null || labelobj != null)
                        {
                            break;
                        }
                    }
                }
            }

            // With bInit false, a label table counts only if at least one of its rects is bound to
            // a table field (TableFieldIndex 0 or more); otherwise null is returned.
            if (labelobj != null && !bInit)
            {
                bool bLabelField = false;
                foreach (ItiRect r in labelobj.m_listRects)
                {
                    if (r.TableFieldIndex >= 0)
                    {
                        bLabelField = true;
                        break;
                    }
                }
                return bLabelField ? labelobj : null;
            }
            // Returns whichever object was found, or null when neither was.
            return tableobj == null ? labelobj : tableobj;
        }

        /// <summary>
        /// Evenet invoked as table column is added.
        /// </summary>
        public void ColumnAdd_TableLink(int nBegin, int nCount)
        {
            // Every top-level table link is updated; table links inside groups are not reached by
            // this loop.
            ItiTableLink tablelink = null;
            foreach (ItiDrawObject o in this.Document.m_listObjects)
            {
                if (o is ItiTableLink)
                {
                    tablelink = o as ItiTableLink;
                    List<int> lItems = new List<int>();
                    // The new columns are taken to be the last nCount of the active sheet, so this
                    // must run after they are added; e.g. 10 columns and nCount 3 give indices 7,
                    // 8 and 9.
                    int nStartIndex = SpreadMain.ActiveSheet.ColumnCount - nCount;
                    for (int i = 0; i < nCount; i++)
                    {
                        lItems.Add(nStartIndex + i);
                    }
                    // The indices are appended to the link's field order and AssignCellLabel is
                    // run to update the link's cell labels.
                    tablelink.m_listFieldOrder.AddRange(lItems);
                    tablelink.AssignCellLabel();
                }
            }
            if (this.Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
            this.ShowProperty();
            this.UpdateToolStrip();
            // Clears the remembered context-menu column once the add has been handled.
            this.nColumnIdx = -1;

        }


        #region Spread Column Function (Sort, FilterColumn)
        /// <summary>
        ///  Table value compare function.
        /// </summary>
        int tableCompareFunction(object t1, object t2)
        {
            // Used by the descending sort; only string pairs are ordered, any other pair compares
            // as equal and never causes a swap.
            if (t1 is string && t2 is string)
            {
                // When both parse as numbers they compare numerically, so "10" ranks above "9"; a
                // plain string comparison would put "9" higher.
                if (Double.TryParse(t1 as string, out Double d1) && Double.TryParse(t2 as string, out Double d2))
                    return d1.CompareTo(d2);
                else
                    return (t1 as string).CompareTo(t2 as string);
            }
            return 0;
        }
        /// <summary>
        /// Event invoked as table column menu context is clicked.
        /// </summary>
        private void contextColumnSort_Click(object sender, EventArgs e)
        {
            // Records an undo action over the whole sheet, then flips auto-sort on the
            // right-clicked column (nColumnIdx).
            if (this.SpreadMain == null || this.SpreadMain.ActiveSheet == null)
                return;
            CellRange cr = new CellRange(0, 0, this.SpreadMain.ActiveSheet.Rows.Count,
                this.SpreadMain.ActiveSheet.Columns.Count);
            this.Document.m_itiTable.AddAction(cr);
            SpreadMain.ActiveSheet.Columns[this.nColumnIdx].AllowAutoSort
                = !SpreadMain.ActiveSheet.Columns[this.nColumnIdx].AllowAutoSort;
            // Turning sort off also clears the arrow shown in the header.
            if (!SpreadMain.ActiveSheet.Columns[this.nColumnIdx].AllowAutoSort)
                SpreadMain.ActiveSheet.Columns[this.nColumnIdx].SortIndicator = SortIndicator.None;
            this.RefreshObjects(false);
        }


        /// <summary>
        /// Event invoked as table column sort down menu context is clicked.
        /// </summary>
        private void contextColumnSortDown_Click(object sender, EventArgs e)
        {
            // Sorts rows by the right-clicked column's values in descending order, after the same
            // undo record and auto-sort toggle as the sort menu item.
            if (this.SpreadMain == null || this.SpreadMain.ActiveSheet == null)
                return;
            CellRange cr = new CellRange(0, 0, this.SpreadMain.ActiveSheet.Rows.Count,
                this.SpreadMain.ActiveSheet.Columns.Count);
            this.Document.m_itiTable.AddAction(cr);
            SpreadMain.ActiveSheet.Columns[this.nColumnIdx].AllowAutoSort
                = !SpreadMain.ActiveSheet.Columns[this.nColumnIdx].AllowAutoSort;
            if (!SpreadMain.ActiveSheet.Columns[this.nColumnIdx].AllowAutoSort)
                SpreadMain.ActiveSheet.Columns[this.nColumnIdx].SortIndicator = SortIndicator.None;
            
            // nRowIdx tracks which original row each sorted value came from; nRowTbl holds that
            // column's values.
            List<int> nRowIdx = new List<int>(SpreadMain.ActiveSheet.Rows.Count);
            List<object> nRowTbl = new List<object>(SpreadMain.ActiveSheet.Rows.Count);
            for (int i = 0; i < SpreadMain.ActiveSheet.Rows.Count; i++)
            {
                nRowIdx.Add(i);
                nRowTbl.Add(SpreadMain.ActiveSheet.Cells[i, nColumnIdx].Value);
            }
            
            // Exchange sort: whenever a later value is greater, the two swap, so the largest rises
            // to the top. Example: "3","10","7" ends as "10","7","3" with nRowIdx 1,2,0.
            for (int i = 0; i < nRowTbl.Count - 1; i++)
            {
                for (int j = (i + 1); j < nRowTbl.Count; j++)
                {
                    if (tableCompareFunction(nRowTbl[i], nRowTbl[j]) < 0)
                    {
                        object temp = nRowTbl[i];
                        nRowTbl[i] = nRowTbl[j];
                        nRowTbl[j] = temp;
                        temp = nRowIdx[i];
                        nRowIdx[i] = nRowIdx[j];
                        nRowIdx[j] = (int)temp;
                    }
                }
            }
            
            // All values are cached first because rows are rewritten in place and an uncached
            // source row might already be overwritten.
            object[][] cache = new object[SpreadMain.ActiveSheet.Rows.Count][];
            for (int i = 0; i < SpreadMain.ActiveSheet.Rows.Count; i++)
            {
                cache[i] = new object[SpreadMain.ActiveSheet.Columns.Count];
                for (int j = 0; j < SpreadMain.ActiveSheet.Columns.Count; j++)
                {
                    cache[i][j] = SpreadMain.ActiveSheet.Cells[i, j].Value;
                }
            }
            
            // Row i takes every value from original row nRowIdx[i]; only cell values move, not
            // cell types or row heights.
            for (int i = 0; i < SpreadMain.ActiveSheet.Rows.Count; i++)
            {
                for (int j = 0; j < SpreadMain.ActiveSheet.Columns.Count; j++)
                {
                    SpreadMain.ActiveSheet.Cells[i, j].Value = cache[nRowIdx[i]][j];
                }
            }
            this.RefreshObjects(false);
        }
        /// <summary>
        /// Event invoked as table column filter menu context is clicked.
        /// </summary>
        private void contextColumnFilter_Click(object sender, EventArgs e)
        {
            // Records an undo action over the whole sheet, then flips the auto-filter flag on the
            // right-clicked column.
            if (this.SpreadMain == null || this.SpreadMain.ActiveSheet == null)
                return;
            CellRange cr = new CellRange(0, 0, this.SpreadMain.ActiveSheet.Rows.Count,
                this.SpreadMain.ActiveSheet.Columns.Count);
            this.Document.m_itiTable.AddAction(cr);
            SpreadMain.ActiveSheet.Columns[this.nColumnIdx].AllowAutoFilter
                = !SpreadMain.ActiveSheet.Columns[this.nColumnIdx].AllowAutoFilter;
            this.RefreshObjects(false);
            this.ShowProperty();
            if (this.Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
            this.UpdateToolStrip();
        }

        /// <summary>
        /// Event invoked as table column page group menu context is clicked.
        /// </summary>
        private void contextColumnPageGroup_Click(object sender, EventArgs e)
        {
            if (this.SpreadMain == null || this.SpreadMain.ActiveSheet == null)
                return;
            // An unchecked menu item makes the clicked column the page group column and logs the
            // operation; a checked one removes it.
            if (!contextColumnPageGroup.Checked)
            {
                this.Document.m_itiTable.SelectPageGroupColumn(nColumnIdx);
                ItiApp.SetOpLogs(ItiEnumOpLog.M_contextColumnPageGroup);
            }
            else
                this.Document.m_itiTable.UnSelectPageGroupColumn(nColumnIdx);
			this.ShowProperty();
            if (this.Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
            this.UpdateToolStrip();
        }

        private void contextColumnAdd_Click(object sender, EventArgs e)
        {
            // The first selection decides how many columns to add; column 0 is never counted.
            CellRange cr = SpreadMain.ActiveSheet.GetSelection(0);
            int firstColumn = 0; int nCount = 0;
            // With no selection, one column is added.
            if (cr == null)
            {
                firstColumn = nColumnIdx;
                nCount = 1;
            }
            else if (cr.Column == -1 || cr.ColumnCount == -1)
            {
                // A selection with no column bounds counts every column except column 0, e.g. 6
                // columns give 5 new ones.
                firstColumn = 1;
                nCount = SpreadMain.ActiveSheet.ColumnCount - 1;
            }
            else
            {
                // A selection of column 0 alone adds nothing; the selection is cleared and the
                // method returns.
                if (cr.Column == 0 && cr.ColumnCount == 1)
                {
                    SpreadMain.ActiveSheet.ClearSelection();
                    return;
                }
                else if (cr.Column == 0 && cr.ColumnCount > 1)
                {
                    firstColumn = 1;
                    nCount = cr.ColumnCount - 1;
                }
                else
                {
                    // Example: columns 2 to 4 selected gives nCount 3; a selection starting at
                    // column 0 that spans 3 columns gives nCount 2.
                    firstColumn = cr.Column;
                    nCount = cr.ColumnCount;
                }
            }
            // New columns are always appended after the last column whatever was selected; the
            // range starts at the current column count and is recorded for undo as AddColumns.
            CellRange ncr = new CellRange(-1, SpreadMain.ActiveSheet.ColumnCount, -1, nCount);
            this.Document.m_itiTable.AddAction(ncr, ItiUnRedoAction.AddColumns);
            SheetView curSheet = this.Document.m_itiTable.m_sheet;
            // Multi-row headers are switched off around the resize and back on afterwards, as in
            // doTableRefresh.
            if (curSheet.ColumnHeaderRowCount > 1)
            {
                this.Document.m_itiTable.SetHeader(false);
                SpreadMain.ActiveSheet.ColumnCount += nCount;
                this.Document.m_itiTable.SetHeader(true);
            }
            else
                SpreadMain.ActiveSheet.ColumnCount += nCount;

            // Each new cell in every row gets its own CustomCellType with format "N".
            CustomCellType oTextCellType = null;
            for (int i = 0; i < SpreadMain.ActiveSheet.Rows.Count; i++)
            {
                for (int j = 0; j < nCount; j++)
                {
                    oTextCellType = new CustomCellType();
                    oTextCellType.FormatString = "N";
                    SpreadMain.ActiveSheet.Cells[i, ncr.Column + j].CellType= oTextCellType;
                }
            }
            // Table links learn about the new columns only after the sheet has grown, since
            // ColumnAdd_TableLink counts them back from the end of the sheet.
            this.ColumnAdd_TableLink(firstColumn, nCount);
            SpreadMain.Focus();
            SpreadMain.ActiveSheet.ClearSelection();
        }

        #endregion
    }
}
