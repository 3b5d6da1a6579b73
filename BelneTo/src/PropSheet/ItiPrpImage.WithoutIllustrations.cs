/*
 * Provides the property panel for image objects selected in the workspace, holding one list of
 * every selected ItiImage. RestoreProperties rebuilds that list from the selection and loads each
 * property into the controls: a shared value is shown as is, and a mixed value is shown as an
 * indeterminate checkbox, a blank text or no combo selection. It then calls UpdateControls, which
 * sets which controls are enabled. Each change handler writes the control's value to every image
 * in the list, repaints the workspace, marks the document modified and refreshes the toolbar. The
 * IsLoading flag makes these handlers return early while code sets controls. The table-link tab
 * works only when the spread has exactly one sheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using BelneTo.Objects;
using static BelneTo.ItiApp;
using BelneTo.MainClasses;
using BelneTo.Properties;
using BelneTo.PropSheet.Background;

namespace BelneTo.PropSheet
{
    class ItiPrpImage : System.Windows.Forms.Form, InterfaceObjectProperty
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabShape;
        private BelneTo.Extension.TabPageEx tabPage1;
        private System.Windows.Forms.CheckBox chkFixRate;
        private System.Windows.Forms.Button btnChangeImage;
        private System.Windows.Forms.Label labelTransColor;
        private System.Windows.Forms.CheckBox chkTransparent;
        private BelneTo.Extension.NumericUpDownEx numStar;
        private System.Windows.Forms.ComboBox cmbClipStyle;
        private System.Windows.Forms.Button btnSelectTransColor;
        private System.Windows.Forms.CheckBox chk_fix;
        private System.Windows.Forms.CheckBox chk_print;
        private BelneTo.Extension.ToolTipEx toolTip;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox picImageprp;
        private BelneTo.Extension.TabPageEx tabPage2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox com_link_table;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkLinkTable;
        private System.Windows.Forms.Button btnFolderPath;

        /// <summary>
        /// フォルダ入力用テキスト
        /// </summary>
        public System.Windows.Forms.TextBox FolderPath;

        /// <summary>
        /// ファイルオープンの外部設定
        /// </summary>
        [DllImport("FileOpenWithPreview.dll")]
        static extern int GetFileOpenNameWithPreview(
                    [MarshalAs(UnmanagedType.LPStr)] string strOutXML, 
                    [MarshalAs(UnmanagedType.LPStr)] string strInputXML);

        #region Attribute

        /// <summary>
        /// Declared outside the designer field list. InitializeComponent still creates it, hides it
        /// and wires its click to an empty handler.
        /// </summary>
        System.Windows.Forms.Button btnHankoMake;

        /// <summary>
        /// Proxy to the rotation spinner hosted on MainFrame.form_view_fixsub. It is null whenever
        /// that form does not exist, so callers depend on the fix-sub view being open.
        /// </summary>
        BelneTo.Extension.NumericUpDownEx num_curl
        {
            get
            {
                if (MainFrame.form_view_fixsub != null)
                {
                    return MainFrame.form_view_fixsub.num_curl;
                }
                return null;
            }
        }

        /// <summary>
        /// Proxy to a rotate button on form_view_fixsub. Like num_curl, it returns null when that
        /// form is absent.
        /// </summary>
        Button btn_rotate_CW
        {
            get
            {
                if (MainFrame.form_view_fixsub != null)
                {
                    return MainFrame.form_view_fixsub.btn_rotate_CW;
                }
                return null;
            }
        }

        Button btn_rotate_W
        {
            get
            {
                if (MainFrame.form_view_fixsub != null)
                {
                    return MainFrame.form_view_fixsub.btn_rotate_W;
                }
                return null;
            }
        }
        /// <summary>
        /// Name text captured when the shared name box gains focus, so txt_name_LostFocus can put
        /// it back if the document rejects the new name.
        /// </summary>
        private string strTxtName;
        #endregion

        /// <summary>
        /// The images this panel edits, rebuilt by RestoreProperties. Most handlers read element
        /// [0] as the representative value, so they expect the list to hold at least one image.
        /// </summary>
        List<ItiImage> m_list_selected_itiImage = new List<ItiImage>();

        /// <summary>
        /// 画像設定プロパティ
        /// </summary>
        public ItiPrpImage()
        {
            // The designer builds the controls first; the two library calls then adjust the fonts
            // and positions of the controls that now exist.
            InitializeComponent();
            BelneToLib.ResetControlFont(this);

            BelneToLib.ResetControlPosition(this);
        }

        /// <summary>
        /// Derives which controls are enabled from the first selected image and from the spread,
        /// without writing to any image. It returns at once when nothing is selected, because every
        /// later step reads element [0].
        /// </summary>
        public void UpdateControls()
        {
            if (m_list_selected_itiImage.Count == 0)
            {
                return;
            }
            // Transparency needs a bitmap to work on, so an image with no picture also has its
            // checkbox cleared.
            if (m_list_selected_itiImage[0].NoImage || m_list_selected_itiImage[0].Image == null)
            {
                chkTransparent.Checked = false;
                chkTransparent.Enabled = false;
            }
            else
            {
                chkTransparent.Enabled = true;
            }

            // The colour swatch and the pick button follow the checkbox. When disabled, the swatch
            // shows the neutral control colour rather than a stale transparent colour.
            labelTransColor.Enabled = chkTransparent.Checked;
            btnSelectTransColor.Enabled = chkTransparent.Checked;

            if (!labelTransColor.Enabled)
            {
                labelTransColor.BackColor = Color.FromKnownColor(KnownColor.Control);
            }
            else
            {
                labelTransColor.BackColor = m_list_selected_itiImage[0].m_colorTrans;
            }

            // The point-count spinner is enabled only when the first image's clip shape is a star.
            numStar.Enabled = (m_list_selected_itiImage[0].m_shapClip == ItiKindShape.star);
            //中央パネルで表テーブルの列項目ラベルを編集中の場合は
            //画像オブジェクトのリンク项目が編集できないようにする
            //ここからここから会面ロード時にtxt_nameが初期化されない件処理
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
            {
                MainFrame.form_property.txt_name.Enabled = false;
            }
            else
            {
                MainFrame.form_property.txt_name.Enabled = m_list_selected_itiImage.Count == 1;
            }
            //ここまでここまで会面ロード時にtxt_nameが初期化されない件処理

            bool linkState = false;

            foreach (ItiImage image in m_list_selected_itiImage)
            {
                if (image.IsLink)
                {
                    linkState = false;

                    break;
                }
            }

            //リンクボタン設定
            FarPoint.Win.Spread.FpSpread spread = MainFrame.GetSpread();

            bool linkValue = true;
            bool fieldValue = true;

            // Comparing each image with the one before it gives "all equal" in one pass. For
            // example, IsLink values true, true, false make linkValue false at i = 2.
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                linkValue = linkValue && (m_list_selected_itiImage[i].IsLink == m_list_selected_itiImage[i - 1].IsLink);
                fieldValue = fieldValue && (m_list_selected_itiImage[i].TableFieldIndex == m_list_selected_itiImage[i - 1].TableFieldIndex);
            }

            // Linking needs a spread with exactly one sheet. With no spread, or with two or more
            // sheets, all four link controls are disabled.
            if ((spread == null) || (spread.Sheets.Count != 1))
            {
                chkLinkTable.Enabled = false;
                com_link_table.Enabled = false;
                FolderPath.Enabled = false;
                btnFolderPath.Enabled = false;
            }
            else
            {
                // IsLoading is set here so that setting CheckState and SelectedIndex does not fire
                // the handlers that would write back to the images.
                IsLoading = true;
                if (linkValue)
                {
                    chkLinkTable.Enabled = !linkState;
                    chkLinkTable.CheckState = m_list_selected_itiImage[0].IsLink ? CheckState.Checked : CheckState.Unchecked;

                    com_link_table.Enabled = m_list_selected_itiImage[0].IsLink;
                    if (fieldValue)
                    {
                        // TableFieldIndex counts spread columns, and the combo's first item is
                        // column 1, so the index is shifted down by one. For example,
                        // TableFieldIndex 3 selects item 2, and 0 (no field) falls back to item 0.
                        com_link_table.SelectedIndex = (m_list_selected_itiImage[0].TableFieldIndex > 0) ?
                            m_list_selected_itiImage[0].TableFieldIndex - 1 : 0;
                    }
                    else
                    {
                        com_link_table.SelectedIndex = -1;
                    }

                    FolderPath.Enabled = m_list_selected_itiImage[0].IsLink;
                    btnFolderPath.Enabled = m_list_selected_itiImage[0].IsLink;
                }
                else
                {
                    // When images disagree on linking, the checkbox shows Indeterminate and the
                    // other link controls stay enabled so a single choice can be applied to all of
                    // them.
                    chkLinkTable.Enabled = !linkState;
                    com_link_table.Enabled = true;
                    FolderPath.Enabled = true;
                    btnFolderPath.Enabled = true;
                    chkLinkTable.CheckState = CheckState.Indeterminate;

                    com_link_table.SelectedIndex = -1;
                }
                IsLoading = false;

                //リンク設定ボタンここまで
            }

            IsLoading = true;
            // Rotation controls on the fix-sub form are disabled when the object is fixed or when
            // the first image belongs to a group.
            MainFrame.form_view_fixsub.btn_rotate_W.Enabled = !chk_fix.Checked && !m_list_selected_itiImage[0].m_bIsGroupMember;

            MainFrame.form_view_fixsub.btn_rotate_CW.Enabled = !chk_fix.Checked && !m_list_selected_itiImage[0].m_bIsGroupMember;

            MainFrame.form_view_fixsub.num_curl.Enabled = !chk_fix.Checked && !m_list_selected_itiImage[0].m_bIsGroupMember;
            IsLoading = false;
        }

        /// <summary>
        /// Writes the transparency flag to every selected image. It invalidates only the union of
        /// their clip regions, then calls UpdateControls so the colour controls follow the new
        /// state.
        /// </summary>
        private void chkTransparent_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }

            Region region = new Region();

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                itiImage.IsNoBackColor = chkTransparent.Checked;
                region.Union(itiImage.ClipRegion());
            }

            MainFrame.Workspace.Invalidate(region);

            UpdateControls();

            MainFrame._iti6document.IsModified = true;
            MainFrame.UpdateToolStrip();

            if (MainFrame.form_view_objects != null)
            {
                MainFrame.form_view_objects.Restore();
            }
        }

        /// <summary>
        /// 画像の縦横比を固定する
        /// </summary>
        private void chkFixRate_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped during programmatic loads, so filling the checkbox in RestoreProperties does
            // not change any image.
            if (IsLoading)
            {
                return;
            }

            Region region = new Region();

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                itiImage.m_bFixRate = chkFixRate.Checked;
                region.Union(itiImage.ClipRegion());
            }

            MainFrame.Workspace.Invalidate(region);

            MainFrame._iti6document.IsModified = true;
            MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Locking changes how objects are listed and handled, so the object list and the fix-sub
        /// view are restored, the whole workspace is repainted, and the property panel is shown
        /// again.
        /// </summary>
        private void chk_fix_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                itiImage.SetLockRegion = chk_fix.Checked;
            }

            if (MainFrame.form_view_objects != null)
            {
                MainFrame.form_view_objects.Restore();
            }

            if (MainFrame.form_view_fixsub != null)
            {
                MainFrame.form_view_fixsub.Restore();
            }

            MainFrame.Workspace.Invalidate();

            MainFrame._iti6document.IsModified = true;
            MainFrame.UpdateToolStrip();

            MainFrame.ShowProperty();
        }

        /// <summary>
        /// Writes the print flag to all selected images and refreshes the same views as the lock
        /// handler, without reshowing the property panel.
        /// </summary>
        private void chk_print_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                itiImage.IsPrinted = chk_print.Checked;
            }

            if (MainFrame.form_view_objects != null)
            {
                MainFrame.form_view_objects.Restore();
            }

            if (MainFrame.form_view_fixsub != null)
            {
                MainFrame.form_view_fixsub.Restore();
            }

            MainFrame.Workspace.Invalidate();

            MainFrame._iti6document.IsModified = true;
            MainFrame.UpdateToolStrip();
        }

        private void cmbClipStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }

            Region region = new Region();

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                // Combo position and ItiKindShape value differ by a fixed offset of 2: item 0
                // stores enum value 2. RestoreProperties subtracts the same 2, so the two places
                // must change together.
                itiImage.m_shapClip = (ItiKindShape)(cmbClipStyle.SelectedIndex + 2);
                region.Union(itiImage.ClipRegion());
            }

            MainFrame.Workspace.Invalidate(region);

            // Called after the shape change so the point-count spinner is enabled only for the
            // star shape.
            UpdateControls();
            MainFrame._iti6document.IsModified = true;
            MainFrame.UpdateToolStrip();
        }

        private void labelTransColor_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current swatch colour and from the application-wide
            // custom colours.
            ColorDialog colorDialog = new ColorDialog();

            colorDialog.Color = labelTransColor.BackColor;
            colorDialog.CustomColors = MainFrame.userCustomColors;

            if (colorDialog.ShowDialog(MainFrame) == DialogResult.OK)
            {
                labelTransColor.BackColor = colorDialog.Color;

                Region region = new Region();

                foreach (ItiImage itiImage in m_list_selected_itiImage)
                {
                    itiImage.m_colorTrans = labelTransColor.BackColor;
                    region.Union(itiImage.ClipRegion());
                }

                MainFrame.Workspace.Invalidate(region);

                MainFrame._iti6document.IsModified = true;
                MainFrame.UpdateToolStrip();
            }

            // Custom colours are saved back even when the dialog is cancelled, so palette edits
            // persist either way.
            MainFrame.userCustomColors = colorDialog.CustomColors;
        }

        /// <summary>
        /// Opens ReviseBackImage in pick-only mode on the first image's bitmap. A confirmed pick
        /// becomes the transparent colour of every selected image.
        /// </summary>
        private void btnSelectTransColor_Click(object sender, EventArgs e)
        {
            ReviseBackImage formReviseImage = new ReviseBackImage();
            formReviseImage.pictureBox.Image = m_list_selected_itiImage[0].Image;
            formReviseImage.bIsOnlyPickColor = true;

            formReviseImage.labelColor.BackColor = labelTransColor.BackColor;
            formReviseImage.Text = "透過色の選択";

            if (formReviseImage.ShowDialog(MainFrame) == DialogResult.OK)
            {
                labelTransColor.BackColor = formReviseImage.labelColor.BackColor;

                Region region = new Region();

                foreach (ItiImage itiImage in m_list_selected_itiImage)
                {
                    itiImage.m_colorTrans = labelTransColor.BackColor;
                    region.Union(itiImage.ClipRegion());
                }

                MainFrame.Workspace.Invalidate(region);

                MainFrame._iti6document.IsModified = true;
                MainFrame.UpdateToolStrip();
            }
        }

        private void btnChangeImage_Click(object sender, EventArgs e)
        {
            // Opens the image input dialog in change mode; the replacement itself happens inside
            // that dialog.
            ItiInputImage formInputImage = new ItiInputImage(ItiInputImageType.CHANGE_IMAGE);
            formInputImage.StartPosition = FormStartPosition.CenterScreen;
            formInputImage.ShowDialog(MainFrame);
        }

        /// <summary>
        /// RestoreProperties blanks this spinner when the selection has mixed point counts.
        /// Pressing Enter on a blank box fills it back in with the current Value.
        /// </summary>
        private void numStar_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (numStar.Text == ""))
            {
                numStar.Text = Convert.ToString(numStar.Value);
            }
        }

        /// <summary>
        /// Same refill when focus leaves, so the spinner never stays blank after the user has been
        /// in it.
        /// </summary>
        private void numStar_LostFocus(object sender, EventArgs e)
        {
            if (((Control)sender).Text == "")
            {
                ((Control)sender).Text = Convert.ToString(((Extension.NumericUpDownEx)sender).Value);
            }
        }

        private void numStar_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }

            // A point count only has an effect on a star clip, so the handler does nothing unless
            // the first image is a star. It then applies the value to all selected images, stars
            // or not.
            if (m_list_selected_itiImage[0].m_shapClip != ItiKindShape.star)
            {
                return;
            }

            Region region = new Region();

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                itiImage.m_nNumStar = Convert.ToInt32(numStar.Value);
                region.Union(itiImage.ClipRegion());
            }

            MainFrame.Workspace.Invalidate(region);

            MainFrame._iti6document.IsModified = true;
            MainFrame.UpdateToolStrip();
        }

        public bool IsLoading { get; set; }

        /// <summary>
        /// Switches the four link controls together. IsLoading stays set meanwhile so no handler
        /// fires.
        /// </summary>
        private void EnableControl(bool bState)
        {
            IsLoading = true;
            chkLinkTable.Enabled = bState;
            FolderPath.Enabled = bState;
            btnFolderPath.Enabled = bState;
            com_link_table.Enabled = bState;
            IsLoading = false;
        }

        /// <summary>
        /// Loads the current selection into the panel. IsLoading stays true throughout, so the
        /// control assignments below do not write back to the images. UpdateControls runs at the
        /// end to set enabled states.
        /// </summary>
        public void RestoreProperties()
        {
            IsLoading = true;

            m_list_selected_itiImage.Clear();

            // Only ItiImage objects are kept; other selected kinds are ignored by this panel.
            foreach (ItiDrawObject itiObject in MainFrame.View.SelctedObjectAll)
            {
                if (itiObject is ItiImage)
                {
                    m_list_selected_itiImage.Add((ItiImage)itiObject);
                }
            }

            // With several images the name box is blanked, because a single name cannot stand for
            // all of them.
            if (m_list_selected_itiImage.Count > 1)
            {
                MainFrame.form_property.txt_name.Text = "";
            }
            else if (m_list_selected_itiImage.Count == 1)
            {
                MainFrame.form_property.txt_name.Text = m_list_selected_itiImage[0].Name;
            }

            if (m_list_selected_itiImage.Count < 1)
            {
                return;
            }

            bool bIsEqual = true;

            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i].IsPrinted != m_list_selected_itiImage[i - 1].IsPrinted)
                {
                    bIsEqual = false;

                    break;
                }
            }

            if (bIsEqual)
            {
                chk_print.Checked = m_list_selected_itiImage[0].IsPrinted;
            }
            else
            {
                chk_print.CheckState = CheckState.Indeterminate;
            }

            bIsEqual = true;

            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i].IsLink != m_list_selected_itiImage[i - 1].IsLink)
                {
                    bIsEqual = false;

                    break;
                }
            }

            // Replacing the image is allowed only when every image agrees on linking, none is
            // linked, and the object preview panel is not active.
            if (bIsEqual && !IsPreviewObjectPanel)
            {
                btnChangeImage.Enabled = !m_list_selected_itiImage[0].IsLink;
            }
            else
            {
                btnChangeImage.Enabled = false;
            }

            bIsEqual = true;

            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].IsNoBackColor != m_list_selected_itiImage[i].IsNoBackColor)
                {
                    bIsEqual = false;

                    break;
                }
            }

            if (bIsEqual)
            {
                chkTransparent.CheckState = m_list_selected_itiImage[0].IsNoBackColor ? CheckState.Checked : CheckState.Unchecked;
            }
            else
            {
                chkTransparent.CheckState = CheckState.Indeterminate;
            }

            bIsEqual = true;

            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].m_colorTrans != m_list_selected_itiImage[i].m_colorTrans)
                {
                    bIsEqual = false;

                    break;
                }
            }

            if (bIsEqual)
            {
                labelTransColor.BackColor = m_list_selected_itiImage[0].m_colorTrans;
            }
            else
            {
                labelTransColor.BackColor = Color.FromKnownColor(KnownColor.Control);
            }

            bIsEqual = true;

            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].m_shapClip != m_list_selected_itiImage[i].m_shapClip)
                {
                    bIsEqual = false;

                    break;
                }
            }

            if (bIsEqual)
            {
                // Inverse of the +2 offset in cmbClipStyle_SelectedIndexChanged; mixed shapes show
                // no selection (-1).
                cmbClipStyle.SelectedIndex = (int)m_list_selected_itiImage[0].m_shapClip - 2;
            }
            else
            {
                cmbClipStyle.SelectedIndex = -1;
            }

            bIsEqual = true;

            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].m_nNumStar != m_list_selected_itiImage[i].m_nNumStar)
                {
                    bIsEqual = false;

                    break;
                }
            }

            if (bIsEqual)
            {
                // The stored count is clamped into the spinner's range before display. With the
                // designer limits of 5 and 100, a stored 3 shows as 5 and a stored 120 shows as
                // 100.
                numStar.Text = Convert.ToString(Math.Max(numStar.Minimum, Math.Min(m_list_selected_itiImage[0].m_nNumStar, numStar.Maximum)));
            }
            else
            {
                numStar.Text = "";
            }

            bIsEqual = true;

            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].m_bFixRate != m_list_selected_itiImage[i].m_bFixRate)
                {
                    bIsEqual = false;

                    break;
                }
            }

            if (bIsEqual)
            {
                chkFixRate.CheckState = m_list_selected_itiImage[0].m_bFixRate ? CheckState.Checked : CheckState.Unchecked;
            }
            else
            {
                chkFixRate.CheckState = CheckState.Indeterminate;
            }

            bIsEqual = true;

            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].SetLockRegion != m_list_selected_itiImage[i].SetLockRegion)
                {
                    bIsEqual = false;

                    break;
                }
            }

            if (bIsEqual)
            {
                chk_fix.CheckState = m_list_selected_itiImage[0].SetLockRegion ? CheckState.Checked : CheckState.Unchecked;
            }
            else
            {
                chk_fix.CheckState = CheckState.Indeterminate;
            }

            bIsEqual = true;

            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i].Curl != m_list_selected_itiImage[i - 1].Curl)
                {
                    bIsEqual = false;

                    break;
                }
            }
            // When all curls match, the spinner gets the shared value and its text is rewritten
            // from it.
            if (bIsEqual)
            {
                num_curl.Value = Convert.ToDecimal(m_list_selected_itiImage[0].Curl);
                IsLoading = true;
                num_curl.Text = num_curl.Value.ToString();
            }
            else if (m_list_selected_itiImage.Count > 1)
            {
                IsLoading = true;
                num_curl.Value = Convert.ToDecimal(m_list_selected_itiImage[0].Curl);
                IsLoading = true;
                num_curl.Text = "";
            }

            // The column list is filled here, before UpdateControls sets
            // com_link_table.SelectedIndex, so the items exist when an index is chosen.
            LoadTableColumnLabel();

            bIsEqual = true;
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i].FolderPath != m_list_selected_itiImage[i - 1].FolderPath)
                {
                    bIsEqual = false;
                    break;
                }
            }
            if (bIsEqual)
            {
                FolderPath.Text = m_list_selected_itiImage[0].FolderPath;
            }
            else
            {
                FolderPath.Text = "";
            }

            bool LinkState = false;
            if (chkLinkTable.Enabled)
            {
                foreach (ItiImage itiImage in m_list_selected_itiImage)
                {
                    if (itiImage.IsLink)
                    {
                        LinkState = false;

                        break;
                    }
                }
            }

            // lastNoLink keeps the last link state applied through EnableControl. The link
            // controls are switched only when that state changes, not on every reload.
            if (lastNoLink != LinkState)
            {
                if (LinkState)
                { //直近がlinkState=trueの場合はEnableControlを実行
                    lastNoLink = LinkState;
                    EnableControl(false);
                }
            }

            if (lastNoLink != LinkState)
            { //直近がlinkState= falseの場合はEnableControlを実行
                lastNoLink = LinkState;
                EnableControl(true);
            }

            IsLoading = false;
            // Runs after IsLoading is cleared; UpdateControls sets the flag again itself around
            // the assignments that could fire handlers.
            UpdateControls();
        }

        [NonSerialized]
        bool lastNoLink;

        /// <summary>
        /// Fills the link combo with one entry per spread column, starting at column 1. Item k
        /// therefore stands for column k + 1, which is why handlers store SelectedIndex + 1.
        /// Without a single-sheet spread it disables the link controls and returns with an empty
        /// list.
        /// </summary>
        private void LoadTableColumnLabel()
        {
            com_link_table.Items.Clear();

            FarPoint.Win.Spread.FpSpread spread = MainFrame.GetSpread();

            if ((spread == null) || (spread.Sheets.Count != 1))
            {
                chkLinkTable.Enabled = false;
                com_link_table.Enabled = false;
                FolderPath.Enabled = false;
                btnFolderPath.Enabled = false;
                return;
            }

            chkLinkTable.Enabled = true;
            com_link_table.Enabled = true;

            FolderPath.Enabled = true;
            btnFolderPath.Enabled = true;

            string name = string.Empty;

            for (int i = 1; i < spread.Sheets[0].ColumnCount; i++)
            {
                name = spread.Sheets[0].Columns.Get(i).Label;

                // A column with no label of its own falls back to the text in the first row of the
                // column header.
                if (name.Length < 1)
                {
                    name = (string)spread.Sheets[0].ColumnHeader.Cells.Get(0, i).Value;
                }

                int nToolTipCnt = 0;

                // Counts items already in the list with exactly this name and adds that count as a
                // suffix. For example, a second column called "A" appears as "A(1)", so duplicate
                // names stay distinguishable.
                for (int t = 0; t < com_link_table.Items.Count; t++)
                {
                    if (com_link_table.Items[t].ToString() == name)
                    {
                        nToolTipCnt++;
                    }
                }

                if (nToolTipCnt > 0)
                {
                    name = name + "(" + nToolTipCnt + ")";
                }

                com_link_table.Items.Add(name);
            }
        }

        #region InterfaceObjectProperty メンバ

        /// <summary>
        /// Tells the host which draw-object type this panel edits.
        /// </summary>
        public Type GetOwnerItiDrawObjectType()
        {
            return typeof(ItiImage);
        }

        /// <summary>
        /// The tab control is what the host embeds, not the form itself.
        /// </summary>
        public Control PropertyContainer
        {
            get { return tabShape; }
        }

        public void txt_name_TextChanged(object sender, EventArgs e)
        {

        }
        public void txt_name_GotFocus(object sender, EventArgs e)
        {
            strTxtName = MainFrame.form_property.txt_name.Text;
        }
        /// <summary>
        /// Asks the document whether the first selected image may take the typed name. A refused
        /// name is replaced by the text saved in txt_name_GotFocus.
        /// </summary>
        public void txt_name_LostFocus(object sender, EventArgs e)
        {
            if (MainFrame == null)
            {
                return;
            }

            bool bResult = MainFrame.Document.IsNameChangable(m_list_selected_itiImage[0], MainFrame.form_property.txt_name.Text);

            if (bResult == false)
            {
                MainFrame.form_property.txt_name.Text = strTxtName;
            }
        }
        /// <summary>
        /// Enter moves focus to the tab control, which takes focus from the name box and triggers
        /// the name check in txt_name_LostFocus.
        /// </summary>
        public void txt_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.tabShape.Focus();
                e.Handled = false;
            }
        }

        /// <summary>
        /// Clearing both focus flags lets the main frame know the panel no longer has the keyboard.
        /// </summary>
        private void tabPage1_Leave(object sender, EventArgs e)
        {
            MainFrame.bIsPropertyPanelFocused = false;

            MainFrame.bIsTablePanelFocused = false;
        }

        private void tabPage1_Enter(object sender, EventArgs e)
        {
            MainFrame.bIsPropertyPanelFocused = true;

            MainFrame.bIsTablePanelFocused = true;
        }

        /// <summary>
        /// Wraps the angle into 0 to 359 before storing it. For example, 360 becomes 0, -10 becomes
        /// 350 and 370 becomes 10; a single subtraction handles values only up to 719. The value is
        /// converted to float for each image's Curl.
        /// </summary>
        public void num_curl_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }

            if (num_curl.Value >= 360)
            {
                num_curl.Value -= 360;
            }
            if (num_curl.Value < 0)
            {
                num_curl.Value = 360 + num_curl.Value;
            }

            ItiImage itiImage = null;

            foreach (ItiImage itiImage1 in m_list_selected_itiImage)
            {
                itiImage = (ItiImage)itiImage1;
                itiImage.Curl = Convert.ToSingle(num_curl.Value);
            }

            MainFrame.Workspace.Invalidate();

            // Rotation can change other shown properties, so the whole panel is refreshed and the
            // save button is enabled.
            MainFrame.RefreshProperty();
            MainFrame.UpdateSaveBtn(true);

            num_curl.Focus();
        }

        public void VisibleChanged(bool bShow)
        {
        }

        #endregion

        private void ItiPrpImage_Load(object sender, EventArgs e)
        {

        }

        private void tabPage2_Enter(object sender, EventArgs e)
        {
            MainFrame.bIsPropertyPanelFocused = true;
            MainFrame.bIsTablePanelFocused = true;
        }

        private void tabPage2_Leave(object sender, EventArgs e)
        {
            MainFrame.bIsPropertyPanelFocused = false;
            MainFrame.bIsTablePanelFocused = false;
        }

        /// <summary>
        /// Turning the link on or off binds every image to the active table row, with a negative
        /// row clamped to 0. The field index is set only when linking is turned on.
        /// RestoreProperties then reloads the panel from the images.
        /// </summary>
        private void chkTableLink_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                itiImage.IsLink = chkLinkTable.Checked;

                itiImage.TableRowIndex = MainFrame.nActiveRowIdx;
                if (itiImage.TableRowIndex < 0) itiImage.TableRowIndex = 0;

                if (chkLinkTable.Checked)
                {
                    itiImage.TableFieldIndex = com_link_table.SelectedIndex + 1;
                }
            }

            RestoreProperties();

            MainFrame.Workspace.Invalidate();

            MainFrame._iti6document.IsModified = true;
            MainFrame.UpdateToolStrip();
            MainFrame.RefreshObjectRectList();
        }

        /// <summary>
        /// The chosen folder is stored on every image together with the currently selected column.
        /// The repaint and modified flag below run even when the dialog is cancelled.
        /// </summary>
        private void ImageFolderPath_Click(object sender, EventArgs e)
        {
            //フォルダ入力用テキストにフォルダのパスを表示する
            FolderBrowserDialog FDalog = new FolderBrowserDialog();
            if (FDalog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                FolderPath.Text = FDalog.SelectedPath;
                foreach (ItiImage itiImage in m_list_selected_itiImage)
                {
                    itiImage.FolderPath = FDalog.SelectedPath;
                    itiImage.TableFieldIndex = com_link_table.SelectedIndex + 1;
                }
            }

            MainFrame.Workspace.Invalidate();

            MainFrame._iti6document.IsModified = true;
            MainFrame.UpdateToolStrip();
            MainFrame.RefreshObjectRectList();
        }

        /// <summary>
        /// A selection of -1 stores TableFieldIndex 0. The following RestoreProperties clears and
        /// refills this combo; its IsLoading guard keeps that refill from re-entering this handler.
        /// </summary>
        private void com_link_table_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading)
            {
                return;
            }

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                itiImage.TableFieldIndex = com_link_table.SelectedIndex + 1;
            }

            RestoreProperties();

            MainFrame.Workspace.Invalidate();

            MainFrame._iti6document.IsModified = true;
            MainFrame.UpdateToolStrip();
            MainFrame.RefreshObjectRectList();
        }

        private void btnHankoMake_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Paints a vertical white-to-light-grey gradient behind each tab page. The rectangle is
        /// sized from the form's own Width plus 15, not from the page.
        /// </summary>
        private void tabPage_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Drawing2D.GraphicsPath path1 = new System.Drawing.Drawing2D.GraphicsPath();
            path1.AddRectangle(new Rectangle(0, 0, Width + 15, Height));
            System.Drawing.Drawing2D.LinearGradientBrush brush2 = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, Width + 15, Height), Color.FromArgb(255, 255, 255), Color.FromArgb(230, 230, 230), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            e.Graphics.FillPath(brush2, path1);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip. The child controls are released by the base form's
            // Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Designer setup of the two tabs. The first tab holds the transparency, clip shape, point
        /// count, aspect ratio and change-image controls; the second holds the table link checkbox,
        /// the column combo and the folder controls. numStar is limited to 5 through 100, which
        /// sets the clamp range used in RestoreProperties. chk_fix, chk_print and btnHankoMake are
        /// created hidden, and com_link_table starts disabled until the link state enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label2;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiPrpImage));
            this.btnSelectTransColor = new System.Windows.Forms.Button();
            this.labelTransColor = new System.Windows.Forms.Label();
            this.chkTransparent = new System.Windows.Forms.CheckBox();
            this.numStar = new BelneTo.Extension.NumericUpDownEx();
            this.cmbClipStyle = new System.Windows.Forms.ComboBox();
            this.tabShape = new System.Windows.Forms.TabControl();
            this.tabPage1 = new BelneTo.Extension.TabPageEx();
            this.btnHankoMake = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.chk_fix = new System.Windows.Forms.CheckBox();
            this.chk_print = new System.Windows.Forms.CheckBox();
            this.chkFixRate = new System.Windows.Forms.CheckBox();
            this.btnChangeImage = new System.Windows.Forms.Button();
            this.tabPage2 = new BelneTo.Extension.TabPageEx();
            this.FolderPath = new System.Windows.Forms.TextBox();
            this.btnFolderPath = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.com_link_table = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkLinkTable = new System.Windows.Forms.CheckBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.toolTip = new BelneTo.Extension.ToolTipEx(this.components);
            this.picImageprp = new System.Windows.Forms.PictureBox();
            label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numStar)).BeginInit();
            this.tabShape.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImageprp)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Location = new System.Drawing.Point(85, 136);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(31, 13);
            label2.TabIndex = 1;
            label2.Text = "角数";
            // 
            // btnSelectTransColor
            // 
            this.btnSelectTransColor.AutoSize = true;
            this.btnSelectTransColor.Location = new System.Drawing.Point(112, 43);
            this.btnSelectTransColor.Name = "btnSelectTransColor";
            this.btnSelectTransColor.Size = new System.Drawing.Size(113, 24);
            this.btnSelectTransColor.TabIndex = 2;
            this.btnSelectTransColor.Text = "画像から選択する";
            this.toolTip.SetToolTip(this.btnSelectTransColor, "画像から透過色を抽出します");
            this.toolTip.SetToolTipWhenDisabled(this.btnSelectTransColor, "画像から透過色を抽出します");
            this.btnSelectTransColor.UseVisualStyleBackColor = true;
            this.btnSelectTransColor.Click += new System.EventHandler(this.btnSelectTransColor_Click);
            // 
            // labelTransColor
            // 
            this.labelTransColor.BackColor = System.Drawing.SystemColors.Window;
            this.labelTransColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTransColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelTransColor.Location = new System.Drawing.Point(31, 43);
            this.labelTransColor.Name = "labelTransColor";
            this.labelTransColor.Size = new System.Drawing.Size(69, 23);
            this.labelTransColor.TabIndex = 1;
            this.toolTip.SetToolTip(this.labelTransColor, "透過色");
            this.toolTip.SetToolTipWhenDisabled(this.labelTransColor, "透過色");
            this.labelTransColor.Click += new System.EventHandler(this.labelTransColor_Click);
            // 
            // chkTransparent
            // 
            this.chkTransparent.AutoSize = true;
            this.chkTransparent.BackColor = System.Drawing.Color.Transparent;
            this.chkTransparent.Location = new System.Drawing.Point(8, 14);
            this.chkTransparent.Name = "chkTransparent";
            this.chkTransparent.Size = new System.Drawing.Size(122, 17);
            this.chkTransparent.TabIndex = 0;
            this.chkTransparent.Text = "透過色を設定する";
            this.toolTip.SetToolTip(this.chkTransparent, "画像の特定の色を透過色として設定します");
            this.toolTip.SetToolTipWhenDisabled(this.chkTransparent, "画像の特定の色を透過色として設定します");
            this.chkTransparent.UseVisualStyleBackColor = true;
            this.chkTransparent.CheckedChanged += new System.EventHandler(this.chkTransparent_CheckedChanged);
            // 
            // numStar
            // 
            this.numStar.DecimalPlaces = 0;
            this.numStar.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numStar.Location = new System.Drawing.Point(125, 132);
            this.numStar.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numStar.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numStar.Name = "numStar";
            this.numStar.Size = new System.Drawing.Size(46, 20);
            this.numStar.TabIndex = 4;
            this.numStar.Text = "5";
            this.toolTip.SetToolTip(this.numStar, "星形の角数を設定します");
            this.toolTip.SetToolTipWhenDisabled(this.numStar, "星形の角数を設定します");
            this.numStar.UnitString = "px";
            this.numStar.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numStar.ValueChanged += new System.EventHandler(this.numStar_ValueChanged);
            this.numStar.KeyUp += new System.Windows.Forms.KeyEventHandler(this.numStar_KeyUp);
            this.numStar.LostFocus += new System.EventHandler(this.numStar_LostFocus);
            // 
            // cmbClipStyle
            // 
            this.cmbClipStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClipStyle.FormattingEnabled = true;
            this.cmbClipStyle.Items.AddRange(new object[] {
            "なし",
            "楕円",
            "丸い四角形",
            "星形",
            "ひし形",
            "ﾊｰﾄ形"});
            this.cmbClipStyle.Location = new System.Drawing.Point(125, 97);
            this.cmbClipStyle.Name = "cmbClipStyle";
            this.cmbClipStyle.Size = new System.Drawing.Size(86, 21);
            this.cmbClipStyle.TabIndex = 3;
            this.toolTip.SetToolTip(this.cmbClipStyle, "画像の切り抜き形状を設定します");
            this.toolTip.SetToolTipWhenDisabled(this.cmbClipStyle, "画像の切り抜き形状を設定します");
            this.cmbClipStyle.SelectedIndexChanged += new System.EventHandler(this.cmbClipStyle_SelectedIndexChanged);
            // 
            // tabShape
            // 
            this.tabShape.Controls.Add(this.tabPage1);
            this.tabShape.Controls.Add(this.tabPage2);
            this.tabShape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabShape.Location = new System.Drawing.Point(0, 0);
            this.tabShape.Name = "tabShape";
            this.tabShape.SelectedIndex = 0;
            this.tabShape.Size = new System.Drawing.Size(312, 446);
            this.tabShape.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btnHankoMake);
            this.tabPage1.Controls.Add(this.numStar);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(label2);
            this.tabPage1.Controls.Add(this.cmbClipStyle);
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.pictureBox2);
            this.tabPage1.Controls.Add(this.pictureBox9);
            this.tabPage1.Controls.Add(this.btnSelectTransColor);
            this.tabPage1.Controls.Add(this.labelTransColor);
            this.tabPage1.Controls.Add(this.chk_fix);
            this.tabPage1.Controls.Add(this.chkTransparent);
            this.tabPage1.Controls.Add(this.chk_print);
            this.tabPage1.Controls.Add(this.chkFixRate);
            this.tabPage1.Controls.Add(this.btnChangeImage);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(304, 420);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "設定1";
            this.tabPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
            this.tabPage1.Enter += new System.EventHandler(this.tabPage1_Enter);
            this.tabPage1.Leave += new System.EventHandler(this.tabPage1_Leave);
            // 
            // btnHankoMake
            // 
            this.btnHankoMake.Location = new System.Drawing.Point(15, 262);
            this.btnHankoMake.Name = "btnHankoMake";
            this.btnHankoMake.Size = new System.Drawing.Size(280, 29);
            this.btnHankoMake.TabIndex = 51;
            this.btnHankoMake.Text = "はんこを作成して挿入";
            this.btnHankoMake.UseVisualStyleBackColor = true;
            this.btnHankoMake.Visible = false;
            this.btnHankoMake.Click += new System.EventHandler(this.btnHankoMake_Click);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Location = new System.Drawing.Point(35, 101);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(91, 13);
            this.label22.TabIndex = 50;
            this.label22.Text = "画像の切り抜き";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::BelneTo.Properties.Resources.property_splitter;
            this.pictureBox3.Location = new System.Drawing.Point(15, 210);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(281, 10);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox3.TabIndex = 49;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::BelneTo.Properties.Resources.property_splitter;
            this.pictureBox2.Location = new System.Drawing.Point(15, 162);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(281, 10);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 49;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = global::BelneTo.Properties.Resources.property_splitter;
            this.pictureBox9.Location = new System.Drawing.Point(15, 75);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(281, 10);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox9.TabIndex = 49;
            this.pictureBox9.TabStop = false;
            // 
            // chk_fix
            // 
            this.chk_fix.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_fix.Image = ((System.Drawing.Image)(resources.GetObject("chk_fix.Image")));
            this.chk_fix.Location = new System.Drawing.Point(277, 365);
            this.chk_fix.Name = "chk_fix";
            this.chk_fix.Size = new System.Drawing.Size(24, 24);
            this.chk_fix.TabIndex = 2;
            this.toolTip.SetToolTip(this.chk_fix, "オブジェクトを固定します");
            this.toolTip.SetToolTipWhenDisabled(this.chk_fix, "オブジェクトを固定します");
            this.chk_fix.UseVisualStyleBackColor = true;
            this.chk_fix.Visible = false;
            this.chk_fix.CheckedChanged += new System.EventHandler(this.chk_fix_CheckedChanged);
            // 
            // chk_print
            // 
            this.chk_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_print.Image = ((System.Drawing.Image)(resources.GetObject("chk_print.Image")));
            this.chk_print.Location = new System.Drawing.Point(252, 365);
            this.chk_print.Name = "chk_print";
            this.chk_print.Size = new System.Drawing.Size(24, 24);
            this.chk_print.TabIndex = 1;
            this.toolTip.SetToolTip(this.chk_print, "オブジェクトを印刷対象にします");
            this.toolTip.SetToolTipWhenDisabled(this.chk_print, "オブジェクトを印刷対象にします");
            this.chk_print.UseVisualStyleBackColor = true;
            this.chk_print.Visible = false;
            this.chk_print.CheckedChanged += new System.EventHandler(this.chk_print_CheckedChanged);
            // 
            // chkFixRate
            // 
            this.chkFixRate.AutoSize = true;
            this.chkFixRate.BackColor = System.Drawing.Color.Transparent;
            this.chkFixRate.Location = new System.Drawing.Point(14, 182);
            this.chkFixRate.Name = "chkFixRate";
            this.chkFixRate.Size = new System.Drawing.Size(158, 17);
            this.chkFixRate.TabIndex = 5;
            this.chkFixRate.Text = "画像の縦横比を固定する";
            this.toolTip.SetToolTip(this.chkFixRate, "オブジェクトのサイズ変更時に縦横比を維持します");
            this.toolTip.SetToolTipWhenDisabled(this.chkFixRate, "オブジェクトのサイズ変更時に縦横比を維持します");
            this.chkFixRate.UseVisualStyleBackColor = true;
            this.chkFixRate.CheckedChanged += new System.EventHandler(this.chkFixRate_CheckedChanged);
            // 
            // btnChangeImage
            // 
            this.btnChangeImage.Location = new System.Drawing.Point(15, 228);
            this.btnChangeImage.Name = "btnChangeImage";
            this.btnChangeImage.Size = new System.Drawing.Size(110, 24);
            this.btnChangeImage.TabIndex = 6;
            this.btnChangeImage.Text = "画像を変更する";
            this.toolTip.SetToolTip(this.btnChangeImage, "ファイルを選択して別の画像に変更します");
            this.toolTip.SetToolTipWhenDisabled(this.btnChangeImage, "ファイルを選択して別の画像に変更します");
            this.btnChangeImage.UseVisualStyleBackColor = true;
            this.btnChangeImage.Click += new System.EventHandler(this.btnChangeImage_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.FolderPath);
            this.tabPage2.Controls.Add(this.btnFolderPath);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.com_link_table);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label1);
            this.tabPage2.Controls.Add(this.chkLinkTable);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(304, 420);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "設定2";
            this.tabPage2.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPage_Paint);
            this.tabPage2.Enter += new System.EventHandler(this.tabPage2_Enter);
            this.tabPage2.Leave += new System.EventHandler(this.tabPage2_Leave);
            // 
            // FolderPath
            // 
            this.FolderPath.Location = new System.Drawing.Point(66, 206);
            this.FolderPath.Name = "FolderPath";
            this.FolderPath.Size = new System.Drawing.Size(153, 20);
            this.FolderPath.TabIndex = 11;
            // 
            // btnFolderPath
            // 
            this.btnFolderPath.BackColor = System.Drawing.Color.Bisque;
            this.btnFolderPath.Location = new System.Drawing.Point(237, 203);
            this.btnFolderPath.Name = "btnFolderPath";
            this.btnFolderPath.Size = new System.Drawing.Size(47, 24);
            this.btnFolderPath.TabIndex = 8;
            this.btnFolderPath.Text = "参照...";
            this.btnFolderPath.UseVisualStyleBackColor = false;
            this.btnFolderPath.Click += new System.EventHandler(this.ImageFolderPath_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(20, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "フォルダ";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label4.Location = new System.Drawing.Point(20, 167);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(211, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "画像ファイルの保存場所（フォルダ）";
            // 
            // com_link_table
            // 
            this.com_link_table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_link_table.Enabled = false;
            this.com_link_table.FormattingEnabled = true;
            this.com_link_table.Location = new System.Drawing.Point(115, 120);
            this.com_link_table.Name = "com_link_table";
            this.com_link_table.Size = new System.Drawing.Size(142, 21);
            this.com_link_table.TabIndex = 3;
            this.toolTip.SetToolTip(this.com_link_table, "関連付ける列を選択します");
            this.toolTip.SetToolTipWhenDisabled(this.com_link_table, "関連付ける列を選択します");
            this.com_link_table.SelectedIndexChanged += new System.EventHandler(this.com_link_table_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(19, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "リンクする項目";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(20, 82);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "表データとのリンク";
            // 
            // chkLinkTable
            // 
            this.chkLinkTable.AutoSize = true;
            this.chkLinkTable.BackColor = System.Drawing.Color.Transparent;
            this.chkLinkTable.Location = new System.Drawing.Point(22, 40);
            this.chkLinkTable.Name = "chkLinkTable";
            this.chkLinkTable.Size = new System.Drawing.Size(168, 17);
            this.chkLinkTable.TabIndex = 0;
            this.chkLinkTable.Text = "表データの差し込みを行う";
            this.chkLinkTable.UseVisualStyleBackColor = true;
            this.chkLinkTable.CheckedChanged += new System.EventHandler(this.chkTableLink_CheckedChanged);
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::BelneTo.Properties.Resources.property_label_background2;
            this.pictureBox10.Location = new System.Drawing.Point(0, 95);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(111, 24);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 51;
            this.pictureBox10.TabStop = false;
            // 
            // picImageprp
            // 
            this.picImageprp.Image = global::BelneTo.Properties.Resources.property_label_background3;
            this.picImageprp.Location = new System.Drawing.Point(111, 95);
            this.picImageprp.Name = "picImageprp";
            this.picImageprp.Size = new System.Drawing.Size(5, 24);
            this.picImageprp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImageprp.TabIndex = 41;
            this.picImageprp.TabStop = false;
            // 
            // ItiPrpImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(312, 446);
            this.Controls.Add(this.tabShape);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItiPrpImage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "画像";
            this.Load += new System.EventHandler(this.ItiPrpImage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numStar)).EndInit();
            this.tabShape.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImageprp)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
