/*
 * Table-menu handlers of the main form. They step the spread sheet's zoom through the preset
 * percentages in ItiTableView.m_nlistZoomTable, forward the table-link menu items to the matching
 * toolbar handlers, and push a chosen row index into the document's table objects and row-bound
 * drawing objects. Zoom state is shared through the static ItiTableView.m_nIdxZoomTable, which
 * both zoom handlers read and overwrite. The zoom combo box and tracker bar are kept in step after
 * every zoom change.
 */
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
using System.Linq;

namespace BelneTo
{
    // 메인폼
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region 표


        // 표 확대
        private void menuTableZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom is applied only when a document is open and the spread holds exactly one sheet.
            if (Document == null || SpreadMain.Sheets.Count != 1)
                return;

            // Picks the first preset above the current zoom percentage, which assumes an ascending
            // list. With presets 75, 100, 125 and a factor of 1.0, the percentage is 100, so index
            // 2 (125) is chosen. If no preset is larger, the previous index stays.
            for (int i = 0; i < ItiTableView.m_nlistZoomTable.Length; ++i)
            {
                if (ItiTableView.m_nlistZoomTable[i] > Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100))
                {
                    ItiTableView.m_nIdxZoomTable = i;
                    break;
                }
            }
            // Clamps the index into the list bounds, so a stale or out-of-range stored index
            // cannot break the lookups below.
            ItiTableView.m_nIdxZoomTable = Math.Max(0, Math.Min(ItiTableView.m_nIdxZoomTable, ItiTableView.m_nlistZoomTable.Length - 1));

            float fZoomValue = Convert.ToSingle(ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable]);
            // The preset is a percentage, while ZoomFactor is a ratio. For example, 125 becomes
            // 1.25.
            SpreadMain.ActiveSheet.ZoomFactor = (float)(fZoomValue / 100.0);

            // Shows the same preset in the combo box and the tracker bar, so both controls match
            // the sheet.
            ToolTableZoom.cmbBox.Text = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable] + "%";
            ToolTableTrackerBar.BarControl.Value = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable];

            // Zooming marks the document modified only when it has a background image.
            if (Document.BackgroundImage != null)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;
            }

            // Refreshes the toolbar state after the zoom change.
            UpdateToolStrip();
        }
        // 표 축소
        private void menuTableZoomOut_Click(object sender, EventArgs e)
        {
            if (Document == null || SpreadMain.Sheets.Count != 1)
                return;

            // Searches from the end for the last preset below the current percentage. With presets
            // 75, 100, 125 at 100%, index 0 (75) is chosen. If none is smaller, the previous index
            // stays.
            for (int i = ItiTableView.m_nlistZoomTable.Length - 1; i >= 0; --i)
            {
                if (ItiTableView.m_nlistZoomTable[i] < Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100))
                {
                    ItiTableView.m_nIdxZoomTable = i;
                    break;
                }
            }
            // Same clamp as in zoom-in, so reaching the smallest preset cannot go out of range.
            ItiTableView.m_nIdxZoomTable = Math.Max(0, Math.Min(ItiTableView.m_nIdxZoomTable, ItiTableView.m_nlistZoomTable.Length - 1));

            float fZoomValue = Convert.ToSingle(ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable]);
            SpreadMain.ActiveSheet.ZoomFactor = (float)(fZoomValue / 100.0);

            ToolTableZoom.cmbBox.Text = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable] + "%";
            ToolTableTrackerBar.BarControl.Value = ItiTableView.m_nlistZoomTable[ItiTableView.m_nIdxZoomTable];

            if (Document.BackgroundImage != null)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;
            }

            UpdateToolStrip();
        }
        // 표 연결
        private void menuTableLink_Click(object sender, EventArgs e)
        {
            // The menu item reuses the toolbar handler, so both entry points behave the same.
            toolStripTableLink_Click(sender, e);
        }
        // 표 연결 갱신
        private void menuTableLinkUpdate_Click(object sender, EventArgs e)
        {
            // Delegates to the toolbar refresh handler, like the link menu item above.
            toolStripTableRefresh_Click(sender, e);
        }

        /// <summary>
        /// Sets nRowIdx as the current data row. Table objects get it as BeginRow. The sheet's
        /// active row moves to it. Row-bound shapes get it as TableRowIndex, but only when no table
        /// object exists or the document is in book print mode.
        /// </summary>
        public void RestoreRowIndex(int nRowIdx)
        {
            bool bExist = false;
            ItiGroup group = null;
            bool bQRCodeExist = false;
            // First pass: bExist becomes true if any top-level object, or any direct member of a
            // top-level group, is an ItiTableLink or ItiLabelTable. The loop stops at the first
            // hit.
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

                if (bExist) break;
            }

            // Second pass: every table link and label table at the top level or directly inside a
            // group gets the new BeginRow. Groups nested deeper are not entered.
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

            // Moves the spread's active row only when a spread with an active sheet exists.
            if (SpreadMain != null && SpreadMain.ActiveSheet != null)
                SpreadMain.ActiveSheet.ActiveRowIndex = nRowIdx;

            // Third pass: rectangles, checks, and linked images and QR codes take the row as
            // TableRowIndex and are refreshed. Each continue skips the group check for an object
            // already handled.
            foreach (ItiDrawObject dobj in Document.m_listObjects)
            {
                if (dobj is ItiRect)
                {
                    // When a table object exists outside book print mode, these shapes keep their
                    // current row index.
                    if (bExist == false || Document.m_bIsBookPrintMode)
                    {
                        (dobj as ItiRect).TableRowIndex = nRowIdx;
                        dobj.Refresh();
                        continue;
                    }
                }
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
                // Only QR codes marked as links follow the row, and updating one sets
                // bQRCodeExist.
                if (dobj is ItiQRCode && (dobj as ItiQRCode).IsLink)
                {
                    if (bExist == false || Document.m_bIsBookPrintMode)
                    {
                        (dobj as ItiQRCode).TableRowIndex = nRowIdx;
                        dobj.Refresh();
                        bQRCodeExist = true;
                        continue;
                    }
                }

                // Applies the same rules to the direct members of each group.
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

            // The property view is reloaded only when a linked QR code was updated.
            if (bQRCodeExist)
            {
                RefreshProperty();
            }

            // Repaints the form so the new row values show.
            Refresh();
        }


        #endregion // 표
    }
}
