/*
 * Removes a drawn label or table object from the selection, the formula sheet and the document,
 * and shifts table column numbers held by drawn objects when columns are inserted.
 * RemoveTableObject clears the property panel if the object was selected, then blanks the sheet
 * cells a table link filled. It then detaches the object from its group, dissolving a group left
 * with one or no members. ColumnInsert_TableLink walks the document's object list, raising column
 * numbers at or after nBegin by nCount and splicing the new columns into each table link's field
 * order, then refreshes the view, property panel and toolbar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Reflection.Emit;

using System.Windows.Forms;

using Microsoft.Win32;


using Itipro.extension;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using Excel = FarPoint.Excel;
using BelneTo.Properties;
using BelneTo.PropSheet;
using BelneTo.Dialogs;
using BelneTo.Objects;
using BelneTo.MainClasses;

namespace BelneTo
{
    partial class MainFrame : Form, IMessageFilter
    {
        public void RemoveTableObject(ItiDrawObject itiLabelOrTable)
        {
            // Remove returns true only when the object was in the selection, so the property panel
            // is cleared only for a selected object.
            if (ItiApp.MainFrame.View.SelctedObjectAll.Remove(itiLabelOrTable) == true)
            {
                ItiApp.MainFrame.ClearProperty();
            }
            if (itiLabelOrTable is ItiTableLink)
            {
                ItiTableLink itiTable = itiLabelOrTable as ItiTableLink;
                // Command-line runs use the application-level sheet; interactive runs use the main
                // frame's sheet.
                SheetView sheetView;
                if (ItiApp.IsProcessCommandLine)
                    sheetView = ItiApp.fpSheetForFormula;
                else
                    sheetView = ItiApp.MainFrame.SheetForFormula;
                // Select-order entries are 1-based column numbers, so an entry of 3 clears sheet
                // column 2 in each of the first m_nNumRows rows, setting its formula empty and its
                // value to "0".
                for (int nRow = 0; nRow < itiTable.m_nNumRows; nRow++)
                {
                    for (int nCol = 0; nCol < itiTable.m_listSelectOrder.Count; nCol++)
                    {
                        try
                        {
                            sheetView.SetFormula(nRow, itiTable.m_listSelectOrder[nCol] - 1, "");
                            sheetView.SetValue(nRow, itiTable.m_listSelectOrder[nCol] - 1, "0");

                        }
                        catch (System.Exception ex)
                        {
                            // A failing cell is logged and the loop moves on to the remaining
                            // cells.
                            ItiApp.WriteEVNETECLogFile(ex.ToString());
                        }
                    }
                }
            }
            // A grouped object is taken out of its group's list; an ungrouped one is removed from
            // the document's list in the else branch.
            if (itiLabelOrTable.m_bIsGroupMember == true && itiLabelOrTable.m_itiGroupParent != null)
            {
                ItiGroup itiGroup = itiLabelOrTable.m_itiGroupParent as ItiGroup;
                itiGroup.m_listGroupObject.Remove(itiLabelOrTable);
                // m_bChildResize is set only while the region is recalculated from the remaining
                // members, then reset.
                itiGroup.m_bChildResize = true;
                itiGroup.SetSelection = false;
                itiGroup.Region = ItiApp.MainFrame.View.CalcGroupRegion(itiGroup.m_listGroupObject);
                itiGroup.m_bChildResize = false;
                // An empty group is dropped from the document.
                if (itiGroup.m_listGroupObject.Count == 0)
                {
                    ItiApp.MainFrame.Document.m_listObjects.Remove(itiGroup);
                }
                else if (itiGroup.m_listGroupObject.Count == 1)
                {
                    // A group left with one member is dissolved: that member moves to the document
                    // list and loses its parent link and group flag.
                    ItiApp.MainFrame.Document.m_listObjects.Remove(itiGroup);
                    ItiApp.MainFrame.Document.m_listObjects.Add(itiGroup.m_listGroupObject[0]);
                    itiGroup.m_listGroupObject[0].m_itiGroupParent = null;
                    itiGroup.m_listGroupObject[0].m_bIsGroupMember = false;
                    itiGroup.m_listGroupObject.Clear();
                }
            }
            else
            {
                ItiApp.MainFrame.Document.m_listObjects.Remove(itiLabelOrTable);
            }
        }
        public void ColumnInsert_TableLink(int nBegin, int nCount)
        {
            ItiRect itiRect = null;
            ItiTableLink itiTable = null;
            ItiCheck itiCheck = null;
            ItiQRCode itiQRCode = null;
            ItiImage itiImage = null;
            foreach (ItiDrawObject itiTemp in Document.m_listObjects)
            {
                if (itiTemp is ItiRect)
                {
                    itiRect = itiTemp as ItiRect;
                    // A TableFieldIndex of 0 means the object is bound to no column. With nBegin 3
                    // and nCount 2, index 4 becomes 6 and index 2 stays.
                    if (itiRect.TableFieldIndex > 0)
                    {
                        if (itiRect.TableFieldIndex >= nBegin)
                        {
                            itiRect.TableFieldIndex = itiRect.TableFieldIndex + nCount;
                        }
                    }
                }
                if (itiTemp is ItiTableLink)
                {
                    itiTable = itiTemp as ItiTableLink;
                    for (int i = 0; i < itiTable.m_listSelectOrder.Count; i++)
                    {
                        if (itiTable.m_listSelectOrder[i] >= nBegin)
                        {
                            itiTable.m_listSelectOrder[i] = (itiTable.m_listSelectOrder[i]) + nCount;
                        }
                    }
                    for (int i = 0; i < itiTable.m_listFieldOrder.Count; i++)
                    {
                        if (itiTable.m_listFieldOrder[i] >= nBegin)
                        {
                            itiTable.m_listFieldOrder[i] = (itiTable.m_listFieldOrder[i]) + nCount;
                        }
                    }

                    // The new columns go right after column nBegin-1 in the field order. From
                    // [1,2,3] with nBegin 3 and nCount 2, the shift gives [1,2,5], IndexOf(2)+1 is
                    // 2, and inserting [3,4] gives [1,2,3,4,5]. If nBegin-1 is absent, IndexOf
                    // returns -1 and the columns go at the front.
                    int nIdx = itiTable.m_listFieldOrder.IndexOf(nBegin - 1) + 1;
                    if (nIdx < 0)
                        nIdx = 1;
                    List<int> listAdded = new List<int>();
                    for (int i = 0; i < nCount; i++)
                    {
                        listAdded.Add(nBegin + i);
                    }
                    // Only the field order receives the new columns; the select order is only
                    // shifted.
                    itiTable.m_listFieldOrder.InsertRange(nIdx, listAdded);
                    // Cell labels are reassigned because the field order changed.
                    itiTable.AssignCellLabel();
                }
                if (itiTemp is ItiCheck)
                {
                    itiCheck = itiTemp as ItiCheck;
                    if (itiCheck.TableFieldIndex > 0)
                    {
                        if (itiCheck.TableFieldIndex >= nBegin)
                        {
                            itiCheck.TableFieldIndex = itiCheck.TableFieldIndex + nCount;
                            itiCheck.Refresh();
                        }
                    }
                }

                if (itiTemp is ItiQRCode)
                {
                    itiQRCode = itiTemp as ItiQRCode;
                    if (itiQRCode.TableFieldIndex > 0)
                    {
                        if (itiQRCode.TableFieldIndex >= nBegin)
                        {
                            itiQRCode.TableFieldIndex = itiQRCode.TableFieldIndex + nCount;
                            itiQRCode.Refresh();
                        }
                    }
                }
                if (itiTemp is ItiImage)
                {
                    itiImage = itiTemp as ItiImage;
                    if (itiImage.TableFieldIndex > 0)
                    {
                        if (itiImage.TableFieldIndex >= nBegin)
                        {
                            itiImage.TableFieldIndex = itiImage.TableFieldIndex + nCount;
                            itiImage.Refresh();
                        }
                    }
                }
            }
            // The document is flagged modified here only when it has a background image.
            if (Document.BackgroundImage != null)
                ItiApp.MainFrame._iti6document.IsModified = true;
            RefreshObjects(false);
            ShowProperty();
            UpdateToolStrip();
            // The stored column index is reset to -1 once the insert has been applied.
            this.nColumnIdx = -1;
        }
    }
}
