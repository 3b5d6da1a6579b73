/*
 * Handles the table's row and cell context menus, the Window menu's pane layouts and the startup
 * dialog flow of the main window. Row delete, clear and cut first record an undo action in
 * Document.m_itiTable and then change SpreadMain. Afterwards they redraw the figures, return focus
 * to the spread, and mark the document modified when a background image is loaded. Clearing never
 * touches column 0: the selection is narrowed to start at column 1, and the cell menu disables
 * editing when the selection starts there or the table data is linked. The Window menu handlers
 * rearrange the two panels of ContainerAll and resize the background screen, and the startup
 * handlers route the dialog's choice to file or image loading and reset NewMode.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Crownwood.Magic.Menus;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Win32;
using BelneTo;
using BelneTo.MainClasses;
using BelneTo.Properties;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.Extension;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;
using System.Data;
using BelneTo.Objects;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region EventHandlers

        /// <summary>
        /// Deletes rows. When the first selection covers entire rows (its column and column count
        /// are -1), every selected row is removed; otherwise only the row at nRowIdx is. Example:
        /// Row 3 with RowCount 2 removes rows 3 and 4, and the undo entry names the same block. A
        /// negative nRowIdx makes the handler do nothing, and nRowIdx is set back to -1 at the end,
        /// so a later click needs a fresh row index.
        /// </summary>
        private void contextRowDelete_Click(object sender, EventArgs e)
        {
            if (nRowIdx >= 0)
            {
                FarPoint.Win.Spread.Model.CellRange range = SpreadMain.ActiveSheet.GetSelection(0);

                if (range.Column == -1 && range.ColumnCount == -1 && range.Row != -1 && range.RowCount != -1)
                {
                    FarPoint.Win.Spread.Model.CellRange range2 = new FarPoint.Win.Spread.Model.CellRange(range.Row, -1, range.RowCount, -1);
                    // The DeleteRows action is added before Rows.Remove, while those row indexes
                    // still refer to the rows being deleted.
                    Document.m_itiTable.AddAction(range2, ItiUnRedoAction.DeleteRows);

                    SpreadMain.ActiveSheet.Rows.Remove(range.Row, range.RowCount);
                    SpreadMain.ActiveSheet.ClearSelection();
                }
                else
                {
                    // Any other selection shape deletes just the one row at nRowIdx, whatever
                    // cells are selected.
                    FarPoint.Win.Spread.Model.CellRange range2 = new FarPoint.Win.Spread.Model.CellRange(nRowIdx, -1, 1, -1);
                    Document.m_itiTable.AddAction(range2, ItiUnRedoAction.DeleteRows);

                    SpreadMain.ActiveSheet.Rows.Remove(nRowIdx, 1);
                    SpreadMain.ActiveSheet.ClearSelection();
                }

                if (Document.BackgroundImage != null)
                {
                    ItiApp.MainFrame._iti6document.IsModified = true;   //要因5-b
                }

                ItiApp.MainFrame.UpdateToolStrip();

                // The figures are redrawn and the property display is refreshed after the row
                // count has changed.
                ItiApp.MainFrame.RefreshObjects(false);
                ShowProperty();

                SpreadMain.Focus();

                nRowIdx = -1;

            }
        }

        /// <summary>
        /// Clears cell contents without removing rows. It narrows the selection away from column 0,
        /// then feeds a Delete key press to the table. Example: Row 2, Column 0, RowCount 3,
        /// ColumnCount 3 becomes Row 2, Column 1, RowCount 3, ColumnCount 2, so columns 1 and 2 of
        /// rows 2 to 4 are cleared.
        /// </summary>
        private void contextRowClear_Click(object sender, EventArgs e)
        {
            if (nRowIdx >= 0)
            {
                FarPoint.Win.Spread.Model.CellRange range = SpreadMain.ActiveSheet.GetSelection(0);
                if (range == null)
                    return;
                // The undo entry is taken from the original selection, before it is narrowed
                // below.
                Document.m_itiTable.AddAction(range);

                // For a whole-row selection, the rows are reselected from column 1 through the
                // last column; with 5 columns this is AddSelection(row, 1, rowCount, 4).
                if (range.Column == -1 || range.ColumnCount == -1)
                {
                    SpreadMain.ActiveSheet.ClearSelection();
                    SpreadMain.ActiveSheet.AddSelection(range.Row, 1, range.RowCount, SpreadMain.ActiveSheet.ColumnCount - 1);
                }
                else
                {
                    // When only column 0 is selected, there is nothing to clear, so only the
                    // selection is dropped.
                    if (range.Column == 0 && range.ColumnCount == 1)
                    {
                        SpreadMain.ActiveSheet.ClearSelection();
                        return;
                    }
                    else if (range.Column == 0 && range.ColumnCount > 1)
                    {
                        SpreadMain.ActiveSheet.ClearSelection();
                        SpreadMain.ActiveSheet.AddSelection(range.Row, 1, range.RowCount, range.ColumnCount - 1);
                    }
                }

                // セルをデリートキー
                KeyEventArgs k = new KeyEventArgs(Keys.Delete);
                // The synthetic Delete key runs the table's own key handling on the narrowed
                // selection.
                Document.m_itiTable.KeyDown(k);

                // 図形の再描画
                RefreshObjects(false);

                // スプレッドにフォーカスを戻す
                SpreadMain.Focus();

                if (Document.BackgroundImage != null)
                {
                    ItiApp.MainFrame._iti6document.IsModified = true;   //要因5-b

                }
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        /// <summary>
        /// Uses the same narrowing and Delete-key clearing as contextRowClear_Click, preceded by a
        /// clipboard copy. Unlike the clear handler, it does not check nRowIdx.
        /// </summary>
        private void contextRowCut_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.Model.CellRange range = SpreadMain.ActiveSheet.GetSelection(0);

            if (range == null)
                return;

            Document.m_itiTable.AddAction(range);

            // The copy is made before the selection is narrowed, so the clipboard receives the
            // original range, including column 0 when it was selected.
            SpreadMain.ActiveSheet.ClipboardCopy();

            if (range.Column == -1 || range.ColumnCount == -1)
            {
                SpreadMain.ActiveSheet.ClearSelection();
                SpreadMain.ActiveSheet.AddSelection(range.Row, 1, range.RowCount, SpreadMain.ActiveSheet.ColumnCount - 1);
            }
            else
            {
                // When only column 0 is selected, the copy has already been made, but no cells are
                // cleared.
                if (range.Column == 0 && range.ColumnCount == 1)
                {
                    SpreadMain.ActiveSheet.ClearSelection();
                    return;
                }
                else if (range.Column == 0 && range.ColumnCount > 1)
                {
                    SpreadMain.ActiveSheet.ClearSelection();
                    SpreadMain.ActiveSheet.AddSelection(range.Row, 1, range.RowCount, range.ColumnCount - 1);
                }
            }

            // セルをデリートキー
            KeyEventArgs k = new KeyEventArgs(Keys.Delete);
            Document.m_itiTable.KeyDown(k);

            // 図形の再描画
            RefreshObjects(false);

            // スプレッドにフォーカスを戻す
            SpreadMain.Focus();

            if (Document.BackgroundImage != null)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;   //要因5-b
            }
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Sets up the cell menu just before it opens. A sheet with fewer than two columns cancels
        /// the menu, since only column 0 would exist.
        /// </summary>
        private void contextTableCell_Opening(object sender, CancelEventArgs e)
        {
            if (SpreadMain.ActiveSheet.ColumnCount < 2)
            {
                e.Cancel = true;
                return;
            }

            // 選択範囲チェック
            FarPoint.Win.Spread.Model.CellRange range = SpreadMain.ActiveSheet.GetSelection(0);


            // クリップボードチェック
            DataObject d = (DataObject)Clipboard.GetDataObject();
            // Paste is offered only when the clipboard holds CellInfoRange data.
            bool bPasteEnabled = d != null && d.GetDataPresent(typeof(CellInfoRange));

            // アンドゥ／リドゥチェック
            contextCellUndo.Enabled = Document.m_itiTable.CanUndo();
            contextCellRedo.Enabled = Document.m_itiTable.CanRedo();

            // An enabled undo or redo entry gets its pending action's name appended after " -"; a
            // disabled one keeps the bare label.
            contextCellUndo.Text = contextCellUndo.Enabled ? "元に戻す(&U) -" + Document.m_itiTable.GetUndoActionName() : "元に戻す(&U)";
            contextCellRedo.Text = contextCellRedo.Enabled ? "繰り返す(&R) -" + Document.m_itiTable.GetRedoActionName() : "繰り返す(&R)";
            contextCellPaste.Enabled = bPasteEnabled;

            // A selection starting at column 0 disables copy, cut and clear, and overrides the
            // paste state set just above; undo and redo are left as they are.
            if (range.Column == 0)
            {
                contextCellCopy.Enabled = false;
                contextCellPaste.Enabled = false;
                contextCellCut.Enabled = false;
                contextCellClear.Enabled = false;
            }
            else
            {
                contextCellCopy.Enabled = true;
                contextCellCut.Enabled = true;
                contextCellClear.Enabled = true;
            }

            // Linked table data overrides everything set above: all six entries are disabled,
            // including undo and redo.
            if (Document.m_itiTable.m_bTableDataLinked)
            {
                contextCellUndo.Enabled = false;
                contextCellRedo.Enabled = false;
                contextCellCopy.Enabled = false;
                contextCellPaste.Enabled = false;
                contextCellCut.Enabled = false;
                contextCellClear.Enabled = false;
            }
            
        }






        /// <summary>
        /// Reapplies the next redo action, then redraws the figures and returns focus as the edit
        /// handlers do. The modified flag is set only when a background image is loaded.
        /// </summary>
        private void contextCellRedo_Click(object sender, EventArgs e)
        {
            Document.m_itiTable.Redo();

            // 図形の再描画
            RefreshObjects(false);

            // スプレッドにフォーカスを戻す
            SpreadMain.Focus();

            if (Document.BackgroundImage != null)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;   //要因5-b

            }


        }

        #region LostFocus GotFocus

        private void fpSpread_GotFocus(object sender, EventArgs e)
        {
            bIsTablePanelFocused = true;
        }

        /// <summary>
        /// While IsLoading is set, losing focus leaves bIsTablePanelFocused unchanged, so focus
        /// changes during loading do not clear it.
        /// </summary>
        private void fpSpread_LostFocus(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            bIsTablePanelFocused = false;
        }
        #endregion

        #endregion

        #region menuHandler

        /// <summary>
        /// Shows only panel 1 of ContainerAll: panel 1 is uncollapsed first, then panel 2 is
        /// collapsed, and the background screen is resized to the new area.
        /// </summary>
        private void menuWindowObjectView_Click(object sender, EventArgs e)
        {
            ContainerAll.Panel1Collapsed = false;
            Splitter.Invalidate();
            ContainerAll.Panel2Collapsed = true;

            ResizeBackScreen(sender, e);

            UpdateToolStrip();

        }

        private void menuWindowTable_Click(object sender, EventArgs e)
        {
            // When the table container sits outside the splitter in its own form, that form is
            // closed before the panels are rearranged.
            if (ContainerTable.Parent is SplitterPanel == false)
            {
                (ContainerTable.Parent as Form).Close();
            }

            // The page's layout waits until panel 1 has its minimum size: showing panel 2 first
            // gives back the distance from before it was collapsed.
            LayoutPane.SuspendLayout();
            ContainerAll.Panel2Collapsed = false;
            ContainerAll.Panel1Collapsed = false;
            // Setting the splitter distance to Panel1MinSize gives panel 2 all the room that panel
            // 1 can spare.
            ContainerAll.SplitterDistance = ContainerAll.Panel1MinSize;
            LayoutPane.ResumeLayout();
            Splitter.Invalidate();

            ResizeBackScreen(sender, e);
            UpdateToolStrip();
        }


        public void menuWindowBoth_Click(object sender, EventArgs e)
        {
            if (ContainerTable.Parent is SplitterPanel == false)
            {
                (ContainerTable.Parent as Form).Close();
            }

            ContainerAll.Panel2Collapsed = false;
            ContainerAll.Panel1Collapsed = false;
            // Restores the splitter position saved in ItiRegistry.AutoValue, instead of the
            // minimum that menuWindowTable_Click uses.
            ContainerAll.SplitterDistance = ItiRegistry.AutoValue.SplitterDistance;
            Splitter.Invalidate();

            m_bIsTablePanelDocked = false;
            ResizeBackScreen(sender, e);
            UpdateToolStrip();
        }




        /// <summary>
        /// Carries out the choice made in the startup dialog. For FileOpen, an empty filename goes
        /// through menuFileOpen_Click to prompt for a file; any other name is opened directly, and
        /// the startup dialog is closed only if that load produced a background image.
        /// </summary>
        public void ProcessReqireOfStartUpDlg(ItiStartUpReqire require, String filename, bool bNotShowNext)
        {
            switch (require)
            {
                case ItiStartUpReqire.FileOpen:
                    if (filename == String.Empty)
                    {
                        menuFileOpen_Click(this, new EventArgs());
                    }
                    else
                    {
                        OpenFile(filename, null);
                        if (Document.BackgroundImage != null)
                        {
                            ShowStartUpDlg(false);
                        }
                    }
                    break;
                case ItiStartUpReqire.ImageFromFile:
                    {
                        menuBackgroundFromFile_Click(this, new EventArgs());
                    }
                    break;
                case ItiStartUpReqire.ImageFromScanner:
                    toolStripBackgroundFromScanner_Click(this, new EventArgs());
                    break;
                case ItiStartUpReqire.ClosedByUser:
                    UpdateToolStrip();
                    break;
                default:
                    break;
            }

            // Whatever the choice, a loaded background image brings back the document's ruler
            // setting and refreshes the tool strip.
            if (Document != null && Document.BackgroundImage != null)
            {
                ShowRuler(Document.m_bIsRulerOn);
                UpdateToolStrip();
            }

            // NewMode is reset on every path, so a dialog created later gets UpdateMode(0) unless
            // NewMode changes again.
            NewMode = 0;
        }

        /// <summary>
        /// Shows or closes the modeless startup dialog. Showing is refused, and any open dialog is
        /// closed, once a document with a background image or any spread sheet exists. When the
        /// registry's ShowStartUpDialog is off, the method returns unless m_bIsShowStartDialog is
        /// set. Closing clears m_bIsShowStartDialog only when a dialog existed; with none, it only
        /// resets NewMode.
        /// </summary>
        private void ShowStartUpDlg(bool bShow)
        {
            if (bShow)
            {
                if (Document != null && Document.BackgroundImage != null || SpreadMain.Sheets.Count > 0)
                {
                    ShowStartUpDlg(false);
                    return;
                }

                if (ItiRegistry.AutoValue.ShowStartUpDialog == false)
                {
                    NewMode = 0;
                    if (!m_bIsShowStartDialog)
                    {
                        return;
                    }
                }

                // A dialog that was closed no longer reports Created, so a new one is built and
                // given the current NewMode; an existing dialog keeps its mode.
                if (startupdlg == null || startupdlg.Created == false)
                {
                    startupdlg = new StartUpDialog();
                    startupdlg.UpdateMode(NewMode);
                }

                if (!startupdlg.Visible)
                {
                    startupdlg.Show(this);

                    // In mode 0, whichever of form_property, form_view_fixsub and
                    // form_view_objects exist are hidden once the dialog is shown.
                    if (NewMode == 0)
                    {
                        if (form_property != null)
                        {
                            form_property.Hide();
                        }

                        if (form_view_fixsub != null)
                        {
                            form_view_fixsub.Hide();
                        }

                        if (form_view_objects != null)
                        {
                            form_view_objects.Hide();
                        }
                    }
                }
            }
            else
            {
                if (startupdlg != null)
                {
                    startupdlg.Close();
                    startupdlg = null;
                }
                else
                {
                    NewMode = 0;
                    return;
                }

                m_bIsShowStartDialog = false;
            }
        }



        #region File

        #region Print

        /// <summary>
        /// These are the standard Win32 message identifiers for left button down and left button
        /// up, plus WM_USER, the first value of the application-defined message range.
        /// </summary>
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_USER = 0x0400;




        #endregion

        #endregion
        #endregion
    }
}
