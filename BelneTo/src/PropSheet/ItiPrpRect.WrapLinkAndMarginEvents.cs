/*
 * Event handlers for the rectangle property sheet that send checkbox and numeric changes either to
 * the in-place text editor, when it is editing, or to every ItiRect in m_itiListRect. Most
 * handlers return at once while IsLoading is set, and they raise IsLoading themselves around their
 * own control updates so those updates do not re-enter. In the object path they union each rect's
 * ClipRegion and invalidate that region on the workspace. Some settings are also stored in
 * ItiRegistry.AutoValue. The document is then marked modified and the tool strip refreshed, and
 * several handlers log an operation entry only when their box ends up checked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;
using BelneTo.Extension;
using BelneTo.Objects;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// 矩形プロパティシート
    /// </summary>
    internal partial class ItiPrpRect : Form, InterfaceObjectProperty
    {





        /// <summary>
        /// 矩形幅で自動改行
        /// </summary>
        private void checkBoxNoWrap_CheckedChanged(object sender, EventArgs e)
        {
            // Skip programmatic changes made while the sheet loads values, or they would be
            // written back into the objects.
            if (IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) {
                // The checkbox means "wrap at rectangle width", so NoWrap is stored as its
                // negation.
                ItiApp.MainFrame.TextEditor.NoWrap = !checkBoxNoWrap.Checked;
                // Typography is only offered while wrapping is on in editing mode.
                checkBoxTypography.Enabled = checkBoxNoWrap.Checked;
                if (!checkBoxTypography.Enabled) { IsLoading = true; IsLoading = false; }
            } else {
                // Records an undo step before the rects change, except while the preview object
                // panel is active.
                if (!ItiApp.IsPreviewObjectPanel) ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                Region region = new Region();
                foreach (ItiRect itiRect in m_itiListRect) {
                    itiRect.NoWrap = !checkBoxNoWrap.Checked;
                    region.Union(itiRect.ClipRegion());
                }
                // Typography is disabled in exactly one combination. With auto font size off,
                // wrapping checked and fixed character count off, Enabled is false; any other
                // combination gives true.
                checkBoxTypography.Enabled = !(!checkBoxFontSizeAuto.Checked && checkBoxNoWrap.Checked && !checkBoxFixCharNum.Checked);
                // When disabled, typography is deselected. IsLoading is lowered for that reset
                // only if the box was actually selected, and its earlier value is restored
                // afterwards.
                if (!checkBoxTypography.Enabled) { bool locKeep = IsLoading; IsLoading = !checkBoxTypography.Selected; checkBoxTypography.Selected = false; IsLoading = locKeep; }
                ItiApp.MainFrame.Workspace.Invalidate(region);
                ItiRegistry.AutoValue.NoWrap = !checkBoxNoWrap.Checked;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            // Logged only when wrapping is turned on, not when it is turned off.
            if (checkBoxNoWrap.Checked) ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_automatically_break_text);
        }

        /// <summary>
        /// 文字列出力背景有効
        /// </summary>
        private void checkBoxNoBackground_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            foreach (ItiRect itiRect in m_itiListRect) {
                // Only the print flag changes, so this handler does not invalidate the workspace.
                itiRect.m_bNoBackInPrint = checkBoxNoBackground.Checked;
            }
            ItiRegistry.AutoValue.NoBackInPrint = checkBoxNoBackground.Checked;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            if (checkBoxNoBackground.Checked) ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_do_not_print_backgrounds_where_text_objects_overlap);
        }

        /// <summary>
        /// フィールドとリンクする
        /// </summary>
        private void checkBoxLinkTable_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            // Table linking and fixed phrase cannot both be on. Answering No reverts the link box
            // and stops; Yes turns the fixed-phrase box off instead.
            if (checkBoxLinkTable.Checked && chkFixedPhrase.Checked) {
                if (MessageBox.Show("「固定リンク」機能とは同時に使用できません。\nこちらの機能を優先してよろしいですか？", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.No) {
                    checkBoxLinkTable.Checked = false; return; } 
                else { chkFixedPhrase.Checked = false; }
            }

            // Closes the editor so the link change applies to the objects rather than to text
            // being edited.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }			

            if (!checkBoxLinkTable.Checked) {
                if (comboBoxField.Items.Count > 0) {
                    //プロパティBAR表フィールド選択変更時に自動でフィールドリンクしないフラグ
                    bIsUserMouseClick = false;
                    // Returns the field combo to its first entry; the flag cleared just above
                    // keeps this from relinking a field.
                    comboBoxField.SelectedIndex = 0;
                }
                Region region = new Region();                
                foreach (ItiRect itiRect in m_itiListRect) {
                    // -1 marks the rect as not linked to any field.
                    itiRect.TableFieldIndex = -1;
                    region.Union(itiRect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
            } else {
                // Linking turns date formatting off, with IsLoading raised so the date-format
                // handler does not run.
                IsLoading = true;
                checkBoxUseDateFormat.Checked = false;
                comboBoxUseDateFormat.Enabled = false;
                IsLoading = false;

                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                    ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;

                //レイアウトシートが選択されていたら、
                if (ItiApp.MainFrame.GetSpread().ActiveSheet != null) {
                    ///Regionオブジェクトを構造体し、
                    ///且つ、初期化して、以下の処理を行う
                    Region region = new Region();

                    ///オブジェクトリストの最初から、最後まで
                    foreach (ItiRect itiRect in m_itiListRect) {
                        ///リンク先の表に行数を割り当てる
                        itiRect.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
                        // Clamps a negative active row to the first row; for example, an
                        // nActiveRowIdx of -1 gives 0.
                        if (itiRect.TableRowIndex < 0) itiRect.TableRowIndex = 0;
                        /// リンク先の表にフィールド数を割り当てる
                        itiRect.TableFieldIndex = comboBoxField.SelectedIndex + 1;
                        /// オブジェクトを囲む矩形オブジェクトの範囲を取得
                        region.Union(itiRect.ClipRegion());
                    }

                    /// 取得した矩形オブジェクトの範囲を無効化する
                    ItiApp.MainFrame.Workspace.Invalidate(region);
                }
            }

            // Guarded so an empty selection is never indexed; shows the first rect's font size.
            if (m_itiListRect.Count > 0) comboBoxFontSize.Text = Convert.ToString(m_itiListRect[0].fontSize);
            ItiApp.MainFrame.FormulaRefresh();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.RefreshObjectRectList();	//固定詳細非表示時の対策
            // Re-syncs the sheet's controls with the new link state.
            UpdateControls();

            if (checkBoxLinkTable.Checked) ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_associate_with_table_data);
        }

        /// <summary>
        /// 日付書式
        /// </summary>
        private void checkBoxUseDateFormat_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }
            Region region = new Region();
            if (!checkBoxUseDateFormat.Checked) {
                foreach (ItiRect itiRect in m_itiListRect) {
                    // An empty format string clears date formatting on each rect.
                    itiRect.DateTimeFormat = "";
                    region.Union(itiRect.ClipRegion());
                }
            } else {
                // The combo index points straight into ItiRect.ListDateTimeFormat, so both lists
                // must keep the same order.
                if (comboBoxUseDateFormat.SelectedIndex >= 0) {
                    foreach (ItiRect itiRect in m_itiListRect) {
                        itiRect.DateTimeFormat = ItiRect.ListDateTimeFormat[comboBoxUseDateFormat.SelectedIndex];
                        ////日付書式オリジナル書式変更
                        itiRect.DefaultDateFormatState = checkBoxUseDateFormatStyle.Selected;
                        // The controls are filled from each rect in turn, so with several rects
                        // the last rect's defaults stay shown.
                        txtUseDateFormatStyle.Text = itiRect.DefaultDateFormat;
                        ////日付シフトア変更
                        itiRect.DefaultShiftDateTimeState = checkBoxShiftDate.Selected;
                        numericUpDownShiftDate.Value = (decimal)itiRect.DefaultShiftDateTime;
                        //日付書式オリジナル書式変更
                        if (checkBoxUseDateFormatStyle.Selected) itiRect.DateTimeFormatStyle = txtUseDateFormatStyle.Text;
                        region.Union(itiRect.ClipRegion());
                    }
                } else {
                    // With no format chosen, the first entry is selected. The style handler is
                    // rerun if custom style is checked, and no rect is changed in this branch.
                    comboBoxUseDateFormat.SelectedIndex = 0;
                    if (checkBoxUseDateFormatStyle.Checked) checkBoxUseDateFormatStyle_CheckedChanged(this, e);
                }
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            // Reloads the sheet from the objects after the change.
            RestoreProperties();
            ItiApp.MainFrame.RefreshObjectRectList();
            // Refreshes the fixed-detail view only if it exists and its window handle has been
            // created.
            if (ItiApp.MainFrame.form_view_fixsub != null && ItiApp.MainFrame.form_view_fixsub.IsHandleCreated) ItiApp.MainFrame.form_view_fixsub.Restore();
            UpdateControls();
            ItiApp.MainFrame.Workspace.Invalidate(region);
            if (checkBoxUseDateFormat.Checked) ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_choose_a_date_format);
        }

        /// <summary>
        /// 半角の数値を全角に変換
        /// </summary>
        private void chk_Half_Fulll_Num_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            // The three radio options follow the checkbox, and full-width is selected again on
            // every toggle.
            rd_num_half.Enabled = rd_num_full.Enabled = rd_num_hanza.Enabled = chk_Half_Fulll_Num.Selected;
            rd_num_full.Checked = true;
            // Selected maps to FULL and deselected maps to NONE.
            makeNumToFullHalf(chk_Half_Fulll_Num.Selected ? CONVERT_HALF2FULL.FULL : CONVERT_HALF2FULL.NONE);

            if (chk_Half_Fulll_Num.Checked) ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_convert_half_width_and_full_width_numbers);
        }

        /// <summary>
        /// フォーム単位：文章の先頭と文末の空白を削除する
        /// </summary>
        private void chk_trim_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            // Trim is applied to every rect and the whole workspace is invalidated, not a union of
            // clip regions.
            foreach (ItiRect r in m_itiListRect)
                r.Trim = chk_trim.Selected;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            if (chk_trim.Checked) ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_remove_spaces_at_the_beginning_and_end_of_sentences);
        }


        /// <summary>
        /// 文字間隔
        /// </summary>
        public void numericUpDownLetterDistance_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            float nvalue = System.Convert.ToSingle(numericUpDownLetterDistance.Value);
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) {
                // The control value is converted with convertHResolution(..., false); the reverse
                // direction (true) is used further down to display a stored value.
                ItiApp.MainFrame.TextEditor.CharDistance = convertHResolution(nvalue, false);
                IsLoading = true;
                // Writes the value back with IsLoading raised so that this handler is not
                // re-entered.
                numericUpDownLetterDistance.Value = Convert.ToDecimal(nvalue);
                IsLoading = false;
            }
            else {
                Region region = new Region();
                foreach (ItiRect itiRect in m_itiListRect) {
                    itiRect.CharDistance = convertHResolution(nvalue, false);
                    region.Union(itiRect.ClipRegion());
                }
                IsLoading = true;
                //文字間隔を変更したときの座標がおかしくなる件を修正
                numericUpDownLetterDistance.Value = Convert.ToDecimal(convertHResolution(m_itiListRect[0].CharDistance, true));
                IsLoading = false;

                ItiApp.MainFrame.Workspace.Invalidate(region);
                // The unconverted control value is remembered, and only in the object path, not
                // while editing.
                ItiRegistry.AutoValue.CharDistance = nvalue;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        ///<summary>
        ///左マージン
        ///<summary>
        private void numLeft_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) {

                ItiEditBox ite = ItiApp.MainFrame.TextEditor;
                RectangleF margin = ite.GetMargin();
                // Only X holds the left margin; reading the margin first and setting it back keeps
                // the other three sides unchanged.
                margin.X = convertHResolution(Convert.ToSingle(numLeft.Value), false);
                ite.SetMargin(margin);
            }
            else {
                Region region = new Region();
                foreach (ItiRect itiRect in m_itiListRect) {
                    RectangleF margin = itiRect.GetMargin();
                    margin.X = convertHResolution(Convert.ToSingle(numLeft.Value), false);
                    itiRect.SetMargin(margin);
                    region.Union(itiRect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
            }
            // Unlike letter distance, the margin is saved to the registry and marks the document
            // modified in both editing and object paths.
            ItiRegistry.AutoValue.PaddingLeft = Convert.ToSingle(numLeft.Value);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }



        ///<summary>
        ///下マージン
        ///<summary>
        private void numBottom_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) {

                ItiEditBox ite = ItiApp.MainFrame.TextEditor;
                RectangleF margin = ite.GetMargin();
                // Height holds the bottom margin and uses the vertical conversion, unlike the left
                // margin's horizontal one.
                margin.Height = convertVResolution(Convert.ToSingle(numBottom.Value), false);
                ite.SetMargin(margin);
            }
            else {
                Region region = new Region();
                foreach (ItiRect itiRect in m_itiListRect) {
                    RectangleF margin = itiRect.GetMargin();
                    margin.Height = convertVResolution(Convert.ToSingle(numBottom.Value), false);
                    itiRect.SetMargin(margin);
                    region.Union(itiRect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(region);
            }
            ItiRegistry.AutoValue.PaddingBottom = Convert.ToSingle(numBottom.Value);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// When a numeric box loses focus with its text erased, its current Value is written back
        /// so it shows a number again.
        /// </summary>
        private void numRight_LostFocus(object sender, EventArgs e)
        {
            // Handles NumericUpDown and NumericUpDownEx; any other control is left blank.
            if (((Control)sender).Text == "") {
                if (sender is NumericUpDown)
                    ((Control)sender).Text = Convert.ToString((sender as NumericUpDown).Value);
                else if( sender is NumericUpDownEx)
                    ((Control)sender).Text = Convert.ToString((sender as NumericUpDownEx).Value);

            }
        }
    }
}
