using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Crownwood.Magic.Commands;
using Crownwood.Magic.Docking;
using Crownwood.Magic.Menus;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Win32;
using BelneTo;
using BelneTo.MainClasses;
using BelneTo.Properties;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.PropSheet.RibbonBar;
using BelneTo.PropSheet.RibbonBar.MutipleObject;
using BelneTo.PropSheet.RibbonBar.SingleObject;
using BelneTo.PropSheet.RibbonBar.SingleObject.Objects;
using BelneTo.PrintPreview;
using BelneTo.Extension;
using FarPoint.Win.Spread.Model;
using bjymodel = BelneTo.ItiUserAccessData.BJY_model;
using FarPoint.Win.Spread;
using System.Data;
using BelneTo.Dialog.Exit;
using BelneTo.Dialog.User_Access;
using BelneTo.Objects;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region EventHandlers

        private void contextRowDelete_Click(object sender, EventArgs e)
        {
            if (nRowIdx >= 0)
            {
                FarPoint.Win.Spread.Model.CellRange range = SpreadMain.ActiveSheet.GetSelection(0);

                // A selection with Column and ColumnCount both -1 and a real row span means whole
                // rows were picked; all of them are deleted, otherwise only the row under nRowIdx
                // is removed.
                if (range.Column == -1 && range.ColumnCount == -1 && range.Row != -1 && range.RowCount != -1)
                {
                    FarPoint.Win.Spread.Model.CellRange range2 = new FarPoint.Win.Spread.Model.CellRange(range.Row, -1, range.RowCount, -1);
                    // The action is recorded before Rows.Remove so the rows still exist when the
                    // undo data is captured; swapping the order would store the rows that moved
                    // up.
                    Document.m_itiTable.AddAction(range2, ItiUnRedoAction.DeleteRows);

                    SpreadMain.ActiveSheet.Rows.Remove(range.Row, range.RowCount);
                    SpreadMain.ActiveSheet.ClearSelection();
                }
                else
                {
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

                ItiApp.MainFrame.RefreshObjects(false);
                ShowProperty();

                SpreadMain.Focus();

                // Resetting to -1 makes a second click without a new right-click do nothing,
                // because every row handler requires nRowIdx >= 0.
                nRowIdx = -1;

            }
        }

        private void contextRowClear_Click(object sender, EventArgs e)
        {
            if (nRowIdx >= 0)
            {
                FarPoint.Win.Spread.Model.CellRange range = SpreadMain.ActiveSheet.GetSelection(0);
                if (range == null)
                    return;
                // The undo entry covers the original selection, including column 0, even though
                // the selection is narrowed below before clearing.
                Document.m_itiTable.AddAction(range);

                // Column 0 holds the key cells and is never cleared. A whole-row selection is
                // swapped for columns 1 to the end, so with 5 columns it becomes columns 1..4.
                if (range.Column == -1 || range.ColumnCount == -1)
                {
                    SpreadMain.ActiveSheet.ClearSelection();
                    SpreadMain.ActiveSheet.AddSelection(range.Row, 1, range.RowCount, SpreadMain.ActiveSheet.ColumnCount - 1);
                }
                else
                {
                    // Only column 0 is selected, so nothing may be cleared. The undo entry added
                    // above stays recorded anyway.
                    if (range.Column == 0 && range.ColumnCount == 1)
                    {
                        SpreadMain.ActiveSheet.ClearSelection();
                        return;
                    }
                    else if (range.Column == 0 && range.ColumnCount > 1)
                    {
                        SpreadMain.ActiveSheet.ClearSelection();
                        // The selection starts at column 0 and is shifted to start at 1, one
                        // column narrower. For example, columns 0..3 become 1..3.
                        SpreadMain.ActiveSheet.AddSelection(range.Row, 1, range.RowCount, range.ColumnCount - 1);
                    }
                }

                // セルをデリートキー
                KeyEventArgs k = new KeyEventArgs(Keys.Delete);
                // The clear goes through the table's Delete-key handling instead of the sheet, so
                // it follows the same path as a real Delete keypress on the narrowed selection.
                Document.m_itiTable.KeyDown(k);

                // 図形の再描画
                RefreshObjects(false);

                // スプレッドにフォーカスを戻す
                SpreadMain.Focus();

                // The modified flag is set only when a background image is loaded; with no sheet
                // image the edit leaves the document unmarked.
                if (Document.BackgroundImage != null)
                {
                    ItiApp.MainFrame._iti6document.IsModified = true;   //要因5-b

                }
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        /// <summary>
        /// The selection is copied to the clipboard first, including column 0; the clear that
        /// follows still leaves column 0 untouched.
        /// </summary>
        private void contextRowCut_Click(object sender, EventArgs e)
        {
            FarPoint.Win.Spread.Model.CellRange range = SpreadMain.ActiveSheet.GetSelection(0);

            if (range == null)
                return;

            Document.m_itiTable.AddAction(range);

            // ClipboardCopy runs while the original selection is still in place, before the
            // selection is narrowed to skip column 0.
            SpreadMain.ActiveSheet.ClipboardCopy();

            if (range.Column == -1 || range.ColumnCount == -1)
            {
                SpreadMain.ActiveSheet.ClearSelection();
                SpreadMain.ActiveSheet.AddSelection(range.Row, 1, range.RowCount, SpreadMain.ActiveSheet.ColumnCount - 1);
            }
            else
            {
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
        /// Menu states are rebuilt on every opening. A sheet with fewer than 2 columns has only the
        /// key column, so the menu is not shown at all.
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
            // Paste is offered only when the clipboard holds a Spread CellInfoRange, meaning data
            // copied from a sheet; plain text does not enable it.
            bool bPasteEnabled = d.GetDataPresent(typeof(CellInfoRange));

            // アンドゥ／リドゥチェック
            contextCellUndo.Enabled = Document.m_itiTable.CanUndo();
            contextCellRedo.Enabled = Document.m_itiTable.CanRedo();

            contextCellUndo.Text = contextCellUndo.Enabled ? "元に戻す(&U) -" + Document.m_itiTable.GetUndoActionName() : "元に戻す(&U)";
            contextCellRedo.Text = contextCellRedo.Enabled ? "繰り返す(&R) -" + Document.m_itiTable.GetRedoActionName() : "繰り返す(&R)";
            contextCellPaste.Enabled = bPasteEnabled;

            // When the first selection starts at column 0, every editing item is disabled. Undo
            // and redo stay as set above.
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

            // A linked table turns off every editing item, overriding all the earlier settings, so
            // this check must stay last.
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

        private void contextCellCopy_Click(object sender, EventArgs e)
        {
            // 選択範囲にヘッダーが含まれていたら処理をしない
            bool bHeaderSelected = false;

            CellRange[] arangetest = SpreadMain.ActiveSheet.GetSelections();
            foreach (CellRange r in arangetest)
            {
                // The condition is true when a range starts at column 0 or is whole-row (-1), for
                // example Column -1 with ColumnCount -1 gives -2 <= 0... that case is false;
                // Column -1 with ColumnCount 1 or more is true.
                if (r.Column <= 0 && 0 <= r.Column + r.ColumnCount)
                {
                    bHeaderSelected = true;
                    break;
                }
            }
            if (bHeaderSelected)
            {
                return;
            }

            CellRange[] arange = SpreadMain.ActiveSheet.GetSelections();

            // An empty selection gives nothing to copy.
            if (arange.Length < 1)
            {
                return;
            }
            int nRow = arange[0].Row;
            int nColumn = arange[0].Column;
            int nRowCount = arange[0].RowCount;
            int nColumnCount = arange[0].ColumnCount;

            // 行全体を選択したら、RowCount==-1となるので、その時は直下に貼り付けできるように
            // 行高は選択していない状態にする
            if (nRowCount == -1)
            {
                // RowCount -1 means whole columns are selected. The copy then spans rows
                // 0..Rows.Count-1, so for 20 rows the range becomes rows 0..19.
                nRow = 0;
                nRowCount = SpreadMain.ActiveSheet.Rows.Count;
            }

            SpreadMain.ActiveSheet.ClipboardCopy(new FarPoint.Win.Spread.Model.CellRange(nRow, nColumn, nRowCount, nColumnCount));

            // 図形の再描画
            RefreshObjects(false);

            // スプレッドにフォーカスを戻す
            SpreadMain.Focus();
        }

        private void contextCellPaste_Click(object sender, EventArgs e)
        {
            DataObject d2 = Clipboard.GetDataObject() as DataObject;

            if (d2 == null)
            {
                return;
            }

            FarPoint.Win.Spread.CellInfoRange rangeClip = (FarPoint.Win.Spread.CellInfoRange)d2.GetData(typeof(FarPoint.Win.Spread.CellInfoRange));

            if (rangeClip == null)
            {
                return;
            }

            // The undo range is anchored at the active cell and sized to the clipboard block, for
            // example a 3x2 block pasted at (5,1) covers rows 5..7 and columns 1..2.
            FarPoint.Win.Spread.Model.CellRange range1 = new FarPoint.Win.Spread.Model.CellRange(SpreadMain.ActiveSheet.ActiveRowIndex, SpreadMain.ActiveSheet.ActiveColumnIndex, rangeClip.RowCount, rangeClip.ColumnCount);

            // 選択範囲チェック
            FarPoint.Win.Spread.Model.CellRange rangeSelect = SpreadMain.ActiveSheet.GetSelection(0);

            // 表の主になるセルを選択したら、ヘッダにペーストしたと認識されるので禁止する。
            if (rangeSelect.Column == 0 || rangeSelect.Column != -1 && rangeClip.RowHeader != null)
            {
                return;
            }

            // header行を選択したら、ヘッダにペーストしたと認識されるので禁止する。
            if (rangeSelect.Row != -1 && rangeClip.ColumnHeader != null)
            {
                return;
            }

            // 列一杯に選択したら、ヘッダにペーストしたと認識されるので禁止する。
            if (rangeSelect.Column < 0 && SpreadMain.ActiveSheet.Columns.Count > rangeClip.ColumnCount)
            {
                return;
            }

            // The action is recorded only after every refusal check has passed, so a rejected
            // paste adds no undo entry.
            Document.m_itiTable.AddAction(range1);

            int nRow = rangeSelect.Row;
            int nColumn = rangeSelect.Column;
            int nRowCount = rangeSelect.RowCount;
            int nColumnCount = rangeSelect.ColumnCount;

            // 行全体を選択したら、RowCount==-1となるので、その時は直下に貼り付けできるように
            // 行高は選択していない状態にする
            if (nRowCount == -1)
            {
                nRow = 0;
                nRowCount = SpreadMain.ActiveSheet.Rows.Count;
            }

            // ColumnCount -1 means whole rows are selected; the target then spans from column 0
            // across all columns.
            if (nColumnCount == -1)
            {
                nColumn = 0;
                nColumnCount = SpreadMain.ActiveSheet.Columns.Count;
            }

            SpreadMain.ActiveSheet.ClipboardPaste(FarPoint.Win.Spread.ClipboardPasteOptions.All, Clipboard.GetDataObject(), new FarPoint.Win.Spread.Model.CellRange(nRow, nColumn, nRowCount, nColumnCount));

            // 図形の再描画
            RefreshObjects(false);

            if (Document.BackgroundImage != null)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;   //要因5-b
            }

            // ShowProperty runs only when NotRefreshProperty is true, which the flag's name
            // suggests is the opposite case.
            if (NotRefreshProperty)
            {
                ShowProperty();
            }

            // スプレッドにフォーカスを戻す
            SpreadMain.Focus();

        }

        private void contextCellCut_Click(object sender, EventArgs e)
        {
            // 選択範囲にヘッダーが含まれていたら処理をしない
            bool bHeaderSelected = false;

            CellRange[] arangetest = SpreadMain.ActiveSheet.GetSelections();
            foreach (CellRange r in arangetest)
            {
                if (r.Column <= 0 && 0 <= r.Column + r.ColumnCount)
                {
                    bHeaderSelected = true;
                    break;
                }
            }
            if (bHeaderSelected)
            {
                return;
            }

            // The whole cut sits in a try and any exception is swallowed, so a failure part way
            // through can leave the clipboard filled and the cells uncleared with no message.
            try
            {
                CellRange[] arange = SpreadMain.ActiveSheet.GetSelections();

                int nRow = arange[0].Row;
                int nColumn = arange[0].Column;
                int nRowCount = arange[0].RowCount;
                int nColumnCount = arange[0].ColumnCount;

                // 行全体を選択したら、RowCount==-1となるので、その時は直下に貼り付けできるように
                // 行高は選択していない状態にする
                if (nRowCount == -1)
                {
                    nRow = 0;
                    nRowCount = SpreadMain.ActiveSheet.Rows.Count;
                }

                SpreadMain.ActiveSheet.ClipboardCopy(new FarPoint.Win.Spread.Model.CellRange(nRow, nColumn, nRowCount, nColumnCount));
                // The selection is read again after the copy to drive the clear below.
                FarPoint.Win.Spread.Model.CellRange range = SpreadMain.ActiveSheet.GetSelection(0);
                if (range == null)
                {
                    return;
                }

                Document.m_itiTable.AddAction(range);
                
                // Unlike the other handlers, whole-row or whole-column selections are not narrowed
                // here, so the Delete goes to the full selection.
                if (range.Column != -1 && range.ColumnCount != -1)
                {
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
            catch { /* Noting */ }
        }

        /// <summary>
        /// Any exception is swallowed, so a failed clear shows nothing to the user.
        /// </summary>
        private void contextCellClear_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.Model.CellRange range = SpreadMain.ActiveSheet.GetSelection(0);
                if (range == null)
                    return;
                Document.m_itiTable.AddAction(range);

                if (range.Column == -1 || range.ColumnCount == -1)
                {
                    SpreadMain.ActiveSheet.ClearSelection();
                    SpreadMain.ActiveSheet.AddSelection(range.Row, 1, range.RowCount, SpreadMain.ActiveSheet.ColumnCount - 1);
                }
                else
                {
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
            catch { /* Noting */ }
        }

        private void contextCellUndo_Click(object sender, EventArgs e)
        {
            Document.m_itiTable.Undo();

            // 図形の再描画
            RefreshObjects(false);

            // スプレッドにフォーカスを戻す
            SpreadMain.Focus();

            if (Document.BackgroundImage != null)
            {
                ItiApp.MainFrame._iti6document.IsModified = true;   //要因5-b

            }
        }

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

        private void fpSpread_LostFocus(object sender, EventArgs e)
        {
            // While loading, focus loss is ignored so the table keeps counting as the focused
            // panel.
            if (IsLoading)
            {
                return;
            }
            bIsTablePanelFocused = false;
        }
        #endregion

        #endregion

        #region menuHandler

        private void menuWindowObjectView_Click(object sender, EventArgs e)
        {
            // Showing panel 1 before collapsing panel 2 ensures both panels are never collapsed
            // together.
            ContainerAll.Panel1Collapsed = false;
            Splitter.Invalidate();
            ContainerAll.Panel2Collapsed = true;

            ResizeBackScreen(sender, e);

            UpdateToolStrip();

        }

        private void menuWindowTable_Click(object sender, EventArgs e)
        {
            // When the table has been floated into its own form, that form is closed first so the
            // table returns to the splitter.
            if (SpreadMain.Parent is SplitterPanel == false)
            {
                (SpreadMain.Parent as Form).Close();
            }

            // The table-only view shrinks panel 1 down to its minimum size.
            ContainerAll.SplitterDistance = ContainerAll.Panel1MinSize;
            ContainerAll.Panel2Collapsed = false;
            ContainerAll.Panel1Collapsed = false;
            Splitter.Invalidate();

            ResizeBackScreen(sender, e);
            UpdateToolStrip();
        }

        private void menuWindowShowStartUpDialog_Click(object sender, EventArgs e)
        {
            if (startupdlg != null && startupdlg.Visible)
            {
                ShowStartUpDlg(false);
            }
            else
            {
                m_bIsShowStartDialog = true;
                ShowStartUpDlg(true);
            }

            UpdateToolStrip();
        }

        public void menuWindowBoth_Click(object sender, EventArgs e)
        {
            if (SpreadMain.Parent is SplitterPanel == false)
            {
                (SpreadMain.Parent as Form).Close();
            }

            // The splitter position is restored from the saved registry value.
            ContainerAll.SplitterDistance = ItiRegistry.AutoValue.SplitterDistance;
            ContainerAll.Panel2Collapsed = false;
            ContainerAll.Panel1Collapsed = false;
            Splitter.Invalidate();

            m_bIsTablePanelDocked = false;
            ResizeBackScreen(sender, e);
            UpdateToolStrip();
        }

        public void menuWindowAtTop_Click(object sender, EventArgs e)
        {
            ItiRegistry.AutoValue.ShowAtTop = !ItiRegistry.AutoValue.ShowAtTop;
            TopMost = ItiRegistry.AutoValue.ShowAtTop;

            UpdateToolStrip();
        }

        public void ShowTablePane()
        {
            if (ContainerAll.Panel2Collapsed == true && m_bIsTablePanelDocked == false)
            {
                // The table pane is opened only when it is collapsed and not floating.
                ItiApp.MainFrame.menuWindowBoth_Click(this, new EventArgs());
            }
        }

        public void RestoreToolStrip()
        {
            // Puts the dock button back, since floating the table removes it.
            ToolTable.Items.Add(ToolTableDock);
            restoreToolStripTooltip();
            this.ContainerAll.Panel2Collapsed = false;
        }

        public void ProcessReqireOfStartUpDlg(ItiStartUpReqire require, String filename, bool bNotShowNext)
        {
            switch (require)
            {
                case ItiStartUpReqire.FileOpen:
                    // An empty name opens the file dialog; otherwise the named file is opened, and
                    // the start-up dialog closes only if the load produced a background image.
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

            if (Document != null && Document.BackgroundImage != null)
            {
                ShowRuler(Document.m_bIsRulerOn);
                UpdateToolStrip();
            }

            // NewMode is reset after every request, whatever its kind.
            NewMode = 0;
        }

        private void ShowStartUpDlg(bool bShow)
        {
            if (bShow)
            {
                // When a document image or any sheet already exists, the dialog is closed instead
                // of shown.
                if (Document != null && Document.BackgroundImage != null || SpreadMain.Sheets.Count > 0)
                {
                    ShowStartUpDlg(false);
                    return;
                }

                // With the registry option off, the dialog appears only when requested explicitly
                // from the menu through m_bIsShowStartDialog.
                if (ItiRegistry.AutoValue.ShowStartUpDialog == false)
                {
                    NewMode = 0;
                    if (!m_bIsShowStartDialog)
                    {
                        return;
                    }
                }

                // A dialog that was closed externally is not Created any more, so a new one is
                // made.
                if (startupdlg == null || startupdlg.Created == false)
                {
                    startupdlg = new StartUpDialog();
                    startupdlg.UpdateMode(NewMode);
                }

                if (!startupdlg.Visible)
                {
                    startupdlg.Show(this);

                    // In mode 0 the side tool windows are hidden so the dialog stays in front.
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
                    // Closing when no dialog exists only resets NewMode and leaves
                    // m_bIsShowStartDialog unchanged.
                    NewMode = 0;
                    return;
                }

                m_bIsShowStartDialog = false;
            }
        }

        /// <summary>
        /// Each tooltip is cleared and Enabled is flipped twice, ending at its first value; the
        /// double toggle only refreshes the item after the toolbar moves.
        /// </summary>
        private void restoreToolStripTooltip()
        {
            foreach (ToolStripItem item in ToolTable.Items)
            {
                if (item is ItiToolStripRibbonButton)
                {
                    (((item as ItiToolStripRibbonButton).Control) as WrapPanel).tt.RemoveAll();
                    ((item as ItiToolStripRibbonButton).ribbonButton).Enabled = !((item as ItiToolStripRibbonButton).ribbonButton).Enabled;
                    ((item as ItiToolStripRibbonButton).ribbonButton).Enabled = !((item as ItiToolStripRibbonButton).ribbonButton).Enabled;
                }

                if (item is ItiToolStripComboBox)
                {
                    (((item as ItiToolStripComboBox).Control) as WrapPanel4Combo).tt.RemoveAll();
                    (item as ItiToolStripComboBox).cmbBox.Enabled = !(item as ItiToolStripComboBox).cmbBox.Enabled;
                    (item as ItiToolStripComboBox).cmbBox.Enabled = !(item as ItiToolStripComboBox).cmbBox.Enabled;
                }

                if (item is ItiToolStripTablePanel)
                {
                    (((item as ItiToolStripTablePanel).ToolTableZoomIn.Control) as WrapPanel).tt.RemoveAll();
                    (item as ItiToolStripTablePanel).ToolTableZoomIn.ribbonButton.Enabled = !(item as ItiToolStripTablePanel).ToolTableZoomIn.ribbonButton.Enabled;
                    (item as ItiToolStripTablePanel).ToolTableZoomIn.ribbonButton.Enabled = !(item as ItiToolStripTablePanel).ToolTableZoomIn.ribbonButton.Enabled;

                    (((item as ItiToolStripTablePanel).ToolTableZoomOut.Control) as WrapPanel).tt.RemoveAll();
                    (item as ItiToolStripTablePanel).ToolTableZoomOut.ribbonButton.Enabled = !(item as ItiToolStripTablePanel).ToolTableZoomOut.ribbonButton.Enabled;
                    (item as ItiToolStripTablePanel).ToolTableZoomOut.ribbonButton.Enabled = !(item as ItiToolStripTablePanel).ToolTableZoomOut.ribbonButton.Enabled;
                }
            }
        }

        private void toolStripTableDock_Click(object sender, EventArgs e)
        {
            // This only acts when the table is docked in the splitter; an already floating table
            // is left alone.
            if (SpreadMain.Parent is SplitterPanel == false)
            {
                return;
            }

            ItiTblDlgFrame form_tbl = new ItiTblDlgFrame(SpreadMain.Parent as Panel);
            form_tbl.Controls.Clear();
            form_tbl.Text = "表データ";

            // Reparenting moves the live spread control into the floating form, and the toolbar
            // moves along with it.
            SpreadMain.Parent = form_tbl;
            SpreadMain.Dock = DockStyle.Fill;

            form_tbl.Controls.Add(ToolTable);
            ToolTable.Items.Remove(ToolTableDock);

            // The floating window takes the table panel's width and the full height of the
            // container.
            Size tableSize = new Size(this.ContainerAll.Panel2.Width, this.ContainerAll.Height);

            form_tbl.ClientSize = tableSize;

            form_tbl.StartPosition = FormStartPosition.CenterScreen;
            form_tbl.BackColor = Color.FromArgb(150, 150, 150);
            ContainerAll.Panel2Collapsed = true;

            form_tbl.TopMost = ItiRegistry.AutoValue.ShowAtTop;
            form_tbl.Show(this);

            m_bIsTablePanelDocked = true;

            restoreToolStripTooltip();
            ResizeBackScreen(sender, e);
        }

        #region File

        #region Print

        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_USER = 0x0400;

        private void toolStripFilePrint_Click(object sender, EventArgs e)
        {
            // Printing is started by posting messages to this window; the WM_USER+3 handler is
            // expected to call doFilePrint.
            int wordNum2 = User32.SendMessage(this.Handle, WM_LBUTTONDOWN, 0, 0);
            int wordNum3 = User32.SendMessage(this.Handle, WM_LBUTTONUP, 0, 0);
            int wordNum4 = User32.SendMessage(this.Handle, WM_USER + 3, 0, 0);
        }

        public void doFilePrint()
        {
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }

            // With no installed printer, nothing is prepared.
            if (PrinterSettings.InstalledPrinters.Count < 1)
            {
                MessageBox.Show(Resources.NoPrinter, Application.ProductName);
                return;
            }

            int prefromPage = 0;
            int pePageCount = 0;
            int nOriginalCursorRowIdx = 0;


            if (Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null)
            {
                nOriginalCursorRowIdx = ItiApp.m_nBeginRow;
            }

            if (Document != null && Document.BackgroundImage != null)
            {
                // When specific pages are listed, the print information comes from that list;
                // otherwise all pages are used.
                if (m_lstPrintPage.Count > 0)
                {
                    _iti6document.GetPrintInfo(ref printDocument, ref prefromPage, ref pePageCount, m_lstPrintPage);
                }
                else
                {
                    Document.GetPrintInfo(ref printDocument, ref prefromPage, ref pePageCount);
                }

                String strFileName = _iti6document.m_strFileName;
                if (strFileName != Resources.NoTitle)
                {
                    // Only the part after the last backslash is kept as the job name; for example
                    // "C:\a\b.x" becomes "b.x".
                    strFileName = strFileName.Substring(strFileName.LastIndexOf("\\") + 1, strFileName.Length - strFileName.LastIndexOf("\\") - 1);
                    printDocument.DocumentName = strFileName;
                }

                PrintDialog dlg = new PrintDialog();
                dlg.Document = printDocument;
                // Page-range choices are offered only for documents of more than one page.
                dlg.AllowSelection = (pePageCount > 1);
                dlg.AllowCurrentPage = (pePageCount > 1);
                dlg.AllowSomePages = (pePageCount > 1);
                dlg.UseEXDialog = true;

                Document.bIsPreview = false;
                // The printer, orientation and paper are saved so they can be put back after
                // printing changes them.
                bool bOrgPrintPortrait = Document.m_bPrintPortrait;
                String strOrgPrinterName = Document.m_strPrinterName;

                PaperSize sizeOrg = Document.m_PaperSize;
                DialogResult result = dlg.ShowDialog();

                if (result == DialogResult.OK)
                {
                    Document.m_strPrinterName = dlg.PrinterSettings.PrinterName;
                    // The dialog numbers pages from 1 while nNowPage counts from 0.
                    nNowPage = dlg.PrinterSettings.FromPage - 1;

                    try
                    {
                        printDocument.Print();
                        // The row cursor is restored only after a successful print; on failure the
                        // error is logged instead.
                        RestoreRowIndex(nOriginalCursorRowIdx);
                    }
                    catch (Exception exp)
                    {
                        Activate();
                        ItiApp.WriteBJYLogFile(exp.ToString());
                    }

                    ControlPrintSetting();
                    // These settings are restored after both success and failure, but not when the
                    // dialog is cancelled.
                    Document.m_strPrinterName = strOrgPrinterName;
                    Document.m_PaperSize = sizeOrg;
                    Document.m_bPrintPortrait = bOrgPrintPortrait;
                }


            }
        }

        public void menuStripFilePrint_Click(object sender, EventArgs e)
        {
            // 確認：ファイルを開くボタンから起動した場合に動くメニュー項目を選択した場合に動作を実行させない。
            if (!CanDoOperation(sender, false))
            {
                return;
            }


            doTableRefresh(true);
            doFilePrint();
        }

        private void menuFilePrintAdjust_Click(object sender, EventArgs e)
        {
            // 確認：ファイルを開くボタンから起動した場合に動くメニュー項目を選択した場合に動作を実行させない。
            if (!CanDoOperation(sender, false))
            {
                return;
            }

            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                System.Windows.Forms.MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, System.Windows.Forms.Application.ProductName);
                return;
            }

            AdjustPrinterOffsetManual adjust = new AdjustPrinterOffsetManual(Document, View);

            List<string> sheetlist = new List<string>();
            List<int> pagelist = new List<int>();

            int CurrentPage = _iti6document.CurrentPage;
            int nSelectPage = 0;
            String tabtitle = tabControl.TabPages[CurrentPage].Title;

            // CurrentPage is switched through every tab to see which sheets have an image, so it
            // must be set back afterwards.
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                _iti6document.CurrentPage = i;

                if (_iti6document.TabDocument.BackgroundImage != null)
                {
                    if (tabtitle == tabControl.TabPages[i].Title)
                    {
                        // The chosen index counts only sheets that have images, so it is the
                        // position in sheetlist, not the tab index.
                        nSelectPage = sheetlist.Count;
                    }
                    sheetlist.Add(tabControl.TabPages[i].Title);
                    pagelist.Add(i);
                }
            }

            _iti6document.CurrentPage = CurrentPage;
            adjust.setSheetList(sheetlist, pagelist, nSelectPage);

            try
            {
                if (adjust.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
                {
                    if (adjust.m_bReset)
                    {
                        System.Windows.Forms.MessageBox.Show(Resources.EndResetPrintOffset, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK);
                    }

                    // Closing the dialog with OK marks the document modified even if no offset was
                    // changed.
                    _iti6document.IsModified = true;
                    UpdateToolStrip();
                    Workspace.Invalidate();
                }
            }
            catch (Exception exp)
            {
                ItiApp.WriteBJYLogFile(exp.ToString());
            }
        }
        #endregion

        #endregion
        #endregion
    }
}
