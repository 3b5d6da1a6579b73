/*
 * Declares the state of the main editing form: menu, context-menu, status-bar, ribbon and
 * side-toolbar items, lists of workspace controls and toolbar buttons (several kept per page),
 * cursors, dialogs, bitmaps and a few editing values. Nothing here runs by itself except field
 * initializers, which execute in the order written each time a MainFrame is constructed, before
 * its constructor body. A field with no initializer starts as null, 0 or false, so code that
 * reaches a control field before it is created gets a NullReferenceException. The timer and two
 * cursors are static and shared by every MainFrame instance. Two native functions are imported:
 * one from user32.dll and one from a local DLL.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using Microsoft.Win32;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.Extension;
using Itipro.Resources;

using MozBar = Pabo.MozBar;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Static, so one timer is shared by every MainFrame in the process. A System.Timers.Timer
        /// starts disabled with a 100 ms interval. With no SynchronizingObject set, it raises
        /// Elapsed on a thread-pool thread, so any handler that touches controls has to marshal
        /// back to the UI thread with Invoke or BeginInvoke.
        /// </summary>
        public static System.Timers.Timer autoSaveTimer = new System.Timers.Timer();

        #region Define Variables


        /// <summary>
        /// No access modifier, so private, like every other unmarked field here. These two are
        /// single buttons set explicitly to null, which is also the default, so any member access
        /// on them throws NullReferenceException until a button is assigned.
        /// </summary>
        ItiToolStripButton toolStripBackgroundFromScanner = null; 
        ItiToolStripButton toolStripBackgroundFromFile = null; 

        /// <summary>
        /// The per-button lists start empty rather than null, so loops over them do nothing until
        /// buttons are added.
        /// </summary>
        List<ItiToolStripButton> lsttoolStripBackgroundExpert = new List<ItiToolStripButton>(); 
        /// <summary>
        /// Separator fields sit between the button lists but have no initializer, so each stays
        /// null until a separator is created and assigned. The declaration order here places
        /// nothing on a toolbar.
        /// </summary>
        private ToolStripSeparator toolStripSeparator37; 
        /// <summary>
        /// Element types vary from list to list: most hold ItiToolStripRibbonButton and some hold
        /// ItiToolStripButton. Code that walks several of these lists together therefore cannot
        /// treat them as one List type.
        /// </summary>
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundObjFieldInfo = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundSelectObj = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundEditUndo = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundEditRedo = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundEditDelete = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundEditPaste = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundEditCut = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundEditCopy = new List<ItiToolStripRibbonButton>(); 
        /// <summary>
        /// This list and lsttoolStripComboBoxTableZoom share the element type ItiToolStripComboBox,
        /// so passing one where the other belongs compiles without complaint.
        /// </summary>
        List<ItiToolStripComboBox> lsttoolStripComboBoxZoom = new List<ItiToolStripComboBox>(); 
        /// <summary>
        /// The background zoom panels and the table zoom panels use two distinct types,
        /// ItiToolStripBackgroundPanel and ItiToolStripTablePanel, so they are kept in separate
        /// lists.
        /// </summary>
        List<ItiToolStripBackgroundPanel> lsttoolStripBackgroundZoomPanel = new List<ItiToolStripBackgroundPanel>(); 
        List<ItiToolStripRibbonButton> lsttoolStripTableRefresh = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripTableLink = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripTablePanel> lsttoolStripTableZoomPanel = new List<ItiToolStripTablePanel>(); 
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundZoomNormal = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundZoomAll = new List<ItiToolStripRibbonButton>(); 
        private ToolStripSeparator toolStripSeparator38; 
        /// <summary>
        /// Written lsttoolstrip with a lower-case s, unlike its neighbours. C# identifiers are
        /// case-sensitive, so a search for lsttoolStripBackgroundAdjustOffset will not find it.
        /// </summary>
        List<ItiToolStripRibbonButton> lsttoolstripBackgroundAdjustOffset = new List<ItiToolStripRibbonButton>(); 
        /// <summary>
        /// AdjustAngle, RotateCCW and RotateFlip hold ItiToolStripButton, while RotateCW just after
        /// holds ItiToolStripRibbonButton, so the rotate buttons do not share one element type.
        /// </summary>
        List<ItiToolStripButton> lsttoolStripBackgroundAdjustAngle = new List<ItiToolStripButton>(); 
        List<ItiToolStripButton> lsttoolStripBackgroundRotateCCW = new List<ItiToolStripButton>(); 
        List<ItiToolStripButton> lsttoolStripBackgroundRotateFlip = new List<ItiToolStripButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripBackgroundRotateCW = new List<ItiToolStripRibbonButton>(); 
        private ToolStripSeparator toolStripSeparator36; 
        List<ItiToolStripRibbonButton> lsttoolStripViewRuler = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripViewGrid = new List<ItiToolStripRibbonButton>(); 
        /// <summary>
        /// The table New, Open and Save lists hold ribbon buttons, but lsttoolStripTableAutoSize
        /// holds ItiToolStripButton, so the table buttons also span two element types.
        /// </summary>
        List<ItiToolStripRibbonButton> lsttoolStripTableNew = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripTableOpen = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripTableSave = new List<ItiToolStripRibbonButton>(); 
        List<ItiToolStripButton> lsttoolStripTableAutoSize = new List<ItiToolStripButton>(); 
        List<ItiToolStripRibbonButton> lsttoolStripTableSize = new List<ItiToolStripRibbonButton>(); 
        /// <summary>
        /// The explicit null equals the default for a reference field, so this separator behaves
        /// the same as the ones left without an initializer.
        /// </summary>
        ToolStripSeparator toolStripSeparator40 = null; 
        List<ItiToolStripComboBox> lsttoolStripComboBoxTableZoom = new List<ItiToolStripComboBox>(); 
        /// <summary>
        /// Starts at 0. As an int in C#'s default unchecked context, incrementing it past
        /// int.MaxValue wraps to int.MinValue rather than throwing.
        /// </summary>
        private int nRefreshDrawCount = 0; 


        /// <summary>
        /// Public and null until assigned. A Cursor wraps a native cursor handle, so a cursor
        /// loaded from a file or resource holds that handle until it is disposed.
        /// </summary>
        public Cursor spreadNormalCursor;        
        private StatusStrip itiStatusBar;
        private ToolStripSeparator toolStripSeparator41;
        private MenuStrip itiMenuBar;
        /// <summary>
        /// These fields are only references. The order in which items appear in the menu bar comes
        /// from the order they are added to an Items collection, not from the order of these
        /// declarations.
        /// </summary>
        private CustomToolStripItem menuSetting;
        private CustomToolStripItem menuFile;
        private CustomToolStripItem menuFileNew;
        private CustomToolStripItem menuFileOpen;
        private CustomToolStripItem menuFileSetTwain;
        /// <summary>
        /// The separators before and after the recent-file item are separate fields
        /// (toolStripSeparatorAfterRecent is declared further down), so each one's Visible can be
        /// set on its own.
        /// </summary>
        private ToolStripSeparator toolStripSeparatorBeforeRecent;
        private ToolStripSeparator toolStripSeparatorBeforeHanko;
        private CustomToolStripItem menuFileMRU;
        private CustomToolStripItem menuFileAppExit;
        private CustomToolStripItem menuEdit;
        private CustomToolStripItem menuEditSelectText;
        private CustomToolStripItem menuEditSelectShape;
        private CustomToolStripItem menuEditSelectImage;
        private CustomToolStripItem menuEditSelectCheck;
        private CustomToolStripItem menuEditSelectQrcode;
        private CustomToolStripItem menuView;
        private CustomToolStripItem menuViewMainToolbar;
        private CustomToolStripItem menuViewEditToolbar;
        private CustomToolStripItem menuViewObjectToolbar;
        private CustomToolStripItem menuViewCreateShapeToolbar;
        private CustomToolStripItem menuViewArrangeToolbar;
        private CustomToolStripItem menuViewControlToolbar;
        private CustomToolStripItem menuViewSwitchToolbarIcon;
        private CustomToolStripItem menuViewResetToolbar;
        /// <summary>
        /// Gride is the identifier as written. The four fields cover the four corners: left-top,
        /// right-top, left-bottom and right-bottom.
        /// </summary>
        private CustomToolStripItem menuViewGrideSnapDirectionLeftTop;
        private CustomToolStripItem menuViewGrideSnapDirectionRightTop;
        private CustomToolStripItem menuViewGrideSnapDirectionLeftBottom;
        private CustomToolStripItem menuViewGrideSnapDirectionRightBottom;
        private CustomToolStripItem menuObject;
        private CustomToolStripItem menuObjectRotateImageCCW90;
        private CustomToolStripItem menuObjectRotateCW90;
        private CustomToolStripItem menuObjectRotateImageFlip;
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
        private ToolStripSeparator toolStripSeparator21;
        private CustomToolStripItem menuBackground;
        private CustomToolStripItem menuBackgroundFromScanner;
        private CustomToolStripItem menuBackgroundFromFile;
        private CustomToolStripItem menuBackgroundRotateCCW;
        private CustomToolStripItem menuBackgroundRotateFlip;
        private CustomToolStripItem menuBackgroundRotateCW;
        private CustomToolStripItem menuBackgroundZoomIn;
        private CustomToolStripItem menuBackgroundZoomOut;
        private CustomToolStripItem menuBackgroundZoomNormal;
        private CustomToolStripItem menuBackgroundZoomAll;
        private CustomToolStripItem menuTable;
        private CustomToolStripItem menuTableNew;
        private CustomToolStripItem menuTableOpen;
        private CustomToolStripItem menuWindow;
        private CustomToolStripItem menuHelp;
        private CustomToolStripItem menuHelpSearch;
        private CustomToolStripItem menuHelpTutorial;
        private CustomToolStripItem menuHelpTutorialMovie;
        private CustomToolStripItem menuHelpRegister;
        private CustomToolStripItem menuHelpUpdate;
        private CustomToolStripItem menuHelpAbout;
        /// <summary>
        /// Both are null until created. A ToolStripContainer comes with its own ContentPanel, so
        /// ContentPanel may refer to that built-in panel or to another one, depending on what is
        /// assigned to it.
        /// </summary>
        private ToolStripContainer toolStripContainer;
        private ToolStripContentPanel ContentPanel;
        private CustomToolStripItem menuStripTitlebarProperty;

        /// <summary>
        /// Written with the full BelneTo.PropSheet prefix, while later fields use plain
        /// MyToolStripMenuItem. Through the using BelneTo.PropSheet directive both name the same
        /// type, unless another imported namespace also declares that name, which would make the
        /// short form ambiguous.
        /// </summary>
        private BelneTo.PropSheet.MyToolStripMenuItem contextUndo;
        private BelneTo.PropSheet.MyToolStripMenuItem contextRedo;
        private BelneTo.PropSheet.MyToolStripMenuItem contextCut;
        private BelneTo.PropSheet.MyToolStripMenuItem contextCopy;
        private BelneTo.PropSheet.MyToolStripMenuItem contextPaste;
        private BelneTo.PropSheet.MyToolStripMenuItem contextDelete;
        private ToolStripSeparator toolStripSeparator53;
        private BelneTo.PropSheet.MyToolStripMenuItem contextCopyString;
        private BelneTo.PropSheet.MyToolStripMenuItem contextPasteString;
        private BelneTo.PropSheet.MyToolStripMenuItem contextDeleteString;
        private ToolStripSeparator toolStripSeparator54;
        private ToolStripSeparator toolStripSeparator55;
        /// <summary>
        /// The status-bar labels are null until created, so writing their Text before then throws
        /// NullReferenceException. The KANA, CAPSLOCK, NUM and SCROLL labels are named after
        /// keyboard lock states.
        /// </summary>
        private ToolStripStatusLabel statusHelp;
        private ToolStripStatusLabel statusImageSize;
        private ToolStripStatusLabel statusImageDPI;
        private ToolStripStatusLabel statusTableSize;
        private ToolStripStatusLabel statusIsKANA;
        private ToolStripStatusLabel statusCAPSLOCK;
        private ToolStripStatusLabel statusNUM;
        private ToolStripStatusLabel statusSCROLL;

        private ToolStripSeparator toolStripSeparatorAfterRecent;


        private ToolStripSeparator toolStripSeparator5;

        private ToolStripSeparator toolStripSeparator6;

        private MyToolStripMenuItem contextPasteFormat;
        private MyToolStripMenuItem contextCopyFormat;

        private MyToolStripMenuItem contextChkObjectPrint;
        private MyToolStripMenuItem contextChkObjectLock;
        private ToolStripSeparator toolStripSeparator99;


        private MyToolStripMenuItem contextHold;
        private MyToolStripMenuItem context1Click;

        /// <summary>
        /// The table cell, row and column context items are CustomToolStripItem, while the
        /// object-view context items above are MyToolStripMenuItem, so the two groups are different
        /// item types.
        /// </summary>
        private CustomToolStripItem contextCellUndo;
        private CustomToolStripItem contextCellRedo;
        private ToolStripSeparator toolStripSeparator56;
        private CustomToolStripItem contextCellCopy;
        private CustomToolStripItem contextCellPaste;
        private CustomToolStripItem contextCellClear;
        private CustomToolStripItem contextCellCut;
        /// <summary>
        /// The cell, row and column menus each have their own Undo and Redo fields, so enabling an
        /// item on one menu leaves the matching items on the other menus unchanged.
        /// </summary>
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
        /// <summary>
        /// Of the three table context groups, only the column group declares sort items, one for up
        /// and one for down.
        /// </summary>
        private CustomToolStripItem contextColumnSortUp;
        private CustomToolStripItem contextColumnSortDown;
        private CustomToolStripItem contextColumnInsert;
        private CustomToolStripItem contextColumnDelete;
        private ToolStripSeparator toolStripSeparator60;
        private CustomToolStripItem contextColumnCopy;
        private CustomToolStripItem contextColumnPaste;
        private CustomToolStripItem contextColumnClear;
        private CustomToolStripItem contextColumnCut;
        private ToolStripSeparator toolStripSeparator50;
        #region Table Parameter
        /// <summary>
        /// A single tab-page field from the Crownwood.Magic controls library, separate from the
        /// lists declared after it.
        /// </summary>
        private Crownwood.Magic.Controls.TabPage tabPage;
        /// <summary>
        /// These lists start empty rather than null. An empty list means none of these controls
        /// have been added yet.
        /// </summary>
        List<Background> lstpicturebox = new List<Background>();
        List<ItiFpSpread> lstfpSpreadForPrint = new List<ItiFpSpread>();  
        List<ItiPictureBox> lstpanelOriginRuler = new List<ItiPictureBox>(); 
        List<ItiPictureBox> lstpanelVRuler = new List<ItiPictureBox>();  
        List<ItiVScrollBar> lstvscrollObjectView = new List<ItiVScrollBar>(); 
        /// <summary>
        /// Written fully qualified as System.Windows.Forms.Panel. The short name resolves to the
        /// same type through the using directive, unless another imported namespace also declares a
        /// Panel.
        /// </summary>
        List<System.Windows.Forms.Panel> lstpreviewPanel = new List<System.Windows.Forms.Panel>();
        List<ParentPanel> lstworkspacePanel = new List<ParentPanel>(); 
        /// <summary>
        /// These two lists hold whole CustomToolStrip strips, while the lists above hold single
        /// buttons, combo boxes and panels.
        /// </summary>
        List<CustomToolStrip> lsttoolStripBackground = new List<CustomToolStrip>(); 
        List<CustomToolStrip> lsttoolStripTable = new List<CustomToolStrip>(); 
        private ToolStripSeparator toolStripSeparator35;
        #endregion

        #region Delegate Functions
        /// <summary>
        /// Strings cross into the native library as ANSI, the DllImport default, so XML paths
        /// holding characters outside the system code page arrive altered. The DLL is loaded on the
        /// first call, so a missing file surfaces then as DllNotFoundException rather than at
        /// startup.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll")]
        private static extern int GetPrintDialog(string lpstrReadXmlPath, string lpstrWriteXmlPath);

        #endregion
        /// <summary>
        /// Declared outside any region. #region blocks only fold text in the editor and have no
        /// effect on access, lifetime or initialization order.
        /// </summary>
        private ToolStripSeparator toolStripSeparator64;
        private MyToolStripMenuItem context_everyword;
        /// <summary>
        /// Nine separate shape menu fields, from a line through two check marks, each a
        /// CustomToolStripItem that stays null until created.
        /// </summary>
        private CustomToolStripItem menuObjectShapeNewLine;
        private CustomToolStripItem menuObjectShapeRect;
        private CustomToolStripItem menuObjectShapeRound;
        private CustomToolStripItem menuObjectShapeRoundRect;
        private CustomToolStripItem menuObjectShapeStar;
        private CustomToolStripItem menuObjectShapeDiamond;
        private CustomToolStripItem menuObjectShapeHeart;
        private CustomToolStripItem menuObjectShapeCheck1;
        private CustomToolStripItem menuObjectShapeCheck2;
        
        /// <summary>
        /// contextGoupSet is the identifier as written, beside contextGroup and contextUnGroup, and
        /// references must use that exact spelling.
        /// </summary>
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

        /// <summary>
        /// A System.Windows.Forms.Timer, unlike the static System.Timers.Timer at the top. It
        /// raises Tick through the message loop on the thread that owns it, so a Tick handler can
        /// touch controls without Invoke, but it fires only while that loop is pumping messages.
        /// </summary>
        private System.Windows.Forms.Timer timerDrop;
        /// <summary>
        /// Null until created. Being a single TextBox field, it references at most one rename box
        /// at a time.
        /// </summary>
        private TextBox txtRenameTab;

        #region oneclick control

        /// <summary>
        /// A ContextMenuStrip appears on right-click only when it is assigned to a control's
        /// ContextMenuStrip property or when its Show method is called. Declaring these four fields
        /// attaches them to nothing.
        /// </summary>
        private ContextMenuStrip contextObjectView;
        private ContextMenuStrip contextTableColumn;
        private ContextMenuStrip contextTableRow;
        private ContextMenuStrip contextTableCell;

        #endregion
        #region Flags


        
        #endregion
                
        #region Toolbar Control
        private CustomToolStripItem menuFileLaunchHanko;
        private CustomToolStripItem menuBackgroundFromScannerRenzoku;
        /// <summary>
        /// Three of the collapsible panels are public, so other classes can reach them through the
        /// form, while m_prpPanelBar is private.
        /// </summary>
        public Extension.ItiCollapsePanel.ItiCollapsiblePanel m_prpObjListCollapsePanel;
        public Extension.ItiCollapsePanel.ItiCollapsiblePanel m_prpPanelCollapsePanel;
        private Extension.ItiCollapsePanel.ItiCollapsiblePanelBar m_prpPanelBar;
        public Extension.ItiCollapsePanel.ItiCollapsiblePanel m_prpFixSubCollapsePanel;
        #endregion

        #region Define Color Cursor
        #endregion
                
        #region Key Flags

        /// <summary>
        /// Public instance cursors, one pair per MainFrame, unlike the static m_cursorRotate and
        /// m_cursorDragTab further down, which every instance shares.
        /// </summary>
        public Cursor m_cursorHandHold;
        public Cursor m_cursorHandUnhold;
        #endregion
                
        #region Cursor Info

        /// <summary>
        /// No access modifier, so these zoom cursors are private. They stay null until loaded.
        /// </summary>
        Cursor m_cursorZoomIn;            
        Cursor m_cursorZoomOut;           
        Cursor m_cursorZoom;              
        Cursor cursorPre; 
        #endregion
               
        #region Undo/Redo Counter
        #endregion
               
        #region property sheet of belneto
        /// <summary>
        /// panel100 is a plain WinForms Panel. The RibbonStyle.RibbonPanel fields numbered 1 to 9
        /// follow, with ribbon button fields declared between them.
        /// </summary>
        private System.Windows.Forms.Panel panel100;
        private RibbonStyle.RibbonPanel ribbonPanel1;
        private RibbonStyle.RibbonMenuButton toolRibbonFileNew;
        private RibbonStyle.RibbonMenuButton toolRibbonFileOpen;
        private RibbonStyle.RibbonMenuButton toolRibbonFileSaveToPDF;
        private RibbonStyle.RibbonPanel ribbonPanel2;
        private RibbonStyle.RibbonMenuButton toolRibbonBackgroundFromScanner;
        private RibbonStyle.RibbonMenuButton toolRibbonMarksheetRead;
        private RibbonStyle.RibbonMenuButton toolRibbonBackgroundImport;
        private RibbonStyle.RibbonPanel ribbonPanel3;
        private RibbonStyle.RibbonMenuButton toolRibbonFilePrint;
        private RibbonStyle.RibbonMenuButton toolRibbonFilePrintPosition;
        private RibbonStyle.RibbonMenuButton toolRibbonFilePrintPreview;
        private RibbonStyle.RibbonMenuButton toolRibbonFileSetUpPrint;
        /// <summary>
        /// toolRibbonFilePrintBackground and, further down, toolRibbonEditRecog are
        /// RibbonMenuCheckBox, while every other ribbon entry here is a RibbonMenuButton.
        /// </summary>
        private RibbonStyle.RibbonMenuCheckBox toolRibbonFilePrintBackground;
        private RibbonStyle.RibbonPanel ribbonPanel4;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignRight;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignBottom;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignTop;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignLeft;
        private RibbonStyle.RibbonPanel ribbonPanel5;
        private RibbonStyle.RibbonPanel ribbonPanel6;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignCenter;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignEqualizeHorzSpace;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignMiddle;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignEqualizeVertSpace;
        private RibbonStyle.RibbonPanel ribbonPanel7;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignEqualizeHeight;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignEqualizeWidth;
        private RibbonStyle.RibbonMenuButton toolRibbonObjectAlignEqualizeSize;
        private RibbonStyle.RibbonPanel ribbonPanel8;
        private RibbonStyle.RibbonMenuCheckBox toolRibbonEditRecog;
        private RibbonStyle.RibbonMenuButton toolRibbonEditAutoTable;
        private RibbonStyle.RibbonPanel ribbonPanel9;
        /// <summary>
        /// MozBar is the alias set by the using MozBar = Pabo.MozBar directive at the top, so
        /// MozBar.MozPane means Pabo.MozBar.MozPane. Removing the alias breaks these declarations.
        /// </summary>
        public MozBar.MozPane mozToolbar;
        /// <summary>
        /// The side-toolbar item fields are public, so other classes can reach each item directly
        /// once it is assigned.
        /// </summary>
        public MozBar.MozItem toolStripObjectNewText;
        public MozBar.MozItem toolStripObjectNewMatrix;
        public MozBar.MozItem toolStripObjectNewCheck;
        public MozBar.MozItem toolStripObjectNewShape;
        public MozBar.MozItem toolStripObjectNewImage;
        public MozBar.MozItem toolStripObjectNewQrcode;
        public MozBar.MozItem toolStripObjectNewTableLinker;
        public MozBar.MozItem toolStripObjectNewLabelTableLnk;
        #endregion

        #region Window Variables
        /// <summary>
        /// Fully qualified like lstpreviewPanel, while the status labels above use the short name
        /// for the same ToolStripStatusLabel type.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel statusPaperSize;
        #endregion
        #endregion

        /// <summary>
        /// Public, so other classes can call it. The Win32 BOOL result is marshalled to bool and is
        /// false when the call fails.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool BringWindowToTop(IntPtr hWnd);


        /// <summary>
        /// Plain ToolStripMenuItem rather than CustomToolStripItem like most menu fields, so only
        /// the standard WinForms members are available on these two.
        /// </summary>
        private ToolStripMenuItem menuObjectAIObject;
        private ToolStripMenuItem menuObjectAIPrint;
        private ToolStripSeparator toolStripSeparator96;

        private ToolStripSeparator toolStripSeparator100;


        #region Grid Parameters
        #endregion
        #region FileOpenWithPreview.dll
        #endregion
        #region Additional Functions
        #endregion

        #region Recognize Dlg
        #region Find & Replace

        /// <summary>
        /// Created by the Find and Replace menus when first needed (they need a document) and
        /// reused while visible.
        /// </summary>
        BelneTo.PropSheet.Commons.FindString finddlg;
        BelneTo.PropSheet.Commons.ReplaceString replacedlg;

        #endregion

        #endregion

        #region Startup Dlg
        /// <summary>
        /// Like the find and replace dialogs, the startup dialog and the property frame below are
        /// built with MainFrame, before its constructor body runs.
        /// </summary>
        public StartUpDialog startupdlg = new StartUpDialog();
        #endregion

        #region Property Object
        #endregion
        /// <summary>
        /// Field initializers run before the constructor body, so both bitmaps are read once per
        /// MainFrame before any constructor code. The cast throws InvalidCastException if the
        /// resource is not a Bitmap.
        /// </summary>
        Bitmap bmpCollap = (Bitmap)Itipro.Resources.ResourceData.GetRes("PropertyWindow.windowClose.png");
        /// <summary>
        /// Initializers run in the order written, so bmpCollap loads first. If either GetRes call
        /// or either cast throws, the exception leaves the MainFrame constructor and no form is
        /// created.
        /// </summary>
        Bitmap bmpExpand = (Bitmap)Itipro.Resources.ResourceData.GetRes("PropertyWindow.windowOpen.png");

        #region Max Size for the backgrounds, stores image with max size
        /// <summary>
        /// Null until a largest background has been recorded. Test this field to see whether one
        /// exists. m_ptCDMaxSize is a struct and reads (0, 0) both before any record and after a
        /// real record at the origin, so it cannot tell the two apart.
        /// </summary>
        public Background m_bkMaxSize = null;
        public PointF m_ptCDMaxSize;
        #endregion

        #region OneClick 1.9 Addition

        /// <summary>
        /// Public and false at start, so any class holding the form can read or set it.
        /// </summary>
        public bool m_bItiRectIsRotatingByAngleNumeric = false;


        /// <summary>
        /// Index of the current page, from 0: the per-page lists (Workspace, ToolBackground ...)
        /// are filled for page 0 while the designer code runs.
        /// </summary>
        private int m_nCurrentPage = 0;
        #endregion

        #region OneClick 1.9 Form control
        /// <summary>
        /// Unlike the lists above, this one is not created at declaration and stays null until
        /// assigned. Code that can reach it first needs a null check.
        /// </summary>
        private List<ItiObjectView> _lstitiobject_viewer;
        /// <summary>
        /// horzSpliterAll is the identifier as written. It stays null until created.
        /// </summary>
        private CollapsibleSplitter horzSpliterAll;


                
        //PopupMenu for MainFrame Tab
        Crownwood.Magic.Menus.PopupMenu _popupMenu;
        #endregion

        #region OneClick 1.9 Table Control
        #endregion

        #region Cursor Control

        #endregion




        /// <summary>
        /// Also constructed with the frame, one per MainFrame.
        /// </summary>
        private PreviewForm frmPreview = new PreviewForm();
        private ToolStripSeparator toolStripSeparator49;
        private ToolStripSeparator toolStripSeparator61;
        private ToolStripSeparator toolStripSeparator62;

        #region Private Variables & Flags
        /// <summary>
        /// A string reference that is null until set, so reading a member such as Length on it
        /// before then throws NullReferenceException.
        /// </summary>
        private string strOldTxtName;


        /// <summary>
        /// The face name keeps its full-width letters as written. System.Drawing.Font falls back to
        /// a default face instead of raising an error when the name matches no installed font, so a
        /// mistyped name goes unnoticed.
        /// </summary>
        private string strFontName = "ＭＳ Ｐゴシック";
        /// <summary>
        /// At 0, stepping by this increment changes nothing until a value is set.
        /// </summary>
        private float fIncrement = 0.0f; 

        /// <summary>
        /// SizeF.Empty (0 x 0) until assigned. Float division by it yields Infinity or NaN rather
        /// than an exception, so a scale taken from it too early passes silently.
        /// </summary>
        private SizeF szPaperSize;       
        #endregion

        #region Drag Variables
        #endregion

        #region Recursive Variables
        #endregion

        #region Control Variables
        /// <summary>
        /// Both start at 0, so an offset applied before they are set moves nothing.
        /// </summary>
        private int deltaX;
        #endregion



        #region OneClick 1.9 Addition
        /// <summary>
        /// Static, so both cursors are shared by every MainFrame instance. Disposing one from any
        /// instance leaves the others holding a disposed cursor.
        /// </summary>
        public static Cursor m_cursorRotate;
        /// <summary>
        /// Static fields are not cleared when a MainFrame closes, so a cursor stored here outlives
        /// the form that loaded it.
        /// </summary>
        public static Cursor m_cursorDragTab;

        /// <summary>
        /// new Point() is (0, 0), the same value the struct field would hold without the
        /// initializer.
        /// </summary>
        private Point ptWorkspaceLocation = new Point();  

        #region Popup menus for TextEdit and ExtensiveEdit
        /// <summary>
        /// Both are public and null until assigned. They are separate fields of two different
        /// types, ControlMenuForTextObj and PoperContainer.
        /// </summary>
        public ControlMenuForTextObj controlMenuForTextObj;
        public PoperContainer contextMenuForTextObj;
        #endregion
        #endregion

        #region Printing Flags
        #endregion


        /// <summary>
        /// Two separators around the help-update item, kept as separate fields so each one's
        /// Visible can be set on its own.
        /// </summary>
        private ToolStripSeparator toolStripSeparatorHelpUpdate;
        private ToolStripSeparator toolStripSeparatorHelpUpdateShow;
        /// <summary>
        /// A plain ToolStripMenuItem like menuObjectAIObject, null until created.
        /// </summary>
        private ToolStripMenuItem menuSettingRestoreProperty;
        private ToolStripSeparator toolStripSeparatorMergeObject;   
        /// <summary>
        /// Paired by name with toolStripSeparatorMergeObject. Both are null until created and are
        /// placed only when added to a menu's Items collection.
        /// </summary>
        private ToolStripMenuItem contextMergeObject;

    }
}
