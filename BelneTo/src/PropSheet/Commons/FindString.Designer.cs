namespace BelneTo.PropSheet.Commons
{
    partial class FindString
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
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkTable = new System.Windows.Forms.CheckBox();
            this.checkRect = new System.Windows.Forms.CheckBox();
            this.checkIdentCaptain = new System.Windows.Forms.CheckBox();
            this.checkMatchAll = new System.Windows.Forms.CheckBox();
            this.checkIdentWH = new System.Windows.Forms.CheckBox();
            this.textFind = new BelneTo.Extension.TextBoxEx();
            this.butNext = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.butRplaceAll = new System.Windows.Forms.Button();
            this.butReplace = new System.Windows.Forms.Button();
            this.butClose1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkIdentCaptain1 = new System.Windows.Forms.CheckBox();
            this.checkTable1 = new System.Windows.Forms.CheckBox();
            this.butNext1 = new System.Windows.Forms.Button();
            this.textReplace = new BelneTo.Extension.TextBoxEx();
            this.textFind1 = new BelneTo.Extension.TextBoxEx();
            this.checkRect1 = new System.Windows.Forms.CheckBox();
            this.checkIdentWH1 = new System.Windows.Forms.CheckBox();
            this.checkMatchAll1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "検索単語 : ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkTable);
            this.groupBox1.Controls.Add(this.checkRect);
            this.groupBox1.Location = new System.Drawing.Point(14, 73);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(112, 76);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "検索領域";
            // 
            // checkTable
            // 
            this.checkTable.AutoSize = true;
            this.checkTable.Checked = true;
            this.checkTable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkTable.Location = new System.Drawing.Point(6, 49);
            this.checkTable.Name = "checkTable";
            this.checkTable.Size = new System.Drawing.Size(66, 17);
            this.checkTable.TabIndex = 2;
            this.checkTable.Text = "表データ";
            this.checkTable.UseVisualStyleBackColor = true;
            this.checkTable.CheckedChanged += new System.EventHandler(this.checkTable_CheckedChanged);
            // 
            // checkRect
            // 
            this.checkRect.AutoSize = true;
            this.checkRect.Checked = true;
            this.checkRect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkRect.Location = new System.Drawing.Point(6, 24);
            this.checkRect.Name = "checkRect";
            this.checkRect.Size = new System.Drawing.Size(101, 17);
            this.checkRect.TabIndex = 1;
            this.checkRect.Text = "文字オブジェクト";
            this.checkRect.UseVisualStyleBackColor = true;
            this.checkRect.CheckedChanged += new System.EventHandler(this.checkRect_CheckedChanged);
            // 
            // checkIdentCaptain
            // 
            this.checkIdentCaptain.AutoSize = true;
            this.checkIdentCaptain.Location = new System.Drawing.Point(137, 85);
            this.checkIdentCaptain.Name = "checkIdentCaptain";
            this.checkIdentCaptain.Size = new System.Drawing.Size(169, 17);
            this.checkIdentCaptain.TabIndex = 3;
            this.checkIdentCaptain.Text = "大文字と小文字を 区別する。";
            this.checkIdentCaptain.UseVisualStyleBackColor = true;
            // 
            // checkMatchAll
            // 
            this.checkMatchAll.AutoSize = true;
            this.checkMatchAll.Location = new System.Drawing.Point(137, 108);
            this.checkMatchAll.Name = "checkMatchAll";
            this.checkMatchAll.Size = new System.Drawing.Size(262, 17);
            this.checkMatchAll.TabIndex = 4;
            this.checkMatchAll.Text = "完全な同一オブジェクトまたはセルだけを検索する。";
            this.checkMatchAll.UseVisualStyleBackColor = true;
            // 
            // checkIdentWH
            // 
            this.checkIdentWH.AutoSize = true;
            this.checkIdentWH.Location = new System.Drawing.Point(137, 131);
            this.checkIdentWH.Name = "checkIdentWH";
            this.checkIdentWH.Size = new System.Drawing.Size(139, 17);
            this.checkIdentWH.TabIndex = 5;
            this.checkIdentWH.Text = "全角/半角を区別する。";
            this.checkIdentWH.UseVisualStyleBackColor = true;
            // 
            // textFind
            // 
            this.textFind.Location = new System.Drawing.Point(81, 19);
            this.textFind.Name = "textFind";
            this.textFind.Size = new System.Drawing.Size(310, 20);
            this.textFind.TabIndex = 0;
            this.textFind.TextChanged += new System.EventHandler(this.textFindString_TextChanged);
            // 
            // butNext
            // 
            this.butNext.Location = new System.Drawing.Point(408, 19);
            this.butNext.Name = "butNext";
            this.butNext.Size = new System.Drawing.Size(75, 32);
            this.butNext.TabIndex = 6;
            this.butNext.Text = "次を検索";
            this.butNext.UseVisualStyleBackColor = true;
            this.butNext.Click += new System.EventHandler(this.butNext_Click);
            // 
            // butClose
            // 
            this.butClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butClose.Location = new System.Drawing.Point(408, 57);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(75, 32);
            this.butClose.TabIndex = 7;
            this.butClose.Text = "閉じる";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(2, 7);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(503, 206);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.textFind);
            this.tabPage1.Controls.Add(this.butClose);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.butNext);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.checkIdentCaptain);
            this.tabPage1.Controls.Add(this.checkIdentWH);
            this.tabPage1.Controls.Add(this.checkMatchAll);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(495, 180);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "検索";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.butRplaceAll);
            this.tabPage2.Controls.Add(this.butReplace);
            this.tabPage2.Controls.Add(this.butClose1);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.checkIdentCaptain1);
            this.tabPage2.Controls.Add(this.butNext1);
            this.tabPage2.Controls.Add(this.textReplace);
            this.tabPage2.Controls.Add(this.textFind1);
            this.tabPage2.Controls.Add(this.checkIdentWH1);
            this.tabPage2.Controls.Add(this.checkMatchAll1);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(495, 180);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "置換";
            // 
            // butRplaceAll
            // 
            this.butRplaceAll.Location = new System.Drawing.Point(408, 133);
            this.butRplaceAll.Name = "butRplaceAll";
            this.butRplaceAll.Size = new System.Drawing.Size(75, 32);
            this.butRplaceAll.TabIndex = 24;
            this.butRplaceAll.Text = "すべて 置換";
            this.butRplaceAll.UseVisualStyleBackColor = true;
            this.butRplaceAll.Click += new System.EventHandler(this.butRplaceAll_Click);
            // 
            // butReplace
            // 
            this.butReplace.Location = new System.Drawing.Point(408, 95);
            this.butReplace.Name = "butReplace";
            this.butReplace.Size = new System.Drawing.Size(75, 32);
            this.butReplace.TabIndex = 23;
            this.butReplace.Text = "置換";
            this.butReplace.UseVisualStyleBackColor = true;
            this.butReplace.Click += new System.EventHandler(this.butReplace_Click);
            // 
            // butClose1
            // 
            this.butClose1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butClose1.Location = new System.Drawing.Point(408, 57);
            this.butClose1.Name = "butClose1";
            this.butClose1.Size = new System.Drawing.Size(75, 32);
            this.butClose1.TabIndex = 25;
            this.butClose1.Text = "閉じる";
            this.butClose1.UseVisualStyleBackColor = true;
            this.butClose1.Click += new System.EventHandler(this.butClose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "置換単語 : ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "検索単語 : ";
            // 
            // checkIdentCaptain1
            // 
            this.checkIdentCaptain1.AutoSize = true;
            this.checkIdentCaptain1.Location = new System.Drawing.Point(137, 85);
            this.checkIdentCaptain1.Name = "checkIdentCaptain1";
            this.checkIdentCaptain1.Size = new System.Drawing.Size(169, 17);
            this.checkIdentCaptain1.TabIndex = 19;
            this.checkIdentCaptain1.Text = "大文字と小文字を 区別する。";
            this.checkIdentCaptain1.UseVisualStyleBackColor = true;
            // 
            // checkTable1
            // 
            this.checkTable1.AutoSize = true;
            this.checkTable1.Checked = true;
            this.checkTable1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkTable1.Location = new System.Drawing.Point(6, 49);
            this.checkTable1.Name = "checkTable1";
            this.checkTable1.Size = new System.Drawing.Size(66, 17);
            this.checkTable1.TabIndex = 6;
            this.checkTable1.Text = "表データ";
            this.checkTable1.UseVisualStyleBackColor = true;
            this.checkTable1.CheckedChanged += new System.EventHandler(this.checkTable_CheckedChanged);
            // 
            // butNext1
            // 
            this.butNext1.Location = new System.Drawing.Point(408, 19);
            this.butNext1.Name = "butNext1";
            this.butNext1.Size = new System.Drawing.Size(75, 32);
            this.butNext1.TabIndex = 22;
            this.butNext1.Text = "次を検索";
            this.butNext1.UseVisualStyleBackColor = true;
            this.butNext1.Click += new System.EventHandler(this.butNext_Click);
            // 
            // textReplace
            // 
            this.textReplace.Location = new System.Drawing.Point(81, 45);
            this.textReplace.Name = "textReplace";
            this.textReplace.Size = new System.Drawing.Size(310, 20);
            this.textReplace.TabIndex = 17;
            this.textReplace.TextChanged += new System.EventHandler(this.textReplace_TextChanged);
            // 
            // textFind1
            // 
            this.textFind1.Location = new System.Drawing.Point(81, 19);
            this.textFind1.Name = "textFind1";
            this.textFind1.Size = new System.Drawing.Size(310, 20);
            this.textFind1.TabIndex = 15;
            this.textFind1.TextChanged += new System.EventHandler(this.textFind_TextChanged);
            // 
            // checkRect1
            // 
            this.checkRect1.AutoSize = true;
            this.checkRect1.Checked = true;
            this.checkRect1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkRect1.Location = new System.Drawing.Point(6, 24);
            this.checkRect1.Name = "checkRect1";
            this.checkRect1.Size = new System.Drawing.Size(101, 17);
            this.checkRect1.TabIndex = 5;
            this.checkRect1.Text = "文字オブジェクト";
            this.checkRect1.UseVisualStyleBackColor = true;
            this.checkRect1.CheckedChanged += new System.EventHandler(this.checkRect_CheckedChanged);
            // 
            // checkIdentWH1
            // 
            this.checkIdentWH1.AutoSize = true;
            this.checkIdentWH1.Location = new System.Drawing.Point(137, 131);
            this.checkIdentWH1.Name = "checkIdentWH1";
            this.checkIdentWH1.Size = new System.Drawing.Size(139, 17);
            this.checkIdentWH1.TabIndex = 21;
            this.checkIdentWH1.Text = "全角/半角を区別する。";
            this.checkIdentWH1.UseVisualStyleBackColor = true;
            // 
            // checkMatchAll1
            // 
            this.checkMatchAll1.AutoSize = true;
            this.checkMatchAll1.Location = new System.Drawing.Point(137, 108);
            this.checkMatchAll1.Name = "checkMatchAll1";
            this.checkMatchAll1.Size = new System.Drawing.Size(262, 17);
            this.checkMatchAll1.TabIndex = 20;
            this.checkMatchAll1.Text = "完全な同一オブジェクトまたはセルだけを検索する。";
            this.checkMatchAll1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkTable1);
            this.groupBox2.Controls.Add(this.checkRect1);
            this.groupBox2.Location = new System.Drawing.Point(14, 73);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(112, 76);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "検索領域";
            // 
            // FindString
            // 
            this.AcceptButton = this.butNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(505, 214);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FindString";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "検索と置換";
            this.Activated += new System.EventHandler(this.FindString_Activated);
            this.Load += new System.EventHandler(this.FindString_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkRect;
        private System.Windows.Forms.CheckBox checkTable;
        private System.Windows.Forms.CheckBox checkIdentCaptain;
        private System.Windows.Forms.CheckBox checkMatchAll;
        private System.Windows.Forms.CheckBox checkIdentWH;
        private BelneTo.Extension.TextBoxEx textFind;
        private System.Windows.Forms.Button butNext;
        private System.Windows.Forms.Button butClose;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button butRplaceAll;
        private System.Windows.Forms.Button butReplace;
        private System.Windows.Forms.Button butClose1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkIdentCaptain1;
        private System.Windows.Forms.Button butNext1;
        private BelneTo.Extension.TextBoxEx textReplace;
        private BelneTo.Extension.TextBoxEx textFind1;
        private System.Windows.Forms.CheckBox checkIdentWH1;
        private System.Windows.Forms.CheckBox checkMatchAll1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkTable1;
        private System.Windows.Forms.CheckBox checkRect1;
    }
}
