/*
 * Draws a check mark on a document canvas and can tie its checked state to a cell in a FarPoint
 * Spread sheet. Assigning a column above zero to TableFieldIndex reads that cell through IsTrue
 * into IsChecked. The _isCheckedByTable flag keeps that read from being written back. Setting
 * IsChecked in any other way writes "TRUE" or "FALSE" to the linked cell, then refreshes the
 * document's table links, label tables, field-mode rectangles and checks, looking one group level
 * deep. Draw sets up zoom, resolution and rotation inside a graphics container and hands the mark
 * to DrawCheck; Refresh re-reads the linked cell.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using BelneTo.MainClasses;


namespace BelneTo.Objects
{
	/// <summary>
	/// チェックボックス描画クラス
	/// </summary>
	[Serializable]
	internal class ItiCheck : ItiDrawObject
	{
		/// <summary>
		/// Not serialized, so a loaded object comes back with this flag false; when true, printing
		/// skips the object and the screen shows only its frame.
		/// </summary>
		[NonSerialized]
		private bool _nolinkdata;

		/// <summary>
		/// Marked optional so streams saved without this field still deserialize, leaving it false.
		/// </summary>
		[System.Runtime.Serialization.OptionalField(VersionAdded = 6)]
		private bool _bIsLabelChecker;

		private bool m_bIsFixRate;

		/// <summary>
		/// Set by the TableFieldIndex setter just before it assigns IsChecked, so that assignment
		/// does not write the value back to the sheet; IsChecked clears it again when it ends
		/// normally.
		/// </summary>
		[NonSerialized]
		private bool _isCheckedByTable;


		protected CHECK_TYPE _check_type = (CHECK_TYPE)ItiRegistry.AutoValue.ItiCheckType;
		protected Color _check_color = ItiRegistry.AutoValue.ItiCheckColor;
		protected float _fweight = ItiRegistry.AutoValue.ItiCheckWeight;
		protected bool _bshow_outline = ItiRegistry.AutoValue.ItiCheckShowOutline;
		/// <summary>
		/// Column used before the last successful link change; IsLink = true restores it, and -1
		/// means none is remembered.
		/// </summary>
		[NonSerialized]
		protected int _nold_table_field = -1;
		protected bool _bis_checked = ItiRegistry.AutoValue.ItiCheckIsChecked;
		/// <summary>
		/// A row of -1 means no row is chosen yet; IsChecked and TableFieldIndex then use the
		/// sheet's active row, and also fall back to it when the stored row is past the last data
		/// row.
		/// </summary>
		private int _tablerowindex = -1;
		private int _tablefieldindex = -1;

		#region constructor
		public ItiCheck(ItiDocument itiDoc)
			: base(itiDoc)
		{
			m_nTransparent = ItiRegistry.AutoValue.ItiCheckTransparent;
		}
		#endregion

		#region property
		/// <summary>
		/// データを参照するかどうか
		/// </summary>
		/// <remarks>TRUE:データを参照しない</remarks>
		public bool NoLinkData
		{
			get { return this._nolinkdata; }
			set { this._nolinkdata = value; }
		}

		public bool IsInLabelTable
		{
			get { return this._bIsLabelChecker; }
			set { this._bIsLabelChecker = value; }
		}

		public bool FixRateForCheck
		{
			get { return this.m_bIsFixRate; }
			set { this.m_bIsFixRate = value; }
		}

		public CHECK_TYPE CheckType
		{
			get { return this._check_type; }
			set { this._check_type = value; }
		}

		public Color CheckColor
		{
			get { return this._check_color; }
			set { this._check_color = value; }
		}

		public float Weight
		{
			get { return this._fweight; }
			set { this._fweight = value; }
		}

		public bool ShowOutline
		{
			get { return this._bshow_outline; }
			set { this._bshow_outline = value; }
		}

		public bool IsLink
		{
			get
			{
				return this._tablefieldindex >= 0;
			}
			// Turning the link on only sets the column index, without reading the sheet, and uses
			// column 0 when no earlier column is stored; turning it off goes through
			// TableFieldIndex, which clears both the row and the column.
			set
			{
				if (value)
				{
					if (this._nold_table_field >= 0)
					{
						this._tablefieldindex = this._nold_table_field;
					}
					else
					{
						this._tablefieldindex = 0;
					}
				}
				else
				{
					this.TableFieldIndex = -1;
				}
			}
		}

		public bool IsCheckedByTable
		{
			get
			{
				return _isCheckedByTable;
			}
			set
			{
				_isCheckedByTable = value;
			}
		}


		public bool IsChecked
		{
			get
			{
				return this._bis_checked;
			}
			set
			{
				this._bis_checked = value;
				// Only a column above 0 is written back, so a link left at column 0 by IsLink
				// never updates the sheet.
				if (this._tablefieldindex > 0 && !_isCheckedByTable)
				{ // テーブル参照の場合
					SheetView sheet = GetTableSheet();
					if (sheet == null)
					{
						return;
					}
					if (this._tablerowindex < 0)
					{
						this._tablerowindex = sheet.ActiveRowIndex;
					}
					if (this._tablerowindex > sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data))
					{
						this._tablerowindex = sheet.ActiveRowIndex;
					}
					// Writes the new state as text, which IsTrue reads back as checked or
					// unchecked.
					sheet.SetValue(this._tablerowindex, this._tablefieldindex, this._bis_checked ? "TRUE" : "FALSE");
					// After the cell changes, every object that shows sheet data is refreshed so
					// it matches the new value, including this check itself.
					foreach (ItiDrawObject item in ItiApp.MainFrame.Document.m_listObjects)
					{
						if (item is ItiTableLink)
						{ // テーブル参照
							item.Refresh();
							continue;
						}
						if (item is ItiLabelTable)
						{
							((ItiLabelTable)item).AssignCellLabel();
							((ItiLabelTable)item).BeginRow = ((ItiLabelTable)item).BeginRow;
							continue;
						}
						if (item is ItiGroup)
						{ // グループオブジェクト
							// Only the group's direct members are visited; a group nested inside a
							// group is not.
							foreach (ItiDrawObject pObject in ((ItiGroup)item).m_listGroupObject)
							{
								if (pObject is ItiTableLink)
								{
									pObject.Refresh();
								}
								else if (pObject is ItiLabelTable)
								{
									((ItiLabelTable)pObject).AssignCellLabel();
									((ItiLabelTable)pObject).BeginRow = ((ItiLabelTable)pObject).BeginRow;
								}
								else if (pObject is ItiRect)
								{ // 短形オブジェクト
									ItiRect rt = pObject as ItiRect;
									if (rt.TextMode == ItiRectTextMode.Field)
									{
										rt.Refresh();
									}
								}
								else if (pObject is ItiCheck)
								{ // チェックボックス
									ItiCheck rt = pObject as ItiCheck;
									// Assigning the column to itself makes that check read its
									// cell again through the TableFieldIndex setter.
									rt.TableFieldIndex = rt.TableFieldIndex;
								}
							}
							continue;
						}
						if (item is ItiRect)
						{ // 短形オブジェクト
							ItiRect rt = item as ItiRect;
							if (rt.TextMode == ItiRectTextMode.Field)
							{
								rt.Refresh();
							}
						}
						else if (item is ItiCheck)
						{ // チェックボックス
							ItiCheck rt = item as ItiCheck;
							rt.TableFieldIndex = rt.TableFieldIndex;
						}
					}
				}
				_isCheckedByTable = false;
			}
		}

		public int TableRowIndex
		{
			get
			{
				return this._tablerowindex;
			}
			set
			{
				this._tablerowindex = value;
			}
		}

		public int TableFieldIndex
		{
			get
			{
				return this._tablefieldindex;
			}
			set
			{
				try
				{
					// Zero and negative columns both unlink and forget the row, so column 0 can
					// never be linked through this setter.
					if (value <= 0)
					{
						this._tablefieldindex = -1;
						this._tablerowindex = -1;
						return;
					}
					int nOldField = this._tablefieldindex;
					// The column stays at -1 until the whole read succeeds, so every early return
					// or exception leaves the object unlinked. This also keeps the IsChecked
					// setter below from writing to the sheet.
					this._tablefieldindex = -1;
					// シートが作成されているか確認
					FpSpread targetSpread = !ItiApp.IsProcessCommandLine ? ItiApp.MainFrame.GetSpread() : ItiApp.fpSpread;
					if (targetSpread == null)
					{
						return;
					}
					// A column at or past the column count of the first sheet is rejected; for
					// example, with 5 columns, value 5 returns unlinked.
					if (targetSpread.Sheets.Count < 1 || targetSpread.Sheets[0].ColumnCount <= value)
					{
						return;
					}
					SheetView sheet = GetTableSheet();
					if (sheet == null)
					{
						return;
					}
					if (this._tablerowindex < 0)
					{
						this._tablerowindex = sheet.ActiveRowIndex;
					}
					if (this._tablerowindex > sheet.GetLastNonEmptyRow(NonEmptyItemFlag.Data))
					{
						this._tablerowindex = sheet.ActiveRowIndex;
					}
					// Publishes the chosen row in the shared ItiApp.m_nBeginRow.
					ItiApp.m_nBeginRow = this._tablerowindex;
					_isCheckedByTable = true;
					// Convert.ToString turns a null cell into an empty string, which IsTrue treats
					// as unchecked.
					this.IsChecked = IsTrue(Convert.ToString(sheet.GetValue(this._tablerowindex, value)));
					this._nold_table_field = nOldField;
					this._tablefieldindex = value;
				}
				catch (Exception ex)
				{
					ItiApp.WriteBJYLogFile(ex.ToString());
					// Errors are logged and shown to the user instead of thrown, so callers of
					// this setter never see them.
					MessageBox.Show(ex.Message);
				}
			}
		}
		#endregion

		public override SizeF MinimumSize()
		{
			return new SizeF(1, 1);
		}

		/// <summary>
		/// クローン作成
		/// </summary>
		/// <returns>作成したクローンを返します</returns>
		public override object Clone()
		{
			// A clone document, when one is set, is used once as the new object's owner and then
			// cleared.
			ItiCheck check = null;
			if (this.m_pCloneDocument == null)
			{
				check = new ItiCheck(this.m_pDocument);
			}
			else
			{
				check = new ItiCheck(this.m_pCloneDocument);
			}
			m_pCloneDocument = null;

			// The index is copied only when ItiApp.bNoIncreaseIndex is set; the ID only when
			// m_bPreserveID is set, and that flag is reset after each clone.
			if (ItiApp.bNoIncreaseIndex)
			{
				check.Index = Index;
			}
			check.Name = this.Name;
			if (m_bPreserveID)
			{
				check.ID = this.ID;
			}
			check._bis_checked = _bis_checked;
			check._bshow_outline = _bshow_outline;
			check._fweight = _fweight;
			check._nold_table_field = _nold_table_field;
			// The link is copied as raw fields, so the clone does not read the sheet until
			// something assigns its TableFieldIndex.
			check._tablefieldindex = _tablefieldindex;
			check._tablerowindex = _tablerowindex;
			check.m_nTransparent = m_nTransparent;

			check._check_type = _check_type;
			check._check_color = _check_color;
			check._szfsize = _szfsize;
			check._ptfcenter = _ptfcenter;
			check._Position = _Position;
			check._fcurl = _fcurl;
			check._bIsLabelChecker = _bIsLabelChecker;

			check.IsNoBackColor = IsNoBackColor;
			check._is_printed = this._is_printed;
			check.SetPreview = this.SetPreview;

			check.m_bCopying = this.m_bCopying;
			check.SetSelection = this.SetSelection;
			check.SetLockRate = this.SetLockRate;
			check.SetLockRegion = this.SetLockRegion;

			check.m_bIsFixRate = m_bIsFixRate;

			check.NoLinkData = this._nolinkdata;


			// EndResize runs only after size, center, position and rotation have all been copied.
			check.EndResize();
			m_bPreserveID = false;
			return check;
		}

		public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF)
		{
			if (m_pDocument == null)
			{
				return;
			}
			// An object with NoLinkData draws nothing on paper; on screen it shows only its frame,
			// without the mark.
			if (this.NoLinkData)
			{
				if (bprint)
				{
					return;
				}
			}
			int Alpha = 255;
			Color color = new Color();

			// Alpha drops to 200 when this object, or its parent group, has a stored old region
			// while selected, or while the object is being created.
			if ((this.rtOldRegion.Location != PointF.Empty
				|| this.rtOldRegion.Size != SizeF.Empty)
				&& this.SetSelection)
			{// 中:マウスカーソールを乗せた時に少々紫に
				Alpha = 200;
			}
			else
			{
				if (this.m_itiGroupParent != null)
				{
					if (this.m_itiGroupParent.OldRegion.Location != PointF.Empty
					|| rtOldRegion.Size != SizeF.Empty)
					{
						if (this.m_itiGroupParent.SetSelection)
						{// 中:マウスカーソールを乗せた時に少々紫に
							Alpha = 200;
						}
					}
				}
				if (this.m_bIsCreating)
				{// 新規作成中に白く文字が見えない状態にならないように対応
					Alpha = 200;
				}
			}

			GraphicsContainer container = graphics.BeginContainer();
			graphics.ResetTransform();
			graphics.SmoothingMode = SmoothingMode.HighQuality;
			SizeF scale = new SizeF(1f, 1f);
			// mm単位にする為に補正
			if (!ItiDocument.DisplaySystemPixelUnit)
			{ // スクリーンユニットpixel
				if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
				{
					// In point mode the scale is dots per inch over 72 times zoom; for example, 96
					// dpi at zoom 1 gives about 1.333 in each direction.
					scale = new SizeF(ItiApp.ScreenResolution.X / (float)72.0 * ItiApp.MainFrame.Document.m_fZoom,
									  ItiApp.ScreenResolution.Y / (float)72.0 * ItiApp.MainFrame.Document.m_fZoom);
				}
				graphics.PageUnit = GraphicsUnit.Point;
			}
			else
			{ // スクリーンユニットmm
				if (ItiApp.MainFrame != null && ItiApp.MainFrame.Document != null)
				{
					scale = new SizeF(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
				}
				graphics.PageUnit = GraphicsUnit.Pixel;
			}

			// The object's box in document units, computed from its center and size; rtAll is the
			// same box multiplied by scale and rounded to whole units.
			RectangleF rt = new RectangleF(
						this._ptfcenter.X - this._szfsize.Width / (float)2.0,
							this._ptfcenter.Y - this._szfsize.Height / (float)2.0,
								this._szfsize.Width,
									this._szfsize.Height);
			Rectangle rtAll = new Rectangle(
				Convert.ToInt32(rt.Left * scale.Width),
				Convert.ToInt32(rt.Top * scale.Height),
				Convert.ToInt32(rt.Width * scale.Width),
				Convert.ToInt32(rt.Height * scale.Height));

			// obj用
			if (this._fcurl != 0)
			{
				// Rotates by _fcurl degrees around the center of _Position.
				graphics.TranslateTransform(
					this._Position.X + this._Position.Width / (float)2.0,
					this._Position.Y + this._Position.Height / (float)2.0);
				graphics.RotateTransform(this._fcurl);
				graphics.TranslateTransform(
					-(this._Position.X + this._Position.Width / (float)2.0),
					-(this._Position.Y + this._Position.Height / (float)2.0));

			}

			if (!bprint)
			{
				if (!ItiDocument.DisplaySystemPixelUnit)
				{ // スクリーンユニットpixel
					// Both branches apply the same 1/zoom scale, then shift the origin by half the
					// background image's size.
					graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
				}
				else
				{ // スクリーンユニットmm
					graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
				}
				graphics.AppendTranslate((float)(ItiApp.MainFrame.Document.BackgroundImage.Width / 2),
					(float)(ItiApp.MainFrame.Document.BackgroundImage.Height / 2));
			}

			// While copying, only a gray outline is drawn, and the container is closed before
			// returning.
			if (this.SetCopying)
			{
				Pen pen = new Pen(Color.FromArgb(Alpha, 147, 147, 147));
				graphics.DrawRectangle(pen, rtAll);
				pen.Dispose();
				pen = null;
				graphics.EndContainer(container);
				return;
			}

			// 内側
			if (!bprint)
			{
				if (this.NoLinkData)
				{
					color = ItiRect.ItiTxtColor[5];
				}
				else if (this.SetSelection)
				{
					color = ItiRect.ItiTxtColor[2];
				}
				else
				{
					color = ItiRect.ItiTxtColor[1];
				}
				// m_nTransparent is read as a percentage: 25 gives (75/100)*255 = 191.25, stored
				// as 191. The fill then uses the smaller of that value and Alpha.
				byte nTransparent = (byte)((((double)(100 - this.m_nTransparent) / 100) * 255));
				SolidBrush brush = new SolidBrush(Color.FromArgb(Math.Min(Alpha, nTransparent),
														   (int)color.R,
														   (int)color.G,
														   (int)color.B));
				Pen rectpen;
				// A locked region gets a red frame; any other frame is gray and faded by the same
				// transparency.
				if (this.SetLockRegion)
				{ //ロックしている:赤枠
					rectpen = new Pen(Color.FromArgb(Alpha, 255, 0, 0));
				}
				else
				{
					rectpen = new Pen(Color.FromArgb(Alpha, Color.FromArgb(Math.Min(Alpha, (byte)(((double)(100 - this.m_nTransparent) / 100) * 255)), 147, 147, 147)));
				}

				graphics.FillRectangle(brush, rtAll);
				graphics.DrawRectangle(rectpen, rtAll);

				if (!ItiDocument.DisplaySystemPixelUnit)
				{ // スクリーンユニットpixel
					// Multiplying the scale by zoom cancels the earlier 1/zoom, so DrawCheck draws
					// in the zoomed document coordinates of rt rather than rtAll.
					graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
				}
				else
				{ // スクリーンユニットmm
					graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
				}

				brush.Dispose();
				brush = null;
				rectpen.Dispose();
				rectpen = null;
			}

			if (!this.NoLinkData)
			{
				// check
				DrawCheck(sender, graphics, bprint, bPDF);
			}

			// On screen, an object not set to print is crossed with two red diagonal lines, drawn
			// at the 1/zoom scale again.
			if (!bprint && !this.IsPrinted)
			{ // ペンで線を引く
				if (!ItiDocument.DisplaySystemPixelUnit)
				{ // スクリーンユニットpixel
					graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
				}
				else
				{ // スクリーンユニットmm
					graphics.ScaleTransform(1 / ItiApp.MainFrame.Document.m_fZoom, 1 / ItiApp.MainFrame.Document.m_fZoom);
				}
				graphics.DrawLine(new Pen(Color.FromArgb(Alpha, 255, 0, 0)), rtAll.Left, rtAll.Top, rtAll.Right, rtAll.Bottom);
				graphics.DrawLine(new Pen(Color.FromArgb(Alpha, 255, 0, 0)), rtAll.Right, rtAll.Top, rtAll.Left, rtAll.Bottom);
			}

			graphics.EndContainer(container);
		}

		public override Type GetPropertyType()
		{
			return typeof(BelneTo.PropSheet.ItiPrpCheck);
		}

		/// <summary>
		/// オブジェクトデータを更新する
		/// </summary>
		public override void Refresh()
		{
			// Re-reads the linked cell by assigning the column to itself; a column of 0 is
			// unlinked by that setter.
			if (this._tablefieldindex > -1)
			{
				this.TableFieldIndex = this._tablefieldindex;
			}
		}

		/// <summary>
		/// チェック描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="graphics"></param>
		/// <param name="bprint"></param>
		/// <param name="bPDF"></param>
		private void DrawCheck(object sender, Graphics graphics, bool bprint, bool bPDF)
		{
			// When printing, an object not marked for printing draws nothing here.
			if (bprint && !this._is_printed)
			{ // 印刷指定
				return;
			}

			SizeF szfLast = this._szfsize;
			RectangleF rt = new RectangleF(
						this._ptfcenter.X - this._szfsize.Width / 2,
							this._ptfcenter.Y - this._szfsize.Height / 2,
								this._szfsize.Width,
									this._szfsize.Height);

			// 外側
			Pen pen;
			Brush brush;
			// The black outline appears only on printed output.
			if (bprint && this.ShowOutline && this._is_printed)
			{
				pen = new Pen(Color.Black, 1);
				graphics.DrawRectangle(pen, rt.X, rt.Y, rt.Width, rt.Height);
			}
			if (this._bis_checked)
			{ // 描画する場合
				// A checked mark always uses CheckColor fully opaque, whatever alpha that color
				// holds.
				pen = new Pen(Color.FromArgb(255, this.CheckColor.R, this.CheckColor.G, this.CheckColor.B), this._fweight);
				brush = new SolidBrush(Color.FromArgb(255, this.CheckColor.R, this.CheckColor.G, this.CheckColor.B));
			}
			else
			{ // 描画しない場合
				// An unchecked mark is light gray on screen and fully transparent on paper, so it
				// prints nothing.
				pen = new Pen(Color.FromArgb(bprint ? 0 : 255, 192, 192, 192), this._fweight);
				brush = new SolidBrush(Color.FromArgb(bprint ? 0 : 255, 192, 192, 192));
			}
			// With a fixed rate the mark uses a square of the shorter side; a 10 x 6 box gives 6 x
			// 6.
			if (m_bIsFixRate)
			{
				szfLast = new SizeF((this._szfsize.Width > this._szfsize.Height ? this._szfsize.Height : this._szfsize.Width),
						   (this._szfsize.Width > this._szfsize.Height ? this._szfsize.Height : this._szfsize.Width));
			}
			// The mark takes 80% of that size, centered on the object; for example, 6 x 6 becomes
			// 4.8 x 4.8.
			rt = new RectangleF(
			this._ptfcenter.X - szfLast.Width / 2 * 0.8f,
				this._ptfcenter.Y - szfLast.Height / 2 * 0.8f,
					szfLast.Width * 0.8f,
						szfLast.Height * 0.8f);

			switch (this.CheckType)
			{
				case CHECK_TYPE.CHECK:
					// The tick starts at the left edge two thirds of the way down, dips to the
					// bottom a third of the way across, then rises to the top-right corner.
					PointF[] points = new PointF[]
					{ 
						new PointF(rt.X, rt.Y + rt.Height*2/3f),
						new PointF(rt.X + rt.Width/3f, rt.Bottom),
						new PointF(rt.Right, rt.Y)
					};
					graphics.DrawLines(pen, points);
					break;
				case CHECK_TYPE.CROSS:
					graphics.DrawLine(pen, rt.Location, new PointF(rt.Right, rt.Bottom));
					graphics.DrawLine(pen, new PointF(rt.Left, rt.Bottom), new PointF(rt.Right, rt.Top));
					break;
				case CHECK_TYPE.CIRCLE:
					graphics.DrawEllipse(pen, rt);
					break;
				case CHECK_TYPE.RECTANGLE:
					graphics.DrawRectangle(pen, rt.X, rt.Y, rt.Width, rt.Height);
					break;
				case CHECK_TYPE.CIRCLE_FILL:
					graphics.FillEllipse(brush, rt);
					break;
				case CHECK_TYPE.RECTANGLE_FILL:
					graphics.FillRectangle(brush, rt);
					break;
			}
			pen.Dispose();
			pen = null;
			brush.Dispose();
			brush = null;
		}

		/// <summary>
		/// Accepts "1", "ON" and "TRUE" in half-width or full-width characters, after trimming and
		/// upper-casing; anything else, including an empty string, is false. The argument must not
		/// be null, because Trim is called on it.
		/// </summary>
		static public bool IsTrue(string strTrue)
		{
			strTrue = strTrue.Trim();
			strTrue = strTrue.ToUpper();

			return ("1" == strTrue ||
					 "１" == strTrue ||
					 "ON" == strTrue ||
					 "ＯＮ" == strTrue ||
					 "ON" == strTrue ||
					 "TRUE" == strTrue ||
					 "ＴＲＵＥ" == strTrue ||
					 "TRUE" == strTrue);
		}

		private SheetView GetTableSheet()
		{
			// In the interactive application, the spread must hold exactly one sheet, which is
			// returned; otherwise null.
			if (!ItiApp.IsProcessCommandLine)
			{
				if (ItiApp.MainFrame.GetSpread().Sheets.Count != 1)
				{ // 指定シートが存在しない
					return null;
				}
				return ItiApp.MainFrame.GetSpread().Sheets[0];
			}
			else
			{
				// In command-line mode the document's own table sheet comes first, then the first
				// sheet of ItiApp.fpSpread, otherwise null.
				if (m_pDocument != null &&
					m_pDocument.m_itiTable != null &&
					m_pDocument.m_itiTable.m_sheet != null)
				{
					return m_pDocument.m_itiTable.m_sheet;
				}
				if (ItiApp.fpSpread.Sheets.Count > 0)
				{
					return ItiApp.fpSpread.Sheets[0];
				}
				return null;
			}
		}

		#region デシリアライズのコールバック
		[System.Runtime.Serialization.OnDeserialized]
		private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// If deserialization left no owning document, the object is bound to the current
			// command-line tab document or to the main window's document.
			if (m_pDocument == null)
				m_pDocument = ItiApp.IsProcessCommandLine ? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;
		}
		#endregion
	}
}
