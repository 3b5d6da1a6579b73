/*
 * Keeps a file-based undo/redo history for a document's list of drawing objects. Add writes the
 * document ID and a slice of its object list, one after the other, to a numbered file in the work
 * folder, moves a shared cursor forward and deletes every file after it. Undo and Redo move the
 * cursor back or forward and read the file at the new position. If that document sits on another
 * tab, they select the tab and send the command again through the menu handler. Otherwise they
 * point each restored object back at the main frame's document and swap the restored objects into
 * the caller's list in place.
 */
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using BelneTo.Objects;

namespace BelneTo.MainClasses
{
    /// <summary>
    /// 과거일을 추억하기 위해...
    /// </summary>
    class ItiUndoRedoAction
    {
        /// <summary>
        /// Only ClearHistory touches this list, and it just empties it; the snapshots themselves
        /// are kept in files.
        /// </summary>
        static private List<ItiUndoRedoObject> m_objets = new List<ItiUndoRedoObject>(); 
        /// <summary>
        /// Number of history files counted from index 0, and the upper limit for the cursor; Redo
        /// can move the cursor no higher than this.
        /// </summary>
        static private int m_Count = 0;
        /// <summary>
        /// Cursor into the history: Add writes the file at this index, Undo reads the file one
        /// below it, and Redo reads the file one above it.
        /// </summary>
        static private int m_currentIndex = 0;

        /// <summary>
        /// Undo and Redo never change these counters; ClearHistory sets both to zero.
        /// </summary>
        static private int nUndoCount = 0;
        static public int UndoCount
        {
            get { return nUndoCount; }
            set { nUndoCount = value; }
        }

        static private int nRedoCount = 0;
        static public int RedoCount
        {
            get { return nRedoCount; }
            set { nRedoCount = value; }
        }


        /// <summary>
        /// Undo is possible whenever the cursor has moved past file 0, that is, after at least one
        /// Add that has not been undone.
        /// </summary>
        static public bool CanUndo()
        {
            return m_currentIndex == 0 ? false : true;
        }
        /// <summary>
        /// Redo is possible only while the cursor is below m_Count; for example, after two Adds
        /// (count 2, cursor 2) and one Undo (cursor 1) this returns true.
        /// </summary>
        static public bool CanRedo()
        {
            return (m_Count - m_currentIndex == 0 ? false : true);
        }
        /// <summary>
        /// Deletes the files numbered 0 to m_Count-1 and then sets all counters to zero, so CanUndo
        /// and CanRedo both return false until the next Add.
        /// </summary>
        static public void ClearHistory()
        {
            // Undo, Redo 폴더의 파일을 모두 지우도록 한다.
            for (int i = 0; i < m_Count; i++)
            {
                
                // Every method builds file names the same way, from the work path, "Undo", the
                // application key and the index, so each application key has its own set of files.
                string path = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(i);
                try
                {
                    File.Delete(path);

                }
                catch (Exception ex)
                {
                    // A file that cannot be deleted is logged and skipped, so the loop still tries
                    // the remaining indices.
                    ItiApp.WriteEVNETECLogFile(ex.ToString());
                }
                

            }

            // 초기화
            nUndoCount = 0;
            nRedoCount = 0;

            // Resetting the cursor means the next Add writes index 0 again, replacing any file
            // left there.
            m_currentIndex = 0;
            m_Count = 0;
            m_objets.Clear();
        }


