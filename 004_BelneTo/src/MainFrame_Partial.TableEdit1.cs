using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Itipro;
using BelneTo;
using BelneTo.Docs;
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
		/// Realigns the field bindings of placed layout objects after columns
		/// nBegin..nBegin+nCount-1 are removed. For example, with nBegin=3 and nCount=2, indexes 3
		/// and 4 become -1 (unbound), 5 becomes 3, and 2 stays as it is.
		/// </summary>
		public void ColumnDelete_TableLink(int nBegin, int nCount)
		{
			ItiRect itiRect = null;
			ItiTableLink itiTableLink = null;
			ItiCheck itiCheck = null;
			ItiQRCode itiQRCode = null;
			ItiImage itiImage = null;
			// Only the last ItiTableLink met in this loop is kept in itiTableLink and processed
			// below.
			foreach (ItiDrawObject obj in Document.m_listObjects)
			{
				//ダメージ領域
				if (obj is ItiRect)
				{
					itiRect = obj as ItiRect;
					// Index 0 is the check-box column and negative means unbound, so only bindings
					// of 1 or more are adjusted.
					if (itiRect.TableFieldIndex > 0)
					{
						if ((nBegin <= (itiRect.TableFieldIndex)) && (itiRect.TableFieldIndex < (nBegin + nCount)))
						{
							// The bound column itself was deleted, so the object is left without a
							// field.
							itiRect.TableFieldIndex = -1;
						}
						else if (itiRect.TableFieldIndex >= (nBegin + nCount))
						{
							// Bindings to the right of the removed range move left by the number
							// of removed columns.
							itiRect.TableFieldIndex = itiRect.TableFieldIndex - nCount;
						}
					}
				}
				//テーブルリンク
				if (obj is ItiTableLink)
				{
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
			// Stays true when no table link object exists, so then only the column count decides
			// whether to remove the table area.
			bool bIsSelectedData = true;
			if (itiTableLink != null)
			{
				itiTableLink.RemoveColumns(nBegin, nCount);
				bIsSelectedData = itiTableLink.AssignCellLabel();
			}
			// Fewer than 2 columns means only column 0 is left, so the table area has no data
			// column to show. It is also removed when AssignCellLabel reports false.
			if (SpreadMain.ActiveSheet.ColumnCount < 2 || !bIsSelectedData)
			{
				//テーブルエリアを消去
				Document.m_listObjects.Remove(itiTableLink as ItiDrawObject);

				// The removed object is also dropped from the selection, and the property sheet is
				// cleared once nothing is selected.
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
			if (Document.BackgroundImage != null)
			{
				ItiApp.MainFrame._iti6document.IsModified = true;
			}
			UpdateToolStrip();
			// The remembered column index refers to the old layout, so it is reset.
			this.nColumnIdx = -1;
		}
		/// <summary>
		/// Two strings that both parse as double compare as numbers, so "9" sorts before "10".
		/// Otherwise they use string CompareTo. Any pair that is not two strings compares as 0, so
		/// such cells are never swapped.
		/// </summary>
		int tableCompareFunction(object t1, object t2)
		{
			if (t1 is string && t2 is string)
			{
				double d1, d2;
				if (double.TryParse(t1 as string, out d1) && double.TryParse(t2 as string, out d2))
				{
					return d1.CompareTo(d2);
				}
				else
				{
					return (t1 as string).CompareTo(t2 as string);
				}

			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// Sorts every row ascending by the column in nColumnIdx, moving whole rows.
		/// </summary>
		void contextColumnSortUp_Click(object sender, EventArgs e)
		{
			if (SpreadMain == null || SpreadMain.ActiveSheet == null)
			{
				return;
			}
			CellRange rangeTableData = new CellRange(0, 0, SpreadMain.ActiveSheet.Rows.Count, SpreadMain.ActiveSheet.Columns.Count);

			// The whole table is recorded for undo before any cell changes.
			Document.m_itiTable.AddAction(rangeTableData);

			// 並び替え
			List<int> numList = new List<int>(SpreadMain.ActiveSheet.Rows.Count);
			// numList follows each value through the swaps, so afterwards numList[k] is the
			// original row that belongs at position k.
			List<object> objList = new List<object>(SpreadMain.ActiveSheet.Rows.Count);
			for (int row = 0; row < SpreadMain.ActiveSheet.Rows.Count; row++)
			{
				numList.Add(row);
				objList.Add(SpreadMain.ActiveSheet.Cells[row, this.nColumnIdx].Value);
			}

			// Exchange sort: each pass brings the smallest remaining value to position i, taking
			// O(n²) comparisons.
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
			// All cell values are copied out first, because writing rows in place would overwrite
			// source rows that are still to be read.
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
					// Row k receives the whole original row numList[k].
					SpreadMain.ActiveSheet.Cells[row, col].Value = arrTableData[numList[row]][col];
				}

			}
			RefreshObjects(false);
		}
		/// <summary>
		/// Same as the ascending sort, but the swap test is reversed so larger values come first.
		/// </summary>
		void contextColumnSortDown_Click(object sender, EventArgs e)
		{
			if (SpreadMain == null || SpreadMain.ActiveSheet == null)
			{
				return;
			}
			CellRange rangeTableData = new CellRange(0, 0, SpreadMain.ActiveSheet.Rows.Count, SpreadMain.ActiveSheet.Columns.Count);

			Document.m_itiTable.AddAction(rangeTableData);

			// 並び替え
			List<int> numList = new List<int>(SpreadMain.ActiveSheet.Rows.Count);
			List<object> objList = new List<object>(SpreadMain.ActiveSheet.Rows.Count);
			for (int row = 0; row < SpreadMain.ActiveSheet.Rows.Count; row++)
			{
				numList.Add(row);
				objList.Add(SpreadMain.ActiveSheet.Cells[row, this.nColumnIdx].Value);
			}

			for (int i = 0; i < objList.Count - 1; i++)
			{
				for (int j = i + 1; j < objList.Count; j++)
				{
					// A swap happens when the earlier value is smaller, giving descending order.
					if (tableCompareFunction(objList[i], objList[j]) < 0)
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
					SpreadMain.ActiveSheet.Cells[row, col].Value = arrTableData[numList[row]][col];
				}

			}
			RefreshObjects(false);

		}

		/// <summary>
		/// Appends new columns at the right end. How many depends on the selection. Column 0 is
		/// never counted.
		/// </summary>
		private void contextColumnAdd_Click(object sender, EventArgs e)
		{
			CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
			int beginPosision = 0;
			int columnCount = 0;
			// With no selection, one column is added for the column the menu was opened on.
			if (currentSelection == null)
			{
				beginPosision = this.nColumnIdx;
				columnCount = 1;
			}
			else if (currentSelection.Column == -1 || currentSelection.ColumnCount == -1)
			{
				// A whole-sheet or whole-row selection counts every column except column 0.
				beginPosision = 1;
				columnCount = SpreadMain.ActiveSheet.ColumnCount - 1;
			}
			else
			{
				if (currentSelection.Column == 0 && currentSelection.ColumnCount == 1)
				{
					// Only column 0 is selected, so there is nothing to add and the command ends.
					SpreadMain.ActiveSheet.ClearSelection();
					return;
				}
				else if (currentSelection.Column == 0 && currentSelection.ColumnCount > 1)
				{
					beginPosision = 1;
					// Column 0 is dropped from a selection that starts there. For example, columns
					// 0..3 give 3 new columns.
					columnCount = currentSelection.ColumnCount - 1;
				}
				else
				{
					beginPosision = currentSelection.Column;
					columnCount = currentSelection.ColumnCount;
				}
			}

			// The undo range starts at the current column count, which is where the new columns
			// will appear.
			CellRange rangeColumn = new CellRange(-1, SpreadMain.ActiveSheet.ColumnCount, -1, columnCount);

			//テーブルデータ
			Document.m_itiTable.AddAction(rangeColumn, ItiUnRedoAction.AddColumns);

			SheetView sheet = Document.m_itiTable.m_sheet;
			// With more than one column header row, the header is switched off while the column
			// count changes and switched back on afterwards.
			if (sheet.ColumnHeaderRowCount > 1)
			{
				Document.m_itiTable.SetHeader(false);
				SpreadMain.ActiveSheet.ColumnCount += columnCount;
				Document.m_itiTable.SetHeader(true);
			}
			else
			{
				SpreadMain.ActiveSheet.ColumnCount += columnCount;
			}
			CustomCellType cellType;
			cellType = new CustomCellType();
			cellType.FormatString = "N";
			for (int i = 0; i < SpreadMain.ActiveSheet.Rows.Count; i++)
			{
				for (int j = 0; j < columnCount; j++)
				{
					SpreadMain.ActiveSheet.Cells[i, beginPosision + j + 1].CellType = cellType;
				}
			}
			// Keeps the field bindings of layout objects in step with the new columns.
			ColumnAdd_TableLink(beginPosision, columnCount);
			SpreadMain.Focus();
			SpreadMain.ActiveSheet.ClearSelection();
		}
		private void contextTableColumn_Opening(object sender, CancelEventArgs e)
		{
			// Fewer than 2 columns means only the check-box column exists, so only adding and
			// sorting are offered.
			if (SpreadMain.ActiveSheet.ColumnCount < 2)
			{
				// 列編集
				this.contextColumnAdd.Enabled = true;	// 列追加
				this.contextColumnSortUp.Enabled = true;	// 昇順
				this.contextColumnSortDown.Enabled = true;	// 降順
				this.contextColumnInsert.Enabled = false;		// 列挿入
				this.contextColumnCopy.Enabled = false;	// コピー
				this.contextColumnClear.Enabled = false;	// クリア
				this.contextColumnDelete.Enabled = false;	// 削除
				this.contextColumnCut.Enabled = false;	// 切り取り
				// 編集
				this.contextColumnUndo.Enabled = false;	// アンドゥ
				this.contextColumnRedo.Enabled = false;	// リドゥ
				this.contextColumnPaste.Enabled = false;	// 貼り付け
				this.contextColumnUndo.Text = "元に戻す(&U)";
				this.contextColumnRedo.Text = "繰り返す(&R)";
			}
			else
			{
				CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
				DataObject clipBoard = (DataObject)Clipboard.GetDataObject();
				// Paste is offered only when the clipboard holds cell data of the expected type.
				bool bIsCopyEnabled = clipBoard.GetDataPresent(typeof(CellInfoRange));

				// 編集
				this.contextColumnUndo.Enabled = Document.m_itiTable.CanUndo();
				this.contextColumnRedo.Enabled = Document.m_itiTable.CanRedo();
				this.contextColumnUndo.Text = this.contextColumnUndo.Enabled ? ("元に戻す(&U) -" + Document.m_itiTable.GetUndoActionName()) : ("元に戻す(&U)");
				this.contextColumnRedo.Text = this.contextColumnRedo.Enabled ? ("繰り返す(&R) -" + Document.m_itiTable.GetRedoActionName()) : ("繰り返す(&R)");
				this.contextColumnPaste.Enabled = bIsCopyEnabled;
				this.contextColumnInsert.Enabled = true;
				this.contextColumnCopy.Enabled = true;
				this.contextColumnClear.Enabled = true;
				// Delete is disabled when deleting the selection would leave fewer than 2 columns,
				// that is, only column 0.
				if (SpreadMain.ActiveSheet.ColumnCount == 2 || (SpreadMain.ActiveSheet.ColumnCount - currentSelection.ColumnCount) < 2)
				{
					this.contextColumnDelete.Enabled = false;
				}
				else
				{
					this.contextColumnDelete.Enabled = true;
				}
				this.contextColumnCut.Enabled = true;

			}
			// テーブルロック
			if (Document.m_itiTable.m_bTableDataLinked)
			{
				this.contextColumnUndo.Enabled = false;	// アンドゥ
				this.contextColumnRedo.Enabled = false;	// リドゥ
				this.contextColumnInsert.Enabled = false;		// 列挿入
				this.contextColumnDelete.Enabled = false;	// 削除
				this.contextColumnAdd.Enabled = false;	// 列追加
				this.contextColumnSortUp.Enabled = false;	// 昇順
				this.contextColumnSortDown.Enabled = false;	// 降順
				// 編集
				this.contextColumnCopy.Enabled = false;	// コピー
				this.contextColumnPaste.Enabled = false;	// 貼り付け
				this.contextColumnCut.Enabled = false;	// 切り取り
				this.contextColumnClear.Enabled = false;	// クリア
			}
		}

		/// <summary>
		/// Inserts blank columns before the selected column. Column 0 stays in front because of the
		/// guard below.
		/// </summary>
		private void contextColumnInsert_Click(object sender, EventArgs e)
		{
			CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
			int beginPosision = 0;
			int columnCount = 0;
			if (currentSelection == null)
			{
				beginPosision = this.nColumnIdx;
				columnCount = 1;
			}
			else if (currentSelection.Column == -1 || currentSelection.ColumnCount == -1)
			{
				beginPosision = 1;
				columnCount = SpreadMain.ActiveSheet.ColumnCount - 1;
			}
			else
			{
				if (currentSelection.Column == 0 && currentSelection.ColumnCount == 1)
				{
					SpreadMain.ActiveSheet.ClearSelection();
					return;
				}
				else if (currentSelection.Column == 0 && currentSelection.ColumnCount > 1)
				{
					beginPosision = 1;
					columnCount = currentSelection.ColumnCount - 1;
				}
				else
				{
					beginPosision = currentSelection.Column;
					columnCount = currentSelection.ColumnCount;
				}
			}
			// Nothing may be inserted before the check-box column.
			if (beginPosision == 0)
			{
				return;
			}
			// The undo range is where the new columns will be inserted.
			CellRange rangeColumn = new CellRange(-1, beginPosision, -1, columnCount);

			Document.m_itiTable.AddAction(rangeColumn, ItiUnRedoAction.InsertColumns);

			SheetView sheet = Document.m_itiTable.m_sheet;
			if (sheet.ColumnHeaderRowCount > 1)
			{
				Document.m_itiTable.SetHeader(false);
				SpreadMain.ActiveSheet.Columns.Add(beginPosision, columnCount);
				var cellType = new CustomCellType();
				cellType.FormatString = "N";
				for (int col = beginPosision; col < beginPosision + columnCount; col++)
				{
					for (int row = 0; row < SpreadMain.ActiveSheet.Rows.Count; row++)
					{
						SpreadMain.ActiveSheet.Cells[row, col].CellType = cellType;
					}
				}
				Document.m_itiTable.SetHeader(true);
			}
			else
			{
				SpreadMain.ActiveSheet.Columns.Add(beginPosision, columnCount);
				var cellType = new CustomCellType();
				cellType.FormatString = "N";
				for (int col = beginPosision; col < beginPosision + columnCount; col++)
				{
					for (int row = 0; row < SpreadMain.ActiveSheet.Rows.Count; row++)
					{
						SpreadMain.ActiveSheet.Cells[row, col].CellType = cellType;
					}
				}
			}
			// The new columns get the "N" cell type again after the header has been restored.
			var cellType2 = new CustomCellType();
			cellType2.FormatString = "N";
			for (int row = 0; row < SpreadMain.ActiveSheet.Rows.Count; row++)
			{
				for (int col = 0; col < columnCount; col++)
				{
					SpreadMain.ActiveSheet.Cells[row, beginPosision + col].CellType = cellType2;
				}
			}
			// Moves the bindings of objects sitting on or right of the insert point.
			ColumnInsert_TableLink(beginPosision, columnCount);
			SpreadMain.Focus();
			SpreadMain.ActiveSheet.ClearSelection();
		}

		private void contextColumnDelete_Click(object sender, EventArgs e)
		{
			// Column 0 (the check boxes) can never be deleted, and neither can anything while no
			// column is remembered.
			if (this.nColumnIdx >= 1)
			{
				CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
				int beginPosision = 0;
				int columnCount = 0;
				if (currentSelection == null)
				{
					beginPosision = this.nColumnIdx;
					columnCount = 1;
				}
				else if (currentSelection.Column == -1 || currentSelection.ColumnCount == -1)
				{
					beginPosision = 1;
					columnCount = SpreadMain.ActiveSheet.ColumnCount - 1;
				}
				else
				{
					if (currentSelection.Column == 0 && currentSelection.ColumnCount == 1)
					{
						SpreadMain.ActiveSheet.ClearSelection();
						return;
					}
					else if (currentSelection.Column == 0 && currentSelection.ColumnCount > 1)
					{
						beginPosision = 1;
						columnCount = currentSelection.ColumnCount - 1;
					}
					else
					{
						beginPosision = currentSelection.Column;
						columnCount = currentSelection.ColumnCount;
					}
				}

				SheetView sheet = Document.m_itiTable.m_sheet;
				CellRange rangeColumn = new CellRange(-1, beginPosision, -1, columnCount);

				// The deletion is recorded for undo before the columns are removed.
				Document.m_itiTable.AddAction(rangeColumn, ItiUnRedoAction.DeleteColumns);

				// When a table or label object exists, the user is shown a message first.
				if (isTableOrLabelObjectExist(false) != null)
				{
					MessageBox.Show(Properties.Resources.ConfirmAddColumn, Application.ProductName, MessageBoxButtons.OK);
				}

				//テーブルデータ
				if (sheet.ColumnHeaderRowCount > 1)
				{
					Document.m_itiTable.SetHeader(false);
					SpreadMain.ActiveSheet.Columns.Remove(beginPosision, columnCount);
					Document.m_itiTable.SetHeader(true);
				}
				else
				{
					SpreadMain.ActiveSheet.Columns.Remove(beginPosision, columnCount);
				}
				SpreadMain.ActiveSheet.ClearSelection();
				// When such an object exists, the same number of columns is appended at the end,
				// so the total column count and the object bindings stay unchanged. Otherwise the
				// bindings are realigned instead.
				if (isTableOrLabelObjectExist(false) != null)
				{
					Document.m_itiTable.SheetView.AddColumns(Document.m_itiTable.SheetView.Columns.Count, columnCount);
				}
				else
				{
					ColumnDelete_TableLink(beginPosision, columnCount);
				}

				RefreshObjects(false);
				UpdateToolStrip();
				SpreadMain.Focus();
			}
		}

		#region コピー / 貼り付け / 切り取り / クリア
		/// <summary>
		/// 列コピー
		/// </summary>
		void contextColumnCopy_Click(object sender, EventArgs e)
		{
			// A selection touches column 0 when its start is at or before 0 and it reaches 0.
			// Whole-row selections have Column -1 and count as touching it. The check-box column
			// is never copied.
			bool bFixedColSelected = false;
			CellRange[] currentSelections = SpreadMain.ActiveSheet.GetSelections();
			foreach (CellRange curren in currentSelections)
			{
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
			int row = currentSelections[0].Row;
			int col = currentSelections[0].Column;
			int rowCount = currentSelections[0].RowCount;
			int clomnCount = currentSelections[0].ColumnCount;
			// A count of -1 means the whole extent. It is turned into an explicit range starting
			// at 0.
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
		/// 列貼り付け
		/// </summary>
		private void contextColumnPaste_Click(object sender, EventArgs e)
		{
			DataObject clipBoard = (DataObject)Clipboard.GetDataObject();
			CellInfoRange range = (CellInfoRange)clipBoard.GetData(typeof(CellInfoRange));
			if (range == null)
			{
				return;
			}
			// The undo range is the clipboard block's size, placed at the active cell.
			CellRange rangeTableData = new CellRange(SpreadMain.ActiveSheet.ActiveRowIndex, SpreadMain.ActiveSheet.ActiveColumnIndex, range.RowCount, range.ColumnCount);

			CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
			// Pasting over column 0 is refused before anything is recorded for undo.
			if (currentSelection.Column <= 0 && 0 <= currentSelection.ColumnCount + currentSelection.Column)
			{
				return;
			}

			Document.m_itiTable.AddAction(rangeTableData);

			SheetView sheet = Document.m_itiTable.m_sheet;
			int row = currentSelection.Row;
			int col = currentSelection.Column;
			int rowCount = currentSelection.RowCount;
			int clomnCount = currentSelection.ColumnCount;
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
			SpreadMain.ActiveSheet.ClipboardPaste(
				ClipboardPasteOptions.All,
				Clipboard.GetDataObject(),
				new CellRange(row, col, rowCount, clomnCount));
			if (Document.BackgroundImage != null)
			{
				ItiApp.MainFrame._iti6document.IsModified = true;
			}
			ShowProperty();
			SpreadMain.Focus();
		}
		/// <summary>
		/// 列クリア
		/// </summary>
		void contextColumnClear_Click(object sender, EventArgs e)
		{
			// Clears the selected cells by passing the Delete key to the table after narrowing the
			// selection so that it leaves out column 0.
			if (this.nColumnIdx >= 1)
			{
				CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
				if (currentSelection == null)
				{
					return;
				}
				// The selection is recorded for undo before it is narrowed.
				Document.m_itiTable.AddAction(currentSelection);
				if (currentSelection.Column == -1 || currentSelection.ColumnCount == -1)
				{
					SpreadMain.ActiveSheet.ClearSelection();
					// A whole-row selection is replaced by the same rows over columns 1 to the
					// last column.
					SpreadMain.ActiveSheet.AddSelection(currentSelection.Row, 1, currentSelection.RowCount, SpreadMain.ActiveSheet.ColumnCount - 1);
				}
				else
				{
					if (currentSelection.Column == 0 && currentSelection.ColumnCount == 1)
					{
						SpreadMain.ActiveSheet.ClearSelection();
						return;
					}
					else if (currentSelection.Column == 0 && currentSelection.ColumnCount > 1)
					{
						SpreadMain.ActiveSheet.ClearSelection();
						// A selection starting at column 0 is shifted to start at column 1, one
						// column narrower.
						SpreadMain.ActiveSheet.AddSelection(currentSelection.Row, 1, currentSelection.RowCount, currentSelection.ColumnCount - 1);
					}
				}

				SheetView sheet = Document.m_itiTable.m_sheet;
				// The header is switched off around the key handling when there are several header
				// rows, as in the other column edits.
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
		/// <summary>
		/// 列切り取り
		/// </summary>
		void contextColumnCut_Click(object sender, EventArgs e)
		{
			// Cut follows the same rules as copy and clear: nothing happens when column 0 is
			// involved.
			bool bFixedColSelected = false;
			CellRange[] currentSelections = SpreadMain.ActiveSheet.GetSelections();
			foreach (CellRange curren in currentSelections)
			{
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

			CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
			if (currentSelection == null)
			{
				return;
			}
			Document.m_itiTable.AddAction(currentSelection);

			if (currentSelection.Column == -1 || currentSelection.ColumnCount == -1)
			{
				SpreadMain.ActiveSheet.ClearSelection();
				SpreadMain.ActiveSheet.AddSelection(currentSelection.Row, 1, currentSelection.RowCount, SpreadMain.ActiveSheet.ColumnCount - 1);
			}
			else
			{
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

			int row = currentSelection.Row;
			int col = currentSelection.Column;
			int rowCount = currentSelection.RowCount;
			int clomnCount = currentSelection.ColumnCount;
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
			// The cells are copied first, and then the narrowed selection is cleared with the
			// Delete key, so the clipboard holds the values as they were before clearing.
			SpreadMain.ActiveSheet.ClipboardCopy(new CellRange(row, col, rowCount, clomnCount));
			Document.m_itiTable.KeyDown(new KeyEventArgs(Keys.Delete));
			if (Document.BackgroundImage != null)
			{
				ItiApp.MainFrame._iti6document.IsModified = true;
			}
			ItiApp.MainFrame.UpdateToolStrip();

		}

		#endregion

		#endregion

		#region テーブル オブジェクトの行に対するコマンド

		private void contextTableRow_Opening(object sender, CancelEventArgs e)
		{
			// Paste here depends on row clipboard data, which is a different type from the one
			// checked in the column menu.
			CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
			DataObject clipBoard = (DataObject)Clipboard.GetDataObject();
			bool bIsCopyEnabled = clipBoard.GetDataPresent(typeof(RowClipInfoRange));

			// 編集
			this.contextRowUndo.Enabled = Document.m_itiTable.CanUndo();
			this.contextRowRedo.Enabled = Document.m_itiTable.CanRedo();
			this.contextRowUndo.Text = this.contextRowUndo.Enabled ? ("元に戻す(&U) -" + Document.m_itiTable.GetUndoActionName()) : "元に戻す(&U)";
			this.contextRowRedo.Text = this.contextRowRedo.Enabled ? ("繰り返す(&R) -" + Document.m_itiTable.GetRedoActionName()) : "繰り返す(&R)";
			this.contextRowPaste.Enabled = bIsCopyEnabled;

			// Row delete is disabled when there is one row or when the selection covers every row,
			// so at least one row always remains.
			if (SpreadMain.ActiveSheet.RowCount == 1 || (SpreadMain.ActiveSheet.RowCount - currentSelection.RowCount) < 1)
			{
				this.contextRowDelete.Enabled = false;
			}
			else
			{
				this.contextRowDelete.Enabled = true;
			}
			// テーブルロック
			if (Document.m_itiTable.m_bTableDataLinked)
			{
				this.contextRowUndo.Enabled = false;	// アンドゥ
				this.contextRowRedo.Enabled = false;	// リドゥ
				this.contextRowInsert.Enabled = false;		// 行挿入
				this.contextRowDelete.Enabled = false;	// 削除
				this.contextRowAdd.Enabled = false;	// 行追加
				// 編集
				this.contextRowCopy.Enabled = false;	// コピー
				this.contextRowPaste.Enabled = false;	// 貼り付け
				this.contextRowCut.Enabled = false;	// 切り取り
				this.contextRowClear.Enabled = false;	// クリア
			}
		}
		/// <summary>
		/// 行追加
		/// </summary>
		private void contextRowAdd_Click(object sender, EventArgs e)
		{
			// Appends rows at the bottom. With no selection one row is added, otherwise as many
			// rows as are selected.
			CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
			int rowCount = 0;
			if (currentSelection == null)
			{
				rowCount = 1;
			}
			else if (currentSelection.Row == -1 || currentSelection.RowCount == -1)
			{
				// For a whole-column selection, the row count is taken from ColumnCount.
				rowCount = SpreadMain.ActiveSheet.ColumnCount;
			}
			else
			{
				rowCount = currentSelection.RowCount;
			}
			// The undo range starts at the old row count, which is the first new row.
			CellRange rangeRow = new CellRange(SpreadMain.ActiveSheet.RowCount, -1, rowCount, -1);

			Document.m_itiTable.AddAction(rangeRow, ItiUnRedoAction.AddRows);
			SpreadMain.ActiveSheet.RowCount += rowCount;
			int row = SpreadMain.ActiveSheet.RowCount;
			CustomCellType cellType;

			//１～右端
			cellType = new CustomCellType();
			cellType.FormatString = "N";
			// The new rows are the last rowCount rows. They get the "N" cell type in columns 1 and
			// beyond.
			for (int i = row - 1; i >= row - rowCount; i--)
			{
				for (int j = 1; j < SpreadMain.ActiveSheet.Columns.Count; j++)
				{
					SpreadMain.ActiveSheet.Cells[i, j].CellType = cellType;
				}
			}
			//0列目はチェックボックス
			var typeCheck = new CustomCheckCellType();
			// Column 0 of each new row becomes a check box set to true.
			for (int i = row - 1; i >= row - rowCount; i--)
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
		/// <summary>
		/// 行挿入
		/// </summary>
		private void contextRowInsert_Click(object sender, EventArgs e)
		{
			// Runs only while a row index is remembered. The rows are inserted at the selection
			// start, or at nRowIdx when there is no selection.
			if (this.nRowIdx >= 0)
			{
				CellRange currentSelection = SpreadMain.ActiveSheet.GetSelection(0);
				int beginPosision = 0;
				int rowCount = 0;
				if (currentSelection == null)
				{
					beginPosision = nRowIdx;
					rowCount = 1;
				}
				else if (currentSelection.Row == -1 || currentSelection.RowCount == -1)
				{
					// A whole-column selection inserts at row 0, and the count is taken from
					// ColumnCount.
					beginPosision = 0;
					rowCount = SpreadMain.ActiveSheet.ColumnCount;
				}
				else
				{
					beginPosision = currentSelection.Row;
					rowCount = currentSelection.RowCount;
				}
				CellRange rangeRow = new CellRange(beginPosision, -1, rowCount, -1);

				// The insert is recorded for undo before the rows are added.
				Document.m_itiTable.AddAction(rangeRow, ItiUnRedoAction.InsertRows);

				SpreadMain.ActiveSheet.Rows.Add(beginPosision, rowCount);
				CustomCellType cellType;

				//１～右端
				cellType = new CustomCellType();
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
				// Each inserted row starts with its check box set to true, the same as appended
				// rows.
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
