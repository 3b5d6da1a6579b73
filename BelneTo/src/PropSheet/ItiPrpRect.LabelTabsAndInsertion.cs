/*
 * Handles the rectangle property sheet's label hit-testing, tab switching, register-mode choice
 * and two table features: the fixed-phrase cell and the character range. Clicks on caption labels
 * are matched against fixed pixel rectangles and forwarded to the matching radio-button handlers.
 * Input handlers copy control values onto every ItiRect in m_itiListRect and union each rect's
 * clip region. They then mark the document modified, refresh the tool strip, invalidate the
 * workspace with that region and refresh the object list. Most of them return early while
 * IsLoading is set, so filling the controls doesn't write back into the objects.
 */
using System;
using Jalrelin.resources;
using System.Drawing;

using System.Windows.Forms;

using Itipro.dialogs;

using Itipro.extension;
using BelneTo.Extension;
using BelneTo.Objects;

namespace BelneTo.PropSheet
{
	internal partial class ItiPrpRect : Form, InterfaceObjectProperty
    {
        #region ■ イベント（チェック）

        #region ■ 文字方向
        // 文字方向の選択
        private void labelEx13_MouseUp(object sender, MouseEventArgs e)
        {
            // 処理対象外の操作はバイパス
            if (e.Button != MouseButtons.Left) return;

            // 「横書き」
            if (e.X > 135 && e.Y > 11 && e.X < 184 && e.Y < 24)
            {
                // The hit box is exclusive on every edge, in the label's client coordinates: a
                // click at (150, 15) selects horizontal, while one at X = 135 or Y = 24 does
                // nothing.
                radioButtonFontDirectNormal_Click(sender, e);
            }
            // 「縦書き」
            else if (e.X > 233 && e.Y > 11 && e.X < 283 && e.Y < 24)
            {
                // The label itself is passed as sender, not the radio button.
                radioButtonFontDirectVertical_Click(sender, e);
            }
        }
        #endregion

        #region ■ 数字関連
        // テーブル・レイアウトに関する部位の処理
        private void labelEx19_MouseUp(object o_object, MouseEventArgs o_mouseEventArgs)
        {
            // 処理対象外の操作はバイパス
            if (o_mouseEventArgs.Button != MouseButtons.Left) return;
            
            // The number-style captions only react while chk_Half_Fulll_Num is checked, so
            // clicking them can't change the choice while the option is off.
            if (chk_Half_Fulll_Num.Checked == false) return;

            // 「半端文字」全角
            if (o_mouseEventArgs.X > 133 && o_mouseEventArgs.Y > 38 && o_mouseEventArgs.X < (133 + 66) && o_mouseEventArgs.Y < (38 + 16))
            {
                // Checked is set first, and then the shared handler is called with the chosen
                // radio as sender instead of the label.
                rd_num_full.Checked = true;

                rd_num_full_CheckedChanged(rd_num_full, o_mouseEventArgs);
            }
            // 「半端文字」欧州式
            else if (o_mouseEventArgs.X > 133 && o_mouseEventArgs.Y > 62 && o_mouseEventArgs.X < (133 + 79) && o_mouseEventArgs.Y < (62 + 19))
            {
                // This box sits in the second row (Y 62 to 81) and is wider (79 px) than the other
                // two.
                rd_num_hanza.Checked = true;

                rd_num_full_CheckedChanged(rd_num_hanza, o_mouseEventArgs);
            }
            // 「半端文字」半角
            else if (o_mouseEventArgs.X > 253 && o_mouseEventArgs.Y > 38 && o_mouseEventArgs.X < (253 + 66) && o_mouseEventArgs.Y < (38 + 16))
            {
                rd_num_half.Checked = true;

                rd_num_full_CheckedChanged(rd_num_half, o_mouseEventArgs);
            }
        }
        #endregion

        #region ■ 登録時の処理（ラジオボタンの処理）

        // 登録時の操作を選択
        private void labelEx20_MouseUp(object o_object, MouseEventArgs o_mouseEventArgs)
        {
            // 処理対象外の操作はバイパス
            if (o_mouseEventArgs.Button != MouseButtons.Left) return;

            // 「差し替え」を選ぶ
            if (o_mouseEventArgs.X > 130 && o_mouseEventArgs.Y > 15 && o_mouseEventArgs.X < (130 + 54) && o_mouseEventArgs.Y < (15 + 15))
            {
                // Assigning Checked from code does not raise a radio button's Click event, so the
                // Click handler is called directly to clear the other radio and swap the panels.
                radioReg2.Checked = true;
                radioReg2_Click(o_object, o_mouseEventArgs);
            }
            // 「追加する」を選ぶ
            else if (o_mouseEventArgs.X > 237 && o_mouseEventArgs.Y > 15 && o_mouseEventArgs.X < (237 + 44) && o_mouseEventArgs.Y < (15 + 15))
            {
                radioReg1.Checked = true;
                radioReg1_Click(o_object, o_mouseEventArgs);
            }
        }
        #endregion

