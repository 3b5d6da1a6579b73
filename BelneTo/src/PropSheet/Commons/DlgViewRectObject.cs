/*
 * Shows each ItiRect in the document in a three-column grid (number, name with an optional link
 * suffix, text) inside a tool window that opens without taking focus, and lets the user edit that
 * text in place. Restore rebuilds the rows from the document's object list, with row i always
 * standing for m_listRects[i]. It also reapplies column widths and row heights that ResetSize
 * stores on the main frame. SelectionChanged pushes grid selection to the canvas, and IsLoading is
 * the guard it shares with Restore. An edit runs CellBeginEdit, which reloads the grid and records
 * the old value, then CellEndEdit, which writes the new text to the rect and the linked sheet and
 * refreshes linked objects.
 */
using System;
using System.Windows.Forms;
using BelneTo.Objects;
using System.Collections.Generic;
using BelneTo.Extension.ItiDataGrid;
using System.ComponentModel;
using System.Drawing;
using BelneTo.Extension;
using BelneTo.Dialogs;
using System.Data;

namespace BelneTo.PropSheet.Commons
{
    using ItiRectSet = BelneTo.Objects.ItiRectSet;
    internal class DlgViewRectObject : Form
    {
        /// <summary>
        /// Saved column widths and row heights, shared by reference with the main frame's
        /// listWidth/listHeight so the sizes outlive this window between openings.
        /// </summary>
        List<int> lstWidth;
        List<int> lstHeight;
        /// <summary>
        /// Cell value captured in CellBeginEdit; CellEndEdit compares against it and does nothing
        /// when the text is unchanged.
        /// </summary>
        object tmpOldValue;

        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn Index;
        private ItiDataGridLabelAColumn Name;
        private ItiDataGridTextBoxColumn Content;
        private ItiDataGridLabelAColumn itiDataGridLabelAColumn1;

        /// <summary>
        /// Reentrancy guard: while true, SelectionChanged returns at once, so selection changes
        /// made by code are not sent back to the canvas.
        /// </summary>
        Boolean IsLoading = false;
        /// <summary>
        /// Drag-selection state: null when no mouse button is down, false after MouseDown, true
        /// once the mouse moves before MouseUp; Restore reads it.
        /// </summary>
        private Boolean? bIsMultiSelectByDrag = null;
        /// <summary>
        /// Rects in grid row order; every handler maps a row index straight into this list, so it
        /// must be rebuilt together with RowCount.
        /// </summary>
        private List<ItiRect> m_listRects = new List<ItiRect>();
        /// <summary>
        /// Row and column of the cell being edited, or -1 when no edit is open; set in
        /// CellBeginEdit and cleared in CellEndEdit.
        /// </summary>
        int nEditingCellRow = -1;
        int nEditingCellColumn = -1;

        private IContainer components = null;

        public DlgViewRectObject()
        {
            InitializeComponent();

            //コントロールのフォント情報
            MainClasses.BelneToLib.ResetControlFont(this);
        }

        /// <summary>
        /// Fills the grid once the window is created so it reflects the current document.
        /// </summary>
        private void DlgViewRectObject_Load(object sender, EventArgs e)
        {
            //ウィンドウが表示された直後に最新のDrawObjectListを読み込む
            Restore();
        }

