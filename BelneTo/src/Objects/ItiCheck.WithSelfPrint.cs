/*
 * Draws a check mark element that can be bound to one column of the document's spreadsheet,
 * showing one of several mark shapes depending on a boolean state. Assigning TableFieldIndex reads
 * the cell at the bound row and that column, converts its text with IsTrue and sets IsChecked
 * while a flag is raised so the value is not written back. Assigning IsChecked directly writes
 * "TRUE" or "FALSE" into the cell and then refreshes the table-bound elements of the document, one
 * group level deep. Draw builds the zoom, rotation and offset transforms, paints the on-screen
 * frame and calls DrawCheck for the mark. Clone copies state field by field, and OnDeserialized
 * reattaches a document after loading.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using BelneTo.PropSheet;
using BelneTo;
using BelneTo.Dialog;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.UndoRedo;
using History;
using System.Runtime.Serialization;

namespace BelneTo.Objects
{
    /// <summary>
    /// Binary deserialization runs no constructor or field initializer, so the NonSerialized fields
    /// below come back as false or 0 rather than their declared initial values.
    /// </summary>
    [Serializable]
    class ItiCheck : ItiDrawObject
    {
        [NonSerialized]
        private bool _nolinkdata = false;
        
        /// <summary>
        /// Marked optional so that streams written without this field still load, leaving it false.
        /// </summary>
        [OptionalField(VersionAdded = 6)]
        private bool _bIsLabelChecker = false;
        /// <summary>
        /// When true, DrawCheck draws the mark in a square whose side is the smaller of width and
        /// height.
        /// </summary>
        private bool m_bIsFixRate = false;
        /// <summary>
        /// This default and the next three are read from ItiRegistry.AutoValue each time an
        /// instance is constructed.
        /// </summary>
        protected CHECK_TYPE _check_type = (CHECK_TYPE)ItiRegistry.AutoValue.ItiCheckType;
        protected Color _check_color = ItiRegistry.AutoValue.ItiCheckColor;
        protected float _fweight = ItiRegistry.AutoValue.ItiCheckWeight;
        protected bool _bshow_outline = ItiRegistry.AutoValue.ItiCheckShowOutline;
        [NonSerialized]
        protected int _nold_table_field = -1;
        [NonSerialized]
        private bool _isCheckedByTable = false;
        protected bool _bis_checked = ItiRegistry.AutoValue.ItiCheckIsChecked;
        /// <summary>
        /// Row and column in the sheet, with -1 meaning unbound. IsLink counts column 0 as linked,
        /// but the cell read and write-back only act on columns above 0.
        /// </summary>
        private int _tablerowindex = -1;
        private int _tablefieldindex = -1;

        public ItiCheck(BelneTo.ItiDocument itiDoc)
            : base(itiDoc)
        {
            // Transparency is a percentage that Draw maps to an alpha value.
            m_nTransparent = ItiRegistry.AutoValue.ItiCheckTransparent;
        }

        #region 匯出屬性

        public bool NoLinkData
        {
            get { return _nolinkdata; }
            set { _nolinkdata = value; }
        }
        public bool IsInLabelTable
        {
            get { return _bIsLabelChecker; }
            set { _bIsLabelChecker = value; }
        }
        public bool FixRateForCheck
        {
            get { return m_bIsFixRate; }
            set { m_bIsFixRate = value; }
        }
        public CHECK_TYPE CheckType
        {
            get { return _check_type; }
            set { _check_type = value; }
        }
        public Color CheckColor
        {
            get { return _check_color; }
            set { _check_color = value; }
        }
        public float Weight
        {
            get { return _fweight; }
            set { _fweight = value; }
        }
        public bool ShowOutline
        {
            get { return _bshow_outline; }
            set { _bshow_outline = value; }
        }
        /// <summary>
        /// Setting this to true restores the remembered column, or 0, without reading the sheet.
        /// Setting it to false goes through the TableFieldIndex setter, which clears both the
        /// column and the row.
        /// </summary>
        public bool IsLink
        {
            get { return _tablefieldindex >= 0; }
            set
            {
                if (value)
                {
                    if (_nold_table_field < 0)
                        _tablefieldindex = 0;
                    else
                        _tablefieldindex = _nold_table_field;
                }
                else
                    TableFieldIndex = -1;
            }
        }
        public bool IsCheckedByTable
        {
            get { return _isCheckedByTable; }
            set { _isCheckedByTable = value; }
        }
        public bool IsChecked
        {
            get { return _bis_checked; }
            set
            {
                _bis_checked = value;

                // The cell is written only for a bound column above 0, and only when the change
                // did not come from reading the table.
                if (_tablefieldindex > 0 && !_isCheckedByTable)
                {
                    SheetView sheet = GetTableSheet();
                    if (sheet == null)
                        return;

                    // An unbound row, or a row past the last row holding data, falls back to the
                    // active row. Example: if the last data row is 9 and the stored row is 12, the
                    // active row is used instead.
                    if (_tablerowindex < 0)
                        _tablerowindex = sheet.ActiveRowIndex;
                    if (_tablerowindex > sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data))
                        _tablerowindex = sheet.ActiveRowIndex;

                    // The value is stored as text, which IsTrue recognizes when the cell is read
                    // back.
                    sheet.SetValue(
                        _tablerowindex,
                        _tablefieldindex,
                        _bis_checked ? "TRUE" : "FALSE");

                    // Every element in the main frame's document that shows table data is
                    // refreshed so that it reflects the new cell value.
                    foreach (ItiDrawObject obj in ItiApp.MainFrame.Document.m_listObjects)
                    {
                        if (obj is ItiTableLink)
                        {
                            obj.Refresh();
                        }
                        else if (obj is ItiLabelTable)
                        {
                            (obj as ItiLabelTable).AssignCellLabel();
                            (obj as ItiLabelTable).BeginRow = (obj as ItiLabelTable).BeginRow;
                        }
                        else if (obj is ItiGroup)
                        {
                            // Only one level of grouping is visited. A group nested inside a group
                            // falls through to the continue branch and is skipped.
                            foreach (ItiDrawObject draw in (obj as ItiGroup).m_listGroupObject)
                            {
                                if (draw is ItiTableLink)
                                {
                                    draw.Refresh();
                                }
                                else if (draw is ItiLabelTable)
                                {
                                    (draw as ItiLabelTable).AssignCellLabel();
                                    (draw as ItiLabelTable).BeginRow = (draw as ItiLabelTable).BeginRow;
                                }
                                else if (draw is ItiRect)
                                {
                                    ItiRect pRect = draw as ItiRect;
                                    if (pRect.TextMode == ItiRectTextMode.Field)
                                        pRect.Refresh();
                                }
                                else if (draw is ItiCheck)
                                {
                                    ItiCheck pCheck = draw as ItiCheck;
                                    // Reassigning the column reruns its setter, which rereads the
                                    // cell. This also reaches this element itself, and because the
                                    // setter raises IsCheckedByTable first, the nested IsChecked
                                    // call does not write again or recurse into this loop.
                                    pCheck.TableFieldIndex = pCheck.TableFieldIndex;
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        else if (obj is ItiRect)
                        {
                            ItiRect pRect = obj as ItiRect;
                            if (pRect.TextMode == ItiRectTextMode.Field)
                                pRect.Refresh();
                        }
                        else if (obj is ItiCheck)
                        {
                            ItiCheck pCheck = obj as ItiCheck;
                            pCheck.TableFieldIndex = pCheck.TableFieldIndex;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
                // Cleared so that the next direct assignment writes to the sheet. The early return
                // taken when no sheet is found leaves the flag as it was.
                _isCheckedByTable = false;
            }
        }
        public int TableRowIndex
        {
            get { return _tablerowindex; }
            set { _tablerowindex = value; }
        }
        public int TableFieldIndex
        {
            get { return _tablefieldindex; }
            set
            {
                try
                {
                    if (value > 0)
                    {
                        // Cleared first so that any early return below leaves the element unbound.
                        _tablefieldindex = -1;
                        // Command-line processing uses the application's own spread control, while
                        // interactive use takes the spread from the main frame.
                        FpSpread spread = ItiApp.IsProcessCommandLine
                            ? ItiApp.fpSpread : ItiApp.MainFrame.GetSpread();
                        if (spread == null)
                            return;
                        // The column must exist on the first sheet. Example: with 5 columns, a
                        // value of 5 returns and leaves the element unbound.
                        if (spread.Sheets.Count < 1 || spread.Sheets[0].ColumnCount <= value)
                            return;
                        SheetView sheet = GetTableSheet();
                        if (sheet == null)
                            return;
                        if (_tablerowindex < 0)
                            _tablerowindex = sheet.ActiveRowIndex;
                        if (_tablerowindex > sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data))
                            _tablerowindex = sheet.ActiveRowIndex;

                        // The resolved row is published as the application-wide begin row.
                        ItiApp.m_nBeginRow = _tablerowindex;
                        _isCheckedByTable = true;
                        // The flag is raised first so that IsChecked takes the cell value without
                        // writing it back.
                        IsChecked = IsTrue(Convert.ToString(sheet.GetValue(
                            _tablerowindex, value)));
                        // Both fields are updated only after the read succeeds.
                        _nold_table_field = value;
                        _tablefieldindex = value;
                    }
                    else
                    {
                        // A value of 0 or less unbinds, clearing the row as well.
                        _tablefieldindex = -1;
                        _tablerowindex = -1;
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged and shown to the user but not rethrown. The column stays
                    // at the -1 set above.
                    ItiApp.WriteEVNETECLogFile(ex.ToString());
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                }
            }
        }

        #endregion

        /// <summary>
        /// The smallest size allowed is 1 by 1.
        /// </summary>
        public override SizeF MinimumSize()
        {
            return new SizeF(1, 1);
        }
        public override object Clone()
        {
            ItiCheck clone = null;
            // A pending clone target document takes precedence. It is cleared afterwards so that
            // later clones fall back to the owning document.
            if (m_pCloneDocument == null)
                clone = new ItiCheck(m_pDocument);
            else
                clone = new ItiCheck(m_pCloneDocument);

            m_pCloneDocument = null;

            #region

            // The index is copied only when index increase is turned off, and the ID only when
            // preservation was requested; that request is reset below.
            if (ItiApp.bNoIncreaseIndex)
                clone.Index = this.Index;
            clone.Name = this.Name;
            if (m_bPreserveID)
                clone.ID = this.ID;

            clone._bis_checked = this._bis_checked;
            clone._bshow_outline = this._bshow_outline;
            clone._fweight = this._fweight;
            // IsCheckedByTable is not copied, so the clone starts with it false.
            clone._nold_table_field = this._nold_table_field;
            clone._tablefieldindex = this._tablefieldindex;
            clone._tablerowindex = this._tablerowindex;

            clone.m_nTransparent = this.m_nTransparent;
            clone._check_type = this._check_type;
            clone._check_color = this._check_color;
            clone._szfsize = this._szfsize;
            clone._ptfcenter = this._ptfcenter;
            clone._Position = this._Position;
            clone._fcurl = this._fcurl;
            clone._bIsLabelChecker = this._bIsLabelChecker;
            clone.IsNoBackColor = this.IsNoBackColor;
            clone._is_printed = this._is_printed;

            clone.SetPreview = this.SetPreview;
            clone.m_bCopying = this.m_bCopying;
            clone.SetSelection = this.SetSelection;
            clone.SetLockRate = this.SetLockRate;
            clone.SetLockRegion = this.SetLockRegion;
            clone.m_bIsFixRate = m_bIsFixRate;
            clone.NoLinkData = this._nolinkdata;

            #endregion

            // EndResize is called once every field is in place.
            clone.EndResize();
            m_bPreserveID = false;

            return clone;
        }
        public override void Draw(object sender, Graphics graphics,
            bool bprint, bool bPDF, bool bSelfPrint)
        {
            if (m_pDocument == null)
                return;
            // When printing, elements marked NoLinkData are skipped entirely.
            if (NoLinkData && bprint) return;

            // In continue mode on screen, a row whose column 0 is true binds this element to that
            // row and reloads its value. Only a cell holding the boolean true counts.
            if (m_pDocument.m_bIsContinueModeOn && !bprint)
            {
                if (ItiApp.MainFrame.Document.m_itiTable.m_sheet != null)
                {
                    if (object.Equals(ItiApp.MainFrame.Document.m_itiTable.m_sheet.GetValue(m_nCurrent_row_sheet, 0), true))
                    {
                        TableRowIndex = m_nCurrent_row_sheet;
                        Refresh();
                    }
                }
            }

            // Alpha drops to 200 while the element or its parent group is selected, or while it is
            // being created; otherwise it stays fully opaque.
            int nAlpha = 255;
            Color textcolor = new Color();
            if (!(rtOldRegion.Location.IsEmpty && rtOldRegion.Size.IsEmpty) &&
                SetSelection)
            {
                nAlpha = 200;
            }
            else if (m_itiGroupParent != null && 
                ((!m_itiGroupParent.OldRegion.Location.IsEmpty ||
                !rtOldRegion.Size.IsEmpty) &&
                m_itiGroupParent.SetSelection))
            {
                nAlpha = 200;
            }
            else if (m_bIsCreating)
                nAlpha = 200;

            // The container lets EndContainer restore the caller's transform and settings. Both
            // branches below end it.
            GraphicsContainer gc = graphics.BeginContainer();
            graphics.ResetTransform();
            graphics.SmoothingMode = SmoothingMode.HighQuality;

            // ZoomRate maps document units to device units. Example: at 96 dpi and a zoom of 1.5
            // in point mode, the rate is 96/72*1.5 = 2.0; in pixel mode it is simply the zoom.
            SizeF ZoomRate = new SizeF(1, 1);
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                    ZoomRate = new SizeF(
                        ItiApp.ScreenResolution.X / 72f * ItiApp.MainFrame.Document.m_fZoom,
                        ItiApp.ScreenResolution.Y / 72f * ItiApp.MainFrame.Document.m_fZoom);
                graphics.PageUnit = GraphicsUnit.Point;
            }
            else
            {
                if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
                    ZoomRate = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
                graphics.PageUnit = GraphicsUnit.Pixel;
            }
            // The frame is centered on _ptfcenter. Example: center (50,30) and size (20,10) give
            // (40,25,20,10), which a rate of 2 scales to (80,50,40,20) in rtOuter.
            RectangleF rtOuterF =
                new RectangleF(
                _ptfcenter.X - _szfsize.Width / 2,
                _ptfcenter.Y - _szfsize.Height / 2,
                _szfsize.Width,
                _szfsize.Height);
            Rectangle rtOuter =
                new Rectangle(
                Convert.ToInt32(rtOuterF.Left * ZoomRate.Width),
                Convert.ToInt32(rtOuterF.Top * ZoomRate.Height),
                Convert.ToInt32(rtOuterF.Width * ZoomRate.Width),
                Convert.ToInt32(rtOuterF.Height * ZoomRate.Height));
            // The rotation of _fcurl degrees is applied about the center of _Position.
            if (_fcurl != 0) //設定轉動
            {
                graphics.TranslateTransform(
                    _Position.X + _Position.Width / 2,
                    _Position.Y + _Position.Height / 2);
                graphics.RotateTransform(_fcurl);
                graphics.TranslateTransform(
                    -(_Position.X + _Position.Width / 2),
                    -(_Position.Y + _Position.Height / 2));
            }
            // On screen, the 1/zoom scale undoes the zoom already baked into rtOuter. The
            // translation then moves the origin to the center of the background image, appended
            // after the other transforms.
            if (!bprint)
            {
                if (!ItiDocument.DisplaySystemPixelUnit)
                    graphics.ScaleTransform(
                        1 / ItiApp.MainFrame.Document.m_fZoom,
                        1 / ItiApp.MainFrame.Document.m_fZoom);
                else
                    graphics.ScaleTransform(
                        1 / ItiApp.MainFrame.Document.m_fZoom,
                        1 / ItiApp.MainFrame.Document.m_fZoom);
                graphics.TranslateTransform(
                    (float)(ItiApp.MainFrame.Document.BackgroundImage.Width / 2),
                    (float)(ItiApp.MainFrame.Document.BackgroundImage.Height / 2),
                    MatrixOrder.Append);
            }
            // Self-printing shifts everything so that the region's top-left corner lands at the
            // origin.
            if (bSelfPrint) //設定位移
                graphics.TranslateTransform(-Region.Left, -Region.Top,
                    System.Drawing.Drawing2D.MatrixOrder.Append);
            // While copying, only a grey outline is drawn.
            if (SetCopying)
            {
                Pen Pen = new Pen(Color.FromArgb(nAlpha, 147, 147, 147));

                graphics.DrawRectangle(Pen, rtOuter);
                Pen.Dispose();
                Pen = null;

                graphics.EndContainer(gc);
            }
            else
            {
                if (!bprint)
                {
                    // The fill color shows state, using separate palette entries for NoLinkData,
                    // selected and normal.
                    if (NoLinkData)
                    {
                        textcolor = ItiRect.ItiTxtColor[5];
                    }
                    else if (SetSelection)
                        textcolor = ItiRect.ItiTxtColor[2];
                    else
                        textcolor = ItiRect.ItiTxtColor[1];
                    // Example: a transparency of 40 gives 0.6*255 = 153, and the fill alpha is the
                    // smaller of that value and nAlpha.
                    byte bytTransparent = (byte)(((100d - m_nTransparent) / 100d) * 255);
                    SolidBrush SlBrush = new SolidBrush(
                        Color.FromArgb(
                        Math.Min(nAlpha, bytTransparent),
                        textcolor.R,
                        textcolor.G,
                        textcolor.B));
                    Pen Pen;
                    // A locked region is outlined in red.
                    if (SetLockRegion)
                        Pen = new Pen(Color.FromArgb(nAlpha, 255, 0, 0));
                    else
                        Pen = new Pen(Color.FromArgb(nAlpha, Color.FromArgb(Math.Min(nAlpha, (byte)(((100d - m_nTransparent) / 100d) * 255)), 147, 147, 147)));
                    graphics.FillRectangle(SlBrush, rtOuter);
                    graphics.DrawRectangle(Pen, rtOuter);

                    // Multiplies the zoom back in, cancelling the 1/zoom scale above, so that
                    // DrawCheck's unscaled document coordinates are drawn under the zoom.
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        graphics.ScaleTransform(
                            ItiApp.MainFrame.Document.m_fZoom,
                            ItiApp.MainFrame.Document.m_fZoom);
                    else
                        graphics.ScaleTransform(
                            ItiApp.MainFrame.Document.m_fZoom,
                            ItiApp.MainFrame.Document.m_fZoom);

                    SlBrush.Dispose();
                    SlBrush = null;
                    Pen.Dispose();
                    Pen = null;
                };
                // Elements marked NoLinkData show only their frame, without a mark.
                if (!NoLinkData)
                    DrawCheck(sender, graphics, bprint, bPDF);
                if (!bprint && !IsPrinted)
                {
                    // The scale returns to 1/zoom so that the red cross lines up with the zoomed
                    // rtOuter.
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        graphics.ScaleTransform(
                            1 / ItiApp.MainFrame.Document.m_fZoom,
                            1 / ItiApp.MainFrame.Document.m_fZoom);
                    else
                        graphics.ScaleTransform(
                            1 / ItiApp.MainFrame.Document.m_fZoom,
                            1 / ItiApp.MainFrame.Document.m_fZoom);
                    //加個叉明顯指出目前打開的是未列印物件
                    graphics.DrawLine(new Pen(
                        Color.FromArgb(nAlpha, 255, 0, 0)),
                        rtOuter.Left, rtOuter.Top,
                        rtOuter.Right, rtOuter.Bottom);
                    graphics.DrawLine(new Pen(
                        Color.FromArgb(nAlpha, 255, 0, 0)),
                        rtOuter.Right, rtOuter.Top,
                        rtOuter.Left, rtOuter.Bottom);
                }
                graphics.EndContainer(gc);
            }
        }
        /// <summary>
        /// Names the property sheet type used for editing this element.
        /// </summary>
        public override Type GetPropertyType()
        {
            return typeof(ItiPrpCheck);
        }
        /// <summary>
        /// For a bound element, reassigning the column rereads its cell. Column 0 takes the
        /// setter's unbinding branch.
        /// </summary>
        public override void Refresh()
        {
            if (_tablefieldindex > -1)
                TableFieldIndex = _tablefieldindex;

        }
        private void DrawCheck(object sender, Graphics graphics, bool bprint, bool bPDF)
        {
            // When printing, elements not marked as printed draw nothing.
            if (bprint && !_is_printed) return;
            Pen drawPen;
            Brush drawBrush;

            SizeF szfControlSize = new SizeF(_szfsize.Width, _szfsize.Height);
            RectangleF rtfControlSize = new RectangleF(
                _ptfcenter.X - _szfsize.Width / 2,
                _ptfcenter.Y - _szfsize.Height / 2,
                _szfsize.Width,
                _szfsize.Height);

            // The black outline is printed only when ShowOutline is set.
            if (bprint && ShowOutline && _is_printed)
            {
                drawPen = new Pen(Color.Black, 1);
                graphics.DrawRectangle(drawPen, rtfControlSize.X, rtfControlSize.Y,
                    rtfControlSize.Width, rtfControlSize.Height);
            }

            // A checked mark uses CheckColor at full opacity. An unchecked mark is light grey on
            // screen but fully transparent when printing, so it prints nothing.
            if (_bis_checked)
            {
                drawPen = new Pen(Color.FromArgb(255, CheckColor.R, CheckColor.G, CheckColor.B), _fweight);
                drawBrush = new SolidBrush(Color.FromArgb(255, CheckColor.R, CheckColor.G, CheckColor.B));
            }
            else
            {
                drawPen = new Pen(Color.FromArgb(bprint ? 0 : 255, 192, 192, 192), _fweight);
                drawBrush = new SolidBrush(Color.FromArgb(bprint ? 0 : 255, 192, 192, 192));
            }
            // Example: a 50 by 30 size becomes 30 by 30.
            if (m_bIsFixRate)
                szfControlSize =
                    new SizeF(_szfsize.Width > _szfsize.Height ? _szfsize.Height : _szfsize.Width,
                    _szfsize.Width > _szfsize.Height ? _szfsize.Height : _szfsize.Width);
            // The mark fills 80% of the size and stays centered. Example: 30 by 30 becomes 24 by
            // 24, offset 12 from the center.
            rtfControlSize = new RectangleF(
                    _ptfcenter.X - szfControlSize.Width / 2 * 0.8f,
                    _ptfcenter.Y - szfControlSize.Height / 2 * 0.8f,
                    szfControlSize.Width * 0.8f,
                    szfControlSize.Height * 0.8f);
            // A CHECK_TYPE value not listed here draws no mark.
            switch (CheckType)
            {
                case CHECK_TYPE.CHECK:
                    // The tick runs from two thirds down the left edge, to one third across the
                    // bottom, up to the top-right corner.
                    PointF[] points = new PointF[]
							{
								new PointF(rtfControlSize.X,rtfControlSize.Y+rtfControlSize.Height*2/3),
								new PointF(rtfControlSize.X+rtfControlSize.Width/3,rtfControlSize.Bottom),
								new PointF(rtfControlSize.Right,rtfControlSize.Y)
							};
                    graphics.DrawLines(drawPen, points);
                    break;
                case CHECK_TYPE.CROSS:
                    graphics.DrawLine(drawPen, rtfControlSize.Location,
                        new PointF(rtfControlSize.Right, rtfControlSize.Bottom));
                    graphics.DrawLine(drawPen, new PointF(rtfControlSize.Left, rtfControlSize.Bottom),
                        new PointF(rtfControlSize.Right, rtfControlSize.Top));
                    break;
                case CHECK_TYPE.CIRCLE:
                    graphics.DrawEllipse(drawPen, rtfControlSize);
                    break;
                case CHECK_TYPE.RECTANGLE:
                    graphics.DrawRectangle(drawPen, rtfControlSize.X, rtfControlSize.Y,
                        rtfControlSize.Width, rtfControlSize.Height);
                    break;
                case CHECK_TYPE.CIRCLE_FILL:
                    graphics.FillEllipse(drawBrush, rtfControlSize);
                    break;
                case CHECK_TYPE.RECTANGLE_FILL:
                    graphics.FillRectangle(drawBrush, rtfControlSize);
                    break;
                case CHECK_TYPE.LINE:
                    graphics.DrawLine(drawPen, new PointF(rtfControlSize.Left, rtfControlSize.Bottom),
                        new PointF(rtfControlSize.Right, rtfControlSize.Top));
                    break;
                case CHECK_TYPE.CIRCLE_DOUBLE:
                    graphics.DrawEllipse(drawPen, rtfControlSize);
                    // The inner ellipse is half the size of the outer one and centered inside it.
                    graphics.DrawEllipse(drawPen,
                        rtfControlSize.Left + rtfControlSize.Width / 4,
                        rtfControlSize.Top + rtfControlSize.Height / 4,
                        rtfControlSize.Width / 2, rtfControlSize.Height / 2);
                    break;
                case CHECK_TYPE.TRIANGLE:
                    // Repeating the first point closes the triangle.
                    graphics.DrawLines(drawPen, new PointF[]
                    {
								new PointF(rtfControlSize.Left+rtfControlSize.Width/2 ,rtfControlSize.Top),
								new PointF(rtfControlSize.Left ,rtfControlSize.Bottom),
								new PointF(rtfControlSize.Right ,rtfControlSize.Bottom),
								new PointF(rtfControlSize.Left+rtfControlSize.Width/2 ,rtfControlSize.Top)
                    });
                    break;
            }
            drawPen.Dispose();
            drawPen = null;
            drawBrush.Dispose();
            drawBrush = null;
        }

        /// <summary>
        /// Trims and uppercases the text, then accepts 1, ON or TRUE in either ASCII or full-width
        /// forms. Any other text gives false.
        /// </summary>
        public static bool IsTrue(string strTrue)
        {
            strTrue = strTrue.Trim();
            strTrue = strTrue.ToUpper();
            return (strTrue == "1" || strTrue == "１" ||
                strTrue == "ON" || strTrue == "ＯＮ" ||
                strTrue == "ON" || strTrue == "TRUE" || strTrue == "ＴＲＵＥ" ||
                strTrue == "TRUE");
        }
        /// <summary>
        /// Interactively, a sheet is returned only when the spread holds exactly one sheet. In
        /// command-line mode the document's table sheet is preferred, then the first sheet of the
        /// application spread. Callers stop quietly on null.
        /// </summary>
        private SheetView GetTableSheet()
        {
            if (!ItiApp.IsProcessCommandLine)
            {
                if (ItiApp.MainFrame.GetSpread().Sheets.Count != 1)
                    return null;
                else
                    return ItiApp.MainFrame.GetSpread().Sheets[0];
            }
            else
            {
                if (m_pDocument != null && m_pDocument.m_itiTable != null && m_pDocument.m_itiTable.m_sheet != null)
                    return m_pDocument.m_itiTable.m_sheet;
                else if (ItiApp.fpSpread.Sheets.Count > 0)
                    return ItiApp.fpSpread.Sheets[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// If loading left no document attached, this attaches the tab document in command-line
        /// mode or the main frame's document otherwise.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (m_pDocument == null)
                m_pDocument = ItiApp.IsProcessCommandLine
                    ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;
        }
    }
}
