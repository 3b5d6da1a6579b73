using System.Windows.Forms;

namespace BelneTo.Extension
{
    /// <summary>
    /// Invisible control laid over a disabled control: it takes the mouse hover that the disabled
    /// control ignores, so a tooltip can still be shown, while the control below shows through.
    /// </summary>
    public class TransparentSheet : Control
    {
        public TransparentSheet()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = System.Drawing.Color.Transparent;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20; // WS_EX_TRANSPARENT: siblings below are painted first
                return cp;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
