/*
 * Loads, edits and applies the calculation formula and number-display settings for the rectangles
 * selected in this property form. LoadFormulaInfo lists the document's rectangles and shows each
 * shared setting, or a blank or indeterminate control when the selected rectangles disagree. The
 * key handler and the input buttons insert characters at the caret in txtFormula. Return
 * normalizes the text, records an undo step, applies it with SetFormula and then calls
 * btnSettle_Click with m_bFormulaSettledByKey set, so the undo step is recorded once and the
 * formula is set once. IsLoading stops change handlers from acting while controls are set in code,
 * and m_bInputSettle records whether input is still being typed or waits to be settled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelneTo.Objects;
using BelneTo.MainClasses;
using FarPoint.Win.Spread;
using System.Globalization;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// 付加帳票の精度タブのプロパティ制御
    /// </summary>
    partial class ItiPrpRect : Form, InterfaceObjectProperty
    {
        // Set while the Return key handler has already recorded the undo step and applied the formula.
        private bool m_bFormulaSettledByKey = false;

        #region 関数群



        /// <summary>
        ///  矩形に数式と関数をセットする
        /// </summary>
        private void LoadFormulaInfo(List<BelneTo.Objects.ItiRect> itilistRect)
        {
            // Reused for each setting in turn: it stays true only while every selected rectangle
            // has the same value as its neighbour.
            bool allformula_flag = true; //全ての矩形が同じ数式を持っているか
            try
            {
                if (chk_edit_formula.Checked)
                {
                    chk_edit_formula.Checked = false;
                }
                // Every later step reads m_itiListRect[0], so an empty list throws here; the catch
                // at the end logs it, and the controls are left as far as they got.
                m_itiListRect = itilistRect;
                lstRectObject.Items.Clear();
                var numberFormatInfo = new CultureInfo("ja-JP", true).NumberFormat;
                numberFormatInfo.NumberDecimalDigits = 99; // 小数点以下の桁数を99桁に設定
                // While a label table is being force-edited, only rectangles inside label tables
                // are listed. Otherwise the list holds rectangles outside label tables, the
                // rectangles linked by table links, and those found one level down in groups.
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.ForcedEdit_LabelTable != null)
                {
                    foreach (ItiDrawObject itiobject in m_itiListRect[0].m_pDocument.m_listObjects)
                    {
                        if (itiobject is ItiRect && (itiobject as ItiRect).IsInLabelTable)
                            InsertItemsToList(itiobject as ItiRect);
                    }
                }
                else
                {
                    foreach (ItiDrawObject itiobject in m_itiListRect[0].m_pDocument.m_listObjects)
                    {
                        if (itiobject is ItiRect && !(itiobject as ItiRect).IsInLabelTable)
                        {
                            InsertItemsToList(itiobject as ItiRect);
                        }
                        else if (itiobject is ItiTableLink)
                        {
                            var tablelink = itiobject as ItiTableLink;
                            foreach (ItiRect rect in tablelink.m_listLinkRect)
                                InsertItemsToList(rect);
                        }
                        else if (!(itiobject is ItiLabelTable) && itiobject is ItiGroup)
                        {
                            // Only the group's direct members are scanned, so a group nested
                            // inside this group is not searched.
                            foreach (ItiDrawObject obj in (itiobject as ItiGroup).m_listGroupObject)
                            {
                                if (obj is ItiRect && !(obj as ItiRect).IsInLabelTable)
                                    InsertItemsToList(obj as ItiRect);
                                else if (!(obj is ItiLabelTable) && obj is ItiTableLink)
                                {
                                    var tablelink = obj as ItiTableLink;
                                    foreach (ItiRect rect in tablelink.m_listLinkRect)
                                        InsertItemsToList(rect);
                                }
                            }
                        }
                    }
                }
                //選択した計算式全てを表示
                int i;
                // Comparing each rectangle with the one before it is enough to prove that all of
                // them are equal. Example: formulas A, A, B give a mismatch at i = 2, and the text
                // box is cleared.
                for (i = 1; i < m_itiListRect.Count; i++)
                {
                    if (m_itiListRect[i].Formula != m_itiListRect[i - 1].Formula)
                    {
                        allformula_flag = false;
                        break;
                    }
                }
                if (allformula_flag)
                {
                    // The comparison above uses Formula, but the box shows FormulaText, normalized
                    // the same way as on Return.
                    txtFormula.Text = m_itiListRect[0].FormulaText;
                    txtFormula.Text = NomalizeFormula(txtFormula.Text, false);
                }
                else
                {
                    txtFormula.Text = ""; // 何も値を入れないとぬるぽ発生　計算式を空値で評価された
                }
                // In the object preview panel the box is always shown empty, whatever the
                // rectangles share.
                if (ItiApp.IsPreviewObjectPanel)
                    txtFormula.Text = string.Empty;

                m_bInputSettle = true;  //キーボード入力状態を確定ボタン押下待ちに

                allformula_flag = true;
                for (i = 1; i < m_itiListRect.Count; i++)
                {
                    if (m_itiListRect[i].m_enumNumPoint != m_itiListRect[i - 1].m_enumNumPoint)
                    {
                        allformula_flag = false;
                        break;
                    }
                }
                // The enum value is used directly as the combo index, so the order of the combo
                // items must match the ItiNumPoint enum order.
                if (allformula_flag)
                    cmbDecimalNum.SelectedIndex = (int)m_itiListRect[0].m_enumNumPoint;
                else
                    cmbDecimalNum.SelectedIndex = -1; // 何も値を入れないとぬるぽ発生　計算式を空値で評価された

                allformula_flag = true;
                for (i = 1; i < m_itiListRect.Count; i++)
                {
                    if (m_itiListRect[i].m_enumRound != m_itiListRect[i - 1].m_enumRound)
                    {
                        allformula_flag = false;
                        break;
                    }
                }
                if (allformula_flag)
                    cmbRound.SelectedIndex = (int)m_itiListRect[0].m_enumRound;
                else
                    cmbRound.SelectedIndex = -1; // 何も値を入れないとぬるぽ発生　計算式を空値で評価された

                allformula_flag = true;
                for (i = 1; i < m_itiListRect.Count; i++)
                {
                    if (m_itiListRect[i].m_bUseComma != m_itiListRect[i - 1].m_bUseComma)
                    {
                        allformula_flag = false;
                        break;
                    }
                }
                // The thousands-separator box gets a third, indeterminate state when the selection
                // is mixed.
                if (allformula_flag)
                    chk1000.CheckState = m_itiListRect[0].m_bUseComma ? CheckState.Checked : CheckState.Unchecked;
                else
                    chk1000.CheckState = CheckState.Indeterminate;

                allformula_flag = true;
                for (i = 1; i < m_itiListRect.Count; i++)
                {
                    if (m_itiListRect[i].m_enumCurrencyIdx != m_itiListRect[i - 1].m_enumCurrencyIdx)
                    {
                        allformula_flag = false;
                        break;
                    }
                }
                if (allformula_flag)
                {
                    // The checkbox is unchecked only for ItiCurrencySign.None. The combo index is
                    // the enum value itself.
                    chkCurrency.CheckState = m_itiListRect[0].m_enumCurrencyIdx == ItiCurrencySign.None ? CheckState.Unchecked : CheckState.Checked;
                    cmbCurrency.SelectedIndex = (int)m_itiListRect[0].m_enumCurrencyIdx;
                }
                else
                {
                    chkCurrency.CheckState = CheckState.Indeterminate;
                    // With mixed currencies the combo is left enabled with no selection, so one
                    // choice can then be applied to all of them.
                    cmbCurrency.Enabled = true;
                    cmbCurrency.SelectedIndex = -1;
                }


                allformula_flag = true;
                for (i = 1; i < m_itiListRect.Count; i++)
                {
                    if (m_itiListRect[i].m_bHideZero != m_itiListRect[i - 1].m_bHideZero)
                    {
                        allformula_flag = false;
                        break;
                    }
                }
                // A checked chkZeroShow means m_bHideZero is true, that is, zero values are
                // hidden.
                if (allformula_flag)
                    chkZeroShow.CheckState = m_itiListRect[0].m_bHideZero ? CheckState.Checked : CheckState.Unchecked;
                else
                    chkZeroShow.CheckState = CheckState.Indeterminate;
            }
            catch (System.Exception ex)
            {
                // Any failure while loading is only logged. The form stays open with whatever had
                // been filled in.
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }


        /// <summary>
        /// [Return]確定 と演算子キーの入力を捕捉する
        /// </summary>
        private void txtFormula_KeyDown(object sender, KeyEventArgs e)
        {
            // Set for every key, including keys that are suppressed below.
            bIsChanged = true;
            if (e.Shift)
            {
                // A lone Shift press changes nothing.
                if (e.KeyCode == Keys.ShiftKey)
                    return;
                // Shifted keys listed in ShiftKeys are swallowed, so their characters never reach
                // the formula.
                if (ShiftKeys.Contains(e.KeyCode))
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return; // 数式としては使わない特殊文字
                }
            }
            else
            {
                if (e.KeyCode == Keys.Oemplus)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return; // 数式としては使わない特殊文字
                }
                else if (e.KeyCode == Keys.OemQuestion)
                {
                    // The caret is saved first because assigning Text moves it. The character is
                    // placed at SelectionStart without replacing any selected text, and the caret
                    // is put just after it. Example: "1+2" with the caret at 1 becomes "1/+2" with
                    // the caret at 2.
                    int selectionStart = txtFormula.SelectionStart;
                    txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + '/' + (txtFormula.SelectionStart != txtFormula.Text.Length ? txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart) : "");
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    txtFormula.SelectionStart = selectionStart + 1;
                    return;
                }
            }

            // Numpad operator keys insert their ASCII operator the same way, and the key press
            // itself is suppressed.
            if (e.KeyCode == Keys.Divide)
            {
                int selectionStart = txtFormula.SelectionStart;
                txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + '/' + (txtFormula.SelectionStart != txtFormula.Text.Length ? txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart) : "");
                e.Handled = true;
                e.SuppressKeyPress = true;
                txtFormula.SelectionStart = selectionStart + 1;
                return;
            }
            else if (e.KeyCode == Keys.Multiply)
            {
                int selectionStart = txtFormula.SelectionStart;
                txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + '*' + (txtFormula.SelectionStart != txtFormula.Text.Length ? txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart) : "");
                e.Handled = true;
                e.SuppressKeyPress = true;
                txtFormula.SelectionStart = selectionStart + 1;
                return;
            }
            else if (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus)
            {
                int selectionStart = txtFormula.SelectionStart;
                txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + '-' + (txtFormula.SelectionStart != txtFormula.Text.Length ? txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart) : "");
                e.Handled = true;
                e.SuppressKeyPress = true;
                txtFormula.SelectionStart = selectionStart + 1;
                return;
            }
            else if (e.KeyCode == Keys.Add || (e.Shift && e.KeyCode == Keys.Oemplus))
            {
                int selectionStart = txtFormula.SelectionStart;
                txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + '+' + (txtFormula.SelectionStart != txtFormula.Text.Length ? txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart) : "");
                e.Handled = true;
                e.SuppressKeyPress = true;
                txtFormula.SelectionStart = selectionStart + 1;
                return;
            }
            else if (e.KeyCode == Keys.Return)
            {
                // An in-place text edit that is open is hidden before the formula is applied.
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                {
                    ItiEditBox editor = ItiApp.MainFrame.TextEditor;
                    editor.Visible = false;
                }
                bIsChanged = false;
                txtFormula.Text = NomalizeFormula(txtFormula.Text, false);
                // The undo step is recorded before SetFormula changes the rectangles, so undo
                // restores the state from before the formula was set.
                BelneTo.MainClasses.ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                // The result decides whether the date-format and table-link settings are reset and
                // whether settling goes on.
                bool isFormulaSettled = SetFormula(true);
                if (isFormulaSettled)
                {
                    // An empty formula also clears each rectangle's text format.
                    if (txtFormula.Text == "")
                    {
                        foreach (ItiRect itirect in m_itiListRect)
                            itirect.TextFormat = string.Empty;
                    }
                    // IsLoading is raised so that resetting the date-format and table-link
                    // controls does not fire their change handlers.
                    IsLoading = true;
                    comboBoxUseDateFormat.SelectedIndex = -1;
                    comboBoxUseDateFormat.Enabled = false;
                    checkBoxUseDateFormat.CheckState = CheckState.Unchecked;
                    comboBoxField.SelectedIndex = -1;
                    comboBoxField.Enabled = false;
                    checkBoxLinkTable.CheckState = CheckState.Unchecked;
                    IsLoading = false;
                }
                // Suppressing the key keeps Return from reaching the text box itself.
                e.Handled = true;
                e.SuppressKeyPress = true;
                if (isFormulaSettled)  //設定メソッドを直に叩く
                {
                    // Tells btnSettle_Click to skip its own undo step and its SetFormula call. The
                    // finally block clears the flag even if settling throws.
                    m_bFormulaSettledByKey = true;
                    try { btnSettle_Click(sender, e); }
                    finally { m_bFormulaSettledByKey = false; }
                }
            }
        }

        /// <summary>
        /// 消去ボタンの処理
        /// 計算式テクストボックスをクリアする
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtFormula.Text = "";
            txtFormula.Focus();
            m_bInputSettle = true;  //キーボード入力状態を確定ボタン押下待ちに

            // After clearing, the document goes back into the mode where objects can be picked for
            // the formula.
            ItiApp.MainFrame.Document.IsSelectObjectModeForFormulaEdit = true;

        }


        /// <summary>
        /// 入力ボタンの処理
        /// 計算式テクストボックスに数字や演算子を付け加える
        /// </summary>
        private void btnMultiply_Click(object sender, EventArgs e)
        {
            // A button whose name is not listed below inserts this default '0'.
            char cKey = '0';
            switch (((Button)sender).Name)
            {
                case "btnNum0":
                    cKey = '0';
                    break;
                case "btnNum1":
                    cKey = '1';
                    break;
                case "btnNum2":
                    cKey = '2';
                    break;
                case "btnNum3":
                    cKey = '3';
                    break;
                case "btnNum4":
                    cKey = '4';
                    break;
                case "btnNum5":
                    cKey = '5';
                    break;
                case "btnNum6":
                    cKey = '6';
                    break;
                case "btnNum7":
                    cKey = '7';
                    break;
                case "btnNum8":
                    cKey = '8';
                    break;
                case "btnNum9":
                    cKey = '9';
                    break;
                case "btnNumPoint":
                    cKey = '.';
                    break;
                case "btnMultiply":
                    cKey = '*';
                    break;
                case "btnDivide":
                    cKey = '/';
                    break;
                case "btnPlus":
                    cKey = '+';
                    break;
                case "btnMinus":
                    cKey = '-';
                    break;
                case "btnLeftBraket":
                    cKey = '(';
                    break;
                case "btnRightBraket":
                    cKey = ')';
                    break;
                case "btnStrSum":
                    cKey = '&';
                    break;
            }
            int selectionStart = txtFormula.SelectionStart;
            // Inserted at the caret without replacing the selection, the same way as in the key
            // handler, and the caret ends one character later.
            txtFormula.Text = txtFormula.Text.Substring(0, txtFormula.SelectionStart) + cKey + (txtFormula.SelectionStart != txtFormula.Text.Length ? txtFormula.Text.Substring(txtFormula.SelectionStart, txtFormula.Text.Length - txtFormula.SelectionStart) : "");
            txtFormula.Focus();
            txtFormula.SelectionStart = selectionStart + 1;
            txtFormula.SelectionLength = 0;
            // Button input counts as typing in progress, not yet settled.
            m_bInputSettle = false;  //キーボード入力状態を入力中に
        }

        /// <summary>
        /// 確定ボタンの処理
        /// 計算式テクストボックスで立てた数式を選択している矩形に設定する
        /// </summary>
        private void btnSettle_Click(object sender, EventArgs e)
        {
            //２重入力防止
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiEditBox editor = ItiApp.MainFrame.TextEditor;
                editor.Visible = false;
            }

            string str = txtFormula.Text;  //テクストボックスの中身
            txtFormula.Text = str;

            // If the formula was empty before and is still empty, there is nothing to apply. The
            // dialog is restored with no undo step recorded.
            if ((str_old_formula == "") && (this.txtFormula.Text == ""))//何もてこいれしていないなら終了
            {
                RestoreProperties();
                return;
            }

            // When called from Return, the key handler has already recorded this step.
            if (!m_bFormulaSettledByKey)
                BelneTo.MainClasses.ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);

            // The || skips the call when Return has already set the formula, so SetFormula runs
            // once per settle.
            if (m_bFormulaSettledByKey || SetFormula(true))//set関数にstrの中身を投げる       
            {
                // An empty formula wipes both the stored and the displayed formula of each
                // rectangle. Only the union of their clip regions is repainted.
                if (txtFormula.Text == "")
                {
                    var sheet = ItiApp.IsProcessCommandLine ? ItiApp.fpSheetForFormula : ItiApp.MainFrame.SheetForFormula;

                    var region = new Region();
                    foreach (ItiRect itirect in m_itiListRect)
                    {
                        itirect.Formula = "";
                        itirect.FormulaText = "";
                        region.Union(itirect.ClipRegion());
                    }
                    ItiApp.MainFrame.Workspace.Invalidate(region);
                }

                RestoreProperties();  //計算式ダイアログの初期状態を復元する
                ItiApp.MainFrame.UpdateToolStrip();
            }

            // The object and fixed-sub views are refreshed only if their window handles exist.
            // This runs even when SetFormula fails.
            if (null != ItiApp.MainFrame.form_view_objects
                && ItiApp.MainFrame.form_view_objects.IsHandleCreated)
            {
                ItiApp.MainFrame.form_view_objects.Restore();
            }
            if (null != ItiApp.MainFrame.form_view_fixsub
                && ItiApp.MainFrame.form_view_fixsub.IsHandleCreated)
            {
                ItiApp.MainFrame.form_view_fixsub.Restore();
            }
        }

        /// <summary>
        /// 取消を押した時の処理
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel puts back the formula text held before editing began.
            txtFormula.Text = str_old_formula;  //同じデータを突っ込む
            // IsLoading keeps the edit-formula checkbox's handler from acting on this change.
            IsLoading = true;
            chk_edit_formula.Checked = false;
            IsLoading = false;
            m_bInputSettle = true;  //キーボード入力状態を確定ボタン押下待ちに
            ItiApp.MainFrame.Document.IsSelectObjectModeForFormulaEdit = false;
            // The controls and the tool strip are refreshed to match the restored, non-editing
            // state.
            UpdateControls();
            ItiApp.MainFrame.UpdateToolStrip();//ステータスバー更新
        }



        /// <summary>
        /// 通貨記号チェックボックスの処理
        /// </summary>
        private void chkCurrency_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while the controls are being filled in code.
            if (IsLoading)
                return;

            // An open in-place text edit is closed first. The second check returns only if the
            // state did not leave EDITING.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
                ItiApp.MainFrame.TextEditor.Enabled = false;
                ItiApp.MainFrame.TextEditor.Visible = false;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                return;

            // The target index is 0 when checked and -1 when unchecked. If the combo is already at
            // that index, setting it again would not raise SelectedIndexChanged, so the handler is
            // called directly. Otherwise setting the index raises it.
            if (cmbCurrency.SelectedIndex == (chkCurrency.Checked ? 0 : -1))
                cmbCurrency_SelectedIndexChanged(sender, e);
            else
                cmbCurrency.SelectedIndex = chkCurrency.Checked ? 0 : -1;

            // The choice is also saved as the default for later rectangles.
            ItiRegistry.AutoValue.CheckCurrency = chkCurrency.Checked;
            UpdateControls();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.UpdateToolStrip();
        }



        /// <summary>
        /// 丸め方を設定する
        /// </summary>
        private void cmbRound_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
                ItiApp.MainFrame.TextEditor.Enabled = false;
                ItiApp.MainFrame.TextEditor.Visible = false;
            }
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                return;
            // The undo step is recorded before any rectangle is changed.
            BelneTo.MainClasses.ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            foreach (ItiRect itirect in m_itiListRect)
            {
                // The combo index is cast straight to ItiRoundMethod, so the order of the items
                // must follow the enum.
                itirect.m_enumRound = (ItiRoundMethod)cmbRound.SelectedIndex;
                itirect.Refresh();
                // Each rectangle is refreshed and its number formatting rebuilt under the new
                // rounding.
                itirect.MakeFormatNumber();
            }
            // Saved as the default rounding for later use, and the document is marked modified so
            // the change can be saved.
            ItiRegistry.AutoValue.DecimalRound = cmbRound.SelectedIndex;
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.FormulaRefresh();
        }
        #endregion
    }
}
