using System;
using System.Drawing;
using System.Windows.Forms;

namespace Itipro.extension
{
    /// <summary>
    /// Image button on a transparent background, drawn with the image of its state (normal,
    /// hover, down, disabled, each with a variant for the selected state) moved by
    /// AdjustImageLocation, and its text. Selected is the check box's Checked state; a click
    /// toggles it when Selectable or Checkable is set.
    /// </summary>
    public class TransButton : CheckBox
    {
        /// <summary>
        /// When false, a change of the state raises neither CheckedChanged nor selectionChanged.
        /// </summary>
        public bool processHandle = true;

        public event EventHandler selectionChanged;

        private bool m_bHover;
        private bool m_bDown;

        public TransButton()
        {
            AutoCheck = false;
        }

        public bool Selectable { get; set; }
        public bool Checkable { get; set; }
        public Point AdjustImageLocation { get; set; }
        public Image ImageNormal { get; set; }
        public Image ImageHover { get; set; }
        public Image ImageDown { get; set; }
        public Image ImageDisabled { get; set; }
        public Image ImageDisabledSelected { get; set; }
        public Image ImageNormalChecked { get; set; }
        public Image ImageHoverChecked { get; set; }
        public Image ImageDownChecked { get; set; }

        public bool Selected
        {
            get { return Checked; }
            set
            {
                Checked = value;
                UpdateImage();
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            UpdateImage();
            if (!processHandle) return;
            base.OnCheckedChanged(e);
            if (selectionChanged != null) selectionChanged(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_bHover = true;
            UpdateImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_bHover = false;
            m_bDown = false;
            UpdateImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_bDown = true;
                if (Selectable || Checkable) Checked = !Checked;
                UpdateImage();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            m_bDown = false;
            UpdateImage();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            UpdateImage();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Image img = Image;
            if (img != null)
            {
                e.Graphics.DrawImage(img, (Width - img.Width) / 2 + AdjustImageLocation.X,
                    (Height - img.Height) / 2 + AdjustImageLocation.Y, img.Width, img.Height);
            }
            if (Text.Length == 0) return;
            // ContentAlignment uses the bits 0x444 for the right column, 0x222 for the centre
            // one, 0x700 for the bottom row and 0x70 for the middle one.
            int align = (int)TextAlign;
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            if ((align & 0x444) != 0) flags |= TextFormatFlags.Right;
            else if ((align & 0x222) != 0) flags |= TextFormatFlags.HorizontalCenter;
            if ((align & 0x700) != 0) flags |= TextFormatFlags.Bottom;
            else if ((align & 0x70) != 0) flags |= TextFormatFlags.VerticalCenter;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle,
                Enabled ? ForeColor : SystemColors.GrayText, flags);
        }

        /// <summary>
        /// Shows the image of the current state. A missing selected image falls back to the
        /// normal selected one, then to the down one; a missing image to the normal one.
        /// </summary>
        private void UpdateImage()
        {
            bool sel = Checked;
            Image img;
            if (!Enabled) img = sel ? ImageDisabledSelected ?? ImageDisabled : ImageDisabled;
            else if (m_bDown) img = sel ? ImageDownChecked : ImageDown;
            else if (m_bHover) img = sel ? ImageHoverChecked : ImageHover;
            else img = sel ? ImageNormalChecked : ImageNormal;
            if (img == null && sel) img = ImageNormalChecked ?? ImageDown;
            if (img == null) img = ImageNormal;
            if (img != null && img != Image) Image = img;
        }
    }
}
