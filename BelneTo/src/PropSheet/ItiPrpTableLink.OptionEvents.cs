/*
 * Event handlers of the table-link property form that copy option changes from its controls into
 * the linked table object m_itiLink and its flat list of per-cell ItiRect objects. Most handlers
 * read comboColumn: item 0 targets every rect, and any other item targets one column across all
 * rows. After changing the rects, a handler typically rebuilds number text or font sizes, requests
 * a repaint, marks the document modified, refreshes the tool strip, and sometimes adds an undo
 * step or an op log entry. The bLoadingPage2 and IsLoading flags make handlers return early while
 * controls are being filled in code. The checked field list handlers keep the last selected item
 * and its check state between mouse events to decide when to clear sheet data and call Apply.
 */
namespace BelneTo.PropSheet
{
    using FarPoint.Win.Spread;
    using BelneTo;
    using BelneTo.MainClasses;
    using BelneTo.Objects;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal partial class ItiPrpTableLink : Form, InterfaceObjectProperty
    {
        /// <summary>
        /// Applies the rounding method chosen in comboRound to the target rects. The combo's
        /// SelectedIndex is cast straight to ItiRoundMethod, so the order of the combo items must
        /// match the enum values.
        /// </summary>
        private void comboRound_SelectedIndexChanged(object sender, EventArgs ea)
        {
            try
            {
                // bLoadingPage2 is raised while the page's controls are filled in code. Returning
                // here keeps those programmatic changes from being written back into the rects.
                if (this.bLoadingPage2)
                {
                    return;
                }
                // comboColumn item 0 stands for all columns, so idx is -1 for it. Items 1..n map
                // to column indices 0..n-1 of each row.
                int idx = this.comboColumn.SelectedIndex - 1;
                ItiRect rect = null;
                ItiRoundMethod enumRoundMethod = (ItiRoundMethod) this.comboRound.SelectedIndex;
                if (idx < 0)
                {
                    // All-columns case: every rect in m_listLinkRect, across all rows and columns,
                    // takes the new method.
                    for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                    {
                        rect = this.m_itiLink.m_listLinkRect[i];
                        rect.m_enumRound = enumRoundMethod;
                        // MakeFormatNumber runs after the field is set, so the rect's displayed
                        // number is rebuilt with the new rounding.
                        rect.MakeFormatNumber();
                    }
                }
                else
                {
                    // Single-column case. Rects are stored row by row, with
                    // m_listSelectOrder.Count rects per row, so row j of column idx is at j *
                    // Count + idx. With 3 selected columns and idx 1, rows 0, 1 and 2 give indices
                    // 1, 4 and 7.
                    for (int j = 0; j < this.m_itiLink.m_nNumRows; j++)
                    {
                        rect = this.m_itiLink.m_listLinkRect[(j * this.m_itiLink.m_listSelectOrder.Count) + idx];
                        rect.m_enumRound = enumRoundMethod;
                        rect.MakeFormatNumber();
                    }
                }
                this.UpdateControls();
                this.m_itiLink.Invalidate();
                // When chk_generalize_fontsize is selected, the link is flagged and
                // GeneralizeFontSize(true) runs again. It comes after the loop, so it works on the
                // reformatted text.
                if (this.chk_generalize_fontsize.Selected)
                {
                    this.m_itiLink.IsGeneralizedFontSize = true;
                    this.m_itiLink.GeneralizeFontSize(true);
                }
                // Marks the document as modified and refreshes the tool strip. Most handlers in
                // this class end with this same pair.
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_how_to_display_fractions);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed. Rects already changed before the exception
                // keep their new values.
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Brings comboColumn and checkedListTableField in line with
        /// m_itiLink.PrpTableLinkRowIndex, which holds the combo index minus one. IsLoading is
        /// raised so that the SelectedIndex assignment below does not re-enter
        /// comboColumn_SelectedIndexChanged.
        /// </summary>
        private void RefreshComboSelect()
        {
            this.IsLoading = true;
            // A stored index that points past the last combo item falls back to 0, which is combo
            // item 1. Example: with 4 items (all plus 3 columns) and a stored index of 3, 3 + 1 >=
            // 4, so the index becomes 0.
            if ((this.m_itiLink.PrpTableLinkRowIndex + 1) >= this.comboColumn.Items.Count)
            {
                this.m_itiLink.PrpTableLinkRowIndex = 0;
            }
            this.comboColumn.SelectedIndex = this.m_itiLink.PrpTableLinkRowIndex + 1;
            // For a real column, the checked list selects the same item object that the combo
            // shows. The all-columns item has no counterpart in the list, so the list selection is
            // cleared.
            if (this.comboColumn.SelectedIndex != 0)
            {
                this.checkedListTableField.SelectedItem = this.comboColumn.SelectedItem;
            }
            else
            {
                this.checkedListTableField.SelectedItem = null;
            }
            // This is cleared even when the method is called from
            // comboColumn_SelectedIndexChanged, whose finally block clears it again.
            this.IsLoading = false;
        }

        /// <summary>
        /// Handles the user choosing a column. It stores the new index on the link, loads that
        /// column's settings into the controls, and then re-syncs the checked field list.
        /// </summary>
        private void comboColumn_SelectedIndexChanged(object sender, EventArgs ea)
        {
            // Skipped while IsLoading is set, as it is during RefreshComboSelect and during this
            // handler's own update.
            if (this.IsLoading == false)
            {
                try
                {
                    // IsLoading stays true for the whole update, so control changes made by
                    // LoadTableLinkColumnInfo do not trigger IsLoading-guarded handlers.
                    this.IsLoading = true;
                    this.m_itiLink.PrpTableLinkRowIndex = this.comboColumn.SelectedIndex - 1;
                    // The raw combo index is passed, not the column index, clamped to
                    // -1..m_listFieldOrder.Count. A SelectedIndex of -1 stays -1, and with 3
                    // fields an index of 5 becomes 3.
                    this.LoadTableLinkColumnInfo(Math.Min(this.m_itiLink.m_listFieldOrder.Count, Math.Max(-1, this.comboColumn.SelectedIndex)));
                    // Runs after PrpTableLinkRowIndex has been written, so the checked list
                    // follows the index just stored.
                    this.RefreshComboSelect();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                    this.UpdateControls();
                }
                catch (Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.ToString());
                }
                finally
                {
                    // Lowered in finally, so an exception while loading column info cannot leave
                    // IsLoading-guarded handlers blocked.
                    this.IsLoading = false;
                }
            }
        }

        /// <summary>
        /// The edge colour belongs to the whole link. Unlike the font colour it ignores
        /// comboColumn, and it has no bLoadingPage2 guard.
        /// </summary>
        private void labelEdgeColor_Click(object sender, EventArgs ea)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.Color = this.labelEdgeColor.BackColor;
            // The dialog starts with the main frame's shared custom colours. They are copied back
            // after the dialog closes, on OK or cancel, so custom colours defined here are kept
            // for later colour dialogs.
            dialog.CustomColors = ItiApp.MainFrame.userCustomColors;
            if (dialog.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
            {
                this.labelEdgeColor.BackColor = dialog.Color;
                this.m_itiLink.m_colorEdge = dialog.Color;
                this.m_itiLink.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                this.UpdateControls();
            }
            ItiApp.MainFrame.userCustomColors = dialog.CustomColors;
        }

        /// <summary>
        /// Font colour is set per target rect, with the same all-columns or one-column choice from
        /// comboColumn as the number format handlers.
        /// </summary>
        private void labelFontColor_Click(object sender, EventArgs ea)
        {
            try
            {
                if (this.bLoadingPage2)
                {
                    return;
                }
                int idx = this.comboColumn.SelectedIndex - 1;
                ItiRect rect = null;
                ColorDialog dialog = new ColorDialog();
                dialog.Color = this.labelFontColor.BackColor;
                dialog.CustomColors = ItiApp.MainFrame.userCustomColors;
                if (dialog.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
                {
                    this.labelFontColor.BackColor = dialog.Color;
                    // The colour is read back from the label after it is set, then written to
                    // fontColor of each target rect.
                    Color labelFontColor = this.labelFontColor.BackColor;
                    if (idx < 0)
                    {
                        for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[i];
                            rect.fontColor = labelFontColor;
                        }
                    }
                    else
                    {
                        for (int j = 0; j < this.m_itiLink.m_nNumRows; j++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[(j * this.m_itiLink.m_listSelectOrder.Count) + idx];
                            rect.fontColor = labelFontColor;
                        }
                    }
                    this.UpdateControls();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                    this.m_itiLink.Invalidate();
                }
                // The shared custom colours are stored back whether or not the dialog returned OK.
                ItiApp.MainFrame.userCustomColors = dialog.CustomColors;
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Stores the print-background option on the whole link. No repaint is requested, and the
        /// op log entry is written only when the box becomes checked.
        /// </summary>
        private void checkNoBackPrint_CheckedChanged(object sender, EventArgs ea)
        {
            if (this.IsLoading == false)
            {
                this.m_itiLink.NoBackInPrint = this.checkNoBackPrint.Checked;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                this.UpdateControls();
                if (this.checkNoBackPrint.Checked)
                {
                    ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_do_not_print_the_background_of_overlapping_table_objects);
                }
            }
        }

        /// <summary>
        /// Edge visibility is a link-wide flag. The link is invalidated so the change shows at
        /// once.
        /// </summary>
        private void checkEdge_CheckedChanged(object sender, EventArgs ea)
        {
            if (this.IsLoading == false)
            {
                this.m_itiLink.m_bShowEdge = this.checkEdge.Checked;
                this.m_itiLink.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                this.UpdateControls();
                if (this.checkEdge.Checked)
                {
                    ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_show_borders_when_printing);
                }
            }
        }

        /// <summary>
        /// Sets m_bCellSizeFit to false for either check state. bLoadingPage2 is raised around the
        /// assignment, so bLoadingPage2-guarded handlers reached during it return early. The
        /// controls are then refreshed.
        /// </summary>
        private void checkColumnAuto_CheckedChanged(object sender, EventArgs ea)
        {
            if (this.IsLoading == false)
            {
                bLoadingPage2 = true;
                this.m_itiLink.m_bCellSizeFit = false;
                bLoadingPage2 = false;
                UpdateControls();
            }
        }

        /// <summary>
        /// Turns automatic font sizing on or off for the target rects, then repaints the area
        /// collected from their clip regions.
        /// </summary>
        private void checkBoxFontSizeAuto_CheckedChanged(object sender, EventArgs ea)
        {
            try
            {
                if (this.bLoadingPage2)
                {
                    return;
                }
                // An undo step for the document is added before any rect changes. It is skipped
                // when ItiApp.IsPreviewObjectPanel is set.
                if(!ItiApp.IsPreviewObjectPanel)
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                int idx = this.comboColumn.SelectedIndex - 1;
                bool IsAutoFontSize = this.checkBoxFontSizeAuto.Checked;
                ItiRect rect = null;
                // inv gathers the ClipRegion of each changed rect. It is passed to
                // Workspace.Invalidate at the end, in place of invalidating the link itself.
                Region inv = new Region();
                if (idx < 0)
                {
                    for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                    {
                        rect = this.m_itiLink.m_listLinkRect[i];
                        rect.FontAutoSize = IsAutoFontSize;
                        inv.Union(rect.ClipRegion());
                    }
                }
                else
                {
                    for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                    {
                        rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + idx];
                        rect.FontAutoSize = IsAutoFontSize;
                        inv.Union(rect.ClipRegion());
                    }
                }
                // Font sizes are generalized before the repaint request, so the invalidated area
                // is drawn with the final sizes.
                if (this.chk_generalize_fontsize.Selected)
                {
                    this.m_itiLink.IsGeneralizedFontSize = true;
                    this.m_itiLink.GeneralizeFontSize(true);
                }
                ItiApp.MainFrame.Workspace.Invalidate(inv);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                UpdateControls();
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Sets or clears bold on the target rects' font styles, with an undo step first unless the
        /// preview panel is in use.
        /// </summary>
        private void checkBoxFontBold_CheckedChanged(object sender, EventArgs ea)
        {
            try
            {
                if (!this.bLoadingPage2)
                {
                    if (!ItiApp.IsPreviewObjectPanel)
                        ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                    int idx = this.comboColumn.SelectedIndex - 1;
                    ItiRect rect = null;
                    bool IsFontBold = this.checkBoxFontBold.Checked;
                    if (idx < 0)
                    {
                        for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[i];
                            // Only the Bold flag is set or cleared, and the other style bits are
                            // kept. Bold|Italic with the box cleared becomes Italic; Regular with
                            // the box checked becomes Bold.
                            rect.fontStyle = IsFontBold ? (rect.fontStyle | FontStyle.Bold) : (rect.fontStyle & ~FontStyle.Bold);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + idx];
                            rect.fontStyle = IsFontBold ? (rect.fontStyle | FontStyle.Bold) : (rect.fontStyle & ~FontStyle.Bold);
                        }
                    }
                    // Here sizes are regenerated only if the link already has
                    // IsGeneralizedFontSize. The number-format handlers instead read
                    // chk_generalize_fontsize and set the flag.
                    if (m_itiLink.IsGeneralizedFontSize)
                        m_itiLink.GeneralizeFontSize(true);
                    this.UpdateControls();
                    this.m_itiLink.Invalidate();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Sets or clears the Italic flag on the target rects' styles, keeping the other bits, in
        /// the same way as the bold handler.
        /// </summary>
        private void checkBoxFontItalic_CheckedChanged(object sender, EventArgs ea)
        {
            try
            {
                if (!this.bLoadingPage2)
                {
                    int idx = this.comboColumn.SelectedIndex - 1;
                    ItiRect rect = null;
                    bool IsFontItalic = this.checkBoxFontItalic.Checked;
                    if (idx < 0)
                    {
                        for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[i];
                            rect.fontStyle = IsFontItalic ? (rect.fontStyle | FontStyle.Italic) : (rect.fontStyle & ~FontStyle.Italic);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + idx];
                            rect.fontStyle = IsFontItalic ? (rect.fontStyle | FontStyle.Italic) : (rect.fontStyle & ~FontStyle.Italic);
                        }
                    }
                    if (m_itiLink.IsGeneralizedFontSize)
                        m_itiLink.GeneralizeFontSize(true);
                    this.UpdateControls();
                    this.m_itiLink.Invalidate();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Sets or clears the Underline flag on the target rects, reading checkBoxUnderline
        /// directly inside each loop pass.
        /// </summary>
        private void checkBoxUnderline_CheckedChanged(object sender, EventArgs ea)
        {
            try
            {
                if (!this.bLoadingPage2)
                {
                    if (!ItiApp.IsPreviewObjectPanel)
                        ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                    int idx = this.comboColumn.SelectedIndex - 1;
                    ItiRect rect = null;
                    if (idx < 0)
                    {
                        for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[i];
                            rect.fontStyle = this.checkBoxUnderline.Checked ? (rect.fontStyle | FontStyle.Underline) : (rect.fontStyle & ~FontStyle.Underline);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + idx];
                            rect.fontStyle = this.checkBoxUnderline.Checked ? (rect.fontStyle | FontStyle.Underline) : (rect.fontStyle & ~FontStyle.Underline);
                        }
                    }
                    if (m_itiLink.IsGeneralizedFontSize)
                        m_itiLink.GeneralizeFontSize(true);
                    this.UpdateControls();
                    this.m_itiLink.Invalidate();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Sets or clears the Strikeout flag on the target rects, with an undo step first unless
        /// the preview panel is in use.
        /// </summary>
        private void checkBoxFontStrike_CheckedChanged(object sender, EventArgs ea)
        {
            try
            {
                if (!this.bLoadingPage2)
                {
                    if (!ItiApp.IsPreviewObjectPanel)
                        ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                    int idx = this.comboColumn.SelectedIndex - 1;
                    ItiRect rect = null;
                    bool IsFontStrike = this.checkBoxFontStrike.Checked;
                    if (idx < 0)
                    {
                        for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[i];
                            rect.fontStyle = IsFontStrike ? (rect.fontStyle | FontStyle.Strikeout) : (rect.fontStyle & ~FontStyle.Strikeout);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + idx];
                            rect.fontStyle = IsFontStrike ? (rect.fontStyle | FontStyle.Strikeout) : (rect.fontStyle & ~FontStyle.Strikeout);
                        }
                    }
                    if (m_itiLink.IsGeneralizedFontSize)
                        m_itiLink.GeneralizeFontSize(true);
                    this.UpdateControls();
                    this.m_itiLink.Invalidate();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Turns the selected position in checkedListTableField into a position among checked items
        /// only. The result is stored as PrpTableLinkRowIndex on both the main frame and the link.
        /// </summary>
        private void checkedListTableField_LostFocus(object sender, EventArgs e)
        {
            int idx = this.checkedListTableField.SelectedIndex;
            if (idx < 0) return;
            bool IsChecked = false;
            int nConvertorIndex = 0;
            // Counts the checked items before the selection. Example: with checks [on, off, on,
            // on] and item 3 selected, the count is 2. With item 1 selected, the count is 1.
            for (int i = 0; i < idx; i++)
            {
                IsChecked = this.checkedListTableField.GetItemChecked(i);
                nConvertorIndex += IsChecked ? 1 : 0;
            }
            IsChecked = this.checkedListTableField.GetItemChecked(idx);
            // An unchecked selection takes the index of the nearest checked item before it. In the
            // example above, item 1 gives 0; with no checked item before it, the result is -1.
            if (IsChecked == false) nConvertorIndex--;
            ItiApp.MainFrame.iPrpTableLinkRowIndex = nConvertorIndex;
            this.m_itiLink.PrpTableLinkRowIndex = nConvertorIndex;

        }

        /// <summary>
        /// nPreviousIdx and bItemChecked carry the selected item and its check state from one mouse
        /// event to the next. MouseDown records them and MouseUp compares against them.
        /// </summary>
        private int nPreviousIdx = 0;
        private bool bItemChecked = false;

        private void checkedListTableField_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // When the press has an X greater than 14 and lands on the item that is already
                // selected, the remembered check state is restored if the list has changed it.
                if (nPreviousIdx == this.checkedListTableField.SelectedIndex && e.X > 14)
                {
                    if (bItemChecked != this.checkedListTableField.GetItemChecked(nPreviousIdx))
                        this.checkedListTableField.SetItemChecked(nPreviousIdx, bItemChecked);
                }
                // The selection and its check state are recorded for MouseUp. Exceptions here are
                // logged with their message only.
                nPreviousIdx = this.checkedListTableField.SelectedIndex;
                bItemChecked = this.checkedListTableField.GetItemChecked(nPreviousIdx);
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.Message);
            }
        }

        /// <summary>
        /// The two cases depend on e.X. At 14 or less, the item's new check state is kept and
        /// applied. Beyond 14, the remembered state is put back, and Apply runs only if the
        /// selection moved to another item.
        /// </summary>
        private void checkedListTableField_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {

                if (e.X <= 14)
                {
                    bItemChecked = this.checkedListTableField.GetItemChecked(nPreviousIdx);
                    // When the item has just been unchecked, each of the link's m_nNumRows sheet
                    // rows in that field's column loses its formula and gets the value "0".
                    if (!bItemChecked)
                    {
                        // The sheet comes from ItiApp.fpSheetForFormula when running from the
                        // command line, and from the main frame otherwise.
                        SheetView sheet = ItiApp.IsProcessCommandLine ? ItiApp.fpSheetForFormula : ItiApp.MainFrame.SheetForFormula;
                        for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                        {
                            // Each row has its own try block, so one failing cell is logged and
                            // the remaining rows are still cleared.
                            try
                            {
                                // List item nPreviousIdx stands for m_listFieldOrder[nPreviousIdx],
                                // a 1-based column number, hence the -1 for the 0-based sheet column.
                                sheet.SetFormula(i, this.m_itiLink.m_listFieldOrder[nPreviousIdx] - 1, "");
                                sheet.SetValue(i, this.m_itiLink.m_listFieldOrder[nPreviousIdx] - 1, "0");
                            }
                            catch (Exception ex)
                            {
                                ItiApp.WriteBJYLogFile(ex.ToString());
                            }
                        }
                    }

                    // NotRefreshProperty is set on the main frame before Apply and cleared after
                    // Apply returns.
                    ItiApp.MainFrame.NotRefreshProperty = true;
                    this.Apply();
                    ItiApp.MainFrame.NotRefreshProperty = false;
                }
                else
                {
                    // Restores the state recorded at MouseDown, undoing any toggle the list made
                    // for a click beyond X 14.
                    this.checkedListTableField.SetItemChecked(nPreviousIdx, bItemChecked);
                    if (nPreviousIdx != this.checkedListTableField.SelectedIndex)
                    {
                        ItiApp.MainFrame.NotRefreshProperty = true;
                        this.Apply();
                        ItiApp.MainFrame.NotRefreshProperty = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.Message);
            }
        }

        /// <summary>
        /// Space toggles the selected item's check in a CheckedListBox, so the change is applied on
        /// key release. It uses the same NotRefreshProperty bracketing as the mouse path.
        /// </summary>
        private void checkedListTableField_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                try
                {
                    ItiApp.MainFrame.NotRefreshProperty = true;
                    this.Apply();
                    ItiApp.MainFrame.NotRefreshProperty = false;
                }
                catch (Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets the thousands separator flag on the target rects. Each rect then gets Refresh
        /// rather than MakeFormatNumber.
        /// </summary>
        private void checkUseThousandSign_CheckedChanged(object sender, EventArgs ea)
        {
            try
            {
                if (!this.bLoadingPage2)
                {
                    int idx = this.comboColumn.SelectedIndex - 1;
                    ItiRect rect = null;
                    bool IsUseThousandSign = this.checkUseThousandSign.Checked;
                    if (idx < 0)
                    {
                        for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[i];
                            rect.m_bUseComma = IsUseThousandSign;
                            rect.Refresh();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + idx];
                            rect.m_bUseComma = IsUseThousandSign;
                            rect.Refresh();
                        }
                    }
                    this.UpdateControls();
                    // Generalization runs after UpdateControls and before the repaint request.
                    if (this.chk_generalize_fontsize.Selected)
                    {
                        this.m_itiLink.IsGeneralizedFontSize = true;
                        this.m_itiLink.GeneralizeFontSize(true);
                    }
                    this.m_itiLink.Invalidate();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                    if (this.checkUseThousandSign.Checked)
                    {
                        ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_show_thousands_separator);
                    }
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// Turns currency symbols on or off by moving cmbCurrency to item 0 or to no selection. The
        /// rects are changed by the currency handler.
        /// </summary>
        private void checkUseCurrecySign_CheckedChanged(object sender, EventArgs ea)
        {
            try
            {
                // The currency list is enabled exactly when the box is checked, and this also runs
                // while the page is loading.
                this.cmbCurrency.Enabled = this.checkUseCurrecySign.Checked;
                if (!this.bLoadingPage2)
                {
                    // Checked targets item 0 and unchecked targets -1. If the combo is already at
                    // that index, assigning it again raises no change event, so the currency
                    // handler is called directly.
                    if (this.cmbCurrency.SelectedIndex == (this.checkUseCurrecySign.Checked ? 0 : -1))
                    {
                        this.listBoxCurrencySign_SelectedIndexChanged(sender, ea);
                    }
                    else
                    {
                        this.cmbCurrency.SelectedIndex = this.checkUseCurrecySign.Checked ? 0 : -1;
                    }
                    this.UpdateControls();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                    if (this.checkUseCurrecySign.Checked)
                    {
                        ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_show_currency_symbols);
                    }
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        /// <summary>
        /// The box's Checked value is stored in m_bHideZero of each target rect. MakeFormatNumber
        /// then rebuilds the rect's text.
        /// </summary>
        private void chkZeroShow_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.bLoadingPage2)
            {
                int idx = this.comboColumn.SelectedIndex - 1;
                if (idx < 0)
                {
                    foreach (ItiRect rect in this.m_itiLink.m_listLinkRect)
                    {
                        rect.m_bHideZero = this.chkZeroShow.Checked;
                        rect.MakeFormatNumber();
                    }
                }
                else
                {
                    for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                    {
                        ItiRect rect2 = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + idx];
                        rect2.m_bHideZero = this.chkZeroShow.Checked;
                        rect2.MakeFormatNumber();
                    }
                }
                // Same conditional font generalization as in the other number-format handlers,
                // placed before the repaint.
                if (this.chk_generalize_fontsize.Selected)
                {
                    this.m_itiLink.IsGeneralizedFontSize = true;
                    this.m_itiLink.GeneralizeFontSize(true);
                }
                this.m_itiLink.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                if (this.chkZeroShow.Checked)
                {
                    ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_do_not_display_if_the_value_is_zero);
                }
            }
        }

        /// <summary>
        /// Sets the link's lock flag. It then refreshes the two object view forms if they exist,
        /// repaints the whole workspace and reloads the property panel through ShowProperty.
        /// </summary>
        private void chk_fix_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsLoading == false)
            {
                this.m_itiLink.SetLockRegion = this.chk_fix.Checked;
                if (ItiApp.MainFrame.form_view_objects!=null) ItiApp.MainFrame.form_view_objects.Restore();
                if (ItiApp.MainFrame.form_view_fixsub!=null) ItiApp.MainFrame.form_view_fixsub.Restore();
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                ItiApp.MainFrame.ShowProperty();
            }
        }

