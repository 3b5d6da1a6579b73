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
        }
    }
}
