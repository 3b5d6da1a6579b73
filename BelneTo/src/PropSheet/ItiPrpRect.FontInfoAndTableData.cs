/*
 * Applies edits made in the property sheet for selected rectangle and text objects: rotation
 * angle, text direction, number width conversion, date format, table field link, font name and
 * size, and alignment radio groups. Handlers return early while IsLoading is set, so controls
 * filled from object state do not write back into the objects. An edit goes to the text editor's
 * selection when the editor is in EDITING state; otherwise it goes to every object in
 * m_itiListRect. In that case the union of their clip regions is invalidated, the document is
 * marked modified, and most handlers also take an undo snapshot first. fPrevFontSize and
 * strFontName hold the last accepted values, which are restored when typed input is rejected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Itipro.dialogs;
using Itipro.@extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;

namespace BelneTo.PropSheet {
    internal partial class ItiPrpRect : Form, InterfaceObjectProperty {
        // 全般に関する処理------------------------------------------------------------------------
        public void num_curl_ValueChanged(object sender, EventArgs e) {
            // Skips work while the sheet is being filled from object state, so loading a value
            // does not rotate the objects again.
            if (IsLoading)
                return;
            // Brings the angle into the range 0 to under 360 with a single step of 360, for
            // example 370 becomes 10 and -30 becomes 330.
            if (num_curl.Value >= 360.0M)
                num_curl.Value -= 360.0M;
            if (num_curl.Value < 0.0M)
                num_curl.Value = 360.0M + num_curl.Value;
            ItiRect itiRect;
            foreach (ItiDrawObject itiObject in m_itiListRect) {
                itiRect = (ItiRect)itiObject;
                // Every selected object receives the same angle, converted from decimal to float.
                itiRect.Curl = Convert.ToSingle(num_curl.Value);
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            // The flag is set before RefreshProperty runs, so the refresh sees that the rotation
            // came from this numeric control.
            ItiApp.MainFrame.m_bItiRectIsRotatingByAngleNumeric = true;
            ItiApp.MainFrame.RefreshProperty();
            ItiApp.MainFrame.UpdateSaveBtn(true);
            // Focus is handed back to the numeric control after the refresh, so the user can keep
            // typing or stepping the angle.
            num_curl.Focus();
        }
        //文字表示の方向指定----------------------------------------
        private void radioButtonFontDirectVertical_Click(object sender, EventArgs e) {
            if (IsLoading)
                return;

            // The click forces the vertical button on and clears the normal button, so the pair
            // never ends up in the same state.
            radioButtonFontDirectVertical.Checked = true;
            if (radioButtonFontDirectNormal.Checked == radioButtonFontDirectVertical.Checked)
                radioButtonFontDirectNormal.Checked = !radioButtonFontDirectVertical.Checked;
            // While text is being edited, only the editor's direction changes: the objects, the
            // undo list and the stored default are left untouched.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) {
                ItiApp.MainFrame.TextEditor.Vertical = radioButtonFontDirectVertical.Checked;
            } else {
                // The undo snapshot is taken before the objects change, so undo restores the
                // earlier direction; the preview panel takes no snapshot.
                if (!ItiApp.IsPreviewObjectPanel)
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);

                var dirtyRegion = new Region();
                foreach (var vItiObject in m_itiListRect) {
                    vItiObject.Vertical = radioButtonFontDirectVertical.Checked;
                    dirtyRegion.Union(vItiObject.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(dirtyRegion);
                // The chosen direction is stored as the default that the registry keeps for later
                // text.
                ItiRegistry.AutoValue.StringVertical = radioButtonFontDirectVertical.Checked;
                ItiApp.MainFrame._iti6document.IsModified = true;

                // property windowをupdateする
                RestoreProperties();

                ItiApp.MainFrame.UpdateToolStrip();
            }

            // The operation is logged in both branches, whether the editor was active or not.
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_vertical_or_horizontal);
        }


        /// <summary>
        /// Shared by the three number-width radio buttons, which are kept mutually exclusive by
        /// hand: only the sender, when it becomes checked, clears the other two.
        /// </summary>
        private void rd_num_full_CheckedChanged(object sender, EventArgs e) {
            if (IsLoading)
                return;

            if (sender == rd_num_full && rd_num_full.Checked) {
                rd_num_half.Checked = false; rd_num_hanza.Checked = false;
            }
            if (sender == rd_num_half && rd_num_half.Checked) {
                rd_num_full.Checked = false; rd_num_hanza.Checked = false;
            }
            if (sender == rd_num_hanza && rd_num_hanza.Checked) {
                rd_num_full.Checked = false; rd_num_half.Checked = false;
            }

            // A disabled sender stops here, after the exclusion step has run, so no conversion is
            // applied.
            if (sender == rd_num_half && !rd_num_half.Enabled)
                return;
            if (sender == rd_num_full && !rd_num_full.Enabled)
                return;
            if (sender == rd_num_hanza && !rd_num_hanza.Enabled)
                return;

            // Full wins over half, and HANZA is the fallback, so a state with no button checked
            // also converts as HANZA.
            makeNumToFullHalf(rd_num_full.Checked ? CONVERT_HALF2FULL.FULL : (rd_num_half.Checked ? CONVERT_HALF2FULL.HALF : CONVERT_HALF2FULL.HANZA));
        }



        private void comboBoxUseDateFormat_SelectedIndexChanged(Object sender, EventArgs e) {
            if (IsLoading)
                return;

            // An open edit is closed first, so the new format applies to whole objects and not to
            // an editor selection.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }
            // SelectedIndex is -1 when nothing is chosen, and then nothing changes; otherwise the
            // index picks the entry at the same position in ItiRect.ListDateTimeFormat, so the
            // combo items and that list must stay in the same order.
            if (comboBoxUseDateFormat.SelectedIndex >= 0) {
                checkBoxUseDateFormat.Selected = true;
                var dirtyRegion = new Region();
                foreach (var vItiObject in m_itiListRect) {
                    vItiObject.DateTimeFormat = ItiRect.ListDateTimeFormat[comboBoxUseDateFormat.SelectedIndex];
                    dirtyRegion.Union(vItiObject.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(dirtyRegion);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        private void comboBoxField_SelectedIndexChanged(Object sender, EventArgs e) {
            if (IsLoading)
                return;

            // Acts only after a user key press or committed selection has set bIsUserMouseClick;
            // clearing the flag here means each user action applies the field once.
            if (!bIsUserMouseClick)
                return;
            bIsUserMouseClick = false;
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }
            var dirtyRegion = new Region();
            foreach (var vItiObject in m_itiListRect) {
                // The row comes from the main frame's active row; a negative value such as -1 (no
                // active row) is clamped to row 0.
                vItiObject.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
                if (vItiObject.TableRowIndex < 0)
                    vItiObject.TableRowIndex = 0;
                // The combo lists sheet columns starting at column 1 (LoadTableData skips column
                // 0), so combo index 0 maps to field 1.
                vItiObject.TableFieldIndex = comboBoxField.SelectedIndex + 1;
                dirtyRegion.Union(vItiObject.ClipRegion());
            }
            ItiApp.MainFrame.Workspace.Invalidate(dirtyRegion);
        }

        private void comboBoxFontName_GotFocus(Object sender, EventArgs e) {
            // Remembers the font name shown on entry, so an invalid name typed later can be
            // reverted.
            strFontName = comboBoxFontName.Text;
        }
        private void comboBoxFontName_LostFocus(Object sender, EventArgs e) {
            // Text that matches no list item is replaced by the name remembered on entry.
            if (!comboBoxFontName.Items.Contains(comboBoxFontName.Text))
                comboBoxFontName.Text = strFontName;
        }
        private void comboBoxFontName_KeyDown(Object sender, KeyEventArgs e) {
            bIsUserMouseClick = true;
            // Return applies the typed name in the same way as a list selection.
            if (e.KeyCode == Keys.Return)
                comboBoxFontName_SelectedIndexChanged(sender, e);
        }
        private void comboBoxFontName_SelectionChangeCommitted(object sender, EventArgs e) {
            bIsUserMouseClick = true;
            // Mono raises SelectedIndexChanged before this event: a choice not taken there is
            // applied when this event is over (where it came first, it is taken already).
            comboBoxFontName.BeginInvoke((MethodInvoker)delegate { comboBoxFontName_SelectedIndexChanged(sender, e); });
        }
        private void comboBoxFontSize_KeyDown(object sender, KeyEventArgs e) {
            bIsUserMouseClick = true;
            if (e.KeyCode == Keys.Return) {
                // Return applies the typed size, with a message if it is out of range.
                setComboBoxFontSize(0, true);
            }
        }
        private void comboBoxFontSize_GotFocus(object sender, EventArgs e) {
            // The first selected object's size is the fallback for invalid input, so m_itiListRect
            // must not be empty when this runs.
            fPrevFontSize = m_itiListRect[0].fontSize;
        }
        private void comboBoxFontSize_LostFocus(object sender, EventArgs e) {
            // Leaving the box also applies whatever size was typed.
            setComboBoxFontSize(0, true);
        }
        private void comboBoxFontSize_SelectionChangeCommitted(object sender, EventArgs e) {
            bIsUserMouseClick = true;
            // As for the font name.
            comboBoxFontSize.BeginInvoke((MethodInvoker)delegate { comboBoxFontSize_SelectedIndexChanged(sender, e); });
        }
        public void txt_name_TextChanged(Object sender, EventArgs e) {

        }
        public void txt_name_GotFocus(Object sender, EventArgs e) {
            // Remembers the name in the fixed-phrase form, so a rejected rename can be rolled
            // back.
            if (ItiApp.MainFrame.form_view_fixsub != null)
                strTxtName = ItiApp.MainFrame.form_view_fixsub.txt_name.Text;
        }
        public void txt_name_LostFocus(Object sender, EventArgs e) {
            if (ItiApp.MainFrame == null || ItiApp.MainFrame.Document == null)
                return;
            if (ItiApp.MainFrame.form_view_fixsub == null) {
                return;
            }
            // The document decides whether the first selected object may take the new name; if it
            // may not, the remembered text is put back.
            bool bChanged = ItiApp.MainFrame.Document.IsNameChangable(m_itiListRect[0], ItiApp.MainFrame.form_view_fixsub.txt_name.Text);
            if (!bChanged)
                ItiApp.MainFrame.form_view_fixsub.txt_name.Text = strTxtName;
        }
        private void dtformathelp_Click(object sender, EventArgs e) {
            try {
                // Opens the PDF stored next to the executable; a failure is only written to the
                // log file and is not shown to the user.
                Help.ShowHelp(this, Application.StartupPath + "\\date_configulation.pdf", HelpNavigator.TableOfContents);
            } catch (Exception ex) {
                ItiApp.WriteBJYLogFile(ex.Message);
            }
        }
        private void btnFontSizeIncrease_MouseDown(Object sender, MouseEventArgs e) {
            // Both size buttons share this handler: the decrease button sets a step of -0.5 and
            // the other sets +0.5. The step is held in fIncrement while tmTickValue runs.
            if ((TransButton)sender == btnFontSizeDecrease) {
                fIncrement = -0.5f;
            } else {
                fIncrement = 0.5f;
            }
            tmTickValue.Enabled = true;
        }
        private void btnFontSizeIncrease_MouseUp(Object sender, MouseEventArgs e) {
            // Releasing the button zeroes the step and stops the timer.
            fIncrement = 0;
            tmTickValue.Enabled = false;
        }
        private ItiTextAlignment GetAlignVertical() {
            // The vertical group reuses the horizontal enum, so bottom maps to right and top maps
            // to left; SetAlignVertical uses the same mapping, and the two must change together.
            if (rd_v_bottom.Checked)
                return ItiTextAlignment.right;
            else if (rd_v_top.Checked)
                return ItiTextAlignment.left;
            else if (rd_v_center.Checked)
                return ItiTextAlignment.centre;
            else if (rd_v_justify.Checked)
                return ItiTextAlignment.justify;
            else
                return ItiTextAlignment.none;
        }
        private ItiTextAlignment GetAlignHorizonal() {
            if (rd_h_right.Checked)
                return ItiTextAlignment.right;
            else if (rd_h_left.Checked)
                return ItiTextAlignment.left;
            else if (rd_h_center.Checked)
                return ItiTextAlignment.centre;
            else if (rd_h_justify.Checked)
                return ItiTextAlignment.justify;
            else
                return ItiTextAlignment.none;
        }
        /// <summary>
        /// Returns null instead of an empty list when there is no main frame or no ItiRect among
        /// the selection, so callers must check for null; selected objects of other types are
        /// skipped.
        /// </summary>
        private List<ItiRect> GetSelectedObjects() {
            MainFrame vFrame = ItiApp.MainFrame;
            if (vFrame == null)
                return null;
            List<ItiRect> vItiRectList = new List<ItiRect>();
            foreach (ItiDrawObject vItiObject in vFrame.View.SelctedObjectAll) {
                if (vItiObject is ItiRect)
                    vItiRectList.Add(vItiObject as ItiRect);
            }
            if (vItiRectList.Count < 1)
                return null;
            return vItiRectList;
        }
        private void LoadFontInfo() {
            ItiEditBox vEdit = ItiApp.MainFrame.TextEditor;
            IsLoading = true;
            // Reads fonts only from an active edit; otherwise the controls keep their values.
            // IsLoading is set above and is not reset in this method.
            if (vEdit.Visible && vEdit.State == EDITOR_STATE.EDITING) {
                try {
                    // Entries 3 to 6 of the result drive bold, italic, underline and strike: a
                    // negative value or a value above zero ticks the box, and zero clears it.
                    int[] ret = vEdit.IsSameFontFormat();
                    if (ret[3] < 0)
                        checkBoxFontBold.Selected = true;
                    else
                        checkBoxFontBold.Selected = ret[3] > 0 ? true : false;
                    if (ret[4] < 0)
                        checkBoxFontItalic.Selected = true;
                    else
                        checkBoxFontItalic.Selected = ret[4] > 0 ? true : false;
                    if (ret[5] < 0)
                        checkBoxFontUnderline.Selected = true;
                    else
                        checkBoxFontUnderline.Selected = ret[5] > 0 ? true : false;
                    if (ret[6] < 0)
                        checkBoxFontStrike.Selected = true;
                    else
                        checkBoxFontStrike.Selected = ret[6] > 0 ? true : false;
                    comboBoxFontName.Text = vEdit.GetSelectionFontName();
                    float fFontSize = vEdit.GetSelectionFontSize();
                    // A size of zero or less leaves the size box empty.
                    if (fFontSize > 0)
                        comboBoxFontSize.Text = Convert.ToString(fFontSize);
                    else
                        comboBoxFontSize.Text = "";
                    labelFontColor.BackColor = vEdit.GetSelectionFontColor();
                }
                catch (Exception ex) {
                    // Any failure while reading the selection is only logged, and the controls
                    // keep whatever was already set.
                    ItiApp.WriteBJYLogFile(ex.ToString());
                }
            }
        }


        private void LoadTableData() {
            FpSpread spread = ItiApp.MainFrame.GetSpread();
            // Table links are allowed only when a spread exists and has exactly one sheet;
            // otherwise the link controls are disabled and cleared.
            if (spread == null || spread.Sheets.Count != 1) {
                checkBoxLinkTable.Enabled = false;
                chkFixedPhrase.Enabled = false;
                if (!checkBoxLinkTable.Enabled || !chkFixedPhrase.Enabled) {
                    // Saves IsLoading. Each checkbox is then cleared with IsLoading false only if
                    // it was ticked, so only a real change reaches its handler; the saved value is
                    // restored afterwards.
                    bool bIsReload = IsLoading;

                    //呼出しがない時はLoadしてるので挙動が不安定
                    IsLoading = checkBoxLinkTable.Selected ? false : true;
                    checkBoxLinkTable.Selected = false;

                    IsLoading = chkFixedPhrase.Selected ? false : true;
                    chkFixedPhrase.Selected = false;

                    IsLoading = bIsReload;
                }
                comboBoxField.Enabled = false;
                cmbTableCol.Enabled = false;
                cmbTableRow.Enabled = false;
            } else {
                checkBoxLinkTable.Enabled = true;
                chkFixedPhrase.Enabled = true;
                // The lists are rebuilt only when the item count differs from the column count
                // minus the skipped column 0; labels that change while the count stays the same
                // are not reloaded.
                if (spread.Sheets[0].ColumnCount - 1 != comboBoxField.Items.Count) {
                    comboBoxField.Items.Clear();
                    cmbTableCol.Items.Clear();

                    string vStrTemp = "";
                    for (int i = 1; i < spread.Sheets[0].ColumnCount; i++) {
                        vStrTemp = spread.Sheets[0].Columns[i].Label;
                        // An empty column label falls back to the first column-header cell of that
                        // column.
                        if (vStrTemp.Length < 1) {
                            vStrTemp =
                                (string)spread.Sheets[0].ColumnHeader.Cells[0, i].Value;
                        }
                        comboBoxField.Items.Add(vStrTemp);
                        cmbTableCol.Items.Add(vStrTemp);
                    }
                }

                if (spread.Sheets[0].RowCount != cmbTableRow.Items.Count) {
                    cmbTableRow.Items.Clear();

                    string vStr = "";
                    for (int i = 0; i < spread.Sheets[0].RowCount; i++) {
                        vStr = spread.Sheets[0].Rows[i].Label;
                        // An empty row label falls back to the row index as text, for example row
                        // 3 shows "3".
                        if (vStr.Length < 1) {
                            vStr = "" + i;
                        }
                        cmbTableRow.Items.Add(vStr);
                    }
                }
            }
        }
        private void SetAlignVertical(ItiTextAlignment itiTextAlignment) {
            // IsLoading keeps the radio changes from reaching the handlers, and it is left false
            // afterwards, whatever it was before.
            IsLoading = true;
            rd_v_bottom.Checked = (itiTextAlignment == ItiTextAlignment.right);
            rd_v_top.Checked = (itiTextAlignment == ItiTextAlignment.left);
            rd_v_center.Checked = (itiTextAlignment == ItiTextAlignment.centre);
            rd_v_justify.Checked = (itiTextAlignment == ItiTextAlignment.justify);
            IsLoading = false;
        }
        private void SetAlignHorizonal(ItiTextAlignment itiTextAlignment) {
            IsLoading = true;
            rd_h_right.Checked = (itiTextAlignment == ItiTextAlignment.right);
            rd_h_left.Checked = (itiTextAlignment == ItiTextAlignment.left);
            rd_h_center.Checked = (itiTextAlignment == ItiTextAlignment.centre);
            rd_h_justify.Checked = (itiTextAlignment == ItiTextAlignment.justify);
            IsLoading = false;
        }
        private void setComboBoxFontSize(float fIncAmount, bool bMessage) {
            // The guard also blocks re-entry, because IsLoading is set for the whole method,
            // including when the size box text is rewritten at the end.
            if (IsLoading)
                return;
            IsLoading = true;
            float fFontSize = fPrevFontSize;
            try {
                // Adds the step to the typed size and rounds it with Math.Round, which rounds
                // halves to even: 13 + 0.5 gives 14, while 12 + 0.5 gives 12.
                fFontSize = Convert.ToSingle(Math.Round(Convert.ToDouble(Convert.ToSingle(comboBoxFontSize.Text) + fIncAmount)));
                // Valid sizes run from 1 to below 1000; larger values become 999 and smaller ones
                // become 1, with a message only when bMessage is set.
                if (fFontSize < 1f || fFontSize >= 1000f) {
                    if (bMessage) {
                        MessageBox.Show(Resources.InvalidFontSizeRange, Application.ProductName);
                    }
                    fFontSize = fFontSize >= 1000f ? 999f : 1f;
                }
                fPrevFontSize = fFontSize;
            } catch (FormatException vEx) {
                string vStr = vEx.Message;
                MessageBox.Show(Resources.InvalidNumberValue, Application.ProductName);
                fFontSize = fPrevFontSize;
            } catch (Exception e) {
                string vStr1 = e.Message;
                MessageBox.Show(e.Message, Application.ProductName);
                fFontSize = fPrevFontSize;
            }
            // During an edit, the size goes to the editor selection, and the edited rectangle's
            // stored text is rebuilt from the first font of the editor.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) {
                ItiApp.MainFrame.TextEditor.SetSelectionFontSize(fFontSize);
                if (ItiApp.MainFrame.TextEditor.m_itiRect != null) {
                    ItiEditBox vEdit = ItiApp.MainFrame.TextEditor;
                    vEdit.m_itiRect.UpdateUserText(vEdit.GetFirstFontSize(), vEdit.GetFirstFontStyle(), vEdit.GetFirstFontName(), vEdit.GetFirstFontColor());
                }
            } else {
                // Otherwise, after an undo snapshot, every object's size is set and its text is
                // rebuilt from its first font, and the size becomes the stored default.
                if (!ItiApp.IsPreviewObjectPanel)
                    ItiUndoRedoAction.Add(ItiApp.MainFrame.Document);
                var dirtyRegion = new Region();
                foreach (var vItiObject in m_itiListRect) {
                    vItiObject.fontSize = fFontSize;
                    vItiObject.UpdateUserText(vItiObject.GetFirstFontSize(), vItiObject.GetFirstFontStyle(), vItiObject.GetFirstFontName(), vItiObject.GetFirstFontColor());
                    dirtyRegion.Union(vItiObject.ClipRegion());
                }
                ItiRegistry.AutoValue.FontSize = fFontSize;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                ItiApp.MainFrame.Workspace.Invalidate(dirtyRegion);
            }
            // The box always ends up showing the size that was applied, so rejected input is
            // replaced on screen.
            comboBoxFontSize.Text = Convert.ToString(fFontSize);
            IsLoading = false;
        }
        public void EnableTransparencyCtrl(bool bIsEnable) {
            // The numeric box and the track bar for transparency are enabled or disabled together.
            num_clarity.Enabled = bIsEnable;
            track_clarity.Enabled = bIsEnable;
        }
    }
}
