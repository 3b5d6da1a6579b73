using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo
{
    /// <summary>
    /// Progress window of a long sort with a cancel button. cancelChk turns 1 when the user
    /// cancels, and the sort polls it.
    /// </summary>
    public class ItiProgSortingData : Form
    {
        public int cancelChk = 0;
        private ProgressBar progressBar;

        public ItiProgSortingData()
        {
            progressBar = new ProgressBar();
            progressBar.Location = new Point(12, 12);
            progressBar.Size = new Size(300, 23);
            Button buttonCancel = new Button();
            buttonCancel.Location = new Point(237, 44);
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.Text = "キャンセル";
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            ClientSize = new Size(324, 79);
            Controls.Add(progressBar);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            cancelChk = 1;
        }

        public void SetProgressRange(int min, int max)
        {
            progressBar.Minimum = min;
            progressBar.Maximum = max;
        }

        public void SetProgressPos(int pos)
        {
            progressBar.Value = pos;
            // The sort runs on the UI thread, so a click on Cancel is handled here.
            Application.DoEvents();
        }
    }
}
