using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.Extension;
using BelneTo.PropSheet.Commons;
namespace BelneTo.PropSheet.Commons
{
	partial class AdjustBackImageExt
	{
		#region privates..
		private bool DisplaySystemPixelUnit
		{
			get { return true; }
		}
		internal static PointF ScreenResolution
		{
			get
			{
				if (Application.OpenForms.Count < 1)
					return new PointF( 96, 96 );
				else
				{
					var g = Application.OpenForms[0].CreateGraphics();
					return new PointF(g.DpiX, g.DpiY); 
				}
			}
		}

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose( );
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.GroupBox groupBox1;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdjustBackImageExt));
			System.Windows.Forms.Label label3;
			System.Windows.Forms.Label label2;
			System.Windows.Forms.Label label1;
			System.Windows.Forms.Panel panel2;
			System.Windows.Forms.GroupBox groupBox3;
			System.Windows.Forms.Label label8;
			System.Windows.Forms.Label label9;
			System.Windows.Forms.GroupBox groupBox2;
			System.Windows.Forms.Label label4;
			System.Windows.Forms.Label label7;
			System.Windows.Forms.Label label6;
			System.Windows.Forms.Panel panel3;
			System.Windows.Forms.Panel panel1;
			System.Windows.Forms.PictureBox panelOriginRuler;
			System.Windows.Forms.Panel panel5;
			this.chk_adj_object = new System.Windows.Forms.CheckBox();
			this.btn_adj_left = new System.Windows.Forms.Button();
			this.btn_adj_right = new System.Windows.Forms.Button();
			this.btn_adj_down = new System.Windows.Forms.Button();
			this.btn_ajd_up = new System.Windows.Forms.Button();
			this.num_offset_v = new BelneTo.Extension.NumericUpDownEx();
			this.num_offset_h = new BelneTo.Extension.NumericUpDownEx();
			this.btn_reset = new System.Windows.Forms.Button();
			this.chk_guid_on = new System.Windows.Forms.CheckBox();
			this.num_guide_v = new BelneTo.Extension.NumericUpDownEx();
			this.num_guide_h = new BelneTo.Extension.NumericUpDownEx();
			this.lbl_GridColor = new System.Windows.Forms.Label();
			this.num_grid_dis_v = new BelneTo.Extension.NumericUpDownEx();
			this.num_grid_dis_h = new BelneTo.Extension.NumericUpDownEx();
			this.chk_grid_on = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cmb_zoom = new System.Windows.Forms.ComboBox();
			this.track_zoom = new System.Windows.Forms.TrackBar();
			this.btn_help = new System.Windows.Forms.Button();
			this.cmb_unit = new System.Windows.Forms.ComboBox();
			this.panel = new System.Windows.Forms.Panel();
			this.picture = new System.Windows.Forms.PictureBox();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.pic_HRuler = new System.Windows.Forms.PictureBox();
			this.pic_VRuler = new System.Windows.Forms.PictureBox();
			this.timer_value = new System.Windows.Forms.Timer(this.components);
			groupBox1 = new System.Windows.Forms.GroupBox();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			panel2 = new System.Windows.Forms.Panel();
			groupBox3 = new System.Windows.Forms.GroupBox();
			label8 = new System.Windows.Forms.Label();
			label9 = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			label4 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			panel3 = new System.Windows.Forms.Panel();
			panel1 = new System.Windows.Forms.Panel();
			panelOriginRuler = new System.Windows.Forms.PictureBox();
			panel5 = new System.Windows.Forms.Panel();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_offset_v)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_offset_h)).BeginInit();
			panel2.SuspendLayout();
			groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_guide_v)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_guide_h)).BeginInit();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_grid_dis_v)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_grid_dis_h)).BeginInit();
			panel3.SuspendLayout();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.track_zoom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(panelOriginRuler)).BeginInit();
			panel5.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pic_HRuler)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_VRuler)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(this.chk_adj_object);
			groupBox1.Controls.Add(this.btn_adj_left);
			groupBox1.Controls.Add(this.btn_adj_right);
			groupBox1.Controls.Add(this.btn_adj_down);
			groupBox1.Controls.Add(this.btn_ajd_up);
			groupBox1.Controls.Add(this.num_offset_v);
			groupBox1.Controls.Add(this.num_offset_h);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(label2);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// chk_adj_object
			// 
			resources.ApplyResources(this.chk_adj_object, "chk_adj_object");
			this.chk_adj_object.Name = "chk_adj_object";
			this.chk_adj_object.UseVisualStyleBackColor = true;
			// 
			// btn_adj_left
			// 
			resources.ApplyResources(this.btn_adj_left, "btn_adj_left");
			this.btn_adj_left.Name = "btn_adj_left";
			this.btn_adj_left.UseVisualStyleBackColor = true;
			this.btn_adj_left.Click += new System.EventHandler(this.btn_adj_left_Click);
			this.btn_adj_left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_adj_left_MouseDown);
			this.btn_adj_left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ajd_up_MouseUp);
			// 
			// btn_adj_right
			// 
			resources.ApplyResources(this.btn_adj_right, "btn_adj_right");
			this.btn_adj_right.Name = "btn_adj_right";
			this.btn_adj_right.UseVisualStyleBackColor = true;
			this.btn_adj_right.Click += new System.EventHandler(this.btn_adj_right_Click);
			this.btn_adj_right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_adj_right_MouseDown);
			this.btn_adj_right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ajd_up_MouseUp);
			// 
			// btn_adj_down
			// 
			resources.ApplyResources(this.btn_adj_down, "btn_adj_down");
			this.btn_adj_down.Name = "btn_adj_down";
			this.btn_adj_down.UseVisualStyleBackColor = true;
			this.btn_adj_down.Click += new System.EventHandler(this.btn_adj_down_Click);
			this.btn_adj_down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_adj_down_MouseDown);
			this.btn_adj_down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ajd_up_MouseUp);
			// 
			// btn_ajd_up
			// 
			resources.ApplyResources(this.btn_ajd_up, "btn_ajd_up");
			this.btn_ajd_up.Name = "btn_ajd_up";
			this.btn_ajd_up.UseVisualStyleBackColor = true;
			this.btn_ajd_up.Click += new System.EventHandler(this.btn_ajd_up_Click);
			this.btn_ajd_up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ajd_up_MouseDown);
			this.btn_ajd_up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_ajd_up_MouseUp);
			// 
			// num_offset_v
			// 
			resources.ApplyResources(this.num_offset_v, "num_offset_v");
			this.num_offset_v.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_offset_v.Maximum = new decimal(new int[] {
            -727379968,
            232,
            0,
            0});
			this.num_offset_v.Minimum = new decimal(new int[] {
            1316134912,
            2328,
            0,
            -2147483648});
			this.num_offset_v.Name = "num_offset_v";
			this.num_offset_v.ValueChanged += new System.EventHandler(this.num_offset_h_ValueChanged);
			// 
			// num_offset_h
			// 
			resources.ApplyResources(this.num_offset_h, "num_offset_h");
			this.num_offset_h.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_offset_h.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
			this.num_offset_h.Minimum = new decimal(new int[] {
            1215752192,
            23,
            0,
            -2147483648});
			this.num_offset_h.Name = "num_offset_h";
			this.num_offset_h.ValueChanged += new System.EventHandler(this.num_offset_h_ValueChanged);
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// panel2
			// 
			resources.ApplyResources(panel2, "panel2");
			panel2.Controls.Add(this.btn_reset);
			panel2.Controls.Add(groupBox3);
			panel2.Controls.Add(groupBox2);
			panel2.Controls.Add(groupBox1);
			panel2.Name = "panel2";
			// 
			// btn_reset
			// 
			resources.ApplyResources(this.btn_reset, "btn_reset");
			this.btn_reset.Name = "btn_reset";
			this.btn_reset.UseVisualStyleBackColor = true;
			this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
			// 
			// groupBox3
			// 
			resources.ApplyResources(groupBox3, "groupBox3");
			groupBox3.Controls.Add(this.chk_guid_on);
			groupBox3.Controls.Add(label8);
			groupBox3.Controls.Add(label9);
			groupBox3.Controls.Add(this.num_guide_v);
			groupBox3.Controls.Add(this.num_guide_h);
			groupBox3.Name = "groupBox3";
			groupBox3.TabStop = false;
			// 
			// chk_guid_on
			// 
			resources.ApplyResources(this.chk_guid_on, "chk_guid_on");
			this.chk_guid_on.Name = "chk_guid_on";
			this.chk_guid_on.UseVisualStyleBackColor = true;
			this.chk_guid_on.CheckedChanged += new System.EventHandler(this.chk_guid_on_CheckedChanged);
			// 
			// label8
			// 
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			// 
			// label9
			// 
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			// 
			// num_guide_v
			// 
			this.num_guide_v.DecimalPlaces = 1;
			resources.ApplyResources(this.num_guide_v, "num_guide_v");
			this.num_guide_v.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_guide_v.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
			this.num_guide_v.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
			this.num_guide_v.Name = "num_guide_v";
			this.num_guide_v.UnitString = "";
			this.num_guide_v.Value = new decimal(new int[] {
            0,
            0,
            0,
            65536});
			this.num_guide_v.ValueChanged += new System.EventHandler(this.num_guide_h_ValueChanged);
			// 
			// num_guide_h
			// 
			this.num_guide_h.DecimalPlaces = 1;
			resources.ApplyResources(this.num_guide_h, "num_guide_h");
			this.num_guide_h.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_guide_h.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
			this.num_guide_h.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            65536});
			this.num_guide_h.Name = "num_guide_h";
			this.num_guide_h.UnitString = "";
			this.num_guide_h.Value = new decimal(new int[] {
            0,
            0,
            0,
            65536});
			this.num_guide_h.ValueChanged += new System.EventHandler(this.num_guide_h_ValueChanged);
			// 
			// groupBox2
			// 
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Controls.Add(this.lbl_GridColor);
			groupBox2.Controls.Add(label4);
			groupBox2.Controls.Add(label7);
			groupBox2.Controls.Add(label6);
			groupBox2.Controls.Add(this.num_grid_dis_v);
			groupBox2.Controls.Add(this.num_grid_dis_h);
			groupBox2.Controls.Add(this.chk_grid_on);
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			// 
			// lbl_GridColor
			// 
			this.lbl_GridColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.lbl_GridColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_GridColor.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.lbl_GridColor, "lbl_GridColor");
			this.lbl_GridColor.Name = "lbl_GridColor";
			this.lbl_GridColor.Click += new System.EventHandler(this.lbl_GridColor_Click);
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// label7
			// 
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// num_grid_dis_v
			// 
			this.num_grid_dis_v.DecimalPlaces = 1;
			resources.ApplyResources(this.num_grid_dis_v, "num_grid_dis_v");
			this.num_grid_dis_v.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_grid_dis_v.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
			this.num_grid_dis_v.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_grid_dis_v.Name = "num_grid_dis_v";
			this.num_grid_dis_v.UnitString = "";
			this.num_grid_dis_v.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_grid_dis_v.ValueChanged += new System.EventHandler(this.num_grid_dis_h_ValueChanged);
			// 
			// num_grid_dis_h
			// 
			this.num_grid_dis_h.DecimalPlaces = 1;
			resources.ApplyResources(this.num_grid_dis_h, "num_grid_dis_h");
			this.num_grid_dis_h.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_grid_dis_h.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
			this.num_grid_dis_h.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_grid_dis_h.Name = "num_grid_dis_h";
			this.num_grid_dis_h.UnitString = "";
			this.num_grid_dis_h.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.num_grid_dis_h.ValueChanged += new System.EventHandler(this.num_grid_dis_h_ValueChanged);
			// 
			// chk_grid_on
			// 
			resources.ApplyResources(this.chk_grid_on, "chk_grid_on");
			this.chk_grid_on.Name = "chk_grid_on";
			this.chk_grid_on.UseVisualStyleBackColor = true;
			this.chk_grid_on.CheckedChanged += new System.EventHandler(this.chk_grid_on_CheckedChanged);
			// 
			// panel3
			// 
			resources.ApplyResources(panel3, "panel3");
			panel3.Controls.Add(this.btnOK);
			panel3.Controls.Add(this.btnCancel);
			panel3.Name = "panel3";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.tableLayoutPanel.SetColumnSpan(panel1, 2);
			panel1.Controls.Add(this.cmb_zoom);
			panel1.Controls.Add(this.track_zoom);
			resources.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			// 
			// cmb_zoom
			// 
			this.cmb_zoom.FormattingEnabled = true;
			resources.ApplyResources(this.cmb_zoom, "cmb_zoom");
			this.cmb_zoom.Name = "cmb_zoom";
			this.cmb_zoom.SelectedIndexChanged += new System.EventHandler(this.cmb_zoom_SelectedIndexChanged);
			this.cmb_zoom.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmb_zoom_KeyDown);
			// 
			// track_zoom
			// 
			resources.ApplyResources(this.track_zoom, "track_zoom");
			this.track_zoom.Name = "track_zoom";
			this.track_zoom.TickStyle = System.Windows.Forms.TickStyle.None;
			this.track_zoom.ValueChanged += new System.EventHandler(this.track_zoom_ValueChanged);
			// 
			// panelOriginRuler
			// 
			panelOriginRuler.BackColor = System.Drawing.Color.White;
			panelOriginRuler.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panelOriginRuler.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(panelOriginRuler, "panelOriginRuler");
			panelOriginRuler.Name = "panelOriginRuler";
			panelOriginRuler.TabStop = false;
			// 
			// panel5
			// 
			panel5.Controls.Add(this.btn_help);
			panel5.Controls.Add(label1);
			panel5.Controls.Add(this.cmb_unit);
			resources.ApplyResources(panel5, "panel5");
			panel5.Name = "panel5";
			this.tableLayoutPanel.SetRowSpan(panel5, 2);
			// 
			// btn_help
			// 
			resources.ApplyResources(this.btn_help, "btn_help");
			this.btn_help.Name = "btn_help";
			this.btn_help.UseVisualStyleBackColor = true;
			this.btn_help.Click += new System.EventHandler(this.btn_help_Click);
			// 
			// cmb_unit
			// 
			this.cmb_unit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmb_unit.FormattingEnabled = true;
			this.cmb_unit.Items.AddRange(new object[] {
            resources.GetString("cmb_unit.Items"),
            resources.GetString("cmb_unit.Items1")});
			resources.ApplyResources(this.cmb_unit, "cmb_unit");
			this.cmb_unit.Name = "cmb_unit";
			this.cmb_unit.SelectedIndexChanged += new System.EventHandler(this.cmb_unit_SelectedIndexChanged);
			// 
			// panel
			// 
			resources.ApplyResources(this.panel, "panel");
			this.panel.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panel.Controls.Add(this.picture);
			this.panel.Name = "panel";
			this.tableLayoutPanel.SetRowSpan(this.panel, 2);
			this.panel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel_Scroll);
			// 
			// picture
			// 
			this.picture.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.picture, "picture");
			this.picture.Name = "picture";
			this.picture.TabStop = false;
			this.picture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picture_MouseMove);
			this.picture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picture_MouseDown);
			this.picture.Paint += new System.Windows.Forms.PaintEventHandler(this.picture_Paint);
			this.picture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picture_MouseUp);
			// 
			// tableLayoutPanel
			// 
			resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
			this.tableLayoutPanel.Controls.Add(panel2, 2, 2);
			this.tableLayoutPanel.Controls.Add(panel3, 2, 3);
			this.tableLayoutPanel.Controls.Add(this.panel, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.pic_HRuler, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.pic_VRuler, 0, 2);
			this.tableLayoutPanel.Controls.Add(panelOriginRuler, 0, 1);
			this.tableLayoutPanel.Controls.Add(panel5, 2, 0);
			this.tableLayoutPanel.Controls.Add(panel1, 0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			// 
			// pic_HRuler
			// 
			this.pic_HRuler.BackColor = System.Drawing.Color.White;
			this.pic_HRuler.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_HRuler.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.pic_HRuler, "pic_HRuler");
			this.pic_HRuler.Name = "pic_HRuler";
			this.pic_HRuler.TabStop = false;
			this.pic_HRuler.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_HRuler_Paint);
			// 
			// pic_VRuler
			// 
			this.pic_VRuler.BackColor = System.Drawing.Color.White;
			this.pic_VRuler.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic_VRuler.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.pic_VRuler, "pic_VRuler");
			this.pic_VRuler.Name = "pic_VRuler";
			this.tableLayoutPanel.SetRowSpan(this.pic_VRuler, 2);
			this.pic_VRuler.TabStop = false;
			this.pic_VRuler.Paint += new System.Windows.Forms.PaintEventHandler(this.pic_VRuler_Paint);
			// 
			// timer_value
			// 
			this.timer_value.Tick += new System.EventHandler(this.timer_value_Tick);
			// 
			// AdjustBackImageExt
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.tableLayoutPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdjustBackImageExt";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Load += new System.EventHandler(this.AdjustBackImageExt_Load);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_offset_v)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_offset_h)).EndInit();
			panel2.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_guide_v)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_guide_h)).EndInit();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_grid_dis_v)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_grid_dis_h)).EndInit();
			panel3.ResumeLayout(false);
			panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.track_zoom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(panelOriginRuler)).EndInit();
			panel5.ResumeLayout(false);
			panel5.PerformLayout();
			this.panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pic_HRuler)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pic_VRuler)).EndInit();
			this.ResumeLayout(false);

		}

		private BelneTo.Extension.NumericUpDownEx num_offset_v;
		private BelneTo.Extension.NumericUpDownEx num_offset_h;
		private System.Windows.Forms.ComboBox cmb_unit;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.PictureBox picture;
		private System.Windows.Forms.ComboBox cmb_zoom;
		private System.Windows.Forms.TrackBar track_zoom;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.CheckBox chk_grid_on;
		private BelneTo.Extension.NumericUpDownEx num_grid_dis_h;
		private BelneTo.Extension.NumericUpDownEx num_grid_dis_v;
		private BelneTo.Extension.NumericUpDownEx num_guide_v;
		private BelneTo.Extension.NumericUpDownEx num_guide_h;
		private System.Windows.Forms.Button btn_ajd_up;
		private System.Windows.Forms.Button btn_adj_left;
		private System.Windows.Forms.Button btn_adj_right;
		private System.Windows.Forms.Button btn_adj_down;
		private System.Windows.Forms.CheckBox chk_adj_object;
		private System.Windows.Forms.Button btn_reset;
		private System.Windows.Forms.PictureBox pic_HRuler;
		private System.Windows.Forms.PictureBox pic_VRuler;
		private System.Windows.Forms.Timer timer_value;
		private System.Windows.Forms.Panel panel;
		private System.Windows.Forms.Button btn_help;
		private System.Windows.Forms.CheckBox chk_guid_on;
		private System.Windows.Forms.Label lbl_GridColor;
	}
}
