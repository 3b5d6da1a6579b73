/*
 * Finishes a left-button drag on the design canvas by turning the release point into logical
 * coordinates whose origin is the centre of the background image, then branching on
 * m_itiCreateOption. In select mode a release can end a rubber-band selection, commit a dragged
 * move or Ctrl-copy held in m_listCopiedObj, finish a texture or object resize, or act as a plain
 * click that changes the selection, enters a label-table cell or toggles a check. In a create mode
 * it finishes the object being drawn, which is _selected_objects[0]: it drops the object if it is
 * too small, records undo state, applies stored defaults and for some kinds goes back to select
 * mode. The press point m_ptLBtnDown, _selected_objects and
 * _old_selected_indexs/_old_selected_objects are shared with the other mouse handlers of this
 * class. Any path that leaves the switch with break ends in a common reset of the per-drag state,
 * while the early returns skip that reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;

namespace BelneTo
{
	internal partial class ItiObjectView : IDisposable
	{
		/// <summary>
		/// Runs only when a drag is in progress. m_bDragging is cleared before any other check, so
		/// later early returns cannot leave it set and a second release is not handled as a drag.
		/// </summary>
		public void On_LButtonUp(object sender, MouseEventArgs e)
		{
			if (!m_bDragging)
			{
				return;
			}
			m_bDragging = false;
			// With a zero or negative zoom the release is ignored after the drag flag has been
			// cleared.
			if (ItiApp.MainFrame.Document.m_fZoom <= 0f)
			{
				return;
			}
			// A release inside the double-click period only consumes that flag, so the rest of
			// this handler does not run for that click.
			if (bDoubleClickPeriod)
			{
				bDoubleClickPeriod = false;
				return;
			}
			// The point is converted to pixel or unit space, depending on DisplaySystemPixelUnit,
			// and then shifted by half the image size so the image centre becomes (0,0). For
			// example, with an 800-pixel-wide image a logical X of 400 becomes 0. Width / 2 is
			// integer division, so an odd width of 801 still shifts by 400.
			PointF logicPt = (ItiDocument.DisplaySystemPixelUnit ? ConvertToLogicPixel(e.Location) : ConvertToUnitPoint(e.Location));
			logicPt.X -= Document.BackgroundImage.Width / 2;
			logicPt.Y -= Document.BackgroundImage.Height / 2;
			// The paper size is scaled by resolution/100 in pixel mode and by 72/100 in unit mode,
			// and width and height are swapped when not portrait. For example, a paper width of
			// 400 at 300 dpi gives 1200 pixels in pixel mode and 288 in unit mode.
			SizeF printPaperSize;
			if (Document.m_bPrintPortrait)
			{
				printPaperSize = (ItiDocument.DisplaySystemPixelUnit ? new SizeF((float)Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100f, (float)Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100f) : new SizeF((float)Document.m_PaperSize.Width * 72f / 100f, (float)Document.m_PaperSize.Height * 72f / 100f));
			}
			else
			{
				printPaperSize = (ItiDocument.DisplaySystemPixelUnit ? new SizeF((float)Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100f, (float)Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100f) : new SizeF((float)Document.m_PaperSize.Height * 72f / 100f, (float)Document.m_PaperSize.Width * 72f / 100f));
			}
			// Converts the image's pixel size to 72-per-inch units. For example, 2400 pixels at
			// 300 dpi gives 72 * 2400 / 300 = 576.
			Size backImageSizeInUnit = new Size(Convert.ToInt32(72f * (float)Document.BackgroundImage.Width / Document.BackgroundImage.HorizontalResolution), Convert.ToInt32(72f * (float)Document.BackgroundImage.Height / Document.BackgroundImage.VerticalResolution));
			// In formula-edit picking mode a release picks one object to reference instead of
			// changing the selection.
			if (Document.IsSelectObjectModeForFormulaEdit)
			{
				ItiDrawObject drawObject = GetObjectOnPoint(logicPt, sender, true, true, false);
				// Clicking an object that is already selected does nothing and leaves the picking
				// mode on.
				if (_selected_objects.IndexOf(drawObject) != -1)
				{
					return;
				}
				if (drawObject is ItiRect)
				{
					// Because && binds tighter than ||, this reads as (Index >= 0 && label is
					// null) || label is empty. A rect with no label gets "n" plus its index, for
					// example Index 5 gives "n5". Any other rect uses its table-cell label as both
					// the reference and the displayed name.
					if (((ItiRect)drawObject).Index >= 0 && ((ItiRect)drawObject).m_TableCellLabel == null || ((ItiRect)drawObject).m_TableCellLabel == "")
					{
						Document.SelectedObjectIdx = "n" + ((ItiRect)drawObject).Index;
						Document.SelectedObjectName = drawObject.Name;
					}
					else
					{
						Document.SelectedObjectIdx = ((ItiRect)drawObject).m_TableCellLabel;
						Document.SelectedObjectName = Document.SelectedObjectIdx;
					}
					// Picking mode ends only when a rect was hit. A release on any other object,
					// or on empty space, keeps the mode active.
					Document.IsSelectObjectModeForFormulaEdit = false;
					ItiApp.MainFrame.ShowProperty();
				}
				// Resets the press point and returns, which skips the common cleanup at the end of
				// the handler.
				m_ptLBtnDown = default(Point);
				return;
			}
			if (!rtLastSelect.IsEmpty)
			{
				rtLastSelect = default(Rectangle);
			}
			RectangleF rt = default(Rectangle);
			// After centring, the image's top-left corner is at (-Width/2, -Height/2). A press
			// left of or above that corner ends the handler without the common cleanup.
			if (m_ptLBtnDown.X < (float)(-Document.BackgroundImage.Width / 2) || m_ptLBtnDown.Y < (float)(-Document.BackgroundImage.Height / 2))
			{
				return;
			}
			// Command-line runs write to ItiApp.fpSheetForFormula, interactive runs to the main
			// frame's sheet. Rect contents are mirrored into row Index - 1, in column 499 for
			// label-table rects and 500 for all others.
			SheetView fpSpreadSheet = (ItiApp.IsProcessCommandLine ? ItiApp.fpSheetForFormula : ItiApp.MainFrame.SheetForFormula);
			switch (m_itiCreateOption)
			{
			case ItiEnumCreateOption.select:
			{
				// The rubber-band branch runs only when ObjectCount is below 1 and no horizontal
				// or vertical guide is selected.
				if (ObjectCount < 1 && m_listSelectedHGuide.Count < 1 && m_listSelectedVGuide.Count < 1)
				{
					// The band is normalised so that dragging in any direction gives a positive
					// size. For example, a press at (50,80) and release at (10,20) give origin
					// (10,20) and size 40x60.
					rtLastSelect = new RectangleF(new PointF(Math.Min(m_ptLBtnDown.X, logicPt.X), Math.Min(m_ptLBtnDown.Y, logicPt.Y)), new SizeF(Math.Abs(m_ptLBtnDown.X - logicPt.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
					// Only Ctrl held on its own keeps the previous selection. Any other modifier
					// state, including Ctrl+Shift, clears it first.
					if (Control.ModifierKeys != Keys.Control)
					{
						ClearSelectObjectList(sender, true);
					}
					// Candidates are all document objects. While a label table is in EDITING state
					// they are instead its new cell rects, shapes, checks, images, QR codes and
					// barcodes.
					List<ItiDrawObject> list = Document.m_listObjects;
					if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
					{
						list = new List<ItiDrawObject>();
						foreach (ItiRect newCellRect in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellRects)
						{
							list.Add(newCellRect);
						}
						foreach (ItiShape newCellShape in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellShapes)
						{
							list.Add(newCellShape);
						}
						foreach (ItiCheck newCellCheck in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellChecks)
						{
							list.Add(newCellCheck);
						}
						foreach (ItiImage newCellImage in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellImages)
						{
							list.Add(newCellImage);
						}
						foreach (ItiQRCode item in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellQrcode)
						{
							list.Add(item);
						}
						foreach (ItiBarCode item2 in ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellBarcode)
						{
							list.Add(item2);
						}
					}
					foreach (ItiDrawObject item3 in list)
					{
						// A band of zero width or height, as from a click, selects nothing. Group
						// members are tested one by one and added individually; the group object
						// itself is not added.
						if (item3 is ItiGroup && rtLastSelect.Width != 0f && rtLastSelect.Height != 0f)
						{
							ItiGroup itiGroup = item3 as ItiGroup;
							foreach (ItiDrawObject item4 in itiGroup.m_listGroupObject)
							{
								if (!ContainObjectWithinRegion(item4))
								{
									continue;
								}
								// Objects that are already selected are skipped, so a
								// Ctrl-extended band does not add duplicates to _selected_objects.
								if (item4.SetSelection)
								{
									continue;
								}
								_selected_objects.Add(item4);
								item4.SetSelection = true;
								if (item4 is ItiRect)
								{
									((ItiRect)item4).m_bInputTextStatus = true;
								}
							}
						}
						else if (rtLastSelect.Width != 0f && rtLastSelect.Height != 0f && ContainObjectWithinRegion(item3))
						{
							// Same duplicate guard as for group members, for objects that are not
							// groups or are not inside a non-empty band.
							if (item3.SetSelection)
							{
								continue;
							}
							_selected_objects.Add(item3);
							item3.SetSelection = true;
							if (item3 is ItiRect)
							{
								((ItiRect)item3).m_bInputTextStatus = true;
							}
						}
					}
					ItiApp.MainFrame.ShowProperty();
					ItiApp.MainFrame.Workspace.Invalidate();
				}
				else
				{
					// A non-empty m_listCopiedObj means a dragged move or copy is being committed.
					// The three lines below swap its contents with _selected_objects, using list2
					// as a temporary holder.
					if (m_listCopiedObj.Count > 0)
					{
						ItiApp.DontRefresh = false;
						List<ItiDrawObject> list2 = new List<ItiDrawObject>();
						list2.AddRange(m_listCopiedObj);
						m_listCopiedObj.Clear();
						m_listCopiedObj.AddRange(_selected_objects);
						_selected_objects.Clear();
						_selected_objects.AddRange(list2);
						list2.Clear();
						ItiApp.MainFrame._iti6document.IsModified = true;
						bool bExistRectSet = false;
						// Here Ctrl only has to be among the held modifiers, unlike the exact Ctrl
						// test in the rubber-band branch.
						bool copyToggle = (Control.ModifierKeys & Keys.Control) == Keys.Control;
						if (copyToggle)
						{
							// Counts only objects not yet in the document, counting a group as its
							// member count. For example, with 1995 objects present, adding a group
							// of 6 gives 2001, which is over 2000: the error is shown and the
							// release is handled as a move instead.
							int addedCount = 0;
							foreach (ItiDrawObject set in m_listCopiedObj)
							{
								if (Document.m_listObjects.IndexOf(set) >= 0)
								{
									continue;
								}
								if (set is ItiGroup)
								{
									addedCount += ((ItiGroup)set).m_listGroupObject.Count;
								}
								else
								{
									addedCount++;
								}
							}
							if (ItiDocument.GetObjectsCount(Document.m_listObjects) + addedCount > 2000)
							{
								MessageBox.Show(Resources.ErrorOverloadObject, Application.ProductName);
								ItiApp.MainFrame.UpdateToolStrip();
								ItiApp.MainFrame.Workspace.Invalidate();
								copyToggle = false;
							}
						}
						if (copyToggle)
						{
							// Keeps the current selection so it can be restored if no copied
							// object ends up selected.
							List<ItiDrawObject> copiedList = new List<ItiDrawObject>();
							copiedList.AddRange(_selected_objects);
							foreach (ItiDrawObject item5 in _selected_objects)
							{
								item5.SetSelection = false;
							}
							_selected_objects.Clear();
							// Each copied object except those with m_bSnapOneself is finalised,
							// given a fresh type index and name, and selected. Rects also get
							// their spreadsheet cell filled.
							foreach (ItiDrawObject item6 in m_listCopiedObj)
							{
								ItiDrawObject drawObject = item6;
								if (drawObject.m_bSnapOneself)
								{
									continue;
								}
								drawObject.m_bIsCreating = false;
								drawObject.SetSelection = true;
								drawObject.SetCopying = false;
								drawObject.SetPreview = false;
								drawObject.EndResize();
								if (drawObject is ItiRect)
								{
									ItiRect itiRect = drawObject as ItiRect;
									itiRect.Index = Document.GetAvailableObjectIndex(typeof(ItiRect));
									itiRect.Name = Document.GetProperName(itiRect.GetType(), itiRect.Index);
									_selected_objects.Add(drawObject);
									try
									{
										if (itiRect.TextMode == ItiRectTextMode.Formula)
										{
											// Every "n" becomes "SF" for label-table rects or "SG"
											// otherwise, and then every "t" is removed. For
											// example, "n3+n4" becomes "SG3+SG4".
											string value = itiRect.Formula.Replace("n", itiRect.IsInLabelTable ? "SF" : "SG");
											value = value.Replace("t", "");
											fpSpreadSheet.SetFormula(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, value);
										}
										else
										{
											// For non-formula rects the formula is cleared first.
											// The value is the displayed Text for Date mode or
											// when m_strNumerical is empty, and m_strNumerical
											// otherwise.
											fpSpreadSheet.SetFormula(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, "");
											if (itiRect.TextMode == ItiRectTextMode.Date || itiRect.m_strNumerical == "")
											{
												fpSpreadSheet.SetValue(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, itiRect.Text);
											}
											else
											{
												fpSpreadSheet.SetValue(itiRect.Index - 1, itiRect.IsInLabelTable ? 499 : 500, itiRect.m_strNumerical);
											}
										}
									}
									catch (Exception ex)
									{
										ItiApp.WriteBJYLogFile(ex.ToString());
									}
									ItiLabelTable forcedEdit_LabelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
									// While a label table is being edited, a copied rect joins it
									// as a new cell.
									if (forcedEdit_LabelTable != null && forcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
									{
										itiRect.IsInLabelTable = true;
										forcedEdit_LabelTable.NewCellRects.Add(itiRect);
									}
								}
								else if (drawObject is ItiGroup)
								{
									// Selected members of a copied group join the selection. Each
									// member is appended to m_listObjects right after it gets its
									// index, and all members are removed again after the loop; the
									// group itself is added to the document below.
									foreach (ItiDrawObject drawObject3 in ((ItiGroup)drawObject).m_listGroupObject)
									{
										if (drawObject3.SetSelection)
										{
											_selected_objects.Add(drawObject3);
										}
										drawObject3.Index = Document.GetAvailableObjectIndex(drawObject3.GetType());
										drawObject3.Name = Document.GetProperName(drawObject3.GetType(), drawObject3.Index);
										Document.m_listObjects.Add(drawObject3);
										if (drawObject3 is ItiRect)
										{
											ItiRect itiRect2 = drawObject3 as ItiRect;
											try
											{
												if (itiRect2.TextMode == ItiRectTextMode.Formula)
												{
													string value2 = itiRect2.Formula.Replace("n", itiRect2.IsInLabelTable ? "SF" : "SG");
													value2 = value2.Replace("t", "");
													fpSpreadSheet.SetFormula(itiRect2.Index - 1, itiRect2.IsInLabelTable ? 499 : 500, value2);
												}
												else
												{
													fpSpreadSheet.SetFormula(itiRect2.Index - 1, itiRect2.IsInLabelTable ? 499 : 500, "");
													if (itiRect2.TextMode == ItiRectTextMode.Date || itiRect2.m_strNumerical == "")
													{
														fpSpreadSheet.SetValue(itiRect2.Index - 1, itiRect2.IsInLabelTable ? 499 : 500, itiRect2.Text);
													}
													else
													{
														fpSpreadSheet.SetValue(itiRect2.Index - 1, itiRect2.IsInLabelTable ? 499 : 500, itiRect2.m_strNumerical);
													}
												}
											}
											catch (Exception ex2)
											{
												ItiApp.WriteBJYLogFile(ex2.ToString());
											}
										}
									}
									foreach (ItiDrawObject item7 in ((ItiGroup)drawObject).m_listGroupObject)
									{
										Document.m_listObjects.Remove(item7);
									}
								}
								else
								{
									// Checks, shapes, images, QR codes and barcodes get a fresh
									// index and name, and while a label table is being edited they
									// are also registered in its matching new-cell list. Any other
									// type only gets an index and name.
									ItiLabelTable forcedEdit_LabelTable2 = ItiApp.MainFrame.ForcedEdit_LabelTable;
									if (drawObject is ItiCheck)
									{
										ItiCheck itiCheck = drawObject as ItiCheck;
										itiCheck.Index = _document.GetAvailableObjectIndex(typeof(ItiCheck));
										itiCheck.Name = Document.GetProperName(itiCheck.GetType(), itiCheck.Index);
										_selected_objects.Add(drawObject);
										if (forcedEdit_LabelTable2 != null && forcedEdit_LabelTable2.State == ItiLabelTable.ItiLabelTableState.EDITING)
										{
											forcedEdit_LabelTable2.NewCellChecks.Add(itiCheck);
										}
									}
									else if (drawObject is ItiShape)
									{
										ItiShape itiShape = drawObject as ItiShape;
										itiShape.Index = _document.GetAvailableObjectIndex(typeof(ItiShape));
										itiShape.Name = Document.GetProperName(itiShape.GetType(), itiShape.Index);
										_selected_objects.Add(drawObject);
										if (forcedEdit_LabelTable2 != null && forcedEdit_LabelTable2.State == ItiLabelTable.ItiLabelTableState.EDITING)
										{
											forcedEdit_LabelTable2.NewCellShapes.Add(itiShape);
										}
									}
									else if (drawObject is ItiImage)
									{
										ItiImage itiImage = drawObject as ItiImage;
										itiImage.Index = _document.GetAvailableObjectIndex(typeof(ItiImage));
										itiImage.Name = Document.GetProperName(itiImage.GetType(), itiImage.Index);
										_selected_objects.Add(drawObject);
										if (forcedEdit_LabelTable2 != null && forcedEdit_LabelTable2.State == ItiLabelTable.ItiLabelTableState.EDITING)
										{
											forcedEdit_LabelTable2.NewCellImages.Add(itiImage);
										}
									}
									else if (drawObject is ItiQRCode)
									{
										ItiQRCode itiQRCode = drawObject as ItiQRCode;
										itiQRCode.Index = _document.GetAvailableObjectIndex(typeof(ItiQRCode));
										itiQRCode.Name = Document.GetProperName(itiQRCode.GetType(), itiQRCode.Index);
										_selected_objects.Add(drawObject);
										if (forcedEdit_LabelTable2 != null && forcedEdit_LabelTable2.State == ItiLabelTable.ItiLabelTableState.EDITING)
										{
											forcedEdit_LabelTable2.NewCellQrcode.Add(itiQRCode);
										}
									}
									else if (drawObject is ItiBarCode)
									{
										ItiBarCode itiBarCode = drawObject as ItiBarCode;
										itiBarCode.Index = _document.GetAvailableObjectIndex(typeof(ItiBarCode));
										itiBarCode.Name = Document.GetProperName(itiBarCode.GetType(), itiBarCode.Index);
										_selected_objects.Add(drawObject);
										if (forcedEdit_LabelTable2 != null && forcedEdit_LabelTable2.State == ItiLabelTable.ItiLabelTableState.EDITING)
										{
											forcedEdit_LabelTable2.NewCellBarcode.Add(itiBarCode);
										}
									}
									else
									{
										drawObject.Index = _document.GetAvailableObjectIndex(drawObject.GetType());
										drawObject.Name = Document.GetProperName(drawObject.GetType(), drawObject.Index);
										_selected_objects.Add(drawObject);
									}
								}
								// An undo snapshot is taken before each object that is not yet in
								// the document is appended, so a copy of several objects records
								// one snapshot per added object.
								if (Document.m_listObjects.IndexOf(drawObject) < 0)
								{
									ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
									Document.m_listObjects.Add(drawObject);
								}
								if (drawObject is ItiRectSet)
								{
									bExistRectSet = true;
								}
							}
							// If every copied object was skipped, the earlier selection is
							// restored and re-marked as selected.
							if (ObjectCount == 0)
							{
								_selected_objects.AddRange(copiedList);
								foreach (ItiDrawObject selected_object in _selected_objects)
								{
									selected_object.SetSelection = true;
								}
							}
							copiedList.Clear();
							copiedList = null;
						}
						else
						{
							// Move path: non-locked selected objects take the geometry of the copy
							// at nIndex, and nIndex advances only when geometry is applied. For
							// example, with selection [A locked, B, C] and copies [b', c'], A is
							// skipped, B takes b' and C takes c'.
							int nIndex = 0;
							for (int i = 0; i < ObjectCount; i++)
							{
								ItiDrawObject itiDrawObject = _selected_objects[i];
								if (itiDrawObject.SetLockRegion)
								{
									continue;
								}
								itiDrawObject.EndResize();
								itiDrawObject.SetPreview = false;
								ItiDrawObject itiDrawObject2 = null;
								if (nIndex >= m_listCopiedObj.Count)
								{
									continue;
								}
								itiDrawObject2 = m_listCopiedObj[nIndex];
								// Group members move as a whole group. Only the first selected
								// member of each parent applies the group copy's Region, and only
								// when the paired copy is an ItiGroup; later members of the same
								// parent are skipped without advancing nIndex.
								if (itiDrawObject.m_bIsGroupMember && itiDrawObject.m_itiGroupParent != null)
								{
									bool bAlreadyApplyGroup = false;
									for (int j = 0; j < i; j++)
									{
										if (_selected_objects[j].m_bIsGroupMember && _selected_objects[j].m_itiGroupParent != null && _selected_objects[j].m_itiGroupParent == itiDrawObject.m_itiGroupParent)
										{
											bAlreadyApplyGroup = true;
											break;
										}
									}
									if (!bAlreadyApplyGroup && itiDrawObject2 is ItiGroup)
									{
										((ItiGroup)itiDrawObject.m_itiGroupParent).EndResize();
										((ItiGroup)itiDrawObject.m_itiGroupParent).Region = ((ItiGroup)itiDrawObject2).Region;
										nIndex++;
									}
									continue;
								}
								// Region, Center, Size and Curl are copied in this order from the
								// paired copy.
								itiDrawObject.Region = itiDrawObject2.Region;
								itiDrawObject.Center = itiDrawObject2.Center;
								itiDrawObject.Size = itiDrawObject2.Size;
								itiDrawObject.Curl = itiDrawObject2.Curl;
								nIndex++;
								if (itiDrawObject is ItiRectSet)
								{
									bExistRectSet = true;
								}
							}
							// During label-table editing one snapshot of the current document is
							// recorded. Otherwise the snapshot is built so that it holds the
							// pre-move objects.
							ItiLabelTable forcedEdit_LabelTable3 = ItiApp.MainFrame.ForcedEdit_LabelTable;
							if (forcedEdit_LabelTable3 != null && forcedEdit_LabelTable3.State == ItiLabelTable.ItiLabelTableState.EDITING)
							{
								ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
							}
							else
							{
								// Each moved object is cloned, and its slot temporarily gets back
								// the old object from _old_selected_objects, refreshed for rect,
								// table-link, QR and barcode types. Then the snapshot is taken and
								// the clones are put back, so the undo record holds the old state
								// while the document keeps the new one. bNoIncreaseIndex stays set
								// for the whole exchange.
								ItiApp.bNoIncreaseIndex = true;
								List<ItiDrawObject> list3 = new List<ItiDrawObject>();
								for (int k = 0; k < _old_selected_indexs.Count; k++)
								{
									int num = _old_selected_indexs[k];
									if (num > -1)
									{
										ItiDrawObject item8 = ItiApp.MainFrame.Document.m_listObjects[num].Clone() as ItiDrawObject;
										list3.Add(item8);
										ItiApp.MainFrame.Document.m_listObjects.RemoveAt(num);
										ItiDrawObject itiDrawObject3 = _old_selected_objects[k];
										if (itiDrawObject3 is ItiRect)
										{
											itiDrawObject3.Refresh();
										}
										else if (itiDrawObject3 is ItiTableLink)
										{
											itiDrawObject3.Refresh();
										}
										else if (itiDrawObject3 is ItiQRCode)
										{
											itiDrawObject3.Refresh();
										}
										else if (itiDrawObject3 is ItiBarCode)
										{
											itiDrawObject3.Refresh();
										}
										ItiApp.MainFrame.Document.m_listObjects.Insert(num, _old_selected_objects[k]);
									}
								}
								ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
								int n = 0;
								for (int num2 = 0; num2 < _old_selected_indexs.Count; num2++)
								{
									int num = _old_selected_indexs[num2];
									if (num > -1)
									{
										// list3 holds clones in the same order as the non-negative
										// entries of _old_selected_indexs, so n walks it in step
										// with that list.
										ItiDrawObject itiDrawObject4 = list3[n];
										if (itiDrawObject4 is ItiTableLink && ((ItiTableLink)itiDrawObject4).IsGeneralizedFontSize)
										{
											itiDrawObject4.Refresh();
										}
										ItiApp.MainFrame.Document.m_listObjects.RemoveAt(num);
										ItiApp.MainFrame.Document.m_listObjects.Insert(num, list3[n]);
										n++;
									}
								}
								// The selection is rebuilt from the document slots. Plain objects
								// are added directly, while a group contributes only its members
								// that are marked selected.
								_selected_objects.Clear();
								for (int num3 = 0; num3 < _old_selected_indexs.Count; num3++)
								{
									int num = _old_selected_indexs[num3];
									if (num > -1)
									{
										ItiApp.MainFrame.Document.m_listObjects[num].SetSelection = true;
										if (ItiApp.MainFrame.Document.m_listObjects[num] is ItiRect)
										{
											ItiRect itiRect3 = ItiApp.MainFrame.Document.m_listObjects[num] as ItiRect;
										}
										if (!(ItiApp.MainFrame.Document.m_listObjects[num] is ItiGroup))
										{
											_selected_objects.Add(ItiApp.MainFrame.Document.m_listObjects[num]);
										}
										if (ItiApp.MainFrame.Document.m_listObjects[num] is ItiGroup)
										{
											ItiGroup itiGroup3 = ItiApp.MainFrame.Document.m_listObjects[num] as ItiGroup;
											foreach (ItiDrawObject drawObject5 in itiGroup3.m_listGroupObject)
											{
												if (drawObject5.SetSelection)
												{
													_selected_objects.Add(drawObject5);
												}
											}
										}
									}
								}
								ItiApp.bNoIncreaseIndex = false;
							}
						}
						// When a rect set took part, every other selected object is put into
						// preview mode.
						if (bExistRectSet)
						{
							foreach (ItiDrawObject selected_object2 in _selected_objects)
							{
								if (!(selected_object2 is ItiRectSet))
								{
									selected_object2.SetPreview = true;
								}
							}
						}
						// The copy state is cleared and OCR regions are recognised again. Breaking
						// here skips the guide and label-table handling further down.
						m_listCopiedObj.Clear();
						m_itiPrevObjCopy = null;
						ItiApp.MainFrame.ShowProperty();
						Document.RecogOCRRegions(false);
						ItiApp.MainFrame.Workspace.Invalidate();
						break;
					}
					if (ObjectCount > 0)
					{
						// A texture resize of a rect set is checked only on the first selected
						// object; it ends the cross-line move and applies the final resize at the
						// release point.
						if (_selected_objects[0] is ItiRectSet && bIsTextureResize)
						{
							ItiRectSet itiRectSet = _selected_objects[0] as ItiRectSet;
							itiRectSet.m_bIsMovingCrossLine = false;
							ItiApp.MainFrame.Workspace.Cursor = Cursors.Default;
							itiRectSet.ResizeTexture(sender, logicPt, true);
							bIsTextureResize = false;
							break;
						}
						// Only the first selected table link that is moving a cross line is
						// finished. The break leaves just this loop, so the move or resize
						// handling below still runs.
						for (int num4 = 0; num4 < _selected_objects.Count; num4++)
						{
							ItiTableLink itiTableLink;
							if (_selected_objects[num4] is ItiTableLink && bIsTextureResize && (itiTableLink = _selected_objects[num4] as ItiTableLink).m_bIsMovingCrossLine)
							{
								itiTableLink.m_bIsMovingCrossLine = false;
								ItiApp.MainFrame.Workspace.Cursor = Cursors.Default;
								itiTableLink.ResizeTexture(sender, logicPt, true);
								bIsTextureResize = false;
								itiTableLink.IsGeneralizedFontSize = itiTableLink.IsGeneralizedFontSize;
								ItiApp.MainFrame.ShowProperty();
								break;
							}
						}
						// The pointer moved, so the resize is applied in mode 1. Then the same
						// old/new slot exchange used for moves records the undo state, this time
						// also switching preview off on the reselected objects.
						if (m_ptLBtnDown != logicPt)
						{
							ResizeObject(sender, logicPt, 1);
							bIsObjectResize = false;
							ItiLabelTable forcedEdit_LabelTable4 = ItiApp.MainFrame.ForcedEdit_LabelTable;
							if (forcedEdit_LabelTable4 != null && forcedEdit_LabelTable4.State == ItiLabelTable.ItiLabelTableState.EDITING)
							{
								ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
							}
							else
							{
								ItiApp.bNoIncreaseIndex = true;
								List<ItiDrawObject> list4 = new List<ItiDrawObject>();
								for (int num5 = 0; num5 < _old_selected_indexs.Count; num5++)
								{
									int num = _old_selected_indexs[num5];
									if (num > -1)
									{
										ItiDrawObject item9 = ItiApp.MainFrame.Document.m_listObjects[num].Clone() as ItiDrawObject;
										list4.Add(item9);
										ItiApp.MainFrame.Document.m_listObjects.RemoveAt(num);
										ItiApp.MainFrame.Document.m_listObjects.Insert(num, _old_selected_objects[num5]);
									}
								}
								ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
								int num6 = 0;
								for (int num7 = 0; num7 < _old_selected_indexs.Count; num7++)
								{
									int num = _old_selected_indexs[num7];
									if (num > -1)
									{
										ItiDrawObject obj = list4[num6];
										if (obj is ItiTableLink && (obj as ItiTableLink).IsGeneralizedFontSize)
										{
											obj.Refresh();
										}
										ItiApp.MainFrame.Document.m_listObjects.RemoveAt(num);
										ItiApp.MainFrame.Document.m_listObjects.Insert(num, list4[num6]);
										num6++;
									}
								}
								_selected_objects.Clear();
								for (int num8 = 0; num8 < _old_selected_indexs.Count; num8++)
								{
									int num = _old_selected_indexs[num8];
									if (num > -1)
									{
										ItiApp.MainFrame.Document.m_listObjects[num].SetPreview = false;
										ItiApp.MainFrame.Document.m_listObjects[num].SetSelection = true;
										if (ItiApp.MainFrame.Document.m_listObjects[num] is ItiRect)
										{
											ItiRect itiRect4 = ItiApp.MainFrame.Document.m_listObjects[num] as ItiRect;
										}
										if (!(ItiApp.MainFrame.Document.m_listObjects[num] is ItiGroup))
										{
											_selected_objects.Add(ItiApp.MainFrame.Document.m_listObjects[num]);
										}
										if (ItiApp.MainFrame.Document.m_listObjects[num] is ItiGroup)
										{
											ItiGroup itiGroup4 = ItiApp.MainFrame.Document.m_listObjects[num] as ItiGroup;
											foreach (ItiDrawObject drawObject6 in itiGroup4.m_listGroupObject)
											{
												if (drawObject6.SetSelection)
												{
													_selected_objects.Add(drawObject6);
												}
											}
										}
									}
								}
								ItiApp.bNoIncreaseIndex = false;
							}
						}
						// Any movement marks the document modified; a release at the exact press
						// point is handled as a click instead.
						if (logicPt != m_ptLBtnDown)
						{
							ItiApp.MainFrame._iti6document.IsModified = true;
							ItiApp.MainFrame.UpdateToolStrip();
							Document.RecogOCRRegions(false);
						}
						else
						{
							// Finds the object under the click. For a group, the member under the
							// point is used when there is one.
							ItiDrawObject itiDrawObject5 = GetObjectOnPoint(logicPt, sender, true, false, false);
							if (itiDrawObject5 is ItiGroup)
							{
								ItiDrawObject itiDrawObject6 = ObjectContainPoint(itiDrawObject5, logicPt, sender, true, false, true);
								if (itiDrawObject6 != null)
								{
									itiDrawObject5 = itiDrawObject6;
								}
							}
							// A plain click, with neither Ctrl nor Shift held, on a rect makes it
							// the only selection and may open the text format box.
							if (itiDrawObject5 is ItiRect && (Control.ModifierKeys & Keys.Control) != Keys.Control && (Control.ModifierKeys & Keys.Shift) != Keys.Shift)
							{
								ItiRect itiRect5 = itiDrawObject5 as ItiRect;
								for (int num9 = 0; num9 < ObjectCount; num9++)
								{
									if (itiRect5 != _selected_objects[num9] as ItiRect)
									{
										_selected_objects[num9].SetSelection = false;
									}
								}
								_selected_objects.Clear();
								_selected_objects.Add(itiDrawObject5);
								itiDrawObject5.SetSelection = true;
								// With InputTextStatus on, the format box opens at once while the
								// text editor is candidating. When the editor is hidden, it opens
								// only if the click, in client pixels, lies within the editor's
								// bounds.
								if (ItiRegistry.AutoValue.InputTextStatus)
								{
									if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.CANDIDATING)
									{
										ItiApp.MainFrame.ShowItiFormatBox(itiRect5);
									}
									else if (ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.HIDE)
									{
										Rectangle rt2 = new Rectangle(ItiApp.MainFrame.TextEditor.Left, ItiApp.MainFrame.TextEditor.Top, ItiApp.MainFrame.TextEditor.Width, ItiApp.MainFrame.TextEditor.Height);
										Rectangle rt3 = new Rectangle(e.X, e.Y, 1, 1);
										if (rt2.IntersectsWith(rt3))
										{
											ItiApp.MainFrame.ShowItiFormatBox(itiRect5);
										}
									}
								}
								else
								{
									// With InputTextStatus off, a first click inside the editor's
									// bounds only arms the rect's m_bInputTextStatus, and a second
									// such click opens the format box.
									Rectangle rt4 = new Rectangle(ItiApp.MainFrame.TextEditor.Left, ItiApp.MainFrame.TextEditor.Top, ItiApp.MainFrame.TextEditor.Width, ItiApp.MainFrame.TextEditor.Height);
									Rectangle rt5 = new Rectangle(e.X, e.Y, 1, 1);
									if (rt4.IntersectsWith(rt5))
									{
										if (itiRect5.m_bInputTextStatus)
										{
											ItiApp.MainFrame.ShowItiFormatBox(itiRect5);
										}
										else
										{
											itiRect5.m_bInputTextStatus = true;
										}
									}
								}
							}
							// Ctrl alone or Shift alone on an already selected object deselects
							// it, unless that object was added by this same press. A group is
							// deselected only when none of its members is in the selection.
							if (itiDrawObject5 != null && itiDrawObject5.SetSelection && _selected_objects.IndexOf(itiDrawObject5) != -1 && !bAddByLBtnDown && (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Shift))
							{
								if (itiDrawObject5 is ItiGroup)
								{
									ItiGroup itiGroup5 = itiDrawObject5 as ItiGroup;
									bool flag = false;
									foreach (ItiDrawObject item10 in itiGroup5.m_listGroupObject)
									{
										if (_selected_objects.Contains(item10))
										{
											flag = true;
											break;
										}
									}
									if (!flag)
									{
										_selected_objects.Remove(itiDrawObject5);
										itiDrawObject5.SetSelection = false;
									}
								}
								else
								{
									_selected_objects.Remove(itiDrawObject5);
									itiDrawObject5.SetSelection = false;
								}
								if (ObjectCount == 0)
								{
									ItiApp.MainFrame.ClearProperty();
								}
								else
								{
									ItiApp.MainFrame.ShowProperty();
								}
								ItiApp.MainFrame.Workspace.Invalidate();
								break;
							}
							else
							{
								// A first click on a selected label table marks it SELECTED. A
								// second click picks the cell under the point and starts editing
								// it.
								if (itiDrawObject5 != null && itiDrawObject5.SetSelection && _selected_objects.IndexOf(itiDrawObject5) != -1 && itiDrawObject5 is ItiLabelTable)
								{
									ItiLabelTable itiLabelTable = itiDrawObject5 as ItiLabelTable;
									if (itiLabelTable.SelState == ItiLabelTable.ItiLabelSel.NONE)
									{
										itiLabelTable.SelState = ItiLabelTable.ItiLabelSel.SELECTED;
									}
									else if (itiLabelTable.SelState == ItiLabelTable.ItiLabelSel.SELECTED)
									{
										// Cell index is the offset divided by the cell size. For
										// example, left 100, width 300 and 3 columns with X = 250
										// give 150 / 100 = 1. Both indices are then clamped to the
										// grid, so a click on the far edge stays in the last cell.
										itiLabelTable.ForcedColIdx = (int)((logicPt.X - itiLabelTable.Region.Left) / (itiLabelTable.Region.Width / (float)itiLabelTable.m_nNumColumns));
										itiLabelTable.ForcedRowIdx = (int)((logicPt.Y - itiLabelTable.Region.Top) / (itiLabelTable.Region.Height / (float)itiLabelTable.m_nNumRows));
										itiLabelTable.ForcedColIdx = Math.Max(0, Math.Min(itiLabelTable.ForcedColIdx, itiLabelTable.m_nNumColumns - 1));
										itiLabelTable.ForcedRowIdx = Math.Max(0, Math.Min(itiLabelTable.ForcedRowIdx, itiLabelTable.m_nNumRows - 1));
										itiLabelTable.State = ItiLabelTable.ItiLabelTableState.EDITING;
										if (itiLabelTable.m_listRects.Count > 0)
										{
											m_itiCreateOption = ItiEnumCreateOption.select;
										}
										else
										{
											m_itiCreateOption = ItiEnumCreateOption.createText;
										}
									}
								}
								// A selected check is toggled only when its selection did not
								// change during this press, and when it is neither NoLinkData nor
								// bound to a table field while table data is linked.
								if (itiDrawObject5 != null && itiDrawObject5.SetSelection && _selected_objects.IndexOf(itiDrawObject5) != -1 && itiDrawObject5 is ItiCheck && bPrevCheckObjectSelection == itiDrawObject5.SetSelection && !((itiDrawObject5 as ItiCheck).NoLinkData || ((itiDrawObject5 as ItiCheck).TableFieldIndex > -1 && ItiApp.MainFrame.Document.m_itiTable.m_bTableDataLinked)))
								{
									(itiDrawObject5 as ItiCheck).IsChecked = !(itiDrawObject5 as ItiCheck).IsChecked;
									ItiApp.MainFrame._iti6document.IsModified = true;
								}
							}
						}
						ItiApp.MainFrame.ShowProperty();
						ItiApp.MainFrame.Workspace.Invalidate();
						break;
					}
				}
				// Reached after the rubber band or when nothing is selected. Dragging a selected
				// guide past the left edge (vertical) or top edge (horizontal) of the client area
				// deletes the first selected guide of that kind. The test uses the raw client
				// point e.Location, not logicPt.
				if (!Document.m_bLockGuid && ObjectCount < 1)
				{
					Point location = e.Location;
					if (bIsGuideReLocation)
					{
						int x = location.X;
						int y = location.Y;
						if (x < 0 && m_listSelectedVGuide.Count > 0)
						{
							float nGuideV = m_listSelectedVGuide[0];
							Document.m_listVGuide.Remove(nGuideV);
							m_listSelectedVGuide.Remove(nGuideV);
						}
						else if (y < 0 && m_listSelectedHGuide.Count > 0)
						{
							float nGuideH = m_listSelectedHGuide[0];
							Document.m_listHGuide.Remove(nGuideH);
							m_listSelectedHGuide.Remove(nGuideH);
						}
						ItiApp.MainFrame.Workspace.Invalidate();
					}
					bIsGuideReLocation = false;
				}
				// While a label table is in forced-edit with a non-zero SelState, selecting one of
				// its cell rects, checks, images, shapes or QR codes keeps the edit going.
				if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.SelState != 0)
				{
					if (_selected_objects.Count > 0 && _selected_objects[0] is ItiRect && ((ItiRect)_selected_objects[0]).IsInLabelTable)
					{
						break;
					}
					if (_selected_objects.Count > 0 && _selected_objects[0] is ItiCheck && ((ItiCheck)_selected_objects[0]).IsInLabelTable)
					{
						break;
					}
					if (_selected_objects.Count > 0 && _selected_objects[0] is ItiImage && ((ItiImage)_selected_objects[0]).IsInLabelTable)
					{
						break;
					}
					if (_selected_objects.Count > 0 && _selected_objects[0] is ItiShape && ((ItiShape)_selected_objects[0]).IsInLabelTable)
					{
						break;
					}
					if (_selected_objects.Count > 0 && _selected_objects[0] is ItiQRCode && ((ItiQRCode)_selected_objects[0]).IsInLabelTable)
					{
						break;
					}
					ItiLabelTable forcedEdit_LabelTable5 = ItiApp.MainFrame.ForcedEdit_LabelTable;
					// Rectangle of the forced cell. For example, left 100, width 300, 3 columns
					// and ForcedColIdx 2 give x = 300 and width 100. A click inside it keeps
					// editing; a click anywhere else returns the table to NORMAL.
					RectangleF rectangleF = new RectangleF((float)forcedEdit_LabelTable5.Region.Left + (float)forcedEdit_LabelTable5.Region.Width / (float)forcedEdit_LabelTable5.m_nNumColumns * (float)forcedEdit_LabelTable5.ForcedColIdx, (float)forcedEdit_LabelTable5.Region.Top + (float)forcedEdit_LabelTable5.Region.Height / (float)forcedEdit_LabelTable5.m_nNumRows * (float)forcedEdit_LabelTable5.ForcedRowIdx, (float)forcedEdit_LabelTable5.Region.Width / (float)forcedEdit_LabelTable5.m_nNumColumns, (float)forcedEdit_LabelTable5.Region.Height / (float)forcedEdit_LabelTable5.m_nNumRows);
					RectangleF rectangleF2 = new RectangleF(logicPt.X, logicPt.Y, 1f, 1f);
					if (rectangleF.IntersectsWith(rectangleF2))
					{
						break;
					}
					ItiApp.MainFrame.ForcedEdit_LabelTable.State = ItiLabelTable.ItiLabelTableState.NORMAL;
					ItiApp.MainFrame.ShowProperty();
					ItiApp.MainFrame.Workspace.Invalidate();
				}
				break;
			}
			case ItiEnumCreateOption.createText:
			{
				m_bIsObjectCreating = false;
				// If no object was created, the property panel is cleared and the view returns to
				// select mode.
				if (ObjectCount <= 0)
				{
					ItiApp.MainFrame.ClearProperty();
					ItiApp.MainFrame.Workspace.Invalidate();
					m_itiCreateOption = ItiEnumCreateOption.select;
					break;
				}
				// Normalised drag rectangle, the same pattern each create case below uses.
				rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
				// In one-click mode, unless Alt alone is held, the rect is derived from the press
				// and release points using the edge-detection background, paper size and image
				// scale ratio, and it replaces the drawn region.
				if (ItiApp.MainFrame.textOneClickMode && Control.ModifierKeys != Keys.Alt)
				{
					rt = ItiRect.GetOneClickRect(m_ptLBtnDown, logicPt, Document.Background4EdgeDetect, printPaperSize, Document.BackImageScaleRatio);
					_selected_objects[0].Region = rt;
					if (m_bCreateInvoiceObject)
					{
						ItiRect itiRect9 = _selected_objects[0] as ItiRect;
						// For an invoice object, index 3 sets a date format string and any other
						// index sets TextFormat. Either way the view returns to select mode.
						if (m_nInvoiceIndex == 3)
						{
							itiRect9.SetDateFormatString(m_strInvoice);
						}
						else
						{
							itiRect9.TextFormat = m_strInvoice;
						}
						m_bCreateInvoiceObject = false;
						m_itiCreateOption = ItiEnumCreateOption.select;
					}
				}
				// A rect under 9 units in either dimension is discarded. One-click mode stays in
				// text creation so the next click can try again.
				if (rt.Size.Width < 9f || rt.Size.Height < 9f)
				{
					ClearSmallSizeObject(sender, ItiEnumCreateOption.createText, 1);
					if (ItiApp.MainFrame.textOneClickMode)
					{
						m_itiCreateOption = ItiEnumCreateOption.createText;
					}
					break;
				}
				// The undo snapshot covers the document's list before the new rect is finalised.
				ItiUndoRedoAction.Add(Document, 0, Document.m_listObjects.Count - 1);
				// If the new object cannot be placed into the label-table cell being edited, the
				// press is reset and the handler returns, skipping the common cleanup.
				if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !ProcessRectObjInCellEditing())
				{
					m_ptLBtnDown = new Point(-1, -1);
					return;
				}
				ItiApp.MainFrame.ShowProperty();
				ItiApp.MainFrame.ShowItiFormatBox(_selected_objects[0] as ItiRect);
				// The created size is remembered for later creation, and unless new objects go on
				// top, the object is sent to the back.
				ItiRegistry.AutoValue.LastObjectSize = _selected_objects[0].Region.Size;
				if (!ItiRegistry.AutoValue.CreateObjTopOrder)
				{
					ItiApp.MainFrame.ObjectOrderBack();
				}
				ItiApp.MainFrame._iti6document.IsModified = true;
				_selected_objects[0].m_bIsCreating = false;
				(_selected_objects[0] as ItiRect).Is1ClickCreating = false;
				_selected_objects[0].CalcHW(3);
				// The new rect's spreadsheet cell is emptied: formula, value and text are all
				// cleared.
				fpSpreadSheet.SetFormula(((ItiRect)_selected_objects[0]).Index - 1, ((ItiRect)_selected_objects[0]).IsInLabelTable ? 499 : 500, "");
				fpSpreadSheet.SetValue(((ItiRect)_selected_objects[0]).Index - 1, ((ItiRect)_selected_objects[0]).IsInLabelTable ? 499 : 500, null);
				fpSpreadSheet.SetText(((ItiRect)_selected_objects[0]).Index - 1, ((ItiRect)_selected_objects[0]).IsInLabelTable ? 499 : 500, "");
				_selected_objects[0].Invalidate();
				break;
			}
			case ItiEnumCreateOption.createImage:
				m_bIsObjectCreating = false;
				if (ObjectCount <= 0)
				{
					ItiApp.MainFrame.ClearProperty();
					ItiApp.MainFrame.Workspace.Invalidate();
					m_itiCreateOption = ItiEnumCreateOption.select;
					break;
				}
				{
					rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
					// An image under 9 units in either dimension is discarded.
					if (rt.Size.Width < 9f || rt.Size.Height < 9f)
					{
						ClearSmallSizeObject(sender, ItiEnumCreateOption.createImage, 1);
						break;
					}
					ItiUndoRedoAction.Add(_document, 0, _document.m_listObjects.Count - 1);
					if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !ProcessRectObjInCellEditing())
					{
						m_ptLBtnDown = new Point(-1, -1);
						return;
					}
					ItiApp.MainFrame.ShowProperty();
					// A chosen illustration is placed directly. Otherwise a modal image-input
					// dialog opens, with drag-and-drop on the main frame disabled while it is
					// shown.
					if (ItiApp.bIllustSelect && ItiApp.nIllustNum != -1)
					{
						ProcessIllustImageEnd();
						ItiApp.SetOpLogs(ItiEnumOpLog.TB_inserting_illustration_materials);
					}
					else
					{
						PropSheet.ItiInputImage itiInputImage = new PropSheet.ItiInputImage(PropSheet.ItiInputImageType.INPUT_IMAGE);
						itiInputImage.StartPosition = FormStartPosition.CenterScreen;
						ItiApp.MainFrame.bDisable_dragdrop = true;
						itiInputImage.ShowDialog(ItiApp.MainFrame);
						ItiApp.MainFrame.bDisable_dragdrop = false;
					}
				}
				break;
			case ItiEnumCreateOption.createShap:
			{
				m_bIsObjectCreating = false;
				if (ObjectCount <= 0)
				{
					ItiApp.MainFrame.ClearProperty();
					ItiApp.MainFrame.Workspace.Invalidate();
					m_itiCreateOption = ItiEnumCreateOption.select;
					break;
				}
				rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
				// For stored shape type 1 the shape is dropped only when both sides are under 9,
				// so a 100x3 drag is kept. For every other type one short side is enough, so a
				// 100x3 drag is dropped.
				if ((ItiRegistry.AutoValue.ItiShapeNType != 1 && (rt.Size.Width < 9f || rt.Size.Height < 9f)) || (ItiRegistry.AutoValue.ItiShapeNType == 1 && rt.Size.Width < 9f && rt.Size.Height < 9f))
				{
					ClearSmallSizeObject(sender, ItiEnumCreateOption.createShap, 1);
					break;
				}
				ItiUndoRedoAction.Add(_document, 0, _document.m_listObjects.Count - 1);
				RectangleF rect1 = _selected_objects[0].Region;
				// rect1 keeps the region as drawn, possibly with negative size, while the object
				// gets the normalised version.
				_selected_objects[0].Region = new RectangleF(Math.Min(rect1.Left, rect1.Right), Math.Min(rect1.Top, rect1.Bottom), Math.Abs(rect1.Width), Math.Abs(rect1.Height));
				if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !ProcessRectObjInCellEditing())
				{
					m_ptLBtnDown = new Point(-1, -1);
					return;
				}
				if (rect1.Width < 0f)
				{
					RectangleF rt4 = _selected_objects[0].Region;
					rt4.Offset(rt4.Width, 0f);
					rt4.Size = new SizeF(0f - rt4.Width, rt4.Height);
					_selected_objects[0].Region = rt4;
				}
				if (rect1.Height < 0f)
				{
					RectangleF rt5 = _selected_objects[0].Region;
					rt5.Offset(0f, rt5.Height);
					rt5.Size = new SizeF(rt5.Width, 0f - rt5.Height);
					_selected_objects[0].Region = rt5;
				}
				_selected_objects[0].m_bIsCreating = false;
				_selected_objects[0].CalcHW(3);
				if (!(_selected_objects[0] is ItiShape))
				{
					break;
				}
				ItiShape itiShape = _selected_objects[0] as ItiShape;
				// The shape kind comes from CreatingShape; with none the object is removed from
				// the document.
				itiShape.m_shape = CreatingShape;
				if (itiShape.m_shape == ItiKindShape.none)
				{
					Document.m_listObjects.Remove(itiShape);
					break;
				}
				// New shapes take their style from the stored defaults. Lines get no Curl, and
				// lines and both check shapes are always drawn edged.
				itiShape.m_nNumberOfBorn = ItiRegistry.AutoValue.ItiShapeNumOfBorn;
				itiShape.m_nRoundedSize = ItiRegistry.AutoValue.ItiShapeRoundedSize;
				if (itiShape.m_shape != ItiKindShape.line)
				{
					itiShape.Curl = ItiRegistry.AutoValue.ItiShapeAngle;
				}
				if (itiShape.m_shape != ItiKindShape.line && itiShape.m_shape != ItiKindShape.check1 && itiShape.m_shape != ItiKindShape.check2)
				{
					itiShape.m_bEdged = ItiRegistry.AutoValue.ItiShapeIsEdged;
				}
				else
				{
					itiShape.m_bEdged = true;
				}
				itiShape.m_colorPen = ItiRegistry.AutoValue.ItiShapePenColor;
				itiShape.m_fPenWidth = ItiRegistry.AutoValue.ItiShapeFPenWidth;
				itiShape.m_bDashLine = ItiRegistry.AutoValue.ItiShapeIsDashLine;
				itiShape.m_fDash1 = ItiRegistry.AutoValue.ItiShapeFDash1;
				itiShape.m_fDash2 = ItiRegistry.AutoValue.ItiShapeFDash2;
				itiShape.m_bFilled = ItiRegistry.AutoValue.ItiShapeIsFilled;
				itiShape.m_colorBrush = ItiRegistry.AutoValue.ItiShapeBrushColor;
				itiShape.m_nFillPattern = ItiRegistry.AutoValue.ItiShapeNFillPattern;
				itiShape.m_nLineStyleBegin = ItiRegistry.AutoValue.ItiShapeLineStyleBegin;
				itiShape.m_nLineStyleEnd = ItiRegistry.AutoValue.ItiShapeLineStyleEnd;
				itiShape.m_fSizeBeginPt = ItiRegistry.AutoValue.ItiShapeSizeBeginPt;
				itiShape.m_fSizeEndPt = ItiRegistry.AutoValue.ItiShapeSizeEndPt;
				itiShape.Invalidate();
				ItiApp.MainFrame.ShowProperty();
				if (!ItiRegistry.AutoValue.CreateObjTopOrder)
				{
					ItiApp.MainFrame.ObjectOrderBack();
				}
				ItiApp.MainFrame._iti6document.IsModified = true;
				// Size and shape kind are stored as the defaults for the next shape.
				ItiRegistry.AutoValue.LastObjectSize = ((ItiShape)_selected_objects[0]).Size;
				ItiRegistry.AutoValue.ItiShapeNType = (int)((ItiShape)_selected_objects[0]).m_shape;
				break;
			}
			case ItiEnumCreateOption.createRectSet:
			{
				rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
				bool bPositionChanged = false;
				m_bIsObjectCreating = false;
				// A rect set drawn under 9 units in either dimension becomes 250x250 at the same
				// top-left corner instead of being discarded.
				if (rt.Size.Width < 9f || rt.Size.Height < 9f)
				{
					rt.Size = new SizeF(250f, 250f);
					rt.Location = new PointF(rt.Left, rt.Top);
					bPositionChanged = true;
				}
				if (ObjectCount <= 0)
				{
					break;
				}
				if (bPositionChanged)
				{
					_selected_objects[0].Region = rt;
					_selected_objects[0].Invalidate();
				}
				ItiRectSet itiRectSet = _selected_objects[0] as ItiRectSet;
				KeyEventArgs e2 = new KeyEventArgs(Keys.Space);
				ItiApp.MainFrame.Workspace.bTouchSelecting = false;
				ItiApp.MainFrame.MainFrame_KeyUp(this, e2);
				PropSheet.ItiRectSet.ItiDlgRectSetRowColumn itiDlgRectSetRowColumn = new PropSheet.ItiRectSet.ItiDlgRectSetRowColumn();
				// Cancelling the rows/columns dialog removes the new rect set and clears the
				// selection.
				if (itiDlgRectSetRowColumn.ShowDialog(sender as Control) != DialogResult.OK)
				{
					Document.m_listObjects.Remove(_selected_objects[0]);
					ClearSelectObjectList(sender, true);
					ItiApp.MainFrame.ClearProperty();
					itiRectSet.Invalidate();
					break;
				}
				ItiUndoRedoAction.Add(Document, 0, Document.m_listObjects.Count - 1);
				itiRectSet.m_nNumRows = Convert.ToInt32(itiDlgRectSetRowColumn.numRow.Value);
				itiRectSet.m_nNumColumns = Convert.ToInt32(itiDlgRectSetRowColumn.numCol.Value);
				_selected_objects[0].m_bIsCreating = false;
				_selected_objects[0].m_bIsCreated = true;
				_selected_objects[0].CalcHW(3);
				RectangleF region = itiRectSet.Region;
				// Row and column sizes are rounded to whole units and stored as cumulative
				// boundaries, and the region shrinks or grows to fit. For example, a height of 100
				// with 3 rows gives 33 per row, boundaries 33, 66 and 99, and a height of 99.
				int nRowSize = Convert.ToInt32(region.Height / (float)itiRectSet.m_nNumRows);
				int nTotalSize = 0;
				for (int m2 = 1; m2 <= itiRectSet.m_nNumRows; m2++)
				{
					nTotalSize += nRowSize;
					itiRectSet.m_listHeight.Add(nTotalSize);
				}
				region.Height = Convert.ToSingle(nTotalSize);
				int nColSize = Convert.ToInt32(region.Width / (float)itiRectSet.m_nNumColumns);
				nTotalSize = 0;
				for (int num19 = 1; num19 <= itiRectSet.m_nNumColumns; num19++)
				{
					nTotalSize += nColSize;
					itiRectSet.m_listWidth.Add(nTotalSize);
				}
				region.Width = Convert.ToSingle(nTotalSize);
				itiRectSet.Region = region;
				itiRectSet.Invalidate();
				ItiApp.MainFrame.ShowProperty();
				if (!ItiRegistry.AutoValue.CreateObjTopOrder)
				{
					ItiApp.MainFrame.ObjectOrderBack();
				}
				ItiApp.MainFrame._iti6document.IsModified = true;
				((MainFrame)((PictureBox)sender).FindForm()).UpdateToolStrip();
				m_itiCreateOption = ItiEnumCreateOption.select;
				break;
			}
			case ItiEnumCreateOption.createTableLinker:
			{
				rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
				bool bPositionChanged2 = false;
				m_bIsObjectCreating = false;
				// A table link under 18 units in either dimension is discarded with mode 2, and
				// the handler leaves the case.
				if (rt.Size.Width < 18f || rt.Size.Height < 18f)
				{
					rt.Size = new SizeF(250f, 250f);
					rt.Location = new PointF(rt.Left, rt.Top);
					bPositionChanged2 = true;
					ClearSmallSizeObject(sender, ItiEnumCreateOption.createTableLinker, 2);
					break;
				}
				// Continues only when the first selected object is a table link.
				if (ObjectCount <= 0 || !(_selected_objects[0] is ItiTableLink))
				{
					break;
				}
				ItiUndoRedoAction.Add(Document, 0, Document.m_listObjects.Count - 1);
				_selected_objects[0].m_bIsCreating = false;
				_selected_objects[0].CalcHW(3);
				ItiTableLink itiTableLink3 = (ItiTableLink)_selected_objects[0];
				if (bPositionChanged2)
				{
					itiTableLink3.Region = rt;
				}
				itiTableLink3.Initialize();
				itiTableLink3.m_bIsCreating = false;
				ItiRegistry.AutoValue.LastObjectSize = _selected_objects[0].Region.Size;
				// Every linked rect created by Initialize is set to show zero values.
				for (int num20 = 0; num20 < itiTableLink3.m_listLinkRect.Count; num20++)
				{
					ItiRect itiRect8 = itiTableLink3.m_listLinkRect[num20];
					itiRect8.m_bHideZero = false;
				}
				itiTableLink3.Invalidate();
				ItiApp.MainFrame.RefreshProperty();
				if (!ItiRegistry.AutoValue.CreateObjTopOrder)
				{
					ItiApp.MainFrame.ObjectOrderBack();
				}
				ItiApp.MainFrame._iti6document.IsModified = true;
				break;
			}
			case ItiEnumCreateOption.createLabelTable:
			{
				rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
				bool bPositionChanged3 = false;
				m_bIsObjectCreating = false;
				// A label table drawn under 18 units in either dimension becomes 50x50 at the same
				// top-left corner.
				if (rt.Size.Width < 18f || rt.Size.Height < 18f)
				{
					rt.Size = new SizeF(50f, 50f);
					rt.Location = new PointF(rt.Left, rt.Top);
					bPositionChanged3 = true;
				}
				if (ObjectCount <= 0 || !(_selected_objects[0] is ItiLabelTable))
				{
					break;
				}
				ItiLabelTable itiLabelTable3 = (ItiLabelTable)_selected_objects[0];
				if (bPositionChanged3)
				{
					itiLabelTable3.Region = rt;
					itiLabelTable3.Invalidate();
				}
				ItiUndoRedoAction.Add(Document, 0, Document.m_listObjects.Count - 1);
				// Every new label table starts as a single 1x1 cell in NORMAL state.
				itiLabelTable3.m_nNumRows = 1;
				itiLabelTable3.m_nNumColumns = 1;
				itiLabelTable3.Region = new RectangleF(itiLabelTable3.Region.Location, new SizeF(itiLabelTable3.Region.Width * 1f, itiLabelTable3.Region.Height * 1f));
				itiLabelTable3.m_nNumRows = 1;
				itiLabelTable3.m_nNumColumns = 1;
				itiLabelTable3.State = ItiLabelTable.ItiLabelTableState.NORMAL;
				itiLabelTable3.m_bIsCreating = false;
				itiLabelTable3.Invalidate();
				ItiApp.MainFrame.ShowProperty();
				if (!ItiRegistry.AutoValue.CreateObjTopOrder)
				{
					ItiApp.MainFrame.ObjectOrderBack();
				}
				ItiApp.MainFrame._iti6document.IsModified = true;
				m_itiCreateOption = ItiEnumCreateOption.select;
				break;
			}
			case ItiEnumCreateOption.createRecogRegion:
			{
				rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
				m_bIsObjectCreating = false;
				// A recognition region under 9 units is discarded. A kept one triggers rectangle
				// recognition and turns the new-region menu toggle off; this case records no undo
				// snapshot.
				if (rt.Size.Width < 9f || rt.Size.Height < 9f)
				{
					ClearSmallSizeObject(sender, ItiEnumCreateOption.createRecogRegion, 1);
					break;
				}
				if (ObjectCount <= 0)
				{
					break;
				}
				_selected_objects[0].m_bIsCreating = false;
				if (!ItiRegistry.AutoValue.CreateObjTopOrder)
				{
					ItiApp.MainFrame.ObjectOrderBack();
				}
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiApp.MainFrame.ShowProperty();
				_selected_objects[0].Invalidate();
				Document.RecogeRectangle(false);
				m_itiCreateOption = ItiEnumCreateOption.select;
				ItiApp.MainFrame.UpdateToolStrip();
				ItiApp.MainFrame.ClearProperty();
				ItiApp.MainFrame.Workspace.Invalidate();
				ItiApp.MainFrame.menuObjectNewRecogRegionToggle(false);
				break;
			}
			case ItiEnumCreateOption.createOCRRegion:
			{
				rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
				m_bIsObjectCreating = false;
				// An OCR region follows the same size rule, but here the undo snapshot is taken
				// after the region is finished, just before OCR regions are recognised again.
				if (rt.Size.Width < 9f || rt.Size.Height < 9f)
				{
					ClearSmallSizeObject(sender, ItiEnumCreateOption.createOCRRegion, 1);
					break;
				}
				if (ObjectCount <= 0)
				{
					break;
				}
				_selected_objects[0].m_bIsCreating = false;
				if (!ItiRegistry.AutoValue.CreateObjTopOrder)
				{
					ItiApp.MainFrame.ObjectOrderBack();
				}
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiApp.MainFrame.ShowProperty();
				_selected_objects[0].Invalidate();
				ItiApp.MainFrame.UpdateToolStrip();
				ItiApp.MainFrame.ClearProperty();
				ItiUndoRedoAction.Add(Document, 0, Document.m_listObjects.Count - 1);
				Document.RecogOCRRegions(false);
				ItiApp.MainFrame.Workspace.Invalidate();
				ItiApp.MainFrame.menuObjectNewRecogRegionToggle(false);
				break;
			}
			case ItiEnumCreateOption.createChecker:
			{
				m_bIsObjectCreating = false;
				if (ObjectCount <= 0)
				{
					ItiApp.MainFrame.ClearProperty();
					ItiApp.MainFrame.Workspace.Invalidate();
					m_itiCreateOption = ItiEnumCreateOption.select;
					break;
				}
				rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
				// Checks use the same 9-unit minimum, snapshot and label-table cell handling as
				// text rects.
				if (rt.Size.Width < 9f || rt.Size.Height < 9f)
				{
					ClearSmallSizeObject(sender, ItiEnumCreateOption.createChecker, 1);
					break;
				}
				ItiUndoRedoAction.Add(_document, 0, _document.m_listObjects.Count - 1);
				if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !ProcessRectObjInCellEditing())
				{
					m_ptLBtnDown = new Point(-1, -1);
					return;
				}
				if (!ItiRegistry.AutoValue.CreateObjTopOrder)
				{
					ItiApp.MainFrame.ObjectOrderBack();
				}
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiRegistry.AutoValue.LastObjectSize = _selected_objects[0].Region.Size;
				_selected_objects[0].m_bIsCreating = false;
				ItiApp.MainFrame.ShowProperty();
				_selected_objects[0].Invalidate();
				break;
			}
			case ItiEnumCreateOption.createQrcode:
			{
				m_bIsObjectCreating = false;
				if (ObjectCount <= 0)
				{
					ItiApp.MainFrame.ClearProperty();
					ItiApp.MainFrame.Workspace.Invalidate();
					m_itiCreateOption = ItiEnumCreateOption.select;
					break;
				}
				rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
				if (rt.Size.Width < 9f || rt.Size.Height < 9f)
				{
					ClearSmallSizeObject(sender, ItiEnumCreateOption.createQrcode, 1);
					break;
				}
				ItiUndoRedoAction.Add(_document, 0, _document.m_listObjects.Count - 1);
				if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !ProcessRectObjInCellEditing())
				{
					m_ptLBtnDown = new Point(-1, -1);
					return;
				}
				if (!ItiRegistry.AutoValue.CreateObjTopOrder)
				{
					ItiApp.MainFrame.ObjectOrderBack();
				}
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiRegistry.AutoValue.LastObjectSize = _selected_objects[0].Region.Size;
				_selected_objects[0].m_bIsCreating = false;
				_selected_objects[0].Invalidate();
				// The discarded cast throws InvalidCastException if the new object is not an
				// ItiQRCode.
				_ = (ItiQRCode)_selected_objects[0];
				ItiApp.MainFrame.ShowProperty();
				break;
			}
			case ItiEnumCreateOption.createBarcode:
			{
				m_bIsObjectCreating = false;
				if (ObjectCount <= 0)
				{
					ItiApp.MainFrame.ClearProperty();
					ItiApp.MainFrame.Workspace.Invalidate();
					m_itiCreateOption = ItiEnumCreateOption.select;
					break;
				}
				rt = new RectangleF(new PointF(Math.Min(logicPt.X, m_ptLBtnDown.X), Math.Min(logicPt.Y, m_ptLBtnDown.Y)), new SizeF(Math.Abs(logicPt.X - m_ptLBtnDown.X), Math.Abs(m_ptLBtnDown.Y - logicPt.Y)));
				if (rt.Size.Width < 9f || rt.Size.Height < 9f)
				{
					ClearSmallSizeObject(sender, ItiEnumCreateOption.createBarcode, 1);
					break;
				}
				ItiUndoRedoAction.Add(_document, 0, _document.m_listObjects.Count - 1);
				if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING && !ProcessRectObjInCellEditing())
				{
					m_ptLBtnDown = new Point(-1, -1);
					return;
				}
				if (!ItiRegistry.AutoValue.CreateObjTopOrder)
				{
					ItiApp.MainFrame.ObjectOrderBack();
				}
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiRegistry.AutoValue.LastObjectSize = _selected_objects[0].Region.Size;
				_selected_objects[0].m_bIsCreating = false;
				_selected_objects[0].Invalidate();
				// The discarded cast throws InvalidCastException if the new object is not an
				// ItiBarCode.
				_ = (ItiBarCode)_selected_objects[0];
				ItiApp.MainFrame.ShowProperty();
				break;
			}
			}
			// Every break from the switch ends here. The press point goes back to (-1,-1), and
			// virtual guides and resize flags are cleared so the next press starts from a clean
			// state.
			ItiApp.MainFrame.UpdateToolStrip();
			Document.ShowOCRProperty();
			m_ptLBtnDown = new Point(-1, -1);
			rtVirtualGuideHorizontal = RectangleF.Empty;
			rtVirtualGuideVertial = RectangleF.Empty;
			bAddByLBtnDown = false;
			m_itiResizeState = ItiEnumResize.none;
			bIsObjectResize = false;
			bObjectChangingSize = false;
			// The toggle buttons are refreshed only when the view is back in select mode.
			if (m_itiCreateOption == ItiEnumCreateOption.select)
			{
				ItiApp.MainFrame.RefreshToggleMode();
			}
			// The operation log is set from the global code held in g_nOpLog.
			ItiApp.SetOpLogs((ItiEnumOpLog)ItiApp.g_nOpLog);
		}
	}
}
