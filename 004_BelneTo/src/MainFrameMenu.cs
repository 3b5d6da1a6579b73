using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Windows.Forms;

using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;

namespace BelneTo
{
    /// <summary>
    /// ItiproのPDFの機能を実現するMainFrameのメニュー関連
    /// </summary>
	internal partial class MainFrame : System.Windows.Forms.Form, IMessageFilter
	{
        #region メンバー変数
        #region 印刷関連
        /// <summary>
        /// This private PrintDocument is a separate field from the public printDocument further
        /// down. Settings made on one are only seen through the other when both refer to the same
        /// object.
        /// </summary>
        private System.Drawing.Printing.PrintDocument mDocument;
        /// <summary>
        /// Stored as single-precision floats, so a size converted from whole units can pick up
        /// small rounding differences.
        /// </summary>
        private System.Drawing.SizeF szPaperSize;
        /// <summary>
        /// The form implements IMessageFilter. Windows Forms only routes messages to a filter
        /// between Application.AddMessageFilter and Application.RemoveMessageFilter, and while
        /// registered the application holds a reference to the form. This flag starts false.
        /// </summary>
        private bool msgfilter = false;
        #endregion
        #region コピペバッファ制御用
        /// <summary>
        /// Starts at 0 before anything is placed on the clipboard.
        /// </summary>
        private int m_nIdentificationOfDocumentinClipboad = 0;
        #endregion
        #region ページ制御用
        /// <summary>
        /// Starts at 0 when the form is created.
        /// </summary>
        private int m_nCurrentPage                    = 0;
        /// <summary>
        /// Starts false, so no autosave is pending when the form is created.
        /// </summary>
        private bool bautosaveDelayed                 =false;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject is
        /// set. Handlers that touch controls must therefore go back to the UI thread through Invoke
        /// or BeginInvoke. Because the field is static, one timer is shared by every MainFrame
        /// instance and can outlive any single form.
        /// </summary>
        public static System.Timers.Timer autoSaveTimer;
        #endregion
        #region メニューより移動
        /// <summary>
        /// These cursors are static, so every MainFrame shares them. Cursor is IDisposable, and
        /// disposing one through any instance affects all of them.
        /// </summary>
        public static Cursor m_cursorRotate;
        public static Cursor m_cursorDragTab;
        #endregion
        #region 状態
        private string strOldTxtName;
        private string strFontName;
        /// <summary>
        /// A const is copied into every place that reads it when that code is compiled. Changing
        /// the value only takes effect in code that is rebuilt afterwards.
        /// </summary>
        public const bool INITIAL_PROPERTY_WND = true;
        /// <summary>
        /// Bitmap holds unmanaged GDI+ memory until it is disposed; assigning a new one to this
        /// field does not release the old one.
        /// </summary>
        private Bitmap bmpCollap;
        private Bitmap bmpExpand;
        public bool m_bItiRectIsRotatingByAngleNumeric;
        private int nRefreshDrawCount;
        private Point ptWorkspaceLocation;
        private List<FarPoint.Win.Spread.SheetView> lstfpSheetForFormula;
        private List<ItiFpSpread> lstfpSpreadForPrint;
        private List<ItiPictureBox> lstpanelOriginRuler;
        /// <summary>
        /// The control is only shown once it has been added to a parent's Controls collection.
        /// </summary>
        private PictureBox previewBox;
        private List<ItiPictureBox> lstpanelVRuler;
        private List<MainClasses.ItiVScrollBar> lstvscrollObjectView;
        private List<Panel> lstpreviewPanel;
        private List<MainClasses.ParentPanel> lstworkspacePanel;
        private Crownwood.Magic.Controls.TabPage tabPage;
        public StartUpDialog startupdlg;
        public StartWindow startwindow;
        public OcrTemplateSelect ocrTemplateWindow;
        public PointF m_ptCDMaxSize;
        public PageNav m_ctrlPageNav;
        public Cursor m_cursorHandHold;
        public Cursor m_cursorHandUnhold;
        private Cursor m_cursorZoomIn;
        private Cursor m_cursorZoomOut;
        private Cursor m_cursorZoom;
        private Cursor cursorPre;
        private Crownwood.Magic.Menus.PopupMenu _popupMenu;
        public ControlMenuForTextObj controlMenuForTextObj;
        public PoperContainer contextMenuForTextObj;
        public PropSheet.Common.ControlMenuForAlign controlMenuForAlign;
        private PreviewForm frmPreview;
        public Cursor spreadNormalCursor;
        #endregion
        #region 画面部品
        private ToolStripSeparator toolStripSeparator38;
        private ToolStripSeparator toolStripSeparator40;
        private ToolStripSeparator toolStripSeparator51;
        private StatusStrip itiStatusBar;
        private ToolStripSeparator toolStripSeparator41;
        private MenuStrip itiMenuBar;
        private CustomToolStripItem menuSetting;
        private CustomToolStripItem menuFile;
        private CustomToolStripItem menuFileNew;
        private CustomToolStripItem menuFileOpen;
        private CustomToolStripItem menuFileSave;
        private CustomToolStripItem menuFileSaveAs;
        private CustomToolStripItem menuFileSaveToImage;
        private CustomToolStripItem menuFileSaveToPDF;
        private CustomToolStripItem menuFileSetTwain;
        private CustomToolStripItem menuFilePrintAdjust;
        private CustomToolStripItem menuFilePrintWithBackground;
        private CustomToolStripItem menuFileSetUpPrint;
        private CustomToolStripItem menuFilePrintPreview;
        private CustomToolStripItem menuFilePrint;
        private CustomToolStripItem menuControlPrinter;
        private ToolStripSeparator toolStripSeparatorBefereControlPrinter;
        private ToolStripSeparator toolStripSeparatorBeforeRecent;
        private ToolStripSeparator toolStripSeparatorBeforeHanko;
        private CustomToolStripItem menuFileMRU;
        private CustomToolStripItem menuFileAppExit;
        private CustomToolStripItem menuEdit;
        private CustomToolStripItem menuEditUndo;
        private CustomToolStripItem menuEditRedo;
        private CustomToolStripItem menuEditCut;
        private CustomToolStripItem menuEditCopy;
        private CustomToolStripItem menuEditPaste;
        private CustomToolStripItem menuEditDelete;
        private CustomToolStripItem menuEditCopyText;
        private CustomToolStripItem menuEditPasteText;
        private CustomToolStripItem menuEditDeleteText;
        private CustomToolStripItem menuEditFindText;
        private CustomToolStripItem menuEditReplaceText;
        private CustomToolStripItem menuEditSelectAll;
        private CustomToolStripItem menuEditSelect;
        private CustomToolStripItem menuEditSelectText;
        private CustomToolStripItem menuEditSelectShape;
        private CustomToolStripItem menuEditSelectImage;
        private CustomToolStripItem menuEditSelectCheck;
        private CustomToolStripItem menuEditSelectQrcode;
        private CustomToolStripItem menuEditSelectBarcode;
        private CustomToolStripItem menuView;
        private CustomToolStripItem menuViewStatusBar;
        private CustomToolStripItem menuViewObjectProperty;
        private CustomToolStripItem menuViewContinuousPageMode;
        private CustomToolStripItem menuViewResetToolbar;
        private CustomToolStripItem menuViewRuler;
        private CustomToolStripItem menuViewGrid;
        private CustomToolStripItem menuViewGuide;
        private CustomToolStripItem menuViewNewGuide;
        private CustomToolStripItem menuViewDeleteAllGuide;
        private CustomToolStripItem menuViewLockGuide;
        private CustomToolStripItem menuViewGuideSnap;
        private CustomToolStripItem menuViewGrideSnap;
        private CustomToolStripItem menuViewGrideSnapDirection;
        private CustomToolStripItem menuViewGrideSnapDirectionLeftTop;
        private CustomToolStripItem menuViewGrideSnapDirectionRightTop;
        private CustomToolStripItem menuViewGrideSnapDirectionLeftBottom;
        private CustomToolStripItem menuViewGrideSnapDirectionRightBottom;
        private CustomToolStripItem menuObject;
        private CustomToolStripItem menuObjectNewAI;
        private CustomToolStripItem menuObjectNewText;
        private CustomToolStripItem menuObjectNewMatrix;
        private CustomToolStripItem menuObjectNewShape;
        private CustomToolStripItem menuObjectNewImage;
        private CustomToolStripItem menuObjectNewTableLinker;
        private CustomToolStripItem menuObjectSelectObject;
        private CustomToolStripItem menuObjectTransparency;
        private CustomToolStripItem menuObjectLock;
        private CustomToolStripItem menuObjectRotateImage;
        private CustomToolStripItem menuObjectRotateImageCCW90;
        private CustomToolStripItem menuObjectRotateCW90;
        private CustomToolStripItem menuObjectRotateImageFlip;
        private CustomToolStripItem menuObjectAlign;
        private CustomToolStripItem menuObjectAlignTop;
        private CustomToolStripItem menuObjectAlignBottom;
        private CustomToolStripItem menuObjectAlignLeft;
        private CustomToolStripItem menuObjectAlignRight;
        private CustomToolStripItem menuObjectAlignCenter;
        private CustomToolStripItem menuObjectAlignMiddle;
        private ToolStripSeparator toolStripSeparator17;
        private CustomToolStripItem menuObjectAlignEqualizeVertSpace;
        private CustomToolStripItem menuObjectAlignEqualizeHorzSpace;
        private ToolStripSeparator toolStripSeparator18;
        private CustomToolStripItem menuObjectAlignEqualizeHeight;
        private CustomToolStripItem menuObjectAlignEqualizeWidth;
        private CustomToolStripItem menuObjectAlignEqualizeSize;
        private CustomToolStripItem menuObjectFieldInfo;
        private CustomToolStripItem menuObjectLockAll;
        private CustomToolStripItem menuObectTransparentAll;
        private CustomToolStripItem menuObjectOrderTop;
        private CustomToolStripItem menuObjectOrderBottom;
        private CustomToolStripItem menuObjectOrderFront;
        private CustomToolStripItem menuObjectOrderBack;
        private ToolStripSeparator toolStripSeparator21;
        private CustomToolStripItem menuObjectRecognizeTable;
        private CustomToolStripItem menuObjectNewRecogRegion;
        private CustomToolStripItem menuSettingDefaultProperty;
        private CustomToolStripItem menuObjectDeleteOutdoor;
        private CustomToolStripItem menuBackground;
        private CustomToolStripItem menuBackgroundInitAngle;
        private CustomToolStripItem menuBackgroundAdjustAngle;
        private CustomToolStripItem menuBackgroundFromScanner;
        private CustomToolStripItem menuBackgroundFromFile;
        private CustomToolStripItem menuBackgroundExpert;
        private CustomToolStripItem menuBackgroundEdit;
        private CustomToolStripItem menuBackgroundRotate;
        private CustomToolStripItem menuBackgroundRotateCCW;
        private CustomToolStripItem menuBackgroundRotateFlip;
        private CustomToolStripItem menuBackgroundRotateCW;
        private CustomToolStripItem menuBackgroundZoom;
        private CustomToolStripItem menuBackgroundZoomIn;
        private CustomToolStripItem menuBackgroundZoomOut;
        private CustomToolStripItem menuBackgroundZoomNormal;
        private CustomToolStripItem menuBackgroundZoomAll;
        private CustomToolStripItem menuBackgroundSetDPI;
        private CustomToolStripItem menuTable;
        private CustomToolStripItem menuTableNew;
        private CustomToolStripItem menuTableOpen;
        private CustomToolStripItem menuTableSave;
        private CustomToolStripItem menuTableInit;
        private CustomToolStripItem menuTableAutoSize;
        private CustomToolStripItem menuTableSize;
        private CustomToolStripItem menuTableZoomOut;
        private CustomToolStripItem menuTableZoomIn;
        private CustomToolStripItem menuTableMovingDirection;
        private CustomToolStripItem menuTableMovingDirectionDown;
        private CustomToolStripItem menuTableMovingDirectionRight;
        private CustomToolStripItem menuTableMovingDirectionUp;
        private CustomToolStripItem menuTableMovingDirectionLeft;
        private CustomToolStripItem menuTableViewField;
        private CustomToolStripItem menuTableSetUpPrint;
        private CustomToolStripItem menuTablePrintPreview;
        private CustomToolStripItem menuTablePrint;
        private CustomToolStripItem menuTableLink;
        private CustomToolStripItem menuTableLinkUpdate;
        private CustomToolStripItem menuWindow;
        private CustomToolStripItem menuWindowObjectView;
        private CustomToolStripItem menuWindowTable;
        private CustomToolStripItem menuWindowBoth;
        private CustomToolStripItem menuWindowAtTop;
        private CustomToolStripItem menuHelp;
        private CustomToolStripItem menuHelpSearch;
        private CustomToolStripItem menuHelpTutorial;
        private CustomToolStripItem menuHelpPositioningSheet;
        private CustomToolStripItem menuHelpTableFunctionOpen;
        private CustomToolStripItem menuHelpTutorialMovie;
        private CustomToolStripItem menuHelpRegister;
        private CustomToolStripItem menuHelpUninstallLicense;
        private CustomToolStripItem menuHelpUpdate;
        private CustomToolStripItem menuHelpUpdateShow;
        private CustomToolStripItem menuHelpAbout;
        private ToolStripContainer toolStripContainer;
        private ToolStripContentPanel ContentPanel;
        private CustomToolStripItem menuStripTitlebarProperty;
        /// <summary>
        /// This field is public, so code outside the form can replace it or change its settings
        /// while a print is being prepared.
        /// </summary>
        public System.Drawing.Printing.PrintDocument printDocument;
        private ContextMenuStrip contextObjectView;
        private MyToolStripMenuItem contextUndo;
        private MyToolStripMenuItem contextRedo;
        private MyToolStripMenuItem contextCut;
        private MyToolStripMenuItem contextCopy;
        private MyToolStripMenuItem contextPaste;
        private MyToolStripMenuItem contextDelete;
        private ToolStripSeparator toolStripSeparator53;
        private MyToolStripMenuItem contextCopyString;
        private MyToolStripMenuItem contextPasteString;
        private MyToolStripMenuItem contextDeleteString;
        private ToolStripSeparator toolStripSeparator54;
        private MyToolStripMenuItem contextInvoiceArray;
        private MyToolStripMenuItem contextInvoiceName;
        private MyToolStripMenuItem contextInvoiceNumber;
        private MyToolStripMenuItem contextInvoiceDateArray;
        private MyToolStripMenuItem contextInvoiceDate;
        private MyToolStripMenuItem contextInvoiceYear;
        private MyToolStripMenuItem contextInvoiceMonth;
        private MyToolStripMenuItem contextInvoiceDay;
        private MyToolStripMenuItem contextInvoiceOther1;
        private MyToolStripMenuItem contextInvoiceOther2;
        private MyToolStripMenuItem contextInvoiceOther3;
        private ToolStripSeparator toolStripSeparatorInvoice;
        private ToolStripSeparator toolStripSeparator99;
        private ToolStripStatusLabel statusHelp;
        private ToolStripStatusLabel statusImageSize;
        private ToolStripStatusLabel statusImageDPI;
        private ToolStripStatusLabel statusTableSize;
        private ToolStripStatusLabel statusIsKANA;
        private ToolStripStatusLabel statusCAPSLOCK;
        private ToolStripStatusLabel statusNUM;
        private ToolStripStatusLabel statusSCROLL;
        private ToolStripSeparator toolStripSeparatorAfterRecent;
        private CustomToolStripItem menuEditGroup;
        private CustomToolStripItem toolEditGroup;
        private CustomToolStripItem toolEditUnGroup;
        private ToolStripSeparator toolStripSeparator5;
        private CustomToolStripItem menuEditCopyFormat;
        private CustomToolStripItem menuEditPasteFormat;
        private ToolStripSeparator toolStripSeparator6;
        private MyToolStripMenuItem contextPasteFormat;
        private MyToolStripMenuItem contextCopyFormat;
        private MyToolStripMenuItem contextChkObjectPrint;
        private MyToolStripMenuItem contextChkObjectLock;
        private ToolStripSeparator toolStripSeparator55;
        private CustomToolStripItem menuEditClearSelection;
        private CustomToolStripItem menuEditInvertSelection;
        private MyToolStripMenuItem contextHold;
        private MyToolStripMenuItem context1Click;
        private ContextMenuStrip contextTableColumn;
        private ContextMenuStrip contextTableRow;
        private ContextMenuStrip contextTableCell;
        private CustomToolStripItem contextCellUndo;
        private CustomToolStripItem contextCellRedo;
        private ToolStripSeparator toolStripSeparator56;
        private CustomToolStripItem contextCellCopy;
        private CustomToolStripItem contextCellPaste;
        private CustomToolStripItem contextCellClear;
        private CustomToolStripItem contextCellCut;
        private CustomToolStripItem contextRowUndo;
        private CustomToolStripItem contextRowRedo;
        private ToolStripSeparator toolStripSeparator57;
        private CustomToolStripItem contextRowAdd;
        private CustomToolStripItem contextRowInsert;
        private CustomToolStripItem contextRowDelete;
        private ToolStripSeparator toolStripSeparator58;
        private CustomToolStripItem contextRowCopy;
        private CustomToolStripItem contextRowPaste;
        private CustomToolStripItem contextRowClear;
        private CustomToolStripItem contextRowCut;
        private CustomToolStripItem contextColumnUndo;
        private CustomToolStripItem contextColumnRedo;
        private ToolStripSeparator toolStripSeparator59;
        private CustomToolStripItem contextColumnAdd;
        private CustomToolStripItem contextColumnSortUp;
        private CustomToolStripItem contextColumnSortDown;
        private CustomToolStripItem contextColumnFilter;
        private CustomToolStripItem contextColumnPageGroup;
        private ToolStripSeparator toolStripSeparatorPageGroupAfter;
        private CustomToolStripItem contextColumnInsert;
        private CustomToolStripItem contextColumnDelete;
        private ToolStripSeparator toolStripSeparator60;
        private CustomToolStripItem contextColumnCopy;
        private CustomToolStripItem contextColumnPaste;
        private CustomToolStripItem contextColumnClear;
        private CustomToolStripItem contextColumnCut;
        private ToolStripSeparator toolStripSeparator49;
        private CustomToolStripItem menuTableUseSeperator;
        private ToolStripSeparator toolStripSeparator61;
        private ToolStripSeparator toolStripSeparator62;
        private ToolStripSeparator toolStripSeparatorHelpUpdate;
        private ToolStripSeparator toolStripSeparatorHelpUpdateShow;
        private ToolStripSeparator toolStripSeparator50;
        private CustomToolStripItem menuObjectManager;
        public Objects.CustomSplitConatiner splitContainerView;
        private CustomToolStripItem menuObjectNewLabelTableLnk;
        private CustomToolStripItem menuObjectNewQrcode;
        private CustomToolStripItem menuObjectNewBarcode;
        private CustomToolStripItem menuRectObjectManager;
        private CustomToolStripItem menuObjectNewCheck;
        private ToolStripSeparator toolStripSeparator64;
        private MyToolStripMenuItem context_everyword;
        private CustomToolStripItem menuObjectShapeNewLine;
        private CustomToolStripItem menuObjectShapeRect;
        private CustomToolStripItem menuObjectShapeRound;
        private CustomToolStripItem menuObjectShapeRoundRect;
        private CustomToolStripItem menuObjectShapeStar;
        private CustomToolStripItem menuObjectShapeDiamond;
        private CustomToolStripItem menuObjectShapeHeart;
        private CustomToolStripItem menuObjectShapeCheck1;
        private CustomToolStripItem menuObjectShapeCheck2;
        private MyToolStripMenuItem contextGoupSet;
        private MyToolStripMenuItem contextGroup;
        private MyToolStripMenuItem contextUnGroup;
        private MyToolStripMenuItem contextArrangeFront;
        private MyToolStripMenuItem contextArrangeBack;
        private MyToolStripMenuItem contextOrderTop;
        private MyToolStripMenuItem contextOrderBottom;
        private MyToolStripMenuItem contextOrderForward;
        private MyToolStripMenuItem contextOrderBackward;
        private ToolStripSeparator toolStripSeparator65;
        private Extension.CollapsibleSplitter horzSpliterAll;
        /// <summary>
        /// System.Windows.Forms.Timer ticks through the message loop on the UI thread. Its handler
        /// may touch controls directly, but ticks are delayed for as long as the UI thread is busy.
        /// </summary>
        private System.Windows.Forms.Timer timerDrag;
        private System.Windows.Forms.Timer timerDrop;
        /// <summary>
        /// Public so other classes can reach the tab control directly. Changes made through this
        /// field bypass anything the form does in its own handlers.
        /// </summary>
        public Crownwood.Magic.Controls.TabControl tabControl;
        private TextBox txtRenameTab;
        private CustomToolStripItem menuFilePrintAll;
        private CustomToolStripItem menuFilePrintCustom;
        private CustomToolStripItem menuFilePrintAllCustom;
        private CustomToolStripItem menuFileLaunchHanko;
        private CustomToolStripItem menuBackgroundFromScannerRenzoku;
        public Extension.ItiCollapsePanel.ItiCollapsiblePanel m_prpObjListCollapsePanel;
        public Extension.ItiCollapsePanel.ItiCollapsiblePanel m_prpPanelCollapsePanel;
        public Extension.ItiCollapsePanel.ItiCollapsiblePanelBar m_prpPanelBar;
        public Extension.ItiCollapsePanel.ItiCollapsiblePanel m_prpFixSubCollapsePanel;
        private Panel panel100;
        private RibbonStyle.RibbonPanel ribbonPanelBackFile;
        private RibbonStyle.RibbonMenuButton toolRibbonFileNew;
        private RibbonStyle.RibbonMenuButton toolRibbonFileSave;
        private RibbonStyle.RibbonMenuButton toolRibbonFileOpen;
        private RibbonStyle.RibbonPanel ribbonPanelBackEdit;
        private RibbonStyle.RibbonPanel ribbonPanel3;
        private RibbonStyle.RibbonMenuButton toolRibbonEditReplace;
        private RibbonStyle.RibbonMenuButton toolRibbonEditSearch;
        private RibbonStyle.RibbonPanel ribbonPanelBackAlign;
        private ToolStripMenuItem menuSettingRestoreProperty;
        private ToolStripMenuItem contextMergeObject;
        private ToolStripSeparator toolStripSeparatorMergeObject;
        private ToolStripStatusLabel statusPaperSize;
        private ToolStripMenuItem menuObjectAIObject;
        private ToolStripMenuItem menuObjectAIPrint;
        private ToolStripSeparator toolStripSeparator96;
        private ToolStripSeparator toolStripSeparator100;
        private CustomToolStripItem menuFileSaveToTemplate;
        private RibbonStyle.RibbonMenuButton ribbonCopy;
        private RibbonStyle.RibbonMenuCheckBox ribbonSelect;
        private RibbonStyle.RibbonMenuButton ribbonRedo;
        private RibbonStyle.RibbonMenuButton ribbonUndo;
        private RibbonStyle.RibbonMenuButton ribbonDelete;
        private RibbonStyle.RibbonMenuButton ribbonPaste;
        private RibbonStyle.RibbonMenuButton ribbonCut;
        private RibbonStyle.RibbonPanel ribbonPanelBackHidden;
        private RibbonStyle.RibbonPanel ribbonPanelTableHidden;
        private RibbonStyle.RibbonPanel ribbonPanelBackView;
        private RibbonStyle.RibbonPanel ribbonPanelBackRotate;
        private RibbonStyle.RibbonPanel ribbonPanelBackZoom;
        public RibbonStyle.RibbonMenuCheckBox ribbonAlign;
        private ComboBox toolComboZoom;
        private Itipro.extension.ItiTrackBar toolZoomTrack;
        private RibbonStyle.RibbonMenuButton ribbonZoomIn;
        private RibbonStyle.RibbonMenuButton ribbonZoomOut;
        private RibbonStyle.RibbonMenuButton ribbonZoomNormal;
        private RibbonStyle.RibbonMenuButton ribbonZoomAll;
        private RibbonStyle.RibbonMenuButton ribbonRotate;
        public RibbonStyle.RibbonMenuCheckBox ribbonObjectName;
        public RibbonStyle.RibbonMenuCheckBox ribbonGrid;
        public RibbonStyle.RibbonMenuCheckBox ribbonRuler;
        public MainClasses.CustomToolStrip ToolBackground;
        public MainClasses.CustomToolStrip ToolTable;
        private Label label1;
        private Label label3;
        private Label label2;
        private Label label4;
        private Label label5;
        private Label label6;
        private RibbonStyle.RibbonPanel ribbonPanelTableSize;
        private Label label8;
        private RibbonStyle.RibbonMenuButton ribbonTableSize;
        private RibbonStyle.RibbonPanel ribbonPanelTableFile;
        private Label label7;
        private RibbonStyle.RibbonMenuButton ribbonTableNew;
        private RibbonStyle.RibbonMenuButton ribbonTableSave;
        private RibbonStyle.RibbonMenuButton ribbonTableOpen;
        private RibbonStyle.RibbonPanel ribbonPanelTableEtc;
        private Label label10;
        private RibbonStyle.RibbonMenuButton ribbonTableWindow;
        private RibbonStyle.RibbonMenuButton ribbonTableRefresh;
        private RibbonStyle.RibbonMenuButton ribbonTableLink;
        private RibbonStyle.RibbonPanel ribbonPanelTableZoom;
        private Label label9;
        private RibbonStyle.RibbonMenuButton ribbonTableZoomAll;
        private RibbonStyle.RibbonMenuButton ribbonTableZoomNormal;
        private RibbonStyle.RibbonMenuButton ribbonTableZoomOut;
        private RibbonStyle.RibbonMenuButton ribbonTableZoomIn;
        private Itipro.extension.ItiTrackBar trackTableZoom;
        private ComboBox comboBoxTableZoom;
        private Panel panel1;
        public Itipro.extension.LabelEx tabLeftBack;
        public Itipro.extension.LabelEx tabLeftPrint;
        public Itipro.extension.LabelEx tabLeftEdit;
        private Panel panelLeftBack;
        private Itipro.extension.LabelEx label4TabScan;
        private Itipro.extension.LabelEx label4TabImage;
        private Itipro.extension.LabelEx label4TabRecog;
        private Label label11;
        private Panel panel3;
        private Itipro.extension.LabelEx lblTwainSelect;
        public Label lblTwain;
        private Label label12;
        private Panel panel6;
        private Itipro.extension.LabelEx lblPrint_PrintGuide;
        private Itipro.extension.LabelEx lblScan_PrintSetting;
        private Itipro.extension.LabelEx lblScan_PrintGuide;
        private Itipro.extension.LabelEx lblImage_PrintSetting;
        private Itipro.extension.LabelEx lblImage_PrintGuide;
        private Panel panel5;
        private Itipro.extension.LabelEx lblScanImage;
        private Panel panel4;
        private Itipro.extension.LabelEx lblScanHowto;
        private Panel panel7;
        private Itipro.extension.LabelEx lblBackImageFile;
        private Label label15;
        private Panel panel8;
        private Itipro.extension.LabelEx lblRecogOpen;
        private Label label16;
        private Panel panel10;
        private Itipro.extension.LabelEx lblRecogManual;
        private Panel panel9;
        private Itipro.extension.LabelEx lblRecogAuto;
        private Label label14;
        private Panel panelLeftPrint;
        private Panel panel11;
        private Label label19;
        private Label label18;
        private Label label17;
        private Panel panel12;
        private Itipro.extension.LabelEx lblPrintPDF;
        private Panel panel13;
        private Itipro.extension.LabelEx lblPrintImage;
        private Panel panel14;
        private Itipro.extension.LabelEx lblCheckPrintBack;
        private Panel panelResize;
        private Itipro.extension.LabelEx lblCheckResize;
        private Panel panelPapersize;
        private Label lblPaperSize;
        public ComboBox cmbPrintSize;
        private Panel panelCheckInkSave;
        private Itipro.extension.LabelEx lblCheckInkSave;
        private Panel panelTrackInkSave;
        private TrackBar trackInkSave;
        private Panel panelSpinInkSave;
        private Extension.NumericUpDownEx spinInkSave;
        private Panel panel15;
        private Itipro.extension.LabelEx lblPrintBtn;
        private Itipro.extension.LabelEx lblPrintOffset;
        private Itipro.extension.LabelEx lblPrintSet;
        private Panel panel16;
        private Extension.PanelEx panel17;
        private Panel panel18;
        private Panel panel19;
        private Panel panelBackScan;
        private Label label22;
        private Label label21;
        private Label label20;
        private Panel panelBackImage;
        private Panel panelBackRecog;
        private Panel panelPreview;
        private ToolStrip toolStrip1;
        private ToolStripButton tsBtnPrinterSettings;
        private ToolStripButton tsBtnPageSettings;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripDropDownButton tsDDownPages;
        private ToolStripMenuItem pageToolStripMenuItem;
        private ToolStripMenuItem pagesToolStripMenuItem;
        private ToolStripMenuItem pagesToolStripMenuItem1;
        private ToolStripMenuItem pagesToolStripMenuItem2;
        private ToolStripMenuItem pagesToolStripMenuItem3;
        private ToolStripSeparator toolStripSeparator36;
        private ToolStripButton tsBtnZoom;
        private ToolStripComboBox tsComboZoom;
        private ToolStripSeparator toolStripSeparator37;
        private ToolStripButton tsBtnNext;
        private ToolStripButton tsBtnPrev;
        private ToolStripLabel tsLblTotalPages;
        private ToolStripTextBox tsTxtCurrentPage;
        private ToolStripButton btnClose;
        private PrintPreviewControl printPreviewControl1;
        private Extension.PanelEx panel2;
        private Label label25;
        private Label label24;
        private Label label23;
        private Label label13;
        private RibbonStyle.RibbonPanel ribbonPanelTableDock;
        #endregion
        #endregion
        #region テキスト関係
        /// <summary>
        /// The DLL is located through the normal DLL search order on the first call, not when the
        /// form loads. If it cannot be found, DllNotFoundException is thrown at that first call.
        /// CharSet.Ansi converts each String through the system ANSI code page, so characters that
        /// code page cannot hold, such as Japanese text on a machine with a Western code page, are
        /// altered before they reach the native side. A String is passed in only, so what comes
        /// back is the int result and whatever the native code writes outside these arguments.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll", CharSet = CharSet.Ansi)]
        static extern int GetFileOpenNameWithPreview(String strOutXML, String strInputXML);

