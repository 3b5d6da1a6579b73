/*
 * Decides whether the object property editor floats in its own window (form_property) or sits
 * docked in the left collapse panel, and fills form_property with one property page per object
 * kind. It also switches the left-hand Back, Print and Edit tabs and the Scan, Image and Recog
 * sub-tabs, swaps button images on press, hover and leave, and opens and closes the OCR template
 * modes. The Print tab and the OCR template view hide the floating windows and record each one in
 * frmOBLHidden, frmOBPHidden or frmFPPHidden. Selecting the Edit tab shows exactly those windows
 * again and clears their flags. ShowPropertyWnd uses form_property without a null check, so
 * AddNewPropertyDlg must have created it first.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using FarPoint.Excel;
using Itipro;
using Itipro.extension;
using BelneTo.MainClasses;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.Properties;

#endregion

namespace BelneTo
{
    /// <summary>
    ///     メインウィンドウのフォーム
    /// </summary>
    internal partial class MainFrame : Form, IMessageFilter
    {
        //********************************************
        //   プロパティダイアログ関連
        //********************************************
        #region

        /// <summary>プロパティダイアログを表示する</summary>
        /// <returns>成功フラグ</returns>
        public bool ShowPropertyWnd()
        {
            // While objects are being picked for formula input, the user is only told to finish
            // that input first. The tool strip is refreshed and true is returned without moving
            // any panel.
            if (Document.IsSelectObjectModeForFormulaEdit)
            {
                MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
                UpdateToolStrip();
                return true;
            }
            // The persisted flag must be exactly 1 for the floating layout. Any other value leads
            // to the docked branch.
            var ok = ItiRegistry.AutoValue.PropertyDialogShowed == 1;
            if (ok)
            {
                // Adding a control to a new parent removes it from its old collection, so index 0
                // is always the next control still left. The loop moves every child and stops when
                // the docked panel is empty.
                while (m_prpPanelCollapsePanel.panelContent.Controls.Count > 0)
                    form_property.Controls.Add(m_prpPanelCollapsePanel.panelContent.Controls[0]);
                // The label colour marks the mode: DarkGray when floating, White when docked.
                form_property.label1.ForeColor = Color.DarkGray;
                m_prpPanelCollapsePanel.Visible = false;
                if (!form_property.Visible)
                {
                    // DialogValidated stays false while the form is initialised and shown, and
                    // becomes true only after Show returns. Any code that checks the flag
                    // therefore sees false during that setup.
                    form_property.DialogValidated = false;
                    form_property.Initialize();
                    form_property.Show(this);
                    form_property.DialogValidated = true;
                }
                else
                {
                    // A form that is already open is only moved back to the position saved in the
                    // registry. It is not initialised again.
                    form_property.Location = ItiRegistry.AutoValue.PropertyDialogPosition.Location;
                }
                // ShowProperty runs after the controls have moved, so it fills whichever host now
                // holds them.
                ShowProperty();
            }
            else
            {
                // This is the reverse move. It empties form_property back into the docked panel,
                // one control at a time, in the same way.
                while (form_property.Controls.Count > 0)
                    m_prpPanelCollapsePanel.panelContent.Controls.Add(form_property.Controls[0]);
                form_property.label1.ForeColor = Color.White;
                m_prpPanelCollapsePanel.Visible = true;
                ShowProperty();
                // The form is hidden only after ShowProperty has run against the docked controls;
                // by then it holds no children.
                form_property.Hide();
                // When the object list is also set to float, the main frame is activated again so
                // focus does not stay on a hidden window.
                if (ItiRegistry.AutoValue.ObjectListDialogShowed == 1) Activate();
            }
            // Both branches end here, so the tool strip is refreshed and true is returned in every
            // case.
            UpdateToolStrip();
            return true;
        }

        /// <summary>オブジェクトの各プロパティダイアログを作ってリストにぶら下げる</summary>
        private void LoadPropertyForms()
        {
            // The start and end markers go to the event log. If a constructor throws, only its
            // message is logged, the end marker is skipped, and any pages already added stay
            // registered while the later ones are never created.
            ItiApp.WriteEVNETECLogFile("LoadPropertyForms - S");
            try
            {
                // 四角形
                AddNewPropertyDlg(m_prpRect = new ItiPrpRect());
                // 図形
                AddNewPropertyDlg(m_prpShape = new ItiPrpShape());
                // 画像
                AddNewPropertyDlg(m_prpImage = new ItiPrpImage());
                // テーブル連結
                AddNewPropertyDlg(new ItiPrpTableLink());
                // ラベル(自動ラベル)
                AddNewPropertyDlg(new ItiPrpLabelTable());
                // チェックボックス
                AddNewPropertyDlg(m_prpCheck = new ItiPrpCheck());
                // QRコード
                AddNewPropertyDlg(m_prpQRCode = new ItiPrpQRCode());
                // バーコード
                AddNewPropertyDlg(m_prpBarCode = new ItiPrpBarCode());
                ItiApp.WriteEVNETECLogFile("LoadPropertyForms - E");
            }
            catch (Exception er)
            {
                ItiApp.WriteEVNETECLogFile(er.Message);
            }
        }

        /// <summary>縦プロパティダイアログをぶら下げる</summary>
        /// <param name="prpPortrateStandForm">縦プロパティ</param>
        private void AddNewPropertyDlg(InterfaceObjectProperty prpPortrateStandForm)
        {
            try
            {
                // form_property is created lazily on the first call, with the docked content panel
                // as its host. Its font is rescaled only that one time.
                if (form_property == null)
                {
                    form_property = new ItiPrpDlgFrame(m_prpPanelCollapsePanel.panelContent);
                    ItiApp.RescaleControlFont(form_property);
                }
                // Each page is rescaled, added to m_listPortrateProperties in load order, and its
                // container is moved into form_property.panelProperty. The table-link and label
                // pages are reachable only through that list, because no field keeps them.
                Control cPrpPage = null;
                // 縦プロパティ
                ItiApp.RescaleControlFont(prpPortrateStandForm.PropertyContainer);
                m_listPortrateProperties.Add(prpPortrateStandForm);
                cPrpPage = prpPortrateStandForm.PropertyContainer;
                // 親フレームからいったん外す
                cPrpPage.Location = new Point();
                cPrpPage.Visible = false;
                // 新規の親に貼る
                form_property.panelProperty.Controls.Add(cPrpPage);
                // フレームサイズの再調整
                form_property.Height = 500;
                form_property.Text = menuStripTitlebarProperty.Text;
                form_property.Width = 414;
            }
            catch (Exception er)
            {
                // Errors are logged and swallowed. If the failure happens after the list insert,
                // the page stays in the list without being placed on the panel.
                ItiApp.WriteEVNETECLogFile(er.Message);
            }
        }
        #endregion


        /// <summary>ワークスペースの表示位置をスクロール位置に合わせる</summary>
        private void menuStripTitlebarProperty_Click(object sender, EventArgs e)
        {
            // The workspace is placed at the negated scroll offsets, so a horizontal value of 120
            // puts it at X = -120. A disabled scroll bar keeps the current coordinate on that
            // axis. The workspace is then invalidated so it repaints at the new place.
            WorkspaceLocation = new Point(
                HScrollObject.Enabled ? -HScrollObject.Value : WorkspaceLocation.X,
                VScrollObject.Enabled ? -VScrollObject.Value : WorkspaceLocation.Y);
            Workspace.Invalidate();
        }

        /// <summary>プロパティウィンドウ状態の切り替え</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void chkUndockProperty_Click(object sender, EventArgs e)
        {
            // Writing 1 before the call makes ShowPropertyWnd take its floating branch.
            ItiRegistry.AutoValue.PropertyDialogShowed = 1;
            ShowPropertyWnd();
        }

        /// <summary>オブジェクトリストウィンドウ状態の切り替え</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void chkUndockObjList_Click(object sender, EventArgs e)
        {
            // The persisted object-list flag is set to 1 before the dialog method is called.
            ItiRegistry.AutoValue.ObjectListDialogShowed = 1;
            ShowObjectListDialog();
        }

        /// <summary>CollapsePanelBarの開閉</summary>
        private void m_prpObjListCollapsePanel_PanelStateChanged(object sender, EventArgs e)
        {
            // The object list form may not exist yet, so the resize is forwarded to its grid only
            // when it does.
            if (form_view_objects != null) form_view_objects.dataGridView_Resize(sender, e);
        }

        /// <summary>印字固定ウィンドウ状態の切り替え</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void chkUndockFixSub_Click(object sender, EventArgs e)
        {
            // Like the other undock handlers, this sets the persisted fix-sub flag to 1 before
            // calling its show method.
            ItiRegistry.AutoValue.FixSubDialogShowed = 1;
            ShowFixSubDialog();
        }

        /// <summary>
        ///     「背景」タブが選択された
        /// </summary>
        private void tabLeftBack_selectionChanged(object sender, EventArgs e)
        {
            // The handler reacts only when the tab becomes selected; deselection events pass
            // through with no effect. Each of the three left-tab handlers clears the other two
            // tabs, which keeps at most one of them selected.
            if (tabLeftBack.Selected)
            {
                // The Back and Edit tabs pass true here and the Print tab passes false.
                enableMenuForTabLeftPrint(true);
                panelLeftBack.Visible = true;
                panelLeftPrint.Visible = false;
                m_prpPanelBar.Visible = false;
                if (tabLeftEdit.Selected) tabLeftEdit.Selected = false;
                if (tabLeftPrint.Selected) tabLeftPrint.Selected = false;
                // The Back tab uses the normal tab view, not the print preview panel.
                panelPreview.Visible = false;
                tabControl.Visible = true;
            }
        }

        /// <summary>
        ///     「印刷」タブが選択された
        /// </summary>
        private void tabLeftPrint_selectionChanged(object sender, EventArgs e)
        {
            if (tabLeftPrint.Selected)
            {
                // The page navigator is hidden while printing. The else branch shows it again when
                // this tab loses selection, but only if continue mode is on.
                if (m_ctrlPageNav.Visible) m_ctrlPageNav.Hide();
                // Printing needs the tab objects to be loaded and a background image to be set.
                // When either is missing, the user is told to set a background first.
                if (!ItiApp.g_bLoadedTabObjects || Document.BackgroundImage == null)
                {
                    MessageBox.Show("背景画像が設定されていないため操作を実行できません。\r\n「背景の設定」メニューにて背景画像を設定してください。",
                                    Application.ProductName);
                    // Setting processNotAllowed is how the handler refuses the tab change to the
                    // label that raised it. This only works when the event arguments are of that
                    // type.
                    if (e is LabelExSelectionChangeEventArgs) (e as LabelExSelectionChangeEventArgs).processNotAllowed = true;
                }
                else if (!CanDoOperation(sender))
                {
                    // If CanDoOperation refuses, the selection is also refused, but without any
                    // message from this handler.
                    if (e is LabelExSelectionChangeEventArgs) (e as LabelExSelectionChangeEventArgs).processNotAllowed = true;
                }
                else
                {
                    enableMenuForTabLeftPrint(false);
                    panelLeftBack.Visible = false;
                    panelLeftPrint.Visible = true;
                    m_prpPanelBar.Visible = false;
                    if (tabLeftEdit.Selected) tabLeftEdit.Selected = false;
                    if (tabLeftBack.Selected) tabLeftBack.Selected = false;
                    // プレビュー開始
                    if (InitPrintPreview())
                    {
                        panelPreview.Visible = true;
                        tabControl.Visible = false;
                        // Alignment mode is turned off. Its checked state is redrawn and its menu
                        // is closed while the preview is shown.
                        ribbonAlign.Checked = false;
                        ribbonAlign.RedrawCheckedState();
                        controlMenuForAlign.Hide();
                        //オブジェクトリストウィンドウ隠し
                        if (form_view_objects != null)
                            if (form_view_objects.Visible)
                            {
                                form_view_objects.Hide();
                                frmOBLHidden = true;
                            }
                        //プロパティ隠し
                        if (form_property.Visible)
                        {
                            form_property.Hide();
                            frmOBPHidden = true;
                        }
                        //印字固定ウィンドウ隠し
                        if (form_view_fixsub != null)
                            if (form_view_fixsub.Visible)
                            {
                                form_view_fixsub.Hide();
                                frmFPPHidden = true;
                            }
                    }
                }
            }
            else
            {
                // This runs when the Print tab is deselected.
                if (!m_ctrlPageNav.Visible && Document.m_bIsContinueModeOn) m_ctrlPageNav.Show(this);
            }
        }

        /// <summary>
        ///     「編集」タブが選択された
        /// </summary>
        private void tabLeftEdit_selectionChanged(object sender, EventArgs e)
        {
            if (tabLeftEdit.Selected)
            {
                // Edit has the same background precondition as Print. It is waived while
                // ItiApp.OcrTemplateDataShow is true, so the OCR data view can switch to Edit with
                // no background set.
                if (!ItiApp.g_bLoadedTabObjects || Document.BackgroundImage == null)
                {
                    if (!ItiApp.OcrTemplateDataShow)
                    {
                        MessageBox.Show("背景画像が設定されていないため操作を実行できません。\r\n「背景の設定」メニューにて背景画像を設定してください。",
                                        Application.ProductName);
                        if (e is LabelExSelectionChangeEventArgs) (e as LabelExSelectionChangeEventArgs).processNotAllowed = true;
                        return;
                    }
                }
                // Unlike Print, Edit switches straight to the tab view. It does not run
                // CanDoOperation or open a preview.
                enableMenuForTabLeftPrint(true);
                panelLeftBack.Visible = false;
                panelLeftPrint.Visible = false;
                m_prpPanelBar.Visible = true;
                if (tabLeftBack.Selected) tabLeftBack.Selected = false;
                if (tabLeftPrint.Selected) tabLeftPrint.Selected = false;
                tabControl.Visible = true;
                panelPreview.Visible = false;
                tabControl.Visible = true;
                // 背景未設置時のActive化対策
                if (ItiApp.MainFrame.Document.m_listObjects.Count < 1) ResizeBackScreen(sender, e);
                //オブジェクトリストウィンドウ表示
                if (frmOBLHidden)
                {
                    frmOBLHidden = false;
                    if (form_view_objects != null) form_view_objects.Show();
                }
                //プロパティウィンドウ表示
                if (frmOBPHidden)
                {
                    frmOBPHidden = false;
                    form_property.Show();
                }
                //印字固定ウィンドウ表示
                if (frmFPPHidden)
                {
                    frmFPPHidden = false;
                    form_view_fixsub.Show();
                }
            }
        }

        /// <summary>
        /// Selecting one of the three background sub-tabs first scrolls its panel into view. It
        /// then shows only that panel, clears the other two labels, and calls PanelEx_SizeChanged
        /// so panel17 lays itself out again.
        /// </summary>
        private void label4TabScan_Click(object sender, EventArgs e)
        {
            if (label4TabScan.Selected)
            {
                panel17.ScrollControlIntoView(panelBackScan);
                panelBackScan.Visible = true;
                panelBackImage.Visible = false;
                panelBackRecog.Visible = false;
                label4TabRecog.Selected = false;
                label4TabImage.Selected = false;
                panel17.PanelEx_SizeChanged(sender, e);
            }
        }

        private void label4TabImage_Click(object sender, EventArgs e)
        {
            if (label4TabImage.Selected)
            {
                panel17.ScrollControlIntoView(panelBackImage);
                panelBackScan.Visible = false;
                panelBackImage.Visible = true;
                panelBackRecog.Visible = false;
                label4TabRecog.Selected = false;
                label4TabScan.Selected = false;
                panel17.PanelEx_SizeChanged(sender, e);
            }
        }

        private void label4TabRecog_Click(object sender, EventArgs e)
        {
            // Recog has the same background precondition as the Edit tab. When the precondition
            // fails while OcrTemplateDataShow is true, there is neither a message nor a panel
            // switch.
            if (label4TabRecog.Selected)
            {
                if (!ItiApp.g_bLoadedTabObjects || Document.BackgroundImage == null)
                {
                    if (!ItiApp.OcrTemplateDataShow)
                    {
                        MessageBox.Show("背景画像が設定されていないため操作を実行できません。\r\n「背景の設定」メニューにて背景画像を設定してください。",
                                        Application.ProductName);
                        if (e is LabelExSelectionChangeEventArgs) (e as LabelExSelectionChangeEventArgs).processNotAllowed = true;
                    }
                }
                else
                {
                    panel17.ScrollControlIntoView(panelBackRecog);
                    panelBackScan.Visible = false;
                    panelBackImage.Visible = false;
                    panelBackRecog.Visible = true;
                    label4TabImage.Selected = false;
                    label4TabScan.Selected = false;
                    panel17.PanelEx_SizeChanged(sender, e);
                }
            }
        }

        /// <summary>
        ///     読み取り機器をクリックした時
        /// </summary>
        private void lblTwainSelect_MouseDown(object sender, MouseEventArgs e)
        {
            // All button images follow one pattern: image 3 on press, 2 on hover, 1 on leave.
            // Click handlers set image 1 again.
            lblTwainSelect.Image = Resources.scanchange3;
        }
        /// <summary>
        ///     読み取り機器をホバーした時
        /// </summary>
        private void lblTwainSelect_MouseHover(object sender, EventArgs e)
        {
            lblTwainSelect.Image = Resources.scanchange2;
        }
        /// <summary>
        ///     読み取り機器からマウスが離れた
        /// </summary>
        private void lblTwainSelect_MouseLeave(object sender, EventArgs e)
        {
            lblTwainSelect.Image = Resources.scanchange1;
        }
        private void lblTwainSelect_Click(object sender, EventArgs e)
        {
            lblTwainSelect.Image = Resources.scanchange1;
            // The whole form is disabled while the device chooser runs. It is enabled again at the
            // end, whether the selection works or an exception is caught.
            Enabled = false;
            try
            {
                // The stored device name is read only when SelectTwain returns a nonzero value.
                if (ItiDocument.SelectTwain(Handle) != 0)
                {
                    int twainState = ItiDocument.GetTwainState();
                    // A state other than 3 shows the connection warning, but the stored device
                    // name is still read and displayed after it.
                    if (twainState != 3)
                    {
                        // get state failed
                        MessageBox.Show(
                                        "スキャナからの読み取りができませんでした。スキャナの接続を確認してください。",
                                        Application.ProductName);
                    }
                    // The first line of SelectedTwain.dat in the work folder holds the chosen
                    // device. The literal "NONE" means no device is selected. An empty file makes
                    // ReadLine return null; the CompareTo call then throws, and the catch shows
                    // the not-selected text.
                    var objReader = File.OpenText(ItiApp.WorkPath + "SelectedTwain.dat");
                    var strTemp = objReader.ReadLine();
                    if (strTemp.CompareTo("NONE") == 0)
                    {
                        lblTwain.Text = "機器が選択されていません";
                    }
                    else
                    {
                        lblTwain.Text = strTemp;
                    }
                    objReader.Close();
                }
            }
            catch (Exception er)
            {
                lblTwain.Text = "機器が選択されていません";
                ItiApp.WriteEVNETECLogFile(er.Message);
            }
            Enabled = true;
        }
        /// <summary>
        ///     こちらのヘルプ
        /// </summary>
        private void lblScanHowto_Click(object sender, EventArgs e)
        {
            try
            {
                // The background-image guide is opened as a help file from the program folder. Any
                // failure is logged and not shown to the user.
                Help.ShowHelp(this, Application.StartupPath + @"\backgroundimage_tips.pdf",
                              HelpNavigator.TableOfContents);
            }
            catch (Exception er)
            {
                ItiApp.WriteEVNETECLogFile(er.Message);
            }
        }
        /// <summary>
        ///     取込をクリックした時
        /// </summary>
        private void lblScanImage_MouseDown(object sender, MouseEventArgs e)
        {
            lblScanImage.Image = Resources.scanopen3;
        }
        /// <summary>
        ///     スキャンボタンをホバーした時
        /// </summary>
        private void lblScanImage_MouseHover(object sender, EventArgs e)
        {
            lblScanImage.Image = Resources.scanopen2;
        }
        /// <summary>
        ///     スキャンボタンからマウスが離れた
        /// </summary>
        private void lblScanImage_MouseLeave(object sender, EventArgs e)
        {
            lblScanImage.Image = Resources.scanopen1;
        }
        private void lblScanImage_Click(object sender, EventArgs e)
        {
            lblScanImage.Image = Resources.scanopen1;
            // An operation log entry is written first. Both the form and ItiApp.MainFrame are
            // disabled before control passes to the startup request for scanner import.
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_open_the_import_screen);
            Enabled = false;
            ItiApp.MainFrame.Enabled = false;
            ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ImageFromScanner, "", false, false, true);
        }
        /// <summary>
        ///     印刷設定ボタンをクリックした時
        /// </summary>
        private void lblPrintSetting_MouseDown(object sender, MouseEventArgs e)
        {
            // The Scan and Image tabs each have a print-setting label. Both share these handlers,
            // so their images change together.
            lblScan_PrintSetting.Image = Resources.scanprint3;
            lblImage_PrintSetting.Image = Resources.scanprint3;
        }
        /// <summary>
        ///     印刷設定ボタンをホバーした時
        /// </summary>
        private void lblPrintSetting_MouseHover(object sender, EventArgs e)
        {
            lblScan_PrintSetting.Image = Resources.scanprint2;
            lblImage_PrintSetting.Image = Resources.scanprint2;
        }
        /// <summary>
        ///     印刷設定ボタンからマウスが離れた
        /// </summary>
        private void lblPrintSetting_MouseLeave(object sender, EventArgs e)
        {
            lblScan_PrintSetting.Image = Resources.scanprint1;
            lblImage_PrintSetting.Image = Resources.scanprint1;
        }
        /// <summary>
        ///     印刷設定ボタンのクリック
        /// </summary>
        private void lblPrintSetting_Click(object sender, EventArgs e)
        {
            lblScan_PrintSetting.Image = Resources.scanprint1;
            lblImage_PrintSetting.Image = Resources.scanprint1;
            // Only the label on the Image tab writes an operation log entry. The sender is cast to
            // LabelEx to read its name.
            if (((LabelEx)sender).Name == "lblImage_PrintSetting") ItiApp.SetOpLogs(ItiEnumOpLog.TB_opening_the_printer_settings_screen);
            menuFileSetUpPrint_Click(sender, e);
        }
        // 「非固定帳票PDFガイド
        private void lblPrintGuide_MouseDown(object sender, MouseEventArgs e)
        {
            // The three guide labels on the Print, Scan and Image tabs share these handlers, so
            // their images change together.
            lblPrint_PrintGuide.Image = Resources._01_BG_btn_03;
            lblScan_PrintGuide.Image = Resources._01_BG_btn_03;
            lblImage_PrintGuide.Image = Resources._01_BG_btn_03;
        }
        private void lblPrintGuide_MouseLeave(object sender, EventArgs e)
        {
            lblPrint_PrintGuide.Image = Resources._01_BG_btn_01;
            lblScan_PrintGuide.Image = Resources._01_BG_btn_01;
            lblImage_PrintGuide.Image = Resources._01_BG_btn_01;
        }
        private void lblPrintGuide_MouseHover(object sender, EventArgs e)
        {
            lblPrint_PrintGuide.Image = Resources._01_BG_btn_02;
            lblScan_PrintGuide.Image = Resources._01_BG_btn_02;
            lblImage_PrintGuide.Image = Resources._01_BG_btn_02;
        }
        private void lblPrintGuide_Click(object sender, EventArgs e)
        {
            lblPrint_PrintGuide.Image = Resources._01_BG_btn_01;
            lblScan_PrintGuide.Image = Resources._01_BG_btn_01;
            lblImage_PrintGuide.Image = Resources._01_BG_btn_01;
            var str = Application.StartupPath + @"\nonfixedform.pdf";
            // The guide PDF opens through the shell "open" verb with no owner window. The show
            // value 9 is the Win32 SW_RESTORE command.
            Win32.Shell.ShellExecute(IntPtr.Zero, "open", str, null, null, 9);
        }

        /// <summary>
        /// This panel is light blue while enabled and grey while disabled.
        /// </summary>
        private void panel_EnabledChanged1(object sender, EventArgs e)
        {
            (sender as Panel).BackColor = (sender as Control).Enabled
                ? Color.FromArgb(183, 229, 255)
                : Color.FromArgb(204, 204, 204);
        }

        /// <summary>
        /// This is the darker pair of colours for the other panel style: strong blue when enabled
        /// and dark grey when disabled.
        /// </summary>
        private void panel_EnabledChanged2(object sender, EventArgs e)
        {
            (sender as Panel).BackColor = (sender as Control).Enabled
                ? Color.FromArgb(0, 137, 216)
                : Color.FromArgb(140, 140, 140);
        }
        /// <summary>
        ///     背景画像をクリック
        /// </summary>
        private void lblBackImageFile_MouseDown(object sender, MouseEventArgs e)
        {
            lblBackImageFile.Image = Resources.backimage3;
        }
        /// <summary>
        ///     背景画像をホバー
        /// </summary>
        private void lblBackImageFile_MouseHover(object sender, EventArgs e)
        {
            lblBackImageFile.Image = Resources.backimage2;
        }
        /// <summary>
        ///     背景画像からマウスが離れた
        /// </summary>
        private void lblBackImageFile_MouseLeave(object sender, EventArgs e)
        {
            lblBackImageFile.Image = Resources.backimage1;
        }
        /// <summary>
        ///     背景画像取込
        /// </summary>
        private void lblBackImageFile_Click(object sender, EventArgs e)
        {
            lblBackImageFile.Image = Resources.backimage1;
            // Each left-panel action button writes its own fixed code (51 here) into
            // ItiApp.g_nOpLog before calling the matching menu handler. CloseOCRTemplateData sets
            // it back to -1.
            ItiApp.g_nOpLog = 51;
            menuBackgroundFromFile_Click(sender, e);
        }
        /// <summary>
        ///     範囲指定を押した
        /// </summary>
        private void lblRecogManual_Click(object sender, EventArgs e)
        {
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_specify_the_recognition_range);
            ItiApp.g_nOpLog = 56;
            menuObjectNewRecogRegion_Click(sender, e);
            // After region creation starts, focus moves to the workspace so that mouse and key
            // input go to the canvas.
            Workspace.Focus();
        }

        /// <summary>
        ///     テンプレート・データ表示ツールストリップをクリックした場合の処理
        /// </summary>
        public void OCRSetDisableItem()
        {
            // All eight print menu items are disabled. Nothing in this file enables them again.
            menuFilePrintAdjust.Enabled             = false;
            menuFilePrintWithBackground.Enabled     = false;
            menuFileSetUpPrint.Enabled              = false;
            menuFilePrintPreview.Enabled            = false;
            menuFilePrint.Enabled                   = false;
            menuFilePrintAll.Enabled                = false;
            menuFilePrintCustom.Enabled             = false;
            menuFilePrintAllCustom.Enabled          = false;

        }
        public void lblOcrTemplateView_Click()
        {
            // The 64-bit OS and the OCR engine are checked before any UI change. When either
            // fails, the method returns with every panel and window untouched.
            if (!Environment.Is64BitOperatingSystem)
            {
                MessageBox.Show("32Bit版のWindowsではOCR機能を使用できません。\n64Bit版のWindowsにてご使用ください。", Application.ProductName);
                return;
            }
            else if (!ItiApp.g_JalvarenOcrObject.IsUableEngine())
            {
                MessageBox.Show("文字認識エンジンが使用できません。", Application.ProductName);
                return;
            }

            panel1.Hide();
            panelLeftBack.Hide();
            // The same hidden-window flags as the Print tab are used here, with null checks on all
            // three windows. Selecting the Edit tab later restores them, but CloseOCRView does
            // not.
            if (form_view_objects != null && form_view_objects.Visible)
            {
                frmOBLHidden = true;
                form_view_objects.Hide();
            }
            if (form_property != null && form_property.Visible)
            {
                frmOBPHidden = true;
                form_property.Hide();
            }
            if (form_view_fixsub != null && form_view_fixsub.Visible)
            {
                frmFPPHidden = true;
                form_view_fixsub.Hide();
            }
            tabControl.stateOCRMain = true;

            OCRSetDisableItem();

            // The template view takes the place of the hidden left panels; its close button
            // removes it.
            OCRTemplateView view = new OCRTemplateView();
            view.Dock = DockStyle.Fill;
            // The view fills Panel1 of splitContainerView and is brought in front of the panels
            // hidden above, then asked to show itself. The OCR properties of the document are
            // shown last.
            splitContainerView.Panel1.Controls.Add(view);
            view.BringToFront();
            view.ShowMe();

            Document.ShowOCRProperty();
        }

        /// <summary>
        /// One flag sets the left panels, the tab view and the OCR-main state together. Passing
        /// false hides them and marks OCR mode active; the default true restores them.
        /// </summary>
        public void ShowMainframePanelsForOCRTemplateData(bool bShow = true)
        {
            panel1.Visible = bShow;

            panelLeftBack.Visible = bShow;

            tabControl.Visible = bShow;

            tabControl.stateOCRMain = bShow;
        }

        /// <summary>
        /// The data view passes the same checks as the template view but also hides the tab view.
        /// It hides no floating windows and adds no view control.
        /// </summary>
        public void lblOcrTemplateDataShow_Click()
        {
            if (!Environment.Is64BitOperatingSystem)
            {
                MessageBox.Show("32Bit版のWindowsではOCR機能を使用できません。\n64Bit版のWindowsにてご使用ください。", Application.ProductName);
                return;
            }
            else if (!ItiApp.g_JalvarenOcrObject.IsUableEngine())
            {
                MessageBox.Show("文字認識エンジンが使用できません。", Application.ProductName);
                return;
            }

            panel1.Hide();
            panelLeftBack.Hide();
            tabControl.Hide();
            tabControl.stateOCRMain = true;

            OCRSetDisableItem();
        }

        public void CloseOCRTemplateData()
        {
            // _UpdateToolStripIsRunning stays true during the reset and is set false on every exit
            // path.
            _UpdateToolStripIsRunning               = true;
            if (NewMode == 0)
            {
                // When NewMode is 0, the current tab must be removed first. If procRemoveTab
                // refuses, the method stops and changes nothing else.
                if (!procRemoveTab(true))
                {
                    _UpdateToolStripIsRunning       = false;
                    return;
                }
                m_bkMaxSize                         = null;
                m_nMaxBitmapSize                    = 0;
                m_prpPanelCollapsePanel.Visible     = false;
                m_prpObjListCollapsePanel.Visible   = false;
                m_prpFixSubCollapsePanel.Visible    = false;
                _iti6document.m_strFileName         = "無題";
            }
            // The ruler setting is taken from the current document before the new tab replaces it.
            m_bShowRuler = (Document != null && Document.m_bIsRulerOn);
            if (lockStream != null)
            {
                lockStream.Close();
                lockStream      = null;
            }
            // A negative result from procNewTab means no new tab. In that case NewMode is set to 0
            // and the hidden panels are not shown again.
            if (procNewTab(true, false, true) < 0)
            {
                _UpdateToolStripIsRunning   = false;
                NewMode                     = 0;
            }
            else
            {
                // Column 2 and row 3 of the layout are set to zero size, and the ruler is hidden.
                // The splitter returns to its saved distance.
                LayoutPane.ColumnStyles[2].Width    = 0;
                LayoutPane.RowStyles[3].Height      = 0;
                ShowRuler(false);
                Invalidate(true);
                ContainerAll.SplitterDistance       = ItiRegistry.AutoValue.SplitterDistance;
                TextEditor.Visible                  = false;
                ItiApp.MainFrame.ClearProperty();
                UpdateTitleBar();
                ShowStartUpDlg(false, false);
                // The new document starts with an empty undo history, is marked unmodified, and
                // has an undo counter of 1.
                ItiUndoRedoAction.ClearHistory();
                ItiApp.MainFrame._iti6document.IsModified = false;
                m_nUndoRedoCounter                  = 1;
                // The running flag is cleared just before UpdateToolStrip is called.
                _UpdateToolStripIsRunning           = false;
                UpdateToolStrip();
                ItiApp.IsProcessCommandLine = false;
                // The panels hidden when OCR mode was entered are shown again, the select tool
                // becomes current, and the operation log code is set back to -1.
                tabControl.Show();
                panel1.Show();
                panelLeftBack.Show();
                ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.select;
                ItiApp.g_nOpLog = -1;
            }
        }

        public void CloseOCRView(bool bBackgroundProcess = false)
        {
            // Only with bBackgroundProcess set does this repeat the document reset of
            // CloseOCRTemplateData. Without it, only the OCR-main state, the panels and the select
            // tool are restored.
            if (bBackgroundProcess)
            {
                _UpdateToolStripIsRunning               = true;
                if (NewMode == 0)
                {
                    if (!procRemoveTab(true))
                    {
                        _UpdateToolStripIsRunning       = false;
                        return;
                    }
                    m_bkMaxSize                         = null;
                    m_nMaxBitmapSize                    = 0;
                    m_prpPanelCollapsePanel.Visible     = false;
                    m_prpObjListCollapsePanel.Visible   = false;
                    m_prpFixSubCollapsePanel.Visible    = false;
                    _iti6document.m_strFileName         = "無題";
                }
                m_bShowRuler = (Document != null && Document.m_bIsRulerOn);
                if (lockStream != null)
                {
                    lockStream.Close();
                    lockStream      = null;
                }
                if (procNewTab(true, false, true) < 0)
                {
                    _UpdateToolStripIsRunning   = false;
                    NewMode                     = 0;
                    // If the new tab fails, the method returns before the panels are shown again,
                    // so the OCR-main state stays as it was.
                    return;
                }
                else
                {
                    LayoutPane.ColumnStyles[2].Width    = 0;
                    LayoutPane.RowStyles[3].Height      = 0;
                    ShowRuler(false);
                    Invalidate(true);
                    ContainerAll.SplitterDistance       = ItiRegistry.AutoValue.SplitterDistance;
                    TextEditor.Visible                  = false;
                    ItiApp.MainFrame.ClearProperty();
                    UpdateTitleBar();
                    ShowStartUpDlg(false, false);
                    ItiUndoRedoAction.ClearHistory();
                    ItiApp.MainFrame._iti6document.IsModified = false;
                    m_nUndoRedoCounter                  = 1;
                    _UpdateToolStripIsRunning           = false;
                    UpdateToolStrip();
                }
            }
            // Unlike CloseOCRTemplateData, this does not show tabControl or reset g_nOpLog.
            tabControl.stateOCRMain = false;
            panel1.Show();
            panelLeftBack.Show();
            ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.select;
        }

        /// <summary>
        ///     自動認識ボタンをクリックした時
        /// </summary>
        private void lblRecogAuto_MouseDown(object sender, MouseEventArgs e)
        {
            lblRecogAuto.Image = Resources.recogauto3;
        }
        /// <summary>
        ///     自動認識ボタンをホバーした時
        /// </summary>
        private void lblRecogAuto_MouseHover(object sender, EventArgs e)
        {
            lblRecogAuto.Image = Resources.recogauto2;
        }
        /// <summary>
        ///     自動認識ボタンからマウスが離れた
        /// </summary>
        private void lblRecogAuto_MouseLeave(object sender, EventArgs e)
        {
            lblRecogAuto.Image = Resources.recogauto1;
        }
        private void lblRecogAuto_Click(object sender, EventArgs e)
        {
            lblRecogAuto.Image = Resources.recogauto1;
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_automatic_recognition);
            // Automatic recognition records log code 55 and then runs the recognition-region
            // tool-strip handler.
            ItiApp.g_nOpLog = 55;
            toolStripObjectRecogRegion_Click(sender, e);
        }
        /// <summary>
        ///     認識確認ボタンをクリックした時
        /// </summary>
        private void lblRecogOpen_MouseDown(object sender, MouseEventArgs e)
        {
            lblRecogOpen.Image = Resources.recogopen3;
        }
        /// <summary>
        ///     認識確認ボタンをホバーした時
        /// </summary>
        private void lblRecogOpen_MouseHover(object sender, EventArgs e)
        {
            lblRecogOpen.Image = Resources.recogopen2;
        }
        /// <summary>
        ///     認識確認ボタンからマウスが離れた
        /// </summary>
        private void lblRecogOpen_MouseLeave(object sender, EventArgs e)
        {
            lblRecogOpen.Image = Resources.recogopen1;
        }
        private void lblRecogOpen_Click(object sender, EventArgs e)
        {
            lblRecogOpen.Image = Resources.recogopen1;
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_open_the_recognition_screen);
            // The recognition check records log code 54 and then opens the semi-automatic
            // recognition menu handler.
            ItiApp.g_nOpLog = 54;
            menuObjectSemiauto_Click(sender, e);
        }

        /// <summary>
        ///     印刷補正 - ヘルプ - マウス
        /// </summary>
        private void lblPrintOffset_MouseDown(object sender, MouseEventArgs e)
        {
            // This button has only pressed and leave images here; no hover image is set in this
            // code.
            lblPrintOffset.Image = Resources.printoffset3;
        }
        /// <summary>
        ///     印刷補正 - ヘルプ - マウスから離れた
        /// </summary>
        private void lblPrintOffset_MouseLeave(object sender, EventArgs e)
        {
            lblPrintOffset.Image = Resources.printoffset1;
        }
    }
}
