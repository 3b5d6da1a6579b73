namespace BelneTo.PropSheet.Commons
{
    partial class OcrTemplateDataMsg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OcrTemplateDataMsg));
            this.lblAlertMsg1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblAlertMsg1
            // 
            this.lblAlertMsg1.Location = new System.Drawing.Point(44, 9);
            this.lblAlertMsg1.Name = "lblAlertMsg1";
            this.lblAlertMsg1.Size = new System.Drawing.Size(132, 19);
            this.lblAlertMsg1.TabIndex = 1;
            this.lblAlertMsg1.Text = "データ処理中です。";
            // 
            // OcrTemplateDataMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(212, 37);
            this.ControlBox = false;
            this.Controls.Add(this.lblAlertMsg1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OcrTemplateDataMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "読み込んだ書類すべてをデータ化";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label lblAlertMsg1;
    }
}
