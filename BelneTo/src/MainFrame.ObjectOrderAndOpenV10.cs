/*
 * Handles two jobs for the main form: changing the drawing order of selected objects, and opening
 * a document file into tabs. The ordering methods move each selected object within the list that
 * owns it, which is its group's member list or the document's object list. They then mark the
 * document modified and refresh the toolbar, property panel, workspace and object list.
 * OpenFileV10 asks whether to save the current document, closes every tab and reads the file's
 * format. It converts or deserializes the file, builds one tab per loaded page, and restores
 * window and panel layout from the view state stored in the loaded document.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Media;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Schema;
using Crownwood.Magic.Common;
using Crownwood.Magic.Controls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Itipro.dialogs;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Extension;
using BelneTo.Extension.ItiCollapsePanel;
using BelneTo.Properties;

namespace BelneTo
{
    partial class MainFrame : System.Windows.Forms.Form, IMessageFilter
    {
        #region "メニュー オブジェクトの順序のイベント宣言"

        private void menuObjectOrderFront_Click(System.Object sender, System.EventArgs e)
        {
            // オブジェクトの順序ークリックによって発生するイベント
            Object_Order_Front(false, 1, true);

            //一覧画面の表示を更新
            if (form_view_objects != null)
            {
                // Refreshed only when the object list window exists, so the list reflects the new
                // order.
                form_view_objects.Restore();
            }
        }
        private void menuObjectOrderBack_Click(System.Object sender, System.EventArgs e)
        {
            // オブジェクトの順序ークリックによって発生するイベント
            Object_Order_Back(false, 1, true);
            // Same refresh as the front handler; without it the list window would show the old
            // order.
            if (form_view_objects != null)
            {
                form_view_objects.Restore();
            }
        }

        /// <summary>
        /// Accepts any number of selected objects and adds no undo entry. Each object is moved to
        /// the end in selection order, so their order among themselves is kept.
        /// </summary>
        public void ObjectOrderTop()
        {
            // オブジェクトの順序-最前面へ

            ItiGroup itiGroup;

            // Each selected object is reordered only inside its own container list, so a group
            // member never leaves its group and the document list never gains a member.
            foreach (ItiDrawObject itiobj in View.SelctedObjectAll)
            {
                // Both the member flag and a non-null parent are required; an object failing
                // either test is reordered in the document's top-level list.
                if (itiobj.m_bIsGroupMember && itiobj.m_itiGroupParent != null)
                {
                    itiGroup = itiobj.m_itiGroupParent as ItiGroup;
                    // Remove must come before Add; Add alone would leave the object in the list
                    // twice.
                    itiGroup.m_listGroupObject.Remove(itiobj);
                    // Appending puts the object at the end of the member list, which is the
                    // position this method treats as frontmost.
                    itiGroup.m_listGroupObject.Add(itiobj);
                }
                else
                {
                    // Same Remove-then-Add step on the document list; for example, with [A, B, C]
                    // and A selected the list becomes [B, C, A].
                    Document.m_listObjects.Remove(itiobj);
                    Document.m_listObjects.Add(itiobj);
                }
            }

            // ドキュメントを変更状態にする
            ItiApp.MainFrame._iti6document.IsModified = true;

            //リストを更新
            UpdateToolStrip();
            // Refreshes the property panel after the toolbar so both show the reordered selection.
            ShowProperty();
			
            // Forces a repaint so the new stacking order becomes visible.
            Workspace.Invalidate();
            //一覧画面の表示を更新
            if (form_view_objects != null)
            {
                form_view_objects.Restore();
            }
        }

        /// <summary>
        /// Inserting each object at index 0 reverses the selected objects among themselves: with A
        /// then B selected, B ends up behind A. ItiRectSet objects are never moved.
        /// </summary>
        public void ObjectOrderBack()
        {
            // オブジェクトの順序-最背面へ
            ItiGroup itiGroup;
            foreach (ItiDrawObject itiobj in View.SelctedObjectAll)
            {
                // The type test sits outside the group check, so an ItiRectSet stays in place
                // whether or not it is a group member.
                if (!(itiobj is ItiRectSet))
                {
                    if (itiobj.m_itiGroupParent != null && itiobj.m_bIsGroupMember)
                    {
                        itiGroup = itiobj.m_itiGroupParent as ItiGroup;
                        itiGroup.m_listGroupObject.Remove(itiobj);
                        // Inserting at index 0 places the object at the start of its group's list,
                        // the opposite end from ObjectOrderTop.
                        itiGroup.m_listGroupObject.Insert(0, itiobj);
                    }
                    else
                    {
                        Document.m_listObjects.Remove(itiobj);
                        // For example, with [A, B, C] and C selected, the document list becomes
                        // [C, A, B].
                        Document.m_listObjects.Insert(0, itiobj);
                    }
                }
            }


            // ドキュメントを変更状態にする
            ItiApp.MainFrame._iti6document.IsModified = true;

            //リストを更新
            UpdateToolStrip();
            // The toolbar and property panel are refreshed before the workspace repaint, the same
            // sequence as ObjectOrderTop.
            ShowProperty();

            Workspace.Invalidate();

            //一覧画面の表示を更新
            if (form_view_objects != null)
            {
                form_view_objects.Restore();
            }
        }


        /// <summary>
        /// Returns true once the progress window's cancel flag is nonzero. With no window open it
        /// is always false.
        /// </summary>
        internal bool getCancelDialgoResult()
        {
            // When ItiApp.IsTempSpread is set, the progress window is not consulted at all and the
            // result is false.
            if (ItiApp.IsTempSpread) return false;

            if (m_ProgSortingData == null)
            {
                //None Cancel
                return false;
            }
            // Any nonzero value counts as a cancel request, not only 1.
            if (m_ProgSortingData.cancelChk == 0)
            {
                //None Cancel
                return false;
            }
            else
            {
                //to cancel
                return true;
            }
        }

        #endregion

        #region "ファイル操作"

        /// <summary>
        /// Returns false when the user cancels the save prompt, when closing the open tabs fails,
        /// or when the file cannot be read; otherwise returns true. A non-null tab2open loads only
        /// that many tabs and leaves the result untitled and modified.
        /// </summary>
        private bool OpenFileV10(string strFileName, List<int> tab2open = null)
        {
            // The unsaved-changes prompt appears only when NewMode is 0; any other value skips
            // straight to closing tabs.
            if (NewMode == 0)
            {
                // The prompt is shown only when a document exists and it has unsaved changes.
                if (Document != null && _iti6document.IsModified)
                {
                    switch (MessageBox.Show(BelneTo.Properties.Resources.NotifyFileSave, Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation))
                    {
                        case DialogResult.No:
                            // No discards the unsaved changes and the open continues.
                            break;
                        case DialogResult.Yes:
                            // ファイル保存
                            menuFileSave_Click(this, null);
                            break;
                        case DialogResult.Cancel:
                            // Cancel stops before any tab is closed, so the current document stays
                            // intact; m_bCancel records the choice for the caller.
                            m_bCancel = true;
                            return false;
                    }
                }
            }
            
            // ドキュメントが既に開かれている場合は、タブをすべて閉じておく

            if (tabControl.TabPages.Count > 0)
            {
                // If closing the existing tabs fails, nothing has been loaded yet and the method
                // returns false.
                if (!procRemoveTab(true, 0))
                    return false;
                // The cached maximum background size and bitmap size are cleared so the new
                // document starts with none.
                m_bkMaxSize = null; m_nMaxBitmapSize = 0;               
            }

            BinaryFormatter formatter = new BinaryFormatter();
            // Types read from the stream are resolved through ItiDocumentBinder rather than the
            // formatter's default lookup.
            formatter.Binder = new ItiDocumentBinder();
            FileStream fs = null;

            // Every branch below is chosen by ItiApp.TPVersion as it stands after this call.
            ItiApp.RetrieveFileFormat(strFileName);
            // Any format older than TPX gets the old-version notice, including the formats that
            // are converted below.
            if (ItiApp.TPVersion < ItiVersion.TPX)
            {
                MessageBox.Show(BelneTo.Properties.Resources.NotifyOldVersionFile, Application.ProductName);
            }
            // Formats older than TP4 skip conversion and deserialization; the version is switched
            // to TPX first and a single tab is filled by OpenItipro3File.
            if (ItiApp.TPVersion < ItiVersion.TP4)
            {
                ItiApp.TPVersion = ItiVersion.TPX;


                procNewTab(true, false, false);
                Document.OpenItipro3File(strFileName);
                // With tab2open given the document is named untitled instead of keeping the source
                // path.
                _iti6document.m_strFileName = (tab2open != null ? "無題" : strFileName);
                // Marked modified so that closing or opening another file triggers the save
                // prompt.
                _iti6document.IsModified = true;
                DockPropertyAndObjList();
                ItiApp.MainFrame.ShowProperty();


                ResizeBackScreen(Workspace, new EventArgs());
            }
            else
            {
                // Any exception in conversion or opening is logged and reported as access denied;
                // fs then stays null, so deserialization is skipped and the empty-document path
                // below runs.
                try
                {
                    // Itipro4ファイルであればアルバム化ファイルへの変換を実行
                    if (ItiApp.TPVersion == ItiVersion.TP4)
                    {
                        // Convert returns the path of a converted file, and that path, not
                        // strFileName, is opened.
                        string s = BelneTo.Extension.Itipro4Linker.Itipro4Linker.Convert(strFileName);
                        // かならずREADで読み込みを行う
                        try
                        {
                            // FileMode.Open without an access argument requests read and write
                            // access; when that is refused, the file is reopened read-only.
                            fs = new FileStream(s, FileMode.Open);
                        }
                        catch (Exception ex)
                        {
                            if (ex is UnauthorizedAccessException)
                            {
                                fs = new FileStream(s, FileMode.Open, FileAccess.Read);
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                    // Itipro５ファイルであればアルバム化ファイルへの変換を実行
                    else if (ItiApp.TPVersion == ItiVersion.TP5)
                    {
                        string s = BelneTo.Extension.Itipro5Linker.Itipro5Linker.Convert(strFileName);
                        // かならずREADで読み込みを行う
                        try
                        {
                            fs = new FileStream(s, FileMode.Open);
                        }
                        catch (Exception ex)
                        {
                            if (ex is UnauthorizedAccessException)
                            {
                                fs = new FileStream(s, FileMode.Open, FileAccess.Read);
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                    else if (ItiApp.TPVersion == ItiVersion.TP6)
                    {
                        // Itipro６ファイルであればアルバム化ファイルへの変換を実行
                        string s = BelneTo.Extension.Itipro6Linker.Itipro6Linker.Convert(strFileName);
                        // かならずREADで読み込みを行う
                        try
                        {
                            fs = new FileStream(s, FileMode.Open);
                        }
                        catch (Exception ex)
                        {
                            if (ex is UnauthorizedAccessException)
                            {
                                fs = new FileStream(s, FileMode.Open, FileAccess.Read);
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                    else if (ItiApp.TPVersion == ItiVersion.TP7)
                    {
                        // Itipro７ファイルであればアルバム化ファイルへの変換を実行
                        string s = BelneTo.Extension.Itipro7Linker.Itipro7Linker.Convert(strFileName);
                        // かならずREADで読み込みを行う
                        try
                        {
                            fs = new FileStream(s, FileMode.Open);
                        }
                        catch (Exception ex)
                        {
                            if (ex is UnauthorizedAccessException)
                            {
                                fs = new FileStream(s, FileMode.Open, FileAccess.Read);
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                    else if (ItiApp.TPVersion == ItiVersion.TP8)
                    {
                        // Itipro８ファイルであればアルバム化ファイルへの変換を実行
                        string s = BelneTo.Extension.Itipro8Linker.Itipro8Linker.Convert(strFileName);
                        // かならずREADで読み込みを行う
                        try
                        {
                            fs = new FileStream(s, FileMode.Open);
                        }
                        catch (Exception ex)
                        {
                            if (ex is UnauthorizedAccessException)
                            {
                                fs = new FileStream(s, FileMode.Open, FileAccess.Read);
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                    else if (ItiApp.TPVersion == ItiVersion.TP9)
                    {
                        // Itipro９ファイルであればアルバム化ファイルへの変換を実行
                        string s = BelneTo.Extension.Itipro9Linker.Itipro9Linker.Convert(strFileName);
                        // かならずREADで読み込みを行う
                        try
                        {
                            fs = new FileStream(s, FileMode.Open);
                        }
                        catch (Exception ex)
                        {
                            if (ex is UnauthorizedAccessException)
                            {
                                fs = new FileStream(s, FileMode.Open, FileAccess.Read);
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                    }
                    else
                    {
                        // TPX形式ファイルなら
                        // かならずREADで読み込みを行う
                        try
                        {
                            // TPX files are opened read-only from the start, and the stream is
                            // passed by ref so FileOpenHeader can replace it after checking the
                            // header.
                            fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
                            //open処理ヘッダのチェック
                            FileOpenHeader(ref fs);

                        }
                        catch (Exception ex)
                        {
                            if (ex is UnauthorizedAccessException)
                            {
                                fs = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
                            }
                            else
                            {
                                throw ex;
                            }
                        }
                        // Setting TPX here keeps the deserialization step below on the
                        // whole-document branch.
                        ItiApp.TPVersion = ItiVersion.TPX;
                    }
                }
                catch (Exception ex)
                {
                    ItiApp.WriteBJYLogFile(ex.ToString());
                    MessageBox.Show(string.Format(BelneTo.Properties.Resources.FileOpenAccessDenied, strFileName), Application.ProductName);
                }

                Iti6Document iti6doc = null;
                if (fs != null)
                {
                    iti6doc = (Iti6Document)new Iti6Document();
                    try
                    {
                        // TP4 and TP5 conversions yield a single ItiDocument, which is placed as
                        // page 0 of a fresh Iti6Document; later formats deserialize a complete
                        // Iti6Document.
                        if (ItiApp.TPVersion == ItiVersion.TP4 || ItiApp.TPVersion == ItiVersion.TP5)
                        {
                            iti6doc.CurrentPage = 0;
                            iti6doc.TabDocument = (ItiDocument)formatter.Deserialize(fs);
                        }
                        else
                        {
                            iti6doc = (Iti6Document)formatter.Deserialize(fs);
                        }

                    }

                    catch (Exception)
                    {
                        // Any deserialization failure is reported with the no-file message and
                        // discards the partial result.
                        MessageBox.Show(string.Format(BelneTo.Properties.Resources.FileNoFile, strFileName), Application.ProductName);
                        iti6doc = null;
                    }
                    // The stream is closed after both success and a caught failure.
                    fs.Close();
                }

                // On failure the main document and viewer list are replaced with empty ones and
                // the new-file handler runs, so the form is left with a blank document instead of
                // no tabs.
                if (iti6doc == null)
                {
                    _iti6document = new Iti6Document();
                    _lstitiobject_viewer = new List<ItiObjectView>();
                    menuFileNew_Click(this, new EventArgs());
                    return false;
                }

                // From here on the loaded data is treated as the current format, whatever format
                // the file had on disk.
                ItiApp.TPVersion = ItiVersion.TPX;


                _iti6document.m_strFileName = (tab2open != null ? "無題" : strFileName);


                // A full open creates one tab per document in the file; a partial open creates one
                // per entry in tab2open, so {0, 2} gives two tabs.
                if (tab2open == null)
                {
                    for (int i = 0; i < iti6doc.DocumentCount; i++)
                    {
                        procNewTab(true, false, false);
                    }
                }
                else
                {
                    for (int i = 0; i < tab2open.Count; i++)
                    {
                        procNewTab(true, false, false);
                    }
                }
                
                // 読み込んだIt6枚葉ドキュメントを本タブにTPXドキュメント群としてセットする
                _iti6document.OpenData(iti6doc, tab2open, 0);
                // The formula-edit object selection mode is switched off on the loaded tab
                // document.
                if (iti6doc.TabDocument != null)
                {
                    iti6doc.TabDocument.IsSelectObjectModeForFormulaEdit = false;
                }

                // Each tab is selected in turn with IsTabAddNewing raised only around the index
                // change; the table refresh runs only for a full open.
                for (int i = 0; i < _iti6document.DocumentCount; i++)
                {
                    ItiApp.IsTabAddNewing = true;
                    tabControl.SelectedIndex = i;
                    ItiApp.IsTabAddNewing = false;
                    if (tab2open == null)
                    {
                        doTableRefresh(true);
                    }
                }
              
                // IsUserInteractive is true only while RefreshFile runs and is reset right after.
                ItiApp.IsUserInteractive = true;
                RefreshFile(strFileName);                
                ItiApp.IsUserInteractive = false;


                //プリント 設定 印刷エリア表示 初期化
                //印刷エリアフラグ 初期化
                if (View != null)
                {
                    // Clearing this flag makes the print area information be collected again for
                    // the new document.
                    View.bIsGot_print_area_info = false;
                }

                // Printer settings are copied from Document as it stands after the tab loop above.
                printDocument.PrinterSettings.PrinterName = Document.m_strPrinterName;
                // 用紙の大きさ
                printDocument.DefaultPageSettings.PaperSize = Document.m_PaperSize;
                // 用紙のカセット位置
                printDocument.DefaultPageSettings.PaperSource = Document.m_PaperSource;
                // 用紙の向きタイプ
                printDocument.DefaultPageSettings.Landscape = (Document.m_bPrintPortrait ? false : true);

                // The extension test is case sensitive. For example, "a.tp9" ends up modified,
                // "b.tpx" opened in full is unmodified, and "c.TPX" counts as modified.
                if (Path.GetExtension(strFileName) != ".tpx" || tab2open != null)
                    _iti6document.IsModified = true;
                else
                    _iti6document.IsModified = false;
            }

            // This point is reached by both the legacy path and the deserialized path.
            if (Document != null)
                ShowRuler(Document.m_bIsRulerOn);

            tabControl.SelectedIndex = 0;

            // If SpreadMain is not inside the splitter, its parent is cast to Form and closed
            // before the table layout is restored.
            if (SpreadMain.Parent is SplitterPanel == false)
            {
                // 表の表示が残されたままだったらそれを閉じておく
                (SpreadMain.Parent as Form).Close();
            }
            // 読み込んだそれぞれのタブの表ダイアログの表示を元に戻す
            int nBaseIndex = tabControl.SelectedIndex;
            // SelectedIndex and CurrentPage are both set to i before TabDocument is read, so each
            // tab's saved splitter distance and table visibility are applied to that tab. A stored
            // value of 1 collapses the table panel.
            for (int i = 0; i < tabControl.TabPages.Count; i++)
            {
                tabControl.SelectedIndex = i;
                CurrentPage = i;

                ContainerAll.SplitterDistance = ItiApp.MainFrame._iti6document.TabDocument.VIEWSTATE_TableSplitterDistance;
                ContainerAll.Panel2Collapsed = (ItiApp.MainFrame._iti6document.TabDocument.VIEWSTATE_TableOpened == 1 ? true : false); // 表の表示状態を保存
            }
            // 選択タブを１タブ目に戻しておく
            tabControl.SelectedIndex = nBaseIndex;
            // nBaseIndex is always 0 here, because it was read right after the selection was set
            // to the first tab.
            CurrentPage = nBaseIndex;

            // The registry values are overwritten with the loaded document's view state before
            // they are tested.
            ItiRegistry.AutoValue.TableDialogShowed = ItiApp.MainFrame._iti6document.VIEWSTATE_TableDialogShowed;
            ItiRegistry.AutoValue.TableDialogPosition = ItiApp.MainFrame._iti6document.VIEWSTATE_TableDialogPosition;
            // The table is moved into a floating dialog only when the flag is 1 and SpreadMain
            // currently sits in a Panel.
            if (ItiRegistry.AutoValue.TableDialogShowed == 1)	// 表データフラグが1の場合、ダイアログ表示を行う
            {
                if (SpreadMain.Parent is Panel)
                {
                    ItiTblDlgFrame tableDlg = new ItiTblDlgFrame(SpreadMain.Parent as Panel);
                    // The dialog's default controls are removed before the spreadsheet and table
                    // toolbar are moved into it, and the dock button is taken off the toolbar.
                    tableDlg.Controls.Clear();
                    tableDlg.Text = "表データ";
                    tableDlg.Controls.Add(SpreadMain);
                    SpreadMain.Dock = DockStyle.Fill;
                    tableDlg.Controls.Add(ToolTable);
                    ToolTable.Items.Remove(ToolTableDock);

                    // Only the stored size is applied here; the stored location is not used in
                    // this step.
                    tableDlg.Size = ItiRegistry.AutoValue.TableDialogPosition.Size;
                    tableDlg.BackColor = Color.FromArgb(0x96, 0x96, 0x96);

                    // The table panel is collapsed because the table now lives in the dialog.
                    ContainerAll.Panel2Collapsed = true;

                    tableDlg.TopMost = ItiRegistry.AutoValue.ShowAtTop;
                    tableDlg.Show(this);

                    // A visible startup dialog is brought back in front of the newly shown table
                    // dialog.
                    if (startupdlg != null && startupdlg.Visible)
                    {
                        startupdlg.BringToFront();
                    }

                    // The docked flag and tooltips are updated after the table is moved to the
                    // dialog.
                    m_bIsTablePanelDocked = true;
                    restoreToolStripTooltip();
                }
            }

            // Resizes the background against the restored layout, after the table panel state is
            // settled.
            ResizeBackScreen(null, null);

            // 拡大・縮小率を更新
            ToolComboBoxZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100)) + "%";

            // 補正値拡大・縮小率を更新
            IsLoading = true;
            // IsLoading is raised only while the tracker value is set from the same zoom, so a
            // zoom of 1.25 gives 125.
            ToolBackgroundTrackerBar.BarControl.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom*100);
            IsLoading = false;

            // The title bar and recent-file list are updated with strFileName even when the
            // document itself was named untitled.
            UpdateTitleBar();
            UpdateRecentFileList(strFileName);

            ItiRegistry.AutoValue.ObjectListDialogShowed = ItiApp.MainFrame._iti6document.VIEWSTATE_ObjectListDialogShowed;
            ItiRegistry.AutoValue.ObjectListDialogPosition = ItiApp.MainFrame._iti6document.VIEWSTATE_ObjectListDialogPosition;
            // Each panel follows the same order: registry values first, then the panel state (a
            // stored 1 collapses it upward), then the show call that reads them.
            m_prpObjListCollapsePanel.PanelState = (ItiApp.MainFrame._iti6document.VIEWSTATE_ObjectListExpanded == 1 ? PanelState.CollapsedUp : PanelState.Expanded);
            ShowObjectListDialog();

            //スペース付替情報ダイアログから
            ItiRegistry.AutoValue.FixSubDialogShowed = ItiApp.MainFrame._iti6document.VIEWSTATE_FixSubDialogShowed;
            // The fix-sub panel is restored the same way as the object list panel.
            ItiRegistry.AutoValue.FixSubDialogPosition = ItiApp.MainFrame._iti6document.VIEWSTATE_FixSubDialogPosition;
            m_prpFixSubCollapsePanel.PanelState = (ItiApp.MainFrame._iti6document.VIEWSTATE_FixSubExpanded == 1 ? PanelState.CollapsedUp : PanelState.Expanded);
            ShowFixSubDialog();


            ItiRegistry.AutoValue.PropertyDialogShowed = ItiApp.MainFrame._iti6document.VIEWSTATE_PropertyDialogShowed;
            // The property panel is restored the same way, last of the three panels.
            ItiRegistry.AutoValue.PropertyDialogPosition = ItiApp.MainFrame._iti6document.VIEWSTATE_PropertyDialogPosition;
            m_prpPanelCollapsePanel.PanelState = (ItiApp.MainFrame._iti6document.VIEWSTATE_PropertyExpanded == 1 ? PanelState.CollapsedUp : PanelState.Expanded);
            ShowPropertyWnd();

            // 高さ幅位置は変更前に戻す
            // ウィンドウ位置
            Location = ItiApp.MainFrame._iti6document.VIEWSTATE_MainWindowPosition.Location;
            // Location and size are applied before WindowState, so a normal-state window takes the
            // stored bounds.
            Size = ItiApp.MainFrame._iti6document.VIEWSTATE_MainWindowPosition.Size;
            WindowState = (ItiApp.MainFrame._iti6document.VIEWSTATE_MainWindowMaximized == 1 ? FormWindowState.Maximized : FormWindowState.Normal);
            // ステータスバー
            ItiRegistry.AutoValue.IsStatusBar = (ItiApp.MainFrame._iti6document.VIEWSTATE_StatusBar == 1 ? true : false);
            // The menu check and the status bar visibility share the restored registry value.
            menuViewStatusBar.Checked = itiStatusBar.Visible = ItiRegistry.AutoValue.IsStatusBar;
            // 左ツール
            splitContainerView.Panel1Collapsed = (ItiApp.MainFrame._iti6document.VIEWSTATE_LeftToolBar == 1 ? true : false);

            // 一覧のスクロールバーの幅を変えたが、それへの対策
            if (!splitContainerView.Panel1Collapsed)
            {
                // The object list scroll bar is refreshed only when the left panel is shown and
                // the object list panel holds content.
                if(m_prpObjListCollapsePanel.panelContent.Controls.Count > 0)
                form_view_objects.RefreshGhostVScrollBar();
            }

            // 表示状態によって表示/非表示を変える項目を更新
            UpdateToolStrip();
            // UpdateToolStrip runs last so toolbar items match all the restored visibility states;
            // true is returned for both the legacy path and the deserialized path.
            return true;
        }

        #endregion
    }
}
