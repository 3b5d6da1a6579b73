/*
 * Implements the table's context-menu commands (paste, cut, clear, undo), the formula bar's key
 * handling, the auto-filter refresh and loading a background image from a scanner or an image
 * file. Each cell edit first records an undo range with Document.m_itiTable.AddAction, then
 * changes the sheet, then calls RefreshObjects(false). It marks the document modified only when a
 * background image is loaded. Column 0 holds check-box cells, so paste, cut and clear keep their
 * targets at column 1 and beyond. On the scanner path, CheckIfTwainOK returns 1, -1 or 0, and
 * ReadScannerImage and OpenBackgroundFromScanner branch on that value before calling
 * ReadFromTwain.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using BelneTo.MainClasses;
using BelneTo.PropSheet;
using BelneTo.Properties;
using Application = System.Windows.Forms.Application;

namespace BelneTo
{
    internal partial class MainFrame
    {
        #region Method
        /// <summary>
        /// Pastes in one of two ways. When the clipboard holds a CellInfoRange (cells copied inside
        /// the spread), the sheet's own ClipboardPaste fills the selection. Otherwise the clipboard
        /// text is split into rows on CRLF and into fields on tabs. The sheet grows if the text
        /// needs more room, and the fields are written one by one starting at the active cell.
        /// </summary>
        private void contextCellPaste_Click(object sender, EventArgs e)
        {
            //クリップボードにある、Formatの取得
            DataObject Formats = (DataObject)Clipboard.GetDataObject();

            // With nothing on the clipboard the paste does nothing.
            if (Formats == null)
                return;

            int rowCountFirst = this.SpreadMain.ActiveSheet.RowCount;//表の行数(rowCountFirst：貼り付ける前)
            int colCount = this.SpreadMain.ActiveSheet.ColumnCount - 1;//表の列数
            int c_row = 0;//行数
            int c_col = 0;//列数
            int currentRow = 0;//アクティブセルの行
            int currentRow2 = 0;
            int currentCol = 0;//アクティブセルの列

            // GetData gives null when the clipboard has no CellInfoRange, and that null sends
            // control to the text branch below.
            CellInfoRange CopyRange = (CellInfoRange)Formats.GetData(typeof(CellInfoRange));
            if (CopyRange != null) //数表から数表へ
            {
                // This range starts at the active cell and has the size of the copied block. It
                // becomes the undo record, while the paste itself targets the current selection.
                CellRange toRange = new CellRange(this.SpreadMain.ActiveSheet.ActiveRowIndex, this.SpreadMain.ActiveSheet.ActiveColumnIndex, CopyRange.RowCount, CopyRange.ColumnCount);
                CellRange SelectRange = this.SpreadMain.ActiveSheet.GetSelection(0);

                // Refuses a selection that starts at the check-box column. A copy carrying
                // row-header data is accepted only into a selection whose Column is -1, and a copy
                // carrying column-header data only into one whose Row is -1.
                if (SelectRange.Column == 0 || (SelectRange.Column != -1 && CopyRange.RowHeader != null))
                    return;
                if (SelectRange.Row != -1 && CopyRange.ColumnHeader != null)
                    return;

                // Recorded before ClipboardPaste so that undo has the cells as they were before
                // the paste.
                Document.m_itiTable.AddAction(toRange);

                SheetView m_sheet = Document.m_itiTable.m_sheet;
                currentRow = SelectRange.Row;
                currentCol = SelectRange.Column;
                int rcount = SelectRange.RowCount;
                int ccount = SelectRange.ColumnCount;

                // RowCount -1 marks a selection of whole columns, so the paste covers every row
                // from row 0.
                if (rcount == -1)
                {
                    currentRow = 0;
                    rcount = this.SpreadMain.ActiveSheet.Rows.Count;
                }

                // ColumnCount -1 marks whole rows; the paste then starts at column 1 to leave out
                // the check boxes. For example, with 10 columns the range is column 1 with count
                // 9.
                if (ccount == -1)
                {
                    currentCol = 1;
                    ccount = this.SpreadMain.ActiveSheet.Columns.Count - 1;
                }

                this.SpreadMain.ActiveSheet.ClipboardPaste(ClipboardPasteOptions.All, Clipboard.GetDataObject(), new CellRange(currentRow, currentCol, rcount, ccount));

                // Re-formats every pasted cell that has a formula. If the value's text contains
                // '.', it gets "#,##0.0" when m_bSetSeperator is set and "0.0" otherwise; if not,
                // it gets "#,##0" or "0". For example, 1234.5 with the separator shows as 1,234.5.
                for (int i = currentRow; i < currentRow + rcount; i++)
                    for (int j = currentCol; j < currentCol + ccount; j++)
                    {
                        if (this.SpreadMain.ActiveSheet.Cells[i, j].Formula != "")
                        {
                            // The cell's existing CustomCellType object has its format string
                            // changed, and is then assigned back to the cell so the new format
                            // applies.
                            CustomCellType cellType = this.SpreadMain.ActiveSheet.GetCellType(i, j) as CustomCellType;
                            if (Document.m_itiTable.m_bSetSeperator)
                            {
                                if (this.SpreadMain.ActiveSheet.Cells[i, j].Value.ToString().IndexOf('.') >= 0)
                                    cellType.FormatString = "#,##0.0";
                                else
                                    cellType.FormatString = "#,##0";
                            }
                            else
                            {
                                if (this.SpreadMain.ActiveSheet.Cells[i, j].Value.ToString().IndexOf('.') >= 0)
                                    cellType.FormatString = "0.0";
                                else
                                    cellType.FormatString = "0";
                            }
                            this.SpreadMain.ActiveSheet.Cells[i, j].CellType = cellType;
                        }
                    }
                RefreshObjects(false);

                if (Document.BackgroundImage != null)
                    ItiApp.MainFrame._iti6document.IsModified = true;

                // ShowProperty runs here only when NotRefreshProperty is true.
                if (NotRefreshProperty) ShowProperty();
                this.SpreadMain.Focus(); 
            }
            else //テキストエディタから数表へ
            { 
                // Splitting keeps empty entries. For example, "1\t2\r\n3\t4\r\n" gives ["1\t2",
                // "3\t4", ""].
                string textCopy = Clipboard.GetText();
                int dataleng = textCopy.Length;
                string strDelimiter2Row = "\r\n";
                string[] strAryDataSorce2Rows = textCopy.Split(new string[] { strDelimiter2Row }, StringSplitOptions.None);
                string[] strAryD;
                string strDelimiter2Columns = "\t";
                

                currentRow = this.SpreadMain.ActiveSheet.ActiveRowIndex;
                currentCol = this.SpreadMain.ActiveSheet.ActiveColumnIndex;

                // Text never goes into column 0; an active column of 0 or less becomes 1.
                if (!(currentCol > 0))
                    currentCol = 1; 

                // A final empty entry left by a trailing CRLF is not counted, so the example above
                // gives iRows 2. Empty clipboard text splits into [""] and gives 0.
                int iRows = (strAryDataSorce2Rows[strAryDataSorce2Rows.Length - 1].Length == 0 ? strAryDataSorce2Rows.Length - 1 : strAryDataSorce2Rows.Length );

                // The column count comes from the first row only, because the loop breaks after
                // its first pass. "1\t2" gives 2 even if later rows have more fields.
                int iCols = 0;
                foreach (string strItemRow3 in strAryDataSorce2Rows)
                {
                    strDelimiter2Columns = "\t";
                    strAryD = strItemRow3.Split(strDelimiter2Columns.ToCharArray());
                    iCols = strAryD.Length;
                    break;
                }
                    
                c_row = iRows;
                c_col = iCols;
                currentRow2 = currentRow;


                // First the rows and columns left from the active cell to the sheet's end, then
                // the shortfall. For example, 20 rows, active row 18 and 5 pasted rows leave room
                // for 2, so dcount is 3. With enough room it becomes 0.
                int dcount = this.SpreadMain.ActiveSheet.RowCount - currentRow;
                int ccount = this.SpreadMain.ActiveSheet.ColumnCount - currentCol;

                if (dcount < c_row)
                    dcount = c_row - dcount;
                else
                    dcount = 0;

                if (ccount < c_col)
                    ccount = c_col - ccount;
                else
                    ccount = 0;

                // Caps growth: when the new total would reach 9999, both iRows and dcount drop by
                // RowCount + dcount − 10000. For example, RowCount 9990 and dcount 20 give a cut
                // of 10, so 10 rows are added and 10 fewer text rows are written.
                if (this.SpreadMain.ActiveSheet.RowCount + dcount >= 9999)//調整
                {
                    iRows -= this.SpreadMain.ActiveSheet.RowCount + dcount - 9999 - 1;
                    dcount -= this.SpreadMain.ActiveSheet.RowCount + dcount - 9999 - 1;
                }
                   
                if (dcount > 0)//行が足りない場合の、足りない行の追加
                {
                    // The AddRows undo record starts at the old last row + 1 (the current
                    // RowCount) and uses -1 columns for whole rows.
                    CellRange cLog0 = new CellRange(this.SpreadMain.ActiveSheet.RowCount, -1, dcount, -1);
                    Document.m_itiTable.AddAction(cLog0, ItiUnRedoAction.AddRows);
 
                    this.SpreadMain.ActiveSheet.RowCount += dcount;
                    int intRowCount = this.SpreadMain.ActiveSheet.RowCount;

                    CustomCellType ct13 = null;
                    // Each new row gets a fresh CustomCellType with format "N" in every column
                    // from 1 on. Column 0 gets one shared check-box type whose value is set to
                    // true.
                    for (int m = intRowCount - 1; m >= intRowCount - (dcount); m--)
                    {
                        for (int n = 1; n < this.SpreadMain.ActiveSheet.Columns.Count; n++)
                        {
                            ct13 = new CustomCellType();
                            ct13.FormatString = "N";
                            this.SpreadMain.ActiveSheet.Cells[m, n].CellType = ct13;
                        }
                    }
                    CustomCheckCellType chkCell = new CustomCheckCellType();
                    for (int m = intRowCount - 1; m >= intRowCount - (dcount); m--)
                    {
                        this.SpreadMain.ActiveSheet.Cells[m, 0].CellType = chkCell;
                        this.SpreadMain.ActiveSheet.SetValue(m, 0, true);
                    }
                    this.SpreadMain.ActiveSheet.ClearSelection();
                }

                if (ccount > 0)
                {
                    // The AddColumns undo record starts at the current ColumnCount and uses -1
                    // rows for whole columns.
                    CellRange cLog0 = new CellRange(-1, this.SpreadMain.ActiveSheet.ColumnCount, -1, ccount);
                    Document.m_itiTable.AddAction(cLog0, ItiUnRedoAction.AddColumns);

                    SheetView m_sheet = Document.m_itiTable.m_sheet;
                    // When the column header has more than one row, the column count is changed
                    // between SetHeader(false) and SetHeader(true). Otherwise it is changed
                    // directly.
                    if (m_sheet.ColumnHeaderRowCount > 1)//組まれているならば
                    {
                        Document.m_itiTable.SetHeader(false);
                        this.SpreadMain.ActiveSheet.ColumnCount += ccount;
                        Document.m_itiTable.SetHeader(true);
                    }
                    else
                        this.SpreadMain.ActiveSheet.ColumnCount += ccount;

                    CustomCellType ct14 = null;
                    // Every row, including rows just added, gets a fresh "N" cell type in each of
                    // the new rightmost columns.
                    for (int m = 0; m < this.SpreadMain.ActiveSheet.Rows.Count; m++)
                    {
                        for (int n = 0; n < ccount; n++)
                        {
                            ct14 = new CustomCellType();
                            ct14.FormatString = "N";
                            this.SpreadMain.ActiveSheet.Cells[m, this.SpreadMain.ActiveSheet.ColumnCount - ccount + n].CellType = ct14;
                        }
                    }

                    // Passes the column where pasting starts and the number of columns added.
                    ColumnAdd_TableLink(currentCol, ccount);
                }


                //行クリップ
                CellRange toRange = new CellRange(currentRow2, currentCol, iRows, iCols);
                // The undo record is taken after any growth, so it covers the whole block from the
                // active cell: iRows by iCols.
                Document.m_itiTable.AddAction(toRange);

                // Writes row by row. The start column is re-read from the active column for each
                // row and raised to 1 when needed. The loop stops after iRows rows, so a dropped
                // trailing empty entry or rows removed by the 9999 cap are never written.
                foreach (string strItemRow2 in strAryDataSorce2Rows)
                {
                    if (currentRow2 - currentRow >= iRows)
                        break;
                    strDelimiter2Columns = "\t";
                    strAryD = strItemRow2.Split(strDelimiter2Columns.ToCharArray());
                    currentCol = this.SpreadMain.ActiveSheet.ActiveColumnIndex;

                    if (!(currentCol > 0))
                        currentCol = 1; 

                    //セルクリップ
                    if (0 <= currentRow2 && currentRow2 < this.SpreadMain.ActiveSheet.Rows.Count)
                    {
                        foreach (String val in strAryD)
                        {
                            string val2;
                            int idx = val.IndexOf('"');
                            // A field that starts and ends with a double quote and contains a
                            // newline loses its outer quotes. For example, "\"a\nb\"" becomes
                            // "a\nb". A quoted field without a newline keeps its quotes. A lone \n
                            // survives the row split because rows split only on CRLF.
                            if (val.IndexOf('"') == 0 && val.IndexOf('\n') >= 0 && val.LastIndexOf('"') == val.Length - 1)
                                val2 = val.Substring(1, val.Length - 2);
                            else
                                val2 = val;

                            // Fields that would land in column 0 or beyond the last column are
                            // dropped, and the column counter still moves on.
                            if (0 < currentCol && currentCol < this.SpreadMain.ActiveSheet.Columns.Count)
                               this.SpreadMain.ActiveSheet.SetValue(currentRow2, currentCol, val2);

                            currentCol++;
                        }
                    }
                    currentRow2++;
                }

                // Selects the written block so the user sees what was pasted.
                this.SpreadMain.ActiveSheet.AddSelection(currentRow, toRange.Column, iRows, iCols);

                RefreshObjects(false);
                if (Document.BackgroundImage != null)
                    ItiApp.MainFrame._iti6document.IsModified = true;

                if (NotRefreshProperty) ShowProperty();

                this.SpreadMain.Focus(); 
            }
            
        }
        /// <summary>
        /// Cut copies the first selection to the clipboard and then clears it the same way
        /// contextCellClear_Click does. It is refused when any selection covers column 0. For
        /// example, Column 0 with count 3 is refused. A whole-row selection (Column -1, ColumnCount
        /// -1) gives -1 ≤ 0 but not 0 ≤ -2, so it is allowed.
        /// </summary>
        private void contextCellCut_Click(object sender, EventArgs e)
        {
            bool bChk = false;
            CellRange[] chkRanges = this.SpreadMain.ActiveSheet.GetSelections(); 
            foreach (CellRange chkRange in chkRanges)
                if (chkRange.Column <= 0 && 0 <= chkRange.Column + chkRange.ColumnCount)
                    bChk = true;

            if (bChk)
                return;

            try
            {
                SheetView m_sheet = Document.m_itiTable.m_sheet;
                int row = chkRanges[0].Row;
                int col = chkRanges[0].Column;
                int rcount = chkRanges[0].RowCount;
                int ccount = chkRanges[0].ColumnCount;

                // A whole-column selection (RowCount -1) is copied as all rows from 0. The column
                // values are passed on as they are.
                if (rcount == -1)
                {
                    row = 0;
                    rcount = this.SpreadMain.ActiveSheet.Rows.Count;
                }
                
                this.SpreadMain.ActiveSheet.ClipboardCopy(new CellRange(row, col, rcount, ccount));

                // Everything below matches the clear handler: record undo, narrow the selection
                // away from column 0, then delete.
                CellRange SelectRange = this.SpreadMain.ActiveSheet.GetSelection(0);

                if (SelectRange == null)
                    return;
                
                Document.m_itiTable.AddAction(SelectRange);

                // A whole-row selection is replaced by the same rows over columns 1 to the last
                // column, so the check boxes are not deleted.
                if (SelectRange.Column == -1 || SelectRange.ColumnCount == -1)
                {
                    this.SpreadMain.ActiveSheet.ClearSelection();
                    this.SpreadMain.ActiveSheet.AddSelection(SelectRange.Row, 1, SelectRange.RowCount, this.SpreadMain.ActiveSheet.ColumnCount - 1);
                }
                else
                {
          
                    // A selection of column 0 alone is dropped and nothing is deleted. This
                    // happens after the undo record has already been added.
                    if (SelectRange.Column == 0 && SelectRange.ColumnCount == 1)
                    {
                        this.SpreadMain.ActiveSheet.ClearSelection();
                        return;
                    }
                    if (SelectRange.Column == 0 && SelectRange.ColumnCount > 1)
                    {
                        this.SpreadMain.ActiveSheet.ClearSelection();
                        this.SpreadMain.ActiveSheet.AddSelection(SelectRange.Row, 1, SelectRange.RowCount, SelectRange.ColumnCount - 1);
                    }
                }

                // Deletion is handed to the table's KeyDown with a Delete key event, which runs
                // against the narrowed selection set just above.
                Document.m_itiTable.KeyDown(new KeyEventArgs(Keys.Delete));
                RefreshObjects(false);
                this.SpreadMain.Focus();

                if (Document.BackgroundImage != null)
                    ItiApp.MainFrame._iti6document.IsModified = true;

                ItiApp.MainFrame.UpdateToolStrip();
            }
            catch { }
        }
        /// <summary>
        /// Clears the first selection's cells without copying them. The selection narrowing and
        /// delegated Delete are the same as in cut.
        /// </summary>
        private void contextCellClear_Click(object sender, EventArgs e)
        {
            try
            {
                CellRange SelectRange = this.SpreadMain.ActiveSheet.GetSelection(0);

                if (SelectRange == null)
                    return;
                Document.m_itiTable.AddAction(SelectRange);


                if (SelectRange.Column == -1 || SelectRange.ColumnCount == -1)
                {
                    this.SpreadMain.ActiveSheet.ClearSelection();
                    this.SpreadMain.ActiveSheet.AddSelection(SelectRange.Row, 1, SelectRange.RowCount, this.SpreadMain.ActiveSheet.ColumnCount - 1);
                }
                else
                {
  
                    if (SelectRange.Column == 0 && SelectRange.ColumnCount == 1)
                    {
                        this.SpreadMain.ActiveSheet.ClearSelection();
                        return;
                    }
                    if (SelectRange.Column == 0 && SelectRange.ColumnCount > 1)
                    {
                        this.SpreadMain.ActiveSheet.ClearSelection();
                        this.SpreadMain.ActiveSheet.AddSelection(SelectRange.Row, 1, SelectRange.RowCount, SelectRange.ColumnCount - 1);
                    }
                }


                Document.m_itiTable.KeyDown(new KeyEventArgs(Keys.Delete));
                RefreshObjects(false);
                this.SpreadMain.Focus();

               if (Document.BackgroundImage != null)
                   ItiApp.MainFrame._iti6document.IsModified = true;

               ItiApp.MainFrame.UpdateToolStrip();
            }
            catch { }
        }
        private void contextCellUndo_Click(object sender, EventArgs e)
        {
            // The table keeps the undo history; this handler only refreshes the view and the
            // modified flag afterwards.
            Document.m_itiTable.Undo();
            RefreshObjects(false);
            this.SpreadMain.Focus();

            if (Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
        }

        /// <summary>
        /// Saves the cell's original content in the editor's Tag as either "=" + formula or the
        /// displayed text. Escape in FormulaEditor_KeyDown restores from this Tag.
        /// </summary>
        private void FormulaEditor_GotFocus(object sender, EventArgs e)
        {
            m_bFomulaEditing = true;
            if (SpreadMain.Sheets[0].ActiveCell.Formula != "")
                FormulaEditor.Tag = "=" + SpreadMain.Sheets[0].ActiveCell.Formula;
            else
                FormulaEditor.Tag = SpreadMain.Sheets[0].ActiveCell.Text;
        }
        private void FormulaEditor_LostFocus(object sender, System.EventArgs e)
        {
            m_bFomulaEditing = false;
        }
        private void FormulaEditor_KeyUp(object sender, KeyEventArgs e)
        {
            // IsLoading is set to true before the guards, so it is set even when the handler
            // returns early.
            IsLoading = true;

            if (Document == null || Document.m_itiTable == null) return;
            if (SpreadMain.Sheets.Count < 1) return;
            if (Document.m_itiTable.m_bTableDataLinked) return;

            // Return changes no value here; commit is done in KeyDown. Escape leaves at once. Any
            // other key copies the editor's raw text into the active cell as typed and removes its
            // formula.
            if (e.KeyData == Keys.Return)
            {
            }
            else if (e.KeyData == Keys.Escape)
            {
                return;
            }
            else
            {
                if (SpreadMain.Sheets[0].ActiveCell.Formula != "")
                    SpreadMain.Sheets[0].ActiveCell.Formula = "";

                String txt = this.FormulaEditor.Text;
                SpreadMain.Sheets[0].ActiveCell.Value = txt;
            }

            // Both branches assign back the same cell type object the cell already had.
            CustomCellType cType = (CustomCellType)SpreadMain.Sheets[0].ActiveCell.CellType;
            if (SpreadMain.Sheets[0].ActiveCell.Value is Double ||
                SpreadMain.Sheets[0].ActiveCell.Value is int)
            {
                SpreadMain.Sheets[0].ActiveCell.CellType = cType;
            }
            else if (SpreadMain.Sheets[0].ActiveCell.Value is String)
            {
                SpreadMain.Sheets[0].ActiveCell.CellType = cType;
            }
        }
        /// <summary>
        /// Return commits the editor's text into the active cell and re-formats the sheet. Escape
        /// puts back the content saved in Tag on focus.
        /// </summary>
        private void FormulaEditor_KeyDown(object sender, KeyEventArgs e)
        {
            IsLoading = true;
            if (Document == null || Document.m_itiTable == null) return;
            if (SpreadMain.Sheets.Count < 1) return;
            if (Document.m_itiTable.m_bTableDataLinked) return;

            if (e.KeyData == Keys.Return)
            {
                // Only a bare Return commits; Return with Ctrl, Alt or Shift is left to the
                // editor.
                if (!(!e.Control && !e.Alt) || e.Shift) return;

                CellRange range = null;
                range = SpreadMain.ActiveSheet.GetSelection(0);

                string text = FormulaEditor.Text;
                text.Trim();


                // Formula mode needs a leading "=" and more than two characters, so "=A1"
                // qualifies and "=1" is stored as plain text.
                if (text.Length > 2 && text.Substring(0, 1) == "=")
                {
                    // The formula is entered on a scratch sheet of the same size whose first
                    // column was removed, and then a column is inserted back at 0. This relies on
                    // the sheet shifting references when columns are inserted, so references typed
                    // by data-column position are offset by the check-box column. For example, A1
                    // would read back as B1.
                    SheetView localsheet = new SheetView();
                    localsheet.RowCount = SpreadMain.Sheets[0].RowCount;
                    localsheet.ColumnCount = SpreadMain.Sheets[0].ColumnCount;
                    CustomCellType nct = (CustomCellType)SpreadMain.Sheets[0].ActiveCell.CellType;
                    if (nct == null)
                        nct = new CustomCellType();
                    try
                    {
                        localsheet.RemoveColumns(0, 1);
                        localsheet.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex - 1].Formula = text.Substring(1);
                        localsheet.AddColumns(0, 1);
                        SpreadMain.Sheets[0].ActiveCell.Formula = localsheet.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex].Formula;
                    }
                    catch
                    {
                        // If the formula is rejected, the cell keeps the typed text as plain text
                        // with format "N".
                        nct.FormatString = "N";
                        SpreadMain.Sheets[0].ActiveCell.Formula = "";
                        SpreadMain.Sheets[0].ActiveCell.Text = text;
                    }
                    SpreadMain.Sheets[0].ActiveCell.CellType = nct;
                    localsheet.Dispose();
                    localsheet = null;
                }
                else
                {
                    // Plain text: any formula is removed before the value is set.
                    if (SpreadMain.Sheets[0].ActiveCell.Formula != "")
                        SpreadMain.Sheets[0].ActiveCell.Formula = "";
                    string MyText = this.FormulaEditor.Text;
                    // Text with CRLF turns on Multiline for the cell type and swaps the breaks for
                    // Environment.NewLine.
                    if (MyText.Contains("\r\n"))
                    {
                        CustomCellType lct = (CustomCellType)SpreadMain.Sheets[0].ActiveCell.CellType;
                        lct.Multiline = true;
                        SpreadMain.Sheets[0].ActiveCell.CellType = lct;
                        MyText = MyText.Replace("\r\n", Environment.NewLine);
                    }
                    // Without the thousands separator, text that passes IsNumeric(…, false) loses
                    // its commas; for example, "1,234" becomes "1234". If it then passes
                    // IsNumeric(…, true) it is stored as a Double. Otherwise it is stored as a
                    // string with format "N".
                    if (!Document.m_itiTable.m_bSetSeperator)
                    {
                        if (ItiApp.IsNumeric(MyText, false))
                            MyText = MyText.Replace(",", "");
                        CustomCellType ct = (CustomCellType)SpreadMain.Sheets[0].ActiveCell.CellType;
                        if (ct == null) ct = new CustomCellType();
                        if (ItiApp.IsNumeric(MyText, true))
                        {
                            SpreadMain.Sheets[0].ActiveCell.Value = Convert.ChangeType(MyText, TypeCode.Double);
                        }
                        else
                        {

                            SpreadMain.Sheets[0].ActiveCell.Value = MyText;
                            ct.FormatString = "N";
                        }
                        SpreadMain.Sheets[0].ActiveCell.CellType = ct;
                    }
                    else
                    {
                        // With the separator on, numeric text goes in through Text so the cell
                        // type parses it, and other text goes in as Value.
                        if (ItiApp.IsNumeric(MyText, false))
                        {
                            SpreadMain.Sheets[0].ActiveCell.Text = MyText;
                        }
                        else
                        {

                            SpreadMain.Sheets[0].ActiveCell.Value = MyText;
                        }
                    }

                }
                // Suppresses the key so the Return does not also reach the editor.
                e.SuppressKeyPress = true;
                m_bFomulaEditing = false;
                this.SpreadMain.Focus();
                SpreadMain.Sheets[0].ActiveCell.VerticalAlignment = CellVerticalAlignment.Top;

                // Numbers are right-aligned and anything else left-aligned; both are top-aligned.
                if (SpreadMain.Sheets[0].ActiveCell.Value is Double ||
                    SpreadMain.Sheets[0].ActiveCell.Value is int)
                    SpreadMain.Sheets[0].ActiveCell.HorizontalAlignment = CellHorizontalAlignment.Right;
                else //String
                    SpreadMain.Sheets[0].ActiveCell.HorizontalAlignment = CellHorizontalAlignment.Left;

                // After each commit, every cell from column 1 on across the whole sheet has its
                // format recomputed with the same '.' and separator rule as paste. Non-numbers get
                // "N". The work grows with the sheet's size.
                CustomCellType cType2 = null;
                for (int r = 0; r < SpreadMain.Sheets[0].RowCount; r++)
                {
                    for (int c = 1; c < SpreadMain.Sheets[0].ColumnCount; c++)
                    {
                        Cell cur = SpreadMain.Sheets[0].Cells[r, c];

                        cType2 = (CustomCellType)cur.CellType as CustomCellType;
                        if (cur.Value is Double || cur.Value is int)
                        {
                            if (cur.Value.ToString().IndexOf('.') >= 0)
                            {
                                if (Document.m_itiTable.m_bSetSeperator)
                                    cType2.FormatString = "#,##0.0";
                                else
                                    cType2.FormatString = "0.0";
                            }
                            else
                            {
                                if (Document.m_itiTable.m_bSetSeperator)
                                    cType2.FormatString = "#,##0";
                                else
                                    cType2.FormatString = "0";
                            }
                        }
                        else
                        {
                            cType2.FormatString = "N";
                        }
                        cur.CellType = cType2;
                    }
                }
            }
            else if (e.KeyData == Keys.Escape)
            {
                // Escape restores the text stored in Tag by FormulaEditor_GotFocus.
                string text = FormulaEditor.Tag.ToString();
                CellRange range = null;
                range = SpreadMain.ActiveSheet.GetSelection(0);
                text.Trim();

                // Tag's formula is already in sheet terms, so it is put on the cell directly. The
                // scratch sheet with column 0 removed gives the editor its display form, the
                // reverse of the Return path.
                if (text.Length > 2 && text.Substring(0, 1) == "=")
                {
                    SheetView localsheet = null;
                    try
                    {
                        SpreadMain.Sheets[0].ActiveCell.Formula = text.Substring(1);
                        localsheet = new SheetView();
                        localsheet.RowCount = SpreadMain.Sheets[0].RowCount;
                        localsheet.ColumnCount = SpreadMain.Sheets[0].ColumnCount;
                        localsheet.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex].Formula = text.Substring(1);
                        localsheet.RemoveColumns(0, 1);
                        FormulaEditor.Text = "=" + localsheet.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex - 1].Formula;
                        localsheet.Dispose();
                        localsheet = null;
                    }
                    catch
                    {
                        // If the formula cannot be set, the cell's formula is cleared and the
                        // editor shows the text without its "=".
                        SpreadMain.Sheets[0].ActiveCell.Formula = "";
                        FormulaEditor.Text = text.Substring(1);
                        if (localsheet != null) localsheet.Dispose();
                        localsheet = null;
                    }
                }
                else
                {
                    // Stores the restored plain text with the same rules as Return, then shows the
                    // cell's resulting Text in the editor.
                    if (SpreadMain.Sheets[0].ActiveCell.Formula != "")
                        SpreadMain.Sheets[0].ActiveCell.Formula = "";
                    string MyText = text;
                    if (MyText.Contains("\r\n"))
                    {
                        CustomCellType lct = (CustomCellType)SpreadMain.Sheets[0].ActiveCell.CellType;
                        lct.Multiline = true;
                        SpreadMain.Sheets[0].ActiveCell.CellType = lct;
                        MyText = MyText.Replace("\r\n", Environment.NewLine);
                    }
                    if (!Document.m_itiTable.m_bSetSeperator)
                    {
                        if (ItiApp.IsNumeric(MyText, false))
                            MyText = MyText.Replace(",", "");
                        CustomCellType ct = (CustomCellType)SpreadMain.Sheets[0].ActiveCell.CellType;
                        if (ct == null) ct = new CustomCellType();
                        if (ItiApp.IsNumeric(MyText, true))
                        {
                            SpreadMain.Sheets[0].ActiveCell.Value = Convert.ChangeType(MyText, TypeCode.Double);
                        }
                        else
                        {

                            SpreadMain.Sheets[0].ActiveCell.Value = MyText;
                            ct.FormatString = "N";
                        }
                        SpreadMain.Sheets[0].ActiveCell.CellType = ct;
                    }
                    else
                    {
                        if (ItiApp.IsNumeric(MyText, false))
                        {
                            SpreadMain.Sheets[0].ActiveCell.Text = MyText;
                        }
                        else
                        {

                            SpreadMain.Sheets[0].ActiveCell.Value = MyText;
                        }
                    }
                    FormulaEditor.Text = SpreadMain.Sheets[0].ActiveCell.Text;
                }
                SpreadMain.Sheets[0].ActiveCell.VerticalAlignment = CellVerticalAlignment.Top;
                if (SpreadMain.Sheets[0].ActiveCell.Value is Double ||
                    SpreadMain.Sheets[0].ActiveCell.Value is int)
                    SpreadMain.Sheets[0].ActiveCell.HorizontalAlignment = CellHorizontalAlignment.Right;
                else //String
                    SpreadMain.Sheets[0].ActiveCell.HorizontalAlignment = CellHorizontalAlignment.Left;

                e.SuppressKeyPress = true;
                m_bFomulaEditing = false;
                this.SpreadMain.Focus();
            }
        }
        private void fpSpread_AutoFilteredColumnEventHandler(object sender, AutoFilteredColumnEventArgs e)
        {
            // After the filter changes the visible rows, it refreshes objects, the back screen
            // size, the properties panel and the toolbar.
            RefreshObjects(false);
            ResizeBackScreen(sender, e);
            this.ShowProperty();

            if (Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;

            UpdateToolStrip();
        }
        #endregion Method

        #region TWAIN(SCANNER)
        /// <summary>
        /// Returns 1 when the TWAIN state is neither 3 nor 5. It returns -1 when the first line of
        /// the marker file is "NONE". Otherwise it returns 0 with ProductName set to that line.
        /// </summary>
        public int CheckIfTwainOK(ref string ProductName)
        {
            ProductName = "";
            // The marker file is deleted before GetTwainState, so any file read below was created
            // after this point.
            string path = ItiApp.WorkPath + "SelectedTwain.dat";
            if (File.Exists(path))
                File.Delete(path);


            int state = ItiDocument.GetTwainState();
            if (state != 5 && state != 3)
            {
                return 1;
            }

            StreamReader sr = File.OpenText(path);
            string s = sr.ReadLine();
            sr.Close();

            if (s.CompareTo("NONE") == 0)
            {
                return -1;
            }
            
            ProductName = s;
            return 0;
        }
        /// <summary>
        /// Checks the scanner and, on 0, deinitializes TWAIN and reads into the given image type.
        /// On 1 or -1 it shows a message and returns false.
        /// </summary>
        public bool ReadScannerImage(ItiInputImageType iType)
        {
            string Productname = "";
            int result = CheckIfTwainOK(ref Productname);

            if (1 == result)
            {
                MessageBox.Show("スキャナからの読み取りができませんでした。スキャナの接続を確認してください。", Application.ProductName);

                // The main frame is enabled again. If the startup dialog is still visible, the
                // dialog is enabled instead and the frame disabled, so that the dialog stays
                // modal-like.
                this.Enabled = true;

                if (startupdlg != null && startupdlg.Visible)
                {
                    startupdlg.Enabled = true;
                    this.Enabled = false;
                }

                return false;
            }
            else if (-1 == result)
            {
                MessageBox.Show(Resources.ScanerNoneMessage, Resources.ConfirmActionTitle, MessageBoxButtons.OK);
                this.Enabled = true;
                if (startupdlg != null && startupdlg.Visible)
                {
                    startupdlg.Enabled = true;
                    this.Enabled = false;
                }

                return false;
            }
            else if (0 != result)
                return false;

            ItiDocument.DeinitializeTwain();
            ReadFromTwain(iType);

            return true;
        }

        /// <summary>
        /// Opens a new tab when there is no document. With bUseItiproLinker the document scans on
        /// its own and the shared finishing steps below then run. Without it, TWAIN is checked, the
        /// user is asked before replacing an existing background, and ReadFromTwain's result is
        /// returned directly, so the finishing steps below are skipped.
        /// </summary>
        private bool OpenBackgroundFromScanner()
        {
            if (Document == null) if (procNewTab(true, false, true) < 0) return false;

            if (bUseItiproLinker)
            {
                if (!Document.ImageFromScanner()) return false;
            }
            else
            {
                string Productname = "";
                int result = CheckIfTwainOK(ref Productname);

                if (1 == result)
                {
                    MessageBox.Show("スキャナからの読み取りができませんでした。スキャナの接続を確認してください。", Application.ProductName);

                    this.Enabled = true;

                    if (startupdlg != null && startupdlg.Visible)
                    {
                        startupdlg.Enabled = true;
                        this.Enabled = false;
                    }

                    return false;
                }

                if (-1 == result)
                {
                    MessageBox.Show(Resources.ScanerNoneMessage, Resources.ConfirmActionTitle, MessageBoxButtons.OK);
                    this.Enabled = true;

                    if (startupdlg != null && startupdlg.Visible)
                    {
                        startupdlg.Enabled = true;
                        this.Enabled = false;
                    }

                    return false;
                }
                else if (0 != result)
                    return false;

                if (this.Document.BackgroundImage != null)
                {
                    // The replace confirmation is skipped when OcrTemplateDataShow is true.
                    if (ItiApp.OcrTemplateDataShow == false)
                        if (MessageBox.Show(Resources.ConfirmAction, Resources.ConfirmActionTitle, MessageBoxButtons.OKCancel) != DialogResult.OK)
                        {
                            this.Enabled = true;

                            if (startupdlg != null && startupdlg.Visible)
                            {
                                startupdlg.Enabled = true;
                                this.Enabled = false;
                            }

                            // Cancelling keeps the current background and returns true.
                            return true;
                        }

                    // Undo history is cleared only when an existing background is about to be
                    // replaced.
                    ItiUndoRedoAction.ClearHistory();
                }

                this.Document.m_bIsAdjustingPrint = false;
                ItiDocument.DeinitializeTwain();

                return ReadFromTwain(ItiInputImageType.INPUT_NONE);
            }

            // Finishing for a new background: hide the startup dialog, reset the print-area flag,
            // mark the document modified, then refresh the toolbar, size, rotation and ruler.
            ShowStartUpDlg(false, false);

            View.bIsGot_print_area_info = false;
            ItiApp.MainFrame._iti6document.IsModified = true;

            UpdateToolStrip();
            ResizeBackScreen(ItiApp.MainFrame, new EventArgs());
            Document.m_fAngle = 0;

            ShowRuler(Document.m_bIsRulerOn);

            return true;
        }
        /// <summary>
        /// Loads a background from an image file. fDpi stays 0 unless a scan's resolution is known.
        /// The finishing steps match the scanner path, and m_bIsAllView is also set.
        /// </summary>
        private bool OpenBackgroundFromFile(string filename, float fDpi = 0)
        {
            if (Document == null) if (procNewTab(true, false, true) < 0) return false;
            if (Document.BackgroundImage == null) DockPropertyAndObjList(true); // as the menu's open does: the object list and fix/sub panels come with the first background

            if (!Document.ImageFromFileName(filename)) return false;
            // A scan's file keeps no resolution under Mono: the scan's own is given beside it.
            if (fDpi > 0) Document.BackgroundImage.SetResolution(fDpi, fDpi);

            ShowStartUpDlg(false, false);

            View.bIsGot_print_area_info = false;
            ItiApp.MainFrame._iti6document.IsModified = true;

            UpdateToolStrip();
            Document.m_bIsAllView = true;
            ResizeBackScreen(ItiApp.MainFrame, new EventArgs());
            Document.m_fAngle = 0;

            ShowRuler(Document.m_bIsRulerOn);

            return true;
        }



        #endregion

        /// <summary>
        /// The operation log entry is written whatever OpenBackgroundFromScanner returns.
        /// </summary>
        private void toolStripBackgroundFromScanner_Click(object sender, EventArgs e)
        {
            OpenBackgroundFromScanner();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_read_from_scanner);
        }
    }
}
