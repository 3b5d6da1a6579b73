namespace BelneTo.PropSheet
{
    partial class ItiPrpBarCode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiPrpBarCode));
            this.chk_print = new System.Windows.Forms.CheckBox();
            this.chk_fix = new System.Windows.Forms.CheckBox();
            this.cmbBarLinkTable = new System.Windows.Forms.ComboBox();
            this.txtBarCodeText = new System.Windows.Forms.TextBox();
            this.cmbBarcodeSelect = new System.Windows.Forms.ComboBox();
            this.labelEx1 = new Itipro.extension.LabelEx();
            this.labelEx2 = new Itipro.extension.LabelEx();
            this.labelEx3 = new Itipro.extension.LabelEx();
            this.toolTip = new BelneTo.Extension.ToolTipEx(this.components);
            this.chkBarLinkTable = new Itipro.extension.TransButton();
            this.labelFontColor = new System.Windows.Forms.Label();
            this.trans_showtext = new Itipro.extension.TransButton();
            this.checkBoxBarcodeFontSizeAuto = new Itipro.extension.TransButton();
            this.cmbBarcodeFontSize = new System.Windows.Forms.ComboBox();
            this.cmbBarcodeFontName = new System.Windows.Forms.ComboBox();
            this.cmb_checkDigit = new System.Windows.Forms.ComboBox();
            this.trans_checkdigit = new Itipro.extension.TransButton();
            this.pos_sp = new Itipro.extension.TransButton();
            this.pos_bt = new Itipro.extension.TransButton();
            this.pos_tp = new Itipro.extension.TransButton();
            this.transButton_100Percent = new Itipro.extension.TransButton();
            this.btnBarcodeFontSizeDecrease = new Itipro.extension.TransButton();
            this.btnBarcodeFontSizeIncrease = new Itipro.extension.TransButton();
            this.spin_distance = new BelneTo.Extension.NumericUpDownEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new BelneTo.Extension.PanelEx();
            this.tmpPanelMain = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.cmb_endCharacter = new System.Windows.Forms.ComboBox();
            this.cmb_startCharacter = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.numericUpDown_ratio = new BelneTo.Extension.NumericUpDownEx();
            this.numericUpDown_TextSpace = new BelneTo.Extension.NumericUpDownEx();
            this.numericUpDown_Narrow = new BelneTo.Extension.NumericUpDownEx();
            this.numericUpDown_barHeight = new BelneTo.Extension.NumericUpDownEx();
            this.panel6 = new System.Windows.Forms.Panel();
            this.numericUpDown_ratioPercent = new BelneTo.Extension.NumericUpDownEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.Btn_Color_Bar = new Itipro.extension.TransButton();
            this.labelEx12 = new Itipro.extension.LabelEx();
            this.labelEx6 = new Itipro.extension.LabelEx();
            this.labelEx5 = new Itipro.extension.LabelEx();
            this.labelEx4 = new Itipro.extension.LabelEx();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tabStyle = new Itipro.extension.LabelEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.spin_distance)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tmpPanelMain.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel17.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ratio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TextSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Narrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_barHeight)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ratioPercent)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel13.SuspendLayout();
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
            // cmbBarLinkTable
            // 
            this.cmbBarLinkTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBarLinkTable.Enabled = false;
            this.cmbBarLinkTable.FormattingEnabled = true;
            this.cmbBarLinkTable.Location = new System.Drawing.Point(188, 588);
            this.cmbBarLinkTable.Name = "cmbBarLinkTable";
            this.cmbBarLinkTable.Size = new System.Drawing.Size(167, 21);
            this.cmbBarLinkTable.TabIndex = 6;
            this.cmbBarLinkTable.SelectedIndexChanged += new System.EventHandler(this.cmbBarLinkTable_SelectedIndexChanged);
            // 
            // txtBarCodeText
            // 
            this.txtBarCodeText.Location = new System.Drawing.Point(123, 56);
            this.txtBarCodeText.Name = "txtBarCodeText";
            this.txtBarCodeText.Size = new System.Drawing.Size(226, 20);
            this.txtBarCodeText.TabIndex = 1;
            this.txtBarCodeText.TextChanged += new System.EventHandler(this.txtBarCodeText_TextChanged);
            this.txtBarCodeText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarCodeText_KeyDown);
            this.txtBarCodeText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBarCodeText_KeyUp);
            this.txtBarCodeText.Leave += new System.EventHandler(this.txtBarCodeText_Leave);
            // 
            // cmbBarcodeSelect
            // 
            this.cmbBarcodeSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBarcodeSelect.FormattingEnabled = true;
            this.cmbBarcodeSelect.Items.AddRange(new object[] {
            "JAN13",
            "NW-7",
            "CODE39",
            "CODE128"});
            this.cmbBarcodeSelect.Location = new System.Drawing.Point(123, 17);
            this.cmbBarcodeSelect.Name = "cmbBarcodeSelect";
            this.cmbBarcodeSelect.Size = new System.Drawing.Size(168, 21);
            this.cmbBarcodeSelect.TabIndex = 3;
            this.cmbBarcodeSelect.SelectedIndexChanged += new System.EventHandler(this.cmbBarcodeSelect_SelectedIndexChanged);
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Checkable = false;
            this.labelEx1.Checked = false;
            this.labelEx1.Image = global::BelneTo.Properties.Resources.Bar_Base_2_353x126_02;
            this.labelEx1.ImageDisabled = global::BelneTo.Properties.Resources.Bar_Base_2_353x126_02;
            this.labelEx1.ImageDown = global::BelneTo.Properties.Resources.Bar_Base_2_353x126_01;
            this.labelEx1.ImageDownChecked = global::BelneTo.Properties.Resources.Bar_Base_2_353x126_01;
            this.labelEx1.ImageHover = global::BelneTo.Properties.Resources.Bar_Base_2_353x126_01;
            this.labelEx1.ImageHoverChecked = global::BelneTo.Properties.Resources.Bar_Base_2_353x126_01;
            this.labelEx1.ImageNormal = global::BelneTo.Properties.Resources.Bar_Base_2_353x126_02;
            this.labelEx1.ImageNormalChecked = global::BelneTo.Properties.Resources.Bar_Base_2_353x126_02;
            this.labelEx1.Location = new System.Drawing.Point(10, 49);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Selectable = false;
            this.labelEx1.Selected = false;
            this.labelEx1.Size = new System.Drawing.Size(353, 128);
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
            this.labelEx2.Location = new System.Drawing.Point(10, 550);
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
            this.labelEx3.Image = global::BelneTo.Properties.Resources.Bar_Base_1_353x34_02;
            this.labelEx3.ImageDisabled = global::BelneTo.Properties.Resources.Bar_Base_1_353x34_02;
            this.labelEx3.ImageDown = global::BelneTo.Properties.Resources.Bar_Base_1_353x34_01;
            this.labelEx3.ImageDownChecked = global::BelneTo.Properties.Resources.Bar_Base_1_353x34_01;
            this.labelEx3.ImageHover = global::BelneTo.Properties.Resources.Bar_Base_1_353x34_01;
            this.labelEx3.ImageHoverChecked = global::BelneTo.Properties.Resources.Bar_Base_1_353x34_01;
            this.labelEx3.ImageNormal = global::BelneTo.Properties.Resources.Bar_Base_1_353x34_02;
            this.labelEx3.ImageNormalChecked = global::BelneTo.Properties.Resources.Bar_Base_1_353x34_02;
            this.labelEx3.Location = new System.Drawing.Point(10, 10);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Selectable = false;
            this.labelEx3.Selected = false;
            this.labelEx3.Size = new System.Drawing.Size(353, 34);
            this.labelEx3.TabIndex = 9;
            // 
            // chkBarLinkTable
            // 
            this.chkBarLinkTable.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkBarLinkTable.BackColor = System.Drawing.Color.Transparent;
            this.chkBarLinkTable.Checkable = true;
            this.chkBarLinkTable.Checked = false;
            this.chkBarLinkTable.Image = global::BelneTo.Properties.Resources.check1;
            this.chkBarLinkTable.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chkBarLinkTable.ImageDisabledSelected = null;
            this.chkBarLinkTable.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chkBarLinkTable.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chkBarLinkTable.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chkBarLinkTable.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chkBarLinkTable.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chkBarLinkTable.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chkBarLinkTable.Location = new System.Drawing.Point(5, 2);
            this.chkBarLinkTable.Name = "chkBarLinkTable";
            this.chkBarLinkTable.Selectable = true;
            this.chkBarLinkTable.Selected = false;
            this.chkBarLinkTable.Size = new System.Drawing.Size(68, 25);
            this.chkBarLinkTable.TabIndex = 46;
            this.toolTip.SetToolTip(this.chkBarLinkTable, "表データの列を関連付けます");
            this.chkBarLinkTable.UseVisualStyleBackColor = false;
            this.chkBarLinkTable.selectionChanged += new System.EventHandler(this.barLinkTable_selectionChanged);
            // 
            // labelFontColor
            // 
            this.labelFontColor.BackColor = System.Drawing.SystemColors.ControlText;
            this.labelFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelFontColor.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelFontColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelFontColor.Location = new System.Drawing.Point(122, 639);
            this.labelFontColor.Name = "labelFontColor";
            this.labelFontColor.Size = new System.Drawing.Size(47, 24);
            this.labelFontColor.TabIndex = 67;
            this.labelFontColor.Text = "                                     ";
            this.toolTip.SetToolTip(this.labelFontColor, "フォントの色");
            // 
            // trans_showtext
            // 
            this.trans_showtext.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.trans_showtext.BackColor = System.Drawing.Color.Transparent;
            this.trans_showtext.Checkable = true;
            this.trans_showtext.Checked = true;
            this.trans_showtext.Image = global::BelneTo.Properties.Resources.check1;
            this.trans_showtext.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.trans_showtext.ImageDisabledSelected = null;
            this.trans_showtext.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.trans_showtext.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.trans_showtext.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.trans_showtext.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.trans_showtext.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.trans_showtext.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.trans_showtext.Location = new System.Drawing.Point(5, 2);
            this.trans_showtext.Name = "trans_showtext";
            this.trans_showtext.Selectable = true;
            this.trans_showtext.Selected = true;
            this.trans_showtext.Size = new System.Drawing.Size(68, 25);
            this.trans_showtext.TabIndex = 46;
            this.toolTip.SetToolTip(this.trans_showtext, "文字列印刷の ON/OFF を指定します。");
            this.trans_showtext.UseVisualStyleBackColor = false;
            this.trans_showtext.selectionChanged += new System.EventHandler(this.trans_showtext_selectionChanged);
            // 
            // checkBoxBarcodeFontSizeAuto
            // 
            this.checkBoxBarcodeFontSizeAuto.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.checkBoxBarcodeFontSizeAuto.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxBarcodeFontSizeAuto.Checkable = true;
            this.checkBoxBarcodeFontSizeAuto.Checked = true;
            this.checkBoxBarcodeFontSizeAuto.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxBarcodeFontSizeAuto.Image")));
            this.checkBoxBarcodeFontSizeAuto.ImageDisabled = null;
            this.checkBoxBarcodeFontSizeAuto.ImageDisabledSelected = null;
            this.checkBoxBarcodeFontSizeAuto.ImageDown = ((System.Drawing.Image)(resources.GetObject("checkBoxBarcodeFontSizeAuto.ImageDown")));
            this.checkBoxBarcodeFontSizeAuto.ImageDownChecked = null;
            this.checkBoxBarcodeFontSizeAuto.ImageHover = ((System.Drawing.Image)(resources.GetObject("checkBoxBarcodeFontSizeAuto.ImageHover")));
            this.checkBoxBarcodeFontSizeAuto.ImageHoverChecked = null;
            this.checkBoxBarcodeFontSizeAuto.ImageNormal = ((System.Drawing.Image)(resources.GetObject("checkBoxBarcodeFontSizeAuto.ImageNormal")));
            this.checkBoxBarcodeFontSizeAuto.ImageNormalChecked = null;
            this.checkBoxBarcodeFontSizeAuto.Location = new System.Drawing.Point(72, 2);
            this.checkBoxBarcodeFontSizeAuto.Name = "checkBoxBarcodeFontSizeAuto";
            this.checkBoxBarcodeFontSizeAuto.Selectable = false;
            this.checkBoxBarcodeFontSizeAuto.Selected = true;
            this.checkBoxBarcodeFontSizeAuto.Size = new System.Drawing.Size(72, 29);
            this.checkBoxBarcodeFontSizeAuto.TabIndex = 2;
            this.toolTip.SetToolTip(this.checkBoxBarcodeFontSizeAuto, "フォントサイズをオブジェクトに合わせます");
            this.checkBoxBarcodeFontSizeAuto.UseVisualStyleBackColor = false;
            this.checkBoxBarcodeFontSizeAuto.selectionChanged += new System.EventHandler(this.checkBoxBarcodeFontSizeAuto_selectionChanged);
            // 
            // cmbBarcodeFontSize
            // 
            this.cmbBarcodeFontSize.Enabled = false;
            this.cmbBarcodeFontSize.FormattingEnabled = true;
            this.cmbBarcodeFontSize.Location = new System.Drawing.Point(123, 352);
            this.cmbBarcodeFontSize.Name = "cmbBarcodeFontSize";
            this.cmbBarcodeFontSize.Size = new System.Drawing.Size(61, 21);
            this.cmbBarcodeFontSize.TabIndex = 71;
            this.toolTip.SetToolTip(this.cmbBarcodeFontSize, "フォントサイズ");
            this.cmbBarcodeFontSize.SelectedIndexChanged += new System.EventHandler(this.cmbBarcodeFontSize_SelectedIndexChanged);
            this.cmbBarcodeFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBarcodeFontSize_KeyDown);
            // 
            // cmbBarcodeFontName
            // 
            this.cmbBarcodeFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBarcodeFontName.FormattingEnabled = true;
            this.cmbBarcodeFontName.Location = new System.Drawing.Point(123, 321);
            this.cmbBarcodeFontName.Name = "cmbBarcodeFontName";
            this.cmbBarcodeFontName.Size = new System.Drawing.Size(183, 21);
            this.cmbBarcodeFontName.TabIndex = 78;
            this.toolTip.SetToolTip(this.cmbBarcodeFontName, "フォント");
            this.cmbBarcodeFontName.SelectedIndexChanged += new System.EventHandler(this.cmbBarcodeFontName_SelectedIndexChanged);
            this.cmbBarcodeFontName.GotFocus += new System.EventHandler(this.cmbBarcodeFontName_GotFocus);
            this.cmbBarcodeFontName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBarcodeFontName_KeyDown);
            this.cmbBarcodeFontName.LostFocus += new System.EventHandler(this.cmbBarcodeFontName_LostFocus);
            // 
            // cmb_checkDigit
            // 
            this.cmb_checkDigit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_checkDigit.FormattingEnabled = true;
            this.cmb_checkDigit.Items.AddRange(new object[] {
            "なし",
            "モジュラス 10 ウェイト 3",
            "モジュラス 16"});
            this.cmb_checkDigit.Location = new System.Drawing.Point(170, 190);
            this.cmb_checkDigit.Name = "cmb_checkDigit";
            this.cmb_checkDigit.Size = new System.Drawing.Size(183, 21);
            this.cmb_checkDigit.TabIndex = 79;
            this.toolTip.SetToolTip(this.cmb_checkDigit, "検査数字の種類を指定します。");
            this.cmb_checkDigit.SelectedIndexChanged += new System.EventHandler(this.cmb_checkDigit_SelectedIndexChanged);
            // 
            // trans_checkdigit
            // 
            this.trans_checkdigit.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.trans_checkdigit.BackColor = System.Drawing.Color.Transparent;
            this.trans_checkdigit.Checkable = true;
            this.trans_checkdigit.Checked = true;
            this.trans_checkdigit.Image = global::BelneTo.Properties.Resources.check1;
            this.trans_checkdigit.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.trans_checkdigit.ImageDisabledSelected = null;
            this.trans_checkdigit.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.trans_checkdigit.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.trans_checkdigit.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.trans_checkdigit.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.trans_checkdigit.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.trans_checkdigit.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.trans_checkdigit.Location = new System.Drawing.Point(5, 2);
            this.trans_checkdigit.Name = "trans_checkdigit";
            this.trans_checkdigit.Selectable = true;
            this.trans_checkdigit.Selected = true;
            this.trans_checkdigit.Size = new System.Drawing.Size(68, 25);
            this.trans_checkdigit.TabIndex = 46;
            this.toolTip.SetToolTip(this.trans_checkdigit, "キャラクターを印刷する");
            this.trans_checkdigit.UseVisualStyleBackColor = false;
            this.trans_checkdigit.selectionChanged += new System.EventHandler(this.trans_checkdigit_selectionChanged);
            // 
            // pos_sp
            // 
            this.pos_sp.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.pos_sp.BackColor = System.Drawing.Color.Transparent;
            this.pos_sp.Checkable = true;
            this.pos_sp.Checked = true;
            this.pos_sp.Image = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_17_1;
            this.pos_sp.ImageDisabled = null;
            this.pos_sp.ImageDisabledSelected = null;
            this.pos_sp.ImageDown = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_17_3;
            this.pos_sp.ImageDownChecked = null;
            this.pos_sp.ImageHover = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_17_2;
            this.pos_sp.ImageHoverChecked = null;
            this.pos_sp.ImageNormal = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_17_1;
            this.pos_sp.ImageNormalChecked = null;
            this.pos_sp.Location = new System.Drawing.Point(2, 3);
            this.pos_sp.Name = "pos_sp";
            this.pos_sp.Selectable = true;
            this.pos_sp.Selected = true;
            this.pos_sp.Size = new System.Drawing.Size(29, 28);
            this.pos_sp.TabIndex = 0;
            this.toolTip.SetToolTip(this.pos_sp, "区切って表示 ");
            this.pos_sp.UseVisualStyleBackColor = false;
            this.pos_sp.Click += new System.EventHandler(this.pos_sp_Click);
            // 
            // pos_bt
            // 
            this.pos_bt.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.pos_bt.BackColor = System.Drawing.Color.Transparent;
            this.pos_bt.Checkable = true;
            this.pos_bt.Checked = false;
            this.pos_bt.Image = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_16_1;
            this.pos_bt.ImageDisabled = null;
            this.pos_bt.ImageDisabledSelected = null;
            this.pos_bt.ImageDown = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_16_3;
            this.pos_bt.ImageDownChecked = null;
            this.pos_bt.ImageHover = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_16_2;
            this.pos_bt.ImageHoverChecked = null;
            this.pos_bt.ImageNormal = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_16_1;
            this.pos_bt.ImageNormalChecked = null;
            this.pos_bt.Location = new System.Drawing.Point(2, 3);
            this.pos_bt.Name = "pos_bt";
            this.pos_bt.Selectable = true;
            this.pos_bt.Selected = false;
            this.pos_bt.Size = new System.Drawing.Size(29, 28);
            this.pos_bt.TabIndex = 0;
            this.toolTip.SetToolTip(this.pos_bt, "下に表示 ");
            this.pos_bt.UseVisualStyleBackColor = false;
            this.pos_bt.Click += new System.EventHandler(this.pos_bt_Click);
            // 
            // pos_tp
            // 
            this.pos_tp.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.pos_tp.BackColor = System.Drawing.Color.Transparent;
            this.pos_tp.Checkable = true;
            this.pos_tp.Checked = false;
            this.pos_tp.Image = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_15_1;
            this.pos_tp.ImageDisabled = null;
            this.pos_tp.ImageDisabledSelected = null;
            this.pos_tp.ImageDown = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_15_3;
            this.pos_tp.ImageDownChecked = null;
            this.pos_tp.ImageHover = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_15_2;
            this.pos_tp.ImageHoverChecked = null;
            this.pos_tp.ImageNormal = global::BelneTo.Properties.Resources._02_01_01_Btn_Other_15_1;
            this.pos_tp.ImageNormalChecked = null;
            this.pos_tp.Location = new System.Drawing.Point(2, 3);
            this.pos_tp.Name = "pos_tp";
            this.pos_tp.Selectable = true;
            this.pos_tp.Selected = false;
            this.pos_tp.Size = new System.Drawing.Size(29, 28);
            this.pos_tp.TabIndex = 0;
            this.toolTip.SetToolTip(this.pos_tp, "上に表示");
            this.pos_tp.UseVisualStyleBackColor = false;
            this.pos_tp.Click += new System.EventHandler(this.pos_tp_Click);
            // 
            // transButton_100Percent
            // 
            this.transButton_100Percent.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.transButton_100Percent.BackColor = System.Drawing.Color.Transparent;
            this.transButton_100Percent.Checkable = false;
            this.transButton_100Percent.Checked = false;
            this.transButton_100Percent.Image = global::BelneTo.Properties.Resources._02_01_01_Btn_100Percent_1;
            this.transButton_100Percent.ImageDisabled = null;
            this.transButton_100Percent.ImageDisabledSelected = null;
            this.transButton_100Percent.ImageDown = global::BelneTo.Properties.Resources._02_01_01_Btn_100Percent_3;
            this.transButton_100Percent.ImageDownChecked = null;
            this.transButton_100Percent.ImageHover = global::BelneTo.Properties.Resources._02_01_01_Btn_100Percent_2;
            this.transButton_100Percent.ImageHoverChecked = null;
            this.transButton_100Percent.ImageNormal = global::BelneTo.Properties.Resources._02_01_01_Btn_100Percent_1;
            this.transButton_100Percent.ImageNormalChecked = null;
            this.transButton_100Percent.Location = new System.Drawing.Point(3, 1);
            this.transButton_100Percent.Name = "transButton_100Percent";
            this.transButton_100Percent.Selectable = false;
            this.transButton_100Percent.Selected = false;
            this.transButton_100Percent.Size = new System.Drawing.Size(72, 29);
            this.transButton_100Percent.TabIndex = 86;
            this.toolTip.SetToolTip(this.transButton_100Percent, "フォントサイズをオブジェクトに合わせます");
            this.transButton_100Percent.UseVisualStyleBackColor = false;
            this.transButton_100Percent.Click += new System.EventHandler(this.transButton_100Percent_Click);
            // 
            // btnBarcodeFontSizeDecrease
            // 
            this.btnBarcodeFontSizeDecrease.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnBarcodeFontSizeDecrease.BackColor = System.Drawing.Color.Transparent;
            this.btnBarcodeFontSizeDecrease.Checkable = false;
            this.btnBarcodeFontSizeDecrease.Checked = false;
            this.btnBarcodeFontSizeDecrease.Enabled = false;
            this.btnBarcodeFontSizeDecrease.Image = ((System.Drawing.Image)(resources.GetObject("btnBarcodeFontSizeDecrease.Image")));
            this.btnBarcodeFontSizeDecrease.ImageDisabled = null;
            this.btnBarcodeFontSizeDecrease.ImageDisabledSelected = null;
            this.btnBarcodeFontSizeDecrease.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnBarcodeFontSizeDecrease.ImageDown")));
            this.btnBarcodeFontSizeDecrease.ImageDownChecked = null;
            this.btnBarcodeFontSizeDecrease.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBarcodeFontSizeDecrease.ImageHover")));
            this.btnBarcodeFontSizeDecrease.ImageHoverChecked = null;
            this.btnBarcodeFontSizeDecrease.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBarcodeFontSizeDecrease.ImageNormal")));
            this.btnBarcodeFontSizeDecrease.ImageNormalChecked = null;
            this.btnBarcodeFontSizeDecrease.Location = new System.Drawing.Point(9, 2);
            this.btnBarcodeFontSizeDecrease.Name = "btnBarcodeFontSizeDecrease";
            this.btnBarcodeFontSizeDecrease.Selectable = false;
            this.btnBarcodeFontSizeDecrease.Selected = false;
            this.btnBarcodeFontSizeDecrease.Size = new System.Drawing.Size(29, 29);
            this.btnBarcodeFontSizeDecrease.TabIndex = 0;
            this.toolTip.SetToolTip(this.btnBarcodeFontSizeDecrease, "フォントサイズを小さくします");
            this.btnBarcodeFontSizeDecrease.UseVisualStyleBackColor = false;
            this.btnBarcodeFontSizeDecrease.Click += new System.EventHandler(this.btnBarcodeFontSizeDecrease_Click);
            // 
            // btnBarcodeFontSizeIncrease
            // 
            this.btnBarcodeFontSizeIncrease.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnBarcodeFontSizeIncrease.BackColor = System.Drawing.Color.Transparent;
            this.btnBarcodeFontSizeIncrease.Checkable = false;
            this.btnBarcodeFontSizeIncrease.Checked = false;
            this.btnBarcodeFontSizeIncrease.Enabled = false;
            this.btnBarcodeFontSizeIncrease.Image = ((System.Drawing.Image)(resources.GetObject("btnBarcodeFontSizeIncrease.Image")));
            this.btnBarcodeFontSizeIncrease.ImageDisabled = null;
            this.btnBarcodeFontSizeIncrease.ImageDisabledSelected = null;
            this.btnBarcodeFontSizeIncrease.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnBarcodeFontSizeIncrease.ImageDown")));
            this.btnBarcodeFontSizeIncrease.ImageDownChecked = null;
            this.btnBarcodeFontSizeIncrease.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBarcodeFontSizeIncrease.ImageHover")));
            this.btnBarcodeFontSizeIncrease.ImageHoverChecked = null;
            this.btnBarcodeFontSizeIncrease.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBarcodeFontSizeIncrease.ImageNormal")));
            this.btnBarcodeFontSizeIncrease.ImageNormalChecked = null;
            this.btnBarcodeFontSizeIncrease.Location = new System.Drawing.Point(38, 2);
            this.btnBarcodeFontSizeIncrease.Name = "btnBarcodeFontSizeIncrease";
            this.btnBarcodeFontSizeIncrease.Selectable = false;
            this.btnBarcodeFontSizeIncrease.Selected = false;
            this.btnBarcodeFontSizeIncrease.Size = new System.Drawing.Size(29, 29);
            this.btnBarcodeFontSizeIncrease.TabIndex = 1;
            this.toolTip.SetToolTip(this.btnBarcodeFontSizeIncrease, "フォントサイズを大きくします");
            this.btnBarcodeFontSizeIncrease.UseVisualStyleBackColor = false;
            this.btnBarcodeFontSizeIncrease.Click += new System.EventHandler(this.btnBarcodeFontSizeIncrease_Click);
            // 
            // spin_distance
            // 
            this.spin_distance.DecimalPlaces = 1;
            this.spin_distance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.spin_distance.Location = new System.Drawing.Point(262, 145);
            this.spin_distance.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spin_distance.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_distance.Name = "spin_distance";
            this.spin_distance.Size = new System.Drawing.Size(54, 20);
            this.spin_distance.TabIndex = 77;
            this.spin_distance.Text = "0";
            this.toolTip.SetToolTip(this.spin_distance, "バーと文字列の間隔");
            this.spin_distance.UnitString = "px";
            this.spin_distance.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spin_distance.ValueChanged += new System.EventHandler(this.spin_distance_ValueChanged);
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
            this.panel1.Size = new System.Drawing.Size(551, 670);
            this.panel1.TabIndex = 5;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.tmpPanelMain);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(10, 33);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(531, 637);
            this.panel3.TabIndex = 24;
            // 
            // tmpPanelMain
            // 
            this.tmpPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tmpPanelMain.BackColor = System.Drawing.Color.White;
            this.tmpPanelMain.Controls.Add(this.panel4);
            this.tmpPanelMain.Controls.Add(this.panel18);
            this.tmpPanelMain.Controls.Add(this.panel17);
            this.tmpPanelMain.Controls.Add(this.panel16);
            this.tmpPanelMain.Controls.Add(this.cmb_endCharacter);
            this.tmpPanelMain.Controls.Add(this.cmb_startCharacter);
            this.tmpPanelMain.Controls.Add(this.panel7);
            this.tmpPanelMain.Controls.Add(this.cmb_checkDigit);
            this.tmpPanelMain.Controls.Add(this.cmbBarcodeFontName);
            this.tmpPanelMain.Controls.Add(this.spin_distance);
            this.tmpPanelMain.Controls.Add(this.numericUpDown_ratio);
            this.tmpPanelMain.Controls.Add(this.numericUpDown_TextSpace);
            this.tmpPanelMain.Controls.Add(this.numericUpDown_Narrow);
            this.tmpPanelMain.Controls.Add(this.numericUpDown_barHeight);
            this.tmpPanelMain.Controls.Add(this.panel6);
            this.tmpPanelMain.Controls.Add(this.numericUpDown_ratioPercent);
            this.tmpPanelMain.Controls.Add(this.cmbBarcodeFontSize);
            this.tmpPanelMain.Controls.Add(this.panel2);
            this.tmpPanelMain.Controls.Add(this.panel13);
            this.tmpPanelMain.Controls.Add(this.labelFontColor);
            this.tmpPanelMain.Controls.Add(this.labelEx12);
            this.tmpPanelMain.Controls.Add(this.labelEx6);
            this.tmpPanelMain.Controls.Add(this.labelEx5);
            this.tmpPanelMain.Controls.Add(this.labelEx4);
            this.tmpPanelMain.Controls.Add(this.panel5);
            this.tmpPanelMain.Controls.Add(this.cmbBarLinkTable);
            this.tmpPanelMain.Controls.Add(this.txtBarCodeText);
            this.tmpPanelMain.Controls.Add(this.cmbBarcodeSelect);
            this.tmpPanelMain.Controls.Add(this.labelEx1);
            this.tmpPanelMain.Controls.Add(this.labelEx3);
            this.tmpPanelMain.Controls.Add(this.labelEx2);
            this.tmpPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tmpPanelMain.Name = "tmpPanelMain";
            this.tmpPanelMain.Size = new System.Drawing.Size(531, 626);
            this.tmpPanelMain.TabIndex = 1;
            this.tmpPanelMain.Enter += new System.EventHandler(this.tabBarCode_Enter);
            this.tmpPanelMain.Leave += new System.EventHandler(this.tabBarCode_Leave);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel4.Controls.Add(this.transButton_100Percent);
            this.panel4.Location = new System.Drawing.Point(285, 391);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(77, 33);
            this.panel4.TabIndex = 87;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel18.Controls.Add(this.pos_sp);
            this.panel18.Location = new System.Drawing.Point(246, 110);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(31, 33);
            this.panel18.TabIndex = 85;
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel17.Controls.Add(this.pos_bt);
            this.panel17.Location = new System.Drawing.Point(213, 110);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(31, 33);
            this.panel17.TabIndex = 84;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel16.Controls.Add(this.pos_tp);
            this.panel16.Location = new System.Drawing.Point(178, 110);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(31, 33);
            this.panel16.TabIndex = 83;
            // 
            // cmb_endCharacter
            // 
            this.cmb_endCharacter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_endCharacter.Enabled = false;
            this.cmb_endCharacter.FormattingEnabled = true;
            this.cmb_endCharacter.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D"});
            this.cmb_endCharacter.Location = new System.Drawing.Point(283, 248);
            this.cmb_endCharacter.Name = "cmb_endCharacter";
            this.cmb_endCharacter.Size = new System.Drawing.Size(70, 21);
            this.cmb_endCharacter.TabIndex = 82;
            this.cmb_endCharacter.SelectedIndexChanged += new System.EventHandler(this.cmb_endCharacter_SelectedIndexChanged);
            // 
            // cmb_startCharacter
            // 
            this.cmb_startCharacter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_startCharacter.Enabled = false;
            this.cmb_startCharacter.FormattingEnabled = true;
            this.cmb_startCharacter.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D"});
            this.cmb_startCharacter.Location = new System.Drawing.Point(283, 219);
            this.cmb_startCharacter.Name = "cmb_startCharacter";
            this.cmb_startCharacter.Size = new System.Drawing.Size(70, 21);
            this.cmb_startCharacter.TabIndex = 81;
            this.cmb_startCharacter.SelectedIndexChanged += new System.EventHandler(this.cmb_startCharacter_SelectedIndexChanged);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel7.Controls.Add(this.trans_checkdigit);
            this.panel7.Location = new System.Drawing.Point(284, 274);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(79, 29);
            this.panel7.TabIndex = 80;
            // 
            // numericUpDown_ratio
            // 
            this.numericUpDown_ratio.DecimalPlaces = 1;
            this.numericUpDown_ratio.Enabled = false;
            this.numericUpDown_ratio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_ratio.Location = new System.Drawing.Point(262, 512);
            this.numericUpDown_ratio.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_ratio.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_ratio.Name = "numericUpDown_ratio";
            this.numericUpDown_ratio.Size = new System.Drawing.Size(54, 20);
            this.numericUpDown_ratio.TabIndex = 76;
            this.numericUpDown_ratio.Text = "2.5";
            this.numericUpDown_ratio.UnitString = "px";
            this.numericUpDown_ratio.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.numericUpDown_ratio.ValueChanged += new System.EventHandler(this.numericUpDown_ratio_ValueChanged);
            // 
            // numericUpDown_TextSpace
            // 
            this.numericUpDown_TextSpace.DecimalPlaces = 2;
            this.numericUpDown_TextSpace.Enabled = false;
            this.numericUpDown_TextSpace.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_TextSpace.Location = new System.Drawing.Point(262, 483);
            this.numericUpDown_TextSpace.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_TextSpace.Minimum = new decimal(new int[] {
            191,
            0,
            0,
            196608});
            this.numericUpDown_TextSpace.Name = "numericUpDown_TextSpace";
            this.numericUpDown_TextSpace.Size = new System.Drawing.Size(54, 20);
            this.numericUpDown_TextSpace.TabIndex = 75;
            this.numericUpDown_TextSpace.Text = "0.25";
            this.numericUpDown_TextSpace.UnitString = "px";
            this.numericUpDown_TextSpace.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numericUpDown_TextSpace.ValueChanged += new System.EventHandler(this.numericUpDown_TextSpace_ValueChanged);
            // 
            // numericUpDown_Narrow
            // 
            this.numericUpDown_Narrow.DecimalPlaces = 2;
            this.numericUpDown_Narrow.Enabled = false;
            this.numericUpDown_Narrow.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_Narrow.Location = new System.Drawing.Point(262, 454);
            this.numericUpDown_Narrow.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Narrow.Minimum = new decimal(new int[] {
            191,
            0,
            0,
            196608});
            this.numericUpDown_Narrow.Name = "numericUpDown_Narrow";
            this.numericUpDown_Narrow.Size = new System.Drawing.Size(54, 20);
            this.numericUpDown_Narrow.TabIndex = 75;
            this.numericUpDown_Narrow.Text = "0.25";
            this.numericUpDown_Narrow.UnitString = "px";
            this.numericUpDown_Narrow.Value = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.numericUpDown_Narrow.ValueChanged += new System.EventHandler(this.numericUpDown_Narrow_ValueChanged);
            // 
            // numericUpDown_barHeight
            // 
            this.numericUpDown_barHeight.DecimalPlaces = 2;
            this.numericUpDown_barHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_barHeight.Location = new System.Drawing.Point(262, 425);
            this.numericUpDown_barHeight.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDown_barHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_barHeight.Name = "numericUpDown_barHeight";
            this.numericUpDown_barHeight.Size = new System.Drawing.Size(54, 20);
            this.numericUpDown_barHeight.TabIndex = 74;
            this.numericUpDown_barHeight.Text = "22.86";
            this.numericUpDown_barHeight.UnitString = "px";
            this.numericUpDown_barHeight.Value = new decimal(new int[] {
            2286,
            0,
            0,
            131072});
            this.numericUpDown_barHeight.ValueChanged += new System.EventHandler(this.numericUpDown_barHeight_ValueChanged);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel6.Controls.Add(this.checkBoxBarcodeFontSizeAuto);
            this.panel6.Controls.Add(this.btnBarcodeFontSizeIncrease);
            this.panel6.Controls.Add(this.btnBarcodeFontSizeDecrease);
            this.panel6.Location = new System.Drawing.Point(215, 348);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(148, 33);
            this.panel6.TabIndex = 72;
            // 
            // numericUpDown_ratioPercent
            // 
            this.numericUpDown_ratioPercent.DecimalPlaces = 1;
            this.numericUpDown_ratioPercent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_ratioPercent.Location = new System.Drawing.Point(164, 396);
            this.numericUpDown_ratioPercent.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDown_ratioPercent.Minimum = new decimal(new int[] {
            80,
            0,
            0,
            0});
            this.numericUpDown_ratioPercent.Name = "numericUpDown_ratioPercent";
            this.numericUpDown_ratioPercent.Size = new System.Drawing.Size(52, 20);
            this.numericUpDown_ratioPercent.TabIndex = 73;
            this.numericUpDown_ratioPercent.Text = "100";
            this.numericUpDown_ratioPercent.UnitString = "px";
            this.numericUpDown_ratioPercent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown_ratioPercent.ValueChanged += new System.EventHandler(this.numericUpDown_ratioPercent_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel2.Controls.Add(this.trans_showtext);
            this.panel2.Location = new System.Drawing.Point(284, 83);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(79, 29);
            this.panel2.TabIndex = 69;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel13.Controls.Add(this.Btn_Color_Bar);
            this.panel13.Location = new System.Drawing.Point(173, 637);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(130, 28);
            this.panel13.TabIndex = 68;
            // 
            // Btn_Color_Bar
            // 
            this.Btn_Color_Bar.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.Btn_Color_Bar.BackColor = System.Drawing.Color.Transparent;
            this.Btn_Color_Bar.Checkable = false;
            this.Btn_Color_Bar.Checked = false;
            this.Btn_Color_Bar.Image = ((System.Drawing.Image)(resources.GetObject("Btn_Color_Bar.Image")));
            this.Btn_Color_Bar.ImageDisabled = null;
            this.Btn_Color_Bar.ImageDisabledSelected = null;
            this.Btn_Color_Bar.ImageDown = ((System.Drawing.Image)(resources.GetObject("Btn_Color_Bar.ImageDown")));
            this.Btn_Color_Bar.ImageDownChecked = null;
            this.Btn_Color_Bar.ImageHover = ((System.Drawing.Image)(resources.GetObject("Btn_Color_Bar.ImageHover")));
            this.Btn_Color_Bar.ImageHoverChecked = null;
            this.Btn_Color_Bar.ImageNormal = ((System.Drawing.Image)(resources.GetObject("Btn_Color_Bar.ImageNormal")));
            this.Btn_Color_Bar.ImageNormalChecked = null;
            this.Btn_Color_Bar.Location = new System.Drawing.Point(2, 1);
            this.Btn_Color_Bar.Name = "Btn_Color_Bar";
            this.Btn_Color_Bar.Selectable = false;
            this.Btn_Color_Bar.Selected = false;
            this.Btn_Color_Bar.Size = new System.Drawing.Size(72, 26);
            this.Btn_Color_Bar.TabIndex = 0;
            this.Btn_Color_Bar.UseVisualStyleBackColor = false;
            this.Btn_Color_Bar.Click += new System.EventHandler(this.Btn_Color_Bar_Click);
            // 
            // labelEx12
            // 
            this.labelEx12.BackColor = System.Drawing.Color.Transparent;
            this.labelEx12.Checkable = false;
            this.labelEx12.Checked = false;
            this.labelEx12.Image = ((System.Drawing.Image)(resources.GetObject("labelEx12.Image")));
            this.labelEx12.ImageDisabled = null;
            this.labelEx12.ImageDown = null;
            this.labelEx12.ImageDownChecked = null;
            this.labelEx12.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx12.ImageHover")));
            this.labelEx12.ImageHoverChecked = null;
            this.labelEx12.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx12.ImageNormal")));
            this.labelEx12.ImageNormalChecked = null;
            this.labelEx12.Location = new System.Drawing.Point(9, 634);
            this.labelEx12.Name = "labelEx12";
            this.labelEx12.Selectable = false;
            this.labelEx12.Selected = false;
            this.labelEx12.Size = new System.Drawing.Size(353, 34);
            this.labelEx12.TabIndex = 66;
            // 
            // labelEx6
            // 
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.Checkable = false;
            this.labelEx6.Checked = false;
            this.labelEx6.Image = global::BelneTo.Properties.Resources.Bar_Base_5_353x126_02;
            this.labelEx6.ImageDisabled = global::BelneTo.Properties.Resources.Bar_Base_5_353x126_02;
            this.labelEx6.ImageDown = global::BelneTo.Properties.Resources.Bar_Base_5_353x126_01;
            this.labelEx6.ImageDownChecked = global::BelneTo.Properties.Resources.Bar_Base_5_353x126_01;
            this.labelEx6.ImageHover = global::BelneTo.Properties.Resources.Bar_Base_5_353x126_01;
            this.labelEx6.ImageHoverChecked = global::BelneTo.Properties.Resources.Bar_Base_5_353x126_01;
            this.labelEx6.ImageNormal = global::BelneTo.Properties.Resources.Bar_Base_5_353x126_02;
            this.labelEx6.ImageNormalChecked = global::BelneTo.Properties.Resources.Bar_Base_5_353x126_02;
            this.labelEx6.Location = new System.Drawing.Point(10, 387);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Selectable = false;
            this.labelEx6.Selected = false;
            this.labelEx6.Size = new System.Drawing.Size(353, 157);
            this.labelEx6.TabIndex = 65;
            // 
            // labelEx5
            // 
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.Checkable = false;
            this.labelEx5.Checked = false;
            this.labelEx5.Image = global::BelneTo.Properties.Resources.Bar_Base_4_353x68_02;
            this.labelEx5.ImageDisabled = global::BelneTo.Properties.Resources.Bar_Base_4_353x68_02;
            this.labelEx5.ImageDown = global::BelneTo.Properties.Resources.Bar_Base_4_353x68_01;
            this.labelEx5.ImageDownChecked = global::BelneTo.Properties.Resources.Bar_Base_4_353x68_01;
            this.labelEx5.ImageHover = global::BelneTo.Properties.Resources.Bar_Base_4_353x68_01;
            this.labelEx5.ImageHoverChecked = global::BelneTo.Properties.Resources.Bar_Base_4_353x68_01;
            this.labelEx5.ImageNormal = global::BelneTo.Properties.Resources.Bar_Base_4_353x68_02;
            this.labelEx5.ImageNormalChecked = global::BelneTo.Properties.Resources.Bar_Base_4_353x68_02;
            this.labelEx5.Location = new System.Drawing.Point(10, 313);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Selectable = false;
            this.labelEx5.Selected = false;
            this.labelEx5.Size = new System.Drawing.Size(353, 70);
            this.labelEx5.TabIndex = 64;
            // 
            // labelEx4
            // 
            this.labelEx4.BackColor = System.Drawing.Color.Transparent;
            this.labelEx4.Checkable = false;
            this.labelEx4.Checked = false;
            this.labelEx4.Image = global::BelneTo.Properties.Resources.Bar_Base_3_353x126_02;
            this.labelEx4.ImageDisabled = global::BelneTo.Properties.Resources.Bar_Base_3_353x126_02;
            this.labelEx4.ImageDown = global::BelneTo.Properties.Resources.Bar_Base_3_353x126_01;
            this.labelEx4.ImageDownChecked = global::BelneTo.Properties.Resources.Bar_Base_3_353x126_01;
            this.labelEx4.ImageHover = global::BelneTo.Properties.Resources.Bar_Base_3_353x126_01;
            this.labelEx4.ImageHoverChecked = global::BelneTo.Properties.Resources.Bar_Base_3_353x126_01;
            this.labelEx4.ImageNormal = global::BelneTo.Properties.Resources.Bar_Base_3_353x126_02;
            this.labelEx4.ImageNormalChecked = global::BelneTo.Properties.Resources.Bar_Base_3_353x126_02;
            this.labelEx4.Location = new System.Drawing.Point(10, 181);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Selectable = false;
            this.labelEx4.Selected = false;
            this.labelEx4.Size = new System.Drawing.Size(353, 128);
            this.labelEx4.TabIndex = 63;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel5.Controls.Add(this.chkBarLinkTable);
            this.panel5.Location = new System.Drawing.Point(282, 554);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(79, 29);
            this.panel5.TabIndex = 62;
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Right;
            this.label23.Location = new System.Drawing.Point(541, 33);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(10, 637);
            this.label23.TabIndex = 26;
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Left;
            this.label24.Location = new System.Drawing.Point(0, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(10, 637);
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
            // ItiPrpBarCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(551, 670);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItiPrpBarCode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バーコード ";
            this.Load += new System.EventHandler(this.ItiPrpBarCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.spin_distance)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tmpPanelMain.ResumeLayout(false);
            this.tmpPanelMain.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ratio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TextSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Narrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_barHeight)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ratioPercent)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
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
        private System.Windows.Forms.ComboBox cmbBarLinkTable;
        private System.Windows.Forms.TextBox txtBarCodeText;
        private System.Windows.Forms.ComboBox cmbBarcodeSelect;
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
        private Itipro.extension.TransButton chkBarLinkTable;
        private Itipro.extension.LabelEx labelEx6;
        private Itipro.extension.LabelEx labelEx5;
        private Itipro.extension.LabelEx labelEx4;
        private Itipro.extension.LabelEx labelEx12;
        private System.Windows.Forms.Panel panel13;
        private Itipro.extension.TransButton Btn_Color_Bar;
        public System.Windows.Forms.Label labelFontColor;
        private System.Windows.Forms.Panel panel2;
        private Itipro.extension.TransButton trans_showtext;
        public Itipro.extension.TransButton checkBoxBarcodeFontSizeAuto;
        private BelneTo.Extension.NumericUpDownEx numericUpDown_ratioPercent;
        public System.Windows.Forms.ComboBox cmbBarcodeFontSize;
        private BelneTo.Extension.NumericUpDownEx numericUpDown_ratio;
        private BelneTo.Extension.NumericUpDownEx numericUpDown_Narrow;
        private BelneTo.Extension.NumericUpDownEx numericUpDown_barHeight;
        private System.Windows.Forms.ComboBox cmb_endCharacter;
        private System.Windows.Forms.ComboBox cmb_startCharacter;
        private System.Windows.Forms.Panel panel7;
        private Itipro.extension.TransButton trans_checkdigit;
        public System.Windows.Forms.ComboBox cmb_checkDigit;
        public System.Windows.Forms.ComboBox cmbBarcodeFontName;
        public Itipro.extension.TransButton transButton_100Percent;
        private System.Windows.Forms.Panel panel18;
        private Itipro.extension.TransButton pos_sp;
        private System.Windows.Forms.Panel panel17;
        private Itipro.extension.TransButton pos_bt;
        private System.Windows.Forms.Panel panel16;
        private Itipro.extension.TransButton pos_tp;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        public Itipro.extension.TransButton btnBarcodeFontSizeIncrease;
        public Itipro.extension.TransButton btnBarcodeFontSizeDecrease;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private BelneTo.Extension.NumericUpDownEx spin_distance;
        private BelneTo.Extension.NumericUpDownEx numericUpDown_TextSpace;
    }
}
