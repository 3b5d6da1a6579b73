using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// The notice shown over the main frame while it loads. ItiApp.bNoticeDialogShowState is set
    /// while it is up, so the start-up dialog is held back (ItiApp.bMustStartupDlgShow). It closes
    /// itself once the program is idle, that is when loading is over, and then shows the held
    /// start-up dialog.
    /// </summary>
    public class StartNotice : Form
    {
        public StartNotice()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.White;
            ClientSize = new Size(360, 80);
            Text = Application.ProductName;

            Label lblNotice = new Label();
            lblNotice.Dock = DockStyle.Fill;
            lblNotice.TextAlign = ContentAlignment.MiddleCenter;
            lblNotice.Text = "起動しています。しばらくお待ちください。";
            Controls.Add(lblNotice);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ItiApp.bNoticeDialogShowState = true;
            Application.Idle += new EventHandler(Application_Idle);
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            Application.Idle -= new EventHandler(Application_Idle);
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Application.Idle -= new EventHandler(Application_Idle);
            ItiApp.bNoticeDialogShowState = false;
            base.OnFormClosed(e);

            MainFrame frame = ItiApp.MainFrame;
            if (ItiApp.bMustStartupDlgShow && frame.startupdlg != null && !frame.startupdlg.IsDisposed)
                frame.startupdlg.Show(frame);
            ItiApp.bMustStartupDlgShow = false;
        }
    }
}
