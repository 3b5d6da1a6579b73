namespace BelneTo.PropSheet
{
    partial class AutoUpdate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.btn_download = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chk_notshow = new System.Windows.Forms.CheckBox();
            this.btn_close = new System.Windows.Forms.Button();
            this.txt_comment = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_download
            // 
            this.btn_download.Location = new System.Drawing.Point(105, 76);
            this.btn_download.Name = "btn_download";
            this.btn_download.Size = new System.Drawing.Size(149, 38);
            this.btn_download.TabIndex = 0;
            this.btn_download.Text = "アップデートを実行する";
            this.btn_download.UseVisualStyleBackColor = true;
            this.btn_download.Click += new System.EventHandler(this.btn_download_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(305, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "「すごい位置合わせPRO10」 のアップデートを公開いたしました。";
            // 
            // chk_notshow
            // 
            this.chk_notshow.AutoSize = true;
            this.chk_notshow.Location = new System.Drawing.Point(88, 235);
            this.chk_notshow.Name = "chk_notshow";
            this.chk_notshow.Size = new System.Drawing.Size(183, 19);
            this.chk_notshow.TabIndex = 3;
            this.chk_notshow.Text = "今後、このメッセージを表示しない";
            this.chk_notshow.UseVisualStyleBackColor = true;
            this.chk_notshow.CheckedChanged += new System.EventHandler(this.chk_notshow_CheckedChanged);
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(105, 261);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(149, 38);
            this.btn_close.TabIndex = 4;
            this.btn_close.Text = "閉じる";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // txt_comment
            // 
            this.txt_comment.Location = new System.Drawing.Point(22, 127);
            this.txt_comment.Multiline = true;
            this.txt_comment.Name = "txt_comment";
            this.txt_comment.ReadOnly = true;
            this.txt_comment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_comment.Size = new System.Drawing.Size(314, 90);
            this.txt_comment.TabIndex = 5;
            this.txt_comment.Text = "更新内容:\r\n強制的にアップデートを実行する事は良くありません。\r\nユーザーがアップデーを行うかを選択できるようにしてください。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(331, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "以下のボタンをクリックするとソフトウェアが最新の状態に更新されます。";
            // 
            // AutoUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(358, 314);
            this.Controls.Add(this.txt_comment);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.chk_notshow);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_download);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::BelneTo.Properties.Resources.BelneTo;
            this.MaximizeBox = false;
            this.Name = "AutoUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "すごい位置合わせPRO10からのお知らせ";
            this.Load += new System.EventHandler(this.AutoUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_download;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chk_notshow;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.TextBox txt_comment;
        private System.Windows.Forms.Label label2;
    }
}
