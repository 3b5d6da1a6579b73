using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.PropSheet
{
    internal partial class ItiPrpRect : System.Windows.Forms.Form, BelneTo.InterfaceObjectProperty
    {
        #region  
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
                // With a single rect, the panel's format controls are written into it. With
                // several, the panel cannot show each rect's own values, so they are kept.
                if (m_itiListRect.Count == 1)
                {
                    if (checkBoxShiftDate.Selected)
                    {
                        // The stored shift is shown in the spinner, then read back as int so the
                        // rect and the spinner hold the same value. Setting Value raises
                        // numericUpDownShiftDate_ValueChanged, because IsLoading is false here.
                        numericUpDownShiftDate.Value = (decimal)pRect.DefaultShiftDateTime;
                        pRect.DefaultShiftDateTime = (int)numericUpDownShiftDate.Value;
                    }
                    // SelectedIndex is -1 when nothing is chosen, hence the >= 0 test.
                    // ListDateTimeFormat must be in the same order as the combo items.
                    if (checkBoxUseDateFormat.Selected && comboBoxUseDateFormat.SelectedIndex >= 0 && !pRect.DefaultDateFormatState)
                        pRect.DateTimeFormat = BelneTo.Objects.ItiRect.ListDateTimeFormat[comboBoxUseDateFormat.SelectedIndex];
                    else
                        pRect.DateTimeFormatStyle = txtUseDateFormatStyle.Text;

                }
                else
                {
                    // A property assigned to itself takes effect only through its setter. With
                    // several rects, each keeps its own shift and format, and the setter simply
                    // runs again after the state change.
                    if (checkBoxShiftDate.Selected) pRect.DefaultShiftDateTime = pRect.DefaultShiftDateTime;
                    if (!pRect.DefaultDateFormatState) pRect.DateTimeFormat = pRect.DateTimeFormat;
                    else pRect.DateTimeFormatStyle = pRect.DateTimeFormatStyle;
                }
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
            if(checkBoxShiftDate.Checked) ItiApp.SetOpLogs(BelneTo.ItiEnumOpLog.TB_TEXT_adding_and_subtracting_dates);
        }

        private void numericUpDownShiftDate_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
            }
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.DefaultShiftDateTime = (int)numericUpDownShiftDate.Value;
                if (m_itiListRect.Count == 1)
                {
                    if (checkBoxUseDateFormat.Selected && comboBoxUseDateFormat.SelectedIndex >= 0 && !pRect.DefaultDateFormatState)
                        pRect.DateTimeFormat = BelneTo.Objects.ItiRect.ListDateTimeFormat[comboBoxUseDateFormat.SelectedIndex];
                    else
                        pRect.DateTimeFormatStyle = txtUseDateFormatStyle.Text;

                }
                else
                {
                    if (!pRect.DefaultDateFormatState) pRect.DateTimeFormat = pRect.DateTimeFormat;
                    else pRect.DateTimeFormatStyle = pRect.DateTimeFormatStyle;
                }
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();

            // Focus is returned to the spinner after the redraw and UpdateControls.
            numericUpDownShiftDate.Focus();
        }


        private void checkBoxUseDateFormatStyle_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
            }

            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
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
        private void txtUseDateFormatStyle_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
            }
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                // Writes to every selected rect whatever their number. UpdateControls is not
                // called and nothing is logged.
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
        /// Converts a horizontal length between the document unit and pixels of the background
        /// image. bPrev false gives unit to pixels, true gives pixels to unit. For example, at 300
        /// dpi, 25.4 mm gives 25.4 / 25.4 * 300 = 300 px, and 300 px with bPrev gives 300 * 25.4 /
        /// 300 = 25.4 mm. Pixel ignores bPrev, and a unit not listed gives 0.
        /// </summary>
        public float convertHResolution(float fHRes, bool bPrev = false)
        {
            float resHMm = 0;
            // The resolution is rounded up to a whole number, so 299.9994 dpi is used as 300.
            float resHRI = (float)Math.Ceiling(ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution);
            switch (ItiApp.MainFrame._iti6document.m_enumPUnit)
            {
                case BelneTo.ItiUnit.Centimeter: resHMm = !bPrev ? ((fHRes / (float)2.54) * resHRI) : (fHRes * (float)2.54) / resHRI; break;
                case BelneTo.ItiUnit.Inch: resHMm = !bPrev ? (fHRes * resHRI) : (fHRes / resHRI); break;
                case BelneTo.ItiUnit.Milimeter: resHMm = !bPrev ? ((fHRes / (float)25.4) * resHRI) : (fHRes * (float)25.4) / resHRI; break;
                case BelneTo.ItiUnit.Pixel: resHMm = fHRes; break;
                case BelneTo.ItiUnit.Point: resHMm = !bPrev ? ((fHRes / (float)72) * resHRI) : (fHRes * (float)72) / resHRI; break;
            }

            // The result is rounded to one decimal place, so converting a value and back may not
            // return it exactly.
            return Convert.ToSingle(Math.Round(resHMm, 1));
        }
        /// <summary>
        /// Same as convertHResolution but uses the vertical resolution, which can differ from the
        /// horizontal one.
        /// </summary>
        public float convertVResolution(float fVRes, bool bPrev = false)
        {
            float resVMm = 0;
            float resVRI = (float)Math.Ceiling(ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution);
            switch (ItiApp.MainFrame._iti6document.m_enumPUnit)
            {
                case BelneTo.ItiUnit.Centimeter: resVMm = !bPrev ? ((fVRes / (float)2.54) * resVRI) : (fVRes * (float)2.54) / resVRI; break;
                case BelneTo.ItiUnit.Inch: resVMm = !bPrev ? (fVRes * resVRI) : (fVRes / resVRI); break;
                case BelneTo.ItiUnit.Milimeter: resVMm = !bPrev ? ((fVRes / (float)25.4) * resVRI) : (fVRes * (float)25.4) / resVRI; break;
                case BelneTo.ItiUnit.Pixel: resVMm = fVRes; break;
                case BelneTo.ItiUnit.Point: resVMm = !bPrev ? ((fVRes / (float)72) * resVRI) : (fVRes * (float)72) / resVRI; break;
            }

            return Convert.ToSingle(Math.Round(resVMm, 1));
        }
        #endregion
        #region 文字列設定


        #region 文字数固定
        private void checkBoxFixCharNum_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                csFixCharNum = checkBoxFixCharNum.Selected;
                return;
            }
            else{
                // csFixCharNum holds the last applied state. While loading it is only recorded.
                // Afterwards any repeated event for a state already applied returns here, so there
                // is no second message, undo entry or rect update.
                if (csFixCharNum == checkBoxFixCharNum.Selected) return;
                // The combined message is shown only when table linking is on as well. Any answer
                // other than Yes clears the box and applies nothing.
                if (checkBoxPreSuffix.Selected && checkBoxFixCharNum.Selected && checkBoxLinkTable.Selected)
                {
                    if (MessageBox.Show(BelneTo.Properties.Resources.ConflictWithRowColStrictAndPresuffix, System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    {
                        checkBoxFixCharNum.Selected = false;
                        return;
                    }
                }

                IsLoading = true;
                if (checkBoxFixCharNum.Selected)
                {
                    checkBoxPreSuffix.Checked = false;
                    textBoxPrefix.Enabled = checkBoxPreSuffix.Checked;
                    textBoxSuffix.Enabled = checkBoxPreSuffix.Checked;
                    labelSuffix.Enabled = checkBoxPreSuffix.Checked;
                }
                IsLoading = false;
                csFixCharNum = checkBoxFixCharNum.Selected;
            }

            numericUpDownNumsPerRow.Enabled = checkBoxFixCharNum.Checked;
            numericUpDownNumsOfRows.Enabled = checkBoxFixCharNum.Checked;

            // The undo snapshot is taken before any rect changes. The preview panel records no
            // undo.
            if (!ItiApp.IsPreviewObjectPanel) BelneTo.MainClasses.ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.IsFixCharNum = checkBoxFixCharNum.Selected;
                if (checkBoxFixCharNum.Selected)
                {
                    // Zero counts as unset and takes the registry default, so a fixed layout never
                    // has zero characters or lines.
                    if (pRect.NumPerRows == 0) pRect.NumPerRows = ItiRegistry.Default.DefaultNumPerRows;
                    if (pRect.NumOfRows == 0) pRect.NumOfRows = ItiRegistry.Default.DefaultNumOfRows;
                    // Setting Value here raises numericUpDownNumsPerRow_ValueChanged while
                    // IsLoading is false. That handler writes the value to every selected rect and
                    // to ItiRegistry.AutoValue, not only to pRect.
                    numericUpDownNumsPerRow.Value = (decimal)pRect.NumPerRows;
                    numericUpDownNumsOfRows.Value = (decimal)pRect.NumOfRows;
                    //行数固定の時は揃え方が調整される
                    if (pRect.AlignTextHorizon == BelneTo.Objects.ItiTextAlignment.justify
                        || pRect.AlignTextHorizon == BelneTo.Objects.ItiTextAlignment.centre)
                    {
                        pRect.AlignTextHorizon = BelneTo.Objects.ItiTextAlignment.left;
                        SetAlignHorizonal(pRect.AlignTextHorizon);
                    }
                    if (pRect.AlignTextVertical == BelneTo.Objects.ItiTextAlignment.justify
                        || pRect.AlignTextVertical == BelneTo.Objects.ItiTextAlignment.centre)
                    {
                        pRect.AlignTextVertical = BelneTo.Objects.ItiTextAlignment.left;
                        SetAlignVertical(pRect.AlignTextVertical);
                    }
                    pRect.UsePreSuffix = false;
                }
            }
            if (checkBoxFixCharNum.Selected)
            {
                rd_h_justify.Enabled = false; rd_v_justify.Enabled = false;
                rd_h_center.Enabled = false; rd_v_center.Enabled = false;
            }
            else
            {
                rd_h_justify.Enabled = true; rd_v_justify.Enabled = true;
                rd_h_center.Enabled = true; rd_v_center.Enabled = true;
            }

            // No-wrap cannot be changed while the font size is automatic, unless counts are fixed.
            checkBoxNoWrap.Enabled = !checkBoxFontSizeAuto.Checked || checkBoxFixCharNum.Checked;
            if (!checkBoxNoWrap.Enabled)
            {
                bool olderIsLoading = IsLoading;
                IsLoading = !checkBoxNoWrap.Selected;
                IsLoading = olderIsLoading;
            }
            // Line-break processing needs no-wrap, a fixed font size and free counts.
            checkBoxTypography.Enabled = !checkBoxFontSizeAuto.Checked && checkBoxNoWrap.Checked && !checkBoxFixCharNum.Checked ? true : false;
            if (!checkBoxTypography.Enabled) 
            {
                bool tmp = IsLoading;
                IsLoading = !checkBoxTypography.Selected;
                IsLoading = tmp;
            }

            // Line and letter spacing follow from justify or fixed counts, so they are not
            // editable then.
            if (rd_v_justify.Checked || checkBoxFixCharNum.Checked) numericUpDownLineSpace.Enabled = false;
            else numericUpDownLineSpace.Enabled = true;

            if (rd_h_justify.Checked || checkBoxFixCharNum.Checked) numericUpDownLetterDistance.Enabled = false;
            else numericUpDownLetterDistance.Enabled = true;
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING) ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.CANDIDATING;
            //編集矩形再描画
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            // Kept in ItiRegistry.AutoValue. The operation is logged only when turned on, as in
            // the other handlers.
            ItiRegistry.AutoValue.IsFixCharNum = checkBoxFixCharNum.Checked;
            if (checkBoxFixCharNum.Checked) ItiApp.SetOpLogs(BelneTo.ItiEnumOpLog.TB_TEXT_fixed_number_of_characters_and_lines);

            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.CANDIDATING && !ItiApp.IsPreviewObjectPanel)
            {
                if (ItiApp.MainFrame.View.m_itiCreateOption != BelneTo.ItiEnumCreateOption.select)
                {
                    ItiApp.MainFrame.View.m_itiCreateOption = BelneTo.ItiEnumCreateOption.select;
                    ItiApp.MainFrame.UpdateToolStrip();
                    ItiApp.MainFrame.ToolBackground.Invalidate();
                }    
                else
                    ItiApp.MainFrame.TextEditor.Focus();
            }
        }

        #endregion

        #region 文字数・行数
        private void numericUpDownNumsPerRow_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            // Values of 1000 and above become 999, and a negative value wraps from 1000, so -1
            // gives 999. Assigning Value re-enters this handler. The inner call applies the value
            // in range, then this call applies it again.
            if (numericUpDownNumsPerRow.Value >= 1000) numericUpDownNumsPerRow.Value = 999;
            if (numericUpDownNumsPerRow.Value < 0) numericUpDownNumsPerRow.Value = 1000 + numericUpDownNumsPerRow.Value;

            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.NumPerRows = (int)numericUpDownNumsPerRow.Value;
                // While the text editor is open, it gets the new count as well so the text being
                // edited reflows at once.
                if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
                {
                    ItiApp.MainFrame.TextEditor.NumPerRows = (int)numericUpDownNumsPerRow.Value;
                    ItiApp.MainFrame.TextEditor.Focus();
                    ItiApp.MainFrame.TextEditor.Invalidate();
                }
                else
                {
                    pRect.NumPerRows = (int)numericUpDownNumsPerRow.Value;
                }
            }
            // The editor is left in CANDIDATING after the change.
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING) ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.CANDIDATING;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            // The value is kept in ItiRegistry.AutoValue along with the rects.
            ItiRegistry.AutoValue.DefaultNumPerRows = Convert.ToInt32(numericUpDownNumsPerRow.Value);
        }

        private void numericUpDownNumsOfRows_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (numericUpDownNumsOfRows.Value >= 1000) numericUpDownNumsOfRows.Value = 999;
            if (numericUpDownNumsPerRow.Value < 0) numericUpDownNumsOfRows.Value = 1000 + numericUpDownNumsOfRows.Value;

            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.NumOfRows = (int)numericUpDownNumsOfRows.Value;
                if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
                {
                    ItiApp.MainFrame.TextEditor.NumOfRows = (int)numericUpDownNumsOfRows.Value;
                    ItiApp.MainFrame.TextEditor.Focus();
                    ItiApp.MainFrame.TextEditor.Invalidate();
                }
                else
                {
                    pRect.NumOfRows = (int)numericUpDownNumsOfRows.Value;
                }
            }
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING) ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.CANDIDATING;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiRegistry.AutoValue.DefaultNumOfRows = Convert.ToInt32(numericUpDownNumsOfRows.Value);
        }
        #endregion

        #region 文頭文末文字
        private void checkBoxPreSuffix_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            // Turning pre/suffix on while counts are fixed needs confirmation. Any answer other
            // than Yes clears the box and leaves the rects unchanged.
            if (checkBoxFixCharNum.Selected && checkBoxPreSuffix.Selected)
            {
                if (MessageBox.Show(BelneTo.Properties.Resources.ConflictWithRowColStrict, System.Windows.Forms.Application.ProductName, MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    checkBoxPreSuffix.Selected = false;
                    return;
                }
            }
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
            }
            if (!ItiApp.IsPreviewObjectPanel) BelneTo.MainClasses.ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.UsePreSuffix = checkBoxPreSuffix.Selected;
            }
            //文頭文末文字をチェックしている場合文字数固定を無効にする
            if (checkBoxPreSuffix.Selected)
            {
                checkBoxFixCharNum.Checked = false;
            }
            else
            {
                checkBoxFixCharNum.Enabled = true;
            }

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateControls();
            if(checkBoxPreSuffix.Checked) ItiApp.SetOpLogs(BelneTo.ItiEnumOpLog.TB_TEXT_add_characters_to_the_beginning_and_end_of_sentences);
        }

        /// <summary>
        /// Shared by the prefix and suffix boxes and told apart by Name. TextChanged has already
        /// written every keystroke with no undo entry, so the text from focus time (strPrefx) is
        /// put back first, the undo snapshot is taken, and then the new text is applied again.
        /// Undoing thus returns to the text before editing. This runs only when the text changed
        /// while pre/suffix is on, and never in the preview panel.
        /// </summary>
        private void textBoxPrefix_LostFocus(object sender, EventArgs e)
        {            
            if (strPrefx != (sender as TextBox).Text && checkBoxPreSuffix.Checked)
            {
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
                    {
                        if ((sender as TextBox).Name == "textBoxSuffix") pRect.SuffixText = strPrefx;
                        else pRect.PrefixText = strPrefx;
                    }
                    BelneTo.MainClasses.ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                    foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
                    {
                        if ((sender as TextBox).Name == "textBoxSuffix") pRect.SuffixText = (sender as TextBox).Text;
                        else pRect.PrefixText = (sender as TextBox).Text;
                    }
                }
            }
            // Cleared on every focus loss, so a stale value never carries over to the next focus.
            strPrefx = "";
        }

        /// <summary>
        /// Records the text at focus time so LostFocus can tell whether it changed and can restore
        /// it for the undo snapshot.
        /// </summary>
        private void textBoxPrefix_GotFocus(object sender, EventArgs e)
        {            
            strPrefx = (sender as TextBox).Text;            
        }

        private void textBoxPrefix_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;

            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.PrefixText = textBoxPrefix.Text;
            }

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;

            // Focus and caret are put back at the end so typing continues after the redraw.
            textBoxPrefix.Focus();
            textBoxPrefix.Select(textBoxPrefix.Text.Length, 0);
        }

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

            textBoxSuffix.Focus();
            textBoxSuffix.Select(textBoxSuffix.Text.Length, 0);
        }
        #endregion

        #region 組版処理、文字を隠す
        private void checkBoxTypography_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (!ItiApp.IsPreviewObjectPanel) BelneTo.MainClasses.ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.TypographyUseState = checkBoxTypography.Selected;
                // An open editor gets the new state so its text is laid out again at once.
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
            ItiRegistry.AutoValue.PropTypographyUseState = checkBoxTypography.Checked;
            UpdateControls();
            if (checkBoxTypography.Checked) ItiApp.SetOpLogs(BelneTo.ItiEnumOpLog.TB_TEXT_use_line_break_processing);
        }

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

        private void textBoxHideChar_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.HideText = textBoxHideChar.Text;
            }

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }
        #endregion

        /// <summary>
        /// Showing the panel fills the font list and reloads the values, and hiding it runs the
        /// closing logic.
        /// </summary>
        public void VisibleChanged(bool bShow)
        {
            if (bShow)
            {
                ItiPrpRect_InitFontCombo();
                ItiPrpRect_Load(null, null);
            }
            else ItiPrpRect_FormClosing(null, null);
        }

        #endregion
        private void checkBoxUseSPDateFormat_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            // The before and after patterns are editable only while conversion is on.
            textBoxFormatBefore.Enabled = textBoxFormatAfter.Enabled = checkBoxUseSPDateFormat.Selected;
            foreach (BelneTo.Objects.ItiRect pRect in m_itiListRect)
            {
                pRect.SPDateFormat = checkBoxUseSPDateFormat.Selected;
                pRect.SPDateFormatBefore = textBoxFormatBefore.Text;
                pRect.SPDateFormatAfter = textBoxFormatAfter.Text;
                // Assigned to itself so the setter runs again after the format fields change.
                pRect.TableFieldIndex = pRect.TableFieldIndex;
            }

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            if (checkBoxUseSPDateFormat.Checked) ItiApp.SetOpLogs(BelneTo.ItiEnumOpLog.TB_TEXT_convert_date_format);
        }

        private void textBoxFormatBefore_TextChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
            }
            // Both patterns are written together, so a change in either box keeps the pair in
            // step.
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

        private void textBoxFormatAfter_TextChanged(object sender, EventArgs e)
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

        private void chk1Click_selectionChanged(object sender, EventArgs e)
        {
            ItiApp.MainFrame.text1ClickSelected(sender, chk1Click.Selected);
        }
        private void tabSet_selectionChanged(object sender, EventArgs e)
        {
            // Only a tab that becomes selected acts. Clearing the other tabs may raise their
            // handlers, which then do nothing, and exactly one panel stays visible.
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
                // The layout is recomputed after the visible panel changes.
                panelEx4Rect.PanelEx_SizeChanged(sender, e);
            }
        }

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
