/*
 * A modal prompt for a name. The text box is private, so the caller reads the trimmed name through
 * GetTemplateName after the dialog returns OK. OK has no DialogResult of its own: btnOK_Click
 * checks the name first and sets the result only when the name passes, while Cancel and Escape
 * close the dialog with Cancel.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// Asks the name under which the document is saved as a template (a file name in the
    /// template folder, without extension). OK is taken only for a usable file name.
    /// </summary>
    public class InputTemplateName : Form
    {
        private TextBox txtName = new TextBox();

        public InputTemplateName()
        {
            Label lbl = new Label();
            lbl.Text = "テンプレート名";
            lbl.SetBounds(12, 15, 90, 20);
            txtName.SetBounds(106, 12, 266, 23);
            Button btnOK = new Button();
            Button btnCancel = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(216, 48, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "キャンセル";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(297, 48, 75, 25);
            Controls.Add(lbl);
            Controls.Add(txtName);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Text = "テンプレートとして保存";
            ClientSize = new Size(384, 85);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string GetTemplateName()
        {
            // The text is trimmed on every call, so the name checked on OK and the name the caller
            // reads later are the same string.
            return txtName.Text.Trim();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = GetTemplateName();
            // Refuses a blank name and any character that the platform's invalid file-name list
            // contains. The explicit list adds the characters reserved on Windows, so they are
            // refused on every platform. For example, "a/b", "x:y" and "   " all fail.
            if (name == "" || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
            {
                MessageBox.Show("テンプレート名に使用できない文字が含まれているか、名前が入力されていません。", Application.ProductName);
                // Returning without a DialogResult keeps the dialog open for another try.
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
