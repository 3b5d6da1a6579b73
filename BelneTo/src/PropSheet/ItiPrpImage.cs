/*
 * Property panel for image objects on the drawing workspace. RestoreProperties rebuilds
 * m_list_selected_itiImage from the view's selection and loads the values the images share into
 * the controls while IsLoading is set. It then calls UpdateControls to set which controls are
 * enabled. Each change handler returns early while IsLoading is set; otherwise it writes the
 * control's value into every selected image, repaints the workspace, and marks the document
 * modified. Table-link controls tie images to a column of a one-sheet spread through
 * TableFieldIndex, which is the combo index plus one. A second tab builds illustration thumbnails
 * on first show and keeps the highlighted one in ItiApp.nIllustNum, which the main view also reads
 * for drag and drop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using Itipro.extension;
using BelneTo.Extension;
using BelneTo.Objects;
using FarPoint.Win.Spread;

namespace BelneTo.PropSheet
{
    /// <summary>
    /// Property panel for ItiImage objects. Each handler applies its change to every selected image
    /// and then marks the document modified.
    /// </summary>
    class ItiPrpImage : Form4Prop, InterfaceObjectProperty
    {
        /// <summary>
        /// Name text captured in txt_name_GotFocus. txt_name_LostFocus writes it back when the
        /// document refuses the new name.
        /// </summary>
        private string strTxtName;
        private ToolTipEx toolTip;
        private PictureBox pictureBox10;
        private PictureBox picImageprp;
        private Panel panel1;
        private PanelEx panel2;
        private Label label23;
        private Label label24;
        private Panel panel3;
        private LabelEx tabStyle;
        /// <summary>
        /// Style content panel. It sits at the same spot as tmpPanelIllust, and the two tab
        /// handlers switch between them by setting Visible.
        /// </summary>
        private Panel tmpPanelMain;
        private TransButton btnChangeImage;
        private Panel panel8;
        private TransButton btnFolderPath;
        private Panel panel7;
        private TransButton btnSelectTransColor;
        private Button btnHankoMake;
        public TextBox FolderPath;
        private Panel panel6;
        private TransButton chkFixRate;
        private Panel panel4;
        private TransButton chkTransparent;
        private Panel panel5;
        private TransButton chkLinkTable;
        /// <summary>
        /// Column picker for table links. Item i-1 stands for sheet column i, because
        /// LoadTableColumnLabel skips column 0.
        /// </summary>
        private ComboBox com_link_table;
        /// <summary>
        /// Star point count. The designer limits it to 5 through 100, and RestoreProperties clamps
        /// stored counts to that range for display.
        /// </summary>
        private NumericUpDownEx numStar;
        private CheckBox chk_fix;
        private Label labelTransColor;
        private CheckBox chk_print;
        /// <summary>
        /// Crop shape picker with six items. The selected index plus 2 gives the ItiKindShape value
        /// stored on the image.
        /// </summary>
        private ComboBox cmbClipStyle;
        private LabelEx labelEx9;
        private LabelEx labelEx2;
        private LabelEx labelEx5;
        private LabelEx labelEx6;
        private LabelEx tabIllust;
        /// <summary>
        /// Illustration thumbnail panel. ItiPrpImage_LoadIllImgPictures fills it once, and the
        /// thumbnail handlers index its Controls by each thumbnail's Tag.
        /// </summary>
        private Panel tmpPanelIllust;

        /// <summary>
        /// CW回転
        /// </summary>
        private NumericUpDownEx num_curl { get { if(ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.num_curl; else return null; } }
        /// <summary>
        /// Returns null when the fixed sub-window is absent.
        /// </summary>
        private Itipro.extension.TransButton btn_rotate_CW { get { if(ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.btn_rotate_CW; else return null; } }
        /// <summary>
        /// Counter-rotation button, fetched through the same null-guarded lookup. UpdateControls
        /// uses this result and the other rotation controls directly, so it needs form_view_fixsub
        /// to be present.
        /// </summary>
        private Itipro.extension.TransButton btn_rotate_W { get { if(ItiApp.MainFrame.form_view_fixsub != null) return ItiApp.MainFrame.form_view_fixsub.btn_rotate_W; else return null; } }

        /// <summary>
        /// Holds the ItiImage subset of the current selection, rebuilt by RestoreProperties. Many
        /// handlers read element 0, so they expect at least one entry.
        /// </summary>
        List<ItiImage> m_list_selected_itiImage = new List<ItiImage>();

        /// <summary>
        /// Last link-enable state that RestoreProperties applied. EnableControl runs only when the
        /// newly computed state differs from it.
        /// </summary>
        [System.NonSerialized]
        bool lastNoLink = false;

        [DllImport("FileOpenWithPreview.dll", CharSet = CharSet.Ansi)]
        static extern int GetFileOpenNameWithPreview(string strOutXML, string strInputXML);

        /// <summary>
        /// The panel starts on the style tab with no illustration chosen.
        /// </summary>
        public ItiPrpImage()
        {
            // Must run first, because the lines below set properties on the designer-created
            // controls.
            InitializeComponent();

            // Starts on the style tab and clears the app-wide illustration flags, so an
            // illustration chosen earlier is not carried into this panel.
            this.tabStyle.Selected = true;
            this.tmpPanelMain.Visible = true;
            this.tabIllust.Selected = false;
            this.tmpPanelIllust.Visible = false;
            ItiApp.bIllustSelect = false;
            ItiApp.bmpIllust = null;
            
            //フォーム名。プロパティーシートが複数あると、選択シート設定出来なくなる。
            base.InitForm("tmpPanelMain");
           
            // 画面情報のリセット
            MainClasses.BelneToLib.ResetControlFont(this);
            MainClasses.BelneToLib.ResetControlPosition(this);
        }

        /// <summary>
        /// Sets which controls are enabled, based mostly on the first selected image. It does
        /// nothing when no image is selected.
        /// </summary>
        public void UpdateControls()
        {
            // Besides skipping empty selections, this guard protects every later read of element
            // 0.
            if (m_list_selected_itiImage.Count == 0) return;

            //透過可能化判定
            if (m_list_selected_itiImage[0].NoImage || m_list_selected_itiImage[0].Image == null)
            {
                // Clearing the check first makes the Checked reads below disable the colour swatch
                // and the picker button for an image with no bitmap.
                chkTransparent.Checked = false;
                chkTransparent.Enabled = false;
            }
            else
            {
                chkTransparent.Enabled = true; 
            }


            // The colour swatch and the extract button work only while transparency is on.
            labelTransColor.Enabled = chkTransparent.Checked;
            btnSelectTransColor.Enabled = chkTransparent.Checked;
            // While transparency is off, the colour swatch shows the system control colour instead
            // of the stored colour.
            if (!labelTransColor.Enabled) labelTransColor.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
            else labelTransColor.BackColor = m_list_selected_itiImage[0].m_colorTrans;

            // The star point count matters only for the star crop shape, so the input is enabled
            // only when the first image uses it.
            numStar.Enabled = (m_list_selected_itiImage[0].m_shapClip == ItiKindShape.star);


            //「テーブルに合わせて作成」で作成したラベルの名称は変更不可
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
            {
                // Names of labels created from a table stay fixed. Otherwise the name can be
                // edited only when a single image is selected.
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = false;
            }
            else
            {
                if (ItiApp.MainFrame.form_view_fixsub != null)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled = (m_list_selected_itiImage.Count == 1);
            }

            //テーブルリンクコントロール
            bool bLinkLocked = false;
            foreach (ItiImage imageItem in m_list_selected_itiImage)
            {
                if (imageItem.IsLink)
                {
                    bLinkLocked = false;
                    break;
                }
            }

            // GetSpread can return null. That case is handled below together with spreads that
            // have other sheet counts.
            FpSpread current_activesheet = ItiApp.MainFrame.GetSpread();

            // Both flags start true and are cleared by the neighbour comparison below. With a
            // single image the loop does not run, so both stay true.
            bool flagIsLink = true;
            bool flagHasFieldIndex = true;

            // The selection shares a value only when every pair of neighbours matches. For
            // example, A,A,B fails at the second pair.
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                flagIsLink = flagIsLink && m_list_selected_itiImage[i].IsLink == m_list_selected_itiImage[i - 1].IsLink;
                flagHasFieldIndex = flagHasFieldIndex && m_list_selected_itiImage[i].TableFieldIndex == m_list_selected_itiImage[i - 1].TableFieldIndex;
            }

            // Linking to a table column needs a spread with exactly one sheet. Otherwise every
            // link control is disabled.
            if (current_activesheet == null || current_activesheet.Sheets.Count != 1)
            {
                chkLinkTable.Enabled = false;
                com_link_table.Enabled = false;
                this.FolderPath.Enabled = false;
                btnFolderPath.Enabled = false;
            }
            else
            {
                // IsLoading stays set while the link controls are written, so their change
                // handlers do not write back into the images.
                IsLoading = true;
                // All images share one link state here, so the first image's state drives the
                // check, the combo and the folder inputs.
                if (flagIsLink)
                {
                    chkLinkTable.Enabled = !bLinkLocked;
                    chkLinkTable.Selected = m_list_selected_itiImage[0].IsLink ? true : false;
                    com_link_table.Enabled = m_list_selected_itiImage[0].IsLink;
                    // Stored indexes are shifted back by one. For example, TableFieldIndex 3
                    // selects item 2, and 0 or less selects item 0. Mixed column indexes leave the
                    // combo with no selection (-1).
                    if (flagHasFieldIndex)
                        com_link_table.SelectedIndex = m_list_selected_itiImage[0].TableFieldIndex > 0 ? m_list_selected_itiImage[0].TableFieldIndex - 1 : 0;
                    else
                        com_link_table.SelectedIndex = -1;
                    // The folder path and its browse button open only when the shared state is
                    // linked.
                    this.FolderPath.Enabled = m_list_selected_itiImage[0].IsLink;
                    btnFolderPath.Enabled = m_list_selected_itiImage[0].IsLink;

                }
                else
                {
                    // With mixed link states, the check shows as set, all link inputs are open,
                    // and no column is selected.
                    chkLinkTable.Enabled = !bLinkLocked;
                    com_link_table.Enabled = true;
                    this.FolderPath.Enabled = true;
                    btnFolderPath.Enabled = true;
                    chkLinkTable.Selected = true;
                    com_link_table.SelectedIndex = -1;
                }
                // Cleared here because the rotation block below sets and clears the flag again on
                // its own.
                IsLoading = false;
            }

    
            //回転は、固定オブジェクト、グループメンバーの場合は操作不可
            IsLoading = true;
            // Read once into a local. The property looks up form_view_fixsub on every access and
            // gives null when it is absent.
            NumericUpDownEx tmp = num_curl;
            // Rotation is blocked for fixed objects and group members. The group check looks only
            // at the first selected image.
            btn_rotate_CW.Enabled = btn_rotate_W.Enabled = !chk_fix.Checked && !m_list_selected_itiImage[0].m_bIsGroupMember;
            // The angle input follows the same rule as the two rotate buttons.
            tmp.Enabled = !chk_fix.Checked && !m_list_selected_itiImage[0].m_bIsGroupMember;
            IsLoading = false;
        }

        /// <summary>
        /// Applies the transparency toggle to every selected image. Each image's clip region is
        /// added to the region passed to Invalidate.
        /// </summary>
        private void chkTransparent_CheckedChanged(object sender, EventArgs e)
        {
            // RestoreProperties and UpdateControls write to this control while IsLoading is set.
            // Returning here keeps those writes from reaching the images.
            if (IsLoading) return;

            Region repaint_region = new Region();

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                itiImage.IsNoBackColor = chkTransparent.Checked;
                repaint_region.Union(itiImage.ClipRegion());
            }
            ItiApp.MainFrame.Workspace.Invalidate(repaint_region);
            // Refreshes the controls so the colour controls follow the new transparency state.
            UpdateControls();

            // Marks the document modified and refreshes the tool strip. Every editing handler in
            // this class ends this way, except num_curl_ValueChanged, which uses UpdateSaveBtn
            // instead.
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            // The object list window is reloaded only when it exists.
            if (ItiApp.MainFrame.form_view_objects != null) ItiApp.MainFrame.form_view_objects.Restore();

            // The operation is logged only when transparency is turned on.
            if (chkTransparent.Checked)
            {
                ItiApp.SetOpLogs(ItiEnumOpLog.TB_IMAGE_set_the_transparent_color);
            }
        }

        /// <summary>
        /// Applies the aspect-ratio lock to every selected image and repaints their clip regions.
        /// </summary>
        private void chkFixRate_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            Region repaint_region = new Region();

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                itiImage.m_bFixRate = chkFixRate.Checked;
                repaint_region.Union(itiImage.ClipRegion());
            }
            ItiApp.MainFrame.Workspace.Invalidate(repaint_region);

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            // The operation is logged only when the lock is turned on.
            if (chkFixRate.Checked)
            {
                ItiApp.SetOpLogs(ItiEnumOpLog.TB_IMAGE_lock_the_aspect_ratio);
            }
        }

        /// <summary>
        /// Applies the position lock to every selected image. No clip regions are gathered here,
        /// because the whole workspace is repainted below.
        /// </summary>
        private void chk_fix_CheckedChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;

            foreach (ItiImage itiImage in m_list_selected_itiImage)
                itiImage.SetLockRegion = chk_fix.Checked;

            if (ItiApp.MainFrame.form_view_objects != null) ItiApp.MainFrame.form_view_objects.Restore();
            // Both side windows reload so they show the new lock state.
            if (ItiApp.MainFrame.form_view_fixsub != null) ItiApp.MainFrame.form_view_fixsub.Restore();

            // Locking can change how every object draws, so the whole workspace is repainted.
            ItiApp.MainFrame.Workspace.Invalidate();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();

            //回転コントロールの制御
            ItiApp.MainFrame.ShowProperty();

        }

        //**********************************************
        //印刷
        //**********************************************
        private void chk_print_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the print flag to every selected image, then reloads both side windows and
            // repaints the whole workspace.
            if (IsLoading) return;

            foreach (ItiImage itiImage in m_list_selected_itiImage)
                itiImage.IsPrinted = chk_print.Checked;

            if (ItiApp.MainFrame.form_view_objects != null) ItiApp.MainFrame.form_view_objects.Restore();
            if (ItiApp.MainFrame.form_view_fixsub != null) ItiApp.MainFrame.form_view_fixsub.Restore();

            ItiApp.MainFrame.Workspace.Invalidate();

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// 形状
        /// </summary>
        private void cmbClipStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sets the crop shape on every selected image from the combo index.
            if (IsLoading) return;

            Region repaint_region = new Region();

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                // The combo index is offset by 2 from ItiKindShape: the first item ("なし", index 0)
                // maps to enum value 2, and the fourth item (index 3) maps to value 5. Reading a
                // shape back in RestoreProperties subtracts the same 2.
                itiImage.m_shapClip = (ItiKindShape)(cmbClipStyle.SelectedIndex + 2);
                // The region is added after the new shape is set, so it comes from the new clip
                // region.
                repaint_region.Union(itiImage.ClipRegion());
            }
            ItiApp.MainFrame.Workspace.Invalidate(repaint_region);
            // Refreshes the controls so the point-count input follows the new shape.
            UpdateControls();
           
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            // Unlike the check handlers, a shape change is logged on every change.
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_IMAGE_crop_shape);
        }

        /// <summary>
        /// Opens a standard colour dialog seeded with the swatch colour. On OK, the chosen colour
        /// becomes the transparent colour of every selected image. This handler has no IsLoading
        /// guard, because only a user click reaches it.
        /// </summary>
        private void labelTransColor_Click(object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.Color = labelTransColor.BackColor;
            // The custom palette is read from MainFrame here and written back after the dialog
            // closes, so it persists between openings.
            dlg.CustomColors = ItiApp.MainFrame.userCustomColors;
            if (dlg.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
            {
                labelTransColor.BackColor = dlg.Color;
                Region repaint_region = new Region();

                foreach (ItiImage itiImage in m_list_selected_itiImage)
                {
                    itiImage.m_colorTrans = labelTransColor.BackColor;
                    repaint_region.Union(itiImage.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(repaint_region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            // The custom colours are kept even when the dialog is cancelled.
            ItiApp.MainFrame.userCustomColors = dlg.CustomColors;
        }

        /// <summary>
        /// Opens ReviseBackImage so a colour can be picked from the image itself. It needs at least
        /// one selected image, because it reads element 0.
        /// </summary>
        private void btnSelectTransColor_Click(object sender, EventArgs e)
        {
            BelneTo.PropSheet.Background.ReviseBackImage dlg = new BelneTo.PropSheet.Background.ReviseBackImage();
            // The colour is picked from the first image's bitmap but applied to every selected
            // image.
            dlg.pictureBox.Image = m_list_selected_itiImage[0].Image;
            // Puts the dialog into colour-picking mode. The picked colour is then read back from
            // its labelColor.
            dlg.bIsOnlyPickColor = true;
            dlg.labelColor.BackColor = labelTransColor.BackColor;
            dlg.Text = "透過色の選択";
            // Only OK writes the picked colour to the swatch and to every selected image.
            if (dlg.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
            {
                labelTransColor.BackColor = dlg.labelColor.BackColor;
                Region repaint_region = new Region();

                foreach (ItiImage itiImage in m_list_selected_itiImage)
                {
                    itiImage.m_colorTrans = labelTransColor.BackColor;
                    repaint_region.Union(itiImage.ClipRegion());
                }
                ItiApp.MainFrame.Workspace.Invalidate(repaint_region);
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        /// <summary>
        /// Opens the image input dialog in CHANGE_IMAGE mode, centred on screen and modal to the
        /// main frame. The change is logged whatever the dialog returns.
        /// </summary>
        private void btnChangeImage_Click(object sender, EventArgs e)
        {
            ItiInputImage ItiInputImageForm = new ItiInputImage(ItiInputImageType.CHANGE_IMAGE);
            ItiInputImageForm.StartPosition = FormStartPosition.CenterScreen;
            ItiInputImageForm.ShowDialog(ItiApp.MainFrame);
            ItiApp.SetOpLogs(ItiEnumOpLog.TB_IMAGE_change_the_image);
        }

        private void numStar_KeyUp(object sender, KeyEventArgs e)
        {
            // An empty field after Return is refilled from Value, so the box never stays blank.
            if (e.KeyCode == Keys.Return && numStar.Text == "")
                numStar.Text = System.Convert.ToString(numStar.Value);
        }

        private void numStar_LostFocus(object sender, EventArgs e)
        {
            // Same refill when focus leaves, covering edits that end without Return.
            if (((NumericUpDown)sender).Text == "")
                ((NumericUpDown)sender).Text = System.Convert.ToString(((NumericUpDown)sender).Value);
        }

        /// <summary>
        /// Writes the star point count to every selected image.
        /// </summary>
        private void numStar_ValueChanged(object sender, EventArgs e)
        {
            // RestoreProperties writes numStar.Text during loading. This guard keeps that write
            // from being treated as an edit.
            if (IsLoading) return;
            // Point-count changes are ignored unless the first image is star-shaped.
            if (m_list_selected_itiImage[0].m_shapClip != ItiKindShape.star) return;

            // Reached only when the first image is star-shaped, and the count is then written to
            // all selected images, whatever their shape.
            Region repaint_region = new Region();

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                // The decimal value is converted to an int and applied to every selected image.
                itiImage.m_nNumStar = System.Convert.ToInt32(numStar.Value);
                repaint_region.Union(itiImage.ClipRegion());
            }
            ItiApp.MainFrame.Workspace.Invalidate(repaint_region);

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
           
        }

        #region InterfaceObjectProperty メンバ

        //************************************************
        // public methodss
        //************************************************

        /// <summary>
        /// Spreadのイベント発生により、各プロパティに変更があった場合に通知されるフラグ
        /// すでにプロパティウィンドウのコントロールが変更されているかどうかを区別するのに使われる
        /// </summary>
        public bool IsLoading { get; set; }

        //*******************************************************
        //テーブルに合わせて作成時、ソートやフィルタ不可時、コントロール禁止する。
        //*******************************************************
        private void EnableControl(bool bState)
        {
            // IsLoading wraps the toggles so enabling or disabling does not fire change handlers
            // as edits.
            IsLoading = true;
            chkLinkTable.Enabled = bState;
            this.FolderPath.Enabled = bState;
            btnFolderPath.Enabled = bState;
            com_link_table.Enabled = bState;
            IsLoading = false;
        }

        /// <summary>
        /// Rebuilds the image list from the current selection and mirrors the shared values into
        /// the controls. A value that differs across the selection is shown as indeterminate, blank
        /// or unselected. IsLoading is held for the whole fill so the change handlers stay idle.
        /// </summary>
        public void RestoreProperties()
        {
            // Set before anything else, so the control writes in this method do not fire the
            // change handlers as edits.
            IsLoading = true;
            // Rebuilt from scratch on every call. Selected objects that are not ItiImage are
            // skipped.
            m_list_selected_itiImage.Clear();
            foreach (ItiDrawObject itObj in ItiApp.MainFrame.View.SelctedObjectAll)
                if (itObj is ItiImage) m_list_selected_itiImage.Add((ItiImage)itObj);

            // Several images blank the name box, and one image shows its name. With no images the
            // box keeps its previous text.
            if (m_list_selected_itiImage.Count > 1)
            {
                if (ItiApp.MainFrame.form_view_fixsub != null) ItiApp.MainFrame.form_view_fixsub.txt_name.Text = "";
            }
            else
            {
                if (ItiApp.MainFrame.form_view_fixsub != null && m_list_selected_itiImage.Count > 0)
                    ItiApp.MainFrame.form_view_fixsub.txt_name.Text = m_list_selected_itiImage[0].Name;
            }
            // Log markers bracket each stage of the fill. Their strings are only written to the
            // log.
            ItiApp.WriteBJYLogFile("<< IPI-2-2(S)");
            // With no images in the selection, nothing else is filled in.
            if (m_list_selected_itiImage.Count < 1)
            {
                ItiApp.WriteBJYLogFile(">> IPI-2-2(E)");
                return;
            }
            ItiApp.WriteBJYLogFile("<< IPI-2-3(S)");

            //印刷対象
            bool allequal = true;
            // Each property below uses the same check: compare neighbours from index 1 and stop at
            // the first mismatch. A single image leaves allequal true.
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i].IsPrinted != m_list_selected_itiImage[i - 1].IsPrinted)
                {
                    allequal = false;
                    break;
                }
            }
            // A shared value sets the check directly. A mixed value uses the three-state
            // Indeterminate.
            if (allequal)
                chk_print.Checked = m_list_selected_itiImage[0].IsPrinted;
            else
                chk_print.CheckState = CheckState.Indeterminate;

            //参照モードでの「 ▼ 図形パターン」「+/-」ボタンの使用不可
            allequal = true;
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i].IsLink != m_list_selected_itiImage[i - 1].IsLink)
                {
                    allequal = false;
                    break;
                }
            }
            // Changing the image is allowed only when all images are unlinked and the preview
            // panel mode is off. Mixed link states disable the button.
            if (allequal && !ItiApp.IsPreviewObjectPanel)
                btnChangeImage.Enabled = !m_list_selected_itiImage[0].IsLink;
            else
                this.btnChangeImage.Enabled = false;

            //透過色
            allequal = true;
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].IsNoBackColor != m_list_selected_itiImage[i].IsNoBackColor)
                {
                    allequal = false;
                    break;
                }
            }
            // Mixed transparency settings show the check as set.
            if (allequal) chkTransparent.Selected = m_list_selected_itiImage[0].IsNoBackColor ? true : false;
            else chkTransparent.Selected = true;

            ItiApp.WriteBJYLogFile("<< IPI-2-4(S)");
            allequal = true;
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].m_colorTrans != m_list_selected_itiImage[i].m_colorTrans)
                {
                    allequal = false;
                    break;
                }
            }
            // A mixed transparent colour shows the system control colour, the same colour
            // UpdateControls uses when transparency is off.
            if (allequal) labelTransColor.BackColor = m_list_selected_itiImage[0].m_colorTrans;
            else labelTransColor.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);

            //形
            ItiApp.WriteBJYLogFile("<< IPI-2-5(S)");
            allequal = true;
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].m_shapClip != m_list_selected_itiImage[i].m_shapClip)
                {
                    allequal = false;
                    break;
                }
            }
            // This is the inverse of the +2 offset used when a shape is chosen. Mixed shapes leave
            // the combo with no selection (-1).
            if (allequal) cmbClipStyle.SelectedIndex = (int)m_list_selected_itiImage[0].m_shapClip - 2;
            else cmbClipStyle.SelectedIndex = -1;

            //角の数
            ItiApp.WriteBJYLogFile("<< IPI-2-6(S)");
            allequal = true;
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].m_nNumStar != m_list_selected_itiImage[i].m_nNumStar)
                {
                    allequal = false;
                    break;
                }
            }
            // The stored point count is clamped to the control's range (5 to 100) before display.
            // A stored 3 shows as 5 and a stored 120 shows as 100. Only Text is set here, not
            // Value.
            if (allequal) numStar.Text = System.Convert.ToString(Math.Max(numStar.Minimum, Math.Min(m_list_selected_itiImage[0].m_nNumStar, numStar.Maximum)));
            else numStar.Text = "";

            //比率
            ItiApp.WriteBJYLogFile("<< IPI-2-7(S)");
            allequal = true;
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].m_bFixRate != m_list_selected_itiImage[i].m_bFixRate)
                {
                    allequal = false;
                    break;
                }
            }
            // Mixed aspect-ratio locks show the check as set.
            if (allequal) chkFixRate.Selected = m_list_selected_itiImage[0].m_bFixRate ? true : false;
            else chkFixRate.Selected = true;

            //固定
            allequal = true;
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i - 1].SetLockRegion != m_list_selected_itiImage[i].SetLockRegion)
                {
                    allequal = false;
                    break;
                }
            }
            // Set through CheckState, so a mixed lock state can show as Indeterminate.
            if (allequal) chk_fix.CheckState = m_list_selected_itiImage[0].SetLockRegion ? CheckState.Checked : CheckState.Unchecked;
            else chk_fix.CheckState = CheckState.Indeterminate;

            //回転
            allequal = true;
            // Compares the stored rotation angles exactly, as floats.
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
                if (m_list_selected_itiImage[i].Curl != m_list_selected_itiImage[i - 1].Curl)
                {
                    allequal = false;
                    break;
                }
            if (allequal)
            {
                // Writing Value can fire num_curl_ValueChanged, which returns early because
                // IsLoading is still set.
                this.num_curl.Value = System.Convert.ToDecimal(m_list_selected_itiImage[0].Curl);
                IsLoading = true;
                // Text is copied from Value, so the shown text matches the angle.
                this.num_curl.Text = this.num_curl.Value.ToString();
            }
            else
            {
                // Mixed rotations load the first image's angle into Value but leave the text
                // blank.
                if (m_list_selected_itiImage.Count > 1)
                {
                    // Only the multi-image branch fills the control. One image always takes the
                    // allequal branch.
                    IsLoading = true;
                    this.num_curl.Value = System.Convert.ToDecimal(m_list_selected_itiImage[0].Curl);
                    IsLoading = true;
                    this.num_curl.Text = "";
                }
            }

            //****************************************************
            //Linkコントロールの設定
            //
            // テーブル列すべてのラベルを列名として格納
            // itiImageは、取込列もあるので、経験則でリストを取る事はできない。
            //****************************************************
            LoadTableColumnLabel();


            // フォルダーパスを読み込む
            allequal = true;
            // A shared folder path is shown. Mixed paths show an empty box.
            for (int i = 1; i < m_list_selected_itiImage.Count; i++)
            {
                if (m_list_selected_itiImage[i].FolderPath != m_list_selected_itiImage[i - 1].FolderPath)
                {
                    allequal = false;
                    break;
                }
            }
            // Written while IsLoading is set, like the other fields.
            if (allequal)
                this.FolderPath.Text = m_list_selected_itiImage[0].FolderPath;
            else
                this.FolderPath.Text = "";
            

            bool allowImageLink = false;
            if (this.chkLinkTable.Enabled)
            {
                foreach (ItiImage imageItem in m_list_selected_itiImage)
                {
                    if (imageItem.IsLink)
                    {
                        allowImageLink = false;
                        break;
                    }
                }
            }
            
            //テーブルに合わせて作成時、ソートやフィルタ不可時、コントロール禁止
            if (lastNoLink != allowImageLink)
            {
                // A new true state is recorded, and the link controls are disabled.
                if (allowImageLink) 
                {
                    lastNoLink = allowImageLink;
                    EnableControl(false);
                }
            }
            // A difference remains here only when allowImageLink is false, because the block above
            // already recorded the true case. The link controls are then enabled again.
            if (lastNoLink != allowImageLink)
            {
                lastNoLink = allowImageLink;
                EnableControl(true);
            }

            // Cleared before UpdateControls, which sets and clears IsLoading around its own
            // control writes.
            IsLoading = false;

            // The enabled states depend on the values just loaded, so UpdateControls must run
            // after the fill.
            UpdateControls();
        }
        #endregion

        /// <summary>
        /// Fills the column combo from the first sheet. It enables all link controls only for a
        /// spread with exactly one sheet.
        /// </summary>
        private void LoadTableColumnLabel()
        {
            // Cleared first so repeated restores do not pile up items. Clearing can change
            // SelectedIndex, and RestoreProperties calls this method while IsLoading is set, so
            // the index handler ignores that change.
            com_link_table.Items.Clear();
            FpSpread spread = ItiApp.MainFrame.GetSpread();
            // Uses the same one-sheet rule as UpdateControls. Without that sheet the combo stays
            // empty and every link input is disabled.
            if (spread == null || spread.Sheets.Count != 1)
            {
                chkLinkTable.Enabled = false;
                com_link_table.Enabled = false;
                this.FolderPath.Enabled = false;
                btnFolderPath.Enabled = false;
            }
            else
            {
                chkLinkTable.Enabled = true;
                com_link_table.Enabled = true;
                this.FolderPath.Enabled = true;
                btnFolderPath.Enabled = true;
                string tmpval = "";
                // Column 0 of the first sheet is skipped, so combo item i-1 stands for sheet
                // column i. This is why TableFieldIndex is always stored as SelectedIndex + 1, and
                // read back as TableFieldIndex - 1.
                for (int i = 1; i < spread.Sheets[0].ColumnCount; i++)
                {
                    // The column's own Label is tried first, then the header cell below.
                    tmpval = spread.Sheets[0].Columns[i].Label;
                    // An empty column label falls back to the text of the column header cell.
                    if (tmpval.Length < 1)
                    {
                        tmpval = (string)spread.Sheets[0].ColumnHeader.Cells[0, i].Value;
                    }

                    // A label that is already in the list gets a "(n)" suffix, where n counts the
                    // existing items equal to the plain label. For example, a second column
                    // labelled "A" is listed as "A(1)".
                    int count = 0;
                    for (int j = 0; j < com_link_table.Items.Count; j++)
                        if (com_link_table.Items[j].ToString() == tmpval)
                            count++;
                    if (count > 0)
                        tmpval = tmpval + "(" + count + ")";
                    // The combo position matches the loop order, which keeps item i-1 aligned with
                    // column i.
                    com_link_table.Items.Add(tmpval);
                }
            }
        }

        /// <summary>
        /// Reports ItiImage as the object type this panel edits.
        /// </summary>
        public Type GetOwnerItiDrawObjectType()
        {
            return typeof(ItiImage);
        }

        /// <summary>
        /// The root panel docked to fill the form. It holds the tab strip and both content panels.
        /// </summary>
        public Control PropertyContainer
        {
            get { return panel1; }
        }

        public void txt_name_TextChanged(object sender, EventArgs e)
        {
        }

        public void txt_name_GotFocus(object sender, EventArgs e)
        {
            // Saves the name as it was on entry, so LostFocus can restore it.
            if (ItiApp.MainFrame.form_view_fixsub != null) strTxtName = ItiApp.MainFrame.form_view_fixsub.txt_name.Text;
        }

        /// <summary>
        /// If the document rejects the typed name for the first image, the text reverts to what it
        /// held when focus arrived.
        /// </summary>
        public void txt_name_LostFocus(object sender, EventArgs e)
        {
            // Nothing is checked when the main frame or the fixed sub-window is absent.
            if (ItiApp.MainFrame == null) return;
            if (ItiApp.MainFrame.form_view_fixsub == null) return;
            // The check uses only the first image and needs at least one in the list.
            // UpdateControls enables the name box only for a single-image selection, unless names
            // are locked.
            bool bChangable = ItiApp.MainFrame.Document.IsNameChangable(m_list_selected_itiImage[0], ItiApp.MainFrame.form_view_fixsub.txt_name.Text);
            if (!bChangable) 
                ItiApp.MainFrame.form_view_fixsub.txt_name.Text = strTxtName;
        }

        public void txt_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return is left unhandled so it passes on to other handlers.
                e.Handled = false; //チェックそのまま解除して他にイベントを飛ばす
            }
        }

        /// <summary>
        /// Leaving the panel clears both focus flags on the main frame. Entering sets them again.
        /// </summary>
        private void tabPage1_Leave(object sender, System.EventArgs e)
        {
            ItiApp.MainFrame.bIsPropertyPanelFocused = false;
            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }

        /// <summary>
        /// Entering the panel sets the property and table focus flags together.
        /// </summary>
        private void tabPage1_Enter(object sender, System.EventArgs e)
        {
            ItiApp.MainFrame.bIsPropertyPanelFocused = true;
            ItiApp.MainFrame.bIsTablePanelFocused = true;
        }

        #region "回転コード"

        /// <summary>
        /// 回転角度効果の値が変更されたとき、効果を適用する
        /// </summary>
        public void num_curl_ValueChanged(object sender, System.EventArgs e)
        {
            // RestoreProperties writes Value and Text during loading. This guard stops those
            // writes from rotating the images.
            if (IsLoading) return;

            // １回転した角度に丸める
            if (num_curl.Value >= 360)
                num_curl.Value = num_curl.Value - 360;

            // Only one full turn is removed. For example, 370 becomes 10, -30 becomes 330 and 800
            // becomes 440.
            if (num_curl.Value < 0)
                num_curl.Value = 360 + num_curl.Value;

            // 選択中のオブジェクトに適用し、再描画をリクエストする
            ItiImage obj = null;
            // Every selected image gets the same angle. Their previous rotations are not kept.
            foreach (ItiImage itiObj in m_list_selected_itiImage)
            {
                obj = itiObj;
                // The decimal angle is converted to float for Curl. The same value replaces the
                // rotation of every selected image.
                obj.Curl = System.Convert.ToSingle(num_curl.Value);
            }

            // テーブルの開始セル等の再描画
            ItiApp.MainFrame.Workspace.Invalidate();

            // Refreshes the property display, then marks the save button instead of setting
            // IsModified directly.
            ItiApp.MainFrame.RefreshProperty();
            ItiApp.MainFrame.UpdateSaveBtn(true);

            // NumericUpDown再描画時にフォーカスが外れたままになるので再セットする
            num_curl.Focus();
        }
        #endregion

        #region "外字コントロールの作成"
        /// <summary>
        /// Builds one 80 px thumbnail for each illustration index, from 0 to ItiImage.nIllusImages
        /// - 1.
        /// </summary>
        private void ItiPrpImage_LoadIllImgPictures()
        {
            // The thumbnails are built only once. Later calls return as soon as the panel already
            // has children.
            if (tmpPanelIllust.Controls.Count > 0) return;


            // Layout is suspended while the thumbnails are added and resumed at the end without
            // forcing a layout pass.
            tmpPanelIllust.SuspendLayout();
            PictureBox pic;


            for (int i = 0; i < ItiImage.nIllusImages; i++)
            {
                pic = new PictureBox();
                pic.BackgroundImageLayout = ImageLayout.None;
                pic.Cursor = Cursors.Hand;
                // Each thumbnail shows the illustration image for its index.
                pic.Image = ItiImage.GetIllustImg(i);
                // The thumbnails sit in a 4-wide grid with an 85 px pitch and a 10 px margin.
                // Index 5 lands in column 1, row 1, at (95, 95).
                pic.Location = new System.Drawing.Point(10 + 85 * (i%4) , 10+ 85 * (i/4));
                pic.Name = "picIll" + i.ToString();
                pic.Size = new System.Drawing.Size(80, 80);
                pic.SizeMode = PictureBoxSizeMode.StretchImage;
                pic.TabIndex = i;
                pic.TabStop = false;
                // Tag holds the thumbnail index. The click and drag handlers use it to index
                // tmpPanelIllust.Controls, which relies on the panel holding only these pictures,
                // in creation order.
                pic.Tag = i;
                // Only MouseDown is attached to each thumbnail here. It selects the thumbnail and
                // starts the drag.
                pic.MouseDown += new MouseEventHandler(picIllust_MouseDown);
                this.tmpPanelIllust.Controls.Add(pic);
            }

            // The panel height is 20 plus 85 for each started row of four. For example, 10 images
            // make 3 rows, giving 275. The panel is only ever made taller, never shorter.
            int tmp = 20;
            int size_y = 85;
            // Counts the full rows of four. mod_val below adds one more row when a partial row is
            // left over.
            int pic_count = ItiImage.nIllusImages / 4;
            int mod_val;
            if (ItiImage.nIllusImages % 4 == 0)
            {
                mod_val = 0;
            }
            else
            {
                mod_val = 1;
            }
            tmp = tmp + size_y * (pic_count + mod_val);
            // The panel only grows to fit, so a designer height larger than needed is kept.
            if (tmp > this.tmpPanelIllust.Height) this.tmpPanelIllust.Height = tmp;


            // Paired with the SuspendLayout call above.
            tmpPanelIllust.ResumeLayout(false);
        }

        /// <summary>
        /// The thumbnails are built only when the panel is shown.
        /// </summary>
        public void VisibleChanged(bool bShow)
        {
            // Thumbnails are built on the first show only. Later shows return at once, because the
            // panel already has children.
            if (bShow) ItiPrpImage_LoadIllImgPictures();
        }

        private void ItiPrpImage_Load(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region  "テーブル関連のコード"

        /// <summary>
        /// 「リンク」チェックボックスの変更
        /// </summary>
        private void chkTableLink_CheckedChanged(object sender, System.EventArgs e)
        {
            // Writes the link flag, the active row and, when linking, the chosen column into every
            // selected image.
            if (IsLoading) return;

            foreach (ItiImage itiImage in m_list_selected_itiImage)
            {
                // Each image takes the main frame's active row index as its table row.
                itiImage.IsLink = chkLinkTable.Checked;
                // A negative active row (no row active) is stored as row 0.
                itiImage.TableRowIndex = ItiApp.MainFrame.nActiveRowIdx;
                if (itiImage.TableRowIndex < 0 )
                    itiImage.TableRowIndex = 0;
                // The column is written only when linking is switched on. Switching off keeps the
                // last column.
                if (chkLinkTable.Checked)
                    itiImage.TableFieldIndex = com_link_table.SelectedIndex + 1;
            }

            // Reloads the panel so the link controls reflect the new state before the workspace
            // repaints.
            RestoreProperties();
            // テーブルの開始セル等の再描画
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            // The object rectangles are recomputed because a link can change what an image shows.
            ItiApp.MainFrame.RefreshObjectRectList();
            // The operation is logged only when linking is switched on.
            if (chkLinkTable.Checked)
            {
                ItiApp.SetOpLogs(ItiEnumOpLog.TB_IMAGE_merge_image_data);
            }
        }

        /// <summary>
        /// Lets the user choose a folder for linked images. This handler has no IsLoading guard.
        /// The repaint, the modified flag and the rectangle refresh below run even when the dialog
        /// is cancelled.
        /// </summary>
        private void ImageFolderPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if( fbd.ShowDialog() == DialogResult.OK)
            {
                this.FolderPath.Text = fbd.SelectedPath;
                foreach (ItiImage itiImage in m_list_selected_itiImage)
                {
                    // The chosen folder is stored on every selected image.
                    itiImage.FolderPath = fbd.SelectedPath;
                    // Choosing a folder also records the current column. With no column selected,
                    // SelectedIndex -1 stores 0.
                    itiImage.TableFieldIndex = com_link_table.SelectedIndex + 1;
                }
            }
            // テーブルの開始セル等の再描画
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.RefreshObjectRectList();

        }

        /// <summary>
        /// テーブルリンクの指定
        /// </summary>
        private void com_link_table_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Writes the chosen column, as SelectedIndex + 1, into every selected image.
            if (IsLoading) return;

            foreach (ItiImage itiImage in m_list_selected_itiImage)
                itiImage.TableFieldIndex = com_link_table.SelectedIndex + 1;

            // Reloads the panel from the images. The combo is refilled inside RestoreProperties
            // while IsLoading is set.
            RestoreProperties();
            // テーブルの開始セル等の再描画
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            // Recomputes the object rectangles after the link column changes.
            ItiApp.MainFrame.RefreshObjectRectList();

        }

        #endregion

        /// <summary>
        /// Empty Click handler.
        /// </summary>
        private void btnHankoMake_Click(object sender, EventArgs e)
        {

        }

        private void rd_check_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rd_cross_CheckedChanged(object sender, EventArgs e)
        {




        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void rd_circle_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rd_rectangle_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rd_circle_fill_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rd_rectangle_fill_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void lbl_color_Click(object sender, EventArgs e)
        {

        }

        #region "画像差し替え・イラスト定形化"

        /// <summary>
        /// The two tab labels act as a pair. Each handler acts only when its sender becomes
        /// selected, then deselects the other tab and swaps the visible panel.
        /// </summary>
        private void tabStyle_selectionChanged(object sender, System.EventArgs e)
        {
            if ((sender as LabelEx).Selected)
            {
                this.tabIllust.Selected = false;
                this.tmpPanelIllust.Visible = false;
                this.tmpPanelMain.Visible = true;
                this.tmpPanelMain.Focus(); //イベントを回避するため
                ItiApp.bIllustSelect = false;
                ItiApp.bmpIllust = null;
                // nIllustNum of -1 means no thumbnail is highlighted. Otherwise that thumbnail's
                // border is cleared before the selection resets.
                if (ItiApp.nIllustNum > -1)
                {
                    // This lookup relies on the thumbnail for that index existing in
                    // tmpPanelIllust.Controls.
                    PictureBox pic = this.tmpPanelIllust.Controls[ItiApp.nIllustNum] as PictureBox;
                    pic.BorderStyle = BorderStyle.None;
                }
                ItiApp.nIllustNum = -1;

            }
        }

        /// <summary>
        /// Shows the illustration panel and clears any earlier bitmap and highlighted thumbnail.
        /// </summary>
        private void tabIllust_selectionChanged(object sender, System.EventArgs e)
        {
            if ((sender as LabelEx).Selected)
            {
                this.tabStyle.Selected = false;
                this.tmpPanelMain.Visible = false;
                this.tmpPanelIllust.Visible = true;
                this.tmpPanelIllust.Focus(); //イベントを回避するため
                // The app-wide flag is true while the illustration tab is shown and false on the
                // style tab.
                ItiApp.bIllustSelect = true;
                ItiApp.bmpIllust = null;
                if (ItiApp.nIllustNum > -1)
                {
                    PictureBox pic = this.tmpPanelIllust.Controls[ItiApp.nIllustNum] as PictureBox;
                    pic.BorderStyle = BorderStyle.None;
                }
                ItiApp.nIllustNum = -1;
            }

        }

        /// <summary>
        /// 「参照」→画像選択
        /// </summary>
        private void bmp1_selection(object sender, System.EventArgs e)
        {
            // Does nothing unless the bitmap file exists in ItiApp.OcrTemplateBackImgPath.
            if (!File.Exists(ItiApp.OcrTemplateBackImgPath + "ill.bmp"))
                return;

            // The previous illustration bitmap is disposed before it is replaced.
            if (ItiApp.bmpIllust != null)
            {
                ItiApp.bmpIllust.Dispose();
                ItiApp.bmpIllust = null;
            }

            // The decoded bitmap is kept in the app-wide bmpIllust.
            ItiApp.bmpIllust = ImageCodec.Decode(ItiApp.OcrTemplateBackImgPath + "ill.bmp");

            // The file is deleted after decoding, so a later call returns early until a new file
            // is written.
            File.Delete(ItiApp.OcrTemplateBackImgPath + "ill.bmp");
            // Hands the current thumbnail index to the view, together with the bitmap just loaded.
            ItiApp.MainFrame.View.SetIllustImageFile(ItiApp.nIllustNum,true);
        }

        /// <summary>
        /// The thumbnail index is parsed from the sender's Tag.
        /// </summary>
        public void picIllust_Click(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            int tmp = Convert.ToInt32(pic.Tag.ToString());
            // Moves the highlight: the old thumbnail loses its border and the clicked one gets a
            // single border.
            if (ItiApp.nIllustNum != tmp)
            {
                PictureBox oldpic;
                if (ItiApp.nIllustNum > -1)
                {
                    oldpic = this.tmpPanelIllust.Controls[ItiApp.nIllustNum] as PictureBox;
                    oldpic.BorderStyle = BorderStyle.None;
                }
                pic = this.tmpPanelIllust.Controls[tmp] as PictureBox;
                pic.BorderStyle = BorderStyle.FixedSingle;
                ItiApp.nIllustNum = tmp;
            }

            // The view reads the new selection when it sets up image creation.
            ItiApp.MainFrame.View.SetImageCreateOption();

        }

        /// <summary>
        /// Selects the pressed thumbnail, the same way picIllust_Click does, and then starts a drag
        /// from the main frame.
        /// </summary>
        public void picIllust_MouseDown(object sender, MouseEventArgs e)
        {

            // Only a left press selects a thumbnail and starts a drag.
            if (e.Button != MouseButtons.Left) return;
            PictureBox pic = sender as PictureBox;
            int tmp = Convert.ToInt32(pic.Tag.ToString());
            if (ItiApp.nIllustNum != tmp)
            {
                PictureBox oldpic;
                if (ItiApp.nIllustNum > -1)
                {
                    oldpic = this.tmpPanelIllust.Controls[ItiApp.nIllustNum] as PictureBox;
                    oldpic.BorderStyle = BorderStyle.None;
                }
                pic = this.tmpPanelIllust.Controls[tmp] as PictureBox;
                pic.BorderStyle = BorderStyle.FixedSingle;
                ItiApp.nIllustNum = tmp;
            }

            // Starts the drag right away on the left press.
            ItiApp.MainFrame.picIllust_DoDragDrop();
        }

        /// <summary>
        /// A left release refreshes the view's image creation options.
        /// </summary>
        public void picIllust_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            ItiApp.MainFrame.View.SetImageCreateOption();
        }

        public void picIllust_MouseMove(object sender, MouseEventArgs e)
        {
            // The drag starts only if one from the gallery is not already running.
            if( e.Button == MouseButtons.Left && !ItiApp.MainFrame.bDragDropFromIllust)  ItiApp.MainFrame.picIllust_DoDragDrop();
        }

        /// <summary>
        /// Creates an illustration object in the view from the double-clicked thumbnail's index.
        /// </summary>
        private void picIllust_DoubleClick(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            int tmp = Convert.ToInt32(pic.Tag.ToString());
            ItiApp.MainFrame.View.CreateIllustImageObject(tmp);
        }
        
        /// <summary>
        /// Loads the drag cursor from the Resources folder under the application's startup path.
        /// </summary>
        private void tmpPanelIllust_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Turns off the default drag cursors so the panel's own cursor is shown.
            e.UseDefaultCursors = false;
            this.tmpPanelIllust.Cursor = new Cursor(Application.StartupPath + "\\Resources" + "\\TabbedValid.cur");
        }
        #endregion

        /// <summary>
        /// Container for designer components such as the tool tip. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            // The components are released only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the control tree. panel1 docks the tab strip (panel3) at the top and panel2 below
        /// it, and panel2 stacks tmpPanelMain and tmpPanelIllust at the same location. The
        /// TransButton checks raise selectionChanged, which is wired to the matching CheckedChanged
        /// handlers. The order of cmbClipStyle's six items fixes the +2 mapping to ItiKindShape,
        /// and numStar starts at 5 within 5 to 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiPrpImage));
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.toolTip = new BelneTo.Extension.ToolTipEx(this.components);
            this.cmbClipStyle = new System.Windows.Forms.ComboBox();
            this.chk_print = new System.Windows.Forms.CheckBox();
            this.labelTransColor = new System.Windows.Forms.Label();
            this.chk_fix = new System.Windows.Forms.CheckBox();
            this.numStar = new BelneTo.Extension.NumericUpDownEx();
            this.com_link_table = new System.Windows.Forms.ComboBox();
            this.chkLinkTable = new Itipro.extension.TransButton();
            this.chkTransparent = new Itipro.extension.TransButton();
            this.chkFixRate = new Itipro.extension.TransButton();
            this.btnSelectTransColor = new Itipro.extension.TransButton();
            this.btnChangeImage = new Itipro.extension.TransButton();
            this.picImageprp = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new BelneTo.Extension.PanelEx();
            this.tmpPanelIllust = new System.Windows.Forms.Panel();
            this.tmpPanelMain = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnFolderPath = new Itipro.extension.TransButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnHankoMake = new System.Windows.Forms.Button();
            this.FolderPath = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelEx9 = new Itipro.extension.LabelEx();
            this.labelEx2 = new Itipro.extension.LabelEx();
            this.labelEx5 = new Itipro.extension.LabelEx();
            this.labelEx6 = new Itipro.extension.LabelEx();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabIllust = new Itipro.extension.LabelEx();
            this.tabStyle = new Itipro.extension.LabelEx();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImageprp)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tmpPanelMain.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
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
            this.cmbClipStyle.Location = new System.Drawing.Point(150, 90);
            this.cmbClipStyle.Name = "cmbClipStyle";
            this.cmbClipStyle.Size = new System.Drawing.Size(86, 21);
            this.cmbClipStyle.TabIndex = 3;
            this.toolTip.SetToolTip(this.cmbClipStyle, "画像の切り抜き形状を設定します");
            this.cmbClipStyle.SelectedIndexChanged += new System.EventHandler(this.cmbClipStyle_SelectedIndexChanged);
            // 
            // chk_print
            // 
            this.chk_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_print.Image = ((System.Drawing.Image)(resources.GetObject("chk_print.Image")));
            this.chk_print.Location = new System.Drawing.Point(30, 240);
            this.chk_print.Name = "chk_print";
            this.chk_print.Size = new System.Drawing.Size(24, 24);
            this.chk_print.TabIndex = 1;
            this.toolTip.SetToolTip(this.chk_print, "オブジェクトを印刷対象にします");
            this.chk_print.UseVisualStyleBackColor = true;
            this.chk_print.Visible = false;
            this.chk_print.CheckedChanged += new System.EventHandler(this.chk_print_CheckedChanged);
            // 
            // labelTransColor
            // 
            this.labelTransColor.BackColor = System.Drawing.SystemColors.Window;
            this.labelTransColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTransColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelTransColor.Location = new System.Drawing.Point(121, 50);
            this.labelTransColor.Name = "labelTransColor";
            this.labelTransColor.Size = new System.Drawing.Size(69, 23);
            this.labelTransColor.TabIndex = 1;
            this.toolTip.SetToolTip(this.labelTransColor, "透過色");
            this.labelTransColor.Click += new System.EventHandler(this.labelTransColor_Click);
            // 
            // chk_fix
            // 
            this.chk_fix.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_fix.Image = ((System.Drawing.Image)(resources.GetObject("chk_fix.Image")));
            this.chk_fix.Location = new System.Drawing.Point(55, 240);
            this.chk_fix.Name = "chk_fix";
            this.chk_fix.Size = new System.Drawing.Size(24, 24);
            this.chk_fix.TabIndex = 2;
            this.toolTip.SetToolTip(this.chk_fix, "オブジェクトを固定します");
            this.chk_fix.UseVisualStyleBackColor = true;
            this.chk_fix.Visible = false;
            this.chk_fix.CheckedChanged += new System.EventHandler(this.chk_fix_CheckedChanged);
            // 
            // numStar
            // 
            this.numStar.DecimalPlaces = 0;
            this.numStar.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numStar.Location = new System.Drawing.Point(291, 91);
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
            // com_link_table
            // 
            this.com_link_table.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.com_link_table.Enabled = false;
            this.com_link_table.FormattingEnabled = true;
            this.com_link_table.Location = new System.Drawing.Point(119, 226);
            this.com_link_table.Name = "com_link_table";
            this.com_link_table.Size = new System.Drawing.Size(142, 21);
            this.com_link_table.TabIndex = 3;
            this.toolTip.SetToolTip(this.com_link_table, "関連付ける列を選択します");
            this.com_link_table.SelectedIndexChanged += new System.EventHandler(this.com_link_table_SelectedIndexChanged);
            // 
            // chkLinkTable
            // 
            this.chkLinkTable.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkLinkTable.BackColor = System.Drawing.Color.Transparent;
            this.chkLinkTable.Checkable = true;
            this.chkLinkTable.Checked = false;
            this.chkLinkTable.Image = global::BelneTo.Properties.Resources.check1;
            this.chkLinkTable.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chkLinkTable.ImageDisabledSelected = null;
            this.chkLinkTable.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chkLinkTable.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chkLinkTable.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chkLinkTable.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chkLinkTable.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chkLinkTable.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chkLinkTable.Location = new System.Drawing.Point(0, 2);
            this.chkLinkTable.Name = "chkLinkTable";
            this.chkLinkTable.Selectable = true;
            this.chkLinkTable.Selected = false;
            this.chkLinkTable.Size = new System.Drawing.Size(68, 25);
            this.chkLinkTable.TabIndex = 46;
            this.toolTip.SetToolTip(this.chkLinkTable, "表データの列を関連付けます");
            this.chkLinkTable.UseVisualStyleBackColor = false;
            this.chkLinkTable.selectionChanged += new System.EventHandler(this.chkTableLink_CheckedChanged);
            // 
            // chkTransparent
            // 
            this.chkTransparent.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkTransparent.BackColor = System.Drawing.Color.Transparent;
            this.chkTransparent.Checkable = true;
            this.chkTransparent.Checked = false;
            this.chkTransparent.Image = global::BelneTo.Properties.Resources.check1;
            this.chkTransparent.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chkTransparent.ImageDisabledSelected = null;
            this.chkTransparent.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chkTransparent.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chkTransparent.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chkTransparent.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chkTransparent.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chkTransparent.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chkTransparent.Location = new System.Drawing.Point(0, 2);
            this.chkTransparent.Name = "chkTransparent";
            this.chkTransparent.Selectable = true;
            this.chkTransparent.Selected = false;
            this.chkTransparent.Size = new System.Drawing.Size(68, 25);
            this.chkTransparent.TabIndex = 46;
            this.toolTip.SetToolTip(this.chkTransparent, "画像の特定の色を透過色として設定します");
            this.chkTransparent.UseVisualStyleBackColor = false;
            this.chkTransparent.selectionChanged += new System.EventHandler(this.chkTransparent_CheckedChanged);
            // 
            // chkFixRate
            // 
            this.chkFixRate.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.chkFixRate.BackColor = System.Drawing.Color.Transparent;
            this.chkFixRate.Checkable = true;
            this.chkFixRate.Checked = false;
            this.chkFixRate.Image = global::BelneTo.Properties.Resources.check1;
            this.chkFixRate.ImageDisabled = global::BelneTo.Properties.Resources.check7;
            this.chkFixRate.ImageDisabledSelected = null;
            this.chkFixRate.ImageDown = global::BelneTo.Properties.Resources.check3;
            this.chkFixRate.ImageDownChecked = global::BelneTo.Properties.Resources.check6;
            this.chkFixRate.ImageHover = global::BelneTo.Properties.Resources.check2;
            this.chkFixRate.ImageHoverChecked = global::BelneTo.Properties.Resources.check5;
            this.chkFixRate.ImageNormal = global::BelneTo.Properties.Resources.check1;
            this.chkFixRate.ImageNormalChecked = global::BelneTo.Properties.Resources.check4;
            this.chkFixRate.Location = new System.Drawing.Point(0, 2);
            this.chkFixRate.Name = "chkFixRate";
            this.chkFixRate.Selectable = true;
            this.chkFixRate.Selected = false;
            this.chkFixRate.Size = new System.Drawing.Size(68, 25);
            this.chkFixRate.TabIndex = 46;
            this.toolTip.SetToolTip(this.chkFixRate, "オブジェクトのサイズ変更時に縦横比を維持します");
            this.chkFixRate.UseVisualStyleBackColor = false;
            this.chkFixRate.selectionChanged += new System.EventHandler(this.chkFixRate_CheckedChanged);
            // 
            // btnSelectTransColor
            // 
            this.btnSelectTransColor.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnSelectTransColor.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectTransColor.Checkable = false;
            this.btnSelectTransColor.Checked = false;
            this.btnSelectTransColor.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectTransColor.Image")));
            this.btnSelectTransColor.ImageDisabled = null;
            this.btnSelectTransColor.ImageDisabledSelected = null;
            this.btnSelectTransColor.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnSelectTransColor.ImageDown")));
            this.btnSelectTransColor.ImageDownChecked = null;
            this.btnSelectTransColor.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnSelectTransColor.ImageHover")));
            this.btnSelectTransColor.ImageHoverChecked = null;
            this.btnSelectTransColor.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnSelectTransColor.ImageNormal")));
            this.btnSelectTransColor.ImageNormalChecked = null;
            this.btnSelectTransColor.Location = new System.Drawing.Point(1, 1);
            this.btnSelectTransColor.Name = "btnSelectTransColor";
            this.btnSelectTransColor.Selectable = false;
            this.btnSelectTransColor.Selected = false;
            this.btnSelectTransColor.Size = new System.Drawing.Size(125, 26);
            this.btnSelectTransColor.TabIndex = 51;
            this.toolTip.SetToolTip(this.btnSelectTransColor, "画像から透過色を抽出します");
            this.btnSelectTransColor.UseVisualStyleBackColor = false;
            this.btnSelectTransColor.Click += new System.EventHandler(this.btnSelectTransColor_Click);
            // 
            // btnChangeImage
            // 
            this.btnChangeImage.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnChangeImage.BackColor = System.Drawing.Color.Transparent;
            this.btnChangeImage.Checkable = false;
            this.btnChangeImage.Checked = false;
            this.btnChangeImage.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeImage.Image")));
            this.btnChangeImage.ImageDisabled = null;
            this.btnChangeImage.ImageDisabledSelected = null;
            this.btnChangeImage.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnChangeImage.ImageDown")));
            this.btnChangeImage.ImageDownChecked = null;
            this.btnChangeImage.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnChangeImage.ImageHover")));
            this.btnChangeImage.ImageHoverChecked = null;
            this.btnChangeImage.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnChangeImage.ImageNormal")));
            this.btnChangeImage.ImageNormalChecked = null;
            this.btnChangeImage.Location = new System.Drawing.Point(57, 317);
            this.btnChangeImage.Name = "btnChangeImage";
            this.btnChangeImage.Selectable = false;
            this.btnChangeImage.Selected = false;
            this.btnChangeImage.Size = new System.Drawing.Size(276, 42);
            this.btnChangeImage.TabIndex = 51;
            this.toolTip.SetToolTip(this.btnChangeImage, "ファイルを選択して別の画像に変更します");
            this.btnChangeImage.UseVisualStyleBackColor = false;
            this.btnChangeImage.Click += new System.EventHandler(this.btnChangeImage_Click);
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
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(134)))), ((int)(((byte)(221)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 446);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.tmpPanelMain);
            this.panel2.Controls.Add(this.tmpPanelIllust);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(10, 33);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(480, 413);
            this.panel2.TabIndex = 20;
            // 
            // tmpPanelIllust
            // 
            this.tmpPanelIllust.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tmpPanelIllust.BackColor = System.Drawing.Color.White;
            this.tmpPanelIllust.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelIllust.Margin = new System.Windows.Forms.Padding(0);
            this.tmpPanelIllust.Name = "tmpPanelIllust";
            this.tmpPanelIllust.Size = new System.Drawing.Size(497, 371);
            this.tmpPanelIllust.TabIndex = 64;
            // 
            // tmpPanelMain
            // 
            this.tmpPanelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tmpPanelMain.BackColor = System.Drawing.Color.White;
            this.tmpPanelMain.Controls.Add(this.btnChangeImage);
            this.tmpPanelMain.Controls.Add(this.panel8);
            this.tmpPanelMain.Controls.Add(this.panel7);
            this.tmpPanelMain.Controls.Add(this.btnHankoMake);
            this.tmpPanelMain.Controls.Add(this.FolderPath);
            this.tmpPanelMain.Controls.Add(this.panel6);
            this.tmpPanelMain.Controls.Add(this.panel4);
            this.tmpPanelMain.Controls.Add(this.panel5);
            this.tmpPanelMain.Controls.Add(this.com_link_table);
            this.tmpPanelMain.Controls.Add(this.numStar);
            this.tmpPanelMain.Controls.Add(this.chk_fix);
            this.tmpPanelMain.Controls.Add(this.labelTransColor);
            this.tmpPanelMain.Controls.Add(this.chk_print);
            this.tmpPanelMain.Controls.Add(this.cmbClipStyle);
            this.tmpPanelMain.Controls.Add(this.labelEx9);
            this.tmpPanelMain.Controls.Add(this.labelEx2);
            this.tmpPanelMain.Controls.Add(this.labelEx5);
            this.tmpPanelMain.Controls.Add(this.labelEx6);
            this.tmpPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tmpPanelMain.Name = "tmpPanelMain";
            this.tmpPanelMain.Size = new System.Drawing.Size(497, 371);
            this.tmpPanelMain.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel8.Controls.Add(this.btnFolderPath);
            this.panel8.Location = new System.Drawing.Point(315, 273);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(44, 28);
            this.panel8.TabIndex = 63;
            // 
            // btnFolderPath
            // 
            this.btnFolderPath.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btnFolderPath.BackColor = System.Drawing.Color.Transparent;
            this.btnFolderPath.Checkable = false;
            this.btnFolderPath.Checked = false;
            this.btnFolderPath.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderPath.Image")));
            this.btnFolderPath.ImageDisabled = null;
            this.btnFolderPath.ImageDisabledSelected = null;
            this.btnFolderPath.ImageDown = ((System.Drawing.Image)(resources.GetObject("btnFolderPath.ImageDown")));
            this.btnFolderPath.ImageDownChecked = null;
            this.btnFolderPath.ImageHover = ((System.Drawing.Image)(resources.GetObject("btnFolderPath.ImageHover")));
            this.btnFolderPath.ImageHoverChecked = null;
            this.btnFolderPath.ImageNormal = ((System.Drawing.Image)(resources.GetObject("btnFolderPath.ImageNormal")));
            this.btnFolderPath.ImageNormalChecked = null;
            this.btnFolderPath.Location = new System.Drawing.Point(1, 1);
            this.btnFolderPath.Name = "btnFolderPath";
            this.btnFolderPath.Selectable = false;
            this.btnFolderPath.Selected = false;
            this.btnFolderPath.Size = new System.Drawing.Size(40, 26);
            this.btnFolderPath.TabIndex = 51;
            this.btnFolderPath.UseVisualStyleBackColor = false;
            this.btnFolderPath.Click += new System.EventHandler(this.ImageFolderPath_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel7.Controls.Add(this.btnSelectTransColor);
            this.panel7.Location = new System.Drawing.Point(195, 47);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(130, 28);
            this.panel7.TabIndex = 63;
            // 
            // btnHankoMake
            // 
            this.btnHankoMake.Location = new System.Drawing.Point(222, 322);
            this.btnHankoMake.Name = "btnHankoMake";
            this.btnHankoMake.Size = new System.Drawing.Size(280, 29);
            this.btnHankoMake.TabIndex = 51;
            this.btnHankoMake.Text = "はんこを作成して挿入";
            this.btnHankoMake.UseVisualStyleBackColor = true;
            this.btnHankoMake.Visible = false;
            this.btnHankoMake.Click += new System.EventHandler(this.btnHankoMake_Click);
            // 
            // FolderPath
            // 
            this.FolderPath.Location = new System.Drawing.Point(120, 276);
            this.FolderPath.Name = "FolderPath";
            this.FolderPath.Size = new System.Drawing.Size(188, 20);
            this.FolderPath.TabIndex = 11;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel6.Controls.Add(this.chkFixRate);
            this.panel6.Location = new System.Drawing.Point(289, 124);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(70, 29);
            this.panel6.TabIndex = 61;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel4.Controls.Add(this.chkTransparent);
            this.panel4.Location = new System.Drawing.Point(289, 17);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(70, 29);
            this.panel4.TabIndex = 61;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.panel5.Controls.Add(this.chkLinkTable);
            this.panel5.Location = new System.Drawing.Point(289, 161);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(70, 29);
            this.panel5.TabIndex = 61;
            // 
            // labelEx9
            // 
            this.labelEx9.BackColor = System.Drawing.Color.Transparent;
            this.labelEx9.Checkable = false;
            this.labelEx9.Checked = false;
            this.labelEx9.Image = ((System.Drawing.Image)(resources.GetObject("labelEx9.Image")));
            this.labelEx9.ImageDisabled = null;
            this.labelEx9.ImageDown = null;
            this.labelEx9.ImageDownChecked = null;
            this.labelEx9.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx9.ImageHover")));
            this.labelEx9.ImageHoverChecked = null;
            this.labelEx9.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx9.ImageNormal")));
            this.labelEx9.ImageNormalChecked = null;
            this.labelEx9.Location = new System.Drawing.Point(10, 84);
            this.labelEx9.Name = "labelEx9";
            this.labelEx9.Selectable = false;
            this.labelEx9.Selected = false;
            this.labelEx9.Size = new System.Drawing.Size(353, 34);
            this.labelEx9.TabIndex = 47;
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Checkable = false;
            this.labelEx2.Checked = false;
            this.labelEx2.Image = ((System.Drawing.Image)(resources.GetObject("labelEx2.Image")));
            this.labelEx2.ImageDisabled = null;
            this.labelEx2.ImageDown = null;
            this.labelEx2.ImageDownChecked = null;
            this.labelEx2.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageHover")));
            this.labelEx2.ImageHoverChecked = null;
            this.labelEx2.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx2.ImageNormal")));
            this.labelEx2.ImageNormalChecked = null;
            this.labelEx2.Location = new System.Drawing.Point(10, 121);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Selectable = false;
            this.labelEx2.Selected = false;
            this.labelEx2.Size = new System.Drawing.Size(353, 34);
            this.labelEx2.TabIndex = 47;
            // 
            // labelEx5
            // 
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.Checkable = false;
            this.labelEx5.Checked = false;
            this.labelEx5.Image = ((System.Drawing.Image)(resources.GetObject("labelEx5.Image")));
            this.labelEx5.ImageDisabled = null;
            this.labelEx5.ImageDown = null;
            this.labelEx5.ImageDownChecked = null;
            this.labelEx5.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx5.ImageHover")));
            this.labelEx5.ImageHoverChecked = null;
            this.labelEx5.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx5.ImageNormal")));
            this.labelEx5.ImageNormalChecked = null;
            this.labelEx5.Location = new System.Drawing.Point(10, 10);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Selectable = false;
            this.labelEx5.Selected = false;
            this.labelEx5.Size = new System.Drawing.Size(353, 71);
            this.labelEx5.TabIndex = 47;
            // 
            // labelEx6
            // 
            this.labelEx6.BackColor = System.Drawing.Color.Transparent;
            this.labelEx6.Checkable = false;
            this.labelEx6.Checked = false;
            this.labelEx6.Image = ((System.Drawing.Image)(resources.GetObject("labelEx6.Image")));
            this.labelEx6.ImageDisabled = null;
            this.labelEx6.ImageDown = null;
            this.labelEx6.ImageDownChecked = null;
            this.labelEx6.ImageHover = ((System.Drawing.Image)(resources.GetObject("labelEx6.ImageHover")));
            this.labelEx6.ImageHoverChecked = null;
            this.labelEx6.ImageNormal = ((System.Drawing.Image)(resources.GetObject("labelEx6.ImageNormal")));
            this.labelEx6.ImageNormalChecked = null;
            this.labelEx6.Location = new System.Drawing.Point(10, 158);
            this.labelEx6.Name = "labelEx6";
            this.labelEx6.Selectable = false;
            this.labelEx6.Selected = false;
            this.labelEx6.Size = new System.Drawing.Size(353, 149);
            this.labelEx6.TabIndex = 47;
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Right;
            this.label23.Location = new System.Drawing.Point(490, 33);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(10, 413);
            this.label23.TabIndex = 22;
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Left;
            this.label24.Location = new System.Drawing.Point(0, 33);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(10, 413);
            this.label24.TabIndex = 21;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tabIllust);
            this.panel3.Controls.Add(this.tabStyle);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(500, 33);
            this.panel3.TabIndex = 19;
            // 
            // tabIllust
            // 
            this.tabIllust.BackColor = System.Drawing.Color.Transparent;
            this.tabIllust.Checkable = false;
            this.tabIllust.Checked = false;
            this.tabIllust.Image = global::BelneTo.Properties.Resources.propTabIllust1;
            this.tabIllust.ImageDisabled = global::BelneTo.Properties.Resources.propTabIllust1;
            this.tabIllust.ImageDown = global::BelneTo.Properties.Resources.propTabIllust3;
            this.tabIllust.ImageDownChecked = global::BelneTo.Properties.Resources.propTabIllust3;
            this.tabIllust.ImageHover = global::BelneTo.Properties.Resources.propTabIllust2;
            this.tabIllust.ImageHoverChecked = global::BelneTo.Properties.Resources.propTabIllust3;
            this.tabIllust.ImageNormal = global::BelneTo.Properties.Resources.propTabIllust1;
            this.tabIllust.ImageNormalChecked = global::BelneTo.Properties.Resources.propTabIllust3;
            this.tabIllust.Location = new System.Drawing.Point(87, 0);
            this.tabIllust.Name = "tabIllust";
            this.tabIllust.Selectable = true;
            this.tabIllust.Selected = false;
            this.tabIllust.Size = new System.Drawing.Size(70, 33);
            this.tabIllust.TabIndex = 9;
            this.tabIllust.selectionChanged += new System.EventHandler(this.tabIllust_selectionChanged);
            // 
            // tabStyle
            // 
            this.tabStyle.BackColor = System.Drawing.Color.Transparent;
            this.tabStyle.Checkable = false;
            this.tabStyle.Checked = true;
            this.tabStyle.Image = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabStyle.ImageDisabled = global::BelneTo.Properties.Resources.propTabSet1;
            this.tabStyle.ImageDown = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabStyle.ImageDownChecked = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabStyle.ImageHover = global::BelneTo.Properties.Resources.propTabSet2;
            this.tabStyle.ImageHoverChecked = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabStyle.ImageNormal = global::BelneTo.Properties.Resources.propTabSet1;
            this.tabStyle.ImageNormalChecked = global::BelneTo.Properties.Resources.propTabSet3;
            this.tabStyle.Location = new System.Drawing.Point(14, 0);
            this.tabStyle.Name = "tabStyle";
            this.tabStyle.Selectable = true;
            this.tabStyle.Selected = true;
            this.tabStyle.Size = new System.Drawing.Size(70, 33);
            this.tabStyle.TabIndex = 8;
            this.tabStyle.selectionChanged += new System.EventHandler(this.tabStyle_selectionChanged);
            // 
            // ItiPrpImage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(500, 446);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItiPrpImage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "画像";
            this.Load += new System.EventHandler(this.ItiPrpImage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImageprp)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tmpPanelMain.ResumeLayout(false);
            this.tmpPanelMain.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
