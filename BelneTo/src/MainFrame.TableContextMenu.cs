/*
 * Drives the right-click menus on the main spreadsheet's column and row headers, and runs their
 * insert, delete, append, paste, cut and copy commands. The opening handlers set which items are
 * enabled from the sheet size, the clipboard contents, the undo/redo state of Document.m_itiTable,
 * and whether table data is linked. The click handlers keep column 0 out of edits; rows appended
 * here get check cells in that column. Each editing handler records an undo action on
 * Document.m_itiTable before it changes the sheet. The fields nColumnIdx and nRowIdx give the
 * target when there is no selection.
 */
using System.Collections.Generic;
using System;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;
using BelneTo;
using BelneTo.PropSheet.Commons;
using QRCoder;


namespace BelneTo
{
	partial class MainFrame : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
	{
        /// <summary>
        /// Sets the column-header menu's items each time it opens. A sheet with fewer than two
        /// columns has no editable column, so only Add can stay enabled. The linked-data check runs
        /// last and overrides both earlier branches.
        /// </summary>
        private void contextTableColumn_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (SpreadMain.ActiveSheet.ColumnCount < 2)
            {
                contextColumnAdd.Enabled = true;
                contextColumnSortUp.Enabled = false;
                contextColumnSortDown.Enabled = false;
                contextColumnInsert.Enabled = false;
                contextColumnCopy.Enabled = false;
                contextColumnClear.Enabled = false;
                contextColumnDelete.Enabled = false;
                contextColumnCut.Enabled = false;
                contextColumnUndo.Enabled = false;
                contextColumnRedo.Enabled = false;
                contextColumnPaste.Enabled = false;
                contextColumnUndo.Text = "元に戻す(&U)";
                contextColumnRedo.Text = "繰り返す(&R)";
            }
            else
            {
                // The first selection is used only below, to decide whether Delete would leave too
                // few columns.
                CellRange oItemSelRange = SpreadMain.ActiveSheet.GetSelection(0);
                DataObject oClipData = (DataObject)Clipboard.GetDataObject();
                // Paste is offered for a spreadsheet cell range on the clipboard or, failing that,
                // for any non-empty clipboard text.
                bool bIsPaste = oClipData != null && oClipData.GetDataPresent(typeof(FarPoint.Win.Spread.CellInfoRange));
                if (bIsPaste == false)
                {
                    string strData = Clipboard.GetText();
                    if ((strData.Length != 0))
                        bIsPaste = true;
                }


                contextColumnUndo.Enabled = Document.m_itiTable.CanUndo();
                contextColumnRedo.Enabled = Document.m_itiTable.CanRedo();
                // When undo or redo is available, its menu caption gets the pending action's name
                // appended; otherwise the plain caption is restored.
                contextColumnUndo.Text = contextColumnUndo.Enabled ? "元に戻す(&U) -" + Document.m_itiTable.GetUndoActionName() : "元に戻す(&U)";
                contextColumnRedo.Text = contextColumnRedo.Enabled ? "繰り返す(&R) -" + Document.m_itiTable.GetRedoActionName() : "繰り返す(&R)";
                contextColumnPaste.Enabled = bIsPaste;
                contextColumnInsert.Enabled = true;
                contextColumnCopy.Enabled = true;
                contextColumnClear.Enabled = true;
                // Delete must leave at least two columns. Example: with 5 columns, a 3-column
                // selection leaves 2, so Delete is enabled; a 4-column selection leaves 1, so it
                // is disabled.
                if ((SpreadMain.ActiveSheet.ColumnCount == 2) || (SpreadMain.ActiveSheet.ColumnCount - oItemSelRange.ColumnCount < 2))
                    contextColumnDelete.Enabled = false;
                else
                    contextColumnDelete.Enabled = true;
                contextColumnCut.Enabled = true;
                contextColumnSortUp.Enabled = true;
                contextColumnSortDown.Enabled = true;
            }


