using System.Windows.Forms;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// The property sheet type of a grid (rect set). The grid has no page of its own in the
    /// property panel (LoadPropertyForms adds none): when a grid is selected, RefreshProperty hides
    /// the object pages and shows the grid's name on the fixed sub tab.
    /// </summary>
    internal class ItiPrpRectSet : Form
    {
    }
}
