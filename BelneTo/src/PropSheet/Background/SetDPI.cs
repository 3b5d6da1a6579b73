/*
 * A small dialog that asks for one whole number. The controls are built in code, and
 * BelneToLib.SetDialogStyle is given the caption, the size and both buttons. The OK button has no
 * DialogResult of its own, so the form stays open until buttonOK_Click accepts the value; Cancel
 * closes it at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.Background
{
    /// <summary>
    /// Asks the new resolution (dpi) of the background image. OK closes only for a whole number
    /// from 50 to 1200; the caller reads textBoxDPI.
    /// </summary>
    public class SetDPI : Form
    {
        /// <summary>
        /// The constructor leaves this box empty.
        /// </summary>
        public TextBox textBoxDPI = new TextBox();

        public SetDPI()
        {
            Label labelDPI = new Label();
            Button buttonOK = new Button();
            Button buttonCancel = new Button();
            labelDPI.Text = "解像度(dpi)";
            labelDPI.Bounds = new Rectangle(16, 18, 90, 20);
            textBoxDPI.Bounds = new Rectangle(110, 16, 90, 24);
            buttonOK.Text = "OK";
            buttonOK.Bounds = new Rectangle(40, 56, 75, 26);
            // The form closes only when the handler sets DialogResult after the value has passed
            // its checks.
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Text = "キャンセル";
            // Cancel closes the modal dialog through its own DialogResult and skips the checks.
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Bounds = new Rectangle(125, 56, 75, 26);
            Controls.AddRange(new Control[] { labelDPI, textBoxDPI, buttonOK, buttonCancel });

            BelneToLib.SetDialogStyle(this, "解像度(dpi)設定", new Size(220, 96), buttonOK, buttonCancel);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int nDPI;
            // Blanks around the number are trimmed, and the range is checked only after a
            // successful parse. For example, " 300 " passes, while "abc", "49" and "1201" are each
            // refused.
            if (!int.TryParse(textBoxDPI.Text.Trim(), out nDPI) || nDPI < 50 || nDPI > 1200)
            {
                MessageBox.Show(this, "50から1200までの数値を入力してください。", Application.ProductName);
                textBoxDPI.Focus();
                return;
            }
            // The value is written back in its plain form, so " 0300 " becomes "300" and the text
            // can be parsed again without trimming.
            textBoxDPI.Text = nDPI.ToString();
            // Setting DialogResult on a form shown modally closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
