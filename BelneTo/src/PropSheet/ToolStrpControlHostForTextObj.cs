/*
 * Hosts a new ControlMenuForTextObj in a tool strip item; GetControl returns the hosted Control
 * cast back to that type.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Jalrelin;

namespace BelneTo.PropSheet
{
    public class ToolStrpControlHostForTextObj : ToolStripControlHost
    {
        public ToolStrpControlHostForTextObj()
            : base(new ControlMenuForTextObj())
        { }

        public ControlMenuForTextObj GetControl
        {
            get
            {
                return Control as ControlMenuForTextObj;
            }
        }
    }
}
