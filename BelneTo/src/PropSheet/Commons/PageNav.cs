using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// The page navigator that floats over the workspace in continuous mode: previous and next
    /// buttons, the page number and the page count (m_lblTotalCount, filled by the main frame).
    /// Value runs from Minimum to Maximum; ValueChanged is raised on every change, also when Value
    /// is set from code.
    /// </summary>
    public class PageNav : Form
    {
        public Label m_lblTotalCount = new Label();
        public event EventHandler ValueChanged;

        private NumericUpDown numPage = new NumericUpDown();
        private Button btnPrev = new Button();
        private Button btnNext = new Button();

        public PageNav()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.White;
            ClientSize = new Size(180, 28);

            btnPrev.Text = "◀";
            btnPrev.SetBounds(0, 0, 28, 28);
            btnPrev.Click += delegate { Value = Value - 1; };
            numPage.SetBounds(32, 4, 56, 20);
            numPage.ValueChanged += new EventHandler(numPage_ValueChanged);
            Label lblSlash = new Label();
            lblSlash.Text = "/";
            lblSlash.SetBounds(90, 6, 12, 16);
            m_lblTotalCount.SetBounds(104, 6, 40, 16);
            btnNext.Text = "▶";
            btnNext.SetBounds(150, 0, 28, 28);
            btnNext.Click += delegate { Value = Value + 1; };
            Controls.AddRange(new Control[] { btnPrev, numPage, lblSlash, m_lblTotalCount, btnNext });
            UpdateButtons();
        }

        public int Minimum
        {
            get { return (int)numPage.Minimum; }
            set { numPage.Minimum = value; UpdateButtons(); }
        }

        public int Maximum
        {
            get { return (int)numPage.Maximum; }
            set { numPage.Maximum = value; UpdateButtons(); }
        }

        /// <summary>
        /// A value outside the range is taken as the nearest end.
        /// </summary>
        public int Value
        {
            get { return (int)numPage.Value; }
            set { numPage.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        private void numPage_ValueChanged(object sender, EventArgs e)
        {
            UpdateButtons();
            if (ValueChanged != null)
                ValueChanged(this, e);
        }

        private void UpdateButtons()
        {
            btnPrev.Enabled = Value > Minimum;
            btnNext.Enabled = Value < Maximum;
        }
    }
}
