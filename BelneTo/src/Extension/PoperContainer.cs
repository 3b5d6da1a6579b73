using System.Windows.Forms;

namespace BelneTo.Extension
{
    /// <summary>
    /// Drop-down that pops up a whole control (the text tool strip) like a menu.
    /// </summary>
    public class PoperContainer : ToolStripDropDown
    {
        public PoperContainer(Control content)
        {
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = content.Size;
            Padding = Padding.Empty;
            Items.Add(host);
            // Sized now (Mono lays a drop-down out only when shown), so the first opening can be
            // placed above the pointer by its height.
            PerformLayout();
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Return belongs to the box that has the focus in the panel (it applies its value);
            // it neither clicks the host item nor closes the drop-down.
            if (keyData == Keys.Return) return false;
            return base.ProcessDialogKey(keyData);
        }
    }
}
