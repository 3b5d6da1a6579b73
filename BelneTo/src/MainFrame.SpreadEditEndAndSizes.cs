/*
 * Handles the main sheet's edit-end, selection and resize events and the menu command that toggles
 * the table header. Formulas move between two column bases: a throwaway SheetView drops or inserts
 * column 0 so FormulaEditor shows references without that column and the sheet stores them with
 * it. After a cell is committed, number formats across the sheet are recomputed and drawing
 * objects tied to the table are refreshed, some always and some only when bound to the active row
 * and column. Resize events share one flag so each resize records one undo action, and the header
 * toggle trims a linked table object's rows to fit the sheet.
 */
namespace BelneTo;

using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Itipro.@extension;
using BelneTo.Objects;
using ColumnWidthChangedEventArgs = FarPoint.Win.Spread.ColumnWidthChangedEventArgs;
using ColumnWidthChangingEventArgs = FarPoint.Win.Spread.ColumnWidthChangingEventArgs;

internal partial class MainFrame : Form, IMessageFilter
{
    /// <summary>
    /// Runs when cell editing ends. If the spread has lost focus, the edit buffer is cleared and
    /// FormulaEditor mirrors the cell. If the spread is focused, the typed text is committed as a
    /// formula or value, and linked objects are refreshed. An Enter is then sent to the table, and
    /// FormulaEditor is reloaded if that moved the active cell.
    /// </summary>
    private void fpSpread_EditModeOff(object sender, EventArgs e)
    {
        // Unfocused path: nothing typed is committed here; only the edit buffer, FormulaEditor and
        // the cell's alignment are brought in line with what the cell already holds.
        if (!SpreadMain.Focused)
        {
            // The edit control may not exist yet, so it is created before its Text is cleared.
            CustomCellType activeCell = SpreadMain.Sheets[0].ActiveCell.CellType as CustomCellType;
            if (activeCell != null && activeCell.editControl == null)
            {
                activeCell.CreateEditControl();
            }
            if (activeCell != null)
                activeCell.editControl.Text = "";
            // A stored formula is copied into a scratch sheet of the same size at the same cell.
            // Removing column 0 shifts the cell one column left, and its references move with it.
            // The formula read back at ActiveColumnIndex - 1 is therefore in the user's column
            // base. If the sheet rejects the formula, the raw value or text is shown instead.
            if (SpreadMain.Sheets[0].ActiveCell.Formula != "")
            {
                SheetView sheetView = new SheetView();
                sheetView.RowCount = SpreadMain.Sheets[0].RowCount;
                sheetView.ColumnCount = SpreadMain.Sheets[0].ColumnCount;
                try
                {
                    sheetView.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex].Formula = SpreadMain.Sheets[0].ActiveCell.Formula;
                    sheetView.RemoveColumns(0, 1);
                    FormulaEditor.Text = "=" + sheetView.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex - 1].Formula;
                }
                catch
                {
                    if (SpreadMain.Sheets[0].ActiveCell.Value != null)
                    {
                        FormulaEditor.Text = SpreadMain.Sheets[0].ActiveCell.Value.ToString();
                    }
                    else
                    {
                        FormulaEditor.Text = SpreadMain.Sheets[0].ActiveCell.Text;
                    }
                }
                sheetView.Dispose();
                sheetView = null;
            }
            else
            {
                if (SpreadMain.Sheets[0].ActiveCell.Value != null)
                {
                    FormulaEditor.Text = SpreadMain.Sheets[0].ActiveCell.Value.ToString();
                }
                else
                {
                    FormulaEditor.Text = SpreadMain.Sheets[0].ActiveCell.Text;
                }
            }
            // Numbers (Double or int values) are right-aligned; everything else, including numeric
            // text, is left-aligned.
            SpreadMain.Sheets[0].ActiveCell.VerticalAlignment = CellVerticalAlignment.Center;
            if (SpreadMain.Sheets[0].ActiveCell.Value is Double || SpreadMain.Sheets[0].ActiveCell.Value is int)
                SpreadMain.Sheets[0].ActiveCell.HorizontalAlignment = CellHorizontalAlignment.Right;
            else
                SpreadMain.Sheets[0].ActiveCell.HorizontalAlignment = CellHorizontalAlignment.Left;
        }
        else
        {
            // The active position is saved so that, after the synthetic Enter below, the code can
            // tell whether the cursor moved.
            int nKeepRowIndex = SpreadMain.Sheets[0].ActiveRowIndex;
            int nKeepColHindex = SpreadMain.Sheets[0].ActiveColumnIndex;
            if (SpreadMain.Sheets[0].ActiveCell.CellType is CustomCellType)
            {
                CustomCellType activeCell = SpreadMain.Sheets[0].ActiveCell.CellType as CustomCellType;
                if (activeCell.editControl == null)
                {
                    activeCell.CreateEditControl();
                }
                // The committed input is read from the custom edit control rather than from the
                // cell, because the cell does not yet hold the new entry.
                string text = activeCell.editControl.Text;
                string formula = text;
                formula.Trim();
                // Input counts as a formula only when it starts with "=" and has more than two
                // characters, so "=" or "=5" fall through and are stored as plain text.
                if (formula.Length > 2 && formula.Substring(0, 1) == "=")
                {
                    SheetView sheetView = new SheetView();
                    sheetView.RowCount = SpreadMain.Sheets[0].RowCount;
                    // Reverse of the display conversion: the scratch sheet is one column narrower
                    // and the formula goes in at ActiveColumnIndex - 1. Inserting a column at 0
                    // then shifts the cell and its references one column right. The result read at
                    // the real active column is what the sheet stores.
                    sheetView.ColumnCount = SpreadMain.Sheets[0].ColumnCount - 1;
                    try
                    {
                        sheetView.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex - 1].Formula = formula.Substring(1);
                        sheetView.AddColumns(0, 1);
                        SpreadMain.Sheets[0].ActiveCell.Formula = sheetView.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex].Formula;
                    }
                    catch
                    {
                        // A formula the sheet rejects is kept as literal text: the formula is
                        // cleared, the typed string becomes the cell text, and the format resets
                        // to "N".
                        activeCell.FormatString = "N";
                        SpreadMain.Sheets[0].ActiveCell.Formula = "";
                        SpreadMain.Sheets[0].ActiveCell.Text = formula;
                        SpreadMain.Sheets[0].ActiveCell.CellType = activeCell;
                    }
                    sheetView.Dispose();
                    sheetView = null;

                    activeCell.editControl.Text = "";
                    FormulaEditor.Text = formula;
                }
                else
                {
                    // Any previous formula is cleared first so that the plain value written below
                    // is not recalculated away.
                    if (SpreadMain.Sheets[0].ActiveCell.Formula != "")
                        SpreadMain.Sheets[0].ActiveCell.Formula = "";
                    // Text containing CRLF makes the cell type multiline. It is reassigned to the
                    // cell so the cell picks up the change.
                    if (text.Contains("\r\n"))
                    {
                        activeCell.Multiline = true;
                        SpreadMain.Sheets[0].ActiveCell.CellType = activeCell;
                        text = text.Replace("\r\n", Environment.NewLine);
                    }
                    // Without thousands separators, numeric input has its commas stripped before
                    // it is stored, so "1,234" is stored as "1234". With separators on, numeric
                    // input is written through Text, so the cell formats it, and other input is
                    // stored as Value.
                    if (!Document.m_itiTable.m_bSetSeperator)
                    {
                        if (ItiApp.IsNumeric(text, false))
                            text = text.Replace(",", "");

                        SpreadMain.Sheets[0].ActiveCell.Value = text;
                        activeCell.FormatString = "N";
                        SpreadMain.Sheets[0].ActiveCell.CellType = activeCell;
                    }
                    else
                    {
                        if (ItiApp.IsNumeric(text, false))
                        {
                            SpreadMain.Sheets[0].ActiveCell.Text = text;
                        }
                        else
                        {
                            SpreadMain.Sheets[0].ActiveCell.Value = text;
                        }
                    }

                    activeCell.editControl.Text = "";
                    // The edit buffer is cleared and FormulaEditor shows the stored value. After
                    // that, input that passes IsNumeric with true is stored again, converted to a
                    // Double, so later steps see a number.
                    if (SpreadMain.Sheets[0].ActiveCell.Value != null)
                        FormulaEditor.Text = SpreadMain.Sheets[0].ActiveCell.Value.ToString();
                    else
                        FormulaEditor.Text = SpreadMain.Sheets[0].ActiveCell.Text;
                    
                    //セルに数値を入力した場合
                    if (ItiApp.IsNumeric(text, true))
                        SpreadMain.Sheets[0].ActiveCell.Value = Convert.ChangeType(text, TypeCode.Double);
                }
                // Alignment is chosen after the value's final type is known: a Double stored above
                // ends up right-aligned.
                SpreadMain.Sheets[0].ActiveCell.VerticalAlignment = CellVerticalAlignment.Center;
                if (SpreadMain.Sheets[0].ActiveCell.Value is Double || SpreadMain.Sheets[0].ActiveCell.Value is int)
                    SpreadMain.Sheets[0].ActiveCell.HorizontalAlignment = CellHorizontalAlignment.Right;
                else
                    SpreadMain.Sheets[0].ActiveCell.HorizontalAlignment = CellHorizontalAlignment.Left;

                // Number formats are rebuilt for every cell except column 0, not just the edited
                // one. For numbers, a '.' in the value's string form picks a one-decimal format,
                // otherwise an integer format. Separator mode picks the grouped variant: 1234.5
                // gets "#,##0.0", 1234 gets "#,##0". Non-numbers get "N".
                for (int i = 0; i < SpreadMain.Sheets[0].RowCount; i++)
                {
                    for (int j = 1; j < SpreadMain.Sheets[0].ColumnCount; j++)
                    {
                        Cell cell = SpreadMain.Sheets[0].Cells[i, j];
                        activeCell = cell.CellType as CustomCellType;
                        if (cell.Value is Double || cell.Value is int)
                        {
                            if (cell.Value.ToString().IndexOf('.') >= 0)
                            {
                                if (Document.m_itiTable.m_bSetSeperator)
                                    activeCell.FormatString = "#,##0.0";
                                else
                                    activeCell.FormatString = "0.0";
                            }
                            else
                            {
                                if (Document.m_itiTable.m_bSetSeperator)
                                    activeCell.FormatString = "#,##0";
                                else
                                    activeCell.FormatString = "0";
                            }
                        }
                        else
                        {
                            activeCell.FormatString = "N";
                        }
                        cell.CellType = activeCell;
                    }
                }
            }
            // Table-link and label-table objects are refreshed unconditionally. Rects in Field
            // text mode refresh when their field index equals the active column. Linked checks,
            // images, QR codes and barcodes refresh only when both field and row match the active
            // cell. Groups are searched one level deep using the same rules.
            foreach (ItiDrawObject itiObject in Document.m_listObjects)
            {
                if (itiObject is ItiTableLink)
                {
                    itiObject.Refresh();
                }
                else if (itiObject is ItiLabelTable)
                {
                    (itiObject as ItiLabelTable).AssignCellLabel();
                    (itiObject as ItiLabelTable).BeginRow = (itiObject as ItiLabelTable).BeginRow;
                }
                else if (itiObject is ItiGroup)
                {
                    // Items inside a group get the same per-type refresh rules as top-level
                    // objects; groups inside groups are not searched.
                    foreach (ItiDrawObject itiObj in (itiObject as ItiGroup).m_listGroupObject)
                    {
                        if (itiObj is ItiTableLink)
                        {
                            itiObj.Refresh();
                        }
                        else if (itiObj is ItiLabelTable)
                        {
                            (itiObj as ItiLabelTable).AssignCellLabel();
                            (itiObj as ItiLabelTable).BeginRow = (itiObj as ItiLabelTable).BeginRow;
                        }
                        else if (itiObj is ItiRect)
                        {
                            ItiRect itiRect = itiObj as ItiRect;
                            if (itiRect.TextMode == ItiRectTextMode.Field && itiRect.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex)
                                itiRect.Refresh();
                        }
                        else if (itiObj is ItiCheck)
                        {
                            ItiCheck itiCheck = itiObj as ItiCheck;
                            if (itiCheck.IsLink && itiCheck.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex && itiCheck.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                            {
                                // TableRowIndex is assigned its own value, which runs its setter
                                // again before Refresh.
                                itiCheck.TableRowIndex = itiCheck.TableRowIndex;
                                itiCheck.Refresh();
                            }
                        }
                        else if (itiObj is ItiImage)
                        {
                            ItiImage itiimg = itiObj as ItiImage;
                            if (itiimg.IsLink && itiimg.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex && itiimg.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                            {
                                itiimg.TableRowIndex = itiimg.TableRowIndex;
                                itiimg.Refresh();
                            }
                        }
                        else if (itiObj is ItiQRCode)
                        {
                            ItiQRCode itiQRCode = itiObj as ItiQRCode;
                            if (itiQRCode.IsLink && itiQRCode.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex && itiQRCode.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                            {
                                itiQRCode.Refresh();
                            }
                        }
                        else if (itiObj is ItiBarCode)
                        {
                            ItiBarCode itiBarCode = itiObj as ItiBarCode;
                            if (itiBarCode.IsLink && itiBarCode.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex && itiBarCode.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                            {
                                itiBarCode.Refresh();
                            }
                        }
                    }
                }
                else if (itiObject is ItiRect)
                {
                    ItiRect itiRect = itiObject as ItiRect;
                    if (itiRect.TextMode == ItiRectTextMode.Field && itiRect.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex)
                        itiRect.Refresh();
                }
                else if (itiObject is ItiCheck)
                {
                    ItiCheck itiCheck = itiObject as ItiCheck;
                    if (itiCheck.IsLink && itiCheck.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex && itiCheck.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                    {
                        itiCheck.TableRowIndex = itiCheck.TableRowIndex;
                        itiCheck.Refresh();
                    }
                }
                else if (itiObject is ItiImage)
                {
                    ItiImage itiimg = itiObject as ItiImage;
                    if (itiimg.IsLink && itiimg.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex && itiimg.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                    {
                        itiimg.TableRowIndex = itiimg.TableRowIndex;
                        itiimg.Refresh();
                    }
                }
                else if (itiObject is ItiQRCode)
                {
                    ItiQRCode itiQRCode = itiObject as ItiQRCode;
                    if (itiQRCode.IsLink && itiQRCode.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex && itiQRCode.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                    {
                        itiQRCode.Refresh();
                    }
                }
                else if (itiObject is ItiBarCode)
                {
                    ItiBarCode itiBarCode = itiObject as ItiBarCode;
                    if (itiBarCode.IsLink && itiBarCode.TableFieldIndex == SpreadMain.Sheets[0].ActiveColumnIndex && itiBarCode.TableRowIndex == SpreadMain.Sheets[0].ActiveRowIndex)
                    {
                        itiBarCode.Refresh();
                    }
                }
            }

            // After the objects are refreshed, the text-object view is restored if its window
            // exists, and the document is marked modified. Formulas are recomputed, the workspace
            // is repainted, and the property panel and toolbar are updated.
            if (form_view_text_object != null && form_view_text_object.IsHandleCreated)
                form_view_text_object.Restore();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.FormulaRefresh();
            Workspace.Invalidate();
            RefreshProperty();
            UpdateToolStrip();

            // Enter
            KeyEventArgs e2 = new KeyEventArgs(Keys.Enter | Keys.None);
            // A synthetic Enter is passed to the table's KeyDown so the commit behaves like
            // pressing Enter, which may move the active cell.
            Document.m_itiTable.KeyDown(e2);

            // If Enter moved the active cell, FormulaEditor is reloaded for the new cell. The same
            // column-0 removal converts its formula to the user's base, and the cell text is shown
            // if that fails.
            if (!(nKeepRowIndex == SpreadMain.Sheets[0].ActiveRowIndex && nKeepColHindex == SpreadMain.Sheets[0].ActiveColumnIndex))
            {
                if (SpreadMain.Sheets[0].ActiveCell.Formula != "")
                {
                    SheetView sheetView = new SheetView();
                    sheetView.RowCount = SpreadMain.Sheets[0].RowCount;
                    sheetView.ColumnCount = SpreadMain.Sheets[0].ColumnCount;
                    try
                    {
                        sheetView.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex].Formula = SpreadMain.Sheets[0].ActiveCell.Formula;
                        sheetView.RemoveColumns(0, 1);
                        FormulaEditor.Text = "=" + sheetView.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex - 1].Formula;
                    }
                    catch
                    {
                        FormulaEditor.Text = SpreadMain.Sheets[0].ActiveCell.Text;
                    }
                    sheetView.Dispose();
                    sheetView = null;
                }
                else
                    FormulaEditor.Text = SpreadMain.Sheets[0].ActiveCell.Text;
            }
        }
    }

    /// <summary>
    /// Keeps FormulaEditor in step with the newly selected cell. It then refreshes objects, checks
    /// QR codes and barcodes for overflow, and moves the page view to the page holding the active
    /// row.
    /// </summary>
    private void fpSpread_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (SpreadMain.ActiveSheet == null)
            return;

        // Column 0 never shows a formula. In other columns, FormulaEditor is editable only when
        // the table data is not linked.
        if (SpreadMain.Sheets[0].ActiveCell.CellType is CustomCellType && SpreadMain.Sheets[0].ActiveCell.Formula != "" && SpreadMain.Sheets[0].ActiveColumnIndex > 0)
        {
            if (!Document.m_itiTable.m_bTableDataLinked)
                FormulaEditor.Enabled = true;
            else
                FormulaEditor.Enabled = false;

            // Converts the stored formula to the user's column base by removing column 0 in a
            // scratch sheet, the same way as on edit end. If that fails, the value is shown, or an
            // empty string when there is none.
            SheetView sheetView = new SheetView();
            sheetView.RowCount = SpreadMain.Sheets[0].RowCount;
            sheetView.ColumnCount = SpreadMain.Sheets[0].ColumnCount;
            try
            {
                sheetView.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex].Formula = SpreadMain.Sheets[0].ActiveCell.Formula;
                sheetView.RemoveColumns(0, 1);
                FormulaEditor.Text = "=" + sheetView.Cells[SpreadMain.Sheets[0].ActiveRowIndex, SpreadMain.Sheets[0].ActiveColumnIndex - 1].Formula;
            }
            catch
            {
                if (SpreadMain.Sheets[0].ActiveCell.Value != null)
                {
                    FormulaEditor.Text = SpreadMain.Sheets[0].ActiveCell.Value.ToString();
                }
                else
                {
                    FormulaEditor.Text = "";
                }
            }
            sheetView.Dispose();
            sheetView = null;
        }
        else if (SpreadMain.Sheets[0].ActiveColumnIndex == 0)
        {
            // Column 0 cannot be edited through FormulaEditor, so the editor is disabled and
            // emptied.
            FormulaEditor.Enabled = false;
            FormulaEditor.Text = "";
        }
        else
        {
            if (!Document.m_itiTable.m_bTableDataLinked)
                FormulaEditor.Enabled = true;
            else
                FormulaEditor.Enabled = false;

            if (SpreadMain.Sheets[0].ActiveCell.Value != null)
            {
                string sText = SpreadMain.Sheets[0].ActiveCell.Value.ToString();
                // The order of these replacements matters. With Windows' "\r\n" newline, "a\r\nb"
                // first becomes "a\r\r\nb", and the second replace turns it back into "a\r\nb". A
                // bare "\n" ends up as "\r\n".
                sText = sText.Replace("\n", Environment.NewLine);
                sText = sText.Replace("\r\r\n", Environment.NewLine);
                FormulaEditor.Text = sText;
            }
            else
                FormulaEditor.Text = "";
        }

        // bOnlyContents is false only during this RefreshObjects call and is set to true
        // afterwards, whatever its value was before.
        bOnlyContents = false;
        RefreshObjects(false);
        bOnlyContents = true;

        //QRコード/バーコードの文字数が設定可能な文字数を超えているか判定
        bool flagQR = false;
        bool flagBar = false;
        // Finds the first QR code or barcode bound to a field index of 1 or more whose
        // m_bErrorOverflow is set, at top level or one level inside a group. A match inside a
        // group only ends that group's loop, so the flag check below ends the outer scan.
        foreach (ItiDrawObject itiobject in Document.m_listObjects)
        {
            if (itiobject is ItiQRCode && ((itiobject as ItiQRCode).TableFieldIndex >= 1) && ((itiobject as ItiQRCode).m_bErrorOverflow))
            {

                flagQR = true;
                break;
            }

            if (itiobject is ItiBarCode && ((itiobject as ItiBarCode).TableFieldIndex >= 1) && ((itiobject as ItiBarCode).m_bErrorOverflow))
            {
                flagBar = true;
                break;
            }

            if (itiobject is ItiGroup)
            {
                foreach (ItiDrawObject obj in (itiobject as ItiGroup).m_listGroupObject)
                {
                    if (obj is ItiQRCode && ((obj as ItiQRCode).TableFieldIndex >= 1) && ((obj as ItiQRCode).m_bErrorOverflow))
                    {
                        flagQR = true;
                        break;
                    }
                    if (obj is ItiBarCode && ((obj as ItiBarCode).TableFieldIndex >= 1) && ((obj as ItiBarCode).m_bErrorOverflow))
                    {
                        flagBar = true;
                        break;
                    }

                }
            }

            if ((flagQR) || (flagBar))
            {
                break;
            }
        }
        // A message box is shown only for the QR-code case.
        if (flagQR)
        {
            MessageBox.Show("設定可能な文字数を超えているため、QRコードを作成できません。", Application.ProductName);
        }

        nActiveRowIdx = SpreadMain.ActiveSheet.ActiveRowIndex;
        // アクティブセルをアクティブページに設定する
        int page = View.Convert_RowToPageIndex(nActiveRowIdx);
        // Convert_RowToPageIndex returns -1 when the row maps to no page, and then the current
        // page index is left unchanged.
        if (page != -1)
            View.m_nContinue_PageIndex = View.Convert_RowToPageIndex(nActiveRowIdx);

        View.m_bMouseLeftBtClick = false;
        FormulaRefresh();				// change active cell---------
        bIsTablePanelFocused = true; // change active cell---------
        ItiApp.MainFrame._iti6document.IsModified = true;
        UpdateToolStrip();
    }

    /// <summary>
    /// Each width drag raises many Changing events. bIsSawChangeWH lets only the first one add an
    /// undo action, until a Changed event clears the flag.
    /// </summary>
    private void fpSpread_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
    {
        bIsColumnWidthChanged = true;
        if (bIsSawChangeWH)
            return;

        bIsSawChangeWH = true;
        Document.m_itiTable.AddAction(e);
    }

    /// <summary>
    /// Clears the guard so the next resize records a new undo action.
    /// </summary>
    private void fpSpread_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
    {
        bIsSawChangeWH = false;
    }


    /// <summary>
    /// A finished row resize clears the same guard used for column widths.
    /// </summary>
    private void fpSpread_RowHeightChanged(object sender, RowHeightChangedEventArgs e)
    {
        bIsSawChangeWH = false;
    }








    // 표 보기항목
    private void menuTableViewField_Click(object sender, EventArgs e)
    {
        // Toggles whether the table's first row is a header. Before toggling, it warns if the
        // resulting row count would exceed 9999. It then refreshes field-bound rects, re-lays out
        // the first table-link or label-table found, and repaints that object's area.
        if (Document == null || Document.m_itiTable == null)
            return;

        // Any cell still being edited is committed first, so the row count and the undo state
        // reflect it.
        SpreadMain.StopCellEditing();
        int nRowCount = 0;
        // The row count comes from the table's own SheetView when it has one. Otherwise it comes
        // from the main frame's spread, or from the command-line spread when running from the
        // command line.
        if (Document.m_itiTable.SheetView == null)
        {
            if (!ItiApp.IsProcessCommandLine)
                nRowCount = ItiApp.MainFrame.GetSpread().Sheets[0].RowCount;
            else
                nRowCount = ItiApp.fpSpread.Sheets[0].RowCount;
        }
        else
        {
            nRowCount = Document.m_itiTable.SheetView.RowCount;
        }

        // 行数が超えた場合、警告メッセージを表示
        if (Document.m_itiTable.m_bSetHeader)
        {
            // The count is adjusted for the state after the toggle. Removing the header turns that
            // row into data, so one row is added; adding a header takes one away. For example,
            // 9999 rows with a header on give 10000, which triggers the warning.
            nRowCount += 1;
        }
        else
        {
            nRowCount -= 1;
        }
        if (nRowCount > 9999)
        {
            // ダイアログは、「はい」、「いいえ」
            BelneTo.PropSheet.Commons.CustomAlert dlg = new BelneTo.PropSheet.Commons.CustomAlert(string.Format("表ウィンドウに表示可能な行数を超えています。\r\n{0}行目以降は削除されますがよろしいですか？", 10000), Application.ProductName, "はい", "いいえ");
            dlg.ShowDialog(ItiApp.MainFrame);
            // A Cancel result from the confirmation dialog aborts the toggle before anything has
            // changed.
            if (dlg.DialogResult == DialogResult.Cancel)
            {
                return;
            }
        }

        Workspace.Focus();
        // The undo action records the header state before it is toggled, so undo can restore it.
        Document.m_itiTable.AddAction(Document.m_itiTable.m_bSetHeader);
        Document.m_itiTable.SetHeader(!Document.m_itiTable.m_bSetHeader);
        _iti6document.IsModified = true;

        ItiTableLink itiTableLink = null;
        ItiLabelTable itiLabelTable = null;
        ItiRect itiRect = null;
        ItiGroup itiGroup = null;
        Region cliRgn = new Region();
        // A top-level table-link or label-table ends this search. A match inside a group only ends
        // that group's loop, so a later top-level object can still replace it.
        foreach (ItiDrawObject obj in Document.m_listObjects)
        {
            if (obj is ItiTableLink)
            {
                itiTableLink = obj as ItiTableLink;
                break;
            }
            if (obj is ItiLabelTable)
            {
                itiLabelTable = obj as ItiLabelTable;
                break;
            }
            if (obj is ItiGroup)
            {
                foreach (ItiDrawObject arrayItiObj in (obj as ItiGroup).m_listGroupObject)
                {
                    if (arrayItiObj is ItiTableLink)
                    {
                        itiTableLink = arrayItiObj as ItiTableLink;
                        break;
                    }
                    if (arrayItiObj is ItiLabelTable)
                    {
                        itiLabelTable = arrayItiObj as ItiLabelTable;
                        break;
                    }
                }
            }
        }
        // Rects bound to a table field (index 0 or more) are refreshed and repainted, because
        // their row contents shift when the header row changes. Groups are searched one level
        // deep.
        foreach (ItiDrawObject obj in Document.m_listObjects)
        {
            if (obj is ItiRect)
            {
                itiRect = obj as ItiRect;
                if (itiRect.TableFieldIndex >= 0)
                {
                    itiRect.Refresh();
                    itiRect.Invalidate();
                }
            }
            if (obj is ItiGroup)
            {
                itiGroup = obj as ItiGroup;
                foreach (ItiDrawObject objArray in itiGroup.m_listGroupObject)
                {
                    if (objArray is ItiRect)
                    {
                        itiRect = objArray as ItiRect;
                        if (itiRect.TableFieldIndex >= 0)
                        {
                            itiRect.Refresh();
                            itiRect.Invalidate();
                        }
                    }
                }
            }
        }
        UpdateToolStrip();
        ShowProperty();
        if (itiTableLink == null && itiLabelTable == null)
            return;

        // Reassigning BeginRow to itself re-runs its setter, which re-lays out the object after
        // the header change. A selection-based table link or a label table needs only that step.
        if (itiTableLink != null && itiTableLink.SetSelection)
            itiTableLink.BeginRow = itiTableLink.BeginRow;
        else if (itiLabelTable != null)
            itiLabelTable.BeginRow = itiLabelTable.BeginRow;
        else if (itiTableLink != null)
        {
            // A table link with more rows than the sheet now has is shrunk to the sheet's row
            // count. Its area is split into equal rows stored as running totals: height 100 with 4
            // rows gives 25, 50, 75, 100. Its rects and cell regions are then rebuilt.
            if (itiTableLink.m_nNumRows > ItiApp.MainFrame.GetSpread().Sheets[0].RowCount)
            {
                int nOldLatestRow = itiTableLink.m_nNumRows;

                itiTableLink.m_nNumRows = ItiApp.MainFrame.GetSpread().Sheets[0].RowCount;

                float nHeight = itiTableLink.Region.Height / itiTableLink.m_nNumRows;
                itiTableLink.m_listHeight.Clear();
                for (int i = 0; i < itiTableLink.m_nNumRows; i++)
                {
                    // 累積値で格納
                    itiTableLink.m_listHeight.Add((i + 1) * nHeight);
                }
                itiTableLink.RegulateItiRectCount();
                itiTableLink.UpdateCellRegion(false);
                SheetView sheet = null;
                if (!ItiApp.IsProcessCommandLine)
                    sheet = ItiApp.MainFrame.SheetForFormula;
                else
                    sheet = ItiApp.fpSheetForFormula;

                // For rows that no longer exist in the link, each selected column in the formula
                // sheet has its formula cleared and its value set to "0". m_listSelectOrder is
                // offset by one before use as a column index. A failure on one cell is logged and
                // that cell is skipped.
                for (int row1 = itiTableLink.m_nNumRows; row1 < nOldLatestRow; row1++)
                {
                    for (int column = 0; column < itiTableLink.m_listSelectOrder.Count; column++)
                    {
                        try
                        {
                            sheet.SetFormula(row1, itiTableLink.m_listSelectOrder[column] - 1, "");
                            sheet.SetValue(row1, itiTableLink.m_listSelectOrder[column] - 1, "0");
                        }
                        catch (Exception e2)
                        {
                            ItiApp.WriteBJYLogFile(e2.ToString());
                            continue;
                        }
                    }
                }
            }
            itiTableLink.BeginRow = itiTableLink.BeginRow;
        }
        // Only the area of the table object found above is invalidated, preferring the table link
        // over the label table.
        cliRgn.Union((itiTableLink != null) ? itiTableLink.ClipRegion() : itiLabelTable.ClipRegion());
        Workspace.Invalidate(cliRgn);
    }


}
