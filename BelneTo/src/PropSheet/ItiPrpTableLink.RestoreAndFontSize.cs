/*
 * Loads the selected ItiTableLink into this property page and writes user edits back into its
 * cells (ItiRect): text alignment, numeric conversion, font size and the font size limits. Each
 * edit reaches every cell when the column combo is on its first entry, or one column otherwise;
 * m_listLinkRect is read as row-major, with m_listSelectOrder.Count cells per row. After a change
 * the handlers repaint, mark the document modified and refresh the tool strip. bLoadingPage2 and
 * IsLoading are guard flags: code that sets controls itself raises them so the change handlers
 * return early. The handlers read m_itiLink, which RestoreProperties assigns from the view's
 * selected object.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelneTo;
using BelneTo.Objects;
using BelneTo.MainClasses;
using FarPoint.Win.Spread;

namespace BelneTo
{
	namespace PropSheet
	{
		partial class ItiPrpTableLink
		{
            /// <summary>
            /// Shared by the four horizontal radio buttons, which are told apart by the sender's
            /// Name; a name outside the switch yields none and the handler returns without touching
            /// any cell.
            /// </summary>
            private void rd_h_left_CheckedChanged(object sender, System.EventArgs e)
            {
                if (bLoadingPage2) return;

                try
                {
                    // The combo's first entry means all columns, so index 0 gives -1 and index 2
                    // gives column 1.
                    int nColumn = comboColumn.SelectedIndex - 1;
                    ItiRect curr;
                    ItiTextAlignment alignH = ItiTextAlignment.none;

                    switch (((Control)sender).Name)
                    {
                        case "rd_h_left":
                            alignH = ItiTextAlignment.left;
                            break;
                        case "rd_h_center":
                            alignH = ItiTextAlignment.centre;
                            break;
                        case "rd_h_right":
                            alignH = ItiTextAlignment.right;
                            break;
                        case "rd_h_justify":
                            alignH = ItiTextAlignment.justify;
                            break;
                        default:
                            alignH = ItiTextAlignment.none;
                            break;

                    }
                    if (alignH == ItiTextAlignment.none) return;
                    // Syncs the radio group under bLoadingPage2, so the CheckedChanged events this
                    // raises return early instead of re-entering this handler.
                    this.SetAlignHorizonal(alignH);
                    // Collects only the clip regions of the changed cells, so only those parts of
                    // the workspace are repainted.
                    Region updateRegion = new Region();
                    if (nColumn < 0)
                    {
                        for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                        {
                            curr = m_itiLink.m_listLinkRect[i];
                            curr.AlignTextHorizon = alignH;
                            updateRegion.Union(curr.ClipRegion());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                        {
                            // Row-major addressing: with 3 selected columns and nColumn 1, rows 0,
                            // 1 and 2 hit indexes 1, 4 and 7.
                            curr = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nColumn];
                            curr.AlignTextHorizon = alignH;
                            updateRegion.Union(curr.ClipRegion());
                        }
                    }
                    ItiApp.MainFrame.Workspace.Invalidate(updateRegion);
                    UpdateControls();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                }
                catch (Exception ex)
                {
                    // Any failure is logged in full and its message shown; the cells already
                    // changed keep their new alignment.
                    ItiApp.WriteBJYLogFile(ex.ToString());
                    MessageBox.Show(ex.Message);
                }
                finally { }
            }

            /// <summary>
            /// Same flow as the horizontal handler, but for the vertical radio buttons and
            /// AlignTextVertical.
            /// </summary>
            private void rd_v_top_CheckedChanged(object sender, System.EventArgs e)
            {
                if (bLoadingPage2) return;

                try
                {
                    int nColumn = comboColumn.SelectedIndex - 1;
                    ItiRect curr;
                    ItiTextAlignment alignH = ItiTextAlignment.none;

                    switch (((Control)sender).Name)
                    {
                        // The vertical positions reuse the horizontal enum: top is stored as left,
                        // center as centre and bottom as right. GetAlignVertical and
                        // SetAlignVertical use the same mapping.
                        case "rd_v_top":
                            alignH = ItiTextAlignment.left;
                            break;
                        case "rd_v_center":
                            alignH = ItiTextAlignment.centre;
                            break;
                        case "rd_v_bottom":
                            alignH = ItiTextAlignment.right;
                            break;
                        case "rd_v_justify":
                            alignH = ItiTextAlignment.justify;
                            break;
                        default:
                            alignH = ItiTextAlignment.none;
                            break;

                    }
                    if (alignH == ItiTextAlignment.none) return;
                    this.SetAlignVertical(alignH);
                    Region updateRegion = new Region();
                    if (nColumn < 0)
                    {
                        for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                        {
                            curr = m_itiLink.m_listLinkRect[i];
                            curr.AlignTextVertical = alignH;
                            updateRegion.Union(curr.ClipRegion());
                        }
                    }
                    else
                    {
                        for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                        {
                            curr = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nColumn];
                            curr.AlignTextVertical = alignH;
                            updateRegion.Union(curr.ClipRegion());
                        }
                    }
                    ItiApp.MainFrame.Workspace.Invalidate(updateRegion);
                    UpdateControls();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                }
                catch (Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.ToString());
                    MessageBox.Show(ex.Message);
                }
                finally { }
            }
            


            /// <summary>
            /// The three numeric-conversion radio buttons are kept exclusive by hand. Clearing the
            /// other two raises their CheckedChanged, and those handlers return at their !Checked
            /// test.
            /// </summary>
            private void rdFullNum_CheckedChanged(object sender, EventArgs e)
            {
                if (bLoadingPage2) return;
                if (!rdFullNum.Checked) return;
                rdHaldecNum.Checked = rdHanzaNum.Checked = false;
                int index = comboColumn.SelectedIndex - 1;
                if (index < 0)
                {
                    foreach (ItiRect rect in m_itiLink.m_listLinkRect)
                    {
                        rect.NumericConvertState = CONVERT_HALF2FULL.FULL;
                    }
                }
                else
                {
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        ItiRect rect = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + index];
                        rect.NumericConvertState = CONVERT_HALF2FULL.FULL;
                    }
                }
                // Copies the application-wide begin row into the link before the link repaints
                // itself.
                m_itiLink.BeginRow = ItiApp.m_nBeginRow;
                m_itiLink.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }

            /// <summary>
            /// Same as rdFullNum_CheckedChanged, but stores CONVERT_HALF2FULL.HALF in the targeted
            /// cells.
            /// </summary>
            private void rdHaldecNum_CheckedChanged(object sender, EventArgs e)
            {

                if (bLoadingPage2) return;
                if (!rdHaldecNum.Checked) return;
                rdFullNum.Checked = rdHanzaNum.Checked = false;
                int index = comboColumn.SelectedIndex - 1;
                if (index < 0)
                {
                    foreach (ItiRect rect in m_itiLink.m_listLinkRect)
                    {
                        rect.NumericConvertState = CONVERT_HALF2FULL.HALF;
                    }
                }
                else
                {
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        ItiRect rect = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + index];
                        rect.NumericConvertState = CONVERT_HALF2FULL.HALF;
                    }
                }
                m_itiLink.BeginRow = ItiApp.m_nBeginRow;
                m_itiLink.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }

            /// <summary>
            /// Same as rdFullNum_CheckedChanged, but stores CONVERT_HALF2FULL.HANZA in the targeted
            /// cells.
            /// </summary>
            private void rdHanzaNum_CheckedChanged(object sender, EventArgs e)
            {
                if (bLoadingPage2) return;
                if (!rdHanzaNum.Checked) return;
                rdHaldecNum.Checked = rdFullNum.Checked = false;
                int index = comboColumn.SelectedIndex - 1;
                if (index < 0)
                {
                    foreach (ItiRect rect in m_itiLink.m_listLinkRect)
                    {
                        rect.NumericConvertState = CONVERT_HALF2FULL.HANZA;
                    }
                }
                else
                {
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        ItiRect rect = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + index];
                        rect.NumericConvertState = CONVERT_HALF2FULL.HANZA;
                    }
                }
                m_itiLink.BeginRow = ItiApp.m_nBeginRow;
                m_itiLink.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }

            public void txt_name_TextChanged(object sender, EventArgs e)
            {

            }

            /// <summary>
            /// Remembers the name shown on focus, so txt_name_LostFocus can put it back if the new
            /// name is refused.
            /// </summary>
            public void txt_name_GotFocus(object sender, EventArgs e)
            {
                if (ItiApp.MainFrame.form_view_fixsub == null) return;
                strTxtName = ItiApp.MainFrame.form_view_fixsub.txt_name.Text;
            }

            public void txt_name_LostFocus(object sender, EventArgs e)
            {
                if (ItiApp.MainFrame == null) return;
                if (ItiApp.MainFrame.form_view_fixsub == null) return;
                // The document decides whether the typed name is allowed for this link; if it
                // refuses, the text box reverts to the name saved on focus.
                bool bFlag = ItiApp.MainFrame.Document.IsNameChangable(m_itiLink, ItiApp.MainFrame.form_view_fixsub.txt_name.Text);
                if (!bFlag)
                {
                    if (ItiApp.MainFrame.form_view_fixsub != null) ItiApp.MainFrame.form_view_fixsub.txt_name.Text = strTxtName;
                }
            }

            public void txt_name_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Return is left unhandled, so the key keeps going to later handlers.
                    e.Handled = false;
                }
            }

            /// <summary>
            /// Reads the vertical radio buttons back into the enum, with bottom checked first; none
            /// of them checked yields none.
            /// </summary>
            private ItiTextAlignment GetAlignVertical()
            {
                if (this.rd_v_bottom.Checked) return ItiTextAlignment.right;
                else if (this.rd_v_top.Checked) return ItiTextAlignment.left;
                else if (this.rd_v_center.Checked) return ItiTextAlignment.centre;
                else if (this.rd_v_justify.Checked) return ItiTextAlignment.justify;
                else return ItiTextAlignment.none;
            }

            private ItiTextAlignment GetAlignHorizonal()
            {
                if (this.rd_h_right.Checked) return ItiTextAlignment.right;
                else if (this.rd_h_left.Checked) return ItiTextAlignment.left;
                else if (this.rd_h_center.Checked) return ItiTextAlignment.centre;
                else if (this.rd_h_justify.Checked) return ItiTextAlignment.justify;
                else return ItiTextAlignment.none;
            }

            /// <summary>
            /// Sets each radio button to whether it matches, so none unchecks all four.
            /// bLoadingPage2 stays raised meanwhile, so the CheckedChanged handlers return early.
            /// </summary>
            private void SetAlignVertical(ItiTextAlignment itiTextAlignment)
            {
                this.bLoadingPage2 = true;
                this.rd_v_bottom.Checked = (itiTextAlignment == ItiTextAlignment.right);
                this.rd_v_top.Checked = (itiTextAlignment == ItiTextAlignment.left);
                this.rd_v_center.Checked = (itiTextAlignment == ItiTextAlignment.centre);
                this.rd_v_justify.Checked = (itiTextAlignment == ItiTextAlignment.justify);
                this.bLoadingPage2 = false;
            }

            private void SetAlignHorizonal(ItiTextAlignment itiTextAlignment)
            {
                this.bLoadingPage2 = true;
                this.rd_h_right.Checked = (itiTextAlignment == ItiTextAlignment.right);
                this.rd_h_left.Checked = (itiTextAlignment == ItiTextAlignment.left);
                this.rd_h_center.Checked = (itiTextAlignment == ItiTextAlignment.centre);
                this.rd_h_justify.Checked = (itiTextAlignment == ItiTextAlignment.justify);
                this.bLoadingPage2 = false;
            }

            /// <summary>
            /// When the fixsub view form exists, that form's flag is the one read; the setter
            /// writes both that flag and the local bLoading.
            /// </summary>
            public bool IsLoading
            {
                get
                {
                    if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.IsLoading;
                    return bLoading;
                }
                set
                {
                    if (ItiApp.MainFrame.form_view_fixsub != null) ItiApp.MainFrame.form_view_fixsub.IsLoading = value;
                    bLoading = value;
                }
            }


            /// <summary>
            /// Fills the page from the link selected in the view: the name, the column labels, the
            /// row count, print and edge settings, transparency, the spacing values, the lock state
            /// and the field checklist. The finally block then rebuilds the column combo and
            /// restores the chosen column.
            /// </summary>
            public void RestoreProperties()
            {
                ItiApp.WriteBJYLogFile("<< IPTL-2(S)");
                try
                {
                    ItiApp.WriteBJYLogFile("<< IPTL-2-1(S)");
                    IsLoading = true;
                    try
                    {
                        // No object selected
                        if (!(ItiApp.MainFrame.View.SelctedObject is ItiTableLink)) return;
                        ItiApp.WriteBJYLogFile("<< IPTL-2-2(S)");
                        // A spread with no sheets hides the whole page.
                        if (ItiApp.MainFrame.GetSpread().Sheets.Count < 1)
                        {
                            ItiApp.WriteBJYLogFile(">> IPTL-2-1(E)");
                            this.Visible = false;
                            return;
                        }
                        ItiApp.WriteBJYLogFile("<< IPTL-2-3(S)");
                        m_itiLink = ItiApp.MainFrame.View.SelctedObject as ItiTableLink;
                        if(ItiApp.MainFrame.form_view_fixsub!= null) ItiApp.MainFrame.form_view_fixsub.txt_name.Text = m_itiLink.Name;
                        SheetView sheet = m_itiLink.m_pDocument.m_itiTable.m_sheet;
                        ItiApp.WriteBJYLogFile("<< IPTL-2-4(S)");
                        // A link whose table has no sheet is bound here to the spread's first
                        // sheet.
                        if (sheet == null && ItiApp.MainFrame.GetSpread().Sheets.Count > 0) sheet = m_itiLink.m_pDocument.m_itiTable.m_sheet = ItiApp.MainFrame.GetSpread().Sheets[0];
                        ItiApp.WriteBJYLogFile("<< IPTL-2-5(S)");
                        if (sheet == null) return;
                        ItiApp.WriteBJYLogFile("<< IPTL-2-6(S)");
                        List<string> listColumnTemp = new List<string>();
                        listTableColLabel.Clear();
                        string strLabel = "";
                        // Starts at column 1, so sheet column 0 is never listed;
                        // listTableColLabel[k] is the label of sheet column k + 1.
                        for (int i = 1; i < sheet.ColumnCount; i++)
                        {
                            strLabel = sheet.Columns.Get(i).Label;
                            // A column with an empty label takes the text of its first header
                            // cell.
                            if (strLabel == "") strLabel = (string)sheet.ColumnHeader.Cells.Get(0, i).Value;
                            int nIndex = 0;
                            // listColumnTemp holds the raw labels and grows in step with
                            // listTableColLabel, so the counts match. Labels A, B, A become A, B,
                            // A(1), and a third A would become A(2).
                            for (int j = 0; j < listTableColLabel.Count; j++) if (listColumnTemp[j] == strLabel) nIndex++;
                            listColumnTemp.Add(strLabel);
                            if (nIndex > 0) strLabel += "(" + nIndex + ")";
                            listTableColLabel.Add(strLabel);
                        }

                        ItiApp.WriteBJYLogFile("<< IPTL-2-7(S)");
                        // IsLoading is false only while Maximum is assigned. It is raised again
                        // before Value is set to the link's row count, capped at 100.
                        numericRowNumPerPage.Minimum = 1;
                        IsLoading = false;
                        numericRowNumPerPage.Maximum = 100 ;
                        IsLoading = true;
                        numericRowNumPerPage.Value = Math.Min(numericRowNumPerPage.Maximum, m_itiLink.m_nNumRows);
                        // FIX : 출력에서 배경 인쇄 안함!
                        checkNoBackPrint.Checked = m_itiLink.NoBackInPrint;
                        // Transparency is read from the first cell only. An empty cell list throws
                        // here, and the catch below logs the exception.
                        num_clarity.Value = m_itiLink.m_listLinkRect[0].m_nTransparent;
                        num_clarity.Text = Convert.ToString(num_clarity.Value);
                        track_clarity.Value = Decimal.ToInt32(num_clarity.Value);
                        checkEdge.Checked = m_itiLink.m_bShowEdge;
                        numericEdgeSize.Value = m_itiLink.m_nWeightTextureLine;
                        labelEdgeColor.BackColor = m_itiLink.m_colorEdge;
                        bLoadingPage2 = true; numericLineSpace.Value = Convert.ToDecimal(m_itiLink.m_nTextureVerticDistance);
                        bLoadingPage2 = true; numericCharDistance.Value = Convert.ToDecimal(m_itiLink.m_nTextureHorizoDistance);
                        chk_fix.CheckState = m_itiLink.SetLockRegion ? CheckState.Checked : CheckState.Unchecked;
                        ItiApp.WriteBJYLogFile("<< IPTL-2-8(S)");
                        // m_listFieldOrder holds 1-based sheet column numbers. Any column missing
                        // from it is appended at the end, so existing order is kept and new
                        // columns go last.
                        if (m_itiLink.m_listFieldOrder.Count != ItiApp.MainFrame.Document.m_itiTable.m_sheet.ColumnCount - 1)
                        {
                            for (int i = 0; i < ItiApp.MainFrame.Document.m_itiTable.m_sheet.ColumnCount - 1; i++)
                            {
                                if (m_itiLink.m_listFieldOrder.IndexOf((i + 1)) == -1) m_itiLink.m_listFieldOrder.Add(i + 1);
                            }
                        }
                        ItiApp.WriteBJYLogFile("<< IPTL-2-9(S)");
                        // The checklist is rebuilt only when its length differs. Otherwise each
                        // item is rewritten only where its label or checked state no longer
                        // matches.
                        if (checkedListTableField.Items.Count != m_itiLink.m_listFieldOrder.Count)
                        {
                            checkedListTableField.Items.Clear();
                            for (int i = 0; i < m_itiLink.m_listFieldOrder.Count; i++)
                            {
                                // An item is checked when its column is in m_listSelectOrder; the
                                // - 1 turns the 1-based column number into a label index.
                                checkedListTableField.Items.Add(listTableColLabel[m_itiLink.m_listFieldOrder[i] - 1], m_itiLink.m_listSelectOrder.IndexOf(m_itiLink.m_listFieldOrder[i]) != -1);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < m_itiLink.m_listFieldOrder.Count; i++)
                            {
                                if (!checkedListTableField.Items[i].Equals(listTableColLabel[m_itiLink.m_listFieldOrder[i] - 1]) || checkedListTableField.GetItemChecked(i) != (m_itiLink.m_listSelectOrder.IndexOf(m_itiLink.m_listFieldOrder[i]) != -1))
                                {
                                    checkedListTableField.Items[i] = listTableColLabel[m_itiLink.m_listFieldOrder[i] - 1];
                                    checkedListTableField.SetItemChecked(i, m_itiLink.m_listSelectOrder.IndexOf(m_itiLink.m_listFieldOrder[i]) != -1);
                                }
                            }
                        }
                        // Reached only when the whole body runs; the early returns and any
                        // exception above skip this reset.
                        IsLoading = false;
                        ItiApp.WriteBJYLogFile("<< IPTL-2-10(S)");
                    }
                    catch (Exception ex)
                    {
                        ItiApp.WriteBJYLogFile(ex.ToString());
                    }
                    finally
                    {
                        // Raised so that rebuilding the combo and setting its index below do not
                        // trigger the page's change handlers; it is cleared before UpdateControls.
                        bLoadingPage2 = true;
                        MakeColumnFieldCombobox();
                        // The stored column index is zero-based with -1 for all columns, and the
                        // combo has the "all" entry first, hence + 1. An index past the combo's
                        // columns, as after columns were unchecked, falls back to -1.
                        if (comboColumn.Items.Count <= m_itiLink.PrpTableLinkRowIndex + 1) m_itiLink.PrpTableLinkRowIndex = -1;
                        comboColumn.SelectedIndex = m_itiLink.PrpTableLinkRowIndex + 1;
                        LoadTableLinkColumnInfo(comboColumn.SelectedIndex);
                        ItiApp.WriteBJYLogFile("<< IPTL-2-13(S)");
                        bLoadingPage2 = false;
                        UpdateControls();
                    }
                }
                catch(Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.Message);
                }
                ItiApp.WriteBJYLogFile(">> IPTL-2(E)");
                // Repeats the range check on the stored column index, this time against the number
                // of checklist items.
                if (checkedListTableField.Items.Count <= m_itiLink.PrpTableLinkRowIndex) m_itiLink.PrpTableLinkRowIndex = -1;
                RefreshComboSelect();
            }

            public System.Type GetOwnerItiDrawObjectType()
            {
                return typeof(ItiTableLink);
            }

            public Control PropertyContainer
            {
                get { return panel1; }
            }

            private void tabPage1_Leave(object sender, EventArgs e)
            {
                // Leaving the tab clears both focus flags on the main frame; entering it sets
                // both.
                ItiApp.MainFrame.bIsPropertyPanelFocused = ItiApp.MainFrame.bIsTablePanelFocused = false;
            }

            private void tabPage1_Enter(object sender, EventArgs e)
            {
                ItiApp.MainFrame.bIsPropertyPanelFocused = ItiApp.MainFrame.bIsTablePanelFocused = true;
            }




            /// <summary>
            /// Applies the combo's font size plus fIncAmount to the targeted cells, rounded to a
            /// whole number and kept between 1 and 999. The IsLoading guard also stops the re-entry
            /// that assigning the combo text below could cause.
            /// </summary>
            private void setComboBoxFontSize(float fIncAmount, bool bMessage)
            {
                if (IsLoading) return;
                IsLoading = true;

                // Check if valid digit
                float fNewValue = fPrevFontSize;
                try
                {
                    // Math.Round rounds halves to even. With text 12 and an increment of 0.5, the
                    // sum 12.5 becomes 12; 13 plus 0.5 gives 13.5, which becomes 14.
                    fNewValue = (Convert.ToSingle(Math.Round(Convert.ToDouble(Convert.ToSingle(comboBoxFontSize.Text) + fIncAmount))));
                    if (((fNewValue < 1) || (fNewValue >= 1000)))
                    {
                        if (bMessage)
                        {
                            MessageBox.Show(Properties.Resources.InvalidFontSizeRange, Application.ProductName);
                        }
                        // With bMessage false, as from the timer, an out-of-range size is clamped
                        // silently: 0 becomes 1 and 1000 becomes 999.
                        fNewValue = ((fNewValue < 1) ? 1 : 999);
                    }
                    fPrevFontSize = fNewValue;
                }
                catch (FormatException ex)
                {
                    string message = ex.Message;
                    MessageBox.Show(Properties.Resources.InvalidNumberValue, Application.ProductName);
                    fNewValue = fPrevFontSize;
                    tmTickValue.Enabled = false;
                    IsLoading =false;
                    return;
                }
                catch (Exception ex)
                {
                    string message = ex.Message;
                    MessageBox.Show(ex.Message, Application.ProductName);
                    fNewValue = fPrevFontSize;
                    tmTickValue.Enabled = false;
                    IsLoading = false;
                    return;
                }
                int nColumn = comboColumn.SelectedIndex - 1;
                ItiRect curr;
                if (nColumn < 0)
                {
                    for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                    {
                        curr = m_itiLink.m_listLinkRect[i];
                        curr.fontSize = fNewValue;
                    }
                }
                else
                {
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        curr = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nColumn];
                        curr.fontSize = fNewValue;
                    }
                }
                UpdateControls();
                if (ItiApp.MainFrame != null)
                {
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                }
                m_itiLink.Invalidate();
                // Writes the clamped, rounded value back, so the combo shows what was actually
                // applied.
                comboBoxFontSize.Text = Convert.ToString(fNewValue);
                IsLoading = false;
            }

            private void comboBoxFontSize_GotFocus(object sender, EventArgs e)
            {
                // The previous size is taken from the first cell, whatever column is selected.
                fPrevFontSize = m_itiLink.m_listLinkRect[0].fontSize;
            }

            private void comboBoxFontSize_LostFocus(object sender, EventArgs e)
            {
                setComboBoxFontSize(0, true);
            }

            private void comboBoxFontSize_SelectionChangeCommitted(object sender, EventArgs e)
            {
                // Marks the next index change as a user choice; SelectedIndexChanged applies the
                // size only when this flag is set.
                bIsUserMouseClick = true;
            }

            private void comboBoxFontSize_KeyDown(object sender, KeyEventArgs e)
            {
                bIsUserMouseClick = true;
                if (e.KeyData == Keys.Return)
                {
                    setComboBoxFontSize(0, true);
                }
            }

            private void comboBoxFontSize_SelectedIndexChanged(object sender, EventArgs ea)
            {
                if (bLoadingPage2) return;
                bLoadingPage2 = false;
                // Index changes made by code, without a prior commit or key press, are ignored.
                if (!bIsUserMouseClick) return;

                bIsUserMouseClick = false;
                setComboBoxFontSize(0, true);
            }

            private void btnFontSizeIncrease_Click(object sender, EventArgs e)
            {
                // While automatic font size is checked, the step buttons do nothing.
                if (checkBoxFontSizeAuto.Checked) return;

                bIsUserMouseClick = true;
                setComboBoxFontSize(1, true);
            }

            private void btnFontSizeDecrease_Click(object sender, EventArgs e)
            {
                if (checkBoxFontSizeAuto.Checked) return;

                bIsUserMouseClick = true;
                setComboBoxFontSize(-1, true);
            }

            /// <summary>
            /// Shared by both step buttons. It starts the repeat timer with a step of -0.5 or +0.5,
            /// and the timer then applies the step while the button stays down.
            /// </summary>
            private void btnFontSizeIncrease_MouseDown(object sender, MouseEventArgs e)
            {
                if ((Itipro.extension.TransButton)sender == btnFontSizeDecrease)
                {
                    fIncrement = -0.5f;
                }
                else
                {
                    fIncrement = 0.5f;
                }
                tmTickValue.Enabled = true;
            }

            private void btnFontSizeIncrease_MouseUp(object sender, MouseEventArgs e)
            {
                fIncrement = 0;
                tmTickValue.Enabled = false;
            }

            /// <summary>
            /// Each tick applies the current step and then grows it by 0.5 in its own direction:
            /// +0.5, +1.0, +1.5 and so on. After rounding, the first tick may leave the size
            /// unchanged.
            /// </summary>
            private void tmTickValue_Tick(object sender, EventArgs e)
            {
                if (checkBoxFontSizeAuto.Checked)
                {
                    tmTickValue.Enabled = false;
                }
                else
                {
                    setComboBoxFontSize(fIncrement, false);
                    bIsUserMouseClick = true;
                    // Math.Abs(fIncrement) / fIncrement is the sign of the step, so -1.0 becomes
                    // -1.5.
                    fIncrement = fIncrement + (Math.Abs(fIncrement) / fIncrement) * 0.5f;
                }
            }

            /// <summary>
            /// Switches the size limit on or off for the targeted cells and fills in any missing
            /// limits. The limit spinners are then loaded from the last cell processed, or from the
            /// link's defaults when there is none.
            /// </summary>
            private void checkBoxFontSizeAutoLimit_CheckedChanged(object sender, EventArgs e)
            {
                if (IsLoading) return;
                // Records an undo step for the whole document before any cell changes, except in
                // the preview panel.
                if (!ItiApp.IsPreviewObjectPanel) ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                int nColumn = comboColumn.SelectedIndex - 1;
                bool UseState = checkBoxFontSizeAutoLimit.Checked;
                ItiRect select;

                /// Get Font Size
                int size;
                int min, max;
                min = m_itiLink.DefaultFontSizeMin;
                max = m_itiLink.DefaultFontSizeMax;
                if (nColumn < 0)
                {
                    for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                    {
                        select = m_itiLink.m_listLinkRect[i];
                        select.DefaultFontSizeAutoLimit = UseState;
                        if (checkBoxFontSizeAutoLimit.Selected && ItiRegistry.Default.DefaultFontSizeUseState)
                        {
                            // A zero limit counts as unset and is filled from the registry
                            // defaults; limits already set are kept.
                            if (select.DefaultFontSizeMin == 0) select.DefaultFontSizeMin = ItiRegistry.Default.DefaultFontSizeMin;
                            if (select.DefaultFontSizeMax == 0) select.DefaultFontSizeMax = ItiRegistry.Default.DefaultFontSizeMax;
                            max = select.DefaultFontSizeMax;
                            min = select.DefaultFontSizeMin;
                        }
                        else if (checkBoxFontSizeAutoLimit.Selected)
                        {
                            if (select.DefaultFontSizeMax == 0)
                            {
                                // TryParse yields 0 for text that is not a whole number, such as
                                // 12.5, so the maximum then stays 0.
                                int.TryParse(comboBoxFontSize.Text, out size);
                                select.DefaultFontSizeMax = size;
                            }

                            max = select.DefaultFontSizeMax;
                            min = select.DefaultFontSizeMin;
                        }
                        else
                        {
                            // Assigns TextFormat its own value, so any effect comes only from the
                            // property's setter.
                            select.TextFormat = select.TextFormat;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        select = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nColumn];
                        select.DefaultFontSizeAutoLimit = UseState;
                        if (checkBoxFontSizeAutoLimit.Selected && ItiRegistry.Default.DefaultFontSizeUseState)
                        {
                            if (select.DefaultFontSizeMin == 0) select.DefaultFontSizeMin = ItiRegistry.Default.DefaultFontSizeMin;
                            if (select.DefaultFontSizeMax == 0) select.DefaultFontSizeMax = ItiRegistry.Default.DefaultFontSizeMax;
                            max = select.DefaultFontSizeMax;
                            min = select.DefaultFontSizeMin;
                        }
                        else if (checkBoxFontSizeAutoLimit.Selected)
                        {
                            if (select.DefaultFontSizeMax == 0)
                            {
                                int.TryParse(comboBoxFontSize.Text, out size);
                                select.DefaultFontSizeMax = size;
                            }

                            max = select.DefaultFontSizeMax;
                            min = select.DefaultFontSizeMin;
                        }
                        else
                        {
                            select.TextFormat = select.TextFormat;
                        }
                    }
                }
                if (checkBoxFontSizeAutoLimit.Selected)
                {

                    //disable another events in numbericupdown(min/max)
                    
                    bool tempC = ItiApp.IsPreviewObjectPanel;
                    // The preview flag is forced on while the spinners are set, which makes their
                    // ValueChanged skip adding an undo step; the saved value is restored
                    // afterwards.
                    ItiApp.IsPreviewObjectPanel = true;
                    numericUpDownLimitMin.Value = min;
                    numericUpDownLimitMax.Value = max;
                    ItiApp.IsPreviewObjectPanel = tempC;
                }
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                // Remembers the checkbox state in the registry's auto values.
                ItiRegistry.AutoValue.DefaultFontSizeUseState = checkBoxFontSizeAutoLimit.Checked;
                UpdateControls();

                if (checkBoxFontSizeAutoLimit.Checked)
                {
                    ItiApp.SetOpLogs(ItiEnumOpLog.TB_TABLE_specify_size_range);
                }
            }

            /// <summary>
            /// Stores the new minimum limit in the targeted cells and refits each cell's font size
            /// to the current limits.
            /// </summary>
            private void numericUpDownLimitMin_ValueChanged(object sender, EventArgs e)
            {
                if (IsLoading) return;

                /// 정수 제한 bug fix 19.05.07
                if (numericUpDownLimitMax.Value < numericUpDownLimitMin.Value && numericUpDownLimitMax.Value != 0) numericUpDownLimitMin.Value = numericUpDownLimitMax.Value;
                // Values wrap around at 1000, so 1000 becomes 0.
                if (numericUpDownLimitMin.Value >= 1000) numericUpDownLimitMin.Value = numericUpDownLimitMin.Value - 1000;
                if (numericUpDownLimitMin.Value < 0) numericUpDownLimitMin.Value = 1000 + numericUpDownLimitMin.Value;

                

                int nColumn = comboColumn.SelectedIndex - 1;

                // Only an edit made while the spinner has focus records an undo step, so values
                // set by code are not recorded.
                if (!ItiApp.IsPreviewObjectPanel && numericUpDownLimitMin.Focused) ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                ItiRect select;
                if (nColumn < 0)
                {
                    for (int i = 0; i < m_itiLink.m_listLinkRect.Count; i++)
                    {
                        m_itiLink.m_listLinkRect[i].DefaultFontSizeMin = (int)numericUpDownLimitMin.Value;
                        /// Font size refresh on min max Change ///
                        select = m_itiLink.m_listLinkRect[i];
                        int size;
                        // A combo text that is not a whole number parses as 0.
                        int.TryParse(comboBoxFontSize.Text, out size);
                        // With limits 8 to 20: text 12 sets 12, text 6 sets 8, and text 25 leaves
                        // the cell's size unchanged.
                        if ((float)numericUpDownLimitMin.Value <= size && size <= (float)numericUpDownLimitMax.Value)
                        {
                            select.fontSize = size;
                        }
                        else if ((float)numericUpDownLimitMin.Value > size && size <= (float)numericUpDownLimitMax.Value)
                        {
                            select.fontSize = (float)numericUpDownLimitMin.Value;
                        }

                        // Rebuilds the cell's text from the font size, style, name and color of
                        // its first run.
                        select.UpdateUserText(select.GetFirstFontSize(), select.GetFirstFontStyle(), select.GetFirstFontName(), select.GetFirstFontColor());

                    }
                }
                else
                {
                    for (int i = 0; i < m_itiLink.m_nNumRows; i++)
                    {
                        m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nColumn].DefaultFontSizeMin = (int)numericUpDownLimitMin.Value;
                        /// Font size refresh on min max Change ///
                        select = m_itiLink.m_listLinkRect[i * m_itiLink.m_listSelectOrder.Count + nColumn];
                        int size;
                        int.TryParse(comboBoxFontSize.Text, out size);
                        if ((float)numericUpDownLimitMin.Value <= size && size <= (float)numericUpDownLimitMax.Value)
                        {
                            select.fontSize = size;
                        }
                        else if ((float)numericUpDownLimitMin.Value > size && size <= (float)numericUpDownLimitMax.Value)
                        {
                            select.fontSize = (float)numericUpDownLimitMin.Value;
                        }
                        select.UpdateUserText(select.GetFirstFontSize(), select.GetFirstFontStyle(), select.GetFirstFontName(), select.GetFirstFontColor());

                    }
                }
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                // Stores the new minimum in the registry's auto values.
                ItiRegistry.AutoValue.DefaultFontSizeMin = Convert.ToInt32(numericUpDownLimitMin.Value);
                UpdateControls();

                // Returns focus to the spinner after the repaint and the control update.
                numericUpDownLimitMin.Focus();
            }


        }
	}
}
