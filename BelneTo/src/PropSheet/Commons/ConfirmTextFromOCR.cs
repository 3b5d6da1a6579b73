/*
 * A question dialog with three buttons. AddButton gives each button its own DialogResult, so a
 * click closes a modal showing with that result and the caller acts on it. Enter maps to Yes and
 * Escape to Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// Asked when the handwriting recognition view closes: Yes puts the recognised texts into text
    /// boxes, No closes without them, Cancel keeps the view open.
    /// </summary>
    internal class ConfirmTextFromOCR : Form
    {
        public ConfirmTextFromOCR()
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(20, 20);
            label.Text = "認識結果から文字オブジェクトを作成しますか？\n\n"
                + "「はい」：認識結果で文字を作成・更新して終了します。\n"
                + "「いいえ」：文字を変更せずに終了します。\n"
                + "「キャンセル」：手書き文字認識モードを続けます。";
            Controls.Add(label);
            // Enter picks Yes. Escape picks Cancel, which is also the result of the title-bar
            // close.
            AcceptButton = AddButton("はい", DialogResult.Yes, 150);
            AddButton("いいえ", DialogResult.No, 250);
            CancelButton = AddButton("キャンセル", DialogResult.Cancel, 350);
            ClientSize = new Size(460, 160);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Application.ProductName;
            BelneToLib.ResetControlFont(this);
        }

        /// <summary>
        /// Places a 90x27 button at the given x on the shared row at y 120, then returns it so the
        /// constructor can make it the Accept or Cancel button.
        /// </summary>
        Button AddButton(string text, DialogResult result, int x)
        {
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.Location = new Point(x, 120);
            button.Size = new Size(90, 27);
            Controls.Add(button);
            return button;
        }
    }
}
