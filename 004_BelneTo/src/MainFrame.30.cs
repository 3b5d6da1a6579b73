using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml.XPath;
using System.Xml.Linq;
using System.IO;

using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PostControll;
using BelneTo.MainClasses.MainFrame;
using Iti.Extension.Control;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using ScanTwain;
using FarPoint.Win.Spread.CellType;
using System.Drawing.Imaging;
using Iti.Extension;
using MessageBox = System.Windows.Forms.MessageBox;
using BelneTo.Properties;
using Itipro.Extension.Control;
using ITiCodeCompleter;
using BarCoder;
using BelneTo.PropSheet.Commons;
using Encoding = System.Text.Encoding;
using RectangleF = System.Drawing.RectangleF;
using FarPoint.Win.Spread.Model;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        private void MainFrame_Load(object sender, EventArgs e)
        {
            // The notice dialog is shown modeless before the rest of the setup. If showing it
            // fails, it is closed only when its shown-state flag is set, then it is disposed and
            // the flag is cleared.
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
                    if (noticeDlg != null)
                    {
                        if (ItiApp.bNoticeDialogShowState)
                            noticeDlg.Close();
                        noticeDlg.Dispose();
                        noticeDlg = null;
                        ItiApp.bNoticeDialogShowState = false;
                    }
                    ItiApp.WriteEVNETECLogFile("ItiApp.bNoticeDialogShow = true err: " + Err.ToString());
                }
            }


            ItiApp.WriteEVNETECLogFile("<< MF-1(S)");

            UpdateRecentFileList("");

            m_ToolTipControl = new BelneTo.Extension.ToolTipEx(this.components);
            _iti6document = new Iti6Document();
            _lstitiobject_viewer = new List<ItiObjectView>();

            ItiApp.WriteEVNETECLogFile("<< MF-1-1(S)");
            ItiApp.WriteEVNETECLogFile(">> MF-1-1(E)");

            ItiApp.WriteEVNETECLogFile("<< MF-1-2(S)");

            ((SplitContainer)this.splitContainerView).Panel1Collapsed = !ItiRegistry.AutoValue.ShowPropertyPanel;
            ItiApp.WriteEVNETECLogFile(">> MF-1-2(E)");

            ItiApp.WriteEVNETECLogFile("<< MF-1-3(S)");
            // A TWAIN failure is thrown only to reach the catch. It is logged and loading
            // continues without the scanner dialog. When TWAIN does start, the scanner dialog runs
            // modally in the middle of Load.
            try
            {
                //Init Twain
                if (!ItiDocument.InitializeTwain(this.Handle, ItiApp.WorkPath))
                {
                    throw new Exception("Initializing Twain failed");
                }

                //scanner(twain)
                dlg_scan = new MainFrameReadScanner(this, this.Handle);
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
            // Stays true until the end of Load so toolbar updates made during setup can tell they
            // run inside initialization.
            _UpdateToolStripIsRunning = true;

            ItiApp.WriteEVNETECLogFile("<< MF-3-1(S)");
            LoadToolbarLocation();

            TopMost = ItiRegistry.AutoValue.ShowAtTop;

            ItiApp.WriteEVNETECLogFile("<< MF-3-3(S)");
            int nPropPanel_ClientWidth = m_prpPanelBar.GetClientWidth();

            this.panelLeftBack.Visible = true;
            this.panelLeftPrint.Visible = false;
            m_prpPanelBar.Visible = false;


            // A file named on the command line opens into a freshly created document.
            if (ItiApp.FileName != "")
            {
                menuFileNew_Click(this, new EventArgs(), false);
                OpenFile(ItiApp.FileName);
                // Stretch-to-page applies only when the background is printed. In that case the
                // paper-size list is refilled from the printer that GetPrintInfo sets up.
                if (this.Document.m_bStretchToPage && this.Document.m_bPrintBackImage)
                {
                    int Width = 0;
                    int Height = 0;

                    Document.GetPrintInfo(ref printDocument, ref Width, ref Height);

                    cmbPrintSize.Items.Clear();
                    foreach (PaperSize ps in printDocument.PrinterSettings.PaperSizes)
                        cmbPrintSize.Items.Add(ps.PaperName);
                }

                // Preview refresh and the checkbox handlers are switched off while the controls
                // are loaded from the document, then switched back on.
                m_bInitPrintPreviewCall = false;
                lblCheckResize.processHandle = false;
                // Stretch can be chosen only when the background image is printed.
                lblCheckResize.Enabled = this.Document.m_bPrintBackImage;
                lblCheckResize.Checked = this.Document.m_bStretchToPage && this.Document.m_bPrintBackImage;
                lblCheckResize.processHandle = true;


                lblCheckInkSave.processHandle = false;
                lblCheckInkSave.Checked = this.Document.m_bCheckInkSave;
                lblCheckInkSave.processHandle = true;

                trackInkSave.Enabled = this.Document.m_bCheckInkSave;
                spinInkSave.Enabled = this.Document.m_bCheckInkSave;

                trackInkSave.Value = this.Document.m_nInkSaveValue;
                spinInkSave.Value = (decimal)this.Document.m_nInkSaveValue;


                m_bInitPrintPreviewCall = true;
            }
            else if (ItiApp.TabContentPath != "")
            {
                menuFileNew_Click(this, new EventArgs(), false);                // #2393対策　先に標準のタブを作成しておく
                ShowStartUpDlg(false, false);
                OpenFile(ItiApp.TabContentPath, ItiApp.Tabs);
                // The command-launch state is used once and cleared here; the file branch clears
                // it in Shown instead.
                ItiApp.IsProcessCommandLaunch = false;
                ItiApp.TableName = "";
            }
            else
                this.menuFileNew_Click(this, new EventArgs(), false);


            // 表データタブの表示
            if (ItiRegistry.AutoValue.TableDialogShowed == 1 && !m_bIsTablePanelDocked)
            {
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
                if (startupdlg != null && startupdlg.Visible)
                    startupdlg.BringToFront();
                ResizeBackScreen(null, null);
            }

            // Shown disables the form again while the notice dialog is up.
            this.Enabled = true;

            ItiApp.WriteEVNETECLogFile("<< MF-3-4(S)");


            ItiApp.WriteEVNETECLogFile(">> MF-3(E)");


            this.ribbonPanelBackView.Visible = true;
            this.ribbonPanelBackRotate.Visible = true;
            this.ribbonPanelBackZoom.Visible = true;
            this.ribbonPanelBackAlign.Visible = true;
            this.ribbonPanelBackEdit.Visible = true;
            this.ribbonPanelBackFile.Visible = true;
            _UpdateToolStripIsRunning = false;

        }   // private void MainFrame_Load(object sender, EventArgs e) 

        private void MainFrame_Shown(object sender, EventArgs e)
        {
            // A saved minimized state opens as Normal. The saved bounds apply only to a Normal
            // window.
            WindowState = (ItiRegistry.AutoValue.WindowState == FormWindowState.Minimized)
                ? FormWindowState.Normal : ItiRegistry.AutoValue.WindowState;
            if (WindowState == FormWindowState.Normal)
            {
                Location = ItiRegistry.AutoValue.WindowsSize.Location;
                Size = ItiRegistry.AutoValue.WindowsSize.Size;
            }

            LoadToolTipInformation();
            UpdateToolStrip();

            ContainerAll.SplitterDistance = ItiRegistry.AutoValue.SplitterDistance;
            ContainerTable.SplitterDistance = ItiRegistry.AutoValue.SplitterTableDistance;

            // For a command-line file launch, the object list is shown once so its grid lays out,
            // then its previous visibility is restored.
            if (ItiApp.FileName != "" && ItiApp.IsProcessCommandLaunch)
            {
                bool bTmp = this.form_view_objects.Visible;
                this.form_view_objects.Show();
                this.form_view_objects.dataGridView_Resize(sender, e);
                this.form_view_objects.Visible = bTmp;
                ItiApp.IsProcessCommandLaunch = false;
                ItiApp.TableName = "";
            }
            if (ItiApp.bNoticeDialogShow)
                this.Enabled = false;
            ItiApp.WriteEVNETECLogFile("MaintFrame m_bIsShown = true");
            m_bIsShown = true;

            // Cleared last, once the window has been shown with its saved layout.
            ItiApp.g_bAppLoading = false;
        }   // private void MainFrame_Shown(object sender, EventArgs e) 

        private void horzSpliterAll_Click(object sender, EventArgs e)
        {
            ((SplitContainer)splitContainerView).Panel1Collapsed =
                !((SplitContainer)splitContainerView).Panel1Collapsed;

            if (((SplitContainer)splitContainerView).Panel1Collapsed
                && menuWindowTable.Checked)
            {
                // With the property panel collapsed and the table window on, the main splitter is
                // pinned at 18 pixels.
                ContainerAll.SplitterDistance = 18;
            }

            if (!((SplitContainer)this.splitContainerView).Panel1Collapsed
                && m_prpObjListCollapsePanel.panelContent.Controls.Count > 0)
            {
                if (this.form_view_objects != null)
                    this.form_view_objects.RefreshGhostVScrollBar();
            }

            ResizeBackScreen(sender, e);
            UpdateToolStrip();
        }   // private void horzSpliterAll_Click(object sender, EventArgs e)

        private void horzSpliter_Click(object sender, EventArgs e)
        {
            // Tab objects are loaded the first time the table pane is toggled.
            if (!ItiApp.g_bLoadedTabObjects)
                LoadTabObjects();

            // When the spreadsheet is not inside a splitter panel it lives in the floating table
            // window, so that window is closed instead of toggling the pane.
            if (!(SpreadMain.Parent is SplitterPanel))
                ((Form)SpreadMain.Parent).Close();
            else
            {
                if (ContainerAll.Panel2Collapsed)
                {
                    ContainerAll.Panel2Collapsed = false;
                }
                else
                {
                    ContainerAll.Panel2Collapsed = true;
                }
            }
            ResizeBackScreen(sender, e);
        }   // private void horzSpliter_Click(object sender, EventArgs e)

        private void menuToolTipShow(object sender, PaintEventArgs e)
        {
            // Paint handler for menu items: the status bar shows the highlighted item's tooltip,
            // and an open text editor is closed.
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item.Selected) statusHelp.Text = item.ToolTipText;

            if (TextEditor.Visible)
            {
                TextEditor.Enabled = false;
                TextEditor.Visible = false;
                Workspace.Focus();
                Workspace.Invalidate();
            }
        } // private void menuToolTipShow(object sender, PaintEventArgs e)

        private void MainFrame_SizeChanged(object sender, EventArgs e)
        {
            ItiApp.WriteEVNETECLogFile("<< MF-6-7(S)");
            // Size changes before a document exists are ignored.
            if (Document == null)
                return;
            this.ResizeBackScreen(menuBackgroundSetDPI, e);
            // bTempFlag puts the workspace back at the origin. Otherwise the workspace position
            // follows the scroll bars as negative offsets, and a disabled bar keeps the current
            // coordinate.
            if (bTempFlag)
            {
                WorkspaceLocation = new Point(0, 0);
            }
            else
            {
                WorkspaceLocation = new Point(HScrollObject.Enabled ? -HScrollObject.Value : WorkspaceLocation.X, VScrollObject.Enabled ? -VScrollObject.Value : WorkspaceLocation.Y);
            }
            ResetFloatingToolStrip();
            if (txtRenameTab.Visible)
            {
                Workspace.Focus();
                txtRenameTab.Visible = false;
            }

            ItiApp.WriteEVNETECLogFile(">> MF-6-7(E)");
        } // private void MainFrame_SizeChanged(object sender, EventArgs e)

        private void Mainframe_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (Document == null)
                return;

            if (Document.BackgroundImage == null)
                return;


            // The main window starts text entry only while the text editor is in the candidating
            // state.
            if (this.TextEditor.State != EDITOR_STATE.CANDIDATING)
                return;


            // Only F2, Enter, or a printable key without Ctrl or Alt starts text entry. Printable
            // here means D0 through Z, the OEM punctuation keys from OemSemicolon up to but not
            // including OemBackslash, and, only while NumLock is on, the keypad keys strictly
            // between NumPad0 and Divide. That range is NumPad1 to NumPad9 plus Multiply, Add,
            // Separator, Subtract and Decimal; NumPad0 and Divide are left out.
            if (e.KeyData == Keys.F2 || e.KeyData == Keys.Enter || (!e.Control && !e.Alt &&
             ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.OemSemicolon && e.KeyCode < Keys.OemBackslash)
              || (System.Windows.Forms.Control.IsKeyLocked(Keys.NumLock) && (e.KeyCode > Keys.NumPad0 && e.KeyCode < Keys.Divide)))))
            {
                // No text entry starts while any mouse button is held, so typing during a drag
                // does not open the editor.
                if (System.Windows.Forms.Control.MouseButtons != 0)
                    return;
                TextEditor.Enabled = true;

                if (ItiPrpRect.m_bInputSettle == false)
                {
                    MessageBox.Show(Resources.MsgEquInputSettle,
                        Application.ProductName);
                    return;
                }

                // Text entry applies to at most one selected object.
                if (this.View.ObjectCount > 1)
                    return;
                foreach (ItiDrawObject drawObject in View.SelctedObjectAll)
                {
                    // The first ItiRect found becomes the only selection. IsInputKey keeps the key
                    // for the control, so it is not used for dialog navigation.
                    if (drawObject is ItiRect)
                    {
                        View.ClearSelectObjectList(Workspace, true);
                        View.SelctedObjectAll.Add(drawObject);
                        ItiApp.MainFrame.ShowProperty();
                        drawObject.SetSelection = true;
                        e.IsInputKey = true;
                        ShowItiFormatBox((ItiRect)(drawObject));
                        return;
                    }
                }

            }

        }

        private void pictureBoxObjectView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (Document == null)
                return;

            if (Document.BackgroundImage == null)
                return;

            // Same key filter as the main window's preview handler: F2, Enter, or a printable key
            // without Ctrl or Alt. The keypad keys from NumPad1 up to but not including Divide
            // count only while NumLock is on.
            if (e.KeyData == Keys.F2 || e.KeyData == Keys.Enter || (!e.Control && !e.Alt &&
             ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.OemSemicolon && e.KeyCode < Keys.OemBackslash)
                || (System.Windows.Forms.Control.IsKeyLocked(Keys.NumLock) && (e.KeyCode > Keys.NumPad0 && e.KeyCode < Keys.Divide)))))
            {
                if (System.Windows.Forms.Control.MouseButtons != 0)
                    return;
                TextEditor.Enabled = true;

                if (ItiPrpRect.m_bInputSettle == false)
                {
                    MessageBox.Show(Resources.MsgEquInputSettle,
                        Application.ProductName);
                    return;
                }
                if (this.View.ObjectCount > 1)
                    return;
                foreach (ItiDrawObject drawObject in View.SelctedObjectAll)
                {
                    if (drawObject is ItiRect)
                    {
                        View.ClearSelectObjectList(Workspace, true);
                        View.SelctedObjectAll.Add(drawObject);
                        ItiApp.MainFrame.ShowProperty();
                        drawObject.SetSelection = true;
                        e.IsInputKey = true;
                        ShowItiFormatBox((ItiRect)(drawObject));
                        return;
                    }
                }
            }

            // Escape is ignored while an object is being picked for formula editing.
            if (e.KeyData == Keys.Escape)
            {
                if (Document.IsSelectObjectModeForFormulaEdit)
                    return;
                if (View.m_itiCreateOption != 0)
                {
                    switch (View.m_itiCreateOption)
                    {
                        case ItiEnumCreateOption.createText:
                        case ItiEnumCreateOption.createImage:
                        case ItiEnumCreateOption.createShap:
                        case ItiEnumCreateOption.createRectSet:
                        case ItiEnumCreateOption.createTableLinker:
                        case ItiEnumCreateOption.createRecogRegion:
                        case ItiEnumCreateOption.createLabelTable:
                        case ItiEnumCreateOption.createChecker:
                        case ItiEnumCreateOption.createQrcode:
                        case ItiEnumCreateOption.createBarcode:
                            Workspace.Cursor = Cursors.Default;
                            // Nothing is selected, so only the create mode is dropped and the
                            // method returns early, skipping ClearProperty. Table-link,
                            // label-table and recognition-region modes also repaint the workspace
                            // and refresh the toolbar here.
                            if (View.ObjectCount < 1)
                            {
                                if (ItiEnumCreateOption.createTableLinker == View.m_itiCreateOption ||
                                    ItiEnumCreateOption.createLabelTable == View.m_itiCreateOption ||
                                    ItiEnumCreateOption.createRecogRegion == View.m_itiCreateOption)
                                {
                                    View.m_itiCreateOption = ItiEnumCreateOption.select;
                                    Workspace.Invalidate();
                                    UpdateToolStrip();
                                }
                                else
                                    View.m_itiCreateOption = ItiEnumCreateOption.select;
                                return;
                            }
                            View.m_itiCreateOption = ItiEnumCreateOption.select;
                            // The left button still being down means an object is mid-creation.
                            // That half-built object is removed from the document instead of being
                            // kept.
                            if (System.Windows.Forms.Control.MouseButtons == MouseButtons.Left)
                            {
                                if (View.SelctedObject is ItiTableLink)
                                {
                                    ItiTableLink selectedTbl = View.SelctedObject as ItiTableLink;
                                    // In command-line processing the formula sheet comes from
                                    // ItiApp instead of the main frame.
                                    FarPoint.Win.Spread.SheetView shSheetForFormula = ItiApp.IsProcessCommandLine ? ItiApp.fpSheetForFormula : ItiApp.MainFrame.SheetForFormula;
                                    // Cancelling a table link resets every linked cell to an empty
                                    // formula and the value "0". The rows run from 0 to m_nNumRows
                                    // - 1. The columns come from m_listSelectOrder, which is
                                    // 1-based, so a stored 3 addresses sheet column 2. A failing
                                    // cell is logged and the loop moves on.
                                    for (int i = 0; i < selectedTbl.m_nNumRows; i++)
                                    {
                                        for (int j = 0; j < selectedTbl.m_listSelectOrder.Count; j++)
                                        {
                                            try
                                            {
                                                shSheetForFormula.SetFormula(i, selectedTbl.m_listSelectOrder[j] - 1, "");
                                                shSheetForFormula.SetValue(i, selectedTbl.m_listSelectOrder[j] - 1, "0");
                                            }
                                            catch (Exception Err)
                                            {
                                                ItiApp.WriteEVNETECLogFile(Err.ToString());
                                            }
                                        }
                                    }
                                }
                                Document.m_listObjects.Remove(View.SelctedObject);
                                View.ClearSelectObjectList(Workspace, true);
                            }
                            break;
                    }

                    // Any create option not listed in the switch also ends up back in select mode
                    // here.
                    View.m_itiCreateOption = ItiEnumCreateOption.select;

                    Workspace.Invalidate();
                    UpdateToolStrip();

                    ClearProperty();
                }
                else
                {
                    // With no create mode, Escape cancels a move or resize in progress. That needs
                    // a selection and a recorded button-down point; (-1, -1) means no press is
                    // recorded.
                    if (View.ObjectCount < 1 || View.m_ptLBtnDown.X == -1 || View.m_ptLBtnDown.Y == -1)
                        return;
                    if (ItiPrpRect.m_bInputSettle == false)
                    {
                        return;
                    }
                    // Regions are not restored while several objects are being rotated together.
                    if (View.m_itiResizeState != ItiEnumResize.Rotate || View.ObjectCount <= 1)
                    {
                        if (View.ObjectCount > 0 && View.SelctedObject is ItiRectSet)
                            return;
                        Region region = new Region();
                        // Copies are being dragged. Swap the two lists so SelctedObjectAll gets
                        // back the objects held in m_listCopiedObj, and the dragged set moves into
                        // m_listCopiedObj. The clip regions of both sets are then invalidated, so
                        // the originals and the abandoned copies both repaint.
                        if (View.m_listCopiedObj.Count > 0)
                        {
                            List<ItiDrawObject> listTmp = new List<ItiDrawObject>();
                            listTmp.AddRange(View.m_listCopiedObj);
                            View.m_listCopiedObj.Clear();
                            View.m_listCopiedObj.AddRange(View.SelctedObjectAll);
                            View.SelctedObjectAll.Clear();
                            View.SelctedObjectAll.AddRange(listTmp);
                            listTmp.Clear();
                            if (View.SelctedObject is ItiTableLink)
                            {
                                foreach (ItiDrawObject drawObject in View.SelctedObjectAll)
                                {
                                    drawObject.SetPreview = false;
                                    region.Union(drawObject.ClipRegion());
                                    drawObject.CancelResize();
                                }
                            }
                            else
                            {
                                foreach (ItiDrawObject drawObject in View.SelctedObjectAll)
                                {
                                    drawObject.SetPreview = false;
                                    region.Union(drawObject.ClipRegion());
                                }
                                foreach (ItiDrawObject drawObject in View.m_listCopiedObj)
                                    region.Union(drawObject.ClipRegion());
                            }

                            View.m_listCopiedObj.Clear();
                        }
                        else
                        {
                            // A texture resize in progress is left alone, and the selection and
                            // resize state are kept.
                            if (View.ObjectCount > 0 && View.bIsTextureResize == true)
                            {
                                return;
                            }
                            foreach (ItiDrawObject drawObject in View.SelctedObjectAll)
                            {
                                // The region is taken before and after CancelResize so both the
                                // dragged area and the restored area are repainted.
                                region.Union(drawObject.ClipRegion());
                                drawObject.CancelResize();
                                region.Union(drawObject.ClipRegion());
                            }
                        }
                        Workspace.Invalidate(region);
                    }

                    View.m_itiResizeState = ItiEnumResize.none;
                    // Restores the (-1, -1) sentinel so a later Escape returns early until the
                    // next button press.
                    View.m_ptLBtnDown = new PointF(-1, -1);
                    View.ClearSelectObjectList(Workspace, true);
                    ClearProperty();

                    View.m_itiCreateOption = ItiEnumCreateOption.select;
                    Workspace.Cursor = Cursors.Default;
                }
            }   // if (e.KeyData == Keys.Escape) {
        } // private void pictureBoxObjectView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)

        private void pictureBoxObjectView_KeyUp(object sender, KeyEventArgs e)
        {
            // Runs only in select mode (create option 0), with the workspace focused and at least
            // one object selected.
            if (Workspace.Focused && (int)View.m_itiCreateOption == 0 && View.ObjectCount > 0)
            {
                // Shift is masked off so Shift+arrow also refreshes the property panel after a
                // nudge.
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
            // Setting and Help always stay enabled, whatever bEnable is.
            this.menuSetting.Enabled = true;
            this.menuHelp.Enabled = true;
        }   // public void enableAllMenu(bool bEnable = true)

        public void enableMenuForTabLeftPrint(bool bEnable = true)
        {
            // TabLeft, Printは有効
            // その他のメニューはbEnableに従う
            // Menu File
            this.menuFile.Enabled = true;
            // The File menu itself stays enabled so it can still be opened; its items follow
            // bEnable.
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

        public void enableObjectMenu(bool bEnable = true)
        {
            // Menu Object
            this.menuObject.Enabled = bEnable;
        }   // public void enableObjectMenu(bool bEnable)

        private void MainFrame_KeyDown(object sender, KeyEventArgs e)
        {
            // Holding Ctrl during a create mode switches to select mode for now. The create mode
            // is parked in enumPreCreateState and brought back on the Ctrl key-up. Ctrl, Space and
            // Shift share that one slot, so a second hold is ignored until the first is released.
            if (e.Control && View.m_itiCreateOption != 0 && enumPreCreateState == 0 && !View.m_bIsObjectCreating)
            {
                enumPreCreateState = View.m_itiCreateOption;
                View.m_itiCreateOption = ItiEnumCreateOption.select;
                ItiApp.MainFrame.Workspace.Cursor = Cursors.Default;
                UpdateToolStrip();

                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            // Space starts hand panning, but not while copies are being dragged, because that drag
            // relies on the mouse-move path.
            if (e.KeyData == Keys.Space && !bIsHoldView && enumPreCreateState == 0 && Workspace.Focused && View.m_listCopiedObj.Count == 0)
            {
                bIsHoldView = true;
                cursorPre = Workspace.Cursor;
                Workspace.Cursor = m_cursorHandUnhold;
                Workspace.Focus();
                enumPreCreateState = View.m_itiCreateOption;

                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            if (e.KeyData == Keys.Shift && !bHoldRotater && enumPreCreateState == 0 && Workspace.Focused)
            {
                bHoldRotater = true;
                cursorPre = Workspace.Cursor;
                Workspace.Focus();
                enumPreCreateState = View.m_itiCreateOption;

                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            if (Document != null)
            {
                if (Document.BackgroundImage == null)
                {
                    // With no background image the keyboard goes to the spreadsheet, unless a
                    // formula is being edited or the sheet is already editing or focused.
                    if (Document.m_itiTable.m_sheet != null && !m_bFomulaEditing)
                        if (!SpreadMain.EditMode && !SpreadMain.Focused)
                            SpreadMain.Focus();
                }
            }
            
            // While copies are dragged, a change in Ctrl or Shift replays a mouse move at the
            // current cursor, so the drag preview updates without moving the mouse. bCtrlPressed
            // and bShiftPressed hold the last seen state, so the replay happens only on a change.
            if (View != null && View.m_listCopiedObj.Count > 0)
            {
                bool bCtrl = (ModifierKeys & Keys.Control) == Keys.Control;
                bool bShift = (ModifierKeys & Keys.Shift) == Keys.Shift;
                if (bCtrlPressed != bCtrl || bShiftPressed != bShift)
                {
                    Point pt = Point.Empty;
                    GetCursorPos(ref pt);
                    pt = this.Workspace.PointToClient(pt);
                    View.On_MouseMoving(Workspace,
                        new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0), bClicked);
                }
                bCtrlPressed = bCtrl;
                bShiftPressed = bShift;
            }

        }   // private void MainFrame_KeyDown(object sender, KeyEventArgs e)

        public void MainFrame_KeyUp(object sender, KeyEventArgs e)
        {
            UpdateStatusBar();
            if (View == null)
                return;

            if (e.KeyValue == (int)Keys.ControlKey && enumPreCreateState != 0 && !View.m_bIsObjectCreating)
            {
                View.m_itiCreateOption = enumPreCreateState;
                enumPreCreateState = ItiEnumCreateOption.select;
                ItiApp.MainFrame.Workspace.Cursor = Cursors.Cross;
                UpdateToolStrip();
            }
            if (e.KeyValue == (int)Keys.Space && bIsHoldView)
            {
                bIsHoldView = false;
                View.m_itiCreateOption = enumPreCreateState;
                // After a Space pan, table-link and label-table modes come back only if their
                // toggle in the property panel is still selected; otherwise the mode drops to
                // select.
                if (View.m_itiCreateOption == ItiEnumCreateOption.createTableLinker)
                {
                    if (!form_property.toggleTableMode.Selected)
                        View.m_itiCreateOption = ItiEnumCreateOption.select;
                }
                if (View.m_itiCreateOption == ItiEnumCreateOption.createLabelTable)
                {
                    if (!form_property.toggleLabelMode.Selected)
                        View.m_itiCreateOption = ItiEnumCreateOption.select;
                }
                enumPreCreateState = ItiEnumCreateOption.select;
                Workspace.Cursor = (cursorPre != null) ? cursorPre : Cursors.Default;
                cursorPre = null;
            }
            if (e.KeyValue == (int)Keys.Shift && bHoldRotater)
            {
                bHoldRotater = false;
                View.m_itiCreateOption = enumPreCreateState;
                enumPreCreateState = ItiEnumCreateOption.select;
                Workspace.Cursor = (cursorPre != null) ? cursorPre : Cursors.Default;
                cursorPre = null;
            }
            // The key-up is always passed on as unhandled.
            e.Handled = false;
            // Same modifier replay as on key-down, so releasing Ctrl or Shift also refreshes the
            // drag preview.
            if (View != null && View.m_listCopiedObj.Count > 0)
            {
                bool bCtrl = (ModifierKeys & Keys.Control) == Keys.Control;
                bool bShift = (ModifierKeys & Keys.Shift) == Keys.Shift;
                if (bCtrlPressed != bCtrl || bShiftPressed != bShift)
                {
                    Point pt = Point.Empty;
                    GetCursorPos(ref pt);
                    pt = this.Workspace.PointToClient(pt);

                    View.On_MouseMoving(Workspace,
                        new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0), bClicked);
                }
                bCtrlPressed = bCtrl;
                bShiftPressed = bShift;
            }

        }   // private void MainFrame_KeyUp(object sender, KeyEventArgs e)

        private void MainFrame_DragEnter(object sender, DragEventArgs e)
        {
            if (bDisable_dragdrop)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            // With a popup open the effect is left as it already was.
            if (bPopupOpen)
                return;
            string[] format = e.Data.GetFormats();
            foreach (string s in format)
                if (s == "FileDrop")
                {
                    string s0 = "";
                    string[] strs = (string[])e.Data.GetData(s);
                    // Only the first dropped file decides the effect, because the loop returns
                    // after one item. The extension is the text after the last dot, lowercased; a
                    // name with no dot is compared whole. GIF is refused even when it is in the
                    // image list.
                    foreach (string str in strs)
                    {
                        s0 = str.Substring(str.LastIndexOf(".") + 1);
                        s0 = s0.ToLower();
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
