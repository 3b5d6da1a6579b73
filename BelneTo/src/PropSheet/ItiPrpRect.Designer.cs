using BelneTo.PropSheet;
using System.Windows.Forms;
using BelneTo.Dialogs;
using System;
using System.Drawing;

namespace BelneTo.PropSheet
{
    partial class ItiPrpRect : InterfaceObjectProperty
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiPrpRect));
            this.labelEx8.ImageHoverChecked = null;
            this.labelEx8.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx8.ImageNormal")));
            this.labelEx8.ImageNormalChecked = null;
            this.labelEx8.Location = new System.Drawing.Point(10, 192);
            this.labelEx8.Name = "labelEx8";
            this.labelEx8.Selectable = false;
            this.labelEx8.Selected = false;
            this.labelEx8.Size = new System.Drawing.Size(353, 66);
            this.labelEx8.TabIndex = 47;
            // 
            // labelEx6
            // 
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.Checkable = false;
            this.labelEx6.Checked = false;
            this.labelEx6.Image = ((System.Drawing.Image)(resources.GetObject("labelEx6.Image")));
            this.labelEx6.ImageDisabled = null;
            this.labelEx6.ImageDown = null;
            this.labelEx6.ImageDownChecked = null;
            this.labelEx6.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx6.ImageHover")));
            this.labelEx6.ImageHoverChecked = null;
            this.labelEx6.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx6.ImageNormal")));
            this.labelEx6.ImageNormalChecked = null;
            this.labelEx6.Location = new System.Drawing.Point(10, 84);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Selectable = false;
            this.labelEx6.Selected = false;
            this.labelEx6.Size = new System.Drawing.Size(353, 106);
            this.labelEx6.TabIndex = 47;
            // 
            // labelEx5
            // 
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.Checkable = false;
            this.labelEx5.Checked = false;
            this.labelEx5.Image = ((System.Drawing.Image)(resources.GetObject("labelEx5.Image")));
            this.labelEx5.ImageDisabled = null;
            this.labelEx5.ImageDown = null;
            this.labelEx5.ImageDownChecked = null;
            this.labelEx5.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx5.ImageHover")));
            this.labelEx5.ImageHoverChecked = null;
            this.labelEx5.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx5.ImageNormal")));
            this.labelEx5.ImageNormalChecked = null;
            this.labelEx5.Location = new System.Drawing.Point(10, 47);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Selectable = false;
            this.labelEx5.Selected = false;
            this.labelEx5.Size = new System.Drawing.Size(353, 35);
            this.labelEx5.TabIndex = 47;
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
            this.labelEx12.Location = new System.Drawing.Point(10, 298);
            this.labelEx12.Name = "labelEx12";
            this.labelEx12.Selectable = false;
            this.labelEx12.Selected = false;
            this.labelEx12.Size = new System.Drawing.Size(353, 34);
            this.labelEx12.TabIndex = 53;
            // 
            // labelEx11
            // 
            this.labelEx11.BackColor = System.Drawing.Color.Transparent;
            this.labelEx11.Checkable = false;
            this.labelEx11.Checked = false;
            this.labelEx11.Image = ((System.Drawing.Image)(resources.GetObject("labelEx11.Image")));
            this.labelEx11.ImageDisabled = null;
            this.labelEx11.ImageDown = null;
            this.labelEx11.ImageDownChecked = null;
            this.labelEx11.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx11.ImageHover")));
            this.labelEx11.ImageHoverChecked = null;
            this.labelEx11.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx11.ImageNormal")));
            this.labelEx11.ImageNormalChecked = null;
            this.labelEx11.Location = new System.Drawing.Point(10, 261);
            this.labelEx11.Name = "labelEx11";
            this.labelEx11.Selectable = false;
            this.labelEx11.Selected = false;
            this.labelEx11.Size = new System.Drawing.Size(353, 34);
            this.labelEx11.TabIndex = 10;
            // 
            // labelEx14
            // 
            this.labelEx14.BackColor = System.Drawing.Color.Transparent;
            this.labelEx14.Checkable = false;
            this.labelEx14.Checked = false;
            this.labelEx14.Image = ((System.Drawing.Image)(resources.GetObject("labelEx14.Image")));
            this.labelEx14.ImageDisabled = null;
            this.labelEx14.ImageDown = null;
            this.labelEx14.ImageDownChecked = null;
            this.labelEx14.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx14.ImageHover")));
            this.labelEx14.ImageHoverChecked = null;
            this.labelEx14.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx14.ImageNormal")));
            this.labelEx14.ImageNormalChecked = null;
            this.labelEx14.Location = new System.Drawing.Point(10, 443);
            this.labelEx14.Name = "labelEx14";
            this.labelEx14.Selectable = false;
            this.labelEx14.Selected = false;
            this.labelEx14.Size = new System.Drawing.Size(353, 68);
            this.labelEx14.TabIndex = 58;
            // 
            // labelEx15
            // 
            this.labelEx15.BackColor = System.Drawing.Color.Transparent;
            this.labelEx15.Checkable = false;
            this.labelEx15.Checked = false;
            this.labelEx15.Image = ((System.Drawing.Image)(resources.GetObject("labelEx15.Image")));
            this.labelEx15.ImageDisabled = null;
            this.labelEx15.ImageDown = null;
            this.labelEx15.ImageDownChecked = null;
            this.labelEx15.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx15.ImageHover")));
            this.labelEx15.ImageHoverChecked = null;
            this.labelEx15.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx15.ImageNormal")));
            this.labelEx15.ImageNormalChecked = null;
            this.labelEx15.Location = new System.Drawing.Point(10, 372);
            this.labelEx15.Name = "labelEx15";
            this.labelEx15.Selectable = false;
            this.labelEx15.Selected = false;
            this.labelEx15.Size = new System.Drawing.Size(353, 68);
            this.labelEx15.TabIndex = 18;
            // 
            // labelEx16
            // 
            this.labelEx16.BackColor = System.Drawing.Color.Transparent;
            this.labelEx16.Checkable = false;
            this.labelEx16.Checked = false;
            this.labelEx16.Image = ((System.Drawing.Image)(resources.GetObject("labelEx16.Image")));
            this.labelEx16.ImageDisabled = null;
            this.labelEx16.ImageDown = null;
            this.labelEx16.ImageDownChecked = null;
            this.labelEx16.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx16.ImageHover")));
            this.labelEx16.ImageHoverChecked = null;
            this.labelEx16.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx16.ImageNormal")));
            this.labelEx16.ImageNormalChecked = null;
            this.labelEx16.Location = new System.Drawing.Point(10, 514);
            this.labelEx16.Name = "labelEx16";
            this.labelEx16.Selectable = false;
            this.labelEx16.Selected = false;
            this.labelEx16.Size = new System.Drawing.Size(353, 34);
            this.labelEx16.TabIndex = 59;
            // 
            // labelEx17
            // 
            this.labelEx17.BackColor = System.Drawing.Color.Transparent;
            this.labelEx17.Checkable = false;
            this.labelEx17.Checked = false;
            this.labelEx17.Image = ((System.Drawing.Image)(resources.GetObject("labelEx17.Image")));
            this.labelEx17.ImageDisabled = null;
            this.labelEx17.ImageDown = null;
            this.labelEx17.ImageDownChecked = null;
            this.labelEx17.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx17.ImageHover")));
            this.labelEx17.ImageHoverChecked = null;
            this.labelEx17.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx17.ImageNormal")));
            this.labelEx17.ImageNormalChecked = null;
            this.labelEx17.Location = new System.Drawing.Point(10, 551);
            this.labelEx17.Name = "labelEx17";
            this.labelEx17.Selectable = false;
            this.labelEx17.Selected = false;
            this.labelEx17.Size = new System.Drawing.Size(353, 93);
            this.labelEx17.TabIndex = 60;
            // 
            // tmpPanelSet
            // 
            this.tmpPanelSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tmpPanelSet.BackColor = System.Drawing.Color.White;
            this.tmpPanelSet.Controls.Add(this.panel2);
            this.tmpPanelSet.Controls.Add(this.cmbTableRow);
            this.tmpPanelSet.Controls.Add(this.cmbTableCol);
            this.tmpPanelSet.Controls.Add(this.labelEx27);
            this.tmpPanelSet.Controls.Add(this.panel43);
            this.tmpPanelSet.Controls.Add(this.panel42);
            this.tmpPanelSet.Controls.Add(this.panel41);
            this.tmpPanelSet.Controls.Add(this.panel40);
            this.tmpPanelSet.Controls.Add(this.cmbCurrency);
            this.tmpPanelSet.Controls.Add(this.cmbRound);
            this.tmpPanelSet.Controls.Add(this.cmbDecimalNum);
            this.tmpPanelSet.Controls.Add(this.labelEx26);
            this.tmpPanelSet.Controls.Add(this.labelEx25);
            this.tmpPanelSet.Controls.Add(this.labelEx24);
            this.tmpPanelSet.Controls.Add(this.labelEx23);
            this.tmpPanelSet.Controls.Add(this.labelEx22);
            this.tmpPanelSet.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelSet.Name = "tmpPanelSet";
            this.tmpPanelSet.Size = new System.Drawing.Size(400, 392);
            this.tmpPanelSet.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel2.Controls.Add(this.chkFixedPhrase);
            this.panel2.Location = new System.Drawing.Point(288, 297);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(70, 29);
            this.panel2.TabIndex = 111;
            // 
            // chkFixedPhrase
            // 
            this.chkFixedPhrase.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkFixedPhrase.BackColor = System.Drawing.Color.Transparent;
            this.chkFixedPhrase.Checkable = true;
            this.chkFixedPhrase.Checked = false;
            this.chkFixedPhrase.Image = global::BelneTo.Properties.Resources.check1;
            this.chkFixedPhrase.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chkFixedPhrase.ImageDisabledSelected = null;
            this.chkFixedPhrase.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chkFixedPhrase.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chkFixedPhrase.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chkFixedPhrase.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chkFixedPhrase.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chkFixedPhrase.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chkFixedPhrase.Location = new System.Drawing.Point(0, 0);
            this.chkFixedPhrase.Name = "chkFixedPhrase";
            this.chkFixedPhrase.Selectable = false;
            this.chkFixedPhrase.Selected = false;
            this.chkFixedPhrase.Size = new System.Drawing.Size(68, 25);
            this.chkFixedPhrase.TabIndex = 110;
            this.toolTip.SetToolTip(this.chkFixedPhrase, "指定したセルの内容を文字オブジェクトに表示します。 ");
            this.chkFixedPhrase.UseVisualStyleBackColor = false;
            this.chkFixedPhrase.selectionChanged += new System.EventHandler(this.chkFixedPhrase_selectionChanged);
            // 
            // cmbTableRow
            // 
            this.cmbTableRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTableRow.FormattingEnabled = true;
            this.cmbTableRow.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cmbTableRow.Location = new System.Drawing.Point(172, 356);
            this.cmbTableRow.Name = "cmbTableRow";
            this.cmbTableRow.Size = new System.Drawing.Size(162, 21);
            this.cmbTableRow.TabIndex = 109;
            this.toolTip.SetToolTip(this.cmbTableRow, "行番号 ");
            this.cmbTableRow.SelectedIndexChanged += new System.EventHandler(this.cmbTableRow_SelectedIndexChanged);
            // 
            // cmbTableCol
            // 
            this.cmbTableCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTableCol.FormattingEnabled = true;
            this.cmbTableCol.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D"});
            this.cmbTableCol.Location = new System.Drawing.Point(172, 329);
            this.cmbTableCol.Name = "cmbTableCol";
            this.cmbTableCol.Size = new System.Drawing.Size(162, 21);
            this.cmbTableCol.TabIndex = 108;
            this.toolTip.SetToolTip(this.cmbTableCol, "列番号 ");
            this.cmbTableCol.SelectedIndexChanged += new System.EventHandler(this.cmbTableCol_SelectedIndexChanged);
            // 
            // labelEx27
            // 
            this.labelEx27.BackColor = System.Drawing.Color.Transparent;
            this.labelEx27.Checkable = false;
            this.labelEx27.Checked = false;
            this.labelEx27.Image = global::BelneTo.Properties.Resources.FixedPhrase_Base_14_353x91_02;
            this.labelEx27.ImageDisabled = null;
            this.labelEx27.ImageDown = null;
            this.labelEx27.ImageDownChecked = null;
            this.labelEx27.ImageHover = global::BelneTo.Properties.Resources.FixedPhrase_Base_14_353x91_01;
            this.labelEx27.ImageHoverChecked = null;
            this.labelEx27.ImageNormal = global::BelneTo.Properties.Resources.FixedPhrase_Base_14_353x91_02;
            this.labelEx27.ImageNormalChecked = null;
            this.labelEx27.Location = new System.Drawing.Point(10, 290);
            this.labelEx27.Margin = new System.Windows.Forms.Padding(0);
            this.labelEx27.Name = "labelEx27";
            this.labelEx27.Selectable = false;
            this.labelEx27.Selected = false;
            this.labelEx27.Size = new System.Drawing.Size(353, 93);
            this.labelEx27.TabIndex = 107;
            // 
            // panel43
            // 
            this.panel43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel43.Controls.Add(this.checkBoxNoBackground);
            this.panel43.Location = new System.Drawing.Point(288, 241);
            this.panel43.Name = "panel43";
            this.panel43.Size = new System.Drawing.Size(70, 29);
            this.panel43.TabIndex = 6;
            // 
            // checkBoxNoBackground
            // 
            this.checkBoxNoBackground.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.checkBoxNoBackground.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxNoBackground.Checkable = true;
            this.checkBoxNoBackground.Checked = false;
            this.checkBoxNoBackground.Image = global::BelneTo.Properties.Resources.check1;
            this.checkBoxNoBackground.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.checkBoxNoBackground.ImageDisabledSelected = null;
            this.checkBoxNoBackground.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.checkBoxNoBackground.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.checkBoxNoBackground.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.checkBoxNoBackground.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.checkBoxNoBackground.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.checkBoxNoBackground.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.checkBoxNoBackground.Location = new System.Drawing.Point(0, 2);
            this.checkBoxNoBackground.Name = "checkBoxNoBackground";
            this.checkBoxNoBackground.Selectable = false;
            this.checkBoxNoBackground.Selected = false;
            this.checkBoxNoBackground.Size = new System.Drawing.Size(68, 25);
            this.checkBoxNoBackground.TabIndex = 0;
            this.toolTip.SetToolTip(this.checkBoxNoBackground, "文字オブジェクト下の背景を白色で塗りつぶして出力します");
            this.checkBoxNoBackground.UseVisualStyleBackColor = false;
            this.checkBoxNoBackground.selectionChanged += new System.EventHandler(this.checkBoxNoBackground_CheckedChanged);
            this.checkBoxNoBackground.Click += new System.EventHandler(this.checkBoxNoBackground_Click);
            // 
            // panel42
            // 
            this.panel42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel42.Controls.Add(this.chkZeroShow);
            this.panel42.Location = new System.Drawing.Point(288, 188);
            this.panel42.Name = "panel42";
            this.panel42.Size = new System.Drawing.Size(70, 29);
            this.panel42.TabIndex = 5;
            // 
            // chkZeroShow
            // 
            this.chkZeroShow.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkZeroShow.BackColor = System.Drawing.Color.Transparent;
            this.chkZeroShow.Checkable = true;
            this.chkZeroShow.Checked = false;
            this.chkZeroShow.Image = global::BelneTo.Properties.Resources.check1;
            this.chkZeroShow.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chkZeroShow.ImageDisabledSelected = null;
            this.chkZeroShow.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chkZeroShow.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chkZeroShow.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chkZeroShow.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chkZeroShow.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chkZeroShow.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chkZeroShow.Location = new System.Drawing.Point(0, 2);
            this.chkZeroShow.Name = "chkZeroShow";
            this.chkZeroShow.Selectable = false;
            this.chkZeroShow.Selected = false;
            this.chkZeroShow.Size = new System.Drawing.Size(68, 25);
            this.chkZeroShow.TabIndex = 0;
            this.toolTip.SetToolTip(this.chkZeroShow, "数値が0の場合に値を非表示にします");
            this.chkZeroShow.UseVisualStyleBackColor = false;
            this.chkZeroShow.selectionChanged += new System.EventHandler(this.chkZeroShow_CheckedChanged);
            // 
            // panel41
            // 
            this.panel41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel41.Controls.Add(this.chk1000);
            this.panel41.Location = new System.Drawing.Point(288, 151);
            this.panel41.Name = "panel41";
            this.panel41.Size = new System.Drawing.Size(70, 29);
            this.panel41.TabIndex = 4;
            // 
            // chk1000
            // 
            this.chk1000.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chk1000.BackColor = System.Drawing.Color.Transparent;
            this.chk1000.Checkable = true;
            this.chk1000.Checked = false;
            this.chk1000.Image = global::BelneTo.Properties.Resources.check1;
            this.chk1000.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chk1000.ImageDisabledSelected = null;
            this.chk1000.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chk1000.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chk1000.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chk1000.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chk1000.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chk1000.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chk1000.Location = new System.Drawing.Point(0, 2);
            this.chk1000.Name = "chk1000";
            this.chk1000.Selectable = false;
            this.chk1000.Selected = false;
            this.chk1000.Size = new System.Drawing.Size(68, 25);
            this.chk1000.TabIndex = 0;
            this.toolTip.SetToolTip(this.chk1000, "数値に3桁毎カンマを付けて表示します");
            this.chk1000.UseVisualStyleBackColor = false;
            this.chk1000.selectionChanged += new System.EventHandler(this.chk1000_CheckedChanged);
            // 
            // panel40
            // 
            this.panel40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel40.Controls.Add(this.chkCurrency);
            this.panel40.Location = new System.Drawing.Point(288, 84);
            this.panel40.Name = "panel40";
            this.panel40.Size = new System.Drawing.Size(70, 29);
            this.panel40.TabIndex = 2;
            // 
            // chkCurrency
            // 
            this.chkCurrency.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkCurrency.BackColor = System.Drawing.Color.Transparent;
            this.chkCurrency.Checkable = true;
            this.chkCurrency.Checked = false;
            this.chkCurrency.Image = global::BelneTo.Properties.Resources.check1;
            this.chkCurrency.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chkCurrency.ImageDisabledSelected = null;
            this.chkCurrency.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chkCurrency.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chkCurrency.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chkCurrency.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chkCurrency.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chkCurrency.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chkCurrency.Location = new System.Drawing.Point(0, 2);
            this.chkCurrency.Name = "chkCurrency";
            this.chkCurrency.Selectable = false;
            this.chkCurrency.Selected = false;
            this.chkCurrency.Size = new System.Drawing.Size(68, 25);
            this.chkCurrency.TabIndex = 0;
            this.toolTip.SetToolTip(this.chkCurrency, "数値に通貨記号を付けて表示します");
            this.chkCurrency.UseVisualStyleBackColor = false;
            this.chkCurrency.selectionChanged += new System.EventHandler(this.chkCurrency_CheckedChanged);
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurrency.FormattingEnabled = true;
            this.cmbCurrency.Location = new System.Drawing.Point(121, 119);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(90, 21);
            this.cmbCurrency.TabIndex = 3;
            this.toolTip.SetToolTip(this.cmbCurrency, "表示する通貨記号を設定します");
            this.cmbCurrency.SelectedIndexChanged += new System.EventHandler(this.cmbCurrency_SelectedIndexChanged);
            // 
            // cmbRound
            // 
            this.cmbRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRound.FormattingEnabled = true;
            this.cmbRound.Items.AddRange(new object[] {
            "四捨五入",
            "切り捨て",
            "切り上げ"});
            this.cmbRound.Location = new System.Drawing.Point(268, 46);
            this.cmbRound.Name = "cmbRound";
            this.cmbRound.Size = new System.Drawing.Size(85, 21);
            this.cmbRound.TabIndex = 1;
            this.toolTip.SetToolTip(this.cmbRound, "端数の処理方法を設定します");
            this.cmbRound.SelectedIndexChanged += new System.EventHandler(this.cmbRound_SelectedIndexChanged);
            // 
            // cmbDecimalNum
            // 
            this.cmbDecimalNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDecimalNum.FormattingEnabled = true;
            this.cmbDecimalNum.Items.AddRange(new object[] {
            "0桁",
            "1桁",
            "2桁",
            "3桁",
            "自動"});
            this.cmbDecimalNum.Location = new System.Drawing.Point(268, 16);
            this.cmbDecimalNum.Name = "cmbDecimalNum";
            this.cmbDecimalNum.Size = new System.Drawing.Size(85, 21);
            this.cmbDecimalNum.TabIndex = 0;
            this.toolTip.SetToolTip(this.cmbDecimalNum, "小数点以下の表示桁数を設定します");
            this.cmbDecimalNum.SelectedIndexChanged += new System.EventHandler(this.cmbDecimalNum_SelectedIndexChanged);
            // 
            // labelEx26
            // 
            this.labelEx26.BackColor = System.Drawing.Color.Transparent;
            this.labelEx26.Checkable = false;
            this.labelEx26.Checked = false;
            this.labelEx26.Image = ((System.Drawing.Image)(resources.GetObject("labelEx26.Image")));
            this.labelEx26.ImageDisabled = null;
            this.labelEx26.ImageDown = null;
            this.labelEx26.ImageDownChecked = null;
            this.labelEx26.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx26.ImageHover")));
            this.labelEx26.ImageHoverChecked = null;
            this.labelEx26.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx26.ImageNormal")));
            this.labelEx26.ImageNormalChecked = null;
            this.labelEx26.Location = new System.Drawing.Point(10, 222);
            this.labelEx26.Margin = new System.Windows.Forms.Padding(0);
            this.labelEx26.Name = "labelEx26";
            this.labelEx26.Selectable = false;
            this.labelEx26.Selected = false;
            this.labelEx26.Size = new System.Drawing.Size(353, 66);
            this.labelEx26.TabIndex = 106;
            // 
            // labelEx25
            // 
            this.labelEx25.BackColor = System.Drawing.Color.Transparent;
            this.labelEx25.Checkable = false;
            this.labelEx25.Checked = false;
            this.labelEx25.Image = ((System.Drawing.Image)(resources.GetObject("labelEx25.Image")));
            this.labelEx25.ImageDisabled = null;
            this.labelEx25.ImageDown = null;
            this.labelEx25.ImageDownChecked = null;
            this.labelEx25.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx25.ImageHover")));
            this.labelEx25.ImageHoverChecked = null;
            this.labelEx25.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx25.ImageNormal")));
            this.labelEx25.ImageNormalChecked = null;
            this.labelEx25.Location = new System.Drawing.Point(10, 185);
            this.labelEx25.Margin = new System.Windows.Forms.Padding(0);
            this.labelEx25.Name = "labelEx25";
            this.labelEx25.Selectable = false;
            this.labelEx25.Selected = false;
            this.labelEx25.Size = new System.Drawing.Size(353, 34);
            this.labelEx25.TabIndex = 106;
            // 
            // labelEx24
            // 
            this.labelEx24.BackColor = System.Drawing.Color.Transparent;
            this.labelEx24.Checkable = false;
            this.labelEx24.Checked = false;
            this.labelEx24.Image = ((System.Drawing.Image)(resources.GetObject("labelEx24.Image")));
            this.labelEx24.ImageDisabled = null;
            this.labelEx24.ImageDown = null;
            this.labelEx24.ImageDownChecked = null;
            this.labelEx24.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx24.ImageHover")));
            this.labelEx24.ImageHoverChecked = null;
            this.labelEx24.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx24.ImageNormal")));
            this.labelEx24.ImageNormalChecked = null;
            this.labelEx24.Location = new System.Drawing.Point(10, 148);
            this.labelEx24.Margin = new System.Windows.Forms.Padding(0);
            this.labelEx24.Name = "labelEx24";
            this.labelEx24.Selectable = false;
            this.labelEx24.Selected = false;
            this.labelEx24.Size = new System.Drawing.Size(353, 34);
            this.labelEx24.TabIndex = 106;
            // 
            // labelEx23
            // 
            this.labelEx23.BackColor = System.Drawing.Color.Transparent;
            this.labelEx23.Checkable = false;
            this.labelEx23.Checked = false;
            this.labelEx23.Image = ((System.Drawing.Image)(resources.GetObject("labelEx23.Image")));
            this.labelEx23.ImageDisabled = null;
            this.labelEx23.ImageDown = null;
            this.labelEx23.ImageDownChecked = null;
            this.labelEx23.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx23.ImageHover")));
            this.labelEx23.ImageHoverChecked = null;
            this.labelEx23.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx23.ImageNormal")));
            this.labelEx23.ImageNormalChecked = null;
            this.labelEx23.Location = new System.Drawing.Point(10, 79);
            this.labelEx23.Margin = new System.Windows.Forms.Padding(0);
            this.labelEx23.Name = "labelEx23";
            this.labelEx23.Selectable = false;
            this.labelEx23.Selected = false;
            this.labelEx23.Size = new System.Drawing.Size(353, 66);
            this.labelEx23.TabIndex = 106;
            // 
            // labelEx22
            // 
            this.labelEx22.BackColor = System.Drawing.Color.Transparent;
            this.labelEx22.Checkable = false;
            this.labelEx22.Checked = false;
            this.labelEx22.Image = ((System.Drawing.Image)(resources.GetObject("labelEx22.Image")));
            this.labelEx22.ImageDisabled = null;
            this.labelEx22.ImageDown = null;
            this.labelEx22.ImageDownChecked = null;
            this.labelEx22.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx22.ImageHover")));
            this.labelEx22.ImageHoverChecked = null;
            this.labelEx22.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx22.ImageNormal")));
            this.labelEx22.ImageNormalChecked = null;
            this.labelEx22.Location = new System.Drawing.Point(10, 10);
            this.labelEx22.Margin = new System.Windows.Forms.Padding(0);
            this.labelEx22.Name = "labelEx22";
            this.labelEx22.Selectable = false;
            this.labelEx22.Selected = false;
            this.labelEx22.Size = new System.Drawing.Size(353, 66);
            this.labelEx22.TabIndex = 106;
            // 
            // tmpPanelExp
            // 
            this.tmpPanelExp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tmpPanelExp.BackColor = System.Drawing.Color.White;
            this.tmpPanelExp.Controls.Add(this.panel39);
            this.tmpPanelExp.Controls.Add(this.panel37);
            this.tmpPanelExp.Controls.Add(this.lstRectObject);
            this.tmpPanelExp.Controls.Add(this.txtFormula);
            this.tmpPanelExp.Controls.Add(this.label2);
            this.tmpPanelExp.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelExp.Name = "tmpPanelExp";
            this.tmpPanelExp.Size = new System.Drawing.Size(400, 571);
            this.tmpPanelExp.TabIndex = 0;
            // 
            // panel39
            // 
            this.panel39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel39.Controls.Add(this.btnClear);
            this.panel39.Controls.Add(this.btnNum9);
            this.panel39.Controls.Add(this.btnNum7);
            this.panel39.Controls.Add(this.btnNum4);
            this.panel39.Controls.Add(this.btnBack);
            this.panel39.Controls.Add(this.btnMinus);
            this.panel39.Controls.Add(this.btnNum0);
            this.panel39.Controls.Add(this.btnNum3);
            this.panel39.Controls.Add(this.btnNumPoint);
            this.panel39.Controls.Add(this.btnNum8);
            this.panel39.Controls.Add(this.btnSettle);
            this.panel39.Controls.Add(this.btnRightBraket);
            this.panel39.Controls.Add(this.btnStrSum);
            this.panel39.Controls.Add(this.btnNum5);
            this.panel39.Controls.Add(this.btnMultiply);
            this.panel39.Controls.Add(this.btnLeftBraket);
            this.panel39.Controls.Add(this.btnNum1);
            this.panel39.Controls.Add(this.btnNum2);
            this.panel39.Controls.Add(this.btnPlus);
            this.panel39.Controls.Add(this.btnDivide);
            this.panel39.Controls.Add(this.btnNum6);
            this.panel39.Location = new System.Drawing.Point(32, 237);
            this.panel39.Name = "panel39";
            this.panel39.Size = new System.Drawing.Size(295, 198);
            this.panel39.TabIndex = 2;
            // 
            // btnClear
            // 
            this.btnClear.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnClear.BackColor = System.Drawing.Color.Transparent;
            this.btnClear.Checkable = false;
            this.btnClear.Checked = false;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageDisabled = null;
            this.btnClear.ImageDisabledSelected = null;
            this.btnClear.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnClear.ImageDown")));
            this.btnClear.ImageDownChecked = null;
            this.btnClear.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnClear.ImageHover")));
            this.btnClear.ImageHoverChecked = null;
            this.btnClear.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnClear.ImageNormal")));
            this.btnClear.ImageNormalChecked = null;
            this.btnClear.Location = new System.Drawing.Point(30, 8);
            this.btnClear.Margin = new System.Windows.Forms.Padding(0);
            this.btnClear.Name = "btnClear";
            this.btnClear.Selectable = false;
            this.btnClear.Selected = false;
            this.btnClear.Size = new System.Drawing.Size(91, 26);
            this.btnClear.TabIndex = 0;
            this.toolTip.SetToolTip(this.btnClear, "入力されている計算式を削除します");
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnClear_Click);
            // 
            // btnNum9
            // 
            this.btnNum9.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnNum9.BackColor = System.Drawing.Color.Transparent;
            this.btnNum9.Checkable = false;
            this.btnNum9.Checked = false;
            this.btnNum9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNum9.Image = ((System.Drawing.Image)(resources.GetObject("btnNum9.Image")));
            this.btnNum9.ImageDisabled = null;
            this.btnNum9.ImageDisabledSelected = null;
            this.btnNum9.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnNum9.ImageDown")));
            this.btnNum9.ImageDownChecked = null;
            this.btnNum9.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNum9.ImageHover")));
            this.btnNum9.ImageHoverChecked = null;
            this.btnNum9.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNum9.ImageNormal")));
            this.btnNum9.ImageNormalChecked = null;
            this.btnNum9.Location = new System.Drawing.Point(130, 40);
            this.btnNum9.Margin = new System.Windows.Forms.Padding(0);
            this.btnNum9.Name = "btnNum9";
            this.btnNum9.Selectable = false;
            this.btnNum9.Selected = false;
            this.btnNum9.Size = new System.Drawing.Size(42, 26);
            this.btnNum9.TabIndex = 5;
            this.btnNum9.UseVisualStyleBackColor = false;
            this.btnNum9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMultiply_Click);
            // 
            // btnNum7
            // 
            this.btnNum7.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnNum7.BackColor = System.Drawing.Color.Transparent;
            this.btnNum7.Checkable = false;
            this.btnNum7.Checked = false;
            this.btnNum7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNum7.Image = ((System.Drawing.Image)(resources.GetObject("btnNum7.Image")));
            this.btnNum7.ImageDisabled = null;
            this.btnNum7.ImageDisabledSelected = null;
            this.btnNum7.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnNum7.ImageDown")));
            this.btnNum7.ImageDownChecked = null;
            this.btnNum7.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNum7.ImageHover")));
            this.btnNum7.ImageHoverChecked = null;
            this.btnNum7.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNum7.ImageNormal")));
            this.btnNum7.ImageNormalChecked = null;
            this.btnNum7.Location = new System.Drawing.Point(30, 40);
            this.btnNum7.Margin = new System.Windows.Forms.Padding(0);
            this.btnNum7.Name = "btnNum7";
            this.btnNum7.Selectable = false;
            this.btnNum7.Selected = false;
            this.btnNum7.Size = new System.Drawing.Size(42, 26);
            this.btnNum7.TabIndex = 3;
            this.btnNum7.UseVisualStyleBackColor = false;
            this.btnNum7.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMultiply_Click);
            // 
            // btnNum4
            // 
            this.btnNum4.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnNum4.BackColor = System.Drawing.Color.Transparent;
            this.btnNum4.Checkable = false;
            this.btnNum4.Checked = false;
            this.btnNum4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNum4.Image = ((System.Drawing.Image)(resources.GetObject("btnNum4.Image")));
            this.btnNum4.ImageDisabled = null;
            this.btnNum4.ImageDisabledSelected = null;
            this.btnNum4.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnNum4.ImageDown")));
            this.btnNum4.ImageDownChecked = null;
            this.btnNum4.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNum4.ImageHover")));
            this.btnNum4.ImageHoverChecked = null;
            this.btnNum4.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNum4.ImageNormal")));
            this.btnNum4.ImageNormalChecked = null;
            this.btnNum4.Location = new System.Drawing.Point(30, 75);
            this.btnNum4.Margin = new System.Windows.Forms.Padding(0);
            this.btnNum4.Name = "btnNum4";
            this.btnNum4.Selectable = false;
            this.btnNum4.Selected = false;
            this.btnNum4.Size = new System.Drawing.Size(42, 26);
            this.btnNum4.TabIndex = 8;
            this.btnNum4.UseVisualStyleBackColor = false;
            this.btnNum4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMultiply_Click);
            // 
            // btnBack
            // 
            this.btnBack.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.Checkable = false;
            this.btnBack.Checked = false;
            this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageDisabled = null;
            this.btnBack.ImageDisabledSelected = null;
            this.btnBack.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageDown")));
            this.btnBack.ImageDownChecked = null;
            this.btnBack.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageHover")));
            this.btnBack.ImageHoverChecked = null;
            this.btnBack.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnBack.ImageNormal")));
            this.btnBack.ImageNormalChecked = null;
            this.btnBack.Location = new System.Drawing.Point(130, 8);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Selectable = false;
            this.btnBack.Selected = false;
            this.btnBack.Size = new System.Drawing.Size(91, 26);
            this.btnBack.TabIndex = 1;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnBack_Click);
            // 
            // btnMinus
            // 
            this.btnMinus.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnMinus.BackColor = System.Drawing.Color.Transparent;
            this.btnMinus.Checkable = false;
            this.btnMinus.Checked = false;
            this.btnMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMinus.Image = ((System.Drawing.Image)(resources.GetObject("btnMinus.Image")));
            this.btnMinus.ImageDisabled = null;
            this.btnMinus.ImageDisabledSelected = null;
            this.btnMinus.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnMinus.ImageDown")));
            this.btnMinus.ImageDownChecked = null;
            this.btnMinus.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnMinus.ImageHover")));
            this.btnMinus.ImageHoverChecked = null;
            this.btnMinus.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnMinus.ImageNormal")));
            this.btnMinus.ImageNormalChecked = null;
            this.btnMinus.Location = new System.Drawing.Point(230, 75);
            this.btnMinus.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.Selectable = false;
            this.btnMinus.Selected = false;
            this.btnMinus.Size = new System.Drawing.Size(42, 26);
            this.btnMinus.TabIndex = 12;
            this.btnMinus.UseVisualStyleBackColor = false;
            this.btnMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMultiply_Click);
            // 
            // btnNum0
            // 
            this.btnNum0.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnNum0.BackColor = System.Drawing.Color.Transparent;
            this.btnNum0.Checkable = false;
            this.btnNum0.Checked = false;
            this.btnNum0.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNum0.Image = ((System.Drawing.Image)(resources.GetObject("btnNum0.Image")));
            this.btnNum0.ImageDisabled = null;
            this.btnNum0.ImageDisabledSelected = null;
            this.btnNum0.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnNum0.ImageDown")));
            this.btnNum0.ImageDownChecked = null;
            this.btnNum0.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNum0.ImageHover")));
            this.btnNum0.ImageHoverChecked = null;
            this.btnNum0.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNum0.ImageNormal")));
            this.btnNum0.ImageNormalChecked = null;
            this.btnNum0.Location = new System.Drawing.Point(30, 145);
            this.btnNum0.Margin = new System.Windows.Forms.Padding(0);
            this.btnNum0.Name = "btnNum0";
            this.btnNum0.Selectable = false;
            this.btnNum0.Selected = false;
            this.btnNum0.Size = new System.Drawing.Size(91, 26);
            this.btnNum0.TabIndex = 18;
            this.btnNum0.UseVisualStyleBackColor = false;
            this.btnNum0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMultiply_Click);
            // 
            // btnNum3
            // 
            this.btnNum3.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnNum3.BackColor = System.Drawing.Color.Transparent;
            this.btnNum3.Checkable = false;
            this.btnNum3.Checked = false;
            this.btnNum3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNum3.Image = ((System.Drawing.Image)(resources.GetObject("btnNum3.Image")));
            this.btnNum3.ImageDisabled = null;
            this.btnNum3.ImageDisabledSelected = null;
            this.btnNum3.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnNum3.ImageDown")));
            this.btnNum3.ImageDownChecked = null;
            this.btnNum3.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNum3.ImageHover")));
            this.btnNum3.ImageHoverChecked = null;
            this.btnNum3.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNum3.ImageNormal")));
            this.btnNum3.ImageNormalChecked = null;
            this.btnNum3.Location = new System.Drawing.Point(130, 110);
            this.btnNum3.Margin = new System.Windows.Forms.Padding(0);
            this.btnNum3.Name = "btnNum3";
            this.btnNum3.Selectable = false;
            this.btnNum3.Selected = false;
            this.btnNum3.Size = new System.Drawing.Size(42, 26);
            this.btnNum3.TabIndex = 15;
            this.btnNum3.UseVisualStyleBackColor = false;
            this.btnNum3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMultiply_Click);
            // 
            // btnNumPoint
            // 
            this.btnNumPoint.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnNumPoint.BackColor = System.Drawing.Color.Transparent;
            this.btnNumPoint.Checkable = false;
            this.btnNumPoint.Checked = false;
            this.btnNumPoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNumPoint.Image = ((System.Drawing.Image)(resources.GetObject("btnNumPoint.Image")));
            this.btnNumPoint.ImageDisabled = null;
            this.btnNumPoint.ImageDisabledSelected = null;
            this.btnNumPoint.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnNumPoint.ImageDown")));
            this.btnNumPoint.ImageDownChecked = null;
            this.btnNumPoint.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNumPoint.ImageHover")));
            this.btnNumPoint.ImageHoverChecked = null;
            this.btnNumPoint.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNumPoint.ImageNormal")));
            this.btnNumPoint.ImageNormalChecked = null;
            this.btnNumPoint.Location = new System.Drawing.Point(130, 145);
            this.btnNumPoint.Margin = new System.Windows.Forms.Padding(0);
            this.btnNumPoint.Name = "btnNumPoint";
            this.btnNumPoint.Selectable = false;
            this.btnNumPoint.Selected = false;
            this.btnNumPoint.Size = new System.Drawing.Size(42, 26);
            this.btnNumPoint.TabIndex = 19;
            this.btnNumPoint.UseVisualStyleBackColor = false;
            this.btnNumPoint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMultiply_Click);
            // 
            // btnNum8
            // 
            this.btnNum8.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnNum8.BackColor = System.Drawing.Color.Transparent;
            this.btnNum8.Checkable = false;
            this.btnNum8.Checked = false;
            this.btnNum8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNum8.Image = ((System.Drawing.Image)(resources.GetObject("btnNum8.Image")));
            this.btnNum8.ImageDisabled = null;
            this.btnNum8.ImageDisabledSelected = null;
            this.btnNum8.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnNum8.ImageDown")));
            this.btnNum8.ImageDownChecked = null;
            this.btnNum8.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnNum8.ImageHover")));
            this.btnNum8.ImageHoverChecked = null;
            this.btnNum8.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnNum8.ImageNormal")));
            this.btnNum8.ImageNormalChecked = null;
            this.btnNum8.Location = new System.Drawing.Point(79, 40);
            this.btnNum8.Margin = new System.Windows.Forms.Padding(0);
            this.btnNum8.Name = "btnNum8";
            this.btnNum8.Selectable = false;
            this.btnNum8.Selected = false;
            this.btnNum8.Size = new System.Drawing.Size(42, 26);
            this.btnNum8.TabIndex = 4;
            this.btnNum8.UseVisualStyleBackColor = false;
            this.btnNum8.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMultiply_Click);
            // 
            // btnSettle
            // 
            this.btnSettle.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnSettle.BackColor = System.Drawing.Color.Transparent;
            this.btnSettle.Checkable = false;
            this.btnSettle.Checked = false;
            this.btnSettle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.btnSettle.Image = ((System.Drawing.Image)(resources.GetObject("btnSettle.Image")));
            this.btnSettle.ImageDisabled = null;
            this.btnSettle.ImageDisabledSelected = null;
            this.btnSettle.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnSettle.ImageDown")));
            this.btnSettle.ImageDownChecked = null;
            this.btnSettle.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnSettle.ImageHover")));
            this.btnSettle.ImageHoverChecked = null;
            this.btnSettle.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnSettle.ImageNormal")));
            this.btnSettle.ImageNormalChecked = null;
            this.btnSettle.Location = new System.Drawing.Point(181, 145);
            this.btnSettle.Margin = new System.Windows.Forms.Padding(0);
            this.btnSettle.Name = "btnSettle";
            this.btnSettle.Selectable = false;
            this.btnSettle.Selected = false;
            this.btnSettle.Size = new System.Drawing.Size(91, 26);
            this.btnSettle.TabIndex = 20;
            this.toolTip.SetToolTip(this.btnSettle, "編集した計算式を確定します");
            this.btnSettle.UseVisualStyleBackColor = false;
            this.btnSettle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSettle_Click);
            // 
            // btnRightBraket
            // 
            this.btnRightBraket.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnRightBraket.BackColor = System.Drawing.Color.Transparent;
            this.btnRightBraket.Checkable = false;
            this.btnRightBraket.Checked = false;
            this.btnRightBraket.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRightBraket.Image = ((System.Drawing.Image)(resources.GetObject("btnRightBraket.Image")));
            this.btnRightBraket.ImageDisabled = null;
            this.btnRightBraket.ImageDisabledSelected = null;
            this.btnRightBraket.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnRightBraket.ImageDown")));
            this.btnRightBraket.ImageDownChecked = null;
            this.btnRightBraket.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnRightBraket.ImageHover")));
            this.btnRightBraket.ImageHoverChecked = null;
            this.btnRightBraket.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnRightBraket.ImageNormal")));
            this.btnRightBraket.ImageNormalChecked = null;
            this.btnRightBraket.Location = new System.Drawing.Point(230, 40);
            this.btnRightBraket.Margin = new System.Windows.Forms.Padding(0);
            this.btnRightBraket.Name = "btnRightBraket";
            this.btnRightBraket.Selectable = false;
            this.btnRightBraket.Selected = false;
            this.btnRightBraket.Size = new System.Drawing.Size(42, 26);
            this.btnRightBraket.TabIndex = 7;
            this.btnRightBraket.UseVisualStyleBackColor = false;
            this.btnRightBraket.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMultiply_Click);
            // 
            // btnStrSum
            // 
            this.btnStrSum.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnStrSum.BackColor = System.Drawing.Color.Transparent;
            this.btnStrSum.Checkable = false;
            this.btnStrSum.Checked = false;
            this.btnStrSum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStrSum.Image = ((System.Drawing.Image)(resources.GetObject("btnStrSum.Image")));
            this.btnStrSum.ImageDisabled = null;
            this.btnStrSum.ImageDisabledSelected = null;
            this.btnStrSum.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnStrSum.ImageDown")));
            this.btnStrSum.ImageDownChecked = null;
            this.btnStrSum.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnStrSum.ImageHover")));
            this.btnStrSum.ImageHoverChecked = null;
            this.btnStrSum.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnStrSum.ImageNormal")));
            this.btnStrSum.ImageNormalChecked = null;
            this.btnStrSum.Location = new System.Drawing.Point(230, 8);
            this.btnStrSum.Margin = new System.Windows.Forms.Padding(0);
            this.btnStrSum.Name = "btnStrSum";
        }
    }
}