        /// <summary>
        /// Writes a snapshot of doctosave at the cursor, moves the cursor forward and discards all
        /// redo history. nListStart and nListCount select the range of m_listObjects to write; by
        /// default the whole list is written.
        /// </summary>
        static public  void Add(ItiDocument doctosave, int nListStart = 0, int nListCount = int.MaxValue)
        {
            // While the main frame has a label table in EDITING state, nothing is recorded, and
            // the cursor and count stay as they are.
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                return;

            try
            {
                // FileMode.Create replaces any file already at this index, such as one left by an
                // earlier Undo.
                string path = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(m_currentIndex);
                FileStream fs = File.Open(path, FileMode.Create, FileAccess.Write);
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // The ID goes first and the list second; Undo and Redo deserialize in that same
                // order, so the two writes must stay in this sequence.
                binaryFormatter.Serialize(fs, doctosave.ID);
                // The count is capped at what remains of the list after the start.
                List<ItiDrawObject> listCopy = doctosave.m_listObjects.GetRange(nListStart, nListCount > doctosave.m_listObjects.Count - nListStart ? doctosave.m_listObjects.Count - nListStart : nListCount);
                binaryFormatter.Serialize(fs, listCopy);
                fs.Close();

                // The cursor moves forward only after the file is closed, so any failure up to
                // this point leaves the cursor and count as they were.
                m_currentIndex++;

                // Any new Add cuts off the redo branch: with count 5 and cursor 2 before the call,
                // the cursor becomes 3 and files 3 and 4 are deleted.
                for (int i = m_currentIndex; i < m_Count; i++)
                {
                    path = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(i);
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception ex)
                    {
                        ItiApp.WriteEVNETECLogFile(ex.ToString());
                    }
                }
                // The count now equals the cursor, so CanRedo returns false.
                m_Count = m_currentIndex;
            }
            catch (Exception ex)
            {
                // Failures while opening, serializing or slicing the list are logged and not
                // passed on, so the caller cannot tell whether the snapshot was saved.
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
        }
        /// <summary>
        /// Restores the previous snapshot into itidoc.m_listObjects. It returns false only when
        /// there is nothing to undo; every other path, including a logged failure, returns true.
        /// </summary>
        static public bool Undo(ref ItiDocument itidoc)
        {
            try
            {

                FileStream fs;
                string path;
                BinaryFormatter binaryFormatter = null;

                // At cursor 0 nothing is read. The cursor is set to 0 and false is returned.
                if (!(m_currentIndex > 0))
                {
                    m_currentIndex = 0;
                    return false;
                }

                // The cursor moves back before the file is opened, so for example cursor 3 reads
                // file 2.
                m_currentIndex--;

                path = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(m_currentIndex);

                fs = File.Open(path, FileMode.Open, FileAccess.Read);
                binaryFormatter = new BinaryFormatter();

                // In command-line processing a separate application-level sheet is used instead of
                // the main frame's formula sheet.
                var sheet = (!ItiApp.IsProcessCommandLine) ? (ItiApp.MainFrame).SheetForFormula : ItiApp.fpSheetForFormula;
                // 수식 Sheet
                sheet.ClearRange(0, 500, 2000, 1, false); // 수식 영역 초기화

                // Also clears a block of the formula sheet from cell (0,0), as large as the
                // current document's table sheet, but only when that table and its sheet exist.
                // Both clears happen before the snapshot is even identified.
                if (ItiApp.MainFrame.Document.m_itiTable != null && ItiApp.MainFrame.Document.m_itiTable.SheetView != null)
                    sheet.ClearRange(0, 0, ItiApp.MainFrame.Document.m_itiTable.SheetView.RowCount, ItiApp.MainFrame.Document.m_itiTable.SheetView.ColumnCount, false); // 테이블 초기화

                // Only the ID is read at this point; the object list stays in the stream until the
                // target document is known to be the selected one.
                ItiDocument doc = new ItiDocument();
                doc.ID = (int)(binaryFormatter.Deserialize(fs));

                // The snapshot's ID is looked up among the open documents, and the index found is
                // later compared with the selected tab.
                int nIndex = ItiApp.MainFrame._iti6document.GetIndexOfDocument(doc);

                // If the document is no longer open, the whole history is reset to zero without
                // deleting any file, itidoc is left unchanged, and true is returned.
                if (nIndex < 0)
                {
                    m_currentIndex = 0;
                    m_Count = 0;
                    doc.m_listObjects = null;
                    fs.Close();
                    return (true);
                }

                // 현재 처리중인 도큐먼트가 아닐경우 undo 키보드 이벤트 처리를 해당 도큐먼트로 돌린다.
                if (ItiApp.MainFrame.tabControl.SelectedIndex != nIndex)
                {
                    // IsTabAddNewing stays set only while the tab selection changes, so other code
                    // can recognise this switch as a programmatic one.
                    ItiApp.IsTabAddNewing = true;
                    ItiApp.MainFrame.tabControl.SelectedIndex = nIndex;
                    ItiApp.IsTabAddNewing = false;
                    // The cursor is moved forward again so that the undo sent again below moves it
                    // back to this same index and reads the same file.
                    m_currentIndex++; // 원복
                    fs.Close();
                    // The undo is sent again through the menu handler and runs once more with the
                    // newly selected tab; this call then returns true.
                    ItiApp.MainFrame.menuEditUndo_Click(null, new EventArgs());
                    return true;
                }

                // When undoing from the top of the history, the current state of itidoc is saved
                // at index m_Count so that Redo has a file to load. Example: count 2, cursor 2 →
                // cursor 1, current state written to file 2, and m_Count stays 2. Unlike Add, this
                // saves the whole list.
                if (m_currentIndex == m_Count - 1)
                {
                    string path_temp = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(m_Count);
                    FileStream fs_temp = File.Open(path_temp, FileMode.Create, FileAccess.Write);
                    binaryFormatter.Serialize(fs_temp, itidoc.ID);
                    binaryFormatter.Serialize(fs_temp, itidoc.m_listObjects);
                    fs_temp.Close();
                }

                // The list is read only after the optional top save, using the same formatter; the
                // 'as' cast gives null if the stored object is not a List<ItiDrawObject>.
                doc.m_listObjects = binaryFormatter.Deserialize(fs) as List<ItiDrawObject>;
                fs.Close();

                #region 하위 객체들의 Document를 정리한다.
                // Restored objects, including those nested inside table links, label tables and
                // groups, are made to point at the main frame's document.
                foreach (ItiDrawObject itiObj in doc.m_listObjects) /// 하위 ITiDocument 객체 할당
                {
                    itiObj.m_pDocument = ItiApp.MainFrame.Document; // 하위객체가 갖고 있는 Document 포인터를 현재 Undo Document의 Document로 변경
                    if (itiObj is ItiTableLink) // TableEdit 객체
                    {
                        foreach (ItiRect itiRect2 in (itiObj as ItiTableLink).m_listLinkRect)
                            itiRect2.m_pDocument = ItiApp.MainFrame.Document;
                    }
                    else if (itiObj is ItiLabelTable) // LabelTable 객체
                    {
                        // A label table at the top level has all six of its child lists
                        // re-pointed: rects, checks, images, shapes, QR codes and barcodes.
                        ItiLabelTable itiObject = (itiObj as ItiLabelTable);
                        
                        foreach (ItiRect itiRect2 in itiObject.m_listRects)
                            itiRect2.m_pDocument = ItiApp.MainFrame.Document;
                        foreach (ItiCheck item in itiObject.m_listChecks)
                            item.m_pDocument = ItiApp.MainFrame.Document;
                        foreach (ItiImage item in itiObject.m_listImages)
                            item.m_pDocument = ItiApp.MainFrame.Document;
                        foreach (ItiShape item in itiObject.m_listShapes)
                            item.m_pDocument = ItiApp.MainFrame.Document;
                        foreach (ItiQRCode item in itiObject.m_listQrcode)
                            item.m_pDocument = ItiApp.MainFrame.Document;
                        foreach (ItiBarCode item in itiObject.m_listBarcode)
                            item.m_pDocument = ItiApp.MainFrame.Document;


                        // 편집 상태이면 
                        // Forced 외 리스트들은 Pointer이므로 undo/redo에 영향받지 않고 유지되고 Forced는 Value받아와서 사용하므로 아래 동작이 필요함 
                        if (itiObject._state == ItiLabelTable.ItiLabelTableState.EDITING)
                        {
                            #region ForcedEdit_LabelTable 설정

                            // NewCellRects 와 m_listRects 의 객체 해쉬값을 변경된 ItiPro에서 같은 객체를 가리기 키는 것을 참조하게 함
                            List<ItiRect> listRect = new List<ItiRect>();
                            // Each label-table list is rebuilt in the same way: its current
                            // entries are copied to a temporary list, the list is cleared, and for
                            // each old entry the first top-level restored object of the same type
                            // and ID is added back.
                            listRect.AddRange(itiObject.NewCellRects);
                            (itiObject.NewCellRects as List<ItiRect>).Clear();
                            // Example: if NewCellRects held rects with IDs 4 and 7 and the
                            // restored list holds only a rect with ID 7, the rebuilt list contains
                            // just that restored rect. Entries with no match are dropped, objects
                            // inside groups are never searched, and the original order is kept.
                            foreach (ItiRect itiRect in listRect)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiRect && item.ID == itiRect.ID)
                                    {
                                        itiObject.NewCellRects.Add(item as ItiRect);
                                        break;
                                    }
                                }
                            }

                            // m_listRects is rebuilt the same way, so that it too refers to the
                            // restored rect objects instead of the earlier ones.
                            listRect = new List<ItiRect>();
                            listRect.AddRange(itiObject.m_listRects);
                            (itiObject.m_listRects as List<ItiRect>).Clear();
                            foreach (ItiRect itiRect in listRect)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiRect && item.ID == itiRect.ID)
                                    {
                                        itiObject.m_listRects.Add(item as ItiRect);
                                        break;
                                    }
                                }
                            }




