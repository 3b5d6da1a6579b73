namespace BelneTo.PropSheet.Commons
{
    partial class ItiFixSubTab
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

        private void InitializeComponent()
        {
            this.numericWidth = new BelneTo.Extension.TextBoxEx();
            this.numericHeight = new BelneTo.Extension.TextBoxEx();
            this.numericY = new BelneTo.Extension.TextBoxEx();
            this.checkMatainRate = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numericX = new BelneTo.Extension.TextBoxEx();
            this.label4 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pnObjList = new System.Windows.Forms.Panel();
            this.num_curl = new BelneTo.Extension.NumericUpDownEx();
            this.btn_rotate_CW = new System.Windows.Forms.Button();
            this.btn_rotate_W = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.pnObjList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_curl)).BeginInit();
            this.SuspendLayout();
            // 
            // numericWidth
            // 
            this.numericWidth.Location = new System.Drawing.Point(68, 4);
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Size = new System.Drawing.Size(67, 20);
            this.numericWidth.TabIndex = 1;
            this.numericWidth.TextChanged += new System.EventHandler(this.numericWidth_TextChanged);
            this.numericWidth.GotFocus += new System.EventHandler(this.numericX_GotFocus);
            this.numericWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericX_KeyDown);
            this.numericWidth.LostFocus += new System.EventHandler(this.numericX_LostFocus);
            // 
            // numericHeight
            // 
            this.numericHeight.Location = new System.Drawing.Point(209, 4);
            this.numericHeight.Name = "numericHeight";
            this.numericHeight.Size = new System.Drawing.Size(67, 20);
            this.numericHeight.TabIndex = 2;
            this.numericHeight.TextChanged += new System.EventHandler(this.numericHeight_TextChanged);
            this.numericHeight.GotFocus += new System.EventHandler(this.numericX_GotFocus);
            this.numericHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericX_KeyDown);
            this.numericHeight.LostFocus += new System.EventHandler(this.numericX_LostFocus);
            // 
            // numericY
            // 
            this.numericY.Location = new System.Drawing.Point(209, 45);
            this.numericY.Name = "numericY";
            this.numericY.Size = new System.Drawing.Size(67, 20);
            this.numericY.TabIndex = 5;
            this.numericY.GotFocus += new System.EventHandler(this.numericX_GotFocus);
            this.numericY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericX_KeyDown);
            this.numericY.LostFocus += new System.EventHandler(this.numericX_LostFocus);
            // 
            // checkMatainRate
            // 
            this.checkMatainRate.AutoSize = true;
            this.checkMatainRate.BackColor = System.Drawing.Color.Transparent;
            this.checkMatainRate.Location = new System.Drawing.Point(69, 27);
            this.checkMatainRate.Name = "checkMatainRate";
            this.checkMatainRate.Size = new System.Drawing.Size(175, 17);
            this.checkMatainRate.TabIndex = 3;
            this.checkMatainRate.Text = "オブジェクトの縦横比を固定する";
            this.checkMatainRate.UseVisualStyleBackColor = false;
            this.checkMatainRate.CheckedChanged += new System.EventHandler(this.checkMatainRate_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(172, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "縦幅";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numericX
            // 
            this.numericX.Location = new System.Drawing.Point(68, 45);
            this.numericX.Name = "numericX";
            this.numericX.Size = new System.Drawing.Size(67, 20);
            this.numericX.TabIndex = 4;
            this.numericX.GotFocus += new System.EventHandler(this.numericX_GotFocus);
            this.numericX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericX_KeyDown);
            this.numericX.LostFocus += new System.EventHandler(this.numericX_LostFocus);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(31, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "横幅";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(161, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "縦位置";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(20, 48);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(43, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "横位置";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnObjList
            // 
            this.pnObjList.BackColor = System.Drawing.Color.White;
            this.pnObjList.Controls.Add(this.num_curl);
            this.pnObjList.Controls.Add(this.btn_rotate_CW);
            this.pnObjList.Controls.Add(this.btn_rotate_W);
            this.pnObjList.Controls.Add(this.label18);
            this.pnObjList.Controls.Add(this.numericWidth);
            this.pnObjList.Controls.Add(this.numericX);
            this.pnObjList.Controls.Add(this.numericHeight);
            this.pnObjList.Controls.Add(this.label11);
            this.pnObjList.Controls.Add(this.numericY);
            this.pnObjList.Controls.Add(this.label10);
            this.pnObjList.Controls.Add(this.checkMatainRate);
            this.pnObjList.Controls.Add(this.label4);
            this.pnObjList.Controls.Add(this.label2);
            this.pnObjList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnObjList.Location = new System.Drawing.Point(0, 0);
            this.pnObjList.Margin = new System.Windows.Forms.Padding(0);
            this.pnObjList.Name = "pnObjList";
            this.pnObjList.Size = new System.Drawing.Size(344, 97);
            this.pnObjList.TabIndex = 1;
            this.pnObjList.Paint += new System.Windows.Forms.PaintEventHandler(this.pnObjList_Paint);
            // 
            // num_curl
            // 
            this.num_curl.DecimalPlaces = 0;
            this.num_curl.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_curl.Location = new System.Drawing.Point(68, 69);
            this.num_curl.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
            this.num_curl.Minimum = new decimal(new int[] { 360, 0, 0, int.MinValue });
            this.num_curl.Name = "num_curl";
            this.num_curl.Size = new System.Drawing.Size(67, 20);
            this.num_curl.TabIndex = 6;
            this.num_curl.Text = "0";
            this.num_curl.UnitString = "px";
            this.num_curl.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.num_curl.ValueChanged += new System.EventHandler(this.num_curl_ValueChanged);
            this.num_curl.EnabledChanged += new System.EventHandler(this.num_curl_EnabledChanged);
            // 
            // btn_rotate_CW
            // 
            this.btn_rotate_CW.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_rotate_CW.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btn_rotate_CW.BackgroundImage = BelneTo.Properties.Resources.property_angle_left;
            this.btn_rotate_CW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_rotate_CW.Location = new System.Drawing.Point(138, 66);
            this.btn_rotate_CW.Margin = new System.Windows.Forms.Padding(0);
            this.btn_rotate_CW.Name = "btn_rotate_CW";
            this.btn_rotate_CW.Size = new System.Drawing.Size(28, 28);
            this.btn_rotate_CW.TabIndex = 7;
            this.btn_rotate_CW.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_rotate_CW.UseVisualStyleBackColor = false;
            this.btn_rotate_CW.Click += new System.EventHandler(this.btn_rotate_CW_Click);
            // 
            // btn_rotate_W
            // 
            this.btn_rotate_W.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btn_rotate_W.BackgroundImage = BelneTo.Properties.Resources.property_angle_right;
            this.btn_rotate_W.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_rotate_W.Location = new System.Drawing.Point(165, 66);
            this.btn_rotate_W.Margin = new System.Windows.Forms.Padding(0);
            this.btn_rotate_W.Name = "btn_rotate_W";
            this.btn_rotate_W.Size = new System.Drawing.Size(28, 28);
            this.btn_rotate_W.TabIndex = 8;
            this.btn_rotate_W.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btn_rotate_W.UseVisualStyleBackColor = true;
            this.btn_rotate_W.Click += new System.EventHandler(this.btn_rotate_W_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Location = new System.Drawing.Point(31, 72);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(31, 13);
            this.label18.TabIndex = 9;
            this.label18.Text = "角度";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ItiFixSubTab
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(344, 97);
            this.Controls.Add(this.pnObjList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = BelneTo.Properties.Resources.BelneTo;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItiFixSubTab";
            this.Text = "オブジェクトの情報";
            this.Load += new System.EventHandler(this.ItiFixSubTab_Load);
            this.VisibleChanged += new System.EventHandler(this.ItiFixSubTab_VisibleChanged);
            this.Move += new System.EventHandler(this.ItiFixSubTab_Move);
            this.pnObjList.ResumeLayout(false);
            this.pnObjList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_curl)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox checkMatainRate;
        private BelneTo.Extension.TextBoxEx numericWidth;
        private BelneTo.Extension.TextBoxEx numericHeight;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private BelneTo.Extension.TextBoxEx numericY;
        private BelneTo.Extension.TextBoxEx numericX;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.Panel pnObjList;
        public BelneTo.Extension.NumericUpDownEx num_curl;
        public System.Windows.Forms.Button btn_rotate_CW;
        public System.Windows.Forms.Button btn_rotate_W;
        private System.Windows.Forms.Label label18;
    }
}
