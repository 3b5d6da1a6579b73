using System.Windows.Forms;

namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>Editable text column whose cells edit in a rich text box (ItiDataGridTextBoxCell).</summary>
    public class ItiDataGridTextBoxColumn : DataGridViewTextBoxColumn
    {
        public ItiDataGridTextBoxColumn()
        {
            CellTemplate = new ItiDataGridTextBoxCell();
        }
    }
}
