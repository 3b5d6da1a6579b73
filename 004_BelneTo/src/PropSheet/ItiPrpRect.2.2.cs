using System;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;

using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpRect : Form, InterfaceObjectProperty
    {
        /// <summary>
        /// Toggles auto-fit font size. While the text editor is open, only the editor changes;
        /// otherwise every selected box changes under one undo step. After either path, the
        /// dependent options (no-wrap, typography, size buttons) are re-enabled or cleared to match
        /// the new state.
        /// </summary>
        private void checkBoxFontSizeAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.FontAutoSize = checkBoxFontSizeAuto.Checked;
                ItiApp.MainFrame.TextEditor.Focus();
                ItiApp.MainFrame.TextEditor.Invalidate();
                if (!checkBoxFontSizeAuto.Checked)
                {
                    comboBoxFontSize.Text = Convert.ToString(ItiApp.MainFrame.TextEditor.GetSelectionFontSize());
                }
            }
            else
            {
                // The preview panel records no undo step. The range 0 to int.MaxValue is passed so
                // that the step covers the whole document.
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                // Dirty areas of all changed boxes are collected so the workspace repaints once
                // instead of once per box.
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.FontAutoSize = checkBoxFontSizeAuto.Checked;
                    // Each pass overwrites the remembered default, so the default ends up holding
                    // the size of the last box in the list.
                    ItiRegistry.AutoValue.FontSize = itirect.fontSize;
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);

                ItiRegistry.AutoValue.FontAutoSize = checkBoxFontSizeAuto.Checked;
                // Guarded so showing the recalculated size does not trigger the font-size combo's
                // own handler. Index 0 assumes at least one box is selected on this path.
                IsLoading = true;
                comboBoxFontSize.Text = m_itiListRect[0].fontSize.ToString();
                IsLoading = false;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            // No-wrap is allowed only when auto-fit is off or a fixed character count is set. If
            // it becomes disabled, it is also forced to unchecked so a disabled box never stays
            // checked.
            checkBoxNoWrap.Enabled = ((!checkBoxFontSizeAuto.Checked || checkBoxFixCharNum.Checked));
            if (!checkBoxNoWrap.Enabled)
            {
                // IsLoading is set to true only when the box is already unchecked, so that
                // assignment raises no handler. When the box was checked, the no-wrap handler runs
                // and applies the cleared value to the boxes. The previous IsLoading value is then
                // restored, not reset to false.
                bool temp = IsLoading;
                IsLoading = (checkBoxNoWrap.CheckState == CheckState.Unchecked) ? true : false;
                checkBoxNoWrap.CheckState = CheckState.Unchecked;
                IsLoading = temp;
            }
            // Typography needs auto-fit, no-wrap and fixed character count all off. This runs
            // after no-wrap may have been cleared above, so it reads the final no-wrap state.
            checkBoxTypography.Enabled = (!checkBoxFontSizeAuto.Checked && !checkBoxNoWrap.Checked && !checkBoxFixCharNum.Checked);
            if (!checkBoxTypography.Enabled)
            {
                // Same guard pattern as for no-wrap: the handler is suppressed only when clearing
                // would not change anything.
                bool temp = IsLoading;
                IsLoading = (checkBoxTypography.CheckState == CheckState.Unchecked) ? true : false;
                checkBoxTypography.CheckState = CheckState.Unchecked;
                IsLoading = temp;
            }
            btnFontSizeIncrease.Enabled = !checkBoxFontSizeAuto.Checked;
            btnFontSizeDecrease.Enabled = !checkBoxFontSizeAuto.Checked;
            UpdateControls();
        }

        /// <summary>
        /// Toggles bold. Non-empty editor text applies the style to the selection and returns
        /// early, so the default style below is left alone. An empty editor sets the style for text
        /// typed next. Without the editor, the style goes to all selected boxes.
        /// </summary>
        private void checkBoxFontBold_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text != "")
            {
                ItiApp.MainFrame.TextEditor.SetSelectionFontStyle(FontStyle.Bold, checkBoxFontBold.Checked);
                if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
                {
                    var edtCtrl = ItiApp.MainFrame.TextEditor;
                    // The owning box's stored user text is refreshed from the editor's first run,
                    // so the box shows the new style once the editor closes.
                    ItiApp.MainFrame.TextEditor.m_itiRect.UpdateUserText(edtCtrl.GetFirstFontSize(), edtCtrl.GetFirstFontStyle(), edtCtrl.GetFirstFontName(), edtCtrl.GetFirstFontColor());
                }
                ItiApp.MainFrame.TextEditor.Invalidate();
                // The early return skips the default-style update at the end, so styling a
                // selection never changes the default for new boxes.
                return;
            }
            else if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text == "")
            {
                ItiApp.MainFrame.TextEditor.SetFontBoldStyle(checkBoxFontBold.Checked);
                ItiApp.MainFrame.TextEditor.Focus();
            }
            else
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.SetFontStyle(FontStyle.Bold, checkBoxFontBold.Checked);
                    itirect.UpdateUserText(itirect.GetFirstFontSize(), itirect.GetFirstFontStyle(), itirect.GetFirstFontName(), itirect.GetFirstFontColor());
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            if (checkBoxFontBold.Checked)
            {
                // The bit is set or cleared on the remembered default style; the other style bits
                // stay as they were.
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle | FontStyle.Bold;
            }
            else
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle & ~FontStyle.Bold;
            }
        }

        /// <summary>
        /// Same flow as bold, but for italic. This path also calls Refresh on each box before its
        /// region is collected.
        /// </summary>
        private void checkBoxFontItalic_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text != "")
            {
                ItiApp.MainFrame.TextEditor.SetSelectionFontStyle(FontStyle.Italic, checkBoxFontItalic.Checked);
                if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
                {
                    var edtCtrl = ItiApp.MainFrame.TextEditor;
                    ItiApp.MainFrame.TextEditor.m_itiRect.UpdateUserText(edtCtrl.GetFirstFontSize(), edtCtrl.GetFirstFontStyle(), edtCtrl.GetFirstFontName(), edtCtrl.GetFirstFontColor());
                }
                ItiApp.MainFrame.TextEditor.Invalidate();
                return;
            }
            else if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text == "")
            {
                ItiApp.MainFrame.TextEditor.SetFontItalicStyle(checkBoxFontItalic.Checked);
                ItiApp.MainFrame.TextEditor.Focus();
            }
            else
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.SetFontStyle(FontStyle.Italic, checkBoxFontItalic.Checked);
                    itirect.UpdateUserText(itirect.GetFirstFontSize(), itirect.GetFirstFontStyle(), itirect.GetFirstFontName(), itirect.GetFirstFontColor());
                    itirect.Refresh();
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            if (checkBoxFontItalic.Checked)
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle | FontStyle.Italic;
            }
            else
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle & ~FontStyle.Italic;
            }
        }

        /// <summary>
        /// Same flow as bold, but for underline.
        /// </summary>
        private void checkBoxFontUnderline_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text != "")
            {
                ItiApp.MainFrame.TextEditor.SetSelectionFontStyle(FontStyle.Underline, checkBoxFontUnderline.Checked);
                if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
                {
                    var edtCtrl = ItiApp.MainFrame.TextEditor;
                    ItiApp.MainFrame.TextEditor.m_itiRect.UpdateUserText(edtCtrl.GetFirstFontSize(), edtCtrl.GetFirstFontStyle(), edtCtrl.GetFirstFontName(), edtCtrl.GetFirstFontColor());
                }
                ItiApp.MainFrame.TextEditor.Invalidate();
                return;
            }
            else if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text == "")
            {
                ItiApp.MainFrame.TextEditor.SetFontUnderlineStyle(checkBoxFontUnderline.Checked);
                ItiApp.MainFrame.TextEditor.Focus();
            }
            else
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.SetFontStyle(FontStyle.Underline, checkBoxFontUnderline.Checked);
                    itirect.UpdateUserText(itirect.GetFirstFontSize(), itirect.GetFirstFontStyle(), itirect.GetFirstFontName(), itirect.GetFirstFontColor());
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            if (checkBoxFontUnderline.Checked)
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle | FontStyle.Underline;
            }
            else
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle & ~FontStyle.Underline;
            }
        }

        /// <summary>
        /// Same flow as bold, but for strikeout.
        /// </summary>
        private void checkBoxFontStrike_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text != "")
            {
                ItiApp.MainFrame.TextEditor.SetSelectionFontStyle(FontStyle.Strikeout, checkBoxFontStrike.Checked);
                if (ItiApp.MainFrame.TextEditor.m_itiRect != null)
                {
                    var edtCtrl = ItiApp.MainFrame.TextEditor;
                    ItiApp.MainFrame.TextEditor.m_itiRect.UpdateUserText(edtCtrl.GetFirstFontSize(), edtCtrl.GetFirstFontStyle(), edtCtrl.GetFirstFontName(), edtCtrl.GetFirstFontColor());
                }
                ItiApp.MainFrame.TextEditor.Invalidate();
                return;
            }
            else if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING && ItiApp.MainFrame.TextEditor.Text == "")
            {
                ItiApp.MainFrame.TextEditor.SetFontStrikeStyle(checkBoxFontStrike.Checked);
                ItiApp.MainFrame.TextEditor.Focus();
            }
            else
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.SetFontStyle(FontStyle.Strikeout, checkBoxFontStrike.Checked);
                    itirect.UpdateUserText(itirect.GetFirstFontSize(), itirect.GetFirstFontStyle(), itirect.GetFirstFontName(), itirect.GetFirstFontColor());
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            if (checkBoxFontStrike.Checked)
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle | FontStyle.Strikeout;
            }
            else
            {
                ItiRegistry.AutoValue.FontStyle = ItiRegistry.AutoValue.FontStyle & ~FontStyle.Strikeout;
            }
        }

        /// <summary>
        /// Toggles wrapping. In the editor, typography is disabled whenever no-wrap is on. For
        /// selected boxes, typography follows the full rule, which also checks auto-fit and fixed
        /// character count.
        /// </summary>
        private void checkBoxNoWrap_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.NoWrap = checkBoxNoWrap.Checked;
                checkBoxTypography.Enabled = !checkBoxNoWrap.Checked;
                if (!checkBoxTypography.Enabled)
                {
                    // In the editor path, the clear is always suppressed, so the typography
                    // handler never runs from here.
                    IsLoading = true;
                    checkBoxTypography.CheckState = CheckState.Unchecked;
                    IsLoading = false;
                }
            }
            else
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.NoWrap = checkBoxNoWrap.Checked;
                    region.Union(itirect.ClipRegion());
                }
                checkBoxTypography.Enabled = (!checkBoxFontSizeAuto.Checked && !checkBoxNoWrap.Checked && !checkBoxFixCharNum.Checked);
                if (!checkBoxTypography.Enabled)
                {
                    bool temp = IsLoading;
                    IsLoading = (checkBoxTypography.CheckState == CheckState.Unchecked) ? true : false;
                    checkBoxTypography.CheckState = CheckState.Unchecked;
                    IsLoading = temp;
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiRegistry.AutoValue.NoWrap = checkBoxNoWrap.Checked;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        /// <summary>
        /// Print-background flag only. Nothing visible changes on screen, so no region is
        /// invalidated and no undo step is recorded.
        /// </summary>
        private void checkBoxNoBackground_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            foreach (var itirect in m_itiListRect)
            {
                itirect.m_bNoBackInPrint = checkBoxNoBackground.Checked;
            }
            ItiRegistry.AutoValue.NoBackInPrint = checkBoxNoBackground.Checked;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Links the selected boxes to a table field or unlinks them. The editor is closed first,
        /// so linked content replaces any edit in progress.
        /// </summary>
        private void checkBoxLinkTable_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }
            if (!checkBoxLinkTable.Checked)
            {
                if (comboBoxField.Items.Count > 0)
                {
                    // Marks the index change as programmatic, so the field combo's handler can
                    // tell it apart from a user pick.
                    bIsUserMouseClick = false;
                    comboBoxField.SelectedIndex = 0;
                }
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    // -1 means the box has no linked field.
                    itirect.TableFieldIndex = -1;
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
            }
            else
            {
                // A linked field and a date format are exclusive. Both are cleared without running
                // the date handler.
                IsLoading = true;
                checkBoxUseDateFormat.Checked = false;
                comboBoxUseDateFormat.Enabled = false;
                IsLoading = false;
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                {
                    ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
                }
                if (ItiApp.MainFrame.GetSpread().ActiveSheet != null)
                {
                    Region region = new Region();
                    foreach (var itirect in m_itiListRect)
                    {
                        // Uses the spread's active row; a negative value (no active row) falls
                        // back to row 0.
                        itirect.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
                        if (itirect.TableRowIndex < 0)
                        {
                            itirect.TableRowIndex = 0;
                        }
                        // Field combo index 0 maps to field 1. The unlinked value is -1, set
                        // above.
                        itirect.TableFieldIndex = comboBoxField.SelectedIndex + 1;
                        region.Union(itirect.ClipRegion());
                    }
                    ItiApp.MainFrame.Workspace.Invalidate(region);
                }
            }
            // The font size shown can change after linking, so it is reloaded from the first box.
            if (m_itiListRect.Count > 0)
            {
                comboBoxFontSize.Text = Convert.ToString(m_itiListRect[0].fontSize);
            }
            ItiApp.MainFrame.FormulaRefresh();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.RefreshObjectRectList();
            UpdateControls();
        }

        /// <summary>
        /// Turns date formatting on or off for the selected boxes. An empty format string means no
        /// date formatting.
        /// </summary>
        private void checkBoxUseDateFormat_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }
            Region region = new Region();
            if (!checkBoxUseDateFormat.Checked)
            {
                foreach (var itirect in m_itiListRect)
                {
                    itirect.DateTimeFormat = "";
                    region.Union(itirect.ClipRegion());
                }
            }
            else
            {
                if (comboBoxUseDateFormat.SelectedIndex >= 0)
                {
                    foreach (var itirect in m_itiListRect)
                    {
                        itirect.DateTimeFormat = ItiRect.ListDateTimeFormat[comboBoxUseDateFormat.SelectedIndex];
                        itirect.DefaultDateFormatState = (checkBoxUseDateFormatStyle.CheckState == CheckState.Checked);
                        // The text box and spinner are written from each box in turn, so they end
                        // up showing the last box's defaults.
                        txtUseDateFormatStyle.Text = itirect.DefaultDateFormat;
                        itirect.DefaultShiftDateTimeState = (checkBoxShiftDate.CheckState == CheckState.Checked);
                        numericUpDownShiftDate.Value = itirect.DefaultShiftDateTime;
                        if (checkBoxUseDateFormatStyle.CheckState == CheckState.Checked)
                        {
                            // The custom style is copied only when the style check is on. It comes
                            // from the text just loaded from this box's default.
                            itirect.DateTimeFormatStyle = txtUseDateFormatStyle.Text;
                        }
                        region.Union(itirect.ClipRegion());
                    }
                }
                else
                {
                    // With no format chosen yet, the first entry is selected. This may raise the
                    // combo's handler, which applies the format. The style handler is then
                    // replayed so the custom style is applied as well.
                    comboBoxUseDateFormat.SelectedIndex = 0;
                    if (checkBoxUseDateFormatStyle.Checked)
                    {
                        checkBoxUseDateFormatStyle_CheckedChanged(this, e);
                    }
                }
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            // Reloads the panel from the boxes, because the format settings above can change other
            // fields.
            RestoreProperties();
            ItiApp.MainFrame.RefreshObjectRectList();
            if ((ItiApp.MainFrame.form_view_fixsub != null) && ItiApp.MainFrame.form_view_fixsub.IsHandleCreated)
            {
                ItiApp.MainFrame.form_view_fixsub.Restore();
            }
            UpdateControls();
            ItiApp.MainFrame.Workspace.Invalidate(region);
        }

        /// <summary>
        /// Print flag. form_view_objects and form_view_fixsub are refreshed so they show the
        /// changed state.
        /// </summary>
        private void chk_print_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            Region region = new Region();
            foreach (var itirect in m_itiListRect)
            {
                itirect.IsPrinted = chk_print.Checked;
                region.Union(itirect.ClipRegion());
            }
            ItiRegistry.AutoValue.IsPrinted = chk_print.Checked;
            if ((ItiApp.MainFrame.form_view_objects != null))
            {
                ItiApp.MainFrame.form_view_objects.Restore();
            }
            if ((ItiApp.MainFrame.form_view_fixsub != null))
            {
                ItiApp.MainFrame.form_view_fixsub.Restore();
            }
            ItiApp.MainFrame.Workspace.Invalidate(region);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Lock flag. The whole workspace and the property view are refreshed, because locking
        /// changes which controls and handles apply.
        /// </summary>
        private void chk_fix_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            foreach (var itirect in m_itiListRect)
            {
                itirect.SetLockRegion = chk_fix.Checked;
            }
            UpdateControls();
            if ((ItiApp.MainFrame.form_view_objects != null))
            {
                ItiApp.MainFrame.form_view_objects.Restore();
            }
            if ((ItiApp.MainFrame.form_view_fixsub != null))
            {
                ItiApp.MainFrame.form_view_fixsub.Restore();
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.ShowProperty();
        }

        /// <summary>
        /// Digit width conversion. Both choice buttons are enabled only while the check is not
        /// fully unchecked. Checked converts to full width; any other state converts to half width.
        /// </summary>
        private void chk_Half_Fulll_Num_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            rd_num_full.Enabled = rd_num_half.Enabled = (chk_Half_Fulll_Num.CheckState != CheckState.Unchecked);
            // Always resets to full width here, whatever the conversion chosen below.
            rd_num_full.Checked = true;
            makeNumToFullHalf((chk_Half_Fulll_Num.CheckState == CheckState.Checked) ? CONVERT_HALF2FULL.FULL : CONVERT_HALF2FULL.HALF);
        }

        /// <summary>
        /// Trim flag. The whole workspace is repainted instead of the box regions.
        /// </summary>
        private void chk_trim_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            foreach (ItiRect itirect in m_itiListRect)
            {
                itirect.Trim = chk_trim.CheckState == CheckState.Checked;
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Line spacing. The spinner unit is converted to internal units on store and converted
        /// back for display.
        /// </summary>
        public void numericUpDownLineSpace_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            float newVal = Convert.ToSingle(numericUpDownLineSpace.Value);
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.LineSpace = convertHResolution(newVal, false);
                IsLoading = true;
                // Writes the value back with handlers suppressed, which keeps the spinner
                // consistent without re-entering this handler.
                numericUpDownLineSpace.Value = Convert.ToDecimal(newVal);
                IsLoading = false;
            }
            else
            {
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.LineSpace = convertHResolution(newVal, false);
                    region.Union(itirect.ClipRegion());
                }
                IsLoading = true;
                // Displays the first box's stored value converted back, so rounding from the
                // conversion shows up in the spinner. Note that the store uses the horizontal
                // conversion while this display uses the vertical one.
                numericUpDownLineSpace.Value = Convert.ToDecimal(convertVResolution(m_itiListRect[0].LineSpace, true));
                IsLoading = false;
                ItiApp.MainFrame.Workspace.Invalidate(region);
                // The default keeps the spinner-unit value, not the converted one.
                ItiRegistry.AutoValue.LineSpace = newVal;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        /// <summary>
        /// Letter spacing, converted horizontally on store and on display back from the first box.
        /// </summary>
        public void numericUpDownLetterDistance_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            float newVal = Convert.ToSingle(numericUpDownLetterDistance.Value);
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.CharDistance = convertHResolution(newVal, false);
                IsLoading = true;
                numericUpDownLetterDistance.Value = Convert.ToDecimal(newVal);
                IsLoading = false;
            }
            else
            {
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    itirect.CharDistance = convertHResolution(newVal, false);
                    region.Union(itirect.ClipRegion());
                }
                IsLoading = true;
                numericUpDownLetterDistance.Value = Convert.ToDecimal(convertHResolution(m_itiListRect[0].CharDistance, true));
                IsLoading = false;
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiRegistry.AutoValue.CharDistance = newVal;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        /// <summary>
        /// Transparency. The value is taken from num_clarity and mirrored to the track bar with
        /// handlers suppressed, so the two controls do not re-trigger each other.
        /// </summary>
        private void numericUpDownTransparent_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            Region region = new Region();
            foreach (var itirect in m_itiListRect)
            {
                // Convert.ToInt16 throws if the spinner value lies outside the Int16 range.
                itirect.m_nTransparent = Convert.ToInt16(num_clarity.Value);
                region.Union(itirect.ClipRegion());
            }
            IsLoading = true;
            track_clarity.Value = (int)num_clarity.Value;
            IsLoading = false;
            ItiRegistry.AutoValue.DecimalTransparent = Convert.ToInt16(num_clarity.Value);
            ItiApp.MainFrame.Workspace.Invalidate(region);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Left margin is kept in the margin rectangle's X. The other sides stay as read from the
        /// box.
        /// </summary>
        private void numLeft_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                var edtCtrl = ItiApp.MainFrame.TextEditor;
                RectangleF margin = edtCtrl.GetMargin();
                margin.X = convertHResolution(Convert.ToSingle(numLeft.Value), false);
                edtCtrl.SetMargin(margin);
            }
            else
            {
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    RectangleF margin = itirect.GetMargin();
                    margin.X = convertHResolution(Convert.ToSingle(numLeft.Value), false);
                    itirect.SetMargin(margin);
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
            }
            // The default keeps the spinner unit, while the box stores the converted value.
            ItiRegistry.AutoValue.PaddingLeft = Convert.ToSingle(numLeft.Value);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Right margin is kept in the margin rectangle's Width, not as a true width. The other
        /// sides stay as read.
        /// </summary>
        private void numRight_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                var edtCtrl = ItiApp.MainFrame.TextEditor;
                RectangleF margin = edtCtrl.GetMargin();
                margin.Width = convertHResolution(Convert.ToSingle(numRight.Value), false);
                edtCtrl.SetMargin(margin);
            }
            else
            {
                Region region = new Region();
                foreach (var itirect in m_itiListRect)
                {
                    RectangleF margin = itirect.GetMargin();
                    margin.Width = convertHResolution(Convert.ToSingle(numRight.Value), false);
                    itirect.SetMargin(margin);
                    region.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
            }
            ItiRegistry.AutoValue.PaddingRight = Convert.ToSingle(numRight.Value);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
    }
}
