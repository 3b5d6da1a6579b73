using System.Windows.Forms;

namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>Column of text cells with a sub line (ItiDataGridLabelACell).</summary>
    public class ItiDataGridLabelAColumn : DataGridViewColumn
    {
        public ItiDataGridLabelAColumn() : base(new ItiDataGridLabelACell())
        {
        }
    }
}
