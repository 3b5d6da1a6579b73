/*
 * Draws the ruler origin corner, switches continuous page mode, and controls when the startup
 * dialog is shown or closed and what happens after the user picks an action in it. ShowStartUpDlg
 * decides whether the dialog appears. It looks at the loaded document, the open sheets, the
 * registry setting and the m_bIsShowStartDialog flag, and it puts a new dialog in the mode held in
 * NewMode. ProcessReqireOfStartUpDlg then runs the chosen open, scan or close action, refreshes
 * the ruler and tool strip, and resets NewMode to 0 on most paths.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Excel;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using OutOfMemoryException = System.OutOfMemoryException;
using Timer = System.Windows.Forms.Timer;
using System.Xml.Linq;
using System.Threading;
using System.Security.Cryptography;
#pragma warning disable CS0169, CS0219, CS0414

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {



        #region ルーラーの表示処理
        // ルーラー原点
        private void panelOriginRuler_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is painted until a document exists.
            if (Document == null) return;

            if (ItiApp.MainFrame.Document == null || ItiApp.MainFrame.Document == null) return;
            // The origin marks only appear when a background image is loaded and the ruler is
            // switched on.
            if (Document.BackgroundImage == null || !Document.m_bIsRulerOn) return;

            Graphics gr = e.Graphics;
            Pen pn = new Pen(Color.Gray, 1.2f);
            pn.DashPattern = (new float[] { 3, 3 });
            // The dashed crosshair sits at 80% of the panel size, so for a 30x20 panel the lines
            // cross at x=24, y=16.
            float fRuni = 0.8f;

            gr.DrawLine(pn, 0, fRuni * OriginRuler.Size.Height,
                        OriginRuler.Size.Width, fRuni * OriginRuler.Size.Height);
            gr.DrawLine(pn, fRuni * OriginRuler.Size.Width, 0,
                        fRuni * OriginRuler.Size.Width, OriginRuler.Size.Height);

            // Draws a 4-pixel circle centred on the crosshair; for the 30x20 example its bounding
            // box starts at (22,14).
            gr.DrawEllipse(Pens.Gray, new RectangleF(fRuni * OriginRuler.Size.Width - 2, fRuni * OriginRuler.Size.Height - 2, 4, 4));

            // The bottom and right borders use Height-1 and Width-1 so they fall on the last
            // visible pixel row and column.
            gr.DrawLine(Pens.Black, 0, OriginRuler.Height - 1, OriginRuler.Width - 1, OriginRuler.Height - 1);
            gr.DrawLine(Pens.Black, OriginRuler.Width - 1, 0, OriginRuler.Width - 1, OriginRuler.Height - 1);
        }


        #endregion



        #region ToolTips
        private void ShowTooltipsNormal(object sender, EventArgs e)
        {
            // Resets the status-bar help text to the normal message.
            statusHelp.Text = Properties.Resources.StatusNormalSTR;
        }

        #endregion

        #region View




        private void menuViewContinuousPageMode_Click(object sender, EventArgs e)
        {
            if (View != null)
            {
                // The check runs only when turning the mode on: any label table or table link on
                // the page stops the switch before anything changes.
                if (!Document.m_bIsContinueModeOn)
                {
                    foreach (ItiDrawObject objTemp in ItiApp.MainFrame.Document.m_listObjects)
                    {
                        if (objTemp is ItiLabelTable || objTemp is ItiTableLink)
                        {
                            MessageBox.Show("表オブジェクト、またはラベルオブジェクトが配置されているため \n連続帳票モードへの変更を中止しました。");
                            return;
                        }
                    }
                }
                // Flips the mode and keeps the menu check mark in step with it.
                Document.m_bIsContinueModeOn = !Document.m_bIsContinueModeOn;
                menuViewContinuousPageMode.Checked = Document.m_bIsContinueModeOn;

                ItiApp.MainFrame.IsRefreshWorkspaceBack = true;

                // On entering continuous mode, the selection handler is rerun with null event args
                // so the view picks up the current selection.
                if (Document.m_bIsContinueModeOn) fpSpread_SelectionChanged(this, null);

                UpdateToolStrip();
                ResizeBackScreen(sender, e);
                Workspace.Invalidate();
            }
        }














        #endregion

        #region Window


        private void menuWindowShowStartUpDialog_Click(object sender, EventArgs e)
        {
            // Acts as a toggle. Setting m_bIsShowStartDialog lets the dialog open even when the
            // registry setting turns the startup dialog off.
            if (startupdlg != null && startupdlg.Visible) { ShowStartUpDlg(false); }
            else
            {
                m_bIsShowStartDialog = true;
                ShowStartUpDlg(true);
            }
            UpdateToolStrip();
        }
        /// <summary>
        /// The OCR flag skips the registry check and gives a newly created dialog mode 3; an
        /// existing dialog keeps its current mode.
        /// </summary>
        public void showStartUpDialogForOcrTemplateData()
        {
            // ShowStartUpDlg may leave startupdlg unassigned, in which case there is nothing to show.
            ShowStartUpDlg(true, true);
            if (startupdlg == null) return;
            startupdlg.showTemplateDataTab();
            startupdlg.BringToFront();
        }

        public void menuWindowAtTop_Click(object sender, EventArgs e)
        {
            // Flips the saved setting and applies it to the window's TopMost state at once.
            ItiRegistry.AutoValue.ShowAtTop = !ItiRegistry.AutoValue.ShowAtTop;
            TopMost = ItiRegistry.AutoValue.ShowAtTop;
            UpdateToolStrip();
        }

        public void ShowTablePane()
        {
            // Calls the "both" window handler only when the table panel is collapsed and not
            // docked.
            if (ContainerAll.Panel2Collapsed == true && m_bIsTablePanelDocked == false)
                ItiApp.MainFrame.menuWindowBoth_Click(this, new EventArgs());
        }

        /// <summary>
        /// リボンツールストリップを復活可能にする。
        /// </summary>
        public void RestoreToolStrip()
        {
            ribbonTableWindow.Visible = true;
            restoreToolStripTooltip();
            ContainerAll.Panel2Collapsed = false;
        }

        /// <summary>
        /// スタートアップダイアログ要求処理
        /// </summary>
        /// <param name="require"></param>
        /// <param name="filename"></param>
        /// <param name="bNotShowNext">次回から表示しない</param>
        public bool ProcessReqireOfStartUpDlg(ItiStartUpReqire require, string filename, bool bNotShowNext, bool bPdf = false, bool bObjectListShow = true)
        {
            // Stays true unless the chosen action reports failure or the user closed the dialog.
            bool retval = true;
            switch (require)
            {
                case ItiStartUpReqire.FileOpen:
                    // An empty filename falls back to the normal Open dialog, and the result stays
                    // true whatever the user does there.
                    if (filename == "")
                        menuFileOpen_Click(this, new EventArgs());
                    else
                    {
                        retval = OpenFile(filename, null, bObjectListShow);
                        // The startup dialog closes only if opening the file actually loaded a
                        // background image.
                        if (Document.BackgroundImage != null) ShowStartUpDlg(false);
                    }
                    break;
                case ItiStartUpReqire.ImageFromFile:
                    retval = OpenBackgroundFromFile(this, new EventArgs());
                    break;
                case ItiStartUpReqire.OcrImgFromFile:
                    // OCR image actions return at once and skip the ruler, tool strip and NewMode
                    // updates below.
                    return OpenOcrImgFromFile(this, new EventArgs());
                case ItiStartUpReqire.ImageFromScanner:
                    retval = OpenBackgroundFromScanner();
                    break;
                case ItiStartUpReqire.ClosedByUser:
                    UpdateToolStrip();
                    retval = false;
                    break;
                case ItiStartUpReqire.OcrTemplateData:
                    UpdateToolStrip();
                    break;
                case ItiStartUpReqire.OcrBackImgFromFile://ocr専用背景開く
                    retval = OpenBackgroundFromFileName(this, new EventArgs(), filename, bPdf);
                    return retval;
            }

            // In OCR template data display, NewMode is reset and the ruler refresh is skipped.
            if (ItiApp.OcrTemplateDataShow)
            {
                NewMode = 0;
                return retval;
            }
            if (Document != null && Document.BackgroundImage != null)
            {
                ShowRuler(Document.m_bIsRulerOn);
                UpdateToolStrip();
            }
            NewMode = 0;
            return retval;
        }

        /// <summary>
        /// With bShow false, closes and releases the dialog. With bShow true, may instead close it,
        /// do nothing, or show it after checking the current state.
        /// </summary>
        private void ShowStartUpDlg(bool bShow, bool bOcrTemplateData = false)
        {
            if (bShow)
            {
                // After startup, or while command-line arguments are processed, a loaded
                // background or existing sheet means the dialog is closed instead of shown.
                if (!ItiApp.g_bAppLoading || ItiApp.IsProcessCommandLine)
                {
                    if ((Document != null && Document.BackgroundImage != null) || SpreadMain.Sheets.Count > 0)
                    {
                        ShowStartUpDlg(false);
                        return;
                    }
                }
                // When the registry turns the dialog off, NewMode is still reset, and only an
                // explicit request through m_bIsShowStartDialog continues.
                if (!ItiRegistry.AutoValue.ShowStartUpDialog && !bOcrTemplateData)
                {
                    NewMode = 0;//開く以外
                    if (!m_bIsShowStartDialog) return;
                }
                // An existing dialog is reused unless it is null or its window has not been
                // created.
                if (startupdlg == null || !startupdlg.Created)
                {
                    startupdlg = new StartUpDialog();

                    if (!bOcrTemplateData)
                        startupdlg.UpdateMode(NewMode);
                    else
                        startupdlg.UpdateMode(3);//OCR用帳票テープルタブに移行
                }
                if (!startupdlg.Visible)
                {
                    // While a notice dialog is up, showing is postponed by setting
                    // bMustStartupDlgShow.
                    if (!ItiApp.bNoticeDialogShowState) startupdlg.Show(this);
                    else ItiApp.bMustStartupDlgShow = true;
                    // In mode 0 the property, fixsub and object list windows are hidden behind the
                    // startup dialog.
                    if (NewMode == 0)
                    {
                        if (form_property != null) form_property.Hide();
                        if (form_view_fixsub != null) form_view_fixsub.Hide();
                        if (form_view_objects != null) form_view_objects.Hide();
                    }
                }
            }
            else
            {
                // When no dialog exists, NewMode is reset but m_bIsShowStartDialog is left
                // unchanged.
                if (startupdlg != null) { startupdlg.Close(); startupdlg = null; }
                else
                {
                    NewMode = 0;
                    return;
                }
                m_bIsShowStartDialog = false;
            }
        }

        #endregion
    }
}
