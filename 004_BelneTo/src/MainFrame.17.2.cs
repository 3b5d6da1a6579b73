using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml;

using Itipro;
using Itipro.Dialogs;

using BelneTo.Dialogs;
using BelneTo.Extension;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.Properties;

using Pabo.MozBar;

using QRCoder;

using FarPoint.Win;

namespace BelneTo
{
	internal partial class MainFrame : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
	{
		private void context_everyword_Click(object sender, EventArgs e)
		{
		}

		private void context1Click_Click(object sender, EventArgs e)
		{
			mozToolbar_ItemSelected(this, new MozItemEventArgs(toolStripObjectNewText));
			mozToolbar_ItemClickedAfterSelected(this, new MozItemEventArgs(toolStripObjectNewText));
		}

		/// <summary>
		/// Toggling hold view saves the cursor and create mode on entry and restores both on exit.
		/// The saved mode is then reset to select, so a later key release does not restore it
		/// again.
		/// </summary>
		private void contextHold_Click(object sender, EventArgs e)
		{
			bIsHoldView = !bIsHoldView;
			Workspace.Focus();
			if (bIsHoldView)
			{
				cursorPre = Workspace.Cursor;
				Workspace.Cursor = m_cursorHandUnhold;
				enumPreCreateState = View.m_itiCreateOption;
			}
			else
			{
				View.m_itiCreateOption = enumPreCreateState;
				enumPreCreateState = ItiEnumCreateOption.select;
				Workspace.Cursor = cursorPre != null ? cursorPre : System.Windows.Forms.Cursors.Default;
				cursorPre = null;
			}
			contextHold.Checked = bIsHoldView;
			UpdateToolStrip();
		}

		public void force_ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			ProcessCmdKey(ref msg, keyData);
		}

