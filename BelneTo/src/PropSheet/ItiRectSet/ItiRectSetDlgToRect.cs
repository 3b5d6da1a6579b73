using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.ItiRectSet
{
    /// <summary>
    /// Asks what to do with a finished grid (rect set): Yes turns each cell into a text box, No
    /// keeps the grid, Abort deletes it. Closing the window gives Cancel, which keeps the grid.
    /// </summary>
    public class ItiRectSetDlgToRect : Form
    {
        public ItiRectSetDlgToRect()
        {
            Label labelMessage = new Label();
            labelMessage.Text = "表の各セルを文字枠に変換しますか？";
            labelMessage.Bounds = new Rectangle(16, 16, 330, 40);
            Controls.Add(labelMessage);
            AddButton("文字枠に変換", DialogResult.Yes, 16);
            AddButton("表のまま", DialogResult.No, 128);
            AddButton("表を削除", DialogResult.Abort, 240);

            Text = "表";
            ClientSize = new Size(356, 104);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            BelneToLib.ResetControlFont(this);
        }

        private void AddButton(string text, DialogResult result, int x)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.Bounds = new Rectangle(x, 64, 100, 26);
            Controls.Add(button);
        }
    }
}
