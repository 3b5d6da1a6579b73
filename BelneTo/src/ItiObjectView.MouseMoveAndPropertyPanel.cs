/*
 * Tracks the mouse over the label-design workspace and turns each move into cursor changes, drags,
 * copies, rubber-band selection, guide moves or the sizing of a new object. The pointer is first
 * converted to document coordinates, either unit points or logic pixels, with the origin moved to
 * the centre of the background image. The current create option then picks the branch. These
 * branches share view fields across calls: the press point m_ptLBtnDown, m_bDragging, the resize
 * state, the flags bIsObjectResize and bIsTextureResize, and the two lists _selected_objects and
 * m_listCopiedObj. A first drag step in select mode swaps these two lists. ShowProperty shows only
 * the property page among a panel's children whose Text matches the first selected object, or the
 * common page.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;



using BelneTo.Objects;
using BelneTo.MainClasses;
using BelneTo;

namespace BelneTo
{
    internal partial class ItiObjectView : IDisposable
    {
        /// <summary>
        /// mouse moving
        /// </summary>
        public void On_MouseMoving(object sender, MouseEventArgs e, bool bClicked = false)
        {
            var start = DateTime.Now;
            // A zero or negative zoom would break the coordinate conversions and the 12 / zoom
            // handle tolerance used below, so the handler does nothing until the zoom is positive.
            if (ItiApp.MainFrame.Document.m_fZoom <= 0) return;
            PointF newLocation;
            // Picks the coordinate space that all later hit tests, guides and regions use. With
            // DisplaySystemPixelUnit off the point is in units; with it on, it is in logic pixels.
            if (!ItiDocument.DisplaySystemPixelUnit)
                newLocation = ConvertToUnitPoint(e.Location);
            else
                newLocation = ConvertToLogicPixel(e.Location);

            // Any exception thrown while handling the move is written to the log instead of
            // leaving the mouse event handler.
            try
            {
                // These are integer divisions before the float conversion, so an odd size rounds
                // down. With an 800 x 601 image the offsets are 300 and 400, and a pointer at
                // (400, 300) in image space becomes (0, 0).
                float nHalfHeight = Document.BackgroundImage.Height / 2;
                float nHalfWidth = Document.BackgroundImage.Width / 2;
                newLocation.Y -= nHalfHeight;
                newLocation.X -= nHalfWidth;

                // paperSize is only read by the one-click text preview near the end. It treats
                // m_PaperSize as hundredths of an inch, so each side is divided by 100 and then
                // scaled to the active unit.
                SizeF paperSize;
                if (Document.m_bPrintPortrait)
                {
                    // Portrait keeps width and height. In unit mode 72 per inch is used, so a
                    // width of 850 gives 850 × 72 / 100 = 612. In pixel mode the background
                    // image's DPI is used, so 850 at 300 dpi gives 2550.
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        paperSize = new SizeF(Document.m_PaperSize.Width * 72f / 100f,
                                           Document.m_PaperSize.Height * 72f / 100f); //1inch = 2.54cm  25.4mm
                    else
                        paperSize = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100,
                                          Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100);
                }
                else
                {
                    // Landscape swaps the two sides before scaling: the paper height becomes the
                    // horizontal extent and the paper width the vertical one.
                    if (!ItiDocument.DisplaySystemPixelUnit)
                        paperSize = new SizeF(Document.m_PaperSize.Height * 72f / 100f,
                                           Document.m_PaperSize.Width * 72f / 100f);
                    else
                        paperSize = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100,
                                          Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100);
                }


                // In formula-edit selection mode, only a hover cursor is set. The create option is
                // switched to select for the hit test so that GetObjectOnPoint behaves as in
                // select mode, and it is put back before both returns. Otherwise the saved option
                // would be lost.
                if (Document.IsSelectObjectModeForFormulaEdit)
                {
                    ItiEnumCreateOption tempCreateMode = m_itiCreateOption;
                    m_itiCreateOption = ItiEnumCreateOption.select;
                    ItiDrawObject obj = GetObjectOnPoint(newLocation, sender, true, true, false);
                    // Over an object that is already selected the cursor is left as it was. An
                    // unselected ItiRect gets the hand cursor, and anything else, including empty
                    // space, gets the default one.
                    if (_selected_objects.IndexOf(obj) != -1)
                    {
                        m_itiCreateOption = tempCreateMode;
                        return;
                    }
                    if (obj is ItiRect)
                        ItiApp.MainFrame.Workspace.Cursor = Cursors.Hand;
                    else
                        ItiApp.MainFrame.Workspace.Cursor = Cursors.Default;
                    m_itiCreateOption = tempCreateMode;
                    return;
                }

                // While the text editor is editing, a left drag resizes through ResizeObject with
                // mode 2. A hover near the edited rectangle sets a move or handle cursor and
                // returns.
                if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                {
                    if (Control.MouseButtons == MouseButtons.Left && m_bDragging) // drag
                    {
                        ResizeObject(sender, newLocation, 2);
                        return;
                    }
                    else
                    {
                        // The tolerance is 12 screen pixels turned into document units: at zoom 2
                        // it is 6 units. The region is grown by that amount on every side, so
                        // handles lying just outside the rectangle still count as hits.
                        float ft = (12 / ItiApp.MainFrame.Document.m_fZoom);
                        ItiRect itiRect = ItiApp.MainFrame.TextEditor.m_itiRect;
                        if (itiRect != null)
                        {
                            RectangleF r = itiRect.Region;
                            r.Inflate(ft, ft);
                            if (r.Contains(newLocation))
                            {
                                Cursor cur = null;
                                // IsMouseOnHandle both returns the handle under the point and
                                // fills cur with the cursor that fits it.
                                m_itiResizeState = itiRect.IsMouseOnHandle(newLocation, ref cur);
                                // For a rectangle that belongs to a group, a handle hit is cleared
                                // and the handler does not return. It then carries on to the
                                // double-click check and the create-option switch, the same as for
                                // a point outside the rectangle.
                                if (m_itiResizeState != ItiEnumResize.none && itiRect.m_bIsGroupMember)
                                {
                                    //if the selected RectObj is GroupMember then do notresize
                                    m_itiResizeState = ItiEnumResize.none;
                                }
                                else
                                {
                                    // Inside the grown region but on no handle, the move cursor is
                                    // shown; on a handle, the handle's own cursor is shown.
                                    if (m_itiResizeState == ItiEnumResize.none)
                                    {
                                        ((PictureBox)sender).Cursor = Cursors.SizeAll;
                                        return;
                                    }
                                    ((PictureBox)sender).Cursor = cur;
                                    return;
                                }
                            }
                        }
                    }
                }

                // While the double-click period flag is set, every branch below is skipped.
                if (bDoubleClickPeriod)
                {
                    return;
                }

                switch (m_itiCreateOption)
                {
                    // Select mode has three parts: a drag of selected objects, which returns; a
                    // rubber-band drag on empty space; and then hover cursors and guide handling.
                    case ItiEnumCreateOption.select:
                        // A drag with a non-empty selection moves, resizes or copies objects.
                        // Texture drags are tried first, so that a drag on a cross line is not
                        // treated as a move.
                        if (ObjectCount > 0 && Control.MouseButtons == MouseButtons.Left && m_bDragging) // drag
                        {
                            // A cross line of an ItiRectSet can only be dragged when it is the
                            // first selected object, the pointer is inside it, and no object
                            // resize has started in this drag. ResizeTexture moves the line.
                            // Setting bIsTextureResize then blocks the move and copy paths on
                            // later steps of the same drag.
                            if (!bIsObjectResize && _selected_objects[0].Region.Contains(newLocation) && _selected_objects[0] is ItiRectSet)
                            {
                                Cursor cur = null;
                                ItiRectSet itiRectSet = _selected_objects[0] as ItiRectSet;
                                if (itiRectSet.IsMouseOnCrossLine(newLocation, ref cur))
                                {
                                    // A cross-line drag is allowed only when no handle is active,
                                    // or the active one is Round.
                                    if (m_itiResizeState == ItiEnumResize.none || m_itiResizeState == ItiEnumResize.Round)
                                    {
                                        ItiApp.MainFrame.Workspace.Cursor = cur;
                                        itiRectSet.m_bIsMovingCrossLine = true;
                                        itiRectSet.ResizeTexture(sender, newLocation, false);
                                        bIsTextureResize = true;
                                        return;
                                    }
                                }
                            }

                            // Only the first selected ItiTableLink whose cross line is under the
                            // pointer is handled, because the loop breaks there even if the
                            // resize-state check fails. The handler does not return here. The copy
                            // and move steps below are skipped only once bIsTextureResize is set.
                            for (int i = 0; i < _selected_objects.Count; i++)
                            {
                                if (_selected_objects[i] is ItiTableLink && !bIsObjectResize)
                                {
                                    Cursor cur = null;
                                    if (((ItiTableLink)_selected_objects[i]).IsMouseOnCrossLine(newLocation, ref cur))
                                    {
                                        if (m_itiResizeState == ItiEnumResize.none || m_itiResizeState == ItiEnumResize.Round)
                                        {
                                            ItiTableLink itiTableLink = _selected_objects[i] as ItiTableLink;
                                            ItiApp.MainFrame.Workspace.Cursor = cur;
                                            itiTableLink.m_bIsMovingCrossLine = true;
                                            // An undo entry is added only while bIsTextureResize
                                            // is still false. As a result, one continuous
                                            // cross-line drag records one undo entry and not one
                                            // per mouse move.
                                            if (!bIsTextureResize)
                                                ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, int.MaxValue);
                                            itiTableLink.ResizeTexture(sender, newLocation, false);
                                            bIsTextureResize = true;
                                        }
                                        break;
                                    }
                                }
                            }

                            // Moving and copying need two things: no handle is being dragged, and
                            // the previous create state was select. A handle drag goes straight to
                            // ResizeObject below.
                            if (m_itiResizeState == ItiEnumResize.none && ItiApp.MainFrame.enumPreCreateState == ItiEnumCreateOption.select)
                            {
                                // The pointer must have left the press point, and the press must
                                // have been on or below the top-left corner of the background
                                // image. That corner is at minus half the width and height after
                                // centring. Texture drags are excluded.
                                if (newLocation != m_ptLBtnDown &&
                                    m_ptLBtnDown.X >= -Document.BackgroundImage.Width / 2 &&
                                    m_ptLBtnDown.Y >= -Document.BackgroundImage.Height / 2 &&
                                    !bIsTextureResize)
                                {
                                    /********************************/
                                    System.Timers.Timer timer = new System.Timers.Timer(500);
                                    timer.Enabled = true;
                                    timer.AutoReset = false;
                                    timer.Elapsed += new System.Timers.ElapsedEventHandler(SnapeOneselfTimer);
                                    // Ctrl is read on every step, so pressing or releasing it
                                    // during a drag switches between the two branches below.
                                    bool bcontrol = ((Control.ModifierKeys & Keys.Control) == Keys.Control);

                                    // The first qualifying step of a drag, seen by m_listCopiedObj
                                    // being empty, builds the dragged set. Later steps go to the
                                    // Ctrl or non-Ctrl branch, which only change the preview and
                                    // copying flags.
                                    if (m_listCopiedObj.Count == 0 && ObjectCount != 0)
                                    {
                                        bool breset = false;
                                        List<ItiDrawObject> listObjs = new List<ItiDrawObject>();
                                        // Locked objects are left out. A group member is replaced
                                        // by its group, and the IndexOf check adds each group only
                                        // once: selecting two members of group G yields [G].
                                        // Selecting any ItiRectSet sets breset, which makes
                                        // ItiRect objects be reused instead of cloned.
                                        for (int i = 0; i < ObjectCount; i++)
                                        {
                                            ItiDrawObject selObj = _selected_objects[i];
                                            if (selObj.SetLockRegion)
                                                continue;

                                            if (selObj.m_bIsGroupMember && selObj.m_itiGroupParent != null)
                                            {
                                                if (listObjs.IndexOf(selObj.m_itiGroupParent) < 0)
                                                    listObjs.Add(selObj.m_itiGroupParent);
                                            }
                                            else
                                                listObjs.Add(selObj);
                                            if (selObj is ItiRectSet)
                                            {
                                                breset = true;
                                            }

                                        }
                                        // 创建copyObj
                                        ItiApp.DontRefresh = true;
                                        foreach (ItiDrawObject itiDrawObject in listObjs)
                                        {
                                            ItiDrawObject objCopy = null;
                                            strTempOriginalName = itiDrawObject.Name;
                                            // A group that holds an ItiLabelTable is not cloned.
                                            // The group itself goes into the dragged set after
                                            // EndResize.
                                            if (itiDrawObject is ItiGroup)
                                            {
                                                bool bLabelTableType = false;
                                                foreach (var v in ((ItiGroup)itiDrawObject).m_listGroupObject)
                                                    if (v is ItiLabelTable)
                                                    {
                                                        bLabelTableType = true;
                                                        break;
                                                    }
                                                if (bLabelTableType)
                                                {
                                                    objCopy = itiDrawObject;
                                                    objCopy.EndResize();
                                                }
                                                else
                                                {
                                                    ItiGroup itiGroup = itiDrawObject as ItiGroup;
                                                    // The clone's members are matched to the source
                                                    // members by position. For ItiRect members, Index
                                                    // and Name are copied back, and SetSelection is
                                                    // copied for every member. This relies on Clone
                                                    // keeping the same members in the same order.
                                                    ItiGroup newGroup = (ItiGroup)itiGroup.Clone();
                                                    for (int j = 0; j < newGroup.m_listGroupObject.Count; j++)
                                                    {
                                                        if (newGroup.m_listGroupObject[j] is ItiRect)
                                                        {
                                                            ((ItiRect)newGroup.m_listGroupObject[j]).Index = ((ItiRect)itiGroup.m_listGroupObject[j]).Index;
                                                            newGroup.m_listGroupObject[j].Name = itiGroup.m_listGroupObject[j].Name;
                                                        }
                                                        newGroup.m_listGroupObject[j].SetSelection = itiGroup.m_listGroupObject[j].SetSelection;
                                                    }
                                                    objCopy = newGroup;
                                                }
                                            }
                                            else if (itiDrawObject is ItiRect)
                                            {
                                                ItiRect itiRect = itiDrawObject as ItiRect;
                                                // When an ItiRectSet is in the selection, the
                                                // rectangle itself is dragged. Otherwise a clone is
                                                // dragged. Index is copied in both cases, which for
                                                // the reused object is a self-assignment.
                                                if (breset)
                                                    objCopy = itiRect;
                                                else
                                                    objCopy = (ItiRect)itiRect.Clone();
                                                ItiRect newRect = objCopy as ItiRect;
                                                newRect.Index = itiRect.Index;
                                                strTempOriginalName = itiDrawObject.Name;
                                            }
                                            else if (itiDrawObject is ItiCheck)
                                            {
                                                objCopy = (ItiCheck)itiDrawObject.Clone();
                                                strTempOriginalName = itiDrawObject.Name;
                                            }
                                            else if (itiDrawObject is ItiShape)
                                            {
                                                objCopy = (ItiShape)itiDrawObject.Clone();
                                                strTempOriginalName = itiDrawObject.Name;
                                            }
                                            else if (itiDrawObject is ItiImage)
                                            {
                                                ItiImage itiImage = itiDrawObject as ItiImage;
                                                objCopy = (ItiImage)itiImage.Clone();
                                            }
                                            else if (itiDrawObject is ItiGroup)
                                            {
                                                ItiGroup itiGroup = itiDrawObject as ItiGroup;
                                                objCopy = (ItiGroup)itiGroup.Clone();
                                            }
                                            else if (itiDrawObject is ItiTableLink)
                                            {
                                                ItiTableLink itiTableLink = itiDrawObject as ItiTableLink;
                                                objCopy = (ItiTableLink)itiTableLink.Clone();
                                            }
                                            else if (itiDrawObject is ItiLabelTable)
                                            {
                                                ItiLabelTable itiLabelTable = itiDrawObject as ItiLabelTable;
                                                objCopy = itiLabelTable;
                                            }
                                            else if (itiDrawObject is ItiRectSet)
                                            {
                                                ItiRectSet itiRectSet = itiDrawObject as ItiRectSet;
                                                objCopy = itiRectSet;
                                            }
                                            else if (itiDrawObject is ItiRecogRegion)
                                            {
                                                ItiRecogRegion itiRecogRegion = itiDrawObject as ItiRecogRegion;
                                                objCopy = itiRecogRegion;
                                            }
                                            else if (itiDrawObject is ItiOCRRegion)
                                            {
                                                ItiOCRRegion itiOCRRegion = itiDrawObject as ItiOCRRegion;
                                                objCopy = (ItiOCRRegion)itiOCRRegion.Clone();
                                            }
                                            else if (itiDrawObject is ItiQRCode)
                                            {
                                                ItiQRCode itiQrcode = itiDrawObject as ItiQRCode;
                                                objCopy = (ItiQRCode)itiQrcode.Clone();
                                                strTempOriginalName = itiDrawObject.Name;
                                            }
                                            else if (itiDrawObject is ItiBarCode)
                                            {
                                                ItiBarCode itiBarcode = itiDrawObject as ItiBarCode;
                                                objCopy = (ItiBarCode)itiBarcode.Clone();
                                                strTempOriginalName = itiDrawObject.Name;
                                            }
                                            // An object of a type not tested above leaves objCopy
                                            // null. That ends the whole handler right here, before
                                            // the swap, with whatever was already added to
                                            // m_listCopiedObj kept.
                                            if (objCopy == null)
                                                return;
                                            objCopy.m_bIsCreating = false;
                                            // Objects dragged as themselves are marked as not
                                            // copying. Real clones are marked copying and
                                            // selected.
                                            if (objCopy == itiDrawObject)
                                                objCopy.SetCopying = false;
                                            else
                                            {
                                                objCopy.SetCopying = true;
                                                objCopy.SetSelection = true;
                                                // Without Ctrl the copy takes the original's name.
                                                // With Ctrl it keeps whatever name Clone gave it.
                                                // strTempOriginalName holds the original's name.
                                                if (!bcontrol)
                                                    objCopy.Name = strTempOriginalName;
                                            }
                                            // Every entry, clone or original, gets m_bSnapOneself,
                                            // and the snap timer started above acts on this.
                                            objCopy.m_bSnapOneself = true;
                                            m_listCopiedObj.Add(objCopy);
                                        }
                                        // 交换
                                        if (m_listCopiedObj.Count > 0)
                                        {
                                            // The lists are swapped. With selection [A, B] and
                                            // copies [A', B'], _selected_objects becomes [A', B']
                                            // and m_listCopiedObj becomes [A, B]. Objects that
                                            // were reused and not cloned end up in both lists.
                                            List<ItiDrawObject> p = new List<ItiDrawObject>();
                                            p.AddRange(m_listCopiedObj);
                                            m_listCopiedObj.Clear();
                                            m_listCopiedObj.AddRange(_selected_objects);

                                            _selected_objects.Clear();
                                            _selected_objects.AddRange(p);
                                            p.Clear();
                                        }
                                        listObjs.Clear(); listObjs = null;
                                        // The first step only builds and swaps; no position change
                                        // is applied until the next mouse move.
                                        return;
                                    }
                                    else if (bcontrol)
                                    {
                                        // With Ctrl held, the dragged objects are flagged as
                                        // copying and nothing is flagged as preview. The exception
                                        // is a group holding an ItiLabelTable, which is never
                                        // flagged as copying. Any ItiRectSet among them sets
                                        // breset for the loop below.
                                        bool breset = false;
                                        for (int i = 0; i < ObjectCount; i++)
                                        {
                                            ItiDrawObject selectObj = _selected_objects[i];
                                            selectObj.SetPreview = false;
                                            if (selectObj is ItiGroup)
                                            {
                                                bool bLabelTableType = false;
                                                foreach (var v in ((ItiGroup)selectObj).m_listGroupObject)
                                                    if (v is ItiLabelTable)
                                                    {
                                                        bLabelTableType = true;
                                                        break;
                                                    }
                                                selectObj.SetCopying = !bLabelTableType;
                                            }
                                            else
                                            {
                                                selectObj.SetCopying = true;
                                            }

                                            if (selectObj is ItiRectSet)
                                                breset = true;
                                        }

                                        // The objects kept in m_listCopiedObj lose their preview
                                        // and copying flags, except locked ones, which keep
                                        // theirs. If an ItiRectSet is being dragged, the others
                                        // are shown as preview.
                                        for (int i = 0; i < m_listCopiedObj.Count; i++)
                                        {
                                            ItiDrawObject copyObj = m_listCopiedObj[i];
                                            if (copyObj.SetLockRegion)
                                                continue;
                                            {
                                                copyObj.SetPreview = false;
                                                copyObj.SetCopying = false;
                                                if (breset && !(copyObj is ItiRectSet))
                                                    copyObj.SetPreview = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without Ctrl, the unlocked objects in m_listCopiedObj
                                        // are shown as preview, and the dragged objects are not
                                        // flagged as copying. If any ItiRectSet is among the kept
                                        // objects, the dragged objects that are not rect sets are
                                        // also shown as preview.
                                        bool breset = false;
                                        for (int i = 0; i < m_listCopiedObj.Count; i++)
                                        {
                                            ItiDrawObject copyObj = m_listCopiedObj[i];
                                            if (copyObj.SetLockRegion)
                                                continue;
                                            {
                                                copyObj.SetPreview = true;
                                                if (copyObj is ItiRectSet)
                                                    breset = true;
                                            }
                                        }

                                        for (int i = 0; i < _selected_objects.Count; i++)
                                        {
                                            _selected_objects[i].SetPreview = false;
                                            _selected_objects[i].SetCopying = false;
                                            if (breset && !(_selected_objects[i] is ItiRectSet))
                                                _selected_objects[i].SetPreview = true;
                                        }

                                    }
                                }
                            }

                            // This step moves or resizes the selection through ResizeObject with
                            // mode 2. m_itiPrevObjCopy records the last selected object before the
                            // call.
                            if (m_ptLBtnDown != newLocation && !bIsTextureResize)
                            {
                                bIsObjectResize = true;
                                if (!bObjectChangingSize)
                                {
                                    bObjectChangingSize = true;
                                }
                                m_itiPrevObjCopy = _selected_objects[_selected_objects.Count - 1];
                                ResizeObject(sender, newLocation, 2);
                                // bIsObjectResize was set just above, so this cursor check runs
                                // only if ResizeObject clears that flag again. It then shows a
                                // cross on a shape handle and the move cursor elsewhere.
                                if ((ObjectCount > 0) && (_selected_objects[0] is ItiShape) && !bIsObjectResize)
                                {
                                    Cursor cur = null;
                                    if (((ItiShape)_selected_objects[0]).IsMouseOnHandle(newLocation, ref cur) != ItiEnumResize.none)
                                        ((PictureBox)sender).Cursor = Cursors.Cross;
                                    else
                                        ((PictureBox)sender).Cursor = Cursors.SizeAll;
                                }
                            }

                            // Refresh repaints at once. The return skips the hover cursor and
                            // guide code below for the rest of this drag step.
                            ItiApp.MainFrame.Workspace.Refresh();
                            return;
                        }
                        else if (ObjectCount < 1 &&
                            m_listSelectedHGuide.Count < 1 && m_listSelectedVGuide.Count < 1
                            && e.Button == MouseButtons.Left && m_bDragging) //不选辅助线，当前鼠标处于框选状态
                        {
                            // A press point of -1 on either axis means no valid press, and then no
                            // band is drawn.
                            if (m_ptLBtnDown.X != -1 && m_ptLBtnDown.Y != -1)
                            {
                                // Builds the band so that it is correct in any drag direction. A
                                // press at (10, 40) and a pointer at (-20, 10) give X -20, Y 10,
                                // width 30, height 30. The band is then shifted back by half the
                                // image size, into image space with the origin at the top-left
                                // corner.
                                rtLastSelect = new RectangleF(
                                    new PointF(Math.Min(m_ptLBtnDown.X, newLocation.X),
                                        Math.Min(m_ptLBtnDown.Y, newLocation.Y))
                                    , new SizeF(Math.Abs(m_ptLBtnDown.X - newLocation.X),
                                        Math.Abs(m_ptLBtnDown.Y - newLocation.Y)));
                                rtLastSelect.X += ItiApp.MainFrame.Document.BackgroundImage.Width / 2;
                                rtLastSelect.Y += ItiApp.MainFrame.Document.BackgroundImage.Height / 2;

                                // Invalidate plus Update repaints at once, which clears the band
                                // drawn on the last move. Only then is the new dotted band drawn
                                // straight onto the control. Because it is not part of the paint
                                // logic, the next repaint removes it.
                                ItiApp.MainFrame.Workspace.Invalidate();
                                ItiApp.MainFrame.Workspace.Update();
                                Graphics g = ((PictureBox)sender).CreateGraphics();

                                Pen p = new Pen(Color.Black);
                                p.DashStyle = DashStyle.Dot;
                                // Unit mode converts the whole rectangle. Pixel mode converts the
                                // two opposite corners and builds the screen rectangle from their
                                // difference.
                                if (!ItiDocument.DisplaySystemPixelUnit)
                                    g.DrawRectangle(p, ConvertToPhysicPixel(rtLastSelect));
                                else
                                {
                                    Point p1 = DeConvertFromLogicPixel(new PointF(rtLastSelect.Left, rtLastSelect.Top));
                                    Point p2 = DeConvertFromLogicPixel(new PointF(rtLastSelect.Right, rtLastSelect.Bottom));
                                    g.DrawRectangle(p, new Rectangle(p1.X, p1.Y, p2.X - p1.X, p2.Y - p1.Y));
                                }
                                g.Dispose();
                            }
                        }
                        // With no button pressed, this picks the hover cursor. First it looks at
                        // the handles of selected objects that are not group members, and the
                        // first handle hit wins.
                        if (Control.MouseButtons == MouseButtons.None)
                        {
                            Cursor resizeCursor = (Cursor)null;
                            Cursor cursor = (Cursor)null;
                            ItiLabelTable lastSelectedLabelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
                            this.m_itiResizeState = ItiEnumResize.none;
                            foreach (ItiDrawObject o in this._selected_objects)
                            {
                                if (!o.m_bIsGroupMember)
                                {
                                    this.m_itiResizeState = o.IsMouseOnHandle(newLocation, ref cursor);
                                    // A label table in EDITING state can report a handle, but its
                                    // cursor is not used.
                                    if (cursor != (Cursor)null && (!(o is ItiLabelTable) || ((ItiLabelTable)o).State != ItiLabelTable.ItiLabelTableState.EDITING))
                                        resizeCursor = cursor;
                                    if (this.m_itiResizeState != ItiEnumResize.none)
                                        break;
                                }
                            }
                            // When no handle is hit, the object under the pointer decides the
                            // cursor. A group member counts as its group, and only an object that
                            // is already selected changes the cursor.
                            if (cursor == (Cursor)null || this.m_itiResizeState == ItiEnumResize.none)
                            {
                                ItiDrawObject hitObj = this.GetObjectOnPoint(newLocation, sender, true, false, true);
                                if (hitObj != null)
                                {
                                    if (hitObj.m_bIsGroupMember && hitObj.m_itiGroupParent != null)
                                        hitObj = hitObj.m_itiGroupParent;
                                    if (hitObj.SetSelection)
                                    {
                                        // For a selected ItiRectSet or ItiTableLink whose cross
                                        // line is under the pointer, with no handle active or only
                                        // a Round one, the cross-line cursor is applied and the
                                        // handler returns.
                                        if (hitObj is ItiRectSet)
                                        {
                                            ItiEnumResize resizeState = hitObj.IsMouseOnHandle(newLocation, ref cursor);
                                            if ((resizeState == ItiEnumResize.none || resizeState == ItiEnumResize.Round) && ((ItiRectSet)hitObj).IsMouseOnCrossLine(newLocation, ref cursor))
                                            {
                                                resizeCursor = cursor;
                                                ((Control)sender).Cursor = resizeCursor;
                                                return;
                                            }
                                        }
                                        else if (hitObj is ItiTableLink)
                                        {
                                            ItiEnumResize resizeState = hitObj.IsMouseOnHandle(newLocation, ref cursor);
                                            if ((resizeState == ItiEnumResize.none || resizeState == ItiEnumResize.Round) && ((ItiTableLink)hitObj).IsMouseOnCrossLine(newLocation, ref cursor))
                                            {
                                                resizeCursor = cursor;
                                                ((Control)sender).Cursor = resizeCursor;
                                                return;
                                            }
                                        }
                                        // On a handle, that handle's cursor is used. Elsewhere on
                                        // the object, including when the handle test gives the
                                        // default cursor, the move cursor is used.
                                        this.m_itiResizeState = hitObj.IsMouseOnHandle(newLocation, ref cursor);
                                        if (cursor == (Cursor)null || cursor == Cursors.Default)
                                            resizeCursor = Cursors.SizeAll;
                                        else
                                            resizeCursor = cursor;
                                    }
                                }
                                else
                                {
                                    // With nothing under the pointer, the handles of selected
                                    // groups and of the groups of selected members are still
                                    // tested. A group handle can lie outside every member's
                                    // region, so the hit test above misses it.
                                    foreach (ItiDrawObject o in this._selected_objects)
                                    {
                                        if (o is ItiGroup)
                                        {
                                            this.m_itiResizeState = o.IsMouseOnHandle(newLocation, ref cursor);
                                            if (this.m_itiResizeState != ItiEnumResize.none)
                                            {
                                                resizeCursor = cursor;
                                                break;
                                            }
                                        }
                                        else if (o.m_bIsGroupMember && o.m_itiGroupParent != null)
                                        {
                                            this.m_itiResizeState = ((ItiGroup)o.m_itiGroupParent).IsMouseOnHandle(newLocation, ref cursor);
                                            if (this.m_itiResizeState != ItiEnumResize.none)
                                            {
                                                resizeCursor = cursor;
                                                break;
                                            }
                                        }
                                    }
                                    if (cursor == (Cursor)null || this.m_itiResizeState == ItiEnumResize.none)
                                        ((Control)sender).Cursor = Cursors.Default;
                                }
                            }
                            ((Control)sender).Cursor = resizeCursor;
                        }

                        // Guides react only while they are not locked. The point is in the same
                        // centred document space as the guide values.
                        if (!Document.m_bLockGuid) // guides
                        {
                            PointF p = newLocation;
                            if ((Control.MouseButtons == MouseButtons.Left && m_bDragging))
                            {
                                if (m_listSelectedHGuide.Count > 0 || m_listSelectedVGuide.Count > 0)
                                {
                                    // A drag moves a guide only when exactly one horizontal guide
                                    // is selected, or else exactly one vertical guide. The
                                    // document's list entry at the stored index and the selected
                                    // copy are both updated, so the two stay equal. Horizontal
                                    // takes priority.
                                    if (m_listSelectedHGuide.Count == 1 && nIdxHGuide >= 0)
                                    {
                                        Document.m_listHGuide[nIdxHGuide] = p.Y;
                                        m_listSelectedHGuide[0] = p.Y;
                                        ItiApp.MainFrame.Workspace.Invalidate();
                                    }
                                    else if (m_listSelectedVGuide.Count == 1 && nIdxVGuide >= 0)
                                    {
                                        Document.m_listVGuide[nIdxVGuide] = p.X;
                                        m_listSelectedVGuide[0] = p.X;
                                        ItiApp.MainFrame.Workspace.Invalidate();
                                    }
                                }
                            }
                            else // 不操作辅助线，改变鼠标状态
                            {
                                // When hovering with nothing selected, the nearest horizontal and
                                // vertical guides are measured. If no guides exist, both distances
                                // stay at float.MaxValue and the cursor is left alone.
                                if (ObjectCount < 1)
                                {
                                    float fMinDistanceH = float.MaxValue;
                                    float fMinDistanceV = float.MaxValue;
                                    for (int i = 0; i < Document.m_listHGuide.Count; i++)
                                    {
                                        fMinDistanceH = Math.Min(fMinDistanceH, Math.Abs(p.Y - Document.m_listHGuide[i]));
                                    }
                                    for (int i = 0; i < Document.m_listVGuide.Count; i++)
                                    {
                                        fMinDistanceV = Math.Min(fMinDistanceV, Math.Abs(p.X - Document.m_listVGuide[i]));
                                    }
                                    // The threshold of 3 is in document units and is not scaled by
                                    // zoom. With distances of 2 (horizontal) and 5 (vertical),
                                    // HSplit is shown. A tie shows VSplit.
                                    if (fMinDistanceH <= 3 || fMinDistanceV <= 3)
                                    {
                                        if (fMinDistanceH < fMinDistanceV)
                                        {
                                            ItiApp.MainFrame.Workspace.Cursor = Cursors.HSplit;
                                        }
                                        else
                                        {
                                            ItiApp.MainFrame.Workspace.Cursor = Cursors.VSplit;
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case ItiEnumCreateOption.createText:
                    case ItiEnumCreateOption.createImage:
                    case ItiEnumCreateOption.createShap:
                    case ItiEnumCreateOption.createRectSet:
                    case ItiEnumCreateOption.createTableLinker:
                    case ItiEnumCreateOption.createRecogRegion:
                    case ItiEnumCreateOption.createOCRRegion:
                    case ItiEnumCreateOption.createLabelTable:
                    case ItiEnumCreateOption.createChecker:
                    case ItiEnumCreateOption.createQrcode:
                    case ItiEnumCreateOption.createBarcode:
                        // During a left drag in any create mode, the newly placed object, which is
                        // the first selected object, is marked as being created.
                        if (ObjectCount > 0 && Control.MouseButtons == MouseButtons.Left) // drag
                        {
                            if (m_bDragging)
                                _selected_objects[0].m_bIsCreating = true;
                        }

                        // The new object's region spans from the press point to the pointer,
                        // normalised in the same way as the selection band. The press must have
                        // been on or below the image's top-left corner.
                        if (ObjectCount > 0 && m_ptLBtnDown.X >= -Document.BackgroundImage.Width / 2 &&
                            m_ptLBtnDown.Y >= -Document.BackgroundImage.Height / 2 &&
                            Control.MouseButtons == MouseButtons.Left && m_bDragging)
                        {
                            RectangleF rtTemp = new RectangleF(
                                new PointF(Math.Min(newLocation.X, m_ptLBtnDown.X), Math.Min(newLocation.Y, m_ptLBtnDown.Y)),
                                new SizeF(Math.Abs(newLocation.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - newLocation.Y)));

                            // A barcode cannot be drawn larger than GetMaxSize allows, and each
                            // side is clamped on its own. With a maximum of 200 x 80, a 300 x 50
                            // drag becomes 200 x 50, and a 300 x 90 drag becomes 200 x 80.
                            if (m_itiCreateOption == ItiEnumCreateOption.createBarcode)
                            {
                                ItiBarCode itiBarCode = (ItiBarCode)_selected_objects[0];
                                BarCoder.Barcode_Ext barCode = itiBarCode.GetBarcodeImageObject();
                                SizeF gotMaxSize = ((BarCoder.Barcode)barCode).GetMaxSize();
                                if (rtTemp.Width > gotMaxSize.Width && rtTemp.Height > gotMaxSize.Height)
                                {
                                    rtTemp.Width = gotMaxSize.Width;
                                    rtTemp.Height = gotMaxSize.Height;
                                }
                                else if (rtTemp.Width > gotMaxSize.Width)
                                {
                                    rtTemp.Width = gotMaxSize.Width;
                                }
                                else if (rtTemp.Height > gotMaxSize.Height)
                                {
                                    rtTemp.Height = gotMaxSize.Height;
                                }
                            }

                            _selected_objects[0].Region = rtTemp;
                            // In one-click text mode, holding Alt during the drag turns off
                            // one-click creation for the new rectangle, so it keeps the size that
                            // was dragged.
                            if (_selected_objects[0] is ItiRect && ItiApp.MainFrame.textOneClickMode)
                            {
                                ItiRect itiRectInter = _selected_objects[0] as ItiRect;
                                if (Control.ModifierKeys == Keys.Alt)
                                    (_selected_objects[0] as ItiRect).Is1ClickCreating = false; // 配合拖放
                                else
                                    (_selected_objects[0] as ItiRect).Is1ClickCreating = true;
                                // 配合拖放
                            }
                            // Sets the grid-snap direction from the drag direction so that
                            // ResizeObject snaps the moving corner. The old value is put back
                            // afterwards. If the pointer matches the press point on either axis,
                            // no branch matches and the old direction is used.
                            ItiGridSnapDirection old_GSD = Document.m_itiGridSnapDirect;
                            if (newLocation.X < m_ptLBtnDown.X && newLocation.Y < m_ptLBtnDown.Y)
                                Document.m_itiGridSnapDirect = ItiGridSnapDirection.LeftTop;
                            else if (newLocation.X < m_ptLBtnDown.X && newLocation.Y > m_ptLBtnDown.Y)
                                Document.m_itiGridSnapDirect = ItiGridSnapDirection.LeftBottom;
                            else if (newLocation.X > m_ptLBtnDown.X && newLocation.Y > m_ptLBtnDown.Y)
                                Document.m_itiGridSnapDirect = ItiGridSnapDirection.RightBottom;
                            else if (newLocation.X > m_ptLBtnDown.X && newLocation.Y < m_ptLBtnDown.Y)
                                Document.m_itiGridSnapDirect = ItiGridSnapDirection.RightTop;
                            // Creation always resizes with the Round state, whatever handle state
                            // was left over from earlier.
                            bIsObjectResize = true;
                            m_itiResizeState = ItiEnumResize.Round;
                            ResizeObject(sender, newLocation, 2);
                            Document.m_itiGridSnapDirect = old_GSD;
                        }

                        // Builds the one-click preview rectangle. Alt clears it to an empty
                        // rectangle. After a click it spans the press point and the pointer;
                        // otherwise it is computed from the pointer alone, using the edge-detect
                        // background, paperSize and the scale ratio.
                        if (m_itiCreateOption == ItiEnumCreateOption.createText &&
                            ItiApp.MainFrame.textOneClickMode) // OCR圈文的一键模式画框
                        {
                            if (Control.ModifierKeys == Keys.Alt)
                            {
                                _previewRect41Click.X = _previewRect41Click.Y = _previewRect41Click.Width = _previewRect41Click.Height = 0;
                            }
                            else
                            {
                                if (bClicked)
                                    _previewRect41Click = ItiRect.GetOneClickRect(m_ptLBtnDown, newLocation, Document.Background4EdgeDetect, paperSize, Document.BackImageScaleRatio);
                                else
                                    _previewRect41Click = ItiRect.GetOneClickRect(newLocation, newLocation, Document.Background4EdgeDetect, paperSize, Document.BackImageScaleRatio);

                                // While a label table is being edited, the preview is clipped to
                                // that table's region; it becomes empty if they do not overlap.
                                if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == BelneTo.Objects.ItiLabelTable.ItiLabelTableState.EDITING)
                                {
                                    _previewRect41Click.Intersect(ItiApp.MainFrame.ForcedEdit_LabelTable.Region);
                                }
                            }
                            _preview1ClickObject.Region = _previewRect41Click;
                        }
                        ((PictureBox)sender).Cursor = cursor_cross;

                        // An immediate repaint happens only after a click or in one-click text
                        // mode, where the preview rectangle changes on every move.
                        if (bClicked || (m_itiCreateOption == ItiEnumCreateOption.createText && ItiApp.MainFrame.textOneClickMode))
                        {
                            ItiApp.MainFrame.Workspace.Refresh();
                        }
                        break;

                    // The coordinate-picking and guide-creating modes pass the raw control-space
                    // mouse position to DrawCoordinate, not the converted document point.
                    case ItiEnumCreateOption.changeOriginal:
                        ItiApp.MainFrame.DrawCoordinate(e.Location);
                        ((PictureBox)sender).Cursor = Cursors.Cross;
                        break;

                    case ItiEnumCreateOption.createHGuide:
                        ItiApp.MainFrame.DrawCoordinate(e.Location);
                        ((PictureBox)sender).Cursor = Cursors.HSplit;
                        break;

                    case ItiEnumCreateOption.createVGuide:
                        ItiApp.MainFrame.DrawCoordinate(e.Location);
                        ((PictureBox)sender).Cursor = Cursors.VSplit;
                        break;
                }
            }
            catch (Exception e1)
            {
                // An exception from any branch stops the rest of the handler, so fields already
                // changed in this call keep their new values.
                ItiApp.WriteBJYLogFile(e1.ToString());
            }
        }

        /// <summary>
        /// 显示对象属性
        /// </summary>
        /// <param name="panelProperty">所在面板</param>
        /// <param name="titleItem">属性所被选择的菜单项</param>
        /// <param name="bCommon">是否显示公共属性</param>
        public void ShowProperty(Panel panelProperty, ToolStripMenuItem titleItem, bool bCommon)
        {
            try
            {
                // With nothing selected the panel is left exactly as it is.
                if (ObjectCount < 1) return;
                // The SplitContainer is looked up two levels up. If the grandparent is missing the
                // method returns. If it is a different type, the cast throws and the catch below
                // logs it.
                SplitContainer splitContainer = (SplitContainer)(panelProperty.Parent.Parent);
                if (splitContainer == null) return;

                // A page is found by comparing each child control's Text with the first selected
                // object's ToString(), or with "Common" when bCommon is set. Only the first match
                // is used.
                string propertyName = _selected_objects[0].ToString();
                Control propertyControl = null;
                if (bCommon) propertyName = "Common";
                foreach (Control control in panelProperty.Controls)
                {
                    if (control.Text == propertyName)
                    {
                        propertyControl = control;
                        break;
                    }
                }

                // The panel is shown even when no page matches, but then its children are left as
                // they were.
                panelProperty.Visible = true;

                if (propertyControl == null)
                {
                    return;
                }

                // Every other child is hidden. If the matching page is already visible, it is
                // repainted with its children and the method returns there.
                foreach (Control c in panelProperty.Controls)
                {
                    if (c != propertyControl) c.Visible = false;
                    else
                    {
                        if (c.Visible)
                        {
                            c.Invalidate(true);
                            return;
                        }
                    }
                }
                // A matching page that was hidden is shown only after the other children have been
                // hidden.
                propertyControl.Visible = true;
            }
            catch (Exception e){
            ItiApp.WriteBJYLogFile(e.ToString());
            }
        }
    }
}
