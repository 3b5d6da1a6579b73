using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.PropSheet.Commons
{
    partial class StartWindow
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox combo_InstalledPrinters;
        private System.Windows.Forms.Label paperFromNormal;
        private System.Windows.Forms.Label paperFromCustom;
        private System.Windows.Forms.Label setToPrinter;
        private System.Windows.Forms.Label modeFromContinue;
        private System.Windows.Forms.Label modeFromNormal;
        private System.Windows.Forms.Label paper_text;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.combo_InstalledPrinters = new System.Windows.Forms.ComboBox();
            this.paperFromNormal = new System.Windows.Forms.Label();
            this.paperFromCustom = new System.Windows.Forms.Label();
            this.setToPrinter = new System.Windows.Forms.Label();
            this.modeFromContinue = new System.Windows.Forms.Label();
            this.modeFromNormal = new System.Windows.Forms.Label();
            this.paper_text = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // combo_InstalledPrinters
            // 
            this.combo_InstalledPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_InstalledPrinters.FormattingEnabled = true;
            this.combo_InstalledPrinters.Location = new System.Drawing.Point(259, 247);
            this.combo_InstalledPrinters.Name = "combo_InstalledPrinters";
            this.combo_InstalledPrinters.Size = new System.Drawing.Size(256, 21);
            this.combo_InstalledPrinters.TabIndex = 5;
            this.combo_InstalledPrinters.Visible = false;
            this.combo_InstalledPrinters.SelectedIndexChanged += new System.EventHandler(this.combo_InstalledPrinters_SelectedIndexChanged);
            // 
            // paperFromNormal
            // 
            this.paperFromNormal.BackColor = System.Drawing.Color.Transparent;
            this.paperFromNormal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.paperFromNormal.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paperFromNormal.Image = global::BelneTo.Properties.Resources.b1_on;
            this.paperFromNormal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.paperFromNormal.Location = new System.Drawing.Point(99, 334);
            this.paperFromNormal.Margin = new System.Windows.Forms.Padding(0);
            this.paperFromNormal.Name = "paperFromNormal";
            this.paperFromNormal.Size = new System.Drawing.Size(259, 48);
            this.paperFromNormal.TabIndex = 6;
            this.paperFromNormal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.paperFromNormal.Visible = false;
            this.paperFromNormal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.paperFromNormal_MouseDown);
            this.paperFromNormal.MouseEnter += new System.EventHandler(this.paperFromNormal_MouseEnter);
            this.paperFromNormal.MouseLeave += new System.EventHandler(this.paperFromNormal_MouseLeave);
            // 
            // paperFromCustom
            // 
            this.paperFromCustom.BackColor = System.Drawing.Color.Transparent;
            this.paperFromCustom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.paperFromCustom.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paperFromCustom.Image = global::BelneTo.Properties.Resources.b2_off;
            this.paperFromCustom.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.paperFromCustom.Location = new System.Drawing.Point(401, 345);
            this.paperFromCustom.Margin = new System.Windows.Forms.Padding(0);
            this.paperFromCustom.Name = "paperFromCustom";
            this.paperFromCustom.Size = new System.Drawing.Size(259, 48);
            this.paperFromCustom.TabIndex = 7;
            this.paperFromCustom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.paperFromCustom.Visible = false;
            this.paperFromCustom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.paperFromCustom_MouseDown);
            this.paperFromCustom.MouseEnter += new System.EventHandler(this.paperFromCustom_MouseEnter);
            this.paperFromCustom.MouseLeave += new System.EventHandler(this.paperFromCustom_MouseLeave);
            // 
            // setToPrinter
            // 
            this.setToPrinter.BackColor = System.Drawing.Color.Transparent;
            this.setToPrinter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.setToPrinter.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.setToPrinter.Image = global::BelneTo.Properties.Resources.b3_off;
            this.setToPrinter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.setToPrinter.Location = new System.Drawing.Point(227, 280);
            this.setToPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.setToPrinter.Name = "setToPrinter";
            this.setToPrinter.Size = new System.Drawing.Size(278, 48);
            this.setToPrinter.TabIndex = 8;
            this.setToPrinter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.setToPrinter.Visible = false;
            this.setToPrinter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.setToPrinter_MouseDown);
            this.setToPrinter.MouseEnter += new System.EventHandler(this.setToPrinter_MouseHover);
            this.setToPrinter.MouseLeave += new System.EventHandler(this.setToPrinter_MouseLeave);
            this.setToPrinter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.setToPrinter_MouseUp);
            // 
            // modeFromContinue
            // 
            this.modeFromContinue.BackColor = System.Drawing.Color.Transparent;
            this.modeFromContinue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.modeFromContinue.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modeFromContinue.Image = global::BelneTo.Properties.Resources.b4_no;
            this.modeFromContinue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.modeFromContinue.Location = new System.Drawing.Point(88, 126);
            this.modeFromContinue.Margin = new System.Windows.Forms.Padding(0);
            this.modeFromContinue.Name = "modeFromContinue";
            this.modeFromContinue.Size = new System.Drawing.Size(266, 56);
            this.modeFromContinue.TabIndex = 9;
            this.modeFromContinue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.modeFromContinue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.modeFromContinue_MouseDown);
            this.modeFromContinue.MouseEnter += new System.EventHandler(this.modeFromContinue_MouseEnter);
            this.modeFromContinue.MouseLeave += new System.EventHandler(this.modeFromContinue_MouseLeave);
            this.modeFromContinue.MouseUp += new System.Windows.Forms.MouseEventHandler(this.modeFromContinue_MouseUp);
            // 
            // modeFromNormal
            // 
            this.modeFromNormal.BackColor = System.Drawing.Color.Transparent;
            this.modeFromNormal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.modeFromNormal.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modeFromNormal.Image = global::BelneTo.Properties.Resources.b5_no;
            this.modeFromNormal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.modeFromNormal.Location = new System.Drawing.Point(389, 126);
            this.modeFromNormal.Margin = new System.Windows.Forms.Padding(0);
            this.modeFromNormal.Name = "modeFromNormal";
            this.modeFromNormal.Size = new System.Drawing.Size(267, 56);
            this.modeFromNormal.TabIndex = 10;
            this.modeFromNormal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.modeFromNormal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.modeFromNormal_MouseDown);
            this.modeFromNormal.MouseEnter += new System.EventHandler(this.modeFromNormal_MouseEnter);
            this.modeFromNormal.MouseLeave += new System.EventHandler(this.modeFromNormal_MouseLeave);
            this.modeFromNormal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.modeFromNormal_MouseUp);
            // 
            // paper_text
            // 
            this.paper_text.BackColor = System.Drawing.Color.Transparent;
            this.paper_text.CausesValidation = false;
            this.paper_text.Cursor = System.Windows.Forms.Cursors.Hand;
            this.paper_text.Font = new System.Drawing.Font("Meiryo UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.paper_text.Image = global::BelneTo.Properties.Resources.text01;
            this.paper_text.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.paper_text.Location = new System.Drawing.Point(74, 247);
            this.paper_text.Margin = new System.Windows.Forms.Padding(0);
            this.paper_text.Name = "paper_text";
            this.paper_text.Size = new System.Drawing.Size(598, 115);
            this.paper_text.TabIndex = 11;
            this.paper_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.paper_text.Visible = false;
            // 
            // StartWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::BelneTo.Properties.Resources.back;
            this.ClientSize = new System.Drawing.Size(736, 205);
            this.Controls.Add(this.modeFromNormal);
            this.Controls.Add(this.modeFromContinue);
            this.Controls.Add(this.setToPrinter);
            this.Controls.Add(this.combo_InstalledPrinters);
            this.Controls.Add(this.paperFromNormal);
            this.Controls.Add(this.paperFromCustom);
            this.Controls.Add(this.paper_text);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "表示モードの選択";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StartWindow_Closed);
            this.Shown += new System.EventHandler(this.StartWindow_Shown);
            this.ResumeLayout(false);
        }

    }
}
