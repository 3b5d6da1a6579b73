/*
 * Applies one mouse-drag step to the drawing view's selection: it resizes, rotates or moves the
 * selected objects, then snaps and clamps their regions. ResizeObject makes two passes over
 * _selected_objects. The first hands the raw drag, from m_ptLBtnDown to the mouse point, to each
 * object's Resize. The second reads the resulting regions, snaps them to virtual guides, the grid,
 * guides or their old spot, clamps them and writes them back. Both passes resolve group members to
 * their group and skip locked objects, and the method relies on view state such as
 * m_itiResizeState, m_itiRealResizePos, m_itiCreateOption and m_itiPrevObjCopy set before the
 * call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using BelneTo;


namespace BelneTo
{
	partial class ItiObjectView	:	System.IDisposable
	{
        #region 맴버메서드

        /// <summary>
        /// Returns false only when a shape being created inside a forced-edit label table cell
        /// falls outside that cell and is removed. Every other path, including the early exits,
        /// returns true. sender is cast to PictureBox at the end, and nIsMovingMode is passed on to
        /// CalcHW and Resize and decides whether EndResize runs.
        /// </summary>
        public bool ResizeObject(object sender, PointF ptMousePoint, int nIsMovingMode)
        {
			// The working area reaches half an image beyond the left and top edges of the
			// background image. A button-down point outside it ends the call with no change; for
			// an 800-pixel-wide image, that means an X below -400.
			int nWidth = this.Document.BackgroundImage.Width;
			int nHeight = this.Document.BackgroundImage.Height;
			if ((m_ptLBtnDown.X < -nWidth / 2) || (m_ptLBtnDown.Y < -nHeight / 2))
			{
				return true;
			}

            bool bFindResizeTextBox = false;

            int nNextResizeRotate = 0;
            // Counts the rotatable selected objects and notes whether any non-rotatable one is an
            // ItiRectSet; that flag later limits the first pass to ItiRectSet objects.
            foreach(BelneTo.Objects.ItiDrawObject itiTemp in this._selected_objects)
            {
                if(itiTemp.CanRotate==true)
                    nNextResizeRotate +=1;
                else if(itiTemp as BelneTo.Objects.ItiRectSet!=null)
                    bFindResizeTextBox = true;
            }

            // A rotation goes ahead only when the rotatable count is at most one and equals
            // ObjectCount; otherwise the drag is ignored and the call returns true.
            if (m_itiResizeState == ItiEnumResize.resizeRotate)
			{
                if (nNextResizeRotate > 1)
                    return true;

                if (nNextResizeRotate != ObjectCount)
					return true;
			}

            int contain_idx = 0;
            int resizepos = 0;
			if(true)
			{
				int nCount = ObjectCount;
				for (int idx = 0; idx < nCount; idx++)
				{
                    // First pass: only the objects' own Resize logic runs here; no snapping or
                    // clamping happens until the second pass.
                    BelneTo.Objects.ItiDrawObject itiDraw = _selected_objects[idx];

					// Label tables in the editing state are skipped in this pass only; the second
					// pass has no such check.
					if (itiDraw is BelneTo.Objects.ItiLabelTable && (itiDraw as BelneTo.Objects.ItiLabelTable).State == BelneTo.Objects.ItiLabelTable.ItiLabelTableState.EDITING)
					{
						continue;
					}

                    // A group counts as locked whenever any member is, so the parent's flag is
                    // rebuilt from all its members before the lock test below. The parent is cast
                    // to ItiGroup, so it must be one.
                    if (itiDraw.m_bIsGroupMember)
					{
						bool bTemp = false;
						foreach (BelneTo.Objects.ItiDrawObject itiTemp2 in ((BelneTo.Objects.ItiGroup)itiDraw.m_itiGroupParent).m_listGroupObject)
						{
							if (itiTemp2.SetLockRegion == true)
							{
								bTemp = true;
								break;
							}
						}
						
						itiDraw.m_itiGroupParent.SetLockRegion = bTemp;
					}
                    
                    
                    if (!itiDraw.SetLockRegion)
					{
						if (!itiDraw.m_bIsGroupMember
							|| !itiDraw.m_itiGroupParent.SetLockRegion)
						{
							// A member is replaced by its group, and a member whose group was
							// already reached through an earlier selected index is skipped. For
							// example, a group with three selected members is resized once, at the
							// first of them.
							if (itiDraw.m_bIsGroupMember)
							{
								bool bIncludedInGroup = false;
								for (int idx2 = 0; idx2 < idx; idx2++)
								{
									if (_selected_objects[idx2].m_bIsGroupMember && itiDraw.m_itiGroupParent == _selected_objects[idx2].m_itiGroupParent)
									{
										bIncludedInGroup = true;
										break;
									}
								}
                                if (bIncludedInGroup)
                                    continue;
								itiDraw = itiDraw.m_itiGroupParent;
							}
                            // When the selection holds an ItiRectSet, only ItiRectSet objects are
                            // resized; otherwise every object reaching here passes.
                            if (!bFindResizeTextBox || itiDraw as BelneTo.Objects.ItiRectSet != null)
							{
								// Objects still being created are not resized here; their region
								// is rebuilt from the button-down point in the second pass.
								if(itiDraw.m_bIsCreating==false)
								{
									itiDraw.CalcHW(nIsMovingMode);
									// For a handle drag, the handle is turned back by the object's
									// Curl in steps of Curl/45, rounded by Convert.ToInt32, on a
									// ring of eight values 1 to 8. Example: Curl 90 gives
									// contain_idx 2, so a real position of 3 becomes (8+3-2)%8 =
									// 1, while a real position of 2 gives 0, which is mapped to 8.
									if (m_itiResizeState != ItiEnumResize.None && m_itiResizeState != ItiEnumResize.resizeRotate && m_itiRealResizePos != ItiEnumResize.None)
									{
										contain_idx = Convert.ToInt32(itiDraw.Curl / 45.0f);
										resizepos = ((8 + Convert.ToInt32(m_itiRealResizePos) - contain_idx) % 8);
										resizepos = (resizepos == 0) ? 8 : resizepos;

										itiDraw.Resize((ItiEnumResize)resizepos, m_ptLBtnDown, ptMousePoint, nIsMovingMode);
									}
									else
									{
										// For rotation, no handle or no real position, the resize
										// state goes to Resize unchanged.
										itiDraw.Resize(m_itiResizeState, m_ptLBtnDown, ptMousePoint, nIsMovingMode);
									}
								}
							}
                        }
                    }
				}

				// Second pass: each region left by the first pass is snapped, clamped and written
				// back. The group and lock checks repeat, but editing label tables, objects being
				// created and the ItiRectSet filter are not excluded here.
				for (int idx = 0; idx < nCount; idx++)
				{
                    BelneTo.Objects.ItiDrawObject itiDraw = _selected_objects[idx];
					// The VerticeDistance points and ptRectVerticeAdjustOffset hold candidate
					// top-left locations, not distances; ptVirtualSnapDistance is the offset
					// returned by the virtual snap.
					PointF ptGridVerticeDistance		= PointF.Empty;
					PointF ptGuideVerticeDistance		= PointF.Empty;
					PointF ptRectVerticeDistance		= PointF.Empty;
					PointF ptRectVerticeAdjustOffset	= PointF.Empty;
					PointF ptVirtualSnapDistance		= PointF.Empty;
					int nRectVirtualSnapeLineInfo = 0;
					BelneTo.Objects.ItiDrawObject itixRect = null;
					BelneTo.Objects.ItiDrawObject itiyRect = null;

                    if (itiDraw.m_bIsGroupMember)
					{
						bool bTemp = false;
						foreach (BelneTo.Objects.ItiDrawObject itiTemp2 in ((BelneTo.Objects.ItiGroup)itiDraw.m_itiGroupParent).m_listGroupObject)
						{
							if (itiTemp2.SetLockRegion == true)
							{
								bTemp = true;
								break;
							}
						}
						
						itiDraw.m_itiGroupParent.SetLockRegion = bTemp;
					}
					if( !(itiDraw.SetLockRegion))
					{
						if (!itiDraw.m_bIsGroupMember
							|| !itiDraw.m_itiGroupParent.SetLockRegion)
						{
							if (itiDraw.m_bIsGroupMember)
							{
								//normal problem:Group 내에 group이 있는 경우
								//처리:group의 group인지를 판단 

								bool bIncludedInGroup = false;
								for (int idx2 = 0; idx2 < idx; idx2++)
								{
									if (_selected_objects[idx2].m_bIsGroupMember && itiDraw.m_itiGroupParent == _selected_objects[idx2].m_itiGroupParent)
									{
										bIncludedInGroup = true;
										break;
									}
								}

								if (bIncludedInGroup)
									continue;
								itiDraw = itiDraw.m_itiGroupParent;
							}

							// Under rotation, snapping, clamping and writing back are skipped;
							// only EndResize and the label table limit below still apply.
							if (m_itiResizeState != ItiEnumResize.resizeRotate) //20080516-180 리사이즈가 아닌경우에만 하게 수정
							{
								RectangleF rtPrev = itiDraw.Region;

                                ItiGridSnapDirection itiGridSnapDirect = ItiGridSnapDirection.NONE;
								// Maps the dragged handle to the corner or edge to snap. With no
								// handle the document's own direction is used, and any other
								// state, such as resizeRound, leaves NONE.
								switch (m_itiResizeState)
								{
									case ItiEnumResize.resizeLeftTop:
                                        itiGridSnapDirect = ItiGridSnapDirection.LeftTop;
										break;
									case ItiEnumResize.resizeLeftBottom:
                                        itiGridSnapDirect = ItiGridSnapDirection.LeftBottom;
										break;
									case ItiEnumResize.resizeRightTop:
                                        itiGridSnapDirect = ItiGridSnapDirection.RightTop;
										break;
									case ItiEnumResize.resizeRightBottom:
                                        itiGridSnapDirect = ItiGridSnapDirection.RightBottom;
										break;
									case ItiEnumResize.resizeTop:
                                        itiGridSnapDirect = ItiGridSnapDirection.Top;
										break;
									case ItiEnumResize.resizeLeft:
                                        itiGridSnapDirect = ItiGridSnapDirection.Left;
										break;
									case ItiEnumResize.resizeRight:
                                        itiGridSnapDirect = ItiGridSnapDirection.Right;
										break;
									case ItiEnumResize.resizeBottom:
                                        itiGridSnapDirect = ItiGridSnapDirection.Bottom;
										break;
									case ItiEnumResize.None:
										itiGridSnapDirect = Document.m_itiGridSnapDirect;
										break;
								}

                                //가상 가이드 강제 분석
                                //20080512-340 Alt키를 누른 상태에서 가상가이드 안붙도록 수정
                                if (ItiRegistry.AutoValue.UseVirtualGuide && (Control.ModifierKeys & Keys.Alt) == 0)
								{
									// Virtual guides apply unless Alt is held. When
									// m_itiPrevObjCopy exists and is another object, the copy's
									// region is matched instead of this one. ThroughSnapVirtual
									// also fills in the objects matched on each axis and packs the
									// line kinds into nRectVirtualSnapeLineInfo.
									if (m_itiPrevObjCopy==null || itiDraw==m_itiPrevObjCopy ) //20080529-ppt피드백
									{
										ptVirtualSnapDistance = Document.ThroughSnapVirtual(rtPrev, m_itiResizeState, ref itixRect, ref itiyRect, ref nRectVirtualSnapeLineInfo, _selected_objects.Count == 1);
									}
									else
									{
										ptVirtualSnapDistance = Document.ThroughSnapVirtual(m_itiPrevObjCopy.Region, m_itiResizeState, ref itixRect, ref itiyRect, ref nRectVirtualSnapeLineInfo, _selected_objects.Count == 1);
									}

									// The virtual candidate is the current top-left shifted by the
									// returned offset.
									ptRectVerticeAdjustOffset = new PointF(rtPrev.Location.X + ptVirtualSnapDistance.X, rtPrev.Location.Y + ptVirtualSnapDistance.Y);
								}

								//격자 강제 분석
								if (Document.m_bIsSnapeToGrid && Document.m_bIsGridOn)
								{
                                    // Grid candidate: the snapped point's offset from the chosen
                                    // corner is added to the top-left. Edge handles snap the mouse
                                    // point, while corners and moves snap the corner itself.
                                    // Example: a corner at (13,27) snapped to (10,30) moves a
                                    // region at (5,20) to (2,23).
                                    PointF ptMovePosition = PointF.Empty;
									if (m_itiPrevObjCopy==null || itiDraw==m_itiPrevObjCopy ) //20080529-ppt피드백
									{
                                        ptMovePosition = itiDraw.GetCornerPoint(itiGridSnapDirect);
									}
									else
									{
                                        ptMovePosition = m_itiPrevObjCopy.GetCornerPoint(itiGridSnapDirect);
									}
									
									PointF ptGridSnap = Point.Empty;
									switch (itiGridSnapDirect)
									{
										case ItiGridSnapDirection.Left:
										case ItiGridSnapDirection.Right:
										case ItiGridSnapDirection.Top:
										case ItiGridSnapDirection.Bottom:
											ptGridSnap = Document.ThroughSnap(ptMousePoint, "GRID");
											break;
										default: //양쪽으로 붙게 해본다. 
											ptGridSnap = Document.ThroughSnap(ptMovePosition, "GRID");
                                            break;
									}

                                    ptGridVerticeDistance = new PointF(rtPrev.Left + (ptGridSnap.X - ptMovePosition.X), rtPrev.Top + (ptGridSnap.Y - ptMovePosition.Y));
								}

								//안내선 강제 분석
								if (Document.m_bIsSnapeToGuide && Document.m_bIsGuideOn)
								{
									// Guide candidate: a handle drag tries only the handle's
									// corner, while a move tries all four corners and, per axis,
									// keeps the smallest non-zero offset.
									PointF ptMovePosition = Point.Empty;
									PointF ptGuideSnap = Point.Empty;   // 스냅된 점
									PointF ptGuide = Point.Empty;       // 안내선과 스냅된 점의 거리

									if (m_itiResizeState != ItiEnumResize.None)
									{
										if (m_itiPrevObjCopy==null || itiDraw==m_itiPrevObjCopy ) //20080529-ppt피드백
										{
											ptMovePosition = itiDraw.GetCornerPoint(itiGridSnapDirect);
										}
										else
										{
											ptMovePosition = m_itiPrevObjCopy.GetCornerPoint(itiGridSnapDirect);
										}

										ptGuideSnap = Document.ThroughSnap(ptMovePosition, "GUIDE");

										// ptGuide starts at zero and only one corner is tried, so
										// this offset is simply taken.
										if (ptGuide.X == 0 || (ptGuide.X != 0 && ((ptGuideSnap.X - ptMovePosition.X) != 0) && (Math.Abs(ptGuide.X) > Math.Abs(ptGuideSnap.X - ptMovePosition.X))))
										{
											ptGuide.X = ptGuideSnap.X - ptMovePosition.X;
										}

										if (ptGuide.Y == 0 || (ptGuide.Y != 0 && ((ptGuideSnap.Y - ptMovePosition.Y) != 0) && (Math.Abs(ptGuide.Y) > Math.Abs(ptGuideSnap.Y - ptMovePosition.Y))))
										{
											ptGuide.Y = ptGuideSnap.Y - ptMovePosition.Y;
										}
									}
									else //왼쪽 상단을 기준으로만 검사하던 것을 객체가 포한하는 4개의 모서리를 검사하는 방식으로 수정
									{
										PointF[] Orgin = new PointF[4];
										//C:왼쪽상단
										if (m_itiPrevObjCopy == null || itiDraw == m_itiPrevObjCopy)
										{
											Orgin[0] = itiDraw.GetCornerPoint(ItiGridSnapDirection.LeftTop);

											//O:오른쪽상단
											Orgin[1] = itiDraw.GetCornerPoint(ItiGridSnapDirection.RightTop);

											//L:왼쪽하단
											Orgin[2] = itiDraw.GetCornerPoint(ItiGridSnapDirection.LeftBottom);

											//N:오른쪽하단
											Orgin[3] = itiDraw.GetCornerPoint(ItiGridSnapDirection.RightBottom);
										}
										else
										{
											Orgin[0] = m_itiPrevObjCopy.GetCornerPoint(ItiGridSnapDirection.LeftTop);

											//O:오른쪽상단
											Orgin[1] = m_itiPrevObjCopy.GetCornerPoint(ItiGridSnapDirection.RightTop);

											//L:왼쪽하단
											Orgin[2] = m_itiPrevObjCopy.GetCornerPoint(ItiGridSnapDirection.LeftBottom);

											//N:오른쪽하단
											Orgin[3] = m_itiPrevObjCopy.GetCornerPoint(ItiGridSnapDirection.RightBottom);
										}
										for (int i = 0; i < 4; i++)
										{
											ptMovePosition = Orgin[i];
											ptGuideSnap = Document.ThroughSnap(ptMovePosition, "GUIDE");

											// The first offset is always taken while ptGuide is
											// still zero; after that, a new offset replaces it
											// only if it is non-zero and smaller in size. Example:
											// X offsets 0, 5, -3, 0 leave ptGuide.X at 0, 5, -3,
											// -3.
											if (ptGuide.X == 0 || (ptGuide.X != 0 && ((ptGuideSnap.X - ptMovePosition.X) != 0) && (Math.Abs(ptGuide.X) > Math.Abs(ptGuideSnap.X - ptMovePosition.X))))
											{
												ptGuide.X = ptGuideSnap.X - ptMovePosition.X;
											}

											if (ptGuide.Y == 0 || (ptGuide.Y != 0 && ((ptGuideSnap.Y - ptMovePosition.Y) != 0) && (Math.Abs(ptGuide.Y) > Math.Abs(ptGuideSnap.Y - ptMovePosition.Y))))
											{
												ptGuide.Y = ptGuideSnap.Y - ptMovePosition.Y;
											}
										}
									}

									ptGuideVerticeDistance = new PointF(rtPrev.Location.X + ptGuide.X, rtPrev.Location.Y + ptGuide.Y);

								}
                                
								// Self snap: while the mouse stays within 8 units of the
								// button-down point on an axis, that coordinate stays at
								// OldRegion's. A move of 8 or more on either axis clears
								// m_bSnapOneself, and because this happens before the chain below,
								// the candidate is already dropped in this same call.
								if (itiDraw.m_bSnapOneself == true)
								{
									ptRectVerticeDistance = rtPrev.Location;

									if (Math.Abs(ptMousePoint.X - m_ptLBtnDown.X) >= 8
										|| Math.Abs(ptMousePoint.Y - m_ptLBtnDown.Y) >= 8)
									{
										itiDraw.m_bSnapOneself = false;
									}

									if (Math.Abs(ptMousePoint.X - m_ptLBtnDown.X) < 8)
									{
										ptRectVerticeDistance.X = itiDraw.OldRegion.Location.X;
									}

									if (Math.Abs(ptMousePoint.Y - m_ptLBtnDown.Y) < 8)
									{
										ptRectVerticeDistance.Y = itiDraw.OldRegion.Location.Y;
									}
								}
                                // Picks one candidate in this order: a non-zero virtual offset,
                                // then grid and guide together, grid alone, guide alone, then self
                                // snap. With none of these, rtPrev keeps the object's region.
                                if (ItiRegistry.AutoValue.UseVirtualGuide && (ptVirtualSnapDistance.X != 0 || ptVirtualSnapDistance.Y != 0))
                                {
									
                                    rtPrev.Location = ptRectVerticeAdjustOffset;
                                }
								else if (Document.m_bIsGridOn && Document.m_bIsSnapeToGrid && Document.m_bIsSnapeToGuide && Document.m_bIsGuideOn)
								{
									// With grid and guide both on, the candidate nearer the
									// current top-left wins, but the guide only if strictly nearer
									// and at a non-zero distance. Example: a grid 3 away and a
									// guide 2 away pick the guide; a tie picks the grid.
									double dDistanceGrid = Math.Sqrt((ptGridVerticeDistance.X - rtPrev.X) * (ptGridVerticeDistance.X - rtPrev.X) + (ptGridVerticeDistance.Y - rtPrev.Y) * (ptGridVerticeDistance.Y - rtPrev.Y));
									double dDistanceGuide = Math.Sqrt((ptGuideVerticeDistance.X - rtPrev.X) * (ptGuideVerticeDistance.X - rtPrev.X) + (ptGuideVerticeDistance.Y - rtPrev.Y) * (ptGuideVerticeDistance.Y - rtPrev.Y));

									rtPrev.Location = (dDistanceGrid > dDistanceGuide && dDistanceGuide > 0) ? ptGuideVerticeDistance : ptGridVerticeDistance;
								}
								else if (Document.m_bIsGridOn && Document.m_bIsSnapeToGrid)
								{
									rtPrev.Location = ptGridVerticeDistance;
								}
								else if (Document.m_bIsSnapeToGuide && Document.m_bIsGuideOn)
								{
                                    if (ptGuideVerticeDistance.X != 10000) rtPrev.Location = ptGuideVerticeDistance;
								}
                                else if (itiDraw.m_bSnapOneself == true) //20080505상단줄자
                                {
                                    rtPrev.Location = ptRectVerticeDistance;
                                }

                                // A shape being created is rebuilt from the button-down point, so
                                // its width or height is negative when dragged up or left. The
                                // side is chosen from the unsnapped region but sized from the
                                // snapped rtPrev.
                                if (itiDraw.m_bIsCreating == true)
								{
									if (itiDraw.Region.IsEmpty == false)
									{
										// With Shift alone held, both sides take the larger
										// magnitude and keep their signs. Example: width 40 and
										// height -20 give ratio 2 and height -40; width 10 and
										// height 30 give ratio 1/3 and width 30.
										if (Control.ModifierKeys == Keys.Shift)
										{
											float fwidth = 0;
											float fheight = 0;
											float fratio = 1;

											if (itiDraw.Region.Left < m_ptLBtnDown.X)
												fwidth = -m_ptLBtnDown.X + rtPrev.Left;
											else if (itiDraw.Region.Right > m_ptLBtnDown.X)
												fwidth = -m_ptLBtnDown.X + rtPrev.Right;

											if (itiDraw.Region.Top < m_ptLBtnDown.Y)
												fheight = -m_ptLBtnDown.Y + rtPrev.Top;
											else if (itiDraw.Region.Bottom > m_ptLBtnDown.Y)
												fheight = -m_ptLBtnDown.Y + rtPrev.Bottom;

											fratio = Math.Abs(fwidth / fheight);
											if (fratio > 1)
												fheight *= fratio;
											else
												fwidth /= fratio;

											rtPrev.Width = fwidth;
											rtPrev.Height = fheight;

											rtPrev.Location = new PointF(m_ptLBtnDown.X, m_ptLBtnDown.Y);
											

										}
										else
										{

											// Without Shift, the anchor stays at the button-down
											// point. For a region reaching left of it, the width
											// is rtPrev.Left minus the anchor, which is negative;
											// otherwise the width runs from the anchor to
											// rtPrev.Right. Height works the same way.
											if (itiDraw.Region.Left < m_ptLBtnDown.X)
											{
												rtPrev.Width = -m_ptLBtnDown.X + rtPrev.Left;
												rtPrev.Location = new PointF(m_ptLBtnDown.X, rtPrev.Top);
											}
											else if (itiDraw.Region.Right > m_ptLBtnDown.X)
											{
												// Right is saved first because setting Location on a
												// RectangleF keeps the width and so shifts Right.
												float _right = rtPrev.Right;
												rtPrev.Location = new PointF(m_ptLBtnDown.X, rtPrev.Top);

												rtPrev.Width = _right - m_ptLBtnDown.X;
											}

											if (itiDraw.Region.Top < m_ptLBtnDown.Y)
											{
												rtPrev.Height = -m_ptLBtnDown.Y + rtPrev.Top;
												rtPrev.Location = new PointF(rtPrev.Left, m_ptLBtnDown.Y);
											}
											else if (itiDraw.Region.Bottom > m_ptLBtnDown.Y)
											{
												float _bottom = rtPrev.Bottom;
												rtPrev.Location = new PointF(rtPrev.Left, m_ptLBtnDown.Y);
												rtPrev.Height = _bottom - m_ptLBtnDown.Y;

											}
										}
									}
								}

								// For any create option except createNull, the far edge
								// (Left+Width, Top+Height) is clamped into rtMin; only width and
								// height change, not the location. By default rtMin spans from
								// minus half to one and a half times the image size on each axis,
								// e.g. -400 to 1200 for width 800.
								if ((ItiEnumCreateOption)m_itiCreateOption != ItiEnumCreateOption.createNull) //////도형을 박스안으로로 한정시키기 위해 추가
								{
               						RectangleF rtMin = new RectangleF(-nWidth / 2, -nHeight / 2, nWidth * 2, nHeight * 2);
                            		
                            		bool bIsView = false;
                            		if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == BelneTo.Objects.ItiLabelTable.ItiLabelTableState.EDITING)
                            		{
                                		BelneTo.Objects.ItiLabelTable itiTemp = ItiApp.MainFrame.ForcedEdit_LabelTable;

                                		// During forced editing of a label table, rtMin is the
                                		// current cell, taken as an even share of the table's
                                		// region with no margins counted.
                                		rtMin = new RectangleF(itiTemp.Region.Left + itiTemp.Region.Width / itiTemp.m_nNumColumns * itiTemp.ForcedColIdx, itiTemp.Region.Top + itiTemp.Region.Height / itiTemp.m_nNumRows * itiTemp.ForcedRowIdx, itiTemp.Region.Width / itiTemp.m_nNumColumns, itiTemp.Region.Height / itiTemp.m_nNumRows);
                                		bIsView = true;
                            		}
                            		
                           			 if (rtPrev.Left + rtPrev.Width < rtMin.Left)
                               			rtPrev.Width = rtMin.Left - rtPrev.Left;

                            		if (rtPrev.Top + rtPrev.Height < rtMin.Top)
                                		rtPrev.Height = rtMin.Top - rtPrev.Top;

                            		if (rtPrev.Left + rtPrev.Width > rtMin.Right)
                                		rtPrev.Width = rtMin.Right - rtPrev.Left;

                            		if (rtPrev.Top + rtPrev.Height > rtMin.Bottom)
                                		rtPrev.Height = rtMin.Bottom - rtPrev.Top;
                                		
                           			// A created shape other than a line that does not fit in that
                           			// cell, after its negative sizes are normalised, is removed
                           			// from the document. The selection is cleared, and the call
                           			// returns false without repainting.
                           			if (bIsView && itiDraw.m_bIsCreating)
                            		{
                                		if (!(itiDraw is BelneTo.Objects.ItiShape) || (itiDraw as BelneTo.Objects.ItiShape).m_shape != BelneTo.Objects.ItiKindShape.line)
                                		{
                                    		RectangleF rtIntersect = new RectangleF(rtPrev.Width > 0 ? rtPrev.Left : rtPrev.Left + rtPrev.Width, rtPrev.Height > 0 ? rtPrev.Top : rtPrev.Top + rtPrev.Height, Math.Abs(rtPrev.Width), Math.Abs(rtPrev.Height));
                                    		rtIntersect.Intersect(rtMin);
                                    		if (rtIntersect.Width != Math.Abs(rtPrev.Width) || rtIntersect.Height != Math.Abs(rtPrev.Height))
                                    		{
                                        		Document.m_listObjects.Remove(itiDraw);
                                        		ClearSelectObjectList(sender, true);

                                        		return false;
                                    		}
                                		}
                            		}
								}

                                // Except under createShap, an existing object whose snapped
                                // top-left differs by half a unit or more is sent through Resize
                                // again, with the end point shifted by the snap offset, so its own
                                // resize logic applies the snap. Smaller differences and objects
                                // being created take rtPrev directly.
                                if (m_itiCreateOption != ItiEnumCreateOption.createShap)
								{
									//20080512-361 리사이즈중에는 해당 루틴을 타지 않게 한다.
									if (m_itiResizeState == ItiEnumResize.None || m_itiResizeState != ItiEnumResize.resizeRotate || m_itiResizeState != ItiEnumResize.resizeRound)
									{
										if (itiDraw.m_bIsCreating == false)
										{
											if(Math.Abs(rtPrev.X - itiDraw.Region.X)>=0.5f|| Math.Abs(rtPrev.Y - itiDraw.Region.Y)>=0.5f) //20080619-185a
											{
												// Example: a mouse at (50,50) with rtPrev.X 12 and a
												// region X of 10 gives an end point of (52,50).
												PointF ptEnd = new PointF(ptMousePoint.X + rtPrev.Location.X - itiDraw.Region.X, ptMousePoint.Y + rtPrev.Location.Y - itiDraw.Region.Y);
												itiDraw.CalcHW(nIsMovingMode);

												itiDraw.Resize(m_itiResizeState, m_ptLBtnDown, ptEnd, nIsMovingMode);
											}
											else
												itiDraw.Region = rtPrev;
										}
										else
											itiDraw.Region = rtPrev;
									}
									else
										itiDraw.Region = rtPrev;
								}
								else
									itiDraw.Region = rtPrev;
								// Both guide lines are cleared for every object and rebuilt only
								// when a virtual snap moved it, so after the loop they reflect
								// only the last object processed.
								rtVirtualGuideHorizontal = RectangleF.Empty;  //초기화
								rtVirtualGuideVertial = RectangleF.Empty;
								if (ItiRegistry.AutoValue.UseVirtualGuide && (ptVirtualSnapDistance.X != 0 || ptVirtualSnapDistance.Y != 0))
                                {
									// The low byte of nRectVirtualSnapeLineInfo holds the vertical
									// line kind, matched against itiyRect. The line's Y is the
									// smaller top minus 10, its Height field holds the greater
									// bottom plus 10, and its X is the matched object's left,
									// right or centre.
									if (((nRectVirtualSnapeLineInfo & 0xFF)) > 0)
									{
										float tminy = itiyRect.Region.Top < rtPrev.Top ? itiyRect.Region.Top : rtPrev.Top;
										float tmaxy = itiyRect.Region.Bottom > rtPrev.Bottom ? itiyRect.Region.Bottom : rtPrev.Bottom;

										rtVirtualGuideVertial = new RectangleF(0, tminy - 10, 0, tmaxy + 10);

										switch ((nRectVirtualSnapeLineInfo & 0xFF))
										{
											case (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_LV1:
											case (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_RV1:
												rtVirtualGuideVertial.X = itiyRect.Region.Left;
												break;
											case (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_LV2:
											case (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_RV2:
												rtVirtualGuideVertial.X = itiyRect.Region.Right;
												break;
											case (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_C:
												rtVirtualGuideVertial.X = itiyRect.Region.Left + itiyRect.Region.Width / 2;
												break;
										}
									}
									// Bits 8 to 15 hold the horizontal line kind, matched against
									// itixRect. X is the smaller left minus 10, the Width field
									// holds the greater right plus 10, and Y is the matched
									// object's top, bottom or middle.
									if ((((nRectVirtualSnapeLineInfo & 0xFF00) >> 8)) > 0)
									{
										float tminx = itixRect.Region.Left < rtPrev.Left ? itixRect.Region.Left : rtPrev.Left;
										float tmaxx = itixRect.Region.Right > rtPrev.Right ? itixRect.Region.Right : rtPrev.Right;

										rtVirtualGuideHorizontal = new RectangleF(tminx - 10, 0, tmaxx + 10, 0);

										switch ((nRectVirtualSnapeLineInfo & 0xFF00) >> 8)
										{
											case (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_LH1:
											case (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_RH1:
												rtVirtualGuideHorizontal.Y = itixRect.Region.Top;
												break;
											case (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_LH2:
											case (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_RH2:
												rtVirtualGuideHorizontal.Y = itixRect.Region.Bottom;
												break;
											case (int)EDIT_VIRTUAL_SNAPLINE.VIRTUAL_SNAPLINE_CH:
												rtVirtualGuideHorizontal.Y = itixRect.Region.Top + itixRect.Region.Height / 2;
												break;
										}
									}
								}
							}


							// Moving modes 0 and 1 call EndResize on each object reached,
							// including under rotation.
							if (nIsMovingMode == 0 || nIsMovingMode == 1)
							{
								itiDraw.EndResize();
							}

                            //강제에디트 대상의 라벨테이블이 있다면 라벨테이블 내부로 제한한다.
                            BelneTo.Objects.ItiLabelTable itiForceTemp = ItiApp.MainFrame.ForcedEdit_LabelTable;
                            // While a label table is in forced editing, shapes being created, and
                            // lines unless rotating, are kept inside the current cell, this time
                            // with the margins between cells counted.
                            if (itiForceTemp != null && itiForceTemp.State == BelneTo.Objects.ItiLabelTable.ItiLabelTableState.EDITING)
                            {
                                if (itiDraw.m_bIsCreating || ((itiDraw as BelneTo.Objects.ItiShape) != null && (itiDraw as BelneTo.Objects.ItiShape).m_shape == BelneTo.Objects.ItiKindShape.line && this.m_itiResizeState != ItiEnumResize.resizeRotate)) //피드백 : 그린 도형만 제한한다.
                                {
                                    // The cell size takes out the margins between cells, e.g.
                                    // width 330, 3 columns and margin 15 give (330-30)/3 = 100.
                                    // Here x holds the cell's top, from the row, and y its left,
                                    // from the column, and the rectangle is built as (y, x).
                                    SizeF sTemp = new SizeF((itiForceTemp.Region.Width - itiForceTemp.m_hMargin * (itiForceTemp.m_nNumColumns - 1)) / itiForceTemp.m_nNumColumns, (itiForceTemp.Region.Height - itiForceTemp.m_vMargin * (itiForceTemp.m_nNumRows - 1)) / itiForceTemp.m_nNumRows);
                                    float x = itiForceTemp.Region.Y + ((sTemp.Height + itiForceTemp.m_vMargin) * itiForceTemp.ForcedRowIdx);
                                    float y = itiForceTemp.Region.X + ((sTemp.Width + itiForceTemp.m_hMargin) * itiForceTemp.ForcedColIdx);

                                    RectangleF tempF1 = new RectangleF(y, x, sTemp.Width, sTemp.Height); //셀랙팅 영역
                                    RectangleF tempF2 = itiDraw.Region; //도형영역 
                                    RectangleF normalF2 = itiDraw.Region;

                                    // Works on a copy with positive width and height; the original
                                    // signs are restored before the region is written back.
                                    if (normalF2.Width < 0) 
                                    { 
										
                                        normalF2.Offset(normalF2.Width, 0); 
										normalF2.Size = new SizeF(-normalF2.Width, normalF2.Height); 
                                    }

                                    if (normalF2.Height < 0)
                                    { 
										normalF2.Offset(0, normalF2.Height); 
										normalF2.Size = new SizeF(normalF2.Width, -normalF2.Height);
                                    }

                                    // Handle drags clamp each edge into the cell, while moves keep
                                    // the size and slide the region inside. Example: for a cell
                                    // from 100 to 200, a region at 180 to 230 being moved gets
                                    // left min(150, max(100,180)) = 150, so it ends at 150 to 200.
                                    if (m_itiResizeState != ItiEnumResize.None && m_itiResizeState != ItiEnumResize.resizeRotate)
                                    {
                                        float left, top, right, bottom;
                                        left = Math.Min(tempF1.Right, Math.Max(tempF1.Left, normalF2.Left));
                                        top = Math.Min(tempF1.Bottom, Math.Max(tempF1.Top, normalF2.Top));
                                        right = Math.Max(Math.Min(tempF1.Right, normalF2.Right), tempF1.Left);
                                        bottom = Math.Max(Math.Min(tempF1.Bottom, normalF2.Bottom), tempF1.Top);

                                        tempF2 = new RectangleF(left, top, right - left, bottom - top);
                                    }
                                    else
                                    {
                                        float left, top;

                                        left = Math.Min(tempF1.Right - normalF2.Width, Math.Max(tempF1.Left, normalF2.Left));
                                        top = Math.Min(tempF1.Bottom - normalF2.Height, Math.Max(tempF1.Top, normalF2.Top));

                                        tempF2 = new RectangleF(left, top, normalF2.Width, normalF2.Height);
                                    }


                                    // The region is written back only if the adjusted region lies
                                    // within the cell to within 0.1; a region larger than the cell
                                    // is left as it was.
                                    tempF1.Intersect(tempF2);
                                    if (Math.Abs(tempF1.Width - tempF2.Width) < 0.1 && Math.Abs(tempF1.Height - tempF2.Height) < 0.1)
                                    {
                                        if (itiDraw.Region.Width < 0)
                                        { tempF2.Offset(tempF2.Width, 0); tempF2.Size = new SizeF(-tempF2.Width, tempF2.Height); }
                                        if (itiDraw.Region.Height < 0)
                                        { tempF2.Offset(0, tempF2.Height); tempF2.Size = new SizeF(tempF2.Width, -tempF2.Height); }

                                        itiDraw.Region = tempF2;
                                    }
                                }
                            }

                        } //if (false == itiDraw.m_bIsGroupMember || false == itiDraw.m_itiGroupParent.SetLockRegion)
                    }
				}
            }                 
			
            // After all objects, the text editor's rect region is refreshed while the editor is
            // editing, and then the sender is repainted.
            if (ItiApp.MainFrame.TextEditor.State == BelneTo.Objects.EDITOR_STATE.EDITING)
                ItiApp.MainFrame.UpdateItiRectRegion();

            ((PictureBox)sender).Invalidate();

            return true;
        }


        
        #endregion
	}
}
