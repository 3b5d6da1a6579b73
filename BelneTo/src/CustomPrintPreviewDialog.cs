/*
 * A print preview dialog that attaches an empty handler to its own Load event, so loading it adds
 * no behaviour.
 */
using System;
using System.Windows.Forms;
using BelneTo.Properties;


namespace BelneTo
{
    class CustomPrintPreviewDialog : PrintPreviewDialog
    {
        public CustomPrintPreviewDialog()
        {
            this.Load += new EventHandler(CustomPrintPreviewDialog_Load);
        }

        
        private void CustomPrintPreviewDialog_Load(object sender, EventArgs e)
        {
        }
    }
}
