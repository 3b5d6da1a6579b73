using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.Runtime.CompilerServices;
using BelneTo.Dialogs;
using BelneTo.Objects;
using BelneTo.Extension;
using BelneTo.Properties;

namespace BelneTo
{
    internal partial class ItiObjectView : IDisposable
    {
        /// <summary>
        /// Applies one mouse step of a move, resize or rotate to the selection. The first pass
        /// resizes each object from the press point. The second pass snaps the result, keeps new
        /// objects inside the page or label cell, and assigns it. Locked objects and EDITING label
        /// tables are skipped, and a group is handled through its parent. sender must be a
        /// PictureBox, since it is cast and invalidated at the end.
        /// </summary>
        public bool ResizeObject(object sender, PointF ptMousePoint, int nIsMovingMode)
        {
            // The page area used for clamping starts at minus half the background image size. A
            // press left of or above it is ignored, and the call still returns true.
            int nVirtualPaperOriginX = -Document.BackgroundImage.Width / 2;
            int nVirtualPaperOriginY = -Document.BackgroundImage.Height / 2;
            if (m_ptLBtnDown.X < nVirtualPaperOriginX || m_ptLBtnDown.Y < nVirtualPaperOriginY)
                return true;

            #region 아이티 RECT셋 예외
            // A selected ItiRectSet that cannot rotate restricts the first pass to ItiRectSet
            // objects; every other selected object is then skipped there.
            bool rectsetExist = false;
            int rotateable = 0;
            foreach (ItiDrawObject o in this._selected_objects)
            {
                if (o.CanRotate)
                {
                    rotateable++;
                }
                else if(o is ItiRectSet)
                {
                    rectsetExist = true;
                }              
            }
            // Rotation runs only when the whole selection is one rotatable object. Two rotatable
            // objects, or any non-rotatable one beside it, end the call with nothing changed.
            if (this.m_itiResizeState == ItiEnumResize.Rotate && (rotateable > 1 || rotateable != ObjectCount))
                return true;
            #endregion

            int deltaIdx = 0, idx = 0;
            RectangleF rtRegion = new Rectangle();

            #region 선택된 오브젝트들에 대한 Region의 완성
            for (int i = 0;i<ObjectCount;i++)
            {
                ItiDrawObject itiObj = _selected_objects[i];

                // 도우미 라벨테이블에 대한 예외  =====================================================
                if (itiObj is ItiLabelTable && (itiObj as ItiLabelTable).State == ItiLabelTable.ItiLabelTableState.EDITING)
                    continue;


                // A group counts as locked when any member is locked. This is recomputed on every
                // call, so unlocking the last locked member frees the group again.
                if (itiObj.m_bIsGroupMember)
                {
                    bool lockState = false;
                    foreach (ItiDrawObject o in ((ItiGroup)itiObj.m_itiGroupParent).m_listGroupObject)
                    {
                        if (o.SetLockRegion)
                        {
                            lockState = true;
                            break;
                        }
                    }                    
                    itiObj.m_itiGroupParent.SetLockRegion = lockState;
                }


                if (itiObj.SetLockRegion || (itiObj.m_bIsGroupMember && itiObj.m_itiGroupParent.SetLockRegion))
                    continue;

                if (itiObj.m_bIsGroupMember)
                {
                    bool isAlreadySelected = false;
                    // Only the first selected member of a group stands for the group. Later
                    // members of the same group are skipped, so the parent is resized once per
                    // call.
                    for (int j = 0; j < i; j++)
                        if (_selected_objects[j].m_bIsGroupMember && 
                            itiObj.m_itiGroupParent == _selected_objects[j].m_itiGroupParent)
                        {
                            isAlreadySelected = true;
                            break;
                        }
                    if (isAlreadySelected)
                        continue;
                    else
                        itiObj = itiObj.m_itiGroupParent;
                }



                // =====================================================================
                if (rectsetExist && !(itiObj is ItiRectSet))
                    continue;
                if (!itiObj.m_bIsCreating)
                {
                    itiObj.CalcHW(nIsMovingMode);
                    if (this.m_itiResizeState != ItiEnumResize.SNone && 
                        this.m_itiResizeState != ItiEnumResize.Rotate && 
                        this.m_itiRealResizePos != ItiEnumResize.SNone)
                    {
                        // Maps the grabbed handle into the object's unrotated frame. Curl is split
                        // into 45 degree steps, and the handle number is turned back by that many
                        // steps around the eight handles, with 0 wrapping to 8. With Curl 90
                        // (deltaIdx 2) and handle 3, idx is (8 + 3 - 2) % 8 = 1. Convert.ToInt32
                        // rounds halves to even, so 22.5 degrees gives 0 steps and 67.5 gives 2.
                        deltaIdx = Convert.ToInt32(itiObj.Curl / 45f);
                        idx = (8 + Convert.ToInt32(this.m_itiRealResizePos) - deltaIdx) % 8;
                        idx = idx == 0 ? 8 : idx;
                        itiObj.Resize((ItiEnumResize)idx, this.m_ptLBtnDown, ptMousePoint, nIsMovingMode);
                    }
                    else
                        itiObj.Resize(m_itiResizeState, this.m_ptLBtnDown, ptMousePoint, nIsMovingMode);
                }
            }
            #endregion

            #region 오브젝트 둘러싸는 Region의 이동 & 최종 Resize
            for (int i = 0; i < ObjectCount; i++)
            {
                ItiDrawObject itiObj = _selected_objects[i];
                // 이동에 대한 변수들                       
                PointF ptGridPlus = PointF.Empty;
                PointF ptGuidePlus = PointF.Empty;
                PointF ptGridGuideSnap = PointF.Empty;
                PointF ptVirtualGuideSnap = PointF.Empty;
                PointF ptThroughSnap = PointF.Empty;
                int virtualState = 0x00000000; // 이격된 방향을 보여주기 위한 값
                ItiDrawObject anchorVGuide = null;
                ItiDrawObject anchorObject = null;

                #region 현재 페이지로 재 연동 ( Group Lock)
                // Repeated so that the second pass sees the same group lock as the first.
                if (itiObj.m_bIsGroupMember)
                {
                    bool b = false;
                    foreach (ItiDrawObject o in ((ItiGroup)itiObj.m_itiGroupParent).m_listGroupObject)
                    {
                        if (o.SetLockRegion)
                        {
                            b = true;
                            break;
                        }
                    }
                    itiObj.m_itiGroupParent.SetLockRegion = b;
                }
                #endregion


                if (itiObj.SetLockRegion || (itiObj.m_bIsGroupMember && itiObj.m_itiGroupParent.SetLockRegion))
                    continue;

                if (itiObj.m_bIsGroupMember)
                {
                    // Same rule as the first pass: the group parent is snapped once, through its
                    // first selected member.
                    bool isAlreadySelected = false;
                    for (int j = 0; j < i; j++)
                        if (_selected_objects[j].m_bIsGroupMember &&
                            itiObj.m_itiGroupParent == _selected_objects[j].m_itiGroupParent)
                        {
                            isAlreadySelected = true;
                            break;
                        }
                    if (isAlreadySelected)
                        continue;
                    else
                        itiObj = itiObj.m_itiGroupParent;
                }

                // 기존 Region
                if (this.m_itiResizeState != ItiEnumResize.Rotate)
                {
                    // RectangleF is a value type, so rtRegion is a copy. Snapping and clamping
                    // below change nothing on the object until the copy is assigned back or
                    // replayed through Resize.
                    rtRegion = itiObj.Region;
                    #region 기존 Resize Position에 따른 Through Position의 추가
                    // The grid corner follows the dragged handle. A plain move uses the document's
                    // snap direction, and other states leave NONE.
                    ItiGridSnapDirection snapDirect = ItiGridSnapDirection.NONE;                    
                    if (this.m_itiResizeState != ItiEnumResize.SNone)
                    {
                        switch (this.m_itiResizeState)
                        {
                            case ItiEnumResize.LeftTop: snapDirect = ItiGridSnapDirection.LeftTop; break;
                            case ItiEnumResize.LeftBottom: snapDirect = ItiGridSnapDirection.LeftBottom; break;
                            case ItiEnumResize.RightTop: snapDirect = ItiGridSnapDirection.RightTop; break;
                            case ItiEnumResize.RightBottom: snapDirect = ItiGridSnapDirection.RightBottom; break;
                            case ItiEnumResize.Top: snapDirect = ItiGridSnapDirection.Top; break;
                            case ItiEnumResize.Left: snapDirect = ItiGridSnapDirection.Left; break;
                            case ItiEnumResize.Right: snapDirect = ItiGridSnapDirection.Right; break;
                            case ItiEnumResize.Bottom: snapDirect = ItiGridSnapDirection.Bottom; break;
                        }
                    }
                    #endregion
                    else // Move인 경우 현재 도큐먼트의 Snap Direction으로 한다
                    {
                        snapDirect = Document.m_itiGridSnapDirect;
                    }

                    #region 버츄얼 가이드 ( Edit 관련 )
                    // Holding Alt turns virtual guides off for this step. When a preview copy
                    // exists and is not this object, snapping is measured from the copy's region.
                    // ThroughSnapVirtual returns an offset that is added to the current location.
                    if (ItiRegistry.AutoValue.UseVirtualGuide 
                        && (Control.ModifierKeys & Keys.Alt) == 0)
                    {
                        if (this.m_itiPrevObjCopy == null || itiObj == m_itiPrevObjCopy)
                            ptThroughSnap = Document.ThroughSnapVirtual(rtRegion, this.m_itiResizeState,
                                out anchorVGuide, out anchorObject, out virtualState, this._selected_objects.Count == 1);
                        else
                            ptThroughSnap = Document.ThroughSnapVirtual(this.m_itiPrevObjCopy.Region, this.m_itiResizeState,
                                out anchorVGuide, out anchorObject, out virtualState, this._selected_objects.Count == 1);
                        ptVirtualGuideSnap = new PointF(rtRegion.Location.X + ptThroughSnap.X, rtRegion.Location.Y + ptThroughSnap.Y);
                    }
                    #endregion

                    #region 오브젝트 그리드 Snap
                    if (Document.m_bIsSnapeToGrid && Document.m_bIsGridOn)
                    {
                        PointF ptPrev;
                        if (this.m_itiPrevObjCopy == null || itiObj == m_itiPrevObjCopy)
                            ptPrev = itiObj.GetCornerPoint(snapDirect);
                        else
                            ptPrev = this.m_itiPrevObjCopy.GetCornerPoint(snapDirect);                      
                      
                        PointF ptThroughPrev = Point.Empty;
                        // For an edge handle the mouse point is snapped; for corners and moves,
                        // the corner named by snapDirect is snapped.
                        if (snapDirect == ItiGridSnapDirection.Top 
                            || snapDirect == ItiGridSnapDirection.Bottom 
                            || snapDirect == ItiGridSnapDirection.Left 
                            || snapDirect == ItiGridSnapDirection.Right)
                            ptThroughPrev = Document.ThroughSnap(ptMousePoint, "GRID");
                        else
                            ptThroughPrev = Document.ThroughSnap(ptPrev, "GRID");

                        // Shifts the whole region by how far the chosen corner moved to the grid.
                        // A corner at (13, 7) snapped to (15, 5) moves the region by (+2, -2).
                        ptGridPlus = new PointF(
                              rtRegion.Left + (ptThroughPrev.X - ptPrev.X), 
                              rtRegion.Top  + (ptThroughPrev.Y - ptPrev.Y));
                    }
                    #endregion

                    #region 오브젝트 Guide Snap
                    if (Document.m_bIsSnapeToGuide && Document.m_bIsGuideOn)
                    {
                        PointF ptPrevGuide = PointF.Empty;
                        PointF ptAfterGuide = PointF.Empty;

                        PointF ptMoveGap = PointF.Empty;

                        if (this.m_itiResizeState != ItiEnumResize.SNone)
                        {
                            if (this.m_itiPrevObjCopy == null || itiObj == m_itiPrevObjCopy)
                                ptPrevGuide = itiObj.GetCornerPoint(snapDirect);
                            else
                                ptPrevGuide = this.m_itiPrevObjCopy.GetCornerPoint(snapDirect);
                            ptAfterGuide = Document.ThroughSnap(ptPrevGuide, "GUIDE");
                            // Per axis, the first corner's gap is always taken, and a later corner
                            // replaces it only with a smaller non-zero gap. A move with X gaps 0,
                            // 4, -2 and 0 over the four corners keeps -2. In the resize branch
                            // only the handle corner is tested, so its gap is used as is.
                            if (ptMoveGap.X == 0 || ptMoveGap.X != 0 &&(ptAfterGuide.X - ptPrevGuide.X) != 0 && Math.Abs(ptMoveGap.X) > Math.Abs(ptAfterGuide.X - ptPrevGuide.X))
                                ptMoveGap.X = ptAfterGuide.X - ptPrevGuide.X;
                            if (ptMoveGap.Y == 0 || ptMoveGap.Y != 0 && (ptAfterGuide.Y - ptPrevGuide.Y) != 0 && Math.Abs(ptMoveGap.Y) > Math.Abs(ptAfterGuide.Y - ptPrevGuide.Y))
                                ptMoveGap.Y = ptAfterGuide.Y - ptPrevGuide.Y;
                        }
                        else
                        {
                            if (this.m_itiPrevObjCopy == null || itiObj == m_itiPrevObjCopy)
                                ptPrevGuide = itiObj.GetCornerPoint(ItiGridSnapDirection.LeftTop);
                            else
                                ptPrevGuide = this.m_itiPrevObjCopy.GetCornerPoint(ItiGridSnapDirection.LeftTop);
                            ptAfterGuide = Document.ThroughSnap(ptPrevGuide, "GUIDE");
                            if (ptMoveGap.X == 0 || ptMoveGap.X != 0 && (ptAfterGuide.X - ptPrevGuide.X) != 0 && Math.Abs(ptMoveGap.X) > Math.Abs(ptAfterGuide.X - ptPrevGuide.X))
                                ptMoveGap.X = ptAfterGuide.X - ptPrevGuide.X;
                            if (ptMoveGap.Y == 0 || ptMoveGap.Y != 0 && (ptAfterGuide.Y - ptPrevGuide.Y)!=0 && Math.Abs(ptMoveGap.Y) > Math.Abs(ptAfterGuide.Y - ptPrevGuide.Y))
                                ptMoveGap.Y = ptAfterGuide.Y - ptPrevGuide.Y;

                            if (this.m_itiPrevObjCopy == null || itiObj == m_itiPrevObjCopy)
                                ptPrevGuide = itiObj.GetCornerPoint(ItiGridSnapDirection.RightTop);
                            else
                                ptPrevGuide = this.m_itiPrevObjCopy.GetCornerPoint(ItiGridSnapDirection.RightTop);
                            ptAfterGuide = Document.ThroughSnap(ptPrevGuide, "GUIDE");
                            if (ptMoveGap.X == 0 || ptMoveGap.X != 0 && (ptAfterGuide.X - ptPrevGuide.X) != 0 && Math.Abs(ptMoveGap.X) > Math.Abs(ptAfterGuide.X - ptPrevGuide.X))
                                ptMoveGap.X = ptAfterGuide.X - ptPrevGuide.X;
                            if (ptMoveGap.Y == 0 || ptMoveGap.Y != 0 && (ptAfterGuide.Y - ptPrevGuide.Y) != 0 && Math.Abs(ptMoveGap.Y) > Math.Abs(ptAfterGuide.Y - ptPrevGuide.Y))
                                ptMoveGap.Y = ptAfterGuide.Y - ptPrevGuide.Y;

                            if (this.m_itiPrevObjCopy == null || itiObj == m_itiPrevObjCopy)
                                ptPrevGuide = itiObj.GetCornerPoint(ItiGridSnapDirection.LeftBottom);
                            else
                                ptPrevGuide = this.m_itiPrevObjCopy.GetCornerPoint(ItiGridSnapDirection.LeftBottom);
                            ptAfterGuide = Document.ThroughSnap(ptPrevGuide, "GUIDE");
                            if (ptMoveGap.X == 0 || ptMoveGap.X != 0 && (ptAfterGuide.X - ptPrevGuide.X) != 0 && Math.Abs(ptMoveGap.X) > Math.Abs(ptAfterGuide.X - ptPrevGuide.X))
                                ptMoveGap.X = ptAfterGuide.X - ptPrevGuide.X;
                            if (ptMoveGap.Y == 0 || ptMoveGap.Y != 0 && (ptAfterGuide.Y - ptPrevGuide.Y) != 0 && Math.Abs(ptMoveGap.Y) > Math.Abs(ptAfterGuide.Y - ptPrevGuide.Y))
                                ptMoveGap.Y = ptAfterGuide.Y - ptPrevGuide.Y;

                            if (this.m_itiPrevObjCopy == null || itiObj == m_itiPrevObjCopy)
                                ptPrevGuide = itiObj.GetCornerPoint(ItiGridSnapDirection.RightBottom);
                            else
                                ptPrevGuide = this.m_itiPrevObjCopy.GetCornerPoint(ItiGridSnapDirection.RightBottom);
                            ptAfterGuide = Document.ThroughSnap(ptPrevGuide, "GUIDE");
                            if (ptMoveGap.X == 0 || ptMoveGap.X != 0 && (ptAfterGuide.X - ptPrevGuide.X) != 0 && Math.Abs(ptMoveGap.X) > Math.Abs(ptAfterGuide.X - ptPrevGuide.X))
                                ptMoveGap.X = ptAfterGuide.X - ptPrevGuide.X;
                            if (ptMoveGap.Y == 0 || ptMoveGap.Y != 0 && (ptAfterGuide.Y - ptPrevGuide.Y) != 0 && Math.Abs(ptMoveGap.Y) > Math.Abs(ptAfterGuide.Y - ptPrevGuide.Y))
                                ptMoveGap.Y = ptAfterGuide.Y - ptPrevGuide.Y;
                        }

                        ptGuidePlus = new PointF(rtRegion.Location.X + ptMoveGap.X , rtRegion.Location.Y + ptMoveGap.Y);
                    }
                    #endregion

                    // Holds each axis at its old position until the mouse has gone 8 units from
                    // the press point on that axis. Once either axis reaches 8, the flag is
                    // cleared and stays off for later calls.
                    if (itiObj.m_bSnapOneself)
                    {
                        ptGridGuideSnap = rtRegion.Location;
                        if (Math.Abs(ptMousePoint.X - m_ptLBtnDown.X) >= 8f || Math.Abs(ptMousePoint.Y - m_ptLBtnDown.Y) >= 8f)               
                            itiObj.m_bSnapOneself = false;                          
                        if (Math.Abs(ptMousePoint.X - m_ptLBtnDown.X) < 8f) ptGridGuideSnap.X = itiObj.OldRegion.Location.X;
                        if (Math.Abs(ptMousePoint.Y - m_ptLBtnDown.Y) < 8f) ptGridGuideSnap.Y = itiObj.OldRegion.Location.Y;                      
                    }

                    // Priority: a non-zero virtual guide offset comes first, then the nearer of
                    // grid and guide, then grid alone, then guide alone. Only with no snapping on
                    // does the hold from m_bSnapOneself apply.
                    if (ItiRegistry.AutoValue.UseVirtualGuide &&
                        (ptThroughSnap.X != 0f || ptThroughSnap.Y != 0f)) 
                    {
                        rtRegion.Location = ptVirtualGuideSnap;
                    }
                    else if (Document.m_bIsGridOn && Document.m_bIsSnapeToGrid && Document.m_bIsSnapeToGuide && Document.m_bIsGuideOn)
                    {

                        // Both candidates are measured from the current location. The guide wins
                        // only when it is strictly nearer and actually moves the object. A grid 3
                        // units away against a guide 1 unit away picks the guide, and a guide
                        // distance of 0 falls back to the grid.
                        double ptGriddouble = Math.Sqrt((ptGridPlus.X - rtRegion.X) * (ptGridPlus.X - rtRegion.X) + (ptGridPlus.Y - rtRegion.Y) * (ptGridPlus.Y - rtRegion.Y));
                        double ptGuidedouble = Math.Sqrt((ptGuidePlus.X - rtRegion.X) * (ptGuidePlus.X - rtRegion.X) + (ptGuidePlus.Y - rtRegion.Y) * (ptGuidePlus.Y - rtRegion.Y));

                        rtRegion.Location = (ptGriddouble > ptGuidedouble) && (ptGuidedouble > 0.0) ? ptGuidePlus : ptGridPlus;
                    }
                    else if (Document.m_bIsGridOn && Document.m_bIsSnapeToGrid)
                    {
                        rtRegion.Location = ptGridPlus;
                    }
                    else if (Document.m_bIsSnapeToGuide && Document.m_bIsGuideOn)
                    {
                        if (ptGuidePlus.X != 10000)
                            rtRegion.Location = ptGuidePlus;
                    }
                    else if (itiObj.m_bSnapOneself) rtRegion.Location = ptGridGuideSnap;
                    

                    // 사각형 선택에 대한 예외처리 
                    if (itiObj.m_bIsCreating && !itiObj.Region.IsEmpty)
                    {
                        // Shift forces equal width and height by scaling the smaller side up to
                        // the larger, keeping signs. Width 40 and height -10 give a ratio of 4, so
                        // height becomes -40.
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            float width = 0;
                            float height = 0;
                            float Rrate = 1f;
                            // Width and height run from the press point to the region edge on the
                            // far side of it, so they are negative when dragging left or up.
                            if (itiObj.Region.Left < m_ptLBtnDown.X)
                                width = -m_ptLBtnDown.X + rtRegion.Left;
                            else if (itiObj.Region.Right > m_ptLBtnDown.X)
                                width = -m_ptLBtnDown.X + rtRegion.Right;

                            if (itiObj.Region.Top < m_ptLBtnDown.Y)
                                height = -m_ptLBtnDown.Y + rtRegion.Top;
                            else if (itiObj.Region.Bottom > m_ptLBtnDown.Y)
                                height = -m_ptLBtnDown.Y + rtRegion.Bottom;

                            Rrate = Math.Abs(width / height);

                            if (Rrate > 1f)
                                height = height * Rrate;
                            else
                                width = width / Rrate;

                            rtRegion.Width = width;
                            rtRegion.Height = height;

                            rtRegion.Location = new PointF(m_ptLBtnDown.X, m_ptLBtnDown.Y);
                        }
                        else
                        {
                            // The press point stays the anchor. With a press at X 100 and a region
                            // left of 60, the result is X 100 with width -40.
                            if (itiObj.Region.Left < m_ptLBtnDown.X)
                            {
                                rtRegion.Width = -m_ptLBtnDown.X + rtRegion.Left;
                                rtRegion.Location = new PointF(this.m_ptLBtnDown.X, rtRegion.Top);
                            }
                            else if (itiObj.Region.Right > m_ptLBtnDown.X)
                            {
                                // Right is read before Location changes, because setting Location
                                // moves Right with it.
                                float right = rtRegion.Right;
                                rtRegion.Location = new PointF(this.m_ptLBtnDown.X, rtRegion.Top);
                                rtRegion.Width = right - m_ptLBtnDown.X;
                            }

                            if (itiObj.Region.Top < m_ptLBtnDown.Y)
                            {
                                rtRegion.Height = -m_ptLBtnDown.Y + rtRegion.Top;
                                rtRegion.Location = new PointF(rtRegion.Left, m_ptLBtnDown.Y);
                            }
                            else if (itiObj.Region.Bottom > m_ptLBtnDown.Y)
                            {
                                // Bottom is read before Location changes, for the same reason as
                                // Right above.
                                float bottom = rtRegion.Bottom;
                                rtRegion.Location = new PointF(rtRegion.Left, m_ptLBtnDown.Y);
                                rtRegion.Height = bottom - m_ptLBtnDown.Y;
                            }
                        }
                    }


                    #region 페이지 가이드 Snap
                    // Bounds apply only while an object is being created. The page area spans
                    // twice the background image from the negative origin above, with Height_Seek
                    // added to the height. In forced label table editing it becomes one cell,
                    // split evenly with no margins. A 300-wide table of 3 columns with
                    // ForcedColIdx 1 gives a cell starting at Left + 100, 100 wide.
                    if (this.m_itiCreateOption != ItiEnumCreateOption.NONE)
                    {
                        RectangleF rtPageArrange = new RectangleF(nVirtualPaperOriginX, nVirtualPaperOriginY,
                            Document.BackgroundImage.Width * 2, Document.BackgroundImage.Height * 2 + Height_Seek);

                        // 도우미 라벨테이블에 대한 예외  =====================================================
                        bool isForcedEditing = false; ;
                        if (ItiApp.MainFrame.ForcedEdit_LabelTable != null &&
                            ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                        {
                            ItiLabelTable forced_label = ItiApp.MainFrame.ForcedEdit_LabelTable;

                            rtPageArrange = new RectangleF(forced_label.Region.Left + forced_label.Region.Width / forced_label.m_nNumColumns * forced_label.ForcedColIdx,
                                forced_label.Region.Top + forced_label.Region.Height / forced_label.m_nNumRows * forced_label.ForcedRowIdx,
                                forced_label.Region.Width / forced_label.m_nNumColumns, forced_label.Region.Height / forced_label.m_nNumRows);
                            isForcedEditing = true;
                        }

                        // Only the far edge (Left + Width) is clamped, and Left itself is not
                        // moved. A negative width is pulled back to the bound through the same
                        // test.
                        if (rtRegion.Left + rtRegion.Width < rtPageArrange.Left)
                            rtRegion.Width = rtPageArrange.Left - rtRegion.Left;
                        if (rtRegion.Top + rtRegion.Height < rtPageArrange.Top)
                            rtRegion.Height = rtPageArrange.Top - rtRegion.Top;

                        if (rtRegion.Left + rtRegion.Width > rtPageArrange.Right)
                            rtRegion.Width = rtPageArrange.Right - rtRegion.Left;
                        if (rtRegion.Top + rtRegion.Height > rtPageArrange.Bottom)
                            rtRegion.Height = rtPageArrange.Bottom - rtRegion.Top;

                        // 도우미 라벨테이블에 대한 예외
                        if (isForcedEditing && itiObj.m_bIsCreating &&
                            (!(itiObj is ItiShape) || !((itiObj as ItiShape).m_shape == ItiKindShape.line)))
                        {
                            // Normalizes a negative width or height so Intersect works on a proper
                            // rectangle; any clipping then shows as a changed width or height.
                            RectangleF ptLine = new RectangleF(rtRegion.Width > 0 ? rtRegion.Left : rtRegion.Left + rtRegion.Width,
                                rtRegion.Height > 0 ? rtRegion.Top : rtRegion.Top + rtRegion.Height,
                                Math.Abs(rtRegion.Width), Math.Abs(rtRegion.Height));

                            ptLine.Intersect(rtPageArrange);
                            if (ptLine.Width != Math.Abs(rtRegion.Width) || ptLine.Height != Math.Abs(rtRegion.Height))
                            {
                                Document.m_listObjects.Remove(itiObj);
                                ClearSelectObjectList(sender, true);

                                return false;
                            }
                        }
                    }
                    #endregion


                    if (this.m_itiCreateOption == ItiEnumCreateOption.createShap ||
                        (this.m_itiResizeState == ItiEnumResize.SNone && this.m_itiResizeState == ItiEnumResize.Rotate &&
                        this.m_itiResizeState == ItiEnumResize.Round))                    
                    {
                        itiObj.Region = rtRegion;
                    }
                    else
                    {
                        // A non-creating object that snapping moved by half a unit or more is
                        // replayed through Resize, with the mouse point shifted by the same
                        // amount, so the object's own resize rules apply the snap. A snap of 2
                        // units in X adds 2 to the mouse X. Smaller shifts and new objects take
                        // the region directly.
                        if (!itiObj.m_bIsCreating && (Math.Abs(rtRegion.X - itiObj.Region.X) >= 0.5 || Math.Abs(rtRegion.Y - itiObj.Region.Y) >= 0.5))
                        {
                            PointF pnt = new PointF(ptMousePoint.X + rtRegion.Location.X - itiObj.Region.X, ptMousePoint.Y + rtRegion.Location.Y - itiObj.Region.Y);
                            itiObj.CalcHW(nIsMovingMode);
                            itiObj.Resize(m_itiResizeState, this.m_ptLBtnDown, pnt, nIsMovingMode);
                        }
                        else
                        {
                            itiObj.Region = rtRegion;
                        }
                    }

                    // Cleared for every object, so the guide lines left for drawing are those of
                    // the last object processed.
                    this.rtVirtualGuideHorizontal = RectangleF.Empty;
                    this.rtVirtualGuideVertial = RectangleF.Empty;

                    if (ItiRegistry.AutoValue.UseVirtualGuide && 
                        (ptThroughSnap.X != 0f || ptThroughSnap.Y != 0f))
                    {
                        // virtualState packs two codes. The low byte is for the vertical line,
                        // placed from anchorObject; the next byte is for the horizontal line,
                        // placed from anchorVGuide. Codes 1 and 3 mean left or top, 2 and 4 right
                        // or bottom, and 5 the centre. A non-zero code reads its anchor's Region,
                        // so that anchor must be set whenever its code is.
                        if ((virtualState & 0x000000FF) > 0)                            
                        {
                            // 버추얼 가이드 수직선
                            float top = (anchorObject.Region.Top < rtRegion.Top) ? anchorObject.Region.Top : rtRegion.Top;
                            float bottom = (anchorObject.Region.Bottom > rtRegion.Bottom) ? anchorObject.Region.Bottom : rtRegion.Bottom;
                            // The line reaches 10 units beyond whichever of the two objects
                            // extends furthest; X is filled in by the switch below.
                            this.rtVirtualGuideVertial = new RectangleF(0f, top - 10f, 0f, bottom + 10f);
                            switch (virtualState & 0x000000FF)
                            {
                                case 0x01:
                                case 0x03:
                                    this.rtVirtualGuideVertial.X = anchorObject.Region.Left;
                                    break;
                                case 0x02:
                                case 0x04:
                                    this.rtVirtualGuideVertial.X = anchorObject.Region.Right;
                                    break;
                                case 0x05:
                                    this.rtVirtualGuideVertial.X = anchorObject.Region.Left + anchorObject.Region.Width / 2;
                                    break;
                            }
                        }
                        if ((virtualState & 0x0000FF00) >> 8 > 0)
                        {
                            // 버추얼 가이드 수평선
                            float left = (anchorVGuide.Region.Left < rtRegion.Left) ? anchorVGuide.Region.Left : rtRegion.Left;
                            float right = (anchorVGuide.Region.Right > rtRegion.Right) ? anchorVGuide.Region.Right : rtRegion.Right;
                            this.rtVirtualGuideHorizontal = new RectangleF(left - 10f, 0, right + 10f, 0);
                            switch ((virtualState & 0x0000FF00) >> 8)
                            {
                                case 0x01:
                                case 0x03:
                                    this.rtVirtualGuideHorizontal.Y = anchorVGuide.Region.Top;
                                    break;
                                case 0x02:
                                case 0x04:
                                    this.rtVirtualGuideHorizontal.Y = anchorVGuide.Region.Bottom;
                                    break;
                                case 0x05:
                                    this.rtVirtualGuideHorizontal.Y = anchorVGuide.Region.Top + anchorVGuide.Region.Height / 2;
                                    break;
                            }
                        }
                    }

                }
                if (nIsMovingMode == 0 || nIsMovingMode == 1)
                    itiObj.EndResize();


                #region 시프트 다중 라벨테이블 사이즈 최적화
                // Applies while a label table is in forced editing, to objects being created and
                // to lines that are not being rotated.
                ItiLabelTable forcedEdit = ItiApp.MainFrame.ForcedEdit_LabelTable;
                if (forcedEdit != null && forcedEdit.State == ItiLabelTable.ItiLabelTableState.EDITING &&
                    (itiObj.m_bIsCreating || (itiObj is ItiShape && (itiObj as ItiShape).m_shape == ItiKindShape.line && this.m_itiResizeState != ItiEnumResize.Rotate)))
                {
                    // Cell size with gutters. A 310-wide table of 3 columns with hMargin 5 gives
                    // (310 - 5 * 2) / 3 = 100, and column 2 starts at X + (100 + 5) * 2 = X + 210.
                    // This differs from the evenly split cell used for the creation bounds above.
                    SizeF szChild = new SizeF((forcedEdit.Region.Width - forcedEdit.m_hMargin * (forcedEdit.m_nNumColumns - 1)) / forcedEdit.m_nNumColumns,
                        (forcedEdit.Region.Height - forcedEdit.m_vMargin * (forcedEdit.m_nNumRows - 1)) / forcedEdit.m_nNumRows);

                    float top = forcedEdit.Region.Y + (szChild.Height + forcedEdit.m_vMargin) * forcedEdit.ForcedRowIdx;
                    float left = forcedEdit.Region.X + (szChild.Width + forcedEdit.m_hMargin) * forcedEdit.ForcedColIdx;
                    RectangleF rtLabel = new RectangleF(left, top, szChild.Width, szChild.Height);

                    RectangleF ptLine = rtLabel;
                    RectangleF rt = itiObj.Region;

                    // Negative sizes are flipped so clamping works on a proper rectangle. They are
                    // flipped back before assignment, so the object keeps its drag direction.
                    if (rt.Width < 0)
                    {
                        rt.Offset(rt.Width, 0);
                        rt.Size = new SizeF(-rt.Width, rt.Height);
                    }
                    if (rt.Height < 0)
                    {
                        rt.Offset(0, rt.Height);
                        rt.Size = new SizeF(rt.Width, -rt.Height);
                    }
                    // Moving or rotating slides the object into the cell at full size, while
                    // resizing clips each edge to the cell. An object wider than the cell ends
                    // with its right edge on the cell's right and its left outside the cell.
                    if (this.m_itiResizeState == ItiEnumResize.SNone || this.m_itiResizeState == ItiEnumResize.Rotate)
                    { 
                        float x = Math.Min(ptLine.Right - rt.Width, Math.Max(ptLine.Left, rt.Left));
                        float y = Math.Min(ptLine.Bottom - rt.Height, Math.Max(ptLine.Top, rt.Top));
                        rt = new RectangleF(x, y, rt.Width, rt.Height);
                    }
                    else
                    {
                        float x1 = Math.Min(ptLine.Right, Math.Max(ptLine.Left, rt.Left));
                        float y1 = Math.Min(ptLine.Bottom, Math.Max(ptLine.Top, rt.Top));
                        float x2 = Math.Max(Math.Min(ptLine.Right, rt.Right), ptLine.Left);
                        float y2 = Math.Max(Math.Min(ptLine.Bottom, rt.Bottom), ptLine.Top);
                        rt = new RectangleF(x1, y1, x2 - x1, y2 - y1);
                    }

                    // The result is applied only if it fits the cell within 0.1 units; otherwise
                    // the object keeps the region it already has.
                    ptLine.Intersect(rt);
                    if (Math.Abs(ptLine.Width - rt.Width) < 0.1 && 
                        Math.Abs(ptLine.Height - rt.Height) < 0.1)
                    {
                        if (itiObj.Region.Width < 0)
                        {
                            rt.Offset(rt.Width, 0);
                            rt.Size = new SizeF(-rt.Width, rt.Height);
                        }
                        if (itiObj.Region.Height < 0)
                        {
                            rt.Offset(0, rt.Height);
                            rt.Size = new SizeF(rt.Width, -rt.Height);
                        }
                        itiObj.Region = rt;
                    }
                }
                #endregion
            }
            #endregion

            if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
                ItiApp.MainFrame.UpdateItiRectRegion();

            ((PictureBox)sender).Invalidate();
            return true;
        }