            // While the table data is linked, every editing item is turned off, whatever the
            // branches above set. The page-group item is handled separately below.
            if (Document.m_itiTable.m_bTableDataLinked)
            {
                contextColumnUndo.Enabled = false;
                contextColumnRedo.Enabled = false;
                contextColumnInsert.Enabled = false;
                contextColumnDelete.Enabled = false;
                contextColumnAdd.Enabled = false;
                contextColumnSortUp.Enabled = false;
                contextColumnSortDown.Enabled = false;
                contextColumnCopy.Enabled = false;
                contextColumnPaste.Enabled = false;
                contextColumnCut.Enabled = false;
                contextColumnClear.Enabled = false;
            }

            // The page-group toggle depends on the nColumnIdx field rather than the selection. At
            // 0 or below it is unchecked and disabled; otherwise its check mark mirrors the
            // table's page-group setting for that column.
            if (nColumnIdx < 1)
            {
                contextColumnPageGroup.Enabled = false;
                contextColumnPageGroup.Checked = false;
            }
            else
            {
                contextColumnPageGroup.Enabled = true;
                contextColumnPageGroup.Checked = Document.m_itiTable.IsSelectPageGroupColumn(nColumnIdx);
            }
        }

        /// <summary>
        /// Inserts blank columns at the selected position and gives every new cell a CustomCellType
        /// formatted "N". It then passes the index and count to ColumnInsert_TableLink.
        /// </summary>
        private void contextColumnInsert_Click(object sender, System.EventArgs e)
        {
            CellRange oSelRange = SpreadMain.ActiveSheet.GetSelection(0);
            int nColumnIdx = 0;
            int nColumnCnt = 0;


            // With no selection, one column is inserted at the nColumnIdx field. A whole-row
            // selection, shown by a column or count of -1, covers every column from 1 onward.
            if (oSelRange == null)
            {
                nColumnIdx = this.nColumnIdx;
                nColumnCnt = 1;
            }
            else if (oSelRange.Column == -1 || oSelRange.ColumnCount == -1)
            {
                nColumnIdx = 1;
                nColumnCnt = SpreadMain.ActiveSheet.ColumnCount - 1;
            }
            else
            {
                // A selection of only column 0 inserts nothing. A selection that starts at 0 is
                // shifted to start at 1. Example: Column 0 with ColumnCount 3 becomes index 1 with
                // count 2.
                if (oSelRange.Column == 0 && oSelRange.ColumnCount == 1)
                {
                    SpreadMain.ActiveSheet.ClearSelection();
                    return;
                }
                else if (oSelRange.Column == 0 && oSelRange.ColumnCount > 1)
                {
                    nColumnIdx = 1;
                    nColumnCnt = oSelRange.ColumnCount - 1;
                }
                else
                {
                    nColumnIdx = oSelRange.Column;
                    nColumnCnt = oSelRange.ColumnCount;
                }
            }

            // Reached when the nColumnIdx field is 0 and nothing is selected; column 0 never gets
            // columns inserted before it.
            if (nColumnIdx == 0) return;

            // Row -1 in the undo range marks whole columns.
            CellRange tmpCR = new CellRange(-1, nColumnIdx, -1, nColumnCnt);
            Document.m_itiTable.AddAction(tmpCR, ItiUnRedoAction.InsertColumns);

            SheetView spreadSheet = Document.m_itiTable.m_sheet;
            // When the header has more than one row, SetHeader(false) comes before the column
            // change and SetHeader(true) after it.
            if (spreadSheet.ColumnHeaderRowCount > 1)
            {
                Document.m_itiTable.SetHeader(false);
                SpreadMain.ActiveSheet.Columns.Add(nColumnIdx, nColumnCnt);
                CustomCellType tmpCelltype = null;
                for (int k = nColumnIdx; k < nColumnIdx + nColumnCnt; k++)
                {
                    for (int x = 0; x < SpreadMain.ActiveSheet.Rows.Count; x++)
                    {
                        tmpCelltype = new CustomCellType();
                        tmpCelltype.FormatString = "N";
                        SpreadMain.ActiveSheet.Cells[x, k].CellType = tmpCelltype;
                    }
                }
                Document.m_itiTable.SetHeader(true);
            }
            else
            {
                SpreadMain.ActiveSheet.Columns.Add(nColumnIdx, nColumnCnt);

                CustomCellType l_tmpCelltype = null;
                for (int k = nColumnIdx; k < nColumnIdx + nColumnCnt; k++)
                {
                    for (int x = 0; x < SpreadMain.ActiveSheet.Rows.Count; x++)
                    {
                        l_tmpCelltype = new CustomCellType();
                        l_tmpCelltype.FormatString = "N";
                        SpreadMain.ActiveSheet.Cells[x, k].CellType = l_tmpCelltype;
                    }
                }
            }



            CustomCellType tmpCelltype0 = null;
            for (int x = 0; x < SpreadMain.ActiveSheet.Rows.Count; x++)
            {
                for (int k = 0; k < nColumnCnt; k++)
                {
                    tmpCelltype0 = new CustomCellType();
                    tmpCelltype0.FormatString = "N";
                    SpreadMain.ActiveSheet.Cells[x, nColumnIdx + k].CellType = tmpCelltype0;
                }
            }

            // The table link is updated only after the sheet has its new columns and cell types.
            ColumnInsert_TableLink(nColumnIdx, nColumnCnt);

            SpreadMain.Focus();
            SpreadMain.ActiveSheet.ClearSelection();
        }

