/*
 * Defines a drawable document shape that is a rectangle, ellipse, rounded rectangle, star, heart,
 * diamond, check mark or straight line, selected by m_shape. Geometry lives in the inherited
 * _Position, _ptfcenter, _szfsize and _fcurl fields. A line treats _Position as a signed vector
 * from its start to its end and derives its angle from it. Every other shape is a path centred on
 * the origin, rotated by _fcurl and moved to its centre. Draw gets its pen from GetItiShapePen and
 * its outline from GetItiShapeGraphicsPath. Lines get their own handle, hit-test, outline and
 * resize logic here, and other kinds defer to the base class. ParsingItiXML imports tag-delimited
 * text, and OnDeserialized repairs state after binary loading.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Xml.Serialization;
using System.Xml.Linq;


namespace BelneTo.Objects
{
	/// <summary>
	/// The type is binary-serialized, so field initializers do not run on load. OnDeserialized
	/// rebuilds the derived values instead.
	/// </summary>
	[Serializable()]
	internal class ItiShape : ItiDrawObject
	{

		//--------------------------------------변 수------------------------------------
		public bool m_bDashLine;
		/// <summary>
		/// Arrowhead style for this end of a line, 0 to 5. Other values leave that end with no
		/// custom cap.
		/// </summary>
		public int m_nLineStyleBegin = 0;
		/// <summary>
		/// This is the end-of-line counterpart of m_nLineStyleBegin, and its cap size comes from
		/// m_fSizeEndPt. GetItiShapePen reads both styles only when m_shape is line.
		/// </summary>
		public int m_nLineStyleEnd = 0;
		/// <summary>
		/// In GetItiShapeBrush, 0 gives a solid fill and 1 to 6 give hatch styles over white. Any
		/// other value keeps the plain white brush. ParsingItiXML stores the imported brush type
		/// plus one here.
		/// </summary>
		public int m_nFillPattern = 0;

		/// <summary>
		/// This is the number of star points. GetItiShapeGraphicsPath allocates twice this many
		/// vertices, so the default 5 gives a 10-vertex star.
		/// </summary>
		public int m_nNumberOfBorn = 5;

		/// <summary>
		/// This is the corner arc size for roundedrectangle. The path builder clamps it to at least
		/// 5 and at most the smaller side minus 1 before use.
		/// </summary>
		public int m_nRoundedSize = 20;

		/// <summary>
		/// The OptionalField attribute lets older streams without this field still deserialize, and
		/// the field is then left false.
		/// </summary>
		[OptionalField(VersionAdded = 6)] private bool _bIsLabelShape = false;
		public bool IsInLabelTable
		{
			get { return _bIsLabelShape; }
			set { _bIsLabelShape = value; }
		}
		//--------------------------------------변 수------------------------------------

		public Color m_colorPen = Color.FromArgb(77, 115, 153);
		public Color m_colorBrush = Color.FromArgb(79, 129, 189);

		/// <summary>
		/// The pen width also serves as the unit for dash lengths in GetItiShapePen.
		/// </summary>
		public float m_fPenWidth = 7f;
		/// <summary>
		/// These are the WidthScale values for the start and end arrow caps. The open-arrow style
		/// divides them by 2.2.
		/// </summary>
		public float m_fSizeBeginPt = 1f;
		public float m_fSizeEndPt = 1f;
		/// <summary>
		/// These are the dash length and gap. A dash pattern is applied only when both are nonzero
		/// and m_bDashLine is set.
		/// </summary>
		public float m_fDash1 = 1f;
		public float m_fDash2 = 1f;
		/// <summary>
		/// The fill is skipped for check1, check2 and line even when this is true.
		/// </summary>
		public bool m_bFilled = false;
		public bool m_bEdged = true;
		public ItiKindShape		m_shape = ItiKindShape.none;
		private PointF _centre = new PointF();
		/// <summary>
		/// Only OnDeserialized reads this, copying it into _fcurl when a stream holds an angle here
		/// but no curl.
		/// </summary>
		private float _fAngle = 0f;
		/// <summary>
		/// OnDeserialized uses this as a fallback size when _szfsize came back empty.
		/// </summary>
		private SizeF _sizeShape = new SizeF();

		/// <summary>
		/// For non-line shapes, setting the centre re-positions _Position around it and keeps the
		/// size. For example, a 40x20 shape moved to (100,50) gets _Position (80,40,40,20). For
		/// lines only _ptfcenter changes.
		/// </summary>
		public override PointF Center
		{
			get { return _ptfcenter; }
			set
			{
				_ptfcenter = value;
				if (m_shape != ItiKindShape.line)
					_Position = new RectangleF(_ptfcenter.X - _Position.Width / 2, _ptfcenter.Y - _Position.Height / 2, _Position.Width, _Position.Height);
			}
		}

		/// <summary>
		/// For a line, the angle is read from the signed width and height of _Position and _fcurl
		/// is ignored. Every other shape returns and stores _fcurl.
		/// </summary>
		public override float Curl
		{
			get
			{
				if (m_shape == ItiKindShape.line)
				{
					// A line no longer than 1 unit on either axis reports 0. Otherwise, width 10
					// and height -10 give atan2 = -45°, then (-45+360) % 360 = 315.
					if (Math.Abs(_Position.Bottom - _Position.Top) > 1 || Math.Abs(_Position.Right - _Position.Left) > 1)
						return Convert.ToSingle((Math.Atan2(_Position.Bottom - _Position.Top, _Position.Right - _Position.Left) * 180 / Math.PI + 360) % 360);
					return 0f;
				}
				return _fcurl;
			}
			set
			{
				if (m_shape == ItiKindShape.line)
				{
					// Setting a line's angle rotates it about its midpoint and keeps its length.
					// The backup restores the old line if a label-table cell rejects the result.
					RectangleF rectBackup = _Position;
					PointF ptfMid = new PointF((_Position.Left + _Position.Right) / 2, (_Position.Top + _Position.Bottom) / 2);
					PointF ptfHalf = new PointF(_Position.Width, _Position.Height);
					float fHalfLength = Convert.ToSingle(Math.Sqrt(ptfHalf.X * ptfHalf.X + ptfHalf.Y * ptfHalf.Y) / 2);
					ptfHalf.X = fHalfLength * Convert.ToSingle(Math.Cos(value * Math.PI / 180));
					ptfHalf.Y = fHalfLength * Convert.ToSingle(Math.Sin(value * Math.PI / 180));
					_Position = new RectangleF(ptfMid.X - ptfHalf.X, ptfMid.Y - ptfHalf.Y, 2 * ptfHalf.X, 2 * ptfHalf.Y);

					ItiLabelTable labelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
					// The cell containment check applies only while a label table is in forced
					// EDITING state. Otherwise the new angle is kept.
					if (labelTable == null || labelTable.State != ItiLabelTable.ItiLabelTableState.EDITING) return;

					// The cell size is the region minus the margins between cells, divided by the
					// cell count. A 300-wide region with 3 columns and hMargin 10 gives (300-20)/3
					// ≈ 93.3 per cell. ForcedColIdx and ForcedRowIdx then pick the cell.
					SizeF szfCell = new SizeF((labelTable.Region.Width - labelTable.m_hMargin * (labelTable.m_nNumColumns - 1)) / labelTable.m_nNumColumns, (labelTable.Region.Height - labelTable.m_vMargin * (labelTable.m_nNumRows - 1)) / labelTable.m_nNumRows);
					float fCellTop = labelTable.Region.Y + (szfCell.Height + labelTable.m_vMargin) * labelTable.ForcedRowIdx;
					float fCellLeft = labelTable.Region.X + (szfCell.Width + labelTable.m_hMargin) * labelTable.ForcedColIdx;
					RectangleF rectCell = new RectangleF(fCellLeft, fCellTop, szfCell.Width, szfCell.Height);

					// The signed line box is normalised to positive width and height so Intersect
					// compares real extents.
					RectangleF rectLine = _Position;
					if (rectLine.Width < 0)
					{
						rectLine.Offset(rectLine.Width, 0);
						rectLine.Size = new SizeF(-rectLine.Width, rectLine.Height);
					}
					if (rectLine.Height < 0)
					{
						rectLine.Offset(0, rectLine.Height);
						rectLine.Size = new SizeF(rectLine.Width, -rectLine.Height);
					}
					rectCell.Intersect(rectLine);
					// If clipping to the cell shrinks the line box by more than 1 unit on either
					// axis, the line sticks out and the old _Position is restored.
					if (Math.Abs(rectCell.Width - rectLine.Width) > 1 || Math.Abs(rectCell.Height - rectLine.Height) > 1)
						_Position = rectBackup;
				}
				else
				{
					// For non-line shapes, the new angle is applied and ResetRegion recomputes
					// Region before the check, so a rejected angle needs a second ResetRegion.
					float fOldCurl = _fcurl;
					_fcurl = value;
					ResetRegion();

					ItiLabelTable labelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
					if (labelTable == null || labelTable.State != ItiLabelTable.ItiLabelTableState.EDITING) return;

					// This cell is an equal split of the table region without the margins the line
					// branch subtracts.
					RectangleF rectCell = new RectangleF(
						labelTable.Region.Left + labelTable.Region.Width / labelTable.m_nNumColumns * labelTable.ForcedColIdx,
						labelTable.Region.Top + labelTable.Region.Height / labelTable.m_nNumRows * labelTable.ForcedRowIdx,
						labelTable.Region.Width / labelTable.m_nNumColumns,
						labelTable.Region.Height / labelTable.m_nNumRows);
					rectCell.Intersect(Region);
					// The rotated Region must lie wholly inside the cell, or both the angle and
					// the region revert.
					if (rectCell != Region)
					{
						_fcurl = fOldCurl;
						ResetRegion();
					}
				}
			}
		}

		/// <summary>
		/// Setting the size is ignored for lines, because their extent is held in _Position.
		/// </summary>
		public override SizeF Size
		{
			get { return _szfsize; }
			set
			{
				if (m_shape != ItiKindShape.line)
				{
					_szfsize = value;
					ResetRegion();
				}
			}
		}

		/// <summary>
		/// A new shape starts with kind none. DrawOutline draws nothing for that kind until m_shape
		/// is set.
		/// </summary>
		public ItiShape(BelneTo.ItiDocument itiDoc)
			: base(itiDoc)
		{
			this.m_shape = ItiKindShape.none;
		}

		public override object Clone()
		{
			ItiShape itiClone = null;

			// m_pCloneDocument redirects the copy to another document once. It is cleared right
			// after use, so the next Clone uses m_pDocument again.
			if (this.m_pCloneDocument == null)
				itiClone = new ItiShape(this.m_pDocument);
			else
				itiClone = new ItiShape(this.m_pCloneDocument);

			// The index is copied only when ItiApp.bNoIncreaseIndex is set. Otherwise the new
			// object keeps whatever index its constructor gave it.
			if (ItiApp.bNoIncreaseIndex) itiClone.Index = this.Index;
			itiClone.Name = this.Name;
			//------------------//
			this.m_pCloneDocument = null;

			//------------------
			if (this.m_bPreserveID)
			{
				// The ID is copied only while m_bPreserveID is set, and the flag is reset below,
				// so each preserve request covers one clone.
				itiClone.ID = this.ID;
			}
			//------------------
			itiClone.SetPreview = this.SetPreview;
			itiClone.m_bCopying = this.m_bCopying;
			//------------------
			itiClone.SetLockRate = this.SetLockRate;
			itiClone.SetLockRegion = this.SetLockRegion;
			itiClone.rtOldRegion = this.rtOldRegion;
			itiClone.fObjectHW = this.fObjectHW;

			//---------------------------------------------------------------
			//----
			itiClone.m_shape = this.m_shape;
			//----
			itiClone.m_bDashLine = this.m_bDashLine;
			itiClone.m_fDash1 = this.m_fDash1;
			itiClone.m_fDash2 = this.m_fDash2;
			//----
			itiClone.m_fPenWidth = this.m_fPenWidth;
			itiClone.m_colorPen = this.m_colorPen;
			//----
			itiClone.m_colorBrush = this.m_colorBrush;
			itiClone.m_bFilled = this.m_bFilled;
			itiClone.m_nFillPattern = this.m_nFillPattern;
			//----
			itiClone.m_bEdged = this.m_bEdged;
			//----
			itiClone.m_nNumberOfBorn = this.m_nNumberOfBorn;
			//----
			itiClone.m_nRoundedSize = this.m_nRoundedSize;
			//----
			itiClone.m_nLineStyleBegin = this.m_nLineStyleBegin;
			itiClone.m_nLineStyleEnd = this.m_nLineStyleEnd;
			//---
			itiClone.m_fSizeBeginPt = this.m_fSizeBeginPt;
			itiClone.m_fSizeEndPt = this.m_fSizeEndPt;
			//----
			itiClone._Position = this._Position;
			itiClone._fcurl = this._fcurl;
			itiClone._ptfcenter = this._ptfcenter;
			itiClone._szfsize = this._szfsize;
			//----
			itiClone._bIsLabelShape = this._bIsLabelShape;
			//---------------------------------------------------------------------
			this.m_bPreserveID = false;
			//--------
			itiClone.m_nTransparent = this.m_nTransparent;
			itiClone.IsNoBackColor = this.IsNoBackColor;
			itiClone._is_printed = this._is_printed;
			itiClone.SetSelection = this.SetSelection;
			// EndResize runs last, after geometry, flags and selection state are already on the
			// copy.
			itiClone.EndResize();

			return itiClone as ItiDrawObject;
		}

		/// <summary>
		/// The property sheet class for this object is ItiPrpShape.
		/// </summary>
		public override Type GetPropertyType()
		{
			return typeof(BelneTo.PropSheet.ItiPrpShape);
		}

		public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF, bool bSelfPrint)
		{
			// Nothing is drawn while the object is flagged as being copied.
			if (SetCopying) return;

			// The container isolates the unit, smoothing and transforms set below, and
			// EndContainer at the end restores the caller's graphics state.
			GraphicsContainer gc = graphics.BeginContainer();
			if (ItiDocument.DisplaySystemPixelUnit) graphics.PageUnit = GraphicsUnit.Pixel; else graphics.PageUnit = GraphicsUnit.Point;
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

			// The one-click preview rectangle always uses fixed translucent colours, and these
			// overwrite the stored colours.
			if (m_shape == ItiKindShape.rectangle4Preview1click)
			{
				m_colorBrush = Color.FromArgb(180, 208, 204, 254);
				m_colorPen = Color.FromArgb(180, 194, 181, 250);
			}
			else
			{
				// A selected shape being dragged (rtOldPos set), or one whose selected group
				// parent is being dragged, is drawn at alpha 200. Everything else is reset to
				// opaque 255.
				if ((this.rtOldPos.Location.IsEmpty == false || this.rtOldPos.Size.IsEmpty == false) && SetSelection)
				{
					m_colorBrush = Color.FromArgb(200, m_colorBrush.R, m_colorBrush.G, m_colorBrush.B);
					m_colorPen = Color.FromArgb(200, m_colorPen.R, m_colorPen.G, m_colorPen.B);
				}
				else if (m_itiGroupParent != null && (m_itiGroupParent.OldRegion.Location.IsEmpty == false || this.rtOldRegion.Size.IsEmpty == false) && m_itiGroupParent.SetSelection)
				{
						m_colorBrush = Color.FromArgb(200, m_colorBrush.R, m_colorBrush.G, m_colorBrush.B);
						m_colorPen = Color.FromArgb(200, m_colorPen.R, m_colorPen.G, m_colorPen.B);
				}
				else
				{
					m_colorBrush = Color.FromArgb(255, m_colorBrush.R, m_colorBrush.G, m_colorBrush.B);
					m_colorPen = Color.FromArgb(255, m_colorPen.R, m_colorPen.G, m_colorPen.B);
				}
			}

			// One pen serves every branch and is disposed at the end. For lines, it carries the
			// arrow caps.
			Pen pen = this.GetItiShapePen(false);

			if (m_shape == ItiKindShape.line)
			{
				if (bprint && !bPDF)
				{
					// For self-printing, the line is shifted so its bounding box starts at the
					// origin. Min is used because a line's _Position may have negative width or
					// height.
					if (bSelfPrint)
					{
						float minX = Region.Left < Region.Right ? Region.Left : Region.Right;
						float minY = Region.Top < Region.Bottom ? Region.Top : Region.Bottom;
						graphics.TranslateTransform(-minX, -minY, MatrixOrder.Append);
					}
					// The print scale is appended to the transform. The endpoints are then also
					// multiplied by it, or divided by it when the background image is printed.
					graphics.ScaleTransform(ItiApp.MainFrame.Document.m_szfPrintScale.Width, ItiApp.MainFrame.Document.m_szfPrintScale.Height, MatrixOrder.Append);
					if (!ItiApp.MainFrame.Document.m_bPrintBackImage)
						graphics.DrawLine(pen, this._Position.Left * ItiApp.MainFrame.Document.m_szfPrintScale.Width, this._Position.Top * ItiApp.MainFrame.Document.m_szfPrintScale.Height, this._Position.Right * ItiApp.MainFrame.Document.m_szfPrintScale.Width, this._Position.Bottom * ItiApp.MainFrame.Document.m_szfPrintScale.Height);
					else
						graphics.DrawLine(pen, this._Position.Left / ItiApp.MainFrame.Document.m_szfPrintScale.Width, this._Position.Top / ItiApp.MainFrame.Document.m_szfPrintScale.Height, this._Position.Right / ItiApp.MainFrame.Document.m_szfPrintScale.Width, this._Position.Bottom / ItiApp.MainFrame.Document.m_szfPrintScale.Height);
				}
				else
				{
					// On screen and in PDF output, a line is drawn only when edged. Screen drawing
					// first shifts by half the background image, because object coordinates are
					// measured from the image centre. The endpoints are the centre plus or minus
					// half the signed extent.
					if (m_bEdged)
					{
						if (!bprint) graphics.TranslateTransform(ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.BackgroundImage.Height / 2, System.Drawing.Drawing2D.MatrixOrder.Append);
						graphics.DrawLine(pen, this._ptfcenter.X - this._Position.Width / 2, this._ptfcenter.Y - this._Position.Height / 2, this._ptfcenter.X + this._Position.Width / 2, this._ptfcenter.Y + this._Position.Height / 2);
					}
				}

			}
			else
			{
				SizeF szfRealSize = new SizeF();

				if (bprint && !bPDF)
				{
					if (bSelfPrint)
						graphics.TranslateTransform(-this.Region.Left, -this.Region.Top, System.Drawing.Drawing2D.MatrixOrder.Append);
					graphics.ScaleTransform(ItiApp.MainFrame.Document.m_szfPrintScale.Width, ItiApp.MainFrame.Document.m_szfPrintScale.Height, System.Drawing.Drawing2D.MatrixOrder.Append);
					if (!ItiApp.MainFrame.Document.m_bPrintBackImage)
					{
						// This translation uses the default prepend order, so it acts in the
						// already scaled space. The path size is scaled the same way.
						graphics.TranslateTransform(this._ptfcenter.X * ItiApp.MainFrame.Document.m_szfPrintScale.Width, this._ptfcenter.Y * ItiApp.MainFrame.Document.m_szfPrintScale.Height);
						szfRealSize.Width = this._szfsize.Width * ItiApp.MainFrame.Document.m_szfPrintScale.Width;
						szfRealSize.Height = this._szfsize.Height * ItiApp.MainFrame.Document.m_szfPrintScale.Height;
					}
					else
					{
						graphics.TranslateTransform(this._ptfcenter.X / ItiApp.MainFrame.Document.m_szfPrintScale.Width, this._ptfcenter.Y / ItiApp.MainFrame.Document.m_szfPrintScale.Height);
						szfRealSize.Width = this._szfsize.Width / ItiApp.MainFrame.Document.m_szfPrintScale.Width;
						szfRealSize.Height = this._szfsize.Height / ItiApp.MainFrame.Document.m_szfPrintScale.Height;
					}
				}
				else
				{
					// On screen, the origin is moved to the background image centre and then to
					// the shape centre. The path is drawn at its stored size.
					if (!bprint) graphics.TranslateTransform(ItiApp.MainFrame.Document.BackgroundImage.Width / 2, ItiApp.MainFrame.Document.BackgroundImage.Height / 2, System.Drawing.Drawing2D.MatrixOrder.Append);
					graphics.TranslateTransform(this._ptfcenter.X, this._ptfcenter.Y, System.Drawing.Drawing2D.MatrixOrder.Append);
					szfRealSize = this._szfsize;
				}

				// The rotation is prepended, so the path turns about its own centre before being
				// moved into place.
				graphics.RotateTransform(this._fcurl);
				GraphicsPath grppathDrawSahpe = GetItiShapeGraphicsPath(this.m_shape, szfRealSize, m_nRoundedSize, m_nNumberOfBorn);


				// Check marks and lines are open strokes, so they are never filled.
				if (m_bFilled && m_shape != ItiKindShape.check1 && m_shape != ItiKindShape.check2 && m_shape != ItiKindShape.line)
					graphics.FillPath(this.GetItiShapeBrush(), grppathDrawSahpe);

				if (m_bEdged)
				{
					// check2 is a ">" stroke meeting at the centre. Drawing the mirrored check3
					// "<" stroke first makes the two join into an X.
					if (this.m_shape == ItiKindShape.check2)
					{
						GraphicsPath grppathCheck3 = GetItiShapeGraphicsPath(ItiKindShape.check3, szfRealSize, m_nRoundedSize, m_nNumberOfBorn); // check2를 인위적으로 두겹으로 보이게 하기 위함
						graphics.DrawPath(pen, grppathCheck3);
						grppathCheck3.Dispose();
						grppathCheck3 = null;
					}
					graphics.DrawPath(pen, grppathDrawSahpe);
				}

				grppathDrawSahpe.Dispose();
				grppathDrawSahpe = null;
			}

			pen.Dispose(); pen = null;
			graphics.EndContainer(gc);
		}

		/// <summary>
		/// Non-line shapes use the base handles. A line gets three rectangles in document
		/// coordinates: start point, end point and a rotation knob.
		/// </summary>
		public override RectangleF[] GetHandlePoint()
		{
			if (m_shape != ItiKindShape.line) return base.GetHandlePoint();

			RectangleF[] rtOutlinePoint;
			SizeF szfZoom;

			if (ItiDocument.DisplaySystemPixelUnit) szfZoom = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom); else szfZoom = new SizeF((float)ItiApp.ScreenResolution.X / 72f * ItiApp.MainFrame.Document.m_fZoom, (float)ItiApp.ScreenResolution.Y / 72f * ItiApp.MainFrame.Document.m_fZoom);
			PointF ptfObjectCentre = this._ptfcenter;
			SizeF szfObjSize = this._szfsize;
			float fResizePointsMoveRadius = 3f / ItiApp.MainFrame.Document.m_fZoom;
			fResizePointsMoveRadius = fResizePointsMoveRadius * 2f;
			// The endpoint handle squares are 12/zoom units wide (twice the radius of 3/zoom
			// doubled). The offset below is then reset to a fixed 3, so at zoom 1 each square
			// spans from 3 before to 9 after its endpoint.
			SizeF szfResizeRectPointSize = new SizeF(2f * fResizePointsMoveRadius, 2f * fResizePointsMoveRadius);

			//원본길이
			float fRadius = Convert.ToSingle(Math.Sqrt(szfObjSize.Width * szfObjSize.Width / 4f + szfObjSize.Height * szfObjSize.Height / 4f));
			float fOriginalRadian = Convert.ToSingle(Math.Atan2(_szfsize.Height, _szfsize.Width));
			float fRotateRadian = Convert.ToSingle((double)_fcurl * Math.PI / 180);
			RectangleF rectDraw = _Position;

			PointF ptfObjectCentre1 = new PointF((rectDraw.Left + rectDraw.Right) / 2, (rectDraw.Top + rectDraw.Bottom) / 2);
			// Adding 90° puts the rotation knob on the line's perpendicular. For Curl 0, cos is 0
			// and sin is 1, so the knob sits 17/zoom units above the midpoint and is 18x18 in
			// size.
			fRotateRadian = Convert.ToSingle(((double)this.Curl + 90) * Math.PI / 180);	// point를 회전시키기 위해

			fResizePointsMoveRadius = 3f;

			rtOutlinePoint = new RectangleF[] {
				new RectangleF(new PointF(rectDraw.Left - fResizePointsMoveRadius, rectDraw.Top - fResizePointsMoveRadius), szfResizeRectPointSize),								//왼쪽상단
				new RectangleF(new PointF(rectDraw.Right - fResizePointsMoveRadius, rectDraw.Bottom - fResizePointsMoveRadius), szfResizeRectPointSize),								//오른쪽하단
				new RectangleF(new PointF(ptfObjectCentre1.X - Convert.ToSingle(17 / ItiApp.MainFrame.Document.m_fZoom *Math.Cos(fRotateRadian)) - 1.5f*fResizePointsMoveRadius, ptfObjectCentre1.Y - Convert.ToSingle(17 / ItiApp.MainFrame.Document.m_fZoom*Math.Sin(fRotateRadian)) - 1.5f*fResizePointsMoveRadius), new SizeF(6 * fResizePointsMoveRadius, 6 * fResizePointsMoveRadius))			//회전
            };

			return rtOutlinePoint;
		}

		public override void DrawOutline(object sender, Graphics graphics)
		{
			// While a selected, non-copying object is being dragged, no outline is drawn.
			if ( (this.rtOldRegion.Location.IsEmpty == false || this.rtOldRegion.Size.IsEmpty == false) && SetSelection && !SetCopying)
			{
			}
			else
			{
				Pen pen = new Pen(Color.FromArgb(255, 147, 147, 147));//회색
				// Shapes of kind none get no outline.
				if (m_shape == ItiKindShape.none) return;
				if (m_shape != ItiKindShape.line)
				{
					base.DrawOutline(sender, graphics);
				}
				else
				{
					// A line's outline is drawn in screen space. The transform is saved, shifted
					// to the workspace and restored before every return.
					System.Drawing.Drawing2D.Matrix mt = graphics.Transform;
					graphics.TranslateTransform(ItiApp.MainFrame.WorkspaceLocation.X, ItiApp.MainFrame.WorkspaceLocation.Y);
					graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

					SizeF szfZoom;
					// In point mode the zoom includes the screen DPI over 72, so 96 DPI at zoom 1
					// gives a factor of about 1.333. In pixel mode the zoom is used as is.
					if (ItiDocument.DisplaySystemPixelUnit) szfZoom = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom); else szfZoom = new SizeF((float)ItiApp.ScreenResolution.X / 72f * ItiApp.MainFrame.Document.m_fZoom, (float)ItiApp.ScreenResolution.Y / 72f * ItiApp.MainFrame.Document.m_fZoom);
					PointF ptfCenter = new PointF((_ptfcenter.X + ItiApp.MainFrame.Document.BackgroundImage.Width / 2) * szfZoom.Width, (_ptfcenter.Y + ItiApp.MainFrame.Document.BackgroundImage.Height / 2) * szfZoom.Height);
					SizeF szfObjSize = new SizeF(_szfsize.Width * szfZoom.Width, _szfsize.Height * szfZoom.Height);
					float fDisMag = 3f;
					SizeF szfSquareObjSize = new SizeF(2F * fDisMag, 2F * fDisMag);

					// Document coordinates become screen coordinates as (coordinate + half the
					// background image) × zoom, which keeps the line's signed width and height.
					RectangleF rectDraw = new RectangleF((_Position.Left + ItiApp.MainFrame.Document.BackgroundImage.Width / 2) * szfZoom.Width, (_Position.Top + ItiApp.MainFrame.Document.BackgroundImage.Height / 2) * szfZoom.Height, _Position.Width * szfZoom.Width, _Position.Height * szfZoom.Height);
					RectangleF[] rtPoints = null;


					float fRadius = Convert.ToSingle(Math.Sqrt((double)(szfObjSize.Width * szfObjSize.Width / 4f + szfObjSize.Height * szfObjSize.Height / 4f)));
					float fOriginalRadian = Convert.ToSingle(Math.Atan2(_szfsize.Height, _szfsize.Width));
					float fRotateRadian = Convert.ToSingle(_fcurl * Math.PI / 180);

					PointF ptfCenter1 = new PointF((rectDraw.Left + rectDraw.Right) / 2, (rectDraw.Top + rectDraw.Bottom) / 2);
					// The angle is re-derived from the screen-space box, because DPI scaling can
					// differ between axes. The extra 90° places the knob perpendicular to the
					// line.
					fRotateRadian = Convert.ToSingle((Math.Atan2(rectDraw.Bottom - rectDraw.Top, rectDraw.Right - rectDraw.Left) * 180 / Math.PI + 360) % 360);
					fRotateRadian = Convert.ToSingle(((double)fRotateRadian + 90) * Math.PI / 180);	// point를 회전시키기 위해

					fDisMag = 3;
					// The handles are start, end, midpoint and rotation knob, in that order. The
					// knob sits 17 × zoom factor / m_fZoom away, so in pixel mode it is always 17
					// screen pixels from the midpoint.
					rtPoints = new RectangleF[] {
						new RectangleF(new PointF(rectDraw.Left - fDisMag, rectDraw.Top - fDisMag), szfSquareObjSize),								//왼쪽상단
						new RectangleF(new PointF(rectDraw.Right - fDisMag, rectDraw.Bottom - fDisMag), szfSquareObjSize),								//오른쪽하단
						new RectangleF(new PointF(ptfCenter1.X - fDisMag, ptfCenter1.Y - fDisMag), szfSquareObjSize),													//중간
						new RectangleF(new PointF(ptfCenter1.X - Convert.ToSingle(17*szfZoom.Width / ItiApp.MainFrame.Document.m_fZoom * Math.Cos(fRotateRadian)) - 1.5f*fDisMag, ptfCenter1.Y - Convert.ToSingle(17*szfZoom.Height / ItiApp.MainFrame.Document.m_fZoom* Math.Sin(fRotateRadian)) - 1.5f*fDisMag), new SizeF(3 * fDisMag, 3 * fDisMag)),			//회전
					};

					// While copying, only a plain line between the two endpoint handles is drawn,
					// as a drag preview.
					if (this.SetCopying)
					{
						PointF ptf1 = new PointF(rtPoints[0].Left + rtPoints[0].Width / 2, rtPoints[0].Top + rtPoints[0].Height / 2);
						PointF ptf2 = new PointF(rtPoints[1].Left + rtPoints[1].Width / 2, rtPoints[1].Top + rtPoints[1].Height / 2);

						graphics.DrawLine(pen, ptf1, ptf2);
						graphics.Transform = mt;
						return;
					}


					// The rotation stem and knob appear only when exactly one object is selected.
					// Group members get a grey knob.
					if (ItiApp.MainFrame.View.SelctedObjectAll.Count == 1)
					{
						graphics.DrawLine(pen, rtPoints[2].Left + rtPoints[2].Width / 2, rtPoints[2].Top + rtPoints[2].Height / 2, rtPoints[3].Left + rtPoints[3].Width / 2, rtPoints[3].Top + rtPoints[3].Height / 2);
						graphics.FillEllipse(this.m_bIsGroupMember ? Brushes.LightGray : Brushes.Yellow, rtPoints[3]);
						graphics.DrawEllipse(pen, rtPoints[3]);
					}
					// A group member's knob is crossed out, as are its endpoint handles below.
					if (m_bIsGroupMember)
					{
						graphics.DrawLine(pen, rtPoints[3].Left + 1.5f, rtPoints[3].Top + 1.5f, rtPoints[3].Right - 1.5f, rtPoints[3].Bottom - 1.5f);
						graphics.DrawLine(pen, rtPoints[3].Right - 1.5f, rtPoints[3].Top + 1.5f, rtPoints[3].Left + 1.5f, rtPoints[3].Bottom - 1.5f);
					}

					for (int i = 0; i < 2; i++)
					{
						// An endpoint handle is yellow when it is an alignment reference and
						// showing alignment handles is enabled. Otherwise it is white, or grey
						// with a cross for group members.
						if (can_reference_handle_of_arrange(rtPoints[i]) && ItiRegistry.AutoValue.ItiShowAlignHandle)
						{
							graphics.FillRectangle(Brushes.Yellow, rtPoints[i]);
							graphics.DrawRectangle(pen, Convert.ToInt32(rtPoints[i].X), Convert.ToInt32(rtPoints[i].Y), Convert.ToInt32(rtPoints[i].Width), Convert.ToInt32(rtPoints[i].Height));
						}
						else
						{
							graphics.FillRectangle(this.m_bIsGroupMember ? Brushes.LightGray : Brushes.White, rtPoints[i]);
							graphics.DrawRectangle(pen, Convert.ToInt32(rtPoints[i].X), Convert.ToInt32(rtPoints[i].Y), Convert.ToInt32(rtPoints[i].Width), Convert.ToInt32(rtPoints[i].Height));
							if (m_bIsGroupMember)
							{
								graphics.DrawLine(pen, Convert.ToInt32(rtPoints[i].Left), Convert.ToInt32(rtPoints[i].Top), Convert.ToInt32(rtPoints[i].Right), Convert.ToInt32(rtPoints[i].Bottom));
								graphics.DrawLine(pen, Convert.ToInt32(rtPoints[i].Right), Convert.ToInt32(rtPoints[i].Top), Convert.ToInt32(rtPoints[i].Left), Convert.ToInt32(rtPoints[i].Bottom));
							}
						}
						// This sits inside the loop but always outlines the start handle in red
						// when the line is the equal-size reference and size handles are shown.
						if (can_reference_object_of_equal_size() && ItiRegistry.AutoValue.ItiShowSizeHandle) graphics.DrawRectangle(Pens.Red, Convert.ToInt32(rtPoints[0].X), Convert.ToInt32(rtPoints[0].Y), Convert.ToInt32(rtPoints[0].Width), Convert.ToInt32(rtPoints[0].Height));
					}

					graphics.Transform = mt;
				}
			}
		}

		/// <summary>
		/// Non-line shapes use the base hit test. For a line, a 1x1 mouse box is tested against
		/// GetHandlePoint's document-space rectangles in the order start, end, knob, so start wins
		/// where they overlap.
		/// </summary>
		public override BelneTo.ItiEnumResize IsMouseOnHandle(PointF ptMouseLocation, ref System.Windows.Forms.Cursor cursor)
		{
			if (m_shape != ItiKindShape.line) return base.IsMouseOnHandle(ptMouseLocation, ref cursor);

			RectangleF rectTmp = new RectangleF(ptMouseLocation, new SizeF(1, 1));
			RectangleF[] rectHandlePoint = GetHandlePoint();

			// This normalises the stored _fcurl as a side effect. For example, -30 becomes 330 and
			// 400 becomes 40.
			_fcurl = _fcurl < 0f ? _fcurl + 360f : _fcurl;
			_fcurl = _fcurl >= 360f ? _fcurl % 360f : _fcurl;
			// The view's real resize position is cleared on every test, whether or not a handle is
			// hit.
			ItiApp.MainFrame.View.m_itiRealResizePos = ItiEnumResize.none;

			if (rectTmp.IntersectsWith(rectHandlePoint[0]))
			{
				cursor = Cursors.SizeAll;
				// The diagonal cursor depends on which quadrant around the centre holds the
				// handle's corner. If it lies exactly on the centre's row or column, the SizeAll
				// cursor stays.
				if (rectHandlePoint[0].X > _ptfcenter.X && rectHandlePoint[0].Y > _ptfcenter.Y) cursor = Cursors.SizeNWSE;
				else if (rectHandlePoint[0].X < _ptfcenter.X && rectHandlePoint[0].Y < _ptfcenter.Y) cursor = Cursors.SizeNWSE;
				else if (rectHandlePoint[0].X > _ptfcenter.X && rectHandlePoint[0].Y < _ptfcenter.Y) cursor = Cursors.SizeNESW;
				else if (rectHandlePoint[0].X < _ptfcenter.X && rectHandlePoint[0].Y > _ptfcenter.Y) cursor = Cursors.SizeNESW;
				return ItiEnumResize.LeftTop;
			}
			if (rectTmp.IntersectsWith(rectHandlePoint[1]))
			{
				cursor = Cursors.SizeAll;
				if (rectHandlePoint[1].X > _ptfcenter.X && rectHandlePoint[1].Y > _ptfcenter.Y) cursor = Cursors.SizeNWSE;
				else if (rectHandlePoint[1].X < _ptfcenter.X && rectHandlePoint[1].Y < _ptfcenter.Y) cursor = Cursors.SizeNWSE;
				else if (rectHandlePoint[1].X > _ptfcenter.X && rectHandlePoint[1].Y < _ptfcenter.Y) cursor = Cursors.SizeNESW;
				else if (rectHandlePoint[1].X < _ptfcenter.X && rectHandlePoint[1].Y > _ptfcenter.Y) cursor = Cursors.SizeNESW;
				return ItiEnumResize.RightBottom;
			}
			// The rotation knob counts only while the object is being selected. The custom rotate
			// cursor falls back to SizeAll when it was not loaded.
			if (rectTmp.IntersectsWith(rectHandlePoint[2]) && m_bIsSelecting)
			{
				cursor = BelneTo.MainFrame.m_cursorRotate != null ? BelneTo.MainFrame.m_cursorRotate : Cursors.SizeAll;
				return ItiEnumResize.Rotate;
			}

			cursor = Cursors.Default;
			return ItiEnumResize.none;
		}

		/// <summary>
		/// The input is split into records on "\r\r\n", and each record holds one
		/// "&lt;tag&gt;value&lt;/tag&gt;". Known tags set fields, listed tags are skipped, and
		/// unknown tags fall through. Any exception is logged and returns false, leaving the fields
		/// set so far in place. Line orientation and a validity check are applied after the loop.
		/// </summary>
		public override bool ParsingItiXML(string strItiRect)
		{
			bool bPosW_Invert = false;
			bool bPosH_Invert = false;

			string strTemp;
			strTemp = strItiRect;

			try
			{
				while (strTemp.Length > 0)										// .iti 한줄에 대해 파싱
				{
					int nPos;
					nPos = strTemp.IndexOf("\r\r\n");
					if (nPos < 0) nPos = strTemp.Length;
					string strElement, strItiRectOriginal;
					strItiRectOriginal = strTemp.Substring(0, nPos);
					// The separator is three characters long, hence nPos + 3. Min stops the last
					// record, which has no separator, from over-removing.
					strTemp = strTemp.Remove(0, Math.Min(strTemp.Length, nPos + 3));

					int nIndex;
					nIndex = strItiRectOriginal.IndexOf("<");						// Element 얻기
					// A record without "<" or ">" ends the entire parse rather than skipping that
					// record.
					if (nIndex < 0) break;
					nPos = strItiRectOriginal.IndexOf(">", nIndex);
					if (nPos < 0) break;
					strElement = strItiRectOriginal.Substring(nIndex + 1, nPos - nIndex - 1);

					nIndex = strItiRectOriginal.IndexOf("<" + strElement + ">") + strElement.Length + 2;		// 값 얻기
					nPos = strItiRectOriginal.IndexOf("</" + strElement + ">");
					string strValue;
					if (nPos < 0)
					{
						// When the closing tag is not in this record, the value continues into the
						// remaining text up to that tag, joined without the separators. Those
						// following records remain in strTemp and are still visited by later
						// iterations.
						if (strTemp.IndexOf("</" + strElement + ">") > -1)
							strValue = strItiRectOriginal.Substring(nIndex, strItiRectOriginal.Length - nIndex) + strTemp.Substring(0, strTemp.IndexOf("</" + strElement + ">"));
						else
							continue;
					}
					else
						strValue = strItiRectOriginal.Substring(nIndex, nPos - nIndex);
					// An empty value leaves the field at its current value.
					if (strValue == "") continue;

					switch (strElement)												// 얻은 Element로 파싱
					{
						case "m_curPos":			// Position
                            {
                                // The position is "x,y,w,h" as integers, and negative sizes are
                                // made positive. For example, "10,20,-30,40" gives _Position
                                // (10,20,30,40) and centre (25,40).
                                int nVal = strValue.IndexOf(",");
                                int nVal1 = strValue.IndexOf(",", nVal + 1);
                                int nVal2 = strValue.IndexOf(",", nVal1 + 1);
                                int x, y, w, h;
                                x = Convert.ToInt32(strValue.Substring(0, nVal));				// left
                                y = Convert.ToInt32(strValue.Substring(nVal + 1, nVal1 - nVal - 1));	// top
                                w = Convert.ToInt32(strValue.Substring(nVal1 + 1, nVal2 - nVal1 - 1));	// width
                                h = Convert.ToInt32(strValue.Substring(nVal2 + 1, strValue.Length - nVal2 - 1));	// height
                                this._Position = new Rectangle(new Point(x, y), new Size(Math.Abs(w), Math.Abs(h)));
                                this._ptfcenter = new PointF(_Position.Left + _Position.Width / 2, _Position.Top + _Position.Height / 2);
                            }
                            break;
						// A flag is set only by the exact value "1". Both flags are used after the
						// loop to orient lines.
						case "PosW_Invert_EVNETEC": bPosW_Invert = strValue == "1"; break;				// 가로 반전
						case "PosH_Invert_EVNETEC": bPosH_Invert = strValue == "1"; break;				// 세로 반전
						// These tags are recognised and intentionally ignored.
						case "m_nHor": break;
						case "m_nVer": break;
						case "m_nField": break;
						case "m_nColor": break;
						case "m_bSame": break;
						case "m_bIsFix": break;
						case "m_bVert": break;												// 세로 글자
						case "m_bTrans": break;
						case "m_bAuto": break;
						case "m_nLine": break;
						case "m_nCharDis": break;
						case "m_nLineDis": break;
						case "m_nNumber": break;											// 번호
						case "m_strDisp": break;
						case "m_strCalc": break;											// 계산
						case "m_nCutFormat": break;
						case "m_bReplace": break;
						case "lfFaceName": break;											// 글꼴이름
						case "lfHeight": break;
						case "lfItalic": break;
						case "lfUnderline": break;
						case "lfOrientation": break;
						case "lfWeight": break;
						case "strEdit": break;
						case "m_bCheckRatio": break;
						case "m_nShape": break;												// 도형 종류
						// The stored integer plus one is cast to ItiKindShape. An input of -1
						// yields 0, which the validity check below rejects.
						case "m_rectShape": m_shape = (ItiKindShape)(Convert.ToInt32(strValue) + 1); break;
						case "m_point": break;
						case "m_roundness": break; // 모서리 둥근 정도
						case "m_fHeight": this._szfsize = new SizeF(_szfsize.Width, Convert.ToSingle(strValue)); break;				// 높이
						case "m_fWidth": this._szfsize = new SizeF(Convert.ToSingle(strValue), _szfsize.Height); break;			// 넓이
						case "m_fRadius": break;											// 반경
						// The value nests <m_realRect0>x,y</m_realRect0> and
						// <m_realRect1>x,y</m_realRect1>, and 13 is the length of each opening
						// tag. The angle is 180° plus the direction from the first point to the
						// second. For example, (0,0) to (10,0) gives 180 and (0,0) to (0,10) gives
						// 270.
						case "m_realRect":
							{
								PointF ptfOriginal, ptfOther;								// 원본사각형부분의 실제좌표(기울기 구할 때 필요)
								ptfOriginal = new PointF();
								ptfOther = new PointF();

								nIndex = strValue.IndexOf("<m_realRect0>") + 13;
								nPos = strValue.IndexOf(",", nIndex + 1);
								string strContents = strValue.Substring(nIndex, nPos - nIndex);
								ptfOriginal.X = Convert.ToSingle(strContents);
								strValue = strValue.Remove(0, nPos + 1);
								nPos = strValue.IndexOf("</m_realRect0>");
								strContents = strValue.Substring(0, nPos);
								ptfOriginal.Y = Convert.ToSingle(strContents);
								strValue = strValue.Remove(0, nPos);

								nIndex = strValue.IndexOf("<m_realRect1>") + 13;
								nPos = strValue.IndexOf(",", nIndex + 1);
								strContents = strValue.Substring(nIndex, nPos - nIndex);
								ptfOther.X = Convert.ToSingle(strContents);
								strValue = strValue.Remove(0, nPos + 1);
								nPos = strValue.IndexOf("</m_realRect1>");
								strContents = strValue.Substring(0, nPos);
								ptfOther.Y = Convert.ToSingle(strContents);

								_fcurl = Convert.ToSingle(180 + Math.Atan2(ptfOther.Y - ptfOriginal.Y, ptfOther.X - ptfOriginal.X) * 180 / Math.PI) % 360;
							}
							break;
						case "m_dK": break;
						case "m_ptRadius": break;
						case "m_ptRound":													// 모서리 둥근 정도(X, Y)
							{
								int nVal = strValue.IndexOf(",");
								float fVal1 = Convert.ToSingle(strValue.Substring(0, nVal));
								int nVal1 = nVal;
								float fVal2 = Convert.ToSingle(strValue.Substring(nVal1 + 1, strValue.Length - (nVal1 + 1)));

                                // Only the first value is used, clamped to between 0 and half the
                                // smaller side of the current size. It therefore depends on
                                // m_fWidth and m_fHeight appearing earlier. For a 100x40 size and
                                // a value of 30, min(20, min(50, 30)) gives 20.
                                this.m_nRoundedSize = Convert.ToInt32(Math.Min(this._szfsize.Height / 2, Math.Min(this._szfsize.Width / 2, Math.Max(0, fVal1))));
							}
							break;
						case "m_nVertex":
                            // This sets the star point count used by the path builder.
                            this.m_nNumberOfBorn = Convert.ToInt32(strValue);													// 외곽 선 갯수
							break;
						case "m_logpen":													// 외곽선RGB, 두께, 선종류
							{
								// The value holds six numbers: red, green, blue, width, a fifth
								// value and a dash flag. The pen becomes opaque, its width is at
								// least 1, and a nonzero last value turns on dashing.
								int nVal = strValue.IndexOf(",");
								int nVal1 = Convert.ToInt32(strValue.Substring(0, nVal));
								int nVal2 = nVal;
								nVal = strValue.IndexOf(",", nVal2 + 1);
								int nVal3 = Convert.ToInt32(strValue.Substring(nVal2 + 1, nVal - nVal2 - 1));
								nVal2 = nVal;
								nVal = strValue.IndexOf(",", nVal2 + 1);
								int nVal4 = Convert.ToInt32(strValue.Substring(nVal2 + 1, nVal - nVal2 - 1));
								nVal2 = nVal;
								nVal = strValue.IndexOf(",", nVal2 + 1);
								float fVal1 = Convert.ToSingle(strValue.Substring(nVal2 + 1, nVal - nVal2 - 1));
								nVal2 = nVal;
								nVal = strValue.IndexOf(",", nVal2 + 1);
								float fVal2 = Convert.ToSingle(strValue.Substring(nVal2 + 1, nVal - nVal2 - 1));
								nVal2 = nVal;
								nVal = strValue.IndexOf(",", nVal2 + 1);
								int nVal5 = Convert.ToInt32(strValue.Substring(nVal2 + 1, strValue.Length - (nVal2 + 1)));
								nVal2 = nVal;

                                this.m_colorPen = Color.FromArgb(255, nVal1, nVal3, nVal4);
								this.m_fPenWidth = Math.Max(1f, Math.Max(fVal1, fVal1));
								this.m_bDashLine = Convert.ToInt32(nVal5) != 0;
							}
							break;
						case "m_logbrush":													// 내부채움색RGB, 타입
							{
								// The value holds red, green, blue, a brush type, a fifth value
								// and a flag. The type plus one, floored at 0, becomes the fill
								// pattern, so -1 or 0 map to 0 (solid) and 0 to 1 (horizontal
								// hatch). A flag of exactly 1 means unfilled.
								int nVal = strValue.IndexOf(",");
								int nVal1 = Convert.ToInt32(strValue.Substring(0, nVal));
								int nVal2 = nVal;
								nVal = strValue.IndexOf(",", nVal2 + 1);
								int nVal3 = Convert.ToInt32(strValue.Substring(nVal2 + 1, nVal - nVal2 - 1));
								nVal2 = nVal;
								nVal = strValue.IndexOf(",", nVal2 + 1);
								int nVal4 = Convert.ToInt32(strValue.Substring(nVal2 + 1, nVal - nVal2 - 1));
								nVal2 = nVal;
								nVal = strValue.IndexOf(",", nVal2 + 1);
								int nVal5 = Convert.ToInt32(strValue.Substring(nVal2 + 1, nVal - nVal2 - 1));
								nVal2 = nVal;
								nVal = strValue.IndexOf(",", nVal2 + 1);
								int nVal6 = Convert.ToInt32(strValue.Substring(nVal2 + 1, strValue.Length - nVal2 - 1));
								nVal2 = nVal;

                                this.m_colorBrush = Color.FromArgb(255, nVal1, nVal3, nVal4);
								this.m_nFillPattern = Math.Max(0, nVal5 + 1);
								this.m_bFilled = (nVal6 != 1);
							}
							break;
						case "m_nLineStyle": break;											// 선종류
						// Each of these tags maps directly onto one pen, dash or arrow-cap field.
						case "m_bOutline": this.m_bEdged = Convert.ToInt32(strValue) != 0; break;		// 테두리 여부
						case "m_bDashLine": this.m_bDashLine = Convert.ToInt32(strValue) != 0; break;	// 점선 사용여부
						case "m_nDashLength": this.m_fDash1 = Convert.ToSingle(strValue); break;			// 점선길이
						case "m_nDashGap": this.m_fDash2 = Convert.ToSingle(strValue); break;				// 점선간격
						case "m_nLineSizeEnd": this.m_fSizeEndPt = Convert.ToSingle(strValue); break;		// 끝점  크기
						case "m_nLineSizeStart": this.m_fSizeBeginPt = Convert.ToSingle(strValue); break;	// 시작점 크기
						case "m_nLineStyleEnd": this.m_nLineStyleEnd = Convert.ToInt32(strValue); break;		// 끝점  종류
						case "m_nLineStyleStart": this.m_nLineStyleBegin = Convert.ToInt32(strValue); break;	// 시작점 종류
					}
				}
			}
			catch (Exception e)
			{
				ItiApp.WriteEVNETECLogFile(e.ToString());
				return false;
			}
			finally
			{
			}

			// A line is mirrored on each axis unless that axis's invert flag was "1". With neither
			// flag, (10,20,30,40) becomes (40,60,-30,-40), a line from (40,60) to (10,20). The
			// midpoint stays at the centre computed earlier.
			if (m_shape == ItiKindShape.line)
			{
				if( !bPosW_Invert )
					this._Position = new RectangleF(_Position.Right, _Position.Top, -_Position.Width, _Position.Height);
				if( !bPosH_Invert)
					this._Position = new RectangleF(_Position.Left, _Position.Bottom, _Position.Width, -_Position.Height);
			}

			if (m_shape != ItiKindShape.line)
			{
				// Non-line shapes fail if the position or size is empty, the kind is 0, or the
				// centre is exactly (0,0), because PointF.IsEmpty is true at the origin.
				if (this._Position.IsEmpty || (int)m_shape == 0 || this._szfsize.IsEmpty || this._ptfcenter.IsEmpty)
					return false;
			}

			return true;
		}

		/// <summary>
		/// Non-line shapes use the base resize. For lines, only moving mode 2 does anything.
		/// Results are computed from the drag-start snapshot plus the total mouse offset since
		/// mouse-down, so each call recomputes the result instead of adding to it.
		/// </summary>
		public override void Resize(BelneTo.ItiEnumResize m_itiResizeState, PointF ptMouseDown, PointF ptMousePoint, int nIsMovingMode)
		{
            if (m_shape != ItiKindShape.line)
            {
                base.Resize(m_itiResizeState, ptMouseDown, ptMousePoint, nIsMovingMode);
            }
            else if ( nIsMovingMode == 2)
            {
				PointF ptfMove = new PointF(ptMousePoint.X - ptMouseDown.X, ptMousePoint.Y - ptMouseDown.Y);
				PointF ptfMoveBack = new PointF(ptMouseDown.X - ptMousePoint.X, ptMouseDown.Y - ptMousePoint.Y);
				float fAngle = 0f;
				RectangleF rectNew = new RectangleF();

				// The first call of a drag records the start geometry, because rtOldPos, fOldAngle
				// and rtOldRegion are still empty. Draw's alpha and DrawOutline also test them to
				// know a drag is in progress.
				if (rtOldPos.Location.IsEmpty && rtOldPos.Size.IsEmpty)
				{
					rtOldPos = new RectangleF(new PointF(_ptfcenter.X, _ptfcenter.Y), _szfsize);
					fOldAngle = _fcurl;
					rtOldRegion = _Position;
				}

				PointF ptfCenter = new PointF((_Position.Left + _Position.Right) / 2, (_Position.Top + _Position.Bottom) / 2);
				// Lines are kept within -W/2 to 3W/2 of the background image width W, and likewise
				// for height. An 800-wide image allows X from -400 to 1200.
				RectangleF rectBound = new RectangleF(0, 0, m_pDocument.BackgroundImage.Width, m_pDocument.BackgroundImage.Height);
				RectangleF rectOld = new RectangleF();
				// This ratio comes from the current _Position and preserves the slope during Shift
				// resizing.
				float fRatio = Math.Abs(_Position.Height / _Position.Width);
				float fNewRatio = 1f;
				float fOver;
				bool bResized = false;
				bool bOutOfRange = false;

				switch (m_itiResizeState)
				{
					case ItiEnumResize.Rotate:
						{
							// atan2(dx, -dy) measures clockwise from straight up, so a mouse
							// directly right of the centre gives 90. With Shift, the angle snaps
							// to multiples of 15: 52/15 = 3.47 rounds to 3, giving 45.
							fAngle = Convert.ToSingle(Math.Atan2(ptMousePoint.X - ptfCenter.X, -ptMousePoint.Y + ptfCenter.Y) * 180 / Math.PI);
							if (Control.ModifierKeys == Keys.Shift) fAngle = Convert.ToInt32(fAngle / 15) * 15;

							float fOldCurl = Curl;
							// The Curl setter applies its own label-cell check first. The range
							// check below may still revert the angle.
							Curl = fAngle;

							ItiLabelTable labelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
							bool bEditingLabel = labelTable != null && labelTable.State == ItiLabelTable.ItiLabelTableState.EDITING;
							if (bEditingLabel) rectBound = labelTable.Region;

							if (bEditingLabel)
							{
								// Because Curl comes from the signed height and width, its
								// half-plane tells which edge is lower or upper. The test uses the
								// matching edge against the table region while a label is being
								// edited, and against the extended document range otherwise.
								if (Curl > 0 && Curl < 180 && (Region.Top < rectBound.Top || Region.Bottom > rectBound.Bottom)) bOutOfRange = true;
								if (Curl > 180 && Curl < 360 && (Region.Top + Region.Height < rectBound.Top || Region.Top > rectBound.Bottom)) bOutOfRange = true;
								if (Curl > 90 && Curl < 270 && (Region.Left + Region.Width < rectBound.Left || Region.Left > rectBound.Right)) bOutOfRange = true;
								if ((Curl < 90 || Curl > 270) && (Region.Left < rectBound.Left || Region.Right > rectBound.Right)) bOutOfRange = true;
							}
							else
							{
								if (Curl > 0 && Curl < 180 && (Region.Top < -rectBound.Height / 2 || Region.Bottom > rectBound.Height * 3f / 2f)) bOutOfRange = true;
								if (Curl > 180 && Curl < 360 && (Region.Top + Region.Height < -rectBound.Height / 2 || Region.Top > rectBound.Height * 3f / 2f)) bOutOfRange = true;
								if (Curl > 90 && Curl < 270 && (Region.Left + Region.Width < -rectBound.Width / 2 || Region.Left > rectBound.Width * 3f / 2f)) bOutOfRange = true;
								if ((Curl < 90 || Curl > 270) && (Region.Left < -rectBound.Width / 2 || Region.Right > rectBound.Width * 3f / 2f)) bOutOfRange = true;
							}

							if (bOutOfRange) Curl = fOldCurl;
						}
						return;
					// Dragging the start point moves the old start by the mouse offset and snaps
					// it, while the end stays fixed. With Shift, the side that is relatively too
					// long is shortened to restore the old ratio. For ratio 0.5 and a 100x30 box,
					// 0.3 < 0.5, so width = 30/0.5 = 60. The box is then re-anchored on the old
					// end point.
					case ItiEnumResize.LeftTop:
						bResized = true;
						rectOld = rtOldRegion;
						rectOld.Location = new PointF(rectOld.Location.X + ptfMove.X, rectOld.Location.Y + ptfMove.Y);
						rectOld.Size = new SizeF(rectOld.Width + ptfMoveBack.X, rectOld.Height + ptfMoveBack.Y);
						rectNew.Location = m_pDocument.ThroughSnap(new PointF(rectOld.Left, rectOld.Top), "BOTH");
						rectNew = new RectangleF(rectNew.X, rectNew.Y, rectOld.Right - rectNew.X, rectOld.Bottom - rectNew.Y);
						if (Control.ModifierKeys == Keys.Shift && rectNew.Width != 0 && Region.Width != 0)
						{
							fNewRatio = Math.Abs(rectNew.Height / rectNew.Width);
							if (fNewRatio < fRatio)
							{
								if (fRatio != 0) rectNew.Width = Math.Abs(rectNew.Height) / fRatio * Math.Sign(rectNew.Width);
							}
							else
								rectNew.Height = Math.Abs(rectNew.Width) * fRatio * Math.Sign(rectNew.Height);
							rectNew.Location = new PointF(rtOldRegion.Right - rectNew.Width, rtOldRegion.Bottom - rectNew.Height);
						}
						break;
					// Dragging the end point moves only the end and snaps it. The Shift ratio
					// correction works as for the start, but anchors the result on the old start
					// point.
					case ItiEnumResize.RightBottom:
						bResized = true;
						rectOld = rtOldRegion;
						rectOld.Size = new SizeF(rectOld.Width + ptfMove.X, rectOld.Height + ptfMove.Y);
						rectNew.Location = m_pDocument.ThroughSnap(new PointF(rectOld.Right, rectOld.Bottom), "BOTH");
						rectNew = new RectangleF(rectOld.Left, rectOld.Top, rectNew.X - rectOld.Left, rectNew.Y - rectOld.Top);
						if (Control.ModifierKeys == Keys.Shift && rectNew.Width != 0 && Region.Width != 0)
						{
							fNewRatio = Math.Abs(rectNew.Height / rectNew.Width);
							if (fNewRatio < fRatio)
							{
								if (fRatio != 0) rectNew.Width = Math.Abs(rectNew.Height) / fRatio * Math.Sign(rectNew.Width);
							}
							else
								rectNew.Height = Math.Abs(rectNew.Width) * fRatio * Math.Sign(rectNew.Height);
							rectNew.Location = new PointF(rtOldRegion.Left, rtOldRegion.Top);
						}
						break;
					// Any other handle moves the whole line. With Shift, the offset is limited to
					// its larger axis, and ties keep the vertical part. The line is then slid back
					// inside the allowed range, with the edge to test chosen by the sign of its
					// extent.
					default:
						rectNew = rtOldRegion;
						if (Control.ModifierKeys == Keys.Shift)
						{
							ptfMove.X = Math.Abs(ptfMove.X) > Math.Abs(ptfMove.Y) ? ptfMove.X : 0;
							ptfMove.Y = Math.Abs(ptfMove.Y) > Math.Abs(ptfMove.X) ? ptfMove.Y : 0;
						}
						rectNew.Offset(ptfMove);

						if (Curl > 90 && Curl < 270)
						{
							if (rectNew.Left + rectNew.Width < -rectBound.Width / 2) rectNew.X += -rectBound.Width / 2 - (rectNew.Left + rectNew.Width);
							if (rectNew.Left > rectBound.Width * 3f / 2f) rectNew.X -= rectNew.Left - rectBound.Width * 3f / 2f;
						}
						else
						{
							if (rectNew.Left < -rectBound.Width / 2) rectNew.X += -rectBound.Width / 2 - rectNew.Left;
							if (rectNew.Right > rectBound.Width * 3f / 2f) rectNew.X -= rectNew.Right - rectBound.Width * 3f / 2f;
						}
						if (Curl > 0 && Curl < 180)
						{
							if (rectNew.Top < -rectBound.Height / 2) rectNew.Y += -rectBound.Height / 2 - rectNew.Top;
							if (rectNew.Bottom > rectBound.Height * 3f / 2f) rectNew.Y -= rectNew.Bottom - rectBound.Height * 3f / 2f;
						}
						else
						{
							if (rectNew.Top + rectNew.Height < -rectBound.Height / 2) rectNew.Y += -rectBound.Height / 2 - (rectNew.Top + rectNew.Height);
							if (rectNew.Top > rectBound.Height * 3f / 2f) rectNew.Y -= rectNew.Top - rectBound.Height * 3f / 2f;
						}
						break;
				}

				// After an endpoint drag, any overflow is trimmed from the line's extent rather
				// than shifting it, so the end that was not dragged stays put.
				if (bResized)
				{
					if (Curl > 90 && Curl < 270)
					{
						if (rectNew.Left + rectNew.Width < -rectBound.Width / 2)
						{
							fOver = -rectBound.Width / 2 - (rectNew.Left + rectNew.Width);
							rectNew.Width += fOver;
						}
						if (rectNew.Left > rectBound.Width * 3f / 2f)
						{
							fOver = rectNew.Left - rectBound.Width * 3f / 2f;
							rectNew.X -= fOver;
							rectNew.Width += fOver;
						}
					}
					else
					{
						if (rectNew.Left < -rectBound.Width / 2)
						{
							fOver = -rectBound.Width / 2 - rectNew.Left;
							rectNew.X += fOver;
							rectNew.Width -= fOver;
						}
						if (rectNew.Right > rectBound.Width * 3f / 2f)
						{
							fOver = rectNew.Right - rectBound.Width * 3f / 2f;
							rectNew.Width -= fOver;
						}
					}
					if (Curl > 0 && Curl < 180)
					{
						if (rectNew.Top < -rectBound.Height / 2)
						{
							fOver = -rectBound.Height / 2 - rectNew.Top;
							rectNew.Y += fOver;
							rectNew.Height -= fOver;
						}
						if (rectNew.Bottom > rectBound.Height * 3f / 2f)
						{
							fOver = rectNew.Bottom - rectBound.Height * 3f / 2f;
							rectNew.Height -= fOver;
						}
					}
					else
					{
						if (rectNew.Top + rectNew.Height < -rectBound.Height / 2)
						{
							fOver = -rectBound.Height / 2 - (rectNew.Top + rectNew.Height);
							rectNew.Height += fOver;
						}
						if (rectNew.Top > rectBound.Height * 3f / 2f)
						{
							fOver = rectNew.Top - rectBound.Height * 3f / 2f;
							rectNew.Y -= fOver;
							rectNew.Height += fOver;
						}
					}
				}

				// The computed box is applied through Region.
				Region = rectNew;
			}
		}

		public override bool IsEquals(ItiDrawObject itiObj)
		{
			// Shapes never compare equal to any object.
			return false;
		}



		/// <summary>
		/// The path points are mapped from world to page space through the graphics' current
		/// transform, and their bounding box is returned rounded to integers. An empty path leaves
		/// the minimum at float.MaxValue, so Convert.ToInt32 throws. The error is logged and
		/// _Position is returned.
		/// </summary>
		public RectangleF MeasureItiShapeRegion(Graphics graphics, GraphicsPath grppathDrawSahpe)
		{
			try
			{
				PointF[] ptfArrayPath = grppathDrawSahpe.PathPoints;
				graphics.TransformPoints(CoordinateSpace.Page, CoordinateSpace.World, ptfArrayPath);
				float sx = float.MaxValue;
				float lx = float.MinValue;
				float sy = float.MaxValue;
				float ly = float.MinValue;
				foreach (PointF point in ptfArrayPath)
				{
					sx = Math.Min(point.X, sx);
					lx = Math.Max(point.X, lx);
					sy = Math.Min(point.Y, sy);
					ly = Math.Max(point.Y, ly);
				}


				return new Rectangle(Convert.ToInt32(sx), Convert.ToInt32(sy), Convert.ToInt32(lx - sx), Convert.ToInt32(ly - sy));

			}
			catch (Exception e)
			{
				ItiApp.WriteEVNETECLogFile(e.ToString());
			}
			finally
			{
			}

			return this._Position;
		}

        public Brush GetItiShapeBrush()
        {
            // The shared white brush is returned when the shape is unfilled or the pattern is
            // outside 0 to 6. Otherwise a new brush is created for each call.
            Brush brush = Brushes.White;
            if (m_bFilled)
            {
                switch (this.m_nFillPattern)
                {
                    case 0://선택 색깔 채우기
                        brush = new SolidBrush(this.m_colorBrush);
                        break;
                    case 1://가로 줄무늬
                        brush = new HatchBrush(HatchStyle.Horizontal, this.m_colorBrush, Color.White);
                        break;
                    case 2://세로 줄무늬
                        brush = new HatchBrush(HatchStyle.Vertical, this.m_colorBrush, Color.White);
                        break;
                    case 3://ForwardDiagonal
                        brush = new HatchBrush(HatchStyle.ForwardDiagonal, this.m_colorBrush, Color.White);
                        break;
                    case 4://BackwardDiagonal
                        brush = new HatchBrush(HatchStyle.BackwardDiagonal, this.m_colorBrush, Color.White);
                        break;
                    case 5://Cross
                        brush = new HatchBrush(HatchStyle.Cross, this.m_colorBrush, Color.White);
                        break;
                    case 6://OutlinedDiamond
                        brush = new HatchBrush(HatchStyle.OutlinedDiamond, this.m_colorBrush, Color.White);
                        break;
                }
            }
            return brush;
        }

        /// <summary>
        /// For hit-testing an unfilled shape, the pen is widened: at zoom 1 or more it becomes at
        /// least 10 wide, and below zoom 1 it becomes 5/zoom, so zoom 0.5 gives 10. Arrow caps are
        /// added only for lines.
        /// </summary>
        public Pen GetItiShapePen(bool bIsUsedForSelect)
        {
            float penWidth = m_fPenWidth;
            if (bIsUsedForSelect && !m_bFilled)
            {
                if (ItiApp.MainFrame.Document.m_fZoom >= 1)
                    penWidth = m_fPenWidth >= 10 ? m_fPenWidth : 10;
                else
                    penWidth = 1 / ItiApp.MainFrame.Document.m_fZoom * 5;
            }

            Pen pen = new Pen(this.m_colorPen, penWidth);

            if (m_shape == ItiKindShape.line)
            {
		        switch (this.m_nLineStyleBegin)
                {
                    case 0:
                        break;
                    case 1://닫힌화살촉--> 닫힌화살촉
                    {
                        // This closed arrowhead has its tip at the line end (0,0) and a base two
                        // units back. It is filled, with a base inset of 2.
                        Point[] pLines0 = 
							{
								new Point(-1, -2), new Point(0, 0), new Point(1, -2), new Point(-1, -2)
							};
                        GraphicsPath grppathLine0 = new GraphicsPath();
                        grppathLine0.AddPolygon(pLines0);
                        CustomLineCap cap0 = new CustomLineCap(grppathLine0, null, LineCap.Custom, 2f);
                        cap0.WidthScale = m_fSizeBeginPt;
                        pen.CustomStartCap = cap0;
                    }
                    break;
                    case 2://열린화살촉--> 열린화살촉
                    {
                        // This open arrowhead is a stroked V. Its width scale is reduced by 2.2 to
                        // offset the larger 4-unit shape.
                        PointF[] pLines0 = 
							{
								new PointF(-2, -4), new PointF(0F, 0F), new PointF(2, -4)
							};
                        GraphicsPath grppathLine0 = new GraphicsPath();
                        grppathLine0.AddLines(pLines0);

                        CustomLineCap cap0 = new CustomLineCap(null, grppathLine0, LineCap.Triangle, 0.0f);
                        cap0.WidthScale = m_fSizeBeginPt / 2.2f;

                        pen.CustomStartCap = cap0;
                    }
                    break;
                    case 3:// 속이 찬 삼각형--> 속이 찬 삼각형
                    {
                        // These four vertices form a notched arrowhead: tip at the line end, barbs
                        // two units back and a notch at the centre.
                        Point[] pLine1 = 
							{
								new Point(-1, -2), new Point(0, 0), new Point(1, -2), new Point(0, -1), new Point(-1, -2)
							};
                        GraphicsPath grppathLine1 = new GraphicsPath();
                        grppathLine1.AddPolygon(pLine1);
                        grppathLine1.AddPolygon(pLine1);

                        CustomLineCap cap1 = new CustomLineCap(grppathLine1, null, LineCap.Custom, 1f);
                        cap1.WidthScale = m_fSizeBeginPt;

                        pen.CustomStartCap = cap1;
                    }
                    break;
                    case 4://속이 찬 V--> 속이 찬 V
                    {
                        // This kite-shaped cap has its tip at the line end and its rear point two
                        // units back.
                        Point[] pLine1 = 
							{
								new Point(-1, -1), new Point(0, 0), new Point(1, -1), new Point(0, -2), new Point(-1, -1)
							};
                        GraphicsPath grppathLine1 = new GraphicsPath();
                        grppathLine1.AddPolygon(pLine1);
                        grppathLine1.AddPolygon(pLine1);

                        CustomLineCap cap1 = new CustomLineCap(grppathLine1, null, LineCap.Custom, 1f);
                        cap1.WidthScale = m_fSizeBeginPt;

                        pen.CustomStartCap = cap1;
                    }
                    break;
                    case 5:// 속이 찬 원--> 속이 찬 원
                    {
                        GraphicsPath grppathLine2 = new GraphicsPath();
                        // This two-unit circle is centred one unit back along the line, so it
                        // touches the line end.
                        grppathLine2.AddEllipse(-1, -2, 2, 2);

                        CustomLineCap cap2 = new CustomLineCap(grppathLine2, null, LineCap.Custom, 1f);
                        cap2.WidthScale = m_fSizeBeginPt;

                        pen.CustomStartCap = cap2;
                    }
                    break;
                    // Any begin or end style outside 0 to 5 leaves that end with no custom cap.
                    default:
                        break;
                }
                switch (this.m_nLineStyleEnd)
                {
                    case 0:
                        break;
                    case 1://닫힌화살촉--> 닫힌화살촉
                    {
                        Point[] pLines0 = 
						{
							new Point(-1, -2), new Point(0, 0), new Point(1, -2), new Point(-1, -2)
						};
                        GraphicsPath grppathLine0 = new GraphicsPath();
                        grppathLine0.AddPolygon(pLines0);

                        CustomLineCap cap0 = new CustomLineCap(grppathLine0, null, LineCap.Custom, 2f);
                        cap0.WidthScale = m_fSizeEndPt;

                        pen.CustomEndCap = cap0;
                    }
                    break;
                    case 2://열린화살촉--> 열린화살촉
                    {
                        PointF[] pLines0 = 
						{
							new PointF(-2, -4), new PointF(0F, 0F), new PointF(2, -4)
						};
                        GraphicsPath grppathLine0 = new GraphicsPath();
                        grppathLine0.AddLines(pLines0);

                        CustomLineCap cap0 = new CustomLineCap(null, grppathLine0, LineCap.Triangle, 0.0f);
                        cap0.WidthScale = m_fSizeEndPt / 2.2f;

                        pen.CustomEndCap = cap0;
                    }
                    break;
                    case 3:
                    {// 속이 찬 삼각형--> 속이 찬 삼각형
                        Point[] pLines1 = 
						{
							new Point(-1, -2), new Point(0, 0), new Point(1, -2), new Point(0, -1), new Point(-1, -2)
						};
                        GraphicsPath grppathLine1 = new GraphicsPath();
                        grppathLine1.AddPolygon(pLines1);
                        grppathLine1.AddPolygon(pLines1);

                        CustomLineCap cap1 = new CustomLineCap(grppathLine1, null, LineCap.Custom, 1f);
                        cap1.WidthScale = m_fSizeEndPt;

                        pen.CustomEndCap = cap1;
                    }
                    break;
                    case 4:// 속이 찬 V--> 속이 찬 V
                    {
                        Point[] pLines2 = 
						{
							new Point(-1, -1), new Point(0, 0), new Point(1, -1), new Point(0, -2), new Point(-1, -1)
						};
                        GraphicsPath grppathLine1 = new GraphicsPath();
                        grppathLine1.AddPolygon(pLines2);
                        grppathLine1.AddPolygon(pLines2);

                        CustomLineCap cap1 = new CustomLineCap(grppathLine1, null, LineCap.Custom, 1f);
                        cap1.WidthScale = m_fSizeEndPt;

                        pen.CustomEndCap = cap1;
                    }
                    break;
                    case 5:// 속이 찬 원--> 속이 찬 원
                    {
                        GraphicsPath grppathLine2 = new GraphicsPath();
                        grppathLine2.AddEllipse(-1, -2, 2, 2);

                        CustomLineCap cap2 = new CustomLineCap(grppathLine2, null, LineCap.Custom, 1f);
                        cap2.WidthScale = m_fSizeEndPt;

                        pen.CustomEndCap = cap2;
                    }
                    break;
                    default:
                        break;
                }
            }

            float tempZoom = 1f;
            if (ItiApp.MainFrame != null) tempZoom = ItiApp.MainFrame.Document.m_fZoom;

            float[] dash;

            // GDI+ dash lengths are multiples of the pen width, so dividing by the width turns the
            // stored lengths into absolute units. Width 7 and length 14 give 2, which draws 14
            // units. When the width is below 1/zoom, 1/zoom is used as the divisor instead.
            if ((1 / tempZoom) < m_fPenWidth)
                dash = new float[] { m_fDash1 / m_fPenWidth, m_fDash2 / m_fPenWidth };
            else
                dash = new float[] { m_fDash1 / (1 / tempZoom), m_fDash2 / (1 / tempZoom) };

            // The pattern is applied only when dashing is on and both lengths are nonzero, because
            // GDI+ rejects zero-length dash entries.
            if (this.m_fDash1 != 0 && this.m_fDash2 != 0 && this.m_bDashLine)
                pen.DashPattern = dash;

			pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;

			return pen;
        }

		/// <summary>
		/// Every path is centred on the origin with the given size, so the caller supplies the
		/// rotation and position. An exception is logged, and the path built so far, possibly
		/// empty, is returned.
		/// </summary>
		public static GraphicsPath GetItiShapeGraphicsPath(ItiKindShape shape, SizeF sizeShape, float fRoundedSize, int nNumberOfBorn)
		{
			GraphicsPath gp = new GraphicsPath();

			try
			{
				switch (shape)
				{
					case ItiKindShape.line:
						gp.AddLine(-sizeShape.Width / 2, 0, sizeShape.Width / 2, 0);
						break;
					case ItiKindShape.rectangle:
					case ItiKindShape.rectangle4Preview1click:
						// The rectangle extends one unit beyond the size on every side.
						gp.AddRectangle(new RectangleF(-sizeShape.Width / 2 - 1, -sizeShape.Height / 2 - 1, sizeShape.Width + 2, sizeShape.Height + 2));
						break;
					case ItiKindShape.ellipse:
						gp.AddEllipse(-sizeShape.Width / 2, -sizeShape.Height / 2, sizeShape.Width, sizeShape.Height);
						break;
					case ItiKindShape.roundedrectangle:
						// The arc size is clamped to at least 5, then to at most the smaller side
						// minus 1, then to at least 1. A 20 request on a 100x10 shape gives 9.
						// AddArc uses it as the diameter, and GraphicsPath joins the four corner
						// arcs with straight edges.
						fRoundedSize = Math.Max(5, fRoundedSize);
						fRoundedSize = Math.Min(fRoundedSize, Math.Min(sizeShape.Height - 1, sizeShape.Width - 1));
						gp.StartFigure();
						if (fRoundedSize <= 0) fRoundedSize = 1;
						gp.AddArc(sizeShape.Width / 2 - fRoundedSize, -sizeShape.Height / 2, fRoundedSize, fRoundedSize, 270, 90);
						gp.AddArc(sizeShape.Width / 2 - fRoundedSize, sizeShape.Height / 2 - fRoundedSize, fRoundedSize, fRoundedSize, 0, 90);
						gp.AddArc(-sizeShape.Width / 2, sizeShape.Height / 2 - fRoundedSize, fRoundedSize, fRoundedSize, 90, 90);
						gp.AddArc(-sizeShape.Width / 2, -sizeShape.Height / 2, fRoundedSize, fRoundedSize, 180, 90);
						gp.CloseFigure();
						break;
					case ItiKindShape.star:
						gp.StartFigure();
						// The half sizes come from an integer rectangle using integer division, so
						// a width of 101 gives 50.
						Rectangle rect = new Rectangle(Convert.ToInt32(-sizeShape.Width / 2), Convert.ToInt32(-sizeShape.Height / 2), Convert.ToInt32(sizeShape.Width), Convert.ToInt32(sizeShape.Height));
						float dblShrink = 0.4f;
						float width2 = (float)(rect.Width / 2);
						float height2 = (float)(rect.Height / 2);
						float dblShrinkWidth = (float)(width2 * dblShrink);
						float dblShrinkHeight = (float)(height2 * dblShrink);
						PointF[] points = new PointF[nNumberOfBorn * 2];
						int nIndex = 0;
						float fDiff = Convert.ToSingle(Math.PI / 2);
						float fTempX = 0f;
						float fTempY = 0f;
						// Outer points lie on the half-size ellipse starting at the top, because Y
						// is negated. Inner points sit at 40% of that size, half a step further
						// on. For 5 points, outer points are 72° apart at 90°, 162° and so on,
						// with inner points at 126°, 198° and so on.
						while (nIndex < nNumberOfBorn)
						{
							points[nIndex * 2].X = (width2 * Convert.ToSingle(Math.Cos(fDiff))); // 캐스팅 없는 Cos는 double타입의 값을 반환
							points[nIndex * 2].Y = (-height2 * Convert.ToSingle(Math.Sin(fDiff))); // 캐스팅 없는 Sin는 double타입의 값을 반환
							fTempX = points[nIndex * 2].X;
							fTempY = points[nIndex * 2].Y;
							points[nIndex * 2 + 1].X = (dblShrinkWidth * Convert.ToSingle(Math.Cos((fDiff + Math.PI / nNumberOfBorn))));	// 캐스팅 없는 Cos는 double타입의 값을 반환
							points[nIndex * 2 + 1].Y = (-dblShrinkHeight * Convert.ToSingle(Math.Sin((fDiff + Math.PI / nNumberOfBorn))));	// 캐스팅 없는 Sin는 double타입의 값을 반환
							fDiff += Convert.ToSingle((Math.PI * 2 / nNumberOfBorn));
							nIndex++;
						}
						gp.AddPolygon(points);
						gp.CloseFigure();

						break;
					case ItiKindShape.heart:
						gp.StartFigure();
						Rectangle rect_heart = new Rectangle(Convert.ToInt32(-sizeShape.Width / 2), Convert.ToInt32(-sizeShape.Height / 2), Convert.ToInt32(sizeShape.Width), Convert.ToInt32(sizeShape.Height));
						// The 19 points give a start point plus six cubic Bézier segments, which
						// is 3×6+1. Points 0 to 9 trace the left half from the top notch to the
						// bottom tip.
						Point[] ptPoints = new Point[19];

						ptPoints[0] = new Point(0, rect_heart.Top + rect_heart.Height / 5);
						ptPoints[3] = new Point(rect_heart.Left + rect_heart.Width / 5, rect_heart.Top);

						ptPoints[1] = new Point(ptPoints[0].X - (ptPoints[0].X - ptPoints[3].X) * 4 / 9, ptPoints[3].Y + (ptPoints[0].Y - ptPoints[3].Y) / 6);
						ptPoints[2] = new Point(ptPoints[0].X - (ptPoints[0].X - ptPoints[3].X) * 2 / 3, ptPoints[3].Y);

						ptPoints[6] = new Point(rect_heart.Left, rect_heart.Top + rect_heart.Height * 4 / 15);
						ptPoints[4] = new Point(ptPoints[3].X - (ptPoints[3].X - ptPoints[6].X) / 3, ptPoints[3].Y);
						ptPoints[5] = new Point(ptPoints[6].X, ptPoints[3].Y + (ptPoints[6].Y - ptPoints[3].Y) / 5);

						ptPoints[9] = new Point(0, rect_heart.Bottom);
						ptPoints[7] = new Point(ptPoints[6].X, ptPoints[6].Y + (ptPoints[9].Y - ptPoints[6].Y) * 6 / 22);
						ptPoints[8] = new Point(ptPoints[6].X + (ptPoints[9].X - ptPoints[6].X) / 5, ptPoints[6].Y + (ptPoints[9].Y - ptPoints[6].Y) * 14 / 22);
						// Points 10 to 17 mirror points 8 down to 1 across the vertical centre
						// line, and point 18 returns to the notch to close the curve.
						for (int i = 10; i < 18; i++)
						{
							ptPoints[i].X = rect_heart.Right - (ptPoints[18 - i].X - rect_heart.Left);
							ptPoints[i].Y = ptPoints[18 - i].Y;
						}
						ptPoints[18] = ptPoints[0];
						gp.AddBeziers(ptPoints);
						gp.CloseFigure();
						break;
					case ItiKindShape.diamond:
						gp.StartFigure();
						// The two segments run from left to top and from right to bottom. The
						// figure joins top to right and closes bottom back to left, which makes a
						// diamond.
						gp.AddLine(-sizeShape.Width / 2, 0, 0, -sizeShape.Height / 2);
						gp.AddLine(sizeShape.Width / 2, 0, 0, sizeShape.Height / 2);
						gp.CloseFigure();
						break;
					case ItiKindShape.check1:
						// The tick runs from the left edge at one sixth below centre, down to the
						// bottom at one sixth left of centre, then up to the top-right corner.
						gp.AddLine(-sizeShape.Width / 2, sizeShape.Height / 6, -sizeShape.Width / 6, sizeShape.Height / 2);
						gp.AddLine(-sizeShape.Width / 6, sizeShape.Height / 2, (sizeShape.Width / 2), -(sizeShape.Height / 2));
						break;
					case ItiKindShape.check2:
						gp.AddLine(-sizeShape.Width / 2, -sizeShape.Height / 2, 0, 0);
						gp.AddLine(0, 0, -sizeShape.Width / 2, sizeShape.Height / 2);
						break;
					case ItiKindShape.check3:
						gp.AddLine(sizeShape.Width / 2, sizeShape.Height / 2, 0, 0);
						gp.AddLine(0, 0, sizeShape.Width / 2, -sizeShape.Height / 2);
						break;
				}
			}
			catch (Exception e)
			{
				ItiApp.WriteEVNETECLogFile(e.ToString());
			}
			finally
			{
			}

			return gp;
		}

		//===========
		//Desrialize and Serialize
		[OnDeserializing()]
		private void OnDeserializing(StreamingContext context)
		{

		}

		[OnDeserialized()]
		private void OnDeserialized(StreamingContext context)
		{
			// The centre is rebuilt from the loaded _Position, and an empty size is filled from
			// _sizeShape.
			this._ptfcenter = new PointF(this._Position.Left + this._Position.Width / 2, this._Position.Top + this._Position.Height / 2);
			if (this._szfsize.IsEmpty && !this._sizeShape.IsEmpty)
				this._szfsize = this._sizeShape;
			// Objects loaded without a document are attached to the command-line tab document or
			// to the main frame's document.
			if (m_pDocument == null) /*file load 또는 커럿 button*/
				m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;
			// An index of -1 gets the next free shape index. An empty name becomes the default
			// shape name followed by that index.
			if (this.Index == -1)
				this.Index = this.m_pDocument.GetAvailableObjectIndex(typeof(ItiShape));
			if (this.Name == "")
				this.Name = ItiDrawObject.ObjectDefaultNameArrray[(int)ItiKindObjects.Shape] + this.Index.ToString();
			// The older angle field is migrated only when _fcurl is still 0, so a real curl
			// already present is never overwritten.
			if (_fAngle != 0f && _fcurl == 0f) // v2부터는 _fcurl로 관리됨
				_fcurl = _fAngle;
		}

		[OnSerializing()]
		private void OnSerializing(StreamingContext context)
		{

		}

		[OnSerialized()]
		private void OnSerialized(StreamingContext context)
		{


		}
	}
}
