/*
 * Runs the side panel for handwriting recognition mode: it shows and edits the OCR properties
 * (document type, preset, decoding mode, recognized text) of the OCR regions passed to SetProps,
 * and drives the main frame's document and view. SetProps fills the controls while bUpdateProp is
 * false, so the change handlers skip those programmatic updates. When the user edits a control,
 * its handler writes the value into every property in listCurProps, pushes them with
 * UpdateOCRProperties and re-runs recognition. ShowMe publishes the instance through Instance and
 * restores create or select mode. Closing can turn regions into texts, clears Instance and returns
 * control to the main frame.
 */
using JalvarenOcrEngine;
using Itipro.extension;
using BelneTo.Extension;
using BelneTo.PropSheet.Commons;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.MainClasses
{
    public class OCRMainView : UserControl
    {
        public const int TYPE_MAKEOCRITEM = 0;
        public const int TYPE_SELECTOCRITEMS = 1;
        public const int TYPE_RE_RECOG = 2;   // 再認識

        /// <summary>
        /// Set only by ShowMe and cleared by closing or SetInstanceNull, so Instance is null
        /// whenever the view has not been shown or has been closed.
        /// </summary>
        private static OCRMainView g_this = null;
        public static OCRMainView Instance { get { return g_this; } }

        /// <summary>
        /// SetProps stores the caller's list reference itself, so the handlers' edits land on the
        /// caller's property objects before UpdateOCRProperties is called.
        /// </summary>
        private List<JalvarenOcrProperty> listCurProps;
        /// <summary>
        /// Guard flag: code that sets combo indexes or text clears it first, because those
        /// assignments raise SelectedIndexChanged or TextChanged, and the handlers would otherwise
        /// write the values back and trigger recognition again.
        /// </summary>
        private bool bUpdateProp = true;
        /// <summary>
        /// Becomes true when the user types in the result box, or when ShowMe finds an OCR region
        /// with no related rect; closing asks for confirmation only while it is true.
        /// </summary>
        public bool m_bChangedRecogResult = false;

        private Label labelTitle;
        private LabelEx lblOCRMake;
        private LabelEx lblOCRItemSelect;
        private LabelEx lblOCRReRecog;
        private System.ComponentModel.IContainer components = null;
        private PanelEx panelMain;
        private Label lblBackImage1;
        private Label lblArrow1;
        private Label lblBackImage2;
        private Label lblBackImage3;
        private Label lblArrow2;
        private ComboBox comboPreset;
        private ComboBox comboDocType;
        private LabelEx lblCopyToTable;
        private LabelEx lblOpenScan;
        private LabelEx lblOCRClose;
        private LabelEx checkDecode;
        private LabelEx lblnputImage;
        public TextBox txtRecogResult;

        public OCRMainView()
        {
            InitializeComponent();
            panelMain.SetGhostScrollHeightEqualsControlHeight(true);
        }

        // リセットする
        public void ResetOCRPropertySheet()
        {
            // Setting SelectedIndex to -1 raises SelectedIndexChanged, so the guard must stay
            // false until every control is reset.
            bUpdateProp = false;
            txtRecogResult.Text = "";
            txtRecogResult.Enabled = false;
            comboDocType.SelectedIndex = -1;
            comboDocType.Enabled = false;
            comboPreset.SelectedIndex = -1;
            comboPreset.Enabled = false;
            checkDecode.Enabled = false;
            bUpdateProp = true;
        }

        // プロパティをセットする
        public void SetProps(List<JalvarenOcrProperty> props)
        {
            // Stored before the empty check, so a null or empty list also leaves the handlers with
            // nothing to write to.
            listCurProps = props;

            if (props == null || props.Count == 0)      // プロパティは選択されていない
            {
                bUpdateProp = false;
                txtRecogResult.Text = "";
                txtRecogResult.Enabled = false;
                comboDocType.SelectedIndex = -1;
                comboDocType.Enabled = false;
                comboPreset.SelectedIndex = -1;
                comboPreset.Enabled = false;
                checkDecode.Enabled = false;
                bUpdateProp = true;

                // In select mode with nothing selected, the select button is shown checked and the
                // make button unchecked.
                if (ItiApp.MainFrame.View.m_itiCreateOption == ItiEnumCreateOption.select)
                {
                    lblOCRMake.Checked = false;
                    lblOCRItemSelect.Checked = true;
                }
            }
            else        // プロパティが選択されている
            {
                txtRecogResult.Enabled = true;
                comboDocType.Enabled = true;
                comboPreset.Enabled = true;
                checkDecode.Enabled = true;

                bUpdateProp = false;
                // The text box is editable only for a single region, because one typed text cannot
                // be assigned to several regions; this overrides the Enabled set just above.
                txtRecogResult.Enabled = props.Count == 1;
                txtRecogResult.Text = "";
                bool same_DT = true;
                bool same_PT = true;
                bool same_DM = true;
                // Each field is compared against the first property. For example, doc types 1 and
                // 1 with presets 0 and 3 select the doc type combo, but the preset combo gets
                // empty text instead of an index.
                DocType docType = props[0].m_docType;
                PresetType presetType = props[0].m_presetType;
                DecodingMode decodingMode = props[0].m_decodingMode;
                foreach (JalvarenOcrProperty prop in props)
                {
                    if (prop.m_docType != docType)
                        same_DT = false;
                    if (prop.m_presetType != presetType)
                        same_PT = false;
                    if (prop.m_decodingMode != decodingMode)
                        same_DM = false;
                }
                if (props.Count > 0)
                {
                    if (props.Count == 1)
                        txtRecogResult.Text = props[0].m_strRecoged;
                    if (same_DT)
                    {
                        // The enum value is used directly as the item index, so DocType order must
                        // match the item order; DocType value 1 selects "1 行".
                        comboDocType.SelectedIndex = (int)props[0].m_docType;
                        comboDocType.Text = comboDocType.Items[comboDocType.SelectedIndex] as string;
                    }
                    else
                        comboDocType.Text = "";

                    if (same_PT)
                    {
                        comboPreset.SelectedIndex = (int)props[0].m_presetType;
                        comboPreset.Text = comboPreset.Items[comboPreset.SelectedIndex] as string;
                    }
                    else
                        comboPreset.Text = "";

                    if (same_DM)
                    {
                        // Checked means Decode_BeamSearchWithLM; if the selected regions have
                        // mixed modes, the box is shown checked.
                        checkDecode.Checked = props[0].m_decodingMode == DecodingMode.Decode_BeamSearchWithLM;
                    }
                    else
                        checkDecode.Checked = true;

                }

                bUpdateProp = true;
            }
        }

        // 手書き文字認識ビューを表示する
        public void ShowMe()
        {
            // The instance is published before anything else, so code that reaches Instance during
            // the steps below finds this view.
            Visible = true;
            g_this = this;

            txtRecogResult.Text = "";
            txtRecogResult.Enabled = false;
            ItiApp.MainFrame.Document.HideTextsOfOCRAndShowOCRRegions();
            m_bChangedRecogResult = ItiApp.MainFrame.Document.IsExistOCRRegionHaveNoRelatedRect();
            // Calls the MouseUp handlers directly with null arguments; they ignore them. This
            // re-applies the last checked mode, so the view's create option matches the buttons.
            if (lblOCRItemSelect.Checked)
                lblOCRItemSelect_MouseUp(null, null);
            else
                lblOCRMake_MouseUp(null, null);
            panelMain.PanelEx_SizeChanged(this, null);
            ItiApp.MainFrame.enableObjectMenu(false);
        }

        // メインコントロールがロードされる際に呼ばれる
        private void OCRMainView_Load(object sender, EventArgs e)
        {
            // Load defaults: "1 行", "デフォルト" and a checked decode box; while listCurProps is null
            // or empty, the change handlers return without writing anything.
            comboDocType.SelectedIndex = 1;
            comboPreset.SelectedIndex = 0;
            checkDecode.Checked = true;
        }

        // ドキュメントタイプの変更
        private void comboDocType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns when there is nothing to write to, or when the change comes from SetProps or
            // a reset.
            if (listCurProps == null || listCurProps.Count == 0 || bUpdateProp == false)
                return;
            foreach (JalvarenOcrProperty prop in listCurProps)
            {
                // Every selected property gets the same type; the update is then pushed to the
                // document and all OCR regions are recognized again.
                prop.m_docType = (DocType)comboDocType.SelectedIndex;
            }
            ItiApp.MainFrame.Document.UpdateOCRProperties(listCurProps);

            // 再認識する
            lblOCRReMake_Click(null, null);
        }

        // プリセットタイプの変更
        private void comboPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listCurProps == null || listCurProps.Count == 0 || bUpdateProp == false)
                return;
            foreach (JalvarenOcrProperty prop in listCurProps)
            {
                prop.m_presetType = (PresetType)comboPreset.SelectedIndex;
            }
            ItiApp.MainFrame.Document.UpdateOCRProperties(listCurProps);

            // 再認識する
            lblOCRReMake_Click(null, null);
        }

        // テーブルにコピーをクリックしたとき発生
        private void lblCopyToTable_MouseUp(object sender, MouseEventArgs e)
        {
            // スプレッドを表示させておく
            if (ItiApp.MainFrame.ContainerAll.Panel2Collapsed && !ItiApp.MainFrame.SpreadMain.Parent.Visible)
            {
                // Opens the collapsed spread panel only when the spread is also hidden, then
                // resizes the back screen so the table is visible before the copy.
                ItiApp.MainFrame.ContainerAll.Panel2Collapsed = false;
                ItiApp.MainFrame.ResizeBackScreen(null, null);
            }

            ItiApp.MainFrame.Document.CopyOCRTextsToTable(true);
            // After the copy, the object selection is cleared and the workspace and tool strip are
            // refreshed.
            ItiApp.MainFrame.View.ClearSelectObjectList(null, true);
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.UpdateToolStrip();
        }

        // スキャナオープンをクリックしたとき発生
        private void lblOpenScan_MouseUp(object sender, MouseEventArgs e)
        {
            ItiApp.MainFrame.Enabled = false;
            ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ImageFromScanner, "", false, false, true);
        }

        // 認識結果テキストが変更されたとき
        private void txtRecogResult_TextChanged(object sender, EventArgs e)
        {
            // Writes only for a single selected region, only while the box has focus, and only
            // outside SetProps. Text set by code therefore fails the Focused or bUpdateProp test
            // and is not stored.
            if (listCurProps != null && listCurProps.Count == 1 && txtRecogResult.Enabled && txtRecogResult.Focused && bUpdateProp)
            {
                listCurProps[0].m_strRecoged = txtRecogResult.Text;
                ItiApp.MainFrame.Document.UpdateOCRProperties(listCurProps);
                m_bChangedRecogResult = true;
            }
        }

        // 認識結果テキストがフォーカスを受け取ったとき
        private void txtRecogResult_GetFocus(object sender, EventArgs e)
        {
            ItiApp.MainFrame.View.ClearSelectObjectList(null, true);
        }

        // Controlが削除された時
        private void OCRMainView_ControlRemoved(object sender, ControlEventArgs e)
        {
        }

        // インプットイメージをクリックしたとき発生
        private void lblInputImage_MouseUp(object sender, MouseEventArgs e)
        {
            ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ImageFromFile, "", false, false, true);
        }

        // 単語単位で認識する/文字単位で認識する
        private void checkDecode_selectionChanged(object sender, EventArgs e)
        {
            if (listCurProps == null || listCurProps.Count == 0 || bUpdateProp == false)
                return;
            foreach (JalvarenOcrProperty prop in listCurProps)
            {
                // Checked maps to beam search with language model, unchecked to plain beam search;
                // all selected properties are set, then recognition runs again.
                prop.m_decodingMode = checkDecode.Checked ? DecodingMode.Decode_BeamSearchWithLM : DecodingMode.Decode_BeamSearch;
            }
            ItiApp.MainFrame.Document.UpdateOCRProperties(listCurProps);

            // 再認識する
            lblOCRReMake_Click(null, null);
        }

        // 再認識する
        private void lblOCRReMake_Click(object sender, MouseEventArgs e)
        {
            // Passes true to RecogOCRRegions and then repaints the workspace so the new results
            // are drawn.
            ItiApp.MainFrame.Document.RecogOCRRegions(true);
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        // OCRモードを閉じる
        private void lblOCRClose_Click(object sender, MouseEventArgs e)
        {
            // Asks only when OCR regions exist and a result changed. Cancel keeps OCR mode open
            // and Instance set; Yes and No pass true or false to CreateTextsFromOCRRegions. Any
            // other result makes neither call but still closes.
            if (ItiApp.MainFrame.Document.isExistsOCRRegions() && m_bChangedRecogResult)
            {
                ConfirmTextFromOCR dlg = new ConfirmTextFromOCR();
                DialogResult result = dlg.ShowDialog(this);

                if (result == System.Windows.Forms.DialogResult.Cancel) // OCRモードは保持する
                    return;
                else if (result == System.Windows.Forms.DialogResult.Yes)
                    ItiApp.MainFrame.Document.CreateTextsFromOCRRegions(true);
                else if (result == System.Windows.Forms.DialogResult.No)
                    ItiApp.MainFrame.Document.CreateTextsFromOCRRegions(false);
            }
            else        // OCR領域がない、または認識結果は変更されていない
            {
                ItiApp.MainFrame.Document.CreateTextsFromOCRRegions(false);
            }

            // Instance is cleared before the frame closes the view, then the edit tab and object
            // menu are restored.
            g_this = null;
            ItiApp.MainFrame.CloseOCRView(false);
            ItiApp.MainFrame.tabLeftEdit.Selected = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.enableObjectMenu(true);
        }

        // 「作成」が押されたとき
        private void lblOCRMake_MouseUp(object sender, MouseEventArgs e)
        {
            lblOCRMake.Checked = true;
            ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.createOCRRegion;
        }

        // 「選択」が押されたとき
        private void lblOCRItemSelect_MouseUp(object sender, MouseEventArgs e)
        {
            lblOCRItemSelect.Checked = true;
            ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.select;
        }

        // 「再認識」が押されたとき
        private void lblOCRReRecog_Click(object sender, EventArgs e)
        {
            // The same label's MouseUp is wired to lblOCRReMake_Click, and WinForms raises MouseUp
            // before Click. So recognition runs first, then both mode buttons are unchecked and
            // select mode is set.
            lblOCRMake.Checked = false;
            lblOCRItemSelect.Checked = false;
            ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.select;
        }

        /// <summary>
        /// 【作成】ボタンがクリックされたとき発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOCRMake_selectionChanged(object sender, EventArgs e)
        {
            // Wired to MouseDown, so pressing make unchecks select before make's MouseUp checks
            // it, keeping the two buttons exclusive.
            lblOCRItemSelect.Checked = false;
        }

        /// <summary>
        /// 【選択】ボタンがクリックされたとき発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOCRItemSelect_selectionChanged(object sender, EventArgs e)
        {
            // Wired to MouseDown, the mirror of the make handler: it unchecks make before select's
            // MouseUp checks it.
            lblOCRMake.Checked = false;
        }

        private void OCRMainView_Dispoesed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears Instance without closing the view or changing the main frame.
        /// </summary>
        public void SetInstanceNull() { g_this = null; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Builds and wires the controls. The decode box uses the custom selectionChanged event,
        /// and the close button and mode buttons act on MouseUp rather than Click. Combo item order
        /// here is the order the enum casts rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.lblOCRMake = new Itipro.extension.LabelEx();
            this.lblOCRItemSelect = new Itipro.extension.LabelEx();
            this.lblOCRReRecog = new Itipro.extension.LabelEx();
            this.panelMain = new PanelEx();
            this.txtRecogResult = new System.Windows.Forms.TextBox();
            this.lblnputImage = new Itipro.extension.LabelEx();
            this.lblOpenScan = new Itipro.extension.LabelEx();
            this.checkDecode = new Itipro.extension.LabelEx();
            this.lblCopyToTable = new Itipro.extension.LabelEx();
            this.comboPreset = new System.Windows.Forms.ComboBox();
            this.comboDocType = new System.Windows.Forms.ComboBox();
            this.lblBackImage3 = new System.Windows.Forms.Label();
            this.lblArrow2 = new System.Windows.Forms.Label();
            this.lblBackImage2 = new System.Windows.Forms.Label();
            this.lblArrow1 = new System.Windows.Forms.Label();
            this.lblBackImage1 = new System.Windows.Forms.Label();
            this.lblOCRClose = new Itipro.extension.LabelEx();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTitle.ForeColor = System.Drawing.Color.Yellow;
            this.labelTitle.Location = new System.Drawing.Point(90, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(240, 29);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "手書き文字認識モード";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOCRMake
            // 
            this.lblOCRMake.BackColor = System.Drawing.Color.Transparent;
            this.lblOCRMake.Checkable = true;
            this.lblOCRMake.Checked = false;
            this.lblOCRMake.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOCRMake.Image = global::BelneTo.Properties.Resources.OCRItemMake1;
            this.lblOCRMake.ImageDisabled = null;
            this.lblOCRMake.ImageDown = global::BelneTo.Properties.Resources.OCRItemMake2;
            this.lblOCRMake.ImageDownChecked = null;
            this.lblOCRMake.ImageHover = global::BelneTo.Properties.Resources.OCRItemMake3;
            this.lblOCRMake.ImageHoverChecked = null;
            this.lblOCRMake.ImageNormal = global::BelneTo.Properties.Resources.OCRItemMake1;
            this.lblOCRMake.ImageNormalChecked = null;
            this.lblOCRMake.Location = new System.Drawing.Point(112, 85);
            this.lblOCRMake.Name = "lblOCRMake";
            this.lblOCRMake.Selectable = false;
            this.lblOCRMake.Selected = false;
            this.lblOCRMake.Size = new System.Drawing.Size(90, 90);
            this.lblOCRMake.TabIndex = 1;
            this.lblOCRMake.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOCRMake_selectionChanged);
            this.lblOCRMake.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOCRMake_MouseUp);
            // 
            // lblOCRItemSelect
            // 
            this.lblOCRItemSelect.BackColor = System.Drawing.Color.Transparent;
            this.lblOCRItemSelect.Checkable = true;
            this.lblOCRItemSelect.Checked = false;
            this.lblOCRItemSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOCRItemSelect.Image = global::BelneTo.Properties.Resources.OCRItemsSelect1;
            this.lblOCRItemSelect.ImageDisabled = null;
            this.lblOCRItemSelect.ImageDown = global::BelneTo.Properties.Resources.OCRItemsSelect2;
            this.lblOCRItemSelect.ImageDownChecked = null;
            this.lblOCRItemSelect.ImageHover = global::BelneTo.Properties.Resources.OCRItemsSelect3;
            this.lblOCRItemSelect.ImageHoverChecked = null;
            this.lblOCRItemSelect.ImageNormal = global::BelneTo.Properties.Resources.OCRItemsSelect1;
            this.lblOCRItemSelect.ImageNormalChecked = null;
            this.lblOCRItemSelect.Location = new System.Drawing.Point(213, 85);
            this.lblOCRItemSelect.Name = "lblOCRItemSelect";
            this.lblOCRItemSelect.Selectable = false;
            this.lblOCRItemSelect.Selected = false;
            this.lblOCRItemSelect.Size = new System.Drawing.Size(90, 90);
            this.lblOCRItemSelect.TabIndex = 1;
            this.lblOCRItemSelect.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblOCRItemSelect_selectionChanged);
            this.lblOCRItemSelect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOCRItemSelect_MouseUp);
            // 
            // lblOCRReRecog
            // 
            this.lblOCRReRecog.BackColor = System.Drawing.Color.Transparent;
            this.lblOCRReRecog.Checkable = false;
            this.lblOCRReRecog.Checked = false;
            this.lblOCRReRecog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOCRReRecog.Image = global::BelneTo.Properties.Resources.OCRReMake1;
            this.lblOCRReRecog.ImageDisabled = null;
            this.lblOCRReRecog.ImageDown = global::BelneTo.Properties.Resources.OCRReMake3;
            this.lblOCRReRecog.ImageDownChecked = null;
            this.lblOCRReRecog.ImageHover = global::BelneTo.Properties.Resources.OCRReMake2;
            this.lblOCRReRecog.ImageHoverChecked = null;
            this.lblOCRReRecog.ImageNormal = global::BelneTo.Properties.Resources.OCRReMake1;
            this.lblOCRReRecog.ImageNormalChecked = null;
            this.lblOCRReRecog.Location = new System.Drawing.Point(314, 85);
            this.lblOCRReRecog.Name = "lblOCRReRecog";
            this.lblOCRReRecog.Selectable = false;
            this.lblOCRReRecog.Selected = false;
            this.lblOCRReRecog.Size = new System.Drawing.Size(90, 90);
            this.lblOCRReRecog.TabIndex = 1;
            this.lblOCRReRecog.Click += new System.EventHandler(this.lblOCRReRecog_Click);
            this.lblOCRReRecog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOCRReMake_Click);
            // 
            // panelMain
            // 
            this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.panelMain.AutoScroll = true;
            this.panelMain.AutoScrollMargin = new System.Drawing.Size(0, 5);
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.txtRecogResult);
            this.panelMain.Controls.Add(this.lblnputImage);
            this.panelMain.Controls.Add(this.lblOpenScan);
            this.panelMain.Controls.Add(this.checkDecode);
            this.panelMain.Controls.Add(this.lblCopyToTable);
            this.panelMain.Controls.Add(this.comboPreset);
            this.panelMain.Controls.Add(this.comboDocType);
            this.panelMain.Controls.Add(this.lblBackImage3);
            this.panelMain.Controls.Add(this.lblArrow2);
            this.panelMain.Controls.Add(this.lblBackImage2);
            this.panelMain.Controls.Add(this.lblArrow1);
            this.panelMain.Controls.Add(this.lblBackImage1);
            this.panelMain.Location = new System.Drawing.Point(14, 186);
            this.panelMain.MaximumSize = new System.Drawing.Size(400, 691);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(386, 691);
            this.panelMain.TabIndex = 3;
            // 
            // txtRecogResult
            // 
            this.txtRecogResult.Enabled = false;
            this.txtRecogResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRecogResult.Location = new System.Drawing.Point(16, 152);
            this.txtRecogResult.Multiline = true;
            this.txtRecogResult.Name = "txtRecogResult";
            this.txtRecogResult.Size = new System.Drawing.Size(331, 78);
            this.txtRecogResult.TabIndex = 3;
            this.txtRecogResult.TextChanged += new System.EventHandler(this.txtRecogResult_TextChanged);
            this.txtRecogResult.GotFocus += new System.EventHandler(this.txtRecogResult_GetFocus);
            // 
            // lblnputImage
            // 
            this.lblnputImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.lblnputImage.Checkable = false;
            this.lblnputImage.Checked = false;
            this.lblnputImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblnputImage.Image = global::BelneTo.Properties.Resources.ocr_inputimage1;
            this.lblnputImage.ImageDisabled = null;
            this.lblnputImage.ImageDown = global::BelneTo.Properties.Resources.ocr_inputimage3;
            this.lblnputImage.ImageDownChecked = null;
            this.lblnputImage.ImageHover = global::BelneTo.Properties.Resources.ocr_inputimage2;
            this.lblnputImage.ImageHoverChecked = null;
            this.lblnputImage.ImageNormal = global::BelneTo.Properties.Resources.ocr_inputimage1;
            this.lblnputImage.ImageNormalChecked = null;
            this.lblnputImage.Location = new System.Drawing.Point(24, 633);
            this.lblnputImage.Name = "lblnputImage";
            this.lblnputImage.Selectable = false;
            this.lblnputImage.Selected = false;
            this.lblnputImage.Size = new System.Drawing.Size(152, 42);
            this.lblnputImage.TabIndex = 1;
            this.lblnputImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblInputImage_MouseUp);
            // 
            // lblOpenScan
            // 
            this.lblOpenScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.lblOpenScan.Checkable = false;
            this.lblOpenScan.Checked = false;
            this.lblOpenScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenScan.Image = global::BelneTo.Properties.Resources.scanopen4;
            this.lblOpenScan.ImageDisabled = null;
            this.lblOpenScan.ImageDown = global::BelneTo.Properties.Resources.scanopen6;
            this.lblOpenScan.ImageDownChecked = null;
            this.lblOpenScan.ImageHover = global::BelneTo.Properties.Resources.scanopen5;
            this.lblOpenScan.ImageHoverChecked = null;
            this.lblOpenScan.ImageNormal = global::BelneTo.Properties.Resources.scanopen4;
            this.lblOpenScan.ImageNormalChecked = null;
            this.lblOpenScan.Location = new System.Drawing.Point(188, 633);
            this.lblOpenScan.Name = "lblOpenScan";
            this.lblOpenScan.Selectable = false;
            this.lblOpenScan.Selected = false;
            this.lblOpenScan.Size = new System.Drawing.Size(152, 42);
            this.lblOpenScan.TabIndex = 1;
            this.lblOpenScan.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOpenScan_MouseUp);
            // 
            // checkDecode
            // 
            this.checkDecode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.checkDecode.Checkable = true;
            this.checkDecode.Checked = true;
            this.checkDecode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkDecode.Enabled = false;
            this.checkDecode.Image = global::BelneTo.Properties.Resources.check4;
            this.checkDecode.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.checkDecode.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.checkDecode.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.checkDecode.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.checkDecode.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.checkDecode.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.checkDecode.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.checkDecode.Location = new System.Drawing.Point(270, 386);
            this.checkDecode.Name = "checkDecode";
            this.checkDecode.Selectable = false;
            this.checkDecode.Selected = true;
            this.checkDecode.Size = new System.Drawing.Size(69, 29);
            this.checkDecode.TabIndex = 1;
            this.checkDecode.selectionChanged += new System.EventHandler(this.checkDecode_selectionChanged);
            // 
            // lblCopyToTable
            // 
            this.lblCopyToTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.lblCopyToTable.Checkable = false;
            this.lblCopyToTable.Checked = false;
            this.lblCopyToTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCopyToTable.Image = global::BelneTo.Properties.Resources.ocr_copy_button1;
            this.lblCopyToTable.ImageDisabled = null;
            this.lblCopyToTable.ImageDown = global::BelneTo.Properties.Resources.ocr_copy_button3;
            this.lblCopyToTable.ImageDownChecked = null;
            this.lblCopyToTable.ImageHover = global::BelneTo.Properties.Resources.ocr_copy_button2;
            this.lblCopyToTable.ImageHoverChecked = null;
            this.lblCopyToTable.ImageNormal = global::BelneTo.Properties.Resources.ocr_copy_button1;
            this.lblCopyToTable.ImageNormalChecked = null;
            this.lblCopyToTable.Location = new System.Drawing.Point(46, 506);
            this.lblCopyToTable.Name = "lblCopyToTable";
            this.lblCopyToTable.Selectable = false;
            this.lblCopyToTable.Selected = false;
            this.lblCopyToTable.Size = new System.Drawing.Size(276, 42);
            this.lblCopyToTable.TabIndex = 1;
            this.lblCopyToTable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblCopyToTable_MouseUp);
            // 
            // comboPreset
            // 
            this.comboPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreset.Enabled = false;
            this.comboPreset.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboPreset.FormattingEnabled = true;
            this.comboPreset.Items.AddRange(new object[] {
            "デフォルト",
            "整数",
            "浮動小数点数",
            "英語",
            "日付",
            "郵便番号",
            "電話番号",
            "姓名（漢字）",
            "姓名（カタカナ）",
            "姓名（ひらがな）",
            "姓のみ（漢字）",
            "姓のみ（カタカナ）",
            "姓のみ（ひらがな）",
            "名のみ（漢字）",
            "名のみ（カタカナ）",
            "名のみ（ひらがな）",
            "都道府県（漢字）",
            "都道府県（カタカナ）",
            "都道府県（ひらがな）",
            "住所（漢字）",
            "住所（カタカナ）",
            "住所（ひらがな）"});
            this.comboPreset.Location = new System.Drawing.Point(115, 355);
            this.comboPreset.Name = "comboPreset";
            this.comboPreset.Size = new System.Drawing.Size(224, 24);
            this.comboPreset.TabIndex = 2;
            this.comboPreset.SelectedIndexChanged += new System.EventHandler(this.comboPreset_SelectedIndexChanged);
            // 
            // comboDocType
            // 
            this.comboDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDocType.Enabled = false;
            this.comboDocType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboDocType.FormattingEnabled = true;
            this.comboDocType.Items.AddRange(new object[] {
            "複数行",
            "1 行",
            "単一の文字"});
            this.comboDocType.Location = new System.Drawing.Point(115, 320);
            this.comboDocType.Name = "comboDocType";
            this.comboDocType.Size = new System.Drawing.Size(224, 24);
            this.comboDocType.TabIndex = 2;
            this.comboDocType.SelectedIndexChanged += new System.EventHandler(this.comboDocType_SelectedIndexChanged);
            // 
            // lblBackImage3
            // 
            this.lblBackImage3.Image = global::BelneTo.Properties.Resources.OCRToImageBack;
            this.lblBackImage3.Location = new System.Drawing.Point(7, 594);
            this.lblBackImage3.Name = "lblBackImage3";
            this.lblBackImage3.Size = new System.Drawing.Size(353, 92);
            this.lblBackImage3.TabIndex = 1;
            // 
            // lblArrow2
            // 
            this.lblArrow2.Image = global::BelneTo.Properties.Resources.ocr_arrow;
            this.lblArrow2.Location = new System.Drawing.Point(142, 559);
            this.lblArrow2.Name = "lblArrow2";
            this.lblArrow2.Size = new System.Drawing.Size(90, 35);
            this.lblArrow2.TabIndex = 1;
            // 
            // lblBackImage2
            // 
            this.lblBackImage2.Image = global::BelneTo.Properties.Resources.OCRToTableBack;
            this.lblBackImage2.Location = new System.Drawing.Point(6, 467);
            this.lblBackImage2.Name = "lblBackImage2";
            this.lblBackImage2.Size = new System.Drawing.Size(353, 92);
            this.lblBackImage2.TabIndex = 1;
            // 
            // lblArrow1
            // 
            this.lblArrow1.Image = global::BelneTo.Properties.Resources.ocr_arrow;
            this.lblArrow1.Location = new System.Drawing.Point(142, 432);
            this.lblArrow1.Name = "lblArrow1";
            this.lblArrow1.Size = new System.Drawing.Size(90, 35);
            this.lblArrow1.TabIndex = 1;
            // 
            // lblBackImage1
            // 
            this.lblBackImage1.Image = global::BelneTo.Properties.Resources._01_BG_bg_07;
            this.lblBackImage1.Location = new System.Drawing.Point(6, 1);
            this.lblBackImage1.Name = "lblBackImage1";
            this.lblBackImage1.Size = new System.Drawing.Size(353, 432);
            this.lblBackImage1.TabIndex = 0;
            // 
            // lblOCRClose
            // 
            this.lblOCRClose.BackColor = System.Drawing.Color.Transparent;
            this.lblOCRClose.Checkable = false;
            this.lblOCRClose.Checked = false;
            this.lblOCRClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOCRClose.Image = global::BelneTo.Properties.Resources.OCROff1;
            this.lblOCRClose.ImageDisabled = null;
            this.lblOCRClose.ImageDown = global::BelneTo.Properties.Resources.OCROff3;
            this.lblOCRClose.ImageDownChecked = null;
            this.lblOCRClose.ImageHover = global::BelneTo.Properties.Resources.OCROff2;
            this.lblOCRClose.ImageHoverChecked = null;
            this.lblOCRClose.ImageNormal = global::BelneTo.Properties.Resources.OCROff1;
            this.lblOCRClose.ImageNormalChecked = null;
            this.lblOCRClose.Location = new System.Drawing.Point(11, 85);
            this.lblOCRClose.Name = "lblOCRClose";
            this.lblOCRClose.Selectable = false;
            this.lblOCRClose.Selected = false;
            this.lblOCRClose.Size = new System.Drawing.Size(90, 90);
            this.lblOCRClose.TabIndex = 1;
            this.lblOCRClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblOCRClose_Click);
            // 
            // OCRMainView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.lblOCRReRecog);
            this.Controls.Add(this.lblOCRItemSelect);
            this.Controls.Add(this.lblOCRClose);
            this.Controls.Add(this.lblOCRMake);
            this.Controls.Add(this.labelTitle);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OCRMainView";
            this.Size = new System.Drawing.Size(414, 898);
            this.Load += new System.EventHandler(this.OCRMainView_Load);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.OCRMainView_ControlRemoved);
            this.Disposed += new System.EventHandler(this.OCRMainView_Dispoesed);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
