/*
 * Holds the main window's handlers for context menus, scrolling, resizing and in-place text
 * editing. It can also move the table area into a floating window. Document and View resolve to
 * the current page: Document passes CurrentPage to _iti6document on each access, and View indexes
 * the per-page viewer list with it. Two context menus, contextObjectView and
 * contextMenuForTextObj, share the bMouseIncontextObjectView flag. Their Closed and Closing
 * handlers use that flag to decide whether the other menu is closed or shown again. Scroll and
 * resize handlers move the workspace and repaint the rulers. They also call UpdateItiRectRegion so
 * the text editor overlay follows the rectangle being edited.
 */
namespace BelneTo
{
    using BelneTo.MainClasses;
    using BelneTo.Objects;
    using BelneTo.PropSheet;
    using BelneTo.PropSheet.Commons;
    using RibbonStyle;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using System.Drawing.Imaging;


    internal partial class MainFrame : Form, IMessageFilter
    {
        #region ツールチップの復元処理
        /// <summary>
        /// Walks every item on ToolTable. For each of the three wrapper kinds it empties the
        /// wrapper panel's tooltip with RemoveAll. It then flips the inner control's Enabled twice,
        /// so the value ends where it started but the control still sees two Enabled changes.
        /// </summary>
        private  void restoreToolStripTooltip()
        {
            foreach (ToolStripItem item in ToolTable.Items)
            {
                if (item is ItiToolStripRibbonButton)
                {
                    (((item as ItiToolStripRibbonButton).Control) as WrapPanel).tt.RemoveAll();
                    (item as ItiToolStripRibbonButton).ribbonButton.Enabled
                        = !((item as ItiToolStripRibbonButton).ribbonButton.Enabled);
                    (item as ItiToolStripRibbonButton).ribbonButton.Enabled
                        = !((item as ItiToolStripRibbonButton).ribbonButton.Enabled);
                }
                if (item is ItiToolStripComboBox)
                {
                    (((item as ItiToolStripComboBox).Control) as WrapPanel4Combo).tt.RemoveAll();
                    (item as ItiToolStripComboBox).cmbBox.Enabled
                        = !((item as ItiToolStripComboBox).cmbBox.Enabled);
                    (item as ItiToolStripComboBox).cmbBox.Enabled
                        = !((item as ItiToolStripComboBox).cmbBox.Enabled);
                }
                // The table panel item wraps two buttons, zoom in and zoom out, and each gets the
                // same clear-and-double-toggle treatment.
                if (item is ItiToolStripTablePanel)
                {
                    (((item as ItiToolStripTablePanel).ToolTableZoomIn.Control) as WrapPanel).tt.RemoveAll();
                    (item as ItiToolStripTablePanel).ToolTableZoomIn.Enabled = !(item as ItiToolStripTablePanel).ToolTableZoomIn.Enabled;
                    (item as ItiToolStripTablePanel).ToolTableZoomIn.Enabled = !(item as ItiToolStripTablePanel).ToolTableZoomIn.Enabled;

                    (((item as ItiToolStripTablePanel).ToolTableZoomOut.Control) as WrapPanel).tt.RemoveAll();
                    (item as ItiToolStripTablePanel).ToolTableZoomOut.Enabled = !(item as ItiToolStripTablePanel).ToolTableZoomOut.Enabled;
                    (item as ItiToolStripTablePanel).ToolTableZoomOut.Enabled = !(item as ItiToolStripTablePanel).ToolTableZoomOut.Enabled;
                }
            }
        }
        #endregion
        
