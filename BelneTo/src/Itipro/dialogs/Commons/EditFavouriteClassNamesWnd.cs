/*
 * Builds a fixed dialog with four label-and-textbox rows, one per group letter, plus OK and Cancel
 * buttons whose DialogResult closes it. The ClassName_A to ClassName_D properties read and write
 * the text boxes directly, so the caller sets them before showing the dialog and reads them back
 * after OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Itipro.dialogs.Commons
{
    /// <summary>
    /// Dialog to rename the four groups (A to D) of favourite words. OK closes with
    /// DialogResult.OK and the caller reads the names back.
    /// </summary>
    public class EditFavouriteClassNamesWnd : Form
    {
        private TextBox[] m_txtNames = new TextBox[4];

        public EditFavouriteClassNamesWnd()
        {
            for (int i = 0; i < m_txtNames.Length; i++)
            {
                Label lbl = new Label();
                // 'A' + i is an int, so the cast turns 0 to 3 into the letters A to D.
                lbl.Text = "分類" + (char)('A' + i);
                // Rows are 30 pixels apart. For i = 2 the label sits at y 75 and its box at y 72,
                // which puts the label 3 pixels lower to line up with the box's text.
                lbl.SetBounds(12, 15 + i * 30, 60, 20);
                m_txtNames[i] = new TextBox();
                m_txtNames[i].SetBounds(76, 12 + i * 30, 196, 23);
                Controls.Add(lbl);
                Controls.Add(m_txtNames[i]);
            }
            Button btnOK = new Button();
            Button btnCancel = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(116, 135, 75, 25);
            btnCancel.Text = "キャンセル";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(197, 135, 75, 25);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Text = "定型文の分類名の編集";
            ClientSize = new Size(284, 172);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Enter triggers OK and Esc triggers Cancel.
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string ClassName_A { get { return m_txtNames[0].Text; } set { m_txtNames[0].Text = value; } }
        public string ClassName_B { get { return m_txtNames[1].Text; } set { m_txtNames[1].Text = value; } }
        public string ClassName_C { get { return m_txtNames[2].Text; } set { m_txtNames[2].Text = value; } }
        public string ClassName_D { get { return m_txtNames[3].Text; } set { m_txtNames[3].Text = value; } }
    }
}