        /// <summary>
        /// セル状態を元に戻す
        /// </summary>
        public void Restore()
        {
            // This is set before any row is filled or selected, so SelectionChanged returns at
            // once instead of pushing a half-built grid back to the canvas selection. Both exits
            // below put back the caller's value: run from SelectionChanged (through ShowProperty),
            // Restore leaves that handler's guard up.
            Boolean bLoading = IsLoading;
            IsLoading = true;

            //強制的に編集終了
            if (nEditingCellColumn != -1 && nEditingCellRow != -1)
                dataGridView.EndEdit();

            //ぎりぎり作成完了　リサイズされる場合があるので最初の一回は復元しない
            if (lstWidth != null)
                ResetSize();

            // Groups are scanned one level deep: only ItiRects that sit directly inside a
            // top-level group are collected, and rects belonging to a label table are left out.
            m_listRects.Clear();
            foreach (ItiDrawObject o in ItiApp.MainFrame.Document.m_listObjects)
            {
                if (o is ItiGroup)
                {
                    ItiGroup g = (ItiGroup)o;
                    foreach (ItiDrawObject o2 in g.m_listGroupObject)
                    {
                        if (o2 is ItiRect && !((ItiRect)o2).IsInLabelTable)
                            m_listRects.Add(o2 as ItiRect);
                    }
                }
                else
                {
                    if (o is ItiRect && !((ItiRect)o).IsInLabelTable)
                        m_listRects.Add(o as ItiRect);
                }
            }
            m_listRects.Reverse();   //前後の順番が逆になるので

            // Row count is set to match the list before any cell is touched, so row i and
            // m_listRects[i] line up.
            dataGridView.RowCount = m_listRects.Count;

            // With no rects the grid stays empty and saved sizes are not reapplied.
            if (m_listRects.Count < 1)
            {
                IsLoading = bLoading;
                return;
            }

            //保存していたサイズを復元
            lstWidth = (ItiApp.MainFrame as MainFrame).listWidth;
            lstHeight = (ItiApp.MainFrame as MainFrame).listHeight;

            if (lstWidth != null && lstWidth.Count != 0)
            {
                // Saved widths are applied by column position in the order ResetSize recorded
                // them. Heights are capped at the current row count, because the number of rects
                // can differ from when they were saved.
                for (Int32 i = 0; i < lstWidth.Count; i++)
                {
                    dataGridView.Columns[i].Width = lstWidth[i];
                }
            }
            if (lstHeight != null && lstHeight.Count != 0)
            {
                for (Int32 i = 0; i < lstHeight.Count && i < dataGridView.Rows.Count; i++)
                {
                    dataGridView.Rows[i].Height = lstHeight[i];
                }
            }

            String cellData;
            // The spreadsheet control is used only to build the link column caption shown after a
            // linked rect's name.
            FarPoint.Win.Spread.FpSpread spread = ItiApp.MainFrame.GetSpread();

            Boolean isSelectFirstData = false;

            for (Int32 i = 0; i < m_listRects.Count; ++i)
            {
                if (m_listRects[i].m_bIsSelecting)
                {
                    dataGridView.Rows[i].Selected = true;

                    //SelectionChanged発生！
                    //最初にドラッグで複数が選択された行だと、フォーカスを設定できない
                    if (isSelectFirstData == false)
                    {
                        isSelectFirstData = true;

                        // The current cell is set only on the first selected row, and not while a
                        // drag selection is in progress.
                        if (!(bIsMultiSelectByDrag == true))
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[i].Cells[0];
                        }
                    }
                }
                else
                {
                    dataGridView.Rows[i].Selected = false;
                }
                // Row numbers are 1-based: row 0 shows "1".
                dataGridView.Rows[i].Cells["Index"].Value = (1 + i).ToString();

                // Only field indexes above 0 get a "[Link:…列]" suffix. An index beyond the sheet's
                // column count becomes a letter from 0x41 + index − 1, so index 1 gives "A" and 3
                // gives "C". Otherwise the column label is used, falling back to the header cell
                // text when the label is empty.
                if (m_listRects[i].TableFieldIndex > 0 && spread.Sheets.Count > 0)
                {
                    if (m_listRects[i].TableFieldIndex >= spread.Sheets[0].ColumnCount)
                        cellData = new String((Char)(0x41 + m_listRects[i].TableFieldIndex - 1), 1);
                    else
                    {
                        cellData = spread.Sheets[0].Columns.Get(m_listRects[i].TableFieldIndex).Label;
                        if (cellData.Length < 1)
                        {
                            cellData = (string)spread.Sheets[0].ColumnHeader.Cells.Get(0, m_listRects[i].TableFieldIndex).Value;
                        }
                    }

                    dataGridView.Rows[i].Cells["Name"].Value = "";
                    dataGridView.Rows[i].Cells["Name"].Value = m_listRects[i].Name;
                    (dataGridView.Rows[i].Cells["Name"] as ItiDataGridLabelACell).SubString = "[Link:" + cellData + "列]";
                }
                else
                {
                    dataGridView.Rows[i].Cells["Name"].Value = "";
                    dataGridView.Rows[i].Cells["Name"].Value = m_listRects[i].Name;
                    (dataGridView.Rows[i].Cells["Name"] as ItiDataGridLabelACell).SubString = "";
                }

                // 連動データの場合
                if (m_listRects[i].TableFieldIndex != -1)
                {
                    // Replace
                    dataGridView.Rows[i].Cells["Content"].Value = m_listRects[i].OriginalText();
                }
                else
                {
                    // 無条件代入
                    dataGridView.Rows[i].Cells["Content"].Value = m_listRects[i].Text;
                }
            }
            // Returns the guard to the caller's value rather than clearing it.
            IsLoading = bLoading;
        }