        #region Physic & Logic 좌표 변환 함수들

        /// <summary>
        /// Physic 좌표를 Unit 좌표로 바꾼다.
        /// </summary>
        /// <param name="ptPhysical">Physic 좌표를 나타내는 PointF</param>
        /// <returns>Unit 좌표를 나타내는 PointF</returns>
        public static PointF ConvertToUnitPoint(Point ptPhysical)
        {
            PointF result = new Point();
            // Units are 72 per inch: pixels times 72 over the screen DPI, divided by zoom. At 96
            // DPI and zoom 1, 96 pixels give 72 units; at zoom 2 they give 36. X and Y use their
            // own DPI, and m_fZoom must be non-zero.
            result.X = 72 * Convert.ToSingle(ptPhysical.X) / ItiApp.ScreenResolution.X / ItiApp.MainFrame.Document.m_fZoom;
            result.Y = 72 * Convert.ToSingle(ptPhysical.Y) / ItiApp.ScreenResolution.Y / ItiApp.MainFrame.Document.m_fZoom;
            return result;
        }

        public static SizeF ConvertToUnitPoint(Size ptPhysical)
        {
            SizeF result = new SizeF(
                72 * Convert.ToSingle(ptPhysical.Width) / ItiApp.ScreenResolution.X / ItiApp.MainFrame.Document.m_fZoom,
                72 * Convert.ToSingle(ptPhysical.Height) / ItiApp.ScreenResolution.Y / ItiApp.MainFrame.Document.m_fZoom);
            return result;
        }

