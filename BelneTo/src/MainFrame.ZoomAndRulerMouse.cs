/*
 * Handles zooming from pinch and mouse wheel, placing guide lines by dragging from the rulers, and
 * several toolbar commands on the main form. Both zoom methods keep Document.m_fZoom between the
 * first and last entries of ItiObjectView.m_nlistZoom. They then recompute m_nindexZoom as a
 * nearby preset and write the rounded percent to the zoom combo box and track bar before resizing
 * the back screen. A ruler drag runs MouseDown (guide mode on, cursor saved), then MouseMove
 * (dotted preview line), then MouseUp. MouseUp converts the drop point to document units, rejects
 * points off the paper, and stores and selects the new guide. The toolbar handlers switch the
 * create mode, toggle field display, rotate selected objects after recording an undo step, and run
 * automatic table recognition.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win;
using System.Drawing.Drawing2D;
using BelneTo.Objects;
using BelneTo.PropSheet;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Linq;
using Itipro.@extension;
using BelneTo.PropSheet.Commons;
using FarPoint.Win.Spread.CellType;
using Itipro.dialogs;
using Jalrelin.resources;
using BelneTo.MainClasses;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace BelneTo
{
    internal partial class MainFrame : System.Windows.Forms.Form, IMessageFilter
    {
        #region PreMoudle
        //=========================================================
        public float GetDocumentMFZoom()
        {
            // Returns 0 when no document is open, so callers get a zero factor instead of a null
            // dereference.
            if (Document != null)
                return Document.m_fZoom;
            else
                return 0;
        }
        
        public void ZoomingByPinch(object sender, MouseEventArgs e, float zoomValue)
        {
            // A pinch that differs from the current zoom by less than 0.01 (one percent) is
            // ignored, so small finger jitter causes no relayout.
            if(Math.Abs(Document.m_fZoom - zoomValue) < 0.01)
            {
                return;
            }

            //ZOOM
            if (Document.m_fZoom <= zoomValue)
            {// ZOOM UP =========
                // Zooming in takes the requested factor, then caps it at the last preset. For
                // example, if the last entry is 400 and zoomValue is 4.5, then 450 > 400 and the
                // zoom becomes 4.0.
                Document.m_fZoom = zoomValue;
                if (Document.m_fZoom * 100 > ItiObjectView.m_nlistZoom[(ItiObjectView.m_nlistZoom.Length - 1)])
                    Document.m_fZoom = ItiObjectView.m_nlistZoom[(ItiObjectView.m_nlistZoom.Length - 1)] / 100F;
                // Starts at the top preset and walks down while the preset exceeds the rounded
                // percent. It stops at the largest preset not above the zoom: with presets 100 and
                // 150 and zoom 1.2 (120), the index lands on 100. If every preset is larger, the
                // index ends at -1, which the clamp below repairs.
                Document.m_nindexZoom = ItiObjectView.m_nlistZoom.Length - 1;
                while (Document.m_nindexZoom > -1 && ItiObjectView.m_nlistZoom[Document.m_nindexZoom] > Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100.0F))
                {
                    Document.m_nindexZoom--;
                }


            }
            else
            {// ZOOM DOWN
              
                // Zooming out takes the requested factor, then raises it to the first preset if it
                // falls below that.
                Document.m_fZoom = zoomValue;
                if (Document.m_fZoom * 100 < ItiObjectView.m_nlistZoom[0])
                    Document.m_fZoom = ItiObjectView.m_nlistZoom[0] / 100F;
                // Walks up while the preset is below the rounded percent, so the index lands on
                // the smallest preset not below the zoom. Zooming in rounds the index down and
                // zooming out rounds it up. If the loop passes the end, the index equals Length
                // and is clamped below.
                Document.m_nindexZoom = 0;
                while (Document.m_nindexZoom < ItiObjectView.m_nlistZoom.Length && ItiObjectView.m_nlistZoom[Document.m_nindexZoom] < Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100.0F))
                {
                    Document.m_nindexZoom++;
                }
            }
            // Clamps the index into 0..Length-1, covering both the -1 and the Length results of
            // the loops above.
            Document.m_nindexZoom = Math.Min(Document.m_nindexZoom, ItiObjectView.m_nlistZoom.Length - 1);
            Document.m_nindexZoom = Math.Max(0, Document.m_nindexZoom);
            // The combo box shows the integer percent, so 1.234 displays as 123%.
            ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100.0F)) + "%";
            // IsLoading is true only while the track bar value is assigned, so code that checks
            // the flag can tell that this change came from here.
            IsLoading = true;
            // The old track bar value is kept so the method can skip the resize when the rounded
            // percent did not change. m_fZoom and m_nindexZoom are still updated in that case.
            int _preZoomTrackBarValue = ToolBackgroundTrackerBar.Value;

            ToolBackgroundTrackerBar.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100.0F);
            IsLoading = false;
            // Returning here avoids a ResizeBackScreen call for pinch steps that stay within the
            // same whole percent.
            if (ToolBackgroundTrackerBar.Value == _preZoomTrackBarValue)
                return;
            // Any explicit zoom clears m_bIsAllView before the back screen is resized.
            Document.m_bIsAllView = false;
            ResizeBackScreen(sender, e);

            // The rect region is recomputed only while the TextEditor is shown.
            if (TextEditor.Visible)
                UpdateItiRectRegion();
        }

        /// <summary>
        /// Here zoomValue is a step that is added or subtracted according to the sign of e.Delta. A
        /// zero Delta leaves the zoom unchanged but still refreshes the controls and resizes,
        /// because this method has no early return.
        /// </summary>
        public void MouseWheelProcess(object sender, MouseEventArgs e, float zoomValue)
        {
            if (e.Delta > 0)
            {
                // For example, zoom 1.0 with a step of 0.1 becomes 1.1, which shows as 110%.
                Document.m_fZoom += zoomValue;
                if (Document.m_fZoom * 100 > ItiObjectView.m_nlistZoom[(ItiObjectView.m_nlistZoom.Length - 1)])
                    Document.m_fZoom = ItiObjectView.m_nlistZoom[(ItiObjectView.m_nlistZoom.Length - 1)] / 100F;
                Document.m_nindexZoom = ItiObjectView.m_nlistZoom.Length - 1;
                while (Document.m_nindexZoom > -1 && ItiObjectView.m_nlistZoom[Document.m_nindexZoom] > Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100.0F))
                {
                    Document.m_nindexZoom--;
                }

            }
            else if (e.Delta < 0)
            {
                // For example, zoom 1.0 with a step of 0.1 becomes 0.9. If 90 is below the first
                // preset, the zoom is raised to that preset.
                Document.m_fZoom -= zoomValue;
                if (Document.m_fZoom * 100 < ItiObjectView.m_nlistZoom[0])
                    Document.m_fZoom = ItiObjectView.m_nlistZoom[0] / 100F;
                Document.m_nindexZoom = 0;
                while (Document.m_nindexZoom < ItiObjectView.m_nlistZoom.Length && ItiObjectView.m_nlistZoom[Document.m_nindexZoom] < Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100.0F))
                {
                    Document.m_nindexZoom++;
                }
            }
            // The same clamp as in ZoomingByPinch keeps the index valid whichever loop ran.
            Document.m_nindexZoom = Math.Min(Document.m_nindexZoom, ItiObjectView.m_nlistZoom.Length - 1);
            Document.m_nindexZoom = Math.Max(0, Document.m_nindexZoom);
            ToolComboBoxZoom.Text = Convert.ToString(Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100.0F)) + "%";
            IsLoading = true;
            // Unlike the pinch path, the track bar value is not compared with its old value, so
            // every wheel event reaches ResizeBackScreen.
            ToolBackgroundTrackerBar.Value = Convert.ToInt32(ItiApp.MainFrame.Document.m_fZoom * 100.0F);
            IsLoading = false;
            Document.m_bIsAllView = false;
            ResizeBackScreen(sender, e);

            if (TextEditor.Visible)
                UpdateItiRectRegion();
        }
        #endregion


        #region Modify Rulers
        /// <summary>
        /// A guide drag starts only with the left button and only when the rulers are on. The
        /// previous cursor is saved in cursorPre, and the press point is stored in workspace client
        /// coordinates in m_ptButtonPos.
        /// </summary>
        private void panelHRuler_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == System.Windows.Forms.MouseButtons.Left
                && Document.m_bIsRulerOn)
            {
                Document.m_bIsGuideOn = true;
                cursorPre = this.Cursor;
                this.Cursor = Cursors.HSplit;
                m_ptButtonPos = Workspace.PointToClient(OriginRuler.PointToScreen(e.Location));
            }
        }

        /// <summary>
        /// Runs only during a left-button drag and redraws the horizontal preview line at the
        /// cursor's height.
        /// </summary>
        private void panelHRuler_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;
            
            System.Drawing.Point pt = e.Location;
            pt = Workspace.PointToClient(OriginRuler.PointToScreen(pt));
            // The parent's client area is converted to workspace coordinates, so rt.X is the
            // parent's visible left edge and can be negative when the workspace is offset.
            var rt = Workspace.RectangleToClient(Workspace.Parent.RectangleToScreen(Workspace.Parent.ClientRectangle));


            // Invalidate followed by Update repaints the workspace at once, erasing the previous
            // preview line. Without the Update, a later paint would wipe out the line drawn next.
            Workspace.Invalidate();
            Workspace.Update();

            Pen pen = new Pen(Color.Black);
            pen.DashStyle = DashStyle.Dot;
            // The line is drawn straight onto the control, not in a paint handler, so the next
            // repaint removes it.
            Graphics g = Workspace.CreateGraphics();
            g.DrawLine(pen, rt.X, pt.Y, Workspace.Width, pt.Y);
            g.Dispose();
            g = null;
            // The caret position is passed in the workspace parent's coordinates.
            DrawRulerCaret(((Control)Workspace).Parent.PointToClient(HorizontalRuler.PointToScreen(e.Location)));

            // The cursor shows HSplit only while the pointer is over the parent's visible area,
            // and Default elsewhere.
            pt = OriginRuler.PointToScreen(e.Location);
            rt = Workspace.Parent.RectangleToScreen(((Control)Workspace).Parent.ClientRectangle);
            if (rt.Contains(pt))
                this.Cursor = Cursors.HSplit;
            else
                this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Converts the drop point and, if it lies on the paper, adds a horizontal guide and makes
        /// it the only selected guide.
        /// </summary>
        private void panelHRuler_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;
            
            System.Drawing.Point pt = e.Location;
            pt = Workspace.PointToClient(OriginRuler.PointToScreen(pt));

            // In unit mode ConvertToUnitPoint maps the point. In pixel mode the point is divided
            // by the zoom, so y=300 at zoom 1.5 gives 200.
            PointF realMaterialPoint;
            if (!ItiDocument.DisplaySystemPixelUnit)
                realMaterialPoint = ItiObjectView.ConvertToUnitPoint(pt);
            else
                realMaterialPoint = new PointF(pt.X / (float)ItiApp.MainFrame.Document.m_fZoom, pt.Y / (float)ItiApp.MainFrame.Document.m_fZoom);
            


            Workspace.Update();
            this.Cursor = Cursors.Default;

            // Removes the workspace's Y offset, scaled to document units, so the point is measured
            // from the document's origin.
            realMaterialPoint.Y -= ItiApp.MainFrame.WorkspaceLocation.Y / ItiApp.MainFrame.Document.m_fZoom;

            // Paper size is m_PaperSize read as hundredths of an inch, scaled by 72 in unit mode
            // or by the image DPI in pixel mode. Landscape swaps width and height. For example, a
            // width of 850 gives 850*72/100 = 612.
            SizeF paperSize;
            if (Document.m_bPrintPortrait)
                if (!ItiDocument.DisplaySystemPixelUnit)
                    paperSize = new SizeF(Document.m_PaperSize.Width * 72.0f / 100.0F,
                        Document.m_PaperSize.Height * 72.0f / 100.0F);
                else
                    paperSize = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100.0f,
                        Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100.0f);

            else
                if (!ItiDocument.DisplaySystemPixelUnit)
                    paperSize = new SizeF(Document.m_PaperSize.Height * 72.0f / 100.0F,
                        Document.m_PaperSize.Width * 72.0f / 100.0F);
                else
                    paperSize = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100.0f,
                        Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100.0f);

            // The paper starts at half the background image height. With a height of 2000 and
            // paper height 792, only Y values from 1000 to 1792 are accepted; anything else
            // returns without adding a guide, though the cursor was already reset.
            if (realMaterialPoint.Y < Document.BackgroundImage.Height/2 || realMaterialPoint.Y > Document.BackgroundImage.Height/2 + paperSize.Height)
                return;

            // The guide is stored relative to the paper top, so Y=1250 is saved as 250. The same
            // value becomes the only selected guide after both selection lists are cleared.
            Document.m_listHGuide.Add(realMaterialPoint.Y - (Document.BackgroundImage.Height / 2));
            View.m_listSelectedVGuide.Clear();
            View.m_listSelectedHGuide.Clear();
            View.m_listSelectedHGuide.Add(realMaterialPoint.Y - (Document.BackgroundImage.Height / 2));
            Workspace.Invalidate();
            UpdateToolStrip();
        }
        /// <summary>
        /// Same as the horizontal ruler, but with a VSplit cursor for a vertical guide.
        /// </summary>
        private void panelVRuler_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left
                && Document.m_bIsRulerOn)
            {
                Document.m_bIsGuideOn = true;
                cursorPre = this.Cursor;
                this.Cursor = Cursors.VSplit;
                m_ptButtonPos = Workspace.PointToClient(OriginRuler.PointToScreen(e.Location));
            }
        }
        /// <summary>
        /// Mirrors the horizontal preview. The dotted line runs vertically from the parent's
        /// visible top edge to the workspace height at the cursor's X.
        /// </summary>
        private void panelVRuler_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            System.Drawing.Point pt = e.Location;
            pt = Workspace.PointToClient(OriginRuler.PointToScreen(pt));
            var rt = Workspace.RectangleToClient(Workspace.Parent.RectangleToScreen(Workspace.Parent.ClientRectangle));


            Workspace.Invalidate();
            Workspace.Update();

            Pen pen = new Pen(Color.Black);
            pen.DashStyle = DashStyle.Dot;
            Graphics g = Workspace.CreateGraphics();
            g.DrawLine(pen, pt.X, rt.Y, pt.X, Workspace.Height);
            g.Dispose();
            g = null;
            DrawRulerCaret(((Control)Workspace).Parent.PointToClient(VerticalRuler.PointToScreen(e.Location)));

            pt = OriginRuler.PointToScreen(e.Location);
            rt = Workspace.Parent.RectangleToScreen(((Control)Workspace).Parent.ClientRectangle);
            if (rt.Contains(pt))
                this.Cursor = Cursors.VSplit;
            else
                this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Mirrors the horizontal drop, working on X, the paper width and the background image
        /// width, and adding to m_listVGuide.
        /// </summary>
        private void panelVRuler_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
                return;

            System.Drawing.Point pt = e.Location;
            pt = Workspace.PointToClient(OriginRuler.PointToScreen(pt));



            PointF realMaterialPoint;
            if (!ItiDocument.DisplaySystemPixelUnit)
                realMaterialPoint = ItiObjectView.ConvertToUnitPoint(pt);
            else
                realMaterialPoint = new PointF(pt.X / (float)ItiApp.MainFrame.Document.m_fZoom, pt.Y / (float)ItiApp.MainFrame.Document.m_fZoom);


            Workspace.Update();
            this.Cursor = Cursors.Default;

            // Removes the workspace's X offset, scaled by the zoom, before the paper range check.
            realMaterialPoint.X -= ItiApp.MainFrame.WorkspaceLocation.X / ItiApp.MainFrame.Document.m_fZoom;

            SizeF paperSize;
            if (Document.m_bPrintPortrait)
                if (!ItiDocument.DisplaySystemPixelUnit)
                    paperSize = new SizeF(Document.m_PaperSize.Width * 72.0f / 100.0F,
                        Document.m_PaperSize.Height * 72.0f / 100.0F);
                else
                    paperSize = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100.0f,
                        Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100.0f);

            else
                if (!ItiDocument.DisplaySystemPixelUnit)
                    paperSize = new SizeF(Document.m_PaperSize.Height * 72.0f / 100.0F,
                        Document.m_PaperSize.Width * 72.0f / 100.0F);
                else
                    paperSize = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100.0f,
                        Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100.0f);

            // Accepts X only between half the image width and that plus the paper width. The
            // stored guide is X minus half the width, so it is measured from the paper's left
            // edge.
            if (realMaterialPoint.X < Document.BackgroundImage.Width/2 || realMaterialPoint.X > Document.BackgroundImage.Width/2 + paperSize.Width)
                return;

            Document.m_listVGuide.Add(realMaterialPoint.X - (Document.BackgroundImage.Width/2));
            View.m_listSelectedHGuide.Clear();
            View.m_listSelectedVGuide.Clear();
            View.m_listSelectedVGuide.Add(realMaterialPoint.X - (Document.BackgroundImage.Width/2));
            Workspace.Invalidate();
            UpdateToolStrip();
        }



        #endregion


        #region zooming and workspace processing part
        /// <summary>
        /// Clicking the container gives focus back to the workspace and hides the tab rename box,
        /// with no further handling of its text here.
        /// </summary>
        private void ContainerPanel_MouseDown(object sender, MouseEventArgs e)
        {
            Workspace.Focus();
            txtRenameTab.Visible = false;

            UpdateToolStrip();
        }
        /// <summary>
        /// When the rulers are on, a double-click on the origin corner sets m_ptViewOffset to the
        /// centre of the background image, the same point the guide code treats as the paper
        /// origin. It then sets m_bDblClk and repaints both rulers.
        /// </summary>
        private void panelOriginRuler_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!Document.m_bIsRulerOn)
                return;
            Document.m_ptViewOffset = (PointF)new System.Drawing.Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
            m_bDblClk = true;

            HorizontalRuler.Invalidate();
            VerticalRuler.Invalidate();
        }
        #endregion



        /// <summary>
        /// Index 3 toggles field display without clearing the selection.
        /// </summary>
        public void toolStripObjectFieldInfo_Click(object sender, EventArgs e)
        {
            toolStripBackgroundItemClickedMethod(sender, 3);
            toolStripObjectFieldInfo.RedrawCheckedState();
        }
        /// <summary>
        /// If ProcessRectSet refuses, the select button is unchecked and the mode does not change.
        /// Otherwise select mode is entered and one-click text mode is turned off.
        /// </summary>
        public void toolStripObjectSelectObject_Click(object sender, EventArgs e)
        {
            if (!ProcessRectSet(sender))
            {
                toolStripObjectSelectObject.Checked = false;
            }
            else
            {
                toolStripBackgroundItemClickedMethod(sender, 0);
                toolStripObjectSelectObject.RedrawCheckedState();

                textOneClickMode = false;

                // Selected is changed with processHandle lowered and then raised again, the same
                // pattern text1ClickSelected uses.
                m_prpRect.chk1Click.processHandle = false;
                m_prpRect.chk1Click.Selected = false;
                m_prpRect.chk1Click.processHandle = true;
                
            }
        }
        /// <summary>
        /// Index 0 enters select mode and index 3 toggles field info. Other indexes run only the
        /// checks and the selection clearing.
        /// </summary>
        public void toolStripBackgroundItemClickedMethod(object sender, int nIndex)
        {
            // When an ItiRectSet is selected and the index is not 0, RectSetDlgFunction returning
            // false aborts the whole switch.
            if (nIndex != 0 && View.ObjectCount > 0)
            {
                if (View.SelctedObject is ItiRectSet)
                {
                    var rs = (ItiRectSet)View.SelctedObject;
                    if (!View.RectSetDlgFunction(sender, rs))
                        return;
                }
            }

            if (nIndex != 3)
            {
                View.ClearSelectObjectList(sender, true);
            }

            switch (nIndex)
            {
                case 0:
                    View.m_itiCreateOption = ItiEnumCreateOption.select;
                    // Select mode resets g_nOpLog to -1, clears bIsHoldView, and turns off the
                    // preview panel and formula-edit object selection.
                    ItiApp.g_nOpLog = -1;
                    bIsHoldView = false;
                    ItiApp.IsPreviewObjectPanel = false;
                    Document.IsSelectObjectModeForFormulaEdit = false;

					ShowProperty();
                    UpdateToolStrip();
                    Workspace.Invalidate();
                    break;
                case 3:
                    // The field flag flips on each call, and the menu item and toolbar button both
                    // mirror the new value.
                    Document.m_bShowField = !Document.m_bShowField;

                    Workspace.Invalidate();
                    menuObjectFieldInfo.Checked = toolStripObjectFieldInfo.Checked = Document.m_bShowField;
                    toolStripObjectFieldInfo.RedrawCheckedState();
                    break;
            }
        }

        /// <summary>
        /// Sets one-click text mode from value. When it is turned on, the preview region becomes
        /// empty. The mode is always switched to createText.
        /// </summary>
        public void text1ClickSelected(object sender, bool value)
        {
            textOneClickMode = value;
            
            m_prpRect.chk1Click.processHandle = false;
            if (textOneClickMode)
            {
                View._preview1ClickObject.Region = new RectangleF(0, 0, 0, 0);
                m_prpRect.chk1Click.Selected = true;
            }
            else
            {
                m_prpRect.chk1Click.Selected = false;
            }
           
            m_prpRect.chk1Click.processHandle = true;

            Document.IsSelectObjectModeForFormulaEdit = false;
            View.m_itiCreateOption = ItiEnumCreateOption.createText;
            readyToPreviewPanel(ItiEnumCreateOption.createText);

            ShowProperty();
            UpdateToolStrip();
            Workspace.Invalidate();
            Workspace.Focus();
        }



        /// <summary>
        /// Records an undo step before changing anything, then subtracts 90 from Curl on each
        /// selected shape, rect or check. Curl is not wrapped here, so 0 becomes -90. Only the
        /// union of the changed objects' clip regions is invalidated.
        /// </summary>
        private void toolStripObjectRotateImageCCW90_Click(object sender, System.EventArgs e)
        {
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
            var region = new Region();
            foreach (var obj in View.SelctedObjectAll)
            {
                if (obj is BelneTo.Objects.ItiShape || obj is BelneTo.Objects.ItiRect || obj is BelneTo.Objects.ItiCheck)
                {
                    obj.Curl -= 90;
                    region.Union(obj.ClipRegion());
                }
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            Workspace.Invalidate(region);
            ItiApp.SetOpLogs(ItiEnumOpLog.M_rotate_an_object);
        }
        /// <summary>
        /// The same as the counter-clockwise turn but with 180. It also refreshes the property
        /// sheet.
        /// </summary>
        private void toolStripObjectRotateImageFlip_Click(object sender, System.EventArgs e)
        {
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
            var region = new Region();
            foreach (var obj in View.SelctedObjectAll)
            {
                if (obj is BelneTo.Objects.ItiShape || obj is BelneTo.Objects.ItiCheck || obj is BelneTo.Objects.ItiRect)
                {
                    obj.Curl -= 180;
                    region.Union(obj.ClipRegion());
                }
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ItiApp.MainFrame.RefreshProperty();
            Workspace.Invalidate(region);
            ItiApp.SetOpLogs(ItiEnumOpLog.M_rotate_an_object);
        }
        /// <summary>
        /// Turns by +90 modulo 360, so 270 becomes 0. Locked objects and group members are skipped,
        /// and the whole workspace is repainted.
        /// </summary>
        private void toolStripObjectRotateCW90_Click(object sender, System.EventArgs e)
        {
            ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
            foreach (var obj in View.SelctedObjectAll)
            {
                if (!obj.SetLockRegion && !obj.m_bIsGroupMember
                    && (obj is BelneTo.Objects.ItiShape || obj is BelneTo.Objects.ItiRect || obj is BelneTo.Objects.ItiCheck))
                {
                    obj.Curl = (obj.Curl + 90.0f) % 360;
                    if (obj.m_bIsGroupMember && obj.m_itiGroupParent != null)
                    {
                        var pObj = obj.m_itiGroupParent as BelneTo.Objects.ItiGroup;
                        pObj.m_bChildResize = true;
                        pObj.Region = ItiApp.MainFrame.View.CalcGroupRegion(pObj.m_listGroupObject);
                        pObj.m_bChildResize = false;
                    }
                }
            }
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ItiApp.MainFrame.RefreshProperty();
            Workspace.Invalidate();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_rotate_an_object);
        }

        /// <summary>
        /// Does nothing while the view is held or when CanDoOperation refuses. A pending op-log
        /// value of 55 is reset to -1 before recognition.
        /// </summary>
        private void toolStripObjectRecogRegion_Click(object sender, EventArgs e)
        {
            if (bIsHoldView)
                return;
            if (!CanDoOperation(sender, false))
                return;
            if (ItiApp.g_nOpLog == 55)
                ItiApp.g_nOpLog = -1;

            // After recognition the view returns to select mode, the document is marked modified
            // and the property sheet is cleared.
            Document.RecogeRectangle(true);
            View.m_itiCreateOption = ItiEnumCreateOption.select;

            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
            ClearProperty();

            Workspace.Invalidate();
            ItiApp.SetOpLogs(ItiEnumOpLog.M_automatic_table_recognition);
        }
    }
}
