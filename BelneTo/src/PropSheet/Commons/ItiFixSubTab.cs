/*
 * Shows and edits the name, position, size, rotation angle and transparency of the objects
 * selected in the main view, in a dialog that is hidden rather than closed. LoadSizeInfo reads the
 * selection from ItiApp.MainFrame.View.SelctedObjectAll, fills the boxes through SetPosCtrlValues
 * while IsLoading is set, and decides which controls are enabled. Typed positions and sizes go
 * back on Enter through numericX_KeyDown, which maps the box to a code with getChangeID and calls
 * SetChangedToObject. Name and angle events are handed to the first visible panel in
 * m_listPortrateProperties, while transparency is written straight onto the objects. The dialog's
 * position and shown state are kept in ItiRegistry.AutoValue across closes and moves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BelneTo.Objects;
using BelneTo.Extension;
using System.Xml.Linq;
using System.Resources;
using BelneTo.PropSheet;

namespace BelneTo.PropSheet.Commons
{
    public partial class ItiFixSubTab : FormEx
    {
        #region Field Values

        public TextBoxEx txt_name;
        /// <summary>
        /// These four boxes share the GotFocus, KeyDown and LostFocus handlers, and the width and
        /// height boxes also have their own TextChanged handlers. numericX_KeyDown and getChangeID
        /// tell them apart only by Name.
        /// </summary>
        private TextBoxEx numericWidth;
        private TextBoxEx numericHeight;
        private TextBoxEx numericY;
        private TextBoxEx numericX;
        /// <summary>
        /// Angle box, bounded from -360 to 360 in the designer. btn_rotate_CW_Click sets it, and
        /// num_curl_ValueChanged passes each change on.
        /// </summary>
        public NumericUpDownEx num_curl;
        /// <summary>
        /// Both clarity controls run from 0 to 100 and are kept equal. track_clarity_Scroll copies
        /// into num_clarity, and num_clarity_ValueChanged copies back while IsLoading is set.
        /// </summary>
        public TrackBar track_clarity;
        public NumericUpDownEx num_clarity;
        private ToolTipEx toolTip;
        private Panel panel1;
        private PanelEx panel3;
        private System.Windows.Forms.Panel tmpPanelMain;
        private System.Windows.Forms.Panel panel5;
        /// <summary>
        /// When checked, an edit to width or height yields code 17 from getChangeID instead of 3 or
        /// 4. LoadSizeInfo sets its Selected and Enabled state from the selection's SetLockRate
        /// values.
        /// </summary>
        private Itipro.extension.TransButton checkMatainRate;
        private Itipro.extension.LabelEx labelEx1;
        private Itipro.extension.LabelEx labelEx3;
        private Itipro.extension.LabelEx labelEx2;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel9;
        public CheckBox chk_print;
        public CheckBox chk_fix;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        public Itipro.extension.TransButton btn_rotate_W;
        private System.Windows.Forms.Panel panel8;
        public Itipro.extension.TransButton btn_rotate_CW;
        private Itipro.extension.LabelEx labelEx5;
        private Itipro.extension.LabelEx labelEx4;
        /// <summary>
        /// Holds the tool tip created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion //Field Values

        public ItiFixSubTab()
        {
            IsLoading = false;
            InitializeComponent();
            // The content panel is passed by its Name string, so renaming tmpPanelMain in the
            // designer also needs this argument changed.
            InitForm("tmpPanelMain");
            // Runs after InitializeComponent, so the controls it creates already exist when the
            // font is reset.
            MainClasses.BelneToLib.ResetControlFont(this);
        }


        #region Change px, mm, cm, pt, in



        #endregion //Change px, mm, cm, pt, in


        #region UI
        //--------------------------BEGIN PositionSize----------------------------------
        private void SetPosCtrlValues(List<ItiDrawObject> m_lstSelectedObject,
            RectangleF rtRegion, ItiEnumResize itiSize, TextBoxEx txtCtrl, bool isEnabled)
        {
            // flag starts true and is only ever cleared, so one comparison over the tolerance
            // blanks the field. An itiSize outside the four handled values never clears it. The
            // second switch then leaves the text as it was, while Enabled is still set.
            bool flag = true;
            float tmpfWidth1;
            float tmpfWidth2;
            float tmpfHeight1;
            float tmpfHeight2;
            // A field is filled only if every selected object matches its neighbour within 0.001;
            // otherwise it is left blank. With one object the loop never runs and the value is
            // always shown. Width and height come from Size for rotatable objects and from Region
            // otherwise.
            for (int i = 1; i < m_lstSelectedObject.Count; i++)
            {
                tmpfWidth1 = m_lstSelectedObject[i - 1].CanRotate ? m_lstSelectedObject[i - 1].Size.Width : m_lstSelectedObject[i - 1].Region.Width;
                tmpfWidth2 = m_lstSelectedObject[i].CanRotate ? m_lstSelectedObject[i].Size.Width : m_lstSelectedObject[i].Region.Width;
                tmpfHeight1 = m_lstSelectedObject[i - 1].CanRotate ? m_lstSelectedObject[i - 1].Size.Height : m_lstSelectedObject[i - 1].Region.Height;
                tmpfHeight2 = m_lstSelectedObject[i].CanRotate ? m_lstSelectedObject[i].Size.Height : m_lstSelectedObject[i].Region.Height;

                switch (itiSize)
                {
                    case ItiEnumResize.Left:
                        // Comparisons use the objects' raw Region values, while the text shown
                        // comes from rtRegion, which the caller has converted to the current unit.
                        // X values of 10.0004 and 10.0009 differ by 0.0005 and still count as
                        // equal; 10 and 10.01 do not.
                        if (Math.Abs(m_lstSelectedObject[i - 1].Region.X - m_lstSelectedObject[i].Region.X) > 0.001) flag = false;
                        break;
                    case ItiEnumResize.Top:
                        if (Math.Abs(m_lstSelectedObject[i - 1].Region.Y - m_lstSelectedObject[i].Region.Y) > 0.001) flag = false;
                        break;
                    case ItiEnumResize.Right:
                        if (Math.Abs(tmpfWidth1 - tmpfWidth2) > 0.001) flag = false;
                        break;
                    case ItiEnumResize.Bottom:
                        if (Math.Abs(tmpfHeight1 - tmpfHeight2) > 0.001) flag = false;
                        break;
                }
                // One mismatch is enough to blank the field, so the rest of the selection is not
                // checked.
                if (!flag)
                {
                    break;
                }
            }
            if (flag)
            {
                switch (itiSize)
                {
                    // The value shown is always the first object's, formatted with two decimals.
                    case ItiEnumResize.Left: txtCtrl.Text = rtRegion.X.ToString("F"); break;
                    case ItiEnumResize.Top: txtCtrl.Text = rtRegion.Y.ToString("F"); break;
                    case ItiEnumResize.Right: txtCtrl.Text = rtRegion.Width.ToString("F"); break;
                    case ItiEnumResize.Bottom: txtCtrl.Text = rtRegion.Height.ToString("F"); break;
                }
            }
            else txtCtrl.Text = "";
            // Enabled is set whether or not the text was filled, so a blank field for a mixed
            // selection can still be typed into.
            txtCtrl.Enabled = isEnabled;
        }

        /// <summary>
        /// Fills the boxes from the selection. An empty selection clears and disables every
        /// non-label control.
        /// </summary>
        public void LoadSizeInfo()
        {
            // Reused below to record whether every selected object has the same SetLockRate.
            bool flag = true;
            bool bIsGroupMember = false;
            bool bIsLocked = false;
            // Everything below indexes element 0, so the Count check must come before any access.
            List<ItiDrawObject> m_lstSelectedObject = ItiApp.MainFrame.View.SelctedObjectAll;
            // With nothing selected, all editing controls are cleared and disabled.
            if (m_lstSelectedObject.Count < 1)
            {
                DisableCtrls();
            }
            else
            {
                // RectangleF is a value type, so changing tmpRegion leaves the first object's
                // Region as it is.
                var tmpRegion = m_lstSelectedObject[0].Region;
                // Location is used as scratch space to convert the first object's Size into the
                // current unit. That value is copied into Size before Location is overwritten by
                // the converted position, so these two steps cannot be swapped.
                tmpRegion.Location = ItiDocument.GetValueInCurrentUnit(new PointF(m_lstSelectedObject[0].Size.Width, m_lstSelectedObject[0].Size.Height), true);
                tmpRegion.Size = new SizeF(tmpRegion.X, tmpRegion.Y);
                tmpRegion.Location = ItiDocument.GetValueInCurrentUnit(m_lstSelectedObject[0].Region.Location, true);
                szOldSize = tmpRegion.Size;
                // While this is set, track_clarity_Scroll and num_clarity_ValueChanged return at
                // once, so filling the controls does not write back to the objects.
                IsLoading = true;

                // Group membership is read from the first object only, but a region lock on any
                // selected object disables position and size.
                if (m_lstSelectedObject.Count > 0) bIsGroupMember = m_lstSelectedObject[0].m_bIsGroupMember;
                foreach (ItiDrawObject obj in m_lstSelectedObject)
                {
                    if (obj.SetLockRegion == false) continue;
                    bIsLocked = true;
                    break;
                }

                SetPosCtrlValues(m_lstSelectedObject, tmpRegion, ItiEnumResize.Left, numericX, !bIsGroupMember && !bIsLocked);
                SetPosCtrlValues(m_lstSelectedObject, tmpRegion, ItiEnumResize.Top, numericY, !bIsGroupMember && !bIsLocked);
                SetPosCtrlValues(m_lstSelectedObject, tmpRegion, ItiEnumResize.Right, numericWidth, !bIsGroupMember && !bIsLocked);
                SetPosCtrlValues(m_lstSelectedObject, tmpRegion, ItiEnumResize.Bottom, numericHeight, !bIsGroupMember && !bIsLocked);

                //TRANSPARENT CLARITY:
                bool bIsExistRect = true;
                // Transparency is editable only when every selected object is a rect, table link,
                // label table or check, the same types num_clarity_ValueChanged writes to.
                for (int i = 0; i < m_lstSelectedObject.Count; i++)
                {
                    if (!(m_lstSelectedObject[i] is ItiRect) && !(m_lstSelectedObject[i] is ItiTableLink) && !(m_lstSelectedObject[i] is ItiLabelTable) && !(m_lstSelectedObject[i] is ItiCheck))
                    {
                        bIsExistRect = false;
                        break;
                    }
                }
                if (bIsExistRect)
                {
                    track_clarity.Enabled = num_clarity.Enabled = true;
                }
                else
                {
                    track_clarity.Enabled = num_clarity.Enabled = false;
                }
                // Comparing each object with its neighbour is enough: if every adjacent pair
                // matches, all of them share one SetLockRate value.
                for (int i = 1; i < m_lstSelectedObject.Count; i++)
                {
                    if (m_lstSelectedObject[i - 1].SetLockRate != m_lstSelectedObject[i].SetLockRate)
                    {
                        flag = false;
                        break;
                    }
                }
                // Mixed lock states show the button as selected. It is enabled only for a single
                // object, and never for a single line shape.
                if (flag)
                    checkMatainRate.Selected = (m_lstSelectedObject[0].SetLockRate ? true : false);
                else
                    checkMatainRate.Selected = true;

                if (m_lstSelectedObject[0] is ItiShape && (m_lstSelectedObject[0] as ItiShape).m_shape == ItiKindShape.line && m_lstSelectedObject.Count == 1)
                    checkMatainRate.Enabled = false;
                else
                    checkMatainRate.Enabled = (flag && m_lstSelectedObject.Count == 1);

                // szOldSize is reset here to the raw pixel size, which the width and height
                // TextChanged handlers use as the aspect-ratio reference. The unit-converted value
                // assigned above does not survive.
                szOldSize = m_lstSelectedObject[0].Region.Size;
                IsLoading = false;

                UpdateControls();
            }
        }

        /// <summary>
        /// These are the codes read by SetChangedToObject. -1 means the text is unchanged since
        /// focus, 1 is X, 2 is Y, 3 is width and 4 is height. 17 means width and height together
        /// while the aspect ratio is locked, and 0 is the lock toggle. Matching is by control Name,
        /// so the designer names must stay as they are.
        /// </summary>
        private int getChangeID(object sender)
        {
            // Example: numericX focused with text "12.00" and committed as "15.00" returns 1;
            // committed unchanged, it returns -1. A sender with any other Name, such as
            // checkMatainRate, returns 0.
            if (((System.Windows.Forms.Control)sender).Name == "numericX")
            {
                if (((System.Windows.Forms.Control)sender).Text == sPrevX)
                    return -1;
                return 1;
            }
            else if (((System.Windows.Forms.Control)sender).Name == "numericY")
            {
                if (((System.Windows.Forms.Control)sender).Text == sPrevY)
                    return -1;
                return 2;
            }
            else if (((System.Windows.Forms.Control)sender).Name == "numericWidth")
            {
                if (((System.Windows.Forms.Control)sender).Text == sPrevWidth)
                    return -1;
                else
                {
                    // With the lock checked, both the width and height boxes return 17, so the
                    // code alone does not say which of the two was typed.
                    if (checkMatainRate.Checked)
                        return 17;
                    return 3;
                }
            }
            else if (((System.Windows.Forms.Control)sender).Name == "numericHeight")
            {
                if (((System.Windows.Forms.Control)sender).Text == sPrevHeight)
                    return -1;
                else
                {
                    if (checkMatainRate.Checked)
                        return 17;
                    return 4;
                }
            }
            else
                return 0;
        }


        /// <summary>
        /// Wired as the KeyDown handler of all four position and size boxes, which share it and are
        /// told apart by Name.
        /// </summary>
        private void numericX_KeyDown(object sender, KeyEventArgs e)
        {
            // Only digits, period, decimal point, Backspace, Delete, Left, Right, Home and End
            // pass, plus any key pressed with Shift alone; a minus sign is not in the list. Enter
            // falls in the blocked set, yet it still reaches the Return branch below.
            if (((e.KeyData < Keys.D0) || (e.KeyData > Keys.D9))
                     && ((e.KeyData < Keys.NumPad0) || (e.KeyData > Keys.NumPad9))
                     && ((e.KeyData != Keys.Back) && (e.KeyData != Keys.Delete)
                     && (e.KeyData != Keys.OemPeriod) && (e.KeyData != Keys.Left)
                     && (e.KeyData != Keys.Right) && (e.KeyData != Keys.Decimal)
                     && (e.KeyData != Keys.End) && (e.KeyData != Keys.Home))
                     && !(e.Modifiers == Keys.Shift))
            {
                // Example: the letter A alone is outside both digit ranges and the allowed list,
                // so it is marked handled and its key press suppressed. Shift+8 passes the filter
                // because Modifiers is exactly Shift.
                e.Handled = true;
                // Ctrl+A, X, C and V are marked handled but keep their key press, while every
                // other blocked key also has its key press suppressed.
                if (e.KeyData != (Keys.A | Keys.Control) &&
                    e.KeyData != (Keys.X | Keys.Control) &&
                    e.KeyData != (Keys.C | Keys.Control) &&
                    e.KeyData != (Keys.V | Keys.Control))
                {
                    e.SuppressKeyPress = true;
                }
            }
            // Enter commits the field, and a text editor in editing state is hidden first.
            if (e.KeyCode == Keys.Return)
            {
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                {
                    var editor = ItiApp.MainFrame.TextEditor;
                    editor.Visible = false;
                }
                // An emptied field is refilled with the text it had on focus instead of being
                // applied. The "-100000" marker means no text was captured, so the field stays
                // empty.
                if (((System.Windows.Forms.Control)sender).Text == "")
                {
                    if (((System.Windows.Forms.Control)sender).Name == "numericX") ((System.Windows.Forms.Control)sender).Text = sPrevX == "-100000" ? "" : sPrevX;
                    else if (((System.Windows.Forms.Control)sender).Name == "numericY") ((System.Windows.Forms.Control)sender).Text = sPrevY == "-100000" ? "" : sPrevY;
                    else if (((System.Windows.Forms.Control)sender).Name == "numericHeight") ((System.Windows.Forms.Control)sender).Text = sPrevHeight == "-100000" ? "" : sPrevHeight;
                    else ((System.Windows.Forms.Control)sender).Text = sPrevWidth == "-100000" ? "" : sPrevWidth;
                }
                else
                {
                    // The document is marked modified and the tool strip refreshed after every
                    // non-empty Enter, even when getChangeID returns -1 because the text matches
                    // the value it had on focus.
                    SetChangedToObject(getChangeID(sender));
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                }
            }
        }






        //---------------------END PositionSize--------------------
        #endregion UI

        private bool checkLabelSize(ItiDrawObject obj, bool isSizeChanging = true)
        {
            // Returns true when obj is not fully inside the label cell currently being edited. It
            // returns false without touching obj when no label table is being edited, when either
            // side is 1 or less, or for types other than rect, check, shape and image. With
            // isSizeChanging set, edges outside the cell are clamped to it.
            ItiLabelTable labelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
            if (labelTable == null) return false;
            if (labelTable.State != ItiLabelTable.ItiLabelTableState.EDITING) return false;
            if (obj.Size.Width <= 1 || obj.Size.Height <= 1 || (!(obj is ItiRect) && !(obj is ItiCheck) && !(obj is ItiShape) && !(obj is ItiImage))) return false;

            // Cell size removes the gaps between cells before dividing. Width 400, 3 columns and
            // margin 20 give (400 - 40) / 3 = 120, and column 2 then starts at X + (120 + 20) × 2
            // = X + 280.
            SizeF cellSize = new SizeF((labelTable.Region.Width - labelTable.m_hMargin * (labelTable.m_nNumColumns - 1)) / labelTable.m_nNumColumns,
                        (labelTable.Region.Height - labelTable.m_vMargin * (labelTable.m_nNumRows - 1)) / labelTable.m_nNumRows);
            // Rows use the same spacing rule as columns. With height 300, 2 rows and vertical
            // margin 10, each cell is (300 - 10) / 2 = 145 high, and row 1 starts at Y + 155.
            float fy = labelTable.Region.Y + (cellSize.Height + labelTable.m_vMargin) * labelTable.ForcedRowIdx;
            float fx = labelTable.Region.X + (cellSize.Width + labelTable.m_hMargin) * labelTable.ForcedColIdx;

            RectangleF cellRegion = new RectangleF(fx, fy, cellSize.Width, cellSize.Height);
            RectangleF orgCellReg = cellRegion;

            // Example: a cell spanning X 100 to 220 and an object spanning X 90 to 140 intersect
            // in X 100 to 140. That differs from the object's region, so the code goes on.
            cellRegion.Intersect(obj.Region);
            // The intersection equals the object's region only when the object lies entirely
            // inside the cell. Intersect changes cellRegion in place, so the original is restored
            // afterwards.
            if (cellRegion == obj.Region) return false;
            cellRegion = orgCellReg;

            // The move path only needs the answer, and its caller puts the old region back.
            if (!isSizeChanging) return true; //It's just check for move-resize-adjusting.

            // Left and top are clamped before right and bottom, so the later checks use the edges
            // already moved. Each clamp shrinks the size and keeps the opposite edge where it was.
            if (obj.Region.Left < cellRegion.Left)
            {
                // Continuing the example, Left 90 is below 100, so the object becomes X 100 with
                // width 140 - 100 = 40, and its right edge stays at 140.
                obj.Region = new RectangleF(cellRegion.Left, obj.Region.Top, obj.Region.Right - cellRegion.Left, obj.Region.Height);
            }
            if (obj.Region.Right > cellRegion.Right)
            {
                obj.Region = new RectangleF(obj.Region.Left, obj.Region.Top, cellRegion.Right - obj.Region.Left, obj.Region.Height);
            }
            if (obj.Region.Top < cellRegion.Top)
            {
                obj.Region = new RectangleF(obj.Region.Left, cellRegion.Top, obj.Region.Width, obj.Region.Bottom - cellRegion.Top);
            }
            // The bottom check reads obj.Region.Top after the top clamp, so a rectangle clamped at
            // the top is measured from the cell's top edge.
            if (obj.Region.Bottom > cellRegion.Bottom)
            {
                obj.Region = new RectangleF(obj.Region.Left, obj.Region.Top, obj.Region.Width, cellRegion.Bottom - obj.Region.Top);
            }

            // True here means the object lay outside the cell and has now been clamped into it.
            return true;
        }



        /// <summary>
        /// Closing is always cancelled, so the form instance is kept and reused. The position is
        /// saved every time. FixSubDialogShowed ends at 1 only when the close was not made by the
        /// user, or a file is closing, and the window is still visible.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The position is saved before the branches, so it is stored even when the close is
            // forwarded to ShowFixSubDialog.
            ItiRegistry.AutoValue.FixSubDialogPosition = new Rectangle(Location, Size);
            ItiRegistry.AutoValue.FixSubDialogShowed = 0;
            e.Cancel = true;

            // A close the user did not make, such as CloseReason.WindowsShutDown, takes this
            // branch and is not forwarded.
            if (e.CloseReason != CloseReason.UserClosing || ItiApp.MainFrame.isFileClosing)
            {
                if (this.Visible) ItiRegistry.AutoValue.FixSubDialogShowed = 1;
                return;
            }
            // A user close is passed to ShowFixSubDialog on the main frame instead of closing the
            // form.
            ItiApp.MainFrame.ShowFixSubDialog();
        }

        private void ItiFixSubTab_Load(object sender, EventArgs e)
        {
            // A saved location of (0,0) counts as none saved, so the default position is kept.
            if (ItiRegistry.AutoValue.FixSubDialogPosition.Location.X != 0 ||
                ItiRegistry.AutoValue.FixSubDialogPosition.Location.Y != 0)
                Location = ItiRegistry.AutoValue.FixSubDialogPosition.Location;
            Restore();
        }


        /// <summary>
        /// Passes the angle change only to the first visible property panel. If that panel is none
        /// of the listed types, nothing happens.
        /// </summary>
        private void num_curl_ValueChanged(object sender, EventArgs e)
        {
            #region ReCallListViewEvent
            // The list order decides which panel receives the change when more than one is
            // visible.
            List<InterfaceObjectProperty> m_listProperties = ItiApp.MainFrame.m_listPortrateProperties;
            foreach (InterfaceObjectProperty o in m_listProperties)
            {
                if (o.PropertyContainer.Visible == true)
                {
                    // Types are compared exactly with GetType, so a subclass of one of these panel
                    // types matches none of the branches.
                    if (o.GetType() == typeof(ItiPrpRect))
                    {
                        // Each branch calls the main frame's own panel field rather than o, and
                        // passes the angle box on as sender.
                        ItiApp.MainFrame.m_prpRect.num_curl_ValueChanged(sender, e);
                    }
                    else if (o.GetType() == typeof(ItiPrpShape))
                    {
                        ItiApp.MainFrame.m_prpShape.numericAngle_ValueChanged(sender, e);
                    }
                    else if (o.GetType() == typeof(ItiPrpImage))
                    {
                        ItiApp.MainFrame.m_prpImage.num_curl_ValueChanged(sender, e);
                    }
                    else if (o.GetType() == typeof(ItiPrpCheck))
                    {
                        ItiApp.MainFrame.m_prpCheck.numericAngle_ValueChanged(sender, e);
                    }
                    else if (o.GetType() == typeof(ItiPrpQRCode))
                    {
                        ItiApp.MainFrame.m_prpQRCode.num_curl_ValueChanged(sender, e);
                    }
                    else if (o.GetType() == typeof(ItiPrpBarCode))
                    {
                        ItiApp.MainFrame.m_prpBarCode.num_curl_ValueChanged(sender, e);
                    }
                    break;
                }
            }
            #endregion ReCallListViewEvent
        }

        private void btn_rotate_CW_Click(object sender, EventArgs e)
        {
            // Steps to the largest multiple of 90 strictly below the current angle. For example,
            // 100 gives 90, 90 gives 0, and 0 gives -90, which wraps to 270. The +359-90 and -3
            // offsets make an exact multiple step down a full 90 instead of staying put. Only one
            // wrap is applied, so -360 gives -450, which becomes -90.
            decimal dVal = (Math.Floor(((num_curl.Value + 359 - 90) / 90)) - 3) * 90;
            if (dVal >= 360) dVal -= 360;
            if (dVal < 0) dVal = 360 + dVal;
            // The undo snapshot is taken before Value changes, because setting Value fires
            // num_curl_ValueChanged, which passes the new angle on to the active property panel.
            MainClasses.ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
            num_curl.Value = dVal;
        }



        private void ItiFixSubTab_Move(object sender, EventArgs e)
        {
            // Moves that happen before DialogValidated is set are not saved.
            if (this.DialogValidated == false) return;
            ItiRegistry.AutoValue.FixSubDialogPosition = new Rectangle(Location, Size);
        }

        private void track_clarity_Scroll(object sender, EventArgs e)
        {
            // Returns while LoadSizeInfo is filling the controls, leaving the loaded values
            // untouched.
            if (IsLoading) return;
            num_clarity.Value = track_clarity.Value;
            num_clarity_ValueChanged(sender, e);
        }

        /// <summary>
        /// Writes transparency to eligible objects and to the rects linked from a table link. Their
        /// clip regions are collected so only that area is repainted.
        /// </summary>
        private void num_clarity_ValueChanged(object sender, EventArgs e)
        {
            if (IsLoading) return;
            Region tmpRegion = new Region();
            foreach (ItiDrawObject obj in ItiApp.MainFrame.View.SelctedObjectAll)
            {
                // Objects of other types are skipped, so in a mixed selection only the eligible
                // ones change and the rest keep their transparency.
                if (!(obj is ItiRect) && !(obj is ItiTableLink) && !(obj is ItiLabelTable) && !(obj is ItiCheck)) continue;
                // num_clarity is bounded 0 to 100 in the designer, so Convert.ToInt16 stays well
                // within range.
                obj.m_nTransparent = Convert.ToInt16(num_clarity.Value);
                if (obj is ItiTableLink)
                {
                    // Rects linked from a table link get the same value, but only the table link's
                    // own clip region is added to the repaint area.
                    foreach (ItiDrawObject childObj in (obj as ItiTableLink).m_listLinkRect) childObj.m_nTransparent = Convert.ToInt16(num_clarity.Value);
                }
                tmpRegion.Union(obj.ClipRegion());
                // m_bChildResize is raised just around the Region assignment and lowered right
                // after, so the recalculated group region is set under that flag.
                if (obj.m_bIsGroupMember && obj.m_itiGroupParent != null)
                {
                    ItiGroup ig = obj.m_itiGroupParent as ItiGroup;
                    ig.m_bChildResize = true;
                    ig.Region = ItiApp.MainFrame.View.CalcGroupRegion(ig.m_listGroupObject);
                    ig.m_bChildResize = false;
                }
                // Table links are also invalidated on their own, on top of the workspace repaint
                // at the end.
                if (obj is ItiTableLink) obj.Invalidate();
            }
            // IsLoading keeps the track bar update from feeding back into the handlers.
            IsLoading = true;
            track_clarity.Value = (int)num_clarity.Value;
            IsLoading = false;
            // The value is written to the registry even when no selected object took it.
            ItiRegistry.AutoValue.DecimalTransparent = Convert.ToInt16(num_clarity.Value);
            ItiApp.MainFrame.Workspace.Invalidate(tmpRegion);
            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
        }

        /// <summary>
        /// Returns the first panel in m_listPortrateProperties whose container is visible. It
        /// returns null when the main frame is missing or no panel is visible, and the txt_name
        /// forwarders below use that null to skip.
        /// </summary>
        private InterfaceObjectProperty GetActivePropertyWindow()
        {
            if (ItiApp.MainFrame == null) return null;

            List<InterfaceObjectProperty> m_listProperties = ItiApp.MainFrame.m_listPortrateProperties;
            foreach (InterfaceObjectProperty p in m_listProperties)
            {
                if (p.PropertyContainer.Visible == true)
                {
                    return p;
                }
            }
            return null;
        }

        /// <summary>
        /// Name events are forwarded to the first visible property panel, and dropped when none is
        /// visible.
        /// </summary>
        private void txt_name_TextChanged(object sender, EventArgs e)
        {
            InterfaceObjectProperty winActive = GetActivePropertyWindow();
            if (winActive != null)
                winActive.txt_name_TextChanged(sender, e);
        }

        private void txt_name_GotFocus(object sender, EventArgs e)
        {
            InterfaceObjectProperty winActive = GetActivePropertyWindow();
            if (winActive != null)
                winActive.txt_name_GotFocus(sender, e);
        }

        private void txt_name_LostFocus(object sender, EventArgs e)
        {
            InterfaceObjectProperty winActive = GetActivePropertyWindow();
            if (winActive != null)
                winActive.txt_name_LostFocus(sender, e);
        }

        private void txt_name_KeyDown(object sender, KeyEventArgs e)
        {
            InterfaceObjectProperty winActive = GetActivePropertyWindow();
            if (winActive != null)
                winActive.txt_name_KeyDown(sender, e);
        }

        private void txt_name_Enter(object sender, EventArgs e)
        {
            // Unlike the size panel's Enter, the name box marks both the property and table panels
            // as focused.
            ItiApp.MainFrame.bIsPropertyPanelFocused = true;
            ItiApp.MainFrame.bIsTablePanelFocused = true;
        }

        private void txt_name_Leave(object sender, EventArgs e)
        {
            // Both focus flags are cleared together, matching txt_name_Enter, which sets both.
            ItiApp.MainFrame.bIsPropertyPanelFocused = false;
            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }

        /// <summary>
        /// Fills a fixed 360 by 210 rectangle with a vertical gradient from white at the top to
        /// light gray at the bottom, whatever the size of the control being painted.
        /// </summary>
        private void pnObjList_Paint(object sender, PaintEventArgs e)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddRectangle(new Rectangle(0, 0, 360, 210));
            LinearGradientBrush linearGradientBrush = new LinearGradientBrush(
                new Rectangle(0, 0, 360, 210),
                Color.FromArgb(0x0FF, 0xFF, 0xFF),
                Color.FromArgb(0x0E6, 0x0E6, 0x0E6),
                LinearGradientMode.Vertical);
            e.Graphics.FillPath(linearGradientBrush, gp);
        }

        /// <summary>
        /// components holds the tool tip, so it is released here before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout, with panel1 filling the form and tmpPanelMain nested inside panel3,
        /// and wires every event handler. The Name strings set here are the ones getChangeID and
        /// numericX_KeyDown compare against, and chk_print and chk_fix are created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItiFixSubTab));
            this.numericWidth = new BelneTo.Extension.TextBoxEx();
            this.numericHeight = new BelneTo.Extension.TextBoxEx();
            this.numericY = new BelneTo.Extension.TextBoxEx();
            this.numericX = new BelneTo.Extension.TextBoxEx();
            this.num_clarity = new BelneTo.Extension.NumericUpDownEx();
            this.track_clarity = new System.Windows.Forms.TrackBar();
            this.num_curl = new BelneTo.Extension.NumericUpDownEx();
            this.txt_name = new BelneTo.Extension.TextBoxEx();
            this.toolTip = new BelneTo.Extension.ToolTipEx(this.components);
            this.checkMatainRate = new Itipro.extension.TransButton();
            this.chk_print = new System.Windows.Forms.CheckBox();
            this.chk_fix = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new BelneTo.Extension.PanelEx();
            this.tmpPanelMain = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_rotate_W = new Itipro.extension.TransButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btn_rotate_CW = new Itipro.extension.TransButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelEx5 = new Itipro.extension.LabelEx();
            this.labelEx4 = new Itipro.extension.LabelEx();
            this.labelEx1 = new Itipro.extension.LabelEx();
            this.labelEx3 = new Itipro.extension.LabelEx();
            this.labelEx2 = new Itipro.extension.LabelEx();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.num_clarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.track_clarity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_curl)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tmpPanelMain.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // numericWidth
            // 
            this.numericWidth.Location = new System.Drawing.Point(151, 54);
            this.numericWidth.Name = "numericWidth";
            this.numericWidth.Size = new System.Drawing.Size(67, 20);
            this.numericWidth.TabIndex = 1;
            this.numericWidth.TextChanged += new System.EventHandler(this.numericWidth_TextChanged);
            this.numericWidth.GotFocus += new System.EventHandler(this.numericX_GotFocus);
            this.numericWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericX_KeyDown);
            this.numericWidth.LostFocus += new System.EventHandler(this.numericX_LostFocus);
            // 
            // numericHeight
            // 
            this.numericHeight.Location = new System.Drawing.Point(266, 54);
            this.numericHeight.Name = "numericHeight";
            this.numericHeight.Size = new System.Drawing.Size(67, 20);
            this.numericHeight.TabIndex = 2;
            this.numericHeight.TextChanged += new System.EventHandler(this.numericHeight_TextChanged);
            this.numericHeight.GotFocus += new System.EventHandler(this.numericX_GotFocus);
            this.numericHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericX_KeyDown);
            this.numericHeight.LostFocus += new System.EventHandler(this.numericX_LostFocus);
            // 
            // numericY
            // 
            this.numericY.Location = new System.Drawing.Point(266, 122);
            this.numericY.Name = "numericY";
            this.numericY.Size = new System.Drawing.Size(67, 20);
            this.numericY.TabIndex = 5;
            this.numericY.GotFocus += new System.EventHandler(this.numericX_GotFocus);
            this.numericY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericX_KeyDown);
            this.numericY.LostFocus += new System.EventHandler(this.numericX_LostFocus);
            // 
            // numericX
            // 
            this.numericX.Location = new System.Drawing.Point(151, 122);
            this.numericX.Name = "numericX";
            this.numericX.Size = new System.Drawing.Size(67, 20);
            this.numericX.TabIndex = 4;
            this.numericX.GotFocus += new System.EventHandler(this.numericX_GotFocus);
            this.numericX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericX_KeyDown);
            this.numericX.LostFocus += new System.EventHandler(this.numericX_LostFocus);
            // 
            // num_clarity
            // 
            this.num_clarity.DecimalPlaces = 0;
            this.num_clarity.Increment = 1;
            this.num_clarity.Location = new System.Drawing.Point(254, 210);
            this.num_clarity.Maximum = 100;
            this.num_clarity.Minimum = 0;
            this.num_clarity.Name = "num_clarity";
            this.num_clarity.Size = new System.Drawing.Size(60, 20);
            this.num_clarity.TabIndex = 36;
            this.num_clarity.Text = "0";
            this.num_clarity.UnitString = "px";
            this.num_clarity.Value = 0;
            this.num_clarity.ValueChanged += new System.EventHandler(this.num_clarity_ValueChanged);
            // 
            // track_clarity
            // 
            this.track_clarity.AutoSize = false;
            this.track_clarity.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.track_clarity.Location = new System.Drawing.Point(123, 197);
            this.track_clarity.Maximum = 100;
            this.track_clarity.Name = "track_clarity";
            this.track_clarity.Size = new System.Drawing.Size(114, 44);
            this.track_clarity.TabIndex = 35;
            this.track_clarity.TickFrequency = 10;
            this.track_clarity.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.track_clarity.Scroll += new System.EventHandler(this.track_clarity_Scroll);
            // 
            // num_curl
            // 
            this.num_curl.DecimalPlaces = 0;
            this.num_curl.Increment = 1;
            this.num_curl.Location = new System.Drawing.Point(121, 159);
            this.num_curl.Maximum = 360;
            this.num_curl.Minimum = -360;
            this.num_curl.Name = "num_curl";
            this.num_curl.Size = new System.Drawing.Size(63, 20);
            this.num_curl.TabIndex = 6;
            this.num_curl.Text = "0";
            this.num_curl.UnitString = "px";
            this.num_curl.Value = 0;
            this.num_curl.ValueChanged += new System.EventHandler(this.num_curl_ValueChanged);
            this.num_curl.EnabledChanged += new System.EventHandler(this.num_curl_EnabledChanged);
            // 
            // txt_name
            // 
            this.txt_name.Location = new System.Drawing.Point(119, 16);
            this.txt_name.MaxLength = 16;
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(214, 20);
            this.txt_name.TabIndex = 1;
            this.txt_name.Enter += new System.EventHandler(this.txt_name_Enter);
            this.txt_name.GotFocus += new System.EventHandler(this.txt_name_GotFocus);
            this.txt_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_name_KeyDown);
            this.txt_name.Leave += new System.EventHandler(this.txt_name_Leave);
            this.txt_name.LostFocus += new System.EventHandler(this.txt_name_LostFocus);
            // 
            // checkMatainRate
            // 
            this.checkMatainRate.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.checkMatainRate.BackColor = System.Drawing.Color.Transparent;
            this.checkMatainRate.Checkable = true;
            this.checkMatainRate.Checked = false;
            this.checkMatainRate.Image = BelneTo.Properties.Resources.check1;
            this.checkMatainRate.ImageDisabled = BelneTo.Properties.Resources.check7;
            this.checkMatainRate.ImageDisabledSelected = null;
            this.checkMatainRate.ImageDown = BelneTo.Properties.Resources.check3;
            this.checkMatainRate.ImageDownChecked = BelneTo.Properties.Resources.check6;
            this.checkMatainRate.ImageHover = BelneTo.Properties.Resources.check2;
            this.checkMatainRate.ImageHoverChecked = BelneTo.Properties.Resources.check5;
            this.checkMatainRate.ImageNormal = BelneTo.Properties.Resources.check1;
            this.checkMatainRate.ImageNormalChecked = BelneTo.Properties.Resources.check4;
            this.checkMatainRate.Location = new System.Drawing.Point(0, 2);
            this.checkMatainRate.Name = "checkMatainRate";
            this.checkMatainRate.Selectable = false;
            this.checkMatainRate.Selected = false;
            this.checkMatainRate.Size = new System.Drawing.Size(68, 25);
            this.checkMatainRate.TabIndex = 46;
            this.toolTip.SetToolTip(this.checkMatainRate, "表データの列を関連付けます");
            this.checkMatainRate.UseVisualStyleBackColor = false;
            this.checkMatainRate.selectionChanged += new System.EventHandler(this.checkMatainRate_CheckedChanged);
            // 
            // chk_print
            // 
            this.chk_print.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_print.Location = new System.Drawing.Point(229, 398);
            this.chk_print.Name = "chk_print";
            this.chk_print.Size = new System.Drawing.Size(24, 24);
            this.chk_print.TabIndex = 1;
            this.toolTip.SetToolTip(this.chk_print, "オブジェクトを印刷対象にします");
            this.chk_print.UseVisualStyleBackColor = true;
            this.chk_print.Visible = false;
            // 
            // chk_fix
            // 
            this.chk_fix.Appearance = System.Windows.Forms.Appearance.Button;
            this.chk_fix.Location = new System.Drawing.Point(254, 398);
            this.chk_fix.Name = "chk_fix";
            this.chk_fix.Size = new System.Drawing.Size(24, 24);
            this.chk_fix.TabIndex = 2;
            this.toolTip.SetToolTip(this.chk_fix, "オブジェクトを固定します");
            this.chk_fix.UseVisualStyleBackColor = true;
            this.chk_fix.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(42, 134, 221);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Controls.Add(this.chk_print);
            this.panel1.Controls.Add(this.chk_fix);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(404, 274);
            this.panel1.TabIndex = 6;
            // 
            // tmpPanelMain
            // 
            this.tmpPanelMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tmpPanelMain.BackColor = System.Drawing.Color.White;
            this.tmpPanelMain.Controls.Add(this.panel2);
            this.tmpPanelMain.Controls.Add(this.panel8);
            this.tmpPanelMain.Controls.Add(this.num_clarity);
            this.tmpPanelMain.Controls.Add(this.panel5);
            this.tmpPanelMain.Controls.Add(this.track_clarity);
            this.tmpPanelMain.Controls.Add(this.num_curl);
            this.tmpPanelMain.Controls.Add(this.numericWidth);
            this.tmpPanelMain.Controls.Add(this.numericX);
            this.tmpPanelMain.Controls.Add(this.txt_name);
            this.tmpPanelMain.Controls.Add(this.numericHeight);
            this.tmpPanelMain.Controls.Add(this.numericY);
            this.tmpPanelMain.Controls.Add(this.labelEx5);
            this.tmpPanelMain.Controls.Add(this.labelEx4);
            this.tmpPanelMain.Controls.Add(this.labelEx1);
            this.tmpPanelMain.Controls.Add(this.labelEx3);
            this.tmpPanelMain.Controls.Add(this.labelEx2);
            this.tmpPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tmpPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.tmpPanelMain.Name = "tmpPanelMain";
            this.tmpPanelMain.Size = new System.Drawing.Size(556, 261);
            this.tmpPanelMain.TabIndex = 1;
            this.tmpPanelMain.Enter += new System.EventHandler(this.tabPage_Size_Enter);
            this.tmpPanelMain.Leave += new System.EventHandler(this.tabPage_Size_Leave);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(8, 194, 140);
            this.panel3.Controls.Add(this.tmpPanelMain);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(10, 2);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(384, 261);
            this.panel3.TabIndex = 24;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel2.Controls.Add(this.btn_rotate_W);
            this.panel2.Location = new System.Drawing.Point(271, 154);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(32, 31);
            this.panel2.TabIndex = 64;
            // 
            // btn_rotate_W
            // 
            this.btn_rotate_W.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btn_rotate_W.BackColor = System.Drawing.Color.Transparent;
            this.btn_rotate_W.Checkable = false;
            this.btn_rotate_W.Checked = false;
            this.btn_rotate_W.Image = (System.Drawing.Image)resources.GetObject("btn_rotate_W.Image");
            this.btn_rotate_W.ImageDisabled = null;
            this.btn_rotate_W.ImageDisabledSelected = null;
            this.btn_rotate_W.ImageDown = (System.Drawing.Image)resources.GetObject("btn_rotate_W.ImageDown");
            this.btn_rotate_W.ImageDownChecked = null;
            this.btn_rotate_W.ImageHover = (System.Drawing.Image)resources.GetObject("btn_rotate_W.ImageHover");
            this.btn_rotate_W.ImageHoverChecked = null;
            this.btn_rotate_W.ImageNormal = (System.Drawing.Image)resources.GetObject("btn_rotate_W.ImageNormal");
            this.btn_rotate_W.ImageNormalChecked = null;
            this.btn_rotate_W.Location = new System.Drawing.Point(1, 1);
            this.btn_rotate_W.Name = "btn_rotate_W";
            this.btn_rotate_W.Selectable = false;
            this.btn_rotate_W.Selected = false;
            this.btn_rotate_W.Size = new System.Drawing.Size(29, 29);
            this.btn_rotate_W.TabIndex = 51;
            this.btn_rotate_W.UseVisualStyleBackColor = false;
            this.btn_rotate_W.Click += new System.EventHandler(this.btn_rotate_W_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel8.Controls.Add(this.btn_rotate_CW);
            this.panel8.Location = new System.Drawing.Point(190, 154);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(30, 31);
            this.panel8.TabIndex = 64;
            // 
            // btn_rotate_CW
            // 
            this.btn_rotate_CW.AdjustImageLocation = new System.Drawing.Point(0, 0);
            this.btn_rotate_CW.BackColor = System.Drawing.Color.Transparent;
            this.btn_rotate_CW.Checkable = false;
            this.btn_rotate_CW.Checked = false;
            this.btn_rotate_CW.Image = (System.Drawing.Image)resources.GetObject("btn_rotate_CW.Image");
            this.btn_rotate_CW.ImageDisabled = null;
            this.btn_rotate_CW.ImageDisabledSelected = null;
            this.btn_rotate_CW.ImageDown = (System.Drawing.Image)resources.GetObject("btn_rotate_CW.ImageDown");
            this.btn_rotate_CW.ImageDownChecked = null;
            this.btn_rotate_CW.ImageHover = (System.Drawing.Image)resources.GetObject("btn_rotate_CW.ImageHover");
            this.btn_rotate_CW.ImageHoverChecked = null;
            this.btn_rotate_CW.ImageNormal = (System.Drawing.Image)resources.GetObject("btn_rotate_CW.ImageNormal");
            this.btn_rotate_CW.ImageNormalChecked = null;
            this.btn_rotate_CW.Location = new System.Drawing.Point(1, 1);
            this.btn_rotate_CW.Name = "btn_rotate_CW";
            this.btn_rotate_CW.Selectable = false;
            this.btn_rotate_CW.Selected = false;
            this.btn_rotate_CW.Size = new System.Drawing.Size(29, 29);
            this.btn_rotate_CW.TabIndex = 51;
            this.btn_rotate_CW.UseVisualStyleBackColor = false;
            this.btn_rotate_CW.Click += new System.EventHandler(this.btn_rotate_CW_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(183, 229, 255);
            this.panel5.Controls.Add(this.checkMatainRate);
            this.panel5.Location = new System.Drawing.Point(291, 80);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(70, 29);
            this.panel5.TabIndex = 62;
            // 
            // labelEx5
            // 
            this.labelEx5.BackColor = System.Drawing.Color.Transparent;
            this.labelEx5.Checkable = false;
            this.labelEx5.Checked = false;
            this.labelEx5.Image = (System.Drawing.Image)resources.GetObject("labelEx5.Image");
            this.labelEx5.ImageDisabled = (System.Drawing.Image)resources.GetObject("labelEx5.ImageDisabled");
            this.labelEx5.ImageDown = (System.Drawing.Image)resources.GetObject("labelEx5.ImageDown");
            this.labelEx5.ImageDownChecked = (System.Drawing.Image)resources.GetObject("labelEx5.ImageDownChecked");
            this.labelEx5.ImageHover = (System.Drawing.Image)resources.GetObject("labelEx5.ImageHover");
            this.labelEx5.ImageHoverChecked = (System.Drawing.Image)resources.GetObject("labelEx5.ImageHoverChecked");
            this.labelEx5.ImageNormal = (System.Drawing.Image)resources.GetObject("labelEx5.ImageNormal");
            this.labelEx5.ImageNormalChecked = (System.Drawing.Image)resources.GetObject("labelEx5.ImageNormalChecked");
            this.labelEx5.Location = new System.Drawing.Point(10, 151);
            this.labelEx5.Name = "labelEx5";
            this.labelEx5.Selectable = false;
            this.labelEx5.Selected = false;
            this.labelEx5.Size = new System.Drawing.Size(353, 34);
            this.labelEx5.TabIndex = 7;
            // 
            // labelEx4
            // 
            this.labelEx4.BackColor = System.Drawing.Color.Transparent;
            this.labelEx4.Checkable = false;
            this.labelEx4.Checked = false;
            this.labelEx4.Image = (System.Drawing.Image)resources.GetObject("labelEx4.Image");
            this.labelEx4.ImageDisabled = (System.Drawing.Image)resources.GetObject("labelEx4.ImageDisabled");
            this.labelEx4.ImageDown = (System.Drawing.Image)resources.GetObject("labelEx4.ImageDown");
            this.labelEx4.ImageDownChecked = (System.Drawing.Image)resources.GetObject("labelEx4.ImageDownChecked");
            this.labelEx4.ImageHover = (System.Drawing.Image)resources.GetObject("labelEx4.ImageHover");
            this.labelEx4.ImageHoverChecked = (System.Drawing.Image)resources.GetObject("labelEx4.ImageHoverChecked");
            this.labelEx4.ImageNormal = (System.Drawing.Image)resources.GetObject("labelEx4.ImageNormal");
            this.labelEx4.ImageNormalChecked = (System.Drawing.Image)resources.GetObject("labelEx4.ImageNormalChecked");
            this.labelEx4.Location = new System.Drawing.Point(10, 114);
            this.labelEx4.Name = "labelEx4";
            this.labelEx4.Selectable = false;
            this.labelEx4.Selected = false;
            this.labelEx4.Size = new System.Drawing.Size(353, 34);
            this.labelEx4.TabIndex = 7;
            // 
            // labelEx1
            // 
            this.labelEx1.BackColor = System.Drawing.Color.Transparent;
            this.labelEx1.Checkable = false;
            this.labelEx1.Checked = false;
            this.labelEx1.Image = (System.Drawing.Image)resources.GetObject("labelEx1.Image");
            this.labelEx1.ImageDisabled = (System.Drawing.Image)resources.GetObject("labelEx1.ImageDisabled");
            this.labelEx1.ImageDown = (System.Drawing.Image)resources.GetObject("labelEx1.ImageDown");
            this.labelEx1.ImageDownChecked = (System.Drawing.Image)resources.GetObject("labelEx1.ImageDownChecked");
            this.labelEx1.ImageHover = (System.Drawing.Image)resources.GetObject("labelEx1.ImageHover");
            this.labelEx1.ImageHoverChecked = (System.Drawing.Image)resources.GetObject("labelEx1.ImageHoverChecked");
            this.labelEx1.ImageNormal = (System.Drawing.Image)resources.GetObject("labelEx1.ImageNormal");
            this.labelEx1.ImageNormalChecked = (System.Drawing.Image)resources.GetObject("labelEx1.ImageNormalChecked");
            this.labelEx1.Location = new System.Drawing.Point(10, 10);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Selectable = false;
            this.labelEx1.Selected = false;
            this.labelEx1.Size = new System.Drawing.Size(353, 34);
            this.labelEx1.TabIndex = 7;
            // 
            // labelEx3
            // 
            this.labelEx3.BackColor = System.Drawing.Color.Transparent;
            this.labelEx3.Checkable = false;
            this.labelEx3.Checked = false;
            this.labelEx3.Image = (System.Drawing.Image)resources.GetObject("labelEx3.Image");
            this.labelEx3.ImageDisabled = (System.Drawing.Image)resources.GetObject("labelEx3.ImageDisabled");
            this.labelEx3.ImageDown = (System.Drawing.Image)resources.GetObject("labelEx3.ImageDown");
            this.labelEx3.ImageDownChecked = (System.Drawing.Image)resources.GetObject("labelEx3.ImageDownChecked");
            this.labelEx3.ImageHover = (System.Drawing.Image)resources.GetObject("labelEx3.ImageHover");
            this.labelEx3.ImageHoverChecked = (System.Drawing.Image)resources.GetObject("labelEx3.ImageHoverChecked");
            this.labelEx3.ImageNormal = (System.Drawing.Image)resources.GetObject("labelEx3.ImageNormal");
            this.labelEx3.ImageNormalChecked = (System.Drawing.Image)resources.GetObject("labelEx3.ImageNormalChecked");
            this.labelEx3.Location = new System.Drawing.Point(10, 47);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Selectable = false;
            this.labelEx3.Selected = false;
            this.labelEx3.Size = new System.Drawing.Size(353, 64);
            this.labelEx3.TabIndex = 9;
            // 
            // labelEx2
            // 
            this.labelEx2.BackColor = System.Drawing.Color.Transparent;
            this.labelEx2.Checkable = false;
            this.labelEx2.Checked = false;
            this.labelEx2.Image = (System.Drawing.Image)resources.GetObject("labelEx2.Image");
            this.labelEx2.ImageDisabled = (System.Drawing.Image)resources.GetObject("labelEx2.ImageDisabled");
            this.labelEx2.ImageDown = (System.Drawing.Image)resources.GetObject("labelEx2.ImageDown");
            this.labelEx2.ImageDownChecked = (System.Drawing.Image)resources.GetObject("labelEx2.ImageDownChecked");
            this.labelEx2.ImageHover = (System.Drawing.Image)resources.GetObject("labelEx2.ImageHover");
            this.labelEx2.ImageHoverChecked = (System.Drawing.Image)resources.GetObject("labelEx2.ImageHoverChecked");
            this.labelEx2.ImageNormal = (System.Drawing.Image)resources.GetObject("labelEx2.ImageNormal");
            this.labelEx2.ImageNormalChecked = (System.Drawing.Image)resources.GetObject("labelEx2.ImageNormalChecked");
            this.labelEx2.Location = new System.Drawing.Point(10, 186);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Selectable = false;
            this.labelEx2.Selected = false;
            this.labelEx2.Size = new System.Drawing.Size(353, 68);
            this.labelEx2.TabIndex = 8;
            // 
            // label23
            // 
            this.label23.BackColor = System.Drawing.Color.FromArgb(8, 194, 140);
            this.label23.Dock = System.Windows.Forms.DockStyle.Right;
            this.label23.Location = new System.Drawing.Point(394, 2);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(10, 261);
            this.label23.TabIndex = 26;
            // 
            // label24
            // 
            this.label24.BackColor = System.Drawing.Color.FromArgb(8, 194, 140);
            this.label24.Dock = System.Windows.Forms.DockStyle.Left;
            this.label24.Location = new System.Drawing.Point(0, 2);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(10, 261);
            this.label24.TabIndex = 25;
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(8, 194, 140);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(404, 2);
            this.panel9.TabIndex = 23;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(8, 194, 140);
            this.label3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label3.Location = new System.Drawing.Point(0, 263);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(404, 11);
            this.label3.TabIndex = 27;
            // 
            // ItiFixSubTab
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(428, 274);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = BelneTo.Properties.Resources.BelneTo;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(428, 10000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(428, 274);
            this.Name = "ItiFixSubTab";
            this.Text = "オブジェクトの情報";
            this.Load += new System.EventHandler(this.ItiFixSubTab_Load);
            this.VisibleChanged += new System.EventHandler(this.ItiFixSubTab_VisibleChanged);
            this.Move += new System.EventHandler(this.ItiFixSubTab_Move);
            ((System.ComponentModel.ISupportInitialize)(this.num_clarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.track_clarity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_curl)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tmpPanelMain.ResumeLayout(false);
            this.tmpPanelMain.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
