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
using BelneTo.PropSheet.SheetMaker;
using BelneTo.PropSheet.ToolboxButton;
using BelneTo.Tables.TableForm;
using BelneTo.Tables.TableLinks;
using BelneTo.Tables.TableModules;
using BelneTo.Utils;
using BelneTo.Properties;
using QRCoder;

namespace BelneTo
{
    internal partial class MainFrame : Form, IMessageFilter
    {
        #region 파일->페이지삭제메뉴_Click

        /// <summary>
        /// Deletes every unlocked item in the selection along with any selected guide lines. It
        /// clears the spreadsheet cells those items used, keeps groups and a force-edited label
        /// table consistent, and then refreshes formulas, the property panel and the find and
        /// replace lists. When undoFlag is false, no undo snapshot is taken.
        /// </summary>
        public void deleteSelectedObject(bool undoFlag)
        {
            //여기까지 선택된 객체가 필수적인 활동들.
            //----------------------------------------
            if (TextEditor.Visible == true)
            {
                TextEditor.Visible = false;
                TextEditor.Enabled = false;
                Workspace.Invalidate();
                Workspace.Focus();
            }

            // While a label table is being force-edited, each selected, unlocked cell item is
            // noted as an index into its typed list plus a type tag. After the undo snapshot is
            // saved, those indexes are used to rebuild the selection from the same lists.
            if (View.ObjectCount != 0 && ItiApp.MainFrame.ForcedEdit_LabelTable != null)
            {
                ItiLabelTable TB = ItiApp.MainFrame.ForcedEdit_LabelTable;

                System.Collections.ArrayList undoidx = new System.Collections.ArrayList();
                System.Collections.ArrayList undoTypeStr = new System.Collections.ArrayList();

                // Locked items are skipped here just as they are in the deletion loop below, so
                // the rebuilt selection lines up with the set of items that will be deleted.
                foreach (ItiDrawObject V in View.SelctedObjectAll)
                {
                    if (V.SetLockRegion == false)
                    {
                        if (V as ItiRect != null && ((V as ItiRect).IsInLabelTable == true))
                        {
                            // The index is taken from the table's own list, so the selection
                            // rebuilt later refers to the object that list holds at that position
                            // after the snapshot.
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

                int r = TB.ForcedRowIdx;
                int c = TB.ForcedColIdx;

                // The table is taken to NORMAL before the undo snapshot is recorded, so the
                // snapshot holds the table as it stands outside editing.
                TB.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                if (undoFlag)
                {
                    ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
                }
                TB.ForcedColIdx = c;
                // Saving the undo snapshot resets the table's forced cell position, so the row and
                // column read beforehand are put back and the table is returned to EDITING after
                // the snapshot.
                TB.ForcedRowIdx = r;
                TB.State = ItiLabelTable.ItiLabelTableState.EDITING;

                int idx = 0;
                // undoidx and undoTypeStr are filled in step, so idx pairs every index with the
                // tag that names its list.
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
                if (undoFlag)
                {
                    ItiUndoRedoAction.Add(Document, 0, int.MaxValue);
                }
            }
            //여기까지 undo redo를 위해 기존 객체 저장.
            //-----------------------------------------

            FarPoint.Win.Spread.SheetView sheet = (ItiApp.IsProcessCommandLine == false) ?
                ItiApp.MainFrame.SheetForFormula : ItiApp.fpSheetForFormula;

            // Counts table links that will still exist after the deletion. Their shared sheet
            // columns are cleared only when this count is zero, so a link that stays never has its
            // columns wiped.
            int objectcntfrm = 0;
            foreach (ItiDrawObject io in Document.m_listObjects)
            {
                if (io as ItiTableLink != null) objectcntfrm++;
            }
            foreach (ItiDrawObject io in View.SelctedObjectAll)
            {
                if (io as ItiTableLink != null) objectcntfrm--;
            }

            List<string> delRectNames = new List<string>();

            foreach (ItiDrawObject VIDO in View.SelctedObjectAll)
            {
                if (VIDO.SetLockRegion == false)
                {
                    if (VIDO as ItiRect != null)
                    {
                        // Names are collected so that formulas elsewhere that mention a deleted
                        // text box can be recalculated after the deletion.
                        delRectNames.Add(VIDO.Name);
                        ItiRect io = VIDO as ItiRect;
                        try
                        {
                            // A text box's sheet cell is the row at Index - 1 and column 499
                            // inside a label table, otherwise column 500. For example, Index 3
                            // outside a table means row 2, column 500. The formula is emptied
                            // first and the value then set to "0".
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
                        // Clears every row of each column in m_listSelectOrder. Those entries are
                        // 1-based, so an entry of 4 stands for sheet column 3.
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

                    // A group member is removed from its parent group and not from the document
                    // list. The group's region is then worked out again from the members still in
                    // it.
                    if (VIDO.m_bIsGroupMember == true && VIDO.m_itiGroupParent != null)
                    {
                        ItiGroup itiGroupParent = VIDO.m_itiGroupParent as ItiGroup;
                        if (VIDO as ItiLabelTable != null)
                        {
                            ItiLabelTable ilb = VIDO as ItiLabelTable;
                            // A label table is set back to NORMAL before it is disposed, so it
                            // leaves its editing state first.
                            ilb.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                            itiGroupParent.m_listGroupObject.Remove(VIDO);
                            VIDO.Dispose();
                        }
                        else
                        {
                            itiGroupParent.m_listGroupObject.Remove(VIDO);
                            VIDO.Dispose();
                        }
                        // m_bChildResize stays raised only while the region is being reassigned,
                        // so setting Region recalculates the group without pushing a resize down
                        // onto its children.
                        itiGroupParent.m_bChildResize = true;
                        itiGroupParent.SetSelection = false;
                        itiGroupParent.Region = View.CalcGroupRegion(itiGroupParent.m_listGroupObject);
                        itiGroupParent.m_bChildResize = false;

                        //그룹에 객체가 또 남아있는지 확인
                        if (itiGroupParent.m_listGroupObject.Count == 0)
                            Document.m_listObjects.Remove(itiGroupParent);
                        else if (itiGroupParent.m_listGroupObject.Count == 1)
                        {
                            Document.m_listObjects.Remove(itiGroupParent);
                            Document.m_listObjects.Add(itiGroupParent.m_listGroupObject[0]);
                            itiGroupParent.m_listGroupObject[0].m_itiGroupParent = null;
                            itiGroupParent.m_listGroupObject[0].m_bIsGroupMember = false;
                            itiGroupParent.m_listGroupObject.Clear();
                        }
                    }
                    else
                    {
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
                // Guide positions are stored boxed as floats, so each one is unboxed before
                // removal, because Remove on the list compares by value.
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

                // Snap-to-guide is switched off once no guides remain, because there is nothing
                // left to snap to.
                if (Document.m_listHGuide.Count == 0 && Document.m_listVGuide.Count == 0)
                {
                    Document.m_bIsSnapeToGuide = false;
                }
            }

            sheet = null;

            View.ClearSelectObjectList(Workspace, true);

            //여기까지 선택된 객체를 지우는 활동.
            //-----------------------------------

            //여기부터는 강제 레이블 선택 및/또는 쉬트가 있을 시 사용했던 셀을 자동 정리.
            if (ForcedEdit_LabelTable != null && ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
            {
                ItiLabelTable TB = ForcedEdit_LabelTable;

                int c = TB.ForcedColIdx;
                int r = TB.ForcedRowIdx;

                TB.State = ItiLabelTable.ItiLabelTableState.NORMAL;
                TB.ForcedRowIdx = r; TB.ForcedColIdx = c;

                TB.State = ItiLabelTable.ItiLabelTableState.EDITING;
            }

            // A formula is refreshed when its text contains the name of a deleted text box. This
            // is a substring test, so a name that only contains a deleted name also causes a
            // refresh. The inner break means each box is refreshed at most once.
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

            Workspace.Focus();
            Workspace.Invalidate();
            ItiApp.MainFrame.ClearProperty();
            ItiApp.MainFrame._iti6document.IsModified = true;
            //여기까지 테이블 값 정리 및 기타 객체들

            UpdateToolStrip();

            // Marks formula input as settled, so paste format and select text are not held back by
            // the check on m_bInputSettle.
            ItiPrpRect.m_bInputSettle = true;

            if (finddlg != null)
            {
                finddlg.makeFindList();
            }
            if (replacedlg != null)
            {
                replacedlg.makeFindAndReplaceList();
            }    
        }

        #endregion 파일->페이지삭제메뉴_Click

        #region Edit Command
        /// <summary>
        /// 히스토리 (180426)
        /// - 특정 객체의 형식 복사, 특정 객체[들]의 형식 넣기 -> 객체 형식 적용을 Format으로 하고 있음.
        /// - 기존 FORMAT과 COPY FORMAT은 여기선 영향이 없는지 체크 안 함.
        /// </summary>
        private void menuEditCopyFormat_Click(object sender, EventArgs e)
        {
            // Copies the format only when exactly one item is selected and that item is an
            // ItiRect.
            if (View.ObjectCount != 1 || View.SelctedObject as ItiRect == null)
            {
                return;
            }
            ItiClipboard.SetData(View.SelctedObject as ItiRect);
            UpdateToolStrip();
        }

        /// <summary>
        /// 히스토리 (180426)
        /// - 특정 객체의 형식 복사, 특정 객체[들]의 형식 넣기 -> 객체 형식 적용을 Format으로 하고 있음.
        /// - 기존 FORMAT과 COPY FORMAT은 여기선 영향이 없는지 체크 안 함.
        /// </summary>
        private void menuEditPasteFormat_Click(object sender, EventArgs e)
        {
            // Pastes the copied text format onto every selected ItiRect. Items of any other type
            // are left alone.
            if (View.ObjectCount < 1)
            {
                return;
            }

            // Nothing is pasted while a formula entry is still unsettled. The user is shown a
            // message instead.
            if (ItiPrpRect.m_bInputSettle == false)
            {
                MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }

            #region 수식 입력창

            // If the selected item is an ItiRectSet, the formula dialog opens in place of the
            // paste.
            if (View.ObjectCount > 0 && View.SelctedObject as ItiRectSet != null)
            {
                ItiRectSet iDobj = (ItiRectSet)View.SelctedObject;

                View.RectSetDlgFunction(sender, iDobj);

                return;
            }

            #endregion 수식 입력창

            if (ItiClipboard.ContainsFormat())
            {
                // The undo snapshot is recorded before the clipboard is read, so it is stored even
                // if the clipboard then gives back null.
                ItiUndoRedoAction.Add(Document, 0, int.MaxValue);

                ItiRect rectFormat = ItiClipboard.GetFormat();
                if (rectFormat == null)
                {
                    return;
                }

                foreach (ItiDrawObject iDobj in View.SelctedObjectAll)
                {
                    if (iDobj as ItiRect != null)
                    {
                        ItiRect tmp = iDobj as ItiRect;
                        tmp.FontAutoSize = rectFormat.FontAutoSize;

                        tmp.AlignTextHorizon = rectFormat.AlignTextHorizon;
                        tmp.AlignTextVertical = rectFormat.AlignTextVertical;

                        tmp.CharDistance = rectFormat.CharDistance;
                        tmp.LineSpace = rectFormat.LineSpace;

                        tmp.fontSize = rectFormat.fontSize;
                        tmp.fontName = rectFormat.fontName;
                        tmp.fontStyle = rectFormat.fontStyle;
                        tmp.fontColor = rectFormat.fontColor;

                        tmp.Vertical = rectFormat.Vertical;
                        tmp.Curl = rectFormat.Curl;
                        tmp.SetMargin(rectFormat.GetMargin());

                        tmp.m_nTransparent = rectFormat.m_nTransparent;

                        //18.10.3
                        tmp.IsFixCharNum = rectFormat.IsFixCharNum;
                        tmp.NumPerRows = rectFormat.NumPerRows;
                        tmp.NumOfRows = rectFormat.NumOfRows;

                        tmp.Trim = rectFormat.Trim;

                        //18.10.24
                        tmp.NumericConvertState = rectFormat.NumericConvertState;

                        // CopyFormat is raised for the date settings that follow only when the
                        // source has an empty date format. It is always lowered again once those
                        // settings have been copied.
                        if (rectFormat.DateTimeFormat == "")
                        {
                            tmp.CopyFormat = true;
                        }

                        tmp.DefaultShiftDateTimeState = rectFormat.DefaultShiftDateTimeState;
                        if (tmp.DefaultShiftDateTimeState == true)
                        {
                            tmp.DefaultShiftDateTime = rectFormat.DefaultShiftDateTime;
                        }

                        tmp.DateTimeFormat = rectFormat.DateTimeFormat;
                        tmp.DefaultDateFormat = rectFormat.DefaultDateFormat;

                        tmp.DefaultDateFormatState = rectFormat.DefaultDateFormatState;
                        if (tmp.DefaultDateFormatState == true)
                        {
                            tmp.DateTimeFormatStyle = rectFormat.DateTimeFormatStyle;
                        }

                        tmp.CopyFormat = false;

                        tmp.m_bHideZero = rectFormat.m_bHideZero;

                        // FontAutoSize is turned off while NoWrap is set and then turned back on.
                        // This appears to make the font size be recalculated under the new wrap
                        // setting.
                        if (tmp.FontAutoSize && rectFormat.NoWrap == true)
                        {
                            tmp.FontAutoSize = false;
                            tmp.NoWrap = rectFormat.NoWrap;
                            tmp.FontAutoSize = true;
                        }
                        else
                        {
                            tmp.NoWrap = rectFormat.NoWrap;
                        }

                        tmp.m_bNoBackInPrint = rectFormat.m_bNoBackInPrint;

                        // 계산
                        tmp.m_bUseComma = rectFormat.m_bUseComma;
                        tmp.m_enumCurrencyIdx = rectFormat.m_enumCurrencyIdx;
                        tmp.m_enumNumPoint = rectFormat.m_enumNumPoint;
                        tmp.m_enumRound = rectFormat.m_enumRound;

                        // The number display is rebuilt after all of the numeric settings above
                        // have been copied, so the rebuild sees them together.
                        tmp.MakeFormatNumber();
                    }
                }

                ItiApp.MainFrame._iti6document.IsModified = true;
                ShowProperty();
                ItiApp.MainFrame.UpdateToolStrip();
                ItiApp.MainFrame.Workspace.Invalidate();
            }
        }

        private void menuChkObjectPrint_Click(object sender, System.EventArgs e)
        {
            // IsLoading guards against this handler running again while the property panel is
            // refreshed below.
            if (IsLoading == true)
                return;

            foreach (ItiDrawObject V in View.SelctedObjectAll)
            {
                // Checks the exact type with GetType, so subclasses of these types are not
                // changed.
                if (V.GetType() == typeof(ItiRect) || V.GetType() == typeof(ItiCheck) || V.GetType() == typeof(ItiImage))
                    V.IsPrinted = contextChkObjectPrint.Checked;
            }
            IsLoading = true;

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.ShowProperty();
            IsLoading = false;
        }

        private void menuChkObjectLock_Click(object sender, System.EventArgs e)
        {
            foreach (ItiDrawObject V in View.SelctedObjectAll)
            {
                // Locking a group or a label table also locks its members or cells, and the
                // container itself is locked afterwards.
                if (V as ItiGroup != null)
                {
                    ItiGroup gr = (ItiGroup)V;
                    foreach (ItiDrawObject Vg in gr.m_listGroupObject)
                    {
                        Vg.SetLockRegion = contextChkObjectLock.Checked;
                    }
                }
                else if (V as ItiLabelTable != null)
                {
                    ItiLabelTable gr = (ItiLabelTable)V;
                    foreach (ItiRect Vgb in gr.m_listRects)
                    {
                        Vgb.SetLockRegion = contextChkObjectLock.Checked;
                    }
                }
                V.SetLockRegion = contextChkObjectLock.Checked;

            }
            IsLoading = true;

            ItiApp.MainFrame._iti6document.IsModified = true;
            ItiApp.MainFrame.UpdateToolStrip();
            ItiApp.MainFrame.Workspace.Invalidate();
            ItiApp.MainFrame.ShowProperty();
            IsLoading = false;
        }

        private void menuEditSelectAll_Click(object sender, System.EventArgs e)
        {
            if (CanDoOperation(sender, false) == false)
            {
                return;
            }
            View.SelectAll(ItiEnumCreateOption.select);
        }

        private void menuEditSelectText_Click(object sender, System.EventArgs e)
        {
            if (ItiPrpRect.m_bInputSettle == false)
            {
                MessageBox.Show(Resources.MsgEquInputSettle, Application.ProductName);
                return;
            }

            #region 수식 입력창

            if (View.ObjectCount > 0 && View.SelctedObject as ItiRectSet != null)
            {
                ItiRectSet iDobj = (ItiRectSet)View.SelctedObject;

                View.RectSetDlgFunction(sender, iDobj);

                return;
            }

            #endregion 수식 입력창

            View.SelectAll(ItiEnumCreateOption.createText);
        }

        private void menuEditSelectShape_Click(object sender, System.EventArgs e)
        {
            if (CanDoOperation(sender, false) == false)
            {
                return;
            }
            View.SelectAll(ItiEnumCreateOption.createShap);
        }

        private void menuEditSelectImage_Click(object sender, System.EventArgs e)
        {
            if (CanDoOperation(sender, false) == false)
            {
                return;
            }
            View.SelectAll(ItiEnumCreateOption.createImage);
        }

        private void menuEditSelectCheck_Click(object sender, System.EventArgs e)
        {
            if (CanDoOperation(sender, false) == false)
            {
                return;
            }
            View.SelectAll(ItiEnumCreateOption.createChecker);
        }

        private void menuEditSelectQrcode_Click(object sender, EventArgs e)
        {
            if (CanDoOperation(sender, false) == false)
            {
                return;
            }
            View.SelectAll(ItiEnumCreateOption.createQrcode);
        }

        private void toolEditGroup_Click(object sender, System.EventArgs e)
        {
            if (CanDoOperation(sender, false) == false)
            {
                return;
            }

            View.GroupObjects();

            ClearProperty();
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
        }

        private void toolEditUnGroup_Click(object sender, System.EventArgs e)
        {
            if (CanDoOperation(sender, false) == false)
            {
                return;
            }

            View.UnGroupObjects();

            ShowProperty();
            ItiApp.MainFrame._iti6document.IsModified = true;
            UpdateToolStrip();
        }

        private void menuEditClearSelection_Click(object sender, System.EventArgs e)
        {
            if (CanDoOperation(sender, false) == false)
            {
                return;
            }
            View.ClearSelectObjectList(Workspace, true);
            ClearProperty();
            Workspace.Invalidate();
            UpdateToolStrip();
        }

        /// <summary>
        /// Selects every item that was not selected before, and drops the ones that were. The
        /// members of a group are considered one by one, and the group object itself is never
        /// selected.
        /// </summary>
        private void menuEditInvertSelection_Click(object sender, System.EventArgs e)
        {
            if (CanDoOperation(sender, false) == false)
            {
                return;
            }

            // 이전 선택정보
            List<ItiDrawObject> listObjectBefore = new List<ItiDrawObject>();
            // The earlier selection is copied before it is cleared, because ClearSelectObjectList
            // empties SelctedObjectAll.
            listObjectBefore.AddRange(View.SelctedObjectAll);

            // 객체 선택 상태 초기화
            View.ClearSelectObjectList(Workspace, true);

            // 객체 선택
            foreach (ItiDrawObject iDobj in Document.m_listObjects)
            {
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

            listObjectBefore.Clear();
            listObjectBefore = null;
        }

        private void toolCreateShapeBeginDrag(object sender, System.EventArgs e)
        {
        }

        private void toolCreateShapeEndDrag(object sender, System.EventArgs e)
        {
        }

        private void toolEditBeginDrag(object sender, System.EventArgs e)
        {
        }

        private void toolEditEndDrag(object sender, System.EventArgs e)
        {
        }

        private void toolArrangeObjectBeginDrag(object sender, System.EventArgs e)
        {
        }

        private void toolArrangeObjectEndDrag(object sender, System.EventArgs e)
        {
        }

        private void toolControlObjectBeginDrag(object sender, System.EventArgs e)
        {
        }

        private void toolControlObjectEndDrag(object sender, System.EventArgs e)
        {
        }

        private void toolCreateObjectsBeginDrag(object sender, System.EventArgs e)
        {
        }

        private void toolCreateObjectsEndDrag(object sender, System.EventArgs e)
        {
        }

        private void toolStandardBeginDrag(object sender, System.EventArgs e)
        {
        }

        private void toolStandardEndDrag(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// When a toolbar is dropped over the content panel while its floating form is hidden, the
        /// toolbar is moved into that form at the cursor position. Otherwise only its current
        /// location is recorded.
        /// </summary>
        private void ToolStripEndDrag(DockingForm frm, ToolStrip toolStrip)
        {
            Rectangle pStripRect = toolStripContainer.ContentPanel.ClientRectangle;
            Point pControlP = toolStripContainer.ContentPanel.PointToClient(
                new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y));

            if (!frm.Visible && pStripRect.Contains(pControlP))
            {
                // The parent panel is stored before the toolbar is moved, because adding it to the
                // form changes toolStrip.Parent.
                frm.parentPanel = (ToolStripPanel)toolStrip.Parent;
                frm.Controls.Add(toolStrip);
                toolStrip.GripStyle = ToolStripGripStyle.Hidden;
                toolStrip.Location = new Point(0, toolFormTitleHeight);
                frm.Location = this.PointToClient(new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y));
                // The form is made tall enough for the toolbar plus the title strip that sits
                // above it.
                frm.ClientSize = new Size(toolStrip.Size.Width, toolStrip.Size.Height + toolFormTitleHeight);
                frm.ShowForm();

                this.Controls.Add(frm);
                frm.BringToFront();
                return;
            }

            frm.toolOrgLocation = toolStrip.Location;
        }

        /// <summary>
        /// The menu check is cleared first so that the toolbar menu handler hides the toolbar.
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
        /// Saving and then reloading the toolbar locations puts the toolbars back into their stored
        /// positions.
        /// </summary>
        private void EditFormDoubleClick(object sender, MouseEventArgs e)
        {
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }

        private void ArrangeObjectFormDoubleClick(object sender, MouseEventArgs e)
        {
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }

        private void ControlObjectFormDoubleClick(object sender, MouseEventArgs e)
        {
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }

        private void CreateObjectsFormDoubleClick(object sender, MouseEventArgs e)
        {
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }

        private void CreateShapeFormDoubleClick(object sender, MouseEventArgs e)
        {
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }

        private void StandardFormDoubleClick(object sender, EventArgs e)
        {
            ItiApp.MainFrame.StoreToolbarLocation();
            ItiApp.MainFrame.LoadToolbarLocation();
        }

        public void FormMouse_Down(object sender, MouseEventArgs e)
        {
            DockingForm form = (DockingForm)sender;
            // Stores where the mouse was pressed inside the form, so dragging keeps the cursor at
            // the same spot on the form.
            form.ptInFormStart = new Point(e.X, e.Y);
        }

        public void FormMouse_Move(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            DockingForm form = (DockingForm)sender;

            // The form's new location is the cursor position in this window's client coordinates,
            // minus the offset where it was grabbed.
            Point pP = this.PointToClient(System.Windows.Forms.Cursor.Position);
            pP.Offset(-form.ptInFormStart.X, -form.ptInFormStart.Y);

            form.Location = pP;
        }

        public void formStandardMouseUp(object sender, MouseEventArgs e)
        {
        }

        public void formEditMouseUp(object sender, MouseEventArgs e)
        {
        }

        public void formCreateObjectsMouseUp(object sender, MouseEventArgs e)
        {
        }

        public void formCreateShapeMouseUp(object sender, MouseEventArgs e)
        {
        }

        public void formArrangeObjectMouseUp(object sender, MouseEventArgs e)
        {
        }

        public void formControlObjectMouseUp(object sender, MouseEventArgs e)
        {
        }

        #endregion Edit Command
    }
}
