/*
 * Lets the user pick a display mode at startup through image labels that act as buttons, swapping
 * pictures on enter, leave, press and release. A release inside a mode label stores the choice as
 * the main frame document's m_bIsContinueModeOn and closes the window, and the printer combo
 * writes its choice to the same document. The main frame is disabled while this window is shown
 * and is re-enabled, refreshed and unlinked on close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace BelneTo.PropSheet.Commons
{
    public partial class StartWindow : Form
    {
        public bool bFirstShown = false;
        public bool bImageFromFile = false;
        public bool bImageFromScanner = false;
        /// <summary>
        /// True while the normal paper option is selected; decides which paper label shows its on
        /// image and which one gets the hover image.
        /// </summary>
        public bool bPaperNormal = true;

        public string szName = "";

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged, so constructing the window already
        /// writes a printer name into ItiApp.MainFrame.Document, which must exist by then; with no
        /// installed printers that name is left untouched.
        /// </summary>
        public StartWindow()
        {
            InitializeComponent();

            int i = 0;
            foreach (String printer in PrinterSettings.InstalledPrinters)
            {
                combo_InstalledPrinters.Items.Insert(i, printer);
                i++;
            }
            // Setting Sorted after filling the list re-sorts the items, so the system default
            // printer is looked up by name instead of being taken from index 0.
            combo_InstalledPrinters.Sorted = true;

            if (combo_InstalledPrinters.Items.Count > 0)
            {
                int defaultIndex = combo_InstalledPrinters.FindStringExact(new PrinterSettings().PrinterName);
                // FindStringExact gives -1 when the default printer's name is absent, and the
                // first sorted entry is used instead.
                combo_InstalledPrinters.SelectedIndex = defaultIndex >= 0 ? defaultIndex : 0;
            }
        }

        /// <summary>
        /// Selection happens on press, not release, and swaps both paper images and the explanation
        /// text together so they stay consistent.
        /// </summary>
        private void paperFromNormal_MouseDown(object sender, MouseEventArgs e)
        {
            bPaperNormal = true;
            paperFromNormal.Image = Properties.Resources.b1_on;
            paperFromCustom.Image = Properties.Resources.b2_off;
            paper_text.Image = Properties.Resources.text01;
        }

        /// <summary>
        /// Only the unselected option gets the hover image; the selected one keeps its on image.
        /// </summary>
        private void paperFromNormal_MouseEnter(object sender, EventArgs e)
        {
            if(!bPaperNormal)
                paperFromNormal.Image = Properties.Resources.b1_mo;
        }

        private void paperFromNormal_MouseLeave(object sender, EventArgs e)
        {
            if(bPaperNormal)
                paperFromNormal.Image = Properties.Resources.b1_on;
            else
                paperFromNormal.Image = Properties.Resources.b1_off;
        }

        private void paperFromCustom_MouseDown(object sender, MouseEventArgs e)
        {
            bPaperNormal = false;
            paperFromCustom.Image = Properties.Resources.b2_on;
            paperFromNormal.Image = Properties.Resources.b1_off;
            paper_text.Image = Properties.Resources.text02;
        }

        private void paperFromCustom_MouseEnter(object sender, EventArgs e)
        {
            if(bPaperNormal)
                paperFromCustom.Image = Properties.Resources.b2_mo;
        }

        private void paperFromCustom_MouseLeave(object sender, EventArgs e)
        {
            if (!bPaperNormal)
                paperFromCustom.Image = Properties.Resources.b2_on;
            else
                paperFromCustom.Image = Properties.Resources.b2_off;
        }

        private void modeFromContinue_MouseDown(object sender, MouseEventArgs e)
        {
            modeFromContinue.Image = Properties.Resources.b4_md;
        }

        private void modeFromContinue_MouseEnter(object sender, EventArgs e)
        {
            modeFromContinue.Image = Properties.Resources.b4_mo;
        }

        private void modeFromContinue_MouseLeave(object sender, EventArgs e)
        {
            modeFromContinue.Image = Properties.Resources.b4_no;
        }

        private void modeFromNormal_MouseDown(object sender, MouseEventArgs e)
        {
            modeFromNormal.Image = Properties.Resources.b5_md;
        }

        private void modeFromNormal_MouseLeave(object sender, EventArgs e)
        {
            modeFromNormal.Image = Properties.Resources.b5_no;
        }

        private void modeFromNormal_MouseEnter(object sender, EventArgs e)
        {
            modeFromNormal.Image = Properties.Resources.b5_mo;
        }

        private void modeFromNormal_MouseUp(object sender, MouseEventArgs e)
        {
            modeFromNormal.Image = Properties.Resources.b5_no;
            // Acts only when the release point lies strictly inside the label, in label
            // coordinates; with width 267, an X of 0 or 267 is rejected. Closing raises
            // FormClosed, which runs StartWindow_Closed.
            if (e.X > 0 && e.X < modeFromNormal.Width && e.Y > 0 && e.Y < modeFromNormal.Height)
            {
                ItiApp.MainFrame.Document.m_bIsContinueModeOn = false;
                this.Close();
            }
        }

        /// <summary>
        /// Same release test as modeFromNormal_MouseUp, but turns continue mode on.
        /// </summary>
        private void modeFromContinue_MouseUp(object sender, MouseEventArgs e)
        {
            modeFromContinue.Image = Properties.Resources.b4_no;
            if (e.X > 0 && e.X < modeFromContinue.Width && e.Y > 0 && e.Y < modeFromContinue.Height)
            {
                ItiApp.MainFrame.Document.m_bIsContinueModeOn = true;
                this.Close();
            }
        }

        private void setToPrinter_MouseDown(object sender, MouseEventArgs e)
        {
            setToPrinter.Image = Properties.Resources.b3_on;
        }

        /// <summary>
        /// On a release inside the label this opens the main frame's print setup through its menu
        /// handler and leaves this window open.
        /// </summary>
        private void setToPrinter_MouseUp(object sender, MouseEventArgs e)
        {
            setToPrinter.Image = Properties.Resources.b3_off;
            if (e.X > 0 && e.X < setToPrinter.Width && e.Y > 0 && e.Y < setToPrinter.Height)
            {
                ItiApp.MainFrame.menuFileSetUpPrint_Click(sender, e);
            }
        }

        /// <summary>
        /// Wired to MouseEnter, so the highlight appears as soon as the pointer enters.
        /// </summary>
        private void setToPrinter_MouseHover(object sender, EventArgs e)
        {
            setToPrinter.Image = Properties.Resources.b3_mo;
        }

        private void setToPrinter_MouseLeave(object sender, EventArgs e)
        {
            setToPrinter.Image = Properties.Resources.b3_off;
        }

        private void combo_InstalledPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            ItiApp.MainFrame.Document.m_strPrinterName = combo_InstalledPrinters.Text;
        }

        private void StartWindow_Shown(object sender, EventArgs e)
        {
            ItiApp.MainFrame.Enabled = false;
        }

        /// <summary>
        /// Runs however the window closes; if it is closed without a mode label,
        /// m_bIsContinueModeOn keeps its previous value.
        /// </summary>
        private void StartWindow_Closed(object sender, FormClosedEventArgs e)
        {
            ItiApp.MainFrame.Enabled = true;
            ItiApp.MainFrame.ResizeBackScreen(sender, e);
            ItiApp.MainFrame.UpdateToolStrip();

            // Drops the main frame's reference to this closed window.
            ItiApp.MainFrame.startwindow = null;
        }
    }
}
