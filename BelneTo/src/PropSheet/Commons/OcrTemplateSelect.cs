/*
 * Shows a borderless chooser for starting an OCR template from a file or from a scanner, with a
 * close button. The three labels act as image buttons whose picture changes on hover, press and
 * leave, and each MouseUp acts only if the release falls inside its label. Both choices send a
 * request through ProcessReqireOfStartUpDlg. On success they close this form, re-enable the main
 * frame and open the OCR template view, while the close button returns to the startup dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BelneTo.PropSheet.Commons
{
    public partial class OcrTemplateSelect : Form
    {

        const Int32 WM_NCHITTEST = 0x84;
        const Int32 HTCLIENT = 0x1;
        const Int32 HTCAPTION = 0x2;

        const int WM_NCLBUTTONDBLCLK = 0x00A3;
        protected override void WndProc(ref Message m)
        {
            // A non-client double-click is dropped; because the hit test below reports the client
            // area as caption, such a double-click would otherwise reach the default caption
            // handling.
            if (m.Msg == WM_NCLBUTTONDBLCLK)
            {
                return;
            }
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    // The default hit test runs first, and only a client result becomes caption,
                    // so the form can be dragged from any free point while the labels, being child
                    // windows, still get their own clicks.
                    base.WndProc(ref m);
                    if ((Int32)m.Result == HTCLIENT) m.Result = (IntPtr)HTCAPTION;
                    return;
            }
            base.WndProc(ref m);
        }

        public OcrTemplateSelect()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Pressed image; MouseEnter, MouseLeave and MouseUp swap to the hover or normal pictures.
        /// </summary>
        private void lblClose_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblClose.Image = global::BelneTo.Properties.Resources.btnClose02;
        }

        private void lblClose_MouseHover(object sender, EventArgs e)
        {
            this.lblClose.Image = global::BelneTo.Properties.Resources.btnClose01;
        }

        private void lblClose_MouseLeave(object sender, EventArgs e)
        {
            this.lblClose.Image = global::BelneTo.Properties.Resources.btnClose00;
        }

        private void lblClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.lblClose.Image = global::BelneTo.Properties.Resources.btnClose01;
            // Strict bounds: on the 20 × 20 label a release at X = 5, Y = 5 closes, but one at X =
            // 0 or X = 20 does not, so dragging off before release cancels.
            if (0 < e.X && e.X < this.lblClose.Width && 0 < e.Y && e.Y < this.lblClose.Height)
            {
                this.Close();
                ItiApp.MainFrame.showStartUpDialogForOcrTemplateData();
            }
        }

        private void lblocrtemplate_MouseDown(object sender, MouseEventArgs e)
        {
            this.lblocrtemplate.Image = global::BelneTo.Properties.Resources.ocrtemplatenewfile02;
        }

        private void lblocrtemplate_MouseHover(object sender, EventArgs e)
        {
            this.lblocrtemplate.Image = global::BelneTo.Properties.Resources.ocrtemplatenewfile01;
        }

        private void lblocrtemplate_MouseLeave(object sender, EventArgs e)
        {
            this.lblocrtemplate.Image = global::BelneTo.Properties.Resources.ocrtemplatenewfile00;
        }

        private void lblocrtemplate_MouseUp(object sender, MouseEventArgs e)
        {
            this.lblocrtemplate.Image = global::BelneTo.Properties.Resources.ocrtemplatenewfile00;
            if (0 < e.X && e.X < this.lblocrtemplate.Width && 0 < e.Y && e.Y < this.lblocrtemplate.Height)
            {
                // The flag is forced true while the file request runs. On failure it is set false
                // and this chooser stays open; on success the earlier value is put back.
                bool currValue = ItiApp.OcrTemplateViewShow;
                ItiApp.OcrTemplateViewShow = true;

                // Read from the startup dialog and passed on with the request.
                bool bFirstShown = ItiApp.MainFrame.startupdlg.bFirstShown;
                
                if (!ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ImageFromFile, "", bFirstShown, false, true))
                {
                    ItiApp.OcrTemplateViewShow = false;
                    return;
                }
               
                ItiApp.OcrTemplateViewShow = currValue;
                // Closed before the main frame is re-enabled and the template view opened.
                this.Close();
                
                ItiApp.MainFrame.Enabled = true;
                ItiApp.MainFrame.lblOcrTemplateView_Click();
            }
        }

        private void lblocrscanner_MouseDown(object sender, MouseEventArgs e)
        {
            // The scanner button's pressed picture is the 03 resource, not 02 as for the other
            // labels.
            this.lblocrscanner.Image = global::BelneTo.Properties.Resources.ocrtemplatenewscan03;
        }

        private void lblocrscanner_MouseHover(object sender, EventArgs e)
        {
            this.lblocrscanner.Image = global::BelneTo.Properties.Resources.ocrtemplatenewscan01;
        }

        private void lblocrscanner_MouseLeave(object sender, EventArgs e)
        {
            this.lblocrscanner.Image = global::BelneTo.Properties.Resources.ocrtemplatenewscan00;
        }


        private void lblocrscanner_MouseUp(object sender, MouseEventArgs e)
        {
            this.lblocrscanner.Image = global::BelneTo.Properties.Resources.ocrtemplatenewscan00;
            if (0 < e.X && e.X < this.lblocrscanner.Width && 0 < e.Y && e.Y < this.lblocrscanner.Height)
            {
                // The chooser is hidden while the scanner request runs and reappears if the
                // request fails; only success clears bOcrTemplateSelectShow before closing.
                ItiApp.bOcrTemplateSelectShow = true;
                bool bFirstShown = ItiApp.MainFrame.startupdlg.bFirstShown;
                this.Visible = false;
                if (!ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ImageFromScanner, "", bFirstShown, false, true))
                {
                    this.Visible = true;
                    return;
                }

                ItiApp.bOcrTemplateSelectShow = false;
                this.Close();

                ItiApp.MainFrame.Enabled = true;
                ItiApp.MainFrame.lblOcrTemplateView_Click();
            }
        }
    }
}
