/*
 * Builds a fixed-layout modal dialog with two whole-number boxes, one for a width and one for a
 * height, each taking 0 to 10000, plus OK and Cancel buttons. Each button's DialogResult closes
 * the form with that result. The caller sets and reads the two public boxes around ShowDialog.
 * BelneToLib.SetDialogStyle receives the title, a size and both buttons.
 */
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.TableView
{
    /// <summary>
    /// Asks one column width and one row height for every cell of the table; the caller fills in
    /// the current sizes and applies the new ones on OK.
    /// </summary>
    public class SetCellSize : Form
    {
        /// <summary>
        /// Public so the caller can fill in the current size before showing the dialog and read the
        /// new one afterwards; the constructor raises Maximum to 10000 and leaves the decimal
        /// places at zero.
        /// </summary>
        public NumericUpDown numericUpDownWidth = new NumericUpDown();
        public NumericUpDown numericUpDownHeight = new NumericUpDown();

        public SetCellSize()
        {
            Label labelWidth = new Label();
            Label labelHeight = new Label();
            Button buttonOK = new Button();
            Button buttonCancel = new Button();
            labelWidth.Text = "列の幅";
            labelWidth.Bounds = new Rectangle(16, 18, 80, 20);
            numericUpDownWidth.Bounds = new Rectangle(100, 16, 100, 24);
            numericUpDownWidth.Maximum = 10000;
            labelHeight.Text = "行の高さ";
            labelHeight.Bounds = new Rectangle(16, 52, 80, 20);
            numericUpDownHeight.Bounds = new Rectangle(100, 50, 100, 24);
            numericUpDownHeight.Maximum = 10000;
            buttonOK.Text = "OK";
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Bounds = new Rectangle(40, 90, 75, 26);
            buttonCancel.Text = "キャンセル";
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Bounds = new Rectangle(125, 90, 75, 26);
            // Every control sits directly on the form, placed by the Bounds set above.
            Controls.AddRange(new Control[] { labelWidth, numericUpDownWidth, labelHeight, numericUpDownHeight, buttonOK, buttonCancel });

            BelneToLib.SetDialogStyle(this, "セルのサイズ", new Size(220, 130), buttonOK, buttonCancel);
        }
    }
}
