namespace BelneTo.PropSheet
{
    partial class SetDefaultProperty
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.numericPaddingRight = new BelneTo.Extension.NumericUpDownEx();
            this.labelPaddingRight = new System.Windows.Forms.Label();
            this.numericPaddingLeft = new BelneTo.Extension.NumericUpDownEx();
            this.labelPaddingLeft = new System.Windows.Forms.Label();
            this.numericPaddingBottom = new BelneTo.Extension.NumericUpDownEx();
            this.labelPaddingDown = new System.Windows.Forms.Label();
            this.numericPaddingTop = new BelneTo.Extension.NumericUpDownEx();
            this.labelPaddingTop = new System.Windows.Forms.Label();
            this.chkPadding = new System.Windows.Forms.CheckBox();
            this.lblRow = new System.Windows.Forms.Label();
            this.numericUpDownNumsOfRows = new BelneTo.Extension.NumericUpDownEx();
            this.numericUpDownLimitMax = new BelneTo.Extension.NumericUpDownEx();
            this.numericUpDownNumsPerRow = new BelneTo.Extension.NumericUpDownEx();
            this.numericUpDownLimitMin = new BelneTo.Extension.NumericUpDownEx();
            this.labelOfRows = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.labelPerRow = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.checkBoxFixCharNum = new System.Windows.Forms.CheckBox();
            this.checkBoxFontSizeAutoLimit = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBoxFontStrike = new System.Windows.Forms.CheckBox();
            this.checkBoxUnderline = new System.Windows.Forms.CheckBox();
            this.checkBoxFontItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxFontBold = new System.Windows.Forms.CheckBox();
            this.checkBoxFontSizeAuto = new System.Windows.Forms.CheckBox();
            this.labelFontColor = new System.Windows.Forms.Label();
            this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
            this.comboBoxFontName = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.numericUpDownTransparency = new BelneTo.Extension.NumericUpDownEx();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numericUpDownLetterDistance = new BelneTo.Extension.NumericUpDownEx();
            this.numericUpDownLineSpace = new BelneTo.Extension.NumericUpDownEx();
            this.comboBoxAlignVer = new System.Windows.Forms.ComboBox();
            this.comboBoxAlignHor = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonFontDirectVertical = new System.Windows.Forms.RadioButton();
            this.radioButtonFontDirectNormal = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkHideZero = new System.Windows.Forms.CheckBox();
            this.comboBoxCurrencySymbol = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.checkBoxIsUsingCurrencySign = new System.Windows.Forms.CheckBox();
            this.checkBoxSign1000 = new System.Windows.Forms.CheckBox();
            this.comboBoxRoundMethod = new System.Windows.Forms.ComboBox();
            this.comboBoxNumOfDecimalPoint = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBoxNoWrap = new System.Windows.Forms.CheckBox();
            this.checkBoxTypography = new System.Windows.Forms.CheckBox();
            this.checkBoxNoBackInPrint = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.radioButtonGridToBack = new System.Windows.Forms.RadioButton();
            this.radioButtonGridToFront = new System.Windows.Forms.RadioButton();
            this.lalSelectColor = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label_grid_v = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_grid_h = new System.Windows.Forms.Label();
            this.num_grid_v = new BelneTo.Extension.NumericUpDownEx();
            this.num_grid_h = new BelneTo.Extension.NumericUpDownEx();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chk_show_size_ref = new System.Windows.Forms.CheckBox();
            this.radioEqualLast = new System.Windows.Forms.RadioButton();
            this.radioEqualFirst = new System.Windows.Forms.RadioButton();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.chk_show_location_ref = new System.Windows.Forms.CheckBox();
            this.radioAlignLast = new System.Windows.Forms.RadioButton();
            this.radioAlignFirst = new System.Windows.Forms.RadioButton();
            this.radioAlignMost = new System.Windows.Forms.RadioButton();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnImportString = new System.Windows.Forms.Button();
            this.btnExportString = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.rdPrintTableInTable = new System.Windows.Forms.RadioButton();
            this.rdPrintTableInShow = new System.Windows.Forms.RadioButton();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.rdSelectBack = new System.Windows.Forms.RadioButton();
            this.rdSelectFront = new System.Windows.Forms.RadioButton();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.rdCreateBack = new System.Windows.Forms.RadioButton();
            this.rdCreateFront = new System.Windows.Forms.RadioButton();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.checkAutosaveClean = new System.Windows.Forms.CheckBox();
            this.numericUpDownAutoSaveCleanTime = new BelneTo.Extension.NumericUpDownEx();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnAutoSavePathBrowse = new System.Windows.Forms.Button();
            this.textAutoSavePath = new System.Windows.Forms.TextBox();
            this.checkAutoSave = new System.Windows.Forms.CheckBox();
            this.numericUpDownAutoSaveTime = new BelneTo.Extension.NumericUpDownEx();
            this.label17 = new System.Windows.Forms.Label();
            this.checkSaveNoReplace = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.radioButtonAutoSettings = new System.Windows.Forms.RadioButton();
            this.radioButtonManualSettings = new System.Windows.Forms.RadioButton();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkUseVirtualGuide = new System.Windows.Forms.CheckBox();
            this.checkBoxShowSize = new System.Windows.Forms.CheckBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.comboBoxPUnit = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxUnit = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.chk_NoneShow_AutoUpdate = new System.Windows.Forms.CheckBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.btnBrowseDefaultPath = new System.Windows.Forms.Button();
            this.txtDefaultPath = new System.Windows.Forms.TextBox();
            this.radioDefaultToSave = new System.Windows.Forms.RadioButton();
            this.radioDefaultToLast = new System.Windows.Forms.RadioButton();
            this.btnClearHistory = new System.Windows.Forms.Button();
            this.chk_InputStringWithKeyDown = new System.Windows.Forms.CheckBox();
            this.chk_Show_StartWindow = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.buttonDefaultTypography = new System.Windows.Forms.Button();
            this.textBoxCantEndLine = new System.Windows.Forms.TextBox();
            this.textBoxCantStartLine = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.checkBoxTypography1 = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btn_apply = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaddingRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaddingLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaddingBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaddingTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumsOfRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumsPerRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMin)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransparency)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLetterDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineSpace)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_grid_v)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_grid_h)).BeginInit();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveCleanTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveTime)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numericPaddingRight);
            this.groupBox2.Controls.Add(this.labelPaddingRight);
            this.groupBox2.Controls.Add(this.numericPaddingLeft);
            this.groupBox2.Controls.Add(this.labelPaddingLeft);
            this.groupBox2.Controls.Add(this.numericPaddingBottom);
            this.groupBox2.Controls.Add(this.labelPaddingDown);
            this.groupBox2.Controls.Add(this.numericPaddingTop);
            this.groupBox2.Controls.Add(this.labelPaddingTop);
            this.groupBox2.Controls.Add(this.chkPadding);
            this.groupBox2.Controls.Add(this.lblRow);
            this.groupBox2.Controls.Add(this.numericUpDownNumsOfRows);
            this.groupBox2.Controls.Add(this.numericUpDownLimitMax);
            this.groupBox2.Controls.Add(this.numericUpDownNumsPerRow);
            this.groupBox2.Controls.Add(this.numericUpDownLimitMin);
            this.groupBox2.Controls.Add(this.labelOfRows);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.labelPerRow);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.checkBoxFixCharNum);
            this.groupBox2.Controls.Add(this.checkBoxFontSizeAutoLimit);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.checkBoxFontStrike);
            this.groupBox2.Controls.Add(this.checkBoxUnderline);
            this.groupBox2.Controls.Add(this.checkBoxFontItalic);
            this.groupBox2.Controls.Add(this.checkBoxFontBold);
            this.groupBox2.Controls.Add(this.checkBoxFontSizeAuto);
            this.groupBox2.Controls.Add(this.labelFontColor);
            this.groupBox2.Controls.Add(this.comboBoxFontSize);
            this.groupBox2.Controls.Add(this.comboBoxFontName);
            this.groupBox2.Location = new System.Drawing.Point(9, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 207);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "フォントの設定";
            // 
            // numericPaddingRight
            // 
            this.numericPaddingRight.DecimalPlaces = 1;
            this.numericPaddingRight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericPaddingRight.Location = new System.Drawing.Point(310, 181);
            this.numericPaddingRight.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericPaddingRight.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericPaddingRight.Name = "numericPaddingRight";
            this.numericPaddingRight.Size = new System.Drawing.Size(54, 20);
            this.numericPaddingRight.TabIndex = 28;
            this.numericPaddingRight.Text = "0";
            this.numericPaddingRight.UnitString = "px";
            this.numericPaddingRight.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelPaddingRight
            // 
            this.labelPaddingRight.AutoSize = true;
            this.labelPaddingRight.Location = new System.Drawing.Point(288, 184);
            this.labelPaddingRight.Name = "labelPaddingRight";
            this.labelPaddingRight.Size = new System.Drawing.Size(19, 13);
            this.labelPaddingRight.TabIndex = 27;
            this.labelPaddingRight.Text = "右";
            // 
            // numericPaddingLeft
            // 
            this.numericPaddingLeft.DecimalPlaces = 1;
            this.numericPaddingLeft.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericPaddingLeft.Location = new System.Drawing.Point(227, 181);
            this.numericPaddingLeft.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericPaddingLeft.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericPaddingLeft.Name = "numericPaddingLeft";
            this.numericPaddingLeft.Size = new System.Drawing.Size(54, 20);
            this.numericPaddingLeft.TabIndex = 26;
            this.numericPaddingLeft.Text = "0";
            this.numericPaddingLeft.UnitString = "px";
            this.numericPaddingLeft.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelPaddingLeft
            // 
            this.labelPaddingLeft.AutoSize = true;
            this.labelPaddingLeft.Location = new System.Drawing.Point(205, 184);
            this.labelPaddingLeft.Name = "labelPaddingLeft";
            this.labelPaddingLeft.Size = new System.Drawing.Size(19, 13);
            this.labelPaddingLeft.TabIndex = 25;
            this.labelPaddingLeft.Text = "左";
            // 
            // numericPaddingBottom
            // 
            this.numericPaddingBottom.DecimalPlaces = 1;
            this.numericPaddingBottom.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericPaddingBottom.Location = new System.Drawing.Point(144, 181);
            this.numericPaddingBottom.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericPaddingBottom.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericPaddingBottom.Name = "numericPaddingBottom";
            this.numericPaddingBottom.Size = new System.Drawing.Size(54, 20);
            this.numericPaddingBottom.TabIndex = 24;
            this.numericPaddingBottom.Text = "0";
            this.numericPaddingBottom.UnitString = "px";
            this.numericPaddingBottom.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelPaddingDown
            // 
            this.labelPaddingDown.AutoSize = true;
            this.labelPaddingDown.Location = new System.Drawing.Point(122, 184);
            this.labelPaddingDown.Name = "labelPaddingDown";
            this.labelPaddingDown.Size = new System.Drawing.Size(19, 13);
            this.labelPaddingDown.TabIndex = 23;
            this.labelPaddingDown.Text = "下";
            // 
            // numericPaddingTop
            // 
            this.numericPaddingTop.DecimalPlaces = 1;
            this.numericPaddingTop.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericPaddingTop.Location = new System.Drawing.Point(61, 181);
            this.numericPaddingTop.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericPaddingTop.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericPaddingTop.Name = "numericPaddingTop";
            this.numericPaddingTop.Size = new System.Drawing.Size(54, 20);
            this.numericPaddingTop.TabIndex = 22;
            this.numericPaddingTop.Text = "0";
            this.numericPaddingTop.UnitString = "px";
            this.numericPaddingTop.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // labelPaddingTop
            // 
            this.labelPaddingTop.AutoSize = true;
            this.labelPaddingTop.Location = new System.Drawing.Point(39, 184);
            this.labelPaddingTop.Name = "labelPaddingTop";
            this.labelPaddingTop.Size = new System.Drawing.Size(19, 13);
            this.labelPaddingTop.TabIndex = 21;
            this.labelPaddingTop.Text = "上";
            // 
            // chkPadding
            // 
            this.chkPadding.AutoSize = true;
            this.chkPadding.Location = new System.Drawing.Point(9, 161);
            this.chkPadding.Name = "chkPadding";
            this.chkPadding.Size = new System.Drawing.Size(74, 17);
            this.chkPadding.TabIndex = 20;
            this.chkPadding.Text = "余白設定";
            this.chkPadding.UseVisualStyleBackColor = true;
            this.chkPadding.CheckedChanged += new System.EventHandler(this.chkPadding_CheckedChanged);
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.BackColor = System.Drawing.Color.Transparent;
            this.lblRow.Location = new System.Drawing.Point(313, 139);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(19, 13);
            this.lblRow.TabIndex = 19;
            this.lblRow.Text = "行";
            this.lblRow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // numericUpDownNumsOfRows
            // 
            this.numericUpDownNumsOfRows.DecimalPlaces = 0;
            this.numericUpDownNumsOfRows.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumsOfRows.Location = new System.Drawing.Point(250, 136);
            this.numericUpDownNumsOfRows.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownNumsOfRows.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumsOfRows.Name = "numericUpDownNumsOfRows";
            this.numericUpDownNumsOfRows.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownNumsOfRows.TabIndex = 18;
            this.numericUpDownNumsOfRows.Text = "1";
            this.numericUpDownNumsOfRows.UnitString = "px";
            this.numericUpDownNumsOfRows.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumsOfRows.ValueChanged += new System.EventHandler(this.numericUpDownLimitMax_ValueChanged);
            // 
            // numericUpDownLimitMax
            // 
            this.numericUpDownLimitMax.DecimalPlaces = 0;
            this.numericUpDownLimitMax.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLimitMax.Location = new System.Drawing.Point(250, 93);
            this.numericUpDownLimitMax.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownLimitMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLimitMax.Name = "numericUpDownLimitMax";
            this.numericUpDownLimitMax.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownLimitMax.TabIndex = 13;
            this.numericUpDownLimitMax.Text = "1";
            this.numericUpDownLimitMax.UnitString = "px";
            this.numericUpDownLimitMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLimitMax.ValueChanged += new System.EventHandler(this.numericUpDownLimitMax_ValueChanged);
            // 
            // numericUpDownNumsPerRow
            // 
            this.numericUpDownNumsPerRow.DecimalPlaces = 0;
            this.numericUpDownNumsPerRow.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumsPerRow.Location = new System.Drawing.Point(103, 136);
            this.numericUpDownNumsPerRow.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownNumsPerRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumsPerRow.Name = "numericUpDownNumsPerRow";
            this.numericUpDownNumsPerRow.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownNumsPerRow.TabIndex = 16;
            this.numericUpDownNumsPerRow.Text = "1";
            this.numericUpDownNumsPerRow.UnitString = "px";
            this.numericUpDownNumsPerRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumsPerRow.ValueChanged += new System.EventHandler(this.numericUpDownLimitMin_ValueChanged);
            // 
            // numericUpDownLimitMin
            // 
            this.numericUpDownLimitMin.DecimalPlaces = 0;
            this.numericUpDownLimitMin.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLimitMin.Location = new System.Drawing.Point(103, 93);
            this.numericUpDownLimitMin.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numericUpDownLimitMin.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLimitMin.Name = "numericUpDownLimitMin";
            this.numericUpDownLimitMin.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownLimitMin.TabIndex = 11;
            this.numericUpDownLimitMin.Text = "1";
            this.numericUpDownLimitMin.UnitString = "px";
            this.numericUpDownLimitMin.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLimitMin.ValueChanged += new System.EventHandler(this.numericUpDownLimitMin_ValueChanged);
            // 
            // labelOfRows
            // 
            this.labelOfRows.AutoSize = true;
            this.labelOfRows.Location = new System.Drawing.Point(179, 139);
            this.labelOfRows.Name = "labelOfRows";
            this.labelOfRows.Size = new System.Drawing.Size(31, 13);
            this.labelOfRows.TabIndex = 17;
            this.labelOfRows.Text = "文字";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(179, 96);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 13);
            this.label24.TabIndex = 12;
            this.label24.Text = "最大サイズ";
            // 
            // labelPerRow
            // 
            this.labelPerRow.AutoSize = true;
            this.labelPerRow.Location = new System.Drawing.Point(32, 139);
            this.labelPerRow.Name = "labelPerRow";
            this.labelPerRow.Size = new System.Drawing.Size(52, 13);
            this.labelPerRow.TabIndex = 15;
            this.labelPerRow.Text = "1行あたり";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(32, 96);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(60, 13);
            this.label23.TabIndex = 10;
            this.label23.Text = "最小サイズ";
            // 
            // checkBoxFixCharNum
            // 
            this.checkBoxFixCharNum.AutoSize = true;
            this.checkBoxFixCharNum.Location = new System.Drawing.Point(9, 117);
            this.checkBoxFixCharNum.Name = "checkBoxFixCharNum";
            this.checkBoxFixCharNum.Size = new System.Drawing.Size(144, 17);
            this.checkBoxFixCharNum.TabIndex = 14;
            this.checkBoxFixCharNum.Text = "文字数・行数を固定する";
            this.checkBoxFixCharNum.UseVisualStyleBackColor = true;
            this.checkBoxFixCharNum.CheckedChanged += new System.EventHandler(this.checkBoxFixCharNum_CheckedChanged);
            // 
            // checkBoxFontSizeAutoLimit
            // 
            this.checkBoxFontSizeAutoLimit.AutoSize = true;
            this.checkBoxFontSizeAutoLimit.Location = new System.Drawing.Point(9, 73);
            this.checkBoxFontSizeAutoLimit.Name = "checkBoxFontSizeAutoLimit";
            this.checkBoxFontSizeAutoLimit.Size = new System.Drawing.Size(222, 17);
            this.checkBoxFontSizeAutoLimit.TabIndex = 9;
            this.checkBoxFontSizeAutoLimit.Text = "自動フォントサイズ設定の範囲を指定する";
            this.checkBoxFontSizeAutoLimit.UseVisualStyleBackColor = true;
            this.checkBoxFontSizeAutoLimit.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAutoLimit_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(255, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "色";
            // 
            // checkBoxFontStrike
            // 
            this.checkBoxFontStrike.AutoSize = true;
            this.checkBoxFontStrike.Location = new System.Drawing.Point(281, 50);
            this.checkBoxFontStrike.Name = "checkBoxFontStrike";
            this.checkBoxFontStrike.Size = new System.Drawing.Size(79, 17);
            this.checkBoxFontStrike.TabIndex = 8;
            this.checkBoxFontStrike.Text = "取り消し線";
            this.checkBoxFontStrike.UseVisualStyleBackColor = true;
            this.checkBoxFontStrike.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // checkBoxUnderline
            // 
            this.checkBoxUnderline.AutoSize = true;
            this.checkBoxUnderline.Location = new System.Drawing.Point(225, 50);
            this.checkBoxUnderline.Name = "checkBoxUnderline";
            this.checkBoxUnderline.Size = new System.Drawing.Size(50, 17);
            this.checkBoxUnderline.TabIndex = 7;
            this.checkBoxUnderline.Text = "下線";
            this.checkBoxUnderline.UseVisualStyleBackColor = true;
            this.checkBoxUnderline.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // checkBoxFontItalic
            // 
            this.checkBoxFontItalic.AutoSize = true;
            this.checkBoxFontItalic.Location = new System.Drawing.Point(169, 50);
            this.checkBoxFontItalic.Name = "checkBoxFontItalic";
            this.checkBoxFontItalic.Size = new System.Drawing.Size(50, 17);
            this.checkBoxFontItalic.TabIndex = 6;
            this.checkBoxFontItalic.Text = "斜体";
            this.checkBoxFontItalic.UseVisualStyleBackColor = true;
            this.checkBoxFontItalic.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // checkBoxFontBold
            // 
            this.checkBoxFontBold.AutoSize = true;
            this.checkBoxFontBold.Location = new System.Drawing.Point(113, 50);
            this.checkBoxFontBold.Name = "checkBoxFontBold";
            this.checkBoxFontBold.Size = new System.Drawing.Size(50, 17);
            this.checkBoxFontBold.TabIndex = 5;
            this.checkBoxFontBold.Text = "太字";
            this.checkBoxFontBold.UseVisualStyleBackColor = true;
            this.checkBoxFontBold.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // checkBoxFontSizeAuto
            // 
            this.checkBoxFontSizeAuto.AutoSize = true;
            this.checkBoxFontSizeAuto.Location = new System.Drawing.Point(9, 50);
            this.checkBoxFontSizeAuto.Name = "checkBoxFontSizeAuto";
            this.checkBoxFontSizeAuto.Size = new System.Drawing.Size(103, 17);
            this.checkBoxFontSizeAuto.TabIndex = 4;
            this.checkBoxFontSizeAuto.Text = "サイズ自動設定";
            this.checkBoxFontSizeAuto.UseVisualStyleBackColor = true;
            this.checkBoxFontSizeAuto.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // labelFontColor
            // 
            this.labelFontColor.BackColor = System.Drawing.SystemColors.ControlText;
            this.labelFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelFontColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelFontColor.Location = new System.Drawing.Point(277, 19);
            this.labelFontColor.Name = "labelFontColor";
            this.labelFontColor.Size = new System.Drawing.Size(59, 21);
            this.labelFontColor.TabIndex = 3;
            this.labelFontColor.Text = "                                     ";
            this.labelFontColor.Click += new System.EventHandler(this.labelFontColor_Click);
            // 
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.FormattingEnabled = true;
            this.comboBoxFontSize.Location = new System.Drawing.Point(181, 19);
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.Size = new System.Drawing.Size(65, 21);
            this.comboBoxFontSize.TabIndex = 1;
            this.comboBoxFontSize.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
            this.comboBoxFontSize.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
            this.comboBoxFontSize.GotFocus += new System.EventHandler(this.comboBoxFontSize_GotFocus);
            this.comboBoxFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxFontSize_KeyDown);
            this.comboBoxFontSize.LostFocus += new System.EventHandler(this.comboBoxFontSize_LostFocus);
            // 
            // comboBoxFontName
            // 
            this.comboBoxFontName.FormattingEnabled = true;
            this.comboBoxFontName.Location = new System.Drawing.Point(9, 19);
            this.comboBoxFontName.Name = "comboBoxFontName";
            this.comboBoxFontName.Size = new System.Drawing.Size(166, 21);
            this.comboBoxFontName.TabIndex = 0;
            this.comboBoxFontName.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
            this.comboBoxFontName.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.numericUpDownTransparency);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.checkBoxNoWrap);
            this.groupBox1.Controls.Add(this.checkBoxTypography);
            this.groupBox1.Controls.Add(this.checkBoxNoBackInPrint);
            this.groupBox1.Location = new System.Drawing.Point(6, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 463);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // numericUpDownTransparency
            // 
            this.numericUpDownTransparency.DecimalPlaces = 0;
            this.numericUpDownTransparency.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownTransparency.Location = new System.Drawing.Point(98, 433);
            this.numericUpDownTransparency.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownTransparency.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownTransparency.Name = "numericUpDownTransparency";
            this.numericUpDownTransparency.Size = new System.Drawing.Size(62, 20);
            this.numericUpDownTransparency.TabIndex = 6;
            this.numericUpDownTransparency.Text = "0";
            this.numericUpDownTransparency.UnitString = "px";
            this.numericUpDownTransparency.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownTransparency.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(9, 436);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(77, 13);
            this.label22.TabIndex = 5;
            this.label22.Text = "表示の透明度";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numericUpDownLetterDistance);
            this.groupBox5.Controls.Add(this.numericUpDownLineSpace);
            this.groupBox5.Controls.Add(this.comboBoxAlignVer);
            this.groupBox5.Controls.Add(this.comboBoxAlignHor);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(9, 233);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(297, 70);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "文字の整列";
            // 
            // numericUpDownLetterDistance
            // 
            this.numericUpDownLetterDistance.DecimalPlaces = 0;
            this.numericUpDownLetterDistance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLetterDistance.Location = new System.Drawing.Point(225, 42);
            this.numericUpDownLetterDistance.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownLetterDistance.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownLetterDistance.Name = "numericUpDownLetterDistance";
            this.numericUpDownLetterDistance.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownLetterDistance.TabIndex = 7;
            this.numericUpDownLetterDistance.Text = "0";
            this.numericUpDownLetterDistance.UnitString = "px";
            this.numericUpDownLetterDistance.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownLetterDistance.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
            // 
            // numericUpDownLineSpace
            // 
            this.numericUpDownLineSpace.DecimalPlaces = 0;
            this.numericUpDownLineSpace.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineSpace.Location = new System.Drawing.Point(225, 19);
            this.numericUpDownLineSpace.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDownLineSpace.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownLineSpace.Name = "numericUpDownLineSpace";
            this.numericUpDownLineSpace.Size = new System.Drawing.Size(54, 20);
            this.numericUpDownLineSpace.TabIndex = 3;
            this.numericUpDownLineSpace.Text = "0";
            this.numericUpDownLineSpace.UnitString = "px";
            this.numericUpDownLineSpace.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericUpDownLineSpace.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
            // 
            // comboBoxAlignVer
            // 
            this.comboBoxAlignVer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlignVer.FormattingEnabled = true;
            this.comboBoxAlignVer.Items.AddRange(new object[] {
            "上詰め",
            "中央揃え",
            "下詰め",
            "均等割り付け"});
            this.comboBoxAlignVer.Location = new System.Drawing.Point(60, 41);
            this.comboBoxAlignVer.Name = "comboBoxAlignVer";
            this.comboBoxAlignVer.Size = new System.Drawing.Size(91, 21);
            this.comboBoxAlignVer.TabIndex = 5;
            this.comboBoxAlignVer.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignVer_SelectedValueChanged);
            this.comboBoxAlignVer.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
            // 
            // comboBoxAlignHor
            // 
            this.comboBoxAlignHor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAlignHor.FormattingEnabled = true;
            this.comboBoxAlignHor.Items.AddRange(new object[] {
            "左詰め",
            "中央揃え",
            "右詰め",
            "均等割り付け"});
            this.comboBoxAlignHor.Location = new System.Drawing.Point(60, 18);
            this.comboBoxAlignHor.Name = "comboBoxAlignHor";
            this.comboBoxAlignHor.Size = new System.Drawing.Size(91, 21);
            this.comboBoxAlignHor.TabIndex = 1;
            this.comboBoxAlignHor.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
            this.comboBoxAlignHor.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(164, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "文字間隔";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(176, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "行間隔";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "縦位置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "横位置";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonFontDirectVertical);
            this.groupBox3.Controls.Add(this.radioButtonFontDirectNormal);
            this.groupBox3.Location = new System.Drawing.Point(312, 233);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(97, 70);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "文字の方向";
            // 
            // radioButtonFontDirectVertical
            // 
            this.radioButtonFontDirectVertical.AutoSize = true;
            this.radioButtonFontDirectVertical.Location = new System.Drawing.Point(13, 46);
            this.radioButtonFontDirectVertical.Name = "radioButtonFontDirectVertical";
            this.radioButtonFontDirectVertical.Size = new System.Drawing.Size(58, 17);
            this.radioButtonFontDirectVertical.TabIndex = 1;
            this.radioButtonFontDirectVertical.Text = "縦書き";
            this.radioButtonFontDirectVertical.UseVisualStyleBackColor = true;
            this.radioButtonFontDirectVertical.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // radioButtonFontDirectNormal
            // 
            this.radioButtonFontDirectNormal.AutoSize = true;
            this.radioButtonFontDirectNormal.Location = new System.Drawing.Point(13, 23);
            this.radioButtonFontDirectNormal.Name = "radioButtonFontDirectNormal";
            this.radioButtonFontDirectNormal.Size = new System.Drawing.Size(58, 17);
            this.radioButtonFontDirectNormal.TabIndex = 0;
            this.radioButtonFontDirectNormal.Text = "横書き";
            this.radioButtonFontDirectNormal.UseVisualStyleBackColor = true;
            this.radioButtonFontDirectNormal.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkHideZero);
            this.groupBox4.Controls.Add(this.comboBoxCurrencySymbol);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.checkBoxIsUsingCurrencySign);
            this.groupBox4.Controls.Add(this.checkBoxSign1000);
            this.groupBox4.Controls.Add(this.comboBoxRoundMethod);
            this.groupBox4.Controls.Add(this.comboBoxNumOfDecimalPoint);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Location = new System.Drawing.Point(9, 310);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(400, 90);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "フォーマット";
            // 
            // chkHideZero
            // 
            this.chkHideZero.AutoSize = true;
            this.chkHideZero.Location = new System.Drawing.Point(232, 68);
            this.chkHideZero.Name = "chkHideZero";
            this.chkHideZero.Size = new System.Drawing.Size(90, 17);
            this.chkHideZero.TabIndex = 7;
            this.chkHideZero.Text = "ゼロを非表示";
            this.chkHideZero.UseVisualStyleBackColor = true;
            this.chkHideZero.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // comboBoxCurrencySymbol
            // 
            this.comboBoxCurrencySymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCurrencySymbol.FormattingEnabled = true;
            this.comboBoxCurrencySymbol.Items.AddRange(new object[] {
            "\\",
            "$",
            "£",
            "€"});
            this.comboBoxCurrencySymbol.Location = new System.Drawing.Point(310, 18);
            this.comboBoxCurrencySymbol.Name = "comboBoxCurrencySymbol";
            this.comboBoxCurrencySymbol.Size = new System.Drawing.Size(65, 21);
            this.comboBoxCurrencySymbol.TabIndex = 5;
            this.comboBoxCurrencySymbol.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
            this.comboBoxCurrencySymbol.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(43, 45);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "端数処理";
            // 
            // checkBoxIsUsingCurrencySign
            // 
            this.checkBoxIsUsingCurrencySign.AutoSize = true;
            this.checkBoxIsUsingCurrencySign.Location = new System.Drawing.Point(232, 20);
            this.checkBoxIsUsingCurrencySign.Name = "checkBoxIsUsingCurrencySign";
            this.checkBoxIsUsingCurrencySign.Size = new System.Drawing.Size(74, 17);
            this.checkBoxIsUsingCurrencySign.TabIndex = 4;
            this.checkBoxIsUsingCurrencySign.Text = "通貨記号";
            this.checkBoxIsUsingCurrencySign.UseVisualStyleBackColor = true;
            this.checkBoxIsUsingCurrencySign.CheckedChanged += new System.EventHandler(this.checkBoxIsUsingCurrencySign_CheckedChanged);
            // 
            // checkBoxSign1000
            // 
            this.checkBoxSign1000.AutoSize = true;
            this.checkBoxSign1000.Location = new System.Drawing.Point(232, 44);
            this.checkBoxSign1000.Name = "checkBoxSign1000";
            this.checkBoxSign1000.Size = new System.Drawing.Size(146, 17);
            this.checkBoxSign1000.TabIndex = 6;
            this.checkBoxSign1000.Text = "桁区切り記号を表示する";
            this.checkBoxSign1000.UseVisualStyleBackColor = true;
            this.checkBoxSign1000.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // comboBoxRoundMethod
            // 
            this.comboBoxRoundMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRoundMethod.FormattingEnabled = true;
            this.comboBoxRoundMethod.Items.AddRange(new object[] {
            "四捨五入",
            "切り捨て",
            "切り上げ"});
            this.comboBoxRoundMethod.Location = new System.Drawing.Point(100, 42);
            this.comboBoxRoundMethod.Name = "comboBoxRoundMethod";
            this.comboBoxRoundMethod.Size = new System.Drawing.Size(121, 21);
            this.comboBoxRoundMethod.TabIndex = 3;
            this.comboBoxRoundMethod.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
            this.comboBoxRoundMethod.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
            // 
            // comboBoxNumOfDecimalPoint
            // 
            this.comboBoxNumOfDecimalPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxNumOfDecimalPoint.FormattingEnabled = true;
            this.comboBoxNumOfDecimalPoint.Items.AddRange(new object[] {
            "0桁",
            "1桁",
            "2桁",
            "3桁",
            "自動"});
            this.comboBoxNumOfDecimalPoint.Location = new System.Drawing.Point(100, 18);
            this.comboBoxNumOfDecimalPoint.Name = "comboBoxNumOfDecimalPoint";
            this.comboBoxNumOfDecimalPoint.Size = new System.Drawing.Size(121, 21);
            this.comboBoxNumOfDecimalPoint.TabIndex = 1;
            this.comboBoxNumOfDecimalPoint.SelectedValueChanged += new System.EventHandler(this.comboBoxAlignHor_SelectedValueChanged);
            this.comboBoxNumOfDecimalPoint.Click += new System.EventHandler(this.comboBoxNumOfDecimalPoint_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "小数点以下桁数";
            // 
            // checkBoxNoWrap
            // 
            this.checkBoxNoWrap.AutoSize = true;
            this.checkBoxNoWrap.Location = new System.Drawing.Point(9, 411);
            this.checkBoxNoWrap.Name = "checkBoxNoWrap";
            this.checkBoxNoWrap.Size = new System.Drawing.Size(146, 17);
            this.checkBoxNoWrap.TabIndex = 4;
            this.checkBoxNoWrap.Text = "文章を自動で改行しない";
            this.checkBoxNoWrap.UseVisualStyleBackColor = true;
            this.checkBoxNoWrap.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // checkBoxTypography
            // 
            this.checkBoxTypography.AutoSize = true;
            this.checkBoxTypography.Location = new System.Drawing.Point(173, 434);
            this.checkBoxTypography.Name = "checkBoxTypography";
            this.checkBoxTypography.Size = new System.Drawing.Size(126, 17);
            this.checkBoxTypography.TabIndex = 8;
            this.checkBoxTypography.Text = "禁則処理を使用する";
            this.checkBoxTypography.UseVisualStyleBackColor = true;
            this.checkBoxTypography.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // checkBoxNoBackInPrint
            // 
            this.checkBoxNoBackInPrint.AutoSize = true;
            this.checkBoxNoBackInPrint.Location = new System.Drawing.Point(173, 411);
            this.checkBoxNoBackInPrint.Name = "checkBoxNoBackInPrint";
            this.checkBoxNoBackInPrint.Size = new System.Drawing.Size(225, 17);
            this.checkBoxNoBackInPrint.TabIndex = 7;
            this.checkBoxNoBackInPrint.Text = "印刷時に文字オブジェクト下の背景を消去";
            this.checkBoxNoBackInPrint.UseVisualStyleBackColor = true;
            this.checkBoxNoBackInPrint.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged_1);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.lalSelectColor);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.label_grid_v);
            this.groupBox6.Controls.Add(this.label_grid_h);
            this.groupBox6.Controls.Add(this.num_grid_v);
            this.groupBox6.Controls.Add(this.num_grid_h);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Location = new System.Drawing.Point(6, 136);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(414, 115);
            this.groupBox6.TabIndex = 2;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "グリッド設定";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.radioButtonGridToBack);
            this.groupBox7.Controls.Add(this.radioButtonGridToFront);
            this.groupBox7.Location = new System.Drawing.Point(6, 63);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox7.Size = new System.Drawing.Size(402, 46);
            this.groupBox7.TabIndex = 21;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "グリッドの表示位置";
            // 
            // radioButtonGridToBack
            // 
            this.radioButtonGridToBack.AutoSize = true;
            this.radioButtonGridToBack.Location = new System.Drawing.Point(166, 21);
            this.radioButtonGridToBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonGridToBack.Name = "radioButtonGridToBack";
            this.radioButtonGridToBack.Size = new System.Drawing.Size(95, 17);
            this.radioButtonGridToBack.TabIndex = 1;
            this.radioButtonGridToBack.TabStop = true;
            this.radioButtonGridToBack.Text = "画面の最背面";
            this.radioButtonGridToBack.UseVisualStyleBackColor = true;
            this.radioButtonGridToBack.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // radioButtonGridToFront
            // 
            this.radioButtonGridToFront.AutoSize = true;
            this.radioButtonGridToFront.Location = new System.Drawing.Point(26, 21);
            this.radioButtonGridToFront.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButtonGridToFront.Name = "radioButtonGridToFront";
            this.radioButtonGridToFront.Size = new System.Drawing.Size(95, 17);
            this.radioButtonGridToFront.TabIndex = 0;
            this.radioButtonGridToFront.TabStop = true;
            this.radioButtonGridToFront.Text = "画面の最前面";
            this.radioButtonGridToFront.UseVisualStyleBackColor = true;
            this.radioButtonGridToFront.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // lalSelectColor
            // 
            this.lalSelectColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lalSelectColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lalSelectColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lalSelectColor.Location = new System.Drawing.Point(288, 11);
            this.lalSelectColor.Name = "lalSelectColor";
            this.lalSelectColor.Size = new System.Drawing.Size(64, 21);
            this.lalSelectColor.TabIndex = 20;
            this.lalSelectColor.Click += new System.EventHandler(this.lalSelectColor_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(254, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "色";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(9, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Y方向間隔";
            // 
            // label_grid_v
            // 
            this.label_grid_v.AutoSize = true;
            this.label_grid_v.Location = new System.Drawing.Point(169, 40);
            this.label_grid_v.Name = "label_grid_v";
            this.label_grid_v.Size = new System.Drawing.Size(23, 13);
            this.label_grid_v.TabIndex = 8;
            this.label_grid_v.Text = "mm";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(9, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 5;
            this.label8.Text = "X方向間隔";
            // 
            // label_grid_h
            // 
            this.label_grid_h.AutoSize = true;
            this.label_grid_h.Location = new System.Drawing.Point(169, 16);
            this.label_grid_h.Name = "label_grid_h";
            this.label_grid_h.Size = new System.Drawing.Size(23, 13);
            this.label_grid_h.TabIndex = 8;
            this.label_grid_h.Text = "mm";
            // 
            // num_grid_v
            // 
            this.num_grid_v.DecimalPlaces = 2;
            this.num_grid_v.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.num_grid_v.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_grid_v.Location = new System.Drawing.Point(93, 36);
            this.num_grid_v.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.num_grid_v.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.num_grid_v.Name = "num_grid_v";
            this.num_grid_v.Size = new System.Drawing.Size(70, 20);
            this.num_grid_v.TabIndex = 1;
            this.num_grid_v.Text = "0.01";
            this.num_grid_v.UnitString = "px";
            this.num_grid_v.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.num_grid_v.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
            this.num_grid_v.GotFocus += new System.EventHandler(this.num_grid_h_GotFocus);
            this.num_grid_v.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_grid_h_KeyDown);
            this.num_grid_v.LostFocus += new System.EventHandler(this.num_grid_h_LostFocus);
            // 
            // num_grid_h
            // 
            this.num_grid_h.DecimalPlaces = 2;
            this.num_grid_h.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.num_grid_h.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.num_grid_h.Location = new System.Drawing.Point(93, 12);
            this.num_grid_h.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.num_grid_h.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.num_grid_h.Name = "num_grid_h";
            this.num_grid_h.Size = new System.Drawing.Size(70, 20);
            this.num_grid_h.TabIndex = 0;
            this.num_grid_h.Text = "0.01";
            this.num_grid_h.UnitString = "px";
            this.num_grid_h.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.num_grid_h.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
            this.num_grid_h.GotFocus += new System.EventHandler(this.num_grid_h_GotFocus);
            this.num_grid_h.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_grid_h_KeyDown);
            this.num_grid_h.LostFocus += new System.EventHandler(this.num_grid_h_LostFocus);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox9);
            this.groupBox8.Controls.Add(this.groupBox10);
            this.groupBox8.Location = new System.Drawing.Point(6, 261);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(414, 144);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "オブジェクト整列設定";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chk_show_size_ref);
            this.groupBox9.Controls.Add(this.radioEqualLast);
            this.groupBox9.Controls.Add(this.radioEqualFirst);
            this.groupBox9.Location = new System.Drawing.Point(213, 19);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(195, 119);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "幅合わせの基準";
            // 
            // chk_show_size_ref
            // 
            this.chk_show_size_ref.AutoSize = true;
            this.chk_show_size_ref.Location = new System.Drawing.Point(7, 88);
            this.chk_show_size_ref.Name = "chk_show_size_ref";
            this.chk_show_size_ref.Size = new System.Drawing.Size(159, 17);
            this.chk_show_size_ref.TabIndex = 2;
            this.chk_show_size_ref.Text = "基準点を画面上に表示する";
            this.chk_show_size_ref.UseVisualStyleBackColor = true;
            this.chk_show_size_ref.CheckedChanged += new System.EventHandler(this.chk_show_size_ref_CheckedChanged);
            // 
            // radioEqualLast
            // 
            this.radioEqualLast.AutoSize = true;
            this.radioEqualLast.Location = new System.Drawing.Point(16, 42);
            this.radioEqualLast.Name = "radioEqualLast";
            this.radioEqualLast.Size = new System.Drawing.Size(151, 17);
            this.radioEqualLast.TabIndex = 1;
            this.radioEqualLast.TabStop = true;
            this.radioEqualLast.Text = "最後に選択したオブジェクト";
            this.radioEqualLast.UseVisualStyleBackColor = true;
            this.radioEqualLast.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // radioEqualFirst
            // 
            this.radioEqualFirst.AutoSize = true;
            this.radioEqualFirst.Location = new System.Drawing.Point(16, 19);
            this.radioEqualFirst.Name = "radioEqualFirst";
            this.radioEqualFirst.Size = new System.Drawing.Size(151, 17);
            this.radioEqualFirst.TabIndex = 0;
            this.radioEqualFirst.TabStop = true;
            this.radioEqualFirst.Text = "最初に選択したオブジェクト";
            this.radioEqualFirst.UseVisualStyleBackColor = true;
            this.radioEqualFirst.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.chk_show_location_ref);
            this.groupBox10.Controls.Add(this.radioAlignLast);
            this.groupBox10.Controls.Add(this.radioAlignFirst);
            this.groupBox10.Controls.Add(this.radioAlignMost);
            this.groupBox10.Location = new System.Drawing.Point(6, 19);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(195, 119);
            this.groupBox10.TabIndex = 0;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "位置揃えの基準";
            // 
            // chk_show_location_ref
            // 
            this.chk_show_location_ref.AutoSize = true;
            this.chk_show_location_ref.Location = new System.Drawing.Point(7, 94);
            this.chk_show_location_ref.Name = "chk_show_location_ref";
            this.chk_show_location_ref.Size = new System.Drawing.Size(159, 17);
            this.chk_show_location_ref.TabIndex = 3;
            this.chk_show_location_ref.Text = "基準点を画面上に表示する";
            this.chk_show_location_ref.UseVisualStyleBackColor = true;
            this.chk_show_location_ref.CheckedChanged += new System.EventHandler(this.chk_show_location_ref_CheckedChanged);
            // 
            // radioAlignLast
            // 
            this.radioAlignLast.AutoSize = true;
            this.radioAlignLast.Location = new System.Drawing.Point(16, 65);
            this.radioAlignLast.Name = "radioAlignLast";
            this.radioAlignLast.Size = new System.Drawing.Size(151, 17);
            this.radioAlignLast.TabIndex = 2;
            this.radioAlignLast.TabStop = true;
            this.radioAlignLast.Text = "最後に選択したオブジェクト";
            this.radioAlignLast.UseVisualStyleBackColor = true;
            this.radioAlignLast.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // radioAlignFirst
            // 
            this.radioAlignFirst.AutoSize = true;
            this.radioAlignFirst.Location = new System.Drawing.Point(16, 42);
            this.radioAlignFirst.Name = "radioAlignFirst";
            this.radioAlignFirst.Size = new System.Drawing.Size(151, 17);
            this.radioAlignFirst.TabIndex = 1;
            this.radioAlignFirst.TabStop = true;
            this.radioAlignFirst.Text = "最初に選択したオブジェクト";
            this.radioAlignFirst.UseVisualStyleBackColor = true;
            this.radioAlignFirst.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // radioAlignMost
            // 
            this.radioAlignMost.AutoSize = true;
            this.radioAlignMost.Location = new System.Drawing.Point(16, 19);
            this.radioAlignMost.Name = "radioAlignMost";
            this.radioAlignMost.Size = new System.Drawing.Size(134, 17);
            this.radioAlignMost.TabIndex = 0;
            this.radioAlignMost.TabStop = true;
            this.radioAlignMost.Text = "選択オブジェクトの先端";
            this.radioAlignMost.UseVisualStyleBackColor = true;
            this.radioAlignMost.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label12);
            this.groupBox11.Controls.Add(this.btnImportString);
            this.groupBox11.Controls.Add(this.btnExportString);
            this.groupBox11.Location = new System.Drawing.Point(6, 60);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(414, 73);
            this.groupBox11.TabIndex = 2;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "定型文";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(333, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "定型文に登録されたデータの書き出し、および、読み込みを行います。";
            // 
            // btnImportString
            // 
            this.btnImportString.Location = new System.Drawing.Point(166, 44);
            this.btnImportString.Name = "btnImportString";
            this.btnImportString.Size = new System.Drawing.Size(138, 23);
            this.btnImportString.TabIndex = 2;
            this.btnImportString.Text = "定型文のインポート";
            this.btnImportString.UseVisualStyleBackColor = true;
            this.btnImportString.Click += new System.EventHandler(this.btnImportString_Click);
            // 
            // btnExportString
            // 
            this.btnExportString.Location = new System.Drawing.Point(15, 44);
            this.btnExportString.Name = "btnExportString";
            this.btnExportString.Size = new System.Drawing.Size(138, 23);
            this.btnExportString.TabIndex = 1;
            this.btnExportString.Text = "定型文のエクスポート";
            this.btnExportString.UseVisualStyleBackColor = true;
            this.btnExportString.Click += new System.EventHandler(this.btnExportString_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label14);
            this.groupBox12.Controls.Add(this.rdPrintTableInTable);
            this.groupBox12.Controls.Add(this.rdPrintTableInShow);
            this.groupBox12.Location = new System.Drawing.Point(6, 139);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(414, 101);
            this.groupBox12.TabIndex = 3;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "表オブジェクトまたはラベルオブジェクト使用時の印刷設定";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Green;
            this.label14.Location = new System.Drawing.Point(10, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(368, 26);
            this.label14.TabIndex = 0;
            this.label14.Text = "表オブジェクトまたはラベルオブジェクトと、表データとリンクしたオブジェクトが混在\r\nしている際の印刷時の動作を設定します。";
            // 
            // rdPrintTableInTable
            // 
            this.rdPrintTableInTable.AutoSize = true;
            this.rdPrintTableInTable.Location = new System.Drawing.Point(6, 76);
            this.rdPrintTableInTable.Name = "rdPrintTableInTable";
            this.rdPrintTableInTable.Size = new System.Drawing.Size(333, 17);
            this.rdPrintTableInTable.TabIndex = 2;
            this.rdPrintTableInTable.TabStop = true;
            this.rdPrintTableInTable.Text = "表データとリンクした文字オブジェクトを現在の表示で固定して印刷";
            this.rdPrintTableInTable.UseVisualStyleBackColor = true;
            this.rdPrintTableInTable.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // rdPrintTableInShow
            // 
            this.rdPrintTableInShow.AutoSize = true;
            this.rdPrintTableInShow.Location = new System.Drawing.Point(6, 55);
            this.rdPrintTableInShow.Name = "rdPrintTableInShow";
            this.rdPrintTableInShow.Size = new System.Drawing.Size(338, 17);
            this.rdPrintTableInShow.TabIndex = 1;
            this.rdPrintTableInShow.TabStop = true;
            this.rdPrintTableInShow.Text = "表オブジェクトまたはラベルオブジェクトを現在の表示で固定して印刷";
            this.rdPrintTableInShow.UseVisualStyleBackColor = true;
            this.rdPrintTableInShow.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.rdSelectBack);
            this.groupBox13.Controls.Add(this.rdSelectFront);
            this.groupBox13.Location = new System.Drawing.Point(6, 246);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(414, 44);
            this.groupBox13.TabIndex = 4;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Tabキーの動作設定";
            // 
            // rdSelectBack
            // 
            this.rdSelectBack.AutoSize = true;
            this.rdSelectBack.Location = new System.Drawing.Point(207, 19);
            this.rdSelectBack.Name = "rdSelectBack";
            this.rdSelectBack.Size = new System.Drawing.Size(204, 17);
            this.rdSelectBack.TabIndex = 1;
            this.rdSelectBack.TabStop = true;
            this.rdSelectBack.Text = "前面から背面のオブジェクトに移動する";
            this.rdSelectBack.UseVisualStyleBackColor = true;
            this.rdSelectBack.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // rdSelectFront
            // 
            this.rdSelectFront.AutoSize = true;
            this.rdSelectFront.Location = new System.Drawing.Point(6, 19);
            this.rdSelectFront.Name = "rdSelectFront";
            this.rdSelectFront.Size = new System.Drawing.Size(204, 17);
            this.rdSelectFront.TabIndex = 0;
            this.rdSelectFront.TabStop = true;
            this.rdSelectFront.Text = "背面から前面のオブジェクトに移動する";
            this.rdSelectFront.UseVisualStyleBackColor = true;
            this.rdSelectFront.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.rdCreateBack);
            this.groupBox14.Controls.Add(this.rdCreateFront);
            this.groupBox14.Location = new System.Drawing.Point(6, 296);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(414, 44);
            this.groupBox14.TabIndex = 5;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "オブジェクト新規作成時の追加位置設定";
            // 
            // rdCreateBack
            // 
            this.rdCreateBack.AutoSize = true;
            this.rdCreateBack.Location = new System.Drawing.Point(211, 19);
            this.rdCreateBack.Name = "rdCreateBack";
            this.rdCreateBack.Size = new System.Drawing.Size(159, 17);
            this.rdCreateBack.TabIndex = 1;
            this.rdCreateBack.TabStop = true;
            this.rdCreateBack.Text = "重ね合わせの最背面に作成";
            this.rdCreateBack.UseVisualStyleBackColor = true;
            this.rdCreateBack.CheckedChanged += new System.EventHandler(this.rdCreateBack_CheckedChanged);
            // 
            // rdCreateFront
            // 
            this.rdCreateFront.AutoSize = true;
            this.rdCreateFront.Location = new System.Drawing.Point(6, 19);
            this.rdCreateFront.Name = "rdCreateFront";
            this.rdCreateFront.Size = new System.Drawing.Size(159, 17);
            this.rdCreateFront.TabIndex = 0;
            this.rdCreateFront.TabStop = true;
            this.rdCreateFront.Text = "重ね合わせの最前面に作成";
            this.rdCreateFront.UseVisualStyleBackColor = true;
            this.rdCreateFront.CheckedChanged += new System.EventHandler(this.rdCreateFront_CheckedChanged);
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.checkAutosaveClean);
            this.groupBox17.Controls.Add(this.numericUpDownAutoSaveCleanTime);
            this.groupBox17.Controls.Add(this.label19);
            this.groupBox17.Controls.Add(this.label18);
            this.groupBox17.Controls.Add(this.btnAutoSavePathBrowse);
            this.groupBox17.Controls.Add(this.textAutoSavePath);
            this.groupBox17.Controls.Add(this.checkAutoSave);
            this.groupBox17.Controls.Add(this.numericUpDownAutoSaveTime);
            this.groupBox17.Controls.Add(this.label17);
            this.groupBox17.Location = new System.Drawing.Point(6, 18);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(414, 131);
            this.groupBox17.TabIndex = 0;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "自動データバックアップ設定";
            // 
            // checkAutosaveClean
            // 
            this.checkAutosaveClean.AutoSize = true;
            this.checkAutosaveClean.Location = new System.Drawing.Point(6, 51);
            this.checkAutosaveClean.Name = "checkAutosaveClean";
            this.checkAutosaveClean.Size = new System.Drawing.Size(207, 17);
            this.checkAutosaveClean.TabIndex = 3;
            this.checkAutosaveClean.Text = "バックアップファイルを自動的に削除する";
            this.checkAutosaveClean.UseVisualStyleBackColor = true;
            // 
            // numericUpDownAutoSaveCleanTime
            // 
            this.numericUpDownAutoSaveCleanTime.DecimalPlaces = 0;
            this.numericUpDownAutoSaveCleanTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.numericUpDownAutoSaveCleanTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAutoSaveCleanTime.Location = new System.Drawing.Point(342, 48);
            this.numericUpDownAutoSaveCleanTime.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numericUpDownAutoSaveCleanTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAutoSaveCleanTime.Name = "numericUpDownAutoSaveCleanTime";
            this.numericUpDownAutoSaveCleanTime.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownAutoSaveCleanTime.TabIndex = 5;
            this.numericUpDownAutoSaveCleanTime.Text = "10";
            this.numericUpDownAutoSaveCleanTime.UnitString = "分";
            this.numericUpDownAutoSaveCleanTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(208, 51);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(141, 13);
            this.label19.TabIndex = 4;
            this.label19.Text = "ファイルを保持する期間（日）";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 82);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(182, 13);
            this.label18.TabIndex = 6;
            this.label18.Text = "バックアップファイルの保存先フォルダー";
            // 
            // btnAutoSavePathBrowse
            // 
            this.btnAutoSavePathBrowse.Location = new System.Drawing.Point(333, 99);
            this.btnAutoSavePathBrowse.Name = "btnAutoSavePathBrowse";
            this.btnAutoSavePathBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnAutoSavePathBrowse.TabIndex = 8;
            this.btnAutoSavePathBrowse.Text = "参照";
            this.btnAutoSavePathBrowse.UseVisualStyleBackColor = true;
            this.btnAutoSavePathBrowse.Click += new System.EventHandler(this.btnAutoSavePathBrowse_Click);
            // 
            // textAutoSavePath
            // 
            this.textAutoSavePath.Location = new System.Drawing.Point(6, 101);
            this.textAutoSavePath.Name = "textAutoSavePath";
            this.textAutoSavePath.Size = new System.Drawing.Size(322, 20);
            this.textAutoSavePath.TabIndex = 7;
            this.textAutoSavePath.TextChanged += new System.EventHandler(this.textAutoSavePath_TextChanged);
            // 
            // checkAutoSave
            // 
            this.checkAutoSave.AutoSize = true;
            this.checkAutoSave.Location = new System.Drawing.Point(6, 25);
            this.checkAutoSave.Name = "checkAutoSave";
            this.checkAutoSave.Size = new System.Drawing.Size(128, 17);
            this.checkAutoSave.TabIndex = 0;
            this.checkAutoSave.Text = "自動バックアップを行う";
            this.checkAutoSave.UseVisualStyleBackColor = true;
            this.checkAutoSave.CheckedChanged += new System.EventHandler(this.checkAutoSave_CheckedChanged);
            // 
            // numericUpDownAutoSaveTime
            // 
            this.numericUpDownAutoSaveTime.DecimalPlaces = 0;
            this.numericUpDownAutoSaveTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.numericUpDownAutoSaveTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAutoSaveTime.Location = new System.Drawing.Point(342, 22);
            this.numericUpDownAutoSaveTime.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownAutoSaveTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownAutoSaveTime.Name = "numericUpDownAutoSaveTime";
            this.numericUpDownAutoSaveTime.Size = new System.Drawing.Size(45, 20);
            this.numericUpDownAutoSaveTime.TabIndex = 2;
            this.numericUpDownAutoSaveTime.Text = "10";
            this.numericUpDownAutoSaveTime.UnitString = "分";
            this.numericUpDownAutoSaveTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownAutoSaveTime.ValueChanged += new System.EventHandler(this.numericUpDownAutoSaveTime_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label17.Location = new System.Drawing.Point(208, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(131, 13);
            this.label17.TabIndex = 1;
            this.label17.Text = "自動保存される間隔（分）";
            // 
            // checkSaveNoReplace
            // 
            this.checkSaveNoReplace.AutoSize = true;
            this.checkSaveNoReplace.Location = new System.Drawing.Point(12, 166);
            this.checkSaveNoReplace.Name = "checkSaveNoReplace";
            this.checkSaveNoReplace.Size = new System.Drawing.Size(207, 17);
            this.checkSaveNoReplace.TabIndex = 1;
            this.checkSaveNoReplace.Text = "データファイルの上書き保存を禁止する";
            this.checkSaveNoReplace.UseVisualStyleBackColor = true;
            this.checkSaveNoReplace.CheckedChanged += new System.EventHandler(this.checkSaveNoReplace_CheckedChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(263, 534);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 24);
            this.buttonCancel.TabIndex = 26;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(177, 534);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 24);
            this.btn_ok.TabIndex = 25;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // radioButtonAutoSettings
            // 
            this.radioButtonAutoSettings.AutoSize = true;
            this.radioButtonAutoSettings.Checked = true;
            this.radioButtonAutoSettings.Location = new System.Drawing.Point(15, 9);
            this.radioButtonAutoSettings.Name = "radioButtonAutoSettings";
            this.radioButtonAutoSettings.Size = new System.Drawing.Size(257, 17);
            this.radioButtonAutoSettings.TabIndex = 0;
            this.radioButtonAutoSettings.TabStop = true;
            this.radioButtonAutoSettings.Text = "自動設定(最後に入力した値が初期値となります)";
            this.radioButtonAutoSettings.UseVisualStyleBackColor = true;
            this.radioButtonAutoSettings.CheckedChanged += new System.EventHandler(this.radioButtonAutoSettings_CheckedChanged);
            // 
            // radioButtonManualSettings
            // 
            this.radioButtonManualSettings.AutoSize = true;
            this.radioButtonManualSettings.Location = new System.Drawing.Point(15, 30);
            this.radioButtonManualSettings.Name = "radioButtonManualSettings";
            this.radioButtonManualSettings.Size = new System.Drawing.Size(73, 17);
            this.radioButtonManualSettings.TabIndex = 1;
            this.radioButtonManualSettings.Text = "手動設定";
            this.radioButtonManualSettings.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Controls.Add(this.tabPage5);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(434, 528);
            this.tabControl.TabIndex = 3;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.radioButtonManualSettings);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.radioButtonAutoSettings);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(426, 502);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "属性初期値設定";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.chkUseVirtualGuide);
            this.tabPage2.Controls.Add(this.checkBoxShowSize);
            this.tabPage2.Controls.Add(this.groupBox15);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(426, 502);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "表示・整列";
            // 
            // chkUseVirtualGuide
            // 
            this.chkUseVirtualGuide.AutoSize = true;
            this.chkUseVirtualGuide.Location = new System.Drawing.Point(12, 411);
            this.chkUseVirtualGuide.Name = "chkUseVirtualGuide";
            this.chkUseVirtualGuide.Size = new System.Drawing.Size(154, 17);
            this.chkUseVirtualGuide.TabIndex = 4;
            this.chkUseVirtualGuide.Text = "仮想ガイド機能を使用する";
            this.chkUseVirtualGuide.UseVisualStyleBackColor = true;
            this.chkUseVirtualGuide.CheckedChanged += new System.EventHandler(this.chkUseVirtualGuide_CheckedChanged);
            // 
            // checkBoxShowSize
            // 
            this.checkBoxShowSize.AutoSize = true;
            this.checkBoxShowSize.Location = new System.Drawing.Point(12, 17);
            this.checkBoxShowSize.Name = "checkBoxShowSize";
            this.checkBoxShowSize.Size = new System.Drawing.Size(186, 17);
            this.checkBoxShowSize.TabIndex = 0;
            this.checkBoxShowSize.Text = "画面上に用紙サイズの表示を行う";
            this.checkBoxShowSize.UseVisualStyleBackColor = true;
            this.checkBoxShowSize.CheckedChanged += new System.EventHandler(this.checkBoxShowSize_CheckedChanged);
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.comboBoxPUnit);
            this.groupBox15.Controls.Add(this.label6);
            this.groupBox15.Controls.Add(this.label13);
            this.groupBox15.Controls.Add(this.comboBoxUnit);
            this.groupBox15.Location = new System.Drawing.Point(6, 43);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(414, 82);
            this.groupBox15.TabIndex = 1;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "単位設定";
            // 
            // comboBoxPUnit
            // 
            this.comboBoxPUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPUnit.FormattingEnabled = true;
            this.comboBoxPUnit.Location = new System.Drawing.Point(271, 47);
            this.comboBoxPUnit.Name = "comboBoxPUnit";
            this.comboBoxPUnit.Size = new System.Drawing.Size(99, 21);
            this.comboBoxPUnit.TabIndex = 1;
            this.comboBoxPUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxPUnit_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(196, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "定規・グリッドの表示、オブジェクトの情報";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(19, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(137, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "属性設定の各種設定項目";
            // 
            // comboBoxUnit
            // 
            this.comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit.FormattingEnabled = true;
            this.comboBoxUnit.Location = new System.Drawing.Point(271, 19);
            this.comboBoxUnit.Name = "comboBoxUnit";
            this.comboBoxUnit.Size = new System.Drawing.Size(99, 21);
            this.comboBoxUnit.TabIndex = 0;
            this.comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.comboBoxUnit_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.chk_NoneShow_AutoUpdate);
            this.tabPage3.Controls.Add(this.groupBox16);
            this.tabPage3.Controls.Add(this.btnClearHistory);
            this.tabPage3.Controls.Add(this.groupBox14);
            this.tabPage3.Controls.Add(this.groupBox13);
            this.tabPage3.Controls.Add(this.groupBox12);
            this.tabPage3.Controls.Add(this.groupBox11);
            this.tabPage3.Controls.Add(this.chk_InputStringWithKeyDown);
            this.tabPage3.Controls.Add(this.chk_Show_StartWindow);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(426, 502);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "その他";
            // 
            // chk_NoneShow_AutoUpdate
            // 
            this.chk_NoneShow_AutoUpdate.AutoSize = true;
            this.chk_NoneShow_AutoUpdate.Location = new System.Drawing.Point(6, 57);
            this.chk_NoneShow_AutoUpdate.Name = "chk_NoneShow_AutoUpdate";
            this.chk_NoneShow_AutoUpdate.Size = new System.Drawing.Size(224, 17);
            this.chk_NoneShow_AutoUpdate.TabIndex = 8;
            this.chk_NoneShow_AutoUpdate.Text = "起動時に自動更新ウィンドウを表示しない";
            this.chk_NoneShow_AutoUpdate.UseVisualStyleBackColor = true;
            this.chk_NoneShow_AutoUpdate.Visible = false;
            this.chk_NoneShow_AutoUpdate.CheckedChanged += new System.EventHandler(this.chk_NoneShow_AutoUpdate_CheckedChanged);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.btnBrowseDefaultPath);
            this.groupBox16.Controls.Add(this.txtDefaultPath);
            this.groupBox16.Controls.Add(this.radioDefaultToSave);
            this.groupBox16.Controls.Add(this.radioDefaultToLast);
            this.groupBox16.Location = new System.Drawing.Point(6, 346);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(414, 71);
            this.groupBox16.TabIndex = 6;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "データファイル保存先の設定";
            // 
            // btnBrowseDefaultPath
            // 
            this.btnBrowseDefaultPath.Location = new System.Drawing.Point(333, 40);
            this.btnBrowseDefaultPath.Name = "btnBrowseDefaultPath";
            this.btnBrowseDefaultPath.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseDefaultPath.TabIndex = 3;
            this.btnBrowseDefaultPath.Text = "参照";
            this.btnBrowseDefaultPath.UseVisualStyleBackColor = true;
            this.btnBrowseDefaultPath.Click += new System.EventHandler(this.btnBrowseDefaultPath_Click);
            // 
            // txtDefaultPath
            // 
            this.txtDefaultPath.Location = new System.Drawing.Point(6, 42);
            this.txtDefaultPath.Name = "txtDefaultPath";
            this.txtDefaultPath.Size = new System.Drawing.Size(322, 20);
            this.txtDefaultPath.TabIndex = 2;
            this.txtDefaultPath.TextChanged += new System.EventHandler(this.txtDefaultPath_TextChanged);
            // 
            // radioDefaultToSave
            // 
            this.radioDefaultToSave.AutoSize = true;
            this.radioDefaultToSave.Location = new System.Drawing.Point(211, 19);
            this.radioDefaultToSave.Name = "radioDefaultToSave";
            this.radioDefaultToSave.Size = new System.Drawing.Size(155, 17);
            this.radioDefaultToSave.TabIndex = 1;
            this.radioDefaultToSave.TabStop = true;
            this.radioDefaultToSave.Text = "保存を行うフォルダーを指定";
            this.radioDefaultToSave.UseVisualStyleBackColor = true;
            this.radioDefaultToSave.CheckedChanged += new System.EventHandler(this.radioDefaultToSave_CheckedChanged);
            // 
            // radioDefaultToLast
            // 
            this.radioDefaultToLast.AutoSize = true;
            this.radioDefaultToLast.Location = new System.Drawing.Point(6, 19);
            this.radioDefaultToLast.Name = "radioDefaultToLast";
            this.radioDefaultToLast.Size = new System.Drawing.Size(178, 17);
            this.radioDefaultToLast.TabIndex = 0;
            this.radioDefaultToLast.TabStop = true;
            this.radioDefaultToLast.Text = "最後に使用したフォルダーに保存";
            this.radioDefaultToLast.UseVisualStyleBackColor = true;
            this.radioDefaultToLast.CheckedChanged += new System.EventHandler(this.radioDefaultToLast_CheckedChanged);
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.Location = new System.Drawing.Point(12, 432);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(195, 23);
            this.btnClearHistory.TabIndex = 7;
            this.btnClearHistory.Text = "ファイルの使用履歴を削除する";
            this.btnClearHistory.UseVisualStyleBackColor = true;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // chk_InputStringWithKeyDown
            // 
            this.chk_InputStringWithKeyDown.AutoSize = true;
            this.chk_InputStringWithKeyDown.Location = new System.Drawing.Point(6, 34);
            this.chk_InputStringWithKeyDown.Name = "chk_InputStringWithKeyDown";
            this.chk_InputStringWithKeyDown.Size = new System.Drawing.Size(275, 17);
            this.chk_InputStringWithKeyDown.TabIndex = 1;
            this.chk_InputStringWithKeyDown.Text = "文字オブジェクトをクリックで即時入力状態へ移行する";
            this.chk_InputStringWithKeyDown.UseVisualStyleBackColor = true;
            this.chk_InputStringWithKeyDown.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // chk_Show_StartWindow
            // 
            this.chk_Show_StartWindow.AutoSize = true;
            this.chk_Show_StartWindow.Location = new System.Drawing.Point(6, 11);
            this.chk_Show_StartWindow.Name = "chk_Show_StartWindow";
            this.chk_Show_StartWindow.Size = new System.Drawing.Size(201, 17);
            this.chk_Show_StartWindow.TabIndex = 0;
            this.chk_Show_StartWindow.Text = "起動時にスタートウィンドウを表示する";
            this.chk_Show_StartWindow.UseVisualStyleBackColor = true;
            this.chk_Show_StartWindow.CheckedChanged += new System.EventHandler(this.chk_Show_StartWindow_CheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.buttonDefaultTypography);
            this.tabPage4.Controls.Add(this.textBoxCantEndLine);
            this.tabPage4.Controls.Add(this.textBoxCantStartLine);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.checkBoxTypography1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(426, 502);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "禁則処理";
            // 
            // buttonDefaultTypography
            // 
            this.buttonDefaultTypography.Location = new System.Drawing.Point(267, 131);
            this.buttonDefaultTypography.Name = "buttonDefaultTypography";
            this.buttonDefaultTypography.Size = new System.Drawing.Size(115, 22);
            this.buttonDefaultTypography.TabIndex = 5;
            this.buttonDefaultTypography.Text = "初期状態に戻す";
            this.buttonDefaultTypography.UseVisualStyleBackColor = true;
            this.buttonDefaultTypography.Click += new System.EventHandler(this.buttonDefaultTypography_Click);
            // 
            // textBoxCantEndLine
            // 
            this.textBoxCantEndLine.Location = new System.Drawing.Point(33, 86);
            this.textBoxCantEndLine.Name = "textBoxCantEndLine";
            this.textBoxCantEndLine.Size = new System.Drawing.Size(371, 20);
            this.textBoxCantEndLine.TabIndex = 4;
            this.textBoxCantEndLine.TextChanged += new System.EventHandler(this.textBoxCantEndLine_TextChanged);
            // 
            // textBoxCantStartLine
            // 
            this.textBoxCantStartLine.Location = new System.Drawing.Point(33, 38);
            this.textBoxCantStartLine.Name = "textBoxCantStartLine";
            this.textBoxCantStartLine.Size = new System.Drawing.Size(371, 20);
            this.textBoxCantStartLine.TabIndex = 2;
            this.textBoxCantStartLine.TextChanged += new System.EventHandler(this.textBoxCantStartLine_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(30, 70);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(79, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "行末禁則文字";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(30, 22);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(79, 13);
            this.label15.TabIndex = 1;
            this.label15.Text = "行頭禁則文字";
            // 
            // checkBoxTypography1
            // 
            this.checkBoxTypography1.AutoSize = true;
            this.checkBoxTypography1.Location = new System.Drawing.Point(47, 217);
            this.checkBoxTypography1.Name = "checkBoxTypography1";
            this.checkBoxTypography1.Size = new System.Drawing.Size(201, 17);
            this.checkBoxTypography1.TabIndex = 6;
            this.checkBoxTypography1.Text = "起動時にスタートウィンドウを表示する";
            this.checkBoxTypography1.UseVisualStyleBackColor = true;
            this.checkBoxTypography1.Visible = false;
            this.checkBoxTypography1.CheckedChanged += new System.EventHandler(this.checkBoxTypography_CheckedChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.groupBox17);
            this.tabPage5.Controls.Add(this.checkSaveNoReplace);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(426, 502);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "データ保存";
            // 
            // btn_apply
            // 
            this.btn_apply.Location = new System.Drawing.Point(349, 534);
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.Size = new System.Drawing.Size(75, 24);
            this.btn_apply.TabIndex = 1;
            this.btn_apply.Text = "適　用";
            this.btn_apply.UseVisualStyleBackColor = true;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // SetDefaultProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(434, 568);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.btn_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetDefaultProperty";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 40);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "環境設定";
            this.Load += new System.EventHandler(this.SetDefaultProperty_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaddingRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaddingLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaddingBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPaddingTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumsOfRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumsPerRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMin)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTransparency)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLetterDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineSpace)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_grid_v)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_grid_h)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveCleanTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoSaveTime)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private bool bIsLoad = true;                // コントロールコンストラクタでコールされるイベントハンドラの無効化
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonAutoSettings;
        private System.Windows.Forms.RadioButton radioButtonManualSettings;
        private Extension.NumericUpDownEx numericUpDownLetterDistance;
        private Extension.NumericUpDownEx numericUpDownLineSpace;
        private System.Windows.Forms.ComboBox comboBoxAlignVer;
        private System.Windows.Forms.ComboBox comboBoxAlignHor;
        private System.Windows.Forms.CheckBox checkBoxFontStrike;
        private System.Windows.Forms.CheckBox checkBoxUnderline;
        private System.Windows.Forms.CheckBox checkBoxFontItalic;
        private System.Windows.Forms.CheckBox checkBoxFontBold;
        private System.Windows.Forms.CheckBox checkBoxFontSizeAuto;
        private System.Windows.Forms.Label labelFontColor;
        private System.Windows.Forms.ComboBox comboBoxFontSize;
        private System.Windows.Forms.ComboBox comboBoxFontName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBoxIsUsingCurrencySign;
        private System.Windows.Forms.CheckBox checkBoxSign1000;
        private System.Windows.Forms.ComboBox comboBoxRoundMethod;
        private System.Windows.Forms.ComboBox comboBoxNumOfDecimalPoint;
        private System.Windows.Forms.ComboBox comboBoxCurrencySymbol;
        private System.Windows.Forms.RadioButton radioButtonFontDirectVertical;
        private System.Windows.Forms.RadioButton radioButtonFontDirectNormal;
        private System.Windows.Forms.CheckBox checkBoxNoBackInPrint;
        private System.Windows.Forms.CheckBox checkBoxNoWrap;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button btn_ok;
        private System.Drawing.PointF ptTempGridSize = System.Drawing.PointF.Empty;		// グリッド間隔設定用テンポラリー
        private System.Windows.Forms.CheckBox chkHideZero;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btn_apply;
        private Extension.NumericUpDownEx num_grid_v;
        private Extension.NumericUpDownEx num_grid_h;
        private System.Windows.Forms.Label label_grid_v;
        private System.Windows.Forms.Label label_grid_h;
        public System.Windows.Forms.Label lalSelectColor;
        public System.Windows.Forms.RadioButton radioButtonGridToBack;
        public System.Windows.Forms.RadioButton radioButtonGridToFront;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton radioEqualLast;
        private System.Windows.Forms.RadioButton radioEqualFirst;
        private System.Windows.Forms.RadioButton radioAlignFirst;
        private System.Windows.Forms.RadioButton radioAlignMost;
        private System.Windows.Forms.CheckBox chk_show_size_ref;
        private System.Windows.Forms.CheckBox chk_Show_StartWindow;
        private System.Windows.Forms.CheckBox chk_InputStringWithKeyDown;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnExportString;
        private System.Windows.Forms.Button btnImportString;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.RadioButton rdPrintTableInShow;
        private System.Windows.Forms.RadioButton rdPrintTableInTable;
        private System.Windows.Forms.RadioButton rdSelectBack;
        private System.Windows.Forms.RadioButton rdSelectFront;
        private Extension.NumericUpDownEx numericUpDownTransparency;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox checkBoxFontSizeAutoLimit;
        private Extension.NumericUpDownEx numericUpDownLimitMax;
        private Extension.NumericUpDownEx numericUpDownLimitMin;
        private System.Windows.Forms.RadioButton rdCreateBack;
        private System.Windows.Forms.RadioButton rdCreateFront;
        private System.Windows.Forms.ComboBox comboBoxUnit;
        private System.Windows.Forms.CheckBox chk_show_location_ref;
        private System.Windows.Forms.RadioButton radioAlignLast;
        private System.Windows.Forms.CheckBox checkBoxShowSize;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.ComboBox comboBoxPUnit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.CheckBox checkBoxTypography1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button buttonDefaultTypography;
        private System.Windows.Forms.TextBox textBoxCantEndLine;
        private System.Windows.Forms.TextBox textBoxCantStartLine;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnClearHistory;
        private Extension.NumericUpDownEx numericUpDownNumsOfRows;
        private Extension.NumericUpDownEx numericUpDownNumsPerRow;
        private System.Windows.Forms.Label labelOfRows;
        private System.Windows.Forms.Label labelPerRow;
        private System.Windows.Forms.CheckBox checkBoxFixCharNum;
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.CheckBox checkBoxTypography;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox chkUseVirtualGuide;
        private System.Windows.Forms.GroupBox groupBox7;
        public System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnBrowseDefaultPath;
        private System.Windows.Forms.TextBox txtDefaultPath;
        private System.Windows.Forms.RadioButton radioDefaultToSave;
        private System.Windows.Forms.RadioButton radioDefaultToLast;
        private System.Windows.Forms.GroupBox groupBox16;
        private Extension.NumericUpDownEx numericPaddingRight;
        private System.Windows.Forms.Label labelPaddingRight;
        private Extension.NumericUpDownEx numericPaddingLeft;
        private System.Windows.Forms.Label labelPaddingLeft;
        private Extension.NumericUpDownEx numericPaddingBottom;
        private System.Windows.Forms.Label labelPaddingDown;
        private Extension.NumericUpDownEx numericPaddingTop;
        private System.Windows.Forms.Label labelPaddingTop;
        private System.Windows.Forms.CheckBox chkPadding;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnAutoSavePathBrowse;
        private System.Windows.Forms.TextBox textAutoSavePath;
        private System.Windows.Forms.CheckBox checkSaveNoReplace;
        private System.Windows.Forms.CheckBox checkAutoSave;
        private Extension.NumericUpDownEx numericUpDownAutoSaveTime;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chk_NoneShow_AutoUpdate;
        private System.Windows.Forms.CheckBox checkAutosaveClean;
        private Extension.NumericUpDownEx numericUpDownAutoSaveCleanTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox14;
    }
}