        /// <summary>
        /// Uses the same ANSI conversion and the same in-only strings as the declaration above. The
        /// IntPtr is handed over unchanged, so whatever it refers to must stay valid for the whole
        /// call.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll", CharSet = CharSet.Ansi)]
        static extern int GetFilePreview(String strOutXML, String strInputXML, IntPtr handle);

        /// <summary>
        /// The two arguments are converted to ANSI like the other imports from this DLL. A path
        /// containing characters outside the system code page therefore cannot be passed intact.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll", CharSet = CharSet.Ansi)]
        static extern int GetItiproFileSave(String lpstrReadXmlPath, String lpstrWriteXmlPath);


        /// <summary>
        /// The bool result is marshaled from a 4-byte Win32 BOOL, and false means the call failed.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool BringWindowToTop(IntPtr hWnd);

        /// <summary>
        /// A .NET Boolean is marshaled by default as a 4-byte Win32 BOOL, with 0 for false and 1
        /// for true. deviceName goes through the same ANSI conversion as the paths, so a printer
        /// name the code page cannot hold arrives altered.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll", CharSet = CharSet.Ansi)]
        static extern int GetPrintDialog(String lpstrReadXmlPath, String lpstrWriteXmlPath, String deviceName, Boolean bSetup);
        

