using System.Collections.Generic;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using BelneTo.Objects;
using BelneTo.MainClasses;
using FarPoint.Win.Spread;
using FarPoint.Excel;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using System.Xml.Schema;
using System.Xml.Serialization;
using Timer = System.Timers.Timer;
using System.Timers;

using BelneTo.Extension.AutoCompute;
using BelneTo.utils;
using BelneTo.utils.ObjectAttribute;
using BelneTo.DlgViewerRegExplainDlg;

namespace BelneTo
{
internal partial class ItiObjectView : IDisposable
{
  public void On_MouseMoving(object sender, MouseEventArgs e, Boolean bClicked = false)

  {
    // A zoom of zero or less would make the hit distances below divide by zero or go negative, so
    // moving is ignored until a valid zoom is set.
    if( ItiApp.MainFrame.Document.m_fZoom  <= 0 )
      return;

    PointF location;
    if (!ItiDocument.DisplaySystemPixelUnit)
    {
      location = ConvertToUnitPoint(e.Location);
    }
    else
    {
      location = ConvertToLogicPixel(e.Location);
    }

    // Document coordinates are centred on the background image, so the point is shifted by half
    // the image size; the same half-size offset is added back when the selection box is drawn.
    location.X -= Document.BackgroundImage.Width / 2;
    location.Y -= Document.BackgroundImage.Height / 2;
    SizeF szBackgroundImage;
    // Paper size is held in hundredths of an inch. In point units it becomes width * 72 / 100, so
    // 850 gives 612; in pixel units the image DPI is used, so 850 at 300 DPI gives 2550. Landscape
    // swaps width and height.
    if (Document.m_bPrintPortrait)
    {
      if (!ItiDocument.DisplaySystemPixelUnit)
      {
        szBackgroundImage = new SizeF(Document.m_PaperSize.Width * 72f / 100, Document.m_PaperSize.Height * 72f / 100);       
      }
      else
      {
        szBackgroundImage = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100, Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100);
      }

    }
    else
    {
      if (!ItiDocument.DisplaySystemPixelUnit)
      {
        szBackgroundImage = new SizeF(Document.m_PaperSize.Height * 72f / 100, Document.m_PaperSize.Width * 72f / 100);        
      }
      else
      {
        szBackgroundImage = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100, Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100);
      }
    }
    // While a formula is being edited, moving only picks a target. The create option is switched
    // to select just for the hit test and restored afterwards, so the active tool is unchanged.
    if(Document.IsSelectObjectModeForFormulaEdit)
    {
      ItiEnumCreateOption nowItiCreateOption = m_itiCreateOption; // old 마우스 포이터 모양으로
      m_itiCreateOption = ItiEnumCreateOption.select;
      ItiDrawObject obj = this.GetObjectOnPoint(location , sender, true, true);
      // An object already chosen keeps its current cursor; the early return also skips restoring
      // m_itiCreateOption, which was set to select above.
      if (_selected_objects.IndexOf(obj) != -1)
        return;
      if (obj is ItiRect)
      {
        ItiApp.MainFrame.Workspace.Cursor = Cursors.Hand;
      }
      else
      {
        ItiApp.MainFrame.Workspace.Cursor = Cursors.Default;
      }
      m_itiCreateOption = nowItiCreateOption;
      return;
    }
    // During text editing the edited rectangle takes priority: a left drag resizes it, and near
    // its border the move or resize cursor is shown before any other handling.
    if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING)
    {
      if (Control.MouseButtons == MouseButtons.Left && m_bDragging == true)
      {
        this.ResizeObject(sender, location, 2);
        return;
      }
      // The hit margin is 12 screen pixels turned into document units, so at zoom 2 it is 6 units
      // and at zoom 0.5 it is 24.
      float distanceCheck = 12.0F / ItiApp.MainFrame.Document.m_fZoom;
      var rt = ItiApp.MainFrame.TextEditor.m_itiRect;
      if (rt != null)
      {
        var rtCheck = rt.Region;
        rtCheck.Inflate(distanceCheck, distanceCheck);
        if (rtCheck.Contains(location) == true)
        {
          Cursor cr = null;
          m_itiResizeState = rt.IsMouseOnHandle(location, ref cr);
          // Group members cannot be resized on their own, so a handle hit on one is cleared and
          // handling falls through to the rest of the method.
          if (m_itiResizeState != ItiEnumResize.none && rt.m_bIsGroupMember)
          {
            m_itiResizeState = ItiEnumResize.none;
          }
          else
          {
            if (m_itiResizeState == ItiEnumResize.none)
            {
              (sender as PictureBox).Cursor = Cursors.SizeAll;
            }
            else
            {
              (sender as PictureBox).Cursor = cr;
            }
            return;
          }
        }
      }
    }

    // Moves that arrive inside the double-click period are dropped, so a small jitter between
    // clicks does not start a drag.
    if (bDoubleClickPeriod == true)
    {
      System.Console.WriteLine("DoubleClick Moving");
      return;
    }

    switch (m_itiCreateOption)
    {
      case ItiEnumCreateOption.select:
        // 테이블 셀경계선 움직이는 부분
        if (this.ObjectCount > 0 && Control.MouseButtons == MouseButtons.Left && m_bDragging == true)
        {
          // Dragging a cell border of a selected rect set takes priority over moving the object,
          // but only while no object resize has started and no corner handle is active.
          if (this.bIsObjectResize == false)
          {
            var rt = _selected_objects[0].Region;
            if (rt.Contains(location) == true && _selected_objects[0] is ItiRectSet)
            {
              Cursor cr = null;
              var rectSet = _selected_objects[0] as ItiRectSet;
              if (rectSet.IsMouseOnCrossLine(location, ref cr) == true)
              {
                if (m_itiResizeState == ItiEnumResize.none || m_itiResizeState == ItiEnumResize.resizeRound)
                {
                  ItiApp.MainFrame.Workspace.Cursor = cr;
                  rectSet.m_bIsMovingCrossLine = true;
                  rectSet.ResizeTexture(sender, location);
                  this.bIsTextureResize = true;
                  break;
                }
              }
            }
          }

          // Table link borders are checked on every selected object. The undo point is added only
          // on the first move of a border drag, because bIsTextureResize stays true for the rest
          // of the drag.
          for (int i = 0; i < _selected_objects.Count; ++i)
          {
            if (_selected_objects[i] is ItiTableLink && this.bIsObjectResize == false)
            {
              Cursor cr = null;
              if ((_selected_objects[i] as ItiTableLink).IsMouseOnCrossLine(location, ref cr) == true)
              {
                if (m_itiResizeState != ItiEnumResize.none && m_itiResizeState != ItiEnumResize.resizeRound)
                {
                  break;
                }
                var checkTableLink = _selected_objects[i] as ItiTableLink;
                ItiApp.MainFrame.Workspace.Cursor = cr;
                checkTableLink.m_bIsMovingCrossLine = true;
                if (!bIsTextureResize)
                {
                  ItiUndoRedoAction.Add(ItiApp.MainFrame.Document, 0, Int32.MaxValue);
                }
                checkTableLink.ResizeTexture(sender, location);
                this.bIsTextureResize = true;
                break;
              }

            }

          }

          // The first real move of a drag that started on the page, with no handle and no pending
          // creation, prepares the drag copies.
          if (m_itiResizeState == ItiEnumResize.none && ItiApp.MainFrame.enumPreCreateState == ItiApp.CreateStateEnum.None
            && location != m_ptLBtnDown && m_ptLBtnDown.X >= -Document.BackgroundImage.Width/2 && m_ptLBtnDown.Y >= -Document.BackgroundImage.Height/2
            && !bIsTextureResize)
          {
            // This one-shot 500 ms timer calls SnapeOneselfTimer once per call to this branch.
            var createTimer = new Timer(500);
            createTimer.Enabled = true;
            createTimer.AutoReset = false;
            createTimer.Elapsed += SnapeOneselfTimer;
            bool bCopying = (Control.ModifierKeys & Keys.Control) == Keys.Control;

            // Copies are built only once per drag: while m_listCopiedObj is filled this block is
            // skipped and only the preview and copying flags are swapped.
            if (m_listCopiedObj.Count == 0 && this.ObjectCount != 0)
            {
              bool recSet = false;
              List<ItiDrawObject> listCopyGroupTarget = new List<ItiDrawObject>();
              for (int i = 0; i < this.ObjectCount; ++i)
              {
                // lock 체크 
                ItiDrawObject selectedObject = _selected_objects[i];
                // Locked objects are neither copied nor moved. A group member is replaced by its
                // group, added once even if several of its members are selected.
                if (!selectedObject.SetLockRegion)
                {
                  if (selectedObject.m_bIsGroupMember == false)
                  {
                    listCopyGroupTarget.Add(selectedObject);
                  }
                  else if (selectedObject.m_itiGroupParent != null)
                  {
                    if (listCopyGroupTarget.IndexOf(selectedObject.m_itiGroupParent) < 0)
                    {
                      listCopyGroupTarget.Add(selectedObject.m_itiGroupParent);
                    }
                  }
                  else
                  {
                    listCopyGroupTarget.Add(selectedObject);
                  }

                  // With a rect set selected, plain rects are moved in place instead of cloned, so
                  // cells stay tied to their set.
                  if (selectedObject is ItiRectSet)
                  {
                    recSet = true;
                  }
                }
              }

              ItiApp.DontRefresh = true;

              foreach (ItiDrawObject itiObject in listCopyGroupTarget)
              {
                ItiDrawObject newitiLockDrawObject = null;
                if (itiObject is ItiGroup)
                {
                  ItiGroup newGroup;
                  bool bLabelTableInGroup = false;
                  foreach (ItiDrawObject checkObject in (itiObject as ItiGroup).m_listGroupObject)
                  {
                    if (checkObject is ItiLabelTable)
                    {
                      bLabelTableInGroup = true;
                      break;
                    }
                  }
                  // Groups that hold a label table are moved in place and never cloned; EndResize
                  // puts the other members back in position first.
                  if (bLabelTableInGroup)
                  {
                    newitiLockDrawObject = itiObject;
                    newitiLockDrawObject.EndResize(); // 그룹내 다른 객체들 원위치 시킴. 
                  }
                  else
                  {
                    ItiGroup ig = itiObject as ItiGroup;
                    newGroup = (ItiGroup)ig.Clone();
                    for (int groupObjectIndex = 0; groupObjectIndex < newGroup.m_listGroupObject.Count; ++groupObjectIndex)
                    {
                      // Cloned group members keep the source index and name, so copying does not
                      // renumber fields.
                      if (newGroup.m_listGroupObject[groupObjectIndex] is ItiRect)
                      {
                        (newGroup.m_listGroupObject[groupObjectIndex] as ItiRect).Index = ((ItiRect)ig.m_listGroupObject[groupObjectIndex]).Index;
                        newGroup.m_listGroupObject[groupObjectIndex].Name = ig.m_listGroupObject[groupObjectIndex].Name;
                      }
                      newGroup.m_listGroupObject[groupObjectIndex].SetSelection = ig.m_listGroupObject[groupObjectIndex].SetSelection;
                    }
                    newitiLockDrawObject = newGroup;
                  }
                }
                else if (itiObject is ItiRect)
                {
                  ItiRect originRect = itiObject as ItiRect;
                  if (recSet)
                  {
                    newitiLockDrawObject = originRect;
                  }
                  else
                  {
                    newitiLockDrawObject = (ItiRect)originRect.Clone();
                  }
                  ItiRect defRect = newitiLockDrawObject as ItiRect;
                  defRect.Index = originRect.Index;
                  strTempOriginalName = itiObject.Name;
                }
                else if (itiObject is ItiCheck)
                {
                  newitiLockDrawObject = (ItiCheck)itiObject.Clone();
                  strTempOriginalName = itiObject.Name;
                }
                else if (itiObject is ItiShape)
                {
                  newitiLockDrawObject = (ItiShape)itiObject.Clone();
                  strTempOriginalName = itiObject.Name;
                }
                else if (itiObject is ItiImage)
                {
                  ItiImage iImage = itiObject as ItiImage;
                  newitiLockDrawObject = (ItiImage)iImage.Clone();
                }
                else if (itiObject is ItiGroup)
                {
                  ItiGroup iGroup = itiObject as ItiGroup;
                  newitiLockDrawObject = (ItiGroup)iGroup.Clone();
                }
                else if (itiObject is ItiTableLink)
                {
                  ItiTableLink itiTableLink = itiObject as ItiTableLink;
                  newitiLockDrawObject = (ItiTableLink)itiTableLink.Clone();
                }
                else if (itiObject is ItiLabelTable)
                {
                  ItiLabelTable labelTable = itiObject as ItiLabelTable;
                  newitiLockDrawObject = labelTable;
                }
                else if (itiObject is ItiRectSet)
                {
                  ItiRectSet rectSet = itiObject as ItiRectSet;
                  newitiLockDrawObject = rectSet;
                }
                else if (itiObject is ItiRecogRegion)
                {
                  ItiRecogRegion recogRegion = itiObject as ItiRecogRegion;
                  newitiLockDrawObject = recogRegion;
                }
                else if (itiObject is ItiQRCode)
                {
                  ItiQRCode qrObject = itiObject as ItiQRCode;
                  newitiLockDrawObject = (ItiQRCode)qrObject.Clone();
                  strTempOriginalName = itiObject.Name;
                }
                // A type not handled above stops the whole preparation, leaving any copies built
                // so far in m_listCopiedObj.
                if (newitiLockDrawObject == null)
                  return;
                newitiLockDrawObject.m_bIsCreating = false;

                // An object moved in place is not a copy. Clones are marked as copies and
                // selected, and take back the source name unless Ctrl is held, so a plain move
                // keeps names.
                if (newitiLockDrawObject == itiObject)
                {
                  newitiLockDrawObject.SetCopying = false;
                }
                else
                {
                  newitiLockDrawObject.SetCopying = true;
                  newitiLockDrawObject.SetSelection = true;
                  if (!bCopying)
                  {
                    newitiLockDrawObject.Name = strTempOriginalName; // Copying 때문에 이름이 바뀌므로 돌림.
                  }
                }
                
                newitiLockDrawObject.m_bSnapOneself = true;
                m_listCopiedObj.Add(newitiLockDrawObject);
              }
              // The clones become the dragged selection and the originals are kept in
              // m_listCopiedObj, which is what the preview flags below toggle on later moves.
              if (m_listCopiedObj.Count > 0)
              {
                List<ItiDrawObject> copyList = new List<ItiDrawObject>();
                copyList.AddRange(m_listCopiedObj);
                m_listCopiedObj.Clear();
                m_listCopiedObj.AddRange(_selected_objects);
                _selected_objects.Clear();
                _selected_objects.AddRange(copyList);
                copyList.Clear();
              }

              listCopyGroupTarget.Clear();
              listCopyGroupTarget = null;
              return;
            }
            // With Ctrl held, the dragged objects show as copies and the originals stay visible.
            // Without Ctrl, the originals show only as previews, so the drag looks like a move.
            // Label table groups are never shown as copies.
            if (bCopying)
            {
              bool isGroup = false;
              foreach (ItiDrawObject itiObject in _selected_objects)
              {
                itiObject.SetPreview = false;
                if (itiObject is ItiGroup)
                {
                  bool bLabelTableInGroup = false;
                  foreach (ItiDrawObject checkObject in (itiObject as ItiGroup).m_listGroupObject)
                  {
                    if (checkObject is ItiLabelTable)
                    {
                      bLabelTableInGroup = true;
                      break;
                    }
                  }
                  if (bLabelTableInGroup)
                  {
                    itiObject.SetCopying = false;
                  }
                  else
                  {
                    itiObject.SetCopying = true;
                  }
                }
                else
                {
                  itiObject.SetCopying = true;
                }
                if (itiObject is ItiRectSet)
                {
                  isGroup = true;
                }
              }

              foreach (ItiDrawObject itiObject in m_listCopiedObj)
              {
                if (!itiObject.SetLockRegion)
                {
                  itiObject.SetPreview = false;
                  itiObject.SetCopying = false;
                  // When a rect set is among the objects, members that are not sets stay in
                  // preview mode.
                  if (isGroup && !(itiObject is ItiRectSet))
                  {
                    itiObject.SetPreview = true;
                  }
                }
              }
            }
            else
            {
              bool isGroup = false;
              foreach (ItiDrawObject itiObject in m_listCopiedObj)
              {
                if (!itiObject.SetLockRegion)
                {
                  itiObject.SetPreview = true;
                  if (itiObject is ItiRectSet)
                  {
                    isGroup = true;
                  }
                }
              }

              foreach (ItiDrawObject itiObject in _selected_objects)
              {
                itiObject.SetPreview = false;
                itiObject.SetCopying = false;
                if (isGroup && !(itiObject is ItiRectSet))
                {
                  itiObject.SetPreview = true;
                }
              }
            }
          }


          // The selection is moved only after the pointer has left the press point and no border
          // drag is in progress; the last selected object is remembered as m_itiPrevObjCopy.
          if (m_ptLBtnDown != location && !this.bIsTextureResize)
          {
            this.bIsObjectResize = true;
            if (!bObjectChangingSize)
              bObjectChangingSize = true;
            m_itiPrevObjCopy = _selected_objects[_selected_objects.Count - 1];
            this.ResizeObject(sender, location, 2);
            if (this.ObjectCount > 0 && _selected_objects[0] is ItiShape && this.bIsObjectResize == false)
            {
              Cursor cr = null;
              ItiEnumResize currentResize = (_selected_objects[0] as ItiShape).IsMouseOnHandle(location, ref cr);
              if (currentResize != ItiEnumResize.none)
              {
                (sender as PictureBox).Cursor = Cursors.Cross;
              }
              else
              {
                (sender as PictureBox).Cursor = Cursors.SizeAll;
              }
            }

          }
          return;
        }

        else
        {
          // With nothing selected, a left drag from a recorded press point, where -1 means none,
          // draws a dotted rubber-band box. It is stored in image coordinates, so half the image
          // size is added back.
          if (this.ObjectCount < 1 && this.m_listSelectedHGuide.Count < 1 && this.m_listSelectedVGuide.Count < 1 && e.Button == System.Windows.Forms.MouseButtons.Left
            && m_bDragging == true && m_ptLBtnDown.X != -1 && m_ptLBtnDown.Y != -1)
          {
            rtLastSelect = new RectangleF(new PointF(Math.Min(m_ptLBtnDown.X, location.X), Math.Min(m_ptLBtnDown.Y , location.Y)), new SizeF(Math.Abs(m_ptLBtnDown.X - location.X) , Math.Abs(m_ptLBtnDown.Y - location.Y))  );

            rtLastSelect.X += ItiApp.MainFrame.Document.BackgroundImage.Width / 2 ;
            rtLastSelect.Y += ItiApp.MainFrame.Document.BackgroundImage.Height / 2 ;

            // Update repaints at once so the old box is erased before the new one is drawn
            // straight onto the control.
            ItiApp.MainFrame.Workspace.Invalidate();

            ItiApp.MainFrame.Workspace.Update();

            Graphics g = (sender as PictureBox).CreateGraphics();
            Pen p = new Pen(Color.Black);
            p.DashStyle = DashStyle.Dot;
            if (!ItiDocument.DisplaySystemPixelUnit)
            {
              g.DrawRectangle(p, ConvertToPhysicPixel(rtLastSelect));
            }
            else
            {
              System.Drawing.Point firstPoint = DeConvertFromLogicPixel(new PointF(rtLastSelect.Left, rtLastSelect.Top));
              System.Drawing.Point secondPoint = DeConvertFromLogicPixel(new PointF(rtLastSelect.Right, rtLastSelect.Bottom));
              g.DrawRectangle(p, new System.Drawing.Rectangle(firstPoint.X, firstPoint.Y, secondPoint.X - firstPoint.X, secondPoint.Y - firstPoint.Y));
            }
            g.Dispose();
            
          }


          // With no button held, only the cursor changes: a resize handle of a top-level selected
          // object first, then cell borders, then the move cursor over a selected object.
          if (Control.MouseButtons == MouseButtons.None)
          {
            Cursor newCrHandle = null;
            Cursor newCr = null;
            m_itiResizeState = ItiEnumResize.none;
            foreach (ItiDrawObject itiObject in _selected_objects)
            {
              if (!itiObject.m_bIsGroupMember)
              {
                m_itiResizeState = itiObject.IsMouseOnHandle(location, ref newCrHandle);
                if (newCrHandle != null)
                {
                  if (!(itiObject is ItiLabelTable) || (itiObject as ItiLabelTable).State != ItiLabelTable.ItiLabelTableState.EDITING)
                  {
                    newCr = newCrHandle;
                  }
                }
                if (m_itiResizeState != ItiEnumResize.none)
                {
                  break;
                }
              }
            }

            // When nothing is under the pointer, the handles of selected groups, or of the group
            // around a selected member, are still checked.
            if (newCrHandle == null || m_itiResizeState == ItiEnumResize.none)
            {
              ItiDrawObject obj = this.GetObjectOnPoint(location, sender, true, false, true);
              if (obj != null)
              {
                if (obj.m_bIsGroupMember && obj.m_itiGroupParent != null)
                {
                  obj = obj.m_itiGroupParent;
                }
                if (obj.SetSelection)
                {
                  if (obj is ItiRectSet)
                  {
                    ItiEnumResize itiResize = obj.IsMouseOnHandle(location, ref newCrHandle);
                    if ((itiResize == ItiEnumResize.none || itiResize == ItiEnumResize.resizeRound) && (obj as ItiRectSet).IsMouseOnCrossLine(location, ref newCrHandle))
                    {
                      newCr = newCrHandle;
                      (sender as PictureBox).Cursor = newCr;
                      return;
                    }
                  }
                  else if (obj is ItiTableLink)
                  {
                    ItiEnumResize itiResize = obj.IsMouseOnHandle(location, ref newCrHandle);
                    if (itiResize == ItiEnumResize.none || itiResize == ItiEnumResize.resizeRound)
                    {
                      if ((obj as ItiTableLink).IsMouseOnCrossLine(location, ref newCrHandle))
                      {
                        newCr = newCrHandle;
                        (sender as PictureBox).Cursor = newCr;
                        return;
                      }
                    }

                  }
                  m_itiResizeState = obj.IsMouseOnHandle(location, ref newCrHandle);
                  if (newCrHandle != null && newCrHandle != Cursors.Default)
                  {
                    newCr = newCrHandle;
                  }
                  else
                  {
                    newCr = Cursors.SizeAll;
                  }
                }
              }
              else
              {
                foreach (ItiDrawObject itiObject in _selected_objects)
                {
                  if (itiObject is ItiGroup)
                  {
                    m_itiResizeState = itiObject.IsMouseOnHandle(location, ref newCrHandle);
                    if (m_itiResizeState != ItiEnumResize.none)
                    {
                      newCr = newCrHandle;
                      break;
                    }
                    continue;
                  }
                  else if (itiObject.m_bIsGroupMember && itiObject.m_itiGroupParent != null)
                  {
                    m_itiResizeState = (itiObject.m_itiGroupParent as ItiGroup).IsMouseOnHandle(location, ref newCrHandle);
                    if (m_itiResizeState != ItiEnumResize.none)
                    {
                      newCr = newCrHandle;
                      break;
                    }
                  }
                }

                if (newCrHandle == null || m_itiResizeState == ItiEnumResize.none)
                {
                  (sender as PictureBox).Cursor = Cursors.Default;
                }
              }
            }

            (sender as PictureBox).Cursor = newCr;
          }


        }
        // While guides are locked no guide can be dragged or hovered.
        if (Document.m_bLockGuid == true) // 가이드 제거 옵션에서 하면 라인 그리기 안됨
          return;

        // 가이드라인 클릭됐는지 View_MouseMove에서 체크
        PointF newLocation = location;
        if (Control.MouseButtons == MouseButtons.Left && m_bDragging == true)
        {
          if (m_listSelectedHGuide.Count <= 0 && m_listSelectedVGuide.Count <= 0)
          {
            return;
          }

          // Only a single selected guide is dragged; the document value and the selection copy are
          // both updated so they stay equal.
          if (m_listSelectedHGuide.Count == 1 && nIdxHGuide >= 0)
          {
            Document.m_listHGuide[nIdxHGuide] = newLocation.Y;
            m_listSelectedHGuide[0] = newLocation.Y;
            ItiApp.MainFrame.Workspace.Invalidate();
            return;
          }

          if (m_listSelectedVGuide.Count == 1 && nIdxVGuide >= 0)
          {
            Document.m_listVGuide[nIdxVGuide] = newLocation.X;
            m_listSelectedVGuide[0] = newLocation.X;
            ItiApp.MainFrame.Workspace.Invalidate();
            return;
          }
          return;
        }



        // 이 부분부터는 커서의 모양을 바꾸는 부분으로 판단됨
        if (this.ObjectCount >= 1)
          return;

        {
          // Distances start at Single.MaxValue, so with no guides the 3-unit test fails and the
          // cursor is left alone.
          float deltaX = Single.MaxValue;
          float deltaY = Single.MaxValue;
          for (int idxHGuid = 0; idxHGuid < Document.m_listHGuide.Count; idxHGuid++)
          {
            deltaY = Math.Min(deltaY, Math.Abs(newLocation.Y - Document.m_listHGuide[idxHGuid]));
          }
          for (int idxVGuid = 0; idxVGuid < Document.m_listVGuide.Count; idxVGuid++)
          {
            deltaX = Math.Min(deltaX, Math.Abs(newLocation.X - Document.m_listVGuide[idxVGuid]));
          }
          // Within 3 document units of a guide, the closer direction decides the cursor; a tie
          // shows the vertical split.
          if (deltaX <= 3F || deltaY <= 3F)
          {
            if (deltaY < deltaX)
            {
              ItiApp.MainFrame.Workspace.Cursor = Cursors.HSplit;
            }
            else
            {
              ItiApp.MainFrame.Workspace.Cursor = Cursors.VSplit;
            }
            return;
          }
        }
        break;

      // 객체 생성하는 경우
      case ItiEnumCreateOption.createText:
      case ItiEnumCreateOption.createImage:
      case ItiEnumCreateOption.createShap:
      case ItiEnumCreateOption.createRectSet:
      case ItiEnumCreateOption.createTableLinker:
      case ItiEnumCreateOption.createRecogRegion:
      case ItiEnumCreateOption.createLabelTable:
      case ItiEnumCreateOption.createChecker:
      case ItiEnumCreateOption.createQrcode:
        {
          // Left-dragging in a create tool stretches the new object from the press point, so
          // dragging up-left still gives a positive size.
          if (this.ObjectCount > 0 && Control.MouseButtons == MouseButtons.Left && m_bDragging == true)
          {
            _selected_objects[0].m_bIsCreating = true;
          }
          if (this.ObjectCount > 0 && m_ptLBtnDown.X >= -Document.BackgroundImage.Width/2 && m_ptLBtnDown.Y >= -Document.BackgroundImage.Height/2
            && Control.MouseButtons == MouseButtons.Left && m_bDragging == true)
          {
            RectangleF rt = new RectangleF(new PointF(Math.Min(location.X, m_ptLBtnDown.X), Math.Min(location.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(location.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - location.Y)));
            _selected_objects[0].Region = rt;
            if (this._selected_objects[0] is ItiRect && ItiApp.MainFrame.textOneClickMode == true)
            {
              if (Control.ModifierKeys == Keys.Alt)
                (this._selected_objects[0] as ItiRect).Is1ClickCreating = false;
              else
                (this._selected_objects[0] as ItiRect).Is1ClickCreating = true;
            }
            // Snapping is told which corner the drag moves toward. The old direction is restored
            // afterwards, so the setting only lasts for this resize. A drag level with the press
            // point on either axis keeps the old direction.
            ItiGridSnapDirection oldDirect = Document.m_itiGridSnapDirect;
            if (location.X < m_ptLBtnDown.X && location.Y < m_ptLBtnDown.Y)
            {
              Document.m_itiGridSnapDirect = ItiGridSnapDirection.LeftTop;
            }
            else if (location.X < m_ptLBtnDown.X && location.Y > m_ptLBtnDown.Y)
            {
              Document.m_itiGridSnapDirect = ItiGridSnapDirection.LeftBottom;
            }
            else if (location.X > m_ptLBtnDown.X && location.Y > m_ptLBtnDown.Y)
            {
              Document.m_itiGridSnapDirect = ItiGridSnapDirection.RightBottom;
            }
            else if (location.X > m_ptLBtnDown.X && location.Y < m_ptLBtnDown.Y)
            {
              Document.m_itiGridSnapDirect = ItiGridSnapDirection.RightTop;
            }
            this.bIsObjectResize = true;
            this.m_itiResizeState = ItiEnumResize.resizeRound;

            this.ResizeObject(sender, location, 2);
            Document.m_itiGridSnapDirect = oldDirect;
          }

          // One-click text mode previews the field found around the pointer from the edge-detect
          // image; Alt clears the preview. While a label table is edited the preview is clipped to
          // it.
          if (m_itiCreateOption == ItiEnumCreateOption.createText && ItiApp.MainFrame.textOneClickMode == true)
          {
            if (Control.ModifierKeys == Keys.Alt)
              _previewRect41Click.X = _previewRect41Click.Y = _previewRect41Click.Width = _previewRect41Click.Height = 0;
            else
            {
              if(bClicked == true)
                _previewRect41Click = BelneTo.Objects.ItiRect.GetOneClickRect(m_ptLBtnDown, location, Document.Background4EdgeDetect, szBackgroundImage);
              else
                _previewRect41Click = BelneTo.Objects.ItiRect.GetOneClickRect(location, location, Document.Background4EdgeDetect, szBackgroundImage);
              if (ItiApp.MainFrame.ForcedEdit_LabelTable != null
                && ItiApp.MainFrame.ForcedEdit_LabelTable.State == BelneTo.Objects.ItiLabelTable.ItiLabelTableState.EDITING)
              {
                _previewRect41Click.Intersect(ItiApp.MainFrame.ForcedEdit_LabelTable.Region);
              }
            }
            this._preview1ClickObject.Region = _previewRect41Click;
          }

          (sender as PictureBox).Cursor = cursor_cross;
          // Only clicks, or one-click text previews, fall through to repaint; other create moves
          // return early because the resize already redraws.
          if (bClicked == true)
            ;
          else if (m_itiCreateOption == ItiEnumCreateOption.createText)
          {
            if (ItiApp.MainFrame.textOneClickMode == false)
              return;
          }
          else
          {
            return;
          }
        }
        ItiApp.MainFrame.Workspace.Invalidate();

        break;
      // 눈금자에서 x,y좌표 설정하는곳
      case ItiEnumCreateOption.changeOriginal:
        ItiApp.MainFrame.DrawCoordinate(e.Location);
        (sender as PictureBox).Cursor = Cursors.Cross;
        return;
      case ItiEnumCreateOption.createHGuide:
        ItiApp.MainFrame.DrawCoordinate(e.Location);
        (sender as PictureBox).Cursor = Cursors.HSplit;
        return;
      case ItiEnumCreateOption.createVGuide:
        ItiApp.MainFrame.DrawCoordinate(e.Location);
        (sender as PictureBox).Cursor = Cursors.VSplit;
        return;
    }
  }

  /// <summary>
  /// Shows the child panel whose Text matches the first selected object's ToString, or "Common". It
  /// does nothing when nothing is selected or no panel matches. Errors are logged, not thrown.
  /// </summary>
  public void ShowProperty(Panel panelProperty , ToolStripMenuItem titleItem, bool bCommon)
  {
    try
    {
      if (this.ObjectCount < 1)
        return;
      // The panel must sit two levels inside a SplitContainer; the cast throws on any other
      // parent, which the catch logs.
      SplitContainer splitCon = (SplitContainer)panelProperty.Parent.Parent;
      if (splitCon == null)
        return;
      string name = _selected_objects[0].ToString();
      Control showPanel = null;
      if (bCommon == true)
      {
        name = "Common";
      }
      foreach (Control control in panelProperty.Controls)
      {
        if (control.Text == name)
        {
          showPanel = control;
          break;
        }
      }
      panelProperty.Visible = true;
      if (showPanel == null)
      {
        return;
      }
      foreach (Control control in panelProperty.Controls)
      {
        if (control != showPanel)
        {
          control.Visible = false;
        }
        else
        {
          // A panel that is already showing is only repainted; returning here leaves any later
          // panels unhidden.
          if (control.Visible == true)
          {
            control.Invalidate(true);
            return;
          }
        }
      }
      showPanel.Visible = true;
    }
    catch (Exception ex)
    {
      ItiApp.WriteBJYLogFile(ex.ToString());
    }
  }

  /// <summary>
  /// Same matching as the panel version, but the form is also resized to fit the panel it shows.
  /// </summary>
  internal void ShowProperty(ItiPrpDlgFrame formProperty, ToolStripMenuItem menuStripTitlebarProperty, bool bCommon)
  {
    try
    {
      if (this.ObjectCount < 1)
        return;
      string name = _selected_objects[0].ToString();
      Control showPanel = null;
      if (bCommon == true)
      {
        name = "Common";
      }
      foreach (Control control in formProperty.Controls)
      {
        if (control.Text == name)
        {
          showPanel = control;
          break;
        }
      }
      if (showPanel == null)
      {
        return;
      }
      foreach (Control control in formProperty.Controls)
      {
        if (control != showPanel)
        {
          control.Visible = false;
        }
        else
        {
          if (control.Visible == true)
          {
            control.Invalidate(true);
            return;
          }
        }
      }
      // The form is sized before the panel is shown so it does not appear first at the old size.
      formProperty.ClientSize = showPanel.PreferredSize;
      showPanel.Visible = true;
    }
    catch (Exception ex)
    {
      ItiApp.WriteBJYLogFile(ex.ToString());
    }
  }
}
}
