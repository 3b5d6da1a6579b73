using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    internal partial class ItiObjectList
    {
        /// <summary>
        /// A left press on a row marks it as the row a drag would move (read by the drop).
        /// </summary>
        private void dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
                dragObjectIndex = e.RowIndex;
        }
    }
}
