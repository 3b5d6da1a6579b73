/*
 * Builds a dialog with two public spin boxes, rows and columns, each limited to 1 through 100 and
 * starting at 3. The caller shows it and reads numRow.Value and numCol.Value once it returns OK.
 */
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.ItiRectSet
{
    /// <summary>
    /// Asks the number of rows and columns of a new grid (rect set); the caller reads them on OK.
    /// </summary>
    public class ItiDlgRectSetRowColumn : Form
    {
        /// <summary>
        /// Public so the caller can read the chosen count after the dialog closes.
        /// </summary>
        public NumericUpDown numRow = new NumericUpDown();
        public NumericUpDown numCol = new NumericUpDown();

        public ItiDlgRectSetRowColumn()
        {
            Label labelRow = new Label();
            Label labelCol = new Label();
            Button buttonOK = new Button();
            Button buttonCancel = new Button();
            labelRow.Text = "行数";
            labelRow.Bounds = new Rectangle(16, 18, 80, 20);
            numRow.Bounds = new Rectangle(100, 16, 100, 24);
            numRow.Minimum = 1;
            numRow.Maximum = 100;
            numRow.Value = 3;
            labelCol.Text = "列数";
            labelCol.Bounds = new Rectangle(16, 52, 80, 20);
            numCol.Bounds = new Rectangle(100, 50, 100, 24);
            numCol.Minimum = 1;
            numCol.Maximum = 100;
            numCol.Value = 3;
            buttonOK.Text = "OK";
            // With DialogResult set on the button, a click closes a modal form with OK, with no
            // click handler needed.
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Bounds = new Rectangle(40, 90, 75, 26);
            buttonCancel.Text = "キャンセル";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Bounds = new Rectangle(125, 90, 75, 26);
            Controls.AddRange(new Control[] { labelRow, numRow, labelCol, numCol, buttonOK, buttonCancel });

            // Called after all controls are added, passing the title, client size and both buttons
            // to the shared dialog helper.
            BelneToLib.SetDialogStyle(this, "表の行数と列数", new Size(220, 130), buttonOK, buttonCancel);
        }
    }
}
