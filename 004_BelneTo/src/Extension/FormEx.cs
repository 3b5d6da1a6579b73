using System.Windows.Forms;

namespace BelneTo.Extension
{
    /// <summary>
    /// Base of the floating tool windows (property, object list, fixed-print windows).
    /// </summary>
    public class FormEx : Form
    {
        /// <summary>Key of the status-bar message that belongs to this window.</summary>
        protected string m_strStatus = "";
    }
}
