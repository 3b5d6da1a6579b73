/*
 * Keeps one undo/redo history for the whole application by writing numbered snapshot files under
 * the work folder, each holding a document ID followed by a serialized List<ItiDrawObject>. Add
 * saves the state before an edit into slot m_currentIndex and deletes the redo slots above it.
 * Undo steps the index down and reads that slot back; when it undoes the newest step it first
 * saves the live list one slot above the last, so Redo can return to it. Redo steps up and reads
 * the next slot. Both readers clear parts of the formula sheet, switch to the tab of the
 * snapshot's document, point the restored objects at the main frame's document and refill the
 * caller's list in place. m_Count and m_currentIndex are static, so one history spans all open
 * documents, and ClearHistory deletes the slot files and resets it.
 */
using BelneTo.Objects;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace BelneTo.MainClasses
{
    /// <summary>
    /// All members are static. Slot i is stored in the file WorkPath + "Undo" + AppKey + "_" + i,
    /// and slots 0 to m_Count - 1 hold the history. Slot m_Count is filled only when Undo saves the
    /// live state into it.
    /// </summary>
    class ItiUndoRedoAction
    {
        /// <summary>
        /// These two properties only expose nUndoCount and nRedoCount; in this class nothing
        /// changes those counters except ClearHistory, which sets both to zero.
        /// </summary>
        public static int UndoCount { get { return nUndoCount; } set { nUndoCount = value; } }
        public static int RedoCount { get { return nRedoCount; } set { nRedoCount = value; } }

        static List<ItiUndoRedoObject> m_objets = new List<ItiUndoRedoObject>();
        /// <summary>
        /// Number of history slots in use. Add sets it to the index just reached, and Undo and Redo
        /// set it to 0 when the snapshot's document is no longer open.
        /// </summary>
        static int m_Count = 0;   
        /// <summary>
        /// Current position in the history: Undo reads slot m_currentIndex - 1 and Redo reads slot
        /// m_currentIndex + 1. The guards in Undo and Redo keep it between 0 and m_Count.
        /// </summary>
        static int m_currentIndex = 0;    
 
        static int nUndoCount = 0;
        static int nRedoCount = 0;
       
        /// <summary>
        /// True whenever at least one slot lies below the current position; whether the slot file
        /// still exists is not checked.
        /// </summary>
        public static bool CanUndo() 
        {
            return (m_currentIndex != 0);
        }

        /// <summary>
        /// True whenever the position is below m_Count. For example, with m_Count 3 and
        /// m_currentIndex 2, Redo will read slot 3, the live state that Undo saved there.
        /// </summary>
        public static bool CanRedo() 
        {
            return (m_Count - m_currentIndex != 0);
        }

        /// <summary>
        /// Deletes the files for slots 0 to m_Count - 1 and resets every counter, so CanUndo and
        /// CanRedo both return false afterwards.
        /// </summary>
        public static void ClearHistory()
        {
            for (int i = 0; i < m_Count; i++)
            {
                // Each delete has its own try, so a failure on one slot is logged and the loop
                // goes on with the remaining files.
                string pathFile = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(i);
                try
                {
                    File.Delete(pathFile);
                }
                catch (Exception e)
                {
                    ItiApp.WriteEVNETECLogFile(e.ToString());
                }
            }
            // The counters are reset only after the loop, because the loop bound reads m_Count.
            nUndoCount = 0;
            nRedoCount = 0;
            m_currentIndex = 0;//撤销的数
            m_Count = 0;
            m_objets.Clear();
        }

        /// <summary>
        /// 添加撤销（或重做）的对象
        /// </summary>
        /// <param name="doctosave">需要撤销的文件</param>
        /// <param name="nListStart">被撤销的对象列表的起始位置</param>
        /// <param name="nListCount">被撤销的对象列表的起始位置的长度</param>
        public static void Add(ItiDocument doctosave, int nListStart = 0, int nListCount = int.MaxValue)
        {
            // No snapshot is taken while the forced-edit label table is in EDITING state. Undo and
            // Redo set that table when they restore one in EDITING state, so edits made inside it
            // add no history entries.
            if (ItiApp.MainFrame.ForcedEdit_LabelTable != null && ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                return;

            // The snapshot goes into slot m_currentIndex. FileMode.Create truncates any existing
            // file, so after some Undo steps the first new edit overwrites the slot Redo would
            // have read.
            try
            {
                //保存历史记录到文件
                string path = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(m_currentIndex);
                // The ID is written first and the list second; Undo and Redo read the two values
                // back in this same order.
                FileStream fileStream = File.Open(path, FileMode.Create, FileAccess.Write);
                BinaryFormatter binFormat = new BinaryFormatter();
                //ID
                binFormat.Serialize(fileStream, doctosave.ID);//序列化文件ID，反序列化的时候，首先判断当前文件是否有效，无效则不能撤销或重做
                                                              //存指定的列表
                List<ItiDrawObject> listSave = doctosave.m_listObjects.GetRange(nListStart, nListCount > doctosave.m_listObjects.Count - nListStart ? doctosave.m_listObjects.Count - nListStart : nListCount);
                // The saved range is clipped to the end of the list: with 10 objects, nListStart 4
                // and the default nListCount, GetRange(4, 6) is written. Undo and Redo later
                // replace the whole list with whatever was saved, so a partial range becomes the
                // complete list on restore.
                binFormat.Serialize(fileStream, listSave); //序列化当前文件
                // An exception before this point skips the index update below, so a failed write
                // leaves both counters unchanged and is only logged.
                fileStream.Close();

                //更新撤销次数
                m_currentIndex++;

                //添加了撤销信息后，把添加之后的redo都删除
                for (int i = m_currentIndex; i < m_Count; i++)
                {
                    // After the index moves up, the slots from it to the old m_Count are redo
                    // entries made stale by this edit, and they are deleted. Example: with m_Count
                    // 5 and m_currentIndex 2, slot 2 is written, the index becomes 3, slots 3 and
                    // 4 are deleted and m_Count becomes 3.
                    path = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(i);
                    try
                    {
                        File.Delete(path);
                    }
                    catch (Exception e)
                    {
                        ItiApp.WriteEVNETECLogFile(e.ToString());
                    }
                }
                // From here nothing can be redone, because m_Count now equals m_currentIndex.
                m_Count = m_currentIndex;

            }
            catch (Exception e)
            {
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
        }

        /// <summary>
        /// Returns false only when there is nothing to undo. Every other path returns true,
        /// including an exception that has been logged. itidoc is the live document whose object
        /// list is refilled in place.
        /// </summary>
        public static bool Undo(ref ItiDocument itidoc)
        {
            try
            {
                // Undo
                if (m_currentIndex <= 0)
                {
                    // A negative index is clamped back to 0 before the method reports that nothing
                    // can be undone.
                    m_currentIndex = 0;
                    return false;
                }

                // The slot to load lies just below the current position: from m_currentIndex 3,
                // the file for slot 2 is opened.
                m_currentIndex--;
                FileStream fileStream;
                string path = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(m_currentIndex);
                fileStream = File.Open(path, FileMode.Open, FileAccess.Read);

                BinaryFormatter binFormat = new BinaryFormatter();

                //清理内容
                SheetView sheetview1 = ItiApp.IsProcessCommandLine ? ItiApp.fpSheetForFormula : ItiApp.MainFrame.SheetForFormula;
                // The command-line sheet is used when running from the command line, otherwise the
                // main frame's sheet. The sheet is cleared before the snapshot's document is
                // identified, so the early returns below also leave it cleared.
                sheetview1.ClearRange(0, 500, 2000, 1, false);

                if (ItiApp.MainFrame.Document.m_itiTable != null && ItiApp.MainFrame.Document.m_itiTable.SheetView != null)
                {
                    // The second cleared block starts at the top-left cell and takes its size from
                    // the current document's table sheet view, when there is one.
                    sheetview1.ClearRange(0, 0, ItiApp.MainFrame.Document.m_itiTable.SheetView.RowCount, ItiApp.MainFrame.Document.m_itiTable.SheetView.ColumnCount, false);
                }

                ItiDocument currDoc = new ItiDocument();
                // Only the ID is read at this point. A temporary ItiDocument that carries just
                // this ID is used to find the open document the snapshot belongs to.
                currDoc.ID = (int)binFormat.Deserialize(fileStream);
                
                // The returned value is compared directly with the selected tab index below; a
                // negative value means no open document matched the ID.
                int nIndex = ItiApp.MainFrame._iti6document.GetIndexOfDocument(currDoc);
                if (nIndex < 0)
                {
                    // The snapshot's document is no longer open. The history is dropped by setting
                    // both counters to zero, which makes CanUndo and CanRedo false, and the
                    // caller's list is left untouched.
                    m_currentIndex = 0;
                    m_Count = 0;
                    currDoc.m_listObjects = null;
                    fileStream.Close();
                    return true;
                }

                // The snapshot belongs to a document in another tab. That tab is selected while
                // IsTabAddNewing is set, the index lowered above is raised again, and the Undo
                // menu command is issued again with that tab active.
                if (ItiApp.MainFrame.tabControl.SelectedIndex != nIndex)
                {
                    ItiApp.IsTabAddNewing = true;
                    ItiApp.MainFrame.tabControl.SelectedIndex = nIndex;
                    ItiApp.IsTabAddNewing = false;
                    m_currentIndex++;
                    fileStream.Close();
                    ItiApp.MainFrame.menuEditUndo_Click(null, new EventArgs());
                    return true;
                }

                //当最后一个动作为重做后，面临着能否撤销到当前动作的问题
                //所以先将当前状态保存，如果还能退回到未撤销阶段则可达到重做的目的
                //否则要清掉当前状态（新状态）
                if (m_currentIndex == (m_Count - 1))
                {
                    // When undoing the newest step (m_currentIndex equals m_Count - 1 after the
                    // decrement), the full live list is written to slot m_Count before anything is
                    // restored. Redo reads m_currentIndex + 1, so this lets it return to the state
                    // before this Undo. m_Count is not raised, because CanRedo is already true.
                    // Example: m_Count 3 and m_currentIndex 2, so the live state goes into slot 3.
                    path = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(m_Count);
                    FileStream fileStreamNew = File.Open(path, FileMode.Create, FileAccess.Write);
                    BinaryFormatter binFormatNew = new BinaryFormatter();
                    //ID
                    binFormat.Serialize(fileStreamNew, itidoc.ID);
                    //ObjectList
                    binFormat.Serialize(fileStreamNew, itidoc.m_listObjects); //序列化当前文件
                    // Slot m_currentIndex is still open for reading, and its list is read only
                    // after this write has finished.
                    fileStreamNew.Close();
                }

                //反序列化最近的修改，并更新文件
                currDoc.m_listObjects = binFormat.Deserialize(fileStream) as List<ItiDrawObject>;
                // The list is taken with as, so a payload that is not a List<ItiDrawObject> gives
                // null, and the loop below then throws into the catch.
                fileStream.Close();

                // BinaryFormatter creates new object instances, so each restored top-level object,
                // and the child objects of table links and label tables, has m_pDocument pointed
                // at the main frame's document.
                foreach (ItiDrawObject itObj in currDoc.m_listObjects)
                {
                    itObj.m_pDocument = ItiApp.MainFrame.Document;
                    if (itObj is ItiTableLink)
                    {
                        foreach (ItiRect itiRect in (itObj as ItiTableLink).m_listLinkRect)
                        {
                            itiRect.m_pDocument = ItiApp.MainFrame.Document;
                        }
                    }
                    else if (itObj is ItiLabelTable)
                    {
                        ItiLabelTable labelTable = itObj as ItiLabelTable;
                        foreach (ItiRect itiRect in labelTable.m_listRects)
                        {
                            itiRect.m_pDocument = ItiApp.MainFrame.Document;
                        }
                        foreach (ItiCheck itiCheck in labelTable.m_listChecks)
                        {
                            itiCheck.m_pDocument = ItiApp.MainFrame.Document;
                        }
                        foreach (ItiImage itiImage in labelTable.m_listImages)
                        {
                            itiImage.m_pDocument = ItiApp.MainFrame.Document;
                        }
                        foreach (ItiShape itiShape in labelTable.m_listShapes)
                        {
                            itiShape.m_pDocument = ItiApp.MainFrame.Document;
                        }
                        foreach (ItiQRCode itiQrcode in labelTable.m_listQrcode)
                        {
                            itiQrcode.m_pDocument = ItiApp.MainFrame.Document;
                        }

                        // A label table restored in EDITING state has its NewCell lists and member
                        // lists rebuilt by ID against the restored top-level list. Each entry then
                        // becomes the object that sits in the document's own list. An entry with
                        // no top-level object of the same type and ID is dropped, and when IDs
                        // repeat the first match is used. The same steps run for rects, shapes,
                        // checks, images and QR codes.
                        if (labelTable._state == ItiLabelTable.ItiLabelTableState.EDITING)
                        {
                            // The current entries are copied aside before the list is cleared,
                            // because the list is refilled from the lookup results. Each entry
                            // scans currDoc.m_listObjects from the start.
                            List<ItiRect> tempRects = new List<ItiRect>();
                            tempRects.AddRange(labelTable.NewCellRects);

                            labelTable.NewCellRects.Clear();
                            foreach (ItiRect itiRect in tempRects)
                            {
                                for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                                {
                                    if (currDoc.m_listObjects[m] is ItiRect && currDoc.m_listObjects[m].ID == itiRect.ID)
                                    {
                                        labelTable.NewCellRects.Add(currDoc.m_listObjects[m] as ItiRect);
                                        break;
                                    }
                                }
                            }

                            // The temporary list is reused, so it is emptied first; the same
                            // rebuild then runs on the table's own rect list.
                            tempRects.Clear();
                            tempRects.AddRange(labelTable.m_listRects);

                            labelTable.m_listRects.Clear();
                            foreach (ItiRect itiRect in tempRects)
                            {
                                for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                                {
                                    if (currDoc.m_listObjects[m] is ItiRect && currDoc.m_listObjects[m].ID == itiRect.ID)
                                    {
                                        labelTable.m_listRects.Add(currDoc.m_listObjects[m] as ItiRect);
                                        break;
                                    }
                                }
                            }

                            // Shapes follow the same pattern: NewCellShapes first, then
                            // m_listShapes, matching only ItiShape objects by ID.
                            List<ItiShape> tempShapes = new List<ItiShape>();
                            tempShapes.AddRange(labelTable.NewCellShapes);

                            labelTable.NewCellShapes.Clear();
                            foreach (ItiShape itiShape in tempShapes)
                            {
                                for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                                {
                                    if (currDoc.m_listObjects[m] is ItiShape && currDoc.m_listObjects[m].ID == itiShape.ID)
                                    {
                                        labelTable.NewCellShapes.Add(currDoc.m_listObjects[m] as ItiShape);
                                        break;
                                    }
                                }
                            }

                            tempShapes.Clear();
                            tempShapes.AddRange(labelTable.m_listShapes);

                            labelTable.m_listShapes.Clear();
                            foreach (ItiShape itiShape in tempShapes)
                            {
                                for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                                {
                                    if (currDoc.m_listObjects[m] is ItiShape && currDoc.m_listObjects[m].ID == itiShape.ID)
                                    {
                                        labelTable.m_listShapes.Add(currDoc.m_listObjects[m] as ItiShape);
                                        break;
                                    }
                                }
                            }

                            // Checks are rebuilt the same way, matching only ItiCheck objects with
                            // the same ID.
                            List<ItiCheck> tempChecks = new List<ItiCheck>();
                            tempChecks.AddRange(labelTable.NewCellChecks);

                            labelTable.NewCellChecks.Clear();
                            foreach (ItiCheck itiCheck in tempChecks)
                            {
                                for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                                {
                                    if (currDoc.m_listObjects[m] is ItiCheck && currDoc.m_listObjects[m].ID == itiCheck.ID)
                                    {
                                        labelTable.NewCellChecks.Add(currDoc.m_listObjects[m] as ItiCheck);
                                        break;
                                    }
                                }
                            }

                            tempChecks.Clear();
                            tempChecks.AddRange(labelTable.m_listChecks);

                            labelTable.m_listChecks.Clear();
                            foreach (ItiCheck itiCheck in tempChecks)
                            {
                                for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                                {
                                    if (currDoc.m_listObjects[m] is ItiCheck && currDoc.m_listObjects[m].ID == itiCheck.ID)
                                    {
                                        labelTable.m_listChecks.Add(currDoc.m_listObjects[m] as ItiCheck);
                                        break;
                                    }
                                }
                            }

                            // Images are rebuilt the same way, matching only ItiImage objects with
                            // the same ID.
                            List<ItiImage> tempImages = new List<ItiImage>();
                            tempImages.AddRange(labelTable.NewCellImages);

                            labelTable.NewCellImages.Clear();
                            foreach (ItiImage itiImage in tempImages)
                            {
                                for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                                {
                                    if (currDoc.m_listObjects[m] is ItiImage && currDoc.m_listObjects[m].ID == itiImage.ID)
                                    {
                                        labelTable.NewCellImages.Add(currDoc.m_listObjects[m] as ItiImage);
                                        break;
                                    }
                                }
                            }

                            tempImages.Clear();
                            tempImages.AddRange(labelTable.m_listImages);

                            labelTable.m_listImages.Clear();
                            foreach (ItiImage itiImage in tempImages)
                            {
                                for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                                {
                                    if (currDoc.m_listObjects[m] is ItiImage && currDoc.m_listObjects[m].ID == itiImage.ID)
                                    {
                                        labelTable.m_listImages.Add(currDoc.m_listObjects[m] as ItiImage);
                                        break;
                                    }
                                }
                            }

                            // QR codes are rebuilt the same way, matching only ItiQRCode objects
                            // with the same ID.
                            List<ItiQRCode> tempQrcode = new List<ItiQRCode>();
                            tempQrcode.AddRange(labelTable.NewCellQrcode);

                            labelTable.NewCellQrcode.Clear();
                            foreach (ItiQRCode itiQrcode in tempQrcode)
                            {
                                for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                                {
                                    if (currDoc.m_listObjects[m] is ItiQRCode && currDoc.m_listObjects[m].ID == itiQrcode.ID)
                                    {
                                        labelTable.NewCellQrcode.Add(currDoc.m_listObjects[m] as ItiQRCode);
                                        break;
                                    }
                                }
                            }

                            tempQrcode.Clear();
                            tempQrcode.AddRange(labelTable.m_listQrcode);

                            labelTable.m_listQrcode.Clear();
                            foreach (ItiQRCode itiQrcode in tempQrcode)
                            {
                                for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                                {
                                    if (currDoc.m_listObjects[m] is ItiQRCode && currDoc.m_listObjects[m].ID == itiQrcode.ID)
                                    {
                                        labelTable.m_listQrcode.Add(currDoc.m_listObjects[m] as ItiQRCode);
                                        break;
                                    }
                                }
                            }

                            // The restored table becomes the main frame's forced-edit table, which
                            // also makes Add skip snapshots while the table stays in EDITING
                            // state.
                            ItiApp.MainFrame.ForcedEdit_LabelTable = labelTable;
                        }
                    }
                    else if (itObj is ItiGroup)
                    {
                        // Each group member gets its document reset. For a nested label table only
                        // m_listRects is re-attached; its checks, images, shapes, QR codes and
                        // NewCell lists are not touched here.
                        foreach (ItiDrawObject itmObj in (itObj as ItiGroup).m_listGroupObject)
                        {
                            itmObj.m_pDocument = ItiApp.MainFrame.Document;

                            if (itmObj is ItiTableLink)
                            {
                                ItiTableLink tableLink = itmObj as ItiTableLink;
                                foreach (ItiRect itiRect in tableLink.m_listLinkRect)
                                {
                                    itiRect.m_pDocument = ItiApp.MainFrame.Document;
                                }
                            }
                            else if (itmObj is ItiLabelTable)
                            {
                                ItiLabelTable labelTable = itmObj as ItiLabelTable;
                                foreach (ItiRect itiRect in labelTable.m_listRects)
                                {
                                    itiRect.m_pDocument = ItiApp.MainFrame.Document;
                                }
                            }
                        }
                    }
                }

                foreach (ItiDrawObject itObj in itidoc.m_listObjects)
                {
                    if (itObj is ItiRect || itObj is ItiTableLink || itObj is ItiGroup)
                    {
                        int nPos = currDoc.m_listObjects.IndexOf(itObj);
                    }
                }

                // The caller's list object is kept and only its contents are replaced, so any
                // holder of itidoc.m_listObjects sees the restored objects. The temporary list is
                // then emptied and released.
                itidoc.m_listObjects.Clear();
                itidoc.m_listObjects.AddRange(currDoc.m_listObjects);
                currDoc.m_listObjects.Clear();
                currDoc.m_listObjects = null;

            }
            catch (Exception e)
            {
                // Errors are logged and the method still returns true; by this point
                // m_currentIndex may already have been lowered.
                ItiApp.WriteEVNETECLogFile(e.ToString());
            }
            return true;
        }

        /// <summary>
        /// Works like Undo but moves forward one slot, and returns false only when the position is
        /// already at m_Count. It has no try/catch, so a missing slot file or a failed read passes
        /// to the caller.
        /// </summary>
        public static bool Redo(ref ItiDocument itidoc)
        {
            //Redo
            if (m_currentIndex >= m_Count)
            {
                // An index above m_Count is clamped back down before the method reports that
                // nothing can be redone.
                m_currentIndex = m_Count;
                return false;
            }

            // Reads the slot just above the old position. From m_currentIndex 2 with m_Count 3,
            // slot 3 is opened, which holds the live state Undo saved.
            m_currentIndex++;
            string path = ItiApp.WorkPath + "Undo" + ItiApp.AppKey.ToString() + "_" + Convert.ToString(m_currentIndex);

            FileStream fileStream = File.Open(path, FileMode.Open, FileAccess.Read);
            BinaryFormatter binFormat = new BinaryFormatter();
            SheetView sheetview1 = ItiApp.IsProcessCommandLine ? ItiApp.fpSheetForFormula : ItiApp.MainFrame.SheetForFormula;
            // The formula sheet is cleared as in Undo, again before the snapshot's document is
            // checked.
            sheetview1.ClearRange(0, 500, 2000, 1, false);

            if (ItiApp.MainFrame.Document.m_itiTable != null && ItiApp.MainFrame.Document.m_itiTable.SheetView != null)
            {
                sheetview1.ClearRange(0, 0, ItiApp.MainFrame.Document.m_itiTable.SheetView.RowCount, ItiApp.MainFrame.Document.m_itiTable.SheetView.ColumnCount, false);
            }

            ItiDocument currDoc = new ItiDocument();
            currDoc.ID = (int)binFormat.Deserialize(fileStream);
            // Unlike Undo, both the ID and the list are read, and the stream closed, before the
            // document lookup.
            currDoc.m_listObjects = binFormat.Deserialize(fileStream) as List<ItiDrawObject>;
            fileStream.Close();
            int nIndex = ItiApp.MainFrame._iti6document.GetIndexOfDocument(currDoc);

            if (nIndex < 0)
            {
                // The snapshot's document is no longer open. Both counters are set to zero, the
                // restored list is discarded, and the caller's list stays as it was.
                m_currentIndex = 0;
                m_Count = 0;
                currDoc.m_listObjects.Clear();
                currDoc.m_listObjects = null;
                return true;
            }

            // Another tab owns the snapshot. That tab is selected, the increment is undone and the
            // Redo menu command is issued again. The second Close on the already closed stream has
            // no effect.
            if (ItiApp.MainFrame.tabControl.SelectedIndex != nIndex)
            {
                ItiApp.IsTabAddNewing = true;
                ItiApp.MainFrame.tabControl.SelectedIndex = nIndex;
                ItiApp.IsTabAddNewing = false;
                m_currentIndex--;
                fileStream.Close();
                ItiApp.MainFrame.menuEditRedo_Click(null, new EventArgs());
                return true;
            }

            // The re-attachment and label-table rebuilding below repeat Undo's steps one for one,
            // so a change to one of the two copies should be made to both.
            foreach (ItiDrawObject itObj in currDoc.m_listObjects)
            {
                itObj.m_pDocument = ItiApp.MainFrame.Document;
                if (itObj is ItiTableLink)
                {
                    foreach (ItiRect itiRect in (itObj as ItiTableLink).m_listLinkRect)
                    {
                        itiRect.m_pDocument = ItiApp.MainFrame.Document;
                    }
                }
                else if (itObj is ItiLabelTable)
                {
                    ItiLabelTable labelTable = itObj as ItiLabelTable;
                    foreach (ItiRect itiRect in labelTable.m_listRects)
                    {
                        itiRect.m_pDocument = ItiApp.MainFrame.Document;
                    }
                    foreach (ItiCheck itiCheck in labelTable.m_listChecks)
                    {
                        itiCheck.m_pDocument = ItiApp.MainFrame.Document;
                    }
                    foreach (ItiImage itiImage in labelTable.m_listImages)
                    {
                        itiImage.m_pDocument = ItiApp.MainFrame.Document;
                    }
                    foreach (ItiShape itiShape in labelTable.m_listShapes)
                    {
                        itiShape.m_pDocument = ItiApp.MainFrame.Document;
                    }
                    foreach (ItiQRCode itiQrcode in labelTable.m_listQrcode)
                    {
                        itiQrcode.m_pDocument = ItiApp.MainFrame.Document;
                    }

                    // The lists of a label table in EDITING state are rebuilt by ID exactly as in
                    // Undo; entries without a matching top-level object are dropped.
                    if (labelTable._state == ItiLabelTable.ItiLabelTableState.EDITING)
                    {
                        List<ItiRect> tempRects = new List<ItiRect>();
                        tempRects.AddRange(labelTable.NewCellRects);

                        labelTable.NewCellRects.Clear();
                        foreach (ItiRect itiRect in tempRects)
                        {
                            for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                            {
                                if (currDoc.m_listObjects[m] is ItiRect && currDoc.m_listObjects[m].ID == itiRect.ID)
                                {
                                    labelTable.NewCellRects.Add(currDoc.m_listObjects[m] as ItiRect);
                                    break;
                                }
                            }
                        }

                        tempRects.Clear();
                        tempRects.AddRange(labelTable.m_listRects);

                        labelTable.m_listRects.Clear();
                        foreach (ItiRect itiRect in tempRects)
                        {
                            for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                            {
                                if (currDoc.m_listObjects[m] is ItiRect && currDoc.m_listObjects[m].ID == itiRect.ID)
                                {
                                    labelTable.m_listRects.Add(currDoc.m_listObjects[m] as ItiRect);
                                    break;
                                }
                            }
                        }

                        List<ItiShape> tempShapes = new List<ItiShape>();
                        tempShapes.AddRange(labelTable.NewCellShapes);

                        labelTable.NewCellShapes.Clear();
                        foreach (ItiShape itiShape in tempShapes)
                        {
                            for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                            {
                                if (currDoc.m_listObjects[m] is ItiShape && currDoc.m_listObjects[m].ID == itiShape.ID)
                                {
                                    labelTable.NewCellShapes.Add(currDoc.m_listObjects[m] as ItiShape);
                                    break;
                                }
                            }
                        }

                        tempShapes.Clear();
                        tempShapes.AddRange(labelTable.m_listShapes);

                        labelTable.m_listShapes.Clear();
                        foreach (ItiShape itiShape in tempShapes)
                        {
                            for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                            {
                                if (currDoc.m_listObjects[m] is ItiShape && currDoc.m_listObjects[m].ID == itiShape.ID)
                                {
                                    labelTable.m_listShapes.Add(currDoc.m_listObjects[m] as ItiShape);
                                    break;
                                }
                            }
                        }

                        List<ItiCheck> tempChecks = new List<ItiCheck>();
                        tempChecks.AddRange(labelTable.NewCellChecks);

                        labelTable.NewCellChecks.Clear();
                        foreach (ItiCheck itiCheck in tempChecks)
                        {
                            for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                            {
                                if (currDoc.m_listObjects[m] is ItiCheck && currDoc.m_listObjects[m].ID == itiCheck.ID)
                                {
                                    labelTable.NewCellChecks.Add(currDoc.m_listObjects[m] as ItiCheck);
                                    break;
                                }
                            }
                        }

                        tempChecks.Clear();
                        tempChecks.AddRange(labelTable.m_listChecks);

                        labelTable.m_listChecks.Clear();
                        foreach (ItiCheck itiCheck in tempChecks)
                        {
                            for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                            {
                                if (currDoc.m_listObjects[m] is ItiCheck && currDoc.m_listObjects[m].ID == itiCheck.ID)
                                {
                                    labelTable.m_listChecks.Add(currDoc.m_listObjects[m] as ItiCheck);
                                    break;
                                }
                            }
                        }

                        List<ItiImage> tempImages = new List<ItiImage>();
                        tempImages.AddRange(labelTable.NewCellImages);

                        labelTable.NewCellImages.Clear();
                        foreach (ItiImage itiImage in tempImages)
                        {
                            for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                            {
                                if (currDoc.m_listObjects[m] is ItiImage && currDoc.m_listObjects[m].ID == itiImage.ID)
                                {
                                    labelTable.NewCellImages.Add(currDoc.m_listObjects[m] as ItiImage);
                                    break;
                                }
                            }
                        }

                        tempImages.Clear();
                        tempImages.AddRange(labelTable.m_listImages);

                        labelTable.m_listImages.Clear();
                        foreach (ItiImage itiImage in tempImages)
                        {
                            for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                            {
                                if (currDoc.m_listObjects[m] is ItiImage && currDoc.m_listObjects[m].ID == itiImage.ID)
                                {
                                    labelTable.m_listImages.Add(currDoc.m_listObjects[m] as ItiImage);
                                    break;
                                }
                            }
                        }

                        List<ItiQRCode> tempQrcode = new List<ItiQRCode>();
                        tempQrcode.AddRange(labelTable.NewCellQrcode);

                        labelTable.NewCellQrcode.Clear();
                        foreach (ItiQRCode itiQrcode in tempQrcode)
                        {
                            for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                            {
                                if (currDoc.m_listObjects[m] is ItiQRCode && currDoc.m_listObjects[m].ID == itiQrcode.ID)
                                {
                                    labelTable.NewCellQrcode.Add(currDoc.m_listObjects[m] as ItiQRCode);
                                    break;
                                }
                            }
                        }

                        tempQrcode.Clear();
                        tempQrcode.AddRange(labelTable.m_listQrcode);

                        labelTable.m_listQrcode.Clear();
                        foreach (ItiQRCode itiQrcode in tempQrcode)
                        {
                            for (int m = 0; m < currDoc.m_listObjects.Count; m++)
                            {
                                if (currDoc.m_listObjects[m] is ItiQRCode && currDoc.m_listObjects[m].ID == itiQrcode.ID)
                                {
                                    labelTable.m_listQrcode.Add(currDoc.m_listObjects[m] as ItiQRCode);
                                    break;
                                }
                            }
                        }

                        // The restored editing table becomes the forced-edit table, as in Undo,
                        // which again stops Add from taking snapshots.
                        ItiApp.MainFrame.ForcedEdit_LabelTable = labelTable;
                    }
                }
                else if (itObj is ItiGroup)
                {
                    // Only document links, table-link rects and nested label-table rects are reset
                    // for group members, as in Undo.
                    foreach (ItiDrawObject itmObj in (itObj as ItiGroup).m_listGroupObject)
                    {
                        itmObj.m_pDocument = ItiApp.MainFrame.Document;

                        if (itmObj is ItiTableLink)
                        {
                            ItiTableLink tableLink = itmObj as ItiTableLink;
                            foreach (ItiRect itiRect in tableLink.m_listLinkRect)
                            {
                                itiRect.m_pDocument = ItiApp.MainFrame.Document;
                            }
                        }
                        else if (itmObj is ItiLabelTable)
                        {
                            ItiLabelTable labelTable = itmObj as ItiLabelTable;
                            foreach (ItiRect itiRect in labelTable.m_listRects)
                            {
                                itiRect.m_pDocument = ItiApp.MainFrame.Document;
                            }
                        }
                    }
                }
            }

            foreach (ItiDrawObject itObj in itidoc.m_listObjects)
            {
                if (itObj is ItiRect || itObj is ItiTableLink || itObj is ItiGroup)
                {
                    int nPos = currDoc.m_listObjects.IndexOf(itObj);
                }
            }

            // The caller's list contents are replaced in place as in Undo, and the temporary list
            // is released.
            itidoc.m_listObjects.Clear();
            itidoc.m_listObjects.AddRange(currDoc.m_listObjects);
            currDoc.m_listObjects.Clear();
            currDoc.m_listObjects = null;

            // Every path that reaches here returns true, and m_currentIndex now points at the slot
            // just applied.
            return true;
        }
    }
}
