/*
 * Pages through help images in a window placed over its owner. ImageList replaces the pages and
 * shows the first. The previous and next buttons step through the pages with ShowPage, which also
 * updates the picture, the page label and the buttons. OnLoad centres the window over the owner's
 * bounds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace Jalrelin.dialogs
{
    /// <summary>
    /// Modeless help window that pages through a list of help images, opened over the window
    /// that asks for it.
    /// </summary>
    public class JalrelinHelpWnd : Form
    {
        private Form m_owner;
        private List<Image> m_images = new List<Image>();
        private int m_nPage = 0;
        private PictureBox pictureHelp = new PictureBox();
        private Button btnPrev = new Button();
        private Button btnNext = new Button();
        private Label lblPage = new Label();

        /// <summary>
        /// Until ImageList is set, ShowPage has not run, so both buttons start enabled and the
        /// label is blank. A click then runs ShowPage on the empty list, which disables both
        /// buttons.
        /// </summary>
        public JalrelinHelpWnd(Form owner)
        {
            m_owner = owner;

            Panel panelButtons = new Panel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 36;
            btnPrev.Text = "< 前へ";
            btnPrev.Bounds = new Rectangle(8, 5, 80, 26);
            btnPrev.Click += new EventHandler(btnPrev_Click);
            btnNext.Text = "次へ >";
            btnNext.Bounds = new Rectangle(180, 5, 80, 26);
            btnNext.Click += new EventHandler(btnNext_Click);
            lblPage.TextAlign = ContentAlignment.MiddleCenter;
            lblPage.Bounds = new Rectangle(90, 5, 88, 26);
            panelButtons.Controls.AddRange(new Control[] { btnPrev, lblPage, btnNext });
            pictureHelp.Dock = DockStyle.Fill;
            pictureHelp.SizeMode = PictureBoxSizeMode.Zoom;
            pictureHelp.BackColor = Color.White;
            // The Fill picture is added before the bottom panel because the last-added control
            // docks first. The panel takes the bottom strip and the picture gets the rest.
            Controls.Add(pictureHelp);
            Controls.Add(panelButtons);

            Text = "ヘルプ";
            ClientSize = new Size(640, 516);
            MinimizeBox = false;
            ShowInTaskbar = false;
            // Manual lets OnLoad's centring take effect; with a null owner the window keeps its
            // default Location.
            StartPosition = FormStartPosition.Manual;
            BelneToLib.ResetControlFont(this);
        }

        /// <summary>The help pages, shown from the first.</summary>
        public List<Image> ImageList
        {
            get { return m_images; }
            set
            {
                // A null list becomes empty, so ShowPage needs no null check.
                m_images = value ?? new List<Image>();
                ShowPage(0);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (m_owner != null)
            {
                Rectangle rc = m_owner.Bounds;
                // Owner at (100, 100), 800 by 600, window 640 by 560: (180, 120).
                Location = new Point(rc.Left + (rc.Width - Width) / 2, rc.Top + (rc.Height - Height) / 2);
            }
        }

        private void ShowPage(int nPage)
        {
            // With 3 pages, ShowPage(5) gives 2. With none, Min gives -1 and Max lifts it to 0;
            // the Count checks below keep index 0 from being read.
            m_nPage = Math.Max(0, Math.Min(nPage, m_images.Count - 1));
            pictureHelp.Image = m_images.Count > 0 ? m_images[m_nPage] : null;
            lblPage.Text = m_images.Count > 0 ? (m_nPage + 1) + " / " + m_images.Count : "";
            btnPrev.Enabled = m_nPage > 0;
            // With one page or none, both buttons end disabled.
            btnNext.Enabled = m_nPage < m_images.Count - 1;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            ShowPage(m_nPage - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            ShowPage(m_nPage + 1);
        }
    }
}
