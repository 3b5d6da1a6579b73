/*
 * Handles mouse and editing events of the spreadsheet control behind the table editor, where
 * column 0 holds a per-row check value. Mouse-up toggles a single check cell or every visible row
 * from the column 0 header, ends a Shift-drag batch that mouse-move fills with m_bBatchValue, and
 * opens the row, column or cell context menu on a right-click. Each check change is passed to
 * Document.m_itiTable.AddAction before the value is written; linked table objects then re-apply
 * BeginRow and repaint, and formulas are refreshed. The edit handlers cancel edits while table
 * data is linked, fill the custom cell editor with the cell text or formula, and mirror typing
 * into FormulaEditor, recording one action per edit session through the bIsApplyedEditorChange
 * flag that EditModeOn resets.
 */
using BelneTo.Dialogs;
using BelneTo.Objects;
using BelneTo.Properties;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BelneTo.PropSheet.Commons;
using BelneTo.PropSheet;
using FarPoint.Win.Spread.CellType;
using System.Xml.Linq;
using NTwain.Data;
using NTwain;
using QRCoder;
using BarCoder;
using Exception = System.Exception;

namespace BelneTo
{
    internal partial class MainFrame : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// 「表編集」表のセルマウスアップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Ends a Shift-drag batch while m_bBatchMove is set. This handler clears the flag only
            // on a left release with Shift still held, so releasing Shift first sends the event
            // down the normal path below with the flag left set.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && Control.ModifierKeys == Keys.Shift && m_bBatchMove)
            {
                m_bBatchMove = false;
                // Table-link objects, at top level or one level inside a group, re-apply their
                // BeginRow and repaint so they follow the new check values. The loop ends at the
                // first label table found at top level, so objects after it in m_listObjects are
                // not visited; inside a group the break only leaves that group's loop.
                foreach (var value in Document.m_listObjects)
                {
                    if (value is ItiTableLink)
                    {
                        ItiTableLink table = value as ItiTableLink;
                        table.BeginRow = table.BeginRow;    // 파라미터 갱신시 자동으로 값이 변경됨.
                        table.Invalidate();
                    }
                    else if (value is ItiLabelTable)
                    {
                        ItiLabelTable table = value as ItiLabelTable;

                        table.BeginRow = table.BeginRow;    // 파라미터 갱신시 자동으로 값이 변경됨.
                        table.Invalidate();
                        break;
                    }
                    else if (value is ItiGroup linkobj)
                    {
                        foreach (var group_value in linkobj.m_listGroupObject)
                        {
                            if (group_value is ItiTableLink)
                            {
                                ItiTableLink table = group_value as ItiTableLink;
                                table.BeginRow = table.BeginRow;    // 파라미터 갱신시 자동으로 값이 변경됨.
                                table.Invalidate();
                            }
                            else if (group_value is ItiLabelTable)
                            {
                                ItiLabelTable table = group_value as ItiLabelTable;

                                table.BeginRow = table.BeginRow;    // 파라미터 갱신시 자동으로 값이 변경됨.
                                table.Invalidate();
                                break;
                            }
                        }
                    }
                }
                // Formulas are recomputed once, after the linked objects have been refreshed.
                FormulaRefresh();

                return;
            }

            // Cleared on any release past the batch branch, even when there are no sheets.
            bIsDownColumnHeader = false;

            // Without a sheet nothing below can address Sheets[0] or ActiveSheet, so the handler
            // stops here.
            if (1 > SpreadMain.Sheets.Count) return;

            // A right press that recorded a column index above 0 in m_nRDownCol is finished by the
            // view; the index is then reset to -1 on any release that gets this far.
            if (m_nRDownCol > 0 && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                View.On_RButtonUp(sender, e);
            }
            m_nRDownCol = -1;

