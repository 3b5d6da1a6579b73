/*
 * Holds one drawable shape, such as a line, rectangle, rounded rectangle, ellipse, star, heart,
 * diamond or check mark, with its pen, fill and line-cap settings. Lines keep their two endpoints
 * as the signed top-left and bottom-right corners of _Position; every other kind is drawn around
 * _ptfcenter with size _szfsize and rotation _fcurl. Draw takes a pen from GetItiShapePen and an
 * origin-centred path from GetItiShapeGraphicsPath, then moves it to the centre, rotates it, fills
 * it and strokes it. For lines, GetHandlePoint, IsMouseOnHandle, Resize and DrawOutline share the
 * same handle layout of two endpoints plus a rotation knob, and Resize measures each drag from a
 * snapshot taken on its first call. ParsingItiXML loads a shape from tagged text, and
 * OnDeserialized rebuilds derived fields after binary deserialization.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using BelneTo.MainClasses;

namespace BelneTo.Objects
{
	/// <summary>
	/// UI wrapper class for ItiShape.
	/// </summary>
	[Serializable]
	internal class ItiShape : ItiDrawObject
	{
		#region Public variables
		/// <summary>
		/// Chooses the geometry and the code path: nearly every member branches on whether this is
		/// ItiKindShape.line, and ParsingItiXML rejects a non-line shape left at none.
		/// </summary>
		public ItiKindShape m_shape;

		/// <summary>
		/// Point count of a star: GetItiShapeGraphicsPath builds 2 * n polygon vertices from it, so
		/// 5 gives 10 alternating outer and inner points. ParsingItiXML sets it from the m_nVertex
		/// tag.
		/// </summary>
		public int m_nNumberOfBorn = 5; //.Star, box, or triangle
		/// <summary>
		/// Passed to GetItiShapeGraphicsPath as the corner arc size, where it is raised to at least
		/// 5 and cut to one less than the smaller side; ParsingItiXML also limits it to half the
		/// smaller side.
		/// </summary>
		public int m_nRoundedSize = 20; //.(only for rounded rectangle)
		/// <summary>
		/// Draw rewrites the alpha of this colour and of m_colorBrush on every paint, so the alpha
		/// stored here reflects the last paint's selection state rather than a user setting.
		/// </summary>
		public Color m_colorPen = Color.FromArgb(77, 115, 153);
		public Color m_colorBrush = Color.FromArgb(79, 129, 189);
		/// <summary>
		/// Stroke width; GetItiShapePen also divides the dash lengths by it when it is wider than
		/// one screen unit at the current zoom.
		/// </summary>
		public float m_fPenWidth = 7.0f;
		/// <summary>
		/// WidthScale for the custom start cap; m_fSizeEndPt does the same for the end cap.
		/// </summary>
		public float m_fSizeBeginPt = 1.0f;
		public float m_fSizeEndPt = 1.0f;
		/// <summary>
		/// Dash and gap lengths in drawing units; a dash pattern is applied only when both are
		/// nonzero and m_bDashLine is set.
		/// </summary>
		public float m_fDash1 = 1f;
		public float m_fDash2 = 1f;

		/// <summary>
		/// Cap kinds for the two line ends, matched in GetItiShapePen against 0 to 5;
		/// m_nFillPattern picks a brush in GetItiShapeBrush from 0 to 6.
		/// </summary>
		public int m_nLineStyleBegin;
		public int m_nLineStyleEnd;
		public int m_nFillPattern;
		/// <summary>
		/// OptionalField lets streams written without this field still deserialize, leaving it at
		/// false.
		/// </summary>
		[OptionalField(VersionAdded = 6)]
		private bool _bIsLabelShape = false;
		/// <summary>
		/// Clone copies the backing field directly, so a copy keeps its label-table flag.
		/// </summary>
		public bool IsInLabelTable
		{
			get { return _bIsLabelShape; }
			set { _bIsLabelShape = value; }
		}

		/// <summary>
		/// m_bEdged gates stroking of non-line shapes and of lines on the non-print path; m_bFilled
		/// gates filling.
		/// </summary>
		public bool m_bDashLine;
		public bool m_bFilled;
		public bool m_bEdged = true;		
		#endregion

		#region Private variables
		/// <summary>
		/// Read only in OnDeserialized, where a nonzero value is moved into _fcurl when _fcurl is
		/// still zero.
		/// </summary>
		private float _fAngle;
		private PointF _centre = new PointF();
		/// <summary>
		/// Read only in OnDeserialized, as the size to use when the deserialized _szfsize is empty.
		/// </summary>
		private SizeF _sizeShape = new SizeF();
		#endregion

		#region Public properties

		/// <summary>
		/// Gets or sets the center; for shapes other than lines the position follows the center.
		/// </summary>
		public override PointF Center
		{
			set
			{
				#region
				// The centre is stored before _Position is rebuilt because the rebuild reads it.
				_ptfcenter = value;

				if (m_shape != ItiKindShape.line)
					_Position = new RectangleF(_ptfcenter.X - _Position.Width / 2, _ptfcenter.Y - _Position.Height / 2,
						_Position.Width, _Position.Height);
				#endregion
			}
			get
			{
				#region
				return _ptfcenter;
				#endregion
			}
		}

		/// <summary>
		/// Line arc.
		/// </summary>
		public override float Curl
		{
			set
			{
				#region
				if (m_shape == ItiKindShape.line)
				{
					#region
					// Saved so the old endpoints can be restored if the rotated line leaves the
					// label cell.
					RectangleF rtPosition = _Position;

					// The midpoint is the pivot; the bounding width and height are later turned
					// into the half-length.
					PointF point = new PointF((_Position.Left + _Position.Right) / 2, (_Position.Top + _Position.Bottom) / 2);
					PointF pt = new PointF(_Position.Width, _Position.Height);

					//Get the half length of the line...
					float radius = Convert.ToSingle(Math.Sqrt(pt.X * pt.X + pt.Y * pt.Y) / 2);

					pt.X = radius * Convert.ToSingle(Math.Cos(value * Math.PI / 180));
					pt.Y = radius * Convert.ToSingle(Math.Sin(value * Math.PI / 180));

					// Endpoints are midpoint minus and plus the half-vector, so width and height
					// come out signed and keep the line's direction.
					_Position = new RectangleF(point.X - pt.X, point.Y - pt.Y, 2 * pt.X, 2 * pt.Y);

					// Without a label table in editing state the rotation is final.
					ItiLabelTable table = ItiApp.MainFrame.ForcedEdit_LabelTable;
					if (table == null || table.State != ItiLabelTable.ItiLabelTableState.EDITING) return;

					RectangleF rect = table.Region;
					// The gaps between cells are taken off before dividing, e.g. a region 300 wide
					// with 3 columns and m_hMargin 10 gives cells (300 - 20) / 3, about 93.3,
					// wide.
					SizeF sizeCell =
						new SizeF((rect.Width - table.m_hMargin * (table.m_nNumColumns - 1)) / table.m_nNumColumns,
						(table.Region.Height - table.m_vMargin * (table.m_nNumRows - 1)) / table.m_nNumRows);

					// Each earlier row or column adds one cell size plus one margin to the offset
					// from the region's corner.
					float top = table.Region.Y + (sizeCell.Height + table.m_vMargin) * table.ForcedRowIdx;
					float left = table.Region.X + (sizeCell.Width + table.m_hMargin) * table.ForcedColIdx;
					RectangleF rtCell = new RectangleF(left, top, sizeCell.Width, sizeCell.Height);

					// A signed rectangle is turned into a positive one, with the same area, so
					// Intersect measures its real overlap with the cell.
					RectangleF rtSelelctionArea = _Position;

					if (rtSelelctionArea.Width < 0)
					{
						rtSelelctionArea.Offset(rtSelelctionArea.Width, 0);
						rtSelelctionArea.Size = new SizeF(-rtSelelctionArea.Width, rtSelelctionArea.Height);
					}
					if (rtSelelctionArea.Height < 0)
					{
						rtSelelctionArea.Offset(0, rtSelelctionArea.Height);
						rtSelelctionArea.Size = new SizeF(rtSelelctionArea.Width, -rtSelelctionArea.Height);
					}

					rtCell.Intersect(rtSelelctionArea);

					// If the overlap is more than 1 unit narrower or shorter than the line's box,
					// part of the line is outside the cell and the old endpoints come back.
					if (Math.Abs(rtCell.Width - rtSelelctionArea.Width) > 1 || Math.Abs(rtCell.Height - rtSelelctionArea.Height) > 1)
					{
						_Position = rtPosition;
						return;
					}

					#endregion
				}
				else
				{
					#region
					// The old angle is kept for rollback; ResetRegion runs both after the change
					// and after any rollback.
					float oldCurl = _fcurl;
					_fcurl = value;
					ResetRegion();

					ItiLabelTable table = ItiApp.MainFrame.ForcedEdit_LabelTable;
					if (table == null || table.State != ItiLabelTable.ItiLabelTableState.EDITING) return;

					// Here the cell is the table region split evenly into rows and columns with no
					// margins, unlike the line branch above.
					RectangleF rtDividedCell =
						new RectangleF(
							table.Region.Left + table.Region.Width / table.m_nNumColumns * table.ForcedColIdx,
							table.Region.Top + table.Region.Height / table.m_nNumRows * table.ForcedRowIdx,
							table.Region.Width / table.m_nNumColumns, table.Region.Height / table.m_nNumRows);
					rtDividedCell.Intersect(this.Region);

					// If Region is wholly inside the cell the intersection equals it; any overhang
					// makes them differ and the angle is restored.
					if (rtDividedCell != Region)
					{
						_fcurl = oldCurl;
						ResetRegion();
					}
					#endregion
				}
				#endregion
			}
			get
			{
				#region
				// A line's angle is atan2 of its signed height and width, moved into 0 to 360:
				// width -10 and height 0 give 180, width 0 and height -10 give -90 + 360 = 270. A
				// line under about 1 unit on both axes reports 0.
				if (m_shape == ItiKindShape.line)
				{
					if (Math.Abs(_Position.Bottom - _Position.Top) > 1 ||
							Math.Abs(_Position.Right - _Position.Left) > 1)
					{
						return Convert.ToSingle(
							(Math.Atan2(_Position.Bottom - _Position.Top, _Position.Right - _Position.Left) * 180 / Math.PI +
							360) % 360);
					}
					else
					{
						return 0f;
					}
				}
				else
				{
					return _fcurl;
				}
				#endregion
			}
		}

		/// <summary>
		/// The setter is ignored for lines, whose extent lives only in _Position; for other shapes
		/// the size is stored and ResetRegion runs.
		/// </summary>
		public override SizeF Size
		{
			get
			{
				return _szfsize;
			}
			set
			{
				if (m_shape != ItiKindShape.line)
				{
					_szfsize = value;
					ResetRegion();
				}

			}
		}		
		#endregion

		#region Public function

		public ItiShape(ItiDocument itiDoc)
			: base(itiDoc)
		{
			#region
			// Starts as none so the kind must come from ParsingItiXML, deserialization or a
			// caller.
			m_shape = ItiKindShape.none;
			#endregion
		}
		/// <summary>
		/// Clone this object.
		/// </summary>
		/// <returns></returns>
		public override Object Clone()
		{
			#region
			// The copy is attached to m_pCloneDocument when one is set; that field is cleared
			// here, so it affects only this one clone.
			ItiShape objCloned = null;

			if (m_pCloneDocument == null)
			{
				objCloned = new ItiShape(m_pDocument);
			}
			else
			{
				objCloned = new ItiShape(m_pCloneDocument);
			}

			// The index is carried over only when ItiApp.bNoIncreaseIndex is set; the ID only when
			// m_bPreserveID is set, and that flag is cleared on this object afterwards.
			if (ItiApp.bNoIncreaseIndex)
				objCloned.Index = this.Index;

			objCloned.Name = this.Name;
			m_pCloneDocument = null;
			if (m_bPreserveID == true)
			{
				objCloned.ID = this.ID;
			}
			objCloned.SetPreview = this.SetPreview;

			objCloned.m_bCopying = this.m_bCopying;
			objCloned.SetLockRate = this.SetLockRate;
			objCloned.SetLockRegion = this.SetLockRegion;
			objCloned.rtOldRegion = this.rtOldRegion;
			objCloned.fObjectHW = this.fObjectHW;

			objCloned.m_shape = this.m_shape;

			objCloned.m_bDashLine = this.m_bDashLine;
			objCloned.m_fDash1 = this.m_fDash1;
			objCloned.m_fDash2 = this.m_fDash2;
			objCloned.m_fPenWidth = this.m_fPenWidth;
			objCloned.m_colorPen = this.m_colorPen;
			objCloned.m_colorBrush = this.m_colorBrush;
			objCloned.m_bFilled = this.m_bFilled;
			objCloned.m_nFillPattern = this.m_nFillPattern;
			objCloned.m_bEdged = this.m_bEdged;

			objCloned.m_nNumberOfBorn = this.m_nNumberOfBorn;
			objCloned.m_nRoundedSize = this.m_nRoundedSize;

			objCloned.m_nLineStyleBegin = this.m_nLineStyleBegin;
			objCloned.m_nLineStyleEnd = this.m_nLineStyleEnd;
			objCloned.m_fSizeBeginPt = this.m_fSizeBeginPt;
			objCloned.m_fSizeEndPt = this.m_fSizeEndPt;
			// Geometry goes into the backing fields rather than through Center, Curl and Size,
			// whose setters would recompute the position or do nothing for lines.
			objCloned._Position = this._Position;
			objCloned._fcurl = this._fcurl;
			objCloned._ptfcenter = this._ptfcenter;
			objCloned._szfsize = this._szfsize;
			objCloned._bIsLabelShape = this._bIsLabelShape;
			this.m_bPreserveID = false;
			objCloned.m_nTransparent = this.m_nTransparent;
			objCloned.IsNoBackColor = this.IsNoBackColor;
			objCloned._is_printed = this._is_printed;
			objCloned.SetSelection = this.SetSelection;
			// EndResize runs on the copy only after every field has been set.
			objCloned.EndResize();
			return objCloned;
			#endregion
		}

		public override Type GetPropertyType()
		{
			// Names the property-sheet class that edits this object.
			return typeof(BelneTo.PropSheet.ItiPrpShape);
		}

		public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF)
		{
			// Nothing is drawn while the object is in copying mode.
			if (SetCopying) return;

			// The container scopes the page unit, smoothing and every transform below;
			// EndContainer at the end puts the caller's state back.
			GraphicsContainer gcontainer = graphics.BeginContainer();

			// Page unit is points unless the document is set to display in pixels.
			if (ItiDocument.DisplaySystemPixelUnit == false)
			{
				graphics.PageUnit = GraphicsUnit.Point;
			}
			else
			{
				graphics.PageUnit = GraphicsUnit.Pixel;
			}

			graphics.SmoothingMode = SmoothingMode.HighQuality;

			// The preview rectangle always paints in fixed translucent colours, overwriting its
			// colour fields.
			if (m_shape == ItiKindShape.rectangle4Preview1click)
			{
				#region
				this.m_colorBrush = Color.FromArgb(180, 208, 204, 254);
				this.m_colorPen = Color.FromArgb(180, 194, 181, 250);
				#endregion
			}
			else
			{
				#region
				// While a move or resize is in progress and the shape is selected, or its parent
				// group is, the alpha is set to 200; otherwise it is forced back to 255. The
				// result is written into the fields, so it lasts until the next Draw.
				if ((rtOldPos.Location.IsEmpty == false || rtOldPos.Size.IsEmpty == false) && this.SetSelection)
				{
					#region
					this.m_colorBrush = Color.FromArgb(200, (int)m_colorBrush.R, (int)m_colorBrush.G, (int)m_colorBrush.B);
					this.m_colorPen = Color.FromArgb(200, (int)m_colorPen.R, (int)m_colorPen.G, (int)m_colorPen.B);
					#endregion
				}
				else if (this.m_itiGroupParent != null)
				{
					#region

					if ((this.m_itiGroupParent.OldRegion.Location.IsEmpty == false ||
						this.rtOldRegion.Size.IsEmpty == false) && this.m_itiGroupParent.SetSelection)
					{
						#region
						this.m_colorBrush = Color.FromArgb(200, (int)m_colorBrush.R, (int)m_colorBrush.G, (int)m_colorBrush.B);
						this.m_colorPen = Color.FromArgb(200, (int)m_colorPen.R, (int)m_colorPen.G, (int)m_colorPen.B);
						#endregion
					}
					else
					{
						#region
						this.m_colorBrush = Color.FromArgb(255, (int)m_colorBrush.R, (int)m_colorBrush.G, (int)m_colorBrush.B);
						this.m_colorPen = Color.FromArgb(255, (int)m_colorPen.R, (int)m_colorPen.G, (int)m_colorPen.B);
						#endregion
					}
					#endregion
				}
				else
				{
					#region
					this.m_colorBrush = Color.FromArgb(255, (int)m_colorBrush.R, (int)m_colorBrush.G, (int)m_colorBrush.B);
					this.m_colorPen = Color.FromArgb(255, (int)m_colorPen.R, (int)m_colorPen.G, (int)m_colorPen.B);
					#endregion
				}
				#endregion
			}

			// One pen serves both branches and is disposed after them.
			Pen pen = GetItiShapePen(false);

			if (m_shape == ItiKindShape.line)
			{
				#region

				// When printing to a printer rather than a PDF the scale is appended to the
				// transform, and the endpoints are multiplied by it or, with m_bPrintBackImage,
				// divided by it. This branch draws the line whether or not m_bEdged is set.
				if (bprint && !bPDF)
				{
					#region
					graphics.ScaleTransform(ItiApp.MainFrame.Document.m_szfPrintScale.Width,
							ItiApp.MainFrame.Document.m_szfPrintScale.Height, MatrixOrder.Append);

					if (!(ItiApp.MainFrame.Document.m_bPrintBackImage))
						graphics.DrawLine(pen, this._Position.Left * ItiApp.MainFrame.Document.m_szfPrintScale.Width,
							this._Position.Top * ItiApp.MainFrame.Document.m_szfPrintScale.Height,
							this._Position.Right * ItiApp.MainFrame.Document.m_szfPrintScale.Width,
							this._Position.Bottom * ItiApp.MainFrame.Document.m_szfPrintScale.Height);
					else
						graphics.DrawLine(pen, this._Position.Left / ItiApp.MainFrame.Document.m_szfPrintScale.Width,
							this._Position.Top / ItiApp.MainFrame.Document.m_szfPrintScale.Height,
							this._Position.Right / ItiApp.MainFrame.Document.m_szfPrintScale.Width,
							this._Position.Bottom / ItiApp.MainFrame.Document.m_szfPrintScale.Height);
					#endregion
				}
				else if (m_bEdged)
				{
					#region

					// On screen the origin is offset by half the background image's size; printing
					// to PDF skips this offset.
					if (!bprint)
						graphics.AppendTranslate(ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.BackgroundImage.Height / 2);

					graphics.DrawLine(pen, this._Position.Left, this._Position.Top, this._Position.Right, this._Position.Bottom);


					#endregion
				}
				#endregion

			}
			else
			{
				#region
				// Non-line shapes are drawn at the origin and moved there by the transform, so
				// szfShape holds the size to draw after any print scaling.
				SizeF szfShape = new SizeF();
				if (bprint && !bPDF)
				{
					#region
					graphics.ScaleTransform(ItiApp.MainFrame.Document.m_szfPrintScale.Width, ItiApp.MainFrame.Document.m_szfPrintScale.Height, MatrixOrder.Append);

					if (!(ItiApp.MainFrame.Document.m_bPrintBackImage))
					{
						graphics.TranslateTransform(_ptfcenter.X * ItiApp.MainFrame.Document.m_szfPrintScale.Width, _ptfcenter.Y * ItiApp.MainFrame.Document.m_szfPrintScale.Height);
						szfShape.Width = _szfsize.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
						szfShape.Height = _szfsize.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
					}
					else
					{
						graphics.TranslateTransform(_ptfcenter.X / ItiApp.MainFrame.Document.m_szfPrintScale.Width, _ptfcenter.Y / ItiApp.MainFrame.Document.m_szfPrintScale.Height);
						szfShape.Width = _szfsize.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
						szfShape.Height = _szfsize.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;

					}
					#endregion
				}
				else
				{
					#region
					if (!bprint)
						graphics.AppendTranslate(ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.BackgroundImage.Height / 2);

					// Moving to the centre before RotateTransform, which prepends by default,
					// makes the shape turn about its own centre.
					graphics.AppendTranslate(_ptfcenter.X, _ptfcenter.Y);

					szfShape = _szfsize;
					#endregion
				}

				graphics.RotateTransform(_fcurl);


				GraphicsPath GrpPath = GetItiShapeGraphicsPath(m_shape, szfShape, m_nRoundedSize, m_nNumberOfBorn);

				// Check marks are open strokes, so they are never filled.
				if (m_bFilled && (m_shape != ItiKindShape.check1 && m_shape != ItiKindShape.check2) && m_shape != ItiKindShape.line)
				{
					#region
					graphics.FillPath(GetItiShapeBrush(), GrpPath);
					#endregion
				}

				if (m_bEdged)
				{
					#region
					// check2 is one chevron; its mirror check3 is stroked too, and together they
					// form an X through the centre.
					if (m_shape == ItiKindShape.check2)
					{
						GraphicsPath GrpPath_Two = GetItiShapeGraphicsPath(ItiKindShape.check3, szfShape, m_nRoundedSize, m_nNumberOfBorn);
						graphics.DrawPath(pen, GrpPath_Two);
						GrpPath_Two.Dispose();
						GrpPath_Two = null;
					}
					graphics.DrawPath(pen, GrpPath);
					#endregion
				}

				GrpPath.Dispose();
				GrpPath = null;
				#endregion
			}

			pen.Dispose();
			pen = null;
			graphics.EndContainer(gcontainer);
		}

		/// <summary>
		/// Get the handle points of this line (used for mouse-related activities).
		/// </summary>
		/// <returns></returns>
		public override RectangleF[] GetHandlePoint()
		{
			#region
			// Shapes other than lines use the base handles.
			if (m_shape != ItiKindShape.line)
			{
				return base.GetHandlePoint();
			}

			SizeF real_zoom;
			if (!ItiDocument.DisplaySystemPixelUnit)
			{
				real_zoom = new SizeF(ItiApp.ScreenResolution.X / 72 * ItiApp.MainFrame.Document.m_fZoom,
				ItiApp.ScreenResolution.Y / 72 * ItiApp.MainFrame.Document.m_fZoom);
			}
			else
			{
				real_zoom =
					new SizeF(ItiApp.MainFrame.Document.m_fZoom,
						ItiApp.MainFrame.Document.m_fZoom);
			}

			// For a line the result has three rectangles: index 0 at the first endpoint (Left,
			// Top), index 1 at the second endpoint (Right, Bottom) and index 2 the rotation knob.
			// IsMouseOnHandle depends on this order.
			PointF centre = _ptfcenter;
			SizeF size = _szfsize;
			// The endpoint handle side is 4 * 3 / zoom, e.g. 12 at zoom 1 and 6 at zoom 2;
			// fHandleSize is set back to 3 further down for the offsets.
			float fHandleSize = 3 / ItiApp.MainFrame.Document.m_fZoom;
			fHandleSize *= 2;
			SizeF sizeSmall = new SizeF(2 * fHandleSize, 2 * fHandleSize);

			float radius = Convert.ToSingle(Math.Sqrt((size.Width * size.Width / 4) + (size.Height * size.Height / 4)));
			float arctan = Convert.ToSingle(Math.Atan2(_szfsize.Height, _szfsize.Width));
			float angle = Convert.ToSingle(_fcurl * Math.PI / 180);

			RectangleF rtLine = _Position;

			centre = new PointF((rtLine.Left + rtLine.Right) / 2, (rtLine.Top + rtLine.Bottom) / 2);

			// Adding 90 degrees points the knob at right angles to the line. For a horizontal
			// line, Curl 0, the angle is 90, so the knob sits 17 / zoom units towards negative y
			// from the midpoint.
			angle = Convert.ToSingle((this.Curl + 90) * Math.PI / 180);

			fHandleSize = 3;

			//Draw the handle points of the line apart.
			RectangleF[] array = {   new RectangleF(new PointF(rtLine.Left - fHandleSize, rtLine.Top - fHandleSize), sizeSmall),
									 new RectangleF(new PointF(rtLine.Right - fHandleSize, rtLine.Bottom - fHandleSize), sizeSmall),
									 new RectangleF(new PointF(centre.X - Convert.ToSingle(17 / ItiApp.MainFrame.Document.m_fZoom * Math.Cos(angle)) - 1.5f * fHandleSize, 
													 centre.Y - Convert.ToSingle(17 / ItiApp.MainFrame.Document.m_fZoom * Math.Sin(angle)) - 1.5f * fHandleSize), 
														 new SizeF(6*fHandleSize,6*fHandleSize))};

			return array;
			#endregion
		}

		/// <summary>
		/// Draws the outline of the drawing object.
		/// </summary>
		/// <param name="graphics"></param>
		public override void DrawOutline(object sender, Graphics graphics)
		{
			#region
			// Nothing is outlined while the shape is selected and mid-edit, unless it is being
			// copied.
			PointF rtOldPt = rtOldRegion.Location;
			if ((rtOldPt.IsEmpty == false || rtOldRegion.Size.IsEmpty == false) && this.SetSelection && !this.SetCopying)
				return;

			Pen pen = new Pen(Color.FromArgb(255, 147, 147, 147));

			if (m_shape == ItiKindShape.none)
				return;

			// Shapes other than lines use the base outline; the rest of this method draws line
			// handles in device space.
			if (m_shape != ItiKindShape.line)
			{
				base.DrawOutline(sender, graphics);
				return;
			}

			// The incoming transform is saved and restored on both exits below.
			Matrix original = graphics.Transform;
			graphics.TranslateTransform(ItiApp.MainFrame.WorkspaceLocation.X,
				ItiApp.MainFrame.WorkspaceLocation.Y);
			graphics.SmoothingMode = SmoothingMode.HighQuality;

			// With point units the zoom is combined with screen resolution over 72 to give device
			// units per point; in pixel mode it is the zoom alone.
			SizeF real_zoom;
			if (!ItiDocument.DisplaySystemPixelUnit)
			{
				real_zoom = new SizeF(ItiApp.ScreenResolution.X / 72 * ItiApp.MainFrame.Document.m_fZoom,
				ItiApp.ScreenResolution.Y / 72 * ItiApp.MainFrame.Document.m_fZoom);
			}
			else
			{
				real_zoom =
					new SizeF(ItiApp.MainFrame.Document.m_fZoom,
						ItiApp.MainFrame.Document.m_fZoom);
			}


			PointF centre = new PointF((_ptfcenter.X + ItiApp.MainFrame.Document.BackgroundImage.Width / 2) * real_zoom.Width,
					(_ptfcenter.Y + ItiApp.MainFrame.Document.BackgroundImage.Height / 2) * real_zoom.Height);
			SizeF size = new SizeF(_szfsize.Width * real_zoom.Width, _szfsize.Height * real_zoom.Height);
			float fHandleSize = 3;
			SizeF sizeSmall = new SizeF(2 * fHandleSize, 2 * fHandleSize);


			// The line's signed rectangle is shifted by half the background image and scaled into
			// device units, as Draw places it on screen.
			RectangleF rtLine = new RectangleF((_Position.Left + ItiApp.MainFrame.Document.BackgroundImage.Width / 2) * real_zoom.Width,
													(_Position.Top + ItiApp.MainFrame.Document.BackgroundImage.Height / 2) * real_zoom.Height,
													_Position.Width * real_zoom.Width,
													_Position.Height * real_zoom.Height);

			RectangleF[] array = null;

			float radius = Convert.ToSingle(Math.Sqrt((size.Width * size.Width / 4) + (size.Height * size.Height / 4)));
			float arctan = Convert.ToSingle(Math.Atan2(_szfsize.Height, _szfsize.Width));
			float angle = Convert.ToSingle(_fcurl * Math.PI / 180);

			centre = new PointF((rtLine.Left + rtLine.Right) / 2, (rtLine.Top + rtLine.Bottom) / 2);

			// The line angle is found again from the scaled rectangle, as in the Curl getter, then
			// turned 90 degrees and into radians for the knob direction.
			angle = Convert.ToSingle((Math.Atan2(rtLine.Bottom - rtLine.Top, rtLine.Right - rtLine.Left) * 180 / Math.PI + 360) % 360);

			angle = Convert.ToSingle((angle + 90) * Math.PI / 180);

			//Draw the handle points of the line apart.
			array = new RectangleF[]{new RectangleF(new PointF(rtLine.Left - fHandleSize,rtLine.Top - fHandleSize), sizeSmall),
									 new RectangleF(new PointF(rtLine.Right - fHandleSize,rtLine.Bottom - fHandleSize), sizeSmall),
								 new RectangleF(new PointF(centre.X - fHandleSize, centre.Y - fHandleSize), 
												new SizeF(2*fHandleSize,2*fHandleSize)),
								 new RectangleF(new PointF(centre.X - Convert.ToSingle(17*real_zoom.Width/ItiApp.MainFrame.Document.m_fZoom*Math.Cos(angle)) - 1.5f*fHandleSize,
															   centre.Y - Convert.ToSingle(17*real_zoom.Height/ItiApp.MainFrame.Document.m_fZoom*Math.Sin(angle)) - 1.5f*fHandleSize),
												new SizeF(3*fHandleSize,3*fHandleSize))};

			// While copying, only a plain line between the two endpoint handle centres is drawn.
			if (SetCopying)
			{
				#region
				PointF pt1 = new PointF(array[0].Left + array[0].Width / 2, array[0].Top + array[0].Height / 2);
				PointF pt2 = new PointF(array[1].Left + array[1].Width / 2, array[1].Top + array[1].Height / 2);
				graphics.DrawLine(pen, pt1, pt2);
				graphics.Transform = original;
				return;
				#endregion
			}


			// The knob and its connector from the midpoint appear only when this is the sole
			// selected object; group members get a grey knob.
			if (ItiApp.MainFrame.View.SelctedObjectAll.Count == 1)
			{
				#region
				graphics.DrawLine(pen, array[2].Left + array[2].Width / 2, array[2].Top + array[2].Height / 2, array[3].Left + array[3].Width / 2, array[3].Top + array[3].Height / 2);
				graphics.FillEllipse(m_bIsGroupMember ? Brushes.LightGray : Brushes.Yellow, array[3]);
				graphics.DrawEllipse(pen, array[3]);
				#endregion
			}

			// Group members are marked with an X across the knob.
			if (m_bIsGroupMember)
			{
				#region
				graphics.DrawLine(pen, array[3].Left + 1.5f, array[3].Top + 1.5f, array[3].Right - 1.5f, array[3].Bottom - 1.5f);
				graphics.DrawLine(pen, array[3].Right - 1.5f, array[3].Top + 1.5f, array[3].Left + 1.5f, array[3].Bottom - 1.5f); ;
				#endregion
			}

			// Each endpoint handle is yellow when it can serve as an alignment reference and the
			// registry shows align handles; otherwise white, or grey with an X for group members.
			for (int i = 0; i < 2; ++i)
			{
				#region
				if (can_reference_handle_of_arrange(array[i]) && ItiRegistry.AutoValue.ItiShowAlignHandle)
				{
					#region
					graphics.FillRectangle(Brushes.Yellow, array[i]);
					graphics.DrawRectangle(pen, Convert.ToInt32(array[i].X), Convert.ToInt32(array[i].Y),
													Convert.ToInt32(array[i].Width), Convert.ToInt32(array[i].Height));
					#endregion
				}
				else
				{
					#region
					graphics.FillRectangle((m_bIsGroupMember) ? Brushes.LightGray : Brushes.White, array[i]);
					graphics.DrawRectangle(pen, Convert.ToInt32(array[i].X), Convert.ToInt32(array[i].Y),
													Convert.ToInt32(array[i].Width), Convert.ToInt32(array[i].Height));
					if (m_bIsGroupMember)
					{
						#region
						graphics.DrawLine(pen, Convert.ToInt32(array[i].Left), Convert.ToInt32(array[i].Top),
														Convert.ToInt32(array[i].Right), Convert.ToInt32(array[i].Bottom));

						graphics.DrawLine(pen, Convert.ToInt32(array[i].Right), Convert.ToInt32(array[i].Top),
														Convert.ToInt32(array[i].Left), Convert.ToInt32(array[i].Bottom));
						#endregion
					}
					#endregion
				}
				#endregion

				// When this object can be a reference for equal sizing and size handles are shown,
				// the first endpoint handle gets a red frame.
				if (can_reference_object_of_equal_size() && ItiRegistry.AutoValue.ItiShowSizeHandle)
				{
					#region
					graphics.DrawRectangle(Pens.Red, Convert.ToInt32(array[0].X), Convert.ToInt32(array[0].Y),
													Convert.ToInt32(array[0].Width), Convert.ToInt32(array[0].Height));
					#endregion
				}
			}

			graphics.Transform = original;
			#endregion
		}

		/// <summary>
		/// Convert the current mouse position as the handle cursor presentation.
		/// </summary>
		/// <param name="ptMouseLocation"></param>
		/// <param name="cursor"></param>
		/// <returns></returns>
		public override ItiEnumResize IsMouseOnHandle(PointF ptMouseLocation, ref System.Windows.Forms.Cursor cursor)
		{
			#region
			// Shapes other than lines use the base hit test.
			if (m_shape != ItiKindShape.line)
			{
				return base.IsMouseOnHandle(ptMouseLocation, ref cursor);
			}

			// The mouse becomes a 1 by 1 rectangle so it can be tested against the handle
			// rectangles from GetHandlePoint.
			RectangleF rtMouseMove = new RectangleF(ptMouseLocation, new SizeF(1, 1));

			RectangleF[] rtRect = GetHandlePoint();

			// Normalises the stored angle into 0 to 360, e.g. -30 becomes 330 and 370 becomes 10.
			this._fcurl = this._fcurl < 0 ? this._fcurl + 360 : this._fcurl;
			this._fcurl = this._fcurl >= 360 ? this._fcurl % 360 : this._fcurl;

			
			// The view's resize position is cleared before testing.
			ItiApp.MainFrame.View.m_itiRealResizePos = ItiEnumResize.none;

			// Endpoints are tested before the knob, so an overlap goes to an endpoint. The cursor
			// diagonal depends on where the handle lies against the centre: same-side offsets on
			// both axes give NWSE, mixed offsets give NESW, and a handle level with the centre
			// keeps SizeAll.
			if (rtMouseMove.IntersectsWith(rtRect[0]))
			{
				#region
				cursor = System.Windows.Forms.Cursors.SizeAll;

				if (rtRect[0].X > this._ptfcenter.X && rtRect[0].Y > this._ptfcenter.Y)
				{
					cursor = System.Windows.Forms.Cursors.SizeNWSE;
				}
				else if (rtRect[0].X < this._ptfcenter.X && rtRect[0].Y < this._ptfcenter.Y)
				{
					cursor = System.Windows.Forms.Cursors.SizeNWSE;
				}
				else if (rtRect[0].X > this._ptfcenter.X && rtRect[0].Y < this._ptfcenter.Y)
				{
					cursor = System.Windows.Forms.Cursors.SizeNESW;
				}
				else if (rtRect[0].X < this._ptfcenter.X && rtRect[0].Y > this._ptfcenter.Y)
				{
					cursor = System.Windows.Forms.Cursors.SizeNESW;
				}

				// The first endpoint always reports resizeLeftTop and the second
				// resizeRightBottom, whatever their screen positions.
				return ItiEnumResize.resizeLeftTop;
				#endregion
			}
			if (rtMouseMove.IntersectsWith(rtRect[1]))
			{
				#region
				cursor = System.Windows.Forms.Cursors.SizeAll;
				if (rtRect[1].X > this._ptfcenter.X && rtRect[1].Y > this._ptfcenter.Y)
				{
					cursor = System.Windows.Forms.Cursors.SizeNWSE;
				}
				else if (rtRect[1].X < this._ptfcenter.X && rtRect[1].Y < this._ptfcenter.Y)
				{
					cursor = System.Windows.Forms.Cursors.SizeNWSE;
				}
				else if (rtRect[1].X > this._ptfcenter.X && rtRect[1].Y < this._ptfcenter.Y)
				{
					cursor = System.Windows.Forms.Cursors.SizeNESW;
				}
				else if (rtRect[1].X < this._ptfcenter.X && rtRect[1].Y > this._ptfcenter.Y)
				{
					cursor = System.Windows.Forms.Cursors.SizeNESW;
				}

				return ItiEnumResize.resizeRightBottom;
				#endregion
			}
			// The rotation knob counts only while the object is selecting; the custom rotate
			// cursor is used when it is loaded.
			if (rtMouseMove.IntersectsWith(rtRect[2]) && m_bIsSelecting)
			{
				#region
				cursor = (MainFrame.m_cursorRotate != null) ? MainFrame.m_cursorRotate : System.Windows.Forms.Cursors.SizeAll;

				return ItiEnumResize.resizeRotate;
				#endregion
			}

			cursor = System.Windows.Forms.Cursors.Default;

			return ItiEnumResize.none;
			#endregion
		}

		/// <summary>
		/// Reads records separated by "\r\r\n", each shaped like
		/// "&lt;field&gt;value&lt;/field&gt;", and sets the matching members. A record with no
		/// "&lt;" or "&gt;" stops reading. Returns false on any exception, and for a non-line shape
		/// whose position, kind, size or centre is still empty.
		/// </summary>
		public override bool ParsingItiXML(string strItiRect)
		{
			#region
			bool bFlag = false;
			bool bFlag2 = false;

			string strRepl = strItiRect;
			int nIdx, nIdx1;
			string strField, strItiline, strSrc;

			try
			{
				while (strRepl.Length > 0)
				{
					#region

					// The last record may lack the separator, so its length runs to the end of the
					// text.
					nIdx = strRepl.IndexOf("\r\r\n");
					if (nIdx < 0)
						nIdx = strRepl.Length;

					strItiline = strRepl.Substring(0, nIdx);
					// Drops the record and its 3-character separator; Math.Min keeps this from
					// running past the end on the last record.
					strRepl = strRepl.Remove(0, Math.Min(strRepl.Length, nIdx + 3));

					nIdx1 = strItiline.IndexOf('<');
					if (nIdx1 < 0)
						break;

					nIdx = strItiline.IndexOf('>', nIdx1);
					if (nIdx < 0)
						break;

					strField = strItiline.Substring(nIdx1 + 1, nIdx - nIdx1 - 1);
					// For "<m_nVertex>6</m_nVertex>" the field is m_nVertex, the value starts at 9
					// + 2 = 11 and the value read is "6".
					nIdx1 = strItiline.IndexOf("<" + strField + ">") + strField.Length + 2;
					nIdx = strItiline.IndexOf("</" + strField + ">");
					// Without a closing tag on this record, the value runs on into the remaining
					// text up to that tag; if the tag never appears the record is skipped.
					if (nIdx < 0)
					{
						if (strRepl.IndexOf("</" + strField + ">") > -1)
						{
							strSrc = strItiline.Substring(nIdx1, strItiline.Length - nIdx1) + strRepl.Substring(0, strRepl.IndexOf("</" + strField + ">"));
						}
						else
						{
							continue;
						}
					}
					else
					{
						strSrc = strItiline.Substring(nIdx1, nIdx - nIdx1);
					}

					// Empty values are skipped and leave the member unchanged.
					if (strSrc == "")
						continue;

					switch (strField)
					{
						#region
						// Four comma-separated integers x, y, width, height; negative sizes are
						// made positive. "10,20,-30,40" gives the rectangle (10,20,30,40) and
						// centre (25,40).
						case "m_curPos":
							#region
							int n1, n2, n3;
							int x0, y0, x1, x2; 

							n1 = strSrc.IndexOf(",");
							n2 = strSrc.IndexOf(",", n1 + 1);
							n3 = strSrc.IndexOf(",", n2 + 1);
							x0 = System.Convert.ToInt32(strSrc.Substring(0, n1));
							y0 = System.Convert.ToInt32(strSrc.Substring(n1 + 1, n2 - n1 - 1));
							x1 = System.Convert.ToInt32(strSrc.Substring(n2 + 1, n3 - n2 - 1));
							x2 = System.Convert.ToInt32(strSrc.Substring(n3 + 1, strSrc.Length - n3 - 1));

							_Position = new Rectangle(new Point(x0, y0), new Size(Math.Abs(x1), Math.Abs(x2)));

							_ptfcenter = new PointF(_Position.Left + _Position.Width / 2, _Position.Top + _Position.Height / 2);

							#endregion
							break;

						// A value of "1" keeps that axis as stored; any other value or a missing
						// tag flips a line's endpoints on that axis after the loop.
						case "PosW_Invert_EVNETEC":
							#region
							bFlag = (strSrc == "1");
							#endregion
							break;
						case "PosH_Invert_EVNETEC":
							#region
							bFlag2 = (strSrc == "1");
							#endregion
							break;

						case "m_nShape":
							#region
							// The stored number is one less than the enum value, so "0" maps to
							// enum value 1.
							this.m_shape = (ItiKindShape)(System.Convert.ToInt32(strSrc) + 1);
							#endregion
							break;
						
						case "m_fHeight":
							#region
							_szfsize = new SizeF(_szfsize.Width, System.Convert.ToSingle(strSrc));
							#endregion
							break;
						case "m_fWidth":
							#region
							_szfsize = new SizeF(System.Convert.ToSingle(strSrc), _szfsize.Height);
							#endregion
							break;

						// The value holds two nested tags, m_realRect0 and m_realRect1, each with
						// "x,y"; 13 is the length of the opening tag. The angle is 180 plus the
						// start-to-end direction: (0,0) to (10,0) gives 180, (0,0) to (0,10) gives
						// 270.
						case "m_realRect":
							#region
							PointF ptStart = new PointF();
							PointF ptEnd = new PointF();

							int start, end;
							string strNumber;

							start = strSrc.IndexOf("<m_realRect0>") + 13;
							end = strSrc.IndexOf(",", start + 1);

							strNumber = strSrc.Substring(start, end - start);
							ptStart.X = Convert.ToSingle(strNumber);
							strSrc = strSrc.Remove(0, end + 1);

							start = strSrc.IndexOf("</m_realRect0>");
							strNumber = strSrc.Substring(0, start);
							ptStart.Y = Convert.ToSingle(strNumber);
							strSrc = strSrc.Remove(0, start);

							start = strSrc.IndexOf("<m_realRect1>") + 13;
							end = strSrc.IndexOf(",", start + 1);

							strNumber = strSrc.Substring(start, end - start);
							ptEnd.X = Convert.ToSingle(strNumber);
							strSrc = strSrc.Remove(0, end + 1);

							start = strSrc.IndexOf("</m_realRect1>");
							strNumber = strSrc.Substring(0, start);
							ptEnd.Y = Convert.ToSingle(strNumber);

							this._fcurl = Convert.ToSingle(180 + Math.Atan2((ptEnd.Y - ptStart.Y), (ptEnd.X - ptStart.X)) * 180 / Math.PI) % 360;
							#endregion
							break;

						// The first number becomes the corner size, limited to 0 up to half the
						// smaller side. It uses _szfsize as parsed so far, so it depends on
						// m_fWidth and m_fHeight coming earlier: width 100, height 40 and value 30
						// give 20.
						case "m_roundness":
							#region
							int nIdx2 = strSrc.IndexOf(",");
							float fWidth = Convert.ToSingle((strSrc.Substring(0, nIdx2)));
							int nStart = nIdx2;
							Convert.ToSingle((strSrc.Substring(nStart + 1, (strSrc.Length - (nStart + 1)))));

							nStart = nIdx2;

							m_nRoundedSize = Convert.ToInt32(Math.Min(_szfsize.Height / 2, Math.Min(_szfsize.Width / 2, Math.Max(0, fWidth))));
							#endregion
							break;

						case "m_nVertex":
							#region
							m_nNumberOfBorn = Convert.ToInt32(strSrc);
							#endregion
							break;

						// Fields are R, G, B, width, a fifth number and a final flag. The pen
						// becomes opaque, its width is at least 1, and a nonzero final flag makes
						// the line dashed.
						case "m_logpen":
							#region
							int nR, nG, nB, iNull, iStyle;
							float fLineWidth;

							nIdx2 = strSrc.IndexOf(",");

							nR = Convert.ToInt32(strSrc.Substring(0, nIdx2));

							nStart = nIdx2;
							nIdx2 = strSrc.IndexOf(",", nStart + 1);

							nG = Convert.ToInt32(strSrc.Substring(nStart + 1, nIdx2 - nStart - 1));

							nStart = nIdx2;
							nIdx2 = strSrc.IndexOf(",", nStart + 1);

							nB = Convert.ToInt32(strSrc.Substring(nStart + 1, nIdx2 - nStart - 1));

							nStart = nIdx2;
							nIdx2 = strSrc.IndexOf(",", nStart + 1);

							fLineWidth = Convert.ToSingle(strSrc.Substring(nStart + 1, nIdx2 - nStart - 1));

							nStart = nIdx2;
							nIdx2 = strSrc.IndexOf(",", nStart + 1);

							Convert.ToSingle(strSrc.Substring(nStart + 1, nIdx2 - nStart - 1));

							nStart = nIdx2;
							nIdx2 = strSrc.IndexOf(",", nStart + 1);

							iNull = Convert.ToInt32(strSrc.Substring(nStart + 1, (strSrc.Length - (nStart + 1))));

							nStart = nIdx2;
							this.m_colorPen = Color.FromArgb(255, nR, nG, nB);

							this.m_fPenWidth = Math.Max(1.0F, Math.Max(fLineWidth, fLineWidth));
							this.m_bDashLine = !(Convert.ToInt32(iNull) == 0);
							#endregion
							break;

						// Fields are R, G, B, style and a null flag. The fill pattern is style + 1
						// with a floor of 0, so -1 gives solid and 2 gives ForwardDiagonal, and
						// the shape is filled unless the flag is 1.
						case "m_logbrush":
							#region

							nIdx2 = strSrc.IndexOf(",");
							nR = Convert.ToInt32(strSrc.Substring(0, nIdx2));

							nStart = nIdx2;
							nIdx2 = strSrc.IndexOf(",", nStart + 1);

							nG = Convert.ToInt32(strSrc.Substring(nStart + 1, nIdx2 - nStart - 1));

							nStart = nIdx2;
							nIdx2 = strSrc.IndexOf(",", nStart + 1);

							nB = Convert.ToInt32(strSrc.Substring(nStart + 1, nIdx2 - nStart - 1));

							nStart = nIdx2;
							nIdx2 = strSrc.IndexOf(",", nStart + 1);

							iStyle = Convert.ToInt32(strSrc.Substring(nStart + 1, nIdx2 - nStart - 1));

							nStart = nIdx2;
							nIdx2 = strSrc.IndexOf(",", nStart + 1);

							iNull = Convert.ToInt32(strSrc.Substring(nStart + 1, strSrc.Length - nStart - 1));

							nStart = nIdx2;

							this.m_colorBrush = Color.FromArgb(255, nR, nG, nB);
							this.m_nFillPattern = Math.Max(0, iStyle + 1);
							this.m_bFilled = !(iNull == 1);

							#endregion
							break;

						case "m_bOutline":
							#region
							this.m_bEdged = !(System.Convert.ToInt32(strSrc) == 0);
							#endregion
							break;
						case "m_bDashLine":
							#region
							this.m_bDashLine = !(System.Convert.ToInt32(strSrc) == 0);
							#endregion
							break;
						case "m_nDashLength":
							#region
							this.m_fDash1 = System.Convert.ToSingle(strSrc);
							#endregion
							break;
						case "m_nDashGap":
							#region
							this.m_fDash2 = System.Convert.ToSingle(strSrc);
							#endregion
							break;
						case "m_nLineSizeEnd":
							#region
							this.m_fSizeEndPt = System.Convert.ToSingle(strSrc);
							#endregion
							break;
						case "m_nLineSizeStart":
							#region
							this.m_fSizeBeginPt = System.Convert.ToSingle(strSrc);
							#endregion
							break;
						case "m_nLineStyleEnd":
							#region
							this.m_nLineStyleEnd = System.Convert.ToInt32(strSrc);
							#endregion
							break;
						case "m_nLineStyleStart":
							#region
							this.m_nLineStyleBegin = System.Convert.ToInt32(strSrc);
							#endregion
							break;
						#endregion
					}
					#endregion
				}
			}
			catch (System.Exception exc)
			{
				// Members set before the failure keep their new values.
				ItiApp.WriteEVNETECLogFile(exc.ToString());
				return false;
			}

			// Lines get their axis flips here, after the loop. With both flags missing,
			// (10,20,30,40) becomes (40,20,-30,40) and then (40,60,-30,-40), a line from (40,60)
			// to (10,20).
			if (m_shape == ItiKindShape.line)
			{
				if (!bFlag)
				{
					_Position = new RectangleF(_Position.Right, _Position.Top,
						(-_Position.Width), _Position.Height);
				}

				if (!bFlag2)
				{
					_Position = new RectangleF(_Position.Left, _Position.Bottom,
						_Position.Width, (-_Position.Height));
				}
			}

			if (m_shape != ItiKindShape.line)
			{
				// RectangleF.IsEmpty and SizeF.IsEmpty are true when either side is zero or less;
				// PointF.IsEmpty is true only at exactly (0,0).
				if (_Position.IsEmpty || m_shape == ItiKindShape.none || _szfsize.IsEmpty || _ptfcenter.IsEmpty)
				{
					return false;
				}
			}
			return true;
			#endregion
		}

		/// <summary>
		/// Resize this object.
		/// </summary>
		/// <param name="m_itiResizeState"></param>
		/// <param name="ptMouseDown"></param>
		/// <param name="ptMousePoint"></param>
		public override void Resize(ItiEnumResize m_itiResizeState,
														PointF ptMouseDown, PointF ptMousePoint, int nIsMovingMode)
		{
			// Shapes other than lines use the base resize. Lines act only when nIsMovingMode is 2.
			if (m_shape != ItiKindShape.line)
			{
				#region
				base.Resize(m_itiResizeState, ptMouseDown, ptMousePoint, nIsMovingMode);
				#endregion
			}
			else
			{
				#region
				if (nIsMovingMode != 2)
					return;

				if (m_shape != ItiKindShape.line)
				{
					#region
					ptMousePoint = m_pDocument.ThroughSnap(ptMousePoint, "BOTH");

					#endregion
				}
				// The offsets are taken from the mouse-down point, so each call applies the whole
				// drag so far.
				PointF ptMoveOffset = new PointF(ptMousePoint.X - ptMouseDown.X,
																				 ptMousePoint.Y - ptMouseDown.Y);

				PointF ptMoveOffsetRev = new PointF(ptMouseDown.X - ptMousePoint.X,
																					ptMouseDown.Y - ptMousePoint.Y);


				float fNewAngle = 0;

				RectangleF rtMovedRegion = new RectangleF();

				// The first call of a drag copies the centre and size, angle and region into
				// rtOldPos, fOldAngle and rtOldRegion; every later call starts from this copy. A
				// nonempty rtOldPos also makes Draw paint at alpha 200.
				if (rtOldPos.Location.IsEmpty && rtOldPos.Size.IsEmpty)
				{
					rtOldPos = new RectangleF(new PointF(_ptfcenter.X, _ptfcenter.Y), _szfsize);
					fOldAngle = _fcurl;
					rtOldRegion = _Position;
				}

				PointF orgCenter = new PointF((_Position.Left + _Position.Right) / 2, (_Position.Top + _Position.Bottom) / 2);

				// Bounds are the background image size; moves and endpoint drags keep the line
				// between minus half and one and a half times that size on each axis.
				RectangleF rtDocRegion = new RectangleF(0, 0, m_pDocument.BackgroundImage.Width, m_pDocument.BackgroundImage.Height);

				RectangleF rtR = new RectangleF();

				// The ratio of the current height to width is what Shift keeps during endpoint
				// drags.
				float fShapeRatio = Math.Abs(_Position.Height / _Position.Width), fNewRatio = 1;
				bool bRatioLocking = false; 

				bool bOut = false;
				if ((m_itiResizeState == ItiEnumResize.resizeLeftTop) || (m_itiResizeState == ItiEnumResize.resizeRightBottom))
				{
					#region
					bRatioLocking = true;
					if (m_itiResizeState == ItiEnumResize.resizeLeftTop)
					{
						#region

						// Dragging the first endpoint moves it by the offset while the second
						// stays put, e.g. (10,10,50,30) moved by (5,-5) becomes (15,5,45,35),
						// still ending at (60,40). The moved corner is then snapped and the size
						// recomputed to the same far corner.
						rtR = rtOldRegion;

						rtR.Location = new PointF(rtR.Location.X + ptMoveOffset.X, rtR.Location.Y + ptMoveOffset.Y);

						rtR.Size = new SizeF(rtR.Width + ptMoveOffsetRev.X, rtR.Height + ptMoveOffsetRev.Y);

						rtMovedRegion.Location = m_pDocument.ThroughSnap(new PointF(rtR.Left, rtR.Top), "BOTH");

						rtMovedRegion = new RectangleF(rtMovedRegion.X, rtMovedRegion.Y, rtR.Right - rtMovedRegion.X, -rtMovedRegion.Y + rtR.Bottom);
						// With Shift, the side that grew too much relative to the old ratio is cut
						// back. At ratio 0.5, a 20 by 80 drag has ratio 0.25, so the width becomes
						// 20 / 0.5 = 40. The rectangle is then re-anchored on the old far corner.
						if (Control.ModifierKeys == Keys.Shift && rtMovedRegion.Width != 0 && this.Region.Width != 0)
						{
							#region
							fNewRatio = Math.Abs(rtMovedRegion.Height / rtMovedRegion.Width);

							if (fNewRatio < fShapeRatio)
							{
								if (fShapeRatio != 0)
									rtMovedRegion.Width = (Math.Abs(rtMovedRegion.Height) / fShapeRatio) * Math.Sign(rtMovedRegion.Width);
							}

							else
							{
								rtMovedRegion.Height = Math.Abs(rtMovedRegion.Width) * fShapeRatio * Math.Sign(rtMovedRegion.Height);
							}

							rtMovedRegion.Location = new PointF(rtOldRegion.Right - rtMovedRegion.Width, rtOldRegion.Bottom - rtMovedRegion.Height);
							#endregion
						}
						#endregion
					}
					else
					{
						#region

						// Dragging the second endpoint keeps the first fixed; only the far corner
						// is snapped.
						rtR = rtOldRegion;

						rtR.Size = new SizeF(rtR.Width + ptMoveOffset.X, rtR.Height + ptMoveOffset.Y);

						rtMovedRegion.Location = m_pDocument.ThroughSnap(new PointF(rtR.Right, rtR.Bottom), "BOTH");

						rtMovedRegion = new RectangleF(rtR.Left, rtR.Top
												, rtMovedRegion.X - rtR.Left, rtMovedRegion.Y - rtR.Top);

						if (Control.ModifierKeys == Keys.Shift && rtMovedRegion.Width != 0 && this.Region.Width != 0)
						{
							#region
							fNewRatio = Math.Abs(rtMovedRegion.Height / rtMovedRegion.Width);

							if (fNewRatio < fShapeRatio)
							{
								if (fShapeRatio != 0)
									rtMovedRegion.Width = ((Math.Abs(rtMovedRegion.Height) / fShapeRatio)) * Math.Sign(rtMovedRegion.Width);

							}

							else
							{
								rtMovedRegion.Height = Math.Abs(rtMovedRegion.Width) * fShapeRatio * Math.Sign(rtMovedRegion.Height);
							}
							rtMovedRegion.Location = new PointF(rtOldRegion.Left, rtOldRegion.Top);

							#endregion
						}

						#endregion
					}

					#region

					#endregion
					#endregion
				}
				else if (m_itiResizeState == ItiEnumResize.resizeRotate)
				{
					#region
					// Angle from the centre to the mouse, measured from straight up and turning
					// clockwise in screen coordinates: directly above gives 0, directly right
					// gives 90.
					fNewAngle = Convert.ToSingle(Math.Atan2(ptMousePoint.X - orgCenter.X, -ptMousePoint.Y + orgCenter.Y) * 180 / Math.PI);
					if (Control.ModifierKeys == Keys.Shift)
					{
						#region
						// With Shift the angle rounds to the nearest 15 degrees: 37 gives 30 and
						// 44 gives 45.
						fNewAngle = Convert.ToInt32(fNewAngle / 15) * 15;
						#endregion
					}
					// The angle goes through the Curl setter, which rotates the endpoints and can
					// itself undo the change inside a label cell.
					float fOldCurl = this.Curl;
					Curl = fNewAngle;

					// In a label table being edited the bound is the table region; otherwise it is
					// the background extended by half its size on every side.
					ItiLabelTable table = ItiApp.MainFrame.ForcedEdit_LabelTable;
					if (table != null && table.State == ItiLabelTable.ItiLabelTableState.EDITING)
						rtDocRegion = table.Region;

					// Each test picks the edges to compare from the direction the line points,
					// because its rectangle's width and height carry sign.
					if (table != null && table.State == ItiLabelTable.ItiLabelTableState.EDITING)
					{
						if ((Curl > 0 && Curl < 180) && (this.Region.Top < rtDocRegion.Top || this.Region.Bottom > rtDocRegion.Bottom))
							bOut = true;

						if ((Curl > 180 && Curl < 360) && (this.Region.Top + this.Region.Height < rtDocRegion.Top || this.Region.Top > rtDocRegion.Bottom))
							bOut = true;

						if ((Curl > 90 && Curl < 270) && (this.Region.Left + this.Region.Width < rtDocRegion.Left || this.Region.Left > rtDocRegion.Right))
							bOut = true;

						if ((Curl < 90 || Curl > 270) && (this.Region.Left < rtDocRegion.Left || this.Region.Right > rtDocRegion.Right))
							bOut = true;
					}
					else
					{
						if ((Curl > 0 && Curl < 180) && (this.Region.Top < -rtDocRegion.Height / 2 || this.Region.Bottom > rtDocRegion.Height * 3 / 2))
							bOut = true;

						if ((Curl > 180 && Curl < 360) && (this.Region.Top + this.Region.Height < -rtDocRegion.Height / 2 || this.Region.Top > rtDocRegion.Height * 3 / 2))
							bOut = true;

						if ((Curl > 90 && Curl < 270) && (this.Region.Left + this.Region.Width < -rtDocRegion.Width / 2 || this.Region.Left > rtDocRegion.Width * 3 / 2))
							bOut = true;

						if ((Curl < 90 || Curl > 270) && (this.Region.Left < -rtDocRegion.Width / 2 || this.Region.Right > rtDocRegion.Width * 3 / 2))
							bOut = true;
					}

					// An out-of-bounds rotation restores the previous angle; rotation returns here
					// without assigning Region.
					if (bOut) this.Curl = fOldCurl;
					return;
					#endregion
				}
				else
				{
					#region
					// A move shifts a copy of the snapshot rectangle.
					rtMovedRegion = rtOldRegion;

					if (Control.ModifierKeys == Keys.Shift)
					{
						// Shift keeps only the larger axis of the offset: (12,5) gives (12,0) and
						// (3,8) gives (0,8). On a tie X is zeroed first, so (5,5) gives (0,5).
						ptMoveOffset.X = Math.Abs(ptMoveOffset.X) > Math.Abs(ptMoveOffset.Y) ? ptMoveOffset.X : 0;
						ptMoveOffset.Y = Math.Abs(ptMoveOffset.Y) > Math.Abs(ptMoveOffset.X) ? ptMoveOffset.Y : 0;
					}

					// If the moved line crosses a bound it is shifted back, keeping its length.
					// Which edge is leftmost or topmost follows from the angle, since width and
					// height are signed.
					rtMovedRegion.Offset(ptMoveOffset);
					if (Curl > 90 && Curl < 270)
					{
						if (rtMovedRegion.Left + rtMovedRegion.Width < -rtDocRegion.Width / 2)
							rtMovedRegion.X += -rtDocRegion.Width / 2 - (rtMovedRegion.Left + rtMovedRegion.Width);

						if (rtMovedRegion.Left > rtDocRegion.Width * 3 / 2)
							rtMovedRegion.X -= rtMovedRegion.Left - rtDocRegion.Width * 3 / 2;

					}
					else
					{
						if (rtMovedRegion.Left < -rtDocRegion.Width / 2)
							rtMovedRegion.X += -rtDocRegion.Width / 2 - rtMovedRegion.Left;

						if (rtMovedRegion.Right > rtDocRegion.Width*3/2)
							rtMovedRegion.X -= rtMovedRegion.Right - rtDocRegion.Width*3/2;
					}

					if (Curl > 0 && Curl < 180)
					{
						if (rtMovedRegion.Top < -rtDocRegion.Height / 2)
							rtMovedRegion.Y += -rtDocRegion.Height / 2 - rtMovedRegion.Top;

						if (rtMovedRegion.Bottom > rtDocRegion.Height*3/2)
							rtMovedRegion.Y -= rtMovedRegion.Bottom - rtDocRegion.Height*3/2;
					}
					else
					{
						if (rtMovedRegion.Top + rtMovedRegion.Height < -rtDocRegion.Height / 2)
							rtMovedRegion.Y += -rtDocRegion.Height / 2 - (rtMovedRegion.Top + rtMovedRegion.Height);

						if (rtMovedRegion.Top > rtDocRegion.Height*3/2)
							rtMovedRegion.Y -= rtMovedRegion.Top - rtDocRegion.Height*3/2;
					}

					#endregion
				}

				// Endpoint drags that cross a bound are trimmed rather than shifted: the
				// overhanging end is cut back and the other end stays. Curl here still reflects
				// the rectangle before this call.
				if (bRatioLocking)
				{
					#region
					if (Curl > 90 && Curl < 270)
					{
						#region
						if (rtMovedRegion.Left + rtMovedRegion.Width < -rtDocRegion.Width / 2)
						{
							float fDiffX = -rtDocRegion.Width / 2 - (rtMovedRegion.Left + rtMovedRegion.Width);
							rtMovedRegion.Width += fDiffX;

						}
						if (rtMovedRegion.Left > rtDocRegion.Width * 3 / 2)
						{
							float fDiffX = rtMovedRegion.Left - rtDocRegion.Width * 3 / 2;
							rtMovedRegion.X -= fDiffX;
							rtMovedRegion.Width += fDiffX;
						}
						#endregion

					}
					else
					{
						#region
						if (rtMovedRegion.Left < -rtDocRegion.Width / 2)
						{
							float fDiffX = -rtDocRegion.Width / 2 - rtMovedRegion.Left;
							rtMovedRegion.X += fDiffX;
							rtMovedRegion.Width -= fDiffX;

						}
						if (rtMovedRegion.Right > rtDocRegion.Width * 3 / 2)
						{
							float fDiffX = rtMovedRegion.Right - rtDocRegion.Width * 3 / 2;
							rtMovedRegion.Width -= fDiffX;
						}

						#endregion
					}

					if (Curl > 0 && Curl < 180)
					{
						#region
						if (rtMovedRegion.Top < -rtDocRegion.Height / 2)
						{
							float fDiffX = -rtDocRegion.Height / 2 - rtMovedRegion.Top;
							rtMovedRegion.Y += fDiffX;
							rtMovedRegion.Height -= fDiffX;

						}
						if (rtMovedRegion.Bottom > rtDocRegion.Height * 3 / 2)
						{
							float fDiffX = rtMovedRegion.Bottom - rtDocRegion.Height * 3 / 2;
							rtMovedRegion.Height -= fDiffX;
						}
						#endregion
					}
					else
					{
						#region
						if (rtMovedRegion.Top + rtMovedRegion.Height < -rtDocRegion.Height / 2)
						{
							float fDiffX = -rtDocRegion.Height / 2 - (rtMovedRegion.Top + rtMovedRegion.Height);
							rtMovedRegion.Height += fDiffX;

						}
						if (rtMovedRegion.Top > rtDocRegion.Height * 3 / 2)
						{
							float fDiffX = rtMovedRegion.Top - rtDocRegion.Height * 3 / 2;
							rtMovedRegion.Y -= fDiffX;
							rtMovedRegion.Height += fDiffX;
						}
						#endregion
					}
					#endregion
				}

				// The result of a move or endpoint drag is applied through the Region setter.
				Region = rtMovedRegion;
				#endregion
			}
		}

		public override bool IsEquals(ItiDrawObject itiObj)
		{
			// Reports false for every argument, including this object itself.
			return false;
		}
		#endregion

		#region Itiproduct specific functions

		/// <summary>
		/// Get the rectangle region of a shape based on the types of outlines.
		/// </summary>
		/// <param name="graphics"></param>
		/// <param name="grppathDrawSahpe"></param>
		/// <returns></returns>
		public RectangleF MeasureItiShapeRegion(Graphics graphics, GraphicsPath grppathDrawSahpe)
		{
			#region
			PointF[] pt;
			try
			{
				// PathPoints returns a copy of the path points, so transforming them in place
				// leaves the path unchanged.
				pt = grppathDrawSahpe.PathPoints;

				// Points go from world to page space, so the result includes the graphics
				// transform, e.g. rotation.
				graphics.TransformPoints(CoordinateSpace.Page,
																	CoordinateSpace.World, pt);
				float fMinLeft = Single.MaxValue;
				float fMaxRight = Single.MinValue;
				float fMinTop = Single.MaxValue;
				float fMaxBottom = Single.MinValue;

				foreach (PointF _pt in pt)
				{
					fMinLeft = Math.Min(_pt.X, fMinLeft);
					fMaxRight = Math.Max(_pt.X, fMaxRight);
					fMinTop = Math.Min(_pt.Y, fMinTop);
					fMaxBottom = Math.Max(_pt.Y, fMaxBottom);
				}

				// The bounding box is rounded to whole units. An empty path leaves the extremes at
				// Single.MaxValue, the conversion throws, and the catch returns _Position.
				RectangleF RectRegion = new RectangleF
						(Convert.ToInt32(fMinLeft), Convert.ToInt32(fMinTop), Convert.ToInt32(fMaxRight - fMinLeft), Convert.ToInt32(fMaxBottom - fMinTop));

				return RectRegion;
			}
			catch (System.Exception exc)
			{
				ItiApp.WriteEVNETECLogFile(exc.ToString());
				return _Position;
			}
			#endregion
		}

		/// <summary>
		/// Get brush.
		/// </summary>
		/// <returns></returns>
		public Brush GetItiShapeBrush()
		{
			#region
			// Unfilled shapes and patterns outside 0 to 6 get the shared white brush; every other
			// case makes a new brush with a white hatch background.
			Brush brush = Brushes.White;
			if (m_bFilled)
			{
				switch (m_nFillPattern)
				{
					case 0:
						brush = new SolidBrush(m_colorBrush);
						break;
					case 1:
						brush = new HatchBrush(HatchStyle.Horizontal, m_colorBrush, Color.White);
						break;
					case 2:
						brush = new HatchBrush(HatchStyle.Vertical, m_colorBrush, Color.White);
						break;
					case 3:
						brush = new HatchBrush(HatchStyle.ForwardDiagonal, m_colorBrush, Color.White);
						break;
					case 4:
						brush = new HatchBrush(HatchStyle.BackwardDiagonal, m_colorBrush, Color.White);
						break;
					case 5:
						brush = new HatchBrush(HatchStyle.Cross, m_colorBrush, Color.White);
						break;
					case 6:
						brush = new HatchBrush(HatchStyle.OutlinedDiamond, m_colorBrush, Color.White);
						break;
				}
			}
			return brush;
			#endregion
		}

		/// <summary>
		/// Get pen.
		/// </summary>
		/// <param name="bIsUsedForSelect"></param>
		/// <returns></returns>
		public Pen GetItiShapePen(bool bIsUsedForSelect)
		{
			#region
			// For selection hit-testing an unfilled shape gets a wider pen: at zoom 1 or more at
			// least 10, below zoom 1 it becomes 5 / zoom, e.g. 10 at zoom 0.5.
			float fPenWidth = m_fPenWidth;

			if (bIsUsedForSelect && !m_bFilled)
			{
				#region
				if (ItiApp.MainFrame.Document.m_fZoom >= 1) fPenWidth = (m_fPenWidth >= 10) ? m_fPenWidth : 10f;
				else
				{
					fPenWidth = (1 / ItiApp.MainFrame.Document.m_fZoom) * 5;
				}
				#endregion
			}

			Pen pen = new Pen(this.m_colorPen, fPenWidth);

			// Caps are added for lines only. Their paths are in pen-width units with the line end
			// at (0,0), and their WidthScale comes from m_fSizeBeginPt or m_fSizeEndPt.
			if (m_shape == ItiKindShape.line)
			{
				#region
				// Styles 0 to 5 are the cap kinds. Any other value leaves that end with no
				// custom cap.
				switch (m_nLineStyleBegin)
				{

					case 0:
						#region
						break;
					#endregion
					case 1:
						#region
						Point[] pts0 = { new Point(-1,-2),new Point(0,0), new Point(1,-2), new Point(-1,-2)};
						GraphicsPath plpath0 = new GraphicsPath();
						plpath0.AddPolygon(pts0);

						CustomLineCap custom0 = new CustomLineCap(plpath0, null, LineCap.Custom, 2f);
						custom0.WidthScale = this.m_fSizeBeginPt;
						pen.CustomStartCap = custom0;
						break;
						#endregion
					case 2:
						#region
						PointF[] pts = { new PointF(-2,-4),new PointF(0,0), new PointF(2,-4)};
						GraphicsPath plpath = new GraphicsPath();
						plpath.AddLines(pts);

						CustomLineCap custom = new CustomLineCap(null, plpath, LineCap.Triangle, 0f);
						custom.WidthScale = this.m_fSizeBeginPt / 2.2f;
						pen.CustomStartCap = custom;
						break;
						#endregion
					case 3:
						#region
						Point[] pts3 = { new Point(-1,-2),new Point(0,0), new Point(1,-2), new Point(0,-1), new Point(-1,-2)};
						GraphicsPath plpath3 = new GraphicsPath();

						plpath3.AddPolygon(pts3);
						plpath3.AddPolygon(pts3);

						CustomLineCap custom3 = new CustomLineCap(plpath3, null, LineCap.Custom, 1f);
						custom3.WidthScale = this.m_fSizeBeginPt;
						pen.CustomStartCap = custom3;
						break;
						#endregion
					case 4:
						#region
						Point[] pts4 = { new Point(-1,-1),new Point(0,0), new Point(1,-1), new Point(0,-2), new Point(-1,-1)};
						GraphicsPath plpath4 = new GraphicsPath();

						plpath4.AddPolygon(pts4);
						plpath4.AddPolygon(pts4);

						CustomLineCap custom4 = new CustomLineCap(plpath4, null, LineCap.Custom, 1f);
						custom4.WidthScale = this.m_fSizeBeginPt;
						pen.CustomStartCap = custom4;
						break;

						#endregion
					case 5:
						#region
						GraphicsPath plpath5 = new GraphicsPath();
						plpath5.AddEllipse(-1, -2, 2, 2);

						CustomLineCap custom5 = new CustomLineCap(plpath5, null, LineCap.Custom, 1f);
						custom5.WidthScale = this.m_fSizeBeginPt;
						pen.CustomStartCap = custom5;
						break;
					#endregion
					default:
						break;

				}

				switch (m_nLineStyleEnd)
				{

					case 0:
						#region
						break;
					#endregion
					case 1:
						#region
						Point[] pts0 = { new Point(-1,-2),new Point(0,0), new Point(1,-2), new Point(-1,-2)};
						GraphicsPath plpath0 = new GraphicsPath();
						plpath0.AddPolygon(pts0);

						CustomLineCap custom0 = new CustomLineCap(plpath0, null, LineCap.Custom, 2f);
						custom0.WidthScale = this.m_fSizeEndPt;
						pen.CustomEndCap = custom0;
						break;
						#endregion
					case 2:
						#region
						PointF[] pts = { new PointF(-2,-4),new PointF(0,0), new PointF(2,-4)};
						GraphicsPath plpath = new GraphicsPath();
						plpath.AddLines(pts);

						CustomLineCap custom = new CustomLineCap(null, plpath, LineCap.Triangle, 0f);
						custom.WidthScale = this.m_fSizeEndPt / 2.2f;
						pen.CustomEndCap = custom;
						break;
						#endregion
					case 3:
						#region
						Point[] pts3 = { new Point(-1,-2),new Point(0,0), new Point(1,-2), new Point(0,-1), new Point(-1,-2)};
						GraphicsPath plpath3 = new GraphicsPath();

						plpath3.AddPolygon(pts3);
						plpath3.AddPolygon(pts3);

						CustomLineCap custom3 = new CustomLineCap(plpath3, null, LineCap.Custom, 1f);
						custom3.WidthScale = this.m_fSizeEndPt;
						pen.CustomEndCap = custom3;
						break;
						#endregion
					case 4:
						#region
						Point[] pts4 = { new Point(-1,-1),new Point(0,0), new Point(1,-1), new Point(0,-2), new Point(-1,-1)};
						GraphicsPath plpath4 = new GraphicsPath();

						plpath4.AddPolygon(pts4);
						plpath4.AddPolygon(pts4);

						CustomLineCap custom4 = new CustomLineCap(plpath4, null, LineCap.Custom, 1f);
						custom4.WidthScale = this.m_fSizeEndPt;
						pen.CustomEndCap = custom4;
						break;

						#endregion
					case 5:
						#region
						GraphicsPath plpath5 = new GraphicsPath();
						plpath5.AddEllipse(-1, -2, 2, 2);

						CustomLineCap custom5 = new CustomLineCap(plpath5, null, LineCap.Custom, 1f);
						custom5.WidthScale = this.m_fSizeEndPt;
						pen.CustomEndCap = custom5;
						break;
					#endregion
					default:
						break;
				}
				#endregion
			}


			float[] fDash;
			// The zoom counts as 1 when there is no main frame.
			float fZoom = 1;

			// Zoom rate
			if (ItiApp.MainFrame != null)
				fZoom = ItiApp.MainFrame.Document.m_fZoom;

			// DashPattern entries are multiples of the pen width, so dividing by the width gives
			// lengths in drawing units: width 7, dash 14 and gap 7 give {2, 1}. For pens thinner
			// than 1 / zoom the lengths are divided by 1 / zoom instead.
			if (1 / fZoom < m_fPenWidth)
				fDash = new float[] { m_fDash1 / m_fPenWidth, m_fDash2 / m_fPenWidth };
			else
				fDash = new float[] { m_fDash1 / (1 / fZoom), m_fDash2 / (1 / fZoom) };

			// With either length zero the pen stays solid even when m_bDashLine is set.
			if (m_fDash1 != 0 && m_fDash2 != 0)
			{
				if (m_bDashLine == true)
					pen.DashPattern = fDash;
			}

			pen.Alignment = PenAlignment.Center;
			return pen;
			#endregion
		}

		/// <summary>
		/// Draws outlines of shapes.
		/// </summary>
		/// <param name="shape"></param>
		/// <param name="sizeShape"></param>
		/// <param name="fRoundedSize"></param>
		/// <param name="nNumberOfBorn"></param>
		/// <returns></returns>
		public static GraphicsPath GetItiShapeGraphicsPath(ItiKindShape shape, SizeF sizeShape,
																				float fRoundedSize, int nNumberOfBorn)
		{
			#region
			// Builds the outline centred on the origin; Draw supplies the translation and
			// rotation. Kinds with no case here, such as none, give an empty path.
			GraphicsPath grp = new GraphicsPath();
			try
			{
				switch (shape)
				{

					case ItiKindShape.line:
						#region
						// A line path uses the width only, as a horizontal segment through the
						// origin.
						grp.AddLine(-sizeShape.Width / 2, 0, sizeShape.Width / 2, 0);
						break;
					#endregion

					case ItiKindShape.rectangle:
					case ItiKindShape.rectangle4Preview1click:
						#region
						// The rectangle is drawn 1 unit larger on every side than sizeShape.
						grp.AddRectangle(new RectangleF(-sizeShape.Width / 2 - 1, -sizeShape.Height / 2 - 1,
																sizeShape.Width + 2, sizeShape.Height + 2));
						break;
					#endregion
					case ItiKindShape.ellipse:
						#region
						grp.AddEllipse(-sizeShape.Width / 2, -sizeShape.Height / 2, sizeShape.Width, sizeShape.Height);
						break;
					#endregion
					case ItiKindShape.roundedrectangle:
						#region
						// The corner size is raised to at least 5 and then cut to one less than
						// the smaller side; a very small shape can push it to 0 or below, in which
						// case 1 is used. A 100 by 40 shape with 20 keeps 20.
						fRoundedSize = Math.Max(5f, fRoundedSize);
						fRoundedSize = Math.Min(fRoundedSize, Math.Min(sizeShape.Height - 1, sizeShape.Width - 1));
						grp.StartFigure();

						if (fRoundedSize <= 0)
							fRoundedSize = 1;
						// Each arc's bounding box is fRoundedSize square, starting at the
						// top-right corner and going clockwise; AddArc joins consecutive arcs with
						// straight edges and CloseFigure joins the last to the first.
						grp.AddArc(sizeShape.Width / 2 - fRoundedSize, -sizeShape.Height / 2, fRoundedSize, fRoundedSize, 270, 90);
						grp.AddArc(sizeShape.Width / 2 - fRoundedSize, sizeShape.Height / 2 - fRoundedSize, fRoundedSize, fRoundedSize, 0, 90);
						grp.AddArc(-sizeShape.Width / 2, sizeShape.Height / 2 - fRoundedSize, fRoundedSize, fRoundedSize, 90, 90);
						grp.AddArc(-sizeShape.Width / 2, -sizeShape.Height / 2, fRoundedSize, fRoundedSize, 180, 90);

						grp.CloseFigure();
						break;
					#endregion

					case ItiKindShape.star:
						#region
						grp.StartFigure();
						Rectangle rect = new Rectangle
							(Convert.ToInt32(-sizeShape.Width / 2), Convert.ToInt32(-sizeShape.Height / 2), Convert.ToInt32(sizeShape.Width), Convert.ToInt32(sizeShape.Height));

						// Inner vertices lie at 0.4 of the outer radii. h and i come from integer
						// halves of the rounded size, so a width of 101 gives 50.
						float g = 0.4f;
						float h = (rect.Width) / 2;
						float i = (rect.Height) / 2;
						float j = h * g;
						float k = i * g;

						PointF[] p = new PointF[2 * nNumberOfBorn];
						int l = 0;
						// The first outer vertex is at 90 degrees with y negated, so the star
						// points up. Each step adds 360 / n degrees and each inner vertex sits
						// half a step further, e.g. 72 and 36 for n = 5.
						float c = Convert.ToSingle((Math.PI) / 2);
						for (; l < nNumberOfBorn; l++)
						{
							p[l * 2].X = h * Convert.ToSingle(Math.Cos(c));
							p[l * 2].Y = -i * Convert.ToSingle(Math.Sin(c));
							float _x = p[l * 2].X;
							float _y = p[l * 2].Y;

							p[l * 2 + 1].X = j * Convert.ToSingle(Math.Cos(c + Math.PI / nNumberOfBorn));
							p[l * 2 + 1].Y = -k * Convert.ToSingle(Math.Sin(c + Math.PI / nNumberOfBorn));

							c += Convert.ToSingle(2 * Math.PI / nNumberOfBorn);
						}
						grp.AddPolygon(p);
						grp.CloseFigure();
						break;
					#endregion

					case ItiKindShape.heart:
						#region
						grp.StartFigure();
						Rectangle r = new Rectangle
							(Convert.ToInt32(-sizeShape.Width / 2), Convert.ToInt32(-sizeShape.Height / 2), Convert.ToInt32(sizeShape.Width), Convert.ToInt32(sizeShape.Height));
						// 19 points make 3 * 6 + 1, the count AddBeziers needs for six cubic
						// segments. Points 0 to 9 trace the left half in integer arithmetic.
						Point[] pt = new Point[19];

						pt[0] = new Point(0, r.Top + r.Height / 5);
						pt[3] = new Point(r.Left + r.Width / 5, r.Top);
						pt[1] = new Point(pt[0].X - (pt[0].X - pt[3].X) * 4 / 9, pt[3].Y + (pt[0].Y - pt[3].Y) / 6);
						pt[2] = new Point(pt[0].X - (pt[0].X - pt[3].X) * 2 / 3, pt[3].Y);
						pt[6] = new Point(r.Left, r.Top + r.Height * 4 / 15);
						pt[4] = new Point(pt[3].X - (pt[3].X - pt[6].X) / 3, pt[3].Y);
						pt[5] = new Point(pt[6].X, pt[3].Y + (pt[6].Y - pt[3].Y) / 5);
						pt[9] = new Point(0, r.Bottom);
						pt[7] = new Point(pt[6].X, pt[6].Y + (pt[9].Y - pt[6].Y) * 6 / 22);
						pt[8] = new Point(pt[6].X + (pt[9].X - pt[6].X) / 5, pt[6].Y + (pt[9].Y - pt[6].Y) * 14 / 22);

						// Points 10 to 17 mirror points 8 down to 1 across the vertical axis,
						// Right - (x - Left), and point 18 returns to point 0 to close the
						// outline.
						for (int idx = 10; idx < 18; idx++)
						{
							pt[idx].X = r.Right - (pt[18 - idx].X - r.Left);
							pt[idx].Y = pt[18 - idx].Y;
						}
						pt[18] = pt[0];
						grp.AddBeziers(pt);

						grp.CloseFigure();
						break;
					#endregion

					case ItiKindShape.diamond:
						#region
						grp.StartFigure();
						// GraphicsPath joins the end of the first segment to the start of the
						// second, so the four vertices are left, top, right and bottom.
						grp.AddLine(-sizeShape.Width / 2, 0, 0, -sizeShape.Height / 2);
						grp.AddLine(sizeShape.Width / 2, 0, 0, sizeShape.Height / 2);
						grp.CloseFigure();
						break;
					#endregion

					case ItiKindShape.check1:
						#region
						// Two joined segments form a tick whose corner is a third of the way in
						// from the left, at the bottom edge.
						grp.AddLine(-sizeShape.Width / 2, sizeShape.Height / 6, -sizeShape.Width / 6, sizeShape.Height / 2);
						grp.AddLine(-sizeShape.Width / 6, sizeShape.Height / 2, sizeShape.Width / 2, -sizeShape.Height / 2);
						break;
					#endregion
					case ItiKindShape.check2:
						#region
						// check2 is a chevron on the left half meeting at the centre; check3 is
						// its mirror on the right half.
						grp.AddLine(-sizeShape.Width / 2, -sizeShape.Height / 2, 0, 0);
						grp.AddLine(0, 0, -sizeShape.Width / 2, sizeShape.Height / 2);
						break;
					#endregion
					case ItiKindShape.check3:
						#region
						grp.AddLine(sizeShape.Width / 2, sizeShape.Height / 2, 0, 0);
						grp.AddLine(0, 0, sizeShape.Width / 2, -sizeShape.Height / 2);
						break;
						#endregion
				}
			}
			catch (System.Exception exc)
			{
				// A failure is logged and the path built so far is returned.
				ItiApp.WriteEVNETECLogFile(exc.ToString());
                return grp;
			}
			return grp;

			#endregion
		}
		#endregion

		#region ISerializable implementation function

		[System.Runtime.Serialization.OnDeserializing]
		private void OnDeserializing(StreamingContext context)
		{
			#region
			#endregion
		}

		[System.Runtime.Serialization.OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			#region
			// The centre is rebuilt from the deserialized _Position.
			this._ptfcenter = new PointF(_Position.Left + _Position.Width / 2, _Position.Top + _Position.Height / 2);

			// An empty size falls back to the _sizeShape field when that holds a size.
			if (_szfsize.IsEmpty && !_sizeShape.IsEmpty)
			{
				_szfsize = _sizeShape;
			}

			// A shape without a document is attached to the command-line tab document or to the
			// main frame's document.
			if (m_pDocument == null)
				m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;


			// The index is assigned before the name because the default name ends with the index.
			if (Index == -1)
				Index =
					m_pDocument.GetAvailableObjectIndex(typeof(ItiShape));
			if (Name == "")
				Name = ItiDrawObject.ObjectDefaultNameArrray[2] + Index.ToString();

			// A nonzero _fAngle moves into _fcurl only while _fcurl is still zero.
			if (_fAngle != 0 && _fcurl == 0)
			{
				_fcurl = _fAngle;
			}
			#endregion
		}

		#region ISerializable functions

		[System.Runtime.Serialization.OnSerializing]
		private void OnSerializing(StreamingContext context)
		{
			#region
			#endregion
		}

		[System.Runtime.Serialization.OnSerialized]
		private void OnSerialized(StreamingContext context)
		{
			#region
			#endregion
		}

		#endregion

		#endregion
	}
}
