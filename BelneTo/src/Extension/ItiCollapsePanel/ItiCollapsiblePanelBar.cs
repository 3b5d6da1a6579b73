/*
 * Keeps the bar's visible child controls stacked in a column. Adding or removing a child, resizing
 * or showing or hiding a child, resizing the bar and ending initialization all lead to
 * ResetPosition. Two flags gate that layout. One covers the BeginInit/EndInit span. The other
 * stops the layout from re-entering itself through the SizeChanged events raised by its own
 * SetBounds calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelneTo.Extension.ItiCollapsePanel
{
    /// <summary>
    /// Scrolling bar that stacks its visible panels top to bottom, full width, Border pixels
    /// from its edges and Spacing pixels apart, again whenever one opens, closes or resizes.
    /// </summary>
    public class ItiCollapsiblePanelBar : Panel, ISupportInitialize
    {
        /// <summary>
        /// True between BeginInit and EndInit, so a batch of setup changes skips layout and EndInit
        /// runs a single layout at the end.
        /// </summary>
        private bool m_bInit = false;
        private bool m_bLayingOut = false;

        public int Border { get; set; }
        public int Spacing { get; set; }

        public ItiCollapsiblePanelBar()
        {
            AutoScroll = true;
        }

        public void BeginInit()
        {
            m_bInit = true;
        }

        public void EndInit()
        {
            m_bInit = false;
            ResetPosition();
        }

        /// <summary>Width left for the panels.</summary>
        public int GetClientWidth()
        {
            return ClientSize.Width - 2 * Border;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // With these handlers, a child that changes its own height or is shown or hidden moves
            // the siblings stacked below it.
            e.Control.SizeChanged += new EventHandler(panel_Changed);
            e.Control.VisibleChanged += new EventHandler(panel_Changed);
            ResetPosition();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            // A new delegate instance still detaches the handler, because delegates with the same
            // target and method compare equal.
            e.Control.SizeChanged -= new EventHandler(panel_Changed);
            e.Control.VisibleChanged -= new EventHandler(panel_Changed);
            ResetPosition();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResetPosition();
        }

        private void panel_Changed(object sender, EventArgs e)
        {
            ResetPosition();
        }

        /// <summary>Stacks the visible panels again in their current top-to-bottom order.</summary>
        public void ResetPosition()
        {
            if (m_bInit || m_bLayingOut) return;
            m_bLayingOut = true;
            List<Control> list = new List<Control>();
            foreach (Control c in Controls) if (c.Visible) list.Add(c);
            // The stack follows the children's current on-screen order by Top, not their order in
            // Controls.
            list.Sort(delegate (Control a, Control b) { return a.Top.CompareTo(b.Top); });
            // AutoScrollPosition.Y is zero or negative once scrolled, so positions are in scrolled
            // coordinates; for example, Border 4 scrolled by 50 puts the first panel at y = -46.
            int y = Border + AutoScrollPosition.Y;
            foreach (Control c in list)
            {
                c.SetBounds(Border, y, GetClientWidth(), c.Height);
                // For example, Border 4, Spacing 5 and heights 100 and 60 give tops of 4 and 109.
                y += c.Height + Spacing;
            }
            m_bLayingOut = false;
        }
    }
}
