/*
 * Holds the state fields and designer-created controls of the main form, and declares the native
 * entry points that its other partial-class files call. The form also implements IMessageFilter,
 * so it can be registered to see window messages before they are dispatched. The native calls come
 * from three sources. Functions in FileOpenWithPreview.dll take string arguments and return an int
 * status. The kernel32 global-memory functions are used to read movable memory blocks by handle.
 * The user32 GetCursorPos call reads the screen cursor position for drag handling.
 */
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
        /// One of two PrintDocument fields on the form; this one is private, while printDocument
        /// below is public, so code outside the class can only reach the other one.
        /// </summary>
        private System.Drawing.Printing.PrintDocument mDocument;
        /// <summary>
        /// Starts false when the form is constructed; it is kept beside the printing fields rather
        /// than with the IMessageFilter implementation.
        /// </summary>
        private bool msgfilter = false;
        #endregion
        #region コピペバッファ制御用
        private int m_nIdentificationOfDocumentinClipboad = 0;
        #endregion
        #region ページ制御用
        /// <summary>
        /// Starts false, so no delayed autosave is pending when the form is first created.
        /// </summary>
        private bool bautosaveDelayed                 =false;
        #endregion
        #region メニューより移動
        #endregion
        #region 状態
        /// <summary>
        /// A public const is compiled into every assembly that reads it, so changing the value
        /// needs those callers rebuilt as well as this one.
        /// </summary>
        public const bool INITIAL_PROPERTY_WND = true;
        private PictureBox previewBox;
        public StartWindow startwindow;
        public OcrTemplateSelect ocrTemplateWindow;
        public PageNav m_ctrlPageNav;
        #endregion
        #region 画面部品
        private ToolStripSeparator toolStripSeparator51;
        private ToolStripSeparator toolStripSeparatorBefereControlPrinter;
        private CustomToolStripItem menuEditSelectBarcode;
        private CustomToolStripItem menuHelpPositioningSheet;
        private CustomToolStripItem menuHelpTableFunctionOpen;
        private CustomToolStripItem menuHelpUninstallLicense;
        public System.Drawing.Printing.PrintDocument printDocument;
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
        private CustomToolStripItem contextColumnFilter;
        private CustomToolStripItem contextColumnPageGroup;
        private ToolStripSeparator toolStripSeparatorPageGroupAfter;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread through the message loop, so its
        /// handler can touch controls directly without Invoke. It also cannot fire while that
        /// thread is blocked.
        /// </summary>
        private System.Windows.Forms.Timer timerDrag;
        public Crownwood.Magic.Controls.TabControl tabControl;
        private RibbonStyle.RibbonPanel ribbonPanelBackFile;
        private RibbonStyle.RibbonPanel ribbonPanelBackEdit;
        private RibbonStyle.RibbonPanel ribbonPanelBackAlign;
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
        private RibbonStyle.RibbonMenuButton ribbonTableZoomOut;
        private RibbonStyle.RibbonMenuButton ribbonTableZoomIn;
        private Itipro.extension.ItiTrackBar trackTableZoom;
        private ComboBox comboBoxTableZoom;
        private Panel panel1;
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
        private Label label16;
        private Panel panel10;
        private Panel panel9;
        private Label label14;
        private Panel panelLeftPrint;
        private Panel panel11;
        private Label label19;
        private Label label18;
        private Label label17;
        private Panel panel12;
        private Panel panel13;
        private Panel panel14;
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
        private ToolStripButton tsBtnZoom;
        private ToolStripComboBox tsComboZoom;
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
        /// Both strings are marshaled as null-terminated ANSI text in the system code page, so
        /// characters that code page cannot represent are replaced before the native side sees
        /// them. A System.String parameter is in-only, so nothing the native code writes into it
        /// comes back to the caller. Only the int return value carries a result through the call
        /// itself.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll", CharSet = CharSet.Ansi)]
        static extern int GetFileOpenNameWithPreview(String strOutXML, String strInputXML);

        /// <summary>
        /// Takes the same two ANSI string arguments as the function above plus a raw pointer-sized
        /// handle. The handle is passed unchanged, so whatever object it came from must still be
        /// valid for the length of the call.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll", CharSet = CharSet.Ansi)]
        static extern int GetFilePreview(String strOutXML, String strInputXML, IntPtr handle);

        /// <summary>
        /// The two paths are sent as ANSI strings and cannot be filled in by the callee, so any
        /// result beyond the int return has to reach the caller some other way.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll", CharSet = CharSet.Ansi)]
        static extern int GetItiproFileSave(String lpstrReadXmlPath, String lpstrWriteXmlPath);



        /// <summary>
        /// Boolean marshals by default as a four-byte Win32 BOOL, where false becomes 0 and true
        /// becomes 1. The device name travels as ANSI text like the other strings.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll", CharSet = CharSet.Ansi)]
        static extern int GetPrintDialog(String lpstrReadXmlPath, String lpstrWriteXmlPath, String deviceName, Boolean bSetup);
        

        #endregion
        #region グローバルメモリ関連
        /// <summary>
        /// Returns the size in bytes of the global memory object behind the handle, or zero on
        /// failure. With SetLastError set, Marshal.GetLastWin32Error can then give the cause. The
        /// allocated size can be larger than the size that was requested.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern UIntPtr GlobalSize(IntPtr hMem);
        /// <summary>
        /// Pins a movable global memory object and returns a pointer to its first byte, or
        /// IntPtr.Zero on failure. Each successful lock raises a lock count that a matching
        /// GlobalUnlock must lower again. The pointer is valid only until that unlock.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalLock(IntPtr handle);
        /// <summary>
        /// Lowers the lock count raised by GlobalLock. Once the count reaches zero, the memory may
        /// move, so pointers obtained from the lock must not be used afterwards.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern IntPtr GlobalUnlock(IntPtr handle);


        #endregion
        #region タイマー関連
        #region Drag＆Drop 移動処理

        /// <summary>
        /// Fills lpPoint with the cursor position in screen coordinates and returns false if it
        /// fails. System.Drawing.Point holds two sequential ints, which matches the native POINT
        /// layout passed by reference. A caller wanting form-relative coordinates has to convert
        /// the result, for example with PointToClient.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(ref Point lpPoint);
        #endregion
        #endregion

    }
}