        #endregion
        #region グローバルメモリ関連
        /// <summary>
        /// GlobalSize returns a SIZE_T, so UIntPtr keeps the width of a pointer: 4 bytes in a
        /// 32-bit process, 8 in a 64-bit one. The size reported can be larger than what was asked
        /// for when the block was allocated, and 0 means failure. Because SetLastError is set,
        /// Marshal.GetLastWin32Error gives the reason right after the call.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern UIntPtr GlobalSize(IntPtr hMem);
        /// <summary>
        /// Each GlobalLock raises the block's lock count by one and must be matched by exactly one
        /// GlobalUnlock on the same handle. The returned pointer is only valid while the block
        /// stays locked. IntPtr.Zero means the lock failed, and Marshal.GetLastWin32Error gives the
        /// reason.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalLock(IntPtr handle);
        /// <summary>
        /// Call once for every successful GlobalLock on the same handle, and only after the last
        /// read or write through the locked pointer.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalUnlock(IntPtr handle);


        #endregion
        #region タイマー関連
        #region Drag＆Drop 移動処理

        /// <summary>
        /// GetCursorPos fills the point in screen coordinates. Convert it with PointToClient before
        /// comparing it with positions inside a control. System.Drawing.Point is two 32-bit ints,
        /// the same layout as the Win32 POINT that gets filled, so passing it by ref works. A false
        /// result means no position was read.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref Point lpPoint);
        #endregion
        #endregion

    }
}
