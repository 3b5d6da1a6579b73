// Stands in for Pabo.MozBar.MozItem of the Pabo MozBar library: one selectable tool item of a MozPane.
using System.Drawing;
using System.Windows.Forms;

namespace Pabo.MozBar
{
    public class MozItem : Control
    {
        /// <summary>Images of the item's states.</summary>
        public class ImageSet
        {
            private readonly MozItem _item;
            private Image _normal;
            private Image _selected;

            internal ImageSet(MozItem item)
            {
                _item = item;
            }

            public Image NormalImage
            {
                get { return _normal; }
                set
                {
                    _normal = value;
                    _item.Invalidate();
                }
            }

            public Image SelectedImage
            {
                get { return _selected; }
                set
                {
                    _selected = value;
                    _item.Invalidate();
                }
            }
        }

        private bool _selected;

        public MozItem()
        {
            Images = new ImageSet(this);
            Size = new Size(40, 40);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public ImageSet Images { get; private set; }

        public bool Selected
        {
            get { return _selected; }
            internal set
            {
                _selected = value;
                Invalidate();
            }
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            MozPane pane = Parent as MozPane;
            if (e.Button == MouseButtons.Left && pane != null)
                pane.ItemClicked(this);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (_selected)
            {
                g.FillRectangle(SystemBrushes.Highlight, ClientRectangle);
            }
            Image image = _selected ? Images.SelectedImage ?? Images.NormalImage : Images.NormalImage ?? Images.SelectedImage;
            if (image != null)
            {
                Rectangle rect = new Rectangle((Width - image.Width) / 2, (Height - image.Height) / 2, image.Width, image.Height);
                if (Enabled)
                    g.DrawImage(image, rect);
                else
                    ControlPaint.DrawImageDisabled(g, image, rect.X, rect.Y, BackColor);
            }
            else
            {
                TextRenderer.DrawText(g, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
