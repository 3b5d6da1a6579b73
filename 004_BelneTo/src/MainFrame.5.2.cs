using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Reflection.Emit;

using System.Windows.Forms;

using Microsoft.Win32;

using CrownWood.Magic.Docking;
using CrownWood.Magic.Controls;

using Itipro.extension;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.DrawingSpace;

using Excel = FarPoint.Excel;
using BelneTo.Properties;
using BelneTo.PropSheet;
using BelneTo.Dialogs;
using BelneTo.Objects;
using BelneTo.Streams;
using BelneTo.MainClasses;
using BelneTo.API;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Reloads the linked table file and reapplies the layout kept from the current sheet.
        /// Returns false when no table is linked, when the temporary column count fails, or when
        /// the table cannot be opened.
        /// </summary>
        public bool doTableRefresh(bool isRefresh = true)
        {
            // Without a linked table there is nothing to reload, so even the refresh flag is left
            // unset.
            if (Document.m_itiTable.m_bTableDataLinked == false)
                return false;
            if (isRefresh == true)
                ItiApp.IsTableRefresh = true;

            string path = Document.m_itiTable.m_szTableDataLinkPath;
            // A path with no backslash is taken as relative. It is resolved against the document's
            // folder, or the current directory when the document has no folder yet.
            if (path.IndexOf("\\") < 0)
            {
                if (_iti6document.m_strFileName.IndexOf("\\") < 0)
                {
                    path = Environment.CurrentDirectory + "\\" + path;
                }
                else
                {
                    // Example: document "C:\\forms\\a.iti" with link "data.xls" resolves to
                    // "C:\\forms\\data.xls".
                    path = _iti6document.m_strFileName.Substring(0, _iti6document.m_strFileName.LastIndexOf("\\")) + "\\" + path;
                }
            }
            bool bIsNewColumnAdded = false;
            int nDiffColCount = 0;
            // Every branch inside ends in break or return, so the body runs at most once. With no
            // table or label object, or a label table with no linked rect, the column check is
            // skipped entirely.
            while (isTableOrLabelObjectExist(false) != null)
            {
                int nColCount = Document.m_itiTable.m_sheet.ColumnCount;
                int nNewColCount = -1;
                // IsTempSpread is raised only while the column count is read from the file, and is
                // cleared before any result is acted on.
                ItiApp.IsTempSpread = true;
                nNewColCount = Document.m_itiTable.GetTempColumnCount(path);
                ItiApp.IsTempSpread = false;

                // -1 and -2 are failure codes from GetTempColumnCount. Only -2 shows a message,
                // but both reset the temp sheet index and abort before any sheet is cleared.
                if (nNewColCount == -1 || nNewColCount == -2)
                {
                    if (nNewColCount == -2)
                    {
                        MessageBox.Show(Resources.TableUpdateFailed, Application.ProductName);
                    }

                    ItiApp.IsTempSheetIndex = -1;
                    return false;
                }
                else if (nNewColCount == -1 || nNewColCount >= nColCount)
                {
                    break;
                }
                else
                {
                    // The column difference is taken as current count minus the count read back.
                    // Example: 8 now and 6 read gives nDiffColCount = 2, which is the number of
                    // columns appended after the reload.
                    bIsNewColumnAdded = true;
                    nDiffColCount = nColCount - nNewColCount;
                    break;
                }
            }
            // The print spread keeps a clone of the active sheet from before the reload. Its row
            // heights, column widths and zoom are copied back onto the reloaded sheet further
            // down.
            SpreadForPrint.Sheets.Clear();
            if (SpreadMain.Sheets.Count > 0)
            {
                SpreadForPrint.Sheets.Add(SpreadMain.ActiveSheet.Clone());
            }
            bool ret = true;
            // When the open fails, the table falls back to the first main sheet and the snapshot
            // is discarded. The method still continues to update the toolbars, but it returns
            // false.
            if (Document.m_itiTable.OpenTable(path, false) == false)
            {
                if (SpreadMain.Sheets.Count > 0)
                {
                    Document.m_itiTable.m_sheet = SpreadMain.Sheets[0];
                }
                SpreadForPrint.Sheets.Clear();
                ret = false;
            }
            else
            {
                if (bIsNewColumnAdded == true)
                {
                    MessageBox.Show(Resources.ConfirmAddColumn, Application.ProductName, MessageBoxButtons.OK);
                    // With more than one column header row, the header is switched off while
                    // columns are added and then restored. The other branch adds the same columns
                    // without touching the header.
                    if (Document.m_itiTable.SheetView.ColumnHeaderRowCount > 1)
                    {
                        Document.m_itiTable.SetHeader(false);
                        int nBeginCol = Document.m_itiTable.SheetView.Columns.Count;
                        // New columns go after the last existing column. Every cell in them gets a
                        // custom cell type with format "N".
                        Document.m_itiTable.SheetView.AddColumns(nBeginCol, nDiffColCount);
                        CustomCellType ctCol = new CustomCellType();
                        ctCol.FormatString = "N";
                        for (int nCol = nBeginCol; nCol < nBeginCol + nDiffColCount; nCol++)
                        {
                            for (int nRow = 0; nRow < Document.m_itiTable.SheetView.Rows.Count; nRow++)
                            {
                                Document.m_itiTable.SheetView.Cells[nRow, nCol].CellType = ctCol;
                            }
                        }
                        Document.m_itiTable.SetHeader(true);
                    }
                    else
                    {
                        int nBeginCol = Document.m_itiTable.SheetView.Columns.Count;
                        Document.m_itiTable.SheetView.AddColumns(nBeginCol, nDiffColCount);
                        CustomCellType ctCol = new CustomCellType();
                        ctCol.FormatString = "N";
                        for (int nCol = nBeginCol; nCol < nBeginCol + nDiffColCount; nCol++)
                        {
                            for (int nRow = 0; nRow < Document.m_itiTable.SheetView.Rows.Count; nRow++)
                            {
                                Document.m_itiTable.SheetView.Cells[nRow, nCol].CellType = ctCol;
                            }
                        }
                    }
                }
                if ((ItiApp.IsTableRefresh == true) && (SpreadForPrint.Sheets.Count > 0))
                {
                    // Rows past the end of the snapshot take the height of snapshot row 1. The
                    // same rule applies to columns past the end, which take the width of snapshot
                    // column 1. Only column 0 values are copied back, and only for rows present in
                    // the snapshot.
                    for (int nRow = 0; nRow < SpreadMain.ActiveSheet.Rows.Count; nRow++)
                    {
                        if (nRow < SpreadForPrint.Sheets[0].Rows.Count)
                        {
                            SpreadMain.ActiveSheet.SetValue(nRow, 0, SpreadForPrint.Sheets[0].GetValue(nRow, 0));
                            SpreadMain.ActiveSheet.SetRowHeight(nRow, SpreadForPrint.Sheets[0].GetRowHeight(nRow));
                        }
                        else
                        {
                            SpreadMain.ActiveSheet.SetRowHeight(nRow, SpreadForPrint.Sheets[0].GetRowHeight(1));
                        }
                    }
                    for (int nCol = 0; nCol < SpreadMain.ActiveSheet.Columns.Count; nCol++)
                    {
                        if (nCol < SpreadForPrint.Sheets[0].Columns.Count)
                        {
                            SpreadMain.ActiveSheet.SetColumnWidth(nCol, SpreadForPrint.Sheets[0].GetColumnWidth(nCol));
                        }
                        else
                        {
                            SpreadMain.ActiveSheet.SetColumnWidth(nCol, SpreadForPrint.Sheets[0].GetColumnWidth(1));
                        }
                    }
                    SpreadMain.ActiveSheet.ZoomFactor = SpreadForPrint.Sheets[0].ZoomFactor;
                }
                // Objects are rebound to the active row only after the sheet layout is final.
                RefreshObjects(false);
            }
            // With no active sheet the zoom controls cannot be updated, so the method returns
            // false even if the table opened.
            if (SpreadMain.ActiveSheet == null)
                return false;
            // Zoom is shown in percent. For example, a ZoomFactor of 1.25 is displayed as "125%"
            // and sets the tracker bar to 125.
            ToolTableZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100)) + "%";
            ToolTableTrackerBar.BarControl.Value = Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100);
            SpreadForPrint.TabStop = false;
            SpreadMain.TabStop = false;
            SpreadMain.AutoClipboard = false;

            // The resolved absolute path is stored, not the relative link text.
            ItiRegistry.AutoValue.PreviousTablePath = path;

            // A document only counts as modified when it has a background image. The same rule is
            // used after column add and insert.
            if (Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;

            UpdateToolStrip(); ShowStartUpDlg(false);
            ShowTablePane();
            ItiApp.MainFrame.ResizeBackScreen(ItiApp.MainFrame, new EventArgs());
            return ret;
        }
        /// <summary>
        /// Returns the first table-link or label-table object, searching top-level objects and one
        /// level into groups. Nothing is found unless the document has a background image.
        /// </summary>
        public ItiDrawObject isTableOrLabelObjectExist(bool bInit)
        {
            ItiTableLink itiTable = null;
            ItiLabelTable itiLabelTable = null;
            if (ItiApp.MainFrame.Document.BackgroundImage != null && ItiApp.MainFrame.Document.m_listObjects.Count > 0)
            {
                foreach (BelneTo.Objects.ItiDrawObject iti in ItiApp.MainFrame.Document.m_listObjects)
                {
                    if (iti is ItiTableLink)
                    {
                        itiTable = iti as ItiTableLink;
                        break;
                    }
                    else if (iti is ItiLabelTable)
                    {
                        itiLabelTable = iti as ItiLabelTable;
                        break;
                    }
                    else if (iti is ItiGroup)
                    {
                        foreach (ItiDrawObject it in (iti as ItiGroup).m_listGroupObject)
                        {
                            if (it is ItiTableLink)
                            {
                                itiTable = it as ItiTableLink;
                                break;
                            }
                            else if (it is ItiLabelTable)
                            {
                                itiLabelTable = it as ItiLabelTable;
                                break;
                            }
                        }
                        if (itiTable != null || itiLabelTable != null)
                            break;
                    }
                }
            }
            // With bInit false, a label table only counts when at least one of its rects has a
            // field index of 0 or more. Otherwise null is returned, even if a table link exists
            // later in the list.
            if (itiLabelTable != null && bInit == false)
            {
                bool bIsLabelConencted = false;
                //라벨테이블과 이미지 등에 대한 링크가 존재하는지 체크
                foreach (ItiRect rect in itiLabelTable.m_listRects)
                {
                    if (rect.TableFieldIndex >= 0)
                    {
                        bIsLabelConencted = true;
                        break;
                    }
                }
                if (bIsLabelConencted == false)
                {
                    return null;
                }
                return itiLabelTable;
            }
            else
            {
                // When bInit is true, a label table is returned without the link check.
                if (itiTable == null)
                    return itiLabelTable;
                return itiTable;
            }
        }
        /// <summary>
        /// Detaches a table or label object from the selection, clears its formulas, and removes it
        /// from the document or its group.
        /// </summary>
        public void RemoveTableObject(ItiDrawObject itiLabelOrTable)
        {
            if (ItiApp.MainFrame.View.SelctedObjectAll.Remove(itiLabelOrTable) == true)
            {
                ItiApp.MainFrame.ClearProperty();
            }
            if (itiLabelOrTable is ItiTableLink)
            {
                ItiTableLink itiTable = itiLabelOrTable as ItiTableLink;
                SheetView sheetView;
                // Command-line runs have no main window sheet, so the shared formula sheet from
                // ItiApp is used instead.
                if (ItiApp.IsProcessCommandLine)
                    sheetView = ItiApp.fpSheetForFormula;
                else
                    sheetView = ItiApp.MainFrame.SheetForFormula;
                for (int nRow = 0; nRow < itiTable.m_nNumRows; nRow++)
                {
                    for (int nCol = 0; nCol < itiTable.m_listSelectOrder.Count; nCol++)
                    {
                        try
                        {
                            // Select-order entries are 1-based, so entry 3 clears sheet column 2.
                            // Each cell is reset to "0", and a failure on one cell is logged
                            // without stopping the others.
                            sheetView.SetFormula(nRow, itiTable.m_listSelectOrder[nCol] - 1, "");
                            sheetView.SetValue(nRow, itiTable.m_listSelectOrder[nCol] - 1, "0");

                        }
                        catch (System.Exception ex)
                        {
                            ItiApp.WriteEVNETECLogFile(ex.ToString());
                        }
                    }
                }
            }
            if (itiLabelOrTable.m_bIsGroupMember == true && itiLabelOrTable.m_itiGroupParent != null)
            {
                ItiGroup itiGroup = itiLabelOrTable.m_itiGroupParent as ItiGroup;
                itiGroup.m_listGroupObject.Remove(itiLabelOrTable);
                // m_bChildResize is held true only while the group region is recalculated from the
                // remaining children.
                itiGroup.m_bChildResize = true;
                itiGroup.SetSelection = false;
                itiGroup.Region = ItiApp.MainFrame.View.CalcGroupRegion(itiGroup.m_listGroupObject);
                itiGroup.m_bChildResize = false;
                // An empty group is dropped. A group with one child left is dissolved: the child
                // moves to the top level and loses its parent link and member flag.
                if (itiGroup.m_listGroupObject.Count == 0)
                {
                    ItiApp.MainFrame.Document.m_listObjects.Remove(itiGroup);
                }
                else if (itiGroup.m_listGroupObject.Count == 1)
                {
                    ItiApp.MainFrame.Document.m_listObjects.Remove(itiGroup);
                    ItiApp.MainFrame.Document.m_listObjects.Add(itiGroup.m_listGroupObject[0]);
                    itiGroup.m_listGroupObject[0].m_itiGroupParent = null;
                    itiGroup.m_listGroupObject[0].m_bIsGroupMember = false;
                    itiGroup.m_listGroupObject.Clear();
                }
            }
            else
            {
                ItiApp.MainFrame.Document.m_listObjects.Remove(itiLabelOrTable);
            }
        }
        /// <summary>
        /// Appends field-order entries for columns added at the end of the sheet to every top-level
        /// table link. nBegin is not used. The new indexes are taken from the sheet's current
        /// column count.
        /// </summary>
        public void ColumnAdd_TableLink(int nBegin, int nCount)
        {
            ItiTableLink itiTable = null;
            foreach (ItiDrawObject itiTemp in Document.m_listObjects)
            {
                if (itiTemp is ItiTableLink)
                {
                    itiTable = itiTemp as ItiTableLink;
                    List<int> listAdded = new List<int>();
                    // The columns are already added, so the first new index is ColumnCount minus
                    // nCount. Example: 10 columns after adding 3 gives 7, 8 and 9.
                    int nBeginIdx = SpreadMain.ActiveSheet.ColumnCount - nCount; //0오리진 index이기때문에 이렇게 계산함.
                    for (int i = 0; i < nCount; i++)
                    {
                        listAdded.Add(nBeginIdx + i);
                    }
                    itiTable.m_listFieldOrder.AddRange(listAdded);
                    itiTable.AssignCellLabel();

                }
            }
            if (Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
            ShowProperty();
            UpdateToolStrip();
            this.nColumnIdx = -1;
        }
        /// <summary>
        /// Shifts every stored column reference at or after nBegin right by nCount, then places the
        /// new columns in each table link's field order. Only top-level objects are updated; group
        /// members are not visited.
        /// </summary>
        public void ColumnInsert_TableLink(int nBegin, int nCount)
        {
            ItiRect itiRect = null;
            ItiTableLink itiTable = null;
            ItiCheck itiCheck = null;
            ItiQRCode itiQRCode = null;
            ItiImage itiImage = null;
            foreach (ItiDrawObject itiTemp in Document.m_listObjects)
            {
                if (itiTemp is ItiRect)
                {
                    itiRect = itiTemp as ItiRect;
                    // Only field indexes above zero are shifted. An index of 0 stays put even when
                    // nBegin is 0.
                    if (itiRect.TableFieldIndex > 0)
                    {
                        if (itiRect.TableFieldIndex >= nBegin)
                        {
                            itiRect.TableFieldIndex = itiRect.TableFieldIndex + nCount;
                        }
                    }
                }
                if (itiTemp is ItiTableLink)
                {
                    itiTable = itiTemp as ItiTableLink;
                    // Select order and field order are shifted by the same rule, so both still
                    // name the same columns after the insert.
                    for (int i = 0; i < itiTable.m_listSelectOrder.Count; i++)
                    {
                        if (itiTable.m_listSelectOrder[i] >= nBegin)
                        {
                            itiTable.m_listSelectOrder[i] = (itiTable.m_listSelectOrder[i]) + nCount;
                        }
                    }
                    for (int i = 0; i < itiTable.m_listFieldOrder.Count; i++)
                    {
                        if (itiTable.m_listFieldOrder[i] >= nBegin)
                        {
                            itiTable.m_listFieldOrder[i] = (itiTable.m_listFieldOrder[i]) + nCount;
                        }
                    }

                    // The new columns go right after column nBegin-1 in the field order. Example:
                    // order [0,1,4,5] with nBegin 2 and nCount 2 becomes [0,1,2,3,4,5] after the
                    // shift. If nBegin-1 is not found, IndexOf gives -1 and the new columns go at
                    // the front.
                    int nIdx = itiTable.m_listFieldOrder.IndexOf(nBegin - 1) + 1;
                    if (nIdx < 0)
                        nIdx = 1;
                    List<int> listAdded = new List<int>();
                    for (int i = 0; i < nCount; i++)
                    {
                        listAdded.Add(nBegin + i);
                    }
                    itiTable.m_listFieldOrder.InsertRange(nIdx, listAdded);
                    itiTable.AssignCellLabel();
                }
                if (itiTemp is ItiCheck)
                {
                    itiCheck = itiTemp as ItiCheck;
                    if (itiCheck.TableFieldIndex > 0)
                    {
                        if (itiCheck.TableFieldIndex >= nBegin)
                        {
                            itiCheck.TableFieldIndex = itiCheck.TableFieldIndex + nCount;
                            itiCheck.Refresh();
                        }
                    }
                }

                if (itiTemp is ItiQRCode)
                {
                    itiQRCode = itiTemp as ItiQRCode;
                    if (itiQRCode.TableFieldIndex > 0)
                    {
                        if (itiQRCode.TableFieldIndex >= nBegin)
                        {
                            itiQRCode.TableFieldIndex = itiQRCode.TableFieldIndex + nCount;
                            itiQRCode.Refresh();
                        }
                    }
                }
                if (itiTemp is ItiImage)
                {
                    itiImage = itiTemp as ItiImage;
                    if (itiImage.TableFieldIndex > 0)
                    {
                        if (itiImage.TableFieldIndex >= nBegin)
                        {
                            itiImage.TableFieldIndex = itiImage.TableFieldIndex + nCount;
                            itiImage.Refresh();
                        }
                    }
                }
            }
            if (Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
            RefreshObjects(false);
            ShowProperty();
            UpdateToolStrip();
            this.nColumnIdx = -1;
        }
        /// <summary>
        /// Rebinds linked objects to a row and redraws them. When bOnlyContents is true, the row is
        /// assigned to itself and the object is only refreshed. Otherwise each object is moved to
        /// the active sheet row.
        /// </summary>
        public void RefreshObjects(bool bIsPrint)
        {
            // The inline text editor is hidden first, so an open edit does not stay over an object
            // being redrawn.
            if (this.TextEditor.Visible == true)
            {
                this.TextEditor.Enabled = false;
                this.TextEditor.Visible = false;
            }

            if (bIsPrint == false)
            {
                foreach (ItiDrawObject itiObj in Document.m_listObjects)
                {
                    if (itiObj is ItiTableLink)
                    {
                        if (bOnlyContents == true)
                        {
                            (itiObj as ItiTableLink).BeginRow = (itiObj as ItiTableLink).BeginRow;
                        }
                        else
                        {
                            ((ItiTableLink)itiObj).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
                        }
                    }
                    else if (itiObj is ItiLabelTable)
                    {
                        if (bOnlyContents == true)
                        {
                            (itiObj as ItiLabelTable).BeginRow = (itiObj as ItiLabelTable).BeginRow;
                        }
                        else
                        {
                            ((ItiLabelTable)itiObj).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
                        }
                    }
                    else if (itiObj is ItiGroup)
                    {
                        foreach (ItiDrawObject itiObj2 in (itiObj as ItiGroup).m_listGroupObject)
                        {
                            if (itiObj2 is ItiTableLink)
                            {
                                if (bOnlyContents == true)
                                {
                                    ((ItiTableLink)itiObj2).BeginRow = ((ItiTableLink)itiObj2).BeginRow;
                                }
                                else
                                {
                                    ((ItiTableLink)itiObj2).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
                                }
                            }
                            else if (itiObj2 is ItiLabelTable)
                            {
                                if (bOnlyContents == true)
                                {
                                    (itiObj2 as ItiLabelTable).BeginRow = (itiObj2 as ItiLabelTable).BeginRow;
                                }
                                else
                                {
                                    ((ItiLabelTable)itiObj2).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
                                }
                            }
                        }
                    }
                }
                foreach (ItiDrawObject itiObj in Document.m_listObjects)
                {
                    // On screen a rect or check needs a field index above zero to be rebound. The
                    // print path below uses a threshold of 0 or more. Images and QR codes use
                    // IsLink on screen.
                    if (itiObj is ItiRect && (itiObj as ItiRect).TableFieldIndex > 0)
                    {
                        if (bOnlyContents == false)
                        {
                            ((ItiRect)itiObj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                            itiObj.Refresh();
                        }
                        else
                            itiObj.Refresh();
                    }
                    else if (itiObj is ItiCheck && (itiObj as ItiCheck).TableFieldIndex > 0)
                    {
                        if (bOnlyContents == false)
                        {
                            ((ItiCheck)itiObj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                            itiObj.Refresh();
                        }
                        else
                            itiObj.Refresh();
                    }
                    else if (itiObj is ItiImage && (itiObj as ItiImage).IsLink == true)
                    {
                        if (bOnlyContents == false)
                        {
                            ((ItiImage)itiObj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                            itiObj.Refresh();
                        }
                        else
                            itiObj.Refresh();
                    }
                    else if (itiObj is ItiQRCode && (itiObj as ItiQRCode).IsLink == true)
                    {
                        if (bOnlyContents == false)
                        {
                            ((ItiQRCode)itiObj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                            itiObj.Refresh();
                        }
                        else
                            itiObj.Refresh();
                    }
                    else if (itiObj is ItiGroup)
                    {
                        foreach (ItiDrawObject itiObj2 in (itiObj as ItiGroup).m_listGroupObject)
                        {
                            if (itiObj2 is ItiRect && (itiObj2 as ItiRect).TableFieldIndex > 0)
                            {
                                if (bOnlyContents == false)
                                {
                                    ((ItiRect)itiObj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                    itiObj2.Refresh();
                                }
                                else
                                    itiObj2.Refresh();
                            }
                            else if (itiObj2 is ItiCheck && (itiObj2 as ItiCheck).TableFieldIndex > 0)
                            {
                                if (bOnlyContents == false)
                                {
                                    ((ItiCheck)itiObj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                    itiObj2.Refresh();
                                }
                                else
                                    itiObj2.Refresh();
                            }
                            else if (itiObj2 is ItiImage && (itiObj2 as ItiImage).IsLink == true)
                            {
                                if (bOnlyContents == false)
                                {
                                    ((ItiImage)itiObj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                    itiObj2.Refresh();
                                }
                                else
                                    itiObj2.Refresh();
                            }
                            else if (itiObj2 is ItiQRCode && (itiObj2 as ItiQRCode).IsLink == true)
                            {
                                if (bOnlyContents == false)
                                {
                                    ((ItiQRCode)itiObj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                    itiObj2.Refresh();
                                }
                                else
                                    itiObj2.Refresh();
                            }
                        }
                    }
                }
            }
            else
            {
                // When printing, table objects and field-linked objects compete for the row. With
                // book print mode off, tables follow the active row. Loose fields follow it only
                // when the document has no table or label table.
                bool bIsTableConencted = false;
                bool bIsTableEditBoxConencted = false;
                //테이블과 이미지 등에 대한 링크가 존재하는지 체크
                foreach (ItiDrawObject itiObj in Document.m_listObjects)
                {
                    if (itiObj is ItiTableLink || itiObj is ItiLabelTable)
                    {
                        bIsTableConencted = true;
                        break;
                    }
                    else if (itiObj is ItiGroup)
                    {
                        foreach (ItiDrawObject obj in (itiObj as ItiGroup).m_listGroupObject)
                        {
                            if (obj is ItiTableLink || obj is ItiLabelTable)
                            {
                                bIsTableConencted = true;
                                break;
                            }
                        }
                        if (bIsTableConencted == true)
                            break;
                    }
                }
                //Editpox나 이미지 등에 대한 필드 연결 존재여부 체크
                foreach (ItiDrawObject itiObj in Document.m_listObjects)
                {
                    if (itiObj is ItiRect && (itiObj as ItiRect).TableFieldIndex > -1)
                    {
                        bIsTableEditBoxConencted = true;
                        break;
                    }
                    else if (itiObj is ItiCheck && (itiObj as ItiCheck).TableFieldIndex > -1)
                    {
                        bIsTableEditBoxConencted = true;
                        break;
                    }
                    else if (itiObj is ItiImage && (itiObj as ItiImage).IsLink == true)
                    {
                        bIsTableEditBoxConencted = true;
                        break;
                    }
                    else if (itiObj is ItiQRCode && (itiObj as ItiQRCode).TableFieldIndex > -1)
                    {
                        bIsTableEditBoxConencted = true;
                        break;
                    }
                    else if (itiObj is ItiGroup)
                    {
                        foreach (ItiDrawObject obj in (itiObj as ItiGroup).m_listGroupObject)
                        {
                            if (obj is ItiRect && (obj as ItiRect).TableFieldIndex > -1)
                            {
                                bIsTableEditBoxConencted = true;
                                break;
                            }
                            else if (obj is ItiCheck && (obj as ItiCheck).TableFieldIndex > -1)
                            {
                                bIsTableEditBoxConencted = true;
                                break;
                            }
                            else if (obj is ItiImage && (obj as ItiImage).IsLink == true)
                            {
                                bIsTableEditBoxConencted = true;
                                break;
                            }
                            else if (obj is ItiQRCode && (obj as ItiQRCode).TableFieldIndex > -1)
                            {
                                bIsTableEditBoxConencted = true;
                                break;
                            }
                        }
                        if (bIsTableEditBoxConencted == true)
                            break;
                    }
                }
                // In command-line runs the document's field-object flag keeps its stored value.
                if (ItiApp.IsProcessCommandLine == false)
                {
                    ItiApp.MainFrame.Document.m_bIsFieldObject = bIsTableEditBoxConencted;
                }
                foreach (ItiDrawObject itiObj in Document.m_listObjects)
                {
                    if (itiObj is ItiTableLink)
                    {
                        // In book print mode with linked fields present, tables keep their own
                        // BeginRow. In that case the fields take the active row instead.
                        if (Document.m_bIsBookPrintMode == false || (bIsTableEditBoxConencted == false))
                        {
                            if (bOnlyContents == true)
                            {
                                (itiObj as ItiTableLink).BeginRow = (itiObj as ItiTableLink).BeginRow;
                            }
                            else
                            {
                                ((ItiTableLink)itiObj).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
                            }
                        }
                    }
                    else if (itiObj is ItiLabelTable)
                    {
                        if (Document.m_bIsBookPrintMode == false || (bIsTableEditBoxConencted == false))
                        {
                            if (bOnlyContents == true)
                            {
                                (itiObj as ItiLabelTable).BeginRow = (itiObj as ItiLabelTable).BeginRow;
                            }
                            else
                            {
                                ((ItiLabelTable)itiObj).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
                            }
                        }
                    }
                    else if (itiObj is ItiGroup)
                    {
                        foreach (ItiDrawObject itiObj2 in (itiObj as ItiGroup).m_listGroupObject)
                        {
                            if (itiObj2 is ItiTableLink)
                            {
                                if (Document.m_bIsBookPrintMode == false || (bIsTableEditBoxConencted == false))
                                {
                                    if (bOnlyContents == true)
                                    {
                                        (itiObj2 as ItiTableLink).BeginRow = (itiObj2 as ItiTableLink).BeginRow;
                                    }
                                    else
                                    {
                                        ((ItiTableLink)itiObj2).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
                                    }
                                }
                            }
                            else if (itiObj2 is ItiLabelTable)
                            {
                                if (Document.m_bIsBookPrintMode == false || (bIsTableEditBoxConencted == false))
                                {
                                    if (bOnlyContents == true)
                                    {
                                        (itiObj2 as ItiLabelTable).BeginRow = (itiObj2 as ItiLabelTable).BeginRow;
                                    }
                                    else
                                    {
                                        ((ItiLabelTable)itiObj2).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
                                    }
                                }
                            }
                        }
                    }
                }
                foreach (ItiDrawObject itiObj in Document.m_listObjects)
                {
                    // Rects and checks are rebound here whatever their field index, unlike the
                    // screen path.
                    if (itiObj is ItiRect)
                    {
                        if (bIsTableConencted == false || Document.m_bIsBookPrintMode == true)
                        {
                            if (bOnlyContents == false)
                            {
                                ((ItiRect)itiObj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                itiObj.Refresh();
                            }
                            else
                                itiObj.Refresh();
                        }
                    }
                    else if (itiObj is ItiCheck)
                    {
                        if (bIsTableConencted == false || Document.m_bIsBookPrintMode == true)
                        {
                            if (bOnlyContents == false)
                            {
                                ((ItiCheck)itiObj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                itiObj.Refresh();
                            }
                            else
                                itiObj.Refresh();
                        }
                    }
                    else if (itiObj is ItiImage && (itiObj as ItiImage).IsLink == true)
                    {
                        if (bIsTableConencted == false || Document.m_bIsBookPrintMode == true)
                        {
                            if (bOnlyContents == false)
                            {
                                ((ItiImage)itiObj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                itiObj.Refresh();
                            }
                            else
                                itiObj.Refresh();
                        }
                    }
                    else if (itiObj is ItiQRCode && (itiObj as ItiQRCode).IsLink == true)
                    {
                        if (bIsTableConencted == false || Document.m_bIsBookPrintMode == true)
                        {
                            if (bOnlyContents == false)
                            {
                                ((ItiQRCode)itiObj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                itiObj.Refresh();
                            }
                            else
                                itiObj.Refresh();
                        }
                    }
                    else if (itiObj is ItiGroup)
                    {
                        foreach (ItiDrawObject itiObj2 in (itiObj as ItiGroup).m_listGroupObject)
                        {
                            if (itiObj2 is ItiRect)
                            {
                                if (bIsTableConencted == false || Document.m_bIsBookPrintMode == true)
                                {
                                    if (bOnlyContents == false)
                                    {
                                        ((ItiRect)itiObj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                        itiObj2.Refresh();
                                    }
                                    else
                                        itiObj2.Refresh();
                                }
                            }
                            else if (itiObj2 is ItiCheck)
                            {
                                if (bIsTableConencted == false || Document.m_bIsBookPrintMode == true)
                                {
                                    if (bOnlyContents == false)
                                    {
                                        ((ItiCheck)itiObj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                        itiObj2.Refresh();
                                    }
                                    else
                                        itiObj2.Refresh();
                                }
                            }
                            else if (itiObj2 is ItiImage && (itiObj2 as ItiImage).IsLink == true)
                            {
                                if (bIsTableConencted == false || Document.m_bIsBookPrintMode == true)
                                {
                                    if (bOnlyContents == false)
                                    {
                                        ((ItiImage)itiObj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                        itiObj2.Refresh();
                                    }
                                    else
                                        itiObj2.Refresh();
                                }
                            }
                            else if (itiObj2 is ItiQRCode && (itiObj2 as ItiQRCode).IsLink == true)
                            {
                                if (bIsTableConencted == false || Document.m_bIsBookPrintMode == true)
                                {
                                    if (bOnlyContents == false)
                                    {
                                        ((ItiQRCode)itiObj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                                        itiObj2.Refresh();
                                    }
                                    else
                                        itiObj2.Refresh();
                                }
                            }
                        }
                    }
                }
            }
            // Setting NotRefreshProperty suppresses the property sheet update, but the workspace
            // is still always invalidated.
            if (NotRefreshProperty == false)
            {
                ShowProperty();
            }
            Workspace.Invalidate();
        }
    }
}
