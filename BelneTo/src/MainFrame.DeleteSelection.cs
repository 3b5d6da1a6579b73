/*
 * Deletes the selected drawing objects and guides from the document and handles a few edit-menu
 * and docking-window events of the main frame. deleteSelectedObject runs in a fixed order. It
 * hides the text editor and takes an undo snapshot. It clears spreadsheet cells tied to deleted
 * rects and table links, then removes each object from its group or from the document list. It
 * restores the editing state of a forced label table, refreshes formulas that name deleted rects,
 * and updates the UI. The other handlers invert the selection, uncheck a toolbar menu item when
 * its docking form closes, and record where a form drag starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using BelneTo.MainClasses;
using BelneTo.Objects;
using BelneTo.PropSheet;
using BelneTo.PropSheet.Background;
using BelneTo.PropSheet.Commons;
using BelneTo.Properties;
using QRCoder;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region 파일->페이지삭제메뉴_Click

        /// <summary>
        /// undoFlag decides whether an undo snapshot is taken. The snapshot is taken before
        /// anything is removed, so it holds the document as it was before the delete.
        /// </summary>
        public void deleteSelectedObject(bool undoFlag)
        {
            //여기까지 선택된 객체가 필수적인 활동들.
            //----------------------------------------
            if (TextEditor.Visible == true)
            {
                // The in-place text editor is hidden and disabled before deletion, and the
                // workspace is repainted and refocused, so no editor stays open over an object
                // that is about to be removed.
                TextEditor.Visible = false;
                TextEditor.Enabled = false;
                Workspace.Invalidate();
                Workspace.Focus();
            }

            // This branch runs only when the document has objects and a label table is in forced
            // edit. The table must be switched to NORMAL for the snapshot and back to EDITING
            // afterwards, so the selected cell objects are remembered first.
            if (View.ObjectCount != 0 && ItiApp.MainFrame.ForcedEdit_LabelTable != null)
            {
                ItiLabelTable TB = ItiApp.MainFrame.ForcedEdit_LabelTable;

                // These are two parallel lists. undoidx[k] is an index into one of the table's
                // cell lists, and undoTypeStr[k] is the tag naming that list ("rect", "check",
                // "shape", "image" or "qr"). Both grow together, so they always have the same
                // length.
                System.Collections.ArrayList undoidx = new System.Collections.ArrayList();
                System.Collections.ArrayList undoTypeStr = new System.Collections.ArrayList();

                foreach (ItiDrawObject V in View.SelctedObjectAll)
                {
                    // Locked objects are never recorded here, just as they are never deleted
                    // below.
                    if (V.SetLockRegion == false)
                    {
                        if (V as ItiRect != null && ((V as ItiRect).IsInLabelTable == true))
                        {
                            undoidx.Add(TB.NewCellRects.IndexOf((V as ItiRect)));
                            undoTypeStr.Add("rect");
                        }
                        if (V as ItiCheck != null && ((V as ItiCheck).IsInLabelTable == true))
                        {
                            undoidx.Add(TB.NewCellChecks.IndexOf((V as ItiCheck)));
                            undoTypeStr.Add("check");
                        }
                        if (V as ItiShape != null && ((V as ItiShape).IsInLabelTable == true))
                        {
                            undoidx.Add(TB.NewCellShapes.IndexOf((V as ItiShape)));
                            undoTypeStr.Add("shape");
                        }
                        if (V as ItiImage != null && ((V as ItiImage).IsInLabelTable == true))
                        {
                            undoidx.Add(TB.NewCellImages.IndexOf((V as ItiImage)));
                            undoTypeStr.Add("image");
                        }
                        if (V as ItiQRCode != null && ((V as ItiQRCode).IsInLabelTable == true))
                        {
                            undoidx.Add(TB.NewCellQrcode.IndexOf((V as ItiQRCode)));
                            undoTypeStr.Add("qr");
                        }
                    }
                }

                // The forced row and column are read before the switch to NORMAL and written back
                // before the switch to EDITING, so the round trip keeps the same cell in edit.
                int r = TB.ForcedRowIdx;
                int c = TB.ForcedColIdx;

                TB.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                if (undoFlag)
                {
                    // The snapshot is taken while the table is in NORMAL state, with 0 and
                    // int.MaxValue passed as given.
                    ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
                }
                TB.ForcedColIdx = c;
                TB.ForcedRowIdx = r;
                TB.State = ItiLabelTable.ItiLabelTableState.EDITING;

                // This re-adds each remembered cell object to the selection and marks it selected.
                // Each object is looked up by its saved index in the list named by the matching
                // tag, so the deletion loop below acts on these objects after the state switch.
                // idx walks undoTypeStr in step with the foreach over undoidx.
                int idx = 0;
                foreach (int i in undoidx)
                {
                    if (undoTypeStr[idx].ToString() == "rect") View.SelctedObjectAll.Add(TB.NewCellRects[i]);
                    if (undoTypeStr[idx].ToString() == "check") View.SelctedObjectAll.Add(TB.NewCellChecks[i]);
                    if (undoTypeStr[idx].ToString() == "shape") View.SelctedObjectAll.Add(TB.NewCellShapes[i]);
                    if (undoTypeStr[idx].ToString() == "image") View.SelctedObjectAll.Add(TB.NewCellImages[i]);
                    if (undoTypeStr[idx].ToString() == "qr") View.SelctedObjectAll.Add(TB.NewCellQrcode[i]);

                    if (undoTypeStr[idx].ToString() == "rect") TB.NewCellRects[i].SetSelection = true;
                    if (undoTypeStr[idx].ToString() == "shape") TB.NewCellShapes[i].SetSelection = true;
                    if (undoTypeStr[idx].ToString() == "check") TB.NewCellChecks[i].SetSelection = true;
                    if (undoTypeStr[idx].ToString() == "image") TB.NewCellImages[i].SetSelection = true;
                    if (undoTypeStr[idx].ToString() == "qr") TB.NewCellQrcode[i].SetSelection = true;

                    idx++;
                }
            }
            else if (View.ObjectCount != 0)
            {
                // Without a forced label table, only the undo snapshot is needed, because there is
                // no table state to cycle.
                if (undoFlag)
                {
                    ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
                }
            }
            //여기까지 undo redo를 위해 기존 객체 저장.
            //-----------------------------------------

            FarPoint.Win.Spread.SheetView sheet = (ItiApp.IsProcessCommandLine == false) ?
                ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;

            // This counts the table links that will remain: all links in the document minus the
            // unlocked links in the selection. For example, 3 links with 2 selected and unlocked
            // leaves 1, so no link cells are cleared. Cells are cleared only when the count
            // reaches 0.
            int objectcntfrm = 0;
            foreach (ItiDrawObject io in Document.m_listObjects)
            {
                if (io as ItiTableLink != null) objectcntfrm++;
            }
            foreach (ItiDrawObject io in View.SelctedObjectAll)
            {
                if (io as ItiTableLink != null && io.SetLockRegion == false) objectcntfrm--;
            }

            // Names of deleted rects are gathered here so that formulas referring to them can be
            // refreshed after removal.
            List<string> delRectNames = new List<string>();

            foreach (ItiDrawObject VIDO in View.SelctedObjectAll)
            {
                if (VIDO.SetLockRegion == false)
                {
                    if (VIDO as ItiRect != null)
                    {
                        delRectNames.Add(VIDO.Name);
                        ItiRect io = VIDO as ItiRect;
                        try
                        {
                            // The sheet is the main frame's formula sheet when running
                            // interactively, or the app-level sheet when processing a command
                            // line. The row is Index - 1 and the column is 499 for a label-table
                            // rect, otherwise 500. For example, a plain rect with Index 3 clears
                            // row 2, column 500, and sets its value to "0". A failing cell is
                            // logged and does not stop the deletion.
                            sheet.SetFormula(io.Index - 1, (io.IsInLabelTable == true) ? 499 : 500, "");
                            sheet.SetValue(io.Index - 1, (io.IsInLabelTable == true) ? 499 : 500, "0");
                        }
                        catch (Exception ee)
                        {
                            ItiApp.WriteBJYLogFile(ee.ToString());
                        }

                        //강제, 레이블 가능성 대비 구버전 호환성 유지.
                        if (ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                            ForcedEdit_LabelTable.NewCellRects.Remove(io);
                    }
                    else if (VIDO as ItiTableLink != null && objectcntfrm == 0)
                    {
                        ItiTableLink io = VIDO as ItiTableLink;
                        // The link's cells are cleared for rows 0 to m_nNumRows - 1. The column
                        // for each entry is its select-order value minus one, so a select-order
                        // value of 1 clears column 0.
                        for (int j = 0; j < io.m_nNumRows; j++)
                        {
                            for (int i = 0; i < io.m_listSelectOrder.Count; i++)
                            {
                                try
                                {
                                    sheet.SetFormula(j, io.m_listSelectOrder[i] - 1, "");
                                    sheet.SetValue(j, io.m_listSelectOrder[i] - 1, "0");
                                }
                                catch (Exception ee)
                                {
                                    ItiApp.WriteBJYLogFile(ee.ToString());
                                }
                            }
                        }
                    }
                    else if (VIDO as ItiCheck != null)
                    {
                        ItiCheck io = VIDO as ItiCheck;

                        //강제, 레이블 가능성 대비 구버전 호환성 유지.
                        if (ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                            ForcedEdit_LabelTable.NewCellChecks.Remove(io);
                    }
                    else if (VIDO as ItiShape != null)
                    {
                        ItiShape io = VIDO as ItiShape;

                        //강제, 레이블 가능성 대비 구버전 호환성 유지.
                        if (ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                            ForcedEdit_LabelTable.NewCellShapes.Remove(io);
                    }
                    else if (VIDO as ItiImage != null)
                    {
                        ItiImage io = VIDO as ItiImage;

                        //강제, 레이블 가능성 대비 구버전 호환성 유지.
                        if (ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                            ForcedEdit_LabelTable.NewCellImages.Remove(io);
                    }

                    else if (VIDO as ItiQRCode != null)
                    {
                        ItiQRCode io = VIDO as ItiQRCode;

                        if (ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                            ForcedEdit_LabelTable.NewCellQrcode.Remove(io);
                    }

                    // For a group member, the object is taken out of its parent's member list and
                    // disposed. A label table is set to NORMAL first, matching the non-group
                    // branch below.
                    if (VIDO.m_bIsGroupMember == true && VIDO.m_itiGroupParent != null)
                    {
                        ItiGroup itiGroupParent = VIDO.m_itiGroupParent as ItiGroup;
                        if (VIDO as ItiLabelTable != null)
                        {
                            ItiLabelTable ilb = VIDO as ItiLabelTable;
                            ilb.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                            itiGroupParent.m_listGroupObject.Remove(VIDO);
                            VIDO.Dispose();
                        }
                        else
                        {
                            itiGroupParent.m_listGroupObject.Remove(VIDO);
                            VIDO.Dispose();
                        }
                        // m_bChildResize is raised only while the parent's region is recomputed
                        // from the members that are left, and the parent is deselected.
                        itiGroupParent.m_bChildResize = true;
                        itiGroupParent.SetSelection = false;
                        itiGroupParent.Region = View.CalcGroupRegion(itiGroupParent.m_listGroupObject);
                        itiGroupParent.m_bChildResize = false;

                        //그룹에 객체가 또 남아있는지 확인
                        if (itiGroupParent.m_listGroupObject.Count == 0)
                            Document.m_listObjects.Remove(itiGroupParent);
                        else if (itiGroupParent.m_listGroupObject.Count == 1)
                        {
                            // The lone member is added back to the document before the member list
                            // is cleared. Clearing first would lose the reference.
                            Document.m_listObjects.Remove(itiGroupParent);
                            Document.m_listObjects.Add(itiGroupParent.m_listGroupObject[0]);
                            itiGroupParent.m_listGroupObject[0].m_itiGroupParent = null;
                            itiGroupParent.m_listGroupObject[0].m_bIsGroupMember = false;
                            itiGroupParent.m_listGroupObject.Clear();
                        }
                    }
                    else
                    {
                        // A top-level object is removed from the document list and disposed. A
                        // label table is switched to NORMAL before disposal.
                        if (VIDO as ItiLabelTable != null)
                        {
                            ItiLabelTable ilb = VIDO as ItiLabelTable;
                            ilb.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                            Document.m_listObjects.Remove(VIDO);
                            VIDO.Dispose();
                        }
                        else
                        {
                            Document.m_listObjects.Remove(VIDO);
                            VIDO.Dispose();
                        }
                    }
                }
            }

            // Guide
            if (View.m_listSelectedHGuide.Count > 0 || View.m_listSelectedVGuide.Count > 0)
            {
                // Guide positions are held as boxed floats. Each one is unboxed and removed from
                // the document's guide list by value.
                foreach (object V in View.m_listSelectedHGuide)
                {
                    float fVPos = (float)V;
                    Document.m_listHGuide.Remove(fVPos);
                }
                foreach (object V in View.m_listSelectedVGuide)
                {
                    float fVPos = (float)V;
                    Document.m_listVGuide.Remove(fVPos);
                }

                // When no guides of either kind remain, snapping to guides is turned off.
                if (Document.m_listHGuide.Count == 0 && Document.m_listVGuide.Count == 0)
                {
                    Document.m_bIsSnapeToGuide = false;
                }
            }

            sheet = null;

            // The selection is cleared only after every object has been processed, because the
            // loops above iterate over it.
            View.ClearSelectObjectList(Workspace, true);

            //여기까지 선택된 객체를 지우는 활동.
            //-----------------------------------

            //여기부터는 강제 레이블 선택 및/또는 쉬트가 있을 시 사용했던 셀을 자동 정리.
            if (ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
            {
                // The table's state is cycled NORMAL then EDITING again, with the forced row and
                // column kept, now that its cell lists have lost the deleted objects.
                ItiLabelTable TB = ForcedEdit_LabelTable;

                int c = TB.ForcedColIdx;
                int r = TB.ForcedRowIdx;

                TB.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                TB.ForcedRowIdx = r; TB.ForcedColIdx = c;

                TB.State = ItiLabelTable.ItiLabelTableState.EDITING;
            }

            // This scans top-level document objects, and the cell rects of label tables among
            // them, for formula-mode rects whose text contains a deleted name. Each match is
            // refreshed once; the break stops a rect from being refreshed again for another
            // deleted name. The check is a substring match, so deleting "A1" also refreshes a
            // formula that mentions "A10".
            if (delRectNames.Count > 0)
            {
                foreach (ItiDrawObject V1 in Document.m_listObjects)
                {
                    if (V1 as ItiRect != null && (V1 as ItiRect).TextMode == ItiRectTextMode.Formula)
                    {
                        foreach (string S1 in delRectNames)
                        {
                            if ((V1 as ItiRect).FormulaText.Contains(S1) == true)
                            {
                                (V1 as ItiRect).RefreshFormula();
                                break;
                            }
                        }
                    }

                    if (V1 as ItiLabelTable != null)
                    {
                        foreach (ItiRect V in (V1 as ItiLabelTable).NewCellRects)
                        {
                            if (V.TextMode == ItiRectTextMode.Formula)
                            {
                                foreach (string S in delRectNames)
                                {
                                    if (V.FormulaText.Contains(S) == true)
                                    {
                                        V.RefreshFormula();
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The workspace is refocused and repainted, the property panel is cleared, and the
            // document is flagged as modified so the change counts as unsaved.
            Workspace.Focus();
            Workspace.Invalidate();
            ItiApp.MainFrame.ClearProperty();
            ItiApp.MainFrame._iti6document.IsModified = true;
            //여기까지 테이블 값 정리 및 기타 객체들

            UpdateToolStrip();

            ItiPrpRect.m_bInputSettle = true;

            // Open find and replace dialogs rebuild their lists so they stop offering deleted
            // objects.
            if (finddlg != null)
            {
                finddlg.makeFindList();
                finddlg.makeFindAndReplaceList();
            }
            if (replacedlg != null)
            {
                replacedlg.makeFindAndReplaceList();
            }    
        }

        #endregion 파일->페이지삭제메뉴_Click

        #region Edit Command

            #region 수식 입력창
            #endregion 수식 입력창




            #region 수식 입력창
            #endregion 수식 입력창








        /// <summary>
        /// The handler does nothing when CanDoOperation refuses. The prior selection is copied
        /// first because ClearSelectObjectList empties the live list.
        /// </summary>
        private void menuEditInvertSelection_Click(object sender, System.EventArgs e)
        {
            if (CanDoOperation(sender, false) == false)
            {
                return;
            }

            // 이전 선택정보
            List<ItiDrawObject> listObjectBefore = new List<ItiDrawObject>();
            listObjectBefore.AddRange(View.SelctedObjectAll);

            // 객체 선택 상태 초기화
            View.ClearSelectObjectList(Workspace, true);

            // 객체 선택
            foreach (ItiDrawObject iDobj in Document.m_listObjects)
            {
                // A group is never selected as a whole. Its members are tested one by one, so the
                // inverted selection holds only individual members and ungrouped objects. For
                // example, if one of a group's two members was selected, only the other ends up
                // selected.
                if (iDobj as ItiGroup != null)
                {
                    ItiGroup g = (ItiGroup)iDobj;
                    foreach (ItiDrawObject igDobj in g.m_listGroupObject)
                    {
                        if (listObjectBefore.IndexOf(igDobj) == -1)
                        {
                            View.SelctedObjectAll.Add(igDobj);
                            igDobj.SetSelection = true;
                        }
                    }
                }
                else
                {
                    if (listObjectBefore.IndexOf(iDobj) == -1)
                    {
                        View.SelctedObjectAll.Add(iDobj);
                        iDobj.SetSelection = true;
                    }
                }
            }

            ShowProperty();
            Workspace.Invalidate();
            UpdateToolStrip();

            // The temporary copy of the old selection is released once the new selection is shown.
            listObjectBefore.Clear();
            listObjectBefore = null;
        }














        /// <summary>
        /// Each close handler unchecks its menu item and then calls that item's click handler, so
        /// the handler runs on the unchecked state and the menu matches the closed window.
        /// </summary>
        private void EditFormClose(object sender, System.EventArgs e)
        {
            menuViewEditToolbar.Checked = false;
            menuViewEditToolbar_Click(sender, e);
        }

        private void ArrangeObjectFormClose(object sender, System.EventArgs e)
        {
            menuViewArrangeToolbar.Checked = false;
            menuViewArrangeToolbar_Click(sender, e);
        }

        private void ControlObjectFormClose(object sender, System.EventArgs e)
        {
            menuViewControlToolbar.Checked = false;
            menuViewControlToolbar_Click(sender, e);
        }

        private void CreateObjectsFormClose(object sender, System.EventArgs e)
        {
            menuViewObjectToolbar.Checked = false;
            menuViewObjectToolbar_Click(sender, e);
        }

        private void CreateShapeFormClose(object sender, System.EventArgs e)
        {
            menuViewCreateShapeToolbar.Checked = false;
            menuViewCreateShapeToolbar_Click(sender, e);
        }

        private void StandardFormClose(object sender, System.EventArgs e)
        {
            menuViewMainToolbar.Checked = false;
            menuViewMainToolbar_Click(sender, e);
        }







        /// <summary>
        /// マウスボタンを押したとき、ドラッグ開始位置を記録する
        /// </summary>
        public void FormMouse_Down(object sender, MouseEventArgs e)
        {
            // The sender must be a DockingForm; any other sender makes the cast throw. The
            // recorded point uses the mouse event's own X and Y.
            DockingForm form = (DockingForm)sender;
            form.ptInFormStart = new Point(e.X, e.Y);
        }








        #endregion Edit Command
    }
}
