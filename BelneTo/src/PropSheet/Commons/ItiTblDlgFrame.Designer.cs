
using BelneTo.Properties;

namespace BelneTo.PropSheet.Commons
{
    partial class ItiTblDlgFrame
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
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
            this.SuspendLayout();
            // 
            // ItiTblDlgFrame
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Icon = global::BelneTo.Properties.Resources.BelneTo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItiTblDlgFrame";
            this.Text = "ItiTblDlgFrame";
            this.Activated += new System.EventHandler(this.ItiTblDlgFrame_Activated);
            this.Deactivate += new System.EventHandler(this.ItiTblDlgFrame_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ItiTblDlgFrame_FormClosing);
            this.Load += new System.EventHandler(this.ItiTblDlgFrame_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
