// Stands in for RibbonStyle.RibbonPanel of the RibbonStyle library: a ribbon group panel with separator lines and a caption.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RibbonStyle
{
    public class RibbonPanel : Panel
    {
        private bool _hot;

        public RibbonPanel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BaseColor { get; set; } = Color.White;

        /// <summary>Fill while the mouse is over the panel.</summary>
        public Color BaseColorOn { get; set; } = Color.White;

        /// <summary>Colour of the separator lines at the sides.</summary>
        public Color BorderLeftRight { get; set; } = Color.Silver;

        /// <summary>Colour of the lines along the top and bottom.</summary>
        public Color BorderTopBottom { get; set; } = Color.Transparent;

        /// <summary>Group name drawn at the bottom.</summary>
        public string Caption { get; set; } = "";

        public bool LeftLine { get; set; }

        public bool RightLine { get; set; }

        /// <summary>Alpha of the fill, 0 to 255.</summary>
        public int Opacity { get; set; } = 255;

        public int Speed { get; set; }

        /// <summary>Distance of the left separator from the left edge.</summary>
        public int SpliterPaddingLeft { get; set; }

        /// <summary>Distance of the right separator from the right edge.</summary>
        public int SpliterPaddingRight { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _hot = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hot = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (Brush brush = new SolidBrush(Color.FromArgb(Opacity, _hot ? BaseColorOn : BaseColor)))
                g.FillRectangle(brush, ClientRectangle);
            using (Pen pen = new Pen(BorderTopBottom))
            {
                g.DrawLine(pen, 0, 0, Width, 0);
                g.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }
            using (Pen pen = new Pen(BorderLeftRight))
            {
                if (LeftLine)
                    g.DrawLine(pen, SpliterPaddingLeft, 4, SpliterPaddingLeft, Height - 4);
                if (RightLine)
                    g.DrawLine(pen, Width - 1 - SpliterPaddingRight, 4, Width - 1 - SpliterPaddingRight, Height - 4);
            }
            if (!string.IsNullOrEmpty(Caption))
            {
                Rectangle rect = new Rectangle(0, Height - Font.Height - 2, Width, Font.Height);
                TextRenderer.DrawText(g, Caption, Font, rect, ForeColor, TextFormatFlags.HorizontalCenter);
            }
        }
    }
}
