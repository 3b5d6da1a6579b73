/*
 * Builds one editing tab for the main form and inserts it into tabControl. Each tab holds a split
 * container: the left side is a table layout with the workspace, rulers, scroll bars, a preview
 * box and a collapse splitter, and the right side stacks a formula text box above the spreadsheet
 * controls. procNewTab runs in this order: it checks the tab-count limits, picks the insertion
 * index from InsertPos, creates and wires the controls, inserts the page, gives it the first
 * unused default title, and then either selects it or restores the previous selection. The
 * spreadsheet objects and procInitTab are touched only when the application is not loading or is
 * processing a command line; otherwise g_bLoadedTabObjects is cleared. The new controls are stored
 * in form fields, so afterwards those fields refer to this tab's controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection.Emit;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BarCoder;
using EzBarCode_DotNet;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.me;
using BelneTo.Model;
using BelneTo.Objects;
using BelneTo.Softek;
using MagicLibrary;
using NTwain.Data;
using QRCoder;
using Crownwood.Magic.Controls;
using Twain;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Returns -1 when a limit check stops the call. Otherwise it returns the index the
        /// previously selected tab holds after the insert, not the new tab's index.
        /// bSelectAfterCreate decides whether the new tab ends up selected, bKeepInsertPos leaves
        /// InsertPos set for the next call, and passing false for bCheckLimit skips both count
        /// checks and their dialogs.
        /// </summary>
        public int procNewTab(bool bSelectAfterCreate = true, bool bKeepInsertPos = false, bool bCheckLimit = true)
        {
            // Hard limit: with 20 or more pages the call is refused. InsertPos is cleared so a
            // pending insert position does not carry over to a later call.
            if (this.PageCount >= 20 && bCheckLimit)
            {
                MessageBox.Show("タブの作成は最大２０個までとなります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.InsertPos = -1;
                return -1;
            }
            // Soft limit from 10 pages: the user is warned about stability, and Cancel aborts the
            // same way as the hard limit. Because of short-circuiting, the dialog appears only
            // when the count is at least 10 and bCheckLimit is true.
            if (this.PageCount >= 10 && bCheckLimit && DialogResult.Cancel == MessageBox.Show("タブを多く作成した場合、ご利用のパソコンの環境によっては\r\n本ソフトウェアの動作が不安定となる可能性があります。\r\n新規タブの追加を実行しますか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
            {
                this.InsertPos = -1;
                return -1;
            }
            int currentPage = this.CurrentPage;
            // num is 1 when the new page goes at or before the selected index, because inserting
            // there pushes the selected tab one place right. Example: current 3 with InsertPos 1
            // gives num 1, and the old tab ends at 4; InsertPos 5 gives num 0. With InsertPos -1
            // the page goes to index 0, and a nonnegative current index gives num 1. num must be
            // computed here, before InsertPos is reset below.
            int num = (currentPage >= this.InsertPos) ? 1 : 0;
            if (this.InsertPos >= 0)
            {
                // CurrentPage becomes the insertion index. procInitTab, the Insert call and the
                // title search below all rely on it pointing at the new page.
                this.CurrentPage = this.InsertPos;
                // Keeping InsertPos lets a following call insert at the same index again.
                if (!bKeepInsertPos)
                {
                    this.InsertPos = -1;
                }
            }
            else
            {
                // With no pending position, the new tab is placed first.
                this.CurrentPage = 0;
            }
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainFrame));

            // タブページとレイアウトパネルのインスタンス作成
            this.tabPage = new Crownwood.Magic.Controls.TabPage();
            // Each call assigns fresh controls to these form fields, replacing the references held
            // for the previous tab.
            this.Splitter = new CollapsibleSplitter();
            this.ContainerAll = new CustomSplitConatiner();
            this.LayoutPane = new BrivirenTableLayoutPanel();
            // The spreadsheet controls are built only outside the loading phase, or when a command
            // line is being processed. The same condition guards most later uses of them in this
            // method.
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                BrivirenApp.WriteBJYLogFile("<< this.SpreadMain = new BrivirenFpSpread(S)");
                this.SpreadMain = new BrivirenFpSpread(new BrivirenFpSpread.ZoomInOutByPinch(this.fpSpread_ZoomingByPinch));
                BrivirenApp.WriteBJYLogFile("<< this.SpreadTemp = new BrivirenFpSpread(S)");
                this.SpreadTemp = new BrivirenFpSpread(new BrivirenFpSpread.ZoomInOutByPinch(this.fpSpread_ZoomingByPinch));
                BrivirenApp.WriteBJYLogFile("<< this.SpreadFormula = new BrivirenFpSpread(S)");
                this.SpreadFormula = new BrivirenFpSpread(new BrivirenFpSpread.ZoomInOutByPinch(this.fpSpread_ZoomingByPinch));
                BrivirenApp.WriteBJYLogFile("<< this.SpreadFormula = new BrivirenFpSpread(E)");
            }
            else
            {
                // Records that this tab was created without its spreadsheet objects.
                BrivirenApp.g_bLoadedTabObjects = false;
            }
            this.toolStripSeparator37 = new ToolStripSeparator();
            this.toolStripSeparator36 = new ToolStripSeparator();
            this.toolStripSeparator38 = new ToolStripSeparator();
            this.HScrollObject = new BrivirenHScrollBar();
            this.VScrollObject = new BrivirenVScrollBar();
            // The panel here and the Workspace below share the same two scroll bar instances.
            this.WorkspacePanelObject = new ParentPanel(this.HScrollObject, this.VScrollObject);
            this.PreviewPanelObject = new Panel();
            this.previewBox = new PictureBox();
            this.TextEditor = new BrivirenEditBox();
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                this.SpreadForPrint = new BrivirenFpSpread(new BrivirenFpSpread.ZoomInOutByPinch(this.fpSpread_ZoomingByPinch));
                this.SheetForFormula = new FarPoint.Win.Spread.SheetView();
            }
            // Workspace receives both scroll bars, plus callbacks for pinch zoom and for reading
            // the document zoom value.
            this.Workspace = new Background(this.HScrollObject, this.VScrollObject, new ZoomInOutByPinch(this.ZoomingByPinch), new GetDocumentZoomValue(this.GetDocumentMFZoom));
            this.HorizontalRuler = new BrivirenPictureBox();
            this.VerticalRuler = new BrivirenPictureBox();
            this.OriginRuler = new BrivirenPictureBox();
            this.toolStripSeparator40 = new ToolStripSeparator();
            this.FormulaEditor = new TextBox();

            // 水平スプリットコンテナの初期化
            this.ContainerTable = new SplitContainer();

            // 水平スプリットコンテナの初期化
            ((ISupportInitialize)this.ContainerAll).BeginInit();
            // Init and layout are suspended before the containers are filled. They are resumed
            // only after the page is inserted, so property changes do not trigger a layout pass
            // each time.
            this.ContainerAll.Panel1.SuspendLayout();
            this.ContainerAll.Panel2.SuspendLayout();
            this.ContainerTable.Panel1.SuspendLayout();
            this.ContainerTable.Panel2.SuspendLayout();
            this.ContainerTable.SuspendLayout();
            this.ContainerAll.SuspendLayout();

            this.LayoutPane.SuspendLayout();

            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                this.SpreadMain.BeginInit();
                this.SpreadTemp.BeginInit();
                this.SpreadFormula.BeginInit();
            }
            this.WorkspacePanelObject.SuspendLayout();
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                this.SpreadForPrint.BeginInit();
            }
            ((ISupportInitialize)this.Workspace).BeginInit();
            ((ISupportInitialize)this.HorizontalRuler).BeginInit();
            ((ISupportInitialize)this.VerticalRuler).BeginInit();
            ((ISupportInitialize)this.OriginRuler).BeginInit();
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                this.SheetForFormula.BeginInit();
            }

            // The collapse splitter is given ContainerAll.Panel2, the formula-and-spreadsheet
            // side, as the control it hides. Its click also goes to horzSpliter_Click.
            this.Splitter.AnimationDelay = 20;
            this.Splitter.AnimationStep = 20;
            this.Splitter.Width = 30;
            this.Splitter.BorderStyle3D = Border3DStyle.Flat;
            this.Splitter.ControlToHide = this.ContainerAll.Panel2;
            this.Splitter.Dock = DockStyle.Right;
            this.Splitter.ExpandParentForm = false;
            this.Splitter.IsPropertySpliter = false;
            this.Splitter.Name = "horzSpliter";
            this.Splitter.TabIndex = 3;
            this.Splitter.TabStop = false;
            this.Splitter.UseAnimations = false;
            this.Splitter.VisualStyle = VisualStyles.Default;
            this.Splitter.Margin = new Padding(0);
            this.Splitter.Padding = new Padding(0);
            this.Splitter.Click += new EventHandler(this.horzSpliter_Click);
            this.ContainerAll.BackColor = SystemColors.ControlDark;
            this.ContainerAll.Dock = DockStyle.Fill;
            this.ContainerAll.Name = "ContainerAll";
            this.ContainerAll.Panel1.BackColor = SystemColors.ControlDark;
            this.ContainerAll.Panel1.Controls.Add(this.LayoutPane);
            this.ContainerAll.Panel1MinSize = 16;
            this.ContainerTable.Dock = DockStyle.Fill;
            this.ContainerTable.Location = new Point(0, 0);
            this.ContainerTable.Name = "ContainerTable";
            this.ContainerTable.Orientation = Orientation.Horizontal;
            this.ContainerAll.Panel2.BackColor = SystemColors.ControlDark;
            this.ContainerAll.Panel2.SizeChanged += new EventHandler(this.ResizeSplitContainer);
            this.ContainerAll.SplitterWidth = 3;
            this.ContainerAll.TabIndex = 3;
            this.ContainerAll.Panel2.Controls.Add(this.ContainerTable);
            this.ContainerTable.SplitterWidth = 3;
            this.ContainerTable.Panel1.Controls.Add(this.FormulaEditor);
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                this.ContainerTable.Panel2.Controls.Add(this.SpreadMain);
                this.ContainerTable.Panel2.Controls.Add(this.SpreadFormula);
            }

            // The formula pane keeps at least the toolbar height plus 25 pixels. FixedPanel.Panel1
            // holds its height when the container resizes, so the spreadsheet pane takes up the
            // change.
            this.ContainerTable.Panel1MinSize = this.ToolTable.Height + 25;
            this.ContainerTable.FixedPanel = FixedPanel.Panel1;

            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new Size(6, 0x1f);
            // These toolbar items are form members shared by all tabs and are reconfigured on each
            // call. The slider bounds come from the first and last entries of the table view's
            // zoom list.
            this.ToolTableZoom.FlatStyle = FlatStyle.Standard;
            this.ToolTableTrackerBar.MinValue = BrivirenTableView.m_nlistZoomTable[0];
            this.ToolTableTrackerBar.MaxValue = BrivirenTableView.m_nlistZoomTable[BrivirenTableView.m_nlistZoomTable.Length - 1];
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new Size(6, 0x1f);
            this.ToolComboBoxZoom.Name = "ToolComboBoxZoom";
            this.ToolComboBoxZoom.Text = "背景画像拡大縮小";
            this.ToolComboBoxZoom.FlatStyle = FlatStyle.Standard;
            this.ToolComboBoxZoom.Margin = new Padding(0, 10, 0, 10);
            // The background zoom slider gets its bounds the same way, from the object view's zoom
            // list.
            this.ToolBackgroundTrackerBar.MinValue = BrivirenObjectView.m_nlistZoom[0];
            this.ToolBackgroundTrackerBar.MaxValue = BrivirenObjectView.m_nlistZoom[BrivirenObjectView.m_nlistZoom.Length - 1];
            this.TextEditor.AlignTextHorizon = BrivirenTextAlignment.left;
            this.TextEditor.AlignTextVertical = BrivirenTextAlignment.left;
            this.TextEditor.BackColor = SystemColors.Window;
            this.TextEditor.CaretSize = 2;
            this.TextEditor.CharDistance = 0f;
            this.TextEditor.Cursor = Cursors.IBeam;
            this.TextEditor.DefaultFontSizeAutoLimit = false;
            this.TextEditor.DefaultFontSizeMax = 0;
            this.TextEditor.DefaultFontSizeMin = 0;
            // The in-place text editor starts disabled, hidden, 1x1 and in the HIDE state; it
            // stays inactive until something enables and shows it.
            this.TextEditor.Enabled = false;
            this.TextEditor.Font = new Font("Meiryo UI", 14.25f);
            this.TextEditor.FontAutoSize = false;
            this.TextEditor.LineSpace = 3f;
            this.TextEditor.Location = new Point(0, 0);
            this.TextEditor.Name = "TextEditor";
            this.TextEditor.NoWrap = false;
            this.TextEditor.Size = new Size(1, 1);
            this.TextEditor.State = EDITOR_STATE.HIDE;
            this.TextEditor.TabIndex = 2;
            this.TextEditor.Vertical = false;
            this.TextEditor.Visible = false;
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                // The print spreadsheet is kept hidden inside the workspace panel.
                this.SpreadForPrint.AccessibleDescription = string.Empty;
                this.SpreadForPrint.Location = new Point(0x9b, 0x26);
                this.SpreadForPrint.Name = "SpreadForPrint";
                this.SpreadForPrint.Size = new Size(0xc8, 100);
                this.SpreadForPrint.TabIndex = 1;
                this.SpreadForPrint.Visible = false;
            }
            this.Workspace.Location = new Point(0, 0);
            this.Workspace.BorderStyle = BorderStyle.FixedSingle;
            this.Workspace.Margin = new Padding(0);
            this.Workspace.Name = "TextEditor";
            this.Workspace.Size = new Size(1, 1);
            this.Workspace.TabIndex = 0;
            this.Workspace.TabStop = false;
            this.Workspace.KeyUp += new KeyEventHandler(this.pictureBoxObjectView_KeyUp);
            this.Workspace.Paint += new PaintEventHandler(this.pictureBoxObjectView_Paint);
            this.Workspace.MouseDoubleClick += new MouseEventHandler(this.pictureBoxObjectView_DoubleClick);
            this.Workspace.MouseDown += new MouseEventHandler(this.pictureBoxObjectView_MouseDown);
            this.Workspace.MouseMove += new MouseEventHandler(this.pictureBoxObjectView_MouseMove);
            this.Workspace.MouseUp += new MouseEventHandler(this.pictureBoxObjectView_MouseUp);
            this.Workspace.MouseWheel += new MouseEventHandler(this.pictureBoxObjectView_MouseWheel);
            this.Workspace.PreviewKeyDown += new PreviewKeyDownEventHandler(this.pictureBoxObjectView_PreviewKeyDown);
            this.previewBox.Dock = DockStyle.Fill;
            this.previewBox.Image = Jalrelin.resources.Properties.Resources.PreviewIcon_Image;
            this.previewBox.Location = new Point(0, 0);
            this.previewBox.Name = "previewBox";
            this.previewBox.Size = new Size(0x1c, 0x1e);
            this.previewBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.previewBox.TabIndex = 9;
            this.previewBox.TabStop = false;
            this.previewBox.MouseClick += new MouseEventHandler(this.previewBox_MouseClick);
            this.PreviewPanelObject.Controls.Add(this.previewBox);
            this.PreviewPanelObject.BackColor = SystemColors.Control;
            this.PreviewPanelObject.Dock = DockStyle.Fill;
            this.PreviewPanelObject.Margin = new Padding(0);
            this.PreviewPanelObject.Name = "PreviewPanelObject";
            this.PreviewPanelObject.TabIndex = 8;

            //
            // LayoutPane
            //
            this.LayoutPane.AutoSize = true;
            this.LayoutPane.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // The grid is 4x4. Column 1 and row 2 take all remaining space for the workspace, and
            // column 3 is a fixed 15 pixels for the splitter. Column 0 and row 1 (rulers) and
            // column 2 and row 3 (scroll bars) start at zero size, so those controls stay hidden
            // until the styles are changed.
            this.LayoutPane.ColumnCount = 4;
            this.LayoutPane.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            this.LayoutPane.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.LayoutPane.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0f));
            this.LayoutPane.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15f));
            this.LayoutPane.RowCount = 4;
            this.LayoutPane.RowStyles.Add(new RowStyle(SizeType.AutoSize, 0f));
            this.LayoutPane.RowStyles.Add(new RowStyle(SizeType.Absolute, 0f));
            this.LayoutPane.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.LayoutPane.RowStyles.Add(new RowStyle(SizeType.Absolute, 0f));
            // Cell placement (column, row): workspace (1,2), horizontal ruler (1,1), vertical
            // ruler (0,2), origin ruler in the corner (0,1), vertical scroll bar from (2,1),
            // preview box (2,3) between the two scroll bars, horizontal scroll bar (0,3) and
            // splitter (3,0).
            this.LayoutPane.Controls.Add(this.WorkspacePanelObject, 1, 2);
            this.LayoutPane.Controls.Add(this.HScrollObject, 0, 3);
            this.LayoutPane.Controls.Add(this.HorizontalRuler, 1, 1);
            this.LayoutPane.Controls.Add(this.VerticalRuler, 0, 2);
            this.LayoutPane.Controls.Add(this.OriginRuler, 0, 1);
            this.LayoutPane.Controls.Add(this.VScrollObject, 2, 1);
            this.LayoutPane.Controls.Add(this.PreviewPanelObject, 2, 3);
            this.LayoutPane.Controls.Add(this.Splitter, 3, 0);
            this.LayoutPane.Cursor = Cursors.Default;
            this.LayoutPane.Dock = DockStyle.Fill;
            this.LayoutPane.Margin = new Padding(0);
            this.LayoutPane.Padding = new Padding(0);
            this.LayoutPane.Name = "LayoutPane";
            this.LayoutPane.TabIndex = 0;
            this.LayoutPane.CellPaint += new TableLayoutCellPaintEventHandler(this.tableLayoutPane_CellPaint);
            // The splitter spans all four rows. The horizontal scroll bar spans columns 0 and 1,
            // so it runs under both the vertical ruler and the workspace.
            this.LayoutPane.SetRowSpan(this.Splitter, 4);
            this.LayoutPane.SetColumnSpan(this.HScrollObject, 2);
            this.HScrollObject.Cursor = Cursors.Default;
            this.HScrollObject.Dock = DockStyle.Fill;
            this.HScrollObject.Name = "HScrollObject";
            this.HScrollObject.TabIndex = 1;
            this.HScrollObject.Scroll += new ScrollEventHandler(this.hscrollObjectView_Scroll);
            this.HScrollObject.Visible = true;
            this.HorizontalRuler.BackColor = Color.White;
            this.HorizontalRuler.Cursor = Cursors.Default;
            this.HorizontalRuler.Dock = DockStyle.Fill;
            this.HorizontalRuler.Margin = new Padding(0);
            this.HorizontalRuler.Name = "HorizontalRuler";
            this.HorizontalRuler.TabIndex = 5;
            this.HorizontalRuler.TabStop = false;
            this.HorizontalRuler.Paint += new PaintEventHandler(this.panelHRuler_Paint);
            this.HorizontalRuler.MouseDown += new MouseEventHandler(this.panelHRuler_MouseDown);
            this.HorizontalRuler.MouseMove += new MouseEventHandler(this.panelHRuler_MouseMove);
            this.HorizontalRuler.MouseUp += new MouseEventHandler(this.panelHRuler_MouseUp);
            this.VerticalRuler.BackColor = Color.White;
            this.VerticalRuler.Cursor = Cursors.Default;
            this.VerticalRuler.Dock = DockStyle.Fill;
            this.VerticalRuler.Margin = new Padding(0);
            this.VerticalRuler.Name = "VerticalRuler";
            this.VerticalRuler.TabIndex = 6;
            this.VerticalRuler.TabStop = false;
            this.VerticalRuler.Paint += new PaintEventHandler(this.panelVRuler_Paint);
            this.VerticalRuler.MouseDown += new MouseEventHandler(this.panelVRuler_MouseDown);
            this.VerticalRuler.MouseMove += new MouseEventHandler(this.panelVRuler_MouseMove);
            this.VerticalRuler.MouseUp += new MouseEventHandler(this.panelVRuler_MouseUp);
            this.OriginRuler.BackColor = Color.White;
            this.OriginRuler.Cursor = Cursors.Default;
            this.OriginRuler.Dock = DockStyle.Fill;
            this.OriginRuler.Margin = new Padding(0);
            this.OriginRuler.Name = "OriginRuler";
            this.OriginRuler.TabIndex = 7;
            this.OriginRuler.TabStop = false;
            this.OriginRuler.Paint += new PaintEventHandler(this.panelOriginRuler_Paint);
            this.OriginRuler.MouseDoubleClick += new MouseEventHandler(this.panelOriginRuler_MouseDoubleClick);
            this.OriginRuler.MouseDown += new MouseEventHandler(this.panelOriginRuler_MouseDown);
            this.OriginRuler.MouseMove += new MouseEventHandler(this.panelOriginRuler_MouseMove);
            this.OriginRuler.MouseUp += new MouseEventHandler(this.panelOriginRuler_MouseUp);
            this.VScrollObject.Cursor = Cursors.Default;
            this.VScrollObject.Dock = DockStyle.Fill;
            this.VScrollObject.Name = "VScrollObject";
            // Spanning rows 1 and 2 puts the vertical scroll bar beside both the horizontal ruler
            // and the workspace.
            this.LayoutPane.SetRowSpan(this.VScrollObject, 2);
            this.VScrollObject.TabIndex = 2;
            this.VScrollObject.Scroll += new ScrollEventHandler(this.vscrollObjectView_Scroll);
            this.VScrollObject.ValueChanged += new EventHandler(this.vscrollObjectView_ValueChanged);
            this.FormulaEditor.TextAlign = HorizontalAlignment.Left;
            this.FormulaEditor.BackColor = SystemColors.Window;
            this.FormulaEditor.Cursor = Cursors.IBeam;
            this.FormulaEditor.Enabled = true;
            this.FormulaEditor.GotFocus += new EventHandler(this.FormulaEditor_GotFocus);
            this.FormulaEditor.LostFocus += new EventHandler(this.FormulaEditor_LostFocus);
            this.FormulaEditor.KeyUp += new KeyEventHandler(this.FormulaEditor_KeyUp);
            this.FormulaEditor.KeyDown += new KeyEventHandler(this.FormulaEditor_KeyDown);
            this.FormulaEditor.Font = new Font("Meiryo UI", 11f);
            this.FormulaEditor.Name = "FormulaEditor";
            this.FormulaEditor.WordWrap = false;
            this.FormulaEditor.Location = new Point(0, 0);
            // The width is taken from the panel, but with Dock Fill the box is resized to the
            // whole panel once layout resumes.
            this.FormulaEditor.Size = new Size(this.ContainerTable.Panel1.Width - 2, 20);
            this.FormulaEditor.Multiline = true;
            this.FormulaEditor.Visible = true;
            this.FormulaEditor.Dock = DockStyle.Fill;
            this.FormulaEditor.ScrollBars = ScrollBars.Vertical;
            // Enabled was set true above and is set false here, so the formula editor ends this
            // setup disabled.
            this.FormulaEditor.Enabled = false;
            this.m_bCotainerTableSizeSetting = false;

            // tabControl.control SpreadMain
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                this.SpreadMain.AccessibleDescription = string.Empty;
                // Undo is off on the main spreadsheet, and AllowUserZoom is disabled further down.
                this.SpreadMain.AllowUndo = false;
                this.SpreadMain.BackColor = SystemColors.ControlDark;
                this.SpreadMain.Margin = new Padding(0);
                this.SpreadMain.Name = "SpreadMain";
                this.SpreadMain.Font = new Font("Meiryo UI", 11f, FontStyle.Regular);
                this.SpreadMain.TabIndex = 2;
                this.SpreadMain.Visible = true;
                // These handlers are methods of the form, so every tab's main spreadsheet reports
                // editing, sizing, selection, filter, change and zoom events to the same code.
                this.SpreadMain.EditModeStarting += new EditModeStartingEventHandler(this.fpSpread_EditStarting);
                this.SpreadMain.EditModeOn += new EventHandler(this.fpSpread_EditModeOn);
                this.SpreadMain.EditModeOff += new EventHandler(this.fpSpread_EditModeOff);
                this.SpreadMain.RowHeightChanged += new RowHeightChangedEventHandler(this.fpSpread_RowHeightChanged);
                this.SpreadMain.ColumnWidthChanging += new ColumnWidthChangingEventHandler(this.fpSpread_ColumnWidthChanging);
                this.SpreadMain.RowHeightChanging += new RowHeightChangingEventHandler(this.fpSpread_RowHeightChanging);
                this.SpreadMain.ColumnWidthChanged += new ColumnWidthChangedEventHandler(this.fpSpread_ColumnWidthChanged);
                this.SpreadMain.SelectionChanged += new SelectionChangedEventHandler(this.fpSpread_SelectionChanged);
                this.SpreadMain.AutoFilteredColumn += new AutoFilteredColumnEventHandler(this.fpSpread_AutoFilteredColumnEventHandler);
                this.SpreadMain.Change += new ChangeEventHandler(this.fpSpread_Change);
                this.SpreadMain.CellDoubleClick += new CellClickEventHandler(this.fp_CellDoubleClick);
                this.SpreadMain.EditChange += new EditorNotifyEventHandler(this.fpSpread_EditChange);
                this.SpreadMain.UserZooming += new UserZoomingEventHandler(this.fpSpread_UserZooming);

                this.SpreadMain.MouseWheel += new MouseEventHandler(this.fpSpread_MouseWheel);
                this.SpreadMain.GotFocus += new EventHandler(this.fpSpread_GotFocus);
                this.SpreadMain.KeyDown += new KeyEventHandler(this.fpSpread_KeyDown);
                this.SpreadMain.LostFocus += new EventHandler(this.fpSpread_LostFocus);
                this.SpreadMain.MouseDown += new MouseEventHandler(this.fpSpread_MouseDown);
                this.SpreadMain.MouseUp += new MouseEventHandler(this.fpSpread_MouseUp);
                this.SpreadMain.PreviewKeyDown += new PreviewKeyDownEventHandler(this.fpSpread_PreviewKeyDown);
                this.SpreadMain.Location = new Point(0, 0);
                this.SpreadMain.BorderStyle = BorderStyle.FixedSingle;
                this.SpreadMain.Dock = DockStyle.Fill;
                this.SpreadMain.AllowUserZoom = false;
                this.SpreadMain.MouseMove += new MouseEventHandler(this.fpSpread_MouseMove);
                this.SpreadMain.FocusRenderer = new EnhancedFocusIndicatorRenderer(2);
            }


            // The workspace panel accepts drag-and-drop, and every drag event is routed to the
            // WorkspaceMain handlers.
            this.WorkspacePanelObject.AllowDrop = true;
            this.WorkspacePanelObject.QueryContinueDrag += new QueryContinueDragEventHandler(this.WorkspaceMain_QueryContinueDrag);
            this.WorkspacePanelObject.GiveFeedback += new GiveFeedbackEventHandler(this.WorkspaceMain_GiveFeedback);
            this.WorkspacePanelObject.DragOver += new DragEventHandler(this.WorkspaceMain_DragOver);
            this.WorkspacePanelObject.DragEnter += new DragEventHandler(this.WorkspaceMain_DragEnter);
            this.WorkspacePanelObject.DragDrop += new DragEventHandler(this.WorkspaceMain_DragDrop);
            this.WorkspacePanelObject.DragLeave += new EventHandler(this.workspaceMain_DragLeave);
            this.WorkspacePanelObject.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.WorkspacePanelObject.BackColor = SystemColors.ControlDark;
            // Add order sets the z-order: earlier-added controls sit in front, so the text editor
            // overlays the print spreadsheet and the workspace when shown.
            this.WorkspacePanelObject.Controls.Add(this.TextEditor);
            this.WorkspacePanelObject.Controls.Add(this.SpreadForPrint);
            this.WorkspacePanelObject.Controls.Add(this.Workspace);
            this.WorkspacePanelObject.Dock = DockStyle.Fill;
            this.WorkspacePanelObject.Margin = new Padding(0);
            this.WorkspacePanelObject.Name = "WorkspacePanelObject";
            this.WorkspacePanelObject.TabIndex = 4;
            this.WorkspacePanelObject.MouseDown += new MouseEventHandler(this.ContainerPanel_MouseDown);


            // 数式フォーミュラ処理用シート設定
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                // The formula sheet is reset and sized to 501 columns by 2000 rows. Its cell
                // changes are reported to fpSheetFormula_CellChanged.
                this.SheetForFormula.Reset();
                this.SheetForFormula.SheetName = "Sheet1";
                this.SheetForFormula.ReferenceStyle = ReferenceStyle.R1C1;
                this.SheetForFormula.ColumnCount = 501;
                this.SheetForFormula.RowCount = 2000;
                this.SheetForFormula.CellChanged += new SheetViewEventHandler(this.fpSheetFormula_CellChanged);
                this.SheetForFormula.ReferenceStyle = ReferenceStyle.A1;


                // tabControl.control SpreadTemp
                this.SpreadTemp.AccessibleDescription = string.Empty;
                // The temporary spreadsheet has undo off and stays hidden.
                this.SpreadTemp.AllowUndo = false;
                this.SpreadTemp.BorderStyle = BorderStyle.None;
                this.SpreadTemp.Dock = DockStyle.Fill;
                this.SpreadTemp.Name = "SpreadTemp";
                this.SpreadTemp.TabIndex = 4;
                this.SpreadTemp.Visible = false;


                // tabControl.control SpreadFormula
                this.SpreadFormula.AccessibleDescription = string.Empty;
                // SpreadFormula carries SheetForFormula but is kept invisible at zero size.
                this.SpreadFormula.Location = new Point(9, 0x6d);
                this.SpreadFormula.Name = "SpreadFormula";
                this.SpreadFormula.Sheets.AddRange(new SheetView[] { this.SheetForFormula });
                this.SpreadFormula.Size = new Size(0, 0);
                this.SpreadFormula.TabIndex = 3;
                this.SpreadFormula.Visible = false;


            }

            //
            // tabPage
            //
            this.tabPage.Dock = DockStyle.Fill;
            // The whole split container becomes the tab page content. Every page created here gets
            // the same Name, so Title is what differs between tabs.
            this.tabPage.Controls.Add(this.ContainerAll);
            this.tabPage.BackgroundImageLayout = ImageLayout.None;
            this.tabPage.Location = new Point(0, 0);
            this.tabPage.Name = "tabPage1";
            this.tabPage.TabIndex = 0;

            // タブ初期値
            BrivirenApp.WriteBJYLogFile("<< procInitTab()(S)");
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                // procInitTab runs before the page is inserted into the tab control, with
                // CurrentPage already set to the insertion index.
                this.procInitTab();
            }
            BrivirenApp.WriteBJYLogFile("<< procInitTab()(E)");

            // IsTabAddNewing is true only while the page is inserted, so any event the tab control
            // raises during Insert sees that a new tab is being added.
            BrivirenApp.IsTabAddNewing = true;
            this.tabControl.TabPages.Insert(this.CurrentPage, this.tabPage);
            BrivirenApp.IsTabAddNewing = false;

            // SHOW_H collapses the spreadsheet side; SHOW_HV and any other value keep it expanded.
            if (BrivirenRegistry.Default.ShowBothWindow == SHOW_VALUE.SHOW_HV)
            {
                this.ContainerAll.Panel2Collapsed = false;
            }
            else if (BrivirenRegistry.Default.ShowBothWindow == SHOW_VALUE.SHOW_H)
            {
                this.ContainerAll.Panel2Collapsed = true;
            }
            else
            {
                this.ContainerAll.Panel2Collapsed = false;
            }
            // The splitter position is restored from the stored value for every new tab.
            this.ContainerAll.SplitterDistance = BrivirenRegistry.AutoValue.SplitterDistance;

            // Layout resumes only after the page is inserted and the collapse state and splitter
            // distance are set, so the first layout pass uses them.
            this.WorkspacePanelObject.ResumeLayout(false);
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                this.SpreadForPrint.EndInit();
            }
            ((ISupportInitialize)this.Workspace).EndInit();
            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                this.SheetForFormula.EndInit();
            }
            this.ContainerTable.Panel1.ResumeLayout(true);
            this.ContainerTable.Panel2.ResumeLayout(true);
            this.ContainerTable.ResumeLayout(true);
            this.ContainerAll.Panel1.ResumeLayout(true);
            this.ContainerAll.Panel2.ResumeLayout(true);
            ((ISupportInitialize)this.ContainerTable).EndInit();
            ((ISupportInitialize)this.ContainerAll).EndInit();
            this.ContainerAll.ResumeLayout(true);
            this.LayoutPane.ResumeLayout(true);

            // 新規タブ名設定
            int num2 = 0;
            string text;
            bool flag;
            while (true)
            {
                num2++;
                text = "新規書類" + (this.PageCount + num2).ToString();
                flag = false;
                for (int i = 0; i < this.tabControl.TabPages.Count; i++)
                {
                    if (i != this.CurrentPage)
                    {
                        if (this.tabControl.TabPages[i].Title == text)
                        {
                            flag = true;
                        }
                    }
                }
                if (!flag)
                {
                    break;
                }
            }
            this.tabPage.Title = text;


            if ((!BrivirenApp.g_bAppLoading) || (BrivirenApp.IsProcessCommandLine))
            {
                // Runs after the title is assigned, with CurrentPage still on the new tab.
                this.Document.SheetName = this.CurrentSheet.Title;
            }

            // PageCount is incremented only after insertion and naming, so the limit checks and
            // the title search above used the old count.
            this.PageCount++;

            // Selection is also done with IsTabAddNewing set, so selection events can tell they
            // come from tab creation.
            if (bSelectAfterCreate)
            {
                BrivirenApp.IsTabAddNewing = true;
                this.tabControl.SelectedIndex = this.CurrentPage;
                BrivirenApp.IsTabAddNewing = false;
            }
            else
            {
                // Only CurrentPage is updated on this path; tabControl.SelectedIndex is not
                // assigned here.
                this.CurrentPage = currentPage + num;  // 選択しないのであれば、選択していたタブを再選択
            }

            // Creating a tab always marks the document modified, whether or not the tab is
            // selected.
            this._briviren6document.IsModified = true;
            // Returns the shifted index of the previously selected tab. When bSelectAfterCreate is
            // false this equals CurrentPage; when true, CurrentPage holds the new tab's index
            // instead.
            return currentPage + num;
        }
        
    }
}
