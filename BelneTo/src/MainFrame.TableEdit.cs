/*
 * Context-menu handlers for the spreadsheet that holds a document's table. Deleting columns
 * re-indexes drawing objects bound to table fields. Sorting reorders whole rows by one column.
 * Copy and clear act on the current selection while keeping column 0 out. Row insertion adds rows
 * with check cells in column 0. Handlers that change the table record an undo action through
 * Document.m_itiTable.AddAction before editing the sheet. The shared nColumnIdx field picks the
 * sort column, and ColumnDelete_TableLink and contextRowInsert_Click reset it to -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Itipro;
using BelneTo;
using BelneTo.PropSheet;
using BelneTo.Objects;
using BelneTo.Dialogs;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using BelneTo.PropSheet.Commons;

namespace BelneTo
{
	partial class MainFrame : Form, IMessageFilter
    {
		#region コンテキストメニューコマンド

		#region テーブル オブジェクトの列に対するコマンド


		/// <summary>
		/// Objects with TableFieldIndex &gt; 0 whose index falls in [nBegin, nBegin + nCount) are
		/// unbound with -1, and later ones shift down by nCount. For example, nBegin = 2 and nCount
		/// = 3 clear indexes 2, 3 and 4, turn 6 into 3, and leave 1 alone. Indexes of 0 or below
		/// are never touched.
		/// </summary>
		public void ColumnDelete_TableLink(int nBegin, int nCount)
		{
			ItiRect itiRect = null;
			ItiTableLink itiTableLink = null;
			ItiCheck itiCheck = null;
			ItiQRCode itiQRCode = null;
			ItiImage itiImage = null;
			foreach (ItiDrawObject obj in Document.m_listObjects)
			{
				//ダメージ領域
				if (obj is ItiRect)
				{
					itiRect = obj as ItiRect;
					if (itiRect.TableFieldIndex > 0)
					{
						if ((nBegin <= (itiRect.TableFieldIndex)) && (itiRect.TableFieldIndex < (nBegin + nCount)))
						{
							itiRect.TableFieldIndex = -1;
						}
						else if (itiRect.TableFieldIndex >= (nBegin + nCount))
						{
							itiRect.TableFieldIndex = itiRect.TableFieldIndex - nCount;
						}
					}
				}
				//テーブルリンク
				if (obj is ItiTableLink)
				{
					// If the list holds several table links, the last one found is the one
					// adjusted and possibly removed below.
					itiTableLink = obj as ItiTableLink;
				}
				//チェックボックス
				if (obj is ItiCheck)
				{
					itiCheck = obj as ItiCheck;
					if (itiCheck.TableFieldIndex > 0)
					{
						if ((nBegin <= (itiCheck.TableFieldIndex)) && (itiCheck.TableFieldIndex < (nBegin + nCount)))
						{
							itiCheck.TableFieldIndex = -1;
						}
						else if (itiCheck.TableFieldIndex >= (nBegin + nCount))
						{
							itiCheck.TableFieldIndex = itiCheck.TableFieldIndex - nCount;
							itiCheck.Refresh();
						}
					}
				}
				//QRコード
				if (obj is ItiQRCode)
				{
					itiQRCode = obj as ItiQRCode;
					if (itiQRCode.TableFieldIndex > 0)
					{
						if ((nBegin <= (itiQRCode.TableFieldIndex)) && (itiQRCode.TableFieldIndex < (nBegin + nCount)))
						{
							itiQRCode.TableFieldIndex = -1;
						}
						else if (itiQRCode.TableFieldIndex >= (nBegin + nCount))
						{
							itiQRCode.TableFieldIndex = itiQRCode.TableFieldIndex - nCount;
							itiQRCode.Refresh();
						}
					}
				}
				//イメージ
				if (obj is ItiImage)
				{
					itiImage = obj as ItiImage;
					if (itiImage.TableFieldIndex > 0)
					{
						if ((nBegin <= (itiImage.TableFieldIndex)) && (itiImage.TableFieldIndex < (nBegin + nCount)))
						{
							itiImage.TableFieldIndex = -1;
						}
						else if (itiImage.TableFieldIndex >= (nBegin + nCount))
						{
							itiImage.TableFieldIndex = itiImage.TableFieldIndex - nCount;
							itiImage.Refresh();
						}
					}
				}
			}
			// Starts true so that, with no table link, only the sheet's column count decides
			// whether removal happens.
			bool bIsSelectedData = true;
			if (itiTableLink != null)
			{
				itiTableLink.RemoveColumns(nBegin, nCount);
				bIsSelectedData = itiTableLink.AssignCellLabel();
			}
			// The table link is dropped when fewer than two columns remain or AssignCellLabel
			// reports false.
			if (SpreadMain.ActiveSheet.ColumnCount < 2 || !bIsSelectedData)
			{
				//テーブルエリアを消去
				Document.m_listObjects.Remove(itiTableLink as ItiDrawObject);

				// A removed link is also taken out of the selection, and the property panel is
				// cleared once nothing stays selected.
				if (View.SelctedObjectAll.IndexOf(itiTableLink as ItiDrawObject) != -1)
				{
					View.SelctedObjectAll.Remove(itiTableLink as ItiDrawObject);
					if (View.ObjectCount < 1)
					{
						ClearProperty();
					}
				}
			}
			RefreshObjects(false);
			ShowProperty();
			// The modified flag is raised here only when the document has a background image.
			if (Document.BackgroundImage != null)
			{
				ItiApp.MainFrame._iti6document.IsModified = true;
			}
			UpdateToolStrip();
			this.nColumnIdx = -1;
		}
		void contextColumnSortUp_Click(object sender, EventArgs e)
		{
			if (SpreadMain == null || SpreadMain.ActiveSheet == null)
			{
				return;
			}
			// The undo snapshot covers the whole sheet, because every row may move.
			CellRange rangeTableData = new CellRange(0, 0, SpreadMain.ActiveSheet.Rows.Count, SpreadMain.ActiveSheet.Columns.Count);

			Document.m_itiTable.AddAction(rangeTableData);

			// 並び替え
			List<int> numList = new List<int>(SpreadMain.ActiveSheet.Rows.Count);
			List<object> objList = new List<object>(SpreadMain.ActiveSheet.Rows.Count);
			// Each row number is paired with its value in column nColumnIdx, so moving a value
			// also moves the row it came from.
			for (int row = 0; row < SpreadMain.ActiveSheet.Rows.Count; row++)
			{
				numList.Add(row);
				objList.Add(SpreadMain.ActiveSheet.Cells[row, this.nColumnIdx].Value);
			}

			// Exchange sort: for each i, any later j that tableCompareFunction ranks before i
			// (result > 0) is swapped in, along with its row number. For values [3,1,2] and rows
			// [0,1,2], the result is values [1,2,3] and rows [1,2,0], so numList[k] is the
			// original row that lands at position k.
			for (int i = 0; i < objList.Count - 1; i++)
			{

				for (int j = i + 1; j < objList.Count; j++)
				{
					if (tableCompareFunction(objList[i], objList[j]) > 0)
					{
						object objTmp;
						objTmp = objList[i];
						objList[i] = objList[j];
						objList[j] = objTmp;

						objTmp = numList[i];
						numList[i] = numList[j];
						numList[j] = (int)objTmp;
					}
				}
			}
			//テーブルデータ更新
			object[][] arrTableData = new object[SpreadMain.ActiveSheet.Rows.Count][];
			// All values are copied first because the sheet is overwritten in place, and reading
			// it directly would pick up rows already moved.
			for (int row = 0; row < SpreadMain.ActiveSheet.Rows.Count; row++)
			{
				arrTableData[row] = new object[SpreadMain.ActiveSheet.Columns.Count];
				for (int col = 0; col < SpreadMain.ActiveSheet.Columns.Count; col++)
				{
					arrTableData[row][col] = SpreadMain.ActiveSheet.Cells[row, col].Value;
				}
			}
			for (int row = 0; row < SpreadMain.ActiveSheet.Rows.Count; row++)
			{
				for (int col = 0; col < SpreadMain.ActiveSheet.Columns.Count; col++)
				{
					// New row k takes every column of original row numList[k].
					SpreadMain.ActiveSheet.Cells[row, col].Value = arrTableData[numList[row]][col];
				}

			}
			RefreshObjects(false);
		}




		#region コピー / 貼り付け / 切り取り / クリア
		/// <summary>
		/// 列コピー
		/// </summary>
		void contextColumnCopy_Click(object sender, EventArgs e)
		{
			bool bFixedColSelected = false;
			CellRange[] currentSelections = SpreadMain.ActiveSheet.GetSelections();
			foreach (CellRange curren in currentSelections)
			{
				// A selection starting at column 0 is flagged, so the whole copy is skipped. A
				// whole-row selection with Column and ColumnCount both -1 sums to -2 and is not
				// flagged.
				if (curren.Column <= 0 && 0 <= curren.Column + curren.ColumnCount)
				{
					bFixedColSelected = true;
					break;
				}
			}
			if (bFixedColSelected)
			{
				return;
			}

			SheetView sheet = Document.m_itiTable.m_sheet;
			if (currentSelections.Length < 1)
			{
				return;
			}
			// Only the first selection is copied, and a count of -1 on either axis is widened to
			// the full sheet.
			int row = currentSelections[0].Row;
			int col = currentSelections[0].Column;
			int rowCount = currentSelections[0].RowCount;
			int clomnCount = currentSelections[0].ColumnCount;
			if (rowCount == -1)
			{
				row = 0;
				rowCount = SpreadMain.ActiveSheet.Rows.Count;
			}
			if (clomnCount == -1)
			{
				col = 0;
				clomnCount = SpreadMain.ActiveSheet.Columns.Count;
			}
			SpreadMain.ActiveSheet.ClipboardCopy(new CellRange(row, col, rowCount, clomnCount));

		}
		/// <summary>
		/// 列クリア
		/// </summary>
		void contextColumnClear_Click(object sender, EventArgs e)
		{
			// Runs only when the column index from the context menu is 1 or more.
			if (this.nColumnIdx >= 1)
			{
				CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
				if (currentSelection == null)
				{
					return;
				}
				// The undo action records the selection as it was, before it is narrowed away from
				// column 0.
				Document.m_itiTable.AddAction(currentSelection);
				// A whole-row selection is replaced by columns 1 through the last one.
				if (currentSelection.Column == -1 || currentSelection.ColumnCount == -1)
				{
					SpreadMain.ActiveSheet.ClearSelection();
					SpreadMain.ActiveSheet.AddSelection(currentSelection.Row, 1, currentSelection.RowCount, SpreadMain.ActiveSheet.ColumnCount - 1);
				}
				else
				{
					// A selection of column 0 alone clears nothing. A wider one starting at 0
					// loses column 0, so columns 0 to 2 become columns 1 to 2.
					if (currentSelection.Column == 0 && currentSelection.ColumnCount == 1)
					{
						SpreadMain.ActiveSheet.ClearSelection();
						return;
					}
					else if (currentSelection.Column == 0 && currentSelection.ColumnCount > 1)
					{
						SpreadMain.ActiveSheet.ClearSelection();
						SpreadMain.ActiveSheet.AddSelection(currentSelection.Row, 1, currentSelection.RowCount, currentSelection.ColumnCount - 1);
					}
				}

				SheetView sheet = Document.m_itiTable.m_sheet;
				// With more than one column-header row, the header is switched off around the
				// simulated Delete key and then switched back on.
				if (sheet.ColumnHeaderRowCount > 1)
				{
					Document.m_itiTable.SetHeader(false);
					Document.m_itiTable.KeyDown(new KeyEventArgs(Keys.Delete));
					Document.m_itiTable.SetHeader(true);
				}
				else
				{
					Document.m_itiTable.KeyDown(new KeyEventArgs(Keys.Delete));
				}
				if (Document.BackgroundImage != null)
				{
					ItiApp.MainFrame._iti6document.IsModified = true;
				}
				ItiApp.MainFrame.UpdateToolStrip();
			}
		}

		#endregion

		#endregion

		#region テーブル オブジェクトの行に対するコマンド

		/// <summary>
		/// 行挿入
		/// </summary>
		private void contextRowInsert_Click(object sender, EventArgs e)
		{
			if (this.nRowIdx >= 0)
			{
				CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
				int beginPosision = 0;
				int rowCount = 0;
				// Without a selection, one row is inserted at the row where the menu was opened.
				if (currentSelection == null)
				{
					beginPosision = nRowIdx;
					rowCount = 1;
				}
				else if (currentSelection.Row == -1 || currentSelection.RowCount == -1)
				{
					// A whole-column selection covers every row, so as many rows as the sheet
					// has are inserted at row 0.
					beginPosision = 0;
					rowCount = SpreadMain.ActiveSheet.RowCount;
				}
				else
				{
					beginPosision = currentSelection.Row;
					rowCount = currentSelection.RowCount;
				}
				// The undo range spans whole rows (-1 columns) and is recorded as InsertRows
				// before the rows exist.
				CellRange rangeRow = new CellRange(beginPosision, -1, rowCount, -1);

				Document.m_itiTable.AddAction(rangeRow, ItiUnRedoAction.InsertRows);

				SpreadMain.ActiveSheet.Rows.Add(beginPosision, rowCount);
				CustomCellType cellType;

				//１～右端
				cellType = new CustomCellType();
				// One cell-type instance with format "N" is shared by columns 1 to the last in
				// every new row.
				cellType.FormatString = "N";
				for (int i = 0; i < rowCount; i++)
				{
					for (int j = 1; j < SpreadMain.ActiveSheet.Columns.Count; j++)
					{
						SpreadMain.ActiveSheet.Cells[beginPosision + i, j].CellType = cellType;
					}
				}
				//0列目はチェックボックス
				var typeCheck = new CustomCheckCellType();
				// Column 0 of each new row becomes a check cell set to true.
				for (int i = beginPosision; i < beginPosision + rowCount; i++)
				{
					SpreadMain.ActiveSheet.Cells[i, 0].CellType = typeCheck;
					SpreadMain.ActiveSheet.SetValue(i, 0, true);
				}

				SpreadMain.ActiveSheet.ClearSelection();
				if (Document.BackgroundImage != null)
				{
					ItiApp.MainFrame._iti6document.IsModified = true;
				}
				RefreshObjects(false);
				ShowProperty();
				UpdateToolStrip();
				SpreadMain.Focus();

				//前回の列選択インデックスリセット
				this.nColumnIdx = -1;
			}
		}

		#endregion
		#endregion
	}
}
