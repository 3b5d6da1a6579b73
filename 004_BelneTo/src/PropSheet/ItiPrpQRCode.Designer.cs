namespace BelneTo.PropSheet
{
    partial class ItiPrpQRCode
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiPrpQRCode));
            this.chk_print = new System.Windows.Forms.CheckBox();
            this.chk_fix = new System.Windows.Forms.CheckBox();
            this.cmbLinkTable = new System.Windows.Forms.ComboBox();
            this.txtQRCodeText = new System.Windows.Forms.TextBox();
            this.picQRCodePreview = new System.Windows.Forms.PictureBox();
            this.cmbEccLevel = new System.Windows.Forms.ComboBox();
            this.labelEx1 = new Itipro.extension.LabelEx();
            this.labelEx2 = new Itipro.extension.LabelEx();
            this.labelEx3 = new Itipro.extension.LabelEx();
            this.toolTip = new BelneTo.Extension.ToolTipEx(this.components);
            this.chkLinkTable = new Itipro.extension.TransButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new BelneTo.Extension.PanelEx();
            this.tmpPanelMain = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tabStyle = new Itipro.extension.LabelEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picQRCodePreview)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tmpPanelMain.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // chk_print
            // 
            this.chk_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_print.Location = new System.Drawing.Point(229, 398);
            this.chk_print.Name = "chk_print";
            this.chk_print.Size = new System.Drawing.Size(24, 24);
            this.chk_print.TabIndex = 1;
            this.toolTip.SetToolTip(this.chk_print, "オブジェクトを印刷対象にします");
            this.chk_print.UseVisualStyleBackColor = true;
            this.chk_print.Visible = false;
            this.chk_print.CheckedChanged += new System.EventHandler(this.chk_print_CheckedChanged);
            // 
            // chk_fix
            // 
            this.chk_fix.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_fix.Location = new System.Drawing.Point(254, 398);
            this.chk_fix.Name = "chk_fix";
            this.chk_fix.Size = new System.Drawing.Size(24, 24);
            this.chk_fix.TabIndex = 2;
            this.toolTip.SetToolTip(this.chk_fix, "オブジェクトを固定します");
            this.chk_fix.UseVisualStyleBackColor = true;
            this.chk_fix.Visible = false;
            this.chk_fix.CheckedChanged += new System.EventHandler(this.chk_fix_CheckedChanged);
            // 
            // cmbLinkTable
            // 
            this.cmbLinkTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLinkTable.Enabled = false;
            this.cmbLinkTable.FormattingEnabled = true;
            this.cmbLinkTable.Location = new System.Drawing.Point(189, 353);
            this.cmbLinkTable.Name = "cmbLinkTable";
            this.cmbLinkTable.Size = new System.Drawing.Size(167, 21);
            this.cmbLinkTable.TabIndex = 6;
            this.cmbLinkTable.SelectedIndexChanged += new System.EventHandler(this.cmbLinkTable_SelectedIndexChanged);
            // 
            // txtQRCodeText
            // 
            this.txtQRCodeText.Location = new System.Drawing.Point(123, 46);
            this.txtQRCodeText.Multiline = true;
            this.txtQRCodeText.Name = "txtQRCodeText";
            this.txtQRCodeText.Size = new System.Drawing.Size(226, 72);
            this.txtQRCodeText.TabIndex = 1;
            this.txtQRCodeText.TextChanged += new System.EventHandler(this.txtQRCodeText_TextChanged);
            this.txtQRCodeText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQRCodeText_KeyDown);
            this.txtQRCodeText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQRCodeText_KeyUp);
            this.txtQRCodeText.Leave += new System.EventHandler(this.txtQRCodeText_Leave);
            // 
            // picQRCodePreview
            // 
            this.picQRCodePreview.InitialImage = null;
            this.picQRCodePreview.Location = new System.Drawing.Point(171, 133);
            this.picQRCodePreview.Name = "picQRCodePreview";
            this.picQRCodePreview.Size = new System.Drawing.Size(120, 120);
            this.picQRCodePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picQRCodePreview.TabIndex = 2;
            this.picQRCodePreview.TabStop = false;
            // 
            // cmbEccLevel
            // 
            this.cmbEccLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEccLevel.FormattingEnabled = true;
            this.cmbEccLevel.Items.AddRange(new object[] {
            "L（低）",
            "M（標準）",
            "Q（高）",
            "H（最高）"});
            this.cmbEccLevel.Location = new System.Drawing.Point(219, 284);
            this.cmbEccLevel.Name = "cmbEccLevel";
            this.cmbEccLevel.Size = new System.Drawing.Size(105, 21);
            this.cmbEccLevel.TabIndex = 3;
            this.cmbEccLevel.SelectedIndexChanged += new System.EventHandler(this.cmbEccLevel_SelectedIndexChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Checkable = false;
            this.labelEx1.Checked = false;
            this.labelEx1.Image = ((System.Drawing.Image)(resources.GetObject("labelEx1.Image")));
            this.labelEx1.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("labelEx1.ImageDisabled")));
            this.labelEx1.ImageDown = ((System.Drawing.Image)(resources.GetObject("labelEx1.ImageDown")));
            this.labelEx1.ImageDownChecked = ((System.Drawing.Image)(resources.GetObject("labelEx1.ImageDownChecked")));
            this.labelEx1.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx1.ImageHover")));
            this.labelEx1.ImageHoverChecked = ((System.Drawing.Image)(resources.GetObject("labelEx1.ImageHoverChecked")));
            this.labelEx1.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx1.ImageNormal")));
            this.labelEx1.ImageNormalChecked = ((System.Drawing.Image)(resources.GetObject("labelEx1.ImageNormalChecked")));
            this.labelEx1.Location = new System.Drawing.Point(10, 10);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Selectable = false;
            this.labelEx1.Selected = false;
            this.labelEx1.Size = new System.Drawing.Size(353, 265);
            this.labelEx1.TabIndex = 7;
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Checkable = false;
            this.labelEx2.Checked = false;
            this.labelEx2.Image = ((System.Drawing.Image)(resources.GetObject("labelEx2.Image")));
            this.labelEx2.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageDisabled")));
            this.labelEx2.ImageDown = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageDown")));
            this.labelEx2.ImageDownChecked = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageDownChecked")));
            this.labelEx2.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageHover")));
            this.labelEx2.ImageHoverChecked = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageHoverChecked")));
            this.labelEx2.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageNormal")));
            this.labelEx2.ImageNormalChecked = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageNormalChecked")));
            this.labelEx2.Location = new System.Drawing.Point(10, 315);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Selectable = false;
            this.labelEx2.Selected = false;
            this.labelEx2.Size = new System.Drawing.Size(353, 68);
            this.labelEx2.TabIndex = 8;
            // 
            // labelEx3
            // 
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Checkable = false;
            this.labelEx3.Checked = false;
            this.labelEx3.Image = ((System.Drawing.Image)(resources.GetObject("labelEx3.Image")));
            this.labelEx3.ImageDisabled = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageDisabled")));
            this.labelEx3.ImageDown = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageDown")));
            this.labelEx3.ImageDownChecked = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageDownChecked")));
            this.labelEx3.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageHover")));
            this.labelEx3.ImageHoverChecked = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageHoverChecked")));
            this.labelEx3.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageNormal")));
            this.labelEx3.ImageNormalChecked = ((System.Drawing.Image)(resources.GetObject("labelEx3.ImageNormalChecked")));
            this.labelEx3.Location = new System.Drawing.Point(10, 278);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Selectable = false;
            this.labelEx3.Selected = false;
            this.labelEx3.Size = new System.Drawing.Size(353, 34);
            this.labelEx3.TabIndex = 9;
            // 
            // chkLinkTable
            // 
            this.chkLinkTable.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkLinkTable.BackColor = System.Drawing.Color.Transparent;
            this.chkLinkTable.Checkable = true;
            this.chkLinkTable.Checked = false;
            this.chkLinkTable.Image = global::BelneTo.Properties.Resources.check1;
            this.chkLinkTable.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chkLinkTable.ImageDisabledSelected = null;
            this.chkLinkTable.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chkLinkTable.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chkLinkTable.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chkLinkTable.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chkLinkTable.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chkLinkTable.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chkLinkTable.Location = new System.Drawing.Point(5, 2);
            this.chkLinkTable.Name = "chkLinkTable";
            this.chkLinkTable.Selectable = true;
            this.chkLinkTable.Selected = false;
            this.chkLinkTable.Size = new System.Drawing.Size(68, 25);
            this.chkLinkTable.TabIndex = 46;
            this.toolTip.SetToolTip(this.chkLinkTable, "表データの列を関連付けます");
            this.chkLinkTable.UseVisualStyleBackColor = false;
            this.chkLinkTable.selectionChanged += new System.EventHandler(this.chkLinkTable_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.chk_print);
            this.panel1.Controls.Add(this.chk_fix);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(551, 446);
            this.panel1.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.tmpPanelMain);
            this.tmpPanelMain.Enter += new System.EventHandler(this.tabQRCode_Enter);
            this.tmpPanelMain.Leave += new System.EventHandler(this.tabQRCode_Leave);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(10, 33);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(531, 413);
            this.panel3.TabIndex = 24;
            // 
            // tmpPanelMain
            // 
            this.tmpPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tmpPanelMain.BackColor = System.Drawing.Color.White;
            this.tmpPanelMain.Controls.Add(this.panel5);
            this.tmpPanelMain.Controls.Add(this.cmbLinkTable);
            this.tmpPanelMain.Controls.Add(this.txtQRCodeText);
            this.tmpPanelMain.Controls.Add(this.picQRCodePreview);
            this.tmpPanelMain.Controls.Add(this.cmbEccLevel);
            this.tmpPanelMain.Controls.Add(this.labelEx1);
            this.tmpPanelMain.Controls.Add(this.labelEx3);
            this.tmpPanelMain.Controls.Add(this.labelEx2);
            this.tmpPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tmpPanelMain.Name = "tmpPanelMain";
            this.tmpPanelMain.Size = new System.Drawing.Size(531, 395);
            this.tmpPanelMain.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel5.Controls.Add(this.chkLinkTable);
            this.panel5.Location = new System.Drawing.Point(283, 319);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(79, 29);
            this.panel5.TabIndex = 62;
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Right;
            this.label23.Location = new System.Drawing.Point(541, 33);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(10, 413);
            this.label23.TabIndex = 26;
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Left;
            this.label24.Location = new System.Drawing.Point(0, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(10, 413);
            this.label24.TabIndex = 25;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.tabStyle);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(551, 33);
            this.panel9.TabIndex = 23;
            // 
            // tabStyle
            // 
            this.tabStyle.BackColor = System.Drawing.Color.Transparent;
            this.tabStyle.Checkable = false;
            this.tabStyle.Checked = true;
            this.tabStyle.Image = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabStyle.ImageDisabled = null;
            this.tabStyle.ImageDown = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabStyle.ImageDownChecked = null;
            this.tabStyle.ImageHover = global::BelneTo.Properties.Resources.propTabSet2;
            this.tabStyle.ImageHoverChecked = null;
            this.tabStyle.ImageNormal = global::BelneTo.Properties.Resources.propTabSet1;
            this.tabStyle.ImageNormalChecked = null;
            this.tabStyle.Location = new System.Drawing.Point(14, 0);
            this.tabStyle.Name = "tabStyle";
            this.tabStyle.Selectable = true;
            this.tabStyle.Selected = true;
            this.tabStyle.Size = new System.Drawing.Size(70, 33);
            this.tabStyle.TabIndex = 8;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ItiPrpQRCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(551, 446);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItiPrpQRCode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QRコード";
            this.Load += new System.EventHandler(this.ItiPrpQRCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picQRCodePreview)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tmpPanelMain.ResumeLayout(false);
            this.tmpPanelMain.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chk_fix;
        private System.Windows.Forms.CheckBox chk_print;
        private BelneTo.Extension.ToolTipEx toolTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ComboBox cmbLinkTable;
        private System.Windows.Forms.TextBox txtQRCodeText;
        private System.Windows.Forms.PictureBox picQRCodePreview;
        private System.Windows.Forms.ComboBox cmbEccLevel;
        private Itipro.extension.LabelEx labelEx1;
        private Itipro.extension.LabelEx labelEx2;
        private Itipro.extension.LabelEx labelEx3;
        private BelneTo.Extension.PanelEx panel3;
        private System.Windows.Forms.Panel tmpPanelMain;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel9;
        private Itipro.extension.LabelEx tabStyle;
        private System.Windows.Forms.Panel panel5;
        private Itipro.extension.TransButton chkLinkTable;
    }
}
