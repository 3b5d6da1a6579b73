using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.TableView
{
    /// <summary>
    /// Lets the user pick one sheet of a workbook; the caller fills the list and reads the
    /// selected index on OK. A double-click on a name also chooses it.
    /// </summary>
    public class SelectSheet : Form
    {
        public ListBox listBoxSheetNames = new ListBox();

        public SelectSheet()
        {
            Button buttonOK = new Button();
            Button buttonCancel = new Button();
            listBoxSheetNames.Bounds = new Rectangle(12, 12, 260, 180);
            listBoxSheetNames.IntegralHeight = false;
            listBoxSheetNames.DoubleClick += delegate
            {
                if (listBoxSheetNames.SelectedIndex >= 0) DialogResult = DialogResult.OK;
            };
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Bounds = new Rectangle(116, 202, 75, 26);
            buttonCancel.Text = "キャンセル";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Bounds = new Rectangle(197, 202, 75, 26);
            Controls.AddRange(new Control[] { listBoxSheetNames, buttonOK, buttonCancel });

            BelneToLib.SetDialogStyle(this, "シートの選択", new Size(284, 240), buttonOK, buttonCancel);
        }
    }
}
