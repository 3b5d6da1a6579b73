/*
 * Handlers for the text-object menu panel (controlMenuForTextObj) on the main form, plus code that
 * shows the object list and the property sheet. Most handlers read a control on the menu panel and
 * apply the value in one of two ways: to the text editor's selection while it is editing, or to
 * every ItiRect in m_prpRect.m_itiListRect. In the second case they union each rect's clip region
 * so only that area is repainted. They then mark the document modified and copy the value back to
 * the matching control on m_prpRect, so the two panels stay in step. The shared IsLoading flag
 * stops those write-backs from re-entering the handlers. RefreshProperty works out the
 * property-sheet type common to the whole selection and shows only that sheet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.Extension.ItiCollapsePanel;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region イベントハンドラ
        private void txt_name_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter commits the name through the same check that runs when the box loses focus.
        /// </summary>
        private void txt_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txt_name_LostFocus(sender, e);
            }
        }

        private void txt_name_GotFocus(object sender, EventArgs e)
        {
            //現在の名称を保存しておき
            if (IsLoading) return;

            // The name held here is what the box is rolled back to when the new name is refused
            // below.
            strOldTxtName = controlMenuForTextObj.txt_name.Text;
        }

        private void txt_name_LostFocus(object sender, EventArgs e)
        {
            //コントロールの値が、現在値から変わっていたら変更する

            //パネルの項目をクリックしてフォーカスを離す事がある。
            //そのため、LostFocusにてクリック処理をして良いか。
            if (IsLoading) return;
            // The name is checked against the first selected rect only.
            if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
            {
                // IsLoading is raised during the check, so a LostFocus that fires again while the
                // document is being queried returns at the test above.
                IsLoading = true;
                bool bNameChangeResult = ItiApp.MainFrame.Document.IsNameChangable(
                    m_prpRect.m_itiListRect[0], controlMenuForTextObj.txt_name.Text);
                IsLoading = false;
                // On refusal both name boxes get the old text back and the caret is placed at its
                // end with no selection; on success the fixed sub-tab box takes the new name.
                if (!bNameChangeResult)
                {
                    if (form_view_fixsub != null) form_view_fixsub.txt_name.Text = strOldTxtName; 
                    controlMenuForTextObj.txt_name.Text = strOldTxtName;
                    controlMenuForTextObj.txt_name.SelectionLength = 0;
                    controlMenuForTextObj.txt_name.SelectionStart = strOldTxtName.Length;
                }
                else
                {
                    if (form_view_fixsub != null) form_view_fixsub.txt_name.Text = controlMenuForTextObj.txt_name.Text;
                }
            }
        }

        private void comboBoxFontName_GotFocus(object sender, EventArgs e)
        {
            // Saved so that leaving the box empty can restore it in the LostFocus handler.
            strFontName = controlMenuForTextObj.comboBoxFontName.Text;
        }

        private void comboBoxFontName_LostFocus(object sender, EventArgs e)
        {
            // Only an emptied box is restored; any other text typed in is left as it is.
            if (controlMenuForTextObj.comboBoxFontName.Text == "" && strFontName != "")
            {
                controlMenuForTextObj.comboBoxFontName.Text = strFontName;
            }
        }

        private void comboBoxFontName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is set only by the Enter key and by SelectionChangeCommitted. It is cleared
            // as soon as it is read, so for one commit exactly one call applies the font and any
            // later call returns here.
            if (this.bIsUserMouseClick == false) return;
            this.bIsUserMouseClick = false;
            try
            {
                string strFontName = controlMenuForTextObj.comboBoxFontName.Text;
                // Nothing is applied when the text is empty or nothing is selected. The
                // finally-free return still leaves the flag cleared.
                if (strFontName == "" || m_prpRect.m_itiListRect.Count == 0) return;

                // While editing, the font becomes the editor's current font and is also applied to
                // the selected characters; otherwise it goes to every selected rect as a whole.
                if (TextEditor.State == EDITOR_STATE.EDITING)
                {
                    this.TextEditor.SetFontName(strFontName);
                    this.TextEditor.SetSelectionFontName(strFontName);
                }
                else
                {
                    if (!ItiApp.IsPreviewObjectPanel)
                        ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
                    Region res = new Region();
                    foreach (ItiRect itirect in m_prpRect.m_itiListRect)
                    {
                        itirect.fontName = strFontName;
                        res.Union(itirect.ClipRegion());
                    }
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                    this.Workspace.Invalidate(res);
                }
                // Both paths end by storing the name in ItiRegistry.AutoValue and mirroring it on
                // the property sheet's font box.
                ItiRegistry.AutoValue.FontName = strFontName;
                m_prpRect.comboBoxFontName.Text= strFontName;
            }

            catch (Exception e1)
            {
                ItiApp.WriteBJYLogFile(e1.ToString());
            }

        }



        private void comboBoxFontName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string strFontName = controlMenuForTextObj.comboBoxFontName.Text;
                // Items.IndexOf compares the whole string, so a partial or differently cased name
                // is refused with a message instead of being applied.
                if (controlMenuForTextObj.comboBoxFontName.Items.IndexOf(strFontName) < 0)
                {
                    MessageBox.Show(Properties.Resources.InvalidFontName, Application.ProductName);
                }
                else
                {
                    // Sets the flag the SelectedIndexChanged handler consumes, so the typed name
                    // is applied as if picked with the mouse.
                    this.bIsUserMouseClick = true;
                    comboBoxFontName_SelectedIndexChanged(sender, e);
                }
            }
        }

        private void comboBoxFontName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.bIsUserMouseClick = true;
            // Mono raises SelectedIndexChanged before this event: a choice not taken there is
            // applied when this event is over (where it came first, it is taken already).
            controlMenuForTextObj.comboBoxFontName.BeginInvoke((MethodInvoker)delegate { comboBoxFontName_SelectedIndexChanged(sender, e); });
        }

        private void comboBoxFontSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // An increment of 0 means the typed value is read and applied unchanged, apart
                // from rounding and range limits.
                setComboBoxFontSize(0f, true);
            }
        }

        /// <summary>
        /// フォーカスを得た時
        /// </summary>
        private void comboBoxFontSize_GotFocus(object sender, EventArgs e)
        {
            // Remembered so that unparsable text falls back to the size the first selected rect
            // had when the box got focus.
            fPrevFontSize = m_prpRect.m_itiListRect[0].fontSize;
        }

        private void comboBoxFontSize_LostFocus(object sender, EventArgs e)
        {
            // Leaving the box applies whatever was typed, with messages shown for bad input.
            setComboBoxFontSize(0f, true);
        }

        private void comboBoxFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns while setComboBoxFontSize is writing the box's text back, which stops the
            // change from applying itself again.
            if (IsLoading) return;

            IsLoading = false; //値を設定し直すので無効にしないと再帰する
            setComboBoxFontSize(0f, true);
        }

        private void setComboBoxFontSize(float fIncAmount, bool bMessage)
        {
            // IsLoading is held from here to the end so the Text assignments below do not re-run
            // this method through the SelectedIndexChanged handler.
            if (IsLoading) return;
            IsLoading = true;

            // Starts from the previous size so both catch paths re-apply it instead of a bad
            // value.
            float size = fPrevFontSize;

            try
            {
                // The typed number plus the increment is rounded to a whole size with Math.Round's
                // default to-even rule. For example "12.6" gives 13, "12.5" gives 12, and "10"
                // with an increment of 1.5 gives 11.5, which rounds to 12.
                size = (float)(Math.Round((double)(Convert.ToSingle(controlMenuForTextObj.comboBoxFontSize.Text) + fIncAmount)));

                // The accepted range is 1 to 999. For example "1200" becomes 999 and "0.4" rounds
                // to 0 and becomes 1; the message appears only when bMessage is true.
                if (size < 1 || size >= 1000)
                {
                    if (bMessage)
                    {
                        MessageBox.Show(Properties.Resources.InvalidFontSizeRange, Application.ProductName);
                    }
                    size = (size < 1) ? 1 : 999;
                }

                // Only a parsed and clamped size becomes the new fallback.
                fPrevFontSize = size;
            }
            catch (FormatException)
            {
                MessageBox.Show(Properties.Resources.InvalidNumberValue, Application.ProductName);
                size = fPrevFontSize;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName);
                size = fPrevFontSize;
            }

            // When editing, the size goes to the selected characters. The rect's user text is then
            // rebuilt from the editor's first-run font attributes.
            if (TextEditor.State == EDITOR_STATE.EDITING)
            {
                TextEditor.SetSelectionFontSize(size);
                if (this.TextEditor.m_itiRect != null)
                {
                    ItiEditBox editbox = this.TextEditor;
                    editbox.m_itiRect.UpdateUserText(editbox.GetFirstFontSize(), editbox.GetFirstFontStyle(), editbox.GetFirstFontName(), editbox.GetFirstFontColor());
                }
            }
            else
            {
                // Otherwise each selected rect gets the size, its user text is rebuilt from its
                // own first-run attributes, and the union of their regions is repainted once.
                if (!ItiApp.IsPreviewObjectPanel)
                    ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
                //文字サイズ間の表示処理の高速化
                Region res = new Region();
                foreach (ItiRect itirect in m_prpRect.m_itiListRect)
                {
                    itirect.fontSize = size;
                    itirect.UpdateUserText(itirect.GetFirstFontSize(), itirect.GetFirstFontStyle(), itirect.GetFirstFontName(), itirect.GetFirstFontColor());
                    res.Union(itirect.ClipRegion());
                }
                ItiRegistry.AutoValue.FontSize = size;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                this.Workspace.Invalidate(res);
            }

            //リスナーへの通知や他のコントロールへの反映
            controlMenuForTextObj.comboBoxFontSize.Text = Convert.ToString(size);
            // The final size, clamped or restored, is written to both panels' boxes, so the user
            // sees what was actually applied.
            m_prpRect.comboBoxFontSize.Text = Convert.ToString(size);

            IsLoading = false;
        }

        private void checkBoxFontSizeAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            // Both boxes already agreeing means the change has nothing new to apply, which ends
            // the echo when one box is set from the other.
            if (m_prpRect.checkBoxFontSizeAuto.Checked != controlMenuForTextObj.checkBoxFontSizeAuto.Checked)
            {
                m_prpRect.checkBoxFontSizeAuto.Checked = controlMenuForTextObj.checkBoxFontSizeAuto.Checked;
            }
            else
                return;

            // While editing, the auto-size flag goes to the editor. When auto-size is turned off,
            // both size boxes show the selection's current font size.
            if (TextEditor.State == EDITOR_STATE.EDITING)
            {
                TextEditor.FontAutoSize = m_prpRect.checkBoxFontSizeAuto.Checked;
                TextEditor.Focus();
                TextEditor.Invalidate();
                if (m_prpRect.checkBoxFontSizeAuto.Checked == false)
                {
                    m_prpRect.comboBoxFontSize.Text = Convert.ToString(TextEditor.GetSelectionFontSize());
                    controlMenuForTextObj.comboBoxFontSize.Text = m_prpRect.comboBoxFontSize.Text;
                }
            }
            else
            {
                // Not editing: an undo step is recorded unless the preview panel is active, and
                // then the flag is set on every selected rect.
                if (!ItiApp.IsPreviewObjectPanel)
                {
                    ItiApp.MainFrame.ItiUndoRedoActionAdd();
                }
                //文字サイズ間の表示処理の高速化
                Region res = new Region();
                foreach (ItiRect itirect in m_prpRect.m_itiListRect)
                {
                    itirect.FontAutoSize = m_prpRect.checkBoxFontSizeAuto.Checked;
                    res.Union(itirect.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(res);
                ItiRegistry.AutoValue.FontAutoSize = m_prpRect.checkBoxFontSizeAuto.Checked;
                // The first rect's size may differ now that auto-size changed, so it is shown in
                // both boxes with IsLoading raised to keep the size handler from re-applying it.
                IsLoading = true;
                m_prpRect.comboBoxFontSize.Text = m_prpRect.m_itiListRect[0].fontSize.ToString();
                controlMenuForTextObj.comboBoxFontSize.Text = m_prpRect.comboBoxFontSize.Text;
                IsLoading = false;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            // With auto-size on, no-wrap and the increase and decrease buttons are disabled. The
            // menu's size box copies the Enabled state that UpdateControls gives the property
            // sheet's box.
            m_prpRect.checkBoxNoWrap.Enabled = !m_prpRect.checkBoxFontSizeAuto.Checked;
            m_prpRect.btnFontSizeIncrease.Enabled = !m_prpRect.checkBoxFontSizeAuto.Checked;
            m_prpRect.btnFontSizeDecrease.Enabled = !m_prpRect.checkBoxFontSizeAuto.Checked;
            m_prpRect.UpdateControls();
            controlMenuForTextObj.comboBoxFontSize.Enabled = m_prpRect.comboBoxFontSize.Enabled;
        }



        private void tmTickValue_Tick(object sender, EventArgs e)
        {
            // Auto-size stops the repeat timer at its next tick instead of changing the size.
            if (m_prpRect.checkBoxFontSizeAuto.Checked)
            {
                controlMenuForTextObj.tmTickValue.Enabled = false;
            }
            else
            {
                // Each tick steps the size silently, so at 1 or 999 it is held at the limit with
                // no message.
                setComboBoxFontSize(fIncrement, false);
                bIsUserMouseClick = false;
                // Math.Abs(f)/f is the sign of the step, so the step grows by 0.5 in its own
                // direction each tick. For example 1 becomes 1.5, then 2; -1 becomes -1.5, then
                // -2. A step of 0 would divide by zero here.
                fIncrement += Math.Abs(fIncrement) / fIncrement * 0.5f;
            }
        }

        private void chk_print_CheckedChanged(object sender, EventArgs e)
        {
            
            // The context menu check takes the button's state first (checked: not printed), as the
            // menu handler reads it.
            this.contextChkObjectPrint.Checked = !controlMenuForTextObj.chk_print.Checked;
            menuChkObjectPrint_Click(sender,e);
        }

        private void chk_fix_CheckedChanged(object sender, EventArgs e)
        {
            // The lock state passes through the context-menu check and its click handler, so both
            // routes share one code path.
            this.contextChkObjectLock.Checked = controlMenuForTextObj.chk_fix.Checked;
            menuChkObjectLock_Click(sender, e);
        }

    private void checkBoxFontBold_CheckedChanged(object sender, EventArgs e)
        {
            // Each style box only forwards its state to the property sheet's box, and only when
            // the two differ.
            if (m_prpRect.checkBoxFontBold.Checked != controlMenuForTextObj.checkBoxFontBold.Checked)
                m_prpRect.checkBoxFontBold.Checked = controlMenuForTextObj.checkBoxFontBold.Checked;
        }

        private void checkBoxFontItalic_CheckedChanged(object sender, EventArgs e)
        {
            if (m_prpRect.checkBoxFontItalic.Checked != controlMenuForTextObj.checkBoxFontItalic.Checked)
                m_prpRect.checkBoxFontItalic.Checked = controlMenuForTextObj.checkBoxFontItalic.Checked;
        }

        private void checkBoxFontStrike_CheckedChanged(object sender, EventArgs e)
        {
            if (m_prpRect.checkBoxFontStrike.Checked != controlMenuForTextObj.checkBoxFontStrike.Checked)
                m_prpRect.checkBoxFontStrike.Checked = controlMenuForTextObj.checkBoxFontStrike.Checked;
        }

        private void checkBoxFontUnderline_CheckedChanged(object sender, EventArgs e)
        {
            if (m_prpRect.checkBoxFontUnderline.Checked != controlMenuForTextObj.checkBoxFontUnderline.Checked)
                m_prpRect.checkBoxFontUnderline.Checked = controlMenuForTextObj.checkBoxFontUnderline.Checked;
        }



        private void labelFontColor_Click(object sender, EventArgs e)
        {
            // The colour is chosen through the property sheet's handler, and the menu's swatch
            // then copies the colour it ended with.
            m_prpRect.labelFontColor_Click(sender, e);
            controlMenuForTextObj.labelFontColor.BackColor = m_prpRect.labelFontColor.BackColor;
        }

       

        private void numericUpDownLetterDistance_ValueChanged(object sender, EventArgs e)
        {
            // m_prpRect is tested because the handler can fire before the property sheet exists.
            if (IsLoading || m_prpRect == null)
                return;

            // The box shows display units; convertHResolution(res, false) turns them into the
            // stored spacing.
            float res = Convert.ToSingle(controlMenuForTextObj.numericUpDownLetterDistance.Value);
            if (TextEditor.State == EDITOR_STATE.EDITING)
            {
                TextEditor.CharDistance = m_prpRect.convertHResolution(res, false);
                IsLoading = true;
                // IsLoading is raised while both boxes are written so their ValueChanged handlers
                // return at once.
                controlMenuForTextObj.numericUpDownLetterDistance.Value = Convert.ToDecimal(res);
                m_prpRect.numericUpDownLetterDistance.Value = controlMenuForTextObj.numericUpDownLetterDistance.Value;
                IsLoading = false;
            }
            else
            {
                Region rgn = new Region();
                foreach (ItiRect itirect in m_prpRect.m_itiListRect)
                {
                    itirect.CharDistance = m_prpRect.convertHResolution(res, false);
                    rgn.Union(itirect.ClipRegion());
                }

                IsLoading = true;
                // After the rects are changed, the boxes show the first rect's stored spacing
                // converted back with convertHResolution(..., true), not the raw input.
                controlMenuForTextObj.numericUpDownLetterDistance.Value = Convert.ToDecimal(m_prpRect.convertHResolution(m_prpRect.m_itiListRect[0].CharDistance, true));
                m_prpRect.numericUpDownLetterDistance.Value = controlMenuForTextObj.numericUpDownLetterDistance.Value;
                IsLoading = false;

                ItiApp.MainFrame.Workspace.Invalidate(rgn);

                // The typed display value, not the converted one, is what is stored in
                // ItiRegistry.AutoValue.
                ItiRegistry.AutoValue.CharDistance = res;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        private void numericUpDownLineSpace_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading || m_prpRect == null)
                return;

            // Line spacing follows the same two paths as letter spacing: editor while editing,
            // else every selected rect with a repaint of their joined regions.
            float res = Convert.ToSingle(controlMenuForTextObj.numericUpDownLineSpace.Value);
            if (TextEditor.State == EDITOR_STATE.EDITING)
            {
                TextEditor.LineSpace = m_prpRect.convertHResolution(res, false);
                IsLoading = true;
                controlMenuForTextObj.numericUpDownLineSpace.Value = Convert.ToDecimal(res);
                m_prpRect.numericUpDownLineSpace.Value = controlMenuForTextObj.numericUpDownLineSpace.Value;
                IsLoading = false;
            }
            else
            {
                Region rgn = new Region();
                foreach (ItiRect itirect in m_prpRect.m_itiListRect)
                {
                    itirect.LineSpace = m_prpRect.convertHResolution(res, false);
                    rgn.Union(itirect.ClipRegion());
                }
                IsLoading = true;
                // The value shown back is the first rect's stored line spacing, converted through
                // convertVResolution.
                controlMenuForTextObj.numericUpDownLineSpace.Value = Convert.ToDecimal(m_prpRect.convertVResolution(m_prpRect.m_itiListRect[0].LineSpace, true));
                m_prpRect.numericUpDownLineSpace.Value = controlMenuForTextObj.numericUpDownLineSpace.Value;
                IsLoading = false;

                ItiApp.MainFrame.Workspace.Invalidate(rgn);
                ItiRegistry.AutoValue.LineSpace = res;
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        #endregion

        #region リストの変更
        #endregion

        public void DockPropertyAndObjList(bool bObjectListShow = true)
        {
            // With false nothing is created or shown.
            if (!bObjectListShow) return;
            // The object list and the fixed sub-tab are each created on first use only. The object
            // list is shown once with DialogValidated cleared during Show.
            if (form_view_objects == null)
            {
                form_view_objects = new ItiObjectList();
                ItiApp.RescaleControlFont(form_view_objects);
                form_view_objects.DialogValidated = false;
                form_view_objects.Show(this);
                form_view_objects.DialogValidated = true;
            }
            if (form_view_fixsub == null)
            {
                form_view_fixsub = new ItiFixSubTab();
                ItiApp.RescaleControlFont(form_view_fixsub);
            }
            // The three windows are shown in this order once both forms exist.
            this.ShowFixSubDialog();
            this.ShowObjectListDialog();
            this.ShowPropertyWnd();
        }
        #region ダイアログの表示または非表示化
        #region オブジェクトリスト
        public bool ShowObjectListDialog()
        {
            // Before DockPropertyAndObjList has created the list form there is nothing to move;
            // true is still returned.
            if (form_view_objects == null)
                return true;

            // A setting of 1 means the list floats as a dialog; any other value puts its controls
            // in the collapsible panel.
            bool bIsDialogToPanel = (ItiRegistry.AutoValue.ObjectListDialogShowed == 1);
            if (bIsDialogToPanel)
            {
                // Adding a control to another parent removes it from the old collection, so taking
                // index 0 until the count is zero moves every child.
                while (m_prpObjListCollapsePanel.panelContent.Controls.Count > 0)
                    form_view_objects.Controls.Add(m_prpObjListCollapsePanel.panelContent.Controls[0]);

                m_prpObjListCollapsePanel.panelContent.Controls.Clear();
                m_prpObjListCollapsePanel.Visible = false;
                // A hidden dialog is shown with DialogValidated cleared during Show; a visible one
                // is moved to the saved dialog position.
                if (form_view_objects.Visible == false)
                {//これ、なぜexeだとコントロール追加する程とばないとダイアログ位置の復旧ができないのだろう。
                    form_view_objects.DialogValidated = false;
                    form_view_objects.Show(this);
                    form_view_objects.DialogValidated = true;

                }
                else
                    form_view_objects.Location = ItiRegistry.AutoValue.ObjectListDialogPosition.Location;
                form_view_objects.Activate();
                form_view_objects.RestoreToolTip();
            }
            else
            {
                // Panel mode moves the dialog's children into the collapsible panel using the same
                // index-0 loop.
                while (form_view_objects.Controls.Count > 0)
                    m_prpObjListCollapsePanel.panelContent.Controls.Add(form_view_objects.Controls[0]);

                List<Control> listControl = new List<Control>();
                int i = 0;
                // Walks the panel's controls in tab order until the one named "panel1" is found;
                // ctl stays null if there is none.
                Control ctl = m_prpObjListCollapsePanel.panelContent.GetNextControl(null, true);
                while (ctl != null)
                {
                    if (ctl.Name == "panel1")
                    {
                        break;
                    }
                    ctl = m_prpObjListCollapsePanel.panelContent.GetNextControl(ctl, true);
                }
                if (ctl != null)
                {
                    // ToList copies the children first, because TransparentSheet children are
                    // removed while the loop runs; the others are kept for tooltip setup.
                    foreach (Control controlButton in ctl.Controls.Cast<Control>().ToList())
                    {
                        if (controlButton is Extension.TransparentSheet)
                            ctl.Controls.Remove(controlButton);
                        else
                            listControl.Add(controlButton);
                    }
                }
                //collapse content後、再設定
                for (i = 0; i < listControl.Count; i++)
                {
                    // Tooltip texts are looked up in the dialog's ToolTipString map. A control
                    // with no entry gets null, which clears its tooltip, including the one shown
                    // while disabled.
                    string strToolTip;
                    this.form_view_objects.ToolTipString.TryGetValue(listControl[i], out strToolTip);
                    m_ToolTipControl.SetToolTip(listControl[i], strToolTip);
                    this.m_ToolTipControl.SetToolTipWhenDisabled(listControl[i], strToolTip);
                }

                m_prpObjListCollapsePanel.Visible = true;
                if (form_view_objects != null)
                {
                    // The emptied dialog is cleared and hidden, and the main form is activated
                    // only when the property window is not shown.
                    form_view_objects.Controls.Clear();
                    form_view_objects.Hide();
                }
                if (form_property.Visible == false)
                    this.Activate();
            }
            // Runs in both modes, after the controls have been moved.
            form_view_objects.Restore();

            return true;
        }
        #endregion オブジェクトリスト
        #region 項目プロパティ
        #endregion 項目プロパティ
        #region オブジェクトプロパティ
        #endregion オブジェクトプロパティ
        #endregion ダイアログの表示または非表示化
        public void ShowProperty()
        {
            // The property sheet is refreshed before the object list; the favourites window is
            // updated only while it is open.
            this.RefreshProperty();

            //パネルが表示状態であること
            this.RefreshObjectRectList();
            if (ItiApp.MainFrame.wnd_favourite != null && ItiApp.MainFrame.wnd_favourite.Visible == true)
            {
                ItiApp.MainFrame.wnd_favourite.UpdateControls();
            }
        }

        public void ClearProperty()
        {
            //全部のプロパティコントロールを退避する
            Control.ControlCollection collection = GetCollection();
            // Hides every control in the property collection except the "label1" label, which is
            // made visible, MozPane controls and top-docked panels, which are left as they are.
            foreach (Control c in collection)
            {
                if (c is Label && c.Name == "label1") //パネルは非表示にならない
                { 
                    c.Visible = true;
                }
                else if (c is Pabo.MozBar.MozPane) 
                {
                    continue;
                }
                else if (c is Panel && c.Dock == DockStyle.Top) //タブページはレイヤのとき表示を続ける
                { 
                    continue;
                }
                else
                {
                    c.Visible = false;
                }
            }

            this.RefreshObjectRectList();

            // The panel title goes back to the plain heading with no object-type suffix.
            m_prpPanelCollapsePanel.TitleText = "オブジェクトの設定";
        }

        public void RefreshToggleMode()
        {
            Type type;

            // The property type of the first selected object is compared with every other selected
            // object. A mix becomes ItiFixSubTab, which matches none of the toggles below, so no
            // toggle is selected.
            if (this.View != null && View.ObjectCount > 0)
            {
                type = View.SelctedObject.GetPropertyType();
                for (int i = 1; i < View.ObjectCount; i++)
                {
                    if (View.SelctedObjectAll[i].GetPropertyType() != type)
                    {
                        //別オブジェクトのタイプが入っている場合は、矩形タイプの表示にする。
                        type = typeof(ItiFixSubTab);
                        break;
                    }
                }
            }
            else
            {
                type = null;
            }
            // Without a view or a selection no toggle changes.
            if (type == null) return;

            if (type == typeof(ItiPrpRect)) form_property.toggleTextMode.Selected = true;
            else if (type == typeof(ItiPrpCheck)) form_property.toggleCheckMode.Selected = true;
            else if (type == typeof(ItiPrpShape)) form_property.toggleShapeMode.Selected = true;
            else if (type == typeof(ItiPrpImage)) form_property.toggleImageMode.Selected = true;
            else if (type == (typeof(ItiPrpTableLink))) form_property.toggleTableMode.Selected = true;
            else if (type == (typeof(ItiPrpLabelTable))) form_property.toggleLabelMode.Selected = true;
            else if (type == (typeof(ItiPrpQRCode))) form_property.toggleQrMode.Selected = true;
            else if (type == (typeof(ItiPrpBarCode))) form_property.toggleBarCodeMode.Selected = true;
                     
        }

        //FormPropertyでプロパティを表示する
        public void RefreshProperty()
        {
            //最初に見つけ出したプロパティシートの種類
            Type prevType = null;
            // The first visible sheet in m_listPortrateProperties is taken as the one on screen
            // now; prevType stays null when none is visible.
            InterfaceObjectProperty prevProperty = null;
            foreach (InterfaceObjectProperty prop in m_listPortrateProperties)
            {
                if (prop.PropertyContainer.Visible)
                {
                    prevType = prop.GetType();
                    prevProperty = prop;
                    break;
                }
            }

            //テーブルでviewが取れない場合があるじゃん
            Type type;

            // Same selection test as RefreshToggleMode: one shared property type, ItiFixSubTab for
            // a mix, or null for no selection.
            if (this.View != null && View.ObjectCount > 0)
            {
                type = View.SelctedObject.GetPropertyType();
                for (int i = 1; i < View.ObjectCount; i++)
                {
                    if (View.SelctedObjectAll[i].GetPropertyType() != type)
                    {
                        //別オブジェクトのタイプが入っている場合は、矩形タイプの表示にする。
                        type = typeof(ItiFixSubTab);
                        break;
                    }
                }
            }
            else
            {
                type = null;
            }
            Control.ControlCollection collection = GetCollection();

            //未選択状態か、新たなオブジェクトを取得してても、未選択状態としなければならない種類ならばtrue    
            //09.03.25 Barcode、QRCode対応
            bool IsNonSelectTypeObject = (type == null);
            if (type == typeof(ItiFixSubTab))
                IsNonSelectTypeObject = true;


                //オブジェクトの設定とページの設定
                string title = "オブジェクトの設定";
                // For a single type, a suffix naming the kind of object is added to the title. A
                // type not in the list keeps an empty suffix.
                string Text = "";
				if (IsNonSelectTypeObject)
            {
                m_prpPanelCollapsePanel.TitleText = title;
            }
            else
            {
                if (type == typeof(ItiPrpRect)) Text = "(文字)";
                else if (type == typeof(ItiPrpCheck)) Text = "(チェックマーク)";
                else if (type == typeof(ItiPrpShape)) Text = "(図形)";
                else if (type == typeof(ItiPrpImage)) Text = "(画像)";
                else if (type == (typeof(ItiPrpTableLink))) Text = "(表)";
                else if (type == (typeof(ItiPrpLabelTable))) Text = "(ラベル)";
                else if (type == (typeof(ItiPrpQRCode))) Text = "(QRコード)";
                else if (type == (typeof(ItiPrpBarCode))) Text = "(バーコード)";
                m_prpPanelCollapsePanel.TitleText = title + Text;
            }

            // The floating property window's caption follows the panel title.
            if (form_property != null) form_property.Text = m_prpPanelCollapsePanel.TitleText;

            //全部隠した上でまとめて処理させる仕様。
            collection[0].Visible = !IsNonSelectTypeObject;
            // The first collection entry is shown for a single object type and the second for none
            // or a mix; the third is always visible.
            collection[1].Visible = IsNonSelectTypeObject;

            //最後にペインでまとめて
            collection[2].Visible = true;

            if (form_view_fixsub != null)
                form_view_fixsub.LoadSizeInfo();

            #region オブジェクトの設定
            //取得最初に表示されているものが同じならば
            if (type == prevType && type != null)
            {
                //コントロール移動作業を行わないですませられる
                prevProperty.RestoreProperties();
            }
            else if(type != null)
            {
                // Records whether any sheet in the list matched the type.
                Boolean objectRectSetFlag = false;

                //見つけ出して表示、他を非表示
                foreach (InterfaceObjectProperty prop in m_listPortrateProperties)
                {
                    // Every non-matching sheet is hidden and told it became invisible. The
                    // matching one is shown, reloaded and repainted at once. VisibleChanged(true)
                    // is sent only while the panel is in the CollapseContent state.
                    if (prop.GetType() != type)
                    {
                        prop.PropertyContainer.Visible = false;
                        prop.VisibleChanged(false);
                    }
                    else
                    {
                        objectRectSetFlag = true;
                        prop.PropertyContainer.Visible = true;
                        prop.RestoreProperties();
                        prop.PropertyContainer.Invalidate();
                        prop.PropertyContainer.Update();
                        if (m_prpPanelCollapsePanel.PanelState == PanelState.CollapseContent)
                            prop.VisibleChanged(true);
                    }
                }

                //09.03.25 Barcode、QRCodeもバー無くす。
                if (ItiApp.MainFrame.form_view_fixsub != null)
                {
                    // num_curl is disabled when no sheet matched, or when the type is outside
                    // rect, shape, image, QR code, bar code and check. It is never enabled here.
                    if (objectRectSetFlag)
                    {
                        //矩形などのオブジェクト以外は無効にする
                        if (type != typeof(PropSheet.ItiPrpRect)
                         && type != typeof(PropSheet.ItiPrpShape)
                         && type != typeof(PropSheet.ItiPrpImage) 
                         && type != (typeof(ItiPrpQRCode))
                         && type != (typeof(ItiPrpBarCode))
                         && type != (typeof(ItiPrpCheck)))
                        {
                            if (ItiApp.MainFrame.form_view_fixsub != null) ItiApp.MainFrame.form_view_fixsub.num_curl.Enabled = false;
                        }
                    }
                    else
                    {
                        if (ItiApp.MainFrame.form_view_fixsub != null) ItiApp.MainFrame.form_view_fixsub.num_curl.Enabled = false;
                    }
                }

                // For ItiPrpRectSet the sub-tab's name box shows the first selected object's name.
                if (type == typeof(ItiPrpRectSet))
                {
                    if (ItiApp.MainFrame.form_view_fixsub != null) ItiApp.MainFrame.form_view_fixsub.txt_name.Text = ItiApp.MainFrame.View.SelctedObject.Name;
                }
            }
            else
            {
                // With no selection, num_curl is disabled as well.
                if (ItiApp.MainFrame.form_view_fixsub != null)
                {
                    ItiApp.MainFrame.form_view_fixsub.num_curl.Enabled = false;
                }
            }
            #endregion オブジェクトの設定

           // The flag works once: when set, the editor step is skipped for this refresh and the
           // flag is cleared in the else branch.
           if(!m_bItiRectIsRotatingByAngleNumeric)
            {
                // Runs only after startup loading, or while a command line is being processed, and
                // not in the formula-edit object-pick mode.
                if (!(ItiApp.g_bAppLoading) || ItiApp.IsProcessCommandLine)
                {
                    if (!this.Document.IsSelectObjectModeForFormulaEdit && type == typeof(ItiPrpRect))
                    {
                        // For a text rect a hidden editor becomes CANDIDATING. The editor takes
                        // focus in the HIDE and CANDIDATING states unless the table panel has
                        // focus.
                        if (TextEditor.State == EDITOR_STATE.HIDE)
                        { 
                            TextEditor.State = EDITOR_STATE.CANDIDATING;
                            if (!bIsTablePanelFocused)
                                TextEditor.Focus();
                        }
                        else if (TextEditor.State == EDITOR_STATE.CANDIDATING && !bIsTablePanelFocused)
                            TextEditor.Focus();
                    }
                    
                }
            }
            else
            {
                m_bItiRectIsRotatingByAngleNumeric = false;
            }
        }

    }
}
