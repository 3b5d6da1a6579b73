using System;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using Itipro.extension;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using MagicLibrary;
using System.Linq;

namespace BelneTo
{
    // 메인폼
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region 표


        // 표 보기항목
        private void menuTableViewField_Click(object sender, EventArgs e)
        {
            if (Document == null || Document.m_itiTable == null)
                return;
            m_paneMain.Focus();

            // The current header flag is recorded before it is flipped, so the change can be
            // undone.
            Document.m_itiTable.AddAction(Document.m_itiTable.m_bSetHeader);
            Document.m_itiTable.SetHeader(!Document.m_itiTable.m_bSetHeader);
            _iti6document.IsModified = true;

            ItiTableLink tableLink = null;
            ItiLabelTable labelTable = null;
            ItiRect rect = null;
            ItiGroup group = null;

            Region region = new Region();

            // Only the first table link or label table is taken. The break inside a group leaves
            // only the inner loop, so the scan goes on and a later match can overwrite the one
            // found.
            foreach (ItiDrawObject dobj in Document.m_listObjects)
            {
                if (dobj is ItiTableLink)
                {
                    tableLink = dobj as ItiTableLink;
                    break;
                }
                else if (dobj is ItiLabelTable)
                {
                    labelTable = dobj as ItiLabelTable;
                    break;
                }
                else if (dobj is ItiGroup)
                {
                    foreach (ItiDrawObject dobjInGroup in (dobj as ItiGroup).m_listGroupObject)
                    {
                        if (dobjInGroup is ItiTableLink)
                        {
                            tableLink = dobjInGroup as ItiTableLink;
                            break;
                        }
                        else if (dobjInGroup is ItiLabelTable)
                        {
                            labelTable = dobjInGroup as ItiLabelTable;
                            break;
                        }
                    }
                }
            }

            // Text boxes bound to a table field (index of 0 or more) are redrawn, because showing
            // or hiding the header changes what they display.
            foreach (ItiDrawObject dobj in Document.m_listObjects)
            {
                if (dobj is ItiRect)
                {
                    rect = dobj as ItiRect;
                    if (rect.TableFieldIndex >= 0)
                    {
                        rect.Refresh();
                        rect.Invalidate();
                    }
                }

                if (dobj is ItiGroup)
                {
                    group = dobj as ItiGroup;

                    foreach (ItiDrawObject dobjInGroup in group.m_listGroupObject)
                    {
                        if (dobjInGroup is ItiRect)
                        {
                            rect = dobjInGroup as ItiRect;
                            if (rect.TableFieldIndex >= 0)
                            {
                                rect.Refresh();
                                rect.Invalidate();
                            }
                        }
                    }
                }
            }

            UpdateToolStrip();
            ShowProperty();

            if (tableLink == null && labelTable == null) return;

            // A selected table link takes priority over a label table. An unselected link only
            // gets the resize path when no label table was found.
            if (tableLink != null && tableLink.SetSelection)
                tableLink.BeginRow = tableLink.BeginRow;
            else if (labelTable != null)
                labelTable.BeginRow = labelTable.BeginRow;
            else if (tableLink != null)
            {
                // Rows the link spans beyond the spreadsheet's current row count are cut back to
                // that count. Example: 10 rows on a sheet of 6 rows become 6 rows, each
                // Region.Height / 6 tall.
                if (tableLink.m_nNumRows > ItiApp.MainFrame.GetSpread().Sheets[0].RowCount)
                {
                    // Keep the old count so the formula cells of the rows that are dropped can be
                    // cleared afterwards.
                    int nNumRows = tableLink.m_nNumRows;

                    tableLink.m_nNumRows = ItiApp.MainFrame.GetSpread().Sheets[0].RowCount;
                    // Every row gets the same height, and m_listHeight holds the running bottom
                    // edge. With a height of 120 over 6 rows the list is 20, 40, 60, 80, 100, 120.
                    float nRowHeight = tableLink.Region.Height / tableLink.m_nNumRows;
                    tableLink.m_listHeight.Clear();
                    for (int i = 0; i < tableLink.m_nNumRows; ++i)
                    {
                        tableLink.m_listHeight.Add((i + 1) * nRowHeight);
                    }
                    tableLink.RegulateItiRectCount();
                    tableLink.UpdateCellRegion(false);

                    // In command-line processing the main frame's sheet is not used, so the
                    // formula sheet comes from ItiApp instead.
                    SheetView sv = (!ItiApp.IsProcessCommandLine) ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;
                    // Only rows from the new count up to the old count are cleared. If the table
                    // did not shrink, this loop does not run.
                    for (int i = tableLink.m_nNumRows; i < nNumRows; ++i)
                    {
                        for (int j = 0; j < tableLink.m_listSelectOrder.Count; ++j)
                        {
                            try
                            {
                                // m_listSelectOrder holds 1-based column numbers, so 1 is
                                // subtracted to get the sheet column. The formula is cleared
                                // first, and then "0" is written as the value.
                                sv.SetFormula(i, tableLink.m_listSelectOrder[j] - 1, "");
                                sv.SetValue(i, tableLink.m_listSelectOrder[j] - 1, "0");
                            }
                            catch (Exception ex)
                            {
                                // One bad cell is logged and skipped, so the other dropped cells
                                // still get cleared.
                                ItiApp.WriteEVNETECLogFile(ex.ToString());
                            }
                        }
                    }
                }

                // Assigning BeginRow to itself makes the link re-apply its current start row after
                // the resize.
                tableLink.BeginRow = tableLink.BeginRow;
            }

            // This is reached only when at least one of the two was found, so the fallback to
            // labelTable is not null here.
            region.Union(tableLink != null ? tableLink.ClipRegion() : labelTable.ClipRegion());
            m_paneMain.Invalidate(region);
        }
        // 표 확대
        private void menuTableZoomIn_Click(object sender, EventArgs e)
        {
            if (Document == null || SpreadMain.Sheets.Count != 1)
                return;

            // Zoom in picks the first entry in m_nlistZoomTable that is larger than the current
            // percent. The scan assumes the list is in ascending order. If nothing is larger, the
            // index stays as it was and is then clamped.
            for (int i = 0; i < ItiTableView.m_nlistZoomTable.Length; ++i)
            {
                // The percent is rounded to a whole number, so a factor of 1.25 is compared as
                // 125.
                if (ItiTableView.m_nlistZoomTable[i] > Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100))
                {
                    ItiTableView.m_nIdxZoomTable = i;
                    break;
                }
            }
            // Clamp the index into the valid range, so an index left over from earlier still
            // points inside the list.
            ItiTableView.m_nIdxZoomTable = Math.Max(0, Math.Min(ItiTableView.m_nIdxZoomTable, ItiTableView.m_nlistZoomTable.Length - 1));

