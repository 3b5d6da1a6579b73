/*
 * Recomputes the Enabled and Checked state of the main menus, the ribbon buttons, the shape tool
 * strip (m_prpShape) and the mozToolbar creation slots from the current Document, View selection,
 * clipboards, undo stack, registry values and the spreadsheet SpreadMain. A document whose
 * BackgroundImage is null counts as empty, and most blocks switch on that flag before looking at
 * the selection or object list. The pass also changes state: it can fill the zoom combo, put
 * View.m_itiCreateOption back to select, clear Document.m_bEditRecog, move a splitter and reset
 * the workspace cursor. Several controls are written twice, so the order of the blocks decides the
 * final values. The pass ends by refreshing any visible find or replace dialog and calling
 * UpdateStatusBar, with _UpdateToolStripIsRunning guarding against nested calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Fields;
using MagicLibrary;
using Jalrelin.resources;
using Jalrelin.Common;
using Jalrelin.Debug;
using Jalrelin.Extension;
using BelneTo.Options;
using BelneTo.Printing;
using BelneTo.WindowDock;
using BelneTo.Dialogs;
using BelneTo;
using BelneTo.Server;
using BelneTo.Objects;
using BelneTo.Editor;
using BelneTo.StartWindow;
using ItiWriteCode;
using BelneTo.KeySN;
using BelneTo.MainClasses;
using BelneTo.PropSheet.Commons;
using ItiMotherServer;
using Jalrelin.Dialogs.Common;
using Jalrelin.Dialogs;
using BelneTo.Dialogs.Common;
using Jalrelin.Common.ModifyPropertyObject;
using Jalrelin.Common.ModifyPropertyObject;
using Jalrelin.TrialVersion.KeyCheck;
using RibbonStyle;

namespace BelneTo
{
    partial class MainFrame : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
    {
        /// <summary>	 	更新工具列的狀態</summary>
        public void UpdateToolStrip()
        {
            // With no document there is nothing to read, so the method returns before touching the
            // guard flag and every control keeps the state it had after the previous pass.
            if (this.Document == null)
            {
                return;
            }
            // Re-entry guard: if setting a control property, UpdateStatusBar or a dialog's
            // UpdateControls leads back into this method, the nested call returns at once and the
            // outer pass finishes all the work.
            if (_UpdateToolStripIsRunning)
            {
                return;
            }

            // The flag is raised before the first control is touched and cleared only on the last
            // line, so it covers the whole pass.
            _UpdateToolStripIsRunning = true;
            // Empty means no background image. Nearly every block below branches on this flag, and
            // the out-of-image check further down reads BackgroundImage only on the non-empty
            // path.
            bool empty = this.Document.BackgroundImage == null;

            //設定是否背景初始超歪
            menuBackgroundInitAngle.Enabled = this.Document.m_fAngle == 0 ? false : true;

            //設定物件清單
            menuRectObjectManager.Checked = this.form_view_text_object == null ? false : true;

            //自動更新頻率
            menuHelpUpdateShow.Checked = !ItiRegistry.AutoValue.AutoUpdateNotShow;

            //縮放比例
            if (ToolComboBoxZoom != null)
            {
                // The combo is filled only while its text is blank, so a value the user already
                // typed or picked is kept. Example: m_fZoom 1.25 gives the text 125% and a tracker
                // bar value of 125.
                if (ToolComboBoxZoom.cmbBox.Text == "")
                {
                    ToolComboBoxZoom.cmbBox.Text = Convert.ToString(Convert.ToInt32(this.Document.m_fZoom * 100f)) + "%";
                    this.ToolBackgroundTrackerBar.BarControl.Value = Convert.ToInt32(this.Document.m_fZoom * 100f);
                }
            }


            // No background: every background, object-manager and zoom control is turned off, and
            // the object-manager check is cleared as well.
            if (empty)
            {
                //更新「背景
                menuBackgroundZoom.Enabled = false;
                menuBackgroundSetDPI.Enabled = false;
                menuBackgroundRotate.Enabled = false;
                menuBackgroundAdjustAngle.Enabled = false;
                menuBackgroundEdit.Enabled = false;
                menuBackgroundExpert.Enabled = false;
                //更新「物件」

                menuObjectManager.Enabled = false;
                menuObjectManager.Checked = false;
                menuRectObjectManager.Enabled = false;


                //更新工具列
                ToolBackgroundAdjustAngle.Enabled = false;
                // Some toolbar entries are reached through their ribbonButton member and others
                // through their own Enabled property; both forms are used within the same group,
                // so a new entry must use the form its type exposes.
                ToolBackgroundAdjustOffset.ribbonButton.Enabled = false;
                ToolBackgroundExpert.Enabled = false;
                ToolBackgroundRotateCCW.Enabled = false;
                ToolBackgroundRotateCW.ribbonButton.Enabled = false;
                ToolBackgroundRotateFlip.Enabled = false;
                ToolComboBoxZoom.cmbBox.Enabled = false;
                ToolBackgroundTrackerBar.Enabled = false;
                ToolBackgroundZoomAll.ribbonButton.Enabled = false;
                ToolBackgroundZoomIn.ribbonButton.Enabled = false;
                ToolBackgroundZoomNormal.ribbonButton.Enabled = false;
                ToolBackgroundZoomOut.ribbonButton.Enabled = false;
                toolRibbonMarksheetRead.Enabled = false;

                //新增物件有預設選項
                this.menuObjectNewAI.Enabled = false;
            }
            else
            {
                //更新「背景
                this.menuBackgroundZoom.Enabled = true;
                this.menuBackgroundSetDPI.Enabled = true;
                this.menuBackgroundRotate.Enabled = true;
                this.menuBackgroundAdjustAngle.Enabled = true;
                this.menuBackgroundEdit.Enabled = true;
                this.menuBackgroundExpert.Enabled = true;
                //更新「物件」

                this.menuObjectManager.Enabled = true;
                // With a background the object manager is checked only while the registry counter
                // ObjectListDialogShowed is below 2, so 0 or 1 gives checked and 2 or more gives
                // unchecked.
                menuObjectManager.Checked = ItiRegistry.AutoValue.ObjectListDialogShowed < 2;
                this.menuRectObjectManager.Enabled = true;

                //更新工具列
                ToolBackgroundAdjustOffset.ribbonButton.Enabled = true;
                ToolBackgroundAdjustAngle.Enabled = true;
                ToolBackgroundExpert.Enabled = true;
                ToolBackgroundRotateCCW.Enabled = true;
                (ToolBackgroundRotateCW.ribbonButton).Enabled = true;
                ToolBackgroundRotateFlip.Enabled = true;
                ToolComboBoxZoom.cmbBox.Enabled = true;
                ToolBackgroundTrackerBar.Enabled = true;
                ToolBackgroundZoomIn.ribbonButton.Enabled = true;
                ToolBackgroundZoomOut.ribbonButton.Enabled = true;
                ToolBackgroundZoomNormal.ribbonButton.Enabled = true;
                ToolBackgroundZoomAll.ribbonButton.Enabled = true;
                toolRibbonMarksheetRead.Enabled = true;

                //新增物件有預設選項
                this.menuObjectNewAI.Enabled = true;

            }

            //更新「編輯
            if ((empty) || (Document.IsSelectObjectModeForFormulaEdit))   //    套用公式之後，禁止本工具列，一直到結束選擇資料才恢復
            {
                toolStripEditCopy.ribbonButton.Enabled = false;
                menuEditCopy.Enabled = false;
                toolStripEditCut.ribbonButton.Enabled = false;
                menuEditCut.Enabled = false;
                toolStripEditDelete.ribbonButton.Enabled = false;
                menuEditDelete.Enabled = false;
                toolStripEditPaste.ribbonButton.Enabled = false;
                menuEditPaste.Enabled = false;
                toolStripEditRedo.ribbonButton.Enabled = false;
                menuEditRedo.Enabled = false;
                toolStripEditUndo.ribbonButton.Enabled = false;
                menuEditUndo.Enabled = false;
                this.menuEditCopyFormat.Enabled = false;
                this.menuEditCopyText.Enabled = false;
                this.menuEditDeleteText.Enabled = false;
                this.menuEditPasteFormat.Enabled = false;
                this.menuEditPasteText.Enabled = false;
                this.menuEditSelectAll.Enabled = false;
                this.menuEditSelect.Enabled = false;
                this.menuEditInvertSelection.Enabled = false;
                this.menuEditClearSelection.Enabled = false;


                this.menuEditGroup.Enabled = false;
                // Each chained assignment gives the same value to the menu item and its ribbon
                // twin. Find needs SpreadMain with exactly one sheet, and replace also needs the
                // table not to be data-linked; a null SpreadMain turns both off.
                this.menuEditFindText.Enabled = toolRibbonEditSearch.Enabled = (SpreadMain != null && SpreadMain.Sheets.Count == 1) ? true : false;
                this.menuEditReplaceText.Enabled = toolRibbonEditReplace.Enabled = (SpreadMain != null && SpreadMain.Sheets.Count == 1 && !Document.m_itiTable.m_bTableDataLinked) ? true : false;

                this.toolEditGroup.Enabled = false;
                this.toolEditUnGroup.Enabled = false;
            }
            else
            {

                //選中的物件中，是否沒有Labe Table（不包含存在的群組）
                bool isSelectObjectAreLabel = true;
                foreach (ItiDrawObject idoTemp in View.SelctedObjectAll)
                {
                    if (!(idoTemp is ItiLabelTable))
                    {
                        isSelectObjectAreLabel = false;
                        break;
                    }
                    else
                    {
                        if (idoTemp.m_bIsGroupMember && idoTemp.m_itiGroupParent != null)
                        {
                            ItiGroup itiGroupTemp = idoTemp.m_itiGroupParent as ItiGroup;
                            foreach (ItiDrawObject idoTemp1 in itiGroupTemp.m_listGroupObject)
                            {
                                if (!(idoTemp1 is ItiLabelTable))
                                {
                                    isSelectObjectAreLabel = false;
                                    // This break leaves only the group-member loop; the outer loop
                                    // goes on, but nothing sets the flag back to true.
                                    break;
                                }
                            }
                        }
                    }
                }

                // Copy and cut need at least one selected object, a selection that is not made
                // only of label tables, no preview panel and a text editor that is not in EDITING
                // state.
                this.menuEditCopy.Enabled = this.toolStripEditCopy.ribbonButton.Enabled = true && View.ObjectCount > 0 && isSelectObjectAreLabel == false && !ItiApp.IsPreviewObjectPanel && !(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING);
                this.menuEditCut.Enabled = this.toolStripEditCut.ribbonButton.Enabled = true && View.ObjectCount > 0 && isSelectObjectAreLabel == false && !ItiApp.IsPreviewObjectPanel && !(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING);
                this.menuEditDelete.Enabled = this.toolStripEditDelete.ribbonButton.Enabled = View.ObjectCount > 0 && !ItiApp.IsPreviewObjectPanel && !(ItiApp.MainFrame.TextEditor.State == EDITOR_STATE.EDITING);
                //改動物件，還原區被鎖起來,應該把選中的物件清除  08.10.7
                bool hasUnlockRegion = false;
                foreach (ItiDrawObject idoTemp in View.SelctedObjectAll)
                {
                    if (!idoTemp.SetLockRegion)
                    {
                        hasUnlockRegion = true;
                        break;
                    }
                }

                // This line replaces the cut and delete values from the lines above, so from here
                // on both depend only on hasUnlockRegion. Example: two selected objects with one
                // locked enables both, and two locked disables both. Delete can be switched on
                // again near the end of the method when guides are selected.
                menuEditCut.Enabled = menuEditDelete.Enabled = toolStripEditCut.ribbonButton.Enabled = toolStripEditDelete.ribbonButton.Enabled = hasUnlockRegion;

                //判斷選中的物件中有text的存在, 24.4.3
                bool bSelectedRectHasText = false;
                foreach (ItiDrawObject idoTemp in View.SelctedObjectAll)
                {
                    if (idoTemp is ItiRect && ((ItiRect)idoTemp).Text.Length > 0)
                    {
                        bSelectedRectHasText = true;
                        break;
                    }
                }
                this.menuEditCopyText.Enabled = this.menuEditDeleteText.Enabled = bSelectedRectHasText;

                // Clipboard calls are inside this try. When anything here throws, the exception
                // text is logged, and the controls not yet reached keep the values they had after
                // the previous pass.
                try
                {
                    // hasFormula becomes true when some selected ItiRect has an empty Formula
                    // string. Paste-text then also needs no preview panel and Unicode or plain
                    // text on the system clipboard.
                    bool hasFormula = false;
                    foreach (ItiDrawObject idoTemp in View.SelctedObjectAll)
                    {
                        if (idoTemp is ItiRect && ((ItiRect)idoTemp).Formula == "")
                        {
                            hasFormula = true;
                            break;
                        }
                    }
                    hasFormula = hasFormula && !ItiApp.IsPreviewObjectPanel;
                    menuEditPasteText.Enabled = hasFormula && (Clipboard.ContainsText(TextDataFormat.UnicodeText) || Clipboard.ContainsText(TextDataFormat.Text));
                    //取得選取物件內是否都沒有文字
                    if (!bSelectedRectHasText)//未選取的物件有文字, 24.4.3
                    {
                        foreach (ItiDrawObject idoTemp in Document.m_listObjects)
                        {
                            //尋物件
                            if (idoTemp is ItiRect && ((ItiRect)idoTemp).Text.Length > 0)
                            {
                                bSelectedRectHasText = true;
                                break;
                            }
                            //尋物件中的群組
                            if (idoTemp is ItiGroup)
                            {
                                ItiGroup idGroup = (ItiGroup)idoTemp;
                                foreach (ItiDrawObject idoTemp1 in idGroup.m_listGroupObject)
                                {
                                    if (idoTemp1 is ItiRect && ((ItiRect)idoTemp1).Text.Length > 0)
                                    {
                                        bSelectedRectHasText = true;
                                        // This break leaves only the member loop of the current
                                        // group; the outer scan continues, but the flag is already
                                        // true.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    // The || binds tighter than ?:, so the whole condition picks true or false.
                    // Find is on when any rect text was found or SpreadMain has exactly one sheet;
                    // on the spreadsheet path, replace also requires the table not to be
                    // data-linked.
                    this.menuEditFindText.Enabled = this.toolRibbonEditSearch.Enabled = bSelectedRectHasText || (SpreadMain != null && SpreadMain.Sheets.Count == 1) ? true : false;
                    this.menuEditReplaceText.Enabled = this.toolRibbonEditReplace.Enabled = bSelectedRectHasText || (SpreadMain != null && SpreadMain.Sheets.Count == 1 && !Document.m_itiTable.m_bTableDataLinked) ? true : false;

                    //有貼東西就可以
                    this.menuEditPaste.Enabled = this.toolStripEditPaste.ribbonButton.Enabled = ((ItiClipboard.ContainsObjects() && ItiApp.MainFrame.TextEditor.State != EDITOR_STATE.EDITING) || (ItiClipboard.ContainsImage() || ItiClipboard.ContainsText()));

                    // The flag is reused with a new meaning: any selected object is an ItiRect,
                    // whether or not it has text.
                    bSelectedRectHasText = false;
                    foreach (ItiDrawObject idoTemp in View.SelctedObjectAll)
                    {
                        if (idoTemp is ItiRect)
                        {
                            bSelectedRectHasText = true;
                            break;
                        }
                    }
                    bSelectedRectHasText = bSelectedRectHasText && !ItiApp.IsPreviewObjectPanel;
                    // Copy-format needs exactly one selected object, while paste-format accepts
                    // any selection that contains a rect. Example: two selected rects disable
                    // copy-format but enable paste-format when ItiClipboard holds a format.
                    this.menuEditCopyFormat.Enabled = View.ObjectCount == 1 && bSelectedRectHasText;
                    this.menuEditPasteFormat.Enabled = bSelectedRectHasText && ItiClipboard.ContainsFormat();
                }
                catch (Exception ex)
                {
                    // A failure is written to the log file and the pass goes on, so the undo, redo
                    // and selection items below are still updated.
                    ItiApp.WriteBJYLogFile(ex.ToString());
                }
                // Redo and undo follow the shared ItiUndoRedoAction history, not anything in the
                // current selection.
                this.menuEditRedo.Enabled = this.toolStripEditRedo.ribbonButton.Enabled = ItiUndoRedoAction.CanRedo();

                // Select-all and select are on when the document has top-level objects. Any
                // top-level ItiRectSet turns both off; the loop does not break, but later matches
                // give the same result.
                this.menuEditSelectAll.Enabled = this.menuEditSelect.Enabled = (Document.m_listObjects.Count > 0) ? true : false;
                foreach (ItiDrawObject idoTemp in Document.m_listObjects)
                {
                    if (idoTemp is ItiRectSet)
                    {
                        this.menuEditSelectAll.Enabled = this.menuEditSelect.Enabled = false;
                    }
                }

                // Five flags feed the select-by-type menu items. Each scan checks the top-level
                // objects and the members of top-level groups, one level deep.
                bool bExistImage = false;
                bool bExistShape = false;
                bool bExistText = false;
                bool bExistCheck = false;
                bool bExistQRCode = false;

                foreach (ItiDrawObject idoTemp in Document.m_listObjects)
                {
                    if (idoTemp is BelneTo.Objects.ItiImage)
                    {
                        bExistImage = true;
                        break;
                    }
                    else if (idoTemp is ItiGroup)
                    {
                        foreach (ItiDrawObject idoTemp1 in ((ItiGroup)idoTemp).m_listGroupObject)
                        {
                            if (idoTemp1 is BelneTo.Objects.ItiImage)
                            {
                                bExistImage = true;
                                // A match inside a group breaks only the member loop; the outer
                                // scan keeps running, which does not change the result. The same
                                // holds for the four scans that follow.
                                break;
                            }
                        }
                    }
                }

                foreach (ItiDrawObject idoTemp in Document.m_listObjects)
                {
                    if (idoTemp is ItiShape)
                    {
                        bExistShape = true;
                        break;
                    }
                    else if (idoTemp is ItiGroup)
                    {
                        foreach (ItiDrawObject idoTemp1 in ((ItiGroup)idoTemp).m_listGroupObject)
                        {
                            if (idoTemp1 is ItiShape)
                            {
                                bExistShape = true;
                                break;
                            }
                        }
                    }
                }
                foreach (ItiDrawObject idoTemp in Document.m_listObjects)
                {
                    if (idoTemp is ItiRect)
                    {
                        bExistText = true;
                        break;
                    }
                    else if (idoTemp is ItiGroup)
                    {
                        foreach (ItiDrawObject idoTemp1 in ((ItiGroup)idoTemp).m_listGroupObject)
                        {
                            if (idoTemp1 is ItiRect)
                            {
                                bExistText = true;
                                break;
                            }
                        }
                    }
                }

                foreach (ItiDrawObject idoTemp in Document.m_listObjects)
                {
                    if (idoTemp is BelneTo.Objects.ItiCheck)
                    {
                        bExistCheck = true;
                        break;
                    }
                    else if (idoTemp is ItiGroup)
                    {
                        foreach (ItiDrawObject idoTemp1 in ((ItiGroup)idoTemp).m_listGroupObject)
                        {
                            if (idoTemp1 is BelneTo.Objects.ItiCheck)
                            {
                                bExistCheck = true;
                                break;
                            }
                        }
                    }
                }

                foreach (ItiDrawObject idoTemp in Document.m_listObjects)
                {
                    if (idoTemp is ItiQRCode)
                    {
                        bExistQRCode = true;
                        break;
                    }
                    else if (idoTemp is ItiGroup)
                    {
                        foreach (ItiDrawObject idoTemp1 in ((ItiGroup)idoTemp).m_listGroupObject)
                        {
                            if (idoTemp1 is BelneTo.Objects.ItiQRCode)
                            {
                                bExistQRCode = true;
                                break;
                            }
                        }
                    }
                }

                // Each select-by-type item is enabled only when at least one object of its kind
                // exists at top level or directly inside a top-level group.
                this.menuEditSelectImage.Enabled = bExistImage;
                this.menuEditSelectShape.Enabled = bExistShape;
                this.menuEditSelectText.Enabled = bExistText;
                this.menuEditSelectCheck.Enabled = bExistCheck;
                this.menuEditSelectQrcode.Enabled = bExistQRCode;
                this.menuEditUndo.Enabled = this.toolStripEditUndo.ribbonButton.Enabled = ItiUndoRedoAction.CanUndo();

                // selectedObjectList collects the units that grouping would combine. A selected
                // group counts once, and a selected group member is replaced by its parent, which
                // IndexOf keeps from being added twice. Recognition regions are left out and set
                // hasRecog, and any other object counts as itself. hasImage is set for any group
                // or group member in the selection and controls ungroup.
                bool hasImage = false, hasRecog = false;
                List<ItiDrawObject> selectedObjectList = new List<ItiDrawObject>();

                foreach (ItiDrawObject drawObject in View.SelctedObjectAll)
                {
                    if (drawObject is ItiGroup)
                    {
                        hasImage = true;
                        selectedObjectList.Add(drawObject);
                    }
                    else if (drawObject.m_bIsGroupMember && drawObject.m_itiGroupParent != null)
                    {
                        hasImage = true;
                        if (selectedObjectList.IndexOf(drawObject.m_itiGroupParent) < 0)
                        {
                            selectedObjectList.Add(drawObject.m_itiGroupParent);
                        }
                    }
                    else if (drawObject is ItiRecogRegion)
                    {
                        hasRecog = true;
                    }
                    else
                    {
                        selectedObjectList.Add(drawObject);
                    }
                }

                // loopObjectCount counts individually selectable objects. Members of each
                // top-level group count one by one and the group itself does not. Example: one
                // group of four plus two loose objects gives 6.
                int loopObjectCount = 0;

                //計算總合物件個數
                foreach (ItiDrawObject idoTemp in Document.m_listObjects)
                {
                    if (idoTemp is ItiGroup)
                    {
                        foreach (ItiDrawObject idoGroupTemp in ((ItiGroup)idoTemp).m_listGroupObject)
                        {
                            loopObjectCount++;
                        }
                    }
                    else
                        loopObjectCount++;
                }


                // Group needs no recognition region, at least two units, no preview panel and no
                // label table in forced EDITING. Example: selecting two members of the same group
                // yields one unit, their parent, so this line turns grouping off.
                this.menuEditGroup.Enabled = this.toolEditGroup.Enabled = !hasRecog && (selectedObjectList.Count > 1) && !ItiApp.IsPreviewObjectPanel && (ItiApp.MainFrame.ForcedEdit_LabelTable != null ? !(ItiApp.MainFrame.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING) : true);

                // Ungroup follows hasImage. Whenever ungroup is available, the Group menu item is
                // switched on as well, overriding the line above, while toolEditGroup keeps its
                // own result. Example: with two members of one group selected, toolEditGroup is
                // off and menuEditGroup is on.
                this.toolEditUnGroup.Enabled = hasImage;
                if (this.toolEditUnGroup.Enabled)
                    this.menuEditGroup.Enabled = true;

                // Invert selection needs at least one selected object and at least one unselected
                // one. Example: with loopObjectCount 6 and 2 selected it is on, and with 6
                // selected it is off. Any top-level ItiRectSet turns both invert and clear off
                // just below.
                this.menuEditInvertSelection.Enabled = !ItiApp.IsPreviewObjectPanel && loopObjectCount > View.ObjectCount && View.ObjectCount > 0;
                this.menuEditClearSelection.Enabled = View.ObjectCount > 0 && !ItiApp.IsPreviewObjectPanel;

                foreach (ItiDrawObject idoTemp in Document.m_listObjects)
                {
                    if (idoTemp is BelneTo.Objects.ItiRectSet)
                    {
                        this.menuEditInvertSelection.Enabled = this.menuEditClearSelection.Enabled = false;
                    }
                }

            }

            //更新「檔案
            if (empty)
            {
                menuFilePrint.Enabled = false;
                this.toolRibbonFilePrint.Enabled = false;
            }
            else
            {
                menuFilePrint.Enabled = true;
                this.toolRibbonFilePrint.Enabled = true;
            }

            if (empty)
            {
                menuFilePrintAdjust.Enabled = false;
                toolRibbonFilePrintPosition.Enabled = false;
            }
            else
            {
                menuFilePrintAdjust.Enabled = true;
                toolRibbonFilePrintPosition.Enabled = true;
            }

            if (empty)
            {
                menuFilePrintPreview.Enabled = false;
                toolRibbonFilePrintPreview.Enabled = false;
            }
            else
            {
                menuFilePrintPreview.Enabled = true;
                toolRibbonFilePrintPreview.Enabled = true;
            }

            // The print-with-background checks mirror Document.m_bPrintBackImage, and
            // RedrawCheckedState is called after Checked is assigned in both branches.
            if (empty)
            {
                menuFilePrintWithBackground.Enabled = false;
                menuFilePrintWithBackground.Checked = false;
                toolRibbonFilePrintBackground.Enabled = false;
                toolRibbonFilePrintBackground.Checked = false;
                toolRibbonFilePrintBackground.RedrawCheckedState();
            }
            else
            {
                menuFilePrintWithBackground.Enabled = true;
                menuFilePrintWithBackground.Checked = Document.m_bPrintBackImage;
                toolRibbonFilePrintBackground.Enabled = true;
                toolRibbonFilePrintBackground.Checked = Document.m_bPrintBackImage;
                toolRibbonFilePrintBackground.RedrawCheckedState();
            }

            // Save is off when there is no background and only one document is open. Otherwise it
            // follows IsModified of _iti6document. Example: with two documents open and changes
            // pending, save is on even though the current one has no background.
            if ((empty) && (this._iti6document.DocumentCount == 1))
            {
                menuFileSave.Enabled = false;
                toolRibbonFileSave.Enabled = false;
            }
            else
            {
                if ((this.Document != null) && (this._iti6document.IsModified))
                {
                    menuFileSave.Enabled = true;
                    // The PDF item set here is overwritten by the block further down, which
                    // decides its final state from the background alone.
                    this.menuFileSaveToPDF.Enabled = true;
                    toolRibbonFileSave.Enabled = true;
                }
                else
                {
                    menuFileSave.Enabled = false;
                    toolRibbonFileSave.Enabled = false;
                }
            }

            if (empty)
            {
                this.menuFileSaveAs.Enabled = false;
            }
            else
            {
                this.menuFileSaveAs.Enabled = true;
            }

            if (empty)
            {
                this.menuFileSaveToImage.Enabled = false;
            }
            else
            {
                this.menuFileSaveToImage.Enabled = true;
            }

            if (empty)
            {
                this.menuFileSaveToPDF.Enabled = false;
                this.menuFileSaveToTemplate.Enabled = false;
                this.toolRibbonFileSaveToPDF.Enabled = false;
            }
            else
            {
                this.menuFileSaveToPDF.Enabled = true;
                this.menuFileSaveToTemplate.Enabled = true;
                this.toolRibbonFileSaveToPDF.Enabled = true;
            }

            if (empty)
            {
                menuFileSetUpPrint.Enabled = false;
                this.toolRibbonFileSetUpPrint.Enabled = false;
            }
            else
            {
                menuFileSetUpPrint.Enabled = true;
                this.toolRibbonFileSetUpPrint.Enabled = true;
            }

            //更新「物件
            if (empty)
            {
                // Transparent-all is disabled and unchecked with no background or no top-level
                // objects.
                this.menuObectTransparentAll.Enabled = false;
                this.menuObectTransparentAll.Checked = false;
            }
            else if (this.Document.m_listObjects.Count < 1)
            {
                this.menuObectTransparentAll.Enabled = this.menuObectTransparentAll.Checked = false;
            }
            else
            {
                // Counts top-level shapes and label tables without rects. The item is enabled
                // unless every top-level object is one of those. Example: 3 objects, 2 of them
                // shapes and 1 an ItiRect, gives 2 ≠ 3, so it is enabled.
                int nObjectNumOfBackTrans = 0;
                foreach (ItiDrawObject idoTemp in this.Document.m_listObjects)
                {
                    if (idoTemp is ItiShape)
                        nObjectNumOfBackTrans++;
                    if (idoTemp is ItiLabelTable)
                        if (((ItiLabelTable)idoTemp).m_listRects.Count == 0)
                            nObjectNumOfBackTrans++;
                }

                this.menuObectTransparentAll.Enabled = (!(nObjectNumOfBackTrans == this.Document.m_listObjects.Count));

                // Checked only when every top-level object, and every member of each top-level
                // group, has IsNoBackColor; a group is judged by its members, not by itself. An
                // opaque member ends only the inner loop, and the flag stays false.
                bool bIsAllNoBackColorRect = true;
                foreach (ItiDrawObject idoTemp in Document.m_listObjects)
                {
                    if (idoTemp is ItiGroup)
                    {
                        ItiGroup idGroup = (ItiGroup)idoTemp as ItiGroup;
                        foreach (ItiDrawObject idoTemp1 in idGroup.m_listGroupObject)
                        {
                            if (!idoTemp1.IsNoBackColor)
                            {
                                bIsAllNoBackColorRect = false;
                                break;
                            }
                        }
                    }
                    else
                        if (!idoTemp.IsNoBackColor)
                        {
                            bIsAllNoBackColorRect = false;
                            break;
                        }
                }

                this.menuObectTransparentAll.Checked = bIsAllNoBackColorRect;
            }

            // Alignment needs more than one selected object, a primary selection that is not an
            // ItiRectSet, and a locked count below View.ObjectCount. Example: 3 selected with all
            // 3 locked gives a count of 3, so alignment is off.
            bool bAlignIsEnable = false;
            if (View.ObjectCount > 1)
            {
                bAlignIsEnable = true;
                if (View.SelctedObject is ItiRectSet)
                    bAlignIsEnable = false;
                if (bAlignIsEnable)
                {
                    int nObjectNumOfLock = 0;
                    foreach (ItiDrawObject idoTemp in View.SelctedObjectAll)
                    {
                        if (idoTemp.SetLockRegion)
                            nObjectNumOfLock++;
                    }
                    if (nObjectNumOfLock == View.ObjectCount)
                        bAlignIsEnable = false;
                }
            }

            // menuObjectAlign and the eleven ribbon align and equalize buttons share one flag and
            // are always switched together.
            if (bAlignIsEnable == false)
            {
                menuObjectAlign.Enabled = false;

                toolRibbonObjectAlignBottom.Enabled = false;
                toolRibbonObjectAlignLeft.Enabled = false;
                toolRibbonObjectAlignRight.Enabled = false;
                toolRibbonObjectAlignTop.Enabled = false;

                toolRibbonObjectAlignEqualizeVertSpace.Enabled = false;
                toolRibbonObjectAlignMiddle.Enabled = false;
                toolRibbonObjectAlignEqualizeHorzSpace.Enabled = false;
                toolRibbonObjectAlignCenter.Enabled = false;

                toolRibbonObjectAlignEqualizeWidth.Enabled = false;
                toolRibbonObjectAlignEqualizeHeight.Enabled = false;
                toolRibbonObjectAlignEqualizeSize.Enabled = false;
            }
            else
            {
                menuObjectAlign.Enabled = true;

                toolRibbonObjectAlignBottom.Enabled = true;
                toolRibbonObjectAlignLeft.Enabled = true;
                toolRibbonObjectAlignMiddle.Enabled = true;
                toolRibbonObjectAlignRight.Enabled = true;
                toolRibbonObjectAlignTop.Enabled = true;

                toolRibbonObjectAlignEqualizeVertSpace.Enabled = true;
                toolRibbonObjectAlignEqualizeHorzSpace.Enabled = true;

                toolRibbonObjectAlignCenter.Enabled = true;
                toolRibbonObjectAlignEqualizeWidth.Enabled = true;
                toolRibbonObjectAlignEqualizeHeight.Enabled = true;
                toolRibbonObjectAlignEqualizeSize.Enabled = true;
            }

            // Delete-outside is enabled when at least one top-level object's Region does not
            // intersect the background rectangle; group members are not checked individually.
            if (empty)
            {
                menuObjectDeleteOutdoor.Enabled = false;
            }
            else
            {
                //刪除背景外物件
                bool bObjectOutofImage = false;
                Size sizeBackImagePixel = new Size();

                //非pixel模式
                if (!ItiDocument.DisplaySystemPixelUnit)
                {
                    sizeBackImagePixel.Width = Convert.ToInt32(Convert.ToSingle(Document.BackgroundImage.Width) / Document.BackgroundImage.HorizontalResolution * ItiApp.ScreenResolution.X);
                    sizeBackImagePixel.Height = Convert.ToInt32(Convert.ToSingle(Document.BackgroundImage.Height) / Document.BackgroundImage.VerticalResolution * ItiApp.ScreenResolution.Y);
                }
                else
                {
                    sizeBackImagePixel = Document.BackgroundImage.Size;
                }
                RectangleF rectBitmap = new RectangleF(new PointF(0, 0), sizeBackImagePixel);

                foreach (ItiDrawObject iddTemp in Document.m_listObjects)
                {
                    // RectangleF.IntersectsWith uses strict comparisons, so an object that only
                    // touches the image edge counts as outside. Example: with image width 794, an
                    // object starting at x = 794 counts as outside.
                    if (!rectBitmap.IntersectsWith(iddTemp.Region))
                    {
                        bObjectOutofImage = true;
                        break;
                    }
                }
                menuObjectDeleteOutdoor.Enabled = bObjectOutofImage;
            }

            //是否顯示原來的預設值
            if (this.bIsHoldView)
            {
                this.menuSettingDefaultProperty.Enabled = false;
            }
            else
            {
                this.menuSettingDefaultProperty.Enabled = true;
            }

            // Field info needs a background and no held view; its menu and ribbon checks mirror
            // Document.m_bShowField.
            if (empty || this.bIsHoldView)
            {
                menuObjectFieldInfo.Enabled = false;
                menuObjectFieldInfo.Checked = false;

                toolStripObjectFieldInfo.ribbonButton.Enabled = false;
                toolStripObjectFieldInfo.ribbonButton.Checked = false;
            }
            else
            {
                menuObjectFieldInfo.Enabled = true;
                toolStripObjectFieldInfo.ribbonButton.Enabled = true;
                menuObjectFieldInfo.Checked = Document.m_bShowField;
                toolStripObjectFieldInfo.ribbonButton.Checked = Document.m_bShowField;
            }

            // Lock is enabled with a background, at least one selected object and no preview
            // panel. It is checked when any selected object is locked, so a mixed selection shows
            // as checked.
            if (empty)
            {
                this.menuObjectLock.Enabled = false;
            }
            else
            {
                if (this.View.ObjectCount < 1 || ItiApp.IsPreviewObjectPanel)
                {
                    this.menuObjectLock.Enabled = false;
                }
                else
                {
                    this.menuObjectLock.Enabled = true;
                    bool bIsLock = false;
                    foreach (ItiDrawObject iddTemp in View.SelctedObjectAll)
                    {
                        if (iddTemp.SetLockRegion)
                        {
                            bIsLock = true;
                            break;
                        }
                    }
                    bIsLock = bIsLock && !ItiApp.IsPreviewObjectPanel;

                    this.menuObjectLock.Checked = bIsLock;
                }
            }
            // Lock-all is checked only when every top-level object and every member of the
            // top-level groups is locked; a group with no members counts as locked. Preview-panel
            // mode forces the check off.
            if (empty || this.Document.m_listObjects.Count < 1)
            {
                this.menuObjectLockAll.Enabled = this.menuObjectLockAll.Checked = false;

            }
            else
            {
                this.menuObjectLockAll.Enabled = true;
                bool bIsLock = true;
                // check group in Document.m_listObjects
                foreach (ItiDrawObject iddTemp in Document.m_listObjects)
                {
                    if (iddTemp is ItiGroup)
                    {
                        foreach (ItiDrawObject iddGroupTemp in ((ItiGroup)iddTemp).m_listGroupObject)
                        {
                            if (!iddGroupTemp.SetLockRegion)
                            {
                                bIsLock = false;
                                break;
                            }
                        }
                    }
                    else
                        if (!iddTemp.SetLockRegion)
                        {
                            bIsLock = false;
                            break;
                        }

                }
                bIsLock = bIsLock && !ItiApp.IsPreviewObjectPanel; // if not is preview panel mode then bIsLock
                this.menuObjectLockAll.Checked = bIsLock;
            }


            // Each creation mode pairs a menu item, a ribbon item and a mozToolbar slot. Here slot
            // 0 goes with text, 1 rect set, 2 checker, 3 shape, 4 image, 5 table linker, 6 label
            // table and 7 QR code. Creation is off with no background, in held view or in formula
            // selection; otherwise View.m_itiCreateOption decides which slot is selected.
            if (empty || this.bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                this.menuObjectNewMatrix.Enabled = false;
                this.toolStripObjectNewMatrix.Enabled = false;
            }
            else
            {
                this.menuObjectNewMatrix.Enabled = true;
                this.toolStripObjectNewMatrix.Enabled = true;

                if (this.View.m_itiCreateOption == ItiEnumCreateOption.createRectSet)
                {
                    this.menuObjectNewMatrix.Checked = true;
                    mozToolbar.SelectItem(1, true);
                }
                else
                {
                    this.menuObjectNewMatrix.Checked = false;
                    mozToolbar.DeselectItem(1);
                }
            }

            if (empty || this.bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                this.menuObjectNewImage.Enabled = false;
                this.toolStripObjectNewImage.Enabled = false;
                mozToolbar.DeselectItem(4);
            }
            else
            {
                this.menuObjectNewImage.Enabled = true;
                this.toolStripObjectNewImage.Enabled = true;
                if (this.View.m_itiCreateOption == ItiEnumCreateOption.createImage)
                {
                    this.menuObjectNewImage.Checked = true;
                    mozToolbar.SelectItem(4, false);
                }
                else
                {
                    this.menuObjectNewImage.Checked = false;
                    mozToolbar.DeselectItem(4);
                }
            }
            // Recognition-region creation is only switched off here. It is switched back on in the
            // shape block below, when no label table is being force-edited.
            if (empty || this.bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                menuObjectNewRecogRegion.Enabled = false;
                this.toolRibbonEditRecog.Enabled = false;
                this.toolRibbonEditRecog.Checked = false;
            }
            // When the create option is createShap, slot 3 is selected, but
            // menuObjectNewCheck.Checked is not written in that branch and keeps its earlier
            // value.
            if (empty || this.bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                this.menuObjectNewCheck.Enabled = false;
                this.toolStripObjectNewCheck.Enabled = false;
                mozToolbar.DeselectItem(2);
                mozToolbar.DeselectItem(3);
            }
            else
            {
                this.menuObjectNewCheck.Enabled = true;
                this.toolStripObjectNewCheck.Enabled = true;
                // The shape ribbon button is enabled here too; the shape block below assigns it
                // again, and that assignment is the final one.
                this.toolStripObjectNewShape.Enabled = true;
                if (this.View.m_itiCreateOption == ItiEnumCreateOption.createChecker)
                {
                    this.menuObjectNewCheck.Checked = true;
                    mozToolbar.SelectItem(2, false);
                }
                else if (this.View.m_itiCreateOption == ItiEnumCreateOption.createShap)
                {
                    mozToolbar.SelectItem(3, false);
                }
                else
                {
                    this.menuObjectNewCheck.Checked = false;
                    mozToolbar.DeselectItem(2);
                    mozToolbar.DeselectItem(3);
                }
            }

            //查看是否有Talbe link以及lable table存在, TableLink與LabelDable不能共存
            bool isExistTableLink = false;
            bool isExistLabelTable = false;
            foreach (ItiDrawObject iddTemp in Document.m_listObjects)
            {
                if (iddTemp is ItiTableLink)
                {
                    isExistTableLink = true;
                }
                if (iddTemp is ItiLabelTable)
                {
                    isExistLabelTable = true;
                }
                if (iddTemp is ItiGroup)
                {
                    foreach (ItiDrawObject iddGroupTemp in ((ItiGroup)iddTemp).m_listGroupObject)
                    {
                        if (iddGroupTemp is ItiTableLink)
                        {
                            isExistTableLink = true;
                        }
                        if (iddGroupTemp is ItiLabelTable)
                        {
                            isExistLabelTable = true;
                        }
                    }
                }
            }

            // The table linker is blocked by an existing label table, no background, held view, a
            // SpreadMain with no sheets, or formula selection mode. A null SpreadMain does not
            // block it.
            if (empty || isExistLabelTable || this.bIsHoldView || (SpreadMain != null && SpreadMain.Sheets.Count < 1) || Document.IsSelectObjectModeForFormulaEdit)
            {
                //如果已經存在LabelTable物件，變更可選狀態
                this.menuObjectNewTableLinker.Enabled = false;
                this.toolStripObjectNewTableLinker.Enabled = false;
                mozToolbar.DeselectItem(5);
            }
            else
            {
                this.menuObjectNewTableLinker.Enabled = true;
                this.toolStripObjectNewTableLinker.Enabled = true;
            }

            // 有lable table建立時，設定成可選狀態
            if (isExistLabelTable)
            {
                if (this.View.m_itiCreateOption == ItiEnumCreateOption.createTableLinker)
                {
                    this.View.m_itiCreateOption = ItiEnumCreateOption.select;
                }
            }

            if (this.View.m_itiCreateOption == ItiEnumCreateOption.createTableLinker)
            {
                this.menuObjectNewTableLinker.Checked = true;
                mozToolbar.SelectItem(5, false);
            }
            else
            {
                this.menuObjectNewTableLinker.Checked = false;
                mozToolbar.DeselectItem(5);
            }
            //==================
            if (empty || isExistTableLink || isExistLabelTable || this.bIsHoldView || (SpreadMain != null && SpreadMain.Sheets.Count < 1) || Document.IsSelectObjectModeForFormulaEdit)
            {
                //如果已經存在TableLink或LabelTable物件，變更可選狀態
                this.menuObjectNewLabelTableLnk.Enabled = false;
                this.toolStripObjectNewLabelTableLnk.Enabled = false;
                mozToolbar.DeselectItem(6);
            }
            else
            {
                this.menuObjectNewLabelTableLnk.Enabled = true;
                this.toolStripObjectNewLabelTableLnk.Enabled = true;
            }

            // Same fallback as above: an existing table link or label table moves the view out of
            // label-table create mode, back to select.
            if (isExistTableLink || isExistLabelTable)
            {
                if (this.View.m_itiCreateOption == ItiEnumCreateOption.createLabelTable)
                {
                    this.View.m_itiCreateOption = ItiEnumCreateOption.select;
                }
            }
            if (this.View.m_itiCreateOption == ItiEnumCreateOption.createLabelTable)
            {
                this.menuObjectNewLabelTableLnk.Checked = true;
                mozToolbar.SelectItem(6, false);
            }
            else
            {
                this.menuObjectNewLabelTableLnk.Checked = false;
                mozToolbar.DeselectItem(6);
            }

            //==================


            if (empty || this.bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                // QR-code creation follows the same disabling conditions as the other creators;
                // only the toolbar slot shows the active mode, since no menu check is written.
                this.menuObjectNewQrcode.Enabled = false;
                this.toolStripObjectNewQrcode.Enabled = false;
                mozToolbar.DeselectItem(7);
            }
            else
            {
                this.menuObjectNewQrcode.Enabled = true;
                this.toolStripObjectNewQrcode.Enabled = true;
                if (this.View.m_itiCreateOption == ItiEnumCreateOption.createQrcode)
                {
                    mozToolbar.SelectItem(7, false);
                }
                else
                {
                    mozToolbar.DeselectItem(7);
                }
            }

            // Text creation is not blocked by formula selection mode, unlike the other creators;
            // only a missing background or held view disables it.
            if (empty || this.bIsHoldView)
            {
                this.menuObjectNewText.Enabled = false;
                this.toolStripObjectNewText.Enabled = false;
                mozToolbar.DeselectItem(0);
            }
            else
            {
                this.menuObjectNewText.Enabled = true;
                this.toolStripObjectNewText.Enabled = true;
                if (this.View.m_itiCreateOption == ItiEnumCreateOption.createText)
                {
                    this.menuObjectNewText.Checked = true;
                    mozToolbar.SelectItem(0, false);
                }
                else
                {
                    this.menuObjectNewText.Checked = false;
                    mozToolbar.DeselectItem(0);
                }
            }

            // Table recognition, like recognition regions, is only switched off here and is
            // switched back on in the non-forced-edit branch below.
            if (empty || this.bIsHoldView || Document.IsSelectObjectModeForFormulaEdit)
            {
                this.menuObjectRecognizeTable.Enabled = false;
                this.toolRibbonEditAutoTable.Enabled = false;
                this.toolRibbonEditAutoTable.Checked = false;
            }

            // The shape block is the last to write most of the creation items, so its values are
            // the final ones for this pass.
            if (empty || this.Document.IsSelectObjectModeForFormulaEdit || this.bIsHoldView)
            {
                this.menuObjectNewShape.Enabled = false;
                this.menuObjectNewShape.Checked = false;
                this.toolStripObjectNewShape.Enabled = false;
            }
            else
            {
                // While a label table is in forced EDITING, the menu creators for shapes, checks,
                // images, matrices and recognition are off. The ribbon buttons for checks, images
                // and shapes and all nine shape tools stay enabled.
                if (this.ForcedEdit_LabelTable != null && this.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING)
                {
                    //強編中
                    this.menuObjectNewShape.Enabled = false;
                    this.menuObjectNewCheck.Enabled = false;
                    this.menuObjectNewImage.Enabled = false;
                    this.menuObjectNewMatrix.Enabled = false;
                    this.menuObjectRecognizeTable.Enabled = false;

                    this.toolStripObjectNewMatrix.Enabled = false;

                    this.menuObjectNewRecogRegion.Enabled = false;
                    this.toolRibbonEditAutoTable.Enabled = false;
                    this.toolRibbonEditRecog.Enabled = false;

                    this.toolStripObjectNewCheck.Enabled = true;
                    this.toolStripObjectNewImage.Enabled = true;
                    this.toolStripObjectNewShape.Enabled = true;

                    m_prpShape.tool_shape_line.Enabled = true;
                    m_prpShape.tool_shape_rect.Enabled = true;
                    m_prpShape.tool_shape_ellipse.Enabled = true;
                    m_prpShape.tool_shape_round.Enabled = true;
                    m_prpShape.tool_shape_cross.Enabled = true;
                    m_prpShape.tool_shape_check.Enabled = true;
                    m_prpShape.tool_shape_diamond.Enabled = true;
                    m_prpShape.tool_shape_star.Enabled = true;
                    m_prpShape.tool_shape_heart.Enabled = true;

                    // All nine menu checks and all nine tool checks are cleared first. The switch
                    // then checks the pair matching View.CreatingShape, and a kind without a case
                    // leaves everything unchecked.
                    this.menuObjectShapeNewLine.Checked =
                    this.menuObjectShapeRect.Checked =
                    this.menuObjectShapeRoundRect.Checked =
                    this.menuObjectShapeRound.Checked =
                    this.menuObjectShapeStar.Checked =
                    this.menuObjectShapeDiamond.Checked =
                    this.menuObjectShapeCheck1.Checked =
                    this.menuObjectShapeCheck2.Checked =
                    this.menuObjectShapeHeart.Checked = false;

                    m_prpShape.tool_shape_line.Checked =
                    m_prpShape.tool_shape_round.Checked =
                    m_prpShape.tool_shape_ellipse.Checked =
                    m_prpShape.tool_shape_rect.Checked =
                    m_prpShape.tool_shape_star.Checked =
                    m_prpShape.tool_shape_heart.Checked =
                    m_prpShape.tool_shape_diamond.Checked =
                    m_prpShape.tool_shape_check.Checked =
                    m_prpShape.tool_shape_cross.Checked = false;

                    switch (View.CreatingShape)
                    {
                        case ItiKindShape.line:
                            this.menuObjectShapeNewLine.Checked = m_prpShape.tool_shape_line.Checked = true;
                            break;
                        case ItiKindShape.roundedrectangle:
                            this.menuObjectShapeRoundRect.Checked = m_prpShape.tool_shape_round.Checked = true;
                            break;
                        case ItiKindShape.ellipse:
                            this.menuObjectShapeRound.Checked = m_prpShape.tool_shape_ellipse.Checked = true;
                            break;
                        case ItiKindShape.rectangle:
                            this.menuObjectShapeRect.Checked = m_prpShape.tool_shape_rect.Checked = true;
                            break;
                        case ItiKindShape.star:
                            this.menuObjectShapeStar.Checked = m_prpShape.tool_shape_star.Checked = true;
                            break;
                        case ItiKindShape.heart:
                            this.menuObjectShapeHeart.Checked = m_prpShape.tool_shape_heart.Checked = true;
                            break;
                        case ItiKindShape.diamond:
                            this.menuObjectShapeDiamond.Checked = m_prpShape.tool_shape_diamond.Checked = true;
                            break;
                        // The pairing is not by name: check1 goes with tool_shape_check and check2
                        // with tool_shape_cross.
                        case ItiKindShape.check1:
                            this.menuObjectShapeCheck1.Checked = m_prpShape.tool_shape_check.Checked = true;
                            break;
                        case ItiKindShape.check2:
                            this.menuObjectShapeCheck2.Checked = m_prpShape.tool_shape_cross.Checked = true;
                            break;
                    }
                }
                else
                {
                    //不在強編中
                    this.menuObjectNewShape.Enabled = true;
                    this.menuObjectNewCheck.Enabled = true;
                    this.menuObjectNewImage.Enabled = true;
                    this.menuObjectNewMatrix.Enabled = true;
                    this.menuObjectRecognizeTable.Enabled = true;

                    this.toolStripObjectNewMatrix.Enabled = true;
                    this.menuObjectNewRecogRegion.Enabled = true;
                    this.toolRibbonEditAutoTable.Enabled = true;
                    this.toolRibbonEditRecog.Enabled = true;
                    // Leaving recognition-region create mode clears Document.m_bEditRecog, so this
                    // method changes document state here. The recog ribbon button's check then
                    // mirrors that flag.
                    if (this.View.m_itiCreateOption != ItiEnumCreateOption.createRecogRegion) Document.m_bEditRecog = false;
                    this.toolRibbonEditRecog.Checked = Document.m_bEditRecog;
                    this.toolRibbonEditRecog.RedrawCheckedState();

                    this.toolStripObjectNewCheck.Enabled = true;
                    this.toolStripObjectNewImage.Enabled = true;
                    this.toolStripObjectNewShape.Enabled = true;

                    m_prpShape.tool_shape_line.Enabled = true;
                    m_prpShape.tool_shape_rect.Enabled = true;
                    m_prpShape.tool_shape_ellipse.Enabled = true;
                    m_prpShape.tool_shape_round.Enabled = true;
                    m_prpShape.tool_shape_cross.Enabled = true;
                    m_prpShape.tool_shape_check.Enabled = true;
                    m_prpShape.tool_shape_diamond.Enabled = true;
                    m_prpShape.tool_shape_star.Enabled = true;
                    m_prpShape.tool_shape_heart.Enabled = true;

                    this.menuObjectShapeNewLine.Checked =
                    this.menuObjectShapeRect.Checked =
                    this.menuObjectShapeRoundRect.Checked =
                    this.menuObjectShapeRound.Checked =
                    this.menuObjectShapeStar.Checked =
                    this.menuObjectShapeDiamond.Checked =
                    this.menuObjectShapeCheck1.Checked =
                    this.menuObjectShapeCheck2.Checked =
                    this.menuObjectShapeHeart.Checked = false;

                    m_prpShape.tool_shape_line.Checked =
                    m_prpShape.tool_shape_round.Checked =
                    m_prpShape.tool_shape_ellipse.Checked =
                    m_prpShape.tool_shape_rect.Checked =
                    m_prpShape.tool_shape_star.Checked =
                    m_prpShape.tool_shape_heart.Checked =
                    m_prpShape.tool_shape_diamond.Checked =
                    m_prpShape.tool_shape_check.Checked =
                    m_prpShape.tool_shape_cross.Checked = false;

                    // Same clear-then-check logic and pairing as in the forced-edit branch above.
                    switch (View.CreatingShape)
                    {
                        case ItiKindShape.line:
                            this.menuObjectShapeNewLine.Checked = m_prpShape.tool_shape_line.Checked = true;
                            break;
                        case ItiKindShape.roundedrectangle:
                            this.menuObjectShapeRoundRect.Checked = m_prpShape.tool_shape_round.Checked = true;
                            break;
                        case ItiKindShape.ellipse:
                            this.menuObjectShapeRound.Checked = m_prpShape.tool_shape_ellipse.Checked = true;
                            break;
                        case ItiKindShape.rectangle:
                            this.menuObjectShapeRect.Checked = m_prpShape.tool_shape_rect.Checked = true;
                            break;
                        case ItiKindShape.star:
                            this.menuObjectShapeStar.Checked = m_prpShape.tool_shape_star.Checked = true;
                            break;
                        case ItiKindShape.heart:
                            this.menuObjectShapeHeart.Checked = m_prpShape.tool_shape_heart.Checked = true;
                            break;
                        case ItiKindShape.diamond:
                            this.menuObjectShapeDiamond.Checked = m_prpShape.tool_shape_diamond.Checked = true;
                            break;
                        case ItiKindShape.check1:
                            this.menuObjectShapeCheck1.Checked = m_prpShape.tool_shape_check.Checked = true;
                            break;
                        case ItiKindShape.check2:
                            this.menuObjectShapeCheck2.Checked = m_prpShape.tool_shape_cross.Checked = true;
                            break;
                    }
                }
            }
            // The four ordering commands need exactly one selected object, no preview panel and no
            // forced label-table edit. Example: with two objects selected, all four are off.
            bool bIsLabelTableEdit = this.ForcedEdit_LabelTable != null && this.ForcedEdit_LabelTable.State == ItiLabelTable.ItiLabelTableState.EDITING;

            this.menuObjectOrderBack.Enabled = this.View.ObjectCount == 1 && !ItiApp.IsPreviewObjectPanel && !bIsLabelTableEdit;
            this.menuObjectOrderBottom.Enabled = this.View.ObjectCount == 1 && !ItiApp.IsPreviewObjectPanel && !bIsLabelTableEdit;
            this.menuObjectOrderFront.Enabled = this.View.ObjectCount == 1 && !ItiApp.IsPreviewObjectPanel && !bIsLabelTableEdit;
            this.menuObjectOrderTop.Enabled = this.View.ObjectCount == 1 && !ItiApp.IsPreviewObjectPanel && !bIsLabelTableEdit;

            // The property-view check is on while the left panel of splitContainerView is
            // expanded.
            menuViewObjectProperty.Checked = !this.splitContainerView.Panel1Collapsed;


            //物件只有shap、未預覽的文字或check才會旋轉圖片

            this.menuObjectRotateImage.Enabled = false;


            if (!empty && !ItiApp.IsPreviewObjectPanel)
            {
                // Three independent any-checks decide rotation: some selected object is a shape, a
                // non-preview ItiRect or a check; some selected object is unlocked (bIsLock); and
                // some selected object is not a group member. Different objects can meet each
                // test, e.g. a locked shape plus an unlocked loose image enables rotation.
                bool bIsRect = false;
                foreach (ItiDrawObject iddTemp in View.SelctedObjectAll)
                {
                    if (iddTemp is ItiShape || ((iddTemp is ItiRect && (!((ItiRect)iddTemp).m_bIsPreviewRect)) || (iddTemp is ItiCheck)))
                    {
                        bIsRect = true;
                        break;
                    }
                }
                bool bIsLock = false;
                foreach (ItiDrawObject iddTemp in View.SelctedObjectAll)
                {
                    if (!iddTemp.SetLockRegion)
                    {
                        bIsLock = true;
                        break;
                    }
                }
                bool isMember = false;
                foreach (ItiDrawObject idoTemp in View.SelctedObjectAll)
                {
                    if (!idoTemp.m_bIsGroupMember)
                    {
                        isMember = true;  // 有存在不是群組內的物件
                        break;
                    }
                }

                this.menuObjectRotateImage.Enabled = bIsRect && bIsLock && isMember;
            }

            // Select mode is checked in both menu and ribbon only while View.m_itiCreateOption is
            // select.
            if (empty)
            {
                this.menuObjectSelectObject.Enabled = false;
                this.menuObjectSelectObject.Checked = false;
                toolStripObjectSelectObject.ribbonButton.Enabled = false;
                this.toolStripObjectSelectObject.ribbonButton.Checked = false;
            }
            else
            {
                this.menuObjectSelectObject.Enabled = true;
                toolStripObjectSelectObject.ribbonButton.Enabled = true;
                if (View.m_itiCreateOption == ItiEnumCreateOption.select)
                {
                    this.menuObjectSelectObject.Checked = true;
                    this.toolStripObjectSelectObject.ribbonButton.Checked = true;
                }
                else
                {
                    this.menuObjectSelectObject.Checked = false;
                    this.toolStripObjectSelectObject.ribbonButton.Checked = false;
                }
            }

            // Transparency needs a background, at least one selected object and no preview panel.
            if (empty)
            {
                this.menuObjectTransparency.Enabled = false;
            }
            else
            {
                if (this.View.ObjectCount < 1 || ItiApp.IsPreviewObjectPanel)
                {
                    this.menuObjectTransparency.Enabled = false;
                }
                else
                {
                    bool bHasTranspareProp = false;      // 判斷有否有透明度的屬性
                    bool bIsNoBackColor = false;         // 判斷有否為透明
                    foreach (ItiDrawObject iddTemp in View.SelctedObjectAll)
                    {
                        // Only rects, checks, images, table links, rect sets, QR codes, and label
                        // tables holding at least one rect, shape, check, image or QR code count
                        // as having transparency. The first such object with IsNoBackColor sets
                        // the check and ends the loop.
                        if ((iddTemp is ItiRect || iddTemp is ItiCheck || iddTemp is ItiImage ||
                            iddTemp is ItiTableLink || iddTemp is ItiRectSet || iddTemp is ItiQRCode ||
                            (iddTemp is ItiLabelTable && ((ItiLabelTable)iddTemp).m_listRects.Count > 0) ||
                            (iddTemp is ItiLabelTable && ((ItiLabelTable)iddTemp).m_listShapes.Count > 0) ||
                            (iddTemp is ItiLabelTable && ((ItiLabelTable)iddTemp).m_listChecks.Count > 0) ||
                            (iddTemp is ItiLabelTable && ((ItiLabelTable)iddTemp).m_listImages.Count > 0) ||
                            (iddTemp is ItiLabelTable && ((ItiLabelTable)iddTemp).m_listQrcode.Count > 0)))
                        {
                            bHasTranspareProp = true;
                            if (iddTemp.IsNoBackColor)
                            {
                                bIsNoBackColor = true;
                                bIsNoBackColor &= !ItiApp.IsPreviewObjectPanel;
                                break;
                            }
                        }
                    }
                    // If no selected object qualifies, this block writes neither Enabled nor
                    // Checked, so the item keeps its state from the previous pass.
                    if (bHasTranspareProp)
                    {
                        this.menuObjectTransparency.Enabled = true;
                        this.menuObjectTransparency.Checked = bIsNoBackColor;
                    }
                }
            }


            if (empty)
            {
                this.menuViewDeleteAllGuide.Enabled = false;
            }
            else
            {
                // Delete-all-guides needs at least one horizontal or vertical guide.
                this.menuViewDeleteAllGuide.Enabled = this.Document.m_listHGuide.Count > 0 || this.Document.m_listVGuide.Count > 0;
            }

            if (empty)
            {
                // The chained assignment evaluates right to left and sets all four properties to
                // false.
                this.menuViewGrid.Enabled = this.ToolViewGrid.ribbonButton.Enabled = this.menuViewGrid.Checked = this.ToolViewGrid.ribbonButton.Checked = false;
            }
            else
            {
                this.menuViewGrid.Enabled = true;
                this.ToolViewGrid.ribbonButton.Enabled = true;
                this.menuViewGrid.Checked = Document.m_bIsGridOn;
                this.ToolViewGrid.ribbonButton.Checked = Document.m_bIsGridOn;
            }

            if (empty)
            {
                this.menuViewGrideSnap.Enabled = this.menuViewGrideSnap.Checked = false;
            }
            else
            {
                this.menuViewGrideSnap.Enabled = true;
                menuViewGrideSnap.Checked = this.Document.m_bIsSnapeToGrid;
            }

            if (empty)
            {
                this.menuViewGrideSnapDirection.Enabled = false;
            }
            else
            {
                this.menuViewGrideSnapDirection.Enabled = true;
                // The four snap-direction items each compare against m_itiGridSnapDirect, so at
                // most one is checked; a value outside these four leaves none checked.
                this.menuViewGrideSnapDirectionLeftBottom.Checked = this.Document.m_itiGridSnapDirect == ItiGridSnapDirection.LeftBottom;
                this.menuViewGrideSnapDirectionRightBottom.Checked = this.Document.m_itiGridSnapDirect == ItiGridSnapDirection.RightBottom;
                this.menuViewGrideSnapDirectionLeftTop.Checked = this.Document.m_itiGridSnapDirect == ItiGridSnapDirection.LeftTop;
                this.menuViewGrideSnapDirectionRightTop.Checked = this.Document.m_itiGridSnapDirect == ItiGridSnapDirection.RightTop;
            }

            this.menuViewGuide.Enabled = !empty;
            // The guide check is read from the document even when it has no background; only
            // Enabled depends on the background.
            menuViewGuide.Checked = Document.m_bIsGuideOn;

            // Lock-guide needs a background and at least one guide. The guide-snap value set on
            // this line is replaced by the block below, which looks only at the background.
            this.menuViewLockGuide.Enabled = this.menuViewGuideSnap.Enabled = !empty && (Document.m_listHGuide.Count > 0 || Document.m_listVGuide.Count > 0);
            this.menuViewLockGuide.Checked = Document.m_bLockGuid;

            if (empty)
            {
                this.menuViewGuideSnap.Enabled = this.menuViewGuideSnap.Checked = false;
            }
            else
            {
                this.menuViewGuideSnap.Enabled = true;
                this.menuViewGuideSnap.Checked = Document.m_bIsSnapeToGuide;
            }

            if (empty)
            {
                this.menuViewNewGuide.Enabled = false;
            }
            else
            {
                this.menuViewNewGuide.Enabled = true;
            }

            if (empty)
            {
                this.menuViewRuler.Enabled = false;
                this.ToolViewRuler.ribbonButton.Enabled = false;

            }
            else
            {
                this.menuViewRuler.Enabled = true;
                ToolViewRuler.ribbonButton.Enabled = true;

                // The ruler menu and ribbon checks mirror Document.m_bIsRulerOn.
                this.menuViewRuler.Checked = Document.m_bIsRulerOn;
                ToolViewRuler.ribbonButton.Checked = Document.m_bIsRulerOn;
            }

            // Table-link commands are enabled on every pass, with no condition.
            ToolTableLink.ribbonButton.Enabled = true;
            this.menuTableLink.Enabled = true;

            //更新表格檢視工具
            if (SpreadMain != null && SpreadMain.Sheets.Count != 1)
            {
                this.ToolTableZoom.cmbBox.Enabled = false;
                this.ToolTableTrackerBar.Enabled = false;
                (this.ToolTableZoomIn.ribbonButton).Enabled = false;
                (this.ToolTableZoomOut.ribbonButton).Enabled = false;
                this.ToolTableSave.ribbonButton.Enabled = false;
                this.menuTableSave.Enabled = false;
                this.ToolTableAutoSize.Enabled = false;
                this.menuTableAutoSize.Enabled = false;
                this.ToolTableSize.ribbonButton.Enabled = false;
                this.menuTableSize.Enabled = false;
                this.menuTableUseSeperator.Enabled = false;

                this.menuTableZoomOut.Enabled = false;
                this.menuTableZoomIn.Enabled = false;

                this.menuTableInit.Enabled = false;
                this.ToolTableRefresh.ribbonButton.Enabled = false;
                this.menuTableLinkUpdate.Enabled = false;

                this.menuTableMovingDirection.Enabled = false;
                this.menuTablePrint.Enabled = false;
                this.menuTablePrintPreview.Enabled = false;
                this.menuTableSetUpPrint.Enabled = false;
                this.menuTableViewField.Enabled = false;

            }
            else
            {
                // The table is usable when the document, its table and the table's sheet all
                // exist; this one flag drives most items below.
                bool IsTableEnable = Document != null && Document.m_itiTable != null && Document.m_itiTable.m_sheet != null;


                bool IsSaveEnable = IsTableEnable;

                this.ToolTableZoom.cmbBox.Enabled = IsTableEnable ? true : false;
                this.ToolTableTrackerBar.Enabled = IsTableEnable ? true : false;
                this.ToolTableZoomOut.ribbonButton.Enabled = IsTableEnable ? true : false;
                this.ToolTableZoomIn.ribbonButton.Enabled = IsTableEnable ? true : false;

                // Saving the table is off when it is data-linked to a sheet index of 0 or more.
                // Example: a linked table with m_nTableDataLinkSheet -1 can still be saved.
                if (Document.m_itiTable.m_bTableDataLinked && Document.m_itiTable.m_nTableDataLinkSheet > -1)
                {
                    this.ToolTableSave.ribbonButton.Enabled = false;
                    this.menuTableSave.Enabled = false;
                }
                else
                {
                    this.ToolTableSave.ribbonButton.Enabled = IsSaveEnable;
                    this.menuTableSave.Enabled = IsSaveEnable;
                }

                this.ToolTableAutoSize.Enabled = IsTableEnable;
                this.menuTableAutoSize.Enabled = IsTableEnable;
                this.ToolTableSize.ribbonButton.Enabled = IsTableEnable;
                this.menuTableSize.Enabled = IsTableEnable;
                // The table zoom items step through ItiTableView.m_nlistZoomTable by
                // m_nIdxZoomTable. Zoom-out is allowed while the index is below the last entry,
                // and zoom-in while it is above 0. Example: with 5 entries, index 4 allows only
                // zoom-in, and index 0 allows only zoom-out.
                this.menuTableZoomOut.Enabled = (IsTableEnable && ItiTableView.m_nIdxZoomTable < ItiTableView.m_nlistZoomTable.Length - 1) ? true : false;
                this.menuTableZoomIn.Enabled = (IsTableEnable && ItiTableView.m_nIdxZoomTable > 0) ? true : false;

                this.menuTableInit.Enabled = IsTableEnable;
                // Refresh and link-update are available only while the table is data-linked,
                // independent of IsTableEnable.
                this.ToolTableRefresh.ribbonButton.Enabled = Document.m_itiTable.m_bTableDataLinked;
                this.menuTableLinkUpdate.Enabled = Document.m_itiTable.m_bTableDataLinked;

                this.menuTableMovingDirection.Enabled = IsTableEnable;
                // Exactly one direction is checked, matching m_enterAction.
                this.menuTableMovingDirectionLeft.Checked = Document.m_itiTable.m_enterAction == ItiTableEnterAction.left;
                this.menuTableMovingDirectionDown.Checked = Document.m_itiTable.m_enterAction == ItiTableEnterAction.down;
                this.menuTableMovingDirectionRight.Checked = Document.m_itiTable.m_enterAction == ItiTableEnterAction.right;
                this.menuTableMovingDirectionUp.Checked = Document.m_itiTable.m_enterAction == ItiTableEnterAction.up;
                this.menuTablePrint.Enabled = IsTableEnable;
                this.menuTablePrintPreview.Enabled = IsTableEnable;
                this.menuTableSetUpPrint.Enabled = IsTableEnable;
                this.menuTableUseSeperator.Enabled = IsTableEnable;
                this.menuTableUseSeperator.Checked = (IsTableEnable && Document.m_itiTable.m_bSetSeperator) ? true : false;

                // The && binds tighter than ||. In this branch the sheet-count part is already
                // false, so only a missing document or table disables the field view.
                if (SpreadMain != null && SpreadMain.Sheets.Count != 1 || Document == null || Document.m_itiTable == null)
                {
                    this.menuTableViewField.Enabled = false;
                }
                else
                {
                    this.menuTableViewField.Enabled = true;
                    this.menuTableViewField.Checked = Document.m_itiTable.m_bSetHeader;
                }

            }


            //更新window項目
            this.menuWindowObjectView.Checked = this.ContainerAll.Panel2Collapsed;
            this.menuWindowBoth.Checked = !this.splitContainerView.Panel1Collapsed && !this.ContainerAll.Panel2Collapsed;
            // With Table view checked and a minimum size of 18, the splitter is moved to 18. The
            // next test then sees it at or below Panel1MinSize.
            if (this.menuWindowTable.Checked && this.splitContainerView.Panel1MinSize == 18)
            {
                this.ContainerAll.SplitterDistance = 18;
            }
            // A splitter at or below the first panel's minimum, with object-only view off, means
            // table-only view: Table is checked and Both cleared. Example: Panel1MinSize 18 and
            // SplitterDistance 18 give Table.
            if (this.ContainerAll.SplitterDistance <= this.ContainerAll.Panel1MinSize && !this.menuWindowObjectView.Checked)
            {
                this.menuWindowTable.Checked = true;
                this.menuWindowBoth.Checked = false;
            }
            else this.menuWindowTable.Checked = false;

            // Delete is switched back on when any horizontal or vertical guide is selected in the
            // view, even with no selected objects, so guides can be removed.
            if (this.menuEditDelete.Enabled == false)
            {
                this.menuEditDelete.Enabled = View.m_listSelectedHGuide.Count == 0 && View.m_listSelectedVGuide.Count == 0 ? false : true;
            }


            // The toolbar and status bar visibility checks mirror the values stored in the
            // registry.
            this.menuViewMainToolbar.Checked = ItiRegistry.AutoValue.IsMainTBar;
            this.menuViewEditToolbar.Checked = ItiRegistry.AutoValue.IsEditTBar;
            this.menuViewObjectToolbar.Checked = ItiRegistry.AutoValue.IsObjectTBar;
            this.menuViewCreateShapeToolbar.Checked = ItiRegistry.AutoValue.IsCreateShapeTBar;
            this.menuViewArrangeToolbar.Checked = ItiRegistry.AutoValue.IsArrangeTBar;
            this.menuViewControlToolbar.Checked = ItiRegistry.AutoValue.IsControlTBar;
            this.menuViewStatusBar.Checked = ItiRegistry.AutoValue.IsStatusBar;

            //查看選項視窗是否要進行更新
            if (finddlg != null)
            {
                if (finddlg.Visible == true)
                {
                    finddlg.UpdateControls();
                }
            }

            if (replacedlg != null)
            {
                if (replacedlg.Visible == true)
                {
                    replacedlg.UpdateControls();
                }
            }

            // The status bar is updated before the empty-document reset below changes the create
            // option.
            UpdateStatusBar();

            //當書件不存在時，將所有的物件設定回預設的
            if (empty)
            {
                View.m_itiCreateOption = ItiEnumCreateOption.select;
                this.Workspace.Cursor = Cursors.Default;
            }

            // Custom print and the print-all items need more than one open document.
            if (this._iti6document.DocumentCount > 1)
            {
                menuFilePrintCustom.Enabled = true;
                menuFilePrintAll.Enabled = true;
                menuFilePrintAllCustom.Enabled = true;
            }
            else
            {
                menuFilePrintCustom.Enabled = false;
                menuFilePrintAll.Enabled = false;
                menuFilePrintAllCustom.Enabled = false;
            }

            this.menuWindowAtTop.Checked = ItiRegistry.AutoValue.ShowAtTop;
            // The guard is cleared only here, at the end of a full pass, so the next call can run
            // again.
            _UpdateToolStripIsRunning = false;
        }
    }
}
