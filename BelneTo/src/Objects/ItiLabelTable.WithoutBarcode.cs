/*
 * Lays out a grid of equal cells that each hold the same set of labels, check boxes, shapes,
 * images and QR codes, and fills the cells from consecutive spreadsheet rows. Each kind is kept in
 * one flat list, ordered cell by cell in row-major order with the same item count per cell, and
 * every method finds a cell's items by dividing the list size by the cell count. Entering the
 * EDITING state copies one focus cell's items into template lists and into the document's object
 * list. Leaving it rebuilds every cell from those templates, renumbers formula label references,
 * then reassigns BeginRow to refill the cells from the sheet and renumber each item's Index. The
 * Region setter rescales items inside their cells, Draw paints the grid and the items, Clone
 * copies everything, and deserialization repairs lists that older files lack.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using FarPoint.Win.Spread;
using BelneTo.PropSheet.Commons;
using BelneTo.Objects.Serialization;
using System.Runtime.Serialization;

namespace BelneTo.Objects
{
	/// <summary>
	/// The grid geometry is _Position together with the row and column counts and the two margins,
	/// and the cell-size formula built from them is repeated in State, GetCurrentCellRegion, Region
	/// and Draw, so changing any of these moves every item.
	/// </summary>
	[Serializable]
	class ItiLabelTable : ItiDrawObject
	{
		/// <summary>
		/// Selection marker kept alongside State: the State setter sets it to EDITING when a focus
		/// cell is opened and to NONE when editing closes.
		/// </summary>
		public enum ItiLabelSel
		{
			NONE,
			SELECTED,
			EDITING
		}

		/// <summary>
		/// Number of cell columns. The row-by-column product divides every list count in this
		/// class, so both counts must stay at least 1 or those integer divisions throw.
		/// </summary>
		public int m_nNumColumns = 1;
		/// <summary>
		/// Number of cell rows; in the item lists, cells are numbered row * m_nNumColumns + col.
		/// </summary>
		public int m_nNumRows = 1;
		/// <summary>
		/// Labels of all cells, stored cell after cell. Item k of cell c sits at c * perCell + k,
		/// where perCell is Count divided by the cell count. Example: 2 rows, 3 columns and 12
		/// rects give perCell 2, and the second label of cell 4 (row 1, column 1) is at index 9.
		/// </summary>
		public List<ItiRect> m_listRects = new List<ItiRect>();

		/// <summary>
		/// Files written before version 6 carry no value for fields marked this way; those fields
		/// come back null and OnDeserialized replaces them with empty lists.
		/// </summary>
		[OptionalField(VersionAdded = 6)]
		public List<ItiShape> m_listShapes = new List<ItiShape>();

		[OptionalField(VersionAdded = 6)]
		public List<ItiCheck> m_listChecks = new List<ItiCheck>();

		[OptionalField(VersionAdded = 6)]
		public List<ItiImage> m_listImages = new List<ItiImage>();

		/// <summary>
		/// QR codes use the same per-cell layout as the other lists; this list and NewCellQrcode
		/// were added in version 9, so files older than that also get them from OnDeserialized.
		/// </summary>
		[OptionalField(VersionAdded = 9)]
		public List<ItiQRCode> m_listQrcode = new List<ItiQRCode>();

		/// <summary>
		/// Vertical gap between rows of cells, in the same units as _Position. Cell height is
		/// (Height - m_vMargin * (rows - 1)) / rows. Example: height 60, 2 rows and margin 5 give
		/// cells 27.5 high.
		/// </summary>
		[OptionalField(VersionAdded = 6)]
		public float m_vMargin;
		/// <summary>
		/// Horizontal gap between columns. Example: width 100, 3 columns and margin 5 give cells
		/// (100 - 10) / 3 = 30 wide, starting at Left, Left + 35 and Left + 70.
		/// </summary>
		[OptionalField(VersionAdded = 6)]
		public float m_hMargin;

		[NonSerialized]
		public int m_nSaveLimit;

		[OptionalField(VersionAdded = 6)]
		public ItiLabelSel SelState = ItiLabelSel.NONE;

		/// <summary>
		/// Column of the focus cell, or -1 when there is none. It and ForcedRowIdx must both be set
		/// before State can enter EDITING; leaving EDITING and loading a file both put them back to
		/// -1.
		/// </summary>
		[OptionalField(VersionAdded = 6)]
		public int ForcedColIdx = -1;
		[OptionalField(VersionAdded = 6)]
		public int ForcedRowIdx = -1;

		/// <summary>
		/// Template lists for the focus cell while editing. The State setter adds to them the very
		/// objects taken from the main lists, which is how Draw tells template items apart: it
		/// looks each item up here. They are emptied again when editing closes.
		/// </summary>
		[OptionalField(VersionAdded = 6)]
		public List<ItiRect> NewCellRects = new List<ItiRect>();
		[OptionalField(VersionAdded = 6)]
		public List<ItiShape> NewCellShapes = new List<ItiShape>();

		[OptionalField(VersionAdded = 6)]
		public List<ItiCheck> NewCellChecks = new List<ItiCheck>();

		[OptionalField(VersionAdded = 6)]
		public List<ItiImage> NewCellImages = new List<ItiImage>();

		[OptionalField(VersionAdded = 9)]
		public List<ItiQRCode> NewCellQrcode = new List<ItiQRCode>();

		/// <summary>
		/// Rect count of the focus cell at the moment editing began. It is not serialized, so it is
		/// zero after loading, and only entering EDITING sets it.
		/// </summary>
		[NonSerialized]
		public int CellRectCount;

		/// <summary>
		/// Life cycle of the table. Draw paints CREATING as one highlighted rectangle, NORMAL as
		/// the cell grid, and EDITING as the grid with the focus cell highlighted.
		/// </summary>
		public enum ItiLabelTableState
		{
			CREATING,
			NORMAL,
			EDITING
		};

		/// <summary>
		/// Backing field of State. Draw, Clone and OnDeserialized write it directly, which skips
		/// the collect and rebuild work done by the State setter.
		/// </summary>
		[OptionalField(VersionAdded = 6)]
		public ItiLabelTableState _state = ItiLabelTableState.NORMAL;

		/// <summary>
		/// The base class receives the document; the item lists come from the field initializers,
		/// and the grid starts as one row by one column.
		/// </summary>
		public ItiLabelTable(ItiDocument itiDoc) : base(itiDoc)
		{
		}

		/// <summary>
		/// Setting EDITING from another state opens the focus cell, and setting EDITING while
		/// already editing changes nothing. Any other value, CREATING included, stores NORMAL and,
		/// outside command-line mode with a focus cell registered, rebuilds every cell from it, so
		/// CREATING can only be reached through _state.
		/// </summary>
		public ItiLabelTableState State
		{
			get { return this._state; }
			set
			{
				// Entering EDITING needs a focus cell. Without one the state falls back to NORMAL
				// and nothing is collected.
				if (this._state != ItiLabelTableState.EDITING && value == ItiLabelTableState.EDITING)
				{
					if (this.ForcedColIdx == -1 || this.ForcedRowIdx == -1)
					{
						ItiApp.WriteBJYLogFile("There is no the focus cell.");
						this._state = ItiLabelTableState.NORMAL;
						return;
					}

					// The template lists are emptied first so that items from an earlier editing
					// session are not carried into this one.
					NewCellRects.Clear();
					NewCellChecks.Clear();
					NewCellImages.Clear();
					NewCellShapes.Clear();
					NewCellQrcode.Clear();

					// Items are stored cell by cell, with the same count per cell, so the focus
					// cell's items occupy one contiguous slice: cells are numbered row-major (row
					// * columns + col). Example: 2 rows, 3 columns, 12 rects gives 2 per cell;
					// focus cell (1,0) is cell 3, covering indices 6 and 7. Any remainder from an
					// uneven count is ignored.
					int nCellShapes = m_listRects.Count / (this.m_nNumRows * this.m_nNumColumns);
					// When a list holds fewer items than there are cells, the integer division
					// gives 0 and that kind contributes nothing to the templates.
					if (nCellShapes > 0)
					{
						for (int j = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellShapes; j < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellShapes; j++)
						{
							this.NewCellRects.Add(this.m_listRects[j]);
							// The focus cell's items are also put into the document's object list
							// so they can be selected and edited directly; leaving EDITING removes
							// them again by matching ID and Name.
							m_pDocument.m_listObjects.Add(m_listRects[j]);
						}
					}

					// Checks, shapes, images and QR codes are collected the same way, each with
					// its own per-cell count, so the kinds may differ in how many items each cell
					// holds.
					int nCellChecks = m_listChecks.Count / (this.m_nNumRows * this.m_nNumColumns);
					if (nCellChecks > 0)
					{
						for (int j = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellChecks; j < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellChecks; j++)
						{
							this.NewCellChecks.Add(this.m_listChecks[j]);
							m_pDocument.m_listObjects.Add(m_listChecks[j]);
						}
					}

					int nCellShapes2 = m_listShapes.Count / (this.m_nNumRows * this.m_nNumColumns);
					if (nCellShapes2 > 0)
					{
						for (int j = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellShapes2; j < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellShapes2; j++)
						{
							this.NewCellShapes.Add(this.m_listShapes[j]);
							m_pDocument.m_listObjects.Add(m_listShapes[j]);
						}
					}

					int nCellImages = m_listImages.Count / (this.m_nNumRows * this.m_nNumColumns);
					if (nCellImages > 0)
					{
						for (int j = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellImages; j < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellImages; j++)
						{
							this.NewCellImages.Add(m_listImages[j]);
							m_pDocument.m_listObjects.Add(m_listImages[j]);
						}
					}

					int nCellesQrcode = m_listQrcode.Count / (this.m_nNumRows * this.m_nNumColumns);
					if (nCellesQrcode > 0)
					{
						for (int j = (ForcedRowIdx * m_nNumColumns + ForcedColIdx) * nCellesQrcode; j < (ForcedRowIdx * m_nNumColumns + ForcedColIdx + 1) * nCellesQrcode; j++)
						{
							this.NewCellQrcode.Add(this.m_listQrcode[j]);
							m_pDocument.m_listObjects.Add(this.m_listQrcode[j]);
						}
					}

					// The main frame keeps this table as the one under forced edit; leaving
					// EDITING tests this reference before rebuilding and clears it at the end.
					this.m_bIsSelecting = true;
					ItiApp.MainFrame.ForcedEdit_LabelTable = this;

					this._state = value;
					// The rect count at the moment editing starts is kept so that leaving EDITING
					// can tell whether labels were added inside the focus cell, which changes how
					// formula label numbers are renumbered.
					CellRectCount = NewCellRects.Count;	// フォーカスセル内に追加したﾗﾍﾞﾙ,後方のセルのﾗﾍﾞﾙに式ﾃｷｽﾄ高速ｾﾝﾄｳﾞｨﾙを正しく設定して下さい
					SelState = ItiLabelSel.EDITING;
					return;
				}
				else if (value != ItiLabelTableState.EDITING)
				{
					// Whatever non-editing value was requested, the table ends up NORMAL with no
					// selection mark.
					this._state = ItiLabelTableState.NORMAL;
					this.SelState = ItiLabelSel.NONE;
					// In command-line mode only the state is reset; the lists, focus indices and
					// template lists are left as they are.
					if (ItiApp.IsProcessCommandLine)
					{
						return;
					}
					// Without a registered forced-edit table or a focus cell there is nothing to
					// rebuild, so the main lists keep their current items.
					if (ItiApp.MainFrame.ForcedEdit_LabelTable == null || this.ForcedColIdx < 0 || this.ForcedRowIdx < 0)
						return;
					// All cell lists are emptied and refilled below from the NewCell lists, so the
					// focus cell becomes the single template for every cell.
					this.m_listRects.Clear();

					this.m_listChecks.Clear();

					this.m_listShapes.Clear();

					this.m_listImages.Clear();

					this.m_listQrcode.Clear();

					// originalsize
					SizeF od = new SizeF((this._Position.Width - this.m_hMargin * (this.m_nNumColumns - 1))
						/ this.m_nNumColumns, (this._Position.Height - this.m_vMargin * (this.m_nNumRows - 1)) / this.m_nNumRows);
					// current ccell position
					PointF pcc = new PointF(this._Position.Left + this.ForcedColIdx * (od.Width + this.m_hMargin),
						this._Position.Top + this.ForcedRowIdx * (od.Height + this.m_vMargin));

					// od is one cell's size and pcc is the focus cell's top-left corner, both
					// taken from the current _Position. Example: a table at (0,0) sized 100 by 60
					// with 3 columns, 2 rows and margins 5 gives od 30 by 27.5, and focus cell
					// (row 1, column 2) starts at (70, 32.5).
					ItiRect itibottom = null;
					foreach (ItiRect rect1 in NewCellRects)
					{
						// Example: with the focus cell corner at (70, 32.5), a label at (78, 40)
						// is stored as (8, 7.5).
						ItiRect iti = rect1;
						// The template item now holds a position relative to its cell; the loops
						// below add each cell's origin back when cloning.
						iti.Region = new RectangleF(new PointF(rect1.Region.Left - pcc.X, rect1.Region.Top - pcc.Y), rect1.Region.Size);

						// delete from tmpDoc
						foreach (ItiDrawObject idwb in m_pDocument.m_listObjects)
						{
							if (idwb.ID != rect1.ID)
								continue;
							if (idwb.Name != rect1.Name)
								continue;

							// The first object with the same ID and Name is removed. The loop
							// breaks straight after Remove because changing a List<T> invalidates
							// its enumerator, and the next step of the loop would throw.
							m_pDocument.m_listObjects.Remove(idwb);
							break;
						}
					}

					foreach (ItiCheck itiCheck1 in NewCellChecks)
					{
						ItiCheck iti = itiCheck1;
						iti.Region = new RectangleF(new PointF(itiCheck1.Region.Left - pcc.X, itiCheck1.Region.Top - pcc.Y), itiCheck1.Region.Size);

						// delete from tmpDoc
						foreach (ItiDrawObject idwb in m_pDocument.m_listObjects)
						{
							if (idwb.ID != itiCheck1.ID)
								continue;

							if (idwb.Name != itiCheck1.Name)
								continue;

							m_pDocument.m_listObjects.Remove(idwb);
							break;
						}
					}

					foreach (ItiShape itiShape1 in NewCellShapes)
					{
						ItiShape iti = itiShape1;
						iti.Region = new RectangleF(new PointF(itiShape1.Region.Left - pcc.X, itiShape1.Region.Top - pcc.Y), itiShape1.Region.Size);

						// delete from tmpDoc
						foreach (ItiDrawObject idwb in m_pDocument.m_listObjects)
						{
							if (idwb.ID != itiShape1.ID)
								continue;

							if (idwb.Name != itiShape1.Name)
								continue;

							m_pDocument.m_listObjects.Remove(idwb);
							break;
						}
					}

					foreach (ItiImage itiImage1 in NewCellImages)
					{
						ItiImage iti = itiImage1;
						iti.Region = new RectangleF(new PointF(itiImage1.Region.Left - pcc.X, itiImage1.Region.Top - pcc.Y), itiImage1.Region.Size);

						// delete from tmpDoc
						foreach (ItiDrawObject idwb in m_pDocument.m_listObjects)
						{
							if (idwb.ID != itiImage1.ID)
								continue;

							if (idwb.Name != itiImage1.Name)
								continue;

							m_pDocument.m_listObjects.Remove(idwb);
							break;
						}
					}

					foreach (ItiQRCode itiqrcode in NewCellQrcode)
					{
						ItiQRCode iti = itiqrcode;
						iti.Region = new RectangleF(new PointF(itiqrcode.Region.Left - pcc.X, itiqrcode.Region.Top - pcc.Y), itiqrcode.Region.Size);

						// delete from tmpDoc
						foreach (ItiDrawObject idwb in m_pDocument.m_listObjects)
						{
							if (idwb.ID != itiqrcode.ID)
								continue;

							if (idwb.Name != itiqrcode.Name)
								continue;

							m_pDocument.m_listObjects.Remove(idwb);
							break;
						}
					}

					// Cells are filled in row-major order, template items in order within each
					// cell, which restores the per-cell contiguous layout the other members index
					// into.
					for (int row = 0; row < this.m_nNumRows; row++)
					{
						// Every cell, the focus cell included, gets fresh clones of the templates,
						// so the main list is rebuilt in row-major order with the same count per
						// cell.
						for (int col = 0; col < this.m_nNumColumns; col++)
						{
							foreach (ItiRect rect in this.NewCellRects)
							{
								// Each clone starts with the template's formula, whose references
								// are still numbered for the focus cell; the renumbering below
								// rewrites them for the target cell.
								itibottom = (ItiRect)rect.Clone();
								// Labels with an empty Formula are only repositioned.
								if (itibottom.Formula != "")
								{
									String formulatemp = itibottom.Formula;
									String formulatext = itibottom.FormulaText;
									// Splitting on these seven characters yields the operands;
									// empty pieces appear wherever two separators are adjacent.
									char[] separators = {'-', '+', '*', '/', '(', ')',  '&'};

									// Formula and FormulaText are split on arithmetic operators
									// and parentheses so each operand can be checked on its own as
									// a label reference.
									String[] strings1 = itibottom.Formula.Split(separators);
									// The operands of FormulaText are parsed separately because
									// that string writes each reference with "ラベル" before the
									// number instead of "n", and each string is rewritten on its
									// own.
									String[] strings2 = itibottom.FormulaText.Split(separators);
									
									foreach (String s in strings1)
									{
										// The operand is passed to GetCellFromTag with "SF" in
										// place of "n", and the ln it fills is the number that the
										// patterns below treat as the label number. ln and rn
										// start at 0 for each operand.
										String formula = s.Replace("n", "SF");
										int ln = 0;
										int rn = 0;

										// Operands holding a quote are literal strings and are
										// left unnumbered.
										if (formula.IndexOf("'") >= 0)
										{
											continue;
										}
										
										// When no quote was found, IndexOf returns -1, which
										// equals Length - 1 only for an empty operand, so this
										// check skips the empty pieces left between adjacent
										// separators.
										if(formula.IndexOf("'") == formula.Length-1) 
										{// '...............(...)' string 
											continue;
										}

										ItiApp.GetCellFromTag(formula, ref ln, ref rn);
										// When no labels were added during editing, each reference
										// moves by the cell's distance from the focus cell times
										// the per-cell count. Example: 2 per cell, 3 columns,
										// focus (0,0), target (1,1): cell offset 4, so n1 becomes
										// n9.
										if (this.NewCellRects.Count == CellRectCount)
										{
											// RightToLeft matching plus the following non-digit
											// group stops a reference such as n1 from also
											// matching the start of n12.
											formulatemp = System.Text.RegularExpressions.Regex.Replace(formulatemp, "n"+ln+"([^\\d]|$)", "n" + (ln + ((row - ForcedRowIdx) * m_nNumColumns + (col - ForcedColIdx)) * this.NewCellRects.Count) + "$1", System.Text.RegularExpressions.RegexOptions.RightToLeft);
										}
										else if (this.NewCellRects.Count > CellRectCount)
										{
											// Labels were added during editing, so the per-cell
											// count grew past CellRectCount. References up to the
											// old total (CellRectCount times the cell count) are
											// shifted by the cell offset times the new count, and
											// larger numbers are taken as the added labels and
											// placed after the old ones. Example: formerly 2 per
											// cell in 4 cells, now 3: n9 becomes 2 + (9 - 8), that
											// is n3, in the focus cell and n6 one cell further on.
											// When labels were removed, neither branch runs and
											// the formula keeps its numbers.
											if (ln <= CellRectCount * m_nNumColumns * m_nNumRows)
											{
												formulatemp = System.Text.RegularExpressions.Regex.Replace(formulatemp, "n" + ln + "([^\\d]|$)", "n" + (ln + ((row - ForcedRowIdx) * m_nNumColumns + (col - ForcedColIdx)) * this.NewCellRects.Count) + "$1", System.Text.RegularExpressions.RegexOptions.RightToLeft);
											}
											else
											{
												formulatemp = System.Text.RegularExpressions.Regex.Replace(formulatemp, "n" + ln + "([^\\d]|$)", "n" + (CellRectCount + (ln - CellRectCount * m_nNumColumns * m_nNumRows) + ((row - ForcedRowIdx) * m_nNumColumns + (col - ForcedColIdx)) * this.NewCellRects.Count) + "$1", System.Text.RegularExpressions.RegexOptions.RightToLeft);
											}
										}
									}
									
									foreach (String s in strings2)
									{
										// "ラベル" is swapped for "SF" and double quotes are removed
										// before parsing; the replacements below still search the
										// unmodified FormulaText for "ラベル" followed by the number.
										String formulatext2 = s.Replace("ラベル", "SF");
										formulatext2 = formulatext2.Replace("\"", "");
										int ln = 0;
										int rn = 0;
										if (formulatext2.IndexOf("'") >= 0)
										{
											continue;
										}

										if (formulatext2.IndexOf("'") == formulatext2.Length - 1)
										{// '...............(...)' string 
											continue;
										}

										ItiApp.GetCellFromTag(formulatext2, ref ln, ref rn);
										// The same three cases as for Formula decide the new
										// number, applied to the display text.
										if (this.NewCellRects.Count == CellRectCount)
										{
											formulatext = System.Text.RegularExpressions.Regex.Replace(formulatext, "ラベル" + ln + "([^\\d]|$)", "ラベル" + (ln + ((row - ForcedRowIdx) * m_nNumColumns + (col - ForcedColIdx)) * this.NewCellRects.Count) + "$1");
										}
										else if (this.NewCellRects.Count > CellRectCount)
										{
											if (ln <= CellRectCount * m_nNumColumns * m_nNumRows)
											{
												formulatext = System.Text.RegularExpressions.Regex.Replace(formulatext, "ラベル" + ln + "([^\\d]|$)", "ラベル" + (ln + ((row - ForcedRowIdx) * m_nNumColumns + (col - ForcedColIdx)) * this.NewCellRects.Count) + "$1");
											}
											else
											{
												formulatext = System.Text.RegularExpressions.Regex.Replace(formulatext, "ラベル" + ln + "([^\\d]|$)", "ラベル" + (CellRectCount + (ln - CellRectCount * m_nNumColumns * m_nNumRows) + ((row - ForcedRowIdx)*m_nNumColumns + (col - ForcedColIdx)) * this.NewCellRects.Count) + "$1");
											}
										}
									}

									// If assigning the rewritten Formula or FormulaText throws,
									// the label loses its formula and its text format is rebuilt
									// from an empty string, and the rebuild goes on with the next
									// item.
									try
									{
										itibottom.Formula = formulatemp;
										itibottom.FormulaText = formulatext;
									}
									catch (Exception exception) // 【周辺条件　ラベルy同時編集】ラベル新規挿入時に正しく挿入できないです
									{
										itibottom.Formula = "";
										itibottom.TextFormat = itibottom.UnifiedTextFormat("");	// fixed bug 50023 【No3.2】ﾌｫｰｶｽ枠内に作成したﾗﾍﾞﾙが正しく作成されていない
									}
								}
										
								// The clone is placed at its target cell's corner plus the
								// template's cell-relative offset and keeps the template's size.
								// Example: with 30-wide cells, margin 5 and offset (8, 7.5), the
								// clone for row 0, column 1 of a table at (0,0) lands at (43,
								// 7.5).
								itibottom.Region = new RectangleF(new PointF(
									_Position.X + col * (od.Width + m_hMargin) + rect.Region.Left, 
									_Position.Y + row * (od.Height + m_vMargin) + rect.Region.Top), new SizeF(rect.Region.Width, rect.Region.Height));
								this.m_listRects.Add(itibottom);
							}
						}
					}

					ItiCheck itiCheckbottom = null;
					for (int row = 0; row < this.m_nNumRows; row++)
					{
						for (int col = 0; col < this.m_nNumColumns; col++)
						{
							foreach (ItiCheck itiCheck in NewCellChecks)
							{
								// Checks, shapes, images and QR codes are rebuilt with the same
								// placement rule but without formula renumbering.
								itiCheckbottom = (ItiCheck)itiCheck.Clone();
								itiCheckbottom.Region = new RectangleF(new PointF(
									_Position.X + col * (od.Width + m_hMargin) + itiCheck.Region.Left,
									_Position.Y + row * (od.Height + m_vMargin) + itiCheck.Region.Top), new SizeF(itiCheck.Region.Width, itiCheck.Region.Height));
								this.m_listChecks.Add(itiCheckbottom);
							}
						}
					}

					ItiShape itiShapebottom = null;
					for (int row = 0; row < this.m_nNumRows; row++)
					{
						for (int col = 0; col < this.m_nNumColumns; col++)
						{
							foreach (ItiShape itiShape in NewCellShapes)
							{
								itiShapebottom = (ItiShape)itiShape.Clone();
								itiShapebottom.Region = new RectangleF(new PointF(
									_Position.X + col * (od.Width + m_hMargin) + itiShape.Region.Left,
									_Position.Y + row * (od.Height + m_vMargin) + itiShape.Region.Top), new SizeF(itiShape.Region.Width, itiShape.Region.Height));
								this.m_listShapes.Add(itiShapebottom);
							}
						}
					}

					ItiImage itiImagebottom = null;
					for (int row = 0; row < this.m_nNumRows; row++)
					{
						for (int col = 0; col < this.m_nNumColumns; col++)
						{
							foreach (ItiImage itiImage in NewCellImages)
							{
								itiImagebottom = (ItiImage)itiImage.Clone();
								itiImagebottom.Region = new RectangleF(new PointF(
									_Position.X + col * (od.Width + m_hMargin) + itiImage.Region.Left,
									_Position.Y + row * (od.Height + m_vMargin) + itiImage.Region.Top), new SizeF(itiImage.Region.Width, itiImage.Region.Height));
								this.m_listImages.Add(itiImagebottom);
							}
						}
					}

					ItiQRCode itiQrcodebottom = null;
					for (int row = 0; row < m_nNumRows; row++)
					{
						for (int col = 0; col < m_nNumColumns; col++)
						{
							foreach (ItiQRCode itiQrcode in NewCellQrcode)
							{
								itiQrcodebottom = (ItiQRCode)itiQrcode.Clone();
								itiQrcodebottom.Region = new RectangleF(new PointF(
									_Position.X + col * (od.Width + m_hMargin) + itiQrcode.Region.Left,
									_Position.Y + row * (od.Height + m_vMargin) + itiQrcode.Region.Top), new SizeF(itiQrcode.Region.Width, itiQrcode.Region.Height));
								m_listQrcode.Add(itiQrcodebottom);
							}
						}
					}

					this.m_bIsSelecting = false;

					// Assigning BeginRow to itself reruns its setter, which refills every rebuilt
					// cell from the spreadsheet and renumbers Index values.
					this.BeginRow = this.BeginRow;

					// The main lists now hold only clones, so the template lists are emptied along
					// with the focus cell.
					NewCellRects.Clear();
					NewCellChecks.Clear();
					NewCellImages.Clear();
					NewCellShapes.Clear();
					NewCellQrcode.Clear();
					// -1 marks no focus cell again, which Draw and a later switch to EDITING both
					// check.
					this.ForcedColIdx = -1;
					this.ForcedRowIdx = -1;

					ItiApp.MainFrame.ForcedEdit_LabelTable = null;

				}
			}
		}

		/// <summary>
		/// 当前聚焦的Table-cell矩形的绝对位置，
		/// </summary>
		public RectangleF GetCurrentCellRegion()
		{
			// originalsize
			SizeF os = new SizeF((this._Position.Width - this.m_hMargin * (this.m_nNumColumns - 1)) / this.m_nNumColumns,
				(this._Position.Height - this.m_vMargin * (this.m_nNumRows - 1)) / this.m_nNumRows);
			// current ccell position
			PointF pcc = new PointF(this._Position.Left + this.ForcedColIdx * (os.Width + this.m_hMargin),
				this._Position.Top + this.ForcedRowIdx * (os.Height + this.m_vMargin));

			// The focus indices are used as given; with either one at -1, the rectangle lies one
			// cell plus margin to the left of or above the table.
			return new RectangleF(pcc, os);
		}

		/// <summary>
		/// First spreadsheet row read by the BeginRow setter. Clone copies this field directly, so
		/// a copy gets the same start row without a refill.
		/// </summary>
		int _nBeginRow;
		/// <summary>
		/// Setting the first spreadsheet row to show refills every cell from the rows that follow.
		/// The value is clamped to the last row of the active sheet.
		/// </summary>
		public int BeginRow
		{
			get { return _nBeginRow; }
			set {

				// Only an upper bound is applied: the row is capped at the active sheet's last
				// row, which is -1 for a sheet with no rows.
				if (!ItiApp.IsProcessCommandLine)
				{
					_nBeginRow = Math.Min(ItiApp.MainFrame.GetSpread().ActiveSheet.Rows.Count - 1, value);
				}
				else
				{
					_nBeginRow = Math.Min(ItiApp.fpSpread.ActiveSheet.Rows.Count - 1, value);
				}

				// These hold the item of the current cell that the passes below write to.
				ItiRect detail = null;
				ItiCheck itichk = null;
				ItiImage itiimg = null;
				ItiQRCode itiqrcode = null;
				// Per-cell item counts, one per kind; shapes have none because they do not take
				// sheet data.
				int lr2 = m_listRects.Count / (m_nNumColumns * m_nNumRows);
				// Per-cell counts are recomputed from the current list sizes on every call; a list
				// holding fewer items than cells gives 0, and its pass fills nothing.
				int lr3 = m_listChecks.Count / (m_nNumColumns * m_nNumRows);
				int lr4 = this.m_listImages.Count / (this.m_nNumRows * this.m_nNumColumns);
				int lr5 = this.m_listQrcode.Count / (this.m_nNumRows * this.m_nNumColumns);

				// ドキュメント表の形式で更新するとき、Labelﾃｰﾌﾞﾙの内容も更新して下さい。
				if (m_pDocument == null || m_pDocument.m_itiTable == null)
				{
					// Without a document table only the app-wide begin row is recorded; the method
					// returns before the try block, so AssignCellLabel in the finally block does
					// not run either.
					ItiApp.m_nBeginRow = _nBeginRow;
					return;

				}
				// shv is the first sheet, whose rows supply the values; shv2 is the formula sheet,
				// which is cleared for labels left without data.
				SheetView shv = null;
				if (!ItiApp.IsProcessCommandLine)
				{
					shv = ItiApp.MainFrame.GetSpread().Sheets[0];
				}
				else
				{
					shv = ItiApp.fpSpread.Sheets[0];
				}
				SheetView shv2 = null;
				if (!ItiApp.IsProcessCommandLine)
				{
					shv2 = ItiApp.MainFrame.SheetForFormula;
				}
				else
				{
					shv2 = ItiApp.fpSheetForFormula;
				}
				// The column count bounds TableFieldIndex, and the row count ends the walk through
				// the sheet.
				int nATitleColCount = shv.ColumnCount;
				int nSheetCnt = shv.RowCount;
				try
				{
					// The focus cell's number here is row plus column times the row count, which
					// differs from the row-major numbering used for the lists.
					int nIdtemp = this.ForcedRowIdx + this.ForcedColIdx * this.m_nNumRows;
					// scnt walks sheet rows from the begin row. The first-column value is cast to
					// bool, so a value of another type throws, and the catch below then ends
					// filling, leaving the later cells and every later kind unfilled.
					int scnt = _nBeginRow;
					// Rows whose first column is not true are skipped; scnt keeps advancing while
					// row advances only for rows that fill a cell. Once the sheet runs out, each
					// remaining cell is still consumed and blanked.
					for (int row = 0; row < m_nNumColumns * m_nNumRows;)
					{
						//テーブルの行数<=指定した行X
						if (scnt < nSheetCnt && shv.GetValue(scnt, 0) != null && (bool)(shv.GetValue(scnt, 0)))
						{
							// One label pass per used sheet row: the cell counter row selects item
							// row * lr2 + lr. Example: with lr2 = 2, the third filled cell (row 2)
							// covers items 4 and 5.
							for (int lr = 0; lr < lr2; lr++)
							{
								int nTmpidx;
								nTmpidx = row * lr2 + lr;
								detail = m_listRects[nTmpidx];
								// Settings are read from the first cell's template item (index lr)
								// and applied to the matching item of the current cell (row * lr2
								// + lr).
								if (m_listRects[lr].TableFieldIndex > 0)
								{
									// A linked label that finds its sheet row is marked as having
									// data again, undoing the NoLinkData flag set when the sheet
									// ran out.
									detail.NoLinkData = false;

									String y0;
									// A field index past the last sheet column yields an empty
									// value instead of a read out of range.
									if (m_listRects[lr].TableFieldIndex >= nATitleColCount)
									{
										y0 = "";
									}
									else
									{
										// The value is read as text; Convert.ToString gives an
										// empty string for a null cell value.
										y0 = Convert.ToString(shv.GetValue(scnt, m_listRects[lr].TableFieldIndex));
									}
									// Trim is read from the cell's own item, while the prefix,
									// suffix and field index below come from the first cell's
									// template.
									if (detail.Trim)
									{
										y0 = y0.Trim();
									}
									// Prefix and suffix are added after trimming, so spaces inside
									// PrefixText or SuffixText are kept.
									if (m_listRects[lr].UsePreSuffix && !m_listRects[lr].IsTableCellNum(scnt) && m_listRects[lr].TableFieldIndex != -1)
									{
										y0 = m_listRects[lr].PrefixText + y0 + m_listRects[lr].SuffixText;
									}
									// Number conversion comes last, so it also applies to the
									// prefix and suffix; the flag passed is true only for FULL.
									if (detail.NumericConvertState != CONVERT_HALF2FULL.NONE)
									{
										y0 = ItiRect.ConvertNumberToHalfOrFull(y0, detail.NumericConvertState == CONVERT_HALF2FULL.FULL);
									}

									// The first cell writes straight into its own item.
									if (row == 0)
									{
										detail.TableRowIndex = scnt;
										detail.TextFormat = detail.UnifiedTextFormat(y0);
									}
									else
									{
										// For later cells the template item m_listRects[lr] is
										// only tested for null; the value goes to detail unless
										// editing redirects it.
										ItiRect toRemove = m_listRects[lr];
										if (toRemove == null)
										{
											detail.TableRowIndex = scnt;
											detail.TextFormat = detail.UnifiedTextFormat(y0);
										}
										else
										{
											// While editing, when nIdtemp equals the sheet row
											// scnt, the value goes to the focus template at the
											// same position in its cell instead of the list item;
											// m_TableCellLabel is copied from the list item either
											// way.
											if (this._state == ItiLabelTableState.EDITING)
											{
												if (nIdtemp == scnt)
												{
													// nTmpidx - row * lr2 is simply lr, the item's
													// position inside its cell.
													detail = NewCellRects[nTmpidx - row * lr2];
												}
												detail.TableRowIndex = scnt;
												detail.TextFormat = detail.UnifiedTextFormat(y0);
												detail.m_TableCellLabel = m_listRects[nTmpidx].m_TableCellLabel;
											}
											else
											{
												detail.TableRowIndex = scnt;
												detail.TextFormat = detail.UnifiedTextFormat(y0);
											}
										}
									}
								}
								else if (m_listRects[lr].Formula != "")
								{
									// Formulas are rebuilt from the first cell's template on each
									// call, not from the item's current formula, so calling the
									// setter again does not shift references a second time.
									String formulatemp = m_listRects[lr].Formula;
									String formulatext = m_listRects[lr].FormulaText;
									char[] separators = { '-', '+', '*', '/', '(', ')', '&' };

									String[] strings1 = m_listRects[lr].Formula.Split(separators);
									String[] strings2 = m_listRects[lr].FormulaText.Split(separators);

									int ln = 0;
									int rn = 0;
									foreach (String s in strings1)
									{
										String formula = s.Replace("n", "SF");

										if (formula.IndexOf("'") >= 0)
										{
											continue;
										}

										if (formula.IndexOf("'") == formula.Length - 1)
										{// '...............(...)' string 
											continue;
										}

										ItiApp.GetCellFromTag(formula, ref ln, ref rn);
										// Only references within the first cell's range are
										// shifted, by row times the per-cell count. Example: 3 per
										// cell, cell 2: n2 becomes n8.
										if (ln <= lr2)
										{
											formulatemp = System.Text.RegularExpressions.Regex.Replace(formulatemp, "n" + ln + "([^\\d])", "n" + (ln + row * lr2) + "$1");
										}
									}

									foreach (String s in strings2)
									{
										String formulatext2 = s.Replace("ラベル", "SF");
										formulatext2 = formulatext2.Replace("\"", "");
										if (formulatext2.IndexOf("'") >= 0)
										{
											continue;
										}

										if (formulatext2.IndexOf("'") == formulatext2.Length - 1)
										{// '...............(...)' string 
											continue;
										}

										ItiApp.GetCellFromTag(formulatext2, ref ln, ref rn);
										if (ln <= lr2)
										{
											formulatext = System.Text.RegularExpressions.Regex.Replace(formulatext, "ラベル" + ln + "([^\\d])", "ラベル" + (ln + row * lr2) + "$1");
										}
									}

									// Both strings are written even when nothing matched, which
									// leaves them equal to the template's.
									detail.Formula = formulatemp;
									detail.FormulaText = formulatext;
								}
							}
							// A cell was filled, so the cell counter and the sheet row both
							// advance.
							row++;
							scnt++;
						}
						else if (scnt >= nSheetCnt)
						{
							// Formulas in cells past the sheet's end are renumbered as in the
							// branch above, starting from the template's formula.
							for (int lr = 0; lr < lr2; lr++)
							{
								int nTmpidx;
								nTmpidx = row * lr2 + lr;
								detail = m_listRects[nTmpidx];
								// Here the formula is checked first, so a label with both a
								// formula and a field index keeps its formula and is not blanked;
								// in the filled branch above the field index is checked first.
								if (m_listRects[lr].Formula != "")
								{
									String formulatemp = m_listRects[lr].Formula;
									String formulatext = m_listRects[lr].FormulaText;
									char[] separators = { '-', '+', '*', '/', '(', ')', '&' };

									String[] strings1 = m_listRects[lr].Formula.Split(separators);
									String[] strings2 = m_listRects[lr].FormulaText.Split(separators);

									int ln = 0;
									int rn = 0;
									foreach (String s in strings1)
									{
										String formula = s.Replace("n", "SF");

										if (formula.IndexOf("'") >= 0)
										{
											continue;
										}

										if (formula.IndexOf("'") == formula.Length - 1)
										{// '...............(...)' string 
											continue;
										}

										ItiApp.GetCellFromTag(formula, ref ln, ref rn);
										if (ln <= lr2)
										{
											formulatemp = System.Text.RegularExpressions.Regex.Replace(formulatemp, "n" + ln + "([^\\d])", "n" + (ln + row * lr2) + "$1");
										}
									}

									foreach (String s in strings2)
									{
										String formulatext2 = s.Replace("ラベル", "SF");
										formulatext2 = formulatext2.Replace("\"", "");
										if (formulatext2.IndexOf("'") >= 0)
										{
											continue;
										}

										if (formulatext2.IndexOf("'") == formulatext2.Length - 1)
										{// '...............(...)' string 
											continue;
										}

										ItiApp.GetCellFromTag(formulatext2, ref ln, ref rn);
										if (ln <= lr2)
										{
											formulatext = System.Text.RegularExpressions.Regex.Replace(formulatext, "ラベル" + ln + "([^\\d])", "ラベル" + (ln + row * lr2) + "$1");
										}
									}

									detail.Formula = formulatemp;
									detail.FormulaText = formulatext;
								}
								else if (detail.TableFieldIndex >= 1)
								{
									detail.TableRowIndex = scnt;
									// NoLinkData marks the label as having no row; the filled
									// branch clears it again when data is there on a later call.
									detail.NoLinkData = true;
									detail.TextFormat = detail.UnifiedTextFormat("");
									// When a cell has no sheet row left, its linked value in the
									// formula sheet is cleared: column 499 for labels in a label
									// table and 500 otherwise, at the row given by the label's
									// Index.
									shv2.SetFormula(detail.Index - 1, detail.IsInLabelTable ? 499 : 500, "");
									shv2.SetValue(detail.Index - 1, detail.IsInLabelTable ? 499 : 500, "0");
								}
							}
							row++;
							scnt++;
						}
						else
						{
							// The row is skipped: scnt moves on while the cell counter stays, so
							// the next used row fills the same cell.
							scnt++;
						}
					}
					// Each kind's pass restarts at the begin row and applies the same skip rule,
					// so a given sheet row lands in the same cell for every kind.
					scnt = _nBeginRow;
					for (int row = 0; row < m_nNumColumns * m_nNumRows; )
					{
						if (scnt < nSheetCnt && shv.GetValue(scnt, 0) != null && (bool)(shv.GetValue(scnt, 0)))
						{
							for (int lr = 0; lr < lr3; lr++)
							{
								int nTmpidx;
								nTmpidx = row * lr3 + lr;
								itichk = m_listChecks[nTmpidx];

								// Only check boxes linked to a column (TableFieldIndex at least 1)
								// get a row; unlinked ones are left unchanged.
								if (itichk.TableFieldIndex >= 1)
								{
									// As with labels, while editing and when nIdtemp equals scnt,
									// the focus template at the same position gets the row instead
									// of the list item.
									if (this._state == ItiLabelTableState.EDITING)
									{
										if (nIdtemp == scnt)
										{
											itichk = NewCellChecks[nTmpidx - row * lr3];
											itichk.NoLinkData = false;
											// ﾒﾆｭｰﾊﾞｰ　データ(新規シート)作成できない
											itichk.TableRowIndex = scnt;
										}
										else
										{
											itichk.NoLinkData = false;
											itichk.TableRowIndex = scnt;
										}
									}
									else
									{
										itichk.NoLinkData = false;
										itichk.TableRowIndex = scnt;
									}
									// Refresh runs on whichever item received the row.
									itichk.Refresh();
								}
							}
							row++;
							scnt++;
						}
						else if (scnt >= nSheetCnt)
						{
							for (int lr = 0; lr < lr3; lr++)
							{
								int nTmpidx;
								nTmpidx = row * lr3 + lr;
								itichk = m_listChecks[nTmpidx];
								if (itichk.TableFieldIndex >= 1)
								{
									// With no row left, a linked check box is marked as set by the
									// table, unchecked and flagged as having no data.
									itichk.IsCheckedByTable = true;
									itichk.IsChecked = false;
									itichk.NoLinkData = true;
								}
							}
							row++;
							scnt++;
						}
						else
						{
							scnt++;
						}
					}
					// The image pass walks the sheet the same way; linked images get their row and
					// are refreshed.
					scnt = _nBeginRow;
					for (int row = 0; row < m_nNumColumns * m_nNumRows; )
					{
						if (scnt < nSheetCnt && shv.GetValue(scnt, 0) != null && (bool)(shv.GetValue(scnt, 0)))
						{
							for (int lr = 0; lr < lr4; lr++)
							{
								int nTmpidx;
								nTmpidx = row * lr4 + lr;
								itiimg = m_listImages[nTmpidx];
								if (itiimg.TableFieldIndex >= 1)
								{
									if (this._state == ItiLabelTableState.EDITING)
									{
										if (nIdtemp == scnt)
										{
											itiimg = NewCellImages[nTmpidx - row * lr4];
											// ﾒﾆｭｰﾊﾞｰ　データ(新規シート)作成できない
											itiimg.TableRowIndex = scnt;
										}
										else
										{
											itiimg.TableRowIndex = scnt;
										}
									}
									else
									{
										itiimg.TableRowIndex = scnt;
									}
									itiimg.Refresh();
								}
							}
							row++;
							scnt++;
						}
						else if (scnt >= nSheetCnt)
						{
							for (int lr = 0; lr < lr4; lr++)
							{
								int nTmpidx;
								nTmpidx = row * lr4 + lr;
								itiimg = m_listImages[nTmpidx];
								if (itiimg.TableFieldIndex >= 1)
								{
									// For images past the end, NoImage is set after Refresh.
									itiimg.Refresh();
									itiimg.NoImage = true;
								}
							}
							row++;
							scnt++;
						}
						else
						{
							scnt++;
						}
					}

					scnt = _nBeginRow;
					for (int row = 0; row < this.m_nNumColumns * this.m_nNumRows; )
					{
						if (scnt < nSheetCnt && shv.GetValue(scnt, 0) != null && ((bool)shv.GetValue(scnt, 0)) == true)
						{
							for (int lr = 0; lr < lr5; lr++)
							{
								int nTmpidx;
								nTmpidx = row * lr5 + lr;
								itiqrcode = m_listQrcode[nTmpidx];
								if (itiqrcode.TableFieldIndex >= 1)
								{
									if (this._state == ItiLabelTableState.EDITING)
									{
										if (nIdtemp == scnt)
										{
											itiqrcode = NewCellQrcode[nTmpidx - row * lr5];
											itiqrcode.TableRowIndex = scnt;
										}
										else
										{
											itiqrcode.TableRowIndex = scnt;
										}
									}
									else
									{
										itiqrcode.TableRowIndex = scnt;
									}
									itiqrcode.Refresh();
								}
							}
							row++;
							scnt++;
						}
						else if (scnt >= nSheetCnt)
						{
							for (int lr = 0; lr < lr5; lr++)
							{
								int nTmpidx;
								nTmpidx = row * lr5 + lr;
								itiqrcode = m_listQrcode[nTmpidx];
								if (itiqrcode.TableFieldIndex >= 1)
								{
									// The QR text is emptied before Refresh.
									itiqrcode.m_QRCodeText="";
									itiqrcode.Refresh();
								}
							}
							row++;
							scnt++;
						}
						else
						{
							scnt++;
						}
					}
					// The app-wide begin row is updated only after every pass completes; when a
					// pass throws, it keeps its earlier value.
					ItiApp.m_nBeginRow = _nBeginRow;
				}
				catch (Exception ex)
				{
					// The exception is logged and not rethrown, so cells already filled keep their
					// new values.
					ItiApp.WriteBJYLogFile(ex.ToString());
				}
				finally
				{
					// Index values are renumbered even when filling fails, so the formula-sheet
					// rows keyed by Index stay in step with list order.
					AssignCellLabel();
				}
			}
		}

		/// <summary>
		/// Gives each item a 1-based Index equal to its list position within its own kind. Formula
		/// label numbers and the formula-sheet rows rely on this order.
		/// </summary>
		internal void AssignCellLabel()//20170111
		{
			// Example: two cells with three rects each give Index 1 to 6, and the second rect of
			// the second cell gets 5. The BeginRow setter uses Index - 1 as the formula-sheet row
			// when it clears a label.
			for (int j = 0; j < m_listRects.Count; j++)
			{
				m_listRects[j].Index = j + 1;
			}
			for (int j = 0; j < m_listChecks.Count; j++)
			{
				m_listChecks[j].Index = j + 1;
			}
			for (int j = 0; j < m_listImages.Count; j++)
			{
				m_listImages[j].Index = j + 1;
			}
			for (int j = 0; j < m_listShapes.Count; j++)
			{
				m_listShapes[j].Index = j + 1;
			}
			for (int j = 0; j < m_listQrcode.Count; j++)
			{
				m_listQrcode[j].Index = j + 1;
			}
		}

		/// set 0 if need not print.
		public int GetPrintableRectsPerPage()
		{
			// Only the first cell's items, the indices below the per-cell count, are checked.
			// Example: a 2 by 3 grid whose first cell has a label linked to a column returns 6; a
			// grid with no linked item of any kind returns 0.
			int lr2 = m_listRects.Count / (m_nNumRows * m_nNumColumns);
			for (int nr = 0; nr < lr2; nr++)
			{

				if (m_listRects[nr].TableFieldIndex >= 1)
				{
					return m_nNumRows * m_nNumColumns;
				}
			}
			lr2 = m_listChecks.Count / (m_nNumRows * m_nNumColumns);
			for (int nr = 0; nr < lr2; nr++)
			{

				if (m_listChecks[nr].TableFieldIndex >= 1)
				{
					return m_nNumRows * m_nNumColumns;
				}
			}

			lr2 = m_listImages.Count / (m_nNumRows * m_nNumColumns);
			for (int nr = 0; nr < lr2; nr++)
			{

				if (m_listImages[nr].TableFieldIndex >= 1)
				{
					return m_nNumRows * m_nNumColumns;
				}
			}

			lr2 = m_listQrcode.Count / (m_nNumRows * m_nNumColumns);
			for (int nr = 0; nr < lr2; nr++)
			{
				if (m_listQrcode[nr].TableFieldIndex >= 1)
				{
					return m_nNumRows * m_nNumColumns;
				}
			}
			return 0;
		}

		/// <summary>
		/// Example: 12 rects, 4 checks and no other items give 12 by 12.
		/// </summary>
		public override SizeF MinimumSize()
		{
			// Minimum size is the largest per-kind item count used as both width and height.
			int count = 0;
			if (m_listRects.Count > count) count = m_listRects.Count;
			if (m_listShapes.Count > count) count = m_listShapes.Count;
			if (m_listChecks.Count > count) count = m_listChecks.Count;
			if (m_listImages.Count > count) count = m_listImages.Count;
			if (m_listQrcode.Count > count) count = m_listQrcode.Count;
			return new SizeF(count, count);
		}

        /// <summary>
        /// Setting the region rescales every item so it keeps its relative place within its own
        /// cell; the stored position is updated last because the old cell geometry is needed
        /// throughout.
        /// </summary>
        public override RectangleF Region
        {
            get { return this._Position; }

            set
            {
                // An unchanged region returns at once, leaving the items and the cached center and
                // size untouched.
                if (this._Position == value) return;

                // The minimum widths and heights of every item of every kind are summed separately
                // into X and Y.
                PointF m_ptfSizeMin = new PointF();
                foreach (ItiDrawObject id in this.m_listRects)
                {
                    m_ptfSizeMin.X += id.MinimumSize().Width;
                    m_ptfSizeMin.Y += id.MinimumSize().Height;
                }
                foreach (ItiDrawObject id in this.m_listShapes)
                {
                    m_ptfSizeMin.X += id.MinimumSize().Width;
                    m_ptfSizeMin.Y += id.MinimumSize().Height;
                }
                foreach (ItiDrawObject id in this.m_listChecks)
                {
                    m_ptfSizeMin.X += id.MinimumSize().Width;
                    m_ptfSizeMin.Y += id.MinimumSize().Height;
                }
                foreach (ItiDrawObject id in this.m_listImages)
                {
                    m_ptfSizeMin.X += id.MinimumSize().Width;
                    m_ptfSizeMin.Y += id.MinimumSize().Height;
                }
                foreach (ItiDrawObject id in this.m_listQrcode)
                {
                    m_ptfSizeMin.X += id.MinimumSize().Width;
                    m_ptfSizeMin.Y += id.MinimumSize().Height;
                }

                // The new size is raised to at least the sum of all items' minimum sizes. Only the
                // absolute value is compared, so negative sizes from dragging are measured by
                // magnitude.
                if (Math.Abs(value.Width) < m_ptfSizeMin.X)
                {
                    value.Width = m_ptfSizeMin.X;
                }

                if (Math.Abs(value.Height) < m_ptfSizeMin.Y)
                {
                    value.Height = m_ptfSizeMin.Y;
                }

                // それぞれの入力項目のサイズと位置を変更する
                RectangleF rect;
                // change in tableball scale

                float tableball_per_logical_width_scale = Convert.ToSingle(value.Width - m_hMargin * (m_nNumColumns - 1)) / Convert.ToSingle(this._Position.Width - m_hMargin * (m_nNumColumns - 1));
                // The scales compare cell content only, margins excluded. Example: width 100 to
                // 130 with 3 columns and margin 5 gives 120 / 90, about 1.33, which turns 30-wide
                // cells into 40-wide ones.
                float tableball_per_logical_height_scale = Convert.ToSingle(value.Height - m_vMargin * (m_nNumRows - 1) ) / Convert.ToSingle(this._Position.Height - m_vMargin * (m_nNumRows - 1)) ;

                // 이전의 각 셀 size
                float biauWidth_1 = Convert.ToSingle((this._Position.Width - this.m_hMargin * (this.m_nNumColumns - 1)) / this.m_nNumColumns);
                // Old cell sizes come from _Position, which is still unchanged at this point.
                float biauHeight_1 = Convert.ToSingle((this._Position.Height - this.m_vMargin * (this.m_nNumRows - 1)) / this.m_nNumRows);

                // 現재の각 셀 size
                float biauWidth_2 = Convert.ToSingle((value.Width - this.m_hMargin * (this.m_nNumColumns - 1)) / this.m_nNumColumns);
                // New cell sizes come from the requested value, after the minimum-size raise.
                float biauHeight_2 = Convert.ToSingle((value.Height - this.m_vMargin * (this.m_nNumRows - 1)) / this.m_nNumRows);

               

                // Per-cell count for rects; each kind recomputes its own count before its loop.
                int oriInInSum = this.m_listRects.Count / (this.m_nNumRows * this.m_nNumColumns);
                foreach (ItiRect idr in m_listRects)
                {
                    // The cell's row and column come from the item's list position and the
                    // per-cell count. Example: 2 per cell, 3 columns, index 7 gives cell 3, which
                    // is row 1, column 0.
                    int rowNo = this.m_listRects.IndexOf(idr) / oriInInSum / this.m_nNumColumns;
                    int colNo = this.m_listRects.IndexOf(idr) / oriInInSum % this.m_nNumColumns;

                    // 현재cell의 절대위치 계산
                    float cur_cellPosX = idr.Region.X - (_Position.Left + (biauWidth_1 + this.m_hMargin) * colNo);
                    // The item's offset from its old cell corner is scaled and added to the new
                    // cell corner, and its size is scaled too. Example: an offset of 6 in a cell
                    // scaled by 1.33 becomes 8, in the same column.
                    float cur_cellPosY = idr.Region.Y - (_Position.Top + (biauHeight_1 + this.m_vMargin) * rowNo);
                    // ラベル表を変更する時、セルのサイズと位置と上の変更比率によって変更して下さいませんか
                    //　全てのセルの変更後の値は、サイズと変更比率を利用して計算を求める

                    // ラベル表左上のX座標　＋　(現재셀サイズ＋셀마진) * 셀N번째　＋　現재셀　＋　新たにサイズ
                    
                    idr.Region = new RectangleF(new PointF(value.Left + (biauWidth_2 + this.m_hMargin) * colNo + (cur_cellPosX * tableball_per_logical_width_scale),
                        value.Top + (biauHeight_2 + this.m_vMargin) * rowNo + (cur_cellPosY * tableball_per_logical_height_scale)),
                        new SizeF(idr.Region.Width * tableball_per_logical_width_scale, idr.Region.Height * tableball_per_logical_height_scale));
                    // Auto-sized labels refresh only when a scale changed, while other labels
                    // refresh on every region change, moves included; both skip linked labels
                    // whose row is past the sheet's end.
                    if(idr.FontAutoSize == true && (tableball_per_logical_width_scale != 1 || tableball_per_logical_height_scale !=1))
                    {
                        // Labels bound to a sheet row past the end of the data are not refreshed,
                        // and stay blank.
                        if (idr.TableFieldIndex >= 1 && idr.TableRowIndex > m_pDocument.m_itiTable.SheetView.RowCount - 1)
                        {
                            continue;
                        }
                        idr.Refresh();
                    }
                    else
                    {
                        if (idr.TableFieldIndex >= 1 && idr.TableRowIndex > m_pDocument.m_itiTable.SheetView.RowCount - 1)
                        {
                        }
                        else
                        {
                            idr.Refresh();
                        }
                    }
                }

                // Checks are repositioned the same way and get ResetRegion only when a scale
                // changed and their row is not past the sheet's end.
                oriInInSum = m_listChecks.Count / (m_nNumRows * m_nNumColumns);
                foreach (ItiCheck idr in m_listChecks)
                {
                    int rowNo =(int) (this.m_listChecks.IndexOf(idr) / oriInInSum / this.m_nNumColumns);
                    int colNo =(int) (this.m_listChecks.IndexOf(idr) / oriInInSum % this.m_nNumColumns);

                    // 現재셀의 절대위치 계산
                    float cur_cellPosX = idr.Region.X - (_Position.Left + (biauWidth_1 + this.m_hMargin) * colNo);
                    float cur_cellPosY = idr.Region.Y - (_Position.Top + (biauHeight_1 + this.m_vMargin) * rowNo);

                    // ラベル表의 변경후의 각 셀의 값은 크기와 위치의 변경비율을 이용하여 계산한다.

                    // ラベル表左上のX座標　＋　(現재셀サイズ＋셀마진) * 셀N번째　＋　現재셀　＋　新たにサイズ
                    idr.Region = new RectangleF(new PointF(value.Left + (biauWidth_2 + this.m_hMargin) * colNo + (cur_cellPosX * tableball_per_logical_width_scale),
                        value.Top + (biauHeight_2 + this.m_vMargin) * rowNo + (cur_cellPosY * tableball_per_logical_height_scale)),
                        new SizeF(idr.Region.Width * tableball_per_logical_width_scale, idr.Region.Height * tableball_per_logical_height_scale));
                        if (tableball_per_logical_width_scale !=1 || tableball_per_logical_height_scale !=1)
                        {
                            if (idr.TableFieldIndex >= 1 && idr.TableRowIndex > m_pDocument.m_itiTable.SheetView.RowCount - 1 )
                            {
                                continue;
                            }
                            idr.ResetRegion();
                        }
                }

                // Shapes use the same placement, and ResetRegion runs only on a scale change,
                // without a row check.
                oriInInSum = m_listShapes.Count / (m_nNumRows * m_nNumColumns);
                foreach (ItiShape idr in m_listShapes)
                {
                    int rowNo = this.m_listShapes.IndexOf(idr) / oriInInSum / this.m_nNumColumns;
                    int colNo = this.m_listShapes.IndexOf(idr) / oriInInSum % this.m_nNumColumns;

                    // 現재셀의 절대위치 계산
                    float cur_cellPosX = idr.Region.X - (_Position.Left + (biauWidth_1 + this.m_hMargin) * colNo);
                    float cur_cellPosY = idr.Region.Y - (_Position.Top + (biauHeight_1 + this.m_vMargin) * rowNo);

                    // ラベル表의 변경후の각 셀의 값은 크기와 위치의 변경비율を이용하여 계산한다.

                    // ラベル表左上のX座標　＋　(現재셀サイズ＋셀마진) * 셀N번째　＋　現재셀　＋　新たにサイズ
                    idr.Region = new RectangleF(new PointF(value.Left + (biauWidth_2 + this.m_hMargin) * colNo + (cur_cellPosX * tableball_per_logical_width_scale),
                        value.Top + (biauHeight_2 + this.m_vMargin) * rowNo + (cur_cellPosY * tableball_per_logical_height_scale)),
                        new SizeF(idr.Region.Width * tableball_per_logical_width_scale, idr.Region.Height * tableball_per_logical_height_scale));
                    // Lines keep their scaled region without ResetRegion.
                    if(idr.m_shape != ItiKindShape.line)
                    {
                        if (tableball_per_logical_width_scale != 1 || tableball_per_logical_height_scale != 1)
                        {
                            idr.ResetRegion();
                        }
                    }                    
                }

                 // Images and QR codes are handled like shapes: ResetRegion runs only on a scale
                 // change, with no row check.
                 oriInInSum = m_listImages.Count / (m_nNumRows * m_nNumColumns);
                foreach (ItiImage idr in m_listImages)
                {
                    int rowNo = this.m_listImages.IndexOf(idr) / oriInInSum / this.m_nNumColumns;
                    int colNo = this.m_listImages.IndexOf(idr) / oriInInSum % this.m_nNumColumns;

                    // 現재셀의 절대위치 계산
                    float cur_cellPosX = idr.Region.X - (_Position.Left + (biauWidth_1 + this.m_hMargin) * colNo);
                    float cur_cellPosY = idr.Region.Y - (_Position.Top + (biauHeight_1 + this.m_vMargin) * rowNo);

                    // ラベル表的變更後の各셀의 값は、クリア크기と位置의 변경비율을 이용하여 計算을 구한다.

                    // ラベル表左上のX座標　＋　(現재셀サイズ＋셀마진) * 셀N번째　＋　現재셀　＋　新たにサイズ
                    idr.Region = new RectangleF(new PointF(value.Left + (biauWidth_2 + this.m_hMargin) * colNo + (cur_cellPosX * tableball_per_logical_width_scale),
                        value.Top + (biauHeight_2 + this.m_vMargin) * rowNo + (cur_cellPosY * tableball_per_logical_height_scale)),
                        new SizeF(idr.Region.Width * tableball_per_logical_width_scale, idr.Region.Height * tableball_per_logical_height_scale));
                        if (tableball_per_logical_width_scale != 1 || tableball_per_logical_height_scale != 1)
                        {
                            idr.ResetRegion();
                        }
                }

                oriInInSum = m_listQrcode.Count / (m_nNumRows * m_nNumColumns);
                foreach (ItiQRCode idr in m_listQrcode)
                {
                    int rowNo = this.m_listQrcode.IndexOf(idr) / oriInInSum / this.m_nNumColumns;
                    int colNo = this.m_listQrcode.IndexOf(idr) / oriInInSum % this.m_nNumColumns;

                    // 現재셀의 절대위치 계산
                    float cur_cellPosX = idr.Region.X - (_Position.Left + (biauWidth_1 + this.m_hMargin) * colNo);
                    float cur_cellPosY = idr.Region.Y - (_Position.Top + (biauHeight_1 + this.m_vMargin) * rowNo);

                    // ラベル表的變更後の各셀의 값은、クリア크기と位置의 변경비율を이용하여 計算을 구한다.

                    // ラベル表左上のX座標　＋　(現재셀サイズ＋셀마진) * 셀N번째　＋　現재셀　＋　新たにサイズ
                    idr.Region = new RectangleF(new PointF(value.Left + (biauWidth_2 + this.m_hMargin) * colNo + (cur_cellPosX * tableball_per_logical_width_scale),
                        value.Top + (biauHeight_2 + this.m_vMargin) * rowNo + (cur_cellPosY * tableball_per_logical_height_scale)),
                        new SizeF(idr.Region.Width * tableball_per_logical_width_scale, idr.Region.Height * tableball_per_logical_height_scale));
                        if (tableball_per_logical_width_scale != 1 || tableball_per_logical_height_scale != 1)
                        {
                            idr.ResetRegion();
                        }
                }

                // Stored as a normalized rectangle so dragging past the opposite edge still yields
                // a positive width and height.
                this._Position = new RectangleF(Math.Min(value.Left, value.Right), Math.Min(value.Top, value.Bottom),
                    Math.Abs(value.Width), Math.Abs(value.Height));
                // Center and size are cached from the stored, normalized rectangle.
                this._ptfcenter = new PointF(this._Position.Left + Math.Abs(this._Position.Width) / 2, this._Position.Top + Math.Abs(this._Position.Height) / 2);
                this._szfsize = new SizeF(this._Position.Width, this._Position.Height);
			}
		}

		/// <summary>
		/// Deep-copies the table and every item list, including the edit template lists, passing on
		/// the clone document and preserve-ID flags; those flags are reset on this object
		/// afterwards.
		/// </summary>
		public override Object Clone()
		{
			ItiLabelTable itiLabel = null;

			// The copy belongs to m_pCloneDocument when one is set, otherwise to this table's own
			// document.
			if (this.m_pCloneDocument == null)
				itiLabel = new ItiLabelTable(this.m_pDocument);
			else
				itiLabel = new ItiLabelTable(this.m_pCloneDocument);

			// Without the flag, the copy keeps whatever ID its constructor gave it.
			if (this.m_bPreserveID)
				itiLabel.ID = this.ID;

			// Index is copied only when the app's bNoIncreaseIndex flag is set.
			if (ItiApp.bNoIncreaseIndex)
			{
				itiLabel.Index = this.Index;
			}

			// State, selection and begin row are copied as fields, so no State or BeginRow setter
			// runs and the copy is not refilled from the sheet.
			itiLabel._state = this._state;
			itiLabel.SelState = this.SelState;
			itiLabel._nBeginRow = this._nBeginRow;

			itiLabel.m_nNumColumns = this.m_nNumColumns;
			itiLabel.m_nNumRows = this.m_nNumRows;
			itiLabel.m_vMargin = this.m_vMargin;
			itiLabel.m_hMargin = this.m_hMargin;
			itiLabel._is_printed = this._is_printed;
			itiLabel._fcurl = this._fcurl;
			
			itiLabel.Name = this.Name;
			itiLabel._Position = this._Position;
			itiLabel.SetSelection = this.SetSelection;

			foreach (ItiRect a in this.m_listRects)
			{
				ItiRect detail = (ItiRect)a;
				// The flags are set on the source item so its own Clone call picks them up.
				detail.m_bPreserveID = this.m_bPreserveID;
				detail.m_pCloneDocument = this.m_pCloneDocument;

				ItiRect iti = detail.Clone() as ItiRect;
				// The name is set on each copy after cloning.
				iti.Name = detail.Name;

				itiLabel.m_listRects.Add(iti);
			}

			// Checks, shapes, images and QR codes are copied the same way; setting the flags on
			// the source item is what passes them to its Clone call.
			foreach (ItiCheck a in this.m_listChecks)
			{
				a.m_pCloneDocument = this.m_pCloneDocument;
				a.m_bPreserveID = this.m_bPreserveID;

				ItiCheck itichk = (ItiCheck)a.Clone();
				itichk.Name = a.Name;

				itiLabel.m_listChecks.Add(itichk);
			}

			foreach (ItiShape a in this.m_listShapes)
			{
				a.m_pCloneDocument = this.m_pCloneDocument;
				a.m_bPreserveID = this.m_bPreserveID;

				ItiShape itishp = (ItiShape)a.Clone();
				itishp.Name = a.Name;

				itiLabel.m_listShapes.Add(itishp);
			}

			foreach (ItiImage a in this.m_listImages)
			{
				a.m_pCloneDocument = this.m_pCloneDocument;
				a.m_bPreserveID = this.m_bPreserveID;

				ItiImage itiimg = (ItiImage)a.Clone();
				itiimg.Name = a.Name;

				itiLabel.m_listImages.Add(itiimg);
			}

			foreach (ItiQRCode a in this.m_listQrcode)
			{
				a.m_pCloneDocument = this.m_pCloneDocument;
				a.m_bPreserveID = this.m_bPreserveID;
				
				ItiQRCode itiqrcode = (ItiQRCode)a.Clone();
				itiqrcode.Name = a.Name;

				itiLabel.m_listQrcode.Add(itiqrcode);
			}

			int i = 0;
			// The template lists are cloned as well, so a copy made during editing gets its own
			// filled template lists.
			foreach (ItiRect a in this.NewCellRects)
			{
				a.m_pCloneDocument = this.m_pCloneDocument;
				a.m_bPreserveID = this.m_bPreserveID;

				ItiRect itibottom = (ItiRect)a.Clone();
				itibottom.Name = a.Name;
				itiLabel.NewCellRects.Add(itibottom);
				i++;
			}
			foreach (ItiCheck a in this.NewCellChecks)
			{
				a.m_pCloneDocument = this.m_pCloneDocument;
				a.m_bPreserveID = this.m_bPreserveID;

				ItiCheck itiCheckbottom = (ItiCheck)a.Clone();
				itiCheckbottom.Name = a.Name;
				itiLabel.NewCellChecks.Add(itiCheckbottom);
				i++;
			}
			foreach (ItiShape a in this.NewCellShapes)
			{
				a.m_pCloneDocument = this.m_pCloneDocument;
				a.m_bPreserveID = this.m_bPreserveID;

				ItiShape itiShapebottom = (ItiShape)a.Clone();
				itiShapebottom.Name = a.Name;
				itiLabel.NewCellShapes.Add(itiShapebottom);
				i++;
			}
			foreach (ItiImage a in this.NewCellImages)
			{
				a.m_pCloneDocument = this.m_pCloneDocument;
				a.m_bPreserveID = this.m_bPreserveID;

				ItiImage itiImagebottom = (ItiImage)a.Clone();
				itiImagebottom.Name = a.Name;
				itiLabel.NewCellImages.Add(itiImagebottom);
				i++;
			}

			foreach (ItiQRCode a in this.NewCellQrcode)
			{
				a.m_pCloneDocument = this.m_pCloneDocument;
				a.m_bPreserveID = m_bPreserveID;

				ItiQRCode itiQrcodebottom = (ItiQRCode)a.Clone();
				itiQrcodebottom.Name = a.Name;
				itiLabel.NewCellQrcode.Add(itiQrcodebottom);
				i++;
			}

			itiLabel.SetPreview = this.SetPreview;
			itiLabel.m_bCopying = this.m_bCopying;
			itiLabel.SetLockRate = this.SetLockRate;
			itiLabel.SetLockRegion = this.SetLockRegion;
			itiLabel._fcurl = this._fcurl;
			itiLabel.fObjectHW = this.fObjectHW;
			itiLabel._ptfcenter = this._ptfcenter;
			itiLabel._szfsize = this._szfsize;
			itiLabel._Position = this._Position;
			itiLabel.m_nTransparent = this.m_nTransparent;

			// Keeps the focus cell in the copy so a pasted table being edited still knows its
			// focus cell.
			itiLabel.ForcedColIdx = this.ForcedColIdx;	// 【ﾗﾍﾞﾙ表作成フォーカス枠のテスト】ｺﾋﾟー貼り付け時は正しく操作が出来ない様です
			itiLabel.ForcedRowIdx = this.ForcedRowIdx;
			// EndResize runs once all geometry fields have been copied.
			itiLabel.EndResize();
			// The flags are cleared on this table so that a later Clone is not affected; the items
			// keep the flags set on them above.
			m_pCloneDocument = null;
			m_bPreserveID = false;
			return itiLabel;
		}

		public override void Draw(object sender, Graphics graphics, bool bprint, bool bPDF)
		{

			// Everything drawn here sits inside this container, and the EndContainer call at the
			// end undoes the scaling applied within it.
			GraphicsContainer gc1 = graphics.BeginContainer();
			if (!ItiApp.IsProcessCommandLine)
			{
				// Zoom is undone here so the grid can be drawn in screen units from the zoomed
				// region; the item drawing below reapplies it.
				graphics.ScaleTransform(1f / ItiApp.MainFrame.Document.m_fZoom,
				1f / ItiApp.MainFrame.Document.m_fZoom);
			}

			// szd is the background image size; in command-line mode it comes from the app's
			// document, otherwise from the main frame's document.
			SizeF szd = new SizeF();
			if (ItiApp.IsProcessCommandLine)
			{
				szd.Width = ItiApp.itiDoc.TabDocument.BackgroundImage.Width;
				szd.Height = ItiApp.itiDoc.TabDocument.BackgroundImage.Height;
			}
			else
			{
				szd.Width = ItiApp.MainFrame.Document.BackgroundImage.Width;
				szd.Height = ItiApp.MainFrame.Document.BackgroundImage.Height;
			}

			// Document coordinates are centered on the background image, so half its size is added
			// to reach drawing coordinates.
			RectangleF region = new RectangleF((this.Region.Left + szd.Width / 2) * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom),
				(this.Region.Top + szd.Height / 2) * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom),
				this.Region.Width * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom),
				this.Region.Height * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom));
			// Maps transparency 0..100 to alpha 90..0. Example: transparency 50 gives alpha 45.
			int trans = (int)(((100 - (int)m_nTransparent) / 100d) * 90);
			// Both fills share the alpha derived from transparency, so a transparency of 100 draws
			// them fully transparent.
			SolidBrush yellowbrush = new SolidBrush(Color.FromArgb(trans, (int)Color.Yellow.R, (int)Color.Yellow.G, (int)Color.Yellow.B));
			SolidBrush blkbrush = new SolidBrush(Color.FromArgb(trans, (int)Color.Gray.R, (int)Color.Gray.G, (int)Color.Gray.B));

			// The red pen marks the creating outline and the focus cell; the gray pen outlines
			// every cell.
			Pen redpen = new Pen(Color.Red, 2);
			Pen blackpen = new Pen(Color.FromArgb(255, 0x93, 0x93, 0x93), 2);

			// While being created, the table shows on screen as a yellow area with a red border;
			// printing draws nothing for it.
			if (this._state == ItiLabelTableState.CREATING)
			{
				if (!bprint)
				{
					graphics.FillRectangle(yellowbrush, region);
					graphics.DrawRectangle(redpen, region.X, region.Y, region.Width, region.Height);
				}
			}
			else
			{
				// Cell size in screen units; the margins are scaled by the zoom because the region
				// already is. Example: zoom 2, width 100, 3 columns and margin 5 give a region 200
				// wide and cells (200 - 20) / 3 = 60 wide.
				SizeF cell = new SizeF((region.Width - this.m_hMargin * (this.m_nNumColumns - 1) * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)) / this.m_nNumColumns,
						(region.Height - this.m_vMargin * (this.m_nNumRows - 1) * (ItiApp.IsProcessCommandLine ? 1f: ItiApp.MainFrame.Document.m_fZoom)) / this.m_nNumRows);

				if (!bprint)
				{
					// On screen, every cell is filled gray first.
					for (int row = 0; row < this.m_nNumRows; row++)
					{
						float top = region.Y + (cell.Height + this.m_vMargin * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)) * row;
						for (int col = 0; col < this.m_nNumColumns; col++)
						{
							float left = region.X + (cell.Width + this.m_hMargin * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)) * col;
							RectangleF newreg = new RectangleF(left, top, cell.Width, cell.Height);
							graphics.FillRectangle(blkbrush, newreg);
						}
					}
				}

				// Borders are drawn in a second pass, after all fills and on top of them.
				if (!bprint)
				{
					for (int row = 0; row < this.m_nNumRows; row++)
					{
						float top = region.Y + (cell.Height + this.m_vMargin * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)) * row;
						for (int col = 0; col < this.m_nNumColumns; col++)
						{
							float left = region.X + (cell.Width + this.m_hMargin * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)) * col;
							graphics.DrawRectangle(blackpen, left, top, cell.Width, cell.Height);
						}
					}
				}

				// Zoom is reapplied in a nested container for the items; that container is ended
				// before the focus highlight, which is drawn in the unzoomed screen space like the
				// grid.
				GraphicsContainer gc = graphics.BeginContainer();
				if (!ItiApp.IsProcessCommandLine)
				{
					graphics.ScaleTransform(ItiApp.MainFrame.Document.m_fZoom, ItiApp.MainFrame.Document.m_fZoom);
				}

				// Items are drawn kind by kind, labels first and QR codes last, so later kinds
				// paint over earlier ones where they overlap.
				foreach (ItiRect detail in this.m_listRects)
				{
					// Items in the focus-cell template are skipped here because, during editing,
					// they are also in the document's object list and drawn there.
					if (NewCellRects.IndexOf(detail) > -1)
						continue;

					// Items are hidden when the table is narrower or shorter than one margin.
					if (Region.Width < this.m_hMargin || Region.Height < this.m_vMargin)
						continue;

					detail.Draw(sender, graphics, bprint, bPDF);
				}
				foreach (ItiCheck itichk in this.m_listChecks)
				{
					if (NewCellChecks.IndexOf(itichk) > -1)
						continue;

					if (Region.Width < this.m_hMargin || Region.Height < this.m_vMargin)
						continue;

					itichk.Draw(sender, graphics, bprint, bPDF);
				}

				foreach (ItiShape itishape in this.m_listShapes)
				{
					if (NewCellShapes.IndexOf(itishape) > -1)
						continue;

					if (Region.Width < this.m_hMargin || Region.Height < this.m_vMargin)
						continue;

					itishape.Draw(sender, graphics, bprint, bPDF);
				}

				foreach (ItiImage itiimage in this.m_listImages)
				{
					if (NewCellImages.IndexOf(itiimage) > -1)
						continue;

					if (Region.Width < this.m_hMargin || Region.Height < this.m_vMargin)
						continue;

					itiimage.Draw(sender, graphics, bprint, bPDF);
				}
				foreach (ItiQRCode itiqrcode in m_listQrcode)
				{
					if (NewCellQrcode.IndexOf(itiqrcode) > -1)
						continue;

					if (Region.Width < this.m_hMargin || Region.Height < this.m_vMargin)
						continue;

					itiqrcode.Draw(sender, graphics, bprint, bPDF);
				}

				graphics.EndContainer(gc);
				// The focus highlight is drawn after the items, on top of them, and only on
				// screen.
				if (this._state == ItiLabelTableState.EDITING)
				{
					if (ForcedRowIdx == -1 || ForcedColIdx == -1)
					{
						// A table left in EDITING without a focus cell drops back to NORMAL the
						// next time it is drawn.
						this._state = ItiLabelTableState.NORMAL;
					}
					else
					{
						// The focus cell rectangle is computed the same way as the grid cells
						// above.
						RectangleF _f1 = new RectangleF(region.Left + (cell.Width + this.m_hMargin * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)) * ForcedColIdx, region.Top + (cell.Height + this.m_vMargin * (ItiApp.IsProcessCommandLine ? 1f : ItiApp.MainFrame.Document.m_fZoom)) * ForcedRowIdx, cell.Width, cell.Height);
						if (!bprint)
						{
							graphics.FillRectangle(yellowbrush, _f1);
							graphics.DrawRectangle(redpen, _f1.X, _f1.Y, _f1.Width, _f1.Height);
						}
					}
				}
			}

			redpen.Dispose();
			redpen = null;
			yellowbrush.Dispose();
			yellowbrush = null;

			graphics.EndContainer(gc1);
		}

		/// <summary>
		/// A label table cannot be rotated.
		/// </summary>
		public override bool CanRotate
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// This object reports true unconditionally.
        /// </summary>
        public override bool MustGenerateRegionChange
        {
            get
            {
                return true;
            }
        }

		public override bool IsNoBackColor
		{
			get
			{
				// An empty table reports no back color only when its transparency is 100.
				// Otherwise it reports the labels' shared setting, or false when they differ.
				if (m_listRects.Count == 0)
				{
					return (int)this.m_nTransparent == 100;
				}

				// nocolor becomes false as soon as one label differs from the first label's
				// setting.
				bool nocolor = true;
				bool tmpnocolor = m_listRects[0].IsNoBackColor;
				foreach (ItiRect rect in m_listRects)
				{
					if (tmpnocolor != rect.IsNoBackColor)
					{
						nocolor = false;
						break;
					}
				}
				if (nocolor)
				{
					return tmpnocolor;
				}
				else
				{
					return false;
				}
			}
			set
			{
				// True sets transparency to 100 and false sets it to 0, and every label takes the
				// same setting, so the getter then returns the value just set.
				this.m_nTransparent = value == true ? 100 : 0;
				foreach (ItiRect rect in m_listRects)
				{
					rect.IsNoBackColor = value;
				}
			}
		}

		/// <summary>
		/// The property sheet shown for this object is ItiPrpLabelTable.
		/// </summary>
		public override Type GetPropertyType()
		{
			return typeof(BelneTo.PropSheet.Commons.ItiPrpLabelTable);
		}

		/// <summary>
		/// Runs after the formatter has read all fields, before the loaded object is used.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{ 
			// A focus cell is never restored from a file; editing must be entered again after
			// loading.
			ForcedColIdx = ForcedRowIdx = -1;// 20151209

			// Lists added in later file versions are null after loading older files, so they are
			// created empty here.
			if (m_listShapes == null)
			{
				m_listShapes = new List<ItiShape>();
			}
			if (m_listImages == null)
			{
				m_listImages = new List<ItiImage>();
			}
			if (m_listChecks == null)
			{
				m_listChecks = new List<ItiCheck>();
			}
			if (m_listQrcode == null)
			{
				m_listQrcode = new List<ItiQRCode>();
			}

			if (NewCellRects == null)
			{
				NewCellRects = new List<ItiRect>();
			}
			if (NewCellShapes == null)
			{
				NewCellShapes = new List<ItiShape>();
			}
			if (NewCellImages == null)
			{
				NewCellImages = new List<ItiImage>();
			}
			if (NewCellChecks == null)
			{
				NewCellChecks = new List<ItiCheck>();
			}
			if (NewCellQrcode == null)
			{
				NewCellQrcode = new List<ItiQRCode>();
			}
			// Files from before version 6 have no stored state, so NORMAL is forced.
			if (ItiApp.TPVersion < ItiApp.ItiTPVersion.ItiTPVersion6)
			{
				_state = ItiLabelTableState.NORMAL;
			}
			// A table loaded without a document is attached to the app's current document: the
			// command-line document or the main frame's document.
			if(m_pDocument == null) 
				m_pDocument = ItiApp.IsProcessCommandLine? ItiApp.itiDoc.TabDocument : ItiApp.MainFrame.Document;
		}
	}
}