        // サイズを保存
        private void ResetSize()
        {
            //保存していた幅の保持用リストを初期化する
            if (lstHeight != null)
                lstHeight.RemoveRange(0, lstHeight.Count);
            if (lstWidth != null)
                lstWidth.RemoveRange(0, lstWidth.Count);

            lstWidth = new List<int>();
            for (Int32 i = 0; i < dataGridView.Columns.Count; i++)
            {
                lstWidth.Insert(i, dataGridView.Columns[i].Width);
            }
            lstHeight = new List<int>();
            for (Int32 i = 0; i < dataGridView.Rows.Count; i++)
            {
                lstHeight.Insert(i, dataGridView.Rows[i].Height);
            }
            (ItiApp.MainFrame as MainFrame).listHeight = lstHeight;
            (ItiApp.MainFrame as MainFrame).listWidth = lstWidth;
        }

        //ウィンドウを表示するがアクティブにはしない
        protected override Boolean ShowWithoutActivation
        {
            get
            {
                // Lets the window open without pulling focus away from the main window.
                return true;
            }
        }

        /// <summary>
        /// ウィンドウを閉じるとき
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Sizes are saved before closing. Clearing the main frame's reference and refreshing
            // its toolbar lets the main frame treat the window as closed.
            ResetSize();

            ItiApp.MainFrame.form_view_text_object = null;
            ItiApp.MainFrame.UpdateToolStrip();

