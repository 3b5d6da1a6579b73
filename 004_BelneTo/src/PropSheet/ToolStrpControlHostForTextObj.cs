using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Jalrelin.Dialogs;
using Jalrelin.Object;
using Jalrelin;
using Jalrelin.Vessel;
using Jalrelin.Figure;
using Jalrelin.Shape;
using Jalrelin.Element.Shape;
using Jalrelin.Element.Display;
using TORVOVAN.task;
using Jalrelin.Element.Hardware;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// Tool strip item that hosts a ControlMenuForTextObj. GetControl returns the hosted control as
    /// that type.
    /// </summary>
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