        #region ■ タブ
        /// <summary> 「表現」タブ </summary>
        private void tabStyle_selectionChanged(object sender, EventArgs e)
        {
            // The sender is expected to be a LabelEx. When the tab was deselected nothing happens,
            // so the other tabs' handlers, which may fire from the deselections below, do no
            // layout work.
            if ((sender as LabelEx).Selected) // 「表現」タブが選択された場合
            {
                // Scrolls the main panel into view inside panelEx4Rect before the visibility
                // changes.
                this.panelEx4Rect.ScrollControlIntoView(tmpPanelMain); // スクロール
                this.tabTable.Selected = false;
                this.tabReg.Selected = false;
                this.tabExp.Selected = false;
                this.tabSet.Selected = false;

                // Exactly one of the five content panels stays visible, and it takes focus.
                this.tmpPanelExp.Visible = false;
                this.tmpPanelMain.Visible = true;
                this.tmpPanelMain.Focus();
                this.tmpPanelReg.Visible = false;
                this.tmpPanelTable.Visible = false;
                this.tmpPanelSet.Visible = false;

                // Layout is recalculated after the visibility changes, because the visible panel
                // set decides the content size.
                this.panelEx4Rect.PanelEx_SizeChanged(sender, e);// 全体のサイズを再調整
            }
        }
        /// <summary> 「表」タブ </summary>
        private void tabTable_selectionChanged(object sender, EventArgs e)
        {
            // Mirrors the style tab: it deselects the other four tabs and shows only
            // tmpPanelTable.
            if ((sender as LabelEx).Selected) // 「表」タブが選択された場合
            {
                this.panelEx4Rect.ScrollControlIntoView(tmpPanelTable); // スクロール
                this.tabStyle.Selected = false;
                this.tabReg.Selected = false;
                this.tabExp.Selected = false;
                this.tabSet.Selected = false;
                this.tmpPanelExp.Visible = false;
                this.tmpPanelMain.Visible = false;
                this.tmpPanelReg.Visible = false;
                this.tmpPanelTable.Visible = true;
                this.tmpPanelTable.Focus();
                this.tmpPanelSet.Visible = false;

                this.panelEx4Rect.PanelEx_SizeChanged(sender, e);// 全体のサイズを再調整
            }
        }
        #endregion

        // 「差し替える」が選択された
        private void radioReg2_Click(object sender, EventArgs e)
        {
            //差し替えの場合
            this.radioReg1.Checked = false;
            // panel36 belongs to the replace mode and panel38 to the add mode; only one of them is
            // shown at a time.
            this.panel36.Visible = true; // 入力フィールドを表示に
            this.panel38.Visible = false; // 入力フィールドを非表示に
        }

        // 「追加する」が選択された
        private void radioReg1_Click(object sender, EventArgs e)
        {
            // 追加する場合
            radioReg2.Checked = false;
            // This is the reverse of radioReg2_Click, which keeps the two modes exclusive.
            this.panel38.Visible = true; // 入力フィールドを表示に
            this.panel36.Visible = false; // 入力フィールドを非表示に
        }

        // 「背景を白にしない」が選択された
        private void checkBoxNoBackground_Click(object sender, EventArgs e)
        {
        }
        #endregion


        #region ■　イベント（入力）
        #region ■ テーブル、スロット他
        // 【テーブル／固定文章】テーブルに固定文章を入力するか否かを指定する
        private void chkFixedPhrase_selectionChanged(object sender, EventArgs e)
        {
            // Skipped while the form is being filled, so loaded values don't trigger the prompt or
            // mark the document modified.
            if (IsLoading) return;

            // テーブルに固定文章を挿入する場合はリンクテーブル機能を解除する
            if (chkFixedPhrase.Checked && checkBoxLinkTable.Checked)
            {
                // The fixed phrase and the link-table feature can't both be on. Answering No
                // unchecks the fixed phrase and stops; answering Yes turns the link table off and
                // continues.
                if (MessageBox.Show("「差し込み」機能とは同時に使用できません。\nこちらの機能を優先してよろしいですか？", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    chkFixedPhrase.Checked = false;
                    return;
                }
                else
                {
                    checkBoxLinkTable.Checked = false;
                }
            }

            // An active text edit is hidden and disabled before the table's fixed-cell settings
            // change.
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
                ItiApp.MainFrame.TextEditor.Enabled = false;
                ItiApp.MainFrame.TextEditor.Visible = false;
            }

            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING) { return; }

