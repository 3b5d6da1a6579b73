using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelneTo.Extension.PrintPreview
{
    /// <summary>
    /// Print preview window of the document and table previews; callers use the
    /// PrintPreviewDialog members only. Its print button (tag 0) prints the Document, on the
    /// printer rather than through the preview's controller that Mono leaves in it.
    /// </summary>
    public class EnhancedPrintPreviewDialog : PrintPreviewDialog
    {
        public EnhancedPrintPreviewDialog()
        {
            foreach (Control c in Controls)
                if (c is ToolBar)
                    ((ToolBar)c).ButtonClick += (s, e) =>
                    {
                        if (!Equals(e.Button.Tag, 0))
                            return;
                        Document.PrintController = new StandardPrintController();
                        Document.Print();
                    };
        }
    }
}
