namespace BelneTo
{
    internal partial class MainFrame : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>
        /// 表示しているシートのタブを新規作成するメソッド。この中にすべてのタブの部品を作成するコードを配置する。
        /// 最初の表示時にも実行される。
        /// </summary>
        /// <param name="bSelectAfterCreate">追加したタブをアクティブにするか否か。false:キャラット変更(旧プロ互換)、
        /// true: 追加したタブをアクティブにして挿入位置を次のタブにする。</param>
        /// <param name="bKeepInsertPos">true:挿入位置を解除しない、false:挿入位置を解除する。</param>
        /// <returns>タブ追加後のアクティブになったタブ。</returns>
        public int procNewTab(bool bSelectAfterCreate = true, bool bKeepInsertPos = false, bool bCheckLimit = true)
        {
            //タブを開き過ぎた場合のメッセージ(最大２０タブまで、１０タブから確認ダイアログを表示する)
            if (PageCount >= 20)
            {
                // With bCheckLimit false, neither the 20-tab cap nor the confirmation below
                // applies, so this method enforces no upper bound.
                if (bCheckLimit)
                {
                    System.Windows.Forms.MessageBox.Show("タブの作成は最大２０個までとなります。", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // The pending insert position is dropped even though nothing is created, so
                    // the next call inserts at index 0 unless InsertPos is set again. A return of
                    // -1 tells the caller no tab was added.
                    InsertPos = -1;
                    return -1;
                }
            }
            // The count excludes the tab being added, so the confirmation appears when creating
            // the 11th through 20th tab. The 21st is stopped by the check above.
            if (PageCount >= 10)
            {
                // bCheckLimit is tested first, so the dialog is never shown when checks are off.
                // Closing the OK/Cancel box without choosing also returns Cancel and aborts the
                // add.
                if (bCheckLimit && System.Windows.Forms.DialogResult.Cancel == System.Windows.Forms.MessageBox.Show("タブを多く作成した場合、ご利用のパソコンの環境によっては\r\n本ソフトウェアの動作が不安定となる可能性があります。\r\n新規タブの追加を実行しますか？", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk))
                {
                    // As with the hard limit, an aborted add also discards InsertPos.
                    InsertPos = -1;
                    return -1;
                }
            }
            // Captured before CurrentPage is redirected to the insert index below. Both the return
            // value and the restore at the end are based on it.
            int nActiveTab = CurrentPage;
            // Offset of the tab that was active on entry, once the new tab is inserted at
            // CurrentPage below. It is 0 when that tab sits before the insert index and 1 when the
            // new tab lands at or before it. With InsertPos -1 the new tab goes to index 0, so the
            // offset is always 1. Example: active 2 and InsertPos 4 give 0, so the tab stays at 2.
            // Active 2 with InsertPos 2 or -1 gives 1, so the tab moves to 3. This must be
            // computed before InsertPos is cleared below.
            int nPos = nActiveTab < InsertPos ? 0 : 1;

            if (InsertPos >= 0)
            {
                CurrentPage = InsertPos;
                // Keeping InsertPos leaves it unchanged, so the next call inserts at this same
                // index, in front of the tab added now.
                if (!bKeepInsertPos)
                {
                    InsertPos = -1;
                }
            }
            else
            {
                // With no pending position the new tab goes to the front of the tab strip.
                CurrentPage = 0;
            }

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFrame));
            // These are members, not locals. Every call rebinds them to the controls of the tab
            // being built, so afterwards they refer to the newest tab's parts until other code
            // reassigns them.
            tabPage = new Crownwood.Magic.Controls.TabPage();
            Splitter = new BelneTo.Extension.CollapsibleSplitter();
            ContainerAll = new BelneTo.Objects.CustomSplitConatiner();
            ToolBackground = new BelneTo.MainClasses.CustomToolStrip(true);
            LayoutPane = new ItiTableLayoutPanel();
            SpreadMain = new ItiFpSpread(new ItiFpSpread.ZoomInOutByPinch(fpSpread_ZoomingByPinch));
            ToolTable = new BelneTo.MainClasses.CustomToolStrip(true);
            SpreadTemp = new ItiFpSpread(new ItiFpSpread.ZoomInOutByPinch(fpSpread_ZoomingByPinch));
            SpreadFormula = new ItiFpSpread(new ItiFpSpread.ZoomInOutByPinch(fpSpread_ZoomingByPinch));
            this.toolStripBackgroundFromScanner = new ItiToolStripButton();
            this.toolStripBackgroundFromFile = new ItiToolStripButton();
            this.ToolBackgroundExpert = new ItiToolStripButton();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolComboBoxZoom = new BelneTo.PropSheet.ItiToolStripComboBox();
            this.ToolBackgroundZoomPanel = new BelneTo.PropSheet.ItiToolStripBackgroundPanel();
            this.ToolBackgroundZoomNormal = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolBackgroundZoomAll = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolBackgroundAdjustOffset = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolBackgroundAdjustAngle = new ItiToolStripButton();
            this.ToolBackgroundRotateCW = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolViewRuler = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolViewGrid = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.toolStripObjectFieldInfo = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.toolStripObjectSelectObject = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.toolStripEditUndo = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.toolStripEditRedo = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.toolStripEditDelete = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.toolStripEditPaste = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.toolStripEditCut = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.toolStripEditCopy = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolBackgroundRotateCCW = new ItiToolStripButton();
            this.ToolBackgroundRotateFlip = new ItiToolStripButton();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.HScrollObject = new BelneTo.MainClasses.ItiHScrollBar();
            this.VScrollObject = new BelneTo.MainClasses.ItiVScrollBar();
            // The scroll bars are created just above because this panel and Workspace take them in
            // their constructors. If these lines were reordered, the previous tab's bars or null
            // would be passed.
            this.WorkspacePanelObject = new BelneTo.MainClasses.ParentPanel(HScrollObject, VScrollObject);
            this.PreviewPanelObject = new System.Windows.Forms.Panel();
            this.previewBox = new System.Windows.Forms.PictureBox();
            this.TextEditor = new BelneTo.Objects.ItiEditBox();
            this.SpreadForPrint = new ItiFpSpread(new ItiFpSpread.ZoomInOutByPinch(fpSpread_ZoomingByPinch));
            this.SheetForFormula = new FarPoint.Win.Spread.SheetView();
            // Gets the same two scroll bars as WorkspacePanelObject, plus callbacks for pinch zoom
            // and for reading the document zoom.
            this.Workspace = new BelneTo.MainClasses.Background(this.HScrollObject, this.VScrollObject
                                         , new BelneTo.MainClasses.ZoomInOutByPinch(ZoomingByPinch)
                                         , new BelneTo.MainClasses.GetDocumentZoomValue(GetDocumentMFZoom));
            this.HorizontalRuler = new ItiPictureBox();
            this.VerticalRuler = new ItiPictureBox();
            this.OriginRuler = new ItiPictureBox();
            this.FormulaEditor = new System.Windows.Forms.TextBox();