            SpreadMain.SetCursor(CursorType.Normal, spreadNormalCursor);
            try
            {
                Rectangle rectCheck = new Rectangle();

                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    CellRange rr = SpreadMain.ActiveSheet.GetSelection(0);
                    CellRange rCell = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y);
                    // A click on a single cell of column 0 toggles its check: the current value is
                    // read as bool, recorded with AddAction, and written back negated, so true
                    // becomes false.
                    if (0 == rCell.Column && 1 == rCell.ColumnCount && 1 == rCell.RowCount)
                    {
                        bool bValue = (bool)SpreadMain.Sheets[0].GetValue(rCell.Row, 0);
                        Document.m_itiTable.AddAction(rCell.Row, rCell.Column);
                        SpreadMain.Sheets[0].SetValue(rCell.Row, 0, !bValue);
                        //check가 들어 있던 내용은 지워지도록
                        if (!(SpreadMain.Sheets[0].Cells[rCell.Row, 0].CellType is CustomCheckCellType))
                        {
                            CustomCheckCellType checkCellType = new CustomCheckCellType();
                            SpreadMain.Sheets[0].Cells[rCell.Row, 0].CellType = (ICellType)checkCellType;
                        }

                        // Same refresh as the batch branch, including the stop at the first
                        // top-level label table, so linked tables and formulas follow the toggled
                        // row.
                        foreach (var value in Document.m_listObjects)
                        {
                            if (value is ItiTableLink)
                            {
                                ItiTableLink table = value as ItiTableLink;
                                table.BeginRow = table.BeginRow;    // 파라미터 갱신시 자동으로 값이 변경됨.
                                table.Invalidate();
                            }
                            else if (value is ItiLabelTable)
                            {
                                ItiLabelTable table = value as ItiLabelTable;

                                table.BeginRow = table.BeginRow;    // 파라미터 갱신시 자동으로 값이 변경됨.
                                table.Invalidate();
                                break;
                            }
                            else if (value is ItiGroup linkobj)
                            {
                                foreach (var group_value in linkobj.m_listGroupObject)
                                {
                                    if (group_value is ItiTableLink)
                                    {
                                        ItiTableLink table = group_value as ItiTableLink;
                                        table.BeginRow = table.BeginRow;    // 파라미터 갱신시 자동으로 값이 변경됨.
                                        table.Invalidate();
                                    }
                                    else if (group_value is ItiLabelTable)
                                    {
                                        ItiLabelTable table = group_value as ItiLabelTable;

                                        table.BeginRow = table.BeginRow;    // 파라미터 갱신시 자동으로 값이 변경됨.
                                        table.Invalidate();
                                        break;
                                    }
                                }
                            }
                        }

                        FormulaRefresh();
                    }

