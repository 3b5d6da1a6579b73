using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BelneTo
{
	internal partial class ItiObjectView : IDisposable
	{
		/// <summary>
		/// Clips the first selected object to the table cell being edited and registers it with the
		/// table. Requires a non-null ForcedEdit_LabelTable and at least one selected object.
		/// Returns false after removing the object from the document when it lies wholly outside
		/// the cell.
		/// </summary>
		public bool ProcessRectObjInCellEditing()
		{

			var lbltable = ItiApp.MainFrame.ForcedEdit_LabelTable;
			float hmargin = lbltable.m_hMargin;
			float vmargin = lbltable.m_vMargin;

			// Subtracts the gaps between columns (one fewer than the column count) and splits the
			// rest evenly. For example, width 100, margin 2 and 4 columns give (100 - 2*3) / 4 =
			// 23.5. Assumes at least one row and one column.
			float cell_width = (lbltable.Size.Width - hmargin * (lbltable.m_nNumColumns - 1)) / lbltable.m_nNumColumns;
			float cell_height = (lbltable.Size.Height - vmargin * (lbltable.m_nNumRows - 1)) / lbltable.m_nNumRows;

			// Each index step moves one cell plus one margin. For example, column 2 starts at Left
			// + (23.5 + 2) * 2 = Left + 51.
			var targetcell_region = new RectangleF(lbltable.Region.Left + (cell_width + hmargin) * lbltable.ForcedColIdx,
				 lbltable.Region.Top + (cell_height + vmargin) * lbltable.ForcedRowIdx,
				 cell_width, cell_height);

			if (!targetcell_region.IntersectsWith(_selected_objects[0].Region))
			{
				Document.m_listObjects.Remove(_selected_objects[0]);
				ClearSelectObjectList(ItiApp.MainFrame.Workspace, true);
				ItiApp.MainFrame.ClearProperty();
				ItiApp.MainFrame.Workspace.Invalidate();
				return false;
			}
			else
			{
				// Intersect rewrites targetcell_region in place to the overlap. The object's
				// region changes only if it reached past the cell.
				targetcell_region.Intersect(_selected_objects[0].Region);
				if (targetcell_region != _selected_objects[0].Region)
				{
					_selected_objects[0].Region = targetcell_region;
				}
				// GetObjectOnPoint searches these per-type lists while the cell is edited. Other
				// types are clipped but not registered, and true is still returned.
				if (_selected_objects[0] is BelneTo.Objects.ItiRect)
				{
					((BelneTo.Objects.ItiRect)_selected_objects[0]).IsInLabelTable = true;
					ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellRects.Add(_selected_objects[0] as BelneTo.Objects.ItiRect);
				}
				else if (_selected_objects[0] is BelneTo.Objects.ItiCheck)
				{
					((BelneTo.Objects.ItiCheck)_selected_objects[0]).IsInLabelTable = true;
					ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellChecks.Add(_selected_objects[0] as BelneTo.Objects.ItiCheck);
				}
				else if (_selected_objects[0] is BelneTo.Objects.ItiImage)
				{
					((BelneTo.Objects.ItiImage)_selected_objects[0]).IsInLabelTable = true;
					ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellImages.Add(_selected_objects[0] as BelneTo.Objects.ItiImage);
				}
				else if (_selected_objects[0] is BelneTo.Objects.ItiShape)
				{
					((BelneTo.Objects.ItiShape)_selected_objects[0]).IsInLabelTable = true;
					ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellShapes.Add(_selected_objects[0] as BelneTo.Objects.ItiShape);
				}
				else if (_selected_objects[0] is BelneTo.Objects.ItiQRCode)
				{
					((BelneTo.Objects.ItiQRCode)_selected_objects[0]).IsInLabelTable = true;
					ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellQrcode.Add(_selected_objects[0] as BelneTo.Objects.ItiQRCode);
				}
				else if (_selected_objects[0] is BelneTo.Objects.ItiBarCode)
				{
					((BelneTo.Objects.ItiBarCode)_selected_objects[0]).IsInLabelTable = true;
					ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellBarcode.Add(_selected_objects[0] as BelneTo.Objects.ItiBarCode);
				}
				return true;
			}
		}

		public void On_MouseDblClick(Object sender, MouseEventArgs e)
		{
			if (ItiApp.MainFrame.Document.m_fZoom <= 0) return;

			if (Document.IsSelectObjectModeForFormulaEdit)
			{
				return;
			}

			PointF curpt;
			if (!ItiDocument.DisplaySystemPixelUnit)
				curpt = ConvertToUnitPoint(e.Location);
			else
				curpt = ConvertToLogicPixel(e.Location);

			// Integer division: an odd width of 101 shifts by 50. If the shifted point differs
			// from ptDoubleClick, the event is dropped with only a repaint.
			curpt.X -= Document.BackgroundImage.Width / 2;
			curpt.Y -= Document.BackgroundImage.Height / 2;
			if (ptDoubleClick != curpt)
			{
				ItiApp.MainFrame.Workspace.Invalidate();
				return;
			}

			// After a double click flagged by selection, only a selected ItiRect goes on.
			// Otherwise the flag is reset here.
			if (bDoubleClickBySelect)
			{
				if (ObjectCount > 0)
				{
					if (!(_selected_objects[0] is BelneTo.Objects.ItiRect))
					{
						bDoubleClickBySelect = false;
						return;
					}
				}
				else
				{
					bDoubleClickBySelect = false;
					return;
				}
			}

			// In text-create mode outside table editing, the selected object is removed and the
			// mode returns to select before the hit test.
			if (m_itiCreateOption == ItiEnumCreateOption.createText && ObjectCount > 0 && ItiApp.MainFrame.ForcedEdit_LabelTable == null)
			{
				m_itiCreateOption = ItiEnumCreateOption.select;
				Document.m_listObjects.Remove(_selected_objects[0]);
				ClearSelectObjectList(sender, true);
				ItiApp.MainFrame.ClearProperty();
			}

			BelneTo.Objects.ItiDrawObject newObj = null;
			// A 1x1 rectangle at the first click, used for the border test on text rectangles
			// below.
			RectangleF rt = new RectangleF(ptFirstClick, new SizeF(1, 1));
			Cursor curcur = null;
			// An existing selection takes precedence over hit testing at the click point.
			if (ObjectCount > 0) newObj = _selected_objects[0];
			bool onTable = false;
			if (newObj == null)
			{
				newObj = GetObjectOnPoint(ptFirstClick, sender, false, false, true);
				if (newObj == null)
				{
					// Falls back to resize handles, topmost object (last in list) first.
					for (int i = Document.m_listObjects.Count - 1; i >= 0; i--)
					{
						if ((Document.m_listObjects[i].IsMouseOnHandle(ptFirstClick, out curcur)) != ItiEnumResize.NONE)
						{
							newObj = Document.m_listObjects[i];
							break;
						}
					}
				}
			}

			// Creation happens only when nothing was hit and no modifier key is held.
			if (newObj == null &&
				Control.ModifierKeys == Keys.None)
			{
				// The undo snapshot is recorded before any check, so it is also recorded when
				// creation returns early below.
				BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

				RectangleF regionOfCreateControl = new RectangleF();
				// With exactly one object, Count > 1 is false and the saved default size is used.
				if (Document.m_listObjects.Count > 1) regionOfCreateControl.Size = Document.m_listObjects[Document.m_listObjects.Count - 1].Region.Size;
				else regionOfCreateControl.Size = ItiRegistry.AutoValue.LastObjectSize;

				// Stops when no create type is pending, or when a table is being edited and the
				// button-down point is outside its region.
				if (enumprecreate == ItiEnumCreateOption.none || (enumprecreate != ItiEnumCreateOption.none && ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == BelneTo.Objects.ItiLabelTable.ItiLabelTableState.EDITING && (!ItiApp.MainFrame.ForcedEdit_LabelTable.Region.Contains(m_ptLBtnDown)))) return;

				BelneTo.Objects.ItiDrawObject itiCreateControl = null;
				// Placed at the button-down point, not at ptFirstClick.
				regionOfCreateControl.Location = m_ptLBtnDown;
				switch (enumprecreate)
				{
					case ItiEnumCreateOption.createText:
						itiCreateControl = new BelneTo.Objects.ItiRect(Document);
						// Marks text creation so the format box opens at the end.
						onTable = true;
						break;
					case ItiEnumCreateOption.createImage:
						itiCreateControl = new BelneTo.Objects.ItiImage(Document);
						((itiCreateControl as BelneTo.Objects.ItiImage)).NoImage = true;
						break;
					case ItiEnumCreateOption.createChecker:
						{
							itiCreateControl = new BelneTo.Objects.ItiCheck(Document);
							break;
						}
					case ItiEnumCreateOption.createTableLinker:
						{
							itiCreateControl = new BelneTo.Objects.ItiTableLink(Document);
							break;
						}
					case ItiEnumCreateOption.createQrcode:
						{
							itiCreateControl = new BelneTo.Objects.ItiQRCode(Document);
							BelneTo.Objects.ItiQRCode objQr = (BelneTo.Objects.ItiQRCode)itiCreateControl;
							string strText = ItiApp.MainFrame.m_prpQRCode.m_curQRCodeText;
							string strEccLvl = ItiApp.MainFrame.m_prpQRCode.m_curQRCodeEccLevel;
							int nEccLvl = ItiApp.MainFrame.m_prpQRCode.m_curnEccLevel;
							if (strEccLvl == "") strEccLvl = "L";

							objQr.m_QRCodeText = strText;
							objQr.m_QRCodeEccLevel = strEccLvl;
							objQr.m_nEccLevel = nEccLvl;

							// An empty level has become "L" above. Any value other than L, M or Q
							// maps to H.
							QRCoder.QRCodeGenerator.ECCLevel nEccLevel = strEccLvl == "L" ? QRCoder.QRCodeGenerator.ECCLevel.L : (strEccLvl == "M" ? QRCoder.QRCodeGenerator.ECCLevel.M : (strEccLvl == "Q" ? QRCoder.QRCodeGenerator.ECCLevel.Q : QRCoder.QRCodeGenerator.ECCLevel.H));
							QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();
							QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(strText, nEccLevel, false);
							QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);

							// The bitmap holds GDI resources, so the old one is disposed before
							// replacing it.
							if (objQr.m_QRCodeImage != null) objQr.m_QRCodeImage.Dispose();
							// 20 pixels per QR module.
							objQr.m_QRCodeImage = qrCode.GetGraphic(20, Color.Black, Color.White);

							break;
						}
					case ItiEnumCreateOption.createBarcode:
						{
							return;
						}
					case ItiEnumCreateOption.createShap:
						{
							itiCreateControl = new BelneTo.Objects.ItiShape(Document);
							BelneTo.Objects.ItiShape objShape = (itiCreateControl as BelneTo.Objects.ItiShape);
							objShape.m_shape = (BelneTo.Objects.ItiKindShape)ItiRegistry.AutoValue.ItiShapeNType;
							objShape.m_nNumberOfBorn = ItiRegistry.AutoValue.ItiShapeNumOfBorn;
							objShape.m_nRoundedSize = ItiRegistry.AutoValue.ItiShapeRoundedSize;
							objShape.Curl = ItiRegistry.AutoValue.ItiShapeAngle;
							objShape.m_bEdged = ItiRegistry.AutoValue.ItiShapeIsEdged;
							objShape.m_colorPen = ItiRegistry.AutoValue.ItiShapePenColor;
							objShape.m_fPenWidth = ItiRegistry.AutoValue.ItiShapeFPenWidth;
							objShape.m_bDashLine = ItiRegistry.AutoValue.ItiShapeIsDashLine;
							objShape.m_fDash1 = ItiRegistry.AutoValue.ItiShapeFDash1;
							objShape.m_fDash2 = ItiRegistry.AutoValue.ItiShapeFDash2;
							objShape.m_bFilled = ItiRegistry.AutoValue.ItiShapeIsFilled;
							objShape.m_colorBrush = ItiRegistry.AutoValue.ItiShapeBrushColor;
							objShape.m_nFillPattern = ItiRegistry.AutoValue.ItiShapeNFillPattern;
							objShape.m_nLineStyleBegin = ItiRegistry.AutoValue.ItiShapeLineStyleBegin;
							objShape.m_nLineStyleEnd = ItiRegistry.AutoValue.ItiShapeLineStyleEnd;
							objShape.m_fSizeBeginPt = ItiRegistry.AutoValue.ItiShapeSizeBeginPt;
							objShape.m_fSizeEndPt = ItiRegistry.AutoValue.ItiShapeSizeEndPt;
							break;
						}
					default:
						return;
				}

				// Both sides must be at least 9. A line is exempt when only one side is short,
				// since horizontal or vertical lines are thin: 50x2 is kept, 5x5 is rejected.
				if (Math.Abs(regionOfCreateControl.Width) < 9 || Math.Abs(regionOfCreateControl.Height) < 9)
				{
					if (enumprecreate == ItiEnumCreateOption.createShap)
					{
						BelneTo.Objects.ItiShape obj = (itiCreateControl as BelneTo.Objects.ItiShape);
						if (obj.m_shape != BelneTo.Objects.ItiKindShape.line || (obj.m_shape == BelneTo.Objects.ItiKindShape.line && Math.Abs(regionOfCreateControl.Width) < 9 && Math.Abs(regionOfCreateControl.Height) < 9))
						{
							m_itiCreateOption = ItiEnumCreateOption.select;
							ItiApp.MainFrame.UpdateToolStrip();
							return;
						}
					}
					else
					{
						m_itiCreateOption = ItiEnumCreateOption.select;
						ItiApp.MainFrame.UpdateToolStrip();
						return;
					}
				}
				// Past 2000 objects only the message is shown and nothing is added.
				if (ItiDocument.GetObjectsCount(Document.m_listObjects) + 1 > 2000)
				{
					MessageBox.Show(BelneTo.Properties.Resources.ErrorOverloadObject, Application.ProductName);
				}
				else
				{
					// New object becomes the only selection and is appended last, so reverse-order
					// hit tests find it first.
					itiCreateControl.Region = regionOfCreateControl;

					itiCreateControl.SetSelection = true;
					ClearSelectObjectList(sender, true);
					ItiApp.MainFrame.ClearProperty();
					_selected_objects.Add(itiCreateControl);
					Document.m_listObjects.Add(itiCreateControl);

					// ItiTableLink is not clipped to the cell.
					if ((_selected_objects[0] is BelneTo.Objects.ItiRect || _selected_objects[0] is BelneTo.Objects.ItiCheck ||
						_selected_objects[0] is BelneTo.Objects.ItiShape || _selected_objects[0] is BelneTo.Objects.ItiImage ||
						_selected_objects[0] is BelneTo.Objects.ItiQRCode) && ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == BelneTo.Objects.ItiLabelTable.ItiLabelTableState.EDITING)
					{
						if (_selected_objects[0] is BelneTo.Objects.ItiRect)
						{
							var der = (_selected_objects[0] as BelneTo.Objects.ItiRect);
							der.IsFixCharNum = false;
						}

						bool IsInLabelTable = ProcessRectObjInCellEditing();
						if (!IsInLabelTable)
						{
							// ProcessRectObjInCellEditing has already removed the object. The
							// create option and toolbar are left unchanged on this path.
							m_ptLBtnDown = new Point(-1, -1);
							return;
						}

					}

					if (_selected_objects[0] is BelneTo.Objects.ItiImage)
					{
						ItiApp.MainFrame.ShowProperty();
						BelneTo.PropSheet.ItiInputImage dlg = new BelneTo.PropSheet.ItiInputImage(BelneTo.PropSheet.ItiInputImageType.INPUT_IMAGE);
						dlg.StartPosition = FormStartPosition.CenterScreen;
						// Drag and drop stays off while the modal image dialog is open.
						ItiApp.MainFrame.bDisable_dragdrop = true;
						dlg.ShowDialog(ItiApp.MainFrame);
						ItiApp.MainFrame.bDisable_dragdrop = false;
					}


					m_itiCreateOption = enumprecreate;
					ItiApp.MainFrame._iti6document.IsModified = true;
					ItiApp.MainFrame.UpdateToolStrip();
					ItiApp.MainFrame.Workspace.Invalidate();
					ItiApp.MainFrame.ShowProperty();

					if (onTable) ItiApp.MainFrame.ShowItiFormatBox(_selected_objects[0] as BelneTo.Objects.ItiRect);
				}
			}
			else
			{
				// Reached with no hit when a modifier key was held.
				if (newObj == null) return;
				if (newObj.SetSelection != true)
				{
					ClearSelectObjectList(sender, true);
					newObj.SetSelection = true;
					_selected_objects.Add(newObj);
					ItiApp.MainFrame.ShowProperty();
					ItiApp.MainFrame.Workspace.Invalidate();
				}

				if (newObj is BelneTo.Objects.ItiRect)
				{
					BelneTo.Objects.ItiRect newRect = (newObj as BelneTo.Objects.ItiRect);
					// The selection is reset to just this rectangle even if it was already
					// selected.
					ClearSelectObjectList(sender, true);
					newRect.SetSelection = true;
					_selected_objects.Add(newRect);
					// A 6-screen-pixel band in document units: zoom 2 gives 3 per side. Clicks in
					// the band but outside the region return without entering text input.
					float sense = 3f * 2 / ItiApp.MainFrame.Document.m_fZoom;
					RectangleF rtt = newRect.Region;
					rtt.Inflate(sense, sense);
					if ((rtt.IntersectsWith(rt) && !newRect.Region.IntersectsWith(rt))) return;
					if (Document.m_bIsContinueModeOn && Document.m_itiTable.m_sheet != null)
						newRect.TableRowIndex = Document.m_itiTable.m_sheet.ActiveRowIndex;
					newRect.m_bInputTextStatus = true;
					ItiApp.MainFrame.ShowItiFormatBox(newRect);
				}
			}
		}
		/// <summary>
		/// Returns true when the object's area and rtLastSelect overlap. The union and the XOR of
		/// two regions are equal only when the regions do not intersect. For example, with no
		/// overlap XOR equals union and the result is false.
		/// </summary>
		private bool ContainObjectWithinRegion(BelneTo.Objects.ItiDrawObject itiObj)
		{
			Region firstRegion = null;
			Region updatedRegion = null;
			GraphicsPath firstPath = null;
			if (itiObj.CanRotate)
			{
				GetItiRotatePath(itiObj, out firstPath);
				Matrix objMat = new Matrix();
				objMat.Translate(itiObj.Center.X, itiObj.Center.Y, MatrixOrder.Append);
				firstPath.Transform(objMat);
				firstRegion = new Region(firstPath);
				updatedRegion = new Region(firstPath);
			}
			else
			{
				// Sizes below 1 are raised to 1 so zero-width objects still have an area.
				RectangleF equalRt = new RectangleF(itiObj.Region.Location, new SizeF(itiObj.Region.Size.Width < 1 ? 1 : itiObj.Region.Size.Width,
					itiObj.Region.Size.Height < 1 ? 1 : itiObj.Region.Size.Height));
				firstRegion = new Region(equalRt);
				updatedRegion = new Region(equalRt);
			}

			// For unfilled non-line shapes only the outline counts. A selection corner on the
			// outline means overlap. All corners inside the path means the selection sits in the
			// hollow interior.
			if (itiObj is BelneTo.Objects.ItiShape)
			{
				bool isContained = true;
				bool isVisible = false;
				BelneTo.Objects.ItiShape theShape = (itiObj as BelneTo.Objects.ItiShape);
				if (theShape.m_shape != BelneTo.Objects.ItiKindShape.line && !theShape.m_bFilled)
				{
					Pen shapePen = theShape.GetItiShapePen(false);
					PointF[] arrPts = new PointF[]
					{
						new PointF(rtLastSelect.Left - theShape.m_fPenWidth / 2, rtLastSelect.Top),
						new PointF(rtLastSelect.Left, rtLastSelect.Bottom),
						new PointF(rtLastSelect.Right, rtLastSelect.Bottom),
						new PointF(rtLastSelect.Right, rtLastSelect.Top),
					};
					foreach (PointF pt in arrPts)
					{
						if (firstPath.IsOutlineVisible(pt, theShape.GetItiShapePen(false)))
						{
							isVisible = true;
							break;
						}
						isContained = isContained && firstPath.IsVisible(pt);
					}
					if (isVisible == true) return true;
					if (isContained == true) return false;
				}
			}
			updatedRegion.Union(rtLastSelect);
			firstRegion.Xor(rtLastSelect);
			if (!firstRegion.Equals(updatedRegion, ItiApp.MainFrame.Workspace.CreateGraphics()))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Builds the hit-test path rotated by Curl degrees about the origin. Callers translate it
		/// by Center.
		/// </summary>
		private void GetItiRotatePath(BelneTo.Objects.ItiDrawObject itiObj, out GraphicsPath grpPath)
		{
			bool isLineWithWidth = false;
			if (itiObj is BelneTo.Objects.ItiShape)
			{
				BelneTo.Objects.ItiShape objShape = (itiObj as BelneTo.Objects.ItiShape);
				// A line gets twice its longer side and zero height: 30x10 gives 60x0.
				SizeF size = objShape.m_shape == BelneTo.Objects.ItiKindShape.line ?
					new SizeF(objShape.Size.Height < objShape.Size.Width ? objShape.Size.Width * 2 : objShape.Size.Height * 2, 0) :
					new SizeF(objShape.Size.Width < 1 ? 1 : objShape.Size.Width, objShape.Size.Height < 1 ? 1 : objShape.Size.Height);
				grpPath = BelneTo.Objects.ItiShape.GetItiShapeGraphicsPath(objShape.m_shape, size,
					  objShape.m_nRoundedSize, objShape.m_nNumberOfBorn);
				isLineWithWidth = (objShape.m_shape == BelneTo.Objects.ItiKindShape.line);
				// With a selection rectangle that has area, the line becomes a band of twice the
				// pen width so region tests have area. Pen width 1.5 gives a 3-high band.
				if (isLineWithWidth && rtLastSelect.Width != 0 && rtLastSelect.Height != 0)
				{
					grpPath = BelneTo.Objects.ItiShape.GetItiShapeGraphicsPath(BelneTo.Objects.ItiKindShape.rectangle,
						 new SizeF((objShape.Size.Height < objShape.Size.Width ? objShape.Size.Width : objShape.Size.Height), (objShape.m_fPenWidth) * 2),
						 0, 0);
					isLineWithWidth = false;
				}
			}
			else
			{
				SizeF selfsize = itiObj.Size;
				// A selected text rectangle grows by 12/zoom in each dimension, e.g. +6 at zoom 2.
				if (itiObj is BelneTo.Objects.ItiRect && itiObj.SetSelection == true)
					selfsize = new SizeF(itiObj.Size.Width + 6 * 2 / ItiApp.MainFrame.Document.m_fZoom, itiObj.Size.Height + 6 * 2 / ItiApp.MainFrame.Document.m_fZoom);
				selfsize = new SizeF(selfsize.Width < 1 ? 1 : selfsize.Width, selfsize.Height < 1 ? 1 : selfsize.Height);
				grpPath = BelneTo.Objects.ItiShape.GetItiShapeGraphicsPath(BelneTo.Objects.ItiKindShape.rectangle,
							 selfsize, 0, 0);
			}

			Matrix mat = new Matrix();
			mat.Rotate(itiObj.Curl);
			grpPath.Transform(mat);
		}

		/// <summary>
		/// Returns the object, or a group or table-link child, under pt, or null. Only a PictureBox
		/// sender is handled.
		/// </summary>
		private BelneTo.Objects.ItiDrawObject ObjectContainPoint(BelneTo.Objects.ItiDrawObject itiObj, PointF pt, object sender, bool bFindChildOnGroup, bool bFindChildOnTable, bool bUpDown)
		{
			if (!(sender is PictureBox)) return null;
			PointF ptOrign = pt;
			Graphics gi = ((PictureBox)sender).CreateGraphics();
			if (ItiDocument.DisplaySystemPixelUnit)
				gi.PageUnit = GraphicsUnit.Pixel;
			else
				gi.PageUnit = GraphicsUnit.Point;
			if (ItiApp.MainFrame.Document.m_fZoom <= 0)
			{
				gi.Dispose();
				return null;
			}
			gi.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
			System.Drawing.Drawing2D.GraphicsPath grpPath = null;
			BelneTo.Objects.ItiShape ItiShape = null;
			PointF[] pts = new PointF[] { ptOrign };
			RectangleF rt = new RectangleF(ptOrign.X, ptOrign.Y, 1, 1);
			BelneTo.Objects.ItiDrawObject itiRtn = null;
			if (itiObj is BelneTo.Objects.ItiShape)
			{
				ItiShape = (BelneTo.Objects.ItiShape)itiObj;
				// Shapes ordered at or before line in ItiKindShape use a box test, so reordering
				// that enum changes hit testing. The box is normalized because a region may have
				// negative width or height.
				if (ItiShape.m_shape <= BelneTo.Objects.ItiKindShape.line)
				{
					RectangleF rte = ItiShape.Region;
					rte = new RectangleF(Math.Min(rte.Left, rte.Right), Math.Min(rte.Top, rte.Bottom), Math.Abs(rte.Width), Math.Abs(rte.Height));
					if (rte.IntersectsWith(rt))
						itiRtn = itiObj;
				}
				else
				{
					// Converts the point into the shape's local frame. Rotation is already in the
					// path, so only the center is removed.
					gi.ResetTransform();
					gi.TranslateTransform(ItiShape.Center.X, ItiShape.Center.Y, MatrixOrder.Append);
					gi.TransformPoints(CoordinateSpace.World,
						CoordinateSpace.Page, pts);
					GetItiRotatePath(ItiShape, out grpPath);
					if (ItiShape.m_shape != BelneTo.Objects.ItiKindShape.line)
						if (ItiShape.m_bFilled)
							if (grpPath.IsVisible(pts[0], gi))
								itiRtn = ItiShape;
					if (grpPath.IsOutlineVisible(pts[0], ItiShape.GetItiShapePen(true)))
						itiRtn = ItiShape;
					if (itiRtn != null)
					{
						gi.Dispose();
						return itiRtn;
					}
					// check2 is also tested against the check3 path. Here rotation is in the
					// transform, so pts[0] is reset and converted again.
					if (ItiShape.m_shape == BelneTo.Objects.ItiKindShape.check2)
					{
						grpPath = BelneTo.Objects.ItiShape.GetItiShapeGraphicsPath(BelneTo.Objects.ItiKindShape.check3,
							ItiShape.Size, ItiShape.m_nRoundedSize, ItiShape.m_nNumberOfBorn);
						gi.ResetTransform();
						gi.RotateTransform(ItiShape.Curl, MatrixOrder.Append);
						gi.TranslateTransform(ItiShape.Center.X, ItiShape.Center.Y, MatrixOrder.Append);
						pts[0] = ptOrign;
						gi.TransformPoints(CoordinateSpace.World,
							CoordinateSpace.Page, pts);
						if (grpPath.IsVisible(pts[0], gi))
						{
							itiRtn = ItiShape;
							gi.Dispose();
							return itiRtn;
						}
					}
					// A selected shape is also hit on its resize handles, using the untransformed
					// point.
					if (ItiShape.SetSelection)
					{
						Cursor curcur = null;
						ItiEnumResize direction = ItiShape.IsMouseOnHandle(ptOrign, out curcur);
						if (direction != ItiEnumResize.NONE)
						{
							itiRtn = ItiShape;
						}
					}
				}
			}
			else  //for other object
			{
				// Link rectangles are tested in list order and the first hit wins.
				if (bFindChildOnTable && itiObj is BelneTo.Objects.ItiTableLink)
				{
					foreach (BelneTo.Objects.ItiRect tmpRectObj in (itiObj as BelneTo.Objects.ItiTableLink).m_listLinkRect)
					{
						if (tmpRectObj.Region.IntersectsWith(rt))
						{
							itiRtn = tmpRectObj;
							gi.Dispose();
							return itiRtn;
						}
					}
				}
				if (bFindChildOnGroup && itiObj is BelneTo.Objects.ItiGroup)
				{
					BelneTo.Objects.ItiGroup grp = (itiObj as BelneTo.Objects.ItiGroup);
					// Children are tested topmost first. When no child is hit, the group itself is
					// not returned.
					for (int j = grp.m_listGroupObject.Count - 1; j >= 0; j--)
					{
						BelneTo.Objects.ItiDrawObject grpobj = grp.m_listGroupObject[j];
						if (grpobj.CanRotate || grpobj is BelneTo.Objects.ItiGroup)
						{
							itiRtn = ObjectContainPoint(grpobj, pt, sender, bFindChildOnGroup, bFindChildOnTable, bUpDown);
							if (itiRtn != null)
							{
								break;
							}
						}
						else
						{
							if (grpobj.Region.IntersectsWith(rt))
							{
								if (bFindChildOnTable && grpobj is BelneTo.Objects.ItiTableLink)
									itiRtn = ObjectContainPoint(grpobj, pt, sender, bFindChildOnGroup, bFindChildOnTable, bUpDown);
								else
									itiRtn = grpobj;
								break;
							}
							if (grpobj.SetSelection)
							{
								Cursor curcur = null;
								ItiEnumResize direction = grpobj.IsMouseOnHandle(ptOrign, out curcur);
								if (direction != ItiEnumResize.NONE)
								{
									itiRtn = grpobj;
									break;
								}
							}

						}
					}
				}
				else
				{
					RectangleF rte = itiObj.Region;
					if (itiObj.CanRotate)
					{
						gi.ResetTransform();
						gi.TranslateTransform(itiObj.Center.X, itiObj.Center.Y, MatrixOrder.Append);
						gi.TransformPoints(CoordinateSpace.World,
							CoordinateSpace.Page, pts);
						GetItiRotatePath(itiObj, out grpPath);
						if (grpPath.IsVisible(pts[0], gi))
							itiRtn = itiObj;
					}
					else
					{
						if (rte.IntersectsWith(rt))
							itiRtn = itiObj;
						else if (itiObj.SetSelection)
						{
							Cursor curcur = null;
							ItiEnumResize direction = itiObj.IsMouseOnHandle(ptOrign, out curcur);
							if (direction != ItiEnumResize.NONE)
							{
								itiRtn = itiObj;
							}
						}
					}
				}
			}
			gi.Dispose();
			return itiRtn;
		}

		/// <summary>
		/// While a cell is edited, only the table's cell object lists are searched, in fixed type
		/// order, each newest first. Otherwise document objects are searched topmost first.
		/// </summary>
		public BelneTo.Objects.ItiDrawObject GetObjectOnPoint(PointF pt, Object sender, bool bFindChildOnGroup, bool bFindChildOnTable, bool bUpDown)
		{
			if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == BelneTo.Objects.ItiLabelTable.ItiLabelTableState.EDITING)
			{
				for (int idx = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellRects.Count - 1; idx >= 0; idx--)
				{
					BelneTo.Objects.ItiDrawObject rtn = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellRects[idx], pt, sender, bFindChildOnGroup,
					 bFindChildOnTable, bUpDown);
					if (rtn != null) return rtn;
				}
				for (int idx = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellChecks.Count - 1; idx >= 0; idx--)
				{
					BelneTo.Objects.ItiDrawObject rtn = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellChecks[idx], pt, sender, bFindChildOnGroup,
					 bFindChildOnTable, bUpDown);
					if (rtn != null) return rtn;
				}
				for (int idx = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellImages.Count - 1; idx >= 0; idx--)
				{
					BelneTo.Objects.ItiDrawObject rtn = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellImages[idx], pt, sender, bFindChildOnGroup,
					 bFindChildOnTable, bUpDown);
					if (rtn != null) return rtn;
				}
				for (int idx = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellShapes.Count - 1; idx >= 0; idx--)
				{
					BelneTo.Objects.ItiDrawObject rtn = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellShapes[idx], pt, sender, bFindChildOnGroup,
					 bFindChildOnTable, bUpDown);
					if (rtn != null) return rtn;
				}
				for (int idx = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellQrcode.Count - 1; idx >= 0; idx--)
				{
					BelneTo.Objects.ItiDrawObject rtn = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellQrcode[idx], pt, sender, bFindChildOnGroup,
					 bFindChildOnTable, bUpDown);
					if (rtn != null) return rtn;
				}
				for (int idx = ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellBarcode.Count - 1; idx >= 0; idx--)
				{
					BelneTo.Objects.ItiDrawObject rtn = ObjectContainPoint(ItiApp.MainFrame.ForcedEdit_LabelTable.NewCellBarcode[idx], pt, sender, bFindChildOnGroup,
					 bFindChildOnTable, bUpDown);
					if (rtn != null) return rtn;
				}
			}
			else
			{
				for (int i = Document.m_listObjects.Count - 1; i >= 0; i--)
				{
					BelneTo.Objects.ItiDrawObject rtn = ObjectContainPoint(Document.m_listObjects[i], pt, sender, bFindChildOnGroup,
					 bFindChildOnTable, bUpDown);
					if (rtn != null) return rtn;
				}
			}
			return null;
		}

	}
}
