/*
 * Runs the property panel for QR code objects. RestoreProperties collects the QR codes selected in
 * the main view into m_listSelectedQRCode and copies their values into the controls while
 * IsLoading is true, so the change handlers that test that flag return early. Those handlers write
 * each edit back to every selected object, then ask the main frame to redraw, mark the document as
 * modified and refresh its tool strip. Text edits are checked against QRCoder's capacity for the
 * current error-correction level before RefreshPreview draws a bitmap. Table linking lists the
 * column labels of a one-sheet spread, and the combo index plus one becomes the object's
 * TableFieldIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Itipro.extension;
using FarPoint.Win.Spread;

using BelneTo.Objects;
using BelneTo.MainClasses;
using BelneTo.Extension;
using NTwain.Data;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// QRコードプロパティ
    /// </summary>
    public partial class ItiPrpQRCode : Form4Prop, InterfaceObjectProperty
    {

        /// <summary>
        /// Object name captured when the name box gains focus, so LostFocus can put it back if the
        /// document refuses the new name.
        /// </summary>
        string strTxtName = "";

        /// <summary>
        /// Table row of the single selected object, copied in RestoreProperties; stays -1 until a
        /// single, fully created object has been loaded.
        /// </summary>
        private int m_nTableRowIndex = -1;

        bool m_bCodeText_KeyDown = false;

        [NonSerialized()]
        bool lastNoLink = false;

        /// <summary>
        /// 拡大率変更コントロール
        /// </summary>
        private NumericUpDownEx num_curl
        {
            // Looks up the main frame's fixed sub view on every access and returns null when that
            // view does not exist.
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    return ItiApp.MainFrame.form_view_fixsub.num_curl;
                return null;
            }
        }

        /// <summary>
        /// X軸左回転コントロール
        /// </summary>
        private TransButton btn_rotate_CW
        {
            // Same lookup as num_curl, returning the sub view's clockwise rotate button or null.
            get
            {
                if(ItiApp.MainFrame.form_view_fixsub != null )
                    return ItiApp.MainFrame.form_view_fixsub.btn_rotate_CW;
                return null;
            }
        }

        /// <summary>
        /// X軸右回転コントロール
        /// </summary>
        private TransButton btn_rotate_W
        {
            // Same lookup as num_curl, returning the sub view's other rotate button or null.
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    return ItiApp.MainFrame.form_view_fixsub.btn_rotate_W;
                return null;
            }
        }

        #region プロパティコントロール関連
        /// <summary>
        /// The designer must create the controls before InitForm is given the main panel's name and
        /// before fonts and positions are reset. Column labels are then loaded from the spread, and
        /// a preview is drawn from the current QR text.
        /// </summary>
        public ItiPrpQRCode()
        {

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The panel is passed by its control name as a string, so renaming tmpPanelMain in the
            // designer would break this call.
            base.InitForm("tmpPanelMain");

            // Font, LocationのReset
            BelneToLib.ResetControlFont(this);
            BelneToLib.ResetControlPosition(this);

            // Fills the link-column combo and sets whether the link controls are enabled,
            // depending on whether a one-sheet spread exists.
            LoadTableColumnLabel();

            RefreshPreview();
        }

        /// <summary>
        /// While true, the CheckedChanged handlers return without touching the objects, so filling
        /// controls from object data does not write back into them.
        /// </summary>
        public bool IsLoading
        {
            get;
            set;
        }

        /// <summary>
        /// プロパティコントロールを取得する
        /// </summary>
        public Control PropertyContainer
        {
            // The tab page that hosts this panel's controls is what the property frame embeds.
            get { return this.tabQRCode; }
        }

        #endregion

        #region プロパティの値表示
        #endregion

        #region オブジェクト固有処理
        /// <summary>
        /// オブジェクト名：入力中
        /// </summary>
        public void txt_name_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// オブジェクト名：フォーカス所得
        /// </summary>
        public void txt_name_GotFocus(object sender, EventArgs e)
        {
            // Taken before any typing, so the value saved is the name that was in effect before
            // the edit.
            if (ItiApp.MainFrame.form_view_fixsub != null)
                strTxtName = ItiApp.MainFrame.form_view_fixsub.txt_name.Text;
        }
        /// <summary>
        /// オブジェクト名：フォーカスロスト
        /// </summary>
        public void txt_name_LostFocus(object sender, EventArgs e)
        {
            if (ItiApp.MainFrame == null) return;
            if (ItiApp.MainFrame.form_view_fixsub == null) return;

            // Only the first selected QR code is checked against the document's naming rules.
            bool bRet = ItiApp.MainFrame.Document.IsNameChangable(this.m_listSelectedQRCode[0], ItiApp.MainFrame.form_view_fixsub.txt_name.Text);

            // オブジェクト名変更不可の場合は元に戻す
            if (bRet == false)
                ItiApp.MainFrame.form_view_fixsub.txt_name.Text = strTxtName;
        }
        /// <summary>
        /// オブジェクト名：KeyDown
        /// </summary>
        public void txt_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = false;  // オブジェクトリストでKeyDown時にEnterすると名前確定できるようにEnterは食わない
            }
        }


        /// <summary>
        /// コントロールの機能切り替え
        /// </summary>
        /// <param name="bState"></param>
        private void EnableControl(bool bState)
        {
            // Sets the flag around the Enabled changes so any handler that checks IsLoading
            // returns early.
            IsLoading = true;

            this.chkLinkTable.Enabled = bState;
            this.cmbLinkTable.Enabled = bState;

            IsLoading = false;
        }
        /// <summary>
        /// オブジェクト固有のプロパティ値を画面に戻す
        /// </summary>
        public void RestoreProperties()
        {
            // Rebuilds the selection list and fills every control from it; IsLoading stays true
            // until just before UpdateControls.
            this.IsLoading = true;

            m_listSelectedQRCode.Clear();

            // Other kinds of selected objects are skipped, so only QR codes are collected.
            foreach (var item in ItiApp.MainFrame.View.SelctedObjectAll)
            {
                if (item is ItiQRCode)
                    m_listSelectedQRCode.Add((ItiQRCode)item);
            }

            // With several objects selected there is no single name to show, so the name box is
            // cleared.
            if (m_listSelectedQRCode.Count > 1)
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Text = "";
            }
            else
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Text = this.m_listSelectedQRCode[0].Name;
            }

            // Linking needs a spread with exactly one sheet; in any other case the checkbox is
            // cleared and both link controls are disabled.
            if (m_listSelectedQRCode.Count > 0)
            {
                FpSpread spd = ItiApp.MainFrame.GetSpread();

                if (spd == null || spd.Sheets.Count != 1)
                {
                    this.chkLinkTable.Checked = false;
                    this.chkLinkTable.Enabled = false;
                    this.cmbLinkTable.Enabled = false;
                }
                else
                {
                    this.chkLinkTable.Enabled = true;
                    this.cmbLinkTable.Enabled = true;

                    // A TableFieldIndex of -1 means not linked, and any other value shows the box
                    // as checked. For example, an index of 3 gives checked.
                    if (this.m_listSelectedQRCode[0].TableFieldIndex > -1)
                    {
                        this.chkLinkTable.Checked = true;
                    }
                    else
                    {
                        this.chkLinkTable.Checked = false;
                    }
                }

                // Text and ECC level are loaded only for a single object that has finished being
                // created. With two objects selected, the QR controls and preview keep their
                // previous contents.
                if (this.m_listSelectedQRCode[0].m_bIsCreating == false && m_listSelectedQRCode.Count == 1)
                {
                    // The chained assignment sets the combo and the cached index to the same
                    // stored value.
                    this.m_curnEccLevel = this.cmbEccLevel.SelectedIndex = this.m_listSelectedQRCode[0].m_nEccLevel;
                    this.m_curQRCodeEccLevel = this.m_listSelectedQRCode[0].m_QRCodeEccLevel;
                    this.m_curQRCodeText = this.txtQRCodeText.Text = this.m_listSelectedQRCode[0].m_QRCodeText;
                    this.m_nTableRowIndex = this.m_listSelectedQRCode[0].TableRowIndex;

                    RefreshPreview();
                }
            }
            else
            {
                return;
            }

            #region 印刷対象チェック
            bool bCheckPrinted = true;
            for (int no = 1; no < m_listSelectedQRCode.Count; no++)
            {
                if (m_listSelectedQRCode[no].IsPrinted != m_listSelectedQRCode[no - 1].IsPrinted)
                {
                    bCheckPrinted = false;
                    break;
                }
            }
            #endregion
            #region バーコードと表データの連結チェック
            bool bCheckLink = true;
            for (int no = 1; no < m_listSelectedQRCode.Count; no++)
            {
                if (m_listSelectedQRCode[no].IsLink != m_listSelectedQRCode[no - 1].IsLink)
                {
                    bCheckLink = false;
                    break;
                }
            }
            #endregion
            #region オブジェクト固定状態チェック
            // Each check compares every neighbouring pair and stops at the first difference. For
            // example, with locks [true, true, false] the pair at index 2 differs, bCheckFix
            // becomes false and chk_fix keeps its earlier state.
            bool bCheckFix = true;
            for (int no = 1; no < m_listSelectedQRCode.Count; no++)
            {
                if (m_listSelectedQRCode[no - 1].SetLockRegion != m_listSelectedQRCode[no].SetLockRegion)
                {
                    bCheckFix = false;
                    break;
                }
            }

            // When all selected objects agree, the first object's lock state stands for the whole
            // group.
            if (bCheckFix)
                this.chk_fix.CheckState = m_listSelectedQRCode[0].SetLockRegion ? CheckState.Checked : CheckState.Unchecked;
            #endregion
            // 値を反映
            #region 物理特性共通
            #region 白地塗り有無共通チェック
            bCheckFix = true;
            for (int no = 1; no < m_listSelectedQRCode.Count; no++)
            {
                if (m_listSelectedQRCode[no - 1].IsNoBackColor != m_listSelectedQRCode[no].IsNoBackColor)
                {
                    bCheckFix = false;
                    break;
                }
            }
            #endregion
            #region 透明度共通チェック
            bCheckFix = true;
            for (int no = 1; no < m_listSelectedQRCode.Count; no++)
            {
                if (m_listSelectedQRCode[no - 1].m_colorTrans != m_listSelectedQRCode[no].m_colorTrans)
                {
                    bCheckFix = false;
                    break;
                }
            }
            #endregion
            #region ラベルマスキング共通チェック
            bCheckFix = true;
            for (int no = 1; no < m_listSelectedQRCode.Count; no++)
            {
                if (m_listSelectedQRCode[no - 1].m_shapClip != m_listSelectedQRCode[no].m_shapClip)
                {
                    bCheckFix = false;
                    break;
                }
            }
            #endregion
            #endregion

            #region コントロール固有の共通プロパティ
            #region 星型星角チェック
            bCheckFix = true;
            for (int no = 1; no < m_listSelectedQRCode.Count; no++)
            {
                if (m_listSelectedQRCode[no - 1].m_nNumStar != m_listSelectedQRCode[no].m_nNumStar)
                {
                    bCheckFix = false;
                    break;
                }
            }
            #endregion
            #region オブジェクト固定状態共通チェック
            bCheckFix = true;
            for (int no = 1; no < m_listSelectedQRCode.Count; no++)
            {
                if (m_listSelectedQRCode[no - 1].SetLockRegion != m_listSelectedQRCode[no].SetLockRegion)
                {
                    bCheckFix = false;
                    break;
                }
            }
            #endregion
            #region 印刷方向共通チェック
            // The same pairwise check is applied to Curl, the value shown in the sub view's zoom
            // control.
            bCheckFix = true;
            for (int no = 1; no < m_listSelectedQRCode.Count; no++)
                if (m_listSelectedQRCode[no].Curl != m_listSelectedQRCode[no - 1].Curl)
                {
                    bCheckFix = false;
                    break;
                }

            // When all values match, the first object's Curl is shown as number and text. When
            // they differ and more than one object is selected, Value still comes from the first
            // object but the text is blanked to show a mixed state.
            if (bCheckFix)
            {
                num_curl.Value = Convert.ToDecimal(m_listSelectedQRCode[0].Curl);

                this.IsLoading = true;
                num_curl.Text = num_curl.Value.ToString();         
            }
            else
            {
                if (m_listSelectedQRCode.Count > 1)
                {
                    this.IsLoading = true;

                    num_curl.Value = Convert.ToDecimal(m_listSelectedQRCode[0].Curl);

                    this.IsLoading = true;
                    num_curl.Text = "";
                }
            }

            #endregion
            #endregion

            // Reloaded here because the spread's columns may have changed since the constructor
            // ran.
            LoadTableColumnLabel();

            bool bCheck = false;

            if (this.chkLinkTable.Enabled)
            {
                foreach (var item in this.m_listSelectedQRCode)
                {
                    if (item.IsLink)
                    {
                        bCheck = false;
                        break;
                    }
                }
            }

            if (this.lastNoLink != bCheck)
            {
                if (bCheck)
                {
                    this.lastNoLink = bCheck;

                    EnableControl(false);
                }
            }


            if (this.lastNoLink != bCheck)
            {
                this.lastNoLink = bCheck;

                EnableControl(true);
            }

            this.IsLoading = false;

            UpdateControls();
        }

        /// <summary>
        /// Fills cmbLinkTable from the spread's first sheet, starting at column 1, so combo index i
        /// stands for column i + 1; chkLinkTable_CheckedChanged undoes this offset. Repeated labels
        /// get a count suffix: for labels "A" and "A", the second is added as "A(1)".
        /// </summary>
        private void LoadTableColumnLabel()
        {
            this.cmbLinkTable.Items.Clear();

            FpSpread spd = ItiApp.MainFrame.GetSpread();

            if (spd == null || spd.Sheets.Count != 1)
            {
                this.chkLinkTable.Enabled = false;
                this.cmbLinkTable.Enabled = false;
            }
            else
            {
                this.chkLinkTable.Enabled = true;
                this.cmbLinkTable.Enabled = true;

                string strLabel = "";

                for (int no = 1; no < spd.Sheets[0].ColumnCount; no++)
                {
                    strLabel = spd.Sheets[0].Columns.Get(no).Label;

                    // Columns without a Label use the value of header row 0 for that column
                    // instead.
                    if (strLabel.Length < 1)
                    {
                        // Label列に設定がない場合はその列のはじめの行の値を使用
                        strLabel = (string)spd.Sheets[0].ColumnHeader.Cells.Get(0, no).Value;
                    }

                    int nLabelCount = 0;

                    for (int rno = 0; rno < cmbLinkTable.Items.Count; rno++)
                        if (cmbLinkTable.Items[rno].ToString() == strLabel)
                            nLabelCount++;

                    if (nLabelCount > 0)
                        strLabel = strLabel + "(" + nLabelCount + ")";

                    this.cmbLinkTable.Items.Add(strLabel);
                }
            }
        }
        

        #endregion

        #region オブジェクト固有の回転関連

        /// <summary>
        /// Writes the printed flag to every selected QR code, then refreshes the object list and
        /// sub view, repaints the workspace and marks the document as modified.
        /// </summary>
        private void chk_print_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsLoading)
                return;

            // バーコードオブジェクトを印刷対象にするか設定
            foreach (var item in m_listSelectedQRCode)
                item.IsPrinted = this.chk_print.Checked;

            if (ItiApp.MainFrame.form_view_objects != null)
                ItiApp.MainFrame.form_view_objects.Restore();

            if (ItiApp.MainFrame.form_view_fixsub != null)
                ItiApp.MainFrame.form_view_fixsub.Restore();

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Works like chk_print_CheckedChanged but for the lock flag. It also reopens the property
        /// display and updates the controls, since the lock state can change what the panel shows.
        /// </summary>
        private void chk_fix_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsLoading)
                return;

            // バーコードオブジェクトをロック対象にするか設定
            foreach (var item in m_listSelectedQRCode)
                item.SetLockRegion = this.chk_fix.Checked;

            if (ItiApp.MainFrame.form_view_objects != null)
                ItiApp.MainFrame.form_view_objects.Restore();

            if (ItiApp.MainFrame.form_view_fixsub != null)
                ItiApp.MainFrame.form_view_fixsub.Restore();

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.ShowProperty();

            this.UpdateControls();
        }


        /// <summary>
        /// Records that a key was pressed in the QR text box.
        /// </summary>
        private void txtQRCodeText_KeyDown(object sender, KeyEventArgs e)
        {
            m_bCodeText_KeyDown = true;
        }


        /// <summary>
        /// The capacity check runs only when the text differs from m_curQRCodeText. When the
        /// handler sets the text back to that value, the second TextChanged skips the check,
        /// updates nothing new, redraws the preview and calls QRCodeTextChanged.
        /// </summary>
        private void txtQRCodeText_TextChanged(object sender, EventArgs e)
        {
            if (m_curQRCodeText.CompareTo(txtQRCodeText.Text) != 0)
            {
                // "L", "M" and "Q" map to their QRCoder levels, and any other string, including
                // "H" or an empty one, gives level H.
                QRCoder.QRCodeGenerator.ECCLevel currentEccLevel =
                            m_curQRCodeEccLevel == "L" ? QRCoder.QRCodeGenerator.ECCLevel.L
                                        : m_curQRCodeEccLevel == "M" ? QRCoder.QRCodeGenerator.ECCLevel.M
                                        : m_curQRCodeEccLevel == "Q" ? QRCoder.QRCodeGenerator.ECCLevel.Q
                                        : QRCoder.QRCodeGenerator.ECCLevel.H;

                QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();

                // Rejects text that does not fit into a QR code at this error-correction level.
                if (qrGenerator.QRCodeTextCheck(txtQRCodeText.Text, currentEccLevel) == false)
                {
                    DialogResult ret = MessageBox.Show("設定可能な文字数を超えているため、QRコードを作成できません。",
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    txtQRCodeText.Focus();
                    // Puts back the last accepted text; this fires TextChanged again, as described
                    // above.
                    txtQRCodeText.Text = m_curQRCodeText;
                    return;
                }

            }

            // From here on this value is the accepted text that RefreshPreview and
            // ReloadQRCodeObject use.
            m_curQRCodeText = txtQRCodeText.Text;

            // プレビュー書き換え
            RefreshPreview();
            QRCodeTextChanged();
        }



        #endregion

        private void ItiPrpQRCode_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Draws the preview from the cached text and ECC fields, not from the text box, so callers
        /// must update those fields first. Same level mapping as in txtQRCodeText_TextChanged.
        /// </summary>
        private void RefreshPreview()
        {
            string str = m_curQRCodeText;
            string str2 = m_curQRCodeEccLevel;

            QRCoder.QRCodeGenerator.ECCLevel currentEccLevel =
                        str2 == "L" ? QRCoder.QRCodeGenerator.ECCLevel.L
                                    : str2 == "M" ? QRCoder.QRCodeGenerator.ECCLevel.M
                                    : str2 == "Q" ? QRCoder.QRCodeGenerator.ECCLevel.Q
                                    : QRCoder.QRCodeGenerator.ECCLevel.H;

            QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();

            // When the text does not fit, the old preview image is kept and focus moves to the
            // text box.
            if (qrGenerator.QRCodeTextCheck(str, currentEccLevel) == false)
            {
                DialogResult ret = MessageBox.Show("設定可能な文字数を超えているため、QRコードを作成できません。",
                            Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtQRCodeText.Focus();
                return;
            }

            using (QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(str, currentEccLevel))
            using (QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData))
            {
                // Uses QRCoder's GetGraphic with 20 pixels per module, black modules on white and
                // the quiet zone drawn. For example, a 21-module version 1 code with a 4-module
                // border on each side is 29 × 20 = 580 pixels square.
                Bitmap bmp = qrCode.GetGraphic(20, Color.Black, Color.White, true);

                // The previous bitmap is disposed before it is replaced, so its GDI resources are
                // released.
                if (picQRCodePreview.Image != null)
                {
                    picQRCodePreview.Image.Dispose();
                }

                picQRCodePreview.Image = (System.Drawing.Image)bmp;
            }
        }

        /// <summary>
        /// Copies the cached text and ECC values into every selected object. It also disposes and
        /// clears each object's stored image, so no object keeps a bitmap of its old text, then
        /// repaints the workspace and refreshes the objects.
        /// </summary>
        private void ReloadQRCodeObject()
        {
            foreach (var obj in m_listSelectedQRCode)
            {
                obj.m_QRCodeEccLevel = this.m_curQRCodeEccLevel;
                obj.m_nEccLevel = this.m_curnEccLevel;
                obj.m_QRCodeText = m_curQRCodeText;

                if (obj.m_QRCodeImage != null)
                    obj.m_QRCodeImage.Dispose();

                obj.m_QRCodeImage = null;
            }

            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.RefreshObjects(false);
        }

        /// <summary>
        /// Links or unlinks the selected QR codes to a spread column, then collects their areas for
        /// a repaint and records undo, modification and an op log.
        /// </summary>
        private void chkLinkTable_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsLoading)
                return;

            bool bIsModified = false;

            // When unchecked, the combo returns to its first column and every object is unlinked
            // by setting TableFieldIndex to -1 and IsLink to false.
            if (!chkLinkTable.Checked)
            {
                // 最初の列を自動選択する
                if (this.cmbLinkTable.Items.Count > 0)
                {
                    this.cmbLinkTable.SelectedIndex = 0;
                }

                System.Drawing.Region rg = new System.Drawing.Region();

                foreach (var item in m_listSelectedQRCode)
                {
                    if (item.IsLink)
                        bIsModified = true;

                    item.TableFieldIndex = -1;
                    item.IsLink = false;

                    rg.Union(item.ClipRegion());
                }

                ItiApp.MainFrame.Workspace.Invalidate(rg);
            }
            else
            {
                this.IsLoading = false;

                // An open text edit is hidden before the objects are tied to table data.
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                    ItiApp.MainFrame.TextEditor.State = EDITOR_STATE.HIDE;

                if (ItiApp.MainFrame.GetSpread().ActiveSheet != null)
                {
                    System.Drawing.Region rg = new System.Drawing.Region();

                    // 表の該当列に表示する
                    foreach (var item in m_listSelectedQRCode)
                    {
                        if (item.IsLink != chkLinkTable.Checked)
                            bIsModified = true;

                        item.IsLink = chkLinkTable.Checked;
                        // The row comes from the main frame's active row; a negative value is
                        // clamped to row 0.
                        item.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;

                        if (item.TableRowIndex < 0)
                            item.TableRowIndex = 0;

                        // Adds back the column-0 offset from LoadTableColumnLabel. For example,
                        // combo index 2 links to spread column 3.
                        item.TableFieldIndex = this.cmbLinkTable.SelectedIndex + 1;

                        rg.Union(item.ClipRegion());
                    }

                    ItiApp.MainFrame.Workspace.Invalidate(rg);

                }
            }

            // An undo step is recorded only if at least one object's link state actually changed.
            if (bIsModified)
            {
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
            }

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.RefreshObjectRectList();
            // Re-reads the objects so the controls match the new link state.
            RestoreProperties();

            if (this.chkLinkTable.Checked)
            {
                // The op log entry is written only when the objects have been linked.
                ItiApp.SetOpLogs(ItiEnumOpLog.TB_QR_associate_with_table_data);
            }
        }


        /// <summary>
        /// Entering the QR tab sets both the property-panel and table-panel focus flags on the main
        /// frame.
        /// </summary>
        private void tabQRCode_Enter(object sender, EventArgs e)
        {
            ItiApp.MainFrame.bIsPropertyPanelFocused = true;
            ItiApp.MainFrame.bIsTablePanelFocused = true;
        }

    }
}
