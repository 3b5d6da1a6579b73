namespace BelneTo.PropSheet.Commons {
    partial class ScanSettingDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanSettingDlg));
            this.lblBack = new System.Windows.Forms.Label();
            this.comboBoxPaperSize = new System.Windows.Forms.ComboBox();
            this.checkBoxCustomSize = new System.Windows.Forms.CheckBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.lblPreview = new Itipro.extension.LabelEx();
            this.lblScan = new Itipro.extension.LabelEx();
            this.comboBoxColorMode = new System.Windows.Forms.ComboBox();
            this.comboBoxDPI = new System.Windows.Forms.ComboBox();
            this.lblReset = new Itipro.extension.LabelEx();
            this.trackBarColor = new System.Windows.Forms.TrackBar();
            this.btnSpecSetting = new System.Windows.Forms.Button();
            this.checkBoxAlwaysShowDriverUI = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblPreviewPic = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColor)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBack
            // 
            this.lblBack.Image = global::BelneTo.Properties.Resources.scan__setting_back;
            this.lblBack.Location = new System.Drawing.Point(0, 0);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(860, 654);
            this.lblBack.TabIndex = 0;
            // 
            // comboBoxPaperSize
            // 
            this.comboBoxPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPaperSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxPaperSize.FormattingEnabled = true;
            this.comboBoxPaperSize.Location = new System.Drawing.Point(464, 56);
            this.comboBoxPaperSize.Name = "comboBoxPaperSize";
            this.comboBoxPaperSize.Size = new System.Drawing.Size(167, 24);
            this.comboBoxPaperSize.TabIndex = 1;
            this.comboBoxPaperSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxPaperSize_SelectedIndexChanged);
            // 
            // checkBoxCustomSize
            // 
            this.checkBoxCustomSize.AutoSize = true;
            this.checkBoxCustomSize.Location = new System.Drawing.Point(642, 61);
            this.checkBoxCustomSize.Name = "checkBoxCustomSize";
            this.checkBoxCustomSize.Size = new System.Drawing.Size(15, 14);
            this.checkBoxCustomSize.TabIndex = 2;
            this.checkBoxCustomSize.UseVisualStyleBackColor = true;
            this.checkBoxCustomSize.CheckedChanged += new System.EventHandler(this.checkBoxCustomSize_CheckedChanged);
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(520, 87);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(65, 20);
            this.txtWidth.TabIndex = 3;
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(520, 113);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(65, 20);
            this.txtHeight.TabIndex = 3;
            // 
            // lblPreview
            // 
            this.lblPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.lblPreview.Checkable = false;
            this.lblPreview.Checked = false;
            this.lblPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPreview.Image = global::BelneTo.Properties.Resources.btnPreview1;
            this.lblPreview.ImageDisabled = null;
            this.lblPreview.ImageDown = global::BelneTo.Properties.Resources.btnPreview3;
            this.lblPreview.ImageDownChecked = null;
            this.lblPreview.ImageHover = global::BelneTo.Properties.Resources.btnPreview2;
            this.lblPreview.ImageHoverChecked = null;
            this.lblPreview.ImageNormal = global::BelneTo.Properties.Resources.btnPreview1;
            this.lblPreview.ImageNormalChecked = null;
            this.lblPreview.Location = new System.Drawing.Point(748, 78);
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Selectable = false;
            this.lblPreview.Selected = false;
            this.lblPreview.Size = new System.Drawing.Size(84, 84);
            this.lblPreview.TabIndex = 4;
            this.lblPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblPreview_MouseUp);
            // 
            // lblScan
            // 
            this.lblScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.lblScan.Checkable = false;
            this.lblScan.Checked = false;
            this.lblScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblScan.Image = global::BelneTo.Properties.Resources.btnScan1;
            this.lblScan.ImageDisabled = null;
            this.lblScan.ImageDown = global::BelneTo.Properties.Resources.btnScan3;
            this.lblScan.ImageDownChecked = null;
            this.lblScan.ImageHover = global::BelneTo.Properties.Resources.btnScan2;
            this.lblScan.ImageHoverChecked = null;
            this.lblScan.ImageNormal = global::BelneTo.Properties.Resources.btnScan1;
            this.lblScan.ImageNormalChecked = null;
            this.lblScan.Location = new System.Drawing.Point(748, 298);
            this.lblScan.Name = "lblScan";
            this.lblScan.Selectable = false;
            this.lblScan.Selected = false;
            this.lblScan.Size = new System.Drawing.Size(84, 84);
            this.lblScan.TabIndex = 4;
            this.lblScan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblScan_MouseUp);
            // 
            // comboBoxColorMode
            // 
            this.comboBoxColorMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxColorMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxColorMode.FormattingEnabled = true;
            this.comboBoxColorMode.Items.AddRange(new object[] {
            "カラー",
            "グレースケール",
            "白黒"});
            this.comboBoxColorMode.Location = new System.Drawing.Point(520, 297);
            this.comboBoxColorMode.Name = "comboBoxColorMode";
            this.comboBoxColorMode.Size = new System.Drawing.Size(166, 21);
            this.comboBoxColorMode.TabIndex = 5;
            this.comboBoxColorMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxColorMode_SelectedIndexChanged);
            // 
            // comboBoxDPI
            // 
            this.comboBoxDPI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDPI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxDPI.FormattingEnabled = true;
            this.comboBoxDPI.Items.AddRange(new object[] {
            "(標準) 120dpi",
            "(高め)  300dpi"});
            this.comboBoxDPI.Location = new System.Drawing.Point(520, 332);
            this.comboBoxDPI.Name = "comboBoxDPI";
            this.comboBoxDPI.Size = new System.Drawing.Size(166, 21);
            this.comboBoxDPI.TabIndex = 5;
            this.comboBoxDPI.SelectedIndexChanged += new System.EventHandler(this.comboBoxDPI_SelectedIndexChanged);
            // 
            // lblReset
            // 
            this.lblReset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.lblReset.Checkable = false;
            this.lblReset.Checked = false;
            this.lblReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReset.Image = global::BelneTo.Properties.Resources.btnReset1;
            this.lblReset.ImageDisabled = null;
            this.lblReset.ImageDown = global::BelneTo.Properties.Resources.btnReset3;
            this.lblReset.ImageDownChecked = null;
            this.lblReset.ImageHover = global::BelneTo.Properties.Resources.btnReset2;
            this.lblReset.ImageHoverChecked = null;
            this.lblReset.ImageNormal = global::BelneTo.Properties.Resources.btnReset1;
            this.lblReset.ImageNormalChecked = null;
            this.lblReset.Location = new System.Drawing.Point(643, 363);
            this.lblReset.Name = "lblReset";
            this.lblReset.Selectable = false;
            this.lblReset.Selected = false;
            this.lblReset.Size = new System.Drawing.Size(75, 30);
            this.lblReset.TabIndex = 4;
            this.lblReset.Click += new System.EventHandler(this.lblReset_Click);
            // 
            // trackBarColor
            // 
            this.trackBarColor.AutoSize = false;
            this.trackBarColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.trackBarColor.Location = new System.Drawing.Point(516, 369);
            this.trackBarColor.Maximum = 256;
            this.trackBarColor.Name = "trackBarColor";
            this.trackBarColor.Size = new System.Drawing.Size(130, 20);
            this.trackBarColor.TabIndex = 6;
            this.trackBarColor.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarColor.Value = 128;
            this.trackBarColor.ValueChanged += new System.EventHandler(this.trackBarColor_ValueChanged);
            // 
            // btnSpecSetting
            // 
            this.btnSpecSetting.Location = new System.Drawing.Point(604, 505);
            this.btnSpecSetting.Name = "btnSpecSetting";
            this.btnSpecSetting.Size = new System.Drawing.Size(86, 26);
            this.btnSpecSetting.TabIndex = 7;
            this.btnSpecSetting.Text = "詳細設定";
            this.btnSpecSetting.UseVisualStyleBackColor = true;
            this.btnSpecSetting.Click += new System.EventHandler(this.btnSpecSetting_Click);
            // 
            // checkBoxAlwaysShowDriverUI
            // 
            this.checkBoxAlwaysShowDriverUI.AutoSize = true;
            this.checkBoxAlwaysShowDriverUI.Location = new System.Drawing.Point(555, 552);
            this.checkBoxAlwaysShowDriverUI.Name = "checkBoxAlwaysShowDriverUI";
            this.checkBoxAlwaysShowDriverUI.Size = new System.Drawing.Size(15, 14);
            this.checkBoxAlwaysShowDriverUI.TabIndex = 8;
            this.checkBoxAlwaysShowDriverUI.UseVisualStyleBackColor = true;
            this.checkBoxAlwaysShowDriverUI.CheckedChanged += new System.EventHandler(this.checkBoxAlwaysShowDriverUI_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(388, 612);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 26);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblPreviewPic
            // 
            this.lblPreviewPic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(96)))), ((int)(((byte)(96)))));
            this.lblPreviewPic.Location = new System.Drawing.Point(14, 14);
            this.lblPreviewPic.Name = "lblPreviewPic";
            this.lblPreviewPic.Size = new System.Drawing.Size(401, 568);
            this.lblPreviewPic.TabIndex = 9;
            this.lblPreviewPic.Paint += new System.Windows.Forms.PaintEventHandler(this.lblPreviewPic_Paint);
            // 
            // ScanSettingDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(860, 654);
            this.Controls.Add(this.lblPreviewPic);
            this.Controls.Add(this.checkBoxAlwaysShowDriverUI);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSpecSetting);
            this.Controls.Add(this.trackBarColor);
            this.Controls.Add(this.comboBoxDPI);
            this.Controls.Add(this.comboBoxColorMode);
            this.Controls.Add(this.lblReset);
            this.Controls.Add(this.lblScan);
            this.Controls.Add(this.lblPreview);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.checkBoxCustomSize);
            this.Controls.Add(this.comboBoxPaperSize);
            this.Controls.Add(this.lblBack);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(860, 654);
            this.MinimumSize = new System.Drawing.Size(860, 654);
            this.Name = "ScanSettingDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScanSettingDlg_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarColor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBack;
        private System.Windows.Forms.ComboBox comboBoxPaperSize;
        private System.Windows.Forms.CheckBox checkBoxCustomSize;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtHeight;
        private Itipro.extension.LabelEx lblPreview;
        private Itipro.extension.LabelEx lblScan;
        private System.Windows.Forms.ComboBox comboBoxColorMode;
        private System.Windows.Forms.ComboBox comboBoxDPI;
        private Itipro.extension.LabelEx lblReset;
        private System.Windows.Forms.TrackBar trackBarColor;
        private System.Windows.Forms.Button btnSpecSetting;
        private System.Windows.Forms.CheckBox checkBoxAlwaysShowDriverUI;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblPreviewPic;
    }
}
