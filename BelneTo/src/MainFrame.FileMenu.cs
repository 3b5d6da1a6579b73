/*
 * Handles two jobs for the main window: docking a floating toolbar back into the window edges when
 * its host form is released, and the File menu commands (new, open, save, save as, OCR template
 * save, timed autosave and its cleanup, recent files, exit, background printing). The commands
 * share state: NewMode, m_bCancel, ItiApp.bIsSaved, _UpdateToolStripIsRunning and
 * m_nUndoRedoCounter. The new-document command may call the save handler and then reads
 * ItiApp.bIsSaved to decide whether to go on. That handler falls back to save-as for untitled or
 * non-.tpx files. Save-as and OCR template save pass dialog settings to GetItiproFileSave through
 * outSave.XML and read the result back from inSave.XML in WorkPath.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Resources;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Itipro.extension;
using BelneTo;
using BelneTo.Extension;
using BelneTo.Extension.ItiCollapsePanel;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet.Commons;
using QRCoder;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Called when a toolbar's floating host form is released; tries to move the toolbar into
        /// one of the four tool strip panels, and re-stores toolbar layout if it moved. Nothing
        /// happens unless frm.bSeperated is set.
        /// </summary>
        public void FormMouseUp(BelneTo.PropSheet.Background.DockingForm frm, ToolStrip toolStrip)
        {
            // clirect is not read again below; only the panel rectangles and the window size take
            // part in the tests.
            Rectangle clirect = this.ClientRectangle;

            // Each panel rectangle is its client rectangle, so its origin is 0,0 in the panel's
            // own coordinates; the tests below check frm.Location against these as they stand.
            Rectangle topRect = toolStripContainer.TopToolStripPanel.ClientRectangle;
            Rectangle leftRect = toolStripContainer.LeftToolStripPanel.ClientRectangle;
            Rectangle rightRect = toolStripContainer.RightToolStripPanel.ClientRectangle;
            Rectangle bottomRect = toolStripContainer.BottomToolStripPanel.ClientRectangle;

            if ( frm.bSeperated )
            {
                // The point tested is the floating form's location, not the cursor position.
                Point mouseP = frm.Location;
                Size cliSize = this.Size;

                // The toolbar's visibility follows the floating form, so a hidden floating form
                // leaves a hidden toolbar after docking.
                if ( frm.Visible )
                    toolStrip.Visible = true;
                else
                    toolStrip.Visible = false;

                // While minimized no docking test is done; only the final check below runs, and it
                // finds the toolbar still in frm.
                if ( this.WindowState != FormWindowState.Minimized )
                {
                    // Adding the toolbar to a panel's Controls takes it out of the floating form,
                    // because a WinForms control has only one parent; the Contains checks below
                    // rely on that.
                    if ( topRect.Contains(mouseP) )
                    {
                        toolStrip.Location = new Point(frm.Location.X, frm.Location.Y);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
                    }
                    else if ( leftRect.Contains(mouseP) )
                    {
                        toolStrip.Location = new Point(frm.Location.X, frm.Location.Y);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.LeftToolStripPanel.Controls.Add(toolStrip);
                    }
                    else if ( rightRect.Contains(mouseP) )
                    {
                        toolStrip.Location = new Point(frm.Location.X, frm.Location.Y);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.RightToolStripPanel.Controls.Add(toolStrip);
                    }
                    else if ( bottomRect.Contains(mouseP) )
                    {
                        toolStrip.Location = new Point(frm.Location.X, frm.Location.Y);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.BottomToolStripPanel.Controls.Add(toolStrip);
                    }

                    // If one of the panel tests already moved the toolbar, the floating form is
                    // undocked and the edge tests are skipped.
                    if ( !frm.Contains(toolStrip) )
                    {
                        frm.UnDock();
                        return;
                    }

                    // Edge fallback. A location above or left of the window docks top or left;
                    // within 100 pixels of the right or bottom edge docks right or bottom.
                    // Example: window width 1000 and X = 950 gives 950 + 100 = 1050 > 1000, so the
                    // right panel gets it.
                    if ( mouseP.Y < 0 )
                    {
                        toolStrip.Location = new Point(0, -1);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.TopToolStripPanel.Controls.Add(toolStrip);
                    }
                    else if ( mouseP.X < 0 )
                    {
                        toolStrip.Location = new Point(-1, 0);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.LeftToolStripPanel.Controls.Add(toolStrip);
                    }
                    else if ( mouseP.X + 100 > cliSize.Width  )
                    {
                        toolStrip.Location = new Point(-1, 0);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.RightToolStripPanel.Controls.Add(toolStrip);
                    }
                    else if ( mouseP.Y + 100 > cliSize.Height )
                    {
                        toolStrip.Location = new Point(-1, 0);
                        toolStrip.GripStyle = ToolStripGripStyle.Visible;
                        toolStripContainer.BottomToolStripPanel.Controls.Add(toolStrip);
                    }
                }

                // The toolbar left frm in one of the branches above: undock the floating form,
                // then store and reload toolbar positions so the saved layout matches the new
                // panel.
                if ( !frm.Contains(toolStrip) )
                {
                    frm.UnDock();
                    StoreToolbarLocation();
                    LoadToolbarLocation();
                }
                else
                {

                }

            }
            else
            {

            }
        }
        #region "File Menu _Click Event"
        /// <summary>
        /// Starts a new document in OCR template mode: NewMode 0 makes the new-document path prompt
        /// to save and remove the tab, the op log index is reset to 0, and true is passed through
        /// to ShowStartUpDlg.
        /// </summary>
        private void menumenuOcrTemplateData_Click(object sender, EventArgs e)
        {
            NewMode = 0;
            ItiApp.g_nOpLog = 0;
            menuFileNew_Click(sender, e, true);
        }

        /// <summary>
        /// Plain new-document entry; forcing NewMode to 0 ensures the full prompt-and-reset path
        /// runs.
        /// </summary>
        private void menuFileNew_Click_TMP(object sender, EventArgs e)
        {
            NewMode = 0;
            menuFileNew_Click(sender, e);
        }

        /// <summary>
        /// Saves the current layout as a template; a cancelled name dialog saves nothing.
        /// </summary>
        private void menuFileSaveToTemplate_Click(object sender, EventArgs e)
        {
            var frm = new InputTemplateName();
            if ( frm.ShowDialog() != DialogResult.OK )
                return;

            var sTemplateName = frm.GetTemplateName();

            // The name is joined as given, with TemplatePath and ".tpx", and no check for existing
            // files or path characters.
            this.TemplateSave(ItiApp.TemplatePath + sTemplateName + ".tpx");
        }

        public void ResetDocumentForOcrTemplateData()
        {
        }

        /// <summary>
        /// Builds a fresh document in a new tab. Order matters: guard checks, optional save prompt,
        /// tab removal, new tab, layout reset, start-up dialog, then history and modified state are
        /// cleared last so the setup steps do not leave the new document marked modified.
        /// </summary>
        private void menuFileNew_Click(object sender, EventArgs e, bool bOcrTemplateData = false)
        {
            if ( Document != null )
            {
                // While a formula is picking objects, no new document can be started; the same
                // guard appears in open, save and save-as.
                if ( Document.IsSelectObjectModeForFormulaEdit == true )
                {
                    MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                    return;
                }
            }

            if ( View != null )
            {
                if ( View.SelctedObjectAll != null && View.ObjectCount > 0 )
                {
                    // When a rectangle-set object is selected, the command is handed to its dialog
                    // function and no new document is made; exit does the same.
                    if ( View.SelctedObject is BelneTo.Objects.ItiRectSet )
                    {
                        BelneTo.Objects.ItiRectSet pRectSet = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
                        View.RectSetDlgFunction(sender, pRectSet);
                        return;
                    }
                }
            }

            // NewMode other than 0 (open sets it to 1 when reopening the current file) skips both
            // the save prompt and the tab removal below.
            if ( NewMode == 0 )
            {

                if ( Document != null && _iti6document.IsModified == true )
                {
                    // Yes saves first, No discards, Cancel stops with m_bCancel set so callers can
                    // see the new document was abandoned.
                    switch ( MessageBox.Show(BelneTo.Properties.Resources.NotifyFileSave, Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) )
                    {
                        case System.Windows.Forms.DialogResult.Yes:
                            ItiApp.WriteBJYLogFile("<< MF-6-2-1(S)");
                            // bIsSaved is cleared before saving so a save that is cancelled or
                            // refused leaves it false, and the new document is then not created.
                            ItiApp.bIsSaved = false;

                            this.menuFileSave_Click(this, null);
                            // OCR001 Modified - Save check
                            if ( !ItiApp.bIsSaved )
                                return;

                            ItiApp.WriteBJYLogFile(">> MF-6-2-1(E)");
                            break;

                        case System.Windows.Forms.DialogResult.No:
                            ItiApp.WriteBJYLogFile("<< MF-6-2-2(S)");
                            break;

                        case System.Windows.Forms.DialogResult.Cancel:
                            ItiApp.WriteBJYLogFile("<< MF-6-2-3(S)");
                            m_bCancel = true;
                            return;
                    }
                }
            }

            // Set while the tab is rebuilt and cleared on every exit path below, including
            // failures, before UpdateToolStrip runs at the end.
            _UpdateToolStripIsRunning = true;

            if (NewMode == 0)
            {
                // If the old tab cannot be removed, nothing else changes.
                if (!this.procRemoveTab(true, 0))
                {
                    _UpdateToolStripIsRunning = false;
                    return;
                }

                // Drops cached background size data and hides the three property panels so nothing
                // from the old document stays shown.
                m_bkMaxSize = null;
                m_nMaxBitmapSize = 0;
                m_prpPanelCollapsePanel.Visible = false;
                m_prpObjListCollapsePanel.Visible = false;
                m_prpFixSubCollapsePanel.Visible = false;


                _iti6document.m_strFileName = "無題";
            }

            // Read from the old document before procNewTab replaces it.
            m_bShowRuler = Document != null && Document.m_bIsRulerOn;

            // Closes the stream kept open on the previous file so that file is no longer held once
            // the new document exists.
            if ( this.lockStream != null )
            {
                lockStream.Close();
                this.lockStream = null;
            }

            ItiApp.WriteBJYLogFile("<< menuFileNew_Click procNewTab(S)");
            // A negative result means no tab was created; NewMode is also reset so the next
            // command starts clean.
            if ( procNewTab(true, false, true) < 0 )
            {
                _UpdateToolStripIsRunning = false;
                NewMode = 0;
                return;
            }
            ItiApp.WriteBJYLogFile("<< menuFileNew_Click procNewTab(E)");

            // Collapses layout column 2 and row 3 to zero size and turns the ruler off for the
            // empty document.
            LayoutPane.ColumnStyles[2].Width = 0;
            LayoutPane.RowStyles[3].Height = 0;
            this.ShowRuler(false);

            this.Invalidate(true);

            // Splitter positions come back from the stored registry values rather than from the
            // old document.
            this.ContainerAll.SplitterDistance = ItiRegistry.AutoValue.SplitterDistance;
            this.ContainerTable.SplitterDistance = ItiRegistry.AutoValue.SplitterTableDistance;
            TextEditor.Visible = false;
            ItiApp.MainFrame.ClearProperty();
            UpdateTitleBar();
            // A drop on the window never shows the start-up dialog; otherwise it shows unless the
            // program was started by a command-line process launch.
            if ( e is DragEventArgs )
                ShowStartUpDlg(false, false);
            else
                ShowStartUpDlg(ItiApp.IsProcessCommandLaunch ? false : true, bOcrTemplateData);
            // The new tab is made and the start-up dialog has taken its mode, so a background
            // chosen there goes into this tab.
            NewMode = 0;

            // Restores the operation log kind chosen before the call, such as 0 set by the OCR
            // template entry.
            ItiApp.SetOpLogs((ItiEnumOpLog)ItiApp.g_nOpLog);

            ItiUndoRedoAction.ClearHistory();

            // The counter starts at 1 here, whereas open and successful saves set it to 0.
            ItiApp.MainFrame._iti6document.IsModified = false;
            m_nUndoRedoCounter = 1;
            _UpdateToolStripIsRunning = false;

            UpdateToolStrip();
        }

        /// <summary>
        /// Opens a layout file chosen in a file dialog and syncs zoom, print and ink-save controls
        /// with the loaded document.
        /// </summary>
        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            // The selection and formula checks apply only once tab objects are loaded; before that
            // Document may not be ready.
            if ( ItiApp.g_bLoadedTabObjects == true )
            {
                if ( View != null )
                {
                    if ( View.SelctedObjectAll != null )
                    {
                        if ( !CanDoOperation(sender, false) )
                            return;
                    }
                }

                if ( Document.IsSelectObjectModeForFormulaEdit == true )
                {
                    MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                    return;
                }
            }

            OpenFileDialog of = new OpenFileDialog();

            string path = ItiRegistry.AutoValue.PreviousFilePath;
            // Falls back to a product folder under My Documents when the remembered path is
            // neither a file nor a folder.
            if ( !File.Exists(ItiRegistry.AutoValue.PreviousFilePath) && !Directory.Exists(ItiRegistry.AutoValue.PreviousFilePath) )
                path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\" + BelneTo.ItiApp.ApplicationCompanyName + @"\" + BelneTo.ItiApp.ApplicationProductName + @"\";
            // Keeps text up to and including the last backslash: "C:\a\b.tpx" gives "C:\a\", and a
            // folder "C:\a\b" without a trailing backslash also gives "C:\a\". A path with no
            // backslash gives an empty string.
            of.InitialDirectory = path.Substring(0, path.LastIndexOf(@"\") + 1);

            of.Filter = BelneTo.Properties.Resources.FilterItiFileOpen;

            if ( of.ShowDialog(this) != System.Windows.Forms.DialogResult.OK )
                return;

            // LOAD OBJECT
            if ( !ItiApp.g_bLoadedTabObjects )
                LoadTabObjects();

            //show startup
            this.ShowStartUpDlg(false, false);

            string fileToOpen = of.FileName;

            // Only these extensions are accepted; EndsWith here is case-sensitive, so a name
            // ending in ".TPX" is refused.
            if (!fileToOpen.EndsWith(".tpx") && !fileToOpen.EndsWith(".tp9") && !fileToOpen.EndsWith(".tp8") && !fileToOpen.EndsWith(".tp7") && !fileToOpen.EndsWith(".tp6") && !fileToOpen.EndsWith(".tp5") && !fileToOpen.EndsWith(".tp4") && !fileToOpen.EndsWith(".tp3") && !fileToOpen.EndsWith(".tp2") && !fileToOpen.EndsWith(".td2"))
            {
                // The message shows just the part after the last backslash, followed by the
                // resource text.
                MessageBox.Show(fileToOpen.Substring(fileToOpen.LastIndexOf(@"\") + 1, fileToOpen.Length - fileToOpen.LastIndexOf(@"\") - 1) + BelneTo.Properties.Resources.InvalidBackImageName, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Reopening the file already shown is marked with NewMode 1.
            if ( fileToOpen == _iti6document.m_strFileName ) //現在のファイル名と同じか
                NewMode = 1;

            // History is cleared before the load and again after, so neither the old document nor
            // the load itself can be undone.
            ItiUndoRedoAction.ClearHistory();

            _UpdateToolStripIsRunning = true;
            // A failed open leaves the previous state and does not update the remembered folder.
            if ( !OpenFile(fileToOpen, null, true) )
            {
                _UpdateToolStripIsRunning = false;
                return;
            }

            if ( ItiRegistry.AutoValue.UseLastFolderAsDefault )
                ItiRegistry.AutoValue.PreviousFilePath = fileToOpen;

            // Zoom is stored as a factor; 1.25 becomes "125%" and 125 on the tracker bar.
            this.ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100)) + "%";

            // IsLoading is raised only while the tracker bar value is assigned.
            IsLoading = true;
            ToolBackgroundTrackerBar.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
            IsLoading = false;

            ItiUndoRedoAction.ClearHistory();
            ItiApp.MainFrame.ClearProperty();

            this.Workspace.Invalidate();

            //高さによってフォントサイズを変更する設定なら
            foreach ( ItiDrawObject item in Document.m_listObjects )
            {
                // Assigning IsGeneralizedFontSize to itself reruns its setter for each table link
                // with that option on, then redraws the object.
                if ( item is ItiTableLink )
                {
                    if ( ((ItiTableLink)item).IsGeneralizedFontSize )
                    {
                        ((ItiTableLink)item).IsGeneralizedFontSize = ((ItiTableLink)item).IsGeneralizedFontSize;
                        item.Invalidate();
                    }
                }
            }

            // The paper size list is filled from the printer only when the document both stretches
            // to page and prints the background image.
            if ( Document.m_bStretchToPage && Document.m_bPrintBackImage )
            {
                int _width = 0, _height = 0;
                Document.GetPrintInfo(ref printDocument, ref _width, ref _height);
                cmbPrintSize.Items.Clear();
                foreach ( System.Drawing.Printing.PaperSize PaterRec in printDocument.PrinterSettings.PaperSizes )
                    cmbPrintSize.Items.Add(PaterRec.PaperName);
            }

            // m_bInitPrintPreviewCall is false while the print controls below are loaded, and true
            // again once they are set.
            m_bInitPrintPreviewCall = false;

            // processHandle is turned off around each Checked assignment and turned back on after
            // it.
            lblCheckResize.processHandle = false;
            lblCheckResize.Enabled = Document.m_bPrintBackImage;
            lblCheckResize.Checked = Document.m_bStretchToPage && Document.m_bPrintBackImage;
            lblCheckResize.processHandle = true;

            lblCheckInkSave.processHandle = false;
            lblCheckInkSave.Checked = (bool)Document.m_bCheckInkSave;
            lblCheckInkSave.processHandle = true;

            this.trackInkSave.Enabled = Document.m_bCheckInkSave;
            this.spinInkSave.Enabled = Document.m_bCheckInkSave;
            // The ink-save value is cast to int for both the track bar and the spin box.
            trackInkSave.Value = (int)Document.m_nInkSaveValue;
            spinInkSave.Value = (int)Document.m_nInkSaveValue;

            m_bInitPrintPreviewCall = true;

            m_nUndoRedoCounter = 0;
            _UpdateToolStripIsRunning = false;
            UpdateToolStrip();
        }

        /// <summary>
        /// Switches the autosave timer between a 3 second retry and the normal interval; the
        /// interval changes only when the value actually changes.
        /// </summary>
        private bool autosaveDelayed {
            get {
                return bautosaveDelayed;
            }
            set {
                if ( value && bautosaveDelayed != value )
                {
                    if ( autoSaveTimer != null )
                        autoSaveTimer.Interval = 3000;
                }
                else if ( !value && bautosaveDelayed != value )
                {
                    // AutoSaveTime is in minutes: 5 gives 5 × 1000 × 60 = 300000 ms.
                    if ( autoSaveTimer != null )
                        autoSaveTimer.Interval = ItiRegistry.Default.AutoSaveTime * 1000 * 60;
                }

                bautosaveDelayed = value;
            }
        }
        /// <summary>
        /// Timer handler for autosave. Any blocking state (formula picking, no background, a
        /// refused CanDoOperation, or a drag in progress) switches to the 3 second retry instead of
        /// saving.
        /// </summary>
        private void OnAutoSaveTimedEvent(Object source, ElapsedEventArgs e)
        {
            if ( Document == null )
                return;

            if ( Document.IsSelectObjectModeForFormulaEdit == true )
            {
                this.autosaveDelayed = true;
                return;
            }

            if ( _iti6document.CheckNoBackground(false) )
            {
                this.autosaveDelayed = true;
                return;
            }

            //再編集保存チェック
            if ( !CanDoOperation(source, true) )
            {
                this.autosaveDelayed = true;
                return;
            }

            if ( View != null )
            {
                if ( View.m_bDragging == true )
                {
                    this.autosaveDelayed = true;
                    return;
                }
            }

            // All checks passed, so the normal interval is restored before the save is attempted.
            this.autosaveDelayed = false;

            try
            {
                string basePath = ItiApp.LogPath;
                // An empty AutoSavePath setting means the log folder is used; the folder is
                // created if missing.
                if ( ItiRegistry.Default.AutoSavePath != "" )
                    basePath = ItiRegistry.Default.AutoSavePath;

                if ( !Directory.Exists(basePath) )
                    Directory.CreateDirectory(basePath);

                // Ensures a trailing backslash so the file name can be appended directly.
                if ( basePath[basePath.Length - 1] != '\\' )
                {
                    basePath += "\\";
                }

                // A new name is built unless replace mode already has one: "無題"-style untitled
                // documents use the NoTitle resource, others the file name without folder and
                // extension, each followed by a yyyyMMddHHmm stamp. Example: "C:\docs\form.tpx"
                // gives "form" plus the twelve-digit stamp.
                if ( !ItiRegistry.Default.AutoSaveReplace || m_strAutoSaveFileName == "" )
                m_strAutoSaveFileName = (_iti6document.m_strFileName == "" || _iti6document.m_strFileName == BelneTo.Properties.Resources.NoTitle) ? BelneTo.Properties.Resources.NoTitle + System.DateTime.Now.ToString("yyyyMMddHHmm", System.Globalization.CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat) : this._iti6document.m_strFileName.Substring(_iti6document.m_strFileName.LastIndexOf(@"\") + 1, _iti6document.m_strFileName.LastIndexOf(".") - _iti6document.m_strFileName.LastIndexOf(@"\") - 1) + System.DateTime.Now.ToString("yyyyMMddHHmm", System.Globalization.CultureInfo.GetCultureInfo("ja-JP").DateTimeFormat);

                basePath += m_strAutoSaveFileName;
                basePath += ".tpx";
                // The second argument true marks this as an autosave call to FileSave.
                FileSave(basePath, true);

                // In replace mode the name is kept so later ticks overwrite the same file;
                // otherwise it is cleared and the next tick makes a new stamped name.
                m_strAutoSaveFileName = (ItiRegistry.Default.AutoSaveReplace) ? m_strAutoSaveFileName : "";
            }
            catch ( System.Exception )
            {
            }
        }

        /// <summary>
        /// Deletes files in the autosave folder older than AutoSaveCleanTime days, only when
        /// cleaning is turned on.
        /// </summary>
        public void DeleteOldAutosave()
        {
            if ( !ItiRegistry.AutoValue.AutoSaveClean )
                return;

            string basePath = ItiApp.LogPath;
            if ( ItiRegistry.Default.AutoSavePath != "" )
                basePath = ItiRegistry.Default.AutoSavePath;

            if ( !Directory.Exists(basePath) ) return;

            System.IO.DirectoryInfo theFolder = new System.IO.DirectoryInfo(basePath);

            //もう作時間をすぎたファイルを削除する
            try
            {
                foreach ( System.IO.FileInfo File in theFolder.GetFiles() )
                {
                    // Every file in the folder is tested, whatever its extension, by creation
                    // time: with a limit of 7, a file created 8 days ago gives 8 > 7 and is
                    // deleted.
                    if ( System.DateTime.Now.Subtract(File.CreationTime).TotalDays > ItiRegistry.AutoValue.AutoSaveCleanTime )
                        File.Delete();
                }
            }
            catch ( System.Exception )
            {
            }
        }

        /// <summary>
        /// Saves over the current file when it is a named .tpx file, otherwise goes through
        /// save-as, then reports the result in ItiApp.bIsSaved for callers such as the new-document
        /// command.
        /// </summary>
        private void menuFileSave_Click(object sender, EventArgs e)
        {
            if ( Document == null )
                return;

            if ( Document.IsSelectObjectModeForFormulaEdit == true )
            {
                MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }

            // A document with no background cannot be saved; save-as and OCR template save refuse
            // in the same way.
            if ( _iti6document.CheckNoBackground(false) )
            {
                MessageBox.Show(BelneTo.Properties.Resources.NoBackground, Application.ProductName);
                return;
            }

            TextEditor.Visible = false;
            TextEditor.Enabled = false;

            if ( !CanDoOperation(sender, false) )
                return;

            // When the document is unchanged nothing is written, but bIsSaved is still set below
            // unless m_bCancel is set.
            if ( this._iti6document.IsModified )
            {
                // Untitled documents and files of an older format (any name not ending in .tpx)
                // are sent to save-as so they are written as .tpx.
                if ( (_iti6document.m_strFileName == "" || _iti6document.m_strFileName == BelneTo.Properties.Resources.NoTitle) || !_iti6document.m_strFileName.EndsWith(".tpx") )
                    menuFileSaveAs_Click(sender, e);
                else
                    this.FileSave(_iti6document.m_strFileName, false);

                // 2016.09.09 UpdateToolStrip()が無いと上書き保存後にツールバーが薄い色のままになることがあるため
                UpdateToolStrip();
            }

            // m_bCancel is set by save-as when its dialog is cancelled or there is no document.
            if ( m_bCancel )
            {
                ItiApp.bIsSaved = false;   // OCR001 Modified - Save status shows for 2012
            }
            else
            {
                m_nUndoRedoCounter = 0;
                ItiApp.bIsSaved = true; // OCR001 Modified - Save status shows for 2012
            }
            //-------------------------------------------------------------------
            // 2014.10.25 _iti6document.IsModified = false ではなく保存後アクションの制御へ
            //-------------------------------------------------------------------
        }

        /// <summary>
        /// Asks for a file name through GetItiproFileSave and saves as .tpx. The dialog input is
        /// written to outSave.XML and its answer read from inSave.XML in WorkPath, so both files
        /// and element orders must match what that function expects.
        /// </summary>
        private void menuFileSaveAs_Click(object sender, EventArgs e)
        {
            if ( Document == null )
            {
                m_bCancel = true;
                return;
            }

            if ( Document.IsSelectObjectModeForFormulaEdit == true )
            {
                MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }

            if ( _iti6document.CheckNoBackground(false) )
            {
                MessageBox.Show(BelneTo.Properties.Resources.NoBackground, Application.ProductName);
                return;
            }

            if ( !CanDoOperation(sender, false) )
                return;

            TextEditor.Visible = false;
            TextEditor.Enabled = false;

            // Default folder: the remembered file if it exists, else its folder if that exists,
            // else the product folder under My Documents.
            string strFileName = ItiRegistry.AutoValue.PreviousFilePath;
            if ( !File.Exists(ItiRegistry.AutoValue.PreviousFilePath) )
            {
                if ( Directory.Exists(Path.GetDirectoryName(ItiRegistry.AutoValue.PreviousFilePath)) )
                    strFileName = Path.GetDirectoryName(ItiRegistry.AutoValue.PreviousFilePath) + @"\";
                else
                    strFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\" + BelneTo.ItiApp.ApplicationCompanyName + @"\" + BelneTo.ItiApp.ApplicationProductName + @"\";
            }

            #region call extended dialog
            XmlWriterSettings	xmlSettings = new XmlWriterSettings();
            xmlSettings.Encoding = System.Text.Encoding.UTF8;
            xmlSettings.Indent = true;
            xmlSettings.IndentChars = "   ";
            XmlWriter	wr = XmlWriter.Create(ItiApp.WorkPath + "outSave.XML", xmlSettings);

            wr.WriteStartElement("SampleTest");
            wr.WriteStartElement("Filter");
            wr.WriteValue(BelneTo.Properties.Resources.FilterTPXSave + "||");
            wr.WriteEndElement();

            wr.WriteStartElement("DefaultPath");
            wr.WriteValue(strFileName);
            wr.WriteEndElement();
            wr.WriteStartElement("Ext");
            wr.WriteValue("tpx");
            wr.WriteEndElement();
            wr.WriteStartElement("SelIndex");
            // Untitled or non-.tpx documents start with selection index 2; otherwise the
            // document's stored background save type is offered.
            if ( (_iti6document.m_strFileName == "" || _iti6document.m_strFileName == BelneTo.Properties.Resources.NoTitle) || !_iti6document.m_strFileName.EndsWith(".tpx") )
                wr.WriteValue("2");
            else
                wr.WriteValue(Document.nBackImageSaveType.ToString());
            wr.WriteEndElement();

            string fileToSave = _iti6document.m_strFileName;

            int lastIndex = 0;

            // Builds the suggested name from the current file: "C:\work\form.tp9" gives lastIndex
            // 8 and the last dot at 12, so Substring(8, 4) is "form" and the result is "form.tpx".
            // A name with no dot only gets ".tpx" appended.
            lastIndex = fileToSave.LastIndexOf(@"\") + 1;

            if ( lastIndex < 0 ) //見つからない場合
                lastIndex = 0;

            if ( fileToSave.IndexOf(".") > 0 )
                fileToSave = fileToSave.Substring(lastIndex, fileToSave.LastIndexOf(".") - lastIndex);
            fileToSave += ".tpx";

            wr.WriteStartElement("InitialFileName");
            wr.WriteValue(fileToSave);
            wr.WriteEndElement();

            wr.Close();
            wr = null;
            xmlSettings = null;

            // A return of 0 means the dialog was cancelled; m_bCancel tells menuFileSave_Click not
            // to report a save.
            if ( (GetItiproFileSave(ItiApp.WorkPath + "outSave.XML", ItiApp.WorkPath + "inSave.XML") == 0) )
            {
                m_bCancel = true;
                return;
            }
            else
            {
                XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                // The elements are read in fixed order (FilePath, SelIndex, Password, Ext);
                // ReadStartElement throws if inSave.XML has them in another order.
                XmlReader reader = XmlReader.Create(ItiApp.WorkPath + "inSave.XML", settings);
                reader.ReadStartElement("SampleTest");
                reader.ReadStartElement("FilePath");
                string strFileName2 = reader.ReadContentAsString();
                reader.ReadEndElement();
                reader.ReadStartElement("SelIndex");
                // The chosen background save type and the password go straight into the document
                // before saving, so FileSave writes with them.
                Document.nBackImageSaveType = reader.ReadContentAsInt();
                ItiRegistry.AutoValue.PreviousImageFilterIndex = 2;
                reader.ReadEndElement();
                reader.ReadStartElement("Password");
                _iti6document.m_szPassword = reader.ReadContentAsString();
                reader.ReadEndElement();
                reader.ReadStartElement("Ext");
                string strExt = reader.ReadContentAsString();
                reader.ReadEndElement();
                reader.Close();
                reader = null;
                settings = null;

                // GetExtension keeps case, so any extension other than exactly ".tpx" gets ".tpx"
                // appended: "a.tp9" becomes "a.tp9.tpx".
                string strFileExt = System.IO.Path.GetExtension(strFileName2);
                if (strFileExt != ".tpx")
                {
                    strFileName2 += ".tpx";
                }
                
                if ( ItiRegistry.AutoValue.UseLastFolderAsDefault )
                    ItiRegistry.AutoValue.PreviousFilePath = strFileName2;

                // Here the title bar is refreshed before FileSave; the OCR template variant below
                // does it after.
                UpdateTitleBar();
                FileSave(strFileName2, false);
                m_nUndoRedoCounter = 0;
            }
            #endregion
        }

        /// <summary>
        /// Same dialog round trip as save-as, used for OCR template pages, but without the
        /// CanDoOperation check and with the title bar refreshed after the save.
        /// </summary>
        public void ocrTemplateSavePage()
        {
            if (Document == null)
            {
                m_bCancel = true;
                return;
            }

            if (Document.IsSelectObjectModeForFormulaEdit == true)
            {
                MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }

            if (_iti6document.CheckNoBackground(false))
            {
                MessageBox.Show(BelneTo.Properties.Resources.NoBackground, Application.ProductName);
                return;
            }

            TextEditor.Visible = false;
            TextEditor.Enabled = false;

            string strFileName = ItiRegistry.AutoValue.PreviousFilePath;
            if (!File.Exists(ItiRegistry.AutoValue.PreviousFilePath))
            {
                if (Directory.Exists(Path.GetDirectoryName(ItiRegistry.AutoValue.PreviousFilePath)))
                    strFileName = Path.GetDirectoryName(ItiRegistry.AutoValue.PreviousFilePath) + @"\";
                else
                    strFileName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\" + BelneTo.ItiApp.ApplicationCompanyName + @"\" + BelneTo.ItiApp.ApplicationProductName + @"\";
            }

            #region call extended dialog
            XmlWriterSettings xmlSettings = new XmlWriterSettings();
            xmlSettings.Encoding = System.Text.Encoding.UTF8;
            xmlSettings.Indent = true;
            xmlSettings.IndentChars = "   ";
            XmlWriter wr = XmlWriter.Create(ItiApp.WorkPath + "outSave.XML", xmlSettings);

            wr.WriteStartElement("SampleTest");
            wr.WriteStartElement("Filter");
            wr.WriteValue(BelneTo.Properties.Resources.FilterTPXSave + "||");
            wr.WriteEndElement();

            wr.WriteStartElement("DefaultPath");
            wr.WriteValue(strFileName);
            wr.WriteEndElement();
            wr.WriteStartElement("Ext");
            wr.WriteValue("tpx");
            wr.WriteEndElement();
            wr.WriteStartElement("SelIndex");
            if ((_iti6document.m_strFileName == "" || _iti6document.m_strFileName == BelneTo.Properties.Resources.NoTitle) || !_iti6document.m_strFileName.EndsWith(".tpx"))
                wr.WriteValue("2");
            else
                wr.WriteValue(Document.nBackImageSaveType.ToString());
            wr.WriteEndElement();

            string fileToSave = _iti6document.m_strFileName;

            int lastIndex = 0;

            lastIndex = fileToSave.LastIndexOf(@"\") + 1;

            if (lastIndex < 0) //見つからない場合
                lastIndex = 0;

            if (fileToSave.IndexOf(".") > 0)
                fileToSave = fileToSave.Substring(lastIndex, fileToSave.LastIndexOf(".") - lastIndex);
            fileToSave += ".tpx";

            wr.WriteStartElement("InitialFileName");
            wr.WriteValue(fileToSave);
            wr.WriteEndElement();

            wr.Close();
            wr = null;
            xmlSettings = null;

            // A cancelled dialog sets m_bCancel and writes nothing.
            if ((GetItiproFileSave(ItiApp.WorkPath + "outSave.XML", ItiApp.WorkPath + "inSave.XML") == 0))
            {
                m_bCancel = true;
                return;
            }
            else
            {
                XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                XmlReader reader = XmlReader.Create(ItiApp.WorkPath + "inSave.XML", settings);
                reader.ReadStartElement("SampleTest");
                reader.ReadStartElement("FilePath");
                string strFileName2 = reader.ReadContentAsString();
                reader.ReadEndElement();
                reader.ReadStartElement("SelIndex");
                Document.nBackImageSaveType = reader.ReadContentAsInt();
                ItiRegistry.AutoValue.PreviousImageFilterIndex = 2;
                reader.ReadEndElement();
                reader.ReadStartElement("Password");
                _iti6document.m_szPassword = reader.ReadContentAsString();
                reader.ReadEndElement();
                reader.ReadStartElement("Ext");
                string strExt = reader.ReadContentAsString();
                reader.ReadEndElement();
                reader.Close();
                reader = null;
                settings = null;

                string strFileExt = System.IO.Path.GetExtension(strFileName2);
                if (strFileExt != ".tpx")
                {
                    strFileName2 += ".tpx";
                }

                if ( ItiRegistry.AutoValue.UseLastFolderAsDefault )
                    ItiRegistry.AutoValue.PreviousFilePath = strFileName2;

                FileSave(strFileName2, false);
                UpdateTitleBar();
                m_nUndoRedoCounter = 0;
            }
            #endregion
        }
        /// <summary>
        /// Starts HankoSoft.exe from HankoPath and logs it; when the file is missing nothing
        /// happens and no message is shown.
        /// </summary>
        private void menuFileLaunchHanko_Click(object sender, EventArgs e)
        {
            string strAppPath = ItiApp.HankoPath + "HankoSoft.exe";
            if (File.Exists(strAppPath))
            {
                Process.Start(strAppPath);
                ItiApp.SetOpLogs(ItiEnumOpLog.M_starting_the_stamp_creation_tool);
            }
        }

        /// <summary>
        /// Closes the main window unless a selected rectangle-set object takes the command for its
        /// dialog.
        /// </summary>
        private void menuFileAppExit_Click(object sender, EventArgs e)
        {
            if ( View != null && View.SelctedObjectAll != null && View.ObjectCount > 0 )
            {
                if ( View.SelctedObject is BelneTo.Objects.ItiRectSet )
                {
                    BelneTo.Objects.ItiRectSet pRectSet = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
                    View.RectSetDlgFunction(sender, pRectSet);
                    return;
                }
            }
            this.Close();
        }

        /// <summary>
        /// Opens a file from the recent list, using the menu item's text as the path.
        /// </summary>
        private void menuFileMRU_Click(object sender, EventArgs e)
        {
            // Dialog visibility is captured before OpenFile, which may change it.
            bool showStartUpDlg = startupdlg != null ? startupdlg.Visible : false;

            //open the choosen file
            string fileToOpen = ((ToolStripMenuItem)sender).Text;
            if ( !File.Exists(fileToOpen) )
            {
                // A missing file is reported and dropped from the recent list, and the menu and
                // start-up dialog are refreshed.
                MessageBox.Show(string.Format(BelneTo.Properties.Resources.FileNoFile , fileToOpen)  , Application.ProductName );

                ItiRegistry.AutoValue.RecentFileList.Remove(fileToOpen);
                UpdateRecentFileList("");

                if ( startupdlg != null )
                    startupdlg.UpdateControls();
            }
            else
            {
                ItiUndoRedoAction.ClearHistory();

                // The result of OpenFile is not checked here; the tool strip and start-up dialog
                // are updated either way.
                OpenFile(fileToOpen, null, true);

                UpdateToolStrip();
                // The non-short-circuit & evaluates both sides; the start-up dialog is reshown
                // only if it was open and the document still has no background image.
                if ( Document.BackgroundImage == null & showStartUpDlg )
                    ShowStartUpDlg(true, false);
                else
                    ShowStartUpDlg(false, false);
                Workspace.Invalidate();

            }
        }
        #endregion
        /// <summary>
        /// Toggles printing of the background image, marks the document modified and rebuilds the
        /// preview when the print tab is showing.
        /// </summary>
        private void menuFilePrintWithBackground_Click(object sender, EventArgs e)
        {
            Document.m_bPrintBackImage = !Document.m_bPrintBackImage;
            _iti6document.IsModified = true;
            UpdateToolStrip();
            if ( this.tabLeftPrint.Selected )
                InitPrintPreview(false);

            // The operation log is written only when the lblCheckPrintBack label triggered the
            // change and the option is now on.
            if ( sender is LabelEx && ((LabelEx)sender).Name == "lblCheckPrintBack" )
            {
                if ( Document.m_bPrintBackImage )
                    ItiApp.SetOpLogs(ItiEnumOpLog.TB_background_image_is_also_printed);            //印刷項目において背景画像も印刷するにチェックを入れたほうがいい
            }
        }

    }
}
