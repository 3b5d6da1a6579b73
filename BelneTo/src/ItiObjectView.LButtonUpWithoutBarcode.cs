/*
 * Finishes a left-button drag or click on the drawing workspace and turns it into an edit of the
 * document. On_LButtonUp converts the mouse position to document coordinates centred on the
 * background image. In formula-pick mode it reports the clicked text box. Otherwise it acts on
 * m_itiCreateOption. In select mode it handles rubber-band selection, placing or moving dragged
 * objects (m_listCopiedObj), resizing, click toggles, label-table cell entry, check toggling and
 * guide deletion. In create modes it finalizes or discards the new object, which is always
 * _selected_objects[0]. Unless a branch returns early, the drag state (m_ptLBtnDown, guides,
 * resize flags) is reset at the end.
 */
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.ItiRectSet;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelneTo
{
  internal partial class ItiObjectView : IDisposable
  {
    /// <summary>
    /// Runs only when m_bDragging is set, and every exit after that point leaves it cleared. Early
    /// returns below skip the shared reset at the end of the method, so on those paths m_ptLBtnDown
    /// and the resize flags keep their values.
    /// </summary>
    public void On_LButtonUp(object sender, MouseEventArgs e)
    {
      if (!this.m_bDragging)
        return;
      // m_bDragging is cleared before any other check, so a release that bails out on zoom or on
      // the double-click flag still ends the drag.
      this.m_bDragging = false;
      // A zoom of zero or less would make the coordinate conversion meaningless, so the release is
      // ignored.
      if ((double) ItiApp.MainFrame.Document.m_fZoom <= 0.0)
        return;
      // A release inside the double-click period only consumes the flag. Nothing else runs, not
      // even the final reset of m_ptLBtnDown.
      if (this.bDoubleClickPeriod)
      {
        this.bDoubleClickPeriod = false;
      }
      else
      {
        // The mouse position is converted either to logical pixels or to document units, depending
        // on the global display-unit setting. Every later comparison against m_ptLBtnDown assumes
        // the press was converted the same way.
        PointF pointF = !ItiDocument.DisplaySystemPixelUnit ? this.ConvertToUnitPoint(e.Location) : this.ConvertToLogicPixel(e.Location);
        // Shifts the origin to the centre of the background image. With a 1000×800 image, a
        // logical point (600, 300) becomes (100, -100). The halves use integer division, so an odd
        // width of 1001 still subtracts 500.
        pointF.X -= (float) (this.Document.BackgroundImage.Width / 2);
        pointF.Y -= (float) (this.Document.BackgroundImage.Height / 2);
        // Paper size on screen, used only by the one-click text rectangle below. In unit mode each
        // dimension is scaled by 72/100; for example, a width of 850 gives 612. In pixel mode it
        // is scaled by the background image's resolution over 100. In landscape, width and height
        // are swapped before scaling.
        SizeF sizeF = this.Document.m_bPrintPortrait ? (!ItiDocument.DisplaySystemPixelUnit ? new SizeF((float) this.Document.m_PaperSize.Width * 72f / 100f, (float) this.Document.m_PaperSize.Height * 72f / 100f) : new SizeF((float) this.Document.m_PaperSize.Width * this.Document.BackgroundImage.HorizontalResolution / 100f, (float) this.Document.m_PaperSize.Height * this.Document.BackgroundImage.VerticalResolution / 100f)) : (!ItiDocument.DisplaySystemPixelUnit ? new SizeF((float) this.Document.m_PaperSize.Height * 72f / 100f, (float) this.Document.m_PaperSize.Width * 72f / 100f) : new SizeF((float) this.Document.m_PaperSize.Height * this.Document.BackgroundImage.HorizontalResolution / 100f, (float) this.Document.m_PaperSize.Width * this.Document.BackgroundImage.VerticalResolution / 100f));
        // Formula-pick mode: the click chooses the text box whose reference goes into the formula
        // being edited, instead of changing the selection.
        if (this.Document.IsSelectObjectModeForFormulaEdit)
        {
          // GetObjectOnPoint may return null or a non-text object. In that case nothing is
          // reported, the pick mode stays on, and only m_ptLBtnDown is reset.
          ItiDrawObject objectOnPoint = this.GetObjectOnPoint(pointF, sender, true, true, false);
          // Clicking an object that is already selected leaves pick mode unchanged, and the method
          // returns without the final reset.
          if (this._selected_objects.IndexOf(objectOnPoint) != -1)
            return;
          if (objectOnPoint is ItiRect)
          {
            // By operator precedence this reads (Index >= 0 and label null) or label empty. A text
            // box that is not a table cell is reported as "n" followed by its index; for example,
            // index 12 gives "n12". A table-cell text box is reported by its cell label, which
            // also serves as its name.
            if (((ItiRect) objectOnPoint).Index >= 0 && ((ItiRect) objectOnPoint).m_TableCellLabel == null || ((ItiRect) objectOnPoint).m_TableCellLabel == "")
            {
              this.Document.SelectedObjectIdx = "n" + ((ItiRect) objectOnPoint).Index;
              this.Document.SelectedObjectName = objectOnPoint.Name;
            }
            else
            {
              this.Document.SelectedObjectIdx = ((ItiRect) objectOnPoint).m_TableCellLabel;
              this.Document.SelectedObjectName = this.Document.SelectedObjectIdx;
            }
            // Pick mode ends after one successful pick, and ShowProperty is called so the property
            // panel can take the picked reference.
            this.Document.IsSelectObjectModeForFormulaEdit = false;
            ItiApp.MainFrame.ShowProperty();
          }
          // This path resets the press point to (0,0), not to the (-1,-1) used by the shared reset
          // of the normal path.
          this.m_ptLBtnDown = new PointF();
        }
        else
        {
          // The last rubber-band rectangle is cleared here. The select branch recomputes it only
          // when nothing is selected.
          if (!this.rtLastSelect.IsEmpty)
            this.rtLastSelect = new RectangleF();
          // rectangleF is filled by each creation case with the normalized drag rectangle:
          // top-left at the smaller coordinates, size as absolute differences.
          RectangleF rectangleF = new RectangleF();
          // A press recorded left of or above the background image's top-left corner is ignored.
          // In centred coordinates that is below -W/2 or -H/2; for a 1000-wide image, a press at x
          // = -520 ends here without the shared reset.
          if ((double) this.m_ptLBtnDown.X < (double) (-this.Document.BackgroundImage.Width / 2) || (double) this.m_ptLBtnDown.Y < (double) (-this.Document.BackgroundImage.Height / 2))
            return;
          // Formula cells for text boxes are written to this spreadsheet. When running from the
          // command line, the application-level sheet is used instead of the main frame's.
          FarPoint.Win.Spread.SheetView sheet = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;
          switch (this.m_itiCreateOption)
          {
            case ItiEnumCreateOption.select:
              // Rubber-band selection runs only when nothing is selected and no guide is selected.
              // Otherwise the release finishes a move, copy, resize or click on the current
              // selection.
              if (this.ObjectCount < 1 && this.m_listSelectedHGuide.Count < 1 && this.m_listSelectedVGuide.Count < 1)
              {
                // The selection rectangle is normalized so dragging up-left works. A press at
                // (50,80) released at (10,20) gives the rectangle (10,20,40,60).
                this.rtLastSelect = new RectangleF(new PointF(Math.Min(this.m_ptLBtnDown.X, pointF.X), Math.Min(this.m_ptLBtnDown.Y, pointF.Y)), new SizeF(Math.Abs(this.m_ptLBtnDown.X - pointF.X), Math.Abs(this.m_ptLBtnDown.Y - pointF.Y)));
                // Only Ctrl pressed alone (exact equality) keeps the existing selection and adds
                // to it. Any other modifier combination clears the selection first.
                if (Control.ModifierKeys != Keys.Control)
                  this.ClearSelectObjectList(sender, true);
                List<ItiDrawObject> listObjects = this.Document.m_listObjects;
                // While a label table is in cell-editing mode, only the objects created for that
                // table's cells can be band-selected. The list is built from its five new-cell
                // collections.
                if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                {
                  listObjects = new List<ItiDrawObject>();
                  foreach (ItiDrawObject newCellRect in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellRects)
                    listObjects.Add(newCellRect);
                  foreach (ItiDrawObject newCellShape in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellShapes)
                    listObjects.Add(newCellShape);
                  foreach (ItiDrawObject newCellCheck in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellChecks)
                    listObjects.Add(newCellCheck);
                  foreach (ItiDrawObject newCellImage in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellImages)
                    listObjects.Add(newCellImage);
                  foreach (ItiDrawObject itiDrawObject in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellQrcode)
                    listObjects.Add(itiDrawObject);
                }
                foreach (ItiDrawObject itiDrawObject in listObjects)
                {
                  // A group is never selected as a whole by the band. Each member is tested on its
                  // own with ContainObjectWithinRegion. A band of zero width or height, as from a
                  // plain click, selects nothing.
                  if (itiDrawObject is ItiGroup && this.rtLastSelect.Width != 0.0 && this.rtLastSelect.Height != 0.0)
                  {
                    foreach (ItiDrawObject groupObject in ((ItiGroup) itiDrawObject).m_listGroupObject)
                    {
                      // The SetSelection check keeps an object from being added twice, for example
                      // when Ctrl keeps an earlier selection.
                      if (this.ContainObjectWithinRegion(groupObject) && !groupObject.SetSelection)
                      {
                        this._selected_objects.Add(groupObject);
                        groupObject.SetSelection = true;
                        // Text boxes caught by the band get m_bInputTextStatus set.
                        if (groupObject is ItiRect)
                          ((ItiRect) groupObject).m_bInputTextStatus = true;
                      }
                    }
                  }
                  else if (this.rtLastSelect.Width != 0.0 && this.rtLastSelect.Height != 0.0 && this.ContainObjectWithinRegion(itiDrawObject) && !itiDrawObject.SetSelection)
                  {
                    this._selected_objects.Add(itiDrawObject);
                    itiDrawObject.SetSelection = true;
                    if (itiDrawObject is ItiRect)
                      ((ItiRect) itiDrawObject).m_bInputTextStatus = true;
                  }
                }
                ItiApp.MainFrame.ShowProperty();
                ItiApp.MainFrame.Workspace.Invalidate();
              }
              else
              {
                // A non-empty m_listCopiedObj means the drag was a move or copy of the selection.
                // The swap below exchanges the two lists: the objects selected during the drag go
                // to m_listCopiedObj, and the previous contents of m_listCopiedObj become the
                // selection.
                if (this.m_listCopiedObj.Count > 0)
                {
                  ItiApp.DontRefresh = false;
                  List<ItiDrawObject> itiDrawObjectList = new List<ItiDrawObject>();
                  itiDrawObjectList.AddRange((IEnumerable<ItiDrawObject>) this.m_listCopiedObj);
                  this.m_listCopiedObj.Clear();
                  this.m_listCopiedObj.AddRange((IEnumerable<ItiDrawObject>) this._selected_objects);
                  this._selected_objects.Clear();
                  this._selected_objects.AddRange((IEnumerable<ItiDrawObject>) itiDrawObjectList);
                  itiDrawObjectList.Clear();
                  ItiApp.MainFrame._iti6document.IsModified = true;
                  bool flag = false;
                  // Here Ctrl is tested as a bit, so Ctrl with Shift or Alt still counts. The band
                  // selection and the click-toggle tests use exact equality instead.
                  bool bCtrlOn = (Control.ModifierKeys & Keys.Control) == Keys.Control;
                  if (bCtrlOn)
                  {
                    // Counts how many objects placing the dragged set would add: objects not yet
                    // in the document, with a group counting as its member count. For example, a
                    // document of 1990 objects plus a group of 8 and 3 single objects gives 2001,
                    // which exceeds 2000. The error is then shown.
                    int num = 0;
                    foreach (ItiDrawObject itiDrawObject in this.m_listCopiedObj)
                    {
                      ItiDrawObject itiDrawObject2 = itiDrawObject;
                      if (this.Document.m_listObjects.IndexOf(itiDrawObject2) < 0)
                      {
                        if (itiDrawObject is ItiGroup)
                          num += ((ItiGroup) itiDrawObject).m_listGroupObject.Count;
                        else
                          ++num;
                      }
                    }
                    if (ItiDocument.GetObjectsCount(this.Document.m_listObjects) + num > 2000)
                    {
                      MessageBox.Show(BelneTo.Properties.Resources.ErrorOverloadObject, Application.ProductName);
                      ItiApp.MainFrame.UpdateToolStrip();
                      ItiApp.MainFrame.Workspace.Invalidate();
                      // When over the limit, bCtrlOn is cleared. The release then falls through to
                      // the non-Ctrl branch below, which applies the drag as a move of the
                      // selected objects.
                      bCtrlOn = false;
                    }
                  }
                  // Ctrl branch: the dragged objects in m_listCopiedObj become new document
                  // objects, each with a fresh index. The previous selection is kept aside in
                  // itiDrawObjectList1 so it can be restored if nothing is placed.
                  if (bCtrlOn)
                  {
                    List<ItiDrawObject> itiDrawObjectList1 = new List<ItiDrawObject>();
                    itiDrawObjectList1.AddRange((IEnumerable<ItiDrawObject>) this._selected_objects);
                    foreach (ItiDrawObject itiDrawObject in this._selected_objects)
                      itiDrawObject.SetSelection = false;
                    this._selected_objects.Clear();
                    foreach (ItiDrawObject itiDrawObject in this.m_listCopiedObj)
                    {
                      ItiDrawObject itiDrawObject2 = itiDrawObject;
                      // Objects flagged m_bSnapOneself are skipped entirely. They are neither
                      // selected nor added to the document.
                      if (!itiDrawObject2.m_bSnapOneself)
                      {
                        itiDrawObject2.m_bIsCreating = false;
                        itiDrawObject2.SetSelection = true;
                        itiDrawObject2.SetCopying = false;
                        itiDrawObject2.SetPreview = false;
                        itiDrawObject2.EndResize();
                        if (itiDrawObject2 is ItiRect)
                        {
                          ItiRect itiRect = itiDrawObject2 as ItiRect;
                          // A placed text box needs its own index because its spreadsheet cell is
                          // row Index-1. Column 499 is used for text boxes inside a label table
                          // and column 500 otherwise.
                          itiRect.Index = this.Document.GetAvailableObjectIndex(typeof (ItiRect));
                          this._selected_objects.Add(itiDrawObject2);
                          try
                          {
                            if (itiRect.TextMode == ItiRectTextMode.Formula)
                            {
                              // Every "n" in the formula is replaced by "SF" or "SG", depending on
                              // the label-table flag, and every "t" is then removed before the
                              // formula is written to the sheet.
                              string str = itiRect.Formula.Replace("n", itiRect.IsInLabelTable ? "SF" : "SG");
                              string formula = str.Replace("t", "");
                              sheet.SetFormula(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, formula);
                            }
                            else
                            {
                              // For non-formula text the cell formula is cleared first, then the
                              // value is set. Date boxes, and boxes with an empty m_strNumerical,
                              // store Text; all others store m_strNumerical.
                              sheet.SetFormula(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, "");
                              if (itiRect.TextMode == ItiRectTextMode.Date || itiRect.m_strNumerical == "")
                                sheet.SetValue(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, (object) itiRect.Text);
                              else
                                sheet.SetValue(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, (object) itiRect.m_strNumerical);
                            }
                          }
                          catch (Exception ex)
                          {
                            // Any sheet failure is only logged, so placing the object still
                            // completes.
                            ItiApp.WriteEVNETECLogFile(ex.ToString());
                          }
                          ItiLabelTable forcedEditLabelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
                          if (forcedEditLabelTable != null && forcedEditLabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                          {
                            // The sheet column above was chosen from IsInLabelTable before it is
                            // set true here. The box is then registered as a new cell of the table
                            // being edited.
                            itiRect.IsInLabelTable = true;
                            forcedEditLabelTable.NewCellRects.Add(itiRect);
                          }
                        }
                        else if (itiDrawObject2 is ItiGroup)
                        {
                          // Group members get new indexes one at a time. Each is added to
                          // m_listObjects right after numbering, so the next
                          // GetAvailableObjectIndex call in this loop sees the members already
                          // numbered. Only members whose SetSelection is set join the selection;
                          // the group itself does not.
                          foreach (ItiDrawObject groupObject in ((ItiGroup) itiDrawObject2).m_listGroupObject)
                          {
                            if (groupObject.SetSelection)
                              this._selected_objects.Add(groupObject);
                            groupObject.Index = this.Document.GetAvailableObjectIndex(groupObject.GetType());
                            this.Document.m_listObjects.Add(groupObject);
                            if (groupObject is ItiRect)
                            {
                              ItiRect itiRect = groupObject as ItiRect;
                              try
                              {
                                if (itiRect.TextMode == ItiRectTextMode.Formula)
                                {
                                  string str = itiRect.Formula.Replace("n", itiRect.IsInLabelTable ? "SF" : "SG");
                                  string formula = str.Replace("t", "");
                                  sheet.SetFormula(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, formula);
                                }
                                else
                                {
                                  sheet.SetFormula(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, "");
                                  if (itiRect.TextMode == ItiRectTextMode.Date || itiRect.m_strNumerical == "")
                                    sheet.SetValue(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, (object) itiRect.Text);
                                  else
                                    sheet.SetValue(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, (object) itiRect.m_strNumerical);
                                }
                              }
                              catch (Exception ex)
                              {
                                ItiApp.WriteEVNETECLogFile(ex.ToString());
                              }
                            }
                          }
                          // The temporary member entries are removed again after numbering. Only
                          // the group object itself is added to the document list below.
                          foreach (ItiDrawObject groupObject in ((ItiGroup) itiDrawObject2).m_listGroupObject)
                            this.Document.m_listObjects.Remove(groupObject);
                        }
                        else
                        {
                          // Checks, shapes, images and QR codes each get a fresh index for their
                          // own type. While a label table is being edited, each is also added to
                          // the matching new-cell list of that table.
                          ItiLabelTable forcedEditLabelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
                          if (itiDrawObject2 is ItiCheck)
                          {
                            ItiCheck itiCheck = itiDrawObject2 as ItiCheck;
                            itiCheck.Index = this._document.GetAvailableObjectIndex(typeof (ItiCheck));
                            this._selected_objects.Add(itiDrawObject2);
                            if (forcedEditLabelTable != null && forcedEditLabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                              forcedEditLabelTable.NewCellChecks.Add(itiCheck);
                          }
                          else if (itiDrawObject2 is ItiShape)
                          {
                            ItiShape itiShape = itiDrawObject2 as ItiShape;
                            itiShape.Index = this._document.GetAvailableObjectIndex(typeof (ItiShape));
                            this._selected_objects.Add(itiDrawObject2);
                            if (forcedEditLabelTable != null && forcedEditLabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                              forcedEditLabelTable.NewCellShapes.Add(itiShape);
                          }
                          else if (itiDrawObject2 is ItiImage)
                          {
                            ItiImage itiImage = itiDrawObject2 as ItiImage;
                            itiImage.Index = this._document.GetAvailableObjectIndex(typeof (ItiImage));
                            this._selected_objects.Add(itiDrawObject2);
                            if (forcedEditLabelTable != null && forcedEditLabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                              forcedEditLabelTable.NewCellImages.Add(itiImage);
                          }
                          else if (itiDrawObject2 is ItiQRCode)
                          {
                            ItiQRCode itiQrCode = itiDrawObject2 as ItiQRCode;
                            itiQrCode.Index = this._document.GetAvailableObjectIndex(typeof (ItiQRCode));
                            this._selected_objects.Add(itiDrawObject2);
                            if (forcedEditLabelTable != null && forcedEditLabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                              forcedEditLabelTable.NewCellQrcode.Add(itiQrCode);
                          }
                          else
                          {
                            itiDrawObject2.Index = this._document.GetAvailableObjectIndex(itiDrawObject2.GetType());
                            this._selected_objects.Add(itiDrawObject2);
                          }
                        }
                        // An undo snapshot is recorded before each object is added, and only for
                        // objects not already in the document.
                        if (this.Document.m_listObjects.IndexOf(itiDrawObject2) < 0)
                        {
                          ItiUndoRedoAction.Add(this.Document, 0, int.MaxValue);
                          this.Document.m_listObjects.Add(itiDrawObject2);
                        }
                        // Placing a table-style object sets flag, which later puts the other
                        // selected objects into preview.
                        if (itiDrawObject2 is ItiRectSet)
                          flag = true;
                      }
                    }
                    // If nothing ended up selected, for example because every dragged object had
                    // m_bSnapOneself set, the selection from before the swap is restored and
                    // reselected.
                    if (this.ObjectCount == 0)
                    {
                      this._selected_objects.AddRange((IEnumerable<ItiDrawObject>) itiDrawObjectList1);
                      foreach (ItiDrawObject itiDrawObject in this._selected_objects)
                        itiDrawObject.SetSelection = true;
                    }
                    itiDrawObjectList1.Clear();
                    itiDrawObjectList1 = (List<ItiDrawObject>) null;
                  }
                  else
                  {
                    // Move branch: index walks m_listCopiedObj in step with the selection, and
                    // advances only when geometry is taken from it. Locked objects neither move
                    // nor consume an entry.
                    int index = 0;
                    for (int i = 0; i < this.ObjectCount; ++i)
                    {
                      ItiDrawObject selectedObject = this._selected_objects[i];
                      if (!selectedObject.SetLockRegion)
                      {
                        selectedObject.EndResize();
                        selectedObject.SetPreview = false;
                        ItiDrawObject itiDrawObject = (ItiDrawObject) null;
                        if (index < this.m_listCopiedObj.Count)
                        {
                          itiDrawObject = this.m_listCopiedObj[index];
                          // All members of one group share a single ItiGroup entry in
                          // m_listCopiedObj. Only the first selected member of each parent copies
                          // that region onto the parent. For example, with selection [a1, a2 in
                          // group G, b] and entries [G copy, b copy], a1 moves G, a2 is skipped,
                          // and b takes the second entry.
                          if (selectedObject.m_bIsGroupMember && selectedObject.m_itiGroupParent != null)
                          {
                            bool flag3 = false;
                            for (int index1 = 0; index1 < i; ++index1)
                            {
                              if (this._selected_objects[index1].m_bIsGroupMember && this._selected_objects[index1].m_itiGroupParent != null && this._selected_objects[index1].m_itiGroupParent == selectedObject.m_itiGroupParent)
                              {
                                flag3 = true;
                                break;
                              }
                            }
                            if (!flag3 && itiDrawObject is ItiGroup)
                            {
                              this._selected_objects[i].m_itiGroupParent.EndResize();
                              this._selected_objects[i].m_itiGroupParent.Region = itiDrawObject.Region;
                              ++index;
                            }
                          }
                          else
                          {
                            // A stand-alone object takes all four geometry properties from its
                            // dragged counterpart: region, centre, size and rotation.
                            selectedObject.Region = itiDrawObject.Region;
                            selectedObject.Center = itiDrawObject.Center;
                            selectedObject.Size = itiDrawObject.Size;
                            selectedObject.Curl = itiDrawObject.Curl;
                            ++index;
                            if (selectedObject is ItiRectSet)
                              flag = true;
                          }
                        }
                      }
                    }
                    ItiLabelTable forcedEditLabelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
                    // Outside label-table editing, each moved object is first cloned and its list
                    // slot temporarily restored to the object saved at press time. The undo
                    // snapshot is recorded in that state, and then the clones go back into the
                    // slots. This lets undo return to the pre-drag state. _old_selected_indexs and
                    // _old_selected_objects must be parallel lists, and slots of -1 are skipped.
                    if (forcedEditLabelTable == null || forcedEditLabelTable.State != ItiLabelTable.ItiLabelTableState.EDITING)
                    {
                      // bNoIncreaseIndex is raised while cloning and swapping, and lowered after
                      // the selection is rebuilt.
                      ItiApp.bNoIncreaseIndex = true;
                      List<ItiDrawObject> itiDrawObjectList1 = new List<ItiDrawObject>();
                      for (int index1 = 0; index1 < this._old_selected_indexs.Count; ++index1)
                      {
                        int oldSelectedIndex = this._old_selected_indexs[index1];
                        if (oldSelectedIndex > -1)
                        {
                          ItiDrawObject itiDrawObject = ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex].Clone() as ItiDrawObject;
                          itiDrawObjectList1.Add(itiDrawObject);
                          ItiApp.MainFrame.Document.m_listObjects.RemoveAt(oldSelectedIndex);
                          ItiDrawObject oldSelectedObject = this._old_selected_objects[index1];
                          // Text boxes, table links and QR codes saved at press time are refreshed
                          // before going back into the list for the snapshot.
                          if (oldSelectedObject is ItiRect)
                            oldSelectedObject.Refresh();
                          else if (oldSelectedObject is ItiTableLink)
                            oldSelectedObject.Refresh();
                          else if (oldSelectedObject is ItiQRCode)
                            oldSelectedObject.Refresh();
                          ItiApp.MainFrame.Document.m_listObjects.Insert(oldSelectedIndex, this._old_selected_objects[index1]);
                        }
                      }
                      ItiUndoRedoAction.Add(this.Document, 0, int.MaxValue);
                      int index2 = 0;
                      for (int index1 = 0; index1 < this._old_selected_indexs.Count; ++index1)
                      {
                        int oldSelectedIndex = this._old_selected_indexs[index1];
                        if (oldSelectedIndex > -1)
                        {
                          // index2 advances only for non-negative slots, so it stays aligned with
                          // the clones collected in the first pass.
                          ItiDrawObject itiDrawObject = itiDrawObjectList1[index2];
                          if (itiDrawObject is ItiTableLink && (itiDrawObject as ItiTableLink).IsGeneralizedFontSize)
                            itiDrawObject.Refresh();
                          ItiApp.MainFrame.Document.m_listObjects.RemoveAt(oldSelectedIndex);
                          ItiApp.MainFrame.Document.m_listObjects.Insert(oldSelectedIndex, itiDrawObjectList1[index2]);
                          ++index2;
                        }
                      }
                      // The selection is rebuilt from the list slots, because the objects it held
                      // were replaced by clones. A group contributes only its selected members,
                      // never itself.
                      this._selected_objects.Clear();
                      for (int index1 = 0; index1 < this._old_selected_indexs.Count; ++index1)
                      {
                        int oldSelectedIndex = this._old_selected_indexs[index1];
                        if (oldSelectedIndex > -1)
                        {
                          ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex].SetSelection = true;
                          if (!(ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex] is ItiGroup))
                            this._selected_objects.Add(ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex]);
                          if (ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex] is ItiGroup)
                          {
                            foreach (ItiDrawObject groupObject in ((ItiGroup) ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex]).m_listGroupObject)
                            {
                              if (groupObject.SetSelection)
                                this._selected_objects.Add(groupObject);
                            }
                          }
                        }
                      }
                      ItiApp.bNoIncreaseIndex = false;
                    }
                    else
                      ItiUndoRedoAction.Add(this.Document, 0, int.MaxValue);
                  }
                  // When a table-style object was placed or moved, every other selected object is
                  // put into preview.
                  if (flag)
                  {
                    foreach (ItiDrawObject itiDrawObject in this._selected_objects)
                    {
                      if (!(itiDrawObject is ItiRectSet))
                        itiDrawObject.SetPreview = true;
                    }
                  }
                  // The copy/move state is cleared. The break leaves the switch, so guide and
                  // label-table handling below is skipped but the shared reset still runs.
                  this.m_listCopiedObj.Clear();
                  this.m_itiPrevObjCopy = (ItiDrawObject) null;
                  ItiApp.MainFrame.ShowProperty();
                  ItiApp.MainFrame.Workspace.Invalidate();
                  break;
                }
                if (this.ObjectCount > 0)
                {
                  // A texture resize on a table-style object at the head of the selection is
                  // completed with the release point, and nothing else is done for this release.
                  if (this._selected_objects[0] is ItiRectSet && this.bIsTextureResize)
                  {
                    ItiRectSet itiRectSet = this._selected_objects[0] as ItiRectSet;
                    itiRectSet.m_bIsMovingCrossLine = false;
                    ItiApp.MainFrame.Workspace.Cursor = Cursors.Default;
                    itiRectSet.ResizeTexture(sender, pointF, true);
                    this.bIsTextureResize = false;
                    break;
                  }
                  // For table links the break only leaves this loop. The move or resize handling
                  // below still runs for the release.
                  for (int index = 0; index < this._selected_objects.Count; ++index)
                  {
                    if (this._selected_objects[index] is ItiTableLink && this.bIsTextureResize)
                    {
                      ItiTableLink itiTableLink = this._selected_objects[index] as ItiTableLink;
                      if (itiTableLink.m_bIsMovingCrossLine)
                      {
                        itiTableLink.m_bIsMovingCrossLine = false;
                        ItiApp.MainFrame.Workspace.Cursor = Cursors.Default;
                        itiTableLink.ResizeTexture(sender, pointF, true);
                        this.bIsTextureResize = false;
                        // IsGeneralizedFontSize is assigned its own value here.
                        itiTableLink.IsGeneralizedFontSize = itiTableLink.IsGeneralizedFontSize;
                        ItiApp.MainFrame.ShowProperty();
                        break;
                      }
                    }
                  }
                  // The pointer moved between press and release, so the selection was moved or
                  // resized. ResizeObject applies the final point, and the same restore, snapshot
                  // and clone sequence as the move branch records undo.
                  if (this.m_ptLBtnDown != pointF)
                  {
                    this.ResizeObject(sender, pointF, 1);
                    this.bIsObjectResize = false;
                    ItiLabelTable forcedEditLabelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
                    if (forcedEditLabelTable == null || forcedEditLabelTable.State != ItiLabelTable.ItiLabelTableState.EDITING)
                    {
                      List<ItiDrawObject> itiDrawObjectList = new List<ItiDrawObject>();
                      ItiApp.bNoIncreaseIndex = true;
                      for (int index1 = 0; index1 < this._old_selected_indexs.Count; ++index1)
                      {
                        int oldSelectedIndex = this._old_selected_indexs[index1];
                        if (oldSelectedIndex > -1)
                        {
                          ItiDrawObject itiDrawObject = ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex].Clone() as ItiDrawObject;
                          itiDrawObjectList.Add(itiDrawObject);
                          ItiApp.MainFrame.Document.m_listObjects.RemoveAt(oldSelectedIndex);
                          ItiApp.MainFrame.Document.m_listObjects.Insert(oldSelectedIndex, this._old_selected_objects[index1]);
                        }
                      }
                      ItiUndoRedoAction.Add(this.Document, 0, int.MaxValue);
                      int index2 = 0;
                      for (int index1 = 0; index1 < this._old_selected_indexs.Count; ++index1)
                      {
                        int oldSelectedIndex = this._old_selected_indexs[index1];
                        if (oldSelectedIndex > -1)
                        {
                          ItiDrawObject itiDrawObject = itiDrawObjectList[index2];
                          if (itiDrawObject is ItiTableLink && (itiDrawObject as ItiTableLink).IsGeneralizedFontSize)
                            itiDrawObject.Refresh();
                          ItiApp.MainFrame.Document.m_listObjects.RemoveAt(oldSelectedIndex);
                          ItiApp.MainFrame.Document.m_listObjects.Insert(oldSelectedIndex, itiDrawObjectList[index2]);
                          ++index2;
                        }
                      }
                      this._selected_objects.Clear();
                      for (int index1 = 0; index1 < this._old_selected_indexs.Count; ++index1)
                      {
                        int oldSelectedIndex = this._old_selected_indexs[index1];
                        if (oldSelectedIndex > -1)
                        {
                          // Objects taken from the list here also leave preview before being
                          // reselected.
                          ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex].SetPreview = false;
                          ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex].SetSelection = true;
                          if (!(ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex] is ItiGroup))
                            this._selected_objects.Add(ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex]);
                          if (ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex] is ItiGroup)
                          {
                            foreach (ItiDrawObject groupObject in ((ItiGroup) ItiApp.MainFrame.Document.m_listObjects[oldSelectedIndex]).m_listGroupObject)
                            {
                              if (groupObject.SetSelection)
                                this._selected_objects.Add(groupObject);
                            }
                          }
                        }
                      }
                      ItiApp.bNoIncreaseIndex = false;
                    }
                    else
                      ItiUndoRedoAction.Add(this.Document, 0, int.MaxValue);
                  }
                  // A real drag marks the document modified. An unchanged point is treated as a
                  // plain click on the object under it.
                  if (pointF != this.m_ptLBtnDown)
                  {
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    ItiApp.MainFrame.UpdateToolStrip();
                  }
                  else
                  {
                    ItiDrawObject selectedObj = this.GetObjectOnPoint(pointF, sender, true, false, false);
                    // Clicking inside a group resolves to the member under the point, when there
                    // is one.
                    if (selectedObj is ItiGroup)
                    {
                      ItiDrawObject itiDrawObject = this.ObjectContainPoint(selectedObj, pointF, sender, true, false, true);
                      if (itiDrawObject != null)
                        selectedObj = itiDrawObject;
                    }
                    // A plain click without Ctrl or Shift on a text box makes it the only selected
                    // object. Every other selected object has SetSelection cleared first.
                    if (selectedObj is ItiRect && (Control.ModifierKeys & Keys.Control) != Keys.Control && (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                    {
                      ItiRect itiRect = selectedObj as ItiRect;
                      for (int index = 0; index < this.ObjectCount; ++index)
                      {
                        if (itiRect != this._selected_objects[index] as ItiRect)
                          this._selected_objects[index].SetSelection = false;
                      }
                      this._selected_objects.Clear();
                      this._selected_objects.Add(selectedObj);
                      selectedObj.SetSelection = true;
                      // With the registry InputTextStatus setting on, the format box opens right
                      // away if the text editor is candidating. If the editor is hidden, it opens
                      // only when the 1×1 rectangle at e.X/e.Y meets the editor's bounds.
                      if (ItiRegistry.AutoValue.InputTextStatus)
                      {
                        if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.CANDIDATING)
                          ItiApp.MainFrame.ShowItiFormatBox(itiRect);
                        else if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.HIDING)
                        {
                          Rectangle rectangle1 = new Rectangle(ItiApp.MainFrame.TextEditor.Left, ItiApp.MainFrame.TextEditor.Top, ItiApp.MainFrame.TextEditor.Width, ItiApp.MainFrame.TextEditor.Height);
                          Rectangle rectangle2 = new Rectangle(e.X, e.Y, 1, 1);
                          if (rectangle1.IntersectsWith(rectangle2))
                            ItiApp.MainFrame.ShowItiFormatBox(itiRect);
                        }
                      }
                      else
                      {
                        // With the setting off, a click meeting the editor's bounds opens the
                        // format box only when the box already has m_bInputTextStatus. Otherwise
                        // the first such click only sets that flag.
                        Rectangle rectangle1 = new Rectangle(ItiApp.MainFrame.TextEditor.Left, ItiApp.MainFrame.TextEditor.Top, ItiApp.MainFrame.TextEditor.Width, ItiApp.MainFrame.TextEditor.Height);
                        Rectangle rectangle2 = new Rectangle(e.X, e.Y, 1, 1);
                        if (rectangle1.IntersectsWith(rectangle2))
                        {
                          if (itiRect.m_bInputTextStatus)
                            ItiApp.MainFrame.ShowItiFormatBox(itiRect);
                          else
                            itiRect.m_bInputTextStatus = true;
                        }
                      }
                    }
                    // Ctrl or Shift alone on an object that was already selected before this press
                    // (bAddByLBtnDown false) deselects it. A group is deselected only when none of
                    // its members is in the selection.
                    if (selectedObj != null && selectedObj.SetSelection && this._selected_objects.IndexOf(selectedObj) != -1 && !this.bAddByLBtnDown)
                    {
                      if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift)
                      {
                        if (selectedObj is ItiGroup)
                        {
                          bool flag = false;
                          foreach (ItiDrawObject groupObject in (selectedObj as ItiGroup).m_listGroupObject)
                          {
                            if (this._selected_objects.Contains(groupObject))
                            {
                              flag = true;
                              break;
                            }
                          }
                          if (!flag)
                          {
                            this._selected_objects.Remove(selectedObj);
                            selectedObj.SetSelection = false;
                          }
                        }
                        else
                        {
                          this._selected_objects.Remove(selectedObj);
                          selectedObj.SetSelection = false;
                        }
                        // ClearProperty is called when the selection became empty, ShowProperty
                        // otherwise. The break skips the label-table, check and guide handling
                        // below.
                        if (this.ObjectCount == 0)
                          ItiApp.MainFrame.ClearProperty();
                        else
                          ItiApp.MainFrame.ShowProperty();
                        ItiApp.MainFrame.Workspace.Invalidate();
                        break;
                      }
                    }
                    if (selectedObj != null && selectedObj.SetSelection && this._selected_objects.IndexOf(selectedObj) != -1 && selectedObj is ItiLabelTable)
                    {
                      ItiLabelTable itiLabelTable = selectedObj as ItiLabelTable;
                      // A first click on a label table marks it selected. A click on an already
                      // selected table enters editing of the cell under the pointer.
                      if (itiLabelTable.SelState == ItiLabelTable.ItiLabelSel.UNSELECTED)
                        itiLabelTable.SelState = ItiLabelTable.ItiLabelSel.SELECTED;
                      else if (itiLabelTable.SelState == ItiLabelTable.ItiLabelSel.SELECTED)
                      {
                        // The cell is found by dividing the offset into the table by the cell
                        // size. For example, Left 100, Width 300 and 3 columns give cells 100
                        // wide, so x = 250 is column 1. A click on the right edge at x = 400 gives
                        // 3, which the clamp below turns into 2.
                        itiLabelTable.ForcedColIdx = (int) Math.Floor((double) (((float) ((double) pointF.X - (double) itiLabelTable.Region.Left)) / (itiLabelTable.Region.Width / (float) itiLabelTable.m_nNumColumns)));
                        itiLabelTable.ForcedRowIdx = (int) Math.Floor((double) ((pointF.Y - itiLabelTable.Region.Top) / (itiLabelTable.Region.Height / (float) itiLabelTable.m_nNumRows)));
                        itiLabelTable.ForcedColIdx = Math.Max(0, Math.Min(itiLabelTable.ForcedColIdx, itiLabelTable.m_nNumColumns - 1));
                        itiLabelTable.ForcedRowIdx = Math.Max(0, Math.Min(itiLabelTable.ForcedRowIdx, itiLabelTable.m_nNumRows - 1));
                        itiLabelTable.State = ItiLabelTable.ItiLabelTableState.EDITING;
                        // While editing, the workspace goes to select mode if the table already
                        // holds text boxes, or straight to text creation if it holds none.
                        if (itiLabelTable.m_listRects.Count > 0)
                          this.m_itiCreateOption = ItiEnumCreateOption.select;
                        else
                          this.m_itiCreateOption = ItiEnumCreateOption.createText;
                      }
                    }
                    // A check toggles only when its SetSelection matches bPrevCheckObjectSelection
                    // and it has link data. It must also have no table field, or the table data
                    // must not be linked.
                    if (selectedObj != null && selectedObj.SetSelection && (this._selected_objects.IndexOf(selectedObj) != -1 && selectedObj is ItiCheck) && this.bPrevCheckObjectSelection == selectedObj.SetSelection && !(selectedObj as ItiCheck).NoLinkData && ((selectedObj as ItiCheck).TableFieldIndex <= -1 || !ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked))
                    {
                      (selectedObj as ItiCheck).IsChecked = !(selectedObj as ItiCheck).IsChecked;
                      ItiApp.MainFrame._iti6document.IsModified = true;
                    }
                  }
                  ItiApp.MainFrame.ShowProperty();
                  ItiApp.MainFrame.Workspace.Invalidate();
                  break;
                }
              }
              // Guide deletion runs only when guides are unlocked and nothing is selected. The
              // location here is in control coordinates, so a negative x or y means the guide was
              // dragged past the left or top edge.
              if (!this.Document.m_bLockGuid && this.ObjectCount < 1)
              {
                Point position = e.Location;
                if (this.bIsGuideReLocation)
                {
                  int x = position.X;
                  int y = position.Y;
                  // The vertical check comes first, so a release with both x and y negative
                  // deletes only the first selected vertical guide.
                  if (x < 0 && this.m_listSelectedVGuide.Count > 0)
                  {
                    float num = this.m_listSelectedVGuide[0];
                    this.Document.m_listVGuide.Remove(num);
                    this.m_listSelectedVGuide.Remove(num);
                  }
                  else if (y < 0 && this.m_listSelectedHGuide.Count > 0)
                  {
                    float num = this.m_listSelectedHGuide[0];
                    this.Document.m_listHGuide.Remove(num);
                    this.m_listSelectedHGuide.Remove(num);
                  }
                  ItiApp.MainFrame.Workspace.Invalidate();
                }
                this.bIsGuideReLocation = false;
              }
              // Leaves label-table cell editing when the click lands outside the edited cell,
              // unless the head of the selection is itself an object inside the table.
              if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.SelState != ItiLabelTable.ItiLabelSel.UNSELECTED)
              {
                bool headInLabelTable = false;
                if (this._selected_objects.Count > 0)
                {
                  ItiDrawObject headObject = this._selected_objects[0];
                  headInLabelTable = headObject is ItiRect && ((ItiRect) headObject).IsInLabelTable || headObject is ItiCheck && ((ItiCheck) headObject).IsInLabelTable || headObject is ItiImage && ((ItiImage) headObject).IsInLabelTable || headObject is ItiShape && ((ItiShape) headObject).IsInLabelTable || headObject is ItiQRCode && ((ItiQRCode) headObject).IsInLabelTable;
                }
                if (!headInLabelTable)
                {
                  ItiLabelTable forcedEditLabelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
                  // The edited cell's rectangle is the table region split evenly by rows and
                  // columns. For region (100,50,300,200) with 3 columns, 2 rows, column 1 and row
                  // 0, the cell is (200,50,100,100).
                  if (!new RectangleF(forcedEditLabelTable.Region.Left + forcedEditLabelTable.Region.Width / (float) forcedEditLabelTable.m_nNumColumns * (float) forcedEditLabelTable.ForcedColIdx, forcedEditLabelTable.Region.Top + forcedEditLabelTable.Region.Height / (float) forcedEditLabelTable.m_nNumRows * (float) forcedEditLabelTable.ForcedRowIdx, forcedEditLabelTable.Region.Width / (float) forcedEditLabelTable.m_nNumColumns, forcedEditLabelTable.Region.Height / (float) forcedEditLabelTable.m_nNumRows).IntersectsWith(new RectangleF(pointF.X, pointF.Y, 1f, 1f)))
                  {
                    ItiApp.MainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                    ItiApp.MainFrame.ShowProperty();
                    ItiApp.MainFrame.Workspace.Invalidate();
                  }
                }
              }
              break;
            case ItiEnumCreateOption.createText:
              // Each creation case expects the object built during the press to be
              // _selected_objects[0]. With nothing selected, the tool falls back to select mode.
              this.m_bIsObjectCreating = false;
              if (this.ObjectCount <= 0)
              {
                ItiApp.MainFrame.ClearProperty();
                ItiApp.MainFrame.Workspace.Invalidate();
                this.m_itiCreateOption = ItiEnumCreateOption.select;
              }
              else
              {
                rectangleF = new RectangleF(new PointF(Math.Min(pointF.X, this.m_ptLBtnDown.X), Math.Min(pointF.Y, this.m_ptLBtnDown.Y)), new SizeF(Math.Abs(pointF.X - this.m_ptLBtnDown.X), Math.Abs(this.m_ptLBtnDown.Y - pointF.Y)));
                // In one-click mode, unless exactly Alt is held, the text box rectangle is
                // computed by ItiRect.GetOneClickRect from the press point, the release point, the
                // edge-detection background and the paper size. That rectangle replaces the
                // dragged region.
                if (ItiApp.MainFrame.textOneClickMode && Control.ModifierKeys != Keys.Alt)
                {
                  rectangleF = ItiRect.GetOneClickRect(this.m_ptLBtnDown, pointF, this.Document.Background4EdgeDetect, sizeF);
                  this._selected_objects[0].Region = rectangleF;
                }
                // Objects under 9 units in either dimension are discarded by ClearSmallSizeObject.
                // In one-click mode the text tool stays active for the next click.
                if ((double) rectangleF.Size.Width < 9.0 || (double) rectangleF.Size.Height < 9.0)
                {
                  this.ClearSmallSizeObject(sender, ItiEnumCreateOption.createText, 1);
                  if (ItiApp.MainFrame.textOneClickMode)
                    this.m_itiCreateOption = ItiEnumCreateOption.createText;
                  break;
                }
                // The snapshot range covers the whole object list, including the new object.
                ItiUndoRedoAction.Add(this.Document, 0, this.Document.m_listObjects.Count - 1);
                // When a label-table cell is being edited and ProcessRectObjInCellEditing refuses
                // the object, the method returns after marking the press point unused. The shared
                // reset is skipped.
                if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !this.ProcessRectObjInCellEditing())
                {
                  this.m_ptLBtnDown = new PointF(-1f, -1f);
                  return;
                }
                ItiApp.MainFrame.ShowProperty();
                ItiApp.MainFrame.ShowItiFormatBox(this._selected_objects[0] as ItiRect);
                ItiRegistry.AutoValue.LastObjectSize = this._selected_objects[0].Region.Size;
                if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                  ItiApp.MainFrame.ObjectOrderBack();
                ItiApp.MainFrame._iti6document.IsModified = true;
                this._selected_objects[0].m_bIsCreating = false;
                (this._selected_objects[0] as ItiRect).Is1ClickCreating = false;
                this._selected_objects[0].CalcHW(3);
                // The new text box's spreadsheet cell (row Index-1, column 499 or 500) is emptied
                // of formula, value and text, so no content from an earlier box with the same
                // index remains.
                sheet.SetFormula((this._selected_objects[0] as ItiRect).Index - 1, (this._selected_objects[0] as ItiRect).IsInLabelTable ? 499 : 500, "");
                sheet.SetValue((this._selected_objects[0] as ItiRect).Index - 1, (this._selected_objects[0] as ItiRect).IsInLabelTable ? 499 : 500, (object) null);
                sheet.SetText((this._selected_objects[0] as ItiRect).Index - 1, (this._selected_objects[0] as ItiRect).IsInLabelTable ? 499 : 500, "");
                this._selected_objects[0].Invalidate();
              }
              break;
            case ItiEnumCreateOption.createImage:
              this.m_bIsObjectCreating = false;
              if (this.ObjectCount <= 0)
              {
                ItiApp.MainFrame.ClearProperty();
                ItiApp.MainFrame.Workspace.Invalidate();
                this.m_itiCreateOption = ItiEnumCreateOption.select;
              }
              else
              {
                rectangleF = new RectangleF(new PointF(Math.Min(pointF.X, this.m_ptLBtnDown.X), Math.Min(pointF.Y, this.m_ptLBtnDown.Y)), new SizeF(Math.Abs(pointF.X - this.m_ptLBtnDown.X), Math.Abs(this.m_ptLBtnDown.Y - pointF.Y)));
                // Image creation uses the same 9-unit minimum. Once the object is kept, the
                // image-input dialog is shown modally, centred on screen.
                if ((double) rectangleF.Size.Width < 9.0 || (double) rectangleF.Size.Height < 9.0)
                {
                  this.ClearSmallSizeObject(sender, ItiEnumCreateOption.createImage, 1);
                  break;
                }
                ItiUndoRedoAction.Add(this._document, 0, this._document.m_listObjects.Count - 1);
                if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !this.ProcessRectObjInCellEditing())
                {
                  this.m_ptLBtnDown = new PointF(-1f, -1f);
                  return;
                }
                ItiApp.MainFrame.ShowProperty();
                ((Form) new ItiInputImage(ItiInputImageType.INPUT_IMAGE)
                {
                  StartPosition = FormStartPosition.CenterScreen
                }).ShowDialog((IWin32Window) ItiApp.MainFrame);
              }
              break;
            case ItiEnumCreateOption.createShap:
              this.m_bIsObjectCreating = false;
              if (this.ObjectCount <= 0)
              {
                ItiApp.MainFrame.ClearProperty();
                ItiApp.MainFrame.Workspace.Invalidate();
                this.m_itiCreateOption = ItiEnumCreateOption.select;
              }
              else
              {
                rectangleF = new RectangleF(new PointF(Math.Min(pointF.X, this.m_ptLBtnDown.X), Math.Min(pointF.Y, this.m_ptLBtnDown.Y)), new SizeF(Math.Abs(pointF.X - this.m_ptLBtnDown.X), Math.Abs(this.m_ptLBtnDown.Y - pointF.Y)));
                // For shape type 1, the shape is discarded only when both dimensions are under 9,
                // so a 200×2 shape survives. For every other type, either dimension under 9
                // discards it.
                if (ItiRegistry.AutoValue.ItiShapeNType != 1 && ((double) rectangleF.Size.Width < 9.0 || (double) rectangleF.Size.Height < 9.0) || ItiRegistry.AutoValue.ItiShapeNType == 1 && (double) rectangleF.Size.Width < 9.0 && (double) rectangleF.Size.Height < 9.0)
                {
                  this.ClearSmallSizeObject(sender, ItiEnumCreateOption.createShap, 1);
                  break;
                }
                ItiUndoRedoAction.Add(this._document, 0, this._document.m_listObjects.Count - 1);
                RectangleF region = this._selected_objects[0].Region;
                // The region is normalized so a drag toward the top-left still gives a positive
                // width and height.
                this._selected_objects[0].Region = new RectangleF(Math.Min(region.Left, region.Right), Math.Min(region.Top, region.Bottom), Math.Abs(region.Width), Math.Abs(region.Height));
                if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !this.ProcessRectObjInCellEditing())
                {
                  this.m_ptLBtnDown = new PointF(-1f, -1f);
                  return;
                }
                if ((double) region.Width < 0.0)
                {
                  RectangleF reg = this._selected_objects[0].Region;
                  reg.Offset(reg.Width, 0.0f);
                  reg.Size = new SizeF(-reg.Width, reg.Height);
                  this._selected_objects[0].Region = reg;
                }
                if ((double) region.Height < 0.0)
                {
                  RectangleF reg = this._selected_objects[0].Region;
                  reg.Offset(0.0f, reg.Height);
                  reg.Size = new SizeF(reg.Width, -reg.Height);
                  this._selected_objects[0].Region = reg;
                }
                this._selected_objects[0].m_bIsCreating = false;
                this._selected_objects[0].CalcHW(3);
                if (this._selected_objects[0] is ItiShape)
                {
                  ItiShape selectedObject = this._selected_objects[0] as ItiShape;
                  selectedObject.m_shape = this.CreatingShape;
                  // A shape created without a kind is removed from the document list again.
                  if (selectedObject.m_shape == ItiKindShape.nullKind)
                  {
                    this.Document.m_listObjects.Remove((ItiDrawObject) selectedObject);
                  }
                  else
                  {
                    // A new shape takes its style from the registry defaults. Lines and both check
                    // marks are always edged, and every kind except a line also takes the default
                    // angle.
                    selectedObject.m_nNumberOfBorn = ItiRegistry.AutoValue.ItiShapeNumOfBorn;
                    selectedObject.m_nRoundedSize = ItiRegistry.AutoValue.ItiShapeRoundedSize;
                    if (selectedObject.m_shape != ItiKindShape.line)
                      selectedObject.Curl = ItiRegistry.AutoValue.ItiShapeAngle;
                    if (selectedObject.m_shape == ItiKindShape.line || selectedObject.m_shape == ItiKindShape.check1 || selectedObject.m_shape == ItiKindShape.check2)
                      selectedObject.m_bEdged = true;
                    else
                      selectedObject.m_bEdged = ItiRegistry.AutoValue.ItiShapeIsEdged;
                    selectedObject.m_colorPen = ItiRegistry.AutoValue.ItiShapePenColor;
                    selectedObject.m_fPenWidth = ItiRegistry.AutoValue.ItiShapeFPenWidth;
                    selectedObject.m_bDashLine = ItiRegistry.AutoValue.ItiShapeIsDashLine;
                    selectedObject.m_fDash1 = ItiRegistry.AutoValue.ItiShapeFDash1;
                    selectedObject.m_fDash2 = ItiRegistry.AutoValue.ItiShapeFDash2;
                    selectedObject.m_bFilled = ItiRegistry.AutoValue.ItiShapeIsFilled;
                    selectedObject.m_colorBrush = ItiRegistry.AutoValue.ItiShapeBrushColor;
                    selectedObject.m_nFillPattern = ItiRegistry.AutoValue.ItiShapeNFillPattern;
                    selectedObject.m_nLineStyleBegin = ItiRegistry.AutoValue.ItiShapeLineStyleBegin;
                    selectedObject.m_nLineStyleEnd = ItiRegistry.AutoValue.ItiShapeLineStyleEnd;
                    selectedObject.m_fSizeBeginPt = ItiRegistry.AutoValue.ItiShapeSizeBeginPt;
                    selectedObject.m_fSizeEndPt = ItiRegistry.AutoValue.ItiShapeSizeEndPt;
                    selectedObject.Invalidate();
                    ItiApp.MainFrame.ShowProperty();
                    if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                      ItiApp.MainFrame.ObjectOrderBack();
                    ItiApp.MainFrame._iti6document.IsModified = true;
                    // The final size and kind are stored back as defaults for the next shape.
                    ItiRegistry.AutoValue.LastObjectSize = (this._selected_objects[0] as ItiShape).Size;
                    ItiRegistry.AutoValue.ItiShapeNType = (int) (this._selected_objects[0] as ItiShape).m_shape;
                  }
                }
              }
              break;
            case ItiEnumCreateOption.createRectSet:
              rectangleF = new RectangleF(new PointF(Math.Min(pointF.X, this.m_ptLBtnDown.X), Math.Min(pointF.Y, this.m_ptLBtnDown.Y)), new SizeF(Math.Abs(pointF.X - this.m_ptLBtnDown.X), Math.Abs(this.m_ptLBtnDown.Y - pointF.Y)));
              bool flag1 = false;
              this.m_bIsObjectCreating = false;
              // A table set dragged smaller than 9 units in either dimension gets a default
              // 250×250 region at the same top-left.
              if ((double) rectangleF.Size.Width < 9.0 || (double) rectangleF.Size.Height < 9.0)
              {
                rectangleF.Size = new SizeF(250f, 250f);
                rectangleF.Location = new PointF(rectangleF.Left, rectangleF.Top);
                flag1 = true;
              }
              if (this.ObjectCount > 0)
              {
                if (flag1)
                {
                  this._selected_objects[0].Region = rectangleF;
                  this._selected_objects[0].Invalidate();
                }
                ItiRectSet itiRectSet = this._selected_objects[0] as ItiRectSet;
                KeyEventArgs e1 = new KeyEventArgs(Keys.Space);
                ItiApp.MainFrame.Workspace.bTouchSelecting = false;
                // A Space key-up is sent to the main frame, with touch selecting turned off,
                // before the row/column dialog opens.
                ItiApp.MainFrame.MainFrame_KeyUp((object) this, e1);
                ItiDlgRectSetRowColumn setRowColumn = new ItiDlgRectSetRowColumn();
                Form form1 = (Form) setRowColumn;
                IWin32Window owner = (IWin32Window) (Control) sender;
                // Cancelling the dialog removes the new table set and clears the selection and the
                // property panel.
                if (form1.ShowDialog(owner) == DialogResult.OK)
                {
                  ItiUndoRedoAction.Add(this.Document, 0, this.Document.m_listObjects.Count - 1);
                  itiRectSet.m_nNumRows = Convert.ToInt32(setRowColumn.numRow.Value);
                  itiRectSet.m_nNumColumns = Convert.ToInt32(setRowColumn.numCol.Value);
                  this._selected_objects[0].m_bIsCreating = false;
                  this._selected_objects[0].m_bIsCreated = true;
                  this._selected_objects[0].CalcHW(3);
                  RectangleF region = itiRectSet.Region;
                  // Row heights are equal integers: Convert.ToInt32 rounds the float quotient to
                  // the nearest whole number, with ties to even. Height 250 with 3 rows gives 83,
                  // so cumulative bottoms are 83, 166 and 249, and the region shrinks to 249.
                  int num1 = Convert.ToInt32((float) region.Height / (float) itiRectSet.m_nNumRows);
                  int num2 = 0;
                  for (int index = 1; index <= itiRectSet.m_nNumRows; ++index)
                  {
                    num2 += num1;
                    itiRectSet.m_listHeight.Add((float) num2);
                  }
                  region.Height = (float) num2;
                  // Columns are built the same way. Width 250 with 4 columns gives 62.5, which
                  // rounds to 62; bottoms are 62, 124, 186 and 248, and the width becomes 248.
                  int num3 = Convert.ToInt32((float) region.Width / (float) itiRectSet.m_nNumColumns);
                  int num4 = 0;
                  for (int index = 1; index <= itiRectSet.m_nNumColumns; ++index)
                  {
                    num4 += num3;
                    itiRectSet.m_listWidth.Add((float) num4);
                  }
                  region.Width = (float) num4;
                  itiRectSet.Region = region;
                  itiRectSet.Invalidate();
                  ItiApp.MainFrame.ShowProperty();
                  if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                    ItiApp.MainFrame.ObjectOrderBack();
                  ItiApp.MainFrame._iti6document.IsModified = true;
                  ((MainFrame) (sender as Control).FindForm()).UpdateToolStrip();
                  this.m_itiCreateOption = ItiEnumCreateOption.select;
                }
                else
                {
                  this.Document.m_listObjects.Remove(this._selected_objects[0]);
                  this.ClearSelectObjectList(sender, true);
                  ItiApp.MainFrame.ClearProperty();
                  itiRectSet.Invalidate();
                }
              }
              break;
            case ItiEnumCreateOption.createTableLinker:
              rectangleF = new RectangleF(new PointF(Math.Min(pointF.X, this.m_ptLBtnDown.X), Math.Min(pointF.Y, this.m_ptLBtnDown.Y)), new SizeF(Math.Abs(pointF.X - this.m_ptLBtnDown.X), Math.Abs(this.m_ptLBtnDown.Y - pointF.Y)));
              bool tableLinkerSizeErrCorrection = false;
              this.m_bIsObjectCreating = false;
              // A table link under 18 units in either dimension is discarded through
              // ClearSmallSizeObject, and this case ends there.
              if ((double) rectangleF.Size.Width < 18.0 || (double) rectangleF.Size.Height < 18.0)
              {
                rectangleF.Size = new SizeF(250f, 250f);
                rectangleF.Location = new PointF(rectangleF.Left, rectangleF.Top);
                tableLinkerSizeErrCorrection = true;
                this.ClearSmallSizeObject(sender, ItiEnumCreateOption.createTableLinker, 2);
                break;
              }
              if (this.ObjectCount > 0 && this._selected_objects[0] is ItiTableLink)
              {
                ItiUndoRedoAction.Add(this.Document, 0, this.Document.m_listObjects.Count - 1);
                this._selected_objects[0].m_bIsCreating = false;
                this._selected_objects[0].CalcHW(3);
                ItiTableLink selectedObject = (ItiTableLink) this._selected_objects[0];
                if (tableLinkerSizeErrCorrection)
                  selectedObject.Region = rectangleF;
                // Initialize builds the link's text boxes. Each is then set to show zero values.
                selectedObject.Initialize();
                selectedObject.m_bIsCreating = false;
                ItiRegistry.AutoValue.LastObjectSize = this._selected_objects[0].Region.Size;
                for (int index = 0; index < selectedObject.m_listLinkRect.Count; ++index)
                {
                  ItiRect itiRect = selectedObject.m_listLinkRect[index];
                  itiRect.m_bHideZero = false;
                }
                selectedObject.Invalidate();
                // This case calls RefreshProperty rather than ShowProperty, and it leaves the
                // create option unchanged.
                ItiApp.MainFrame.RefreshProperty();
                if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                  ItiApp.MainFrame.ObjectOrderBack();
                ItiApp.MainFrame._iti6document.IsModified = true;
              }
              break;
            case ItiEnumCreateOption.createLabelTable:
              rectangleF = new RectangleF(new PointF(Math.Min(pointF.X, this.m_ptLBtnDown.X), Math.Min(pointF.Y, this.m_ptLBtnDown.Y)), new SizeF(Math.Abs(pointF.X - this.m_ptLBtnDown.X), Math.Abs(this.m_ptLBtnDown.Y - pointF.Y)));
              bool flag2 = false;
              this.m_bIsObjectCreating = false;
              // A label table dragged under 18 units in either dimension gets a default 50×50
              // region at the same top-left instead of being discarded.
              if ((double) rectangleF.Size.Width < 18.0 || (double) rectangleF.Size.Height < 18.0)
              {
                rectangleF.Size = new SizeF(50f, 50f);
                rectangleF.Location = new PointF(rectangleF.Left, rectangleF.Top);
                flag2 = true;
              }
              if (this.ObjectCount > 0 && this._selected_objects[0] is ItiLabelTable)
              {
                ItiLabelTable selectedObject = (ItiLabelTable) this._selected_objects[0];
                if (flag2)
                {
                  selectedObject.Region = rectangleF;
                  selectedObject.Invalidate();
                }
                ItiUndoRedoAction.Add(this.Document, 0, this.Document.m_listObjects.Count - 1);
                // Every new label table starts as a single cell in the normal state, keeping its
                // dragged size.
                selectedObject.m_nNumRows = 1;
                selectedObject.m_nNumColumns = 1;
                selectedObject.Region = new RectangleF(selectedObject.Region.Location, new SizeF(selectedObject.Region.Width * 1f, selectedObject.Region.Height * 1f));
                selectedObject.m_nNumRows = 1;
                selectedObject.m_nNumColumns = 1;
                selectedObject.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                selectedObject.m_bIsCreating = false;
                selectedObject.Invalidate();
                ItiApp.MainFrame.ShowProperty();
                if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                  ItiApp.MainFrame.ObjectOrderBack();
                ItiApp.MainFrame._iti6document.IsModified = true;
                this.m_itiCreateOption = ItiEnumCreateOption.select;
              }
              break;
            case ItiEnumCreateOption.createRecogRegion:
              rectangleF = new RectangleF(new PointF(Math.Min(pointF.X, this.m_ptLBtnDown.X), Math.Min(pointF.Y, this.m_ptLBtnDown.Y)), new SizeF(Math.Abs(pointF.X - this.m_ptLBtnDown.X), Math.Abs(this.m_ptLBtnDown.Y - pointF.Y)));
              this.m_bIsObjectCreating = false;
              // Recognition regions use the 9-unit minimum. Once one is kept, RecogeRectangle
              // runs, the tool returns to select, and the menu toggle is switched off.
              if ((double) rectangleF.Size.Width < 9.0 || (double) rectangleF.Size.Height < 9.0)
              {
                this.ClearSmallSizeObject(sender, ItiEnumCreateOption.createRecogRegion, 1);
                break;
              }
              if (this.ObjectCount > 0)
              {
                this._selected_objects[0].m_bIsCreating = false;
                if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                  ItiApp.MainFrame.ObjectOrderBack();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiApp.MainFrame.ShowProperty();
                this._selected_objects[0].Invalidate();
                this.Document.RecogeRectangle(false);
                this.m_itiCreateOption = ItiEnumCreateOption.select;
                ItiApp.MainFrame.UpdateToolStrip();
                ItiApp.MainFrame.ClearProperty();
                ItiApp.MainFrame.Workspace.Invalidate();
                ItiApp.MainFrame.menuObjectNewRecogRegionToggle(false);
              }
              break;
            case ItiEnumCreateOption.createChecker:
              this.m_bIsObjectCreating = false;
              if (this.ObjectCount <= 0)
              {
                ItiApp.MainFrame.ClearProperty();
                ItiApp.MainFrame.Workspace.Invalidate();
                this.m_itiCreateOption = ItiEnumCreateOption.select;
              }
              else
              {
                rectangleF = new RectangleF(new PointF(Math.Min(pointF.X, this.m_ptLBtnDown.X), Math.Min(pointF.Y, this.m_ptLBtnDown.Y)), new SizeF(Math.Abs(pointF.X - this.m_ptLBtnDown.X), Math.Abs(this.m_ptLBtnDown.Y - pointF.Y)));
                // Checks follow the same sequence as images: minimum size, undo snapshot,
                // label-table cell check, ordering, then keeping the last size as the registry
                // default.
                if ((double) rectangleF.Size.Width < 9.0 || (double) rectangleF.Size.Height < 9.0)
                {
                  this.ClearSmallSizeObject(sender, ItiEnumCreateOption.createChecker, 1);
                  break;
                }
                ItiUndoRedoAction.Add(this._document, 0, this._document.m_listObjects.Count - 1);
                if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !this.ProcessRectObjInCellEditing())
                {
                  this.m_ptLBtnDown = new PointF(-1f, -1f);
                  return;
                }
                if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                  ItiApp.MainFrame.ObjectOrderBack();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiRegistry.AutoValue.LastObjectSize = this._selected_objects[0].Region.Size;
                this._selected_objects[0].m_bIsCreating = false;
                ItiApp.MainFrame.ShowProperty();
                this._selected_objects[0].Invalidate();
              }
              break;
            case ItiEnumCreateOption.createQrcode:
              this.m_bIsObjectCreating = false;
              if (this.ObjectCount <= 0)
              {
                ItiApp.MainFrame.ClearProperty();
                ItiApp.MainFrame.Workspace.Invalidate();
                this.m_itiCreateOption = ItiEnumCreateOption.select;
              }
              else
              {
                rectangleF = new RectangleF(new PointF(Math.Min(pointF.X, this.m_ptLBtnDown.X), Math.Min(pointF.Y, this.m_ptLBtnDown.Y)), new SizeF(Math.Abs(pointF.X - this.m_ptLBtnDown.X), Math.Abs(this.m_ptLBtnDown.Y - pointF.Y)));
                // QR codes follow the same sequence as checks.
                if ((double) rectangleF.Size.Width < 9.0 || (double) rectangleF.Size.Height < 9.0)
                {
                  this.ClearSmallSizeObject(sender, ItiEnumCreateOption.createQrcode, 1);
                  break;
                }
                ItiUndoRedoAction.Add(this._document, 0, this._document.m_listObjects.Count - 1);
                if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !this.ProcessRectObjInCellEditing())
                {
                  this.m_ptLBtnDown = new PointF(-1f, -1f);
                  return;
                }
                if (!ItiRegistry.AutoValue.CreateObjTopOrder)
                  ItiApp.MainFrame.ObjectOrderBack();
                ItiApp.MainFrame._iti6document.IsModified = true;
                ItiRegistry.AutoValue.LastObjectSize = this._selected_objects[0].Region.Size;
                this._selected_objects[0].m_bIsCreating = false;
                this._selected_objects[0].Invalidate();
                ItiApp.MainFrame.ShowProperty();
              }
              break;
          }
          // Shared reset after every case that reaches here. The press point goes to (-1,-1),
          // virtual guides are cleared, and the add-on-press, resize and size-change flags are
          // cleared for the next drag.
          ItiApp.MainFrame.UpdateToolStrip();
          this.m_ptLBtnDown = new PointF(-1f, -1f);
          this.rtVirtualGuideHorizontal = RectangleF.Empty;
          this.rtVirtualGuideVertial = RectangleF.Empty;
          this.bAddByLBtnDown = false;
          this.m_itiResizeState = ItiEnumResize.none;
          this.bIsObjectResize = false;
          this.bObjectChangingSize = false;
        }
      }
    }
  }
}
