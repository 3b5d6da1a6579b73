/*
 * Handles the background offset dialog and all the background zoom controls: the zoom-in,
 * zoom-out, normal and fit-all buttons, the zoom combo box and the trackbar. Zoom is held in
 * Document.m_fZoom as a fraction (1.0 shows as "100%") and is copied into the combo text and the
 * trackbar value. Except for fit-all, each path clamps the percentage to the first and last
 * entries of ItiObjectView.m_nlistZoom, clears m_bIsAllView, then calls ResizeBackScreen.
 * IsLoading is raised around programmatic trackbar updates, and the combo and trackbar handlers
 * check it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        /// <summary>
        /// Lets the user edit the background offset, its guide position and whether the offset is
        /// applied to drawing objects, then moves every object so its position matches the new
        /// settings.
        /// </summary>
        private void menuBackgroundAdjustOffset_Click(object sender, EventArgs e)
        {

            // Changing the offset of an image that is already placed needs confirmation; with no
            // background image the dialog opens at once.
            if ((Document.BackgroundImage != null))
            {
                if (MessageBox.Show(
                     BelneTo.Properties.Resources.ConfirmAction,
                      BelneTo.Properties.Resources.ConfirmActionTitle,
                       System.Windows.Forms.MessageBoxButtons.OKCancel)
                        != DialogResult.OK)
                {
                    return;
                }
            }

            // The dialog starts from the document's current offset, applied flag, unit and guide
            // position, so cancelling leaves them unchanged.
            PropSheet.Commons.AdjustBackImageExt form = new PropSheet.Commons.AdjustBackImageExt();
            form.Image = Document.BackgroundImage;
            form.Offset = Document.m_ptfOffset;
            form.IsAppliedObjects = Document.m_bAppliedOffsetToObjects;
            form.Unit = (int)_iti6document.m_enumUnit;
            form.GuidPosition = psGuid;

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                // prepare first holds the old offset and then becomes old minus new. For example,
                // an old offset of (10,5) and a new one of (4,5) give prepare = (6,0).
                PointF prepare = Document.m_ptfOffset;
                Document.m_ptfOffset = form.Offset;

                prepare = new PointF(prepare.X - Document.m_ptfOffset.X
                    , prepare.Y - Document.m_ptfOffset.Y);

                // The old applied flag and the new one select which shift to make; when neither is
                // applied, objects are not moved.
                bool preApplied = Document.m_bAppliedOffsetToObjects;
                Document.m_bAppliedOffsetToObjects = form.IsAppliedObjects;

                // When the offset is newly applied, each object moves by the full new offset. The
                // offset is scaled by 1.3888888 when DisplaySystemPixelUnit is set, and by 1
                // otherwise.
                if (preApplied == false && Document.m_bAppliedOffsetToObjects == true)
                {
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        obj.Center = new PointF(obj.Center.X + Document.m_ptfOffset.X
                            * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1)
                            , obj.Center.Y + Document.m_ptfOffset.Y
                            * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1));

                        // Line shapes store their position in Region as well as Center, so the
                        // top-left of the Region is shifted by the same amount while its size is
                        // kept.
                        if (obj is ItiShape && ((ItiShape)obj).m_shape == ItiKindShape.line)
                        {
                            obj.Region = new RectangleF(
                                new PointF(obj.Region.Left + Document.m_ptfOffset.X
                                * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1),
                                obj.Region.Top + Document.m_ptfOffset.Y
                                * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1))
                                , obj.Region.Size);
                        }
                    }
                }
                else if (preApplied == true && Document.m_bAppliedOffsetToObjects == false)
                {
                    // When the offset is no longer applied, prepare + new offset equals the old
                    // offset, so this removes exactly what was added earlier.
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        obj.Center = new PointF(obj.Center.X - (prepare.X + Document.m_ptfOffset.X)
                            * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1)
                            , obj.Center.Y - (prepare.Y + Document.m_ptfOffset.Y)
                            * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1));

                        if (obj is ItiShape && ((ItiShape)obj).m_shape == ItiKindShape.line)
                        {
                            obj.Region = new RectangleF(
                                new PointF(obj.Region.Left - (prepare.X + Document.m_ptfOffset.X)
                                * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1),
                                obj.Region.Top - (prepare.Y + Document.m_ptfOffset.Y)
                                * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1))
                                , obj.Region.Size);
                        }
                    }
                }
                else if (preApplied == true && Document.m_bAppliedOffsetToObjects == true)
                {
                    // When the offset stays applied, objects move by the change alone. Subtracting
                    // prepare (old - new) means that with the example values (6,0), X drops by 6.
                    foreach (ItiDrawObject obj in Document.m_listObjects)
                    {
                        obj.Center = new PointF(obj.Center.X - prepare.X
                            * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1)
                            , obj.Center.Y - prepare.Y
                            * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1));


                        if (obj is ItiShape && ((ItiShape)obj).m_shape == ItiKindShape.line)
                        {
                            obj.Region = new RectangleF(
                                new PointF(obj.Region.Left - prepare.X
                                * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1),
                                obj.Region.Top - prepare.Y
                                * (ItiDocument.DisplaySystemPixelUnit ? 1.3888888f : 1))
                                , obj.Region.Size);

                        }
                    }
                }

                // The guide position is stored only when the dialog returns OK.
                psGuid = form.GuidPosition;
                ItiApp.MainFrame.IsRefreshWorkspaceBack = true;
                // These flags ask the main frame to redraw the workspace background before the
                // invalidate below repaints it.
                ItiApp.MainFrame.RefreshDrawCount = 2;
                Workspace.Invalidate();
            }

        }
        #region Zoom
        /// <summary>
        /// Raises the zoom to the next higher multiple of 10 percent, capped at the last entry of
        /// m_nlistZoom.
        /// </summary>
        private void toolStripBackgroundZoomIn_Click(object sender, EventArgs e)
        {
            if (Document == null)
            {
                return;
            }
            if (Document.BackgroundImage == null)
            {
                return;
            }

            // Returns only when the zoom is already above the maximum; at exactly the maximum it
            // continues, and the Math.Min below keeps it there.
            if (ItiApp.MainFrame.Document.m_fZoom > Convert.ToSingle(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1]) / 100f)
            {
                return;
            }

            // Takes the parent's origin in workspace client coordinates and converts it to unit
            // coordinates before the zoom changes.
            Point ptMouse = Workspace.PointToClient(Workspace.Parent.PointToScreen(new Point()));
            PointF ptfMouse = ItiObjectView.ConvertToUnitPoint(ptMouse);

            // Integer division rounds up to the next tenth. For example, 125% becomes (125+10)/10
            // = 13, which gives 1.3, and 130% becomes 14, which gives 1.4.
            int zoom = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
            zoom = (zoom + 10) / 10;
            ItiApp.MainFrame.Document.m_fZoom = Math.Min(Convert.ToSingle(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1]) / 100f, zoom / 10f);

            ToolComboBoxZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100f)) + "%";
            // IsLoading is true while the trackbar value is set. If that setter raises
            // ToolBackgroundTrackerBar_ValueChanged, the handler takes its IsLoading branch.
            IsLoading = true;
            ToolBackgroundTrackerBar.BarControl.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100f);
            IsLoading = false;

            // An explicit zoom level ends fit-all mode; ResizeBackScreen is called only after
            // m_fZoom and m_bIsAllView hold their new values.
            Document.m_bIsAllView = false;

            ResizeBackScreen(sender, e);
            ItiObjectView.ConvertToPhysicPixel(ptfMouse);

            ptfMouse = ptMouse;
            ptMouse = new Point(ptMouse.X - this.HScrollObject.Value
                , ptMouse.Y - this.VScrollObject.Value);

            // An open text editor has its region recalculated so that it follows the new scale.
            if (TextEditor.Visible)
            {
                UpdateItiRectRegion();
            }

            UpdateToolStrip();
        }

        /// <summary>
        /// Lowers the zoom to the next lower multiple of 10 percent, clamped to the range of
        /// m_nlistZoom.
        /// </summary>
        private void toolStripBackgroundZoomOut_Click(object sender, EventArgs e)
        {
            if (Document == null)
            {
                return;
            }

            if (Document.BackgroundImage == null)
            {
                return;
            }

            Point ptMouse = Workspace.PointToClient(Workspace.Parent.PointToScreen(new Point()));
            PointF ptfMouse = ItiObjectView.ConvertToUnitPoint(ptMouse);
            int zoom = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100);
            // An exact multiple steps down a full 10, and any other value is truncated down. For
            // example, 130% becomes 120%, while 125% becomes 12 and then 1.2.
            if (zoom == (zoom / 10) * 10)
            {
                zoom -= 10;
            }

            zoom /= 10;
            // The lower bound is the first entry of m_nlistZoom. The second clamp also brings a
            // zoom that was above the maximum back into range.
            ItiApp.MainFrame.Document.m_fZoom = Math.Max(Convert.ToSingle(ItiObjectView.m_nlistZoom[0]) / 100f, zoom / 10f);
            ItiApp.MainFrame.Document.m_fZoom = Math.Min(Convert.ToSingle(ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1]) / 100f, ItiApp.MainFrame.Document.m_fZoom);

            ToolComboBoxZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100f)) + "%";

            Document.m_bIsAllView = false;
            IsLoading = true;
            ToolBackgroundTrackerBar.BarControl.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100f);
            IsLoading = false;

            ResizeBackScreen(sender, e);
            ItiObjectView.ConvertToPhysicPixel(ptfMouse);
            ptfMouse = ptMouse;
            ptMouse = new Point(ptMouse.X - this.HScrollObject.Value
                , ptMouse.Y - this.VScrollObject.Value);

            if (TextEditor.Visible)
            {
                UpdateItiRectRegion();
            }

            UpdateToolStrip();
        }

        /// <summary>
        /// Sets the zoom to the m_nlistZoom entry at index 4, clamped into the list's bounds so a
        /// shorter list cannot overflow.
        /// </summary>
        private void toolStripBackgroundZoomNormal_Click(object sender, EventArgs e)
        {
            if (Document == null)
            {
                return;
            }

            if (Document.BackgroundImage == null)
            {
                return;
            }
            Document.m_nindexZoom = 4;

            Document.m_nindexZoom = Math.Min(Document.m_nindexZoom, ItiObjectView.m_nlistZoom.Length - 1);
            Document.m_nindexZoom = Math.Max(0, Document.m_nindexZoom);
            ItiApp.MainFrame.Document.m_fZoom = Convert.ToSingle(ItiObjectView.m_nlistZoom[Document.m_nindexZoom]) / 100f;

            ToolComboBoxZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100f)) + "%";

            Document.m_bIsAllView = false;
            IsLoading = true;
            ToolBackgroundTrackerBar.BarControl.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100f);
            IsLoading = false;

            ResizeBackScreen(sender, e);

            // After resizing, the workspace cursor is set again to match the active zoom-in or
            // zoom-out tool.
            if (View.m_itiCreateOption == ItiEnumCreateOption.zoomIn)
            {
                Workspace.Cursor = m_cursorZoomIn;
            }

            if (View.m_itiCreateOption == ItiEnumCreateOption.zoomOut)
            {
                Workspace.Cursor = m_cursorZoomOut;
            }

            UpdateToolStrip();
        }

        /// <summary>
        /// Switches to fit-all mode. m_fZoom is not changed here; ResizeBackScreen works from
        /// m_bIsAllView.
        /// </summary>
        private void toolStripBackgroundZoomAll_Click(object sender, EventArgs e)
        {
            Document.m_bIsAllView = true;
            ResizeBackScreen(sender, e);

            if (View.m_itiCreateOption == ItiEnumCreateOption.zoomIn)
            {
                Workspace.Cursor = m_cursorZoomIn;
            }

            if (View.m_itiCreateOption == ItiEnumCreateOption.zoomOut)
            {
                Workspace.Cursor = m_cursorZoomOut;
            }

            UpdateToolStrip();
        }

        /// <summary>
        /// While the combo box has focus, both panel-focus flags are set.
        /// </summary>
        private void toolStripComboBoxZoom_GotFocus(object sender, EventArgs e)
        {
            bIsPropertyPanelFocused = true;
            bIsTablePanelFocused = true;
        }

        private void toolStripComboBoxZoom_LostFocus(object sender, EventArgs e)
        {
            // The "%" suffix is removed so the text can be parsed as a plain number.
            ToolComboBoxZoom.cmbBox.Text = ToolComboBoxZoom.cmbBox.Text.Replace("%", "");

            bIsPropertyPanelFocused = false;
            bIsTablePanelFocused = false;
            float value;
            // float.TryParse follows the current culture. Text that cannot be parsed, such as
            // "abc", puts back the current zoom in both the combo box and the trackbar.
            bool valid = float.TryParse(ToolComboBoxZoom.cmbBox.Text, out value);
            if (!valid)
            {
                if (Document == null)
                {
                    return;
                }
                ToolComboBoxZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(Document.m_fZoom * 100f)) + "%";
                IsLoading = true;
                ToolBackgroundTrackerBar.BarControl.Value = Convert.ToInt32(Document.m_fZoom * 100f);
                IsLoading = false;
                return;
            }

            // An entry outside the zoom list is clamped to its first or last value.
            value = Math.Min((float)ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1]
                , Math.Max((float)ItiObjectView.m_nlistZoom[0], value));

            // Convert.ToInt32 rounds to the nearest whole percent, with halves going to the even
            // number: 150.6 becomes 151, and 150.5 becomes 150.
            value = Convert.ToInt32(value);
            ToolComboBoxZoom.cmbBox.Text = Convert.ToString(value) + "%";
            Document.m_bIsAllView = false;

            IsLoading = true;
            ToolBackgroundTrackerBar.BarControl.Value = (int)value;
            IsLoading = false;

            // The clamped whole percentage becomes the zoom fraction, for example 150 becomes 1.5.
            Document.m_fZoom = value / 100f;
            if (ItiApp.MainFrame != null)
            {
                ResizeBackScreen(sender, e);
            }
            UpdateToolStrip();
        }

        /// <summary>
        /// Pressing Return applies the typed zoom through the same path as leaving the box, unless
        /// bIsHoldView is set.
        /// </summary>
        private void toolStripComboBoxZoom_KeyDown(object sender, KeyEventArgs e)
        {
            if (bIsHoldView) return;
            if (e.KeyData.Equals(Keys.Return))
            {
                toolStripComboBoxZoom_LostFocus(sender, e);
            }
        }

        /// <summary>
        /// Applies the m_nlistZoom entry chosen in the combo list. It does nothing without a
        /// background image, during text-only assignment, while IsLoading is set, or when no item
        /// is selected.
        /// </summary>
        private void toolStripComboBoxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Document == null)
                return;
            if (Document.BackgroundImage == null)
                return;
            if (bIsOnlyTextAssign == true)
            {
                return;
            }

            if (IsLoading == true)
            {
                return;
            }
            if (ToolComboBoxZoom.cmbBox.SelectedIndex < 0)
                return;

            // The selected index is also stored as m_nindexZoom, so it is assumed to line up with
            // m_nlistZoom.
            Document.m_nindexZoom = ToolComboBoxZoom.cmbBox.SelectedIndex;
            float value = Convert.ToSingle(ItiObjectView.m_nlistZoom[Document.m_nindexZoom]);
            value = Math.Min((float)ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1], Math.Max((float)ItiObjectView.m_nlistZoom[0], value));
            ItiApp.MainFrame.Document.m_fZoom = value / 100f;

            IsLoading = true;
            ToolBackgroundTrackerBar.BarControl.Value = (int)value;
            IsLoading = false;
            Document.m_bIsAllView = false;

            ResizeBackScreen(sender, e);

            // The rulers are repainted for the new scale; the button paths call UpdateToolStrip
            // instead.
            VerticalRuler.Invalidate();
            HorizontalRuler.Invalidate();

        }

        /// <summary>
        /// Applies the trackbar value as the zoom by passing it through the same text parsing and
        /// clamping as a typed combo entry.
        /// </summary>
        private void ToolBackgroundTrackerBar_ValueChanged()
        {
            // When the change arrives while IsLoading is set, a Return key is sent to the
            // document's table and the flag is cleared before the zoom is applied.
            if (IsLoading)
            {
                Document.m_itiTable.KeyDown(new KeyEventArgs(Keys.Return));
                IsLoading = false;
            }

            // The combo text is filled with the bare trackbar number so it can be parsed, then "%"
            // is added back after clamping.
            ToolComboBoxZoom.cmbBox.Text = ToolBackgroundTrackerBar.BarControl.Value.ToString();
            ToolComboBoxZoom.cmbBox.Text = ToolComboBoxZoom.cmbBox.Text.Replace("%", "");

            bIsPropertyPanelFocused = false;
            bIsTablePanelFocused = false;
            float zoomValue;
            bool parsed = float.TryParse(ToolComboBoxZoom.cmbBox.Text, out zoomValue);
            if (!parsed)
            {
                ToolComboBoxZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(Document.m_fZoom * 100f)) + "%";
                return;
            }

            // The value is clamped to the ends of m_nlistZoom and rounded to a whole percent, as
            // in toolStripComboBoxZoom_LostFocus.
            zoomValue = Math.Min((float)ItiObjectView.m_nlistZoom[ItiObjectView.m_nlistZoom.Length - 1]
                , Math.Max((float)ItiObjectView.m_nlistZoom[0], zoomValue));
            zoomValue = Convert.ToInt32(zoomValue);

            ToolComboBoxZoom.cmbBox.Text = Convert.ToString(zoomValue) + "%";
            Document.m_fZoom = zoomValue / 100f;
            Document.m_bIsAllView = false;

            // No toolbar update follows here, unlike the button handlers.
            ResizeBackScreen(this, new EventArgs());
        }
        #endregion





        /// <summary>
        /// Edge positions for a tool strip: top, left, bottom and right, numbered 0 to 3.
        /// </summary>
        private enum ToolStripLocation
        {
            alignTop = 0,
            alignLeft = 1,
            alignBottom = 2,
            alignRight = 3,
        }
    }
}
