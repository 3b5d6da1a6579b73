using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Itipro.dialogs.Commons
{
    /// <summary>
    /// Dialog listing the sheets (tabs) with a check box each, to choose which ones to print.
    /// OK closes with DialogResult.OK, Cancel with DialogResult.Cancel.
    /// </summary>
    public class SelectPrintTab : Form
    {
        private CheckedListBox listSheet = new CheckedListBox();

        public SelectPrintTab()
        {
            Button btnOK = new Button();
            Button btnCancel = new Button();
            listSheet.CheckOnClick = true;
            listSheet.IntegralHeight = false;
            listSheet.SetBounds(12, 12, 260, 200);
            listSheet.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(116, 222, 75, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Text = "キャンセル";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(197, 222, 75, 25);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Text = "印刷するシートの選択";
            ClientSize = new Size(284, 259);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.Add(listSheet);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
        }

        /// <summary>
        /// Fills the list with the sheet names, all unchecked.
        /// </summary>
        public void setSheetList(List<string> sheetList)
        {
            listSheet.Items.Clear();
            foreach (string name in sheetList) listSheet.Items.Add(name);
        }

        /// <summary>
        /// Checks or unchecks the sheets at the given indices.
        /// </summary>
        public void setCheck(List<int> indices, bool check)
        {
            foreach (int i in indices) listSheet.SetItemChecked(i, check);
        }

        /// <summary>
        /// The indices of the checked sheets, in list order.
        /// </summary>
        public List<int> getSheetList()
        {
            List<int> checkedIndices = new List<int>();
            foreach (int i in listSheet.CheckedIndices) checkedIndices.Add(i);
            return checkedIndices;
        }
    }
}