        /// <summary>
        /// Unit 좌표를 Physic 좌표로 바꾼다.
        /// </summary>
        /// <param name="ptPointUnit">Unit 좌표를 나타내는 PointF</param>
        /// <returns>Physic 좌표를 나타내는 Point</returns>
        public static Point ConvertToPhysicPixel(PointF ptPointUnit)
        {
            Point result = new Point();
            // Inverse of ConvertToUnitPoint, rounded to whole pixels with Math.Round, which rounds
            // halves to even. Converting units to pixels and back can lose up to half a pixel.
            result.X = Convert.ToInt32(Math.Round(ItiApp.ScreenResolution.X * ptPointUnit.X / 72 * ItiApp.MainFrame.Document.m_fZoom));
            result.Y = Convert.ToInt32(Math.Round(ItiApp.ScreenResolution.Y * ptPointUnit.Y / 72 * ItiApp.MainFrame.Document.m_fZoom));
            return result;
        }

        public static Size ConvertToPhysicPixel(SizeF ptPointUnit)
        {
            Size result = new Size();
            result.Width = Convert.ToInt32(Math.Round(ItiApp.ScreenResolution.X * ptPointUnit.Width / 72 * ItiApp.MainFrame.Document.m_fZoom));
            result.Height = Convert.ToInt32(Math.Round(ItiApp.ScreenResolution.Y * ptPointUnit.Height / 72 * ItiApp.MainFrame.Document.m_fZoom));
            return result;
        }

