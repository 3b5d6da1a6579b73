using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BelneTo.Extension.ItiCollapsePanel
{
    /// <summary>Open or collapsed state; the names are synonyms used by different callers.</summary>
    public enum PanelState
    {
        /// <summary>
        /// Synonyms share a value, so Open, Max and CollapseContent compare equal to Expanded, and
        /// Closed and Min to CollapsedUp.
        /// </summary>
        Expanded = 0,
        Open = Expanded,
        Max = Expanded,
        CollapseContent = Expanded,
        CollapsedUp = 1,
        Closed = CollapsedUp,
        Min = CollapsedUp
    }

    public delegate void PanelStateChangedEventHandler(object sender, EventArgs e);

    public delegate void PanelClickShowDialogButton(object sender, EventArgs e);

    /// <summary>
    /// Panel with a gradient title bar: a click on the title collapses it to the bar or opens
    /// it; the button at the right of the bar asks to show the content as a dialog.
    /// </summary>
    public class ItiCollapsiblePanel : Panel
    {
        /// <summary>
        /// Height of the title bar, the whole height while collapsed, and the top padding that
        /// keeps the content below the bar.
        /// </summary>
        private const int TitleHeight = 32;
        private PanelState m_state = PanelState.Expanded;
        /// <summary>
        /// Height restored on opening. It is 0 before the first collapse, which is why opening
        /// takes at least TitleHeight.
        /// </summary>
        private int m_nOpenHeight;

        /// <summary>Holds the content, below the title bar.</summary>
        public Panel panelContent = new Panel();

        public Color StartColour { get; set; }
        public Color EndColour { get; set; }
        public Image Image { get; set; }
        public Font TitleFont { get; set; }
        public Color TitleFontColour { get; set; }

        public event PanelStateChangedEventHandler PanelStateChanged;
        public event PanelClickShowDialogButton PanelClickShowDialogBtn;

        public ItiCollapsiblePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            StartColour = EndColour = SystemColors.ActiveCaption;
            TitleFont = Font;
            TitleFontColour = SystemColors.ActiveCaptionText;
            // The docked content fills only the area under this padding, so it never covers the
            // bar.
            Padding = new Padding(0, TitleHeight, 0, 0);
            panelContent.Dock = DockStyle.Fill;
            panelContent.BackColor = SystemColors.Control;
            Controls.Add(panelContent);
        }

        public string TitleText
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        public PanelState PanelState
        {
            get { return m_state; }
            set
            {
                // Setting the same state neither resizes nor raises PanelStateChanged.
                if (m_state == value) return;
                // Saved before m_state changes: once collapsed, SetBoundsCore diverts height
                // requests into m_nOpenHeight.
                if (value == PanelState.CollapsedUp) m_nOpenHeight = Height;
                // The state must change before Height is set. On opening, SetBoundsCore then lets
                // the height through. On collapsing, the request equals TitleHeight and passes
                // unchanged.
                m_state = value;
                Height = value == PanelState.CollapsedUp ? TitleHeight : Math.Max(m_nOpenHeight, TitleHeight);
                Invalidate();
                // Raised after the height has changed, so handlers see the new size.
                if (PanelStateChanged != null) PanelStateChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A request for exactly TitleHeight passes through while collapsed. That is how the
        /// collapse itself sets the height, and such a request is not saved.
        /// </summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // While collapsed, a new height is kept for the next opening.
            if (m_state == PanelState.CollapsedUp && height != TitleHeight && (specified & BoundsSpecified.Height) != 0)
            {
                m_nOpenHeight = height;
                height = TitleHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        private Rectangle DialogButtonRect
        {
            // A square of TitleHeight - 12 = 20 px, 6 px in from the right edge and the top. For
            // example, width 200 gives (174, 6, 20, 20).
            get { return new Rectangle(Width - TitleHeight + 6, 6, TitleHeight - 12, TitleHeight - 12); }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only left clicks inside the bar act; clicks on the content (Y of 32 or more) are
            // ignored.
            if (e.Button != MouseButtons.Left || e.Y >= TitleHeight) return;
            if (DialogButtonRect.Contains(e.Location))
            {
                if (PanelClickShowDialogBtn != null) PanelClickShowDialogBtn(this, EventArgs.Empty);
            }
            else PanelState = m_state == PanelState.CollapsedUp ? PanelState.Expanded : PanelState.CollapsedUp;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rc = new Rectangle(0, 0, Width, TitleHeight);
            // LinearGradientBrush throws on a rectangle of zero width, so nothing is painted for a
            // panel with no width.
            if (rc.Width <= 0) return;
            using (LinearGradientBrush br = new LinearGradientBrush(rc, StartColour, EndColour, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(br, rc);
            }
            int x = 6;
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, x, 4, TitleHeight - 8, TitleHeight - 8);
                // The image is drawn 24 px square at y 4, and x moves 28 px, leaving 4 px before
                // the arrow.
                x += TitleHeight - 4;
            }
            // Arrow: down while open, right while collapsed.
            int cy = TitleHeight / 2;
            Point[] arrow = m_state == PanelState.CollapsedUp
                ? new Point[] { new Point(x, cy - 5), new Point(x + 6, cy), new Point(x, cy + 5) }
                : new Point[] { new Point(x - 1, cy - 3), new Point(x + 9, cy - 3), new Point(x + 4, cy + 3) };
            using (SolidBrush br = new SolidBrush(TitleFontColour))
            {
                e.Graphics.FillPolygon(br, arrow);
            }
            // The arrow is at most 10 px wide; 14 px leaves a gap before the title.
            x += 14;
            Rectangle rcBtn = DialogButtonRect;
            // The title is clipped before the dialog button and ends in an ellipsis when it does
            // not fit.
            TextRenderer.DrawText(e.Graphics, TitleText, TitleFont, new Rectangle(x, 0, rcBtn.Left - x, TitleHeight), TitleFontColour,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            // The show-as-dialog button: a small window frame.
            using (Pen pen = new Pen(TitleFontColour, 2))
            {
                e.Graphics.DrawRectangle(pen, rcBtn.X + 2, rcBtn.Y + 4, rcBtn.Width - 6, rcBtn.Height - 6);
                e.Graphics.DrawLine(pen, rcBtn.X + 5, rcBtn.Y + 1, rcBtn.Right - 1, rcBtn.Y + 1);
                e.Graphics.DrawLine(pen, rcBtn.Right - 1, rcBtn.Y + 1, rcBtn.Right - 1, rcBtn.Bottom - 5);
            }
        }
    }
}
