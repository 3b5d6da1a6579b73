/*
 * Event handlers on the rectangle property form copy control values into every ItiRect in
 * m_itiListRect, then redraw the workspace and mark the document modified. The change handlers do
 * nothing while IsLoading is set, and most of them first hide the text editor if it is editing, so
 * the editor does not hold an older state of the rectangle. The date, suffix, typography and
 * hide-character handlers follow this pattern, and the tab handlers choose which sub-panel is
 * visible. convertVResolution converts a length between the document's unit and pixels using the
 * background image's vertical resolution.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpRect : System.Windows.Forms.Form, BelneTo.PropSheet.InterfaceObjectProperty
    {
        #region  
        /// <summary>
        /// Turns date shifting on or off for every selected rectangle, then reapplies each
        /// rectangle's date format so its output follows the new shift state.
        /// </summary>
        private void checkBoxShiftDate_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
            }

            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.DefaultShiftDateTimeState = checkBoxShiftDate.Selected;
                // With exactly one rectangle, the controls describe that rectangle, so the shift
                // value and format can be taken from them.
                if (m_itiListRect.Count == 1)
                {
                    if (checkBoxShiftDate.Selected)
                    {
                        // Shows the rectangle's stored shift in the spinner, then writes the
                        // spinner's value back to the rectangle as an int.
                        numericUpDownShiftDate.Value = (decimal)pRect.DefaultShiftDateTime;
                        pRect.DefaultShiftDateTime = (int)numericUpDownShiftDate.Value;
                    }
                    // The list format is used only when the format checkbox is selected, a combo
                    // entry is chosen (index 0 or more) and the rectangle is not using its own
                    // style string. In every other case the text box's style string is applied.
                    if (checkBoxUseDateFormat.Selected && comboBoxUseDateFormat.SelectedIndex >= 0 && !pRect.DefaultDateFormatState)
                        pRect.DateTimeFormat = BelneTo.Objects.ItiRect.ListDateTimeFormat[comboBoxUseDateFormat.SelectedIndex];
                    else
                        pRect.DateTimeFormatStyle = txtUseDateFormatStyle.Text;

                }
                else
                {
                    // With several rectangles, each property is assigned to itself, so every
                    // rectangle's setters run again with its own value instead of receiving one
                    // control value.
                    if (checkBoxShiftDate.Selected) pRect.DefaultShiftDateTime = pRect.DefaultShiftDateTime;
                    if (!pRect.DefaultDateFormatState) pRect.DateTimeFormat = pRect.DateTimeFormat;
                    else pRect.DateTimeFormatStyle = pRect.DateTimeFormatStyle;
                }
            }
            // Redraws the workspace, marks the document modified and refreshes the toolbar and
            // this form's controls, in that order, after all rectangles are updated.
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
            // Logs the operation only when the box ends up checked.
            if(checkBoxShiftDate.Checked) ItiApp.SetOpLogs(BelneTo.ItiEnumOpLog.TB_TEXT_adding_and_subtracting_dates);
        }



        /// <summary>
        /// Switches every selected rectangle between a custom date format style string and the
        /// predefined format list.
        /// </summary>
        private void checkBoxUseDateFormatStyle_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
            }

            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                // Set before the branch below, so the test at the branch sees the new value. If
                // this box is selected, !DefaultDateFormatState is false, and the style text from
                // txtUseDateFormatStyle is always applied.
                pRect.DefaultDateFormatState = checkBoxUseDateFormatStyle.Selected;
                if (m_itiListRect.Count == 1)
                {
                    if (checkBoxUseDateFormat.Selected && comboBoxUseDateFormat.SelectedIndex >= 0 && !pRect.DefaultDateFormatState)
                        pRect.DateTimeFormat = BelneTo.Objects.ItiRect.ListDateTimeFormat[comboBoxUseDateFormat.SelectedIndex];
                    else
                        pRect.DateTimeFormatStyle = txtUseDateFormatStyle.Text;

                }
                else
                {
                    // Self-assignment reruns the format setters of each rectangle without
                    // overwriting its own format.
                    if (!pRect.DefaultDateFormatState) pRect.DateTimeFormat = pRect.DateTimeFormat;
                    else pRect.DateTimeFormatStyle = pRect.DateTimeFormatStyle;
                }
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
            if(checkBoxUseDateFormatStyle.Checked) ItiApp.SetOpLogs(BelneTo.ItiEnumOpLog.TB_TEXT_define_date_format);
        }
        /// <summary>
        /// Each edit of the style text is copied to both DefaultDateFormat and DateTimeFormatStyle
        /// of every selected rectangle, whatever the selection count. UpdateControls is not called
        /// here.
        /// </summary>
        private void txtUseDateFormatStyle_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
            }
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.DefaultDateFormat = txtUseDateFormatStyle.Text;
                pRect.DateTimeFormatStyle = txtUseDateFormatStyle.Text;
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
        #endregion

        #region 位置サイズ
        /// <summary>
        /// With bPrev false, converts a length in the document unit to pixels. With bPrev true,
        /// converts pixels back to that unit. Example in millimetres at 300 dpi: 25.4 becomes 25.4
        /// / 25.4 * 300 = 300, and 300 with bPrev true gives 300 * 25.4 / 300 = 25.4.
        /// </summary>
        public float convertVResolution(float fVRes, bool bPrev = false)
        {
            float resVMm = 0;
            // The resolution is rounded up, so 299.5 dpi is treated as 300.
            float resVRI = (float)Math.Ceiling(ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution);
            // A unit not listed here leaves the result at 0.
            switch (ItiApp.MainFrame._iti6document.m_enumPUnit)
            {
                case BelneTo.ItiUnit.Centimeter: resVMm = !bPrev ? ((fVRes / (float)2.54) * resVRI) : (fVRes * (float)2.54) / resVRI; break;
                case BelneTo.ItiUnit.Inch: resVMm = !bPrev ? (fVRes * resVRI) : (fVRes / resVRI); break;
                case BelneTo.ItiUnit.Milimeter: resVMm = !bPrev ? ((fVRes / (float)25.4) * resVRI) : (fVRes * (float)25.4) / resVRI; break;
                // Pixels pass through unchanged in both directions.
                case BelneTo.ItiUnit.Pixel: resVMm = fVRes; break;
                case BelneTo.ItiUnit.Point: resVMm = !bPrev ? ((fVRes / (float)72) * resVRI) : (fVRes * (float)72) / resVRI; break;
            }

            // The result is rounded to one decimal place, so small differences can remain after
            // converting there and back.
            return Convert.ToSingle(Math.Round(resVMm, 1));
        }
        #endregion
        #region 文字列設定


        #region 文字数固定

        #endregion

        #region 文字数・行数

        #endregion

        #region 文頭文末文字


        /// <summary>
        /// Keeps the prefix text as it was when the box received focus.
        /// </summary>
        private void textBoxPrefix_GotFocus(object sender, EventArgs e)
        {            
            strPrefx = (sender as TextBox).Text;            
        }


        /// <summary>
        /// Copies the suffix to every selected rectangle on each keystroke. Unlike the date
        /// handlers, it does not refresh the toolbar.
        /// </summary>
        private void textBoxSuffix_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;

            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.SuffixText = textBoxSuffix.Text;
            }

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;

            // Returns focus to the box and puts the caret at the end of the text, so typing
            // continues after the last character.
            textBoxSuffix.Focus();
            textBoxSuffix.Select(textBoxSuffix.Text.Length, 0);
        }
        #endregion

        #region 組版処理、文字を隠す
        /// <summary>
        /// Toggles line-break typography for every selected rectangle.
        /// </summary>
        private void checkBoxTypography_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            // Records an undo step before any rectangle changes, except in the preview object
            // panel.
            if (!ItiApp.IsPreviewObjectPanel) BelneTo.MainClasses.ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.TypographyUseState = checkBoxTypography.Selected;
                // This handler does not hide an editing text editor. It passes the new state to
                // the editor, then focuses and redraws it.
                if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
                {
                    ItiApp.MainFrame.TextEditor.TypographyUseState = pRect.TypographyUseState;
                    ItiApp.MainFrame.TextEditor.Focus();
                    ItiApp.MainFrame.TextEditor.Invalidate();
                }
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            // Saves the checkbox state as the stored default for later use.
            ItiRegistry.AutoValue.PropTypographyUseState = checkBoxTypography.Checked;
            UpdateControls();
            if (checkBoxTypography.Checked) ItiApp.SetOpLogs(BelneTo.ItiEnumOpLog.TB_TEXT_use_line_break_processing);
        }

        /// <summary>
        /// Reads Checked rather than Selected, and leaves the text editor alone.
        /// </summary>
        private void checkBoxHideChar_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.UseHideChar = checkBoxHideChar.Checked;
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
            if(checkBoxHideChar.Checked) ItiApp.SetOpLogs(BelneTo.ItiEnumOpLog.TB_TEXT_hide_specified_characters);
        }

        #endregion


        #endregion

        /// <summary>
        /// Writes both the before and after date format strings on each change of the before box.
        /// Reassigning TableFieldIndex to itself reruns that setter with the new formats in place.
        /// </summary>
        private void textBoxFormatBefore_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
            }
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.SPDateFormatBefore = textBoxFormatBefore.Text;
                pRect.SPDateFormatAfter = textBoxFormatAfter.Text;
                pRect.TableFieldIndex = pRect.TableFieldIndex;
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }



        #region ItiRect Property Tab

        /// <summary>
        /// Passes the one-click selection state to the main frame.
        /// </summary>
        private void chk1Click_selectionChanged(object sender, EventArgs e)
        {
            ItiApp.MainFrame.text1ClickSelected(sender, chk1Click.Selected);
        }
        /// <summary>
        /// Acts only when the tab becomes selected. It clears the other tab labels, shows only the
        /// settings panel and calls the panel's size handler so the layout is recalculated for the
        /// newly visible content.
        /// </summary>
        private void tabSet_selectionChanged(object sender, EventArgs e)
        {
            if ((sender as Itipro.@extension.LabelEx).Selected)
            {
                panelEx4Rect.ScrollControlIntoView(tmpPanelSet);
                tabStyle.Selected = false;
                tabTable.Selected = false;
                tabReg.Selected = false;
                tabExp.Selected = false;

                tmpPanelExp.Visible = false;
                tmpPanelMain.Visible = false;
                tmpPanelReg.Visible = false;
                tmpPanelTable.Visible = false;
                tmpPanelSet.Visible = true;
                tmpPanelSet.Focus();
                panelEx4Rect.PanelEx_SizeChanged(sender, e);
            }
        }

        /// <summary>
        /// Same switching as the settings tab, but for the explanation panel.
        /// </summary>
        private void tabExp_selectionChanged(object sender, EventArgs e)
        {
            if ((sender as Itipro.@extension.LabelEx).Selected)
            {
                panelEx4Rect.ScrollControlIntoView(tmpPanelExp);
                tabStyle.Selected = false;
                tabTable.Selected = false;
                tabReg.Selected = false;
                tabSet.Selected = false;

                tmpPanelExp.Visible = true;
                tmpPanelExp.Focus();
                tmpPanelMain.Visible = false;
                tmpPanelReg.Visible = false;
                tmpPanelTable.Visible = false;
                tmpPanelSet.Visible = false;
                panelEx4Rect.PanelEx_SizeChanged(sender, e);
            }
        }

        /// <summary>
        /// Same switching, showing only the registration panel.
        /// </summary>
        private void tabReg_selectionChanged(object sender, EventArgs e)
        {
            if ((sender as Itipro.@extension.LabelEx).Selected)
            {
                panelEx4Rect.ScrollControlIntoView(tmpPanelReg);
                tabStyle.Selected = false;
                tabTable.Selected = false;
                tabExp.Selected = false;
                tabSet.Selected = false;

                tmpPanelExp.Visible = false;
                tmpPanelMain.Visible = false;
                tmpPanelReg.Visible = true;
                tmpPanelReg.Focus();
                tmpPanelTable.Visible = false;
                tmpPanelSet.Visible = false;
                panelEx4Rect.PanelEx_SizeChanged(sender, e);
            }
        }        

        #endregion
    }
}