        /// <summary>
        /// Physic 좌표를 Unit 좌표로 바꾼다.
        /// </summary>
        /// <param name="ptPhysical">Physic 좌표를 나타내는 Rectangle</param>
        /// <returns>Unit 좌표를 나타내는 RectangleF</returns>
        public static RectangleF ConvertToUnitPoint(Rectangle ptPhysical)
        {
            RectangleF result = new RectangleF(
                72 * Convert.ToSingle(ptPhysical.Location.X) / ItiApp.ScreenResolution.X / ItiApp.MainFrame.Document.m_fZoom,
                72 * Convert.ToSingle(ptPhysical.Location.Y) / ItiApp.ScreenResolution.Y / ItiApp.MainFrame.Document.m_fZoom,
                72 * Convert.ToSingle(ptPhysical.Width) / ItiApp.ScreenResolution.X / ItiApp.MainFrame.Document.m_fZoom,
                72 * Convert.ToSingle(ptPhysical.Height) / ItiApp.ScreenResolution.Y / ItiApp.MainFrame.Document.m_fZoom);
            return result;
        }

        /// <summary>
        /// Unit 좌표를 Physic 좌표로 바꾼다.
        /// </summary>
        /// <param name="rtPointUnit">Unit 좌표를 나타내는 RectangleF</param>
        /// <returns>Physic 좌표를 나타내는 Rectangle</returns>
        public static Rectangle ConvertToPhysicPixel(RectangleF rtPointUnit)
        {
            Rectangle result = new Rectangle(
                Convert.ToInt32(Math.Round(ItiApp.ScreenResolution.X * rtPointUnit.Location.X / 72 * ItiApp.MainFrame.Document.m_fZoom)),
                (int)Math.Round(ItiApp.ScreenResolution.Y * rtPointUnit.Location.Y / 72 * ItiApp.MainFrame.Document.m_fZoom),
                (int)Math.Round(ItiApp.ScreenResolution.X * rtPointUnit.Width / 72 * ItiApp.MainFrame.Document.m_fZoom),
                (int)Math.Round(ItiApp.ScreenResolution.Y * rtPointUnit.Height / 72 * ItiApp.MainFrame.Document.m_fZoom));
            return result;
        }

