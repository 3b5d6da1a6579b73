/*
 * Maintains a group of drawing objects that is moved, scaled, drawn, cloned and ordered as one
 * unit. The group's rectangle lives in _Position, together with the cached _szfsize and
 * _ptfcenter. CalcGroupRegion sets that rectangle to the children's bounds without touching them.
 * Assigning Region instead rescales and shifts every child from the old rectangle to the new one.
 * Clone and OrderObject both act on m_listGroupObject, and list order is paint order, so the last
 * child is drawn on top.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using BelneTo.Extension;

namespace BelneTo.Objects
{
    [Serializable]
    class ItiGroup : ItiDrawObject
    {
        /// <summary>
        /// Child objects of the group, in paint order. Clone marks each cloned child as a group
        /// member with the clone as its parent, and Dispose releases the children and sets the list
        /// to null.
        /// </summary>
        public List<ItiDrawObject> m_listGroupObject = new List<ItiDrawObject>();
        /// <summary>
        /// When false, Draw skips the translucent green fill and yellow frame that mark a selected
        /// group on screen.
        /// </summary>
        [NonSerialized] public bool m_bDrawOutLine = true;
        /// <summary>
        /// When true, assigning Region only stores the new rectangle and the children keep their
        /// current geometry.
        /// </summary>
        [NonSerialized] public bool m_bChildResize = false;

        public override RectangleF Region
        {
            // A group with fewer than two children reports an empty rectangle, so its outline and
            // bounds collapse to zero.
            get
            {
                if (m_listGroupObject.Count < 2) return new RectangleF();
                return _Position;
            }
            set
            {
                // The first assignment, while _Position is still empty, only stores the rectangle,
                // because there is no old size to scale the children from.
                if (!_Position.IsEmpty)
                {
                    try
                    {
                        foreach (ItiDrawObject idoTemp in m_listGroupObject)
                        {
                            // If any child has a locked region, the method returns before
                            // _Position is updated, so the group and its children keep their old
                            // geometry.
                            if (idoTemp.SetLockRegion) return;
                        }
                        if (!m_bChildResize)
                        {
                            // The new size cannot go below the sum of the children's minimum
                            // widths and heights, as if they were laid side by side.
                            SizeF objectMinSize = new SizeF(0, 0);
                            foreach (ItiDrawObject idoTemp in m_listGroupObject)
                            {
                                objectMinSize.Width = objectMinSize.Width + idoTemp.MinimumSize().Width;
                                objectMinSize.Height = objectMinSize.Height + idoTemp.MinimumSize().Height;
                            }
                            if (value.Width < objectMinSize.Width) value.Width = objectMinSize.Width;
                            if (value.Height < objectMinSize.Height) value.Height = objectMinSize.Height;
                            // The scale factors are new size over old size. Going from 100x50 to
                            // 200x50 gives faxisx 2 and faxisy 1.
                            float faxisx = Convert.ToSingle(value.Width) / Convert.ToSingle(_Position.Width);
                            float faxisy = Convert.ToSingle(value.Height) / Convert.ToSingle(_Position.Height);
                            if (faxisx == 0 || faxisy == 0) return;
                            foreach (ItiDrawObject idoTemp in m_listGroupObject)
                            {
                                // Each child keeps its position relative to the group's top-left
                                // corner, scaled by the factors. With the group moving from (0,0)
                                // to (10,0) and faxisx 2, a child at (20,10) of size 30x20 becomes
                                // (50,10) of size 60x20.
                                idoTemp.Region = new RectangleF(
                                    new PointF(value.Left + (idoTemp.Region.X - _Position.Left) * faxisx,
                                        value.Top + (idoTemp.Region.Y - _Position.Y) * faxisy),
                                    new SizeF(idoTemp.Region.Width * faxisx, idoTemp.Region.Height * faxisy));
                                // ItiRect children are refreshed only when the size actually
                                // changed, not on a plain move.
                                if ((faxisx != 1 || faxisy != 1) && idoTemp is ItiRect) idoTemp.Refresh();
                            }
                        }
                    }
                    catch { } 
                }

                // This runs after child scaling, and also after an exception is caught during that
                // scaling. The size and center caches are rebuilt here so they agree with
                // _Position.
                _Position = value;
                _szfsize = new SizeF(Math.Abs(_Position.Width), Math.Abs(_Position.Height));
                _ptfcenter = new PointF(Math.Min(_Position.Left, _Position.Right) +
                    Math.Abs(_szfsize.Width) / 2,
                    Math.Min(_Position.Top, _Position.Bottom) + Math.Abs(_szfsize.Height) / 2);
            }
        }

        public override bool CanRotate
        {
            get { return false; }
        }

        public ItiGroup(BelneTo.ItiDocument itiDoc)
            : base(itiDoc)
        {
        }

        /// <summary>
        /// The finalizer disposes every child and drops the list whether or not Dispose already
        /// ran.
        /// </summary>
        ~ItiGroup()
        {
            if (m_listGroupObject == null) return;
            for (int i = 0; i < m_listGroupObject.Count; i++)
            {
                ItiDrawObject idoTemp = m_listGroupObject[i];
                idoTemp.Dispose();
            }
            m_listGroupObject.Clear();
            m_listGroupObject = null;
        }
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                // If the list is already null, the method returns before disposed is set to true.
                if (m_listGroupObject == null) return;
                // Children are disposed only on an explicit Dispose call, while the list is
                // cleared in both cases.
                if (disposing)
                {
                    for (int i = 0; i < m_listGroupObject.Count; i++)
                    {
                        ItiDrawObject idoTemp = m_listGroupObject[i];
                        idoTemp.Dispose();
                    }
                }
                m_listGroupObject.Clear();
                m_listGroupObject = null;
                disposed = true;
            }
        }

        public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
        {
            // Drawing is skipped entirely while the group is being copied.
            if (SetCopying) return;//flickering
            if (m_bDrawOutLine && SetSelection && !bprint)
            {
                SolidBrush Brush = new SolidBrush(Color.FromArgb(50, 0, 255, 0));
                // Region is stored relative to the center of the background image. Adding half the
                // image's width and height converts it to the drawing surface's coordinates.
                RectangleF rc = Region;
                rc.X += ItiApp.MainFrame.Document.BackgroundImage.Width / 2;
                rc.Y += ItiApp.MainFrame.Document.BackgroundImage.Height / 2;
                graphics.FillRectangle(Brush, rc);

                Pen Rp = new Pen(Color.Yellow, 5);
                graphics.DrawRectangle(Rp, rc.Left, rc.Top, rc.Width, rc.Height);
            }

            // Children draw in list order with the same flags, so OrderObject's arrangement
            // decides which child is painted on top.
            foreach (ItiDrawObject itiObject in m_listGroupObject)
            {
                itiObject.Draw(sender, graphics, bprint, bPDF, bSelfPrint);
            }
        }

        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            // A deserialized group has no document link, so it binds to the command-line tab
            // document or to the main frame's document.
            if (m_pDocument == null)
                m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;
            // An index of -1 means none was assigned, so the document supplies the next free index
            // for ItiGroup.
            if (Index == -1)
                Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiGroup));
            if (Name == "")
            {
                // An empty name is rebuilt from entry 7 of the default name table followed by the
                // index.
                Name = ItiDrawObject.ObjectDefaultNameArrray[7] + Index.ToString();
            }
        }

        /// <summary>
        /// Builds a new group in m_pCloneDocument when one is set, otherwise in the same document,
        /// and copies geometry, flags and appearance. The clone is marked as not belonging to a
        /// group.
        /// </summary>
        public override object Clone()
        {
            ItiGroup itiClone = null;
            if (m_pCloneDocument == null) itiClone = new ItiGroup(m_pDocument);
            else itiClone = new ItiGroup(m_pCloneDocument);
            if (ItiApp.bNoIncreaseIndex) itiClone.Index = Index;
            itiClone.Name = Name;
            if (m_bPreserveID) itiClone.ID = ID;
            itiClone.SetPreview = SetPreview;
            itiClone.m_bCopying = m_bCopying;
            itiClone.SetLockRate = SetLockRate;
            itiClone.SetLockRegion = SetLockRegion;
            itiClone.fObjectHW = fObjectHW;
            itiClone._szfsize = _szfsize;
            itiClone._ptfcenter = _ptfcenter;
            itiClone._Position = _Position;
            itiClone.m_bDrawOutLine = m_bDrawOutLine;
            itiClone.m_bChildResize = m_bChildResize;
            itiClone.m_bIsGroupMember = false;
            itiClone.IsNoBackColor = IsNoBackColor;
            itiClone.m_nTransparent = m_nTransparent;
            itiClone._is_printed = _is_printed;
            itiClone._fcurl = _fcurl;
            itiClone.SetSelection = SetSelection;

            bool bFound = false;

            // Each child is cloned after passing on the group's target document and
            // ID-preservation flag. The type checks run in order, the first match wins, and a
            // child of any other type is left out of the clone.
            foreach (ItiDrawObject iObj in m_listGroupObject)
            {
                ItiDrawObject itiTemp = null;
                if (iObj is ItiRect)
                {
                    ItiRect itiRect = iObj as ItiRect;
                    itiRect.m_pCloneDocument = m_pCloneDocument;
                    itiRect.m_bPreserveID = m_bPreserveID;
                    itiTemp = (ItiRect)itiRect.Clone();
                    // Only ItiRect clones get a fresh index here, taken from whichever document
                    // will hold the clone.
                    if (!ItiApp.bNoIncreaseIndex)
                    {
                        if (m_pCloneDocument == null)
                            ((ItiRect)itiTemp).Index = m_pDocument.GetAvailableObjectIndex(typeof(ItiRect));
                        else
                            ((ItiRect)itiTemp).Index = m_pCloneDocument.GetAvailableObjectIndex(typeof(ItiRect));
                    }
                }
                else if (iObj is ItiShape)
                {
                    ItiShape itiShape = iObj as ItiShape;
                    itiShape.m_pCloneDocument = m_pCloneDocument;
                    itiShape.m_bPreserveID = m_bPreserveID;
                    itiTemp = itiShape.Clone() as ItiShape;
                }
                else if (iObj is ItiImage)
                {
                    ItiImage iImage = iObj as ItiImage;
                    iImage.m_pCloneDocument = m_pCloneDocument;
                    iImage.m_bPreserveID = m_bPreserveID;
                    itiTemp = (ItiImage)iImage.Clone();
                }
                else if (iObj is ItiGroup)
                {
                    ItiGroup iGroup = iObj as ItiGroup;
                    iGroup.m_pCloneDocument = m_pCloneDocument;
                    iGroup.m_bPreserveID = m_bPreserveID;
                    itiTemp = iGroup.Clone() as ItiGroup;
                }
                else if (iObj is ItiTableLink)
                {
                    ItiTableLink itiTableLink = iObj as ItiTableLink;
                    itiTableLink.m_pCloneDocument = m_pCloneDocument;
                    itiTableLink.m_bPreserveID = m_bPreserveID;
                    itiTemp = iObj.Clone() as ItiTableLink;
                }
                else if (iObj is ItiLabelTable)
                {
                    ItiLabelTable iTxtField = iObj as ItiLabelTable;
                    iTxtField.m_pCloneDocument = m_pCloneDocument;
                    iTxtField.m_bPreserveID = m_bPreserveID;
                    itiTemp = iObj.Clone() as ItiLabelTable;
                }
                else if (iObj is ItiCheck)
                {
                    ItiCheck iCheckMark = iObj as ItiCheck;
                    iCheckMark.m_pCloneDocument = m_pCloneDocument;
                    iCheckMark.m_bPreserveID = m_bPreserveID;
                    itiTemp = iObj.Clone() as ItiCheck;
                }
                else if (iObj is ItiQRCode)
                {
                    ItiQRCode iQRObject = iObj as ItiQRCode;
                    iQRObject.m_pCloneDocument = m_pCloneDocument;
                    iQRObject.m_bPreserveID = m_bPreserveID;
                    itiTemp = iObj.Clone() as ItiQRCode;
                }
                else continue;
                itiTemp.m_itiGroupParent = itiClone;
                itiTemp.m_bIsGroupMember = true;
                itiClone.m_listGroupObject.Add(itiTemp);
                // The clone's SetLockRegion is true if at least one cloned child has a locked
                // region.
                if (itiTemp.SetLockRegion) bFound = true;
            }

            itiClone.SetLockRegion = bFound;
            // Both settings act only for one Clone call and are reset so a later plain Clone uses
            // defaults.
            m_pCloneDocument = null;
            m_bPreserveID = false;
            return itiClone;
        }

        public override bool MustGenerateRegionChange
        {
            get { return true; }
        }

        /// <summary>
        /// Sets the group rectangle to the bounding box of all children and stores it directly in
        /// _Position, which skips the child scaling done by the Region setter.
        /// </summary>
        internal RectangleF CalcGroupRegion()
        {
            List<ItiDrawObject> li_Drawobjects = m_listGroupObject;
            float xl = float.MaxValue;
            float xr = float.MinValue;
            float yl = float.MaxValue;
            float yr = float.MinValue;
            foreach (ItiDrawObject ido in li_Drawobjects)
            {
                float ido_Left = ido.Region.Left;
                float ido_right = ido.Region.Right;
                float ido_Top = ido.Region.Top;
                float ido_Bottom = ido.Region.Bottom;
                // A line's rectangle can have negative width or height. With X 50 and width -30,
                // Left is 50 and Right is 20, so the two are swapped before taking the minimum and
                // maximum.
                if (ido is ItiShape && ((ItiShape)ido).m_shape == ItiKindShape.line)
                {
                    if (ido.Region.Width < 0)
                    {
                        ido_Left = ido.Region.Right;
                        ido_right = ido.Region.Left;
                    }
                    if (ido.Region.Height < 0)
                    {
                        ido_Top = ido.Region.Bottom;
                        ido_Bottom = ido.Region.Top;
                    }
                }
                xl = Math.Min(xl, ido_Left);
                xr = Math.Max(xr, ido_right);                
                yl = Math.Min(yl, ido_Top);                
                yr = Math.Max(yr, ido_Bottom);                
            }
            RectangleF rectf = new RectangleF(xl, yl, xr - xl, yr - yl);
            // The size and center caches are rebuilt from the new rectangle, the same way the
            // Region setter does.
            _Position = rectf;
            _szfsize = new SizeF(Math.Abs(_Position.Width), Math.Abs(_Position.Height));
            _ptfcenter = new PointF(Math.Min(_Position.Left, _Position.Right) +
                Math.Abs(_szfsize.Width) / 2,
                Math.Min(_Position.Top, _Position.Bottom) + Math.Abs(_szfsize.Height) / 2);

            return rectf;
        }

        ///////code for duplicate order /////////
        public void OrderObject(int orderType)
        {
            // Works on an array copy and compares every pair (i, j>i), swapping so position i ends
            // up with the winner. Type 1 gives descending name order and type 2 ascending, both
            // using GetAlphaNumericOrderToken. Type 3 orders by descending top edge and type 4 by
            // ascending bottom edge. Any other value leaves the order unchanged.
            ItiDrawObject[] drawObject = m_listGroupObject.ToArray();
            ItiDrawObject temp;
            for (int i = 0; i < drawObject.Length - 1; i++)
            {
                for (int j = i + 1; j < drawObject.Length; j++)
                {
                    int order = String.Compare(drawObject[i].Name.GetAlphaNumericOrderToken(),drawObject[j].Name.GetAlphaNumericOrderToken());
                    switch (orderType)
                    {
                        case 1 :
                            if (order < 0)
                            {
                                temp = drawObject[i];
                                drawObject[i] = drawObject[j];
                                drawObject[j] = temp;
                            }
                            break;
                        case 2 :
                            if (order > 0)
                            {
                                temp = drawObject[i];
                                drawObject[i] = drawObject[j];
                                drawObject[j] = temp;
                            }
                            break;
                        case 3 :
                            if (drawObject[i].Region.Y < drawObject[j].Region.Y)
                            {
                                temp = drawObject[i];
                                drawObject[i] = drawObject[j];
                                drawObject[j] = temp;
                            }
                            break;
                        case 4 :
                            if (drawObject[i].Region.Y + drawObject[i].Region.Height > drawObject[j].Region.Y + drawObject[j].Region.Height)
                            {
                                temp = drawObject[i];
                                drawObject[i] = drawObject[j];
                                drawObject[j] = temp;
                            }
                            break;

                    }
                }
            }
            // Writes the sorted order back by moving each object to its slot. Once the first
            // Length-1 slots are placed, the last object is already in position.
            for (int i = 0; i < drawObject.Length - 1; i++)
            {
                int index = i;
                m_listGroupObject.Remove(drawObject[i]);
                m_listGroupObject.Insert(index, drawObject[i]);
            }

        }
    }
}