            base.OnClosing(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // Keeps the window at least the first row's height plus 50 pixels; with the default
            // 50-pixel row that is 100.
            if (dataGridView.Rows.Count > 0 && this.Height <= dataGridView.Rows[0].Height + 50)
                this.Height = dataGridView.Rows[0].Height + 50;

            base.OnResize(e);
        }

        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            nEditingCellColumn = nEditingCellRow = -1;
            // Unchanged text returns here, so the document is not marked modified.
            if (tmpOldValue.Equals(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                return;

            ItiRect rect = m_listRects[e.RowIndex];

            // An unlinked rect (-1) takes the text as its TextFormat, with any date format cleared
            // first.
            if (rect.TableFieldIndex == -1)
            {
                // 無条件に１行として登録する
                if (rect.DateTimeFormat != "")
                    rect.DateTimeFormat = "";

                rect.TextFormat = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
            }

            //IC2210-設計書管理帳票連動
            try
            {
                // The value is written to the sheet at the rect's row and field, and this happens
                // for unlinked rects too. Any exception raised here or during the refresh below is
                // caught.
                ItiApp.MainFrame.Document.m_itiTable.m_sheet.SetValue(rect.TableRowIndex, rect.TableFieldIndex, dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);

                // For a linked rect, every linked kind of object is refreshed. Table links and
                // Field-mode rects call Refresh, and label tables reassign their labels. Checks,
                // images and QR codes assign TableFieldIndex to itself. Groups are walked one
                // level; the edited rect is skipped at top level but not inside a group.
                if (rect.TableFieldIndex != -1)
                {
                    //データベースが連動している場合は、関連する部品も更新する
                    //本当は特性タブで更新しないと意味がないが・・・
                    rect.TableFieldIndex = rect.TableFieldIndex;

                    foreach (ItiDrawObject obj in ItiApp.MainFrame.Document.m_listObjects)
                    {
                        if (obj is ItiTableLink)
                        {
                            obj.Refresh();
                        }
                        else if (obj is ItiLabelTable)
                        {
                            (obj as ItiLabelTable).AssignCellLabel();
                            (obj as ItiLabelTable).BeginRow = (obj as ItiLabelTable).BeginRow; //ランダムラベル全部再設定
                        }
                        else if (obj is ItiGroup)
                        {
                            //IC2325-
                            foreach (ItiDrawObject o2 in (obj as ItiGroup).m_listGroupObject)
                            {
                                if (o2 is ItiTableLink)
                                {
                                    o2.Refresh();
                                }
                                else if (o2 is ItiLabelTable)
                                {
                                    (o2 as ItiLabelTable).AssignCellLabel();
                                    (o2 as ItiLabelTable).BeginRow = (o2 as ItiLabelTable).BeginRow; //ランダムラベル全部再設定
                                }
                                //IC2218 - 
                                else if (o2 is ItiRect)
                                {
                                    ItiRect rect2 = o2 as ItiRect;
                                    if (rect2.TextMode == ItiRectTextMode.Field)
                                        rect2.Refresh();
                                }
                                else if (o2 is ItiCheck)
                                {
                                    ItiCheck rect2 = o2 as ItiCheck;
                                    rect2.TableFieldIndex = rect2.TableFieldIndex;
                                }
                                else if (o2 is ItiImage)
                                {
                                    ItiImage rect2 = o2 as ItiImage;
                                    rect2.TableFieldIndex = rect2.TableFieldIndex;
                                }
                                else if (o2 is ItiQRCode)
                                {
                                    ItiQRCode rect2 = o2 as ItiQRCode;
                                    rect2.TableFieldIndex = rect2.TableFieldIndex;
                                }
                                else
                                    continue;
                            }
                        }
                        else if (obj is ItiRect)
                        {
                            ItiRect rect2 = obj as ItiRect;
                            if (rect2.TextMode == ItiRectTextMode.Field && rect2 != rect)
                                rect2.Refresh();
                        }
                        else if (obj is ItiCheck)
                        {
                            ItiCheck rect2 = obj as ItiCheck;
                            rect2.TableFieldIndex = rect2.TableFieldIndex;
                        }
                        else if (obj is ItiImage)
                        {
                            ItiImage rect2 = obj as ItiImage;
                            rect2.TableFieldIndex = rect2.TableFieldIndex;
                        }
                        else if (obj is ItiQRCode)
                        {
                            ItiQRCode rect2 = obj as ItiQRCode;
                            rect2.TableFieldIndex = rect2.TableFieldIndex;
                        }
                        else
                            continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the rect's field index is reassigned and the message is dropped; the
                // steps below still mark the document modified.
                rect.TableFieldIndex = rect.TableFieldIndex;
                String msg = ex.Message;
            }

            // Every changed edit marks the document modified, then updates the toolbar, the
            // property panel and the canvas.
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            ItiApp.MainFrame.RefreshProperty();
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        /// <summary>
        /// TABキーを一行毎の移動に変える
        /// </summary>
        private void dataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Tab moves the selection to the row after the first selected row, wrapping around.
            // With 5 rows and row 4 selected, (4 + 1) % 5 = 0. With nothing selected, -1 + 1 gives
            // row 0. All selected rows are cleared first.
            if (e.KeyCode == Keys.Tab && dataGridView.Rows.Count > 0)
            {
                int nSelectedIndex = -1;
                // 選択中の行を解除
                if (dataGridView.SelectedRows.Count > 0)
                {
                    nSelectedIndex = dataGridView.SelectedRows[0].Index;
                    while (dataGridView.SelectedRows.Count > 0)
                        dataGridView.Rows[dataGridView.SelectedRows[0].Index].Selected = false;
                }

                nSelectedIndex = (nSelectedIndex + 1) % dataGridView.Rows.Count;
                dataGridView.Rows[nSelectedIndex].Selected = true;
            }
        }

        /// <summary>
        /// 行編集開始
        /// </summary>
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ItiRect rect = m_listRects[e.RowIndex];

            // Editing is refused for a rect tied to a field while table data is linked.
            if (rect.TableFieldIndex > -1
                && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
            {
                //編集できない
                e.Cancel = true;
                return;
            }

            //エディタ編集中なら強制的にやめさせる
            ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;

            // 選択オブジェクトを取り消す
            ItiApp.MainFrame.View.ClearSelectObjectList(ItiApp.MainFrame.Workspace,true);
            ItiApp.MainFrame.Workspace.Invalidate();

            // Restore runs before the editing cell is recorded, so its forced EndEdit is skipped:
            // the fields are still -1 from the last CellEndEdit. The grid is reloaded from the
            // document just before the edit opens.
            Restore();

            nEditingCellColumn = e.ColumnIndex;
            nEditingCellRow = e.RowIndex;
            // Must come after Restore, which rewrites the cell values.
            tmpOldValue = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores changes caused by code running under the guard, including Restore and the
            // CurrentCell change below.
            if (IsLoading)
                return;
            IsLoading = true;

            //レクトセットが存在しているならダイアログに自分のものと一致するものがあるかを確認
            if (ItiApp.MainFrame.View.ObjectCount > 0)
            {
                if (ItiApp.MainFrame.View.SelctedObject is ItiRectSet)
                {
                    //いったん、何行を選んでいたのか?
                    int nSelectRow = -1;
                    if (dataGridView.SelectedRows.Count == 1)
                    {
                        nSelectRow = dataGridView.SelectedRows[0].Index;
                    }
                    // The grid is rebuilt when the set becomes text boxes, and new boxes listed
                    // above move the row, so the row's rect is kept to find it again.
                    ItiRect rectSelect = (nSelectRow != -1) ? m_listRects[nSelectRow] : null;

                    ItiRectSet ss = (ItiRectSet)ItiApp.MainFrame.View.SelctedObject;
                    // If the rect set conversion fails, the grid selection is cleared and nothing
                    // is sent to the canvas.
                    if (!ItiApp.MainFrame.View.RectSetDlgFunction(sender, ss))
                    {
                        //ダイアログは前回と同じものなので、自分自身を再選択する 失敗
                        dataGridView.ClearSelection();
                        IsLoading = false;
                        return;
                    }
                    else
                    {
                        if (nSelectRow != -1)
                        {
                            dataGridView.ClearSelection();
                            dataGridView.Rows[m_listRects.IndexOf(rectSelect)].Selected = true;
                        }
                    }
                }
            }

            //表の強制編集状態をやめさせる
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
                ItiApp.MainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;

            // Canvas selection becomes exactly the rects of the selected rows, each flagged as
            // selecting, and the property panel then shows them.
            ItiApp.MainFrame.View.ClearSelectObjectList(sender, true);     //直前に選択していた図形を記録して選択を取り消す
            foreach (DataGridViewRow cellIndex in dataGridView.SelectedRows)
            {
                Int32 rowIndex = cellIndex.Index;
                ItiApp.MainFrame.View.SelctedObjectAll.Add((ItiDrawObject)m_listRects[rowIndex]);
                m_listRects[rowIndex].m_bIsSelecting = true;
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.ShowProperty();
            this.Focus();
            // 最後の行にカーソルを設定する FC0325-設計書管理文字データ一覧の表示位置の調整
            if(dataGridView.SelectedRows.Count >= 1)
            {
                // Moves the current cell to the text column of the first selected row. Any
                // SelectionChanged this raises returns at the still-raised guard.
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.SelectedRows[0].Index].Cells["Content"];
            }

            // Unlike Restore, this always clears the guard instead of restoring an earlier value.
            IsLoading = false;
        }

        private void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            //ドラッグ選択による複数選択の初期化
            bIsMultiSelectByDrag = false;
        }

        private void dataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if (bIsMultiSelectByDrag == false)
            {
                //ドラッグ選択による複数選択を記録
                bIsMultiSelectByDrag = true;
            }
        }

        private void dataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            //ドラッグ選択による複数選択なし
            bIsMultiSelectByDrag = null;
        }