        /// <summary>
        /// 表フォームドッキング
        /// </summary>
        private void toolStripTableDock_Click(object sender, EventArgs e)
        {
            // Only acts while ContainerTable still sits inside a split container panel. Once it
            // has been moved into the floating window, further clicks return here.
            if (!(this.ContainerTable.Parent is SplitterPanel)) return;
            m_bIsTablePanelDocked = true;
            // The frame receives the panel that held the table before it is re-parented below.
            ItiTblDlgFrame frmTbl = new ItiTblDlgFrame(this.ContainerTable.Parent as Panel);
            frmTbl.Controls.Clear();
            frmTbl.Text = "表データ";
            frmTbl.Controls.Add(this.ContainerTable);
            this.ContainerTable.Dock = DockStyle.Fill;
            ribbonTableWindow.Visible = false;
            // The window size is read from Panel2's width before Panel2 is collapsed a few lines
            // later, while that width still reflects the table area.
            Size size = new Size(this.ContainerAll.Panel2.Width, this.ContainerAll.Height);
            frmTbl.ClientSize = size;
            frmTbl.StartPosition = FormStartPosition.CenterScreen;
            frmTbl.BackColor = Color.FromArgb(150, 150, 150);
            this.ContainerAll.Panel2Collapsed = true;
            // Whether the floating table window stays above other windows follows the ShowAtTop
            // registry value.
            frmTbl.TopMost = ItiRegistry.AutoValue.ShowAtTop;
            frmTbl.Show(this);

            // Setting CanOverflow false and then true leaves it true, but the strip goes through
            // the property change again after the layout change.
            ToolTable.CanOverflow = false;
            ToolTable.CanOverflow = true;
            restoreToolStripTooltip();

            ResizeBackScreen(sender, e);       //サイズ変更は表示後変更される
        }

        #region イラスト辞書ドラッグ
        /// <summary>
        /// Starts a copy drag from the workspace panel whose payload is ItiApp.nIllustNum.
        /// </summary>
        public void picIllust_DoDragDrop()
        {
            DataObject d = new DataObject();
            // The flag is raised before DoDragDrop because that call does not return until the
            // drag ends, and drop handling runs during it.
            bDragDropFromIllust = true;
            this.WorkspacePanelObject.DoDragDrop(ItiApp.nIllustNum, DragDropEffects.Copy);
        }

        public void picIllust_DragLeave()
        {
            // Clears the flag so a later drag is not taken as coming from the illustration
            // dictionary.
            bDragDropFromIllust = false;
        }
        #endregion

        #region Documentプロパティ
        /// <summary>
        /// Both accessors first copy this.CurrentPage into _iti6document, so TabDocument is read or
        /// written for the page now shown. With no _iti6document, the setter does nothing and the
        /// getter returns null.
        /// </summary>
        public ItiDocument Document
        {
            set
            {
                if (_iti6document == null)
                    return;
                _iti6document.CurrentPage = this.CurrentPage;
                _iti6document.TabDocument = value;
            }
            get
            {
                if (_iti6document == null)
                    return null;

                _iti6document.CurrentPage = this.CurrentPage;
                return _iti6document.TabDocument;
            }
        }
        #endregion

        #region Viewプロパティ
        /// <summary>
        /// Keeps one viewer per page in _lstitiobject_viewer, indexed by CurrentPage.
        /// </summary>
        public ItiObjectView View
        {
            set
            {
                if (_lstitiobject_viewer == null)
                    return;

                // A page index past the end of the list is ignored. For example, with Count 2,
                // page 2 is accepted and appends, while page 3 returns here.
                if (this.CurrentPage != 0
                    && this.CurrentPage > _lstitiobject_viewer.Count)
                    return;

                // Assigning null removes the current page's viewer when one exists. Any non-null
                // value is inserted at CurrentPage, so an existing entry there moves one index up
                // rather than being replaced.
                if (value == null)
                {
                    if (this.CurrentPage < _lstitiobject_viewer.Count)
                        _lstitiobject_viewer.RemoveAt(this.CurrentPage);
                }
                else if (this.CurrentPage == _lstitiobject_viewer.Count)
                {
                    _lstitiobject_viewer.Insert(this.CurrentPage, value);
                }
                else
                    _lstitiobject_viewer.Insert(this.CurrentPage, value);
            }
            get
            {
                if (_lstitiobject_viewer == null)
                    return null;

                // Returns null for any page index outside 0..Count-1, including negative values
                // and an empty list.
                if (this.CurrentPage > _lstitiobject_viewer.Count - 1 ||
                    this.CurrentPage < 0)
                    return null;

                return _lstitiobject_viewer[this.CurrentPage];

            }
        }
        #endregion
        
