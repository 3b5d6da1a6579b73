/*
 * Keeps a rectangle split into rows and columns by divider offsets measured from its top and left
 * edges. Resizing the rectangle rescales the offsets in proportion and gives every other selected
 * object the same rectangle. Dragging a divider is a three-step sequence. IsMouseOnCrossLine finds
 * which divider is under the cursor. ResizeTexture without bChangeSize shows a preview line, and
 * ResizeTexture with bChangeSize commits the new offset. Draw paints the fill, the frame, the
 * dividers and any preview line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace BelneTo.Objects
{
    [Serializable]
    class ItiRectSet : ItiDrawObject
    {
        /// <summary>
        /// Row divider offsets from the top edge. The Region setter treats the last entry as the
        /// previous full height.
        /// </summary>
        public List<float> m_listHeight;
        /// <summary>
        /// Column divider offsets from the left edge. The Region setter treats the last entry as
        /// the previous full width.
        /// </summary>
        public List<float> m_listWidth;

        public override bool IsNoBackColor
        {
            // A transparency of 100 means no fill. Setting the property to false resets
            // transparency to 0.
            get { return m_nTransparent == 100; }
            set { m_nTransparent = value ? 100 : 0; }
        }

        [NonSerialized]
        private int nFocusIdxX = -1;
        [NonSerialized]
        private int nFocusIdxY = -1;

        public int m_nNumRows = 1;
        public int m_nNumColumns = 1;

        // crossline move
        [NonSerialized] public bool m_bIsMovingCrossLine = false;
        /// <summary>
        /// The dragged divider in screen coordinates, computed during the preview and cleared on
        /// commit.
        /// </summary>
        [NonSerialized] private Rectangle rtResizingLine = new Rectangle();
        /// <summary>
        /// The dragged divider in document coordinates, drawn by Draw while m_bIsMovingCrossLine is
        /// set.
        /// </summary>
        [NonSerialized] public RectangleF m_rtMovingCrossLine = new RectangleF();

        public ItiRectSet(BelneTo.ItiDocument itiDoc) : base(itiDoc)
        {
            m_listHeight = new List<float>();
            m_listWidth = new List<float>();
        }

        ~ItiRectSet() 
        {
            if (m_listWidth != null) m_listWidth.Clear();
            m_listWidth = null;
            if (m_listHeight != null) m_listHeight.Clear();
            m_listHeight = null;
        }
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (m_listWidth != null) m_listWidth.Clear();
                m_listWidth = null;
                if (m_listHeight != null) m_listHeight.Clear();
                m_listHeight = null;
                disposed = true;
            }
        }
  
        /// <summary>
        /// The ID is kept only when m_bPreserveID is set. That flag and m_pCloneDocument are reset
        /// so the next Clone starts from defaults. The divider lists are copied into the clone's
        /// own lists, so the two objects do not share them.
        /// </summary>
        public override object Clone()
        {
            ItiRectSet itiClone;
            if (m_pCloneDocument == null) itiClone = new ItiRectSet(m_pDocument); else itiClone = new ItiRectSet(m_pCloneDocument);
            if (m_bPreserveID) itiClone.ID = ID;
            if (BelneTo.ItiApp.bNoIncreaseIndex) itiClone.Index = Index;
            itiClone._Position = _Position;
            itiClone.m_nNumRows = m_nNumRows;
            itiClone.m_nNumColumns = m_nNumColumns;
            itiClone.m_listHeight.AddRange(m_listHeight);
            itiClone.m_listWidth.AddRange(m_listWidth);
            itiClone.nFocusIdxX = nFocusIdxX;
            itiClone.nFocusIdxY = nFocusIdxY;
            itiClone.rtResizingLine = rtResizingLine;
            m_bPreserveID = false;

            itiClone.IsNoBackColor = IsNoBackColor;
            itiClone.m_nTransparent = m_nTransparent;
            itiClone._is_printed = _is_printed;
            itiClone._fcurl = _fcurl;
            itiClone.Name = Name;
            itiClone._ptfcenter = _ptfcenter;
            itiClone._szfsize = _szfsize;
            itiClone.SetPreview = SetPreview;
            itiClone.SetSelection = SetSelection;
            itiClone.SetLockRate = SetLockRate;
            itiClone.SetLockRegion = SetLockRegion;
            itiClone.EndResize();
            m_pCloneDocument = null;
            return itiClone;
        }

        public override RectangleF Region
        {
            get { return _Position; }
            set
            {
               // Normalizes a rectangle with negative width or height so that Left and Top are the
               // minimum corner.
               _Position = new RectangleF(Math.Min(value.Left, value.Right),
                 Math.Min(value.Top, value.Bottom), Math.Abs(value.Right - value.Left),
                   Math.Abs(value.Top - value.Bottom));

               _ptfcenter = new PointF(_Position.Left + _Position.Width / 2,
                   _Position.Top + _Position.Height / 2);
               _szfsize = new SizeF(_Position.Width, _Position.Height);

               //check if height has changed
               if (m_listHeight != null && m_listHeight.Count > 0)
               {
                   // Every offset is rescaled by new height over old height. For example, [20, 50,
                   // 100] with a new height of 200 becomes [40, 100, 200].
                   if (_Position.Height != m_listHeight[m_listHeight.Count - 1])
                   {
                       float fHeightP, fOldHeight;
                       fOldHeight = m_listHeight[m_listHeight.Count - 1];
                       fHeightP = 0;
                       for (int i = 0; i < m_listHeight.Count; i++)
                       {
                           fHeightP = m_listHeight[i] / fOldHeight;
                           m_listHeight[i] = _Position.Height * fHeightP;
                       }
                   }
               }
                //check if width has changed
               if (m_listWidth != null && m_listWidth.Count > 0)
               {
                   // Uses the same proportional rescale as the heights, applied to the column
                   // offsets.
                   if (_Position.Width != m_listWidth[m_listWidth.Count - 1])
                   {
                       float fWidthP, fOldWidth;
                       fOldWidth = m_listWidth[m_listWidth.Count - 1];
                       for (int i = 0; i < m_listWidth.Count; i++)
                       {
                           fWidthP = m_listWidth[i] / fOldWidth;
                           m_listWidth[i] = _Position.Width * fWidthP;
                       }
                   }
               }

               // Every selected object that is not an ItiRectSet is put into preview and given
               // this rectangle, so those objects follow the grid's resize.
               if (ItiApp.MainFrame.View.ObjectCount > 0)
               {
                   foreach (ItiDrawObject o in ItiApp.MainFrame.View.SelctedObjectAll)
                   {
                       if (o is ItiRectSet) continue;
                       o.SetPreview = true;
                       o.Region = this._Position;
                   }
               }
            }
        }

        public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
        {
            Color cFrame = Color.FromKnownColor(KnownColor.DeepSkyBlue);
            Color cFrameLine = Color.FromKnownColor(KnownColor.SteelBlue);
            int alpha = 255;
            // The fill becomes partly transparent while a divider is dragged, or while the object
            // is selected and rtOldRegion is non-empty.
            if (m_bIsMovingCrossLine || ((!rtOldRegion.Location.IsEmpty || !rtOldRegion.Size.IsEmpty) && SetSelection)) alpha = 200;

            // The registry transparency percentage is converted to alpha. A value of 40 gives
            // (60/100)*255, which is 153. The smaller of this and the drag alpha is used.
            byte btransparency = (byte)(((100.0 - ItiRegistry.Default.DecimalTransparent) / 100.0) * 255.0);
            SolidBrush Brush = new SolidBrush(Color.FromArgb(Math.Min(alpha, btransparency),
                cFrame.R, cFrame.G, cFrame.B));
            Pen Rp = new Pen(Color.FromArgb(255, cFrameLine.R, cFrameLine.G, cFrameLine.B));

            // Shifts drawing by half the zoomed background size, matching the centered coordinate
            // system. The opposite shift at the end must stay paired with this one, or later
            // drawing on the same Graphics is offset.
            graphics.TranslateTransform(ItiApp.MainFrame.Document.m_fZoom * ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.m_fZoom * ItiApp.MainFrame.Document.BackgroundImage.Height / 2, System.Drawing.Drawing2D.MatrixOrder.Append);
            if(!IsNoBackColor)graphics.FillRectangle(Brush, Region);
            graphics.DrawRectangle(Rp, Region.X, Region.Y, Region.Width, Region.Height);

            // Draws only the first m_nNumColumns-1 offsets and stops at the first one that lies
            // beyond the width. The loop therefore relies on the offsets being sorted.
            for (int i = 0; i < m_nNumColumns - 1 && m_listWidth[i] <= Region.Width; i++)
            {
                graphics.DrawLine(Rp,
                    new PointF(Region.Left + m_listWidth[i], Region.Top),
                    new PointF(Region.Left + m_listWidth[i], Region.Bottom));
            }

            // Uses the same rule for row dividers, limited to m_nNumRows-1 and the height.
            for (int i = 0; i < m_nNumRows - 1 && m_listHeight[i] <= Region.Height; i++)
            {
                graphics.DrawLine(Rp, 
                    new PointF(Region.Left, Region.Top + m_listHeight[i]),
                    new PointF(Region.Right, Region.Top + m_listHeight[i]));
            }
            /////// code for crossline move  //////
            if (m_bIsMovingCrossLine)
            {
                // The drag preview line is shown on screen only and never printed.
                if (!bprint)
                {
                    //draw cross line
                    graphics.DrawLine(Rp, 
                        m_rtMovingCrossLine.Location,
                        new PointF(m_rtMovingCrossLine.Left + m_rtMovingCrossLine.Width,
                        m_rtMovingCrossLine.Top + m_rtMovingCrossLine.Height));
                }
            }

            graphics.TranslateTransform(ItiApp.MainFrame.Document.m_fZoom * - ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.m_fZoom * - ItiApp.MainFrame.Document.BackgroundImage.Height / 2, System.Drawing.Drawing2D.MatrixOrder.Append);

            Rp.Dispose(); Rp = null;
            Brush.Dispose(); Brush = null;
        }

        public override bool CanRotate 
        {
            get
            {
                return false;
            }
        }

        public override bool MustGenerateRegionChange
        {
            get { return true; }
        }

        ///////// code for crossline move /////
        public bool IsMouseOnCrossLine(PointF ptMouse, ref Cursor cursor)
        {

            // While the left button is held, a divider that is already focused stays active, so
            // the drag continues even if the cursor drifts off the line.
            if (nFocusIdxX >= 0)
            {
                if (Control.MouseButtons == MouseButtons.Left)
                {
                    cursor = Cursors.VSplit;
                    return true;
                }
            }
            if (nFocusIdxY >= 0)
            {
                if (Control.MouseButtons == MouseButtons.Left)
                {
                    cursor = Cursors.HSplit;
                    return true;
                }
            }

            // A left press with no focused divider clears the focus and reports no hit, so a drag
            // that started elsewhere cannot pick up a divider.
            if (Control.MouseButtons == MouseButtons.Left)
            {
                nFocusIdxX = -1;
                nFocusIdxY = -1;
                return false;
            }

            // A column divider counts as a hit within 5 units of its offset, with the last offset
            // excluded. With Left 100 and offset 40, mouse X 143 gives a distance of 3 and focuses
            // column 0. Columns are tested before rows.
            for (int i = 0; i < m_listWidth.Count - 1; i++)
            {
                if (Math.Abs(m_listWidth[i] - (ptMouse.X - Region.Left)) < 5)
                {
                    cursor = Cursors.VSplit;
                    nFocusIdxX = i;
                    nFocusIdxY = -1;
                    return true;
                }
            }
            nFocusIdxX = -1;
            for (int i = 0; i < m_listHeight.Count - 1; i++)
            {
                if (Math.Abs(m_listHeight[i] - (ptMouse.Y - Region.Top)) < 5)
                {
                    cursor = Cursors.HSplit;
                    nFocusIdxY = i;
                    return true;
                }
            }
            nFocusIdxY = -1;
            return false;
        }

        /// <summary>
        /// When bChangeSize is false, this only previews the focused divider at the mouse position.
        /// When it is true, it commits the new offset. In both cases sender must be a PictureBox,
        /// because it is cast to one.
        /// </summary>
        internal void ResizeTexture(object sender, PointF ptMouseMoving, bool bChangeSize)
        {
            if (!bChangeSize)
            {
                #region code for cross line move
                if (nFocusIdxX >= 0)
                {
                    // The screen rectangle is computed either through physical-pixel conversion or
                    // by scaling with the document zoom, depending on the display unit setting.
                    if (!ItiDocument.DisplaySystemPixelUnit)
                    {
                        rtResizingLine.Location = ((PictureBox)sender).PointToScreen(ItiObjectView.ConvertToPhysicPixel(
                            new PointF(ptMouseMoving.X, Region.Top)));
                        rtResizingLine.Size = ItiObjectView.ConvertToPhysicPixel(new SizeF(0, Region.Height));
                    }
                    else
                    {
                        rtResizingLine.Location = ((PictureBox)sender).PointToScreen(
                           new Point(Convert.ToInt32(ptMouseMoving.X * ItiApp.MainFrame.Document.m_fZoom),
                            Convert.ToInt32(_Position.Top * ItiApp.MainFrame.Document.m_fZoom)));
                        rtResizingLine.Size =
                            new Size(0, Convert.ToInt32(_Position.Height * ItiApp.MainFrame.Document.m_fZoom));
                    }

                    // Draw paints this rectangle once m_bIsMovingCrossLine is set.
                    m_rtMovingCrossLine.Location = new PointF(ptMouseMoving.X, _Position.Top);
                    m_rtMovingCrossLine.Size = new SizeF(0, _Position.Height);

                }

                if (nFocusIdxY >= 0)
                {
                    if (!ItiDocument.DisplaySystemPixelUnit)
                    {
                        rtResizingLine.Location = ((PictureBox)sender).PointToScreen(ItiObjectView.ConvertToPhysicPixel(new PointF(Region.Left,ptMouseMoving.Y)));
                        rtResizingLine.Size = ItiObjectView.ConvertToPhysicPixel(new SizeF(Region.Width,0));
                    }
                    else
                    {
                        rtResizingLine.Location = ((PictureBox)sender).PointToScreen(
                            new Point(Convert.ToInt32(_Position.Left * ItiApp.MainFrame.Document.m_fZoom),
                            Convert.ToInt32(ptMouseMoving.Y * ItiApp.MainFrame.Document.m_fZoom)));
                        rtResizingLine.Size =
                            new Size(Convert.ToInt32(_Position.Width * ItiApp.MainFrame.Document.m_fZoom), 0);
                    }
                    m_rtMovingCrossLine.Location = new PointF(_Position.Left, ptMouseMoving.Y);
                    m_rtMovingCrossLine.Size = new SizeF(_Position.Width, 0);
                }
                Invalidate();
            }
            else
            {
                #endregion
                if (nFocusIdxX >= 0)
                {
                    // The new offset is measured from the rounded left edge and clamped to the
                    // range 0 to the width. With Left 100, width 200 and mouse X 350, the result
                    // is min(200, 250), which is 200.
                    m_listWidth[nFocusIdxX] = Math.Min(Convert.ToInt32(Region.Width),
                        Math.Max(0, ptMouseMoving.X - Convert.ToInt32(Region.Left)));
                }
                if (nFocusIdxY >= 0)
                {
                    m_listHeight[nFocusIdxY] = Math.Min(Convert.ToInt32(Region.Height),
                        Math.Max(0, ptMouseMoving.Y - Convert.ToInt32(Region.Top)));
                }
                // Clears the drag state so the next IsMouseOnCrossLine call starts a fresh hit
                // test.
                rtResizingLine = new Rectangle();
                nFocusIdxY = -1;
                nFocusIdxX = -1;
                // Sorting keeps the offsets in ascending order after a divider is dragged past its
                // neighbor, which the early stop in Draw relies on.
                m_listWidth.Sort();
                m_listHeight.Sort();
                ((PictureBox)sender).Invalidate();
            }
        }

        /// <summary>
        /// Returns the property sheet type that is used to edit this object.
        /// </summary>
        public override Type GetPropertyType()
        {
            return typeof(BelneTo.PropSheet.ItiPrpRectSet);
        }


    }
}