        /// <summary>
        /// 表示はmultiline
        /// Enter は決定
        /// Shitf+Enter は改行 今後製作する文字オブジェクト入力ダイヤログと同じにする
        /// </summary>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Hooks TextChanged on the editing control each time an edit session opens.
            RichTextBox rtb = dataGridView.EditingControl as RichTextBox;
            rtb.TextChanged += new EventHandler(ctl_TextChanged);
        }

        private void ctl_TextChanged(object sender, EventArgs e)
        {
            RichTextBox rtb = dataGridView.EditingControl as RichTextBox;

            //文中に編集できなくなる部分の対策
            int index = rtb.SelectionStart;
            // Reassigning Text through the property replaces the content with plain text, which
            // moves the caret. The saved offset is then put back so typing continues where it was.
            rtb.Text = rtb.Text;
            rtb.Select(index, 0);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a full-row-select grid with no row headers and no user add or delete. It holds a
        /// read-only number column, a read-only name column and a fill-width editable text column,
        /// with rows 50 pixels high by default. It also wires every grid handler above. The form is
        /// a sizable tool window kept out of the taskbar.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.dataGridView = new DataGridView();
            this.Index = new DataGridViewTextBoxColumn();
            this.Name = new ItiDataGridLabelAColumn();
            this.Content = new ItiDataGridTextBoxColumn();
            this.itiDataGridLabelAColumn1 = new ItiDataGridLabelAColumn();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.InactiveCaption;
            dataGridViewCellStyle1.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.Index,
            this.Name,
            this.Content});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.GridColor = SystemColors.ControlText;
            this.dataGridView.Location = new Point(3, 3);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 50;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.Size = new Size(366, 387);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView_CellBeginEdit);
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            this.dataGridView.SelectionChanged += new EventHandler(this.dataGridView_SelectionChanged);
            this.dataGridView.MouseDown += new MouseEventHandler(this.dataGridView_MouseDown);
            this.dataGridView.MouseMove += new MouseEventHandler(this.dataGridView_MouseMove);
            this.dataGridView.MouseUp += new MouseEventHandler(this.dataGridView_MouseUp);
            this.dataGridView.PreviewKeyDown += new PreviewKeyDownEventHandler(this.dataGridView_PreviewKeyDown);
            // 
            // Index
            // 
            this.Index.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.BackColor = SystemColors.InactiveCaption;
            this.Index.DefaultCellStyle = dataGridViewCellStyle3;
            this.Index.HeaderText = "";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.Resizable = DataGridViewTriState.False;
            this.Index.Width = 18;
            // 
            // Name
            // 
            dataGridViewCellStyle4.BackColor = SystemColors.GradientInactiveCaption;
            this.Name.DefaultCellStyle = dataGridViewCellStyle4;
            this.Name.HeaderText = "オブジェクト名";
            this.Name.Name = "Name";
            this.Name.ReadOnly = true;
            this.Name.Resizable = DataGridViewTriState.True;
            this.Name.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Name.Width = 120;
            // 
            // Content
            // 
            this.Content.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.True;
            this.Content.DefaultCellStyle = dataGridViewCellStyle5;
            this.Content.HeaderText = "入力テキスト";
            this.Content.Name = "Content";
            this.Content.Resizable = DataGridViewTriState.True;
            this.Content.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // itiDataGridLabelAColumn1
            // 
            dataGridViewCellStyle6.BackColor = SystemColors.GradientInactiveCaption;
            this.itiDataGridLabelAColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            this.itiDataGridLabelAColumn1.HeaderText = "オブジェクト名";
            this.itiDataGridLabelAColumn1.Name = "itiDataGridLabelAColumn1";
            this.itiDataGridLabelAColumn1.ReadOnly = true;
            this.itiDataGridLabelAColumn1.Resizable = DataGridViewTriState.True;
            this.itiDataGridLabelAColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.itiDataGridLabelAColumn1.Width = 120;
            // 
            // DlgViewRectObject
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(372, 410);
            this.Controls.Add(this.dataGridView);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Padding = new Padding(3, 3, 3, 20);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = " 文字オブジェクト入力データ一覧";
            this.Load += new EventHandler(this.DlgViewRectObject_Load);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
