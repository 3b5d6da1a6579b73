/*
 * Starts a new table in the current document from the row and column counts chosen in a dialog,
 * and reports whether the document holds linked images. Before the table is rebuilt, the main
 * spread's active sheet is cloned into the print spread as a backup. If the rebuild fails, that
 * clone is copied back into the main spread and the method returns early. Either way the print
 * spread is emptied and a garbage collection is forced. Only a successful run or a missing table
 * reaches the final steps, which clear the table's data-link settings and refresh the toolbar,
 * table pane and screen layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Timers;
using System.Resources;
using System.Media;
using System.Xml.Linq;
using Microsoft.Win32;


using File = System.IO.File;
using Itipro.extension;
using QRCoder;
using Jalrelin.resources;
using Itipro.dialogs;
using BelneTo.Objects;
using Resources = BelneTo.Properties.Resources;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        #region General Events
        #endregion //General Environment Events

        #region Tableboard Events
        /// <summary>
        /// Private methods
        /// </summary>
        #region Event Objects of Middle Panel
        private bool IsLinkedImgObjectExists()
        {
            // The first match returns true at once. Images nested in a group are found only if
            // they are direct members of a top-level group; a group inside a group is not
            // searched.
            foreach (ItiDrawObject Obj in Document.m_listObjects)
            {
                if (Obj is ItiImage && ((ItiImage)Obj).IsLink == true)
                {
                    return true;
                }
                else if (Obj is ItiGroup)
                {
                    foreach (ItiDrawObject obj in ((ItiGroup)Obj).m_listGroupObject)
                        if (obj is ItiImage && ((ItiImage)obj).IsLink == true)
                        {
                            return true;
                        }
                }
            }
            return false;
        }
        #endregion
        #region Event Objects of Table Toolbox
        /// <summary>
        /// The handler returns at once when CanDoOperation refuses, or when the user closes the
        /// new-table dialog without OK.
        /// </summary>
        private void toolStripTableNew_Click(Object sender, EventArgs e)
        {
            if (!CanDoOperation(sender, false))
            {
                return;
            }
            if (Document != null && Document.m_itiTable != null)
            {
                BelneTo.PropSheet.TableView.ItiNewTableDlg NewTable = new BelneTo.PropSheet.TableView.ItiNewTableDlg();
                if (NewTable.ShowDialog(ItiApp.MainFrame) != DialogResult.OK)
                {
                    return;
                }
                Int32 nColumns = Convert.ToInt32(NewTable.numericUpDownNColumns.Value);
                Int32 nRows = Convert.ToInt32(NewTable.numericUpDownNRows.Value);
                // A non-null result from isTableOrLabelObjectExist counts as an existing table or
                // label object.
                bool ExistLblTableObj = isTableOrLabelObjectExist(false) != null;
                // The sheet's ColumnCount minus one sets the fewest columns allowed while such
                // objects exist. For example, a sheet with ColumnCount 6 and a request for 3
                // columns shows the notice and raises the request to 5.
                if (ExistLblTableObj && ItiApp.MainFrame.Document.m_itiTable.m_sheet != null
                    && nColumns < ItiApp.MainFrame.Document.m_itiTable.m_sheet.ColumnCount - 1)
                {
                    MessageBox.Show(Resources.ConfirmAddColumn, Application.ProductName,
                        MessageBoxButtons.OK);
                    nColumns = ItiApp.MainFrame.Document.m_itiTable.m_sheet.ColumnCount - 1;
                }
                isTableOrLabelObjectExist(false);
                // The print spread is emptied so the clone below is its only sheet, which the
                // failure path restores from.
                SpreadForPrint.Sheets.Clear();
                if (SpreadMain.Sheets.Count > 0)
                {
                    SpreadForPrint.Sheets.Add(SpreadMain.ActiveSheet.Clone());
                }
                // When NewTable reports failure, the main spread is rebuilt from the backup clone
                // and the method returns. The data-link fields below then keep their old values.
                if (!Document.m_itiTable.NewTable(nColumns, nRows))
                {
                    try
                    {
                        if (SpreadMain.Sheets.Count > 0)
                        {
                            // Rows are removed before ResetControl; any exception here is logged
                            // and does not stop the restore.
                            SpreadMain.Sheets[0].RemoveRows(0, SpreadMain.Sheets[0].Rows.Count);
                        }
                    }
                    catch (System.Exception er1)
                    {
                        ItiApp.WriteBJYLogFile(er1.ToString());
                    }
                    SpreadMain.ResetControl();
                    if (SpreadForPrint.Sheets.Count > 0)
                    {
                        // The restored sheet is shown with no tab strip and no split boxes, and
                        // the spread is made visible again.
                        SpreadMain.Sheets.Add(SpreadForPrint.ActiveSheet.Clone());
                        SpreadMain.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
                        SpreadMain.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
                        SpreadMain.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
                        SpreadMain.Visible = true;
                    }
                    try
                    {
                        if (SpreadForPrint.Sheets.Count > 0)
                        {
                            SpreadForPrint.Sheets[0].RemoveRows(0, SpreadForPrint.Sheets[0].Rows.Count);
                        }
                    }
                    catch (System.Exception er1)
                    {
                        ItiApp.WriteBJYLogFile(er1.ToString());
                    }
                    // The backup is dropped on both paths, so the print spread holds no sheet once
                    // this handler finishes.
                    SpreadForPrint.Sheets.Clear();
                    GC.Collect();
                    return;
                }
                try
                {
                    if (SpreadForPrint.Sheets.Count > 0)
                    {
                        SpreadForPrint.Sheets[0].RemoveRows(0, SpreadForPrint.Sheets[0].Rows.Count);
                    }
                }
                catch (System.Exception er1)
                {
                    ItiApp.WriteBJYLogFile(er1.ToString());
                }
                // On success the zoom combo is set to its fourth entry before objects are redrawn
                // from the new table.
                ToolTableZoom.cmbBox.SelectedIndex = 3;
                SpreadForPrint.Sheets.Clear();
                GC.Collect();
                RefreshObjects(false); 
            }
            // These lines also run when Document or its table is null, because they sit outside
            // the block above. The new table starts with no linked data source, and -1 marks that
            // no linked sheet is chosen.
            Document.m_itiTable.m_bTableDataLinked = false;
            Document.m_itiTable.m_szTableDataLinkPath = "";
            Document.m_itiTable.m_nTableDataLinkSheet = -1;
            ShowStartUpDlg(false);
            if (Document.BackgroundImage != null)
            {
                // modify flag
                ItiApp.MainFrame._iti6document.IsModified = true;
            }
            UpdateToolStrip();
            ShowTablePane();
            ItiApp.MainFrame.ResizeBackScreen(ItiApp.MainFrame, new EventArgs());
            // A zero-length selection at position 0 leaves the zoom combo's text unselected after
            // the layout refresh.
            ToolTableZoom.cmbBox.Select(0, 0);
           }



        #endregion
        #region Table ZoomPanel events


        #endregion
        #endregion
        #region sub events
        #region event of Workspace
        #region Drag and Drop objects
        #endregion
        #region events of spread
        #endregion
        #endregion
        #endregion
    }
}
