namespace BelneTo.PropSheet.Commons
{
    partial class ItiObjectList
    {        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コードの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiObjectList));
            this.dataGridView = new BelneTo.Extension.DataGridViewEx();
            this.col_object_name = new BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBColumn();
            this.col_is_print = new BelneTo.Extension.ItiDataGrid.ItiDataGridButtonColumn();
            this.col_is_fix = new BelneTo.Extension.ItiDataGrid.ItiDataGridButtonColumn();
            this.col_is_clarity = new BelneTo.Extension.ItiDataGrid.ItiDataGridButtonColumn();
            this.ObjectListToolTip = new BelneTo.Extension.ToolTipEx(this.components);
            this.btnOrder = new Itipro.extension.TransButton();
            this.btnMoveUp = new Itipro.extension.TransButton();
            this.btnMoveDown = new Itipro.extension.TransButton();
            this.chkPrintAll = new Itipro.extension.TransButton();
            this.chkFixAll = new Itipro.extension.TransButton();
            this.chkClaryAll = new Itipro.extension.TransButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ghostVScrollBar = new System.Windows.Forms.VScrollBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chk_print = new System.Windows.Forms.CheckBox();
            this.chk_fix = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.bVScrollVisible = false;
            this.dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.ColumnHeadersHeight = 20;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView.ColumnHeadersVisible = false;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_object_name,
            this.col_is_print,
            this.col_is_fix,
            this.col_is_clarity});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EnableHeadersVisualStyles = false;
            this.dataGridView.GridColor = System.Drawing.SystemColors.ControlText;
            this.dataGridView.Location = new System.Drawing.Point(0, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView.RowHeadersWidth = 20;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView.RowTemplate.Height = 30;
            this.dataGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.Size = new System.Drawing.Size(392, 319);
            this.dataGridView.TabIndex = 6;
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDown);
            this.dataGridView.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseUp);
            this.dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellValueChanged);
            this.dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_Scroll);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            this.dataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragDrop);
            this.dataGridView.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragOver);
            this.dataGridView.Enter += new System.EventHandler(this.dataGridView_Enter);
            this.dataGridView.Leave += new System.EventHandler(this.dataGridView_Leave);
            this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
            this.dataGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseMove);
            this.dataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseUp);
            this.dataGridView.Resize += new System.EventHandler(this.dataGridView_Resize);
            // 
            // col_object_name
            // 
            this.col_object_name.HeaderText = "Name and Type";
            this.col_object_name.Name = "col_object_name";
            this.col_object_name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.col_object_name.Width = 243;
            // 
            // col_is_print
            // 
            this.col_is_print.ButtonImageD = null;
            this.col_is_print.ButtonImageE = null;
            this.col_is_print.HeaderText = "Print";
            this.col_is_print.Name = "col_is_print";
            this.col_is_print.Width = 35;
            // 
            // col_is_fix
            // 
            this.col_is_fix.ButtonImageD = null;
            this.col_is_fix.ButtonImageE = null;
            this.col_is_fix.HeaderText = "Fix";
            this.col_is_fix.Name = "col_is_fix";
            this.col_is_fix.Width = 35;
            // 
            // col_is_clarity
            // 
            this.col_is_clarity.ButtonImageD = null;
            this.col_is_clarity.ButtonImageE = null;
            this.col_is_clarity.HeaderText = "Clarity";
            this.col_is_clarity.Name = "col_is_clarity";
            this.col_is_clarity.Width = 35;
            // 
            // btnOrder
            // 
            this.btnOrder.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnOrder.BackColor = System.Drawing.Color.Transparent;
            this.btnOrder.Checkable = false;
            this.btnOrder.Checked = false;
            this.btnOrder.Image = ((System.Drawing.Image)(resources.GetObject("btnOrder.Image")));
            this.btnOrder.ImageDisabled = null;
            this.btnOrder.ImageDisabledSelected = null;
            this.btnOrder.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnOrder.ImageDown")));
            this.btnOrder.ImageDownChecked = null;
            this.btnOrder.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnOrder.ImageHover")));
            this.btnOrder.ImageHoverChecked = null;
            this.btnOrder.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnOrder.ImageNormal")));
            this.btnOrder.ImageNormalChecked = null;
            this.btnOrder.Location = new System.Drawing.Point(-1, 3);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Selectable = false;
            this.btnOrder.Selected = false;
            this.btnOrder.Size = new System.Drawing.Size(32, 32);
            this.btnOrder.TabIndex = 51;
            this.ObjectListToolTip.SetToolTip(this.btnOrder, "オブジェクトリストの並び替えを行います。");
            this.btnOrder.UseVisualStyleBackColor = false;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnMoveUp.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveUp.Checkable = false;
            this.btnMoveUp.Checked = false;
            this.btnMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.Image")));
            this.btnMoveUp.ImageDisabled = null;
            this.btnMoveUp.ImageDisabledSelected = null;
            this.btnMoveUp.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.ImageDown")));
            this.btnMoveUp.ImageDownChecked = null;
            this.btnMoveUp.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.ImageHover")));
            this.btnMoveUp.ImageHoverChecked = null;
            this.btnMoveUp.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnMoveUp.ImageNormal")));
            this.btnMoveUp.ImageNormalChecked = null;
            this.btnMoveUp.Location = new System.Drawing.Point(45, 3);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Selectable = false;
            this.btnMoveUp.Selected = false;
            this.btnMoveUp.Size = new System.Drawing.Size(32, 32);
            this.btnMoveUp.TabIndex = 51;
            this.ObjectListToolTip.SetToolTip(this.btnMoveUp, "選択中のオブジェクトを１段階前面へ移動します。");
            this.btnMoveUp.UseVisualStyleBackColor = false;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnMoveDown.BackColor = System.Drawing.Color.Transparent;
            this.btnMoveDown.Checkable = false;
            this.btnMoveDown.Checked = false;
            this.btnMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.Image")));
            this.btnMoveDown.ImageDisabled = null;
            this.btnMoveDown.ImageDisabledSelected = null;
            this.btnMoveDown.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.ImageDown")));
            this.btnMoveDown.ImageDownChecked = null;
            this.btnMoveDown.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.ImageHover")));
            this.btnMoveDown.ImageHoverChecked = null;
            this.btnMoveDown.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnMoveDown.ImageNormal")));
            this.btnMoveDown.ImageNormalChecked = null;
            this.btnMoveDown.Location = new System.Drawing.Point(78, 3);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Selectable = false;
            this.btnMoveDown.Selected = false;
            this.btnMoveDown.Size = new System.Drawing.Size(32, 32);
            this.btnMoveDown.TabIndex = 51;
            this.ObjectListToolTip.SetToolTip(this.btnMoveDown, "選択中のオブジェクトを１段階背面へ移動します。");
            this.btnMoveDown.UseVisualStyleBackColor = false;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // chkPrintAll
            // 
            this.chkPrintAll.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkPrintAll.BackColor = System.Drawing.Color.Transparent;
            this.chkPrintAll.Checkable = true;
            this.chkPrintAll.Checked = false;
            this.chkPrintAll.Image = ((System.Drawing.Image)(resources.GetObject("chkPrintAll.Image")));
            this.chkPrintAll.ImageDisabled = null;
            this.chkPrintAll.ImageDisabledSelected = null;
            this.chkPrintAll.ImageDown = ((System.Drawing.Image)(resources.GetObject("chkPrintAll.ImageDown")));
            this.chkPrintAll.ImageDownChecked = null;
            this.chkPrintAll.ImageHover = ((System.Drawing.Image)(resources.GetObject("chkPrintAll.ImageHover")));
            this.chkPrintAll.ImageHoverChecked = null;
            this.chkPrintAll.ImageNormal = ((System.Drawing.Image)(resources.GetObject("chkPrintAll.ImageNormal")));
            this.chkPrintAll.ImageNormalChecked = null;
            this.chkPrintAll.Location = new System.Drawing.Point(264, 3);
            this.chkPrintAll.Name = "chkPrintAll";
            this.chkPrintAll.Selectable = true;
            this.chkPrintAll.Selected = false;
            this.chkPrintAll.Size = new System.Drawing.Size(32, 32);
            this.chkPrintAll.TabIndex = 51;
            this.ObjectListToolTip.SetToolTip(this.chkPrintAll, "すべてのオブジェクトの印刷対象ON/OFFを一括で切り替えます。");
            this.chkPrintAll.UseVisualStyleBackColor = false;
            this.chkPrintAll.selectionChanged += new System.EventHandler(this.chkPrintAll_CheckedChanged);
            // 
            // chkFixAll
            // 
            this.chkFixAll.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkFixAll.BackColor = System.Drawing.Color.Transparent;
            this.chkFixAll.Checkable = true;
            this.chkFixAll.Checked = false;
            this.chkFixAll.Image = ((System.Drawing.Image)(resources.GetObject("chkFixAll.Image")));
            this.chkFixAll.ImageDisabled = null;
            this.chkFixAll.ImageDisabledSelected = null;
            this.chkFixAll.ImageDown = ((System.Drawing.Image)(resources.GetObject("chkFixAll.ImageDown")));
            this.chkFixAll.ImageDownChecked = null;
            this.chkFixAll.ImageHover = ((System.Drawing.Image)(resources.GetObject("chkFixAll.ImageHover")));
            this.chkFixAll.ImageHoverChecked = null;
            this.chkFixAll.ImageNormal = ((System.Drawing.Image)(resources.GetObject("chkFixAll.ImageNormal")));
            this.chkFixAll.ImageNormalChecked = null;
            this.chkFixAll.Location = new System.Drawing.Point(299, 3);
            this.chkFixAll.Name = "chkFixAll";
            this.chkFixAll.Selectable = true;
            this.chkFixAll.Selected = false;
            this.chkFixAll.Size = new System.Drawing.Size(32, 32);
            this.chkFixAll.TabIndex = 51;
            this.ObjectListToolTip.SetToolTip(this.chkFixAll, "すべてのオブジェクトの固定ON/OFFを一括で切り替えます。");
            this.chkFixAll.UseVisualStyleBackColor = false;
            this.chkFixAll.selectionChanged += new System.EventHandler(this.chkFixAll_CheckedChanged);
            // 
            // chkClaryAll
            // 
            this.chkClaryAll.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkClaryAll.BackColor = System.Drawing.Color.Transparent;
            this.chkClaryAll.Checkable = true;
            this.chkClaryAll.Checked = false;
            this.chkClaryAll.Image = ((System.Drawing.Image)(resources.GetObject("chkClaryAll.Image")));
            this.chkClaryAll.ImageDisabled = null;
            this.chkClaryAll.ImageDisabledSelected = null;
            this.chkClaryAll.ImageDown = ((System.Drawing.Image)(resources.GetObject("chkClaryAll.ImageDown")));
            this.chkClaryAll.ImageDownChecked = null;
            this.chkClaryAll.ImageHover = ((System.Drawing.Image)(resources.GetObject("chkClaryAll.ImageHover")));
            this.chkClaryAll.ImageHoverChecked = null;
            this.chkClaryAll.ImageNormal = ((System.Drawing.Image)(resources.GetObject("chkClaryAll.ImageNormal")));
            this.chkClaryAll.ImageNormalChecked = null;
            this.chkClaryAll.Location = new System.Drawing.Point(335, 3);
            this.chkClaryAll.Name = "chkClaryAll";
            this.chkClaryAll.Selectable = true;
            this.chkClaryAll.Selected = false;
            this.chkClaryAll.Size = new System.Drawing.Size(32, 32);
            this.chkClaryAll.TabIndex = 51;
            this.ObjectListToolTip.SetToolTip(this.chkClaryAll, "すべてのオブジェクトの背景透過ON/OFFを一括で切り替えます。");
            this.chkClaryAll.UseVisualStyleBackColor = false;
            this.chkClaryAll.selectionChanged += new System.EventHandler(this.chkClaryAll_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(88)))), ((int)(((byte)(105)))));
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.label24);
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.chk_print);
            this.panel3.Controls.Add(this.chk_fix);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(412, 361);
            this.panel3.TabIndex = 10;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(88)))), ((int)(((byte)(105)))));
            this.panel4.Controls.Add(this.ghostVScrollBar);
            this.panel4.Controls.Add(this.dataGridView);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(10, 2);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(392, 319);
            this.panel4.TabIndex = 24;
            //
            // ghostVScrollBar
            // 
            this.ghostVScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.ghostVScrollBar.Enabled = false;
            this.ghostVScrollBar.Location = new System.Drawing.Point(334, -1);
            this.ghostVScrollBar.Name = "ghostVScrollBar";
            this.ghostVScrollBar.Size = new System.Drawing.Size(21, 325);
            this.ghostVScrollBar.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkClaryAll);
            this.panel1.Controls.Add(this.chkFixAll);
            this.panel1.Controls.Add(this.chkPrintAll);
            this.panel1.Controls.Add(this.btnMoveDown);
            this.panel1.Controls.Add(this.btnMoveUp);
            this.panel1.Controls.Add(this.btnOrder);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(10, 321);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(392, 40);
            this.panel1.TabIndex = 52;
            //
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(88)))), ((int)(((byte)(105)))));
            this.label23.Dock = System.Windows.Forms.DockStyle.Right;
            this.label23.Location = new System.Drawing.Point(402, 2);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(10, 359);
            this.label23.TabIndex = 26;
            //
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(88)))), ((int)(((byte)(105)))));
            this.label24.Dock = System.Windows.Forms.DockStyle.Left;
            this.label24.Location = new System.Drawing.Point(0, 2);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(10, 359);
            this.label24.TabIndex = 25;
            //
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(88)))), ((int)(((byte)(105)))));
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(412, 2);
            this.panel9.TabIndex = 23;
            // 
            // chk_print
            // 
            this.chk_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_print.Location = new System.Drawing.Point(229, 398);
            this.chk_print.Name = "chk_print";
            this.chk_print.Size = new System.Drawing.Size(24, 24);
            this.chk_print.TabIndex = 1;
            this.chk_print.UseVisualStyleBackColor = true;
            this.chk_print.Visible = false;
            // 
            // chk_fix
            // 
            this.chk_fix.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_fix.Location = new System.Drawing.Point(254, 398);
            this.chk_fix.Name = "chk_fix";
            this.chk_fix.Size = new System.Drawing.Size(24, 24);
            this.chk_fix.TabIndex = 2;
            this.chk_fix.UseVisualStyleBackColor = true;
            this.chk_fix.Visible = false;
            // 
            // ItiObjectList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(412, 361);
            this.Controls.Add(this.panel3);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Icon = global::BelneTo.Properties.Resources.BelneTo;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(428, 10000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(428, 361);
            this.Name = "ItiObjectList";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "オブジェクトのリスト";
            this.Load += new System.EventHandler(this.ItiObjectList_Load);
            this.VisibleChanged += new System.EventHandler(this.ItiObjectList_VisibleChanged);
            this.Move += new System.EventHandler(this.ItiObjectList_Move);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ImageList imageList_DragDrop;
        private System.Windows.Forms.VScrollBar ghostVScrollBar;
        private BelneTo.Extension.DataGridViewEx dataGridView;
        private BelneTo.Extension.ItiDataGrid.ItiDataGridLabelBColumn col_object_name;
        private BelneTo.Extension.ItiDataGrid.ItiDataGridButtonColumn col_is_print;
        private BelneTo.Extension.ItiDataGrid.ItiDataGridButtonColumn col_is_fix;
        private BelneTo.Extension.ItiDataGrid.ItiDataGridButtonColumn col_is_clarity;
        private BelneTo.Extension.ToolTipEx ObjectListToolTip;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        public Itipro.extension.TransButton btnOrder;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.CheckBox chk_print;
        private System.Windows.Forms.CheckBox chk_fix;
        public Itipro.extension.TransButton chkClaryAll;
        public Itipro.extension.TransButton chkFixAll;
        public Itipro.extension.TransButton chkPrintAll;
        public Itipro.extension.TransButton btnMoveDown;
        public Itipro.extension.TransButton btnMoveUp;
    }
}
