namespace BelneTo.MainClasses
{
    partial class OCRTemplateView
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.panelMain = new BelneTo.Extension.PanelEx();
            this.lblsavepage = new Itipro.extension.LabelEx();
            this.lblArrow3 = new System.Windows.Forms.Label();
            this.txtRecogResult = new System.Windows.Forms.TextBox();
            this.lblnputImage2 = new Itipro.extension.LabelEx();
            this.lblOpenScan2 = new Itipro.extension.LabelEx();
            this.checkDecode = new Itipro.extension.LabelEx();
            this.lblnputImage1 = new Itipro.extension.LabelEx();
            this.lblOpenScan1 = new Itipro.extension.LabelEx();
            this.comboPreset = new System.Windows.Forms.ComboBox();
            this.comboDocType = new System.Windows.Forms.ComboBox();
            this.lblBackImage3 = new System.Windows.Forms.Label();
            this.lblBackImage2 = new System.Windows.Forms.Label();
            this.lblArrow1 = new System.Windows.Forms.Label();
            this.lblBackImage1 = new System.Windows.Forms.Label();
            this.lblOCRReRecog = new Itipro.extension.LabelEx();
            this.lblOCRItemSelect = new Itipro.extension.LabelEx();
            this.lblOCRClose = new Itipro.extension.LabelEx();
            this.lblOCRMake = new Itipro.extension.LabelEx();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Meiryo UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.Yellow;
            this.labelTitle.Location = new System.Drawing.Point(13, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(397, 30);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "手書き文字認識テンプレート作成モード";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMain.AutoScroll = true;
            this.panelMain.AutoScrollMargin = new System.Drawing.Size(0, 5);
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.lblsavepage);
            this.panelMain.Controls.Add(this.lblArrow3);
            this.panelMain.Controls.Add(this.txtRecogResult);
            this.panelMain.Controls.Add(this.lblnputImage2);
            this.panelMain.Controls.Add(this.lblOpenScan2);
            this.panelMain.Controls.Add(this.checkDecode);
            this.panelMain.Controls.Add(this.lblnputImage1);
            this.panelMain.Controls.Add(this.lblOpenScan1);
            this.panelMain.Controls.Add(this.comboPreset);
            this.panelMain.Controls.Add(this.comboDocType);
            this.panelMain.Controls.Add(this.lblBackImage3);
            this.panelMain.Controls.Add(this.lblBackImage2);
            this.panelMain.Controls.Add(this.lblArrow1);
            this.panelMain.Controls.Add(this.lblBackImage1);
            this.panelMain.Location = new System.Drawing.Point(14, 186);
            this.panelMain.MaximumSize = new System.Drawing.Size(400, 781);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(386, 761);
            this.panelMain.TabIndex = 3;
            // 
            // lblsavepage
            // 
            this.lblsavepage.BackColor = System.Drawing.Color.White;
            this.lblsavepage.Checkable = false;
            this.lblsavepage.Checked = false;
            this.lblsavepage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblsavepage.Image = global::BelneTo.Properties.Resources.ocrtemplateeditsave01;
            this.lblsavepage.ImageDisabled = null;
            this.lblsavepage.ImageDown = null;
            this.lblsavepage.ImageDownChecked = null;
            this.lblsavepage.ImageHover = null;
            this.lblsavepage.ImageHoverChecked = null;
            this.lblsavepage.ImageNormal = global::BelneTo.Properties.Resources.ocrtemplateeditsave01;
            this.lblsavepage.ImageNormalChecked = null;
            this.lblsavepage.Location = new System.Drawing.Point(9, 707);
            this.lblsavepage.Name = "lblsavepage";
            this.lblsavepage.Selectable = false;
            this.lblsavepage.Selected = false;
            this.lblsavepage.Size = new System.Drawing.Size(351, 40);
            this.lblsavepage.TabIndex = 5;
            this.lblsavepage.Click += new System.EventHandler(this.lblsavepage_MouseUp);
            this.lblsavepage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblsavepage_MouseDown);
            this.lblsavepage.MouseEnter += new System.EventHandler(this.lblsavepage_MouseHover);
            this.lblsavepage.MouseLeave += new System.EventHandler(this.lblsavepage_MouseLeave);
            this.lblsavepage.MouseHover += new System.EventHandler(this.lblsavepage_MouseHover);
            // 
            // lblArrow3
            // 
            this.lblArrow3.Image = global::BelneTo.Properties.Resources.ocr_arrow;
            this.lblArrow3.Location = new System.Drawing.Point(142, 670);
            this.lblArrow3.Name = "lblArrow3";
            this.lblArrow3.Size = new System.Drawing.Size(90, 35);
            this.lblArrow3.TabIndex = 4;
            // 
            // txtRecogResult
            // 
            this.txtRecogResult.Enabled = false;
            this.txtRecogResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRecogResult.Location = new System.Drawing.Point(16, 152);
            this.txtRecogResult.Multiline = true;
            this.txtRecogResult.Name = "txtRecogResult";
            this.txtRecogResult.Size = new System.Drawing.Size(331, 78);
            this.txtRecogResult.TabIndex = 3;
            this.txtRecogResult.TextChanged += new System.EventHandler(this.txtRecogResult_TextChanged);
            this.txtRecogResult.GotFocus += new System.EventHandler(this.txtRecogResult_GetFocus);
            // 
            // lblnputImage2
            // 
            this.lblnputImage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.lblnputImage2.Checkable = false;
            this.lblnputImage2.Checked = false;
            this.lblnputImage2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblnputImage2.Image = global::BelneTo.Properties.Resources.ocrtemplateeditfile01;
            this.lblnputImage2.ImageDisabled = null;
            this.lblnputImage2.ImageDown = null;
            this.lblnputImage2.ImageDownChecked = null;
            this.lblnputImage2.ImageHover = null;
            this.lblnputImage2.ImageHoverChecked = null;
            this.lblnputImage2.ImageNormal = global::BelneTo.Properties.Resources.ocrtemplateeditfile01;
            this.lblnputImage2.ImageNormalChecked = null;
            this.lblnputImage2.Location = new System.Drawing.Point(24, 617);
            this.lblnputImage2.Name = "lblnputImage2";
            this.lblnputImage2.Selectable = false;
            this.lblnputImage2.Selected = false;
            this.lblnputImage2.Size = new System.Drawing.Size(152, 42);
            this.lblnputImage2.TabIndex = 1;
            this.lblnputImage2.Click += new System.EventHandler(this.lblnputImage2_MouseUp);
            this.lblnputImage2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblnputImage2_MouseDown);
            this.lblnputImage2.MouseEnter += new System.EventHandler(this.lblnputImage2_MouseHover);
            this.lblnputImage2.MouseLeave += new System.EventHandler(this.lblnputImage2_MouseLeave);
            this.lblnputImage2.MouseHover += new System.EventHandler(this.lblnputImage2_MouseHover);
            // 
            // lblOpenScan2
            // 
            this.lblOpenScan2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.lblOpenScan2.Checkable = false;
            this.lblOpenScan2.Checked = false;
            this.lblOpenScan2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenScan2.Image = global::BelneTo.Properties.Resources.ocrtemplateeditscan02;
            this.lblOpenScan2.ImageDisabled = null;
            this.lblOpenScan2.ImageDown = null;
            this.lblOpenScan2.ImageDownChecked = null;
            this.lblOpenScan2.ImageHover = null;
            this.lblOpenScan2.ImageHoverChecked = null;
            this.lblOpenScan2.ImageNormal = global::BelneTo.Properties.Resources.ocrtemplateeditscan02;
            this.lblOpenScan2.ImageNormalChecked = null;
            this.lblOpenScan2.Location = new System.Drawing.Point(188, 617);
            this.lblOpenScan2.Name = "lblOpenScan2";
            this.lblOpenScan2.Selectable = false;
            this.lblOpenScan2.Selected = false;
            this.lblOpenScan2.Size = new System.Drawing.Size(152, 42);
            this.lblOpenScan2.TabIndex = 1;
            this.lblOpenScan2.Click += new System.EventHandler(this.lblOpenScan2_MouseUp);
            this.lblOpenScan2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOpenScan2_MouseDown);
            this.lblOpenScan2.MouseEnter += new System.EventHandler(this.lblOpenScan2_MouseHover);
            this.lblOpenScan2.MouseLeave += new System.EventHandler(this.lblOpenScan2_MouseLeave);
            this.lblOpenScan2.MouseHover += new System.EventHandler(this.lblOpenScan2_MouseHover);
            // 
            // checkDecode
            // 
            this.checkDecode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.checkDecode.Checkable = true;
            this.checkDecode.Checked = true;
            this.checkDecode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkDecode.Enabled = false;
            this.checkDecode.Image = global::BelneTo.Properties.Resources.check4;
            this.checkDecode.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.checkDecode.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.checkDecode.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.checkDecode.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.checkDecode.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.checkDecode.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.checkDecode.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.checkDecode.Location = new System.Drawing.Point(270, 386);
            this.checkDecode.Name = "checkDecode";
            this.checkDecode.Selectable = false;
            this.checkDecode.Selected = true;
            this.checkDecode.Size = new System.Drawing.Size(69, 29);
            this.checkDecode.TabIndex = 1;
            this.checkDecode.selectionChanged += new System.EventHandler(this.checkDecode_selectionChanged);
            // 
            // lblnputImage1
            // 
            this.lblnputImage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.lblnputImage1.Checkable = false;
            this.lblnputImage1.Checked = false;
            this.lblnputImage1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblnputImage1.Image = global::BelneTo.Properties.Resources.ocrtemplateeditfile01;
            this.lblnputImage1.ImageDisabled = null;
            this.lblnputImage1.ImageDown = null;
            this.lblnputImage1.ImageDownChecked = null;
            this.lblnputImage1.ImageHover = null;
            this.lblnputImage1.ImageHoverChecked = null;
            this.lblnputImage1.ImageNormal = global::BelneTo.Properties.Resources.ocrtemplateeditfile01;
            this.lblnputImage1.ImageNormalChecked = null;
            this.lblnputImage1.Location = new System.Drawing.Point(24, 506);
            this.lblnputImage1.Name = "lblnputImage1";
            this.lblnputImage1.Selectable = false;
            this.lblnputImage1.Selected = false;
            this.lblnputImage1.Size = new System.Drawing.Size(152, 42);
            this.lblnputImage1.TabIndex = 1;
            this.lblnputImage1.Click += new System.EventHandler(this.lblInputImage1_MouseUp);
            this.lblnputImage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblnputImage1_MouseDown);
            this.lblnputImage1.MouseEnter += new System.EventHandler(this.lblnputImage1_MouseHover);
            this.lblnputImage1.MouseLeave += new System.EventHandler(this.lblnputImage1_MouseLeave);
            this.lblnputImage1.MouseHover += new System.EventHandler(this.lblnputImage1_MouseHover);
            // 
            // lblOpenScan1
            // 
            this.lblOpenScan1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.lblOpenScan1.Checkable = false;
            this.lblOpenScan1.Checked = false;
            this.lblOpenScan1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenScan1.Image = global::BelneTo.Properties.Resources.ocrtemplateeditscan02;
            this.lblOpenScan1.ImageDisabled = null;
            this.lblOpenScan1.ImageDown = null;
            this.lblOpenScan1.ImageDownChecked = null;
            this.lblOpenScan1.ImageHover = null;
            this.lblOpenScan1.ImageHoverChecked = null;
            this.lblOpenScan1.ImageNormal = global::BelneTo.Properties.Resources.ocrtemplateeditscan02;
            this.lblOpenScan1.ImageNormalChecked = null;
            this.lblOpenScan1.Location = new System.Drawing.Point(188, 506);
            this.lblOpenScan1.Name = "lblOpenScan1";
            this.lblOpenScan1.Selectable = false;
            this.lblOpenScan1.Selected = false;
            this.lblOpenScan1.Size = new System.Drawing.Size(152, 42);
            this.lblOpenScan1.TabIndex = 1;
            this.lblOpenScan1.Click += new System.EventHandler(this.lblOpenScan1_MouseUp);
            this.lblOpenScan1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOpenScan1_MouseDown);
            this.lblOpenScan1.MouseEnter += new System.EventHandler(this.lblOpenScan1_MouseHover);
            this.lblOpenScan1.MouseLeave += new System.EventHandler(this.lblOpenScan1_MouseLeave);
            this.lblOpenScan1.MouseHover += new System.EventHandler(this.lblOpenScan1_MouseHover);
            // 
            // comboPreset
            // 
            this.comboPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreset.Enabled = false;
            this.comboPreset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPreset.FormattingEnabled = true;
            this.comboPreset.Items.AddRange(new object[] {
            "デフォルト",
            "整数",
            "浮動小数点数",
            "英語",
            "日付",
            "郵便番号",
            "電話番号",
            "姓名（漢字）",
            "姓名（カタカナ）",
            "姓名（ひらがな）",
            "姓のみ（漢字）",
            "姓のみ（カタカナ）",
            "姓のみ（ひらがな）",
            "名のみ（漢字）",
            "名のみ（カタカナ）",
            "名のみ（ひらがな）",
            "都道府県（漢字）",
            "都道府県（カタカナ）",
            "都道府県（ひらがな）",
            "住所（漢字）",
            "住所（カタカナ）",
            "住所（ひらがな）"});
            this.comboPreset.Location = new System.Drawing.Point(115, 355);
            this.comboPreset.Name = "comboPreset";
            this.comboPreset.Size = new System.Drawing.Size(224, 24);
            this.comboPreset.TabIndex = 2;
            this.comboPreset.SelectedIndexChanged += new System.EventHandler(this.comboPreset_SelectedIndexChanged);
            // 
            // comboDocType
            // 
            this.comboDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDocType.Enabled = false;
            this.comboDocType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDocType.FormattingEnabled = true;
            this.comboDocType.Items.AddRange(new object[] {
            "複数行",
            "1 行",
            "単一の文字"});
            this.comboDocType.Location = new System.Drawing.Point(115, 320);
            this.comboDocType.Name = "comboDocType";
            this.comboDocType.Size = new System.Drawing.Size(224, 24);
            this.comboDocType.TabIndex = 2;
            this.comboDocType.SelectedIndexChanged += new System.EventHandler(this.comboDocType_SelectedIndexChanged);
            // 
            // lblBackImage3
            // 
            this.lblBackImage3.Image = global::BelneTo.Properties.Resources.ocrtemplateview_L_3;
            this.lblBackImage3.Location = new System.Drawing.Point(7, 578);
            this.lblBackImage3.Name = "lblBackImage3";
            this.lblBackImage3.Size = new System.Drawing.Size(353, 92);
            this.lblBackImage3.TabIndex = 1;
            // 
            // lblBackImage2
            // 
            this.lblBackImage2.Image = global::BelneTo.Properties.Resources.ocrtemplateview_L_2;
            this.lblBackImage2.Location = new System.Drawing.Point(6, 467);
            this.lblBackImage2.Name = "lblBackImage2";
            this.lblBackImage2.Size = new System.Drawing.Size(353, 92);
            this.lblBackImage2.TabIndex = 1;
            // 
            // lblArrow1
            // 
            this.lblArrow1.Image = global::BelneTo.Properties.Resources.ocr_arrow;
            this.lblArrow1.Location = new System.Drawing.Point(142, 432);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(90, 35);
            this.lblArrow1.TabIndex = 1;
            // 
            // lblBackImage1
            // 
            this.lblBackImage1.Image = global::BelneTo.Properties.Resources.ocrtemplateview_L_1;
            this.lblBackImage1.Location = new System.Drawing.Point(6, 1);
            this.lblBackImage1.Name = "lblBackImage1";
            this.lblBackImage1.Size = new System.Drawing.Size(353, 432);
            this.lblBackImage1.TabIndex = 0;
            // 
            // lblOCRReRecog
            // 
            this.lblOCRReRecog.BackColor = System.Drawing.Color.Transparent;
            this.lblOCRReRecog.Checkable = false;
            this.lblOCRReRecog.Checked = false;
            this.lblOCRReRecog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOCRReRecog.Image = global::BelneTo.Properties.Resources.OCRReMake1;
            this.lblOCRReRecog.ImageDisabled = null;
            this.lblOCRReRecog.ImageDown = global::BelneTo.Properties.Resources.OCRReMake3;
            this.lblOCRReRecog.ImageDownChecked = null;
            this.lblOCRReRecog.ImageHover = global::BelneTo.Properties.Resources.OCRReMake2;
            this.lblOCRReRecog.ImageHoverChecked = null;
            this.lblOCRReRecog.ImageNormal = global::BelneTo.Properties.Resources.OCRReMake1;
            this.lblOCRReRecog.ImageNormalChecked = null;
            this.lblOCRReRecog.Location = new System.Drawing.Point(314, 85);
            this.lblOCRReRecog.Name = "lblOCRReRecog";
            this.lblOCRReRecog.Selectable = false;
            this.lblOCRReRecog.Selected = false;
            this.lblOCRReRecog.Size = new System.Drawing.Size(90, 90);
            this.lblOCRReRecog.TabIndex = 1;
            this.lblOCRReRecog.Click += new System.EventHandler(this.lblOCRReRecog_Click);
            this.lblOCRReRecog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOCRReRecog_MouseUp);
            // 
            // lblOCRItemSelect
            // 
            this.lblOCRItemSelect.BackColor = System.Drawing.Color.Transparent;
            this.lblOCRItemSelect.Checkable = true;
            this.lblOCRItemSelect.Checked = false;
            this.lblOCRItemSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOCRItemSelect.Image = global::BelneTo.Properties.Resources.OCRItemsSelect1;
            this.lblOCRItemSelect.ImageDisabled = null;
            this.lblOCRItemSelect.ImageDown = global::BelneTo.Properties.Resources.OCRItemsSelect2;
            this.lblOCRItemSelect.ImageDownChecked = null;
            this.lblOCRItemSelect.ImageHover = global::BelneTo.Properties.Resources.OCRItemsSelect3;
            this.lblOCRItemSelect.ImageHoverChecked = null;
            this.lblOCRItemSelect.ImageNormal = global::BelneTo.Properties.Resources.OCRItemsSelect1;
            this.lblOCRItemSelect.ImageNormalChecked = null;
            this.lblOCRItemSelect.Location = new System.Drawing.Point(213, 85);
            this.lblOCRItemSelect.Name = "lblOCRItemSelect";
            this.lblOCRItemSelect.Selectable = false;
            this.lblOCRItemSelect.Selected = false;
            this.lblOCRItemSelect.Size = new System.Drawing.Size(90, 90);
            this.lblOCRItemSelect.TabIndex = 1;
            this.lblOCRItemSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOCRItemSelect_MouseDown);
            this.lblOCRItemSelect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOCRItemSelect_MouseUp);
            // 
            // lblOCRClose
            // 
            this.lblOCRClose.BackColor = System.Drawing.Color.Transparent;
            this.lblOCRClose.Checkable = false;
            this.lblOCRClose.Checked = false;
            this.lblOCRClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOCRClose.Image = global::BelneTo.Properties.Resources.OCROff1;
            this.lblOCRClose.ImageDisabled = null;
            this.lblOCRClose.ImageDown = null;
            this.lblOCRClose.ImageDownChecked = null;
            this.lblOCRClose.ImageHover = null;
            this.lblOCRClose.ImageHoverChecked = null;
            this.lblOCRClose.ImageNormal = global::BelneTo.Properties.Resources.OCROff1;
            this.lblOCRClose.ImageNormalChecked = null;
            this.lblOCRClose.Location = new System.Drawing.Point(11, 85);
            this.lblOCRClose.Name = "lblOCRClose";
            this.lblOCRClose.Selectable = false;
            this.lblOCRClose.Selected = false;
            this.lblOCRClose.Size = new System.Drawing.Size(90, 90);
            this.lblOCRClose.TabIndex = 1;
            this.lblOCRClose.Click += new System.EventHandler(this.lblOCRClose_Click);
            this.lblOCRClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOCRClose_MouseDown);
            this.lblOCRClose.MouseEnter += new System.EventHandler(this.lblOCRClose_MouseHover);
            this.lblOCRClose.MouseLeave += new System.EventHandler(this.lblOCRClose_MouseLeave);
            this.lblOCRClose.MouseHover += new System.EventHandler(this.lblOCRClose_MouseHover);
            // 
            // lblOCRMake
            // 
            this.lblOCRMake.BackColor = System.Drawing.Color.Transparent;
            this.lblOCRMake.Checkable = true;
            this.lblOCRMake.Checked = false;
            this.lblOCRMake.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOCRMake.Image = global::BelneTo.Properties.Resources.OCRItemMake1;
            this.lblOCRMake.ImageDisabled = null;
            this.lblOCRMake.ImageDown = global::BelneTo.Properties.Resources.OCRItemMake2;
            this.lblOCRMake.ImageDownChecked = null;
            this.lblOCRMake.ImageHover = global::BelneTo.Properties.Resources.OCRItemMake3;
            this.lblOCRMake.ImageHoverChecked = null;
            this.lblOCRMake.ImageNormal = global::BelneTo.Properties.Resources.OCRItemMake1;
            this.lblOCRMake.ImageNormalChecked = null;
            this.lblOCRMake.Location = new System.Drawing.Point(112, 85);
            this.lblOCRMake.Name = "lblOCRMake";
            this.lblOCRMake.Selectable = false;
            this.lblOCRMake.Selected = false;
            this.lblOCRMake.Size = new System.Drawing.Size(90, 90);
            this.lblOCRMake.TabIndex = 1;
            this.lblOCRMake.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOCRMake_MouseDown);
            this.lblOCRMake.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOCRMake_MouseUp);
            // 
            // OCRTemplateView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.lblOCRReRecog);
            this.Controls.Add(this.lblOCRItemSelect);
            this.Controls.Add(this.lblOCRClose);
            this.Controls.Add(this.lblOCRMake);
            this.Controls.Add(this.labelTitle);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OCRTemplateView";
            this.Size = new System.Drawing.Size(414, 970);
            this.Load += new System.EventHandler(this.OCRTemplateView_Load);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.OCRTemplateView_ControlRemoved);
            this.Disposed += new System.EventHandler(this.OCRTemplateView_Dispoesed);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
