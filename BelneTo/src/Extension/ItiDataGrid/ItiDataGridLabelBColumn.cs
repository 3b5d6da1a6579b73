/*
 * Column built on the object-list cell and set read-only, so the grid never edits these cells in
 * place.
 */
using System.Windows.Forms;

namespace BelneTo.Extension.ItiDataGrid
{
    /// <summary>Read-only column of object list cells.</summary>
    public class ItiDataGridLabelBColumn : DataGridViewColumn
    {
        public ItiDataGridLabelBColumn() : base(new ItiDataGridLabelBCell())
        {
            ReadOnly = true;
        }
    }
}
