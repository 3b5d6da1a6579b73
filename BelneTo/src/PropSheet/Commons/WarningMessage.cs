/*
 * Shows a fixed topmost notice with one button whose click closes the window.
 */
using System;
using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    public partial class WarningMessage : Form
    {
        public WarningMessage()
        {
            InitializeComponent();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