        /// <summary>
        /// Physic 좌표를 Logic 좌표로 바꾼다.
        /// </summary>
        /// <param name="ptPhysical">Physic 좌표를 나타내는 Point</param>
        /// <returns>Logic 좌표를 나타내는 PointF</returns>
        public static PointF ConvertToLogicPixel(Point ptPhysical)
        {
            PointF result = new PointF();
            // Removes the workspace offset before unzooming, and DeConvertFromLogicPixel applies
            // the same steps in reverse. With workspace X 20 and zoom 2, pixel 120 gives 50.
            result.X = Convert.ToSingle(ptPhysical.X - ItiApp.MainFrame.WorkspaceLocation.X) / ItiApp.MainFrame.Document.m_fZoom;
            result.Y = Convert.ToSingle(ptPhysical.Y - ItiApp.MainFrame.WorkspaceLocation.Y) / ItiApp.MainFrame.Document.m_fZoom;
            return result;
        }

        /// <summary>
        /// Logic 좌표를 Physic 좌표로 바꾼다.
        /// </summary>
        /// <param name="ptPhysical">Logic 좌표를 나타내는 PointF</param>
        /// <returns>Physic 좌표를 나타내는 Point</returns>
        public static Point DeConvertFromLogicPixel(PointF ptPhysical)
        {
            Point result = new Point();
            // Convert.ToInt32 on a float rounds to nearest with halves to even, so a result of 2.5
            // gives 2.
            result.X = Convert.ToInt32(ptPhysical.X * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.X);
            result.Y = Convert.ToInt32(ptPhysical.Y * ItiApp.MainFrame.Document.m_fZoom + ItiApp.MainFrame.WorkspaceLocation.Y);
            return result;
        }

        /// <summary>
        /// Physic 좌표를 Logic 좌표로 바꾼다.
        /// </summary>
        /// <param name="ptPhysical">Physic 좌표를 나타내는 Rectangle</param>
        /// <returns>Logic 좌표를 나타내는 Rectangle</returns>
        public static Rectangle ConvertToLogicPixel(Rectangle ptPhysical)
        {
            // Unlike the Point overload, no workspace offset is removed here. Each field is only
            // divided by zoom and rounded.
            Rectangle result = new Rectangle(
                Convert.ToInt32(Convert.ToSingle(ptPhysical.Location.X) / ItiApp.MainFrame.Document.m_fZoom),
                Convert.ToInt32(Convert.ToSingle(ptPhysical.Location.Y) / ItiApp.MainFrame.Document.m_fZoom),
                Convert.ToInt32(Convert.ToSingle(ptPhysical.Width) / ItiApp.MainFrame.Document.m_fZoom),
                Convert.ToInt32(Convert.ToSingle(ptPhysical.Height) / ItiApp.MainFrame.Document.m_fZoom));
            return result;
        }
        #endregion
    }
}
