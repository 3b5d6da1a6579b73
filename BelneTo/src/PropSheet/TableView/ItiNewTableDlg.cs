/*
 * Builds a new-table dialog with public spin boxes for columns (1 to 499, default 10) and rows (1
 * to 99999, default 100). OK has no DialogResult of its own. Its click handler looks at the main
 * frame's current document, and if a table with a sheet already exists it asks the user to confirm
 * the replacement first. Cancel, or Escape through CancelButton, closes with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.TableView
{
    /// <summary>
    /// Asks the number of columns and rows of a new table. When the document already has a
    /// table, OK first confirms that it will be replaced.
    /// </summary>
    public class ItiNewTableDlg : Form
    {
        public NumericUpDown numericUpDownNColumns = new NumericUpDown();
        public NumericUpDown numericUpDownNRows = new NumericUpDown();

        public ItiNewTableDlg()
        {
            Label labelColumns = new Label();
            Label labelRows = new Label();
            Button buttonOK = new Button();
            Button buttonCancel = new Button();

            // Layout stays suspended while bounds and controls are set. It is resumed with false,
            // so no layout pass is forced at once.
            SuspendLayout();
            labelColumns.Text = "列数";
            labelColumns.Bounds = new Rectangle(16, 18, 80, 20);
            numericUpDownNColumns.Bounds = new Rectangle(100, 16, 100, 24);
            numericUpDownNColumns.Minimum = 1;
            numericUpDownNColumns.Maximum = 499;
            numericUpDownNColumns.Value = 10;
            labelRows.Text = "行数";
            labelRows.Bounds = new Rectangle(16, 52, 80, 20);
            numericUpDownNRows.Bounds = new Rectangle(100, 50, 100, 24);
            numericUpDownNRows.Minimum = 1;
            numericUpDownNRows.Maximum = 99999;
            numericUpDownNRows.Value = 100;
            buttonOK.Text = "OK";
            buttonOK.Bounds = new Rectangle(40, 90, 75, 26);
            // OK closes the form only when this handler sets DialogResult, so the replace check
            // can keep the dialog open.
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Text = "キャンセル";
            buttonCancel.Bounds = new Rectangle(125, 90, 75, 26);
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { labelColumns, numericUpDownNColumns, labelRows, numericUpDownNRows, buttonOK, buttonCancel });

            Text = "表の新規作成";
            ClientSize = new Size(220, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Enter clicks OK, so it goes through the same confirmation.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ResumeLayout(false);
            BelneToLib.ResetControlFont(this);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            ItiDocument document = ItiApp.MainFrame.Document;
            // The && chain stops at the first null, so with no document, no table or no sheet
            // there is no message box and OK goes ahead. Any answer other than OK returns here and
            // leaves the dialog open.
            if (document != null && document.m_itiTable != null && document.m_itiTable.m_sheet != null
                && MessageBox.Show(Properties.Resources.MsgConfirmTableInit, Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK)
                return;
            // Setting DialogResult on a modal form closes it, and ShowDialog then returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