            float fZoomValue = Convert.ToSingle(ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable]);
            SpreadMain.ActiveSheet.ZoomFactor = (float)(fZoomValue / 100.0);

            m_toolTableZoom.cmbBox.Text = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable] + "%";
            ToolTableTrackerBar.BarControl.Value = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable];

            // Zooming marks the document as modified only when it has a background image.
            if (Document.BackgroundImage != null)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;
            }

            UpdateToolStrip();
        }
        // 표 축소
        private void menuTableZoomOut_Click(object sender, EventArgs e)
        {
            if (Document == null || SpreadMain.Sheets.Count != 1)
                return;

            // Zoom out scans from the end of the list and picks the last entry that is smaller
            // than the current percent.
            for (int i = ItiTableView.m_nlistZoomTable.Length - 1; i >= 0; --i)
            {
                if (ItiTableView.m_nlistZoomTable[i] < Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100))
                {
                    ItiTableView.m_nIdxZoomTable = i;
                    break;
                }
            }
            ItiTableView.m_nIdxZoomTable = Math.Max(0, Math.Min(ItiTableView.m_nIdxZoomTable, ItiTableView.m_nlistZoomTable.Length - 1));

            float fZoomValue = Convert.ToSingle(ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable]);
            SpreadMain.ActiveSheet.ZoomFactor = (float)(fZoomValue / 100.0);

            m_toolTableZoom.cmbBox.Text = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable] + "%";
            ToolTableTrackerBar.BarControl.Value = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable];

            if (Document.BackgroundImage != null)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;
            }

            UpdateToolStrip();
        }
        // 표 초기화
        private void menuTableInit_Click(object sender, EventArgs e)
        {
            if (!CanDoOperation(sender, false)) return;

            ItiDrawObject tableOrLabelObject = null;
            bool bTableObjectExist = false;
            bool bMsgAlready = false;
            // Each pass removes one table or label object, and the loop repeats until none is
            // left. Cancelling the first or the second prompt stops before the table is reset,
            // though objects removed by then stay removed.
            while ((tableOrLabelObject = isTableOrLabelObjectExist(true)) != null)
            {
                bTableObjectExist = true;

                // After the user has confirmed once, the remaining table objects are removed
                // without asking again.
                if (bMsgAlready)
                {
                    RemoveTableObject(tableOrLabelObject);
                    m_paneMain.Invalidate();
                    continue;
                }
                else
                {
                    if (MessageBox.Show((tableOrLabelObject is ItiLabelTable) ? BelneTo.Properties.Resources.MsgDeleteLabelObject : BelneTo.Properties.Resources.MsgDeleteTableLink, Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK)
                        return;
                    bMsgAlready = true;

                    if (MessageBox.Show(BelneTo.Properties.Resources.MsgConfirmTableInit, Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK)
                        return;

                    RemoveTableObject(tableOrLabelObject);
                    m_paneMain.Invalidate();
                }
            }

            // With no table objects present, the reset is still confirmed once.
            if (!bTableObjectExist && MessageBox.Show(BelneTo.Properties.Resources.MsgConfirmTableInit, Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;

            Document.m_itiTable.InitTable();

            View.m_itiCreateOption = ItiEnumCreateOption.select;

            bool bDrawSelection = false;
            foreach (ItiDrawObject dobj in Document.m_listObjects)
            {
                if (dobj is ItiRect)
                {
                    ItiRect rect = dobj as ItiRect;

                    if (rect.TextMode == ItiRectTextMode.Field)
                    {
                        // Clearing TableFieldIndex can change TextFormat, so the old format is
                        // saved and put back after the field link is cleared.
                        string stmp = rect.TextFormat;
                        rect.TableFieldIndex = -1;
                        rect.TextFormat = stmp;

                        if (rect.SetSelection)
                        {
                            bDrawSelection = true;
                        }
                    }
                    else if (rect.SetSelection)
                    {
                        bDrawSelection = true;
                    }
                }

                if (dobj is ItiCheck && dobj.SetSelection)
                {
                    bDrawSelection = true;
                }

                if (dobj is ItiImage && dobj.SetSelection)
                {
                    bDrawSelection = true;
                }

            }

            // The property panel is refreshed only when something is selected.
            if (bDrawSelection)
                ShowProperty();

            if (Document.BackgroundImage != null)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;
            }

            UpdateToolStrip();
        }
        // 표 연결
        private void menuTableLink_Click(object sender, EventArgs e)
        {
            toolStripTableLink_Click(sender, e);
        }
        // 표 연결 갱신
        private void menuTableLinkUpdate_Click(object sender, EventArgs e)
        {
            toolStripTableRefresh_Click(sender, e);
        }
        // 테두리 보기
        private void menuTableUseSeperator_Click(object sender, EventArgs e)
        {
            // Flip the stored border flag, then apply the new value to the table.
            Document.m_itiTable.m_bSetSeperator = !Document.m_itiTable.m_bSetSeperator;
            Document.m_itiTable.SetSeperator(Document.m_itiTable.m_bSetSeperator);

            UpdateToolStrip();
        }

        /// <summary>
        /// Moves every linked object to data row nRowIdx. Table links and label tables always take
        /// the new BeginRow.
        /// </summary>
        public void RestoreRowIndex(int nRowIdx)
        {
            bool bExist = false;
            ItiGroup group = null;
            bool bQRCodeExist = false;
            foreach (ItiDrawObject dobj in Document.m_listObjects)
            {
                if (dobj is ItiTableLink)
                {
                    bExist = true;
                }
                else if (dobj is ItiLabelTable)
                {
                    bExist = true;
                }

                if (dobj is ItiGroup)
                {
                    group = dobj as ItiGroup;
                    foreach (ItiDrawObject o in group.m_listGroupObject)
                    {
                        if (o is ItiTableLink)
                        {
                            bExist = true;
                            break;
                        }
                        else if (o is ItiLabelTable)
                        {
                            bExist = true;
                            break;
                        }
                    }
                }

                // The scan stops at the first top-level object that is, or contains, a table link
                // or label table.
                if (bExist) break;
            }

            foreach (ItiDrawObject dobj in Document.m_listObjects)
            {
                if (dobj is ItiTableLink)
                {
                    (dobj as ItiTableLink).BeginRow = nRowIdx;
                    continue;
                }
                else if (dobj is ItiLabelTable)
                {
                    (dobj as ItiLabelTable).BeginRow = nRowIdx;
                    continue;
                }
                else if (dobj is ItiGroup)
                {
                    foreach (ItiDrawObject o in (dobj as ItiGroup).m_listGroupObject)
                    {
                        if (o is ItiTableLink)
                        {
                            (o as ItiTableLink).BeginRow = nRowIdx;
                        }
                        else if (o is ItiLabelTable)
                        {
                            (o as ItiLabelTable).BeginRow = nRowIdx;
                        }
                    }
                }
            }

            // The active row of the spreadsheet is moved as well, when a sheet exists.
            if (SpreadMain != null && SpreadMain.ActiveSheet != null)
                SpreadMain.ActiveSheet.ActiveRowIndex = nRowIdx;

            foreach (ItiDrawObject dobj in Document.m_listObjects)
            {
                if (dobj is ItiRect)
                {
                    // Loose text, image, check and QR objects follow the row directly only when
                    // there is no table link or label table, or when book print mode is on.
                    // Otherwise they are left unchanged here.
                    if (bExist == false || Document.m_bIsBookPrintMode)
                    {
                        (dobj as ItiRect).TableRowIndex = nRowIdx;
                        dobj.Refresh();
                        continue;
                    }
                }
                // Images and QR codes follow the row only when they are linked. Check boxes always
                // follow it.
                if (dobj is ItiImage && (dobj as ItiImage).IsLink)
                {
                    if (bExist == false || Document.m_bIsBookPrintMode)
                    {
                        (dobj as ItiImage).TableRowIndex = nRowIdx;
                        dobj.Refresh();
                        continue;
                    }
                }
                if (dobj is ItiCheck)
                {
                    if (bExist == false || Document.m_bIsBookPrintMode)
                    {
                        (dobj as ItiCheck).TableRowIndex = nRowIdx;
                        dobj.Refresh();
                        continue;
                    }
                }
                if (dobj is ItiQRCode && (dobj as ItiQRCode).IsLink)
                {
                    if (bExist == false || Document.m_bIsBookPrintMode)
                    {
                        (dobj as ItiQRCode).TableRowIndex = nRowIdx;
                        dobj.Refresh();
                        // The property panel is refreshed only if a linked QR code was moved.
                        bQRCodeExist = true;
                        continue;
                    }
                }

                if (dobj is ItiGroup)
                {
                    foreach (ItiDrawObject o in (dobj as ItiGroup).m_listGroupObject)
                    {
                        if (o is ItiRect)
                        {
                            if (bExist == false || Document.m_bIsBookPrintMode)
                            {
                                (o as ItiRect).TableRowIndex = nRowIdx;
                                o.Refresh();
                                continue;
                            }
                        }
                        if (o is ItiImage && (o as ItiImage).IsLink)
                        {
                            if (bExist == false || Document.m_bIsBookPrintMode)
                            {
                                (o as ItiImage).TableRowIndex = nRowIdx;
                                o.Refresh();
                                continue;
                            }
                        }
                        if (o is ItiQRCode && (o as ItiQRCode).IsLink)
                        {
                            if (bExist == false || Document.m_bIsBookPrintMode)
                            {
                                (o as ItiQRCode).TableRowIndex = nRowIdx;
                                o.Refresh();
                                bQRCodeExist = true;
                                continue;
                            }
                        }
                        if (o is ItiCheck)
                        {
                            if (bExist == false || Document.m_bIsBookPrintMode)
                            {
                                (o as ItiCheck).TableRowIndex = nRowIdx;
                                o.Refresh();
                            }
                        }
                    }
                }
            }

            if (bQRCodeExist)
            {
                RefreshProperty();
            }

            Refresh();
        }

        /// <summary>
        /// Redraws every text box in formula mode, including those one level inside groups. Only
        /// the union of their clip regions is invalidated.
        /// </summary>
        public void FormulaRefresh()
        {
            Region region = new Region();
            foreach (ItiDrawObject dobj in Document.m_listObjects)
            {
                if (dobj is ItiRect)
                {
                    ItiRect rect = dobj as ItiRect;
                    if (rect.TextMode == ItiRectTextMode.Formula)
                    {
                        rect.Refresh();
                        region.Union(rect.ClipRegion());
                    }
                }
                else if (dobj is ItiGroup)
                {
                    foreach (ItiDrawObject o in (dobj as ItiGroup).m_listGroupObject)
                    {
                        ItiRect rect = o as ItiRect;
                        // The as-cast gives null for other object types, and the is check comes
                        // first so TextMode is never read on null.
                        if (o is ItiRect && rect.TextMode == ItiRectTextMode.Formula)
                        {
                            rect.Refresh();
                            region.Union(rect.ClipRegion());
                        }
                    }
                }
            }

            m_paneMain.Invalidate(region);
        }

        #endregion // 표
    }
}
