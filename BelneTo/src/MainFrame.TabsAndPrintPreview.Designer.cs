using BelneTo.Extension;
using BelneTo.Properties;
using BelneTo.PropSheet;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Page-count and navigation items share one click handler each, differing only by Tag.
        /// </summary>
        private void InitializeComponentPart4()
        {
                        var resources = new ComponentResourceManager(typeof(MainFrame));
            this.label11.Image = global::BelneTo.Properties.Resources._01_BG_bg_01;
            this.label11.Location = new Point(10, 13);
            this.label11.Name = "label11";
            this.label11.Size = new Size(353, 137);
            this.label11.TabIndex = 0;
            this.label12.Image = global::BelneTo.Properties.Resources._01_BG_bg_02;
            this.label12.Location = new Point(10, 163);
            this.label12.Name = "label12";
            this.label12.Size = new Size(353, 612);
            this.label12.TabIndex = 0;
            this.panelBackRecog.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.panelBackRecog.BackColor = Color.White;
            this.panelBackRecog.Controls.Add(this.panel10);
            this.panelBackRecog.Controls.Add(this.panel9);
            this.panelBackRecog.Controls.Add(this.panel8);
            this.panelBackRecog.Controls.Add(this.label14);
            this.panelBackRecog.Controls.Add(this.label16);
            this.panelBackRecog.Location = new Point(0, 0);
            this.panelBackRecog.Name = "panelBackRecog";
            this.panelBackRecog.Size = new Size(388, 668);
            this.panelBackRecog.TabIndex = 13;
            this.panelBackRecog.Visible = false;
            this.panel10.BackColor = Color.FromArgb(183, 229, 255);
            this.panel10.Controls.Add((Control) this.lblRecogManual);
            this.panel10.Location = new Point(20, 311);
            this.panel10.Name = "panel10";
            this.panel10.Size = new Size(316, 48);
            this.panel10.TabIndex = 6;
            this.panel10.EnabledChanged += new EventHandler(this.panel_EnabledChanged1);
            this.lblRecogManual.BackColor = Color.Transparent;
            this.lblRecogManual.Checkable = true;
            this.lblRecogManual.Checked = false;
            this.lblRecogManual.Image = global::BelneTo.Properties.Resources.recogmanual1;
            this.lblRecogManual.ImageDisabled = null;
            this.lblRecogManual.ImageDown = global::BelneTo.Properties.Resources.recogmanual3;
            this.lblRecogManual.ImageDownChecked = global::BelneTo.Properties.Resources.recogmanual3;
            this.lblRecogManual.ImageHover = global::BelneTo.Properties.Resources.recogmanual2;
            this.lblRecogManual.ImageHoverChecked = global::BelneTo.Properties.Resources.recogmanual3;
            this.lblRecogManual.ImageNormal = global::BelneTo.Properties.Resources.recogmanual1;
            this.lblRecogManual.ImageNormalChecked = global::BelneTo.Properties.Resources.recogmanual3;
            this.lblRecogManual.Location = new Point(30, 3);
            this.lblRecogManual.Name = "lblRecogManual";
            this.lblRecogManual.Selectable = true;
            this.lblRecogManual.Selected = false;
            this.lblRecogManual.Size = new Size(276, 43);
            this.lblRecogManual.TabIndex = 2;
            this.lblRecogManual.selectionChanged += new EventHandler(this.lblRecogManual_Click);
            this.panel9.BackColor = Color.FromArgb(183, 229, 255);
            this.panel9.Controls.Add((Control) this.lblRecogAuto);
            this.panel9.Location = new Point(20, 213);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(316, 48);
            this.panel9.TabIndex = 5;
            this.panel9.EnabledChanged += new EventHandler(this.panel_EnabledChanged1);
            this.lblRecogAuto.BackColor = Color.Transparent;
            this.lblRecogAuto.Checkable = false;
            this.lblRecogAuto.Checked = false;
            this.lblRecogAuto.Image = global::BelneTo.Properties.Resources.recogauto1;
            this.lblRecogAuto.ImageDisabled = null;
            this.lblRecogAuto.ImageDownChecked = null;
            this.lblRecogAuto.ImageHoverChecked = null;
            this.lblRecogAuto.ImageNormal = global::BelneTo.Properties.Resources.recogauto1;
            this.lblRecogAuto.ImageNormalChecked = null;
            this.lblRecogAuto.Location = new Point(30, 3);
            this.lblRecogAuto.Name = "lblRecogAuto";
            this.lblRecogAuto.Selectable = false;
            this.lblRecogAuto.Selected = false;
            this.lblRecogAuto.Size = new Size(276, 43);
            this.lblRecogAuto.TabIndex = 2;
            this.lblRecogAuto.Click += new EventHandler(this.lblRecogAuto_Click);
            this.lblRecogAuto.MouseHover += new EventHandler(this.lblRecogAuto_MouseHover);
            this.lblRecogAuto.MouseDown += new MouseEventHandler(this.lblRecogAuto_MouseDown);
            this.lblRecogAuto.MouseLeave += new EventHandler(this.lblRecogAuto_MouseLeave);
            this.lblRecogAuto.MouseEnter += new EventHandler(this.lblRecogAuto_MouseHover);
            this.panel8.BackColor = Color.FromArgb(183, 229, 255);
            this.panel8.Controls.Add((Control) this.lblRecogOpen);
            this.panel8.Location = new Point(20, 59);
            this.panel8.Name = "panel8";
            this.panel8.Size = new Size(326, 51);
            this.panel8.TabIndex = 3;
            this.panel8.EnabledChanged += new EventHandler(this.panel_EnabledChanged1);
            this.lblRecogOpen.BackColor = Color.Transparent;
            this.lblRecogOpen.Checkable = false;
            this.lblRecogOpen.Checked = false;
            this.lblRecogOpen.Image = global::BelneTo.Properties.Resources.recogopen1;
            this.lblRecogOpen.ImageDisabled = null;
            this.lblRecogOpen.ImageDownChecked = null;
            this.lblRecogOpen.ImageHoverChecked = null;
            this.lblRecogOpen.ImageNormal = global::BelneTo.Properties.Resources.recogopen1;
            this.lblRecogOpen.ImageNormalChecked = null;
            this.lblRecogOpen.Location = new Point(30, 3);
            this.lblRecogOpen.Name = "lblRecogOpen";
            this.lblRecogOpen.Selectable = false;
            this.lblRecogOpen.Selected = false;
            this.lblRecogOpen.Size = new Size(276, 43);
            this.lblRecogOpen.TabIndex = 1;
            this.lblRecogOpen.Click += new EventHandler(this.lblRecogOpen_Click);
            this.lblRecogOpen.MouseHover += new EventHandler(this.lblRecogOpen_MouseHover);
            this.lblRecogOpen.MouseDown += new MouseEventHandler(this.lblRecogOpen_MouseDown);
            this.lblRecogOpen.MouseLeave += new EventHandler(this.lblRecogOpen_MouseLeave);
            this.lblRecogOpen.MouseEnter += new EventHandler(this.lblRecogOpen_MouseHover);
            this.label14.Image = global::BelneTo.Properties.Resources._01_BG_bg_05;
            this.label14.Location = new Point(10, 168);
            this.label14.Name = "label14";
            this.label14.Size = new Size(353, 489);
            this.label14.TabIndex = 4;
            this.label16.Image = global::BelneTo.Properties.Resources._01_BG_bg_04;
            this.label16.Location = new Point(10, 13);
            this.label16.Name = "label16";
            this.label16.Size = new Size(353, 146);
            this.label16.TabIndex = 2;
            this.panelBackImage.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.panelBackImage.BackColor = Color.White;
            this.panelBackImage.Controls.Add(this.panel18);
            this.panelBackImage.Controls.Add(this.panel7);
            this.panelBackImage.Controls.Add(this.label15);
            this.panelBackImage.Location = new Point(0, 0);
            this.panelBackImage.Name = "panelBackImage";
            this.panelBackImage.Size = new Size(388, 436);
            this.panelBackImage.TabIndex = 12;
            this.panelBackImage.Visible = false;
            this.panel7.BackColor = Color.FromArgb(183, 229, 255);
            this.panel7.Controls.Add((Control) this.lblBackImageFile);
            this.panel7.Location = new Point(20, 55);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(342, 53);
            this.panel7.TabIndex = 3;
            this.panel7.EnabledChanged += new EventHandler(this.panel_EnabledChanged1);
            this.lblBackImageFile.BackColor = Color.Transparent;
            this.lblBackImageFile.Checkable = false;
            this.lblBackImageFile.Checked = false;
            this.lblBackImageFile.Image = global::BelneTo.Properties.Resources.backimage1;
            this.lblBackImageFile.ImageDisabled = null;
            this.lblBackImageFile.ImageDownChecked = null;
            this.lblBackImageFile.ImageHoverChecked = null;
            this.lblBackImageFile.ImageNormal = global::BelneTo.Properties.Resources.backimage1;
            this.lblBackImageFile.ImageNormalChecked = null;
            this.lblBackImageFile.Location = new Point(30, 5);
            this.lblBackImageFile.Name = "lblBackImageFile";
            this.lblBackImageFile.Selectable = false;
            this.lblBackImageFile.Selected = false;
            this.lblBackImageFile.Size = new Size(276, 43);
            this.lblBackImageFile.TabIndex = 1;
            this.lblBackImageFile.Click += new EventHandler(this.lblBackImageFile_Click);
            this.lblBackImageFile.MouseHover += new EventHandler(this.lblBackImageFile_MouseHover);
            this.lblBackImageFile.MouseDown += new MouseEventHandler(this.lblBackImageFile_MouseDown);
            this.lblBackImageFile.MouseLeave += new EventHandler(this.lblBackImageFile_MouseLeave);
            this.lblBackImageFile.MouseEnter += new EventHandler(this.lblBackImageFile_MouseHover);
            this.label15.Image = global::BelneTo.Properties.Resources._01_BG_bg_03;
            this.label15.Location = new Point(10, 13);
            this.label15.Name = "label15";
            this.label15.Size = new Size(353, 413);
            this.label15.TabIndex = 2;
            this.label22.Dock = DockStyle.Bottom;
            this.label22.Location = new Point(13, 609);
            this.label22.Name = "label22";
            this.label22.Size = new Size(388, 13);
            this.label22.TabIndex = 10;
            this.label21.Dock = DockStyle.Right;
            this.label21.Location = new Point(401, 90);
            this.label21.Name = "label21";
            this.label21.Size = new Size(13, 532);
            this.label21.TabIndex = 9;
            this.label20.Dock = DockStyle.Left;
            this.label20.Location = new Point(0, 90);
            this.label20.Name = "label20";
            this.label20.Size = new Size(13, 532);
            this.label20.TabIndex = 8;
            this.panel16.Controls.Add((Control) this.label4TabScan);
            this.panel16.Controls.Add((Control) this.label4TabRecog);
            this.panel16.Controls.Add((Control) this.label4TabImage);
            this.panel16.Dock = DockStyle.Top;
            this.panel16.Location = new Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new Size(414, 90);
            this.panel16.TabIndex = 7;
            this.label4TabScan.BackColor = Color.Transparent;
            this.label4TabScan.Checkable = false;
            this.label4TabScan.Checked = false;
            this.label4TabScan.Image = global::BelneTo.Properties.Resources.leftbackscan3;
            this.label4TabScan.ImageDisabled = global::BelneTo.Properties.Resources.leftbackscan1;
            this.label4TabScan.ImageDown = global::BelneTo.Properties.Resources.leftbackscan3;
            this.label4TabScan.ImageDownChecked = global::BelneTo.Properties.Resources.leftbackscan3;
            this.label4TabScan.ImageHover = global::BelneTo.Properties.Resources.leftbackscan2;
            this.label4TabScan.ImageHoverChecked = global::BelneTo.Properties.Resources.leftbackscan3;
            this.label4TabScan.ImageNormal = global::BelneTo.Properties.Resources.leftbackscan1;
            this.label4TabScan.ImageNormalChecked = global::BelneTo.Properties.Resources.leftbackscan3;
            this.label4TabScan.Location = new Point(18, 54);
            this.label4TabScan.Name = "label4TabScan";
            this.label4TabScan.Selectable = true;
            this.label4TabScan.Selected = true;
            this.label4TabScan.Size = new Size(114, 36);
            this.label4TabScan.TabIndex = 4;
            this.label4TabScan.selectionChanged += new EventHandler(this.label4TabScan_Click);
            this.label4TabRecog.BackColor = Color.Transparent;
            this.label4TabRecog.Checkable = false;
            this.label4TabRecog.Checked = false;
            this.label4TabRecog.Image = global::BelneTo.Properties.Resources.leftbackrecog1;
            this.label4TabRecog.ImageDisabled = global::BelneTo.Properties.Resources.leftbackrecog1;
            this.label4TabRecog.ImageDown = global::BelneTo.Properties.Resources.leftbackrecog3;
            this.label4TabRecog.ImageDownChecked = global::BelneTo.Properties.Resources.leftbackrecog3;
            this.label4TabRecog.ImageHover = global::BelneTo.Properties.Resources.leftbackrecog2;
            this.label4TabRecog.ImageHoverChecked = global::BelneTo.Properties.Resources.leftbackrecog3;
            this.label4TabRecog.ImageNormal = global::BelneTo.Properties.Resources.leftbackrecog1;
            this.label4TabRecog.ImageNormalChecked = global::BelneTo.Properties.Resources.leftbackrecog3;
            this.label4TabRecog.Location = new Point(250, 54);
            this.label4TabRecog.Name = "label4TabRecog";
            this.label4TabRecog.Selectable = true;
            this.label4TabRecog.Selected = false;
            this.label4TabRecog.Size = new Size(114, 36);
            this.label4TabRecog.TabIndex = 6;
            this.label4TabRecog.selectionChanged += new EventHandler(this.label4TabRecog_Click);
            this.label4TabImage.BackColor = Color.Transparent;
            this.label4TabImage.Checkable = false;
            this.label4TabImage.Checked = false;
            this.label4TabImage.Image = global::BelneTo.Properties.Resources.leftbackimage1;
            this.label4TabImage.ImageDisabled = global::BelneTo.Properties.Resources.leftbackimage1;
            this.label4TabImage.ImageDown = global::BelneTo.Properties.Resources.leftbackimage3;
            this.label4TabImage.ImageDownChecked = global::BelneTo.Properties.Resources.leftbackimage3;
            this.label4TabImage.ImageHover = global::BelneTo.Properties.Resources.leftbackimage2;
            this.label4TabImage.ImageHoverChecked = global::BelneTo.Properties.Resources.leftbackimage3;
            this.label4TabImage.ImageNormal = global::BelneTo.Properties.Resources.leftbackimage1;
            this.label4TabImage.ImageNormalChecked = global::BelneTo.Properties.Resources.leftbackimage3;
            this.label4TabImage.Location = new Point(134, 54);
            this.label4TabImage.Name = "label4TabImage";
            this.label4TabImage.Selectable = true;
            this.label4TabImage.Selected = false;
            this.label4TabImage.Size = new Size(114, 36);
            this.label4TabImage.TabIndex = 5;
            this.label4TabImage.selectionChanged += new EventHandler(this.label4TabImage_Click);
            this.panel1.Controls.Add((Control) this.tabLeftPrint);
            this.panel1.Controls.Add((Control) this.tabLeftEdit);
            this.panel1.Controls.Add((Control) this.tabLeftBack);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(414, 54);
            this.panel1.TabIndex = 2;
            this.tabLeftPrint.BackColor = Color.Transparent;
            this.tabLeftPrint.Checkable = false;
            this.tabLeftPrint.Checked = false;
            this.tabLeftPrint.Dock = DockStyle.Left;
            this.tabLeftPrint.Image = global::BelneTo.Properties.Resources.leftprint1;
            this.tabLeftPrint.ImageDisabled = null;
            this.tabLeftPrint.ImageDown = global::BelneTo.Properties.Resources.leftprint3;
            this.tabLeftPrint.ImageDownChecked = global::BelneTo.Properties.Resources.leftprint3;
            this.tabLeftPrint.ImageHover = global::BelneTo.Properties.Resources.leftprint2;
            this.tabLeftPrint.ImageHoverChecked = global::BelneTo.Properties.Resources.leftprint3;
            this.tabLeftPrint.ImageNormal = global::BelneTo.Properties.Resources.leftprint1;
            this.tabLeftPrint.ImageNormalChecked = global::BelneTo.Properties.Resources.leftprint3;
            this.tabLeftPrint.Location = new Point(276, 0);
            this.tabLeftPrint.Name = "tabLeftPrint";
            this.tabLeftPrint.Selectable = true;
            this.tabLeftPrint.Selected = false;
            this.tabLeftPrint.Size = new Size(138, 54);
            this.tabLeftPrint.TabIndex = 2;
            this.tabLeftPrint.selectionChanged += new EventHandler(this.tabLeftPrint_selectionChanged);
            this.tabLeftEdit.BackColor = Color.Transparent;
            this.tabLeftEdit.Checkable = false;
            this.tabLeftEdit.Checked = false;
            this.tabLeftEdit.Dock = DockStyle.Left;
            this.tabLeftEdit.Image = global::BelneTo.Properties.Resources.leftedit1;
            this.tabLeftEdit.ImageDisabled = null;
            this.tabLeftEdit.ImageDown = global::BelneTo.Properties.Resources.leftedit3;
            this.tabLeftEdit.ImageDownChecked = global::BelneTo.Properties.Resources.leftedit3;
            this.tabLeftEdit.ImageHover = global::BelneTo.Properties.Resources.leftedit2;
            this.tabLeftEdit.ImageHoverChecked = global::BelneTo.Properties.Resources.leftedit3;
            this.tabLeftEdit.ImageNormal = global::BelneTo.Properties.Resources.leftedit1;
            this.tabLeftEdit.ImageNormalChecked = global::BelneTo.Properties.Resources.leftedit3;
            this.tabLeftEdit.Location = new Point(138, 0);
            this.tabLeftEdit.Name = "tabLeftEdit";
            this.tabLeftEdit.Selectable = true;
            this.tabLeftEdit.Selected = false;
            this.tabLeftEdit.Size = new Size(138, 54);
            this.tabLeftEdit.TabIndex = 1;
            this.tabLeftEdit.selectionChanged += new EventHandler(this.tabLeftEdit_selectionChanged);
            this.tabLeftBack.BackColor = Color.Transparent;
            this.tabLeftBack.Checkable = false;
            this.tabLeftBack.Checked = false;
            this.tabLeftBack.Dock = DockStyle.Left;
            this.tabLeftBack.Image = global::BelneTo.Properties.Resources.leftback3;
            this.tabLeftBack.ImageDisabled = null;
            this.tabLeftBack.ImageDown = global::BelneTo.Properties.Resources.leftback3;
            this.tabLeftBack.ImageDownChecked = global::BelneTo.Properties.Resources.leftback3;
            this.tabLeftBack.ImageHover = global::BelneTo.Properties.Resources.leftback2;
            this.tabLeftBack.ImageHoverChecked = global::BelneTo.Properties.Resources.leftback3;
            this.tabLeftBack.ImageNormal = global::BelneTo.Properties.Resources.leftback1;
            this.tabLeftBack.ImageNormalChecked = global::BelneTo.Properties.Resources.leftback3;
            this.tabLeftBack.Location = new Point(0, 0);
            this.tabLeftBack.Name = "tabLeftBack";
            this.tabLeftBack.Selectable = true;
            this.tabLeftBack.Selected = true;
            this.tabLeftBack.Size = new Size(138, 54);
            this.tabLeftBack.TabIndex = 0;
            this.tabLeftBack.selectionChanged += new EventHandler(this.tabLeftBack_selectionChanged);
            this.panelPreview.BackColor = Color.White;
            this.panelPreview.Controls.Add((Control) this.printPreviewControl1);
            this.panelPreview.Controls.Add((Control) this.toolStrip1);
            this.panelPreview.Dock = DockStyle.Fill;
            this.panelPreview.Location = new Point(17, 0);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new Size(836, 676);
            this.panelPreview.TabIndex = 5;
            this.panelPreview.Visible = false;
            this.panelPreview.VisibleChanged += new EventHandler(this.panelPreview_VisibleChanged);
            this.printPreviewControl1.Dock = DockStyle.Fill;
            this.printPreviewControl1.Location = new Point(0, 25);
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.Size = new Size(836, 651);
            this.printPreviewControl1.TabIndex = 3;
            this.printPreviewControl1.StartPageChanged += new EventHandler(this.printPreviewControl1_StartPageChanged);
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[13]
            {
                (ToolStripItem) this.tsBtnPrinterSettings,
                (ToolStripItem) this.tsBtnPageSettings,
                (ToolStripItem) this.toolStripSeparator,
                (ToolStripItem) this.tsDDownPages,
                (ToolStripItem) this.toolStripSeparator36,
                (ToolStripItem) this.tsBtnZoom,
                (ToolStripItem) this.tsComboZoom,
                (ToolStripItem) this.toolStripSeparator37,
                (ToolStripItem) this.tsBtnNext,
                (ToolStripItem) this.tsBtnPrev,
                (ToolStripItem) this.tsLblTotalPages,
                (ToolStripItem) this.tsTxtCurrentPage,
                (ToolStripItem) this.btnClose
            });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(836, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            this.tsBtnPrinterSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtnPrinterSettings.Image = (Image) resources.GetObject("tsBtnPrinterSettings.Image");
            this.tsBtnPrinterSettings.ImageTransparentColor = Color.Magenta;
            this.tsBtnPrinterSettings.Name = "tsBtnPrinterSettings";
            this.tsBtnPrinterSettings.Size = new Size(23, 22);
            this.tsBtnPrinterSettings.ToolTipText = "Printer Settings";
            this.tsBtnPrinterSettings.Visible = false;
            this.tsBtnPrinterSettings.Click += new EventHandler(this.tsBtnPrinterSettings_Click);
            this.tsBtnPageSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtnPageSettings.Image = (Image) resources.GetObject("tsBtnPageSettings.Image");
            this.tsBtnPageSettings.ImageTransparentColor = Color.Magenta;
            this.tsBtnPageSettings.Name = "tsBtnPageSettings";
            this.tsBtnPageSettings.Size = new Size(23, 22);
            this.tsBtnPageSettings.ToolTipText = "Page Settings";
            this.tsBtnPageSettings.Visible = false;
            this.tsBtnPageSettings.Click += new EventHandler(this.tsBtnPageSettings_Click);
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new Size(6, 25);
            this.tsDDownPages.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsDDownPages.DropDownItems.AddRange(new ToolStripItem[5]
            {
                (ToolStripItem) this.pageToolStripMenuItem,
                (ToolStripItem) this.pagesToolStripMenuItem,
                (ToolStripItem) this.pagesToolStripMenuItem1,
                (ToolStripItem) this.pagesToolStripMenuItem2,
                (ToolStripItem) this.pagesToolStripMenuItem3
            });
            this.tsDDownPages.Image = (Image) resources.GetObject("tsDDownPages.Image");
            this.tsDDownPages.ImageTransparentColor = Color.Magenta;
            this.tsDDownPages.Name = "tsDDownPages";
            this.tsDDownPages.Size = new Size(29, 22);
            this.tsDDownPages.Tag = (object) "1";
            this.tsDDownPages.ToolTipText = "ページ表示";
            this.pageToolStripMenuItem.Image = (Image) resources.GetObject("pageToolStripMenuItem.Image");
            this.pageToolStripMenuItem.Name = "pageToolStripMenuItem";
            this.pageToolStripMenuItem.Size = new Size(113, 22);
            this.pageToolStripMenuItem.Tag = (object) "1";
            this.pageToolStripMenuItem.Text = "1ページ";
            this.pageToolStripMenuItem.Click += new EventHandler(this.NumOfPages_Click);
            this.pagesToolStripMenuItem.Image = (Image) resources.GetObject("pagesToolStripMenuItem.Image");
            this.pagesToolStripMenuItem.Name = "pagesToolStripMenuItem";
            this.pagesToolStripMenuItem.Size = new Size(113, 22);
            this.pagesToolStripMenuItem.Tag = (object) "2";
            this.pagesToolStripMenuItem.Text = "2ページ";
            this.pagesToolStripMenuItem.Click += new EventHandler(this.NumOfPages_Click);
            this.pagesToolStripMenuItem2.Image = (Image) resources.GetObject("pagesToolStripMenuItem2.Image");
            this.pagesToolStripMenuItem2.Name = "pagesToolStripMenuItem2";
            this.pagesToolStripMenuItem2.Size = new Size(113, 22);
            this.pagesToolStripMenuItem2.Tag = (object) "6";
            this.pagesToolStripMenuItem2.Text = "6ページ";
            this.pagesToolStripMenuItem2.Click += new EventHandler(this.NumOfPages_Click);
            this.pagesToolStripMenuItem1.Image = (Image) resources.GetObject("pagesToolStripMenuItem1.Image");
            this.pagesToolStripMenuItem1.Name = "pagesToolStripMenuItem1";
            this.pagesToolStripMenuItem1.Size = new Size(113, 22);
            this.pagesToolStripMenuItem1.Tag = (object) "4";
            this.pagesToolStripMenuItem1.Text = "4ページ";
            this.pagesToolStripMenuItem1.Click += new EventHandler(this.NumOfPages_Click);
            this.pagesToolStripMenuItem3.Image = (Image) resources.GetObject("pagesToolStripMenuItem3.Image");
            this.pagesToolStripMenuItem3.Name = "pagesToolStripMenuItem3";
            this.pagesToolStripMenuItem3.Size = new Size(113, 22);
            this.pagesToolStripMenuItem3.Tag = (object) "8";
            this.pagesToolStripMenuItem3.Text = "8ページ";
            this.pagesToolStripMenuItem3.Click += new EventHandler(this.NumOfPages_Click);
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new Size(6, 25);
            this.tsBtnZoom.AutoSize = false;
            this.tsBtnZoom.Image = (Image) resources.GetObject("tsBtnZoom.Image");
            this.tsBtnZoom.ImageAlign = ContentAlignment.MiddleRight;
            this.tsBtnZoom.ImageTransparentColor = Color.Magenta;
            this.tsBtnZoom.Margin = new Padding(10, 1, 0, 2);
            this.tsBtnZoom.Name = "tsBtnZoom";
            this.tsBtnZoom.Size = new Size(20, 22);
            this.tsBtnZoom.ToolTipText = "自動";
            this.tsBtnZoom.Click += new EventHandler(this.tsBtnZoom_Click);
            this.tsComboZoom.Items.AddRange(new object[11]
            {
                (object) "自動",
                (object) "10%",
                (object) "25%",
                (object) "50%",
                (object) "75%",
                (object) "100%",
                (object) "150%",
                (object) "200%",
                (object) "300%",
                (object) "400%",
                (object) "500%"
            });
            this.tsComboZoom.Name = "tsComboZoom";
            this.tsComboZoom.Size = new Size(75, 25);
            this.tsComboZoom.Text = "自動";
            this.tsComboZoom.ToolTipText = "拡大率";
            this.tsComboZoom.SelectedIndexChanged += new EventHandler(this.tsComboZoom_Leave);
            this.tsComboZoom.Leave += new EventHandler(this.tsComboZoom_Leave);
            this.tsComboZoom.KeyPress += new KeyPressEventHandler(this.tsComboZoom_KeyPress);
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new Size(6, 25);
            this.tsBtnNext.Alignment = ToolStripItemAlignment.Right;
            this.tsBtnNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtnNext.Image = (Image) resources.GetObject("tsBtnNext.Image");
            this.tsBtnNext.ImageTransparentColor = Color.Magenta;
            this.tsBtnNext.Name = "tsBtnNext";
            this.tsBtnNext.Size = new Size(23, 22);
            this.tsBtnNext.Tag = (object) "next";
            this.tsBtnNext.ToolTipText = "次のページ";
            this.tsBtnNext.Click += new EventHandler(this.Navigate_Click);
            this.tsBtnPrev.Alignment = ToolStripItemAlignment.Right;
            this.tsBtnPrev.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsBtnPrev.Image = (Image) resources.GetObject("tsBtnPrev.Image");
            this.tsBtnPrev.ImageTransparentColor = Color.Magenta;
            this.tsBtnPrev.Name = "tsBtnPrev";
            this.tsBtnPrev.Size = new Size(23, 22);
            this.tsBtnPrev.Tag = (object) "prev";
            this.tsBtnPrev.ToolTipText = "前のページ";
            this.tsBtnPrev.Click += new EventHandler(this.Navigate_Click);
            this.tsLblTotalPages.Alignment = ToolStripItemAlignment.Right;
            this.tsLblTotalPages.Name = "tsLblTotalPages";
            this.tsLblTotalPages.Size = new Size(21, 22);
            this.tsLblTotalPages.Text = "/ 0";
            this.tsTxtCurrentPage.Alignment = ToolStripItemAlignment.Right;
            this.tsTxtCurrentPage.Name = "tsTxtCurrentPage";
            this.tsTxtCurrentPage.Size = new Size(34, 25);
            this.tsTxtCurrentPage.Text = "1";
            this.tsTxtCurrentPage.ToolTipText = "現在のページ";
            this.tsTxtCurrentPage.Leave += new EventHandler(this.tsTxtCurrentPage_Leave);
            this.tsTxtCurrentPage.KeyDown += new KeyEventHandler(this.tsTxtCurrentPage_KeyDown);
            this.btnClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnClose.ImageTransparentColor = Color.Magenta;
            this.btnClose.Margin = new Padding(10, 1, 10, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(43, 22);
            this.btnClose.Text = "編集作業に戻る";
            this.btnClose.TextImageRelation = TextImageRelation.Overlay;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.tabControl.BackColor = SystemColors.ControlDark;
            this.tabControl.BackTab = Color.FromArgb(246, 246, 246);
            this.tabControl.ButtonActiveColor = Color.FromArgb(33, 115, 70);
            this.tabControl.ButtonInactiveColor = Color.DarkGray;
            this.tabControl.Controls.Add((Control) this.txtRenameTab);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Font = new Font("Meiryo UI", 11f, FontStyle.Regular, GraphicsUnit.World);
            this.tabControl.ForeColor = Color.FromArgb(33, 115, 70);
            this.tabControl.HideTabsMode = Crownwood.Magic.Controls.TabControl.HideTabsModes.ShowAlways;
            this.tabControl.HotTextColor = Color.Black;
            this.tabControl.HotTrack = true;
            this.tabControl.Location = new Point(17, 0);
            this.tabControl.MultiSelect = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.ShowAdd = true;
            this.tabControl.ShowArrows = true;
            this.tabControl.ShowExtra = true;
            this.tabControl.ShrinkPagesToFit = false;
            this.tabControl.Size = new Size(836, 676);
            this.tabControl.TabIndex = 4;
            this.tabControl.TextColor = Color.FromArgb(33, 115, 70);
            this.tabControl.TextInactiveColor = Color.Black;
            this.tabControl.AddPressed += new EventHandler(this.tabControl_AddPressed);
            this.tabControl.SelectionChanging += new EventHandler(this.tabControl_SelectionChanging);
            this.tabControl.SelectionChanged += new EventHandler(this.tabControl_SelectionChanged);
            this.tabControl.TabTitleChanged += new EventHandler(this.tabControl_TabTitleChanged);
            this.tabControl.ClickNoTab += new MouseEventHandler(this.tabControl_ClickNoTab);
            this.tabControl.PageDragStart += new MouseEventHandler(this.tabControl_PageDragStart);
            this.tabControl.PageDragMove += new MouseEventHandler(this.tabControl_PageDragMove);
            this.tabControl.PageDragEnd += new MouseEventHandler(this.tabControl_PageDragEnd);
            this.tabControl.PageDragQuit += new MouseEventHandler(this.tabControl_PageDragQuit);
            this.tabControl.DoubleClickTab += new Crownwood.Magic.Controls.TabControl.DoubleClickTabHandler(this.tabControl_DoubleClickTab);
            this.tabControl.ClickControlTag += new MouseEventHandler(this.tabControl_ClickTag);
            this.txtRenameTab.AcceptsReturn = true;
            this.txtRenameTab.Anchor = AnchorStyles.None;
            this.txtRenameTab.BorderStyle = BorderStyle.None;
            this.txtRenameTab.Font = new Font("Meiryo UI", 8f, FontStyle.Bold, GraphicsUnit.World);
            this.txtRenameTab.ForeColor = Color.FromArgb(35, 115, 70);
            this.txtRenameTab.Location = new Point(667, 643);
            this.txtRenameTab.MaxLength = 32;
            this.txtRenameTab.Name = "txtRenameTab";
            this.txtRenameTab.Size = new Size(10, 11);
            this.txtRenameTab.TabIndex = 7;
            this.txtRenameTab.TextAlign = HorizontalAlignment.Center;
            this.txtRenameTab.Visible = false;
            this.txtRenameTab.TextChanged += new EventHandler(this.txtRenameTab_TextChanged);
            this.txtRenameTab.VisibleChanged += new EventHandler(this.txtRenameTab_VisibleChanged);
            this.txtRenameTab.Enter += new EventHandler(this.txtRenameTab_Enter);
            this.txtRenameTab.KeyDown += new KeyEventHandler(this.txtRenameTab_KeyDown);
            this.txtRenameTab.Leave += new EventHandler(this.txtRenameTab_Leave);
            this.txtRenameTab.LostFocus += new EventHandler(this.txtRenameTab_LostFocus);
            this.horzSpliterAll.AnimationDelay = 20;
            this.horzSpliterAll.AnimationStep = 20;
            this.horzSpliterAll.BorderStyle3D = Border3DStyle.Raised;
            this.horzSpliterAll.ControlToHide = (Control) this.splitContainerView.Panel1;
            this.horzSpliterAll.ExpandParentForm = false;
            this.horzSpliterAll.IsPropertySpliter = true;
            this.horzSpliterAll.Location = new Point(0, 0);
            this.horzSpliterAll.Name = "horzSpliterAll";
            this.horzSpliterAll.TabIndex = 1;
            this.horzSpliterAll.TabStop = false;
            this.horzSpliterAll.UseAnimations = false;
            this.horzSpliterAll.VisualStyle = VisualStyles.Default;
            this.horzSpliterAll.Click += new EventHandler(this.horzSpliterAll_Click);
            this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
            this.contextObjectView.Items.AddRange(new ToolStripItem[28]
            {
                (ToolStripItem) this.contextHold,
                (ToolStripItem) this.context1Click,
                (ToolStripItem) this.toolStripSeparator64,
                (ToolStripItem) this.contextCut,
                (ToolStripItem) this.contextCopy,
                (ToolStripItem) this.contextPaste,
                (ToolStripItem) this.contextDelete,
                (ToolStripItem) this.toolStripSeparator53,
                (ToolStripItem) this.contextCopyString,
                (ToolStripItem) this.contextPasteString,
                (ToolStripItem) this.contextDeleteString,
                (ToolStripItem) this.toolStripSeparator6,
                (ToolStripItem) this.contextInvoiceArray,
                (ToolStripItem) this.toolStripSeparatorInvoice,
                (ToolStripItem) this.contextCopyFormat,
                (ToolStripItem) this.contextPasteFormat,
                (ToolStripItem) this.toolStripSeparator54,
                (ToolStripItem) this.contextMergeObject,
                (ToolStripItem) this.toolStripSeparatorMergeObject,
                (ToolStripItem) this.contextChkObjectPrint,
                (ToolStripItem) this.contextChkObjectLock,
                (ToolStripItem) this.toolStripSeparator99,
                (ToolStripItem) this.contextUndo,
                (ToolStripItem) this.contextRedo,
                (ToolStripItem) this.toolStripSeparator55,
                (ToolStripItem) this.contextGoupSet,
                (ToolStripItem) this.contextArrangeFront,
                (ToolStripItem) this.contextArrangeBack
            });
            this.contextObjectView.Name = "contextObjectView";
            this.contextObjectView.Size = new Size(249, 464);
            this.contextObjectView.Closed += new ToolStripDropDownClosedEventHandler(this.contextObjectView_Closed);
            this.contextObjectView.Opening += new CancelEventHandler(this.contextObjectView_Opening);
            this.contextObjectView.MouseEnter += new EventHandler(this.contextObjectView_MouseEnter);
            this.contextObjectView.MouseLeave += new EventHandler(this.contextObjectView_MouseLeave);
            this.contextObjectView.MouseHover += new EventHandler(this.contextObjectView_MouseHover);
            this.contextHold.Name = "contextHold";
            this.contextHold.Size = new Size(248, 22);
            this.contextHold.Text = "手のひらツール";
            this.contextHold.Click += new EventHandler(this.contextHold_Click);
            this.contextHold.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.context1Click.Name = "context1Click";
            this.context1Click.Size = new Size(248, 22);
            this.context1Click.Text = "文字オブジェクトのワンクリック作成";
            this.context1Click.Click += new EventHandler(this.context1Click_Click);
            this.toolStripSeparator64.Name = "toolStripSeparator64";
            this.toolStripSeparator64.Size = new Size(245, 6);
            this.contextCut.Name = "contextCut";
            this.contextCut.ShortcutKeys = Keys.X | Keys.Control;
            this.contextCut.Size = new Size(248, 22);
            this.contextCut.Text = "切り取り(&T)";
            this.contextCut.Click += new EventHandler(this.menuEditCut_Click);
            this.contextCut.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextCopy.Name = "contextCopy";
            this.contextCopy.ShortcutKeys = Keys.C | Keys.Control;
            this.contextCopy.Size = new Size(248, 22);
            this.contextCopy.Text = "コピー(&C)";
            this.contextCopy.Click += new EventHandler(this.menuEditCopy_Click);
            this.contextCopy.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextPaste.Name = "contextPaste";
            this.contextPaste.ShortcutKeys = Keys.V | Keys.Control;
            this.contextPaste.Size = new Size(248, 22);
            this.contextPaste.Text = "貼り付け(&V)";
            this.contextPaste.Click += new EventHandler(this.menuEditPaste_Click);
            this.contextPaste.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextDelete.Name = "contextDelete";
            this.contextDelete.ShortcutKeys = Keys.Delete;
            this.contextDelete.Size = new Size(248, 22);
            this.contextDelete.Text = "削除(&D)";
            this.contextDelete.Click += new EventHandler(this.menuEditDelete_Click);
            this.contextDelete.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.toolStripSeparator53.Name = "toolStripSeparator53";
            this.toolStripSeparator53.Size = new Size(245, 6);
            this.contextCopyString.Name = "contextCopyString";
            this.contextCopyString.ShortcutKeys = Keys.Shift | Keys.Control | Keys.C;
            this.contextCopyString.Size = new Size(248, 22);
            this.contextCopyString.Text = "文字のみをコピー";
            this.contextCopyString.Click += new EventHandler(this.menuEditCopyText_Click);
            this.contextCopyString.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextPasteString.Name = "contextPasteString";
            this.contextPasteString.ShortcutKeys = Keys.Shift | Keys.Control | Keys.V;
            this.contextPasteString.Size = new Size(248, 22);
            this.contextPasteString.Text = "文字のみ貼り付け";
            this.contextPasteString.Click += new EventHandler(this.menuEditPasteText_Click);
            this.contextPasteString.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextDeleteString.Name = "contextDeleteString";
            this.contextDeleteString.ShortcutKeys = Keys.Shift | Keys.Delete;
            this.contextDeleteString.Size = new Size(248, 22);
            this.contextDeleteString.Text = "文字のみ削除";
            this.contextDeleteString.Click += new EventHandler(this.menuEditDeleteText_Click);
            this.contextDeleteString.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(245, 6);
            this.contextInvoiceArray.DropDownItems.AddRange(new ToolStripItem[6]
            {
                (ToolStripItem) this.contextInvoiceName,
                (ToolStripItem) this.contextInvoiceNumber,
                (ToolStripItem) this.contextInvoiceDateArray,
                (ToolStripItem) this.contextInvoiceOther1,
                (ToolStripItem) this.contextInvoiceOther2,
                (ToolStripItem) this.contextInvoiceOther3
            });
            this.contextInvoiceArray.Name = "contextInvoiceArray";
            this.contextInvoiceArray.Size = new Size(248, 22);
            this.contextInvoiceArray.Text = "インボイス";
            this.contextInvoiceName.Name = "contextInvoiceName";
            this.contextInvoiceName.Size = new Size(248, 22);
            this.contextInvoiceName.Text = "発行者名称";
            this.contextInvoiceName.Click += new EventHandler(this.menuInvoiceName_Click);
            this.contextInvoiceName.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextInvoiceNumber.Name = "contextInvoiceNumber";
            this.contextInvoiceNumber.Size = new Size(248, 22);
            this.contextInvoiceNumber.Text = "登録番号";
            this.contextInvoiceNumber.Click += new EventHandler(this.menuInvoiceNumber_Click);
            this.contextInvoiceNumber.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextInvoiceDateArray.DropDownItems.AddRange(new ToolStripItem[4]
            {
                (ToolStripItem) this.contextInvoiceDate,
                (ToolStripItem) this.contextInvoiceYear,
                (ToolStripItem) this.contextInvoiceMonth,
                (ToolStripItem) this.contextInvoiceDay
            });
            this.contextInvoiceDateArray.Name = "contextInvoiceDateArray";
            this.contextInvoiceDateArray.Size = new Size(248, 22);
            this.contextInvoiceDateArray.Text = "取引年月日";
            this.contextInvoiceDate.Name = "contextInvoiceDate";
            this.contextInvoiceDate.Size = new Size(248, 22);
            this.contextInvoiceDate.Text = "年月日";
            this.contextInvoiceDate.Click += new EventHandler(this.menuInvoiceDate_Click);
            this.contextInvoiceDate.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextInvoiceYear.Name = "contextInvoiceYear";
            this.contextInvoiceYear.Size = new Size(248, 22);
            this.contextInvoiceYear.Text = "年のみ";
            this.contextInvoiceYear.Click += new EventHandler(this.menuInvoiceYear_Click);
            this.contextInvoiceYear.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextInvoiceMonth.Name = "contextInvoiceMonth";
            this.contextInvoiceMonth.Size = new Size(248, 22);
            this.contextInvoiceMonth.Text = "月のみ";
            this.contextInvoiceMonth.Click += new EventHandler(this.menuInvoiceMonth_Click);
            this.contextInvoiceMonth.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextInvoiceDay.Name = "contextInvoiceMonth";
            this.contextInvoiceDay.Size = new Size(248, 22);
            this.contextInvoiceDay.Text = "日のみ";
            this.contextInvoiceDay.Click += new EventHandler(this.menuInvoiceDay_Click);
            this.contextInvoiceDay.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextInvoiceOther1.Name = "contextInvoiceOther1";
            this.contextInvoiceOther1.Size = new Size(248, 22);
            this.contextInvoiceOther1.Text = "登録文字列１";
            this.contextInvoiceOther1.Click += new EventHandler(this.menuInvoiceOther1_Click);
            this.contextInvoiceOther1.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextInvoiceOther2.Name = "contextInvoiceOther2";
            this.contextInvoiceOther2.Size = new Size(248, 22);
            this.contextInvoiceOther2.Text = "登録文字列２";
            this.contextInvoiceOther2.Click += new EventHandler(this.menuInvoiceOther2_Click);
            this.contextInvoiceOther2.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextInvoiceOther3.Name = "contextInvoiceOther1";
            this.contextInvoiceOther3.Size = new Size(248, 22);
            this.contextInvoiceOther3.Text = "登録文字列３";
            this.contextInvoiceOther3.Click += new EventHandler(this.menuInvoiceOther3_Click);
            this.contextInvoiceOther3.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.toolStripSeparatorInvoice.Name = "toolStripSeparatorInvoice";
            this.toolStripSeparatorInvoice.Size = new Size(245, 6);
            this.contextCopyFormat.Name = "contextCopyFormat";
            this.contextCopyFormat.Size = new Size(248, 22);
            this.contextCopyFormat.Text = "書式のコピー";
            this.contextCopyFormat.Click += new EventHandler(this.menuEditCopyFormat_Click);
            this.contextCopyFormat.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextPasteFormat.Name = "contextPasteFormat";
            this.contextPasteFormat.Size = new Size(248, 22);
            this.contextPasteFormat.Text = "書式の貼り付け";
            this.contextPasteFormat.Click += new EventHandler(this.menuEditPasteFormat_Click);
            this.contextPasteFormat.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.toolStripSeparator54.Name = "toolStripSeparator54";
            this.toolStripSeparator54.Size = new Size(245, 6);
            this.contextMergeObject.Enabled = false;
            this.contextMergeObject.Name = "contextMergeObject";
            this.contextMergeObject.Size = new Size(248, 22);
            this.contextMergeObject.Text = "選択オブジェクトを連結する";
            this.contextMergeObject.Click += new EventHandler(this.contextMergeObject_Click);
            this.toolStripSeparatorMergeObject.Name = "toolStripSeparatorMergeObject";
            this.toolStripSeparatorMergeObject.Size = new Size(245, 6);
            this.contextChkObjectPrint.CheckOnClick = true;
            this.contextChkObjectPrint.Name = "contextChkObjectPrint";
            this.contextChkObjectPrint.Size = new Size(248, 22);
            this.contextChkObjectPrint.Text = "このオブジェクトを印刷する";
            this.contextChkObjectPrint.Click += new EventHandler(this.menuChkObjectPrint_Click);
            this.contextChkObjectPrint.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextChkObjectLock.CheckOnClick = true;
            this.contextChkObjectLock.Name = "contextChkObjectLock";
            this.contextChkObjectLock.Size = new Size(248, 22);
            this.contextChkObjectLock.Text = "このオブジェクトをロックする";
            this.contextChkObjectLock.Click += new EventHandler(this.menuChkObjectLock_Click);
            this.contextChkObjectLock.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.toolStripSeparator99.Name = "toolStripSeparator99";
            this.toolStripSeparator99.Size = new Size(245, 6);
            this.contextUndo.Name = "contextUndo";
            this.contextUndo.ShortcutKeys = Keys.Z | Keys.Control;
            this.contextUndo.Size = new Size(248, 22);
            this.contextUndo.Text = "元に戻す(&U)";
            this.contextUndo.Click += new EventHandler(this.menuEditUndo_Click);
            this.contextUndo.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextRedo.Name = "contextRedo";
            this.contextRedo.ShortcutKeys = Keys.Shift | Keys.Z | Keys.Control;
            this.contextRedo.Size = new Size(248, 22);
            this.contextRedo.Text = "繰り返す(&R)";
            this.contextRedo.Click += new EventHandler(this.menuEditRedo_Click);
            this.contextRedo.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.toolStripSeparator55.Name = "toolStripSeparator55";
            this.toolStripSeparator55.Size = new Size(245, 6);
            this.contextGoupSet.DropDownItems.AddRange(new ToolStripItem[2]
            {
                (ToolStripItem) this.contextGroup,
                (ToolStripItem) this.contextUnGroup
            });
            this.contextGoupSet.Name = "contextGoupSet";
            this.contextGoupSet.Size = new Size(248, 22);
            this.contextGoupSet.Text = "グループ化";
            this.contextGroup.Name = "contextGroup";
            this.contextGroup.Size = new Size(142, 22);
            this.contextGroup.Text = "グループ化";
            this.contextGroup.Click += new EventHandler(this.toolEditGroup_Click);
            this.contextGroup.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextUnGroup.Name = "contextUnGroup";
            this.contextUnGroup.Size = new Size(142, 22);
            this.contextUnGroup.Text = "グループ解除";
            this.contextUnGroup.Click += new EventHandler(this.toolEditUnGroup_Click);
            this.contextUnGroup.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextArrangeFront.DropDownItems.AddRange(new ToolStripItem[2]
            {
                (ToolStripItem) this.contextOrderTop,
                (ToolStripItem) this.contextOrderForward
            });
            this.contextArrangeFront.Name = "contextArrangeFront";
            this.contextArrangeFront.Size = new Size(248, 22);
            this.contextArrangeFront.Text = "最前面へ移動";
            this.contextArrangeFront.Click += new EventHandler(this.menuObjectOrderTop_Click);
            this.contextOrderTop.Name = "contextOrderTop";
            this.contextOrderTop.Size = new Size(150, 22);
            this.contextOrderTop.Text = "最前面へ移動";
            this.contextOrderTop.Click += new EventHandler(this.menuObjectOrderTop_Click);
            this.contextOrderTop.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextOrderForward.Name = "contextOrderForward";
            this.contextOrderForward.Size = new Size(150, 22);
            this.contextOrderForward.Text = "前面へ移動";
            this.contextOrderForward.Click += new EventHandler(this.menuObjectOrderFront_Click);
            this.contextOrderForward.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextArrangeBack.DropDownItems.AddRange(new ToolStripItem[2]
            {
                (ToolStripItem) this.contextOrderBottom,
                (ToolStripItem) this.contextOrderBackward
            });
            this.contextArrangeBack.Name = "contextArrangeBack";
            this.contextArrangeBack.Size = new Size(248, 22);
            this.contextArrangeBack.Text = "最背面へ移動";
            this.contextArrangeBack.Click += new EventHandler(this.menuObjectOrderBottom_Click);
            this.contextOrderBottom.Name = "contextOrderBottom";
            this.contextOrderBottom.Size = new Size(150, 22);
            this.contextOrderBottom.Text = "最背面へ移動";
            this.contextOrderBottom.Click += new EventHandler(this.menuObjectOrderBottom_Click);
            this.contextOrderBottom.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextOrderBackward.Name = "contextOrderBackward";
            this.contextOrderBackward.Size = new Size(150, 22);
            this.contextOrderBackward.Text = "背面へ移動";
            this.contextOrderBackward.Click += new EventHandler(this.menuObjectOrderBack_Click);
            this.contextOrderBackward.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.context_everyword.Name = "context_everyword";
            this.context_everyword.Size = new Size(243, 22);
            this.context_everyword.Text = "固定文字入力";
            this.context_everyword.Click += new EventHandler(this.context_everyword_Click);
            this.context_everyword.methodAfterItemClicked = new MyToolStripMenuItem.AfterItemClicked(this.CloseAllContextMenu);
            this.contextTableColumn.Items.AddRange(new ToolStripItem[16]
            {
                (ToolStripItem) this.contextColumnUndo,
                (ToolStripItem) this.contextColumnRedo,
                (ToolStripItem) this.toolStripSeparator59,
                (ToolStripItem) this.contextColumnInsert,
                (ToolStripItem) this.contextColumnDelete,
                (ToolStripItem) this.contextColumnAdd,
                (ToolStripItem) this.contextColumnSortUp,
                (ToolStripItem) this.contextColumnSortDown,
                (ToolStripItem) this.contextColumnFilter,
                (ToolStripItem) this.toolStripSeparator60,
                (ToolStripItem) this.contextColumnPageGroup,
                (ToolStripItem) this.toolStripSeparatorPageGroupAfter,
                (ToolStripItem) this.contextColumnCopy,
                (ToolStripItem) this.contextColumnPaste,
                (ToolStripItem) this.contextColumnClear,
                (ToolStripItem) this.contextColumnCut
            });
            this.contextTableColumn.Name = "contextTableColumn";
            this.contextTableColumn.Size = new Size(225, 258);
            this.contextTableColumn.Opening += new CancelEventHandler(this.contextTableColumn_Opening);
            this.contextColumnUndo.Name = "contextColumnUndo";
            this.contextColumnUndo.ShortcutKeys = Keys.Z | Keys.Control;
            this.contextColumnUndo.Size = new Size(224, 22);
            this.contextColumnUndo.Text = "元に戻す(&U)";
            this.contextColumnUndo.Click += new EventHandler(this.contextCellUndo_Click);
            this.contextColumnRedo.Name = "contextColumnRedo";
            this.contextColumnRedo.ShortcutKeys = Keys.Shift | Keys.Z | Keys.Control;
            this.contextColumnRedo.Size = new Size(224, 22);
            this.contextColumnRedo.Text = "繰り返す(&R)";
            this.contextColumnRedo.Click += new EventHandler(this.contextCellRedo_Click);
            this.toolStripSeparator59.Name = "toolStripSeparator59";
            this.toolStripSeparator59.Size = new Size(221, 6);
            this.contextColumnInsert.Name = "contextColumnInsert";
            this.contextColumnInsert.Size = new Size(224, 22);
            this.contextColumnInsert.Text = "列の挿入(&I)";
            this.contextColumnInsert.Click += new EventHandler(this.contextColumnInsert_Click);
            this.contextColumnDelete.Name = "contextColumnDelete";
            this.contextColumnDelete.Size = new Size(224, 22);
            this.contextColumnDelete.Text = "列の削除(&N)";
            this.contextColumnDelete.Click += new EventHandler(this.contextColumnDelete_Click);
            this.contextColumnAdd.Name = "contextColumnAdd";
            this.contextColumnAdd.Size = new Size(224, 22);
            this.contextColumnAdd.Text = "末尾に新規の列を追加(&A)";
            this.contextColumnAdd.Click += new EventHandler(this.contextColumnAdd_Click);
            this.contextColumnSortUp.Name = "contextColumnSortUp";
            this.contextColumnSortUp.Size = new Size(224, 22);
            this.contextColumnSortUp.Text = "データを並び替える（昇順）";
            this.contextColumnSortUp.Click += new EventHandler(this.contextColumnSortUp_Click);
            this.contextColumnSortDown.Name = "contextColumnSortDown";
            this.contextColumnSortDown.Size = new Size(224, 22);
            this.contextColumnSortDown.Text = "データを並び替える（降順）";
            this.contextColumnSortDown.Click += new EventHandler(this.contextColumnSortDown_Click);
            this.contextColumnFilter.Name = "contextColumnFilter";
            this.contextColumnFilter.Size = new Size(224, 22);
            this.contextColumnFilter.Text = "データをフィルタする";
            this.contextColumnFilter.Click += new EventHandler(this.contextColumnFilter_Click);
            this.toolStripSeparator60.Name = "toolStripSeparator60";
            this.toolStripSeparator60.Size = new Size(221, 6);
            this.contextColumnPageGroup.Name = "contextColumnPageGroup";
            this.contextColumnPageGroup.Size = new Size(224, 22);
            this.contextColumnPageGroup.Text = "異なるデータ出現時に改ページする";
            this.contextColumnPageGroup.Click += new EventHandler(this.contextColumnPageGroup_Click);
        }
    }
}
