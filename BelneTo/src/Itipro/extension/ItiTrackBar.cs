using System;
using System.Drawing;
using System.Windows.Forms;

namespace Itipro.extension
{
    /// <summary>
    /// Slider drawn as a line with a knob image (SidePosImage, SidePosImageDisabled when
    /// disabled) between MinValue and MaxValue. Dragging the knob or clicking the line moves it.
    /// </summary>
    public class ItiTrackBar : PictureBox
    {
        public delegate void ValueChangedEventHandler();

        /// <summary>
        /// Raised when the value changes by the mouse or through InValue.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;

        private int m_nMin = 0;
        private int m_nMax = 100;
        private int m_nValue = 0;

        public Image SidePosImage { get; set; }
        public Image SidePosImageDisabled { get; set; }

        public int MinValue
        {
            get { return m_nMin; }
            set { m_nMin = value; Invalidate(); }
        }

        public int MaxValue
        {
            get { return m_nMax; }
            set { m_nMax = value; Invalidate(); }
        }

        /// <summary>
        /// The value, kept within MinValue..MaxValue. Setting it only moves the knob.
        /// </summary>
        public int Value
        {
            get { return m_nValue; }
            set
            {
                m_nValue = Math.Max(m_nMin, Math.Min(m_nMax, value));
                Invalidate();
            }
        }

        /// <summary>
        /// Sets the value as an input would: it is kept within the range and a change raises
        /// ValueChanged.
        /// </summary>
        public int InValue
        {
            set
            {
                int old = m_nValue;
                Value = value;
                if (m_nValue != old && ValueChanged != null) ValueChanged();
            }
        }

        private Image Knob
        {
            get { return Enabled ? SidePosImage : SidePosImageDisabled ?? SidePosImage; }
        }

        private int KnobWidth
        {
            get { return Knob != null ? Knob.Width : 8; }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            int half = KnobWidth / 2;
            int y = Height / 2;
            Color line = Enabled ? SystemColors.ControlDarkDark : SystemColors.GrayText;
            using (Pen pen = new Pen(line))
            {
                pe.Graphics.DrawLine(pen, half, y, Width - half - 1, y);
            }
            int span = Math.Max(1, m_nMax - m_nMin);
            int x = half + (int)((long)(Width - 2 * half) * (m_nValue - m_nMin) / span);
            if (Knob != null)
                pe.Graphics.DrawImage(Knob, x - half, y - Knob.Height / 2, Knob.Width, Knob.Height);
            else
            {
                using (Brush brush = new SolidBrush(line))
                {
                    pe.Graphics.FillRectangle(brush, x - half, y - Height / 4, KnobWidth, Height / 2);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) InValue = ValueAt(e.X);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) InValue = ValueAt(e.X);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        private int ValueAt(int x)
        {
            int half = KnobWidth / 2;
            int track = Math.Max(1, Width - 2 * half);
            return m_nMin + (int)Math.Round((double)(x - half) * (m_nMax - m_nMin) / track);
        }
    }
}
