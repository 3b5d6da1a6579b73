/*
 * Builds the print-preview panel and prints the document's table one page at a time.
 * InitPrintPreview reads the document's print settings into the toolbar controls and binds the
 * PrintDocument to the preview control. printDocument_PrintPage then, for each page, selects that
 * page's first row, refreshes the objects and paints the view. It can also walk through a queue of
 * tabs. The resize and ink-save controls write into the document and ask for a single preview
 * rebuild. They do this by clearing m_bInitPrintPreviewCall while they set each other's values.
 * The file also holds the new-table and open-table toolbar handlers, which back up the active
 * sheet first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using QRCoder;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.TableView;
using BelneTo.Properties;

using FarPoint.Win;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
	{
        /// <summary>
        /// Runs once per printed or previewed page. Page numbers are zero-based in nNowPage and
        /// one-based in PrinterSettings. HasMorePages decides whether the PrintDocument calls this
        /// method again. When m_lstPrintPage holds tab indices, the first entry's tab is selected
        /// before the page is drawn.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                if (m_lstPrintPage.Count > 0)
                {
                    // IsTabAddNewing is raised only around the tab switch and lowered right after,
                    // so it covers just that SelectedIndex change.
                    ItiApp.IsTabAddNewing = true;
                    tabControl.SelectedIndex = m_lstPrintPage[0];
                    ItiApp.IsTabAddNewing = false;
                }
                // The document's stored coordinate becomes the print origin and is passed to
                // View.Paint for real printing only.
                PointF ptPrintOrigin = new PointF();
                ptPrintOrigin = Document.m_ptCoordinate;
                //プリンタの用紙サイズと余白のサイズを等しくしたところに印字がされている？(2007.05.15)
                e.PageSettings.Margins = new Margins(0, 0, 0, 0);
                // m_bNowAdjustOffsetPrint switches the whole page to the offset-adjustment
                // printout handled by the last branch.
                if (!Document.m_bNowAdjustOffsetPrint)
                {
                    if (Document == null) return;
                    if (Document.BackgroundImage == null) return;
                    int nRowsCountPerPage = Document.GetTotalRowsCountPerPage();
                    // Outside CurrentPage mode, a page is drawn only when its first row exists and
                    // nNowPage lies within FromPage-1..ToPage-1. For example, FromPage 1 and
                    // ToPage 3 allow pages 0 to 2.
                    if (printDocument.PrinterSettings.PrintRange != PrintRange.CurrentPage)
                    {
                        int rowStart = Document.GetRowIdxOfPage(nNowPage, nRowsCountPerPage);
                        if (rowStart >= 0 && rowStart < Document.m_itiTable.m_sheet.RowCount && nNowPage >= printDocument.PrinterSettings.FromPage - 1 && nNowPage <= printDocument.PrinterSettings.ToPage - 1)
                        {
                            // Selecting the page's first row and making it active before
                            // RefreshObjects(true) makes the refresh show that page's data.
                            // bOnlyContents is false only for this refresh.
                            SpreadMain.Sheets[0].AddSelection(rowStart, -1, 1, -1);
                            SpreadMain.Sheets[0].SetActiveCell(rowStart, 0);
                            ItiApp.MainFrame.bOnlyContents = false;
                            RefreshObjects(true);
                            ItiApp.MainFrame.bOnlyContents = true;
                            if (!Document.bIsPreview)
                            {
                                // On paper, another page follows while the next page has a first
                                // row and stays in range. With ToPage 3, page 2 ends the job
                                // because page 3 is past ToPage-1.
                                e.HasMorePages = Document.GetRowIdxOfPage(nNowPage + 1, nRowsCountPerPage) >= 0 && nNowPage + 1 >= printDocument.PrinterSettings.FromPage - 1 && nNowPage + 1 <= printDocument.PrinterSettings.ToPage - 1;
                            }
                            else
                            {
                                // In preview, nPreviewFinished counts the pages drawn in this
                                // pass, and the pass stops after mVisiblePages pages. With the
                                // four-page layout, pages 0 to 3 are drawn and then the pass ends.
                                nPreviewFinished++;
                                e.HasMorePages = nPreviewFinished < mVisiblePages && nNowPage < printDocument.PrinterSettings.ToPage - 1;
                            }
                        }
                        else
                        {
                            e.HasMorePages = false;
                        }
                    }
                    else
                    {
                        // In CurrentPage mode, only page nNowPage is prepared, and no page
                        // follows.
                        int rowStart = Document.GetRowIdxOfPage(nNowPage, nRowsCountPerPage);
                        SpreadMain.Sheets[0].AddSelection(rowStart, -1, 1, -1);
                        SpreadMain.Sheets[0].SetActiveCell(rowStart, 0);
                        ItiApp.MainFrame.bOnlyContents = false;
                        RefreshObjects(true);
                        ItiApp.MainFrame.bOnlyContents = true;
                        e.HasMorePages = false;
                    }
                    // nNowPage advances before painting, so the next call prepares the following
                    // page.
                    nNowPage++;
                    // Printing offsets the drawing by the printer's hard margins and the stored
                    // origin. The preview draws at the page corner.
                    if (!Document.bIsPreview)
                    {
                        View.Paint(sender, e.Graphics, true, true, new PointF(e.PageSettings.HardMarginX, e.PageSettings.HardMarginY), ptPrintOrigin);
                    }
                    else
                    {
                        View.Paint(sender, e.Graphics, true, true, new PointF(0, 0), new PointF(0, 0));
                    }
                    // At the end of a pass, the page counters are reset to zero so that the next
                    // pass, or the next queued tab, starts again at page 0.
                    if (!e.HasMorePages)
                    {
                        nNowPage = 0;
                        nPreviewFinished = 0;
                        // With three or more queued tabs, the first one is dropped and the same
                        // job continues, so the next call selects the new first tab. For {3,5,7},
                        // tab 3 is printed first and then tab 5.
                        if (m_lstPrintPage.Count > 2)
                        {
                            e.HasMorePages = true;
                            m_lstPrintPage.RemoveAt(0);
                            return;
                        }
                        else if (m_lstPrintPage.Count == 2)
                        {
                            // With exactly two entries, the first is dropped, the remaining tab is
                            // selected and the job ends. bIsPreview stays set on this path.
                            m_lstPrintPage.RemoveAt(0);

                            ItiApp.IsTabAddNewing = true;
                            tabControl.SelectedIndex = m_lstPrintPage[0];
                            ItiApp.IsTabAddNewing = false;
                            return;
                        }
                        else
                        {
                            // bIsPreview is cleared only when the tab queue has one or no entries.
                            Document.bIsPreview = false;
                        }
                    }
                }
                else
                {
                    // In offset-adjustment mode, only the adjustment print is drawn at the hard
                    // margins, and none of the page counters move.
                    ItiObjectView.PrintForAdjustOffset(e.Graphics, new PointF(e.PageSettings.HardMarginX, e.PageSettings.HardMarginY));
                }
            }
            catch (Exception ex)
            {
                // Any exception ends this page quietly, with only a log entry.
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }

        private void panelPreview_VisibleChanged(object sender, EventArgs e)
        {
            if (panelPreview.Visible == true)
            {}
            else
            {
                // Hiding the panel detaches the print handlers and brings back the row index that
                // InitPrintPreview saved in nCurRowIdx.
                SwitchPrintDocumentHandlers(mDocument, false);
                RestoreRowIndex(nCurRowIdx, false);
            }
        }

        /// <summary>
        /// Toggles stretch-to-paper and fills the paper combo from the printer's paper sizes the
        /// first time it is needed.
        /// </summary>
        private void lblCheckResize_Click(object sender, EventArgs e)
        {
            Document.m_bStretchToPage = !Document.m_bStretchToPage;
            cmbPrintSize.Enabled = Document.m_bStretchToPage;
            if ((cmbPrintSize.Items.Count == 0) && (Document.m_bStretchToPage == true))
            {
                foreach (PaperSize ps in printDocument.PrinterSettings.PaperSizes)
                    cmbPrintSize.Items.Add(ps.PaperName);
            }
            // m_bInitPrintPreviewCall is cleared while SelectedIndex is set, so
            // cmbPrintSize_SelectedIndexChanged only records the paper size and does not rebuild
            // the preview. The saved value is restored afterwards and a single rebuild follows.
            bool bTmpInitCall = m_bInitPrintPreviewCall;
            m_bInitPrintPreviewCall = false;
            if ((Document.m_bStretchToPage == true) && cmbPrintSize.Text == "")
            {
                int nIdx = 0;
                // Looks for the print paper by name, or for the document's own paper when the
                // print paper's name is empty. nIdx is used as the combo index, which relies on
                // the combo items being in the same order as PaperSizes.
                foreach (PaperSize ps in printDocument.PrinterSettings.PaperSizes)
                {
                    if (Document.m_printPaperSize.PaperName == "")
                    {
                        if (Document.m_PaperSize.PaperName == ps.PaperName)
                        {
                            cmbPrintSize.SelectedIndex = nIdx;
                            break;
                        }
                    }
                    else
                    {
                        if (Document.m_printPaperSize.PaperName == ps.PaperName)
                        {
                            cmbPrintSize.SelectedIndex = nIdx;
                            break;
                        }
                    }
                    nIdx++;
                    // Stops once the count passes the number of combo items, so SelectedIndex is
                    // never set beyond the list.
                    if (nIdx >= cmbPrintSize.Items.Count)
                    {
                        break;
                    }
                }
            }
            if(Document.m_bStretchToPage == true) ItiApp.SetOpLogs(ItiEnumOpLog.TB_PaperResize); // Iti自動拡大
            // The preview is rebuilt only if the flag was already set before this click.
            m_bInitPrintPreviewCall = bTmpInitCall;
            if (m_bInitPrintPreviewCall)
                InitPrintPreview();
        }

        /// <summary>
        /// Maps the chosen name back to the printer's PaperSize. The first name that matches wins.
        /// </summary>
        private void cmbPrintSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            foreach (PaperSize ps in printDocument.PrinterSettings.PaperSizes)
            {
                if (cmbPrintSize.Text == ps.PaperName)
                {
                    // RawKind 256 marks a custom size. In that case the document's own custom
                    // PaperSize is stored instead of the printer's entry.
                    if(ps.RawKind == 256) // Custom
                        Document.m_printPaperSize = Document.m_CustomPaperSize;
                    else
                        Document.m_printPaperSize = ps;
                    break;
                }
            }
            if (m_bInitPrintPreviewCall)
                InitPrintPreview();
        }

        /// <summary>
        /// Toggles ink saving and enables the slider and spinner to match. Unlike the other
        /// handlers, it always rebuilds the preview.
        /// </summary>
        private void lblCheckInkSave_Click(object sender, EventArgs e)
        {
            Document.m_bCheckInkSave = !Document.m_bCheckInkSave;
            // processHandle is off while Checked is set from the document and back on afterwards,
            // the same pattern InitPrintPreview uses.
            lblCheckInkSave.processHandle = false;
            lblCheckInkSave.Checked = Document.m_bCheckInkSave;
            trackInkSave.Enabled = Document.m_bCheckInkSave;
            spinInkSave.Enabled = Document.m_bCheckInkSave;
            if (Document.m_bCheckInkSave == true) ItiApp.SetOpLogs(ItiEnumOpLog.TB_SaveInk); // インクの無駄をなくす
            lblCheckInkSave.processHandle = true;
            InitPrintPreview();
        }

        /// <summary>
        /// Spinner changes are ignored while the slider is being dragged. trackInkSave_MouseUp
        /// commits the value when the drag ends.
        /// </summary>
        private void spinInkSave_ValueChanged(object sender, EventArgs e)
        {
            // Returning when the value is already stored stops the spinner and slider handlers
            // from echoing each other forever.
            if (m_btrackMouseDown == true) return;
            if (Document.m_nInkSaveValue == (int)spinInkSave.Value) return;
            Document.m_nInkSaveValue = (int)spinInkSave.Value;
            // The slider is moved with the flag cleared, so trackInkSave_ValueChanged updates the
            // value without a second rebuild.
            bool bTmpInitCall = m_bInitPrintPreviewCall;
            m_bInitPrintPreviewCall = false;
            trackInkSave.Value = (int)spinInkSave.Value;
            m_bInitPrintPreviewCall = bTmpInitCall;
            if (m_bInitPrintPreviewCall)
                InitPrintPreview();
        }

        /// <summary>
        /// A click on the spinner's panel either re-shows the stored value in the text box or
        /// commits a changed value, as spinInkSave_ValueChanged does.
        /// </summary>
        private void panelSpinInkSave_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_btrackMouseDown == true) return;
            if (spinInkSave.Enabled == false) return;
            if (Document.m_nInkSaveValue == (int)spinInkSave.Value)
            {
                spinInkSave.Text = Document.m_nInkSaveValue.ToString();
            }
            else
            {
                Document.m_nInkSaveValue = (int)spinInkSave.Value;
                bool bTmpInitCall = m_bInitPrintPreviewCall;
                m_bInitPrintPreviewCall = false;
                trackInkSave.Value = (int)spinInkSave.Value;
                m_bInitPrintPreviewCall = bTmpInitCall;
                if (m_bInitPrintPreviewCall)
                    InitPrintPreview();
            }
        }

        /// <summary>
        /// A left-button press marks a drag. While it lasts, the ValueChanged handlers return early
        /// and no preview is rebuilt.
        /// </summary>
        private void trackInkSave_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) m_btrackMouseDown = true;
        }

        private void trackInkSave_MouseMove(object sender, MouseEventArgs e)
        {
            // During a drag, only the spinner is kept in step with the slider. Its handler returns
            // at once because of m_btrackMouseDown.
            if (m_btrackMouseDown == true)
            {
                if (Document.m_nInkSaveValue != trackInkSave.Value)
                {
                    spinInkSave.Value = (decimal)trackInkSave.Value;
                }
            }
        }

        /// <summary>
        /// Ends the drag and commits the final slider value with one preview rebuild. If the value
        /// did not change, nothing is rebuilt.
        /// </summary>
        private void trackInkSave_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_btrackMouseDown = false;
                if (Document.m_nInkSaveValue != trackInkSave.Value)
                {
                    Document.m_nInkSaveValue = trackInkSave.Value;
                    // The spinner is updated with the flag cleared, so its ValueChanged does not
                    // start a second rebuild.
                    bool bTmpInitCall = m_bInitPrintPreviewCall;
                    m_bInitPrintPreviewCall = false;
                    spinInkSave.Value = (decimal)trackInkSave.Value;
                    m_bInitPrintPreviewCall = bTmpInitCall;
                    if (m_bInitPrintPreviewCall)
                        InitPrintPreview();
                }
            }
        }

        /// <summary>
        /// Handles slider changes made outside a mouse drag. It stores the value, mirrors it into
        /// the spinner and rebuilds once.
        /// </summary>
        private void trackInkSave_ValueChanged(object sender, EventArgs e)
        {
            if (m_btrackMouseDown == true) return;
            Document.m_nInkSaveValue = trackInkSave.Value;
            bool bTmpInitCall = m_bInitPrintPreviewCall;
            m_bInitPrintPreviewCall = false;
            spinInkSave.Value = (decimal)trackInkSave.Value;
            m_bInitPrintPreviewCall = bTmpInitCall;
            if (m_bInitPrintPreviewCall)
                InitPrintPreview();
        }

        /// <summary>
        /// 印刷プレビューの初期化
        /// </summary>
        /// <param name="bComboInit"></param>
        /// <returns></returns>
        public bool InitPrintPreview(bool bComboInit = false)
        {
            // Hides the text editor, then returns false when an operation is not allowed, a
            // formula edit is pending or no printer is installed. Otherwise it returns true, even
            // when the body throws.
            TextEditor.Visible = false;
            TextEditor.Enabled = false;
            if (!CanDoOperation(this))
                return false;
            // 平成24年7月11日 BelneTo印刷プレビューをクリックして編集→データベース削除タグ(tag008)を再実行した場合、印刷プレビュー画面に入っているので、イタチャンプロを終了し、 BelneToを強制終了
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);   // ただいま数式入力中です。確定または文字編集モードを解除してください。
                return false;
            }
            if (PrinterSettings.InstalledPrinters.Count < 1)
            {
                MessageBox.Show(BelneTo.Properties.Resources.NoPrinter, Application.ProductName);   // プリンターが設定されていません。
                return false;
            }
            try
            {
                printDocument.DocumentName = _iti6document.m_strFileName;
                printPreviewControl1.UseAntiAlias = true;
                bool bFound = false;
                // Handlers are detached from the previous mDocument before the field is reassigned
                // and attached again. This keeps repeated calls from stacking duplicate
                // subscriptions.
                SwitchPrintDocumentHandlers(mDocument, false);
                mDocument = printDocument;
                SwitchPrintDocumentHandlers(mDocument, true);
                printPreviewControl1.Document = mDocument;
                int iVerticalPages = 0;
                int iHorizontalPages = 0;
                // Preview mode starts at page 0. GetPrintInfo fills the vertical and horizontal
                // page counts through its ref arguments.
                Document.bIsPreview = true;
                nCurPageInPreview = 0;
                nNowPage = 0;
                Document.GetPrintInfo(ref printDocument, ref iVerticalPages, ref iHorizontalPages);
                // The paper combo is refilled only on request, and only when stretch-to-paper and
                // background-image printing are both on.
                if (bComboInit)
                {
                    if ((Document.m_bStretchToPage == true) && (Document.m_bPrintBackImage == true))
                    {
                        cmbPrintSize.Items.Clear();
                        foreach (PaperSize ps in printDocument.PrinterSettings.PaperSizes)
                            cmbPrintSize.Items.Add(ps.PaperName);
                    }
                }
                lblPaperSize.Text = Document.m_PaperSize.PaperName;
                // The flag is cleared while the controls are loaded from the document. Setting the
                // slider, spinner and combo values then fires their handlers without calling this
                // method again.
                m_bInitPrintPreviewCall = false;
                lblCheckResize.processHandle = false;
                lblCheckResize.Enabled = Document.m_bPrintBackImage;
                lblCheckResize.Checked = Document.m_bStretchToPage;
                lblCheckResize.processHandle = true;
                cmbPrintSize.Enabled = ((Document.m_bStretchToPage == true) && (Document.m_bPrintBackImage == true));
                lblCheckInkSave.processHandle = false;
                lblCheckInkSave.Checked = Document.m_bCheckInkSave;
                trackInkSave.Enabled = Document.m_bCheckInkSave;
                spinInkSave.Enabled = Document.m_bCheckInkSave;
                trackInkSave.Value = Document.m_nInkSaveValue;
                spinInkSave.Value = (decimal)Document.m_nInkSaveValue;
                lblCheckInkSave.processHandle = true;
                // Chooses the print paper's entry, or else the document's own paper. If neither
                // name is listed, the index is -1 and the selection is cleared.
                if ((lblCheckResize.Enabled == true) && (Document.m_bStretchToPage == true))
                {
                    int nSelectIdx = -1;
                    int nOrignalIdx = -1;
                    string PaperName;
                    for (int iItem = 0; iItem < cmbPrintSize.Items.Count; iItem++)
                    {
                        PaperName = cmbPrintSize.Items[iItem].ToString();
                        if (PaperName == Document.m_printPaperSize.PaperName) nSelectIdx = iItem;
                        if (PaperName == Document.m_PaperSize.PaperName) nOrignalIdx = iItem;
                    }
                    if (nSelectIdx >= 0) cmbPrintSize.SelectedIndex = nSelectIdx;
                    else cmbPrintSize.SelectedIndex = nOrignalIdx;
                }
                // From here on, control changes made by the user rebuild the preview again.
                m_bInitPrintPreviewCall = true;
                if (iHorizontalPages > 0)
                    tsTxtCurrentPage.Text = "1";
                else
                    tsTxtCurrentPage.Text = "0";
                // Only the horizontal page count becomes the total. When it is 0, the current-page
                // box shows "0".
                mTotalPages = iHorizontalPages;
                tsLblTotalPages.Text = " / " + mTotalPages.ToString();

                foreach (string sPrinterName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    if (sPrinterName == printDocument.PrinterSettings.PrinterName)
                    {
                        bFound = true;
                        break;
                    }
                }
                // If the saved printer name is not among the installed printers, the default
                // printer is used. A new PrinterSettings starts with that default.
                if (!bFound)
                {
                    // .NET Framework での PrinterName のパフォーマンスの問題と回避方法
                    // 既定のプリンタを取得する場合
                    PrinterSettings defaultPS = new PrinterSettings();
                    printDocument.PrinterSettings.PrinterName = defaultPS.PrinterName;
                }
                // Saves the active row so that panelPreview_VisibleChanged can restore it when the
                // preview is hidden.
                if (Document.m_itiTable != null)
                {
                    if (Document.m_itiTable.m_sheet != null)
                    {
                        nCurRowIdx = nActiveRowIdx;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception message is logged, and the method still returns true.
                ItiApp.WriteBJYLogFile(e.Message);
            }
            return true;
        }

        private void printPreviewControl1_StartPageChanged(object sender, EventArgs e)
        {}

        /// <summary>
        /// curPage is zero-based. The box shows it one-based, so page 0 is shown as "1".
        /// </summary>
        private void changeCurrentPage(int curPage)
        {
            nCurPageInPreview = curPage;
            tsTxtCurrentPage.Text = (nCurPageInPreview + 1).ToString();
            //set print page
            ReprintPreview();
        }

        /// <summary>
        /// Sets preview mode and the start page, so the next PrintPage pass begins at the page on
        /// screen.
        /// </summary>
        private void ReprintPreview()
        {
            printPreviewControl1.InvalidatePreview();
            Document.bIsPreview = true;
            nNowPage = nCurPageInPreview;
        }

        /// <summary>
        /// mTotalPages is saved before printing and written back with its label afterwards. Any
        /// exception from Print is dropped.
        /// </summary>
        private void tsBtnPrint_Click(object sender, EventArgs e)
        {
            mTotalPagesTmp = mTotalPages;
            mPrintDialog.Document = mDocument;
            // When the setting is on, the job is printed only if the print dialog is confirmed.
            if (mShowPrinterSettingsBeforePrint == true)
            {
                if (mPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        mDocument.Print();
                    }
                    catch
                    {}
                }
            }
            else
            {
                try
                {
                    mDocument.Print();
                }
                catch
                {}
            }
            mTotalPages = mTotalPagesTmp;
            tsLblTotalPages.Text = " / " + mTotalPages.ToString();
        }

        private void tsBtnPrinterSettings_Click(object sender, EventArgs e)
        {
            mPrintDialog.Document = mDocument;
            mPrintDialog.ShowDialog();
        }

        private void tsBtnPageSettings_Click(object sender, EventArgs e)
        {
            mPageSetupDialog.Document = mDocument;
            // The preview is redrawn only after the page setup dialog is confirmed.
            if (mPageSetupDialog.ShowDialog() == DialogResult.OK)
            {
                printPreviewControl1.InvalidatePreview();
            }
        }

        /// <summary>
        /// The menu item's Tag holds the number of pages per screen as text. It sets mVisiblePages,
        /// which is also the step for Navigate_Click and the page limit for one preview pass.
        /// </summary>
        private void NumOfPages_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem itemSelected = (ToolStripMenuItem)sender;
            tsDDownPages.Image = itemSelected.Image;
            mVisiblePages = int.Parse((string)itemSelected.Tag);
            // The count is mapped to a grid of rows by columns: 1 is 1×1, 2 is 1×2, 4 is 2×2, 6 is
            // 2×3 and 8 is 2×4. Any other value keeps the current grid.
            switch (mVisiblePages)
            {
                case 1:
                    printPreviewControl1.Rows = 1;
                    printPreviewControl1.Columns = 1;
                    break;
                case 2:
                    printPreviewControl1.Rows = 1;
                    printPreviewControl1.Columns = 2;
                    break;
                case 4:
                    printPreviewControl1.Rows = 2;
                    printPreviewControl1.Columns = 2;
                    break;
                case 6:
                    printPreviewControl1.Rows = 2;
                    printPreviewControl1.Columns = 3;
                    break;
                case 8:
                    printPreviewControl1.Rows = 2;
                    printPreviewControl1.Columns = 4;
                    break;
            }
            // After a layout change, zoom goes back to automatic and the preview is redrawn.
            tsBtnZoom_Click(null, null);
            ReprintPreview();
        }

        /// <summary>
        /// Index 0 is the automatic entry. Calling the Leave handler applies it at once.
        /// </summary>
        private void tsBtnZoom_Click(object sender, EventArgs e)
        {
            tsComboZoom.SelectedIndex = 0;
            tsComboZoom_Leave(null, null);
        }

        private void tsComboZoom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tsComboZoom_Leave(null, null);
            }
        }

        /// <summary>
        /// Index 0 turns on AutoZoom. Otherwise the text, minus any "%", is read as a percentage,
        /// so "150%" becomes a zoom of 1.5.
        /// </summary>
        private void tsComboZoom_Leave(object sender, EventArgs e)
        {
            if (tsComboZoom.SelectedIndex == 0)
            {
                printPreviewControl1.AutoZoom = true;
                tsComboZoom.Text = "自動";
            }
            else
            {
                string zoomText = tsComboZoom.Text.Replace("%", "");
                double zoomPercent;
                // Text that cannot be parsed is left as typed, and the zoom does not change.
                if (double.TryParse(zoomText, out zoomPercent))
                {
                    try
                    {
                        printPreviewControl1.Zoom = zoomPercent / 100;
                    }
                    catch { }
                    // The box is rewritten from the zoom the control actually holds. This also
                    // covers a value the control refused.
                    zoomPercent = printPreviewControl1.Zoom * 100;
                    tsComboZoom.Text = zoomPercent.ToString() + "%";
                }
            }
        }

        /// <summary>
        /// Closing the preview means selecting the edit tab.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            tabLeftEdit.Selected = true;
        }

        /// <summary>
        /// Enter accepts a page from 1 to mTotalPages and goes to it. Any other entry brings back
        /// the current page number.
        /// </summary>
        private void tsTxtCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                int iCurrentPage;
                if (!int.TryParse(tsTxtCurrentPage.Text, out iCurrentPage))
                {
                    tsTxtCurrentPage.Text = (nCurPageInPreview + 1).ToString();
                }
                else if (iCurrentPage < 1 || iCurrentPage > mTotalPages)
                {
                    tsTxtCurrentPage.Text = (nCurPageInPreview + 1).ToString();
                }
                else
                    changeCurrentPage(iCurrentPage - 1);
            }
        }

        /// <summary>
        /// On leaving the box, text that cannot be parsed redraws the current page, and
        /// out-of-range numbers only restore the text.
        /// </summary>
        private void tsTxtCurrentPage_Leave(object sender, EventArgs e)
        {
            int iCurrentPage;
            if (!int.TryParse(tsTxtCurrentPage.Text, out iCurrentPage))
            {
                changeCurrentPage(nCurPageInPreview);
            }
            else if (iCurrentPage < 1 || iCurrentPage > mTotalPages)
            {
                tsTxtCurrentPage.Text = (nCurPageInPreview + 1).ToString();
            }
            else changeCurrentPage(iCurrentPage - 1);
        }

        /// <summary>
        /// Moves by one screen of mVisiblePages pages. If the target does not change, nothing is
        /// redrawn.
        /// </summary>
        private void Navigate_Click(object sender, EventArgs e)
        {
            ToolStripButton itemSelected = (ToolStripButton)sender;
            int iPageTo = nCurPageInPreview;
            try
            {
                if (itemSelected.Name == "tsBtnNext")
                {
                    iPageTo = iPageTo + mVisiblePages;
                }
                else
                {
                    iPageTo = iPageTo - mVisiblePages;
                }
                // Paging back below 0 stops at page 0.
                if (iPageTo < 0) iPageTo = 0;
                // Past the end, the step is undone. For example, with 10 pages, 4 per screen and
                // page 8 shown, 12 falls back to 8, which equals the current page, so nothing
                // happens.
                if (iPageTo > mTotalPages - 1)
                {
                    iPageTo = (iPageTo < (mTotalPages + mVisiblePages)) ? iPageTo - mVisiblePages : mTotalPages - mVisiblePages;
                    iPageTo = iPageTo < 0 ? 0 : iPageTo;
                }
                // Returning here skips a redraw when the page stays the same.
                if (iPageTo == nCurPageInPreview) return;
                changeCurrentPage(iPageTo);
            }
            catch
            { }
        }

        #region print handlers

        /// <summary>
        /// These three handlers have empty bodies. SwitchPrintDocumentHandlers attaches them to
        /// mDocument and detaches them again.
        /// </summary>
        private void mDocument_BeginPrint(object sender, PrintEventArgs e)
        {
        }

        private void mDocument_EndPrint(object sender, PrintEventArgs e)
        {
        }

        private void mDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Attaches or detaches the three handlers on the mDocument field. The argument is checked
        /// only for null.
        /// </summary>
        private void SwitchPrintDocumentHandlers(PrintDocument Document, bool Attach)
        {
            if (Document == null) return;
            if (Attach)
            {
                mDocument.BeginPrint += new PrintEventHandler(mDocument_BeginPrint);
                mDocument.PrintPage += new PrintPageEventHandler(mDocument_PrintPage);
                mDocument.EndPrint += new PrintEventHandler(mDocument_EndPrint);
            }
            else
            {
                // Removing with new delegate instances works because delegates with the same
                // target and method compare equal.
                mDocument.BeginPrint -= new PrintEventHandler(mDocument_BeginPrint);
                mDocument.PrintPage -= new PrintPageEventHandler(mDocument_PrintPage);
                mDocument.EndPrint -= new PrintEventHandler(mDocument_EndPrint);
            }
        }

        public bool NotRefreshProperty { get; set; }

        /// <summary>
        /// Creates a new table from the row and column counts in the dialog. If creation fails, the
        /// previous sheet is restored.
        /// </summary>
        private void toolStripTableNew_Click1(object sender, EventArgs e)
        {
            ItiNewTableDlg dlg = new ItiNewTableDlg();
            if (dlg.ShowDialog(ItiApp.MainFrame) != DialogResult.OK) return;

            // tag021表の作成→前回のテーブルがタグの作成では使用して場合、その前回のテーブルのデータの情報を取って、余分な作業が発生→修正した
            LoadTabObjects();

            // (ItiNewTableDlgで確認済みだが)Panelと連結している(かも知れない)数式エディタの内容は消失する。
            // とりあえずクリアしておけば不都合はない？
            FormulaEditor.Enabled = false;
            FormulaEditor.Text = "";

            // The dialog's counts are converted to integers. A row count that the check marks as
            // OverflowAndClose stops the command.
            int newTableCol = System.Convert.ToInt32(dlg.numericUpDownNColumns.Value);
            int newTableRow = System.Convert.ToInt32(dlg.numericUpDownNRows.Value);
            if (ItiApp.CheckAndAlertTableRowCount(newTableRow) == RowCountCheckResult.OverflowAndClose) return;
            // Rows are capped at 9999, so a request for 12000 rows that passes the check builds
            // 9999.
            newTableRow = Math.Min(newTableRow, 9999);

            // A clone of the active sheet is kept in SpreadForPrint as a backup while NewTable
            // runs.
            if (SpreadMain.Sheets.Count > 0) SpreadForPrint.Sheets.Add(SpreadMain.ActiveSheet.Clone());
            // If NewTable fails, the main sheet's rows are removed, the control is reset and set
            // up again, and the backup clone is put back.
            if (!Document.m_itiTable.NewTable(newTableCol, newTableRow))
            {
                try
                {
                    if (SpreadMain.Sheets.Count > 0) SpreadMain.Sheets[0].RemoveRows(0, SpreadMain.Sheets[0].Rows.Count);
                }
                catch (Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.ToString());
                }

                SpreadMain.ResetControl();
                SpreadMain.FocusRenderer = new EnhancedFocusIndicatorRenderer(2);
                if (SpreadForPrint.Sheets.Count > 0)
                {
                    SpreadMain.Sheets.Add(SpreadForPrint.ActiveSheet.Clone());
                    SpreadMain.TabStripPolicy = TabStripPolicy.Never;
                    SpreadMain.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
                    SpreadMain.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
                    SpreadMain.Visible = true;
                }
                try
                {
                    if (SpreadForPrint.Sheets.Count > 0) SpreadForPrint.Sheets[0].RemoveRows(0, SpreadForPrint.Sheets[0].Rows.Count);
                }
                catch (Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.ToString());
                }
                // The backup sheet is dropped on the failure path before returning.
                SpreadForPrint.Sheets.Clear();
                System.GC.Collect();
                return;
            }
            try
            {
                if (SpreadForPrint.Sheets.Count > 0) SpreadForPrint.Sheets[0].RemoveRows(0, SpreadForPrint.Sheets[0].Rows.Count);
            }
            catch (Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
            // On success, the backup is discarded, zoom index 3 is chosen and the objects are
            // refreshed.
            ToolTableZoom.SelectedIndex = 3;
            SpreadForPrint.Sheets.Clear();
            System.GC.Collect();
            RefreshObjects();
            // A new table is not linked to any data file, so the link path is cleared and the link
            // sheet is set to -1.
            Document.m_itiTable.m_bTableDataLinked = false;
            Document.m_itiTable.m_szTableDataLinkPath = "";
            Document.m_itiTable.m_nTableDataLinkSheet = -1;
            ShowStartUpDlg(false);

            // テーブル新規作成で初期状態になったとき、テーブルを作成したとき、
            // これまで readytosavehint が発動しなかったので、ここにも追加
            if (Document.BackgroundImage != null) ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ShowTablePane();
            ItiApp.MainFrame.ResizeBackScreen(ItiApp.MainFrame, new EventArgs());

            ToolTableZoom.Select(0, 0);
        }




        /// <summary>
        /// Loads table data from a file. If loading fails, the previous data-link state is
        /// restored.
        /// </summary>
        private void toolStripTableOpen_Click1(object sender, EventArgs e)
        {
            if (!CanDoOperation(sender)) return;

            ItiApp.IsTableRefresh = false;
            OpenFileDialog odlg = new OpenFileDialog();
            // tag026　ローカルサーバー選択済の状態でテーブル読込データファイル参照実行すると、ローカルサーバーの設定内容が消去される ////
            string strLastTablePath =  ItiRegistry.AutoValue.PreviousTablePath;
            // The dialog starts in the folder of the last table path, cut after its last
            // backslash, so "C:\data\t.csv" gives "C:\data\". A path without a backslash gives an
            // empty folder.
            odlg.InitialDirectory = strLastTablePath.Substring(0,strLastTablePath.LastIndexOf("\\")+1);
            //tag026　ローカルサーバー選択済の状態でテーブル読込データファイル参照実行すると、ローカルサーバーの設定内容が消去されるタグ //////
            odlg.Title = "表データの読み込み";
            odlg.Filter = Properties.Resources.FilterTableFile;
            odlg.FilterIndex = 5;
            if (odlg.ShowDialog(ItiApp.MainFrame) != DialogResult.OK) return;

            // tag021表の作成→前回のテーブルがタグの作成で使用している場合、その前回のテーブルのデータの情報を取って、余分な作業が発生→修正した
            LoadTabObjects();

            // The link state is saved and then cleared, so that OpenTable runs without a previous
            // link.
            bool bPrevLinked = Document.m_itiTable.m_bTableDataLinked;
            string szPrevPath = Document.m_itiTable.m_szTableDataLinkPath;
            int nPrevSheet = Document.m_itiTable.m_nTableDataLinkSheet;

            Document.m_itiTable.m_bTableDataLinked = false;
            Document.m_itiTable.m_szTableDataLinkPath = "";
            Document.m_itiTable.m_nTableDataLinkSheet = -1;

            FormulaEditor.Enabled = false;
            FormulaEditor.Text = "";

            SpreadForPrint.Sheets.Clear();
            // The active sheet is cloned into SpreadForPrint before OpenTable, in the same way as
            // the new-table command.
            if (SpreadMain.Sheets.Count > 0) SpreadForPrint.Sheets.Add(SpreadMain.ActiveSheet.Clone());
            string szCurPath = odlg.FileName;
            // On failure, the backup is cleared and the saved link fields are put back. On
            // success, the objects are refreshed without their full reload.
            if (!Document.m_itiTable.OpenTable(szCurPath))
            {
                SpreadForPrint.Sheets.Clear();
                Document.m_itiTable.m_bTableDataLinked = bPrevLinked;
                Document.m_itiTable.m_szTableDataLinkPath = szPrevPath;
                Document.m_itiTable.m_nTableDataLinkSheet = nPrevSheet;

            }
            else
            {
                RefreshObjects(false);
            }
            // The rest runs only when there is an active sheet to read the zoom from.
            if (SpreadMain.ActiveSheet == null) return;
            // ZoomFactor is shown as a whole percentage, so 0.75 becomes "75%", and the same value
            // moves the zoom slider.
            ToolTableZoom.Text = System.Convert.ToString(System.Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100.0f)) + "%";
            ToolTableTrackerBar.Value = System.Convert.ToInt32(SpreadMain.ActiveSheet.ZoomFactor * 100.0f);
            SpreadForPrint.TabStop = false;
            SpreadMain.TabStop = false;
            // The chosen file path is stored, so the next dialog opens in its folder.
            ItiRegistry.AutoValue.PreviousTablePath = szCurPath;

            // 直接印刷などで単純にOpenTableしたとき、テーブルを読み込んだとき、
            // これまで、readytosavehint が発動しなかったので、ここにも追加
            if (Document.BackgroundImage != null) ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();

            ShowStartUpDlg(false);
            ShowTablePane();
            ItiApp.MainFrame.ResizeBackScreen(ItiApp.MainFrame, new EventArgs());

            ItiApp.SetOpLogs(ItiEnumOpLog.M_reading_table_data);
        }
    }
}
