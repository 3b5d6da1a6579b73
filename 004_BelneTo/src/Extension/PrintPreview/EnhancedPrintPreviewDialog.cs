using System.Windows.Forms;

namespace BelneTo.Extension.PrintPreview
{
    /// <summary>
    /// Print preview window of the document and table previews; callers use the
    /// PrintPreviewDialog members only.
    /// </summary>
    public class EnhancedPrintPreviewDialog : PrintPreviewDialog
    {
    }
}
