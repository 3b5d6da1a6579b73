using Itipro.extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet.Commons;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        private void menuBackgroundSetDPI_Click(object sender, EventArgs e)
        {
            if (this.Document.BackgroundImage != null)
            {
                // The confirmation appears only when an image is already loaded and OCR template
                // data is not shown.
                if (!ItiApp.OcrTemplateDataShow)
                {
                    if (MessageBox.Show(Properties.Resources.ConfirmAction,
                        Properties.Resources.ConfirmActionTitle, MessageBoxButtons.OKCancel) != DialogResult.OK) return;
                }
            }
            try
            {
                // History is cleared before the dialog opens, so it is lost even when the user
                // cancels.
                ItiUndoRedoAction.ClearHistory();
                BelneTo.PropSheet.Background.SetDPI dlg = new PropSheet.Background.SetDPI();
                dlg.textBoxDPI.Text = Convert.ToString(Convert.ToInt32(this.Document.BackgroundImage.HorizontalResolution));
                if (dlg.ShowDialog(ItiApp.MainFrame) == DialogResult.OK)
                {
                    float dpi = Convert.ToSingle(dlg.textBoxDPI.Text);

                    Bitmap bmpori = this.Document.BackgroundImage;
                    // The pixel size is rescaled so the physical size in inches stays the same. A
                    // 2000 px width at 200 dpi set to 300 dpi becomes 3000 px.
                    Bitmap bmp = new Bitmap(
                        Convert.ToInt32(dpi * bmpori.Width / bmpori.HorizontalResolution),
                        Convert.ToInt32(dpi * bmpori.Height / bmpori.VerticalResolution)
                    );
                    bmp.SetResolution(dpi, dpi); // (total pixels / inch) on both axes
                    Graphics gp = Graphics.FromImage(bmp);
                    gp.DrawImage(bmpori, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height));
                    gp.Dispose();

                    // The ratio is read from bmpori, which still has the old resolution. With 200
                    // set to 300 dpi it is 1.5.
                    ChangeGuideLine(dpi / bmpori.HorizontalResolution);

                    this.View.bIsGot_print_area_info = false;
                    this.Document.BackgroundImage = bmp;
                    
                    // The view is centred on the resized image, because the old centre was in the
                    // old pixel size.
                    this.Document.m_ptViewOffset = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);

                    ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
                    ItiApp.MainFrame.RefreshDrawCount = 2;

                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        // Every object is scaled by the horizontal ratio on both axes. At 1.5, a
                        // region of (100,40,50,20) becomes (150,60,75,30).
                        obj.Region = new RectangleF(obj.Region.X * (dpi / bmpori.HorizontalResolution), obj.Region.Y * (dpi / bmpori.HorizontalResolution),
                        obj.Region.Width * (dpi / bmpori.HorizontalResolution), obj.Region.Height * (dpi / bmpori.HorizontalResolution));
                    }
                    Workspace.Invalidate();
                    ResizeBackScreen(sender, e);
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    UpdateToolStrip();
                }
                dlg.Dispose();
                dlg = null;
            }
            catch (System.Exception ex)
            {
                ItiApp.WriteBJYLogFile(ex.ToString());
            }
        }
        private void menuBackgroundInitAngle_Click(object sender, EventArgs e)
        {
            // Resetting the angle neither asks for confirmation nor clears undo history, unlike
            // the resolution and offset handlers.
            this.Document.m_fAngle = 0;

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
            ItiApp.MainFrame.RefreshDrawCount = 2;
            this.Workspace.Invalidate();
        }

        private void menuBackgroundAdjustOffset_Click(object sender, EventArgs e)
        {
            if (this.Document.BackgroundImage != null)
            {
                if (!ItiApp.OcrTemplateDataShow)
                {
                    if (MessageBox.Show(Properties.Resources.ConfirmAction,
                        Properties.Resources.ConfirmActionTitle, MessageBoxButtons.OKCancel) != DialogResult.OK) return;
                }
            }
            // History is cleared before the dialog opens, so a cancelled offset change also loses
            // undo.
            ItiUndoRedoAction.ClearHistory();
            PropSheet.Commons.AdjustBackImageExt dlg = new PropSheet.Commons.AdjustBackImageExt();
            dlg.Image = this.Document.BackgroundImage;
            dlg.Offset = this.Document.m_ptfOffset;
            dlg.IsAppliedObjects = this.Document.m_bAppliedOffsetToObjects;
            dlg.Unit = (int)this._iti6document.m_enumUnit;
            dlg.GuidPosition = psGuid;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                PointF ptfOldOffset = this.Document.m_ptfOffset;
                this.Document.m_ptfOffset = dlg.Offset;
                // This becomes old minus new, the change still to undo. With an old offset of
                // (10,5) and a new one of (4,5) it is (6,0), and subtracting it below moves
                // objects by (-6,0), the same step the offset took.
                ptfOldOffset = new PointF(ptfOldOffset.X - this.Document.m_ptfOffset.X, ptfOldOffset.Y - this.Document.m_ptfOffset.Y);
                bool bIsAppliedOffsetToObjects = this.Document.m_bAppliedOffsetToObjects;
                this.Document.m_bAppliedOffsetToObjects = dlg.IsAppliedObjects;
                // Objects move only when they carry the offset. Turning it on adds the whole new
                // offset, turning it off removes the whole new offset, and keeping it on moves
                // them by the change alone. When it stays off, objects do not move.
                if (!bIsAppliedOffsetToObjects && this.Document.m_bAppliedOffsetToObjects)
                {
                    foreach (ItiDrawObject obj in this.Document.m_listObjects)
                    {
                        // In pixel display units the offset is scaled by the 1/0.72 factor before
                        // it reaches object coordinates. An offset of 7.2 moves an object by 10.
                        obj.Center = new PointF(obj.Center.X + this.Document.m_ptfOffset.X * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f  /*1/0.72f*/ : 1.0f),
                            obj.Center.Y + this.Document.m_ptfOffset.Y * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f)
                        );
                        // Line shapes also keep their position in Region, so it is moved by the
                        // same amount with its size unchanged. Other objects move through Center
                        // alone.
                        if (obj is ItiShape && (obj as ItiShape).m_shape == ItiKindShape.line)
                            obj.Region = new RectangleF(new PointF(obj.Region.Left + this.Document.m_ptfOffset.X * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f),
                                obj.Region.Top + this.Document.m_ptfOffset.Y * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f)), obj.Region.Size);
                    }
                }
                else if (bIsAppliedOffsetToObjects && !this.Document.m_bAppliedOffsetToObjects)
                {
                    foreach (ItiDrawObject obj in this.Document.m_listObjects)
                    {
                        obj.Center = new PointF(obj.Center.X - this.Document.m_ptfOffset.X * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f),
                            obj.Center.Y - this.Document.m_ptfOffset.Y * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f)
                        );
                        if (obj is ItiShape && (obj as ItiShape).m_shape == ItiKindShape.line)
                            obj.Region = new RectangleF(new PointF(obj.Region.Left - this.Document.m_ptfOffset.X * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f),
                                obj.Region.Top - this.Document.m_ptfOffset.Y * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f)), obj.Region.Size);
                    }
                }
                else if (bIsAppliedOffsetToObjects && this.Document.m_bAppliedOffsetToObjects)
                {
                    foreach (ItiDrawObject obj in this.Document.m_listObjects)
                    {
                        obj.Center = new PointF(obj.Center.X - ptfOldOffset.X * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f), 
                            obj.Center.Y - ptfOldOffset.Y * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f));

                        if (obj is ItiShape && (obj as ItiShape).m_shape == ItiKindShape.line)
                            obj.Region = new RectangleF(new PointF(obj.Region.Left - ptfOldOffset.X * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f),
                                    obj.Region.Top - ptfOldOffset.Y * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888888888888888888888888889f : 1.0f)), obj.Region.Size);
                    }
                }

                psGuid = dlg.GuidPosition;
                ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
                ItiApp.MainFrame.RefreshDrawCount = 2;
                this.Workspace.Invalidate();
            }
        }

        private void toolStripBackgroundZoomIn_Click(object sender, EventArgs e)
        {
            if (this.Document == null) return;
            bool bIsActive = this.Document.BackgroundImage != null;
            if (!bIsActive) return;
            // The early return happens only when the zoom is strictly above the largest entry. At
            // exactly the largest entry the code runs and the cap keeps the same value.
            if (ItiApp.MainFrame.Document.m_fZoom > Convert.ToSingle(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1]) / 100) return;
            // This takes the origin of the workspace's parent, given in workspace client
            // coordinates.
            Point ptViewPoint = this.Workspace.PointToClient(Workspace.Parent.PointToScreen(new Point()));
            PointF ptfLogicalPoint = ItiObjectView.ConvertToUnitPoint(ptViewPoint);

            int nNewZoom = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
            // This steps up to the next multiple of ten that is strictly higher. Both 120% and
            // 125% become 130%. The result is capped at the last entry of the zoom list.
            nNewZoom = (nNewZoom + 10) / 10;
            ItiApp.MainFrame.Document.m_fZoom = Math.Min(Convert.ToSingle(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1]) / 100, nNewZoom / 10.0f);

            ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100)) + "%";
            // IsLoading is set while the track bar value is changed from code, and
            // SelectedIndexChanged ignores any change made while it is set.
            IsLoading = true;
            ToolBackgroundTrackerBar.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
            IsLoading = false;
            Document.m_bIsAllView = false;
            ResizeBackScreen(sender, e);

            Point ptPhysicalPoint = ItiObjectView.ConvertToPhysicPixel(ptfLogicalPoint);
            ptfLogicalPoint = ptViewPoint;
            Point ptCrollPoint = new Point(ptViewPoint.X - this.HScrollObject.Value, ptViewPoint.Y - this.VScrollObject.Value);
            if (TextEditor.Visible) UpdateItiRectRegion();
            UpdateToolStrip();
        }

        private void toolStripBackgroundZoomOut_Click(object sender, EventArgs e)
        {
            if (this.Document == null) return;
            bool bIsActive = this.Document.BackgroundImage != null;
            if (!bIsActive) return;
            Point ptViewPoint = this.Workspace.PointToClient(Workspace.Parent.PointToScreen(new Point()));
            PointF ptfLogicalPoint = ItiObjectView.ConvertToUnitPoint(ptViewPoint);

            int nNewZoom = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
            // An exact multiple of ten drops a full step first, and anything else rounds down.
            // 120% becomes 110% and 125% becomes 120%.
            if (nNewZoom == nNewZoom / 10 * 10) nNewZoom -= 10;
            nNewZoom /= 10;
            // The value is clamped between the first and last zoom list entries, which this code
            // treats as the smallest and largest.
            ItiApp.MainFrame.Document.m_fZoom = Math.Max(Convert.ToSingle(ItiObjectView.m_nlistZoom[0]) / 100, nNewZoom / 10.0f);
            ItiApp.MainFrame.Document.m_fZoom = Math.Min(Convert.ToSingle(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1]) / 100, ItiApp.MainFrame.Document.m_fZoom);
            ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100)) + "%";

            Document.m_bIsAllView = false;
            IsLoading = true;
            ToolBackgroundTrackerBar.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
            IsLoading = false;
            ResizeBackScreen(sender, e);

            Point ptPhysicalPoint = ItiObjectView.ConvertToPhysicPixel(ptfLogicalPoint);
            ptfLogicalPoint = ptViewPoint;
            Point ptCrollPoint = new Point(ptViewPoint.X - this.HScrollObject.Value, ptViewPoint.Y - this.VScrollObject.Value);
            if (TextEditor.Visible) UpdateItiRectRegion();
            UpdateToolStrip();
        }

        private void toolStripBackgroundZoomNormal_Click(object sender, EventArgs e)
        {
            if (this.Document == null) return;
            bool bIsActive = this.Document.BackgroundImage != null;
            if (!bIsActive) return;
            // Index 4 of the zoom list is used as the normal zoom. It is clamped so that a shorter
            // list still gives a valid index.
            Document.m_nindexZoom = 4;
            Document.m_nindexZoom = Math.Min(Document.m_nindexZoom, ItiObjectView.m_nlistZoom.Length - 1);
            Document.m_nindexZoom = Math.Max(0, Document.m_nindexZoom);
            ItiApp.MainFrame.Document.m_fZoom = Convert.ToSingle(ItiObjectView.m_nlistZoom[Document.m_nindexZoom]) / 100;

            ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100)) + "%";
            Document.m_bIsAllView = false;
            IsLoading = true;
            ToolBackgroundTrackerBar.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
            IsLoading = false;
            ResizeBackScreen(sender, e);
            if (View.m_itiCreateOption == ItiEnumCreateOption.zoomIn) Workspace.Cursor = m_cursorZoomIn;
            if (View.m_itiCreateOption == ItiEnumCreateOption.zoomOut) Workspace.Cursor = m_cursorZoomOut;
            UpdateToolStrip();
        }

        private void toolStripBackgroundZoomAll_Click(object sender, EventArgs e)
        {
            // Fit-to-view is only flagged here, and ResizeBackScreen works out the actual zoom.
            Document.m_bIsAllView = true;
            ResizeBackScreen(sender, e);
            if (View.m_itiCreateOption == ItiEnumCreateOption.zoomIn) Workspace.Cursor = m_cursorZoomIn;
            if (View.m_itiCreateOption == ItiEnumCreateOption.zoomOut) Workspace.Cursor = m_cursorZoomOut;
            UpdateToolStrip();
        }

        private void toolStripComboBoxZoom_GotFocus(object sender, EventArgs e)
        {
            // Both flags stay true while the zoom box has focus and are cleared when focus leaves.
            bIsPropertyPanelFocused = true;
            bIsTablePanelFocused = true;
        }

        private void toolStripComboBoxZoom_LostFocus(object sender, EventArgs e)
        {
            // The percent sign is removed so the text can be parsed. Text that will not parse is
            // replaced with the current zoom, and nothing else changes.
            ToolComboBoxZoom.Text = ToolComboBoxZoom.Text.Replace("%", "");
            bIsPropertyPanelFocused = false;
            bIsTablePanelFocused = false;
            float zoomPercentage;
            bool bOK = float.TryParse(ToolComboBoxZoom.Text, out zoomPercentage);
            if (!bOK)
            {
                ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(Document.m_fZoom * 100)) + "%";
                IsLoading = true;
                ToolBackgroundTrackerBar.Value = Convert.ToInt32(Document.m_fZoom * 100);
                IsLoading = false;
            }
            else
            {
                zoomPercentage = Math.Min(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1], Math.Max(ItiObjectView.m_nlistZoom[0], zoomPercentage));
                // The value is clamped first and then rounded. Convert.ToInt32 rounds halves to
                // even, so 250.5 becomes 250 and 251.5 becomes 252.
                zoomPercentage = Convert.ToInt32(zoomPercentage);
                ToolComboBoxZoom.Text = Convert.ToString(zoomPercentage) + "%";
                Document.m_bIsAllView = false;
                IsLoading = true;
                ToolBackgroundTrackerBar.Value = (int)zoomPercentage;
                IsLoading = false;
                Document.m_fZoom = zoomPercentage / 100;
                // The view is rebuilt only once the main frame exists. Zoom and the controls are
                // updated either way.
                if (ItiApp.MainFrame != null) ResizeBackScreen(sender, e);
                UpdateToolStrip();
            }
        }

        private void toolStripComboBoxZoom_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.bIsHoldView == true) return;
            if (e.KeyData == Keys.Return)
            {
                // Return applies the typed zoom just as leaving the box does. Keys are ignored
                // while bIsHoldView is set.
                toolStripComboBoxZoom_LostFocus(sender, e);
            }
        }

        private void toolStripComboBoxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Document == null || Document.BackgroundImage == null) return;
            if (bIsOnlyTextAssign) return;
            if (IsLoading) return;
            // The index is -1 when the text was typed rather than picked, and typed text is
            // handled by the focus and Return path.
            if (ToolComboBoxZoom.SelectedIndex < 0) return;
            Document.m_nindexZoom = ToolComboBoxZoom.SelectedIndex;
            float zoomPercentage = Convert.ToSingle(ItiObjectView.m_nlistZoom[Document.m_nindexZoom]);
            zoomPercentage = Math.Min(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1], Math.Max(ItiObjectView.m_nlistZoom[0], zoomPercentage));
            ItiApp.MainFrame.Document.m_fZoom = zoomPercentage / 100;
            IsLoading = true;
            ToolBackgroundTrackerBar.Value = (int)zoomPercentage;
            IsLoading = false;
            Document.m_bIsAllView = false;
            ResizeBackScreen(sender, e);
            VerticalRuler.Invalidate();
            HorizontalRuler.Invalidate();
        }

        /// <summary>
        /// This only sets the zoom and the box text. The redraw happens in ValueChanged through
        /// ResizeBackScreen.
        /// </summary>
        private void ToolBackgroundTrackerBar_BeforeValueChanged()
        {
            if (IsLoading == true)
            {
                //enter 키를 누르지 않았을때 글자를 입력하고 표시변경인 경우 테블이 입력된 글을 찾지 못하게 되므로 enter를 눌러준다.
                this.Document.m_itiTable.KeyDown(new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
                IsLoading = false;
            }
            ToolComboBoxZoom.Text = ToolBackgroundTrackerBar.Value.ToString();
            ToolComboBoxZoom.Text = ToolComboBoxZoom.Text.Replace("%", "");
            bIsPropertyPanelFocused = false;
            bIsTablePanelFocused = false;
            float zoomPercentage;
            bool bOK = float.TryParse(ToolComboBoxZoom.Text, out zoomPercentage);
            if (!bOK)
            {
                ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(Document.m_fZoom * 100)) + "%";
            }
            else
            {
                zoomPercentage = Math.Min(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1], Math.Max(ItiObjectView.m_nlistZoom[0], zoomPercentage));
                zoomPercentage = Convert.ToInt32(zoomPercentage);
                ToolComboBoxZoom.Text = Convert.ToString(zoomPercentage) + "%";
                // Unlike the other zoom paths, m_fZoom changes here without a redraw until
                // ValueChanged runs.
                Document.m_fZoom = zoomPercentage / 100;
                Document.m_bIsAllView = false;
            }
        }

        private void ToolBackgroundTrackerBar_ValueChanged()
        {
            ResizeBackScreen(this, new EventArgs());
        }

        private void ToolBackgroundOverflowButton_Click(object sender, EventArgs e)
        {

        }
    }
}
