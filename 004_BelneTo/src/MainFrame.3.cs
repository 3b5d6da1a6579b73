using BarCoder;
using BarCoder.Code128;
using Crownwood.Magic.Controls;
using FarPoint.Win.Spread;
using Itipro.@communication;
using Itipro.com;
using Itipro.dao;
using Itipro.@extension;
using Itipro.@global;
using Itipro.@interface;
using Jalrelin.resources;
using Itipro.@web;
using BelneTo.CodeSpirit;
using Itipro.dialogs;
using BelneTo.Extension;
using BelneTo.Extension.File_Struct;
using BelneTo.History;
using BelneTo.History.HistoryStack;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Extension.Encryption;
using BelneTo.Properties;
using BelneTo.Scan;
using BelneTo.Scan.api;
using MozBar;
using NTwain;
using RibbonStyle;
using RibbonStyle.Backstage;
using System;
using System.Collections.Generic;
using System.Command_line_parameter;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Media;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace BelneTo
{
    internal partial class MainFrame : System.Windows.Forms.Form, IMessageFilter
    {
        #region Initialize-初始化界面

        /// <summary>
        /// Each preview button uses three images: suffix 1 at rest, 2 on hover, and 3 while
        /// pressed. MouseLeave puts back image 1.
        /// </summary>
        private void lblPrintOffset_MouseHover(object sender, EventArgs e)
        {
            ((Label)lblPrintOffset).Image = Properties.Resources.printoffset2;
        }

        private void lblPrintOffset_Click(object sender, EventArgs e)
        {
            ((Label)lblPrintOffset).Image = Properties.Resources.printoffset1;
            // Page offset reuses the File menu's print-adjust handler, so both entry points share
            // one code path.
            menuFilePrintAdjust_Click(sender, e);
        }

        private void lblPrintSet_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)lblPrintSet).Image = Properties.Resources.printsetting3;
        }

        private void lblPrintSet_MouseLeave(object sender, EventArgs e)
        {
            ((Label)lblPrintSet).Image = Properties.Resources.printsetting1;
        }

        private void lblPrintSet_MouseHover(object sender, EventArgs e)
        {
            ((Label)lblPrintSet).Image = Properties.Resources.printsetting2;
        }

        private void lblPrintSet_Click(object sender, EventArgs e)
        {
            ((Label)lblPrintSet).Image = Properties.Resources.printsetting1;
            // Page setup reuses the File menu handler, so the preview button and the menu behave
            // the same.
            menuFileSetUpPrint_Click(sender, e);
        }

        private void lblPrintBtn_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)lblPrintBtn).Image = Properties.Resources.print3;
        }

        private void lblPrintBtn_MouseLeave(object sender, EventArgs e)
        {
            ((Label)lblPrintBtn).Image = Properties.Resources.print1;
        }

        private void lblPrintBtn_MouseHover(object sender, EventArgs e)
        {
            ((Label)lblPrintBtn).Image = Properties.Resources.print2;
        }

        private void lblPrintBtn_Click(object sender, EventArgs e)
        {
            ((Label)lblPrintBtn).Image = Properties.Resources.print1;

            // StartPage is the first page the preview shows. It is copied into nNowPage before
            // printing, so the print handler starts from the page currently on view.
            nNowPage = printPreviewControl1.StartPage;

            // The flag is true only while the print handler below runs from this button, so code
            // reading it during that call sees a print started from the preview.
            bPrintFromPreview = true;

            // The shared toolbar print handler does the actual printing, so the preview and the
            // toolbar follow one path.
            toolStripFilePrint_Click(sender, e);

            // The flag is cleared once the handler returns, so prints started later from other
            // buttons do not see it still set from here.
            bPrintFromPreview = false;
        }

        private void lblPrintImage_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)lblPrintImage).Image = Properties.Resources.printimage3;
        }

        private void lblPrintImage_MouseLeave(object sender, EventArgs e)
        {
            ((Label)lblPrintImage).Image = Properties.Resources.printimage1;
        }

        private void lblPrintImage_MouseHover(object sender, EventArgs e)
        {
            ((Label)lblPrintImage).Image = Properties.Resources.printimage2;
        }

        private void lblPrintImage_Click(object sender, EventArgs e)
        {
            ((Label)lblPrintImage).Image = Properties.Resources.printimage1;
            // This is set before calling the shared save-to-image handler. The PDF button sets 115
            // instead, so the two buttons leave different values in g_nOpLog while their handlers
            // run.
            ItiApp.g_nOpLog = 116;
            menuFileSaveToImage_Click(sender, e);
        }

        private void lblPrintPDF_MouseDown(object sender, MouseEventArgs e)
        {
            ((Label)lblPrintPDF).Image = Properties.Resources.printpdf3;
        }

        private void lblPrintPDF_MouseHover(object sender, EventArgs e)
        {
            ((Label)lblPrintPDF).Image = Properties.Resources.printpdf2;
        }

        private void lblPrintPDF_MouseLeave(object sender, EventArgs e)
        {
            ((Label)lblPrintPDF).Image = Properties.Resources.printpdf1;
        }

        private void lblPrintPDF_Click(object sender, EventArgs e)
        {
            ((Label)lblPrintPDF).Image = Properties.Resources.printpdf1;
            // This is set before the shared save-to-PDF handler runs, mirroring the image button,
            // which sets 116.
            ItiApp.g_nOpLog = 115;
            menuFileSaveToPDF_Click(sender, e);
        }

        /// <summary>
        /// 只读
        /// 创建新窗口时
        /// 表格查询窗口调用
        /// 表格浏览窗口调用
        ///
        /// 只写
        /// //表格查询窗口调用
        /// //表格浏览窗口调用
        /// </summary>
        public int NewMode
        {
            get { return _nNewMode; }
            set { _nNewMode = value; }
        }

        /// <summary>
        /// 当前选中的Sheet
        ///
        /// 只读
        /// ifw使用
        /// tab控件选中的比标
        /// </summary>
        public Crownwood.Magic.Controls.TabPage CurrentSheet
        {
            get
            {
                // With no tabs there is no sheet, so null is returned instead of indexing.
                // CurrentPage has no upper-bound check here, so it must stay below TabPages.Count.
                if (tabControl.TabPages.Count == 0) return null;
                else
                    return tabControl.TabPages[CurrentPage];
            }
        }

        /// <summary>
        /// 当前sheet页
        /// </summary>
        public int CurrentPage
        {
            get
            {
                // A negative value is clamped to 0 and written back, so this getter never returns
                // below 0, even right after a negative assignment. Because of this, the
                // lower-bound checks in the per-page getters never fire.
                if (m_nCurrentPage < 0) m_nCurrentPage = 0;
                return m_nCurrentPage;
            }
            set
            {
                // Any value is stored without checks. Range is kept only by the getter's clamp and
                // by the per-page accessors, which return null or ignore indexes past their lists.
                m_nCurrentPage = value;
            }
        }

        /// <summary>
        /// 重命名的Sheet的索引
        ///
        /// 只写
        /// ithinisheetname
        /// </summary>
        public int RenameTabPos
        {
            get { return m_nRenameTabPos; }
            set { m_nRenameTabPos = value; }
        }

        /// <summary>
        /// 插入的位置
        ///
        /// 只写
        /// ithinisheetname
        /// </summary>
        public int InsertPos
        {
            get { return m_nInsertPos; }
            set { m_nInsertPos = value; }
        }

        /// <summary>
        /// Sheet数
        ///
        /// 只写
        /// ifw
        /// ithinisheetname
        /// </summary>
        public int PageCount
        {
            get { return m_nPageCount; }
            set { m_nPageCount = value; }
        }

        /// <summary>
        /// 是否显示名称
        /// </summary>
        public RibbonMenuCheckBox toolStripObjectFieldInfo
        {
            // These ribbon accessors hand other windows the controls themselves. They are single
            // controls shared by all sheets, unlike the per-page properties below.
            get { return ribbonObjectName; }
        }

        /// <summary>
        /// 是否选择对象
        /// </summary>
        public RibbonMenuCheckBox toolStripObjectSelectObject
        {
            get { return ribbonSelect; }
        }

        /// <summary>
        /// 取消
        /// </summary>
        public RibbonMenuButton toolStripEditUndo
        {
            get { return ribbonUndo; }
        }

        /// <summary>
        /// 恢复
        /// </summary>
        public RibbonMenuButton toolStripEditRedo
        {
            get { return ribbonRedo; }
        }

        /// <summary>
        /// 删除
        /// </summary>
        public RibbonMenuButton toolStripEditDelete
        {
            get { return ribbonDelete; }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        public RibbonMenuButton toolStripEditPaste
        {
            get { return ribbonPaste; }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        public RibbonMenuButton toolStripEditCut
        {
            get { return ribbonCut; }
        }

        /// <summary>
        /// 复制
        /// </summary>
        public RibbonMenuButton toolStripEditCopy
        {
            get { return ribbonCopy; }
        }

        /// <summary>
        /// 背景放缩下拉列表框
        /// </summary>
        public ComboBox ToolComboBoxZoom
        {
            get { return toolComboZoom; }
        }

        /// <summary>
        /// 背景放缩轨迹条
        /// </summary>
        public ItiTrackBar ToolBackgroundTrackerBar
        {
            get { return toolZoomTrack; }
        }

        /// <summary>
        /// 背景放大按钮
        /// </summary>
        public RibbonMenuButton ToolBackgroundZoomIn
        {
            get { return ribbonZoomIn; }
        }

        /// <summary>
        /// 背景缩小按钮
        /// </summary>
        public RibbonMenuButton ToolBackgroundZoomOut
        {
            get { return ribbonZoomOut; }
        }

        /// <summary>
        /// 表刷新按钮
        /// </summary>
        public RibbonMenuButton ToolTableRefresh
        {
            get { return ribbonTableRefresh; }
        }

        /// <summary>
        /// 表间联动按钮
        /// </summary>
        public RibbonMenuButton ToolTableLink
        {
            get { return ribbonTableLink; }
        }

        /// <summary>
        /// 背景恢复按钮(恢复为1)
        /// </summary>
        public RibbonMenuButton ToolBackgroundZoomNormal
        {
            get { return ribbonZoomNormal; }
        }

        /// <summary>
        /// 背景跟随按钮(合适大小)
        /// </summary>
        public RibbonMenuButton ToolBackgroundZoomAll
        {
            get { return ribbonZoomAll; }
        }

        /// <summary>
        /// 背景旋转按钮(顺时针旋转90度)
        /// </summary>
        public RibbonMenuButton ToolBackgroundRotateCW
        {
            get { return ribbonRotate; }
        }

        /// <summary>
        /// 显示标尺按钮
        /// </summary>
        public RibbonMenuCheckBox ToolViewRuler
        {
            get { return ribbonRuler; }
        }

        /// <summary>
        /// 显示网格
        /// </summary>
        public RibbonMenuCheckBox ToolViewGrid
        {
            get { return ribbonGrid; }
        }

        /// <summary>
        /// 表格新建按钮
        /// </summary>
        public RibbonMenuButton ToolTableNew
        {
            get { return ribbonTableNew; }
        }

        /// <summary>
        /// 表格打开按钮
        /// </summary>
        public RibbonMenuButton ToolTableOpen
        {
            get { return ribbonTableOpen; }
        }

        /// <summary>
        /// 表格保存按钮
        /// </summary>
        public RibbonMenuButton ToolTableSave
        {
            get { return ribbonTableSave; }
        }

        /// <summary>
        /// 表格大小按钮
        /// </summary>
        public RibbonMenuButton ToolTableSize
        {
            get { return ribbonTableSize; }
        }

        /// <summary>
        /// 表格放缩下拉列表框
        /// </summary>
        public ComboBox ToolTableZoom
        {
            get { return comboBoxTableZoom; }
        }

        /// <summary>
        /// 表格放缩轨迹条
        /// </summary>
        public ItiTrackBar ToolTableTrackerBar
        {
            get { return trackTableZoom; }
        }

        /// <summary>
        /// 表格放大按钮
        /// </summary>
        public RibbonMenuButton ToolTableZoomOut
        {
            get { return ribbonTableZoomOut; }
        }

        /// <summary>
        /// 表格缩小按钮
        /// </summary>
        public RibbonMenuButton ToolTableZoomIn
        {
            get { return ribbonTableZoomIn; }
        }

        /// <summary>
        /// 表格布局按钮
        /// </summary>
        public RibbonMenuButton ToolTableDock
        {
            get { return ribbonTableWindow; }
        }

        #region Table

        /// <summary>
        /// 文本编辑工具
        ///
        /// iffv三个地方用到
        /// </summary>
        public ItiEditBox TextEditor
        {
            get
            {
                // This is a per-page accessor. The list holds one entry per sheet, indexed by
                // CurrentPage. A missing list or an index past the end gives null instead of an
                // exception, so callers must handle null.
                if (lstm_itiInBox == null) return null;
                else if (CurrentPage > lstm_itiInBox.Count - 1 || CurrentPage < 0) return null;
                else return lstm_itiInBox[CurrentPage];
            }
            set
            {
                // The list is created on the first assignment, so reads before that return null.
                if (lstm_itiInBox == null) lstm_itiInBox = new List<ItiEditBox>();

                // Indexes above Count are ignored because Insert cannot leave gaps, while Count
                // itself appends. For example, with 3 entries, CurrentPage 3 appends and
                // CurrentPage 5 returns without storing anything. Page 0 always passes, so the
                // first sheet can be added to an empty list.
                if (CurrentPage != 0 && CurrentPage > lstm_itiInBox.Count) return;

                // A non-null value is inserted at CurrentPage and never replaces an entry. Entries
                // for that page and later ones move up by one, so each page should be assigned
                // once, when it is created. A second assignment for the same page adds another
                // entry.
                if (value == null)
                {
                    // Null removes the entry at CurrentPage and shifts later pages down by one. An
                    // entry must exist at that index, otherwise RemoveAt throws, for example when
                    // the list is empty or CurrentPage equals Count.
                    lstm_itiInBox.RemoveAt(CurrentPage);
                }
                else if (CurrentPage == lstm_itiInBox.Count)
                {
                    // When CurrentPage equals Count this appends the new last page.
                    lstm_itiInBox.Insert(CurrentPage, value);
                }
                else
                    lstm_itiInBox.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 公式条
        ///
        /// CustomCommandManagerHandler
        /// FormulaPasteHandler
        /// FormulaButtonHandler
        /// </summary>
        public TextBox FormulaEditor
        {
            get
            {
                // Same read rules as TextEditor: a missing list or an index past the end gives
                // null.
                if (lstm_itiFormulaBox == null) return null;
                else if (CurrentPage > lstm_itiFormulaBox.Count - 1 || CurrentPage < 0) return null;
                else return lstm_itiFormulaBox[CurrentPage];
            }
            set
            {
                // Same write rules as TextEditor: null removes the entry at CurrentPage, a value
                // is inserted there, and an index above Count is ignored.
                if (lstm_itiFormulaBox == null) lstm_itiFormulaBox = new List<TextBox>();
                if (CurrentPage != 0 && CurrentPage > lstm_itiFormulaBox.Count) return;

                if (value == null)
                {
                    lstm_itiFormulaBox.RemoveAt(CurrentPage);
                }
                else if (CurrentPage == lstm_itiFormulaBox.Count)
                {
                    lstm_itiFormulaBox.Insert(CurrentPage, value);
                }
                else
                    lstm_itiFormulaBox.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 公式文本框
        /// </summary>
        public FormulaTextBox FormulaTextBox
        {
            get
            {
                // Same read rules as TextEditor.
                if (lstm_itiFormulaTextBox == null) return null;
                else if (CurrentPage > lstm_itiFormulaTextBox.Count - 1 || CurrentPage < 0) return null;
                else return lstm_itiFormulaTextBox[CurrentPage];
            }
            set
            {
                // Same write rules as TextEditor. The cast to object makes the null test a
                // reference comparison, bypassing any == operator on FormulaTextBox.
                if (lstm_itiFormulaTextBox == null) lstm_itiFormulaTextBox = new List<FormulaTextBox>();
                if (CurrentPage != 0 && CurrentPage > lstm_itiFormulaTextBox.Count) return;

                if ((object)value == null)
                {
                    lstm_itiFormulaTextBox.RemoveAt(CurrentPage);
                }
                else if (CurrentPage == lstm_itiFormulaTextBox.Count)
                {
                    lstm_itiFormulaTextBox.Insert(CurrentPage, value);
                }
                else
                    lstm_itiFormulaTextBox.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 分割窗口
        /// </summary>
        public SplitContainer ContainerTable
        {
            get
            {
                // Same read rules as TextEditor.
                if (lstsplitContainerTable == null) return null;
                else if (CurrentPage > lstsplitContainerTable.Count - 1 || CurrentPage < 0) return null;
                else return lstsplitContainerTable[CurrentPage];
            }
            set
            {
                // Same write rules as TextEditor. Insert at CurrentPage shifts the split
                // containers of later sheets.
                if (lstsplitContainerTable == null) lstsplitContainerTable = new List<SplitContainer>();
                if (CurrentPage != 0 && CurrentPage > lstsplitContainerTable.Count) return;

                if (value == null)
                {
                    lstsplitContainerTable.RemoveAt(CurrentPage);
                }
                else if (CurrentPage == lstsplitContainerTable.Count)
                {
                    lstsplitContainerTable.Insert(CurrentPage, value);
                }
                else
                    lstsplitContainerTable.Insert(CurrentPage, value);
            }
        }

        #endregion Table

        #region Workspace

        /// <summary>
        /// 工作区兼容DC
        /// </summary>
        public nint WorkspaceCompatibleDC
        {
            // This only stores the native handle. The property never creates, selects or releases
            // a GDI object, so its lifetime is managed elsewhere.
            get { return compatibleDC; }
            set { compatibleDC = value; }
        }

        /// <summary>
        /// 工作区兼容位图
        /// </summary>
        public nint WorkspaceCompatibleBmp
        {
            // This stores the bitmap handle without copying or freeing it. Clearing the value here
            // does not release the bitmap.
            get { return compatibleBmp; }
            set { compatibleBmp = value; }
        }

        /// <summary>
        /// 刷新绘制次数
        /// </summary>
        public int RefreshDrawCount
        {
            get { return nRefreshDrawCount; }
            set { nRefreshDrawCount = value; }
        }

        /// <summary>
        /// 是否刷新工作区背景
        /// </summary>
        public bool IsRefreshWorkspaceBack
        {
            get { return bRefreshWorkspace; }
            set { bRefreshWorkspace = value; }
        }

        /// <summary>
        /// 工作区位置
        /// </summary>
        public Point WorkspaceLocation
        {
            get { return ptWorkspaceLocation; }
            set { ptWorkspaceLocation = value; }
        }

        /// <summary>
        /// 当前页的工作区
        /// </summary>
        public MainClasses.Background Workspace
        {
            get
            {
                // The bounds check is written with >= Count, which is the same as the > Count - 1
                // form used above.
                if (lstpicturebox == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstpicturebox.Count) return null;
                else return lstpicturebox[CurrentPage];
            }
            set
            {
                // This has no separate Count branch, but the rule is unchanged: null removes, a
                // value inserts at CurrentPage, and at Count it appends.
                if (lstpicturebox == null) lstpicturebox = new List<MainClasses.Background>();
                if (CurrentPage != 0 && CurrentPage > lstpicturebox.Count) return;

                // The cast to object forces a reference null test. Removing needs an existing
                // entry at CurrentPage.
                if ((object)value == null)
                    lstpicturebox.RemoveAt(CurrentPage);
                else
                    lstpicturebox.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 公式用的Sheet
        /// </summary>
        public SheetView SheetForFormula
        {
            get
            {
                if (lstfpSheetForFormula == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstfpSheetForFormula.Count) return null;
                else return lstfpSheetForFormula[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace. This list must gain and lose entries in step with
                // the other per-page lists, or the same CurrentPage will select parts of different
                // sheets.
                if (lstfpSheetForFormula == null) lstfpSheetForFormula = new List<SheetView>();
                if (CurrentPage != 0 && CurrentPage > lstfpSheetForFormula.Count) return;

                if ((object)value == null)
                    lstfpSheetForFormula.RemoveAt(CurrentPage);
                else
                    lstfpSheetForFormula.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 打印用的表格
        /// </summary>
        public ItiFpSpread SpreadForPrint
        {
            get
            {
                if (lstfpSpreadForPrint == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstfpSpreadForPrint.Count) return null;
                else return lstfpSpreadForPrint[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace. The print spread for a sheet sits at the same
                // index as its main spread.
                if (lstfpSpreadForPrint == null) lstfpSpreadForPrint = new List<ItiFpSpread>();
                if (CurrentPage != 0 && CurrentPage > lstfpSpreadForPrint.Count) return;

                if ((object)value == null)
                    lstfpSpreadForPrint.RemoveAt(CurrentPage);
                else
                    lstfpSpreadForPrint.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 原点处为直角的方形刻度尺
        /// </summary>
        public ItiPictureBox OriginRuler
        {
            get
            {
                if (lstpanelOriginRuler == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstpanelOriginRuler.Count) return null;
                else return lstpanelOriginRuler[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace. The origin, horizontal and vertical rulers are
                // stored in separate lists under the same page index.
                if (lstpanelOriginRuler == null) lstpanelOriginRuler = new List<ItiPictureBox>();
                if (CurrentPage != 0 && CurrentPage > lstpanelOriginRuler.Count) return;

                if (value == null)
                    lstpanelOriginRuler.RemoveAt(CurrentPage);
                else
                    lstpanelOriginRuler.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 水平方向刻度尺
        /// </summary>
        public ItiPictureBox HorizontalRuler
        {
            get
            {
                if (lstpanelHRuler == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstpanelHRuler.Count) return null;
                else return lstpanelHRuler[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace.
                if (lstpanelHRuler == null) lstpanelHRuler = new List<ItiPictureBox>();
                if (CurrentPage != 0 && CurrentPage > lstpanelHRuler.Count) return;

                if (value == null)
                    lstpanelHRuler.RemoveAt(CurrentPage);
                else
                    lstpanelHRuler.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 垂直方向刻度尺
        /// </summary>
        public ItiPictureBox VerticalRuler
        {
            get
            {
                if (lstpanelVRuler == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstpanelVRuler.Count) return null;
                else return lstpanelVRuler[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace.
                if (lstpanelVRuler == null) lstpanelVRuler = new List<ItiPictureBox>();
                if (CurrentPage != 0 && CurrentPage > lstpanelVRuler.Count) return;

                if (value == null)
                    lstpanelVRuler.RemoveAt(CurrentPage);
                else
                    lstpanelVRuler.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 垂直滚动条
        /// </summary>
        public ItiVScrollBar VScrollObject
        {
            get
            {
                if (lstvscrollObjectView == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstvscrollObjectView.Count) return null;
                else return lstvscrollObjectView[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace. The vertical and horizontal scroll bars are kept
                // in separate lists under the same page index.
                if (lstvscrollObjectView == null) lstvscrollObjectView = new List<ItiVScrollBar>();
                if (CurrentPage != 0 && CurrentPage > lstvscrollObjectView.Count) return;

                if ((object)value == null)
                    lstvscrollObjectView.RemoveAt(CurrentPage);
                else
                    lstvscrollObjectView.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 预览面板
        /// </summary>
        public Panel PreviewPanelObject
        {
            get
            {
                if (lstpreviewPanel == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstpreviewPanel.Count) return null;
                else return lstpreviewPanel[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace.
                if (lstpreviewPanel == null) lstpreviewPanel = new List<Panel>();
                if (CurrentPage != 0 && CurrentPage > lstpreviewPanel.Count) return;

                if (value == null)
                    lstpreviewPanel.RemoveAt(CurrentPage);
                else
                    lstpreviewPanel.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 工作区面板
        /// </summary>
        public ParentPanel WorkspacePanelObject
        {
            get
            {
                if (lstworkspacePanel == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstworkspacePanel.Count) return null;
                else return lstworkspacePanel[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace.
                if (lstworkspacePanel == null) lstworkspacePanel = new List<ParentPanel>();
                if (CurrentPage != 0 && CurrentPage > lstworkspacePanel.Count) return;

                if ((object)value == null)
                    lstworkspacePanel.RemoveAt(CurrentPage);
                else
                    lstworkspacePanel.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 水平滚动条
        /// </summary>
        public ItiHScrollBar HScrollObject
        {
            get
            {
                if (lsthscrollObjectView == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lsthscrollObjectView.Count) return null;
                else return lsthscrollObjectView[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace.
                if (lsthscrollObjectView == null) lsthscrollObjectView = new List<ItiHScrollBar>();
                if (CurrentPage != 0 && CurrentPage > lsthscrollObjectView.Count) return;

                if ((object)value == null)
                    lsthscrollObjectView.RemoveAt(CurrentPage);
                else
                    lsthscrollObjectView.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 整体分割窗口
        /// </summary>
        public CustomSplitConatiner ContainerAll
        {
            get
            {
                if (lstsplitContainerAll == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstsplitContainerAll.Count) return null;
                else return lstsplitContainerAll[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace.
                if (lstsplitContainerAll == null) lstsplitContainerAll = new List<CustomSplitConatiner>();
                if (CurrentPage != 0 && CurrentPage > lstsplitContainerAll.Count) return;

                if ((object)value == null)
                    lstsplitContainerAll.RemoveAt(CurrentPage);
                else
                    lstsplitContainerAll.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 分隔条
        /// </summary>
        public BelneTo.Extension.CollapsibleSplitter Splitter
        {
            get
            {
                if (lsthorzSpliter == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lsthorzSpliter.Count) return null;
                else return lsthorzSpliter[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace.
                if (lsthorzSpliter == null) lsthorzSpliter = new List<BelneTo.Extension.CollapsibleSplitter>();
                if (CurrentPage != 0 && CurrentPage > lsthorzSpliter.Count) return;

                if ((object)value == null)
                    lsthorzSpliter.RemoveAt(CurrentPage);
                else
                    lsthorzSpliter.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 布局面板
        /// </summary>
        public ItiTableLayoutPanel LayoutPane
        {
            get
            {
                if (lsttableLayoutPane == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lsttableLayoutPane.Count) return null;
                else return lsttableLayoutPane[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace.
                if (lsttableLayoutPane == null) lsttableLayoutPane = new List<ItiTableLayoutPanel>();
                if (CurrentPage != 0 && CurrentPage > lsttableLayoutPane.Count) return;

                if (value == null)
                    lsttableLayoutPane.RemoveAt(CurrentPage);
                else
                    lsttableLayoutPane.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 主表格
        /// </summary>
        public ItiFpSpread SpreadMain
        {
            get
            {
                if (lstfpSpread == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstfpSpread.Count) return null;
                else return lstfpSpread[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace. Inserting a main spread for a new sheet moves the
                // spreads of all later sheets up one index.
                if (lstfpSpread == null) lstfpSpread = new List<ItiFpSpread>();
                if (CurrentPage != 0 && CurrentPage > lstfpSpread.Count) return;

                if ((object)value == null)
                    lstfpSpread.RemoveAt(CurrentPage);
                else
                    lstfpSpread.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 临时表格
        /// </summary>
        public ItiFpSpread SpreadTemp
        {
            get
            {
                if (lstfpTempSpread == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstfpTempSpread.Count) return null;
                else return lstfpTempSpread[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace.
                if (lstfpTempSpread == null) lstfpTempSpread = new List<ItiFpSpread>();
                if (CurrentPage != 0 && CurrentPage > lstfpTempSpread.Count) return;

                if ((object)value == null)
                    lstfpTempSpread.RemoveAt(CurrentPage);
                else
                    lstfpTempSpread.Insert(CurrentPage, value);
            }
        }

        /// <summary>
        /// 公式用的表格
        /// </summary>
        public ItiFpSpread SpreadFormula
        {
            get
            {
                if (lstfpSpreadForFormula == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstfpSpreadForFormula.Count) return null;
                else return lstfpSpreadForFormula[CurrentPage];
            }
            set
            {
                // Same write rules as Workspace.
                if (lstfpSpreadForFormula == null) lstfpSpreadForFormula = new List<ItiFpSpread>();
                if (CurrentPage != 0 && CurrentPage > lstfpSpreadForFormula.Count) return;

                if ((object)value == null)
                    lstfpSpreadForFormula.RemoveAt(CurrentPage);
                else
                    lstfpSpreadForFormula.Insert(CurrentPage, value);
            }
        }

        #endregion Workspace

        #endregion Initialize-初始化界面
    }
}
