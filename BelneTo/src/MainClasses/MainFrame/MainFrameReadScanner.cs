using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BelneTo.MainClasses.MainFrame
{
    /// <summary>
    /// Wait dialog shown at start-up while the main frame reads the selected scanner. The reading
    /// runs off the UI thread (the main frame marshals its label update), and the dialog closes
    /// itself when it is done.
    /// </summary>
    internal class MainFrameReadScanner : Form
    {
        private BelneTo.MainFrame m_mainFrame;
        private IntPtr m_handle;

        public MainFrameReadScanner(BelneTo.MainFrame mainFrame, IntPtr handle)
        {
            m_mainFrame = mainFrame;
            m_handle = handle;

            Label label = new Label();
            label.Text = "スキャナーの情報を読み込んでいます…";
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Dock = DockStyle.Fill;
            Controls.Add(label);

            Text = Application.ProductName;
            ClientSize = new Size(300, 70);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            BelneToLib.ResetControlFont(this);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Thread thread = new Thread(ReadScanner);
            thread.IsBackground = true;
            thread.Start();
        }

        private void ReadScanner()
        {
            m_mainFrame.ReadScanner(m_handle);
            BeginInvoke(new MethodInvoker(Close));
        }
    }
}
