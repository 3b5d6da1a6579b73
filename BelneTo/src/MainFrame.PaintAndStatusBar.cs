/*
 * Handles the main window's drawing, status bar and the placement of its tool windows.
 * UpdateStatusBar reads the document's background image and table sheet and writes them into the
 * status labels. It then sets the lock-key indicators. The paint handlers pass the workspace
 * drawing to View.Paint and draw two rulers. Each ruler converts one document unit to screen
 * pixels, picks a label step from the 1-2-5 series, and draws labelled major ticks, minor ticks
 * and a red caret. The dialog methods move child controls between floating forms and docked
 * collapse panels, depending on a registry flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.Extension;
using BelneTo.Extension.ItiCollapsePanel;
using Pabo.MozBar;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region Member Function

        /// <summary>
        /// Only marks the whole workspace for repaint; the drawing itself happens later, in
        /// pictureBoxObjectView_Paint.
        /// </summary>
        public void UpdateView(Rectangle rtInvalidate)
        {
            Workspace.Invalidate();
        }

        /// <summary>
        /// Refreshes the tooltips, then each status label. Every block has its own try, so one
        /// failure leaves only that block's labels stale.
        /// </summary>
        public void UpdateStatusBar()
        {
            try
            {
                // Calls the tooltip handler directly with this form as sender and empty event
                // args.
                ShowTooltipsNormal(this, new EventArgs());

                String str_image_size,
                       str_image_dpi,
                       str_table_size;
                // These zeros are what the labels show when there is no document or no background
                // image.
                decimal imgWidth = 0, imgHeight = 0, imgDpi = 0; ;
                int intColumn = 0, intRow = 0;
                PointF pt;
                if (Document != null && Document.BackgroundImage != null)
                {
                    imgWidth = Document.BackgroundImage.Width;
                    imgHeight = Document.BackgroundImage.Height;
                    // Only the horizontal resolution is shown, and Convert.ToInt32 rounds it to a
                    // whole number.
                    imgDpi = Convert.ToInt32(Document.BackgroundImage.HorizontalResolution);
                    // Outside pixel units, the pixel size is converted to the current unit and
                    // rounded to two decimals. For example, 210.0476 becomes 210.05.
                    if (ItiApp.MainFrame._iti6document.m_enumUnit != ItiUnit.Pixel)
                    {
                        pt = ItiDocument.GetValueInCurrentUnit(new PointF((float)imgWidth, (float)imgHeight), true);
                        imgWidth = Math.Round(Convert.ToDecimal(pt.X), 2);
                        imgHeight = Math.Round(Convert.ToDecimal(pt.Y), 2);
                    }
                }

                // The unit suffix is picked by casting the unit enum to an index into
                // UNIT_TEXT_JAPAN.
                str_image_size = string.Format(Properties.Resources.StatusBackSize, imgWidth, imgHeight, ItiDocument.UNIT_TEXT_JAPAN[(int)ItiApp.MainFrame._iti6document.m_enumUnit]);
                str_image_dpi = string.Format(Properties.Resources.StatusBackDPI, imgDpi);

                if (Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null)
                {
                    // The column figure is one less than the sheet's ColumnCount, while rows are
                    // taken as-is. A sheet of 5 rows and 4 columns shows 5 and 3. Note that the
                    // format gets rows first, then columns.
                    intColumn = Document.m_itiTable.m_sheet.ColumnCount - 1;
                    intRow = Document.m_itiTable.m_sheet.RowCount;
                }

                str_table_size = string.Format(Properties.Resources.StatusTabeSize, intRow, intColumn);

                statusImageSize.Text = str_image_size;
                statusImageDPI.Text = str_image_dpi;
                statusTableSize.Text = str_table_size;

                // With a null Document this line throws into the empty catch, so the paper label
                // keeps its old text. The image and table labels have already been set from the
                // zero defaults by then.
                string str_paper_size = string.Format(Properties.Resources.StatusPaperSize, Document.m_PaperSize.PaperName, Document.m_bPrintPortrait ? "縦" : "横");

                statusPaperSize.Text = str_paper_size;
            }
            catch { }

            // A lock key that is on shows its resource text. When the key is off, or the check
            // throws, the label gets a blank string of fixed width instead.
            try
            {
                if (Control.IsKeyLocked(Keys.KanaMode))
                {
                    statusIsKANA.Text = Properties.Resources.StatusKANA;
                }
                else
                {
                    statusIsKANA.Text = "  ";
                }
            }
            catch
            {
                statusIsKANA.Text = "  ";
            }

            try
            {
                if (Control.IsKeyLocked(Keys.Capital))
                {
                    statusCAPSLOCK.Text = Properties.Resources.StatusCAP;
                }
                else
                {
                    statusCAPSLOCK.Text = "   ";
                }
            }
            catch
            {
                statusCAPSLOCK.Text = "   ";
            }

            try
            {
                if (Control.IsKeyLocked(Keys.NumLock))
                {
                    statusNUM.Text = Properties.Resources.StatusNUM;
                }
                else
                {
                    statusNUM.Text = "   ";
                }
            }
            catch
            {
                statusNUM.Text = "   ";
            }

            try
            {
                if (Control.IsKeyLocked(Keys.Scroll))
                {
                    statusSCROLL.Text = Properties.Resources.StatusSCRL;
                }
                else
                {
                    statusSCROLL.Text = "    ";
                }
            }
            catch
            {
                statusSCROLL.Text = "    ";
            }
        }

        #endregion

        #region Background & Panel

        /// <summary>
        /// Paints the object view. The drawing is skipped when there is no document, no main frame
        /// or no background image.
        /// </summary>
        private void pictureBoxObjectView_Paint(object sender, PaintEventArgs e)
        {
            // The last coordinate-changer point is reset on every paint, including ones that
            // return early.
            s_ptLastCoordinateChanger = new Point();

            if (Document == null || ItiApp.MainFrame == null)
            {
                return;
            }

            bool IsBackgroundImageNull = (Document.BackgroundImage == null);
            if (IsBackgroundImageNull)
            {
                return;
            }
            // Exceptions from View.Paint are swallowed, so a failed paint leaves the surface
            // partly drawn and never reaches the message loop.
            try
            {
                // Mono keeps the paint clip in page units through the view's transforms and cuts
                // the page short; the update region already bounds the paint.
                e.Graphics.ResetClip();
                View.Paint(sender, e.Graphics, false, false, new PointF(), Document.m_ptCoordinate);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Draws the horizontal ruler only when a document with a background image exists and the
        /// ruler is on.
        /// </summary>
        private void panelHRuler_Paint(object sender, PaintEventArgs e)
        {
            if (Document == null) { return; }
            if (!Document.m_bIsRulerOn) { return; }
            if (Document.BackgroundImage == null) { return; }
            if (ItiApp.MainFrame == null || ItiApp.MainFrame.Document == null) { return; }

            // Pos is the scroll offset in screen pixels. It combines both workspace locations with
            // the view offset scaled by zoom, and sets the phase of every tick.
            float Pos = -Workspace.Location.X - WorkspaceLocation.X - Document.m_ptViewOffset.X * Document.m_fZoom;
            PointF _Sous = new PointF();
            float onePixelValue = 1f;
            // onePixelValue is the number of screen pixels one document unit takes at the current
            // zoom. Point-based units go through points, then times DPI/72. Millimetres use
            // DPI/25.4 directly, so 96 DPI at zoom 1 gives about 3.78 px per mm.
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                _Sous = ItiDocument.GetValueInPoint(new PointF(1.0f, 1.0f));
                _Sous = new PointF(_Sous.X * ItiApp.ScreenResolution.X / 72.0f, _Sous.Y * ItiApp.ScreenResolution.Y / 72.0f);
                onePixelValue = _Sous.X * ItiApp.MainFrame.Document.m_fZoom;
                if (ItiApp.MainFrame._iti6document.m_enumUnit == ItiUnit.Milimeter)
                {
                    onePixelValue = (float)(ItiApp.ScreenResolution.X / 25.4f) * ItiApp.MainFrame.Document.m_fZoom;
                }
            }
            else
            {
                _Sous = ItiDocument.GetValueInPixel(new PointF(1.0f, 1.0f));
                onePixelValue = _Sous.X * ItiApp.MainFrame.Document.m_fZoom;
            }

            // One centimetre in device pixels; a fifth of it (_bunkatsu) is the closest that minor
            // ticks may be drawn. At 96 DPI these are about 37.8 px and 7.56 px.
            float onecmValue = e.Graphics.DpiX / 2.54f;
            float _bunkatsu = onecmValue / 5;
            float _shou = onePixelValue;
            float _min = 0;
            float _zoom = 1;
            Size control_size = ((Control)sender).ClientSize;
            PointF p1 = new PointF(0, 3 * control_size.Height / 4);
            PointF p2 = new PointF(0, control_size.Height);
            string txt = null;
            // If one unit is shorter than a centimetre on screen, labels step by a count of units.
            // That count is the value in 1,2,5,10,20,50… nearest to the px-per-cm ratio. With a
            // ratio of 37.8, the first value at or above it is 50. The distance to 50 is 12.2 and
            // to 20 is 17.8, so 50 is chosen. The comparison uses the centimetre rounded to an
            // int.
            if (onePixelValue < Convert.ToInt32(onecmValue))
            {
                _zoom = onecmValue / onePixelValue;
                int i1 = 1, k1 = 1;
                int[] _tab = { 1, 2, 5 };
                int s1 = 1;
                do
                {
                    foreach (int j1 in _tab)
                    {

                        i1 = j1 * k1;
                        if (i1 >= _zoom)
                        {
                            // Ties go to the larger candidate i1, because s1 is taken only when it
                            // is strictly closer.
                            if (Math.Abs(_zoom - i1) > Math.Abs(_zoom - s1))
                                _zoom = s1;
                            else
                                _zoom = i1;
                            goto Lasuite;
                        }
                        s1 = i1;
                    }
                    k1 *= 10;
                }
                while (true);
            }
        // _shou is the pixel spacing of labelled ticks. The minor spacing is the largest division
        // (tenths, fifths, halves) that stays at least _bunkatsu wide; if halves are still too
        // close, no minor ticks are drawn. With _shou = 50 and _bunkatsu = 7.56, tenths (5) are
        // too narrow, so fifths (10) are used.
        Lasuite:
            _shou = onePixelValue * _zoom;
            if (_shou / 10 < _bunkatsu)
            {
                if (_shou / 5 < _bunkatsu)
                {
                    if (_shou / 2 < _bunkatsu)
                        _min = 0;
                    else _min = _shou / 2;
                }
                else _min = _shou / 5;
            }
            else _min = _shou / 10;
            int i;
            // Starting at i = -2 lets ticks begin left of the visible edge, so partial intervals
            // at the left are still drawn. The loop stops once a tick lies past the client width.
            for (i = -2; Convert.ToInt32((i - 1) * _shou) < control_size.Width; i++)
            {
                p1.Y = 0;
                // Subtracting Pos modulo _shou puts ticks where the scrolled document's unit
                // multiples fall, not at fixed panel positions.
                p1.X = (_shou - Pos % _shou) + i * _shou + 1;
                p2.X = p1.X;
                // The label is the tick's index in the whole document, found by adding the whole
                // intervals scrolled off (Pos/_shou cast to int), times the unit step _zoom.
                txt = string.Format("{0}", Convert.ToInt16(((i + 1 + (int)(Pos / _shou)) * _zoom)));
                e.Graphics.DrawString(txt, Control.DefaultFont, Brushes.Black, p1);
                e.Graphics.DrawLine(Pens.Black, p1, p2);
                if (_min != 0)
                {
                    for (int vv = 1; vv <= Convert.ToInt32(_shou / _min); vv++)
                    {
                        // Minor ticks run from three quarters of the height down, while major
                        // ticks start at the top. That is why p1.Y is reset to 0 at the start of
                        // each major iteration.
                        p1.Y = 3 * control_size.Height / 4;
                        p1.X = ((_shou - Pos % _shou) + i * _shou) + vv * _min + 1;
                        p2.X = p1.X;
                        e.Graphics.DrawLine(Pens.Black, p1, p2);
                    }
                }
            }
            // Records the last loop index minus one in m_nHorLength.
            m_nHorLength = (i - 1);
            e.Graphics.DrawLine(Pens.Black, 0, HorizontalRuler.Height - 1, HorizontalRuler.Width, HorizontalRuler.Height - 1);

            #region Draw caret

            // The red caret spans the middle three fifths of the ruler's height at
            // s_ptLastRulerCaret.X, which is set outside this method.
            e.Graphics.DrawLine(Pens.Red, s_ptLastRulerCaret.X, HorizontalRuler.Height / 5, s_ptLastRulerCaret.X, HorizontalRuler.Height * 4 / 5);
            #endregion

        }

        /// <summary>
        /// Mirrors the horizontal ruler on the Y axis: it takes the same unit conversion, uses DpiY
        /// for the centimetre size, and writes into m_nVerLength.
        /// </summary>
        private void panelVRuler_Paint(object sender, PaintEventArgs e)
        {
            if (Document == null) { return; }
            if (!Document.m_bIsRulerOn) { return; }
            if (Document.BackgroundImage == null) { return; }
            if (ItiApp.MainFrame == null || ItiApp.MainFrame.Document == null) { return; }

            float _pos = -Workspace.Location.Y - WorkspaceLocation.Y - Document.m_ptViewOffset.Y * Document.m_fZoom;
            PointF _sous;
            var pixelDocumentChange = 1f;
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                _sous = ItiDocument.GetValueInPoint(new PointF(1.0f, 1.0f));
                _sous = new PointF(_sous.X * ItiApp.ScreenResolution.X / 72.0f, _sous.Y * ItiApp.ScreenResolution.Y / 72.0f);
                pixelDocumentChange = _sous.X * ItiApp.MainFrame.Document.m_fZoom;
                if (ItiApp.MainFrame._iti6document.m_enumUnit == ItiUnit.Milimeter)
                {
                    pixelDocumentChange = (float)(ItiApp.ScreenResolution.X / 25.4f) * ItiApp.MainFrame.Document.m_fZoom;
                }
            }
            else
            {
                _sous = ItiDocument.GetValueInPixel(new PointF(1.0f, 1.0f));
                pixelDocumentChange = _sous.X * ItiApp.MainFrame.Document.m_fZoom;
            }

            float _dans = e.Graphics.DpiY;
            float _unnm = _dans / 2.54f;
            float _bunkatsu = _unnm / 5;
            float _shou = pixelDocumentChange;
            float _min = 0;
            float _zoom = 1;
            Size taillerr = ((Control)sender).ClientSize;
            PointF p1 = new PointF((3 * taillerr.Width) / 4, 0);
            PointF p2 = new PointF(taillerr.Width, 0);
            string txt = null;
            // Unlike the horizontal ruler, this compares against the centimetre size without
            // rounding it.
            if (pixelDocumentChange < _unnm)
            {
                _zoom = _unnm / pixelDocumentChange;
                int i1 = 1, k1 = 1;
                int[] _tab = { 1, 2, 5 };
                int s1 = 1;
                do
                {
                    foreach (int j1 in _tab)
                    {

                        i1 = j1 * k1;
                        if (i1 >= _zoom)
                        {
                            if (Math.Abs(_zoom - i1) > Math.Abs(_zoom - s1))
                                _zoom = s1;
                            else
                                _zoom = i1;
                            goto Lasuite;
                        }
                        s1 = i1;
                    }
                    k1 *= 10;
                }
                while (true);
            }
        Lasuite:
            _shou = pixelDocumentChange * _zoom;
            if (_shou / 10 < _bunkatsu)
            {
                if (_shou / 5 < _bunkatsu)
                {
                    if (_shou / 2 < _bunkatsu)
                        _min = 0;
                    else _min = _shou / 2;
                }
                else _min = _shou / 5;
            }
            else _min = _shou / 10;
            int i;
            for (i = -2; Convert.ToInt32((i - 1) * _shou) < taillerr.Height; i++)
            {
                p1.X = 0;
                p1.Y = (_shou - _pos % _shou) + i * _shou + 1;
                p2.Y = p1.Y;
                txt = string.Format("{0}", Convert.ToInt16(((i + 1 + (int)(_pos / _shou)) * _zoom)));
                // The label is drawn at the origin, rotated -90° so it reads bottom to top, then
                // moved to point. The rotation makes the text extend upward by its width, so
                // adding that width to Y places the label just below its tick.
                SizeF size = e.Graphics.MeasureString(txt, Control.DefaultFont, new Size(32767, 32767));
                PointF point = new PointF(p1.X, p1.Y + size.Width);

                // The container restores the transform, so the tick lines after it are drawn
                // unrotated.
                GraphicsContainer container = e.Graphics.BeginContainer();
                e.Graphics.RotateTransform(-90.0F, MatrixOrder.Append);
                e.Graphics.TranslateTransform(point.X, point.Y, MatrixOrder.Append);
                e.Graphics.DrawString(txt, Control.DefaultFont, Brushes.Black, new PointF());
                e.Graphics.EndContainer(container);

                e.Graphics.DrawLine(Pens.Black, p1, p2);

                if (_min != 0)
                {
                    for (int vv = 1; vv <= Convert.ToInt32(_shou / _min); vv++)
                    {
                        p1.X = (3 * taillerr.Width) / 4;
                        p1.Y = ((_shou - _pos % _shou) + i * _shou) + vv * _min + 1;
                        p2.Y = p1.Y;
                        e.Graphics.DrawLine(Pens.Black, p1, p2);
                    }
                }
            }
            // Records the last loop index minus one in m_nVerLength.
            m_nVerLength = (i - 1);
            e.Graphics.DrawLine(Pens.Black, VerticalRuler.Width - 1, 0, VerticalRuler.Width - 1, VerticalRuler.Height);
            #region Draw caret

            // A horizontal red caret across the middle three fifths of the width, at
            // s_ptLastRulerCaret.Y.
            e.Graphics.DrawLine(Pens.Red, VerticalRuler.Width / 5, s_ptLastRulerCaret.Y, VerticalRuler.Width * 4 / 5, s_ptLastRulerCaret.Y);
            #endregion
        }

        /// <summary>
        /// When the workspace lacks focus, Update makes every surrounding panel, ruler, scrollbar
        /// and the status bar handle its pending paint at once, instead of waiting in the queue.
        /// </summary>
        private void tableLayoutPane_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            if (Workspace == null) { return; }
            if (!Workspace.Focused)
            {
                ContainerAll.Panel2.Update();
                toolStripContainer.TopToolStripPanel.Update();
                ToolBackground.Update();
                Splitter.Update();
                OriginRuler.Update();
                VerticalRuler.Update();
                HorizontalRuler.Update();
                VScrollObject.Update();
                HScrollObject.Update();
                itiStatusBar.Update();
            }
        }

        /// <summary>
        /// Does the same forced repaint as the table layout handler, but only with a document. It
        /// then invalidates the workspace on every paint.
        /// </summary>
        private void splitContainerView_Paint(object sender, PaintEventArgs e)
        {
            if (Document == null) { return; }
            if (!Workspace.Focused)
            {
                ContainerAll.Panel2.Update();
                toolStripContainer.TopToolStripPanel.Update();
                ToolBackground.Update();
                Splitter.Update();
                OriginRuler.Update();
                VerticalRuler.Update();
                HorizontalRuler.Update();
                VScrollObject.Update();
                HScrollObject.Update();
                itiStatusBar.Update();
            }
            Workspace.Invalidate();
        }

        #endregion

        #region Event Handing


        #endregion Event Handing


        /// <summary>
        /// Restores whichever object-list windows already exist and skips the ones not yet created.
        /// </summary>
        public void RefreshObjectRectList()
        {
            if (form_view_objects != null)
                form_view_objects.Restore();
            if (form_view_text_object != null)
                form_view_text_object.Restore();
        }

        /// <summary>
        /// Creates the object list and fix-sub forms on first use. DialogValidated is false only
        /// while the object list's Show runs. The fix-sub form must exist before ShowFixSubDialog,
        /// which uses it in both branches.
        /// </summary>
        public void DockPropertyAndObjList()
        {
            if (form_view_objects == null)
            {
                form_view_objects = new PropSheet.Commons.ItiObjectList();
                ItiApp.RescaleControlFont(form_view_objects);
                form_view_objects.DialogValidated = false;
                form_view_objects.Show(this);
                form_view_objects.DialogValidated = true;
            }

            if (form_view_fixsub == null)
            {
                form_view_fixsub = new PropSheet.Commons.ItiFixSubTab();
                ItiApp.RescaleControlFont(form_view_fixsub);
            }
            ShowFixSubDialog();
            ShowObjectListDialog();
            ShowPropertyWnd();
        }


        public bool ShowFixSubDialog()
        {
            // A flag of 1 means float: the controls move from the docked collapse panel into the
            // separate form. Any other value docks them back and hides the form.
            if (ItiRegistry.AutoValue.FixSubDialogShowed == 1)
            {
                // Add re-parents each control, which takes it out of the source collection. So
                // repeatedly moving Controls[0] empties the panel and ends the loop.
                while (m_prpFixSubCollapsePanel.panelContent.Controls.Count > 0)
                {
                    form_view_fixsub.Controls.Add(m_prpFixSubCollapsePanel.panelContent.Controls[0]);
                }
                m_prpFixSubCollapsePanel.panelContent.Controls.Clear();
                m_prpFixSubCollapsePanel.Visible = false;
                if (!form_view_fixsub.Visible)
                {
                    form_view_fixsub.DialogValidated = false;
                    form_view_fixsub.Show(this);
                    form_view_fixsub.DialogValidated = true;
                }
                else
                {
                    // A form that is already visible is only moved back to its saved position.
                    form_view_fixsub.Location = ItiRegistry.AutoValue.FixSubDialogPosition.Location;
                }
                form_view_fixsub.Activate();
            }
            else
            {
                while (form_view_fixsub.Controls.Count > 0)
                {
                    m_prpFixSubCollapsePanel.panelContent.Controls.Add(form_view_fixsub.Controls[0]);
                }
                m_prpFixSubCollapsePanel.Visible = true;
                form_view_fixsub.Controls.Clear();
                form_view_fixsub.Hide();
                // Focus returns to the main frame unless the property form is showing. This branch
                // needs form_property to be non-null.
                if (!form_property.Visible)
                {
                    this.Activate();
                }
            }
            // Restore runs in both branches, and the method returns true on every path that
            // completes.
            form_view_fixsub.Restore();
            return true;
        }

        /// <summary>
        /// Returns the property controls from wherever they currently live: the floating property
        /// form if it holds any, otherwise the docked panel's content.
        /// </summary>
        public Control.ControlCollection GetCollection()
        {
            Control.ControlCollection MyCollection;
            if (form_property.Controls.Count > 0)
            {
                MyCollection = form_property.Controls;
            }
            else
            {
                MyCollection = m_prpPanelCollapsePanel.panelContent.Controls;
            }
            return MyCollection;
        }





        /// <summary>
        /// Searches m_listPortrateProperties in order and returns the first entry whose owner type
        /// equals type_object exactly, so a subclass never matches. Returns null if no entry
        /// matches.
        /// </summary>
        public InterfaceObjectProperty GetObjectPropertyWnd(Type type_object)
        {
            List<InterfaceObjectProperty> lstProps = m_listPortrateProperties;
            foreach (InterfaceObjectProperty prop in lstProps)
            {
                if (prop.GetOwnerItiDrawObjectType() == type_object)
                    return prop;
            }
            return null;
        }


    }
}
