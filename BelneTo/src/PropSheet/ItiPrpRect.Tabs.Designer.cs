using BelneTo.PropSheet;

namespace BelneTo.PropSheet
{
    partial class ItiPrpRect
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiPrpRect));
            this.btn_edit_class.Click += new System.EventHandler(this.btn_edit_class_Click);
            listFaboriteWords.Anchor = (System.Windows.Forms.AnchorStyles)System.Windows.Forms.AnchorStyles.None;
            listFaboriteWords.FormattingEnabled = true;
            listFaboriteWords.Location = new System.Drawing.Point(7, 37);
            listFaboriteWords.Name = "listFaboriteWords";
            listFaboriteWords.Size = new System.Drawing.Size(230, 199);
            listFaboriteWords.TabIndex = 69;
            listFaboriteWords.SelectedIndexChanged += new System.EventHandler(this.listFaboriteWords_SelectedIndexChanged);
            listFaboriteWords.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listFaboriteWords_KeyDown);
            listFaboriteWords.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listFaboriteWords_MouseDoubleClick);
            // 
            // cmb_class
            // 
            cmb_class.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmb_class.FormattingEnabled = true;
            cmb_class.Location = new System.Drawing.Point(7, 7);
            cmb_class.Name = "cmb_class";
            cmb_class.Size = new System.Drawing.Size(134, 21);
            cmb_class.TabIndex = 66;
            cmb_class.SelectedIndexChanged += new System.EventHandler(this.cmb_class_SelectedIndexChanged);
            // 
            // labelEx20
            // 
            this.labelEx20.BackColor = System.Drawing.Color.Transparent;
            this.labelEx20.Checkable = false;
            this.labelEx20.Checked = false;
            this.labelEx20.Image = (System.Drawing.Image)resources.GetObject("labelEx20.Image");
            this.labelEx20.ImageDisabled = null;
            this.labelEx20.ImageDown = null;
            this.labelEx20.ImageDownChecked = null;
            this.labelEx20.ImageHover = (System.Drawing.Image)resources.GetObject("labelEx20.ImageHover");
            this.labelEx20.ImageHoverChecked = null;
            this.labelEx20.ImageNormal = (System.Drawing.Image)resources.GetObject("labelEx20.ImageNormal");
            this.labelEx20.ImageNormalChecked = null;
            this.labelEx20.Location = new System.Drawing.Point(10, 197);
            this.labelEx20.Name = "labelEx20";
            this.labelEx20.Selectable = false;
            this.labelEx20.Selected = false;
            this.labelEx20.Size = new System.Drawing.Size(353, 313);
            this.labelEx20.TabIndex = 63;
            this.labelEx20.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelEx20_MouseUp);
            // 
            // label18
            // 
            label18.Dock = System.Windows.Forms.DockStyle.Right;
            label18.Location = new System.Drawing.Point(402, 33);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(10, 621);
            label18.TabIndex = 11;
            // 
            // label14
            // 
            label14.Dock = System.Windows.Forms.DockStyle.Left;
            label14.Location = new System.Drawing.Point(0, 33);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(10, 621);
            label14.TabIndex = 10;
            // 
            // panel3
            // 
            panel3.Controls.Add(this.tabSet);
            panel3.Controls.Add(this.tabExp);
            panel3.Controls.Add(this.tabReg);
            panel3.Controls.Add(this.tabTable);
            panel3.Controls.Add(this.tabStyle);
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Margin = new System.Windows.Forms.Padding(0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(412, 33);
            panel3.TabIndex = 8;
            // 
            // tabSet
            // 
            this.tabSet.BackColor = System.Drawing.Color.Transparent;
            this.tabSet.Checkable = false;
            this.tabSet.Checked = false;
            this.tabSet.Image = global::BelneTo.Properties.Resources.propTabSet1;
            this.tabSet.ImageDisabled = global::BelneTo.Properties.Resources.propTabSet1;
            this.tabSet.ImageDown = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabSet.ImageDownChecked = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabSet.ImageHover = global::BelneTo.Properties.Resources.propTabSet2;
            this.tabSet.ImageHoverChecked = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabSet.ImageNormal = global::BelneTo.Properties.Resources.propTabSet1;
            this.tabSet.ImageNormalChecked = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabSet.Location = new System.Drawing.Point(302, 0);
            this.tabSet.Name = "tabSet";
            this.tabSet.Selectable = true;
            this.tabSet.Selected = false;
            this.tabSet.Size = new System.Drawing.Size(70, 33);
            this.tabSet.TabIndex = 12;
            this.tabSet.selectionChanged += new System.EventHandler(this.tabSet_selectionChanged);
            // 
            // tabExp
            // 
            this.tabExp.BackColor = System.Drawing.Color.Transparent;
            this.tabExp.Checkable = false;
            this.tabExp.Checked = false;
            this.tabExp.Image = global::BelneTo.Properties.Resources.propTabExp1;
            this.tabExp.ImageDisabled = global::BelneTo.Properties.Resources.propTabExp1;
            this.tabExp.ImageDown = global::BelneTo.Properties.Resources.propTabExp3;
            this.tabExp.ImageDownChecked = global::BelneTo.Properties.Resources.propTabExp3;
            this.tabExp.ImageHover = global::BelneTo.Properties.Resources.propTabExp2;
            this.tabExp.ImageHoverChecked = global::BelneTo.Properties.Resources.propTabExp3;
            this.tabExp.ImageNormal = global::BelneTo.Properties.Resources.propTabExp1;
            this.tabExp.ImageNormalChecked = global::BelneTo.Properties.Resources.propTabExp3;
            this.tabExp.Location = new System.Drawing.Point(230, 0);
            this.tabExp.Name = "tabExp";
            this.tabExp.Selectable = true;
            this.tabExp.Selected = false;
            this.tabExp.Size = new System.Drawing.Size(70, 33);
            this.tabExp.TabIndex = 11;
            this.tabExp.selectionChanged += new System.EventHandler(this.tabExp_selectionChanged);
            // 
            // tabReg
            // 
            this.tabReg.BackColor = System.Drawing.Color.Transparent;
            this.tabReg.Checkable = false;
            this.tabReg.Checked = false;
            this.tabReg.Image = global::BelneTo.Properties.Resources.propTabReg1;
            this.tabReg.ImageDisabled = global::BelneTo.Properties.Resources.propTabReg1;
            this.tabReg.ImageDown = global::BelneTo.Properties.Resources.propTabReg3;
            this.tabReg.ImageDownChecked = global::BelneTo.Properties.Resources.propTabReg3;
            this.tabReg.ImageHover = global::BelneTo.Properties.Resources.propTabReg2;
            this.tabReg.ImageHoverChecked = global::BelneTo.Properties.Resources.propTabReg3;
            this.tabReg.ImageNormal = global::BelneTo.Properties.Resources.propTabReg1;
            this.tabReg.ImageNormalChecked = global::BelneTo.Properties.Resources.propTabReg3;
            this.tabReg.Location = new System.Drawing.Point(158, 0);
            this.tabReg.Name = "tabReg";
            this.tabReg.Selectable = true;
            this.tabReg.Selected = false;
            this.tabReg.Size = new System.Drawing.Size(70, 33);
            this.tabReg.TabIndex = 10;
            this.tabReg.selectionChanged += new System.EventHandler(this.tabReg_selectionChanged);
            // 
            // tabTable
            // 
            this.tabTable.BackColor = System.Drawing.Color.Transparent;
            this.tabTable.Checkable = false;
            this.tabTable.Checked = false;
            this.tabTable.Image = global::BelneTo.Properties.Resources.propTabLink1;
            this.tabTable.ImageDisabled = global::BelneTo.Properties.Resources.propTabLink1;
            this.tabTable.ImageDown = global::BelneTo.Properties.Resources.propTabLink3;
            this.tabTable.ImageDownChecked = global::BelneTo.Properties.Resources.propTabLink3;
            this.tabTable.ImageHover = global::BelneTo.Properties.Resources.propTabLink2;
            this.tabTable.ImageHoverChecked = global::BelneTo.Properties.Resources.propTabLink3;
            this.tabTable.ImageNormal = global::BelneTo.Properties.Resources.propTabLink1;
            this.tabTable.ImageNormalChecked = global::BelneTo.Properties.Resources.propTabLink3;
            this.tabTable.Location = new System.Drawing.Point(86, 0);
            this.tabTable.Name = "tabTable";
            this.tabTable.Selectable = true;
            this.tabTable.Selected = false;
            this.tabTable.Size = new System.Drawing.Size(70, 33);
            this.tabTable.TabIndex = 9;
            this.tabTable.selectionChanged += new System.EventHandler(this.tabTable_selectionChanged);
            // 
            // tabStyle
            // 
            this.tabStyle.BackColor = System.Drawing.Color.Transparent;
            this.tabStyle.Checkable = false;
            this.tabStyle.Checked = true;
            this.tabStyle.Image = global::BelneTo.Properties.Resources.propTabStyle3;
            this.tabStyle.ImageDisabled = global::BelneTo.Properties.Resources.propTabStyle1;
            this.tabStyle.ImageDown = global::BelneTo.Properties.Resources.propTabStyle3;
            this.tabStyle.ImageDownChecked = global::BelneTo.Properties.Resources.propTabStyle3;
            this.tabStyle.ImageHover = global::BelneTo.Properties.Resources.propTabStyle2;
            this.tabStyle.ImageHoverChecked = global::BelneTo.Properties.Resources.propTabStyle3;
            this.tabStyle.ImageNormal = global::BelneTo.Properties.Resources.propTabStyle1;
            this.tabStyle.ImageNormalChecked = global::BelneTo.Properties.Resources.propTabStyle3;
            this.tabStyle.Location = new System.Drawing.Point(14, 0);
            this.tabStyle.Name = "tabStyle";
            this.tabStyle.Selectable = true;
            this.tabStyle.Selected = true;
            this.tabStyle.Size = new System.Drawing.Size(70, 33);
            this.tabStyle.TabIndex = 8;
            this.tabStyle.selectionChanged += new System.EventHandler(this.tabStyle_selectionChanged);
            // 
            // ItiPrpRect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(412, 654);
            this.Controls.Add(panel1);
            this.Name = "ItiPrpRect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "文字";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ItiPrpRect_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ItiPrpRect_FormClosed);
            this.Load += new System.EventHandler(this.ItiPrpRect_Load);
            panel1.ResumeLayout(false);
            panelEx4Rect.ResumeLayout(false);
            tmpPanelTable.ResumeLayout(false);
            tmpPanelTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(spinInsertionPre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinInsertionSuf)).EndInit();
            panel44.ResumeLayout(false);
            panel31.ResumeLayout(false);
            panel31.PerformLayout();
            panel30.ResumeLayout(false);
            panel30.PerformLayout();
            panel45.ResumeLayout(false);
            panel45.PerformLayout();
            panel29.ResumeLayout(false);
            panel28.ResumeLayout(false);
            panel27.ResumeLayout(false);
            panel26.ResumeLayout(false);
            panel25.ResumeLayout(false);
            tmpPanelMain.ResumeLayout(false);
            tmpPanelMain.PerformLayout();
            panel23.ResumeLayout(false);
            panel22.ResumeLayout(false);
            panel19.ResumeLayout(false);
            panel21.ResumeLayout(false);
            panel18.ResumeLayout(false);
            panel20.ResumeLayout(false);
            panel17.ResumeLayout(false);
            panel16.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel15.PerformLayout();
            panel14.ResumeLayout(false);
            panel14.PerformLayout();
            panel13.ResumeLayout(false);
            panel12.ResumeLayout(false);
            panel11.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel9.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel24.ResumeLayout(false);
            panel33.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNumsOfRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownNumsPerRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownLetterDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownLineSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownLimitMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDownLimitMin)).EndInit();
            tmpPanelSet.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel43.ResumeLayout(false);
            panel42.ResumeLayout(false);
            panel41.ResumeLayout(false);
            panel40.ResumeLayout(false);
            tmpPanelExp.ResumeLayout(false);
            tmpPanelExp.PerformLayout();
            panel39.ResumeLayout(false);
            panel37.ResumeLayout(false);
            tmpPanelReg.ResumeLayout(false);
            tmpPanelReg.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel35.ResumeLayout(false);
            panel34.ResumeLayout(false);
            panel32.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numericUpDownShiftDate)).EndInit();
            panel36.ResumeLayout(false);
            panel38.ResumeLayout(false);
            panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
