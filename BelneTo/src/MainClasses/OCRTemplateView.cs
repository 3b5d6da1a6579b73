/*
 * Panel for editing the document's OCR recognition areas. ShowMe publishes the control through the
 * static Instance and switches the document into OCR-region editing. The host passes the selected
 * areas to SetProps, which fills the combos, the decode check and the result box. When the user
 * changes a value, the matching handler writes it into every selected JalvarenOcrProperty, pushes
 * the list to the document with UpdateOCRProperties and re-runs recognition. bUpdateProp is
 * cleared whenever the code fills controls itself, so those changes are not written back. The mode
 * buttons switch the view's m_itiCreateOption between creating regions and selecting them.
 */
using JalvarenOcrEngine;
using Itipro.extension;
using BelneTo.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo.MainClasses
{
    /// <summary>
    /// 認識エリアを編集するユーザーコントロール
    /// </summary>
    public partial class OCRTemplateView : UserControl
    {
        #region 静的メンバ
        /// <summary>
        /// このクラスのインスタンス
        /// </summary>
        public static OCRTemplateView Instance
        {
            // Returns null until ShowMe runs, and again after lblOCRClose_Click or SetInstanceNull
            // clears g_this.
            get
            {
                return g_this;
            }
        }

        /// <summary>
        /// このクラスのインスタンス
        /// </summary>
        private static OCRTemplateView g_this = null;
        #endregion

        #region 定数
        /// <summary>
        /// 認識エリア作成モード
        /// </summary>
        public const int TYPE_MAKEOCRITEM = 0;

        /// <summary>
        /// 認識エリア選択モード
        /// </summary>
        public const int TYPE_SELECTOCRITEMS = 1;

        /// <summary>
        /// 認識処理
        /// </summary>
        public const int TYPE_RE_RECOG = 2;
        #endregion

        #region メンバ変数
        /// <summary>
        /// コントロールの変更を認識エリアへ反映するかどうかのフラグ
        /// </summary>
        private bool bUpdateProp = true;

        /// <summary>
        /// 現在選択中の認識エリアリスト
        /// </summary>
        private List<JalvarenOcrProperty> listCurProps; //現在の選択

        /// <summary>
        /// 認識した文字列が編集されたかどうかのフラグ
        /// </summary>
        public bool m_bChangedRecogResult = false;
        #endregion

        #region コントロール

        /// <summary>
        /// Title label; SetTitleBold re-creates its font.
        /// </summary>
        private Label labelTitle;

        /// <summary>
        /// 認識エリア作成ボタン（ラジオボタン）
        /// </summary>
        private LabelEx lblOCRMake;

        /// <summary>
        /// 認識エリア選択ボタン（ラジオボタン）
        /// </summary>
        private LabelEx lblOCRItemSelect;

        /// <summary>
        /// 認識実行
        /// </summary>
        private LabelEx lblOCRReRecog;

        /// <summary>
        /// このユーザーコントロールを非表示にする
        /// </summary>
        private LabelEx lblOCRClose;
        /// <summary>
        /// Scroll panel holding the property controls; the constructor configures its scroll height
        /// and ShowMe forces it to re-layout.
        /// </summary>
        private BelneTo.Extension.PanelEx panelMain;

        /// <summary>
        /// Background images and arrows with no event handlers; they only frame the two import
        /// steps and the save step.
        /// </summary>
        private Label lblBackImage1;
        private Label lblArrow1;
        private Label lblBackImage2;
        private Label lblBackImage3;

        /// <summary>
        /// 処理テンプレートコンボボックス
        /// </summary>
        private ComboBox comboPreset;

        /// <summary>
        /// 認識タイプコンボボックス
        /// </summary>
        private ComboBox comboDocType;

        /// <summary>
        /// ファイルから取込ボタン
        /// </summary>
        private LabelEx lblnputImage1;

        /// <summary>
        /// スキャナから取込ボタン
        /// </summary>
        private LabelEx lblOpenScan1;

        /// <summary>
        /// ファイルから取込ボタン
        /// </summary>
        private LabelEx lblnputImage2;

        /// <summary>
        /// スキャナから取込ボタン
        /// </summary>
        private LabelEx lblOpenScan2;

        /// <summary>
        /// 候補認識
        /// </summary>
        private LabelEx checkDecode;

        /// <summary>
        /// 認識結果
        /// </summary>
        public TextBox txtRecogResult;

        private Label lblArrow3;
        /// <summary>
        /// Per-page save button; its Click event is routed to lblsavepage_MouseUp.
        /// </summary>
        private LabelEx lblsavepage;
        #endregion

        #region コンストラクタ・ライフサイクル
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OCRTemplateView()
        {
            // panelMain is created inside InitializeComponent, so the scroll setting below must
            // come after it.
            InitializeComponent();
            panelMain.SetGhostScrollHeightEqualsControlHeight(true);
        }

        /// <summary>
        /// コントロール開放
        /// </summary>
        public void SetInstanceNull()
        {
            // Only clears the static reference; the control stays visible and attached to its
            // parent.
            g_this = null;
        }

        /// <summary>
        /// OCRテンプレートビュー表示
        /// </summary>
        public void ShowMe()
        {
            // 表示に必要
            this.Visible = true;
            // From here Instance returns this control.
            g_this = this;

            //Texts of OCRRegion are placed in RectTexts.
            //So OCRRegions are hided for edit.
            //And RectTexts are shown.
            //When OCRTemplateView is closed, it reverted.

            //表示制御、プロパティ設定
            txtRecogResult.Text = "";
            // Stays disabled until SetProps receives exactly one area.
            txtRecogResult.Enabled = false;
            // Sets the global flag before the document swaps the OCR texts for editable regions,
            // then seeds the edited flag from whether any OCR region has no related rect.
            BelneTo.ItiApp.OcrTemplateViewShow = true;
            BelneTo.ItiApp.MainFrame.Document.HideTextsOfOCRAndShowOCRRegions();
            m_bChangedRecogResult = BelneTo.ItiApp.MainFrame.Document.IsExistOCRRegionHaveNoRelatedRect();

            // Reapplies the mode that was last active. Select mode is used if its button is still
            // checked; otherwise creation mode, which is also the designer default. The handlers
            // ignore their arguments, so nulls are passed.
            if (this.lblOCRItemSelect.Checked)
                lblOCRItemSelect_MouseUp(null, null);
            else
                lblOCRMake_MouseUp(null, null);
            // Forces the panel to recompute its scroll size now that the control is visible.
            panelMain.PanelEx_SizeChanged(this, null);

            // オブジェクトメニューを操作不可に
            BelneTo.ItiApp.MainFrame.enableObjectMenu(false);
        }

        /// <summary>
        /// ロード
        /// </summary>
        private void OCRTemplateView_Load(object sender, EventArgs e)
        {
            // Defaults to index 1 ("1 行"), the default preset and beam-search decoding.
            // listCurProps is still null here, so any change handler raised by these assignments
            // returns without touching a region.
            comboDocType.SelectedIndex = 1;
            comboPreset.SelectedIndex = 0;
            checkDecode.Checked = true;
        }
        #endregion

        #region 認識プロパティ
        /// <summary>
        /// 認識タイプ
        /// </summary>
        private void comboDocType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips when nothing is selected, or when SetProps or ResetOCRPropertySheet is filling
            // the combo.
            if (listCurProps == null || listCurProps.Count == 0 || !bUpdateProp)
                return;

            // The combo index is cast straight to DocType, so the item order "複数行, 1 行, 単一の文字"
            // must stay aligned with the enum values.
            foreach (var prop in listCurProps)
                prop.m_docType = (DocType)comboDocType.SelectedIndex;

            BelneTo.ItiApp.MainFrame.Document.UpdateOCRProperties(listCurProps);

            // Re-runs recognition so the selected areas show results for the new type right away.
            lblOCRReRecog_MouseUp(null, null);
        }
        /// <summary>
        /// プリセットタイプ
        /// </summary>
        private void comboPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listCurProps == null || listCurProps.Count == 0 || !bUpdateProp)
                return;

            // Same index-to-enum rule as comboDocType: the 22 preset items must stay in PresetType
            // order.
            foreach (var prop in listCurProps)
                prop.m_presetType = (PresetType)comboPreset.SelectedIndex;

            BelneTo.ItiApp.MainFrame.Document.UpdateOCRProperties(listCurProps);

            lblOCRReRecog_MouseUp(null, null);
        }
        #endregion

        #region スキャナ取込
        private void lblOpenScan1_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image; hover shows scan03, and leave or release restores scan02.
            lblOpenScan1.Image = Resources.ocrtemplateeditscan01;
        }

        private void lblOpenScan1_MouseHover(object sender, EventArgs e)
        {
            lblOpenScan1.Image = Resources.ocrtemplateeditscan03;
        }

        private void lblOpenScan1_MouseLeave(object sender, EventArgs e)
        {
            lblOpenScan1.Image = Resources.ocrtemplateeditscan02;
        }

        /// <summary>
        /// Runs on Click, not on the raw mouse-up.
        /// </summary>
        private void lblOpenScan1_MouseUp(object sender, EventArgs e)
        {
            lblOpenScan1.Image = Resources.ocrtemplateeditscan02;
            // Unlike the file-import buttons, the main frame is disabled before the scanner
            // request is issued.
            BelneTo.ItiApp.MainFrame.Enabled = false;
            BelneTo.ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ImageFromScanner, "", false, false, true);
        }

        private void lblOpenScan2_MouseDown(object sender, MouseEventArgs e)
        {
            lblOpenScan2.Image = Resources.ocrtemplateeditscan01;
        }

        private void lblOpenScan2_MouseHover(object sender, EventArgs e)
        {
            lblOpenScan2.Image = Resources.ocrtemplateeditscan03;
        }

        private void lblOpenScan2_MouseLeave(object sender, EventArgs e)
        {
            lblOpenScan2.Image = Resources.ocrtemplateeditscan02;
        }

        /// <summary>
        /// Second scanner button, placed in the later step of the panel; it issues the same request
        /// as lblOpenScan1_MouseUp.
        /// </summary>
        private void lblOpenScan2_MouseUp(object sender, EventArgs e)
        {
            lblOpenScan2.Image = Resources.ocrtemplateeditscan02;
            BelneTo.ItiApp.MainFrame.Enabled = false;
            BelneTo.ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ImageFromScanner, "", false, false, true);
        }

        #endregion

        #region 認識結果
        /// <summary>
        /// 認識した文字列の編集が変わったとき
        /// </summary>
        private void txtRecogResult_TextChanged(object sender, EventArgs e)
        {
            // Writes back only in a narrow case: exactly one area is selected, and the box is
            // enabled, focused and not being filled by code. Focus is required because SetProps
            // and ShowMe set Text while the box is unfocused.
            if (listCurProps == null || listCurProps.Count != 1 || !txtRecogResult.Enabled || !txtRecogResult.Focused || !bUpdateProp)
                return;

            // Replaces the stored recognition string with the user's text, then sets
            // m_bChangedRecogResult so callers can tell the result was edited by hand.
            listCurProps[0].m_strRecoged = txtRecogResult.Text;

            BelneTo.ItiApp.MainFrame.Document.UpdateOCRProperties(listCurProps);
            m_bChangedRecogResult = true;
        }

        /// <summary>
        /// 認識した文字列が編集され始めたとき
        /// オブジェクトの選択が発生するのを防ぐ
        /// </summary>
        private void txtRecogResult_GetFocus(object sender, EventArgs e)
        {
            // Clears the view's object selection so typing in the box does not act on drawing
            // objects.
            BelneTo.ItiApp.MainFrame.View.ClearSelectObjectList(null, true);
        }
        #endregion

        /// <summary>
        /// OCRテンプレートビュー内の子コントロールが取り除かれたとき
        /// </summary>
        private void OCRTemplateView_ControlRemoved(object sender, ControlEventArgs e)
        {

        }       

        #region ボタン処理
        private void lblnputImage1_MouseDown(object sender, MouseEventArgs e)
        {
            // For the file buttons, press shows file03 and hover shows file02, the reverse
            // numbering of the scanner buttons.
            lblnputImage1.Image = Resources.ocrtemplateeditfile03;
        }

        private void lblnputImage1_MouseLeave(object sender, EventArgs e)
        {
            lblnputImage1.Image = Resources.ocrtemplateeditfile01;
        }

        private void lblnputImage1_MouseHover(object sender, EventArgs e)
        {
            lblnputImage1.Image = Resources.ocrtemplateeditfile02;
        }

        /// <summary>
        /// ファイルから取込ボタンが押されたとき
        /// </summary>
        private void lblInputImage1_MouseUp(object sender, EventArgs e)
        {
            // Requests an image from a file with the same arguments as the scanner buttons, but
            // leaves the main frame enabled.
            lblnputImage1.Image = Resources.ocrtemplateeditfile01;
            BelneTo.ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ImageFromFile, "", false, false, true);
        }

        private void lblnputImage2_MouseDown(object sender, MouseEventArgs e)
        {
            lblnputImage2.Image = Resources.ocrtemplateeditfile03;
        }

        private void lblnputImage2_MouseHover(object sender, EventArgs e)
        {
            lblnputImage2.Image = Resources.ocrtemplateeditfile02;
        }

        private void lblnputImage2_MouseLeave(object sender, EventArgs e)
        {
            lblnputImage2.Image = Resources.ocrtemplateeditfile01;
        }

        /// <summary>
        /// Second file-import button in the later step; its action is identical to
        /// lblInputImage1_MouseUp.
        /// </summary>
        private void lblnputImage2_MouseUp(object sender, EventArgs e)
        {
            lblnputImage2.Image = Resources.ocrtemplateeditfile01;
            BelneTo.ItiApp.MainFrame.ProcessReqireOfStartUpDlg(ItiStartUpReqire.ImageFromFile, "", false, false, true);
        }

        private void lblsavepage_MouseDown(object sender, MouseEventArgs e)
        {
            lblsavepage.Image = Resources.ocrtemplateeditsave02;
        }

        private void lblsavepage_MouseHover(object sender, EventArgs e)
        {
            lblsavepage.Image = Resources.ocrtemplateeditsave03;
        }

        private void lblsavepage_MouseLeave(object sender, EventArgs e)
        {
            lblsavepage.Image = Resources.ocrtemplateeditsave01;
        }

        /// <summary>
        /// ページ単位保存ボタン
        /// </summary>
        private void lblsavepage_MouseUp(object sender, EventArgs e)
        {
            lblsavepage.Image = Resources.ocrtemplateeditsave01;
            // Saving is delegated entirely to the main frame.
            BelneTo.ItiApp.MainFrame.ocrTemplateSavePage();
        }
        #endregion

        #region 候補認識
        /// <summary>
        /// 候補認識
        /// </summary>
        private void checkDecode_selectionChanged(object sender, EventArgs e)
        {
            if (listCurProps == null || listCurProps.Count == 0 || !bUpdateProp)
                return;

            // A checked box selects beam search with a language model; an unchecked box selects
            // best-path decoding.
            foreach (var prop in listCurProps)
                prop.m_decodingMode = checkDecode.Checked ? DecodingMode.Decode_BeamSearchWithLM : DecodingMode.Decode_BestPath;

            BelneTo.ItiApp.MainFrame.Document.UpdateOCRProperties(listCurProps);

            lblOCRReRecog_MouseUp(null, null);
        }
        #endregion

        #region 認識処理
        /// <summary>
        /// 認識処理
        /// </summary>
        private void lblOCRReRecog_MouseDown(object sender, MouseEventArgs e)
        {
            // Same steps as lblOCRReRecog_MouseUp: recognize the document's OCR regions with true,
            // then repaint the workspace.
            BelneTo.ItiApp.MainFrame.Document.RecogOCRRegions(true);
            BelneTo.ItiApp.MainFrame.Workspace.Invalidate();
        }

        private void lblOCRReRecog_MouseHover(object sender, EventArgs e)
        {
            lblOCRReRecog.Image = Resources.OCRReMake2;
        }

        private void lblOCRReRecog_MouseLeave(object sender, EventArgs e)
        {
            lblOCRReRecog.Image = Resources.OCRReMake1;
        }

        /// <summary>
        /// Shared re-recognition entry, also called with null arguments by the three property
        /// handlers after they update the regions.
        /// </summary>
        private void lblOCRReRecog_MouseUp(object sender, MouseEventArgs e)
        {
            BelneTo.ItiApp.MainFrame.Document.RecogOCRRegions(true);
            BelneTo.ItiApp.MainFrame.Workspace.Invalidate();
        }

        /// <summary>
        /// OCR 認識ボタンが押されたとき
        /// </summary>
        private void lblOCRReRecog_Click(object sender, EventArgs e)
        {
            // A click on the recognize button leaves neither mode button checked and puts the view
            // into plain select mode. Click and MouseUp both fire for one click, so recognition
            // runs too.
            lblOCRMake.Checked = false;
            lblOCRItemSelect.Checked = false;
            BelneTo.ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.select;
        }

        #endregion

        #region クローズ
        private void lblOCRClose_MouseDown(object sender, MouseEventArgs e)
        {
            lblOCRClose.Image = Resources.OCROff3;
        }

        private void lblOCRClose_MouseHover(object sender, EventArgs e)
        {
            lblOCRClose.Image = Resources.OCROff2;
        }

        private void lblOCRClose_MouseLeave(object sender, EventArgs e)
        {
            lblOCRClose.Image = Resources.OCROff1;
        }

        /// <summary>
        /// OCRビューを閉じるボタンが押されたとき
        /// </summary>
        private void lblOCRClose_Click(object sender, EventArgs e)
        {
            // OCRボタンを戻す
            this.lblOCRClose.Image = Resources.OCROff1;

            // クローズ
            g_this = null; //ここで null にしないとフォーカス移動の createOCR が残る
            // Runs after g_this is cleared, so the main frame already sees no active instance.
            // Parent is dereferenced next, so the control must still be attached when this handler
            // runs.
            BelneTo.ItiApp.MainFrame.CloseOCRView(true);
            Parent.Controls.Remove(this);
            // Cleared only after the control has left its parent, mirroring the order in ShowMe.
            BelneTo.ItiApp.OcrTemplateViewShow = false;

            // ツールボタンの表示を戻す
            BelneTo.ItiApp.MainFrame.UpdateToolStrip();

            // オブジェクトメニューの操作を有効に戻す
            BelneTo.ItiApp.MainFrame.enableObjectMenu(true);
        }
        #endregion

        #region 認識エリア制御
        /// <summary>
        /// 認識エリア作成ボタンが押され始めたとき
        /// </summary>
        private void lblOCRMake_MouseDown(object sender, EventArgs e)
        {            
			// Unchecks the select button so the two mode buttons behave as a radio pair.
			this.lblOCRItemSelect.Checked = false;
        }

        private void lblOCRMake_MouseHover(object sender, EventArgs e)
        {
            lblOCRMake.Image = Resources.OCRItemMake3;
        }

        private void lblOCRMake_MouseLeave(object sender, EventArgs e)
        {
            lblOCRMake.Image = Resources.OCRItemMake1;
        }

        /// <summary>
        /// 認識エリア作成ボタンが押されたとき
        /// </summary>
        private void lblOCRMake_MouseUp(object sender, MouseEventArgs e)
        {
            // Sets the check state explicitly rather than relying on the control's own toggling,
            // so calls from ShowMe with null arguments also set it.
            this.lblOCRMake.Checked = true;
            BelneTo.ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.createOCRRegion;
		}

        /// <summary>
        /// 認識エリア選択ボタンが押され始めたとき
        /// </summary>
        private void lblOCRItemSelect_MouseDown(object sender, EventArgs e)
        {
            // Unchecks the creation button, the counterpart of lblOCRMake_MouseDown.
            this.lblOCRMake.Checked = false;
        }

        private void lblOCRItemSelect_MouseHover(object sender, EventArgs e)
        {
            lblOCRItemSelect.Image = Resources.OCRItemsSelect3;
        }

        private void lblOCRItemSelect_MouseLeave(object sender, EventArgs e)
        {
            lblOCRItemSelect.Image = Resources.OCRItemsSelect1;
        }

        /// <summary>
        /// 認識エリア選択ボタンが押されたとき
        /// </summary>
        private void lblOCRItemSelect_MouseUp(object sender, MouseEventArgs e)
        {
            this.lblOCRItemSelect.Checked = true;
            // Select mode lets clicks in the view pick existing areas, whose properties then
            // arrive through SetProps.
            BelneTo.ItiApp.MainFrame.View.m_itiCreateOption = ItiEnumCreateOption.select;
        }
        #endregion

        #region 破棄
        /// <summary>
        /// OCRビューを破棄
        /// </summary>
        private void OCRTemplateView_Dispoesed(object sender, EventArgs e)
        {
        }
        #endregion

        #region ボタン制御

        private void lblOCRItemSelect_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void lblOCRMake_MouseDown(object sender, MouseEventArgs e)
        {
           
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 認識プロパティの表示を初期化する。
        /// </summary>
        public void ResetOCRPropertySheet()
        {
            // Cleared first because setting SelectedIndex to -1 raises SelectedIndexChanged.
            // Without the guard, the handler would cast -1 into the enum for every area still in
            // listCurProps.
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

        /// <summary>
        /// 選択中の認識エリアのプロパティを設定する。
        /// </summary>
        /// <param name="props">選択中の認識エリアのリスト</param>
        public void SetProps(List<JalvarenOcrProperty> props)
        {
            // The list is stored by reference, so the change handlers later modify these same
            // property objects.
            listCurProps = props;
            if (props == null || props.Count == 0)
            {
                // Empty selection: clears and disables every field under the same guard as
                // ResetOCRPropertySheet.
                bUpdateProp = false;
                // 初期化
                txtRecogResult.Text = "";
                txtRecogResult.Enabled = false;
                comboDocType.SelectedIndex = -1;
                comboDocType.Enabled = false;
                comboPreset.SelectedIndex = -1;
                comboPreset.Enabled = false;
                checkDecode.Enabled = false;
                bUpdateProp = true;

                // With nothing selected while the view is in select mode, the buttons are synced
                // to show select mode as active.
                if (BelneTo.ItiApp.MainFrame.View.m_itiCreateOption == ItiEnumCreateOption.select)
                {
                    lblOCRMake.Checked = false;
                    lblOCRItemSelect.Checked = true;
                }
                return;
            }

            // コントロール制御
            txtRecogResult.Enabled = true;
            comboDocType.Enabled = true;
            comboPreset.Enabled = true;
            checkDecode.Enabled = true;
            // Guard raised before any programmatic value change below, so filling the fields does
            // not write back or trigger recognition.
            bUpdateProp = false;

            // 認識結果編集可能なのは認識エリアが 1 つの場合のみ
            txtRecogResult.Enabled = (props.Count == 1);
            txtRecogResult.Text = "";
            // 一致判定。選択中の認識エリアのプロパティがすべて同じか否か
            bool bMatchType = true;
            bool bMatchPreset = true;
            bool bMatchDecode = true;

            // Each property is compared against the first area. For example, two areas with
            // docTypes 1 and 2 clear bMatchType, and the type combo is left blank.
            DocType type = props[0].m_docType;
            PresetType preset = props[0].m_presetType;
            DecodingMode decode = props[0].m_decodingMode;

            foreach (var prop in props)
            {
                if (prop.m_docType != type)
                    bMatchType = false;
                if (prop.m_presetType != preset)
                    bMatchPreset = false;
                if (prop.m_decodingMode != decode)
                    bMatchDecode = false;
            }

            // Always true at this point, since the empty case returned above.
            if (props.Count > 0)
            {
                if (props.Count == 1)
                    txtRecogResult.Text = props[0].m_strRecoged;
                if (bMatchType)
                {
                    // Enum value used directly as the item index, the inverse of the cast in
                    // comboDocType_SelectedIndexChanged.
                    this.comboDocType.SelectedIndex = (int)props[0].m_docType;
                    comboDocType.Text = this.comboDocType.Items[this.comboDocType.SelectedIndex] as string;
                }
                else
                    comboDocType.Text = "";

                if (bMatchPreset)
                {
                    this.comboPreset.SelectedIndex = (int)props[0].m_presetType;
                    comboPreset.Text = this.comboPreset.Items[comboPreset.SelectedIndex] as string;
                }
                else
                    comboPreset.Text = "";

                if (bMatchDecode)
                {
                    // Mixed decoding modes fall back to a checked box; the areas themselves keep
                    // their own modes until the user toggles the box.
                    checkDecode.Checked = props[0].m_decodingMode == DecodingMode.Decode_BeamSearchWithLM;
                }
                else
                    checkDecode.Checked = true;
            }

            // Re-enabled only after every field is filled, so later user edits flow back to the
            // areas.
            bUpdateProp = true;
        }
        #endregion

        /// <summary>
        /// タイトルを太字にする
        /// </summary>
        public void SetTitleBold()
        {
            // Does nothing when the title is already bold, which is how the designer creates it.
            if (!labelTitle.Font.Bold)
            {
                Font font = labelTitle.Font;
                // Keeps the current size but always uses Meiryo UI, so a title at 18 pt becomes
                // Meiryo UI 18 pt bold.
                labelTitle.Font = new Font("Meiryo UI", font.Size, FontStyle.Bold);
            }
        }
    }
}
