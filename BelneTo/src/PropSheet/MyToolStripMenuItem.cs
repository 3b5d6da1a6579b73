/*
 * Menu item that writes its mouse-down, mouse-up and click events to Trace under its Text, and
 * after each mouse-up runs an optional parameterless callback.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace BelneTo.PropSheet
{
    public class MyToolStripMenuItem : ToolStripMenuItem
    {
        public delegate void AfterItemClicked();
        /// <summary>
        /// Callback run on mouse-up; leaving it null skips the call.
        /// </summary>
        public MyToolStripMenuItem.AfterItemClicked methodAfterItemClicked;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Trace.WriteLine(this.Text + " - OnMouseDown");
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Trace.WriteLine(this.Text + " - OnMouseUp");
            base.OnMouseUp(e);
            // Runs only after the base mouse-up handling has finished, whichever mouse button was
            // released.
            if (methodAfterItemClicked != null)
                methodAfterItemClicked();
        }
        protected override void OnClick(EventArgs e)
        {
            Trace.WriteLine(this.Text + " - OnClick");
            base.OnClick(e);
            
        }
    }
}