		public void MainFrame_KeyUp(object sender, KeyEventArgs e)
		{
			UpdateStatusBar();
			if (View.m_itiCreateOption == ItiEnumCreateOption.createText && textOneClickMode && !bIsTablePanelFocused && !bIsPropertyPanelFocused)
			{
				toolStripObjectNewText.Images.SelectedImage = ((Image)Resources.TextOneObj_Down);
			}
			// KeyValue 17 is the Control key. Releasing it restores the create mode that was saved
			// in enumPreCreateState, unless an object is being drawn at that moment.
			if (e.KeyValue == 17 && enumPreCreateState != ItiEnumCreateOption.select && !View.m_bIsObjectCreating)
			{
				View.m_itiCreateOption = enumPreCreateState;
				enumPreCreateState = ItiEnumCreateOption.select;
				((Control)ItiApp.MainFrame.Workspace).Cursor = System.Windows.Forms.Cursors.Cross;
				UpdateToolStrip();
			}
			// KeyValue 32 is Space. Releasing it ends hold-to-pan and restores the saved create
			// mode. A table-linker or label-table mode falls back to select if its toolbar button
			// has been disabled in the meantime.
			if (e.KeyValue == 32 && bIsHoldView)
			{
				bIsHoldView = false;
				View.m_itiCreateOption = enumPreCreateState;
				if (View.m_itiCreateOption == ItiEnumCreateOption.createTableLinker && !((Control)ItiApp.MainFrame.toolStripObjectNewTableLinker).Enabled)
				{
					View.m_itiCreateOption = ItiEnumCreateOption.select;
				}
				if (View.m_itiCreateOption == ItiEnumCreateOption.createLabelTable && !((Control)ItiApp.MainFrame.toolStripObjectNewLabelTableLnk).Enabled)
				{
					View.m_itiCreateOption = ItiEnumCreateOption.select;
				}
				enumPreCreateState = ItiEnumCreateOption.select;
				((Control)Workspace).Cursor = cursorPre != null ? cursorPre : System.Windows.Forms.Cursors.Default;
				cursorPre = null;
			}
			// 65536 is the value of Keys.Shift and ends the rotate hold.
			if (e.KeyValue == 65536 && bHoldRotater)
			{
				bHoldRotater = false;
				View.m_itiCreateOption = enumPreCreateState;
				enumPreCreateState = ItiEnumCreateOption.select;
				((Control)Workspace).Cursor = cursorPre != null ? cursorPre : System.Windows.Forms.Cursors.Default;
				cursorPre = null;
			}
			e.Handled = false;
			// While copied objects are being placed, a change in Ctrl or Shift state sends a
			// synthetic mouse move at the cursor position, so the placement preview follows the
			// new modifiers without the mouse moving.
			if (View != null && View.m_listCopiedObj.Count > 0)
			{
				bool flag = (ModifierKeys & Keys.Control) == Keys.Control;
				bool flag2 = (ModifierKeys & Keys.Shift) == Keys.Shift;
				if (bCtrlPressed != flag || bShiftPressed != flag2)
				{
					System.Drawing.Point point = default(System.Drawing.Point);
					GetCursorPos(ref point);
					point = ((Control)Workspace).PointToClient(point);
					View.On_MouseMoving(Workspace, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0), bClicked);
				}
				bCtrlPressed = flag;
				bShiftPressed = flag2;
			}
		}

		/// <summary>
		/// Tab moves the selection to the next object in list order, Shift+Tab to the previous one.
		/// TabSelectFront swaps the direction. Returns false only when an exception is logged.
		/// </summary>
		public bool ProcessTabKey(System.Windows.Forms.Keys keyData)
		{
			try
			{
				View.m_itiCreateOption = ItiEnumCreateOption.select;
				int num = -1;
				bool flag = false;
				if (View.ObjectCount > 0)
				{
					// With an ItiRectSet selected, Tab is consumed and the selection is kept.
					if (View.SelctedObject is ItiRectSet)
					{
						return true;
					}
					num = Document.m_listObjects.IndexOf(View.SelctedObject);
				}
				View.ClearSelectObjectList(Workspace, false);
				if (ItiRegistry.AutoValue.TabSelectFront)
				{
					if ((keyData & Keys.Shift) == Keys.Shift && num != -1)
					{
						num--;
					}
					else
					{
						num++;
					}
				}
				else if ((keyData & Keys.Shift) == Keys.Shift)
				{
					num++;
				}
				else if (num != -1)
				{
					num--;
				}
				// The index wraps both ways. With 5 objects, stepping back from 0 gives -1, then
				// 4. Stepping forward from 4 gives 5, then 0. With no selection, num starts at -1
				// and the first step forward lands on 0. An empty list makes the modulo throw, and
				// the catch returns false.
				if (num < 0)
				{
					num += Document.m_listObjects.Count;
				}
				num %= Document.m_listObjects.Count;
				((ItiDrawObject)Document.m_listObjects[num]).m_bIsSelecting = true;
				View.SelctedObjectAll.Add((ItiDrawObject)Document.m_listObjects[num]);
				if (View.SelctedObject is ItiRect)
				{
					ItiRect itiRect = View.SelctedObject as ItiRect;
					if (ItiRegistry.AutoValue.InputTextStatus)
					{
						ItiApp.MainFrame.ShowItiFormatBox(itiRect);
					}
					else
					{
						itiRect.m_bInputTextStatus = true;
					}
				}
				foreach (ItiDrawObject itiDrawObject in View.SelctedObjectAll)
				{
					if (itiDrawObject is ItiShape || itiDrawObject is ItiImage || itiDrawObject is ItiRect || itiDrawObject is ItiTableLink || itiDrawObject is ItiCheck)
					{
						flag = true;
						break;
					}
				}
				if (flag)
				{
					ItiApp.MainFrame.ShowProperty();
				}
				else
				{
					ItiApp.MainFrame.ClearProperty();
				}
				ItiApp.MainFrame.UpdateToolStrip();
				View.SelctedObject.SetSelection = true;
				((Control)Workspace).Invalidate();
			}
			catch (Exception ex)
			{
				ItiApp.WriteEVNETECLogFile(ex.Message);
				return false;
			}
			return true;
		}

		internal void set_document(ItiDocument itiDocument)
		{
			Document = itiDocument;
		}

		private void MainFrame_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (bPopupOpen)
			{
				return;
			}
			string[] formats = e.Data.GetFormats();
			foreach (string text in formats)
			{
				if (text == "FileDrop")
				{
					string text2 = "";
					string[] array2 = (string[])e.Data.GetData(text);
					int j = 0;
					while (j < array2.Length)
					{
						string text3 = array2[j];
						text2 = text3.Substring(text3.LastIndexOf(".") + 1);
						// Only the first dropped file decides the effect, because both branches
						// return after it. A file such as "photo.gif" is refused even when GIF
						// appears in the image extension list.
						text2 = text2.ToLower();
						if ("sid,xls,xlsx,csv".IndexOf(text2) != -1 || "tpx,tp9,tp8,tp7,tp6,tp5,tp4,tp3,tp2".IndexOf(text2) != -1 || Document.FileExtentionImage.IndexOf(text2) != -1 && text2.ToLower() != "gif")
						{
							e.Effect = System.Windows.Forms.DragDropEffects.All;
							return;
						}
						e.Effect = System.Windows.Forms.DragDropEffects.None;
						return;
					}
				}
			}
		}

		private void MainFrame_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				ItiApp.MainFrame.Workspace.Invalidate();
				string[] formats = e.Data.GetFormats();
				foreach (string text in formats)
				{
					string text2 = "";
					if (text == "System.Drawing.Bitmap")
					{
						// A bitmap offered together with a "Text" format is skipped here, so the
						// "Text" branch turns that drop into a text object.
						bool flag = false;
						int j = 0;
						while (j < formats.Length)
						{
							if (formats[j] == "Text")
							{
								flag = true;
								break;
							}
							j++;
						}
						if (!flag)
						{
							Bitmap bitmap = e.Data.GetData(text) as Bitmap;
							// With no background image on the page, a dropped bitmap is not
							// placed. It is only marked as processed.
							if (Document.BackgroundImage == null)
							{
								bDragDropProcessed = true;
								break;
							}
							// A zero-width or zero-height preview region means there is no place
							// to drop onto, so nothing is created.
							if (View._preview1ClickObject.Region.Width == 0f || View._preview1ClickObject.Region.Height == 0f)
							{
								bDragDropProcessed = true;
								break;
							}
							ItiImage itiImage = new ItiImage(Document);
							itiImage.Region = View._preview1ClickObject.Region;
							fileDrag = false;
							itiImage.SetSelection = true;
							itiImage.Image = bitmap;
							int num = 0;
							if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument || Document.IsUsedName(itiImage.Name, ref num, 1))
							{
								itiImage.Index = Document.GetAvailableObjectIndex(typeof(ItiRect));
							}
							// The undo snapshot is taken before the object is added, so undo
							// removes the dropped object.
							ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
							ItiApp.MainFrame.ClearProperty();
							Document.m_listObjects.Add(itiImage);
							View.ClearSelectObjectList(Workspace, false);
							View.SelctedObjectAll.Add(itiImage);
							itiImage.SetSelection = true;
							if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
							{
								bool flag2 = View.ProcessRectObjInCellEditing();
								if (!flag2)
								{
									return;
								}
							}
							itiImage.SetPreview = false;
							ItiApp.MainFrame._iti6document.IsModified = true;
							ItiApp.MainFrame.UpdateToolStrip();
							ItiApp.MainFrame.ShowProperty();
							ItiApp.MainFrame.Workspace.Invalidate();
							ShowStartUpDlg(false);
							bDragDropProcessed = true;
							break;
						}
					}
					else if (text == "FileDrop")
					{
						foreach (string text3 in (string[])e.Data.GetData(text))
						{
							// Only three characters after the last dot are kept, so "xlsx" becomes
							// "xls" and "tiff" becomes "tif". That lets the comma lists match the
							// shorter form. A name with fewer than three characters after the dot
							// makes Substring throw, and the catch below handles it.
							text2 = text3.Substring(text3.LastIndexOf(".") + 1, 3);
							text2 = text2.ToLower();
							if ("tpx,tp9,tp8,tp7,tp6,tp5,tp4,tp3,tp2".IndexOf(text2) != -1)
							{
								OpenFile(text3, null);
								UpdateToolStrip();
								bDragDropProcessed = true;
								return;
							}
							if (Document.FileExtentionImage.IndexOf(text2) != -1 && text2.ToLower() != "gif")
							{
								string text4 = text3;
								text2 = text2.ToLower();
								// When the page has no background yet, the dropped image becomes
								// the background through the menu handler instead of becoming an
								// object.
								if (Document.BackgroundImage == null)
								{
									ItiRegistry.AutoValue.PreviousImagePath = text4 + "|DISPLAY_FILE_NAME|";
									menuBackgroundFromFile_Click(sender, e);
								}
								else
								{
									// bPopupOpen blocks a second drop while the preview dialog
									// from an earlier drop is still open.
									if (bPopupOpen || View._preview1ClickObject.Region.Width == 0f || View._preview1ClickObject.Region.Height == 0f)
									{
										bDragDropProcessed = true;
										return;
									}
									string text5 = "tif,tiff,pdf";
									// TIFF and PDF files go through the external preview dialog,
									// so the user can pick a page and a DPI before anything is
									// placed.
									if (text5.IndexOf(text2) != -1)
									{
										fileDrag = false;
										ItiApp.MainFrame.ClearProperty();
										ItiApp.MainFrame._iti6document.IsModified = true;
										ItiApp.MainFrame.UpdateToolStrip();
										ItiApp.MainFrame.ShowProperty();
										ItiApp.MainFrame.Workspace.Invalidate();
										ItiRegistry.AutoValue.PreviousImagePath = text4 + "|DISPLAY_FILE_NAME|";
										string decodeFilterString = ImageCodec.DecodeFilterString;
										decodeFilterString = decodeFilterString.Replace("*.gif;", "");
										decodeFilterString = decodeFilterString.Replace("GIF Files(*.gif)|*.gif|", "");
										decodeFilterString = decodeFilterString.Replace("すべての画像ﾌｧｲﾙ(*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf;)", "対応する画像ファイル");
										decodeFilterString = decodeFilterString.Replace("TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|", "TIFF Files (*.tif,*.tiff)|*.tif;*.tiff|");
										decodeFilterString = decodeFilterString.Replace("JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|", "JPEG Files (*.jpg,*.jpeg)|*.jpg;*.jpeg|");
										decodeFilterString = decodeFilterString.Replace("ﾌｧｲﾙ", "ファイル");
										decodeFilterString = decodeFilterString.Replace("|すべてのファイル (*.*)|*.*", "");
										decodeFilterString += "||";
										XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
										xmlWriterSettings.Encoding = System.Text.Encoding.UTF8;
										xmlWriterSettings.Indent = true;
										xmlWriterSettings.IndentChars = "   ";
										// The dialog is driven by two files in the work folder.
										// This code writes output.XML (filter, default path, DPI)
										// and the dialog answers in input.XML. The element names
										// and their order must match what the dialog reads and
										// writes.
										XmlWriter xmlWriter = XmlWriter.Create(ItiApp.WorkPath + "output.XML", xmlWriterSettings);
										xmlWriter.WriteStartElement("SampleTest");
										xmlWriter.WriteStartElement("Filter");
										xmlWriter.WriteValue(decodeFilterString);
										xmlWriter.WriteEndElement();
										xmlWriter.WriteStartElement("DefaultPath");
										xmlWriter.WriteValue(ItiRegistry.AutoValue.PreviousImagePath);
										xmlWriter.WriteEndElement();
										xmlWriter.WriteStartElement("DPI");
										xmlWriter.WriteValue(ItiRegistry.AutoValue.PDFFileDPI);
										xmlWriter.WriteEndElement();
										xmlWriter.WriteEndElement();
										xmlWriter.Close();
										Activate();
										// The flag stays set for the whole modal call, so
										// DragEnter ignores drags meanwhile.
										ItiApp.MainFrame.bPopupOpen = true;
										int num2 = GetFilePreview(ItiApp.WorkPath + "output.XML", ItiApp.WorkPath + "input.XML", Handle);
										// A result of 0 is treated as cancel. No image is added,
										// but the frame is refreshed.
										if (num2 == 0)
										{
											ItiApp.MainFrame.bPopupOpen = false;
											fileDrag = false;
											ItiApp.MainFrame.ClearProperty();
											ItiApp.MainFrame._iti6document.IsModified = true;
											ItiApp.MainFrame.UpdateToolStrip();
											ItiApp.MainFrame.ShowProperty();
											ItiApp.MainFrame.Workspace.Invalidate();
											bDragDropProcessed = true;
											return;
										}
										ItiApp.MainFrame.bPopupOpen = false;
										XmlReaderSettings xmlReaderSettings = new XmlReaderSettings();
										xmlReaderSettings.IgnoreWhitespace = true;
										XmlReader xmlReader = XmlReader.Create(ItiApp.WorkPath + "input.XML", xmlReaderSettings);
										// The reader expects exactly SampleTest/FilePath, then
										// Dpi, then ImageCount, then that many ImagePath elements.
										// Any other order makes ReadStartElement throw.
										xmlReader.ReadStartElement("SampleTest");
										xmlReader.ReadStartElement("FilePath");
										string text7 = xmlReader.ReadContentAsString();
										xmlReader.ReadEndElement();
										xmlReader.ReadStartElement("Dpi");
										ItiRegistry.AutoValue.PDFFileDPI = xmlReader.ReadContentAsInt();
										xmlReader.ReadEndElement();
										xmlReader.ReadStartElement("ImageCount");
										int num3 = xmlReader.ReadContentAsInt();
										xmlReader.ReadEndElement();
										List<string> list = new List<string>();
										for (int k = 0; k < num3; k++)
										{
											xmlReader.ReadStartElement("ImagePath");
											string item = xmlReader.ReadContentAsString();
											list.Add(item);
											xmlReader.ReadEndElement();
										}
										xmlReader.ReadEndElement();
										xmlReader.Close();
										File.Delete(ItiApp.WorkPath + "input.XML");
										File.Delete(ItiApp.WorkPath + "output.XML");
										string text8;
										// When the first returned image is not the chosen file
										// itself, it is moved to RandomBmp.bmp in its own folder,
										// replacing any earlier file of that name. That path is
										// then decoded below.
										if (list[0] != text7)
										{
											text8 = list[0].Substring(0, list[0].LastIndexOf("\\") + 1);
											text8 += "RandomBmp.bmp";
											if (File.Exists(text8))
											{
												File.Delete(text8);
											}
											File.Copy(list[0], text8, true);
											File.Delete(list[0]);
											list.RemoveAt(0);
										}
										else
										{
											text8 = list[0];
											list.RemoveAt(0);
										}
										text4 = text8;
									}
									ItiImage itiImage2 = new ItiImage(Document);
									itiImage2.Region = View._preview1ClickObject.Region;
									fileDrag = false;
									itiImage2.SetSelection = true;
									itiImage2.Image = ImageCodec.Decode(text4);
									int num4 = 0;
									if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument || Document.IsUsedName(itiImage2.Name, ref num4, 1))
									{
										itiImage2.Index = Document.GetAvailableObjectIndex(typeof(ItiRect));
									}
									ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
									ItiApp.MainFrame.ClearProperty();
									Document.m_listObjects.Add(itiImage2);
									View.ClearSelectObjectList(Workspace, false);
									View.SelctedObjectAll.Add(itiImage2);
									itiImage2.SetSelection = true;
									if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
									{
										bool flag3 = View.ProcessRectObjInCellEditing();
										if (!flag3)
										{
											return;
										}
									}
									itiImage2.SetPreview = false;
									ItiApp.MainFrame._iti6document.IsModified = true;
									ItiApp.MainFrame.UpdateToolStrip();
									ItiApp.MainFrame.ShowProperty();
									ItiApp.MainFrame.Workspace.Invalidate();
								}
								ShowStartUpDlg(false);
								bDragDropProcessed = true;
								return;
							}
							if ("sid,xls,xlsx,csv".IndexOf(text2) != -1)
							{
								bool flag4 = false;
								int num5 = 0;
								// This loop runs at most once and acts as a breakable block. It
								// only runs when a table or label object already uses the current
								// table.
								while (isTableOrLabelObjectExist(false) != null)
								{
									int columnCount = Document.m_itiTable.m_sheet.ColumnCount;
									int num6 = -1;
									ItiApp.IsTempSpread = true;
									num6 = Document.m_itiTable.GetTempColumnCount(text3);
									ItiApp.IsTempSpread = false;
									// -1 and -2 from GetTempColumnCount both abort the drop. Only
									// -2 shows the invalid-file message.
									if (num6 == -1 || num6 == -2)
									{
										if (num6 == -2)
										{
											MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);
										}
										ItiApp.IsTempSheetIndex = -1;
										return;
									}
									if (num6 == -1 || num6 >= columnCount)
									{
										break;
									}
									flag4 = true;
									// The shortfall is the number of columns the old table had
									// beyond the new file. With 10 old columns and 7 new ones, 3
									// columns are appended after the load.
									num5 = columnCount - num6;
									break;
								}
								if (flag4)
								{
									MessageBox.Show(Resources.ConfirmAddColumn, Application.ProductName, MessageBoxButtons.OK);
								}
								// The current sheet is backed up into SpreadForPrint so it can be
								// restored if OpenTable fails. SpreadForPrint is cleared again
								// afterwards.
								SpreadForPrint.Sheets.Clear();
								if (SpreadMain.Sheets.Count > 0)
								{
									SpreadForPrint.Sheets.Add(SpreadMain.Sheets[0].Clone());
								}
								if (!Document.m_itiTable.OpenTable(text3, true))
								{
									SpreadMain.Sheets.Clear();
									if (SpreadForPrint.Sheets.Count > 0)
									{
										SpreadMain.Sheets.Add(SpreadForPrint.Sheets[0].Clone());
										SpreadMain.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
										SpreadMain.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
										SpreadMain.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
										SpreadMain.Visible = true;
									}
									SpreadForPrint.Sheets.Clear();
									return;
								}
								else
								{
									if (flag4)
									{
										// With more than one header row, headers are switched off
										// while columns are added and their cells typed, then
										// switched back on.
										if (Document.m_itiTable.SheetView.ColumnHeaderRowCount > 1)
										{
											Document.m_itiTable.SetHeader(false);
											int count = Document.m_itiTable.SheetView.Columns.Count;
											Document.m_itiTable.SheetView.AddColumns(count, num5);
											CustomCellType customCellType = new CustomCellType();
											customCellType.FormatString = "N";
											// Every cell of the appended columns gets the "N"
											// format type.
											for (int l = count; l < count + num5; l++)
											{
												for (int m = 0; m < Document.m_itiTable.SheetView.Rows.Count; m++)
												{
													Document.m_itiTable.SheetView.Cells[m, l].CellType = customCellType;
												}
											}
											Document.m_itiTable.SetHeader(true);
										}
										else
										{
											int count2 = Document.m_itiTable.SheetView.Columns.Count;
											Document.m_itiTable.SheetView.AddColumns(count2, num5);
											CustomCellType customCellType2 = new CustomCellType();
											customCellType2.FormatString = "N";
											for (int n = count2; n < count2 + num5; n++)
											{
												for (int num7 = 0; num7 < Document.m_itiTable.SheetView.Rows.Count; num7++)
												{
													Document.m_itiTable.SheetView.Cells[num7, n].CellType = customCellType2;
												}
											}
										}
									}
									RefreshObjects(false);
									UpdateToolStrip();
									// The table pane is shown after a successful load if it was
									// collapsed.
									if (ContainerAll.Panel2Collapsed)
									{
										ItiApp.MainFrame.menuWindowBoth_Click(this, new EventArgs());
									}
									bDragDropProcessed = true;
								}
							}
						}
						// A file drop that matched no known type shows a message once and is then
						// marked processed.
						if (!bDragDropProcessed)
						{
							MessageBox.Show("読み込めない形式のファイルです。", Application.ProductName);
							bDragDropProcessed = true;
						}
					}
					else if (text == "Text" && !bDragDropFromTable)
					{
						e.Effect = System.Windows.Forms.DragDropEffects.Copy;
						if (View._preview1ClickObject.Region.Width != 0f && View._preview1ClickObject.Region.Height != 0f)
						{
							ItiRect itiRect2 = new ItiRect(Document);
							itiRect2.Region = View._preview1ClickObject.Region;
							fileDrag = false;
							itiRect2.SetSelection = true;
							string text9 = e.Data.GetData(text).ToString();
							// One trailing CRLF is removed, so "abc\r\n" becomes "abc". Text of
							// two characters or fewer keeps it.
							if (text9.Length > 2 && text9.LastIndexOf("\r\n") == text9.Length - 2)
							{
								text9 = text9.Substring(0, text9.Length - 2);
							}
							itiRect2.TextFormat = text9;
							int num8 = 0;
							if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument || Document.IsUsedName(itiRect2.Name, ref num8, 1))
							{
								itiRect2.Index = Document.GetAvailableObjectIndex(typeof(ItiRect));
							}
							ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
							ItiApp.MainFrame.ClearProperty();
							Document.m_listObjects.Add(itiRect2);
							View.ClearSelectObjectList(Workspace, false);
							View.SelctedObjectAll.Add(itiRect2);
							itiRect2.SetSelection = true;
							if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
							{
								bool flag5 = View.ProcessRectObjInCellEditing();
								if (!flag5)
								{
									return;
								}
							}
							itiRect2.SetPreview = false;
							ItiApp.MainFrame._iti6document.IsModified = true;
							ItiApp.MainFrame.UpdateToolStrip();
							ItiApp.MainFrame.ShowProperty();
							ItiApp.MainFrame.Workspace.Invalidate();
						}
						bDragDropProcessed = true;
					}
				}
			}
			catch (Exception ex)
			{
				ItiApp.WriteEVNETECLogFile(ex.ToString());
				fileDrag = false;
				ItiApp.MainFrame.ClearProperty();
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiApp.MainFrame.UpdateToolStrip();
				ItiApp.MainFrame.ShowProperty();
				ItiApp.MainFrame.Workspace.Invalidate();
			}
		}

		/// <summary>
		/// Each tick scrolls by deltaX/deltaY while dragging. The value is clamped to Maximum -
		/// LargeChange, the largest value a user can reach with the scroll bar. For example,
		/// Maximum 1000 and LargeChange 200 gives at most 800.
		/// </summary>
		private void timerDrag_Tick(object sender, EventArgs e)
		{
			int value = 0;
			if (HScrollObject.Enabled)
			{
				value = HScrollObject.Value + deltaX;
				if (value < HScrollObject.Minimum)
				{
					HScrollObject.Value = HScrollObject.Minimum;
				}
				else if (value > HScrollObject.Maximum - HScrollObject.LargeChange)
				{
					HScrollObject.Value = HScrollObject.Maximum - HScrollObject.LargeChange;
				}
				else
				{
					HScrollObject.Value = value;
				}
			}
			value = 0;
			if (VScrollObject.Enabled)
			{
				value = VScrollObject.Value + deltaY;
				if (value < VScrollObject.Minimum)
				{
					VScrollObject.Value = VScrollObject.Minimum;
				}
				else if (value > VScrollObject.Maximum - VScrollObject.LargeChange)
				{
					VScrollObject.Value = VScrollObject.Maximum - VScrollObject.LargeChange;
				}
				else
				{
					VScrollObject.Value = value;
				}
			}
			VerticalRuler.Invalidate();
			HorizontalRuler.Invalidate();
			((Control)LayoutPane).Update();
			UpdateItiRectRegion();
			if (HScrollObject.Enabled)
			{
				// The workspace is offset by the negative scroll value, so scrolling right by 120
				// places it at X = -120.
				ptWorkspaceLocation.X = -HScrollObject.Value;
			}
			if (VScrollObject.Enabled)
			{
				ptWorkspaceLocation.Y = -VScrollObject.Value;
			}
			Workspace.Invalidate();
		}
	}
}
