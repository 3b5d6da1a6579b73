/*
 * Handles the edit menu's paste and delete commands on the main form. Paste is refused when input
 * is not settled, when no page exists, or when existing plus clipboard objects would exceed 2000;
 * a selected ItiRectSet opens its dialog instead. Clipboard drawing objects are filtered, checked
 * for table-link and label-table conflicts, placed, renumbered, written into the formula sheet
 * when they are rects, and added to Document.m_listObjects. Without drawing objects, clipboard
 * text or an image becomes one new ItiRect or ItiImage. Both paths record an undo entry before
 * adding anything, then mark the document modified and refresh the toolbar, properties and
 * workspace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Itipro;
using BelneTo.Objects;
using BelneTo.MainClasses;
using BelneTo.PropSheet;

namespace BelneTo
{
	/// <summary>
	/// メイン画面フレームクラス
	/// </summary>
	internal partial class MainFrame : Form, IMessageFilter
	{
		#region クリップボード関連メソッド

		/// <summary>
		/// 貼り付け
		/// </summary>
		/// 
		/// <param name="sender">==（object）==
		/// 送信者
		/// </param>
		///
		/// <param name="e">==（EventArgs）==
		/// イベント
		/// </param>
		private void menuEditPaste_Click(object sender, EventArgs e)
		{
			// 入力決定されていないなら
			if (ItiPrpRect.m_bInputSettle == false)
			{
				// Paste is refused while ItiPrpRect.m_bInputSettle is false; the user is told and
				// nothing changes.
				MessageBox.Show(Properties.Resources.MsgEquInputSettle, Application.ProductName);
				return;
			}

			// ページが作成されていないなら
			if (Document.BackgroundImage == null)
			{
				// No background image means no page exists; the placement code below reads
				// BackgroundImage sizes, so the method returns silently.
				return;
			}

			//選択オブジェクトがあるか
			ItiRectSet itiRectSet;
			// With an ItiRectSet selected, the paste goes to View.RectSetDlgFunction and the
			// clipboard is not read here.
			if (View.ObjectCount > 0 && View.SelctedObject is ItiRectSet)
			{
				itiRectSet = (ItiRectSet)View.SelctedObject;
				View.RectSetDlgFunction(sender, itiRectSet);
				return;
			}

			// テキスト編集中だったら
			if(TextEditor.Visible)
			{
				// The in-place text editor is hidden and disabled and focus moves to Workspace
				// before anything is pasted.
				TextEditor.Visible = false;
				TextEditor.Enabled = false;
				Workspace.Focus();
			}

			// Last column index of the first sheet, or -1 when SpreadMain has no sheets; e.g. 6
			// columns gives 5, so a grouped rect with TableFieldIndex 6 loses its binding later.
			int fIelIdStartNo = -1;
			if (SpreadMain.Sheets.Count > 0) fIelIdStartNo = SpreadMain.Sheets[0].ColumnCount - 1;

			// The flag is true only while the clipboard objects are fetched for the count check,
			// and it is reset on both the refusal and the continuing path.
			ItiApp.IsDeserializing = true;
			// Existing plus clipboard objects are counted with GetObjectsCount; e.g. 1500 existing
			// and 600 copied gives 2100, more than 2000, so the paste is refused.
			if ((ItiClipboard.GetObjects() != null) && ((ItiDocument.GetObjectsCount(Document.m_listObjects) + ItiDocument.GetObjectsCount(ItiClipboard.GetObjects())) > 2000))
			{
				MessageBox.Show(Properties.Resources.ErrorOverloadObject, Application.ProductName);
				ItiApp.IsDeserializing = false;
				return;
			}
			ItiApp.IsDeserializing = false;


			//貼り付け
			if (ItiClipboard.ContainsObjects())
			{
				#region オブジェクト
                // The undo entry is recorded before the selection is cleared and before any object
                // is added.
                ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
				// The old selection is cleared so that only pasted objects are selected at the
				// end.
				View.ClearSelectObjectList(Workspace, true);
				List<ItiDrawObject> objDrawObject = ItiClipboard.GetObjects();
				ItiApp.IsDeserializing = false;

				//ラベル表編集中のペーストの場合 ラベルオブジェクト以外は取り除く
				if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
				{
					for (int i = 0; i < objDrawObject.Count; i++)
					{
						// While a label table is being forcibly edited, only ItiRect, ItiCheck,
						// ItiShape, ItiImage and ItiQRCode are kept in the list.
						if ((objDrawObject[i] is ItiRect)
							|| (objDrawObject[i] is ItiCheck)
							|| (objDrawObject[i] is ItiShape)
							|| (objDrawObject[i] is ItiImage)
							|| (objDrawObject[i] is ItiQRCode)
							)
						{
							continue;
						}
						objDrawObject.Remove(objDrawObject[i]);
						// Stepping i back after Remove keeps the loop on the element that moved
						// into slot i; without it the element after each removed one would be
						// skipped.
						i--;
					}
				}

				//すでに貼り付け済みのTableLink,LabelTableがあるか確認
				//コピー&ペーストは上限数含めチェック
				bool existTableLink = false;
				// These two flags describe the document before the paste and look one level into
				// groups only.
				bool existLabelTable = false;
				foreach (ItiDrawObject o in Document.m_listObjects)
				{
					//TableLink存在
					if (o is ItiTableLink)
					{
						existTableLink = true;
					}
					//LabelTable存在
					else if (o is ItiLabelTable)
					{
						existLabelTable = true;
					}
					//グループ
					else if (o is ItiGroup)
					{
						foreach (ItiDrawObject child in ((ItiGroup)o).m_listGroupObject)
						{
							//TableLink存在
							if (child is ItiTableLink)
							{
								existTableLink = true;
							}
							//LabelTable存在
							else if (child is ItiLabelTable)
							{
								existLabelTable = true;
							}
						}
					}
				}

				#region オブジェクトの数をチェック
				// A null list ends the paste with nothing added.
				if (objDrawObject == null)
				{
					return;
				}

				FarPoint.Win.Spread.SheetView sheetForFormula;
				// Command-line processing writes formulas to ItiApp.fpSheetForFormula; otherwise
				// the main frame's SheetForFormula is used.
				if (ItiApp.IsProcessCommandLine == false)
				{
					sheetForFormula = ItiApp.MainFrame.SheetForFormula;
				}
				else
				{
					sheetForFormula = ItiApp.fpSheetForFormula;
				}

				//テーブルサイズ
				bool exsistTable = false;
				//ラベル表
				bool exsistLabelTable = false;
				//帳票サイズ
				for (int i = 0; i < objDrawObject.Count; i++)
				{
					// The flags are reset for each item, so each check compares one pasted object,
					// or one group, with the document as it was before the paste.
					ItiTableLink itiTableLink = null;
					exsistLabelTable = false;
					exsistTable = false;
					ItiDrawObject itiDocObj = objDrawObject[i];
					if (itiDocObj is ItiTableLink)
					{
						exsistTable = true;
						itiTableLink = itiDocObj as ItiTableLink;
					}
					else if (itiDocObj is ItiLabelTable)
					{
						exsistLabelTable = true;
					}
					else if (itiDocObj is ItiGroup)
					{
						foreach (ItiDrawObject child in ((ItiGroup)itiDocObj).m_listGroupObject)
						{
							//テーブルサイズ
							if (child is ItiTableLink)
							{
								exsistTable = true;
								itiTableLink = child as ItiTableLink;
							}
							//ラベル表
							else if (child is ItiLabelTable)
							{
								exsistLabelTable = true;
							}
						}
					}

					//[エラーチェック] TableLinkとLabelTableの貼り付けは同時にできない。
					//すでに貼り付け済みのTableLink,LabelTableがあるか確認
					//コピー&ペーストは上限数含めチェック
					if ((exsistTable == true && existLabelTable == true) ||
						(exsistLabelTable == true && existTableLink == true))
					{
						// A pasted table link cannot join a document that has a label table, nor
						// the reverse; the first conflict aborts the whole paste before any object
						// is added.
						MessageBox.Show(Properties.Resources.TableLinkAndLabelTableCantExist, Application.ProductName);
						return;
					}

					//[エラーチェック]LabelTableはひとつのみ
					if (exsistLabelTable == true)
					{
						// A second label table is refused when the document already holds one.
						if (existLabelTable)
						{
							MessageBox.Show(Properties.Resources.LabelTableCantDuplicate, Application.ProductName);
							return;
						}
					}

					if (exsistTable == true || exsistLabelTable == true)
					{
						//テーブルがあるか
						if (Document.m_itiTable.m_sheet == null)
						{
							// Both table links and label tables need Document.m_itiTable.m_sheet;
							// without it the paste is refused.
							MessageBox.Show(Properties.Resources.TableLinkAndLabelTableCantCreateWithOutTableData, Application.ProductName);
							return;
						}
					}

					//[エラーチェック]TableLinkの数と項目数が同じかチェック項目数は主キー分1列除外(最終列)する
					if (exsistTable == true)
					{
						//テーブルがあるか
						if (Document.m_itiTable.m_sheet != null)
						{
							// The link's field order must match every sheet column except the last
							// (primary key) column; e.g. a 6-column sheet needs 5 fields. For a
							// group, the last table link among its children is checked.
							if (itiTableLink.m_listFieldOrder.Count != Document.m_itiTable.m_sheet.ColumnCount - 1)
							{
								MessageBox.Show(Properties.Resources.TableLinkCantCreateWithoutDifferentTable, Application.ProductName);
								return;
							}
						}
					}
				}
				#endregion

				//オブジェクトの追加
				int IelIdCount = 0;
				for (int i = 0; i < objDrawObject.Count; i++)
				{
					ItiDrawObject item = objDrawObject[i];
					// Each pasted object is attached to this document before its region, index or
					// name is set.
					item.m_pDocument = this.Document;
					RectangleF rc = new RectangleF();
					if (ItiApp.MainFrame.ForcedEdit_LabelTable != null)
					{
						ItiLabelTable labelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
						// In forced label-table editing the object goes into the forced cell,
						// shifted 10 units per list position; e.g. table width 300, 3 columns,
						// ForcedColIdx 1, i = 0: left = Left + 100 + 10 and width is capped at 90.
						float width = labelTable.Region.Width / labelTable.m_nNumColumns - 10 * (i + 1);
						float height = labelTable.Region.Height / labelTable.m_nNumRows - 10 * (i + 1);
						rc = new RectangleF(
								labelTable.Region.Left + labelTable.Region.Width / labelTable.m_nNumColumns * labelTable.ForcedColIdx + 10 * (i + 1),
								labelTable.Region.Top + labelTable.Region.Height / labelTable.m_nNumRows * labelTable.ForcedRowIdx + 10 * (i + 1),
								item.Region.Width > width ? width : item.Region.Width,
								item.Region.Height > height ? height : item.Region.Height);
					}
					else
					{
						//セカンド貼り付けの場合貼り付け位置を右下にずらして貼り付ける
						if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument)
						{
							// A repeat paste into the source document is moved 10 right and 10
							// down so that it does not cover the earlier copy.
							rc = new RectangleF(item.Region.Left + 10, item.Region.Top + 10, item.Region.Width, item.Region.Height);
						}
						else
						{
							rc = item.Region;
						}
					}
					//貼り付け位置がスペース外にはみ出しているか確認
					if (rc.Left + rc.Width > Document.BackgroundImage.Width * 3 / 2)
					{
						// Objects are clamped inside 1.5 times the background size; e.g. width 800
						// gives a limit of 1200, so a 100-wide object at X = 1150 moves to X =
						// 1100.
						rc.X = Document.BackgroundImage.Width * 3 / 2 - rc.Width;
					}
					if (rc.Top + rc.Height > Document.BackgroundImage.Height * 3 / 2)
					{
						rc.Y = Document.BackgroundImage.Height * 3 / 2 - rc.Height;
					}
					item.Region = rc;
					// The selection flag is set here; the object joins View.SelctedObjectAll at
					// the end.
					item.SetSelection = true;

					//オブジェクトのIndex,Nameれコード番号の設定
					int num = 0;
					if (item is ItiRect)
					{
						ItiRect itiRect = item as ItiRect;
						//Task:5133 ラベル表展開後の名称に属性文字 [(半角スペース)+ (半角括弧)]を付加する機能は、ラベル表のみに限定してください。
						if (ItiApp.MainFrame.ForcedEdit_LabelTable == null) itiRect.IsInLabelTable = false;
						//コピーの場合は番号を振りなおす
						if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument
							|| Document.IsUsedName(itiRect.Name, ref num, 1))
						{
							// A fresh index is taken for a repeat paste into the same document or
							// when IsUsedName reports the name in use; otherwise the copied index
							// stays.
							itiRect.Index = Document.GetAvailableObjectIndex(typeof(ItiRect));
						}
						// A field binding is dropped when the document has no table sheet.
						if (itiRect.TableFieldIndex > 0 && itiRect.m_pDocument.m_itiTable.m_sheet == null)
						{
							itiRect.TableFieldIndex = -1;
						}

						try
						{
							//フォームの数式設定
							if (itiRect.TextMode == ItiRectTextMode.Formula)
							{
								// The formula-sheet row is Index - 1. A formula rect stores its
								// formula; other rects clear the formula and store Text for dates
								// or an empty numeric string, and m_strNumerical otherwise.
								sheetForFormula.SetFormula(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.Formula);
							}
							else
							{
								//通常文字列の場合は入れない
								sheetForFormula.SetFormula(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), "");
								//日付の場合は文字列で入れる
								if (itiRect.TextMode == ItiRectTextMode.Date || itiRect.m_strNumerical == "")
								{
									sheetForFormula.SetValue(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.Text);
								}
								else
								{
									sheetForFormula.SetValue(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.m_strNumerical);
								}
							}
						}
						catch (Exception ex)
						{
							// A failed sheet write is only logged, and the rect is still added
							// below.
							ItiApp.WriteBJYLogFile(ex.ToString());
						}
						Document.m_listObjects.Add(itiRect);
						ItiLabelTable labelTable = ForcedEdit_LabelTable;
						// While the label table is in EDITING state, the rect is also registered
						// as one of its new cell rects.
						if (labelTable != null && labelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
						{
							itiRect.IsInLabelTable = true;
							labelTable.NewCellRects.Add(itiRect);
						}
						IelIdCount++;
					}
					else if (item is ItiGroup)
					{
						((ItiGroup)item).m_bDrawOutLine = true;

						foreach (ItiDrawObject child in ((ItiGroup)item).m_listGroupObject)
						{
							//数式系
							if (child is ItiRect)
							{
								ItiRect itiRect = child as ItiRect;
								// Child rects are added to the list here and removed again after
								// this loop, so that the list ends up holding the group itself.
								Document.m_listObjects.Add(child);
								//コピーの場合は番号を振りなおす
								if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument
									|| Document.IsUsedName(itiRect.Name, ref num, 1))
								{
									itiRect.Index = Document.GetAvailableObjectIndex(typeof(ItiRect));
								}
								// Grouped rects keep a field binding only up to fIelIdStartNo; any
								// higher index is set to -1.
								if (itiRect.TableFieldIndex > 0 && itiRect.TableFieldIndex > fIelIdStartNo)
								{
									//Task:5202 帳票定義にはラベル表領域とテーブル領域間の項目貼り付けは無効でお願いします。
									itiRect.TableFieldIndex = -1;
								}

								try
								{
									//フォームの数式設定
									if (itiRect.TextMode == ItiRectTextMode.Formula)
									{
										sheetForFormula.SetFormula(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.Formula);
									}
									else
									{
										//通常文字列の場合は入れない
										sheetForFormula.SetFormula(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), "");
										//日付の場合は文字列で入れる
										if (itiRect.TextMode == ItiRectTextMode.Date || itiRect.m_strNumerical == "")
										{
											sheetForFormula.SetValue(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.Text);
										}
										else
										{
											sheetForFormula.SetValue(itiRect.Index - 1, (itiRect.IsInLabelTable ? 499 : 500), itiRect.m_strNumerical);
										}
									}
								}
								catch (Exception ex)
								{
									ItiApp.WriteBJYLogFile(ex.ToString());
								}
							}
							else if (child is ItiTableLink)
							{
								if (existLabelTable == true)
								{
									// The group is dropped from the pasted list and i is stepped
									// back, because the document already holds a label table.
									objDrawObject.Remove(item);
									i--;
									break;
								}
							}
						}
						// Child rects added above are taken out again so that only the group entry
						// stays in m_listObjects.
						foreach (ItiDrawObject child in ((ItiGroup)item).m_listGroupObject)
						{
							//数式系
							if(child is ItiRect)
							{
								//一旦無効にする
								Document.m_listObjects.Remove(child);
							}
						}

						Document.m_listObjects.Add(item);
					}
					//セカンド、シーアイシーズのラベル表貼り付け禁止
					else if (item is ItiTableLink && existLabelTable == true)
					{
						// A loose table link is dropped when the document already has a label
						// table.
						objDrawObject.Remove(item);
						i--;
					}
					else
					{
						if (item is ItiLabelTable && (existLabelTable == true || existTableLink == true))
						{
							// A label table is dropped when the document already has either a
							// table link or a label table.
							objDrawObject.Remove(item);
							i--;
						}
						else if (
							(item is ItiQRCode)
							|| (item is ItiCheck)
							|| (item is ItiShape)
							|| (item is ItiImage)
							|| (item is ItiTableLink)
							|| (item is ItiLabelTable)
							)
						{
							// The index comes from the object's own type sequence; the object is
							// renamed with GetProperName only on a repeat paste into the same
							// document.
							item.Index = Document.GetAvailableObjectIndex(item.GetType());
							if (this.m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument)
							{
								item.Name = Document.GetProperName(item.GetType(), item.Index);
							}

							ItiLabelTable labelTable = ForcedEdit_LabelTable;
							// During label-table editing, checks, shapes, images and QR codes are
							// added to the document and to the matching NewCell list; a table link
							// or label table reaching this branch is not added in that mode.
							if (labelTable != null && labelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
							{
								if (item is ItiCheck)
								{
									ItiCheck check = item as ItiCheck;
									check.IsInLabelTable = true;
									Document.m_listObjects.Add(check);
									labelTable.NewCellChecks.Add(check);
								}
								else if (item is ItiShape)
								{
									ItiShape shape = item as ItiShape;
									shape.IsInLabelTable = true;
									Document.m_listObjects.Add(shape);
									labelTable.NewCellShapes.Add(shape);
								}
								else if (item is ItiImage)
								{
									ItiImage image = item as ItiImage;
									image.IsInLabelTable = true;
									Document.m_listObjects.Add(image);
									labelTable.NewCellImages.Add(image);
								}
								else if (item is ItiQRCode)
								{
									ItiQRCode barcode = item as ItiQRCode;
									barcode.IsInLabelTable = true;
									Document.m_listObjects.Add(barcode);
									labelTable.NewCellQrcode.Add(barcode);
								}
								IelIdCount++;
							}
							else
							{
								item.Index = Document.GetAvailableObjectIndex(item.GetType());
								if (this.m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument)
								{
									item.Name = Document.GetProperName(item.GetType(), item.Index);
								}

								if (item is ItiTableLink)
								{
									ItiTableLink tablelink = item as ItiTableLink;
									tablelink.BeginRow = tablelink.BeginRow;
									Document.m_listObjects.Add(item);
								}
								else
								{
									Document.m_listObjects.Add(item);
								}
							}
						}
					}
					// CuttenObject is cleared on every item the loop processes.
					item.CuttenObject = false;
				}

				if (exsistTable == false)
				{
					// Storing this document's id makes the next paste of the same clipboard an
					// offset, renumbered repeat paste. exsistTable holds only the value for the
					// last item checked.
					m_nIdentificationOfDocumentinClipboad = Document.m_nIdentificationOfDocument;
				}
				// The processed list is written back to the clipboard.
				ItiClipboard.SetData(objDrawObject);
				List<ItiDrawObject> groupObjSelectList = new List<ItiDrawObject>();
				foreach (ItiDrawObject item in objDrawObject)
				{
					if (item is ItiGroup)
					{
						// Children of pasted groups are collected so that they are selected along
						// with the groups.
						groupObjSelectList.AddRange(((ItiGroup)item).m_listGroupObject);
					}
				}
				foreach (ItiDrawObject child in groupObjSelectList)
				{
					child.SetSelection = true;
				}
				objDrawObject.AddRange(groupObjSelectList);

				// Top-level objects and group children together form the new view selection.
				View.SelctedObjectAll.AddRange(objDrawObject);
				ItiApp.MainFrame._iti6document.IsModified = true;
				UpdateToolStrip();
				Workspace.Invalidate();
				objDrawObject.Clear();
				objDrawObject = null;
				groupObjSelectList.Clear();
				groupObjSelectList = null;
				//プロパティを表示して終了
				ShowProperty();
				return;
				#endregion
			}
			//画像の貼り付け、テキストの貼り付け
			else
			{
				#region 画像・テキスト
				// Without drawing objects on the clipboard, text or an image is pasted as a single
				// new object.
				if (ItiClipboard.ContainsText() || ItiClipboard.ContainsImage())
				{
					//貼り付け可能なページエリアサイズ
					SizeF objSelectablePagearea;
					//帳票横イメージの座標、大きさを取得する
					if (Document.m_bPrintPortrait)
					{
						if (ItiDocument.DisplaySystemPixelUnit == false)
						{
							// Without pixel units the paper size is scaled by 72/100, e.g. 827
							// becomes 595.44; with pixel units the image resolution divided by 100
							// is used. Width and height swap when m_bPrintPortrait is false.
							objSelectablePagearea = new SizeF(Document.m_PaperSize.Width * 72f / 100f,
								Document.m_PaperSize.Height * 72f / 100f);
						}
						else
						{
							objSelectablePagearea = new SizeF(Document.m_PaperSize.Width * Document.BackgroundImage.HorizontalResolution / 100f,
							Document.m_PaperSize.Height * Document.BackgroundImage.VerticalResolution / 100f);
						}

					}
					//帳票縦イメージの座標、大きさを取得する
					else
					{
						if (ItiDocument.DisplaySystemPixelUnit == false)
						{
							objSelectablePagearea = new SizeF(Document.m_PaperSize.Height * 72f / 100f,
												  Document.m_PaperSize.Width * 72f / 100f);
						}
						else
						{
							objSelectablePagearea = new SizeF(Document.m_PaperSize.Height * Document.BackgroundImage.HorizontalResolution / 100f,
							Document.m_PaperSize.Width * Document.BackgroundImage.VerticalResolution / 100f);
						}
					}

					ItiDrawObject objPaste = null;
					if (ItiClipboard.ContainsText())
					{
						// Text takes priority over an image when the clipboard holds both.
						objPaste = new ItiRect(Document);
					}
					else
					{
						objPaste = new ItiImage(Document);
					}

					bool blNomalPaste = false;

					if (sender is MyToolStripMenuItem)
					{
						if (ItiApp.MainFrame.ForcedEdit_LabelTable == null || ForcedEdit_LabelTable.State != ItiLabelTable.ItiLabelTableState.EDITING)
						{
							// Only a MyToolStripMenuItem sender outside label-table editing sizes
							// the object from the point ptRBtnDown with GetOneClickRect.
							objPaste.Region = ItiRect.GetOneClickRect(ptRBtnDown, ptRBtnDown, Document.Background4EdgeDetect, objSelectablePagearea);
							blNomalPaste = true;
						}
					}
					if (blNomalPaste == false)
					{
						// Otherwise the object is centred on the page, with the size of the last
						// document object, or LastObjectSize when the list is empty; e.g. a
						// 1000x1400 page and a 200x50 size give (400, 675, 200, 50).
						ptRBtnDown = new Point(Document.BackgroundImage.Width / 2, Document.BackgroundImage.Height / 2);
						//最後のオブジェクトのサイズ
						SizeF size = ItiRegistry.AutoValue.LastObjectSize;
						PointF point = ptRBtnDown;
						if (Document.m_listObjects.Count > 0)
						{
							RectangleF rect1 = Document.m_listObjects[Document.m_listObjects.Count - 1].Region;
							size = rect1.Size;
						}
						objPaste.Region = new RectangleF(point.X - size.Width / 2, point.Y - size.Height / 2, size.Width, size.Height);
					}
					//ラベル表編集中はカレントセルの領域に合わせる
					if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
					{
						ItiLabelTable labelTable = ItiApp.MainFrame.ForcedEdit_LabelTable;
						// During label-table editing the current cell region replaces any position
						// computed above.
						objPaste.Region = labelTable.GetCurrentCellRegion();
					}
					objPaste.SetSelection = true;

					if (ItiClipboard.ContainsText())
					{
						String str = ItiClipboard.GetText();
						//貼り付け文字列の終端改行を外してテキスト設定する
						if ((2 < str.Length) && (str.LastIndexOf("\r\n") == str.Length - 2))
						{
							str = str.Substring(0, str.Length - 2);
						}
						((ItiRect)objPaste).TextFormat = str;
					}
					else
					{
						((ItiImage)objPaste).Image = ItiClipboard.GetImage() as Bitmap;
					}

					//オブジェクトのIndex,Nameれコード番号の設定
					int num = 0;
					// The same renumbering rule as for drawing objects: a repeat paste into the
					// same document or a name already in use.
					if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument
						 || Document.IsUsedName(objPaste.Name, ref num, 1))
					{
						// Text and image pastes each take their index from their own type's sequence.
						objPaste.Index = Document.GetAvailableObjectIndex(objPaste.GetType());
					}

					// The undo entry is recorded after the object is built but before the document
					// changes.
					ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
					ItiApp.MainFrame.ClearProperty();

					if (ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
					{
						if (objPaste is ItiRect)
						{
							((ItiRect)objPaste).IsInLabelTable = true;
							Document.m_listObjects.Add(objPaste);
							ForcedEdit_LabelTable.NewCellRects.Add(objPaste as ItiRect);
						}
						else
						{
							((ItiImage)objPaste).IsInLabelTable = true;
							Document.m_listObjects.Add(objPaste);
							ForcedEdit_LabelTable.NewCellImages.Add(objPaste as ItiImage);
						}
					}
					else
					{
						Document.m_listObjects.Add(objPaste);
						// The old selection is cleared only outside label-table editing, after the
						// new object is added.
						View.ClearSelectObjectList(Workspace, false);
					}

					View.SelctedObjectAll.Add(objPaste);
					objPaste.SetSelection = true;
					objPaste.SetPreview = false;
					ItiApp.MainFrame._iti6document.IsModified = true;
					ItiApp.MainFrame.UpdateToolStrip();
					ItiApp.MainFrame.ShowProperty();
					ItiApp.MainFrame.Workspace.Invalidate();
				}
				#endregion
			}
		}
	
		#endregion

		/// <summary>
		/// 削除
		/// </summary>
		///
		/// <param name="sender">==（object）==
		/// 送信者
		/// </param>
		///
		/// <param name="e">==（EventArgs）==
		/// イベント
		/// </param>
		private void menuEditDelete_Click(object sender, EventArgs e)
		{
			// Delete goes straight to deleteSelectedObject with true.
			deleteSelectedObject(true);
		}
	}
}
