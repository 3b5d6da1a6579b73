using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// Asks for the password of a protected document while it is opened. The file stands at the
    /// start of its serialized document; OK is taken only when the password decrypts it, and the
    /// caller reads the password with getPass.
    /// </summary>
    public class PasswordCheck : Form
    {
        private Stream m_target;
        private TextBox txtPassword = new TextBox();

        public PasswordCheck(Stream target, string pass)
        {
            m_target = target;
            Label lbl = new Label();
            lbl.Text = "このファイルはパスワードで保護されています。パスワードを入力してください。";
            lbl.SetBounds(12, 12, 360, 20);
            txtPassword.SetBounds(12, 38, 360, 23);
            txtPassword.PasswordChar = '*';
            txtPassword.Text = pass;
            Button btnOK = new Button();
            Button btnCancel = new Button();
            btnOK.Text = "OK";
            btnOK.SetBounds(216, 74, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "キャンセル";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(297, 74, 75, 25);
            Controls.Add(lbl);
            Controls.Add(txtPassword);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Text = Application.ProductName;
            ClientSize = new Size(384, 111);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string getPass()
        {
            return txtPassword.Text;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (IsRightPassword(txtPassword.Text))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            MessageBox.Show("パスワードが違います。", Application.ProductName);
            txtPassword.SelectAll();
            txtPassword.Focus();
        }

        /// <summary>
        /// Decrypts the file as the opening does (past its 32-byte header) and checks that the
        /// serialized document begins with its header record (0) where the file said it would.
        /// </summary>
        private bool IsRightPassword(string pass)
        {
            long offset = m_target.Position;
            try
            {
                MemoryStream clear = new MemoryStream();
                m_target.Position = 32;
                ItiApp.ProcessCipher(ItiApp.OperationType.DecryptFile, m_target, clear, ItiApp.getMd5Hash(pass));
                return clear.Length > offset - 32 && clear.GetBuffer()[offset - 32] == 0;
            }
            catch (CryptographicException)
            {
                return false;
            }
            finally
            {
                m_target.Position = offset;
            }
        }
    }
}
