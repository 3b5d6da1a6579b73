using System.Windows.Forms;

namespace BelneTo.Extension
{
    /// <summary>
    /// Tab page of the property sheets; callers use the TabPage members only.
    /// </summary>
    public class TabPageEx : TabPage
    {
    }
}
