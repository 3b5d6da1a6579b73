using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    internal partial class ItiObjectList
    {
        /// <summary>
        /// Selects on the page the objects of the selected rows (row r is object Count - r - 1).
        /// </summary>
        private void refreshSelectItems()
        {
            MainFrame mainFrame = ItiApp.MainFrame;
            mainFrame.View.ClearSelectObjectList(this, true);
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                int m = _list_objects.Count - row.Index - 1;
                mainFrame.View.SelctedObjectAll.Add(_list_objects[m]);
                _list_objects[m].SetSelection = true;
            }
            mainFrame.Workspace.Invalidate();
            mainFrame.ShowProperty();
            mainFrame.UpdateToolStrip();
        }
    }
}
