/*
 * Checks objects against a label table being edited in forced mode, and tests whether an object
 * overlaps the last selection rectangle. ProcessRectObjInCellEditing works out the target cell
 * from the table's grid, then either drops the first selected object when it misses that cell, or
 * clips it to the cell and adds it to the matching per-type list of the table.
 * ContainObjectWithinRegion builds a region from an object's outline and compares it with
 * rtLastSelect.
 */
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
		/// Only the first selected object is used. Returns false when it was removed and true when
		/// it was kept.
		/// </summary>
		public bool ProcessRectObjInCellEditing()
		{

			var lbltable = ItiApp.MainFrame.ForcedEdit_LabelTable;
			float hmargin = lbltable.m_hMargin;
			float vmargin = lbltable.m_vMargin;

			// Each cell gets an equal share of the size left after the margins between cells. For
			// example, a width of 100 with 3 columns and a margin of 5 gives (100 - 10) / 3 = 30,
			// and column index 2 then starts at Left + 70.
			float cell_width = (lbltable.Size.Width - hmargin * (lbltable.m_nNumColumns - 1)) / lbltable.m_nNumColumns;
			float cell_height = (lbltable.Size.Height - vmargin * (lbltable.m_nNumRows - 1)) / lbltable.m_nNumRows;

			var targetcell_region = new RectangleF(lbltable.Region.Left + (cell_width + hmargin) * lbltable.ForcedColIdx,
				 lbltable.Region.Top + (cell_height + vmargin) * lbltable.ForcedRowIdx,
				 cell_width, cell_height);

			// An object outside the cell is taken out of the document and the selection, and the
			// property panel and workspace are refreshed.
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
				// The object's region is clipped to the part that lies inside the cell.
				targetcell_region.Intersect(_selected_objects[0].Region);
				if (targetcell_region != _selected_objects[0].Region)
				{
					_selected_objects[0].Region = targetcell_region;
				}
				// Each type is marked as being in the label table and added to its own New* list
				// of the table. Other types are kept but are not registered.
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

		/// <summary>
		/// Returns true when the object's area and rtLastSelect overlap. Some hollow shapes are a
		/// special case.
		/// </summary>
		private bool ContainObjectWithinRegion(BelneTo.Objects.ItiDrawObject itiObj)
		{
			Region firstRegion = null;
			Region updatedRegion = null;
			GraphicsPath firstPath = null;
			// A rotatable object's path is moved to its centre. Other objects use their rectangle,
			// with each side at least 1, so the region is never empty.
			if (itiObj.CanRotate)
			{
				GetItiRotatePath(itiObj, ref firstPath);
				Matrix objMat = new Matrix();
				objMat.Translate(itiObj.Center.X, itiObj.Center.Y, MatrixOrder.Append);
				firstPath.Transform(objMat);
				firstRegion = new Region(firstPath);
				updatedRegion = new Region(firstPath);
			}
			else
			{
				RectangleF equalRt = new RectangleF(itiObj.Region.Location, new SizeF(itiObj.Region.Size.Width < 1 ? 1 : itiObj.Region.Size.Width,
					itiObj.Region.Size.Height < 1 ? 1 : itiObj.Region.Size.Height));
				firstRegion = new Region(equalRt);
				updatedRegion = new Region(equalRt);
			}

			if (itiObj is BelneTo.Objects.ItiShape)
			{
				bool isContained = true;
				bool isVisible = false;
				BelneTo.Objects.ItiShape theShape = (itiObj as BelneTo.Objects.ItiShape);
				// For an unfilled shape that isn't a line, a point lying on the pen outline counts
				// as a hit. A selection whose points all fall strictly inside the hollow shape
				// counts as a miss.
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
			// The union and the XOR differ only where the two areas intersect. So they are equal
			// exactly when the rectangle does not overlap the object.
			updatedRegion.Union(rtLastSelect);
			firstRegion.Xor(rtLastSelect);
			using (Graphics g = ItiApp.MainFrame.Workspace.CreateGraphics())
			using (firstRegion)
			using (updatedRegion)
			{
				if (!firstRegion.Equals(updatedRegion, g))
					return true;
				else
					return false;
			}
		}




	}
}