        /// <summary>
        /// Switches uniform font sizing for the link, then reloads the column settings so the
        /// controls show the resulting sizes.
        /// </summary>
        private void chk_generalize_fontsize_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.bLoadingPage2)
                {
                    return;
                }
                // Without automatic font size, nothing happens and the link's
                // IsGeneralizedFontSize keeps its previous value.
                if (!this.checkBoxFontSizeAuto.Checked) return;
                if (!ItiApp.IsPreviewObjectPanel) ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                // The link flag follows Selected, while the op log entry below tests Checked.
                bool IsGeneralizedFontSize = this.chk_generalize_fontsize.Selected;
                this.m_itiLink.IsGeneralizedFontSize = IsGeneralizedFontSize;
                // Reloads with the raw combo index, without the clamping used in
                // comboColumn_SelectedIndexChanged.
                LoadTableLinkColumnInfo(this.comboColumn.SelectedIndex);
                UpdateControls();
                this.m_itiLink.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                if (this.chk_generalize_fontsize.Checked)
                {
                    ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_standardize_size);
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
                // Unlike most handlers here, a failure is also shown to the user in a message box.
                MessageBox.Show(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Sets the Trim flag from chkTrim.Selected on the target rects. There is no undo step or
        /// exception handling.
        /// </summary>
        private void chkTrim_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.bLoadingPage2)
            {
                ItiRect rect = null;
                int num = this.comboColumn.SelectedIndex - 1;
                if (num < 0)
                {
                    for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                    {
                        rect = this.m_itiLink.m_listLinkRect[i];
                        rect.Trim = this.chkTrim.Selected;
                    }
                }
                else
                {
                    for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                    {
                        rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + num];
                        rect.Trim = this.chkTrim.Selected;
                    }
                }
                // BeginRow is written back from ItiApp.m_nBeginRow after the rects change and
                // before the repaint.
                this.m_itiLink.BeginRow = ItiApp.m_nBeginRow;
                this.m_itiLink.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                if (this.chkTrim.Checked)
                {
                    ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_remove_spaces_at_the_beginning_and_end_of_sentences);
                }
            }
        }

        private void chkHalfFullNum_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.bLoadingPage2)
            {
                int num;
                ItiRect rect = null;
                bool flag = this.chkHalfFullNum.Selected;
                // The three conversion radio buttons are enabled or disabled with the box, and
                // rdFullNum is checked on every change. So toggling this box resets the radio
                // choice to rdFullNum.
                this.rdFullNum.Enabled = this.rdHaldecNum.Enabled = this.rdHanzaNum.Enabled = flag;
                this.rdFullNum.Checked = true;
                num = this.comboColumn.SelectedIndex - 1;
                if (num < 0)
                {
                    foreach (ItiRect rect3 in this.m_itiLink.m_listLinkRect)
                    {
                        // Rects get CONVERT_HALF2FULL.FULL when the box is selected and NONE
                        // otherwise. No other conversion value is set in this handler.
                        rect3.NumericConvertState = this.chkHalfFullNum.Selected ? CONVERT_HALF2FULL.FULL : CONVERT_HALF2FULL.NONE;
                    }
                }
                else
                {
                    for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                    {
                        rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + num];
                        rect.NumericConvertState = this.chkHalfFullNum.Selected ? CONVERT_HALF2FULL.FULL : CONVERT_HALF2FULL.NONE;
                    }
                }
                if (this.chk_generalize_fontsize.Selected)
                {
                    this.m_itiLink.IsGeneralizedFontSize = true;
                    this.m_itiLink.GeneralizeFontSize(true);
                }
                // The font size box shows the fontSize of the rect at flat index m_nNumRows - 1 in
                // m_listLinkRect. It is read after any generalization above.
                this.comboBoxFontSize.Text = this.m_itiLink.m_listLinkRect[this.m_itiLink.m_nNumRows - 1].fontSize.ToString();
                this.m_itiLink.BeginRow = ItiApp.m_nBeginRow;
                this.m_itiLink.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                if (this.chkHalfFullNum.Checked)
                {
                    ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_convert_half_width_or_full_width_numbers);
                }
            }
        }

        /// <summary>
        /// Stores the chosen currency on the target rects. cmbCurrency.SelectedIndex is cast to
        /// ItiCurrencySign, so -1, set when currency is unchecked, is stored as that enum value.
        /// </summary>
        private void listBoxCurrencySign_SelectedIndexChanged(object sender, EventArgs ea)
        {
            try
            {
                if (!this.bLoadingPage2)
                {
                    int idx = this.comboColumn.SelectedIndex - 1;
                    ItiRect rect = null;
                    ItiCurrencySign enumCurrencyIdx = (ItiCurrencySign) this.cmbCurrency.SelectedIndex;
                    if (idx < 0)
                    {
                        for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[i];
                            rect.m_enumCurrencyIdx = enumCurrencyIdx;
                            rect.MakeFormatNumber();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + idx];
                            rect.m_enumCurrencyIdx = enumCurrencyIdx;
                            rect.MakeFormatNumber();
                        }
                    }
                    this.UpdateControls();
                    this.m_itiLink.Invalidate();
                    // In this handler, generalization runs after the invalidate, unlike the other
                    // number-format handlers.
                    if (this.chk_generalize_fontsize.Selected)
                    {
                        this.m_itiLink.IsGeneralizedFontSize = true;
                        this.m_itiLink.GeneralizeFontSize(true);
                    }
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Makes the target rects horizontal. Both radio buttons are set explicitly, then each
        /// rect's clip region is gathered for a targeted repaint.
        /// </summary>
        private void radioButtonFontDirectNormal_Click(object sender, EventArgs ea)
        {
            try
            {
                if (!this.bLoadingPage2)
                {
                    this.radioButtonFontDirectNormal.Checked = true;
                    this.radioButtonFontDirectVertical.Checked = false;
                    int idx = this.comboColumn.SelectedIndex - 1;
                    ItiRect rect = null;
                    Region inv = new Region();
                    if (idx < 0)
                    {
                        for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[i];
                            rect.Vertical = false;
                            inv.Union(rect.ClipRegion());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + idx];
                            rect.Vertical = false;
                            inv.Union(rect.ClipRegion());
                        }
                    }
                    // Sizes are regenerated only if the link already uses generalized font size.
                    if (this.m_itiLink.IsGeneralizedFontSize)
                        this.m_itiLink.GeneralizeFontSize(true);
                    ItiApp.MainFrame.Workspace.Invalidate(inv);
                    this.UpdateControls();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Makes the target rects vertical, mirroring the normal-direction handler. The tool strip
        /// is refreshed before UpdateControls here.
        /// </summary>
        private void radioButtonFontDirectVertical_Click(object sender, EventArgs ea)
        {
            try
            {
                if (!this.bLoadingPage2)
                {
                    this.radioButtonFontDirectNormal.Checked = false;
                    this.radioButtonFontDirectVertical.Checked = true;
                    int idx = this.comboColumn.SelectedIndex - 1;
                    ItiRect rect = null;
                    Region inv = new Region();
                    if (idx < 0)
                    {
                        for (int i = 0; i < this.m_itiLink.m_listLinkRect.Count; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[i];
                            rect.Vertical = true;
                            inv.Union(rect.ClipRegion());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < this.m_itiLink.m_nNumRows; i++)
                        {
                            rect = this.m_itiLink.m_listLinkRect[(i * this.m_itiLink.m_listSelectOrder.Count) + idx];
                            rect.Vertical = true;
                            inv.Union(rect.ClipRegion());
                        }
                    }
                    if (this.m_itiLink.IsGeneralizedFontSize)
                        this.m_itiLink.GeneralizeFontSize(true);
                    ItiApp.MainFrame.Workspace.Invalidate(inv);
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                    this.UpdateControls();
                }
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            finally
            {
            }
        }
    }
}
