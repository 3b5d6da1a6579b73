/*
 * Rich text box that acts as the grid's editing control. The grid reads and writes its Text as the
 * formatted value. Each text change marks the control as changed and tells the grid the current
 * cell is dirty. Shift+Return inserts a line break, while other keys the grid asks for go to the
 * grid.
 */
using System;
using System.Windows.Forms;

namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>Multi-line rich text box that edits an ItiDataGridTextBoxCell.</summary>
    public class ItiDataGridTextBoxEditingControl : RichTextBox, IDataGridViewEditingControl
    {
        public ItiDataGridTextBoxEditingControl()
        {
            Multiline = true;
            // No border, as the box fills the cell's bounds.
            BorderStyle = BorderStyle.None;
        }

        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value as string; }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            ForeColor = dataGridViewCellStyle.ForeColor;
            BackColor = dataGridViewCellStyle.BackColor;
        }

        /// <summary>Shift+Return stays in the box (a line break); Return is the grid's, which ends the edit.</summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // For example, Return, which the grid wants, returns false, so the grid ends the edit.
            // Shift+Return returns true, so the box inserts a line break. Keys the grid does not
            // want, such as letters, stay in the box.
            return keyData == (Keys.Shift | Keys.Return) || !dataGridViewWantsInputKey;
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return Text;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // Without selectAll, the caret is placed at the end of the text with nothing selected.
            if (selectAll) SelectAll();
            else Select(TextLength, 0);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditingControlValueChanged = true;
            // The null check covers text changes made before the grid has set
            // EditingControlDataGridView.
            if (EditingControlDataGridView != null) EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }
    }
}