            // テーブルに固定文章を挿入する場合は一列目・一行目を選択し、挿入しない場合は選択を解除する
            if (cmbTableCol.SelectedIndex != (chkFixedPhrase.Checked ? 0 : -1)) cmbTableCol.SelectedIndex = chkFixedPhrase.Checked ? 0 : -1;
            else cmbTableCol_SelectedIndexChanged(sender, e);
            // The target index is 0 when the fixed phrase is on and -1 when it is off. When a
            // combo already has that index, assigning it would not raise SelectedIndexChanged, so
            // the handler is called directly and setFixedPhrase still runs.
            if (cmbTableRow.SelectedIndex != (chkFixedPhrase.Checked ? 0 : -1)) cmbTableRow.SelectedIndex = chkFixedPhrase.Checked ? 0 : -1;
            else cmbTableRow_SelectedIndexChanged(sender, e);

            // 入力に応じた最低限の挙動
            UpdateControls();
            // Marks the document modified, repaints the workspace and refreshes the tool strip
            // state.
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.UpdateToolStrip();
            // The operation is logged only when the fixed phrase is turned on.
            if (chkFixedPhrase.Checked) ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_set_up_a_permalink);
        }

        // 【テーブル／機能】固定文章の列を参照する
        private void cmbTableCol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any column change rewrites the row, the column and the enabled flag on every rect
            // through setFixedPhrase.
            setFixedPhrase();
        }

        // 【テーブル／機能】固定文章の行を参照する
        private void cmbTableRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shares setFixedPhrase with the column combo, so both indices are always written
            // together.
            setFixedPhrase();
        }

        // 【テーブル／機能】
        private void setFixedPhrase()
        {
            // Returns during loading so that initialising the combos doesn't overwrite the object
            // values.
            if (IsLoading) { return; }

            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // 再描画する領域
            Region rgnTemp = new Region();

            // プロパティが管理するオブジェクトリスト
            foreach (ItiRect itiRect in m_itiListRect)
            {
                // A row index of -1 (no selection) is stored as 0.
                itiRect.TableFixRowIndex = cmbTableRow.SelectedIndex;
                if (itiRect.TableFixRowIndex < 0) itiRect.TableFixRowIndex = 0; // 行の値
                // The column is stored one higher than the combo index: index 0 becomes 1, and -1
                // (cleared) becomes 0.
                itiRect.TableFixColIndex = cmbTableCol.SelectedIndex + 1;
                itiRect.UseFixCell = chkFixedPhrase.Checked;

                // Collects each rect's clip region so that the workspace is invalidated with the
                // combined area.
                rgnTemp.Union(itiRect.ClipRegion()); // 再描画する範囲に追加
            }

            // 入力に応じた最低限の挙動
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate(rgnTemp); // 対象の領域に限定して描画を無効化
            ItiApp.MainFrame.RefreshObjectRectList(); // オブジェクト一覧を更新
        }
        #endregion

        #region ■ 機能

        /// <summary> 文字範囲の開始値 </summary>
        private void spinInsertionPre_ValueChanged(object sender, EventArgs e)
        {
            // 以下の処理をバイパスする条件
            if (this.chkInsertionBase.Selected != true) return;

            // 開始値が終了値以上の場合、終了値を「開始値」＋１にする
            if (spinInsertionPre.Value >= spinInsertionSuf.Value)
            {
                // This runs even while loading, so the range stays ordered: raising the start to 5
                // while the end is 5 moves the end to 6.
                spinInsertionSuf.Value = spinInsertionPre.Value + 1;
            }

            // Only writing to the objects is skipped during loading; the range correction above
            // has already run.
            if (IsLoading) return;

            // 編集中の場合は編集を中止する
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // 再描画する領域
            Region rgnTemp = new Region();

            foreach (ItiRect itiRect in m_itiListRect)
            {
                // Writing a start value also switches the range on for every rect.
                itiRect.SpinInsertionPre = (int)spinInsertionPre.Value; // 開始値を設定する
                itiRect.UseInsertion = true; // 文字範囲の指定を有効にする

                rgnTemp.Union(itiRect.ClipRegion()); // 再描画する範囲に追加
            }

            // 入力に応じた最低限の挙動
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate(rgnTemp); // 対象の領域に限定して描画を無効化
            ItiApp.MainFrame.RefreshObjectRectList(); // オブジェクト一覧を更新
        }

        /// <summary> 文字範囲の終了値 </summary>
        private void spinInsertionSuf_ValueChanged(object sender, EventArgs e)
        {
            // 以下の処理をバイパスする条件
            if (this.chkInsertionBase.Selected != true) return;

            // 開始値が終了値以上の場合、開始値を「終了値」-１にする
            if (spinInsertionPre.Value >= spinInsertionSuf.Value)
            {
                // Lowering the end to 3 while the start is 3 moves the start to 2.
                spinInsertionPre.Value = spinInsertionSuf.Value - 1;
            }

            if (IsLoading) return;

            // 編集中の場合は編集を中止する
            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
            {
                ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            }

            // 再描画する領域
            Region rgnTemp = new Region();

            foreach (ItiRect itiRect in m_itiListRect)
            {
                itiRect.SpinInsertionSuf = (int)spinInsertionSuf.Value; // 終了値を設定する
                itiRect.UseInsertion = true;                            // 文字範囲の指定を有効にする

                // Reads the value back after assigning it. If the object holds less than the spin
                // value, the spin is adjusted and the method returns without invalidating, and
                // rects later in the list are not updated in this call.
                if (itiRect.SpinInsertionSuf < (int)spinInsertionSuf.Value) // オブジェクト側の値が設定値より小さい場合
                {
                    // A read-back value below 2 turns the range feature off instead of shrinking
                    // the spin.
                    if (itiRect.SpinInsertionSuf < 2) // オブジェクト側の値が 2 未満の場合
                    {
                        // 文字範囲の指定を解除する
                        chkInsertionBase.Selected = false;

                        return;
                    }

                    // 終了値をオブジェクト側の値に合わせる
                    spinInsertionSuf.Value = itiRect.SpinInsertionSuf;

                    // For example, assigning 10 and reading back 4 sets the spin to 4 and stops
                    // here.
                    return;
                }

                rgnTemp.Union(itiRect.ClipRegion()); // 再描画する範囲に追加
            }

            // 入力に応じた最低限の挙動
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate(rgnTemp); // 対象の領域に限定して描画を無効化
            ItiApp.MainFrame.RefreshObjectRectList(); // オブジェクト一覧を更新
        }

        /// <summary> 文字範囲の指定がオン／オフになった場合 </summary>
        private void chkInsertionBase_selectionChanged(object sender, EventArgs e)
        {
            // 以下の処理をバイパスする条件
            if (IsLoading) return;

            // プロパティが管理するオブジェクトの作業
            bool bTextOk = false;
            // The range can be enabled only when at least one rect's text has more than one
            // character.
            foreach (ItiRect itiRect in m_itiListRect)
            {
                if (itiRect.Text.Length > 1) bTextOk = true;
            }

            // Both spin values are copied to every rect together with the enabled flag.
            if (chkInsertionBase.Selected && bTextOk == true)
            {
                spinInsertionPre.Enabled = true;
                spinInsertionSuf.Enabled = true;

                // 再描画する領域
                Region rgnTemp = new Region();

                // プロパティが管理するオブジェクト
                foreach (ItiRect itiRect in m_itiListRect)
                {
                    itiRect.SpinInsertionPre = (int)spinInsertionPre.Value; // 開始値を設定する
                    itiRect.SpinInsertionSuf = (int)spinInsertionSuf.Value; // 終了値を設定する
                    itiRect.UseInsertion = true;                            // 文字範囲の指定を有効にする

                    rgnTemp.Union(itiRect.ClipRegion()); // 再描画する範囲に追加
                }

                // 入力に応じた最低限の挙動
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                ItiApp.MainFrame.Workspace.Invalidate(rgnTemp); // 対象の領域に限定して描画を無効化
                ItiApp.MainFrame.RefreshObjectRectList(); // オブジェクト一覧を更新
            }
            else
            {
                // Selected is cleared before the spins are reset to their defaults of 1 and 2, so
                // the spin handlers raised by those resets return at their Selected check.
                chkInsertionBase.Selected = false;
                spinInsertionPre.Enabled = false; // 開始値の編集不可
                spinInsertionPre.Value = 1;  // 開始値の初期値
                spinInsertionSuf.Enabled = false; // 終了値の編集不可
                spinInsertionSuf.Value = 2; // 終了値の初期値

                // 再描画する領域
                Region rgnTemp = new Region();

                // プロパティが管理するオブジェクト
                foreach (ItiRect itiRect in m_itiListRect)
                {
                    // Only the flag is cleared; the objects keep their stored start and end
                    // values.
                    itiRect.UseInsertion = false;

                    rgnTemp.Union(itiRect.ClipRegion()); // 再描画する範囲に追加
                }

                // 入力に応じた最低限の挙動
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                ItiApp.MainFrame.Workspace.Invalidate(rgnTemp); // 対象の領域に限定して描画を無効化
                ItiApp.MainFrame.RefreshObjectRectList(); // オブジェクト一覧を更新
            }

            // 文字範囲の指定がオンの場合、操作ログを記録する
            if (chkInsertionBase.Checked) ItiApp.SetOpLogs(ItiEnumOpLog.TB_TEXT_specify_a_character_range);
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then defers
        /// to Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
