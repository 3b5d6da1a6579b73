/*
 * These are the event handlers behind the text options of the rectangle property form, and they
 * copy what the user enters into every rect in m_itiListRect. Most handlers follow the same
 * pattern: return while IsLoading is set, change the text editor's state if it is editing, write
 * the new value to each rect, then invalidate the workspace and mark the document modified.
 * IsLoading does two jobs: it stops handlers from running while the form loads, and it is set
 * briefly so that changing one control in code does not fire that control's own handler. The fixed
 * character count and prefix/suffix options exclude each other, and their handlers turn each other
 * off.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using FarPoint.Win.Spread;
using BelneTo.Extension;
using BelneTo.Objects;
using BelneTo.MainClasses;
using System.Drawing.Drawing2D;

namespace BelneTo.PropSheet
{
    partial class ItiPrpRect : Form, InterfaceObjectProperty
    {
        #region Object's Event handler
        /// <summary>
        /// Applies the date shift to every selected rect, then sets the date format again so the
        /// shifted value is formatted anew.
        /// </summary>
        private void numericUpDownShiftDate_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading == true)
                return;
            // The editor is hidden rather than moved to candidating, so an open edit does not stay
            // on screen while the rect's value changes.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;

            foreach (var rect in m_itiListRect)
            {
                rect.DefaultShiftDateTime = (int)numericUpDownShiftDate.Value;

                // The form's format controls are used only when a single rect is selected.
                if (m_itiListRect.Count == 1)
                {
                    // The preset format list is used only when the box is checked, an item is
                    // selected and the rect is not in the default-format state; otherwise the
                    // custom style text is used.
                    if (checkBoxUseDateFormat.CheckState == CheckState.Checked && comboBoxUseDateFormat.SelectedIndex >= 0 && !rect.DefaultDateFormatState)
                    {
                        rect.DateTimeFormat = ItiRect.ListDateTimeFormat[comboBoxUseDateFormat.SelectedIndex];
                    }
                    else
                    {
                        rect.DateTimeFormatStyle = txtUseDateFormatStyle.Text;
                    }
                }
                else
                {
                    if (!rect.DefaultDateFormatState)
                    {
                        // With several rects selected, each rect's own format is written back to
                        // itself through its setter instead of being taken from the form.
                        rect.DateTimeFormat = rect.DateTimeFormat;
                    }
                    else
                    {
                        rect.DateTimeFormatStyle = rect.DateTimeFormatStyle;
                    }
                }
            }

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
            // Focus goes back to the spinner, since UpdateControls and the workspace refresh run
            // before it.
            numericUpDownShiftDate.Focus();
        }

        /// <summary>
        /// 將系統使用的單位[像素、點]，轉換成目前文件的[公釐、公分、英吋、像素、點]
        /// </summary>
        /// <param name="bPrev">將目前文件的單位，轉換成[像素、點]</param>
        /// <param name="fHRes">目前文件的單位數值</param>
        /// <returns></returns>
        public float convertHResolution(float fHRes, bool bPrev = false)
        {
            // Stays 0 if the document unit matches none of the cases below.
            float fICONVALUE = 0;
            // 求每吋有幾個DPI
            float fhDPI = (float)Math.Ceiling(ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution);

            // Example at 300 DPI in Centimeter: 2.54 becomes 2.54 / 2.54 * 300 = 300 pixels, and
            // with bPrev true, 300 becomes 300 * 2.54 / 300 = 2.54. The resolution is rounded up
            // first, so 299.7 counts as 300.
            switch (ItiApp.MainFrame._iti6document.m_enumPUnit)
            {
                case ItiUnit.Centimeter: fICONVALUE = bPrev == false ? fHRes / 2.54f * fhDPI : fHRes * 2.54f / fhDPI; break;
                case ItiUnit.Inch: fICONVALUE = bPrev == false ? fHRes * fhDPI : fHRes / fhDPI; break;
                case ItiUnit.Milimeter: fICONVALUE = bPrev == false ? fHRes / 25.4f * fhDPI : fHRes * 25.4f / fhDPI; break;
                case ItiUnit.Pixel: fICONVALUE = fHRes; break;
                case ItiUnit.Point: fICONVALUE = bPrev == false ? fHRes / 72.0f * fhDPI : fHRes * 72.0f / fhDPI; break;
            }

            // The result is rounded to one decimal place, so round trips can drift by up to 0.05.
            return Convert.ToSingle(Math.Round(fICONVALUE, 1));
        }

        private void checkBoxFixCharNum_CheckedChanged(object sender, EventArgs e)
        {
            // While loading, only the current state is recorded, so the first real change can be
            // compared against it.
            if (IsLoading == true)
            {
                csFixCharNum = this.checkBoxFixCharNum.CheckState;
                return;
            }
            // csFixCharNum holds the last state already handled, so a repeated event with the same
            // state does nothing.
            if (csFixCharNum == this.checkBoxFixCharNum.CheckState)
                return;
            // The confirmation is shown only when prefix/suffix and table linking are both on. If
            // the user declines, the box is unchecked and the method returns. That unchecking
            // fires this handler again, which then goes on with the Unchecked state.
            if (checkBoxPreSuffix.CheckState != CheckState.Unchecked && checkBoxFixCharNum.CheckState == CheckState.Checked && checkBoxLinkTable.CheckState != CheckState.Unchecked)
            {
                if (MessageBox.Show(Properties.Resources.ConflictWithRowColStrictAndPresuffix, Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    checkBoxFixCharNum.CheckState = CheckState.Unchecked;
                    return;
                }
            }
            // IsLoading is set so that unchecking the prefix/suffix box below returns early in
            // checkBoxPreSuffix_CheckedChanged and records no undo step of its own.
            IsLoading = true;
            if (checkBoxFixCharNum.CheckState == CheckState.Checked)
            {
                    checkBoxPreSuffix.Checked = false;
                    textBoxPrefix.Enabled = checkBoxPreSuffix.Checked == true;
                    textBoxSuffix.Enabled = checkBoxPreSuffix.Checked == true;
                    labelSuffix.Enabled = checkBoxPreSuffix.Checked == true;
            }

            IsLoading = false;
            csFixCharNum = this.checkBoxFixCharNum.CheckState;
            this.numericUpDownNumsPerRow.Enabled = this.checkBoxFixCharNum.Checked;
            this.numericUpDownNumsOfRows.Enabled = this.checkBoxFixCharNum.Checked;
            this.labelPerRow.Enabled = this.checkBoxFixCharNum.Checked;
            this.labelOfRows.Enabled = this.checkBoxFixCharNum.Checked;
            this.label11.Enabled = this.checkBoxFixCharNum.Checked;

            // The undo snapshot is taken before any rect is changed, so undo brings back the state
            // from before the toggle.
            if (!ItiApp.IsPreviewObjectPanel)
            {
                // 做記錄Undo/Redo
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
            }
            foreach (var tab in m_itiListRect)
            {
                tab.IsFixCharNum = checkBoxFixCharNum.CheckState == CheckState.Checked;
                if (checkBoxFixCharNum.CheckState == CheckState.Checked)
                {
                    // A count of zero is taken as unset and is replaced by the registry default,
                    // so a fixed grid never starts with zero cells.
                    if (tab.NumPerRows == 0)
                        tab.NumPerRows = ItiRegistry.Default.DefaultNumPerRows;
                    if (tab.NumOfRows == 0)
                        tab.NumOfRows = ItiRegistry.Default.DefaultNumOfRows;
                    // With several rects selected, the spinners end up showing the last rect's
                    // counts.
                    this.numericUpDownNumsPerRow.Value = tab.NumPerRows;
                    this.numericUpDownNumsOfRows.Value = tab.NumOfRows;

                    // Fixed counts allow only left alignment, so justify and centre are reset to
                    // left for both axes, and the radio buttons are updated to match.
                    if (tab.AlignTextHorizon == ItiTextAlignment.justify || tab.AlignTextHorizon == ItiTextAlignment.centre)
                    {
                        tab.AlignTextHorizon = ItiTextAlignment.left;
                        SetAlignHorizonal(tab.AlignTextHorizon);
                    }
                    if (tab.AlignTextVertical == ItiTextAlignment.justify || tab.AlignTextVertical == ItiTextAlignment.centre)
                    {
                        tab.AlignTextVertical = ItiTextAlignment.left;
                        SetAlignVertical(tab.AlignTextVertical);
                    }
                    tab.UsePreSuffix = false;
                }
            }
            if (checkBoxFixCharNum.CheckState != CheckState.Unchecked)
            {
                this.rd_h_justify.Enabled = false;
                this.rd_v_justify.Enabled = false;
                this.rd_h_center.Enabled = false;
                this.rd_v_center.Enabled = false;
            }
            else
            {
                this.rd_h_justify.Enabled = true;
                this.rd_v_justify.Enabled = true;
                this.rd_h_center.Enabled = true;
                this.rd_v_center.Enabled = true;
            }
            // No-wrap stays usable unless the automatic font size is on without fixed counts.
            this.checkBoxNoWrap.Enabled = !this.checkBoxFontSizeAuto.Checked || this.checkBoxFixCharNum.Checked;
            if (!checkBoxNoWrap.Enabled)
            {
                bool bNoWrapLoading = IsLoading;
                // IsLoading is cleared only when the box is actually checked, so its
                // CheckedChanged handler runs only when the state really changes. The caller's
                // IsLoading value is restored afterwards.
                IsLoading = this.checkBoxNoWrap.CheckState == CheckState.Unchecked;
                this.checkBoxNoWrap.CheckState = CheckState.Unchecked;
                IsLoading = bNoWrapLoading;
            }
            this.checkBoxTypography.Enabled = !this.checkBoxFontSizeAuto.Checked && !this.checkBoxNoWrap.Checked && !this.checkBoxFixCharNum.Checked;
            if (!checkBoxTypography.Enabled)
            {
                bool bTypographyLoading = IsLoading;
                // Typography is cleared the same way as no-wrap, just above.
                IsLoading = this.checkBoxTypography.CheckState == CheckState.Unchecked;
                this.checkBoxTypography.CheckState = CheckState.Unchecked;
                IsLoading = bTypographyLoading;
            }
            // Line and letter spacing are fixed by justify alignment or by fixed counts, so their
            // spinners are disabled in either case.
            if (this.rd_v_justify.Checked || this.checkBoxFixCharNum.Checked)
                this.numericUpDownLineSpace.Enabled = false;
            else
                this.numericUpDownLineSpace.Enabled = true;
            if (this.rd_h_justify.Checked || this.checkBoxFixCharNum.Checked)
                this.numericUpDownLetterDistance.Enabled = false;
            else
                this.numericUpDownLetterDistance.Enabled = true;
            // The editor moves to candidating rather than hidden, and the block at the end uses
            // that state to decide what gets focus.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.CANDIDATING;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            // The choice is stored in the registry auto values so that new rects start with it.
            ItiRegistry.AutoValue.IsFixCharNum = checkBoxFixCharNum.Checked;
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.CANDIDATING && !ItiApp.IsPreviewObjectPanel)
            {
                // If another creation tool is active, the tool switches to select; otherwise focus
                // goes back to the text editor.
                if (ItiApp.MainFrame.View.m_itiCreateOption != ItiEnumCreateOption.select)
                {
                    ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.select;
                    ItiApp.MainFrame.UpdateToolStrip();
                    ItiApp.MainFrame.ToolBackground.Invalidate();
                }
                else
                {
                    ItiApp.MainFrame.TextEditor.Focus();
                }
            }
        }
        private void numericUpDownNumsPerRow_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading == true)
                return;
            // Values of 1000 or more are capped at 999, and negative values wrap, for example -1
            // becomes 999 + 1 - 1 = 999. Setting Value here runs this handler again with the
            // corrected value.
            if (numericUpDownNumsPerRow.Value >= 1000)
                numericUpDownNumsPerRow.Value = 999;
            if (numericUpDownNumsPerRow.Value < 0)
                numericUpDownNumsPerRow.Value = 999 + 1 + numericUpDownNumsPerRow.Value;
            foreach (var tab in m_itiListRect)
            {
                tab.NumPerRows = (int)numericUpDownNumsPerRow.Value;
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                {

                    // While editing, the editor gets the count as well, so its layout changes at
                    // once.
                    ItiApp.MainFrame.TextEditor.NumPerRows = (int)numericUpDownNumsPerRow.Value;
                    ItiApp.MainFrame.TextEditor.Focus();
                    ItiApp.MainFrame.TextEditor.Invalidate();
                }
                else
                {
                    tab.NumPerRows = (int)numericUpDownNumsPerRow.Value;
                }
            }
            // Editing ends in candidating once every rect is updated.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.CANDIDATING;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            // The value is kept as the registry default for the next rects.
            ItiRegistry.AutoValue.DefaultNumPerRows = Convert.ToInt32(numericUpDownNumsPerRow.Value);
        }
        /// <summary>
        /// Works the same way as the per-row handler, but for the number of rows.
        /// </summary>
        private void numericUpDownNumsOfRows_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading == true)
                return;
            // Capped at 999, the same as the per-row count.
            if (numericUpDownNumsOfRows.Value >= 1000)
                numericUpDownNumsOfRows.Value = 999;
            if (numericUpDownNumsPerRow.Value < 0)
                numericUpDownNumsOfRows.Value = 999 + 1 + numericUpDownNumsOfRows.Value;
            foreach (var tab in m_itiListRect)
            {
                tab.NumOfRows = (int)numericUpDownNumsOfRows.Value;
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                {

                    ItiApp.MainFrame.TextEditor.NumOfRows = (int)numericUpDownNumsOfRows.Value;
                    ItiApp.MainFrame.TextEditor.Focus();
                    ItiApp.MainFrame.TextEditor.Invalidate();
                }
                else
                {
                    tab.NumOfRows = (int)numericUpDownNumsOfRows.Value;
                }
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.CANDIDATING;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            // The value is kept as the registry default for new rects.
            ItiRegistry.AutoValue.DefaultNumOfRows = Convert.ToInt32(numericUpDownNumsOfRows.Value);
        }
        /// <summary>
        /// The hide text is copied as typed to every selected rect on each keystroke.
        /// </summary>
        private void textBoxHideChar_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading == true)
                return;
            foreach (var tab in m_itiListRect)
            {
                tab.HideText = textBoxHideChar.Text;
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        private void checkBoxPreSuffix_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading == true)
                return;
            // Prefix/suffix conflicts with fixed counts. If the user declines, the box is
            // unchecked again, and that change runs this handler once more.
            if (checkBoxFixCharNum.CheckState != CheckState.Unchecked && checkBoxPreSuffix.CheckState == CheckState.Checked)
            {
                if (MessageBox.Show(Properties.Resources.ConflictWithRowColStrict, Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    checkBoxPreSuffix.CheckState = CheckState.Unchecked;
                    return;
                }
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;

            // The undo snapshot is taken before UsePreSuffix changes on any rect.
            if (!ItiApp.IsPreviewObjectPanel)
            {
                // 做記錄Undo/Redo
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
            }
            foreach (var tab in m_itiListRect)
            {
                tab.UsePreSuffix = this.checkBoxPreSuffix.CheckState == CheckState.Checked;
            }
            // Checking prefix/suffix clears fixed counts through that box's handler; unchecking it
            // enables the fixed-count box again.
            if (checkBoxPreSuffix.CheckState == CheckState.Checked)
                checkBoxFixCharNum.Checked = false;
            else
                checkBoxFixCharNum.Enabled = true;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateControls();
        }
        /// <summary>
        /// Shared by the prefix and suffix boxes and told apart by the sender's Name. Typing
        /// applies text at once, so to make a single undo step, the stored earlier text is put
        /// back, the undo snapshot is taken, and then the typed text is applied again.
        /// </summary>
        private void textBoxPrefix_LostFocus(object sender, EventArgs e)
        {
            if (strPrefx != (sender as TextBox).Text && checkBoxPreSuffix.Checked && !ItiApp.IsPreviewObjectPanel)
            {
                foreach (var tab in m_itiListRect)
                {
                    if ((sender as TextBox).Name == "textBoxSuffix")
                        tab.SuffixText = strPrefx;         //回復內容
                    else
                        tab.PrefixText = strPrefx;         //回復內容
                }
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
                foreach (var tab in m_itiListRect)
                {
                    if ((sender as TextBox).Name == "textBoxSuffix")
                        tab.SuffixText = (sender as TextBox).Text;
                    else
                        tab.PrefixText = (sender as TextBox).Text;
                }
            }
            // strPrefx is cleared so the next focus visit starts over.
            strPrefx = "";
        }
        /// <summary>
        /// Each keystroke is applied to every rect; focus and caret go back to the end of the box
        /// so typing continues after the refresh.
        /// </summary>
        private void textBoxPrefix_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading == true)
                return;
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            foreach (var tab in m_itiListRect)
            {
                tab.PrefixText = textBoxPrefix.Text;
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            textBoxPrefix.Focus();
            textBoxPrefix.Select(textBoxPrefix.Text.Length, 0);
        }

        /// <summary>
        /// Reuses the load and closing handlers with null arguments, so showing or hiding the panel
        /// reloads or tears down its state.
        /// </summary>
        public void VisibleChanged(bool bShow)
        {
            if (bShow == true)
            {
                ItiPrpRect_Load(null, null);
            }
            else
            {
                ItiPrpRect_FormClosing(null, null);
            }
        }
        #endregion
        #region 設定Ob中Rect的公式
        /// <summary>
        /// Switches the button's image to match its enabled state.
        /// </summary>
        private void btnSettle_EnabledChanged(object sender, EventArgs e)
        {
            if (this.btnSettle.Enabled == true)
            {
                this.btnSettle.Image = Properties.Resources.SettleEquation;
            }
            else
            {
                this.btnSettle.Image = Properties.Resources.SettleEquationDisable;
            }
        }
        #endregion

        private void checkBoxUseSPDateFormat_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            // The before/after text boxes are enabled only when the special date format is fully
            // checked.
            textBoxFormatBefore.Enabled = textBoxFormatAfter.Enabled = (checkBoxUseSPDateFormat.CheckState == CheckState.Unchecked) ? false : true;

            foreach (ItiRect rect in m_itiListRect)
            {
                rect.SPDateFormat = (checkBoxUseSPDateFormat.CheckState == CheckState.Checked) ? true : false;
                rect.SPDateFormatBefore = textBoxFormatBefore.Text;
                rect.SPDateFormatAfter = textBoxFormatAfter.Text;

                // TableFieldIndex is written back to itself so its setter runs again after the
                // format fields change.
                rect.TableFieldIndex = rect.TableFieldIndex;
            }

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
        /// <summary>
        /// Both the before and after texts are copied, so the result is the same whichever one
        /// changed.
        /// </summary>
        private void textBoxFormatAfter_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading == true)
                return;
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            foreach (var tab in m_itiListRect)
            {
                tab.SPDateFormatBefore = textBoxFormatBefore.Text;
                tab.SPDateFormatAfter = textBoxFormatAfter.Text;

                // The setter runs again, as in the checkbox handler above, so the new texts take
                // effect.
                tab.TableFieldIndex = tab.TableFieldIndex;
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// 當tabPage上的Paint觸發的時候，重繪頁面的背景
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabPage_Paint(object sender, PaintEventArgs e)
        {
            // The gradient covers the form's size plus 5 pixels of width, not the tab page's size,
            // and goes from white at the top to light grey.
            GraphicsPath gr = new GraphicsPath();
            gr.AddRectangle(new Rectangle(0, 0, this.Width + 5, this.Height));
            LinearGradientBrush lb = new LinearGradientBrush(new Rectangle(0, 0, this.Width + 5, this.Height), Color.FromArgb(255, 255, 255), Color.FromArgb(230, 230, 230), LinearGradientMode.Vertical);
            e.Graphics.FillPath(lb, gr);
        }

        /// <summary>
        /// Only the direct children of each tab page are changed; labels are skipped and nested
        /// controls follow their parent's Enabled state. IsLoading is held during the loop so that
        /// guarded handlers stay idle.
        /// </summary>
        private void EnableControl(bool bState)
        {
            IsLoading = true;

            foreach (Control tabPage in this.tabRectPrp.Controls)
            {
                foreach (Control c in tabPage.Controls)
                {
                    if (c is Label)
                        continue;
                    c.Enabled = bState;
                }
            }

            IsLoading = false;
        }
    }



}