        /// <summary>
        /// Deletes the target columns, which are chosen by the same rules as insert. The whole
        /// command is skipped unless the nColumnIdx field is at least 1.
        /// </summary>
        private void contextColumnDelete_Click(object sender, System.EventArgs e)
        {
            if (nColumnIdx >= 1)
            {
                CellRange oSelRange = SpreadMain.ActiveSheet.GetSelection(0);
                // This local shadows the field, so the field is read below through
                // this.nColumnIdx.
                int nColumnIdx = 0;
                int nColumnCnt = 0;


                if (oSelRange == null)
                {
                    nColumnIdx = this.nColumnIdx;
                    nColumnCnt = 1;
                }
                else if (oSelRange.Column == -1 || oSelRange.ColumnCount == -1)
                {
                    nColumnIdx = 1;
                    nColumnCnt = SpreadMain.ActiveSheet.ColumnCount - 1;
                }
                else
                {
                    if (oSelRange.Column == 0 && oSelRange.ColumnCount == 1)
                    {
                        SpreadMain.ActiveSheet.ClearSelection();
                        return;
                    }
                    else if (oSelRange.Column == 0 && oSelRange.ColumnCount > 1)
                    {
                        nColumnIdx = 1;
                        nColumnCnt = oSelRange.ColumnCount - 1;
                    }
                    else
                    {
                        nColumnIdx = oSelRange.Column;
                        nColumnCnt = oSelRange.ColumnCount;
                    }
                }

                SheetView spreadSheet = Document.m_itiTable.m_sheet;

                CellRange tmpCR = new CellRange(-1, nColumnIdx, -1, nColumnCnt);
                // The undo action is recorded before the removal, while the columns still exist.
                Document.m_itiTable.AddAction(tmpCR, ItiUnRedoAction.DeleteColumns);

                // The message box has only an OK button, so it informs the user but cannot cancel
                // the deletion.
                if (isTableOrLabelObjectExist(false) != null)
                    MessageBox.Show(BelneTo.Properties.Resources.ConfirmAddColumn, Application.ProductName, MessageBoxButtons.OK);

                if (spreadSheet.ColumnHeaderRowCount > 1)
                {
                    Document.m_itiTable.SetHeader(false);
                    SpreadMain.ActiveSheet.Columns.Remove(nColumnIdx, nColumnCnt);
                    Document.m_itiTable.SetHeader(true);
                }
                else
                    SpreadMain.ActiveSheet.Columns.Remove(nColumnIdx, nColumnCnt);

                SpreadMain.ActiveSheet.ClearSelection();

                // If isTableOrLabelObjectExist(false) returns an object, the same number of
                // columns is appended to the end of the table's SheetView. Otherwise the deletion
                // goes to ColumnDelete_TableLink.
                if (isTableOrLabelObjectExist(false) != null)
                {
                    Document.m_itiTable.SheetView.AddColumns(Document.m_itiTable.SheetView.Columns.Count, nColumnCnt);
                }
                else
                {
                    ColumnDelete_TableLink(nColumnIdx, nColumnCnt);
                }

                this.RefreshObjects(false);
                UpdateToolStrip();
                SpreadMain.Focus();
            }
        }


