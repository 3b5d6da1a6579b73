namespace BelneTo.PropSheet.Commons
{
    partial class ConfirmAIObject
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
            this.IDPRINT = new System.Windows.Forms.Button();
            this.IDCANCEL = new System.Windows.Forms.Button();
            this.IDSCAN = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // IDPRINT
            // 
            this.IDPRINT.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.IDPRINT.Font = new System.Drawing.Font("Meiryo UI", 8.25F);
            this.IDPRINT.Location = new System.Drawing.Point(324, 195);
            this.IDPRINT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.IDPRINT.Name = "IDPRINT";
            this.IDPRINT.Size = new System.Drawing.Size(164, 27);
            this.IDPRINT.TabIndex = 0;
            this.IDPRINT.Text = "用紙の印刷";
            this.IDPRINT.UseVisualStyleBackColor = true;
            this.IDPRINT.Click += new System.EventHandler(this.Print_Click);
            // 
            // IDCANCEL
            // 
            this.IDCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.IDCANCEL.Font = new System.Drawing.Font("Meiryo UI", 8.25F);
            this.IDCANCEL.Location = new System.Drawing.Point(702, 624);
            this.IDCANCEL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.IDCANCEL.Name = "IDCANCEL";
            this.IDCANCEL.Size = new System.Drawing.Size(105, 27);
            this.IDCANCEL.TabIndex = 2;
            this.IDCANCEL.Text = "閉じる";
            this.IDCANCEL.UseVisualStyleBackColor = true;
            this.IDCANCEL.Click += new System.EventHandler(this.IDCANCEL_Click);
            // 
            // IDSCAN
            // 
            this.IDSCAN.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.IDSCAN.Font = new System.Drawing.Font("Meiryo UI", 8.25F);
            this.IDSCAN.Location = new System.Drawing.Point(324, 559);
            this.IDSCAN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.IDSCAN.Name = "IDSCAN";
            this.IDSCAN.Size = new System.Drawing.Size(164, 27);
            this.IDSCAN.TabIndex = 1;
            this.IDSCAN.Text = "用紙のスキャン";
            this.IDSCAN.UseVisualStyleBackColor = true;
            this.IDSCAN.Click += new System.EventHandler(this.Scan_Click);
            // 
            // ConfirmAIObject
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::BelneTo.Properties.Resources.AIHandWrite;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.IDCANCEL;
            this.ClientSize = new System.Drawing.Size(812, 660);
            this.ControlBox = false;
            this.Controls.Add(this.IDCANCEL);
            this.Controls.Add(this.IDSCAN);
            this.Controls.Add(this.IDPRINT);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(812, 660);
            this.MinimizeBox = false;
            this.Name = "ConfirmAIObject";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "すごい位置合わせPRO10";
            this.Load += new System.EventHandler(this.ConfirmLabelTableProperty_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button IDPRINT;
        private System.Windows.Forms.Button IDCANCEL;
        private System.Windows.Forms.Button IDSCAN;
    }
}
