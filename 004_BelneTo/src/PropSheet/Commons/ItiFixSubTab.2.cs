using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BelneTo.Objects;
using BelneTo.ItiMathExpression;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.ItiRegistry;

namespace BelneTo.PropSheet.Commons
{
    public partial class ItiFixSubTab : FormEx
    {
        /// <summary>
        /// Upper limit for positions and sizes typed into the boxes, applied after conversion to
        /// pixels.
        /// </summary>
        public const float MaxLength = 100000;
        /// <summary>
        /// Base ratio for the aspect lock, held in the same units that convertHResolution and
        /// convertVResolution return with bPrev false.
        /// </summary>
        SizeF szOldSize = new SizeF();

        /// <summary>
        /// Text each box held when it got focus. It is compared before applying and restored when
        /// the box is left empty.
        /// </summary>
        string sPrevWidth = "", sPrevHeight = "", sPrevX = "", sPrevY = "";

        /// <summary>
        /// While set, the text and check handlers do nothing, so fields can be written from code
        /// without changing objects.
        /// </summary>
        bool IsLoading;

        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelneTo.MainFrame));

        public ItiFixSubTab()
        {
            this.IsLoading = false;
            InitializeComponent();
            MainClasses.BelneToLib.ResetControlFont(this);
        }

        public void UpdateControls()
        {
        }
        /// <summary>
        /// With bPrev false a value in the document unit becomes pixels (multiply by resolution);
        /// with bPrev true pixels become the unit. Example, Centimeter at 300 dpi: 2.54 gives 300,
        /// and 300 with bPrev true gives 2.54.
        /// </summary>
        public float convertHResolution(float fHRes, bool bPrev = false)
        {
            // A unit not listed below yields 0.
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
            // Both directions round to 2 decimals, so 1 cm at 300 dpi gives 118.11 px, not
            // 118.110236.
            return Convert.ToSingle(Math.Round(fFinalRes, 2));
        }

        /// <summary>
        /// Mirror of convertHResolution using VerticalResolution; keep the two in step.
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

        private void DisableCtrls()
        {
            // Labels keep their text and stay enabled. IsLoading is raised around each reset so
            // the change handlers ignore it.
            foreach (Control ctrCtrl in pnObjList.Controls)
            {
                if (ctrCtrl is Label) continue;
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
        /// Shows one field of rtRegion only when every selected object matches its neighbour within
        /// 0.001; otherwise the box is blanked to mark mixed values. Positions compare Region.
        /// Sizes compare Size for rotatable objects and Region for the rest, in raw object units.
        /// </summary>
        private void SetPosCtrlValues(List<ItiDrawObject> m_lstSelectedObject, RectangleF rtRegion,
                                        ItiEnumResize itiSize, TextBoxEx txtCtrl, bool isEnabled)
        {
            bool bIsSame = true;
            float fWidth_prev = 0, fWidth__current = 0, fHeight_prev = 0, fHeight_current = 0;

            for (int nIndex = 1; nIndex < m_lstSelectedObject.Count; nIndex++)
            {
                fWidth_prev = m_lstSelectedObject[nIndex - 1].CanRotate == false ? m_lstSelectedObject[nIndex - 1].Region.Width : m_lstSelectedObject[nIndex - 1].Size.Width;
                fWidth__current = m_lstSelectedObject[nIndex].CanRotate == false ? m_lstSelectedObject[nIndex].Region.Width : m_lstSelectedObject[nIndex].Size.Width;
                fHeight_prev = m_lstSelectedObject[nIndex - 1].CanRotate == false ? m_lstSelectedObject[nIndex - 1].Region.Height : m_lstSelectedObject[nIndex - 1].Size.Height;
                fHeight_current = m_lstSelectedObject[nIndex].CanRotate == false ? m_lstSelectedObject[nIndex].Region.Height : m_lstSelectedObject[nIndex].Size.Height;

                switch (itiSize)
                {
                    case ItiEnumResize.resizeLeft:
                        if (System.Math.Abs(m_lstSelectedObject[nIndex - 1].Region.X - m_lstSelectedObject[nIndex].Region.X) > 0.001)
                        {
                            bIsSame = false;
                        }
                        break;
                    case ItiEnumResize.resizeTop:
                        if (System.Math.Abs(m_lstSelectedObject[nIndex - 1].Region.Y - m_lstSelectedObject[nIndex].Region.Y) > 0.001)
                        {
                            bIsSame = false;
                        }
                        break;
                    case ItiEnumResize.resizeRight:
                        if (System.Math.Abs(fWidth_prev - fWidth__current) > 0.001)
                        {
                            bIsSame = false;
                        }
                        break;
                    case ItiEnumResize.resizeBottom:
                        if (System.Math.Abs(fHeight_prev - fHeight_current) > 0.001)
                        {
                            bIsSame = false;
                        }
                        break;
                }
                if (bIsSame == false) break;
            }
            if (bIsSame)
            {
                switch (itiSize)
                {
                    case ItiEnumResize.resizeLeft:
                        txtCtrl.Text = rtRegion.X.ToString();
                        break;
                    case ItiEnumResize.resizeTop:
                        txtCtrl.Text = rtRegion.Y.ToString();
                        break;
                    case ItiEnumResize.resizeRight:
                        txtCtrl.Text = System.Convert.ToString(rtRegion.Width);
                        break;
                    case ItiEnumResize.resizeBottom:
                        txtCtrl.Text = System.Convert.ToString(rtRegion.Height);
                        break;
                }
            }
            else
                txtCtrl.Text = "";            
            txtCtrl.Enabled = isEnabled;
        }
        /// <summary>
        /// Fills the boxes from the selection. An empty selection clears and disables every
        /// non-label control.
        /// </summary>
        public void LoadSizeInfo()
        {
            bool bIsSame = true;
            bool isGroupMember = false, setLock = false;

            List<ItiDrawObject> m_lstSelectedObject = ItiApp.MainFrame.View.SelctedObjectAll;
            if (m_lstSelectedObject.Count < 1)
            {
                DisableCtrls();
                return;
            }

            RectangleF rtRegion = m_lstSelectedObject[0].Region;
            SizeF szSize = m_lstSelectedObject[0].Size;
            // Location is used as scratch to convert the first object's Size, which is then copied
            // into Size. Location is overwritten with the converted position, so both end up in
            // the document unit.
            rtRegion.Location = ItiDocument.GetValueInCurrentUnit(new PointF(szSize.Width, m_lstSelectedObject[0].Size.Height), true);
            rtRegion.Size = new SizeF(rtRegion.X, rtRegion.Y);
            rtRegion.Location = ItiDocument.GetValueInCurrentUnit(m_lstSelectedObject[0].Region.Location, true);
            szOldSize = rtRegion.Size;

            // Kept set while boxes and the check are written so TextChanged and CheckedChanged do
            // nothing.
            IsLoading = true;
            if (m_lstSelectedObject.Count > 0)
            {
                // Group membership is read from the first object only.
                isGroupMember = m_lstSelectedObject[0].m_bIsGroupMember;
            }

            // A locked region on any one object disables all four boxes.
            foreach (ItiDrawObject obj in m_lstSelectedObject)
            {
                if (obj.SetLockRegion)
                {
                    setLock = true;
                    break;
                }
            }

            SetPosCtrlValues(m_lstSelectedObject, rtRegion, ItiEnumResize.resizeLeft, numericX, (isGroupMember == false) && !setLock);
            SetPosCtrlValues(m_lstSelectedObject, rtRegion, ItiEnumResize.resizeTop, numericY, (isGroupMember == false) && !setLock);
            SetPosCtrlValues(m_lstSelectedObject, rtRegion, ItiEnumResize.resizeRight, numericWidth, (isGroupMember == false) && !setLock);
            SetPosCtrlValues(m_lstSelectedObject, rtRegion, ItiEnumResize.resizeBottom, numericHeight, (isGroupMember == false) && !setLock);

            for (int nIndex = 1; nIndex < m_lstSelectedObject.Count; nIndex++)
            {
                if (m_lstSelectedObject[nIndex - 1].SetLockRate != m_lstSelectedObject[nIndex].SetLockRate)
                {
                    bIsSame = false;
                    break;
                }
            }

            if (bIsSame)
            {
                checkMatainRate.CheckState = m_lstSelectedObject[0].SetLockRate == true ? CheckState.Checked : CheckState.Unchecked;
            }
            else
            {
                checkMatainRate.CheckState = CheckState.Indeterminate;
            }

            // The lock box is enabled only for a single selected object that is not a line; with
            // several objects it stays disabled.
            if (m_lstSelectedObject[0] is ItiShape && (m_lstSelectedObject[0] as ItiShape).m_shape == ItiKindShape.line && m_lstSelectedObject.Count == 1)
            {
                checkMatainRate.Enabled = false;
            }
            else
            {
                checkMatainRate.Enabled = bIsSame && m_lstSelectedObject.Count == 1;
            }

            // Overwrites the value set above with the unconverted region size, matching the units
            // the lock handlers compute in.
            this.szOldSize = m_lstSelectedObject[0].Region.Size;
            IsLoading = false;

            UpdateControls();
        }

        /// <summary>
        /// Change codes: -1 text unchanged since focus, 1 X, 2 Y, 3 width, 4 height, 17 width and
        /// height together while the lock is checked. An unrecognised sender gives 0, which
        /// SetChangedToObject treats as the lock change.
        /// </summary>
        private int getChangeID(object sender)
        {
            if (((Control)sender).Name == "numericX")
            {
                if (((Control)sender).Text == sPrevX) return -1;
                else return 1;
            }
            else if (((Control)sender).Name == "numericY")
            {
                if (((Control)sender).Text == sPrevY) return -1;
                else return 2;
            }
            else if (((Control)sender).Name == "numericWidth")
            {
                if (((Control)sender).Text == sPrevWidth) return -1;
                else
                {
                    if (checkMatainRate.Checked == true) return 17;
                    return 3;
                }
            }
            else if (((Control)sender).Name == "numericHeight")
            {
                if (((Control)sender).Text == sPrevHeight) return -1;
                else
                {
                    if (checkMatainRate.Checked == true) return 17;
                    return 4;
                }
            }
            return 0;
        }

        private void checkMatainRate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.IsLoading) return;
            SetChangedToObject(0);

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.RefreshProperty();
        }

        private void numericX_KeyDown(object sender, KeyEventArgs e)
        {
            // Shared by all four boxes. Digits, numpad digits, delete, backspace, period, decimal,
            // arrows, Home, End and any Shift combination pass; the minus key is not among them.
            if (e.KeyData >= Keys.D0 && e.KeyData <= Keys.D9) { }
            else if (e.KeyData >= Keys.NumPad0 && e.KeyData <= Keys.NumPad9) { }
            else if (e.KeyData == Keys.Delete || e.KeyData == Keys.Back || e.KeyData == Keys.OemPeriod || e.KeyData == Keys.Left || e.KeyData == Keys.Right || e.KeyData == Keys.Decimal ||
            e.KeyData == Keys.End || e.KeyData == Keys.Home || e.Modifiers == (Keys.Shift))
            {

            }
            else
            {
                e.Handled = true;
                // Ctrl+A, X, C and V are marked handled but not suppressed; every other rejected
                // key is suppressed as well.
                if (e.KeyData != (Keys.A | Keys.Control) && e.KeyData != (Keys.X | Keys.Control) && e.KeyData != (Keys.C | Keys.Control)
                && e.KeyData != (Keys.V | Keys.Control))
                {
                    e.SuppressKeyPress = true;
                }
            }

            // Enter is itself rejected above, but this check still runs. The text editor is hidden
            // before the value is applied.
            if (e.KeyCode == Keys.Return)
            {
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                {
                    ItiApp.MainFrame.TextEditor.Visible = false;
                }
                // Empty input restores the focus-time text instead of applying; -100000 turns into
                // an empty box.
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
                // The focus-time text is not refreshed after applying, so the later LostFocus
                // applies the same value again with its own undo step.
                SetChangedToObject(getChangeID(sender));

                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
        }

        private void numericX_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Any sender not named X, Y or width is treated as the height box.
                if (((Control)sender).Name == "numericX") sPrevX = ((Control)sender).Text;
                else if (((Control)sender).Name == "numericY") sPrevY = ((Control)sender).Text;
                else if (((Control)sender).Name == "numericWidth") sPrevWidth = ((Control)sender).Text;
                else sPrevHeight = ((Control)sender).Text;
            }
            catch
            {
                // -100000 marks that no text was captured; the restore paths turn it back into an
                // empty box.
                if (((Control)sender).Name == "numericX") sPrevX = "-100000";
                else if (((Control)sender).Name == "numericY") sPrevY = "-100000";
                else if (((Control)sender).Name == "numericWidth") sPrevWidth = "-100000";
                else sPrevHeight = "-100000";
            }
        }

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
                // Errors are swallowed here; SetChangedToObject logs its own.
                SetChangedToObject(getChangeID(sender));

                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.UpdateToolStrip();
            }
            catch { }
        }

        private void numericWidth_TextChanged(object sender, EventArgs e)
        {
            // Also stops the height handler's write below from bouncing back into this one.
            if (this.IsLoading) return;
            // lock rate
            try
            {
                float fWidth = convertHResolution(Convert.ToSingle(((Control)numericWidth).Text), false);
                if (checkMatainRate.Checked == true)
                {
                    // Example in Pixel unit: old size 200×100, width set to 300 gives height 300 ×
                    // 100 / 200 = 150.
                    IsLoading = true;
                    ((Control)numericHeight).Text = System.Convert.ToString(convertVResolution(fWidth * szOldSize.Height / szOldSize.Width, true));
                    IsLoading = false;
                }
                else
                {
                    // Unlocked edits refresh the ratio base. While either box holds unparsable
                    // text, such as an empty box, this throws, and szOldSize keeps its old value.
                    szOldSize = new SizeF(convertHResolution(Convert.ToSingle(((Control)numericWidth).Text), false), convertVResolution(Convert.ToSingle(((Control)numericHeight).Text), false));
                }
            }
            catch
            { }
        }

        private void numericHeight_TextChanged(object sender, EventArgs e)
        {
            if (this.IsLoading) return;
            // lock rate
            try
            {
                float fHeight = convertVResolution(Convert.ToSingle(((Control)numericHeight).Text), false);
                if (checkMatainRate.Checked == true)
                {
                    // Same rule with sides swapped: old 200×100, height 50 gives width 100.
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

        private void tabPage_Size_Enter(object sender, EventArgs e)
        {
            ItiApp.MainFrame.bIsPropertyPanelFocused = true;
            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }

        private void tabPage_Size_Leave(object sender, EventArgs e)
        {
            ItiApp.MainFrame.bIsPropertyPanelFocused = false;
            ItiApp.MainFrame.bIsTablePanelFocused = false;
        }

        /// <summary>
        /// Returns true when obj lies partly or wholly outside the cell of the label table under
        /// forced edit. Returns false when that table is missing or not EDITING, when obj is 1 px
        /// or less on a side, and for types other than ItiRect, ItiCheck, ItiShape and ItiImage.
        /// </summary>
        private bool checkLabelSize(ItiDrawObject obj, bool isSizeChanging = true)
        {
            ItiLabelTable editingTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
            if (editingTable == null) return false;
            if (editingTable.State != ItiLabelTable.ItiLabelTableState.EDITING) return false;

            if (obj.Size.Width <= 1 || obj.Size.Height <= 1) return false;
            if (!(obj is ItiRect || obj is ItiCheck || obj is ItiShape || obj is ItiImage)) return false;

            // Margins sit only between cells. Example: width 300, 3 columns, hMargin 15 gives (300
            // − 30) / 3 = 90 per cell.
            SizeF szCellSize = new SizeF((editingTable.Region.Width - editingTable.m_hMargin * (editingTable.m_nNumColumns - 1)) / editingTable.m_nNumColumns,
                                         (editingTable.Region.Height - editingTable.m_vMargin * (editingTable.m_nNumRows - 1)) / editingTable.m_nNumRows);

            // Indexes are zero-based here. Column 2 in the example starts at X + (90 + 15) × 2 = X
            // + 210.
            float fTop = editingTable.Region.Y + (szCellSize.Height + editingTable.m_vMargin) * editingTable.ForcedRowIdx;
            float fLeft = editingTable.Region.X + (szCellSize.Width + editingTable.m_hMargin) * editingTable.ForcedColIdx;
            RectangleF r = new RectangleF(fLeft, fTop, szCellSize.Width, szCellSize.Height);
            RectangleF oldr = r;

            // Intersect keeps only the overlap; equality with obj.Region means obj already lies
            // fully inside.
            r.Intersect(obj.Region);
            if (r == obj.Region) return false;
            r = oldr;
            // With isSizeChanging false the object is only reported, not changed.
            if (!isSizeChanging) return true;

            // Each edge is pulled back to the cell in turn while the opposite edge stays put.
            if (obj.Region.Left < r.Left) obj.Region = new RectangleF(r.Left, obj.Region.Top, obj.Region.Right - r.Left, obj.Region.Height);
            if (obj.Region.Right > r.Right) obj.Region = new RectangleF(obj.Region.Left, obj.Region.Top, r.Right - obj.Region.Left, obj.Region.Height);
            if (obj.Region.Top < r.Top) obj.Region = new RectangleF(obj.Region.Left, r.Top, obj.Region.Width, obj.Region.Bottom - r.Top);
            if (obj.Region.Bottom > r.Bottom) obj.Region = new RectangleF(obj.Region.Left, obj.Region.Top, obj.Region.Width, r.Bottom - obj.Region.Top);
            return true;
        }

        /// <summary>
        /// changeID 0 copies the lock check to every selected object; 1 and 2 move; 3, 4 and 17
        /// resize. Box values are in the document unit and converted to pixels.
        /// </summary>
        private void SetChangedToObject(int changeID)
        {
            if (changeID == -1) return;

            try
            {
                PointF pos = new PointF(0, 0);
                Single val;
                bool isModified_X = false, isModified_Y = false, isModified_Width = false, isModified_Height = false, isSized = false;

                // A box that fails to parse leaves its flag false, so that coordinate or side
                // keeps its current value.
                if (changeID == 1 && Single.TryParse(((Control)numericX).Text, out val))
                {
                    val = convertHResolution(val, false);
                    // Only an upper bound is applied; negative positions pass through.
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

                SizeF sz1 = new SizeF(sz.Width, sz.Height);
                // Sizes below 1, including an unparsed 0, are raised to 1.
                if (sz1.Width < 1) sz1.Width = 1;
                if (sz1.Height < 1) sz1.Height = 1;

                // One undo step is recorded per call, before any object changes, even for the lock
                // change or when nothing parsed.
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
                        RectangleF oldR = new RectangleF(obj.Region.Location, obj.Region.Size);

                        if (obj is ItiShape && (obj as ItiShape).m_shape == ItiKindShape.line)
                        {
                            // For a line the entered Y becomes the region's bottom edge, since
                            // Region.Y is set to it minus the height.
                            obj.Region = new RectangleF(new PointF(isModified_X ? pos.X : obj.Region.X, isModified_Y ? pos.Y - obj.Region.Height : obj.Region.Y), obj.Region.Size);
                        }
                        else
                        {
                            obj.Region = new RectangleF(new PointF(isModified_X ? pos.X : obj.Region.X, isModified_Y ? pos.Y : obj.Region.Y), obj.Region.Size);
                        }

                        // A move that would leave the cell being edited is undone rather than
                        // clipped.
                        isSized = checkLabelSize(obj, false);
                        if (isSized) obj.Region = new RectangleF(oldR.Location, oldR.Size);

                        if (obj.m_bIsGroupMember == true && obj.m_itiGroupParent != null)
                        {
                            ItiGroup parentGroup = obj.m_itiGroupParent as ItiGroup;
                            // m_bChildResize is raised only for the parent's Region assignment and
                            // lowered right after; keep the three lines together.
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
                        if (obj.CanRotate)
                        {
                            // Rotatable objects take the new Size; others take a new Region size
                            // with their location kept.
                            obj.Size = new SizeF((sz1.Width > 0.01 && isModified_Width == true ? sz1.Width: obj.Size.Width),
                                (sz1.Height > 0.01 && isModified_Height == true ? sz1.Height : obj.Size.Height));
                        }
                        else
                        {
                            obj.Region = new RectangleF(obj.Region.Location, new SizeF((sz1.Width > 0.01 && isModified_Width == true ? sz1.Width : obj.Region.Width),
                                (sz1.Height > 0.01 && isModified_Height == true ? sz1.Height : obj.Region.Height)));
                        }
                        // A resize that sticks out of the cell is clipped to it.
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

                ItiApp.MainFrame.Workspace.Invalidate();
                // isSized holds the result for the last selected object only. The boxes are
                // reloaded to show clipped or reverted values only when that object was adjusted.
                if (isSized)
                {
                    LoadSizeInfo();
                }
            }
            catch (Exception e)
            {
                // Logged, not rethrown, so objects handled before the failure stay changed and no
                // message is shown.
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
        /// The close is always cancelled, so the form object lives on; the position is saved first.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            AutoValue.FixSubDialogPosition = new Rectangle(Location, Size);
            AutoValue.FixSubDialogShowed = 0;
            e.Cancel = true;
            // A user close outside file closing goes to ShowFixSubDialog. For any other reason,
            // FixSubDialogShowed is set back to 1 while the window is still visible.
            if (e.CloseReason == CloseReason.UserClosing && !ItiApp.MainFrame.isFileClosing) ItiApp.MainFrame.ShowFixSubDialog();
            else if (this.Visible) AutoValue.FixSubDialogShowed = 1;
        }

        private void ItiFixSubTab_Load(object sender, EventArgs e)
        {
            // (0,0) counts as no saved position, so a window saved exactly there opens at its
            // default place.
            if (AutoValue.FixSubDialogPosition.Location.X != 0 || AutoValue.FixSubDialogPosition.Location.Y != 0) Location = AutoValue.FixSubDialogPosition.Location;
            Restore();
        }

        private void ItiFixSubTab_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                TopMost = AutoValue.ShowAtTop;
            }
        }
        private void num_curl_ValueChanged(object sender, EventArgs e)
        {
            List<InterfaceObjectProperty> pList = ItiApp.MainFrame.m_listPortrateProperties;
            // Only the first visible entry decides. If it is one of the five listed pages, the
            // angle goes to that page; otherwise nothing happens.
            foreach (InterfaceObjectProperty iProp in pList)
            {
                if (!iProp.PropertyContainer.Visible) continue;
                if (iProp.GetType() == typeof(ItiPrpRect))
                {
                    ItiApp.MainFrame.m_prpRect.num_curl_ValueChanged(sender, e);
                    break;
                }
                else if (iProp.GetType() == typeof(ItiPrpShape))
                {
                    ItiApp.MainFrame.m_prpShape.numericAngle_ValueChanged(sender, e);
                    break;
                }
                else if (iProp.GetType() == typeof(ItiPrpImage))
                {
                    ItiApp.MainFrame.m_prpImage.num_curl_ValueChanged(sender, e);
                    break;
                }
                else if (iProp.GetType() == typeof(ItiPrpCheck))
                {
                    ItiApp.MainFrame.m_prpCheck.numericAngle_ValueChanged(sender, e);
                    break;
                }
                else if (iProp.GetType() == typeof(ItiPrpQRCode))
                {
                    ItiApp.MainFrame.m_prpQRCode.num_curl_ValueChanged(sender, e);
                    break;
                }
                else break;
            }
        }
        private void btn_rotate_CW_Click(object sender, EventArgs e)
        {
            // Steps to the multiple of 90 strictly below the value, wrapping to 270. Examples: 0
            // gives 270, 45 gives 0, 90 gives 0, 100 gives 90.
            decimal dAngle = ((Math.Floor((num_curl.Value + 359 - 90) / 90)) - 3) * 90;
            if (dAngle >= 360) dAngle -= 360;
            if (dAngle < 0) dAngle = 360 + dAngle;
            // Recorded before assigning Value, since the ValueChanged handler forwards the angle
            // to the property page.
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
            this.num_curl.Value = dAngle;
        }

        private void btn_rotate_W_Click(object sender, EventArgs e)
        {
            // Steps to the multiple of 90 strictly above the value, with 360 wrapping to 0.
            // Examples: 0 gives 90, 45 gives 90, 270 gives 0.
            decimal dAngle = (Math.Floor((num_curl.Value + 90) / 90)) * 90;
            if (dAngle >= 360) dAngle -= 360;
            if (dAngle < 0) dAngle = 360 + dAngle;
            ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
            this.num_curl.Value = dAngle;
        }

        private void num_curl_EnabledChanged(object sender, EventArgs e)
        {
            btn_rotate_CW.Enabled = num_curl.Enabled;
            btn_rotate_W.Enabled = num_curl.Enabled;
        }

        private void ItiFixSubTab_Move(object sender, EventArgs e)
        {
            // Moves are not saved until DialogValidated is set.
            if (!DialogValidated) return;
            AutoValue.FixSubDialogPosition = new Rectangle(Location, Size);
        }

        private void pnObjList_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // A fixed 360×130 area, larger than the 344×97 panel, so the gradient covers it fully.
            path.AddRectangle(new Rectangle(0, 0, 360, 130));
            System.Drawing.Drawing2D.LinearGradientBrush gBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, 360, 130), Color.FromArgb(255, 255, 255), Color.FromArgb(230, 230, 230), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            e.Graphics.FillPath(gBrush, path);
        }
    }
}
