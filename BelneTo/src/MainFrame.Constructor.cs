/*
 * Builds the main editing window and holds its shared state. The constructor runs the designer
 * setup first, because every later step reads controls that setup creates. It then records the
 * starting positions of the toolbar controls and routes the events of the text-object panel, the
 * alignment menu, the tab context menu, the page navigator and the preview form to handlers on
 * this form. Next it loads cursors from files, with fallbacks if loading fails, and arms an
 * auto-save timer from registry settings. The remaining members are state flags and lists, two
 * helpers that move work onto the UI thread, and a routine that shows the selected TWAIN device
 * name in a label.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Pipes;
using System.Timers;
using System.Threading;
using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Menus;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.PropSheet.Common;
using Itipro.dialogs;
using Itipro.extension;
using NTwain.Data;
using NTwain;

namespace BelneTo
{
    internal partial class MainFrame : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// The constructor's steps are ordered: designer controls first, then position snapshots,
        /// event wiring, resource loading and the preview form. The log lines marked "&lt;&lt;" and
        /// "&gt;&gt;" bracket the whole construction, so a log that has the opening marker but no
        /// closing one shows a constructor that threw.
        /// </summary>
        public MainFrame()
        {
            ItiApp.WriteBJYLogFile("<< MainFrame constructor.");

            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            ItiApp.WriteBJYLogFile("<< MainFrame::InitializeComponent constructor.");
            // Must stay the first real step. Every control referenced below is created here, and
            // reading their Location or events any earlier would throw NullReferenceException.
            InitializeComponent();

            // Stores each toolbar control's design-time Location, keyed by the control itself,
            // before anything can move it. Dictionary.Add throws ArgumentException on a duplicate
            // key, so a control added twice here would abort the constructor.
            dic4toolbarposition.Add(toolRibbonFileNew, toolRibbonFileNew.Location);
            dic4toolbarposition.Add(toolRibbonFileOpen, toolRibbonFileOpen.Location);
            dic4toolbarposition.Add(toolRibbonFileSave, toolRibbonFileSave.Location);
            dic4toolbarposition.Add(ribbonSelect, ribbonSelect.Location);
            dic4toolbarposition.Add(ribbonCopy, ribbonCopy.Location);
            dic4toolbarposition.Add(ribbonCut, ribbonCut.Location);
            dic4toolbarposition.Add(ribbonPaste, ribbonPaste.Location);
            dic4toolbarposition.Add(ribbonDelete, ribbonDelete.Location);
            dic4toolbarposition.Add(ribbonUndo, ribbonUndo.Location);
            dic4toolbarposition.Add(ribbonRedo, ribbonRedo.Location);
            dic4toolbarposition.Add(ribbonZoomAll, ribbonZoomAll.Location);
            dic4toolbarposition.Add(ribbonZoomNormal, ribbonZoomNormal.Location);
            dic4toolbarposition.Add(ribbonZoomOut, ribbonZoomOut.Location);
            dic4toolbarposition.Add(ribbonZoomIn, ribbonZoomIn.Location);
            dic4toolbarposition.Add(toolZoomTrack, toolZoomTrack.Location);
            dic4toolbarposition.Add(toolComboZoom, toolComboZoom.Location);
            dic4toolbarposition.Add(ribbonAlign, ribbonAlign.Location);
            dic4toolbarposition.Add(ribbonRotate, ribbonRotate.Location);
            dic4toolbarposition.Add(ribbonGrid, ribbonGrid.Location);
            dic4toolbarposition.Add(ribbonRuler, ribbonRuler.Location);
            dic4toolbarposition.Add(ribbonObjectName, ribbonObjectName.Location);
            dic4toolbarposition.Add(ribbonTableNew, ribbonTableNew.Location);
            dic4toolbarposition.Add(ribbonTableOpen, ribbonTableOpen.Location);
            dic4toolbarposition.Add(ribbonTableSave, ribbonTableSave.Location);
            dic4toolbarposition.Add(ribbonTableSize, ribbonTableSize.Location);
            dic4toolbarposition.Add(ribbonTableLink, ribbonTableLink.Location);
            dic4toolbarposition.Add(ribbonTableRefresh, ribbonTableRefresh.Location);
            dic4toolbarposition.Add(ribbonTableWindow, ribbonTableWindow.Location);
            dic4toolbarposition.Add(ribbonTableZoomAll, ribbonTableZoomAll.Location);
            dic4toolbarposition.Add(ribbonTableZoomNormal, ribbonTableZoomNormal.Location);
            dic4toolbarposition.Add(ribbonTableZoomIn, ribbonTableZoomIn.Location);
            dic4toolbarposition.Add(ribbonTableZoomOut, ribbonTableZoomOut.Location);
            dic4toolbarposition.Add(trackTableZoom, trackTableZoom.Location);
            dic4toolbarposition.Add(ToolTableZoom, ToolTableZoom.Location);

            // Both hidden ribbon panels start invisible whatever the designer set.
            ribbonPanelBackHidden.Visible = false;
            ribbonPanelTableHidden.Visible = false;

            BelneToLib.ResetControlFont(this);
            // Deactivate is wired here rather than in the designer code, after the fonts have been
            // reset.
            Deactivate += new System.EventHandler(this.MainFrame_Deactivate);

            // Both menu controls must exist before the popup container wraps one of them and
            // before their child controls' events are wired below. Every handler lives on
            // MainFrame, so edits made in the popup act on this form's state.
            controlMenuForTextObj = new ControlMenuForTextObj();
            controlMenuForAlign = new ControlMenuForAlign();

            // 设置右键菜单
            contextMenuForTextObj = new PoperContainer(controlMenuForTextObj);
            // Closing is raised before the drop-down hides and Closed after it has hidden, so the
            // two handlers see the popup on either side of the close.
            contextMenuForTextObj.Closed += new ToolStripDropDownClosedEventHandler(contextMenuForTextObj_Closed);
            contextMenuForTextObj.Closing += new ToolStripDropDownClosingEventHandler(contextMenuForTextObj_Closing);

            //生成菜单
            controlMenuForAlign.ribbonMenuButtonLeft.Click += new System.EventHandler(this.menuObjectAlignLeft_Click);
            // The pairing is by handler name: the Center button calls the AlignMiddle handler and
            // the Middle button calls the AlignCenter handler. Check both names before changing
            // either line.
            controlMenuForAlign.ribbonMenuButtonCenter.Click += new System.EventHandler(this.menuObjectAlignMiddle_Click);
            controlMenuForAlign.ribbonMenuButtonRight.Click += new System.EventHandler(this.menuObjectAlignRight_Click);
            controlMenuForAlign.ribbonMenuButtonTop.Click += new System.EventHandler(this.menuObjectAlignTop_Click);
            controlMenuForAlign.ribbonMenuButtonMiddle.Click += new System.EventHandler(this.menuObjectAlignCenter_Click);
            controlMenuForAlign.ribbonMenuButtonBottom.Click += new System.EventHandler(this.menuObjectAlignBottom_Click);
            // HorizontalCenter and VerticalMiddle are routed to the equalize-spacing handlers, not
            // to centring handlers.
            controlMenuForAlign.ribbonMenuButtonHorizontalCenter.Click += new System.EventHandler(this.menuObjectAlignEqualizeHorzSpace_Click);
            controlMenuForAlign.ribbonMenuButtonVerticalMiddle.Click += new System.EventHandler(this.menuObjectAlignEqualizeVertSpace_Click);
            controlMenuForAlign.ribbonMenuButtonWidth.Click += new System.EventHandler(this.menuObjectAlignEqualizeWidth_Click);
            controlMenuForAlign.ribbonMenuButtonHeight.Click += new System.EventHandler(this.menuObjectAlignEqualizeHeight_Click);
            controlMenuForAlign.ribbonMenuButtonWH.Click += new System.EventHandler(this.menuObjectAlignEqualizeSize_Click);

            // The name box reports text edits, key presses and focus changes. The focus handlers
            // let the form track when typing goes into the popup rather than the canvas.
            controlMenuForTextObj.txt_name.TextChanged += new System.EventHandler(this.txt_name_TextChanged);
            controlMenuForTextObj.txt_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyDown);

            controlMenuForTextObj.txt_name.GotFocus += new System.EventHandler(this.txt_name_GotFocus);
            controlMenuForTextObj.txt_name.LostFocus += new System.EventHandler(this.txt_name_LostFocus);

            // SelectedIndexChanged also fires when code changes the selection.
            // SelectionChangeCommitted fires only when the user picks an item, so the two handlers
            // can tell the cases apart.
            controlMenuForTextObj.comboBoxFontName.SelectedIndexChanged += new System.EventHandler(this.comboBoxFontName_SelectedIndexChanged);

            controlMenuForTextObj.comboBoxFontName.SelectionChangeCommitted += new System.EventHandler(this.comboBoxFontName_SelectionChangeCommitted);
            controlMenuForTextObj.comboBoxFontName.GotFocus += new System.EventHandler(this.comboBoxFontName_GotFocus);
            controlMenuForTextObj.comboBoxFontName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBoxFontName_KeyDown);
            controlMenuForTextObj.comboBoxFontName.LostFocus += new System.EventHandler(this.comboBoxFontName_LostFocus);

            // This size control raises ValueChanged, which is routed to the handler named
            // comboBoxFontSize_SelectedIndexChanged.
            controlMenuForTextObj.comboBoxFontSize.ValueChanged += new System.EventHandler(comboBoxFontSize_SelectedIndexChanged);
            controlMenuForTextObj.comboBoxFontSize.GotFocus += new EventHandler(this.comboBoxFontSize_GotFocus);
            controlMenuForTextObj.comboBoxFontSize.KeyDown += new KeyEventHandler(this.comboBoxFontSize_KeyDown);
            controlMenuForTextObj.comboBoxFontSize.LostFocus += new EventHandler(this.comboBoxFontSize_LostFocus);

            controlMenuForTextObj.checkBoxFontSizeAuto.CheckedChanged += new EventHandler(this.checkBoxFontSizeAuto_CheckedChanged);
            // The popup's own timer Tick is handled on the form; being a control-hosted timer, it
            // ticks on the UI thread.
            controlMenuForTextObj.tmTickValue.Tick += new EventHandler(this.tmTickValue_Tick);

            // chk_fix and chk_print raise a custom selectionChanged event, not CheckedChanged,
            // unlike the font-style check boxes below.
            controlMenuForTextObj.chk_fix.selectionChanged += new System.EventHandler(this.chk_fix_CheckedChanged);
            controlMenuForTextObj.chk_print.selectionChanged += new System.EventHandler(this.chk_print_CheckedChanged);
            controlMenuForTextObj.checkBoxFontBold.CheckedChanged += new System.EventHandler(this.checkBoxFontBold_CheckedChanged);
            controlMenuForTextObj.checkBoxFontItalic.CheckedChanged += new System.EventHandler(this.checkBoxFontItalic_CheckedChanged);
            controlMenuForTextObj.checkBoxFontStrike.CheckedChanged += new System.EventHandler(this.checkBoxFontStrike_CheckedChanged);
            controlMenuForTextObj.checkBoxFontUnderline.CheckedChanged += new System.EventHandler(this.checkBoxFontUnderline_CheckedChanged);
            controlMenuForTextObj.labelFontColor.Click += new System.EventHandler(this.labelFontColor_Click);
            controlMenuForTextObj.numericUpDownLineSpace.ValueChanged += new System.EventHandler(this.numericUpDownLineSpace_ValueChanged);
            controlMenuForTextObj.numericUpDownLetterDistance.ValueChanged += new System.EventHandler(this.numericUpDownLetterDistance_ValueChanged);

            m_bIsShowStartDialog = false;
            // Menu commands appear in the order they are added. The "-" entry has no handler and
            // splits the tab-editing commands from select-all.
            _popupMenu = new PopupMenu();
            _popupMenu.MenuCommands.Add(new MenuCommand("挿入", new EventHandler(menuCreateTab_Click)));
            _popupMenu.MenuCommands.Add(new MenuCommand("削除", new EventHandler(menuRemoveTab_Click)));
            _popupMenu.MenuCommands.Add(new MenuCommand("名前の変更", new EventHandler(menuRenameTab_Click)));
            _popupMenu.MenuCommands.Add(new MenuCommand("移動またはコピー", new EventHandler(menuMoveTab_Click)));
            _popupMenu.MenuCommands.Add(new MenuCommand("-"));
            _popupMenu.MenuCommands.Add(new MenuCommand("すべてのタブを選択", new EventHandler(menuSelectAllTab_Click)));
            _popupMenu.Style = Crownwood.Magic.Common.VisualStyle.Plain;
            _popupMenu.BackColor = Color.White;
            // Attach to tab control
            tabControl.ContextPopupMenu = _popupMenu;

            //分页控件赋值
            m_ctrlPageNav = new PageNav();
            // The navigator starts at one page with a range of 1 to 1. Minimum and Maximum are set
            // before Value so the value is already in range when assigned.
            this.m_ctrlPageNav.m_lblTotalCount.Text = Convert.ToString(1);
            m_ctrlPageNav.Minimum = 1;
            m_ctrlPageNav.Maximum = 1;
            m_ctrlPageNav.Value = 1;
            m_ctrlPageNav.Location = new System.Drawing.Point(1100, 150);
            // Subscribed after the initial Value is set, so pagenum_ValueChanged is not raised by
            // this setup.
            m_ctrlPageNav.ValueChanged += new System.EventHandler(this.pagenum_ValueChanged);

            ItiApp.WriteBJYLogFile("<< MainFrame:Creating objects completed.");
            // Each Cursor is read from a file under StartupPath\Resources. A missing or unreadable
            // file throws and jumps straight to the catch, skipping the timer setup. Assignments
            // that finished before the failure keep their values.
            try
            {
                bmpCollap = Jalrelin.resources.Properties.Resources.collapse_bk;
                bmpExpand = Jalrelin.resources.Properties.Resources.expand_bk;
                m_cursorHandHold = new Cursor(Application.StartupPath + "\\Resources\\cursor_hand_hold.cur");
                m_cursorHandUnhold = new Cursor(Application.StartupPath + "\\Resources\\cursor_hand_unhold.cur");
                m_cursorZoomIn = new Cursor(Application.StartupPath + "\\Resources\\cursor_zi.cur");
                m_cursorZoomOut = new Cursor(Application.StartupPath + "\\Resources\\cursor_zo.cur");
                m_cursorZoom = new Cursor(Application.StartupPath + "\\Resources\\cursor_z.cur");
                m_cursorRotate = new Cursor(Application.StartupPath + "\\Resources\\cursor_rotate.cur");
                m_cursorDragTab = new Cursor(Application.StartupPath + "\\Resources\\TabbedValid.cur");

                // The 10000 ms passed to the constructor is replaced at once by the registry
                // value, read in minutes: for example an AutoSaveTime of 5 gives 5 * 1000 * 60 =
                // 300000 ms. A result of zero or less makes the Interval setter throw
                // ArgumentException, which lands in the catch below.
                autoSaveTimer = new System.Timers.Timer(10000);
                // System.Timers.Timer raises Elapsed on a thread-pool thread when no
                // SynchronizingObject is set. The handler therefore cannot touch controls
                // directly, which is what helpers like SetControlText are for.
                autoSaveTimer.Elapsed += new ElapsedEventHandler(this.OnAutoSaveTimedEvent);
                autoSaveTimer.Interval = (ItiRegistry.Default.AutoSaveTime) * 1000 * 60; //1000ms * 60(s) * 分
                // Enabled is set last, so the timer starts, with the final interval, only when
                // AutoSave is on.
                autoSaveTimer.Enabled = ItiRegistry.Default.AutoSave;
            }
            catch (Exception ex)
            {
                // The failure is logged and the form still opens. The bitmaps become null and the
                // hand and zoom cursors become Cursors.Default, so later code that uses those
                // fields must allow for a null bitmap.
                ItiApp.WriteBJYLogFile(ex.ToString());
                bmpCollap = null;
                bmpExpand = null;
                m_cursorHandHold = Cursors.Default;
                m_cursorHandUnhold = Cursors.Default;
                m_cursorZoomIn = Cursors.Default;
                m_cursorZoomOut = Cursors.Default;
                m_cursorZoom = Cursors.Default;
            }
            finally
            {

            }

            // The closing log marker is written before the preview form is created, so a failure
            // inside PreviewForm appears after it in the log.
            ItiApp.WriteBJYLogFile(">> MainFrame constructor.");
            frmPreview = new PreviewForm();
            // Mouse presses and moves on the preview form are handled by this form, which keeps
            // preview navigation logic in one place.
            frmPreview.MouseDown += new MouseEventHandler(this.frmPreview_MouseDown);
            frmPreview.MouseMove += new MouseEventHandler(this.frmPreview_MouseMove);
        }

        #region メンバー
        //表、QRプロパティから入力を示すためのオブジェクト
        private bool bIsUserMouseClick = false;
        #endregion

        #region User Interface Tools
        private bool bFlagSemiAuto = false;
        #endregion

// プロパティボックス

// ToolStripPanel切替え時、QRCodeのプロパティ情報を一時的に保存する変数
//  tabControl切替え時、プロパティ情報を一時的に保存する変数
        public ItiPrpShape m_prpShape = null;
        /// <summary>
        /// These property objects start null and stay null until assigned. Readers must check for
        /// null before use.
        /// </summary>
        public ItiPrpRect m_prpRect = null;
        public ItiPrpImage m_prpImage = null;
        public ItiPrpCheck m_prpCheck = null;
        public ItiPrpQRCode m_prpQRCode = null;
        public ItiPrpBarCode m_prpBarCode = null;
        public bool bPrintFromPreview = false;

        // 一時的にパラメーターを保存する変数
        private int _nNewMode = 0;
        private int m_nPageCount = 0;

        #region 数式の入力
        //数式を入力できるただ一つの入力ボックス
        public bool m_bFomulaEditing = false;   //  数式入力フラグ
        // 数式のテキストボックスのリスト
        private List<System.Windows.Forms.TextBox> lstm_itiFormulaBox = null;
        /// <summary>
        /// All the per-tab control lists start null. Code that adds to them needs them created
        /// first.
        /// </summary>
        private List<FarPoint.Win.Spread.FormulaTextBox> lstm_itiFormulaTextBox = null;
        #endregion
        // Table表示画面の表示列を設定するのみ使用するフラグ 2013.11.03
        public bool m_bCotainerTableSizeSetting = false;
        // Table表示画面のSPLITCONTAINERのリスト
        public List<SplitContainer> lstsplitContainerTable = null;
//初期起動時判定フラグ CPV4
        // ＨＯＲＩＺＯＮＴＡＬ ＲＵＬＥＲのリスト
        private List<ItiPictureBox> lstpanelHRuler = null;
        // ＨＯＲＩＺＯＮＴＡＬ ＳＣＲＯＬＬ ＢＡＲのリスト
        private List<ItiHScrollBar> lsthscrollObjectView = null;
        private List<CollapsibleSplitter> lsthorzSpliter = null;
        // TableLayoutPanel のリスト（水平ルーラー＋ビュー用）
        private List<ItiTableLayoutPanel> lsttableLayoutPane = null;
        // ItiFpSpread のリスト（表示用）
        private List<ItiFpSpread> lstfpSpread = null;
        // ItiFpSpread のリスト（計算用）
        private List<ItiFpSpread> lstfpTempSpread = null;
        // ItiFpSpread のリスト（数式用）
        private List<ItiFpSpread> lstfpSpreadForFormula = null;

        //Noticeダイアログ
        public StartNotice noticeDlg = null;
        //pngなどの画像で使用する横と縦のピクセル最大値を保持する
        int m_nMaxBitmapSize = 0;
        /// <summary>
        /// Starts null.
        /// </summary>
        public ItiObjectView   m_viewMaxSize = null;

        #region バックアップルーチン

        public bool copy_flag = false;
        /// <summary>
        /// Starts at zero.
        /// </summary>
        public int m_nUndoRedoCounter = 0;

        private bool m_bCancel = false;
        //リサイズハンドルによるリサイズを制御するためのバッファ　2008/4/23
        //一番最初にリサイズした座標を記憶しておく。同じ座標ならリサイズしない
        private Point s_ptLastCoordinateChanger = new Point();

        private bool isOpening = false;//ファイル多重オープン防止フラグ
        public bool isFileClosing = false;//ファイル多重クローズ防止フラグ

        public bool frmOBLHidden = false;
        public bool frmOBPHidden = false;
        public bool frmFPPHidden = false;

        public FileStream lockStream = null;//読み取り専用での起動防止ファイルストリーム

        #endregion

        public bool _bIsHoldView = false;
        /// <summary>
        /// IsLoading and the flags after it all start false, so every suppression they control is
        /// off until something sets it.
        /// </summary>
        private bool IsLoading = false;
        private bool bIsApplyedEditorChange = false;
        private bool bIsColumnWidthChanged = false;
        private bool bIsSawChangeWH = false; // 2015/10/09    クリップボードの貼り付け直後にtable列幅の変化を禁止する
        public int nActiveRowIdx = 0;
        private bool bIsDownColumnHeader = false;//列ヘッダ上でマウスボタンが押された場合true 2008/3/26
        private bool bDragDropProcessed = false;
        private bool bDragDropFromTable = false;
        private bool bDragDrop1clickEffect = false;//1日分のDrag&dropを処理してからDragEnterを処理する場合にtrue

        /// <summary>
        /// Holds one DragEventArgs at a time; null means no drop is waiting.
        /// </summary>
        public DragEventArgs pendingDrop = null;

        #region Drag&Dropの画像修正
        #endregion

        private bool m_bDblClk = false;   //  マウスのダブルクリックフラグ

        #region ItiproLinker.DLLの用途

        public bool textOneClickMode = false;//ＴＥＸＴ連結＝ＯＦＦ 2008/8/27
        private bool bUseItiproLinker = false;

        #endregion

        private bool bRenzokuScanner = false;
        /// <summary>
        /// Starts at INPUT_NONE, so no image input kind is chosen until one is set.
        /// </summary>
        public ItiInputImageType iInputImageType = ItiInputImageType.INPUT_NONE;
        /// <summary>
        /// The scan settings dialog is created with the form itself, not on first use.
        /// </summary>
        private ScanSettingDlg scanSettingDlg = new ScanSettingDlg();

        private ItiProgSortingData m_ProgSortingData = null;       // プログレスバー

//プレビュー追加変数

        //ITIPROｘ画面プレトンリンストの　ページ参照インデックス

        private int nCurPageInPreview = 0;       //現在のページ表示
        private int nPreviewFinished = 0;
        private bool bIsTablePreview = false;      //表のプレビューの場合はtrue CPV4.2
        /// <summary>
        /// Null until a page list is built; an empty list and null are different states here.
        /// </summary>
        private List<int> m_lstPrintPage = null;           //印刷したいページのリスト



        private PageSetupDialog mPageSetupDialog = new PageSetupDialog();
        private PrintDialog mPrintDialog = new PrintDialog();
        /// <summary>
        /// The page-count fields start at one visible page and zero total pages until a preview
        /// computes them.
        /// </summary>
        private int mVisiblePages = 1; // Default  
        private int mTotalPages = 0;
        private int mTotalPagesTmp = 0;   // CPV4.5
        private bool mShowPrinterSettingsBeforePrint = true;

        #region Table印刷のプレビューに使用する変数
        private int nCurRowIdx = 0;
        #endregion

        private bool m_btrackMouseDown = false;
        /// <summary>
        /// Starts true so that the first preview call can be told apart from later ones.
        /// </summary>
        private bool m_bInitPrintPreviewCall = true;//初回起動判定フラグ CPV4
        public bool bDisable_dragdrop = false;

        #region copy&paste状態判別変数
        //Copy判定変数 初期化はfalse
        public bool copy_state = false;
        #endregion

        private ToolTipEx m_ToolTipControl = null;

        public Iti6Document _iti6document = null;

        private bool m_bShowRuler = false;//定規表示/非表示  CPV4
        /// <summary>
        /// Null until colours are stored.
        /// </summary>
        public int[] userCustomColors = null;//操作状態を常に保持しておく配列
        // ***** Ocr追加情報(フラグ類) *****
        public List<OcrModifyData> listOcrModifyData = null; 
        //外からの参照用プロパティ
        public bool bIsPropertyPanelFocused = false;
        public bool bIsTablePanelFocused = false;

        #region Mixtの一括移動用
//プロパティパネルを隠す際に一時的に保存しておくリストの保存先
        #endregion
        #region ItiroX2009 設定関係
        public BelneTo.PropSheet.Commons.ItiObjectList form_view_objects = null;
        public BelneTo.PropSheet.Commons.ItiFixSubTab form_view_fixsub = null;
        public BelneTo.PropSheet.ItiPrpRect wnd_favourite = null;
        #endregion
        //ItiObjectViewの列幅、列高を保存するリスト　CPV4.5
        public List<int> listWidth = null;
        public List<int> listHeight = null;
        //1セルへの強制描画　CPV4.5
        public ItiLabelTable ForcedEdit_LabelTable = null;
        // ******* Edit Item *******
        // prelim edit status record
        public ItiEnumCreateOption enumPreCreateState = ItiEnumCreateOption.select;
        public bool m_bIsShown = false;
        bool bIsOnlyTextAssign = false;

        private bool bCtrlPressed = false;//Ctrlキーが押されているか Ctrl+C等の機能に使用する
        private bool bShiftPressed = false;//Shiftキーが押されているか Shift+C等の機能に使用する

        bool bMouseIncontextObjectView = false;//マウスがViewに入っていたらtrue 20090702
        #region Toolバーの位置管理
        /// <summary>
        /// Keyed by the Control reference, not by name, and filled only in the constructor. A
        /// control missing here has no recorded start position.
        /// </summary>
        Dictionary<Control, Point> dic4toolbarposition = new Dictionary<Control, Point>();
        #endregion

        public bool fileDrag = false;//ファイルドラッグ処理を認める場合にtrue カーソルの判定を高速に行えるようにする狙い
        public bool bPopupOpen = false;
        #region ポップアップメニュー移動用
        bool bMouseCaptured = false;
        #endregion
        public bool bTempFlag = false; //　ItiroX_Framework1 CPV4.2

        private System.ComponentModel.IContainer components = null;

// Mixt 一括移動

        private BelneTo.MainClasses.MainFrame.MainFrameReadScanner dlg_scan = null;

        // ドラッグ＆ドロップがイラストから来ていたら true　Ｉｔｉｌｌｕｓｔに対して Ｆｒｏｍ　イベントや MainFrameに対して　ReceiveFileNameFromList() メソッドが反応しないように。　2012.09.25
        public bool bDragDropFromIllust = false;
        public bool m_bBatchMove = false;       // Mixt 一括移動
        public bool m_bBatchValue = false;       // Mixt 一括値入力

        /// <summary>
        /// Both lengths start at zero.
        /// </summary>
        private int m_nVerLength = 0, m_nHorLength = 0;

        public bool m_bIsTablePanelDocked = false;
        public bool bTemplateOpen = false;
        public bool bHoldRotater = false;
        private bool bClicked = false;
        private int deltaY = 0;

        /// <summary>
        /// The six control hosts start null.
        /// </summary>
        private ToolStripControlHost tsch1 = null;
        private ToolStripControlHost tsch2 = null;
        private ToolStripControlHost tsch3 = null;
        private ToolStripControlHost tsch4 = null;
        private ToolStripControlHost tsch5 = null;
        private ToolStripControlHost tsch6 = null;

        /// <summary>
        /// Returns the form's window handle on any thread. From a worker thread, Invoke runs this
        /// same method on the UI thread, which then takes the direct branch; Invoke blocks the
        /// caller until that finishes. InvokeRequired is false when no handle exists yet, and
        /// reading Handle then creates it on the calling thread.
        /// </summary>
        private IntPtr GetThisHandle()
        {
            // InvokeRequiredがtrueの場合はInvokeメソッドでハンドルを取得する
            if (InvokeRequired)
            {
                GetThisHandleCallBack callBack = new GetThisHandleCallBack(GetThisHandle);
                // Invoke returns the delegate's result boxed as object, so it is unboxed back to
                // IntPtr here. An empty argument array matches the parameterless method.
                return (IntPtr)Invoke(callBack, new object[0]);
            }
            else
            {
                return Handle;
            }
        }

        /// <summary>
        /// Sets a control's text from any thread, and ignores a null control. The marshalled call
        /// goes through the control's own Invoke, to the thread that created its handle. The
        /// re-entered call then finds InvokeRequired false and assigns the text directly.
        /// </summary>
        private void SetControlText(System.Windows.Forms.Control ctrl, string text)
        {
            if (ctrl == null) return;

            // InvokeRequiredがtrueの場合はコントロールを操作できないため
            // Invokeメソッドに引数の処理を依頼する
            if (ctrl.InvokeRequired)
            {
                // The callback delegate must keep the signature (Control, string), because the
                // argument array passes exactly those two values in that order.
                SetControlTextCallBack callBack = new SetControlTextCallBack(SetControlText);
                ctrl.Invoke(callBack, new object[] { ctrl, text });
            }
            else
            {
                ctrl.Text = text;
            }
        }
        /// <summary>
        /// Shows the currently selected TWAIN device in lblTwain. Because every write goes through
        /// SetControlText, this can be called from a non-UI thread.
        /// </summary>
        public void ReadScanner(IntPtr handle)
        {
            try
            {
                try
                {
                    // Twain機器の選択状態を調べる
                    ItiDocument.GetTwainState();
                    // ファイルから機器情報のみ読み込みメインフレーム画面に設定する
                    StreamReader sr = File.OpenText(ItiApp.WorkPath + "SelectedTwain.dat");
                    string txt = sr.ReadLine();
                    // An empty file makes ReadLine return null, so CompareTo throws and the inner
                    // catch shows the no-device message. A first line of exactly "NONE" gives the
                    // same message. Any other text, for example "NONE " with a trailing space, is
                    // shown as the device name.
                    if (txt.CompareTo("NONE") == 0)
                    {
                        SetControlText(this.lblTwain, "機器が選択されていません");
                    }
                    else
                    {
                        SetControlText(this.lblTwain, txt);
                    }
                    sr.Close();
                }
                catch (Exception)
                {
                    // Any failure, such as a missing file or an unreadable stream, falls back to
                    // "no device selected" instead of leaving the old label text in place.
                    SetControlText(this.lblTwain, "機器が選択されていません");
                }
            }
            catch (Exception ex)
            {
                // Reached only if the inner catch itself throws, for example when setting the
                // label fails. The error is logged and the label is left unchanged.
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        #region ビューの状態保存変数


        #endregion
    }
}
