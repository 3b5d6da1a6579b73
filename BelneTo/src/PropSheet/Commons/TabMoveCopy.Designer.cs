using BelneTo.Properties;
namespace BelneTo.PropSheet.Commons
{
    partial class TabMoveCopy
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lstSheet;
        private System.Windows.Forms.CheckBox checkCopy;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_Window;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabMoveCopy));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lstSheet = new System.Windows.Forms.ListBox();
            this.checkCopy = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_Window = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "選択したタブを移動します。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "挿入先(&B)";
            // 
            // lstSheet
            // 
            this.lstSheet.FormattingEnabled = true;
            this.lstSheet.Location = new System.Drawing.Point(4, 85);
            this.lstSheet.Name = "lstSheet";
            this.lstSheet.Size = new System.Drawing.Size(368, 134);
            this.lstSheet.TabIndex = 2;
            // 
            // checkCopy
            // 
            this.checkCopy.AutoSize = true;
            this.checkCopy.Location = new System.Drawing.Point(3, 225);
            this.checkCopy.Name = "checkCopy";
            this.checkCopy.Size = new System.Drawing.Size(118, 17);
            this.checkCopy.TabIndex = 5;
            this.checkCopy.Text = "コピーを作成する(&C)";
            this.checkCopy.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(217, 251);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(74, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(298, 251);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(74, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "移動先ファイル(&T)";
            // 
            // cmb_Window
            // 
            this.cmb_Window.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Window.FormattingEnabled = true;
            this.cmb_Window.Location = new System.Drawing.Point(3, 45);
            this.cmb_Window.Name = "cmb_Window";
            this.cmb_Window.Size = new System.Drawing.Size(369, 21);
            this.cmb_Window.TabIndex = 6;
            this.cmb_Window.SelectedIndexChanged += new System.EventHandler(this.cmb_Window_SelectedIndexChanged);
            // 
            // TabMoveCopy
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(375, 281);
            this.ControlBox = false;
            this.Controls.Add(this.cmb_Window);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.checkCopy);
            this.Controls.Add(this.lstSheet);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = global::BelneTo.Properties.Resources.BelneTo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TabMoveCopy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "タブ移動またはコピー";
            this.Shown += new System.EventHandler(this.TabMoveCopy_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
