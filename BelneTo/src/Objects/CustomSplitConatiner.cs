using System.Windows.Forms;

namespace BelneTo.Objects
{
    /// <summary>
    /// SplitContainer that takes no focus when its splitter is dragged, so the keyboard stays
    /// with the workspace or the sheet.
    /// </summary>
    public class CustomSplitConatiner : SplitContainer
    {
        public CustomSplitConatiner()
        {
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }
    }
}
