using System;
using System.Windows.Forms;

namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>Text cell edited in a multi-line rich text box (ItiDataGridTextBoxEditingControl).</summary>
    public class ItiDataGridTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(ItiDataGridTextBoxEditingControl); }
        }

        /// <summary>Not the text box cell's own: that puts a plain text box in the grid's place.</summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            ItiDataGridTextBoxEditingControl box = (ItiDataGridTextBoxEditingControl)DataGridView.EditingControl;
            box.Text = initialFormattedValue as string;
            box.ApplyCellStyleToEditingControl(dataGridViewCellStyle);
        }
    }
}