        /// <summary>
        /// Pastes clipboard contents at the active cell. Plain text is parsed by hand, and a
        /// spreadsheet cell range goes through ClipboardPaste into the current selection.
        /// </summary>
        private void contextColumnPaste_Click(object sender, System.EventArgs e)
        {
            DataObject oClipData = (DataObject)Clipboard.GetDataObject();
            // The cast yields null when the clipboard holds no cell range, and that case selects
            // the text path.
            CellInfoRange oPastedData = (CellInfoRange)oClipData.GetData(typeof(FarPoint.Win.Spread.CellInfoRange));
            if (oPastedData == null)
            {
                string strData = Clipboard.GetText();
                int len_temp = strData.Length;
                string[] delimiters = new string[]{"\r\n"};
                // Rows are split on CRLF. Text ending in CRLF yields one empty trailing element,
                // which the count, and so the loop below, leaves out. Example: "a\tb\r\nc\td\r\n"
                // splits into 3 elements, giving 2 rows.
                string[] RowArray = strData.Split(delimiters, StringSplitOptions.None);
                string[] ColumnArray;

                int nRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
                int nColumnIndex = SpreadMain.ActiveSheet.ActiveColumnIndex;
                // The row count ignores the empty element after a trailing CRLF.
                int nRowCount = (RowArray[RowArray.Length - 1].Length == 0 ? RowArray.Length - 1 : RowArray.Length);
                int nColumnCount = 0;

                // The column count is taken from the first row alone; later rows may be longer or
                // shorter.
                foreach (string strRow in RowArray)
                {
                    delimiters[0] = "\t";
                    ColumnArray = strRow.Split(delimiters, StringSplitOptions.None);
                    nColumnCount = ColumnArray.Length;
                    break;
                }

                // The undo range is recorded before any value is written, starting at the active
                // cell.
                CellRange tmpCR = new CellRange(nRowIndex, nColumnIndex, nRowCount, nColumnCount);
                Document.m_itiTable.AddAction(tmpCR);

                foreach (string strRow in RowArray)
                {
                    // Stops once nRowCount rows have been written, measured from the active row.
                    // This drops the trailing empty element.
                    if (nRowIndex - SpreadMain.ActiveSheet.ActiveRowIndex >= nRowCount)
                        break;
                    delimiters[0] = "\t";
                    ColumnArray = strRow.Split(delimiters, StringSplitOptions.None);
                    nColumnIndex = SpreadMain.ActiveSheet.ActiveColumnIndex;
                    if (0 <= nRowIndex && nRowIndex < SpreadMain.ActiveSheet.Rows.Count)
                    {
                        foreach (string strValue in ColumnArray)
                        {
                            // Column 0 and anything past the last column are skipped, but the
                            // index still advances. Example: pasting "x\ty" with the active cell
                            // in column 0 skips x and writes y to column 1.
                            if (0 < nColumnIndex && nColumnIndex < SpreadMain.ActiveSheet.Columns.Count)
                                SpreadMain.ActiveSheet.SetValue(nRowIndex, nColumnIndex, strValue);
                            nColumnIndex++;
                        }
                    }
                    nRowIndex++;
                }

                // The document is marked modified only when it has a background image.
                if (Document.BackgroundImage != null)
                    ItiApp.MainFrame._iti6document.IsModified = true;
                ShowProperty();
                this.SpreadMain.Focus();
            }
            else
            {
                // The undo range is the active cell extended by the clipboard range's size. It is
                // built before the guard below.
                CellRange tmpCR = new CellRange(SpreadMain.ActiveSheet.ActiveRowIndex, SpreadMain.ActiveSheet.ActiveColumnIndex, oPastedData.RowCount, oPastedData.ColumnCount);
                CellRange oSelRange = SpreadMain.ActiveSheet.GetSelection(0);


                // The condition holds when the selection starts at column 0, for example Column 0
                // with count 3. A whole-row selection of -1/-1 gives -2 and passes.
                if (oSelRange.Column <= 0 && (0 <= (oSelRange.ColumnCount + oSelRange.Column)))
                    return;

                Document.m_itiTable.AddAction(tmpCR);

                SheetView spreadSheet = Document.m_itiTable.m_sheet;

                int nRowIndex = oSelRange.Row;
                int nColumnIndex = oSelRange.Column;
                int nRowCount = oSelRange.RowCount;
                int nColumnCount = oSelRange.ColumnCount;
                // A count of -1 means the selection spans every row or column, so the range is
                // widened to the full sheet.
                if (nRowCount == -1)
                {
                    nRowIndex = 0;
                    nRowCount = SpreadMain.ActiveSheet.Rows.Count;
                }

                if (nColumnCount == -1)
                {
                    nColumnIndex = 0;
                    nColumnCount = SpreadMain.ActiveSheet.Columns.Count;
                }

                SpreadMain.ActiveSheet.ClipboardPaste(ClipboardPasteOptions.All, Clipboard.GetDataObject(), new CellRange(nRowIndex, nColumnIndex, nRowCount, nColumnCount));
                if (Document.BackgroundImage != null)
                    ItiApp.MainFrame._iti6document.IsModified = true;
                ShowProperty();
                this.SpreadMain.Focus();
            }
        }


