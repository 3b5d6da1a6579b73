using System;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using BelneTo.MainClasses;
using Itipro.@extension;
using FarPoint.Win.Spread.Model;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread.CellType;
using BelneTo.Dialogs;
using BelneTo.Objects;
using BelneTo.Data;
using BelneTo.Common;
using BelneTo.PropSheet.Commons;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region メソッド
        /// <summary>
        /// 「表編集」表のセルマウスアップイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fpSpread_MouseUp(object sender, MouseEventArgs e)
        {
            bIsDownColumnHeader = false;
            if (SpreadMain.Sheets.Count < 1)
                return;
            // The view handles the right button only when a right-button press earlier recorded a
            // column index above 0. The index is reset right after, so each press is handled once.
            if (m_nRDownCol > 0 && e.Button == MouseButtons.Right)
            {
                this.View.On_RButtonUp(sender, e); ;
            }

            m_nRDownCol = -1;
            //		ポインタ矢印）に戻す
            SpreadMain.SetCursor(CursorType.Normal, spreadNormalCursor);
            try
            {
                Rectangle rect = new Rectangle();
                if (e.Button == MouseButtons.Left)
                {
                    CellRange selectRange = SpreadMain.ActiveSheet.GetSelection(0);
                    CellRange hitTestRange = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y);
                    if (hitTestRange.Column == 0 && hitTestRange.ColumnCount == 1 && hitTestRange.RowCount == 1)
                    {
                        // Column 0 holds the per-row check box. AddAction runs before SetValue so
                        // that undo captures the value before the toggle.
                        bool val = (bool)SpreadMain.Sheets[0].GetValue(hitTestRange.Row, 0);

                        //表編集ビューの定数変更
                        Document.m_itiTable.AddAction(hitTestRange.Row, hitTestRange.Column);
                        SpreadMain.Sheets[0].SetValue(hitTestRange.Row, 0, !val);

                        if (!(SpreadMain.Sheets[0].Cells[hitTestRange.Row, 0].CellType is CustomCheckCellType))
                        {
                            CustomCheckCellType checkRecord = new CustomCheckCellType();
                            SpreadMain.Sheets[0].Cells[hitTestRange.Row, 0].CellType = checkRecord;
                        }

                        foreach (ItiDrawObject obj in this.Document.m_listObjects)
                        {
                            if (obj is ItiTableLink)
                            {
                                ItiTableLink link = obj as ItiTableLink;
                                // Assigning BeginRow to itself makes the setter run again, which
                                // reloads the object from the table without changing the row.
                                link.BeginRow = link.BeginRow;
                                link.Invalidate();
                            }
                            else if (obj is ItiLabelTable)
                            {
                                ItiLabelTable label = obj as ItiLabelTable;
                                label.BeginRow = label.BeginRow;
                                label.Invalidate();
                                // The loop ends at the first label table found at top level, so
                                // objects after it in the list are not refreshed here.
                                break;
                            }
                            else if (obj is ItiGroup)
                            {
                                foreach (ItiDrawObject eachObj in (obj as ItiGroup).m_listGroupObject)
                                {
                                    if (eachObj is ItiTableLink)
                                    {
                                        ItiTableLink link = eachObj as ItiTableLink;
                                        link.BeginRow = link.BeginRow;
                                        link.Invalidate();
                                    }
                                    else
                                        if (eachObj is ItiLabelTable)
                                        {
                                            ItiLabelTable label = eachObj as ItiLabelTable;
                                            label.BeginRow = label.BeginRow;
                                            label.Invalidate();
                                            // This break leaves only the group's inner loop; the
                                            // outer loop carries on with the next object.
                                            break;
                                        }
                                }
                            }
                        }

                        this.FormulaRefresh();
                    }

                    // The header-click toggle below runs only when exactly the whole first column
                    // is selected. A Row and RowCount of -1 mean all rows.
                    if (selectRange == null ||
                        selectRange.Row != -1 ||
                        selectRange.RowCount != -1 ||
                        selectRange.Column != 0 ||
                        selectRange.ColumnCount != 1)
                    {
                        bIsColumnWidthChanged = false;
                        return;
                    }

                    // A mouse-up that ends a column-width drag must not toggle the check boxes.
                    // The flag is set by ColumnWidthChanging and cleared on every exit path here.
                    if (bIsColumnWidthChanged)
                    {
                        bIsColumnWidthChanged = false;
                        return;
                    }

                    int x = SpreadMain.GetRowHeaderRectangle(0).Right;
                    int y = 0;
                    // The header's hit area follows the zoom. The 4 pixels taken off keep the
                    // column's resize edge outside it, so a resize click is not read as a toggle.
                    int width = Convert.ToInt32(SpreadMain.Sheets[0].GetColumnWidth(0) * SpreadMain.ActiveSheet.ZoomFactor) - 4;

                    rect = new Rectangle(x, y, width, SpreadMain.GetColumnHeaderRectangle(0).Height);
                    if (rect.Contains(e.Location))
                    {
                        // A null value in the first row counts as unchecked. Every row is then set
                        // to the opposite of row 0, rather than each row being flipped on its own.
                        bool bCheckBoxOn = (SpreadMain.ActiveSheet.GetValue(0, 0) != null) && (bool)SpreadMain.ActiveSheet.GetValue(0, 0);
                        CellRange range = new CellRange(0, 0, SpreadMain.ActiveSheet.RowCount, 1);
                        // The whole column is recorded as one undo action before the bulk change.
                        Document.m_itiTable.AddAction(range);

                        for (int i = 0; i < SpreadMain.ActiveSheet.RowCount; i++)
                        {
                            SpreadMain.ActiveSheet.SetValue(i, 0, !bCheckBoxOn);
                        }
                        RefreshObjects(false);
                    }

                    bIsColumnWidthChanged = false;
                    return;
                }
                bIsColumnWidthChanged = false;
                if (e.Button != MouseButtons.Right)
                    return;

                // This clears the row and column indices used by the context-menu handlers, so a
                // stale target is not reused.
                nRowIdx = nColumnIdx = -1;

                rect = SpreadMain.GetRowHeaderRectangle(0);
                CellRange rowRange = SpreadMain.ActiveSheet.GetSelection(0);

                if (rect.Contains(e.Location))
                {
                    // The row header lies left of the cells. Shifting X by the header width hits
                    // the first data column on the same row.
                    CellRange range = SpreadMain.GetCellFromPixel(0, 0, e.X + rect.Width, e.Y);
                    if (range != null)
                        nRowIdx = range.Row;
                    else
                        nRowIdx = -1;
                    //				表セルの行番号を得る
                    if (rowRange == null || (rowRange.Column != -1 || rowRange.ColumnCount != -1
                            || rowRange.RowCount <= 1))
                    {
                        if (nRowIdx >= 0)
                        {
                            SpreadMain.ActiveSheet.ClearSelection();
                            // Column 1 becomes active rather than 0, which keeps the check-box
                            // column out of focus.
                            SpreadMain.ActiveSheet.SetActiveCell(range.Row, 1);
                            SpreadMain.ActiveSheet.AddSelection(nRowIdx, -1, 1, -1);
                        }
                    }

                    contextTableRow.Show(((Control)sender).PointToScreen(e.Location));
                    return;
                }

                rect = SpreadMain.GetColumnHeaderRectangle(0);
                if (rect.Contains(e.Location))
                {
                    // Shifting Y by the header height hits the first data row under the clicked
                    // column header.
                    CellRange range = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y + rect.Height);
                    if (range != null)
                    {
                        if (range.Column == 0 && range.ColumnCount == 1)
                        {
                            CellRange selectRange = SpreadMain.ActiveSheet.GetSelection(0);
                            // For the check-box column, no menu is shown unless another whole
                            // column is already selected.
                            if (selectRange == null || selectRange.Row != -1 || selectRange.RowCount != -1 ||
                                (selectRange.Column == 0 && selectRange.ColumnCount == 1))
                            {
                                return;
                            }
                        }

                        nColumnIdx = range.Column;
                    }
                    else
                        nColumnIdx = -1;
                    //				表セルの列番号を得る
                    if (rowRange == null || ((rowRange.Row != -1 || rowRange.RowCount != -1
                        || rowRange.ColumnCount <= 1) && nColumnIdx >= 1))
                    {
                        SpreadMain.ActiveSheet.ClearSelection();
                        SpreadMain.ActiveSheet.SetActiveCell(0, range.Column);
                        SpreadMain.ActiveSheet.AddSelection(-1, nColumnIdx, -1, 1);
                    }
                    contextTableColumn.Show(((Control)sender).PointToScreen(e.Location));
                    return;
                }

                rect = SpreadMain.GetColumnHeaderRectangle(0);

                CellRange cellRange = SpreadMain.GetCellFromPixel(0, 0, e.X, e.Y);
                if (cellRange != null && (!(cellRange.Column < 0 || cellRange.Row < 0)))
                {


                    // A right click inside the current selection keeps that selection, so menu
                    // commands act on all of it.
                    if (rowRange == null || !rowRange.Contains(cellRange.Row, cellRange.Column))
                    {
                        SpreadMain.ActiveSheet.SetActiveCell(cellRange.Row, cellRange.Column);
                        SpreadMain.ActiveSheet.AddSelection(cellRange.Row, cellRange.Column, 1, 1);
                    }


                    nColumnIdx = cellRange.Column;
                    nRowIdx = cellRange.Row;
                    contextTableCell.Show(((Control)sender).PointToScreen(e.Location));
                }

            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }
        #endregion

        private void fp_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Tables linked to external data are read-only, so double-click editing is cancelled.
            if (Document.m_itiTable.m_bTableDataLinked)
            {
                e.Cancel = true;
                return;
            }

            if (SpreadMain.Sheets[0].ActiveCell.CellType is CustomCellType)
            {
                CustomCellType customCell = SpreadMain.Sheets[0].ActiveCell.CellType as CustomCellType;
                String strValue = SpreadMain.Sheets[0].ActiveCell.Text;

                // Text of length two or less skips comma removal. Only non-string values have
                // their thousands separators stripped.
                if (strValue.Length > 2)
                {
                    strValue = strValue.Substring(1, strValue.Length - 2).Replace(",", "");

                    object text = SpreadMain.Sheets[0].ActiveCell.Value;
                    if (text is string)
                    {
                        strValue = SpreadMain.Sheets[0].ActiveCell.Text;
                    }
                    else
                    {
                        strValue = SpreadMain.Sheets[0].ActiveCell.Text.Replace(",", "");
                    }
                }
                // Line breaks are normalized to CRLF, which the multi-line edit control expects.
                strValue = strValue.Replace("\r", "");
                strValue = strValue.Replace("\n", "\r\n");

                // The edit control is created on demand so that the text can be preloaded before
                // editing starts.
                if (customCell.editControl == null)
                {
                    customCell.CreateEditControl();
                }

                if (customCell.editControl != null)
                {
                    customCell.editControl.Text = strValue;
                }
            }
            else
                if (e.Column == 0 && e.Row < this.SpreadMain.Sheets[0].Rows.Count)
                {
                    if (!(SpreadMain.Sheets[0].Cells[e.Row, 0].CellType is CustomCheckCellType))
                    {
                        CustomCheckCellType cell = new CustomCheckCellType();
                        this.SpreadMain.Sheets[0].Cells[e.Row, 0].CellType = cell;
                    }
                }
        }

        private void fpSpread_KeyDown(object sender, KeyEventArgs e)
        {
            IsLoading = true;
            if (Document == null || Document.m_itiTable == null)
                return;

            if (SpreadMain.Sheets.Count < 1)
                return;
            if (Document.m_itiTable.m_bTableDataLinked)
                return;
            CellRange selectRange = SpreadMain.ActiveSheet.GetSelection(0);


            // The table's own key handling runs first, before the Ctrl shortcuts below are
            // dispatched.
            Document.m_itiTable.KeyDown(e);

            if (e.Control)
            {
                // Removing Shift and Control from the key data lets Ctrl+Shift+Z match Z; the
                // Shift state is then read separately for redo.
                switch (e.KeyData & ~Keys.Shift & ~Keys.Control)
                {
                    // Ctrl+W and Ctrl+Y are taken in with no action here.
                    case Keys.W:
                    case Keys.Y:
                        break;
                    case Keys.Z:
                        if (e.Shift)
                        {
                            Document.m_itiTable.Redo();
                            if (Document.BackgroundImage != null)
                                ItiApp.MainFrame._iti6document.IsModified = true;
                        }
                        else
                        {
                            Document.m_itiTable.Undo();
                            if (Document.BackgroundImage != null)
                                ItiApp.MainFrame._iti6document.IsModified = true;
                        }
                        // Drawing objects linked to the table are refreshed after undo or redo,
                        // and the key is suppressed so the grid does not also act on it.
                        RefreshObjects(false);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        bIsTablePanelFocused = true;
                        break;
                    /* Paste */
                    case Keys.V:
                        contextCellPaste_Click(sender, e);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        break;
                    /* Cut */
                    case Keys.X:
                        contextCellCut_Click(sender, e);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        break;
                    case Keys.C:
                        contextCellCopy_Click(sender, e);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        break;
                }
            }
            IsLoading = false;
        }

        private void fpSpread_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (SpreadMain.Sheets.Count < 1)
                return;
            if (Document.m_itiTable.m_bTableDataLinked)
                return;
            if (e.KeyData == Keys.F2)
            {
                if (SpreadMain.Sheets.Count < 1)
                    return;
                // Marking F2 as an input key makes the grid receive it, so editing starts with the
                // prepared text.
                e.IsInputKey = true;
                if (SpreadMain.Sheets[0].ActiveCell.CellType is CustomCellType)
                {
                    CustomCellType customCell = SpreadMain.Sheets[0].ActiveCell.CellType as CustomCellType;
                    String strValue = SpreadMain.Sheets[0].ActiveCell.Text;

                    if (strValue.Length > 2)
                    {
                        strValue = strValue.Substring(1, strValue.Length - 2).Replace(",", "");

                        object text = SpreadMain.Sheets[0].ActiveCell.Value;
                        if (text is string)
                        {
                            strValue = SpreadMain.Sheets[0].ActiveCell.Text;
                        }
                        else
                        {
                            strValue = SpreadMain.Sheets[0].ActiveCell.Text.Replace(",", "");
                        }
                    }
                    strValue = strValue.Replace("\r", "");
                    strValue = strValue.Replace("\n", "\r\n");

                    if (customCell.editControl != null)
                    {
                        customCell.editControl.Text = strValue;
                    }
                }

                SpreadMain.StartCellEditing(new EventArgs(), false);
            }
            // Delete clears the selected cells through the same path as the context menu's Clear.
            if (e.KeyData == Keys.Delete)
            {
                contextCellClear_Click(sender, e);
            }
        }

        private void fpSheetFormula_CellChanged(Object sender, SheetViewEventArgs e)
        {
            if (e.Row < 0 || e.Column < 0)
                return;
            if (ItiApp.MainFrame == null || Document == null)
                return;

            // In command-line processing there is no grid bound to the frame, so formulas are read
            // from the application-level sheet.
            SheetView sheet = ItiApp.IsProcessCommandLine == false ? ItiApp.MainFrame.SheetForFormula :
                ItiApp.fpSheetForFormula;

            if (sheet == null)
                return;

            string strVle = "";
            double dValue = 0.0;
            String strFormula = "";
            // Every cell in the changed block is visited. Cells without a document rect are
            // skipped, and only rects in Formula mode are updated.
            for (int row = e.Row; row < e.Row + e.RowCount; row++)
            {
                for (int idxCol = e.Column; idxCol < e.Column + e.ColumnCount; idxCol++)
                {
                    ItiRect rect = Document.GetCellRect(row, idxCol);
                    if (rect == null)
                    {
                        continue;
                    }
                    dValue = 0.0;

                    strVle = Convert.ToString(sheet.GetValue(row, idxCol));
                    ItiRectTextMode mode = rect.TextMode;
                    if (mode == ItiRectTextMode.Formula)
                    {
                        strFormula = Convert.ToString(sheet.GetFormula(row, idxCol));
                        // The numeric reformatting is attempted only for formulas without "&",
                        // since string concatenation yields text rather than a number.
                        if (strFormula.IndexOf("&") < 0)
                        {
                            double.TryParse(sheet.GetValue(row, idxCol) as string, out dValue);

                            // This applies only to nonzero values with magnitude up to 1e-4. Zero,
                            // or text that fails to parse (which leaves dValue at 0), keeps the
                            // sheet's own text.
                            if (dValue != 0 && System.Math.Abs(dValue) <= Math.Pow(10, -4))
                            {
                                // Tiny values are shifted by ±1 so that "r" formatting gives plain
                                // digits rather than exponent notation; the leading digit is then
                                // replaced with 0. For example, 0.00005 becomes 1.00005, formatted
                                // "1.00005", shown as "0.00005". For -0.00005 the result is
                                // "-1.00005", shown as "-0.00005".
                                dValue += 1 * Math.Abs(dValue) / dValue;
                                strVle = dValue.ToString("r");
                                strVle = dValue > 0 ? "0" + strVle.Substring(1) : strVle[0] + "0" + strVle.Substring(2);
                            }
                        }

                        //Function in vb has special characer double-quotes ("),
                        //when call to Math.net, we must change this word to a characer that Math.net and XML can recognize
                        strVle = strVle.Replace("^ú^", "\"");
                        rect.m_strNumerical = strVle;

                        // A result that starts with '#' and ends with '!' or '?' is treated as a
                        // formula error rather than a value.
                        if (rect.m_strNumerical.Length > 0 && rect.m_strNumerical[0] == '#')
                        {
                            if (rect.m_strNumerical[rect.m_strNumerical.Length - 1] == '!'
                                || rect.m_strNumerical[rect.m_strNumerical.Length - 1] == '?')
                            {
                                // An error result is blanked and redrawn only when the cell has no
                                // formula or a formula is being set. Otherwise the rect is left as
                                // it was.
                                if (strFormula == "" || ItiApp.IsFormulaSetting)
                                {
                                    rect.m_strNumerical = "";
                                    rect.TextFormat = rect.UnifiedTextFormat(rect.m_strNumerical);
                                    rect.Invalidate();
                                    continue;
                                }
                                continue;
                            }
                        }
                        // The numeric flag tells RemoveFormatNumber whether to treat the string as
                        // a number. A false return means the result is text, and the else branch
                        // handles it.
                        if (ItiRect.RemoveFormatNumber(ref rect.m_strNumerical, ItiApp.IsNumeric(rect.m_strNumerical, true)))
                        {
                            if (rect.MakeFormatNumber() == "")
                            {
                                throw new Exception();
                            }
                        }
                        else
                        {
                            // Number is character
                            rect.m_strNumerical = "0";
                            // The marker is appended only when "&" appears after the first
                            // character. A leading "&" (IndexOf == 0) leaves the value as "0".
                            if (strFormula.IndexOf("&") > 0)
                            {
                                rect.m_strNumerical = strVle + "@@@";
                            }
                            if (rect.MakeFormatNumber() == "")
                            {
                                throw new Exception();
                            }
                        }
                    }
                }
            }
        }

        private void fpSpread_Change(object sender, ChangeEventArgs e)
        {
            // The field menu is enabled only when there is one sheet holding data and a table
            // exists.
            if (SpreadMain.Sheets.Count != 1 || SpreadMain.ActiveSheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data) < 0
                || Document == null || Document.m_itiTable == null)
            {
                menuTableViewField.Enabled = false;
                return;
            }

            menuTableViewField.Enabled = true;
            menuTableViewField.Checked = Document.m_itiTable.m_bSetHeader;
            if (Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
        }

        private void fpSpread_EditStarting(Object sender, EditModeStartingEventArgs e)
        {
            if (Document.m_itiTable.m_bTableDataLinked)
            {
                e.Cancel = true;
            }
        }

        private void fpSpread_EditModeOn(Object sender, EventArgs e)
        {
            // Starting a new edit session allows the next EditChange to record one undo action.
            bIsApplyedEditorChange = false;
            IsLoading = true;
        }

        private void fpSpread_EditChange(object sender, EditorNotifyEventArgs e)
        {
            // Only the first keystroke of an edit session is recorded, giving one undo step per
            // cell edit.
            if (bIsApplyedEditorChange)
                return;
            bIsApplyedEditorChange = true;
            IsLoading = false;
            Document.m_itiTable.AddAction(e.Row, e.Column);
        }

        private void fpSpread_EditModeOff(object sender, EventArgs e)
        {
            if (SpreadMain.Sheets[0].ActiveCell.CellType is CustomCellType)
            {
                CustomCellType customCell = SpreadMain.Sheets[0].ActiveCell.CellType as CustomCellType;

                if (customCell.editControl == null)
                {
                    customCell.CreateEditControl();
                }

                string strValue = customCell.editControl.Text;
                strValue = strValue.Replace("\r\n", Environment.NewLine);

                // Without separators, commas are stripped from numeric input before storing it.
                // With separators, numeric input goes through Text so the grid parses and formats
                // it.
                if (!Document.m_itiTable.m_bSetSeperator)
                {
                    if (ItiApp.IsNumeric(strValue, false))
                    {
                        strValue = strValue.Replace(",", "");
                    }
                    SpreadMain.Sheets[0].ActiveCell.Value = strValue;
                }
                else
                {
                    if (ItiApp.IsNumeric(strValue, false))
                    {
                        SpreadMain.Sheets[0].ActiveCell.Text = strValue;
                    }
                    else
                    {
                        SpreadMain.Sheets[0].ActiveCell.Value = strValue;
                    }
                }
                // The shared editor is emptied so the next edit does not begin with stale text.
                customCell.editControl.Text = "";
            }

            // Linked tables and label tables are always refreshed. Field rects are refreshed for
            // the active column, and linked checks, images and QR codes for the active cell only.
            foreach (ItiDrawObject obj in this.Document.m_listObjects)
            {
                if (obj is ItiTableLink)
                {
                    obj.Refresh();
                }


                else if (obj is ItiLabelTable)
                {
                    ((ItiLabelTable)obj).AssignCellLabel();
                    ((ItiLabelTable)obj).BeginRow = ((ItiLabelTable)obj).BeginRow;

                }
                else if (obj is ItiGroup)
                {
                    foreach (ItiDrawObject eachObj in (obj as ItiGroup).m_listGroupObject)
                    {
                        if (eachObj is ItiTableLink)
                        {
                            eachObj.Refresh();
                        }
                        else
                            if (eachObj is ItiLabelTable)
                            {
                                 ((ItiLabelTable)eachObj).AssignCellLabel();
                                ((ItiLabelTable)eachObj).BeginRow = ((ItiLabelTable)eachObj).BeginRow;
                                
                               
                            }
                        else if(eachObj is ItiRect)
                        {
                            ItiRect eachrect = eachObj as ItiRect;
                            if (eachrect.TextMode == ItiRectTextMode.Field
                                 && eachrect.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex)
                            {
                                
                                eachrect.Refresh();
                            }
                        }
                        else if (eachObj is ItiCheck)
                        {
                            ItiCheck eachrect = eachObj as ItiCheck;
                            if (eachrect.IsLink
                                 && eachrect.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex
                                && eachrect.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                            {
                                // Refresh check here..
                                eachrect.TableRowIndex = eachrect.TableRowIndex;
                                eachrect.Refresh();
                            }
                        }
                        else if (eachObj is ItiImage)
                        {
                            ItiImage eachrect = eachObj as ItiImage;
                            if (eachrect.IsLink
                                 && eachrect.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex
                              && eachrect.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                            {
                                eachrect.TableRowIndex = eachrect.TableRowIndex;
                                eachrect.Refresh();
                            }
                        }
                        else if (eachObj is ItiQRCode)
                        {
                            ItiQRCode eachrect = eachObj as ItiQRCode;
                            if (eachrect.IsLink
                                 && eachrect.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex
                              && eachrect.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                            {
                                eachrect.Refresh();
                            }
                        }
                    }
                }
                else
                {
                    if (obj is ItiRect)
                    {
                        ItiRect eachrect = obj as ItiRect;
                        if (eachrect.TextMode == ItiRectTextMode.Field
                             && eachrect.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex)
                        {
                            
                            eachrect.Refresh();
                        }
                    }
                    else if (obj is ItiCheck)
                    {
                        ItiCheck eachrect = obj as ItiCheck;
                        if (eachrect.IsLink
                             && eachrect.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex
                            && eachrect.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                        {
                            // Refresh check here..
                            eachrect.TableRowIndex = eachrect.TableRowIndex;
                            eachrect.Refresh();
                        }
                    }
                    else if (obj is ItiImage)
                    {
                        ItiImage eachrect = obj as ItiImage;
                        if (eachrect.IsLink
                             && eachrect.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex
                          && eachrect.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                        {
                            eachrect.TableRowIndex = eachrect.TableRowIndex;
                            eachrect.Refresh();
                        }
                    }
                    else if (obj is ItiQRCode)
                    {
                        ItiQRCode eachrect = obj as ItiQRCode;
                        if (eachrect.IsLink
                             && eachrect.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex
                          && eachrect.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                        {
                            eachrect.Refresh();
                        }
                    }
                }
            }

            if (form_view_text_object != null && form_view_text_object.IsHandleCreated)
            {
                form_view_text_object.Restore();
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.FormulaRefresh();
            Workspace.Invalidate();
            RefreshProperty();
            UpdateToolStrip();

            //Action in c++ when Keydown is Enter
            KeyEventArgs e2 = new KeyEventArgs(Keys.Enter);
            // An Enter key press is replayed to the table so the cursor moves the way
            // m_enterAction sets.
            Document.m_itiTable.KeyDown(e2);
        }

        private void fpSpread_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only whole-row selections (column and count of -1) refresh the objects and move the
            // active record.
            if (e.Range.Column != -1 || e.Range.ColumnCount != -1)
                return;

            // bOnlyContents is false only for this refresh and is left true afterwards.
            bOnlyContents = false;
            RefreshObjects(false);
            bOnlyContents = true;

            bool bErrorQrCode = false;

            foreach (ItiDrawObject ob in Document.m_listObjects)
            {
                // Only QR codes bound to a data column (index 1 or above) that overflowed are
                // reported. One message is shown however many there are.
                if ((ob is ItiQRCode) && ((ob as ItiQRCode).TableFieldIndex >= 1)
                    && ((ob as ItiQRCode).m_bErrorOverflow))
                {
                    bErrorQrCode = true;
                    break;
                }
                else if (ob is ItiGroup)
                {
                    foreach (ItiDrawObject obs in (ob as ItiGroup).m_listGroupObject)
                    {
                        if ((obs is ItiQRCode) && ((obs as ItiQRCode).TableFieldIndex >= 1)
                    && ((obs as ItiQRCode).m_bErrorOverflow))
                        {
                            bErrorQrCode = true;
                            break;
                        }
                    }
                }
                // This exits the outer loop once a group has yielded an overflowing QR code.
                if (bErrorQrCode) { break; }
            }

            if (bErrorQrCode)
            {
                System.Windows.Forms.MessageBox.Show("設定可能な文字数を超えているため、QRコードを作成できません。", Application.ProductName);

            }

            nActiveRowIdx = SpreadMain.ActiveSheet.ActiveRowIndex;



            FormulaRefresh();

            bIsTablePanelFocused = true;
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
        }

        private void fpSpread_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // The width flag tells MouseUp that a resize, not a click, ended the gesture.
            bIsColumnWidthChanged = true;

            if (bIsSawChangeWH)
                return;
            // One undo action is recorded per drag, however many Changing events fire. The Changed
            // handler resets the guard.
            bIsSawChangeWH = true;
            Document.m_itiTable.AddAction(e);
        }

        private void fpSpread_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            bIsSawChangeWH = false;
        }

        private void fpSpread_RowHeightChanging(object sender, RowHeightChangingEventArgs e)
        {
            if (bIsSawChangeWH) return;
            // The row-height guard is shared with column widths, so only one width or height
            // change is recorded until a Changed event clears it.
            bIsSawChangeWH = true;
            Document.m_itiTable.AddAction(e);
        }

        private void fpSpread_RowHeightChanged(object sender, RowHeightChangedEventArgs e)
        {
            bIsSawChangeWH = false;
        }

        private void fpSpread_UserZooming(object sender, ZoomEventArgs e)
        {
            // The zoom factor is shown as a percentage, so 1.25 becomes "125%" and 125 on the
            // tracker bar.
            ToolTableZoom.cmbBox.Text = Convert.ToInt32(e.NewZoomFactor * 100).ToString() + "%";
            ToolTableTrackerBar.BarControl.Value = Convert.ToInt32(e.NewZoomFactor * 100);
        }

        /// <summary>
        /// 「表編集」表のセルズームイベント
        /// </summary>
        public void fpSpread_ZoomingByPinch(object sender, MouseEventArgs e, float zoomValue)
        {
            if (SpreadMain.ActiveSheet == null) return;

            // A pinch only sets the tracker bar; applying the zoom is left to the bar.
            this.ToolTableTrackerBar.BarControl.InValue = (int)(zoomValue * 100);
        }

        /// <summary>
        /// 「表編集」表のCtrlを押しながらマウスホイール
        /// </summary>
        private void fpSpread_MouseWheel(object sender, MouseEventArgs e)
        {
            if (SpreadMain.ActiveSheet == null) return;
            // Zooming needs Control held alone; Ctrl+Shift+wheel does not zoom.
            if (ModifierKeys == Keys.Control)
            {
                Rectangle rect = new Rectangle(0, 0, SpreadMain.Width, SpreadMain.Height);
                if (rect.Contains(e.Location))
                {
                    if (e.Delta > 0)
                        ToolTableZoomIn_Click(sender, e);
                    else
                        ToolTableZoomOut_Click(sender, e);
                    return;
                }
                else
                {
                    // When the wheel event lands outside the grid but over the workspace, focus
                    // moves to the workspace so that it gets the following wheel input.
                    System.Drawing.Point point = SpreadMain.PointToScreen(e.Location);

                    System.Drawing.Point pBackGround = this.Workspace.PointToScreen(new System.Drawing.Point(0, 0));

                    rect = new Rectangle(pBackGround.X, pBackGround.Y, Workspace.Width, Workspace.Height);
                    if (rect.Contains(point))
                    {
                        Workspace.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// 下へセル移動ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTableMovingDirectionDown_Click(object sender, EventArgs e)
        {
            if (Document == null || Document.m_itiTable == null)
                return;
            // This sets where the cursor goes after Enter, which the Enter replay at the end of
            // editing uses.
            Document.m_itiTable.m_enterAction = ItiTableEnterAction.down;
            UpdateToolStrip();
        }

        /// <summary>
        /// 右へセル移動ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTableMovingDirectionRight_Click(object sender, EventArgs e)
        {
            if (Document == null || Document.m_itiTable == null)
                return;
            Document.m_itiTable.m_enterAction = ItiTableEnterAction.right;
            UpdateToolStrip();
        }

        /// <summary>
        /// 上へセル移動ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTableMovingDirectionUp_Click(object sender, EventArgs e)
        {
            if (Document == null || Document.m_itiTable == null)
                return;
            Document.m_itiTable.m_enterAction = ItiTableEnterAction.up;
            UpdateToolStrip();
        }

        /// <summary>
        /// 左へセル移動ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuTableMovingDirectionLeft_Click(object sender, EventArgs e)
        {
            if (Document == null || Document.m_itiTable == null)
                return;
    Document.m_itiTable.m_enterAction =ItiTableEnterAction.left;
            UpdateToolStrip();
        }
    }
}
