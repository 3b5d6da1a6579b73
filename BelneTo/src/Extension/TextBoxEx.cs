using System.Windows.Forms;

namespace BelneTo.Extension
{
    /// <summary>
    /// Text box used by the property sheets and dialogs; callers use the TextBox members only.
    /// </summary>
    public class TextBoxEx : TextBox
    {
    }
}
