/*
 * Handles the main window's sheet tab strip, including dragging, selecting, adding, renaming,
 * moving, removing and multi-selecting pages. Most handlers ignore the action or show a warning
 * while an OCR main or template view instance exists, and the edit actions must first pass
 * CanDoOperation. A page switch runs in two steps: SelectionChanging closes a floating table
 * window and puts CurrentPage back, then SelectionChanged commits the new index and rebuilds the
 * print settings, table dialog, ribbon strips and zoom combo for the shown page. Renaming uses one
 * floating text box over the current tab, and RenameTabPos marks the page being renamed (-1 when
 * none). The box's VisibleChanged handler commits the name. OpenOcrImgFromFile exchanges XML files
 * in the work path with a preview file dialog and loads the chosen image into
 * ItiApp.OcrTemplateBackbmp.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using Itipro.dialogs;
using Itipro.extension;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet.Commons;
using NTwain;
using AForge.Imaging.Filters;
using System.Xml.Linq;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region EVENT

        /// <summary>
        /// Finishes a tab drag by moving or copying the selected page to the drop position within
        /// this same process. Nothing happens while an OCR view is open.
        /// </summary>
        private void tabControl_PageDragEnd(object sender, MouseEventArgs e)
        {
            if (OCRMainView.Instance == null && OCRTemplateView.Instance == null)
            {
                Cursor = Cursors.Default;
                // A drop on the selected index or on the slot just after it would leave the page
                // where it is, so only other positions from 0 to the page count move it. Example:
                // with page 2 selected, InsertPosition 2 or 3 does nothing, and 0 moves it to the
                // front.
                if ((tabControl.SelectedIndex != tabControl.InsertPosition) && (((tabControl.SelectedIndex + 1) != tabControl.InsertPosition) && (tabControl.InsertPosition <= tabControl.TabPages.Count)) && (tabControl.InsertPosition >= 0))
                {
                    if (!CanDoOperation(sender, false))
                        return;
                    else
                    {
                        // Holding Ctrl when the drag ends copies the page instead of moving it.
                        bool bCopy = ModifierKeys == Keys.Control;
                        // The current process id is passed as the target, which is the same call
                        // menuMoveTab_Click makes with a process picked in its dialog.
                        this.procMoveTab(Process.GetCurrentProcess().Id, tabControl.InsertPosition, bCopy);
                    }
                }
            }
        }

        private void tabControl_PageDragMove(object sender, MouseEventArgs e)
        {
            // Shows the drag cursor while a tab is dragged, and PageDragEnd sets the default
            // cursor back.
            Cursor = m_cursorDragTab;
        }

        private void tabControl_ClickNoTab(object sender, MouseEventArgs e)
        {
            // Clicking empty strip space moves focus away and hides the rename box, and hiding the
            // box commits any pending rename in txtRenameTab_VisibleChanged.
            Workspace.Focus();
            txtRenameTab.Visible = false;
            return;
        }

        private void tabControl_SelectionChanging(object sender, EventArgs e)
        {
            if (OCRMainView.Instance != null || OCRTemplateView.Instance != null)
                return;

            // Both tool strips stop laying out while pages switch, and SelectionChanged resumes
            // them after their items are rebuilt.
            if (tabControl.TabPages.Count > 1)
            {
                ToolBackground.SuspendLayout();
                ToolTable.SuspendLayout();
            }

            if (ForcedEdit_LabelTable != null)
            {
                // A label table forced into editing goes back to NORMAL before the page changes.
                ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
            }

            Workspace.Focus();
            txtRenameTab.Visible = false;

            // NewMode is saved and restored around ShowStartUpDlg, so showing the start-up dialog
            // leaves it unchanged.
            int bInc = this.NewMode;
            this.ShowStartUpDlg(false, false);
            this.NewMode = bInc;

            // CurrentPage points at the incoming page only while the floating table window closes,
            // and then goes back to the old page. SelectionChanged sets it for good.
            int oldPage = this.CurrentPage;
            this.CurrentPage = tabControl.SelectedIndex;

            // A table container whose parent is not a SplitterPanel sits in its own window, and
            // that parent is closed as a Form.
            if ((SpreadMain != null) && (ContainerTable.Parent != null) && !(ContainerTable.Parent is SplitterPanel))
            {
                // IsUserInteractive is true only for the duration of the Close call.
                ItiApp.IsUserInteractive = true;
                ((Form)ContainerTable.Parent).Close();
                ItiApp.IsUserInteractive = false;
            }
            this.CurrentPage = oldPage;
        }

        private void tabControl_SelectionChanged(object sender, EventArgs e)
        {
            this.CurrentPage = this.tabControl.SelectedIndex;
            // A negative index or an empty strip means no page is shown, so nothing is rebuilt.
            if ((this.CurrentPage < 0) || (this.tabControl.TabPages.Count < 1))
                return;

            this.Invalidate(true);
            this.ShowProperty();
            // The page's printer, paper size and source are copied to the shared print document.
            // This is skipped while the application is loading, unless a command line is being
            // processed.
            if (!ItiApp.g_bAppLoading || ItiApp.IsProcessCommandLine)
            {
                this.ShowRuler(this.Document.m_bIsRulerOn);
                ItiApp.MainFrame.printDocument.PrinterSettings.PrinterName = ItiApp.MainFrame.Document.m_strPrinterName;
                ItiApp.MainFrame.printDocument.DefaultPageSettings.PaperSize = ItiApp.MainFrame.Document.m_PaperSize;
                ItiApp.MainFrame.printDocument.DefaultPageSettings.PaperSource = ItiApp.MainFrame.Document.m_PaperSource;
                // The document stores portrait, so Landscape is set to its inverse.
                if (ItiApp.MainFrame.Document.m_bPrintPortrait)
                    ItiApp.MainFrame.printDocument.DefaultPageSettings.Landscape = false;
                else
                    ItiApp.MainFrame.printDocument.DefaultPageSettings.Landscape = true;
            }

            // When the registry records that the table dialog was shown, the table panel moves out
            // of the split container into its own dialog window. m_bIsTablePanelDocked stops this
            // from happening again on later switches, and nothing moves while a tab is being
            // added.
            if (ItiRegistry.AutoValue.TableDialogShowed == 1 && !this.m_bIsTablePanelDocked && !ItiApp.IsTabAddNewing)
            {
                // The table container's current parent is passed to the dialog and cast to Panel,
                // and a SplitterPanel also passes this cast.
                ItiTblDlgFrame itiTbDialog = new ItiTblDlgFrame((Panel)this.ContainerTable.Parent);
                itiTbDialog.Controls.Clear();
                itiTbDialog.Text = "表データ";

                itiTbDialog.Controls.Add(this.ContainerTable);
                this.ContainerTable.Dock = DockStyle.Fill;
                this.ribbonTableWindow.Visible = false;
                // Size and top-most state come from the saved registry values, and the dialog is
                // owned by this form through Show(this).
                itiTbDialog.Size = ItiRegistry.AutoValue.TableDialogPosition.Size;
                itiTbDialog.BackColor = Color.FromArgb(150, 150, 150);
                this.ContainerAll.Panel2Collapsed = true;
                itiTbDialog.TopMost = ItiRegistry.AutoValue.ShowAtTop;
                itiTbDialog.Show(this);
                this.m_bIsTablePanelDocked = true;
                restoreToolStripTooltip();
                // A visible start-up dialog is brought back in front of the new table window.
                if ((this.startupdlg != null) && this.startupdlg.Visible)
                    this.startupdlg.BringToFront();
            }

            UpdateToolStrip();
            UpdateTitleBar();

            // The background strip returns to the first cell of the layout and spans three
            // columns.
            LayoutPane.Controls.Add(ToolBackground, 0, 0);
            LayoutPane.SetColumnSpan(ToolBackground, 3);

            // ToolTable is put back in the table container's first panel before its items are
            // refilled.
            ContainerTable.Panel1.Controls.Add(ToolTable);
            // The ribbon groups take the place of the page's own strip items (Insert also takes them off the previous page's strip)
            ToolBackground.Items.Clear();
            ToolTable.Items.Clear();
            // The groups are inserted in array order at indexes 0 to n-1, so the strips show them
            // in the same order as the arrays.
            for (int i = 0; i < ribbonBackGroups.Length; i++) ToolBackground.Items.Insert(i, ribbonBackGroups[i]);
            for (int i = 0; i < ribbonTableGroups.Length; i++) ToolTable.Items.Insert(i, ribbonTableGroups[i]);
            // The page's zoom combo takes the place of toolComboZoom, the name under which the strip's size handler moves it
            Control zoomGroup = toolComboZoom.Parent;
            if (ToolComboBoxZoom.cmbBox != toolComboZoom && zoomGroup != null)
            {
                // The new combo takes the old combo's bounds and its stored toolbar position. The
                // entry for the old combo stays in dic4toolbarposition.
                ToolComboBoxZoom.cmbBox.Bounds = toolComboZoom.Bounds;
                dic4toolbarposition[ToolComboBoxZoom.cmbBox] = dic4toolbarposition[toolComboZoom];
                zoomGroup.Controls.Remove(toolComboZoom);
                zoomGroup.Controls.Add(toolComboZoom = ToolComboBoxZoom.cmbBox);
            }
            // Passing true lays out each strip at once with the refilled items.
            ToolBackground.ResumeLayout(true);
            ToolTable.ResumeLayout(true);

            // Focus goes to the object panel once the rebuild is done.
            WorkspacePanelObject.Focus();

            // Called with null arguments to recompute the back screen layout for the new page.
            ResizeBackScreen(null, null);
        }

        /// <summary>
        /// Keeps the open rename box over the current tab when the tab's title changes.
        /// </summary>
        private void tabControl_TabTitleChanged(object sender, EventArgs e)
        {
            if (OCRMainView.Instance == null && OCRTemplateView.Instance == null)
            {
                if (txtRenameTab.Visible)
                {
                    // The box is inset 2 pixels and is 4 pixels narrower than the tab, and its
                    // height does not change. Example: a tab rect at X 100, Y 5 and width 80 puts
                    // the box at (102, 7) with width 76.
                    txtRenameTab.Location = new Point(this.tabControl.CurrentTabRect.X + 2, this.tabControl.CurrentTabRect.Y + 2);
                    txtRenameTab.Size = new Size(this.tabControl.CurrentTabRect.Width - 4, txtRenameTab.Size.Height);
                }
            }
        }

        private void tabControl_AddPressed(object sender, EventArgs e)
        {
            // While an OCR view is open, adding a sheet is refused with a warning.
            if (OCRMainView.Instance != null || OCRTemplateView.Instance != null)
            {
                WarningMessage wmsg = new WarningMessage();
                wmsg.Show();
            }
            else
            {
                Workspace.Focus();
                txtRenameTab.Visible = false;

                if (!this.CanDoOperation(sender, false))
                    return;

                // NewMode and InsertPos are set first, and menuFileNew_Click then runs with these
                // values. InsertPos equals the page count, which is the position after the last
                // page.
                this.NewMode = 1;
                this.InsertPos = this.PageCount;

                menuFileNew_Click(this, new System.EventArgs(), false);

                // The document is marked modified and the tool strip is refreshed for the new
                // page.
                _iti6document.IsModified = true;

                UpdateToolStrip();
            }
        }

        /// <summary>
        /// Double-clicking a tab opens the rename box over it with the current title selected.
        /// RenameTabPos records which page the name applies to.
        /// </summary>
        private void tabControl_DoubleClickTab(Crownwood.Magic.Controls.TabControl sender, Crownwood.Magic.Controls.TabPage page)
        {
            if (OCRMainView.Instance != null || OCRTemplateView.Instance != null)
            {
                return;
            }

            txtRenameTab.Visible = true;
            this.RenameTabPos = this.CurrentPage;
            txtRenameTab.Location = new Point(this.tabControl.CurrentTabRect.X + 2, this.tabControl.CurrentTabRect.Y + 2);
            txtRenameTab.Size = new Size(this.tabControl.CurrentTabRect.Width - 4, txtRenameTab.Size.Height);
            txtRenameTab.Text = this.tabControl.SelectedTab.Title;
            txtRenameTab.SelectAll();
            txtRenameTab.Focus();
        }

        private void tabControl_ClickTag(object sender, MouseEventArgs e)
        {
            // Clicking a tab only reacts while an OCR view is open, and then it shows a warning.
            if (OCRMainView.Instance != null || OCRTemplateView.Instance != null)
            {
                WarningMessage wmsg = new WarningMessage();
                wmsg.Show();
            }
        }

        private void txtRenameTab_TextChanged(object sender, EventArgs e)
        {
            // Typed text is shown as the tab's TitleGhost, and Title itself changes only when the
            // box is hidden.
            this.tabControl.SelectedTab.TitleGhost = txtRenameTab.Text;
        }

        /// <summary>
        /// Commits a rename when the box is hidden. RenameTabPos of -1 means no rename is pending,
        /// so hiding the box again does nothing.
        /// </summary>
        private void txtRenameTab_VisibleChanged(object sender, EventArgs e)
        {
            if (this.RenameTabPos != -1)
            {
                if (!txtRenameTab.Visible)
                {
                    // Every page except the one being renamed is checked. A title that is already
                    // used makes the text go back to the old title. Example: with pages A, B and
                    // C, renaming C to A keeps C.
                    bool bExist = false;
                    for (int i = 0; i < tabControl.TabPages.Count; i++)
                    {
                        if (i == this.RenameTabPos)
                            continue;
                        else
                        {
                            if (this.tabControl.TabPages[i].Title == txtRenameTab.Text)
                                bExist = true;
                        }
                    }
                    if (bExist)
                    {
                        txtRenameTab.Text = this.tabControl.TabPages[this.RenameTabPos].Title;
                    }
                    // Empty text leaves the selected tab's title as it was.
                    if (txtRenameTab.Text == "")
                        this.tabControl.SelectedTab.Title = this.tabControl.SelectedTab.Title;
                    else
                        this.tabControl.TabPages[this.RenameTabPos].Title = txtRenameTab.Text;

                    // The document's sheet name follows the current sheet's title. The rename is
                    // then cleared and the document is marked modified even when the name is
                    // unchanged.
                    this.Document.SheetName = this.CurrentSheet.Title;
                    this.RenameTabPos = -1;
                    _iti6document.IsModified = true;
                }
            }
        }

        /// <summary>
        /// Checks for a duplicate name when the box loses focus. If no rename is pending, the loop
        /// stops at once with no duplicate found.
        /// </summary>
        private void txtRenameTab_LostFocus(object sender, EventArgs e)
        {
            bool bExist = false;
            for (int i = 0; i < this.tabControl.TabPages.Count; i++)
            {
                if (this.RenameTabPos == -1)
                {
                    bExist = false;
                    break;
                }

                if (i == this.RenameTabPos)
                    continue;
                else
                {
                    if (this.tabControl.TabPages[i].Title == txtRenameTab.Text)
                        bExist = true;
                }
            }
            // With a duplicate on a strip of more than one page, the user is warned, the old title
            // is restored and the box stays open. Otherwise the box is hidden, which commits the
            // name.
            if (bExist && tabControl.TabPages.Count > 1)
            {
                MessageBox.Show(Properties.Resources.WarningExistName, Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtRenameTab.Text = this.tabControl.SelectedTab.Title;
            }
            else
                txtRenameTab.Visible = false;

        }

        private void txtRenameTab_Enter(object sender, EventArgs e)
        {
            // Entering the box always starts from the selected tab's current title.
            txtRenameTab.Text = this.tabControl.SelectedTab.Title;
        }

        private void txtRenameTab_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter turns on the save button only when the text differs from the title. The box is
            // then hidden, which commits the name through VisibleChanged.
            if (e.KeyCode == Keys.Enter)
            {
                if (txtRenameTab.Text != this.tabControl.SelectedTab.Title)
                    UpdateSaveBtn(true);

                Workspace.Focus();
                txtRenameTab.Visible = false;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape puts the original title back before hiding, so the commit step writes the
                // unchanged name.
                txtRenameTab.Text = this.tabControl.SelectedTab.Title;
                Workspace.Focus();
                txtRenameTab.Visible = false;
            }
        }

        private void txtRenameTab_Leave(object sender, EventArgs e)
        {
            // Leaving the box hides it and commits the name.
            txtRenameTab.Visible = false;
        }

        /// <summary>
        /// Inserts as many new sheets as there are selected pages, starting at the selected index.
        /// A page counts as selected when it is shown as selected or marked SelectedButNoShow, and
        /// the selection must be one contiguous run.
        /// </summary>
        public void menuCreateTab_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false))
                return;

            int i, j, count = 0, first_Select = 0, last_Select = 0;
            int adjacent = -1;

            // Count Select
            for (i = 0; i < tabControl.TabPages.Count; i++)
            {
                if (tabControl.TabPages[i].Selected || tabControl.TabPages[i].SelectedButNoShow)
                {
                    if (first_Select == 0)
                    {
                        first_Select = i;
                    }
                    last_Select = i;

                    // A gap in the run sets count to -100, so the check below fails. Example: with
                    // pages 1 and 3 selected, count becomes -99, 1 - 99 - 1 is less than 3, and
                    // the warning is shown.
                    if ((i == adjacent + 1) || (adjacent == -1))
                        adjacent = last_Select;
                    else
                        count = -100;
                    count++;
                }
            }

            // A contiguous run passes because first + count - 1 equals last. Example: pages 1, 2
            // and 3 give 1 + 3 - 1 = 3, which equals 3.
            if (first_Select + count - 1 < last_Select)
            {
                MessageBox.Show(Properties.Resources.ImpossibleAddSheet, Application.ProductName,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            int nIndex = this.tabControl.SelectedIndex;
            for (j = 0; j < count; j++)
            {
                this.NewMode = 1;
                // Each new sheet goes one position further on, so count sheets end up side by side
                // from nIndex onward.
                this.InsertPos = nIndex + j;

                menuFileNew_Click(this, new System.EventArgs(), false);
            }

            _iti6document.IsModified = true;

            UpdateToolStrip();
        }

        public void menuRemoveTab_Click(object sender, EventArgs e)
        {
            // Removal is gated by CanDoOperation and then handled entirely by procRemoveTab.
            if (!CanDoOperation(sender, false))
                return;
            else
                this.procRemoveTab(false, 2);
        }

        /// <summary>
        /// Opens the same rename box as a double-click, but only after CanDoOperation allows it.
        /// </summary>
        public void menuRenameTab_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false))
                return;
            txtRenameTab.Visible = true;
            this.RenameTabPos = this.CurrentPage;
            txtRenameTab.Location = new Point(this.tabControl.CurrentTabRect.X + 2, this.tabControl.CurrentTabRect.Y + 2);
            txtRenameTab.Size = new Size(this.tabControl.CurrentTabRect.Width - 4, txtRenameTab.Size.Height);
            txtRenameTab.Text = this.tabControl.SelectedTab.Title;
            txtRenameTab.Focus();
            txtRenameTab.SelectAll();
        }

        /// <summary>
        /// Asks where the selected sheet should go, either another position in this window or
        /// another running instance, and whether to copy it.
        /// </summary>
        public void menuMoveTab_Click(object sender, EventArgs e)
        {
            if (!this.CanDoOperation(sender, false))
                return;

            //set Sheet List
            List<string> sheetList = new List<string>();

            // The sheet list holds the titles in tab order.
            for (int i = 0; i < tabControl.TabPages.Count; i++)
                sheetList.Add(tabControl.TabPages[i].Title);
            this.dlgTabProc.setSheetList(sheetList);

            //set Window List
            Process currentP = Process.GetCurrentProcess();
            // Every process with this program's process name is offered, with the current process
            // first.
            Process[] itiProcesses = Process.GetProcessesByName(currentP.ProcessName);
            List<Process> windowList = new List<Process>();
            windowList.Add(currentP);
            for (int i = 0; i < itiProcesses.Length; i++)
                if (itiProcesses[i].Id != currentP.Id)
                    windowList.Add(itiProcesses[i]);
            this.dlgTabProc.setWindowList(windowList);

            // The dialog is placed above the current tab so that its bottom edge sits 10 pixels
            // above the tab's top.
            System.Drawing.Point pt = this.tabControl.PointToScreen(new Point(this.tabControl.CurrentTabRect.X, this.tabControl.CurrentTabRect.Y - this.dlgTabProc.Height - 10));
            this.dlgTabProc.Left = pt.X;
            this.dlgTabProc.Top = pt.Y;

            DialogResult result = dlgTabProc.ShowDialog(this);
            if (result == DialogResult.Cancel)
                return;

            // The dialog's chosen process id, insert position and copy flag go to the same
            // procMoveTab that a drag uses.
            this.procMoveTab(this.dlgTabProc.getInsertFileId(), this.dlgTabProc.getInsertPos(), this.dlgTabProc.getCheckCopy());
        }

        public void menuSelectAllTab_Click(object sender, EventArgs e)
        {
            if (!CanDoOperation(sender, false))
                return;

            // Selects every page by marking unselected pages SelectedButNoShow, which
            // menuCreateTab_Click also counts as selected.
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                if (tabControl.TabPages[i].Selected)
                    continue;
                else
                    tabControl.TabPages[i].SelectedButNoShow = true;
            }
        }

        /// <summary>
        /// Reports whether any drawing object on the current document is linked to the table.
        /// Without a table sheet the answer is always false.
        /// </summary>
        public bool HasTableLink()
        {
            bool bIsLink = false;

            if (Document.m_itiTable.m_sheet == null)
                return false;
            else
            {
                // A link is a rect or check box whose TableFieldIndex is above zero, or an image,
                // QR code or bar code whose IsLink is set. Groups are searched one level deep.
                foreach (ItiDrawObject objTemp in Document.m_listObjects)
                {
                    if (objTemp is ItiRect && ((ItiRect)objTemp).TableFieldIndex > 0)
                    {
                        bIsLink = true;
                        break;
                    }
                    else if (objTemp is ItiCheck && ((ItiCheck)objTemp).TableFieldIndex > 0)
                    {
                        bIsLink = true;
                        break;
                    }
                    else if (objTemp is ItiImage && ((ItiImage)objTemp).IsLink)
                    {
                        bIsLink = true;
                        break;
                    }
                    else if (objTemp is ItiQRCode && ((ItiQRCode)objTemp).IsLink)
                    {
                        bIsLink = true;
                        break;
                    }
                    else if (objTemp is ItiBarCode && ((ItiBarCode)objTemp).IsLink)
                    {
                        bIsLink = true;
                        break;
                    }
                    else if (objTemp is ItiGroup)
                    {
                        foreach (ItiDrawObject objGroupTemp in ((ItiGroup)objTemp).m_listGroupObject)
                        {
                            if (objGroupTemp is ItiRect && ((ItiRect)objGroupTemp).TableFieldIndex > 0)
                            {
                                bIsLink = true;
                                // This break leaves only the group loop, but bIsLink stays true,
                                // so the result is still true.
                                break;
                            }
                            else if (objGroupTemp is ItiCheck && ((ItiCheck)objGroupTemp).TableFieldIndex > 0)
                            {
                                bIsLink = true;
                                break;
                            }
                            else if (objGroupTemp is ItiImage && ((ItiImage)objGroupTemp).IsLink)
                            {
                                bIsLink = true;
                                break;
                            }
                            else if (objGroupTemp is ItiQRCode && ((ItiQRCode)objGroupTemp).IsLink)
                            {
                                bIsLink = true;
                                break;
                            }
                            else if (objGroupTemp is ItiBarCode && ((ItiBarCode)objGroupTemp).IsLink)
                            {
                                bIsLink = true;
                                break;
                            }
                        }
                    }
                }
                return bIsLink;
            }
        }

        /// <summary>
        /// Keeps the page navigator in step with the document's page count and the view's page
        /// index.
        /// </summary>
        public void UpdatePageNav()
        {
            // The total label is compared as text, and both the maximum and the label are
            // rewritten only when the count changes.
            if (m_ctrlPageNav.m_lblTotalCount.Text != Convert.ToString(Document.m_nContinue_PageCount))
            {
                m_ctrlPageNav.Maximum = Document.m_nContinue_PageCount;
                m_ctrlPageNav.m_lblTotalCount.Text = Convert.ToString(Document.m_nContinue_PageCount);
            }
            // The navigator is 1-based, so a view page index of 0 shows as 1.
            if (m_ctrlPageNav.Value != View.m_nContinue_PageIndex + 1)
                m_ctrlPageNav.Value = View.m_nContinue_PageIndex + 1;
            // The navigator is hidden while the left print tab is selected.
            if (tabLeftPrint.Selected)
                if (m_ctrlPageNav.Visible)
                    m_ctrlPageNav.Hide();
        }

        public void EnablePageNavControl(bool bEnable)
        {
            m_ctrlPageNav.Enabled = bEnable;
        }

        /// <summary>
        /// Lets the user pick an image or PDF through an external preview dialog and loads it as
        /// the OCR template background. It returns false only when the dialog is cancelled.
        /// </summary>
        private bool OpenOcrImgFromFile(object sender, System.EventArgs e)
        {
            string strFilePath = ""; //select file

            try
            {
                // The decoder filter is trimmed and relabelled. GIF is removed, TIF with TIFF and
                // JPG with JPEG become one entry each, half-width katakana becomes full-width, and
                // the all-files entry is dropped. The all-images label is replaced before the
                // katakana change because it is matched in its half-width form.
                string filter = ImageCodec.DecodeFilterString;
                filter = filter.Replace("*.gif;", "");
                filter = filter.Replace("GIF Files(*.gif)|*.gif|", "");
                filter = filter.Replace("すべての画像ﾌｧｲﾙ(*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf;)", "対応する画像ファイル");
                filter = filter.Replace("TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|", "TIFF Files (*.tif,*.tiff)|*.tif;*.tiff|");
                filter = filter.Replace("JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|", "JPEG Files (*.jpg,*.jpeg)|*.jpg;*.jpeg|");
                filter = filter.Replace("ﾌｧｲﾙ", "ファイル");
                filter = filter.Replace("|すべてのファイル (*.*)|*.*", "");
                filter += "||";

                // The request goes to output.XML in the work path. Its root element SampleTest
                // holds the filter, the previous image folder and the PDF DPI.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = Encoding.UTF8;
                settings.Indent = true;
                settings.IndentChars = "   ";

                XmlWriter writer = XmlWriter.Create(ItiApp.WorkPath + "output.XML", settings);
                writer.WriteStartElement("SampleTest");

                writer.WriteStartElement("Filter");
                writer.WriteValue(filter);
                writer.WriteEndElement();

                writer.WriteStartElement("DefaultPath");
                writer.WriteValue(ItiRegistry.AutoValue.PreviousImagePath);
                writer.WriteEndElement();

                writer.WriteStartElement("DPI");
                writer.WriteValue(ItiRegistry.AutoValue.PDFFileDPI);
                writer.WriteEndElement();

                writer.WriteEndElement();
                writer.Close();

                // bPopupOpen stays true only while the external dialog is open, and it is reset
                // whether the dialog is cancelled or confirmed.
                ItiApp.MainFrame.bPopupOpen = true;

                //文件选择对话框
                if (GetFileOpenNameWithPreview(ItiApp.WorkPath + "output.XML", ItiApp.WorkPath + "input.XML") == 0)
                {
                    ItiApp.MainFrame.bPopupOpen = false;
                    return false;
                }

                ItiApp.MainFrame.bPopupOpen = false;

                //当前选取的文件
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                readerSettings.IgnoreWhitespace = true;

                // The reply in input.XML is read in a fixed element order: FilePath, Dpi (stored
                // back to the registry), ImageCount, then that many ImagePath entries. A different
                // order throws and ends in the general catch.
                XmlReader reader = XmlReader.Create(ItiApp.WorkPath + "input.XML", readerSettings);
                reader.ReadStartElement("SampleTest");

                reader.ReadStartElement("FilePath");
                strFilePath = reader.ReadContentAsString();
                reader.ReadEndElement();

                reader.ReadStartElement("Dpi");
                ItiRegistry.AutoValue.PDFFileDPI = reader.ReadContentAsInt();
                reader.ReadEndElement();

                reader.ReadStartElement("ImageCount");
                int nIsImageCount = reader.ReadContentAsInt();
                reader.ReadEndElement();

                List<string> filePath = new List<string>();
                string newName;
                for (int i = 0; i < nIsImageCount; i++)
                {
                    reader.ReadStartElement("ImagePath");
                    string isFilePath = reader.ReadContentAsString();
                    filePath.Add(isFilePath);
                    reader.ReadEndElement();
                }
                reader.ReadEndElement();
                reader.Close();

                // Both exchange files are deleted once the reply has been read.
                File.Delete(ItiApp.WorkPath + "input.XML");
                File.Delete(ItiApp.WorkPath + "output.XML");

                // When the first image path is not the chosen file, it is copied to RandomBmp.bmp
                // in its own folder. Unless template data is shown, the source file is also
                // deleted and dropped from the list. Example: a first image in C:\t\ loads from
                // C:\t\RandomBmp.bmp.
                if (filePath[0] != strFilePath)
                {
                    newName = filePath[0].Substring(0, filePath[0].LastIndexOf("\\") + 1);
                    newName += "RandomBmp.bmp";
                    if (File.Exists(newName))
                        File.Delete(newName);
                    File.Copy(filePath[0], newName, true);
                    if (!ItiApp.OcrTemplateDataShow)
                    {
                        File.Delete(filePath[0]);
                        filePath.RemoveAt(0);
                    }
                }
                else
                {
                    newName = filePath[0];
                    if (!ItiApp.OcrTemplateDataShow)
                    {
                        filePath.RemoveAt(0);
                    }
                }

                // -1 means there was no background image before, and in that case object regions
                // are not rescaled.
                float HDPI = -1;
                //选择新文件后，原文件的hdpi读完后保存起来
                if (Document.BackgroundImage != null)
                {
                    HDPI = Document.BackgroundImage.HorizontalResolution;
                }

                //画像読み込み
                if (ItiApp.OcrTemplateBackbmp != null)
                    ItiApp.OcrTemplateBackbmp.Dispose();
                ItiApp.OcrTemplateBackbmp = null;
                ItiApp.OcrTemplateBackbmp = ImageCodec.Decode(newName);

                // With template data shown, the decoded image is redrawn at the first template's
                // width, height and DPI, and the decoded original is disposed.
                if (ItiApp.OcrTemplateDataShow)
                {
                    Bitmap originalBackBmp = ItiApp.OcrTemplateBackbmp;
                    Bitmap changedImage = new Bitmap(Convert.ToInt32(Document.m_firstWidth), Convert.ToInt32(Document.m_firstHeight));
                    changedImage.SetResolution(Document.m_firstHDPI, Document.m_firstVDPI);
                    Graphics imgGp = Graphics.FromImage(changedImage);
                    imgGp.DrawImage(originalBackBmp, new Rectangle(0, 0, changedImage.Width, changedImage.Height));
                    imgGp.Dispose();
                    originalBackBmp.Dispose();
                    ItiApp.OcrTemplateBackbmp = changedImage;
                }

                // When a PDF was chosen, the template bitmap becomes a copy of the document
                // background at the same pixel size, with the registry PDF DPI.
                if (strFilePath.ToLower().EndsWith(".pdf"))
                {
                    float myDPI = ItiRegistry.AutoValue.PDFFileDPI;
                    Bitmap BackgroundImage = Document.BackgroundImage;
                    Bitmap changedImage = new Bitmap(Convert.ToInt32(BackgroundImage.Width), Convert.ToInt32(BackgroundImage.Height));
                    changedImage.SetResolution(myDPI, myDPI);
                    Graphics imgGp = Graphics.FromImage(changedImage);
                    imgGp.DrawImage(BackgroundImage, new Rectangle(0, 0, changedImage.Width, changedImage.Height));
                    imgGp.Dispose();
                    if (ItiApp.OcrTemplateBackbmp != null)
                        ItiApp.OcrTemplateBackbmp.Dispose();
                    ItiApp.OcrTemplateBackbmp = null;
                    ItiApp.OcrTemplateBackbmp = changedImage;
                }

                // Each object region is scaled by the background's horizontal DPI divided by HDPI.
                // Example: 300 / 150 gives 2, so a region of (10, 20, 30, 40) becomes (20, 40, 60,
                // 80).
                if (HDPI != -1)
                {
                    if (ItiApp.OcrTemplateDataShow && Document.m_listObjects.Count == 0)
                        Document.HideTextsOfOCRAndShowOCRRegionsSELVITRO();
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        obj.Region = new RectangleF(obj.Region.X * (Document.BackgroundImage.HorizontalResolution / HDPI),
                            obj.Region.Y * (Document.BackgroundImage.HorizontalResolution / HDPI),
                            obj.Region.Width * (Document.BackgroundImage.HorizontalResolution / HDPI),
                            obj.Region.Height * (Document.BackgroundImage.HorizontalResolution / HDPI));
                    }
                }

                // With neither template data nor the template view shown, each remaining page is
                // copied, deleted and decoded in turn, so only the last one stays in the template
                // bitmap. With only the template view shown, the remaining files are deleted
                // without being loaded.
                if (filePath.Count > 0)
                {
                    if (!ItiApp.OcrTemplateDataShow && !ItiApp.OcrTemplateViewShow)
                    {
                        while (filePath.Count != 0)
                        {
                            newName = filePath[0].Substring(0, filePath[0].LastIndexOf("\\") + 1);
                            newName += "RandomBmp.bmp";
                            if (File.Exists(newName))
                                File.Delete(newName);
                            File.Copy(filePath[0], newName, true);
                            File.Delete(filePath[0]);
                            filePath.RemoveAt(0);
                            if (ItiApp.OcrTemplateBackbmp != null)
                                ItiApp.OcrTemplateBackbmp.Dispose();
                            ItiApp.OcrTemplateBackbmp = null;
                            ItiApp.OcrTemplateBackbmp = ImageCodec.Decode(newName);

                            if (strFilePath.ToLower().EndsWith(".pdf"))
                            {
                                float myDPI = ItiRegistry.AutoValue.PDFFileDPI;
                                Bitmap BackgroundImage = Document.BackgroundImage;
                                Bitmap changedImage = new Bitmap(Convert.ToInt32(BackgroundImage.Width), Convert.ToInt32(BackgroundImage.Height));
                                changedImage.SetResolution(myDPI, myDPI);
                                Graphics imgGp = Graphics.FromImage(changedImage);
                                imgGp.DrawImage(BackgroundImage, new Rectangle(0, 0, changedImage.Width, changedImage.Height));
                                imgGp.Dispose();
                                if (ItiApp.OcrTemplateBackbmp != null)
                                    ItiApp.OcrTemplateBackbmp.Dispose();
                                ItiApp.OcrTemplateBackbmp = null;
                                // In this loop the PDF copy is assigned to the document
                                // background, and the template bitmap is left null.
                                Document.BackgroundImage = changedImage;
                            }
                        }
                    }
                    else if (!ItiApp.OcrTemplateDataShow)
                    {
                        for (int i = 0; i < filePath.Count; i++)
                            File.Delete(filePath[i]);
                        filePath.Clear();
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // Each catch frees a partly loaded bitmap, shows the file name after the last
                // backslash, and logs the exception. Example: C:\scan\a.pdf is shown as a.pdf, and
                // an empty path gives an empty name.
                if (ItiApp.OcrTemplateBackbmp != null)
                {
                    ItiApp.OcrTemplateBackbmp.Dispose();
                    ItiApp.OcrTemplateBackbmp = null;
                }
                MessageBox.Show("ファイルが壊れているため、" + strFilePath.Substring(strFilePath.LastIndexOf("\\") + 1, (strFilePath.Length - strFilePath.LastIndexOf("\\") - 1)) + "を読み込めません。", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            catch(OutOfMemoryException ex)
            {
                if (ItiApp.OcrTemplateBackbmp != null)
                {
                    ItiApp.OcrTemplateBackbmp.Dispose();
                    ItiApp.OcrTemplateBackbmp = null;
                }
                MessageBox.Show("メモリが不足しているため、" + strFilePath.Substring(strFilePath.LastIndexOf("\\") + 1, (strFilePath.Length - strFilePath.LastIndexOf("\\") - 1)) + "を読み込めません。", Application.ProductName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Running out of memory also forces a full collection, so the discarded bitmaps
                // are reclaimed.
                GC.Collect(2, GCCollectionMode.Forced);
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            catch(Exception ex)
            {
                if (ItiApp.OcrTemplateBackbmp != null)
                {
                    ItiApp.OcrTemplateBackbmp.Dispose();
                    ItiApp.OcrTemplateBackbmp = null;
                }
                MessageBox.Show(strFilePath.Substring(strFilePath.LastIndexOf("\\") + 1, (strFilePath.Length - strFilePath.LastIndexOf("\\") - 1))
                    + Properties.Resources.InvalidBackImageName, Application.ProductName,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            finally
            {
            
            }

            // Errors are reported in the catches above, so the method still returns true after a
            // failed load.
            return true;
        }

        #endregion
    }
}
