/*
 * Shows and edits the settings of the selected check marks in a property panel; the host takes the
 * panel's tab control through PropertyContainer. RestoreProperties rebuilds the list of selected
 * ItiCheck objects and loads each shared value into the controls, showing mixed values as
 * indeterminate, unchecked or blank. It then calls UpdateControls to decide which controls may be
 * used. Each change handler writes its control's value to every mark in that list, often stores it
 * in AutoValue as well, then repaints the workspace and flags the document as modified. The
 * IsLoading flag ties these together: loading code raises it, and every handler that tests it
 * returns at once, so filling the controls never writes back to the marks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using BelneTo.Objects;
using BelneTo.MainClasses;
using BelneTo.ItiRegistry;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// チェックマークのプロパティ
    /// </summary>
    class ItiPrpCheck : Form,InterfaceObjectProperty
    {
        #region メンバ変数	
        /// <summary>
        /// Only the ItiCheck objects from the current selection. Every handler writes to all of
        /// them.
        /// </summary>
        private List<ItiCheck> m_list_selected_objects = new List<ItiCheck>();//選択オブジェクト
        /// <summary>
        /// Name text captured when the name box gets focus.
        /// </summary>
        private string strTxtName;//名前の文字列
        /// <summary>
        /// The enable state last applied for no-link data, so EnableControl runs only when that
        /// state changes.
        /// </summary>
        [NonSerialized]
        private bool lastNoLink = false;
        #endregion
        #region プロパティ
        /// <summary>
        /// Shared guard for the whole panel. RestoreProperties, UpdateControls and EnableControl
        /// raise it while they assign control values, and numericClarity_ValueChanged raises it
        /// around the slider sync. Each value handler that tests it returns at once. UpdateControls
        /// clears it on exit, which is why RestoreProperties calls UpdateControls only after every
        /// other assignment.
        /// </summary>
        public bool IsLoading { get; set; }   // プロパティの方で値をセットする

        public Control PropertyContainer
        {
            // The tab control is what the host places in its property window.
            get { return this.tabControl; }
        }

        #endregion
        #region コンストラクタ・デストラクタ
                  
        //コンストラクタ
        public ItiPrpCheck()
        {
            InitializeComponent();

            // OSのFONTを反映。
            BelneToLib.ResetControlFont(this);
            // Runs after InitializeComponent so that every control already exists.
            BelneToLib.ResetControlPosition(this);
        }
        #endregion
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The only control placed on the form itself. It holds the single settings page, and
		/// EnableControl walks its pages to switch the inputs on or off.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl;
    	private BelneTo.Extension.TabPageEx tabPage2;
        /// <summary>
        /// Both buttons are hidden in the designer. RestoreProperties still loads them, and
        /// UpdateControls reads chk_fix.Checked to decide whether the curl and rotate controls may
        /// be used.
        /// </summary>
        private System.Windows.Forms.CheckBox chk_print;
        private System.Windows.Forms.CheckBox chk_fix;
        /// <summary>
        /// The six shape buttons share panel1, so they act as one radio group: checking one
        /// unchecks the previous one and raises CheckedChanged on both.
        /// </summary>
        private System.Windows.Forms.RadioButton rd_cross;
        private System.Windows.Forms.RadioButton rd_check;
        private System.Windows.Forms.RadioButton rd_rectangle_fill;
        private System.Windows.Forms.RadioButton rd_circle_fill;
        private System.Windows.Forms.RadioButton rd_rectangle;
        private System.Windows.Forms.RadioButton rd_circle;
        private BelneTo.Extension.NumericUpDownEx num_weight;
        private System.Windows.Forms.Label lbl_color;
        private System.Windows.Forms.CheckBox chk_lock_rate;
        private System.Windows.Forms.CheckBox chk_outline;
        private System.Windows.Forms.CheckBox chk_link_table;
        private System.Windows.Forms.ComboBox com_link_table;
        /// <summary>
        /// The on and off buttons share panel6, so they form their own radio group apart from the
        /// shape buttons.
        /// </summary>
        private System.Windows.Forms.RadioButton rd_check_off;
        private System.Windows.Forms.RadioButton rd_check_on;
        /// <summary>
        /// The number box and the slider both span 0 to 100 and mirror each other. The slider's
        /// Scroll sets the box, and the box's handler sets the slider back while IsLoading is
        /// raised.
        /// </summary>
        private BelneTo.Extension.NumericUpDownEx numericClarity;
        private System.Windows.Forms.TrackBar trackClarity;
        private BelneTo.Extension.ToolTipEx toolTip;
  
        /// <summary>
        /// Each panel holds one row of the page. EnableControl switches the children of these
        /// panels, so their picture-box backgrounds and suffixes are disabled along with the
        /// inputs, while the panels themselves stay enabled.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.PictureBox labelColor_Background;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelType;
        private System.Windows.Forms.PictureBox labelType_Background;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelClarity;
        private System.Windows.Forms.PictureBox labelClarity_Background;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelLineSize;
        private System.Windows.Forms.PictureBox labelLineSize_Background;
        private System.Windows.Forms.Label label8;

        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label labelCheckFunc;
        private System.Windows.Forms.PictureBox labelCheckFunc_Background;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.PictureBox labelType_Suffix;
        private System.Windows.Forms.PictureBox labelColor_Suffix;
        private System.Windows.Forms.PictureBox labelLineSize_Suffix;
        private System.Windows.Forms.PictureBox labelClarity_Suffix;
        private System.Windows.Forms.PictureBox labelCheckFunc_Suffix;

        /// <summary>
        /// 「フィルム回転」円弧フィルム編集ダイアログの「フィルム回転」入力ボックス。また円弧フィルム編集ダイアログの表示/非表示を反映
        /// </summary>
        private BelneTo.Extension.NumericUpDownEx num_curl
        {
            get
            {
                // These controls live on the fix-sub form. The getters return null while that form
                // does not exist.
                if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.num_curl;
                else return null;
            }
        }

        /// <summary>
        /// 「フィルム回転」円弧フィルム編集ダイアログの「時計回りに90度回転」ボタン。また表示/非表示を反映
        /// </summary>
        private Itipro.extension.TransButton btn_rotate_CW
        {
            get
            {
                // Same lookup as num_curl. UpdateControls enables this button together with
                // num_curl and btn_rotate_W.
                if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.btn_rotate_CW;
                else return null;
            }
        }

        /// <summary>
        /// 「フィルム回転」円弧フィルム編集ダイアログの「反時計回りに90度回転」ボタン。また表示/非表示を反映
        /// </summary>
        private Itipro.extension.TransButton btn_rotate_W
        {
            get
            {
                if (ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.btn_rotate_W;
                else return null;
            }
        }


        #region メソッド
        #region 表示制御
        //プロパティウインドウの入力制御
        private void EnableControl(bool bState)
        {
            // Labels are skipped, and only one level of panels is searched. IsLoading is reset to
            // false at the end whatever it was before, so any caller that needs it kept must set
            // it again.
            IsLoading = true;//リスト展開中は値が代わる度にイベントが発生しないよう、禁止を有効にする
            // tabControl holds only tabPage2, so this visits every row panel and every loose
            // control on the settings page, including the hidden chk_print and chk_fix.
            foreach (TabPage tabPage in tabControl.Controls)
            {
                foreach (Control control in tabPage.Controls)
                {
                    // A panel's own Enabled flag is left unchanged. Only its children are
                    // switched, and the continue skips the direct check below for the panel
                    // itself.
                    if (control is Panel)
                    {
                        foreach (Control panelControl in ((Panel)control).Controls)
                        {
                            if (!(panelControl is Label)) panelControl.Enabled = bState;
                        }                        
                        continue;
                    }
                    // Loose controls on the page, such as the link check box, the column combo and
                    // the outline and aspect-ratio boxes, are switched here directly.
                    if (!(control is Label)) control.Enabled = bState;
                }
            }
            
            IsLoading = false;//禁止を無効にする
        }
        #endregion
  
        #region オブジェクト属性(矩形情報)関係
     
        /// <summary>
        /// 属性値に合わせてコントロールの表示を更新する
        /// </summary>
        public void RestoreProperties()
        {
            // The view's selection may hold other object types as well as check marks. Only
            // ItiCheck objects are kept below.
            List<ItiDrawObject> selected_list = ItiApp.MainFrame.View.SelctedObjectAll;
            // The list is not cleared here, so UpdateControls works on the marks kept from the
            // previous call.
            if (selected_list.Count < 1)
            {
                this.UpdateControls();
                this.IsLoading = false;
                return;
            }

            // The list is rebuilt for every non-empty selection, so the handlers that follow write
            // to the marks of this selection.
            m_list_selected_objects.Clear();
            foreach (ItiDrawObject obj in selected_list)
            {
                // Other object types in a mixed selection are dropped, so no handler in this panel
                // writes to them.
                if (obj is ItiCheck) m_list_selected_objects.Add(obj as ItiCheck);
            }

            // A name is shown only when exactly one mark is selected.
            if (m_list_selected_objects.Count > 1)
            {
                // txt_name lives on the shared property form rather than on this panel.
                // UpdateControls decides whether it can be edited.
                ItiApp.MainFrame.form_property.txt_name.Text = "";//複数選択の場合は名前を表示しない
            }
            else
            {
                ItiApp.MainFrame.form_property.txt_name.Text = m_list_selected_objects[0].Name;
            }

            #region 外部ファイル参照（コメント無しExcelシートの表示）されていたら、情報表示のみ行い、操作不能にする
            // Set when any selected mark reports NoLinkData. Such a selection is shown but cannot
            // be edited.
            bool bNoLink = false;
            // No-link data is only looked for while the tab control is visible, so a hidden panel
            // never locks its controls.
            if (this.tabControl.Visible)
            {
                foreach (var item in m_list_selected_objects)
                {
                    // The first no-link mark is enough, so the scan stops there.
                    if (item.NoLinkData)
                    {
                        bNoLink = true;
                        break;
                    }
                }
            }

            // The enable state is switched only when the no-link status changes. On the change to
            // no-link, the controls are disabled and nothing else is refreshed, so the last values
            // stay on screen as information only.
            if (lastNoLink != bNoLink)
            {
                // The new no-link state is stored before returning. The next call with the same
                // state then takes the early return below and leaves the controls untouched.
                if (bNoLink)
                {
                    lastNoLink = bNoLink;
                    EnableControl(false);
                    return;
                }
            }
            // While the selection stays no-link, the controls keep the state they were given and
            // the values are not reloaded.
            if (bNoLink) return;
            // Reached only on the change back from no-link, so the controls are enabled again just
            // once.
            if (lastNoLink != bNoLink)
            {
                // lastNoLink is updated before EnableControl runs, so the next call sees no change
                // and skips this branch.
                lastNoLink = bNoLink;
                EnableControl(true);
            }
            #endregion

            // Every Checked, CheckState, Value and Text assignment below could raise a change
            // handler. With IsLoading raised, those handlers return without writing to the marks.
            this.IsLoading = true;//リスト展開中は値が代わる度にイベントが発生しないよう、禁止を有効にする


            #region 印刷可能
            // Each value is compared with its neighbour, so equal pairs all the way down mean
            // every mark shares the value. A single mark counts as shared. Mixed values show as
            // Indeterminate.
            bool isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].IsPrinted != m_list_selected_objects[i - 1].IsPrinted) { isPrinted = false; break; }
            }
            // Setting Checked maps to Checked or Unchecked, so it also clears an Indeterminate
            // state left by an earlier mixed selection.
            if (isPrinted) chk_print.Checked = m_list_selected_objects[0].IsPrinted;
            else chk_print.CheckState = CheckState.Indeterminate;
            #endregion

            #region 位置固定
            // From here on, isPrinted serves as a general all-marks-equal flag for each property
            // in turn.
            isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].SetLockRegion != m_list_selected_objects[i - 1].SetLockRegion) { isPrinted = false; break; }
            }
            if (isPrinted) chk_fix.CheckState = (m_list_selected_objects[0].SetLockRegion) ? CheckState.Checked : CheckState.Unchecked;
            else chk_fix.CheckState = CheckState.Indeterminate;
            #endregion

            #region チェックマークの種類
            isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].CheckType != m_list_selected_objects[i - 1].CheckType) { isPrinted = false; break; }
            }
            if (isPrinted)
            {
                SetCheckType(m_list_selected_objects[0].CheckType);
            }
            else
            {
                // CHECK_TYPE.NONE matches none of the six buttons in SetCheckType, so a selection
                // with mixed shapes shows every shape button unchecked.
                SetCheckType( CHECK_TYPE.NONE );
            }
            #endregion
            
            #region 枠線の色
            isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].CheckColor != m_list_selected_objects[i - 1].CheckColor) { isPrinted = false; break; }
            }
            if (isPrinted)
            {
                // The swatch colour is also the colour the dialog starts at when lbl_color_Click
                // opens it.
                lbl_color.BackColor = m_list_selected_objects[0].CheckColor;
            }
            else
            {
                // When the colours are mixed, the swatch shows a fully transparent colour rather
                // than any one mark's colour.
                lbl_color.BackColor = Color.FromArgb(0, 0, 0, 0);
            }
            #endregion

            #region 外枠線の太さ
            isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].Weight != m_list_selected_objects[i - 1].Weight) { isPrinted = false; break; }
            }
            // When the widths are mixed, the box keeps its current number and only its text is
            // refreshed.
            if (isPrinted)
                num_weight.Value = (decimal)m_list_selected_objects[0].Weight;
            else
                num_weight.Text = num_weight.Value.ToString();
            #endregion

            #region 印刷時の外枠表示
            isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].ShowOutline != m_list_selected_objects[i - 1].ShowOutline) { isPrinted = false; break; }
            }
            if (isPrinted) chk_outline.Checked = m_list_selected_objects[0].ShowOutline;
            else chk_outline.CheckState = CheckState.Indeterminate;
            #endregion

            #region チェックマークの縦横比を固定する
            isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].FixRateForCheck != m_list_selected_objects[i - 1].FixRateForCheck) { isPrinted = false; break; }
            }

            if (isPrinted) chk_lock_rate.Checked = m_list_selected_objects[0].FixRateForCheck;
            else chk_lock_rate.CheckState = CheckState.Indeterminate;
            #endregion

            #region 切り込み
            isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                // Curl is loaded here but edited on the fix-sub form. numericAngle_ValueChanged
                // writes num_curl's angle back to the marks.
                if (m_list_selected_objects[i].Curl != m_list_selected_objects[i - 1].Curl) { isPrinted = false; break; }
            }
            if (isPrinted) {
                // The text is set as well as Value, because UpdateControls and the mixed case
                // below may have left the text blank.
                num_curl.Text = Convert.ToString(m_list_selected_objects[0].Curl);
                num_curl.Value = Convert.ToDecimal(m_list_selected_objects[0].Curl);
            }
            else num_curl.Text = "";
            #endregion

            #region 表の列参照
            isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].IsLink != m_list_selected_objects[i - 1].IsLink) { isPrinted = false; break; }
            }
            // Only the box is loaded here. Whether it and the column combo can be used is decided
            // in UpdateControls from the same IsLink values.
            if (isPrinted) chk_link_table.Checked = m_list_selected_objects[0].IsLink;
            else chk_link_table.CheckState = CheckState.Indeterminate;

            // Linking to a column needs a spreadsheet with exactly one sheet.
            FarPoint.Win.Spread.FpSpread ss = ItiApp.MainFrame.GetSpread();
            if (ss == null || ss.Sheets.Count != 1)
            {
                // Only the unusable case is handled here. When exactly one sheet exists,
                // LoadTableColumnLabel and UpdateControls enable these controls.
                chk_link_table.Enabled = false;
                com_link_table.Enabled = false;
            }
            // The combo items are rebuilt before UpdateControls runs, because UpdateControls maps
            // TableFieldIndex onto an item index and needs the items in place. IsLoading is
            // already raised, so an index change during the rebuild does not reach
            // com_link_table_SelectedIndexChanged.
            LoadTableColumnLabel();

            isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].IsChecked != m_list_selected_objects[i - 1].IsChecked) { isPrinted = false; break; }
            }

            // bNoLink is always false here because of the return above, so both buttons are
            // enabled.
            rd_check_on.Enabled = rd_check_off.Enabled = !bNoLink;
            if (isPrinted)
            {
                // Both buttons are set explicitly, so one ends on and the other off whichever was
                // checked before.
                rd_check_on.Checked = m_list_selected_objects[0].IsChecked;
                rd_check_off.Checked = !m_list_selected_objects[0].IsChecked;
            }
            else
            {
                // With mixed on/off states, neither button is checked.
                rd_check_on.Checked = false;
                rd_check_off.Checked = false;
            }
            #endregion

            #region 透明度
            isPrinted = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].m_nTransparent != m_list_selected_objects[i - 1].m_nTransparent) { isPrinted = false; break; }
            }
            if (isPrinted)
            {
                numericClarity.Value = (decimal)m_list_selected_objects[0].m_nTransparent;
                // TrackBar.Value throws for a number outside the slider's 0 to 100 range, so a
                // stored m_nTransparent is expected to stay within that range.
                trackClarity.Value = m_list_selected_objects[0].m_nTransparent;
            }
            else
            {
                // Mixed transparency shows as 0 on both the number box and the slider.
                numericClarity.Value = 0;
                trackClarity.Value = 0;
            }
            #endregion

            // UpdateControls runs last because it reads chk_fix.Checked, loaded above. It also
            // selects the link combo item from the items LoadTableColumnLabel has just built.
            this.UpdateControls();
            this.IsLoading = false;//禁止を無効にする
        }

        //表の列項目名をコンボボックスに読み込む
        private void LoadTableColumnLabel()
        {
            // The items are cleared first, so a sheet whose columns have changed leaves no stale
            // labels behind.
            com_link_table.Items.Clear();

            FarPoint.Win.Spread.FpSpread fpSpread = ItiApp.MainFrame.GetSpread();
            // Without exactly one sheet the combo stays empty and disabled, and no item can map to
            // a column.
            if (fpSpread == null || fpSpread.Sheets.Count != 1)
            {
                com_link_table.Enabled = false;
                com_link_table.Enabled = false;
                return;
            }
            // Enabled here whenever a usable sheet exists. UpdateControls later narrows this to
            // selections where linking is on or mixed.
            com_link_table.Enabled = true;

            #region 列項目名
            string flairs_label = "";
            // Column 0 is skipped, so combo item n stands for column n + 1. The handlers store
            // SelectedIndex + 1 as TableFieldIndex: picking the third item (index 2) links to
            // column 3.
            for (int i = 1; i < fpSpread.Sheets[0].ColumnCount; i++)
            {
                // Labels are read from the first and only sheet.
                flairs_label = fpSpread.Sheets[0].Columns.Get(i).Label;
                // An empty column label falls back to the header cell in row 0.
                if (flairs_label.Length < 1) flairs_label = (string)fpSpread.Sheets[0].ColumnHeader.Cells.Get(0, i).Value;

                int dumy = 0;
                for (int j = 0; j < com_link_table.Items.Count; j++)
                {
                    if (com_link_table.Items[j].ToString() == flairs_label) dumy++;
                }
                // A label equal to an earlier item gets the match count added. With "A" already
                // listed, a second "A" is listed as "A(1)".
                if (dumy > 0) flairs_label = flairs_label + "(" + dumy + ")";
                // Items are appended in column order. The handlers and UpdateControls rely on this
                // order when they convert between item index and column number.
                com_link_table.Items.Add(flairs_label); 
            }
            #endregion
        }

        /// <summary>
        /// チェックボタンを選択状態にする。
        /// </summary>
        /// <param name="check_type">チェックマークの種類</param>
        private void SetCheckType(CHECK_TYPE check_type)
        {
            // Each assignment can raise that button's CheckedChanged handler. This method is
            // called only from RestoreProperties, which has already raised IsLoading, so the
            // handlers return without writing.
            rd_check.Checked = (check_type == CHECK_TYPE.CHECK);
            rd_cross.Checked = (check_type == CHECK_TYPE.CROSS);
            rd_circle.Checked = (check_type == CHECK_TYPE.CIRCLE);
            rd_rectangle.Checked = (check_type == CHECK_TYPE.RECTANGLE);
            rd_circle_fill.Checked = (check_type == CHECK_TYPE.CIRCLE_FILL);
            rd_rectangle_fill.Checked = (check_type == CHECK_TYPE.RECTANGLE_FILL);
        }
        public void UpdateControls()
        {
            #region 名前を変更しない
            // Unlike RestoreProperties, this scan ignores whether the tab control is visible, so
            // any no-link mark in the list stops the refresh.
            bool bNoLink = false;
            foreach (ItiCheck dumy in m_list_selected_objects)
            {
                if (dumy.NoLinkData)
                {
                    bNoLink = true;
                    break;
                }
            }
            // No-link selections leave every control as EnableControl left it.
            if (bNoLink) return;
            #endregion

            this.IsLoading = true;//リスト展開中は値が代わる度にイベントが発生しないよう、禁止を有効にする
            // While ForcedEdit_LabelTable is set, the name box stays disabled whatever the
            // selection.
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
            {//フローサポート対象は強制的に非表示
                ItiApp.MainFrame.form_property.txt_name.Enabled = false;
            }
            else
            {//複数選択の場合は名前の入力を不可にする
                // With two or more marks the name box is disabled. This matches RestoreProperties,
                // which blanks the box for a multiple selection.
                ItiApp.MainFrame.form_property.txt_name.Enabled = (m_list_selected_objects.Count == 1);
            }
            // The curl and rotate controls belong to the fix-sub form. They are enabled only while
            // the position is not fixed and the first mark is not a group member.
            num_curl.Enabled = btn_rotate_CW.Enabled = btn_rotate_W.Enabled = (chk_fix.Checked == false) && m_list_selected_objects[0].m_bIsGroupMember == false;
       
            #region Exceの表と関連の有無
            // Fetched once for the one-sheet check below.
            FarPoint.Win.Spread.FpSpread fpSpread = ItiApp.MainFrame.GetSpread();
            bool bLinkSame = true;
            bool bColIdxSame = true;
            // Each flag is cleared on the first neighbour pair that differs. A single mark leaves
            // both flags true.
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].IsLink != m_list_selected_objects[i - 1].IsLink) if (m_list_selected_objects[i].IsLink != m_list_selected_objects[i - 1].IsLink) { bLinkSame = false; }
                if (m_list_selected_objects[i].TableFieldIndex != m_list_selected_objects[i - 1].TableFieldIndex) { bColIdxSame = false; }
            }
            // Same one-sheet rule as in RestoreProperties.
            if (fpSpread == null || fpSpread.Sheets.Count != 1)
            {
                chk_link_table.Enabled = false;
                com_link_table.Enabled = false;
            }
            else if (bLinkSame)
            {//テーブルと関連している
                // No-link selections returned at the top of this method, so the box is enabled
                // here in practice.
                chk_link_table.Enabled = !bNoLink;
                chk_link_table.CheckState = (m_list_selected_objects[0].IsLink) ? CheckState.Checked : CheckState.Unchecked;
                // The column combo is usable only when the shared link is on.
                com_link_table.Enabled = m_list_selected_objects[0].IsLink;
                if (bColIdxSame)
                {
                    // TableFieldIndex is a column number starting at 1. It maps back to a combo
                    // index: 3 becomes item 2, and 0 or less falls back to item 0. IsLoading stops
                    // the change event from writing the index back.
                    com_link_table.SelectedIndex = (m_list_selected_objects[0].TableFieldIndex > 0) ? m_list_selected_objects[0].TableFieldIndex - 1 : 0;
                }
                else com_link_table.SelectedIndex = -1;
            }
            else
            {//マルチ定義
                // With mixed link states the combo stays enabled, so one column can be chosen for
                // all marks at once. com_link_table_SelectedIndexChanged then writes it to each
                // mark.
                chk_link_table.Enabled = !bNoLink;
                com_link_table.Enabled = true;
                chk_link_table.CheckState = CheckState.Indeterminate;
                // -1 clears the combo so that no column is shown for a mixed selection.
                com_link_table.SelectedIndex = -1;
            }
            #endregion

            #region 外枠線の太さ
            // Filled shapes have no outline. The width box is enabled if at least one selected
            // mark is not a filled circle or filled rectangle.
            bool bEnableAllLines = false;
            foreach (ItiCheck objChk in m_list_selected_objects)
            {
                if (objChk.CheckType != CHECK_TYPE.CIRCLE_FILL && objChk.CheckType != CHECK_TYPE.RECTANGLE_FILL)
                { bEnableAllLines = true; break; }
            }
            num_weight.Enabled = bEnableAllLines;
            //違うラインが含まれている場合には、編集ボックスを空に
            bool bLineSameAll = true;
            for (int i = 1; i < m_list_selected_objects.Count; i++)
            {
                if (m_list_selected_objects[i].CheckType != CHECK_TYPE.CIRCLE_FILL && m_list_selected_objects[i - 1].CheckType != CHECK_TYPE.RECTANGLE_FILL && m_list_selected_objects[i].Weight != m_list_selected_objects[i - 1].Weight)
                { bLineSameAll = false; break; }
            }
            if (bLineSameAll && num_weight.Enabled && m_list_selected_objects.Count > 0)
            {
                // Text is set before Value. If the box already holds this number, setting Value
                // changes nothing, and the text assignment restores a display that an earlier pass
                // blanked.
                num_weight.Text = Convert.ToString(m_list_selected_objects[0].Weight);
                num_weight.Value = Convert.ToDecimal(m_list_selected_objects[0].Weight);
            }
            else
            {
                // A blank text marks mixed or unusable widths without changing the stored value.
                num_weight.Text = "";
            }
            #endregion

            this.IsLoading = false;//禁止を無効にする
        }
        #endregion

        #region ItiDrawObjectType
		/// <summary>
		/// This panel edits ItiCheck objects only.
		/// </summary>
		public System.Type GetOwnerItiDrawObjectType()
		{
			return typeof(ItiCheck);
		}
		#endregion
        #region メソッド(イベント系)
		#region チェックマークプロパティ
		/// <summary>
		/// 印刷対象かどうか
		/// </summary>
		private void chk_print_CheckedChanged(object sender, System.EventArgs e)
		{
            // Set while the panel loads values into the controls, so that loading never writes
            // back to the marks.
            if (IsLoading) return;
			// Every mark in the selection gets the same state, even when the box showed mixed
			// values before the click.
			foreach(ItiCheck chk in m_list_selected_objects)
				chk.IsPrinted = this.chk_print.Checked;
			// The object list and fix-sub windows are refreshed only when they exist, so that they
			// show the new state.
			if(ItiApp.MainFrame.form_view_objects != null)
                ItiApp.MainFrame.form_view_objects.Restore();
			if(ItiApp.MainFrame.form_view_fixsub != null)
                ItiApp.MainFrame.form_view_fixsub.Restore();
            // Repaints the whole workspace, flags the document as changed and refreshes the
            // toolbar. Most handlers below end with the same steps.
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified=true;
			ItiApp.MainFrame.UpdateToolStrip();
		}

		/// <summary>
		/// 固定対象かどうか
		/// </summary>
		private void chk_fix_CheckedChanged(object sender, System.EventArgs e)
		{
            if (IsLoading) return;
			// Fixing a mark's position also changes whether curl and rotation may be edited, so
			// this handler ends by recomputing the enable states.
			foreach(ItiCheck chk in m_list_selected_objects)
				chk.SetLockRegion = this.chk_fix.Checked;
			if(ItiApp.MainFrame.form_view_objects != null)
                ItiApp.MainFrame.form_view_objects.Restore();
            if(ItiApp.MainFrame.form_view_fixsub != null)
                ItiApp.MainFrame.form_view_fixsub.Restore();
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified=true;
			ItiApp.MainFrame.UpdateToolStrip();
            // ShowProperty runs before UpdateControls, so the curl and rotate controls follow the
            // new fixed state.
            ItiApp.MainFrame.ShowProperty();
            UpdateControls();

		}

		/// <summary>
		/// 印刷時に外枠を表示するかを設定する
		/// </summary>
		private void chk_outline_CheckedChanged(object sender, System.EventArgs e)
		{
            if (IsLoading) return;
			foreach(ItiCheck chk in m_list_selected_objects)
				chk.ShowOutline = this.chk_outline.Checked;

			// AutoValue holds the defaults for new marks, so every change made here is also
			// applied to marks created later.
			AutoValue.ItiCheckShowOutline = this.chk_outline.Checked;
            // Unlike print and fix, this change does not refresh the object list or fix-sub
            // windows.
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified=true;
			ItiApp.MainFrame.UpdateToolStrip();
		}

        /// <summary>
        /// 縦横比を固定する
        /// </summary>
        private void chk_lock_rate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (IsLoading) return;
            // The aspect-ratio flag is stored on each mark only and is not copied to AutoValue
            // here.
            foreach (ItiCheck chk in m_list_selected_objects)
                chk.FixRateForCheck = this.chk_lock_rate.Checked;

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate();
        }

        //表結合
        private void chk_link_table_CheckedChanged(object sender, System.EventArgs e)
        {
            if (IsLoading) return;
            foreach (ItiCheck chk in m_list_selected_objects)
            {
                // IsLink is set on every mark, but the row and column are written only when
                // linking. Unlinking therefore leaves the previous row and column on the mark.
                chk.IsLink = chk_link_table.Checked;
                if (chk_link_table.Checked)
                {
                    // A new link starts at the active row, or at row 0 when there is no active row
                    // (negative index).
                    chk.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
                    if (chk.TableRowIndex < 0) chk.TableRowIndex = 0;
                    // The column comes from the combo: item 0 gives column 1. With no item
                    // selected, SelectedIndex is -1 and the result is 0, which UpdateControls
                    // later shows as item 0.
                    chk.TableFieldIndex = com_link_table.SelectedIndex + 1;
                }
            }
            // RestoreProperties reloads the check boxes, and UpdateControls then sets the link
            // controls from the new IsLink values.
            RestoreProperties();
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
			ItiApp.MainFrame.UpdateToolStrip();
            // Refreshes the main frame's object rectangle list after the link change, as the
            // column combo handler also does.
            ItiApp.MainFrame.RefreshObjectRectList();
            // Runs again after the main-frame refresh, so the link controls follow the stored
            // IsLink values.
            UpdateControls();
        }

		/// <summary>
		/// チェックマークの種類
		/// </summary>
		private void rd_check_CheckedChanged(object sender, System.EventArgs e)
		{
            if (IsLoading) return;
            // Only the button that turned checked writes the type. The button that turned
            // unchecked leaves the marks alone.
            if (rd_check.Checked)
                foreach (ItiCheck chk in m_list_selected_objects)
                    chk.CheckType = CHECK_TYPE.CHECK;
            // The stored default type numbers follow the button order: check 0, cross 1, circle 2,
            // rectangle 3, filled circle 4, filled rectangle 5.
            AutoValue.ItiCheckType = 0;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified=true;
			ItiApp.MainFrame.UpdateToolStrip();
            // Changing the shape can switch the width box on or off, because filled shapes have no
            // outline, so the enable states are recomputed.
            UpdateControls();
            // Focus moves back to the workspace after the change.
            ItiApp.MainFrame.Workspace.Focus();
		}
		/// <summary>
		/// チェックマークの種類
		/// </summary>
		private void rd_cross_CheckedChanged(object sender, System.EventArgs e)
		{
            if (IsLoading) return;
            if (rd_cross.Checked)
                foreach (ItiCheck chk in m_list_selected_objects)
                    chk.CheckType = CHECK_TYPE.CROSS;
            // Cross is stored as type 1 in the defaults for new marks.
            AutoValue.ItiCheckType = 1;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified=true;
			ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
            ItiApp.MainFrame.Workspace.Focus();
        }
		/// <summary>
		/// チェックマークの種類
		/// </summary>
		private void rd_circle_CheckedChanged(object sender, System.EventArgs e)
		{
            if (IsLoading) return;
            if (rd_circle.Checked)
                foreach (ItiCheck chk in m_list_selected_objects)
                    chk.CheckType = CHECK_TYPE.CIRCLE;
            // Circle is stored as type 2 in the defaults.
            AutoValue.ItiCheckType = 2;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified=true;
			ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
            ItiApp.MainFrame.Workspace.Focus();
        }
		/// <summary>
		/// チェックマークの種類
		/// </summary>
		private void rd_rectangle_CheckedChanged(object sender, System.EventArgs e)
		{
            if (IsLoading) return;
            if (rd_rectangle.Checked)
                foreach (ItiCheck chk in m_list_selected_objects)
                    chk.CheckType = CHECK_TYPE.RECTANGLE;
            // Rectangle is stored as type 3 in the defaults.
            AutoValue.ItiCheckType = 3;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified=true;
			ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
            ItiApp.MainFrame.Workspace.Focus();
        }
		/// <summary>
		/// チェックマークの種類
		/// </summary>
		private void rd_circle_fill_CheckedChanged(object sender, System.EventArgs e)
		{
            if (IsLoading) return;
            if (rd_circle_fill.Checked)
                foreach (ItiCheck chk in m_list_selected_objects)
                    chk.CheckType = CHECK_TYPE.CIRCLE_FILL;
            // After this change every selected mark is a filled circle, so the UpdateControls call
            // below disables the width box.
            AutoValue.ItiCheckType = 4;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified=true;
			ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
            ItiApp.MainFrame.Workspace.Focus();
        }
		/// <summary>
		/// チェックマークの種類
		/// </summary>
		private void rd_rectangle_fill_CheckedChanged(object sender, System.EventArgs e)
		{
            if (IsLoading) return;
            if (rd_rectangle_fill.Checked)
                foreach (ItiCheck chk in m_list_selected_objects)
                    chk.CheckType = CHECK_TYPE.RECTANGLE_FILL;
            // As with the filled circle, every selected mark now lacks an outline, so
            // UpdateControls disables the width box.
            AutoValue.ItiCheckType = 5;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified=true;
			ItiApp.MainFrame.UpdateToolStrip();
            UpdateControls();
            ItiApp.MainFrame.Workspace.Focus();
		}

      	/// <summary>
		/// チェックマークをONにする
		/// </summary>
		private void rd_check_on_CheckedChanged(object sender, System.EventArgs e)
		{
			if(IsLoading) return;
            if (rd_check_on.Checked)
            {
                // A mark changes only if it has no column (TableFieldIndex of -1 or less) or the
                // document's table data is not linked. Any other mark keeps its state.
                foreach (ItiCheck chk in m_list_selected_objects)
                    if (chk.TableFieldIndex <= -1 || ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked == false) chk.IsChecked = true;
                // The default for new marks follows the button even when some selected marks were
                // skipped.
                AutoValue.ItiCheckIsChecked = true;
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                // Reloads the panel so the buttons show the real states, which stay mixed if some
                // marks were left unchanged.
                RestoreProperties();
            }
            // Focus returns to the workspace even when this event reports the button being
            // unchecked.
            ItiApp.MainFrame.Workspace.Focus();
		}
		/// <summary>
		/// チェックマークをoffにする
		/// </summary>
		private void rd_check_off_CheckedChanged(object sender, System.EventArgs e)
		{
			if(IsLoading) return;
            if (rd_check_off.Checked)
            {
                // Same rule as the ON button: a mark that has a column while table data is linked
                // keeps its state.
                foreach (ItiCheck chk in m_list_selected_objects)
                    if (chk.TableFieldIndex <= -1 || ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked == false) chk.IsChecked = false;
                AutoValue.ItiCheckIsChecked = false;
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
                RestoreProperties();
            }
            ItiApp.MainFrame.Workspace.Focus();
		}

		/// <summary>
		/// 線の色を設定する
		/// </summary>
		private void lbl_color_Click(object sender, System.EventArgs e)
		{
			// The dialog opens at the swatch colour, so a single-colour selection starts from its
			// current colour.
			ColorDialog colorDialog=new ColorDialog();
			colorDialog.Color=lbl_color.BackColor;
            // Custom colours are shared with the main frame. They are written back below even on
            // Cancel, so colours added in the dialog are kept.
            colorDialog.CustomColors = ItiApp.MainFrame.userCustomColors;//1538 8.0.1.1「色の設定」ダイアログで追加した色が消えます。
            // Only OK applies the colour. It goes to every mark, to the AutoValue default and to
            // the swatch.
            if (colorDialog.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
            {
                Region clipRegion = new Region();
                foreach (ItiCheck chk in m_list_selected_objects)
                    chk.CheckColor = colorDialog.Color;
                AutoValue.ItiCheckColor = colorDialog.Color;
                lbl_color.BackColor = colorDialog.Color;
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            ItiApp.MainFrame.userCustomColors = colorDialog.CustomColors;
        }

		/// <summary>
		/// テキスト枠の線の太さを設定する
		/// </summary>
		private void num_weight_ValueChanged(object sender, System.EventArgs e)
		{
            if (IsLoading) return;
			foreach(ItiCheck chk in m_list_selected_objects)
				chk.Weight = (float)num_weight.Value;
			// The new width also becomes the default for marks created later.
			AutoValue.ItiCheckWeight =(float)num_weight.Value;
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified=true;
			ItiApp.MainFrame.UpdateToolStrip();
        }
        
        //表結合列
        private void com_link_table_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Item n maps to column n + 1, the same rule used when linking: choosing item 0 stores
            // 1.
            if (IsLoading) return;
            foreach (ItiCheck chk in m_list_selected_objects)
                chk.TableFieldIndex = com_link_table.SelectedIndex + 1;
            // Reloading rebuilds the combo items and reselects the stored column while IsLoading
            // is raised, so this handler is not entered again.
            RestoreProperties();
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.RefreshObjectRectList();
        }

        //透明度（Trackbarを変更すると数字が変わり（テキストを変更）、TEXTBOXにも反映される）
        private void trackClarity_Scroll(object sender, System.EventArgs e)
        {
            if (IsLoading) return;
            // Setting Value raises ValueChanged when the number differs, and the direct call below
            // runs the same update again.
            numericClarity.Value = Convert.ToInt32(trackClarity.Value);
            numericClarity_ValueChanged(sender, e);
        }
        
        //透明度（数字を直接入力するとTrackbarに反映される）
        private void numericClarity_ValueChanged(object sender, System.EventArgs e)
        {
            if (IsLoading) return;//リスト展開中は値が代わる度にイベントが発生しないよう、禁止を有効にする
            Region clipRegion = new Region();
            foreach (ItiCheck chk in m_list_selected_objects)
            {
                // The value is within 0 to 100, set by the numeric box range, so it fits Int16.
                chk.m_nTransparent = Convert.ToInt16(numericClarity.Value);
                clipRegion.Union(chk.ClipRegion());
            }
            // IsLoading is raised while the slider is synced, so no handler gated on it writes
            // back during the sync.
            IsLoading = true;
            trackClarity.Value = (int)numericClarity.Value;
            IsLoading = false;
            // The default for new marks takes the same 0 to 100 value.
            AutoValue.ItiCheckTransparent = (int)numericClarity.Value;
            // Only the union of the marks' clip regions is redrawn, not the whole workspace.
            ItiApp.MainFrame.Workspace.Invalidate(clipRegion);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// 角度指定（Upダウン）変更
        /// </summary>
        public void numericAngle_ValueChanged(object sender, System.EventArgs e)
        {
            // Reads num_curl on the fix-sub form and writes the angle to every selected mark.
            if (IsLoading) return;

            #region Dimensionクラスの値に合わせてスピンボックスの値を加工表示 1526 2016/11/25 角度は0-360度の範囲           
            // Keeps the angle in 0 to less than 360 with one correction each way: 365 becomes 5,
            // 360 becomes 0, and -15 becomes 345.
            if (num_curl.Value >= 360)
            {
                num_curl.Value = num_curl.Value - 360;
            }
            if (num_curl.Value < 0)
            {
                num_curl.Value = 360 + num_curl.Value;
            }
            #endregion

            // Every selected mark gets the same wrapped angle.
            foreach (ItiCheck chk in m_list_selected_objects)
            {
                chk.Curl = (float)(num_curl.Value);
            }
            ItiApp.MainFrame.Workspace.Invalidate();
            // Marks the document as changed through the save button rather than IsModified.
            ItiApp.MainFrame.UpdateSaveBtn(true);
            // The property view is refreshed after the edit. Focus then returns to num_curl so
            // that typing can continue.
            ItiApp.MainFrame.RefreshProperty();
            num_curl.Focus();
        }

        /// <summary>
        /// 矩形の呼び名変更時に入力チェック
        /// </summary>
        public void txt_name_TextChanged(object sender, System.EventArgs e)
        {
        }

        public void txt_name_GotFocus(object sender, System.EventArgs e)
        {
            // Remembers the name before editing, so a rejected name can be put back.
            strTxtName = ItiApp.MainFrame.form_property.txt_name.Text;
        }
        //呼称変更（アサインモード：モード）入力文字のチェック
        public void txt_name_LostFocus(object sender, System.EventArgs e)
        {
            // Returns when there is no main frame, because both the name box and the document come
            // from it.
            if (ItiApp.MainFrame == null) return;
            // The document decides whether the first selected mark may take this name. If it may
            // not, the name from focus time is restored.
            bool b=ItiApp.MainFrame.Document.IsNameChangable( m_list_selected_objects[0], ItiApp.MainFrame.form_property.txt_name.Text);
            if (!b)
                ItiApp.MainFrame.form_property.txt_name.Text = strTxtName;
        }

        /// <summary>
        /// 枠線の名前変更時に文字入力と入力文字のチェック
        /// </summary>
        public void txt_name_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Moving focus away makes LostFocus run the name check when Return is pressed.
            if (e.KeyCode == Keys.Return) { this.tabControl.Focus(); e.Handled = false; }
        }
        #endregion
        #endregion

        #region フォーカスプロパティ
        //フォーカスプロパティのイベント
        private void tabPage2_Enter(object sender, System.EventArgs e)
        {
            // Both flags stay true while focus is anywhere inside the tab page.
            ItiApp.MainFrame.bIsPropertyPanelFocused = true;
            ItiApp.MainFrame.bIsTablePanelFocused = true;
        }
        /// <summary>
        /// Both focus flags are cleared when focus leaves the settings page.
        /// </summary>
        private void tabPage2_Leave(object sender, System.EventArgs e)
        {
            ItiApp.MainFrame.bIsPropertyPanelFocused = false;
            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }
        #endregion
        #region その他
        public void VisibleChanged(bool bShow)
        {
        }
        #endregion
       	/// <summary>
		/// ウィンドウの背景色の変更
		/// </summary>
		private void tabPage_Paint(object sender, PaintEventArgs e)
		{
			// The path and the brush cover the same rectangle, so the gradient spans exactly the
			// filled area.
			System.Drawing.Drawing2D.GraphicsPath gp=new System.Drawing.Drawing2D.GraphicsPath();
            // The gradient is drawn 15 pixels wider than the form so it covers the full width of
            // the tab page.
            gp.AddRectangle(new Rectangle(0, 0, this.Width + 15, this.Height));
			
			// A vertical gradient from white at the top to light grey at the bottom.
			System.Drawing.Drawing2D.LinearGradientBrush brush=new System.Drawing.Drawing2D.LinearGradientBrush(
                    new Rectangle(0, 0, this.Width + 15, this.Height),
				System.Drawing.Color.FromArgb(255,255,255),
				System.Drawing.Color.FromArgb(230,230,230),
				System.Drawing.Drawing2D.LinearGradientMode.Vertical
				);

            e.Graphics.FillPath(brush, gp);
		}
   
    	/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components holds the tooltip, which is created with this container.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Base disposal releases the form together with its child controls.
			base.Dispose( disposing );
		}
		#endregion
        #region Windows フォーム デザイナで生成されたコード
		#region InitializeComponent(), メソッド
		#region コードエディタで開かないでください
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiPrpCheck));
			this.chk_lock_rate = new System.Windows.Forms.CheckBox();
			this.chk_outline = new System.Windows.Forms.CheckBox();
			this.num_weight = new BelneTo.Extension.NumericUpDownEx();
			this.lbl_color = new System.Windows.Forms.Label();
			this.rd_rectangle_fill = new System.Windows.Forms.RadioButton();
			this.rd_circle_fill = new System.Windows.Forms.RadioButton();
			this.rd_rectangle = new System.Windows.Forms.RadioButton();
			this.rd_circle = new System.Windows.Forms.RadioButton();
			this.rd_cross = new System.Windows.Forms.RadioButton();
			this.rd_check = new System.Windows.Forms.RadioButton();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage2 = new BelneTo.Extension.TabPageEx();
			this.com_link_table = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.chk_link_table = new System.Windows.Forms.CheckBox();
			this.panel6 = new System.Windows.Forms.Panel();
			this.rd_check_off = new System.Windows.Forms.RadioButton();
			this.rd_check_on = new System.Windows.Forms.RadioButton();
			this.labelCheckFunc = new System.Windows.Forms.Label();
			this.labelCheckFunc_Background = new System.Windows.Forms.PictureBox();
			this.labelCheckFunc_Suffix = new System.Windows.Forms.PictureBox();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.labelClarity = new System.Windows.Forms.Label();
			this.labelClarity_Background = new System.Windows.Forms.PictureBox();
			this.trackClarity = new System.Windows.Forms.TrackBar();
			this.numericClarity = new BelneTo.Extension.NumericUpDownEx();
			this.labelClarity_Suffix = new System.Windows.Forms.PictureBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelLineSize = new System.Windows.Forms.Label();
			this.labelLineSize_Background = new System.Windows.Forms.PictureBox();
			this.labelLineSize_Suffix = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.labelColor = new System.Windows.Forms.Label();
			this.labelColor_Background = new System.Windows.Forms.PictureBox();
			this.labelColor_Suffix = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelType = new System.Windows.Forms.Label();
			this.labelType_Background = new System.Windows.Forms.PictureBox();
			this.chk_print = new System.Windows.Forms.CheckBox();
			this.chk_fix = new System.Windows.Forms.CheckBox();
			this.labelType_Suffix = new System.Windows.Forms.PictureBox();
			this.toolTip = new BelneTo.Extension.ToolTipEx(this.components);
			((System.ComponentModel.ISupportInitialize)(this.num_weight)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelCheckFunc_Background)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelCheckFunc_Suffix)).BeginInit();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelClarity_Background)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackClarity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericClarity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelClarity_Suffix)).BeginInit();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelLineSize_Background)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelLineSize_Suffix)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelColor_Background)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelColor_Suffix)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelType_Background)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelType_Suffix)).BeginInit();
			this.SuspendLayout();
			// 
			// chk_lock_rate
			// 
			this.chk_lock_rate.AutoSize = true;
			this.chk_lock_rate.BackColor = System.Drawing.Color.Transparent;
			this.chk_lock_rate.Location = new System.Drawing.Point(26, 269);
			this.chk_lock_rate.Name = "chk_lock_rate";
			this.chk_lock_rate.Size = new System.Drawing.Size(216, 17);
			this.chk_lock_rate.TabIndex = 15;
			this.chk_lock_rate.Text = "チェックマークの縦横比を固定する";
			this.toolTip.SetToolTip(this.chk_lock_rate, "オブジェクトのサイズ変更時に縦横比を維持します");
			this.toolTip.SetToolTipWhenDisabled(this.chk_lock_rate, "オブジェクトのサイズ変更時に縦横比を維持します");
			this.chk_lock_rate.UseVisualStyleBackColor = true;
			this.chk_lock_rate.CheckedChanged += new System.EventHandler(this.chk_lock_rate_CheckedChanged);
			// 
			// chk_outline
			// 
			this.chk_outline.AutoSize = true;
			this.chk_outline.BackColor = System.Drawing.Color.Transparent;
			this.chk_outline.Location = new System.Drawing.Point(26, 246);
			this.chk_outline.Name = "chk_outline";
			this.chk_outline.Size = new System.Drawing.Size(158, 17);
			this.chk_outline.TabIndex = 14;
			this.chk_outline.Text = "印刷時に外枠を表示する";
			this.toolTip.SetToolTip(this.chk_outline, "印刷時に外枠をつけて出力します");
			this.toolTip.SetToolTipWhenDisabled(this.chk_outline, "印刷時に外枠をつけて出力します");
			this.chk_outline.UseVisualStyleBackColor = true;
			this.chk_outline.CheckedChanged += new System.EventHandler(this.chk_outline_CheckedChanged);
			// 
			// num_weight
			// 
			this.num_weight.DecimalPlaces = 0;
			this.num_weight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_weight.Location = new System.Drawing.Point(100, 7);
			this.num_weight.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.num_weight.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.num_weight.Name = "num_weight";
			this.num_weight.Size = new System.Drawing.Size(77, 20);
			this.num_weight.TabIndex = 9;
			this.num_weight.Text = "1";
			this.toolTip.SetToolTip(this.num_weight, "線の太さを設定します");
			this.toolTip.SetToolTipWhenDisabled(this.num_weight, "線の太さを設定します");
			this.num_weight.UnitString = "px";
			this.num_weight.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
			this.num_weight.ValueChanged += new System.EventHandler(this.num_weight_ValueChanged);
			// 
			// lbl_color
			// 
			this.lbl_color.BackColor = System.Drawing.Color.Black;
			this.lbl_color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_color.Cursor = System.Windows.Forms.Cursors.Default;
			this.lbl_color.Location = new System.Drawing.Point(100, 3);
			this.lbl_color.Name = "lbl_color";
			this.lbl_color.Size = new System.Drawing.Size(39, 24);
			this.lbl_color.TabIndex = 7;
			this.lbl_color.Text = "          ";
			this.toolTip.SetToolTip(this.lbl_color, "チェックマークの色");
			this.toolTip.SetToolTipWhenDisabled(this.lbl_color, "チェックマークの色");
			// 
			// rd_rectangle_fill
			// 
			this.rd_rectangle_fill.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_rectangle_fill.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_rectangle_fill.BackgroundImage")));
			this.rd_rectangle_fill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_rectangle_fill.Location = new System.Drawing.Point(172, 0);
			this.rd_rectangle_fill.Name = "rd_rectangle_fill";
			this.rd_rectangle_fill.Size = new System.Drawing.Size(28, 28);
			this.rd_rectangle_fill.TabIndex = 6;
			this.toolTip.SetToolTip(this.rd_rectangle_fill, "黒四角");
			this.toolTip.SetToolTipWhenDisabled(this.rd_rectangle_fill, "黒四角");
			this.rd_rectangle_fill.UseVisualStyleBackColor = true;
			this.rd_rectangle_fill.CheckedChanged += new System.EventHandler(this.rd_rectangle_fill_CheckedChanged);
			// 
			// rd_circle_fill
			// 
			this.rd_circle_fill.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_circle_fill.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_circle_fill.BackgroundImage")));
			this.rd_circle_fill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_circle_fill.Location = new System.Drawing.Point(138, 0);
			this.rd_circle_fill.Name = "rd_circle_fill";
			this.rd_circle_fill.Size = new System.Drawing.Size(28, 28);
			this.rd_circle_fill.TabIndex = 5;
			this.toolTip.SetToolTip(this.rd_circle_fill, "黒丸");
			this.toolTip.SetToolTipWhenDisabled(this.rd_circle_fill, "黒丸");
			this.rd_circle_fill.UseVisualStyleBackColor = true;
			this.rd_circle_fill.CheckedChanged += new System.EventHandler(this.rd_circle_fill_CheckedChanged);
			// 
			// rd_rectangle
			// 
			this.rd_rectangle.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_rectangle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_rectangle.BackgroundImage")));
			this.rd_rectangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_rectangle.Location = new System.Drawing.Point(104, 0);
			this.rd_rectangle.Name = "rd_rectangle";
			this.rd_rectangle.Size = new System.Drawing.Size(28, 28);
			this.rd_rectangle.TabIndex = 4;
			this.toolTip.SetToolTip(this.rd_rectangle, "四角");
			this.toolTip.SetToolTipWhenDisabled(this.rd_rectangle, "四角");
			this.rd_rectangle.UseVisualStyleBackColor = true;
			this.rd_rectangle.CheckedChanged += new System.EventHandler(this.rd_rectangle_CheckedChanged);
			// 
			// rd_circle
			// 
			this.rd_circle.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_circle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_circle.BackgroundImage")));
			this.rd_circle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_circle.Location = new System.Drawing.Point(68, 0);
			this.rd_circle.Name = "rd_circle";
			this.rd_circle.Size = new System.Drawing.Size(28, 28);
			this.rd_circle.TabIndex = 3;
			this.toolTip.SetToolTip(this.rd_circle, "マル");
			this.toolTip.SetToolTipWhenDisabled(this.rd_circle, "マル");
			this.rd_circle.UseVisualStyleBackColor = true;
			this.rd_circle.CheckedChanged += new System.EventHandler(this.rd_circle_CheckedChanged);
			// 
			// rd_cross
			// 
			this.rd_cross.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_cross.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_cross.BackgroundImage")));
			this.rd_cross.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_cross.Location = new System.Drawing.Point(34, 0);
			this.rd_cross.Name = "rd_cross";
			this.rd_cross.Size = new System.Drawing.Size(28, 28);
			this.rd_cross.TabIndex = 2;
			this.toolTip.SetToolTip(this.rd_cross, "バツ");
			this.toolTip.SetToolTipWhenDisabled(this.rd_cross, "バツ");
			this.rd_cross.UseVisualStyleBackColor = true;
			this.rd_cross.CheckedChanged += new System.EventHandler(this.rd_cross_CheckedChanged);
			// 
			// rd_check
			// 
			this.rd_check.Appearance = System.Windows.Forms.Appearance.Button;
			this.rd_check.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rd_check.BackgroundImage")));
			this.rd_check.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.rd_check.Location = new System.Drawing.Point(0, 0);
			this.rd_check.Name = "rd_check";
			this.rd_check.Size = new System.Drawing.Size(28, 28);
			this.rd_check.TabIndex = 1;
			this.toolTip.SetToolTip(this.rd_check, "チェック");
			this.toolTip.SetToolTipWhenDisabled(this.rd_check, "チェック");
			this.rd_check.UseVisualStyleBackColor = true;
			this.rd_check.CheckedChanged += new System.EventHandler(this.rd_check_CheckedChanged);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage2);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(312, 446);
			this.tabControl.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage2.Controls.Add(this.com_link_table);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Controls.Add(this.pictureBox9);
			this.tabPage2.Controls.Add(this.chk_link_table);
			this.tabPage2.Controls.Add(this.panel6);
			this.tabPage2.Controls.Add(this.chk_lock_rate);
			this.tabPage2.Controls.Add(this.panel4);
			this.tabPage2.Controls.Add(this.chk_outline);
			this.tabPage2.Controls.Add(this.panel3);
			this.tabPage2.Controls.Add(this.panel2);
			this.tabPage2.Controls.Add(this.panel1);
			this.tabPage2.Controls.Add(this.labelType);
			this.tabPage2.Controls.Add(this.labelType_Background);
			this.tabPage2.Controls.Add(this.chk_print);
			this.tabPage2.Controls.Add(this.chk_fix);
			this.tabPage2.Controls.Add(this.labelType_Suffix);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(304, 420);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "設定";
			this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
			this.tabPage2.Leave += new System.EventHandler(this.tabPage2_Leave);
			// 
			// com_link_table
			// 
			this.com_link_table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.com_link_table.Enabled = false;
			this.com_link_table.FormattingEnabled = true;
			this.com_link_table.ItemHeight = 13;
			this.com_link_table.Location = new System.Drawing.Point(100, 315);
			this.com_link_table.Name = "com_link_table";
			this.com_link_table.Size = new System.Drawing.Size(172, 21);
			this.com_link_table.TabIndex = 17;
			this.toolTip.SetToolTip(this.com_link_table, "関連付ける列を選択します");
			this.toolTip.SetToolTipWhenDisabled(this.com_link_table, "関連付ける列を選択します");
			this.com_link_table.SelectedIndexChanged += new System.EventHandler(this.com_link_table_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(43, 319);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 47;
			this.label2.Text = "列の選択";
			// 
			// pictureBox9
			// 
			this.pictureBox9.Image = global::BelneTo.Properties.Resources.property_splitter;
			this.pictureBox9.Location = new System.Drawing.Point(9, 223);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(281, 10);
			this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox9.TabIndex = 48;
			this.pictureBox9.TabStop = false;
			// 
			// chk_link_table
			// 
			this.chk_link_table.AutoSize = true;
			this.chk_link_table.BackColor = System.Drawing.Color.Transparent;
			this.chk_link_table.Location = new System.Drawing.Point(26, 292);
			this.chk_link_table.Name = "chk_link_table";
			this.chk_link_table.Size = new System.Drawing.Size(144, 17);
			this.chk_link_table.TabIndex = 16;
			this.chk_link_table.Text = "表データに関連付ける";
			this.chk_link_table.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip.SetToolTip(this.chk_link_table, "表データの列を関連付けます");
			this.toolTip.SetToolTipWhenDisabled(this.chk_link_table, "表データの列を関連付けます");
			this.chk_link_table.UseVisualStyleBackColor = true;
			this.chk_link_table.CheckedChanged += new System.EventHandler(this.chk_link_table_CheckedChanged);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.rd_check_off);
			this.panel6.Controls.Add(this.rd_check_on);
			this.panel6.Controls.Add(this.labelCheckFunc);
			this.panel6.Controls.Add(this.labelCheckFunc_Background);
			this.panel6.Controls.Add(this.labelCheckFunc_Suffix);
			this.panel6.Location = new System.Drawing.Point(0, 177);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(279, 35);
			this.panel6.TabIndex = 12;
			// 
			// rd_check_off
			// 
			this.rd_check_off.AutoSize = true;
			this.rd_check_off.BackColor = System.Drawing.Color.Transparent;
			this.rd_check_off.Location = new System.Drawing.Point(165, 8);
			this.rd_check_off.Name = "rd_check_off";
			this.rd_check_off.Size = new System.Drawing.Size(45, 17);
			this.rd_check_off.TabIndex = 13;
			this.rd_check_off.Text = "OFF";
			this.toolTip.SetToolTip(this.rd_check_off, "チェックマークをOFFにします");
			this.toolTip.SetToolTipWhenDisabled(this.rd_check_off, "チェックマークをOFFにします");
			this.rd_check_off.UseVisualStyleBackColor = true;
			this.rd_check_off.CheckedChanged += new System.EventHandler(this.rd_check_off_CheckedChanged);
			// 
			// rd_check_on
			// 
			this.rd_check_on.AutoSize = true;
			this.rd_check_on.BackColor = System.Drawing.Color.Transparent;
			this.rd_check_on.Location = new System.Drawing.Point(100, 8);
			this.rd_check_on.Name = "rd_check_on";
			this.rd_check_on.Size = new System.Drawing.Size(41, 17);
			this.rd_check_on.TabIndex = 12;
			this.rd_check_on.Text = "ON";
			this.toolTip.SetToolTip(this.rd_check_on, "チェックマークをONにします");
			this.toolTip.SetToolTipWhenDisabled(this.rd_check_on, "チェックマークをONにします");
			this.rd_check_on.UseVisualStyleBackColor = true;
			this.rd_check_on.CheckedChanged += new System.EventHandler(this.rd_check_on_CheckedChanged);
			// 
			// labelCheckFunc
			// 
			this.labelCheckFunc.AutoSize = true;
			this.labelCheckFunc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.labelCheckFunc.Location = new System.Drawing.Point(7, 10);
			this.labelCheckFunc.Name = "labelCheckFunc";
			this.labelCheckFunc.Size = new System.Drawing.Size(91, 13);
			this.labelCheckFunc.TabIndex = 48;
			this.labelCheckFunc.Text = "チェックの状態";
			this.labelCheckFunc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelCheckFunc_Background
			// 
			this.labelCheckFunc_Background.Image = global::BelneTo.Properties.Resources.property_label_background2;
			this.labelCheckFunc_Background.Location = new System.Drawing.Point(0, 5);
			this.labelCheckFunc_Background.Name = "labelCheckFunc_Background";
			this.labelCheckFunc_Background.Size = new System.Drawing.Size(80, 24);
			this.labelCheckFunc_Background.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.labelCheckFunc_Background.TabIndex = 47;
			this.labelCheckFunc_Background.TabStop = false;
			// 
			// labelCheckFunc_Suffix
			// 
			this.labelCheckFunc_Suffix.Image = global::BelneTo.Properties.Resources.property_label_background3;
			this.labelCheckFunc_Suffix.Location = new System.Drawing.Point(80, 5);
			this.labelCheckFunc_Suffix.Name = "labelColor_Background";
			this.labelCheckFunc_Suffix.Size = new System.Drawing.Size(5, 24);
			this.labelCheckFunc_Suffix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.labelCheckFunc_Suffix.TabIndex = 41;
			this.labelCheckFunc_Suffix.TabStop = false;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.label8);
			this.panel4.Controls.Add(this.labelClarity);
			this.panel4.Controls.Add(this.labelClarity_Background);
			this.panel4.Controls.Add(this.trackClarity);
			this.panel4.Controls.Add(this.numericClarity);
			this.panel4.Controls.Add(this.labelClarity_Suffix);
			this.panel4.Location = new System.Drawing.Point(0, 124);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(280, 50);
			this.panel4.TabIndex = 10;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.label8.Location = new System.Drawing.Point(262, 21);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(15, 13);
			this.label8.TabIndex = 47;
			this.label8.Text = "%";
			// 
			// labelClarity
			// 
			this.labelClarity.AutoSize = true;
			this.labelClarity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.labelClarity.Location = new System.Drawing.Point(20, 19);
			this.labelClarity.Name = "labelClarity";
			this.labelClarity.Size = new System.Drawing.Size(43, 13);
			this.labelClarity.TabIndex = 46;
			this.labelClarity.Text = "透明度";
			this.labelClarity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelClarity_Background
			// 
			this.labelClarity_Background.Image = global::BelneTo.Properties.Resources.property_label_background2;
			this.labelClarity_Background.Location = new System.Drawing.Point(0, 14);
			this.labelClarity_Background.Name = "labelClarity_Background";
			this.labelClarity_Background.Size = new System.Drawing.Size(80, 24);
			this.labelClarity_Background.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.labelClarity_Background.TabIndex = 45;
			this.labelClarity_Background.TabStop = false;
			// 
			// trackClarity
			// 
			this.trackClarity.BackColor = System.Drawing.SystemColors.Control;
			this.trackClarity.Location = new System.Drawing.Point(90, 4);
			this.trackClarity.Maximum = 100;
			this.trackClarity.Name = "trackClarity";
			this.trackClarity.Size = new System.Drawing.Size(124, 45);
			this.trackClarity.TabIndex = 10;
			this.trackClarity.TickFrequency = 10;
			this.trackClarity.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip.SetToolTip(this.trackClarity, "オブジェクト背景の透明度を設定します");
			this.toolTip.SetToolTipWhenDisabled(this.trackClarity, "オブジェクト背景の透明度を設定します");
			this.trackClarity.Scroll += new System.EventHandler(this.trackClarity_Scroll);
			// 
			// numericClarity
			// 
			this.numericClarity.DecimalPlaces = 0;
			this.numericClarity.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericClarity.Location = new System.Drawing.Point(215, 17);
			this.numericClarity.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericClarity.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numericClarity.Name = "numericClarity";
			this.numericClarity.Size = new System.Drawing.Size(46, 20);
			this.numericClarity.TabIndex = 11;
			this.numericClarity.Text = "0";
			this.toolTip.SetToolTip(this.numericClarity, "オブジェクト背景の透明度を設定します");
			this.toolTip.SetToolTipWhenDisabled(this.numericClarity, "オブジェクト背景の透明度を設定します");
			this.numericClarity.UnitString = "px";
			this.numericClarity.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numericClarity.ValueChanged += new System.EventHandler(this.numericClarity_ValueChanged);
			// 
			// labelClarity_Suffix
			// 
			this.labelClarity_Suffix.Image = global::BelneTo.Properties.Resources.property_label_background3;
			this.labelClarity_Suffix.Location = new System.Drawing.Point(80, 14);
			this.labelClarity_Suffix.Name = "labelClarity_Suffix";
			this.labelClarity_Suffix.Size = new System.Drawing.Size(5, 24);
			this.labelClarity_Suffix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.labelClarity_Suffix.TabIndex = 41;
			this.labelClarity_Suffix.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.labelLineSize);
			this.panel3.Controls.Add(this.labelLineSize_Background);
			this.panel3.Controls.Add(this.num_weight);
			this.panel3.Controls.Add(this.labelLineSize_Suffix);
			this.panel3.Location = new System.Drawing.Point(0, 90);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(281, 32);
			this.panel3.TabIndex = 9;
			// 
			// labelLineSize
			// 
			this.labelLineSize.AutoSize = true;
			this.labelLineSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.labelLineSize.Location = new System.Drawing.Point(15, 9);
			this.labelLineSize.Name = "labelLineSize";
			this.labelLineSize.Size = new System.Drawing.Size(55, 13);
			this.labelLineSize.TabIndex = 44;
			this.labelLineSize.Text = "線の太さ";
			this.labelLineSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelLineSize_Background
			// 
			this.labelLineSize_Background.Image = global::BelneTo.Properties.Resources.property_label_background2;
			this.labelLineSize_Background.Location = new System.Drawing.Point(0, 4);
			this.labelLineSize_Background.Name = "labelLineSize_Background";
			this.labelLineSize_Background.Size = new System.Drawing.Size(80, 24);
			this.labelLineSize_Background.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.labelLineSize_Background.TabIndex = 43;
			this.labelLineSize_Background.TabStop = false;
			// 
			// labelLineSize_Suffix
			// 
			this.labelLineSize_Suffix.Image = global::BelneTo.Properties.Resources.property_label_background3;
			this.labelLineSize_Suffix.Location = new System.Drawing.Point(80, 4);
			this.labelLineSize_Suffix.Name = "labelLineSize_Suffix";
			this.labelLineSize_Suffix.Size = new System.Drawing.Size(5, 24);
			this.labelLineSize_Suffix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.labelLineSize_Suffix.TabIndex = 41;
			this.labelLineSize_Suffix.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.button1);
			this.panel2.Controls.Add(this.labelColor);
			this.panel2.Controls.Add(this.labelColor_Background);
			this.panel2.Controls.Add(this.lbl_color);
			this.panel2.Controls.Add(this.labelColor_Suffix);
			this.panel2.Location = new System.Drawing.Point(0, 47);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(282, 30);
			this.panel2.TabIndex = 7;
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(155, 3);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(81, 24);
			this.button1.TabIndex = 8;
			this.button1.Text = "色の選択";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.lbl_color_Click);
			// 
			// labelColor
			// 
			this.labelColor.AutoSize = true;
			this.labelColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.labelColor.Location = new System.Drawing.Point(30, 8);
			this.labelColor.Name = "labelColor";
			this.labelColor.Size = new System.Drawing.Size(19, 13);
			this.labelColor.TabIndex = 42;
			this.labelColor.Text = "色";
			this.labelColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelColor_Background
			// 
			this.labelColor_Background.Image = global::BelneTo.Properties.Resources.property_label_background2;
			this.labelColor_Background.Location = new System.Drawing.Point(0, 3);
			this.labelColor_Background.Name = "labelColor_Background";
			this.labelColor_Background.Size = new System.Drawing.Size(80, 24);
			this.labelColor_Background.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.labelColor_Background.TabIndex = 41;
			this.labelColor_Background.TabStop = false;
			// 
			// labelColor_Suffix
			// 
			this.labelColor_Suffix.Image = global::BelneTo.Properties.Resources.property_label_background3;
			this.labelColor_Suffix.Location = new System.Drawing.Point(80, 3);
			this.labelColor_Suffix.Name = "labelColor_Suffix";
			this.labelColor_Suffix.Size = new System.Drawing.Size(5, 24);
			this.labelColor_Suffix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.labelColor_Suffix.TabIndex = 41;
			this.labelColor_Suffix.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rd_check);
			this.panel1.Controls.Add(this.rd_cross);
			this.panel1.Controls.Add(this.rd_circle);
			this.panel1.Controls.Add(this.rd_rectangle);
			this.panel1.Controls.Add(this.rd_circle_fill);
			this.panel1.Controls.Add(this.rd_rectangle_fill);
			this.panel1.Location = new System.Drawing.Point(99, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(201, 28);
			this.panel1.TabIndex = 1;
			// 
			// labelType
			// 
			this.labelType.AutoSize = true;
			this.labelType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.labelType.Location = new System.Drawing.Point(30, 12);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(31, 13);
			this.labelType.TabIndex = 40;
			this.labelType.Text = "形状";
			this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelType_Background
			// 
			this.labelType_Background.Image = global::BelneTo.Properties.Resources.property_label_background2;
			this.labelType_Background.Location = new System.Drawing.Point(0, 6);
			this.labelType_Background.Name = "labelType_Background";
			this.labelType_Background.Size = new System.Drawing.Size(80, 24);
			this.labelType_Background.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.labelType_Background.TabIndex = 41;
			this.labelType_Background.TabStop = false;
			// 
			// chk_print
			// 
			this.chk_print.Appearance = System.Windows.Forms.Appearance.Button;
			this.chk_print.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chk_print.BackgroundImage")));
			this.chk_print.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.chk_print.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chk_print.Location = new System.Drawing.Point(17, 581);
			this.chk_print.Margin = new System.Windows.Forms.Padding(1);
			this.chk_print.Name = "chk_print";
			this.chk_print.Size = new System.Drawing.Size(24, 24);
			this.chk_print.TabIndex = 1;
			this.toolTip.SetToolTip(this.chk_print, "オブジェクトを印刷対象にします");
			this.toolTip.SetToolTipWhenDisabled(this.chk_print, "オブジェクトを印刷対象にします");
			this.chk_print.UseVisualStyleBackColor = true;
			this.chk_print.Visible = false;
			this.chk_print.CheckedChanged += new System.EventHandler(this.chk_print_CheckedChanged);
			// 
			// chk_fix
			// 
			this.chk_fix.Appearance = System.Windows.Forms.Appearance.Button;
			this.chk_fix.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chk_fix.BackgroundImage")));
			this.chk_fix.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.chk_fix.Cursor = System.Windows.Forms.Cursors.Hand;
			this.chk_fix.Location = new System.Drawing.Point(42, 581);
			this.chk_fix.Margin = new System.Windows.Forms.Padding(1);
			this.chk_fix.Name = "chk_fix";
			this.chk_fix.Size = new System.Drawing.Size(24, 24);
			this.chk_fix.TabIndex = 2;
			this.toolTip.SetToolTip(this.chk_fix, "オブジェクトを固定します");
			this.toolTip.SetToolTipWhenDisabled(this.chk_fix, "オブジェクトを固定します");
			this.chk_fix.UseVisualStyleBackColor = true;
			this.chk_fix.Visible = false;
			this.chk_fix.CheckedChanged += new System.EventHandler(this.chk_fix_CheckedChanged);
			// 
			// labelType_Suffix
			// 
			this.labelType_Suffix.Image = global::BelneTo.Properties.Resources.property_label_background3;
			this.labelType_Suffix.Location = new System.Drawing.Point(80, 6);
			this.labelType_Suffix.Name = "labelType_Suffix";
			this.labelType_Suffix.Size = new System.Drawing.Size(5, 24);
			this.labelType_Suffix.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.labelType_Suffix.TabIndex = 41;
			this.labelType_Suffix.TabStop = false;
			this.tabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
			this.panel1.BackColor = this.panel2.BackColor = this.panel3.BackColor = this.panel4.BackColor = this.panel6.BackColor = System.Drawing.Color.Transparent;
			// 
			// ItiPrpCheck
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(312, 446);
			this.Controls.Add(this.tabControl);
			this.Name = "ItiPrpCheck";
			this.Text = "ItiPrpCheck";
			((System.ComponentModel.ISupportInitialize)(this.num_weight)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelCheckFunc_Background)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelCheckFunc_Suffix)).EndInit();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelClarity_Background)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackClarity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericClarity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelClarity_Suffix)).EndInit();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelLineSize_Background)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelLineSize_Suffix)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelColor_Background)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelColor_Suffix)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.labelType_Background)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelType_Suffix)).EndInit();
			this.ResumeLayout(false);

		}
        #endregion
        #endregion
        #endregion
    }
}