        #region 「クローズイベント」関連参照メソッド

        private void CloseAllContextMenu()
        {
            contextObjectView.Close();
            contextMenuForTextObj.Close();
        }

        /// <summary>
        /// Losing activation of the main window closes the object view menu.
        /// </summary>
        private void MainFrame_Deactivate(object sender, EventArgs e)
        {
            contextObjectView.Close();
        }

        private void contextMenuForAlign_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // The equality test matches Alt held alone. Alt together with Shift or Ctrl does not
            // close the object view menu.
            if (Control.ModifierKeys == Keys.Alt)
                contextObjectView.Close();
        }

        /// <summary>
        /// When the pointer is not over the object view menu, that menu closes along with this one.
        /// When the pointer is over it, a visible menu with AutoClose off has AutoClose turned back
        /// on and is shown again.
        /// </summary>
        private void contextMenuForAlign_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (!bMouseIncontextObjectView)
                contextObjectView.Close();
            else
            {
                if (!contextObjectView.AutoClose)
                    if (contextObjectView.Visible)
                    {
                        contextObjectView.AutoClose = true;
                        contextObjectView.Show();
                    }
            }
        }

        private void contextMenuForTextObj_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (Control.ModifierKeys == Keys.Alt)
                contextObjectView.Close();
        }

        private void contextObjectView_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Reset here because the pointer can no longer be inside a closed menu. The
            // text-object menu's Closed handler reads this flag.
            bMouseIncontextObjectView = false;
            // A text menu that is still visible gets AutoClose back and is shown again.
            if (contextMenuForTextObj.Visible)
            {
                contextMenuForTextObj.AutoClose = true;
                contextMenuForTextObj.Show();
            }
        }
        /// <summary>
        /// Same rule as the align menu's Closed handler: close the object view menu unless the
        /// pointer is over it, otherwise restore its AutoClose and show it.
        /// </summary>
        private void contextMenuForTextObj_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (!bMouseIncontextObjectView)
                contextObjectView.Close();
            else
            {
                if (!contextObjectView.AutoClose)
                    if (contextObjectView.Visible)
                    {
                        contextObjectView.AutoClose = true;
                        contextObjectView.Show();
                    }
            }
        }
        #endregion
        #region コンテキストメニュー
        /// <summary>
        /// Enter and Hover both set the flag and Leave clears it. The Closed handlers use it to
        /// tell whether the pointer is over the object view menu.
        /// </summary>
        private void contextObjectView_MouseEnter(object sender, EventArgs e)
        {
            bMouseIncontextObjectView = true;
        }

        private void contextObjectView_MouseHover(object sender, EventArgs e)
        {
            bMouseIncontextObjectView = true;
        }

        private void contextObjectView_MouseLeave(object sender, EventArgs e)
        {
            bMouseIncontextObjectView = false;
        }

        /// <summary>
        /// Sets the enabled and checked state of the merge, print and lock items from the current
        /// selection. It reads the selection through ItiApp.MainFrame rather than this.
        /// </summary>
        private void contextObjectView_Opening(object sender, CancelEventArgs e)
        {
            MainFrame iti_mf = ItiApp.MainFrame;

            // With no frame or an empty selection, only print and lock are disabled. Merge keeps
            // whatever state the previous opening left it in.
            if (iti_mf == null ||
                iti_mf.View.SelctedObjectAll.Count == 0)
            {

                contextChkObjectPrint.Enabled = false;
                contextChkObjectLock.Enabled = false;
                return;
            }
            int cnt = iti_mf.View.SelctedObjectAll.Count;
            // Merge starts disabled and is enabled once a second selected object passes the
            // ItiRect type test, which also accepts derived types. For example, a rect, an image
            // and a rect enable it at the third object.
            contextMergeObject.Enabled = false;

            if (cnt > 1)
            {
                int rectCnt = 0;
                for (int icnt = 0; icnt < cnt; icnt++)
                {
                    if (iti_mf.View.SelctedObjectAll[icnt]
                        is BelneTo.Objects.ItiRect)
                    {
                        if((iti_mf.View.SelctedObjectAll[icnt] as BelneTo.Objects.ItiRect).IsInLabelTable)
                        {
                            
                        }
                        rectCnt += 1;
                        if (rectCnt > 1)
                        {
                            contextMergeObject.Enabled = true;
                        }
                    }

                }
            }
            bool bIsFixed = true;       // 固定かどうか
            bool bIsLock = true;        // 移動禁止かどうか
            bool boutflg = false;

            foreach (BelneTo.Objects.ItiDrawObject itiobject in iti_mf.View.SelctedObjectAll)
            {
                // This test needs the exact type ItiRect, ItiCheck or ItiImage, so subclasses are
                // skipped. The loop stops at the first such object that is not printed, after
                // boutflg has already been set.
                if (itiobject.GetType() == typeof(BelneTo.Objects.ItiRect) || itiobject.GetType() == typeof(BelneTo.Objects.ItiCheck)
                        || itiobject.GetType() == typeof(BelneTo.Objects.ItiImage))
                {
                    if (!itiobject.IsPrinted) bIsFixed = false;
                    boutflg = true;
                }
                if (!bIsFixed) break;
            }
            // The lock check is false if any selected object, any member of a selected group, or
            // any rect of a selected label table has SetLockRegion false. Groups and label tables
            // are matched by exact type only.
            foreach (BelneTo.Objects.ItiDrawObject itiobject in iti_mf.View.SelctedObjectAll)
            {
                if (itiobject.GetType() == typeof(BelneTo.Objects.ItiGroup))
                {
                    BelneTo.Objects.ItiGroup theitiobject = (BelneTo.Objects.ItiGroup)itiobject;
                    foreach (BelneTo.Objects.ItiDrawObject o in theitiobject.m_listGroupObject)
                    {
                        if (o.SetLockRegion == false)
                        {
                            bIsLock = false;
                            break;
                        }
                    }
                }
                else if (itiobject.GetType() == typeof(BelneTo.Objects.ItiLabelTable))
                {
                    BelneTo.Objects.ItiLabelTable theitiobject = (BelneTo.Objects.ItiLabelTable)itiobject;
                    foreach (BelneTo.Objects.ItiRect o in theitiobject.m_listRects)
                    {
                        if (o.SetLockRegion == false)
                        {
                            bIsLock = false;
                            break;
                        }
                    }
                }
                if (itiobject.SetLockRegion == false)
                    bIsLock = false;

                if (!bIsLock) break;
            }

            // The print item is enabled only when a rect, check or image is selected. Without one
            // it is disabled and still shown as checked, because bIsFixed starts true.
            contextChkObjectPrint.Enabled = boutflg;
            contextChkObjectLock.Enabled = true;

            // 画面を更新
            contextChkObjectPrint.Checked = bIsFixed;
            contextChkObjectLock.Checked = bIsLock;
        }
        #endregion
        #region InitContextMenuForTextObj
        /// <summary>
        /// Copies the state of the property sheet m_prpRect and of form_view_fixsub's name box into
        /// the text-object context menu controls. If either source is missing, nothing is copied.
        /// </summary>
        private void InitContextMenuForTextObj()
        {
            if (m_prpRect == null) return;
            if (ItiApp.MainFrame.form_view_fixsub == null) return;

            // 枠名
            controlMenuForTextObj.txt_name.Enabled
                = ItiApp.MainFrame.form_view_fixsub.txt_name.Enabled;

            // IsLoading is true only while the name text is copied. The font and check-box copies
            // below run with it false.
            IsLoading = true;

            controlMenuForTextObj.txt_name.Text
                 = ItiApp.MainFrame.form_view_fixsub.txt_name.Text;

            IsLoading = false;

            // フォント名コンボボックス追加
            if (controlMenuForTextObj.comboBoxFontName.Items.Count != m_prpRect.comboBoxFontName.Items.Count)
            {
                // The font list is rebuilt only when the item counts differ, so two lists of the
                // same length are left as they are.
                controlMenuForTextObj.comboBoxFontName.Items.Clear();
                foreach (String strName in m_prpRect.comboBoxFontName.Items)
                    controlMenuForTextObj.comboBoxFontName.Items.Add(strName);
            }

            controlMenuForTextObj.comboBoxFontName.Enabled
                = m_prpRect.comboBoxFontName.Enabled;

            // The text is set after the list is filled, so it can match an entry that was just
            // added.
            controlMenuForTextObj.comboBoxFontName.Text
                 = m_prpRect.comboBoxFontName.Text;

            // フォントサイズ
            controlMenuForTextObj.comboBoxFontSize.Enabled
                = m_prpRect.comboBoxFontSize.Enabled;

            controlMenuForTextObj.comboBoxFontSize.Text
                 = m_prpRect.comboBoxFontSize.Text;

            // フォントサイズ文字数自動調整
            controlMenuForTextObj.checkBoxFontSizeAuto.Enabled =
                m_prpRect.checkBoxFontSizeAuto.Enabled;

            controlMenuForTextObj.checkBoxFontSizeAuto.Checked =
                 m_prpRect.checkBoxFontSizeAuto.Checked;


            // The fix and print boxes take their state from the first rect in m_itiListRect. A
            // null or empty list leaves them as they were.
            ItiDrawObject ido = null;
            if (m_prpRect.m_itiListRect != null
                && m_prpRect.m_itiListRect.Count > 0)
                ido = m_prpRect.m_itiListRect[0];
            if (ido != null)
            {
                // processHandle is turned off on both boxes while their Checked values are set,
                // then turned back on. The print box shows the inverse of IsPrinted.
                controlMenuForTextObj.chk_fix.processHandle
                    = controlMenuForTextObj.chk_print.processHandle = false;
                controlMenuForTextObj.chk_fix.Checked
                    = ido.SetLockRegion;
                controlMenuForTextObj.chk_print.Checked
                    = !ido.IsPrinted;
                controlMenuForTextObj.chk_fix.processHandle
                    = controlMenuForTextObj.chk_print.processHandle = true;
            }

            // 太字
            controlMenuForTextObj.checkBoxFontBold.Enabled =
                m_prpRect.checkBoxFontBold.Enabled;

            // 斜体
            controlMenuForTextObj.checkBoxFontItalic.Enabled =
                m_prpRect.checkBoxFontItalic.Enabled;

            // 取り消し線
            controlMenuForTextObj.checkBoxFontStrike.Enabled =
                m_prpRect.checkBoxFontStrike.Enabled;

            // 下線
            controlMenuForTextObj.checkBoxFontUnderline.Enabled =
                m_prpRect.checkBoxFontUnderline.Enabled;


            // 太字
            controlMenuForTextObj.checkBoxFontBold.Checked =
                m_prpRect.checkBoxFontBold.Checked;

            // 斜体
            controlMenuForTextObj.checkBoxFontItalic.Checked =
                m_prpRect.checkBoxFontItalic.Checked;

            // 取り消し線
            controlMenuForTextObj.checkBoxFontStrike.Checked =
                m_prpRect.checkBoxFontStrike.Checked;

            // 下線
            controlMenuForTextObj.checkBoxFontUnderline.Checked =
                m_prpRect.checkBoxFontUnderline.Checked;

            // フォント色
            controlMenuForTextObj.labelFontColor.BackColor =
                m_prpRect.labelFontColor.BackColor;

            // 行間隔
            controlMenuForTextObj.numericUpDownLineSpace.Enabled =
                m_prpRect.numericUpDownLineSpace.Enabled;
            // The numeric values for line spacing and letter spacing are copied with IsLoading
            // raised around each assignment.
            IsLoading = true;
            controlMenuForTextObj.numericUpDownLineSpace.Value =
                m_prpRect.numericUpDownLineSpace.Value;
            IsLoading = false;

            // 文字間隔
            controlMenuForTextObj.numericUpDownLetterDistance.Enabled =
                m_prpRect.numericUpDownLetterDistance.Enabled;
            IsLoading = true;
            controlMenuForTextObj.numericUpDownLetterDistance.Value =
                m_prpRect.numericUpDownLetterDistance.Value;
            IsLoading = false;
        }
        #endregion
        #region マウスイベント

        /// <summary>
        /// Moves the workspace up by the scroll value and stores the position as a ratio of the
        /// scrollable range. For example, Maximum 1100, LargeChange 100 and NewValue 500 give
        /// 500/1000 = 0.5.
        /// </summary>
        private void vscrollObjectView_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.WorkspaceLocation = new System.Drawing.Point(this.WorkspaceLocation.X, -e.NewValue);
            Document.VPositionRatio = ((float)e.NewValue) / ((float)(this.VScrollObject.Maximum - this.VScrollObject.LargeChange));
            // Calls the ValueChanged handler directly, so a Scroll event also repaints the ruler
            // and moves the editor.
            vscrollObjectView_ValueChanged(sender, e);
        }

        private void vscrollObjectView_ValueChanged(object sender, EventArgs e)
        {
            // Update right after Invalidate makes the ruler repaint immediately instead of waiting
            // for the message queue.
            this.VerticalRuler.Invalidate();
            this.VerticalRuler.Update();
            UpdateItiRectRegion();
            // In continuous mode the workspace background is flagged for one redraw.
            if (Document.m_bIsContinueModeOn)
            {
                IsRefreshWorkspaceBack = true;
                RefreshDrawCount = 1;
            }

            Workspace.Invalidate();
        }

        /// <summary>
        /// Horizontal counterpart of the vertical handler, with the redraw done inline. It does not
        /// set the continuous-mode background flags.
        /// </summary>
        private void hscrollObjectView_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.WorkspaceLocation = new System.Drawing.Point(-e.NewValue, this.WorkspaceLocation.Y);
            Document.HPositionRatio = ((float)e.NewValue) / ((float)(this.HScrollObject.Maximum - this.HScrollObject.LargeChange));

            this.HorizontalRuler.Invalidate();
            this.HorizontalRuler.Update();
            UpdateItiRectRegion();
            Workspace.Invalidate();
        }
        #endregion

        #region ItiFormatBox表示
        internal void ShowItiFormatBox(ItiRect itiRect)
        {
            // Null rects and rects marked NoLinkData do not open the editor.
            if (itiRect == null || itiRect.NoLinkData)
                return;
            // A rect bound to a table field (TableFieldIndex of 0 or more) or to a fixed cell
            // cannot be edited while the table data is linked, and a message is shown instead.
            if ((itiRect.TableFieldIndex > -1 || itiRect.UseFixCell)
                && Document.m_itiTable.m_bTableDataLinked)
            {
                MessageBox.Show("表データが読み取り専用のため、オブジェクトの内容を変更できません。", Application.ProductName);
            }
            else
            {
                // The rect currently in the editor is saved before m_itiRect is replaced, so
                // pending edits go to the old rect.
                TextEditor.SaveItiRect();

                TextEditor.m_itiRect = itiRect;

                TextEditor.State = EDITOR_STATE.EDITING;
                Workspace.Invalidate();
            }
        }
        #endregion

        #region 「UpdateRegion」

        /// <summary>
        /// Places and sizes the TextEditor overlay over the rect being edited. It returns without
        /// doing anything when no rect is being edited.
        /// </summary>
        public void UpdateItiRectRegion()
        {
            ItiRect itiRect = TextEditor.m_itiRect;

            if (itiRect == null)
                return;

            System.Drawing.Point p;
            p = new System.Drawing.Point();

            // r is the rect's bounds, worked out from its center and size.
            RectangleF r = new RectangleF(
                itiRect.Center.X - itiRect.Size.Width / 2,
                itiRect.Center.Y - itiRect.Size.Height / 2,
                itiRect.Size.Width,
                itiRect.Size.Height);


            // Document coordinates are shifted by half the background image, halved with integer
            // division, before conversion. In system pixel mode the zoom is applied directly:
            // r.Left of -50, a background width of 400 and zoom 2 give (-50 + 200) * 2 = 300.
            if (!ItiDocument.DisplaySystemPixelUnit)
                p = this.Workspace.PointToScreen(ItiObjectView.ConvertToPhysicPixel(new PointF(
                    itiRect.Region.Left + this.Document.BackgroundImage.Width / 2,
                    itiRect.Region.Top + this.Document.BackgroundImage.Height / 2)));
            else
                p = this.Workspace.PointToScreen(new System.Drawing.Point(
                    Convert.ToInt32((r.Left + this.Document.BackgroundImage.Width / 2) * ItiApp.MainFrame.Document.m_fZoom),
                    Convert.ToInt32((r.Top + this.Document.BackgroundImage.Height / 2) * ItiApp.MainFrame.Document.m_fZoom)));


            // The screen point is converted to the coordinates of the workspace's parent and then
            // offset by WorkspaceLocation, which carries the scroll offset.
            p = this.Workspace.Parent.PointToClient(p);

            TextEditor.Location = new System.Drawing.Point(
                p.X + WorkspaceLocation.X,
                p.Y + WorkspaceLocation.Y);

            // In system pixel mode the size is rounded up before zoom and then converted with
            // banker's rounding. For example, a width of 10.2 at zoom 1.5 gives 11 * 1.5 = 16.5,
            // which becomes 16.
            if (!ItiDocument.DisplaySystemPixelUnit)
                p = ItiObjectView.ConvertToPhysicPixel(new PointF(r.Width, r.Height));
            else
                p = new System.Drawing.Point(Convert.ToInt32(
                                     Math.Ceiling((double)r.Width) * ItiApp.MainFrame.Document.m_fZoom
                                     ),
                              Convert.ToInt32(Math.Ceiling((double)r.Height) * 
                                     ItiApp.MainFrame.Document.m_fZoom));
            // One pixel is added in each direction to the computed size.
            TextEditor.Size = new System.Drawing.Size(p.X + 1, p.Y + 1);
        }

        #endregion


        #region GetSpread
        public ItiFpSpread GetSpread()
        {
            // Returns SpreadTemp while ItiApp.IsTempSpread is set and SpreadMain otherwise.
            return (ItiApp.IsTempSpread ? SpreadTemp : SpreadMain);
        }
        #endregion
        #region リサイズ
        /// <summary>
        ///   (-) コンテナサイズ変更イベントハンドラー
        /// <para>     コンテナのサイズの変更に応じてオブジェクトビューのサイズを修正します。</para>
        /// </summary>
        public void ResizeSplitContainer(object sender, EventArgs e)
        {
            if (this.Document == null)
                return;

            // A resize outside of opening a document turns off the all-view mode.
            if (!isOpening) this.Document.m_bIsAllView = false;
            this.SpreadMain.BorderStyle = BorderStyle.FixedSingle;
            // The table container's sizes are set only once, guarded by
            // m_bCotainerTableSizeSetting, and only after Panel2 has a positive width. Panel1 gets
            // the toolbar height plus 25 and Panel2 gets the rest. The splitter distance from the
            // registry is then applied over these sizes.
            if (this.ContainerAll.Panel2.Width > 0 && !m_bCotainerTableSizeSetting)
            {
                this.ContainerTable.Size = new Size(this.ContainerAll.Panel2.Width, this.ContainerAll.Panel2.Height);
                this.ContainerTable.Panel1.Size
                    = new Size(this.ContainerAll.Panel2.Width, ToolTable.Height + 25);

                this.ContainerTable.Panel2.Size
                    = new Size(this.ContainerAll.Panel2.Width, this.ContainerAll.Panel2.Height - this.ContainerTable.Panel1.Height);

                ContainerTable.SplitterDistance
                    = ItiRegistry.AutoValue.SplitterTableDistance;
                m_bCotainerTableSizeSetting = true;
            }

            this.ResizeBackScreen(sender, e);       //サイズ変更

            // Focus returns to the workspace after a resize unless the text editor is editing, so
            // typing in the editor keeps its focus.
            if (!(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING))
                this.Workspace.Focus();
        }
        #endregion

    }

}
