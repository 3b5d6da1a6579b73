using System.Windows.Forms;
using Itipro.extension;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.PropSheet.ItiTextObjContextMenu;

namespace BelneTo.PropSheet
{
    public class ControlMenuForTextObj : PopedCotainer
    {
        public System.Windows.Forms.Label label6;
        public TextBoxEx txt_name;
        public NumericUpDownEx numericUpDownLineSpace;
        public NumericUpDownEx numericUpDownLetterDistance;
        public CheckBox checkBoxFontUnderline;
        public CheckBox checkBoxFontStrike;
        public CheckBox checkBoxFontItalic;
        public CheckBox checkBoxFontBold;
        public Label labelFontColor;
        public ItiComboForContextMenu comboBoxFontName;
        private System.ComponentModel.IContainer components = null;
        public Timer tmTickValue;
        public CheckBox checkBoxFontSizeAuto;
        public NumericUpDownEx comboBoxFontSize;
        public TransButton chk_fix;
        public TransButton chk_print;

        public ControlMenuForTextObj()
        {
            this.InitializeComponent();
            BelneToLib.ResetControlFont(this);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ControlMenuForTextObj));
            this.label6 = new System.Windows.Forms.Label();
            this.txt_name = new BelneTo.Extension.TextBoxEx();
            this.checkBoxFontUnderline = new System.Windows.Forms.CheckBox();
            this.checkBoxFontStrike = new System.Windows.Forms.CheckBox();
            this.numericUpDownLineSpace = new BelneTo.Extension.NumericUpDownEx();
            this.checkBoxFontItalic = new System.Windows.Forms.CheckBox();
            this.numericUpDownLetterDistance = new BelneTo.Extension.NumericUpDownEx();
            this.checkBoxFontBold = new System.Windows.Forms.CheckBox();
            this.labelFontColor = new System.Windows.Forms.Label();
            this.comboBoxFontName = new ItiTextObjContextMenu.ItiComboForContextMenu();
            this.tmTickValue = new System.Windows.Forms.Timer(this.components);
            this.checkBoxFontSizeAuto = new System.Windows.Forms.CheckBox();
            this.comboBoxFontSize = new BelneTo.Extension.NumericUpDownEx();
            this.chk_fix = new Itipro.extension.TransButton();
            this.chk_print = new Itipro.extension.TransButton();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineSpace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLetterDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFontSize)).BeginInit();
            this.SuspendLayout();
            // label4
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label4.ForeColor = System.Drawing.SystemColors.ControlText;
            label4.Location = new System.Drawing.Point(103, 67);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(36, 17);
            label4.TabIndex = 23;
            label4.Text = "行間";
            // label5
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            label5.ForeColor = System.Drawing.SystemColors.ControlText;
            label5.Location = new System.Drawing.Point(193, 67);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(50, 17);
            label5.TabIndex = 26;
            label5.Text = "文字間";
            // label6
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(173, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 17);
            this.label6.TabIndex = 30;
            this.label6.Text = "色";
            // txt_name
            this.txt_name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txt_name.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txt_name.Location = new System.Drawing.Point(3, 6);
            this.txt_name.MaxLength = 16;
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(166, 22);
            this.txt_name.TabIndex = 14;
            this.txt_name.Text = " 文字オブジェクト1";
            // checkBoxFontUnderline
            this.checkBoxFontUnderline.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFontUnderline.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxFontUnderline.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxFontUnderline.Image")));
            this.checkBoxFontUnderline.Location = new System.Drawing.Point(78, 64);
            this.checkBoxFontUnderline.Name = "checkBoxFontUnderline";
            this.checkBoxFontUnderline.Size = new System.Drawing.Size(24, 24);
            this.checkBoxFontUnderline.TabIndex = 25;
            this.checkBoxFontUnderline.Text = " ";
            this.checkBoxFontUnderline.UseVisualStyleBackColor = false;
            // checkBoxFontStrike
            this.checkBoxFontStrike.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFontStrike.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxFontStrike.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxFontStrike.Image")));
            this.checkBoxFontStrike.Location = new System.Drawing.Point(53, 64);
            this.checkBoxFontStrike.Name = "checkBoxFontStrike";
            this.checkBoxFontStrike.Size = new System.Drawing.Size(24, 24);
            this.checkBoxFontStrike.TabIndex = 27;
            this.checkBoxFontStrike.Text = " ";
            this.checkBoxFontStrike.UseVisualStyleBackColor = false;
            // numericUpDownLineSpace
            this.numericUpDownLineSpace.DecimalPlaces = 1;
            this.numericUpDownLineSpace.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numericUpDownLineSpace.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLineSpace.Location = new System.Drawing.Point(136, 64);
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
            this.numericUpDownLineSpace.Size = new System.Drawing.Size(56, 22);
            this.numericUpDownLineSpace.TabIndex = 21;
            this.numericUpDownLineSpace.Text = "0";
            this.numericUpDownLineSpace.UnitString = "px";
            this.numericUpDownLineSpace.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // checkBoxFontItalic
            this.checkBoxFontItalic.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFontItalic.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxFontItalic.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxFontItalic.Image")));
            this.checkBoxFontItalic.Location = new System.Drawing.Point(28, 64);
            this.checkBoxFontItalic.Name = "checkBoxFontItalic";
            this.checkBoxFontItalic.Size = new System.Drawing.Size(24, 24);
            this.checkBoxFontItalic.TabIndex = 24;
            this.checkBoxFontItalic.Text = " ";
            this.checkBoxFontItalic.UseVisualStyleBackColor = false;
            // numericUpDownLetterDistance
            this.numericUpDownLetterDistance.DecimalPlaces = 1;
            this.numericUpDownLetterDistance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numericUpDownLetterDistance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownLetterDistance.Location = new System.Drawing.Point(240, 64);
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
            this.numericUpDownLetterDistance.Size = new System.Drawing.Size(56, 22);
            this.numericUpDownLetterDistance.TabIndex = 28;
            this.numericUpDownLetterDistance.Text = "0";
            this.numericUpDownLetterDistance.UnitString = "px";
            this.numericUpDownLetterDistance.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // checkBoxFontBold
            this.checkBoxFontBold.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFontBold.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxFontBold.Image = ((System.Drawing.Image)(resources.GetObject("checkBoxFontBold.Image")));
            this.checkBoxFontBold.Location = new System.Drawing.Point(3, 64);
            this.checkBoxFontBold.Name = "checkBoxFontBold";
            this.checkBoxFontBold.Size = new System.Drawing.Size(24, 24);
            this.checkBoxFontBold.TabIndex = 22;
            this.checkBoxFontBold.Text = " ";
            this.checkBoxFontBold.UseVisualStyleBackColor = false;
            // labelFontColor
            this.labelFontColor.BackColor = System.Drawing.SystemColors.ControlText;
            this.labelFontColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelFontColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelFontColor.Location = new System.Drawing.Point(197, 2);
            this.labelFontColor.Name = "labelFontColor";
            this.labelFontColor.Size = new System.Drawing.Size(35, 28);
            this.labelFontColor.TabIndex = 29;
            this.labelFontColor.Text = " ";
            // comboBoxFontName
            this.comboBoxFontName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxFontName.FormattingEnabled = true;
            this.comboBoxFontName.Location = new System.Drawing.Point(3, 35);
            this.comboBoxFontName.Name = "comboBoxFontName";
            this.comboBoxFontName.Size = new System.Drawing.Size(166, 24);
            this.comboBoxFontName.TabIndex = 15;
            this.comboBoxFontName.Text = " ";
            // checkBoxFontSizeAuto
            this.checkBoxFontSizeAuto.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBoxFontSizeAuto.Location = new System.Drawing.Point(239, 35);
            this.checkBoxFontSizeAuto.Name = "checkBoxFontSizeAuto";
            this.checkBoxFontSizeAuto.Size = new System.Drawing.Size(42, 25);
            this.checkBoxFontSizeAuto.TabIndex = 31;
            this.checkBoxFontSizeAuto.Text = "自動";
            this.checkBoxFontSizeAuto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBoxFontSizeAuto.UseVisualStyleBackColor = true;
            // comboBoxFontSize
            this.comboBoxFontSize.DecimalPlaces = 0;
            this.comboBoxFontSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.comboBoxFontSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.comboBoxFontSize.Location = new System.Drawing.Point(179, 35);
            this.comboBoxFontSize.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.comboBoxFontSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.Size = new System.Drawing.Size(54, 22);
            this.comboBoxFontSize.TabIndex = 32;
            this.comboBoxFontSize.Text = "1";
            this.comboBoxFontSize.UnitString = "px";
            this.comboBoxFontSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // chk_fix
            this.chk_fix.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chk_fix.BackColor = System.Drawing.Color.Transparent;
            this.chk_fix.Checkable = true;
            this.chk_fix.Checked = false;
            this.chk_fix.Image = ((System.Drawing.Image)(resources.GetObject("chk_fix.Image")));
            this.chk_fix.ImageDisabled = null;
            this.chk_fix.ImageDisabledSelected = null;
            this.chk_fix.ImageDown = ((System.Drawing.Image)(resources.GetObject("chk_fix.ImageDown")));
            this.chk_fix.ImageDownChecked = null;
            this.chk_fix.ImageHover = ((System.Drawing.Image)(resources.GetObject("chk_fix.ImageHover")));
            this.chk_fix.ImageHoverChecked = null;
            this.chk_fix.ImageNormal = ((System.Drawing.Image)(resources.GetObject("chk_fix.ImageNormal")));
            this.chk_fix.ImageNormalChecked = null;
            this.chk_fix.Location = new System.Drawing.Point(265, 0);
            this.chk_fix.Name = "chk_fix";
            this.chk_fix.Selectable = true;
            this.chk_fix.Selected = false;
            this.chk_fix.Size = new System.Drawing.Size(32, 32);
            this.chk_fix.TabIndex = 52;
            this.chk_fix.UseVisualStyleBackColor = false;
            // chk_print
            this.chk_print.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chk_print.BackColor = System.Drawing.Color.Transparent;
            this.chk_print.Checkable = true;
            this.chk_print.Checked = false;
            this.chk_print.Image = ((System.Drawing.Image)(resources.GetObject("chk_print.Image")));
            this.chk_print.ImageDisabled = null;
            this.chk_print.ImageDisabledSelected = null;
            this.chk_print.ImageDown = ((System.Drawing.Image)(resources.GetObject("chk_print.ImageDown")));
            this.chk_print.ImageDownChecked = null;
            this.chk_print.ImageHover = ((System.Drawing.Image)(resources.GetObject("chk_print.ImageHover")));
            this.chk_print.ImageHoverChecked = null;
            this.chk_print.ImageNormal = ((System.Drawing.Image)(resources.GetObject("chk_print.ImageNormal")));
            this.chk_print.ImageNormalChecked = null;
            this.chk_print.Location = new System.Drawing.Point(233, 0);
            this.chk_print.Name = "chk_print";
            this.chk_print.Selectable = true;
            this.chk_print.Selected = false;
            this.chk_print.Size = new System.Drawing.Size(32, 32);
            this.chk_print.TabIndex = 53;
            this.chk_print.UseVisualStyleBackColor = false;
            // ControlMenuForTextObj
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.chk_fix);
            this.Controls.Add(this.chk_print);
            this.Controls.Add(this.comboBoxFontSize);
            this.Controls.Add(this.checkBoxFontSizeAuto);
            this.Controls.Add(this.txt_name);
            this.Controls.Add(this.checkBoxFontUnderline);
            this.Controls.Add(this.checkBoxFontStrike);
            this.Controls.Add(this.numericUpDownLineSpace);
            this.Controls.Add(this.checkBoxFontItalic);
            this.Controls.Add(this.numericUpDownLetterDistance);
            this.Controls.Add(this.checkBoxFontBold);
            this.Controls.Add(this.labelFontColor);
            this.Controls.Add(this.comboBoxFontName);
            this.Controls.Add(this.label6);
            this.Controls.Add(label4);
            this.Controls.Add(label5);
            this.Name = "ControlMenuForTextObj";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(300, 91);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLineSpace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownLetterDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxFontSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
