/*
 * Holds the editing state of one view onto an ItiDocument: the document reference, mouse, drag,
 * resize and guide flags, the selection and copy lists, and a filled preview rectangle built in
 * the constructor. The create-option and creating-shape properties work together, so the shape in
 * progress is reported only while shapes are being created. A timer callback clears the snap flag
 * on the selected objects. The two rect-set dialog methods show a dialog and, on Yes, replace an
 * ItiRectSet in the document with a grid of cloned ItiRect objects. These clones also get values
 * written to a formula sheet and become the new selection. Dispose releases the document and
 * empties and nulls the lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using BelneTo;
using System.Drawing.Imaging;
using BelneTo.Objects;

namespace BelneTo
{
    /// <summary>
    /// このクラスは、ドキュメント「View」部を現すクラスです。ドキュメントとのやり取り（スクロールや座標系の割り出し）
    /// はこのクラスで実行されます。ドキュメントクラスへの参照も保持しています。
    /// </summary>
    partial class ItiObjectView : IDisposable
    {

        /// <summary>
        /// Native entry point in ScreenCapture.dll; takes an eSnapType and returns a raw pointer,
        /// with strings marshalled as ANSI.
        /// </summary>
        [DllImport("ScreenCapture.dll", CharSet = CharSet.Ansi)]
        private static extern IntPtr GetSnapType(BelneTo.eSnapType SnapType);


        /// <summary>
        /// Native entry point in FileOpenWithPreview.dll; both string arguments are marshalled as
        /// ANSI and the result comes back as an int.
        /// </summary>
        [DllImport("FileOpenWithPreview.dll", CharSet = CharSet.Ansi)]
        private static extern int GetFileOpenNameWithPreview(string strOutXML, string strInputXML);
        /// <summary>
        /// 一般クラスはIDisposableを継承すること。
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Backing field for Document; it is set to null during disposal.
        /// </summary>
        ItiDocument _document;					// Document

        #region 選択的な作成関連フィールド
        public bool m_bDragging = false;				// ドラッグ判定フラグ
        public bool m_bMouseLeftBtClick = false;		// マウスLボタンダウン判定フラグ
        public bool m_bIsObjectCreating = false;		// オブジェクト作成中判定フラグ
        private bool bAddByLBtnDown = false;			// マウスLボタンによって図形追加したかどうかのフラグ

        /// <summary>
        /// Read back only through CreatingShape, which hides it unless the create option is
        /// createShap.
        /// </summary>
        private ItiKindShape _creating_shape = ItiKindShape.line;	// 作成形状

        #endregion

        #region オブジェクトリサイズに使う
        private bool bObjectChangingSize = false;
        public ItiEnumResize m_itiResizeState = ItiEnumResize.none;
        public ItiEnumResize m_itiRealResizePos = ItiEnumResize.none;

        #endregion

        #region オブジェクト作成に必要な変数
        /// <summary>
        /// Backing field for m_itiCreateOption; starts as select, so a new view is not in a
        /// creating mode.
        /// </summary>
        private ItiEnumCreateOption _mico = ItiEnumCreateOption.select;
        #endregion

        private bool bIsObjectResize = false;
        public bool bIsTextureResize = false;

        private int nIdxVGuide = -1;
        private int nIdxHGuide = -1;

        private bool bIsGuideReLocation = false;

        Cursor cursor_cross = Cursors.Cross;								// マウスカーソル定義

        private bool bDoubleClickPeriod = false;

        public bool bIsGot_print_area_info = false;
        private RectangleF rtfRealPrintArea = new RectangleF();

        private Boolean bPrevCheckObjectSelection = false;

        private RectangleF rtLastSelect = new RectangleF();

        public ItiShape _preview1ClickObject = null;
        private RectangleF _previewRect41Click = new RectangleF();

        #region	選択リストでやり取りするリスト
        private List<ItiDrawObject> _selected_objects =
            new List<ItiDrawObject>();
        private List<ItiDrawObject> _old_selected_objects =
            new List<ItiDrawObject>();
        private List<int> _old_selected_indexs =
                new List<int>();

        public List<float> m_listSelectedHGuide =
            new List<float>();
        public List<float> m_listSelectedVGuide =
            new List<float>();
        #endregion

        #region	コピーを作成する為のオブジェクト
        public List<ItiDrawObject> m_listCopiedObj =
            new List<ItiDrawObject>();
        private ItiDrawObject m_itiPrevObj = null;
        private ItiDrawObject m_itiPrevObjCopy = null;
        #endregion

        private string strTempOriginalName = "";

        private ItiEnumCreateOption enumprecreate = ItiEnumCreateOption.select;

        public int m_nContinue_PageIndex = 0;
        public int m_nContinue_ClickPageIndex = 0;

        public PointF ptDoubleClick = new PointF();
        private PointF ptFirstClick = new PointF();
        /// <summary>
        /// Starts at (-1, -1) instead of the origin.
        /// </summary>
        public PointF m_ptLBtnDown = new PointF(-1, -1);			// マウスLボタンを押した座標
        public PointF m_ptRBtnDown = new PointF(-1, -1);			// マウスRボタンを押した座標

        private RectangleF rtVirtualGuideHorizontal = RectangleF.Empty;
        private RectangleF rtVirtualGuideVertial = RectangleF.Empty;

        /// <summary>
        /// ドキュメントを関連づけます
        /// </summary>
        /// <param name="itiDoc">ドキュメント</param>
        public ItiObjectView(ItiDocument itiDoc)
        {
            Document = itiDoc;
            _preview1ClickObject = new ItiShape(itiDoc);
            _preview1ClickObject.m_shape = ItiKindShape.rectangle4Preview1click;
            _preview1ClickObject.m_fPenWidth = 3.0f;
            _preview1ClickObject.m_bDashLine = false;
            _preview1ClickObject.m_bFilled = true;
        }

        /// <summary>
        /// Calls the same cleanup as Dispose(); Dispose(bool) never reads its disposing argument,
        /// so both paths do identical work.
        /// </summary>
        ~ItiObjectView()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is suppressed, so cleanup is not queued a
            // second time.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // After this block the document and the copy, guide and selection lists are null, so
            // members that use them must not be called on a disposed view.
            if (!disposed)
            {
                Document = null;
                m_itiPrevObj = null;
                m_itiPrevObjCopy = null;
                if (m_listCopiedObj != null) m_listCopiedObj.Clear();
                m_listCopiedObj = null;
                if (m_listSelectedHGuide != null) m_listSelectedHGuide.Clear();
                m_listSelectedHGuide = null;
                if (_selected_objects != null) _selected_objects.Clear();
                _selected_objects = null;
                if (m_listSelectedVGuide != null) m_listSelectedVGuide.Clear();
                m_listSelectedVGuide = null;
                disposed = true;
            }
        }

        #region Timer関連
        /// <summary>
        /// Matches the ElapsedEventArgs handler signature of System.Timers.Timer; it resets
        /// m_bSnapOneself on every non-null entry of the current selection.
        /// </summary>
        public void SnapeOneselfTimer(Object sender, ElapsedEventArgs e)
        {
            foreach (ItiDrawObject itiobj in _selected_objects)
            {
                if (itiobj != null) itiobj.m_bSnapOneself = false;
            }
        }
        #endregion



        private bool bDoubleClickBySelect = false;


        /// <summary>
        /// ドキュメント
        /// </summary>
        public ItiDocument Document
        {
            get { return _document; }
            set { _document = value; }
        }

        public ItiDrawObject CreatingObject
        {		// 作成途中のオブジェクト
            get;
            set;
        }

        /// <summary>
        /// The getter returns ItiKindShape.none unless m_itiCreateOption is createShap. The setter
        /// always stores the value, so a shape set in another mode shows up once the option
        /// switches to createShap.
        /// </summary>
        public ItiKindShape CreatingShape
        { 	// 作成図形
            get
            {
                return ((m_itiCreateOption != ItiEnumCreateOption.createShap) ? (ItiKindShape.none) : (_creating_shape));
            }
            set
            {
                _creating_shape = value;
            }
        }

        public ItiEnumCreateOption m_itiCreateOption
        {
            get
            {
                return _mico;
            }
            set
            {
                _mico = value;
            }
        }

        #region	アプリケーションとの問い合わせ

        public bool RectSetDlgFunction(Object sender, BelneTo.Objects.ItiRectSet itiRectSet)
        {

            BelneTo.PropSheet.ItiRectSet.ItiRectSetDlgToRect dlg =
                new BelneTo.PropSheet.ItiRectSet.ItiRectSetDlgToRect();

            // The template for every generated cell is the second selected object when ObjectCount
            // exceeds 1 and that object is an ItiRect; otherwise it is a fresh ItiRect on this
            // document.
            ItiRect itiRectWork = ((this.ObjectCount > 1) ? _selected_objects[1] as ItiRect : null) ?? new ItiRect(this.Document);
            // Only Yes changes the document and returns true. Abort removes the rect set and
            // returns false. No, Retry and any other result leave everything unchanged and return
            // false.
            switch (dlg.ShowDialog(ItiApp.MainFrame))
            {
                case DialogResult.Yes:              //選択オブジェクトへプロパティをコピー
                    {

                        // The selection is cleared first, so afterwards it holds exactly the rects
                        // created in the loop below.
                        this.ClearSelectObjectList(sender, true);
                        // Uses the main frame's formula sheet in interactive mode and
                        // ItiApp.fpSheetForFormula when processing a command line.
                        FarPoint.Win.Spread.SheetView sv = (!ItiApp.IsProcessCommandLine) ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;

                        // The global duplicate-name flag is switched off while clones are made and
                        // restored afterwards to its saved value.
                        bool bOldDuplicateName = ItiApp.bDuplicateName;
                        ItiApp.bDuplicateName = false;

                        for (int nRow = 0; nRow < itiRectSet.m_nNumRows; nRow++) {
                            for (int nCol = 0; nCol < itiRectSet.m_nNumColumns; nCol++) {
                                // m_listWidth and m_listHeight hold cumulative offsets, so a cell
                                // spans from the previous entry (or 0) to its own. Example:
                                // Left=10 and widths {30, 80} give column 0 at x=10 with width 30,
                                // and column 1 at x=40 with width 50.
                                RectangleF rtWork = new RectangleF(itiRectSet.Region.Left + ((nCol == 0) ? 0 : itiRectSet.m_listWidth[nCol - 1]), itiRectSet.Region.Top + ((nRow == 0) ? 0 : itiRectSet.m_listHeight[nRow - 1]), itiRectSet.m_listWidth[nCol] - ((nCol == 0) ? 0 : itiRectSet.m_listWidth[nCol - 1]), itiRectSet.m_listHeight[nRow] - ((nRow == 0) ? 0 : itiRectSet.m_listHeight[nRow - 1]));
                                // Cells with a width or height of 1 or less, including zero or
                                // negative spans from unordered offsets, produce no rect.
                                if (rtWork.Width <= 1.0f || rtWork.Height <= 1.0f) continue;

                                ItiRect itiRectNew = (ItiRect)itiRectWork.Clone();
                                // Writes to row Index - 1, column 500 of the sheet: first the
                                // formula "0", then Text for date-mode rects or rects with an
                                // empty m_strNumerical, otherwise m_strNumerical.
                                sv.SetFormula(itiRectNew.Index - 1, 500, "0");
                                if (itiRectNew.TextMode == BelneTo.Objects.ItiRectTextMode.Date ||
                                    itiRectNew.m_strNumerical == "")
                                    sv.SetValue(itiRectNew.Index - 1, 500, itiRectNew.Text);
                                else
                                    sv.SetValue(itiRectNew.Index - 1, 500, itiRectNew.m_strNumerical);
                                // The clone keeps the template's properties but takes the computed
                                // cell rectangle as its region.
                                itiRectNew.Region = rtWork;

                                // Each clone goes into the document and the selection and is
                                // flagged as selected and not a preview.
                                Document.m_listObjects.Add(itiRectNew);
                                _selected_objects.Add(itiRectNew);
                                itiRectNew.SetSelection = true;
                                itiRectNew.SetPreview = false;
                            }
                        }
                        ItiApp.bDuplicateName = bOldDuplicateName;

                        // The rect set itself is removed only after all the cells are added, then
                        // the toolbar, property panel and workspace are refreshed.
                        Document.m_listObjects.Remove(itiRectSet);
                        ItiApp.MainFrame.UpdateToolStrip();
                        ItiApp.MainFrame.ShowProperty();
                        ItiApp.MainFrame.Workspace.Invalidate();	// 画面更新

                        // When the CreateObjTopOrder setting is off, ObjectOrderBack runs while
                        // the new rects form the selection.
                        if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                            ItiApp.MainFrame.ObjectOrderBack();

                        return true;
                    }
                case DialogResult.No:

                    break;
                // Clears the selection, drops the rect set from the document and empties the
                // property panel without creating any rects.
                case DialogResult.Abort:	//キャンセル・オブジェクトを削除

                    this.ClearSelectObjectList(sender, true);

                    Document.m_listObjects.Remove(itiRectSet);
                    ItiApp.MainFrame.ClearProperty();
                    ItiApp.MainFrame.Workspace.Invalidate();	// 画面更新
                    break;
                case DialogResult.Retry:
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Same flow as RectSetDlgFunction, including the template choice, cell geometry, sheet
        /// writes and return values; only the order of steps on Abort differs.
        /// </summary>
        public bool RectSetDlgFunction2(Object sender, BelneTo.Objects.ItiRectSet itiRectSet)
        {

            BelneTo.PropSheet.ItiRectSet.ItiRectSetDlgToRect dlg =
                new BelneTo.PropSheet.ItiRectSet.ItiRectSetDlgToRect();

            ItiRect itiRectWork = ((this.ObjectCount > 1) ? _selected_objects[1] as ItiRect : null) ?? new ItiRect(this.Document);
            switch (dlg.ShowDialog(ItiApp.MainFrame))
            {
                case DialogResult.Yes:              //選択オブジェクトへプロパティをコピー
                    {
                        this.ClearSelectObjectList(sender, true);
                       
                        FarPoint.Win.Spread.SheetView sv = (!ItiApp.IsProcessCommandLine) ?  ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;

                        bool bOldDuplicateName = ItiApp.bDuplicateName;
                        ItiApp.bDuplicateName = false;

                        // Cell bounds follow the same cumulative-offset rule as
                        // RectSetDlgFunction; for example, heights {20, 50} give rows of height 20
                        // and 30.
                        for (int nRow = 0; nRow < itiRectSet.m_nNumRows; nRow++) {
                            for (int nCol = 0; nCol < itiRectSet.m_nNumColumns; nCol++) {
                                RectangleF rtWork = new RectangleF(itiRectSet.Region.Left + ((nCol == 0) ? 0 : itiRectSet.m_listWidth[nCol - 1]), itiRectSet.Region.Top + ((nRow == 0) ? 0 : itiRectSet.m_listHeight[nRow - 1]), itiRectSet.m_listWidth[nCol] - ((nCol == 0) ? 0 : itiRectSet.m_listWidth[nCol - 1]), itiRectSet.m_listHeight[nRow] - ((nRow == 0) ? 0 : itiRectSet.m_listHeight[nRow - 1]));
                                if (rtWork.Width <= 1.0f || rtWork.Height <= 1.0f) continue;

                                ItiRect itiRectNew = (ItiRect)itiRectWork.Clone();
                                sv.SetFormula(itiRectNew.Index - 1, 500, "0");
                                if (itiRectNew.TextMode == BelneTo.Objects.ItiRectTextMode.Date ||
                                    itiRectNew.m_strNumerical == "")
                                    sv.SetValue(itiRectNew.Index - 1, 500, itiRectNew.Text);
                                else
                                    sv.SetValue(itiRectNew.Index - 1, 500, itiRectNew.m_strNumerical);
                                itiRectNew.Region = rtWork;

                                Document.m_listObjects.Add(itiRectNew);
                                _selected_objects.Add(itiRectNew);
                                itiRectNew.SetSelection = true;
                                itiRectNew.SetPreview = false;
                            }
                        }
                        ItiApp.bDuplicateName = bOldDuplicateName;

                        
                        Document.m_listObjects.Remove(itiRectSet);
                        ItiApp.MainFrame.UpdateToolStrip();
                        ItiApp.MainFrame.ShowProperty();
                        ItiApp.MainFrame.Workspace.Invalidate();	// 画面更新

                        // Sends the new rects back when the CreateObjTopOrder setting is off, as
                        // the first method does.
                        if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                            ItiApp.MainFrame.ObjectOrderBack();

                        return true;
                    }
                case DialogResult.No:

                    break;
                case DialogResult.Abort:	//キャンセル・オブジェクトを削除

                    // On Abort this variant removes the rect set from the document before clearing
                    // the selection, the reverse of RectSetDlgFunction.
                    Document.m_listObjects.Remove(itiRectSet);

                    this.ClearSelectObjectList(sender, true);

                    ItiApp.MainFrame.ClearProperty();
                    ItiApp.MainFrame.Workspace.Invalidate();	// 画面更新
                    break;
                case DialogResult.Retry:
                default:
                    break;
            }
            return false;
        }


        public string m_strInvoice = "";
        public int m_nInvoiceIndex = -1;
        public bool m_bCreateInvoiceObject = false;



        public System.Drawing.SizeF szPaper;
        public System.Drawing.SizeF ptCoor;
        /// <summary>
        /// Public constant 9 shared with other code; nPreferedObjSize below stays private with the
        /// value 50.
        /// </summary>
        public const int nObjectMiniSize = 9;       // オブジェクトの最小サイズ
        private const int nPreferedObjSize = 50;		// デフォルトサイズ
        #endregion



    }
}