            this.ToolTableNew = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolTableOpen = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolTableSave = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolTableAutoSize = new ItiToolStripButton();
            this.ToolTableSize = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolTableZoom = new BelneTo.PropSheet.ItiToolStripComboBox();
            this.ToolTableZoomPanel = new BelneTo.PropSheet.ItiToolStripTablePanel();
            this.ToolTableDock = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolTableLink = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            this.ToolTableRefresh = new BelneTo.PropSheet.ItiToolStripRibbonButton();
            ((System.ComponentModel.ISupportInitialize)(this.ContainerAll)).BeginInit();
            // Each BeginInit and SuspendLayout here is paired with an EndInit or ResumeLayout
            // after procInitTab below. Adding and docking children therefore does not trigger a
            // layout pass per property.
            this.ContainerAll.Panel1.SuspendLayout();
            this.ContainerAll.Panel2.SuspendLayout();
            this.ContainerAll.SuspendLayout();
            this.ToolBackground.SuspendLayout();
            this.LayoutPane.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadMain)).BeginInit();
            this.ToolTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadFormula)).BeginInit();
            this.WorkspacePanelObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadForPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Workspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalRuler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalRuler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginRuler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetForFormula)).BeginInit();
            // 
            // Splitter
            // 
            this.Splitter.AnimationDelay = 20;
            this.Splitter.AnimationStep = 20;
            this.Splitter.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            // Collapsing through the splitter hides the table side of ContainerAll, the same
            // Panel2 that Panel2Collapsed toggles below.
            this.Splitter.ControlToHide = this.ContainerAll.Panel2;
            this.Splitter.Dock = System.Windows.Forms.DockStyle.Right;
            this.Splitter.ExpandParentForm = false;
            this.Splitter.IsPropertySpliter = false;
            this.Splitter.Name = "horzSpliter";
            this.Splitter.TabIndex = 3;
            this.Splitter.TabStop = false;
            this.Splitter.UseAnimations = false;
            this.Splitter.VisualStyle = BelneTo.Extension.VisualStyles.Default;
            this.Splitter.Width = 30;
            this.Splitter.Margin = new System.Windows.Forms.Padding(0);
            this.Splitter.Padding = new System.Windows.Forms.Padding(0);
            this.Splitter.Click += new System.EventHandler(this.horzSpliter_Click);
            // 
            // ContainerAll
            // 
            this.ContainerAll.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ContainerAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContainerAll.Name = "ContainerAll";
            // 
            // ContainerAll.Panel1
            // 
            this.ContainerAll.Panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ContainerAll.Panel1.Controls.Add(this.LayoutPane);
            // The object-view side cannot be dragged narrower than 16 pixels.
            this.ContainerAll.Panel1MinSize = 16;
            // 
            // ContainerAll.Panel2
            // 
            this.ContainerAll.Panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ContainerAll.Panel2.Controls.Add(this.SpreadMain);
            this.SpreadMain.Dock = System.Windows.Forms.DockStyle.Fill;
            // This ToolTable add is replaced when the toolbar is re-parented into
            // ContainerTable.Panel1 below.
            this.ContainerAll.Panel2.Controls.Add(this.ToolTable);
            this.ContainerAll.Panel2.Controls.Add(this.SpreadTemp);
            this.ContainerAll.Panel2.Controls.Add(this.SpreadFormula);
            // 表側は ContainerTable に入る (上: ToolTable, 下: スプレッド); ResizeSplitContainer などが読む
            this.ContainerTable = new System.Windows.Forms.SplitContainer();
            this.ContainerTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContainerTable.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // With Panel1 fixed, resizing ContainerTable changes only the spread side, and the
            // toolbar and formula editor panel keeps its height.
            this.ContainerTable.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            // A control has only one parent, so adding ToolTable here removes it from
            // ContainerAll.Panel2, where it was added above.
            this.ContainerTable.Panel1.Controls.Add(this.ToolTable);
            // 数式エディタはツールバーの下を埋める (選択セルの内容・数式を表示し、Enter で確定)
            this.FormulaEditor.Multiline = true;
            this.FormulaEditor.WordWrap = false;
            this.FormulaEditor.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.FormulaEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            // The formula editor starts disabled, as does TextEditor below.
            this.FormulaEditor.Enabled = false;
            this.FormulaEditor.GotFocus += new System.EventHandler(this.FormulaEditor_GotFocus);
            this.FormulaEditor.LostFocus += new System.EventHandler(this.FormulaEditor_LostFocus);
            this.FormulaEditor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormulaEditor_KeyUp);
            this.FormulaEditor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormulaEditor_KeyDown);
            this.ContainerTable.Panel1.Controls.Add(this.FormulaEditor);
            // Docking is laid out from the back of the z-order to the front. Bringing the editor
            // to the front makes its Fill take only the space left after ToolTable is placed.
            this.FormulaEditor.BringToFront();
            // Moving the three spreads here likewise removes them from ContainerAll.Panel2.
            // ContainerTable then becomes the child of that panel in their place.
            this.ContainerTable.Panel2.Controls.Add(this.SpreadMain);
            this.ContainerTable.Panel2.Controls.Add(this.SpreadTemp);
            this.ContainerTable.Panel2.Controls.Add(this.SpreadFormula);
            this.ContainerAll.Panel2.Controls.Add(this.ContainerTable);
            this.ContainerAll.SplitterWidth = 3;
            this.ContainerAll.TabIndex = 3;
            // 
            // ToolBackground
            // 
            this.ToolBackground.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolBackground.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ToolBackground.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripObjectSelectObject,
            this.toolStripEditCopy,
            this.toolStripEditCut,
            this.toolStripEditPaste,
            this.toolStripEditDelete,
            this.toolStripEditUndo,
            this.toolStripEditRedo,
            this.toolStripSeparator37,
            this.ToolComboBoxZoom,
            this.ToolBackgroundZoomPanel,
            this.ToolBackgroundZoomNormal,
            this.ToolBackgroundZoomAll,
            this.toolStripSeparator38,
            this.ToolBackgroundAdjustOffset,
            this.ToolBackgroundRotateCW,
            this.toolStripSeparator36,
            this.ToolViewRuler,
            this.ToolViewGrid,
            this.toolStripObjectFieldInfo});
            this.ToolBackground.Location = new System.Drawing.Point(0, 0);
            this.ToolBackground.Name = "ToolBackground";
            this.ToolBackground.Size = new System.Drawing.Size(440, 40);
            this.ToolBackground.TabIndex = 0;
            this.ToolBackground.Text = "toolStrip2";
            this.ToolBackground.BackColor = System.Drawing.Color.White;
            this.ToolBackground.SizeChanged += new System.EventHandler(ToolBackground_SizeChanged);
            this.ToolBackground.OverflowButton.Click += new System.EventHandler(this.ToolBackgroundOverflowButton_Click);

            //
            // ToolTableZoomPanel
            //
            this.ToolTableZoomPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolTableZoomPanel.Name = "ToolTableZoomPanel";
            this.ToolTableZoomPanel.Size = new System.Drawing.Size(32, 32);

            // 
            // ToolTable
            // 
            this.ToolTable.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolTable.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.ToolTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolTableNew,
            this.ToolTableOpen,
            this.ToolTableSave,
            this.ToolTableSize,
            this.toolStripSeparator40,
            this.ToolTableZoom,
            this.ToolTableZoomPanel,
            this.ToolTableLink,
            this.ToolTableRefresh,
            this.ToolTableDock});
            this.ToolTable.Location = new System.Drawing.Point(0, 0);
            this.ToolTable.Name = "ToolTable";
            this.ToolTable.Size = new System.Drawing.Size(129, 40);
            this.ToolTable.TabIndex = 1;
            this.ToolTable.Text = "toolStrip3";
            this.ToolTable.BackColor = System.Drawing.Color.White;
            this.ToolTable.SizeChanged += new System.EventHandler(this.ToolTable_SizeChanged);

            // 
            //  ToolTableNew
            // 
            this.ToolTableNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolTableNew.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripTableNew_Image;
            this.ToolTableNew.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripTableNew_ImageD;
            this.ToolTableNew.Name = "ToolTableNew";
            this.ToolTableNew.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ToolTableNew.TipString = this.ToolTableNew.ToolTipText = "新規に表データを作成します。";
            this.ToolTableNew.ribbonButton.Click += new System.EventHandler(this.toolStripTableNew_Click);
            // 
            //  ToolTableOpen
            // 
            this.ToolTableOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolTableOpen.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripTableOpen_Image;
            this.ToolTableOpen.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripTableOpen_ImageD;
            this.ToolTableOpen.Name = "ToolTableOpen";
            this.ToolTableOpen.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ToolTableOpen.TipString = this.ToolTableOpen.ToolTipText = "表データをファイルから読み込みます｡";
            this.ToolTableOpen.ribbonButton.Click += new System.EventHandler(this.toolStripTableOpen_Click);
            // 
            //  ToolTableSave
            // 
            this.ToolTableSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolTableSave.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripTableSave_Image;
            this.ToolTableSave.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripTableSave_ImageD;
            this.ToolTableSave.Name = "ToolTableSave";
            this.ToolTableSave.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ToolTableSave.TipString = "作業中の表データを新しい名前で保存します。";
            this.ToolTableSave.ribbonButton.Click += new System.EventHandler(this.toolStripTableSave_Click);
            // 
            //  ToolTableDock
            // 
            this.ToolTableDock.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolTableDock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolTableDock.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripTableDock_Image;
            this.ToolTableDock.Name = "ToolTableDock";
            this.ToolTableDock.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ToolTableDock.TipString = this.ToolTableDock.ToolTipText = "表ウィンドウを分離表示します。";
            this.ToolTableDock.ribbonButton.Click += new System.EventHandler(this.toolStripTableDock_Click);

            // 
            //  ToolTableAutoSize
            // 
            this.ToolTableAutoSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolTableAutoSize.Image = Jalrelin.resources.Properties.Resources.toolStripTableAutoSize_Image;
            this.ToolTableAutoSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolTableAutoSize.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolTableAutoSize.Name = "ToolTableAutoSize";
            this.ToolTableAutoSize.Size = new System.Drawing.Size(24, 24);
            this.ToolTableAutoSize.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ToolTableAutoSize.Text = "セルサイズの自動調整";
            this.ToolTableAutoSize.ToolTipText = "セルのサイズを自動調整します｡";
            this.ToolTableAutoSize.Click += new System.EventHandler(this.toolStripTableAutoSize_Click);
            // 
            //  ToolTableSize
            // 
            this.ToolTableSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolTableSize.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripTableSize_Image;
            this.ToolTableSize.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripTableSize_ImageD;
            this.ToolTableSize.Name = "ToolTableSize";
            this.ToolTableSize.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ToolTableSize.TipString = this.ToolTableSize.ToolTipText = "セルのサイズを手動調整します｡";
            this.ToolTableSize.ribbonButton.Click += new System.EventHandler(this.toolStripTableSize_Click);
            // 
            //  ToolTableLink
            // 
            this.ToolTableLink.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolTableLink.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripTableLink;
            this.ToolTableLink.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripTableLink_D;
            this.ToolTableLink.Name = "ToolTableLink";
            this.ToolTableLink.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ToolTableLink.TipString = this.ToolTableLink.ToolTipText = "外部の表データファイルとリンクします。";
            this.ToolTableLink.ribbonButton.Click += new System.EventHandler(this.toolStripTableLink_Click);
            // 
            //  ToolTableRefresh
            // 
            this.ToolTableRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolTableRefresh.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripTableRefresh;
            this.ToolTableRefresh.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripTableRefresh_D;
            this.ToolTableRefresh.Name = "ToolTableRefresh";
            this.ToolTableRefresh.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.ToolTableRefresh.TipString = this.ToolTableRefresh.ToolTipText = "リンク表データの内容を最新状態に更新します。";
            this.ToolTableRefresh.ribbonButton.Click += new System.EventHandler(this.toolStripTableRefresh_Click);

            // 
            // ToolTable 区切り２
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            this.toolStripSeparator40.Size = new System.Drawing.Size(6, 31);
            // 
            //  toolStripComboBoxTableZoom
            // 
            this.ToolTableZoom.Name = "ToolTableZoom";
            this.ToolTableZoom.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.ToolTableZoom.Text = "表データ拡大縮小";
            this.ToolTableZoom.TipString = this.ToolTableZoom.ToolTipText = "表データの拡大縮小を変更します。";
            this.ToolTableZoom.cmbBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.ToolTableZoom.cmbBox.SelectedIndexChanged += new System.EventHandler(toolStripComboBoxTableZoom_SelectedIndexChanged);
            this.ToolTableZoom.cmbBox.GotFocus += new System.EventHandler(toolStripComboBoxTableZoom_GotFocus);
            this.ToolTableZoom.cmbBox.LostFocus += new System.EventHandler(toolStripComboBoxTableZoom_LostFocus);
            this.ToolTableZoom.cmbBox.KeyDown += new System.Windows.Forms.KeyEventHandler(toolStripComboBoxTableZoom_KeyDown);
            // 表リボンに戻すときの位置 (ToolTable_SizeChanged) はページごとのコンボにも要る
            dic4toolbarposition[this.ToolTableZoom] = this.comboBoxTableZoom.Location;
            // 
            //  ToolTableTrackerBar
            // 
            this.ToolTableTrackerBar.BarControl.MinValue = ItiTableView.m_nlistZoomTable[0];
            this.ToolTableTrackerBar.BarControl.MaxValue = ItiTableView.m_nlistZoomTable[ItiTableView.m_nlistZoomTable.Length - 1];
            this.ToolTableTrackerBar.BarControl.ValueChanged += new Itipro.extension.ItiTrackBar.ValueChangedEventHandler(this.ToolTableTrackerBar_ValueChanged);
            // 
            //  ToolTableZoomOut
            // 
            this.ToolTableZoomOut.ribbonButton.Click += new System.EventHandler(this.ToolTableZoomOut_Click);
            // 
            //  ToolTableZoomIn
            // 
            this.ToolTableZoomIn.ribbonButton.Click += new System.EventHandler(this.ToolTableZoomIn_Click);

            // 
            // toolStripBackgroundFromFile
            // 
            this.toolStripBackgroundFromFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBackgroundFromFile.Image = Jalrelin.resources.Properties.Resources.toolStripBackgroundFromFile_Image;
            this.toolStripBackgroundFromFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBackgroundFromFile.Name = "toolStripBackgroundFromFile";
            this.toolStripBackgroundFromFile.Size = new System.Drawing.Size(28, 28);
            this.toolStripBackgroundFromFile.Text = "背景画像の読み込み";
            this.toolStripBackgroundFromFile.ToolTipText = "背景画像をファイルから読み込みます｡";

            this.toolStripBackgroundFromFile.Click += new System.EventHandler(this.menuBackgroundFromFile_Click);
            // 
            // toolStripBackgroundFromScanner
            // 
            this.toolStripBackgroundFromScanner.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBackgroundFromScanner.Image = Jalrelin.resources.Properties.Resources.toolStripBackgroundFromScanner_Image;
            this.toolStripBackgroundFromScanner.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBackgroundFromScanner.Name = "toolStripBackgroundFromScanner";
            this.toolStripBackgroundFromScanner.Size = new System.Drawing.Size(32, 32);
            this.toolStripBackgroundFromScanner.Text = "スキャナからの読み込み";
            this.toolStripBackgroundFromScanner.ToolTipText = "背景画像をスキャナーから読み込みます｡";

            this.toolStripBackgroundFromScanner.Click += new System.EventHandler(this.toolStripBackgroundFromScanner_Click);
            // 
            // ToolBackgroundExpert
            // 
            this.ToolBackgroundExpert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBackgroundExpert.Image = Jalrelin.resources.Properties.Resources.toolStripBackgroundExpert_Image;
            this.ToolBackgroundExpert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBackgroundExpert.Name = "ToolBackgroundExpert";
            this.ToolBackgroundExpert.Size = new System.Drawing.Size(28, 28);
            this.ToolBackgroundExpert.Text = "背景画像の保存";
            this.ToolBackgroundExpert.ToolTipText = "作業中の背景画像を新しい名前で保存します。";
            this.ToolBackgroundExpert.Click += new System.EventHandler(this.menuBackgroundExpert_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            this.toolStripSeparator37.Size = new System.Drawing.Size(6, 31);
            // 
            // ToolComboBoxZoom
            // 
            this.ToolComboBoxZoom.Name = "ToolComboBoxZoom";
            this.ToolComboBoxZoom.Text = "背景画像拡大縮小";
            this.ToolComboBoxZoom.TipString = this.ToolComboBoxZoom.ToolTipText = "背景画像の拡大縮小を変更します。";

            this.ToolComboBoxZoom.cmbBox.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.ToolComboBoxZoom.cmbBox.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxZoom_SelectedIndexChanged);
            this.ToolComboBoxZoom.cmbBox.GotFocus += new System.EventHandler(this.toolStripComboBoxZoom_GotFocus);
            this.ToolComboBoxZoom.cmbBox.LostFocus += new System.EventHandler(this.toolStripComboBoxZoom_LostFocus);
            this.ToolComboBoxZoom.cmbBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripComboBoxZoom_KeyDown);

            this.ToolComboBoxZoom.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            //
            // ToolBackgroundTrackerBar
            //
            this.ToolBackgroundTrackerBar.BarControl.MinValue = ItiObjectView.m_nlistZoom[0];
            // Same rule for the background zoom list: its first entry is the minimum and its last
            // the maximum.
            this.ToolBackgroundTrackerBar.BarControl.MaxValue = ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length-1];
            this.ToolBackgroundTrackerBar.BarControl.ValueChanged += new Itipro.extension.ItiTrackBar.ValueChangedEventHandler(this.ToolBackgroundTrackerBar_ValueChanged);
            // 
            // ToolBackgroundZoomIn
            // 
            this.ToolBackgroundZoomIn.ribbonButton.Click += new System.EventHandler(this.toolStripBackgroundZoomIn_Click);
            // 
            //  ToolBackgroundZoomPanel
            // 

            this.ToolBackgroundZoomPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolBackgroundZoomPanel.Name = "ToolBackgroundZoomPanel";
            this.ToolBackgroundZoomPanel.Size = new System.Drawing.Size(32, 32);

            // 
            // ToolBackgroundZoomOut
            // 
            this.ToolBackgroundZoomOut.ribbonButton.Click += new System.EventHandler(this.toolStripBackgroundZoomOut_Click);

            // 
            // ToolBackgroundZoomNormal
            // 
            this.ToolBackgroundZoomNormal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBackgroundZoomNormal.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripBackgroundZoomNormal_Image;
            this.ToolBackgroundZoomNormal.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripBackgroundZoomNormal_ImageD;
            this.ToolBackgroundZoomNormal.Name = "ToolBackgroundZoomNormal";
            this.ToolBackgroundZoomNormal.TipString = this.ToolBackgroundZoomNormal.ToolTipText = "背景画像を１００％表示します。";
            this.ToolBackgroundZoomNormal.ribbonButton.Click += new System.EventHandler(this.toolStripBackgroundZoomNormal_Click);
            // 
            // ToolBackgroundZoomAll
            // 
            this.ToolBackgroundZoomAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBackgroundZoomAll.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripBackgroundZoomAll_Image;
            this.ToolBackgroundZoomAll.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripBackgroundZoomAll_ImageD;
            this.ToolBackgroundZoomAll.Name = "ToolBackgroundZoomAll";
            this.ToolBackgroundZoomAll.TipString = this.ToolBackgroundZoomAll.ToolTipText = "ウィンドウに合わせて背景画像を全体表示します。";
            this.ToolBackgroundZoomAll.ribbonButton.Click += new System.EventHandler(this.toolStripBackgroundZoomAll_Click);
            // 
            // ToolBackgroundAdjustOffset
            // 
            this.ToolBackgroundAdjustOffset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolBackgroundAdjustOffset.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolstripBackgroundAdjustOffset_Image;
            this.ToolBackgroundAdjustOffset.Name = "ToolBackgroundAdjustOffset";
            this.ToolBackgroundAdjustOffset.TipString = this.ToolBackgroundAdjustOffset.ToolTipText = "背景画像の位置調整する";
            this.ToolBackgroundAdjustOffset.Visible = false;
            this.ToolBackgroundAdjustOffset.ribbonButton.Click += new System.EventHandler(this.menuBackgroundAdjustOffset_Click);
            // 
            //  ToolBackgroundAdjustAngle
            // 
            this.ToolBackgroundAdjustAngle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBackgroundAdjustAngle.Image = Jalrelin.resources.Properties.Resources.toolStripBackgroundAdjustAngle_Image;
            this.ToolBackgroundAdjustAngle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBackgroundAdjustAngle.Name = "ToolBackgroundExpert";
            this.ToolBackgroundAdjustAngle.Size = new System.Drawing.Size(28, 28);
            this.ToolBackgroundAdjustAngle.Text = "傾き補正";
            this.ToolBackgroundAdjustAngle.ToolTipText = "傾き角度45度以内の範囲で､背景画像の傾きを手動補正します｡";
            this.ToolBackgroundAdjustAngle.Click += new System.EventHandler(this.menuBackgroundAdjustAngle_Click);
            // 
            //  ToolBackgroundRotateCW
            // 
            this.ToolBackgroundRotateCW.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolBackgroundRotateCW.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripBackgroundRotateCW_Image;
            this.ToolBackgroundRotateCW.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripBackgroundRotateCW_ImageD;
            this.ToolBackgroundRotateCW.Name = "ToolBackgroundRotateCW";
            this.ToolBackgroundRotateCW.TipString = this.ToolBackgroundRotateCW.ToolTipText = "背景画像を右90ﾟ回転させます。";
            this.ToolBackgroundRotateCW.ribbonButton.Click += new System.EventHandler(this.menuBackgroundRotateCW_Click);
            // 
            //  ToolViewRuler
            // 
            this.ToolViewRuler.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolViewRuler.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripViewRuler_Image;
            this.ToolViewRuler.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripViewRuler_ImageD;
            this.ToolViewRuler.Name = "ToolViewRuler";
            this.ToolViewRuler.TipString = this.ToolViewRuler.ToolTipText = "定規の表示/非表示を切り替えます。";
            this.ToolViewRuler.ribbonButton.Click += new System.EventHandler(this.menuViewRuler_Click);
            // 
            // ToolViewGrid
            // 
            this.ToolViewGrid.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.ToolViewGrid.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripViewGrid_Image;
            this.ToolViewGrid.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripViewGrid_ImageD;
            this.ToolViewGrid.Name = "ToolViewGrid";
            this.ToolViewGrid.TipString = this.ToolViewGrid.ToolTipText = "グリッドの 表示/非表示を切り替えます。";
            this.ToolViewGrid.ribbonButton.Click += new System.EventHandler(this.menuViewGrid_Click);
            // 
            //  ToolObjectFieldInfo
            // 
            this.toolStripObjectFieldInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripObjectFieldInfo.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripObjectFieldInfo_Image;
            this.toolStripObjectFieldInfo.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripObjectFieldInfo_ImageD;
            this.toolStripObjectFieldInfo.Name = "toolStripObjectFieldInfo";
            this.toolStripObjectFieldInfo.TipString = this.toolStripObjectFieldInfo.ToolTipText = "フィールド情報の表示/非表示を切り替えます。";
            this.toolStripObjectFieldInfo.ribbonButton.Click += new System.EventHandler(this.toolStripObjectFieldInfo_Click);
            // 
            // toolStripObjectSelectObject
            // 
            this.toolStripObjectSelectObject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripObjectSelectObject.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripObjectSelectObject_Image;
            this.toolStripObjectSelectObject.Name = "toolStripObjectSelectObject";
            this.toolStripObjectSelectObject.TipString = this.toolStripObjectSelectObject.ToolTipText = "複数のオブジェクトを選択します｡";
            this.toolStripObjectSelectObject.ribbonButton.Click += new System.EventHandler(this.toolStripObjectSelectObject_Click);
            //
            // toolStripEditUndo
            //
            this.toolStripEditUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripEditUndo.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripEditUndo_Image;
            this.toolStripEditUndo.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripEditUndo_ImageD;
            this.toolStripEditUndo.Name = "toolStripEditUndo";
            this.toolStripEditUndo.TipString = this.toolStripEditUndo.ToolTipText = "直前に行った操作を元に戻します。";
            this.toolStripEditUndo.ribbonButton.Click += new System.EventHandler(this.menuEditUndo_Click);
            //
            // toolStripEditRedo
            //
            this.toolStripEditRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripEditRedo.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripEditRedo_Image;
            this.toolStripEditRedo.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripEditRedo_ImageD;
            this.toolStripEditRedo.Name = "toolStripEditRedo";
            this.toolStripEditRedo.TipString = this.toolStripEditRedo.ToolTipText = "「元に戻す」で戻した操作を再度実行します。";
            this.toolStripEditRedo.ribbonButton.Click += new System.EventHandler(this.menuEditRedo_Click);
            //
            // toolStripEditDelete
            // 
            this.toolStripEditDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripEditDelete.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripEditDelete_Image;
            this.toolStripEditDelete.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripEditDelete_ImageD;
            this.toolStripEditDelete.Name = "toolStripEditDelete";
            this.toolStripEditDelete.TipString = this.toolStripEditDelete.ToolTipText = "選択したオブジェクトを削除します。";
            this.toolStripEditDelete.ribbonButton.Click += new System.EventHandler(this.menuEditDelete_Click);
            //
            // toolStripEditPaste
            // 
            this.toolStripEditPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripEditPaste.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripEditPaste_Image;
            this.toolStripEditPaste.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripEditPaste_ImageD;
            this.toolStripEditPaste.Name = "toolStripEditPaste";
            this.toolStripEditPaste.TipString = this.toolStripEditPaste.ToolTipText = "「切り取り」または「コピー」したオブジェクトを貼り付けます。";
            this.toolStripEditPaste.ribbonButton.Click += new System.EventHandler(this.menuEditPaste_Click);
            //
            // toolStripEditCut
            // 
            this.toolStripEditCut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripEditCut.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripEditCut_Image;
            this.toolStripEditCut.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripEditCut_ImageD;
            this.toolStripEditCut.Name = "toolStripEditCut";
            this.toolStripEditCut.TipString = this.toolStripEditCut.ToolTipText = "選択したオブジェクトを切り取ります。";
            this.toolStripEditCut.ribbonButton.Click += new System.EventHandler(this.menuEditCut_Click);
            //
            // toolStripEditCopy
            // 
            this.toolStripEditCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripEditCopy.ribbonButton.Image = Jalrelin.resources.Properties.Resources.toolStripEditCopy_Image;
            this.toolStripEditCopy.ribbonButton.ImageDisabled = Jalrelin.resources.Properties.Resources.toolStripEditCopy_ImageD;
            this.toolStripEditCopy.Name = "toolStripEditCopy";
            this.toolStripEditCopy.TipString = this.toolStripEditCopy.ToolTipText = "選択したオブジェクトをコピーします。";
            this.toolStripEditCopy.ribbonButton.Click += new System.EventHandler(this.menuEditCopy_Click);

            // 
            // ToolBackgroundExpert
            // 
            this.ToolBackgroundExpert.Name = "ToolBackgroundExpert";
            this.ToolBackgroundExpert.Size = new System.Drawing.Size(23, 23);

            // 
            // ToolBackgroundRotateFlip
            // 
            this.ToolBackgroundRotateFlip.Name = "ToolBackgroundRotateFlip";
            this.ToolBackgroundRotateFlip.Size = new System.Drawing.Size(23, 23);
            
            // 
            // TextEditor
            // 
            this.TextEditor.AlignTextHorizon = BelneTo.Objects.ItiTextAlignment.left;
            this.TextEditor.AlignTextVertical = BelneTo.Objects.ItiTextAlignment.left;
            this.TextEditor.BackColor = System.Drawing.SystemColors.Window;
            this.TextEditor.CaretSize = 2;
            this.TextEditor.CharDistance = 0F;
            this.TextEditor.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextEditor.DefaultFontSizeAutoLimit = false;
            this.TextEditor.DefaultFontSizeMax = 0;
            this.TextEditor.DefaultFontSizeMin = 0;
            // TextEditor starts disabled, hidden, 1×1 and in state HIDE.
            this.TextEditor.Enabled = false;
            this.TextEditor.Font = new System.Drawing.Font("Meiryo UI", 14.25F);
            this.TextEditor.FontAutoSize = false;
            this.TextEditor.LineSpace = 3F;
            this.TextEditor.Location = new System.Drawing.Point(0, 0);
            this.TextEditor.Name = "TextEditor";
            this.TextEditor.NoWrap = false;
            this.TextEditor.Size = new System.Drawing.Size(1, 1);
            this.TextEditor.State = BelneTo.Objects.EDITOR_STATE.HIDE;
            this.TextEditor.TabIndex = 2;
            this.TextEditor.Vertical = false;
            this.TextEditor.Visible = false;
            // 
            // SpreadForPrint
            // 
            this.SpreadForPrint.AccessibleDescription = "";
            this.SpreadForPrint.Location = new System.Drawing.Point(155, 38);
            this.SpreadForPrint.Name = "SpreadForPrint";
            this.SpreadForPrint.Size = new System.Drawing.Size(200, 100);
            this.SpreadForPrint.TabIndex = 1;
            // SpreadForPrint is created hidden inside the workspace panel, next to TextEditor and
            // Workspace.
            this.SpreadForPrint.Visible = false;
            // 
            // Workspace
            // 
            this.Workspace.Location = new System.Drawing.Point(0, 0);
            this.Workspace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Workspace.Margin = new System.Windows.Forms.Padding(0);
            this.Workspace.Name = "TextEditor";
            this.Workspace.Size = new System.Drawing.Size(1, 1);
            this.Workspace.TabIndex = 0;
            this.Workspace.TabStop = false;
            this.Workspace.KeyUp += new System.Windows.Forms.KeyEventHandler(this.pictureBoxObjectView_KeyUp);
            this.Workspace.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxObjectView_Paint);
            this.Workspace.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxObjectView_DoubleClick);
            this.Workspace.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxObjectView_MouseDown);
            this.Workspace.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxObjectView_MouseMove);
            this.Workspace.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxObjectView_MouseUp);
            this.Workspace.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.pictureBoxObjectView_MouseWheel);
            this.Workspace.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.pictureBoxObjectView_PreviewKeyDown);

            // 
            // previewBox
            // 
            this.previewBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewBox.Image = Jalrelin.resources.Properties.Resources.PreviewIcon_Image;
            this.previewBox.Location = new System.Drawing.Point(0, 0);
            this.previewBox.Name = "previewBox";
            this.previewBox.Size = new System.Drawing.Size(28, 30);
            this.previewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.previewBox.TabIndex = 9;
            this.previewBox.TabStop = false;
            this.previewBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.previewBox_MouseClick);

            this.PreviewPanelObject.Controls.Add(this.previewBox);
            this.PreviewPanelObject.BackColor = System.Drawing.SystemColors.Control;
            this.PreviewPanelObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PreviewPanelObject.Margin = new System.Windows.Forms.Padding(0);
            this.PreviewPanelObject.Name = "PreviewPanelObject";
            this.PreviewPanelObject.TabIndex = 8;
            //
            // LayoutPane
            //
            this.LayoutPane.AutoSize = true;
            this.LayoutPane.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // Column 0 holds the vertical ruler, column 1 the workspace and takes the remaining
            // width, column 2 the vertical scroll bar, and column 3 is a fixed 15 pixels for the
            // splitter. Columns 0 and 2 start at zero width, so their contents take no space until
            // these styles change.
            this.LayoutPane.ColumnCount = 4;
            this.LayoutPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.LayoutPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.LayoutPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.LayoutPane.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            // Row 0 sizes to the background toolbar, row 1 holds the horizontal ruler, row 2 takes
            // the remaining height for the workspace, and row 3 holds the horizontal scroll bar.
            // Rows 1 and 3 start at zero height.
            this.LayoutPane.RowCount = 4;
            this.LayoutPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.LayoutPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.LayoutPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.LayoutPane.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            // Positions are given as (column, row) and have to agree with the styles above. The
            // spans set below stretch some controls across several cells.
            this.LayoutPane.Controls.Add(this.ToolBackground, 0, 0);
            this.LayoutPane.Controls.Add(this.WorkspacePanelObject, 1, 2);
            this.LayoutPane.Controls.Add(this.HScrollObject, 0, 3);
            this.LayoutPane.Controls.Add(this.HorizontalRuler, 1, 1);
            this.LayoutPane.Controls.Add(this.VerticalRuler, 0, 2);
            this.LayoutPane.Controls.Add(this.OriginRuler, 0, 1);
            this.LayoutPane.Controls.Add(this.VScrollObject, 2, 1);
            // The preview panel fills the corner cell where the horizontal and vertical scroll
            // bars meet.
            this.LayoutPane.Controls.Add(this.PreviewPanelObject, 2, 3);
            this.LayoutPane.Controls.Add(this.Splitter, 3, 0);
            this.LayoutPane.Cursor = System.Windows.Forms.Cursors.Default;
            this.LayoutPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayoutPane.Margin = new System.Windows.Forms.Padding(0);
            this.LayoutPane.Name = "LayoutPane";
            this.LayoutPane.Padding = new System.Windows.Forms.Padding(0);
            this.LayoutPane.TabIndex = 0;
            this.LayoutPane.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(tableLayoutPane_CellPaint);

            // The splitter covers all four rows of column 3, the toolbar covers columns 0 to 2 of
            // the top row, and the horizontal scroll bar covers columns 0 to 1 of the bottom row.
            this.LayoutPane.SetRowSpan(this.Splitter, 4);
            this.LayoutPane.SetColumnSpan(this.ToolBackground, 3);
            this.LayoutPane.SetColumnSpan(this.HScrollObject, 2);
            // 
            //  HScrollObject
            // 
            this.HScrollObject.Cursor = System.Windows.Forms.Cursors.Default;
            this.HScrollObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HScrollObject.Name = "HScrollObject";
            this.HScrollObject.TabIndex = 1;
            this.HScrollObject.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hscrollObjectView_Scroll);
            this.HScrollObject.Visible = true;
            // 
            // HorizontalRuler
            // 
            this.HorizontalRuler.BackColor = System.Drawing.Color.White;
            this.HorizontalRuler.Cursor = System.Windows.Forms.Cursors.Default;
            this.HorizontalRuler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HorizontalRuler.Margin = new System.Windows.Forms.Padding(0);
            this.HorizontalRuler.Name = "HorizontalRuler";
            this.HorizontalRuler.TabIndex = 5;
            this.HorizontalRuler.TabStop = false;
            this.HorizontalRuler.Paint += new System.Windows.Forms.PaintEventHandler(this.panelHRuler_Paint);
            this.HorizontalRuler.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelHRuler_MouseDown);
            this.HorizontalRuler.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelHRuler_MouseMove);
            this.HorizontalRuler.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelHRuler_MouseUp);
            // 
            // VerticalRuler
            // 
            this.VerticalRuler.BackColor = System.Drawing.Color.White;
            this.VerticalRuler.Cursor = System.Windows.Forms.Cursors.Default;
            this.VerticalRuler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VerticalRuler.Margin = new System.Windows.Forms.Padding(0);
            this.VerticalRuler.Name = "VerticalRuler";
            this.VerticalRuler.TabIndex = 6;
            this.VerticalRuler.TabStop = false;
            this.VerticalRuler.Paint += new System.Windows.Forms.PaintEventHandler(this.panelVRuler_Paint);
            this.VerticalRuler.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelVRuler_MouseDown);
            this.VerticalRuler.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelVRuler_MouseMove);
            this.VerticalRuler.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelVRuler_MouseUp);
            // 
            // OriginRuler
            // 
            this.OriginRuler.BackColor = System.Drawing.Color.White;
            this.OriginRuler.Cursor = System.Windows.Forms.Cursors.Default;
            this.OriginRuler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OriginRuler.Margin = new System.Windows.Forms.Padding(0);
            this.OriginRuler.Name = "OriginRuler";
            this.OriginRuler.TabIndex = 7;
            this.OriginRuler.TabStop = false;
            this.OriginRuler.Paint += new System.Windows.Forms.PaintEventHandler(this.panelOriginRuler_Paint);
            this.OriginRuler.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelOriginRuler_MouseDoubleClick);
            this.OriginRuler.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelOriginRuler_MouseDown);
            this.OriginRuler.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelOriginRuler_MouseMove);
            this.OriginRuler.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelOriginRuler_MouseUp);
            // 
            //  VScrollObject
            // 
            this.VScrollObject.Cursor = System.Windows.Forms.Cursors.Default;
            this.VScrollObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VScrollObject.Name = "VScrollObject";
            // Spanning rows 1 and 2 puts the vertical bar beside both the horizontal ruler row and
            // the workspace row.
            this.LayoutPane.SetRowSpan(this.VScrollObject, 2);
            this.VScrollObject.TabIndex = 2;
            this.VScrollObject.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vscrollObjectView_Scroll);

            // 
            // SpreadMain
            // 
            this.SpreadMain.AccessibleDescription = "";
            this.SpreadMain.AllowUndo = false;
            this.SpreadMain.BackColor = System.Drawing.SystemColors.ControlDark;
            this.SpreadMain.Margin = new System.Windows.Forms.Padding(0);
            this.SpreadMain.Name = "SpreadMain";
            this.SpreadMain.Font = new System.Drawing.Font("Meiryo UI", 11F, System.Drawing.FontStyle.Regular);
            this.SpreadMain.TabIndex = 2;
            this.SpreadMain.Visible = false;
            this.SpreadMain.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(fpSpread_EditStarting);
            this.SpreadMain.EditModeOn += new System.EventHandler(this.fpSpread_EditModeOn);
            this.SpreadMain.EditModeOff += new System.EventHandler(this.fpSpread_EditModeOff);
            this.SpreadMain.RowHeightChanged += new FarPoint.Win.Spread.RowHeightChangedEventHandler(this.fpSpread_RowHeightChanged);
            this.SpreadMain.ColumnWidthChanging += new FarPoint.Win.Spread.ColumnWidthChangingEventHandler(this.fpSpread_ColumnWidthChanging);
            this.SpreadMain.RowHeightChanging += new FarPoint.Win.Spread.RowHeightChangingEventHandler(this.fpSpread_RowHeightChanging);
            this.SpreadMain.ColumnWidthChanged += new FarPoint.Win.Spread.ColumnWidthChangedEventHandler(this.fpSpread_ColumnWidthChanged);
            this.SpreadMain.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpread_SelectionChanged);
            this.SpreadMain.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread_Change);
            this.SpreadMain.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fp_CellDoubleClick);
            this.SpreadMain.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread_EditChange);
            this.SpreadMain.UserZooming += new FarPoint.Win.Spread.UserZoomingEventHandler(this.fpSpread_UserZooming);
            this.SpreadMain.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.fpSpread_MouseWheel);
            this.SpreadMain.GotFocus += new System.EventHandler(this.fpSpread_GotFocus);
            this.SpreadMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSpread_KeyDown);
            this.SpreadMain.LostFocus += new System.EventHandler(this.fpSpread_LostFocus);
            this.SpreadMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fpSpread_MouseDown);
            this.SpreadMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fpSpread_MouseUp);
            this.SpreadMain.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.fpSpread_PreviewKeyDown);
            this.SpreadMain.Location = new System.Drawing.Point(0, 31);
            this.SpreadMain.Size = new System.Drawing.Size(this.ContainerAll.Panel2.Width, this.ContainerAll.Panel2.Height - 31);
            // Users cannot zoom the table spread directly through the spread.
            this.SpreadMain.AllowUserZoom = false;
            // 
            // WorkspacePanelObject
            // 
            this.WorkspacePanelObject.AllowDrop = true;
            this.WorkspacePanelObject.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.WorkspaceMain_QueryContinueDrag);
            this.WorkspacePanelObject.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.WorkspaceMain_GiveFeedback);
            this.WorkspacePanelObject.DragOver += new System.Windows.Forms.DragEventHandler(this.WorkspaceMain_DragOver);
            this.WorkspacePanelObject.DragEnter += new System.Windows.Forms.DragEventHandler(this.WorkspaceMain_DragEnter);
            this.WorkspacePanelObject.DragDrop += new System.Windows.Forms.DragEventHandler(this.WorkspaceMain_DragDrop);
            this.WorkspacePanelObject.DragLeave += new System.EventHandler(this.workspaceMain_DragLeave);
            this.WorkspacePanelObject.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.WorkspacePanelObject.BackColor = System.Drawing.SystemColors.ControlDark;
            // The first child added sits at the top of the z-order. TextEditor is added before
            // Workspace, so the editor is drawn over the workspace when shown.
            this.WorkspacePanelObject.Controls.Add(this.TextEditor);
            this.WorkspacePanelObject.Controls.Add(this.SpreadForPrint);
            this.WorkspacePanelObject.Controls.Add(this.Workspace);
            this.WorkspacePanelObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WorkspacePanelObject.Margin = new System.Windows.Forms.Padding(0);
            this.WorkspacePanelObject.Name = "WorkspacePanelObject";
            this.WorkspacePanelObject.TabIndex = 4;
            this.WorkspacePanelObject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ContainerPanel_MouseDown);
            // 
            // SheetForFormula
            // 
            this.SheetForFormula.Reset();
            this.SheetForFormula.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.SheetForFormula.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Row and column counts are set while R1C1 is active. The switch to A1 just after is
            // the style left in effect when this method returns.
            this.SheetForFormula.ColumnCount = 501;
            this.SheetForFormula.RowCount = 2000;
            this.SheetForFormula.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.fpSheetFormula_CellChanged);
            // Tables must be loaded with A1 reference style
            this.SheetForFormula.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            // 
            // SpreadTemp
            // 
            this.SpreadTemp.AccessibleDescription = "";
            this.SpreadTemp.AllowUndo = false;
            this.SpreadTemp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SpreadTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpreadTemp.Name = "SpreadTemp";
            this.SpreadTemp.TabIndex = 4;
            this.SpreadTemp.Visible = false;

            //
            //  SpreadFormula
            //
            this.SpreadFormula.AccessibleDescription = "";
            this.SpreadFormula.Location = new System.Drawing.Point(9, 109);
            this.SpreadFormula.Name = "SpreadFormula";
            this.SpreadFormula.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.SheetForFormula});
            // SpreadFormula is created 0×0 and invisible; as set up here, it only carries
            // SheetForFormula.
            this.SpreadFormula.Size = new System.Drawing.Size(0, 0);
            this.SpreadFormula.TabIndex = 3;
            this.SpreadFormula.Visible = false;
            // 
            // tabPage
            // 
            this.tabPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPage.Controls.Add(this.ContainerAll);
            this.tabPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tabPage.Location = new System.Drawing.Point(0, 0);
            this.tabPage.Name = "tabPage1";
            this.tabPage.TabIndex = 0;
            // 全てのタブに共通する初期化処理
            procInitTab();
            // Joined once the page's layout and document exist (Mono resizes the panels as soon as
            // SplitterWidth is set, while the previous page is still the current document).
            this.ContainerAll.Panel2.SizeChanged += new System.EventHandler(this.ResizeSplitContainer);
            
            this.WorkspacePanelObject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpreadForPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Workspace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HorizontalRuler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VerticalRuler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OriginRuler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SheetForFormula)).EndInit();
            this.ContainerAll.Panel1.ResumeLayout(false);
            this.ContainerAll.Panel1.PerformLayout();
            this.ContainerAll.Panel2.ResumeLayout(false);
            this.ContainerAll.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContainerAll)).EndInit();
            this.ContainerAll.ResumeLayout(false);
            this.ToolBackground.ResumeLayout(false);
            this.ToolBackground.PerformLayout();
            this.LayoutPane.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpreadMain)).EndInit();
            this.ToolTable.ResumeLayout(false);
            this.ToolTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadFormula)).EndInit();

            ItiApp.IsTabAddNewing = true;   // タブ追加中のイベント抑制用

            // The page goes in at CurrentPage, which came from InsertPos or 0 above. InsertPos
            // therefore has to be a valid insert index for the tab collection, from 0 to the
            // current count.
            tabControl.TabPages.Insert(CurrentPage, tabPage);
            ItiApp.IsTabAddNewing = false;

            //スプレッドの表示状態を設定する
            if (ItiRegistry.Default.ShowBothWindow == 0)
            {
                this.ContainerAll.Panel2Collapsed = false;
            }
            else if (ItiRegistry.Default.ShowBothWindow == 1)
            {
                this.ContainerAll.Panel2Collapsed = true;
            }
            else
            {
                this.ContainerAll.Panel2Collapsed = false;
            }

            // Applied after the collapse state is set and the page is in the tab control. Every
            // new tab starts from the same saved distance.
            this.ContainerAll.SplitterDistance = ItiRegistry.AutoValue.SplitterDistance;	//前回の位置情報で設定

            //新規書類のタイトルの重複チェック
            int nNum = 0;
            string strTitle;
            bool bDuplication;
            int ntmpPage;

            do
            {
                nNum++;
                // Candidate numbers start one past the tab count without the new tab, because
                // PageCount is not yet incremented, and rise until no other tab carries the title.
                // Example: with 2 tabs, one already titled 新規書類3, that name is rejected and 新規書類4
                // is used. The loop ends because each pass tries a larger number and the tabs are
                // finite.
                strTitle = "新規書類" + (PageCount+nNum).ToString();
                bDuplication = false;
                for (ntmpPage = 0; ntmpPage < tabControl.TabPages.Count; ntmpPage++)
                {
                    // The new tab is already in TabPages at CurrentPage and has no title yet, so
                    // it is skipped. Titles are compared by exact text.
                    if ((ntmpPage != CurrentPage) && (tabControl.TabPages[ntmpPage].Title == strTitle))
                    {
                        bDuplication = true;
                    }
                }
            } while (bDuplication);
            tabPage.Title = strTitle;
            
            // Runs after the title is set and before CurrentPage may be moved back to the old
            // active tab at the end.
            Document.SheetName = CurrentSheet.Title;

            // Incremented only after the tab is inserted and titled, so the limit checks and title
            // numbering above use the count without the new tab.
            PageCount++;
            if (bSelectAfterCreate)
            {
                ItiApp.IsTabAddNewing = true;   // タブ追加中のイベント抑制用
                // CurrentPage still holds the new tab's insert index here, so this makes the new
                // tab the active one.
                tabControl.SelectedIndex = CurrentPage;
                ItiApp.IsTabAddNewing = false;
            }
            else
            {
                // Without selection the displayed tab stays the same, so CurrentPage moves from
                // the new tab's index to the old active tab's shifted index. Example: active 1
                // with the new tab inserted at 0 makes CurrentPage 2.
                CurrentPage = nActiveTab + nPos;
            }
            // Adding a tab alone marks the document modified, before any edit in the new tab.
            _iti6document.IsModified = true;
            // Returns the index now held by the tab that was active on entry, whether or not the
            // new tab was selected. Only the two early exits above return -1.
            return nActiveTab + nPos;
        }
    }
}
