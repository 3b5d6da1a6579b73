using System;
using System.Windows.Forms;

namespace BelneTo.Extension
{
    /// <summary>
    /// Scrolling panel whose scroll range follows its visible children; callers re-run the fit
    /// after showing or hiding child pages.
    /// </summary>
    public class PanelEx : Panel
    {
        private bool m_bFitHeight = false;

        public PanelEx()
        {
            SizeChanged += new EventHandler(PanelEx_SizeChanged);
        }

        /// <summary>
        /// true: the scroll range is exactly the height of the visible content, so a panel whose
        /// content fits shows no scroll bar.
        /// </summary>
        public void SetGhostScrollHeightEqualsControlHeight(bool bEquals)
        {
            m_bFitHeight = bEquals;
            PanelEx_SizeChanged(this, EventArgs.Empty);
        }

        /// <summary>Recomputes the scroll range from the visible children.</summary>
        public void PanelEx_SizeChanged(object sender, EventArgs e)
        {
            if (m_bFitHeight)
            {
                int bottom = 0;
                foreach (Control c in Controls)
                {
                    if (c.Visible) bottom = Math.Max(bottom, c.Bottom - AutoScrollPosition.Y);
                }
                AutoScrollMinSize = new System.Drawing.Size(0, bottom > ClientSize.Height ? bottom : 0);
            }
            PerformLayout();
            Invalidate();
        }
    }
}
