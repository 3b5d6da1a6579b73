using System.Windows.Forms;

namespace BelneTo
{
    /// <summary>
    /// Menu item of the main frame's menus. It is a plain menu item, so it opens its drop-down
    /// items, takes shortcut keys and check marks and raises Click, Paint and MouseLeave.
    /// </summary>
    public class CustomToolStripItem : ToolStripMenuItem
    {
    }
}
