using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo
{
    internal partial class MainFrame
        : Form, IMessageFilter
    {
        /// <summary>
        /// Ink-save slider and spinner both span 0–75 in steps of 5.
        /// </summary>
        private void InitializeComponentPart3()
        {

            // 
            // menuHelp
            // 
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Size = new System.Drawing.Size(68, 20);
            this.menuHelp.Text = "ヘルプ(&H)";
            this.menuHelp.Click += new System.EventHandler(this.menuParentItem_Click);
            
            // 
            // menuHelpSearch
            // 
            this.menuHelpSearch.Name = "menuHelpSearch";
            this.menuHelpSearch.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menuHelpSearch.Size = new System.Drawing.Size(242, 22);
            this.menuHelpSearch.Text = "電子マニュアルを見る(&H)";
            this.menuHelpSearch.ToolTipText = "ヘルプ トピックの一覧を表示します。";
            this.menuHelpSearch.Click += new System.EventHandler(this.menuHelpSearch_Click);
            this.menuHelpSearch.Paint += new PaintEventHandler(this.menuToolTipShow);
            // 
            // menuHelpTutorial
            // 
            this.menuHelpTutorial.Name = "menuHelpTutorial";
            this.menuHelpTutorial.Size = new System.Drawing.Size(242, 22);
            this.menuHelpTutorial.Text = "チュートリアルを開く";
            this.menuHelpTutorial.ToolTipText = "チュートリアルを開きます。";
            this.menuHelpTutorial.Click += new System.EventHandler(this.menuHelpTutorial_Click);
            this.menuHelpTutorial.Paint += new PaintEventHandler(this.menuToolTipShow);
            // 
            // menuHelpPositioningSheet
            // 
            this.menuHelpPositioningSheet.Name = "menuHelpPositioningSheet";
            this.menuHelpPositioningSheet.Size = new System.Drawing.Size(242, 22);
            this.menuHelpPositioningSheet.Text = "位置調整シートの使い方";
            this.menuHelpPositioningSheet.ToolTipText = "位置調整シートの使い方を開きます。";
            this.menuHelpPositioningSheet.Click += new System.EventHandler(this.menuHelpPositioningSheet_Click);
            this.menuHelpPositioningSheet.Paint += new PaintEventHandler(this.menuToolTipShow);
            // 
            // menuHelpTableFunctionOpen
            // 
            this.menuHelpTableFunctionOpen.Name = "menuHelpTableFunctionOpen";
            this.menuHelpTableFunctionOpen.Size = new System.Drawing.Size(242, 22);
            this.menuHelpTableFunctionOpen.Text = "表データ関数リファレンスを開く";
            this.menuHelpTableFunctionOpen.ToolTipText = "表データの関数リファレンスを開きます。（要インターネット接続）";
            this.menuHelpTableFunctionOpen.Click += new System.EventHandler(this.menuHelpTableFunctionOpen_Click);
            this.menuHelpTableFunctionOpen.Paint += new PaintEventHandler(this.menuToolTipShow);
            // 
            // menuHelpRegister
            // 
            this.menuHelpRegister.Name = "menuHelpRegister";
            this.menuHelpRegister.Size = new System.Drawing.Size(242, 22);
            this.menuHelpRegister.Text = "オンラインユーザー登録";
            this.menuHelpRegister.ToolTipText = "インターネットを使用してオンラインでユーザー登録を行います。";
            this.menuHelpRegister.Click += new System.EventHandler(this.menuHelpRegister_Click);
            this.menuHelpRegister.Paint += new PaintEventHandler(this.menuToolTipShow);
            // 
            // menuHelpUninstallLicense
            // 
            this.menuHelpUninstallLicense.Name = "menuHelpUninstallLicense";
            this.menuHelpUninstallLicense.Size = new System.Drawing.Size(242, 22);
            this.menuHelpUninstallLicense.Text = "ライセンス認証の解除";
            this.menuHelpUninstallLicense.ToolTipText = "ライセンス認証の解除";
            this.menuHelpUninstallLicense.Click += new System.EventHandler(this.menuHelpUninstallLicense_Click);
            this.menuHelpUninstallLicense.Paint += new PaintEventHandler(this.menuToolTipShow);
            // 
            // menuHelpUpdate
            // 
            this.menuHelpUpdate.Name = "menuHelpUpdate";
            this.menuHelpUpdate.Size = new System.Drawing.Size(242, 22);
            this.menuHelpUpdate.Text = "アップデートの確認";
            this.menuHelpUpdate.ToolTipText = "インターネットを使用してアップデートファイルの確認を行います。";
            this.menuHelpUpdate.Click += new System.EventHandler(this.menuHelpUpdate_Click);
            this.menuHelpUpdate.Paint += new PaintEventHandler(this.menuToolTipShow);
            // 
            // menuHelpUpdateShow
            // 
            this.menuHelpUpdateShow.Name = "menuHelpUpdateShow";
            this.menuHelpUpdateShow.Size = new System.Drawing.Size(242, 22);
            this.menuHelpUpdateShow.Text = "自動アップデート確認を使用する";
            this.menuHelpUpdateShow.ToolTipText = "自動アップデート確認を使用する。";
            this.menuHelpUpdateShow.Click += new System.EventHandler(this.menuHelpUpdateShow_Click);
            this.menuHelpUpdateShow.Paint += new PaintEventHandler(this.menuToolTipShow);
            // 
            // menuHelpAbout
            // 
            this.menuHelpAbout.Name = "menuHelpAbout";
            this.menuHelpAbout.Size = new System.Drawing.Size(242, 22);
            this.menuHelpAbout.Text = "バージョン情報(&A)...";
            this.menuHelpAbout.ToolTipText = "ソフトウェアのバージョン、および、著作権情報を表示します。";
            this.menuHelpAbout.Click += new System.EventHandler(this.menuHelpAbout_Click);
            this.menuHelpAbout.Paint += new PaintEventHandler(this.menuToolTipShow);

            // 
            // menuHelpTutorialMovie
            // 
            this.menuHelpTutorialMovie.Name = "menuHelpTutorialMovie";
            this.menuHelpTutorialMovie.Size = new System.Drawing.Size(205, 22);
            this.menuHelpTutorialMovie.Text = "操作説明の動画";
            this.menuHelpTutorialMovie.ToolTipText = "操作説明の動画を表示します。";
            this.menuHelpTutorialMovie.Click += new System.EventHandler(this.menuHelpTutorialMovie_Click);
            this.menuHelpTutorialMovie.Paint += new PaintEventHandler(this.menuToolTipShow);

            // 
            // toolStripSeparator49
            // 
            this.toolStripSeparator49.Name = "toolStripSeparator49";
            this.toolStripSeparator49.Size = new System.Drawing.Size(266, 6);
            // 
            // menuStripTitlebarProperty
            // 
            this.menuStripTitlebarProperty.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.menuStripTitlebarProperty.Name = "menuStripTitlebarProperty";
            this.menuStripTitlebarProperty.Size = new System.Drawing.Size(67, 24);
            this.menuStripTitlebarProperty.Text = "属性設定";
            this.menuStripTitlebarProperty.Click += new System.EventHandler(this.menuStripTitlebarProperty_Click);

            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.splitContainerView);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(1268, 620);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 80);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(1268, 645);
            this.toolStripContainer.TabIndex = 3;
            this.toolStripContainer.Text = "Main Container";
            this.toolStripContainer.TopToolStripPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;

            // 
            // splitContainerView
            //
            // 
            this.splitContainerView.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitContainerView.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainerView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerView.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerView.IsSplitterFixed = true;
            this.splitContainerView.Location = new System.Drawing.Point(0, 0);
            this.splitContainerView.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerView.Name = "splitContainerView";
            // 
            // splitContainerView.Panel1
            // 
            this.splitContainerView.Panel1.BackColor = System.Drawing.Color.FromArgb(42, 134, 221);
            this.splitContainerView.Panel1.Controls.Add(this.m_prpPanelBar);
            this.splitContainerView.Panel1.Controls.Add(this.panelLeftPrint);
            this.splitContainerView.Panel1.Controls.Add(this.panelLeftBack);
            this.splitContainerView.Panel1.Controls.Add(this.panel1);

            this.splitContainerView.Panel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainerView.Panel1.SizeChanged += new EventHandler(ResizeSplitContainer);
            this.splitContainerView.Panel1MinSize = 0;
            // 
            // splitContainerView.Panel2
            // 
            this.splitContainerView.Panel2.Controls.Add(this.panelPreview);
            this.splitContainerView.Panel2.Controls.Add(this.tabControl);
            this.splitContainerView.Panel2.Controls.Add(this.horzSpliterAll);
            this.splitContainerView.Panel2.Cursor = System.Windows.Forms.Cursors.Default;
            this.splitContainerView.Size = new System.Drawing.Size(1268, 620);
            this.splitContainerView.SplitterDistance = 414;
            this.splitContainerView.SplitterWidth = 1;
            this.splitContainerView.TabIndex = 0;
            this.splitContainerView.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainerView_Paint);

            // 
            // m_prpPanelBar
            // 
            this.m_prpPanelBar.BackColor = System.Drawing.SystemColors.Control;
            this.m_prpPanelBar.Border = 0;
            // 各項目にオブジェクトの設定等を登録していく
            this.m_prpPanelBar.Controls.Add(this.m_prpFixSubCollapsePanel);
            this.m_prpPanelBar.Controls.Add(this.m_prpObjListCollapsePanel);
            this.m_prpPanelBar.Controls.Add(this.m_prpPanelCollapsePanel);
            this.m_prpPanelBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_prpPanelBar.Location = new System.Drawing.Point(0, 54);
            this.m_prpPanelBar.Margin = new System.Windows.Forms.Padding(0);
            this.m_prpPanelBar.Name = "m_prpPanelBar";
            this.m_prpPanelBar.Size = new System.Drawing.Size(414, 622);
            this.m_prpPanelBar.Spacing = 0;
            this.m_prpPanelBar.TabIndex = 1;

            // 
            // m_prpFixSubCollapsePanel
            //
            this.m_prpFixSubCollapsePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_prpFixSubCollapsePanel.BackColor = System.Drawing.Color.FromArgb(
                        ((int)(((byte)(8)))), ((int)(((byte)(194)))), ((int)(((byte)(140)))));
            this.m_prpFixSubCollapsePanel.EndColour = System.Drawing.Color.FromArgb(
                        ((int)(((byte)(8)))), ((int)(((byte)(194)))), ((int)(((byte)(140))))); // 右側の色
            this.m_prpFixSubCollapsePanel.Image = null;
            this.m_prpFixSubCollapsePanel.Location = new System.Drawing.Point(0, 286);
            this.m_prpFixSubCollapsePanel.MinimumSize = new System.Drawing.Size(200, 32);
            this.m_prpFixSubCollapsePanel.Name = "m_prpFixSubCollapsePanel";
            this.m_prpFixSubCollapsePanel.Size = new System.Drawing.Size(414, 312);
            this.m_prpFixSubCollapsePanel.PanelState = Extension.ItiCollapsePanel.PanelState.Max;
            this.m_prpFixSubCollapsePanel.StartColour = System.Drawing.Color.FromArgb(
                        ((int)(((byte)(8)))), ((int)(((byte)(194)))), ((int)(((byte)(140))))); // 左側の色
            this.m_prpFixSubCollapsePanel.TabIndex = 3;
            this.m_prpFixSubCollapsePanel.TitleFont = new System.Drawing.Font("Meiryo UI", 13F, System.Drawing.FontStyle.Bold);
            this.m_prpFixSubCollapsePanel.TitleFontColour = System.Drawing.Color.White;
            this.m_prpFixSubCollapsePanel.TitleText = "オブジェクトの情報";
            this.m_prpFixSubCollapsePanel.Visible = false;
            this.m_prpFixSubCollapsePanel.PanelClickShowDialogBtn +=
                    new Extension.ItiCollapsePanel.PanelClickShowDialogButton(chkUndockFixSub_Click);

            // 
            // m_prpObjListCollapsePanel
            //
            this.m_prpObjListCollapsePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_prpObjListCollapsePanel.BackColor = System.Drawing.Color.FromArgb(
                        ((int)(((byte)(239)))), ((int)(((byte)(88)))), ((int)(((byte)(105)))));
            this.m_prpObjListCollapsePanel.EndColour = System.Drawing.Color.FromArgb(
                        ((int)(((byte)(239)))), ((int)(((byte)(88)))), ((int)(((byte)(105))))); // 右側の色
            this.m_prpObjListCollapsePanel.Image = null;
            this.m_prpObjListCollapsePanel.Location = new System.Drawing.Point(0, 590);
            this.m_prpObjListCollapsePanel.MinimumSize = new System.Drawing.Size(200, 32);
            this.m_prpObjListCollapsePanel.Name = "m_prpObjListCollapsePanel";
            this.m_prpObjListCollapsePanel.Size = new System.Drawing.Size(414, 262);
            this.m_prpObjListCollapsePanel.PanelState = Extension.ItiCollapsePanel.PanelState.Min;
            this.m_prpObjListCollapsePanel.StartColour = System.Drawing.Color.FromArgb(
                        ((int)(((byte)(239)))), ((int)(((byte)(88)))), ((int)(((byte)(105))))); // 左側の色
            this.m_prpObjListCollapsePanel.TabIndex = 2;
            this.m_prpObjListCollapsePanel.TitleFont = new System.Drawing.Font("Meiryo UI", 13F, System.Drawing.FontStyle.Bold);
            this.m_prpObjListCollapsePanel.TitleFontColour = System.Drawing.Color.White;
            this.m_prpObjListCollapsePanel.TitleText = "オブジェクトのリスト";
            this.m_prpObjListCollapsePanel.Visible = false;
            this.m_prpObjListCollapsePanel.PanelStateChanged +=
                    new BelneTo.Extension.ItiCollapsePanel.PanelStateChangedEventHandler(this.m_prpObjListCollapsePanel_PanelStateChanged);
            this.m_prpObjListCollapsePanel.PanelClickShowDialogBtn +=
                    new Extension.ItiCollapsePanel.PanelClickShowDialogButton(chkUndockObjList_Click);

            // 
            // m_prpPanelCollapsePanel
            //
            this.m_prpPanelCollapsePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_prpPanelCollapsePanel.BackColor = System.Drawing.Color.FromArgb(
                       ((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.m_prpPanelCollapsePanel.EndColour = System.Drawing.Color.FromArgb(
                        ((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221))))); // 右側の色
            this.m_prpPanelCollapsePanel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular,
                        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_prpPanelCollapsePanel.Image = null;
            this.m_prpPanelCollapsePanel.Location = new System.Drawing.Point(0, 0);
            this.m_prpPanelCollapsePanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_prpPanelCollapsePanel.MinimumSize = new System.Drawing.Size(200, 32);
            this.m_prpPanelCollapsePanel.Name = "m_prpPanelCollapsePanel";
            this.m_prpPanelCollapsePanel.Size = new System.Drawing.Size(414, 430);
            this.m_prpPanelCollapsePanel.PanelState = Extension.ItiCollapsePanel.PanelState.Max;
            this.m_prpPanelCollapsePanel.StartColour = System.Drawing.Color.FromArgb(
                        ((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221))))); // 左側の色
            this.m_prpPanelCollapsePanel.TabIndex = 0;
            this.m_prpPanelCollapsePanel.TitleFont = new System.Drawing.Font("Meiryo UI", 13F, System.Drawing.FontStyle.Bold);
            this.m_prpPanelCollapsePanel.TitleFontColour = System.Drawing.Color.FromArgb(255, 216, 0);
            this.m_prpPanelCollapsePanel.TitleText = "オブジェクトの設定";
            this.m_prpPanelCollapsePanel.Visible = false;
            this.m_prpPanelCollapsePanel.PanelClickShowDialogBtn +=
                    new BelneTo.Extension.ItiCollapsePanel.PanelClickShowDialogButton(this.chkUndockProperty_Click);

            // 
            // panelLeftPrint
            // 
            this.panelLeftPrint.Controls.Add(this.panel2);
            this.panelLeftPrint.Controls.Add(this.label25);
            this.panelLeftPrint.Controls.Add(this.label24);
            this.panelLeftPrint.Controls.Add(this.label23);
            this.panelLeftPrint.Controls.Add(this.label13);
            this.panelLeftPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftPrint.Location = new System.Drawing.Point(0, 54);
            this.panelLeftPrint.Name = "panelLeftPrint";
            this.panelLeftPrint.Size = new System.Drawing.Size(414, 622);
            this.panelLeftPrint.TabIndex = 5;

            // 
            // panel11
            // 
            this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel11.BackColor = System.Drawing.Color.White;
            this.panel11.Controls.Add(this.panel19);
            this.panel11.Controls.Add(this.panel15);
            this.panel11.Controls.Add(this.panel14);
            this.panel11.Controls.Add(this.panelResize);
            this.panel11.Controls.Add(this.panelPapersize);
            this.panel11.Controls.Add(this.panelCheckInkSave);
            this.panel11.Controls.Add(this.panelTrackInkSave);
            this.panel11.Controls.Add(this.panelSpinInkSave);
            this.panel11.Controls.Add(this.panel13);
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Controls.Add(this.label18);
            this.panel11.Controls.Add(this.label17);
            this.panel11.Controls.Add(this.label19);
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(388, 682);
            this.panel11.TabIndex = 4;

            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel15.Controls.Add(this.lblPrintOffset);
            this.panel15.Controls.Add(this.lblPrintSet);
            this.panel15.Controls.Add(this.lblPrintBtn);
            this.panel15.Location = new System.Drawing.Point(18, 237);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(339, 102);
            this.panel15.MouseDown += new MouseEventHandler(this.panelSpinInkSave_MouseDown);
            this.panel15.TabIndex = 8;

            // 
            // lblPrintOffset
            // 
            this.lblPrintOffset.BackColor = System.Drawing.Color.Transparent;
            this.lblPrintOffset.Checkable = false;
            this.lblPrintOffset.Checked = false;
            this.lblPrintOffset.Image = global::BelneTo.Properties.Resources.printoffset1;
            this.lblPrintOffset.ImageDisabled = null;
            this.lblPrintOffset.ImageDownChecked = null;
            this.lblPrintOffset.ImageHoverChecked = null;
            this.lblPrintOffset.ImageNormal = global::BelneTo.Properties.Resources.printoffset1;
            this.lblPrintOffset.ImageNormalChecked = null;
            this.lblPrintOffset.Location = new System.Drawing.Point(232, 9);
            this.lblPrintOffset.Name = "lblPrintOffset";
            this.lblPrintOffset.Selectable = false;
            this.lblPrintOffset.Selected = false;
            this.lblPrintOffset.Size = new System.Drawing.Size(84, 84);
            this.lblPrintOffset.TabIndex = 2;
            this.lblPrintOffset.Click += new System.EventHandler(this.lblPrintOffset_Click);
            this.lblPrintOffset.MouseEnter += new System.EventHandler(this.lblPrintOffset_MouseHover);
            this.lblPrintOffset.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrintOffset_MouseDown);
            this.lblPrintOffset.MouseLeave += new System.EventHandler(this.lblPrintOffset_MouseLeave);
            this.lblPrintOffset.MouseHover += new System.EventHandler(this.lblPrintOffset_MouseHover);
            // 
            // lblPrintSet
            // 
            this.lblPrintSet.BackColor = System.Drawing.Color.Transparent;
            this.lblPrintSet.Checkable = false;
            this.lblPrintSet.Checked = false;
            this.lblPrintSet.Image = global::BelneTo.Properties.Resources.printsetting1;
            this.lblPrintSet.ImageDisabled = null;
            this.lblPrintSet.ImageDownChecked = null;
            this.lblPrintSet.ImageHoverChecked = null;
            this.lblPrintSet.ImageNormal = global::BelneTo.Properties.Resources.printsetting1;
            this.lblPrintSet.ImageNormalChecked = null;
            this.lblPrintSet.Location = new System.Drawing.Point(126, 9);
            this.lblPrintSet.Name = "lblPrintSet";
            this.lblPrintSet.Selectable = false;
            this.lblPrintSet.Selected = false;
            this.lblPrintSet.Size = new System.Drawing.Size(84, 84);
            this.lblPrintSet.TabIndex = 1;
            this.lblPrintSet.Click += new System.EventHandler(this.lblPrintSet_Click);
            this.lblPrintSet.MouseEnter += new System.EventHandler(this.lblPrintSet_MouseHover);
            this.lblPrintSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrintSet_MouseDown);
            this.lblPrintSet.MouseLeave += new System.EventHandler(this.lblPrintSet_MouseLeave);
            this.lblPrintSet.MouseHover += new System.EventHandler(this.lblPrintSet_MouseHover);
            // 
            // lblPrintBtn
            // 
            this.lblPrintBtn.BackColor = System.Drawing.Color.Transparent;
            this.lblPrintBtn.Checkable = false;
            this.lblPrintBtn.Checked = false;
            this.lblPrintBtn.Image = global::BelneTo.Properties.Resources.print1;
            this.lblPrintBtn.ImageDisabled = null;
            this.lblPrintBtn.ImageDownChecked = null;
            this.lblPrintBtn.ImageHoverChecked = null;
            this.lblPrintBtn.ImageNormal = global::BelneTo.Properties.Resources.print1;
            this.lblPrintBtn.ImageNormalChecked = null;
            this.lblPrintBtn.Location = new System.Drawing.Point(22, 9);
            this.lblPrintBtn.Name = "lblPrintBtn";
            this.lblPrintBtn.Selectable = false;
            this.lblPrintBtn.Selected = false;
            this.lblPrintBtn.Size = new System.Drawing.Size(84, 84);
            this.lblPrintBtn.TabIndex = 0;
            this.lblPrintBtn.Click += new System.EventHandler(this.lblPrintBtn_Click);
            this.lblPrintBtn.MouseEnter += new System.EventHandler(this.lblPrintBtn_MouseHover);
            this.lblPrintBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrintBtn_MouseDown);
            this.lblPrintBtn.MouseLeave += new System.EventHandler(this.lblPrintBtn_MouseLeave);
            this.lblPrintBtn.MouseHover += new System.EventHandler(this.lblPrintBtn_MouseHover);

            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel14.Controls.Add(this.lblCheckPrintBack);
            this.panel14.Location = new System.Drawing.Point(182, 56);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(175, 31);
            this.panel14.TabIndex = 7;
            // 
            // lblCheckPrintBack
            // 
            this.lblCheckPrintBack.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckPrintBack.Checkable = true;
            this.lblCheckPrintBack.Checked = false;
            this.lblCheckPrintBack.Image = global::BelneTo.Properties.Resources.check1;
            this.lblCheckPrintBack.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.lblCheckPrintBack.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.lblCheckPrintBack.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.lblCheckPrintBack.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.lblCheckPrintBack.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.lblCheckPrintBack.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.lblCheckPrintBack.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.lblCheckPrintBack.Location = new System.Drawing.Point(85, 2);
            this.lblCheckPrintBack.Name = "lblCheckPrintBack";
            this.lblCheckPrintBack.Selectable = false;
            this.lblCheckPrintBack.Selected = false;
            this.lblCheckPrintBack.Size = new System.Drawing.Size(68, 25);
            this.lblCheckPrintBack.TabIndex = 6;
            this.lblCheckPrintBack.selectionChanged += new System.EventHandler(this.menuFilePrintWithBackground_Click);
            // 
            // panelResize
            // 
            this.panelResize.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panelResize.Controls.Add(this.lblCheckResize);
            this.panelResize.Location = new System.Drawing.Point(202, 86);
            this.panelResize.Name = "panelResize";
            this.panelResize.Size = new System.Drawing.Size(155, 31);
            this.panelResize.TabIndex = 100;
            // 
            // lblCheckResize
            // 
            this.lblCheckResize.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckResize.Checkable = true;
            this.lblCheckResize.Checked = false;
            this.lblCheckResize.Image = global::BelneTo.Properties.Resources.check1;
            this.lblCheckResize.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.lblCheckResize.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.lblCheckResize.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.lblCheckResize.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.lblCheckResize.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.lblCheckResize.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.lblCheckResize.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.lblCheckResize.Location = new System.Drawing.Point(65, 2);
            this.lblCheckResize.Name = "lblCheckResize";
            this.lblCheckResize.Selectable = false;
            this.lblCheckResize.Selected = false;
            this.lblCheckResize.Size = new System.Drawing.Size(68, 25);
            this.lblCheckResize.TabIndex = 101;
            this.lblCheckResize.selectionChanged += new System.EventHandler(this.lblCheckResize_Click);
            // 
            // panelPapersize
            // 
            this.panelPapersize.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panelPapersize.Controls.Add(lblPaperSize);
            this.panelPapersize.Controls.Add(cmbPrintSize);
            this.panelPapersize.Location = new System.Drawing.Point(145, 118);
            this.panelPapersize.Name = "panelResize";
            this.panelPapersize.Size = new System.Drawing.Size(210, 60);
            this.panelPapersize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSpinInkSave_MouseDown);
            this.panelPapersize.TabIndex = 102;
            
            lblPaperSize.AutoSize = false;
            lblPaperSize.Font = new Font("Meiryo UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblPaperSize.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            lblPaperSize.ForeColor = System.Drawing.Color.Black;
            lblPaperSize.Location = new System.Drawing.Point(2, 2);
            lblPaperSize.Name = "labelTitle";
            lblPaperSize.Size = new System.Drawing.Size(188, 24);
            lblPaperSize.TabIndex = 103;
            lblPaperSize.Text = "A4";
            lblPaperSize.TextAlign = ContentAlignment.MiddleLeft;
            lblPaperSize.MouseDown += new MouseEventHandler(this.panelSpinInkSave_MouseDown);

            cmbPrintSize.FormattingEnabled = true;
            cmbPrintSize.Location = new System.Drawing.Point(2, 32);
            cmbPrintSize.Name = "cmbPrintSize";
            cmbPrintSize.Size = new System.Drawing.Size(188, 24);
            cmbPrintSize.TabIndex = 104;
            cmbPrintSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPrintSize.SelectedIndexChanged += new System.EventHandler(this.cmbPrintSize_SelectedIndexChanged);

            //
            // panelCheckInkSave
            //
            this.panelCheckInkSave.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panelCheckInkSave.Controls.Add(this.lblCheckInkSave);
            this.panelCheckInkSave.Location = new System.Drawing.Point(202, 341);
            this.panelCheckInkSave.Name = "panelCheckInkSave";
            this.panelCheckInkSave.Size = new System.Drawing.Size(160, 31);
            this.panelCheckInkSave.MouseDown += new MouseEventHandler(this.panelSpinInkSave_MouseDown);
            this.panelCheckInkSave.TabIndex = 110;
            
            // 
            // lblCheckInkSave
            // 
            this.lblCheckInkSave.BackColor = System.Drawing.Color.Transparent;
            this.lblCheckInkSave.Checkable = true;
            this.lblCheckInkSave.Checked = false;
            this.lblCheckInkSave.Image = global::BelneTo.Properties.Resources.check1;
            this.lblCheckInkSave.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.lblCheckInkSave.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.lblCheckInkSave.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.lblCheckInkSave.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.lblCheckInkSave.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.lblCheckInkSave.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.lblCheckInkSave.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.lblCheckInkSave.Location = new System.Drawing.Point(65, 2);
            this.lblCheckInkSave.Name = "lblCheckInkSave";
            this.lblCheckInkSave.Selectable = false;
            this.lblCheckInkSave.Selected = false;
            this.lblCheckInkSave.Size = new System.Drawing.Size(68, 25);
            this.lblCheckInkSave.TabIndex = 111;
            this.lblCheckInkSave.selectionChanged += new System.EventHandler(this.lblCheckInkSave_Click);
            //
            // panelTrackInkSave
            //
            this.panelTrackInkSave.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panelTrackInkSave.Controls.Add(this.trackInkSave);
            this.panelTrackInkSave.Location = new System.Drawing.Point(91, 367);
            this.panelTrackInkSave.Name = "panelTrackInkSave";
            this.panelTrackInkSave.Size = new System.Drawing.Size(118, 42);
            this.panelTrackInkSave.MouseDown += new MouseEventHandler(this.panelSpinInkSave_MouseDown);
            this.panelTrackInkSave.TabIndex = 113;

            this.trackInkSave.AutoSize = false;
            this.trackInkSave.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.trackInkSave.LargeChange = 5;
            this.trackInkSave.SmallChange = 5;
            this.trackInkSave.Location = new System.Drawing.Point(1, 1);
            this.trackInkSave.Minimum = 0;
            this.trackInkSave.Maximum = 75;
            this.trackInkSave.TickFrequency = 5;
            this.trackInkSave.Name = "trackInkSave";
            this.trackInkSave.Size = new System.Drawing.Size(116, 40);
            this.trackInkSave.TabStop = false;
            this.trackInkSave.TabIndex = 114;
            this.trackInkSave.TickStyle = TickStyle.Both;
            this.trackInkSave.ValueChanged += new System.EventHandler(this.trackInkSave_ValueChanged);
            this.trackInkSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackInkSave_MouseDown);
            this.trackInkSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackInkSave_MouseUp);
            this.trackInkSave.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trackInkSave_MouseMove);

            //
            // panelSpinInkSave
            //
            this.panelSpinInkSave.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panelSpinInkSave.Controls.Add(this.spinInkSave);
            this.panelSpinInkSave.Location = new System.Drawing.Point(262, 376);
            this.panelSpinInkSave.Name = "panelSpinInkSave";
            this.panelSpinInkSave.Size = new System.Drawing.Size(100, 27);
            this.panelSpinInkSave.TabIndex = 115;
            this.panelSpinInkSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSpinInkSave_MouseDown);

            this.spinInkSave.DecimalPlaces = 0;
            this.spinInkSave.Increment = new decimal(new int[] {5,0,0,0});
            this.spinInkSave.Location = new System.Drawing.Point(2, 2);
            this.spinInkSave.Maximum = new decimal(new int[] {75,0,0,0});
            this.spinInkSave.Minimum = new decimal(new int[] {0,0,0,0});
            this.spinInkSave.Name = "spinInkSave";
            this.spinInkSave.Size = new System.Drawing.Size(60, 22);
            this.spinInkSave.TabIndex = 116;
            this.spinInkSave.Text = "0";
            this.spinInkSave.UnitString = "%";
            this.spinInkSave.Value = new decimal(new int[] {0,0,0,0});
            this.spinInkSave.ValueChanged += new System.EventHandler(this.spinInkSave_ValueChanged);

            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel13.Controls.Add(this.lblPrintImage);
            this.panel13.Location = new System.Drawing.Point(20, 565);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(342, 49);
            this.panel13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSpinInkSave_MouseDown);
            this.panel13.TabIndex = 4;
            // 
            // lblPrintImage
            // 
            this.lblPrintImage.BackColor = System.Drawing.Color.Transparent;
            this.lblPrintImage.Checkable = false;
            this.lblPrintImage.Checked = false;
            this.lblPrintImage.Image = global::BelneTo.Properties.Resources.printimage1;
            this.lblPrintImage.ImageDisabled = null;
            this.lblPrintImage.ImageDownChecked = null;
            this.lblPrintImage.ImageHoverChecked = null;
            this.lblPrintImage.ImageNormal = global::BelneTo.Properties.Resources.printimage1;
            this.lblPrintImage.ImageNormalChecked = null;
            this.lblPrintImage.Location = new System.Drawing.Point(30, 2);
            this.lblPrintImage.Name = "lblPrintImage";
            this.lblPrintImage.Selectable = false;
            this.lblPrintImage.Selected = false;
            this.lblPrintImage.Size = new System.Drawing.Size(276, 43);
            this.lblPrintImage.TabIndex = 1;
            this.lblPrintImage.Click += new System.EventHandler(this.lblPrintImage_Click);
            this.lblPrintImage.MouseEnter += new System.EventHandler(this.lblPrintImage_MouseHover);
            this.lblPrintImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrintImage_MouseDown);
            this.lblPrintImage.MouseLeave += new System.EventHandler(this.lblPrintImage_MouseLeave);
            this.lblPrintImage.MouseHover += new System.EventHandler(this.lblPrintImage_MouseHover);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel12.Controls.Add(this.lblPrintPDF);
            this.panel12.Location = new System.Drawing.Point(20, 477);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(342, 49);
            this.panel12.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelSpinInkSave_MouseDown);
            this.panel12.TabIndex = 3;
            // 
            // lblPrintPDF
            // 
            this.lblPrintPDF.BackColor = System.Drawing.Color.Transparent;
            this.lblPrintPDF.Checkable = false;
            this.lblPrintPDF.Checked = false;
            this.lblPrintPDF.Image = global::BelneTo.Properties.Resources.printpdf1;
            this.lblPrintPDF.ImageDisabled = null;
            this.lblPrintPDF.ImageDownChecked = null;
            this.lblPrintPDF.ImageHoverChecked = null;
            this.lblPrintPDF.ImageNormal = global::BelneTo.Properties.Resources.printpdf1;
            this.lblPrintPDF.ImageNormalChecked = null;
            this.lblPrintPDF.Location = new System.Drawing.Point(30, 2);
            this.lblPrintPDF.Name = "lblPrintPDF";
            this.lblPrintPDF.Selectable = false;
            this.lblPrintPDF.Selected = false;
            this.lblPrintPDF.Size = new System.Drawing.Size(276, 43);
            this.lblPrintPDF.TabIndex = 1;
            this.lblPrintPDF.Click += new System.EventHandler(this.lblPrintPDF_Click);
            this.lblPrintPDF.MouseEnter += new System.EventHandler(this.lblPrintPDF_MouseHover);
            this.lblPrintPDF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrintPDF_MouseDown);
            this.lblPrintPDF.MouseLeave += new System.EventHandler(this.lblPrintPDF_MouseLeave);
            this.lblPrintPDF.MouseHover += new System.EventHandler(this.lblPrintPDF_MouseHover);
            // 
            // label18
            //
            this.label18.Image = global::BelneTo.Properties.Resources._03_Base_03_353x242;
            this.label18.Location = new System.Drawing.Point(11, 430);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(353, 242);
            this.label18.MouseDown += new MouseEventHandler(this.panelSpinInkSave_MouseDown);
            this.label18.TabIndex = 2;
            // 
            // label17
            //
            this.label17.Image = global::BelneTo.Properties.Resources._03_Base_02_353x220;
            this.label17.Location = new System.Drawing.Point(11, 197);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(353, 220);
            this.label17.MouseDown += new MouseEventHandler(this.panelSpinInkSave_MouseDown);
            this.label17.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.Image = global::BelneTo.Properties.Resources._03_Base_01_353x170;
            this.label19.Location = new System.Drawing.Point(11, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(353, 170);
            this.label19.MouseDown += new MouseEventHandler(this.panelSpinInkSave_MouseDown);
            this.label19.TabIndex = 0;

            // 
            // panel19
            //
            this.panel19.BackColor = System.Drawing.Color.FromArgb(255, 0, 137, 216);
            this.panel19.Controls.Add(this.lblPrint_PrintGuide);
            this.panel19.Location = new System.Drawing.Point(167, 202);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(194, 30);
            this.panel19.TabIndex = 8;
            // 
            // lblPrint_PrintGuide
            // 
            this.lblPrint_PrintGuide.BackColor = System.Drawing.Color.FromArgb(255, 0, 137, 216);
            this.lblPrint_PrintGuide.Checkable = false;
            this.lblPrint_PrintGuide.Checked = false;
            this.lblPrint_PrintGuide.Image = global::BelneTo.Properties.Resources._01_BG_btn_01;
            this.lblPrint_PrintGuide.ImageDisabled = null;
            this.lblPrint_PrintGuide.ImageDownChecked = null;
            this.lblPrint_PrintGuide.ImageHoverChecked = null;
            this.lblPrint_PrintGuide.ImageNormal = global::BelneTo.Properties.Resources._01_BG_btn_01;
            this.lblPrint_PrintGuide.ImageNormalChecked = null;
            this.lblPrint_PrintGuide.Location = new System.Drawing.Point(1, 1);
            this.lblPrint_PrintGuide.Name = "lblPrintGuide";
            this.lblPrint_PrintGuide.Selectable = false;
            this.lblPrint_PrintGuide.Selected = false;
            this.lblPrint_PrintGuide.Size = new System.Drawing.Size(192, 28);
            this.lblPrint_PrintGuide.TabIndex = 3;
            this.lblPrint_PrintGuide.Click += new System.EventHandler(this.lblPrintGuide_Click);
            this.lblPrint_PrintGuide.MouseEnter += new System.EventHandler(this.lblPrintGuide_MouseHover);
            this.lblPrint_PrintGuide.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrintGuide_MouseDown);
            this.lblPrint_PrintGuide.MouseLeave += new System.EventHandler(this.lblPrintGuide_MouseLeave);
            this.lblPrint_PrintGuide.MouseHover += new System.EventHandler(this.lblPrintGuide_MouseHover);

            //
            // panelLeftBack
            //
            this.panelLeftBack.Controls.Add(this.panel17);
            this.panelLeftBack.Controls.Add(this.label22);
            this.panelLeftBack.Controls.Add(this.label21);
            this.panelLeftBack.Controls.Add(this.label20);
            this.panelLeftBack.Controls.Add(this.panel16);
            this.panelLeftBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeftBack.Location = new System.Drawing.Point(0, 54);
            this.panelLeftBack.Name = "panelLeftBack";
            this.panelLeftBack.Size = new System.Drawing.Size(414, 622);
            this.panelLeftBack.TabIndex = 4;

            // 
            // panel17
            // 
            this.panel17.AutoScroll = true;
            this.panel17.Controls.Add(this.panelBackScan);
            this.panel17.Controls.Add(this.panelBackRecog);
            this.panel17.Controls.Add(this.panelBackImage);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel17.Location = new System.Drawing.Point(13, 90);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(388, 519);
            this.panel17.TabIndex = 12;

            // 
            // panelBackScan
            //
            this.panelBackScan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBackScan.BackColor = System.Drawing.Color.White;
            this.panelBackScan.Controls.Add(this.panel6);
            this.panelBackScan.Controls.Add(this.panel5);
            this.panelBackScan.Controls.Add(this.panel3);
            this.panelBackScan.Controls.Add(this.panel4);
            this.panelBackScan.Controls.Add(this.label11);
            this.panelBackScan.Controls.Add(this.label12);
            this.panelBackScan.Location = new System.Drawing.Point(0, 0);
            this.panelBackScan.Name = "panelBackScan";
            this.panelBackScan.Size = new System.Drawing.Size(388, 785);
            this.panelBackScan.TabIndex = 11;

            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel6.Controls.Add(this.lblScan_PrintSetting);
            this.panel6.Controls.Add(this.lblScan_PrintGuide);
            this.panel6.Location = new System.Drawing.Point(20, 684);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(313, 84);
            this.panel6.TabIndex = 4;
            this.panel6.EnabledChanged += new System.EventHandler(this.panel_EnabledChanged1);
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel18.Controls.Add(this.lblImage_PrintSetting);
            this.panel18.Controls.Add(this.lblImage_PrintGuide);
            this.panel18.Location = new System.Drawing.Point(20, 333);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(313, 84);
            this.panel18.TabIndex = 5;
            this.panel18.EnabledChanged += new System.EventHandler(this.panel_EnabledChanged1);
            // 
            // lblScan_PrintSetting
            //
            this.lblScan_PrintSetting.BackColor = System.Drawing.Color.Transparent;
            this.lblScan_PrintSetting.Checkable = false;
            this.lblScan_PrintSetting.Checked = false;
            this.lblScan_PrintSetting.Image = global::BelneTo.Properties.Resources.scanprint1;
            this.lblScan_PrintSetting.ImageDisabled = null;
            this.lblScan_PrintSetting.ImageDownChecked = null;
            this.lblScan_PrintSetting.ImageHoverChecked = null;
            this.lblScan_PrintSetting.ImageNormal = global::BelneTo.Properties.Resources.scanprint1;
            this.lblScan_PrintSetting.ImageNormalChecked = null;
            this.lblScan_PrintSetting.Location = new System.Drawing.Point(30, 2);
            this.lblScan_PrintSetting.Name = "lblScanPrint";
            this.lblScan_PrintSetting.Selectable = false;
            this.lblScan_PrintSetting.Selected = false;
            this.lblScan_PrintSetting.Size = new System.Drawing.Size(276, 43);
            this.lblScan_PrintSetting.TabIndex = 2;
            this.lblScan_PrintSetting.Click += new System.EventHandler(this.lblPrintSetting_Click);
            this.lblScan_PrintSetting.MouseEnter += new System.EventHandler(this.lblPrintSetting_MouseHover);
            this.lblScan_PrintSetting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrintSetting_MouseDown);
            this.lblScan_PrintSetting.MouseLeave += new System.EventHandler(this.lblPrintSetting_MouseLeave);
            this.lblScan_PrintSetting.MouseHover += new System.EventHandler(this.lblPrintSetting_MouseHover);
            // 
            // lblImage_PrintSetting
            //
            this.lblImage_PrintSetting.BackColor = System.Drawing.Color.Transparent;
            this.lblImage_PrintSetting.Checkable = false;
            this.lblImage_PrintSetting.Checked = false;
            this.lblImage_PrintSetting.Image = Properties.Resources.scanprint1;
            this.lblImage_PrintSetting.ImageDisabled = null;
            this.lblImage_PrintSetting.ImageDownChecked = null;
            this.lblImage_PrintSetting.ImageHoverChecked = null;
            this.lblImage_PrintSetting.ImageNormal = Properties.Resources.scanprint1;
            this.lblImage_PrintSetting.ImageNormalChecked = null;
            this.lblImage_PrintSetting.Location = new System.Drawing.Point(30, 2);
            this.lblImage_PrintSetting.Name = "lblImage_PrintSetting";
            this.lblImage_PrintSetting.Selectable = false;
            this.lblImage_PrintSetting.Selected = false;
            this.lblImage_PrintSetting.Size = new System.Drawing.Size(276, 43);
            this.lblImage_PrintSetting.TabIndex = 2;
            this.lblImage_PrintSetting.Click += new System.EventHandler(this.lblPrintSetting_Click);
            this.lblImage_PrintSetting.MouseEnter += new System.EventHandler(this.lblPrintSetting_MouseHover);
            this.lblImage_PrintSetting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrintSetting_MouseDown);
            this.lblImage_PrintSetting.MouseLeave += new System.EventHandler(this.lblPrintSetting_MouseLeave);
            this.lblImage_PrintSetting.MouseHover += new System.EventHandler(this.lblPrintSetting_MouseHover);
            // 
            // lblScan_PrintGuide
            //
            this.lblScan_PrintGuide.BackColor = System.Drawing.Color.Transparent;
            this.lblScan_PrintGuide.Checkable = false;
            this.lblScan_PrintGuide.Checked = false;
            this.lblScan_PrintGuide.Image = global::BelneTo.Properties.Resources._01_BG_btn_01;
            this.lblScan_PrintGuide.ImageDisabled = null;
            this.lblScan_PrintGuide.ImageDownChecked = null;
            this.lblScan_PrintGuide.ImageHoverChecked = null;
            this.lblScan_PrintGuide.ImageNormal = global::BelneTo.Properties.Resources._01_BG_btn_01;
            this.lblScan_PrintGuide.ImageNormalChecked = null;
            this.lblScan_PrintGuide.Location = new System.Drawing.Point(72, 53);
            this.lblScan_PrintGuide.Name = "lblPrintGuide";
            this.lblScan_PrintGuide.Selectable = false;
            this.lblScan_PrintGuide.Selected = false;
            this.lblScan_PrintGuide.Size = new System.Drawing.Size(192, 28);
            this.lblScan_PrintGuide.TabIndex = 3;
            this.lblScan_PrintGuide.Click += new System.EventHandler(this.lblPrintGuide_Click);
            this.lblScan_PrintGuide.MouseEnter += new System.EventHandler(this.lblPrintGuide_MouseHover);
            this.lblScan_PrintGuide.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrintGuide_MouseDown);
            this.lblScan_PrintGuide.MouseLeave += new System.EventHandler(this.lblPrintGuide_MouseLeave);
            this.lblScan_PrintGuide.MouseHover += new System.EventHandler(this.lblPrintGuide_MouseHover);
            // 
            // lblImage_PrintGuide
            //
            this.lblImage_PrintGuide.BackColor = System.Drawing.Color.Transparent;
            this.lblImage_PrintGuide.Checkable = false;
            this.lblImage_PrintGuide.Checked = false;
            this.lblImage_PrintGuide.Image = Properties.Resources._01_BG_btn_01;
            this.lblImage_PrintGuide.ImageDisabled = null;
            this.lblImage_PrintGuide.ImageDownChecked = null;
            this.lblImage_PrintGuide.ImageHoverChecked = null;
            this.lblImage_PrintGuide.ImageNormal = Properties.Resources._01_BG_btn_01;
            this.lblImage_PrintGuide.ImageNormalChecked = null;
            this.lblImage_PrintGuide.Location = new System.Drawing.Point(72, 53);
            this.lblImage_PrintGuide.Name = "lblPrintGuide";
            this.lblImage_PrintGuide.Selectable = false;
            this.lblImage_PrintGuide.Selected = false;
            this.lblImage_PrintGuide.Size = new System.Drawing.Size(192, 28);
            this.lblImage_PrintGuide.TabIndex = 3;
            this.lblImage_PrintGuide.Click += new System.EventHandler(this.lblPrintGuide_Click);
            this.lblImage_PrintGuide.MouseEnter += new System.EventHandler(this.lblPrintGuide_MouseHover);
            this.lblImage_PrintGuide.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblPrintGuide_MouseDown);
            this.lblImage_PrintGuide.MouseLeave += new System.EventHandler(this.lblPrintGuide_MouseLeave);
            this.lblImage_PrintGuide.MouseHover += new System.EventHandler(this.lblPrintGuide_MouseHover);

            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel5.Controls.Add(this.lblScanImage);
            this.panel5.Location = new System.Drawing.Point(20, 347);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(316, 48);
            this.panel5.TabIndex = 3;
            this.panel5.EnabledChanged += new System.EventHandler(this.panel_EnabledChanged1);
            // 

            // lblScanImage
            //
            this.lblScanImage.BackColor = System.Drawing.Color.Transparent;
            this.lblScanImage.Checkable = false;
            this.lblScanImage.Checked = false;
            this.lblScanImage.Image = Properties.Resources.scanopen1;
            this.lblScanImage.ImageDisabled = null;
            this.lblScanImage.ImageDownChecked = null;
            this.lblScanImage.ImageHoverChecked = null;
            this.lblScanImage.ImageNormal = Properties.Resources.scanopen1;
            this.lblScanImage.ImageNormalChecked = null;
            this.lblScanImage.Location = new System.Drawing.Point(30, 2);
            this.lblScanImage.Name = "lblScanImage";
            this.lblScanImage.Selectable = false;
            this.lblScanImage.Selected = false;
            this.lblScanImage.Size = new System.Drawing.Size(276, 43);
            this.lblScanImage.TabIndex = 2;
            this.lblScanImage.Click += new System.EventHandler(this.lblScanImage_Click);
            this.lblScanImage.MouseEnter += new System.EventHandler(this.lblScanImage_MouseHover);
            this.lblScanImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblScanImage_MouseDown);
            this.lblScanImage.MouseLeave += new System.EventHandler(this.lblScanImage_MouseLeave);
            this.lblScanImage.MouseHover += new System.EventHandler(this.lblScanImage_MouseHover);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel3.Controls.Add(this.lblTwainSelect);
            this.panel3.Controls.Add(this.lblTwain);
            this.panel3.Location = new System.Drawing.Point(20, 53);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(342, 95);
            this.panel3.TabIndex = 1;
            this.panel3.EnabledChanged += new System.EventHandler(this.panel_EnabledChanged1);
            // 
            // lblTwainSelect
            //
            this.lblTwainSelect.BackColor = System.Drawing.Color.Transparent;
            this.lblTwainSelect.Checkable = false;
            this.lblTwainSelect.Checked = false;
            this.lblTwainSelect.Image = global::BelneTo.Properties.Resources.scanchange1;
            this.lblTwainSelect.ImageDisabled = null;
            this.lblTwainSelect.ImageDownChecked = null;
            this.lblTwainSelect.ImageHoverChecked = null;
            this.lblTwainSelect.ImageNormal = global::BelneTo.Properties.Resources.scanchange1;
            this.lblTwainSelect.ImageNormalChecked = null;
            this.lblTwainSelect.Location = new System.Drawing.Point(30, 43);
            this.lblTwainSelect.Name = "lblTwainSelect";
            this.lblTwainSelect.Selectable = false;
            this.lblTwainSelect.Selected = false;
            this.lblTwainSelect.Size = new System.Drawing.Size(276, 43);
            this.lblTwainSelect.TabIndex = 1;
            this.lblTwainSelect.Click += new System.EventHandler(this.lblTwainSelect_Click);
            this.lblTwainSelect.MouseEnter += new System.EventHandler(this.lblTwainSelect_MouseHover);
            this.lblTwainSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTwainSelect_MouseDown);
            this.lblTwainSelect.MouseLeave += new System.EventHandler(this.lblTwainSelect_MouseLeave);
            this.lblTwainSelect.MouseHover += new System.EventHandler(this.lblTwainSelect_MouseHover);
            // 
            // lblTwain
            // 
            this.lblTwain.AutoSize = true;
            this.lblTwain.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTwain.Location = new System.Drawing.Point(43, 14);
            this.lblTwain.Name = "lblTwain";
            this.lblTwain.Size = new System.Drawing.Size(114, 19);
            this.lblTwain.TabIndex = 0;
            this.lblTwain.Text = "Cannon Series";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(0, 137, 216);
            this.panel4.Controls.Add(this.lblScanHowto);
            this.panel4.Location = new System.Drawing.Point(163, 163);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(199, 39);
            this.panel4.TabIndex = 2;
            this.panel4.EnabledChanged += new System.EventHandler(this.panel_EnabledChanged2);
            // 
            // lblScanHowto
            //
            this.lblScanHowto.BackColor = System.Drawing.Color.Transparent;
            this.lblScanHowto.Checkable = false;
            this.lblScanHowto.Checked = false;
            this.lblScanHowto.Image = Properties.Resources.scanguide1;
            this.lblScanHowto.ImageDisabled = null;
            this.lblScanHowto.ImageDown = Properties.Resources.scanguide3;
            this.lblScanHowto.ImageDownChecked = null;
            this.lblScanHowto.ImageHover = Properties.Resources.scanguide2;
            this.lblScanHowto.ImageHoverChecked = null;
            this.lblScanHowto.ImageNormal = Properties.Resources.scanguide1;
            this.lblScanHowto.ImageNormalChecked = null;
            this.lblScanHowto.Location = new System.Drawing.Point(5, 6);
            this.lblScanHowto.Name = "lblScanHowto";
            this.lblScanHowto.Selectable = false;
            this.lblScanHowto.Selected = false;
            this.lblScanHowto.Size = new System.Drawing.Size(192, 28);
            this.lblScanHowto.TabIndex = 2;
            this.lblScanHowto.Click += new System.EventHandler(this.lblScanHowto_Click);
        }
    }
}
