/*
 * Handles drops onto the main window and a few context-menu, keyboard and page-navigation actions
 * of the label editor. A drop is sorted by data format: a bitmap, dragged text or a dropped image
 * file becomes a new image or text object placed in the region of the one-click preview object.
 * Layout files are opened, and spreadsheet-type files are loaded into the table. Each
 * object-creating path uses the same sequence: resolve a name clash, record undo, add to the
 * document list, make it the only selection, run cell-editing processing if a label table is being
 * edited, then mark the document modified and refresh the UI. The shared flag bDragDropProcessed
 * records that a drop was consumed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using BelneTo.Extension;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Commons;
using BelneTo.MainClasses;
using BelneTo.Properties;
using ItiSpread = BelneTo.ItiFpSpread;
using QRCoder;
using System.Xml;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region Methods
      
        #region Event Handlers

        /// <summary>
        /// Walks the formats offered by the drag data and acts on the first one it recognises,
        /// usually returning as soon as that format has been handled. Any exception is logged, and
        /// the UI is then brought back to a consistent state.
        /// </summary>
        private void MainFrame_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The workspace is repainted before the disable check, so preview feedback drawn
                // during the drag is cleared even when the drop is then ignored.
                ItiApp.MainFrame.Workspace.Invalidate();
                if (bDisable_dragdrop)
                    return;
                
                String[] formats = e.Data.GetFormats(); //render possible formats here
                foreach (var format in formats)    //loop thru to find our format
                {
                    String sFileExtension = "";
                    // A bitmap is skipped when a "Text" format is offered alongside it, so the
                    // loop moves on to the text branch below and the drop becomes a text object
                    // rather than an image.
                    if (format == "System.Drawing.Bitmap")
                    {
                        bool bHasText = false;
                        for (int i = 0; i < formats.Length; i++)
                        {
                            if (formats[i] == "Text")
                            {
                                bHasText = true;
                                break;
                            }
                        }
                        if (bHasText)
                        {
                            continue;
                        }
                        Bitmap bmp = e.Data.GetData(format) as Bitmap;
                        // An image object is only created over an existing background image and a
                        // non-empty preview region; otherwise the drop is marked as consumed and
                        // nothing is added.
                        if (Document.BackgroundImage == null)
                        {
                            bDragDropProcessed = true;
                            return;
                        }
                        if (View._preview1ClickObject.Region.Width == 0 || View._preview1ClickObject.Region.Height == 0)
                        {
                            bDragDropProcessed = true;
                            return;
                        }
                        ItiImage imgObj = new ItiImage(Document);
                        // The new object takes the region of the preview rectangle the user
                        // dragged over, so its position and size come from the drag feedback.
                        imgObj.Region = View._preview1ClickObject.Region;
                        fileDrag = false;
                        imgObj.SetSelection = true;
                        imgObj.Image = bmp;
                        int nTypeNum = 0;
                        // If the clipboard data came from this same document, or the default name
                        // is already taken, the object gets a fresh index so it does not share a
                        // name with an existing object.
                        if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument ||
                            Document.IsUsedName(imgObj.Name, out nTypeNum))
                        {
                            imgObj.Index = Document.GetAvailableObjectIndex(
                                typeof(ItiRect));
                        }
                        // The undo snapshot is taken before the object is added to the list, so
                        // undo returns to the state before the drop.
                        ItiUndoRedoAction.Add(Document);
                        ItiApp.MainFrame.ClearProperty();
                        Document.m_listObjects.Add(imgObj);
                        View.ClearSelectObjectList(Workspace, false);
                        View.SelctedObjectAll.Add(imgObj);
                        imgObj.SetSelection = true;
                        // While a label table cell is being edited, the new object is handed to
                        // the cell-editing logic; if that rejects it, the method returns early and
                        // does not set bDragDropProcessed.
                        if (ItiApp.MainFrame.ForcedEdit_LabelTable != null &&
                            ItiApp.MainFrame.ForcedEdit_LabelTable.State ==
                            ItiLabelTable.ItiLabelTableState.EDITING)
                        {
                            bool bIsOK = View.ProcessRectObjInCellEditing();
                            if (!bIsOK)
                                return;
                        }
                        imgObj.SetPreview = false;
                        ItiApp.MainFrame._iti6document.IsModified = true;
                        ItiApp.MainFrame.UpdateToolStrip();
                        ItiApp.MainFrame.ShowProperty();
                        ItiApp.MainFrame.Workspace.Invalidate();
                        ShowStartUpDlg(false, false);
                        bDragDropProcessed = true;
                        return;
                    }
                    else if (format == "FileDrop")
                    {
                        // Each dropped path is checked in turn, and the first one with a
                        // recognised extension decides the outcome.
                        foreach (String file in (String[])e.Data.GetData(format))    //get pathname (only a single file)
                        {
                            // Only the three characters after the last dot are taken, so "tiff"
                            // becomes "tif" and "xlsx" becomes "xls". Those three characters are
                            // then looked up as a substring of the comma-separated lists below.
                            sFileExtension = file.Substring(file.LastIndexOf(".") + 1, 3);
                            sFileExtension = sFileExtension.ToLower();
                            if ("tpx,tp9,tp8,tp7,tp6,tp5,tp4,tp3,tp2".IndexOf(sFileExtension) != -1)
                            {
                                // A layout file replaces the current work through OpenFile, and no
                                // drawing object is created.
                                OpenFile(file, null, true);
                                UpdateToolStrip();
                                bDragDropProcessed = true;
                                return;
                            }
                            else if (Document.FileExtentionImage.IndexOf(sFileExtension) != -1 &&
                                sFileExtension.ToLower() != "gif")   //Image Formats
                            {
                                string sFilePath = file;
                                sFileExtension = sFileExtension.ToLower();
                                // With no background yet, the dropped image is passed to the
                                // background-from-file menu handler through the saved
                                // previous-image path, instead of being placed as an object.
                                if (Document.BackgroundImage == null)
                                {
                                    ItiRegistry.AutoValue.PreviousImagePath = sFilePath + "|DISPLAY_FILE_NAME|";
                                    menuBackgroundFromFile_Click(sender, e);
                                }
                                else
                                {
                                    // Nothing is placed while another popup is open or the preview
                                    // region has zero width or height.
                                    if (bPopupOpen == true || View._preview1ClickObject.Region.Width == 0 || View._preview1ClickObject.Region.Height == 0)
                                    {
                                        bDragDropProcessed = true;
                                        return;
                                    }

                                    string sSelectFormats = "tif,tiff,pdf";
                                    // TIFF and PDF can hold several pages, so a page-selection
                                    // dialog is shown before an image is decoded.
                                    if (sSelectFormats.IndexOf(sFileExtension) != -1)
                                    {//複数ページ
                                        fileDrag = false;
                                        ItiApp.MainFrame.ClearProperty();
                                        ItiApp.MainFrame._iti6document.IsModified = true;
                                        ItiApp.MainFrame.UpdateToolStrip();
                                        ItiApp.MainFrame.ShowProperty();
                                        ItiApp.MainFrame.Workspace.Invalidate();
                                        ItiRegistry.AutoValue.PreviousImagePath = sFilePath + "|DISPLAY_FILE_NAME|";
                                        string sFilePathTemp = "";
                                        // The decoder's file-dialog filter is reshaped for this
                                        // dialog: GIF entries and the all-files entry are removed,
                                        // TIF/TIFF and JPG/JPEG are merged into one entry each,
                                        // and the half-width katakana label is replaced.
                                        string sFilter = ImageCodec.DecodeFilterString;
                                        sFilter = sFilter.Replace("*.gif;", "");
                                        sFilter = sFilter.Replace("GIF Files(*.gif)|*.gif|", "");
                                        sFilter = sFilter.Replace("すべての画像ﾌｧｲﾙ(*.bmp;*.jpg;*.jpeg;*.png;*.tif;*.tiff;*.pdf;)", "対応する画像ファイル");
                                        sFilter = sFilter.Replace("TIF Files(*.tif)|*.tif|TIFF Files(*.tiff)|*.tiff|", "TIFF Files (*.tif,*.tiff)|*.tif;*.tiff|");
                                        sFilter = sFilter.Replace("JPG Files(*.jpg)|*.jpg|JPEG Files(*.jpeg)|*.jpeg|", "JPEG Files (*.jpg,*.jpeg)|*.jpg;*.jpeg|");
                                        sFilter = sFilter.Replace("ﾌｧｲﾙ", "ファイル");
                                        sFilter = sFilter.Replace("|すべてのファイル (*.*)|*.*", "");
                                        sFilter += "||";

                                        XmlWriterSettings settings = new XmlWriterSettings();
                                        settings.Encoding = Encoding.UTF8;
                                        settings.Indent = true;
                                        settings.IndentChars = "   ";
                                        // The dialog request is passed as an XML file in the work
                                        // folder. It holds the filter, the default path (the
                                        // dropped file) and the current PDF DPI, in that element
                                        // order.
                                        XmlWriter writer = XmlWriter.Create(ItiApp.WorkPath + "output.XML", settings);
                                        writer.WriteStartElement("SampleTest");
                                        writer.WriteStartElement("Filter");
                                        writer.WriteValue(sFilter);
                                        writer.WriteEndElement();
                                        writer.WriteStartElement("DefaultPath");
                                        writer.WriteValue(ItiRegistry.AutoValue.PreviousImagePath);
                                        writer.WriteEndElement();
                                        writer.WriteStartElement("DPI");
                                        writer.WriteValue(ItiRegistry.AutoValue.PDFFileDPI);
                                        writer.WriteEndElement();
                                        writer.WriteEndElement();
                                        writer.Close();
                                        Activate();
                                        // bPopupOpen is set for the whole time the dialog is
                                        // shown, so a second drop arriving meanwhile takes the
                                        // early return above.
                                        ItiApp.MainFrame.bPopupOpen = true;
                                        // A result of 0 is handled as a cancel: state is reset,
                                        // the drop is marked consumed, and the XML files are left
                                        // in the work folder.
                                        if (GetFilePreview(ItiApp.WorkPath + "output.XML", ItiApp.WorkPath + "input.XML", this.Handle) == 0)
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

                                        XmlReaderSettings setting = new XmlReaderSettings();
                                        setting.IgnoreWhitespace = true;
                                        // The answer file is read in strict order: FilePath, Dpi,
                                        // ImageCount, then exactly ImageCount ImagePath elements.
                                        // A missing or reordered element throws into the catch
                                        // below. The chosen DPI is stored back for the next PDF
                                        // import.
                                        XmlReader reader = XmlReader.Create(ItiApp.WorkPath + "input.XML", setting);
                                        reader.ReadStartElement("SampleTest");
                                        reader.ReadStartElement("FilePath");
                                        sFilePathTemp = reader.ReadContentAsString();
                                        reader.ReadEndElement();
                                        reader.ReadStartElement("Dpi");
                                        ItiRegistry.AutoValue.PDFFileDPI = reader.ReadContentAsInt();
                                        reader.ReadEndElement();
                                        reader.ReadStartElement("ImageCount");
                                        int nCount = reader.ReadContentAsInt();
                                        reader.ReadEndElement();
                                        List<string> filesList = new List<string>();
                                        for (int i = 0; i < nCount; i++)
                                        {
                                            reader.ReadStartElement("ImagePath");
                                            string newFile = reader.ReadContentAsString();
                                            filesList.Add(newFile);
                                            reader.ReadEndElement();
                                        }
                                        reader.ReadEndElement();
                                        reader.Close();
                                        // Both exchange files are deleted once the answer has been
                                        // read.
                                        System.IO.File.Delete(ItiApp.WorkPath + "input.XML");
                                        System.IO.File.Delete(ItiApp.WorkPath + "output.XML");

                                        // イメージファイルHolダウンしたファイルを別名で保存する
                                        if (filesList[0] != sFilePathTemp)
                                        {// 複数ページ
                                            // When the first listed image is not the file that was
                                            // returned, it is copied to RandomBmp.bmp in its own
                                            // folder. An existing copy is overwritten, the listed
                                            // file is deleted, and the copy is decoded instead.
                                            // For example, a first entry of C:\w\p1.bmp ends up as
                                            // C:\w\RandomBmp.bmp.
                                            string randFile = filesList[0].Substring(0, filesList[0].LastIndexOf("\\") + 1);
                                            randFile = randFile + "RandomBmp.bmp";
                                            if (System.IO.File.Exists(randFile))
                                                System.IO.File.Delete(randFile);
                                            System.IO.File.Copy(filesList[0], randFile, true);
                                            System.IO.File.Delete(filesList[0]);
                                            filesList.RemoveAt(0);
                                            sFilePathTemp = randFile;
                                        }
                                        else
                                        {
                                            // イメージファイルリストの最初の要素を削除する（画像の全体表示のため）
                                            sFilePathTemp = filesList[0];
                                            // The first entry is taken out of the list because it
                                            // is the image placed now.
                                            filesList.RemoveAt(0);
                                        }

                                        sFilePath = sFilePathTemp;
                                    }

                                    ItiImage imgGObj = new ItiImage(Document);
                                    imgGObj.Region = View._preview1ClickObject.Region;
                                    fileDrag = false;
                                    imgGObj.SetSelection = true;
                                    // sFilePath is now either the dropped single-page file or the
                                    // page picked in the dialog, and it is decoded into the image
                                    // object.
                                    imgGObj.Image = ImageCodec.Decode(sFilePath);
                                    int dummyTemp = 0;
                                    if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument ||
                                        Document.IsUsedName(imgGObj.Name, out dummyTemp))
                                    {
                                        imgGObj.Index =
                                            Document.GetAvailableObjectIndex(typeof(ItiRect));
                                    }
                                    ItiUndoRedoAction.Add(Document);
                                    ItiApp.MainFrame.ClearProperty();
                                    Document.m_listObjects.Add(imgGObj);
                                    View.ClearSelectObjectList(Workspace, false);
                                    View.SelctedObjectAll.Add(imgGObj);
                                    imgGObj.SetSelection = true;
                                    if (ItiApp.MainFrame.ForcedEdit_LabelTable != null
                                        && ItiApp.MainFrame.ForcedEdit_LabelTable.State
                                        == ItiLabelTable.ItiLabelTableState.EDITING)
                                    {
                                        bool bIsOK = View.ProcessRectObjInCellEditing();
                                        if (!bIsOK)
                                            return;
                                    }
                                    imgGObj.SetPreview = false;
                                    ItiApp.MainFrame._iti6document.IsModified = true;
                                    ItiApp.MainFrame.UpdateToolStrip();
                                    ItiApp.MainFrame.ShowProperty();
                                    ItiApp.MainFrame.Workspace.Invalidate();
                                }
                                // Both image paths, background and object, end here, marking the
                                // drop consumed.
                                ShowStartUpDlg(false, false);
                                bDragDropProcessed = true;
                                return;

                            }
                            else if ("sid,xls,xlsx,csv".IndexOf(sFileExtension) != -1)   // Table Format
                            {
                                ItiDrawObject itiObj = null;
                                bool bAddedEmptyRow = false;
                                int nAddedColumn = 0;
                                // This loop body runs at most once because of the unconditional
                                // break. It is skipped when no table or label object exists, and
                                // the column check is then bypassed.
                                while ((itiObj = isTableOrLabelObjectExist(false)) != null)
                                {
                                    int iCols = Document.m_itiTable.m_sheet.ColumnCount;
                                    int iTempCols = -1;
                                    ItiApp.IsTempSpread = true;
                                    // IsTempSpread is raised only for the duration of this probe,
                                    // which reads the column count of the dropped file without
                                    // loading it as the table.
                                    iTempCols = Document.m_itiTable.GetTempColumnCount(file); // get columns from spreadsheet file
                                    ItiApp.IsTempSpread = false;
                                    // -1 aborts silently, -2 also shows the invalid-table message,
                                    // and both reset the temporary sheet index before returning.
                                    if (iTempCols == -1 || iTempCols == -2)
                                    {
                                        if (iTempCols == -2)
                                            MessageBox.Show(Resources.InvalidTableFile, Application.ProductName);
                                        ItiApp.IsTempSheetIndex = -1;
                                        return;
                                    }
                                    // A file narrower than the current sheet is accepted, but the
                                    // missing columns are recorded so they can be added after
                                    // loading. For example, a sheet of 8 columns and a file of 5
                                    // gives nAddedColumn = 3.
                                    if (iTempCols != -1 && iTempCols < iCols)
                                    {
                                        bAddedEmptyRow = true;
                                        nAddedColumn = iCols - iTempCols;
                                    }
                                    break;
                                }
                                if (bAddedEmptyRow)
                                    MessageBox.Show(Resources.ConfirmAddColumn, Application.ProductName, MessageBoxButtons.OK);
                                // The first main sheet is cloned into the print spread as a backup
                                // before OpenTable replaces it.
                                SpreadForPrint.Sheets.Clear();
                                if (SpreadMain.Sheets.Count > 0)
                                    SpreadForPrint.Sheets.Add(SpreadMain.Sheets[0].Clone()); // backup      
                                // If loading fails, the backup clone is put back into the main
                                // spread, with tab strip and split boxes hidden and the spread
                                // visible. The backup holder is then emptied.
                                if (!Document.m_itiTable.OpenTable(file, true))
                                {
                                    SpreadMain.Sheets.Clear();
                                    if (SpreadForPrint.Sheets.Count > 0)
                                    {
                                        SpreadMain.Sheets.Add(SpreadForPrint.Sheets[0].Clone());
                                        SpreadMain.TabStripPolicy = TabStripPolicy.Never;
                                        SpreadMain.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
                                        SpreadMain.RowSplitBoxPolicy = SplitBoxPolicy.Never;
                                        SpreadMain.Visible = true;

                                    }
                                    SpreadForPrint.Sheets.Clear();
                                    return;
                                }
                                if (bAddedEmptyRow)
                                {
                                    // With more than one header row, the header is switched off
                                    // while columns are appended and switched back on afterwards.
                                    if (Document.m_itiTable.SheetView.ColumnHeaderRowCount > 1)
                                    {
                                        Document.m_itiTable.SetHeader(false);
                                        int col = Document.m_itiTable.SheetView.Columns.Count;
                                        // Columns are appended after the existing ones, and every
                                        // cell in them gets its own CustomCellType with format
                                        // string "N".
                                        Document.m_itiTable.SheetView.AddColumns(col, nAddedColumn);
                                        CustomCellType cell = null;
                                        for (int i = col; i < col + nAddedColumn; i++)
                                        {
                                            for (int j = 0; j < Document.m_itiTable.SheetView.Rows.Count; j++)
                                            {
                                                cell = new CustomCellType();
                                                cell.FormatString = "N";
                                                Document.m_itiTable.SheetView.Cells[j, i].CellType = cell;
                                            }

                                        }
                                        Document.m_itiTable.SetHeader(true);
                                    }
                                    else
                                    {
                                        int col = Document.m_itiTable.SheetView.Columns.Count;
                                        Document.m_itiTable.SheetView.AddColumns(col, nAddedColumn);
                                        CustomCellType cell = null;
                                        for (int i = col; i < col + nAddedColumn; i++)
                                        {
                                            for (int j = 0; j < Document.m_itiTable.SheetView.Rows.Count; j++)
                                            {
                                                cell = new CustomCellType();
                                                cell.FormatString = "N";
                                                Document.m_itiTable.SheetView.Cells[j, i].CellType = cell;
                                            }
                                        }
                                    }
                                }
                                RefreshObjects(false);
                                UpdateToolStrip();
                                // If the second pane is collapsed, the both-panes menu action is
                                // run so the loaded table can be seen.
                                if (ContainerAll.Panel2Collapsed)
                                    ItiApp.MainFrame.menuWindowBoth_Click(this, new EventArgs());
                                bDragDropProcessed = true;
                            }
                        }
                        // A message is shown only when no branch marked the drop as consumed, for
                        // example when no dropped path had a recognised extension.
                        if (!bDragDropProcessed)
                        {
                            MessageBox.Show("読み込めない形式のファイルです。", Application.ProductName);
                            bDragDropProcessed = true;
                        }
                    }
                    else if (format == "Text" && !bDragDropFromTable)
                    {
                        e.Effect = DragDropEffects.Copy;
                        // A text object is created only over a non-empty preview region, but the
                        // drop is marked consumed either way.
                        if (View._preview1ClickObject.Region.Width != 0 && View._preview1ClickObject.Region.Height != 0)
                        {
                            ItiRect itemp_objrect = new ItiRect(Document);
                            itemp_objrect.Region = View._preview1ClickObject.Region;
                            fileDrag = false;
                            itemp_objrect.SetSelection = true;
                            string strFormat = e.Data.GetData(format).ToString();
                            // One trailing CRLF is removed, so "abc\r\n" becomes "abc". A string
                            // that is only "\r\n" is kept because its length is not above 2.
                            if (strFormat.Length > 2 && strFormat.LastIndexOf("\r\n") == strFormat.Length - 2)
                                strFormat = strFormat.Substring(0, strFormat.Length - 2);
                            itemp_objrect.TextFormat = strFormat;
                            int nTypeNumber = 0;
                            if (m_nIdentificationOfDocumentinClipboad == Document.m_nIdentificationOfDocument ||
                                Document.IsUsedName(itemp_objrect.Name, out nTypeNumber))
                            {
                                itemp_objrect.Index =
                                    Document.GetAvailableObjectIndex(typeof(ItiRect));
                            }
                            ItiUndoRedoAction.Add(Document);
                            ItiApp.MainFrame.ClearProperty();
                            Document.m_listObjects.Add(itemp_objrect);
                            View.ClearSelectObjectList(Workspace, false);
                            View.SelctedObjectAll.Add(itemp_objrect);
                            itemp_objrect.SetSelection = true;
                            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null
                                && ItiApp.MainFrame.ForcedEdit_LabelTable.State
                                == ItiLabelTable.ItiLabelTableState.EDITING)
                            {
                                bool bIsOK = View.ProcessRectObjInCellEditing();
                                if (!bIsOK)
                                    return;
                            }
                            itemp_objrect.SetPreview = false;
                            ItiApp.MainFrame._iti6document.IsModified = true;
                            ItiApp.MainFrame.UpdateToolStrip();
                            ItiApp.MainFrame.ShowProperty();
                            ItiApp.MainFrame.Workspace.Invalidate();
                        }
                        bDragDropProcessed = true;
                    }
                    else if (format == "System.Int32" && bDragDropFromIllust)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the preview and property panes are reset and the document is
                // marked modified, since part of the drop may already have been applied.
                ItiApp.WriteEVNETECLogFile(ex.ToString());
				fileDrag = false;
				ItiApp.MainFrame.ClearProperty();
				ItiApp.MainFrame._iti6document.IsModified = true;
				ItiApp.MainFrame.UpdateToolStrip();
				ItiApp.MainFrame.ShowProperty();
				ItiApp.MainFrame.Workspace.Invalidate();
			}
            
        }

        private void context_everyword_Click(object sender, EventArgs e)
        {
            if (wnd_favourite == null)
            {
            }
        }
        /// <summary>
        /// After text1ClickSelected has toggled or set the one-click text mode, the operation is
        /// logged only when the mode ended up on.
        /// </summary>
        private void context1Click_Click(object sender, EventArgs e)
        {
            text1ClickSelected(sender, true);

            if (textOneClickMode)
                ItiApp.SetOpLogs(ItiEnumOpLog.PM_one_click_creation_of_text_objects);
        }
        /// <summary>
        /// Toggles the hand tool. On entry it saves the current cursor and create option; on exit
        /// it restores them and resets the saved option to select.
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
                // If no cursor was saved, the default cursor is used.
                Workspace.Cursor = cursorPre != null ? cursorPre : Cursors.Default;
                cursorPre = null;
            }

            contextHold.Checked = bIsHoldView;
            UpdateToolStrip();

            // Only switching the hand tool on is logged, not switching it off.
            if (bIsHoldView)
                ItiApp.SetOpLogs(ItiEnumOpLog.PM_hand_tool);
        }

        /// <summary>
        /// Lets other classes run this form's protected command-key processing. The handled result
        /// is discarded.
        /// </summary>
        public void force_ProcessCmdKey(ref Message msg, Keys keyData)
        {
            this.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Moves the single selection to the next or previous object in document-list order,
        /// wrapping at both ends. It returns false only when an exception was caught and logged.
        /// </summary>
        public bool ProcessTabKey(Keys keyData)
        {
            try
            {
                // Any create mode is cancelled first, so Tab always leaves the editor in selection
                // mode.
                View.m_itiCreateOption = ItiEnumCreateOption.select;
                int idxObject = -1;
                bool isTrue = false;
                if (View.ObjectCount > 0)
                {
                    // A selected rect set keeps the current selection, and the key is reported as
                    // handled.
                    if (View.SelctedObject is ItiRectSet)
                        return true;
                    idxObject = Document.m_listObjects.IndexOf(View.SelctedObject);
                }
                View.ClearSelectObjectList(Workspace, false);

                //選択オブジェクトを前面に出す PM要望対応により　 右選択したらさかのぼる LEFT進む
                if (ItiRegistry.AutoValue.TabSelectFront)
                {
                    // With TabSelectFront, Shift steps backward and plain Tab steps forward. With
                    // no current selection (index -1) Shift also steps forward, reaching index 0.
                    if ((keyData & Keys.Shift) == Keys.Shift && idxObject != -1)//move to the direction of descending
                        idxObject--;
                    else
                        idxObject++; //move to the direction of ascending
                }
                else
                {
                    // Without TabSelectFront the directions are swapped. Plain Tab with no
                    // selection keeps -1, which the wrap below turns into the last object.
                    if ((keyData & Keys.Shift) == Keys.Shift)//move to the direction of ascending
                        idxObject++;
                    else if (idxObject != -1)
                        idxObject--; //move to the direction of descending
                }
                // Wraps the index into range. With 5 objects, -1 becomes 4 and 5 becomes 0. An
                // empty list makes the modulo throw, and the catch returns false.
                if (idxObject < 0)
                    idxObject += Document.m_listObjects.Count;
                idxObject %= Document.m_listObjects.Count;
                ((Document.m_listObjects[idxObject]) as ItiDrawObject).m_bIsSelecting = true;
                // The newly chosen object becomes the only entry of the cleared selection list.
                View.SelctedObjectAll.Add((Document.m_listObjects[idxObject] as ItiDrawObject));
                if (View.SelctedObject as ItiRect != null)
                {
                    // A text rectangle either opens the format box or is flagged for text input,
                    // depending on the registry setting for automatic sizing.
                    ItiRect itemp_objrect = View.SelctedObject as ItiRect;
                    //テキスト編集オブジェクトサイズ自動調整機能
                    if (ItiRegistry.AutoValue.InputTextStatus)
                        ItiApp.MainFrame.ShowItiFormatBox(itemp_objrect);
                    else
                        itemp_objrect.m_bInputTextStatus = true;
                }

                // The property pane is shown when any selected object is a shape, image, text
                // rect, table link or check; otherwise it is cleared.
                foreach (ItiDrawObject itemp_objs in View.SelctedObjectAll)
                {
                    if (itemp_objs is ItiShape ||
                        itemp_objs is ItiImage ||
                        itemp_objs is ItiRect ||
                        itemp_objs is ItiTableLink ||
                        itemp_objs is ItiCheck)
                        isTrue = true;
                }
                if (isTrue)
                    ItiApp.MainFrame.ShowProperty();
                else
                    ItiApp.MainFrame.ClearProperty();
                ItiApp.MainFrame.UpdateToolStrip();
                View.SelctedObject.SetSelection = true;
                Workspace.Invalidate();
            }
            catch (Exception ex)
            {
                ItiApp.WriteEVNETECLogFile(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Moving the page navigator selects the first row of that page. The control is 1-based, so
        /// value 3 gives page index 2, which View converts to a row index.
        /// </summary>
        private void pagenum_ValueChanged(object sender, EventArgs e)
        {
            if (Document.m_itiTable.m_sheet != null)
            {
                View.m_bMouseLeftBtClick = false;
                View.m_nContinue_PageIndex = m_ctrlPageNav.Value - 1;
                Document.m_itiTable.m_sheet.ActiveRowIndex = View.Convert_PageToRowIndex(View.m_nContinue_PageIndex);
                // In continue mode the selection-changed handler is called directly with null
                // event args so the view follows the new active row.
                if (Document.m_bIsContinueModeOn)
                    fpSpread_SelectionChanged(this, null);
            }
        }

        #endregion
        #endregion // Method
    }
}
