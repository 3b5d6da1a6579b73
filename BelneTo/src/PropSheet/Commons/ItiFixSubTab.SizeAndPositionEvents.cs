/*
 * Moves and resizes the selected drawing objects from the size and position boxes, and converts
 * between the document's current unit and pixels using the background image's resolution. Each box
 * saves its text on focus. On losing focus a blank box gets that text back, and any other value
 * goes to SetChangedToObject, which converts it, clamps it, records undo and applies it to every
 * selected object and its parent group. The IsLoading flag is set while code writes to the
 * controls, so the change handlers return at once instead of feeding the value back. The width and
 * height handlers keep szOldSize as the pixel aspect ratio used when the lock-rate box is checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BelneTo.Objects;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.ItiRegistry;

namespace BelneTo.PropSheet.Commons
{
    public partial class ItiFixSubTab : FormEx
    {
        /// <summary>
        /// Upper limit, in pixels, for X, Y, width and height once SetChangedToObject has converted
        /// them from the display unit.
        /// </summary>
        public const float MaxLength = 100000;
        /// <summary>
        /// Last width and height in pixels, recorded while the lock is off; the locked branches
        /// scale by its ratio.
        /// </summary>
        SizeF szOldSize = new SizeF();

        /// <summary>
        /// Box text captured on focus so a box left blank can be restored; "-100000" marks that the
        /// capture failed and becomes empty text again on restore.
        /// </summary>
        string sPrevWidth = "", sPrevHeight = "", sPrevX = "", sPrevY = "";

        /// <summary>
        /// While true, the TextChanged and CheckedChanged handlers return without acting, so values
        /// written by code are not applied to objects.
        /// </summary>
        internal bool IsLoading;

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelneTo.MainFrame));


        public void UpdateControls()
        {
        }
        /// <summary>
        /// With bPrev false this converts a value in the document unit to pixels, and with bPrev
        /// true it converts pixels back to the unit. For example, in centimeters at 96 dpi, 2.54 cm
        /// gives 2.54 / 2.54 * 96 = 96 px, and 96 px with bPrev gives 96 * 2.54 / 96 = 2.54. Pixel
        /// values pass through unchanged, and a unit not listed yields 0.
        /// </summary>
        public float convertHResolution(float fHRes, bool bPrev = false)
        {
            float fFinalRes = 0;
            switch (ItiApp.MainFrame._iti6document.m_enumUnit)
            {
                case BelneTo.ItiUnit.Centimeter:
                    fFinalRes = bPrev == true ? fHRes * 2.54f / ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution : fHRes / 2.54f * ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution;
                    break;
                case BelneTo.ItiUnit.Inch:
                    fFinalRes = bPrev == true ? fHRes / ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution : fHRes * ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution;
                    break;
                case BelneTo.ItiUnit.Milimeter:
                    fFinalRes = bPrev == true ? fHRes * 25.4f / ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution : fHRes / 25.4f * ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution;
                    break;
                case BelneTo.ItiUnit.Pixel:
                    fFinalRes = fHRes;
                    break;
                case BelneTo.ItiUnit.Point:
                    fFinalRes = bPrev == true ? fHRes * 72 / ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution : fHRes / 72 * ItiApp.MainFrame.Document.BackgroundImage.HorizontalResolution;
                    break;
            }
            // Rounds to two decimals, so 1 px in millimeters at 96 dpi, which is 0.26458, shows as
            // 0.26.
            return Convert.ToSingle(Math.Round(fFinalRes, 2));
        }

        /// <summary>
        /// Same conversion as convertHResolution, but it uses the image's vertical resolution, so
        /// it serves Y and height.
        /// </summary>
        public float convertVResolution(float fVRes, bool bPrev = false)
        {
            float fFinalRes = 0;
            switch (ItiApp.MainFrame._iti6document.m_enumUnit)
            {
                case BelneTo.ItiUnit.Centimeter:
                    fFinalRes = bPrev == true ? fVRes * 2.54f / ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution : fVRes / 2.54f * ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution;
                    break;
                case BelneTo.ItiUnit.Inch:
                    fFinalRes = bPrev == true ? fVRes / ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution : fVRes * ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution;
                    break;
                case BelneTo.ItiUnit.Milimeter:
                    fFinalRes = bPrev == true ? fVRes * 25.4f / ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution : fVRes / 25.4f * ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution;
                    break;
                case BelneTo.ItiUnit.Pixel:
                    fFinalRes = fVRes;
                    break;
                case BelneTo.ItiUnit.Point:
                    fFinalRes = bPrev == true ? fVRes * 72 / ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution : fVRes / 72 * ItiApp.MainFrame.Document.BackgroundImage.VerticalResolution;
                    break;
            }
            return Convert.ToSingle((Math.Round(fFinalRes, 2)));
        }

        /// <summary>
        /// Resets and disables every input in tmpPanelMain, but leaves labels and nested panels
        /// untouched: text boxes are emptied, check boxes cleared and numeric boxes set to 0.
        /// </summary>
        private void DisableCtrls()
        {
            checkMatainRate.Enabled = false;
            foreach (Control ctrCtrl in tmpPanelMain.Controls)
            {
                if (ctrCtrl is Label) continue;
                if (ctrCtrl is Panel) continue;
                // IsLoading is raised around each reset so the control's change handler does not
                // send the blank value to the selected objects.
                this.IsLoading = true;
                if (ctrCtrl is TextBox)
                {
                    TextBox objText = ctrCtrl as TextBox;
                    objText.Text = "";
                }
                else if (ctrCtrl is CheckBox)
                {
                    CheckBox objCheck = ctrCtrl as CheckBox;
                    objCheck.Checked = false;
                }
                else if (ctrCtrl is NumericUpDownEx)
                {
                    NumericUpDownEx objNum = ctrCtrl as NumericUpDownEx;
                    objNum.Value = 0;
                }
                ctrCtrl.Enabled = false;
                this.IsLoading = false;
            }
        }



        /// <summary>
        /// Change ID 0 copies the lock-rate state to every selected object, then marks the document
        /// modified and refreshes the toolbar and property view.
        /// </summary>
        private void checkMatainRate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsLoading) return;
            SetChangedToObject(0);

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.RefreshProperty();
        }


        /// <summary>
        /// Shared by the four boxes and told apart by control name; any name other than X, Y or
        /// Width is saved as the height.
        /// </summary>
        private void numericX_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (((Control)sender).Name == "numericX") sPrevX = ((Control)sender).Text;
                else if (((Control)sender).Name == "numericY") sPrevY = ((Control)sender).Text;
                else if (((Control)sender).Name == "numericWidth") sPrevWidth = ((Control)sender).Text;
                else sPrevHeight = ((Control)sender).Text;
            }
            catch
            {
                // If reading the text throws, the sentinel is stored instead, so a later blank box
                // is restored to empty text.
                if (((Control)sender).Name == "numericX") sPrevX = "-100000";
                else if (((Control)sender).Name == "numericY") sPrevY = "-100000";
                else if (((Control)sender).Name == "numericWidth") sPrevWidth = "-100000";
                else sPrevHeight = "-100000";
            }
        }

        /// <summary>
        /// A blank box is refilled from the saved text and nothing is applied. In this handler the
        /// fallback branch is the width box, not the height box.
        /// </summary>
        private void numericX_LostFocus(object sender, EventArgs e)
        {
            if (((Control)sender).Text == "")
            {
                if (((Control)sender).Name == "numericX")
                {
                    ((Control)sender).Text = (sPrevX == "-100000" ? "" : sPrevX);
                }
                else if (((Control)sender).Name == "numericY")
                {
                    ((Control)sender).Text = (sPrevY == "-100000" ? "" : sPrevY);
                }
                else if (((Control)sender).Name == "numericHeight")
                {
                    ((Control)sender).Text = (sPrevHeight == "-100000" ? "" : sPrevHeight);
                }
                else
                {
                    ((Control)sender).Text = (sPrevWidth == "-100000" ? "" : sPrevWidth);
                }
                return;
            }
            try
            {
                // Applies the edited field to the selection; any exception here or in the
                // main-frame calls is swallowed, leaving the document unflagged.
                SetChangedToObject(getChangeID(sender));

                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            catch { }
        }

        /// <summary>
        /// With the lock on, the new width in pixels sets the height by the stored ratio. For
        /// example, an old size of 200 x 100 px and a new width of 300 px gives a height of 150 px,
        /// converted back to the unit. The height is written under IsLoading so its own handler
        /// does not run in turn. With the lock off, the current pair becomes the new ratio. Text
        /// that does not parse, such as a box being cleared, is ignored.
        /// </summary>
        private void numericWidth_TextChanged(object sender, EventArgs e)
        {
            if (this.IsLoading) return;
            // lock rate
            try
            {
                float fWidth = convertHResolution(Convert.ToSingle(((Control)numericWidth).Text), false);
                if (checkMatainRate.Checked == true)
                {
                    IsLoading = true;
                    ((Control)numericHeight).Text = System.Convert.ToString(convertVResolution(fWidth * szOldSize.Height / szOldSize.Width, true));
                    IsLoading = false;
                }
                else
                {
                    szOldSize = new SizeF(convertHResolution(Convert.ToSingle(((Control)numericWidth).Text), false), convertVResolution(Convert.ToSingle(((Control)numericHeight).Text), false));
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Mirror of the width handler: with the lock on it derives the width from the height and
        /// the stored ratio, and otherwise it records the pair.
        /// </summary>
        private void numericHeight_TextChanged(object sender, EventArgs e)
        {
            if (this.IsLoading) return;
            // lock rate
            try
            {
                float fHeight = convertVResolution(Convert.ToSingle(((Control)numericHeight).Text), false);
                if (checkMatainRate.Checked == true)
                {
                    IsLoading = true;
                    ((Control)numericWidth).Text = Convert.ToString(convertHResolution(fHeight * szOldSize.Width / szOldSize.Height, true));
                    IsLoading = false;
                }
                else
                {
                    szOldSize = new SizeF(convertHResolution(Convert.ToSingle(((Control)numericWidth).Text), false), convertVResolution(Convert.ToSingle(((Control)numericHeight).Text), false));
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Tells the main frame that keyboard focus is in the property panel rather than the table
        /// panel.
        /// </summary>
        private void tabPage_Size_Enter(object sender, EventArgs e)
        {
            ItiApp.MainFrame.bIsPropertyPanelFocused = true;
            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }

        /// <summary>
        /// Leaving the tab clears both focus flags, so neither panel counts as focused.
        /// </summary>
        private void tabPage_Size_Leave(object sender, EventArgs e)
        {
            ItiApp.MainFrame.bIsPropertyPanelFocused = false;
            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }


        /// <summary>
        /// Change IDs: -1 does nothing, 0 applies the lock-rate state, 1 X, 2 Y, 3 width, 4 height,
        /// and 17 width and height together. Only the fields named by the ID are parsed. A field
        /// that fails to parse keeps its flag false, so each object keeps its own value for it.
        /// </summary>
        private void SetChangedToObject(int changeID)
        {
            if (changeID == -1) return;

            try
            {
                PointF pos = new PointF(0, 0);
                Single val;
                bool isModified_X = false, isModified_Y = false, isModified_Width = false, isModified_Height = false, isSized = false;

                if (changeID == 1 && Single.TryParse(((Control)numericX).Text, out val))
                {
                    val = convertHResolution(val, false);
                    if (val > MaxLength) val = MaxLength;
                    isModified_X = true;
                    pos.X = val;
                }
                if (changeID == 2 && Single.TryParse(((Control)numericY).Text, out val))
                {
                    val = convertVResolution(val, false);
                    if (val > MaxLength) val = MaxLength;
                    isModified_Y = true;
                    pos.Y = val;
                }
                SizeF sz = new SizeF();
                if (changeID == 3 || changeID == 17)
                {
                    if (Single.TryParse(((Control)numericWidth).Text, out val))
                    {
                        val = convertHResolution(val, false);
                        if (val > MaxLength) val = MaxLength;
                        isModified_Width = true;
                        sz.Width = val;
                    }
                }
                if (changeID == 4 || changeID == 17)
                {
                    if (Single.TryParse(((Control)numericHeight).Text, out val))
                    {
                        val = convertVResolution(val, false);
                        if (val > MaxLength) val = MaxLength;
                        isModified_Height = true;
                        sz.Height = val;
                    }
                }

                // Width and height are raised to at least 1 px, so an entered 0.5 px becomes 1. A
                // dimension that was not entered also becomes 1 here, but its false flag makes the
                // objects ignore it.
                SizeF sz1 = new SizeF(sz.Width, sz.Height);
                if (sz1.Width < 1) sz1.Width = 1;
                if (sz1.Height < 1) sz1.Height = 1;

                // The undo step is recorded before any object changes, and it is recorded even for
                // ID 0 or when parsing failed.
                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);

                if (changeID == 0)
                {
                    foreach (ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll)
                    {
                        obj.SetLockRate = checkMatainRate.Checked;
                    }
                }
                else if (changeID == 1 || changeID == 2)
                {
                    foreach (ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll)
                    {
                        // Saved so the move can be reverted when checkLabelSize returns true.
                        RectangleF oldR = new RectangleF(obj.Region.Location, obj.Region.Size);

                        if (obj is ItiShape && (obj as ItiShape).m_shape == ItiKindShape.line)
                        {
                            // For a line the entered Y becomes the region's top edge, matching
                            // the value shown in the box.
                            obj.Region = new RectangleF(new PointF(isModified_X ? pos.X : obj.Region.X, isModified_Y ? pos.Y : obj.Region.Y), obj.Region.Size);
                        }
                        else
                        {
                            obj.Region = new RectangleF(new PointF(isModified_X ? pos.X : obj.Region.X, isModified_Y ? pos.Y : obj.Region.Y), obj.Region.Size);
                        }

                        // If checkLabelSize returns true the object goes back to its old region,
                        // and LoadSizeInfo reloads the boxes after the loop.
                        isSized = checkLabelSize(obj, false);
                        if (isSized) obj.Region = new RectangleF(oldR.Location, oldR.Size);

                        // The parent group's region is recomputed from all of its members, with
                        // m_bChildResize held true while the region is assigned.
                        if (obj.m_bIsGroupMember == true && obj.m_itiGroupParent != null)
                        {
                            ItiGroup parentGroup = obj.m_itiGroupParent as ItiGroup;
                            parentGroup.m_bChildResize = true;
                            parentGroup.Region = ItiApp.MainFrame.View.CalcGroupRegion(parentGroup.m_listGroupObject);
                            parentGroup.m_bChildResize = false;
                        }
                    }
                }
                else
                {
                    foreach (ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll)
                    {
                        // Objects that can rotate are resized through Size; others get a new
                        // Region that keeps their location. Since sz1 is at least 1, the 0.01 test
                        // passes and only the modified flags decide which dimension changes.
                        if (obj.CanRotate)
                        {
                            obj.Size = new SizeF((sz1.Width > 0.01 && isModified_Width == true ? sz1.Width: obj.Size.Width),
                                (sz1.Height > 0.01 && isModified_Height == true ? sz1.Height : obj.Size.Height));
                        }
                        else
                        {
                            obj.Region = new RectangleF(obj.Region.Location, new SizeF((sz1.Width > 0.01 && isModified_Width == true ? sz1.Width : obj.Region.Width),
                                (sz1.Height > 0.01 && isModified_Height == true ? sz1.Height : obj.Region.Height)));
                        }
                        // Here the result does not revert the resize; it only triggers the reload,
                        // and just the last selected object's result is kept.
                        isSized = checkLabelSize(obj);

                        if (obj.m_bIsGroupMember == true && obj.m_itiGroupParent != null)
                        {
                            ItiGroup parentGroup = obj.m_itiGroupParent as ItiGroup;
                            parentGroup.m_bChildResize = true;
                            parentGroup.Region = ItiApp.MainFrame.View.CalcGroupRegion(parentGroup.m_listGroupObject);
                            parentGroup.m_bChildResize = false;
                        }
                    }
                }

                // Repaints the workspace so the new geometry shows.
                ItiApp.MainFrame.Workspace.Invalidate();
                if (isSized)
                {
                    LoadSizeInfo();
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so callers never see a failed update.
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
        }

        public void Restore()
        {
            if (ItiApp.MainFrame.Document == null)
                return;

            this.IsLoading = true;
            this.IsLoading = false;
        }



        /// <summary>
        /// Each time the form is shown, it takes its always-on-top state from the
        /// AutoValue.ShowAtTop setting.
        /// </summary>
        private void ItiFixSubTab_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                TopMost = AutoValue.ShowAtTop;
            }
        }

        /// <summary>
        /// Steps the angle up to the next multiple of 90 and wraps it into 0 to 359. For example,
        /// 45 gives floor(135 / 90) * 90 = 90, 270 gives 360 and then 0, and -100 gives floor(-10 /
        /// 90) * 90 = -90 and then 270. Undo is recorded before num_curl changes.
        /// </summary>
        private void btn_rotate_W_Click(object sender, EventArgs e)
        {
            decimal dAngle = (Math.Floor((num_curl.Value + 90) / 90)) * 90;
            if (dAngle >= 360) dAngle -= 360;
            if (dAngle < 0) dAngle = 360 + dAngle;
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
            this.num_curl.Value = dAngle;
        }

        /// <summary>
        /// Both rotate buttons follow the angle box's enabled state.
        /// </summary>
        private void num_curl_EnabledChanged(object sender, EventArgs e)
        {
            btn_rotate_CW.Enabled = num_curl.Enabled;
            btn_rotate_W.Enabled = num_curl.Enabled;
        }


    }
}