        /// <summary>
        /// Copies the selection to the clipboard, then clears it by sending a Delete key to the
        /// table. It does nothing if any selection starts at column 0.
        /// </summary>
        private void contextColumnCut_Click(object sender, System.EventArgs e)
        {
            bool bIsColumnNumber = false;
            CellRange[] arrSel = SpreadMain.ActiveSheet.GetSelections();
            foreach (CellRange itemCR in arrSel)
            {
                // Matches any selection starting at column 0, by the same test used for paste. One
                // such selection among several blocks the whole cut.
                if (itemCR.Column <= 0 && (0 <= (itemCR.Column + itemCR.ColumnCount)))
                {
                    bIsColumnNumber = true;
                    break;
                }
            }

            if (bIsColumnNumber == true)
                return;

            CellRange oSelRange = SpreadMain.ActiveSheet.GetSelection(0);
            if (oSelRange == null)
                return;

            Document.m_itiTable.AddAction(oSelRange);
            // For a whole-row selection, the sheet selection is narrowed to columns 1 onward
            // before the Delete key is sent. The undo record and the copy range below still use
            // the original range.
            if (oSelRange.Column == -1 || oSelRange.ColumnCount == -1)
            {
                SpreadMain.ActiveSheet.ClearSelection();
                SpreadMain.ActiveSheet.AddSelection(oSelRange.Row, 1, oSelRange.RowCount, SpreadMain.ActiveSheet.ColumnCount - 1);
            }
            else
            {
                if (oSelRange.Column == 0 && oSelRange.ColumnCount == 1)
                {
                    SpreadMain.ActiveSheet.ClearSelection();
                    return;
                }
                else if (oSelRange.Column == 0 && oSelRange.ColumnCount > 1)
                {
                    SpreadMain.ActiveSheet.ClearSelection();
                    SpreadMain.ActiveSheet.AddSelection(oSelRange.Row, 1, oSelRange.RowCount, oSelRange.ColumnCount - 1);
                }
            }

            SheetView spreadSheet = Document.m_itiTable.m_sheet;
            int nRowIndex = oSelRange.Row;
            int nColumnIndex = oSelRange.Column;
            int nRowCount = oSelRange.RowCount;
            int nColumnCount = oSelRange.ColumnCount;
            // A -1 count widens to the whole sheet, so a whole-row cut copies from column 0
            // onward.
            if (nRowCount == -1)
            {
                nRowIndex = 0;
                nRowCount = SpreadMain.ActiveSheet.Rows.Count;
            }

            if (nColumnCount == -1)
            {
                nColumnIndex = 0;
                nColumnCount = SpreadMain.ActiveSheet.Columns.Count;
            }
            SpreadMain.ActiveSheet.ClipboardCopy(new CellRange(nRowIndex, nColumnIndex, nRowCount, nColumnCount));
            // The Delete key is forwarded to the table object, which clears the cells after the
            // copy has been taken.
            Document.m_itiTable.KeyDown(new System.Windows.Forms.KeyEventArgs(Keys.Delete));
            if (Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Sets the row-header menu's items. Paste is enabled for a row range on the clipboard or
        /// for any non-empty text.
        /// </summary>
        private void contextTableRow_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            CellRange oSelRange = SpreadMain.ActiveSheet.GetSelection(0);
            DataObject oClipData = (DataObject)Clipboard.GetDataObject();
            bool bIsPaste = oClipData != null && oClipData.GetDataPresent(typeof(FarPoint.Win.Spread.RowClipInfoRange));
            if (bIsPaste == false)
            {
                string strData = Clipboard.GetText();
                if ((strData.Length != 0))
                    bIsPaste = true;
            }

            contextRowUndo.Enabled = Document.m_itiTable.CanUndo();
            contextRowRedo.Enabled = Document.m_itiTable.CanRedo();
            contextRowUndo.Text = contextRowUndo.Enabled ? "元に戻す(&U) -" + Document.m_itiTable.GetUndoActionName() : "元に戻す(&U)";
            contextRowRedo.Text = contextRowRedo.Enabled ? "繰り返す(&R) -" + Document.m_itiTable.GetRedoActionName() : "繰り返す(&R)";
            contextRowPaste.Enabled = bIsPaste;
            // Delete must leave at least one row. Example: with 4 rows, selecting all 4 leaves 0,
            // so Delete is disabled.
            if ((SpreadMain.ActiveSheet.RowCount == 1) || (SpreadMain.ActiveSheet.RowCount - oSelRange.RowCount < 1))
                contextRowDelete.Enabled = false;
            else
                contextRowDelete.Enabled = true;

            // While the table data is linked, every editing item in this menu is turned off,
            // overriding the settings above.
            if (Document.m_itiTable.m_bTableDataLinked)
            {
                contextRowUndo.Enabled = false;
                contextRowRedo.Enabled = false;
                contextRowInsert.Enabled = false;
                contextRowDelete.Enabled = false;
                contextRowAdd.Enabled = false;
                contextRowCopy.Enabled = false;
                contextRowPaste.Enabled = false;
                contextRowCut.Enabled = false;
                contextRowClear.Enabled = false;
            }
        }

        /// <summary>
        /// Appends rows at the end of the sheet. The selection, or one row by default, sets only
        /// how many rows are added, not where they go.
        /// </summary>
        public void contextRowAdd_Click(object sender, System.EventArgs e)
        {
            CellRange oSelRange = SpreadMain.ActiveSheet.GetSelection(0);


            int nRowIdx = 0;
            int nRowCnt = 0;
            if (oSelRange == null)
            {
                nRowIdx = this.nRowIdx;
                nRowCnt = 1;
            }
            else if (oSelRange.Row == -1 || oSelRange.RowCount == -1)
            {
                // A whole-column selection counts every row, so the sheet's row count doubles.
                nRowIdx = 0;
                nRowCnt = SpreadMain.ActiveSheet.RowCount;
            }
            else
            {
                nRowIdx = oSelRange.Row;
                nRowCnt = oSelRange.RowCount;
            }

            // The check uses the current row count only, before the new rows are added. The
            // dialog's owner is the main frame unless the application is processing a command
            // line.
            if (SpreadMain.ActiveSheet.RowCount >= 9999)
            {
                CustomMessage oMsg = new CustomMessage("表示可能な行数の最大値に達しています。\r\nこれ以上は行を挿入できません。", Application.ProductName, "閉じる");
                if (ItiApp.IsProcessCommandLine == false)
                    oMsg.ShowDialog(ItiApp.MainFrame);
                else
                    oMsg.ShowDialog();
            }
            else
            {
                // The undo range starts at the old row count and uses -1 columns for whole rows.
                // Example: 10 rows with a 2-row selection records rows 10 and 11.
                CellRange tmpCR = new CellRange(SpreadMain.ActiveSheet.RowCount, -1, nRowCnt, -1);
                Document.m_itiTable.AddAction(tmpCR, ItiUnRedoAction.AddRows);

                SpreadMain.ActiveSheet.RowCount += nRowCnt;
                int nAddedRowIdx = SpreadMain.ActiveSheet.RowCount;
                CustomCellType tmpCelltype = null;

                // Columns 1 onward of each new row get the "N" formatted cell type.
                for (int i = nAddedRowIdx - 1; i >= nAddedRowIdx - nRowCnt; i--)
                {
                    for (int j = 1; j < SpreadMain.ActiveSheet.Columns.Count; j++)
                    {
                        tmpCelltype = new CustomCellType();
                        tmpCelltype.FormatString = "N";
                        SpreadMain.ActiveSheet.Cells[i, j].CellType = tmpCelltype;
                    }
                }
                // One CustomCheckCellType instance is shared by column 0 of every new row, and
                // each box starts as true.
                CustomCheckCellType tmpCheckCell = new CustomCheckCellType();
                for (int i = nAddedRowIdx - 1; i >= nAddedRowIdx - nRowCnt; i--)
                {
                    SpreadMain.ActiveSheet.Cells[i, 0].CellType = tmpCheckCell;
                    SpreadMain.ActiveSheet.SetValue(i, 0, true);
                }

                SpreadMain.ActiveSheet.ClearSelection();
                if (Document.BackgroundImage != null)
                    ItiApp.MainFrame._iti6document.IsModified = true;
                RefreshObjects(false);
                ShowProperty();

                UpdateToolStrip();
                SpreadMain.Focus();
                // Resetting the field disables the column-header page-group item, and skips column
                // Delete, until nColumnIdx is set to 1 or more again.
                nColumnIdx = -1;
            }
        }






        /// <summary>
        /// Copies the first selection to the clipboard. It returns early if any selection starts at
        /// column 0, or if nothing is selected.
        /// </summary>
        private void contextCellCopy_Click(object sender, System.EventArgs e)
        {
            Boolean bIsColumnSelect = false;
            CellRange[] arrSel = SpreadMain.ActiveSheet.GetSelections();
            foreach (CellRange itemCR in arrSel)
                if (itemCR.Column <= 0 && (0 <= (itemCR.Column + itemCR.ColumnCount)))
                {
                    bIsColumnSelect = true;
                    break;
                }

            if (bIsColumnSelect == true)
                return;
            // Runs after the loop, which does nothing on an empty array, so arrSel[0] is only read
            // when it exists.
            if (arrSel.Length < 1) return;

            int idxRow = arrSel[0].Row;
            int idxColumn = arrSel[0].Column;
            int nRowCount = arrSel[0].RowCount;
            int nColumnCount = arrSel[0].ColumnCount;
            if (nRowCount == -1)
            {
                idxRow = 0;
                nRowCount = SpreadMain.ActiveSheet.Rows.Count;
            }

            // Unlike cut, a whole-row copy starts at column 1 and so leaves column 0 out. Example:
            // 6 columns copy columns 1 to 5.
            if (nColumnCount == -1)
            {
                idxColumn = 1;
                nColumnCount = SpreadMain.ActiveSheet.Columns.Count - 1;
            }

            // Only the first selection is copied; any others are ignored.
            SpreadMain.ActiveSheet.ClipboardCopy(new CellRange(idxRow, idxColumn, nRowCount, nColumnCount));
            RefreshObjects(false);
            SpreadMain.Focus();
        }


    }
}
