/*
 * Pastes clipboard content into the current label document from the Edit menu or the context menu,
 * and deletes the selection from the Edit menu. Drawing objects on the clipboard are checked
 * against the object limit and the table-link and label-table rules. They are then re-indexed,
 * positioned and added to the document list, and rect values are mirrored into the formula sheet.
 * An image on the clipboard becomes a new image object. While a label table is in forced edit,
 * pasted items are placed inside its current cell and registered with it. Each successful paste
 * takes an undo snapshot first, marks the document modified and refreshes the toolbar, property
 * panel and workspace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;

using BelneTo;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using NTwain;


namespace BelneTo
{
	internal partial class MainFrame
	{
        private void menuEditPaste_Click(object sender, EventArgs e)
		{
			// Continues only when copy_flag matches the OCR views: with copy_flag set both OCR
			// main and template views must exist, and without it neither may exist.
			if ((copy_flag && BelneTo.MainClasses.OCRMainView.Instance == null) || (!copy_flag && BelneTo.MainClasses.OCRMainView.Instance != null) || (copy_flag && BelneTo.MainClasses.OCRTemplateView.Instance == null) || (!copy_flag && BelneTo.MainClasses.OCRTemplateView.Instance != null))
				return;

			// Pasting is blocked until the equation input settle flag is set, with a message
			// explaining why.
			if (!ItiPrpRect.m_bInputSettle)
			{
				MessageBox.Show(BelneTo.Properties.Resources.MsgEquInputSettle, Application.ProductName);
				return;
			}

			if (Document.BackgroundImage == null) return;
			// When a rect set is selected, paste opens the rect set dialog instead of inserting
			// clipboard objects.
			if (View.ObjectCount > 0 && View.SelctedObject is BelneTo.Objects.ItiRectSet)
			{
				BelneTo.Objects.ItiRectSet rectset = (BelneTo.Objects.ItiRectSet)View.SelctedObject;
				View.RectSetDlgFunction(sender, rectset);
				return;
			}

			// Hides and disables the inline text editor and gives focus back to the workspace, so
			// a paste never happens while a text edit is still open.
			if (TextEditor.Visible == true)
			{
				TextEditor.Visible = false;
				TextEditor.Enabled = false;
				Workspace.Focus();
			}

			#region //스프레드시트 테이블필드 체크.
			// Highest valid table field index, taken as column count minus one of the first
			// spreadsheet sheet, or -1 when there are no sheets; pasted group children whose field
			// index exceeds it are unlinked.
			int LimitField;
			LimitField = -1;
			if (SpreadMain.Sheets.Count > 0)
				LimitField = SpreadMain.Sheets[0].ColumnCount - 1;
			#endregion

			// IsDeserializing is raised only around reading the clipboard for the size check and
			// is lowered on both exits.
			ItiApp.IsDeserializing = true;
			// Rejects the paste when the document's object count plus the clipboard's would go
			// above 2000, for example 1990 existing plus 15 pasted.
			if (BelneTo.MainClasses.ItiClipboard.GetObjects() != null &&
                ItiDocument.GetObjectsCount(Document.m_listObjects) + ItiDocument.GetObjectsCount(BelneTo.MainClasses.ItiClipboard.GetObjects()) > 2000)
			{
				MessageBox.Show(Properties.Resources.ErrorOverloadObject, Application.ProductName);
				ItiApp.IsDeserializing = false;
				return;
			}

			ItiApp.IsDeserializing = false;
			if (BelneTo.MainClasses.ItiClipboard.ContainsObjects())
			{
				// Snapshots the document for undo before any object is changed or added.
				BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

                View.ClearSelectObjectList(Workspace, true);

                List<BelneTo.Objects.ItiDrawObject> listPasteObjects = BelneTo.MainClasses.ItiClipboard.GetObjects();
				ItiApp.IsDeserializing = false;
				bool isIncludeTableLink = false;
				bool isIncludeLabelTable = false;
				// Records whether the document already holds a table link or a label table,
				// looking one level into groups; these flags drive the conflict checks and
				// removals below.
				foreach (BelneTo.Objects.ItiDrawObject drwObj in Document.m_listObjects)
				{
					if (drwObj is BelneTo.Objects.ItiTableLink)
						isIncludeTableLink = true;
					else if (drwObj is BelneTo.Objects.ItiLabelTable)
						isIncludeLabelTable = true;
					else if (drwObj is BelneTo.Objects.ItiGroup)
					{
						foreach (BelneTo.Objects.ItiDrawObject objChilde in ((BelneTo.Objects.ItiGroup)drwObj).m_listGroupObject)
						{
							if (objChilde is BelneTo.Objects.ItiTableLink)
								isIncludeTableLink = true;
							else if (objChilde is BelneTo.Objects.ItiLabelTable)
								isIncludeLabelTable = true;
						}
					}
				}
				// Returning here leaves the undo snapshot and the cleared selection in place.
				if (listPasteObjects == null)
					return;

				//강제 편집이면 LabelTable 와 전혀 상관 없는 TableLInk, LabelTable 을 복사 불가.
				if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
				{
					// In forced edit only rects, checks, shapes, images, QR codes and barcodes are
					// kept; i is stepped back after each removal so the item that moves into slot
					// i is still tested.
					for (int i = 0; i < listPasteObjects.Count; i++)
					{
						if (!(listPasteObjects[i] is BelneTo.Objects.ItiRect) && !(listPasteObjects[i] is BelneTo.Objects.ItiCheck) && !(listPasteObjects[i] is BelneTo.Objects.ItiShape) && !(listPasteObjects[i] is BelneTo.Objects.ItiImage) && !(listPasteObjects[i] is BelneTo.Objects.ItiQRCode) && !(listPasteObjects[i] is BelneTo.Objects.ItiBarCode))
						{
							listPasteObjects.Remove(listPasteObjects[i]);
							i--;
						}
					}
				}
				
				int nPasteRectIndex = 0;
				// Rect values are written to this formula sheet; command-line runs use the
				// application-level sheet instead.
				SheetView sheetcell = ItiApp.MainFrame.SheetForFormula;
				if (ItiApp.IsProcessCommandLine)
						sheetcell = ItiApp.fpSheetForFormula;

				bool isTableLink = false, isLabelTable = false;

				// Validates every pasted item before anything is added, so one conflict aborts the
				// whole paste.
				for (int i = 0; i < listPasteObjects.Count; i++)
				{
					#region TableLink LabelTable 체크(이미 있으면 안됨)
					BelneTo.Objects.ItiTableLink tlobj = null;
					isLabelTable = false;
					isTableLink = false;
					BelneTo.Objects.ItiDrawObject objPaste = listPasteObjects[i];
					if (objPaste is BelneTo.Objects.ItiTableLink)
					{
						isTableLink = true;
						tlobj = objPaste as BelneTo.Objects.ItiTableLink;
					}
					else if (objPaste is BelneTo.Objects.ItiLabelTable)
						isLabelTable = true;
					else if (objPaste is BelneTo.Objects.ItiGroup)
					{
						foreach (BelneTo.Objects.ItiDrawObject obj in ((BelneTo.Objects.ItiGroup)objPaste).m_listGroupObject)
						{
							if (obj is BelneTo.Objects.ItiTableLink)
							{
								isTableLink = true;
								tlobj = obj as BelneTo.Objects.ItiTableLink;
							}
							else if (obj is BelneTo.Objects.ItiLabelTable)
								isLabelTable = true;
						}
					}

					// A pasted table link may not join a document that has a label table, and a
					// pasted label table may not join one with a table link.
					if (isTableLink & isIncludeLabelTable || isLabelTable & isIncludeTableLink)
					{
						MessageBox.Show(Properties.Resources.TableLinkAndLabelTableCantExist, Application.ProductName);
						return;
					}
					if (isLabelTable & isIncludeLabelTable)
					{
						MessageBox.Show(Properties.Resources.LabelTableCantDuplicate, Application.ProductName);
						return;
					}
					if ((isTableLink | isLabelTable) && Document.m_itiTable.m_sheet == null)
					{
						MessageBox.Show(Properties.Resources.TableLinkAndLabelTableCantCreateWithOutTableData, Application.ProductName);
						return;
					}
					// A table link needs one field-order entry per table column except one, for
					// example 5 entries for a 6-column sheet.
					if (isTableLink && Document.m_itiTable.m_sheet != null && !(tlobj.m_listFieldOrder.Count == Document.m_itiTable.m_sheet.ColumnCount - 1))
					{
						MessageBox.Show(Properties.Resources.TableLinkCantCreateWithoutDifferentTable, Application.ProductName);
						return;
					}
					#endregion
				}

				// Default shift of 10,10 keeps a paste into the same document from landing exactly
				// on the source objects.
				PointF ptOffset = new Point(10, 10);
				//컨텍스트 메뉴의 붙여넣기로 붙여 넣으면 더블클릭으로 찍은 위치에 붙여 넣을 수 있게.
				if (sender == contextPaste && listPasteObjects.Count > 0)
				{
					// Centres the first object on the double-click point and moves the rest by the
					// same amount. Example: click at 300,200 and first region left 100, top 50,
					// size 40 by 20 give an offset of 180,140.
					ptOffset.X = View.ptDoubleClick.X - listPasteObjects[0].Region.Width / 2 - listPasteObjects[0].Region.Left;
					ptOffset.Y = View.ptDoubleClick.Y - listPasteObjects[0].Region.Height / 2 - listPasteObjects[0].Region.Top;
				}

				//강제 편집 상태 일경우 객체들은 개별 셀에 복사된다.
				for (int i = 0; i < listPasteObjects.Count; i++)
				{
					BelneTo.Objects.ItiDrawObject obj = listPasteObjects[i];
					obj.m_pDocument = Document;

					//강제 편집 상태에서 선택된 셀 첫번째 위치에 복사.
					RectangleF cellRect = new RectangleF();
					if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
					{
						BelneTo.Objects.ItiLabelTable labletable = ItiApp.MainFrame.ForcedEdit_LabelTable;
						// Cell size less 10 per item index, so each pasted item is stepped 10
						// further into the cell and shrunk to fit. Example: table width 400 with 4
						// columns gives 90 for the first item and 80 for the second.
						float fCellWidth = labletable.Region.Width / labletable.m_nNumColumns - 10 * (i + 1);
						float fCellHeight = labletable.Region.Height / labletable.m_nNumRows - 10 * (i + 1);
						cellRect = new RectangleF(labletable.Region.Left + labletable.Region.Width / labletable.m_nNumColumns * labletable.ForcedColIdx + 10 * (i + 1),
												labletable.Region.Top + labletable.Region.Height / labletable.m_nNumRows * labletable.ForcedRowIdx + 10 * (i + 1),
												obj.Region.Width > fCellWidth ? fCellWidth : obj.Region.Width,
												obj.Region.Height > fCellHeight ? fCellHeight : obj.Region.Height);

						// From the context menu the item is centred on the double-click point,
						// then clamped so it stays between the cell's left or top edge and that
						// edge plus the cell size.
						if (sender == contextPaste)
                        {
							float fLeft = View.ptDoubleClick.X - cellRect.Width / 2;
							if (fLeft < cellRect.Left)
								fLeft = cellRect.Left;
							if (fLeft + cellRect.Width > fCellWidth + cellRect.Left)
								fLeft = cellRect.Left + fCellWidth - cellRect.Width;
							cellRect.X = fLeft;
							fLeft = View.ptDoubleClick.Y - cellRect.Height / 2;
							if (fLeft < cellRect.Top)
								fLeft = cellRect.Top;
							if (fLeft + cellRect.Height > fCellHeight + cellRect.Top)
								fLeft = cellRect.Top + fCellHeight - cellRect.Height;
							cellRect.Y = fLeft;
						}
					}
					else
					{
						// Only a paste back into the document the clipboard came from is shifted
						// by the offset; objects from another document keep their regions.
						if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument)
						{
							cellRect = new RectangleF(obj.Region.Left + ptOffset.X, obj.Region.Top + ptOffset.Y, obj.Region.Width, obj.Region.Height);
						}
						else
							cellRect = obj.Region;
					}
					// Keeps the right and bottom edges within 1.5 times the background image size.
					// Example: width 1000 gives a limit of 1500, so a 40-wide rect at X 1480 moves
					// to 1460.
					if (cellRect.Left + cellRect.Width > Document.BackgroundImage.Width * 3 / 2)
						cellRect.X = Document.BackgroundImage.Width * 3 / 2 - cellRect.Width;
					if (cellRect.Top + cellRect.Height > Document.BackgroundImage.Height * 3 / 2) cellRect.Y = Document.BackgroundImage.Height * 3 / 2 - cellRect.Height;
						obj.Region = cellRect;
					obj.SetSelection = true;

					int num1 = 0;
					if (obj is BelneTo.Objects.ItiRect)
					{
						BelneTo.Objects.ItiRect itiRect = obj as BelneTo.Objects.ItiRect;
						// Outside forced edit a pasted rect is never treated as a label table
						// cell.
						if(ItiApp.MainFrame.ForcedEdit_LabelTable == null)
						{
							itiRect.IsInLabelTable = false;
						}

						//새로운 인덱스를 부여함.
						if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument || Document.IsUsedName(itiRect.Name, ref num1, 1))
						{
							itiRect.Index = Document.GetAvailableObjectIndex(typeof (ItiRect));
							itiRect.Name = Document.GetProperName(itiRect.GetType(), itiRect.Index);
						}

						// Table field links are dropped when the document has no table sheet.
						if (itiRect.TableFieldIndex > 0 && itiRect.m_pDocument.m_itiTable.m_sheet == null)
							itiRect.TableFieldIndex = -1;

						try
						{
							if (itiRect.TextMode == ItiRectTextMode.Formula)
								sheetcell.SetFormula(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.Formula);
							else
							{
								sheetcell.SetFormula(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), "");
								// Date-mode rects and rects with an empty numeric string store
								// their text, others store the numeric string.
								if (itiRect.TextMode == ItiRectTextMode.Date || itiRect.m_strNumerical == "")
									sheetcell.SetValue(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.Text);
								else
									sheetcell.SetValue(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.m_strNumerical);
							}
						}
						catch (Exception ex)
						{
							// A failing sheet write is logged and does not stop the paste.
							ItiApp.WriteBJYLogFile(ex.ToString());
						}

						Document.m_listObjects.Add(itiRect);

						//강제 편집시 div 안에 들어감.
						ItiLabelTable labeltable = ForcedEdit_LabelTable;
						// In forced edit the rect also becomes a new cell of the label table being
						// edited.
						if (labeltable != null && labeltable.State == ItiLabelTable.ItiLabelTableState.EDITING)
						{
							itiRect.IsInLabelTable = true;
							labeltable.NewCellRects.Add(itiRect);
						}
						nPasteRectIndex++;
					}
					
					else if (obj is BelneTo.Objects.ItiGroup)
					{
						((BelneTo.Objects.ItiGroup)obj).m_bDrawOutLine = true;
						// Each child rect is added to the document list only while its index, name
						// and field link are settled; the loop below takes the children back out
						// so that only the group itself stays in the list.
						foreach (BelneTo.Objects.ItiDrawObject objChild in ((BelneTo.Objects.ItiGroup)obj).m_listGroupObject)
						{
							if (objChild is BelneTo.Objects.ItiRect)
							{
								BelneTo.Objects.ItiRect itiRect = objChild as BelneTo.Objects.ItiRect;
								Document.m_listObjects.Add(objChild);
								if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument || Document.IsUsedName(itiRect.Name, ref num1, 1))
								{
									itiRect.Index = Document.GetAvailableObjectIndex(typeof(ItiRect));
									itiRect.Name = Document.GetProperName(itiRect.GetType(), itiRect.Index);
								}
								// Child field links beyond the last table column, or any positive
								// index when there is no sheet, are cleared.
								if (itiRect.TableFieldIndex > 0)
								{
									if (itiRect.TableFieldIndex > LimitField)
										itiRect.TableFieldIndex = -1;
								}

								try
								{
									if (itiRect.TextMode == ItiRectTextMode.Formula)
										sheetcell.SetFormula(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.Formula);
									else
									{
										sheetcell.SetFormula(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), "");
										if (itiRect.TextMode == ItiRectTextMode.Date || itiRect.m_strNumerical == "")
											sheetcell.SetValue(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.Text);
										else
											sheetcell.SetValue(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.m_strNumerical);
									}
								}
								catch (Exception ex)
								{
									ItiApp.WriteBJYLogFile(ex.ToString());
								}
							}
							else if(objChild is BelneTo.Objects.ItiTableLink & isIncludeLabelTable)
							{
								listPasteObjects.Remove(obj);
								i--;
								break;
							}
						}
						foreach (BelneTo.Objects.ItiDrawObject objChild in ((BelneTo.Objects.ItiGroup)obj).m_listGroupObject)
							if (objChild is BelneTo.Objects.ItiRect)
								Document.m_listObjects.Remove(objChild);
						Document.m_listObjects.Add(obj);
					}
					else if(obj is BelneTo.Objects.ItiTableLink & isIncludeLabelTable)
					{
						listPasteObjects.Remove(obj);
						i--;
					}
					else if (obj is BelneTo.Objects.ItiLabelTable && (isIncludeLabelTable || isIncludeTableLink))
					{
						listPasteObjects.Remove(obj);
						i--;
					}
					else if (obj is BelneTo.Objects.ItiBarCode || obj is BelneTo.Objects.ItiQRCode || obj is BelneTo.Objects.ItiCheck || obj is BelneTo.Objects.ItiShape || obj is BelneTo.Objects.ItiImage || obj is BelneTo.Objects.ItiTableLink || obj is BelneTo.Objects.ItiLabelTable
						|| obj is Objects.ItiOCRRegion)
					{
						// Non-rect objects always get a new index, but are renamed only when
						// pasted back into their source document.
						obj.Index = Document.GetAvailableObjectIndex(obj.GetType());
						if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument) obj.Name = Document.GetProperName(obj.GetType(), obj.Index);

						ItiLabelTable labeltable = ForcedEdit_LabelTable;
						// In forced edit each object type goes to its own new-cell list of the
						// label table, in addition to the document list.
						if (labeltable != null && labeltable.State == ItiLabelTable.ItiLabelTableState.EDITING)
						{
							if (obj is BelneTo.Objects.ItiCheck)
							{
								ItiCheck checkcell = obj as ItiCheck;
								checkcell.IsInLabelTable = true;
								Document.m_listObjects.Add(checkcell);
								labeltable.NewCellChecks.Add(checkcell);
							}
							else if (obj is BelneTo.Objects.ItiShape)
							{
								ItiShape shapecell = obj as ItiShape;
								shapecell.IsInLabelTable = true;
								Document.m_listObjects.Add(shapecell);
								labeltable.NewCellShapes.Add(shapecell);
							}
							else if (obj is BelneTo.Objects.ItiImage)
							{
								ItiImage imageCell = obj as ItiImage;
								imageCell.IsInLabelTable = true;
								Document.m_listObjects.Add(imageCell);
								labeltable.NewCellImages.Add(imageCell);
							}
							else if (obj is BelneTo.Objects.ItiQRCode)
							{
								ItiQRCode qrcodeCell = obj as ItiQRCode;
								qrcodeCell.IsInLabelTable = true;
								Document.m_listObjects.Add(qrcodeCell);
								labeltable.NewCellQrcode.Add(qrcodeCell);
							}
							else if (obj is BelneTo.Objects.ItiBarCode)
							{
								ItiBarCode barcodeCell = obj as ItiBarCode;
								barcodeCell.IsInLabelTable = true;
								Document.m_listObjects.Add(barcodeCell);
								labeltable.NewCellBarcode.Add(barcodeCell);
							}
							nPasteRectIndex++;
						}
						else
						{
							obj.Index = Document.GetAvailableObjectIndex(obj.GetType());
							if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument) obj.Name = Document.GetProperName(obj.GetType(), obj.Index);
							
							if (obj is Objects.ItiTableLink)
								((Objects.ItiTableLink)obj).BeginRow = ((Objects.ItiTableLink)obj).BeginRow;
							Document.m_listObjects.Add(obj);
						}
					}
					// Cleared so a pasted object is no longer marked as coming from a cut.
					obj.CuttenObject = false;
				}

				// isTableLink holds the result for the last item of the validation loop; unless it
				// is a table link, this document becomes the clipboard's recorded source, so the
				// next paste here is offset and renamed.
				if(!isTableLink)
					m_nIdentificationOfDocumentinClipboad = Document.m_nIdentificationOfDocument;

				BelneTo.MainClasses.ItiClipboard.SetData(listPasteObjects);

				// Group children are selected along with their groups, so the selection covers
				// both the groups and their members.
				List<BelneTo.Objects.ItiDrawObject> listGroupedObject = new List<ItiDrawObject>();
				foreach (BelneTo.Objects.ItiDrawObject drw in listPasteObjects)
				{
					if (drw is BelneTo.Objects.ItiGroup)
						listGroupedObject.AddRange((drw as BelneTo.Objects.ItiGroup).m_listGroupObject);
				}
				foreach (BelneTo.Objects.ItiDrawObject obj in listGroupedObject)
				{
					obj.SetSelection = true;
				}

				listPasteObjects.AddRange(listGroupedObject);

				View.SelctedObjectAll.AddRange(listPasteObjects);
				ItiApp.MainFrame._iti6document.IsModified = true;
				UpdateToolStrip();
				Workspace.Invalidate();
				listPasteObjects.Clear();
				listPasteObjects = null;
				listGroupedObject.Clear();
				listGroupedObject = null;
				ShowProperty();
			}
			else if (BelneTo.MainClasses.ItiClipboard.ContainsText() || BelneTo.MainClasses.ItiClipboard.ContainsImage())
			{
				// Only images are pasted in this branch; clipboard text ends the paste here.
				if (BelneTo.MainClasses.ItiClipboard.ContainsText()) return;

				// Paper size divided by 100 and scaled by 72 or by the image resolution; landscape
				// swaps width and height. Example: 850 becomes 612 at 72, or 2550 at 300 DPI.
				SizeF sizeOfPaper;
				if(Document.m_bPrintPortrait)
				{
					if (!ItiDocument.DisplaySystemPixelUnit)
						sizeOfPaper = new SizeF(Document.m_PaperSize.Width * 72.0f / 100.0f, Document.m_PaperSize.Height * 72.0f / 100.0f);
					else
						sizeOfPaper = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100.0f);
				}
				else
				{
					if (!ItiDocument.DisplaySystemPixelUnit)
						sizeOfPaper = new SizeF(Document.m_PaperSize.Height * 72.0f / 100.0f, Document.m_PaperSize.Width * 72.0f / 100.0f);
					else
						sizeOfPaper = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100.0f, Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100.0f);

				}

				BelneTo.Objects.ItiDrawObject obj = null;
				if (BelneTo.MainClasses.ItiClipboard.ContainsText())
					obj = new ItiRect(Document);
				else
					obj = new ItiImage(Document);

				// From a menu item outside forced edit, the image region is derived from the
				// right-button point through GetOneClickRect.
				if (sender is MyToolStripMenuItem && (ItiApp.MainFrame.ForcedEdit_LabelTable == null || !(ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)))
				{
					obj.Region = BelneTo.Objects.ItiRect.GetOneClickRect(ptRBtnDown, ptRBtnDown,
						Document.Background4EdgeDetect, sizeOfPaper, Document.BackImageScaleRatio);
				}
				else
				{
					// Otherwise the stored right-button point is moved to the image centre, and
					// the new object takes the size of the last document object, or the registry
					// default when the document is empty.
					ptRBtnDown = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);

					SizeF size = ItiRegistry.AutoValue.LastObjectSize;
					PointF ptRBtn = ptRBtnDown;
					if (Document.m_listObjects.Count > 0)
						size = Document.m_listObjects[Document.m_listObjects.Count - 1].Region.Size;

					obj.Region = new RectangleF(ptRBtn.X - size.Width / 2, ptRBtn.Y - size.Height / 2, size.Width, size.Height);
				}

				// Forced edit overrides any earlier placement with the current cell's region.
				if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
				{
					BelneTo.Objects.ItiLabelTable labeltable = ItiApp.MainFrame.ForcedEdit_LabelTable;
					obj.Region = labeltable.GetCurrentCellRegion();	//강제편집시 우클릭하면 셀의 위치로 붙어 넣음.
				}

				obj.SetSelection = true;

				if (BelneTo.MainClasses.ItiClipboard.ContainsText())
				{
					string strText = BelneTo.MainClasses.ItiClipboard.GetText();
					if (strText.Length > 2 && strText.LastIndexOf("\r\n") == strText.Length - 2) strText = strText.Substring(0, strText.Length - 2);
					(obj as ItiRect).TextFormat = strText;
				}
				else
					(obj as ItiImage).Image = BelneTo.MainClasses.ItiClipboard.GetImage() as Bitmap;

				int num = 0;
				// Index is replaced when pasting into the source document or when the name is
				// already in use.
				if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument || Document.IsUsedName(obj.Name, ref num, 1))
				{
					obj.Index = Document.GetAvailableObjectIndex(obj.GetType());
				}
				
				// Undo is recorded only now, after the new object is fully prepared and before it
				// is added.
				BelneTo.MainClasses.ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
				ItiApp.MainFrame.ClearProperty();

				//강제 편집일 경우
				if (ForcedEdit_LabelTable != null&& ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
				{
					if (obj is ItiRect)
                    {
						(obj as ItiRect).IsInLabelTable = true;
						Document.m_listObjects.Add(obj);
						ForcedEdit_LabelTable.NewCellRects.Add(obj as ItiRect);
                    }
					else
                    {
						(obj as ItiImage).IsInLabelTable = true;
						Document.m_listObjects.Add(obj);
						ForcedEdit_LabelTable.NewCellImages.Add(obj as ItiImage);
                    }
				}
				else
                {
                    Document.m_listObjects.Add(obj);
                    // Outside forced edit the previous selection is cleared so only the pasted
                    // object ends up selected.
                    View.ClearSelectObjectList(Workspace, false);
                }
                
                View.SelctedObjectAll.Add(obj);
				obj.SetSelection = true;
				obj.SetPreview = false;
				ItiApp.MainFrame._iti6document.IsModified = true; ;
				ItiApp.MainFrame.UpdateToolStrip();
				ItiApp.MainFrame.ShowProperty();
				ItiApp.MainFrame.Workspace.Invalidate();
			}

		}

		/// <summary>
		/// Deletes the current selection, passing true to the shared delete routine.
		/// </summary>
		private void menuEditDelete_Click(object sender, EventArgs e)
		{
			deleteSelectedObject(true);
		}
	}
}
