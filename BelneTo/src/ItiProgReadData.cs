/*
 * Shows a fixed, centered dialog with one progress bar and no close box. The caller sets the bar's
 * range with SetProgressRange before moving it with SetProgressPos.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo
{
    /// <summary>
    /// Small window with a progress bar shown while table data is read or sized.
    /// </summary>
    public class ItiProgReadData : Form
    {
        private ProgressBar progressBar;

        public ItiProgReadData()
        {
            progressBar = new ProgressBar();
            progressBar.Location = new Point(12, 12);
            progressBar.Size = new Size(300, 23);
            ClientSize = new Size(324, 47);
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "データを読み込んでいます。";
        }

        public void SetProgressRange(int min, int max)
        {
            progressBar.Minimum = min;
            progressBar.Maximum = max;
        }

        public void SetProgressPos(int pos)
        {
            // A position outside the current Minimum..Maximum range throws
            // ArgumentOutOfRangeException. Unlike SetProgressPos in the sort dialog, this method
            // does not pump messages.
            progressBar.Value = pos;
        }
    }
}
