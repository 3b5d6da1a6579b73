/*
 * Opens a saved document file into the main frame and then restores the window layout that was
 * saved with it. First it checks that the file exists and is not the file already held open,
 * offers to save a modified document, and closes every open tab. It then picks a reading route
 * from the format version: one legacy reader, one converter per version from TP4 to TP9, or a
 * header read for the newest files, which may also need decryption. The loaded data is spread over
 * new tabs, and the view-state values are copied into the registry auto values before each
 * dialog's show routine runs. The field lockStream keeps the loaded file open between calls, and
 * m_bCancel records a cancelled or refused open.
 */
using BelneTo.Extension.ItiCollapsePanel;
using BelneTo.PropSheet.Commons;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;

using TTR = BelneTo.Properties.Resources;

namespace BelneTo
{
    partial class MainFrame
    {
        //
        // メインフォームパネルクラスの拡張メソッド
        //

        #region ■ファイルを開く処理・最近使用したファイル
        private Boolean OpenFile(string strFileName, List<int> tab2open = null, bool bObjectListShow = true)
        {
            // FileOpenHeader is the only place that sets this record number. On every other route
            // it stays 0 when it is passed to OpenData.
            int nRecordNo = 0;
            // A file that is gone is reported before the open pages are closed, as the recent list does.
            if (!File.Exists(strFileName))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(TTR.FileNoFile, strFileName), System.Windows.Forms.Application.ProductName);
                return false;
            }
            // A missing file returns false without setting m_bCancel. The same-file case below
            // does set it, so callers can tell a refusal apart from a failure.
            if (this.lockStream != null)
            {
                // The path held by the lock stream is compared as a plain string. A match stops
                // the open before any tab is closed or any prompt appears.
                if (this.lockStream.Name == strFileName)
                {
                    System.Windows.Forms.MessageBox.Show("このファイルは現在編集中です。", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    m_bCancel = true;
                    return false;
                }
            }
            // The save prompt is offered only when NewMode is 0. In any other mode, unsaved
            // changes are not asked about before the tabs are closed.
            if (NewMode == 0)
            {
                if (null != this.Document)
                {
                    if (this._iti6document.IsModified)
                    {
                        // Yes runs the normal save handler and then carries on opening. No carries
                        // on and drops the changes. Cancel sets m_bCancel and returns false with
                        // the current document untouched.
                        switch (System.Windows.Forms.MessageBox.Show(TTR.NotifyFileSave, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Warning))
                        {
                            case System.Windows.Forms.DialogResult.Yes:
                                {
                                ItiApp.WriteBJYLogFile("<< MF-6-2-1(S)");
                                    this.menuFileSave_Click(this, null);
                                ItiApp.WriteBJYLogFile(">> MF-6-2-1(E)");
                                }
                                break;
                            case System.Windows.Forms.DialogResult.No:
                                {
                                ItiApp.WriteBJYLogFile("<< MF-6-2-2(S)");
                                }
                                break;
                            case System.Windows.Forms.DialogResult.Cancel:
                                ItiApp.WriteBJYLogFile("<< MF-6-2-3(S)");
                                this.m_bCancel = true;
                                return false;
                        }
                    }
                    
                }
            }
                // procRemoveTab returning false ends the open with the old tabs still in place.
                // The cached largest bitmap and its size are cleared only after the tabs are gone.
                if (this.tabControl.TabPages.Count > 0)
                {
                    if (procRemoveTab(true, 0) == false) return false;

                    m_bkMaxSize = null;
                    m_nMaxBitmapSize = 0;
                }
                
                ItiApp.WriteBJYLogFile("<< MF-5-1(S)");
                BinaryFormatter formatter = new BinaryFormatter();
                // The custom binder takes part in every Deserialize call below, including the
                // TP4/TP5 route and the decrypted route.
                formatter.Binder = new ItiDocumentBinder();
                FileStream fileStream = null;
                
                ItiApp.WriteBJYLogFile("<< MF-5-2(S)");
                    
                    ItiApp.WriteBJYLogFile("<< MF-5-3(S)");
                    // TPVersion is read right after this call to choose the reading route. Files
                    // whose version number is below 10 get a notice but still open.
                    ItiApp.RetrieveFileFormat(strFileName);
                    if ((int)(ItiApp.TPVersion) < 10) System.Windows.Forms.MessageBox.Show(TTR.NotifyOldVersionFile, System.Windows.Forms.Application.ProductName);
                    // Versions below TP4 are read by the legacy reader into a single new tab, and
                    // TPVersion is then set to TPX. This route skips the deserialization section
                    // entirely.
                    if ((int)(ItiApp.TPVersion) < (int)(ItiVersion.TP4))
                    {
                        ItiApp.TPVersion = ItiVersion.TPX;
                        ItiApp.WriteBJYLogFile("<< MF-5-3-a(S)");
                        procNewTab(true, false, false);
                        this.Document.OpenJalrelin3File(strFileName);
                        ItiApp.WriteBJYLogFile(">> MF-5-3-a(E)");
                        // When tab2open is given, the document gets the fixed placeholder name
                        // instead of the path. The same rule appears again on the main route.
                        this._iti6document.m_strFileName = (null != tab2open ? "無題" : strFileName);
                        
                        // A document read on this route always starts out marked as modified.
                        this._iti6document.IsModified = true;
                        DockPropertyAndObjList(bObjectListShow);

                        ItiApp.MainFrame.ShowProperty();

                        this.ResizeBackScreen(this.Workspace, new EventArgs());
                        // Such a file carries no window layout: the one applied below is the window's own.
                        this._iti6document.SetEditState(this);
                        try
                        {
                            if (this.lockStream != null)
                            {
                                this.lockStream.Close();
                                this.lockStream = null;
                            }
                            // FileStream with only a FileMode opens for read and write and lets
                            // others read but not write, so the source file stays locked while it
                            // is open here. If opening fails, the document stays open with no
                            // lock.
                            this.lockStream = new FileStream(strFileName, FileMode.Open);
                        }
                        catch
                        {
                            this.lockStream = null;
                        }
                    }
                    else
                    {
                        #region New File Opeing Process
                        // Only FileOpenHeader fills these three values. On the TP4 to TP9 routes
                        // they keep NONE, empty and 0, so TP6 to TP9 fall through to the plain
                        // Deserialize below.
                        ItiPlatform platform = ItiPlatform.NONE;
                        string secCode = "";
                        long offset = 0;
                        
                            try
                            {
                                ItiApp.WriteBJYLogFile("<< MF-5-3-1(S)");
                                if (ItiApp.TPVersion == ItiVersion.TP4)
                                {
                                    // The converter returns the path of the file that is actually
                                    // read. The lock taken later is set on this converted path,
                                    // not on strFileName.
                                    string convertedPath = BelneTo.Extension.Jalrelin4Linker.Jalrelin4Linker.Convert(strFileName);
                                    try
                                    {
                                        fileStream = new FileStream(convertedPath, FileMode.Open);
                                    }
                                    catch (Exception e) // 新規作成されたtpxで書込許可が無いことがある（ofsファイルも同じ）
                                    {
                                        // The converted file is first opened for read and write.
                                        // Only UnauthorizedAccessException leads to a read-only
                                        // retry; any other error is passed up to the outer catch,
                                        // which logs it and reports access denied.
                                        if (e is UnauthorizedAccessException) fileStream = new FileStream(convertedPath, FileMode.Open, FileAccess.Read); else throw e;
                                    }
                                }
                                else if (ItiApp.TPVersion == ItiVersion.TP5)
                                {
                                    string convertedPath = BelneTo.Extension.Jalrelin5Linker.Jalrelin5Linker.Convert(strFileName);
                                    try
                                    {
                                        fileStream = new FileStream(convertedPath, FileMode.Open);
                                    }
                                    catch (Exception e) // 新規作成されたtpxで書込許可が無いことがある（ofsファイルも同じ）
                                    {
                                        if (e is UnauthorizedAccessException) fileStream = new FileStream(convertedPath, FileMode.Open, FileAccess.Read); else throw e;
                                    }
                                }
                                else if (ItiApp.TPVersion == ItiVersion.TP6)
                                {
                                    string convertedPath = BelneTo.Extension.Jalrelin6Linker.Jalrelin6Linker.Convert(strFileName);
                                    try
                                    {
                                        fileStream = new FileStream(convertedPath, FileMode.Open);
                                    }
                                    catch (Exception e) // 新規作成されたtpxで書込許可が無いことがある（ofsファイルも同じ）
                                    {
                                        if (e is UnauthorizedAccessException) fileStream = new FileStream(convertedPath, FileMode.Open, FileAccess.Read); else throw e;
                                    }
                                }
                                else if (ItiApp.TPVersion == ItiVersion.TP7)
                                {
                                    string convertedPath = BelneTo.Extension.Jalrelin7Linker.Jalrelin7Linker.Convert(strFileName);
                                    try
                                    {
                                        fileStream = new FileStream(convertedPath, FileMode.Open);
                                    }
                                    catch (Exception e) // 新規作成されたtpxで書込許可が無いことがある（ofsファイルも同じ）
                                    {
                                        if (e is UnauthorizedAccessException) fileStream = new FileStream(convertedPath, FileMode.Open, FileAccess.Read); else throw e;
                                    }
                                }
                                else if (ItiApp.TPVersion == ItiVersion.TP8)
                                {
                                    string convertedPath = BelneTo.Extension.Jalrelin8Linker.Jalrelin8Linker.Convert(strFileName);
                                    try
                                    {
                                        fileStream = new FileStream(convertedPath, FileMode.Open);
                                    }
                                    catch (Exception e) // 新規作成されたtpxで書込許可が無いことがある（ofsファイルも同じ）
                                    {
                                        if (e is UnauthorizedAccessException) fileStream = new FileStream(convertedPath, FileMode.Open, FileAccess.Read); else throw e;
                                    }
                                }
                                else if (ItiApp.TPVersion == ItiVersion.TP9)
                                {
                                    string convertedPath = BelneTo.Extension.Jalrelin9Linker.Jalrelin9Linker.Convert(strFileName);
                                    try
                                    {
                                        fileStream = new FileStream(convertedPath, FileMode.Open);
                                    }
                                    catch (Exception e) // 新規作成されたtpxで書込許可が無いことがある（ofsファイルも同じ）
                                    {
                                        if (e is UnauthorizedAccessException) fileStream = new FileStream(convertedPath, FileMode.Open, FileAccess.Read); else throw e;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        // The newest format is opened read-only from the start.
                                        // The stream is passed by ref, so the header reader may
                                        // replace it, and it returns the platform, key text, data
                                        // offset and record number.
                                        fileStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
                                        platform = FileOpenHeader(ref fileStream, ref secCode, ref offset, ref nRecordNo);
                                    }
                                    catch (Exception e)
                                    {
                                        // If the header read is refused, the file is reopened
                                        // read-only and platform stays NONE, so the data is then
                                        // deserialized from the reopened stream as plain data.
                                        if (e is UnauthorizedAccessException) fileStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read); else throw e;
                                    }
                                    // Every route in this else branch ends with TPVersion set to
                                    // TPX.
                                    ItiApp.TPVersion = ItiVersion.TPX;
                                }
                                
                            }
                            catch (Exception exp)
                            {
                                // The failure is logged and reported, but the method does not
                                // return here. If no stream was opened, deserialization is skipped
                                // and the empty-document branch below takes over.
                                ItiApp.WriteBJYLogFile(exp.ToString());
                                System.Windows.Forms.MessageBox.Show(string.Format(TTR.FileOpenAccessDenied, strFileName), System.Windows.Forms.Application.ProductName);
                            }
                            Iti6Document cleartextiti6doc = null;
                            if (fileStream != null)
                            {
                                cleartextiti6doc = new Iti6Document();
                                try
                                {
                                    // TP4 and TP5 files hold a single page document. It is placed
                                    // as TabDocument, with CurrentPage set to 0.
                                    if (ItiApp.TPVersion == ItiVersion.TP4 || ItiApp.TPVersion == ItiVersion.TP5)
                                    {
                                        cleartextiti6doc.CurrentPage = 0;
                                        cleartextiti6doc.TabDocument = (ItiDocument)formatter.Deserialize(fileStream);
                                    }
                                    else
                                    {
                                        if (platform == ItiPlatform.WEB)
                                        {
                                            // Web-platform data is parsed straight from the stream
                                            // into the document passed by ref.
                                            Iti6Document.ParseWebBinary(fileStream, ref cleartextiti6doc);
                                        }
                                        else if (platform == ItiPlatform.APPSEC)
                                        {
                                            MemoryStream cipherStream = new MemoryStream();
                                            // Decryption starts at byte 32 of the file. The
                                            // header's offset is measured from the file start, so
                                            // 32 is taken off to find the same place in the
                                            // decrypted stream; for example, an offset of 96
                                            // becomes position 64.
                                            fileStream.Position = 32;
                                            ItiApp.ProcessCipher(ItiApp.OperationType.DecryptFile, fileStream, cipherStream, ItiApp.getMd5Hash(secCode));
                                            cipherStream.Position = offset - 32;
                                            cleartextiti6doc = (Iti6Document)formatter.Deserialize(cipherStream);
                                        }
                                        else
                                        {
                                            cleartextiti6doc = (Iti6Document)formatter.Deserialize(fileStream);
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // Any failure while reading the data shows the missing-file
                                    // message and drops the partial result. Because the catch
                                    // returns nothing, the stream is still closed below.
                                    System.Windows.Forms.MessageBox.Show(string.Format(TTR.FileNoFile, strFileName), System.Windows.Forms.Application.ProductName);
                                    cleartextiti6doc = null;
                                }

                                fileStream.Close();
                            }
                            try
                            {
                                if (this.lockStream != null)
                                {
                                    this.lockStream.Close();
                                    this.lockStream = null;
                                }
                                // The lock is retaken on the stream's own path, which is the
                                // converted file on the TP4 to TP9 routes. No lock is kept when
                                // tab2open is given or when the path equals ItiApp.TabContentPath.
                                if (ItiApp.TabContentPath != strFileName && null == tab2open) this.lockStream = new FileStream(fileStream.Name, FileMode.Open);
                            }
                            catch
                            {
                                this.lockStream = null;
                            }

                            ItiApp.WriteBJYLogFile("<< MF-5-3-3(S)");
                            // When nothing was loaded, the old tabs are already closed. A blank
                            // document and an empty viewer list are set up, the new-file handler
                            // runs, and false is returned.
                            if (null == cleartextiti6doc)
                            {
                                _iti6document = new Iti6Document();
                                this._lstitiobject_viewer = new List<ItiObjectView>();
                                this.menuFileNew_Click(this, new EventArgs(), false);
                                ItiApp.WriteBJYLogFile(">> MF-5-3-3(S)");

                                return false;
                            }
                            ItiApp.TPVersion = ItiVersion.TPX;
                            ItiApp.WriteBJYLogFile("<< MF-5-3-4(S)");
                            this._iti6document.m_strFileName = (null != tab2open ? "無題" : strFileName);
                            if (tab2open == null)
                            {
                                // The number of tabs created is the file's document count, or the
                                // number of entries in tab2open when a subset is requested.
                                // OpenData receives the same list and the record number.
                                for (int i = 0; i < cleartextiti6doc.DocumentCount; i++) procNewTab(true, false, false);
                            }
                            else
                            {
                                for (int i = 0; i < tab2open.Count; i++) procNewTab(true, false, false);
                            }
                            this._iti6document.OpenData(cleartextiti6doc, tab2open, 0, nRecordNo);
                            // Formula-edit object selection is switched off on the loaded page
                            // document, so the open never starts in that mode.
                            if(cleartextiti6doc.TabDocument != null) cleartextiti6doc.TabDocument.IsSelectObjectModeForFormulaEdit = false;

                            for (int i = 0; i < this._iti6document.DocumentCount; i++)
                            {
                                // Refresh Appearance on spread sheet
                                ItiApp.IsTabAddNewing = true;
                                // IsTabAddNewing is raised only while the selected tab changes.
                                // Each tab is selected in turn so that Document and CurrentSheet
                                // refer to that page.
                                tabControl.SelectedIndex = i;
                                ItiApp.IsTabAddNewing = false;
                                // The tab takes the page's saved name (new tabs get numbered ones).
                                CurrentSheet.Title = Document.SheetName;
                                // The table is rebuilt for every tab when the whole file is
                                // opened. When a subset is opened, this rebuild is skipped.
                                if (tab2open == null) doTableRefresh(true);
                            }


                            // IsUserInteractive is true only while RefreshFile runs.
                            ItiApp.IsUserInteractive = true;
                            RefreshFile(strFileName, bObjectListShow);
                            ItiApp.IsUserInteractive = false;

                            if (View != null)
                                this.View.bIsGot_print_area_info = false;

                            // The print settings come from the document of the last tab visited in
                            // the loop above. Landscape is the inverse of the saved portrait flag.
                            printDocument.PrinterSettings.PrinterName = this.Document.m_strPrinterName;
                            printDocument.DefaultPageSettings.PaperSize = this.Document.m_PaperSize;
                            printDocument.DefaultPageSettings.PaperSource = this.Document.m_PaperSource;
                            printDocument.DefaultPageSettings.Landscape = !this.Document.m_bPrintPortrait;

                            // The document starts unmodified only when the extension is exactly
                            // ".tpx" and no tab subset was requested. Because the comparison is
                            // case-sensitive, "a.tpx" starts clean, while "a.TPX" or a converted
                            // older file starts modified.
                            if ((Path.GetExtension(strFileName) != ".tpx") || (null != tab2open))
                                this._iti6document.IsModified = true;
                            else
                                this._iti6document.IsModified = false;
                        #endregion
                    }
                ItiApp.WriteBJYLogFile("<< MF-5-4(S)");

                // The steps from here run after both the legacy route and the main route.
                this.ribbonSelect.Checked = true;
                this.ribbonSelect.RedrawCheckedState();
                if(null != this.Document) this.ShowRuler(this.Document.m_bIsRulerOn);
                this.tabControl.SelectedIndex = 0;
                
                ItiApp.WriteBJYLogFile("<< MF-5-5(S)");

                ItiApp.WriteBJYLogFile("<< MF-5-6(S)");
                // A table container whose parent is not a splitter panel is sitting in a floating
                // window. That window is closed before the layout is restored.
                if (!(this.ContainerTable.Parent is System.Windows.Forms.SplitterPanel)) ((Form)this.ContainerTable.Parent).Close();
                int selectTabPageOnLoad = 0;
                
                // This value is read right after index 0 has been selected above.
                selectTabPageOnLoad = tabControl.SelectedIndex;
                for (int i = 0; i < tabControl.TabPages.Count; i++)
                {
                    tabControl.SelectedIndex = i;
                    CurrentPage = i;
                    // Each tab's own view state sets the table splitter distance and hides the
                    // table panel. A TableOpened value of 1 collapses Panel2.
                    ContainerAll.SplitterDistance = ItiApp.MainFrame._iti6document.TabDocument.VIEWSTATE_TableSplitterDistance;
                    ContainerAll.Panel2Collapsed = (ItiApp.MainFrame._iti6document.TabDocument.VIEWSTATE_TableOpened == 1 ? true : false);
                }
                    tabControl.SelectedIndex = selectTabPageOnLoad;
                    CurrentPage = selectTabPageOnLoad;
                    // The table dialog flag and position are copied from the file into the
                    // registry auto values. The check below reads those registry values.
                    ItiRegistry.AutoValue.TableDialogShowed = ItiApp.MainFrame._iti6document.VIEWSTATE_TableDialogShowed;
                    ItiRegistry.AutoValue.TableDialogPosition = ItiApp.MainFrame._iti6document.VIEWSTATE_TableDialogPosition;
                    // To float the table, the table container is moved into a new dialog that
                    // fills it. The docked table panel and its ribbon button are hidden, and
                    // m_bIsTablePanelDocked is set to true.
                    if (ItiRegistry.AutoValue.TableDialogShowed == 1 && (this.SpreadMain.Parent is Panel)) //open at floating dialog form
                    {
                        ItiTblDlgFrame spd = new ItiTblDlgFrame((Panel)ContainerTable.Parent);
                        spd.Controls.Clear();
                        spd.Text = "表データ";
                        spd.Controls.Add(ContainerTable);
                        ContainerTable.Dock = System.Windows.Forms.DockStyle.Fill;

                        ribbonTableWindow.Visible = false;
                        spd.Size = ItiRegistry.AutoValue.TableDialogPosition.Size;
                        spd.BackColor = Color.FromArgb(150, 150, 150);
                        this.ContainerAll.Panel2Collapsed = true;
                        spd.TopMost = ItiRegistry.AutoValue.ShowAtTop;
                        spd.Show(this);
                        // A visible startup dialog is brought back above the table dialog that was
                        // just shown.
                        if (null != this.startupdlg && this.startupdlg.Visible) this.startupdlg.BringToFront();
                        m_bIsTablePanelDocked = true;

                        restoreToolStripTooltip();
                    }
                    ResizeBackScreen(null, null);
                    // 拡大率の表示
                    ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32((ItiApp.MainFrame.Document.m_fZoom * 100))) + "%";
                    IsLoading = true;
                    // IsLoading is raised only while the trackbar value is set.
                    ToolBackgroundTrackerBar.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
                    IsLoading = false;

                    this.UpdateTitleBar();
                    // The title bar and the recent file list are updated only on a successful
                    // open.
                    this.UpdateRecentFileList(strFileName);
                    ItiApp.WriteBJYLogFile(">> MF-5(E)");
                // For each panel, the file's view state is copied into the registry first, because
                // the show routine reads it. ShowFixSubDialog, for example, floats the panel when
                // the flag is 1 and docks it otherwise.
                ItiRegistry.AutoValue.ObjectListDialogShowed = ItiApp.MainFrame._iti6document.VIEWSTATE_ObjectListDialogShowed;
                ItiRegistry.AutoValue.ObjectListDialogPosition = ItiApp.MainFrame._iti6document.VIEWSTATE_ObjectListDialogPosition;
                m_prpObjListCollapsePanel.PanelState = (ItiApp.MainFrame._iti6document.VIEWSTATE_ObjectListExpanded == 1 ? PanelState.Open : PanelState.Closed);
                ShowObjectListDialog();

                ItiRegistry.AutoValue.FixSubDialogShowed = ItiApp.MainFrame._iti6document.VIEWSTATE_FixSubDialogShowed;
                ItiRegistry.AutoValue.FixSubDialogPosition = ItiApp.MainFrame._iti6document.VIEWSTATE_FixSubDialogPosition;
                m_prpFixSubCollapsePanel.PanelState = (ItiApp.MainFrame._iti6document.VIEWSTATE_FixSubExpanded == 1 ? PanelState.Open : PanelState.Closed);
                ShowFixSubDialog();

                ItiRegistry.AutoValue.PropertyDialogShowed = ItiApp.MainFrame._iti6document.VIEWSTATE_PropertyDialogShowed;
                ItiRegistry.AutoValue.PropertyDialogPosition = ItiApp.MainFrame._iti6document.VIEWSTATE_PropertyDialogPosition;
                m_prpPanelCollapsePanel.PanelState = (ItiApp.MainFrame._iti6document.VIEWSTATE_PropertyExpanded == 1 ? PanelState.Open : PanelState.Closed);
                ShowPropertyWnd();
                // The splitter distance is saved before the window is moved, resized and
                // maximized, and set back afterwards.
                int nSplitterDistance = ContainerAll.SplitterDistance;
                this.Location = ItiApp.MainFrame._iti6document.VIEWSTATE_MainWindowPosition.Location;
                this.Size = ItiApp.MainFrame._iti6document.VIEWSTATE_MainWindowPosition.Size;
                this.WindowState = (ItiApp.MainFrame._iti6document.VIEWSTATE_MainWindowMaximized == 1 ? FormWindowState.Maximized : FormWindowState.Normal);
                // A location of -32000, -32000, where Windows places minimized windows, is treated
                // as a maximized window.
                if (this.Location.X == -32000 && this.Location.Y == -32000) this.WindowState = FormWindowState.Maximized;
                
                // A status bar flag of 1 turns the menu check, the status bar and the registry
                // value on together.
                ItiRegistry.AutoValue.IsStatusBar = (ItiApp.MainFrame._iti6document.VIEWSTATE_StatusBar == 1 ? true : false);
                menuViewStatusBar.Checked = ItiRegistry.AutoValue.IsStatusBar;
                itiStatusBar.Visible = ItiRegistry.AutoValue.IsStatusBar;
                
                ContainerAll.SplitterDistance = nSplitterDistance;
                // A LeftToolBar value of 1 collapses the left panel that holds the docked property
                // and object panels.
                splitContainerView.Panel1Collapsed = (ItiApp.MainFrame._iti6document.VIEWSTATE_LeftToolBar == 1 ? true : false);
                m_prpPanelBar.ResetPosition();
                
                // The object list's scrollbar is refreshed only when the left panel is showing and
                // the list is docked in it.
                if (!splitContainerView.Panel1Collapsed && m_prpObjListCollapsePanel.panelContent.Controls.Count > 0)
                {
                    if (null != form_view_objects) form_view_objects.RefreshGhostVScrollBar();
                }
                // In form data mode the opened template's page sets the size and resolution that
                // the pages read against it are drawn to.
                if (ItiApp.OcrTemplateDataShow && null != this.Document && null != this.Document.BackgroundImage)
                {
                    this.Document.m_firstWidth = this.Document.BackgroundImage.Width;
                    this.Document.m_firstHeight = this.Document.BackgroundImage.Height;
                    this.Document.m_firstHDPI = this.Document.BackgroundImage.HorizontalResolution;
                    this.Document.m_firstVDPI = this.Document.BackgroundImage.VerticalResolution;
                }
                UpdateToolStrip();
                return true;
        }
        #endregion

        /////////////////////////////
        // This is for displaying splitter distance and position on log
        /////////////////////////////
        public void SaveSplitterDistance(int nValue)
        {
            // The file name is appended directly to LogPath, so LogPath must end with a path
            // separator.
            string fileName = ItiApp.LogPath + "ItiSetting.dat";

            // File.Create replaces any existing file, so the file holds only the latest value.
            using (FileStream fs = File.Create(fileName))
            {
                // SplitDistance
                Byte[] values = new UTF8Encoding(true).GetBytes(nValue.ToString());
                // GetBytes writes no byte order mark, so the file holds only the decimal digits.
                // For example, 250 is written as the three bytes of "250".
                fs.Write(values, 0, values.Length);
            }
        }
    }
}
