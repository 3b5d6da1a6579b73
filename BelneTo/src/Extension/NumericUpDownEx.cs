using System;
using System.Windows.Forms;

namespace BelneTo.Extension
{
    /// <summary>
    /// Spin box that shows a unit ("px", "分", "%") after the number. Text stays the bare number,
    /// so callers can parse it.
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        private Label m_lblUnit = new Label();

        public NumericUpDownEx()
        {
            m_lblUnit.AutoSize = true;
            m_lblUnit.Visible = false;
            m_lblUnit.Click += new EventHandler(lblUnit_Click);
            Controls.Add(m_lblUnit);
        }

        /// <summary>Unit drawn at the right end of the edit area; empty shows none.</summary>
        public string UnitString
        {
            get { return m_lblUnit.Text; }
            set
            {
                m_lblUnit.Text = value ?? "";
                m_lblUnit.Visible = m_lblUnit.Text.Length > 0;
                PerformLayout();
            }
        }

        /// <summary>Sets Value, clamped into Minimum..Maximum instead of throwing.</summary>
        public void setValue(decimal value)
        {
            Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            foreach (Control c in Controls)
            {
                if (c is TextBox)
                {
                    m_lblUnit.Font = c.Font;
                    m_lblUnit.BackColor = c.BackColor;
                    m_lblUnit.Location = new System.Drawing.Point(c.Right - m_lblUnit.Width, c.Top + (c.Height - m_lblUnit.Height) / 2);
                    m_lblUnit.BringToFront();
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // As in PopedCotainer: in a drop-down (the text tool strip) the main menu's shortcuts
            // are not asked, so Return reaches the box.
            if (!(TopLevelControl is Form)) return false;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void lblUnit_Click(object sender, EventArgs e)
        {
            Focus();
        }
    }
}
