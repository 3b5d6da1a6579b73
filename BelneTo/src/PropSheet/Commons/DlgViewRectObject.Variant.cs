/*
 * Lists the document's ItiRect objects in a grid tool window and keeps the grid, those objects and
 * the main view's selection in step. Restore builds one row per rect from the document and
 * reapplies the column widths and row heights that ResetSize stores on the main frame. Selecting
 * rows selects the matching rects in the main view. Editing a Content cell writes the new value to
 * the rect and the table sheet, then refreshes the objects that show table data. IsLoading is
 * raised while the grid is changed in code, so SelectionChanged does not push those changes back
 * to the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.Objects;
using BelneTo.Extension.ItiDataGrid;
using BelneTo.MainClasses;
using MagicLibrary;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// A tool window whose rows map by position to m_listRects, so every handler turns a grid row
    /// index straight into a rect.
    /// </summary>
    internal class DlgViewRectObject : Form
    {
        /// <summary>
        /// True while Restore or SelectionChanged is changing the grid; SelectionChanged returns at
        /// once when it is set, which stops selection changes made in code from re-entering it.
        /// </summary>
        private bool IsLoading = false;
        /// <summary>
        /// Row i of the grid shows m_listRects[i]; the list is rebuilt by every Restore, so indexes
        /// are only valid until the next Restore.
        /// </summary>
        private List<ItiRect> m_listRects = new List<ItiRect>();
        /// <summary>
        /// After Restore these lists are the very instances held in MainFrame.listWidth and
        /// listHeight, so clearing them in ResetSize also empties the main frame's copies.
        /// </summary>
        private List<int> lstWidth;
        private List<int> lstHeight;
        /// <summary>
        /// Drag state from the mouse handlers: null when no button is down, false after a press,
        /// true once the mouse moves while pressed.
        /// </summary>
        private bool? bIsMultiSelectByDrag = null;
        /// <summary>
        /// Both stay -1 while no cell is being edited; CellBeginEdit sets them and CellEndEdit
        /// resets them, and Restore ends an edit only when both are set.
        /// </summary>
        private int nEditingCellRow = -1, nEditingCellColumn = -1;
        /// <summary>
        /// Cell value captured when editing begins, compared in CellEndEdit so an unchanged edit
        /// does nothing.
        /// </summary>
        private object tmpOldValue;

        private IContainer components = null;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn Index;
        private ItiDataGridLabelAColumn Name;
        private ItiDataGridTextBoxColumn Content;
        private ItiDataGridLabelAColumn itiDataGridLabelAColumn1;

        public DlgViewRectObject()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls whose font it resets already exist.
            BelneToLib.ResetControlFont(this);
        }

        private void DlgViewRectObject_Load(object sender, EventArgs e)
        {
            Restore();
        }

        /// <summary>
        /// Rebuilds the grid from the document. It runs on load and again at the start of every
        /// cell edit, so the rows always match the document's current objects.
        /// </summary>
        public void Restore()
        {
            IsLoading = true;

            // Commits an edit in progress before the rows it belongs to are replaced.
            if (nEditingCellColumn != -1 && nEditingCellRow != -1)
                dataGridView.EndEdit();

            // A non-null lstWidth means an earlier Restore ran, so the sizes the user set are
            // saved to the main frame before the rows are rebuilt and read back below.
            if (lstWidth != null)
                ResetSize();

            m_listRects.Clear();
            // Only top-level objects and the direct members of a group are examined; rects that
            // belong to a label table are left out.
            foreach (ItiDrawObject obj in ItiApp.MainFrame.Document.m_listObjects)
            {
                if (obj is ItiGroup)
                {
                    ItiGroup group = (ItiGroup)obj;
                    foreach (ItiDrawObject obj2 in group.m_listGroupObject)
                        if (obj2 is ItiRect && !(obj2 as ItiRect).IsInLabelTable)
                            m_listRects.Add(obj2 as ItiRect);
                }
                else if (obj is ItiRect && !(obj as ItiRect).IsInLabelTable)
                    m_listRects.Add(obj as ItiRect);
            }
            // Reversed so the grid lists the objects back to front: document order A, B, C gives
            // rows C, B, A.
            m_listRects.Reverse();

            // The row count is set before any row is indexed; with no rects the grid is left empty
            // and IsLoading is cleared before returning.
            dataGridView.RowCount = m_listRects.Count;

            if (m_listRects.Count < 1)
            {
                IsLoading = false;
                return;
            }

            lstWidth = ItiApp.MainFrame.listWidth;
            lstHeight = ItiApp.MainFrame.listHeight;
            // Widths are applied by column position, in the order Index, Name, Content that
            // InitializeComponent adds them.
            if (lstWidth != null && lstWidth.Count != 0)
            {
                for (int i = 0; i < lstWidth.Count; i++)
                    dataGridView.Columns[i].Width = lstWidth[i];
            }
            if (lstHeight != null && lstHeight.Count != 0)
            {
                // Bounded by both counts, because the saved list may hold more heights than there
                // are rows now.
                for (int i = 0; i < lstHeight.Count && i < dataGridView.Rows.Count; i++)
                    dataGridView.Rows[i].Height = lstHeight[i];
            }

            // The first sheet of this spread supplies the column labels shown beside linked rects.
            FarPoint.Win.Spread.FpSpread spDetail = ItiApp.MainFrame.GetSpread();

            string strLinkField;
            bool bIsFirstSelected = false;
            for (int i = 0; i < m_listRects.Count; i++)
            {
                if (m_listRects[i].m_bIsSelecting)
                {
                    dataGridView.Rows[i].Selected = true;
                    if (!bIsFirstSelected)
                    {
                        bIsFirstSelected = true;
                        // True when no drag is in progress (null or false), so only then does the
                        // current cell move to column 0 of the first selected row.
                        if (!bIsMultiSelectByDrag.GetValueOrDefault() || bIsMultiSelectByDrag == null)
                        {
                            dataGridView.CurrentCell = dataGridView.Rows[i].Cells[0];
                        }
                    }
                }
                else
                    dataGridView.Rows[i].Selected = false;

                // The index column shows 1-based positions.
                dataGridView.Rows[i].Cells["Index"].Value = (1 + i).ToString();

                // A TableFieldIndex above 0 marks a linked rect and gets a "[Link:…列]" suffix,
                // provided the spread has at least one sheet.
                if (m_listRects[i].TableFieldIndex > 0 && spDetail.Sheets.Count > 0)
                {
                    // Past the sheet's last column, the label is built as a letter:
                    // TableFieldIndex 3 on a two-column sheet gives 'A' + 3 - 1 = 'C', so the
                    // suffix reads "[Link:C列]".
                    if (m_listRects[i].TableFieldIndex >= spDetail.Sheets[0].ColumnCount)
                        strLinkField = new string((char)('A' + m_listRects[i].TableFieldIndex - 1), 1);
                    else
                    {
                        // Within range, the column's Label is used; if it is empty, the text of
                        // header cell (0, index) is used instead.
                        strLinkField = spDetail.Sheets[0].Columns.Get(m_listRects[i].TableFieldIndex).Label;
                        if (strLinkField.Length < 1)
                            strLinkField = (string)spDetail.Sheets[0].ColumnHeader.Cells.Get(0, m_listRects[i].TableFieldIndex).Value;
                    }
                    dataGridView.Rows[i].Cells["Name"].Value = "";
                    dataGridView.Rows[i].Cells["Name"].Value = m_listRects[i].Name;
                    (dataGridView.Rows[i].Cells["Name"] as ItiDataGridLabelACell).SubString = "[Link:" + strLinkField + "列]";
                }
                else
                {
                    dataGridView.Rows[i].Cells["Name"].Value = "";
                    dataGridView.Rows[i].Cells["Name"].Value = m_listRects[i].Name;
                    (dataGridView.Rows[i].Cells["Name"] as ItiDataGridLabelACell).SubString = "";
                }

                // For every index other than -1, including 0, the cell shows OriginalText; only
                // unlinked rects show Text.
                if (m_listRects[i].TableFieldIndex != -1)
                    dataGridView.Rows[i].Cells["Content"].Value = m_listRects[i].OriginalText();
                else
                    dataGridView.Rows[i].Cells["Content"].Value = m_listRects[i].Text;
            }

            IsLoading = false;
        }

        /// <summary>
        /// Clears the old lists, which the main frame shares, then snapshots the current column
        /// widths and row heights into new lists and hands those to the main frame for the next
        /// Restore.
        /// </summary>
        private void ResetSize()
        {
            if (lstHeight != null)
                lstHeight.RemoveRange(0, lstHeight.Count);
            if (lstWidth != null)
                lstWidth.RemoveRange(0, lstWidth.Count);

            lstWidth = new List<int>();
            for (int i = 0; i < dataGridView.Columns.Count; i++)
                lstWidth.Insert(i, dataGridView.Columns[i].Width);

            lstHeight = new List<int>();
            for (int i = 0; i < dataGridView.Rows.Count; i++)
                lstHeight.Insert(i, dataGridView.Rows[i].Height);

            ItiApp.MainFrame.listHeight = lstHeight;
            ItiApp.MainFrame.listWidth = lstWidth;
        }

        /// <summary>
        /// The window appears without taking focus from the main window.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Saves the grid sizes and clears the main frame's reference to this window before the
        /// toolbar is updated to reflect that it is closed.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            ResetSize();
            ItiApp.MainFrame.form_view_text_object = null;
            ItiApp.MainFrame.UpdateToolStrip();
            base.OnClosing(e);
        }

        protected override void OnResize(EventArgs e)
        {
            // Keeps the form at least one row plus 50 px tall: with the template row height of 50,
            // the form cannot shrink below 100.
            if (dataGridView.Rows.Count > 0 && this.Height <= dataGridView.Rows[0].Height + 50)
                this.Height = dataGridView.Rows[0].Height + 50;
            base.OnResize(e);
        }

        /// <summary>
        /// Applies an edited Content value. Unchanged values return early. An unlinked rect (index
        /// -1) gets the text as its TextFormat, with any date-time format dropped. The value is
        /// then written to the table sheet at the rect's row and field.
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            nEditingCellColumn = nEditingCellRow = -1;

            if (tmpOldValue.Equals(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                return;

            ItiRect selectedRect = m_listRects[e.RowIndex];

            if (selectedRect.TableFieldIndex == -1)
            {
                if (selectedRect.DateTimeFormat != "")
                    selectedRect.DateTimeFormat = "";
                selectedRect.TextFormat = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value as string;
            }

            try
            {
                /* setValueでエラーが出なかったとき */
                ItiApp.MainFrame.Document.m_itiTable.m_sheet.SetValue(selectedRect.TableRowIndex, selectedRect.TableFieldIndex, dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                // Only for linked rects, every object that can show table data is refreshed,
                // including group members. Self-assignments of TableFieldIndex or BeginRow run the
                // property setter again with the same value. At top level the edited rect itself
                // is skipped.
                if (selectedRect.TableFieldIndex != -1)
                {
                    selectedRect.TableFieldIndex = selectedRect.TableFieldIndex;
                    foreach (ItiDrawObject obj in ItiApp.MainFrame.Document.m_listObjects)
                    {
                        if (obj is ItiTableLink)
                            obj.Refresh();
                        else if (obj is ItiLabelTable)
                        {
                            ((ItiLabelTable)obj).AssignCellLabel();
                            ((ItiLabelTable)obj).BeginRow = ((ItiLabelTable)obj).BeginRow;
                        }
                        else if (obj is ItiGroup)
                        {
                            foreach (ItiDrawObject o in ((ItiGroup)obj).m_listGroupObject)
                            {
                                if (o is ItiTableLink)
                                    o.Refresh();
                                else if (o is ItiLabelTable)
                                {
                                    ((ItiLabelTable)o).AssignCellLabel();
                                    ((ItiLabelTable)o).BeginRow = ((ItiLabelTable)o).BeginRow;
                                }
                                else if (o is ItiRect)
                                {
                                    var r = o as ItiRect;
                                    if (r.TextMode == ItiRectTextMode.Field)
                                        r.Refresh();
                                }
                                else if (o is ItiCheck)
                                {
                                    var c = o as ItiCheck;
                                    c.TableFieldIndex = c.TableFieldIndex;
                                }
                                else if (o is ItiImage)
                                {
                                    var im = o as ItiImage;
                                    im.TableFieldIndex = im.TableFieldIndex;
                                }
                                else if (o is ItiQRCode)
                                {
                                    var qr = o as ItiQRCode;
                                    qr.TableFieldIndex = qr.TableFieldIndex;
                                }
                            }
                        }
                        else if (obj is ItiRect)
                        {
                            var r = obj as ItiRect;
                            if (r.TextMode == ItiRectTextMode.Field && r != selectedRect)
                                r.Refresh();
                        }
                        else if (obj is ItiCheck)
                        {
                            var c = obj as ItiCheck;
                            c.TableFieldIndex = c.TableFieldIndex;
                        }
                        else if (obj is ItiImage)
                        {
                            var im = obj as ItiImage;
                            im.TableFieldIndex = im.TableFieldIndex;
                        }
                        else if (obj is ItiQRCode)
                        {
                            var qr = obj as ItiQRCode;
                            qr.TableFieldIndex = qr.TableFieldIndex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure from SetValue, the rect's TableFieldIndex setter is rerun and the
                // method still goes on to mark the document modified.
                selectedRect.TableFieldIndex = selectedRect.TableFieldIndex;
                string strMessage = ex.Message;
            }

            // The document is marked modified and the UI refreshed whether or not SetValue
            // succeeded.
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.RefreshProperty();
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        /// <summary>
        /// Tab moves the selection to the next row, wrapping: with 3 rows and row 2 selected, (2 +
        /// 1) % 3 = 0. With nothing selected, -1 + 1 gives row 0.
        /// </summary>
        private void dataGridView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Tab && dataGridView.Rows.Count > 0)
            {
                int selectedRowIndex = -1;
                if (dataGridView.SelectedRows.Count > 0)
                {
                    selectedRowIndex = dataGridView.SelectedRows[0].Index;
                    // Rows are deselected one at a time until the selection is empty, because
                    // SelectedRows shrinks with each deselection.
                    while (dataGridView.SelectedRows.Count > 0)
                        dataGridView.Rows[dataGridView.SelectedRows[0].Index].Selected = false;
                }
                selectedRowIndex = (selectedRowIndex + 1) % dataGridView.Rows.Count;
                dataGridView.Rows[selectedRowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Editing is cancelled for linked rects while table data is linked. Otherwise the main
        /// view's selection is cleared and the grid is rebuilt before the old value is captured, so
        /// the value compared later is the refreshed one.
        /// </summary>
        private void dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            ItiRect selectedRect = m_listRects[e.RowIndex];
            if (selectedRect.TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)
            {
                e.Cancel = true;
                return;
            }

            ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;
            ItiApp.MainFrame.View.ClearSelectObjectList(ItiApp.MainFrame.Workspace, true);
            ItiApp.MainFrame.Workspace.Invalidate();

            Restore();

            // Recorded only after Restore, so Restore does not call EndEdit on the edit that is
            // just beginning.
            nEditingCellColumn = e.ColumnIndex;
            nEditingCellRow = e.RowIndex;
            tmpOldValue = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;

            IsLoading = true;

            // When a rect set is selected in the view, RectSetDlgFunction must succeed before the
            // grid selection is applied; if it fails, the grid selection is cleared and nothing is
            // selected in the view.
            if (ItiApp.MainFrame.View.ObjectCount > 0 && ItiApp.MainFrame.View.SelctedObject is ItiRectSet)
            {
                int preSelectedRow = -1;
                if (dataGridView.SelectedRows.Count == 1)
                    preSelectedRow = dataGridView.SelectedRows[0].Index;
                // The grid is rebuilt when the set becomes text boxes, and new boxes listed above
                // move the row, so the row's rect is kept to find it again.
                ItiRect preSelectedRect = (preSelectedRow != -1) ? m_listRects[preSelectedRow] : null;

                ItiRectSet targetObjectLink = (ItiRectSet)ItiApp.MainFrame.View.SelctedObject;
                if (!ItiApp.MainFrame.View.RectSetDlgFunction(sender, targetObjectLink))
                {
                    dataGridView.ClearSelection();
                    IsLoading = false;
                    return;
                }
                else
                {
                    if (preSelectedRow != -1)
                    {
                        dataGridView.ClearSelection();
                        // On success, the row of the previously selected rect is selected again.
                        dataGridView.Rows[m_listRects.IndexOf(preSelectedRect)].Selected = true;
                    }
                }
            }

            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
                ItiApp.MainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;

            // The view's selection is replaced by the rects of the selected rows, and their
            // m_bIsSelecting flags let a later Restore select the same rows again.
            ItiApp.MainFrame.View.ClearSelectObjectList(sender, true);
            int nRow;
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                nRow = row.Index;
                ItiApp.MainFrame.View.SelctedObjectAll.Add(m_listRects[nRow]);
                m_listRects[nRow].m_bIsSelecting = true;
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.ShowProperty();
            this.Focus();
            // Moving the current cell to Content lets typing edit the text. It happens while
            // IsLoading is still set, so any SelectionChanged it raises returns early.
            if (dataGridView.SelectedRows.Count >= 1)
                dataGridView.CurrentCell = dataGridView.Rows[dataGridView.SelectedRows[0].Index].Cells["Content"];
            IsLoading = false;
        }

        private void dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            bIsMultiSelectByDrag = false;
        }

        private void dataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if (!bIsMultiSelectByDrag.GetValueOrDefault() && bIsMultiSelectByDrag != null)
                bIsMultiSelectByDrag = true;
        }

        private void dataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            bIsMultiSelectByDrag = null;
        }

        /// <summary>
        /// The editing control is taken as a RichTextBox, and a TextChanged handler is attached
        /// each time an edit control is shown.
        /// </summary>
        private void dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            RichTextBox ctl = dataGridView.EditingControl as RichTextBox;
            ctl.TextChanged += new EventHandler(ctl_TextChanged);

        }

        private void ctl_TextChanged(object sender, EventArgs e)
        {
            // Reassigns the text to itself, then puts the caret back at the offset saved
            // beforehand with an empty selection.
            RichTextBox ctl = dataGridView.EditingControl as RichTextBox;
            int selectStart = ctl.SelectionStart;
            ctl.Text = ctl.Text;
            ctl.Select(selectStart, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with three columns in the order Index, Name, Content. Restore relies on
        /// that order for widths and on those column names for cells. FullRowSelect makes
        /// SelectedRows reflect every selection, and the row template height of 50 matches the
        /// minimum used in OnResize.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle indexStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle nameStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle contentStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle labelColumnStyle = new DataGridViewCellStyle();
            this.dataGridView = new DataGridView();
            this.Index = new DataGridViewTextBoxColumn();
            this.Name = new ItiDataGridLabelAColumn();
            this.Content = new ItiDataGridTextBoxColumn();
            this.itiDataGridLabelAColumn1 = new ItiDataGridLabelAColumn();
            ((ISupportInitialize)this.dataGridView).BeginInit();
            this.SuspendLayout();

            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.InactiveCaption;
            headerStyle.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.Index, this.Name, this.Content });
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("Meiryo UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView.DefaultCellStyle = defaultStyle;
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

            this.Index.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            indexStyle.BackColor = SystemColors.InactiveCaption;
            this.Index.DefaultCellStyle = indexStyle;
            this.Index.HeaderText = "";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.Resizable = DataGridViewTriState.False;
            this.Index.Width = 18;

            nameStyle.BackColor = SystemColors.GradientInactiveCaption;
            this.Name.DefaultCellStyle = nameStyle;
            this.Name.HeaderText = "オブジェクト名";
            this.Name.Name = "Name";
            this.Name.ReadOnly = true;
            this.Name.Resizable = DataGridViewTriState.True;
            this.Name.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Name.Width = 120;

            this.Content.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            contentStyle.WrapMode = DataGridViewTriState.True;
            this.Content.DefaultCellStyle = contentStyle;
            this.Content.HeaderText = "入力テキスト";
            this.Content.Name = "Content";
            this.Content.Resizable = DataGridViewTriState.True;
            this.Content.SortMode = DataGridViewColumnSortMode.Automatic;

            labelColumnStyle.BackColor = SystemColors.GradientInactiveCaption;
            this.itiDataGridLabelAColumn1.DefaultCellStyle = labelColumnStyle;
            this.itiDataGridLabelAColumn1.HeaderText = "オブジェクト名";
            this.itiDataGridLabelAColumn1.Name = "itiDataGridLabelAColumn1";
            this.itiDataGridLabelAColumn1.ReadOnly = true;
            this.itiDataGridLabelAColumn1.Resizable = DataGridViewTriState.True;
            this.itiDataGridLabelAColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.itiDataGridLabelAColumn1.Width = 120;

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
            ((ISupportInitialize)this.dataGridView).EndInit();
            this.ResumeLayout(false);
        }
    }
}
