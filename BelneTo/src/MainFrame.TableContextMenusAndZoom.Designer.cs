using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo
{
    internal partial class MainFrame : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        //tableRowContextの定義
        private void InitializeComponentPart5()
        {
            //
            // toolStripSeparatorPageGroupAfter
            //
            this.toolStripSeparatorPageGroupAfter.Name = "toolStripSeparatorPageGroupAfter";
            this.toolStripSeparatorPageGroupAfter.Size = new System.Drawing.Size(221, 6);
            //                       
            // contextColumnCopy
            //
            this.contextColumnCopy.Name = "contextColumnCopy";
            this.contextColumnCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.contextColumnCopy.Size = new System.Drawing.Size(224, 22);
            this.contextColumnCopy.Text = "コピー(&C)";
            this.contextColumnCopy.Click += new System.EventHandler(this.contextColumnCopy_Click);
            //
            // contextColumnPaste
            //
            this.contextColumnPaste.Name = "contextColumnPaste";
            this.contextColumnPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.contextColumnPaste.Size = new System.Drawing.Size(224, 22);
            this.contextColumnPaste.Text = "貼り付け(&P)";
            this.contextColumnPaste.Click += new System.EventHandler(this.contextColumnPaste_Click);
            //
            // contextColumnClear
            //
            this.contextColumnClear.Name = "contextColumnClear";
            this.contextColumnClear.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.contextColumnClear.Size = new System.Drawing.Size(224, 22);
            this.contextColumnClear.Text = "削除(&D)";
            this.contextColumnClear.Click += new System.EventHandler(this.contextColumnClear_Click);
            //
            // contextColumnCut
            //
            this.contextColumnCut.Name = "contextColumnCut";
            this.contextColumnCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.contextColumnCut.Size = new System.Drawing.Size(224, 22);
            this.contextColumnCut.Text = "切り取り(&X)";
            this.contextColumnCut.Click += new System.EventHandler(this.contextColumnCut_Click);
            //
            // contextTableRow
            //
            this.contextTableRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextRowUndo,
            this.contextRowRedo,
            this.toolStripSeparator57,
            this.contextRowInsert,
            this.contextRowDelete,
            this.contextRowAdd,
            this.toolStripSeparator58,
            this.contextRowCopy,
            this.contextRowPaste,
            this.contextRowClear,
            this.contextRowCut});
            this.contextTableRow.Name = "contextTableRow";
            this.contextTableRow.Size = new System.Drawing.Size(213, 214);
            this.contextTableRow.Opening += new System.ComponentModel.CancelEventHandler(this.contextTableRow_Opening);
            //
            // contextRowUndo
            //
            this.contextRowUndo.Name = "contextRowUndo";
            this.contextRowUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.contextRowUndo.Size = new System.Drawing.Size(212, 22);
            this.contextRowUndo.Text = "元に戻す(&U)";
            this.contextRowUndo.Click += new System.EventHandler(this.contextCellUndo_Click);
            //
            // contextRowRedo
            //
            this.contextRowRedo.Name = "contextRowRedo";
            this.contextRowRedo.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Z)));
            this.contextRowRedo.Size = new System.Drawing.Size(212, 22);
            this.contextRowRedo.Text = "繰り返す(&R)";
            this.contextRowRedo.Click += new System.EventHandler(this.contextCellRedo_Click);
            //
            // toolStripSeparator57
            //
            this.toolStripSeparator57.Name = "toolStripSeparator57";
            this.toolStripSeparator57.Size = new System.Drawing.Size(209, 6);
            //
            // contextRowInsert
            //
            this.contextRowInsert.Name = "contextRowInsert";
            this.contextRowInsert.Size = new System.Drawing.Size(212, 22);
            this.contextRowInsert.Text = "行の挿入(&I)";
            this.contextRowInsert.Click += new System.EventHandler(this.contextRowInsert_Click);
            //
            // contextRowDelete
            //
            this.contextRowDelete.Name = "contextRowDelete";
            this.contextRowDelete.Size = new System.Drawing.Size(212, 22);
            this.contextRowDelete.Text = "行の削除(&N)";
            this.contextRowDelete.Click += new System.EventHandler(this.contextRowDelete_Click);
            //
            // contextRowAdd
            //
            this.contextRowAdd.Name = "contextRowAdd";
            this.contextRowAdd.Size = new System.Drawing.Size(212, 22);
            this.contextRowAdd.Text = "末尾に新規の行を追加(&A)";
            this.contextRowAdd.Click += new System.EventHandler(this.contextRowAdd_Click);
            //
            // toolStripSeparator58
            //
            this.toolStripSeparator58.Name = "toolStripSeparator58";
            this.toolStripSeparator58.Size = new System.Drawing.Size(209, 6);
            //
            // contextRowCopy
            //
            this.contextRowCopy.Name = "contextRowCopy";
            this.contextRowCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.contextRowCopy.Size = new System.Drawing.Size(212, 22);
            this.contextRowCopy.Text = "コピー(&C)";
            this.contextRowCopy.Click += new System.EventHandler(this.contextCellCopy_Click);
            //
            // contextRowPaste
            //
            this.contextRowPaste.Name = "contextRowPaste";
            this.contextRowPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.contextRowPaste.Size = new System.Drawing.Size(212, 22);
            this.contextRowPaste.Text = "貼り付け(&P)";
            this.contextRowPaste.Click += new System.EventHandler(this.contextCellPaste_Click);
            //
            // contextRowClear
            //
            this.contextRowClear.Name = "contextRowClear";
            this.contextRowClear.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.contextRowClear.Size = new System.Drawing.Size(212, 22);
            this.contextRowClear.Text = "削除(&D)";
            this.contextRowClear.Click += new System.EventHandler(this.contextRowClear_Click);
            //
            // contextRowCut
            //
            this.contextRowCut.Name = "contextRowCut";
            this.contextRowCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.contextRowCut.Size = new System.Drawing.Size(212, 22);
            this.contextRowCut.Text = "切り取り(&X)";
            this.contextRowCut.Click += new System.EventHandler(this.contextRowCut_Click);
            //
            // contextTableCell
            //
            this.contextTableCell.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextCellUndo,
            this.contextCellRedo,
            this.toolStripSeparator56,
            this.contextCellCopy,
            this.contextCellPaste,
            this.contextCellClear,
            this.contextCellCut});
            this.contextTableCell.Name = "contextTableCell";
            this.contextTableCell.Size = new System.Drawing.Size(208, 142);
            this.contextTableCell.Opening += new System.ComponentModel.CancelEventHandler(this.contextTableCell_Opening);
            //
            // contextCellUndo
            //
            this.contextCellUndo.Name = "contextCellUndo";
            this.contextCellUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.contextCellUndo.Size = new System.Drawing.Size(207, 22);
            this.contextCellUndo.Text = "元に戻す(&U)";
            this.contextCellUndo.Click += new System.EventHandler(this.contextCellUndo_Click);
            //
            // contextCellRedo
            //
            this.contextCellRedo.Name = "contextCellRedo";
            this.contextCellRedo.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Z)));
            this.contextCellRedo.Size = new System.Drawing.Size(207, 22);
            this.contextCellRedo.Text = "繰り返す(&R)";
            this.contextCellRedo.Click += new System.EventHandler(this.contextCellRedo_Click);
            //
            // toolStripSeparator56
            //
            this.toolStripSeparator56.Name = "toolStripSeparator56";
            this.toolStripSeparator56.Size = new System.Drawing.Size(204, 6);
            //
            // contextCellCopy
            //
            this.contextCellCopy.Name = "contextCellCopy";
            this.contextCellCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.contextCellCopy.Size = new System.Drawing.Size(207, 22);
            this.contextCellCopy.Text = "コピー(&C)";
            this.contextCellCopy.Click += new System.EventHandler(this.contextCellCopy_Click);
            //
            // contextCellPaste
            //
            this.contextCellPaste.Name = "contextCellPaste";
            this.contextCellPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.contextCellPaste.Size = new System.Drawing.Size(207, 22);
            this.contextCellPaste.Text = "貼り付け(&P)";
            this.contextCellPaste.Click += new System.EventHandler(this.contextCellPaste_Click);
            //
            // contextCellClear
            //
            this.contextCellClear.Name = "contextCellClear";
            this.contextCellClear.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.contextCellClear.Size = new System.Drawing.Size(207, 22);
            this.contextCellClear.Text = "削除(&D)";
            this.contextCellClear.Click += new System.EventHandler(this.contextCellClear_Click);
            //
            // contextCellCut
            //
            this.contextCellCut.Name = "contextCellCut";
            this.contextCellCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.contextCellCut.Size = new System.Drawing.Size(207, 22);
            this.contextCellCut.Text = "切り取り(&X)";
            this.contextCellCut.Click += new System.EventHandler(this.contextCellCut_Click);

            //tableDrag.drag + tableDrop.drop
            this.timerDrag.Tick += new System.EventHandler(this.timerDrag_Tick);
            this.timerDrop.Tick += new System.EventHandler(this.timerDrop_Tick);
            this.timerDrop.Interval = 100;
            this.timerDrop.Enabled = false;

            // Panel100
            // リボン投入
            panel100.Dock = DockStyle.Top;

            //---リボン追加
            this.panel100.Controls.Add(this.ribbonPanel3);  // 編集リボンコントロール1
            this.panel100.Controls.Add(this.ToolBackground); // 背景リボンテーブル
            this.panel100.Controls.Add(this.ToolTable); // 表リボンテーブル
            this.panel100.Controls.Add(this.itiMenuBar); // メニューバー
            this.panel100.Location = new System.Drawing.Point(0, 0);
            this.panel100.Name = "panel100";
            this.panel100.Size = new System.Drawing.Size(1268, 24);
            this.panel100.TabIndex = 6;

            ribbonPanelBackZoom.BaseColor = Color.FromArgb(255, 255, 255);
            ribbonPanelBackZoom.BaseColorOn = Color.FromArgb(215, 227, 242);
            ribbonPanelBackZoom.BorderLeftRight = Color.FromArgb(191, 191, 191);
            ribbonPanelBackZoom.BorderTopBottom = Color.FromArgb(189, 215, 238);
            ribbonPanelBackZoom.Caption = "";
            this.ribbonPanelBackZoom.Controls.Add(this.label2);
            this.ribbonPanelBackZoom.Controls.Add(this.ribbonZoomAll);
            this.ribbonPanelBackZoom.Controls.Add(this.ribbonZoomNormal);
            this.ribbonPanelBackZoom.Controls.Add(this.ribbonZoomOut);
            this.ribbonPanelBackZoom.Controls.Add(this.ribbonZoomIn);
            this.ribbonPanelBackZoom.Controls.Add(this.toolZoomTrack);
            this.ribbonPanelBackZoom.Controls.Add(this.toolComboZoom);
            ribbonPanelBackZoom.LeftLine = false;
            ribbonPanelBackZoom.Location = new System.Drawing.Point(502, 24);
            ribbonPanelBackZoom.Name = "ribbonPanelBackZoom";
            ribbonPanelBackZoom.Opacity = 255;
            ribbonPanelBackZoom.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            ribbonPanelBackZoom.RightLine = true;
            ribbonPanelBackZoom.Size = new System.Drawing.Size(400, 90);
            ribbonPanelBackZoom.Speed = 8;
            ribbonPanelBackZoom.SpliterPaddingLeft = 5;
            ribbonPanelBackZoom.SpliterPaddingRight = 5;
            ribbonPanelBackZoom.TabIndex = 12;
            ribbonPanelBackZoom.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(0, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(400, 13);
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.TabIndex = 3;
            this.label2.Text = "表示倍率";
            // 
            // ribbonZoomAll
            // 
            this.ribbonZoomAll.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonZoomAll.BackColor = System.Drawing.Color.Transparent;
            this.ribbonZoomAll.Checked = false;
            this.ribbonZoomAll.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonZoomAll.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonZoomAll.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                       , ((int)(((byte)(78))))
                        );
            this.ribbonZoomAll.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                       , ((int)(((byte)(118))))
                        );
            this.ribbonZoomAll.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonZoomAll.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonZoomAll.FadingSpeed = 20;
            this.ribbonZoomAll.FlatAppearance.BorderSize = 0;
            this.ribbonZoomAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonZoomAll.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonZoomAll.ForeColor = System.Drawing.Color.Black;
            this.ribbonZoomAll.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonZoomAll.Image = global::BelneTo.Properties.Resources.toolStripBackgroundZoomAllImage;
            this.ribbonZoomAll.ImageDisabled = global::BelneTo.Properties.Resources.toolStripBackgroundZoomAllImageD;
            this.ribbonZoomAll.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonZoomAll.ImageOffset = 3;
            this.ribbonZoomAll.IsPressed = false;
            this.ribbonZoomAll.KeepPress = false;
            this.ribbonZoomAll.Location = new System.Drawing.Point(350, 10);
            this.ribbonZoomAll.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonZoomAll.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonZoomAll.Name = "ribbonZoomAll";
            this.ribbonZoomAll.Radius = 4;
            this.ribbonZoomAll.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonZoomAll.Size = new System.Drawing.Size(38, 38);
            this.ribbonZoomAll.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonZoomAll.SplitDistance = 0;
            this.ribbonZoomAll.TabIndex = 2;
            this.ribbonZoomAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonZoomAll.Title = "";
            this.ribbonZoomAll.UseVisualStyleBackColor = true;
            this.ribbonZoomAll.Click += new System.EventHandler(this.toolStripBackgroundZoomAll_Click);
            // 
            // ribbonZoomNormal
            // 
            this.ribbonZoomNormal.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonZoomNormal.BackColor = System.Drawing.Color.Transparent;
            this.ribbonZoomNormal.Checked = false;
            this.ribbonZoomNormal.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonZoomNormal.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonZoomNormal.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                       , ((int)(((byte)(78))))
                        );
            this.ribbonZoomNormal.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                       , ((int)(((byte)(118))))
                        );
            this.ribbonZoomNormal.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonZoomNormal.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonZoomNormal.FadingSpeed = 20;
            this.ribbonZoomNormal.FlatAppearance.BorderSize = 0;
            this.ribbonZoomNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonZoomNormal.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonZoomNormal.ForeColor = System.Drawing.Color.Black;
            this.ribbonZoomNormal.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonZoomNormal.Image = global::BelneTo.Properties.Resources.toolStripBackgroundZoomNormalImage;
            this.ribbonZoomNormal.ImageDisabled = global::BelneTo.Properties.Resources.toolStripBackgroundZoomNormalImageD;
            this.ribbonZoomNormal.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonZoomNormal.ImageOffset = 3;
            this.ribbonZoomNormal.IsPressed = false;
            this.ribbonZoomNormal.KeepPress = false;
            this.ribbonZoomNormal.Location = new System.Drawing.Point(310, 10);
            this.ribbonZoomNormal.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonZoomNormal.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonZoomNormal.Name = "ribbonZoomNormal";
            this.ribbonZoomNormal.Radius = 4;
            this.ribbonZoomNormal.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonZoomNormal.Size = new System.Drawing.Size(38, 38);
            this.ribbonZoomNormal.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonZoomNormal.SplitDistance = 0;
            this.ribbonZoomNormal.TabIndex = 2;
            this.ribbonZoomNormal.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonZoomNormal.Title = "";
            this.ribbonZoomNormal.UseVisualStyleBackColor = true;
            this.ribbonZoomNormal.Click += new System.EventHandler(this.toolStripBackgroundZoomNormal_Click);
            // 
            // ribbonZoomOut
            // 
            this.ribbonZoomOut.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.ribbonZoomOut.Checked = false;
            this.ribbonZoomOut.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonZoomOut.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonZoomOut.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                      , ((int)(((byte)(78))))
                        );
            this.ribbonZoomOut.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                        , ((int)(((byte)(118))))
                        );
            this.ribbonZoomOut.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonZoomOut.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonZoomOut.FadingSpeed = 20;
            this.ribbonZoomOut.FlatAppearance.BorderSize = 0;
            this.ribbonZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonZoomOut.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonZoomOut.ForeColor = System.Drawing.Color.Black;
            this.ribbonZoomOut.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonZoomOut.Image = global::BelneTo.Properties.Resources.toolStripBackgroundZoomOut_Image;
            this.ribbonZoomOut.ImageDisabled = global::BelneTo.Properties.Resources.toolStripBackgroundZoomOut_ImageD;
            this.ribbonZoomOut.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonZoomOut.ImageOffset = 3;
            this.ribbonZoomOut.IsPressed = false;
            this.ribbonZoomOut.KeepPress = false;
            this.ribbonZoomOut.Location = new System.Drawing.Point(94, 16);
            this.ribbonZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.ribbonZoomOut.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonZoomOut.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonZoomOut.Name = "ribbonZoomOut";
            this.ribbonZoomOut.Radius = 4;
            this.ribbonZoomOut.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonZoomOut.Size = new System.Drawing.Size(24, 24);
            this.ribbonZoomOut.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonZoomOut.SplitDistance = 0;
            this.ribbonZoomOut.TabIndex = 2;
            this.ribbonZoomOut.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonZoomOut.Title = "";
            this.ribbonZoomOut.UseVisualStyleBackColor = true;
            this.ribbonZoomOut.Click += new System.EventHandler(this.toolStripBackgroundZoomOut_Click);
            // 
            // ribbonZoomIn
            // 
            this.ribbonZoomIn.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.ribbonZoomIn.Checked = false;
            this.ribbonZoomIn.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonZoomIn.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonZoomIn.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                       , ((int)(((byte)(78))))
                        );
            this.ribbonZoomIn.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                       , ((int)(((byte)(118))))
                        );
            this.ribbonZoomIn.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonZoomIn.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonZoomIn.FadingSpeed = 20;
            this.ribbonZoomIn.FlatAppearance.BorderSize = 0;
            this.ribbonZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonZoomIn.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonZoomIn.ForeColor = System.Drawing.Color.Black;
            this.ribbonZoomIn.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonZoomIn.Image = global::BelneTo.Properties.Resources.toolStripBackgroundZoomIn_Image;
            this.ribbonZoomIn.ImageDisabled = global::BelneTo.Properties.Resources.toolStripBackgroundZoomIn_ImageD;
            this.ribbonZoomIn.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonZoomIn.ImageOffset = 3;
            this.ribbonZoomIn.IsPressed = false;
            this.ribbonZoomIn.KeepPress = false;
            this.ribbonZoomIn.Location = new System.Drawing.Point(286, 16);
            this.ribbonZoomIn.Margin = new System.Windows.Forms.Padding(0);
            this.ribbonZoomIn.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonZoomIn.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonZoomIn.Name = "ribbonZoomIn";
            this.ribbonZoomIn.Radius = 4;
            this.ribbonZoomIn.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonZoomIn.Size = new System.Drawing.Size(24, 24);
            this.ribbonZoomIn.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonZoomIn.SplitDistance = 0;
            this.ribbonZoomIn.TabIndex = 2;
            this.ribbonZoomIn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonZoomIn.Title = "";
            this.ribbonZoomIn.UseVisualStyleBackColor = true;
            this.ribbonZoomIn.Click += new System.EventHandler(this.toolStripBackgroundZoomIn_Click);
            // 
            // toolZoomTrack
            // 
            this.toolZoomTrack.BackColor = System.Drawing.Color.Transparent;
            this.toolZoomTrack.Location = new System.Drawing.Point(122, 15);
            this.toolZoomTrack.Margin = new System.Windows.Forms.Padding(0);
            this.toolZoomTrack.MaxValue = 300;
            this.toolZoomTrack.MinValue = 25;
            this.toolZoomTrack.Name = "toolZoomTrack";
            this.toolZoomTrack.SidePosImage = global::BelneTo.Properties.Resources.SidePosImage;
            this.toolZoomTrack.SidePosImageDisabled = global::BelneTo.Properties.Resources.SidePosImageDisabled;
            this.toolZoomTrack.Size = new System.Drawing.Size(160, 20);
            this.toolZoomTrack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.toolZoomTrack.TabIndex = 1;
            this.toolZoomTrack.TabStop = false;
            this.toolZoomTrack.Value = 100;
            // 
            // toolComboZoom
            // 
            this.toolComboZoom.FormattingEnabled = true;
            this.toolComboZoom.Location = new System.Drawing.Point(7, 15);
            this.toolComboZoom.Name = "toolComboZoom";
            this.toolComboZoom.Size = new System.Drawing.Size(80, 21);
            this.toolComboZoom.TabIndex = 0;

            // 
            // ribbonPanelTableEtc
            // 
            ribbonPanelTableEtc.BaseColor = Color.FromArgb(255, 255, 255);
            ribbonPanelTableEtc.BaseColorOn = Color.FromArgb(215, 227, 242);
            ribbonPanelTableEtc.BorderLeftRight = Color.FromArgb(191, 191, 191);
            ribbonPanelTableEtc.BorderTopBottom = Color.FromArgb(189, 215, 238);
            ribbonPanelTableEtc.Caption = "";
            this.ribbonPanelTableEtc.Controls.Add(this.label10);
            this.ribbonPanelTableEtc.Controls.Add(this.ribbonTableRefresh);
            this.ribbonPanelTableEtc.Controls.Add(this.ribbonTableLink);
            ribbonPanelTableEtc.LeftLine = false;
            ribbonPanelTableEtc.Location = new System.Drawing.Point(1015, 24);
            ribbonPanelTableEtc.Name = "ribbonPanelTableEtc";
            ribbonPanelTableEtc.Opacity = 255;
            ribbonPanelTableEtc.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            ribbonPanelTableEtc.RightLine = true;
            ribbonPanelTableEtc.Size = new System.Drawing.Size(152, 90);
            ribbonPanelTableEtc.Speed = 8;
            ribbonPanelTableEtc.SpliterPaddingLeft = 5;
            ribbonPanelTableEtc.SpliterPaddingRight = 5;
            ribbonPanelTableEtc.TabIndex = 16;

            //
            // label10
            // 
            this.label10.AutoSize = false;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(0, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(90, 13);
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label10.TabIndex = 3;
            this.label10.Text = "外部リンク";

            //
            // ribbonTableWindow
            //
            this.ribbonTableWindow.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonTableWindow.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTableWindow.Checked = false;
            this.ribbonTableWindow.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonTableWindow.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonTableWindow.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                       , ((int)(((byte)(78))))
                        );
            this.ribbonTableWindow.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                       , ((int)(((byte)(118))))
                        );
            this.ribbonTableWindow.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonTableWindow.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonTableWindow.FadingSpeed = 20;
            this.ribbonTableWindow.FlatAppearance.BorderSize = 0;
            this.ribbonTableWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonTableWindow.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonTableWindow.ForeColor = System.Drawing.Color.Black;
            this.ribbonTableWindow.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonTableWindow.Image = global::BelneTo.Properties.Resources.toolStripTableDock_Image;
            this.ribbonTableWindow.ImageDisabled = global::BelneTo.Properties.Resources.toolStripTableDock_Image;
            this.ribbonTableWindow.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonTableWindow.ImageOffset = 3;
            this.ribbonTableWindow.IsPressed = false;
            this.ribbonTableWindow.KeepPress = false;
            this.ribbonTableWindow.Location = new System.Drawing.Point(3, 10);
            this.ribbonTableWindow.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonTableWindow.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonTableWindow.Name = "ribbonTableWindow";
            this.ribbonTableWindow.Radius = 4;
            this.ribbonTableWindow.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonTableWindow.Size = new System.Drawing.Size(38, 38);
            this.ribbonTableWindow.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonTableWindow.SplitDistance = 0;
            this.ribbonTableWindow.TabIndex = 2;
            this.ribbonTableWindow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonTableWindow.Title = "";
            this.ribbonTableWindow.UseVisualStyleBackColor = true;

            //
            // ribbonTableRefresh
            //
            this.ribbonTableRefresh.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonTableRefresh.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTableRefresh.Checked = false;
            this.ribbonTableRefresh.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonTableRefresh.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonTableRefresh.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                       , ((int)(((byte)(78))))
                        );
            this.ribbonTableRefresh.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                       , ((int)(((byte)(118))))
                        );
            this.ribbonTableRefresh.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonTableRefresh.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonTableRefresh.FadingSpeed = 20;
            this.ribbonTableRefresh.FlatAppearance.BorderSize = 0;
            this.ribbonTableRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonTableRefresh.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonTableRefresh.ForeColor = System.Drawing.Color.Black;
            this.ribbonTableRefresh.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonTableRefresh.Image = global::BelneTo.Properties.Resources.toolStripTableRefresh;
            this.ribbonTableRefresh.ImageDisabled = global::BelneTo.Properties.Resources.toolStripTableRefresh_D;
            this.ribbonTableRefresh.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonTableRefresh.ImageOffset = 3;
            this.ribbonTableRefresh.IsPressed = false;
            this.ribbonTableRefresh.KeepPress = false;
            this.ribbonTableRefresh.Location = new System.Drawing.Point(46, 10);
            this.ribbonTableRefresh.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonTableRefresh.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonTableRefresh.Name = "ribbonTableRefresh";
            this.ribbonTableRefresh.Radius = 4;
            this.ribbonTableRefresh.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonTableRefresh.Size = new System.Drawing.Size(38, 38);
            this.ribbonTableRefresh.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonTableRefresh.SplitDistance = 0;
            this.ribbonTableRefresh.TabIndex = 2;
            this.ribbonTableRefresh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonTableRefresh.Title = "";
            this.ribbonTableRefresh.UseVisualStyleBackColor = true;
            // 
            // ribbonTableLink
            // 
            this.ribbonTableLink.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonTableLink.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTableLink.Checked = false;
            this.ribbonTableLink.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonTableLink.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonTableLink.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                       , ((int)(((byte)(78))))
                        );
            this.ribbonTableLink.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                       , ((int)(((byte)(118))))
                        );
            this.ribbonTableLink.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonTableLink.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonTableLink.FadingSpeed = 20;
            this.ribbonTableLink.FlatAppearance.BorderSize = 0;
            this.ribbonTableLink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonTableLink.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonTableLink.ForeColor = System.Drawing.Color.Black;
            this.ribbonTableLink.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonTableLink.Image = global::BelneTo.Properties.Resources.toolStripTableLink;
            this.ribbonTableLink.ImageDisabled = global::BelneTo.Properties.Resources.toolStripTableLink_D;
            this.ribbonTableLink.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonTableLink.ImageOffset = 3;
            this.ribbonTableLink.IsPressed = false;
            this.ribbonTableLink.KeepPress = false;
            this.ribbonTableLink.Location = new System.Drawing.Point(6, 10);
            this.ribbonTableLink.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonTableLink.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonTableLink.Name = "ribbonTableLink";
            this.ribbonTableLink.Radius = 4;
            this.ribbonTableLink.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonTableLink.Size = new System.Drawing.Size(38, 38);
            this.ribbonTableLink.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonTableLink.SplitDistance = 0;
            this.ribbonTableLink.TabIndex = 2;
            this.ribbonTableLink.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonTableLink.Title = "";
            this.ribbonTableLink.UseVisualStyleBackColor = true;


            // 
            // ribbonPanelTableZoom
            // 
            ribbonPanelTableZoom.BaseColor = Color.FromArgb(255, 255, 255);
            ribbonPanelTableZoom.BaseColorOn = Color.FromArgb(215, 227, 242);
            ribbonPanelTableZoom.BorderLeftRight = Color.FromArgb(191, 191, 191);
            ribbonPanelTableZoom.BorderTopBottom = Color.FromArgb(189, 215, 238);
            ribbonPanelTableZoom.Caption = "";
            this.ribbonPanelTableZoom.Controls.Add(this.label9);
            this.ribbonPanelTableZoom.Controls.Add(this.ribbonTableZoomOut);
            this.ribbonPanelTableZoom.Controls.Add(this.ribbonTableZoomIn);
            this.ribbonPanelTableZoom.Controls.Add(this.trackTableZoom);
            this.ribbonPanelTableZoom.Controls.Add(this.comboBoxTableZoom);
            ribbonPanelTableZoom.LeftLine = false;
            ribbonPanelTableZoom.Location = new System.Drawing.Point(623, 24);
            ribbonPanelTableZoom.Name = "ribbonPanelTableZoom";
            ribbonPanelTableZoom.Opacity = 255;
            ribbonPanelTableZoom.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            ribbonPanelTableZoom.RightLine = true;
            ribbonPanelTableZoom.Size = new System.Drawing.Size(400, 90);
            ribbonPanelTableZoom.Speed = 8;
            ribbonPanelTableZoom.SpliterPaddingLeft = 5;
            ribbonPanelTableZoom.SpliterPaddingRight = 5;
            ribbonPanelTableZoom.TabIndex = 15;

            // 
            // label9
            // 
            this.label9.AutoSize = false;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(0, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(385, 13);
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label9.TabIndex = 3;
            this.label9.Text = "表示倍率";
            // 
            // ribbonTableZoomAll
            // 
            this.ribbonTableZoomAll.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonTableZoomAll.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTableZoomAll.Checked = false;
            this.ribbonTableZoomAll.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonTableZoomAll.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonTableZoomAll.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                        , ((int)(((byte)(78))))
                        );
            this.ribbonTableZoomAll.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                       , ((int)(((byte)(118))))
                        );
            this.ribbonTableZoomAll.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonTableZoomAll.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonTableZoomAll.FadingSpeed = 20;
            this.ribbonTableZoomAll.FlatAppearance.BorderSize = 0;
            this.ribbonTableZoomAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonTableZoomAll.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonTableZoomAll.ForeColor = System.Drawing.Color.Black;
            this.ribbonTableZoomAll.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonTableZoomAll.Image = global::BelneTo.Properties.Resources.toolStripBackgroundZoomAllImage;
            this.ribbonTableZoomAll.ImageDisabled = global::BelneTo.Properties.Resources.toolStripBackgroundZoomAllImageD;
            this.ribbonTableZoomAll.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonTableZoomAll.ImageOffset = 3;
            this.ribbonTableZoomAll.IsPressed = false;
            this.ribbonTableZoomAll.KeepPress = false;
            this.ribbonTableZoomAll.Location = new System.Drawing.Point(348, 10);
            this.ribbonTableZoomAll.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonTableZoomAll.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonTableZoomAll.Name = "ribbonTableZoomAll";
            this.ribbonTableZoomAll.Radius = 4;
            this.ribbonTableZoomAll.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonTableZoomAll.Size = new System.Drawing.Size(38, 38);
            this.ribbonTableZoomAll.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonTableZoomAll.SplitDistance = 0;
            this.ribbonTableZoomAll.TabIndex = 2;
            this.ribbonTableZoomAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonTableZoomAll.Title = "";
            this.ribbonTableZoomAll.UseVisualStyleBackColor = true;
            // 
            // ribbonTableZoomNormal
            // 
            this.ribbonTableZoomNormal.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonTableZoomNormal.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTableZoomNormal.Checked = false;
            this.ribbonTableZoomNormal.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonTableZoomNormal.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonTableZoomNormal.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                        , ((int)(((byte)(78))))
                        );
            this.ribbonTableZoomNormal.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                        , ((int)(((byte)(118))))
                        );
            this.ribbonTableZoomNormal.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonTableZoomNormal.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonTableZoomNormal.FadingSpeed = 20;
            this.ribbonTableZoomNormal.FlatAppearance.BorderSize = 0;
            this.ribbonTableZoomNormal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonTableZoomNormal.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonTableZoomNormal.ForeColor = System.Drawing.Color.Black;
            this.ribbonTableZoomNormal.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonTableZoomNormal.Image = global::BelneTo.Properties.Resources.toolStripBackgroundZoomNormalImage;
            this.ribbonTableZoomNormal.ImageDisabled = global::BelneTo.Properties.Resources.toolStripBackgroundZoomNormalImageD;
            this.ribbonTableZoomNormal.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonTableZoomNormal.ImageOffset = 3;
            this.ribbonTableZoomNormal.IsPressed = false;
            this.ribbonTableZoomNormal.KeepPress = false;
            this.ribbonTableZoomNormal.Location = new System.Drawing.Point(310, 10);
            this.ribbonTableZoomNormal.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonTableZoomNormal.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonTableZoomNormal.Name = "ribbonTableZoomNormal";
            this.ribbonTableZoomNormal.Radius = 4;
            this.ribbonTableZoomNormal.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonTableZoomNormal.Size = new System.Drawing.Size(38, 38);
            this.ribbonTableZoomNormal.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonTableZoomNormal.SplitDistance = 0;
            this.ribbonTableZoomNormal.TabIndex = 2;
            this.ribbonTableZoomNormal.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonTableZoomNormal.Title = "";
            this.ribbonTableZoomNormal.UseVisualStyleBackColor = true;
            // 
            // ribbonTableZoomOut
            // 
            this.ribbonTableZoomOut.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonTableZoomOut.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTableZoomOut.Checked = false;
            this.ribbonTableZoomOut.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonTableZoomOut.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonTableZoomOut.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                        , ((int)(((byte)(78))))
                        );
            this.ribbonTableZoomOut.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                        , ((int)(((byte)(118))))
                        );
            this.ribbonTableZoomOut.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonTableZoomOut.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonTableZoomOut.FadingSpeed = 20;
            this.ribbonTableZoomOut.FlatAppearance.BorderSize = 0;
            this.ribbonTableZoomOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonTableZoomOut.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonTableZoomOut.ForeColor = System.Drawing.Color.Black;
            this.ribbonTableZoomOut.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonTableZoomOut.Image = global::BelneTo.Properties.Resources.toolStripBackgroundZoomOut_Image;
            this.ribbonTableZoomOut.ImageDisabled = global::BelneTo.Properties.Resources.toolStripBackgroundZoomOut_ImageD;
            this.ribbonTableZoomOut.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonTableZoomOut.ImageOffset = 3;
            this.ribbonTableZoomOut.IsPressed = false;
            this.ribbonTableZoomOut.KeepPress = false;
            this.ribbonTableZoomOut.Location = new System.Drawing.Point(94, 16);
            this.ribbonTableZoomOut.Margin = new System.Windows.Forms.Padding(0);
            this.ribbonTableZoomOut.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonTableZoomOut.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonTableZoomOut.Name = "ribbonTableZoomOut";
            this.ribbonTableZoomOut.Radius = 4;
            this.ribbonTableZoomOut.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonTableZoomOut.Size = new System.Drawing.Size(24, 24);
            this.ribbonTableZoomOut.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonTableZoomOut.SplitDistance = 0;
            this.ribbonTableZoomOut.TabIndex = 2;
            this.ribbonTableZoomOut.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonTableZoomOut.Title = "";
            this.ribbonTableZoomOut.UseVisualStyleBackColor = true;
            // 
            // ribbonTableZoomIn
            // 
            this.ribbonTableZoomIn.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.ribbonTableZoomIn.BackColor = System.Drawing.Color.Transparent;
            this.ribbonTableZoomIn.Checked = false;
            this.ribbonTableZoomIn.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonTableZoomIn.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonTableZoomIn.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                        , ((int)(((byte)(78))))
                        );
            this.ribbonTableZoomIn.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                        , ((int)(((byte)(118))))
                        );
            this.ribbonTableZoomIn.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonTableZoomIn.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonTableZoomIn.FadingSpeed = 20;
            this.ribbonTableZoomIn.FlatAppearance.BorderSize = 0;
            this.ribbonTableZoomIn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonTableZoomIn.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonTableZoomIn.ForeColor = System.Drawing.Color.Black;
            this.ribbonTableZoomIn.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.ribbonTableZoomIn.Image = global::BelneTo.Properties.Resources.toolStripBackgroundZoomIn_Image;
            this.ribbonTableZoomIn.ImageDisabled = global::BelneTo.Properties.Resources.toolStripBackgroundZoomIn_ImageD;
            this.ribbonTableZoomIn.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.TOP;
            this.ribbonTableZoomIn.ImageOffset = 3;
            this.ribbonTableZoomIn.IsPressed = false;
            this.ribbonTableZoomIn.KeepPress = false;
            this.ribbonTableZoomIn.Location = new System.Drawing.Point(206, 16);
            this.ribbonTableZoomIn.Margin = new System.Windows.Forms.Padding(0);
            this.ribbonTableZoomIn.MaxImageSize = new System.Drawing.Point(40, 0);
            this.ribbonTableZoomIn.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonTableZoomIn.Name = "ribbonTableZoomIn";
            this.ribbonTableZoomIn.Radius = 4;
            this.ribbonTableZoomIn.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.NONE;
            this.ribbonTableZoomIn.Size = new System.Drawing.Size(24, 24);
            this.ribbonTableZoomIn.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.ribbonTableZoomIn.SplitDistance = 0;
            this.ribbonTableZoomIn.TabIndex = 2;
            this.ribbonTableZoomIn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ribbonTableZoomIn.Title = "";
            this.ribbonTableZoomIn.UseVisualStyleBackColor = true;
            // 
            // trackTableZoom
            // 
            this.trackTableZoom.BackColor = System.Drawing.Color.Transparent;
            this.trackTableZoom.Location = new System.Drawing.Point(122, 15);
            this.trackTableZoom.Margin = new System.Windows.Forms.Padding(0);
            this.trackTableZoom.MaxValue = 300;
            this.trackTableZoom.MinValue = 25;
            this.trackTableZoom.Name = "trackTableZoom";
            this.trackTableZoom.SidePosImage = global::BelneTo.Properties.Resources.SidePosImage;
            this.trackTableZoom.SidePosImageDisabled = global::BelneTo.Properties.Resources.SidePosImageDisabled;
            this.trackTableZoom.Size = new System.Drawing.Size(80, 20);
            this.trackTableZoom.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.trackTableZoom.TabIndex = 1;
            this.trackTableZoom.TabStop = false;
            this.trackTableZoom.Value = 100;
            // 
            // comboBoxTableZoom
            // 
            this.comboBoxTableZoom.FormattingEnabled = true;
            this.comboBoxTableZoom.Location = new System.Drawing.Point(7, 15);
            this.comboBoxTableZoom.Name = "comboBoxTableZoom";
            this.comboBoxTableZoom.Size = new System.Drawing.Size(80, 21);
            this.comboBoxTableZoom.TabIndex = 0;

            // リボン 背景一覧
            // 
            // ribbonPanelBackAlign
            // 
            ribbonPanelBackAlign.BaseColor = Color.FromArgb(255, 255, 255);
            ribbonPanelBackAlign.BaseColorOn = Color.FromArgb(215, 227, 242);
            ribbonPanelBackAlign.BorderLeftRight = Color.FromArgb(191, 191, 191);
            ribbonPanelBackAlign.BorderTopBottom = Color.FromArgb(189, 215, 238);
            ribbonPanelBackAlign.Caption = "";
            this.ribbonPanelBackAlign.Controls.Add(this.label4);
            this.ribbonPanelBackAlign.Controls.Add(this.ribbonAlign);
            ribbonPanelBackAlign.LeftLine = false;
            ribbonPanelBackAlign.Location = new System.Drawing.Point(488, 24);
            ribbonPanelBackAlign.Name = "ribbonPanelBackAlign";
            ribbonPanelBackAlign.Opacity = 255;
            ribbonPanelBackAlign.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            ribbonPanelBackAlign.RightLine = true;
            ribbonPanelBackAlign.Size = new System.Drawing.Size(60, 90);
            ribbonPanelBackAlign.Speed = 8;
            ribbonPanelBackAlign.SpliterPaddingLeft = 5;
            ribbonPanelBackAlign.SpliterPaddingRight = 5;
            ribbonPanelBackAlign.TabIndex = 12;
            ribbonPanelBackAlign.Visible = false;

            // 
            // label4
            // 
            this.label4.AutoSize = false;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(0, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.TabIndex = 3;
            this.label4.Text = "整例";
            // 
            // ribbonAlign
            // 
            this.ribbonAlign.Arrow = RibbonStyle.RibbonMenuCheckBox.e_arrow.NONE;
            this.ribbonAlign.BackColor = System.Drawing.Color.Transparent;
            this.ribbonAlign.ColorBase = System.Drawing.Color.Transparent;
            this.ribbonAlign.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.ribbonAlign.ColorOn = System.Drawing.Color.FromArgb(255, 214, 78);
            this.ribbonAlign.ColorOnStroke = System.Drawing.Color.FromArgb(196, 177, 118);
            this.ribbonAlign.ColorPress = Color.FromArgb(255, 128, 0);
            this.ribbonAlign.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.ribbonAlign.FadingSpeed = 20;
            this.ribbonAlign.FlatAppearance.BorderSize = 0;
            this.ribbonAlign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ribbonAlign.GroupPos = RibbonStyle.RibbonMenuCheckBox.e_groupPos.NONE;
            this.ribbonAlign.ImageChecked = global::BelneTo.Properties.Resources._3_1;
            this.ribbonAlign.ImageUnchecked = global::BelneTo.Properties.Resources._3_1;
            this.ribbonAlign.ImageDisabled = global::BelneTo.Properties.Resources._3_1_disabled;
            this.ribbonAlign.ImageLocation = RibbonStyle.RibbonMenuCheckBox.e_imagelocation.LEFT;
            this.ribbonAlign.ImageOffset = 0;
            this.ribbonAlign.IsPressed = false;
            this.ribbonAlign.KeepPress = false;
            this.ribbonAlign.Location = new System.Drawing.Point(3, 10);
            this.ribbonAlign.Margin = new System.Windows.Forms.Padding(0);
            this.ribbonAlign.MaxImageSize = new System.Drawing.Point(0, 0);
            this.ribbonAlign.MenuPos = new System.Drawing.Point(0, 0);
            this.ribbonAlign.Name = "ribbonAlign";
            this.ribbonAlign.Radius = 4;
            this.ribbonAlign.ShowBase = RibbonStyle.RibbonMenuCheckBox.e_showbase.NONE;
            this.ribbonAlign.Size = new System.Drawing.Size(38, 38);
            this.ribbonAlign.SplitButton = RibbonStyle.RibbonMenuCheckBox.e_splitbutton.NONE;
            this.ribbonAlign.SplitDistance = 0;
            this.ribbonAlign.TabIndex = 0;
            this.ribbonAlign.Title = "";
            this.ribbonAlign.UseVisualStyleBackColor = true;
            this.ribbonAlign.Click += new System.EventHandler(this.ribbonAlign_Click);

            // 
            // リボン操作 背景2
            // 
            ribbonPanel3.BaseColor = Color.FromArgb(255, 255, 255);
            ribbonPanel3.BaseColorOn = Color.FromArgb(215, 227, 242);
            ribbonPanel3.BorderLeftRight = Color.FromArgb(191, 191, 191);
            ribbonPanel3.BorderTopBottom = Color.FromArgb(189, 215, 238);
            ribbonPanel3.Caption = "";
            this.ribbonPanel3.Controls.Add(this.toolRibbonEditReplace);
            this.ribbonPanel3.Controls.Add(this.toolRibbonEditSearch);
            ribbonPanel3.LeftLine = true;
            ribbonPanel3.Location = new System.Drawing.Point(13, 30);
            ribbonPanel3.Name = "ribbonPanel3";
            ribbonPanel3.Opacity = 255;
            ribbonPanel3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            ribbonPanel3.RightLine = false;
            ribbonPanel3.Size = new System.Drawing.Size(158, 81);
            ribbonPanel3.Speed = 8;
            ribbonPanel3.SpliterPaddingLeft = 5;
            ribbonPanel3.SpliterPaddingRight = 5;
            ribbonPanel3.TabIndex = 10;
            ribbonPanel3.Visible = false;
            // 
            // toolRibbonEditReplace
            // 
            this.toolRibbonEditReplace.Arrow = RibbonStyle.RibbonMenuButton.e_arrow.NONE;
            this.toolRibbonEditReplace.BackColor = System.Drawing.Color.Transparent;
            this.toolRibbonEditReplace.Checked = false;
            this.toolRibbonEditReplace.ColorBase = System.Drawing.Color.Transparent;
            this.toolRibbonEditReplace.ColorBaseStroke = System.Drawing.Color.Transparent;
            this.toolRibbonEditReplace.ColorOn = System.Drawing.Color.FromArgb(((int)(((byte)(255))))
                        , ((int)(((byte)(214))))
                       , ((int)(((byte)(78))))
                        );
            this.toolRibbonEditReplace.ColorOnStroke = System.Drawing.Color.FromArgb(((int)(((byte)(196))))
                        , ((int)(((byte)(177))))
                        , ((int)(((byte)(118))))
                        );
            this.toolRibbonEditReplace.ColorPress = Color.FromArgb(255, 128, 0);
            this.toolRibbonEditReplace.ColorPressStroke = Color.FromArgb(128, 64, 0);
            this.toolRibbonEditReplace.FadingSpeed = 20;
            this.toolRibbonEditReplace.FlatAppearance.BorderSize = 0;
            this.toolRibbonEditReplace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toolRibbonEditReplace.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolRibbonEditReplace.GroupPos = RibbonStyle.RibbonMenuButton.e_groupPos.NONE;
            this.toolRibbonEditReplace.Image = global::BelneTo.Properties.Resources._8_2;
            this.toolRibbonEditReplace.ImageDisabled = global::BelneTo.Properties.Resources._8_2_disabled;
            this.toolRibbonEditReplace.ImageLocation = RibbonStyle.RibbonMenuButton.e_imagelocation.RIGHT;
            this.toolRibbonEditReplace.ImageOffset = 3;
            this.toolRibbonEditReplace.IsPressed = false;
            this.toolRibbonEditReplace.KeepPress = false;
            this.toolRibbonEditReplace.Location = new System.Drawing.Point(283, 9);
            this.toolRibbonEditReplace.MaxImageSize = new System.Drawing.Point(0, 24);
            this.toolRibbonEditReplace.MenuPos = new System.Drawing.Point(0, 0);
            this.toolRibbonEditReplace.Name = "toolRibbonEditReplace";
            this.toolRibbonEditReplace.Radius = 4;
            this.toolRibbonEditReplace.ShowBase = RibbonStyle.RibbonMenuButton.e_showbase.LOWER;
            this.toolRibbonEditReplace.Size = new System.Drawing.Size(58, 30);
            this.toolRibbonEditReplace.SplitButton = RibbonStyle.RibbonMenuButton.e_splitbutton.NONE;
            this.toolRibbonEditReplace.SplitDistance = 0;
            this.toolRibbonEditReplace.TabIndex = 0;
            this.toolRibbonEditReplace.Text = "置換";
            this.toolRibbonEditReplace.Title = "";
            this.toolRibbonEditReplace.UseVisualStyleBackColor = true;
        }
    }
}
