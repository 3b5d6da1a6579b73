using System.Windows.Forms;

namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>Editable text column; callers use the DataGridViewTextBoxColumn members only.</summary>
    public class ItiDataGridTextBoxColumn : DataGridViewTextBoxColumn
    {
    }
}
