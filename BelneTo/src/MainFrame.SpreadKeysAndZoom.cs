/*
 * Handles keyboard, change, formula-recalculation, row-height, zoom and Enter-direction events for
 * the table-editing spread control. Key presses are first handed to the document's table, and Ctrl
 * shortcuts are then routed to undo/redo or to the cell clipboard handlers. Formula results from
 * the formula sheet are copied into each formula cell's numerical text and reformatted there. Zoom
 * changes from the control, pinch or Ctrl+wheel are mirrored into the toolbar zoom box and tracker
 * bar. The handlers share Document.m_itiTable and the IsLoading, bIsSawChangeWH and
 * bIsTablePanelFocused flags, and several mark the document modified only when it has a background
 * image.
 */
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
using BelneTo.PropSheet.Commons;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region メソッド
        #endregion


        /// <summary>
        /// Forwards the key to the table first, then runs the Ctrl shortcuts; nothing is done while
        /// the table's data is linked.
        /// </summary>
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


            // The table sees every key, including the Ctrl shortcuts handled below.
            Document.m_itiTable.KeyDown(e);

            if (e.Control)
            {
                // Shift and Control are masked out so Ctrl+Z and Ctrl+Shift+Z both reach case Z;
                // with Alt also held the Alt bit stays and no case matches.
                switch (e.KeyData & ~Keys.Shift & ~Keys.Control)
                {
                    // Ctrl+W and Ctrl+Y are swallowed here without being marked handled.
                    case Keys.W:
                    case Keys.Y:
                        break;
                    case Keys.Z:
                        // Ctrl+Shift+Z redoes and plain Ctrl+Z undoes; either way the objects are
                        // refreshed and the key is consumed so the control does not act on it too.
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
                        RefreshObjects(false);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                        // Keeps focus tracking on the table panel after the undo or redo.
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

        /// <summary>
        /// Turns F2 into editing with a prepared text for custom cells, and Delete into clearing
        /// the cells.
        /// </summary>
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
                // Marks F2 as an input key so the control receives it as a normal key press.
                e.IsInputKey = true;
                if (SpreadMain.Sheets[0].ActiveCell.CellType is CustomCellType)
                {
                    CustomCellType customCell = SpreadMain.Sheets[0].ActiveCell.CellType as CustomCellType;
                    String strValue = SpreadMain.Sheets[0].ActiveCell.Text;

                    // For text longer than two characters the final value is the cell text as-is
                    // when the stored value is a string, otherwise the text without commas, e.g. a
                    // number shown as "1,234" becomes "1234".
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
                    // Line breaks are normalised to CRLF: "a\r\nb" becomes "a\nb" and then
                    // "a\r\nb", and a bare "\n" also becomes "\r\n".
                    strValue = strValue.Replace("\r", "");
                    strValue = strValue.Replace("\n", "\r\n");

                    if (customCell.editControl != null)
                    {
                        customCell.editControl.Text = strValue;
                    }
                }

                // Editing starts whether or not the active cell is a custom cell.
                SpreadMain.StartCellEditing(new EventArgs(), false);
            }
            if (e.KeyData == Keys.Delete)
            {
                contextCellClear_Click(sender, e);
            }
        }

        /// <summary>
        /// Copies recalculated formula results from the formula sheet into the matching
        /// formula-mode cells over the changed range and reformats them.
        /// </summary>
        private void fpSheetFormula_CellChanged(Object sender, SheetViewEventArgs e)
        {
            if (e.Row < 0 || e.Column < 0)
                return;
            if (ItiApp.MainFrame == null || Document == null)
                return;

            // In command-line processing the application's own formula sheet is used instead of
            // the main frame's.
            SheetView sheet = ItiApp.IsProcessCommandLine == false ? ItiApp.MainFrame.SheetForFormula :
                ItiApp.fpSheetForFormula;

            if (sheet == null)
                return;

            string strVle = "";
            double dValue = 0.0;
            String strFormula = "";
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
                    // Only formula-mode cells are updated; cells with no rect are skipped.
                    if (mode == ItiRectTextMode.Formula)
                    {
                        strFormula = Convert.ToString(sheet.GetFormula(row, idxCol));
                        // A formula without "&" is treated as numeric; a non-string value gives
                        // null here, TryParse fails and dValue stays 0.
                        if (strFormula.IndexOf("&") < 0)
                        {
                            double.TryParse(sheet.GetValue(row, idxCol) as string, out dValue);

                            // Tiny results are written without exponent notation by adding the
                            // sign and replacing the leading 1: 5E-05 becomes 1.00005, then
                            // "0.00005"; -5E-05 becomes -1.00005, then "-0.00005".
                            if (dValue != 0 && System.Math.Abs(dValue) <= Math.Pow(10, -4))
                            {
                                dValue += 1 * Math.Abs(dValue) / dValue;
                                strVle = dValue.ToString("r");
                                strVle = dValue > 0 ? "0" + strVle.Substring(1) : strVle[0] + "0" + strVle.Substring(2);
                            }
                        }

                        //Function in vb has special characer double-quotes ("),
                        //when call to Math.net, we must change this word to a characer that Math.net and XML can recognize
                        strVle = strVle.Replace("^ú^", "\"");
                        rect.m_strNumerical = strVle;

                        // Text starting with "#" and ending with "!" or "?", the shape of
                        // spreadsheet error values, is not formatted as a number.
                        if (rect.m_strNumerical.Length > 0 && rect.m_strNumerical[0] == '#')
                        {
                            if (rect.m_strNumerical[rect.m_strNumerical.Length - 1] == '!'
                                || rect.m_strNumerical[rect.m_strNumerical.Length - 1] == '?')
                            {
                                // With no formula or while formulas are being set, the error text
                                // is cleared and the cell redrawn; otherwise the error text stays
                                // stored unformatted.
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
                        // A numeric result is stripped of formatting and reformatted; an empty
                        // format result raises an exception.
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
                            // A non-numeric result is stored as "0", or, when the formula contains
                            // "&" after its first character, as the text followed by the "@@@"
                            // marker before formatting.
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

        /// <summary>
        /// The field-header menu item is enabled only with exactly one sheet holding data and a
        /// loaded table, and its check mirrors the table's header setting.
        /// </summary>
        private void fpSpread_Change(object sender, ChangeEventArgs e)
        {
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








        /// <summary>
        /// While bIsSawChangeWH is set, further row-height changes are not added as table actions,
        /// so only the first one is recorded until the flag is cleared.
        /// </summary>
        private void fpSpread_RowHeightChanging(object sender, RowHeightChangingEventArgs e)
        {
            if (bIsSawChangeWH) return;
            bIsSawChangeWH = true;
            Document.m_itiTable.AddAction(e);
        }


        /// <summary>
        /// Mirrors the control's zoom factor into the toolbar, e.g. 1.25 shows "125%" and sets the
        /// tracker bar to 125.
        /// </summary>
        private void fpSpread_UserZooming(object sender, ZoomEventArgs e)
        {
            ToolTableZoom.cmbBox.Text = Convert.ToInt32(e.NewZoomFactor * 100).ToString() + "%";
            ToolTableTrackerBar.BarControl.Value = Convert.ToInt32(e.NewZoomFactor * 100);
        }

        /// <summary>
        /// 「表編集」表のセルズームイベント
        /// </summary>
        public void fpSpread_ZoomingByPinch(object sender, MouseEventArgs e, float zoomValue)
        {
            if (SpreadMain.ActiveSheet == null) return;

            // The cast truncates, so a pinch value of 1.259 sets 125.
            this.ToolTableTrackerBar.BarControl.InValue = (int)(zoomValue * 100);
        }

        /// <summary>
        /// 「表編集」表のCtrlを押しながらマウスホイール
        /// </summary>
        private void fpSpread_MouseWheel(object sender, MouseEventArgs e)
        {
            if (SpreadMain.ActiveSheet == null) return;
            // Only Ctrl alone counts; Ctrl with Shift or Alt does nothing here.
            if (ModifierKeys == Keys.Control)
            {
                Rectangle rect = new Rectangle(0, 0, SpreadMain.Width, SpreadMain.Height);
                // The location is relative to the spread control; a positive delta zooms in and
                // any other delta, including zero, zooms out.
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
                    // Outside the control the point is compared in screen coordinates with the
                    // workspace bounds, and the workspace takes focus when it contains the point.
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
            // Sets the Enter key to move down and refreshes the toolbar to show the choice;
            // nothing happens without a table.
            if (Document == null || Document.m_itiTable == null)
                return;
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
            // Sets the Enter key to move right and refreshes the toolbar to show the choice.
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
            // Sets the Enter key to move up and refreshes the toolbar to show the choice.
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
            // Sets the Enter key to move left and refreshes the toolbar to show the choice.
            if (Document == null || Document.m_itiTable == null)
                return;
    Document.m_itiTable.m_enterAction =ItiTableEnterAction.left;
            UpdateToolStrip();
        }
    }
}
