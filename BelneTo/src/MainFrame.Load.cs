/*
 * Startup and a few user-interface handlers for the main window. MainFrame_Load runs its startup
 * steps in a fixed order: an optional notice dialog, the document and viewer objects, saved
 * settings, TWAIN set-up with a modal scanner dialog, the property forms and toolbar, then one of
 * three ways to open a document, and last an optional floating table window. The
 * _UpdateToolStripIsRunning flag is set partway through Load and cleared as its final step. The
 * other methods toggle the property panel, refresh the property sheet after arrow-key moves,
 * switch menu groups on or off, and accept or refuse dragged files by extension.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml.XPath;
using System.Xml.Linq;
using System.IO;

using BelneTo.Objects;
using BelneTo.PropSheet;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Drawing.Imaging;
using MessageBox = System.Windows.Forms.MessageBox;
using BelneTo.Properties;
using BarCoder;
using BelneTo.PropSheet.Commons;
using Encoding = System.Text.Encoding;
using RectangleF = System.Drawing.RectangleF;
using FarPoint.Win.Spread.Model;
using BelneTo.MainClasses.MainFrame;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        private void MainFrame_Load(object sender, EventArgs e)
        {
            // The notice dialog is modeless and TopMost, and Update() paints it at once so it
            // shows during the rest of the load.
            if (ItiApp.bNoticeDialogShow)
            {
                try
                {
                    noticeDlg = new StartNotice();
                    noticeDlg.TopMost = true;
                    noticeDlg.Show(this);
                    noticeDlg.Update();
                }
                catch (Exception Err)
                {
                    // On failure the dialog is closed only if the show-state flag says it is open,
                    // then disposed and nulled so later code sees no dialog.
                    if (noticeDlg != null)
                    {
                        if (ItiApp.bNoticeDialogShowState)
                            noticeDlg.Close();
                        noticeDlg.Dispose();
                        noticeDlg = null;
                        ItiApp.bNoticeDialogShowState = false;
                    }
                    // The failure is only logged, and startup goes on.
                    ItiApp.WriteEVNETECLogFile("ItiApp.bNoticeDialogShow = true err: " + Err.ToString());
                }
            }


            // Each "<<…(S)" and ">>…(E)" pair marks the start and end of a startup step in the
            // event log.
            ItiApp.WriteEVNETECLogFile("<< MF-1(S)");

            UpdateRecentFileList("");

            m_ToolTipControl = new BelneTo.Extension.ToolTipEx(this.components);
            // The document and the viewer list are created here, before the file-open branch
            // further down.
            _iti6document = new Iti6Document();
            _lstitiobject_viewer = new List<ItiObjectView>();

            ItiApp.WriteEVNETECLogFile("<< MF-1-1(S)");
            // Fills the date-format lists that the text sheet and the settings window show.
            ItiRect.LoadDateTimeFormatList(ItiRegistry.Default.DefaultShiftDateTime);
            ItiApp.WriteEVNETECLogFile(">> MF-1-1(E)");

            // The property panel starts collapsed when the saved ShowPropertyPanel setting is off.
            ItiApp.WriteEVNETECLogFile("<< MF-1-2(S)");

            ((SplitContainer)this.splitContainerView).Panel1Collapsed = !ItiRegistry.AutoValue.ShowPropertyPanel;
            ItiApp.WriteEVNETECLogFile(">> MF-1-2(E)");

            ItiApp.WriteEVNETECLogFile("<< MF-1-3(S)");
            // A TWAIN start-up failure is turned into an exception so that it lands in the same
            // catch as scanner-dialog errors: both are only logged, and loading continues.
            try
            {
                //Init Twain
                if (!ItiDocument.InitializeTwain(this.Handle, ItiApp.WorkPath))
                {
                    throw new Exception("Initializing Twain failed");
                }

                //scanner(twain)
                dlg_scan = new MainFrameReadScanner(this, this.Handle);
                // ShowDialog is modal, so Load waits here until the scanner dialog is closed.
                dlg_scan.ShowDialog();

            }
            catch (Exception Err)
            {
                ItiApp.WriteEVNETECLogFile(Err.ToString());
            }
            ItiApp.WriteEVNETECLogFile(">> MF-1-3(E)");

            ItiApp.WriteEVNETECLogFile(">> MF-1(E)");

            LoadPropertyForms();

            ItiApp.RescaleControlFont(this);
            m_lstPrintPage = new List<int>();

            ItiApp.WriteEVNETECLogFile("<< MF-3(S)");
            // This flag stays true for the rest of Load and is cleared as its last step.
            _UpdateToolStripIsRunning = true;

            ItiApp.WriteEVNETECLogFile("<< MF-3-1(S)");
            LoadToolbarLocation();

            TopMost = ItiRegistry.AutoValue.ShowAtTop;

            ItiApp.WriteEVNETECLogFile("<< MF-3-3(S)");
            int nPropPanel_ClientWidth = m_prpPanelBar.GetClientWidth();

            // The window starts on the background panel, with the print panel and the property
            // panel bar hidden.
            this.panelLeftBack.Visible = true;
            this.panelLeftPrint.Visible = false;
            m_prpPanelBar.Visible = false;


            // There are three startup paths: a file name from ItiApp opens that file, otherwise a
            // tab content path opens tab content, otherwise a blank document is created.
            if (ItiApp.FileName != "")
            {
                // A new blank document is created first, then the file is opened.
                menuFileNew_Click(this, new EventArgs(), false);
                OpenFile(ItiApp.FileName, null, true);
                // The paper-size list is refilled only when stretch-to-page and print-background
                // are both on. GetPrintInfo fills printDocument by reference, and the list then
                // takes the paper names of its printer.
                if (this.Document.m_bStretchToPage && this.Document.m_bPrintBackImage)
                {
                    int Width = 0;
                    int Height = 0;

                    Document.GetPrintInfo(ref printDocument, ref Width, ref Height);

                    cmbPrintSize.Items.Clear();
                    foreach (PaperSize ps in printDocument.PrinterSettings.PaperSizes)
                        cmbPrintSize.Items.Add(ps.PaperName);
                }

                // The preview flag and the processHandle switches are turned off while the
                // print-panel controls are filled from the document's saved values, and turned
                // back on afterwards.
                m_bInitPrintPreviewCall = false;
                lblCheckResize.processHandle = false;
                lblCheckResize.Enabled = this.Document.m_bPrintBackImage;
                // The checkbox is ticked only when both flags are true. For example, stretch on
                // with background printing off leaves it unticked and disabled.
                lblCheckResize.Checked = this.Document.m_bStretchToPage && this.Document.m_bPrintBackImage;
                lblCheckResize.processHandle = true;


                lblCheckInkSave.processHandle = false;
                lblCheckInkSave.Checked = this.Document.m_bCheckInkSave;
                lblCheckInkSave.processHandle = true;

                // The ink-save slider and spin box are usable only when ink saving is on, and both
                // show the same saved value. The spin box needs it as a decimal.
                trackInkSave.Enabled = this.Document.m_bCheckInkSave;
                spinInkSave.Enabled = this.Document.m_bCheckInkSave;

                trackInkSave.Value = this.Document.m_nInkSaveValue;
                spinInkSave.Value = (decimal)this.Document.m_nInkSaveValue;


                m_bInitPrintPreviewCall = true;
            }
            else if (ItiApp.TabContentPath != "")
            {
                menuFileNew_Click(this, new EventArgs(), false);                // 先に標準のタブを作成しておく
                // The startup dialog is shown with both flags false, the saved tabs are opened
                // from the content path, and then the process-launch flag and the table name are
                // reset.
                ShowStartUpDlg(false, false);
                OpenFile(ItiApp.TabContentPath, ItiApp.Tabs);
                ItiApp.IsProcessCommandLaunch = false;
                ItiApp.TableName = "";
            }
            else
                this.menuFileNew_Click(this, new EventArgs(), false);


            // 表データタブの表示
            if (ItiRegistry.AutoValue.TableDialogShowed == 1 && !m_bIsTablePanelDocked)
            {
                // The table container is moved out of its panel into a separate frame that fills
                // it, takes the saved size and top-most setting, and collapses Panel2 of the main
                // split. m_bIsTablePanelDocked is then set so this block does not run again.
                ItiTblDlgFrame tableDlgFrm = new ItiTblDlgFrame((Panel)ContainerTable.Parent);
                tableDlgFrm.Controls.Clear();
                tableDlgFrm.Text = "表データ";
                tableDlgFrm.Controls.Add(this.ContainerTable);
                this.ContainerTable.Dock = DockStyle.Fill;

                ribbonTableWindow.Visible = false;
                tableDlgFrm.Size = ItiRegistry.AutoValue.TableDialogPosition.Size;
                tableDlgFrm.BackColor = Color.FromArgb(150, 150, 150);
                this.ContainerAll.Panel2Collapsed = true;
                tableDlgFrm.TopMost = ItiRegistry.AutoValue.ShowAtTop;
                tableDlgFrm.Show(this);
                m_bIsTablePanelDocked = true;
                restoreToolStripTooltip();
                // The startup dialog is brought back in front of the newly shown table frame.
                if (startupdlg != null && startupdlg.Visible)
                    startupdlg.BringToFront();
                ResizeBackScreen(null, null);
            }

            this.Enabled = true;

            ItiApp.WriteEVNETECLogFile("<< MF-3-4(S)");


            ItiApp.WriteEVNETECLogFile(">> MF-3(E)");


            // The background ribbon panels are shown before the toolbar-update flag is cleared.
            this.ribbonPanelBackView.Visible = true;
            this.ribbonPanelBackRotate.Visible = true;
            this.ribbonPanelBackZoom.Visible = true;
            this.ribbonPanelBackAlign.Visible = true;
            this.ribbonPanelBackEdit.Visible = true;
            this.ribbonPanelBackFile.Visible = true;
            _UpdateToolStripIsRunning = false;

        }   // private void MainFrame_Load(object sender, EventArgs e) 

// private void MainFrame_Shown(object sender, EventArgs e) 

        /// <summary>
        /// プロパティーシート表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void horzSpliterAll_Click(object sender, EventArgs e)
        {
            ((SplitContainer)splitContainerView).Panel1Collapsed =
                !((SplitContainer)splitContainerView).Panel1Collapsed;

            // Each click flips the property panel. When it collapses while the table window menu
            // is checked, the main splitter is set to 18 pixels.
            if (((SplitContainer)splitContainerView).Panel1Collapsed
                && menuWindowTable.Checked)
            {
                ContainerAll.SplitterDistance = 18;
            }

            // After expanding, the object list's scroll bar is refreshed, but only if its panel
            // holds controls.
            if (!((SplitContainer)this.splitContainerView).Panel1Collapsed
                && m_prpObjListCollapsePanel.panelContent.Controls.Count > 0)
            {
                if (this.form_view_objects != null)
                    this.form_view_objects.RefreshGhostVScrollBar();
            }

            // The layout and the toolbar are recomputed after every toggle.
            ResizeBackScreen(sender, e);
            UpdateToolStrip();
        }   // private void horzSpliterAll_Click(object sender, EventArgs e)

// private void horzSpliter_Click(object sender, EventArgs e)

// private void menuToolTipShow(object sender, PaintEventArgs e)

// private void MainFrame_SizeChanged(object sender, EventArgs e)


// private void pictureBoxObjectView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)

        private void pictureBoxObjectView_KeyUp(object sender, KeyEventArgs e)
        {
            // The property sheet is refreshed only when the workspace has focus, the create option
            // is 0, and there is at least one object. Shift is masked out, so Shift+Left counts as
            // Left.
            if (Workspace.Focused && (int)View.m_itiCreateOption == 0 && View.ObjectCount > 0)
            {
                switch (e.KeyData & ~Keys.Shift)
                {
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        ItiApp.MainFrame.ShowProperty();
                        break;
                }
            }

        }   // private void pictureBoxObjectView_KeyUp(object sender, KeyEventArgs e) 

        private void menuParentItem_Click(object sender, EventArgs e)
        {
            // Opening a top-level menu hides the text editor if it is showing.
            if (TextEditor.Visible)
                TextEditor.Visible = false;
        }   // private void menuParentItem_Click(object sender, EventArgs e)


        // Menu Enable/Disable制御
        public void enableAllMenu(bool bEnable = true)
        {
            // Alwaysのメニューの状態を変更する
            this.menuFile.Enabled = bEnable;
            this.menuEdit.Enabled = bEnable;
            this.menuView.Enabled = bEnable;
            this.menuObject.Enabled = bEnable;
            this.menuBackground.Enabled = bEnable;
            this.menuTable.Enabled = bEnable;
            this.menuWindow.Enabled = bEnable;
            // Settings and Help stay enabled whatever bEnable is.
            this.menuSetting.Enabled = true;
            this.menuHelp.Enabled = true;
        }   // public void enableAllMenu(bool bEnable = true)

        public void enableMenuForTabLeftPrint(bool bEnable = true)
        {
            // TabLeft, Printは有効
            // その他のメニューはbEnableに従う
            // Menu File
            this.menuFile.Enabled = true;
            // The File menu itself stays enabled, and only these File items follow bEnable. File
            // items not named here keep their current state.
            this.menuFileNew.Enabled = bEnable;
            this.menuFileOpen.Enabled = bEnable;
            this.menuFilePrintAdjust.Enabled = bEnable;
            this.menuFilePrintPreview.Enabled = bEnable;
            this.menuFileMRU.Enabled = bEnable;
            this.menuFileAppExit.Enabled = bEnable;
            // Menu Edit
            this.menuEdit.Enabled = bEnable;
            // Menu View
            this.menuView.Enabled = bEnable;
            // Menu Object
            this.menuObject.Enabled = bEnable;
            // Menu Background
            this.menuBackground.Enabled = bEnable;
            // Menu Table
            this.menuTable.Enabled = bEnable;
            // Menu Window
            this.menuWindow.Enabled = bEnable;
            // Alwaysのメニューの状態を変更する
            this.menuSetting.Enabled = true;
            this.menuHelp.Enabled = true;
        }   // public void enableMenuForTabLeftPrint(bool bEnable = true)

        /// <summary>
        /// Only the Object menu changes; every other menu keeps its state.
        /// </summary>
        public void enableObjectMenu(bool bEnable = true)
        {
            // Menu Object
            this.menuObject.Enabled = bEnable;
        }   // public void enableObjectMenu(bool bEnable)

// private void MainFrame_KeyDown(object sender, KeyEventArgs e)

// private void MainFrame_KeyUp(object sender, KeyEventArgs e)

        private void MainFrame_DragEnter(object sender, DragEventArgs e)
        {
            // When drag-drop is disabled the drop is refused. While a popup is open the method
            // returns without setting any effect.
            if (bDisable_dragdrop)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (bPopupOpen)
                return;
            // Only the "FileDrop" format is checked, and the decision rests on the first dropped
            // path alone, because the inner loop returns after one pass.
            string[] format = e.Data.GetFormats();
            foreach (string s in format)
                if (s == "FileDrop")
                {
                    string s0 = "";
                    string[] strs = (string[])e.Data.GetData(s);
                    foreach (string str in strs)
                    {
                        // The extension is the text after the last dot, in lower case. For
                        // example, "Form.TP9" gives "tp9", which is accepted. A path with no dot
                        // gives -1 + 1 = 0, so the whole path is compared.
                        s0 = str.Substring(str.LastIndexOf(".") + 1);
                        s0 = s0.ToLower();
                        // Spreadsheet or data files, tp2 to tp9 and tpx files, and images from the
                        // document's image-extension list are accepted, except GIF.
                        if (Array.IndexOf("sid,xls,xlsx,csv".Split(','), s0) != -1 || Array.IndexOf("tpx,tp9,tp8,tp7,tp6,tp5,tp4,tp3,tp2".Split(','), s0) != -1
                            || (Document.FileExtentionImage.IndexOf(s0) != -1 && s0.ToLower() != "gif"))
                        {
                            e.Effect = DragDropEffects.All;
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                        }
                        return;
                    }
                }
        }   // private void MainFrame_DragEnter(object sender, DragEventArgs e)
    }
}
