namespace BelneTo.PropSheet.Commons
{
    partial class OcrTemplateSelect
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblClose = new System.Windows.Forms.Label();
            this.lblocrtemplate = new System.Windows.Forms.Label();
            this.lblocrscanner = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClose.Image = global::BelneTo.Properties.Resources.btnClose00;
            this.lblClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClose.Location = new System.Drawing.Point(539, 21);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(20, 20);
            this.lblClose.TabIndex = 0;
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseDown);
            this.lblClose.MouseEnter += new System.EventHandler(this.lblClose_MouseHover);
            this.lblClose.MouseLeave += new System.EventHandler(this.lblClose_MouseLeave);
            this.lblClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblClose_MouseUp);
            // 
            // lblocrtemplate
            // 
            this.lblocrtemplate.BackColor = System.Drawing.Color.Transparent;
            this.lblocrtemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblocrtemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblocrtemplate.Image = global::BelneTo.Properties.Resources.ocrtemplatenewfile00;
            this.lblocrtemplate.Location = new System.Drawing.Point(58, 55);
            this.lblocrtemplate.Name = "lblocrtemplate";
            this.lblocrtemplate.Size = new System.Drawing.Size(201, 201);
            this.lblocrtemplate.TabIndex = 1;
            this.lblocrtemplate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblocrtemplate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblocrtemplate_MouseDown);
            this.lblocrtemplate.MouseEnter += new System.EventHandler(this.lblocrtemplate_MouseHover);
            this.lblocrtemplate.MouseLeave += new System.EventHandler(this.lblocrtemplate_MouseLeave);
            this.lblocrtemplate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblocrtemplate_MouseUp);
            // 
            // lblocrscanner
            // 
            this.lblocrscanner.BackColor = System.Drawing.Color.Transparent;
            this.lblocrscanner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblocrscanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblocrscanner.Image = global::BelneTo.Properties.Resources.ocrtemplatenewscan00;
            this.lblocrscanner.Location = new System.Drawing.Point(317, 55);
            this.lblocrscanner.Name = "lblocrscanner";
            this.lblocrscanner.Size = new System.Drawing.Size(201, 201);
            this.lblocrscanner.TabIndex = 2;
            this.lblocrscanner.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblocrscanner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblocrscanner_MouseDown);
            this.lblocrscanner.MouseEnter += new System.EventHandler(this.lblocrscanner_MouseHover);
            this.lblocrscanner.MouseLeave += new System.EventHandler(this.lblocrscanner_MouseLeave);
            this.lblocrscanner.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblocrscanner_MouseUp);
            // 
            // OcrTemplateSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BelneTo.Properties.Resources.ocrtemplateback;
            this.ClientSize = new System.Drawing.Size(580, 364);
            this.Controls.Add(this.lblocrscanner);
            this.Controls.Add(this.lblocrtemplate);
            this.Controls.Add(this.lblClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OcrTemplateSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblocrtemplate;
        private System.Windows.Forms.Label lblocrscanner;
    }
}
