using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.Extension;
using BelneTo.Properties;

namespace BelneTo.PropSheet
{
	internal partial class ItiPrpRect : Form, InterfaceObjectProperty
	{
		/// <summary>
		/// Builds the panel's controls; rd_v_bottom's setup continues in InitializeComponentPart2,
		/// so keep those calls last.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiPrpRect));
			this.tmTickValue = new System.Windows.Forms.Timer(this.components);
			this.label6 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelEx4Rect = new BelneTo.Extension.PanelEx();
			this.tmpPanelTable = new System.Windows.Forms.Panel();
			this.spinInsertionPre = new BelneTo.Extension.NumericUpDownEx();
			this.spinInsertionSuf = new BelneTo.Extension.NumericUpDownEx();
			this.panel44 = new System.Windows.Forms.Panel();
			this.chkInsertionBase = new Itipro.extension.TransButton();
			this.labelEx1 = new Itipro.extension.LabelEx();
			this.panel31 = new System.Windows.Forms.Panel();
			this.rd_num_full = new System.Windows.Forms.RadioButton();
			this.panel30 = new System.Windows.Forms.Panel();
			this.rd_num_half = new System.Windows.Forms.RadioButton();
			this.panel45 = new System.Windows.Forms.Panel();
			this.rd_num_hanza = new System.Windows.Forms.RadioButton();
			this.panel29 = new System.Windows.Forms.Panel();
			this.checkBoxUseSPDateFormat = new Itipro.extension.TransButton();
			this.panel28 = new System.Windows.Forms.Panel();
			this.chk_Half_Fulll_Num = new Itipro.extension.TransButton();
			this.panel27 = new System.Windows.Forms.Panel();
			this.checkBoxPreSuffix = new Itipro.extension.TransButton();
			this.panel26 = new System.Windows.Forms.Panel();
			this.checkBoxHideChar = new Itipro.extension.TransButton();
			this.panel25 = new System.Windows.Forms.Panel();
			this.chk_trim = new Itipro.extension.TransButton();
			this.checkBoxLinkTable = new Itipro.extension.TransButton();
			this.label1 = new System.Windows.Forms.Label();
			this.labelPrefix = new System.Windows.Forms.Label();
			this.textBoxSuffix = new System.Windows.Forms.TextBox();
			this.textBoxPrefix = new System.Windows.Forms.TextBox();
			this.textBoxFormatAfter = new System.Windows.Forms.TextBox();
			this.textBoxFormatBefore = new System.Windows.Forms.TextBox();
			this.textBoxHideChar = new System.Windows.Forms.TextBox();
			this.labelSuffix = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.comboBoxField = new System.Windows.Forms.ComboBox();
			this.labelEx7 = new Itipro.extension.LabelEx();
			this.labelEx9 = new Itipro.extension.LabelEx();
			this.labelEx10 = new Itipro.extension.LabelEx();
			this.labelEx18 = new Itipro.extension.LabelEx();
			this.labelEx19 = new Itipro.extension.LabelEx();
			this.tmpPanelMain = new System.Windows.Forms.Panel();
			this.collapsibleSplitter1 = new BelneTo.Extension.CollapsibleSplitter();
			this.panel23 = new System.Windows.Forms.Panel();
			this.rd_v_justify = new Itipro.extension.TransButton();
			this.panel22 = new System.Windows.Forms.Panel();
			this.rd_v_bottom = new Itipro.extension.TransButton();
			this.panel19 = new System.Windows.Forms.Panel();
			this.rd_h_justify = new Itipro.extension.TransButton();
			this.panel21 = new System.Windows.Forms.Panel();
			this.rd_v_center = new Itipro.extension.TransButton();
			this.panel18 = new System.Windows.Forms.Panel();
			this.rd_h_right = new Itipro.extension.TransButton();
			this.panel20 = new System.Windows.Forms.Panel();
			this.rd_v_top = new Itipro.extension.TransButton();
			this.panel17 = new System.Windows.Forms.Panel();
			this.rd_h_center = new Itipro.extension.TransButton();
			this.panel16 = new System.Windows.Forms.Panel();
			this.rd_h_left = new Itipro.extension.TransButton();
			this.panel15 = new System.Windows.Forms.Panel();
			this.radioButtonFontDirectVertical = new System.Windows.Forms.RadioButton();
			this.panel14 = new System.Windows.Forms.Panel();
			this.radioButtonFontDirectNormal = new System.Windows.Forms.RadioButton();
			this.labelEx13 = new Itipro.extension.LabelEx();
			this.panel13 = new System.Windows.Forms.Panel();
			this.checkBox1 = new Itipro.extension.TransButton();
			this.panel12 = new System.Windows.Forms.Panel();
			this.checkBoxFontUnderline = new Itipro.extension.TransButton();
			this.panel11 = new System.Windows.Forms.Panel();
			this.checkBoxFontStrike = new Itipro.extension.TransButton();
			this.panel10 = new System.Windows.Forms.Panel();
			this.checkBoxFontItalic = new Itipro.extension.TransButton();
			this.panel9 = new System.Windows.Forms.Panel();
			this.checkBoxFontBold = new Itipro.extension.TransButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.checkBoxFontSizeAuto = new Itipro.extension.TransButton();
			this.btnFontSizeIncrease = new Itipro.extension.TransButton();
			this.btnFontSizeDecrease = new Itipro.extension.TransButton();
			this.panel8 = new System.Windows.Forms.Panel();
			this.checkBoxTypography = new Itipro.extension.TransButton();
			this.panel6 = new System.Windows.Forms.Panel();
			this.checkBoxNoWrap = new Itipro.extension.TransButton();
			this.panel24 = new System.Windows.Forms.Panel();
			this.checkBoxFixCharNum = new Itipro.extension.TransButton();
			this.panel33 = new System.Windows.Forms.Panel();
			this.checkBoxFontSizeAutoLimit = new Itipro.extension.TransButton();
			this.chk1Click = new Itipro.extension.TransButton();
			this.label19 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.numBottom = new BelneTo.Extension.NumericUpDownEx();
			this.numTop = new BelneTo.Extension.NumericUpDownEx();
			this.numRight = new BelneTo.Extension.NumericUpDownEx();
			this.numLeft = new BelneTo.Extension.NumericUpDownEx();
			this.numericUpDownNumsOfRows = new BelneTo.Extension.NumericUpDownEx();
			this.numericUpDownNumsPerRow = new BelneTo.Extension.NumericUpDownEx();
			this.numericUpDownLetterDistance = new BelneTo.Extension.NumericUpDownEx();
			this.numericUpDownLineSpace = new BelneTo.Extension.NumericUpDownEx();
			this.numericUpDownLimitMax = new BelneTo.Extension.NumericUpDownEx();
			this.labelFontColor = new System.Windows.Forms.Label();
			this.numericUpDownLimitMin = new BelneTo.Extension.NumericUpDownEx();
			this.comboBoxFontName = new System.Windows.Forms.ComboBox();
			this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
			this.labelEx8 = new Itipro.extension.LabelEx();
			this.labelEx6 = new Itipro.extension.LabelEx();
			this.labelEx5 = new Itipro.extension.LabelEx();
			this.labelEx12 = new Itipro.extension.LabelEx();
			this.labelEx11 = new Itipro.extension.LabelEx();
			this.labelEx14 = new Itipro.extension.LabelEx();
			this.labelEx15 = new Itipro.extension.LabelEx();
			this.labelEx16 = new Itipro.extension.LabelEx();
			this.labelEx17 = new Itipro.extension.LabelEx();
			this.tmpPanelSet = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkFixedPhrase = new Itipro.extension.TransButton();
			this.cmbTableRow = new System.Windows.Forms.ComboBox();
			this.cmbTableCol = new System.Windows.Forms.ComboBox();
			this.labelEx27 = new Itipro.extension.LabelEx();
			this.panel43 = new System.Windows.Forms.Panel();
			this.checkBoxNoBackground = new Itipro.extension.TransButton();
			this.panel42 = new System.Windows.Forms.Panel();
			this.chkZeroShow = new Itipro.extension.TransButton();
			this.panel41 = new System.Windows.Forms.Panel();
			this.chk1000 = new Itipro.extension.TransButton();
			this.panel40 = new System.Windows.Forms.Panel();
			this.chkCurrency = new Itipro.extension.TransButton();
			this.cmbCurrency = new System.Windows.Forms.ComboBox();
			this.cmbRound = new System.Windows.Forms.ComboBox();
			this.cmbDecimalNum = new System.Windows.Forms.ComboBox();
			this.labelEx26 = new Itipro.extension.LabelEx();
			this.labelEx25 = new Itipro.extension.LabelEx();
			this.labelEx24 = new Itipro.extension.LabelEx();
			this.labelEx23 = new Itipro.extension.LabelEx();
			this.labelEx22 = new Itipro.extension.LabelEx();
			this.tmpPanelExp = new System.Windows.Forms.Panel();
			this.panel39 = new System.Windows.Forms.Panel();
			this.btnClear = new Itipro.extension.TransButton();
			this.btnNum9 = new Itipro.extension.TransButton();
			this.btnNum7 = new Itipro.extension.TransButton();
			this.btnNum4 = new Itipro.extension.TransButton();
			this.btnBack = new Itipro.extension.TransButton();
			this.btnMinus = new Itipro.extension.TransButton();
			this.btnNum0 = new Itipro.extension.TransButton();
			this.btnNum3 = new Itipro.extension.TransButton();
			this.btnNumPoint = new Itipro.extension.TransButton();
			this.btnNum8 = new Itipro.extension.TransButton();
			this.btnSettle = new Itipro.extension.TransButton();
			this.btnRightBraket = new Itipro.extension.TransButton();
			this.btnStrSum = new Itipro.extension.TransButton();
			this.btnNum5 = new Itipro.extension.TransButton();
			this.btnMultiply = new Itipro.extension.TransButton();
			this.btnLeftBraket = new Itipro.extension.TransButton();
			this.btnNum1 = new Itipro.extension.TransButton();
			this.btnNum2 = new Itipro.extension.TransButton();
			this.btnPlus = new Itipro.extension.TransButton();
			this.btnDivide = new Itipro.extension.TransButton();
			this.btnNum6 = new Itipro.extension.TransButton();
			this.panel37 = new System.Windows.Forms.Panel();
			this.chk_edit_formula = new Itipro.extension.TransButton();
			this.btn_cancel = new Itipro.extension.TransButton();
			this.lstRectObject = new System.Windows.Forms.ListBox();
			this.txtFormula = new BelneTo.Extension.TextBoxEx();
			this.label2 = new System.Windows.Forms.Label();
			this.tmpPanelReg = new System.Windows.Forms.Panel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.radioReg2 = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.radioReg1 = new System.Windows.Forms.RadioButton();
			this.panel35 = new System.Windows.Forms.Panel();
			this.checkBoxShiftDate = new Itipro.extension.TransButton();
			this.panel34 = new System.Windows.Forms.Panel();
			this.checkBoxUseDateFormatStyle = new Itipro.extension.TransButton();
			this.dtformathelpbtn = new Itipro.extension.TransButton();
			this.panel32 = new System.Windows.Forms.Panel();
			this.checkBoxUseDateFormat = new Itipro.extension.TransButton();
			this.numericUpDownShiftDate = new System.Windows.Forms.NumericUpDown();
			this.txtUseDateFormatStyle = new System.Windows.Forms.TextBox();
			this.comboBoxUseDateFormat = new System.Windows.Forms.ComboBox();
			this.labelEx21 = new Itipro.extension.LabelEx();
			this.panel36 = new System.Windows.Forms.Panel();
			this.buttonHistoryInput = new Itipro.extension.TransButton();
			this.buttonHistoryDelete = new Itipro.extension.TransButton();
			this.listbxStrHistory = new System.Windows.Forms.ListBox();
			this.btnClearHistory = new Itipro.extension.TransButton();
			this.panel38 = new System.Windows.Forms.Panel();
			this.buttonCommonInput = new Itipro.extension.TransButton();
			this.buttonCommonDelete = new Itipro.extension.TransButton();
			this.buttonCommonEdit = new Itipro.extension.TransButton();
			this.buttonCommonAdd = new Itipro.extension.TransButton();
			this.btn_move_word_down = new Itipro.extension.TransButton();
			this.btn_move_word_up = new Itipro.extension.TransButton();
			this.btn_edit_class = new Itipro.extension.TransButton();
			this.listFaboriteWords = new System.Windows.Forms.ListBox();
			this.cmb_class = new System.Windows.Forms.ComboBox();
			this.labelEx20 = new Itipro.extension.LabelEx();
			this.label18 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.tabSet = new Itipro.extension.LabelEx();
			this.tabExp = new Itipro.extension.LabelEx();
			this.tabReg = new Itipro.extension.LabelEx();
			this.tabTable = new Itipro.extension.LabelEx();
			this.tabStyle = new Itipro.extension.LabelEx();
			this.toolTip = new BelneTo.Extension.ToolTipEx(this.components);
			this.panel1.SuspendLayout();
			this.panelEx4Rect.SuspendLayout();
			this.tmpPanelTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.spinInsertionPre)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.spinInsertionSuf)).BeginInit();
			this.panel44.SuspendLayout();
			this.panel31.SuspendLayout();
			this.panel30.SuspendLayout();
			this.panel45.SuspendLayout();
			this.panel29.SuspendLayout();
			this.panel28.SuspendLayout();
			this.panel27.SuspendLayout();
			this.panel26.SuspendLayout();
			this.panel25.SuspendLayout();
			this.tmpPanelMain.SuspendLayout();
			this.panel23.SuspendLayout();
			this.panel22.SuspendLayout();
			this.panel19.SuspendLayout();
			this.panel21.SuspendLayout();
			this.panel18.SuspendLayout();
			this.panel20.SuspendLayout();
			this.panel17.SuspendLayout();
			this.panel16.SuspendLayout();
			this.panel15.SuspendLayout();
			this.panel14.SuspendLayout();
			this.panel13.SuspendLayout();
			this.panel12.SuspendLayout();
			this.panel11.SuspendLayout();
			this.panel10.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel8.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel24.SuspendLayout();
			this.panel33.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.numBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numRight)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDownNumsOfRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDownNumsPerRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDownLetterDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDownLineSpace)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDownLimitMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDownLimitMin)).BeginInit();
			this.tmpPanelSet.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel43.SuspendLayout();
			this.panel42.SuspendLayout();
			this.panel41.SuspendLayout();
			this.panel40.SuspendLayout();
			this.tmpPanelExp.SuspendLayout();
			this.panel39.SuspendLayout();
			this.panel37.SuspendLayout();
			this.tmpPanelReg.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel35.SuspendLayout();
			this.panel34.SuspendLayout();
			this.panel32.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDownShiftDate)).BeginInit();
			this.panel36.SuspendLayout();
			this.panel38.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();

			// 
			// tmTickValue
			//
			this.tmTickValue.Tick += new System.EventHandler(this.tmTickValue_Tick);

			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(30, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(54, 13);
			this.label6.TabIndex = 21;
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (42)))), ((int) (((byte) (134)))), ((int) (((byte) (221))))
			);
			this.panel1.Controls.Add(this.panelEx4Rect);
			this.panel1.Controls.Add(this.label18);
			this.panel1.Controls.Add(this.label14);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(412, 654);
			this.panel1.TabIndex = 1;
			// 
			// panelEx4Rect
			// 
			this.panelEx4Rect.AutoScroll = true;
			this.panelEx4Rect.Controls.Add(this.tmpPanelMain);
			this.panelEx4Rect.Controls.Add(this.tmpPanelSet);
			this.panelEx4Rect.Controls.Add(this.tmpPanelExp);
			this.panelEx4Rect.Controls.Add(this.tmpPanelReg);
			this.panelEx4Rect.Controls.Add(this.tmpPanelTable);
			this.panelEx4Rect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEx4Rect.Location = new System.Drawing.Point(10, 33);
			this.panelEx4Rect.Margin = new System.Windows.Forms.Padding(0);
			this.panelEx4Rect.Name = "panelEx4Rect";
			this.panelEx4Rect.Size = new System.Drawing.Size(392, 621);
			this.panelEx4Rect.TabIndex = 9;
			// 
			// tmpPanelTable
			// 
			this.tmpPanelTable.Anchor =
				((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				                                        | System.Windows.Forms.AnchorStyles.Right))));
			this.tmpPanelTable.BackColor = System.Drawing.Color.White;
			this.tmpPanelTable.Controls.Add(this.spinInsertionPre);
			this.tmpPanelTable.Controls.Add(this.spinInsertionSuf);
			this.tmpPanelTable.Controls.Add(this.panel44);
			this.tmpPanelTable.Controls.Add(this.labelEx1);
			this.tmpPanelTable.Controls.Add(this.panel31);
			this.tmpPanelTable.Controls.Add(this.panel30);
			this.tmpPanelTable.Controls.Add(this.panel45);
			this.tmpPanelTable.Controls.Add(this.panel29);
			this.tmpPanelTable.Controls.Add(this.panel28);
			this.tmpPanelTable.Controls.Add(this.panel27);
			this.tmpPanelTable.Controls.Add(this.panel26);
			this.tmpPanelTable.Controls.Add(this.panel25);
			this.tmpPanelTable.Controls.Add(this.checkBoxLinkTable);
			this.tmpPanelTable.Controls.Add(this.label1);
			this.tmpPanelTable.Controls.Add(this.labelPrefix);
			this.tmpPanelTable.Controls.Add(this.textBoxSuffix);
			this.tmpPanelTable.Controls.Add(this.textBoxPrefix);
			this.tmpPanelTable.Controls.Add(this.textBoxFormatAfter);
			this.tmpPanelTable.Controls.Add(this.textBoxFormatBefore);
			this.tmpPanelTable.Controls.Add(this.textBoxHideChar);
			this.tmpPanelTable.Controls.Add(this.labelSuffix);
			this.tmpPanelTable.Controls.Add(this.label21);
			this.tmpPanelTable.Controls.Add(this.comboBoxField);
			this.tmpPanelTable.Controls.Add(this.labelEx7);
			this.tmpPanelTable.Controls.Add(this.labelEx9);
			this.tmpPanelTable.Controls.Add(this.labelEx10);
			this.tmpPanelTable.Controls.Add(this.labelEx18);
			this.tmpPanelTable.Controls.Add(this.labelEx19);
			this.tmpPanelTable.Location = new System.Drawing.Point(0, 0);
			this.tmpPanelTable.Name = "tmpPanelTable";
			this.tmpPanelTable.Size = new System.Drawing.Size(400, 532);
			this.tmpPanelTable.TabIndex = 0;
			// 
			// spinInsertionPre
			//
			this.spinInsertionPre.DecimalPlaces = 0;
			this.spinInsertionPre.Increment = new decimal(new int[]
				{
					1,
					0,
					0,
					0
				});
			this.spinInsertionPre.Location = new System.Drawing.Point(119, 123);
			this.spinInsertionPre.Maximum = new decimal(new int[]
				{
					98,
					0,
					0,
					0
				});
			this.spinInsertionPre.Minimum = new decimal(new int[]
				{
					1,
					0,
					0,
					0
				});
			this.spinInsertionPre.Name = "spinInsertionPre";
			this.spinInsertionPre.Size = new System.Drawing.Size(45, 20);
			this.spinInsertionPre.TabIndex = 81;
			this.spinInsertionPre.Text = "1";
			this.spinInsertionPre.UnitString = "px";
			this.spinInsertionPre.Value = new decimal(new int[]
				{
					1,
					0,
					0,
					0
				});
			this.spinInsertionPre.ValueChanged +=
				new System.EventHandler(this.spinInsertionPre_ValueChanged);

			// 
			// spinInsertionSuf
			//
			this.spinInsertionSuf.DecimalPlaces = 0;
			this.spinInsertionSuf.Increment = new decimal(new int[]
				{
					1,
					0,
					0,
					0
				});
			this.spinInsertionSuf.Location = new System.Drawing.Point(242, 123);
			this.spinInsertionSuf.Maximum = new decimal(new int[]
				{
					99,
					0,
					0,
					0
				});
			this.spinInsertionSuf.Minimum = new decimal(new int[]
				{
					2,
					0,
					0,
					0
				});
			this.spinInsertionSuf.Name = "spinInsertionSuf";
			this.spinInsertionSuf.Size = new System.Drawing.Size(45, 20);
			this.spinInsertionSuf.TabIndex = 80;
			this.spinInsertionSuf.Text = "2";
			this.spinInsertionSuf.UnitString = "px";
			this.spinInsertionSuf.Value = new decimal(new int[]
				{
					2,
					0,
					0,
					0
				});
			this.spinInsertionSuf.ValueChanged +=
				new System.EventHandler(this.spinInsertionSuf_ValueChanged);

			// 
			// panel44
			//
			this.panel44.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel44.Controls.Add(this.chkInsertionBase);
			this.panel44.Location = new System.Drawing.Point(289, 87);
			this.panel44.Name = "panel44";
			this.panel44.Size = new System.Drawing.Size(70, 29);
			this.panel44.TabIndex = 78;
			// 
			// chkInsertionBase
			// 
			this.chkInsertionBase.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.chkInsertionBase.BackColor = System.Drawing.Color.Transparent;
			this.chkInsertionBase.Checkable = true;
			this.chkInsertionBase.Checked = false;
			this.chkInsertionBase.Image = global::BelneTo.Properties.Resources.check1;
			this.chkInsertionBase.ImageDisabled = global::BelneTo.Properties.Resources.check7;
			this.chkInsertionBase.ImageDisabledSelected = null;
			this.chkInsertionBase.ImageDown = global::BelneTo.Properties.Resources.check3;
			this.chkInsertionBase.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
			this.chkInsertionBase.ImageHover = global::BelneTo.Properties.Resources.check2;
			this.chkInsertionBase.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
			this.chkInsertionBase.ImageNormal = global::BelneTo.Properties.Resources.check1;
			this.chkInsertionBase.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
			this.chkInsertionBase.Location = new System.Drawing.Point(0, 3);
			this.chkInsertionBase.Name = "chkInsertionBase";
			this.chkInsertionBase.Selectable = false;
			this.chkInsertionBase.Selected = false;
			this.chkInsertionBase.Size = new System.Drawing.Size(68, 25);
			this.chkInsertionBase.TabIndex = 0;
			this.toolTip.SetToolTip(this.chkInsertionBase, "表示したい文字列の範囲を指定します\n（数列に対しては自動的に機能がOFFになります）");
			this.chkInsertionBase.UseVisualStyleBackColor = false;
			this.chkInsertionBase.selectionChanged +=
				new System.EventHandler(this.chkInsertionBase_selectionChanged);
			// 
			// labelEx1
			// 
			this.labelEx1.BackColor = System.Drawing.Color.Transparent;
			this.labelEx1.Checkable = false;
			this.labelEx1.Checked = false;
			this.labelEx1.Image =
				global::BelneTo.Properties.Resources.Insertion_Base_6_353x68_02;
			this.labelEx1.ImageDisabled = null;
			this.labelEx1.ImageDown = null;
			this.labelEx1.ImageDownChecked = null;
			this.labelEx1.ImageHover =
				global::BelneTo.Properties.Resources.Insertion_Base_6_353x68_01;
			this.labelEx1.ImageHoverChecked = null;
			this.labelEx1.ImageNormal =
				global::BelneTo.Properties.Resources.Insertion_Base_6_353x68_02;
			this.labelEx1.ImageNormalChecked = null;
			this.labelEx1.Location = new System.Drawing.Point(10, 84);
			this.labelEx1.Name = "labelEx1";
			this.labelEx1.Selectable = false;
			this.labelEx1.Selected = false;
			this.labelEx1.Size = new System.Drawing.Size(353, 68);
			this.labelEx1.TabIndex = 79;
			// 
			// panel31
			// 
			this.panel31.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel31.Controls.Add(this.rd_num_full);
			this.panel31.Location = new System.Drawing.Point(112, 366);
			this.panel31.Name = "panel31";
			this.panel31.Size = new System.Drawing.Size(28, 32);
			this.panel31.TabIndex = 9;
			// 
			// rd_num_full
			// 
			this.rd_num_full.AutoSize = true;
			this.rd_num_full.BackColor = System.Drawing.Color.Transparent;
			this.rd_num_full.Location = new System.Drawing.Point(7, 8);
			this.rd_num_full.Name = "rd_num_full";
			this.rd_num_full.Size = new System.Drawing.Size(14, 13);
			this.rd_num_full.TabIndex = 0;
			this.toolTip.SetToolTip(this.rd_num_full, "数字をすべて全角にします");
			this.rd_num_full.UseVisualStyleBackColor = true;
			this.rd_num_full.CheckedChanged +=
				new System.EventHandler(this.rd_num_full_CheckedChanged);
			// 
			// panel30
			// 
			this.panel30.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel30.Controls.Add(this.rd_num_half);
			this.panel30.Location = new System.Drawing.Point(233, 366);
			this.panel30.Name = "panel30";
			this.panel30.Size = new System.Drawing.Size(28, 32);
			this.panel30.TabIndex = 10;
			// 
			// rd_num_half
			// 
			this.rd_num_half.AutoSize = true;
			this.rd_num_half.BackColor = System.Drawing.Color.Transparent;
			this.rd_num_half.Location = new System.Drawing.Point(12, 8);
			this.rd_num_half.Name = "rd_num_half";
			this.rd_num_half.Size = new System.Drawing.Size(14, 13);
			this.rd_num_half.TabIndex = 0;
			this.toolTip.SetToolTip(this.rd_num_half, "数字をすべて半角にします");
			this.rd_num_half.UseVisualStyleBackColor = true;
			this.rd_num_half.CheckedChanged +=
				new System.EventHandler(this.rd_num_full_CheckedChanged);
			// 
			// panel45
			// 
			this.panel45.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel45.Controls.Add(this.rd_num_hanza);
			this.panel45.Location = new System.Drawing.Point(112, 394);
			this.panel45.Name = "panel45";
			this.panel45.Size = new System.Drawing.Size(28, 28);
			this.panel45.TabIndex = 9;
			// 
			// rd_num_hanza
			// 
			this.rd_num_hanza.AutoSize = true;
			this.rd_num_hanza.BackColor = System.Drawing.Color.Transparent;
			this.rd_num_hanza.Location = new System.Drawing.Point(7, 6);
			this.rd_num_hanza.Name = "rd_num_hanza";
			this.rd_num_hanza.Size = new System.Drawing.Size(14, 13);
			this.rd_num_hanza.TabIndex = 0;
			this.toolTip.SetToolTip(this.rd_num_hanza, "数字をすべて漢数字に変換する");
			this.rd_num_hanza.UseVisualStyleBackColor = true;
			this.rd_num_hanza.CheckedChanged +=
				new System.EventHandler(this.rd_num_full_CheckedChanged);
			// 
			// panel29
			//
			this.panel29.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel29.Controls.Add(this.checkBoxUseSPDateFormat);
			this.panel29.Location = new System.Drawing.Point(289, 431);
			this.panel29.Name = "panel29";
			this.panel29.Size = new System.Drawing.Size(70, 29);
			this.panel29.TabIndex = 11;
			// 
			// checkBoxUseSPDateFormat
			// 
			this.checkBoxUseSPDateFormat.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.checkBoxUseSPDateFormat.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxUseSPDateFormat.Checkable = true;
			this.checkBoxUseSPDateFormat.Checked = false;
			this.checkBoxUseSPDateFormat.Image = global::BelneTo.Properties.Resources.check1;
			this.checkBoxUseSPDateFormat.ImageDisabled = global::BelneTo.Properties.Resources.check7;
			this.checkBoxUseSPDateFormat.ImageDisabledSelected = null;
			this.checkBoxUseSPDateFormat.ImageDown = global::BelneTo.Properties.Resources.check3;
			this.checkBoxUseSPDateFormat.ImageDownChecked =
				global::BelneTo.Properties.Resources.check6;
			this.checkBoxUseSPDateFormat.ImageHover = global::BelneTo.Properties.Resources.check2;
			this.checkBoxUseSPDateFormat.ImageHoverChecked =
				global::BelneTo.Properties.Resources.check5;
			this.checkBoxUseSPDateFormat.ImageNormal = global::BelneTo.Properties.Resources.check1;
			this.checkBoxUseSPDateFormat.ImageNormalChecked =
				global::BelneTo.Properties.Resources.check4;
			this.checkBoxUseSPDateFormat.Location = new System.Drawing.Point(0, 2);
			this.checkBoxUseSPDateFormat.Name = "checkBoxUseSPDateFormat";
			this.checkBoxUseSPDateFormat.Selectable = false;
			this.checkBoxUseSPDateFormat.Selected = false;
			this.checkBoxUseSPDateFormat.Size = new System.Drawing.Size(68, 25);
			this.checkBoxUseSPDateFormat.TabIndex = 0;
			this.toolTip.SetToolTip(this.checkBoxUseSPDateFormat, "日付フォーマットの変換を設定します");
			this.checkBoxUseSPDateFormat.UseVisualStyleBackColor = false;
			this.checkBoxUseSPDateFormat.selectionChanged +=
				new System.EventHandler(this.checkBoxUseSPDateFormat_CheckedChanged);
			// 
			// panel28
			//
			this.panel28.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel28.Controls.Add(this.chk_Half_Fulll_Num);
			this.panel28.Location = new System.Drawing.Point(289, 336);
			this.panel28.Name = "panel28";
			this.panel28.Size = new System.Drawing.Size(70, 29);
			this.panel28.TabIndex = 8;
			// 
			// chk_Half_Fulll_Num
			// 
			this.chk_Half_Fulll_Num.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.chk_Half_Fulll_Num.BackColor = System.Drawing.Color.Transparent;
			this.chk_Half_Fulll_Num.Checkable = true;
			this.chk_Half_Fulll_Num.Checked = false;
			this.chk_Half_Fulll_Num.Image = global::BelneTo.Properties.Resources.check1;
			this.chk_Half_Fulll_Num.ImageDisabled = global::BelneTo.Properties.Resources.check7;
			this.chk_Half_Fulll_Num.ImageDisabledSelected = null;
			this.chk_Half_Fulll_Num.ImageDown = global::BelneTo.Properties.Resources.check3;
			this.chk_Half_Fulll_Num.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
			this.chk_Half_Fulll_Num.ImageHover = global::BelneTo.Properties.Resources.check2;
			this.chk_Half_Fulll_Num.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
			this.chk_Half_Fulll_Num.ImageNormal = global::BelneTo.Properties.Resources.check1;
			this.chk_Half_Fulll_Num.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
			this.chk_Half_Fulll_Num.Location = new System.Drawing.Point(0, 2);
			this.chk_Half_Fulll_Num.Name = "chk_Half_Fulll_Num";
			this.chk_Half_Fulll_Num.Selectable = false;
			this.chk_Half_Fulll_Num.Selected = false;
			this.chk_Half_Fulll_Num.Size = new System.Drawing.Size(68, 25);
			this.chk_Half_Fulll_Num.TabIndex = 0;
			this.toolTip.SetToolTip(this.chk_Half_Fulll_Num, "関連付けたデータの数字を変換します");
			this.chk_Half_Fulll_Num.UseVisualStyleBackColor = false;
			this.chk_Half_Fulll_Num.selectionChanged +=
				new System.EventHandler(this.chk_Half_Fulll_Num_CheckedChanged);
			// 
			// panel27
			//
			this.panel27.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel27.Controls.Add(this.checkBoxPreSuffix);
			this.panel27.Location = new System.Drawing.Point(289, 267);
			this.panel27.Name = "panel27";
			this.panel27.Size = new System.Drawing.Size(70, 29);
			this.panel27.TabIndex = 5;
			// 
			// checkBoxPreSuffix
			// 
			this.checkBoxPreSuffix.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.checkBoxPreSuffix.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxPreSuffix.Checkable = true;
			this.checkBoxPreSuffix.Checked = false;
			this.checkBoxPreSuffix.Image = global::BelneTo.Properties.Resources.check1;
			this.checkBoxPreSuffix.ImageDisabled = global::BelneTo.Properties.Resources.check7;
			this.checkBoxPreSuffix.ImageDisabledSelected = null;
			this.checkBoxPreSuffix.ImageDown = global::BelneTo.Properties.Resources.check3;
			this.checkBoxPreSuffix.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
			this.checkBoxPreSuffix.ImageHover = global::BelneTo.Properties.Resources.check2;
			this.checkBoxPreSuffix.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
			this.checkBoxPreSuffix.ImageNormal = global::BelneTo.Properties.Resources.check1;
			this.checkBoxPreSuffix.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
			this.checkBoxPreSuffix.Location = new System.Drawing.Point(0, 2);
			this.checkBoxPreSuffix.Name = "checkBoxPreSuffix";
			this.checkBoxPreSuffix.Selectable = false;
			this.checkBoxPreSuffix.Selected = false;
			this.checkBoxPreSuffix.Size = new System.Drawing.Size(68, 25);
			this.checkBoxPreSuffix.TabIndex = 0;
			this.toolTip.SetToolTip(this.checkBoxPreSuffix,
				"欄内に入力した文字をオブジェクトの先頭と末尾に表示にします\n（数列に対しては自動的に機能がOFFになります）");
			this.checkBoxPreSuffix.UseVisualStyleBackColor = false;
			this.checkBoxPreSuffix.selectionChanged +=
				new System.EventHandler(this.checkBoxPreSuffix_CheckedChanged);
			// 
			// panel26
			// 
			this.panel26.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel26.Controls.Add(this.checkBoxHideChar);
			this.panel26.Location = new System.Drawing.Point(289, 191);
			this.panel26.Name = "panel26";
			this.panel26.Size = new System.Drawing.Size(70, 29);
			this.panel26.TabIndex = 3;
			// 
			// checkBoxHideChar
			// 
			this.checkBoxHideChar.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.checkBoxHideChar.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxHideChar.Checkable = true;
			this.checkBoxHideChar.Checked = false;
			this.checkBoxHideChar.Image = global::BelneTo.Properties.Resources.check1;
			this.checkBoxHideChar.ImageDisabled = global::BelneTo.Properties.Resources.check7;
			this.checkBoxHideChar.ImageDisabledSelected = null;
			this.checkBoxHideChar.ImageDown = global::BelneTo.Properties.Resources.check3;
			this.checkBoxHideChar.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
			this.checkBoxHideChar.ImageHover = global::BelneTo.Properties.Resources.check2;
			this.checkBoxHideChar.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
			this.checkBoxHideChar.ImageNormal = global::BelneTo.Properties.Resources.check1;
			this.checkBoxHideChar.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
			this.checkBoxHideChar.Location = new System.Drawing.Point(0, 3);
			this.checkBoxHideChar.Name = "checkBoxHideChar";
			this.checkBoxHideChar.Selectable = false;
			this.checkBoxHideChar.Selected = false;
			this.checkBoxHideChar.Size = new System.Drawing.Size(68, 25);
			this.checkBoxHideChar.TabIndex = 0;
			this.toolTip.SetToolTip(this.checkBoxHideChar,
				"欄内に入力した文字を非表示にします\n（数列に対しては自動的に機能がOFFになります）");
			this.checkBoxHideChar.UseVisualStyleBackColor = false;
			this.checkBoxHideChar.selectionChanged +=
				new System.EventHandler(this.checkBoxHideChar_CheckedChanged);
			// 
			// panel25
			// 
			this.panel25.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel25.Controls.Add(this.chk_trim);
			this.panel25.Location = new System.Drawing.Point(289, 162);
			this.panel25.Name = "panel25";
			this.panel25.Size = new System.Drawing.Size(70, 29);
			this.panel25.TabIndex = 2;
			// 
			// chk_trim
			// 
			this.chk_trim.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.chk_trim.BackColor = System.Drawing.Color.Transparent;
			this.chk_trim.Checkable = true;
			this.chk_trim.Checked = false;
			this.chk_trim.Image = global::BelneTo.Properties.Resources.check1;
			this.chk_trim.ImageDisabled = global::BelneTo.Properties.Resources.check7;
			this.chk_trim.ImageDisabledSelected = null;
			this.chk_trim.ImageDown = global::BelneTo.Properties.Resources.check3;
			this.chk_trim.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
			this.chk_trim.ImageHover = global::BelneTo.Properties.Resources.check2;
			this.chk_trim.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
			this.chk_trim.ImageNormal = global::BelneTo.Properties.Resources.check1;
			this.chk_trim.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
			this.chk_trim.Location = new System.Drawing.Point(0, 3);
			this.chk_trim.Name = "chk_trim";
			this.chk_trim.Selectable = false;
			this.chk_trim.Selected = false;
			this.chk_trim.Size = new System.Drawing.Size(68, 25);
			this.chk_trim.TabIndex = 0;
			this.toolTip.SetToolTip(this.chk_trim, "関連付けたデータのスペースを削除します");
			this.chk_trim.UseVisualStyleBackColor = false;
			this.chk_trim.selectionChanged +=
				new System.EventHandler(this.chk_trim_CheckedChanged);
			// 
			// checkBoxLinkTable
			// 
			this.checkBoxLinkTable.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.checkBoxLinkTable.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxLinkTable.Checkable = true;
			this.checkBoxLinkTable.Checked = false;
			this.checkBoxLinkTable.Image = global::BelneTo.Properties.Resources.check1;
			this.checkBoxLinkTable.ImageDisabled = global::BelneTo.Properties.Resources.check7;
			this.checkBoxLinkTable.ImageDisabledSelected = null;
			this.checkBoxLinkTable.ImageDown = global::BelneTo.Properties.Resources.check3;
			this.checkBoxLinkTable.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
			this.checkBoxLinkTable.ImageHover = global::BelneTo.Properties.Resources.check2;
			this.checkBoxLinkTable.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
			this.checkBoxLinkTable.ImageNormal = global::BelneTo.Properties.Resources.check1;
			this.checkBoxLinkTable.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
			this.checkBoxLinkTable.Location = new System.Drawing.Point(290, 12);
			this.checkBoxLinkTable.Name = "checkBoxLinkTable";
			this.checkBoxLinkTable.Selectable = false;
			this.checkBoxLinkTable.Selected = false;
			this.checkBoxLinkTable.Size = new System.Drawing.Size(68, 25);
			this.checkBoxLinkTable.TabIndex = 0;
			this.toolTip.SetToolTip(this.checkBoxLinkTable, "表データの列を関連付けます");
			this.checkBoxLinkTable.UseVisualStyleBackColor = false;
			this.checkBoxLinkTable.selectionChanged +=
				new System.EventHandler(this.checkBoxLinkTable_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Image = ((System.Drawing.Image) (resources.GetObject("label1.Image")));
			this.label1.Location = new System.Drawing.Point(105, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(181, 23);
			this.label1.TabIndex = 72;
			// 
			// labelPrefix
			// 
			this.labelPrefix.AutoSize = true;
			this.labelPrefix.BackColor = System.Drawing.Color.Transparent;
			this.labelPrefix.Location = new System.Drawing.Point(51, 275);
			this.labelPrefix.Name = "labelPrefix";
			this.labelPrefix.Size = new System.Drawing.Size(0, 13);
			this.labelPrefix.TabIndex = 65;
			// 
			// textBoxSuffix
			//
			this.textBoxSuffix.Location = new System.Drawing.Point(266, 300);
			this.textBoxSuffix.Name = "textBoxSuffix";
			this.textBoxSuffix.Size = new System.Drawing.Size(62, 20);
			this.textBoxSuffix.TabIndex = 7;
			this.textBoxSuffix.TextChanged +=
				new System.EventHandler(this.textBoxSuffix_TextChanged);
			this.textBoxSuffix.GotFocus += new System.EventHandler(this.textBoxPrefix_GotFocus);
			this.textBoxSuffix.LostFocus += new System.EventHandler(this.textBoxPrefix_LostFocus);
			// 
			// textBoxPrefix
			//
			this.textBoxPrefix.Location = new System.Drawing.Point(153, 300);
			this.textBoxPrefix.Name = "textBoxPrefix";
			this.textBoxPrefix.Size = new System.Drawing.Size(62, 20);
			this.textBoxPrefix.TabIndex = 6;
			this.textBoxPrefix.TextChanged +=
				new System.EventHandler(this.textBoxPrefix_TextChanged);
			this.textBoxPrefix.GotFocus += new System.EventHandler(this.textBoxPrefix_GotFocus);
			this.textBoxPrefix.LostFocus += new System.EventHandler(this.textBoxPrefix_LostFocus);
			// 
			// textBoxFormatAfter
			//
			this.textBoxFormatAfter.Location = new System.Drawing.Point(174, 491);
			this.textBoxFormatAfter.MaxLength = 255;
			this.textBoxFormatAfter.Name = "textBoxFormatAfter";
			this.textBoxFormatAfter.Size = new System.Drawing.Size(166, 20);
			this.textBoxFormatAfter.TabIndex = 13;
			this.textBoxFormatAfter.TextChanged +=
				new System.EventHandler(this.textBoxFormatAfter_TextChanged);
			// 
			// textBoxFormatBefore
			//
			this.textBoxFormatBefore.Location = new System.Drawing.Point(174, 464);
			this.textBoxFormatBefore.MaxLength = 255;
			this.textBoxFormatBefore.Name = "textBoxFormatBefore";
			this.textBoxFormatBefore.Size = new System.Drawing.Size(166, 20);
			this.textBoxFormatBefore.TabIndex = 12;
			this.textBoxFormatBefore.TextChanged +=
				new System.EventHandler(this.textBoxFormatBefore_TextChanged);
			// 
			// textBoxHideChar
			//
			this.textBoxHideChar.Location = new System.Drawing.Point(120, 234);
			this.textBoxHideChar.Name = "textBoxHideChar";
			this.textBoxHideChar.Size = new System.Drawing.Size(232, 20);
			this.textBoxHideChar.TabIndex = 4;
			this.textBoxHideChar.TextChanged +=
				new System.EventHandler(this.textBoxHideChar_TextChanged);
			// 
			// labelSuffix
			// 
			this.labelSuffix.AutoSize = true;
			this.labelSuffix.BackColor = System.Drawing.Color.Transparent;
			this.labelSuffix.Location = new System.Drawing.Point(187, 275);
			this.labelSuffix.Name = "labelSuffix";
			this.labelSuffix.Size = new System.Drawing.Size(0, 13);
			this.labelSuffix.TabIndex = 64;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Location = new System.Drawing.Point(27, 61);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(0, 13);
			this.label21.TabIndex = 4;
			// 
			// comboBoxField
			//
			this.comboBoxField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxField.Enabled = false;
			this.comboBoxField.FormattingEnabled = true;
			this.comboBoxField.ItemHeight = 13;
			this.comboBoxField.Location = new System.Drawing.Point(121, 53);
			this.comboBoxField.Name = "comboBoxField";
			this.comboBoxField.Size = new System.Drawing.Size(166, 21);
			this.comboBoxField.TabIndex = 1;
			this.toolTip.SetToolTip(this.comboBoxField, "関連付ける列を選択します");
			this.comboBoxField.SelectedIndexChanged +=
				new System.EventHandler(this.comboBoxField_SelectedIndexChanged);
			this.comboBoxField.SelectionChangeCommitted +=
				new System.EventHandler(this.comboBoxField_SelectionChangeCommitted);
			// 
			// labelEx7
			// 
			this.labelEx7.BackColor = System.Drawing.Color.Transparent;
			this.labelEx7.Checkable = false;
			this.labelEx7.Checked = false;
			this.labelEx7.Image = ((System.Drawing.Image) (resources.GetObject("labelEx7.Image"))
			);
			this.labelEx7.ImageDisabled = null;
			this.labelEx7.ImageDown = null;
			this.labelEx7.ImageDownChecked = null;
			this.labelEx7.ImageHover =
				((System.Drawing.Image) (resources.GetObject("labelEx7.ImageHover")));
			this.labelEx7.ImageHoverChecked = null;
			this.labelEx7.ImageNormal =
				((System.Drawing.Image) (resources.GetObject("labelEx7.ImageNormal")));
			this.labelEx7.ImageNormalChecked = null;
			this.labelEx7.Location = new System.Drawing.Point(10, 264);
			this.labelEx7.Name = "labelEx7";
			this.labelEx7.Selectable = false;
			this.labelEx7.Selected = false;
			this.labelEx7.Size = new System.Drawing.Size(353, 66);
			this.labelEx7.TabIndex = 75;
			// 
			// labelEx9
			// 
			this.labelEx9.BackColor = System.Drawing.Color.Transparent;
			this.labelEx9.Checkable = false;
			this.labelEx9.Checked = false;
			this.labelEx9.Image = ((System.Drawing.Image) (resources.GetObject("labelEx9.Image"))
			);
			this.labelEx9.ImageDisabled = null;
			this.labelEx9.ImageDown = null;
			this.labelEx9.ImageDownChecked = null;
			this.labelEx9.ImageHover =
				((System.Drawing.Image) (resources.GetObject("labelEx9.ImageHover")));
			this.labelEx9.ImageHoverChecked = null;
			this.labelEx9.ImageNormal =
				((System.Drawing.Image) (resources.GetObject("labelEx9.ImageNormal")));
			this.labelEx9.ImageNormalChecked = null;
			this.labelEx9.Location = new System.Drawing.Point(10, 156);
			this.labelEx9.Name = "labelEx9";
			this.labelEx9.Selectable = false;
			this.labelEx9.Selected = false;
			this.labelEx9.Size = new System.Drawing.Size(353, 105);
			this.labelEx9.TabIndex = 74;
			// 
			// labelEx10
			// 
			this.labelEx10.BackColor = System.Drawing.Color.Transparent;
			this.labelEx10.Checkable = false;
			this.labelEx10.Checked = false;
			this.labelEx10.Image = ((System.Drawing.Image) (resources.GetObject("labelEx10.Image"))
			);
			this.labelEx10.ImageDisabled = null;
			this.labelEx10.ImageDown = null;
			this.labelEx10.ImageDownChecked = null;
			this.labelEx10.ImageHover =
				((System.Drawing.Image) (resources.GetObject("labelEx10.ImageHover")));
			this.labelEx10.ImageHoverChecked = null;
			this.labelEx10.ImageNormal =
				((System.Drawing.Image) (resources.GetObject("labelEx10.ImageNormal")));
			this.labelEx10.ImageNormalChecked = null;
			this.labelEx10.Location = new System.Drawing.Point(10, 47);
			this.labelEx10.Name = "labelEx10";
			this.labelEx10.Selectable = false;
			this.labelEx10.Selected = false;
			this.labelEx10.Size = new System.Drawing.Size(353, 34);
			this.labelEx10.TabIndex = 73;
			// 
			// labelEx18
			// 
			this.labelEx18.BackColor = System.Drawing.Color.Transparent;
			this.labelEx18.Checkable = false;
			this.labelEx18.Checked = false;
			this.labelEx18.Image = ((System.Drawing.Image) (resources.GetObject("labelEx18.Image"))
			);
			this.labelEx18.ImageDisabled = null;
			this.labelEx18.ImageDown = null;
			this.labelEx18.ImageDownChecked = null;
			this.labelEx18.ImageHover =
				((System.Drawing.Image) (resources.GetObject("labelEx18.ImageHover")));
			this.labelEx18.ImageHoverChecked = null;
			this.labelEx18.ImageNormal =
				((System.Drawing.Image) (resources.GetObject("labelEx18.ImageNormal")));
			this.labelEx18.ImageNormalChecked = null;
			this.labelEx18.Location = new System.Drawing.Point(10, 428);
			this.labelEx18.Name = "labelEx18";
			this.labelEx18.Selectable = false;
			this.labelEx18.Selected = false;
			this.labelEx18.Size = new System.Drawing.Size(353, 91);
			this.labelEx18.TabIndex = 77;
			// 
			// labelEx19
			// 
			this.labelEx19.BackColor = System.Drawing.Color.Transparent;
			this.labelEx19.Checkable = false;
			this.labelEx19.Checked = false;
			this.labelEx19.Image = global::BelneTo.Properties.Resources._10_5_2;
			this.labelEx19.ImageDisabled = global::BelneTo.Properties.Resources._10_5_2;
			this.labelEx19.ImageDown = null;
			this.labelEx19.ImageDownChecked = null;
			this.labelEx19.ImageHover = global::BelneTo.Properties.Resources._10_5_1;
			this.labelEx19.ImageHoverChecked = null;
			this.labelEx19.ImageNormal = global::BelneTo.Properties.Resources._10_5_2;
			this.labelEx19.ImageNormalChecked = null;
			this.labelEx19.Location = new System.Drawing.Point(10, 333);
			this.labelEx19.Name = "labelEx19";
			this.labelEx19.Selectable = false;
			this.labelEx19.Selected = false;
			this.labelEx19.Size = new System.Drawing.Size(353, 92);
			this.labelEx19.TabIndex = 76;
			this.labelEx19.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelEx19_MouseUp);
			// 
			// tmpPanelMain
			// 
			this.tmpPanelMain.Anchor =
				((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				                                        | System.Windows.Forms.AnchorStyles.Right))));
			this.tmpPanelMain.BackColor = System.Drawing.Color.White;
			this.tmpPanelMain.Controls.Add(this.collapsibleSplitter1);
			this.tmpPanelMain.Controls.Add(this.panel23);
			this.tmpPanelMain.Controls.Add(this.panel22);
			this.tmpPanelMain.Controls.Add(this.panel19);
			this.tmpPanelMain.Controls.Add(this.panel21);
			this.tmpPanelMain.Controls.Add(this.panel18);
			this.tmpPanelMain.Controls.Add(this.panel20);
			this.tmpPanelMain.Controls.Add(this.panel17);
			this.tmpPanelMain.Controls.Add(this.panel16);
			this.tmpPanelMain.Controls.Add(this.panel15);
			this.tmpPanelMain.Controls.Add(this.panel14);
			this.tmpPanelMain.Controls.Add(this.labelEx13);
			this.tmpPanelMain.Controls.Add(this.panel13);
			this.tmpPanelMain.Controls.Add(this.panel12);
			this.tmpPanelMain.Controls.Add(this.panel11);
			this.tmpPanelMain.Controls.Add(this.panel10);
			this.tmpPanelMain.Controls.Add(this.panel9);
			this.tmpPanelMain.Controls.Add(this.panel5);
			this.tmpPanelMain.Controls.Add(this.panel8);
			this.tmpPanelMain.Controls.Add(this.panel6);
			this.tmpPanelMain.Controls.Add(this.panel24);
			this.tmpPanelMain.Controls.Add(this.panel33);
			this.tmpPanelMain.Controls.Add(this.chk1Click);
			this.tmpPanelMain.Controls.Add(this.label19);
			this.tmpPanelMain.Controls.Add(this.label3);
			this.tmpPanelMain.Controls.Add(this.numBottom);
			this.tmpPanelMain.Controls.Add(this.numTop);
			this.tmpPanelMain.Controls.Add(this.numRight);
			this.tmpPanelMain.Controls.Add(this.numLeft);
			this.tmpPanelMain.Controls.Add(this.numericUpDownNumsOfRows);
			this.tmpPanelMain.Controls.Add(this.numericUpDownNumsPerRow);
			this.tmpPanelMain.Controls.Add(this.numericUpDownLetterDistance);
			this.tmpPanelMain.Controls.Add(this.numericUpDownLineSpace);
			this.tmpPanelMain.Controls.Add(this.numericUpDownLimitMax);
			this.tmpPanelMain.Controls.Add(this.labelFontColor);
			this.tmpPanelMain.Controls.Add(this.numericUpDownLimitMin);
			this.tmpPanelMain.Controls.Add(this.comboBoxFontName);
			this.tmpPanelMain.Controls.Add(this.comboBoxFontSize);
			this.tmpPanelMain.Controls.Add(this.labelEx8);
			this.tmpPanelMain.Controls.Add(this.labelEx6);
			this.tmpPanelMain.Controls.Add(this.labelEx5);
			this.tmpPanelMain.Controls.Add(this.labelEx12);
			this.tmpPanelMain.Controls.Add(this.labelEx11);
			this.tmpPanelMain.Controls.Add(this.labelEx14);
			this.tmpPanelMain.Controls.Add(this.labelEx15);
			this.tmpPanelMain.Controls.Add(this.labelEx16);
			this.tmpPanelMain.Controls.Add(this.labelEx17);
			this.tmpPanelMain.Location = new System.Drawing.Point(0, 0);
			this.tmpPanelMain.Name = "tmpPanelMain";
			this.tmpPanelMain.Size = new System.Drawing.Size(400, 654);
			this.tmpPanelMain.TabIndex = 0;
			// 
			// collapsibleSplitter1
			// 
			this.collapsibleSplitter1.AnimationDelay = 20;
			this.collapsibleSplitter1.AnimationStep = 20;
			this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
			this.collapsibleSplitter1.ControlToHide = null;
			this.collapsibleSplitter1.ExpandParentForm = false;
			this.collapsibleSplitter1.IsPropertySpliter = false;
			this.collapsibleSplitter1.Location = new System.Drawing.Point(0, 0);
			this.collapsibleSplitter1.Name = "collapsibleSplitter1";
			this.collapsibleSplitter1.TabIndex = 61;
			this.collapsibleSplitter1.TabStop = false;
			this.collapsibleSplitter1.UseAnimations = false;
			this.collapsibleSplitter1.Visible = false;
			this.collapsibleSplitter1.VisualStyle = BelneTo.Extension.VisualStyles.Default;
			// 
			// panel23
			// 
			this.panel23.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel23.Controls.Add(this.rd_v_justify);
			this.panel23.Location = new System.Drawing.Point(278, 407);
			this.panel23.Name = "panel23";
			this.panel23.Size = new System.Drawing.Size(31, 31);
			this.panel23.TabIndex = 27;
			// 
			// rd_v_justify
			// 
			this.rd_v_justify.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.rd_v_justify.BackColor = System.Drawing.Color.Transparent;
			this.rd_v_justify.Checkable = true;
			this.rd_v_justify.Checked = false;
			this.rd_v_justify.Image =
				((System.Drawing.Image) (resources.GetObject("rd_v_justify.Image")));
			this.rd_v_justify.ImageDisabled = null;
			this.rd_v_justify.ImageDisabledSelected = null;
			this.rd_v_justify.ImageDown =
				((System.Drawing.Image) (resources.GetObject("rd_v_justify.ImageDown")));
			this.rd_v_justify.ImageDownChecked = null;
			this.rd_v_justify.ImageHover =
				((System.Drawing.Image) (resources.GetObject("rd_v_justify.ImageHover")));
			this.rd_v_justify.ImageHoverChecked = null;
			this.rd_v_justify.ImageNormal =
				((System.Drawing.Image) (resources.GetObject("rd_v_justify.ImageNormal")));
			this.rd_v_justify.ImageNormalChecked = null;
			this.rd_v_justify.Location = new System.Drawing.Point(1, 1);
			this.rd_v_justify.Name = "rd_v_justify";
			this.rd_v_justify.Selectable = true;
			this.rd_v_justify.Selected = false;
			this.rd_v_justify.Size = new System.Drawing.Size(29, 29);
			this.rd_v_justify.TabIndex = 0;
			this.toolTip.SetToolTip(this.rd_v_justify, "均等割り付け");
			this.rd_v_justify.UseVisualStyleBackColor = false;
			this.rd_v_justify.selectionChanged +=
				new System.EventHandler(this.rd_v_top_CheckedChanged);
			// 
			// panel22
			//
			this.panel22.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (183)))), ((int) (((byte) (229)))), ((int) (((byte) (255)))));
			this.panel22.Controls.Add(this.rd_v_bottom);
			this.panel22.Location = new System.Drawing.Point(245, 407);
			this.panel22.Name = "panel22";
			this.panel22.Size = new System.Drawing.Size(31, 31);
			this.panel22.TabIndex = 26;
			// 
			// rd_v_bottom
			// 
			this.rd_v_bottom.AdjustImageLocation = new System.Drawing.Point(0, 0);
			this.rd_v_bottom.BackColor = System.Drawing.Color.Transparent;
			this.rd_v_bottom.Checkable = true;
			this.rd_v_bottom.Checked = false;
			this.rd_v_bottom.Image =
				((System.Drawing.Image) (resources.GetObject("rd_v_bottom.Image")));
			this.rd_v_bottom.ImageDisabled = null;
			this.rd_v_bottom.ImageDisabledSelected = null;
			this.rd_v_bottom.ImageDown =
				((System.Drawing.Image) (resources.GetObject("rd_v_bottom.ImageDown")));
			this.rd_v_bottom.ImageDownChecked = null;
			InitializeComponentPart2();
			InitializeComponentPart3();
			InitializeComponentPart4();
			InitializeComponentPart5();
		}
	}
}