                            // The shape lists follow the same copy, clear and match-by-ID steps,
                            // matching only restored objects that are ItiShape.
                            List<ItiShape> listShape = new List<ItiShape>();
                            listShape.AddRange(itiObject.NewCellShapes);
                            (itiObject.NewCellShapes as List<ItiShape>).Clear();
                            foreach (ItiShape itiShape in listShape)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiShape && item.ID == itiShape.ID)
                                    {
                                        itiObject.NewCellShapes.Add(item as ItiShape);
                                        break;
                                    }
                                }
                            }

                            listShape = new List<ItiShape>();
                            listShape.AddRange(itiObject.m_listShapes);
                            (itiObject.m_listShapes as List<ItiShape>).Clear();
                            foreach (ItiShape itiShape in listShape)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiShape && item.ID == itiShape.ID)
                                    {
                                        itiObject.m_listShapes.Add(item as ItiShape);
                                        break;
                                    }
                                }
                            }




                            // The check lists follow the same steps, matching only restored
                            // ItiCheck objects.
                            List<ItiCheck> listCheck = new List<ItiCheck>();
                            listCheck.AddRange(itiObject.NewCellChecks);
                            (itiObject.NewCellChecks as List<ItiCheck>).Clear();
                            foreach (ItiCheck itiCheck in listCheck)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiCheck && item.ID == itiCheck.ID)
                                    {
                                        itiObject.NewCellChecks.Add(item as ItiCheck);
                                        break;
                                    }
                                }
                            }

                            listCheck = new List<ItiCheck>();
                            listCheck.AddRange(itiObject.m_listChecks);
                            (itiObject.m_listChecks as List<ItiCheck>).Clear();
                            foreach (ItiCheck itiCheck in listCheck)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiCheck && item.ID == itiCheck.ID)
                                    {
                                        itiObject.m_listChecks.Add(item as ItiCheck);
                                        break;
                                    }
                                }
                            }




                            // The image lists follow the same steps, matching only restored
                            // ItiImage objects.
                            List<ItiImage> listImage = new List<ItiImage>();
                            listImage.AddRange(itiObject.NewCellImages);
                            (itiObject.NewCellImages as List<ItiImage>).Clear();
                            foreach (ItiImage itiImage in listImage)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiImage && item.ID == itiImage.ID)
                                    {
                                        itiObject.NewCellImages.Add(item as ItiImage);
                                        break;
                                    }
                                }
                            }

                            listImage = new List<ItiImage>();
                            listImage.AddRange(itiObject.m_listImages);
                            (itiObject.m_listImages as List<ItiImage>).Clear();
                            foreach (ItiImage itiImage in listImage)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiImage && item.ID == itiImage.ID)
                                    {
                                        itiObject.m_listImages.Add(item as ItiImage);
                                        break;
                                    }
                                }
                            }




                            // The QR code lists follow the same steps, matching only restored
                            // ItiQRCode objects.
                            List<ItiQRCode> listQR = new List<ItiQRCode>();
                            listQR.AddRange(itiObject.NewCellQrcode);
                            (itiObject.NewCellQrcode as List<ItiQRCode>).Clear();
                            foreach (ItiQRCode itiQr in listQR)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiQRCode && item.ID == itiQr.ID)
                                    {
                                        itiObject.NewCellQrcode.Add(item as ItiQRCode);
                                        break;
                                    }
                                }
                            }

                            listQR = new List<ItiQRCode>();
                            listQR.AddRange(itiObject.m_listQrcode);
                            (itiObject.m_listQrcode as List<ItiQRCode>).Clear();
                            foreach (ItiQRCode itiQr in listQR)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiQRCode && item.ID == itiQr.ID)
                                    {
                                        itiObject.m_listQrcode.Add(item as ItiQRCode);
                                        break;
                                    }
                                }
                            }


                            // Both barcode lists are rebuilt the same way, matching only restored
                            // ItiBarCode objects.
                            List<ItiBarCode> listBarQR = new List<ItiBarCode>();
                            listBarQR.AddRange(itiObject.NewCellBarcode);
                            (itiObject.NewCellBarcode as List<ItiBarCode>).Clear();
                            foreach (ItiBarCode itiQr in listBarQR)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiBarCode && item.ID == itiQr.ID)
                                    {
                                        itiObject.NewCellBarcode.Add(item as ItiBarCode);
                                        break;
                                    }
                                }
                            }

                            listBarQR = new List<ItiBarCode>();
                            listBarQR.AddRange(itiObject.m_listBarcode);
                            (itiObject.m_listBarcode as List<ItiBarCode>).Clear();
                            foreach (ItiBarCode itiQr in listBarQR)
                            {
                                foreach (ItiDrawObject item in doc.m_listObjects)
                                {
                                    if (item is ItiBarCode && item.ID == itiQr.ID)
                                    {
                                        itiObject.m_listBarcode.Add(item as ItiBarCode);
                                        break;
                                    }
                                }
                            }






                            // The main frame's forced-edit reference now points to the restored
                            // label table, and that is the object whose EDITING state Add checks
                            // before recording.
                            ItiApp.MainFrame.ForcedEdit_LabelTable = itiObject;

                            #endregion
                        }
                    }
                    else if (itiObj is ItiGroup)// Group 객체
                    {
                        // Inside a group only the direct members and one nested level are
                        // re-pointed: link rects of table links, and only m_listRects of label
                        // tables.
                        foreach (ItiDrawObject item in (itiObj as ItiGroup).m_listGroupObject)
                        {
                            item.m_pDocument = ItiApp.MainFrame.Document;
                            if (item is ItiTableLink) // TableEdit 객체
                            {
                                ItiTableLink itiObject = (item as ItiTableLink);
                                foreach (ItiRect itiRect in itiObject.m_listLinkRect)
                                    itiRect.m_pDocument = ItiApp.MainFrame.Document;
                            }
                            else if (item is ItiLabelTable) // LabelTable 객체
                            {
                                // Unlike a top-level label table, a grouped label table keeps its
                                // checks, images, shapes, QR codes and barcodes as they are, and
                                // its lists are not rebuilt even while editing.
                                ItiLabelTable itiObject = (item as ItiLabelTable);
                                foreach (ItiRect itiRect in itiObject.m_listRects)
                                    itiRect.m_pDocument = ItiApp.MainFrame.Document;
                            }
                        }
                    }
                }

                #endregion

                // The restored objects are copied into itidoc's existing list object, which is not
                // replaced, so any other holder of that list sees the restored contents.
                itidoc.m_listObjects.Clear();
                itidoc.m_listObjects.AddRange(doc.m_listObjects);

                // Clearing the temporary list afterwards leaves itidoc's list as it is, because
                // AddRange has already copied the references into it.
                doc.m_listObjects.Clear();
                doc.m_listObjects = null;
            }
            catch (Exception ex)
            {
                // Any exception is logged and Undo still returns true; the cursor keeps whatever
                // value it had reached, which may already be one lower.
                ItiApp.WriteEVNETECLogFile(ex.ToString());
            }
            return (true);
        }
        /// <summary>
        /// Re-applies the next snapshot into itidoc.m_listObjects. It works like Undo, but there is
        /// no try/catch, so file and deserialization errors reach the caller.
        /// </summary>
        static public bool Redo(ref ItiDocument itidoc)
        {
            // At or above the count there is nothing to redo: the cursor is clamped to m_Count and
            // false is returned.
            if (!(m_currentIndex < m_Count))
            {
                m_currentIndex = m_Count;
                return false;
            }

            // The cursor moves forward first and then reads that file. Example: count 2, cursor 1
            // → cursor 2, which reads file 2, the state saved by Undo at the top of the history.
            m_currentIndex++;

            // This file index can equal m_Count, which is only valid because Undo writes an extra
            // file at that position.
            string path = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(m_currentIndex);
            FileStream fs = File.Open(path, FileMode.Open, FileAccess.Read);
            BinaryFormatter binaryFormatter = new BinaryFormatter();

            var sheet = !ItiApp.IsProcessCommandLine ? (ItiApp.MainFrame).SheetForFormula : ItiApp.fpSheetForFormula;
            // 수식 Sheet
            sheet.ClearRange(0, 500, 2000, 1, false); // 수식 영역 초기화

            if (ItiApp.MainFrame.Document.m_itiTable != null && ItiApp.MainFrame.Document.m_itiTable.SheetView != null)
                sheet.ClearRange(0, 0, ItiApp.MainFrame.Document.m_itiTable.SheetView.RowCount, ItiApp.MainFrame.Document.m_itiTable.SheetView.ColumnCount, false); // 테이블 초기화

            ItiDocument doc = new ItiDocument();
            // Unlike Undo, both the ID and the object list are read and the stream is closed
            // before the document lookup.
            doc.ID = (int)(binaryFormatter.Deserialize(fs));
            doc.m_listObjects = binaryFormatter.Deserialize(fs) as List<ItiDrawObject>;
            fs.Close();

            // As in Undo, the snapshot's ID is looked up among the open documents and the result
            // is compared with the selected tab.
            int nIndex = ItiApp.MainFrame._iti6document.GetIndexOfDocument(doc);

            // If the document is closed, the history is reset to zero without deleting files, the
            // loaded list is emptied, and itidoc is left unchanged.
            if (nIndex < 0)
            {
                m_currentIndex = 0;
                m_Count = 0;
                doc.m_listObjects.Clear();
                doc.m_listObjects = null;
                return (true);
            }
            // 현재 처리중인 도큐먼트가 아닐경우 undo 키보드 이벤트 처리를 해당 도큐먼트로 돌린다.
            if (ItiApp.MainFrame.tabControl.SelectedIndex != nIndex)
            {
                // Selects the document's tab while IsTabAddNewing is set, the same way Undo does.
                ItiApp.IsTabAddNewing = true;
                ItiApp.MainFrame.tabControl.SelectedIndex = nIndex;
                ItiApp.IsTabAddNewing = false;
                // Moving the cursor back lets the redo sent again below move it forward to this
                // same index.
                m_currentIndex--; // 원복
                fs.Close();
                // The redo is sent again through the menu handler so that it applies to the tab
                // that is now selected.
                ItiApp.MainFrame.menuEditRedo_Click(null, new EventArgs());

                return true;
            }


            #region 하위 객체들의 Document를 정리한다.
            // Sets each object's document reference in the same way as Undo, including nested
            // rects and the label tables' child lists.
            foreach (ItiDrawObject itiObj in doc.m_listObjects) /// 하위 ITiDocument 객체 할당
            {
                itiObj.m_pDocument = ItiApp.MainFrame.Document; // 하위객체가 갖고 있는 Document 포인터를 현재 Undo Document의 Document로 변경
                if (itiObj is ItiTableLink) // TableEdit 객체
                {
                    foreach (ItiRect itiRect2 in (itiObj as ItiTableLink).m_listLinkRect)
                        itiRect2.m_pDocument = ItiApp.MainFrame.Document;
                }
                else if (itiObj is ItiLabelTable) // LabelTable 객체
                {
                    // A top-level label table has all six child lists pointed at the main frame's
                    // document, as in Undo.
                    ItiLabelTable itiObject = (itiObj as ItiLabelTable);

                    foreach (ItiRect itiRect2 in itiObject.m_listRects)
                        itiRect2.m_pDocument = ItiApp.MainFrame.Document;
                    foreach (ItiCheck item in itiObject.m_listChecks)
                        item.m_pDocument = ItiApp.MainFrame.Document;
                    foreach (ItiImage item in itiObject.m_listImages)
                        item.m_pDocument = ItiApp.MainFrame.Document;
                    foreach (ItiShape item in itiObject.m_listShapes)
                        item.m_pDocument = ItiApp.MainFrame.Document;
                    foreach (ItiQRCode item in itiObject.m_listQrcode)
                        item.m_pDocument = ItiApp.MainFrame.Document;
                    foreach (ItiBarCode item in itiObject.m_listBarcode)
                        item.m_pDocument = ItiApp.MainFrame.Document;

                    // 편집 상태이면 
                    // Forced 외 리스트들은 Pointer이므로 undo/redo에 영향받지 않고 유지되고 Forced는 Value받아와서 사용하므로 아래 동작이 필요함 
                    if (itiObject._state == ItiLabelTable.ItiLabelTableState.EDITING)
                    {
                        #region ForcedEdit_LabelTable 설정

                        // NewCellRects 와 m_listRects 의 객체 해쉬값을 변경된 ItiPro에서 같은 객체를 가리기 키는 것을 참조하게 함
                        List<ItiRect> listRect = new List<ItiRect>();
                        // While a restored label table is EDITING, its twelve lists are rebuilt by
                        // ID against the top-level restored objects, with the same matching and
                        // dropping rules as in Undo.
                        listRect.AddRange(itiObject.NewCellRects);
                        (itiObject.NewCellRects as List<ItiRect>).Clear();
                        foreach (ItiRect itiRect in listRect)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiRect && item.ID == itiRect.ID)
                                {
                                    itiObject.NewCellRects.Add(item as ItiRect);
                                    break;
                                }
                            }
                        }

                        listRect = new List<ItiRect>();
                        listRect.AddRange(itiObject.m_listRects);
                        (itiObject.m_listRects as List<ItiRect>).Clear();
                        foreach (ItiRect itiRect in listRect)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiRect && item.ID == itiRect.ID)
                                {
                                    itiObject.m_listRects.Add(item as ItiRect);
                                    break;
                                }
                            }
                        }




                        List<ItiShape> listShape = new List<ItiShape>();
                        listShape.AddRange(itiObject.NewCellShapes);
                        (itiObject.NewCellShapes as List<ItiShape>).Clear();
                        foreach (ItiShape itiShape in listShape)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiShape && item.ID == itiShape.ID)
                                {
                                    itiObject.NewCellShapes.Add(item as ItiShape);
                                    break;
                                }
                            }
                        }

                        listShape = new List<ItiShape>();
                        listShape.AddRange(itiObject.m_listShapes);
                        (itiObject.m_listShapes as List<ItiShape>).Clear();
                        foreach (ItiShape itiShape in listShape)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiShape && item.ID == itiShape.ID)
                                {
                                    itiObject.m_listShapes.Add(item as ItiShape);
                                    break;
                                }
                            }
                        }




                        List<ItiCheck> listCheck = new List<ItiCheck>();
                        listCheck.AddRange(itiObject.NewCellChecks);
                        (itiObject.NewCellChecks as List<ItiCheck>).Clear();
                        foreach (ItiCheck itiCheck in listCheck)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiCheck && item.ID == itiCheck.ID)
                                {
                                    itiObject.NewCellChecks.Add(item as ItiCheck);
                                    break;
                                }
                            }
                        }

                        listCheck = new List<ItiCheck>();
                        listCheck.AddRange(itiObject.m_listChecks);
                        (itiObject.m_listChecks as List<ItiCheck>).Clear();
                        foreach (ItiCheck itiCheck in listCheck)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiCheck && item.ID == itiCheck.ID)
                                {
                                    itiObject.m_listChecks.Add(item as ItiCheck);
                                    break;
                                }
                            }
                        }




                        List<ItiImage> listImage = new List<ItiImage>();
                        listImage.AddRange(itiObject.NewCellImages);
                        (itiObject.NewCellImages as List<ItiImage>).Clear();
                        foreach (ItiImage itiImage in listImage)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiImage && item.ID == itiImage.ID)
                                {
                                    itiObject.NewCellImages.Add(item as ItiImage);
                                    break;
                                }
                            }
                        }

                        listImage = new List<ItiImage>();
                        listImage.AddRange(itiObject.m_listImages);
                        (itiObject.m_listImages as List<ItiImage>).Clear();
                        foreach (ItiImage itiImage in listImage)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiImage && item.ID == itiImage.ID)
                                {
                                    itiObject.m_listImages.Add(item as ItiImage);
                                    break;
                                }
                            }
                        }




                        List<ItiQRCode> listQR = new List<ItiQRCode>();
                        listQR.AddRange(itiObject.NewCellQrcode);
                        (itiObject.NewCellQrcode as List<ItiQRCode>).Clear();
                        foreach (ItiQRCode itiQr in listQR)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiQRCode && item.ID == itiQr.ID)
                                {
                                    itiObject.NewCellQrcode.Add(item as ItiQRCode);
                                    break;
                                }
                            }
                        }

                        listQR = new List<ItiQRCode>();
                        listQR.AddRange(itiObject.m_listQrcode);
                        (itiObject.m_listQrcode as List<ItiQRCode>).Clear();
                        foreach (ItiQRCode itiQr in listQR)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiQRCode && item.ID == itiQr.ID)
                                {
                                    itiObject.m_listQrcode.Add(item as ItiQRCode);
                                    break;
                                }
                            }
                        }


                        List<ItiBarCode> listBarQR = new List<ItiBarCode>();
                        listBarQR.AddRange(itiObject.NewCellBarcode);
                        (itiObject.NewCellBarcode as List<ItiBarCode>).Clear();
                        foreach (ItiBarCode itiQr in listBarQR)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiBarCode && item.ID == itiQr.ID)
                                {
                                    itiObject.NewCellBarcode.Add(item as ItiBarCode);
                                    break;
                                }
                            }
                        }

                        listBarQR = new List<ItiBarCode>();
                        listBarQR.AddRange(itiObject.m_listBarcode);
                        (itiObject.m_listBarcode as List<ItiBarCode>).Clear();
                        foreach (ItiBarCode itiQr in listBarQR)
                        {
                            foreach (ItiDrawObject item in doc.m_listObjects)
                            {
                                if (item is ItiBarCode && item.ID == itiQr.ID)
                                {
                                    itiObject.m_listBarcode.Add(item as ItiBarCode);
                                    break;
                                }
                            }
                        }





                        // The restored editing table becomes the main frame's forced-edit table,
                        // so Add stays suppressed while it remains in EDITING state.
                        ItiApp.MainFrame.ForcedEdit_LabelTable = itiObject;

                        #endregion
                    }
                }
                else if (itiObj is ItiGroup)// Group 객체
                {
                    // Grouped table links and label tables get only their rect lists re-pointed,
                    // exactly as in Undo.
                    foreach (ItiDrawObject item in (itiObj as ItiGroup).m_listGroupObject)
                    {
                        item.m_pDocument = ItiApp.MainFrame.Document;
                        if (item is ItiTableLink) // TableEdit 객체
                        {
                            ItiTableLink itiObject = (item as ItiTableLink);
                            foreach (ItiRect itiRect in itiObject.m_listLinkRect)
                                itiRect.m_pDocument = ItiApp.MainFrame.Document;
                        }
                        else if (item is ItiLabelTable) // LabelTable 객체
                        {
                            ItiLabelTable itiObject = (item as ItiLabelTable);
                            foreach (ItiRect itiRect in itiObject.m_listRects)
                                itiRect.m_pDocument = ItiApp.MainFrame.Document;
                        }
                    }
                }
            }

            #endregion

            // Replaces the contents of the caller's list object rather than the object itself, so
            // every reference to that list sees the redone objects.
            itidoc.m_listObjects.Clear();
            itidoc.m_listObjects.AddRange(doc.m_listObjects);
            
            
            
            doc.m_listObjects.Clear();
            doc.m_listObjects = null;

            // Reaching this point means the snapshot was applied to itidoc.
            return (true);
        }
    }
}
