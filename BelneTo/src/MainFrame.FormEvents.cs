/*
 * Handles the main window's lifecycle and keyboard input for the drawing workspace. When the form
 * is shown, it restores saved layout, opens the file or tab content named on the application
 * object or starts a new document, and can move the spreadsheet into a floating table window.
 * While running, resizing repositions the workspace from the scrollbars, and menu painting mirrors
 * tooltips into the status bar. The key handlers open the format box for a single selected
 * rectangle, let Escape cancel creation, copying or resizing, and use Ctrl, Space and Shift for
 * temporary select, hand-hold and rotate modes. On closing, window state and bounds are saved to
 * the registry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Crownwood.Magic.Menus;
using Crownwood.Magic.Common;
using Crownwood.Magic.Collections;           
using Crownwood.Magic.Controls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using BelneTo.MainClasses;
using BelneTo.Objects;
using FarPoint.Win;

namespace BelneTo
{
    internal partial class MainFrame : System.Windows.Forms.Form , IMessageFilter
    {
        /// <summary>
        /// フォームを閉じる時にウィンドウの状態と位置を保存する。
        /// </summary>
        /// <param name="e"></param>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
            // The state is saved first so the branches below can overwrite it: a minimized window
            // is stored as Maximized, so the next start never opens minimized.
            ItiRegistry.AutoValue.WindowState = WindowState;
            // The property panel counts as shown when Panel1 is not collapsed, so the saved flag
            // is the inverse of the collapse state.
            ItiRegistry.AutoValue.ShowPropertyPanel = !this.splitContainerView.Panel1Collapsed;

			// Bounds are stored only in the Normal state. When the window is maximized, the
			// previously saved normal bounds stay in the registry.
			if(WindowState == FormWindowState.Normal)
                ItiRegistry.AutoValue.WindowsSize = new Rectangle(this.Location, this.Size);
			else if(WindowState == FormWindowState.Minimized)
				ItiRegistry.AutoValue.WindowState = FormWindowState.Maximized;
			// The base call comes last, after every setting has been written.
			base.OnFormClosing(e);
		}

        /// <summary>
        /// バブルヘルプ用　何行めのコンテンツ
        /// </summary>
        public bool bOnlyContents = true;

        /// <summary>
        /// バブルヘルプ用　何行め
        /// </summary>
        public int nRowIdx = -1;

        /// <summary>
        /// バブルヘルプ用　何列め
        /// </summary>
        public int nColumnIdx = -1;
        
        /// <summary>
        /// Drag & Dropでコピー（や移動）
        /// ドラッグ中のコンテンツを格納しておいて、ドロップされたらこいつにChangeCell;
        /// </summary>
        private System.String dragcolText = "";

        /// <summary>
        /// Formが表示されてからスタートアップの時にのみ表示する
        /// </summary>
        public bool m_bIsShowStartDialog = true;
        
        /// <summary>
        /// 印刷の時に使用
        /// </summary>
        private int nNowPage = -1;


        /// <summary>
        /// 印刷時使用
        /// </summary>
        public int m_nPrintTablePages = 1;

        /// <summary>
        /// プリンターオフセット位置
        /// 指定無し（NON）ではPointEmptyをセットする
        /// </summary>
        public Point m_ptPrinterOffsetWindow = Point.Empty;
        /// <summary>
        /// Size partner of m_ptPrinterOffsetWindow. Like the point, it starts Empty until an offset
        /// is set.
        /// </summary>
        public Size m_szPrinterOffsetWindow = Size.Empty;

        /// <summary>
        /// QR生成用の一時文字列
        /// </summary>
        public String m_tempQRCodeText = "";
                
        /// <summary>
        /// QRトレーニングデータを格納するため
        /// </summary>
        public List<PropSheet.InterfaceObjectProperty> m_listPortrateProperties = new List<PropSheet.InterfaceObjectProperty>();

        /// <summary>
        /// スキャンした画像をカスタマイズアジャストをOFFにして印刷するため
        /// （カスタマイズアジャストモードOFFで印刷しない場合、元に戻す）
        /// </summary>
        public System.String strScanImageForAutoPrintAdjust = "";

        /// <summary>
        ///  シートタブ移動・コピー用オブジェクト。
        /// </summary>
        public PropSheet.Commons.TabMoveCopy dlgTabProc = new PropSheet.Commons.TabMoveCopy();
       
        /// <summary>
        /// リネームフラグ
        /// </summary>
        int m_nRenameTabPos = -1;
        
        /// <summary>
        /// 挿入フラグ
        /// </summary>
        private int m_nInsertPos = -1;

        #region OnNoGridTool(負のやつ)でちらつかないようにする為

        #endregion OnNoGridTool(負のやつ)でちらつかないようにする為

        /// <summary>
        /// ワークスペースの背景を書くとき、気持ち的にTrue
        /// </summary>
        private bool bRefreshWorkspace = true;

        /// <summary>
        /// 右クリックしたシートタブ
        /// </summary>
       public int m_nRDownCol = -1;

        /// <summary>
        /// お気に入りコマンドツールフォームのタイトルの高さ
        /// </summary>
       private int toolFormTitleHeight = 20;

        /// <summary>
        /// ワーク画面の左クリックカレント位置
        /// </summary>
        private Point ptLBtnDown = new Point();

        /// <summary>
        /// ワークスペースの右クリック位置
        /// </summary>
        private PointF ptRBtnDown = new PointF();

        /// <summary>
        /// ズームをする時の座標
        /// </summary>
        private Point ptLastPicLocation = new Point();

        /// <summary>
        /// 書類上の右クリック座標位置
        /// </summary>
        private Point m_ptButtonPos = Point.Empty;

        /// <summary>
        /// 定規上のカレント座標位置
        /// </summary>
        private Point s_ptLastRulerCaret = new Point();


        /// <summary>
        /// ワークエリアに貼られた文字オブジェクトのフォントサイズ。
        /// </summary>
        private float fPrevFontSize = 1;
       
        /// <summary>
        /// オート保存のファイル名
        /// </summary>
        private System.String m_strAutoSaveFileName = "";

        /// <summary>
        /// プロパティのテーブル連結用タブが表示されたときのテーブルリンクの行位置。
        /// </summary>
        public int iPrpTableLinkRowIndex = -1;

        /// <summary>
        /// ControlPointのガイド移動の場合のポイント位置
        /// </summary>
        private PointF psGuid = new PointF(0.0f, 0.0f);

        /// <summary>
        /// 角度調整画面の表示位置
        /// </summary>
        Size m_szForAngleForm = Size.Empty;
        /// <summary>
        /// Location partner of m_szForAngleForm. Both start Empty until the angle form's position
        /// is recorded.
        /// </summary>
        Point m_ptForAngleForm = Point.Empty;

        #region Form Methods
            #region txt_name
            #endregion txt_name
            #region Popup menu of tab
            #endregion

            #region ツールチップ情報の表示
            #endregion
        
        private void MainFrame_Shown(object sender, EventArgs e)
        {
            // A fresh page list is created each time the form is shown, before any file is opened.
            m_lstPrintPage = new List<int>();

            // Raised for the whole startup sequence and cleared just before the single explicit
            // UpdateToolStrip call at the end of this method.
            _UpdateToolStripIsRunning = true;

            // Calling ResumeLayout right after SuspendLayout makes the split container perform any
            // layout that is still pending.
            this.splitContainerView.SuspendLayout();
            this.splitContainerView.ResumeLayout();


            // Toolbar positions and the always-on-top setting are restored before any document is
            // loaded.
            LoadToolbarLocation();
            this.TopMost = ItiRegistry.AutoValue.ShowAtTop;

            // Marks that the form has been shown, before the file is opened below.
            m_bIsShown = true;

            // 折りたたみパネルのサイズを調整
            int nPanelWidth = m_prpPanelBar.GetClientWidth();
            // All three collapse panels take the panel bar's client width, with fixed maximum
            // heights of 430, 592 and 136 pixels.
            m_prpPanelCollapsePanel.MaximumSize = new Size(nPanelWidth, 430);
            m_prpObjListCollapsePanel.MaximumSize = new Size(nPanelWidth, 592);
            m_prpFixSubCollapsePanel.MaximumSize = new Size(nPanelWidth, 136);

            // start new file or open specified file?
            if (ItiApp.FileName != "")
            {
                // A plain file name takes priority over tab content. The null argument means no
                // tab list is passed.
                OpenFile(ItiApp.FileName, null);
                // Once a file has been opened, the launch flag and table name are reset so later
                // opens don't reuse them.
                ItiApp.IsProcessCommandLaunch = false;
                ItiApp.TableName = "";
            }
            else if (ItiApp.TabContentPath != "")
            {
                // Tab content is opened together with the tab list held on ItiApp.
                OpenFile(ItiApp.TabContentPath, ItiApp.Tabs);
                ItiApp.IsProcessCommandLaunch = false;
                ItiApp.TableName = "";
            }
            else
            {
                // With neither path set, the same handler as the New menu creates an empty
                // document.
                menuFileNew_Click(this, new EventArgs());
            }

            // The table window is recreated as a floating form only when the registry records it
            // as shown and the flag checked here is still false.
            if (ItiRegistry.AutoValue.TableDialogShowed == 1 && !m_bIsTablePanelDocked)
            {
                // The floating form receives SpreadMain's current parent panel, so the spreadsheet
                // can be put back there later.
                PropSheet.Commons.ItiTblDlgFrame tableForm = new PropSheet.Commons.ItiTblDlgFrame((Panel)SpreadMain.Parent);
                
                // The form's default controls are cleared, and then the spreadsheet and its
                // toolbar are moved into it.
                tableForm.Controls.Clear();
                tableForm.Text = "表データ";                                      
                tableForm.Controls.Add(this.SpreadMain);
                // The spreadsheet fills the floating form.
                this.SpreadMain.Dock = DockStyle.Fill;

                tableForm.Controls.Add(this.ToolTable);
                // The dock button is taken off the table toolbar while the table is floating.
                this.ToolTable.Items.Remove(this.ToolTableDock);

                // Only the size is restored from the saved table dialog rectangle.
                tableForm.Size = ItiRegistry.AutoValue.TableDialogPosition.Size;
                tableForm.BackColor = Color.FromArgb(150, 150, 150);

                // The bottom panel that held the table is collapsed, because its content now lives
                // in the floating form.
                this.ContainerAll.Panel2Collapsed = true;

                // The floating form follows the main window's always-on-top setting, and
                // Show(this) makes the main frame its owner.
                tableForm.TopMost = ItiRegistry.AutoValue.ShowAtTop;
                tableForm.Show(this);

                // Set to true once the floating form exists, so this block does not run again
                // while the flag stays set.
                m_bIsTablePanelDocked = true;

                // Toolbar tooltips are restored after the table toolbar has moved.
                restoreToolStripTooltip();

                // A visible startup dialog is brought back in front of the newly shown floating
                // form.
                if (startupdlg != null && startupdlg.Visible)
                    startupdlg.BringToFront();

                // The background is recalculated because the bottom panel has just collapsed.
                ResizeBackScreen(null, null);
            }
            // The form is enabled and every ribbon panel is made visible only after the document
            // and table setup are finished.
            this.Enabled = true;
            ribbonPanel9.Visible = true;
            ribbonPanel8.Visible = true;
            ribbonPanel7.Visible = true;
            ribbonPanel6.Visible = true;
            ribbonPanel5.Visible = true;
            ribbonPanel4.Visible = true;
            ribbonPanel3.Visible = true;
            ribbonPanel2.Visible = true;
            ribbonPanel1.Visible = true;
            // The flag is cleared before the toolbar update, so the update runs against the final
            // startup state.
            _UpdateToolStripIsRunning = false;
            UpdateToolStrip();
        }

        #endregion Form Methods

        #region Window Methods

        /// <summary>
        /// 表計算シート表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void horzSpliter_Click(object sender, EventArgs e)
        {
            // When the table container is not inside a SplitterPanel it is in the floating table
            // form, so this button closes that form instead of toggling the bottom panel.
            if ((this.ContainerTable.Parent is System.Windows.Forms.SplitterPanel) == false )
            {
                ((Form)this.ContainerTable.Parent).Close();
            }
            else if ( ContainerAll.Panel2Collapsed )
            {
                // Shows the bottom table panel.
                ContainerAll.Panel2Collapsed = false;
            }
            else
            {
                // Hides the bottom table panel.
                ContainerAll.Panel2Collapsed = true;
            }

            // Every branch changes the space available to the workspace, so the background is
            // recalculated afterwards.
            ResizeBackScreen(sender, e);
        }

        /// <summary>
        /// メニューのマウスオン時のバブルヘルプ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuToolTipShow(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Registered as a Paint handler, so this runs on every repaint of the menu item, not
            // only on hover.
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            if (menu.Selected)
            {
                // Only the selected item writes its tooltip into the status bar, so a repaint of
                // an unselected item leaves the text unchanged.
                statusHelp.Text = menu.ToolTipText;
            }

            // Opening a menu closes an open in-place text editor: it is disabled, hidden, and
            // focus and a repaint go back to the workspace.
            if (TextEditor.Visible == true)
            {
                TextEditor.Enabled = false;
                TextEditor.Visible = false;
                this.Workspace.Focus();
                this.Workspace.Invalidate();
            }
        }

        #endregion Window Methods

        #region FormKeyPressEvents
        #region Mainframe and Workspace(workarea?) MouseClick Event

        /// <summary>
        /// サイズ変更の再に呼ばれる
        /// <note>
        /// 座標を変更する
        /// </note>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainFrame_SizeChanged(object sender, EventArgs e)
        {
            // Nothing is laid out before a document exists.
            if (Document == null)
                return;

            // The background menu item is passed as the sender.
            ResizeBackScreen(menuBackgroundSetDPI, e);

            // With bTempFlag set, the workspace is pinned to the origin and the scrollbars are
            // ignored.
            if (bTempFlag == true)
            {
                this.WorkspaceLocation = new Point(0, 0);
            }
            else
            {
                // Each axis follows its scrollbar only when that bar is enabled, and the offset is
                // the negated value. For example, horizontal value 120 gives X = -120, while a
                // disabled bar keeps the current coordinate.
                this.WorkspaceLocation = new Point(
                    ((this.HScrollObject.Enabled == true) ? -this.HScrollObject.Value : this.WorkspaceLocation.X),
                    ((this.VScrollObject.Enabled == true) ? -this.VScrollObject.Value : this.WorkspaceLocation.Y)                    
                    );
            }


            // Floating toolstrips are repositioned for the new window size.
            ResetFloatingToolStrip();

            // An open tab-rename box is closed. Focus moves to the workspace first, so the box
            // loses focus before it is hidden.
            if (txtRenameTab.Visible)
            {
                Workspace.Focus();
                txtRenameTab.Visible = false;
            }
        }

        /// <summary>
        /// Handles keys on the main frame only while the text editor is in the CANDIDATING state.
        /// Otherwise it behaves like the workspace handler's first half.
        /// </summary>
        private void Mainframe_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
             // Requires a document with a background image, because the format box edits objects
             // placed on that image.
             if( this.Document == null || this.Document.BackgroundImage == null )
                 return;

             // Any other editor state leaves the key to normal processing.
             if( this.TextEditor.State != BelneTo.Objects.EDITOR_STATE.CANDIDATING )
                return;

            // Accepted keys are F2, Enter, or an unmodified key in one of three ranges: D0 through
            // Z, Oem1 up to but not including OemBackslash, or, with NumLock on, NumPad1 through
            // Decimal. NumPad0 and Divide are excluded by the strict comparisons.
            if (e.KeyData == Keys.F2 ||
                e.KeyData == Keys.Enter ||
                (!e.Control && !e.Alt &&
                ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.Z) ||
                (e.KeyCode >= Keys.Oem1 && e.KeyCode < Keys.OemBackslash) ||
                (Control.IsKeyLocked(Keys.NumLock) && e.KeyCode > Keys.NumPad0 && e.KeyCode < Keys.Divide))))
            {
                // A key pressed while a mouse button is held, such as during a drag, is ignored.
                if (Control.MouseButtons != MouseButtons.None)
                    return;
                
                // The editor is enabled before the input-settle check, so it stays enabled even
                // when that check shows the message below and returns.
                this.TextEditor.Enabled = true;
                // While a previous property input is unsettled, the user is told to finish it and
                // nothing is opened.
                if (!PropSheet.ItiPrpRect.m_bInputSettle)
                {
                    MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                    return;
                }
                // The format box opens only when at most one object is selected.
                if (this.View.ObjectCount > 1)
                    return;

                // Finds the first rectangle in the selection, makes it the only selected object
                // and opens the format box on it. The loop breaks right after rebuilding the list
                // it enumerates, so the enumerator never advances past that change.
                foreach (ItiDrawObject obj in this.View.SelctedObjectAll)
                {
                    if (obj is ItiRect)
                    {

                        // The selection is cleared and then the same object is added back, making
                        // it the sole selection before the property panel refreshes.
                        this.View.ClearSelectObjectList(Workspace, true);
                        this.View.SelctedObjectAll.Add(obj);
                        ItiApp.MainFrame.ShowProperty();
                        obj.SetSelection = true;
                        // Marking the key as an input key keeps the typed character for the format
                        // box instead of letting it be treated as a dialog key.
                        e.IsInputKey = true;
                        this.ShowItiFormatBox((ItiRect)obj);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The first half mirrors Mainframe_PreviewKeyDown without the editor-state check. The
        /// second half handles Escape, which cancels object creation, guide moves, paste previews
        /// or resizes.
        /// </summary>
        private void pictureBoxObjectView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Without a background image, the workspace handles neither typing nor Escape.
            if (this.Document == null || this.Document.BackgroundImage == null)
                return;

            if (e.KeyData == Keys.F2 ||
                e.KeyData == Keys.Enter ||
                (!e.Control && !e.Alt &&
                ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.Z) ||
                (e.KeyCode >= Keys.Oem1 && e.KeyCode < Keys.OemBackslash) ||
                (Control.IsKeyLocked(Keys.NumLock) && e.KeyCode > Keys.NumPad0 && e.KeyCode < Keys.Divide))))
            {

                // A key pressed during a mouse drag does not open the format box.
                if (Control.MouseButtons != MouseButtons.None)
                    return;

                this.TextEditor.Enabled = true;
                // Input must be settled before the format box can open, the same rule as in the
                // main-frame handler.
                if (!PropSheet.ItiPrpRect.m_bInputSettle)
                {
                    MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
                    return;
                }
                // More than one selected object means no format box.
                if (this.View.ObjectCount > 1)
                    return;

                // The first rectangle found becomes the sole selection. The break follows
                // immediately because the enumerated list has just been rebuilt.
                foreach (ItiDrawObject obj in this.View.SelctedObjectAll)
                {
                    if (obj is ItiRect)
                    {
                        this.View.ClearSelectObjectList(Workspace, true);
                        this.View.SelctedObjectAll.Add(obj);
                        ItiApp.MainFrame.ShowProperty();
                        obj.SetSelection = true;
                        e.IsInputKey = true;
                        this.ShowItiFormatBox((ItiRect)obj);
                        break;
                    }
                }
            }

            // Any key other than Escape ends here, including the typing keys handled above.
            if (e.KeyData != Keys.Escape)
                return;

            // Escape is ignored while objects are being picked for formula editing.
            if (Document.IsSelectObjectModeForFormulaEdit == true) return;

            // Any creation or guide mode is cancelled here, and all such paths return before the
            // selection-mode handling below.
            if (View.m_itiCreateOption != ItiEnumCreateOption.select)
            {
                switch (View.m_itiCreateOption)
                {
                    #region 作成オプションがオブジェクト作成のとき
                    // All object-creation modes share one cancel path.
                    case ItiEnumCreateOption.createText:
                    case ItiEnumCreateOption.createImage:
                    case ItiEnumCreateOption.createShap:
                    case ItiEnumCreateOption.createRectSet:
                    case ItiEnumCreateOption.createTableLinker:
                    case ItiEnumCreateOption.createRecogRegion:
                    case ItiEnumCreateOption.createLabelTable:
                    case ItiEnumCreateOption.createChecker:
                    case ItiEnumCreateOption.createQrcode:

                        // モードを選択モードに戻す
                        this.Workspace.Cursor = Cursors.Default;
                        // オブジェクトが無かったら
                        if (View.ObjectCount < 1)
                        {
                            // テーブルの場合は、特別な処理
                            if (ItiEnumCreateOption.createLabelTable == View.m_itiCreateOption ||
                                ItiEnumCreateOption.createTableLinker == View.m_itiCreateOption)
                            {
                                // A table mode with no objects also repaints and refreshes the
                                // toolbar, which the plain path below skips.
                                View.m_itiCreateOption = ItiEnumCreateOption.select;
                                Workspace.Invalidate();
                                UpdateToolStrip();

                                return;
                            }
                            // テーブルでなかったら、モードを変更するだけ
                            this.View.m_itiCreateOption = ItiEnumCreateOption.select;
                            // With no objects, the other creation modes only switch back to select
                            // mode and return without a repaint.
                            return;
                        }

                        // モードを変更する
                        this.View.m_itiCreateOption = ItiEnumCreateOption.select;

                        // 作成中のオブジェクトを取り消す
                        if (MouseButtons.Left == Control.MouseButtons)
                        {
                            // テーブル連結の場合は数式と値を消す
                            if (this.View.SelctedObject is ItiTableLink)
                            {
                                // When a table link is dropped mid-creation, the formula and value
                                // it wrote are cleared. The GUI sheet is used normally, and
                                // ItiApp's formula sheet when running from the command line.
                                ItiTableLink link = this.View.SelctedObject as ItiTableLink;
                                FarPoint.Win.Spread.SheetView sheet = !ItiApp.IsProcessCommandLine ?
                                    ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;

                                // Each stored column number is one-based, so it is reduced by one.
                                // For example, with three rows and select order [2, 5], cells
                                // (0..2, 1) and (0..2, 4) get an empty formula and the value "0".
                                for (int i = 0; i < link.m_nNumRows; i++)
                                {
                                    for (int j = 0; j < link.m_listSelectOrder.Count; j++)
                                    {
                                        try
                                        {
                                            sheet.SetFormula(i, link.m_listSelectOrder[j] - 1, "");
                                            sheet.SetValue(i, link.m_listSelectOrder[j] - 1,"0");
                                        }
                                        catch (Exception err)
                                        {
                                            // A failing cell is logged and the loop continues with
                                            // the next cell.
                                            ItiApp.WriteBJYLogFile(err.ToString());
                                        }

                                    }
                                }
                            }



                            // An object is discarded only if the left button is still down,
                            // meaning it was still being drawn. Objects already finished stay in
                            // the document.
                            Document.m_listObjects.Remove(this.View.SelctedObject);
                            this.View.ClearSelectObjectList(Workspace, true);
                        }
                        // Falls through to the common reset after the switch.
                        break;
                    #endregion
                    #region ガイド位置変更時
                    case ItiEnumCreateOption.createHGuide:
                    case ItiEnumCreateOption.createVGuide:
                        // Cancelling a guide move drops both guide selections and resets the
                        // coordinate tracker.
                        this.View.m_listSelectedVGuide.Clear();
                        this.View.m_listSelectedHGuide.Clear();
                        this.View.m_itiCreateOption = ItiEnumCreateOption.select;
                        // The coordinate tracker is set to Point.Empty along with the guide
                        // selections.
                        this.s_ptLastCoordinateChanger = Point.Empty;
                        ((PictureBox)this.Workspace).Invalidate();
                        break;
                    #endregion
                    // Other creation modes go straight to the common reset.
                    default:

                        break;
                }   // end switch
                // Common exit for every creation mode: back to select mode, repaint, refresh the
                // toolbar and clear the property panel.
                this.View.m_itiCreateOption = ItiEnumCreateOption.select;
                ((PictureBox)this.Workspace).Invalidate();
                UpdateToolStrip();
                ClearProperty();
                // Returns so the selection-mode handling below does not run.
                return;
            }


            ////////////////////////////
            // ここから
            // 選択状態でオブジェクトを選択しているときにEscapeで選択を解除する。

            // 選択されたオブジェクトがないか
            if (View.m_itiCreateOption != ItiEnumCreateOption.select
                || View.ObjectCount < 1
                || View.m_ptLBtnDown.X == -1
                || View.m_ptLBtnDown.Y == -1
                || !PropSheet.ItiPrpRect.m_bInputSettle)
            {
                // Escape does nothing without a selection, without a recorded press point (-1
                // marks none), or while property input is unsettled. The reset at the end sets
                // that -1 marker, so a second Escape stops here.
                return;
            }

            // 複数オブジェクトを回転中のときは、範囲の書き換えをしない
            if (this.View.m_itiResizeState != ItiEnumResize.resizeRotate
                || this.View.ObjectCount <= 1)
            {
                // 矩形セットが選択されているとき
                if (View.ObjectCount > 0 && View.SelctedObject is ItiRectSet)
                {
                    // A selected rectangle set returns here, skipping both the repaint and the
                    // reset below.
                    return;
                }

                ////今回の作業範囲を作って
                Region rgn = new Region();

                // ここまで
                ////////////////////////////////

                #region オブジェクトコピー中にESCAPEキーを押したとき
                // オブジェクトのコピーを中止する
                if (View.m_listCopiedObj.Count > 0)
                {
                    // objWork is a temporary used to swap the contents of the copied list and the
                    // selection list.
                    List<ItiDrawObject> objWork = new List<ItiDrawObject>();

                    // 移動の場合はここで入れ替える
                    objWork.AddRange(View.m_listCopiedObj);
                    // After the swap, the selection holds what the copied list held, and the
                    // copied list holds the former selection.
                    View.m_listCopiedObj.Clear();
                    View.m_listCopiedObj.AddRange(View.SelctedObjectAll);
                    View.SelctedObjectAll.Clear();
                    View.SelctedObjectAll.AddRange(objWork);
                    objWork.Clear();

                    // For table links, each selected item also has its resize cancelled. The other
                    // branch only repaints both lists.
                    if (View.SelctedObject is ItiTableLink)
                    {
                        // 選択状態にあるオブジェクトを、リフレッシュする範囲に追加する
                        foreach (ItiDrawObject item in View.SelctedObjectAll)
                        {
                            // Preview is turned off on every object now in the selection, and its
                            // area is added to the repaint region.
                            item.SetPreview = false;
                            rgn.Union(item.ClipRegion());
                            item.CancelResize();
                        }
                    }
                    else
                    {
                        // 選択状態にあるオブジェクトを、リフレッシュする範囲に追加する
                        foreach (ItiDrawObject item in View.SelctedObjectAll)
                        {
                            item.SetPreview = false;
                            rgn.Union(item.ClipRegion());
                        }

                        // 頭につくっていたオブジェクトを、リフレッシュする範囲に追加する
                        foreach (ItiDrawObject item in View.m_listCopiedObj)
                        {
                            // The areas of the objects moved into the copied list are repainted as
                            // well, so nothing of them is left on screen.
                            rgn.Union(item.ClipRegion());
                        }
                    }
                    // The copied list is emptied, which ends the paste.
                    View.m_listCopiedObj.Clear();
                }
                else
                {
                    //リサイズ中なら帰る
                    if (View.ObjectCount > 0 && View.bIsTextureResize)
                        return;

                    // 選択状態にあるオブジェクトを、リフレッシュする範囲に追加する
                    foreach (ItiDrawObject obj in View.SelctedObjectAll)
                    {
                        // The region is taken both before and after CancelResize, so the dragged
                        // outline and the restored bounds are both repainted.
                        rgn.Union(obj.ClipRegion());
                        obj.CancelResize();
                        rgn.Union(obj.ClipRegion());
                    }
                }
                // 範囲内を書き換える
                ((PictureBox)this.Workspace).Invalidate(rgn);

                #endregion
            }

            #region リサイズ時にESCAPEを押したとき
            // Final reset: no resize, the press point goes back to the -1 marker, the selection
            // and property panel are cleared, and the mode returns to select.
            this.View.m_itiResizeState = ItiEnumResize.none;
            // The (-1, -1) point is the no-press marker checked earlier in this method.
            this.View.m_ptLBtnDown = new PointF(-1, -1);
            // The selection is cleared here, after the cancelled resize or paste has been
            // repainted.
            this.View.ClearSelectObjectList(Workspace, true);
            ClearProperty();
            this.View.m_itiCreateOption = ItiEnumCreateOption.select;
            // モードを選択モードに戻す
            this.Workspace.Cursor = Cursors.Default;
            #endregion



        }




        #endregion Mainframe and Workspace(workarea?) MouseClick Event

        /// <summary>
        /// Handles modifier and special keys while the workspace is in use. enumPreCreateState
        /// records a mode that was switched off temporarily, and select there means nothing is
        /// recorded. The Ctrl, Space and Shift branches each require that.
        /// </summary>
        private void MainFrame_KeyDown(object sender, KeyEventArgs e)
		{
            // Holding Ctrl in a creation mode, when no object is being drawn and no mode is
            // recorded yet, records the mode and switches to select.
            if (e.Control && View.m_itiCreateOption != ItiEnumCreateOption.select
                && enumPreCreateState == ItiEnumCreateOption.select
                && View.m_bIsObjectCreating == false)
            {
                // The creation mode is recorded in enumPreCreateState before the view switches to
                // select.
                enumPreCreateState = View.m_itiCreateOption;

                View.m_itiCreateOption = ItiEnumCreateOption.select;
                // セルカーソル
                ItiApp.MainFrame.Workspace.Cursor = Cursors.Default;
                UpdateToolStrip();

                // The key is consumed so Ctrl does not reach other handlers.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            // SPACEが押されたらホールド
            if ( e.KeyData == Keys.Space && !bIsHoldView
                && enumPreCreateState == ItiEnumCreateOption.select
                && Workspace.Focused && View.m_listCopiedObj.Count == 0 )
            {
                // Space starts hand-hold panning only when the workspace has focus, no mode is
                // recorded and no paste is in progress. The current cursor is kept in cursorPre
                // before the hand cursor replaces it.
                this.bIsHoldView = true;
                this.cursorPre = this.Workspace.Cursor;                
                this.Workspace.Cursor = m_cursorHandUnhold;

                this.Workspace.Focus();
                // The mode at this point is recorded, so the Ctrl and Shift branches do not run
                // while the hold lasts.
                enumPreCreateState = View.m_itiCreateOption;

                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            // A bare Shift press arrives as KeyData ShiftKey with the Shift modifier, so this
            // matches Shift alone and not Shift combined with another key.
            if (e.KeyData == (Keys.ShiftKey | Keys.Shift) && !bHoldRotater
                && enumPreCreateState == ItiEnumCreateOption.select 
                && Workspace.Focused )
            {
                // Shift turns on rotate hold. The cursor is saved but not changed.
                this.bHoldRotater = true;
                this.cursorPre = this.Workspace.Cursor;

                this.Workspace.Focus();
                enumPreCreateState = View.m_itiCreateOption;

                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            // 背景画像が無いときは表計算シートにフォーカスを移す
            if (Document != null
                && Document.BackgroundImage == null
                && Document.m_itiTable.m_sheet != null
                && !SpreadMain.EditMode
                && !SpreadMain.Focused )
            {
                this.SpreadMain.Focus();
            }

            // 貼り付け中に押されてたらShiftCtrlを処理する。Shift押されたら ShiftCopy モードを付ける
            if (this.View != null && View.m_listCopiedObj.Count > 0)
            {
                // Modifier state is read from ModifierKeys, the current keyboard state, not from
                // the event arguments.
                bool b = (ModifierKeys & Keys.Control) == Keys.Control;
                bool s = (ModifierKeys & Keys.Shift) == Keys.Shift;
                //いずれかモードが変化していたら動かす
                if (bCtrlPressed != b || bShiftPressed != s)
                {
                    // During a paste, a Ctrl or Shift change replays a left-button mouse move at
                    // the current cursor position, converted to workspace coordinates, so the
                    // preview redraws in the new mode without moving the mouse.
                    Point ptMouse;
                    ptMouse = new Point();
                    GetCursorPos(ref ptMouse);
                    ptMouse = Workspace.PointToClient(ptMouse);

                    View.On_MouseMoving(
                        this.Workspace,
                        new MouseEventArgs(MouseButtons.Left, 1, ptMouse.X, ptMouse.Y, 0),
                        this.bClicked);
                }
                // The new state is stored every time a paste is in progress, so only an actual
                // change triggers the replayed move.
                bCtrlPressed = b;
                bShiftPressed = s;
            }
        }
        #endregion
    }

}
