using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.Dialogs
{
    /// <summary>
    /// Asks the path of the data file a table links to, typed or chosen by browsing. A bare file
    /// name is read later from the document's folder, so browsing starts there.
    /// </summary>
    public class InputTablePath : Form
    {
        /// <summary>
        /// Empty until SetFilePath is called; browsing then starts with no initial folder unless
        /// the typed path is rooted.
        /// </summary>
        private string m_strFilePath = "";
        private TextBox txtPath = new TextBox();
        private Button btnOK = new Button();

        public InputTablePath()
        {
            Label lblPath = new Label();
            Button btnBrowse = new Button();
            Button btnCancel = new Button();

            SuspendLayout();
            lblPath.Text = "リンクする表データファイル";
            lblPath.Bounds = new Rectangle(12, 12, 300, 20);
            txtPath.Bounds = new Rectangle(12, 36, 330, 24);
            txtPath.TextChanged += new EventHandler(txtPath_TextChanged);
            btnBrowse.Text = "参照...";
            btnBrowse.Bounds = new Rectangle(348, 35, 80, 26);
            btnBrowse.Click += new EventHandler(btnBrowse_Click);
            btnOK.Text = "OK";
            btnOK.Bounds = new Rectangle(262, 74, 80, 26);
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Enabled = false;
            btnCancel.Text = "キャンセル";
            btnCancel.Bounds = new Rectangle(348, 74, 80, 26);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lblPath, txtPath, btnBrowse, btnOK, btnCancel });

            Text = "表データのリンク";
            ClientSize = new Size(440, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ResumeLayout(false);
            BelneToLib.ResetControlFont(this);
        }

        /// <summary>The document's own path.</summary>
        public void SetFilePath(string strFilePath)
        {
            // Null is kept as "", so the Length test in btnBrowse_Click needs no null check.
            m_strFilePath = strFilePath ?? "";
        }

        public void SetTableLinkPath(string strPath)
        {
            txtPath.Text = strPath ?? "";
        }

        public string GetTableLinkPath()
        {
            // Surrounding blanks never reach the caller, and a path of only blanks comes back as
            // "".
            return txtPath.Text.Trim();
        }

        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            // OK is enabled only when the trimmed text is not empty, so the dialog cannot end with
            // OK and an empty path.
            btnOK.Enabled = txtPath.Text.Trim().Length > 0;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = Properties.Resources.FilterTableFileForLIink;
                string strPath = GetTableLinkPath();
                // A rooted typed path replaces the document's folder with its own, e.g.
                // "C:\data\t.csv" starts in "C:\data". A relative one is offered as the file name,
                // so it resolves against the document's folder.
                string strDir = m_strFilePath.Length > 0 ? Path.GetDirectoryName(m_strFilePath) : "";
                if (Path.IsPathRooted(strPath))
                    strDir = Path.GetDirectoryName(strPath);
                else if (strPath.Length > 0)
                    dlg.FileName = strPath;
                // GetDirectoryName gives null for a root such as "C:\", so no initial folder is
                // set then.
                if (!string.IsNullOrEmpty(strDir))
                    dlg.InitialDirectory = strDir;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    txtPath.Text = dlg.FileName;
            }
        }
    }
}
