/*
 * Puts an ItiTrackBar on a tool strip: the constructor hosts a new bar, and Value and InValue pass
 * straight through to it.
 */
using System.Windows.Forms;

namespace Itipro.extension
{
    /// <summary>
    /// Tool strip item that hosts an ItiTrackBar.
    /// </summary>
    public class ItiToolStripTrackerBar : ToolStripControlHost
    {
        public ItiToolStripTrackerBar()
            : base(new ItiTrackBar())
        {
        }

        public ItiTrackBar BarControl
        {
            get { return (ItiTrackBar)Control; }
        }

        public int Value
        {
            get { return BarControl.Value; }
            set { BarControl.Value = value; }
        }

        /// <summary>
        /// Write-only; unlike Value, a set that changes the clamped value raises the bar's
        /// ValueChanged.
        /// </summary>
        public int InValue
        {
            set { BarControl.InValue = value; }
        }
    }
}
