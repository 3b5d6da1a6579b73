using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelneTo.MainClasses
{
    /// <summary>
    /// Tool strip that can fill its background with a vertical gradient from white to its
    /// BackColor instead of the renderer's background.
    /// </summary>
    public class CustomToolStrip : ToolStrip
    {
        private bool gradientBack;

        public CustomToolStrip(bool gradientBack)
        {
            this.gradientBack = gradientBack;
        }

        /// <summary>
        /// Whether the background is drawn as a gradient.
        /// </summary>
        public bool GradientBack
        {
            get { return gradientBack; }
            set
            {
                gradientBack = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!gradientBack || Width <= 0 || Height <= 0)
            {
                base.OnPaintBackground(e);
                return;
            }
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,
                Color.White, BackColor, LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }

        // Hosted ribbon groups take their own preferred size (Mono keeps hosts at the item default).
        protected override void OnLayout(LayoutEventArgs e)
        {
            foreach (ToolStripItem item in Items)
            {
                ToolStripControlHost host = item as ToolStripControlHost;
                if (host == null || !host.Control.AutoSize)
                    continue;
                host.Size = host.Control.GetPreferredSize(Size.Empty);
            }
            base.OnLayout(e);
        }

        // A hosted group stays centred in its item: Mono's X11 driver can hand back a place that the group had
        // while the size handlers narrowed it
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.LocationChanged += HostedControl_LocationChanged;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            e.Control.LocationChanged -= HostedControl_LocationChanged;
        }

        private void HostedControl_LocationChanged(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in Items)
            {
                ToolStripControlHost host = item as ToolStripControlHost;
                if (host != null && host.Control == sender && item.Placement == ToolStripItemPlacement.Main)
                    host.Control.Left = item.Bounds.Left + (item.Width - host.Control.Width) / 2;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            foreach (ToolStripItem item in Items)
            {
                if (item is ToolStripControlHost && item.Available && item.Placement != ToolStripItemPlacement.Overflow)
                    size.Height = Math.Max(size.Height, item.GetPreferredSize(Size.Empty).Height + item.Margin.Vertical + Padding.Vertical);
            }
            return size;
        }
    }
}
