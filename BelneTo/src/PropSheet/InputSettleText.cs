using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.PropSheet.Commons;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// Dialog to enter or edit one favourite word. OK hands the text over through the static
    /// m_strSettleText of both lists that open it (the text property sheet and the favourite
    /// words window); the callers clear it before and read it after, and an empty text means
    /// nothing to add or change.
    /// </summary>
    public class InputSettleText : Form
    {
        private TextBox txtSettle = new TextBox();

        public InputSettleText(string text)
        {
            Label lbl = new Label();
            lbl.Text = "定型文";
            lbl.SetBounds(12, 15, 60, 20);
            txtSettle.SetBounds(76, 12, 296, 23);
            txtSettle.Text = text;
            Button btnOK = new Button();
            Button btnCancel = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(216, 48, 75, 25);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = "キャンセル";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(297, 48, 75, 25);
            Controls.Add(lbl);
            Controls.Add(txtSettle);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Text = "定型文の入力";
            ClientSize = new Size(384, 85);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ItiPrpRect.m_strSettleText = txtSettle.Text;
            InputFavouriteWordsWnd.m_strSettleText = txtSettle.Text;
        }
    }
}
