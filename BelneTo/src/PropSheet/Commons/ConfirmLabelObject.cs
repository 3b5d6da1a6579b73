/*
 * A fixed notice made of a label, a checkbox and one OK button. That button is both the Accept and
 * the Cancel button, so Enter, Escape and a click each close the dialog with DialogResult.OK. The
 * checkbox is read only in OnFormClosed, so its state counts whichever way the dialog is closed,
 * including the title-bar close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;

namespace BelneTo.PropSheet.Commons
{
    /// <summary>
    /// Notes shown when the label object tool is chosen, while AutoShowConfirmLabelObj is on;
    /// "次回から表示しない" turns that setting off.
    /// </summary>
    internal class ConfirmLabelObject : Form
    {
        CheckBox checkNoMore = new CheckBox();

        public ConfirmLabelObject()
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(20, 20);
            label.Text = "ラベルオブジェクトは、表データを１件ずつ各ラベルに差し込んで印刷します。\n\n"
                + "・表データとリンクしたオブジェクトが混在している際の印刷時の動作は、\n"
                + "　初期設定の「表オブジェクトまたはラベルオブジェクト使用時の印刷設定」で設定します。\n"
                + "・連続帳票モードの有効時は、ラベルオブジェクトは作成できません。";
            Controls.Add(label);
            checkNoMore.AutoSize = true;
            checkNoMore.Location = new Point(20, 130);
            checkNoMore.Text = "次回から表示しない";
            Controls.Add(checkNoMore);
            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(440, 126);
            ok.Size = new Size(90, 27);
            Controls.Add(ok);
            AcceptButton = ok;
            // Escape also maps to OK, because the notice has nothing to cancel.
            CancelButton = ok;
            ClientSize = new Size(550, 170);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Application.ProductName;
            BelneToLib.ResetControlFont(this);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Only a checked box writes the setting. An unchecked box leaves the setting as it is,
            // so this dialog never turns the notice back on.
            if (checkNoMore.Checked)
                ItiRegistry.AutoValue.AutoShowConfirmLabelObj = false;
            base.OnFormClosed(e);
        }
    }
}
