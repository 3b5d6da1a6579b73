/*
 * Builds a fully sized message dialog in its constructor: a label at the top left, a bottom-docked
 * right-to-left button strip, and a client size worked out from the measured message text. The
 * caller reads the chosen button from DialogResult after showing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// Message box whose two buttons carry the caller's own wording: the first closes with
    /// DialogResult.OK, the second (left out when its text is null) with DialogResult.Cancel.
    /// </summary>
    public class CustomAlert : Form
    {
        public CustomAlert(string message, string caption, string okText, string cancelText)
        {
            Label lblMessage = new Label();
            lblMessage.Text = message;
            lblMessage.AutoSize = true;
            lblMessage.Location = new Point(20, 20);
            Controls.Add(lblMessage);

            FlowLayoutPanel panelButtons = new FlowLayoutPanel();
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 46;
            panelButtons.Padding = new Padding(8);
            Controls.Add(panelButtons);

            // Added right to left: the cancel button stands right of the OK button.
            Button btnCancel = cancelText == null ? null : AddButton(panelButtons, cancelText, DialogResult.Cancel);
            Button btnOK = AddButton(panelButtons, okText, DialogResult.OK);
            AcceptButton = btnOK;
            // With no cancel button, Escape closes with the OK button's result.
            CancelButton = btnCancel ?? btnOK;

            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            BelneTo.MainClasses.BelneToLib.ResetControlFont(this);
            // Measuring follows the font reset, so the size uses whatever font the label then has.
            Size textSize = TextRenderer.MeasureText(message, lblMessage.Font);
            // Width is the text plus 40 of margin but at least 300; height is text plus 40 plus
            // the 46-high button strip. A 200 by 15 message gives 300 by 101.
            ClientSize = new Size(Math.Max(textSize.Width + 40, 300), textSize.Height + 40 + panelButtons.Height);
        }

        private static Button AddButton(FlowLayoutPanel panel, string text, DialogResult result)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.AutoSize = true;
            // Auto-sizing lets a long caption widen the button, but never below 90 by 28.
            button.MinimumSize = new Size(90, 28);
            panel.Controls.Add(button);
            return button;
        }
    }
}