                    // A selection covering all rows of column 0 alone marks a click on that
                    // column's header. If the release ends a column-width drag recorded in
                    // bIsColumnWidthChanged, the flag is cleared and nothing is toggled.
                    if ((null != rr && -1 == rr.Row && -1 == rr.RowCount && 0 == rr.Column && 1 == rr.ColumnCount))
                    {
                        if (bIsColumnWidthChanged)
                        {
                            bIsColumnWidthChanged = false;
                            return;
                        }
                       // The hit area starts at the right edge of the row header, spans column 0's
                       // width scaled by the zoom factor less 4 pixels, and is as tall as the
                       // column header; for example, width 40 at zoom 1.5 gives 56 pixels.
                       rectCheck = new Rectangle(SpreadMain.GetRowHeaderRectangle(0).Right, 0,                                                                    
                       Convert.ToInt32(SpreadMain.Sheets[0].GetColumnWidth(0) * SpreadMain.ActiveSheet.ZoomFactor) - 4, SpreadMain.GetColumnHeaderRectangle(0).Height);

                        if (rectCheck.Contains(e.Location))
                        {
                            int nCurRow = -1;
                            bool bValue = false;
                            // Only visible rows change, and all take the negation of the first
                            // visible row's value: if it is checked, every visible row becomes
                            // unchecked, otherwise every visible row becomes checked. A null first
                            // value counts as unchecked. Each row is recorded with AddAction
                            // before it is set.
                            for (int nRow = 0; nRow < SpreadMain.ActiveSheet.RowCount; nRow++)
                            {
                                if (SpreadMain.ActiveSheet.GetRowVisible(nRow))         // 화면상에 보이는것만 처리
                                {
                                    if (nCurRow == -1)
                                    {
                                        bValue = SpreadMain.ActiveSheet.GetValue(nRow, 0) != null && (bool)SpreadMain.ActiveSheet.GetValue(nRow, 0);
                                        nCurRow = nRow;
                                    }
                                    Document.m_itiTable.AddAction(nRow, 0);
                                    SpreadMain.ActiveSheet.SetValue(nRow, 0, !bValue);
                                }
                            }

                            // The whole-column toggle refreshes through RefreshObjects(false) and
                            // ResizeBackScreen rather than the per-object loop used for a single
                            // cell.
                            RefreshObjects(false);
                            ResizeBackScreen(sender, e);    // Check 마크에 따라 전체 BeginRow변경 적용
                        }
                    }
                    // A left release that gets here returns without reaching the right-click
                    // handling below.
                    bIsColumnWidthChanged = false;  // Error 발생해도 무조건 초기화 필요
                    return;
                }
                bIsColumnWidthChanged = false;       // Left Button이 아닌 경우

                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // nRowIdx and nColumnIdx start at -1 and are set only for the header or cell
                    // that was hit, for use by the context menu that opens.
                    nRowIdx = nColumnIdx = -1;

                    Rectangle rectRow;
                    rectRow = SpreadMain.GetRowHeaderRectangle(0);
                    CellRange selection = SpreadMain.ActiveSheet.GetSelection(0);
                    if (rectRow.Contains(e.Location))
                    {
                        // The point is shifted right by the row header width, so the hit test
                        // lands inside the cell area of the same row.
                        CellRange r = SpreadMain.GetCellFromPixel(0, 0, e.X + rectRow.Width, e.Y);
                        if (r != null)
                            nRowIdx = r.Row;
                        else
                            nRowIdx = -1;

                        // An existing selection of several whole rows is kept so the menu acts on
                        // all of them; otherwise the row under the cursor becomes the only
                        // selection, with its active cell in column 1.
                        if ((selection == null || selection.Column != -1 || selection.ColumnCount != -1 || selection.RowCount <= 1) && nRowIdx >= 0)
                        {
                            SpreadMain.ActiveSheet.ClearSelection();
                            SpreadMain.ActiveSheet.SetActiveCell(r.Row, 1);
                            SpreadMain.ActiveSheet.AddSelection(nRowIdx, -1, 1, -1);
                        }

                        contextTableRow.Show(((Control)sender).PointToScreen(e.Location));
                        return;
                    }
                    rectRow = SpreadMain.GetColumnHeaderRectangle(0);
                    if (rectRow.Contains(e.Location))
                    {
                        // The point is shifted down by the header height, so the hit test lands in
                        // the same column of the cell area.
                        CellRange r = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y + rectRow.Height);
                        if (r != null)
                        {
                            // For the check column, the menu opens only when the current selection
                            // covers whole columns and is not column 0 alone; a null or other
                            // selection returns without a menu.
                            if ((0 == r.Column && 1 == r.ColumnCount))
                            {
                                CellRange rr = SpreadMain.ActiveSheet.GetSelection(0);
                                if (!(null != rr && -1 == rr.Row && -1 == rr.RowCount) || (0 == rr.Column && 1 == rr.ColumnCount))
                                {
                                    return;
                                }
                            }
                            nColumnIdx = r.Column;
                        }
                        else nColumnIdx = -1;

                        // With no selection, or when nColumnIdx is 1 or more and the selection is
                        // not several whole columns, the clicked column becomes the only
                        // selection, with its active cell in row 0.
                        if (selection == null || (selection.Row != -1 || selection.RowCount != -1 || selection.ColumnCount <= 1) && nColumnIdx >= 1)
                        {
                            SpreadMain.ActiveSheet.ClearSelection();
                            SpreadMain.ActiveSheet.SetActiveCell(0, r.Column);
                            SpreadMain.ActiveSheet.AddSelection(-1, nColumnIdx, -1, 1);
                        }
                        contextTableColumn.Show(((Control)sender).PointToScreen(e.Location));
                        return;
                    }
                    // Outside both headers, a selection that already contains the clicked cell is
                    // kept, so a range can be right-clicked as a whole; otherwise the cell is made
                    // active and added as a 1 by 1 selection.
                    CellRange rCell = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y);
                    if (rCell != null)
                    {
                        // Negative indexes mean the point is not on a data cell, so no menu opens.
                        if (rCell.Column < 0 || rCell.Row < 0) return;

                        if (selection == null || !selection.Contains(rCell.Row, rCell.Column))
                        {
                            SpreadMain.ActiveSheet.SetActiveCell(rCell.Row, rCell.Column);
                            SpreadMain.ActiveSheet.AddSelection(rCell.Row, rCell.Column, 1, 1);
                        }

                        nColumnIdx = rCell.Column;
                        nRowIdx = rCell.Row;
                        contextTableCell.Show(((Control)sender).PointToScreen(e.Location));
                        return;
                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions from the click handling are written to the log and not rethrown.
                ItiApp.WriteBJYLogFile(err.ToString());
            }
        }

        /// <summary>
        /// While batch mode is on and Shift plus the left button are held, dragging over column 0
        /// writes m_bBatchValue into each row the pointer passes and records each write with
        /// AddAction. A row crossed by several move events is recorded each time.
        /// </summary>
        void fpSpread_MouseMove(object sender, MouseEventArgs e)
        {
            // 셀 이동 처리
            if (!m_bBatchMove)
                return;

            if (e.Button == MouseButtons.Left)
            {
                if (Control.ModifierKeys == Keys.Shift)
                {
                    CellRange rCell = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y);
                    if (0 == rCell.Column && 0 <= rCell.Row)
                    {
                        Document.m_itiTable.AddAction(rCell.Row, rCell.Column);
                        SpreadMain.Sheets[0].SetValue(rCell.Row, 0, m_bBatchValue);
                    }
                }
            }
        }

        #region =====  Editor Codes

        void fp_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // While table data is linked the double-click is cancelled, as fpSpread_EditStarting
            // cancels editing.
            if (Document.m_itiTable.m_bTableDataLinked)
            {
                e.Cancel = true;
                return;
            }

            if (SpreadMain.Sheets[0].ActiveCell.CellType is CustomCellType)
            {
                CustomCellType ctype = SpreadMain.Sheets[0].ActiveCell.CellType as CustomCellType;
                string editText = SpreadMain.Sheets[0].ActiveCell.Text;
                // For text longer than two characters, the editor gets the displayed text
                // unchanged when the value is a string, and the text with commas removed
                // otherwise, so 1,234 becomes 1234. Shorter text passes through as it is.
                if (editText.Length > 2)
                {
                    editText = editText.Substring(1, editText.Length - 2).Replace(",", "");
                    object value = SpreadMain.Sheets[0].ActiveCell.Value;


                    if (value is string)//편집모드 진입
                    {
                        editText = SpreadMain.Sheets[0].ActiveCell.Text;
                    }
                    else//숫자
                    {
                        editText = SpreadMain.Sheets[0].ActiveCell.Text.Replace(",", "");
                    }
                }


                // Line ends are normalised to CRLF for the edit control. CR is dropped first so an
                // existing CRLF does not become CR CR LF; then each LF becomes CRLF.
                editText = editText.Replace("\r", "");
                editText = editText.Replace("\n", "\r\n");
                // The edit control is created on demand; if none exists after that, the text is
                // left unset.
                if (ctype.editControl == null)
                    ctype.CreateEditControl();
                if (ctype.editControl != null)
                    ctype.editControl.Text = editText;
            }
            else
            {
                // A double-click on column 0 of an existing row only makes sure the cell has the
                // check cell type; its value is not changed here.
                if (e.Column == 0 && e.Row < SpreadMain.Sheets[0].Rows.Count)
                {
                    if (!(SpreadMain.Sheets[0].Cells[e.Row, 0].CellType is CustomCheckCellType))
                    {
                        CustomCheckCellType checkCellType = new CustomCheckCellType();
                        SpreadMain.Sheets[0].Cells[e.Row, 0].CellType = (ICellType)checkCellType;
                    }
                }
            }
        }
        #endregion =====





        void fpSpread_EditStarting(object sender, EditModeStartingEventArgs e)
        {
            // Every edit start is cancelled while m_bTableDataLinked is set, so linked table data
            // cannot be edited.
            if (Document.m_itiTable.m_bTableDataLinked)
            {
                e.Cancel = true;
            }
        }

        void fpSpread_EditModeOn(object sender, System.EventArgs e)
        {
            // Resetting bIsApplyedEditorChange lets the first fpSpread_EditChange of this session
            // record one action; IsLoading stays true until that change arrives.
            bIsApplyedEditorChange = false;
            IsLoading = true;
            /*
             * [현상]
             * 1. 수식(A1) 입력 - "=a1"
             * 2. A2 셀 확보
             * 3. A3 셀의 수식(=rand())을 A2 셀에서 편집모드 진입
             * 
             * [원인]
             * editStart-> 기존 값 편집에 현재 편집중인 수식이 입력됨.
             * 
             * [추가]
             * editMode진입 시 수식이 편집됨.(참조=)으로 바뀌어야 함. (20201001)

             */
            if (SpreadMain.Sheets[0].ActiveCell.CellType is CustomCellType && SpreadMain.Sheets[0].ActiveCell.Formula != "")
            {
                // For a formula cell, a scratch sheet of the same size receives the formula at the
                // active cell, then column 0 is removed so the references move with the shift. The
                // formula is read back one column to the left with an equals sign prepended, so
                // the editor shows references as if the check column were absent.
                SheetView sheet = new SheetView();
                sheet.RowCount = SpreadMain.Sheets[0].RowCount;
                sheet.ColumnCount = SpreadMain.Sheets[0].ColumnCount;
                // Failures while copying the formula or removing the column are ignored, and the
                // read below still runs.
                try
                {
                    sheet.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex].Formula = SpreadMain.Sheets[0].ActiveCell.Formula;
                    sheet.RemoveColumns(0, 1);
                }
                catch
                {
                }

                CustomCellType ctype = SpreadMain.Sheets[0].ActiveCell.CellType as CustomCellType;
                if (ctype.editControl == null)
                    ctype.CreateEditControl();
                ctype.editControl.Text = "=" + sheet.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex-1].Formula;
                // The scratch sheet is disposed once its formula has been read.
                sheet.Dispose();
                sheet = null;
            }
            else
            {
                // Cells without a formula start from the text already in FormulaEditor.
                CustomCellType ctype = SpreadMain.Sheets[0].ActiveCell.CellType as CustomCellType;
                if (ctype.editControl == null)
                    ctype.CreateEditControl();
                ctype.editControl.Text = FormulaEditor.Text;
            }
        }

        /// <summary>
        /// 해당 EditingControl이 동작하는 특정 상황(타이핑 이벤트 연계 processKey등이 두번 불림.)에 대한 대응
        /// </summary>
        void fpSpread_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // FormulaEditor mirrors every change of the editing control. Only the first change
            // after fpSpread_EditModeOn clears IsLoading and records an action for the edited
            // cell, so a whole typing session counts as one action.
            FormulaEditor.Text = e.EditingControl.Text;
            if (bIsApplyedEditorChange)
                return;
            bIsApplyedEditorChange = true;

            IsLoading = false;
            Document.m_itiTable.AddAction(e.Row, e.Column);
        }
    }
}
