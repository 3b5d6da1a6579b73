/*
 * Handles the table commands of the main frame: resetting table data and removing linked table
 * objects, toggling the thousands separator, and pushing a spreadsheet row onto drawing objects
 * bound to table fields. RestoreRowIndex applies an explicit row. RefreshObjects applies the
 * active spreadsheet row, or keeps each object's current row when bOnlyContents is set. Both walk
 * the top-level objects and one level into groups. ItiTableLink and ItiLabelTable objects receive
 * BeginRow, while field-bound rects, checks, images, QR codes and barcodes receive TableRowIndex
 * and are refreshed. FormulaRefresh recomputes formula rects and invalidates the union of their
 * clip regions.
 */
namespace BelneTo {
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using QRCoder;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BelneTo.Objects;
using BelneTo.MainClasses;
using BarCoder;

partial class MainFrame { 

	// 표 초기화
	private void menuTableInit_Click(object sender, EventArgs e) {
	    //표 연결 기능 검사
        if (CanDoOperation(sender, false) == false)
            return;

		ItiDrawObject obj = null;
		bool bDoUnlink = false;
		bool bDoneMsgBox = false;
		// Asks isTableOrLabelObjectExist for the next table or label object and removes it,
		// repeating until none remain. Only the first object found brings up the two confirmation
		// dialogs, and cancelling either one returns before anything is removed. Later objects are
		// removed without asking.
		while ((obj = isTableOrLabelObjectExist(true)) != null) {
			bDoUnlink = true;
			if (bDoneMsgBox) {
				RemoveTableObject(obj);
				Workspace.Invalidate();
			}
			else {
				if (MessageBox.Show((obj is ItiLabelTable) ? Properties.Resources.MsgDeleteLabelObject : Properties.Resources.MsgDeleteTableLink, Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK) return;
				bDoneMsgBox = true;
				if (MessageBox.Show(Properties.Resources.MsgConfirmTableInit, Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK) return;
				RemoveTableObject(obj);
				Workspace.Invalidate();
			}
		}

		// When no linked object was found, the loop showed no dialog, so the init confirmation is
		// asked here instead. Either way the user confirms once before InitTable runs.
		if (!bDoUnlink) {
            if (MessageBox.Show(Properties.Resources.MsgConfirmTableInit, Application.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK) return;
		}

		//초기화
		Document.m_itiTable.InitTable();
		// Puts the drawing tool back to selection after the table is cleared.
		View.m_itiCreateOption = ItiEnumCreateOption.select;

		bool bUpdateProperty = false;
		// Detaches each top-level field-mode rect from its column by setting TableFieldIndex to
		// -1. TextFormat is read before that and written back after, so the saved format is
		// reapplied once the index has changed. Any selected rect, check or image marks the
		// property panel for redisplay.
		foreach (ItiDrawObject obj2 in Document.m_listObjects) {
			if (obj2 is ItiRect) {
				ItiRect objRect = obj2 as ItiRect;
				if (objRect.TextMode == ItiRectTextMode.Field) {
					string sFormat = objRect.TextFormat;
					objRect.TableFieldIndex = -1;
					objRect.TextFormat = sFormat;
					if (objRect.SetSelection) bUpdateProperty = true;
				}
				else if (objRect.SetSelection) bUpdateProperty = true;
			}
			if (obj2 is ItiCheck && obj2.SetSelection) {
				bUpdateProperty = true;
			}
			if (obj2 is ItiImage && obj2.SetSelection) {
				bUpdateProperty = true;
			}
		}
		if (bUpdateProperty) ShowProperty();

		// Marks the document modified only when it has a background image.
		if (Document.BackgroundImage != null) ItiApp.MainFrame._iti6document.IsModified = true;
		UpdateToolStrip();
		
		// Passes the click's sender and arguments on to recompute the back screen.
		ResizeBackScreen(sender, e);
		
		ItiApp.SetOpLogs(ItiEnumOpLog.M_initializing_table_data);
    }



	// 테두리 보기
	private void menuTableUseSeperator_Click(object sender, EventArgs e) {
		// Ends any in-progress cell edit before the separator flag is flipped and applied to the
		// table.
		SpreadMain.StopCellEditing();
		Document.m_itiTable.m_bSetSeperator = !Document.m_itiTable.m_bSetSeperator;
		Document.m_itiTable.SetSeperator(Document.m_itiTable.m_bSetSeperator);
		UpdateToolStrip();
		// Only switching separators on writes an op log; switching them off logs nothing.
		if (Document.m_itiTable.m_bSetSeperator) ItiApp.SetOpLogs(ItiEnumOpLog.M_show_thousands_separator);
	}
	/// <summary>
	/// Runs three passes. The first sets bIsLabel if any ItiTableLink or ItiLabelTable exists at
	/// top level or directly inside a group. The second sets BeginRow on those objects, with
	/// m_bIsPrint set only on top-level links. After the active spreadsheet row moves, the third
	/// pass sets TableRowIndex on field objects and refreshes them.
	/// </summary>
	public void RestoreRowIndex(int nRowIdx, bool bIsPrint = true) {
		bool bIsLabel = false;
		ItiGroup objGroup = null;
		bool bIsQue = false;
		bool bIsCode = false;
		foreach (ItiDrawObject obj in Document.m_listObjects) {
			if (obj is ItiTableLink)
				bIsLabel = true;
			else if (obj is ItiLabelTable)
				bIsLabel = true;
			if (obj is ItiGroup) {
				objGroup = obj as ItiGroup;
				foreach (ItiDrawObject obj2 in objGroup.m_listGroupObject) {
					if (obj2 is ItiTableLink) {
						bIsLabel = true;
						break;
					}
					else if (obj2 is ItiLabelTable) {
						bIsLabel = true;
						break;
					}
				}
			}
			// Stops scanning as soon as one link or label table is found, whether inside a group
			// or at top level.
			if (bIsLabel) {
				break;
			}
		}
		foreach (ItiDrawObject obj in Document.m_listObjects) {
			if (obj is ItiTableLink) {
				((ItiTableLink)obj).m_bIsPrint = bIsPrint;
				((ItiTableLink)obj).BeginRow = nRowIdx;
			}
			else if (obj is ItiLabelTable) {
				((ItiLabelTable)obj).BeginRow = nRowIdx;
			}
			//표가 그룹에 있을 경우
			else if (obj is ItiGroup) {
				foreach (ItiDrawObject obj2 in ((ItiGroup)obj).m_listGroupObject) {
					if (obj2 is ItiTableLink) {
						((ItiTableLink)obj2).BeginRow = nRowIdx;
					}
					else if (obj2 is ItiLabelTable) {
						((ItiLabelTable)obj2).BeginRow = nRowIdx;
					}
				}
			}
			else {
			}
		}
		// Skipped when there is no spreadsheet or active sheet; the object passes still run.
		if (SpreadMain != null && SpreadMain.ActiveSheet != null)
			SpreadMain.ActiveSheet.ActiveRowIndex = nRowIdx;
        // Field objects follow the row only when the page has no link or label table, or when book
        // print mode is on. For example, with a label table present and book print mode off, a
        // rect keeps its previous TableRowIndex. Images, QR codes and barcodes also need IsLink,
        // while rects and checks are updated whatever their field index.
        foreach (ItiDrawObject obj in Document.m_listObjects) {
			//Main에서는 설정된 것들을 변경해준다.
			if (obj is ItiRect && (!bIsLabel || Document.m_bIsBookPrintMode)) {
				((ItiRect)obj).TableRowIndex = nRowIdx;
				obj.Refresh();
			}
			else if (obj is ItiImage && ((ItiImage)obj as ItiImage).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
				((ItiImage)obj).TableRowIndex = nRowIdx;
				obj.Refresh();
			}
			else if (obj is ItiCheck && (!bIsLabel || Document.m_bIsBookPrintMode)) {
				((ItiCheck)obj).TableRowIndex = nRowIdx;
				obj.Refresh();
			}
			else if (obj is ItiQRCode && (obj as ItiQRCode).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
				((ItiQRCode)obj).TableRowIndex = nRowIdx;
				obj.Refresh();
                bIsQue = true;
			}
			else if (obj is ItiBarCode && (obj as ItiBarCode).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
				((ItiBarCode)obj).TableRowIndex = nRowIdx;
				obj.Refresh();
                bIsCode = true;
			}
			//표가 그룹화되었을 경우도 표 연결객체를 찾아서 설정해준다.
			else if (obj is ItiGroup) {
				// Group members get the same rule one level deep; a group nested inside a group
				// falls to the empty else.
				foreach (ItiDrawObject obj2 in ((ItiGroup)obj).m_listGroupObject) {
					if (obj2 is ItiRect && (!bIsLabel || Document.m_bIsBookPrintMode)) {
						((ItiRect)obj2).TableRowIndex = nRowIdx;
						obj2.Refresh();
					}
					else if (obj2 is ItiImage && ((ItiImage)obj2 as ItiImage).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
						((ItiImage)obj2).TableRowIndex = nRowIdx;
						obj2.Refresh();
					}
                    else if (obj2 is ItiQRCode && (obj2 as ItiQRCode).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
						((ItiQRCode)obj2).TableRowIndex = nRowIdx;
						obj2.Refresh();
						bIsQue = true;
					}
					else if (obj2 is ItiBarCode && (obj2 as ItiBarCode).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
						((ItiBarCode)obj2).TableRowIndex = nRowIdx;
						obj2.Refresh();
                        bIsCode = true;
					}
					else if (obj2 is ItiCheck && (!bIsLabel || Document.m_bIsBookPrintMode)) {
						((ItiCheck)obj2).TableRowIndex = nRowIdx;
						obj2.Refresh();
					}
					else {
					}
				}
			}
			else {
			}
		}
		// The property panel is refreshed only when a linked QR code or barcode was moved to the
		// new row.
		if (bIsQue | bIsCode)
			RefreshProperty();
		// Repaints the whole frame once every object has been updated.
		this.Refresh();
    }

	/// <summary>
	/// Refreshes each rect in Formula text mode, at top level or directly inside a group, and
	/// unions its clip region into oldRegion.
	/// </summary>
	public void FormulaRefresh() {
		Region oldRegion = new Region();
		foreach(ItiDrawObject obj in Document.m_listObjects) {
			if(obj is ItiRect) {
				ItiRect rect = obj as ItiRect;
				if(rect.TextMode == ItiRectTextMode.Formula) {
					rect.Refresh();
					oldRegion.Union(rect.ClipRegion());
				}
			}
			else if(obj is ItiGroup) {
				foreach(ItiDrawObject groupObj in (obj as ItiGroup).m_listGroupObject) {
					// The as-cast gives null for non-rects; because the is-test comes first in the
					// condition, TextMode is never read on null.
					ItiRect rect = groupObj as ItiRect;
					if(groupObj is ItiRect && rect.TextMode == ItiRectTextMode.Formula) {
						rect.Refresh();
						oldRegion.Union(rect.ClipRegion());
					}
				}
			}
			else {

			}
		}
		// Invalidates the accumulated region rather than calling a plain Workspace.Invalidate().
		Workspace.Invalidate(oldRegion);
	}

	/// <summary>
	/// 테이블 링크 오브젝트 갱신하는 함수, 2025-06-21
	/// </summary>
	public void RefreshObjects(bool bIsPrint = false) {
		// Hides and disables an open text editor first, so no inline editor stays over objects
		// whose content is about to change.
		if (TextEditor.Visible) {
			TextEditor.Enabled = false;
			TextEditor.Visible = false;
		}
		// On the non-print path, link and label tables take the active spreadsheet row as BeginRow
		// (top-level links get m_bIsPrint false), and then field objects take the same row.
		if (!bIsPrint) {
			foreach (ItiDrawObject obj in Document.m_listObjects) {
				if (obj is ItiTableLink) {
					((ItiTableLink)obj).m_bIsPrint = bIsPrint;
					// With bOnlyContents set, BeginRow is assigned its own value, so the row stays
					// where it is; otherwise it follows the active spreadsheet row.
					if (bOnlyContents) ((ItiTableLink)obj).BeginRow = ((ItiTableLink)obj).BeginRow;
					else ((ItiTableLink)obj).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
				}
				else if (obj is ItiLabelTable) {
					if (bOnlyContents) ((ItiLabelTable)obj).BeginRow = ((ItiLabelTable)obj).BeginRow;
					else ((ItiLabelTable)obj).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
				}
				//표가 그룹에 있을 경우
				else if (obj is ItiGroup) {
					foreach (ItiDrawObject obj2 in ((ItiGroup)obj).m_listGroupObject) {
						if (obj2 is ItiTableLink) {
							if (bOnlyContents) ((ItiTableLink)obj2).BeginRow = ((ItiTableLink)obj2).BeginRow;
							else ((ItiTableLink)obj2).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
						}
						else if (obj2 is ItiLabelTable) {
							if (bOnlyContents) ((ItiLabelTable)obj2).BeginRow = ((ItiLabelTable)obj2).BeginRow;
							else ((ItiLabelTable)obj2).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
						}
						else {
						}
					}
				}
				else {
				}
			}
			// Here rects need TableFieldIndex above 0 or UseFixCell, checks need TableFieldIndex
			// above 0, and images, QR codes and barcodes need IsLink. There is no bIsLabel
			// condition on this path. For example, a rect with TableFieldIndex 0 and UseFixCell
			// false is neither moved nor refreshed.
			foreach (ItiDrawObject obj in Document.m_listObjects) {
				if (obj is ItiRect) {
					if (((ItiRect)obj).TableFieldIndex > 0 || ((ItiRect)obj).UseFixCell) {
						if (!bOnlyContents) {
							((ItiRect)obj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
							obj.Refresh();
						}
						else obj.Refresh();
						// Skips the remaining type tests once a rect has been handled.
						continue;
					}
				}
				if (obj is ItiCheck && ((ItiCheck)obj).TableFieldIndex > 0) {
					if (!bOnlyContents) {
						((ItiCheck)obj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
						obj.Refresh();
					}
					else obj.Refresh();
				}
				else if (obj is ItiImage && ((ItiImage)obj).IsLink) {
					if (!bOnlyContents) {
						((ItiImage)obj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
						obj.Refresh();
					}
					else obj.Refresh();
				}
				else if (obj is ItiQRCode && ((ItiQRCode)obj).IsLink) {
					if (!bOnlyContents) {
						((ItiQRCode)obj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
						obj.Refresh();
					}
					else obj.Refresh();
				}
				else if (obj is ItiBarCode && ((ItiBarCode)obj).IsLink) {
					if (!bOnlyContents) {
						((ItiBarCode)obj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
						obj.Refresh();
					}
					else obj.Refresh();
				}
				//표가 그룹에 있을 경우
				else if (obj is ItiGroup) {
					foreach (ItiDrawObject obj2 in ((ItiGroup)obj).m_listGroupObject) {
						// Inside groups only the field index decides for rects; UseFixCell is not
						// checked.
						if (obj2 is ItiRect && ((ItiRect)obj2).TableFieldIndex > 0) {
							if (!bOnlyContents) {
								((ItiRect)obj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
								obj2.Refresh();
							}
							else obj2.Refresh();
						}
						else if (obj2 is ItiCheck && ((ItiCheck)obj2).TableFieldIndex > 0) {
							if (!bOnlyContents) {
								((ItiCheck)obj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
								obj2.Refresh();
							}
							else obj2.Refresh();
						}
						else if (obj2 is ItiImage && ((ItiImage)obj2).IsLink) {
							if (!bOnlyContents) {
								((ItiImage)obj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
								obj2.Refresh();
							}
							else obj2.Refresh();
						}
						else if (obj2 is ItiQRCode && ((ItiQRCode)obj2).IsLink) {
							if (!bOnlyContents) {
								((ItiQRCode)obj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
								obj2.Refresh();
							}
							else obj2.Refresh();
						}
						else if (obj2 is ItiBarCode && ((ItiBarCode)obj2).IsLink) {
							if (!bOnlyContents) {
								((ItiBarCode)obj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
								obj2.Refresh();
							}
							else obj2.Refresh();
						}
						else {
						}
					}
				}
				else {
				}
			}
		}
		else {
			//한 페이지에 표가 다중으로 추가되었는지 확인, 레이블은 제외
			bool bIsLabel = false;
			// The print path first works out whether the page holds a link or label table
			// (bIsLabel) and whether any object is field-bound (bIsTablePage). Field-bound means a
			// rect, check, QR code or barcode with TableFieldIndex of 0 or more, or a linked
			// image.
			bool bIsTablePage = false;
			//Label Link 검사
			foreach (ItiDrawObject obj in Document.m_listObjects) {
				if (obj is ItiTableLink || obj is ItiLabelTable) {
					bIsLabel = true;
					break;
				}
				if (obj is ItiGroup) {
					foreach (ItiDrawObject groupObj in ((ItiGroup)obj).m_listGroupObject) {
						if (groupObj is ItiTableLink || groupObj is ItiLabelTable) {
							bIsLabel = true;
							break;
						}
					}
					if (bIsLabel) {
						break;
					}
				}
			}
			//Table Link 검사
			foreach (ItiDrawObject obj in Document.m_listObjects) {
				if (obj is ItiRect && ((ItiRect)obj).TableFieldIndex > -1) {
					bIsTablePage = true;
					break;
				}
				if (obj is ItiCheck && ((ItiCheck)obj).TableFieldIndex > -1) {
					bIsTablePage = true;
					break;
				}
				if(obj is ItiImage && ((ItiImage)obj).IsLink) {
					bIsTablePage = true;
					break;
				}
				if(obj is ItiQRCode && ((ItiQRCode)obj).TableFieldIndex > -1) {
					bIsTablePage = true;
					break;
				}
				if(obj is ItiBarCode && ((ItiBarCode)obj).TableFieldIndex > -1) {
					bIsTablePage = true;
					break;
				}
				if (obj is ItiGroup) {
					foreach (ItiDrawObject groupObj in ((ItiGroup)obj).m_listGroupObject) {
						if (groupObj is ItiRect && ((ItiRect)groupObj).TableFieldIndex > -1) {
							bIsTablePage = true;
							break;
						}
						if (groupObj is ItiCheck && ((ItiCheck)groupObj).TableFieldIndex > -1) {
							bIsTablePage = true;
							break;
						}
						if(groupObj is ItiImage && ((ItiImage)groupObj).IsLink) {
							bIsTablePage = true;
							break;
						}
						if(groupObj is ItiQRCode && ((ItiQRCode)groupObj).TableFieldIndex > -1) {
							bIsTablePage = true;
							break;
						}
						if(groupObj is ItiBarCode && ((ItiBarCode)groupObj).TableFieldIndex > -1) {
							bIsTablePage = true;
							break;
						}
					}
					if (bIsTablePage) {
						break;
					}
				}
			}
			// Stores the field-bound result on the document, except when the app is processing a
			// command line.
			if (!ItiApp.IsProcessCommandLine) ItiApp.MainFrame.Document.m_bIsFieldObject = bIsTablePage;
			foreach (ItiDrawObject obj in Document.m_listObjects) {
				// In book print mode on a page with field-bound objects, link and label tables
				// keep their BeginRow untouched. Otherwise they are set as on the non-print path,
				// and top-level links get m_bIsPrint true.
				if (obj is ItiTableLink && (!Document.m_bIsBookPrintMode || !bIsTablePage)) {
					((ItiTableLink)obj).m_bIsPrint = bIsPrint;
					if (bOnlyContents) ((ItiTableLink)obj).BeginRow = ((ItiTableLink)obj).BeginRow;
					else ((ItiTableLink)obj).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
				}
				else if (obj is ItiLabelTable && (!Document.m_bIsBookPrintMode || !bIsTablePage)) {
					if (bOnlyContents) ((ItiLabelTable)obj).BeginRow = ((ItiLabelTable)obj).BeginRow;
					else ((ItiLabelTable)obj).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
				}
				//표가 그룹에 있을 경우
				else if (obj is ItiGroup) {
					foreach (ItiDrawObject obj2 in ((ItiGroup)obj).m_listGroupObject) {
						if (obj2 is ItiTableLink && (!Document.m_bIsBookPrintMode || !bIsTablePage)) {
							if (bOnlyContents) ((ItiTableLink)obj2).BeginRow = ((ItiTableLink)obj2).BeginRow;
							else ((ItiTableLink)obj2).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
						}
						else if (obj2 is ItiLabelTable && (!Document.m_bIsBookPrintMode || !bIsTablePage)) {
							if (bOnlyContents) ((ItiLabelTable)obj2).BeginRow = ((ItiLabelTable)obj2).BeginRow;
							else ((ItiLabelTable)obj2).BeginRow = SpreadMain.ActiveSheet.ActiveRowIndex;
						}
						else {
						}
					}
				}
				else {
				}
			}
			//Row index 설정
			foreach (ItiDrawObject obj in Document.m_listObjects) {
				// Field objects follow the active row when the page has no link or label table or
				// book print mode is on, matching RestoreRowIndex. Rects and checks are updated
				// whatever their field index.
				if (obj is ItiRect && (!bIsLabel || Document.m_bIsBookPrintMode)) {
					if (!bOnlyContents) {
						((ItiRect)obj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
						obj.Refresh();
					}
					else obj.Refresh();
				}
				else if (obj is ItiCheck && (!bIsLabel || Document.m_bIsBookPrintMode)) {
					if (!bOnlyContents) {
						((ItiCheck)obj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
						obj.Refresh();
					}
					else obj.Refresh();
				}
				else if (obj is ItiImage && ((ItiImage)obj as ItiImage).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
					if (!bOnlyContents) {
						((ItiImage)obj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
						obj.Refresh();
					}
					else obj.Refresh();
				}
				else if (obj is ItiQRCode && (obj as ItiQRCode).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
					if (!bOnlyContents) {
						((ItiQRCode)obj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
						obj.Refresh();
					}
					else obj.Refresh();
				}
				else if (obj is ItiBarCode && (obj as ItiBarCode).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
					if (!bOnlyContents) {
						((ItiBarCode)obj).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
						obj.Refresh();
					}
					else obj.Refresh();
				}
				//표가 그룹화되었을 경우도 표 연결객체를 찾아서 설정해준다.
				else if (obj is ItiGroup) {
					// The same rule is applied to group members, one level deep.
					foreach (ItiDrawObject obj2 in ((ItiGroup)obj).m_listGroupObject) {
						if (obj2 is ItiRect && (!bIsLabel || Document.m_bIsBookPrintMode)) {
							if (!bOnlyContents) {
								((ItiRect)obj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
								obj2.Refresh();
							}
							else obj2.Refresh();
						}
						else if (obj2 is ItiCheck && (!bIsLabel || Document.m_bIsBookPrintMode)) {
							if (!bOnlyContents) {
								((ItiCheck)obj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
								obj2.Refresh();
							}
							else obj2.Refresh();
						}
						else if (obj2 is ItiImage && ((ItiImage)obj2 as ItiImage).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
							if (!bOnlyContents) {
								((ItiImage)obj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
								obj2.Refresh();
							}
							else obj2.Refresh();
						}
						else if (obj2 is ItiQRCode && (obj2 as ItiQRCode).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
							if (!bOnlyContents) {
								((ItiQRCode)obj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
								obj2.Refresh();
							}
							else obj2.Refresh();
						}
						else if (obj2 is ItiBarCode && (obj2 as ItiBarCode).IsLink && (!bIsLabel || Document.m_bIsBookPrintMode)) {
							if (!bOnlyContents) {
								((ItiBarCode)obj2).TableRowIndex = SpreadMain.ActiveSheet.ActiveRowIndex;
								obj2.Refresh();
							}
							else obj2.Refresh();
						}
						else {
						}
					}
				}
				else {
				}
			}
		}
        // Setting NotRefreshProperty suppresses the property panel redisplay; the workspace is
        // invalidated in full either way.
        if (!NotRefreshProperty)
            ShowProperty();
		Workspace.Invalidate();
    }
}
}
