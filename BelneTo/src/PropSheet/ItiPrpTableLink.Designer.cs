namespace BelneTo.PropSheet
{
    partial class ItiPrpTableLink
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new BelneTo.Extension.PanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabStyle = new Itipro.extension.LabelEx();
            this.tabSet = new Itipro.extension.LabelEx();
            this.tabVIew = new Itipro.extension.LabelEx();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.chk_fix = new System.Windows.Forms.CheckBox();
            this.chk_print = new System.Windows.Forms.CheckBox();
            this.tmTickValue = new System.Windows.Forms.Timer(this.components);
            this.tmpPanelMain = new System.Windows.Forms.Panel();
            this.comboColumn = new System.Windows.Forms.ComboBox();
            this.labelEx18 = new Itipro.extension.LabelEx();
            this.labelFont = new System.Windows.Forms.Label();
            this.comboBoxFontName = new System.Windows.Forms.ComboBox();
            this.labelFontSize = new System.Windows.Forms.Label();
            this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
            this.btnFontSizeDecrease = new Itipro.extension.TransButton();
            this.btnFontSizeIncrease = new Itipro.extension.TransButton();
            this.checkBoxFontSizeAuto = new System.Windows.Forms.CheckBox();
            this.checkBoxFontSizeAutoLimit = new Itipro.extension.TransButton();
            this.label23 = new System.Windows.Forms.Label();
            this.numericUpDownLimitMin = new BelneTo.Extension.NumericUpDownEx();
            this.label24 = new System.Windows.Forms.Label();
            this.numericUpDownLimitMax = new BelneTo.Extension.NumericUpDownEx();
            this.chk_generalize_fontsize = new Itipro.extension.TransButton();
            this.labelFontStyle = new System.Windows.Forms.Label();
            this.checkBoxFontBold = new System.Windows.Forms.CheckBox();
            this.checkBoxFontItalic = new System.Windows.Forms.CheckBox();
            this.checkBoxUnderline = new System.Windows.Forms.CheckBox();
            this.checkBoxFontStrike = new System.Windows.Forms.CheckBox();
            this.labelFontColor2 = new System.Windows.Forms.Label();
            this.labelFontColor = new System.Windows.Forms.Label();
            this.labelFontDirection = new System.Windows.Forms.Label();
            this.radioButtonFontDirectNormal = new System.Windows.Forms.RadioButton();
            this.radioButtonFontDirectVertical = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rd_h_left = new System.Windows.Forms.RadioButton();
            this.rd_h_center = new System.Windows.Forms.RadioButton();
            this.rd_h_right = new System.Windows.Forms.RadioButton();
            this.rd_h_justify = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.rd_v_top = new System.Windows.Forms.RadioButton();
            this.rd_v_center = new System.Windows.Forms.RadioButton();
            this.rd_v_bottom = new System.Windows.Forms.RadioButton();
            this.rd_v_justify = new System.Windows.Forms.RadioButton();
            this.labelSpace = new System.Windows.Forms.Label();
            this.numericDistanceALetter = new BelneTo.Extension.NumericUpDownEx();
            this.label34 = new System.Windows.Forms.Label();
            this.numericLineSpaceACell = new BelneTo.Extension.NumericUpDownEx();
            this.labelFontMargin = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numLeft = new BelneTo.Extension.NumericUpDownEx();
            this.label12 = new System.Windows.Forms.Label();
            this.numRight = new BelneTo.Extension.NumericUpDownEx();
            this.label13 = new System.Windows.Forms.Label();
            this.numTop = new BelneTo.Extension.NumericUpDownEx();
            this.label25 = new System.Windows.Forms.Label();
            this.numBottom = new BelneTo.Extension.NumericUpDownEx();
            this.labelSize = new System.Windows.Forms.Label();
            this.numericWidth = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.numericHeight = new System.Windows.Forms.NumericUpDown();
            this.tmpPanelSet = new System.Windows.Forms.Panel();
            this.labelEx2 = new Itipro.extension.LabelEx();
            this.comboColTable3 = new System.Windows.Forms.ComboBox();
            this.labelDecPoint = new System.Windows.Forms.Label();
            this.comboNumPoint = new System.Windows.Forms.ComboBox();
            this.labelDispMode = new System.Windows.Forms.Label();
            this.comboRound = new System.Windows.Forms.ComboBox();
            this.checkUseThousandSign = new System.Windows.Forms.CheckBox();
            this.checkUseCurrecySign = new System.Windows.Forms.CheckBox();
            this.cmbCurrency = new System.Windows.Forms.ComboBox();
            this.chkZeroShow = new System.Windows.Forms.CheckBox();
            this.chkTrim = new Itipro.extension.TransButton();
            this.chkHalfFullNum = new Itipro.extension.TransButton();
            this.rdFullNum = new System.Windows.Forms.RadioButton();
            this.rdHanzaNum = new System.Windows.Forms.RadioButton();
            this.rdHaldecNum = new System.Windows.Forms.RadioButton();
            this.labelEx29 = new Itipro.extension.LabelEx();
            this.tmpPanelTable = new System.Windows.Forms.Panel();
            this.labelDispRow = new System.Windows.Forms.Label();
            this.checkedListTableField = new System.Windows.Forms.CheckedListBox();
            this.buttonSelectAll = new System.Windows.Forms.Button();
            this.buttonDeSelectAll = new System.Windows.Forms.Button();
            this.buttonSelectReversal = new System.Windows.Forms.Button();
            this.buttonForward = new System.Windows.Forms.Button();
            this.buttonBackward = new System.Windows.Forms.Button();
            this.labelRowCount = new System.Windows.Forms.Label();
            this.numericRowNumPerPage = new BelneTo.Extension.NumericUpDownEx();
            this.checkNoBackPrint = new System.Windows.Forms.CheckBox();
            this.checkEdge = new System.Windows.Forms.CheckBox();
            this.labelEdgeColor = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.labelEdgeSize = new System.Windows.Forms.Label();
            this.numericEdgeSize = new BelneTo.Extension.NumericUpDownEx();
            this.labelCellSpace = new System.Windows.Forms.Label();
            this.numericCharDistance = new BelneTo.Extension.NumericUpDownEx();
            this.numericLineSpace = new BelneTo.Extension.NumericUpDownEx();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDistanceALetter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLineSpaceACell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRowNumPerPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEdgeSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCharDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLineSpace)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tmpPanelMain.SuspendLayout();
            this.tmpPanelSet.SuspendLayout();
            this.tmpPanelTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.tabControl);
            this.panel1.Controls.Add(this.chk_fix);
            this.panel1.Controls.Add(this.chk_print);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(412, 520);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.tmpPanelMain);
            this.panel2.Controls.Add(this.tmpPanelSet);
            this.panel2.Controls.Add(this.tmpPanelTable);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 33);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(412, 487);
            this.panel2.Enter += new System.EventHandler(this.tabPage1_Enter);
            this.panel2.Leave += new System.EventHandler(this.tabPage1_Leave);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabStyle);
            this.panel3.Controls.Add(this.tabSet);
            this.panel3.Controls.Add(this.tabVIew);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(412, 33);
            // 
            // tabStyle
            // 
            this.tabStyle.BackColor = System.Drawing.Color.Transparent;
            this.tabStyle.Image = global::BelneTo.Properties.Resources.propTabStyle3;
            this.tabStyle.ImageDown = global::BelneTo.Properties.Resources.propTabStyle3;
            this.tabStyle.ImageHover = global::BelneTo.Properties.Resources.propTabStyle2;
            this.tabStyle.ImageNormal = global::BelneTo.Properties.Resources.propTabStyle1;
            this.tabStyle.ImageNormalChecked = global::BelneTo.Properties.Resources.propTabStyle3;
            this.tabStyle.Location = new System.Drawing.Point(14, 0);
            this.tabStyle.Name = "tabStyle";
            this.tabStyle.Selectable = true;
            this.tabStyle.Selected = true;
            this.tabStyle.Size = new System.Drawing.Size(70, 33);
            this.tabStyle.Text = "スタイル";
            this.tabStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabStyle.selectionChanged += new System.EventHandler(this.tabStyle_selectionChanged);
            // 
            // tabSet
            // 
            this.tabSet.BackColor = System.Drawing.Color.Transparent;
            this.tabSet.Image = global::BelneTo.Properties.Resources.propTabSet1;
            this.tabSet.ImageDown = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabSet.ImageHover = global::BelneTo.Properties.Resources.propTabSet2;
            this.tabSet.ImageNormal = global::BelneTo.Properties.Resources.propTabSet1;
            this.tabSet.ImageNormalChecked = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabSet.Location = new System.Drawing.Point(86, 0);
            this.tabSet.Name = "tabSet";
            this.tabSet.Selectable = true;
            this.tabSet.Size = new System.Drawing.Size(70, 33);
            this.tabSet.Text = "設定";
            this.tabSet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabSet.selectionChanged += new System.EventHandler(this.tabSet_selectionChanged);
            // 
            // tabVIew
            // 
            this.tabVIew.BackColor = System.Drawing.Color.Transparent;
            this.tabVIew.Image = global::BelneTo.Properties.Resources.propTabView1;
            this.tabVIew.ImageDown = global::BelneTo.Properties.Resources.propTabView3;
            this.tabVIew.ImageHover = global::BelneTo.Properties.Resources.propTabView2;
            this.tabVIew.ImageNormal = global::BelneTo.Properties.Resources.propTabView1;
            this.tabVIew.ImageNormalChecked = global::BelneTo.Properties.Resources.propTabView3;
            this.tabVIew.Location = new System.Drawing.Point(158, 0);
            this.tabVIew.Name = "tabVIew";
            this.tabVIew.Selectable = true;
            this.tabVIew.Size = new System.Drawing.Size(70, 33);
            this.tabVIew.Text = "表示";
            this.tabVIew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tabVIew.selectionChanged += new System.EventHandler(this.tabVIew_selectionChanged);
            // 
            // tabControl
            // 
            // Holds no page: the pages are the panels above, so every page switch refreshes the
            // column lists (SelectedIndex stays -1).
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(10, 10);
            this.tabControl.Visible = false;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // chk_fix
            // 
            this.chk_fix.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_fix.Location = new System.Drawing.Point(254, 4);
            this.chk_fix.Name = "chk_fix";
            this.chk_fix.Size = new System.Drawing.Size(24, 24);
            this.chk_fix.Visible = false;
            this.chk_fix.CheckedChanged += new System.EventHandler(this.chk_fix_CheckedChanged);
            // 
            // chk_print
            // 
            this.chk_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_print.Location = new System.Drawing.Point(229, 4);
            this.chk_print.Name = "chk_print";
            this.chk_print.Size = new System.Drawing.Size(24, 24);
            this.chk_print.Visible = false;
            // 
            // tmTickValue
            // 
            this.tmTickValue.Tick += new System.EventHandler(this.tmTickValue_Tick);
            // 
            // tmpPanelMain
            // 
            this.tmpPanelMain.BackColor = System.Drawing.Color.White;
            this.tmpPanelMain.Controls.Add(this.comboColumn);
            this.tmpPanelMain.Controls.Add(this.labelFont);
            this.tmpPanelMain.Controls.Add(this.comboBoxFontName);
            this.tmpPanelMain.Controls.Add(this.labelFontSize);
            this.tmpPanelMain.Controls.Add(this.comboBoxFontSize);
            this.tmpPanelMain.Controls.Add(this.btnFontSizeDecrease);
            this.tmpPanelMain.Controls.Add(this.btnFontSizeIncrease);
            this.tmpPanelMain.Controls.Add(this.checkBoxFontSizeAuto);
            this.tmpPanelMain.Controls.Add(this.checkBoxFontSizeAutoLimit);
            this.tmpPanelMain.Controls.Add(this.label23);
            this.tmpPanelMain.Controls.Add(this.numericUpDownLimitMin);
            this.tmpPanelMain.Controls.Add(this.label24);
            this.tmpPanelMain.Controls.Add(this.numericUpDownLimitMax);
            this.tmpPanelMain.Controls.Add(this.chk_generalize_fontsize);
            this.tmpPanelMain.Controls.Add(this.labelFontStyle);
            this.tmpPanelMain.Controls.Add(this.checkBoxFontBold);
            this.tmpPanelMain.Controls.Add(this.checkBoxFontItalic);
            this.tmpPanelMain.Controls.Add(this.checkBoxUnderline);
            this.tmpPanelMain.Controls.Add(this.checkBoxFontStrike);
            this.tmpPanelMain.Controls.Add(this.labelFontColor2);
            this.tmpPanelMain.Controls.Add(this.labelFontColor);
            this.tmpPanelMain.Controls.Add(this.labelFontDirection);
            this.tmpPanelMain.Controls.Add(this.radioButtonFontDirectNormal);
            this.tmpPanelMain.Controls.Add(this.radioButtonFontDirectVertical);
            this.tmpPanelMain.Controls.Add(this.label1);
            this.tmpPanelMain.Controls.Add(this.rd_h_left);
            this.tmpPanelMain.Controls.Add(this.rd_h_center);
            this.tmpPanelMain.Controls.Add(this.rd_h_right);
            this.tmpPanelMain.Controls.Add(this.rd_h_justify);
            this.tmpPanelMain.Controls.Add(this.label9);
            this.tmpPanelMain.Controls.Add(this.rd_v_top);
            this.tmpPanelMain.Controls.Add(this.rd_v_center);
            this.tmpPanelMain.Controls.Add(this.rd_v_bottom);
            this.tmpPanelMain.Controls.Add(this.rd_v_justify);
            this.tmpPanelMain.Controls.Add(this.labelSpace);
            this.tmpPanelMain.Controls.Add(this.numericDistanceALetter);
            this.tmpPanelMain.Controls.Add(this.label34);
            this.tmpPanelMain.Controls.Add(this.numericLineSpaceACell);
            this.tmpPanelMain.Controls.Add(this.labelFontMargin);
            this.tmpPanelMain.Controls.Add(this.label10);
            this.tmpPanelMain.Controls.Add(this.numLeft);
            this.tmpPanelMain.Controls.Add(this.label12);
            this.tmpPanelMain.Controls.Add(this.numRight);
            this.tmpPanelMain.Controls.Add(this.label13);
            this.tmpPanelMain.Controls.Add(this.numTop);
            this.tmpPanelMain.Controls.Add(this.label25);
            this.tmpPanelMain.Controls.Add(this.numBottom);
            this.tmpPanelMain.Controls.Add(this.labelSize);
            this.tmpPanelMain.Controls.Add(this.numericWidth);
            this.tmpPanelMain.Controls.Add(this.label35);
            this.tmpPanelMain.Controls.Add(this.numericHeight);
            this.tmpPanelMain.Controls.Add(this.labelEx18);
            this.tmpPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tmpPanelMain.Name = "tmpPanelMain";
            this.tmpPanelMain.Size = new System.Drawing.Size(390, 432);
            // 
            // comboColumn
            // 
            // Shared by the style and the number page: the page tabs move it onto labelEx18 or
            // labelEx2, which stand at the same place.
            this.comboColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColumn.Location = new System.Drawing.Point(105, 9);
            this.comboColumn.Name = "comboColumn";
            this.comboColumn.Size = new System.Drawing.Size(200, 21);
            this.comboColumn.SelectedIndexChanged += new System.EventHandler(this.comboColumn_SelectedIndexChanged);
            // 
            // labelEx18
            // 
            this.labelEx18.BackColor = System.Drawing.Color.Transparent;
            this.labelEx18.Location = new System.Drawing.Point(10, 5);
            this.labelEx18.Name = "labelEx18";
            this.labelEx18.Size = new System.Drawing.Size(360, 29);
            this.labelEx18.Text = "対象の列";
            this.labelEx18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFont
            // 
            this.labelFont.Location = new System.Drawing.Point(10, 43);
            this.labelFont.Name = "labelFont";
            this.labelFont.Size = new System.Drawing.Size(90, 20);
            this.labelFont.Text = "フォント";
            // 
            // comboBoxFontName
            // 
            this.comboBoxFontName.Location = new System.Drawing.Point(105, 40);
            this.comboBoxFontName.Name = "comboBoxFontName";
            this.comboBoxFontName.Size = new System.Drawing.Size(200, 21);
            this.comboBoxFontName.SelectedIndexChanged += new System.EventHandler(this.comboBoxFontName_SelectedIndexChanged);
            this.comboBoxFontName.GotFocus += new System.EventHandler(this.numericWidth_GotFocus);
            this.comboBoxFontName.LostFocus += new System.EventHandler(this.numericWidth_LostFocus);
            // 
            // labelFontSize
            // 
            this.labelFontSize.Location = new System.Drawing.Point(10, 73);
            this.labelFontSize.Name = "labelFontSize";
            this.labelFontSize.Size = new System.Drawing.Size(90, 20);
            this.labelFontSize.Text = "サイズ";
            // 
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.Location = new System.Drawing.Point(105, 70);
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.Size = new System.Drawing.Size(60, 21);
            this.comboBoxFontSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxFontSize_SelectedIndexChanged);
            this.comboBoxFontSize.SelectionChangeCommitted += new System.EventHandler(this.comboBoxFontSize_SelectionChangeCommitted);
            this.comboBoxFontSize.GotFocus += new System.EventHandler(this.comboBoxFontSize_GotFocus);
            this.comboBoxFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxFontSize_KeyDown);
            this.comboBoxFontSize.LostFocus += new System.EventHandler(this.comboBoxFontSize_LostFocus);
            // 
            // btnFontSizeDecrease
            // 
            this.btnFontSizeDecrease.Location = new System.Drawing.Point(170, 68);
            this.btnFontSizeDecrease.Name = "btnFontSizeDecrease";
            this.btnFontSizeDecrease.Size = new System.Drawing.Size(28, 24);
            this.btnFontSizeDecrease.Text = "小";
            this.btnFontSizeDecrease.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSizeDecrease.Click += new System.EventHandler(this.btnFontSizeDecrease_Click);
            this.btnFontSizeDecrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFontSizeIncrease_MouseDown);
            this.btnFontSizeDecrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFontSizeIncrease_MouseUp);
            // 
            // btnFontSizeIncrease
            // 
            this.btnFontSizeIncrease.Location = new System.Drawing.Point(200, 68);
            this.btnFontSizeIncrease.Name = "btnFontSizeIncrease";
            this.btnFontSizeIncrease.Size = new System.Drawing.Size(28, 24);
            this.btnFontSizeIncrease.Text = "大";
            this.btnFontSizeIncrease.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFontSizeIncrease.Click += new System.EventHandler(this.btnFontSizeIncrease_Click);
            this.btnFontSizeIncrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnFontSizeIncrease_MouseDown);
            this.btnFontSizeIncrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnFontSizeIncrease_MouseUp);
            // 
            // checkBoxFontSizeAuto
            // 
            this.checkBoxFontSizeAuto.Location = new System.Drawing.Point(240, 70);
            this.checkBoxFontSizeAuto.Name = "checkBoxFontSizeAuto";
            this.checkBoxFontSizeAuto.Size = new System.Drawing.Size(120, 20);
            this.checkBoxFontSizeAuto.Text = "自動調整";
            this.checkBoxFontSizeAuto.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAuto_CheckedChanged);
            // 
            // checkBoxFontSizeAutoLimit
            // 
            this.checkBoxFontSizeAutoLimit.Checkable = true;
            this.checkBoxFontSizeAutoLimit.Image = global::BelneTo.Properties.Resources.check1;
            this.checkBoxFontSizeAutoLimit.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.checkBoxFontSizeAutoLimit.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.checkBoxFontSizeAutoLimit.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.checkBoxFontSizeAutoLimit.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.checkBoxFontSizeAutoLimit.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.checkBoxFontSizeAutoLimit.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.checkBoxFontSizeAutoLimit.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.checkBoxFontSizeAutoLimit.Location = new System.Drawing.Point(105, 98);
            this.checkBoxFontSizeAutoLimit.Name = "checkBoxFontSizeAutoLimit";
            this.checkBoxFontSizeAutoLimit.Size = new System.Drawing.Size(95, 24);
            this.checkBoxFontSizeAutoLimit.Text = "範囲を指定";
            this.checkBoxFontSizeAutoLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.checkBoxFontSizeAutoLimit.CheckedChanged += new System.EventHandler(this.checkBoxFontSizeAutoLimit_CheckedChanged);
            // 
            // label23
            // 
            this.label23.Enabled = false;
            this.label23.Location = new System.Drawing.Point(205, 103);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(32, 20);
            this.label23.Text = "最小";
            // 
            // numericUpDownLimitMin
            // 
            // The range is one wider on both ends: the handler wraps -1 to 999 and 1000 to 0.
            this.numericUpDownLimitMin.Enabled = false;
            this.numericUpDownLimitMin.Location = new System.Drawing.Point(237, 100);
            this.numericUpDownLimitMin.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownLimitMin.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDownLimitMin.Name = "numericUpDownLimitMin";
            this.numericUpDownLimitMin.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownLimitMin.ValueChanged += new System.EventHandler(this.numericUpDownLimitMin_ValueChanged);
            // 
            // label24
            // 
            this.label24.Enabled = false;
            this.label24.Location = new System.Drawing.Point(290, 103);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(32, 20);
            this.label24.Text = "最大";
            // 
            // numericUpDownLimitMax
            // 
            this.numericUpDownLimitMax.Enabled = false;
            this.numericUpDownLimitMax.Location = new System.Drawing.Point(322, 100);
            this.numericUpDownLimitMax.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDownLimitMax.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numericUpDownLimitMax.Name = "numericUpDownLimitMax";
            this.numericUpDownLimitMax.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownLimitMax.ValueChanged += new System.EventHandler(this.numericUpDownLimitMax_ValueChanged);
            // 
            // chk_generalize_fontsize
            // 
            this.chk_generalize_fontsize.Checkable = true;
            this.chk_generalize_fontsize.Image = global::BelneTo.Properties.Resources.check1;
            this.chk_generalize_fontsize.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chk_generalize_fontsize.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chk_generalize_fontsize.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chk_generalize_fontsize.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chk_generalize_fontsize.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chk_generalize_fontsize.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chk_generalize_fontsize.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chk_generalize_fontsize.Location = new System.Drawing.Point(105, 128);
            this.chk_generalize_fontsize.Name = "chk_generalize_fontsize";
            this.chk_generalize_fontsize.Size = new System.Drawing.Size(200, 24);
            this.chk_generalize_fontsize.Text = "サイズを統一";
            this.chk_generalize_fontsize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chk_generalize_fontsize.CheckedChanged += new System.EventHandler(this.chk_generalize_fontsize_CheckedChanged);
            // 
            // labelFontStyle
            // 
            this.labelFontStyle.Location = new System.Drawing.Point(10, 163);
            this.labelFontStyle.Name = "labelFontStyle";
            this.labelFontStyle.Size = new System.Drawing.Size(90, 20);
            this.labelFontStyle.Text = "スタイル";
            // 
            // checkBoxFontBold
            // 
            this.checkBoxFontBold.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFontBold.Image = global::BelneTo.Properties.Resources.FontBold;
            this.checkBoxFontBold.Location = new System.Drawing.Point(105, 158);
            this.checkBoxFontBold.Name = "checkBoxFontBold";
            this.checkBoxFontBold.Size = new System.Drawing.Size(26, 26);
            this.checkBoxFontBold.Text = "B";
            this.checkBoxFontBold.CheckedChanged += new System.EventHandler(this.checkBoxFontBold_CheckedChanged);
            // 
            // checkBoxFontItalic
            // 
            this.checkBoxFontItalic.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFontItalic.Image = global::BelneTo.Properties.Resources.FontItalic;
            this.checkBoxFontItalic.Location = new System.Drawing.Point(133, 158);
            this.checkBoxFontItalic.Name = "checkBoxFontItalic";
            this.checkBoxFontItalic.Size = new System.Drawing.Size(26, 26);
            this.checkBoxFontItalic.Text = "I";
            this.checkBoxFontItalic.CheckedChanged += new System.EventHandler(this.checkBoxFontItalic_CheckedChanged);
            // 
            // checkBoxUnderline
            // 
            this.checkBoxUnderline.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxUnderline.Image = global::BelneTo.Properties.Resources.FontUnderline;
            this.checkBoxUnderline.Location = new System.Drawing.Point(161, 158);
            this.checkBoxUnderline.Name = "checkBoxUnderline";
            this.checkBoxUnderline.Size = new System.Drawing.Size(26, 26);
            this.checkBoxUnderline.Text = "U";
            this.checkBoxUnderline.CheckedChanged += new System.EventHandler(this.checkBoxUnderline_CheckedChanged);
            // 
            // checkBoxFontStrike
            // 
            this.checkBoxFontStrike.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFontStrike.Image = global::BelneTo.Properties.Resources.FontStrike;
            this.checkBoxFontStrike.Location = new System.Drawing.Point(189, 158);
            this.checkBoxFontStrike.Name = "checkBoxFontStrike";
            this.checkBoxFontStrike.Size = new System.Drawing.Size(26, 26);
            this.checkBoxFontStrike.Text = "S";
            this.checkBoxFontStrike.CheckedChanged += new System.EventHandler(this.checkBoxFontStrike_CheckedChanged);
            // 
            // labelFontColor2
            // 
            this.labelFontColor2.Location = new System.Drawing.Point(10, 193);
            this.labelFontColor2.Name = "labelFontColor2";
            this.labelFontColor2.Size = new System.Drawing.Size(90, 20);
            this.labelFontColor2.Text = "文字色";
            // 
            // labelFontColor
            // 
            this.labelFontColor.BackColor = System.Drawing.SystemColors.ControlText;
            this.labelFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelFontColor.Location = new System.Drawing.Point(105, 190);
            this.labelFontColor.Name = "labelFontColor";
            this.labelFontColor.Size = new System.Drawing.Size(47, 22);
            this.labelFontColor.Click += new System.EventHandler(this.labelFontColor_Click);
            // 
            // labelFontDirection
            // 
            this.labelFontDirection.Location = new System.Drawing.Point(10, 223);
            this.labelFontDirection.Name = "labelFontDirection";
            this.labelFontDirection.Size = new System.Drawing.Size(90, 20);
            this.labelFontDirection.Text = "文字の方向";
            // 
            // radioButtonFontDirectNormal
            // 
            this.radioButtonFontDirectNormal.AutoCheck = false;
            this.radioButtonFontDirectNormal.Location = new System.Drawing.Point(105, 220);
            this.radioButtonFontDirectNormal.Name = "radioButtonFontDirectNormal";
            this.radioButtonFontDirectNormal.Size = new System.Drawing.Size(75, 20);
            this.radioButtonFontDirectNormal.Text = "横書き";
            this.radioButtonFontDirectNormal.Click += new System.EventHandler(this.radioButtonFontDirectNormal_Click);
            // 
            // radioButtonFontDirectVertical
            // 
            this.radioButtonFontDirectVertical.AutoCheck = false;
            this.radioButtonFontDirectVertical.Location = new System.Drawing.Point(185, 220);
            this.radioButtonFontDirectVertical.Name = "radioButtonFontDirectVertical";
            this.radioButtonFontDirectVertical.Size = new System.Drawing.Size(75, 20);
            this.radioButtonFontDirectVertical.Text = "縦書き";
            this.radioButtonFontDirectVertical.Click += new System.EventHandler(this.radioButtonFontDirectVertical_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 253);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.Text = "横位置";
            // 
            // rd_h_left
            // 
            // The alignment buttons do not check themselves: the handler sets the one chosen.
            this.rd_h_left.Appearance = System.Windows.Forms.Appearance.Button;
            this.rd_h_left.AutoCheck = false;
            this.rd_h_left.Location = new System.Drawing.Point(105, 248);
            this.rd_h_left.Name = "rd_h_left";
            this.rd_h_left.Size = new System.Drawing.Size(40, 26);
            this.rd_h_left.Text = "左";
            this.rd_h_left.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_h_left.Click += new System.EventHandler(this.rd_h_left_CheckedChanged);
            // 
            // rd_h_center
            // 
            this.rd_h_center.Appearance = System.Windows.Forms.Appearance.Button;
            this.rd_h_center.AutoCheck = false;
            this.rd_h_center.Location = new System.Drawing.Point(147, 248);
            this.rd_h_center.Name = "rd_h_center";
            this.rd_h_center.Size = new System.Drawing.Size(40, 26);
            this.rd_h_center.Text = "中央";
            this.rd_h_center.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_h_center.Click += new System.EventHandler(this.rd_h_left_CheckedChanged);
            // 
            // rd_h_right
            // 
            this.rd_h_right.Appearance = System.Windows.Forms.Appearance.Button;
            this.rd_h_right.AutoCheck = false;
            this.rd_h_right.Location = new System.Drawing.Point(189, 248);
            this.rd_h_right.Name = "rd_h_right";
            this.rd_h_right.Size = new System.Drawing.Size(40, 26);
            this.rd_h_right.Text = "右";
            this.rd_h_right.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_h_right.Click += new System.EventHandler(this.rd_h_left_CheckedChanged);
            // 
            // rd_h_justify
            // 
            this.rd_h_justify.Appearance = System.Windows.Forms.Appearance.Button;
            this.rd_h_justify.AutoCheck = false;
            this.rd_h_justify.Location = new System.Drawing.Point(231, 248);
            this.rd_h_justify.Name = "rd_h_justify";
            this.rd_h_justify.Size = new System.Drawing.Size(40, 26);
            this.rd_h_justify.Text = "均等";
            this.rd_h_justify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_h_justify.Click += new System.EventHandler(this.rd_h_left_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 283);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 20);
            this.label9.Text = "縦位置";
            // 
            // rd_v_top
            // 
            this.rd_v_top.Appearance = System.Windows.Forms.Appearance.Button;
            this.rd_v_top.AutoCheck = false;
            this.rd_v_top.Location = new System.Drawing.Point(105, 278);
            this.rd_v_top.Name = "rd_v_top";
            this.rd_v_top.Size = new System.Drawing.Size(40, 26);
            this.rd_v_top.Text = "上";
            this.rd_v_top.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_v_top.Click += new System.EventHandler(this.rd_v_top_CheckedChanged);
            // 
            // rd_v_center
            // 
            this.rd_v_center.Appearance = System.Windows.Forms.Appearance.Button;
            this.rd_v_center.AutoCheck = false;
            this.rd_v_center.Location = new System.Drawing.Point(147, 278);
            this.rd_v_center.Name = "rd_v_center";
            this.rd_v_center.Size = new System.Drawing.Size(40, 26);
            this.rd_v_center.Text = "中央";
            this.rd_v_center.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_v_center.Click += new System.EventHandler(this.rd_v_top_CheckedChanged);
            // 
            // rd_v_bottom
            // 
            this.rd_v_bottom.Appearance = System.Windows.Forms.Appearance.Button;
            this.rd_v_bottom.AutoCheck = false;
            this.rd_v_bottom.Location = new System.Drawing.Point(189, 278);
            this.rd_v_bottom.Name = "rd_v_bottom";
            this.rd_v_bottom.Size = new System.Drawing.Size(40, 26);
            this.rd_v_bottom.Text = "下";
            this.rd_v_bottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_v_bottom.Click += new System.EventHandler(this.rd_v_top_CheckedChanged);
            // 
            // rd_v_justify
            // 
            this.rd_v_justify.Appearance = System.Windows.Forms.Appearance.Button;
            this.rd_v_justify.AutoCheck = false;
            this.rd_v_justify.Location = new System.Drawing.Point(231, 278);
            this.rd_v_justify.Name = "rd_v_justify";
            this.rd_v_justify.Size = new System.Drawing.Size(40, 26);
            this.rd_v_justify.Text = "均等";
            this.rd_v_justify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rd_v_justify.Click += new System.EventHandler(this.rd_v_top_CheckedChanged);
            // 
            // labelSpace
            // 
            this.labelSpace.Location = new System.Drawing.Point(10, 313);
            this.labelSpace.Name = "labelSpace";
            this.labelSpace.Size = new System.Drawing.Size(90, 20);
            this.labelSpace.Text = "文字間隔";
            // 
            // numericDistanceALetter
            // 
            this.numericDistanceALetter.Location = new System.Drawing.Point(105, 310);
            this.numericDistanceALetter.Name = "numericDistanceALetter";
            this.numericDistanceALetter.Size = new System.Drawing.Size(60, 20);
            this.numericDistanceALetter.ValueChanged += new System.EventHandler(this.numericDistanceALetter_ValueChanged);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(180, 313);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(40, 20);
            this.label34.Text = "行間";
            // 
            // numericLineSpaceACell
            // 
            this.numericLineSpaceACell.Location = new System.Drawing.Point(222, 310);
            this.numericLineSpaceACell.Name = "numericLineSpaceACell";
            this.numericLineSpaceACell.Size = new System.Drawing.Size(60, 20);
            this.numericLineSpaceACell.ValueChanged += new System.EventHandler(this.numericLineSpaceACell_ValueChanged);
            // 
            // labelFontMargin
            // 
            this.labelFontMargin.Location = new System.Drawing.Point(10, 343);
            this.labelFontMargin.Name = "labelFontMargin";
            this.labelFontMargin.Size = new System.Drawing.Size(90, 20);
            this.labelFontMargin.Text = "余白";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(105, 343);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 20);
            this.label10.Text = "左";
            // 
            // numLeft
            // 
            this.numLeft.Location = new System.Drawing.Point(125, 340);
            this.numLeft.Name = "numLeft";
            this.numLeft.Size = new System.Drawing.Size(50, 20);
            this.numLeft.ValueChanged += new System.EventHandler(this.numLeft_ValueChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(180, 343);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(20, 20);
            this.label12.Text = "右";
            // 
            // numRight
            // 
            this.numRight.Location = new System.Drawing.Point(200, 340);
            this.numRight.Name = "numRight";
            this.numRight.Size = new System.Drawing.Size(50, 20);
            this.numRight.ValueChanged += new System.EventHandler(this.numLeft_ValueChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(105, 373);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 20);
            this.label13.Text = "上";
            // 
            // numTop
            // 
            this.numTop.Location = new System.Drawing.Point(125, 370);
            this.numTop.Name = "numTop";
            this.numTop.Size = new System.Drawing.Size(50, 20);
            this.numTop.ValueChanged += new System.EventHandler(this.numLeft_ValueChanged);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(180, 373);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(20, 20);
            this.label25.Text = "下";
            // 
            // numBottom
            // 
            this.numBottom.Location = new System.Drawing.Point(200, 370);
            this.numBottom.Name = "numBottom";
            this.numBottom.Size = new System.Drawing.Size(50, 20);
            this.numBottom.ValueChanged += new System.EventHandler(this.numLeft_ValueChanged);
            // 
            // labelSize
            // 
            this.labelSize.Location = new System.Drawing.Point(10, 403);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(90, 20);
            this.labelSize.Text = "セルの幅";
            // 
            // numericWidth
            // 
            this.numericWidth.Location = new System.Drawing.Point(105, 400);
            this.numericWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericWidth.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Size = new System.Drawing.Size(70, 20);
            this.numericWidth.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericWidth.ValueChanged += new System.EventHandler(this.numericWidth_ValueChanged);
            this.numericWidth.GotFocus += new System.EventHandler(this.numericWidth_GotFocus);
            this.numericWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericWidth_KeyDown);
            this.numericWidth.LostFocus += new System.EventHandler(this.numericWidth_LostFocus);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(180, 403);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(40, 20);
            this.label35.Text = "高さ";
            // 
            // numericHeight
            // 
            this.numericHeight.Location = new System.Drawing.Point(222, 400);
            this.numericHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numericHeight.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericHeight.Name = "numericHeight";
            this.numericHeight.Size = new System.Drawing.Size(70, 20);
            this.numericHeight.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericHeight.ValueChanged += new System.EventHandler(this.numericHeight_ValueChanged);
            this.numericHeight.GotFocus += new System.EventHandler(this.numericWidth_GotFocus);
            this.numericHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericHeight_KeyDown);
            this.numericHeight.LostFocus += new System.EventHandler(this.numericWidth_LostFocus);
            // 
            // tmpPanelSet
            // 
            this.tmpPanelSet.BackColor = System.Drawing.Color.White;
            this.tmpPanelSet.Controls.Add(this.comboColTable3);
            this.tmpPanelSet.Controls.Add(this.labelDecPoint);
            this.tmpPanelSet.Controls.Add(this.comboNumPoint);
            this.tmpPanelSet.Controls.Add(this.labelDispMode);
            this.tmpPanelSet.Controls.Add(this.comboRound);
            this.tmpPanelSet.Controls.Add(this.checkUseThousandSign);
            this.tmpPanelSet.Controls.Add(this.checkUseCurrecySign);
            this.tmpPanelSet.Controls.Add(this.cmbCurrency);
            this.tmpPanelSet.Controls.Add(this.chkZeroShow);
            this.tmpPanelSet.Controls.Add(this.chkTrim);
            this.tmpPanelSet.Controls.Add(this.chkHalfFullNum);
            this.tmpPanelSet.Controls.Add(this.rdFullNum);
            this.tmpPanelSet.Controls.Add(this.rdHanzaNum);
            this.tmpPanelSet.Controls.Add(this.rdHaldecNum);
            this.tmpPanelSet.Controls.Add(this.labelEx29);
            this.tmpPanelSet.Controls.Add(this.labelEx2);
            this.tmpPanelSet.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelSet.Margin = new System.Windows.Forms.Padding(0);
            this.tmpPanelSet.Name = "tmpPanelSet";
            this.tmpPanelSet.Size = new System.Drawing.Size(390, 320);
            this.tmpPanelSet.Visible = false;
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Location = new System.Drawing.Point(10, 5);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(360, 29);
            this.labelEx2.Text = "対象の列";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboColTable3
            // 
            // Kept in step with comboColumn by the code; not shown in this layout.
            this.comboColTable3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboColTable3.Location = new System.Drawing.Point(105, 9);
            this.comboColTable3.Name = "comboColTable3";
            this.comboColTable3.Size = new System.Drawing.Size(200, 21);
            this.comboColTable3.Visible = false;
            // 
            // labelDecPoint
            // 
            this.labelDecPoint.Location = new System.Drawing.Point(10, 43);
            this.labelDecPoint.Name = "labelDecPoint";
            this.labelDecPoint.Size = new System.Drawing.Size(90, 20);
            this.labelDecPoint.Text = "小数点以下";
            // 
            // comboNumPoint
            // 
            // The items follow the order of ItiNumPoint.
            this.comboNumPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboNumPoint.Items.AddRange(new object[] {
            "0桁",
            "1桁",
            "2桁",
            "3桁",
            "自動"});
            this.comboNumPoint.Location = new System.Drawing.Point(105, 40);
            this.comboNumPoint.Name = "comboNumPoint";
            this.comboNumPoint.Size = new System.Drawing.Size(150, 21);
            this.comboNumPoint.SelectedIndexChanged += new System.EventHandler(this.comboNumPoint_SelectedIndexChanged);
            // 
            // labelDispMode
            // 
            this.labelDispMode.Location = new System.Drawing.Point(10, 73);
            this.labelDispMode.Name = "labelDispMode";
            this.labelDispMode.Size = new System.Drawing.Size(90, 20);
            this.labelDispMode.Text = "端数処理";
            // 
            // comboRound
            // 
            // The items follow the order of ItiRoundMethod.
            this.comboRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRound.Items.AddRange(new object[] {
            "四捨五入",
            "切り捨て",
            "切り上げ"});
            this.comboRound.Location = new System.Drawing.Point(105, 70);
            this.comboRound.Name = "comboRound";
            this.comboRound.Size = new System.Drawing.Size(150, 21);
            this.comboRound.SelectedIndexChanged += new System.EventHandler(this.comboRound_SelectedIndexChanged);
            // 
            // checkUseThousandSign
            // 
            this.checkUseThousandSign.Location = new System.Drawing.Point(105, 100);
            this.checkUseThousandSign.Name = "checkUseThousandSign";
            this.checkUseThousandSign.Size = new System.Drawing.Size(200, 20);
            this.checkUseThousandSign.Text = "3桁ごとに区切る";
            this.checkUseThousandSign.CheckedChanged += new System.EventHandler(this.checkUseThousandSign_CheckedChanged);
            // 
            // checkUseCurrecySign
            // 
            this.checkUseCurrecySign.Location = new System.Drawing.Point(105, 130);
            this.checkUseCurrecySign.Name = "checkUseCurrecySign";
            this.checkUseCurrecySign.Size = new System.Drawing.Size(100, 20);
            this.checkUseCurrecySign.Text = "通貨記号";
            this.checkUseCurrecySign.CheckedChanged += new System.EventHandler(this.checkUseCurrecySign_CheckedChanged);
            // 
            // cmbCurrency
            // 
            // The constructor adds the items, one per ItiCurrencySign after None.
            this.cmbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurrency.Enabled = false;
            this.cmbCurrency.Location = new System.Drawing.Point(210, 129);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(95, 21);
            this.cmbCurrency.SelectedIndexChanged += new System.EventHandler(this.listBoxCurrencySign_SelectedIndexChanged);
            // 
            // chkZeroShow
            // 
            this.chkZeroShow.Location = new System.Drawing.Point(105, 160);
            this.chkZeroShow.Name = "chkZeroShow";
            this.chkZeroShow.Size = new System.Drawing.Size(200, 20);
            this.chkZeroShow.Text = "0の時は表示しない";
            this.chkZeroShow.CheckedChanged += new System.EventHandler(this.chkZeroShow_CheckedChanged);
            // 
            // chkTrim
            // 
            this.chkTrim.Checkable = true;
            this.chkTrim.Image = global::BelneTo.Properties.Resources.check1;
            this.chkTrim.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chkTrim.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chkTrim.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chkTrim.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chkTrim.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chkTrim.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chkTrim.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chkTrim.Location = new System.Drawing.Point(105, 188);
            this.chkTrim.Name = "chkTrim";
            this.chkTrim.Size = new System.Drawing.Size(200, 24);
            this.chkTrim.Text = "前後の空白を削除";
            this.chkTrim.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkTrim.CheckedChanged += new System.EventHandler(this.chkTrim_CheckedChanged);
            // 
            // labelEx29
            // 
            // Background of the digit conversion: its MouseUp picks the radio whose caption area
            // was clicked, so the radios stand on those areas.
            this.labelEx29.BackColor = System.Drawing.Color.Transparent;
            this.labelEx29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelEx29.Location = new System.Drawing.Point(10, 220);
            this.labelEx29.Name = "labelEx29";
            this.labelEx29.Size = new System.Drawing.Size(360, 90);
            this.labelEx29.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelEx29_MouseUp);
            // 
            // chkHalfFullNum
            // 
            this.chkHalfFullNum.Checkable = true;
            this.chkHalfFullNum.Image = global::BelneTo.Properties.Resources.check1;
            this.chkHalfFullNum.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chkHalfFullNum.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chkHalfFullNum.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chkHalfFullNum.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chkHalfFullNum.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chkHalfFullNum.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chkHalfFullNum.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chkHalfFullNum.Location = new System.Drawing.Point(15, 225);
            this.chkHalfFullNum.Name = "chkHalfFullNum";
            this.chkHalfFullNum.Size = new System.Drawing.Size(250, 24);
            this.chkHalfFullNum.Text = "数字を変換する";
            this.chkHalfFullNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.chkHalfFullNum.CheckedChanged += new System.EventHandler(this.chkHalfFullNum_CheckedChanged);
            // 
            // rdFullNum
            // 
            this.rdFullNum.Location = new System.Drawing.Point(144, 258);
            this.rdFullNum.Name = "rdFullNum";
            this.rdFullNum.Size = new System.Drawing.Size(100, 18);
            this.rdFullNum.Text = "全角";
            this.rdFullNum.CheckedChanged += new System.EventHandler(this.rdFullNum_CheckedChanged);
            // 
            // rdHanzaNum
            // 
            this.rdHanzaNum.Location = new System.Drawing.Point(144, 283);
            this.rdHanzaNum.Name = "rdHanzaNum";
            this.rdHanzaNum.Size = new System.Drawing.Size(100, 18);
            this.rdHanzaNum.Text = "漢数字";
            this.rdHanzaNum.CheckedChanged += new System.EventHandler(this.rdHanzaNum_CheckedChanged);
            // 
            // rdHaldecNum
            // 
            this.rdHaldecNum.Location = new System.Drawing.Point(264, 258);
            this.rdHaldecNum.Name = "rdHaldecNum";
            this.rdHaldecNum.Size = new System.Drawing.Size(100, 18);
            this.rdHaldecNum.Text = "半角";
            this.rdHaldecNum.CheckedChanged += new System.EventHandler(this.rdHaldecNum_CheckedChanged);
            // 
            // tmpPanelTable
            // 
            this.tmpPanelTable.BackColor = System.Drawing.Color.White;
            this.tmpPanelTable.Controls.Add(this.labelDispRow);
            this.tmpPanelTable.Controls.Add(this.checkedListTableField);
            this.tmpPanelTable.Controls.Add(this.buttonSelectAll);
            this.tmpPanelTable.Controls.Add(this.buttonDeSelectAll);
            this.tmpPanelTable.Controls.Add(this.buttonSelectReversal);
            this.tmpPanelTable.Controls.Add(this.buttonForward);
            this.tmpPanelTable.Controls.Add(this.buttonBackward);
            this.tmpPanelTable.Controls.Add(this.labelRowCount);
            this.tmpPanelTable.Controls.Add(this.numericRowNumPerPage);
            this.tmpPanelTable.Controls.Add(this.checkNoBackPrint);
            this.tmpPanelTable.Controls.Add(this.checkEdge);
            this.tmpPanelTable.Controls.Add(this.labelEdgeColor);
            this.tmpPanelTable.Controls.Add(this.button1);
            this.tmpPanelTable.Controls.Add(this.labelEdgeSize);
            this.tmpPanelTable.Controls.Add(this.numericEdgeSize);
            this.tmpPanelTable.Controls.Add(this.labelCellSpace);
            this.tmpPanelTable.Controls.Add(this.numericCharDistance);
            this.tmpPanelTable.Controls.Add(this.numericLineSpace);
            this.tmpPanelTable.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelTable.Margin = new System.Windows.Forms.Padding(0);
            this.tmpPanelTable.Name = "tmpPanelTable";
            this.tmpPanelTable.Size = new System.Drawing.Size(390, 345);
            this.tmpPanelTable.Visible = false;
            // 
            // labelDispRow
            // 
            this.labelDispRow.Location = new System.Drawing.Point(10, 8);
            this.labelDispRow.Name = "labelDispRow";
            this.labelDispRow.Size = new System.Drawing.Size(260, 20);
            this.labelDispRow.Text = "表示する列";
            // 
            // checkedListTableField
            // 
            // A click on the text is undone by the MouseUp handler, so only the box strip checks.
            this.checkedListTableField.CheckOnClick = true;
            this.checkedListTableField.Location = new System.Drawing.Point(10, 30);
            this.checkedListTableField.Name = "checkedListTableField";
            this.checkedListTableField.Size = new System.Drawing.Size(260, 184);
            this.checkedListTableField.KeyUp += new System.Windows.Forms.KeyEventHandler(this.checkedListTableField_KeyUp);
            this.checkedListTableField.LostFocus += new System.EventHandler(this.checkedListTableField_LostFocus);
            this.checkedListTableField.MouseDown += new System.Windows.Forms.MouseEventHandler(this.checkedListTableField_MouseDown);
            this.checkedListTableField.MouseUp += new System.Windows.Forms.MouseEventHandler(this.checkedListTableField_MouseUp);
            // 
            // buttonSelectAll
            // 
            this.buttonSelectAll.Location = new System.Drawing.Point(280, 30);
            this.buttonSelectAll.Name = "buttonSelectAll";
            this.buttonSelectAll.Size = new System.Drawing.Size(90, 24);
            this.buttonSelectAll.Text = "全て選択";
            this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
            // 
            // buttonDeSelectAll
            // 
            this.buttonDeSelectAll.Location = new System.Drawing.Point(280, 58);
            this.buttonDeSelectAll.Name = "buttonDeSelectAll";
            this.buttonDeSelectAll.Size = new System.Drawing.Size(90, 24);
            this.buttonDeSelectAll.Text = "全て解除";
            this.buttonDeSelectAll.Click += new System.EventHandler(this.buttonDeSelectAll_Click);
            // 
            // buttonSelectReversal
            // 
            this.buttonSelectReversal.Location = new System.Drawing.Point(280, 86);
            this.buttonSelectReversal.Name = "buttonSelectReversal";
            this.buttonSelectReversal.Size = new System.Drawing.Size(90, 24);
            this.buttonSelectReversal.Text = "選択を反転";
            this.buttonSelectReversal.Click += new System.EventHandler(this.buttonSelectReversal_Click);
            // 
            // buttonForward
            // 
            this.buttonForward.Location = new System.Drawing.Point(280, 130);
            this.buttonForward.Name = "buttonForward";
            this.buttonForward.Size = new System.Drawing.Size(90, 24);
            this.buttonForward.Text = "上へ";
            this.buttonForward.Click += new System.EventHandler(this.buttonForward_Click);
            // 
            // buttonBackward
            // 
            this.buttonBackward.Location = new System.Drawing.Point(280, 158);
            this.buttonBackward.Name = "buttonBackward";
            this.buttonBackward.Size = new System.Drawing.Size(90, 24);
            this.buttonBackward.Text = "下へ";
            this.buttonBackward.Click += new System.EventHandler(this.buttonBackward_Click);
            // 
            // labelRowCount
            // 
            this.labelRowCount.Location = new System.Drawing.Point(10, 228);
            this.labelRowCount.Name = "labelRowCount";
            this.labelRowCount.Size = new System.Drawing.Size(90, 20);
            this.labelRowCount.Text = "行数";
            // 
            // numericRowNumPerPage
            // 
            this.numericRowNumPerPage.Location = new System.Drawing.Point(105, 225);
            this.numericRowNumPerPage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericRowNumPerPage.Name = "numericRowNumPerPage";
            this.numericRowNumPerPage.Size = new System.Drawing.Size(60, 20);
            this.numericRowNumPerPage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericRowNumPerPage.ValueChanged += new System.EventHandler(this.numericRowNumPerPage_ValueChanged);
            this.numericRowNumPerPage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numericRowNumPerPage_KeyUp);
            this.numericRowNumPerPage.LostFocus += new System.EventHandler(this.numericRowNumPerPage_LostFocus);
            // 
            // checkNoBackPrint
            // 
            this.checkNoBackPrint.Location = new System.Drawing.Point(10, 255);
            this.checkNoBackPrint.Name = "checkNoBackPrint";
            this.checkNoBackPrint.Size = new System.Drawing.Size(360, 20);
            this.checkNoBackPrint.Text = "重なった表の背景を印刷しない";
            this.checkNoBackPrint.CheckedChanged += new System.EventHandler(this.checkNoBackPrint_CheckedChanged);
            // 
            // checkEdge
            // 
            this.checkEdge.Location = new System.Drawing.Point(10, 285);
            this.checkEdge.Name = "checkEdge";
            this.checkEdge.Size = new System.Drawing.Size(90, 20);
            this.checkEdge.Text = "罫線を印刷";
            this.checkEdge.CheckedChanged += new System.EventHandler(this.checkEdge_CheckedChanged);
            // 
            // labelEdgeColor
            // 
            this.labelEdgeColor.BackColor = System.Drawing.SystemColors.ControlText;
            this.labelEdgeColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelEdgeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelEdgeColor.Location = new System.Drawing.Point(105, 284);
            this.labelEdgeColor.Name = "labelEdgeColor";
            this.labelEdgeColor.Size = new System.Drawing.Size(47, 22);
            this.labelEdgeColor.Click += new System.EventHandler(this.labelEdgeColor_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(155, 283);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(50, 24);
            this.button1.Text = "色...";
            this.button1.Click += new System.EventHandler(this.labelEdgeColor_Click);
            // 
            // labelEdgeSize
            // 
            this.labelEdgeSize.Location = new System.Drawing.Point(215, 288);
            this.labelEdgeSize.Name = "labelEdgeSize";
            this.labelEdgeSize.Size = new System.Drawing.Size(40, 20);
            this.labelEdgeSize.Text = "太さ";
            // 
            // numericEdgeSize
            // 
            this.numericEdgeSize.Location = new System.Drawing.Point(255, 285);
            this.numericEdgeSize.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericEdgeSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericEdgeSize.Name = "numericEdgeSize";
            this.numericEdgeSize.Size = new System.Drawing.Size(50, 20);
            this.numericEdgeSize.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericEdgeSize.ValueChanged += new System.EventHandler(this.numericEdgeSize_ValueChanged);
            // 
            // labelCellSpace
            // 
            this.labelCellSpace.Location = new System.Drawing.Point(10, 318);
            this.labelCellSpace.Name = "labelCellSpace";
            this.labelCellSpace.Size = new System.Drawing.Size(95, 20);
            this.labelCellSpace.Text = "罫線との間隔";
            // 
            // numericCharDistance
            // 
            // Left and right gap to the ruled lines; the handler refuses a gap wider than the cell.
            this.numericCharDistance.Location = new System.Drawing.Point(105, 315);
            this.numericCharDistance.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericCharDistance.Name = "numericCharDistance";
            this.numericCharDistance.Size = new System.Drawing.Size(60, 20);
            this.numericCharDistance.ValueChanged += new System.EventHandler(this.numericCharDistance_ValueChanged);
            // 
            // numericLineSpace
            // 
            // Top and bottom gap to the ruled lines.
            this.numericLineSpace.Location = new System.Drawing.Point(175, 315);
            this.numericLineSpace.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericLineSpace.Name = "numericLineSpace";
            this.numericLineSpace.Size = new System.Drawing.Size(60, 20);
            this.numericLineSpace.ValueChanged += new System.EventHandler(this.numericLineSpace_ValueChanged);
            // 
            // ItiPrpTableLink
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(412, 520);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItiPrpTableLink";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "表";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLimitMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDistanceALetter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLineSpaceACell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericRowNumPerPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEdgeSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericCharDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericLineSpace)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tmpPanelMain.ResumeLayout(false);
            this.tmpPanelSet.ResumeLayout(false);
            this.tmpPanelTable.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelEdgeSize;
        private System.Windows.Forms.Label labelCellSpace;
    }
}
