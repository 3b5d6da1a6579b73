/*
 * Drives the print-preview button strip of the main window and exposes per-sheet editing and
 * workspace objects. Each preview label swaps between numbered bitmaps on hover, press and leave.
 * On click it restores its resting image and forwards to the matching menu or toolbar handler, so
 * the labels add no printing logic of their own. The remaining properties wrap plain fields or
 * lists indexed by CurrentPage, which clamps negative values to zero. The list-backed setters
 * insert or remove at that index, so callers must set CurrentPage before assigning and use the
 * same page for every list to keep the lists aligned.
 */
using BarCoder;
using Crownwood.Magic.Controls;
using FarPoint.Win.Spread;
using Jalrelin.resources;
using Itipro.dialogs;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;
using NTwain;
using RibbonStyle;
using System;
using System.Collections.Generic;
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
        /// Hover shows image 2. The click below resets to image 1, so the label is back in its
        /// resting look before the adjust handler runs.
        /// </summary>
        private void lblPrintOffset_MouseHover(object sender, EventArgs e)
        {
            ((Label)lblPrintOffset).Image = Properties.Resources.printoffset2;
        }

        private void lblPrintOffset_Click(object sender, EventArgs e)
        {
            ((Label)lblPrintOffset).Image = Properties.Resources.printoffset1;
            // Reuses the menu's print-adjust handler and passes this label's event arguments
            // straight through.
            menuFilePrintAdjust_Click(sender, e);
        }

        /// <summary>
        /// Pressed state uses image 3, hover image 2 and leave or click image 1; every label in
        /// this strip follows the same numbering.
        /// </summary>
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
            // Forwards to the print-setup menu handler, so both entry points share one code path.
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

            // Hands the page currently shown first in the preview to the shared print path through
            // the nNowPage field, before that path runs.
            nNowPage = printPreviewControl1.StartPage;

            // The flag is true only while the toolbar print handler runs synchronously, so code
            // reached during that call can see the print came from the preview. It is cleared
            // right after, so later toolbar prints see false.
            bPrintFromPreview = true;

            toolStripFilePrint_Click(sender, e);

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
            // Stores the operation code in the shared ItiApp field before delegating, so it is
            // already set when the save-to-image handler runs. The PDF click does the same with
            // its own code.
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
            // Plain pass-through with no validation; any int is stored and returned unchanged.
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
                // Returns null when no tab exists. Otherwise it indexes by CurrentPage, which its
                // getter keeps at 0 or above but does not bound by the tab count.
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
                // Negative values are clamped and written back: after CurrentPage = -1, the next
                // read returns 0 and the field becomes 0. Every per-page accessor below reads
                // through this getter.
                if (m_nCurrentPage < 0) m_nCurrentPage = 0;
                return m_nCurrentPage;
            }
            set
            {
                // Stored unchecked, so a negative value stays in the field until the next read
                // clamps it.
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
            // Stored independently; nothing here derives it from the tab count or from any
            // per-page list length.
            get { return m_nPageCount; }
            set { m_nPageCount = value; }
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
                // Returns null until the first set creates the list. A page at or beyond Count
                // also yields null instead of throwing.
                if (lstm_itiInBox == null) return null;
                else if (CurrentPage > lstm_itiInBox.Count - 1 || CurrentPage < 0) return null;
                else return lstm_itiInBox[CurrentPage];
            }
            set
            {
                if (lstm_itiInBox == null) lstm_itiInBox = new List<ItiEditBox>();

                // Silently ignores any page more than one past the end. With Count 3, pages 0 to 3
                // proceed and page 5 returns unchanged, so the list grows only by appending or
                // inserting within it.
                if (CurrentPage != 0 && CurrentPage > lstm_itiInBox.Count) return;

                if (value == null)
                {
                    // Null removes the entry at CurrentPage and shifts later pages down by one.
                    // List<T>.RemoveAt throws ArgumentOutOfRangeException when CurrentPage equals
                    // Count, including on an empty list.
                    lstm_itiInBox.RemoveAt(CurrentPage);
                }
                else if (CurrentPage == lstm_itiInBox.Count)
                {
                    // Both branches insert at CurrentPage. At Count this appends; inside the list
                    // it shifts the old entry up, e.g. Count 3 and page 1 give Count 4 with the
                    // former index 1 now at index 2. Assigning never replaces an entry.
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
                // Same page-indexed rules as TextEditor, applied to lstm_itiFormulaBox.
                if (lstm_itiFormulaBox == null) return null;
                else if (CurrentPage > lstm_itiFormulaBox.Count - 1 || CurrentPage < 0) return null;
                else return lstm_itiFormulaBox[CurrentPage];
            }
            set
            {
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
                // Same page-indexed rules as TextEditor, applied to lstm_itiFormulaTextBox.
                if (lstm_itiFormulaTextBox == null) return null;
                else if (CurrentPage > lstm_itiFormulaTextBox.Count - 1 || CurrentPage < 0) return null;
                else return lstm_itiFormulaTextBox[CurrentPage];
            }
            set
            {
                if (lstm_itiFormulaTextBox == null) lstm_itiFormulaTextBox = new List<FormulaTextBox>();
                if (CurrentPage != 0 && CurrentPage > lstm_itiFormulaTextBox.Count) return;

                // The object cast compares the reference with null directly and bypasses any ==
                // operator that FormulaTextBox may define.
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
                // Same page-indexed rules as TextEditor, applied to the per-page split containers.
                if (lstsplitContainerTable == null) return null;
                else if (CurrentPage > lstsplitContainerTable.Count - 1 || CurrentPage < 0) return null;
                else return lstsplitContainerTable[CurrentPage];
            }
            set
            {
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
            // Holds only the native handle value; nothing in these accessors creates or releases
            // it.
            get { return compatibleDC; }
            set { compatibleDC = value; }
        }

        /// <summary>
        /// 工作区兼容位图
        /// </summary>
        public nint WorkspaceCompatibleBmp
        {
            get { return compatibleBmp; }
            set { compatibleBmp = value; }
        }




        /// <summary>
        /// 当前页的工作区
        /// </summary>
        public MainClasses.Background Workspace
        {
            get
            {
                // Bounds are checked before indexing, so an out-of-range page reads as null.
                if (lstpicturebox == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstpicturebox.Count) return null;
                else return lstpicturebox[CurrentPage];
            }
            set
            {
                if (lstpicturebox == null) lstpicturebox = new List<MainClasses.Background>();
                if (CurrentPage != 0 && CurrentPage > lstpicturebox.Count) return;

                // This setter uses a single insert branch but behaves like the table accessors:
                // insert at CurrentPage, or remove on null, after the same one-past-the-end guard.
                if ((object)value == null)
                    lstpicturebox.RemoveAt(CurrentPage);
                else
                    lstpicturebox.Insert(CurrentPage, value);
            }
        }






        /// <summary>
        /// 垂直滚动条
        /// </summary>
        public ItiVScrollBar VScrollObject
        {
            get
            {
                // Same rules as Workspace. The scroll bars stay paired with the workspaces only
                // when both are assigned for the same CurrentPage in the same order.
                if (lstvscrollObjectView == null) return null;
                else if (CurrentPage < 0 || CurrentPage >= lstvscrollObjectView.Count) return null;
                else return lstvscrollObjectView[CurrentPage];
            }
            set
            {
                if (lstvscrollObjectView == null) lstvscrollObjectView = new List<ItiVScrollBar>();
                if (CurrentPage != 0 && CurrentPage > lstvscrollObjectView.Count) return;

                if ((object)value == null)
                    lstvscrollObjectView.RemoveAt(CurrentPage);
                else
                    lstvscrollObjectView.Insert(CurrentPage, value);
            }
        }










        #endregion Workspace

        #endregion Initialize-初始化界面
    }
}
