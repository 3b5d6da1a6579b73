namespace BelneTo.PropSheet.Commons
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ItiObjectListOrder
    {
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private RadioButton chk_order1;
        private RadioButton chk_order2;
        private Label label2;
        private PictureBox pic_order4;
        private PictureBox pictureBox2;
        private RadioButton chk_order3;
        private RadioButton chk_order4;
        private Button btnOK;
        private Button button2;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ItiObjectListOrder));
            this.label1 = new Label();
            this.chk_order1 = new RadioButton();
            this.chk_order2 = new RadioButton();
            this.label2 = new Label();
            this.pic_order4 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.chk_order3 = new RadioButton();
            this.chk_order4 = new RadioButton();
            this.btnOK = new Button();
            this.button2 = new Button();
            ((ISupportInitialize)(this.pic_order4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            base.SuspendLayout();

            // label1

            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(132, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "オブジェクト名で並び替える";

            // chk_order1

            this.chk_order1.AutoSize = true;
            this.chk_order1.Checked = true;
            this.chk_order1.Location = new Point(35, 30);
            this.chk_order1.Name = "chk_order1";
            this.chk_order1.Size = new Size(122, 17);
            this.chk_order1.TabIndex = 1;
            this.chk_order1.TabStop = true;
            this.chk_order1.Text = "オブジェクト名の昇順";
            this.chk_order1.UseVisualStyleBackColor = true;
            this.chk_order1.CheckedChanged += new EventHandler(chk_order1_CheckedChanged);

            // chk_order2

            this.chk_order2.AutoSize = true;
            this.chk_order2.Location = new Point(35, 53);
            this.chk_order2.Name = "chk_order2";
            this.chk_order2.Size = new Size(122, 17);
            this.chk_order2.TabIndex = 2;
            this.chk_order2.Text = "オブジェクト名の降順";
            this.chk_order2.UseVisualStyleBackColor = true;
            this.chk_order2.CheckedChanged += new EventHandler(chk_order2_CheckedChanged);

            // label2

            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 85);
            this.label2.Name = "label2";
            this.label2.Size = new Size(154, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "オブジェクトの位置で並び替える";

            // pic_order4

            this.pic_order4.BackgroundImageLayout = ImageLayout.Center;
            this.pic_order4.Image = (Image)resources.GetObject("pic_order4.Image");
            this.pic_order4.Location = new Point(35, 0x65);
            this.pic_order4.Margin = new Padding(0);
            this.pic_order4.Name = "pic_order4";
            this.pic_order4.Size = new Size(0x48, 0x48);
            this.pic_order4.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic_order4.TabIndex = 2;
            this.pic_order4.TabStop = false;

            // pictureBox2

            this.pictureBox2.BackgroundImageLayout = ImageLayout.Center;
            this.pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
            this.pictureBox2.Location = new Point(0x79, 0x65);
            this.pictureBox2.Margin = new Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(0x48, 0x48);
            this.pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;

            // chk_order3

            this.chk_order3.AutoSize = true;
            this.chk_order3.Location = new Point(0x42, 0xb5);
            this.chk_order3.Name = "chk_order3";
            this.chk_order3.Size = new Size(14, 13);
            this.chk_order3.TabIndex = 3;
            this.chk_order3.TabStop = true;
            this.chk_order3.UseVisualStyleBackColor = true;
            this.chk_order3.CheckedChanged += new EventHandler(chk_order3_CheckedChanged);

            // chk_order4

            this.chk_order4.AutoSize = true;
            this.chk_order4.Location = new Point(0x98, 0xb5);
            this.chk_order4.Name = "chk_order4";
            this.chk_order4.Size = new Size(14, 13);
            this.chk_order4.TabIndex = 4;
            this.chk_order4.UseVisualStyleBackColor = true;
            this.chk_order4.CheckedChanged += new EventHandler(chk_order4_CheckedChanged);

            // btnOK

            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(0x29, 0xcf);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x44, 0x17);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;

            // button2

            this.button2.DialogResult = DialogResult.Cancel;
            this.button2.Location = new Point(0x79, 0xcf);
            this.button2.Name = "button2";
            this.button2.Size = new Size(0x44, 0x17);
            this.button2.TabIndex = 6;
            this.button2.Text = "キャンセル";
            this.button2.UseVisualStyleBackColor = true;

            // ItiObjectListOrder

            base.AutoScaleMode = AutoScaleMode.None;
            base.ClientSize = new Size(0xe1, 0xf6);
            base.ControlBox = false;
            base.Controls.Add(this.button2);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.chk_order4);
            base.Controls.Add(this.chk_order3);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.pic_order4);
            base.Controls.Add(this.chk_order2);
            base.Controls.Add(this.chk_order1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Name = "ItiObjectListOrder";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "       オブジェクトリストの並び替え";
            base.Load += new System.EventHandler(this.ItiRectObjectListOrder_Load);
            ((ISupportInitialize)(this.pic_order4)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        #endregion
    }
}
